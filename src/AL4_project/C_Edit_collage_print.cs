/*
 * Holds the state of a form that lays out image cards for printing, and lets other code read and
 * write its members by numeric index. The class adds its own paint box, buttons, timers, print
 * dialog, card and selection arrays, scale and mouse drag and resize state to the members it gets
 * from C_Form_common. Every index switch covers 0 to 99, and indices 72 to 99 are this class's own
 * members. New builds an instance, wires its links and methods object, then fills the fields,
 * pointing object fields at NONE placeholders, so each referenced type's init_class must run
 * first. The nested St_card holds one card and can clone itself.
 */
using AL4;
namespace AL4_project {
/// <summary>
/// The class's behaviour is reached through Do, which returns the methods object that the
/// constructor installs as DO. The overrides here only describe and set fields by index.
/// </summary>
public class C_Edit_collage_print: C_Form_common {
 public static int First_localize_item_C_Edit_collage_print= 119;
 /// <summary>
 /// Returns a constant type code for this class that does not depend on any instance state.
 /// </summary>
 public override int RTTI_object_type() {
  return 88;
 }
 /// <summary>
 /// Must equal the number of indices the switch methods below handle. They cover 0 to 99, and any
 /// index of 100 or more falls to their default result.
 /// </summary>
 public override int RTTI_object_field_count() {
  return 100;
 }
 /// <summary>
 /// Maps a field index to its name through a flat switch, and any index outside 0 to 99 gives the
 /// empty string. For example, index 85 gives "Cards" and index 72 gives "PBox", the first member
 /// declared in this class. The name "DATA" appears at 66, 71 and 99, so a name does not pick out a
 /// single index.
 /// </summary>
 public override string RTTI_object_field_name(int index) {
  int a= index;
  switch(a) {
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
  case 66: return "DATA";
  case 67: return "Hint";
  case 68: return "on_wh";
  case 69: return "reactivate";
  case 70: return "timer_reactivate";
  case 71: return "DATA";
  case 72: return "PBox";
  case 73: return "B_Selection";
  case 74: return "B_Flip";
  case 75: return "B_Print";
  case 76: return "B_Save";
  case 77: return "B_Select";
  case 78: return "B_Add_text";
  case 79: return "B_Zoom";
  case 80: return "Timer_press_P";
  case 81: return "Main_";
  case 82: return "total_id";
  case 83: return "All_im";
  case 84: return "All_gr";
  case 85: return "Cards";
  case 86: return "Selected";
  case 87: return "Print_dialog";
  case 88: return "scale";
  case 89: return "down_pos";
  case 90: return "down_button";
  case 91: return "want_dragging";
  case 92: return "dragging";
  case 93: return "down_card_pos";
  case 94: return "last_down_pos";
  case 95: return "last_down_mouse";
  case 96: return "want_resize";
  case 97: return "resizing";
  case 98: return "resize_corner";
  case 99: return "DATA";
  default: return "";
  }
 }
 /// <summary>
 /// Answers five questions per field, chosen by What. What 0 returns a type code. What 1 is 1 for
 /// array members and 0 otherwise. What 2 is 1 only for the three DATA entries. What 3 is 1 exactly
 /// for the entries whose name starts with a capital letter. What 4 returns the current element
 /// count of array members and 0 otherwise. An unknown index, or a What outside 0 to 4, ends at the
 /// final return 0.
 /// </summary>
 public override int RTTI_object_info_field(int index, int What) {
  int a;
  switch(index) {
  case 0:
   switch(What) {
   case 0: return 5;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   // The break leaves the outer switch, so an unhandled What for this index also returns 0 at the
   // end.
   break;
  case 1:
   switch(What) {
   case 0: return 32;
   case 1: return 1;
   case 2: return 0;
   case 3: return 1;
   // The count is read live from the field, so the answer follows the array as it grows. With two
   // children, What 4 gives 2.
   case 4: return F_Child.Count;
   }
   break;
  case 2:
   switch(What) {
   case 0: return 3;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 3:
   switch(What) {
   case 0: return 25;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 4:
   switch(What) {
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 5:
   switch(What) {
   case 0: return 3;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 6:
   switch(What) {
   case 0: return 5;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 7:
   switch(What) {
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 8:
   switch(What) {
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 9:
   switch(What) {
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 10:
   switch(What) {
   case 0: return 3;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 11:
   switch(What) {
   case 0: return 3;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 12:
   switch(What) {
   case 0: return 165;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 13:
   switch(What) {
   case 0: return 4;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 14:
   switch(What) {
   case 0: return 4;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 15:
   switch(What) {
   case 0: return 4;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 16:
   switch(What) {
   case 0: return 4;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 17:
   switch(What) {
   case 0: return 165;
   case 1: return 1;
   case 2: return 0;
   case 3: return 0;
   case 4: return F_local_monitors.Count;
   }
   break;
  case 18:
   switch(What) {
   case 0: return 32;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 19:
   switch(What) {
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 20:
   switch(What) {
   case 0: return 133;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 21:
   switch(What) {
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 22:
   switch(What) {
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 23:
   switch(What) {
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 24:
   switch(What) {
   case 0: return 27;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 25:
   switch(What) {
   case 0: return 5;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 26:
   switch(What) {
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 27:
   switch(What) {
   case 0: return 3;
   case 1: return 1;
   case 2: return 0;
   case 3: return 0;
   case 4: return F_columns.Count;
   }
   break;
  case 28:
   switch(What) {
   case 0: return 5;
   case 1: return 1;
   case 2: return 0;
   case 3: return 0;
   case 4: return F_aliases.Count;
   }
   break;
  case 29:
   switch(What) {
   case 0: return 117;
   case 1: return 1;
   case 2: return 0;
   case 3: return 0;
   case 4: return F_aligns.Count;
   }
   break;
  case 30:
   switch(What) {
   case 0: return 5;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 31:
   switch(What) {
   case 0: return 34;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 32:
   switch(What) {
   case 0: return 34;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 33:
   switch(What) {
   case 0: return 4;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 34:
   switch(What) {
   case 0: return 142;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 35:
   switch(What) {
   case 0: return 3;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 36:
   switch(What) {
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 37:
   switch(What) {
   case 0: return 3;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 38:
   switch(What) {
   case 0: return 139;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 39:
   switch(What) {
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 40:
   switch(What) {
   case 0: return 3;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 41:
   switch(What) {
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 42:
   switch(What) {
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 43:
   switch(What) {
   case 0: return 32;
   case 1: return 1;
   case 2: return 0;
   case 3: return 0;
   case 4: return F_grayable.Count;
   }
   break;
  case 44:
   switch(What) {
   case 0: return 32;
   case 1: return 1;
   case 2: return 0;
   case 3: return 0;
   case 4: return F_can_hide.Count;
   }
   break;
  case 45:
   switch(What) {
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 46:
   switch(What) {
   case 0: return 3;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 47:
   switch(What) {
   case 0: return 5;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 48:
   switch(What) {
   case 0: return 139;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 49:
   switch(What) {
   case 0: return 5;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 50:
   switch(What) {
   case 0: return 32;
   case 1: return 1;
   case 2: return 0;
   case 3: return 0;
   case 4: return F_stack_senders.Count;
   }
   break;
  case 51:
   switch(What) {
   case 0: return 139;
   case 1: return 1;
   case 2: return 0;
   case 3: return 0;
   case 4: return F_stack_kinds.Count;
   }
   break;
  case 52:
   switch(What) {
   case 0: return 143;
   case 1: return 1;
   case 2: return 0;
   case 3: return 0;
   case 4: return F_queue_events.Count;
   }
   break;
  case 53:
   switch(What) {
   case 0: return 143;
   case 1: return 1;
   case 2: return 0;
   case 3: return 0;
   case 4: return F_handling_events.Count;
   }
   break;
  case 54:
   switch(What) {
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 55:
   switch(What) {
   case 0: return 140;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 56:
   switch(What) {
   case 0: return 3;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 57:
   switch(What) {
   case 0: return 27;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 58:
   switch(What) {
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 59:
   switch(What) {
   case 0: return 5;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 60:
   // From index 60 on, What is first copied into the local a. The result is the same as switching
   // on What directly.
   a= What;
   switch(a) {
   case 0: return 3;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 61:
   a= What;
   switch(a) {
   case 0: return 32;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 62:
   a= What;
   switch(a) {
   case 0: return 3;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 63:
   a= What;
   switch(a) {
   case 0: return 164;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 64:
   a= What;
   switch(a) {
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 65:
   a= What;
   switch(a) {
   case 0: return 5;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 66:
   a= What;
   switch(a) {
   case 0: return 5;
   case 1: return 1;
   case 2: return 1;
   case 3: return 1;
   // DATA is static, so every instance reports the same count here, and indices 71 and 99 give the
   // same answer.
   case 4: return DATA.Count;
   }
   break;
  case 67:
   a= What;
   switch(a) {
   case 0: return 5;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 68:
   a= What;
   switch(a) {
   case 0: return 32;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 69:
   a= What;
   switch(a) {
   case 0: return 32;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 70:
   a= What;
   switch(a) {
   case 0: return 50;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 71:
   a= What;
   switch(a) {
   case 0: return 5;
   case 1: return 1;
   case 2: return 1;
   case 3: return 1;
   case 4: return DATA.Count;
   }
   break;
  // Indices 72 to 98 describe the members declared in this class, in the same order as the name
  // table.
  case 72:
   a= What;
   switch(a) {
   case 0: return 42;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 73:
   a= What;
   switch(a) {
   case 0: return 34;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 74:
   a= What;
   switch(a) {
   case 0: return 34;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 75:
   a= What;
   switch(a) {
   case 0: return 34;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 76:
   a= What;
   switch(a) {
   case 0: return 34;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 77:
   a= What;
   switch(a) {
   case 0: return 34;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 78:
   a= What;
   switch(a) {
   case 0: return 34;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 79:
   a= What;
   switch(a) {
   case 0: return 34;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 80:
   a= What;
   switch(a) {
   case 0: return 50;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 81:
   a= What;
   switch(a) {
   case 0: return 6;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 82:
   a= What;
   switch(a) {
   case 0: return 3;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 83:
   a= What;
   switch(a) {
   case 0: return 8;
   case 1: return 1;
   case 2: return 0;
   case 3: return 1;
   case 4: return F_All_im.Count;
   }
   break;
  case 84:
   a= What;
   switch(a) {
   case 0: return 56;
   case 1: return 1;
   case 2: return 0;
   case 3: return 1;
   case 4: return F_All_gr.Count;
   }
   break;
  case 85:
   a= What;
   switch(a) {
   // Cards reports its live element count, for example 3 once three cards are stored, and What 1
   // marks it as an array.
   case 0: return 189;
   case 1: return 1;
   case 2: return 0;
   case 3: return 1;
   case 4: return F_Cards.Count;
   }
   break;
  case 86:
   a= What;
   switch(a) {
   case 0: return 3;
   case 1: return 1;
   case 2: return 0;
   case 3: return 1;
   case 4: return F_Selected.Count;
   }
   break;
  case 87:
   a= What;
   switch(a) {
   case 0: return 109;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   }
   break;
  case 88:
   a= What;
   switch(a) {
   case 0: return 4;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 89:
   a= What;
   switch(a) {
   case 0: return 164;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 90:
   a= What;
   switch(a) {
   case 0: return 137;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 91:
   a= What;
   switch(a) {
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 92:
   a= What;
   switch(a) {
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 93:
   a= What;
   switch(a) {
   case 0: return 165;
   case 1: return 1;
   case 2: return 0;
   case 3: return 0;
   // down_card_pos is also an array, so What 4 returns its current count just as for Cards.
   case 4: return F_down_card_pos.Count;
   }
   break;
  case 94:
   a= What;
   switch(a) {
   case 0: return 164;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 95:
   a= What;
   switch(a) {
   case 0: return 164;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 96:
   a= What;
   switch(a) {
   case 0: return 3;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 97:
   a= What;
   switch(a) {
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 98:
   a= What;
   switch(a) {
   case 0: return 3;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   }
   break;
  case 99:
   a= What;
   switch(a) {
   case 0: return 5;
   case 1: return 1;
   case 2: return 1;
   case 3: return 1;
   case 4: return DATA.Count;
   }
   break;
  }
  // Reached for a negative index, an index above 99, or any What that a case does not handle.
  return 0;
 }
 /// <summary>
 /// Reads back string members and returns "" for every other index. It covers exactly the nine
 /// indices that RTTI_object_set_string writes. Index_in_array is not read, so the DATA entries
 /// yield "" rather than an element.
 /// </summary>
 public override string RTTI_object_get_string(int index, int Index_in_array) {
  int a= index;
  switch(a) {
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
  // Returns whatever string is stored, starting with the fixed value set in Do_init_fields_simple.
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
  case 67: return F_Hint;
  case 68: return "";
  case 69: return "";
  case 70: return "";
  case 71: return "";
  // None of the class's own members from 72 to 99 is a string, so all of them give "".
  case 72: return "";
  case 73: return "";
  case 74: return "";
  case 75: return "";
  case 76: return "";
  case 77: return "";
  case 78: return "";
  case 79: return "";
  case 80: return "";
  case 81: return "";
  case 82: return "";
  case 83: return "";
  case 84: return "";
  case 85: return "";
  case 86: return "";
  case 87: return "";
  case 88: return "";
  case 89: return "";
  case 90: return "";
  case 91: return "";
  case 92: return "";
  case 93: return "";
  case 94: return "";
  case 95: return "";
  case 96: return "";
  case 97: return "";
  case 98: return "";
  case 99: return "";
  default: return "";
  }
 }
 /// <summary>
 /// Assigns Value to the boolean member at index and returns true. For any other index it changes
 /// nothing and returns false, so a caller can tell the value was not taken. Index_in_array is not
 /// read. For example, index 92 sets F_dragging, while index 90, a byte, returns false.
 /// </summary>
 public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
  int a= index;
  switch(a) {
  case 0: return false;
  case 1: return false;
  case 2: return false;
  case 3: return false;
  // in_construct is settable although its name is lowercase. Settability does not follow the
  // capital-letter flag that RTTI_object_info_field reports for What 3.
  case 4: F_in_construct= Value; return true;
  case 5: return false;
  case 6: return false;
  case 7: F_No_frame= Value; return true;
  case 8: F_No_borders= Value; return true;
  case 9: F_Custom_colors= Value; return true;
  case 10: return false;
  case 11: return false;
  case 12: return false;
  case 13: return false;
  case 14: return false;
  case 15: return false;
  case 16: return false;
  case 17: return false;
  case 18: return false;
  case 19: F_local_form_visible= Value; return true;
  case 20: return false;
  case 21: F_Do_not_close= Value; return true;
  case 22: F_is_closed= Value; return true;
  case 23: F_Closed= Value; return true;
  case 24: return false;
  case 25: return false;
  case 26: F_tracking_menu_sel= Value; return true;
  case 27: return false;
  case 28: return false;
  case 29: return false;
  case 30: return false;
  case 31: return false;
  case 32: return false;
  case 33: return false;
  case 34: return false;
  case 35: return false;
  case 36: F_any_change_handling= Value; return true;
  case 37: return false;
  case 38: return false;
  case 39: F_need_any_change= Value; return true;
  case 40: return false;
  case 41: F_any_change_while_suspended= Value; return true;
  case 42: F_adjust_horizontal_controls= Value; return true;
  case 43: return false;
  case 44: return false;
  case 45: F_Can_stop_long_operation= Value; return true;
  case 46: return false;
  case 47: return false;
  case 48: return false;
  case 49: return false;
  case 50: return false;
  case 51: return false;
  case 52: return false;
  case 53: return false;
  case 54: F_loaded_bounds= Value; return true;
  case 55: return false;
  case 56: return false;
  case 57: return false;
  case 58: F_Ready= Value; return true;
  case 59: return false;
  case 60: return false;
  case 61: return false;
  case 62: return false;
  case 63: return false;
  case 64: F_Ask_app_name= Value; return true;
  case 65: return false;
  case 66: return false;
  case 67: return false;
  case 68: return false;
  case 69: return false;
  case 70: return false;
  case 71: return false;
  case 72: return false;
  case 73: return false;
  case 74: return false;
  case 75: return false;
  case 76: return false;
  case 77: return false;
  case 78: return false;
  case 79: return false;
  case 80: return false;
  case 81: return false;
  case 82: return false;
  case 83: return false;
  case 84: return false;
  case 85: return false;
  case 86: return false;
  case 87: return false;
  case 88: return false;
  case 89: return false;
  case 90: return false;
  // The class's own boolean members are 91, 92 and 97. Index 96, want_resize, is a long and goes
  // through RTTI_object_set_int instead.
  case 91: F_want_dragging= Value; return true;
  case 92: F_dragging= Value; return true;
  case 93: return false;
  case 94: return false;
  case 95: return false;
  case 96: return false;
  case 97: F_resizing= Value; return true;
  case 98: return false;
  case 99: return false;
  default: return false;
  }
 }
 /// <summary>
 /// Takes any integer as a long, stores it in the integer member at index and returns true, or
 /// returns false for members that are not integers. Members declared as byte (indices 20, 38, 48,
 /// 55 and 90) are narrowed by a cast. In an unchecked context the cast keeps only the low 8 bits,
 /// so 300 becomes 44 and -1 becomes 255.
 /// </summary>
 public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) {
  int a= index;
  switch(a) {
  case 0: return false;
  case 1: return false;
  // Handle is a long, so it is stored without narrowing.
  case 2: F_Handle= Value; return true;
  case 3: return false;
  case 4: return false;
  case 5: F_local_window_handle= Value; return true;
  case 6: return false;
  case 7: return false;
  case 8: return false;
  case 9: return false;
  case 10: F_Custom_foreground= Value; return true;
  case 11: F_Custom_background= Value; return true;
  case 12: return false;
  case 13: return false;
  case 14: return false;
  case 15: return false;
  case 16: return false;
  case 17: return false;
  case 18: return false;
  case 19: return false;
  // reason_closing is a byte, so a Value of 257 is stored as 1.
  case 20: F_reason_closing= (byte) Value; return true;
  case 21: return false;
  case 22: return false;
  case 23: return false;
  case 24: return false;
  case 25: return false;
  case 26: return false;
  case 27: return false;
  case 28: return false;
  case 29: return false;
  case 30: return false;
  case 31: return false;
  case 32: return false;
  case 33: return false;
  case 34: return false;
  case 35: F_count_sel_change= Value; return true;
  case 36: return false;
  case 37: F_level_event= Value; return true;
  case 38: F_level_inc_on_event_kind= (byte) Value; return true;
  case 39: return false;
  case 40: F_suspended_count= Value; return true;
  case 41: return false;
  case 42: return false;
  case 43: return false;
  case 44: return false;
  case 45: return false;
  case 46: F_In_long_operation= Value; return true;
  case 47: return false;
  case 48: F_Current_event= (byte) Value; return true;
  case 49: return false;
  case 50: return false;
  case 51: return false;
  case 52: return false;
  case 53: return false;
  case 54: return false;
  case 55: F_local_form_state= (byte) Value; return true;
  case 56: F_in_process_count= Value; return true;
  case 57: return false;
  case 58: return false;
  case 59: return false;
  case 60: F_total_adj= Value; return true;
  case 61: return false;
  case 62: F_anchoring= Value; return true;
  case 63: return false;
  case 64: return false;
  case 65: return false;
  case 66: return false;
  case 67: return false;
  case 68: return false;
  case 69: return false;
  case 70: return false;
  case 71: return false;
  case 72: return false;
  case 73: return false;
  case 74: return false;
  case 75: return false;
  case 76: return false;
  case 77: return false;
  case 78: return false;
  case 79: return false;
  case 80: return false;
  case 81: return false;
  case 82: F_total_id= Value; return true;
  case 83: return false;
  case 84: return false;
  case 85: return false;
  case 86: return false;
  case 87: return false;
  case 88: return false;
  case 89: return false;
  // down_button is a byte, so the same 8-bit narrowing applies here.
  case 90: F_down_button= (byte) Value; return true;
  case 91: return false;
  case 92: return false;
  case 93: return false;
  case 94: return false;
  case 95: return false;
  // want_resize starts at -1 in Do_init_fields_simple, and any long value, including -1 again, can
  // be stored here.
  case 96: F_want_resize= Value; return true;
  case 97: return false;
  case 98: F_resize_corner= Value; return true;
  case 99: return false;
  default: return false;
  }
 }
 /// <summary>
 /// Stores a double into the real-valued members: the wanted and minimum sizes at 13 to 16, the
 /// wheel value at 33 and the scale at 88. Every other index is left unchanged and returns false.
 /// </summary>
 public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
  int a= index;
  switch(a) {
  case 0: return false;
  case 1: return false;
  case 2: return false;
  case 3: return false;
  case 4: return false;
  case 5: return false;
  case 6: return false;
  case 7: return false;
  case 8: return false;
  case 9: return false;
  case 10: return false;
  case 11: return false;
  case 12: return false;
  case 13: F_want_width= Value; return true;
  case 14: F_want_height= Value; return true;
  case 15: F_min_w= Value; return true;
  case 16: F_min_h= Value; return true;
  case 17: return false;
  case 18: return false;
  case 19: return false;
  case 20: return false;
  case 21: return false;
  case 22: return false;
  case 23: return false;
  case 24: return false;
  case 25: return false;
  case 26: return false;
  case 27: return false;
  case 28: return false;
  case 29: return false;
  case 30: return false;
  case 31: return false;
  case 32: return false;
  case 33: F_r_vertical_wheel= Value; return true;
  case 34: return false;
  case 35: return false;
  case 36: return false;
  case 37: return false;
  case 38: return false;
  case 39: return false;
  case 40: return false;
  case 41: return false;
  case 42: return false;
  case 43: return false;
  case 44: return false;
  case 45: return false;
  case 46: return false;
  case 47: return false;
  case 48: return false;
  case 49: return false;
  case 50: return false;
  case 51: return false;
  case 52: return false;
  case 53: return false;
  case 54: return false;
  case 55: return false;
  case 56: return false;
  case 57: return false;
  case 58: return false;
  case 59: return false;
  case 60: return false;
  case 61: return false;
  case 62: return false;
  case 63: return false;
  case 64: return false;
  case 65: return false;
  case 66: return false;
  case 67: return false;
  case 68: return false;
  case 69: return false;
  case 70: return false;
  case 71: return false;
  case 72: return false;
  case 73: return false;
  case 74: return false;
  case 75: return false;
  case 76: return false;
  case 77: return false;
  case 78: return false;
  case 79: return false;
  case 80: return false;
  case 81: return false;
  case 82: return false;
  case 83: return false;
  case 84: return false;
  case 85: return false;
  case 86: return false;
  case 87: return false;
  // No range check is made, so zero or a negative scale is stored as given.
  case 88: F_scale= Value; return true;
  case 89: return false;
  case 90: return false;
  case 91: return false;
  case 92: return false;
  case 93: return false;
  case 94: return false;
  case 95: return false;
  case 96: return false;
  case 97: return false;
  case 98: return false;
  case 99: return false;
  default: return false;
  }
 }
 /// <summary>
 /// Sets the same nine string members that RTTI_object_get_string reads. The switch has no default
 /// branch, so indices outside 0 to 99 fall through to the final return false.
 /// </summary>
 public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
  int a= index;
  switch(a) {
  // Any string, including null, is stored as given, with no check here.
  case 0: F_Alias= Value; return true;
  case 1: return false;
  case 2: return false;
  case 3: return false;
  case 4: return false;
  case 5: return false;
  case 6: F_local_caption= Value; return true;
  case 7: return false;
  case 8: return false;
  case 9: return false;
  case 10: return false;
  case 11: return false;
  case 12: return false;
  case 13: return false;
  case 14: return false;
  case 15: return false;
  case 16: return false;
  case 17: return false;
  case 18: return false;
  case 19: return false;
  case 20: return false;
  case 21: return false;
  case 22: return false;
  case 23: return false;
  case 24: return false;
  case 25: F_menu_alias= Value; return true;
  case 26: return false;
  case 27: return false;
  case 28: return false;
  case 29: return false;
  case 30: F_Current_column= Value; return true;
  case 31: return false;
  case 32: return false;
  case 33: return false;
  case 34: return false;
  case 35: return false;
  case 36: return false;
  case 37: return false;
  case 38: return false;
  case 39: return false;
  case 40: return false;
  case 41: return false;
  case 42: return false;
  case 43: return false;
  case 44: return false;
  case 45: return false;
  case 46: return false;
  case 47: F_how_to_handle= Value; return true;
  case 48: return false;
  case 49: F_Alias_current_event= Value; return true;
  case 50: return false;
  case 51: return false;
  case 52: return false;
  case 53: return false;
  case 54: return false;
  case 55: return false;
  case 56: return false;
  case 57: return false;
  case 58: return false;
  case 59: F_Answer= Value; return true;
  case 60: return false;
  case 61: return false;
  case 62: return false;
  case 63: return false;
  case 64: return false;
  case 65: F_Ask_caption= Value; return true;
  case 66: return false;
  case 67: F_Hint= Value; return true;
  case 68: return false;
  case 69: return false;
  case 70: return false;
  case 71: return false;
  case 72: return false;
  case 73: return false;
  case 74: return false;
  case 75: return false;
  case 76: return false;
  case 77: return false;
  case 78: return false;
  case 79: return false;
  case 80: return false;
  case 81: return false;
  case 82: return false;
  case 83: return false;
  case 84: return false;
  case 85: return false;
  case 86: return false;
  case 87: return false;
  case 88: return false;
  case 89: return false;
  case 90: return false;
  case 91: return false;
  case 92: return false;
  case 93: return false;
  case 94: return false;
  case 95: return false;
  case 96: return false;
  case 97: return false;
  case 98: return false;
  case 99: return false;
  }
  return false;
 }
 /// <summary>
 /// Typed view of the base field write. The getter casts, so it throws InvalidCastException if
 /// write holds another type. For the NONE object, write is the Dummy object set in init_class.
 /// </summary>
 public C_Edit_collage_print Write {
  get {
   return (C_Edit_collage_print) write;
  }
  set {
   write= value;
  }
 }
 /// <summary>
 /// Placeholder instance that init_class_C_Edit_collage_print creates; it is null until then.
 /// </summary>
 public static C_Edit_collage_print NoneObj_C_Edit_collage_print;
 /// <summary>
 /// Second placeholder. The NONE object's write points here, so writes made through NONE's Write
 /// change this object and leave NONE itself unchanged.
 /// </summary>
 public static C_Edit_collage_print DummyObj_C_Edit_collage_print;
 /// <summary>
 /// Creates a working instance. It builds the hard and weak links, points Write at the object
 /// itself and gives the methods object the weak link's target. It then fills simple fields before
 /// object fields and returns the hard link. Do already exists at this point because the
 /// constructor creates DO.
 /// </summary>
 public static Ref_obj New() {
 C_Edit_collage_print Result= new C_Edit_collage_print();
 Result.hard_link=       new Ref_obj(Result,0);
 Result.weak_link=       new Ref_obj(Result,1);
 Result.Write= Result;
 // In this file, weak_link is read only to reach the object for Do, while the hard link is what
 // New returns.
 Result.Do.This_obj= Result.weak_link.Obj;
 // simple fields
 Do_init_fields_simple(Result);
 // not simple fields
 Do_init_fields_not_simple(Result);
 return Result.hard_link;
}
 /// <summary>
 /// Gives every value-type and string member its starting value. Most start at zero, false or "",
 /// but Can_stop_long_operation and Ask_app_name start true, scale starts at 1.0 and want_resize
 /// starts at -1.
 /// </summary>
 public static void Do_init_fields_simple(C_Edit_collage_print Result) {
 Result.F_Alias= "";
 Result.F_Handle= 0;
 Result.F_in_construct= false;
 Result.F_local_window_handle= 0;
 Result.F_local_caption= "";
 Result.F_No_frame= false;
 Result.F_No_borders= false;
 Result.F_Custom_colors= false;
 Result.F_Custom_foreground= 0;
 Result.F_Custom_background= 0;
 Result.F_want_width= 0;
 Result.F_want_height= 0;
 Result.F_min_w= 0;
 Result.F_min_h= 0;
 Result.F_local_form_visible= false;
 Result.F_reason_closing= 0;
 Result.F_Do_not_close= false;
 Result.F_is_closed= false;
 Result.F_Closed= false;
 Result.F_menu_alias= "";
 Result.F_tracking_menu_sel= false;
 Result.F_Current_column= "";
 Result.F_r_vertical_wheel= 0.0;
 Result.F_count_sel_change= 0;
 Result.F_any_change_handling= false;
 Result.F_level_event= 0;
 Result.F_level_inc_on_event_kind= 0;
 Result.F_need_any_change= false;
 Result.F_suspended_count= 0;
 Result.F_any_change_while_suspended= false;
 Result.F_adjust_horizontal_controls= false;
 Result.F_Can_stop_long_operation= true;
 Result.F_In_long_operation= 0;
 // This starting value is stored verbatim; this file only keeps it and returns it through the
 // index accessors.
 Result.F_how_to_handle= "kiiqiqqqqqssssskkkqkkiiiqqk";
 Result.F_Current_event= 0;
 Result.F_Alias_current_event= "";
 Result.F_loaded_bounds= false;
 Result.F_local_form_state= 0;
 Result.F_in_process_count= 0;
 Result.F_Ready= false;
 Result.F_Answer= "";
 Result.F_total_adj= 0;
 Result.F_anchoring= 0;
 Result.F_Ask_app_name= true;
 Result.F_Ask_caption= "";
 Result.F_Hint= "";
 Result.F_total_id= 0;
 Result.F_scale= 1.0;
 Result.F_down_button= 0;
 Result.F_want_dragging= false;
 Result.F_dragging= false;
 Result.F_want_resize= -1;
 Result.F_resizing= false;
 Result.F_resize_corner= 0;
}
 /// <summary>
 /// Points every reference member at its type's NONE placeholder, so no reference field is left
 /// null. Each array is created with its element type's NONE object as the argument, and point,
 /// rect and key-info members get fresh instances from their New. Each referenced class's
 /// init_class must run first, or reading .hard_link on a null NoneObj throws
 /// NullReferenceException.
 /// </summary>
 public static void Do_init_fields_not_simple(C_Edit_collage_print Result) {
 Result.F_Child= new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
 Result.F_Screen_= C_Screen.NoneObj_C_Screen.hard_link;
 Result.F_local_form_bounds= C_Geometry.St_rect.New();
 Result.F_local_monitors= new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
 Result.F_sender_= C_Control.NoneObj_C_Control.hard_link;
 Result.F_current_modal_dialog_= C_Form.NoneObj_C_Form.hard_link;
 Result.F_columns= new DynAInt();
 Result.F_aliases= new DynAStr();
 Result.F_aligns= new DynABool();
 Result.F_Default_button= C_Button.NoneObj_C_Button.hard_link;
 Result.F_Cancel_button= C_Button.NoneObj_C_Button.hard_link;
 Result.F_Key= C_Form.St_key_info.New();
 Result.F_grayable= new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
 Result.F_can_hide= new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
 Result.F_stack_senders= new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
 Result.F_stack_kinds= new DynAByte();
 Result.F_queue_events= new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
 Result.F_handling_events= new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
 Result.F_parent_form_= C_Form.NoneObj_C_Form.hard_link;
 Result.F_last_c= C_Control.NoneObj_C_Control.hard_link;
 Result.F_Ask_size= C_Geometry.St_point.New();
 Result.F_on_wh= C_Control.NoneObj_C_Control.hard_link;
 Result.F_reactivate= C_Control.NoneObj_C_Control.hard_link;
 Result.F_timer_reactivate= C_Timer.NoneObj_C_Timer.hard_link;
 Result.F_PBox= C_Paintbox.NoneObj_C_Paintbox.hard_link;
 Result.F_B_Selection= C_Button.NoneObj_C_Button.hard_link;
 Result.F_B_Flip= C_Button.NoneObj_C_Button.hard_link;
 Result.F_B_Print= C_Button.NoneObj_C_Button.hard_link;
 Result.F_B_Save= C_Button.NoneObj_C_Button.hard_link;
 Result.F_B_Select= C_Button.NoneObj_C_Button.hard_link;
 Result.F_B_Add_text= C_Button.NoneObj_C_Button.hard_link;
 Result.F_B_Zoom= C_Button.NoneObj_C_Button.hard_link;
 Result.F_Timer_press_P= C_Timer.NoneObj_C_Timer.hard_link;
 Result.F_Main_= C_Collage_viewer.NoneObj_C_Collage_viewer.hard_link;
 Result.F_All_im= new DynAObjHard(C_Image.NoneObj_C_Image.hard_link);
 Result.F_All_gr= new DynAObjHard(C_Bitmap.NoneObj_C_Bitmap.hard_link);
 // Cards holds St_card entries, so init_class_St_card must have run before any form is created.
 Result.F_Cards= new DynAObjHard(C_Edit_collage_print.St_card.NoneObj_St_card.hard_link);
 Result.F_Selected= new DynAInt();
 Result.F_Print_dialog= C_Print_dialog.NoneObj_C_Print_dialog.hard_link;
 Result.F_down_pos= C_Geometry.St_point.New();
 // An array of rects kept apart from the Position rect stored inside each St_card.
 Result.F_down_card_pos= new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
 Result.F_last_down_pos= C_Geometry.St_point.New();
 Result.F_last_down_mouse= C_Geometry.St_point.New();
}
 /// <summary>
 /// Builds an instance with its links and methods object wired but no field initialization, so
 /// reference fields are null and value fields hold language defaults. init_class uses it for the
 /// NONE and Dummy objects. The hard link is created with a different second argument than in New.
 /// </summary>
 public static Ref_obj New_nofields() {
  C_Edit_collage_print Result;
 Result= new C_Edit_collage_print();
 Result.hard_link=         new Ref_obj(Result,2);
 Result.weak_link=         new Ref_obj(Result,1);
 Result.Write= Result;
 Result.Do.This_obj= Result.weak_link.Obj;
 return Result.hard_link;
}
 /// <summary>
 /// Runs New, then records owner on the new object through Owned_by before returning its hard link.
 /// </summary>
 public static Ref_obj New_owned(Ref_obj owner) {
 Ref_obj res= New();
 res.Obj.Owned_by(owner);
 return res;
}
 /// <summary>
 /// Typed access to DO. The constructor sets DO to a Methods_C_Edit_collage_print, and init_class
 /// replaces it with a Noneclass_C_Edit_collage_print on the NONE and Dummy objects.
 /// </summary>
 public Methods_C_Edit_collage_print Do {
  get {
   return (Methods_C_Edit_collage_print) DO;
  }
 }
 /// <summary>
 /// Creates the class's NONE and Dummy placeholders. It must run before NONE_obj_instance is called
 /// or any default refers to NoneObj_C_Edit_collage_print. The NONE object gets Count -1 on its
 /// hard link and Is_NONE_object set, and its write points at Dummy. Both placeholders then get a
 /// Noneclass methods object in place of the one their constructor made.
 /// </summary>
 public static void init_class_C_Edit_collage_print() {
 NoneObj_C_Edit_collage_print= (C_Edit_collage_print) New_nofields().Obj;
 NoneObj_C_Edit_collage_print.hard_link.Count= -1;
 NoneObj_C_Edit_collage_print.Is_NONE_object= true;
 DummyObj_C_Edit_collage_print= (C_Edit_collage_print) New_nofields().Obj;
 NoneObj_C_Edit_collage_print.write= DummyObj_C_Edit_collage_print;
 // do constructor expression and replace methods
 NoneObj_C_Edit_collage_print.DO= new Noneclass_C_Edit_collage_print(NoneObj_C_Edit_collage_print);
 DummyObj_C_Edit_collage_print.DO= new Noneclass_C_Edit_collage_print(DummyObj_C_Edit_collage_print);
}
 /// <summary>
 /// Creating DO here, before any field is set, lets New and New_nofields use Do right after
 /// construction.
 /// </summary>
 public C_Edit_collage_print() {
 // do constructor expression and replace methods
 DO= new Methods_C_Edit_collage_print(this);
}
 /// <summary>
 /// Returns the NONE object of the base class C_Form_common, linking this class's placeholder to
 /// its parent's.
 /// </summary>
 public override AL4_object NONE_base_obj() {
  return C_Form_common.NoneObj_C_Form_common;
 }
 /// <summary>
 /// Virtual, so code holding a base-type reference gets this class's placeholder. St_card.Clone
 /// calls the same method on its image and bitmap to get placeholders of their actual types.
 /// </summary>
 public override Ref_obj NONE_obj_instance() {
  return NoneObj_C_Edit_collage_print.hard_link;
 }
 /// <summary>
 /// The class's own members start here, and the name table lists them from index 72 (PBox) onward.
 /// </summary>
 public Ref_obj F_PBox;
 public Ref_obj F_B_Selection;
 public Ref_obj F_B_Flip;
 public Ref_obj F_B_Print;
 public Ref_obj F_B_Save;
 public Ref_obj F_B_Select;
 public Ref_obj F_B_Add_text;
 public Ref_obj F_B_Zoom;
 public Ref_obj F_Timer_press_P;
 public Ref_obj F_Main_;
 /// <summary>
 /// Set to 0 at creation and writable by index 82.
 /// </summary>
 public long F_total_id;
 public DynAObjHard F_All_im;
 public DynAObjHard F_All_gr;
 /// <summary>
 /// Cards holds St_card structures, while Selected is a separate array of integers.
 /// </summary>
 public DynAObjHard F_Cards;
 public DynAInt F_Selected;
 public Ref_obj F_Print_dialog;
 // geometry manipulator:
 public double F_scale;
 // some support variables to move images
 public Ref_obj F_down_pos;
 /// <summary>
 /// Stored as a byte, so index 90 narrows incoming longs to 8 bits.
 /// </summary>
 public byte F_down_button;
 public bool F_want_dragging;
 public bool F_dragging;
 public DynAObjHard F_down_card_pos;
 public Ref_obj F_last_down_pos;
 public Ref_obj F_last_down_mouse;
 /// <summary>
 /// Starts at -1, unlike the other integer members, which start at 0.
 /// </summary>
 public long F_want_resize;
 public bool F_resizing;
 public long F_resize_corner;
 /// <summary>
 /// Static single-element string array shared by every instance. Indices 66, 71 and 99 all report
 /// its count, so they return identical info.
 /// </summary>
 public static FixAStr DATA= 
  new FixAStr(new string[] {""});
 /// <summary>
 /// Nested structure for one card: an id, an image reference, a bitmap reference, a position rect
 /// and a rotation value. Unlike the form, it has no methods object.
 /// </summary>
 public class St_card: Structure_any {
 public long f_Id;
 public Ref_obj f_Image_;
 public Ref_obj f_Gray_;
 public Ref_obj f_Position;
 public double f_Rotation;
 /// <summary>
 /// Builds a new card with fresh links and copies Id and Rotation. For Image_ and Gray_ it first
 /// installs the NONE instance of the referenced object's type, then assigns the source object
 /// weakly, so the clone refers to the same image and bitmap as the original. Position goes through
 /// its own Clone instead. The casts throw InvalidCastException if Image_ is not a C_Image or Gray_
 /// is not a C_Bitmap.
 /// </summary>
 public override Ref_obj Clone() {
 St_card Result= new St_card();
 Result.hard_link= new Ref_obj(Result,1);
 Result.weak_link= new Ref_obj(Result,1);
 Result.Write= Result;
 Result.f_Id= f_Id;
 // The placeholder comes first so that the field holds a reference of matching type before
 // Object_assign_weak runs on it.
 Result.f_Image_= ((C_Image)f_Image_.Obj).NONE_obj_instance();
 AL4_object.Object_assign_weak(ref Result.f_Image_,f_Image_.Obj);
 Result.f_Gray_= ((C_Bitmap)f_Gray_.Obj).NONE_obj_instance();
 AL4_object.Object_assign_weak(ref Result.f_Gray_,f_Gray_.Obj);
 Result.f_Position= ((Structure_any)
  f_Position.Obj).Clone();
 Result.f_Rotation= f_Rotation;
 return Result.hard_link;
}
 /// <summary>
 /// Typed view of write. The getter casts, and for NoneObj_St_card it returns DummyObj_St_card.
 /// </summary>
 public St_card Write {
  get {
   return (St_card) write;
  }
  set {
   write= value;
  }
 }
 public static St_card NoneObj_St_card;
 public static St_card DummyObj_St_card;
 /// <summary>
 /// Unlike the form's New, there is no methods object to wire. It sets the links and Write, then
 /// fills simple fields before the image, bitmap and position.
 /// </summary>
 public static Ref_obj New() {
 St_card Result= new St_card();
 Result.hard_link=       new Ref_obj(Result,1);
 Result.weak_link=       new Ref_obj(Result,1);
 Result.Write= Result;
 // simple fields
 Do_init_fields_simple(Result);
 // not simple fields
 Do_init_fields_not_simple(Result);
 return Result.hard_link;
}
 public static void Do_init_fields_simple(St_card Result) {
 Result.f_Id= 0;
 Result.f_Rotation= 0.0;
}
 /// <summary>
 /// Image_ and Gray_ start as NONE placeholders and Position as a new rect, so C_Image, C_Bitmap
 /// and C_Geometry.St_rect must be initialized first.
 /// </summary>
 public static void Do_init_fields_not_simple(St_card Result) {
 Result.f_Image_= C_Image.NoneObj_C_Image.hard_link;
 Result.f_Gray_= C_Bitmap.NoneObj_C_Bitmap.hard_link;
 Result.f_Position= C_Geometry.St_rect.New();
}
 /// <summary>
 /// Sets only the links and Write, leaving the fields null or zero. init_class_St_card uses it for
 /// both placeholders.
 /// </summary>
 public static Ref_obj New_nofields() {
  St_card Result;
 Result= new St_card();
 Result.hard_link=         new Ref_obj(Result,1);
 Result.weak_link=         new Ref_obj(Result,1);
 Result.Write= Result;
 return Result.hard_link;
}
 /// <summary>
 /// Runs New, then Owned_by(owner), and returns the new hard link.
 /// </summary>
 public static Ref_obj New_owned(Ref_obj owner) {
 Ref_obj res= New();
 res.Obj.Owned_by(owner);
 return res;
}
 /// <summary>
 /// Same NONE and Dummy setup as the form's init_class, without a methods object. It must run
 /// before any form's Do_init_fields_not_simple, which reads NoneObj_St_card for the Cards array.
 /// </summary>
 public static void init_class_St_card() {
 NoneObj_St_card= (St_card) New_nofields().Obj;
 NoneObj_St_card.hard_link.Count= -1;
 NoneObj_St_card.Is_NONE_object= true;
 DummyObj_St_card= (St_card) New_nofields().Obj;
 NoneObj_St_card.write= DummyObj_St_card;
}
 /// <summary>
 /// Returns null instead of a base NONE object, unlike the form class, which returns
 /// C_Form_common's.
 /// </summary>
 public override AL4_object NONE_base_obj() {
  return null;
 }
 /// <summary>
 /// Returns this structure's NONE placeholder link; it throws NullReferenceException if called
 /// before init_class_St_card runs.
 /// </summary>
 public override Ref_obj NONE_obj_instance() {
  return NoneObj_St_card.hard_link;
 }
 } // class St_card
} // class
}
