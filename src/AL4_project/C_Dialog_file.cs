using System;
using System.Windows.Forms;
using AL4;

namespace AL4_project
{
    /// <summary>
    /// Dialog control for choosing a file to open or save. It is created through M_New_dialog_open
    /// or M_New_dialog_save and described to the runtime through the RTTI members below.
    /// </summary>
    public class C_Dialog_file : C_Control
    {
        // localization
        public static int First_localize_item_C_Dialog_file;



        // RTTI

        // each object kind has it own RTTI object
        public override Int32 RTTI_object_type()
        {
            return 49; // object_type of this object
        }



        /// <summary>
        /// This must equal the number of cases in the name and info switches. Valid indices are 0
        /// to 31. Any other index yields "" for the name, 0 for the info, and false from the
        /// setters.
        /// </summary>
        public override Int32 RTTI_object_field_count()
        {
            return 32; // total count of public variables and arrays
        }

        // get variable or array or array item name by its index
        public override String RTTI_object_field_name(Int32 index)
        {
            switch (index)
            {
                // Indices are positional. Fields not declared in this class occupy 0 to 23, and
                // this class's own fields follow at 24 to 31. Every switch below uses the same
                // numbering, so inserting a field means renumbering all of them.
                case 0: return "Form_"; // variables only
                case 1: return "Alias";
                case 2: return "Handle";
                case 3: return "Parent_column";
                case 4: return "local_caption";
                case 5: return "local_hidden";
                case 6: return "local_disabled";
                case 7: return "local_bounds";
                case 8: return "local_foreground";
                case 9: return "local_background";
                case 10: return "local_font_face";
                case 11: return "local_font_size";
                case 12: return "local_font_styles";
                case 13: return "last_set_w";
                case 14: return "last_set_h";
                case 15: return "Can_anchor_bottom";
                case 16: return "Anchor_bottom";
                case 17: return "Wrap";
                case 18: return "Foreground";
                case 19: return "Background";
                case 20: return "Custom_background";
                case 21: return "stop_handling";
                case 22: return "debug_suspend";
                case 23: return "DATA";
                case 24: return "Save_dialog";
                case 25: return "Title";
                case 26: return "Initial_path";
                case 27: return "Default_ext";
                case 28: return "Filter";
                case 29: return "Filename";
                case 30: return "Multiselect";
                // This names DATA a second time. Index 23 and index 31 both report the same static
                // array.
                case 31: return "DATA";
            }
            return "";
        }

        // get some info about fields and arrays
        public override Int32 RTTI_object_info_field(Int32 index, Int32 What)
        {
            // What selects the property: 0 is type, 1 dimension count, 2 lowest index, 3 relation,
            // 4 element count. An unknown index or What falls through to 0.
            switch (index)
            {
                case 0: // Form_
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.OBJECT; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 1; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 1: // Alias
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.STRING; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 1; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 2: // Handle
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.INT64; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 1; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 3: // Parent_column
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.STRING; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 1; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 4: // local_caption
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.STRING; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 0; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 5: // local_hidden
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.BOOL; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 0; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 6: // local_disabled
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.BOOL; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 0; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 7: // local_bounds
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.STRUCT; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 0; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 8: // local_foreground
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.INT64; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 0; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 9: // local_background
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.INT64; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 0; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 10: // local_font_face
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.STRING; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 0; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 11: // local_font_size
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.REAL; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 0; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 12: // local_font_styles
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.STRING; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 0; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 13: // last_set_w
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.REAL; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 0; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 14: // last_set_h
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.REAL; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 0; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 15: // Can_anchor_bottom
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.BOOL; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 1; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 16: // Anchor_bottom
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.BOOL; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 1; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 17: // Wrap
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.BOOL; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 1; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 18: // Foreground
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.INT64; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 1; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 19: // Background
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.INT64; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 1; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 20: // Custom_background
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.BOOL; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 1; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 21: // stop_handling
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.BOOL; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 0; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 22: // debug_suspend
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.INT64; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 0; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 23: // DATA
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.STRING; // type
                        case 1: return 1; // dimensions_count, if field is array
                        case 2: return 1; // min index, if field is array
                        case 3: return 1; // relation
                        // DATA is one-dimensional with its first index at 1, so its indices run
                        // from 1 to DATA.Count. With the one-element array that is only index 1.
                        case 4: return DATA.Count; // count, if array
                    }
                    break;
                case 24: // Save_dialog
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.BOOL; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 1; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 25: // Title
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.STRING; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 1; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 26: // Initial_path
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.STRING; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 1; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 27: // Default_ext
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.STRING; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 1; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 28: // Filter
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.STRING; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 1; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 29: // Filename
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.STRING; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 1; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 30: // Multiselect
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.BOOL; // type
                        case 1: return 0; // dimensions_count, if field is array
                        case 2: return 0; // min index, if field is array
                        case 3: return 1; // relation
                        case 4: return 0; // count, if array
                    }
                    break;
                case 31: // DATA
                    switch (What)
                    {
                        case 0: return (Int32)RTTI.Field_type.STRING; // type
                        case 1: return 1; // dimensions_count, if field is array
                        case 2: return 1; // min index, if field is array
                        case 3: return 1; // relation
                        case 4: return DATA.Count; // count, if array
                    }
                    break;
            }
            return 0;
        }

        // get string
        public override String RTTI_object_get_string(Int32 index, Int32 Index_in_array)
        {
            // Only string fields return their value. Every other index, including Form_ and DATA,
            // yields "", so an empty result does not tell a non-string field from an empty one.
            // Index_in_array is not consulted.
            switch (index)
            {
                case 0:
                    return "";
                case 1:
                    return F_Alias;
                case 2:
                    return "";
                case 3:
                    return F_Parent_column;
                case 4:
                    return F_local_caption;
                case 5:
                    return "";
                case 6:
                    return "";
                case 7:
                    return "";
                case 8:
                    return "";
                case 9:
                    return "";
                case 10:
                    return F_local_font_face;
                case 11:
                    return "";
                case 12:
                    return F_local_font_styles;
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
                    return F_Title;
                case 26:
                    return F_Initial_path;
                case 27:
                    return F_Default_ext;
                case 28:
                    return F_Filter;
                case 29:
                    return F_Filename;
                case 30:
                    return "";
                case 31:
                    return "";
            }
            return "";
        }

        // set basic typed fields
        public override Boolean RTTI_object_set_bool(Int32 index, Boolean Value, Int32 Index_in_array)
        {
            // Returns true only when the index names a BOOL field and the value was stored. False
            // means the field has another type or cannot be set this way. Index_in_array is
            // ignored.
            switch (index)
            {
                case 0: // Form_
                    return false;
                case 1: // Alias
                    return false;
                case 2: // Handle
                    return false;
                case 3: // Parent_column
                    return false;
                case 4: // local_caption
                    return false;
                case 5: // local_hidden
                    F_local_hidden = Value;
                    return true;
                case 6: // local_disabled
                    F_local_disabled = Value;
                    return true;
                case 7: // local_bounds
                    return false;
                case 8: // local_foreground
                    return false;
                case 9: // local_background
                    return false;
                case 10: // local_font_face
                    return false;
                case 11: // local_font_size
                    return false;
                case 12: // local_font_styles
                    return false;
                case 13: // last_set_w
                    return false;
                case 14: // last_set_h
                    return false;
                case 15: // Can_anchor_bottom
                    F_Can_anchor_bottom = Value;
                    return true;
                case 16: // Anchor_bottom
                    F_Anchor_bottom = Value;
                    return true;
                case 17: // Wrap
                    F_Wrap = Value;
                    return true;
                case 18: // Foreground
                    return false;
                case 19: // Background
                    return false;
                case 20: // Custom_background
                    F_Custom_background = Value;
                    return true;
                case 21: // stop_handling
                    F_stop_handling = Value;
                    return true;
                case 22: // debug_suspend
                    return false;
                case 23: // DATA
                    return false;
                case 24: // Save_dialog
                    F_Save_dialog = Value;
                    return true;
                case 25: // Title
                    return false;
                case 26: // Initial_path
                    return false;
                case 27: // Default_ext
                    return false;
                case 28: // Filter
                    return false;
                case 29: // Filename
                    return false;
                case 30: // Multiselect
                    F_Multiselect = Value;
                    return true;
                case 31: // DATA
                    return false;
            }
            return false;
        }

        // set basic typed fields
        public override Boolean RTTI_object_set_int(Int32 index, Int64 Value, Int32 Index_in_array)
        {
            // Accepts Handle, the four colour fields and debug_suspend, and stores the full Int64
            // value.
            switch (index)
            {
                case 0: // Form_
                    return false;
                case 1: // Alias
                    return false;
                case 2: // Handle
                    F_Handle = Value;
                    return true;
                case 3: // Parent_column
                    return false;
                case 4: // local_caption
                    return false;
                case 5: // local_hidden
                    return false;
                case 6: // local_disabled
                    return false;
                case 7: // local_bounds
                    return false;
                case 8: // local_foreground
                    F_local_foreground = Value;
                    return true;
                case 9: // local_background
                    F_local_background = Value;
                    return true;
                case 10: // local_font_face
                    return false;
                case 11: // local_font_size
                    return false;
                case 12: // local_font_styles
                    return false;
                case 13: // last_set_w
                    return false;
                case 14: // last_set_h
                    return false;
                case 15: // Can_anchor_bottom
                    return false;
                case 16: // Anchor_bottom
                    return false;
                case 17: // Wrap
                    return false;
                case 18: // Foreground
                    F_Foreground = Value;
                    return true;
                case 19: // Background
                    F_Background = Value;
                    return true;
                case 20: // Custom_background
                    return false;
                case 21: // stop_handling
                    return false;
                case 22: // debug_suspend
                    F_debug_suspend = Value;
                    return true;
                case 23: // DATA
                    return false;
                case 24: // Save_dialog
                    return false;
                case 25: // Title
                    return false;
                case 26: // Initial_path
                    return false;
                case 27: // Default_ext
                    return false;
                case 28: // Filter
                    return false;
                case 29: // Filename
                    return false;
                case 30: // Multiselect
                    return false;
                case 31: // DATA
                    return false;
            }
            return false;
        }

        /// <summary>
        /// Only local_font_size, last_set_w and last_set_h accept a real value.
        /// </summary>
        public override Boolean RTTI_object_set_real(Int32 index, Double Value, Int32 Index_in_array)
        {
            switch (index)
            {
                case 0: // Form_
                    return false;
                case 1: // Alias
                    return false;
                case 2: // Handle
                    return false;
                case 3: // Parent_column
                    return false;
                case 4: // local_caption
                    return false;
                case 5: // local_hidden
                    return false;
                case 6: // local_disabled
                    return false;
                case 7: // local_bounds
                    return false;
                case 8: // local_foreground
                    return false;
                case 9: // local_background
                    return false;
                case 10: // local_font_face
                    return false;
                case 11: // local_font_size
                    F_local_font_size = Value;
                    return true;
                case 12: // local_font_styles
                    return false;
                case 13: // last_set_w
                    F_last_set_w = Value;
                    return true;
                case 14: // last_set_h
                    F_last_set_h = Value;
                    return true;
                case 15: // Can_anchor_bottom
                    return false;
                case 16: // Anchor_bottom
                    return false;
                case 17: // Wrap
                    return false;
                case 18: // Foreground
                    return false;
                case 19: // Background
                    return false;
                case 20: // Custom_background
                    return false;
                case 21: // stop_handling
                    return false;
                case 22: // debug_suspend
                    return false;
                case 23: // DATA
                    return false;
                case 24: // Save_dialog
                    return false;
                case 25: // Title
                    return false;
                case 26: // Initial_path
                    return false;
                case 27: // Default_ext
                    return false;
                case 28: // Filter
                    return false;
                case 29: // Filename
                    return false;
                case 30: // Multiselect
                    return false;
                case 31: // DATA
                    return false;
            }
            return false;
        }

        // set string
        public override Boolean RTTI_object_set_string(Int32 index, String Value, Int32 Index_in_array)
        {
            // Form_, Handle, DATA and every non-string field are rejected. The value is stored as
            // given, with no null check.
            switch (index)
            {
                case 0: // Form_
                    return false;
                case 1: // Alias
                    F_Alias = Value;
                    break;
                case 2: // Handle
                    return false;
                case 3: // Parent_column
                    F_Parent_column = Value;
                    break;
                case 4: // local_caption
                    F_local_caption = Value;
                    break;
                case 5: // local_hidden
                    return false;
                case 6: // local_disabled
                    return false;
                case 7: // local_bounds
                    return false;
                case 8: // local_foreground
                    return false;
                case 9: // local_background
                    return false;
                case 10: // local_font_face
                    F_local_font_face = Value;
                    break;
                case 11: // local_font_size
                    return false;
                case 12: // local_font_styles
                    F_local_font_styles = Value;
                    break;
                case 13: // last_set_w
                    return false;
                case 14: // last_set_h
                    return false;
                case 15: // Can_anchor_bottom
                    return false;
                case 16: // Anchor_bottom
                    return false;
                case 17: // Wrap
                    return false;
                case 18: // Foreground
                    return false;
                case 19: // Background
                    return false;
                case 20: // Custom_background
                    return false;
                case 21: // stop_handling
                    return false;
                case 22: // debug_suspend
                    return false;
                case 23: // DATA
                    return false;
                case 24: // Save_dialog
                    return false;
                case 25: // Title
                    F_Title = Value;
                    break;
                case 26: // Initial_path
                    F_Initial_path = Value;
                    break;
                case 27: // Default_ext
                    F_Default_ext = Value;
                    break;
                case 28: // Filter
                    F_Filter = Value;
                    break;
                case 29: // Filename
                    F_Filename = Value;
                    break;
                case 30: // Multiselect
                    return false;
                case 31: // DATA
                    return false;
            }
            return false;
        }

        // Write access control
        public C_Dialog_file Write
        {
            get
            {
                // In this class write holds either the object itself or, for the NONE object, the
                // dummy, so Write on NONE returns the dummy.
                return (C_Dialog_file)write;
            }
            set
            {
                write = value;
            }
        }

        /// <summary>
        /// Order matters here. The links come first because DO.This_obj is read from weak_link.
        /// Then the simple fields are set, then the fields that need objects.
        /// </summary>
        public static Ref_obj New()
        {
            C_Dialog_file tmp = new C_Dialog_file();
            tmp.hard_link = new Ref_obj(tmp, 0);
            tmp.weak_link = new Ref_obj(tmp, 1);

            // A live object writes to itself. In this class only the NONE object has write
            // redirected, and it goes to the dummy.
            tmp.Write = tmp;
            // DO was created in the constructor, but it can only be pointed back at this object
            // once weak_link exists.
            tmp.DO.This_obj = tmp.weak_link.Obj;
            Do_init_fields_simple(tmp);
            Do_init_fields_not_simple(tmp);
            return tmp.hard_link;
        }

        public static void Do_init_fields_simple(C_Dialog_file Result)
        {
            // Every string field that RTTI_object_get_string returns is set to "" here. An object
            // from New therefore never yields null there, unless a setter later stores null.
            Result.F_Alias = "";
            Result.F_Handle = 0;
            Result.F_Parent_column = "";
            Result.F_local_caption = "";
            Result.F_local_hidden = false;
            Result.F_local_disabled = false;
            Result.F_local_foreground = 0L;
            Result.F_local_background = 0L;
            Result.F_local_font_face = "";
            Result.F_local_font_size = 0;
            Result.F_local_font_styles = "";
            Result.F_last_set_w = 0;
            Result.F_last_set_h = 0;
            Result.F_Can_anchor_bottom = false;
            Result.F_Anchor_bottom = false;
            Result.F_Wrap = false;
            // Foreground and Background start at -1 and -2, unlike their local_ counterparts,
            // which start at 0.
            Result.F_Foreground = -1L;
            Result.F_Background = -2L;
            Result.F_Custom_background = false;
            Result.F_stop_handling = false;
            Result.F_debug_suspend = 0;



            Result.F_Save_dialog = false;
            Result.F_Title = "";
            Result.F_Initial_path = "";
            Result.F_Default_ext = "";
            Result.F_Filter = "";
            Result.F_Filename = "";
            Result.F_Multiselect = false;
        }

        public static void Do_init_fields_not_simple(C_Dialog_file Result)
        {
            // Form_ starts at the NONE form link instead of null, so it holds a reference until a
            // factory replaces it.
            Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
            // Each live dialog gets its own bounds rectangle.
            Result.F_local_bounds = C_Geometry.St_rect.New();
        }

        // object without fields and allocated arrays
        public static Ref_obj New_nofields()
        {
            // No field initialiser runs here, so F_Form_ and F_local_bounds are never assigned.
            // init_class_C_Dialog_file uses this for the NONE and dummy objects.
            C_Dialog_file tmp = new C_Dialog_file();
            tmp.hard_link = new Ref_obj(tmp, 2);
            tmp.weak_link = new Ref_obj(tmp, 1);

            tmp.Write = tmp;
            tmp.DO.This_obj = tmp.weak_link.Obj;
            return tmp.hard_link;
        }

        // object with owner
        public static Ref_obj New_owned(Ref_obj owner)
        {
            // New fully initialises the object before ownership is attached.
            Ref_obj result = New();
            result.Obj.Owned_by(owner);
            return result;
        }

        // class constructor
        public static void init_class_C_Dialog_file()
        {
            NoneObj_C_Dialog_file = (C_Dialog_file)New_nofields().Obj;
            // The shared NONE link gets a count of -1 here. Both factory methods start from this
            // link, so this class constructor must run before either of them is called.
            NoneObj_C_Dialog_file.hard_link.Count = -1;
            NoneObj_C_Dialog_file.Is_NONE_object = true;
            DummyObj_C_Dialog_file = (C_Dialog_file)New_nofields().Obj;
            // Writes to the NONE object go through write. Pointing it at the dummy sends those
            // writes there and leaves the shared NONE object's fields untouched, so the dummy has
            // to be built before this line.
            NoneObj_C_Dialog_file.write = DummyObj_C_Dialog_file;
            // Both placeholder objects get the do-nothing method set, so calls made through Do on
            // them never reach the real dialog methods.
            NoneObj_C_Dialog_file.DO = new Noneclass_C_Dialog_file(NoneObj_C_Dialog_file);
            DummyObj_C_Dialog_file.DO = new Noneclass_C_Dialog_file(DummyObj_C_Dialog_file);
        }

        // get NONE object
        public override AL4_object NONE_base_obj()
        {
            // Returns C_Control's NONE object, not NoneObj_C_Dialog_file. NONE_obj_instance below
            // returns this class's own.
            return C_Control.NoneObj_C_Control;
        }

        // get NONE instance
        public override Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Dialog_file.hard_link;
        }
        public static C_Dialog_file NoneObj_C_Dialog_file;
        public static C_Dialog_file DummyObj_C_Dialog_file;
        public Methods_C_Dialog_file Do
        {
            get
            {
                // Noneclass_C_Dialog_file derives from Methods_C_Dialog_file, so the cast also
                // succeeds on the NONE and dummy objects.
                return (Methods_C_Dialog_file)DO;
            }
        }
        /// <summary>
        /// This field has no initialiser, unlike the strings below. New sets it to false, and the
        /// two factories then set it explicitly.
        /// </summary>
        public bool F_Save_dialog;


        // object variables
        public String F_Title = "";
        public String F_Initial_path = "";
        public String F_Default_ext = "";
        public String F_Filter = "";
        public String F_Filename = "";
        /// <summary>
        /// DATA is static, so all dialogs share one array, which starts with a single element. RTTI
        /// indices 23 and 31 both report its count.
        /// </summary>
        public static FixAStr DATA = new FixAStr(new String[1] { "" });
        public bool F_Multiselect;

        public C_Dialog_file()
        {
            // DO exists from construction on, but its This_obj is only set later, by New or
            // New_nofields, once the links are made.
            DO = new Methods_C_Dialog_file(this);
        }
        // standard 'new' command
        public static Ref_obj M_New_dialog_open(Ref_obj X_F, String  X_A )
        {
            Ref_obj R = NoneObj_C_Dialog_file.hard_link;
            // R starts at the NONE link rather than null, and Object_assign_hard then replaces it
            // with the freshly built object.
            Object_assign_hard(ref R, C_Dialog_file.New().Obj);

            // Fields are set through write so that a redirected write target receives them. Form_
            // is assigned as a weak link. Form_, Alias and Save_dialog must all be in place before
            // CONSTRUCT runs.
            Object_assign_weak(ref ((C_Dialog_file)R.Obj.write).F_Form_, X_F.Obj);
            ((C_Dialog_file)R.Obj.write).F_Alias = X_A;
            ((C_Dialog_file)R.Obj.write).F_Save_dialog=false ;

            ((C_Control)R.Obj).Do.CONSTRUCT();

            return R;
        }

        // standard 'new' command
        public static Ref_obj M_New_dialog_save(Ref_obj X_F, String  X_A)
        {
            Ref_obj R = NoneObj_C_Dialog_file.hard_link;
            Object_assign_hard(ref R, C_Dialog_file.New().Obj);

            // Same steps as the open variant. F_Save_dialog is the only value that differs between
            // the two factories.
            Object_assign_weak(ref ((C_Dialog_file)R.Obj.write).F_Form_, X_F.Obj);
            ((C_Dialog_file)R.Obj.write).F_Alias = X_A;
            ((C_Dialog_file)R.Obj.write).F_Save_dialog=true ;

            ((C_Control)R.Obj).Do.CONSTRUCT();

            return R;
        }

    }

    // NONE class for methods
    public class Noneclass_C_Dialog_file : Methods_C_Dialog_file
    {

        /// <summary>
        /// Method set for the NONE and dummy dialogs. Every override does nothing, or returns false
        /// or a NONE object.
        /// </summary>
        public Noneclass_C_Dialog_file(C_Dialog_file obj_this) : base(obj_this)
        {
        }

        public override void Erase()
        {
        }


        // return true if this is visual control (has handle)
        public override bool M_visual()
        {
            return false;
        }

        public override void M_create_control()
        {
        }
        /// <summary>
        /// Returns false without showing any dialog.
        /// </summary>
        public override bool M_Select_file()
        {
            return false;
        }

        /// <summary>
        /// The placeholder objects come from New_nofields and have no bounds rectangle of their
        /// own, so the shared NONE rectangle is returned instead.
        /// </summary>
        public override AL4.Ref_obj M_Bounds()
        {
            return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
        }
    }


}
