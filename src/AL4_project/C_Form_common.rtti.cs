/*
 * Exposes C_Form_common's fields by position, 0 to 71, for code that inspects or edits objects
 * without knowing their class. Each method switches on the position: RTTI_object_field_name names
 * it, RTTI_object_info_field reports numbers about it, RTTI_object_get_string reads string fields,
 * and four setters each write fields of one value kind. A setter returns true only when the
 * position holds a field of its kind; any other position, including ones outside 0..71, gives
 * false, and the readers give an empty string or 0. No case reads Index_in_array.
 */
namespace AL4_project
{
public partial class C_Form_common : C_Form
{



	public override int RTTI_object_type() { return 30; }
	/// <summary>
	/// This count must match the positions every switch below handles, 0 through 71. Adding a field
	/// means a new case in each method and a higher count here.
	/// </summary>
	public override int RTTI_object_field_count() { return 72; }


	/// <summary>
	/// Names are the field names without the F_ prefix; for example, position 47 is how_to_handle,
	/// which is the F_how_to_handle string.
	/// </summary>
	public override string RTTI_object_field_name(int index) { switch (index) 
	{
	case 0: 
		return "Alias";
	case 1: 
		return "Child";
	case 2: 
		return "Handle";
	case 3: 
		return "Screen_";
	case 4: 
		return "in_construct";
	case 5: 
		return "local_window_handle";
	case 6: 
		return "local_caption";
	case 7: 
		return "No_frame";
	case 8: 
		return "No_borders";
	case 9: 
		return "Custom_colors";
	case 10: 
		return "Custom_foreground";
	case 11: 
		return "Custom_background";
	case 12: 
		return "local_form_bounds";
	case 13: 
		return "want_width";
	case 14: 
		return "want_height";
	case 15: 
		return "min_w";
	case 16: 
		return "min_h";
	case 17: 
		return "local_monitors";
	case 18: 
		return "sender_";
	case 19: 
		return "local_form_visible";
	case 20: 
		return "reason_closing";
	case 21: 
		return "Do_not_close";
	case 22: 
		return "is_closed";
	case 23: 
		return "Closed";
	case 24: 
		return "current_modal_dialog_";
	case 25: 
		return "menu_alias";
	case 26: 
		return "tracking_menu_sel";
	case 27: 
		return "columns";
	case 28: 
		return "aliases";
	case 29: 
		return "aligns";
	case 30: 
		return "Current_column";
	case 31: 
		return "Default_button";
	case 32: 
		return "Cancel_button";
	case 33: 
		return "r_vertical_wheel";
	case 34: 
		return "Key";
	case 35: 
		return "count_sel_change";
	case 36: 
		return "any_change_handling";
	case 37: 
		return "level_event";
	case 38: 
		return "level_inc_on_event_kind";
	case 39: 
		return "need_any_change";
	case 40: 
		return "suspended_count";
	case 41: 
		return "any_change_while_suspended";
	case 42: 
		return "adjust_horizontal_controls";
	case 43: 
		return "grayable";
	case 44: 
		return "can_hide";
	case 45: 
		return "Can_stop_long_operation";
	case 46: 
		return "In_long_operation";
	case 47: 
		return "how_to_handle";
	case 48: 
		return "Current_event";
	case 49: 
		return "Alias_current_event";
	case 50: 
		return "stack_senders";
	case 51: 
		return "stack_kinds";
	case 52: 
		return "queue_events";
	case 53: 
		return "handling_events";
	case 54: 
		return "loaded_bounds";
	case 55: 
		return "local_form_state";
	case 56: 
		return "in_process_count";
	case 57: 
		return "parent_form_";
	case 58: 
		return "Ready";
	case 59: 
		return "Answer";
	case 60: 
		return "total_adj";
	case 61: 
		return "last_c";
	case 62: 
		return "anchoring";
	case 63: 
		return "Ask_size";
	case 64: 
		return "Ask_app_name";
	case 65: 
		return "Ask_caption";
	case 66: 
		return "DATA";
	case 67: 
		return "Hint";
	case 68: 
		return "on_wh";
	case 69: 
		return "reactivate";
	case 70: 
		return "timer_reactivate";
	case 71: 
		return "DATA";
	default : break;
	}
	// Reached only for positions outside 0..71.
	return "";
	}






	/// <summary>
	/// Returns one number about a position, chosen by What 0..4; any other What, or an unknown
	/// position, gives 0. What 0 is a kind code, What 1 and What 4 describe arrays, What 2 is 1
	/// only at the DATA positions, and What 3 is a per-field 0 or 1.
	/// </summary>
	public override int RTTI_object_info_field(int index, int What) { switch (index) 
	{
	case 0: 
		switch (What) 
		{
		case 0: 
			// Kind codes: 5 at every string position, 117 at every bool, 3 at long ones, and 4 at
			// doubles. Object positions get a code that follows the class of their NONE default,
			// such as 32 for control references.
			return 5;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 1: 
		switch (What) 
		{
		case 0: 
			return 32;
		// What 1 is 1 exactly at the positions whose What 4 returns a live Count, such as Child
		// here; elsewhere it is 0.
		case 1: 
			return 1;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			// The Count is read at call time, so it reflects children added since construction.
			return this.F_Child.Count;
		default : break;
		}
		break;
	case 2: 
		switch (What) 
		{
		case 0: 
			return 3;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			// What 3 does not follow the kind: Handle has 1 here, while local_window_handle, also
			// a long, has 0.
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 3: 
		switch (What) 
		{
		case 0: 
			return 25;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 4: 
		switch (What) 
		{
		case 0: 
			return 117;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			// The same holds for bools: in_construct has 0, while No_frame and No_borders have 1.
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 5: 
		switch (What) 
		{
		case 0: 
			return 3;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 6: 
		switch (What) 
		{
		case 0: 
			return 5;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 7: 
		switch (What) 
		{
		case 0: 
			return 117;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 8: 
		switch (What) 
		{
		case 0: 
			return 117;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 9: 
		switch (What) 
		{
		case 0: 
			return 117;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 10: 
		switch (What) 
		{
		case 0: 
			return 3;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 11: 
		switch (What) 
		{
		case 0: 
			return 3;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 12: 
		switch (What) 
		{
		case 0: 
			// 165 appears for local_form_bounds and local_monitors, both built from
			// C_Geometry.St_rect; Ask_size, an St_point, has 164.
			return 165;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 13: 
		switch (What) 
		{
		case 0: 
			return 4;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 14: 
		switch (What) 
		{
		case 0: 
			return 4;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 15: 
		switch (What) 
		{
		case 0: 
			return 4;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 16: 
		switch (What) 
		{
		case 0: 
			return 4;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 17: 
		switch (What) 
		{
		case 0: 
			return 165;
		case 1: 
			return 1;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			// Array of rects: What 4 gives the number of monitor rects currently stored.
			return this.F_local_monitors.Count;
		default : break;
		}
		break;
	case 18: 
		switch (What) 
		{
		case 0: 
			return 32;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 19: 
		switch (What) 
		{
		case 0: 
			return 117;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 20: 
		switch (What) 
		{
		case 0: 
			// reason_closing has its own code, 133; RTTI_object_set_int writes it through a byte
			// cast.
			return 133;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 21: 
		switch (What) 
		{
		case 0: 
			return 117;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 22: 
		switch (What) 
		{
		case 0: 
			return 117;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 23: 
		switch (What) 
		{
		case 0: 
			return 117;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 24: 
		switch (What) 
		{
		case 0: 
			// current_modal_dialog_ and parent_form_ share 27, and both default to C_Form's NONE
			// object. The C_Screen reference at position 3 has 25.
			return 27;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 25: 
		switch (What) 
		{
		case 0: 
			return 5;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 26: 
		switch (What) 
		{
		case 0: 
			return 117;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 27: 
		switch (What) 
		{
		case 0: 
			return 3;
		case 1: 
			return 1;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return this.F_columns.Count;
		default : break;
		}
		break;
	case 28: 
		switch (What) 
		{
		case 0: 
			return 5;
		case 1: 
			return 1;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return this.F_aliases.Count;
		default : break;
		}
		break;
	case 29: 
		switch (What) 
		{
		case 0: 
			return 117;
		case 1: 
			return 1;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return this.F_aligns.Count;
		default : break;
		}
		break;
	case 30: 
		switch (What) 
		{
		case 0: 
			return 5;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 31: 
		switch (What) 
		{
		case 0: 
			// 34 is shared by Default_button and Cancel_button, both C_Button references.
			return 34;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 32: 
		switch (What) 
		{
		case 0: 
			return 34;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 33: 
		switch (What) 
		{
		case 0: 
			return 4;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 34: 
		switch (What) 
		{
		case 0: 
			// Key, a C_Form.St_key_info, has 142; the event queue arrays at positions 52 and 53
			// have 143.
			return 142;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 35: 
		switch (What) 
		{
		case 0: 
			return 3;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 36: 
		switch (What) 
		{
		case 0: 
			return 117;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 37: 
		switch (What) 
		{
		case 0: 
			return 3;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 38: 
		switch (What) 
		{
		case 0: 
			// 139 covers level_inc_on_event_kind, Current_event and the stack_kinds array. The
			// first two are written through byte casts.
			return 139;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 39: 
		switch (What) 
		{
		case 0: 
			return 117;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 40: 
		switch (What) 
		{
		case 0: 
			return 3;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 41: 
		switch (What) 
		{
		case 0: 
			return 117;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 42: 
		switch (What) 
		{
		case 0: 
			return 117;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 43: 
		switch (What) 
		{
		case 0: 
			return 32;
		case 1: 
			return 1;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return this.F_grayable.Count;
		default : break;
		}
		break;
	case 44: 
		switch (What) 
		{
		case 0: 
			return 32;
		case 1: 
			return 1;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return this.F_can_hide.Count;
		default : break;
		}
		break;
	case 45: 
		switch (What) 
		{
		case 0: 
			return 117;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 46: 
		switch (What) 
		{
		case 0: 
			return 3;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 47: 
		switch (What) 
		{
		case 0: 
			return 5;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 48: 
		switch (What) 
		{
		case 0: 
			return 139;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 49: 
		switch (What) 
		{
		case 0: 
			return 5;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 50: 
		switch (What) 
		{
		case 0: 
			return 32;
		case 1: 
			return 1;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return this.F_stack_senders.Count;
		default : break;
		}
		break;
	case 51: 
		switch (What) 
		{
		case 0: 
			return 139;
		case 1: 
			return 1;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			// stack_kinds is a byte array, so What 4 counts bytes, not object references.
			return this.F_stack_kinds.Count;
		default : break;
		}
		break;
	case 52: 
		switch (What) 
		{
		case 0: 
			return 143;
		case 1: 
			return 1;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return this.F_queue_events.Count;
		default : break;
		}
		break;
	case 53: 
		switch (What) 
		{
		case 0: 
			return 143;
		case 1: 
			return 1;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return this.F_handling_events.Count;
		default : break;
		}
		break;
	case 54: 
		switch (What) 
		{
		case 0: 
			return 117;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 55: 
		switch (What) 
		{
		case 0: 
			// local_form_state has code 140 and, like the others with their own codes, is written
			// through a byte cast.
			return 140;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 56: 
		switch (What) 
		{
		case 0: 
			return 3;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 57: 
		switch (What) 
		{
		case 0: 
			return 27;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 58: 
		switch (What) 
		{
		case 0: 
			return 117;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 59: 
		switch (What) 
		{
		case 0: 
			return 5;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 60: 
		switch (What) 
		{
		case 0: 
			return 3;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 61: 
		switch (What) 
		{
		case 0: 
			return 32;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 62: 
		switch (What) 
		{
		case 0: 
			return 3;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 63: 
		switch (What) 
		{
		case 0: 
			// Ask_size, built from C_Geometry.St_point, has 164 and a What 3 of 1.
			return 164;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 64: 
		switch (What) 
		{
		case 0: 
			return 117;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 65: 
		switch (What) 
		{
		case 0: 
			return 5;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 66: 
		switch (What) 
		{
		case 0: 
			return 5;
		case 1: 
			return 1;
		case 2: 
			// DATA is the static one-element array: What 2 is 1 here and at position 71 only, and
			// What 4 reads DATA.Count, which is the same for every instance.
			return 1;
		case 3: 
			return 1;
		case 4: 
			return DATA.Count;
		default : break;
		}
		break;
	case 67: 
		switch (What) 
		{
		case 0: 
			return 5;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 1;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 68: 
		switch (What) 
		{
		case 0: 
			return 32;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 69: 
		switch (What) 
		{
		case 0: 
			return 32;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 70: 
		switch (What) 
		{
		case 0: 
			// timer_reactivate has 50, the only C_Timer reference in the list.
			return 50;
		case 1: 
			return 0;
		case 2: 
			return 0;
		case 3: 
			return 0;
		case 4: 
			return 0;
		default : break;
		}
		break;
	case 71: 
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
			return DATA.Count;
		default : break;
		}
		break;
	default : break;
	}
	// Unknown positions, and known ones with What outside 0..4, fall through their switches to
	// here.
	return 0;
	}







	/// <summary>
	/// Reads only the string fields: Alias, local_caption, menu_alias, Current_column,
	/// how_to_handle, Alias_current_event, Answer, Ask_caption and Hint. Every other position,
	/// including the aliases and DATA string arrays, returns an empty string, so an empty result
	/// cannot tell an empty field from a non-string one.
	/// </summary>
	public override string RTTI_object_get_string(int index, int Index_in_array) { switch (index) 
	{
	case 0: 
		return this.F_Alias;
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
		return this.F_local_caption;
	case 7: 
		return "";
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
		return this.F_menu_alias;
	case 26: 
		return "";
	case 27: 
		return "";
	case 28: 
		return "";
	case 29: 
		return "";
	case 30: 
		return this.F_Current_column;
	case 31: 
		return "";
	case 32: 
		return "";
	case 33: 
		return "";
	case 34: 
		return "";
	case 35: 
		return "";
	case 36: 
		return "";
	case 37: 
		return "";
	case 38: 
		return "";
	case 39: 
		return "";
	case 40: 
		return "";
	case 41: 
		return "";
	case 42: 
		return "";
	case 43: 
		return "";
	case 44: 
		return "";
	case 45: 
		return "";
	case 46: 
		return "";
	case 47: 
		// Holds the letter string from Do_init_fields_simple unless RTTI_object_set_string has
		// replaced it.
		return this.F_how_to_handle;
	case 48: 
		return "";
	case 49: 
		return this.F_Alias_current_event;
	case 50: 
		return "";
	case 51: 
		return "";
	case 52: 
		return "";
	case 53: 
		return "";
	case 54: 
		return "";
	case 55: 
		return "";
	case 56: 
		return "";
	case 57: 
		return "";
	case 58: 
		return "";
	case 59: 
		return this.F_Answer;
	case 60: 
		return "";
	case 61: 
		return "";
	case 62: 
		return "";
	case 63: 
		return "";
	case 64: 
		return "";
	case 65: 
		return this.F_Ask_caption;
	case 66: 
		return "";
	case 67: 
		// Reads F_Hint, the form's hint text.
		return this.F_Hint;
	case 68: 
		return "";
	case 69: 
		return "";
	case 70: 
		return "";
	case 71: 
		return "";
	default : break;
	}
	return "";
	}




	/// <summary>
	/// Writes the bool fields. Position 29, aligns, is a bool array and is refused like any
	/// non-bool position.
	/// </summary>
	public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) { switch (index) 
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
		// The value is stored as given; no other field or control is changed.
		this.F_in_construct = Value;
		return true;
	case 5: 
		return false;
	case 6: 
		return false;
	case 7: 
		this.F_No_frame = Value;
		return true;
	case 8: 
		this.F_No_borders = Value;
		return true;
	case 9: 
		this.F_Custom_colors = Value;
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
		this.F_local_form_visible = Value;
		return true;
	case 20: 
		return false;
	case 21: 
		this.F_Do_not_close = Value;
		return true;
	case 22: 
		// is_closed and Closed, at positions 22 and 23, are separate fields, and each case writes
		// only its own.
		this.F_is_closed = Value;
		return true;
	case 23: 
		this.F_Closed = Value;
		return true;
	case 24: 
		return false;
	case 25: 
		return false;
	case 26: 
		this.F_tracking_menu_sel = Value;
		return true;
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
	case 32: 
		return false;
	case 33: 
		return false;
	case 34: 
		return false;
	case 35: 
		return false;
	case 36: 
		this.F_any_change_handling = Value;
		return true;
	case 37: 
		return false;
	case 38: 
		return false;
	case 39: 
		this.F_need_any_change = Value;
		return true;
	case 40: 
		return false;
	case 41: 
		this.F_any_change_while_suspended = Value;
		return true;
	case 42: 
		this.F_adjust_horizontal_controls = Value;
		return true;
	case 43: 
		return false;
	case 44: 
		return false;
	case 45: 
		this.F_Can_stop_long_operation = Value;
		return true;
	case 46: 
		return false;
	case 47: 
		return false;
	case 48: 
		return false;
	case 49: 
		return false;
	case 50: 
		return false;
	case 51: 
		return false;
	case 52: 
		return false;
	case 53: 
		return false;
	case 54: 
		this.F_loaded_bounds = Value;
		return true;
	case 55: 
		return false;
	case 56: 
		return false;
	case 57: 
		return false;
	case 58: 
		this.F_Ready = Value;
		return true;
	case 59: 
		return false;
	case 60: 
		return false;
	case 61: 
		return false;
	case 62: 
		return false;
	case 63: 
		return false;
	case 64: 
		// Ask_app_name starts true after construction and can be turned off here.
		this.F_Ask_app_name = Value;
		return true;
	case 65: 
		return false;
	case 66: 
		return false;
	case 67: 
		return false;
	case 68: 
		return false;
	case 69: 
		return false;
	case 70: 
		return false;
	case 71: 
		return false;
	default : break;
	}
	return false;
	}




	/// <summary>
	/// Writes long-valued fields. Positions 20, 38, 48 and 55 hold bytes, so Value is cast; in C#'s
	/// default unchecked context only the low eight bits survive, so 300 is stored as 44.
	/// </summary>
	public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) { switch (index) 
	{
	case 0: 
		return false;
	case 1: 
		return false;
	case 2: 
		// Handle and local_window_handle are plain long fields and accept any value.
		this.F_Handle = Value;
		return true;
	case 3: 
		return false;
	case 4: 
		return false;
	case 5: 
		this.F_local_window_handle = Value;
		return true;
	case 6: 
		return false;
	case 7: 
		return false;
	case 8: 
		return false;
	case 9: 
		return false;
	case 10: 
		this.F_Custom_foreground = Value;
		return true;
	case 11: 
		this.F_Custom_background = Value;
		return true;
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
		this.F_reason_closing = (byte) Value;
		return true;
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
	case 32: 
		return false;
	case 33: 
		return false;
	case 34: 
		return false;
	case 35: 
		// Counters such as count_sel_change, level_event and suspended_count are overwritten
		// outright, not adjusted from their current value.
		this.F_count_sel_change = Value;
		return true;
	case 36: 
		return false;
	case 37: 
		this.F_level_event = Value;
		return true;
	case 38: 
		this.F_level_inc_on_event_kind = (byte) Value;
		return true;
	case 39: 
		return false;
	case 40: 
		this.F_suspended_count = Value;
		return true;
	case 41: 
		return false;
	case 42: 
		return false;
	case 43: 
		return false;
	case 44: 
		return false;
	case 45: 
		return false;
	case 46: 
		this.F_In_long_operation = Value;
		return true;
	case 47: 
		return false;
	case 48: 
		this.F_Current_event = (byte) Value;
		return true;
	case 49: 
		return false;
	case 50: 
		return false;
	case 51: 
		return false;
	case 52: 
		return false;
	case 53: 
		return false;
	case 54: 
		return false;
	case 55: 
		this.F_local_form_state = (byte) Value;
		return true;
	case 56: 
		this.F_in_process_count = Value;
		return true;
	case 57: 
		return false;
	case 58: 
		return false;
	case 59: 
		return false;
	case 60: 
		this.F_total_adj = Value;
		return true;
	case 61: 
		return false;
	case 62: 
		this.F_anchoring = Value;
		return true;
	case 63: 
		return false;
	case 64: 
		return false;
	case 65: 
		return false;
	case 66: 
		return false;
	case 67: 
		return false;
	case 68: 
		return false;
	case 69: 
		return false;
	case 70: 
		return false;
	case 71: 
		return false;
	default : break;
	}
	// Positions outside 0..71 end here with false.
	return false;
	}




	/// <summary>
	/// Writes the double fields want_width, want_height, min_w, min_h and r_vertical_wheel; no
	/// other position is accepted.
	/// </summary>
	public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) { switch (index) 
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
		return false;
	case 10: 
		return false;
	case 11: 
		return false;
	case 12: 
		return false;
	case 13: 
		this.F_want_width = Value;
		return true;
	case 14: 
		this.F_want_height = Value;
		return true;
	case 15: 
		this.F_min_w = Value;
		return true;
	case 16: 
		this.F_min_h = Value;
		return true;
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
	case 32: 
		return false;
	case 33: 
		// r_vertical_wheel is a stored double. M_Do_mouse_wheel reads the wheel through the form's
		// M_vertical_wheel, not through this field.
		this.F_r_vertical_wheel = Value;
		return true;
	case 34: 
		return false;
	case 35: 
		return false;
	case 36: 
		return false;
	case 37: 
		return false;
	case 38: 
		return false;
	case 39: 
		return false;
	case 40: 
		return false;
	case 41: 
		return false;
	case 42: 
		return false;
	case 43: 
		return false;
	case 44: 
		return false;
	case 45: 
		return false;
	case 46: 
		return false;
	case 47: 
		return false;
	case 48: 
		return false;
	case 49: 
		return false;
	case 50: 
		return false;
	case 51: 
		return false;
	case 52: 
		return false;
	case 53: 
		return false;
	case 54: 
		return false;
	case 55: 
		return false;
	case 56: 
		return false;
	case 57: 
		return false;
	case 58: 
		return false;
	case 59: 
		return false;
	case 60: 
		return false;
	case 61: 
		return false;
	case 62: 
		return false;
	case 63: 
		return false;
	case 64: 
		return false;
	case 65: 
		return false;
	case 66: 
		return false;
	case 67: 
		return false;
	case 68: 
		return false;
	case 69: 
		return false;
	case 70: 
		return false;
	case 71: 
		return false;
	default : break;
	}
	return false;
	}




	/// <summary>
	/// Writes the string fields, the same nine positions that RTTI_object_get_string reads. String
	/// arrays are refused.
	/// </summary>
	public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) { switch (index) 
	{
	case 0: 
		this.F_Alias = Value;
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
		this.F_local_caption = Value;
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
		this.F_menu_alias = Value;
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
		this.F_Current_column = Value;
		return true;
	case 31: 
		return false;
	case 32: 
		return false;
	case 33: 
		return false;
	case 34: 
		return false;
	case 35: 
		return false;
	case 36: 
		return false;
	case 37: 
		return false;
	case 38: 
		return false;
	case 39: 
		return false;
	case 40: 
		return false;
	case 41: 
		return false;
	case 42: 
		return false;
	case 43: 
		return false;
	case 44: 
		return false;
	case 45: 
		return false;
	case 46: 
		return false;
	case 47: 
		// Replaces the whole letter string; no length or content check is made.
		this.F_how_to_handle = Value;
		return true;
	case 48: 
		return false;
	case 49: 
		this.F_Alias_current_event = Value;
		return true;
	case 50: 
		return false;
	case 51: 
		return false;
	case 52: 
		return false;
	case 53: 
		return false;
	case 54: 
		return false;
	case 55: 
		return false;
	case 56: 
		return false;
	case 57: 
		return false;
	case 58: 
		return false;
	case 59: 
		this.F_Answer = Value;
		return true;
	case 60: 
		return false;
	case 61: 
		return false;
	case 62: 
		return false;
	case 63: 
		return false;
	case 64: 
		return false;
	case 65: 
		this.F_Ask_caption = Value;
		return true;
	case 66: 
		return false;
	case 67: 
		// F_Hint, at position 67, can be replaced here at any time.
		this.F_Hint = Value;
		return true;
	case 68: 
		return false;
	case 69: 
		return false;
	case 70: 
		return false;
	case 71: 
		return false;
	default : break;
	}
	// Positions outside 0..71 end here with false.
	return false;
	}
}
}
