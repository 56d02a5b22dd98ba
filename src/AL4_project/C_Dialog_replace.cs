/*
 * Defines a dialog class, derived from C_Dialog_common, that adds a paint box, three buttons, two
 * images and two path strings, and exposes 83 field slots, most of them inherited, through
 * index-based reflection methods. Those methods share one index space. RTTI_object_field_name
 * names each index and RTTI_object_info_field describes it. The get and set methods read or write
 * the scalar fields by that same index, and return an empty string or false for any index they do
 * not handle. Instances come from New, which wires the hard and weak links, the Write target and
 * the method object before filling in default values. init_class_C_Dialog_replace must run before
 * the shared none and dummy objects are used, and M_draw_size is a static helper that writes an
 * image's width and height onto a canvas twice, one pixel apart.
 */
using System;
using AL4;
using AL4_project;

namespace AL4_project
{
    /// <summary>
    /// Adds six object references and two path strings to what C_Dialog_common provides. Every
    /// other name reported through the RTTI tables below is reached as an inherited member, so the
    /// index tables must stay in step with those members by hand.
    /// </summary>
    public class C_Dialog_replace : C_Dialog_common
    {
        /// <summary>
        /// Set to 162 by the static constructor before any instance or other static member of the
        /// class is used.
        /// </summary>
        public static int First_localize_item_C_Dialog_replace;
        /// <summary>
        /// Placeholder instance built by init_class_C_Dialog_replace. Its hard link count is forced
        /// to -1, it is flagged with Is_NONE_object, and its write target is redirected to
        /// DummyObj_C_Dialog_replace. NONE_obj_instance hands out its hard_link.
        /// </summary>
        public static C_Dialog_replace NoneObj_C_Dialog_replace;
        /// <summary>
        /// Second placeholder, also built with New_nofields. Anything written through the none
        /// object's Write lands here, because the none object's write field points at this
        /// instance.
        /// </summary>
        public static C_Dialog_replace DummyObj_C_Dialog_replace;
        /// <summary>
        /// These six references start at the none object of C_Paintbox, C_Button or C_Image in
        /// Do_init_fields_not_simple, so after New they hold a placeholder rather than null until a
        /// real control is assigned. They are reported at field indices 74 to 79.
        /// </summary>
        public Ref_obj F_PBox;
        public Ref_obj F_B_Rename;
        public Ref_obj F_B_Cancel;
        public Ref_obj F_B_Delete_source;
        public Ref_obj F_Source;
        public Ref_obj F_Target;
        /// <summary>
        /// One static string array shared by all instances. Inside this class the name DATA
        /// resolves to this field, so RTTI_object_info_field reports its Count at every slot named
        /// DATA (66, 68, 73 and 82). The static constructor fills it.
        /// </summary>
        public static FixAStr DATA;
        /// <summary>
        /// Constant type number for this class in the RTTI scheme; it is not derived from anything
        /// else in the class.
        /// </summary>
        public override int RTTI_object_type()
        {
            return 109;
        }

        /// <summary>
        /// Number of slots the other RTTI methods handle, indices 0 to 82. Any index outside that
        /// range falls to a default branch: an empty name or string, an info value of 0, and false
        /// from every setter.
        /// </summary>
        public override int RTTI_object_field_count()
        {
            return 83;
        }

        /// <summary>
        /// Maps a field index to its name. Indices 74 to 81 are the members declared in this class,
        /// all lower indices name inherited members, and 82 is DATA again. Names are not unique, so
        /// any lookup has to go by index, not by name.
        /// </summary>
        public override string RTTI_object_field_name (int index)
        {
            switch (index) {
                case 0: return "Alias";
                case 1: return "Child";
                case 2: return "Handle";
                case 3: return "Screen_";
                case 4: return "in_construct";
                case 5: return "local_window_handle";
                case 6: return "local_caption";
                case 7: return "No_frame";
                case 8: return "No_borders";
                case 9: return "Custom_colors";
                case 10: return "Custom_foreground";
                case 11: return "Custom_background";
                case 12: return "local_form_bounds";
                case 13: return "want_width";
                case 14: return "want_height";
                case 15: return "min_w";
                case 16: return "min_h";
                case 17: return "local_monitors";
                case 18: return "sender_";
                case 19: return "local_form_visible";
                case 20: return "reason_closing";
                case 21: return "Do_not_close";
                case 22: return "is_closed";
                case 23: return "Closed";
                case 24: return "current_modal_dialog_";
                case 25: return "menu_alias";
                case 26: return "tracking_menu_sel";
                case 27: return "columns";
                case 28: return "aliases";
                case 29: return "aligns";
                case 30: return "Current_column";
                case 31: return "Default_button";
                case 32: return "Cancel_button";
                case 33: return "r_vertical_wheel";
                case 34: return "Key";
                case 35: return "count_sel_change";
                case 36: return "any_change_handling";
                case 37: return "level_event";
                case 38: return "level_inc_on_event_kind";
                case 39: return "need_any_change";
                case 40: return "suspended_count";
                case 41: return "any_change_while_suspended";
                case 42: return "adjust_horizontal_controls";
                case 43: return "grayable";
                case 44: return "can_hide";
                case 45: return "Can_stop_long_operation";
                case 46: return "In_long_operation";
                case 47: return "how_to_handle";
                case 48: return "Current_event";
                case 49: return "Alias_current_event";
                case 50: return "stack_senders";
                case 51: return "stack_kinds";
                case 52: return "queue_events";
                case 53: return "handling_events";
                case 54: return "loaded_bounds";
                case 55: return "local_form_state";
                case 56: return "in_process_count";
                case 57: return "parent_form_";
                case 58: return "Ready";
                case 59: return "Answer";
                case 60: return "total_adj";
                case 61: return "last_c";
                case 62: return "anchoring";
                case 63: return "Ask_size";
                case 64: return "Ask_app_name";
                case 65: return "Ask_caption";
                // First of four DATA names: 66, 68, 73 and 82 all return this string, and
                // RTTI_object_info_field gives identical answers for all four.
                case 66: return "DATA";
                case 67: return "Center";
                case 68: return "DATA";
                case 69: return "Hint";
                case 70: return "on_wh";
                case 71: return "reactivate";
                case 72: return "timer_reactivate";
                case 73: return "DATA";
                // From here to 112 come the six references declared in this class, in declaration
                // order, followed by the two path strings at 80 and 81.
                case 74: return "PBox";
                case 75: return "B_Rename";
                case 76: return "B_Cancel";
                case 77: return "B_Delete_source";
                case 78: return "Source";
                case 79: return "Target";
                case 80: return "Path_source";
                case 81: return "Path_dest";
                case 82: return "DATA";
                // Indices below 0 or above 82 get an empty name instead of an exception.
                default: return "";
                }

        }

        /// <summary>
        /// Describes a field slot with a small code chosen by What, 0 to 4. Checked across all 83
        /// cases: What 1 is 1 exactly for the fifteen slots whose What 4 returns a collection's
        /// current Count, and 0 elsewhere. What 2 is 1 only for the four DATA slots. Any What
        /// outside 0 to 4, or any index outside 0 to 82, breaks out to the final return 0.
        /// </summary>
        public override int RTTI_object_info_field (int index, int What)
        {
            switch (index) {
                case 0:
                    switch (What) {
                        // What 0 gives a kind code that agrees with the setters below. Every index
                        // accepted by RTTI_object_set_string gives 5, every index accepted by
                        // RTTI_object_set_bool gives 117, and every index accepted by
                        // RTTI_object_set_real gives 4.
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 1:
                    switch (What) {
                        case 0: return 32;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 1;
                        // Reads the live Count of F_Child, so the answer changes as children are
                        // added or removed. It is the first of the fifteen slots that report a
                        // Count this way.
                        case 4: return F_Child.Count;
                        }
                    break;
                case 2:
                    switch (What) {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 3:
                    switch (What) {
                        case 0: return 25;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 4:
                    switch (What) {
                        // 117 here matches RTTI_object_set_bool, which accepts index 4 for
                        // F_in_construct.
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 5:
                    switch (What) {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 6:
                    switch (What) {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 7:
                    switch (What) {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 8:
                    switch (What) {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 9:
                    switch (What) {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 10:
                    switch (What) {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 11:
                    switch (What) {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 12:
                    switch (What) {
                        // 165 is shared by the rectangle local_form_bounds and the rectangle
                        // collection local_monitors at 17. Only What 1 and What 4 tell the two
                        // slots apart.
                        case 0: return 165;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 13:
                    switch (What) {
                        case 0: return 4;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 14:
                    switch (What) {
                        case 0: return 4;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 15:
                    switch (What) {
                        case 0: return 4;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 16:
                    switch (What) {
                        case 0: return 4;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 17:
                    switch (What) {
                        case 0: return 165;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        // Count of the monitor rectangle collection created in
                        // Do_init_fields_not_simple.
                        case 4: return F_local_monitors.Count;
                        }
                    break;
                case 18:
                    switch (What) {
                        case 0: return 32;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 19:
                    switch (What) {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 20:
                    switch (What) {
                        // The fields stored with a (byte) cast in RTTI_object_set_int do not
                        // report 3. They give 133 here, 139 for level_inc_on_event_kind and
                        // Current_event, and 140 for local_form_state.
                        case 0: return 133;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 21:
                    switch (What) {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 22:
                    switch (What) {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 23:
                    switch (What) {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 24:
                    switch (What) {
                        case 0: return 27;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 25:
                    switch (What) {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 26:
                    switch (What) {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 27:
                    switch (What) {
                        // The DynAInt columns shares code 3 with the plain integer slots. The
                        // DynAStr aliases shares 5 with the strings, and the DynABool aligns
                        // shares 117 with the booleans. What 1 and What 4 are what set these
                        // collections apart from scalars.
                        case 0: return 3;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return F_columns.Count;
                        }
                    break;
                case 28:
                    switch (What) {
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return F_aliases.Count;
                        }
                    break;
                case 29:
                    switch (What) {
                        case 0: return 117;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return F_aligns.Count;
                        }
                    break;
                case 30:
                    switch (What) {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 31:
                    switch (What) {
                        // 34 is also given for Cancel_button and for B_Rename, B_Cancel and
                        // B_Delete_source at 75 to 77. Do_init_fields_not_simple starts each of
                        // them at C_Button's none object.
                        case 0: return 34;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 32:
                    switch (What) {
                        case 0: return 34;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 33:
                    switch (What) {
                        case 0: return 4;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 34:
                    switch (What) {
                        case 0: return 142;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 35:
                    switch (What) {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 36:
                    switch (What) {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 37:
                    switch (What) {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 38:
                    switch (What) {
                        case 0: return 139;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 39:
                    switch (What) {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 40:
                    switch (What) {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 41:
                    switch (What) {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 42:
                    switch (What) {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 43:
                    switch (What) {
                        case 0: return 32;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return F_grayable.Count;
                        }
                    break;
                case 44:
                    switch (What) {
                        case 0: return 32;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return F_can_hide.Count;
                        }
                    break;
                case 45:
                    switch (What) {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 46:
                    switch (What) {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 47:
                    switch (What) {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 48:
                    switch (What) {
                        case 0: return 139;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 49:
                    switch (What) {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 50:
                    switch (What) {
                        case 0: return 32;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return F_stack_senders.Count;
                        }
                    break;
                case 51:
                    switch (What) {
                        case 0: return 139;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return F_stack_kinds.Count;
                        }
                    break;
                case 52:
                    switch (What) {
                        // queue_events and handling_events share 143, and both are collections
                        // created with St_event_q's none object.
                        case 0: return 143;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return F_queue_events.Count;
                        }
                    break;
                case 53:
                    switch (What) {
                        case 0: return 143;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return F_handling_events.Count;
                        }
                    break;
                case 54:
                    switch (What) {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 55:
                    switch (What) {
                        case 0: return 140;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 56:
                    switch (What) {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 57:
                    switch (What) {
                        case 0: return 27;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 58:
                    switch (What) {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 59:
                    switch (What) {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 60:
                    switch (What) {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 61:
                    switch (What) {
                        case 0: return 32;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 62:
                    switch (What) {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 63:
                    switch (What) {
                        // 164 belongs to Ask_size, which Do_init_fields_not_simple creates as a
                        // fresh St_point rather than pointing at a none object.
                        case 0: return 164;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 64:
                    switch (What) {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 65:
                    switch (What) {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 66:
                    switch (What) {
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 1;
                        case 3: return 1;
                        // All four DATA slots return DATA.Count from this class's static array.
                        // This method cannot tell them apart.
                        case 4: return DATA.Count;
                        }
                    break;
                case 67:
                    switch (What) {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 68:
                    switch (What) {
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 1;
                        case 3: return 1;
                        case 4: return DATA.Count;
                        }
                    break;
                case 69:
                    switch (What) {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 70:
                    switch (What) {
                        case 0: return 32;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 71:
                    switch (What) {
                        case 0: return 32;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 72:
                    switch (What) {
                        case 0: return 50;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                        }
                    break;
                case 73:
                    switch (What) {
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 1;
                        case 3: return 1;
                        case 4: return DATA.Count;
                        }
                    break;
                case 74:
                    switch (What) {
                        // PBox is the only slot with code 42, matching its start at C_Paintbox's
                        // none object.
                        case 0: return 42;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 75:
                    switch (What) {
                        case 0: return 34;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 76:
                    switch (What) {
                        case 0: return 34;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 77:
                    switch (What) {
                        case 0: return 34;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 78:
                    switch (What) {
                        // Source and Target, both started at C_Image's none object, give 8.
                        case 0: return 8;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 79:
                    switch (What) {
                        case 0: return 8;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 80:
                    switch (What) {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 81:
                    switch (What) {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                        }
                    break;
                case 82:
                    switch (What) {
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 1;
                        case 3: return 1;
                        case 4: return DATA.Count;
                        }
                    break;
                }
            // Reached for indices outside 0 to 82 and for What values other than 0 to 4, since
            // each inner switch breaks instead of returning.
            return 0;
        }

        /// <summary>
        /// Returns a string field by index. Index_in_array is ignored, so the DATA slots and the
        /// string collection aliases return an empty string, as every non-string slot does. The
        /// indices that return a field are exactly the eleven that RTTI_object_set_string writes.
        /// </summary>
        public override string RTTI_object_get_string (int index, int Index_in_array)
        {
            switch (index) {
                // Returns whatever was last stored in F_Alias, whether by Do_init_fields_simple or
                // through RTTI_object_set_string at index 0.
                case 0: return F_Alias; 
                case 1: return "";
                case 2: return "";
                case 3: return "";
                case 4: return "";
                case 5: return "";
                case 6: return F_local_caption; 
                case 7: return "";
                case 8: return "";
                case 9: return "";
                case 10: return "";
                case 11: return "";
                case 12: return "";
                case 13: return ""; 
                case 14: return "";
                case 15: return ""; 
                case 16: return ""; 
                case 17: return "";
                case 18: return ""; 
                case 19: return "";
                case 20: return ""; 
                case 21: return "";
                case 22: return "";
                case 23: return "";
                case 24: return "";
                case 25: return F_menu_alias; 
                case 26: return "";
                case 27: return "";
                case 28: return "";
                case 29: return "";
                case 30: return F_Current_column; 
                case 31: return "";
                case 32: return "";
                case 33: return ""; 
                case 34: return "";
                case 35: return "";
                case 36: return "";
                case 37: return "";
                case 38: return "";
                case 39: return "";
                case 40: return "";
                case 41: return "";
                case 42: return "";
                case 43: return "";
                case 44: return "";
                case 45: return "";
                case 46: return "";
                // Returns F_how_to_handle, which holds the literal from Do_init_fields_simple
                // until something replaces it.
                case 47: return F_how_to_handle; 
                case 48: return ""; 
                case 49: return F_Alias_current_event; 
                case 50: return "";
                case 51: return ""; 
                case 52: return "";
                case 53: return ""; 
                case 54: return "";
                case 55: return "";
                case 56: return ""; 
                case 57: return "";
                case 58: return "";
                case 59: return F_Answer; 
                case 60: return "";
                case 61: return "";
                case 62: return "";
                case 63: return ""; 
                case 64: return "";
                case 65: return F_Ask_caption; 
                case 66: return "";
                case 67: return ""; 
                case 68: return "";
                case 69: return F_Hint; 
                case 70: return "";
                case 71: return "";
                case 72: return "";
                case 73: return "";
                case 74: return "";
                case 75: return "";
                case 76: return "";
                case 77: return "";
                case 78: return "";
                case 79: return ""; 
                // This class's own path strings. Both start empty, from their declaration
                // initializers and again from Do_init_fields_simple.
                case 80: return F_Path_source; 
                case 81: return F_Path_dest; 
                case 82: return "";
                default: return "";
                }

        }

        /// <summary>
        /// Writes a boolean slot by index and returns true only when the index names one of the
        /// eighteen bool fields. For every other index, including out-of-range ones, nothing
        /// changes and false is returned. Index_in_array is not consulted.
        /// </summary>
        public override bool RTTI_object_set_bool (int index, bool Value, int Index_in_array)
        {
            switch (index) {
                case 0: break ;
                case 1: break ;
                case 2: break ;
                case 3: break ;
                // Assigns the field directly; no other field is changed alongside it.
                case 4: F_in_construct = Value; return true;
                case 5: break ;
                case 6: break ;
                case 7: F_No_frame = Value; return true;
                case 8: F_No_borders = Value; return true;
                case 9: F_Custom_colors = Value; return true;
                case 10: break ;
                case 11: break ;
                case 12: break ;
                case 13: break ;
                case 14: break ;
                case 15: break ;
                case 16: break ;
                case 17: break ;
                case 18: break ;
                case 19: F_local_form_visible = Value; return true;
                case 20: break ;
                case 21: F_Do_not_close = Value; return true;
                case 22: F_is_closed = Value; return true;
                case 23: F_Closed = Value; return true;
                case 24: break ;
                case 25: break ;
                case 26: F_tracking_menu_sel = Value; return true;
                case 27: break ;
                case 28: break ;
                case 29: break ;
                case 30: break ;
                case 31: break ;
                case 32: break ;
                case 33: break ;
                case 34: break ;
                case 35: break ;
                case 36: F_any_change_handling = Value; return true;
                case 37: break ;
                case 38: break ;
                case 39: F_need_any_change = Value; return true;
                case 40: break ;
                case 41: F_any_change_while_suspended = Value; return true;
                case 42: F_adjust_horizontal_controls = Value; return true;
                case 43: break ;
                case 44: break ;
                case 45: F_Can_stop_long_operation = Value; return true;
                case 46: break ;
                case 47: break ;
                case 48: break ;
                case 49: break ;
                case 50: break ;
                case 51: break ;
                case 52: break ;
                case 53: break ;
                case 54: F_loaded_bounds = Value; return true;
                case 55: break ;
                case 56: break ;
                case 57: break ;
                case 58: F_Ready = Value; return true;
                case 59: break ;
                case 60: break ;
                case 61: break ;
                case 62: break ;
                case 63: break ;
                case 64: F_Ask_app_name = Value; return true;
                case 65: break ;
                case 66: break ;
                case 67: F_Center = Value; return true;
                case 68: break ;
                case 69: break ;
                case 70: break ;
                case 71: break ;
                case 72: break ;
                case 73: break ;
                case 74: break ;
                case 75: break ;
                case 76: break ;
                case 77: break ;
                case 78: break ;
                case 79: break ;
                case 80: break ;
                case 81: break ;
                case 82: break ;
                }
            // Shared exit for every break above. A false result tells the caller that the index is
            // not a writable bool slot.
            return false;
        }

        /// <summary>
        /// Stores an integer by index and reports whether it did. Fifteen indices are accepted:
        /// most assign the long as given, and the four byte slots cast it down first.
        /// Index_in_array is not consulted.
        /// </summary>
        public override bool RTTI_object_set_int (int index, long Value, int Index_in_array)
        {
            switch (index) {
                case 0: break ;
                case 1: break ;
                case 2: F_Handle = Value; return true;
                case 3: break ;
                case 4: break ;
                case 5: F_local_window_handle = Value; return true;
                case 6: break ;
                case 7: break ;
                case 8: break ;
                case 9: break ;
                case 10: F_Custom_foreground = Value; return true;
                case 11: F_Custom_background = Value; return true;
                case 12: break ;
                case 13: break ;
                case 14: break ;
                case 15: break ;
                case 16: break ;
                case 17: break ;
                case 18: break ;
                case 19: break ;
                // The (byte) cast keeps only the low eight bits in the default unchecked context:
                // 300 is stored as 44, and -1 as 255. The same holds at indices 38, 48 and 55.
                case 20: F_reason_closing = (byte)Value; return true;
                case 21: break ;
                case 22: break ;
                case 23: break ;
                case 24: break ;
                case 25: break ;
                case 26: break ;
                case 27: break ;
                case 28: break ;
                case 29: break ;
                case 30: break ;
                case 31: break ;
                case 32: break ;
                case 33: break ;
                case 34: break ;
                case 35: F_count_sel_change = Value; return true;
                case 36: break ;
                case 37: F_level_event = Value; return true;
                case 38: F_level_inc_on_event_kind = (byte)Value; return true;
                case 39: break ;
                case 40: F_suspended_count = Value; return true;
                case 41: break ;
                case 42: break ;
                case 43: break ;
                case 44: break ;
                case 45: break ;
                // In_long_operation is an integer slot with code 3. The related
                // Can_stop_long_operation at 45 is a bool and goes through RTTI_object_set_bool.
                case 46: F_In_long_operation = Value; return true;
                case 47: break ;
                case 48: F_Current_event = (byte)Value; return true;
                case 49: break ;
                case 50: break ;
                case 51: break ;
                case 52: break ;
                case 53: break ;
                case 54: break ;
                case 55: F_local_form_state = (byte)Value; return true;
                case 56: F_in_process_count = Value; return true;
                case 57: break ;
                case 58: break ;
                case 59: break ;
                case 60: F_total_adj = Value; return true;
                case 61: break ;
                case 62: F_anchoring = Value; return true;
                case 63: break ;
                case 64: break ;
                case 65: break ;
                case 66: break ;
                case 67: break ;
                case 68: break ;
                case 69: break ;
                case 70: break ;
                case 71: break ;
                case 72: break ;
                case 73: break ;
                case 74: break ;
                case 75: break ;
                case 76: break ;
                case 77: break ;
                case 78: break ;
                case 79: break ;
                case 80: break ;
                case 81: break ;
                case 82: break ;
                }
            // Reached for every index without an assignment above, including out-of-range ones,
            // with no field changed.
            return false;
        }

        /// <summary>
        /// Writes a double into one of five real slots (want_width, want_height, min_w, min_h and
        /// r_vertical_wheel) and returns true. All other indices return false and change nothing.
        /// </summary>
        public override bool RTTI_object_set_real (int index, double Value, int Index_in_array)
        {
            switch (index) {
                case 0: break ;
                case 1: break ;
                case 2: break ;
                case 3: break ;
                case 4: break ;
                case 5: break ;
                case 6: break ;
                case 7: break ;
                case 8: break ;
                case 9: break ;
                case 10: break ;
                case 11: break ;
                case 12: break ;
                // Stored as given; this method does not compare it with min_w or min_h at 15 and
                // 16.
                case 13: F_want_width = Value; return true;
                case 14: F_want_height = Value; return true;
                case 15: F_min_w = Value; return true;
                case 16: F_min_h = Value; return true;
                case 17: break ;
                case 18: break ;
                case 19: break ;
                case 20: break ;
                case 21: break ;
                case 22: break ;
                case 23: break ;
                case 24: break ;
                case 25: break ;
                case 26: break ;
                case 27: break ;
                case 28: break ;
                case 29: break ;
                case 30: break ;
                case 31: break ;
                case 32: break ;
                case 33: F_r_vertical_wheel = Value; return true;
                case 34: break ;
                case 35: break ;
                case 36: break ;
                case 37: break ;
                case 38: break ;
                case 39: break ;
                case 40: break ;
                case 41: break ;
                case 42: break ;
                case 43: break ;
                case 44: break ;
                case 45: break ;
                case 46: break ;
                case 47: break ;
                case 48: break ;
                case 49: break ;
                case 50: break ;
                case 51: break ;
                case 52: break ;
                case 53: break ;
                case 54: break ;
                case 55: break ;
                case 56: break ;
                case 57: break ;
                case 58: break ;
                case 59: break ;
                case 60: break ;
                case 61: break ;
                case 62: break ;
                case 63: break ;
                case 64: break ;
                case 65: break ;
                case 66: break ;
                case 67: break ;
                case 68: break ;
                case 69: break ;
                case 70: break ;
                case 71: break ;
                case 72: break ;
                case 73: break ;
                case 74: break ;
                case 75: break ;
                case 76: break ;
                case 77: break ;
                case 78: break ;
                case 79: break ;
                case 80: break ;
                case 81: break ;
                case 82: break ;
                }
            return false;
        }

        /// <summary>
        /// Writes a string slot for the same eleven indices that RTTI_object_get_string returns. A
        /// set followed by a get at the same index gives back the stored value.
        /// </summary>
        public override bool RTTI_object_set_string (int index, string Value, int Index_in_array)
        {
            switch (index) {
                case 0: F_Alias = Value; return true ;
                case 1: break ;
                case 2: break ;
                case 3: break ;
                case 4: break ;
                case 5: break ;
                case 6: F_local_caption = Value; return true ;
                case 7: break ;
                case 8: break ;
                case 9: break ;
                case 10: break ;
                case 11: break ;
                case 12: break ;
                case 13: break ;
                case 14: break ;
                case 15: break ;
                case 16: break ;
                case 17: break ;
                case 18: break ;
                case 19: break ;
                case 20: break ;
                case 21: break ;
                case 22: break ;
                case 23: break ;
                case 24: break ;
                case 25: F_menu_alias = Value; return true ;
                case 26: break ;
                case 27: break ;
                case 28: break ;
                case 29: break ;
                case 30: F_Current_column = Value; return true ;
                case 31: break ;
                case 32: break ;
                case 33: break ;
                case 34: break ;
                case 35: break ;
                case 36: break ;
                case 37: break ;
                case 38: break ;
                case 39: break ;
                case 40: break ;
                case 41: break ;
                case 42: break ;
                case 43: break ;
                case 44: break ;
                case 45: break ;
                case 46: break ;
                // A value written here replaces the literal that Do_init_fields_simple puts into
                // F_how_to_handle.
                case 47: F_how_to_handle = Value; return true ;
                case 48: break ;
                case 49: F_Alias_current_event = Value; return true ;
                case 50: break ;
                case 51: break ;
                case 52: break ;
                case 53: break ;
                case 54: break ;
                case 55: break ;
                case 56: break ;
                case 57: break ;
                case 58: break ;
                case 59: F_Answer = Value; return true ;
                case 60: break ;
                case 61: break ;
                case 62: break ;
                case 63: break ;
                case 64: break ;
                case 65: F_Ask_caption = Value; return true ;
                case 66: break ;
                case 67: break ;
                case 68: break ;
                case 69: F_Hint = Value; return true ;
                case 70: break ;
                case 71: break ;
                case 72: break ;
                case 73: break ;
                case 74: break ;
                case 75: break ;
                case 76: break ;
                case 77: break ;
                case 78: break ;
                case 79: break ;
                // The two path strings are the only string fields this class adds. They are
                // written here, at 80 and 81.
                case 80: F_Path_source = Value; return true ;
                case 81: F_Path_dest = Value; return true ;
                case 82: break ;
                }
                // Indices without a string field, and out-of-range ones, end here with no change.
                return false;
        }

		/// <summary>
		/// Hides the base Write with a typed version. The getter casts the inherited write field,
		/// so it throws InvalidCastException if write holds an object of another type. New and
		/// New_nofields point write at the instance itself, and init_class_C_Dialog_replace points
		/// the none object's write at the dummy.
		/// </summary>
		public new C_Dialog_replace Write { get { return (C_Dialog_replace)write ;} set { this.write = value; } }
		/// <summary>
		/// Builds a fully initialised instance. The hard and weak Ref_obj wrappers come first
		/// because Do.This_obj is taken from weak_link.Obj. Write then points at the object itself,
		/// and the two init routines fill every field. The caller receives the hard link, not the
		/// object.
		/// </summary>
		public static Ref_obj New()
		{
			C_Dialog_replace Result=new C_Dialog_replace();
			// The hard link is created with 0 here and with 2 in New_nofields. The weak link gets
			// 1 in both.
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			// DO was set by the instance constructor, so this line sets This_obj on that method
			// object. It has to follow the weak_link assignment above it.
			Result.Do.This_obj = Result.weak_link.Obj;
			// Simple fields first, then object-valued ones. The second step reads other classes'
			// none objects, so those classes must be initialised before New is called.
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}

		/// <summary>
		/// Sets every scalar and string slot, inherited or own, to a start value: false, 0, 0.0 or
		/// an empty string. The exceptions are F_Can_stop_long_operation, F_Ask_app_name and
		/// F_Center, which start true, and F_how_to_handle, which gets a fixed literal.
		/// </summary>
		public static void Do_init_fields_simple(C_Dialog_replace Result)
		{
			Result.F_Alias = "";
			Result.F_Handle = 0;
			Result.F_in_construct = false;
			Result.F_local_window_handle = 0;
			Result.F_local_caption = "";
			Result.F_No_frame = false;
			Result.F_No_borders = false;
			Result.F_Custom_colors = false;
			Result.F_Custom_foreground = 0;
			Result.F_Custom_background = 0;
			Result.F_want_width = 0.0;
			Result.F_want_height = 0.0;
			Result.F_min_w = 0.0;
			Result.F_min_h = 0.0;
			Result.F_local_form_visible = false;
			Result.F_reason_closing = 0;
			Result.F_Do_not_close = false;
			Result.F_is_closed = false;
			Result.F_Closed = false;
			Result.F_menu_alias = "";
			Result.F_tracking_menu_sel = false;
			Result.F_Current_column = "";
			Result.F_r_vertical_wheel = 0.0;
			Result.F_count_sel_change = 0;
			Result.F_any_change_handling = false;
			Result.F_level_event = 0;
			Result.F_level_inc_on_event_kind = 0;
			Result.F_need_any_change = false;
			Result.F_suspended_count = 0;
			Result.F_any_change_while_suspended = false;
			Result.F_adjust_horizontal_controls = false;
			Result.F_Can_stop_long_operation = true;
			Result.F_In_long_operation = 0;
			// Fixed literal copied into each new instance and kept verbatim.
			// RTTI_object_set_string at index 47 can replace it.
			Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk";
			Result.F_Current_event = 0;
			Result.F_Alias_current_event = "";
			Result.F_loaded_bounds = false;
			Result.F_local_form_state = 0;
			Result.F_in_process_count = 0;
			Result.F_Ready = false;
			Result.F_Answer = "";
			Result.F_total_adj = 0;
			Result.F_anchoring = 0;
			Result.F_Ask_app_name = true;
			Result.F_Ask_caption = "";
			Result.F_Center = true;
			Result.F_Hint = "";
			// Repeats the empty-string initializers on the field declarations, so objects from New
			// and from New_nofields both start with empty paths.
			Result.F_Path_source = "";
			Result.F_Path_dest = "";
		}

		/// <summary>
		/// Fills every object-valued slot. Single references start at their class's none object,
		/// DynAObjHard collections are built with a none object's hard_link, and the form bounds,
		/// Key and Ask_size structures are created fresh with New.
		/// </summary>
		public static void Do_init_fields_not_simple(C_Dialog_replace Result)
		{
			// Each NoneObj_... read here is a static field of another class. If that class's init
			// has not run, the field is null and reading hard_link throws NullReferenceException.
			Result.F_Child=new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
			Result.F_local_form_bounds=C_Geometry.St_rect.New();
			Result.F_local_monitors=new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
			Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
			Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_columns=new DynAInt();
			Result.F_aliases=new DynAStr();
			Result.F_aligns=new DynABool();
			Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Key=C_Form.St_key_info.New();
			Result.F_grayable=new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_can_hide=new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_stack_senders=new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_stack_kinds=new DynAByte();
			Result.F_queue_events=new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
			Result.F_handling_events=new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
			Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
			Result.F_Ask_size=C_Geometry.St_point.New();
			Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
			Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
			Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
			// The six references declared in this class start at the none objects of C_Paintbox,
			// C_Button and C_Image.
			Result.F_PBox = C_Paintbox.NoneObj_C_Paintbox.hard_link;
			Result.F_B_Rename = C_Button.NoneObj_C_Button.hard_link;
			Result.F_B_Cancel = C_Button.NoneObj_C_Button.hard_link;
			Result.F_B_Delete_source = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Source = C_Image.NoneObj_C_Image.hard_link;
			Result.F_Target = C_Image.NoneObj_C_Image.hard_link;
		}

		/// <summary>
		/// Builds an instance without running either init routine, so fields keep only their
		/// declaration initializers; the two paths are empty strings. init_class_C_Dialog_replace
		/// uses it for both placeholders.
		/// </summary>
		public static Ref_obj New_nofields()
		{
			C_Dialog_replace Result=new C_Dialog_replace();
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}

		/// <summary>
		/// Same as New, then calls Owned_by on the new object with owner. The hard link from New is
		/// returned.
		/// </summary>
		public static Ref_obj New_owned(Ref_obj owner)
		{
		Ref_obj Result = New();
		Result.Obj.Owned_by(owner);
		return Result;
		}

		/// <summary>
		/// Creates the placeholder pair. It must run before NoneObj_C_Dialog_replace,
		/// DummyObj_C_Dialog_replace or NONE_obj_instance is used, since both statics stay null
		/// until then.
		/// </summary>
		public static void init_class_C_Dialog_replace()
		{
			NoneObj_C_Dialog_replace = (C_Dialog_replace)New_nofields().Obj;
			// A count of -1 together with Is_NONE_object marks this instance as the none object.
			NoneObj_C_Dialog_replace.hard_link.Count = -1;
			NoneObj_C_Dialog_replace.Is_NONE_object = true;
			DummyObj_C_Dialog_replace = (C_Dialog_replace)New_nofields().Obj;
			// Writes made through the none object's Write land on the dummy, leaving the none
			// object's own fields as New_nofields left them.
			NoneObj_C_Dialog_replace.write = DummyObj_C_Dialog_replace; 
			// Both placeholders swap the Methods_C_Dialog_replace from the constructor for a
			// Noneclass_C_Dialog_replace bound to themselves.
			NoneObj_C_Dialog_replace.DO = new Noneclass_C_Dialog_replace(NoneObj_C_Dialog_replace); 
			DummyObj_C_Dialog_replace.DO = new Noneclass_C_Dialog_replace(DummyObj_C_Dialog_replace); 
		}

		/// <summary>
		/// Links this class's none object to the base class's none object.
		/// </summary>
		public override AL4_object NONE_base_obj()
		{ return C_Dialog_common.NoneObj_C_Dialog_common; }

		/// <summary>
		/// Every instance returns the same hard link, that of the shared none object.
		/// </summary>
		public override Ref_obj NONE_obj_instance()
		{ return NoneObj_C_Dialog_replace.hard_link; }

		/// <summary>
		/// Typed view of DO. The cast throws InvalidCastException if DO holds a method object that
		/// is not a Methods_C_Dialog_replace.
		/// </summary>
		public new Methods_C_Dialog_replace Do { get { return (Methods_C_Dialog_replace)DO; } }
		/// <summary>
		/// Declaration initializers make these empty even for objects from New_nofields, which
		/// skips Do_init_fields_simple.
		/// </summary>
		public string F_Path_source = "";
		public string F_Path_dest = "";
		/// <summary>
		/// Every instance gets its own Methods_C_Dialog_replace bound to itself at construction.
		/// New later sets its This_obj from the weak link.
		/// </summary>
		public C_Dialog_replace() : base() { this.DO = new Methods_C_Dialog_replace(this); }
		/// <summary>
		/// Draws the size of image X_im as text, such as 640 x 480, on canvas X_c near rectangle
		/// X_dest. The text goes down twice: first at the start point with the canvas's current
		/// foreground, then one pixel less in both coordinates with a fixed foreground value. The
		/// original foreground is restored afterwards.
		/// </summary>
		public static void M_draw_size(Ref_obj X_c, Ref_obj X_dest, Ref_obj X_im)
		{
			// Working point for this method, released by Discard_struct in the outer finally.
			Ref_obj X_dp = C_Geometry.St_point.New();
			// The outer try makes X_dp.Discard_struct run on the way out, whether the drawing
			// finishes or throws.
			try 
			{
				// The start x is 2 beyond the x of X_dest's location, but y is a constant 2 that
				// ignores X_dest's y. For a rectangle at (10, 40), the text starts at (12, 2).
				AL4_object.Object_assign_hard(ref X_dp, C_Geometry.M_Pt(2.0+((C_Geometry.St_point)((C_Geometry.St_rect)X_dest.Obj).f_Loc.Obj).f_X, 2.0).Obj);
				// The point built by M_Pt is assigned hard into X_dp, and Ref_dec_hard is then
				// called on X_dp; the same pair follows the offset below. The first copy of the
				// text is drawn at this point.
				X_dp.Ref_dec_hard();
				((C_Canvas)X_c.Obj).Do.M_Text(X_dp, AL4_system.Str(((C_Image)X_im.Obj).F_Width)+" x "+AL4_system.Str(((C_Image)X_im.Obj).F_Height));
				// The current foreground is read before the inner try so that the finally can
				// restore it even if the offset or the second draw throws. Reads go through Obj
				// and writes through Obj.write.
				long X_Tmp_props_8 = ((C_Canvas)X_c.Obj).F_Foreground;
				// Inside this try the foreground holds the fixed value, and the finally puts the
				// saved value back whatever happens.
				try 
				{
					((C_Canvas)X_c.Obj.write).F_Foreground = 4294967295L;
					// Subtracts one pixel, converted to points by M_Pixels_to_points, from both
					// coordinates. If a pixel converts to 0.75 points, (12, 2) becomes (11.25,
					// 1.25).
					AL4_object.Object_assign_hard(ref X_dp, C_Geometry.M_Offset(X_dp, -C_Canvas.M_Pixels_to_points(1.0), -C_Canvas.M_Pixels_to_points(1.0)).Obj);
					// Same assign-and-release pair as above. The same width x height string is
					// then drawn at the shifted point with the fixed foreground, so the two copies
					// overlap one pixel apart.
					X_dp.Ref_dec_hard();
					((C_Canvas)X_c.Obj).Do.M_Text(X_dp, AL4_system.Str(((C_Image)X_im.Obj).F_Width)+" x "+AL4_system.Str(((C_Image)X_im.Obj).F_Height));
				}  
				finally { ((C_Canvas)X_c.Obj.write).F_Foreground = X_Tmp_props_8;
				} 
			}  
			finally { X_dp.Discard_struct(); 
			} 
		}

		/// <summary>
		/// Runs once, before the class's statics are first used, and sets
		/// First_localize_item_C_Dialog_replace and DATA.
		/// </summary>
		static C_Dialog_replace()
		{
			First_localize_item_C_Dialog_replace = 162;
			// DATA gets a single entry, and every DATA slot in RTTI_object_info_field reports the
			// Count of this one array.
			DATA = new FixAStr(new String[]
				{""}
			);
		}

	}

}
