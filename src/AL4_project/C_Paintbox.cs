/*
 * A paintbox control: a C_Control that holds state for scrollable, pannable drawn content, such as
 * content size, scroll offsets, an off-screen buffer, repaint flags, cursor and pan tracking. A
 * generic field table reaches that state by number: RTTI_object_field_name, RTTI_object_info_field
 * and the typed get/set methods all share one index scheme from 0 to 62, where 0 to 22 are
 * inherited fields, 23 and 62 are DATA, and 24 to 61 follow this class's field declarations in
 * order. New builds a live object, links it to itself and fills defaults. M_New_paintbox adds the
 * parent, alias and scrollbar flags, runs CONSTRUCT and sizes the content to the visible area.
 * init_class_C_Paintbox must have run first, because M_New_paintbox and NONE_obj_instance read
 * NoneObj_C_Paintbox. Static color helpers test darkness and flip HSL lightness.
 */
using System;
using AL4;

namespace AL4_project {
public class C_Paintbox : C_Control 
{
	/// <summary>
	/// Set to 0 by the static constructor; nothing else in this class reads or writes it.
	/// </summary>
	public static int First_localize_item_C_Paintbox;
	/// <summary>
	/// Shared placeholder built by init_class_C_Paintbox; it starts every M_New_paintbox result and
	/// is what NONE_obj_instance hands out.
	/// </summary>
	public static C_Paintbox NoneObj_C_Paintbox;
	/// <summary>
	/// Receives writes aimed at NoneObj_C_Paintbox, because init_class_C_Paintbox points the none
	/// object's write at this instance.
	/// </summary>
	public static C_Paintbox DummyObj_C_Paintbox;
	/// <summary>
	/// Fourteen quoted cursor names at indices 0 to 13, filled once by the static constructor.
	/// </summary>
	public static string[] Names_E_cursor;
	/// <summary>
	/// One-element table holding an empty string; RTTI_object_info_field reports its Count as the
	/// array length of fields 23 and 62.
	/// </summary>
	public static FixAStr DATA;
	/// <summary>
	/// Typed view of the inherited write reference. For ordinary objects it is the object itself
	/// (New sets it), and for the none object it is DummyObj_C_Paintbox.
	/// </summary>
	public C_Paintbox Write {
		get { return (C_Paintbox)write; }
		set { write = value; }
	}
	static C_Paintbox ()
	{
		First_localize_item_C_Paintbox = 0;

		// Fixed order: a name's position in this array is its index.
		Names_E_cursor = new string [] {
			"'ARROW'",
			"'IBEAM'",
			"'NO'",
			"'CROSS'",
			"'HAND'",
			"'WAIT'",
			"'APP_START'",
			"'UP_ARROW'",
			"'SIZE_ALL'",
			"'SIZE_WE'",
			"'SIZE_NS'",
			"'SIZE_NESW'",
			"'SIZE_NWSE'",
			"'HELP'" };

		DATA = new FixAStr (new string[]{""});
	}
	/// <summary>
	/// Every instance gets its own Methods_C_Paintbox bound to it, which the Do property casts
	/// back. init_class_C_Paintbox later swaps this for Noneclass_C_Paintbox on the none and dummy
	/// objects.
	/// </summary>
	public C_Paintbox ()
	{
		DO = new Methods_C_Paintbox (this);
	}
	/// <summary>
	/// Scrollbar flags; M_New_paintbox sets them from whether its scrollbar string contains "v" or
	/// "h".
	/// </summary>
	public bool F_Has_vertical_scroll;
	public bool F_Has_horizontal_scroll;
	public bool F_Can_focus;
	public string F_options = "";
	public bool F_Handle_tab;
	/// <summary>
	/// Bool flag; field index 29, settable through RTTI_object_set_bool.
	/// </summary>
	public bool F_Invalidated;
	/// <summary>
	/// Rectangle struct created fresh per object in Do_init_fields_not_simple, so no two paintboxes
	/// share it.
	/// </summary>
	public Ref_obj F_invalid_rect;
	public bool F_need_repaint;
	public bool F_detect_if_scharp;
	public bool F_yes_is_c_sharp;
	/// <summary>
	/// Content extent as doubles; M_New_paintbox first sets it to the visible size in each
	/// direction.
	/// </summary>
	public double F_Content_width;
	public double F_Content_height;
	/// <summary>
	/// Defaults to 1 in Do_init_fields_simple, not 0.
	/// </summary>
	public double F_Line_height;
	public double F_h_scroll_set;
	public double F_v_scroll_set;
	/// <summary>
	/// Starts as the none bitmap's hard link, not null, so code can test for the none object
	/// instead of null.
	/// </summary>
	public Ref_obj F_buffer;
	public long F_Buffer_oversize_w;
	public long F_Buffer_oversize_h;
	/// <summary>
	/// Bool flag; field index 42, settable through RTTI_object_set_bool.
	/// </summary>
	public bool F_in_paint;
	/// <summary>
	/// Starts as the none canvas's hard link.
	/// </summary>
	public Ref_obj F_Canvas;
	public Ref_obj F_clip_next;
	/// <summary>
	/// A byte, so RTTI_object_set_int keeps only the low 8 bits of the long it receives.
	/// </summary>
	public byte F_Cursor;
	public bool F_Pan_content;
	public bool F_Indicate_pan;
	/// <summary>
	/// Point and time structs for pan and drag tracking; each gets its own fresh instance at
	/// initialization.
	/// </summary>
	public Ref_obj F_pos_start;
	public Ref_obj F_start_loc;
	public Ref_obj F_start;
	public bool F_is_mouse_down;
	public bool F_is_panning;
	public Ref_obj F_Pan_position;
	public double F_prev_period;
	public Ref_obj F_prev_time;
	public Ref_obj F_prev_pos;
	public Ref_obj F_last_time;
	public Ref_obj F_last_pos;
	/// <summary>
	/// Plain long counters, settable through RTTI_object_set_int at indices 59 and 61.
	/// </summary>
	public long F_event_count;
	public Ref_obj F_want_move;
	public long F_frames_rest;
	/// <summary>
	/// Type number used by the generic field machinery for this class.
	/// </summary>
	public override int RTTI_object_type () 
	{ return 43; }

	/// <summary>
	/// 63 entries, indices 0 to 62; two of them, 23 and 62, both name DATA.
	/// </summary>
	public override int RTTI_object_field_count () { return 63; }
	/// <summary>
	/// Maps a field index to its name; any index outside 0 to 62 yields an empty string.
	/// </summary>
	public override string RTTI_object_field_name (int index) {
		switch (index) {
		case 0: return "Form_";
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
		case 24: return "Has_vertical_scroll";
		case 25: return "Has_horizontal_scroll";
		case 26: return "Can_focus";
		case 27: return "options";
		case 28: return "Handle_tab";
		case 29: return "Invalidated";
		case 30: return "invalid_rect";
		case 31: return "need_repaint";
		case 32: return "detect_if_scharp";
		case 33: return "yes_is_c_sharp";
		case 34: return "Content_width";
		case 35: return "Content_height";
		case 36: return "Line_height";
		case 37: return "h_scroll_set";
		case 38: return "v_scroll_set";
		case 39: return "buffer";
		case 40: return "Buffer_oversize_w";
		case 41: return "Buffer_oversize_h";
		case 42: return "in_paint";
		case 43: return "Canvas";
		case 44: return "clip_next";
		case 45: return "Cursor";
		case 46: return "Pan_content";
		case 47: return "Indicate_pan";
		case 48: return "pos_start";
		case 49: return "start_loc";
		case 50: return "start";
		case 51: return "is_mouse_down";
		case 52: return "is_panning";
		case 53: return "Pan_position";
		case 54: return "prev_period";
		case 55: return "prev_time";
		case 56: return "prev_pos";
		case 57: return "last_time";
		case 58: return "last_pos";
		case 59: return "event_count";
		case 60: return "want_move";
		case 61: return "frames_rest";
		case 62: return "DATA";
		default: return "";
		}
	}
	/// <summary>
	/// Returns one attribute of a field: What 0 is a type code, What 4 an array length, and 1 to 3
	/// further flags. Fields of the same C# type share a What 0 code here: every bool field gives
	/// 117, every double 4, every long 3 and every string 5. Any unknown index or What falls
	/// through to 0.
	/// </summary>
	public override int RTTI_object_info_field (int index, int What) {
		switch (index) {
		case 0: switch (What) {
			case 0: return 27;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 1: switch (What) {
			case 0: return 5;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 2: switch (What) {
			case 0: return 3;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 3: switch (What) {
			case 0: return 5;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 4: switch (What) {
			case 0: return 5;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 5: switch (What) {
			case 0: return 117;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 6: switch (What) {
			case 0: return 117;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 7: switch (What) {
			case 0: return 165;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 8: switch (What) {
			case 0: return 3;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 9: switch (What) {
			case 0: return 3;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 10: switch (What) {
			case 0: return 5;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 11: switch (What) {
			case 0: return 4;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 12: switch (What) {
			case 0: return 5;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 13: switch (What) {
			case 0: return 4;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 14: switch (What) {
			case 0: return 4;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 15: switch (What) {
			case 0: return 117;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 16: switch (What) {
			case 0: return 117;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 17: switch (What) {
			case 0: return 117;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 18: switch (What) {
			case 0: return 3;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 19: switch (What) {
			case 0: return 3;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 20: switch (What) {
			case 0: return 117;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 21: switch (What) {
			case 0: return 117;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 22: switch (What) {
			case 0: return 3;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		// DATA is the only array field: its What 1 to 3 are all 1 and its length comes from
		// DATA.Count, currently 1.
		case 23: switch (What) {
			case 0: return 5;
			case 1: return 1;
			case 2: return 1;
			case 3: return 1;
			case 4: return DATA.Count;
			} break;
		case 24: switch (What) {
			case 0: return 117;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 25: switch (What) {
			case 0: return 117;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 26: switch (What) {
			case 0: return 117;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 27: switch (What) {
			case 0: return 5;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 28: switch (What) {
			case 0: return 117;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 29: switch (What) {
			case 0: return 117;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 30: switch (What) {
			case 0: return 165;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 31: switch (What) {
			case 0: return 117;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 32: switch (What) {
			case 0: return 117;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 33: switch (What) {
			case 0: return 117;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 34: switch (What) {
			case 0: return 4;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 35: switch (What) {
			case 0: return 4;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 36: switch (What) {
			case 0: return 4;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 37: switch (What) {
			case 0: return 4;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 38: switch (What) {
			case 0: return 4;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 39: switch (What) {
			case 0: return 56;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 40: switch (What) {
			case 0: return 3;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 41: switch (What) {
			case 0: return 3;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 42: switch (What) {
			case 0: return 117;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 43: switch (What) {
			case 0: return 52;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 44: switch (What) {
			case 0: return 165;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 45: switch (What) {
			case 0: return 148;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 46: switch (What) {
			case 0: return 117;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 47: switch (What) {
			case 0: return 117;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 48: switch (What) {
			case 0: return 164;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 49: switch (What) {
			case 0: return 164;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 50: switch (What) {
			case 0: return 171;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 51: switch (What) {
			case 0: return 117;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 52: switch (What) {
			case 0: return 117;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 53: switch (What) {
			case 0: return 164;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
			} break;
		case 54: switch (What) {
			case 0: return 4;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 55: switch (What) {
			case 0: return 171;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 56: switch (What) {
			case 0: return 164;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 57: switch (What) {
			case 0: return 171;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 58: switch (What) {
			case 0: return 164;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 59: switch (What) {
			case 0: return 3;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 60: switch (What) {
			case 0: return 164;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 61: switch (What) {
			case 0: return 3;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
			} break;
		case 62: switch (What) {
			case 0: return 5;
			case 1: return 1;
			case 2: return 1;
			case 3: return 1;
			case 4: return DATA.Count;
			} break;
		}
		return 0;
	}
	/// <summary>
	/// Only the string fields (Alias, Parent_column, local_caption, local_font_face,
	/// local_font_styles, options) return stored values. Every other index returns an empty string,
	/// and Index_in_array is ignored.
	/// </summary>
	public override string RTTI_object_get_string (int index, int Index_in_array) {
		switch (index) {
		case 0: return "";
		case 1: return F_Alias;
		case 2: return "";
		case 3: return F_Parent_column;
		case 4: return F_local_caption;
		case 5: return "";
		case 6: return "";
		case 7: return "";
		case 8: return "";
		case 9: return "";
		case 10: return F_local_font_face;
		case 11: return "";
		case 12: return F_local_font_styles;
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
		case 25: return "";
		case 26: return "";
		case 27: return F_options;
		case 28: return "";
		case 29: return "";
		case 30: return "";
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
		case 47: return "";
		case 48: return "";
		case 49: return "";
		case 50: return "";
		case 51: return "";
		case 52: return "";
		case 53: return "";
		case 54: return "";
		case 55: return "";
		case 56: return "";
		case 57: return "";
		case 58: return "";
		case 59: return "";
		case 60: return "";
		case 61: return "";
		case 62: return "";
		default: return "";
		}
	}
	/// <summary>
	/// Stores Value and returns true only when the index is a bool field. For any other index,
	/// including the out-of-range ones, it changes nothing and returns false, so callers can use
	/// the result to tell whether the type matched.
	/// </summary>
	public override bool RTTI_object_set_bool (int index, bool Value, int Index_in_array) {
		switch (index) {
		case 0: return false;
		case 1: return false;
		case 2: return false;
		case 3: return false;
		case 4: return false;
		case 5: F_local_hidden = Value; return true;
		case 6: F_local_disabled = Value; return true;
		case 7: return false;
		case 8: return false;
		case 9: return false;
		case 10: return false;
		case 11: return false;
		case 12: return false;
		case 13: return false;
		case 14: return false;
		case 15: F_Can_anchor_bottom = Value; return true;
		case 16: F_Anchor_bottom = Value; return true;
		case 17: F_Wrap = Value; return true;
		case 18: return false;
		case 19: return false;
		case 20: F_Custom_background = Value; return true;
		case 21: F_stop_handling = Value; return true;
		case 22: return false;
		case 23: return false;
		case 24: F_Has_vertical_scroll = Value; return true;
		case 25: F_Has_horizontal_scroll = Value; return true;
		case 26: F_Can_focus = Value; return true;
		case 27: return false;
		case 28: F_Handle_tab = Value; return true;
		case 29: F_Invalidated = Value; return true;
		case 30: return false;
		case 31: F_need_repaint = Value; return true;
		case 32: F_detect_if_scharp = Value; return true;
		case 33: F_yes_is_c_sharp = Value; return true;
		case 34: return false;
		case 35: return false;
		case 36: return false;
		case 37: return false;
		case 38: return false;
		case 39: return false;
		case 40: return false;
		case 41: return false;
		case 42: F_in_paint = Value; return true;
		case 43: return false;
		case 44: return false;
		case 45: return false;
		case 46: F_Pan_content = Value; return true;
		case 47: F_Indicate_pan = Value; return true;
		case 48: return false;
		case 49: return false;
		case 50: return false;
		case 51: F_is_mouse_down = Value; return true;
		case 52: F_is_panning = Value; return true;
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
		default: return false;
		}
	}
	/// <summary>
	/// Accepts only the long-typed indices 2, 8, 9, 18, 19, 22, 40, 41, 45, 59 and 61, and returns
	/// false for the rest.
	/// </summary>
	public override bool RTTI_object_set_int (int index, long Value, int Index_in_array) {
		switch (index) {
		case 0: return false;
		case 1: return false;
		case 2: F_Handle = Value; return true;
		case 3: return false;
		case 4: return false;
		case 5: return false;
		case 6: return false;
		case 7: return false;
		case 8: F_local_foreground = Value; return true;
		case 9: F_local_background = Value; return true;
		case 10: return false;
		case 11: return false;
		case 12: return false;
		case 13: return false;
		case 14: return false;
		case 15: return false;
		case 16: return false;
		case 17: return false;
		case 18: F_Foreground = Value; return true;
		case 19: F_Background = Value; return true;
		case 20: return false;
		case 21: return false;
		case 22: F_debug_suspend = Value; return true;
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
		case 35: return false;
		case 36: return false;
		case 37: return false;
		case 38: return false;
		case 39: return false;
		case 40: F_Buffer_oversize_w = Value; return true;
		case 41: F_Buffer_oversize_h = Value; return true;
		case 42: return false;
		case 43: return false;
		case 44: return false;
		// Narrowing cast keeps the low byte: 257 stores 1 and 300 stores 44, with no range check.
		case 45: F_Cursor = (byte)Value; return true;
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
		case 59: F_event_count = Value; return true;
		case 60: return false;
		case 61: F_frames_rest = Value; return true;
		case 62: return false;
		default: return false;
		}
	}
	/// <summary>
	/// Accepts only double fields (font size, last set size, content size, line height, scroll
	/// settings, prev_period) and returns false for the rest.
	/// </summary>
	public override bool RTTI_object_set_real (int index, double Value, int Index_in_array) {
		switch (index) {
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
		case 11: F_local_font_size = Value; return true;
		case 12: return false;
		case 13: F_last_set_w = Value; return true;
		case 14: F_last_set_h = Value; return true;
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
		case 25: return false;
		case 26: return false;
		case 27: return false;
		case 28: return false;
		case 29: return false;
		case 30: return false;
		case 31: return false;
		case 32: return false;
		case 33: return false;
		case 34: F_Content_width = Value; return true;
		case 35: F_Content_height = Value; return true;
		case 36: F_Line_height = Value; return true;
		case 37: F_h_scroll_set = Value; return true;
		case 38: F_v_scroll_set = Value; return true;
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
		case 54: F_prev_period = Value; return true;
		case 55: return false;
		case 56: return false;
		case 57: return false;
		case 58: return false;
		case 59: return false;
		case 60: return false;
		case 61: return false;
		case 62: return false;
		default: return false;
		}
	}
	/// <summary>
	/// Same pattern for strings; index 0 (Form_) and the DATA entries are rejected even though DATA
	/// holds strings.
	/// </summary>
	public override bool RTTI_object_set_string (int index, string Value, int Index_in_array) {
		switch (index) {
		case 0: return false;
		case 1: F_Alias = Value; return true;
		case 2: return false;
		case 3: F_Parent_column = Value; return true;
		case 4: F_local_caption = Value; return true;
		case 5: return false;
		case 6: return false;
		case 7: return false;
		case 8: return false;
		case 9: return false;
		case 10: F_local_font_face = Value; return true;
		case 11: return false;
		case 12: F_local_font_styles = Value; return true;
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
		case 25: return false;
		case 26: return false;
		case 27: F_options = Value; return true;
		case 28: return false;
		case 29: return false;
		case 30: return false;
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
		}
		return false;
	}
	/// <summary>
	/// Creates a live instance: a counted hard link, a weak link and write pointing to itself. The
	/// methods object gets its back reference through the weak link, so holding it does not keep
	/// the paintbox alive. Simple defaults are set before object-valued fields, and the returned
	/// hard link is what callers own.
	/// </summary>
	public static Ref_obj New ()
	{
		var Result = new C_Paintbox ();
		Result.hard_link = new Ref_obj (Result, Ref_obj_select.hard_ref);
		Result.weak_link = new Ref_obj (Result, Ref_obj_select.weak_ref);
		Result.Write = Result;
		Result.Do.This_obj = Result.weak_link.Obj;
		Do_init_fields_simple (Result);
		Do_init_fields_not_simple (Result);
		return Result.hard_link;
	}
	/// <summary>
	/// Sets value-type and string defaults. Note the non-zero starting values: Foreground -1,
	/// Background -2, Handle_tab true and Line_height 1.
	/// </summary>
	public static void Do_init_fields_simple (C_Paintbox Result)
	{
		Result.F_Alias = "";
		Result.F_Handle = 0;
		Result.F_Parent_column = "";
		Result.F_local_caption = "";
		Result.F_local_hidden = false;
		Result.F_local_disabled = false;
		Result.F_local_foreground = 0;
		Result.F_local_background = 0;
		Result.F_local_font_face = "";
		Result.F_local_font_size = 0;
		Result.F_local_font_styles = "";
		Result.F_last_set_w = 0;
		Result.F_last_set_h = 0;
		Result.F_Can_anchor_bottom = false;
		Result.F_Anchor_bottom = false;
		Result.F_Wrap = false;
		Result.F_Foreground = -1;
		Result.F_Background = -2;
		Result.F_Custom_background = false;
		Result.F_stop_handling = false;
		Result.F_debug_suspend = 0;
		Result.F_Has_vertical_scroll = false;
		Result.F_Has_horizontal_scroll = false;
		Result.F_Can_focus = false;
		Result.F_options = "";
		Result.F_Handle_tab = true;
		Result.F_Invalidated = false;
		Result.F_need_repaint = false;
		Result.F_detect_if_scharp = false;
		Result.F_yes_is_c_sharp = false;
		Result.F_Content_width = 0;
		Result.F_Content_height = 0;
		Result.F_Line_height = 1;
		Result.F_h_scroll_set = 0;
		Result.F_v_scroll_set = 0;
		Result.F_Buffer_oversize_w = 0;
		Result.F_Buffer_oversize_h = 0;
		Result.F_in_paint = false;
		Result.F_Cursor = 0;
		Result.F_Pan_content = false;
		Result.F_Indicate_pan = false;
		Result.F_is_mouse_down = false;
		Result.F_is_panning = false;
		Result.F_prev_period = 0;
		Result.F_event_count = 0;
		Result.F_frames_rest = 0;
	}
	/// <summary>
	/// Reference-type defaults: Form_, buffer and Canvas get the shared none objects, while every
	/// geometry and date-time field gets a new struct, so two paintboxes never alias them. It reads
	/// C_Form, C_Bitmap and C_Canvas none objects, so those classes must be initialized first.
	/// </summary>
	public static void Do_init_fields_not_simple (C_Paintbox Result)
	{
		Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
		Result.F_local_bounds = C_Geometry.St_rect.New ();
		Result.F_invalid_rect = C_Geometry.St_rect.New ();
		Result.F_buffer = C_Bitmap.NoneObj_C_Bitmap.hard_link;
		Result.F_Canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
		Result.F_clip_next = C_Geometry.St_rect.New ();
		Result.F_pos_start = C_Geometry.St_point.New ();
		Result.F_start_loc = C_Geometry.St_point.New ();
		Result.F_start = C_Date_time.St_date_time.New ();
		Result.F_Pan_position = C_Geometry.St_point.New ();
		Result.F_prev_time = C_Date_time.St_date_time.New ();
		Result.F_prev_pos = C_Geometry.St_point.New ();
		Result.F_last_time = C_Date_time.St_date_time.New ();
		Result.F_last_pos = C_Geometry.St_point.New ();
		Result.F_want_move = C_Geometry.St_point.New ();
	}
	/// <summary>
	/// Bare instance for the none and dummy objects. Its hard link uses no_inc_ref and no field
	/// defaults run, so strings and references keep their C# defaults.
	/// </summary>
	public static Ref_obj New_nofields ()
	{
		var Result = new C_Paintbox ();
		Result.hard_link = new Ref_obj (Result, Ref_obj_select.no_inc_ref);
		Result.weak_link = new Ref_obj (Result, Ref_obj_select.weak_ref);
		Result.Write = Result;
		Result.Do.This_obj = Result.weak_link.Obj;
		return Result.hard_link;
	}
	/// <summary>
	/// Same as New, then hands ownership to owner through Owned_by; the hard link is returned as
	/// well.
	/// </summary>
	public static Ref_obj New_owned (Ref_obj owner)
	{
		var Result = New ();
		Result.Obj.Owned_by (owner);
		return Result;
	}
	/// <summary>
	/// Order matters: the none object gets count -1 and the NONE flag, and the dummy must exist
	/// before the none object's write can point at it. Both then get Noneclass_C_Paintbox as their
	/// methods object.
	/// </summary>
	public static void init_class_C_Paintbox ()
	{
		NoneObj_C_Paintbox = (C_Paintbox)New_nofields ().Obj;
		NoneObj_C_Paintbox.hard_link.Count = -1;
		NoneObj_C_Paintbox.Is_NONE_object = true;
		DummyObj_C_Paintbox = (C_Paintbox)New_nofields ().Obj;
		NoneObj_C_Paintbox.write = DummyObj_C_Paintbox;
		NoneObj_C_Paintbox.DO = new Noneclass_C_Paintbox (NoneObj_C_Paintbox);
		DummyObj_C_Paintbox.DO = new Noneclass_C_Paintbox (DummyObj_C_Paintbox);
	}
	/// <summary>
	/// The none object of the base class C_Control.
	/// </summary>
	public override AL4_object NONE_base_obj ()
	{ return C_Control.NoneObj_C_Control; }
	public override Ref_obj NONE_obj_instance () { return NoneObj_C_Paintbox.hard_link; }
	/// <summary>
	/// Casts the inherited DO; on the none and dummy objects it holds a Noneclass_C_Paintbox, so
	/// the cast only succeeds if that type derives from Methods_C_Paintbox.
	/// </summary>
	public Methods_C_Paintbox Do { get { return (Methods_C_Paintbox)DO; } }

	/// <summary>
	/// Builds a paintbox under X_Parent with scrollbars taken from letters in X_Scrollbars,
	/// compared in lower case. For example, "Vh" becomes "vh" and turns on both, "H" only
	/// horizontal, and "" neither. Result starts as the none object's hard link and is then
	/// reassigned to a fresh New object.
	/// </summary>
	public static Ref_obj M_New_paintbox (Ref_obj X_Parent, string X_Alias, string X_Scrollbars)
	{
		Ref_obj Result = NoneObj_C_Paintbox.hard_link;
		string scrollbars = C_String_functions.M_Lower (X_Scrollbars);
		AL4_object.Object_assign_hard (ref Result, New ().Obj);
		// Parent link is weak, so the paintbox does not keep its form alive.
		AL4_object.Object_assign_weak (ref ((C_Paintbox)Result.Obj.write).F_Form_, X_Parent.Obj);
		((C_Paintbox)Result.Obj.write).F_Alias = X_Alias;
		((C_Paintbox)Result.Obj.write).F_Has_vertical_scroll = scrollbars.IndexOf ("v") >= 0;
		((C_Paintbox)Result.Obj.write).F_Has_horizontal_scroll = scrollbars.IndexOf ("h") >= 0;
		((C_Control)Result.Obj).Do.CONSTRUCT ();
		((C_Paintbox)Result.Obj.write).F_Has_vertical_scroll = scrollbars.IndexOf ("v") >= 0;
		((C_Paintbox)Result.Obj.write).F_Has_horizontal_scroll = scrollbars.IndexOf ("h") >= 0;
		// The scrollbar flags are written both before and after CONSTRUCT, so whatever CONSTRUCT
		// does to them, the requested values stand when the content size is computed here. The
		// starting content size equals the visible width ("H") and height ("V").
		var paintbox = (C_Paintbox)Result.Obj;
		paintbox.Do.M_Set_content_size (paintbox.Do.M_Visible_size ("H"), paintbox.Do.M_Visible_size ("V"));
		return Result;
	}
	/// <summary>
	/// Adds the three low bytes of the color, each 0 to 255, for a total of 0 to 765, and calls it
	/// dark below 384. For example, 0x7F7F7F sums to 381 and is dark, while 0x808080 sums to 384
	/// and is not. Bits above 24 are ignored.
	/// </summary>
	public static bool M_Is_dark (long X_C)
	{
		long sum = (X_C & 255) + (AL4_system.ShiftRight (X_C, 8) & 255);
		sum += AL4_system.ShiftRight (X_C, 16) & 255;
		return sum < 384;
	}
	/// <summary>
	/// Replaces HSL lightness L with 1 - L while keeping hue and saturation, so dark colors get
	/// lighter and light colors get darker. For example, L 0.2 becomes 0.8.
	/// </summary>
	public static long M_Lighten_color (long X_C)
	{
		Ref_obj hsl = C_HSV.St_hsl.New ();
		Ref_obj inverted = C_HSV.St_hsl.New ();
		try {
			// The mask keeps every bit from 24 upward, so any high bits of X_C pass through
			// unchanged and only the low 24 RGB bits are recomputed.
			long Result = -16777216L & X_C;
			AL4_object.Object_assign_hard (ref hsl, C_HSV.M_RGB_to_HSL (X_C).Obj);
			hsl.Ref_dec_hard ();
			AL4_object.Object_assign_hard (ref inverted, C_HSV.St_hsl.New ().Obj);
			var source = (C_HSV.St_hsl)hsl.Obj;
			var target = (C_HSV.St_hsl)inverted.Obj.write;
			target.f_H = source.f_H;
			target.f_S = source.f_S;
			target.f_L = 1 - source.f_L;
			// OR merges the converted RGB into the preserved high bits cleared at the start.
			Result |= C_HSV.M_HSL_to_RGB (inverted);
			return Result;
		} finally {
			// Runs on every exit, including exceptions, so both HSL structs are always released.
			hsl.Discard_struct ();
			inverted.Discard_struct ();
		}
	}
	/// <summary>
	/// Gives exactly the same result as M_Lighten_color.
	/// </summary>
	public static long M_Invert_back (long X_C)
	{
		return M_Lighten_color (X_C);
	}
}
}
