/*
 * Drives a native timer control through C_AL4_form. Setters store the interval and active state on
 * the C_Timer and forward them to its handle. M_create_control builds the native timer from those
 * stored values. A begin/end pair brackets C_AL4_form's time-precision calls with the value held
 * in F_Precision. The overrides share a recursion guard that throws once Max_recursion_deep is
 * exceeded and rethrows a caught overflow only in nested calls.
 */
using AL4;
namespace AL4_project
{
public class Methods_C_Timer : Methods_C_Control
{
   public Methods_C_Timer(C_Timer obj_this){This_obj = obj_this;}
   public Methods_C_Timer(){}

public C_Timer THIS{ get { if (This_obj == null) return C_Timer.NoneObj_C_Timer;  else return ((C_Timer)(This_obj)); } }

// Methods_C_Timer virtual
public virtual void M_Set_interval(long X_Value){
 ((C_Timer)(THIS.hard_link.Obj.write)).F_Interval = X_Value;
 // F_Interval is stored before the native call, so a later M_create_control uses the same value.
 C_AL4_form.M_Set_timer_interval(((C_Timer)(THIS.hard_link.Obj)).F_Handle,X_Value); }
public virtual bool M_Active() { return ((C_Timer)(THIS.hard_link.Obj)).F_active; }
public virtual void M_Set_active(bool X_Value) {bool LV_old_val;
 LV_old_val = ((C_Timer)(THIS.hard_link.Obj)).F_active;
 ((C_Timer)(THIS.hard_link.Obj.write)).F_active = X_Value;
 C_AL4_form.M_Set_timer_active(((C_Timer)(THIS.hard_link.Obj)).F_Handle,X_Value);
    // The form is notified only on an active-to-inactive change. For example, true→false calls
    // M_timer_deactivated, while false→false and false→true do not.
    if (!(((C_Timer)(THIS.hard_link.Obj)).F_active)) if (LV_old_val) ((C_Form)(((C_Control)(THIS.hard_link.Obj)).F_Form_.Obj)).Do.M_timer_deactivated(THIS.hard_link);
} // M_Set_active

public virtual void M_Begin_precision(long X_Millisec){
    // A precision already in force is ended first, so at most one begin is outstanding. Calling
    // with 0 or less therefore only ends it.
    if (((C_Timer)(THIS.hard_link.Obj)).F_Precision>0) THIS.Do.M_End_precision();
    if (X_Millisec<=0) return;
 ((C_Timer)(THIS.hard_link.Obj.write)).F_Precision = X_Millisec;
 C_AL4_form.M_Time_BeginPrecision(((C_Timer)(THIS.hard_link.Obj)).F_Precision);
 } // M_Begin_precision

public virtual void M_End_precision(){
    if (((C_Timer)(THIS.hard_link.Obj)).F_Precision<=0) return;
 // Ends with the same value that was passed to M_Time_BeginPrecision, then clears it so a repeated
 // call returns early.
 C_AL4_form.M_Time_EndPrecision(((C_Timer)(THIS.hard_link.Obj)).F_Precision);
 ((C_Timer)(THIS.hard_link.Obj.write)).F_Precision = 0;
 } // M_End_precision

 // overrides
public override void DESTRUCT(){ if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw new TooDeepRecursionException(); AL4.AL4_system.Recursion_counter++;
  try
  {
  } // C#TRY_REQUIRED
  finally{ AL4.AL4_system.Recursion_counter--;base.DESTRUCT();}
} // DESTRUCT

/// <summary>
/// A timer reports itself as not visual.
/// </summary>
public override bool M_visual()
{ if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw new TooDeepRecursionException(); AL4.AL4_system.Recursion_counter++;
 bool Result = false;
 try{ Result = false; return Result; }
catch(TooDeepRecursionException EMP){AL4_system.Any_exception(EMP);
 // Nested calls rethrow so the overflow unwinds to the outermost guarded call, which reports it
 // and returns false.
 if (AL4.AL4_system.Recursion_counter>1) throw;
 return false; }
 finally{ AL4.AL4_system.Recursion_counter--;} } // M_visual

/// <summary>
/// The native timer is created from the stored F_Interval and M_Active, and its handle is kept in
/// F_Handle for the setters.
/// </summary>
public override void M_create_control() {  if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw new TooDeepRecursionException(); AL4.AL4_system.Recursion_counter++;
   try
  {
    ((C_Control)(THIS.hard_link.Obj.write)).F_Handle = C_AL4_form.M_Create_timer(THIS.hard_link,((C_Timer)(THIS.hard_link.Obj)).F_Interval,
 THIS.Do.M_Active());
  } // C#TRY_UNREQUIRED
  catch(TooDeepRecursionException EMP){AL4_system.Any_exception(EMP);
 if (AL4.AL4_system.Recursion_counter>1) throw;
 } finally{ AL4.AL4_system.Recursion_counter--;}
 } // M_create_control

public override Ref_obj M_Bounds() {  if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw new TooDeepRecursionException(); AL4.AL4_system.Recursion_counter++;
 // Returns a new default rect from St_rect.New. The None rect is returned only when the overflow
 // is caught at the outermost level.
 Ref_obj Result = C_Geometry.St_rect.New();  try{ return Result; } catch(TooDeepRecursionException EMP){AL4_system.Any_exception(EMP);
 if (AL4.AL4_system.Recursion_counter>1) throw;
 return  C_Geometry.St_rect.NoneObj_St_rect.hard_link;
 } finally{ AL4.AL4_system.Recursion_counter--;} } //  M_Bounds


// NotSupPerClass Methods_C_Timer
} // Methods_C_Timer

} // AL4_project
