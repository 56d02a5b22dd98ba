/*
 * Native thread support for AL4 programs. Each thread is an AL4_thread entry in the shared
 * AL4_thread.All_threads list, and its handle, kept in C_Thread.F_Handle, is its one-based
 * position in that list. M_Create_thread registers an unstarted background thread, and
 * M_Thread_run starts it. The query, stop, priority and object-exchange methods find the entry
 * under lock_All_threads, then act on it after the lock is released. init_class_C_NATIVE_Thread
 * must run before NONE_obj_instance is used, because it creates the NONE object that method
 * returns.
 */
using System;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Threading;
using System.Diagnostics;
using AL4;


namespace AL4_project {
	public class C_NATIVE_Thread : AL4.AL4_object {

		public static int First_localize_item_C_NATIVE_Thread;

		public static C_NATIVE_Thread NoneObj_C_NATIVE_Thread;
		public static C_NATIVE_Thread DummyObj_C_NATIVE_Thread;
			// DATA of CLASS_NATIVE_Thread
		public static FixAStr DATA;

		/// <summary>
		/// DATA holds one empty entry, so DATA.Count is 1, and RTTI_object_info_field reports that
		/// count when What is 4.
		/// </summary>
		static C_NATIVE_Thread() {
			First_localize_item_C_NATIVE_Thread = 0;
			string[] Items = new string[1];
			Items[0] = "";
			DATA = new FixAStr(Items);
		}

		// RTTI ROUTINES

		// Return object type (class) - see AL4_object.RTTI_ table in AL4_RTTI.cs
		//
		public override int RTTI_object_type() {
			return 84;
		}

		public override int RTTI_object_field_count() {
			return 1;
		}

		// Return name of a field - used by debugger
		public override string RTTI_object_field_name(int index) {
			switch (index) {
			case 0: return "DATA"; break;
			default: break;
			}
			return "";
		}

		// Read size, dimensions, min and max values of integer fields and strings
		// you can enter own min and max values, to save some memory,
		// value 0 means no min or max value (AL4 will supply the min, or max value for the range)
		public override int RTTI_object_info_field(int index, int What) {
			switch (index) {
			case 0: {
				// A What value above 4 falls through to the final return of 0, as does any index
				// other than 0.
				switch (What) {
					case 0: return 5; // size for strings
					case 1: return 1; // dimension 1
					case 2: return 1; // dimension 2
					case 3: return 1; // dimension 3
					case 4: return DATA.Count;
					break;
					}// end of switch
				} break; // end of field 0
			default: break;
			} // end of switch
			return 0;
		}

		// AL4 NATIVE INTERFACE - BEGIN

		// implemented by NATIVE object itself

		// Read String or integer value
		public override string RTTI_object_get_string(int index, int Index_in_array) {
			// DATA always reads as an empty string, whatever the array index. The set methods
			// below accept no field and return false for every index.
			switch (index) {
			case 0: return ""; break;
			default: break;
			}
			return "";
		}

		// set methods are used by NATIVE object itself
		public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
			switch (index) {
				default: break;
			}
			return false;
		}
		public override bool RTTI_object_set_int(int index, Int64 Value, int Index_in_array) {
			switch (index) {
				default: break;
			}
			return false;
		}
		public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
			switch (index) {
				default: break;
			}
			return false;
		}
		public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
			switch (index) {
				default: break;
			}
			return false;
		}

		// method implementation

		public C_NATIVE_Thread Write { get { return (C_NATIVE_Thread)(this).write;}  set {this.write = value;}}


		/// <summary>
		/// The hard link is the reference handed back to the caller. Do.This_obj refers to the
		/// object through the weak link's Obj, and fields are initialised only after both links
		/// exist.
		/// </summary>
		public static Ref_obj New() {
			C_NATIVE_Thread Result;

			Result = new C_NATIVE_Thread();
			Result.hard_link = new Ref_obj(Result, 0 );
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);

			return Result.hard_link;
		}

		public static void Do_init_fields_simple(C_NATIVE_Thread Result) {

		}

		public static void Do_init_fields_not_simple(C_NATIVE_Thread Result) {

		}

		/// <summary>
		/// Unlike New, this gives the hard link 2 instead of 0 and skips field initialisation;
		/// init_class uses it to build the NONE and dummy instances.
		/// </summary>
		public static Ref_obj New_nofields() {
			C_NATIVE_Thread Result;

			Result = new C_NATIVE_Thread();
			Result.hard_link = new Ref_obj(Result, 2 );
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;

            return Result.hard_link;
		}

		public static Ref_obj New_owned(Ref_obj owner) {
			Ref_obj X = C_NATIVE_Thread.New();
			X.Obj.Owned_by(owner);
			return X;
		}

		/// <summary>
		/// The NONE object gets a hard-link count of -1 and its write target points at the dummy.
		/// Both objects then swap their method object for Noneclass_C_NATIVE_Thread, whose Erase
		/// does nothing.
		/// </summary>
		public static void init_class_C_NATIVE_Thread() {
			NoneObj_C_NATIVE_Thread = (C_NATIVE_Thread) New_nofields().Obj;
			NoneObj_C_NATIVE_Thread.hard_link.Count = -1;
			NoneObj_C_NATIVE_Thread.Is_NONE_object= true;
			DummyObj_C_NATIVE_Thread = (C_NATIVE_Thread) New_nofields().Obj;
			NoneObj_C_NATIVE_Thread.write= DummyObj_C_NATIVE_Thread ;

			NoneObj_C_NATIVE_Thread.DO = new Noneclass_C_NATIVE_Thread(NoneObj_C_NATIVE_Thread);
			DummyObj_C_NATIVE_Thread.DO = new Noneclass_C_NATIVE_Thread(DummyObj_C_NATIVE_Thread);
		}

		public override AL4.AL4_object NONE_base_obj() {
			return null;
		}

		public override AL4.Ref_obj NONE_obj_instance() {
			return NoneObj_C_NATIVE_Thread.hard_link;
		}


		// -------------------------------------------------------------------------
		// ROUTINES AND LOCAL VARIABLES
		public Methods_C_NATIVE_Thread Do {
			get {
				return (Methods_C_NATIVE_Thread)this.DO;
			}
		}

		/// <summary>
		/// Every instance starts with a Methods_C_NATIVE_Thread method object, which the Do
		/// property casts DATA back to; init_class later replaces it for the NONE and dummy
		/// objects.
		/// </summary>
		public C_NATIVE_Thread() {
			this.DO = new Methods_C_NATIVE_Thread(this);
		}

		public static long M_Total_count_of_running_threads() {
			// Native

			long Result = 0;

			// override the original AL4 thread management
			Result = AL4_thread.Total_count_running_threads;

			return Result;
		}

		/// <summary>
		/// The first call records the calling thread as the main thread, and M_Thread_is_main later
		/// compares against it. The new thread is a background thread and is not started here.
		/// </summary>
		public static long M_Create_thread(Ref_obj X_Thread) {
			// Native

			// override the original AL4 thread management
			if (AL4_thread.mainThreadId == 0) AL4_thread.mainThreadId =  System.Threading.Thread.CurrentThread.ManagedThreadId;

			AL4_thread t = new AL4_thread();
			t.count = 2;
			t.ref_C_Thread = (C_Thread) X_Thread.Obj;
			t.thread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(t.Execute_routine));
			t.thread.IsBackground = true;
			// A free slot is reused before the list grows. With [a, null, c], IndexOf finds 1 and
			// the handle is 2. With no null slot, the entry is appended as the fourth and the
			// handle is 4. A valid handle is therefore never 0.
			lock(AL4_thread.lock_All_threads) {
				int index = AL4_thread.All_threads.IndexOf(null);
				if(index >= 0) {
					AL4_thread.All_threads[index] = t;
					t.Thread_handle = ++index;
				} else {
					AL4_thread.All_threads.Add(t);
					t.Thread_handle = AL4_thread.All_threads.Count;
				}
            }
            return t.Thread_handle;
		}

		/// <summary>
		/// Each call clears the entry's events, handle and thread, then decrements count. Since
		/// creation sets count to 2, the slot becomes null only on the second decrement, and only
		/// then can M_Create_thread give that handle out again.
		/// </summary>
		public static void M_Destroy_thread_handle(Ref_obj X_T) {
			// Native

			long T_handle = 0;

			T_handle = ((C_Thread) X_T.Obj).F_Handle;
			if( T_handle == 0) return;

			// Remove reference
			lock(AL4_thread.lock_All_threads) {
				AL4_thread t = AL4_thread.All_threads[(int)T_handle-1];
				if(t == null) return;
				t.thread_started = null;
				t.data_arrive = null;
				t.Thread_handle = 0;
				t.thread = null;
                t.count--;
                if(t.count > 0) return;
                AL4_thread.All_threads[(int)T_handle-1] = null;
			}

			return;
		}

		public static bool M_Thread_is_main()
		{
			// Native

			bool Result = false;

			// True only on the thread recorded by the first M_Create_thread call.
			Result = AL4_thread.mainThreadId == System.Threading.Thread.CurrentThread.ManagedThreadId;

			return Result;
		}

		public static void M_Thread_run(Ref_obj X_Thread) {
			// Native

            if(((C_Thread) X_Thread.Obj).F_Handle <= 0) return;

            AL4_thread t;
            // The lock covers only the list lookup; starting and waiting happen outside it.
            lock (AL4_thread.lock_All_threads) {
                t = AL4_thread.All_threads[(int)((C_Thread)X_Thread.Obj).F_Handle-1];
            }
            if (t == null) return;

            // Only a thread still in the Unstarted state is started, so a second run call for the
            // same handle returns at once.
            if ((t.thread.ThreadState & System.Threading.ThreadState.Unstarted) == 0) return;
			// The thread is named after its handle, for example "3".
			t.thread.Name = ((C_Thread)X_Thread.Obj).F_Handle.ToString();

			t.thread.Start();

			// When the entry has a thread_started event, the caller blocks until that event is
			// signalled.
			if (t.thread_started != null) t.thread_started.WaitOne();

			return;
		}

		public static bool M_Thread_ended(long X_Handle)
		{
			// Native

			bool Result = false;

			if(X_Handle <= 0) return Result;

			AL4_thread t;
			lock(AL4_thread.lock_All_threads) {
				t = AL4_thread.All_threads[(int)X_Handle-1];
			}

			// An empty slot counts as ended, as does a thread whose state carries the Stopped or
			// Aborted flag.
			Result = t==null || (t.thread.ThreadState & System.Threading.ThreadState.Stopped) != 0
				|| (t.thread.ThreadState & System.Threading.ThreadState.Aborted) != 0;

			return Result;
		}

		public static void M_Thread_stop(long X_Handle, bool X_Terminate) {
			// Native

			if(X_Handle <= 0) return;
			AL4_thread t;

			lock(AL4_thread.lock_All_threads) {
				t = AL4_thread.All_threads[(int)X_Handle-1];
			}

			if(t == null) return;

			// The state is compared for equality with each listed value, and any other state leads
			// to Abort.
			if(t.thread.ThreadState == System.Threading.ThreadState.Stopped
				|| t.thread.ThreadState == System.Threading.ThreadState.StopRequested
				|| t.thread.ThreadState == System.Threading.ThreadState.Aborted
				|| t.thread.ThreadState == System.Threading.ThreadState.AbortRequested)
			return;

			t.thread.Abort();
			return;
		}

		public static byte M_Thread_priority(long X_Handle) {
			// Native

			byte Result = 0;

			if(X_Handle <= 0) return Result;

			AL4_thread t;
			lock(AL4_thread.lock_All_threads) {
				t = AL4_thread.All_threads[(int)X_Handle-1];
			}

			// The ThreadPriority values Lowest through Highest convert to 0 through 4, matching
			// the mapping in M_Thread_set_priority. An empty slot also reads as 0.
			Result = t==null?(byte)0:(byte)t.thread.Priority;

			return Result;
		}

		public static void M_Thread_set_priority(long X_Handle, byte X_Priority) {
			// Native

			if(X_Handle <= 0) return;
			AL4_thread t;

			lock(AL4_thread.lock_All_threads) {
				t = AL4_thread.All_threads[(int)X_Handle-1];
			}

			if(t == null) return;

			// Values above 4 leave the priority unchanged.
			switch (X_Priority) {
				case 0: t.thread.Priority = System.Threading.ThreadPriority.Lowest; break;
				case 1: t.thread.Priority = System.Threading.ThreadPriority.BelowNormal; break;
				case 2: t.thread.Priority = System.Threading.ThreadPriority.Normal; break;
				case 3: t.thread.Priority = System.Threading.ThreadPriority.AboveNormal; break;
				case 4: t.thread.Priority = System.Threading.ThreadPriority.Highest; break;
				default: break;
			}

			return;
		}

		// NATIVE INTERFACE

		public static void M_Thread_take_objects(long X_Handle, ArrayObjHard X_A, bool X_Together) {
			// Native

			if(X_Handle <= 0) return;
			AL4_thread t;

			lock(AL4_thread.lock_All_threads) {
				t = AL4_thread.All_threads[(int)X_Handle-1];
			}

			if(t == null) return;
			// The actual transfer, and what X_Together does, is left to AL4_thread.take_objects.
			t.take_objects(X_A, X_Together);

			return;
		}

		public static void M_Thread_receive_objects(long X_Handle, ArrayObjHard X_A, bool X_Wait) {
			// Native

			if(X_Handle <= 0) return;
			AL4_thread t;

			lock(AL4_thread.lock_All_threads) {
				t = AL4_thread.All_threads[(int)X_Handle-1];
			}

			if(t == null) return;
			// Whether this call blocks depends on X_Wait, which is passed through to
			// AL4_thread.receive_objects.
			t.receive_objects(X_A, X_Wait);

			return;
		}

		public static void M_Thread_yield_objects(long X_Handle, ArrayObjHard X_A) {
			// Native

			if(X_Handle <= 0) return;
			AL4_thread t;

			lock(AL4_thread.lock_All_threads) {
				t = AL4_thread.All_threads[(int)X_Handle-1];
			}

			if(t == null) return;
			// The objects are handed straight to AL4_thread.yield_objects.
			t.yield_objects(X_A );

			return;
		}
		// -----------------------------

		public static bool M_Is_thread_running(long X_Handle) {
			// Native

			bool Result = false;

			if(X_Handle <= 0) return Result;

			AL4_thread t;
			lock(AL4_thread.lock_All_threads) {
				t = AL4_thread.All_threads[(int)X_Handle-1];
			}
			if(t == null) return false;

			// The answer comes from the F_running field of the C_Thread this entry was created
			// for, not from the .NET thread state, so it can differ from what M_Thread_ended
			// reports.
			C_Thread th = t.ref_C_Thread;

			Result = th.F_running;

			return Result;
		}

	}

	/// <summary>
	/// Method object used by the NONE and dummy instances; its empty Erase means erasing either one
	/// does nothing.
	/// </summary>
	public class Noneclass_C_NATIVE_Thread : Methods_C_NATIVE_Thread {
		public Noneclass_C_NATIVE_Thread( C_NATIVE_Thread obj_this) : base(obj_this) { }
		public override void Erase() { }
	}
}
