/*
 * Holds the state of a tree-drawing control built on C_Paint_lines: node records, integer lists,
 * image and icon names, selection, cache values and colours, next to the fields of its base
 * classes. Fields are exposed by index through the RTTI methods, which must agree on one
 * numbering: 0 to 70 for base-class fields and 71 to 91 for this class's. New creates a live
 * instance and fills defaults through Do_init_fields_simple and then Do_init_fields_not_simple.
 * init_class_C_Paint_tree builds the NONE and dummy instances with New_nofields, which skips field
 * setup.
 */
using System;
using AL4;

namespace AL4_project
{
	public partial class C_Paint_tree : C_Paint_lines
	{
		public static int First_localize_item_C_Paint_tree;
		public static C_Paint_tree NoneObj_C_Paint_tree;
		public static C_Paint_tree DummyObj_C_Paint_tree;
		/// <summary>
		/// Node records, created in Do_init_fields_not_simple with NoneObj_St_tree_node.hard_link
		/// as the constructor argument. RTTI index 71 reports its live Count.
		/// </summary>
		public DynAObjHard F_all_nodes;
		public Int64 F_Current_node;
		public DynAInt F_root;
		public DynAInt F_free;
		public DynAStr F_Images;
		public Ref_obj F_top_root; // assignable_to(implements_all)
		public Boolean F_click_at_node;
		public Boolean F_caching_nodes;
		public Int64 F_Cache_line;
		public Int64 F_Cache_node;
		public DynAInt F_found_node;
		public DynAInt F_found_line;
		public Int64 F_Selected;
		public Boolean F_Use_get_info;
		public DynAStr F_Icons;
		public Int64 F_Ink;
		public Int64 F_Fill;
		public Int64 F_State_ink;
		public Int64 F_State_fill;
		public Boolean F_Allow_collapse_expand;
		/// <summary>
		/// Hides the base classes' DATA and holds one empty string. Inside this class every RTTI
		/// entry named DATA reads this array.
		/// </summary>
		public static new FixAStr DATA;

		/// <summary>
		/// Runs before any static member is used, so DATA.Count is already 1 when
		/// RTTI_object_info_field reads it.
		/// </summary>
		static C_Paint_tree()
		{
			First_localize_item_C_Paint_tree = 0;
			DATA = new FixAStr(new String[] { "" });
		}

		/// <summary>
		/// Attaches the methods object that the Do property casts back. init_class_C_Paint_tree
		/// replaces it for the NONE and dummy instances.
		/// </summary>
		public C_Paint_tree()
		{
			DO = new Methods_C_Paint_tree(this);
		}

		// RTTI used fields...
		public override int RTTI_object_type()
		{
			// Constant type code, the same for every instance and independent of field values.
			return 48;
		}

		/// <summary>
		/// Matches the index range 0 to 91 that the name and info switches cover. Adding a field
		/// means updating this count and every switch below together.
		/// </summary>
		public override int RTTI_object_field_count() // For reading/writing the object.
		{
			return 92;
		}

		/// <summary>
		/// Names drop the F_ prefix of the backing fields; for example, index 72 "Current_node"
		/// stands for F_Current_node. DATA occurs at 23, 62, 70 and 91, and any index outside 0 to
		/// 91 returns an empty string.
		/// </summary>
		public override String RTTI_object_field_name(int index)
		{
			switch (index)
			{
				case 0:
					return "Form_";
				case 1:
					return "Alias";
				case 2:
					return "Handle";
				case 3:
					return "Parent_column";
				case 4:
					return "local_caption";
				case 5:
					return "local_hidden";
				case 6:
					return "local_disabled";
				case 7:
					return "local_bounds";
				case 8:
					return "local_foreground";
				case 9:
					return "local_background";
				case 10:
					return "local_font_face";
				case 11:
					return "local_font_size";
				case 12:
					return "local_font_styles";
				case 13:
					return "last_set_w";
				case 14:
					return "last_set_h";
				case 15:
					return "Can_anchor_bottom";
				case 16:
					return "Anchor_bottom";
				case 17:
					return "Wrap";
				case 18:
					return "Foreground";
				case 19:
					return "Background";
				case 20:
					return "Custom_background";
				case 21:
					return "stop_handling";
				case 22:
					return "debug_suspend";
				case 23:
					return "DATA";
				case 24:
					return "Has_vertical_scroll";
				case 25:
					return "Has_horizontal_scroll";
				case 26:
					return "Can_focus";
				case 27:
					return "options";
				case 28:
					return "Handle_tab";
				case 29:
					return "Invalidated";
				case 30:
					return "invalid_rect";
				case 31:
					return "need_repaint";
				case 32:
					return "detect_if_scharp";
				case 33:
					return "yes_is_c_sharp";
				case 34:
					return "Content_width";
				case 35:
					return "Content_height";
				case 36:
					return "Line_height";
				case 37:
					return "h_scroll_set";
				case 38:
					return "v_scroll_set";
				case 39:
					return "buffer";
				case 40:
					return "Buffer_oversize_w";
				case 41:
					return "Buffer_oversize_h";
				case 42:
					return "in_paint";
				case 43:
					return "Canvas";
				case 44:
					return "clip_next";
				case 45:
					return "Cursor";
				case 46:
					return "Pan_content";
				case 47:
					return "Indicate_pan";
				case 48:
					return "pos_start";
				case 49:
					return "start_loc";
				case 50:
					return "start";
				case 51:
					return "is_mouse_down";
				case 52:
					return "is_panning";
				case 53:
					return "Pan_position";
				case 54:
					return "prev_period";
				case 55:
					return "prev_time";
				case 56:
					return "prev_pos";
				case 57:
					return "last_time";
				case 58:
					return "last_pos";
				case 59:
					return "event_count";
				case 60:
					return "want_move";
				case 61:
					return "frames_rest";
				case 62:
					return "DATA";
				case 63:
					return "Line_width";
				case 64:
					return "Lines_count";
				case 65:
					return "current_line";
				case 66:
					return "Caret_offset";
				case 67:
					return "Caret_width";
				case 68:
					return "Caret_height";
				case 69:
					return "caret_provided";
				case 70:
					return "DATA";
				case 71:
					// From here the indices follow this class's own field declarations in order,
					// ending with DATA at 91.
					return "all_nodes";
				case 72:
					return "Current_node";
				case 73:
					return "root";
				case 74:
					return "free";
				case 75:
					return "Images";
				case 76:
					return "top_root";
				case 77:
					return "click_at_node";
				case 78:
					return "caching_nodes";
				case 79:
					return "Cache_line";
				case 80:
					return "Cache_node";
				case 81:
					return "found_node";
				case 82:
					return "found_line";
				case 83:
					return "Selected";
				case 84:
					return "Use_get_info";
				case 85:
					return "Icons";
				case 86:
					return "Ink";
				case 87:
					return "Fill";
				case 88:
					return "State_ink";
				case 89:
					return "State_fill";
				case 90:
					return "Allow_collapse_expand";
				case 91:
					return "DATA";
			}
			return "";
		} // RTTI_object_field_name

		/// <summary>
		/// Answers several questions per field. What 0 gives a per-field code, and What 3 gives 1
		/// for the fields that list it. What 1 appears only on fields backed by arrays, What 2 only
		/// on DATA, and What 4 gives an array's current element count. Any combination not listed
		/// returns 0, including indices outside 0 to 91.
		/// </summary>
		public override int RTTI_object_info_field(int index, int What)
		{
			switch (index)
			{
				// Index 0 gives 27 for What 0, 1 for What 3, and 0 for What 1, 2 or 4.
				case 0:
					switch (What)
					{
						case 0:
							return 27;
						case 3:
							return 1;
					}
					return 0;
				case 1:
					switch (What)
					{
						case 0:
							return 5;
						case 3:
							return 1;
					}
					return 0;
				case 2:
					switch (What)
					{
						case 0:
							return 3;
						case 3:
							return 1;
					}
					return 0;
				case 3:
					switch (What)
					{
						case 0:
							return 5;
						case 3:
							return 1;
					}
					return 0;
				case 4:
					// Entries written as What == 0 ? code : 0 answer only What 0; index 4 gives 5
					// for What 0 and 0 for every other What.
					return What == 0 ? 5 : 0;
				case 5:
					return What == 0 ? 117 : 0;
				case 6:
					return What == 0 ? 117 : 0;
				case 7:
					return What == 0 ? 165 : 0;
				case 8:
					return What == 0 ? 3 : 0;
				case 9:
					return What == 0 ? 3 : 0;
				case 10:
					return What == 0 ? 5 : 0;
				case 11:
					return What == 0 ? 4 : 0;
				case 12:
					return What == 0 ? 5 : 0;
				case 13:
					return What == 0 ? 4 : 0;
				case 14:
					return What == 0 ? 4 : 0;
				case 15:
					switch (What)
					{
						case 0:
							return 117;
						case 3:
							return 1;
					}
					return 0;
				case 16:
					switch (What)
					{
						case 0:
							return 117;
						case 3:
							return 1;
					}
					return 0;
				case 17:
					switch (What)
					{
						case 0:
							return 117;
						case 3:
							return 1;
					}
					return 0;
				case 18:
					switch (What)
					{
						case 0:
							return 3;
						case 3:
							return 1;
					}
					return 0;
				case 19:
					switch (What)
					{
						case 0:
							return 3;
						case 3:
							return 1;
					}
					return 0;
				case 20:
					switch (What)
					{
						case 0:
							return 117;
						case 3:
							return 1;
					}
					return 0;
				case 21:
					return What == 0 ? 117 : 0;
				case 22:
					return What == 0 ? 3 : 0;
				case 23:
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
							// DATA here resolves to this class's one-element array, so this gives
							// 1. Indices 62, 70 and 91 return the same value.
							return DATA.Count;
					}
					return 0;
				case 24:
					switch (What)
					{
						case 0:
							return 117;
						case 3:
							return 1;
					}
					return 0;
				case 25:
					switch (What)
					{
						case 0:
							return 117;
						case 3:
							return 1;
					}
					return 0;
				case 26:
					switch (What)
					{
						case 0:
							return 117;
						case 3:
							return 1;
					}
					return 0;
				case 27:
					return What == 0 ? 5 : 0;
				case 28:
					switch (What)
					{
						case 0:
							return 117;
						case 3:
							return 1;
					}
					return 0;
				case 29:
					switch (What)
					{
						case 0:
							return 117;
						case 3:
							return 1;
					}
					return 0;
				case 30:
					return What == 0 ? 165 : 0;
				case 31:
					return What == 0 ? 117 : 0;
				case 32:
					return What == 0 ? 117 : 0;
				case 33:
					return What == 0 ? 117 : 0;
				case 34:
					switch (What)
					{
						case 0:
							return 4;
						case 3:
							return 1;
					}
					return 0;
				case 35:
					switch (What)
					{
						case 0:
							return 4;
						case 3:
							return 1;
					}
					return 0;
				case 36:
					switch (What)
					{
						case 0:
							return 4;
						case 3:
							return 1;
					}
					return 0;
				case 37:
					return What == 0 ? 4 : 0;
				case 38:
					return What == 0 ? 4 : 0;
				case 39:
					return What == 0 ? 56 : 0;
				case 40:
					switch (What)
					{
						case 0:
							return 3;
						case 3:
							return 1;
					}
					return 0;
				case 41:
					switch (What)
					{
						case 0:
							return 3;
						case 3:
							return 1;
					}
					return 0;
				case 42:
					return What == 0 ? 117 : 0;
				case 43:
					switch (What)
					{
						case 0:
							return 52;
						case 3:
							return 1;
					}
					return 0;
				case 44:
					return What == 0 ? 165 : 0;
				case 45:
					switch (What)
					{
						case 0:
							return 148;
						case 3:
							return 1;
					}
					return 0;
				case 46:
					switch (What)
					{
						case 0:
							return 117;
						case 3:
							return 1;
					}
					return 0;
				case 47:
					switch (What)
					{
						case 0:
							return 117;
						case 3:
							return 1;
					}
					return 0;
				case 48:
					return What == 0 ? 164 : 0;
				case 49:
					return What == 0 ? 164 : 0;
				case 50:
					return What == 0 ? 171 : 0;
				case 51:
					return What == 0 ? 117 : 0;
				case 52:
					return What == 0 ? 117 : 0;
				case 53:
					switch (What)
					{
						case 0:
							return 164;
						case 3:
							return 1;
					}
					return 0;
				case 54:
					return What == 0 ? 4 : 0;
				case 55:
					return What == 0 ? 171 : 0;
				case 56:
					return What == 0 ? 164 : 0;
				case 57:
					return What == 0 ? 171 : 0;
				case 58:
					return What == 0 ? 164 : 0;
				case 59:
					return What == 0 ? 3 : 0;
				case 60:
					return What == 0 ? 164 : 0;
				case 61:
					return What == 0 ? 3 : 0;
				case 62:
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
					}
					return 0;
				case 63:
					switch (What)
					{
						case 0:
							return 4;
						case 3:
							return 1;
					}
					return 0;
				case 64:
					switch (What)
					{
						case 0:
							return 3;
						case 3:
							return 1;
					}
					return 0;
				case 65:
					return What == 0 ? 3 : 0;
				case 66:
					switch (What)
					{
						case 0:
							return 4;
						case 3:
							return 1;
					}
					return 0;
				case 67:
					switch (What)
					{
						case 0:
							return 4;
						case 3:
							return 1;
					}
					return 0;
				case 68:
					switch (What)
					{
						case 0:
							return 4;
						case 3:
							return 1;
					}
					return 0;
				case 69:
					return What == 0 ? 117 : 0;
				case 70:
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
					}
					return 0;
				case 71:
					switch (What)
					{
						case 0:
							return 154;
						case 1:
							return 1;
						case 4:
							// Read live, so the answer grows and shrinks with F_all_nodes. An
							// empty tree gives 0.
							return F_all_nodes.Count;
					}
					return 0;
				case 72:
					switch (What)
					{
						case 0:
							return 3;
						case 3:
							return 1;
					}
					return 0;
				// The integer arrays root, free, found_node and found_line answer What 1 and What
				// 4 but not What 3.
				case 73:
					switch (What)
					{
						case 0:
							return 3;
						case 1:
							return 1;
						case 4:
							return F_root.Count;
					}
					return 0;
				case 74:
					switch (What)
					{
						case 0:
							return 3;
						case 1:
							return 1;
						case 4:
							return F_free.Count;
					}
					return 0;
				// Images and Icons answer What 1, 3 and 4, unlike the integer arrays, which answer
				// only What 1 and 4.
				case 75:
					switch (What)
					{
						case 0:
							return 5;
						case 1:
							return 1;
						case 3:
							return 1;
						case 4:
							return F_Images.Count;
					}
					return 0;
				case 76:
					// top_root reports the same What 0 code as all_nodes but no count, because it
					// is a single reference rather than an array.
					return What == 0 ? 154 : 0;
				case 77:
					return What == 0 ? 117 : 0;
				case 78:
					return What == 0 ? 117 : 0;
				case 79:
					switch (What)
					{
						case 0:
							return 3;
						case 3:
							return 1;
					}
					return 0;
				case 80:
					switch (What)
					{
						case 0:
							return 3;
						case 3:
							return 1;
					}
					return 0;
				case 81:
					switch (What)
					{
						case 0:
							return 3;
						case 1:
							return 1;
						case 4:
							return F_found_node.Count;
					}
					return 0;
				case 82:
					switch (What)
					{
						case 0:
							return 3;
						case 1:
							return 1;
						case 4:
							return F_found_line.Count;
					}
					return 0;
				case 83:
					switch (What)
					{
						case 0:
							return 3;
						case 3:
							return 1;
					}
					return 0;
				case 84:
					switch (What)
					{
						case 0:
							return 117;
						case 3:
							return 1;
					}
					return 0;
				case 85:
					switch (What)
					{
						case 0:
							return 5;
						case 1:
							return 1;
						case 3:
							return 1;
						case 4:
							return F_Icons.Count;
					}
					return 0;
				case 86:
					switch (What)
					{
						case 0:
							return 3;
						case 3:
							return 1;
					}
					return 0;
				case 87:
					switch (What)
					{
						case 0:
							return 3;
						case 3:
							return 1;
					}
					return 0;
				case 88:
					switch (What)
					{
						case 0:
							return 3;
						case 3:
							return 1;
					}
					return 0;
				case 89:
					switch (What)
					{
						case 0:
							return 3;
						case 3:
							return 1;
					}
					return 0;
				case 90:
					switch (What)
					{
						case 0:
							return 117;
						case 3:
							return 1;
					}
					return 0;
				case 91:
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
					}
					return 0;
			}
			return 0;
		} // RTTI_object_info_field

		/// <summary>
		/// Only the six plain string fields (1, 3, 4, 10, 12, 27) are readable here, and
		/// Index_in_array is not used. Any other index returns an empty string, including the
		/// string arrays Images and Icons.
		/// </summary>
		public override String RTTI_object_get_string(int index, int Index_in_array)
		{
			switch (index)
			{
				case 1:
					return F_Alias;
				case 3:
					return F_Parent_column;
				case 4:
					return F_local_caption;
				case 10:
					return F_local_font_face;
				case 12:
					return F_local_font_styles;
				case 27:
					return F_options;
			}
			return "";
		} // RTTI_object_get_string

		/// <summary>
		/// Returns true only when index names a Boolean field and the value was stored. Any other
		/// index changes nothing and returns false, and Index_in_array is not used.
		/// </summary>
		public override Boolean RTTI_object_set_bool(int index, Boolean Value, int Index_in_array)
		{
			switch (index)
			{
				case 5:
					F_local_hidden = Value; /* setting F_local_hidden */
					return true;
				case 6:
					F_local_disabled = Value; /* setting F_local_disabled */
					return true;
				case 15:
					F_Can_anchor_bottom = Value; /* setting F_Can_anchor_bottom */
					return true;
				case 16:
					F_Anchor_bottom = Value; /* setting F_Anchor_bottom */
					return true;
				case 17:
					F_Wrap = Value; /* setting F_Wrap */
					return true;
				case 20:
					F_Custom_background = Value; /* setting F_Custom_background */
					return true;
				case 21:
					F_stop_handling = Value; /* setting F_stop_handling */
					return true;
				case 24:
					F_Has_vertical_scroll = Value; /* setting F_Has_vertical_scroll */
					return true;
				case 25:
					F_Has_horizontal_scroll = Value; /* setting F_Has_horizontal_scroll */
					return true;
				case 26:
					F_Can_focus = Value; /* setting F_Can_focus */
					return true;
				case 28:
					F_Handle_tab = Value; /* setting F_Handle_tab */
					return true;
				case 29:
					F_Invalidated = Value; /* setting F_Invalidated */
					return true;
				case 31:
					F_need_repaint = Value; /* setting F_need_repaint */
					return true;
				case 32:
					F_detect_if_scharp = Value; /* setting F_detect_if_scharp */
					return true;
				case 33:
					F_yes_is_c_sharp = Value; /* setting F_yes_is_c_sharp */
					return true;
				case 42:
					F_in_paint = Value; /* setting F_in_paint */
					return true;
				case 46:
					F_Pan_content = Value; /* setting F_Pan_content */
					return true;
				case 47:
					F_Indicate_pan = Value; /* setting F_Indicate_pan */
					return true;
				case 51:
					F_is_mouse_down = Value; /* setting F_is_mouse_down */
					return true;
				case 52:
					F_is_panning = Value; /* setting F_is_panning */
					return true;
				case 69:
					F_caret_provided = Value; /* setting F_caret_provided */
					return true;
				case 77:
					F_click_at_node = Value; /* setting F_click_at_node */
					return true;
				case 78:
					F_caching_nodes = Value; /* setting F_caching_nodes */
					return true;
				case 84:
					F_Use_get_info = Value; /* setting F_Use_get_info */
					return true;
				case 90:
					F_Allow_collapse_expand = Value; /* setting F_Allow_collapse_expand */
					return true;
			}
			return false;
		} // RTTI_object_set_bool

		/// <summary>
		/// Stores Int64 fields by index with the same true/false contract as RTTI_object_set_bool.
		/// Double fields such as Line_height must go through RTTI_object_set_real.
		/// </summary>
		public override Boolean RTTI_object_set_int(int index, Int64 Value, int Index_in_array)
		{
			switch (index)
			{
				case 2:
					F_Handle = Value; /* setting F_Handle */
					return true;
				case 8:
					F_local_foreground = Value; /* setting F_local_foreground */
					return true;
				case 9:
					F_local_background = Value; /* setting F_local_background */
					return true;
				case 18:
					F_Foreground = Value; /* setting F_Foreground */
					return true;
				case 19:
					F_Background = Value; /* setting F_Background */
					return true;
				case 22:
					F_debug_suspend = Value; /* setting F_debug_suspend */
					return true;
				case 40:
					F_Buffer_oversize_w = Value; /* setting F_Buffer_oversize_w */
					return true;
				case 41:
					F_Buffer_oversize_h = Value; /* setting F_Buffer_oversize_h */
					return true;
				case 45:
					// F_Cursor is a byte field, so the Int64 value is narrowed by an explicit
					// cast.
					F_Cursor = (byte)Value; /* setting F_Cursor */
					return true;
				case 59:
					F_event_count = Value; /* setting F_event_count */
					return true;
				case 61:
					F_frames_rest = Value; /* setting F_frames_rest */
					return true;
				case 64:
					F_Lines_count = Value; /* setting F_Lines_count */
					return true;
				case 65:
					F_current_line = Value; /* setting F_current_line */
					return true;
				case 72:
					F_Current_node = Value; /* setting F_Current_node */
					return true;
				case 79:
					F_Cache_line = Value; /* setting F_Cache_line */
					return true;
				case 80:
					F_Cache_node = Value; /* setting F_Cache_node */
					return true;
				case 83:
					F_Selected = Value; /* setting F_Selected */
					return true;
				case 86:
					F_Ink = Value; /* setting F_Ink */
					return true;
				case 87:
					F_Fill = Value; /* setting F_Fill */
					return true;
				case 88:
					F_State_ink = Value; /* setting F_State_ink */
					return true;
				case 89:
					F_State_fill = Value; /* setting F_State_fill */
					return true;
			}
			return false;
		} // RTTI_object_set_int

		/// <summary>
		/// Writes the same six string fields that RTTI_object_get_string reads; every other index
		/// leaves the object unchanged.
		/// </summary>
		public override Boolean RTTI_object_set_string(int index, String Value, int Index_in_array)
		{
			switch (index)
			{
				case 1:
					F_Alias = Value; /* setting F_Alias */
					break;
				case 3:
					F_Parent_column = Value; /* setting F_Parent_column */
					break;
				case 4:
					F_local_caption = Value; /* setting F_local_caption */
					break;
				case 10:
					F_local_font_face = Value; /* setting F_local_font_face */
					break;
				case 12:
					F_local_font_styles = Value; /* setting F_local_font_styles */
					break;
				case 27:
					F_options = Value; /* setting F_options */
					break;
			}
			return false;
		} // RTTI_object_set_string

		/// <summary>
		/// Stores Double fields. Indices of Int64, Boolean or string fields fall through to false
		/// and must use the matching setter.
		/// </summary>
		public override Boolean RTTI_object_set_real(int index, Double Value, int Index_in_array)
		{
			switch (index)
			{
				case 11:
					F_local_font_size = Value; /* setting F_local_font_size */
					return true;
				case 13:
					F_last_set_w = Value; /* setting F_last_set_w */
					return true;
				case 14:
					F_last_set_h = Value; /* setting F_last_set_h */
					return true;
				case 34:
					F_Content_width = Value; /* setting F_Content_width */
					return true;
				case 35:
					F_Content_height = Value; /* setting F_Content_height */
					return true;
				case 36:
					F_Line_height = Value; /* setting F_Line_height */
					return true;
				case 37:
					F_h_scroll_set = Value; /* setting F_h_scroll_set */
					return true;
				case 38:
					F_v_scroll_set = Value; /* setting F_v_scroll_set */
					return true;
				case 54:
					F_prev_period = Value; /* setting F_prev_period */
					return true;
				case 63:
					F_Line_width = Value; /* setting F_Line_width */
					return true;
				case 66:
					F_Caret_offset = Value; /* setting F_Caret_offset */
					return true;
				case 67:
					F_Caret_width = Value; /* setting F_Caret_width */
					return true;
				case 68:
					F_Caret_height = Value; /* setting F_Caret_height */
					return true;
			}
			return false;
		} // RTTI_object_set_real

		/// <summary>
		/// Typed view of write. It is the instance itself after New or New_nofields, and the dummy
		/// instance for the NONE instance.
		/// </summary>
		public new C_Paint_tree Write
		{
			get
			{
				return (C_Paint_tree)write;
			}
			set
			{
				write = value;
			}
		}

		/// <summary>
		/// Typed view of DO, which the constructor sets to Methods_C_Paint_tree and
		/// init_class_C_Paint_tree resets for NONE and dummy.
		/// </summary>
		public new Methods_C_Paint_tree Do
		{
			get
			{
				return (Methods_C_Paint_tree)DO;
			}
		}

		/// <summary>
		/// Sets the links first, then Write and Do.This_obj, so the methods object refers to the
		/// new instance before any defaults are filled. Do_init_fields_not_simple reads the NONE
		/// objects of C_Form, C_Bitmap, C_Canvas and St_tree_node, so their init_class routines
		/// must already have run. If NoneObj_St_tree_node is still null, this throws
		/// NullReferenceException.
		/// </summary>
		public static new Ref_obj New() // C_Paint_tree.
		{
			C_Paint_tree R = new C_Paint_tree();
			R.hard_link = new Ref_obj(R, 0);
			R.weak_link = new Ref_obj(R, 1);
			R.Write = R;
			// weak_link was built around R, so its Obj is R itself.
			R.Do.This_obj = R.weak_link.Obj;
			Do_init_fields_simple(R);
			Do_init_fields_not_simple(R);
			return R.hard_link;
		}

		/// <summary>
		/// Sets every scalar and string field of this class and its bases. The values that differ
		/// from type defaults are F_Foreground -1, F_Background -2, F_Handle_tab true,
		/// F_Line_height 1.0, F_Line_width 1000.0, F_current_line -1, F_Caret_width 0.1,
		/// F_Cache_node -1, F_Allow_collapse_expand true and the four Ink/Fill values.
		/// </summary>
		public static void Do_init_fields_simple(C_Paint_tree R)
		{
			R.F_Alias = "";
			R.F_Handle = 0;
			R.F_Parent_column = "";
			R.F_local_caption = "";
			R.F_local_hidden = false;
			R.F_local_disabled = false;
			R.F_local_foreground = 0;
			R.F_local_background = 0;
			R.F_local_font_face = "";
			R.F_local_font_size = 0.0;
			R.F_local_font_styles = "";
			R.F_last_set_w = 0.0;
			R.F_last_set_h = 0.0;
			R.F_Can_anchor_bottom = false;
			R.F_Anchor_bottom = false;
			R.F_Wrap = false;
			R.F_Foreground = -1;
			R.F_Background = -2;
			R.F_Custom_background = false;
			R.F_stop_handling = false;
			R.F_debug_suspend = 0;
			R.F_Has_vertical_scroll = false;
			R.F_Has_horizontal_scroll = false;
			R.F_Can_focus = false;
			R.F_options = "";
			// M_New_paint_tree overwrites this with false right after New.
			R.F_Handle_tab = true;
			R.F_Invalidated = false;
			R.F_need_repaint = false;
			R.F_detect_if_scharp = false;
			R.F_yes_is_c_sharp = false;
			R.F_Content_width = 0.0;
			R.F_Content_height = 0.0;
			R.F_Line_height = 1.0;
			R.F_h_scroll_set = 0.0;
			R.F_v_scroll_set = 0.0;
			R.F_Buffer_oversize_w = 0;
			R.F_Buffer_oversize_h = 0;
			R.F_in_paint = false;
			R.F_Cursor = 0;
			R.F_Pan_content = false;
			R.F_Indicate_pan = false;
			R.F_is_mouse_down = false;
			R.F_is_panning = false;
			R.F_prev_period = 0.0;
			R.F_event_count = 0;
			R.F_frames_rest = 0;
			R.F_Line_width = 1000.0;
			R.F_Lines_count = 0;
			R.F_current_line = -1;
			R.F_Caret_offset = 0.0;
			R.F_Caret_width = 0.1;
			R.F_Caret_height = 0.0;
			R.F_caret_provided = false;
			R.F_Current_node = 0;
			R.F_click_at_node = false;
			R.F_caching_nodes = false;
			R.F_Cache_line = 0;
			R.F_Cache_node = -1;
			R.F_Selected = 0;
			R.F_Use_get_info = false;
			// The L suffix makes these long literals, so each is stored as the positive Int64
			// value 4278190080 (or the matching value for the C0 variants).
			R.F_Ink = 0xFF000000L;
			R.F_Fill = 0xFFC0C0C0L;
			R.F_State_ink = 0xFF000000L;
			R.F_State_fill = 0xFFC0C0C0L;
			R.F_Allow_collapse_expand = true;
		} // Do_init_fields_simple

		/// <summary>
		/// Form, bitmap and canvas start as their classes' NONE objects. Rectangles, points and
		/// date-times are fresh structures, and the node arrays start empty. F_top_root is a new
		/// St_tree_node with default fields, not the NONE node.
		/// </summary>
		public static void Do_init_fields_not_simple(C_Paint_tree R)
		{
			R.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
			R.F_local_bounds = C_Geometry.St_rect.New();
			R.F_invalid_rect = C_Geometry.St_rect.New();
			R.F_buffer = C_Bitmap.NoneObj_C_Bitmap.hard_link;
			R.F_Canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
			R.F_clip_next = C_Geometry.St_rect.New();
			R.F_pos_start = C_Geometry.St_point.New();
			R.F_start_loc = C_Geometry.St_point.New();
			R.F_start = C_Date_time.St_date_time.New();
			R.F_Pan_position = C_Geometry.St_point.New();
			R.F_prev_time = C_Date_time.St_date_time.New();
			R.F_prev_pos = C_Geometry.St_point.New();
			R.F_last_time = C_Date_time.St_date_time.New();
			R.F_last_pos = C_Geometry.St_point.New();
			R.F_want_move = C_Geometry.St_point.New();
			R.F_all_nodes = new DynAObjHard(St_tree_node.NoneObj_St_tree_node.hard_link);
			R.F_root = new DynAInt();
			R.F_free = new DynAInt();
			R.F_Images = new DynAStr();
			R.F_top_root = St_tree_node.New();
			R.F_found_node = new DynAInt();
			R.F_found_line = new DynAInt();
			R.F_Icons = new DynAStr();
		} // Do_init_fields_not_simple

		/// <summary>
		/// Sets the links and Do.This_obj only, leaving reference fields null. This lets class
		/// setup run without any other class's NONE object existing yet.
		/// </summary>
		public static new Ref_obj New_nofields() // C_Paint_tree. No fields for new constructor!
		{
			C_Paint_tree R = new C_Paint_tree();
			R.hard_link = new Ref_obj(R, 2);
			R.weak_link = new Ref_obj(R, 1);
			R.Write = R;
			R.Do.This_obj = R.weak_link.Obj;
			return R.hard_link;
		}

		/// <summary>
		/// Builds a full instance through New and then registers it with owner via Owned_by.
		/// </summary>
		new public static Ref_obj New_owned(Ref_obj owner)
		{
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}

		/// <summary>
		/// Must run before anything reads NoneObj_C_Paint_tree, such as the first line of
		/// M_New_paint_tree. The NONE instance gets hard-link count -1, Is_NONE_object and a write
		/// target redirected to the dummy. Both then get a Noneclass_C_Paint_tree bound to
		/// themselves, replacing the methods object the constructor attached.
		/// </summary>
		public static void init_class_C_Paint_tree()
		{
			NoneObj_C_Paint_tree = (C_Paint_tree)New_nofields().Obj;
			NoneObj_C_Paint_tree.hard_link.Count = -1;
			NoneObj_C_Paint_tree.Is_NONE_object = true;
			DummyObj_C_Paint_tree = (C_Paint_tree)New_nofields().Obj;
			NoneObj_C_Paint_tree.write = DummyObj_C_Paint_tree;
			NoneObj_C_Paint_tree.DO = new Noneclass_C_Paint_tree(NoneObj_C_Paint_tree);
			DummyObj_C_Paint_tree.DO = new Noneclass_C_Paint_tree(DummyObj_C_Paint_tree);
		}

		public override AL4_object NONE_base_obj()
		{
			// Links this class's NONE chain to the parent class's NONE object, whereas
			// St_tree_node returns null here.
			return C_Paint_lines.NoneObj_C_Paint_lines;
		}

		public override Ref_obj NONE_obj_instance()
		{
			return NoneObj_C_Paint_tree.hard_link;
		}
	} // C_Paint_tree
} // ns  AL4_project
