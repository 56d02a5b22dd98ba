/*
 * Wraps AL4_clipboard helpers as static methods for moving text and file paths, and registers
 * C_Clipboard with the same RTTI and placeholder scheme as other AL4 objects. The class has no
 * instance fields, and its only reported field is the static DATA table. Because of that, every
 * RTTI setter returns false and the string getter returns an empty string. New and New_nofields
 * build linked instances, and init_class_C_Clipboard creates the none and dummy placeholders,
 * which Noneclass_C_Clipboard gives an Erase that does nothing.
 */
using AL4;

namespace AL4_project
{
    /// <summary>
    /// THIS falls back to the none object whenever This_obj is null.
    /// </summary>
    public class Methods_C_Clipboard : AL4.Methods_AL4_object
    {

        public C_Clipboard THIS
        {
            get { if (This_obj == null) return C_Clipboard.NoneObj_C_Clipboard; else return (C_Clipboard)This_obj; }
        }

        public Methods_C_Clipboard(AL4_project.C_Clipboard obj_this)
        {
            This_obj = obj_this;
        }

        /// <summary>
        /// This_obj is not assigned here.
        /// </summary>
        public Methods_C_Clipboard() { }
    }


    public class C_Clipboard : AL4.AL4_object
    {

        /* STATICS */

        public static int First_localize_item_C_Clipboard;
        /// <summary>
        /// Shared placeholder built by init_class_C_Clipboard, with a hard link count of -1 and
        /// writes redirected to the dummy.
        /// </summary>
        public static C_Clipboard NoneObj_C_Clipboard;
        public static C_Clipboard DummyObj_C_Clipboard;


        /* FIELDS */




        /* FIELDS ARRAY */



        public static string[] Names_E_file_drop_op = { "'COPY'", "'MOVE'" }; /* localize */

        public static AL4.FixAStr DATA; /* localize */

        static C_Clipboard()
        {
            First_localize_item_C_Clipboard = 0;
            DATA = new AL4.FixAStr(new string[] { "" }); /* localize */
        }

        public override int RTTI_object_type()
        {
            return 68;
        }

        public override int RTTI_object_field_count()
        {
            return 1;
        }

        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
                case 0: return "DATA"; /* localize */
                default: return "";
            }
        }

        /// <summary>
        /// Only index 0, DATA, is described. (0, 4) returns DATA.Count, and any other index or What
        /// returns 0.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
                case 0:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 1;
                        case 3: return 1;
                        case 4: return AL4_project.C_Clipboard.DATA.Count;
                    }
                    break;
            }
            return 0;
        }

        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
                case 0:
                    break;
            }

            return "";
        }

        /// <summary>
        /// None of the four setters accepts any index, so each returns false and changes nothing.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: break;
                default: break;
            }
            return false;
        }

        public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: break;
                default: break;
            }
            return false;
        }

        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: break;
                default: break;
            }
            return false;
        }

        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: break;
                default: break;
            }
            return false;
        }


        /* CASTING WRITE */

        public C_Clipboard Write
        {
            get { return (C_Clipboard)write; }
            set { write = value; }
        }

        /* CONSTRUCTOR */

        public static AL4.Ref_obj New()
        {
            // Both field initialisers called here are empty, because the class declares no fields.
            C_Clipboard Result = new C_Clipboard();

            Result.hard_link = new AL4.Ref_obj(Result, Ref_link_type.Hard_link);
            Result.weak_link = new AL4.Ref_obj(Result, Ref_link_type.Weak_link);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;

            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);

            return Result.hard_link;
        }

        public static void Do_init_fields_simple(C_Clipboard Result)
        {
        }

        public static void Do_init_fields_not_simple(C_Clipboard Result)
        {
        }

        /* NEW */

        public static AL4.Ref_obj New_nofields()
        {
            C_Clipboard Result = new C_Clipboard();

            // Result_link type, as opposed to the Hard_link type used by New.
            Result.hard_link = new AL4.Ref_obj(Result, Ref_link_type.Result_link);
            Result.weak_link = new AL4.Ref_obj(Result, Ref_link_type.Weak_link);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;

            return Result.hard_link;
        }

        public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
        {
            AL4.Ref_obj Result;
            Result = New();
            Result.Obj.Owned_by(owner);

            return Result;
        }

        public static void init_class_C_Clipboard()
        {
            NoneObj_C_Clipboard = (C_Clipboard)New_nofields().Obj;
            // Marks the none object's hard link with -1, and the next line flags it as the none
            // object.
            NoneObj_C_Clipboard.hard_link.Count = -1;
            NoneObj_C_Clipboard.Is_NONE_object = true;
            DummyObj_C_Clipboard = (C_Clipboard)New_nofields().Obj;

            // Writes through the none object's Write go to the dummy.
            NoneObj_C_Clipboard.write = DummyObj_C_Clipboard;

            NoneObj_C_Clipboard.DO = new Noneclass_C_Clipboard(NoneObj_C_Clipboard);
            DummyObj_C_Clipboard.DO = new Noneclass_C_Clipboard(DummyObj_C_Clipboard);
        }

        public override AL4.AL4_object NONE_base_obj()
        {
            // Returns null, because C_Clipboard derives straight from AL4_object and so has no
            // base placeholder, unlike C_Checkbox.
            return null;
        }

        public override AL4.Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Clipboard.hard_link;
        }



        /* DO */

        public Methods_C_Clipboard Do
        {
            get { return (Methods_C_Clipboard)DO; }
        }

        public C_Clipboard()
        {
            DO = new Methods_C_Clipboard(this);
        }

        /* DO EXTERN */

        public static string M_Text_from_clipboard()
        {
            // Result starts as an empty string and is then replaced by whatever
            // Get_text_from_clipboard returns.
            string Result;

            Result = "";
            Result = AL4_clipboard.Get_text_from_clipboard();
            return Result;
        }

        public static void M_Text_to_clipboard(string X_Text)
        {
            AL4_clipboard.Set_text_to_clipboard(X_Text);
        }

        public static bool M_Clipboard_has_text()
        {
            bool Result;

            // false is only the starting value; the result of Is_text_in_clipboard replaces it.
            Result = false;
            Result = AL4_clipboard.Is_text_in_clipboard();
            return Result;
        }


        /// <summary>
        /// The byte result comes straight from Get_files_from_clipboard, and X_Paths is handed to
        /// it as given.
        /// </summary>
        public static byte M_Files_from_clipboard(AL4.ArrayStr X_Paths)
        {
            byte Result;

            Result = 0;
            Result = AL4_clipboard.Get_files_from_clipboard(X_Paths);
            return Result;
        }

        public static void M_Files_to_clipboard(AL4.ArrayStr X_Paths, byte X_Op)
        {
            // X_Paths and X_Op are passed on unchanged.
            AL4_clipboard.Files_to_clipboard(X_Paths, X_Op);
        }

        public static bool M_Clipboard_has_files()
        {
            bool Result;

            Result = false;
            Result = AL4_clipboard.Clipboard_has_files();
            return Result;
        }

        /* DECLARED ENUMS */

    }

    /* DO NONE OBJECT */

    public class Noneclass_C_Clipboard : AL4_project.Methods_C_Clipboard
    {
        /// <summary>
        /// Placeholder methods for the none and dummy clipboard objects; Erase does nothing.
        /// </summary>
        public Noneclass_C_Clipboard(AL4_project.C_Clipboard obj_this) : base(obj_this) { }
        public override void Erase() { }



    }
}
