/*
 * Describes a checkbox control to a field-by-index runtime and builds instances of it. C_Checkbox
 * extends C_Control with a checked flag and a radio group number. It answers the RTTI_ queries by
 * field index: 0 to 23 address inherited members, 24 and 25 its own fields, and 26 its DATA table.
 * Instances come from New, New_owned or M_New_checkbox, each returning a Ref_obj.
 * init_class_C_Checkbox has to run before M_New_checkbox, because that method starts from the
 * shared none object. Noneclass_C_Checkbox gives the none object and its dummy methods that do
 * nothing or report false.
 */
using System.Windows.Forms;

using AL4;

namespace AL4_project
{
    /// <summary>
    /// Every field below index 24 in the RTTI tables is a member this class gets from C_Control,
    /// read and written through this.
    /// </summary>
    public class C_Checkbox : C_Control
    {

        /* STATICS */

        public static int First_localize_item_C_Checkbox;
        /// <summary>
        /// Shared placeholder made by init_class_C_Checkbox. Its hard link count is set to -1
        /// there, and its writes are redirected to DummyObj_C_Checkbox.
        /// </summary>
        public static C_Checkbox NoneObj_C_Checkbox;
        /// <summary>
        /// Target of writes made through NoneObj_C_Checkbox.Write, so those writes change the dummy
        /// and leave the none object as it was.
        /// </summary>
        public static C_Checkbox DummyObj_C_Checkbox;


        /* FIELDS */

        public bool F_local_checked;
        /// <summary>
        /// Radio group number, starting at 0 in Do_init_fields_simple and writable through RTTI
        /// index 25 with RTTI_object_set_int.
        /// </summary>
        public long F_Radio_group;


        /* FIELDS ARRAY */



        public static AL4.FixAStr DATA; /* localize */

        /// <summary>
        /// Runs once before the class is first used: the localize start index is 0 and DATA is
        /// built from a one-element string array.
        /// </summary>
        static C_Checkbox()
        {
            First_localize_item_C_Checkbox = 0;
            DATA = new AL4.FixAStr(new string[] { "" }); /* localize */
        }

        /// <summary>
        /// Fixed type code for this class, overriding the one C_Control supplies.
        /// </summary>
        public override int RTTI_object_type()
        {
            return 36;
        }

        /// <summary>
        /// 27 matches the names at indexes 0 to 26 below, so it serves as the exclusive upper bound
        /// when iterating fields.
        /// </summary>
        public override int RTTI_object_field_count()
        {
            return 27;
        }

        /// <summary>
        /// Maps a field index to its name. Any index outside 0 to 26, negatives included, gives an
        /// empty string. DATA appears at both 23 and 26.
        /// </summary>
        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
                case 0: return "Form_"; /* localize */
                case 1: return "Alias"; /* localize */
                case 2: return "Handle"; /* localize */
                case 3: return "Parent_column"; /* localize */
                case 4: return "local_caption"; /* localize */
                case 5: return "local_hidden"; /* localize */
                case 6: return "local_disabled"; /* localize */
                case 7: return "local_bounds"; /* localize */
                case 8: return "local_foreground"; /* localize */
                case 9: return "local_background"; /* localize */
                case 10: return "local_font_face"; /* localize */
                case 11: return "local_font_size"; /* localize */
                case 12: return "local_font_styles"; /* localize */
                case 13: return "last_set_w"; /* localize */
                case 14: return "last_set_h"; /* localize */
                case 15: return "Can_anchor_bottom"; /* localize */
                case 16: return "Anchor_bottom"; /* localize */
                case 17: return "Wrap"; /* localize */
                case 18: return "Foreground"; /* localize */
                case 19: return "Background"; /* localize */
                case 20: return "Custom_background"; /* localize */
                case 21: return "stop_handling"; /* localize */
                case 22: return "debug_suspend"; /* localize */
                case 23: return "DATA"; /* localize */
                // First of the two fields declared in this class; the entries above name inherited
                // members.
                case 24: return "local_checked"; /* localize */
                case 25: return "Radio_group"; /* localize */
                case 26: return "DATA"; /* localize */
                default: return "";
            }
        }

        /// <summary>
        /// Returns one of five numbers, selected by What from 0 to 4, for a field index. An unknown
        /// index, or a What outside 0 to 4, falls through to the final return of 0. For example,
        /// (24, 0) returns 117, (24, 3) returns 0 and (24, 7) returns 0.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
                // Form_ is the only row that reports 27 at What 0.
                case 0:
                    switch (What)
                    {
                        case 0: return 27;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    // Reached only when What is outside 0 to 4; the break leads to the closing
                    // return 0.
                    break;
                case 1:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 2:
                    switch (What)
                    {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 3:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 4:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 5:
                    switch (What)
                    {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 6:
                    switch (What)
                    {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 7:
                    switch (What)
                    {
                        case 0: return 165;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 8:
                    switch (What)
                    {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 9:
                    switch (What)
                    {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 10:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 11:
                    switch (What)
                    {
                        case 0: return 4;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 12:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 13:
                    switch (What)
                    {
                        case 0: return 4;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 14:
                    switch (What)
                    {
                        case 0: return 4;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 15:
                    switch (What)
                    {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 16:
                    switch (What)
                    {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 17:
                    switch (What)
                    {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 18:
                    switch (What)
                    {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 19:
                    switch (What)
                    {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 20:
                    switch (What)
                    {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 21:
                    switch (What)
                    {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 22:
                    switch (What)
                    {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                // Both DATA rows return 1 for What 1 to 3 and read DATA.Count at call time for
                // What 4. The unqualified DATA here resolves to the static declared in this class.
                case 23:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 1;
                        case 3: return 1;
                        case 4: return DATA.Count;
                    }
                    break;
                case 24:
                    switch (What)
                    {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 25:
                    switch (What)
                    {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 26:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 1;
                        case 3: return 1;
                        case 4: return DATA.Count;
                    }
                    break;
            }
            return 0;
        }

        /// <summary>
        /// Only the five string fields at 1, 3, 4, 10 and 12 return a value. Every other index,
        /// both DATA rows and any out-of-range index give an empty string. Index_in_array is not
        /// read.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
                case 0: break;
                case 1: return this.F_Alias;
                case 2: break;
                case 3: return this.F_Parent_column;
                case 4: return this.F_local_caption;
                case 5: break;
                case 6: break;
                case 7: break;
                case 8: break;
                case 9: break;
                case 10: return this.F_local_font_face;
                case 11: break;
                case 12: return this.F_local_font_styles;
                case 13: break;
                case 14: break;
                case 15: break;
                case 16: break;
                case 17: break;
                case 18: break;
                case 19: break;
                case 20: break;
                case 21: break;
                case 22: break;
                case 23:
                    break;
                case 24: break;
                case 25: break;
                case 26:
                    break;
            }

            return "";
        }

        /// <summary>
        /// Stores Value and returns true for the eight boolean fields at 5, 6, 15, 16, 17, 20, 21
        /// and 24. For any other index nothing changes and the method returns false, so a caller
        /// can tell whether the write took. Writes go to this directly, not through Write.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: break;
                case 1: break;
                case 2: break;
                case 3: break;
                case 4: break;
                case 5: this.F_local_hidden = Value; return true;
                case 6: this.F_local_disabled = Value; return true;
                case 7: break;
                case 8: break;
                case 9: break;
                case 10: break;
                case 11: break;
                case 12: break;
                case 13: break;
                case 14: break;
                case 15: this.F_Can_anchor_bottom = Value; return true;
                case 16: this.F_Anchor_bottom = Value; return true;
                case 17: this.F_Wrap = Value; return true;
                case 18: break;
                case 19: break;
                case 20: this.F_Custom_background = Value; return true;
                case 21: this.F_stop_handling = Value; return true;
                case 22: break;
                case 23: break;
                // Index 24 is this class's checked flag; this method only assigns the stored
                // field.
                case 24: this.F_local_checked = Value; return true;
                case 25: break;
                case 26: break;
                default: break;
            }
            return false;
        }

        /// <summary>
        /// Accepts the seven integer fields at 2, 8, 9, 18, 19, 22 and 25 and returns true for
        /// them. Any other index, including 24, returns false without a change.
        /// </summary>
        public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: break;
                case 1: break;
                case 2: this.F_Handle = Value; return true;
                case 3: break;
                case 4: break;
                case 5: break;
                case 6: break;
                case 7: break;
                case 8: this.F_local_foreground = Value; return true;
                case 9: this.F_local_background = Value; return true;
                case 10: break;
                case 11: break;
                case 12: break;
                case 13: break;
                case 14: break;
                case 15: break;
                case 16: break;
                case 17: break;
                case 18: this.F_Foreground = Value; return true;
                case 19: this.F_Background = Value; return true;
                case 20: break;
                case 21: break;
                case 22: this.F_debug_suspend = Value; return true;
                case 23: break;
                case 24: break;
                // Index 25 is the only field of this class's own that takes an integer.
                case 25: this.F_Radio_group = Value; return true;
                case 26: break;
                default: break;
            }
            return false;
        }

        /// <summary>
        /// Only the three fields at 11, 13 and 14 take a double. For example, (13, 120.0, 0) sets
        /// last_set_w and returns true, while (24, 1.0, 0) returns false.
        /// </summary>
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: break;
                case 1: break;
                case 2: break;
                case 3: break;
                case 4: break;
                case 5: break;
                case 6: break;
                case 7: break;
                case 8: break;
                case 9: break;
                case 10: break;
                case 11: this.F_local_font_size = Value; return true;
                case 12: break;
                case 13: this.F_last_set_w = Value; return true;
                case 14: this.F_last_set_h = Value; return true;
                case 15: break;
                case 16: break;
                case 17: break;
                case 18: break;
                case 19: break;
                case 20: break;
                case 21: break;
                case 22: break;
                case 23: break;
                case 24: break;
                case 25: break;
                case 26: break;
                default: break;
            }
            return false;
        }

        /// <summary>
        /// Writable string indexes are the same five that RTTI_object_get_string reads. Neither
        /// DATA row can be written this way.
        /// </summary>
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: break;
                case 1: this.F_Alias = Value; return true;
                case 2: break;
                case 3: this.F_Parent_column = Value; return true;
                case 4: this.F_local_caption = Value; return true;
                case 5: break;
                case 6: break;
                case 7: break;
                case 8: break;
                case 9: break;
                case 10: this.F_local_font_face = Value; return true;
                case 11: break;
                case 12: this.F_local_font_styles = Value; return true;
                case 13: break;
                case 14: break;
                case 15: break;
                case 16: break;
                case 17: break;
                case 18: break;
                case 19: break;
                case 20: break;
                case 21: break;
                case 22: break;
                case 23: break;
                case 24: break;
                case 25: break;
                case 26: break;
                default: break;
            }
            return false;
        }


        /* CASTING WRITE */

        public C_Checkbox Write
        {
            // For a normal instance New points write at the object itself. For the none object it
            // points at DummyObj_C_Checkbox, so writes through Write never alter the none object.
            get { return (C_Checkbox)write; }
            set { write = value; }
        }

        /* CONSTRUCTOR */

        public static AL4.Ref_obj New()
        {
            // Wiring order: hard and weak Ref_obj wrappers first, then Write set to the object
            // itself, then the methods object bound to the weak link's Obj, and last the field
            // initialisers.
            C_Checkbox Result = new C_Checkbox();

            Result.hard_link = new AL4.Ref_obj(Result, Ref_link_type.Hard_link);
            Result.weak_link = new AL4.Ref_obj(Result, Ref_link_type.Weak_link);
            Result.Write = Result;
            // Rebinds the methods object made in the instance constructor to the object held by
            // the weak link.
            Result.Do.This_obj = Result.weak_link.Obj;

            // Value fields are set first, then object fields. The second call reads C_Form's none
            // object, so C_Form's class init must already have run.
            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);

            // The caller receives the hard link, which has Hard_link type here, unlike the
            // Result_link used by New_nofields.
            return Result.hard_link;
        }

        /// <summary>
        /// Gives every value field a start: empty strings, zeros and false. The exceptions are
        /// Foreground and Background, which start at -1 and -2, unlike local_foreground and
        /// local_background, which start at 0. Only the last two lines set fields of this class.
        /// </summary>
        public static void Do_init_fields_simple(C_Checkbox Result)
        {
            Result.F_Alias = ""; /* INIT FIELD */ /* localize */
            Result.F_Handle = 0; /* INIT FIELD */
            Result.F_Parent_column = ""; /* INIT FIELD */ /* localize */
            Result.F_local_caption = ""; /* INIT FIELD */ /* localize */
            Result.F_local_hidden = false; /* INIT FIELD */
            Result.F_local_disabled = false; /* INIT FIELD */
            Result.F_local_foreground = 0; /* INIT FIELD */
            Result.F_local_background = 0; /* INIT FIELD */
            Result.F_local_font_face = ""; /* INIT FIELD */ /* localize */
            Result.F_local_font_size = 0; /* INIT FIELD */
            Result.F_local_font_styles = ""; /* INIT FIELD */ /* localize */
            Result.F_last_set_w = 0; /* INIT FIELD */
            Result.F_last_set_h = 0; /* INIT FIELD */
            Result.F_Can_anchor_bottom = false; /* INIT FIELD */
            Result.F_Anchor_bottom = false; /* INIT FIELD */
            Result.F_Wrap = false; /* INIT FIELD */
            Result.F_Foreground = -1; /* INIT FIELD */
            Result.F_Background = -2; /* INIT FIELD */
            Result.F_Custom_background = false; /* INIT FIELD */
            Result.F_stop_handling = false; /* INIT FIELD */
            Result.F_debug_suspend = 0; /* INIT FIELD */
            Result.F_local_checked = false; /* INIT FIELD */
            Result.F_Radio_group = 0; /* INIT FIELD */
        }

        public static void Do_init_fields_not_simple(C_Checkbox Result)
        {
            // Form_ starts at the hard link of the form none object rather than null, so this line
            // fails if init_class for C_Form has not run.
            Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link; /* INIT FIELD */
            // Each instance gets its own fresh value from C_Geometry.St_rect.New instead of
            // sharing one.
            Result.F_local_bounds = AL4_project.C_Geometry.St_rect.New(); /* INIT FIELD */
        }

        /* NEW */

        public static AL4.Ref_obj New_nofields()
        {
            // Same wiring as New, but the hard link has Result_link type and no field initialiser
            // runs. init_class_C_Checkbox uses it for the two placeholders.
            C_Checkbox Result = new C_Checkbox();

            Result.hard_link = new AL4.Ref_obj(Result, Ref_link_type.Result_link);
            Result.weak_link = new AL4.Ref_obj(Result, Ref_link_type.Weak_link);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;

            return Result.hard_link;
        }

        /// <summary>
        /// Builds a fully initialised instance through New, then registers owner on it through
        /// Owned_by. The returned link is the one New produced.
        /// </summary>
        public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
        {
            AL4.Ref_obj Result;
            Result = New();
            Result.Obj.Owned_by(owner);

            return Result;
        }

        /// <summary>
        /// Must run once before anything reads NoneObj_C_Checkbox, which includes M_New_checkbox
        /// and NONE_obj_instance.
        /// </summary>
        public static void init_class_C_Checkbox()
        {
            NoneObj_C_Checkbox = (C_Checkbox)New_nofields().Obj;
            // The -1 count set here sets the none object's hard link apart from links made by New.
            NoneObj_C_Checkbox.hard_link.Count = -1;
            NoneObj_C_Checkbox.Is_NONE_object = true;
            DummyObj_C_Checkbox = (C_Checkbox)New_nofields().Obj;

            // Any write through NoneObj_C_Checkbox.Write now lands on the dummy.
            NoneObj_C_Checkbox.write = DummyObj_C_Checkbox;

            // Replaces the methods object the instance constructor created for both placeholders.
            // After this, M_Checked on either returns false and the setters ignore their
            // arguments.
            NoneObj_C_Checkbox.DO = new Noneclass_C_Checkbox(NoneObj_C_Checkbox);
            DummyObj_C_Checkbox.DO = new Noneclass_C_Checkbox(DummyObj_C_Checkbox);
        }

        /// <summary>
        /// C_Control's none object is given as this class's base placeholder.
        /// </summary>
        public override AL4.AL4_object NONE_base_obj()
        {
            return C_Control.NoneObj_C_Control;
        }

        /// <summary>
        /// Returns the same shared hard link whichever instance it is called on.
        /// </summary>
        public override AL4.Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Checkbox.hard_link;
        }



        /* DO */

        public Methods_C_Checkbox Do
        {
            // The cast also succeeds on the placeholders, since Noneclass_C_Checkbox derives from
            // Methods_C_Checkbox.
            get { return (Methods_C_Checkbox)DO; }
        }

        public C_Checkbox()
        {
            // Every instance gets its methods object here. New then rebinds it, and init_class
            // swaps it for the two placeholders.
            DO = new Methods_C_Checkbox(this);
        }

        /* DO EXTERN */

        public static AL4.Ref_obj M_New_checkbox(AL4.Ref_obj X_Form, string X_Alias, string X_Text)
        {
            // Creates a checkbox on X_Form with alias X_Alias and caption X_Text. Result starts as
            // the none object's hard link, and Object_assign_hard then moves it to a new instance.
            // The form and alias are written through write before CONSTRUCT is called. The caption
            // is applied last, through C_AL4_form.M_Set_control_caption on the finished link.
            AL4.Ref_obj Result;
            Result = NoneObj_C_Checkbox.hard_link;
            AL4.AL4_object.Object_assign_hard(ref Result, C_Checkbox.New().Obj);
            // The form is stored with a weak assignment, while Result holds the checkbox through a
            // hard one.
            AL4.AL4_object.Object_assign_weak(ref ((AL4_project.C_Checkbox)((AL4.AL4_object)Result.Obj).write).F_Form_, X_Form.Obj); // Form.CHECKBOX(Alias, Text)
            ((C_Checkbox)((AL4.AL4_object)Result.Obj).write).F_Alias = X_Alias; // Form.CHECKBOX(Alias, Text)
            ((AL4_project.C_Control)((AL4.AL4_object)Result.Obj)).Do.CONSTRUCT();
            AL4_project.C_AL4_form.M_Set_control_caption(Result, X_Text);
            return Result;
        }

        /* DECLARED ENUMS */

    }

    /* DO NONE OBJECT */

    public class Noneclass_C_Checkbox : AL4_project.Methods_C_Checkbox
    {
        /// <summary>
        /// Binds the no-op methods to a placeholder object.
        /// </summary>
        public Noneclass_C_Checkbox(AL4_project.C_Checkbox obj_this) : base(obj_this) { }
        public override void Erase() { }

        public override void M_create_control() { }
        /// <summary>
        /// A placeholder always reports unchecked. The other overrides, including Erase, discard
        /// their input and do nothing.
        /// </summary>
        public override bool M_Checked() { return false; }
        public override void M_Set_check(bool X_Checked) { }
        public override void M_Invert() { }
        public override void M_Set_radio_group(long X_Value) { }
        public override void M_radio_select(AL4.Ref_obj X_Ch) { }


    }
}
