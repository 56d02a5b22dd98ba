/*
 * Holds the state of one window as a C_Form object of the AL4 runtime. Index-based reflection
 * hooks read and write that state, and factories build live, none and dummy instances. Nested
 * record types carry sizes, key data, queued events and layout rectangles. M_Do_adjust_columns
 * splits the client area into one rectangle per entry of F_columns, in passes for top, bottom,
 * side, centre and nested columns. M_Do_adjust_controls then places the controls of one column and
 * may repeat that pass once, and M_do_ask builds a modal message dialog on top of both.
 * init_class_C_Form, and the init_class methods of every class whose none object New reads, must
 * run before any C_Form.New call.
 */
using AL4;

namespace AL4_project 
{
	 /// <summary>
	 /// A form's data lives in the F_ fields, and its behaviour is reached through Do, which wraps
	 /// the DO object created in the constructor. The static NoneObj_C_Form is the empty value that
	 /// form-typed references such as F_parent_form_ and F_current_modal_dialog_ start with.
	 /// </summary>
	 public class C_Form : AL4.AL4_object
	 {
		/// <summary>
		/// Base index into AL4_system.Localize_str. M_do_ask reads entries 106, 107 and 108 from it
		/// for the captions of its yes, no and OK buttons.
		/// </summary>
		public static int First_localize_item_C_Form = (int)106;
		public string F_Alias = "";
		/// <summary>
		/// Shared placeholder for "no form", built by init_class_C_Form with no fields initialised.
		/// Its write redirects to DummyObj_C_Form.
		/// </summary>
		public static C_Form NoneObj_C_Form;
		/// <summary>
		/// Receives any write made through NoneObj_C_Form.write, so the shared none instance itself
		/// is not modified.
		/// </summary>
		public static C_Form DummyObj_C_Form;
		/// <summary>
		/// Control references of this form. Do_init_fields_not_simple creates it empty, with the
		/// C_Control none object as its empty element.
		/// </summary>
		public AL4.DynAObjHard F_Child; //hard_link, weak_entries
		public long F_Handle;
		public AL4.Ref_obj F_Screen_; //weak_link
		/// <summary>
		/// While true, M_Do_adjust_columns and M_do_adjust_controls_1 return at once without any
		/// layout. M_do_ask raises it on its dialog while adding buttons and then lays them out
		/// explicitly.
		/// </summary>
		public bool F_in_construct;
		public long F_local_window_handle;
		public string F_local_caption = "";
		/// <summary>
		/// When true, M_Do_adjust_columns derives the usable height from the outer bounds minus the
		/// frame, instead of taking X_H. M_do_adjust_controls_1 also counts the column as having
		/// margins.
		/// </summary>
		public bool F_No_frame;
		/// <summary>
		/// When true, M_do_adjust_controls_1 treats every column as having margins, which changes
		/// the spacing values it picks.
		/// </summary>
		public bool F_No_borders;
		public bool F_Custom_colors;
		public long F_Custom_foreground;
		public long F_Custom_background;
		/// <summary>
		/// Created as a fresh St_rect by Do_init_fields_not_simple, and left null by New_nofields.
		/// </summary>
		public AL4.Ref_obj F_local_form_bounds; //St_rect
		public double F_want_width;
		public double F_want_height;
		public double F_min_w;
		public double F_min_h;
		public AL4.DynAObjHard F_local_monitors; //of St_rect
		/// <summary>
		/// M_do_adjust_controls_1 points this at each control in turn while asking
		/// M_hidden_control, and always restores the previous sender in a finally block.
		/// </summary>
		public AL4.Ref_obj F_sender_; //weak_link
		public bool F_local_form_visible;
		public byte F_reason_closing;
		public bool F_Do_not_close;
		/// <summary>
		/// When true, M_do_adjust_controls_1 returns false without touching any control.
		/// </summary>
		public bool F_is_closed;
		public bool F_Closed;
		public AL4.Ref_obj F_current_modal_dialog_; //weak_link
		public string F_menu_alias = "";
		public bool F_tracking_menu_sel;
		/// <summary>
		/// Column handles in form order. Position k here is also position k in F_aliases and
		/// F_aligns, and in the rectangle list built by M_Do_adjust_columns.
		/// </summary>
		public AL4.DynAInt F_columns;
		/// <summary>
		/// Column names parallel to F_columns. M_do_adjust_controls_1 briefly replaces one entry
		/// with a "#"-prefixed name and restores it in a finally block.
		/// </summary>
		public AL4.DynAStr F_aliases;
		/// <summary>
		/// Per-column flag parallel to F_columns. When set, a label paired with a control in that
		/// column gets M_Set_align(2) during layout.
		/// </summary>
		public AL4.DynABool F_aligns;
		public string F_Current_column = "";
		public AL4.Ref_obj F_Default_button; //weak_link
		public AL4.Ref_obj F_Cancel_button; //weak_link
		public double F_r_vertical_wheel;
		public AL4.Ref_obj F_Key;
		public long F_count_sel_change;
		/// <summary>
		/// M_do_adjust_controls_1 forces this to true while it re-sizes autosized controls, and
		/// restores the saved value afterwards.
		/// </summary>
		public bool F_any_change_handling;
		public long F_level_event;
		public byte F_level_inc_on_event_kind;
		public bool F_need_any_change;
		public long F_suspended_count;
		public bool F_any_change_while_suspended;
		/// <summary>
		/// Enables the extra autosize step for labels, buttons and checkboxes in horizontally
		/// laid-out columns of M_do_adjust_controls_1.
		/// </summary>
		public bool F_adjust_horizontal_controls;
		public AL4.DynAObjHard F_grayable; //of C_Control weak
		/// <summary>
		/// Controls in this list are the only ones M_do_adjust_controls_1 asks M_hidden_control
		/// about. A control that answers true is left out of layout.
		/// </summary>
		public AL4.DynAObjHard F_can_hide; //of C_Control weak
		public bool F_Can_stop_long_operation;
		public long F_In_long_operation;
		public byte F_Current_event;
		public string F_how_to_handle = "";
		public string F_Alias_current_event = "";
		public AL4.DynAObjHard F_stack_senders; //of C_Control weak
		public AL4.DynAByte F_stack_kinds;
		public AL4.DynAObjHard F_queue_events; // of St_event_q
		public AL4.DynAObjHard F_handling_events; // of St_event_q
		public bool F_loaded_bounds;
		public byte F_local_form_state;
		public long F_in_process_count;
		public AL4.Ref_obj F_parent_form_; //weak_link
		public bool F_Ready;
		public string F_Answer = "";
		public long F_total_adj;
		/// <summary>
		/// During M_do_adjust_controls_1, this holds the previously placed control. It is reset to
		/// the C_Control none object at the start of each column.
		/// </summary>
		public AL4.Ref_obj F_last_c; //weak_link C_Control
		public long F_anchoring;
		/// <summary>
		/// Requested size of the dialog built by M_do_ask. Only components greater than zero
		/// override the 300 by 140 default.
		/// </summary>
		public AL4.Ref_obj F_Ask_size;
		/// <summary>
		/// When true, which is the default, M_do_ask starts the dialog caption with the application
		/// name.
		/// </summary>
		public bool F_Ask_app_name;
		public string F_Ask_caption = "";
		/// <summary>
		/// Static one-element string array. Reflection reports it as field 66, and it is the only
		/// field for which What 2 answers 1.
		/// </summary>
		public static AL4.FixAStr DATA = new AL4.FixAStr(new string[] {""});

		/// <summary>
		/// Fixed class code returned through the reflection interface.
		/// </summary>
		public override int RTTI_object_type()
		{
			return (int)28;
		}

		/// <summary>
		/// Indexes 0 to 66 are valid for all RTTI_object_* methods; index 66 is the static DATA.
		/// </summary>
		public override int RTTI_object_field_count()
		{
			return (int)67;
		}

		/// <summary>
		/// Maps a field index to its name without the F_ prefix. Indexes follow declaration order,
		/// except that 47 is how_to_handle and 48 is Current_event. Any other index yields "".
		/// </summary>
		public override string RTTI_object_field_name(int index)
		{
			int a = index;
			switch (a)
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
				default:
					return "";
			}
		}

		/// <summary>
		/// Answers five queries per field. What 1 is 1 for the array-valued fields and 0 for
		/// scalars. What 4 is the current element count of those arrays and 0 otherwise. What 0 and
		/// What 3 return fixed values per field. Unknown indexes or What values fall through to 0.
		/// </summary>
		public override int RTTI_object_info_field(int index, int What)
		{
			int a = index;
			switch (a)
			{
				case 0:
					switch (What)
					{
						case 0:
							return (int)5;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 1:
					switch (What)
					{
						case 0:
							return (int)32;
						case 1:
							return 1;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							// Reads the live array. On an instance made by New_nofields, such as
							// the none or dummy form, this field is null and this query throws
							// NullReferenceException.
							return this.F_Child.Count;
						default:
							break;
					}
					break;
				case 2:
					switch (What)
					{
						case 0:
							return (int)3;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 3:
					switch (What)
					{
						case 0:
							return (int)25;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 4:
					switch (What)
					{
						case 0:
							return (int)117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 5:
					switch (What)
					{
						case 0:
							return (int)3;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 6:
					switch (What)
					{
						case 0:
							return (int)5;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 7:
					switch (What)
					{
						case 0:
							return (int)117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 8:
					switch (What)
					{
						case 0:
							return (int)117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 9:
					switch (What)
					{
						case 0:
							return (int)117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 10:
					switch (What)
					{
						case 0:
							return (int)3;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 11:
					switch (What)
					{
						case 0:
							return (int)3;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 12:
					switch (What)
					{
						case 0:
							return (int)165;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 13:
					switch (What)
					{
						case 0:
							return (int)4;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 14:
					switch (What)
					{
						case 0:
							return (int)4;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 15:
					switch (What)
					{
						case 0:
							return (int)4;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 16:
					switch (What)
					{
						case 0:
							return (int)4;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 17:
					switch (What)
					{
						case 0:
							return (int)165;
						case 1:
							return 1;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return this.F_local_monitors.Count;
						default:
							break;
					}
					break;
				case 18:
					switch (What)
					{
						case 0:
							return (int)32;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 19:
					switch (What)
					{
						case 0:
							return (int)117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 20:
					switch (What)
					{
						case 0:
							return (int)133;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 21:
					switch (What)
					{
						case 0:
							return (int)117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 22:
					switch (What)
					{
						case 0:
							return (int)117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 23:
					switch (What)
					{
						case 0:
							return (int)117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 24:
					switch (What)
					{
						case 0:
							return (int)27;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 25:
					switch (What)
					{
						case 0:
							return (int)5;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 26:
					switch (What)
					{
						case 0:
							return (int)117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 27:
					switch (What)
					{
						case 0:
							return (int)3;
						case 1:
							return 1;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return this.F_columns.Count;
						default:
							break;
					}
					break;
				case 28:
					switch (What)
					{
						case 0:
							return (int)5;
						case 1:
							return 1;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return this.F_aliases.Count;
						default:
							break;
					}
					break;
				case 29:
					switch (What)
					{
						case 0:
							return (int)117;
						case 1:
							return 1;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return this.F_aligns.Count;
						default:
							break;
					}
					break;
				case 30:
					switch (What)
					{
						case 0:
							return (int)5;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 31:
					switch (What)
					{
						case 0:
							return (int)34;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 32:
					switch (What)
					{
						case 0:
							return (int)34;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 33:
					switch (What)
					{
						case 0:
							return (int)4;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 34:
					switch (What)
					{
						case 0:
							return (int)142;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 35:
					switch (What)
					{
						case 0:
							return (int)3;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 36:
					switch (What)
					{
						case 0:
							return (int)117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 37:
					switch (What)
					{
						case 0:
							return (int)3;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 38:
					switch (What)
					{
						case 0:
							return (int)139;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 39:
					switch (What)
					{
						case 0:
							return (int)117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 40:
					switch (What)
					{
						case 0:
							return (int)3;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 41:
					switch (What)
					{
						case 0:
							return (int)117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 42:
					switch (What)
					{
						case 0:
							return (int)117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 43:
					switch (What)
					{
						case 0:
							return (int)32;
						case 1:
							return 1;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return this.F_grayable.Count;
						default:
							break;
					}
					break;
				case 44:
					switch (What)
					{
						case 0:
							return (int)32;
						case 1:
							return 1;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return this.F_can_hide.Count;
						default:
							break;
					}
					break;
				case 45:
					switch (What)
					{
						case 0:
							return (int)117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 46:
					switch (What)
					{
						case 0:
							return (int)3;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 47:
					switch (What)
					{
						case 0:
							return (int)5;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 48:
					switch (What)
					{
						case 0:
							return (int)139;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 49:
					switch (What)
					{
						case 0:
							return (int)5;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 50:
					switch (What)
					{
						case 0:
							return (int)32;
						case 1:
							return 1;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return this.F_stack_senders.Count;
						default:
							break;
					}
					break;
				case 51:
					switch (What)
					{
						case 0:
							return (int)139;
						case 1:
							return 1;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return this.F_stack_kinds.Count;
						default:
							break;
					}
					break;
				case 52:
					switch (What)
					{
						case 0:
							return (int)143;
						case 1:
							return 1;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return this.F_queue_events.Count;
						default:
							break;
					}
					break;
				case 53:
					switch (What)
					{
						case 0:
							return (int)143;
						case 1:
							return 1;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return this.F_handling_events.Count;
						default:
							break;
					}
					break;
				case 54:
					switch (What)
					{
						case 0:
							return (int)117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 55:
					switch (What)
					{
						case 0:
							return (int)140;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 56:
					switch (What)
					{
						case 0:
							return (int)3;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 57:
					switch (What)
					{
						case 0:
							return (int)27;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 58:
					switch (What)
					{
						case 0:
							return (int)117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 59:
					switch (What)
					{
						case 0:
							return (int)5;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 60:
					switch (What)
					{
						case 0:
							return (int)3;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 61:
					switch (What)
					{
						case 0:
							return (int)32;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 62:
					switch (What)
					{
						case 0:
							return (int)3;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 63:
					switch (What)
					{
						case 0:
							return (int)164;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 64:
					switch (What)
					{
						case 0:
							return (int)117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 65:
					switch (What)
					{
						case 0:
							return (int)5;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
						default:
							break;
					}
					break;
				case 66:
					switch (What)
					{
						case 0:
							return (int)5;
						case 1:
							return 1;
						case 2:
							return 1;
						case 3:
							return 1;
						case 4:
							// DATA is static, so the count is the same for every instance; with
							// the initializer above it is 1.
							return C_Form.DATA.Count;
						default:
							break;
					}
					break;
			}
			// Reached by every break above, that is for What values outside 0 to 4, and for
			// indexes outside 0 to 66.
			return 0;
		}

		/// <summary>
		/// Only the eight string fields return their value. Every other index, and any index out of
		/// range, returns "", so an empty result does not tell the two cases apart.
		/// </summary>
		public override string RTTI_object_get_string(int index, int Index_in_array)
		{
			int a = index;
			switch (a)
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
				default:
					return "";
			}
		}

		/// <summary>
		/// Returns true only when the index names a bool field that was stored. A false result
		/// means the value was ignored.
		/// </summary>
		public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
		{
			int a = index;
			switch (a)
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
					this.F_Ask_app_name = Value;
					return true;
				case 65:
					return false;
				case 66:
					return false;
				default:
					return false;
			}
		}

		/// <summary>
		/// Stores long values into the integer fields and returns true. Fields declared as byte are
		/// narrowed by a cast.
		/// </summary>
		public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
		{
			int a = index;
			switch (a)
			{
				case 0:
					return false;
				case 1:
					return false;
				case 2:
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
					// In the default unchecked context the byte cast keeps the low 8 bits, so 300
					// becomes 44 with no error. The same holds for indexes 38, 48 and 55.
					this.F_reason_closing = (byte)Value;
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
					this.F_count_sel_change = Value;
					return true;
				case 36:
					return false;
				case 37:
					this.F_level_event = Value;
					return true;
				case 38:
					this.F_level_inc_on_event_kind = (byte)Value;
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
					this.F_Current_event = (byte)Value;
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
					this.F_local_form_state = (byte)Value;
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
				default:
					return false;
			}
		}

		/// <summary>
		/// Only want_width, want_height, min_w, min_h and r_vertical_wheel accept a double; every
		/// other index returns false.
		/// </summary>
		public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
		{
			int a = index;
			switch (a)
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
				default:
					return false;
			}
		}

		/// <summary>
		/// Accepts the same eight string fields that RTTI_object_get_string returns.
		/// </summary>
		public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
		{
			int a = index;
			switch (a)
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
			}
			// Reached for indexes outside 0 to 66, which have no case in the switch.
			return false;
		}

		/// <summary>
		/// Typed view of the base write reference. New sets it to the object itself.
		/// init_class_C_Form points the none object's write at DummyObj_C_Form, so writes made
		/// through it land on the dummy.
		/// </summary>
		public C_Form Write
		{
			get
			{
				return (C_Form)this.write;
			}
			set
			{
				this.write = value;
			}
		}

		/// <summary>
		/// Builds a live form and returns its hard link. The object's write points at itself and
		/// Do.This_obj at the object reached through its weak link. Fields are then filled in two
		/// steps.
		/// </summary>
		public static AL4.Ref_obj New()
		{
			C_Form Result = new C_Form();
			Result.hard_link = new AL4.Ref_obj(Result, 0);
			Result.weak_link = new AL4.Ref_obj(Result, 1);
			Result.Write = Result;
			// Needs DO, which the constructor already set to a Methods_C_Form.
			Result.Do.This_obj = Result.weak_link.Obj;
			// The simple step must come first. The not-simple step reads the static none objects
			// of C_Control, C_Screen, St_rect, C_Button, St_event_q and C_Form itself, so it
			// throws NullReferenceException if their init_class methods have not run.
			C_Form.Do_init_fields_simple(Result);
			C_Form.Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}

		/// <summary>
		/// Every value field is reset to zero, false or "". The exceptions are
		/// Can_stop_long_operation and Ask_app_name, which start true, and how_to_handle, which
		/// gets a fixed default string.
		/// </summary>
		public static void Do_init_fields_simple(C_Form Result)
		{
			Result.F_Alias = "";
			Result.F_Handle = (long)0;
			Result.F_in_construct = (bool)false;
			Result.F_local_window_handle = (long)0;
			Result.F_local_caption = "";
			Result.F_No_frame = (bool)false;
			Result.F_No_borders = (bool)false;
			Result.F_Custom_colors = (bool)false;
			Result.F_Custom_foreground = (long)0;
			Result.F_Custom_background = (long)0;
			Result.F_want_width = (double)0.0;
			Result.F_want_height = (double)0.0;
			Result.F_min_w = (double)0.0;
			Result.F_min_h = (double)0.0;
			Result.F_local_form_visible = (bool)false;
			Result.F_reason_closing = (byte)0;
			Result.F_Do_not_close = (bool)false;
			Result.F_is_closed = (bool)false;
			Result.F_Closed = (bool)false;
			Result.F_menu_alias = "";
			Result.F_tracking_menu_sel = (bool)false;
			Result.F_Current_column = "";
			Result.F_r_vertical_wheel = (double)0.0;
			Result.F_count_sel_change = (long)0;
			Result.F_any_change_handling = (bool)false;
			Result.F_level_event = (long)0;
			Result.F_level_inc_on_event_kind = (byte)0;
			Result.F_need_any_change = (bool)false;
			Result.F_suspended_count = (long)0;
			Result.F_any_change_while_suspended = (bool)false;
			Result.F_adjust_horizontal_controls = (bool)false;
			Result.F_Can_stop_long_operation = (bool)true;
			Result.F_In_long_operation = (long)0;
			Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk";
			Result.F_Current_event = (byte)0;
			Result.F_Alias_current_event = "";
			Result.F_loaded_bounds = (bool)false;
			Result.F_local_form_state = (byte)0;
			Result.F_in_process_count = (long)0;
			Result.F_Ready = (bool)false;
			Result.F_Answer = "";
			Result.F_total_adj = (long)0;
			Result.F_anchoring = (long)0;
			Result.F_Ask_app_name = (bool)true;
			Result.F_Ask_caption = "";
		}

		/// <summary>
		/// Arrays start empty, each with the none object of its element type as the empty element.
		/// Single references point at none objects. The three structures (bounds, Key, Ask_size)
		/// are freshly created.
		/// </summary>
		public static void Do_init_fields_not_simple(C_Form Result)
		{
			Result.F_Child = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
			Result.F_local_form_bounds = C_Geometry.St_rect.New();
			Result.F_local_monitors = new AL4.DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
			Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
			Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_columns = new AL4.DynAInt();
			Result.F_aliases = new AL4.DynAStr();
			Result.F_aligns = new AL4.DynABool();
			Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
			Result.F_Key = C_Form.St_key_info.New();
			Result.F_grayable = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_can_hide = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_stack_senders = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
			Result.F_stack_kinds = new AL4.DynAByte();
			Result.F_queue_events = new AL4.DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
			Result.F_handling_events = new AL4.DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
			Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
			Result.F_Ask_size = C_Geometry.St_point.New();
		}

		/// <summary>
		/// Creates the object and its links but initialises no fields, so arrays and structures
		/// stay null. Only init_class_C_Form uses it, for the none and dummy instances.
		/// </summary>
		public static AL4.Ref_obj New_nofields()
		{
			C_Form Result = new C_Form();
			Result.hard_link = new AL4.Ref_obj(Result, 2);
			Result.weak_link = new AL4.Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}

		/// <summary>
		/// Same as New, then the new form is made owned by owner through Owned_by.
		/// </summary>
		public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
		{
			AL4.Ref_obj Result = C_Form.New();
			Result.Obj.Owned_by(owner);
			return Result;
		}

		/// <summary>
		/// Must run once before C_Form.New, because Do_init_fields_not_simple reads
		/// NoneObj_C_Form.hard_link.
		/// </summary>
		public static void init_class_C_Form()
		{
			// New_nofields is needed here, since New would dereference NoneObj_C_Form.hard_link
			// while that field is still null.
			C_Form.NoneObj_C_Form = (C_Form)C_Form.New_nofields().Obj;
			// The none instance's hard link count is set to -1 and the object is flagged
			// Is_NONE_object, which sets it apart from live forms.
			C_Form.NoneObj_C_Form.hard_link.Count = -1;
			((C_Form)C_Form.NoneObj_C_Form.hard_link.Obj).Is_NONE_object = true;
			// Built the same way as the none object, but without the flag; it only serves as the
			// write target.
			C_Form.DummyObj_C_Form = (C_Form)C_Form.New_nofields().Obj;
			((C_Form)C_Form.NoneObj_C_Form.hard_link.Obj).write = C_Form.DummyObj_C_Form;
			((C_Form)C_Form.NoneObj_C_Form.hard_link.Obj).DO = new Noneclass_C_Form(C_Form.NoneObj_C_Form);
			// Both placeholders get a Noneclass_C_Form as DO in place of the Methods_C_Form set by
			// the constructor.
			C_Form.DummyObj_C_Form.DO = new Noneclass_C_Form(C_Form.DummyObj_C_Form);
		}

		public override AL4.AL4_object NONE_base_obj()
		{
			// Returns null for this class.
			return null;
		}

		public override AL4.Ref_obj NONE_obj_instance()
		{
			// Returns the shared placeholder. Clone methods such as St_event_q.Clone call this on
			// an existing object to get an empty reference of the same class before assigning.
			return C_Form.NoneObj_C_Form.hard_link;
		}

		public Methods_C_Form Do
		{
			get
			{
				// Casts DO on each access. The constructor sets it to a Methods_C_Form, and
				// init_class_C_Form replaces it with a Noneclass_C_Form for the placeholders.
				return (Methods_C_Form)this.DO;
			}
		}

//>>>>>>>>>>>>>>>>>>>>>
//From section Public interface
		public C_Form()
		{
			#region Base Constructor
			// Every form, including the placeholders, gets its own Methods_C_Form bound to itself
			// at construction.
			this.DO = new Methods_C_Form(this);
			#endregion Base Constructor
		}

		/// <summary>
		/// Size record for a column. M_do_ask passes a fresh one to each M_new_column call, and
		/// M_DEFAULT_SIZES returns one with all defaults.
		/// </summary>
		public class St_sizes_col : AL4.Structure_any
		{
			public double f_Width;
			public double f_Label;
			public bool f_Align_right;
			public bool f_Disable_scroll;
			public string f_Nested_in;

			public St_sizes_col()
			{
				f_Nested_in = "";
			}

			//hard-link
			public override AL4.Ref_obj Clone()
			{
				// Copies every field by value into a new instance. The string is shared as a
				// reference, which is harmless since strings are immutable.
				St_sizes_col Result = new St_sizes_col();
				Result.hard_link = new AL4.Ref_obj(Result, 1);
				Result.weak_link = new AL4.Ref_obj(Result, 1);
				Result.Write = Result;
				Result.f_Width = f_Width;
				Result.f_Label = f_Label;
				Result.f_Align_right = f_Align_right;
				Result.f_Disable_scroll = f_Disable_scroll;
				Result.f_Nested_in = f_Nested_in;
				return Result.hard_link;
			}

			//hard_link_pure
			public new C_Form.St_sizes_col Write
			{
				get
				{
					return (C_Form.St_sizes_col)this.write;
				}
				set
				{
					this.write = value;
				}
			}

			public static AL4.Ref_obj New()
			{
				// Same factory pattern as C_Form.New, but with no DO object; both init steps run,
				// and the not-simple one is empty for this type.
				C_Form.St_sizes_col Result = new C_Form.St_sizes_col();
				Result.hard_link = new AL4.Ref_obj(Result, 1);
				Result.weak_link = new AL4.Ref_obj(Result, 1);
				Result.Write = Result;
				C_Form.St_sizes_col.Do_init_fields_simple(Result);
				C_Form.St_sizes_col.Do_init_fields_not_simple(Result);
				return Result.hard_link;
			}

			public static void Do_init_fields_simple(C_Form.St_sizes_col Result)
			{
				Result.f_Width = (double)0.0;
				Result.f_Label = (double)0.0;
				Result.f_Align_right = (bool)false;
				Result.f_Disable_scroll = (bool)false;
				Result.f_Nested_in = "";
			}

			public static void Do_init_fields_not_simple(C_Form.St_sizes_col Result)
			{}


			public static AL4.Ref_obj New_nofields()
			{
				// Skips field initialisation, but the constructor has already set f_Nested_in to
				// "".
				C_Form.St_sizes_col Result = new C_Form.St_sizes_col();
				Result.hard_link = new AL4.Ref_obj(Result, 1);
				Result.weak_link = new AL4.Ref_obj(Result, 1);
				Result.Write = Result;
				return Result.hard_link;
			}

			public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
			{
				AL4.Ref_obj Result = C_Form.St_sizes_col.New();
				Result.Obj.Owned_by(owner);
				return Result;
			}

			public static C_Form.St_sizes_col NoneObj_St_sizes_col;

			public static C_Form.St_sizes_col DummyObj_St_sizes_col;

			public static void init_class_St_sizes_col()
			{
				// Builds the none placeholder with a hard link count of -1 and points its write at
				// a separate dummy. Must run before NoneObj_St_sizes_col is used.
				C_Form.St_sizes_col.NoneObj_St_sizes_col = (C_Form.St_sizes_col)C_Form.St_sizes_col.New_nofields().Obj;
				C_Form.St_sizes_col.NoneObj_St_sizes_col.hard_link.Count = -1;
				((C_Form.St_sizes_col)C_Form.St_sizes_col.NoneObj_St_sizes_col.hard_link.Obj).Is_NONE_object = true;
				C_Form.St_sizes_col.DummyObj_St_sizes_col = (C_Form.St_sizes_col)C_Form.St_sizes_col.New_nofields().Obj;
				((C_Form.St_sizes_col)C_Form.St_sizes_col.NoneObj_St_sizes_col.hard_link.Obj).write = C_Form.St_sizes_col.DummyObj_St_sizes_col;
			}

			public override AL4.AL4_object NONE_base_obj()
			{
				return null;
			}

			public override AL4.Ref_obj NONE_obj_instance()
			{
				return C_Form.St_sizes_col.NoneObj_St_sizes_col.hard_link;
			}
		}

		public static string[] Names_E_positioning = {"'KEEP_ON_SCREEN'", "'CENTER_ON_SCREEN'", "'POSITION_AS_IS'"};

		/// <summary>
		/// M_do_ask passes 2, SIZE_AS_IS, to M_Set_size.
		/// </summary>
		public static string[] Names_E_sizing = {"'FIT_TO_DISPLAY'", "'FIT_TO_DESKTOP'", "'SIZE_AS_IS'"};

		/// <summary>
		/// Names for the values that F_reason_closing can hold, which RTTI_object_set_int stores as
		/// a byte.
		/// </summary>
		public static string[] Names_E_reason_closing = {"'USER'", "'PROGRAM'", "'SHUTDOWN'"};

		/// <summary>
		/// Column layout values tested by M_Do_adjust_columns: 0 CENTER, 1 LEFT, 2 RIGHT, 3 TOP, 4
		/// BOTTOM.
		/// </summary>
		public static string[] Names_E_layout = {"'CENTER'", "'LEFT'", "'RIGHT'", "'TOP'", "'BOTTOM'"};

		/// <summary>
		/// Controls layout values tested by M_do_adjust_controls_1. Values 5 and 6 keep top and
		/// bottom columns vertical, 6 splits the column in two halves, 7 puts labels above
		/// controls, and 8 skips layout.
		/// </summary>
		public static string[] Names_E_controls_layout = {"'CONTROLS_LEFT'", "'CONTROLS_RIGHT'", "'CONTROLS_CENTER'", "'CONTROLS_JUSTIFY'", "'CONTROLS_LEFT_LAST_RIGHT'", "'CONTROLS_TOP_TO_BOTTOM'", "'CONTROLS_VERTICAL_2'", "'CONTROLS_LEFT_LABELS_ABOVE'", "'CONTROLS_MANUAL'"};

		public static string[] Names_E_mobile_config = {"'SINGLE_TOP_BOTTOM'", "'ALL_TOP_BOTTOM'"};

		/// <summary>
		/// Button numbers accepted by M_Mouse_pressed, starting with 0 for no button.
		/// </summary>
		public static string[] Names_E_button = {"'NO_B'", "'LMB'", "'RMB'", "'MMB'", "'XB1'", "'XB2'"};

		public static string[] Names_E_action = {"'ACCEPT'", "'DECLINE'"};

		/// <summary>
		/// Event names by value; F_Current_event and the f_Kind_e field of St_event_q are bytes.
		/// </summary>
		public static string[] Names_E_event = {"'CLICK'", "'CLOSING'", "'CLOSED'", "'ACTIVATED'", "'GET_INFO'", "'VALUE_CHANGE'", "'SELECTION_CHANGE'", "'RESIZE'", "'MOVED'", "'SHOWN'", "'MOUSE_MOVE'", "'MOUSE_DOWN'", "'MOUSE_UP'", "'MOUSE_DOUBLE_CLICK'", "'MOUSE_WHEEL'", "'KEY_DOWN'", "'KEY_UP'", "'KEY_PRESS'", "'TIMER'", "'ANIMATION'", "'MENU'", "'BEFORE_PAINT'", "'PAINT'", "'AFTER_PAINT'", "'KEYBOARD_FOCUS'", "'SCROLLED'", "'COMMAND'"};

		public static string[] Names_E_state = {"'NORMAL'", "'MINIMIZED'", "'MAXIMIZED'"};

		/// <summary>
		/// Key data record; each form gets a fresh one in F_Key.
		/// </summary>
		public class St_key_info : AL4.Structure_any
		{
			public long f_Special;
			public string f_Char;
			public bool f_Right;
			public bool f_Caps;
			public bool f_Shift;
			public bool f_Ctrl;
			public bool f_Alt;
			public bool f_Win;
			public bool f_Ignore;

			public St_key_info()
			{
				f_Char = "";
			}

			//hard-link
			public override AL4.Ref_obj Clone()
			{
				// Copies all nine fields by value into a new instance.
				St_key_info Result = new St_key_info();
				Result.hard_link = new AL4.Ref_obj(Result, 1);
				Result.weak_link = new AL4.Ref_obj(Result, 1);
				Result.Write = Result;
				Result.f_Special = f_Special;
				Result.f_Char = f_Char;
				Result.f_Right = f_Right;
				Result.f_Caps = f_Caps;
				Result.f_Shift = f_Shift;
				Result.f_Ctrl = f_Ctrl;
				Result.f_Alt = f_Alt;
				Result.f_Win = f_Win;
				Result.f_Ignore = f_Ignore;
				return Result.hard_link;
			}

			//hard_link_pure
			public new C_Form.St_key_info Write
			{
				get
				{
					return (C_Form.St_key_info)this.write;
				}
				set
				{
					this.write = value;
				}
			}

			public static AL4.Ref_obj New()
			{
				// Both init steps run; the not-simple step has nothing to do for this type.
				C_Form.St_key_info Result = new C_Form.St_key_info();
				Result.hard_link = new AL4.Ref_obj(Result, 1);
				Result.weak_link = new AL4.Ref_obj(Result, 1);
				Result.Write = Result;
				C_Form.St_key_info.Do_init_fields_simple(Result);
				C_Form.St_key_info.Do_init_fields_not_simple(Result);
				return Result.hard_link;
			}

			public static void Do_init_fields_simple(C_Form.St_key_info Result)
			{
				Result.f_Special = (long)0;
				Result.f_Char = "";
				Result.f_Right = (bool)false;
				Result.f_Caps = (bool)false;
				Result.f_Shift = (bool)false;
				Result.f_Ctrl = (bool)false;
				Result.f_Alt = (bool)false;
				Result.f_Win = (bool)false;
				Result.f_Ignore = (bool)false;
			}

			public static void Do_init_fields_not_simple(C_Form.St_key_info Result)
			{}


			public static AL4.Ref_obj New_nofields()
			{
				C_Form.St_key_info Result = new C_Form.St_key_info();
				Result.hard_link = new AL4.Ref_obj(Result, 1);
				Result.weak_link = new AL4.Ref_obj(Result, 1);
				Result.Write = Result;
				return Result.hard_link;
			}

			public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
			{
				AL4.Ref_obj Result = C_Form.St_key_info.New();
				Result.Obj.Owned_by(owner);
				return Result;
			}

			public static C_Form.St_key_info NoneObj_St_key_info;

			public static C_Form.St_key_info DummyObj_St_key_info;

			public static void init_class_St_key_info()
			{
				// Must run before Do_init_fields_not_simple of any structure that reads
				// NoneObj_St_key_info.
				C_Form.St_key_info.NoneObj_St_key_info = (C_Form.St_key_info)C_Form.St_key_info.New_nofields().Obj;
				C_Form.St_key_info.NoneObj_St_key_info.hard_link.Count = -1;
				((C_Form.St_key_info)C_Form.St_key_info.NoneObj_St_key_info.hard_link.Obj).Is_NONE_object = true;
				C_Form.St_key_info.DummyObj_St_key_info = (C_Form.St_key_info)C_Form.St_key_info.New_nofields().Obj;
				((C_Form.St_key_info)C_Form.St_key_info.NoneObj_St_key_info.hard_link.Obj).write = C_Form.St_key_info.DummyObj_St_key_info;
			}

			public override AL4.AL4_object NONE_base_obj()
			{
				return null;
			}

			public override AL4.Ref_obj NONE_obj_instance()
			{
				return C_Form.St_key_info.NoneObj_St_key_info.hard_link;
			}
		}

		/// <summary>
		/// One queued event: its kind and a weak reference to the object that raised it. Instances
		/// fill F_queue_events and F_handling_events.
		/// </summary>
		public class St_event_q : AL4.Structure_any
		{
			public byte f_Kind_e;
			public AL4.Ref_obj f_Sender_;

			public St_event_q()
			{}

			//hard-link
			public override AL4.Ref_obj Clone()
			{
				St_event_q Result = new St_event_q();
				Result.hard_link = new AL4.Ref_obj(Result, 1);
				Result.weak_link = new AL4.Ref_obj(Result, 1);
				Result.Write = Result;
				Result.f_Kind_e = f_Kind_e;
				// The clone does not copy the sender. It first takes an empty reference of the
				// sender's class, then weakly assigns the same sender object, so both records
				// refer to one sender.
				Result.f_Sender_ = this.f_Sender_.Obj.NONE_obj_instance();
				AL4.AL4_object.Object_assign_weak(ref Result.f_Sender_, this.f_Sender_.Obj);
				return Result.hard_link;
			}

			//hard_link_pure
			public new C_Form.St_event_q Write
			{
				get
				{
					return (C_Form.St_event_q)this.write;
				}
				set
				{
					this.write = value;
				}
			}

			public static AL4.Ref_obj New()
			{
				C_Form.St_event_q Result = new C_Form.St_event_q();
				Result.hard_link = new AL4.Ref_obj(Result, 1);
				Result.weak_link = new AL4.Ref_obj(Result, 1);
				Result.Write = Result;
				C_Form.St_event_q.Do_init_fields_simple(Result);
				C_Form.St_event_q.Do_init_fields_not_simple(Result);
				return Result.hard_link;
			}

			public static void Do_init_fields_simple(C_Form.St_event_q Result)
			{
				Result.f_Kind_e = (byte)0;
			}

			public static void Do_init_fields_not_simple(C_Form.St_event_q Result)
			{
				// Defaults to the base AL4_object none object, since a sender may be of any class.
				Result.f_Sender_ = AL4.AL4_object.NoneObj_AL4_object.hard_link;
			}


			public static AL4.Ref_obj New_nofields()
			{
				C_Form.St_event_q Result = new C_Form.St_event_q();
				Result.hard_link = new AL4.Ref_obj(Result, 1);
				Result.weak_link = new AL4.Ref_obj(Result, 1);
				Result.Write = Result;
				return Result.hard_link;
			}

			public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
			{
				AL4.Ref_obj Result = C_Form.St_event_q.New();
				Result.Obj.Owned_by(owner);
				return Result;
			}

			public static C_Form.St_event_q NoneObj_St_event_q;

			public static C_Form.St_event_q DummyObj_St_event_q;

			public static void init_class_St_event_q()
			{
				// Must run before C_Form.New, whose event arrays use NoneObj_St_event_q as their
				// empty element.
				C_Form.St_event_q.NoneObj_St_event_q = (C_Form.St_event_q)C_Form.St_event_q.New_nofields().Obj;
				C_Form.St_event_q.NoneObj_St_event_q.hard_link.Count = -1;
				((C_Form.St_event_q)C_Form.St_event_q.NoneObj_St_event_q.hard_link.Obj).Is_NONE_object = true;
				C_Form.St_event_q.DummyObj_St_event_q = (C_Form.St_event_q)C_Form.St_event_q.New_nofields().Obj;
				((C_Form.St_event_q)C_Form.St_event_q.NoneObj_St_event_q.hard_link.Obj).write = C_Form.St_event_q.DummyObj_St_event_q;
			}

			public override AL4.AL4_object NONE_base_obj()
			{
				return null;
			}

			public override AL4.Ref_obj NONE_obj_instance()
			{
				return C_Form.St_event_q.NoneObj_St_event_q.hard_link;
			}
		}

		/// <summary>
		/// Integer rectangle. M_Do_adjust_columns keeps one per column while it computes positions.
		/// </summary>
		public class St_i_rect : AL4.Structure_any
		{
			public long f_Left;
			public long f_Top;
			public long f_W;
			public long f_H;

			//hard-link
			public override AL4.Ref_obj Clone()
			{
				// Copies the four coordinates by value; the type has no explicit constructor and
				// relies on field defaults.
				St_i_rect Result = new St_i_rect();
				Result.hard_link = new AL4.Ref_obj(Result, 1);
				Result.weak_link = new AL4.Ref_obj(Result, 1);
				Result.Write = Result;
				Result.f_Left = f_Left;
				Result.f_Top = f_Top;
				Result.f_W = f_W;
				Result.f_H = f_H;
				return Result.hard_link;
			}

			//hard_link_pure
			public new C_Form.St_i_rect Write
			{
				get
				{
					return (C_Form.St_i_rect)this.write;
				}
				set
				{
					this.write = value;
				}
			}

			public static AL4.Ref_obj New()
			{
				C_Form.St_i_rect Result = new C_Form.St_i_rect();
				Result.hard_link = new AL4.Ref_obj(Result, 1);
				Result.weak_link = new AL4.Ref_obj(Result, 1);
				Result.Write = Result;
				C_Form.St_i_rect.Do_init_fields_simple(Result);
				C_Form.St_i_rect.Do_init_fields_not_simple(Result);
				return Result.hard_link;
			}

			public static void Do_init_fields_simple(C_Form.St_i_rect Result)
			{
				Result.f_Left = (long)0;
				Result.f_Top = (long)0;
				Result.f_W = (long)0;
				Result.f_H = (long)0;
			}

			public static void Do_init_fields_not_simple(C_Form.St_i_rect Result)
			{}


			public static AL4.Ref_obj New_nofields()
			{
				C_Form.St_i_rect Result = new C_Form.St_i_rect();
				Result.hard_link = new AL4.Ref_obj(Result, 1);
				Result.weak_link = new AL4.Ref_obj(Result, 1);
				Result.Write = Result;
				return Result.hard_link;
			}

			public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
			{
				AL4.Ref_obj Result = C_Form.St_i_rect.New();
				Result.Obj.Owned_by(owner);
				return Result;
			}

			public static C_Form.St_i_rect NoneObj_St_i_rect;

			public static C_Form.St_i_rect DummyObj_St_i_rect;

			public static void init_class_St_i_rect()
			{
				// Must run before M_Do_adjust_columns, which uses NoneObj_St_i_rect as the empty
				// element of its rectangle list.
				C_Form.St_i_rect.NoneObj_St_i_rect = (C_Form.St_i_rect)C_Form.St_i_rect.New_nofields().Obj;
				C_Form.St_i_rect.NoneObj_St_i_rect.hard_link.Count = -1;
				((C_Form.St_i_rect)C_Form.St_i_rect.NoneObj_St_i_rect.hard_link.Obj).Is_NONE_object = true;
				C_Form.St_i_rect.DummyObj_St_i_rect = (C_Form.St_i_rect)C_Form.St_i_rect.New_nofields().Obj;
				((C_Form.St_i_rect)C_Form.St_i_rect.NoneObj_St_i_rect.hard_link.Obj).write = C_Form.St_i_rect.DummyObj_St_i_rect;
			}

			public override AL4.AL4_object NONE_base_obj()
			{
				return null;
			}

			public override AL4.Ref_obj NONE_obj_instance()
			{
				return C_Form.St_i_rect.NoneObj_St_i_rect.hard_link;
			}
		}

		/// <summary>
		/// Placement record built by M_do_adjust_controls_1 for each control it lays out.
		/// f_Top_same marks an entry whose vertical position must follow the entry after it.
		/// </summary>
		public class St_c_rep : AL4.Structure_any
		{
			public AL4.Ref_obj f_Control_; //weak_link
			public AL4.Ref_obj f_Loc; //St_point
			public double f_W;
			public double f_H;
			public bool f_Top_same;

			public St_c_rep()
			{}

			//hard-link
			public override AL4.Ref_obj Clone()
			{
				St_c_rep Result = new St_c_rep();
				Result.hard_link = new AL4.Ref_obj(Result, 1);
				Result.weak_link = new AL4.Ref_obj(Result, 1);
				Result.Write = Result;
				// The control is shared through a weak assignment, as in St_event_q.Clone.
				Result.f_Control_ = this.f_Control_.Obj.NONE_obj_instance();
				AL4.AL4_object.Object_assign_weak(ref Result.f_Control_, this.f_Control_.Obj);
				// The location is cloned, so moving the copy's point does not move the original.
				Result.f_Loc = ((AL4.Structure_any)this.f_Loc.Obj).Clone();
				Result.f_W = f_W;
				Result.f_H = f_H;
				Result.f_Top_same = f_Top_same;
				return Result.hard_link;
			}

			//hard_link_pure
			public new C_Form.St_c_rep Write
			{
				get
				{
					return (C_Form.St_c_rep)this.write;
				}
				set
				{
					this.write = value;
				}
			}

			public static AL4.Ref_obj New()
			{
				C_Form.St_c_rep Result = new C_Form.St_c_rep();
				Result.hard_link = new AL4.Ref_obj(Result, 1);
				Result.weak_link = new AL4.Ref_obj(Result, 1);
				Result.Write = Result;
				C_Form.St_c_rep.Do_init_fields_simple(Result);
				C_Form.St_c_rep.Do_init_fields_not_simple(Result);
				return Result.hard_link;
			}

			public static void Do_init_fields_simple(C_Form.St_c_rep Result)
			{
				Result.f_W = (double)0.0;
				Result.f_H = (double)0.0;
				Result.f_Top_same = (bool)false;
			}

			public static void Do_init_fields_not_simple(C_Form.St_c_rep Result)
			{
				// Starts with the C_Control none object as control and a fresh St_point as
				// location.
				Result.f_Control_ = C_Control.NoneObj_C_Control.hard_link;
				Result.f_Loc = C_Geometry.St_point.New();
			}


			public static AL4.Ref_obj New_nofields()
			{
				C_Form.St_c_rep Result = new C_Form.St_c_rep();
				Result.hard_link = new AL4.Ref_obj(Result, 1);
				Result.weak_link = new AL4.Ref_obj(Result, 1);
				Result.Write = Result;
				return Result.hard_link;
			}

			public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
			{
				AL4.Ref_obj Result = C_Form.St_c_rep.New();
				Result.Obj.Owned_by(owner);
				return Result;
			}

			public static C_Form.St_c_rep NoneObj_St_c_rep;

			public static C_Form.St_c_rep DummyObj_St_c_rep;

			public static void init_class_St_c_rep()
			{
				// Must run before M_do_adjust_controls_1, which uses NoneObj_St_c_rep as the empty
				// element of its placement list.
				C_Form.St_c_rep.NoneObj_St_c_rep = (C_Form.St_c_rep)C_Form.St_c_rep.New_nofields().Obj;
				C_Form.St_c_rep.NoneObj_St_c_rep.hard_link.Count = -1;
				((C_Form.St_c_rep)C_Form.St_c_rep.NoneObj_St_c_rep.hard_link.Obj).Is_NONE_object = true;
				C_Form.St_c_rep.DummyObj_St_c_rep = (C_Form.St_c_rep)C_Form.St_c_rep.New_nofields().Obj;
				((C_Form.St_c_rep)C_Form.St_c_rep.NoneObj_St_c_rep.hard_link.Obj).write = C_Form.St_c_rep.DummyObj_St_c_rep;
			}

			public override AL4.AL4_object NONE_base_obj()
			{
				return null;
			}

			public override AL4.Ref_obj NONE_obj_instance()
			{
				return C_Form.St_c_rep.NoneObj_St_c_rep.hard_link;
			}
		}

		public static void M_Set_autoscroll(bool X_Autoscroll)
		{
			// Forwards the setting to C_AL4_form, so it applies to all forms rather than to one.
			C_AL4_form.M_Set_forms_autoscroll(X_Autoscroll);
		}

		/// <summary>
		/// Returns a copy of X_R reduced by the taskbar rectangle, when that bar runs along one
		/// full edge of X_R within a 6-unit tolerance. On platforms whose name does not contain
		/// "windows", the copy is returned unchanged.
		/// </summary>
		public static AL4.Ref_obj M_Exclude_taskbar(AL4.Ref_obj X_R)
		{
			AL4.Ref_obj Result = C_Geometry.St_rect.New();
			long local_wnd = (long)0;
			AL4.Ref_obj local_r = C_Geometry.St_rect.New();
			try
			{
				// Works on a clone, so the caller's rectangle is never modified.
				AL4.AL4_object.Object_assign_hard(ref Result, ((AL4.Structure_any)X_R.Obj).Clone().Obj);
				Result.Ref_dec_hard();
				// Platform text is lowercased before the search, so any casing of "windows"
				// matches.
				if ("windows".Length > 0 && C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("windows") >= 0)
				{
					// Looks up the primary taskbar by window class name.
					local_wnd = C_Alien_windows.M_Find_window("", "Shell_traywnd");
					if (local_wnd != (long)0)
					{
						AL4.AL4_object.Object_assign_hard(ref local_r, C_Alien_windows.M_Window_rect(local_wnd).Obj);
						local_r.Ref_dec_hard();
						// A taskbar that does not overlap X_R is replaced by a fresh St_rect, so
						// it takes no part in the edge tests below.
						if (C_Geometry.M_Intersect(local_r, Result) == false)
						{
							AL4.AL4_object.Object_assign_hard(ref local_r, C_Geometry.St_rect.New().Obj);
						}
					}
					else
					{
						// Fallback when no primary bar is found: the secondary taskbar, handled
						// with the same overlap rule.
						local_wnd = C_Alien_windows.M_Find_window("", "Shell_SecondaryTrayWnd");
						if (local_wnd != (long)0)
						{
							AL4.AL4_object.Object_assign_hard(ref local_r, C_Alien_windows.M_Window_rect(local_wnd).Obj);
							local_r.Ref_dec_hard();
							/* Perhaps it makes sense to reserve the whole secondary taskbar, depends on the preferences of the user */
						}
						if (C_Geometry.M_Intersect(local_r, Result) == false)
						{
							AL4.AL4_object.Object_assign_hard(ref local_r, C_Geometry.St_rect.New().Obj);
						}
					}

					// Bottom bar. For X_R at 0,0 with size 1920 by 1080 and a bar 1920 wide at y
					// 1040 with height 40: 1920 > 1914 and 1080 > 1074, so the height becomes 1040
					// - 0 = 1040.
					if ((((C_Geometry.St_rect)local_r.Obj).f_Width > ((C_Geometry.St_rect)Result.Obj).f_Width - (double)6.0) && (C_Geometry.M_Bottom(local_r) > C_Geometry.M_Bottom(Result) - (double)6.0))
					{
						((C_Geometry.St_rect)Result.Obj.write).f_Height = C_Geometry.M_Top(local_r) - C_Geometry.M_Top(Result);
					}
					else
					{
						// Top bar: the bar's bottom becomes the new top and the height shrinks to
						// match, so the bottom edge stays put.
						if ((((C_Geometry.St_rect)local_r.Obj).f_Width > ((C_Geometry.St_rect)Result.Obj).f_Width - (double)6.0) && (C_Geometry.M_Top(local_r) < C_Geometry.M_Top(Result) + (double)6.0))
						{
							((C_Geometry.St_rect)Result.Obj.write).f_Height = C_Geometry.M_Bottom(Result) - C_Geometry.M_Bottom(local_r);
							((C_Geometry.St_point)((C_Geometry.St_rect)Result.Obj).f_Loc.Obj.write).f_Y = C_Geometry.M_Bottom(local_r);
						}
						else
						{
							// Right bar: the width is cut back to the bar's left edge.
							if ((((C_Geometry.St_rect)local_r.Obj).f_Height > ((C_Geometry.St_rect)Result.Obj).f_Height - (double)6.0) && (C_Geometry.M_Right(local_r) > C_Geometry.M_Right(Result) - (double)6.0))
							{
								((C_Geometry.St_rect)Result.Obj.write).f_Width = C_Geometry.M_Left(local_r) - C_Geometry.M_Left(Result);
							}
							else
							{
								// Left bar: the left edge moves to the bar's right edge and the
								// width shrinks, so the right edge stays put.
								if ((((C_Geometry.St_rect)local_r.Obj).f_Height > ((C_Geometry.St_rect)Result.Obj).f_Height - (double)6.0) && (C_Geometry.M_Left(local_r) < C_Geometry.M_Left(Result) + (double)6.0))
								{
									((C_Geometry.St_rect)Result.Obj.write).f_Width = C_Geometry.M_Right(Result) - C_Geometry.M_Right(local_r);
									((C_Geometry.St_point)((C_Geometry.St_rect)Result.Obj).f_Loc.Obj.write).f_X = C_Geometry.M_Right(local_r);
								}
							}
						}
					}
				}
				// Only local_r is released in finally; Result goes back to the caller.
				return Result;
			}
			finally
			{
				local_r.Discard_struct();
			}
		}

		public static AL4.Ref_obj M_DEFAULT_SIZES()
		{
			// A size record with all defaults, usable as the last argument of M_new_column.
			AL4.Ref_obj Result = C_Form.St_sizes_col.New();
			return Result;
		}

		public static void M_Set_default_font(AL4.Ref_obj X_Screen, string X_Face, double X_Size)
		{
			// Forwards to C_AL4_form, with the screen passed through.
			C_AL4_form.M_Set_default_forms_font(X_Screen, X_Face, X_Size);
		}

		public static AL4.Ref_obj M_Mouse_cur()
		{
			AL4.Ref_obj Result = C_Geometry.St_point.New();
			// Position comes from C_AL4_form and is returned as a new St_point.
			AL4.AL4_object.Object_assign_hard(ref Result, C_AL4_form.M_Get_mouse_cursor_position().Obj);
			Result.Ref_dec_hard();
			return Result;
		}

		public static void M_Set_mouse_cur(AL4.Ref_obj X_New)
		{
			// Only the X and Y of the point are passed on.
			C_AL4_form.M_Set_new_mouse_cursor_position(((C_Geometry.St_point)X_New.Obj).f_X, ((C_Geometry.St_point)X_New.Obj).f_Y);
		}

		public static bool M_Mouse_pressed(byte X_Button)
		{
			bool Result = (bool)false;
			// X_Button takes the values listed in Names_E_button.
			Result = C_AL4_form.M_Is_mouse_button_pressed((byte)X_Button);
			return Result;
		}

		public static bool M_Global_key(long X_Key)
		{
			bool Result = (bool)false;
			// X_Key is passed through unchanged to C_AL4_form.
			Result = C_AL4_form.M_Is_keyboard_key_pressed((long)X_Key);
			return Result;
		}

		/// <summary>
		/// Bumps F_count_sel_change before calling the handlers, so M_selection_change and
		/// M_Any_change already see the new count.
		/// </summary>
		public static void M_Notify_sel_change(AL4.Ref_obj X_Form)
		{
			((C_Form)X_Form.Obj.write).F_count_sel_change = (long)(((C_Form)X_Form.Obj).F_count_sel_change + (long)1);
			((C_Form)X_Form.Obj).Do.M_selection_change();
			((C_Form)X_Form.Obj).Do.M_Any_change();
		}

		/// <summary>
		/// Computes one integer rectangle per column and applies them through C_AL4_form. First
		/// come TOP strips, then BOTTOM strips, then LEFT and RIGHT bands, then one CENTER area,
		/// and finally columns nested inside another column. The result depends on the order of
		/// F_columns.
		/// </summary>
		public static void M_Do_adjust_columns(AL4.Ref_obj X_F, long X_W, long X_H)
		{
			long local_left = (long)0;
			long local_top = (long)0;
			long local_w = (long)0;
			long local_h = (long)0;
			AL4.Ref_obj local_form_fr = C_Geometry.St_rect.New();
			AL4.Ref_obj local_form_cli = C_Geometry.St_rect.New();
			double local_form_nofr = (double)0.0;
			AL4.DynAObjHard local_outs = new AL4.DynAObjHard(C_Form.St_i_rect.NoneObj_St_i_rect.hard_link);
			long local_k = (long)0;
			AL4.Ref_obj local_s = C_Form.St_i_rect.New();
			long local_col = (long)0;
			AL4.Ref_obj local_z = C_Form.St_i_rect.New();
			AL4.Ref_obj local_z1 = C_Form.St_i_rect.New();
			long local_cv_num = (long)0;
			long local_cv = (long)0;
			AL4.Ref_obj local_z2 = C_Form.St_i_rect.New();
			long local_cwes_num = (long)0;
			long local_cwes_sum = (long)0;
			AL4.Ref_obj local_z3 = C_Form.St_i_rect.New();
			AL4.Ref_obj local_z4 = C_Form.St_i_rect.New();
			bool local_fakes = (bool)false;
			bool local_noadj_fakes = (bool)false;
			AL4.Ref_obj local_z5 = C_Form.St_i_rect.New();
			bool local_meets = (bool)false;
			AL4.Ref_obj local_z6 = C_Form.St_i_rect.New();
			AL4.Ref_obj local_z7 = C_Form.St_i_rect.New();
			long local_sum = (long)0;
			long local_wlab = (long)0;
			AL4.Ref_obj local_z8 = C_Form.St_i_rect.New();
			AL4.Ref_obj local_z9 = C_Form.St_i_rect.New();
			AL4.Ref_obj local_z10 = C_Form.St_i_rect.New();
			AL4.Ref_obj local_z11 = C_Form.St_i_rect.New();
			AL4.Ref_obj local_z12 = C_Form.St_i_rect.New();
			long local_altl = (long)0;
			try
			{
				// Nothing is laid out while the form is being built; the code expects a resize
				// once the window is shown.
				if (((C_Form)X_F.Obj).F_in_construct == true)
				{
					return; /* forced to resize when window is shown */
				}
				/* We start from the top left corner */
				local_left = /* int */ (long)0;
				local_top = /* int */ (long)0;
				local_w = (long)X_W;
				local_h = (long)X_H;
				// Frame width is taken as half the gap between outer and client width. With bounds
				// 410 by 300 and a client width of 400, the frame is 5 and the height becomes
				// M_Points(290). X_H is then not used.
				if (((C_Form)X_F.Obj).F_No_frame == true)
				{
					AL4.AL4_object.Object_assign_hard(ref local_form_fr, ((C_Form)X_F.Obj).Do.M_Bounds().Obj);
					local_form_fr.Ref_dec_hard();
					AL4.AL4_object.Object_assign_hard(ref local_form_cli, C_Geometry.St_rect.New().Obj);
					((C_Geometry.St_rect)local_form_cli.Obj.write).f_Width = ((C_Form)X_F.Obj).Do.M_Client_width();
					((C_Geometry.St_rect)local_form_cli.Obj.write).f_Height = ((C_Form)X_F.Obj).Do.M_Client_height();
					local_form_nofr = AL4.AL4_system.Safe_div(((C_Geometry.St_rect)local_form_fr.Obj).f_Width - ((C_Geometry.St_rect)local_form_cli.Obj).f_Width, (double)2.0);
					local_h = /* int */ C_AL4_form.M_Points(((C_Geometry.St_rect)local_form_fr.Obj).f_Height - local_form_nofr * (double)2.0);
				}
				// Clears the list by deleting the whole range before refilling it.
				local_outs.Delete_range_struc(0, 2147483647);
				{
					long start_038_ = 0;
					long limit_038_ = /* int */ (long)(((C_Form)X_F.Obj).F_columns.Count - 1);
					int step_038_ = 1;
					local_k = start_038_;
					bool neg_038_ = false;
					// The generated loop guard skips the body when limit < start, so a form with
					// no columns runs none of these passes.
					if (neg_038_ == (limit_038_ < local_k))
					{
						for (; neg_038_ == false ? (local_k <= limit_038_) : (local_k >= limit_038_); local_k += (neg_038_ ? -step_038_ : step_038_))
						{
							AL4.AL4_object.Object_assign_hard(ref local_s, C_Form.St_i_rect.New().Obj);
							// Adds exactly one placeholder per column, so index k in local_outs
							// always matches index k in F_columns. Later passes overwrite entries
							// with set_obj.
							local_outs.Add(((AL4.Structure_any)local_s.Obj).Clone());
							local_col = ((C_Form)X_F.Obj).F_columns.get_int((int)local_k);
							// Only visible, non-nested columns with layout 3 (TOP) take a strip at
							// this stage.
							if ((C_AL4_form.M_Get_column_hidden(local_col) == false) && ((C_AL4_form.M_Get_nested_in(local_col)) == (long)0) && ((C_AL4_form.M_Get_column_layout(local_col)) == (long)3))
							{
								/* Solving here layout 'TOP' columns */
								AL4.AL4_object.Object_assign_hard(ref local_z, C_Form.St_i_rect.New().Obj);
								((C_Form.St_i_rect)local_z.Obj.write).f_Left = local_left;
								((C_Form.St_i_rect)local_z.Obj.write).f_Top = local_top;
								((C_Form.St_i_rect)local_z.Obj.write).f_W = local_w;
								((C_Form.St_i_rect)local_z.Obj.write).f_H = /* int */ C_AL4_form.M_Get_column_pos_pixels(local_col, "H");
								local_outs.set_obj((int)(local_outs.Count - (long)1), ((AL4.Structure_any)local_z.Obj).Clone());
								// Strips stack downward. With h at 500 and TOP columns of 30 and
								// 20, they sit at top 0 and 30, leaving top at 50 and h at 450.
								local_top = /* int */ (((C_Form.St_i_rect)local_outs.get_obj((int)(local_outs.Count - (long)1)).Obj).f_H + local_top);
								local_h = local_h - ((C_Form.St_i_rect)local_outs.get_obj((int)(local_outs.Count - (long)1)).Obj).f_H;
							}
						}
					}
				}
				/* Columns 'TOP' done */
				{
					long start_039_ = 0;
					long limit_039_ = /* int */ (long)(local_outs.Count - 1);
					int step_039_ = 1;
					local_k = start_039_;
					bool neg_039_ = false;
					if (neg_039_ == (limit_039_ < local_k))
					{
						for (; neg_039_ == false ? (local_k <= limit_039_) : (local_k >= limit_039_); local_k += (neg_039_ ? -step_039_ : step_039_))
						{
							// The loop reuses local_outs.Count, which equals the column count
							// after the first pass.
							local_col = ((C_Form)X_F.Obj).F_columns.get_int((int)local_k);
							if ((C_AL4_form.M_Get_column_hidden(local_col) == false) && ((C_AL4_form.M_Get_nested_in(local_col)) == (long)0) && ((C_AL4_form.M_Get_column_layout(local_col)) == (long)4))
							{
								/* Solving here layout 'BOTTOM' columns */
								local_cv_num = /* int */ C_AL4_form.M_Get_column_pos_pixels(local_col, "H");
								// Each BOTTOM column takes its height from the remaining h. After
								// the example above, a 40-high column lands at top 460 with h at
								// 410. A second one of 30 lands at 430, so the earlier column sits
								// lower.
								local_h = (/* int */ local_h - local_cv_num);
								// A negative remainder is clamped to 0, so too many BOTTOM strips
								// overlap rather than giving a negative height.
								if (local_h < 0)
								{
									local_h = /* int */ (long)0;
								}
								AL4.AL4_object.Object_assign_hard(ref local_z1, C_Form.St_i_rect.New().Obj);
								((C_Form.St_i_rect)local_z1.Obj.write).f_Left = local_left;
								((C_Form.St_i_rect)local_z1.Obj.write).f_Top = (/* int */ local_top + local_h);
								((C_Form.St_i_rect)local_z1.Obj.write).f_W = local_w;
								((C_Form.St_i_rect)local_z1.Obj.write).f_H = local_cv_num;
								local_outs.set_obj((int)local_k, ((AL4.Structure_any)local_z1.Obj).Clone());
							}
						}
					}
				}
				{
					long start_040_ = 0;
					long limit_040_ = /* int */ (long)(local_outs.Count - 1);
					int step_040_ = 1;
					local_k = start_040_;
					bool neg_040_ = false;
					if (neg_040_ == (limit_040_ < local_k))
					{
						for (; neg_040_ == false ? (local_k <= limit_040_) : (local_k >= limit_040_); local_k += (neg_040_ ? -step_040_ : step_040_))
						{
							local_col = ((C_Form)X_F.Obj).F_columns.get_int((int)local_k);
							// Side pass for visible, non-nested columns, using the heights left
							// after the top and bottom strips.
							if ((C_AL4_form.M_Get_column_hidden(local_col) == false) && ((C_AL4_form.M_Get_nested_in(local_col)) == (long)0))
							{
								local_cv = /* int */ C_AL4_form.M_Get_column_pos_pixels(local_col, "W");
								if ((C_AL4_form.M_Get_column_layout(local_col)) == (long)1)
								{
									/* Solving here layout 'LEFT' columns */
									AL4.AL4_object.Object_assign_hard(ref local_z2, C_Form.St_i_rect.New().Obj);
									((C_Form.St_i_rect)local_z2.Obj.write).f_Left = local_left;
									((C_Form.St_i_rect)local_z2.Obj.write).f_Top = local_top;
									((C_Form.St_i_rect)local_z2.Obj.write).f_W = local_cv;
									((C_Form.St_i_rect)local_z2.Obj.write).f_H = local_h;
									local_outs.set_obj((int)local_k, ((AL4.Structure_any)local_z2.Obj).Clone());
									// LEFT columns are placed from x 0 rightward and counted in
									// local_cwes_num.
									local_left += local_cv;
									local_cwes_num++;
								}
								else
								{
									if ((C_AL4_form.M_Get_column_layout(local_col)) == (long)2)
									{
										/* Solving here layout 'RIGHT' columns */
										local_w = (/* int */ local_w - local_cv);
										AL4.AL4_object.Object_assign_hard(ref local_z3, C_Form.St_i_rect.New().Obj);
										((C_Form.St_i_rect)local_z3.Obj.write).f_Left = local_w;
										((C_Form.St_i_rect)local_z3.Obj.write).f_Top = local_top;
										((C_Form.St_i_rect)local_z3.Obj.write).f_W = local_cv;
										((C_Form.St_i_rect)local_z3.Obj.write).f_H = local_h;
										local_outs.set_obj((int)local_k, ((AL4.Structure_any)local_z3.Obj).Clone());
										local_cwes_sum++;
									}
								}
							}
						}
					}
				}
				// Only the first visible CENTER column gets the remaining area; the flag is
				// cleared after it is placed.
				local_fakes = true;
				// Remaining width equals the inner right edge minus the LEFT bands. With X_W 800,
				// one LEFT of 150 and one RIGHT of 200: 600 - 150 leaves 450, starting at x 150.
				local_w = (/* int */ local_w - local_left);
				{
					long start_041_ = 0;
					long limit_041_ = /* int */ (long)(((C_Form)X_F.Obj).F_columns.Count - 1);
					int step_041_ = 1;
					local_k = start_041_;
					bool neg_041_ = false;
					if (neg_041_ == (limit_041_ < local_k))
					{
						for (; neg_041_ == false ? (local_k <= limit_041_) : (local_k >= limit_041_); local_k += (neg_041_ ? -step_041_ : step_041_))
						{
							local_col = ((C_Form)X_F.Obj).F_columns.get_int((int)local_k);
							// This test does not check nesting, so a nested CENTER column also
							// counts as the form's centre area.
							if ((C_AL4_form.M_Get_column_layout(local_col)) == (long)0 && ((C_AL4_form.M_Get_column_hidden(local_col) == false)))
							{
								/* Column layout 'CENTER' */
								local_noadj_fakes = true;
								if (local_fakes == false)
								{
									// Every visible CENTER column after the first is hidden.
									C_AL4_form.M_Set_column_visible(local_col, (bool)false);
								}
								else
								{
									// The centre area is kept at least 1 by 1, even when the side
									// or top bands use up all the space.
									if (local_w < 1)
									{
										local_w = (long)1;
									}
									if (local_h < 1)
									{
										local_h = (long)1;
									}
									AL4.AL4_object.Object_assign_hard(ref local_z4, C_Form.St_i_rect.New().Obj);
									((C_Form.St_i_rect)local_z4.Obj.write).f_Left = local_left;
									((C_Form.St_i_rect)local_z4.Obj.write).f_Top = local_top;
									((C_Form.St_i_rect)local_z4.Obj.write).f_W = local_w;
									((C_Form.St_i_rect)local_z4.Obj.write).f_H = local_h;
									local_outs.set_obj((int)local_k, ((AL4.Structure_any)local_z4.Obj).Clone());
									local_fakes = false;
								}
							}
						}
					}
				}
				// With no CENTER column but at least one LEFT and one RIGHT, the whole client
				// width is shared equally between them.
				if (local_noadj_fakes == false && (local_cwes_num > (long)0) && (local_cwes_sum > (long)0))
				{
					/* No 'CENTER' column: the width is shared between 'LEFT' and 'RIGHT' columns */
					local_meets = true;
					local_left = (long)0;
					local_w = /* int */ C_AL4_form.M_Points(((C_Form)X_F.Obj).Do.M_Client_width());
					// Share is truncated. A client width of 600 with two LEFT columns and one
					// RIGHT gives 200 each, with the LEFT columns at 0 and 200 and the RIGHT at
					// 400.
					local_cv = /* int */ (long)(System.Math.Truncate(AL4.AL4_system.Safe_div(local_w * 1.0, (double)(local_cwes_num + local_cwes_sum))));
					{
						long start_042_ = 0;
						long limit_042_ = /* int */ (long)(local_outs.Count - 1);
						int step_042_ = 1;
						local_k = start_042_;
						bool neg_042_ = false;
						if (neg_042_ == (limit_042_ < local_k))
						{
							for (; neg_042_ == false ? (local_k <= limit_042_) : (local_k >= limit_042_); local_k += (neg_042_ ? -step_042_ : step_042_))
							{
								local_col = ((C_Form)X_F.Obj).F_columns.get_int((int)local_k);
								if ((C_AL4_form.M_Get_column_hidden(local_col) == false) && ((C_AL4_form.M_Get_nested_in(local_col)) == (long)0))
								{
									if ((C_AL4_form.M_Get_column_layout(local_col)) == (long)1)
									{
										/* Solving here layout 'LEFT' columns, special mode */
										AL4.AL4_object.Object_assign_hard(ref local_z5, C_Form.St_i_rect.New().Obj);
										((C_Form.St_i_rect)local_z5.Obj.write).f_Left = local_left;
										((C_Form.St_i_rect)local_z5.Obj.write).f_Top = local_top;
										((C_Form.St_i_rect)local_z5.Obj.write).f_W = local_cv;
										((C_Form.St_i_rect)local_z5.Obj.write).f_H = local_h;
										local_outs.set_obj((int)local_k, ((AL4.Structure_any)local_z5.Obj).Clone());
										local_left += local_cv;
										local_cwes_num++;
									}
									else
									{
										if ((C_AL4_form.M_Get_column_layout(local_col)) == (long)2)
										{
											/* Solving here layout 'RIGHT' columns, special mode */
											local_w = (/* int */ local_w - local_cv);
											AL4.AL4_object.Object_assign_hard(ref local_z6, C_Form.St_i_rect.New().Obj);
											((C_Form.St_i_rect)local_z6.Obj.write).f_Left = local_w;
											((C_Form.St_i_rect)local_z6.Obj.write).f_Top = local_top;
											((C_Form.St_i_rect)local_z6.Obj.write).f_W = local_cv;
											((C_Form.St_i_rect)local_z6.Obj.write).f_H = local_h;
											local_outs.set_obj((int)local_k, ((AL4.Structure_any)local_z6.Obj).Clone());
											local_cwes_sum++;
										}
									}
								}
							}
						}
					}
				}
				{
					long start_043_ = 0;
					long limit_043_ = /* int */ (long)(((C_Form)X_F.Obj).F_columns.Count - 1);
					int step_043_ = 1;
					local_k = start_043_;
					bool neg_043_ = false;
					if (neg_043_ == (limit_043_ < local_k))
					{
						for (; neg_043_ == false ? (local_k <= limit_043_) : (local_k >= limit_043_); local_k += (neg_043_ ? -step_043_ : step_043_))
						{
							local_col = ((C_Form)X_F.Obj).F_columns.get_int((int)local_k);
							/* Solving here layout 'TOP' columns nested in some other column */
							if ((C_AL4_form.M_Get_column_layout(local_col)) == (long)3 && ((C_AL4_form.M_Get_nested_in(local_col)) != (long)0) && ((C_AL4_form.M_Get_column_hidden(local_col) == false)))
							{
								// The parent column must be present in F_columns; its index
								// selects its rectangle in local_outs.
								local_altl = ((C_Form)X_F.Obj).F_columns.IndexOf((long)(C_AL4_form.M_Get_nested_in(local_col)));
								local_left = (/* int */ ((C_Form.St_i_rect)local_outs.get_obj((int)local_altl).Obj).f_Left);
								local_top = (/* int */ ((C_Form.St_i_rect)local_outs.get_obj((int)local_altl).Obj).f_Top);
								local_w = (/* int */ ((C_Form.St_i_rect)local_outs.get_obj((int)local_altl).Obj).f_W);
								local_h = (/* int */ ((C_Form.St_i_rect)local_outs.get_obj((int)local_altl).Obj).f_H);
								local_sum = /* int */ C_AL4_form.M_Get_column_pos_pixels(local_col, "H");
								AL4.AL4_object.Object_assign_hard(ref local_z7, C_Form.St_i_rect.New().Obj);
								((C_Form.St_i_rect)local_z7.Obj.write).f_Left = local_left;
								((C_Form.St_i_rect)local_z7.Obj.write).f_Top = local_top;
								((C_Form.St_i_rect)local_z7.Obj.write).f_W = local_w;
								((C_Form.St_i_rect)local_z7.Obj.write).f_H = local_sum;
								local_outs.set_obj((int)local_k, ((AL4.Structure_any)local_z7.Obj).Clone());
								AL4.AL4_object.Object_assign_hard(ref local_z8, C_Form.St_i_rect.New().Obj);
								((C_Form.St_i_rect)local_z8.Obj.write).f_Left = local_left;
								((C_Form.St_i_rect)local_z8.Obj.write).f_Top = (/* int */ local_top + local_sum);
								((C_Form.St_i_rect)local_z8.Obj.write).f_W = local_w;
								((C_Form.St_i_rect)local_z8.Obj.write).f_H = /* int */ local_h - local_sum;
								// Parent keeps the area below the strip: its top moves down by the
								// strip height and its height shrinks by the same amount.
								local_outs.set_obj((int)local_altl, ((AL4.Structure_any)local_z8.Obj).Clone());
							}
						}
					}
				}
				// Nested BOTTOM columns are handled in reverse column order.
				for (local_k = (long)(((C_Form)X_F.Obj).F_columns.Count - 1); local_k >= 0; local_k--)
				{
					local_col = ((C_Form)X_F.Obj).F_columns.get_int((int)local_k);
					/* Solving here layout 'BOTTOM' columns nested in some other column */
					if ((C_AL4_form.M_Get_column_layout(local_col)) == (long)4 && ((C_AL4_form.M_Get_nested_in(local_col)) != (long)0) && ((C_AL4_form.M_Get_column_hidden(local_col) == false)))
					{
						local_altl = ((C_Form)X_F.Obj).F_columns.IndexOf((long)(C_AL4_form.M_Get_nested_in(local_col)));
						local_left = (/* int */ ((C_Form.St_i_rect)local_outs.get_obj((int)local_altl).Obj).f_Left);
						local_top = (/* int */ ((C_Form.St_i_rect)local_outs.get_obj((int)local_altl).Obj).f_Top);
						local_w = (/* int */ ((C_Form.St_i_rect)local_outs.get_obj((int)local_altl).Obj).f_W);
						local_h = (/* int */ ((C_Form.St_i_rect)local_outs.get_obj((int)local_altl).Obj).f_H);
						local_sum = /* int */ C_AL4_form.M_Get_column_pos_pixels(local_col, "H");
						// The child is placed at parent top + parent height - its own height. Its
						// stored height is the parent's height, but the final pass never applies a
						// height to BOTTOM columns.
						AL4.AL4_object.Object_assign_hard(ref local_z9, C_Form.St_i_rect.New().Obj);
						((C_Form.St_i_rect)local_z9.Obj.write).f_Left = local_left;
						((C_Form.St_i_rect)local_z9.Obj.write).f_Top = (/* int */ ((C_Form.St_i_rect)local_outs.get_obj((int)local_altl).Obj).f_Top + local_h - local_sum);
						((C_Form.St_i_rect)local_z9.Obj.write).f_W = local_w;
						((C_Form.St_i_rect)local_z9.Obj.write).f_H = local_h;
						local_outs.set_obj((int)local_k, ((AL4.Structure_any)local_z9.Obj).Clone());
						((C_Form.St_i_rect)local_outs.get_obj((int)local_altl).Obj.write).f_H = /* int */ local_h - local_sum;
					}
				}
				{
					long start_045_ = 0;
					long limit_045_ = /* int */ (long)(((C_Form)X_F.Obj).F_columns.Count - 1);
					int step_045_ = 1;
					local_k = start_045_;
					bool neg_045_ = false;
					if (neg_045_ == (limit_045_ < local_k))
					{
						for (; neg_045_ == false ? (local_k <= limit_045_) : (local_k >= limit_045_); local_k += (neg_045_ ? -step_045_ : step_045_))
						{
							local_col = ((C_Form)X_F.Obj).F_columns.get_int((int)local_k);
							/* Layout 'LEFT' and 'RIGHT' nested in some other column */
							if ((C_AL4_form.M_Get_column_layout(local_col) == 1 || C_AL4_form.M_Get_column_layout(local_col) == 2) && ((C_AL4_form.M_Get_nested_in(local_col)) != (long)0) && ((C_AL4_form.M_Get_column_hidden(local_col) == false)))
							{
								// Nested LEFT and RIGHT columns get their own width and the
								// parent's full height, starting at the parent's left edge.
								local_altl = ((C_Form)X_F.Obj).F_columns.IndexOf((long)(C_AL4_form.M_Get_nested_in(local_col)));
								local_left = (/* int */ ((C_Form.St_i_rect)local_outs.get_obj((int)local_altl).Obj).f_Left);
								local_top = (/* int */ ((C_Form.St_i_rect)local_outs.get_obj((int)local_altl).Obj).f_Top);
								local_w = (/* int */ ((C_Form.St_i_rect)local_outs.get_obj((int)local_altl).Obj).f_W);
								local_h = (/* int */ ((C_Form.St_i_rect)local_outs.get_obj((int)local_altl).Obj).f_H);
								local_wlab = (/* int */ C_AL4_form.M_Get_column_pos_pixels(local_col, "W"));
								AL4.AL4_object.Object_assign_hard(ref local_z10, C_Form.St_i_rect.New().Obj);
								((C_Form.St_i_rect)local_z10.Obj.write).f_Left = local_left;
								((C_Form.St_i_rect)local_z10.Obj.write).f_Top = local_top;
								((C_Form.St_i_rect)local_z10.Obj.write).f_W = local_wlab;
								((C_Form.St_i_rect)local_z10.Obj.write).f_H = local_h;
								local_outs.set_obj((int)local_k, ((AL4.Structure_any)local_z10.Obj).Clone());
								// A LEFT child makes the parent start wlab further right with wlab
								// less width; the other branch computes its left as parent left +
								// parent width - wlab.
								if ((C_AL4_form.M_Get_column_layout(local_col)) == (long)1)
								{
									AL4.AL4_object.Object_assign_hard(ref local_z11, C_Form.St_i_rect.New().Obj);
									((C_Form.St_i_rect)local_z11.Obj.write).f_Left = (/* int */ local_left + local_wlab);
									((C_Form.St_i_rect)local_z11.Obj.write).f_Top = local_top;
									((C_Form.St_i_rect)local_z11.Obj.write).f_W = /* int */ local_w - local_wlab;
									((C_Form.St_i_rect)local_z11.Obj.write).f_H = local_h;
									local_outs.set_obj((int)local_altl, ((AL4.Structure_any)local_z11.Obj).Clone());
								}
								else
								{
									AL4.AL4_object.Object_assign_hard(ref local_z12, C_Form.St_i_rect.New().Obj);
									((C_Form.St_i_rect)local_z12.Obj.write).f_Left = (/* int */ (/* int */ local_left + local_w) - local_wlab);
									((C_Form.St_i_rect)local_z12.Obj.write).f_Top = local_top;
									((C_Form.St_i_rect)local_z12.Obj.write).f_W = /* int */ local_w - local_wlab;
									((C_Form.St_i_rect)local_z12.Obj.write).f_H = local_h;
									local_outs.set_obj((int)local_altl, ((AL4.Structure_any)local_z12.Obj).Clone());
								}
							}
						}
					}
				}
				{
					long start_047_ = 0;
					long limit_047_ = /* int */ (long)(((C_Form)X_F.Obj).F_columns.Count - 1);
					int step_047_ = 1;
					local_k = start_047_;
					bool neg_047_ = false;
					if (neg_047_ == (limit_047_ < local_k))
					{
						for (; neg_047_ == false ? (local_k <= limit_047_) : (local_k >= limit_047_); local_k += (neg_047_ ? -step_047_ : step_047_))
						{
							local_col = ((C_Form)X_F.Obj).F_columns.get_int((int)local_k);
							// Hidden columns keep their previous geometry; every visible one is
							// moved.
							if ((C_AL4_form.M_Get_column_hidden(local_col) == false))
							{
								C_AL4_form.M_Set_column_position_pixels(local_col, (long)((C_Form.St_i_rect)local_outs.get_obj((int)local_k).Obj).f_Left, (long)((C_Form.St_i_rect)local_outs.get_obj((int)local_k).Obj).f_Top);
								byte[] set_left_right = new byte[] {1, 2};
								// LEFT and RIGHT columns keep their own width, except in
								// equal-share mode (local_meets).
								if (local_meets == true || AL4.AL4_system.ArrayContains(set_left_right, C_AL4_form.M_Get_column_layout(local_col)) == false)
								{
									C_AL4_form.M_Set_column_width_pixels(local_col, (long)((C_Form.St_i_rect)local_outs.get_obj((int)local_k).Obj).f_W);
								}
								byte[] set_top_bottom = new byte[] {3, 4};
								// TOP and BOTTOM columns keep their own height; every other layout
								// takes the computed height.
								if (AL4.AL4_system.ArrayContains(set_top_bottom, C_AL4_form.M_Get_column_layout(local_col)) == false)
								{
									C_AL4_form.M_Set_column_height_pixels(local_col, (long)((C_Form.St_i_rect)local_outs.get_obj((int)local_k).Obj).f_H);
								}
								// Called last, after position and size, for each visible column.
								C_AL4_form.M_Adjust_control_location(local_col);
							}
						}
					}
				}
			}
			catch (System.OutOfMemoryException EXC_)
			{
				// Out-of-memory is reported. It is rethrown only when AL4_system.Recursion_counter
				// is above 1; otherwise the layout stops silently.
				AL4.AL4_system.Any_exception(EXC_);
				if (AL4.AL4_system.Recursion_counter > 1)
				{
					throw;
				}
				else
				{
					return;
				}
			}
			finally
			{
				// Releases every temporary rectangle on all paths, including the early return for
				// F_in_construct.
				local_form_fr.Discard_struct();
				local_form_cli.Discard_struct();
				local_outs.Clear();
				local_s.Discard_struct();
				local_z.Discard_struct();
				local_z1.Discard_struct();
				local_z2.Discard_struct();
				local_z3.Discard_struct();
				local_z4.Discard_struct();
				local_z5.Discard_struct();
				local_z6.Discard_struct();
				local_z7.Discard_struct();
				local_z8.Discard_struct();
				local_z9.Discard_struct();
				local_z10.Discard_struct();
				local_z11.Discard_struct();
				local_z12.Discard_struct();
			}
		}

		/// <summary>
		/// Lays out the controls of column X_CH, taking a second pass when the first returns true.
		/// A handle of 0 or less means the column is not ready yet, so nothing happens.
		/// </summary>
		public static void M_Do_adjust_controls(AL4.Ref_obj X_F, long X_CH)
		{
			bool local_z = (bool)false;
			if (X_CH <= (long)0)
			{
				return; /* not initialized (probably yet, in the constructor of the column) */
			}
			// The first pass returns true whenever it placed at least one control, or an autosized
			// control changed width. The second pass therefore runs in nearly every case, and it
			// runs only once.
			local_z = M_do_adjust_controls_1(X_F, X_CH);
			if (local_z == true)
			{
				/* the size of some control was adjusted, making a second adjust turn */
				M_do_adjust_controls_1(X_F, X_CH);
			}
		}

		/// <summary>
		/// Works in three stages. First it measures the visible controls of a horizontal column to
		/// find the start offset and gap. Then it builds one St_c_rep per visible control with a
		/// position and size. Finally, after stretching a bottom-anchored control, it applies them
		/// all. Column properties are read through a temporary alias.
		/// </summary>
		public static bool M_do_adjust_controls_1(AL4.Ref_obj X_F, long X_CH)
		{
			bool Result = (bool)false;
			long local_col = (long)0;
			long local_k = (long)0;
			string local_col_N = "";
			string local_saved_alias = "";
			bool local_margins = (bool)false;
			bool local_depth = (bool)false;
			bool local_left_right = (bool)false;
			bool local_hor = (bool)false;
			bool local_ml = (bool)false;
			double local_bet = (double)0.0;
			double local_border = (double)0.0;
			double local_pos = (double)0.0;
			double local_beg = (double)0.0;
			double local_w2 = (double)0.0;
			bool local_alb = (bool)false;
			double local_lw = (double)0.0;
			long local_rel = (long)0;
			AL4.Ref_obj local_lc = C_Control.NoneObj_C_Control.hard_link;
			long local_da = (long)0;
			AL4.Ref_obj local_v = C_Control.NoneObj_C_Control.hard_link;
			double local_gap = (double)0.0;
			double local_way = (double)0.0;
			AL4.DynAObjHard local_names = new AL4.DynAObjHard(C_Form.St_c_rep.NoneObj_St_c_rep.hard_link);
			double local_fw = (double)0.0;
			bool local_lapl = (bool)false;
			AL4.Ref_obj local_z1 = C_Form.St_c_rep.New();
			AL4.Ref_obj local_z2 = C_Form.St_c_rep.New();
			double local_alw = (double)0.0;
			AL4.Ref_obj local_z3 = C_Form.St_c_rep.New();
			AL4.Ref_obj local_z4 = C_Form.St_c_rep.New();
			double local_zzw = (double)0.0;
			AL4.Ref_obj local_z5 = C_Form.St_c_rep.New();
			double local_lx = (double)0.0;
			double local_ly = (double)0.0;
			double local_ntw = (double)0.0;
			bool local_paired = (bool)false;
			AL4.Ref_obj local_z6 = C_Form.St_c_rep.New();
			double local_nw = (double)0.0;
			AL4.Ref_obj local_z8 = C_Form.St_c_rep.New();
			AL4.Ref_obj local_z9 = C_Form.St_c_rep.New();
			AL4.Ref_obj local_lau = C_Control.NoneObj_C_Control.hard_link;
			double local_zww = (double)0.0;
			long local_kz = (long)0;
			try
			{
				// A closed form or one still being built returns false, which also stops the
				// second pass in M_Do_adjust_controls.
				if (((C_Form)X_F.Obj).F_is_closed == true || ((C_Form)X_F.Obj).F_in_construct == true)
				{
					return Result;
				}
				/* Find the index of the column */
				{
					long start_048_ = 0;
					long limit_048_ = /* int */ (long)(((C_Form)X_F.Obj).F_columns.Count - 1);
					int step_048_ = 1;
					local_k = start_048_;
					bool neg_048_ = false;
					if (neg_048_ == (limit_048_ < local_k))
					{
						// Finds the position of X_CH in F_columns; that index then selects the
						// alias and align flag.
						for (; neg_048_ == false ? (local_k <= limit_048_) : (local_k >= limit_048_); local_k += (neg_048_ ? -step_048_ : step_048_))
						{
							local_col = ((C_Form)X_F.Obj).F_columns.get_int((int)local_k);
							if (X_CH == local_col)
							{
								local_rel = local_k;
								break;
							}
						}
					}
				}
				// A column with no alias entry is left alone.
				if (local_rel >= ((C_Form)X_F.Obj).F_aliases.Count)
				{
					return Result;
				}
				// Saved so the finally block can put the real alias back, even on an early return.
				local_saved_alias = ((C_Form)X_F.Obj).F_aliases.get_str((int)local_rel);
				try
				{
					((C_Form)X_F.Obj.write).F_aliases.set_str((int)local_rel, "#" + AL4.AL4_system.Str((double)local_rel));
					// The column is renamed to "#" followed by its index, and this name is what
					// the Do.M_Column_* calls below receive.
					local_col_N = ((C_Form)X_F.Obj).F_aliases.get_str((int)local_rel);
		
					byte[] set_left_right = new byte[] {1, 2};
					// LEFT and RIGHT columns set local_left_right; TOP and BOTTOM columns set
					// local_depth.
					if (AL4.AL4_system.ArrayContains(set_left_right, ((C_Form)X_F.Obj).Do.M_Column_layout(local_col_N)))
					{
						local_left_right = true;
					}
					byte[] set_top_bottom = new byte[] {3, 4};
					if (AL4.AL4_system.ArrayContains(set_top_bottom, ((C_Form)X_F.Obj).Do.M_Column_layout(local_col_N)))
					{
						local_depth = true;
					}
		
					// An empty column returns false; the alias is still restored by the inner
					// finally.
					if ((C_AL4_form.M_Column_children_count(X_CH) == (long)0))
					{
						/* Column without controls */
						return Result;
					}
		
					/* Margins? */
					local_margins = ((((C_Form)X_F.Obj).F_No_frame == true) || ((C_Form)X_F.Obj).F_No_borders == true || (((C_Form)X_F.Obj).Do.M_Column_uses_margins(local_col_N) == false));
					// A form with a single column always counts as having margins.
					if (((C_Form)X_F.Obj).F_columns.Count == (long)1)
					{
						/* Form with just one column */
						local_margins = true;
					}
					/* Initial values for the spaces 'bet' between controls */
					local_ml = ((((C_Form)X_F.Obj).Do.M_Column_uses_margins(local_col_N)) == false);
					// When the column does not use margins, both bet and border stay 0. Otherwise
					// bet is 2, except that in a column without margins a LEFT or RIGHT column
					// gets 8 and a TOP or BOTTOM column gets a border of 2.
					if (local_ml == false)
					{
						if (local_margins == false)
						{
							local_bet = 2.0;
							if (local_depth == true)
							{
								local_border = 2.0;
							}
							if (local_left_right == true)
							{
								local_bet = 8.0;
							}
						}
						else
						{
							local_bet = 2.0;
						}
					}
		
					// Controls sit side by side (local_hor) only in TOP or BOTTOM columns whose
					// controls layout is neither 5 nor 6.
					byte[] set_vertical = new byte[] {5, 6};
					/* Columns 'TOP' or 'BOTTOM' place their controls side by side */
					local_hor = AL4.AL4_system.ArrayContains(set_top_bottom, ((C_Form)X_F.Obj).Do.M_Column_layout(local_col_N)) && !AL4.AL4_system.ArrayContains(set_vertical, ((C_Form)X_F.Obj).Do.M_Column_controls_layout(local_col_N));
		
					// Vertical position starts at the border, and horizontal position starts at
					// the spacing.
					local_pos = local_border;
					local_beg = local_bet;
					local_w2 = (double)(((C_Form)X_F.Obj).Do.M_Column_width(local_col_N));
					/* Special columns inside 'CONTROLS_VERTICAL_2' */
					if (((C_Form)X_F.Obj).Do.M_Column_controls_layout(local_col_N) == (long)6)
					{
						// Layout 6 first fills the left half: width is halved here and restored
						// when the switch point is reached.
						local_alb = true;
						local_hor = false;
						local_w2 = AL4.AL4_system.Safe_div(local_w2, 2.0);
					}
					// Starting with no previous control makes the first control of a vertical
					// column take its own branch below.
					AL4.AL4_object.Object_assign_hard(ref ((C_Form)X_F.Obj.write).F_last_c, C_Control.NoneObj_C_Control.hard_link.Obj);
		
					/* First step adjust, top-left corner */
					if (local_hor == true)
					{
						// Measuring pass: lw becomes bet plus, for each counted control, its width
						// plus bet. da counts those controls and lc keeps the last one.
						local_lw = local_bet;
						{
							long start_049_ = 0;
							long limit_049_ = /* int */ (long)(C_AL4_form.M_Column_children_count(X_CH) - 1);
							int step_049_ = 1;
							local_k = start_049_;
							bool neg_049_ = false;
							if (neg_049_ == (limit_049_ < local_k))
							{
								for (; neg_049_ == false ? (local_k <= limit_049_) : (local_k >= limit_049_); local_k += (neg_049_ ? -step_049_ : step_049_))
								{
									AL4.AL4_object.Object_assign_hard(ref local_v, C_AL4_form.M_Column_child(X_CH, local_k).Obj);
									local_v.Ref_dec_hard();
									if ((((C_Control)local_v.Obj).Do.M_visual()) == true)
									{
										{
											AL4.Ref_obj local_saved_sender = C_Control.NoneObj_C_Control.hard_link;
											AL4.AL4_object.Object_assign_hard(ref local_saved_sender, ((C_Form)X_F.Obj).F_sender_.Obj);
											// The continue inside try still runs the finally, so
											// F_sender_ is restored even for skipped controls.
											try
											{
												AL4.AL4_object.Object_assign_weak(ref ((C_Form)X_F.Obj.write).F_sender_, local_v.Obj);
												if ((((C_Form)X_F.Obj).F_can_hide.IndexOf(local_v)) >= 0 && (((C_Form)X_F.Obj).Do.M_hidden_control()))
												{
													continue; /* skip it */
												}
											}
											finally
											{
												AL4.AL4_object.Object_assign_weak(ref ((C_Form)X_F.Obj.write).F_sender_, local_saved_sender.Obj);
											}
										}
										// Controls that are not visual, or that are hidden through
										// F_can_hide, add nothing to lw or da.
										local_lw += (((C_Control)local_v.Obj).Do.M_Width() + local_bet);
										local_da++;
										AL4.AL4_object.Object_assign_hard(ref local_lc, local_v.Obj);
									}
								}
							}
						}
		
						/* Controls layout */
						switch ((long)(((C_Form)X_F.Obj).Do.M_Column_controls_layout(local_col_N)))
						{
							// Manual layout leaves every control where it is and returns false.
							case 8/* CONTROLS_MANUAL */:
								return Result; /* Manual Layout, no more actions */
							case 2/* CONTROLS_CENTER */:
							case 3/* CONTROLS_JUSTIFY */:
								// Free space is split into da + 1 gaps. With w2 300, lw 146, pos 2
								// and two controls: (300 - 146 - 2) / 3 gives about 50.67. CENTER
								// starts at that gap; JUSTIFY keeps its start at bet. A negative
								// gap becomes 0.
								local_gap = AL4.AL4_system.Safe_div((local_w2 - local_lw) - ((local_da - (long)1) * local_pos), local_da + (long)1);
								if (local_gap < 0)
								{
									local_gap = 0.0;
								}
								if ((long)(((C_Form)X_F.Obj).Do.M_Column_controls_layout(local_col_N)) == (long)2)
								{
									local_beg = local_gap;
								}
								break; /* CONTROLS_CENTER CONTROLS_JUSTIFY */
							case 1/* CONTROLS_RIGHT */:
								// CONTROLS_RIGHT starts where all controls end flush right: 300 -
								// 146 - 2 = 152 in the example above. The gap stays 0.
								local_beg = (double)((local_w2 - local_lw) - ((local_da - (long)1) * local_pos));
								break;
							case 4/* CONTROLS_LEFT_LAST_RIGHT */:
							case 7/* CONTROLS_LEFT_LABELS_ABOVE */:
								// Layouts 4 and 7 use bet both as the start offset and as the gap
								// between controls.
								local_gap = local_bet;
								local_beg = local_gap;
								break; /* CONTROLS_LEFT_LAST_RIGHT CONTROLS_LEFT_LABELS_ABOVE */
							default:
								break;
						}
						// Only CONTROLS_LEFT_LAST_RIGHT keeps lc, so that its last control can be
						// pinned to the right edge in the placement pass.
						if ((long)(((C_Form)X_F.Obj).Do.M_Column_controls_layout(local_col_N)) != (long)4)
						{
							AL4.AL4_object.Object_assign_hard(ref local_lc, C_Control.NoneObj_C_Control.hard_link.Obj);
						}
					}
		
					/* Width of the labels ('way') */
					local_way = (double)(C_AL4_form.M_Get_column_label_width(X_CH));
					// A label width between -2 and 0 means half the column width. Values below -2
					// are measured back from the right edge of the column.
					if (-2.0 <= local_way && local_way <= 0.0)
					{
						local_way = AL4.AL4_system.Safe_div((double)local_w2, 2.0);
					}
					// Placement list is emptied by range delete and by Clear before filling.
					local_names.Delete_range_struc(0, 2147483647);
					/* Names output array */
					local_names.Clear();
					{
						long start_050_ = 0;
						long limit_050_ = /* int */ (long)(C_AL4_form.M_Column_children_count(X_CH) - 1);
						int step_050_ = 1;
						local_k = start_050_;
						bool neg_050_ = false;
						if (neg_050_ == (limit_050_ < local_k))
						{
							for (; neg_050_ == false ? (local_k <= limit_050_) : (local_k >= limit_050_); local_k += (neg_050_ ? -step_050_ : step_050_))
							{
								AL4.AL4_object.Object_assign_hard(ref local_v, C_AL4_form.M_Column_child(X_CH, local_k).Obj);
								/* We are taking a look to the positions and sizes of the controls */
								local_v.Ref_dec_hard();
								if ((((C_Control)local_v.Obj).Do.M_visual()) == (true))
								{
									{
										AL4.Ref_obj local_saved_sender = C_Control.NoneObj_C_Control.hard_link;
										AL4.AL4_object.Object_assign_hard(ref local_saved_sender, ((C_Form)X_F.Obj).F_sender_.Obj);
										try
										{
											AL4.AL4_object.Object_assign_weak(ref ((C_Form)X_F.Obj.write).F_sender_, local_v.Obj);
											if ((((C_Form)X_F.Obj).F_can_hide.IndexOf(local_v)) >= 0 && (((C_Form)X_F.Obj).Do.M_hidden_control()))
											{
												continue; /* skip it */
											}
										}
										finally
										{
											AL4.AL4_object.Object_assign_weak(ref ((C_Form)X_F.Obj.write).F_sender_, local_saved_sender.Obj);
										}
									}
									// fw starts as the width of the latest placement entry. Every
									// visible, non-hidden control appends exactly one entry below,
									// so the list grows by one per counted control.
									local_fw = (double)(((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj).f_W);
									if (!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(((C_Form)X_F.Obj).F_last_c, C_Label.NoneObj_C_Label.hard_link))))
									{
										// After a label, fw becomes the label's desired width, and
										// that label's entry is widened if it was narrower.
										local_fw = (double)C_AL4_form.M_Get_label_desired_width(AL4.AL4_system.As_obj(((C_Form)X_F.Obj).F_last_c, C_Label.NoneObj_C_Label.hard_link));
										if (local_fw > ((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj).f_W)
										{
											((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj.write).f_W = local_fw;
										}
									}
									local_lapl = false;
									// First control of a vertical column: placed at the start
									// offset and current position, and marked as a possible label
									// for the width fix below.
									if (local_hor == false && AL4.AL4_system.Is_none(((C_Form)X_F.Obj).F_last_c))
									{
										AL4.AL4_object.Object_assign_hard(ref local_z1, C_Form.St_c_rep.New().Obj);
										AL4.AL4_object.Object_assign_weak(ref ((C_Form.St_c_rep)local_z1.Obj.write).f_Control_, local_v.Obj);
										AL4.AL4_object.Object_assign_hard(ref ((C_Form.St_c_rep)local_z1.Obj.write).f_Loc, C_Geometry.M_Pt((double)local_beg, (double)local_pos).Obj);
										((C_Form.St_c_rep)local_z1.Obj).f_Loc.Ref_dec_hard();
										local_names.Add(((AL4.Structure_any)local_z1.Obj).Clone());
										local_lapl = true;
									}
									else
									{
										// Last control under CONTROLS_LEFT_LAST_RIGHT goes flush
										// against the right border.
										if (local_hor == true && ((AL4.AL4_object)local_lc.Obj) == ((AL4.AL4_object)local_v.Obj))
										{
											AL4.AL4_object.Object_assign_hard(ref local_z2, C_Form.St_c_rep.New().Obj);
											AL4.AL4_object.Object_assign_weak(ref ((C_Form.St_c_rep)local_z2.Obj.write).f_Control_, local_v.Obj);
											AL4.AL4_object.Object_assign_hard(ref ((C_Form.St_c_rep)local_z2.Obj.write).f_Loc, C_Geometry.M_Pt(((double)local_w2) - local_border - ((C_Control)local_v.Obj).Do.M_Width(), (double)local_pos).Obj);
											((C_Form.St_c_rep)local_z2.Obj).f_Loc.Ref_dec_hard();
											local_names.Add(((AL4.Structure_any)local_z2.Obj).Clone());
											// With bet 2 the threshold is 12. In a 30-high column
											// the control moves to y 2 with height 26; shorter
											// columns keep their position.
											if ((C_AL4_form.M_Get_column_height(X_CH)) > ((2.0 * local_bet) + 8.0))
											{
												/* The Vertical centering makes no sense in very small rows */
												((C_Geometry.St_point)((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj).f_Loc.Obj.write).f_Y = local_bet;
												((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj.write).f_H = C_AL4_form.M_Get_column_height(X_CH) - (2.0 * local_bet);
											}
										}
										else
										{
											// Labels-above layout: a control that follows a label
											// goes directly under it, at the label's x and at the
											// label's y plus its height.
											if (local_hor == true && ((C_Form)X_F.Obj).Do.M_Column_controls_layout(local_col_N) == (long)7)
											{
												if (AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(((C_Form)X_F.Obj).F_last_c, C_Label.NoneObj_C_Label.hard_link)) == false && ((AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(local_v, C_Label.NoneObj_C_Label.hard_link))) == true))
												{
													/* Control below its label */
													local_beg = (/* int */ (((C_Geometry.St_point)((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj).f_Loc.Obj).f_X));
													// alw is the bottom edge of the label's entry.
													local_alw = (/* int */ ((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj).f_H + (/* int */ (((C_Geometry.St_point)((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj).f_Loc.Obj).f_Y)));
													AL4.AL4_object.Object_assign_hard(ref local_z3, C_Form.St_c_rep.New().Obj);
													AL4.AL4_object.Object_assign_weak(ref ((C_Form.St_c_rep)local_z3.Obj.write).f_Control_, local_v.Obj);
													AL4.AL4_object.Object_assign_hard(ref ((C_Form.St_c_rep)local_z3.Obj.write).f_Loc, C_Geometry.M_Pt((double)local_beg, (double)local_alw).Obj);
													((C_Form.St_c_rep)local_z3.Obj).f_Loc.Ref_dec_hard();
													local_names.Add(((AL4.Structure_any)local_z3.Obj).Clone());
													local_beg += ((C_Control)local_v.Obj).Do.M_Width() + local_gap;
												}
												else
												{
													// Other controls get a height of 45% of the column.
													// Labels stay at the current position, while
													// non-labels start at 45% down: in a 60-high column,
													// y 27 with height 27.
													local_alw = local_pos;
													if (AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(local_v, C_Label.NoneObj_C_Label.hard_link)))
													{
														/* Controls other than labels go to the lower part of the row */
														local_alw = ((double)C_AL4_form.M_Get_column_height(X_CH)) * .45;
													}
													AL4.AL4_object.Object_assign_hard(ref local_z4, C_Form.St_c_rep.New().Obj);
													AL4.AL4_object.Object_assign_weak(ref ((C_Form.St_c_rep)local_z4.Obj.write).f_Control_, local_v.Obj);
													AL4.AL4_object.Object_assign_hard(ref ((C_Form.St_c_rep)local_z4.Obj.write).f_Loc, C_Geometry.M_Pt((double)local_beg, (double)local_alw).Obj);
													((C_Form.St_c_rep)local_z4.Obj).f_Loc.Ref_dec_hard();
													local_names.Add(((AL4.Structure_any)local_z4.Obj).Clone());
													/* Each control has its own height */
													((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj.write).f_H = ((double)C_AL4_form.M_Get_column_height(X_CH)) * .45;
													local_beg += ((C_Control)local_v.Obj).Do.M_Width() + local_gap;
												}
											}
											else
											{
												if (local_hor == true)
												{
													// Optional autosize for labels, buttons and
													// checkboxes flagged as autosized; the resize is
													// done inside the layout pass.
													if (((C_Form)X_F.Obj).F_adjust_horizontal_controls == true)
													{
														/* Implicit adjust, horizontal layout */
														if (!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(local_v, C_Label.NoneObj_C_Label.hard_link))) || !(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(local_v, C_Button.NoneObj_C_Button.hard_link))) || !(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(local_v, C_Checkbox.NoneObj_C_Checkbox.hard_link))))
														{
															/* Put here all controls who must auto-size the width reducing their text */
															if (C_AL4_form.M_Is_autosized_control((long)(((C_Control)local_v.Obj).F_Handle)) == true)
															{
																local_zzw = (double)(((C_Control)local_v.Obj).Do.M_Width());
																// Change handling is forced on during the resize and
																// then restored from this saved value.
																bool local_saved_handling = ((C_Form)X_F.Obj).F_any_change_handling;
																try
																{
																	((C_Form)X_F.Obj.write).F_any_change_handling = true;
																	if (!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(local_v, C_Label.NoneObj_C_Label.hard_link))))
																	{
																		((C_Control)local_v.Obj).Do.M_Set_width((double)C_AL4_form.M_Get_label_desired_width(local_v));
																	}
																	else
																	{
																		((C_Control)local_v.Obj).Do.M_Set_text((string)((C_Control)local_v.Obj).Do.M_Text());
																	}
																}
																finally
																{
																	((C_Form)X_F.Obj.write).F_any_change_handling = local_saved_handling;
																}
																// Result turns true if the width moved beyond M_Near
																// tolerance, which asks M_Do_adjust_controls for
																// another pass.
																Result = Result || !C_Mathematics.M_Near(local_zzw, ((C_Control)local_v.Obj).Do.M_Width());
															}
														}
													}
													// Horizontal placement at the running offset; the
													// offset then moves by width plus gap.
													AL4.AL4_object.Object_assign_hard(ref local_z5, C_Form.St_c_rep.New().Obj);
													AL4.AL4_object.Object_assign_weak(ref ((C_Form.St_c_rep)local_z5.Obj.write).f_Control_, local_v.Obj);
													AL4.AL4_object.Object_assign_hard(ref ((C_Form.St_c_rep)local_z5.Obj.write).f_Loc, C_Geometry.M_Pt((double)local_beg, (double)local_pos).Obj);
													((C_Form.St_c_rep)local_z5.Obj).f_Loc.Ref_dec_hard();
													((C_Form.St_c_rep)local_z5.Obj.write).f_W = ((C_Control)local_v.Obj).Do.M_Width();
													local_names.Add(((AL4.Structure_any)local_z5.Obj).Clone());
													if ((C_AL4_form.M_Get_column_height(X_CH)) > ((2.0 * local_bet) + 8.0))
													{
														/* The Vertical centering makes no sense in very small rows */
														((C_Geometry.St_point)((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj).f_Loc.Obj.write).f_Y = local_bet;
														((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj.write).f_H = C_AL4_form.M_Get_column_height(X_CH) - (2.0 * local_bet);
													}
													local_beg += ((C_Control)local_v.Obj).Do.M_Width() + local_gap;
												}
												else
												{
													local_paired = false;
													// Vertical pairing applies to a control that follows
													// a label, is not a label itself, and is not
													// bottom-anchored.
													if (((C_Control)local_v.Obj).F_Anchor_bottom == false && AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(local_v, C_Label.NoneObj_C_Label.hard_link)) && AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(((C_Form)X_F.Obj).F_last_c, C_Label.NoneObj_C_Label.hard_link)) == false)
													{
														/* Attach together the most common combination label+control from top to bottom */
														if (((local_fw <= local_way) && (local_way >= 0.0)) || (local_way < 0.0 && local_fw <= local_w2 + local_way + 1.0))
														{
															// Pairing happens only if the label fits its label
															// width. With way 120 and the label at x 2, the
															// control goes to x 122 on the label's row, and the
															// label width becomes 119.
															local_lx = (/* int */ (((C_Geometry.St_point)((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj).f_Loc.Obj).f_X));
															local_ly = (/* int */ (((C_Geometry.St_point)((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj).f_Loc.Obj).f_Y));
															if (local_way < 0.0)
															{
																// With a negative way, the control starts at w2 +
																// way. For w2 300 and way -100 it starts at 200, and
																// the label width becomes 199.
																local_ntw = local_w2 + local_way;
																((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj.write).f_W = local_w2 + local_way - 1.0;
															}
															else
															{
																local_ntw = local_lx + local_way;
																if (local_way > 0.0)
																{
																	((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj.write).f_W = local_way - 1.0;
																}
															}
															// The align flag is read at the column's own index,
															// so F_aligns must be at least as long as F_aliases.
															if (((C_Form)X_F.Obj).F_aligns.get_bool((int)local_rel) == (true))
															{
																((C_Control)((C_Form)X_F.Obj).F_last_c.Obj).Do.M_Set_align(2);
															}
															((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj.write).f_Top_same = true;
															AL4.AL4_object.Object_assign_hard(ref local_z6, C_Form.St_c_rep.New().Obj);
															AL4.AL4_object.Object_assign_weak(ref ((C_Form.St_c_rep)local_z6.Obj.write).f_Control_, local_v.Obj);
															AL4.AL4_object.Object_assign_hard(ref ((C_Form.St_c_rep)local_z6.Obj.write).f_Loc, C_Geometry.M_Pt((double)local_ntw, (double)local_ly).Obj);
															((C_Form.St_c_rep)local_z6.Obj).f_Loc.Ref_dec_hard();
															local_names.Add(((AL4.Structure_any)local_z6.Obj).Clone());
															local_paired = true;
														}
													}
													if (local_paired == false)
													{
														// A C_Paint_turtle that follows a non-label control
														// goes to its right, on the same row.
														if (!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(local_v, C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link))) && (AL4.AL4_system.Is_none(((C_Form)X_F.Obj).F_last_c) == false) && (AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(((C_Form)X_F.Obj).F_last_c, C_Label.NoneObj_C_Label.hard_link)) == true))
														{
															/* A drawing area goes to the right of the previous control */
															local_ly = (/* int */ (((C_Geometry.St_point)((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj).f_Loc.Obj).f_Y));
															((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj.write).f_Top_same = true;
															// With w2 300, bet 8 and a turtle 100 wide, nw is
															// 192. A previous control at x 8 becomes max(192 - 8
															// - 8, 0) = 176 wide.
															local_nw = (double)(((((double)local_w2) - local_bet) - C_AL4_form.M_Get_control_width(local_v)));
															((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj.write).f_W = C_Sorting.M_Maximum_of_two_values((((double)local_nw) - local_bet - (((C_Geometry.St_point)((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj).f_Loc.Obj).f_X)), 0.0);
															AL4.AL4_object.Object_assign_hard(ref local_z8, C_Form.St_c_rep.New().Obj);
															AL4.AL4_object.Object_assign_weak(ref ((C_Form.St_c_rep)local_z8.Obj.write).f_Control_, local_v.Obj);
															AL4.AL4_object.Object_assign_hard(ref ((C_Form.St_c_rep)local_z8.Obj.write).f_Loc, C_Geometry.M_Pt((double)local_nw, (double)local_ly).Obj);
															((C_Form.St_c_rep)local_z8.Obj).f_Loc.Ref_dec_hard();
															local_names.Add(((AL4.Structure_any)local_z8.Obj).Clone());
															if (((C_Control)local_v.Obj).Do.M_Width() > 0.0)
															{
																((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj.write).f_W = (double)(((C_Control)local_v.Obj).Do.M_Width());
															}
														}
														else
														{
															// Unpaired controls start a new row at the start
															// offset and current position.
															AL4.AL4_object.Object_assign_hard(ref local_z9, C_Form.St_c_rep.New().Obj);
															AL4.AL4_object.Object_assign_weak(ref ((C_Form.St_c_rep)local_z9.Obj.write).f_Control_, local_v.Obj);
															AL4.AL4_object.Object_assign_hard(ref ((C_Form.St_c_rep)local_z9.Obj.write).f_Loc, C_Geometry.M_Pt((double)local_beg, (double)local_pos).Obj);
															((C_Form.St_c_rep)local_z9.Obj).f_Loc.Ref_dec_hard();
															local_names.Add(((AL4.Structure_any)local_z9.Obj).Clone());
															// A label on its own row spans the whole column,
															// unless the label width is about 0.
															if (AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(local_v, C_Label.NoneObj_C_Label.hard_link)) == false && C_Mathematics.M_Near((double)local_way, (double)0.0) == false)
															{
																/* Set the wideness of the label to the one of the column */
																((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj.write).f_W = (double)local_w2;
															}
															local_lapl = true;
														}
													}
												}
											}
										}
									}
									// An entry still without height gets the column height minus
									// both borders when horizontal, and the control's own height
									// otherwise.
									if (((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj).f_H <= 0)
									{
										if (local_hor == true)
										{
											((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj.write).f_H = ((C_Form)X_F.Obj).Do.M_Column_height(local_col_N) - local_border - local_border;
										}
										else
										{
											((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj.write).f_H = C_AL4_form.M_Get_control_height(local_v);
										}
									}
									// In vertical columns, non-labels stretch to the right edge
									// less bet. Labels, and every control in a horizontal column,
									// take the control's current width.
									if (local_hor == false && AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(local_v, C_Label.NoneObj_C_Label.hard_link)) == true)
									{
										((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj.write).f_W = ((double)local_w2) - local_bet - (((C_Geometry.St_point)((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj).f_Loc.Obj).f_X);
									}
									else
									{
										((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj.write).f_W = C_AL4_form.M_Get_control_width(local_v);
										// A label whose text is blank after trimming gets half its
										// height per character of the untrimmed text: height 20
										// with three spaces gives 30.
										if (AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(local_v, C_Label.NoneObj_C_Label.hard_link)) == false && C_String_functions.M_Trim(((C_Control)local_v.Obj).Do.M_Text()) == "")
										{
											/* An empty label is a special case, the label is just decorative */
											((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj.write).f_W = AL4.AL4_system.Safe_div(((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj).f_H, 2.0) * ((C_Control)local_v.Obj).Do.M_Text().Length;
										}
									}
									// A label placed on its own row is cut to the label width; a
									// way of exactly 0 leaves it as set above.
									if (local_hor == false && local_lapl == true && (AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(local_v, C_Label.NoneObj_C_Label.hard_link)) == false))
									{
										if (local_way > 0.0)
										{
											/* fix label width */
											((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj.write).f_W = local_way - 1.0;
										}
										else
										{
											if (local_way < 0.0)
											{
												((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj.write).f_W = local_w2 + local_way - 1.0;
											}
										}
									}
									// Of several bottom-anchored controls, the last one in the
									// column wins.
									if (((C_Control)local_v.Obj).F_Can_anchor_bottom == (true) && ((C_Control)local_v.Obj).F_Anchor_bottom == (true))
									{
										AL4.AL4_object.Object_assign_hard(ref local_lau, local_v.Obj);
									}
									// Becomes the previous control for the next pass of the loop.
									AL4.AL4_object.Object_assign_hard(ref ((C_Form)X_F.Obj.write).F_last_c, local_v.Obj);
									// In vertical columns, the next row starts below the lowest
									// entry so far, plus the border.
									if (local_hor == false && local_names.Count > (long)0)
									{
										local_pos = C_Sorting.M_Maximum_of_two_values((double)local_pos, ((C_Geometry.St_point)((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj).f_Loc.Obj).f_Y + ((C_Form.St_c_rep)local_names.get_obj(local_names.Count - 1).Obj).f_H + local_border);
									}
									// Switch point for layout 6. With 6 children it triggers after
									// index 2; the index counts skipped children too. The rest
									// then starts at w2 + bet from the top, and w2 is doubled
									// back.
									if ((local_alb == (true)) && (local_k == AL4.AL4_system.Safe_div_int(C_AL4_form.M_Column_children_count(X_CH), 2) - 1))
									{
										/* 'CONTROLS_VERTICAL_2': the second half of the controls goes to the right half */
										local_beg = local_w2 + local_bet;
										local_pos = (double)local_border;
										local_w2 *= 2.0;
									}
								}
							}
						}
					}
					// A bottom-anchored control takes all the space the controls after it leave
					// free.
					if (AL4.AL4_system.Is_none(local_lau) == false)
					{
						/* Stretch the bottom-anchored control to the end of the column */
						local_pos = C_AL4_form.M_Get_column_height(X_CH);
						local_zww = (double)(((C_Form)X_F.Obj).Do.M_Column_width(local_col_N));
						// Walks backward from the last entry and moves each later control to the
						// far end until the anchored one is reached.
						for (local_kz = (long)(local_names.Count - 1); local_kz >= 0; local_kz--)
						{
							// Horizontal: the anchored control spans to the packed neighbours.
							// Vertical: it grows down to them. It keeps at least 10 in that
							// direction either way.
							if (((AL4.AL4_object)local_lau.Obj) == ((AL4.AL4_object)((C_Form.St_c_rep)local_names.get_obj((int)local_kz).Obj).f_Control_.Obj))
							{
								if (local_hor == true)
								{
									/* update the width up to the controls behind it */
									((C_Form.St_c_rep)local_names.get_obj((int)local_kz).Obj.write).f_W = C_Sorting.M_Maximum_of_two_values((local_zww - local_bet) - (((C_Geometry.St_point)((C_Form.St_c_rep)local_names.get_obj((int)local_kz).Obj).f_Loc.Obj).f_X), 10.0);
								}
								else
								{
									/* update the height up to the controls below it */
									((C_Form.St_c_rep)local_names.get_obj((int)local_kz).Obj.write).f_H = C_Sorting.M_Maximum_of_two_values((local_pos - local_border) - (((C_Geometry.St_point)((C_Form.St_c_rep)local_names.get_obj((int)local_kz).Obj).f_Loc.Obj).f_Y), 10.0);
								}
								break;
							}
							// Horizontal packing: each later control goes flush right, and the
							// next one goes to its left.
							if (local_hor == true)
							{
								((C_Geometry.St_point)((C_Form.St_c_rep)local_names.get_obj((int)local_kz).Obj).f_Loc.Obj.write).f_X = (double)(((local_zww - local_bet) - (((C_Form.St_c_rep)local_names.get_obj((int)local_kz).Obj).f_W))); /* at right */
								local_zww = (double)(((C_Geometry.St_point)((C_Form.St_c_rep)local_names.get_obj((int)local_kz).Obj).f_Loc.Obj).f_X);
							}
							else
							{
								// A paired label copies the row of the entry after it, which has
								// already moved, so label and control stay on one row.
								if (((C_Form.St_c_rep)local_names.get_obj((int)local_kz).Obj).f_Top_same == true)
								{
									((C_Geometry.St_point)((C_Form.St_c_rep)local_names.get_obj((int)local_kz).Obj).f_Loc.Obj.write).f_Y = ((C_Geometry.St_point)((C_Form.St_c_rep)local_names.get_obj((int)(local_kz + 1)).Obj).f_Loc.Obj).f_Y; /* forming a pair */
								}
								else
								{
									((C_Geometry.St_point)((C_Form.St_c_rep)local_names.get_obj((int)local_kz).Obj).f_Loc.Obj.write).f_Y = (double)(((local_pos - local_border) - (((C_Form.St_c_rep)local_names.get_obj((int)local_kz).Obj).f_H))); /* at bottom */
									// Vertical packing from the bottom. With column height 400,
									// border 0 and two trailing rows 20 high, they land at 380 and
									// 360; an anchored memo at y 100 gets height 260.
									local_pos = (double)(((C_Geometry.St_point)((C_Form.St_c_rep)local_names.get_obj((int)local_kz).Obj).f_Loc.Obj).f_Y);
								}
							}
						}
					}
					/* Second step adjust, controls size */
					{
						long start_052_ = 0;
						long limit_052_ = /* int */ (long)(local_names.Count - 1);
						int step_052_ = 1;
						local_kz = start_052_;
						bool neg_052_ = false;
						if (neg_052_ == (limit_052_ < local_kz))
						{
							for (; neg_052_ == false ? (local_kz <= limit_052_) : (local_kz >= limit_052_); local_kz += (neg_052_ ? -step_052_ : step_052_))
							{
								AL4.AL4_object.Object_assign_hard(ref local_v, ((C_Form.St_c_rep)local_names.get_obj((int)local_kz).Obj).f_Control_.Obj);
								// Positions are applied in list order, by native handle.
								C_AL4_form.M_Set_control_pos((long)(((C_Control)local_v.Obj).F_Handle), ((C_Geometry.St_point)((C_Form.St_c_rep)local_names.get_obj((int)local_kz).Obj).f_Loc.Obj).f_X, ((C_Geometry.St_point)((C_Form.St_c_rep)local_names.get_obj((int)local_kz).Obj).f_Loc.Obj).f_Y);
								// A label whose entry has no positive width keeps its current
								// size.
								if (AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(local_v, C_Label.NoneObj_C_Label.hard_link)) == false && ((double)(((C_Form.St_c_rep)local_names.get_obj((int)local_kz).Obj).f_W)) <= 0)
								{
									/* Do not resize labels without new wideness */
								}
								else
								{
									C_AL4_form.M_Set_control_size((long)(((C_Control)local_v.Obj).F_Handle), (double)(((C_Form.St_c_rep)local_names.get_obj((int)local_kz).Obj).f_W), (double)(((C_Form.St_c_rep)local_names.get_obj((int)local_kz).Obj).f_H));
								}
								// Any applied entry makes the result true, which triggers the
								// second pass in M_Do_adjust_controls.
								Result = true;
							}
						}
					}
				}
				finally
				{
					((C_Form)X_F.Obj.write).F_aliases.set_str((int)local_rel, local_saved_alias);
				}
				// The inner finally has already put the real alias back by the time the result is
				// returned.
				return Result;
			}
			catch (System.OutOfMemoryException EXC_)
			{
				// Same out-of-memory rule as in M_Do_adjust_columns, but returning false so no
				// second pass follows.
				AL4.AL4_system.Any_exception(EXC_);
				if (AL4.AL4_system.Recursion_counter > 1)
				{
					throw;
				}
				else
				{
					return false;
				}
			}
			finally
			{
				// Drops the local hard references and clears the temporary placement records on
				// every exit path.
				local_v.Ref_dec_hard();
				local_lc.Ref_dec_hard();
				local_names.Clear();
				local_z1.Discard_struct();
				local_z2.Discard_struct();
				local_z3.Discard_struct();
				local_z4.Discard_struct();
				local_z5.Discard_struct();
				local_z6.Discard_struct();
				local_z8.Discard_struct();
				local_z9.Discard_struct();
				local_lau.Ref_dec_hard();
			}
		}

		/// <summary>
		/// Shows X_Text in a modal dialog above X_Parent_f. With X_Ask it offers yes and no
		/// buttons; otherwise a single OK button serves as both default and cancel. Returns true
		/// only when the dialog's result string is exactly "Y".
		/// </summary>
		public static bool M_do_ask(AL4.Ref_obj X_Parent_f, string X_Text, bool X_Ask)
		{
			bool Result = (bool)false;
			AL4.Ref_obj local_d = C_Dialog_common.NoneObj_C_Dialog_common.hard_link;
			AL4.Ref_obj local_size_desired = C_Geometry.St_point.New();
			AL4.Ref_obj local_r1 = C_Geometry.St_rect.New();
			AL4.Ref_obj local_y = C_Button.NoneObj_C_Button.hard_link;
			AL4.Ref_obj local_n = C_Button.NoneObj_C_Button.hard_link;
			AL4.Ref_obj local_o = C_Button.NoneObj_C_Button.hard_link;
			AL4.Ref_obj local_text_r = C_Memo.NoneObj_C_Memo.hard_link;
			string local_z = "";
			try
			{
				AL4.AL4_object.Object_assign_hard(ref local_d, C_Dialog_common.New().Obj);
				// The dialog uses the parent's screen, set weakly before CONSTRUCT runs.
				AL4.AL4_object.Object_assign_weak(ref ((C_Dialog_common)local_d.Obj.write).F_Screen_, ((C_Form)X_Parent_f.Obj).F_Screen_.Obj);
				((C_Dialog_common)local_d.Obj).Do.CONSTRUCT();
				((C_Dialog_common)local_d.Obj).Do.M_Set_caption(C_String_functions.M_if(((C_Form)X_Parent_f.Obj).F_Ask_app_name, C_System_functions.M_Application_name()) + ((C_Form)X_Parent_f.Obj).F_Ask_caption);
				((C_Dialog_common)local_d.Obj).Do.M_Show_application_button(true);
				// Default size 300 by 140; each component of F_Ask_size that is greater than 0
				// replaces its default.
				AL4.AL4_object.Object_assign_hard(ref local_size_desired, C_Geometry.M_Pt(300.0, 140.0).Obj);
				local_size_desired.Ref_dec_hard();
				if (((C_Geometry.St_point)((C_Form)X_Parent_f.Obj).F_Ask_size.Obj).f_X > (0.0))
				{
					((C_Geometry.St_point)local_size_desired.Obj.write).f_X = ((C_Geometry.St_point)((C_Form)X_Parent_f.Obj).F_Ask_size.Obj).f_X;
				}
				if (((C_Geometry.St_point)((C_Form)X_Parent_f.Obj).F_Ask_size.Obj).f_Y > (0.0))
				{
					((C_Geometry.St_point)local_size_desired.Obj.write).f_Y = ((C_Geometry.St_point)((C_Form)X_Parent_f.Obj).F_Ask_size.Obj).f_Y;
				}
				((C_Dialog_common)local_d.Obj).Do.M_Set_size(((C_Geometry.St_point)local_size_desired.Obj).f_X, ((C_Geometry.St_point)local_size_desired.Obj).f_Y, 2 /* SIZE_AS_IS */);
				// Parent bounds give the centre point passed to M_Set_position, with
				// KEEP_ON_SCREEN. Then come a borderless style and a centred BOTTOM column "C2"
				// for the buttons.
				AL4.AL4_object.Object_assign_hard(ref local_r1, ((C_Form)X_Parent_f.Obj).Do.M_Bounds().Obj);
				local_r1.Ref_dec_hard();
				((C_Dialog_common)local_d.Obj).Do.M_Set_position(C_Geometry.M_Left(local_r1) + AL4.AL4_system.Safe_div(((C_Geometry.St_rect)local_r1.Obj).f_Width, 2.0), C_Geometry.M_Top(local_r1) + AL4.AL4_system.Safe_div(((C_Geometry.St_rect)local_r1.Obj).f_Height, 2.0), 0 /* KEEP_ON_SCREEN */);
				((C_Dialog_common)local_d.Obj).Do.M_Set_no_borders(true);
				((C_Dialog_common)local_d.Obj).Do.M_new_column("C2", 4 /* BOTTOM */, C_Form.St_sizes_col.New());
				((C_Dialog_common)local_d.Obj).Do.M_Set_column_controls_layout(2 /* CONTROLS_CENTER */);
				// Buttons are added with F_in_construct raised, so no layout runs per button. The
				// previous value is restored in finally.
				if (X_Ask == true)
				{
					bool local_saved_construct = ((C_Dialog_common)local_d.Obj).F_in_construct;
					try
					{
						((C_Dialog_common)local_d.Obj.write).F_in_construct = true;
						// Aliases "Y" and "N" are what M_Show_modal can report; the captions come
						// from Localize_str entries 106 and 107.
						AL4.AL4_object.Object_assign_hard(ref local_y, C_Button.M_New_button(local_d, "Y", AL4.AL4_system.Localize_str[First_localize_item_C_Form + 0]).Obj);
						local_y.Ref_dec_hard();
						((C_Dialog_common)local_d.Obj).Do.M_Set_default(local_y);
						AL4.AL4_object.Object_assign_hard(ref local_n, C_Button.M_New_button(local_d, "N", AL4.AL4_system.Localize_str[First_localize_item_C_Form + 1]).Obj);
						local_n.Ref_dec_hard();
						((C_Dialog_common)local_d.Obj).Do.M_Set_cancel(local_n);
					}
					finally
					{
						((C_Dialog_common)local_d.Obj.write).F_in_construct = local_saved_construct;
					}
					// The buttons column is laid out explicitly, since layout was suppressed while
					// they were added. Column 0 is "C2", the only column at this point.
					M_Do_adjust_controls(local_d, (long)(((C_Dialog_common)local_d.Obj).F_columns.get_int((int)0)));
				}
				else
				{
					// Non-asking mode: one button with alias "OK", caption from entry 108, and
					// both default and cancel roles.
					AL4.AL4_object.Object_assign_hard(ref local_o, C_Button.M_New_button(local_d, "OK", AL4.AL4_system.Localize_str[First_localize_item_C_Form + 2]).Obj);
					local_o.Ref_dec_hard();
					((C_Dialog_common)local_d.Obj).Do.M_Set_default(local_o);
					((C_Dialog_common)local_d.Obj).Do.M_Set_cancel(local_o);
				}
				((C_Dialog_common)local_d.Obj).Do.M_new_column("C1", 0 /* CENTER */, C_Form.St_sizes_col.New());
				// Memo added to a CENTER column "C1", which M_Do_adjust_columns sizes to the space
				// left above the buttons.
				AL4.AL4_object.Object_assign_hard(ref local_text_r, C_Memo.M_New_memo(local_d, "M1", (long)39).Obj);
				local_text_r.Ref_dec_hard();
				((C_Memo)local_text_r.Obj).Do.M_Set_background(C_Canvas.M_System_color(4));
				((C_Memo)local_text_r.Obj).Do.M_Set_foreground(C_Canvas.M_System_color(5));
				((C_Memo)local_text_r.Obj).Do.M_Set_anchor_bottom(true);
				// A short, single-line text (under 100 characters with no CR or LF) gets a leading
				// line break, so it starts one line lower.
				if (X_Text.Length < (100) && X_Text.IndexOf('\n') < 0 && X_Text.IndexOf('\r') < 0)
				{
					((C_Memo)local_text_r.Obj).Do.M_Set_text("\r\n" + X_Text);
				}
				else
				{
					((C_Memo)local_text_r.Obj).Do.M_Set_text(X_Text);
				}
				((C_Form)X_Parent_f.Obj).Do.M_decorate_ask_message_dialog(local_d);
				// Blocks until the dialog ends; the parent's M_decorate_ask_message_dialog gets a
				// final chance to change the dialog first.
				local_z = ((C_Dialog_common)local_d.Obj).Do.M_Show_modal(X_Parent_f);
				// Any other result, including "N" or "OK", gives false.
				Result = "Y".Equals(local_z);
				return Result;
			}
			finally
			{
				// Releases the dialog, its buttons and memo, and the temporary structures on every
				// exit path.
				local_d.Ref_dec_hard();
				local_size_desired.Discard_struct();
				local_r1.Discard_struct();
				local_y.Ref_dec_hard();
				local_n.Ref_dec_hard();
				local_o.Ref_dec_hard();
				local_text_r.Ref_dec_hard();
			}
		}
//From section Public interface
//<<<<<<<<<<<<<<<<<<<<<
	}
}
