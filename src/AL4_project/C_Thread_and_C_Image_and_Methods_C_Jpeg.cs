/*
 * Defines two runtime object classes: a thread record, C_Thread, and an image record, C_Image,
 * which inherits all of the thread record's fields. Each class reports its fields by index through
 * the RTTI overrides and is created with New, New_nofields or New_owned. Each class also gets a
 * NONE object and a dummy object built by its init_class method. C_Thread adds static helpers that
 * ask the native thread layer about threads and that poll a list of thread records until they
 * finish. C_Image adds static stream helpers that read single bytes, swap byte order and read one
 * TIFF directory entry value. Noneclass_C_Image gives the NONE image methods that do nothing, and
 * Methods_C_Jpeg falls back to the NONE JPEG when it has no object bound.
 */
using System;
using System.Drawing;
using AL4;

namespace AL4_project
{
    // Object wrapper will never be constructed. But must be declared to get ready
    // for Object assign. And for field definition in SE-view.
    // Also this object prepares for inheriting
    public class C_Thread : AL4_object
    {
        public static int First_localize_item_C_Thread;
        /// <summary>
        /// Both are null until init_class_C_Thread runs, so NONE_obj_instance and any code that
        /// reads these fields depend on that call having been made first.
        /// </summary>
        public static C_Thread NoneObj_C_Thread;
        public static C_Thread DummyObj_C_Thread;

        /// <summary>
        /// Filled by the static constructor with five names, and each name keeps its single quotes
        /// as part of the string; callers look names up by position in this array.
        /// </summary>
        public static string[] Names_E_priority;
        /// <summary>
        /// M_Wait reads AL4_thread.All_threads at index Handle minus one, so a handle of 1 maps to
        /// slot 0 and the handle must be at least 1 there; through RTTI it can be set only by
        /// RTTI_object_set_int.
        /// </summary>
        public long F_Handle;
        public bool F_Is_controller;
        public bool F_running;
        public bool F_Stopping;
        public bool F_Terminating;
        /// <summary>
        /// Shared by every C_Thread instance and reported as field 5; RTTI_object_info_field
        /// returns its Count when asked for What 4 of that field.
        /// </summary>
        public static FixAStr DATA;

        /// <summary>
        /// Runs once, before the class is first used, so Names_E_priority and DATA are already set
        /// when any instance or RTTI call reads them.
        /// </summary>
        static C_Thread()
        {
            First_localize_item_C_Thread = 0;
            Names_E_priority = new string[] { "'BACKGROUND'", "'LOW'", "'NORMAL'", "'HIGH'", "'HIGHEST'" };
            DATA = new FixAStr(new string[] { "" });
        }

        /// <summary>
        /// A fixed type code for this class; C_Image overrides it with its own code, so callers can
        /// tell the two apart even though C_Image inherits every thread field.
        /// </summary>
        public override int RTTI_object_type()
        {
            // 1=field(s), 2=method, 3=action, 4=agent
            return 23;
        }

        /// <summary>
        /// The count matches the field-name switch, which covers indices 0 to 5; callers that loop
        /// up to this count never reach the empty default name.
        /// </summary>
        public override int RTTI_object_field_count()
        {
            return 6;
        }

        /// <summary>
        /// Maps a field index to its name; any index outside 0 to 5, negative numbers included,
        /// returns an empty string.
        /// </summary>
        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
            case 0:
                return "Handle";
            case 1:
                return "Is_controller";
            case 2:
                return "running";
            case 3:
                return "Stopping";
            case 4:
                return "Terminating";
            case 5:
                return "DATA";
                default:
                return "";
            }
        }

        /// <summary>
        /// Uses a nested switch, first on the field index and then on the column asked for by What;
        /// an unknown index, or a What outside 0 to 4, falls through to the final return 0. Among
        /// these fields, only "running" (index 2) reports no After proc, and only DATA (index 5)
        /// reports Default and Before procs and a literal count taken from DATA.Count.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {
            // What
            // 0=Class field id; 1=Has_Default_proc; 2=Has_Before_proc; 3=Has_After_proc; 4=Literal_array.Count
            switch (index)
            {
            case 0:
                switch (What)
                {
                case 0:
                    return 3;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 1:
                switch (What)
                {
                case 0:
                    return 117;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 2:
                switch (What)
                {
                case 0:
                    return 117;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 0;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 3:
                switch (What)
                {
                case 0:
                    return 117;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 4:
                switch (What)
                {
                case 0:
                    return 117;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 5:
                switch (What)
                {
                case 0:
                    return 5;     // Class_field_type
                case 1:
                    return 1;     // Has_Default_proc
                case 2:
                    return 1;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return DATA.Count;
                }
                break;
                default:
                break;
        }
        return 0;
    }

        /// <summary>
        /// C_Thread has no string field, so every index, known or not, returns an empty string.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
            case 0:
                return "";
            case 1:
                return "";
            case 2:
                return "";
            case 3:
                return "";
            case 4:
                return "";
            case 5:
                return "";
            default:
                return "";
            }
        }

        /// <summary>
        /// Returns true only when a field was actually stored. Handle (0) is an integer and DATA
        /// (5) is a string array, so both refuse a bool, as does any unknown index.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            switch (index)
            {
            case 0:
                return false;
            case 1:
                F_Is_controller = Value;
                return true;
            case 2:
                F_running = Value;
                return true;
            case 3:
                F_Stopping = Value;
                return true;
            case 4:
                F_Terminating = Value;
                return true;
            case 5:
                return false;
            default:
                return false;
            }
        }

        /// <summary>
        /// Only Handle (index 0) accepts an integer, and the long value is stored unchanged; every
        /// other index returns false and leaves the object as it was.
        /// </summary>
        public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
        {
            switch (index)
            {
            case 0:
                F_Handle = Value;
                return true;
            case 1:
                return false;
            case 2:
                return false;
            case 3:
                return false;
            case 4:
                return false;
            case 5:
                return false;
            default:
                return false;
            }
        }

        /// <summary>
        /// No C_Thread field is a real, so every index returns false and nothing is stored.
        /// </summary>
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
            switch (index)
            {
            case 0:
                return false;
            case 1:
                return false;
            case 2:
                return false;
            case 3:
                return false;
            case 4:
                return false;
            case 5:
                return false;
            default:
                return false;
            }
        }

        /// <summary>
        /// No field here accepts a string through this setter; even DATA at index 5 refuses, so
        /// every call returns false.
        /// </summary>
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            switch (index)
            {
            case 0:
                return false;
            case 1:
                return false;
            case 2:
                return false;
            case 3:
                return false;
            case 4:
                return false;
            case 5:
                return false;
            default:
                return false;
            }
        }

        /// <summary>
        /// New and New_nofields point write back at the object itself. For the NONE object,
        /// init_class_C_Thread points it at the dummy instead, so anything written through the NONE
        /// object's Write lands on the dummy and leaves the NONE object's own fields alone.
        /// </summary>
        public C_Thread Write
        {
            get { return (C_Thread) write; }
            set { write = value; }
        }

        /// <summary>
        /// Sets the links first, because Write and Do.This_obj are both derived from them; This_obj
        /// is taken from weak_link.Obj, so it would be unset if the links came later. The caller
        /// receives the hard link, not the weak one.
        /// </summary>
        public static Ref_obj New()
        {
            C_Thread Result = new C_Thread();
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            // Plain-valued fields are filled before the fields that need other objects built; in
            // C_Thread the second step is empty, but subclasses follow the same two-step order.
            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);
            return Result.hard_link;
        }

        public static void Do_init_fields_simple(C_Thread Result)
        {
            Result.F_Handle = 0;
            Result.F_Is_controller = false;
            Result.F_running = false;
            Result.F_Stopping = false;
            Result.F_Terminating = false;
        }

        public static void Do_init_fields_not_simple(C_Thread Result)
        {
        }

        /// <summary>
        /// Builds the same links as New but passes 2 instead of 0 for the hard link and skips both
        /// field initializers. The fields therefore keep their C# defaults: zero, false, or null
        /// for references. init_class_C_Thread builds the NONE and dummy objects this way.
        /// </summary>
        public static Ref_obj New_nofields()
        {
            C_Thread Result = new C_Thread();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            return Result.hard_link;
        }

        /// <summary>
        /// The new object is fully initialized by New before Owned_by attaches it to the owner, and
        /// the caller still gets the hard link.
        /// </summary>
        public static Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj New_owned = New();
            New_owned.Obj.Owned_by(owner);
            return New_owned;
        }

        /// <summary>
        /// Must run before NoneObj_C_Thread or DummyObj_C_Thread is read. The NONE object gets a
        /// hard-link count of -1 and the Is_NONE_object flag, and its writes go to the dummy. Both
        /// objects then swap their method holder for a Noneclass_C_Thread.
        /// </summary>
        public static void init_class_C_Thread()
        {
            NoneObj_C_Thread = (C_Thread) New_nofields().Obj;
            NoneObj_C_Thread.hard_link.Count = -1;
            NoneObj_C_Thread.Is_NONE_object = true;
            DummyObj_C_Thread = (C_Thread) New_nofields().Obj;
            NoneObj_C_Thread.write = DummyObj_C_Thread;
            NoneObj_C_Thread.DO = new Noneclass_C_Thread(NoneObj_C_Thread);
            DummyObj_C_Thread.DO = new Noneclass_C_Thread(DummyObj_C_Thread);
        }

        /// <summary>
        /// C_Thread is the top of this NONE chain, so it reports no base NONE object; C_Image
        /// returns NoneObj_C_Thread here instead.
        /// </summary>
        public override AL4_object NONE_base_obj()
        {
            return null;
        }

        public override Ref_obj NONE_obj_instance()
        {
            // Returns the shared NONE object's hard link, so every C_Thread instance gives the
            // same reference until init_class_C_Thread runs again.
            return NoneObj_C_Thread.hard_link;
        }

        /// <summary>
        /// Casts the DO holder created in the constructor; if DO is replaced by a subclass or by
        /// init_class, the cast still works because those holders derive from Methods_C_Thread.
        /// </summary>
        public Methods_C_Thread Do
        {
            // Declared override in sub class
            get { return (Methods_C_Thread) DO; }
        }

        /// <summary>
        /// Each new instance gets its own method holder bound to itself; New then sets This_obj
        /// again from the weak link.
        /// </summary>
        public C_Thread()
        {
            DO = new Methods_C_Thread(this);
        }

        /// <summary>
        /// Asks C_NATIVE_Thread whether the calling thread is the main one; the local starts false
        /// but is always overwritten by that call.
        /// </summary>
        public static bool M_Is_main_thread()
        {
            bool Is_main_thread = false;
            Is_main_thread = C_NATIVE_Thread.M_Thread_is_main();
            return Is_main_thread;
        }

        /// <summary>
        /// The native count is an int, so it widens to long without loss before it is returned.
        /// </summary>
        public static long M_Count_threads()
        {
            long Result = 0;
            // No-loss conversion from Int32 to Int64 by Auto!
            Result = C_NATIVE_Thread.M_Total_count_of_running_threads();
            return Result;
        }

        /// <summary>
        /// Polls until every thread record in X_A has stopped, or until X_Max milliseconds have
        /// passed when X_Max is above zero. It returns true if all threads finished and false on a
        /// timeout. An empty list passes the check on the first pass and returns true at once. When
        /// X_Max is zero or negative, the wait has no time limit.
        /// </summary>
        public static bool M_Wait(ArrayObjHard X_A, long X_Max)
        {
            bool Result = false;
            // The start time in milliseconds from Environment.TickCount; each pass compares the
            // elapsed time against X_Max.
            int Arg_1 = System.Environment.TickCount;
            while (true)
            {
                // Each pass assumes all threads are finished, and any thread still running sets
                // Result back to false; so a pass counts only if every entry is finished at that
                // moment.
                Result = true;
                for (int Counter_000 = 0; Counter_000 < X_A.Count; Counter_000++)
                {
                    C_Thread ThreadData = (C_Thread) X_A.get_obj(Counter_000).Obj;
                    // The handle is shifted down by one to index All_threads; for example, handle
                    // 3 reads All_threads[2].
                    AL4_thread AL4_thr = AL4_thread.All_threads[(int) (ThreadData.F_Handle) - 1];
                    // The signal!
                    bool Is_stopped = (AL4_thr.thread.ThreadState & (System.Threading.ThreadState.Stopped | System.Threading.ThreadState.Aborted)) != 0;
                    // A thread counts as finished when its ThreadState has the Stopped or Aborted
                    // flag; any other state, such as Running, WaitSleepJoin or Unstarted, keeps
                    // the wait going.
                    if (Is_stopped == false)
                    {
                        Result = false;
                    }
                }
                // Stops when all threads are finished or the time limit has passed. For example,
                // with X_Max 500 and a start tick of 10000, a pass at tick 10501 gives 501 > 500,
                // so the loop breaks and returns the current Result.
                if (Result == true || X_Max > 0 && System.Environment.TickCount - Arg_1 > X_Max)
                {
                    break;
                }
                // Sleeps one millisecond between passes so that the polling loop does not keep a
                // core fully busy.
                System.Threading.Thread.Sleep(1);
            }
            return Result;
        }

    }

    /// <summary>
    /// Inherits C_Thread, so an image record has the five thread fields and DATA at RTTI indices 0
    /// to 5, followed by its own fields at 6 to 31.
    /// </summary>
    public class C_Image : C_Thread
    {
        public static int First_localize_item_C_Image;
        public static C_Image NoneObj_C_Image;
        public static C_Image DummyObj_C_Image;

        /// <summary>
        /// Set through RTTI_object_set_int at index 6; it starts at 0.
        /// </summary>
        public long F_Index_in_list;
        public string F_File_path = "";
        public bool F_Bad;
        public double F_Size;
        /// <summary>
        /// Both date-time fields get new struct objects in Do_init_fields_not_simple, so two images
        /// never share one; no RTTI setter writes them.
        /// </summary>
        public Ref_obj F_Modified;
        public Ref_obj F_Created;

        public bool F_Black_white;
        /// <summary>
        /// Starts as the C_Bitmap NONE object's hard link rather than null, so it always refers to
        /// some object after New; the C_Bitmap class must be initialized before that.
        /// </summary>
        public Ref_obj F_Bitmap;
        public Ref_obj F_Gif;     // The 'Bitmap'-object will also be a 'Gif' object since that is inherited from there
        /// <summary>
        /// Uses the same NONE default as F_Bitmap, but it is a separate field with its own RTTI
        /// index, 15.
        /// </summary>
        public Ref_obj F_Thumb;

        /// <summary>
        /// The integer fields from Frame to Rotation are all settable through RTTI_object_set_int,
        /// at indices 16 to 21.
        /// </summary>
        public long F_Frame;
        public long F_Width;
        public long F_Height;
        public long F_Fit_w;
        public long F_Fit_h;
        public long F_Rotation;
        public bool F_Flip_w;
        public bool F_Flip_h;
        public bool F_Inverse;
        /// <summary>
        /// The Was_ fields have the same types as Rotation, Flip_w, Flip_h and Inverse, and each is
        /// settable by RTTI at its own index, 25 to 28.
        /// </summary>
        public long F_Was_rotation;
        public bool F_Was_flip_w;
        public bool F_Was_flip_h;
        public bool F_Was_inverse;
        /// <summary>
        /// Gets a new rect struct in Do_init_fields_not_simple; it is not settable through any RTTI
        /// setter.
        /// </summary>
        public Ref_obj F_Pos;
        /// <summary>
        /// The only integer field that Do_init_fields_simple sets to -1 instead of 0; RTTI index 30
        /// reports no After proc for it.
        /// </summary>
        public long F_save_is_c_shap;
        /// <summary>
        /// Hides C_Thread.DATA. Inside C_Image, the name DATA resolves to this field, so both DATA
        /// entries (indices 5 and 31) report C_Image.DATA.Count.
        /// </summary>
        public static FixAStr DATA;

        static C_Image()
        {
            // Gives C_Image its own start value of 29, separate from C_Thread's 0; both are static
            // and set once per class.
            First_localize_item_C_Image = 29;
            DATA = new FixAStr(new string[] { "" });
        }

        /// <summary>
        /// Overrides the base type code, so a C_Image reports 9 and not C_Thread's 23.
        /// </summary>
        public override int RTTI_object_type()
        {
            // 1=field(s), 2=method, 3=action, 4=agent
            return 9;
        }

        /// <summary>
        /// 32 matches the name switch, indices 0 to 31: six inherited entries plus twenty-six of
        /// its own.
        /// </summary>
        public override int RTTI_object_field_count()
        {
            return 32;
        }

        /// <summary>
        /// Indices 0 to 5 repeat C_Thread's names in the same order, so base and derived code agree
        /// on those indices; the name "DATA" appears twice, at 5 and at 31.
        /// </summary>
        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
            case 0:
                return "Handle";
            case 1:
                return "Is_controller";
            case 2:
                return "running";
            case 3:
                return "Stopping";
            case 4:
                return "Terminating";
            case 5:
                return "DATA";
            case 6:
                return "Index_in_list";
            case 7:
                return "File_path";
            case 8:
                return "Bad";
            case 9:
                return "Size";
            case 10:
                return "Modified";
            case 11:
                return "Created";
            case 12:
                return "Black_white";
            case 13:
                return "Bitmap";
            case 14:
                return "Gif";
            case 15:
                return "Thumb";
            case 16:
                return "Frame";
            case 17:
                return "Width";
            case 18:
                return "Height";
            case 19:
                return "Fit_w";
            case 20:
                return "Fit_h";
            case 21:
                return "Rotation";
            case 22:
                return "Flip_w";
            case 23:
                return "Flip_h";
            case 24:
                return "Inverse";
            case 25:
                return "Was_rotation";
            case 26:
                return "Was_flip_w";
            case 27:
                return "Was_flip_h";
            case 28:
                return "Was_inverse";
            case 29:
                return "Pos";
            case 30:
                return "save_is_c_shap";
            case 31:
                return "DATA";
            default:
                return "";
            }
        }

        /// <summary>
        /// Keeps C_Thread's answers for indices 0 to 5 and adds the image fields. The numbers
        /// returned for What 0 are per-field type codes used by the RTTI layer. Index 30 has no
        /// After proc, and only the two DATA entries report Default and Before procs. Any unknown
        /// index, or any What outside 0 to 4, returns 0.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {
            // What
            // 0=Class field id; 1=Has_Default_proc; 2=Has_Before_proc; 3=Has_After_proc; 4=Literal_array.Count
            switch (index)
            {
            case 0:
                switch (What)
                {
                case 0:
                    return 3;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 1:
                switch (What)
                {
                case 0:
                    return 117;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 2:
                switch (What)
                {
                case 0:
                    return 117;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 0;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 3:
                switch (What)
                {
                case 0:
                    return 117;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 4:
                switch (What)
                {
                case 0:
                    return 117;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 5:
                switch (What)
                {
                case 0:
                    return 5;     // Class_field_type
                case 1:
                    return 1;     // Has_Default_proc
                case 2:
                    return 1;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    // Here DATA means C_Image.DATA, not the base class's DATA, because the static
                    // field declared in this class hides it.
                    return DATA.Count;
                }
                break;
            case 6:
                switch (What)
                {
                case 0:
                    return 3;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 7:
                switch (What)
                {
                case 0:
                    return 5;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 8:
                switch (What)
                {
                case 0:
                    return 117;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 9:
                switch (What)
                {
                case 0:
                    return 4;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 10:
                switch (What)
                {
                case 0:
                    return 171;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 11:
                switch (What)
                {
                case 0:
                    return 171;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 12:
                switch (What)
                {
                case 0:
                    return 117;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 13:
                switch (What)
                {
                case 0:
                    return 56;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 14:
                switch (What)
                {
                case 0:
                    return 12;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 15:
                switch (What)
                {
                case 0:
                    return 56;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 16:
                switch (What)
                {
                case 0:
                    return 3;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 17:
                switch (What)
                {
                case 0:
                    return 3;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 18:
                switch (What)
                {
                case 0:
                    return 3;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 19:
                switch (What)
                {
                case 0:
                    return 3;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 20:
                switch (What)
                {
                case 0:
                    return 3;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 21:
                switch (What)
                {
                case 0:
                    return 3;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 22:
                switch (What)
                {
                case 0:
                    return 117;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 23:
                switch (What)
                {
                case 0:
                    return 117;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 24:
                switch (What)
                {
                case 0:
                    return 117;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 25:
                switch (What)
                {
                case 0:
                    return 3;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 26:
                switch (What)
                {
                case 0:
                    return 117;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 27:
                switch (What)
                {
                case 0:
                    return 117;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 28:
                switch (What)
                {
                case 0:
                    return 117;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 29:
                switch (What)
                {
                case 0:
                    return 165;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 30:
                switch (What)
                {
                case 0:
                    return 3;     // Class_field_type
                case 1:
                    return 0;     // Has_Default_proc
                case 2:
                    return 0;     // Has_Before_proc
                case 3:
                    return 0;     // Has_After_proc
                case 4:
                    return 0;
                }
                break;
            case 31:
                switch (What)
                {
                case 0:
                    return 5;     // Class_field_type
                case 1:
                    return 1;     // Has_Default_proc
                case 2:
                    return 1;     // Has_Before_proc
                case 3:
                    return 1;     // Has_After_proc
                case 4:
                    return DATA.Count;
                }
                break;
                default:
                break;
        }
        return 0;
    }

        /// <summary>
        /// Only File_path (index 7) returns a real value; every other index, including the string
        /// array DATA, gives an empty string.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
            case 0:
                return "";
            case 1:
                return "";
            case 2:
                return "";
            case 3:
                return "";
            case 4:
                return "";
            case 5:
                return "";
            case 6:
                return "";
            case 7:
                return F_File_path;
            case 8:
                return "";
            case 9:
                return "";
            case 10:
                return "";
            case 11:
                return "";
            case 12:
                return "";
            case 13:
                return "";
            case 14:
                return "";
            case 15:
                return "";
            case 16:
                return "";
            case 17:
                return "";
            case 18:
                return "";
            case 19:
                return "";
            case 20:
                return "";
            case 21:
                return "";
            case 22:
                return "";
            case 23:
                return "";
            case 24:
                return "";
            case 25:
                return "";
            case 26:
                return "";
            case 27:
                return "";
            case 28:
                return "";
            case 29:
                return "";
            case 30:
                return "";
            case 31:
                return "";
            default:
                return "";
            }
        }

        /// <summary>
        /// Stores only the bool fields: the four inherited flags plus Bad, Black_white, Flip_w,
        /// Flip_h, Inverse and the three Was_ flags. Every other index returns false and stores
        /// nothing.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            switch (index)
            {
            case 0:
                return false;
            case 1:
                F_Is_controller = Value;
                return true;
            case 2:
                F_running = Value;
                return true;
            case 3:
                F_Stopping = Value;
                return true;
            case 4:
                F_Terminating = Value;
                return true;
            case 5:
                return false;
            case 6:
                return false;
            case 7:
                return false;
            case 8:
                F_Bad = Value;
                return true;
            case 9:
                return false;
            case 10:
                return false;
            case 11:
                return false;
            case 12:
                F_Black_white = Value;
                return true;
            case 13:
                return false;
            case 14:
                return false;
            case 15:
                return false;
            case 16:
                return false;
            case 17:
                return false;
            case 18:
                return false;
            case 19:
                return false;
            case 20:
                return false;
            case 21:
                return false;
            case 22:
                F_Flip_w = Value;
                return true;
            case 23:
                F_Flip_h = Value;
                return true;
            case 24:
                F_Inverse = Value;
                return true;
            case 25:
                return false;
            case 26:
                F_Was_flip_w = Value;
                return true;
            case 27:
                F_Was_flip_h = Value;
                return true;
            case 28:
                F_Was_inverse = Value;
                return true;
            case 29:
                return false;
            case 30:
                return false;
            case 31:
                return false;
            default:
                return false;
            }
        }

        /// <summary>
        /// Accepts Handle, Index_in_list, the six integers from Frame to Rotation, Was_rotation and
        /// save_is_c_shap. Each is a long, so the value is stored unchanged.
        /// </summary>
        public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
        {
            switch (index)
            {
            case 0:
                F_Handle = Value;
                return true;
            case 1:
                return false;
            case 2:
                return false;
            case 3:
                return false;
            case 4:
                return false;
            case 5:
                return false;
            case 6:
                F_Index_in_list = Value;
                return true;
            case 7:
                return false;
            case 8:
                return false;
            case 9:
                return false;
            case 10:
                return false;
            case 11:
                return false;
            case 12:
                return false;
            case 13:
                return false;
            case 14:
                return false;
            case 15:
                return false;
            case 16:
                F_Frame = Value;
                return true;
            case 17:
                F_Width = Value;
                return true;
            case 18:
                F_Height = Value;
                return true;
            case 19:
                F_Fit_w = Value;
                return true;
            case 20:
                F_Fit_h = Value;
                return true;
            case 21:
                F_Rotation = Value;
                return true;
            case 22:
                return false;
            case 23:
                return false;
            case 24:
                return false;
            case 25:
                F_Was_rotation = Value;
                return true;
            case 26:
                return false;
            case 27:
                return false;
            case 28:
                return false;
            case 29:
                return false;
            case 30:
                F_save_is_c_shap = Value;
                return true;
            case 31:
                return false;
            default:
                return false;
            }
        }

        /// <summary>
        /// Size (index 9) is the only real field, so every other index refuses.
        /// </summary>
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
            switch (index)
            {
            case 0:
                return false;
            case 1:
                return false;
            case 2:
                return false;
            case 3:
                return false;
            case 4:
                return false;
            case 5:
                return false;
            case 6:
                return false;
            case 7:
                return false;
            case 8:
                return false;
            case 9:
                F_Size = Value;
                return true;
            case 10:
                return false;
            case 11:
                return false;
            case 12:
                return false;
            case 13:
                return false;
            case 14:
                return false;
            case 15:
                return false;
            case 16:
                return false;
            case 17:
                return false;
            case 18:
                return false;
            case 19:
                return false;
            case 20:
                return false;
            case 21:
                return false;
            case 22:
                return false;
            case 23:
                return false;
            case 24:
                return false;
            case 25:
                return false;
            case 26:
                return false;
            case 27:
                return false;
            case 28:
                return false;
            case 29:
                return false;
            case 30:
                return false;
            case 31:
                return false;
            default:
                return false;
            }
        }

        /// <summary>
        /// Only File_path (index 7) accepts a string. This switch has no default branch, but an
        /// unknown index still falls out of it and returns false.
        /// </summary>
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            switch (index)
            {
            case 0:
                return false;
            case 1:
                return false;
            case 2:
                return false;
            case 3:
                return false;
            case 4:
                return false;
            case 5:
                return false;
            case 6:
                return false;
            case 7:
                F_File_path = Value;
                return true;
            case 8:
                return false;
            case 9:
                return false;
            case 10:
                return false;
            case 11:
                return false;
            case 12:
                return false;
            case 13:
                return false;
            case 14:
                return false;
            case 15:
                return false;
            case 16:
                return false;
            case 17:
                return false;
            case 18:
                return false;
            case 19:
                return false;
            case 20:
                return false;
            case 21:
                return false;
            case 22:
                return false;
            case 23:
                return false;
            case 24:
                return false;
            case 25:
                return false;
            case 26:
                return false;
            case 27:
                return false;
            case 28:
                return false;
            case 29:
                return false;
            case 30:
                return false;
            case 31:
                return false;
            }
            return false;
        }

        /// <summary>
        /// Hides C_Thread.Write with a C_Image-typed view of the same write field. For the NONE
        /// image, init_class_C_Image points it at the dummy image.
        /// </summary>
        public C_Image Write
        {
            get { return (C_Image) write; }
            set { write = value; }
        }

        /// <summary>
        /// Follows the same order as C_Thread.New. It calls the C_Image versions of both
        /// initializers, which set the inherited thread fields again along with the image fields.
        /// </summary>
        public static Ref_obj New()
        {
            C_Image Result = new C_Image();
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);
            return Result.hard_link;
        }

        public static void Do_init_fields_simple(C_Image Result)
        {
            Result.F_Handle = 0;
            Result.F_Is_controller = false;
            Result.F_running = false;
            Result.F_Stopping = false;
            Result.F_Terminating = false;
            Result.F_Index_in_list = 0;
            Result.F_File_path = "";
            Result.F_Bad = false;
            Result.F_Size = 0;
            Result.F_Black_white = false;
            Result.F_Frame = 0;
            Result.F_Width = 0;
            Result.F_Height = 0;
            Result.F_Fit_w = 0;
            Result.F_Fit_h = 0;
            Result.F_Rotation = 0;
            Result.F_Flip_w = false;
            Result.F_Flip_h = false;
            Result.F_Inverse = false;
            Result.F_Was_rotation = 0;
            Result.F_Was_flip_w = false;
            Result.F_Was_flip_h = false;
            Result.F_Was_inverse = false;
            Result.F_save_is_c_shap = -1;
        }

        /// <summary>
        /// Reads C_Bitmap.NoneObj_C_Bitmap and C_Gif.NoneObj_C_Gif, so those classes must be
        /// initialized before the first C_Image.New. The date-time and rect fields get new objects
        /// on each call.
        /// </summary>
        public static void Do_init_fields_not_simple(C_Image Result)
        {
            Result.F_Modified = C_Date_time.St_date_time.New();
            Result.F_Created = C_Date_time.St_date_time.New();
            Result.F_Bitmap = C_Bitmap.NoneObj_C_Bitmap.hard_link;
            Result.F_Gif = C_Gif.NoneObj_C_Gif.hard_link;
            Result.F_Thumb = C_Bitmap.NoneObj_C_Bitmap.hard_link;
            Result.F_Pos = C_Geometry.St_rect.New();
        }

        /// <summary>
        /// As in C_Thread, no initializer runs, so the Ref_obj fields such as F_Bitmap and F_Pos
        /// stay null on the NONE and dummy images built from this.
        /// </summary>
        public static Ref_obj New_nofields()
        {
            C_Image Result = new C_Image();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            return Result.hard_link;
        }

        public static Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj New_owned = New();
            New_owned.Obj.Owned_by(owner);
            return New_owned;
        }

        /// <summary>
        /// Builds the NONE image and the dummy image in the same way as init_class_C_Thread, with
        /// Noneclass_C_Image method holders so that calls on either one do nothing.
        /// </summary>
        public static void init_class_C_Image()
        {
            NoneObj_C_Image = (C_Image) New_nofields().Obj;
            NoneObj_C_Image.hard_link.Count = -1;
            NoneObj_C_Image.Is_NONE_object = true;
            DummyObj_C_Image = (C_Image) New_nofields().Obj;
            NoneObj_C_Image.write = DummyObj_C_Image;
            NoneObj_C_Image.DO = new Noneclass_C_Image(NoneObj_C_Image);
            DummyObj_C_Image.DO = new Noneclass_C_Image(DummyObj_C_Image);
        }

        /// <summary>
        /// Links the NONE image to the NONE thread, one step up the inheritance chain.
        /// </summary>
        public override AL4_object NONE_base_obj()
        {
            return C_Thread.NoneObj_C_Thread;
        }

        public override Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Image.hard_link;
        }

        public Methods_C_Image Do
        {
            // Declared override in sub class
            get { return (Methods_C_Image) DO; }
        }

        /// <summary>
        /// The base constructor runs first and assigns a Methods_C_Thread; this line replaces it,
        /// so Do's cast to Methods_C_Image succeeds.
        /// </summary>
        public C_Image()
        {
            DO = new Methods_C_Image(this);
        }

        /// <summary>
        /// Reads one byte from the stream X_S into a fresh buffer and returns the buffer's first
        /// byte; the stream advances by whatever M_Load_bytes consumes.
        /// </summary>
        public static byte M_get(Ref_obj X_S)
        {
            byte Result = 0;
            DynAByte buffer = new DynAByte();
            try
            {
                // Removes everything from index 0 up to int.MaxValue, so the buffer is empty
                // before the load and byte 0 is the byte just read.
                buffer.Delete_range(0, int.MaxValue);
                ((C_Stream) X_S.Obj).Do.M_Load_bytes(buffer, 1L);
                Result = buffer.get_byte(0);
                return Result;
            }
            finally
            {
                // Runs on both the normal and the exception path, so the buffer is cleared
                // whatever the load did.
                buffer.Clear();
            }
        }

        /// <summary>
        /// Reverses the four low bytes when X_cond is true and otherwise returns X_V unchanged. For
        /// example, 0x12345678 becomes 0x78563412: 0x78 moves up 24 bits, 0x56 up 8, 0x34 down 8
        /// and 0x12 down 24.
        /// </summary>
        public static long M_swap_if(long X_V, bool X_cond)
        {
            long Result = 0;
            if (X_cond == false)
            {
                Result = X_V;
                return Result;
            }
            // The mask for the top byte, -16777216L, also covers bits 32 to 63 of the long. The
            // right shift by 24 moves whatever is there down along with byte 3.
            Result = (X_V & 255) << 24 | (X_V & 65280) << 8 | AL4_system.ShiftRight(X_V & 16711680, 8) | AL4_system.ShiftRight(X_V & -16777216L, 24);
            return Result;
        }

        /// <summary>
        /// Swaps the two low bytes when X_cond is true; for example, 0x1234 becomes 0x3412. The
        /// masks drop every bit above 15, so the swapped result is always between 0 and 65535.
        /// </summary>
        public static long M_word_swap_if(long X_V, bool X_cond)
        {
            long Result = 0;
            if (X_cond == false)
            {
                Result = X_V;
                return Result;
            }
            // Only the swapped path masks the value; with X_cond false, X_V is returned as it came
            // in, high bits included.
            Result = (X_V & 255) << 8 | AL4_system.ShiftRight(X_V & 65280, 8);
            return Result;
        }

        /// <summary>
        /// Reads one TIFF entry value without moving the stream. It saves the current position,
        /// reads through M_do_tiff_read_value, and then seeks back to the saved position. If the
        /// read throws, the seek back is skipped, but Saved_pos is still discarded in the finally
        /// block.
        /// </summary>
        public static long M_tiff_read_value(Ref_obj X_MS, string X_h)
        {
            long Result = 0;
            Ref_obj Saved_pos = C_Long_int.St_long.New();
            try
            {
                // Takes the stream's current position into Saved_pos; the next line, with its
                // existing note, balances the reference count after this assignment.
                AL4_object.Object_assign_hard(ref Saved_pos, ((C_Stream) X_MS.Obj).Do.M_Position().Obj);
                // Fixed Ref dec. hard by C#-Write!
                Saved_pos.Ref_dec_hard();
                // After the read, the stream sits past the bytes just read; the following seek
                // returns it to the saved position, so the caller can read the next entry from
                // where it started.
                Result = M_do_tiff_read_value(X_MS, X_h);
                ((C_Stream) X_MS.Obj).Do.M_Set_pos(Saved_pos, 0);
                return Result;
            }
            finally
            {
                // Releases the saved-position struct on every path, whether the method returns
                // normally or throws.
                Saved_pos.Discard_struct();
            }
        }

        /// <summary>
        /// Reads the type word and the count dword of a TIFF directory entry, so the stream must be
        /// positioned just past the two-byte tag. A value is read only for single-value entries;
        /// for a count other than 1, the result is 0. The byte order is swapped when X_h is "MM",
        /// which TIFF uses to mark big-endian files.
        /// </summary>
        public static long M_do_tiff_read_value(Ref_obj X_MS, string X_h)
        {
            long Result = 0;
            long type = 0;
            long count = 0;
            // The type and count are swapped under the same "MM" check as the value, so all three
            // use the file's byte order.
            type = M_word_swap_if(((C_Stream) X_MS.Obj).Do.M_Read_word(), "MM".Equals(X_h));
            count = M_swap_if(((C_Stream) X_MS.Obj).Do.M_Read_dword(), "MM".Equals(X_h));
            // Any count other than 1, including 0, returns 0 at once, after only the type and
            // count have been read.
            if (count != 1)
            {
                return Result;
            }
            long case_0 = type;
            // Only TIFF types 1 to 9 are looked at; any other type returns 0. The switch uses type
            // minus one, so case 0 is type 1.
            if (case_0 <= 9 && case_0 >= 1)
            {
                switch ((int) (case_0 - 1))
                {
                // Types 1 and 6 (BYTE and SBYTE) read one byte. Types 3 and 8 (SHORT and SSHORT)
                // read a word. Types 4 and 9 (LONG and SLONG) read a dword. For example, type 3
                // falls in case 2.
                case 0:
                case 5:
                    Result = ((C_Stream) X_MS.Obj).Do.M_Read_byte();
                    break;
                case 2:
                case 7:
                    Result = M_word_swap_if(((C_Stream) X_MS.Obj).Do.M_Read_word(), "MM".Equals(X_h));
                    break;
                case 3:
                case 8:
                    Result = M_swap_if(((C_Stream) X_MS.Obj).Do.M_Read_dword(), "MM".Equals(X_h));
                    break;
                    // Types 2, 5 and 7 (ASCII, RATIONAL and UNDEFINED) reach this branch, so the
                    // result stays 0 and no value bytes are read.
                    default:
                    break;
                }
            }
            return Result;
        }

    }

    /// <summary>
    /// The method holder for the NONE and dummy images. Each override does nothing, returns false,
    /// or returns the NONE image, so code can call methods on a missing image without checking for
    /// it first.
    /// </summary>
    public class Noneclass_C_Image : Methods_C_Image
    {
        public Noneclass_C_Image(C_Image obj_this)
            : base(obj_this)
        {
        }

        public override void Erase()
        {
        }

        public override void M_Set_size(long X_W, long X_H)
        {
        }

        public override void M_Set_pos(Ref_obj X_Value)
        {
        }

        public override void M_Load_bitmap()
        {
        }

        public override bool M_is_c_sharp()
        {
            return false;
        }

        public override void M_Load_image_or_thumb(double X_W, double X_H)
        {
        }

        public override bool M_Save(Ref_obj X_Form, string X_Path)
        {
            return false;
        }

        public override void M_Provide_size(double X_Max_width, double X_Max_height)
        {
        }

        public override void M_extract_size_jpg(Ref_obj X_MS)
        {
        }

        public override void M_extract_size_gif(Ref_obj X_MS)
        {
        }

        public override void M_extract_size_png(Ref_obj X_MS)
        {
        }

        public override void M_extract_size_bmp(Ref_obj X_MS)
        {
        }

        public override void M_extract_size_ico(Ref_obj X_MS)
        {
        }

        /// <summary>
        /// Returns the NONE image's hard link, so recreating a NONE image gives the NONE image
        /// again.
        /// </summary>
        public override Ref_obj M_Recreate()
        {
            return C_Image.NoneObj_C_Image.hard_link;
        }

        public override void M_extract_size_pcx(Ref_obj X_MS)
        {
        }

        public override void M_extract_size_psd(Ref_obj X_MS)
        {
        }

        public override void M_extract_size_tga(Ref_obj X_MS)
        {
        }

        public override void M_extract_size_tiff(Ref_obj X_MS)
        {
        }

    }

    /// <summary>
    /// A method holder for JPEG objects, with THIS resolving to either the bound object or the NONE
    /// JPEG.
    /// </summary>
    public class Methods_C_Jpeg : Methods_AL4_object
    {
        // Select between "This_obj" and "Nul_obj"
        public C_Jpeg THIS
        {
            // When This_obj is null, as it is after the parameterless constructor, THIS returns
            // C_Jpeg.NoneObj_C_Jpeg; so that fallback depends on C_Jpeg's NONE object already
            // existing.
            get
            {
                if (This_obj == null)
                {
                    return C_Jpeg.NoneObj_C_Jpeg;
                }
                return (C_Jpeg) This_obj;
            }
        }

        /// <summary>
        /// Binds the holder to a specific JPEG object, so THIS returns that object, cast to C_Jpeg.
        /// </summary>
        public Methods_C_Jpeg(C_Jpeg obj_this)
        {
            This_obj = obj_this;
        }

        /// <summary>
        /// Leaves This_obj unset, so THIS falls back to the NONE JPEG until This_obj is assigned.
        /// </summary>
        public Methods_C_Jpeg()
        {
        }

    }

}
