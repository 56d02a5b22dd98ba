/*
 * Gives the dialog form class its field table, readable and writable by index, and its
 * construction paths. Sixty-nine numbered fields, mostly inherited, are exposed by index:
 * RTTI_object_field_name maps an index to a name, RTTI_object_info_field returns per-field codes
 * and array sizes, RTTI_object_get_string reads strings, and four setters write bool, integer,
 * real and string values, each index accepted by at most one of them. New builds a live object
 * with hard and weak references and default values, New_owned adds an owner, and New_nofields
 * feeds init_class_C_Dialog, which must run before the class's none reference is used.
 */
namespace AL4_project {
using System.Security.Permissions;
using Microsoft.Win32;
using System.Windows.Forms;
using AL4;
/// <summary>
/// Dialog form: the inherited C_Form state plus the Center flag. Every switch below places Center
/// at index 67, between two DATA entries at 66 and 68. Adding or removing a field therefore means
/// changing RTTI_object_field_count and every switch together, or indices stop matching their
/// names.
/// </summary>
public class C_Dialog: C_Form{
public static int First_localize_item_C_Dialog = 0; // The localization of this class begins at this index
/// <summary>
/// Null until init_class_C_Dialog runs. After that it is a fieldless instance with hard reference
/// count -1, flagged Is_NONE_object, whose Write target is DummyObj_C_Dialog.
/// </summary>
public static   C_Dialog NoneObj_C_Dialog; // The default and disconnected value for this class
/// <summary>
/// Also built by New_nofields inside init_class_C_Dialog, so its fields keep language defaults. It
/// receives the redirected writes of NoneObj_C_Dialog and gets its own Noneclass_C_Dialog method
/// object.
/// </summary>
public static   C_Dialog DummyObj_C_Dialog; // A dummy object of this class

/// <summary>
/// Static, so one instance is shared by every dialog. It is built from a one-element array holding
/// an empty string. RTTI indices 66 and 68 both report its Count, while the string getter returns
/// nothing for it and no setter writes it.
/// </summary>
public static       FixAStr DATA = new FixAStr(new string[] {""});
/// <summary>
/// The only instance field declared in this class. Do_init_fields_simple starts it at true, and
/// RTTI index 67 exposes it, writable through RTTI_object_set_bool.
/// </summary>
public bool F_Center;
/// <summary>
/// Fixed type code for every C_Dialog instance; it does not depend on any field value.
/// </summary>
public override   int RTTI_object_type() {
      return 29;
}
/// <summary>
/// Number of indexed fields, so valid indices run 0 to 68. An index outside that range gets an
/// empty name, a zero info code, an empty string, or false from every setter.
/// </summary>
public override   int RTTI_object_field_count() {
      return 69;
}
/// <summary>
/// Maps a field index to its name, one to one with the case comments. Indices 66 and 68 both return
/// DATA, so a search by name that stops at the first match finds 66. Negative or too-large indices
/// fall to the default and give an empty string.
/// </summary>
public override   string RTTI_object_field_name(int index)  {
  switch(index) {
         case 0: // Alias
            return "Alias";
         case 1: // Child
            return "Child";
         case 2: // Handle
            return "Handle";
         case 3: // Screen_
            return "Screen_";
         case 4: // in_construct
            return "in_construct";
         case 5: // local_window_handle
            return "local_window_handle";
         case 6: // local_caption
            return "local_caption";
         case 7: // No_frame
            return "No_frame";
         case 8: // No_borders
            return "No_borders";
         case 9: // Custom_colors
            return "Custom_colors";
         case 10: // Custom_foreground
            return "Custom_foreground";
         case 11: // Custom_background
            return "Custom_background";
         case 12: // local_form_bounds
            return "local_form_bounds";
         case 13: // want_width
            return "want_width";
         case 14: // want_height
            return "want_height";
         case 15: // min_w
            return "min_w";
         case 16: // min_h
            return "min_h";
         case 17: // local_monitors
            return "local_monitors";
         case 18: // sender_
            return "sender_";
         case 19: // local_form_visible
            return "local_form_visible";
         case 20: // reason_closing
            return "reason_closing";
         case 21: // Do_not_close
            return "Do_not_close";
         case 22: // is_closed
            return "is_closed";
         case 23: // Closed
            return "Closed";
         case 24: // current_modal_dialog_
            return "current_modal_dialog_";
         case 25: // menu_alias
            return "menu_alias";
         case 26: // tracking_menu_sel
            return "tracking_menu_sel";
         case 27: // columns
            return "columns";
         case 28: // aliases
            return "aliases";
         case 29: // aligns
            return "aligns";
         case 30: // Current_column
            return "Current_column";
         case 31: // Default_button
            return "Default_button";
         case 32: // Cancel_button
            return "Cancel_button";
         case 33: // r_vertical_wheel
            return "r_vertical_wheel";
         case 34: // Key
            return "Key";
         case 35: // count_sel_change
            return "count_sel_change";
         case 36: // any_change_handling
            return "any_change_handling";
         case 37: // level_event
            return "level_event";
         case 38: // level_inc_on_event_kind
            return "level_inc_on_event_kind";
         case 39: // need_any_change
            return "need_any_change";
         case 40: // suspended_count
            return "suspended_count";
         case 41: // any_change_while_suspended
            return "any_change_while_suspended";
         case 42: // adjust_horizontal_controls
            return "adjust_horizontal_controls";
         case 43: // grayable
            return "grayable";
         case 44: // can_hide
            return "can_hide";
         case 45: // Can_stop_long_operation
            return "Can_stop_long_operation";
         case 46: // In_long_operation
            return "In_long_operation";
         case 47: // how_to_handle
            return "how_to_handle";
         case 48: // Current_event
            return "Current_event";
         case 49: // Alias_current_event
            return "Alias_current_event";
         case 50: // stack_senders
            return "stack_senders";
         case 51: // stack_kinds
            return "stack_kinds";
         case 52: // queue_events
            return "queue_events";
         case 53: // handling_events
            return "handling_events";
         case 54: // loaded_bounds
            return "loaded_bounds";
         case 55: // local_form_state
            return "local_form_state";
         case 56: // in_process_count
            return "in_process_count";
         case 57: // parent_form_
            return "parent_form_";
         case 58: // Ready
            return "Ready";
         case 59: // Answer
            return "Answer";
         case 60: // total_adj
            return "total_adj";
         case 61: // last_c
            return "last_c";
         case 62: // anchoring
            return "anchoring";
         case 63: // Ask_size
            return "Ask_size";
         case 64: // Ask_app_name
            return "Ask_app_name";
         case 65: // Ask_caption
            return "Ask_caption";
         // First of two DATA entries; both describe the same static DATA field.
         case 66: // DATA
            return "DATA";
         // The dialog's own Center flag, placed between the two DATA entries.
         case 67: // Center
            return "Center";
         case 68: // DATA
            return "DATA";
  default: return "";
  }
}
/// <summary>
/// Returns one integer of metadata for a field, chosen by What from 0 to 4. What 0 is a code shared
/// by fields of the same kind: each field RTTI_object_set_string writes reports 5, each
/// RTTI_object_set_real field 4, and each plain RTTI_object_set_int field 3. What 1 is 1 exactly
/// for the array-backed fields, and for those What 4 returns the live element count. It is 0 for
/// all others. What 2 is 1 only for DATA, and What 3 is 1 for a subset such as Alias, No_frame and
/// Center.
/// </summary>
public override   int RTTI_object_info_field(int index,int What) {
  switch(index) {
         case 0: // Alias
            switch(What){
              // Alias reports the same What 0 code as every other single-string field; What 4 is 0
              // because it is not an array.
              case 0: return 5;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         // Child is array-backed, so What 1 is 1 and What 4 reads F_Child.Count at call time. The
         // value follows the list's current size and is not stored anywhere.
         case 1: // Child
            switch(What){
              case 0: return 32;
              case 1: return 1;
              case 2: return 0;
              case 3: return 1; case 4: return F_Child.Count; }
            break;
         case 2: // Handle
            switch(What){
              case 0: return 3;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         case 3: // Screen_
            switch(What){
              case 0: return 25;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         case 4: // in_construct
            switch(What){
              // Every field that RTTI_object_set_bool writes reports 117 here. Changing a field's
              // type means changing both this code and the setter that accepts the index.
              case 0: return 117;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 5: // local_window_handle
            switch(What){
              case 0: return 3;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 6: // local_caption
            switch(What){
              case 0: return 5;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 7: // No_frame
            switch(What){
              case 0: return 117;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         case 8: // No_borders
            switch(What){
              case 0: return 117;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         case 9: // Custom_colors
            switch(What){
              case 0: return 117;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         case 10: // Custom_foreground
            switch(What){
              case 0: return 3;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         case 11: // Custom_background
            switch(What){
              case 0: return 3;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         case 12: // local_form_bounds
            switch(What){
              case 0: return 165;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 13: // want_width
            switch(What){
              case 0: return 4;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 14: // want_height
            switch(What){
              case 0: return 4;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 15: // min_w
            switch(What){
              case 0: return 4;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 16: // min_h
            switch(What){
              case 0: return 4;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 17: // local_monitors
            switch(What){
              case 0: return 165;
              case 1: return 1;
              case 2: return 0;
              // local_monitors shares What 0 with local_form_bounds but is a list, so only it
              // reports 1 for What 1 and a live count for What 4.
              case 3: return 0; case 4: return F_local_monitors.Count; }
            break;
         case 18: // sender_
            switch(What){
              case 0: return 32;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 19: // local_form_visible
            switch(What){
              case 0: return 117;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 20: // reason_closing
            switch(What){
              // reason_closing does not report the plain-integer 3. RTTI_object_set_int also
              // narrows it with a byte cast; Current_event, level_inc_on_event_kind and
              // local_form_state likewise carry codes other than 3 and the same cast.
              case 0: return 133;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 21: // Do_not_close
            switch(What){
              case 0: return 117;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         case 22: // is_closed
            switch(What){
              case 0: return 117;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 23: // Closed
            switch(What){
              case 0: return 117;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         case 24: // current_modal_dialog_
            switch(What){
              case 0: return 27;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 25: // menu_alias
            switch(What){
              case 0: return 5;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 26: // tracking_menu_sel
            switch(What){
              case 0: return 117;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 27: // columns
            switch(What){
              case 0: return 3;
              case 1: return 1;
              case 2: return 0;
              case 3: return 0; case 4: return F_columns.Count; }
            break;
         case 28: // aliases
            switch(What){
              case 0: return 5;
              case 1: return 1;
              case 2: return 0;
              case 3: return 0; case 4: return F_aliases.Count; }
            break;
         case 29: // aligns
            switch(What){
              case 0: return 117;
              case 1: return 1;
              case 2: return 0;
              case 3: return 0; case 4: return F_aligns.Count; }
            break;
         case 30: // Current_column
            switch(What){
              case 0: return 5;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         case 31: // Default_button
            switch(What){
              // Default_button and Cancel_button share a code distinct from the C_Control
              // references. No setter writes either one, so they change only through code outside
              // this table.
              case 0: return 34;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         case 32: // Cancel_button
            switch(What){
              case 0: return 34;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         case 33: // r_vertical_wheel
            switch(What){
              case 0: return 4;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 34: // Key
            switch(What){
              case 0: return 142;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         case 35: // count_sel_change
            switch(What){
              case 0: return 3;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 36: // any_change_handling
            switch(What){
              case 0: return 117;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 37: // level_event
            switch(What){
              case 0: return 3;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 38: // level_inc_on_event_kind
            switch(What){
              case 0: return 139;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 39: // need_any_change
            switch(What){
              case 0: return 117;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 40: // suspended_count
            switch(What){
              case 0: return 3;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 41: // any_change_while_suspended
            switch(What){
              case 0: return 117;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 42: // adjust_horizontal_controls
            switch(What){
              case 0: return 117;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 43: // grayable
            switch(What){
              case 0: return 32;
              case 1: return 1;
              case 2: return 0;
              case 3: return 0; case 4: return F_grayable.Count; }
            break;
         case 44: // can_hide
            switch(What){
              case 0: return 32;
              case 1: return 1;
              case 2: return 0;
              case 3: return 0; case 4: return F_can_hide.Count; }
            break;
         case 45: // Can_stop_long_operation
            switch(What){
              case 0: return 117;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         case 46: // In_long_operation
            switch(What){
              case 0: return 3;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         case 47: // how_to_handle
            switch(What){
              case 0: return 5;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 48: // Current_event
            switch(What){
              case 0: return 139;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         case 49: // Alias_current_event
            switch(What){
              case 0: return 5;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         case 50: // stack_senders
            switch(What){
              case 0: return 32;
              case 1: return 1;
              case 2: return 0;
              // stack_senders and stack_kinds are separate lists, and What 4 reports each one's
              // own count. Nothing here keeps the two counts equal.
              case 3: return 0; case 4: return F_stack_senders.Count; }
            break;
         case 51: // stack_kinds
            switch(What){
              case 0: return 139;
              case 1: return 1;
              case 2: return 0;
              case 3: return 0; case 4: return F_stack_kinds.Count; }
            break;
         case 52: // queue_events
            switch(What){
              // queue_events and handling_events share one code and are both lists of St_event_q
              // references, each reporting its own live count.
              case 0: return 143;
              case 1: return 1;
              case 2: return 0;
              case 3: return 0; case 4: return F_queue_events.Count; }
            break;
         case 53: // handling_events
            switch(What){
              case 0: return 143;
              case 1: return 1;
              case 2: return 0;
              case 3: return 0; case 4: return F_handling_events.Count; }
            break;
         case 54: // loaded_bounds
            switch(What){
              case 0: return 117;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 55: // local_form_state
            switch(What){
              case 0: return 140;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 56: // in_process_count
            switch(What){
              case 0: return 3;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 57: // parent_form_
            switch(What){
              case 0: return 27;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 58: // Ready
            switch(What){
              case 0: return 117;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         case 59: // Answer
            switch(What){
              case 0: return 5;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         case 60: // total_adj
            switch(What){
              case 0: return 3;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 61: // last_c
            switch(What){
              case 0: return 32;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 62: // anchoring
            switch(What){
              case 0: return 3;
              case 1: return 0;
              case 2: return 0;
              case 3: return 0; case 4: return 0; }
            break;
         case 63: // Ask_size
            switch(What){
              case 0: return 164;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         case 64: // Ask_app_name
            switch(What){
              case 0: return 117;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         case 65: // Ask_caption
            switch(What){
              case 0: return 5;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         case 66: // DATA
            switch(What){
              case 0: return 5;
              case 1: return 1;
              case 2: return 1;
              // DATA is the only field with What 2 set. What 4 returns the static DATA.Count, so
              // every dialog reports the same number. Index 68 repeats this entry value for value.
              case 3: return 1; case 4: return DATA.Count; }
            break;
         case 67: // Center
            switch(What){
              case 0: return 117;
              case 1: return 0;
              case 2: return 0;
              case 3: return 1; case 4: return 0; }
            break;
         case 68: // DATA
            switch(What){
              case 0: return 5;
              case 1: return 1;
              case 2: return 1;
              case 3: return 1; case 4: return DATA.Count; }
            break;
  }
  // Reached by break when What is outside 0 to 4 for a known index, and directly for an index with
  // no case. Both give 0, which looks the same as a real zero code or an empty array.
  return 0;
}
/// <summary>
/// Returns the current value of the single-string fields only: Alias, local_caption, menu_alias,
/// Current_column, how_to_handle, Alias_current_event, Answer and Ask_caption. Every other index
/// yields an empty string, including the string arrays aliases and DATA. Index_in_array is ignored
/// throughout.
/// </summary>
public override   string RTTI_object_get_string(int index, int Index_in_array) {
  switch(index) {
         case 0: // Alias
            return F_Alias;
         case 1: // Child
            return "";
         case 2: // Handle
            return "";
         case 3: // Screen_
            return "";
         case 4: // in_construct
            return "";
         case 5: // local_window_handle
            return "";
         case 6: // local_caption
            return F_local_caption;
         case 7: // No_frame
            return "";
         case 8: // No_borders
            return "";
         case 9: // Custom_colors
            return "";
         case 10: // Custom_foreground
            return "";
         case 11: // Custom_background
            return "";
         case 12: // local_form_bounds
            return "";
         case 13: // want_width
            return "";
         case 14: // want_height
            return "";
         case 15: // min_w
            return "";
         case 16: // min_h
            return "";
         case 17: // local_monitors
            return "";
         case 18: // sender_
            return "";
         case 19: // local_form_visible
            return "";
         case 20: // reason_closing
            return "";
         case 21: // Do_not_close
            return "";
         case 22: // is_closed
            return "";
         case 23: // Closed
            return "";
         case 24: // current_modal_dialog_
            return "";
         case 25: // menu_alias
            return F_menu_alias;
         case 26: // tracking_menu_sel
            return "";
         case 27: // columns
            return "";
         case 28: // aliases
            return "";
         case 29: // aligns
            return "";
         case 30: // Current_column
            return F_Current_column;
         case 31: // Default_button
            return "";
         case 32: // Cancel_button
            return "";
         case 33: // r_vertical_wheel
            return "";
         case 34: // Key
            return "";
         case 35: // count_sel_change
            return "";
         case 36: // any_change_handling
            return "";
         case 37: // level_event
            return "";
         case 38: // level_inc_on_event_kind
            return "";
         case 39: // need_any_change
            return "";
         case 40: // suspended_count
            return "";
         case 41: // any_change_while_suspended
            return "";
         case 42: // adjust_horizontal_controls
            return "";
         case 43: // grayable
            return "";
         case 44: // can_hide
            return "";
         case 45: // Can_stop_long_operation
            return "";
         case 46: // In_long_operation
            return "";
         case 47: // how_to_handle
            // how_to_handle starts as the fixed code string from Do_init_fields_simple. This
            // returns whatever it holds now, including any value written by RTTI_object_set_string
            // at index 47.
            return F_how_to_handle;
         case 48: // Current_event
            return "";
         case 49: // Alias_current_event
            return F_Alias_current_event;
         case 50: // stack_senders
            return "";
         case 51: // stack_kinds
            return "";
         case 52: // queue_events
            return "";
         case 53: // handling_events
            return "";
         case 54: // loaded_bounds
            return "";
         case 55: // local_form_state
            return "";
         case 56: // in_process_count
            return "";
         case 57: // parent_form_
            return "";
         case 58: // Ready
            return "";
         case 59: // Answer
            return F_Answer;
         case 60: // total_adj
            return "";
         case 61: // last_c
            return "";
         case 62: // anchoring
            return "";
         case 63: // Ask_size
            return "";
         case 64: // Ask_app_name
            return "";
         case 65: // Ask_caption
            return F_Ask_caption;
         // DATA reports string-array metadata, but no element is returned here, whatever
         // Index_in_array is.
         case 66: // DATA
            return "";
         case 67: // Center
            return "";
         case 68: // DATA
            return "";
  default: return "";
  }
}
/// <summary>
/// Writes Value into one of eighteen bool fields and returns true. Any other index, known or not,
/// returns false and changes nothing, and Index_in_array is never read. Each write is a plain field
/// store with no follow-up, so related flags are not updated alongside it.
/// </summary>
public override   bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
  switch(index) {
         case 0: // Alias
             return false;  
         case 1: // Child
             return false;  
         case 2: // Handle
             return false;  
         case 3: // Screen_
             return false;  
         case 4: // in_construct
            F_in_construct = Value;  
             return true;
         case 5: // local_window_handle
             return false;  
         case 6: // local_caption
             return false;  
         case 7: // No_frame
            F_No_frame = Value;  
             return true;
         case 8: // No_borders
            F_No_borders = Value;  
             return true;
         case 9: // Custom_colors
            F_Custom_colors = Value;  
             return true;
         case 10: // Custom_foreground
             return false;  
         case 11: // Custom_background
             return false;  
         case 12: // local_form_bounds
             return false;  
         case 13: // want_width
             return false;  
         case 14: // want_height
             return false;  
         case 15: // min_w
             return false;  
         case 16: // min_h
             return false;  
         case 17: // local_monitors
             return false;  
         case 18: // sender_
             return false;  
         case 19: // local_form_visible
            F_local_form_visible = Value;  
             return true;
         case 20: // reason_closing
             return false;  
         case 21: // Do_not_close
            F_Do_not_close = Value;  
             return true;
         case 22: // is_closed
            F_is_closed = Value;  
             return true;
         case 23: // Closed
            // Closed and is_closed are separate fields; setting one here leaves the other as it
            // was.
            F_Closed = Value;  
             return true;
         case 24: // current_modal_dialog_
             return false;  
         case 25: // menu_alias
             return false;  
         case 26: // tracking_menu_sel
            F_tracking_menu_sel = Value;  
             return true;
         case 27: // columns
             return false;  
         case 28: // aliases
             return false;  
         case 29: // aligns
             return false;  
         case 30: // Current_column
             return false;  
         case 31: // Default_button
             return false;  
         case 32: // Cancel_button
             return false;  
         case 33: // r_vertical_wheel
             return false;  
         case 34: // Key
             return false;  
         case 35: // count_sel_change
             return false;  
         case 36: // any_change_handling
            F_any_change_handling = Value;  
             return true;
         case 37: // level_event
             return false;  
         case 38: // level_inc_on_event_kind
             return false;  
         case 39: // need_any_change
            F_need_any_change = Value;  
             return true;
         case 40: // suspended_count
             return false;  
         case 41: // any_change_while_suspended
            F_any_change_while_suspended = Value;  
             return true;
         case 42: // adjust_horizontal_controls
            F_adjust_horizontal_controls = Value;  
             return true;
         case 43: // grayable
             return false;  
         case 44: // can_hide
             return false;  
         case 45: // Can_stop_long_operation
            F_Can_stop_long_operation = Value;  
             return true;
         case 46: // In_long_operation
             return false;  
         case 47: // how_to_handle
             return false;  
         case 48: // Current_event
             return false;  
         case 49: // Alias_current_event
             return false;  
         case 50: // stack_senders
             return false;  
         case 51: // stack_kinds
             return false;  
         case 52: // queue_events
             return false;  
         case 53: // handling_events
             return false;  
         case 54: // loaded_bounds
            F_loaded_bounds = Value;  
             return true;
         case 55: // local_form_state
             return false;  
         case 56: // in_process_count
             return false;  
         case 57: // parent_form_
             return false;  
         case 58: // Ready
            F_Ready = Value;  
             return true;
         case 59: // Answer
             return false;  
         case 60: // total_adj
             return false;  
         case 61: // last_c
             return false;  
         case 62: // anchoring
             return false;  
         case 63: // Ask_size
             return false;  
         case 64: // Ask_app_name
            F_Ask_app_name = Value;  
             return true;
         case 65: // Ask_caption
             return false;  
         case 66: // DATA
             return false;  
         case 67: // Center
            // Center, the dialog's own field, is written the same way as the inherited flags.
            F_Center = Value;  
             return true;
         case 68: // DATA
             return false;  
  // Covers indices outside 0 to 68; every in-range non-bool index has already returned false
  // above.
  default: return false;
  }
}
/// <summary>
/// Writes a long into one of fifteen integer fields and returns true, or returns false for other
/// kinds and unknown indices. Most fields take the long with no cast. reason_closing,
/// level_inc_on_event_kind, Current_event and local_form_state are narrowed with a byte cast.
/// Index_in_array is ignored.
/// </summary>
public override   bool RTTI_object_set_int(int index, long Value, int Index_in_array) {
  switch(index) {
         case 0: // Alias
             return false;  
         case 1: // Child
             return false;  
         case 2: // Handle
            // Handle takes the full 64-bit value, so no truncation happens for this field.
            F_Handle = Value;  
             return true;
         case 3: // Screen_
             return false;  
         case 4: // in_construct
             return false;  
         case 5: // local_window_handle
            F_local_window_handle = Value;  
             return true;
         case 6: // local_caption
             return false;  
         case 7: // No_frame
             return false;  
         case 8: // No_borders
             return false;  
         case 9: // Custom_colors
             return false;  
         case 10: // Custom_foreground
            F_Custom_foreground = Value;  
             return true;
         case 11: // Custom_background
            F_Custom_background = Value;  
             return true;
         case 12: // local_form_bounds
             return false;  
         case 13: // want_width
             return false;  
         case 14: // want_height
             return false;  
         case 15: // min_w
             return false;  
         case 16: // min_h
             return false;  
         case 17: // local_monitors
             return false;  
         case 18: // sender_
             return false;  
         case 19: // local_form_visible
             return false;  
         case 20: // reason_closing
            // The byte cast keeps only the low 8 bits unless the build enables overflow checking:
            // 300 is stored as 44 and -1 as 255.
            F_reason_closing = (byte)Value;  
             return true;
         case 21: // Do_not_close
             return false;  
         case 22: // is_closed
             return false;  
         case 23: // Closed
             return false;  
         case 24: // current_modal_dialog_
             return false;  
         case 25: // menu_alias
             return false;  
         case 26: // tracking_menu_sel
             return false;  
         case 27: // columns
             return false;  
         case 28: // aliases
             return false;  
         case 29: // aligns
             return false;  
         case 30: // Current_column
             return false;  
         case 31: // Default_button
             return false;  
         case 32: // Cancel_button
             return false;  
         case 33: // r_vertical_wheel
             return false;  
         case 34: // Key
             return false;  
         case 35: // count_sel_change
            // count_sel_change is stored as given; nothing here keeps it non-negative or ties it
            // to any list.
            F_count_sel_change = Value;  
             return true;
         case 36: // any_change_handling
             return false;  
         case 37: // level_event
            F_level_event = Value;  
             return true;
         case 38: // level_inc_on_event_kind
            F_level_inc_on_event_kind = (byte)Value;  
             return true;
         case 39: // need_any_change
             return false;  
         case 40: // suspended_count
            F_suspended_count = Value;  
             return true;
         case 41: // any_change_while_suspended
             return false;  
         case 42: // adjust_horizontal_controls
             return false;  
         case 43: // grayable
             return false;  
         case 44: // can_hide
             return false;  
         case 45: // Can_stop_long_operation
             return false;  
         case 46: // In_long_operation
            F_In_long_operation = Value;  
             return true;
         case 47: // how_to_handle
             return false;  
         case 48: // Current_event
            // Same narrowing as reason_closing: an event number above 255 wraps, so 257 is stored
            // as 1.
            F_Current_event = (byte)Value;  
             return true;
         case 49: // Alias_current_event
             return false;  
         case 50: // stack_senders
             return false;  
         case 51: // stack_kinds
             return false;  
         case 52: // queue_events
             return false;  
         case 53: // handling_events
             return false;  
         case 54: // loaded_bounds
             return false;  
         case 55: // local_form_state
            // local_form_state is narrowed to a byte in the same way; 256 becomes 0.
            F_local_form_state = (byte)Value;  
             return true;
         case 56: // in_process_count
            F_in_process_count = Value;  
             return true;
         case 57: // parent_form_
             return false;  
         case 58: // Ready
             return false;  
         case 59: // Answer
             return false;  
         case 60: // total_adj
            F_total_adj = Value;  
             return true;
         case 61: // last_c
             return false;  
         case 62: // anchoring
            F_anchoring = Value;  
             return true;
         case 63: // Ask_size
             return false;  
         case 64: // Ask_app_name
             return false;  
         case 65: // Ask_caption
             return false;  
         case 66: // DATA
             return false;  
         case 67: // Center
             return false;  
         case 68: // DATA
             return false;  
  default: return false;
  }
}
/// <summary>
/// Writes a double into want_width, want_height, min_w, min_h or r_vertical_wheel and returns true;
/// every other index returns false. No range check is made, so negative values, infinities and NaN
/// are stored exactly as passed.
/// </summary>
public override   bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
  switch(index) {
         case 0: // Alias
             return false ;  
         case 1: // Child
             return false ;  
         case 2: // Handle
             return false ;  
         case 3: // Screen_
             return false ;  
         case 4: // in_construct
             return false ;  
         case 5: // local_window_handle
             return false ;  
         case 6: // local_caption
             return false ;  
         case 7: // No_frame
             return false ;  
         case 8: // No_borders
             return false ;  
         case 9: // Custom_colors
             return false ;  
         case 10: // Custom_foreground
             return false ;  
         case 11: // Custom_background
             return false ;  
         case 12: // local_form_bounds
             return false ;  
         case 13: // want_width
            // want_width and want_height are stored independently of min_w and min_h; nothing here
            // keeps a wanted size above its minimum.
            F_want_width = Value; 
             return true;
         case 14: // want_height
            F_want_height = Value; 
             return true;
         case 15: // min_w
            F_min_w = Value; 
             return true;
         case 16: // min_h
            F_min_h = Value; 
             return true;
         case 17: // local_monitors
             return false ;  
         case 18: // sender_
             return false ;  
         case 19: // local_form_visible
             return false ;  
         case 20: // reason_closing
             return false ;  
         case 21: // Do_not_close
             return false ;  
         case 22: // is_closed
             return false ;  
         case 23: // Closed
             return false ;  
         case 24: // current_modal_dialog_
             return false ;  
         case 25: // menu_alias
             return false ;  
         case 26: // tracking_menu_sel
             return false ;  
         case 27: // columns
             return false ;  
         case 28: // aliases
             return false ;  
         case 29: // aligns
             return false ;  
         case 30: // Current_column
             return false ;  
         case 31: // Default_button
             return false ;  
         case 32: // Cancel_button
             return false ;  
         case 33: // r_vertical_wheel
            // r_vertical_wheel is the one real field outside the size group; it takes any double,
            // fractions included.
            F_r_vertical_wheel = Value; 
             return true;
         case 34: // Key
             return false ;  
         case 35: // count_sel_change
             return false ;  
         case 36: // any_change_handling
             return false ;  
         case 37: // level_event
             return false ;  
         case 38: // level_inc_on_event_kind
             return false ;  
         case 39: // need_any_change
             return false ;  
         case 40: // suspended_count
             return false ;  
         case 41: // any_change_while_suspended
             return false ;  
         case 42: // adjust_horizontal_controls
             return false ;  
         case 43: // grayable
             return false ;  
         case 44: // can_hide
             return false ;  
         case 45: // Can_stop_long_operation
             return false ;  
         case 46: // In_long_operation
             return false ;  
         case 47: // how_to_handle
             return false ;  
         case 48: // Current_event
             return false ;  
         case 49: // Alias_current_event
             return false ;  
         case 50: // stack_senders
             return false ;  
         case 51: // stack_kinds
             return false ;  
         case 52: // queue_events
             return false ;  
         case 53: // handling_events
             return false ;  
         case 54: // loaded_bounds
             return false ;  
         case 55: // local_form_state
             return false ;  
         case 56: // in_process_count
             return false ;  
         case 57: // parent_form_
             return false ;  
         case 58: // Ready
             return false ;  
         case 59: // Answer
             return false ;  
         case 60: // total_adj
             return false ;  
         case 61: // last_c
             return false ;  
         case 62: // anchoring
             return false ;  
         case 63: // Ask_size
             return false ;  
         case 64: // Ask_app_name
             return false ;  
         case 65: // Ask_caption
             return false ;  
         case 66: // DATA
             return false ;  
         case 67: // Center
             return false ;  
         case 68: // DATA
             return false ;  
  default: return false;
  }
}
/// <summary>
/// Stores Value into one of the eight single-string fields, yet every path returns false, stores
/// included. A caller has to check the index itself to learn whether a value was kept. Null is
/// stored as passed, with no conversion to an empty string.
/// </summary>
public override   bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
  switch(index) {
         case 0: // Alias
            // The value reads back unchanged through RTTI_object_get_string index 0.
            F_Alias = Value; 
             return false;  
         case 1: // Child
             return false;  
         case 2: // Handle
             return false;  
         case 3: // Screen_
             return false;  
         case 4: // in_construct
             return false;  
         case 5: // local_window_handle
             return false;  
         case 6: // local_caption
            F_local_caption = Value; 
             return false;  
         case 7: // No_frame
             return false;  
         case 8: // No_borders
             return false;  
         case 9: // Custom_colors
             return false;  
         case 10: // Custom_foreground
             return false;  
         case 11: // Custom_background
             return false;  
         case 12: // local_form_bounds
             return false;  
         case 13: // want_width
             return false;  
         case 14: // want_height
             return false;  
         case 15: // min_w
             return false;  
         case 16: // min_h
             return false;  
         case 17: // local_monitors
             return false;  
         case 18: // sender_
             return false;  
         case 19: // local_form_visible
             return false;  
         case 20: // reason_closing
             return false;  
         case 21: // Do_not_close
             return false;  
         case 22: // is_closed
             return false;  
         case 23: // Closed
             return false;  
         case 24: // current_modal_dialog_
             return false;  
         case 25: // menu_alias
            // menu_alias is written and read by the string pair only; no bool or integer setter
            // touches it.
            F_menu_alias = Value; 
             return false;  
         case 26: // tracking_menu_sel
             return false;  
         case 27: // columns
             return false;  
         case 28: // aliases
             return false;  
         case 29: // aligns
             return false;  
         case 30: // Current_column
            F_Current_column = Value; 
             return false;  
         case 31: // Default_button
             return false;  
         case 32: // Cancel_button
             return false;  
         case 33: // r_vertical_wheel
             return false;  
         case 34: // Key
             return false;  
         case 35: // count_sel_change
             return false;  
         case 36: // any_change_handling
             return false;  
         case 37: // level_event
             return false;  
         case 38: // level_inc_on_event_kind
             return false;  
         case 39: // need_any_change
             return false;  
         case 40: // suspended_count
             return false;  
         case 41: // any_change_while_suspended
             return false;  
         case 42: // adjust_horizontal_controls
             return false;  
         case 43: // grayable
             return false;  
         case 44: // can_hide
             return false;  
         case 45: // Can_stop_long_operation
             return false;  
         case 46: // In_long_operation
             return false;  
         case 47: // how_to_handle
            F_how_to_handle = Value; 
             return false;  
         case 48: // Current_event
             return false;  
         case 49: // Alias_current_event
            F_Alias_current_event = Value; 
             return false;  
         case 50: // stack_senders
             return false;  
         case 51: // stack_kinds
             return false;  
         case 52: // queue_events
             return false;  
         case 53: // handling_events
             return false;  
         case 54: // loaded_bounds
             return false;  
         case 55: // local_form_state
             return false;  
         case 56: // in_process_count
             return false;  
         case 57: // parent_form_
             return false;  
         case 58: // Ready
             return false;  
         case 59: // Answer
            // Answer can be reset to any string here, including the empty string it starts with.
            F_Answer = Value; 
             return false;  
         case 60: // total_adj
             return false;  
         case 61: // last_c
             return false;  
         case 62: // anchoring
             return false;  
         case 63: // Ask_size
             return false;  
         case 64: // Ask_app_name
             return false;  
         case 65: // Ask_caption
            // Ask_caption starts empty, and this is the only indexed way to change it.
            F_Ask_caption = Value; 
             return false;  
         case 66: // DATA
             return false;  
         case 67: // Center
             return false;  
         case 68: // DATA
             return false;  
  }
  // Reached only for indices outside 0 to 68, since this switch has no default case.
  return false;
}
/// <summary>
/// Returns C_Form's none object rather than NoneObj_C_Dialog.
/// </summary>
public override   AL4.AL4_object NONE_base_obj() {  return C_Form.NoneObj_C_Form;  }
/// <summary>
/// Hard reference of this class's none object. It throws NullReferenceException if called before
/// init_class_C_Dialog has set NoneObj_C_Dialog.
/// </summary>
public override   Ref_obj NONE_obj_instance() {  return NoneObj_C_Dialog.hard_link;  }
/// <summary>
/// Typed view of DO. Instances made by the constructor hold a Methods_C_Dialog, but
/// init_class_C_Dialog gives the none and dummy objects a Noneclass_C_Dialog. On those two objects
/// the cast succeeds only if that type is a Methods_C_Dialog.
/// </summary>
public    Methods_C_Dialog Do{get{ return (Methods_C_Dialog)this.DO;} } // Methods of this object,
/// <summary>
/// Typed access to the write target. New and New_nofields point it at the object itself;
/// init_class_C_Dialog later points NoneObj_C_Dialog's target at DummyObj_C_Dialog.
/// </summary>
public     C_Dialog Write { get {return (C_Dialog)this.write;} set{this.write = value;}}
/// <summary>
/// Builds a fully initialised dialog and returns its hard reference. Before any field is set, it
/// creates both references, sets the write target and links the method object to the weak
/// reference. Field setup reads the none objects of C_Control, C_Screen, St_rect, C_Form, C_Button
/// and St_event_q, so those class initialisers must already have run.
/// </summary>
public static   Ref_obj New() {
 // "Normal" Construction
 C_Dialog Result = new C_Dialog();
 // Hard reference created with 0 as the second argument, where New_nofields passes 2; the weak
 // reference uses 1 in both.
 Result.hard_link = new Ref_obj(Result, 0);
 // The weak reference is the one whose Obj becomes the method object's This_obj, not the hard one
 // returned to the caller.
 Result.weak_link = new Ref_obj(Result, 1);
 // Writes aimed at this object go to itself; only the none object is redirected later.
 Result.Write = (C_Dialog)Result; // After the hard count reference Result.
 ((Methods_C_Dialog)Result.DO).This_obj = (C_Dialog)Result.weak_link.Obj;
 // Sets every scalar field. Without it, strings would stay null instead of empty, and
 // Can_stop_long_operation, Ask_app_name and Center would be false.
 Do_init_fields_simple(Result);
 // Allocates lists, rectangles and references. Without it these fields stay null, as they do on
 // objects from New_nofields.
 Do_init_fields_not_simple(Result);
 // The caller gets the hard reference; the weak one stays on the object.
 return Result.hard_link;
}

// ============  Construction  ====================================  

public C_Dialog() {DO = new Methods_C_Dialog(this);}
/// <summary>
/// Resets every scalar field to its starting value. A field added to the class needs a line here as
/// well as entries in the RTTI switches, or its default differs between New and the setters.
/// </summary>
public static void Do_init_fields_simple(C_Dialog Result) {
      Result.F_Alias = "";
      // Integer fields start at 0; each one can later be written through RTTI_object_set_int.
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
      // level_event and suspended_count both start at 0, and RTTI_object_set_int can set either to
      // any long.
      Result.F_level_event = 0;
      Result.F_level_inc_on_event_kind = 0;
      Result.F_need_any_change = false;
      Result.F_suspended_count = 0;
      Result.F_any_change_while_suspended = false;
      Result.F_adjust_horizontal_controls = false;
      // One of only three bool fields that start true, with Ask_app_name and Center; every other
      // flag starts false.
      Result.F_Can_stop_long_operation = true;
      Result.F_In_long_operation = 0;
      // Fixed code string copied into each new dialog; it can be replaced later through
      // RTTI_object_set_string at index 47.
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
      // Dialogs start with Center on; RTTI_object_set_bool at index 67 turns it off.
      Result.F_Center = true;
}
/// <summary>
/// Creates the object-valued fields. Each list and single reference is seeded with the hard
/// reference of the matching class's none object, so a null NoneObj at this point throws. The
/// rectangle, point and key info are fresh objects from their own New.
/// </summary>
public static void Do_init_fields_not_simple(C_Dialog Result) {
      // Child, grayable, can_hide and stack_senders each get a separate list, so changes to one
      // never show in another.
      Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
      // A fresh rectangle for each dialog, unlike local_monitors, which is a list built with the
      // none rectangle.
      Result.F_local_form_bounds = C_Geometry.St_rect.New();
      Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
      Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
      // current_modal_dialog_ and parent_form_ start as C_Form's none reference, not a C_Dialog
      // one.
      Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
      Result.F_columns = new DynAInt();
      Result.F_aliases = new DynAStr();
      Result.F_aligns = new DynABool();
      Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
      // Key gets its own St_key_info object for each dialog, not a shared one.
      Result.F_Key = St_key_info.New();
      Result.F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_stack_senders = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_stack_kinds = new DynAByte();
      // Both event lists are built with the St_event_q none reference, each as its own list.
      Result.F_queue_events = new DynAObjHard(St_event_q.NoneObj_St_event_q.hard_link);
      Result.F_handling_events = new DynAObjHard(St_event_q.NoneObj_St_event_q.hard_link);
      Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
      Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
      // Ask_size is a fresh point whose starting values come from St_point.New.
      Result.F_Ask_size = C_Geometry.St_point.New();
}
/// <summary>
/// Builds an object whose fields keep language defaults: references, strings and lists are null,
/// numbers zero and bools false. In this class only init_class_C_Dialog calls it, for the none and
/// dummy objects.
/// </summary>
public static   Ref_obj New_nofields()
{
 C_Dialog Result = new C_Dialog();
 // Second argument 2, where New passes 0.
 Result.hard_link = new Ref_obj(Result,2);
 Result.weak_link = new Ref_obj(Result,1);
 Result.Write = (C_Dialog)Result;
 ((Methods_C_Dialog)Result.DO).This_obj = (C_Dialog)Result.weak_link.Obj;
 return Result.hard_link; } // End of New_nofields
/// <summary>
/// A full New followed by Owned_by on the new object; the returned value is the hard reference from
/// New.
/// </summary>
public static   Ref_obj New_owned(Ref_obj owner){
  Ref_obj Result = New();
  // Ownership is assigned after all fields are initialised, so Owned_by sees a complete object.
  Result.Obj.Owned_by(owner);
  return Result; } // End of New_owned
/// <summary>
/// Creates the none and dummy objects. It must run before NONE_obj_instance or anything reading
/// NoneObj_C_Dialog. Calling it again replaces both statics, and references taken earlier still
/// point at the old objects.
/// </summary>
public static void init_class_C_Dialog() {
 NoneObj_C_Dialog = (C_Dialog)New_nofields().Obj;
 // Count is set to -1 directly on the none object's hard reference right after creation.
 NoneObj_C_Dialog.hard_link.Count = -1;
 // Marks this instance as the none object.
 NoneObj_C_Dialog.Is_NONE_object = true;
 // Created after the none object, because the next line needs it as the write target.
 DummyObj_C_Dialog = (C_Dialog)New_nofields().Obj;
 // From now on, writes aimed at the none object through Write go to DummyObj_C_Dialog, leaving the
 // none object's own fields untouched.
 NoneObj_C_Dialog.write = DummyObj_C_Dialog;
 // Both objects swap the constructor's Methods_C_Dialog for Noneclass_C_Dialog. The This_obj link
 // set in New_nofields stays on the discarded method object.
 NoneObj_C_Dialog.DO = new Noneclass_C_Dialog(NoneObj_C_Dialog);
 DummyObj_C_Dialog.DO = new Noneclass_C_Dialog(DummyObj_C_Dialog);
} // End of init_class_C_Dialog

}
}
