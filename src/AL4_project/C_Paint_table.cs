using System;
using AL4;

namespace AL4_project
{
public class C_Paint_table : C_Paint_lines
{
public static int First_localize_item_C_Paint_table;
public C_Paint_table Write { get { return (C_Paint_table)write; } set { write = value; } }
public override int RTTI_object_type() { return 46; }//RTTI 46 AL4_project.C_Paint_table
public override int RTTI_object_field_count() { return 3 + 96; }
public override string RTTI_object_field_name(int index)
{switch (index)
 {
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
 case 63: return "Line_width";
 case 64: return "Lines_count";
 case 65: return "current_line";
 case 66: return "Caret_offset";
 case 67: return "Caret_width";
 case 68: return "Caret_height";
 case 69: return "caret_provided";
 case 70: return "DATA";
 case 71: return "Items";
 case 72: return "Virtual";
 case 73: return "Column";
 case 74: return "Show_header";
 case 75: return "Hidden_col";
 case 76: return "Drawing";
 case 77: return "Current_subitem";
 case 78: return "Current_row";
 case 79: return "Shadow";
 case 80: return "Offset_shadow";
 case 81: return "Shadow_both_sides";
 case 82: return "Grid_color";
 case 83: return "Grids";
 case 84: return "Gradient";
 case 85: return "Selection";
 case 86: return "Multiselect";
 case 87: return "Can_select";
 case 88: return "Resize_columns";
 case 89: return "down_pos";
 case 90: return "down_y";
 case 91: return "want_resize_col";
 case 92: return "resizing_col";
 case 93: return "want_sel";
 case 94: return "want_unsel";
 case 95: return "cursor_we";
 case 96: return "last_y";
 case 97: return "last_x";
 case 98: return "DATA";
 default: return "";} }
public override int RTTI_object_info_field(int index, int What)
{switch (index)
 {
 case 0: switch (What)
  {
   case 0: return 27; //info about the type of this field 
   case 1: return 0; //info about how many elements does it have - a scalar or an array ?   
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 1: switch (What)
  {
   case 0: return 5; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 2: switch (What)
  {
   case 0: return 3; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 3: switch (What)
  {
   case 0: return 5; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 4: switch (What)
  {
   case 0: return 5; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 5: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 6: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 7: switch (What)
  {
   case 0: return 165; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 8: switch (What)
  {
   case 0: return 3; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 9: switch (What)
  {
   case 0: return 3; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 10: switch (What)
  {
   case 0: return 5; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 11: switch (What)
  {
   case 0: return 4; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 12: switch (What)
  {
   case 0: return 5; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 13: switch (What)
  {
   case 0: return 4; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 14: switch (What)
  {
   case 0: return 4; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 15: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 16: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 17: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 18: switch (What)
  {
   case 0: return 3; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 19: switch (What)
  {
   case 0: return 3; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 20: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 21: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 22: switch (What)
  {
   case 0: return 3; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 23: switch (What)
  {
   case 0: return 5; 
   case 1: return 1; 
   case 2: return 1; //static or not?
   case 3: return 1;
   case 4: return DATA.Count; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 24: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 25: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 26: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 27: switch (What)
  {
   case 0: return 5; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 28: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 29: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 30: switch (What)
  {
   case 0: return 165; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 31: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 32: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 33: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 34: switch (What)
  {
   case 0: return 4; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 35: switch (What)
  {
   case 0: return 4; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 36: switch (What)
  {
   case 0: return 4; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 37: switch (What)
  {
   case 0: return 4; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 38: switch (What)
  {
   case 0: return 4; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 39: switch (What)
  {
   case 0: return 56; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 40: switch (What)
  {
   case 0: return 3; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 41: switch (What)
  {
   case 0: return 3; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 42: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 43: switch (What)
  {
   case 0: return 52; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 44: switch (What)
  {
   case 0: return 165; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 45: switch (What)
  {
   case 0: return 148; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 46: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 47: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 48: switch (What)
  {
   case 0: return 164; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 49: switch (What)
  {
   case 0: return 164; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 50: switch (What)
  {
   case 0: return 171; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 51: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 52: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 53: switch (What)
  {
   case 0: return 164; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 54: switch (What)
  {
   case 0: return 4; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 55: switch (What)
  {
   case 0: return 171; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 56: switch (What)
  {
   case 0: return 164; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 57: switch (What)
  {
   case 0: return 171; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 58: switch (What)
  {
   case 0: return 164; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 59: switch (What)
  {
   case 0: return 3; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 60: switch (What)
  {
   case 0: return 164; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 61: switch (What)
  {
   case 0: return 3; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 62: switch (What)
  {
   case 0: return 5; 
   case 1: return 1; 
   case 2: return 1; //static or not?
   case 3: return 1;
   case 4: return DATA.Count; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 63: switch (What)
  {
   case 0: return 4; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 64: switch (What)
  {
   case 0: return 3; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 65: switch (What)
  {
   case 0: return 3; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 66: switch (What)
  {
   case 0: return 4; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 67: switch (What)
  {
   case 0: return 4; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 68: switch (What)
  {
   case 0: return 4; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 69: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 70: switch (What)
  {
   case 0: return 5; 
   case 1: return 1; 
   case 2: return 1; //static or not?
   case 3: return 1;
   case 4: return DATA.Count; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 71: switch (What)
  {
   case 0: return 151; 
   case 1: return 1; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return F_Items.Count; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 72: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 73: switch (What)
  {
   case 0: return 152; 
   case 1: return 1; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return F_Column.Count; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 74: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 75: switch (What)
  {
   case 0: return 3; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 76: switch (What)
  {
   case 0: return 153; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 77: switch (What)
  {
   case 0: return 3; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 78: switch (What)
  {
   case 0: return 5; 
   case 1: return 1; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return F_Current_row.Count; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 79: switch (What)
  {
   case 0: return 3; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 80: switch (What)
  {
   case 0: return 4; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 81: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 82: switch (What)
  {
   case 0: return 3; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 83: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 84: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 85: switch (What)
  {
   case 0: return 3; 
   case 1: return 1; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return F_Selection.Count; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 86: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 87: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 88: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 1;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 89: switch (What)
  {
   case 0: return 164; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 90: switch (What)
  {
   case 0: return 3; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 91: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 92: switch (What)
  {
   case 0: return 3; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 93: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 94: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 95: switch (What)
  {
   case 0: return 117; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 96: switch (What)
  {
   case 0: return 4; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 97: switch (What)
  {
   case 0: return 4; 
   case 1: return 0; 
   case 2: return 0; //static or not?
   case 3: return 0;
   case 4: return 0; //number of elements in case it's an array, 0 otherwise
  }; break;
 case 98: switch (What)
  {
   case 0: return 5; 
   case 1: return 1; 
   case 2: return 1; //static or not?
   case 3: return 1;
   case 4: return DATA.Count; //number of elements in case it's an array, 0 otherwise
  }; break;
 default: break;}
 return 0; }
public override string RTTI_object_get_string(int index, int Index_in_array)
{
 switch (index)
 {  case 0: return "";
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
 case 63: return "";
 case 64: return "";
 case 65: return "";
 case 66: return "";
 case 67: return "";
 case 68: return "";
 case 69: return "";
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
 default: return ""; } }
public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
{
 switch (index)
 {  case 0: return false;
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
 case 63: return false;
 case 64: return false;
 case 65: return false;
 case 66: return false;
 case 67: return false;
 case 68: return false;
 case 69: F_caret_provided = Value; return true;
 case 70: return false;
 case 71: return false;
 case 72: F_Virtual = Value; return true;
 case 73: return false;
 case 74: F_Show_header = Value; return true;
 case 75: return false;
 case 76: return false;
 case 77: return false;
 case 78: return false;
 case 79: return false;
 case 80: return false;
 case 81: F_Shadow_both_sides = Value; return true;
 case 82: return false;
 case 83: F_Grids = Value; return true;
 case 84: F_Gradient = Value; return true;
 case 85: return false;
 case 86: F_Multiselect = Value; return true;
 case 87: F_Can_select = Value; return true;
 case 88: F_Resize_columns = Value; return true;
 case 89: return false;
 case 90: return false;
 case 91: F_want_resize_col = Value; return true;
 case 92: return false;
 case 93: F_want_sel = Value; return true;
 case 94: F_want_unsel = Value; return true;
 case 95: F_cursor_we = Value; return true;
 case 96: return false;
 case 97: return false;
 case 98: return false;
 default: return false; } }
public override bool RTTI_object_set_int(int index, System.Int64 Value, int Index_in_array)
{
 switch (index)
 {  case 0: return false;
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
 case 63: return false;
 case 64: F_Lines_count = Value; return true;
 case 65: F_current_line = Value; return true;
 case 66: return false;
 case 67: return false;
 case 68: return false;
 case 69: return false;
 case 70: return false;
 case 71: return false;
 case 72: return false;
 case 73: return false;
 case 74: return false;
 case 75: F_Hidden_col = Value; return true;
 case 76: return false;
 case 77: F_Current_subitem = Value; return true;
 case 78: return false;
 case 79: F_Shadow = Value; return true;
 case 80: return false;
 case 81: return false;
 case 82: F_Grid_color = Value; return true;
 case 83: return false;
 case 84: return false;
 case 85: return false;
 case 86: return false;
 case 87: return false;
 case 88: return false;
 case 89: return false;
 case 90: F_down_y = Value; return true;
 case 91: return false;
 case 92: F_resizing_col = Value; return true;
 case 93: return false;
 case 94: return false;
 case 95: return false;
 case 96: return false;
 case 97: return false;
 case 98: return false;
 default: return false; } }
public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
{
 switch (index)
 {  case 0: return false;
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
 case 63: F_Line_width = Value; return true;
 case 64: return false;
 case 65: return false;
 case 66: F_Caret_offset = Value; return true;
 case 67: F_Caret_width = Value; return true;
 case 68: F_Caret_height = Value; return true;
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
 case 80: F_Offset_shadow = Value; return true;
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
 case 96: F_last_y = Value; return true;
 case 97: F_last_x = Value; return true;
 case 98: return false;
 default: return false; } }
public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
{
 switch (index)
 {  case 0: return false;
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
 } 
 return false; } 
public static Ref_obj New()
{
 C_Paint_table Result = new C_Paint_table();
 //Instance result's hard and weak links
 Result.hard_link = new AL4.Ref_obj(Result, 0);
 Result.weak_link = new AL4.Ref_obj(Result, 1);

 Result.Write = Result;

 //Instatiate also the Do propertyes of Result.Write
 Result.Do.This_obj = Result.weak_link.Obj;


 Do_init_fields_simple(Result);
 Do_init_fields_not_simple(Result);

 return Result.hard_link;
}
public static void Do_init_fields_simple(C_Paint_table Result)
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
Result.F_Foreground = -1 ;
Result.F_Background = -2 ;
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
Result.F_prev_period = (double) 0;
Result.F_event_count = 0;
Result.F_frames_rest = 0;
Result.F_Line_width = (double) 1000;
Result.F_Lines_count = 0;
Result.F_current_line = -1;
Result.F_Caret_offset = 0;
Result.F_Caret_width = (double) 0.1;
Result.F_Caret_height = 0;
Result.F_caret_provided = false;
Result.F_Virtual = false;
Result.F_Show_header = true;
Result.F_Hidden_col = 0;
Result.F_Current_subitem = 0;
Result.F_Shadow = 4278190080 ;
Result.F_Offset_shadow = 0;
Result.F_Shadow_both_sides = false;
Result.F_Grid_color = 4278190080 ;
Result.F_Grids = true;
Result.F_Gradient = true;
Result.F_Multiselect = false;
Result.F_Can_select = true;
Result.F_Resize_columns = true;
Result.F_down_y = 0;
Result.F_want_resize_col = false;
Result.F_resizing_col = -1;
Result.F_want_sel = false;
Result.F_want_unsel = false;
Result.F_cursor_we = false;
Result.F_last_y = 0;
Result.F_last_x = 0;
}
public static void Do_init_fields_not_simple(C_Paint_table Result)
{
Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
Result.F_local_bounds = C_Geometry.St_rect.New();
Result.F_invalid_rect = C_Geometry.St_rect.New();
Result.F_buffer = C_Bitmap.NoneObj_C_Bitmap.hard_link;
Result.F_Canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
Result.F_clip_next = C_Geometry.St_rect.New();
Result.F_pos_start = C_Geometry.St_point.New();
Result.F_start_loc = C_Geometry.St_point.New();
Result.F_start = C_Date_time.St_date_time.New();
Result.F_Pan_position = C_Geometry.St_point.New();
Result.F_prev_time = C_Date_time.St_date_time.New();
Result.F_prev_pos = C_Geometry.St_point.New();
Result.F_last_time = C_Date_time.St_date_time.New();
Result.F_last_pos = C_Geometry.St_point.New();
Result.F_want_move = C_Geometry.St_point.New();
Result.F_Items =new AL4.DynAObjHard(C_Paint_table.St_table_row.NoneObj_St_table_row.hard_link);
Result.F_Column =new AL4.DynAObjHard(C_Paint_table.St_column.NoneObj_St_column.hard_link);
Result.F_Drawing = C_Paint_table.St_drawing_item.New();
Result.F_Current_row =new AL4.DynAStr();
Result.F_Selection =new AL4.DynAInt();
Result.F_down_pos = C_Geometry.St_point.New();
}
public static AL4.Ref_obj New_nofields()
{
 C_Paint_table Result = new C_Paint_table();
 //Instance result's hard and weak links
 Result.hard_link = new AL4.Ref_obj(Result, 2);
 Result.weak_link = new AL4.Ref_obj(Result, 1);
   
 Result.Write = Result;

 //Instatiate also the Do propertyes of Result.write
 Result.Do.This_obj = Result.weak_link.Obj;


 return Result.hard_link;
}
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) 
{AL4.Ref_obj Result=New(); Result.Obj.Owned_by(owner); return Result;}
public static C_Paint_table NoneObj_C_Paint_table;
public static C_Paint_table DummyObj_C_Paint_table;
public static void init_class_C_Paint_table()
{
 NoneObj_C_Paint_table = (C_Paint_table) New_nofields().Obj;
 //very important: 
 NoneObj_C_Paint_table.hard_link.Count = -1;
 NoneObj_C_Paint_table.Is_NONE_object = true;
 DummyObj_C_Paint_table = (C_Paint_table) New_nofields().Obj;
 //very important:
 NoneObj_C_Paint_table.write = DummyObj_C_Paint_table;
 NoneObj_C_Paint_table.DO = new Noneclass_C_Paint_table(NoneObj_C_Paint_table); 
 DummyObj_C_Paint_table.DO = new Noneclass_C_Paint_table(DummyObj_C_Paint_table);
 }

public override AL4.AL4_object NONE_base_obj() { return C_Paint_lines.NoneObj_C_Paint_lines; }
public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_C_Paint_table.hard_link; }

public Methods_C_Paint_table Do { get { return (Methods_C_Paint_table) DO; } }
public C_Paint_table() { DO = new Methods_C_Paint_table(this); } 
static C_Paint_table()
{
 First_localize_item_C_Paint_table = 0;
 DATA = new AL4.FixAStr(new string[] { "" });
}
public static AL4.Ref_obj M_New_paint_table(AL4.Ref_obj X_Parent, string X_Alias, string X_Scrollbars)
{
 AL4.Ref_obj Result=(  NoneObj_C_Paint_table.hard_link );
 string Lower_options = "";
 Lower_options = C_String_functions.M_Lower(X_Scrollbars);
 AL4.AL4_object.Object_assign_hard(ref Result,C_Paint_table.New().Obj);  
 AL4.AL4_object.Object_assign_weak(ref ((C_Paint_table)Result.Obj.write).F_Form_,X_Parent.Obj);  
 ((C_Paint_table)Result.Obj.write).F_Alias =X_Alias;  
 ((C_Paint_table)Result.Obj.write).F_Has_vertical_scroll =("v").Length>0 && (!( Lower_options.IndexOf("v")<0 ));  
 ((C_Paint_table)Result.Obj.write).F_Has_horizontal_scroll =("h").Length>0 && (!( Lower_options.IndexOf("h")<0 ));  
 ((C_Paint_table)Result.Obj.write).F_Can_focus =("f").Length>0 && (!( Lower_options.IndexOf("f")<0 ));  
 ((C_Paint_table)Result.Obj.write).F_options =X_Scrollbars;  
 ((C_Paint_table)Result.Obj.write).F_Handle_tab =false;
 ((C_Paint_table)Result.Obj).Do.CONSTRUCT();
return Result;
}

public class St_table_row : AL4.Structure_any
{public St_table_row()
 {
   f_Subitems = new DynAStr();}   
public override AL4.Ref_obj Clone() { St_table_row Result = new St_table_row(); 
Result.hard_link = new AL4.Ref_obj(Result,1);
Result.weak_link = new AL4.Ref_obj(Result, 1);
Result.Write = Result;
    Result.f_Subitems = (DynAStr) f_Subitems.Clone_array();
    Result.f_Data_ = f_Data_.Obj.NONE_obj_instance(); AL4.AL4_object.Object_assign_weak(ref Result.f_Data_ , f_Data_.Obj); return Result.hard_link;}
public DynAStr f_Subitems;
public AL4.Ref_obj f_Data_;
public St_table_row Write { get { return (St_table_row) write; } set { write = value; } }
public static AL4.Ref_obj New()
{
 St_table_row Result = new St_table_row();
 //Instance result's hard and weak links
 Result.hard_link = new AL4.Ref_obj(Result, 1);
 Result.weak_link = new AL4.Ref_obj(Result, 1);

 Result.Write = Result;
 Do_init_fields_simple(Result);
 Do_init_fields_not_simple(Result);

 return Result.hard_link;
}
public static void Do_init_fields_simple(St_table_row Result)
{
}
public static void Do_init_fields_not_simple(St_table_row Result)
{
Result.f_Subitems = new AL4.DynAStr();
Result.f_Data_ = AL4_object.NoneObj_AL4_object.hard_link;
}
public static AL4.Ref_obj New_nofields()
{
 St_table_row Result = new St_table_row();
 //Instance result's hard and weak links
 Result.hard_link = new AL4.Ref_obj(Result, 1);
 Result.weak_link = new AL4.Ref_obj(Result, 1);

 Result.Write = Result;
 return Result.hard_link;
}
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) 
{AL4.Ref_obj Result=New(); Result.Obj.Owned_by(owner); return Result;}
public static St_table_row NoneObj_St_table_row;
public static St_table_row DummyObj_St_table_row;
public static void init_class_St_table_row()
{
 NoneObj_St_table_row = (St_table_row) New_nofields().Obj;
 //very important: 
 NoneObj_St_table_row.hard_link.Count = -1;
 NoneObj_St_table_row.Is_NONE_object = true;
 DummyObj_St_table_row = (St_table_row) New_nofields().Obj;
 //very important:
 NoneObj_St_table_row.write = DummyObj_St_table_row;
 
}
public override AL4.AL4_object NONE_base_obj() { return null; }
public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_St_table_row.hard_link; }
}
public class St_column : AL4.Structure_any
{public St_column()
 {
   f_Caption = "";
 }   
public override AL4.Ref_obj Clone() { St_column Result = new St_column(); 
Result.hard_link = new AL4.Ref_obj(Result, 1);
Result.weak_link = new AL4.Ref_obj(Result, 1);
Result.Write = Result;
    Result.f_Caption = f_Caption;
    Result.f_Width = f_Width;
    Result.f_Align = f_Align;return Result.hard_link;}
public string f_Caption;
public double f_Width;
public byte f_Align;
public St_column Write { get { return (St_column) write; } set { write = value; } }
public static AL4.Ref_obj New()
{
 St_column Result = new St_column();
 //Instance result's hard and weak links
 Result.hard_link = new AL4.Ref_obj(Result, 1);
 Result.weak_link = new AL4.Ref_obj(Result, 1);

 Result.Write = Result;
 Do_init_fields_simple(Result);
 Do_init_fields_not_simple(Result);

 return Result.hard_link;
}
public static void Do_init_fields_simple(St_column Result)
{
Result.f_Caption = "";
Result.f_Width = 0;
Result.f_Align = 0;
}
public static void Do_init_fields_not_simple(St_column Result)
{
}
public static AL4.Ref_obj New_nofields()
{
 St_column Result = new St_column();
 //Instance result's hard and weak links
 Result.hard_link = new AL4.Ref_obj(Result, 1);
 Result.weak_link = new AL4.Ref_obj(Result, 1);

 Result.Write = Result;
 return Result.hard_link;
}
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) 
{AL4.Ref_obj Result=New(); Result.Obj.Owned_by(owner); return Result;}
public static St_column NoneObj_St_column;
public static St_column DummyObj_St_column;
public static void init_class_St_column()
{
 NoneObj_St_column = (St_column) New_nofields().Obj;
 //very important: 
 NoneObj_St_column.hard_link.Count = -1;
 NoneObj_St_column.Is_NONE_object = true;
 DummyObj_St_column = (St_column) New_nofields().Obj;
 //very important:
 NoneObj_St_column.write = DummyObj_St_column;
 
}
public override AL4.AL4_object NONE_base_obj() { return null; }
public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_St_column.hard_link; }
}
public class St_drawing_item : AL4.Structure_any
{public St_drawing_item()
 {
 }   
public override AL4.Ref_obj Clone() { St_drawing_item Result = new St_drawing_item(); 
Result.hard_link = new AL4.Ref_obj(Result, 1);
Result.weak_link = new AL4.Ref_obj(Result, 1);
Result.Write = Result;
    Result.f_Fill = f_Fill;
    Result.f_Item = f_Item;
    Result.f_Column = f_Column;
    Result.f_Before = f_Before;
    Result.f_Erase_r = f_Erase_r;
    Result.f_Rect = ((AL4.Structure_any) f_Rect.Obj).Clone();

    Result.f_Background_right = f_Background_right;return Result.hard_link;}
public bool f_Fill;
public long f_Item;
public long f_Column;
public bool f_Before;
public bool f_Erase_r;
public AL4.Ref_obj  f_Rect;
public long f_Background_right;
public St_drawing_item Write { get { return (St_drawing_item) write; } set { write = value; } }
public static AL4.Ref_obj New()
{
 St_drawing_item Result = new St_drawing_item();
 //Instance result's hard and weak links
 Result.hard_link = new AL4.Ref_obj(Result, 1);
 Result.weak_link = new AL4.Ref_obj(Result, 1);

 Result.Write = Result;
 Do_init_fields_simple(Result);
 Do_init_fields_not_simple(Result);

 return Result.hard_link;
}
public static void Do_init_fields_simple(St_drawing_item Result)
{
Result.f_Fill = false;
Result.f_Item = 0;
Result.f_Column = 0;
Result.f_Before = false;
Result.f_Erase_r = false;
Result.f_Background_right = 0;
}
public static void Do_init_fields_not_simple(St_drawing_item Result)
{
Result.f_Rect = C_Geometry.St_rect.New();
}
public static AL4.Ref_obj New_nofields()
{
 St_drawing_item Result = new St_drawing_item();
 //Instance result's hard and weak links
 Result.hard_link = new AL4.Ref_obj(Result, 1);
 Result.weak_link = new AL4.Ref_obj(Result, 1);

 Result.Write = Result;
 return Result.hard_link;
}
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) 
{AL4.Ref_obj Result=New(); Result.Obj.Owned_by(owner); return Result;}
public static St_drawing_item NoneObj_St_drawing_item;
public static St_drawing_item DummyObj_St_drawing_item;
public static void init_class_St_drawing_item()
{
 NoneObj_St_drawing_item = (St_drawing_item) New_nofields().Obj;
 //very important: 
 NoneObj_St_drawing_item.hard_link.Count = -1;
 NoneObj_St_drawing_item.Is_NONE_object = true;
 DummyObj_St_drawing_item = (St_drawing_item) New_nofields().Obj;
 //very important:
 NoneObj_St_drawing_item.write = DummyObj_St_drawing_item;
 
}
public override AL4.AL4_object NONE_base_obj() { return null; }
public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_St_drawing_item.hard_link; }
}
public AL4.DynAObjHard F_Items;
public bool F_Virtual;
public AL4.DynAObjHard F_Column;
public bool F_Show_header;
public long F_Hidden_col;
public AL4.Ref_obj F_Drawing;
public long F_Current_subitem;
public AL4.DynAStr F_Current_row;
public long F_Shadow;
public double F_Offset_shadow;
public bool F_Shadow_both_sides;
public long F_Grid_color;
public bool F_Grids;
public bool F_Gradient;
public AL4.DynAInt F_Selection;
public bool F_Multiselect;
public bool F_Can_select;
public bool F_Resize_columns;
public AL4.Ref_obj F_down_pos;
public long F_down_y;
public bool F_want_resize_col;
public long F_resizing_col;
public bool F_want_sel;
public bool F_want_unsel;
public bool F_cursor_we;
public double F_last_y;
public double F_last_x;
public static AL4.FixAStr DATA;
} //End of class C_Paint_table
}//End of namespace
