/*
 * Runs a thread object's behaviour by forwarding to C_NATIVE_Thread through the stored Handle.
 * CONSTRUCT creates a native thread only when Handle is still 0. M_Run hands back a separate
 * controller object that shares that handle. The stop and terminate flags decide whether repeated
 * stop requests reach the native layer. Objects move between threads through M_Take, M_receive and
 * M_yield.
 */
using AL4;

namespace AL4_project
{
public class Methods_C_Thread : Methods_AL4_object {
/// <summary>
/// Returns the NONE thread when no object is bound.
/// </summary>
public C_Thread THIS {
 get {
  if (This_obj == null) { return C_Thread.NoneObj_C_Thread; }
  return (C_Thread)This_obj;
 }
}

public Methods_C_Thread(C_Thread obj_this)
{
This_obj = obj_this;
}

/// <summary>
/// This_obj stays null, so THIS falls back to the NONE thread.
/// </summary>
public Methods_C_Thread()
{
}

public override void CONSTRUCT()
{
base.CONSTRUCT();
// The controller built in M_Run already has a handle, so no second native thread is created for
// it.
if (((C_Thread)THIS.hard_link.Obj).F_Handle == 0)
	{ ((C_Thread)THIS.hard_link.Obj.write).F_Handle = C_NATIVE_Thread.M_Create_thread(THIS.hard_link); }
}

public override void DESTRUCT()
{
// The finally block runs base.DESTRUCT even if destroying the native handle throws.
try {
	C_NATIVE_Thread.M_Destroy_thread_handle(THIS.hard_link);
} finally {
	base.DESTRUCT();
}
}

public virtual bool M_Running()
{
bool Result = false;
Result = C_NATIVE_Thread.M_Is_thread_running(((C_Thread)THIS.hard_link.Obj).F_Handle);
return Result;
}

public virtual Ref_obj M_Run()
{
Ref_obj Result = C_Thread.NoneObj_C_Thread.hard_link;
// Controllers and threads that are already running get NONE back. In every other case a
// constructed controller sharing this handle is returned.
if (((C_Thread)THIS.hard_link.Obj).F_Is_controller || THIS.Do.M_Running())
	{ return Result; }
AL4_object.Object_assign_hard(ref Result, C_Thread.New().Obj);
((C_Thread)Result.Obj.write).F_Handle = ((C_Thread)THIS.hard_link.Obj).F_Handle;
((C_Thread)Result.Obj.write).F_Is_controller = true;
((C_Thread)Result.Obj).Do.CONSTRUCT();
C_NATIVE_Thread.M_Thread_run(THIS.hard_link);
return Result;
}

public virtual bool M_Ended()
{
bool Result = false;
// A handle of 0 gives false without any native call.
Result = ((C_Thread)THIS.hard_link.Obj).F_Handle != 0 ? C_NATIVE_Thread.M_Thread_ended(((C_Thread)THIS.hard_link.Obj).F_Handle) : false;
return Result;
}

public virtual void M_Stop(bool X_Terminate)
{
// Once terminating, all calls are ignored. Stop(false) followed by Stop(true) still terminates,
// but Stop(true) followed by Stop(false) returns at once.
if (((C_Thread)THIS.hard_link.Obj).F_Terminating || (((C_Thread)THIS.hard_link.Obj).F_Stopping && !X_Terminate)) { return; }
if (X_Terminate)
	{ ((C_Thread)THIS.hard_link.Obj.write).F_Terminating = true; }
else
	{ ((C_Thread)THIS.hard_link.Obj.write).F_Stopping = true; }
C_NATIVE_Thread.M_Thread_stop(((C_Thread)THIS.hard_link.Obj).F_Handle, X_Terminate);
((C_Thread)THIS.hard_link.Obj.write).F_running = false;
}

public virtual void M_Take(ArrayObjHard X_A, bool X_Together)
{
C_NATIVE_Thread.M_Thread_take_objects(((C_Thread)THIS.hard_link.Obj).F_Handle, X_A, X_Together);
}

public virtual byte M_Priority()
{
byte Result = 0;
Result = C_NATIVE_Thread.M_Thread_priority(((C_Thread)THIS.hard_link.Obj).F_Handle);
return Result;
}

public virtual void M_Set_priority(byte X_Value)
{
C_NATIVE_Thread.M_Thread_set_priority(((C_Thread)THIS.hard_link.Obj).F_Handle, X_Value);
}

public virtual void M_execute()
{
((C_Thread)THIS.hard_link.Obj.write).F_running = false;
}

public virtual void M_receive(ArrayObjHard X_A, bool X_Wait)
{
// The array is cleared first, so it ends up holding only the objects received.
X_A.Clear();
C_NATIVE_Thread.M_Thread_receive_objects(((C_Thread)THIS.hard_link.Obj).F_Handle, X_A, X_Wait);
}

public virtual void M_yield(ArrayObjHard X_A)
{
// An empty array skips the native call.
if (X_A.Count == 0) { return; }
C_NATIVE_Thread.M_Thread_yield_objects(((C_Thread)THIS.hard_link.Obj).F_Handle, X_A);
}
}
}
