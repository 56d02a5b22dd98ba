/*
 * Exposes sound operations (a beep, a tone with frequency and duration, and playing or stopping an
 * audio file) as static methods that forward to C_System_functions, inside the AL4_object runtime
 * model. Instances come from New, which builds the hard and weak Ref_obj links, points Write at
 * the object itself and binds the Do method table to the weak link's object. init_class_C_Sound
 * creates the shared NONE and dummy instances, so it must run before NONE_obj_instance is called
 * or THIS is read on an unbound method table. The RTTI overrides describe one field, DATA, and
 * refuse every write.
 */
using System;
using AL4;
using System.Windows.Forms;

namespace AL4_project
{
    public class Methods_C_Sound : Methods_AL4_object
    {
        /// <summary>
        /// Falls back to the shared NONE instance when no object is bound, so callers get an object
        /// rather than null; that fallback is itself null until init_class_C_Sound has run.
        /// </summary>
        public C_Sound THIS
        {
            get
            {
                return (This_obj == null ? C_Sound.NoneObj_C_Sound : (C_Sound)This_obj);
            }
        }

        public Methods_C_Sound(C_Sound obj_this)
        {
            This_obj = obj_this;
        }

        /// <summary>
        /// Leaves This_obj unset, so THIS on this table yields NoneObj_C_Sound.
        /// </summary>
        public Methods_C_Sound()
        {
        }

    }



    public class C_Sound : AL4_object
    {
        public static int First_localize_item_C_Sound;
        public static C_Sound NoneObj_C_Sound;
        public static C_Sound DummyObj_C_Sound;

        /// <summary>
        /// One-element string table filled in the static constructor; RTTI_object_info_field
        /// reports its Count for What 4.
        /// </summary>
        public static FixAStr DATA;

        public override int RTTI_object_type()
        {
            return 61;
        }

        /// <summary>
        /// Matches RTTI_object_field_name and RTTI_object_info_field, which answer only index 0.
        /// </summary>
        public override int RTTI_object_field_count()
        {
            return 1;
        }

        public override string RTTI_object_field_name(int index)
        {
            switch (index) { 
                case 0: 
                    return "DATA";
                default:
                    return "";
            }
        }

        /// <summary>
        /// For index 0, What 0 to 3 return fixed codes and What 4 returns DATA.Count, which is 1
        /// here; any other index or What falls through to 0.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
                case 0:
                    switch (What)
                    {
                        case 0:
                            return 5;
                        case 1:
                            return 1;
                        case 2:
                            return 1;
                        case 3:
                            return 1;
                        case 4:
                            return C_Sound.DATA.Count;
                    }
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Every index and array element reads as an empty string, DATA included.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
                case 0: 
                    return "";
                default: 
                    return ""; 
            }
        }

        /// <summary>
        /// None of the setters has a case, so every write is refused with false whatever the index
        /// or element.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            switch (index)            {
		        default:
		            return false;            }
        }

        public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
        {
            switch (index)            {
		        default:
		            return false;            }
        }

        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
            switch (index)            {
		        default:
		            return false;            }
        }

        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            switch (index)            {
		        default:
		            return false;            }
        }



        /// <summary>
        /// After New this refers back to the object itself; for the NONE instance
        /// init_class_C_Sound redirects it to DummyObj_C_Sound, so writes made through NONE land on
        /// the dummy.
        /// </summary>
        public C_Sound Write
        {
            get
            {
                return (C_Sound)write;
            }

            set
            {
                write = value;
            }
        }

        /// <summary>
        /// The links must exist before Do.This_obj is set, because it is taken from weak_link; both
        /// field-init hooks are empty for this class. The caller receives the hard link.
        /// </summary>
        public static Ref_obj New()
        {
            C_Sound Result = new C_Sound();
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);
            return Result.hard_link;
        }

        public static void Do_init_fields_simple(C_Sound Result)
        {
        }

        public static void Do_init_fields_not_simple(C_Sound Result)
        {
        }

        /// <summary>
        /// Same construction as New but without the field-init hooks, and the hard link is created
        /// with 2 instead of 0.
        /// </summary>
        public static Ref_obj New_nofields()
        {
            C_Sound Result = new C_Sound();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            return Result.hard_link;
        }

        /// <summary>
        /// Creates through New, then attaches the new object to owner with Owned_by.
        /// </summary>
        public static Ref_obj New_owned(Ref_obj owner)
        {

            Ref_obj my_hl = New();
            my_hl.Obj.Owned_by(owner);
            return my_hl;

        }

        /// <summary>
        /// The NONE instance gets a hard-link Count of -1 and the NONE flag; both it and the dummy
        /// receive Noneclass_C_Sound tables, so Erase on either does nothing.
        /// </summary>
        public static void init_class_C_Sound()
        {
            NoneObj_C_Sound = (C_Sound)New_nofields().Obj;
            NoneObj_C_Sound.hard_link.Count = -1;
            NoneObj_C_Sound.Is_NONE_object = true;

            DummyObj_C_Sound = (C_Sound)New_nofields().Obj;
            NoneObj_C_Sound.write = DummyObj_C_Sound;
            NoneObj_C_Sound.DO = new Noneclass_C_Sound(NoneObj_C_Sound);
            DummyObj_C_Sound.DO = new Noneclass_C_Sound(DummyObj_C_Sound);
        }

        /// <summary>
        /// C_Sound has no base NONE object, so this returns null.
        /// </summary>
        public override AL4_object NONE_base_obj()
        {
            return null;
        }

        public override AL4.Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Sound.hard_link;
        }


        public Methods_C_Sound Do
        {
            get
            {
                return (Methods_C_Sound)DO;
            }
        }


        public C_Sound()
        {
            DO = new Methods_C_Sound(this);
        }

        /// <summary>
        /// Static, so the sound methods need no instance and no class initialisation.
        /// </summary>
        public static void M_Beep()
        {
            C_System_functions.M_System_beep();
        }

        public static void M_Tone(Int64 X_Freq, Int64 X_Dur)
        {
            C_System_functions.M_System_tone_beep(X_Freq, X_Dur);
        }

        /// <summary>
        /// Playing and stopping use the same call and differ only in the second argument, 0 here
        /// and 3 in M_Stop_sound; both pass -1 last.
        /// </summary>
        public static void M_Play_sound(String X_File)
        {
            C_System_functions.M_Play_audiofile(X_File, 0, -1);
        }

        public static void M_Stop_sound(String X_File)
        {
            C_System_functions.M_Play_audiofile(X_File, 3, -1);
        }

        /// <summary>
        /// Runs before any static member is used, so DATA is non-null whenever
        /// RTTI_object_info_field reads it.
        /// </summary>
        static C_Sound()
        {
            First_localize_item_C_Sound = 0;
            DATA = new FixAStr(new String[] {
                ""});
        }
    }

    /// <summary>
    /// Method table for the NONE and dummy instances; Erase is a no-op there.
    /// </summary>
    public class Noneclass_C_Sound : Methods_C_Sound
    {
        public Noneclass_C_Sound(C_Sound obj_this)
            : base(obj_this)
        {
        }

        public override void Erase()
        {
        }



    }
}
