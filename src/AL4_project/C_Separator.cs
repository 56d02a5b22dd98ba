/*
 * Defines a separator control built on C_Paintbox and lets a user drag it to resize a form column.
 * C_Separator holds the separator settings and exposes all 76 fields, inherited ones included,
 * through index-based accessors: a name table, a per-field info query, a string getter and four
 * typed setters. All of these share one numbering. New creates an instance in a fixed order: the
 * hard and weak links first, then the Write alias and the Do method object bound to the weak
 * link's object, and only then the default values. init_class_C_Separator builds the shared NONE
 * and dummy separators, and M_Set_separator_column_target needs the NONE one to exist before it is
 * called. That static helper scans a form's children and sets the column target of the first
 * separator that belongs to a given parent column.
 */
namespace AL4_project {
    using System;
    using System.Windows.Forms;
    using System.Threading;
    using ThreadingTimer = System.Threading.Timer;
    using AL4;
    using Math = System.Math;
    using Array = System.Array;
    /// <summary>
    /// Separator control derived from C_Paintbox. Its settings are orientation, style, margins,
    /// line and dot options, and the alias of the form column it resizes when dragged. Every
    /// RTTI_object_* override here lists the inherited fields as well as its own, so the index
    /// table describes the whole object and not just the members declared in this class.
    /// </summary>
    public class C_Separator:C_Paintbox {
        /// Enum Localize_item
        public static int First_localize_item_C_Separator;

        /// <summary>
        /// Shared placeholder created by init_class_C_Separator. It carries the NONE flag and a
        /// hard-link count of -1, and its write alias points at DummyObj_C_Separator. As a result,
        /// writes routed through .write land on the dummy rather than on the placeholder. It is
        /// also the fallback that the As_obj casts in M_Set_separator_column_target compare
        /// against, and the object Methods_C_Separator.THIS returns when no instance is bound.
        /// </summary>
        public static C_Separator NoneObj_C_Separator;
        /// <summary>
        /// Second bare instance from New_nofields. It receives the writes addressed to the NONE
        /// object. Like the NONE object, it gets a Noneclass_C_Separator as method object in place
        /// of the Methods_C_Separator its constructor made.
        /// </summary>
        public static C_Separator DummyObj_C_Separator;
        // The settings for DIRECTION
        public byte F_Direction;
        // The settings for STYLE
        public byte F_Style;
        /// <summary>
        /// Display names indexed by F_Direction; each entry includes literal single quotes. Value
        /// 1, the second entry, is the one the mouse handlers treat as measuring along X and
        /// resizing column width. Every other value, including 0 and any byte above 1, makes them
        /// use Y and height instead.
        /// </summary>
        public static string[] Names_E_direction;
        /// <summary>
        /// Display names indexed by F_Style, with three entries, so only style values 0 to 2 have a
        /// name. RTTI_object_set_int stores any byte into F_Style without checking it against this
        /// length.
        /// </summary>
        public static string[] Names_E_style_sepator;
        /// <summary>
        /// Starts at 0.0 from Do_init_fields_simple; it can be changed through RTTI_object_set_real
        /// at index 65 and read back only through the field itself, since the string getter gives
        /// an empty string for it.
        /// </summary>
        public double F_Margins;
        /// <summary>
        /// Starts true and is settable through RTTI_object_set_bool at index 66; no method in this
        /// class reads it.
        /// </summary>
        public bool F_Split_col;
        /// <summary>
        /// Starts true and is settable through RTTI_object_set_bool at index 67.
        /// </summary>
        public bool F_Dots;
        /// <summary>
        /// Starts at 2 and is settable through RTTI_object_set_int at index 68. The value is stored
        /// exactly as given, so zero or negative counts are accepted.
        /// </summary>
        public long F_Lines;
        /// <summary>
        /// Starts false. In M_do_mouse_move_1time a false value negates the drag distance, so
        /// moving the pointer the positive way shrinks the target column instead of growing it.
        /// </summary>
        public bool F_resize_prev;
        /// <summary>
        /// Captured on mouse-down as the target column's width (direction 1) or height (any other
        /// direction). Each move event computes the new size from this base plus the total pointer
        /// travel since mouse-down. Because the base stays fixed, repeated move events do not
        /// compound.
        /// </summary>
        public double F_initial_size;
        /// <summary>
        /// Form mouse position recorded on mouse-down; each drag step measures its distance from
        /// this point. New gives it a fresh point, so a move before any mouse-down reads a real
        /// point and not null.
        /// </summary>
        public AL4.Ref_obj F_mouse_touch;
        /// <summary>
        /// Created as a fresh point by Do_init_fields_not_simple and exposed as index 74. No setter
        /// accepts it, and the string getter returns an empty string for it.
        /// </summary>
        public AL4.Ref_obj F_mouse_on_me;
        /// <summary>
        /// Static, so all separators share one instance. The static constructor builds it from a
        /// one-element string array. RTTI_object_info_field returns its Count for What 4 at the
        /// three DATA indices 23, 62 and 75.
        /// </summary>
        public static AL4.FixAStr DATA;
        /// <summary>
        /// Fixed type code for this class; it does not depend on instance state.
        /// </summary>
        public override int RTTI_object_type() {
            return 52;
        }

        /// <summary>
        /// Number of valid indices for every RTTI_object_* accessor here: 0 through 75. Indices 0
        /// to 62 name fields that this class inherits, and 63 to 75 name the ones it declares.
        /// Adding or removing a field means updating the name table, the info query, the string
        /// getter, all four setters and this count together.
        /// </summary>
        public override int RTTI_object_field_count() {
            return 76;
        }

        /// <summary>
        /// Maps an index to a field name through a flat switch whose numbering the other RTTI
        /// accessors share. An index outside 0 to 75, negative values included, falls to default
        /// and yields an empty string. The name DATA is returned for 23, 62 and 75, so a name does
        /// not identify a single index.
        /// </summary>
        public override string RTTI_object_field_name(int index) {
            int S_index_of_label_2 = index;
            switch(S_index_of_label_2){
            // Index 0 is read-only through these accessors: all four setters reject it and the
            // string getter returns an empty string. Do_init_fields_not_simple points it at the
            // form NONE link, and the mouse handlers cast it to C_Form.
            case 0:
                // Form_
                return "Form_";
            // Alias is one of the eight indices that RTTI_object_get_string and
            // RTTI_object_set_string both handle: 1, 3, 4, 10, 12, 27, 69 and 71.
            case 1:
                // Alias
                return "Alias";
            // Handle is written through RTTI_object_set_int; its string form is always empty.
            case 2:
                // Handle
                return "Handle";
            case 3:
                // Parent_column
                return "Parent_column";
            case 4:
                // local_caption
                return "local_caption";
            case 5:
                // local_hidden
                return "local_hidden";
            case 6:
                // local_disabled
                return "local_disabled";
            // local_bounds is a rectangle that none of the setters accept; each instance starts
            // with its own rectangle from St_rect.New.
            case 7:
                // local_bounds
                return "local_bounds";
            case 8:
                // local_foreground
                return "local_foreground";
            case 9:
                // local_background
                return "local_background";
            case 10:
                // local_font_face
                return "local_font_face";
            case 11:
                // local_font_size
                return "local_font_size";
            case 12:
                // local_font_styles
                return "local_font_styles";
            case 13:
                // last_set_w
                return "last_set_w";
            case 14:
                // last_set_h
                return "last_set_h";
            case 15:
                // Can_anchor_bottom
                return "Can_anchor_bottom";
            case 16:
                // Anchor_bottom
                return "Anchor_bottom";
            case 17:
                // Wrap
                return "Wrap";
            case 18:
                // Foreground
                return "Foreground";
            case 19:
                // Background
                return "Background";
            case 20:
                // Custom_background
                return "Custom_background";
            case 21:
                // stop_handling
                return "stop_handling";
            case 22:
                // debug_suspend
                return "debug_suspend";
            // First of three indices named DATA; 62 and 75 return the same name and the same info
            // answers.
            case 23:
                // DATA
                return "DATA";
            case 24:
                // Has_vertical_scroll
                return "Has_vertical_scroll";
            case 25:
                // Has_horizontal_scroll
                return "Has_horizontal_scroll";
            case 26:
                // Can_focus
                return "Can_focus";
            case 27:
                // options
                return "options";
            case 28:
                // Handle_tab
                return "Handle_tab";
            case 29:
                // Invalidated
                return "Invalidated";
            case 30:
                // invalid_rect
                return "invalid_rect";
            case 31:
                // need_repaint
                return "need_repaint";
            case 32:
                // detect_if_scharp
                return "detect_if_scharp";
            case 33:
                // yes_is_c_sharp
                return "yes_is_c_sharp";
            case 34:
                // Content_width
                return "Content_width";
            case 35:
                // Content_height
                return "Content_height";
            case 36:
                // Line_height
                return "Line_height";
            case 37:
                // h_scroll_set
                return "h_scroll_set";
            case 38:
                // v_scroll_set
                return "v_scroll_set";
            case 39:
                // buffer
                return "buffer";
            case 40:
                // Buffer_oversize_w
                return "Buffer_oversize_w";
            case 41:
                // Buffer_oversize_h
                return "Buffer_oversize_h";
            case 42:
                // in_paint
                return "in_paint";
            // Canvas starts as the canvas NONE link and has no setter among these accessors.
            case 43:
                // Canvas
                return "Canvas";
            case 44:
                // clip_next
                return "clip_next";
            case 45:
                // Cursor
                return "Cursor";
            case 46:
                // Pan_content
                return "Pan_content";
            case 47:
                // Indicate_pan
                return "Indicate_pan";
            // Of indices 48 to 60, only is_mouse_down, is_panning, prev_period and event_count
            // have a setter; the point and date-time fields in this range have none.
            case 48:
                // pos_start
                return "pos_start";
            case 49:
                // start_loc
                return "start_loc";
            case 50:
                // start
                return "start";
            case 51:
                // is_mouse_down
                return "is_mouse_down";
            case 52:
                // is_panning
                return "is_panning";
            case 53:
                // Pan_position
                return "Pan_position";
            case 54:
                // prev_period
                return "prev_period";
            case 55:
                // prev_time
                return "prev_time";
            case 56:
                // prev_pos
                return "prev_pos";
            case 57:
                // last_time
                return "last_time";
            case 58:
                // last_pos
                return "last_pos";
            case 59:
                // event_count
                return "event_count";
            case 60:
                // want_move
                return "want_move";
            case 61:
                // frames_rest
                return "frames_rest";
            // Second DATA entry, indistinguishable from 23 by name.
            case 62:
                // DATA
                return "DATA";
            // First field declared in C_Separator itself. Direction and Style are bytes that
            // RTTI_object_set_int fills through a narrowing cast.
            case 63:
                // Direction
                return "Direction";
            case 64:
                // Style
                return "Style";
            case 65:
                // Margins
                return "Margins";
            case 66:
                // Split_col
                return "Split_col";
            case 67:
                // Dots
                return "Dots";
            case 68:
                // Lines
                return "Lines";
            // Column_target is readable and writable as a string; M_do_mouse_move_1time does
            // nothing while it is empty.
            case 69:
                // Column_target
                return "Column_target";
            case 70:
                // resize_prev
                return "resize_prev";
            // resize_col is readable and writable as a string, but the drag handlers use
            // Column_target instead.
            case 71:
                // resize_col
                return "resize_col";
            case 72:
                // initial_size
                return "initial_size";
            // mouse_touch is overwritten on every mouse-down and cannot be set through these
            // accessors.
            case 73:
                // mouse_touch
                return "mouse_touch";
            case 74:
                // mouse_on_me
                return "mouse_on_me";
            // Last valid index, one below RTTI_object_field_count.
            case 75:
                // DATA
                return "DATA";
            // Any index outside 0 to 75 gets an empty name instead of an exception.
            default:
                return "";
            }
        }

        /// <summary>
        /// Returns one numeric attribute of the field at index, with What choosing which of five (0
        /// to 4) is wanted. Each index has an inner switch. A What outside 0 to 4 breaks out of it,
        /// and an index outside 0 to 75 matches no case; both end at the final return 0. What 0
        /// gives a per-field code, and What 3 is 1 for some fields and 0 for others. Only the three
        /// DATA indices give 1 for What 1 and 2 and a non-zero answer for What 4.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What) {
            int S_index_of_label_2 = index;
            switch(S_index_of_label_2){
            // Indices 0 to 3 answer 1 for What 3 and 0 for What 1, 2 and 4. Fields of the same
            // kind share a What 0 code in this table; for example, Alias, Parent_column and
            // local_caption all give 5.
            case 0:
                switch(What){
                case 0:
                    // Form_
                    return 27;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                // Reached only when What is outside 0 to 4. The break leaves the outer switch, so
                // the method returns 0; every index block ends this way.
                break;
            case 1:
                switch(What){
                case 0:
                    // Alias
                    return 5;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 2:
                switch(What){
                case 0:
                    // Handle
                    return 3;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 3:
                switch(What){
                case 0:
                    // Parent_column
                    return 5;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            // From index 4 through 14, What 3 answers 0.
            case 4:
                switch(What){
                case 0:
                    // local_caption
                    return 5;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 5:
                switch(What){
                case 0:
                    // local_hidden
                    return 117;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 6:
                switch(What){
                case 0:
                    // local_disabled
                    return 117;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 7:
                switch(What){
                case 0:
                    // local_bounds
                    return 165;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 8:
                switch(What){
                case 0:
                    // local_foreground
                    return 3;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 9:
                switch(What){
                case 0:
                    // local_background
                    return 3;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 10:
                switch(What){
                case 0:
                    // local_font_face
                    return 5;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 11:
                switch(What){
                case 0:
                    // local_font_size
                    return 4;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 12:
                switch(What){
                case 0:
                    // local_font_styles
                    return 5;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 13:
                switch(What){
                case 0:
                    // last_set_w
                    return 4;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 14:
                switch(What){
                case 0:
                    // last_set_h
                    return 4;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            // Indices 15 to 20 answer 1 for What 3 again.
            case 15:
                switch(What){
                case 0:
                    // Can_anchor_bottom
                    return 117;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 16:
                switch(What){
                case 0:
                    // Anchor_bottom
                    return 117;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 17:
                switch(What){
                case 0:
                    // Wrap
                    return 117;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 18:
                switch(What){
                case 0:
                    // Foreground
                    return 3;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 19:
                switch(What){
                case 0:
                    // Background
                    return 3;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 20:
                switch(What){
                case 0:
                    // Custom_background
                    return 117;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            // 21 and 22 answer 0 for What 3.
            case 21:
                switch(What){
                case 0:
                    // stop_handling
                    return 117;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 22:
                switch(What){
                case 0:
                    // debug_suspend
                    return 3;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            // First DATA entry: it answers 1 for What 1, 2 and 3 and DATA.Count for What 4. The
            // count is read from the static array at call time, so every instance gives the same
            // answer.
            case 23:
                switch(What){
                case 0:
                    // DATA
                    return 5;
                case 1:
                    // OF
                    return 1;
                case 2:
                    // FDIMS
                    return 1;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return DATA.Count;
                }
                break;
            // 24 to 26 answer 1 for What 3; 27 answers 0; 28 and 29 answer 1.
            case 24:
                switch(What){
                case 0:
                    // Has_vertical_scroll
                    return 117;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 25:
                switch(What){
                case 0:
                    // Has_horizontal_scroll
                    return 117;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 26:
                switch(What){
                case 0:
                    // Can_focus
                    return 117;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 27:
                switch(What){
                case 0:
                    // options
                    return 5;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 28:
                switch(What){
                case 0:
                    // Handle_tab
                    return 117;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 29:
                switch(What){
                case 0:
                    // Invalidated
                    return 117;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            // 30 to 33 answer 0 for What 3, 34 to 36 answer 1, and 37 to 39 answer 0.
            case 30:
                switch(What){
                case 0:
                    // invalid_rect
                    return 165;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 31:
                switch(What){
                case 0:
                    // need_repaint
                    return 117;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 32:
                switch(What){
                case 0:
                    // detect_if_scharp
                    return 117;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 33:
                switch(What){
                case 0:
                    // yes_is_c_sharp
                    return 117;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 34:
                switch(What){
                case 0:
                    // Content_width
                    return 4;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 35:
                switch(What){
                case 0:
                    // Content_height
                    return 4;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 36:
                switch(What){
                case 0:
                    // Line_height
                    return 4;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 37:
                switch(What){
                case 0:
                    // h_scroll_set
                    return 4;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 38:
                switch(What){
                case 0:
                    // v_scroll_set
                    return 4;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 39:
                switch(What){
                case 0:
                    // buffer
                    return 56;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            // 40 and 41 answer 1 for What 3, 42 answers 0, 43 answers 1 and 44 answers 0.
            case 40:
                switch(What){
                case 0:
                    // Buffer_oversize_w
                    return 3;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 41:
                switch(What){
                case 0:
                    // Buffer_oversize_h
                    return 3;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 42:
                switch(What){
                case 0:
                    // in_paint
                    return 117;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 43:
                switch(What){
                case 0:
                    // Canvas
                    return 52;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 44:
                switch(What){
                case 0:
                    // clip_next
                    return 165;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            // 45 to 47 answer 1 for What 3; 48 to 52 answer 0.
            case 45:
                switch(What){
                case 0:
                    // Cursor
                    return 148;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 46:
                switch(What){
                case 0:
                    // Pan_content
                    return 117;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 47:
                switch(What){
                case 0:
                    // Indicate_pan
                    return 117;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 48:
                switch(What){
                case 0:
                    // pos_start
                    return 164;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 49:
                switch(What){
                case 0:
                    // start_loc
                    return 164;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 50:
                switch(What){
                case 0:
                    // start
                    return 171;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 51:
                switch(What){
                case 0:
                    // is_mouse_down
                    return 117;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 52:
                switch(What){
                case 0:
                    // is_panning
                    return 117;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            // 53 answers 1 for What 3, then 54 to 61 all answer 0.
            case 53:
                switch(What){
                case 0:
                    // Pan_position
                    return 164;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 54:
                switch(What){
                case 0:
                    // prev_period
                    return 4;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 55:
                switch(What){
                case 0:
                    // prev_time
                    return 171;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 56:
                switch(What){
                case 0:
                    // prev_pos
                    return 164;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 57:
                switch(What){
                case 0:
                    // last_time
                    return 171;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 58:
                switch(What){
                case 0:
                    // last_pos
                    return 164;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 59:
                switch(What){
                case 0:
                    // event_count
                    return 3;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 60:
                switch(What){
                case 0:
                    // want_move
                    return 164;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 61:
                switch(What){
                case 0:
                    // frames_rest
                    return 3;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            // Second DATA entry, identical to index 23 for every What.
            case 62:
                switch(What){
                case 0:
                    // DATA
                    return 5;
                case 1:
                    // OF
                    return 1;
                case 2:
                    // FDIMS
                    return 1;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return DATA.Count;
                }
                break;
            // Indices 63 to 69 answer 1 for What 3. These are the first seven fields declared in
            // C_Separator, Direction through Column_target.
            case 63:
                switch(What){
                case 0:
                    // Direction
                    return 155;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 64:
                switch(What){
                case 0:
                    // Style
                    return 156;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 65:
                switch(What){
                case 0:
                    // Margins
                    return 4;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 66:
                switch(What){
                case 0:
                    // Split_col
                    return 117;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 67:
                switch(What){
                case 0:
                    // Dots
                    return 117;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 68:
                switch(What){
                case 0:
                    // Lines
                    return 3;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 69:
                switch(What){
                case 0:
                    // Column_target
                    return 5;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            // 70 to 74 answer 0 for What 3.
            case 70:
                switch(What){
                case 0:
                    // resize_prev
                    return 117;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 71:
                switch(What){
                case 0:
                    // resize_col
                    return 5;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 72:
                switch(What){
                case 0:
                    // initial_size
                    return 4;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 73:
                switch(What){
                case 0:
                    // mouse_touch
                    return 164;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            case 74:
                switch(What){
                case 0:
                    // mouse_on_me
                    return 164;
                case 1:
                    // OF
                    return 0;
                case 2:
                    // FDIMS
                    return 0;
                case 3:
                    // FLAGS
                    return 0;
                case 4:
                    // READONLY
                    return 0;
                }
                break;
            // Third DATA entry, with the same answers as 23 and 62.
            case 75:
                switch(What){
                case 0:
                    // DATA
                    return 5;
                case 1:
                    // OF
                    return 1;
                case 2:
                    // FDIMS
                    return 1;
                case 3:
                    // FLAGS
                    return 1;
                case 4:
                    // READONLY
                    return DATA.Count;
                }
                break;
            }
            // Shared exit for an unknown index or an unknown What; a caller cannot tell it apart
            // from a genuine 0 answer.
            return 0;
        }

        /// <summary>
        /// Returns the value of a string field at index; Index_in_array is not consulted. Only
        /// indices 1, 3, 4, 10, 12, 27, 69 and 71 return a field value, the same eight that
        /// RTTI_object_set_string accepts. Every other index returns an empty string, including
        /// numeric, boolean, object and DATA entries, so an empty result does not mean the field is
        /// empty.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array) {
            int S_index_of_label_2 = index;
            switch(S_index_of_label_2){
            case 0:
                // Form_
                return "";
            // Returns the stored string as is. Do_init_fields_simple starts it as an empty string,
            // not null.
            case 1:
                // Alias
                return F_Alias;
            case 2:
                // Handle
                return "";
            case 3:
                // Parent_column
                return F_Parent_column;
            // local_caption goes through an explicit string cast, as local_font_face does at index
            // 10, while the other string fields are returned directly.
            case 4:
                // local_caption
                return (string)F_local_caption;
            case 5:
                // local_hidden
                return "";
            case 6:
                // local_disabled
                return "";
            case 7:
                // local_bounds
                return "";
            case 8:
                // local_foreground
                return "";
            case 9:
                // local_background
                return "";
            // Same explicit cast as index 4.
            case 10:
                // local_font_face
                return (string)F_local_font_face;
            case 11:
                // local_font_size
                return "";
            case 12:
                // local_font_styles
                return F_local_font_styles;
            case 13:
                // last_set_w
                return "";
            case 14:
                // last_set_h
                return "";
            case 15:
                // Can_anchor_bottom
                return "";
            case 16:
                // Anchor_bottom
                return "";
            case 17:
                // Wrap
                return "";
            case 18:
                // Foreground
                return "";
            case 19:
                // Background
                return "";
            case 20:
                // Custom_background
                return "";
            case 21:
                // stop_handling
                return "";
            case 22:
                // debug_suspend
                return "";
            // DATA is an array of strings but gives an empty string here, since this getter
            // returns no array content.
            case 23:
                // DATA
                return "";
            case 24:
                // Has_vertical_scroll
                return "";
            case 25:
                // Has_horizontal_scroll
                return "";
            case 26:
                // Can_focus
                return "";
            // options is returned as stored; RTTI_object_set_string at index 27 is its only writer
            // among these accessors.
            case 27:
                // options
                return F_options;
            case 28:
                // Handle_tab
                return "";
            case 29:
                // Invalidated
                return "";
            case 30:
                // invalid_rect
                return "";
            case 31:
                // need_repaint
                return "";
            case 32:
                // detect_if_scharp
                return "";
            case 33:
                // yes_is_c_sharp
                return "";
            case 34:
                // Content_width
                return "";
            case 35:
                // Content_height
                return "";
            case 36:
                // Line_height
                return "";
            case 37:
                // h_scroll_set
                return "";
            case 38:
                // v_scroll_set
                return "";
            case 39:
                // buffer
                return "";
            case 40:
                // Buffer_oversize_w
                return "";
            case 41:
                // Buffer_oversize_h
                return "";
            case 42:
                // in_paint
                return "";
            case 43:
                // Canvas
                return "";
            case 44:
                // clip_next
                return "";
            case 45:
                // Cursor
                return "";
            case 46:
                // Pan_content
                return "";
            case 47:
                // Indicate_pan
                return "";
            case 48:
                // pos_start
                return "";
            case 49:
                // start_loc
                return "";
            case 50:
                // start
                return "";
            case 51:
                // is_mouse_down
                return "";
            case 52:
                // is_panning
                return "";
            case 53:
                // Pan_position
                return "";
            case 54:
                // prev_period
                return "";
            case 55:
                // prev_time
                return "";
            case 56:
                // prev_pos
                return "";
            case 57:
                // last_time
                return "";
            case 58:
                // last_pos
                return "";
            case 59:
                // event_count
                return "";
            case 60:
                // want_move
                return "";
            case 61:
                // frames_rest
                return "";
            case 62:
                // DATA
                return "";
            case 63:
                // Direction
                return "";
            case 64:
                // Style
                return "";
            case 65:
                // Margins
                return "";
            case 66:
                // Split_col
                return "";
            case 67:
                // Dots
                return "";
            case 68:
                // Lines
                return "";
            // Returns the column alias the drag resizes; it is empty until RTTI_object_set_string
            // or M_Set_separator_column_target sets it.
            case 69:
                // Column_target
                return F_Column_target;
            case 70:
                // resize_prev
                return "";
            // Returns resize_col. Its declaration initializer keeps it non-null even on instances
            // from New_nofields.
            case 71:
                // resize_col
                return F_resize_col;
            case 72:
                // initial_size
                return "";
            case 73:
                // mouse_touch
                return "";
            case 74:
                // mouse_on_me
                return "";
            case 75:
                // DATA
                return "";
            // An out-of-range index gives an empty string, like a non-string field does.
            default:
                return "";
            }
        }

        /// <summary>
        /// Stores Value into the boolean field at index and returns true. For any non-boolean or
        /// unknown index it changes nothing and returns false; Index_in_array is ignored. The 23
        /// accepted indices are 5, 6, 15 to 17, 20, 21, 24 to 26, 28, 29, 31 to 33, 42, 46, 47, 51,
        /// 52, 66, 67 and 70.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
            int S_index_of_label_2 = index;
            switch(S_index_of_label_2){
            // Form_ holds an object reference and is rejected; no setter in this class accepts it.
            case 0:
                // Form_
                // C_Form
                return false;
            case 1:
                // Alias
                // String
                return false;
            case 2:
                // Handle
                // Longint
                return false;
            case 3:
                // Parent_column
                // String
                return false;
            case 4:
                // local_caption
                // String
                return false;
            // local_hidden is written directly. The assignment calls no repaint or layout method,
            // so any visible change depends on other code.
            case 5:
                // local_hidden
                // Boolean
                F_local_hidden = Value;
                return true;
            // local_disabled is stored the same way as local_hidden, with no side effects.
            case 6:
                // local_disabled
                // Boolean
                F_local_disabled = Value;
                return true;
            case 7:
                // local_bounds
                // St_rect
                return false;
            case 8:
                // local_foreground
                // Longint
                return false;
            case 9:
                // local_background
                // Longint
                return false;
            case 10:
                // local_font_face
                // String
                return false;
            case 11:
                // local_font_size
                // Double
                return false;
            case 12:
                // local_font_styles
                // String
                return false;
            case 13:
                // last_set_w
                // Double
                return false;
            case 14:
                // last_set_h
                // Double
                return false;
            // Can_anchor_bottom starts false and is stored without further checks.
            case 15:
                // Can_anchor_bottom
                // Boolean
                F_Can_anchor_bottom = Value;
                return true;
            // Anchor_bottom is stored independently of Can_anchor_bottom; the setter does not
            // require the latter to be true.
            case 16:
                // Anchor_bottom
                // Boolean
                F_Anchor_bottom = Value;
                return true;
            // Wrap starts false and is stored as given.
            case 17:
                // Wrap
                // Boolean
                F_Wrap = Value;
                return true;
            case 18:
                // Foreground
                // Longint
                return false;
            case 19:
                // Background
                // Longint
                return false;
            // Custom_background is stored alone; Background (index 19) is a separate integer field
            // that needs RTTI_object_set_int.
            case 20:
                // Custom_background
                // Boolean
                F_Custom_background = Value;
                return true;
            // stop_handling starts false and is stored as given.
            case 21:
                // stop_handling
                // Boolean
                F_stop_handling = Value;
                return true;
            case 22:
                // debug_suspend
                // Longint
                return false;
            case 23:
                // DATA
                // Array of String
                return false;
            // Has_vertical_scroll and Has_horizontal_scroll start false and are set independently.
            case 24:
                // Has_vertical_scroll
                // Boolean
                F_Has_vertical_scroll = Value;
                return true;
            case 25:
                // Has_horizontal_scroll
                // Boolean
                F_Has_horizontal_scroll = Value;
                return true;
            // Can_focus starts false for a separator.
            case 26:
                // Can_focus
                // Boolean
                F_Can_focus = Value;
                return true;
            // options is a string field, so this setter rejects it; RTTI_object_set_string handles
            // index 27.
            case 27:
                // options
                // String
                return false;
            // Handle_tab is one of the few booleans that Do_init_fields_simple starts true; this
            // setter can clear it.
            case 28:
                // Handle_tab
                // Boolean
                F_Handle_tab = Value;
                return true;
            // Invalidated is written directly, without the repaint bookkeeping fields such as
            // invalid_rect being touched.
            case 29:
                // Invalidated
                // Boolean
                F_Invalidated = Value;
                return true;
            case 30:
                // invalid_rect
                // St_rect
                return false;
            // need_repaint is stored with no immediate effect in this method.
            case 31:
                // need_repaint
                // Boolean
                F_need_repaint = Value;
                return true;
            // detect_if_scharp and yes_is_c_sharp start false and are set independently.
            case 32:
                // detect_if_scharp
                // Boolean
                F_detect_if_scharp = Value;
                return true;
            case 33:
                // yes_is_c_sharp
                // Boolean
                F_yes_is_c_sharp = Value;
                return true;
            case 34:
                // Content_width
                // Double
                return false;
            case 35:
                // Content_height
                // Double
                return false;
            case 36:
                // Line_height
                // Double
                return false;
            case 37:
                // h_scroll_set
                // Double
                return false;
            case 38:
                // v_scroll_set
                // Double
                return false;
            case 39:
                // buffer
                // C_Bitmap
                return false;
            case 40:
                // Buffer_oversize_w
                // Longint
                return false;
            case 41:
                // Buffer_oversize_h
                // Longint
                return false;
            // in_paint is writable here like any other flag; the setter does not check its current
            // value.
            case 42:
                // in_paint
                // Boolean
                F_in_paint = Value;
                return true;
            case 43:
                // Canvas
                // C_Canvas
                return false;
            case 44:
                // clip_next
                // St_rect
                return false;
            case 45:
                // Cursor
                // Byte
                return false;
            // Pan_content and Indicate_pan start false and are stored as given.
            case 46:
                // Pan_content
                // Boolean
                F_Pan_content = Value;
                return true;
            case 47:
                // Indicate_pan
                // Boolean
                F_Indicate_pan = Value;
                return true;
            case 48:
                // pos_start
                // St_point
                return false;
            case 49:
                // start_loc
                // St_point
                return false;
            case 50:
                // start
                // St_date_time
                return false;
            // is_mouse_down and is_panning can be forced from outside; nothing here keeps them in
            // step with real mouse state.
            case 51:
                // is_mouse_down
                // Boolean
                F_is_mouse_down = Value;
                return true;
            case 52:
                // is_panning
                // Boolean
                F_is_panning = Value;
                return true;
            case 53:
                // Pan_position
                // St_point
                return false;
            case 54:
                // prev_period
                // Double
                return false;
            case 55:
                // prev_time
                // St_date_time
                return false;
            case 56:
                // prev_pos
                // St_point
                return false;
            case 57:
                // last_time
                // St_date_time
                return false;
            case 58:
                // last_pos
                // St_point
                return false;
            case 59:
                // event_count
                // Longint
                return false;
            case 60:
                // want_move
                // St_point
                return false;
            case 61:
                // frames_rest
                // Longint
                return false;
            case 62:
                // DATA
                // Array of String
                return false;
            case 63:
                // Direction
                // Byte
                return false;
            case 64:
                // Style
                // Byte
                return false;
            case 65:
                // Margins
                // Double
                return false;
            // Split_col defaults to true, so writing false here is the usual change.
            case 66:
                // Split_col
                // Boolean
                F_Split_col = Value;
                return true;
            // Dots also defaults to true.
            case 67:
                // Dots
                // Boolean
                F_Dots = Value;
                return true;
            case 68:
                // Lines
                // Longint
                return false;
            case 69:
                // Column_target
                // String
                return false;
            // resize_prev decides the sign of the drag distance in M_do_mouse_move_1time; changing
            // it mid-drag flips the direction from the next move event on.
            case 70:
                // resize_prev
                // Boolean
                F_resize_prev = Value;
                return true;
            case 71:
                // resize_col
                // String
                return false;
            case 72:
                // initial_size
                // Double
                return false;
            case 73:
                // mouse_touch
                // St_point
                return false;
            case 74:
                // mouse_on_me
                // St_point
                return false;
            case 75:
                // DATA
                // Array of String
                return false;
            // Unknown indices are rejected like non-boolean ones.
            default:
                return false;
            }
        }

        /// <summary>
        /// Stores a long into the integer or byte field at index and returns true. Boolean, real,
        /// string, object and unknown indices return false unchanged; Index_in_array is ignored.
        /// The 14 accepted indices are 2, 8, 9, 18, 19, 22, 40, 41, 45, 59, 61, 63, 64 and 68. The
        /// three byte targets, Cursor, Direction and Style, take a narrowing cast with no range
        /// check.
        /// </summary>
        public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) {
            int S_index_of_label_2 = index;
            switch(S_index_of_label_2){
            case 0:
                // Form_
                // C_Form
                return false;
            case 1:
                // Alias
                // String
                return false;
            // Handle is stored as a long with no validation.
            case 2:
                // Handle
                // Longint
                F_Handle = Value;
                return true;
            case 3:
                // Parent_column
                // String
                return false;
            case 4:
                // local_caption
                // String
                return false;
            case 5:
                // local_hidden
                // Boolean
                return false;
            case 6:
                // local_disabled
                // Boolean
                return false;
            case 7:
                // local_bounds
                // St_rect
                return false;
            // local_foreground and local_background start at 0, unlike Foreground and Background.
            case 8:
                // local_foreground
                // Longint
                F_local_foreground = Value;
                return true;
            case 9:
                // local_background
                // Longint
                F_local_background = Value;
                return true;
            case 10:
                // local_font_face
                // String
                return false;
            case 11:
                // local_font_size
                // Double
                return false;
            case 12:
                // local_font_styles
                // String
                return false;
            case 13:
                // last_set_w
                // Double
                return false;
            case 14:
                // last_set_h
                // Double
                return false;
            case 15:
                // Can_anchor_bottom
                // Boolean
                return false;
            case 16:
                // Anchor_bottom
                // Boolean
                return false;
            case 17:
                // Wrap
                // Boolean
                return false;
            // Foreground and Background accept any long; their defaults from Do_init_fields_simple
            // are -1 and -2.
            case 18:
                // Foreground
                // Longint
                F_Foreground = Value;
                return true;
            case 19:
                // Background
                // Longint
                F_Background = Value;
                return true;
            case 20:
                // Custom_background
                // Boolean
                return false;
            case 21:
                // stop_handling
                // Boolean
                return false;
            // debug_suspend is stored as given.
            case 22:
                // debug_suspend
                // Longint
                F_debug_suspend = Value;
                return true;
            case 23:
                // DATA
                // Array of String
                return false;
            case 24:
                // Has_vertical_scroll
                // Boolean
                return false;
            case 25:
                // Has_horizontal_scroll
                // Boolean
                return false;
            case 26:
                // Can_focus
                // Boolean
                return false;
            case 27:
                // options
                // String
                return false;
            case 28:
                // Handle_tab
                // Boolean
                return false;
            case 29:
                // Invalidated
                // Boolean
                return false;
            case 30:
                // invalid_rect
                // St_rect
                return false;
            case 31:
                // need_repaint
                // Boolean
                return false;
            case 32:
                // detect_if_scharp
                // Boolean
                return false;
            case 33:
                // yes_is_c_sharp
                // Boolean
                return false;
            case 34:
                // Content_width
                // Double
                return false;
            case 35:
                // Content_height
                // Double
                return false;
            case 36:
                // Line_height
                // Double
                return false;
            case 37:
                // h_scroll_set
                // Double
                return false;
            case 38:
                // v_scroll_set
                // Double
                return false;
            case 39:
                // buffer
                // C_Bitmap
                return false;
            // Buffer_oversize_w and Buffer_oversize_h are stored without bounds, so negative
            // values are accepted.
            case 40:
                // Buffer_oversize_w
                // Longint
                F_Buffer_oversize_w = Value;
                return true;
            case 41:
                // Buffer_oversize_h
                // Longint
                F_Buffer_oversize_h = Value;
                return true;
            case 42:
                // in_paint
                // Boolean
                return false;
            case 43:
                // Canvas
                // C_Canvas
                return false;
            case 44:
                // clip_next
                // St_rect
                return false;
            // Cursor is a byte. In an unchecked context the cast keeps only the low 8 bits, so 258
            // is stored as 2 and -1 as 255.
            case 45:
                // Cursor
                // Byte
                F_Cursor = (byte)Value;
                return true;
            case 46:
                // Pan_content
                // Boolean
                return false;
            case 47:
                // Indicate_pan
                // Boolean
                return false;
            case 48:
                // pos_start
                // St_point
                return false;
            case 49:
                // start_loc
                // St_point
                return false;
            case 50:
                // start
                // St_date_time
                return false;
            case 51:
                // is_mouse_down
                // Boolean
                return false;
            case 52:
                // is_panning
                // Boolean
                return false;
            case 53:
                // Pan_position
                // St_point
                return false;
            case 54:
                // prev_period
                // Double
                return false;
            case 55:
                // prev_time
                // St_date_time
                return false;
            case 56:
                // prev_pos
                // St_point
                return false;
            case 57:
                // last_time
                // St_date_time
                return false;
            case 58:
                // last_pos
                // St_point
                return false;
            // event_count and frames_rest can be reset or overwritten from outside through this
            // path.
            case 59:
                // event_count
                // Longint
                F_event_count = Value;
                return true;
            case 60:
                // want_move
                // St_point
                return false;
            case 61:
                // frames_rest
                // Longint
                F_frames_rest = Value;
                return true;
            case 62:
                // DATA
                // Array of String
                return false;
            // The cast can produce directions with no entry in Names_E_direction, such as 5. The
            // mouse handlers treat any value other than 1 alike, so such a separator measures
            // along Y and resizes height.
            case 63:
                // Direction
                // Byte
                F_Direction = (byte)Value;
                return true;
            // Values above 2 fit the byte but have no name in Names_E_style_sepator.
            case 64:
                // Style
                // Byte
                F_Style = (byte)Value;
                return true;
            case 65:
                // Margins
                // Double
                return false;
            case 66:
                // Split_col
                // Boolean
                return false;
            case 67:
                // Dots
                // Boolean
                return false;
            // Lines is stored unchanged, whatever its sign.
            case 68:
                // Lines
                // Longint
                F_Lines = Value;
                return true;
            case 69:
                // Column_target
                // String
                return false;
            case 70:
                // resize_prev
                // Boolean
                return false;
            case 71:
                // resize_col
                // String
                return false;
            case 72:
                // initial_size
                // Double
                return false;
            case 73:
                // mouse_touch
                // St_point
                return false;
            case 74:
                // mouse_on_me
                // St_point
                return false;
            case 75:
                // DATA
                // Array of String
                return false;
            default:
                return false;
            }
        }

        /// <summary>
        /// Stores a double into the real-valued field at index and returns true. Other indices
        /// return false unchanged; Index_in_array is ignored. The 11 accepted indices are 11, 13,
        /// 14, 34 to 38, 54, 65 and 72. No value is range-checked, so NaN or negative sizes are
        /// stored as given.
        /// </summary>
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
            int S_index_of_label_2 = index;
            switch(S_index_of_label_2){
            case 0:
                // Form_
                // C_Form
                return false;
            case 1:
                // Alias
                // String
                return false;
            case 2:
                // Handle
                // Longint
                return false;
            case 3:
                // Parent_column
                // String
                return false;
            case 4:
                // local_caption
                // String
                return false;
            case 5:
                // local_hidden
                // Boolean
                return false;
            case 6:
                // local_disabled
                // Boolean
                return false;
            case 7:
                // local_bounds
                // St_rect
                return false;
            case 8:
                // local_foreground
                // Longint
                return false;
            case 9:
                // local_background
                // Longint
                return false;
            case 10:
                // local_font_face
                // String
                return false;
            // local_font_size accepts any double, zero included.
            case 11:
                // local_font_size
                // Double
                F_local_font_size = Value;
                return true;
            case 12:
                // local_font_styles
                // String
                return false;
            // last_set_w and last_set_h are plain stores, with no resize performed here.
            case 13:
                // last_set_w
                // Double
                F_last_set_w = Value;
                return true;
            case 14:
                // last_set_h
                // Double
                F_last_set_h = Value;
                return true;
            case 15:
                // Can_anchor_bottom
                // Boolean
                return false;
            case 16:
                // Anchor_bottom
                // Boolean
                return false;
            case 17:
                // Wrap
                // Boolean
                return false;
            case 18:
                // Foreground
                // Longint
                return false;
            case 19:
                // Background
                // Longint
                return false;
            case 20:
                // Custom_background
                // Boolean
                return false;
            case 21:
                // stop_handling
                // Boolean
                return false;
            case 22:
                // debug_suspend
                // Longint
                return false;
            case 23:
                // DATA
                // Array of String
                return false;
            case 24:
                // Has_vertical_scroll
                // Boolean
                return false;
            case 25:
                // Has_horizontal_scroll
                // Boolean
                return false;
            case 26:
                // Can_focus
                // Boolean
                return false;
            case 27:
                // options
                // String
                return false;
            case 28:
                // Handle_tab
                // Boolean
                return false;
            case 29:
                // Invalidated
                // Boolean
                return false;
            case 30:
                // invalid_rect
                // St_rect
                return false;
            case 31:
                // need_repaint
                // Boolean
                return false;
            case 32:
                // detect_if_scharp
                // Boolean
                return false;
            case 33:
                // yes_is_c_sharp
                // Boolean
                return false;
            // Content_width and Content_height are stored as given; this method does not recompute
            // scrolling.
            case 34:
                // Content_width
                // Double
                F_Content_width = Value;
                return true;
            case 35:
                // Content_height
                // Double
                F_Content_height = Value;
                return true;
            // Line_height starts at 1.0; setting 0 here is not prevented.
            case 36:
                // Line_height
                // Double
                F_Line_height = Value;
                return true;
            // h_scroll_set and v_scroll_set are stored without clamping to the content size.
            case 37:
                // h_scroll_set
                // Double
                F_h_scroll_set = Value;
                return true;
            case 38:
                // v_scroll_set
                // Double
                F_v_scroll_set = Value;
                return true;
            case 39:
                // buffer
                // C_Bitmap
                return false;
            case 40:
                // Buffer_oversize_w
                // Longint
                return false;
            case 41:
                // Buffer_oversize_h
                // Longint
                return false;
            case 42:
                // in_paint
                // Boolean
                return false;
            case 43:
                // Canvas
                // C_Canvas
                return false;
            case 44:
                // clip_next
                // St_rect
                return false;
            case 45:
                // Cursor
                // Byte
                return false;
            case 46:
                // Pan_content
                // Boolean
                return false;
            case 47:
                // Indicate_pan
                // Boolean
                return false;
            case 48:
                // pos_start
                // St_point
                return false;
            case 49:
                // start_loc
                // St_point
                return false;
            case 50:
                // start
                // St_date_time
                return false;
            case 51:
                // is_mouse_down
                // Boolean
                return false;
            case 52:
                // is_panning
                // Boolean
                return false;
            case 53:
                // Pan_position
                // St_point
                return false;
            // prev_period is stored directly.
            case 54:
                // prev_period
                // Double
                F_prev_period = Value;
                return true;
            case 55:
                // prev_time
                // St_date_time
                return false;
            case 56:
                // prev_pos
                // St_point
                return false;
            case 57:
                // last_time
                // St_date_time
                return false;
            case 58:
                // last_pos
                // St_point
                return false;
            case 59:
                // event_count
                // Longint
                return false;
            case 60:
                // want_move
                // St_point
                return false;
            case 61:
                // frames_rest
                // Longint
                return false;
            case 62:
                // DATA
                // Array of String
                return false;
            case 63:
                // Direction
                // Byte
                return false;
            case 64:
                // Style
                // Byte
                return false;
            // Margins is the only real-valued separator setting besides initial_size.
            case 65:
                // Margins
                // Double
                F_Margins = Value;
                return true;
            case 66:
                // Split_col
                // Boolean
                return false;
            case 67:
                // Dots
                // Boolean
                return false;
            case 68:
                // Lines
                // Longint
                return false;
            case 69:
                // Column_target
                // String
                return false;
            case 70:
                // resize_prev
                // Boolean
                return false;
            case 71:
                // resize_col
                // String
                return false;
            // Writing initial_size during a drag changes the base that the next move event adds
            // its distance to; the next mouse-down overwrites it again.
            case 72:
                // initial_size
                // Double
                F_initial_size = Value;
                return true;
            case 73:
                // mouse_touch
                // St_point
                return false;
            case 74:
                // mouse_on_me
                // St_point
                return false;
            case 75:
                // DATA
                // Array of String
                return false;
            default:
                return false;
            }
        }

        /// <summary>
        /// Stores a string into one of the eight string fields (indices 1, 3, 4, 10, 12, 27, 69,
        /// 71) and returns true. Unlike the other setters, the rejecting cases break out of the
        /// switch rather than returning, so they and unknown indices all reach the final return
        /// false. A null Value is stored as is.
        /// </summary>
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
            int S_index_of_label_2 = index;
            switch(S_index_of_label_2){
            case 0:
                // Form_
                // C_Form
                break;
            // Alias is stored without a uniqueness check against other controls.
            case 1:
                // Alias
                // String
                F_Alias = Value;
                return true;
            case 2:
                // Handle
                // Longint
                break;
            // Parent_column is the value M_Set_separator_column_target compares with its X_W
            // argument, so changing it changes which separator that helper finds.
            case 3:
                // Parent_column
                // String
                F_Parent_column = Value;
                return true;
            // local_caption is stored with no redraw.
            case 4:
                // local_caption
                // String
                F_local_caption = Value;
                return true;
            case 5:
                // local_hidden
                // Boolean
                break;
            case 6:
                // local_disabled
                // Boolean
                break;
            case 7:
                // local_bounds
                // St_rect
                break;
            case 8:
                // local_foreground
                // Longint
                break;
            case 9:
                // local_background
                // Longint
                break;
            case 10:
                // local_font_face
                // String
                F_local_font_face = Value;
                return true;
            case 11:
                // local_font_size
                // Double
                break;
            case 12:
                // local_font_styles
                // String
                F_local_font_styles = Value;
                return true;
            case 13:
                // last_set_w
                // Double
                break;
            case 14:
                // last_set_h
                // Double
                break;
            case 15:
                // Can_anchor_bottom
                // Boolean
                break;
            case 16:
                // Anchor_bottom
                // Boolean
                break;
            case 17:
                // Wrap
                // Boolean
                break;
            case 18:
                // Foreground
                // Longint
                break;
            case 19:
                // Background
                // Longint
                break;
            case 20:
                // Custom_background
                // Boolean
                break;
            case 21:
                // stop_handling
                // Boolean
                break;
            case 22:
                // debug_suspend
                // Longint
                break;
            case 23:
                // DATA
                // Array of String
                break;
            case 24:
                // Has_vertical_scroll
                // Boolean
                break;
            case 25:
                // Has_horizontal_scroll
                // Boolean
                break;
            case 26:
                // Can_focus
                // Boolean
                break;
            // options is replaced whole.
            case 27:
                // options
                // String
                F_options = Value;
                return true;
            case 28:
                // Handle_tab
                // Boolean
                break;
            case 29:
                // Invalidated
                // Boolean
                break;
            case 30:
                // invalid_rect
                // St_rect
                break;
            case 31:
                // need_repaint
                // Boolean
                break;
            case 32:
                // detect_if_scharp
                // Boolean
                break;
            case 33:
                // yes_is_c_sharp
                // Boolean
                break;
            case 34:
                // Content_width
                // Double
                break;
            case 35:
                // Content_height
                // Double
                break;
            case 36:
                // Line_height
                // Double
                break;
            case 37:
                // h_scroll_set
                // Double
                break;
            case 38:
                // v_scroll_set
                // Double
                break;
            case 39:
                // buffer
                // C_Bitmap
                break;
            case 40:
                // Buffer_oversize_w
                // Longint
                break;
            case 41:
                // Buffer_oversize_h
                // Longint
                break;
            case 42:
                // in_paint
                // Boolean
                break;
            case 43:
                // Canvas
                // C_Canvas
                break;
            case 44:
                // clip_next
                // St_rect
                break;
            case 45:
                // Cursor
                // Byte
                break;
            case 46:
                // Pan_content
                // Boolean
                break;
            case 47:
                // Indicate_pan
                // Boolean
                break;
            case 48:
                // pos_start
                // St_point
                break;
            case 49:
                // start_loc
                // St_point
                break;
            case 50:
                // start
                // St_date_time
                break;
            case 51:
                // is_mouse_down
                // Boolean
                break;
            case 52:
                // is_panning
                // Boolean
                break;
            case 53:
                // Pan_position
                // St_point
                break;
            case 54:
                // prev_period
                // Double
                break;
            case 55:
                // prev_time
                // St_date_time
                break;
            case 56:
                // prev_pos
                // St_point
                break;
            case 57:
                // last_time
                // St_date_time
                break;
            case 58:
                // last_pos
                // St_point
                break;
            case 59:
                // event_count
                // Longint
                break;
            case 60:
                // want_move
                // St_point
                break;
            case 61:
                // frames_rest
                // Longint
                break;
            case 62:
                // DATA
                // Array of String
                break;
            case 63:
                // Direction
                // Byte
                break;
            case 64:
                // Style
                // Byte
                break;
            case 65:
                // Margins
                // Double
                break;
            case 66:
                // Split_col
                // Boolean
                break;
            case 67:
                // Dots
                // Boolean
                break;
            case 68:
                // Lines
                // Longint
                break;
            // Column_target is also written directly by M_Set_separator_column_target; either path
            // makes the next drag resize the named column.
            case 69:
                // Column_target
                // String
                F_Column_target = Value;
                return true;
            case 70:
                // resize_prev
                // Boolean
                break;
            // resize_col is stored and can be read back at index 71, but the drag handlers use
            // Column_target.
            case 71:
                // resize_col
                // String
                F_resize_col = Value;
                return true;
            case 72:
                // initial_size
                // Double
                break;
            case 73:
                // mouse_touch
                // St_point
                break;
            case 74:
                // mouse_on_me
                // St_point
                break;
            case 75:
                // DATA
                // Array of String
                break;
            }
            // Common result for every rejected or unknown index.
            return false;
        }

        /// <summary>
        /// Typed view of the inherited write reference. New and New_nofields point it at the object
        /// itself, while init_class_C_Separator points the NONE object's write at the dummy. The
        /// getter casts, so it yields null for a null write and throws InvalidCastException if
        /// write holds an object of another type.
        /// </summary>
        public C_Separator Write { 
            get {
                return (C_Separator)(write);
            }
            set {
                write = value;
            }
        }

        /// <summary>
        /// Creates a fully initialised separator and returns its hard link. The links must exist
        /// before Write is set and before Do.This_obj takes the weak link's object, so
        /// Methods_C_Separator.THIS resolves to this instance. Defaults are filled only after that
        /// wiring: value fields first, then object-valued fields.
        /// </summary>
        public static AL4.Ref_obj New() {
            C_Separator Result = new C_Separator();
            Result.hard_link = new AL4.Ref_obj(Result, 0);
            Result.weak_link = new AL4.Ref_obj(Result, 1);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            // Any value field this routine skips keeps its C# default or whatever the base class
            // gave it.
            Do_init_fields_simple(Result);
            // Reads the hard_link of other classes' NONE objects. If any of those is still null,
            // this call throws NullReferenceException.
            Do_init_fields_not_simple(Result);
            return Result.hard_link;
        }

        public static void Do_init_fields_simple(C_Separator Result) {
            // Inherited string fields start as empty strings rather than null, and
            // RTTI_object_get_string returns them unchanged.
            Result.F_Alias = "";
            Result.F_Handle = 0L;
            Result.F_Parent_column = "";
            Result.F_local_caption = "";
            Result.F_local_hidden = false;
            Result.F_local_disabled = false;
            Result.F_local_foreground = 0L;
            Result.F_local_background = 0L;
            Result.F_local_font_face = "";
            Result.F_local_font_size = 0.0;
            Result.F_local_font_styles = "";
            Result.F_last_set_w = 0.0;
            Result.F_last_set_h = 0.0;
            Result.F_Can_anchor_bottom = false;
            Result.F_Anchor_bottom = false;
            Result.F_Wrap = false;
            // Foreground and Background start at negative values, unlike local_foreground and
            // local_background, which start at 0.
            Result.F_Foreground = -1L;
            Result.F_Background = -2L;
            Result.F_Custom_background = false;
            Result.F_stop_handling = false;
            Result.F_debug_suspend = 0L;
            Result.F_Has_vertical_scroll = false;
            Result.F_Has_horizontal_scroll = false;
            Result.F_Can_focus = false;
            Result.F_options = "";
            // Handle_tab starts true, the only inherited flag here set that way.
            Result.F_Handle_tab = true;
            Result.F_Invalidated = false;
            Result.F_need_repaint = false;
            Result.F_detect_if_scharp = false;
            Result.F_yes_is_c_sharp = false;
            Result.F_Content_width = 0.0;
            Result.F_Content_height = 0.0;
            // Line_height starts at 1.0 rather than 0.
            Result.F_Line_height = 1.0;
            Result.F_h_scroll_set = 0.0;
            Result.F_v_scroll_set = 0.0;
            Result.F_Buffer_oversize_w = 0L;
            Result.F_Buffer_oversize_h = 0L;
            Result.F_in_paint = false;
            // Cursor starts at 0.
            Result.F_Cursor = 0;
            Result.F_Pan_content = false;
            Result.F_Indicate_pan = false;
            Result.F_is_mouse_down = false;
            Result.F_is_panning = false;
            Result.F_prev_period = 0.0;
            Result.F_event_count = 0L;
            Result.F_frames_rest = 0L;
            // Direction 0 is the first entry of Names_E_direction. The mouse handlers treat it
            // like every value other than 1, measuring along Y and resizing height.
            Result.F_Direction = 0;
            Result.F_Style = 0;
            Result.F_Margins = 0.0;
            // Split_col, Dots and Lines start at true, true and 2.
            Result.F_Split_col = true;
            Result.F_Dots = true;
            Result.F_Lines = 2L;
            // With an empty Column_target, dragging does nothing until a target is set.
            Result.F_Column_target = "";
            // resize_prev false means the drag distance is negated by default.
            Result.F_resize_prev = false;
            Result.F_resize_col = "";
            // initial_size stays 0 until the first mouse-down measures the column.
            Result.F_initial_size = 0.0;
        }

        /// <summary>
        /// Gives every object-valued field its first value. References to other classes point at
        /// those classes' NONE objects through hard_link, while each rectangle, point and date-time
        /// field gets a fresh struct from its New. Called by New after the value defaults.
        /// </summary>
        public static void Do_init_fields_not_simple(C_Separator Result) {
            // Form_ points at the form NONE link until a real form is assigned; the mouse handlers
            // cast whatever it holds to C_Form.
            Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
            // Each instance gets its own rectangles, so separators do not share bounds objects.
            Result.F_local_bounds = C_Geometry.St_rect.New();
            Result.F_invalid_rect = C_Geometry.St_rect.New();
            Result.F_buffer = C_Bitmap.NoneObj_C_Bitmap.hard_link;
            Result.F_Canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
            Result.F_clip_next = C_Geometry.St_rect.New();
            // Each point and date-time field below gets its own fresh struct.
            Result.F_pos_start = C_Geometry.St_point.New();
            Result.F_start_loc = C_Geometry.St_point.New();
            Result.F_start = C_Date_time.St_date_time.New();
            Result.F_Pan_position = C_Geometry.St_point.New();
            Result.F_prev_time = C_Date_time.St_date_time.New();
            Result.F_prev_pos = C_Geometry.St_point.New();
            Result.F_last_time = C_Date_time.St_date_time.New();
            Result.F_last_pos = C_Geometry.St_point.New();
            Result.F_want_move = C_Geometry.St_point.New();
            // A point is in place before any mouse-down, so a move event reads a real point rather
            // than null.
            Result.F_mouse_touch = C_Geometry.St_point.New();
            Result.F_mouse_on_me = C_Geometry.St_point.New();
        }

        /// <summary>
        /// Creates an instance with links, Write and Do wired as in New, but skips both init
        /// routines. Its hard link uses 2 as the second argument, where New uses 0. Fields declared
        /// in this class are left at C# defaults (0, false, null), except F_Column_target and
        /// F_resize_col, whose declarations make them empty strings. init_class_C_Separator uses it
        /// for the NONE and dummy objects.
        /// </summary>
        public static AL4.Ref_obj New_nofields() {
            C_Separator Result = new C_Separator();
            Result.hard_link = new AL4.Ref_obj(Result, 2);
            Result.weak_link = new AL4.Ref_obj(Result, 1);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            return Result.hard_link;
        }

        /// <summary>
        /// Same as New, then calls Owned_by on the new object with owner before returning the hard
        /// link.
        /// </summary>
        public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
            AL4.Ref_obj Result = New();
            Result.Obj.Owned_by(owner);
            return Result;
        }

        /// <summary>
        /// Builds the NONE and dummy separators. The NONE object gets a hard-link count of -1 and
        /// the NONE flag, then the dummy is created and the NONE object's write is pointed at it.
        /// Both then receive Noneclass_C_Separator as method object, replacing the
        /// Methods_C_Separator their constructors made. Calling it again replaces both static
        /// instances.
        /// </summary>
        public static void init_class_C_Separator() {
            NoneObj_C_Separator = (C_Separator)(New_nofields().Obj);
            // Only the NONE object's count is changed here; the dummy keeps the count New_nofields
            // gave it.
            NoneObj_C_Separator.hard_link.Count = -1;
            NoneObj_C_Separator.Is_NONE_object = true;
            DummyObj_C_Separator = (C_Separator)(New_nofields().Obj);
            // From here on, writes through NoneObj_C_Separator.write reach the dummy, and the NONE
            // object's own fields stay as New_nofields left them.
            NoneObj_C_Separator.write = DummyObj_C_Separator;
            // Creates a NONE class:
            NoneObj_C_Separator.DO = new Noneclass_C_Separator(NoneObj_C_Separator);
            // The dummy gets its own Noneclass_C_Separator bound to itself, not to the NONE
            // object.
            DummyObj_C_Separator.DO = new Noneclass_C_Separator(DummyObj_C_Separator);
        }

        /// <summary>
        /// Returns the base class's NONE object as an AL4_object, whereas NONE_obj_instance returns
        /// this class's NONE object as a hard link.
        /// </summary>
        public override AL4.AL4_object NONE_base_obj() {
            return NoneObj_C_Paintbox;
        }

        /// <summary>
        /// Gives the hard link of this class's NONE separator, so it is valid only after
        /// init_class_C_Separator has run.
        /// </summary>
        public override AL4.Ref_obj NONE_obj_instance() {
            return NoneObj_C_Separator.hard_link;
        }

        /// <summary>
        /// Typed view of the method object DO. On the NONE and dummy objects, DO is a
        /// Noneclass_C_Separator, so this cast succeeds only if that class derives from
        /// Methods_C_Separator; otherwise it throws.
        /// </summary>
        public Methods_C_Separator Do { 
            get {
                return (Methods_C_Separator)(DO);
            }
        }

        /// <summary>
        /// Alias of the form column that a drag resizes. An empty value means no target, and
        /// M_do_mouse_move_1time then returns at once. It is written through RTTI_object_set_string
        /// at index 69 and by M_Set_separator_column_target.
        /// </summary>
        public string F_Column_target = "";
        /// <summary>
        /// String exposed at index 71; the initializer keeps it non-null on every instance.
        /// </summary>
        public string F_resize_col = "";

        // Function: Set_separator_column_target
        public static void M_Set_separator_column_target(AL4.Ref_obj X_F, string X_W, string X_T) {
            // Walks the children of form X_F in order. At the first child that is a C_Separator
            // whose Parent_column equals X_W, it sets that separator's Column_target to X_T and
            // returns; if nothing matches, nothing changes. S_I_Ref starts at the control NONE
            // link so the finally always has a reference to release, even when the form has no
            // children.
            AL4.Ref_obj S_I_Ref = C_Control.NoneObj_C_Control.hard_link;
            try {
                // The bound is read once, before the first iteration, so children added or removed
                // during the loop do not change S_I_stop. With zero children the body never runs.
                for (int S_I = 0, S_I_stop = ((C_Form)(X_F.Obj)).F_Child.Count; S_I < S_I_stop; S_I++) {
                    // Each child is assigned into the same local through Object_assign_hard, and
                    // the finally releases whatever S_I_Ref holds when the method exits.
                    AL4.AL4_object.Object_assign_hard(ref S_I_Ref, ((C_Form)(X_F.Obj)).F_Child.get_obj((int)(S_I)).Obj);
                    // The condition is "not NONE and Parent_column equals X_W". Short-circuiting
                    // means Parent_column is read only for children that passed the As_obj check.
                    // Example: with children [a label, a separator with Parent_column "a", a
                    // separator with Parent_column "b"] and X_W "b", the label fails the cast, the
                    // second child fails the string test, and the third receives X_T. A null X_W
                    // throws at Equals once a separator is reached.
                    if (!(AL4.AL4_system.Is_none((AL4.AL4_system.As_obj(S_I_Ref, NoneObj_C_Separator.hard_link))) || (!(X_W.Equals(((C_Control)(S_I_Ref.Obj)).F_Parent_column))))) {
                        ((C_Separator)(AL4.AL4_system.As_obj(S_I_Ref, NoneObj_C_Separator.hard_link).Obj.write)).F_Column_target = X_T;
                        // Returning inside try still runs the finally, so the reference is
                        // released on this path too.
                        return ;
                    }
                }
            } finally {
                // Releases the child reference held at exit, or the control NONE link if the loop
                // never ran.
                S_I_Ref.Ref_dec_hard();
            }
        }

        /// <summary>
        /// Each instance gets its own Methods_C_Separator bound to it at construction; New and
        /// New_nofields then overwrite Do.This_obj with the weak link's object.
        /// </summary>
        public C_Separator() : base() {
            DO = new Methods_C_Separator(this);
        }

        /// <summary>
        /// Runs once, before the class is first used, and fills the static name tables and DATA. It
        /// does not create the NONE objects; init_class_C_Separator does that.
        /// </summary>
        static C_Separator() {
            {
                // Localisation index base for this class, fixed at 0.
                First_localize_item_C_Separator = 0;
                // Two directions, so only F_Direction values 0 and 1 have a display name.
                Names_E_direction = new string[]{
                        "'HORIZONTAL_LINE'" , 
                        "'VERTICAL_LINE'"};
                // Three styles, so only F_Style values 0 to 2 have a display name.
                Names_E_style_sepator = new string[]{
                        "'FLAT'" , 
                        "'RAISED'" , 
                        "'LOWERED'"};
                string[] DATA_temp59 = new string[1]{
                        ""};
                // Wraps the one-element array, and this is the instance every DATA index in the
                // info query reads its Count from.
                DATA = new FixAStr(DATA_temp59);
            };
        }
    }
}
