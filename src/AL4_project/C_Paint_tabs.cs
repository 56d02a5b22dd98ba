/*
 * Declares a tab-strip control class derived from C_Paintbox, plus the index-based field metadata
 * and the factory and default-object setup it shares with other AL4 objects. The RTTI methods map
 * a field index from 0 to 81 to a name, a five-value info record, a string getter and typed bool,
 * int, real and string setters, so generic code can inspect and assign fields by number without
 * knowing the type. Indices 0 to 61 are labeled as C_Control fields and 62 to 81 as fields of this
 * class, and every RTTI method must keep that same numbering. New builds a ready instance: it
 * links hard and weak references, points Write at the object itself and fills in defaults.
 * New_nofields skips the defaults, and init_class_C_Paint_tabs uses it to create the shared none
 * and dummy objects, so that method must run before NoneObj_C_Paint_tabs or NONE_obj_instance is
 * used.
 */
namespace AL4_project {
public partial class C_Paint_tabs: C_Paintbox
{
   /// <summary>
   /// String array created empty by Do_init_fields_not_simple. RTTI index 63 reports it as an array
   /// whose length is F_Tabs.Count, but every RTTI setter returns false for that index, so its
   /// contents change only through direct field access.
   /// </summary>
   public AL4.DynAStr F_Tabs;
   /// <summary>
   /// Weak-reference object array whose default element is the AL4_object none hard link, so unset
   /// slots point at the shared none object rather than null; RTTI index 64 exposes only its Count.
   /// </summary>
   public AL4.DynAObjWeak F_Data_;
   /// <summary>
   /// Bool array created empty; RTTI index 65 reports its Count, and set_bool refuses index 65
   /// because it assigns single values only, never array elements.
   /// </summary>
   public AL4.DynABool F_Highlight;
   /// <summary>
   /// Starts at a fixed constant set in Do_init_fields_simple and can be replaced through
   /// RTTI_object_set_int at index 66.
   /// </summary>
   public long F_Color_highlight;
   /// <summary>
   /// Starts at 0 and is writable through RTTI_object_set_int at index 67, which stores the long
   /// unchanged with no range check against the length of F_Tabs.
   /// </summary>
   public long F_Current_tab;
   /// <summary>
   /// Starts false; RTTI_object_set_bool assigns it at index 68, and RTTI info marks it with a 0 in
   /// What 3, unlike Current_tab.
   /// </summary>
   public bool F_need_move_to_view;
   /// <summary>
   /// Starts false and is assignable through RTTI_object_set_bool at index 69.
   /// </summary>
   public bool F_lmb_down;
   /// <summary>
   /// Doubles at RTTI indices 70 to 72, all starting at 0 and all assignable through
   /// RTTI_object_set_real only.
   /// </summary>
   public double F_x_down;
   public double F_offset_down;
   public double F_offset_x;
   /// <summary>
   /// Two real arrays created empty, at RTTI indices 73 and 74. Their info records return 0 for
   /// What 3, while the Tabs and Highlight arrays return 1.
   /// </summary>
   public AL4.DynAReal F_tabs_coord_x;
   public AL4.DynAReal F_tabs_widths;
   /// <summary>
   /// Starts at 0; RTTI_object_set_int assigns it at index 75.
   /// </summary>
   public long F_Drawing_tab;
   /// <summary>
   /// Defaults to 100 in Do_init_fields_simple, the largest numeric default of this class;
   /// RTTI_object_set_real assigns it at index 76.
   /// </summary>
   public double F_Restrict_tab_width;
   /// <summary>
   /// Starts at 0 and is assignable through RTTI_object_set_real at index 77.
   /// </summary>
   public double F_Ht;
   /// <summary>
   /// Hard-reference array whose default element is the St_point none object. RTTI index 78 reports
   /// code 164 for it, the same code the St_point fields such as pos_start and Pan_position report.
   /// </summary>
   public AL4.DynAObjHard F_shape;
   /// <summary>
   /// Both start at 0 and are set through RTTI_object_set_real at indices 79 and 80.
   /// </summary>
   public double F_start_offset;
   public double F_end_offset;
   /// <summary>
   /// The new modifier hides the inherited static DATA, so any unqualified DATA inside this class,
   /// including the RTTI entries labeled C_Control.DATA, reads this one-element array holding an
   /// empty string.
   /// </summary>
   new public static AL4.FixAStr DATA = new AL4.FixAStr(new string[] { "" });
   /// <summary>
   /// Fixed type number for this class; the value is returned as is and not derived from anything
   /// in this file.
   /// </summary>
   public override int RTTI_object_type() { return 47; }
   /// <summary>
   /// Must equal the number of indices handled by every RTTI switch below (0 to 81). Adding a field
   /// means raising this count and adding a matching case to each RTTI method, or callers that loop
   /// up to the count will get blank names and zero metadata.
   /// </summary>
   public override int RTTI_object_field_count() { return 82; }
   /// <summary>
   /// Maps an index to its field name with the F_ prefix dropped; any index outside 0 to 81 gives
   /// an empty string. The name DATA appears at 23, 62 and 81, so a lookup by name cannot tell
   /// those three entries apart.
   /// </summary>
   public override string RTTI_object_field_name(int index){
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
         // First of the three DATA entries; 62 and 81 repeat the name for the same hidden static
         // array.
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
         // Entries from 62 on name the fields declared in this class, in the same order as their
         // declarations above.
         case 62: return "DATA";
         case 63: return "Tabs";
         case 64: return "Data_";
         case 65: return "Highlight";
         case 66: return "Color_highlight";
         case 67: return "Current_tab";
         case 68: return "need_move_to_view";
         case 69: return "lmb_down";
         case 70: return "x_down";
         case 71: return "offset_down";
         case 72: return "offset_x";
         case 73: return "tabs_coord_x";
         case 74: return "tabs_widths";
         case 75: return "Drawing_tab";
         case 76: return "Restrict_tab_width";
         case 77: return "Ht";
         case 78: return "shape";
         case 79: return "start_offset";
         case 80: return "end_offset";
         case 81: return "DATA";
         default: return "";
         }//switch index
   }//RTTI_object_field_name
   /// <summary>
   /// Returns one of five integers for a field: What 0 is a type code, What 1 is 1 only for array
   /// fields, What 2 is 1 only for the DATA entries, What 3 is a per-field flag, and What 4 is the
   /// element count of an array field (0 otherwise). An unknown index, or a What outside 0 to 4,
   /// breaks out of both switches and reaches the final return 0.
   /// </summary>
   public override int RTTI_object_info_field( int index, int What) {
      switch (index) {
         // Each case nests a switch on What. An inner miss falls to the break, so the outer switch
         // ends and the method returns 0.
         case 0:switch (What) {//C_Control.Form_
         case 0:return 27;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 1:switch (What) {//C_Control.Alias
         case 0:return 5;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 2:switch (What) {//C_Control.Handle
         case 0:return 3;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 3:switch (What) {//C_Control.Parent_column
         case 0:return 5;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 4:switch (What) {//C_Control.local_caption
         case 0:return 5;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 5:switch (What) {//C_Control.local_hidden
         case 0:return 117;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 6:switch (What) {//C_Control.local_disabled
         case 0:return 117;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 7:switch (What) {//C_Control.local_bounds
         case 0:return 165;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 8:switch (What) {//C_Control.local_foreground
         case 0:return 3;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 9:switch (What) {//C_Control.local_background
         case 0:return 3;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 10:switch (What) {//C_Control.local_font_face
         case 0:return 5;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 11:switch (What) {//C_Control.local_font_size
         case 0:return 4;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 12:switch (What) {//C_Control.local_font_styles
         case 0:return 5;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 13:switch (What) {//C_Control.last_set_w
         case 0:return 4;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 14:switch (What) {//C_Control.last_set_h
         case 0:return 4;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 15:switch (What) {//C_Control.Can_anchor_bottom
         case 0:return 117;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 16:switch (What) {//C_Control.Anchor_bottom
         case 0:return 117;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 17:switch (What) {//C_Control.Wrap
         case 0:return 117;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 18:switch (What) {//C_Control.Foreground
         case 0:return 3;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 19:switch (What) {//C_Control.Background
         case 0:return 3;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 20:switch (What) {//C_Control.Custom_background
         case 0:return 117;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 21:switch (What) {//C_Control.stop_handling
         case 0:return 117;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 22:switch (What) {//C_Control.debug_suspend
         case 0:return 3;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         // DATA.Count here resolves to this class's hiding static DATA, so indices 23, 62 and 81
         // all report the length of the same one-element array.
         case 23:switch (What) {//C_Control.DATA
         case 0:return 5;
         case 1:return 1;
         case 2:return 1;
         case 3:return 1;
         case 4:return DATA.Count;}
         break;
         case 24:switch (What) {//C_Control.Has_vertical_scroll
         case 0:return 117;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 25:switch (What) {//C_Control.Has_horizontal_scroll
         case 0:return 117;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 26:switch (What) {//C_Control.Can_focus
         case 0:return 117;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 27:switch (What) {//C_Control.options
         case 0:return 5;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 28:switch (What) {//C_Control.Handle_tab
         case 0:return 117;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 29:switch (What) {//C_Control.Invalidated
         case 0:return 117;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 30:switch (What) {//C_Control.invalid_rect
         case 0:return 165;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 31:switch (What) {//C_Control.need_repaint
         case 0:return 117;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 32:switch (What) {//C_Control.detect_if_scharp
         case 0:return 117;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 33:switch (What) {//C_Control.yes_is_c_sharp
         case 0:return 117;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 34:switch (What) {//C_Control.Content_width
         case 0:return 4;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 35:switch (What) {//C_Control.Content_height
         case 0:return 4;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 36:switch (What) {//C_Control.Line_height
         case 0:return 4;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 37:switch (What) {//C_Control.h_scroll_set
         case 0:return 4;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 38:switch (What) {//C_Control.v_scroll_set
         case 0:return 4;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 39:switch (What) {//C_Control.buffer
         case 0:return 56;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 40:switch (What) {//C_Control.Buffer_oversize_w
         case 0:return 3;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 41:switch (What) {//C_Control.Buffer_oversize_h
         case 0:return 3;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 42:switch (What) {//C_Control.in_paint
         case 0:return 117;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 43:switch (What) {//C_Control.Canvas
         case 0:return 52;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 44:switch (What) {//C_Control.clip_next
         case 0:return 165;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 45:switch (What) {//C_Control.Cursor
         case 0:return 148;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 46:switch (What) {//C_Control.Pan_content
         case 0:return 117;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 47:switch (What) {//C_Control.Indicate_pan
         case 0:return 117;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 48:switch (What) {//C_Control.pos_start
         case 0:return 164;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 49:switch (What) {//C_Control.start_loc
         case 0:return 164;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 50:switch (What) {//C_Control.start
         case 0:return 171;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 51:switch (What) {//C_Control.is_mouse_down
         case 0:return 117;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 52:switch (What) {//C_Control.is_panning
         case 0:return 117;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 53:switch (What) {//C_Control.Pan_position
         case 0:return 164;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 54:switch (What) {//C_Control.prev_period
         case 0:return 4;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 55:switch (What) {//C_Control.prev_time
         case 0:return 171;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 56:switch (What) {//C_Control.prev_pos
         case 0:return 164;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 57:switch (What) {//C_Control.last_time
         case 0:return 171;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 58:switch (What) {//C_Control.last_pos
         case 0:return 164;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 59:switch (What) {//C_Control.event_count
         case 0:return 3;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 60:switch (What) {//C_Control.want_move
         case 0:return 164;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 61:switch (What) {//C_Control.frames_rest
         case 0:return 3;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 62:switch (What) {//C_Paint_tabs.DATA
         case 0:return 5;
         case 1:return 1;
         case 2:return 1;
         case 3:return 1;
         case 4:return DATA.Count;}
         break;
         // Example: once three strings are in F_Tabs, What 4 returns 3 and What 1 returns 1, so a
         // generic reader knows to treat index 63 as a three-element array.
         case 63:switch (What) {//C_Paint_tabs.Tabs
         case 0:return 5;
         case 1:return 1;
         case 2:return 0;
         case 3:return 1;
         case 4:return F_Tabs.Count;}
         break;
         // This is the only entry whose What 0 returns 0; its What 4 gives the number of slots in
         // the weak array.
         case 64:switch (What) {//C_Paint_tabs.Data_
         case 0:return 0;
         case 1:return 1;
         case 2:return 0;
         case 3:return 1;
         case 4:return F_Data_.Count;}
         break;
         case 65:switch (What) {//C_Paint_tabs.Highlight
         case 0:return 117;
         case 1:return 1;
         case 2:return 0;
         case 3:return 1;
         case 4:return F_Highlight.Count;}
         break;
         case 66:switch (What) {//C_Paint_tabs.Color_highlight
         case 0:return 3;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 67:switch (What) {//C_Paint_tabs.Current_tab
         case 0:return 3;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 68:switch (What) {//C_Paint_tabs.need_move_to_view
         case 0:return 117;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 69:switch (What) {//C_Paint_tabs.lmb_down
         case 0:return 117;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 70:switch (What) {//C_Paint_tabs.x_down
         case 0:return 4;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 71:switch (What) {//C_Paint_tabs.offset_down
         case 0:return 4;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 72:switch (What) {//C_Paint_tabs.offset_x
         case 0:return 4;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 73:switch (What) {//C_Paint_tabs.tabs_coord_x
         case 0:return 4;
         case 1:return 1;
         case 2:return 0;
         case 3:return 0;
         case 4:return F_tabs_coord_x.Count;}
         break;
         case 74:switch (What) {//C_Paint_tabs.tabs_widths
         case 0:return 4;
         case 1:return 1;
         case 2:return 0;
         case 3:return 0;
         case 4:return F_tabs_widths.Count;}
         break;
         case 75:switch (What) {//C_Paint_tabs.Drawing_tab
         case 0:return 3;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 76:switch (What) {//C_Paint_tabs.Restrict_tab_width
         case 0:return 4;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         case 77:switch (What) {//C_Paint_tabs.Ht
         case 0:return 4;
         case 1:return 0;
         case 2:return 0;
         case 3:return 1;
         case 4:return 0;}
         break;
         // What 4 reads F_shape.Count, so this entry needs F_shape to be initialized. New provides
         // that through Do_init_fields_not_simple, while New_nofields does not.
         case 78:switch (What) {//C_Paint_tabs.shape
         case 0:return 164;
         case 1:return 1;
         case 2:return 0;
         case 3:return 0;
         case 4:return F_shape.Count;}
         break;
         case 79:switch (What) {//C_Paint_tabs.start_offset
         case 0:return 4;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 80:switch (What) {//C_Paint_tabs.end_offset
         case 0:return 4;
         case 1:return 0;
         case 2:return 0;
         case 3:return 0;
         case 4:return 0;}
         break;
         case 81:switch (What) {//C_Paint_tabs.DATA
         case 0:return 5;
         case 1:return 1;
         case 2:return 1;
         case 3:return 1;
         case 4:return DATA.Count;}
         break;
         }//index
   // Shared fallback for any index or What value the switches above did not match.
   return 0;}//inf
   /// <summary>
   /// Returns the value only for string fields (Alias, Parent_column, local_caption,
   /// local_font_face, local_font_styles, options). Every other index, numeric and bool fields
   /// included, gives an empty string, and Index_in_array is never read, so array fields cannot be
   /// read element by element here.
   /// </summary>
   public override string RTTI_object_get_string( int index, int Index_in_array){
      switch (index) {
         case 0:return "";//Form_
         case 1:return F_Alias;
         case 2:return "";//Handle
         case 3:return F_Parent_column;
         case 4:return F_local_caption;
         case 5:return "";//local_hidden
         case 6:return "";//local_disabled
         case 7:return "";//local_bounds
         case 8:return "";//local_foreground
         case 9:return "";//local_background
         case 10:return F_local_font_face;
         case 11:return "";//local_font_size
         case 12:return F_local_font_styles;
         case 13:return "";//last_set_w
         case 14:return "";//last_set_h
         case 15:return "";//Can_anchor_bottom
         case 16:return "";//Anchor_bottom
         case 17:return "";//Wrap
         case 18:return "";//Foreground
         case 19:return "";//Background
         case 20:return "";//Custom_background
         case 21:return "";//stop_handling
         case 22:return "";//debug_suspend
         case 23:return "";//DATA
         case 24:return "";//Has_vertical_scroll
         case 25:return "";//Has_horizontal_scroll
         case 26:return "";//Can_focus
         case 27:return F_options;
         case 28:return "";//Handle_tab
         case 29:return "";//Invalidated
         case 30:return "";//invalid_rect
         case 31:return "";//need_repaint
         case 32:return "";//detect_if_scharp
         case 33:return "";//yes_is_c_sharp
         case 34:return "";//Content_width
         case 35:return "";//Content_height
         case 36:return "";//Line_height
         case 37:return "";//h_scroll_set
         case 38:return "";//v_scroll_set
         case 39:return "";//buffer
         case 40:return "";//Buffer_oversize_w
         case 41:return "";//Buffer_oversize_h
         case 42:return "";//in_paint
         case 43:return "";//Canvas
         case 44:return "";//clip_next
         case 45:return "";//Cursor
         case 46:return "";//Pan_content
         case 47:return "";//Indicate_pan
         case 48:return "";//pos_start
         case 49:return "";//start_loc
         case 50:return "";//start
         case 51:return "";//is_mouse_down
         case 52:return "";//is_panning
         case 53:return "";//Pan_position
         case 54:return "";//prev_period
         case 55:return "";//prev_time
         case 56:return "";//prev_pos
         case 57:return "";//last_time
         case 58:return "";//last_pos
         case 59:return "";//event_count
         case 60:return "";//want_move
         case 61:return "";//frames_rest
         case 62:return "";//DATA
         case 63:return "";//Tabs
         case 64:return "";//Data_
         case 65:return "";//Highlight
         case 66:return "";//Color_highlight
         case 67:return "";//Current_tab
         case 68:return "";//need_move_to_view
         case 69:return "";//lmb_down
         case 70:return "";//x_down
         case 71:return "";//offset_down
         case 72:return "";//offset_x
         case 73:return "";//tabs_coord_x
         case 74:return "";//tabs_widths
         case 75:return "";//Drawing_tab
         case 76:return "";//Restrict_tab_width
         case 77:return "";//Ht
         case 78:return "";//shape
         case 79:return "";//start_offset
         case 80:return "";//end_offset
         case 81:return "";//DATA
         default:return "";
      }//index
   }//get_string
   /// <summary>
   /// Assigns Value only when the index names a single bool field and then returns true. For any
   /// other index it changes nothing and returns false, so callers can use the result to tell
   /// whether the index takes a bool. Index_in_array is ignored.
   /// </summary>
   public override bool RTTI_object_set_bool( int index, bool Value, int Index_in_array){
      switch (index) {
         case 0:return false;//Form_
         case 1:return false;//Alias
         case 2:return false;//Handle
         case 3:return false;//Parent_column
         case 4:return false;//local_caption
         // Example: set_bool(5, true, 0) sets F_local_hidden and returns true, while set_bool(4,
         // true, 0) returns false and leaves local_caption unchanged.
         case 5:F_local_hidden = Value; return true;
         case 6:F_local_disabled = Value; return true;
         case 7:return false;//local_bounds
         case 8:return false;//local_foreground
         case 9:return false;//local_background
         case 10:return false;//local_font_face
         case 11:return false;//local_font_size
         case 12:return false;//local_font_styles
         case 13:return false;//last_set_w
         case 14:return false;//last_set_h
         case 15:F_Can_anchor_bottom = Value; return true;
         case 16:F_Anchor_bottom = Value; return true;
         case 17:F_Wrap = Value; return true;
         case 18:return false;//Foreground
         case 19:return false;//Background
         case 20:F_Custom_background = Value; return true;
         case 21:F_stop_handling = Value; return true;
         case 22:return false;//debug_suspend
         case 23:return false;//DATA
         case 24:F_Has_vertical_scroll = Value; return true;
         case 25:F_Has_horizontal_scroll = Value; return true;
         case 26:F_Can_focus = Value; return true;
         case 27:return false;//options
         case 28:F_Handle_tab = Value; return true;
         case 29:F_Invalidated = Value; return true;
         case 30:return false;//invalid_rect
         case 31:F_need_repaint = Value; return true;
         case 32:F_detect_if_scharp = Value; return true;
         case 33:F_yes_is_c_sharp = Value; return true;
         case 34:return false;//Content_width
         case 35:return false;//Content_height
         case 36:return false;//Line_height
         case 37:return false;//h_scroll_set
         case 38:return false;//v_scroll_set
         case 39:return false;//buffer
         case 40:return false;//Buffer_oversize_w
         case 41:return false;//Buffer_oversize_h
         case 42:F_in_paint = Value; return true;
         case 43:return false;//Canvas
         case 44:return false;//clip_next
         case 45:return false;//Cursor
         case 46:F_Pan_content = Value; return true;
         case 47:F_Indicate_pan = Value; return true;
         case 48:return false;//pos_start
         case 49:return false;//start_loc
         case 50:return false;//start
         case 51:F_is_mouse_down = Value; return true;
         case 52:F_is_panning = Value; return true;
         case 53:return false;//Pan_position
         case 54:return false;//prev_period
         case 55:return false;//prev_time
         case 56:return false;//prev_pos
         case 57:return false;//last_time
         case 58:return false;//last_pos
         case 59:return false;//event_count
         case 60:return false;//want_move
         case 61:return false;//frames_rest
         case 62:return false;//DATA
         case 63:return false;//Tabs
         case 64:return false;//Data_
         case 65:return false;//Highlight
         case 66:return false;//Color_highlight
         case 67:return false;//Current_tab
         case 68:F_need_move_to_view = Value; return true;
         case 69:F_lmb_down = Value; return true;
         case 70:return false;//x_down
         case 71:return false;//offset_down
         case 72:return false;//offset_x
         case 73:return false;//tabs_coord_x
         case 74:return false;//tabs_widths
         case 75:return false;//Drawing_tab
         case 76:return false;//Restrict_tab_width
         case 77:return false;//Ht
         case 78:return false;//shape
         case 79:return false;//start_offset
         case 80:return false;//end_offset
         case 81:return false;//DATA
         default:return false;
      }//index
   }//set_bool
   /// <summary>
   /// Integer counterpart of set_bool. It accepts only the long-typed fields and the byte Cursor,
   /// returns true after storing, and returns false for every other index without touching state.
   /// </summary>
   public override bool RTTI_object_set_int( int index, long Value, int Index_in_array){
      switch (index) {
         case 0:return false;//Form_
         case 1:return false;//Alias
         case 2:F_Handle = Value; return true;
         case 3:return false;//Parent_column
         case 4:return false;//local_caption
         case 5:return false;//local_hidden
         case 6:return false;//local_disabled
         case 7:return false;//local_bounds
         case 8:F_local_foreground = Value; return true;
         case 9:F_local_background = Value; return true;
         case 10:return false;//local_font_face
         case 11:return false;//local_font_size
         case 12:return false;//local_font_styles
         case 13:return false;//last_set_w
         case 14:return false;//last_set_h
         case 15:return false;//Can_anchor_bottom
         case 16:return false;//Anchor_bottom
         case 17:return false;//Wrap
         case 18:F_Foreground = Value; return true;
         case 19:F_Background = Value; return true;
         case 20:return false;//Custom_background
         case 21:return false;//stop_handling
         case 22:F_debug_suspend = Value; return true;
         case 23:return false;//DATA
         case 24:return false;//Has_vertical_scroll
         case 25:return false;//Has_horizontal_scroll
         case 26:return false;//Can_focus
         case 27:return false;//options
         case 28:return false;//Handle_tab
         case 29:return false;//Invalidated
         case 30:return false;//invalid_rect
         case 31:return false;//need_repaint
         case 32:return false;//detect_if_scharp
         case 33:return false;//yes_is_c_sharp
         case 34:return false;//Content_width
         case 35:return false;//Content_height
         case 36:return false;//Line_height
         case 37:return false;//h_scroll_set
         case 38:return false;//v_scroll_set
         case 39:return false;//buffer
         case 40:F_Buffer_oversize_w = Value; return true;
         case 41:F_Buffer_oversize_h = Value; return true;
         case 42:return false;//in_paint
         case 43:return false;//Canvas
         case 44:return false;//clip_next
         // The cast keeps only the low 8 bits in C#'s default unchecked context, so a Value of 258
         // is stored as 2 and the method still reports success.
         case 45:F_Cursor = (byte)Value; return true;
         case 46:return false;//Pan_content
         case 47:return false;//Indicate_pan
         case 48:return false;//pos_start
         case 49:return false;//start_loc
         case 50:return false;//start
         case 51:return false;//is_mouse_down
         case 52:return false;//is_panning
         case 53:return false;//Pan_position
         case 54:return false;//prev_period
         case 55:return false;//prev_time
         case 56:return false;//prev_pos
         case 57:return false;//last_time
         case 58:return false;//last_pos
         case 59:F_event_count = Value; return true;
         case 60:return false;//want_move
         case 61:F_frames_rest = Value; return true;
         case 62:return false;//DATA
         case 63:return false;//Tabs
         case 64:return false;//Data_
         case 65:return false;//Highlight
         // Color_highlight, Current_tab and Drawing_tab are the only fields declared in this class
         // that accept integer assignment.
         case 66:F_Color_highlight = Value; return true;
         case 67:F_Current_tab = Value; return true;
         case 68:return false;//need_move_to_view
         case 69:return false;//lmb_down
         case 70:return false;//x_down
         case 71:return false;//offset_down
         case 72:return false;//offset_x
         case 73:return false;//tabs_coord_x
         case 74:return false;//tabs_widths
         case 75:F_Drawing_tab = Value; return true;
         case 76:return false;//Restrict_tab_width
         case 77:return false;//Ht
         case 78:return false;//shape
         case 79:return false;//start_offset
         case 80:return false;//end_offset
         case 81:return false;//DATA
         default:return false;
      }//index
   }//set_int
   /// <summary>
   /// Accepts only double fields and returns true after storing. No range check is applied, so for
   /// example a negative Restrict_tab_width or a NaN offset is stored as given.
   /// </summary>
   public override bool RTTI_object_set_real( int index, double Value, int Index_in_array){
      switch (index) {
         case 0:return false;//Form_
         case 1:return false;//Alias
         case 2:return false;//Handle
         case 3:return false;//Parent_column
         case 4:return false;//local_caption
         case 5:return false;//local_hidden
         case 6:return false;//local_disabled
         case 7:return false;//local_bounds
         case 8:return false;//local_foreground
         case 9:return false;//local_background
         case 10:return false;//local_font_face
         case 11:F_local_font_size = Value; return true;
         case 12:return false;//local_font_styles
         case 13:F_last_set_w = Value; return true;
         case 14:F_last_set_h = Value; return true;
         case 15:return false;//Can_anchor_bottom
         case 16:return false;//Anchor_bottom
         case 17:return false;//Wrap
         case 18:return false;//Foreground
         case 19:return false;//Background
         case 20:return false;//Custom_background
         case 21:return false;//stop_handling
         case 22:return false;//debug_suspend
         case 23:return false;//DATA
         case 24:return false;//Has_vertical_scroll
         case 25:return false;//Has_horizontal_scroll
         case 26:return false;//Can_focus
         case 27:return false;//options
         case 28:return false;//Handle_tab
         case 29:return false;//Invalidated
         case 30:return false;//invalid_rect
         case 31:return false;//need_repaint
         case 32:return false;//detect_if_scharp
         case 33:return false;//yes_is_c_sharp
         case 34:F_Content_width = Value; return true;
         case 35:F_Content_height = Value; return true;
         case 36:F_Line_height = Value; return true;
         case 37:F_h_scroll_set = Value; return true;
         case 38:F_v_scroll_set = Value; return true;
         case 39:return false;//buffer
         case 40:return false;//Buffer_oversize_w
         case 41:return false;//Buffer_oversize_h
         case 42:return false;//in_paint
         case 43:return false;//Canvas
         case 44:return false;//clip_next
         case 45:return false;//Cursor
         case 46:return false;//Pan_content
         case 47:return false;//Indicate_pan
         case 48:return false;//pos_start
         case 49:return false;//start_loc
         case 50:return false;//start
         case 51:return false;//is_mouse_down
         case 52:return false;//is_panning
         case 53:return false;//Pan_position
         case 54:F_prev_period = Value; return true;
         case 55:return false;//prev_time
         case 56:return false;//prev_pos
         case 57:return false;//last_time
         case 58:return false;//last_pos
         case 59:return false;//event_count
         case 60:return false;//want_move
         case 61:return false;//frames_rest
         case 62:return false;//DATA
         case 63:return false;//Tabs
         case 64:return false;//Data_
         case 65:return false;//Highlight
         case 66:return false;//Color_highlight
         case 67:return false;//Current_tab
         case 68:return false;//need_move_to_view
         case 69:return false;//lmb_down
         case 70:F_x_down = Value; return true;
         case 71:F_offset_down = Value; return true;
         case 72:F_offset_x = Value; return true;
         case 73:return false;//tabs_coord_x
         case 74:return false;//tabs_widths
         case 75:return false;//Drawing_tab
         case 76:F_Restrict_tab_width = Value; return true;
         case 77:F_Ht = Value; return true;
         case 78:return false;//shape
         case 79:F_start_offset = Value; return true;
         case 80:F_end_offset = Value; return true;
         case 81:return false;//DATA
         default:return false;
      }//index
   }//set_real
   /// <summary>
   /// Accepts only the six string fields that get_string also returns, so each index that can be
   /// written here can also be read back there.
   /// </summary>
   public override bool RTTI_object_set_string( int index, string Value, int Index_in_array){
      switch (index) {
         case 0:return false;
         case 1:F_Alias = Value;  return true;
         case 2:return false;
         case 3:F_Parent_column = Value;  return true;
         case 4:F_local_caption = Value;  return true;
         case 5:return false;
         case 6:return false;
         case 7:return false;
         case 8:return false;
         case 9:return false;
         case 10:F_local_font_face = Value;  return true;
         case 11:return false;
         case 12:F_local_font_styles = Value;  return true;
         case 13:return false;
         case 14:return false;
         case 15:return false;
         case 16:return false;
         case 17:return false;
         case 18:return false;
         case 19:return false;
         case 20:return false;
         case 21:return false;
         case 22:return false;
         case 23:return false;
         case 24:return false;
         case 25:return false;
         case 26:return false;
         case 27:F_options = Value;  return true;
         case 28:return false;
         case 29:return false;
         case 30:return false;
         case 31:return false;
         case 32:return false;
         case 33:return false;
         case 34:return false;
         case 35:return false;
         case 36:return false;
         case 37:return false;
         case 38:return false;
         case 39:return false;
         case 40:return false;
         case 41:return false;
         case 42:return false;
         case 43:return false;
         case 44:return false;
         case 45:return false;
         case 46:return false;
         case 47:return false;
         case 48:return false;
         case 49:return false;
         case 50:return false;
         case 51:return false;
         case 52:return false;
         case 53:return false;
         case 54:return false;
         case 55:return false;
         case 56:return false;
         case 57:return false;
         case 58:return false;
         case 59:return false;
         case 60:return false;
         case 61:return false;
         case 62:return false;
         case 63:return false;
         case 64:return false;
         case 65:return false;
         case 66:return false;
         case 67:return false;
         case 68:return false;
         case 69:return false;
         case 70:return false;
         case 71:return false;
         case 72:return false;
         case 73:return false;
         case 74:return false;
         case 75:return false;
         case 76:return false;
         case 77:return false;
         case 78:return false;
         case 79:return false;
         case 80:return false;
         case 81:return false;
      }
      // The switch has no default case, so indices outside 0 to 81 reach this return and report
      // failure, as in the other setters.
      return false;}//set_string
/// <summary>
/// Typed view of the inherited write reference. New points it at the object itself. On the none
/// object it points at the dummy, so writes made through Write on the none object land on the dummy
/// and the shared none object stays unchanged. The cast throws if write ever holds an object of
/// another class.
/// </summary>
new public C_Paint_tabs Write {
   get { return (C_Paint_tabs)write; }
   set { write = value; }
}//Write

public static int First_localize_item_C_Paint_tabs=0;
/// <summary>
/// Builds a fully initialized instance and returns its hard link; callers reach the object through
/// .Obj. The order matters: the constructor has already created the methods object, so Do can be
/// given its back-reference before the fields are filled.
/// </summary>
public static AL4.Ref_obj New() {
   C_Paint_tabs Result = new C_Paint_tabs();
   // The second constructor argument differs between the two links (0 for hard, 1 for weak);
   // New_nofields passes 2 for its hard link instead.
   Result.hard_link = new AL4.Ref_obj(Result,0);
   Result.weak_link = new AL4.Ref_obj(Result,1);
   // Self-reference: ordinary instances are written in place through Write/write.
   Result.Write = Result;
   // The methods object receives the object reached through the weak link as its owner reference.
   Result.Do.This_obj = Result.weak_link.Obj;
   // Simple fields (numbers, strings, flags) first, then objects and arrays. The two steps touch
   // different fields, but both must run before the link is returned, or the arrays would still be
   // null.
   Do_init_fields_simple(Result);Do_init_fields_not_simple(Result);
   return Result.hard_link;
}//New
/// <summary>
/// Sets every scalar field, both inherited and declared here, to its starting value. Strings start
/// empty rather than null, so getters such as get_string return "" before anything is assigned.
/// </summary>
public static void Do_init_fields_simple(C_Paint_tabs Result) {//simple: num str ref flags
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
      // Foreground and Background get distinct negative defaults, unlike the other numeric fields,
      // which start at 0.
      Result.F_Foreground = -1;
      Result.F_Background = -2;
      Result.F_Custom_background = false;
      Result.F_stop_handling = false;
      Result.F_debug_suspend = 0;
      Result.F_Has_vertical_scroll = false;
      Result.F_Has_horizontal_scroll = false;
      Result.F_Can_focus = false;
      Result.F_options = "";
      // Handle_tab is the only flag that starts true; every other bool starts false.
      Result.F_Handle_tab = true;
      Result.F_Invalidated = false;
      Result.F_need_repaint = false;
      Result.F_detect_if_scharp = false;
      Result.F_yes_is_c_sharp = false;
      Result.F_Content_width = 0;
      Result.F_Content_height = 0;
      // Line_height starts at 1 instead of 0.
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
      // Fixed initial highlight color value; RTTI_object_set_int at index 66 can replace it.
      Result.F_Color_highlight = 4278190335;
      Result.F_Current_tab = 0;
      Result.F_need_move_to_view = false;
      Result.F_lmb_down = false;
      Result.F_x_down = 0;
      Result.F_offset_down = 0;
      Result.F_offset_x = 0;
      Result.F_Drawing_tab = 0;
      // Restrict_tab_width starts at 100, so a new control has a non-zero value here before any
      // caller sets one.
      Result.F_Restrict_tab_width = 100;
      Result.F_Ht = 0;
      Result.F_start_offset = 0;
      Result.F_end_offset = 0;
} //Do_init_fields_simple
/// <summary>
/// Gives every object and array field a non-null value. Shared references (form, bitmap, canvas)
/// point at their class's none object, while geometry and date-time values each get a fresh
/// instance, so two controls never share one mutable rectangle or point.
/// </summary>
public static void Do_init_fields_not_simple(C_Paint_tabs Result) {//not_simple: obj arr buf map
      // Form_ starts at the shared C_Form none object instead of null.
      Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;//C_Form ref
      Result.F_local_bounds = C_Geometry.St_rect.New();//St_rect Obj
      Result.F_invalid_rect = C_Geometry.St_rect.New();//St_rect Obj
      Result.F_buffer = C_Bitmap.NoneObj_C_Bitmap.hard_link;//C_Bitmap ref
      Result.F_Canvas = C_Canvas.NoneObj_C_Canvas.hard_link;//C_Canvas ref
      Result.F_clip_next = C_Geometry.St_rect.New();//St_rect Obj
      Result.F_pos_start = C_Geometry.St_point.New();//St_point Obj
      Result.F_start_loc = C_Geometry.St_point.New();//St_point Obj
      // Each date-time field gets its own new St_date_time instance rather than a shared one.
      Result.F_start = C_Date_time.St_date_time.New();//St_date_time Obj
      Result.F_Pan_position = C_Geometry.St_point.New();//St_point Obj
      Result.F_prev_time = C_Date_time.St_date_time.New();//St_date_time Obj
      Result.F_prev_pos = C_Geometry.St_point.New();//St_point Obj
      Result.F_last_time = C_Date_time.St_date_time.New();//St_date_time Obj
      Result.F_last_pos = C_Geometry.St_point.New();//St_point Obj
      Result.F_want_move = C_Geometry.St_point.New();//St_point Obj
      // All five arrays start empty. The two object arrays carry a none default element, so unset
      // slots read as none objects instead of null.
      Result.F_Tabs = new AL4.DynAStr();//DynAStr
      Result.F_Data_ = new AL4.DynAObjWeak(AL4.AL4_object.NoneObj_AL4_object.hard_link );
      Result.F_Highlight = new AL4.DynABool();//DynABool
      Result.F_tabs_coord_x = new AL4.DynAReal();//DynAReal
      Result.F_tabs_widths = new AL4.DynAReal();//DynAReal
      Result.F_shape = new AL4.DynAObjHard(C_Geometry.St_point.NoneObj_St_point.hard_link );
} //Do_init_fields_not_simple
/// <summary>
/// Creates an instance with links and Write set up, but without field defaults. Reference and array
/// fields keep C#'s null and numbers keep zero, which is why only the none and dummy objects are
/// built this way.
/// </summary>
public static AL4.Ref_obj New_nofields() {
   C_Paint_tabs Result = new C_Paint_tabs();
   // The hard link is created with 2, where New uses 0.
   Result.hard_link = new AL4.Ref_obj(Result,2);
   Result.weak_link = new AL4.Ref_obj(Result,1);
   Result.Write = Result;
   Result.Do.This_obj = Result.weak_link.Obj;
   return Result.hard_link;
}//New_nofields
/// <summary>
/// Same as New, then registers the new object as owned by owner before returning the hard link.
/// </summary>
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
   AL4.Ref_obj Result = New();
   Result.Obj.Owned_by(owner);
   return Result; }//new_owned
/// <summary>
/// Shared placeholder instance of this class; it stays null until init_class_C_Paint_tabs runs.
/// </summary>
public static C_Paint_tabs NoneObj_C_Paint_tabs;
/// <summary>
/// Receives writes aimed at the none object, via NoneObj_C_Paint_tabs.write.
/// </summary>
public static C_Paint_tabs DummyObj_C_Paint_tabs;
/// <summary>
/// One-time class setup that must run before any code reads NoneObj_C_Paint_tabs, including
/// NONE_obj_instance and M_New_paint_tabs, which would otherwise dereference null.
/// </summary>
public static void init_class_C_Paint_tabs() {
   //create none object
   NoneObj_C_Paint_tabs = (C_Paint_tabs)New_nofields().Obj;
   // The none object's hard link count is set to -1, a value ordinary links, created through New,
   // do not start with.
   NoneObj_C_Paint_tabs.hard_link.Count = -1;
   // Flags this instance as the none object, so shared code can check for it.
   NoneObj_C_Paint_tabs.Is_NONE_object = true;
   DummyObj_C_Paint_tabs = (C_Paint_tabs)New_nofields().Obj;
   // Redirects writes through the none object to the dummy, so code that writes through write on a
   // none reference changes the dummy and leaves the shared none object as it was.
   NoneObj_C_Paint_tabs.write = DummyObj_C_Paint_tabs;
   // Both placeholder objects replace the methods object the constructor created with a
   // Noneclass_C_Paint_tabs bound to themselves, so method calls on them go to that object
   // instead.
   NoneObj_C_Paint_tabs.DO = new Noneclass_C_Paint_tabs(NoneObj_C_Paint_tabs);
   DummyObj_C_Paint_tabs.DO = new Noneclass_C_Paint_tabs(DummyObj_C_Paint_tabs);}//init_class_C_Paint_tabs
/// <summary>
/// Gives the base class's none object, used when a none value is needed at the C_Paintbox level.
/// </summary>
public override AL4.AL4_object NONE_base_obj() {return C_Paintbox.NoneObj_C_Paintbox ; }//none_base_obj
/// <summary>
/// Gives this class's none object as a hard link; valid only after init_class_C_Paint_tabs.
/// </summary>
public override AL4.Ref_obj NONE_obj_instance() {return NoneObj_C_Paint_tabs.hard_link; }//NONE_obj_instance
/// <summary>
/// Typed view of the inherited DO field. It hides the base Do, so calls through a C_Paint_tabs
/// reference reach Methods_C_Paint_tabs members; the cast throws if DO holds another type.
/// </summary>
new public Methods_C_Paint_tabs Do {
   get {return (Methods_C_Paint_tabs) DO;}
}
/// <summary>
/// Every instance, placeholders included, starts with its own methods object; New and New_nofields
/// then give that object its owner reference.
/// </summary>
public C_Paint_tabs() { DO = new Methods_C_Paint_tabs(this); }
} //class
} //ns
