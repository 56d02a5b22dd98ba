/*
 * Builds button-like controls whose face is drawn from a short text program of turtle moves, and
 * carries the index-based metadata through which the runtime reads and writes the control's
 * fields. M_Paint_turtle takes a canvas, a St_turtle_data record (target rectangle, colors, pen,
 * border, button count) and a command string. It runs the string twice through M_turtle_commands:
 * first to fill polygons, then to stroke lines. It then frames each button segment according to
 * the border style. M_turtle_commands keeps the turtle state in slot 0 of a shared array, calls
 * M_move_turtle for each numeric step, and calls itself to replay groups; M_move_turtle maps the
 * turtle's percentage coordinates to canvas pixels and draws. Canvas colors, brush and pen width
 * are saved before each change and restored in finally blocks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AL4;
namespace AL4_project {
/// <summary>
/// A C_Paintbox subclass. Its own fields sit at RTTI indexes 63 to 73, after the entries it shares
/// with its base classes; Names_E_border labels the four border values 0 to 3 that M_Paint_turtle
/// switches on.
/// </summary>
public class C_Paint_turtle : C_Paintbox
{
/// <summary>
/// Typed view of the inherited write reference; New points it back at the object itself, while the
/// NONE object's write points at the dummy instead.
/// </summary>
public new C_Paint_turtle Write { get { return (C_Paint_turtle)write; } set{write = value;} }
/// <summary>
/// Creates a live instance. Write and Do.This_obj are wired to the object itself before any field
/// is set, and the simple defaults are applied before the reference-typed ones. The caller receives
/// the hard link.
/// </summary>
public static Ref_obj New() {C_Paint_turtle Result; Result = new C_Paint_turtle(); Result.hard_link = new Ref_obj(Result,0); Result.weak_link = new Ref_obj(Result,1); Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj; Do_init_fields_simple(Result); Do_init_fields_not_simple(Result); return Result.hard_link; }
/// <summary>
/// Writes the default value of every scalar and string field the class exposes. This includes the
/// inherited ones, so a fresh object never relies on whatever the base initializers left behind.
/// </summary>
public new static void Do_init_fields_simple(C_Paint_turtle Result) {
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
Result.F_Foreground = -1L;
Result.F_Background = -2L;
Result.F_Custom_background = false;
Result.F_stop_handling = false;
Result.F_debug_suspend = 0L;
Result.F_Has_vertical_scroll = false;
Result.F_Has_horizontal_scroll = false;
Result.F_Can_focus = false;
Result.F_options = "";
Result.F_Handle_tab = true;
Result.F_Invalidated = false;
Result.F_need_repaint = false;
Result.F_detect_if_scharp = false;
Result.F_yes_is_c_sharp = false;
Result.F_Content_width = 0.0;
Result.F_Content_height = 0.0;
Result.F_Line_height = 1.0;
Result.F_h_scroll_set = 0.0;
Result.F_v_scroll_set = 0.0;
Result.F_Buffer_oversize_w = 0L;
Result.F_Buffer_oversize_h = 0L;
Result.F_in_paint = false;
Result.F_Cursor = (byte)0;
Result.F_Pan_content = false;
Result.F_Indicate_pan = false;
Result.F_is_mouse_down = false;
Result.F_is_panning = false;
Result.F_prev_period = 0.0;
Result.F_event_count = 0L;
Result.F_frames_rest = 0L;
Result.F_Border = (byte)0;
Result.F_Command = "";
Result.F_Current = "";
Result.F_like_button = false;
// M_New_paint_turtle_button overwrites F_Ink with a system color right after construction.
// F_Fill_disabled stays 0 here, and a fill-disabled value of 0 fails the mask test in
// M_Paint_turtle, which then skips the fill pass for a disabled button.
Result.F_Ink = 4278190080L;
Result.F_Ink_disabled = -7829368L;
Result.F_Fill = 4290822336L;
Result.F_Fill_disabled = 0L;
Result.F_Pen_width = 1.0;
}
/// <summary>
/// Gives every object-typed field a value: either a link to the matching class's shared NONE object
/// or a freshly created structure. Later code can then dereference these fields without a null
/// check.
/// </summary>
public new static void Do_init_fields_not_simple(C_Paint_turtle Result) {
// Form_, buffer and Canvas start as links to the NONE objects of their classes. A real form is
// attached later through Object_assign_weak in M_New_paint_turtle_button.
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
// Starts empty; its element count is what RTTI_object_info_field reports for index 65.
Result.F_Subbuttons = new DynAStr();
}
/// <summary>
/// Like New, but skips field initialisation and passes 2 rather than 0 when building the hard link.
/// init_class_C_Paint_turtle uses it to build the NONE and dummy objects.
/// </summary>
public static Ref_obj New_nofields() {C_Paint_turtle Result; Result = new C_Paint_turtle(); Result.hard_link = new Ref_obj(Result,2); Result.weak_link = new Ref_obj(Result,1); Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj; return Result.hard_link; }
/// <summary>
/// Creates an initialised instance and registers the given owner on it before returning the hard
/// link.
/// </summary>
public static Ref_obj New_owned(Ref_obj owner) {Ref_obj Result; Result = New(); Result.Obj.Owned_by(owner); return Result; }
public static int First_localize_item_C_Paint_turtle;
/// <summary>
/// Must run once before anything reads NoneObj_C_Paint_turtle; M_New_paint_turtle_button starts
/// from that object's hard link, and NONE_obj_instance returns it.
/// </summary>
public new static void init_class_C_Paint_turtle() {NoneObj_C_Paint_turtle = (C_Paint_turtle)New_nofields().Obj; 
// A reference count of -1 marks the NONE object's hard link apart from the links of ordinary
// instances.
NoneObj_C_Paint_turtle.hard_link.Count = -1; 
NoneObj_C_Paint_turtle.Is_NONE_object = true;
DummyObj_C_Paint_turtle = (C_Paint_turtle)(New_nofields().Obj); 
// Redirects writes made through the NONE object's write reference to the dummy, so such writes
// leave the shared NONE object's fields unchanged.
NoneObj_C_Paint_turtle.write = DummyObj_C_Paint_turtle;
// Both special objects get a Noneclass method table in place of the Methods_C_Paint_turtle table
// that the constructor installed.
NoneObj_C_Paint_turtle.DO = new Noneclass_C_Paint_turtle(NoneObj_C_Paint_turtle); 
DummyObj_C_Paint_turtle.DO = new Noneclass_C_Paint_turtle(DummyObj_C_Paint_turtle); }
public static C_Paint_turtle NoneObj_C_Paint_turtle;
public static C_Paint_turtle DummyObj_C_Paint_turtle;
/// <summary>
/// The NONE object of the parent class C_Paintbox, used as this class's base NONE object.
/// </summary>
public override AL4_object NONE_base_obj(){ return C_Paintbox.NoneObj_C_Paintbox; }
public override Ref_obj NONE_obj_instance(){ return NoneObj_C_Paint_turtle.hard_link; }
/// <summary>
/// Labels for border values 0 to 3, in index order. The same four values are the cases of the
/// border switch in M_Paint_turtle.
/// </summary>
public static string[] Names_E_border = {"'NONE'","'FLAT'","'RAISED'","'SUNKEN'"};
/// <summary>
/// Shared by every instance. The static constructor fills it with a single empty string, and RTTI
/// indexes 23, 62 and 73 report its Count.
/// </summary>
public new static FixAStr DATA;
/// <summary>
/// Typed access to the method table; the cast holds because the instance constructor stores a
/// Methods_C_Paint_turtle in DO.
/// </summary>
public new Methods_C_Paint_turtle Do { get { return (Methods_C_Paint_turtle)DO; } }
public override int RTTI_object_type(){return 44;}
/// <summary>
/// Must match the highest index handled by the RTTI switches below plus one: indexes 0 to 73 give
/// 74 fields.
/// </summary>
public override int RTTI_object_field_count(){return 74;}
/// <summary>
/// Maps a field index to its name. The name DATA appears at three indexes, 23, 62 and 73, and any
/// index outside 0 to 73 yields an empty string.
/// </summary>
public override string RTTI_object_field_name(int index){
switch(index) {
case 0:return "Form_";
case 1:return "Alias";
case 2:return "Handle";
case 3:return "Parent_column";
case 4:return "local_caption";
case 5:return "local_hidden";
case 6:return "local_disabled";
case 7:return "local_bounds";
case 8:return "local_foreground";
case 9:return "local_background";
case 10:return "local_font_face";
case 11:return "local_font_size";
case 12:return "local_font_styles";
case 13:return "last_set_w";
case 14:return "last_set_h";
case 15:return "Can_anchor_bottom";
case 16:return "Anchor_bottom";
case 17:return "Wrap";
case 18:return "Foreground";
case 19:return "Background";
case 20:return "Custom_background";
case 21:return "stop_handling";
case 22:return "debug_suspend";
case 23:return "DATA";
case 24:return "Has_vertical_scroll";
case 25:return "Has_horizontal_scroll";
case 26:return "Can_focus";
case 27:return "options";
case 28:return "Handle_tab";
case 29:return "Invalidated";
case 30:return "invalid_rect";
case 31:return "need_repaint";
case 32:return "detect_if_scharp";
case 33:return "yes_is_c_sharp";
case 34:return "Content_width";
case 35:return "Content_height";
case 36:return "Line_height";
case 37:return "h_scroll_set";
case 38:return "v_scroll_set";
case 39:return "buffer";
case 40:return "Buffer_oversize_w";
case 41:return "Buffer_oversize_h";
case 42:return "in_paint";
case 43:return "Canvas";
case 44:return "clip_next";
case 45:return "Cursor";
case 46:return "Pan_content";
case 47:return "Indicate_pan";
case 48:return "pos_start";
case 49:return "start_loc";
case 50:return "start";
case 51:return "is_mouse_down";
case 52:return "is_panning";
case 53:return "Pan_position";
case 54:return "prev_period";
case 55:return "prev_time";
case 56:return "prev_pos";
case 57:return "last_time";
case 58:return "last_pos";
case 59:return "event_count";
case 60:return "want_move";
case 61:return "frames_rest";
case 62:return "DATA";
case 63:return "Border";
case 64:return "Command";
case 65:return "Subbuttons";
case 66:return "Current";
case 67:return "like_button";
case 68:return "Ink";
case 69:return "Ink_disabled";
case 70:return "Fill";
case 71:return "Fill_disabled";
case 72:return "Pen_width";
case 73:return "DATA";
default: return "";
}

}
/// <summary>
/// Returns a constant per field index and query code What; any index or What not listed falls
/// through to the final return 0. Only the array-like entries vary at run time: the three DATA
/// indexes and Subbuttons return a live element count for What 4.
/// </summary>
public override int RTTI_object_info_field(int index, int What){
switch(index) {
case 0:{
switch(What) {
case 0:return 27;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 1:{
switch(What) {
case 0:return 5;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 2:{
switch(What) {
case 0:return 3;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 3:{
switch(What) {
case 0:return 5;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 4:{
switch(What) {
case 0:return 5;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 5:{
switch(What) {
case 0:return 117;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 6:{
switch(What) {
case 0:return 117;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 7:{
switch(What) {
case 0:return 165;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 8:{
switch(What) {
case 0:return 3;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 9:{
switch(What) {
case 0:return 3;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 10:{
switch(What) {
case 0:return 5;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 11:{
switch(What) {
case 0:return 4;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 12:{
switch(What) {
case 0:return 5;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 13:{
switch(What) {
case 0:return 4;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 14:{
switch(What) {
case 0:return 4;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 15:{
switch(What) {
case 0:return 117;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 16:{
switch(What) {
case 0:return 117;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 17:{
switch(What) {
case 0:return 117;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 18:{
switch(What) {
case 0:return 3;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 19:{
switch(What) {
case 0:return 3;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 20:{
switch(What) {
case 0:return 117;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 21:{
switch(What) {
case 0:return 117;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 22:{
switch(What) {
case 0:return 3;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 23:{
switch(What) {
case 0:return 5;
case 1:return 1;
case 2:return 1;
case 3:return 1;
// Reads the static DATA array, so every instance reports the same count here and at indexes 62 and
// 73.
case 4:return DATA.Count;
}
break;
}
case 24:{
switch(What) {
case 0:return 117;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 25:{
switch(What) {
case 0:return 117;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 26:{
switch(What) {
case 0:return 117;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 27:{
switch(What) {
case 0:return 5;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 28:{
switch(What) {
case 0:return 117;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 29:{
switch(What) {
case 0:return 117;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 30:{
switch(What) {
case 0:return 165;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 31:{
switch(What) {
case 0:return 117;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 32:{
switch(What) {
case 0:return 117;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 33:{
switch(What) {
case 0:return 117;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 34:{
switch(What) {
case 0:return 4;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 35:{
switch(What) {
case 0:return 4;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 36:{
switch(What) {
case 0:return 4;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 37:{
switch(What) {
case 0:return 4;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 38:{
switch(What) {
case 0:return 4;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 39:{
switch(What) {
case 0:return 56;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 40:{
switch(What) {
case 0:return 3;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 41:{
switch(What) {
case 0:return 3;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 42:{
switch(What) {
case 0:return 117;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 43:{
switch(What) {
case 0:return 52;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 44:{
switch(What) {
case 0:return 165;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 45:{
switch(What) {
case 0:return 148;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 46:{
switch(What) {
case 0:return 117;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 47:{
switch(What) {
case 0:return 117;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 48:{
switch(What) {
case 0:return 164;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 49:{
switch(What) {
case 0:return 164;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 50:{
switch(What) {
case 0:return 171;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 51:{
switch(What) {
case 0:return 117;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 52:{
switch(What) {
case 0:return 117;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 53:{
switch(What) {
case 0:return 164;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 54:{
switch(What) {
case 0:return 4;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 55:{
switch(What) {
case 0:return 171;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 56:{
switch(What) {
case 0:return 164;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 57:{
switch(What) {
case 0:return 171;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 58:{
switch(What) {
case 0:return 164;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 59:{
switch(What) {
case 0:return 3;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 60:{
switch(What) {
case 0:return 164;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 61:{
switch(What) {
case 0:return 3;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 62:{
switch(What) {
case 0:return 5;
case 1:return 1;
case 2:return 1;
case 3:return 1;
case 4:return DATA.Count;
}
break;
}
case 63:{
switch(What) {
case 0:return 149;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 64:{
switch(What) {
case 0:return 5;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 65:{
switch(What) {
case 0:return 5;
case 1:return 1;
case 2:return 0;
case 3:return 1;
// Unlike the DATA entries, this count is per instance: it is the current length of this object's
// Subbuttons list.
case 4:return F_Subbuttons.Count;
}
break;
}
case 66:{
switch(What) {
case 0:return 5;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 67:{
switch(What) {
case 0:return 117;
case 1:return 0;
case 2:return 0;
case 3:return 0;
case 4:return 0;
}
break;
}
case 68:{
switch(What) {
case 0:return 3;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 69:{
switch(What) {
case 0:return 3;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 70:{
switch(What) {
case 0:return 3;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 71:{
switch(What) {
case 0:return 3;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 72:{
switch(What) {
case 0:return 4;
case 1:return 0;
case 2:return 0;
case 3:return 1;
case 4:return 0;
}
break;
}
case 73:{
switch(What) {
case 0:return 5;
case 1:return 1;
case 2:return 1;
case 3:return 1;
case 4:return DATA.Count;
}
break;
}
}
// Reached by every break above and by unknown indexes, so unlisted combinations read as 0.
return 0;
}
/// <summary>
/// Returns the field's text for the string-typed fields only (indexes 1, 3, 4, 10, 12, 27, 64 and
/// 66). Every other index, including the DATA entries, yields an empty string, and Index_in_array
/// is not consulted.
/// </summary>
public override string RTTI_object_get_string(int index, int Index_in_array){
switch(index) {
case 0:
return "";
case 1:
return F_Alias;
case 2:
return "";
case 3:
return F_Parent_column;
case 4:
return F_local_caption;
case 5:
return "";
case 6:
return "";
case 7:
return "";
case 8:
return "";
case 9:
return "";
case 10:
return F_local_font_face;
case 11:
return "";
case 12:
return F_local_font_styles;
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
return "";
case 26:
return "";
case 27:
return F_options;
case 28:
return "";
case 29:
return "";
case 30:
return "";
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
return "";
case 48:
return "";
case 49:
return "";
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
return "";
case 60:
return "";
case 61:
return "";
case 62:
return "";
case 63:
return "";
case 64:
return F_Command;
case 65:
return "";
case 66:
return F_Current;
case 67:
return "";
case 68:
return "";
case 69:
return "";
case 70:
return "";
case 71:
return "";
case 72:
return "";
case 73:
return "";
default: return "";
}

}
/// <summary>
/// Assigns Value only when the index names a bool field and returns true. For any other index it
/// returns false and changes nothing, so callers can use the result to detect a type mismatch.
/// </summary>
public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array){
switch(index) {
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
F_local_hidden = Value; return true;
case 6:
F_local_disabled = Value; return true;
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
F_Can_anchor_bottom = Value; return true;
case 16:
F_Anchor_bottom = Value; return true;
case 17:
F_Wrap = Value; return true;
case 18:
return false;
case 19:
return false;
case 20:
F_Custom_background = Value; return true;
case 21:
F_stop_handling = Value; return true;
case 22:
return false;
case 23:
return false;
case 24:
F_Has_vertical_scroll = Value; return true;
case 25:
F_Has_horizontal_scroll = Value; return true;
case 26:
F_Can_focus = Value; return true;
case 27:
return false;
case 28:
F_Handle_tab = Value; return true;
case 29:
F_Invalidated = Value; return true;
case 30:
return false;
case 31:
F_need_repaint = Value; return true;
case 32:
F_detect_if_scharp = Value; return true;
case 33:
F_yes_is_c_sharp = Value; return true;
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
F_in_paint = Value; return true;
case 43:
return false;
case 44:
return false;
case 45:
return false;
case 46:
F_Pan_content = Value; return true;
case 47:
F_Indicate_pan = Value; return true;
case 48:
return false;
case 49:
return false;
case 50:
return false;
case 51:
F_is_mouse_down = Value; return true;
case 52:
F_is_panning = Value; return true;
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
F_like_button = Value; return true;
case 68:
return false;
case 69:
return false;
case 70:
return false;
case 71:
return false;
case 72:
return false;
case 73:
return false;
default: return false;
}

}
/// <summary>
/// Accepts only the long and byte fields; every other index returns false and leaves the object
/// unchanged.
/// </summary>
public override bool RTTI_object_set_int(int index, long Value, int Index_in_array){
switch(index) {
case 0:
return false;
case 1:
return false;
case 2:
F_Handle = Value; return true;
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
F_local_foreground = Value; return true;
case 9:
F_local_background = Value; return true;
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
F_Foreground = Value; return true;
case 19:
F_Background = Value; return true;
case 20:
return false;
case 21:
return false;
case 22:
F_debug_suspend = Value; return true;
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
F_Buffer_oversize_w = Value; return true;
case 41:
F_Buffer_oversize_h = Value; return true;
case 42:
return false;
case 43:
return false;
case 44:
return false;
case 45:
// The byte cast keeps only the low 8 bits, so a Value of 300 is stored as 44; Border at index 63
// behaves the same way.
F_Cursor = (byte)Value; return true;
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
F_event_count = Value; return true;
case 60:
return false;
case 61:
F_frames_rest = Value; return true;
case 62:
return false;
case 63:
F_Border = (byte)Value; return true;
case 64:
return false;
case 65:
return false;
case 66:
return false;
case 67:
return false;
case 68:
F_Ink = Value; return true;
case 69:
F_Ink_disabled = Value; return true;
case 70:
F_Fill = Value; return true;
case 71:
F_Fill_disabled = Value; return true;
case 72:
return false;
case 73:
return false;
default: return false;
}

}
/// <summary>
/// Accepts only the double fields, for example Pen_width at index 72. Other indexes return false
/// without writing.
/// </summary>
public override bool RTTI_object_set_real(int index, double Value, int Index_in_array){
switch(index) {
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
F_local_font_size = Value; return true;
case 12:
return false;
case 13:
F_last_set_w = Value; return true;
case 14:
F_last_set_h = Value; return true;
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
F_Content_width = Value; return true;
case 35:
F_Content_height = Value; return true;
case 36:
F_Line_height = Value; return true;
case 37:
F_h_scroll_set = Value; return true;
case 38:
F_v_scroll_set = Value; return true;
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
F_prev_period = Value; return true;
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
case 72:
F_Pen_width = Value; return true;
case 73:
return false;
default: return false;
}

}
/// <summary>
/// Stores Value into the string fields and returns true; every other index returns false and leaves
/// the object unchanged.
/// </summary>
public override bool RTTI_object_set_string(int index, string Value, int Index_in_array){
switch(index) {
case 0:
return false;
case 1:
F_Alias = Value; 
return true;
case 2:
return false;
case 3:
F_Parent_column = Value; 
return true;
case 4:
F_local_caption = Value; 
return true;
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
F_local_font_face = Value; 
return true;
case 11:
return false;
case 12:
F_local_font_styles = Value; 
return true;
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
return false;
case 26:
return false;
case 27:
F_options = Value; 
return true;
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
F_Command = Value; 
return true;
case 65:
return false;
case 66:
F_Current = Value; 
return true;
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
case 72:
return false;
case 73:
return false;
}

// Reached only for indexes outside 0 to 73.
return false;
}
// Instance fields.
public byte F_Border;
/// <summary>
/// Dynamic string list whose length RTTI index 65 reports.
/// </summary>
public DynAStr F_Subbuttons;
/// <summary>
/// Set to true by M_New_paint_turtle_button.
/// </summary>
public bool F_like_button;
/// <summary>
/// Color values kept as long. Ink and Ink_disabled mirror the St_turtle_data fields that
/// M_Paint_turtle uses for stroking lines.
/// </summary>
public long F_Ink;
public long F_Ink_disabled;
public long F_Fill;
public long F_Fill_disabled;
/// <summary>
/// Mirrors St_turtle_data.f_Pen_width, which M_Paint_turtle copies onto the canvas during the line
/// pass.
/// </summary>
public double F_Pen_width;
/// <summary>
/// Turtle program text. M_New_paint_turtle_button stores it upper-cased, because the command switch
/// matches upper-case letters only.
/// </summary>
public string F_Command = "";
/// <summary>
/// String counterpart of the numeric St_turtle_data.f_Current; RTTI index 66 reads and writes it.
/// </summary>
public string F_Current = "";
//Class constructor.
public C_Paint_turtle()
{
// Every instance, including those from New_nofields, starts with its own Methods_C_Paint_turtle
// table. init_class replaces it only on the NONE and dummy objects.
DO = new Methods_C_Paint_turtle(this);}
/// <summary>
/// Runs once, before the class is first used, and sets the shared static state that
/// RTTI_object_info_field reads.
/// </summary>
static C_Paint_turtle()
{
First_localize_item_C_Paint_turtle = (int)(0);
DATA = new FixAStr(new string[]{""});
}
//Class creator.
public new static Ref_obj M_New_paint_turtle_button(Ref_obj X_Parent, string X_Alias, string X_Commands)
{
// Starts from the NONE link so that Object_assign_hard always has a valid previous reference to
// release when the new object is assigned.
Ref_obj v_buttn; 
v_buttn = NoneObj_C_Paint_turtle.hard_link;
AL4_object.Object_assign_hard(ref v_buttn, C_Paint_turtle.New().Obj);
// A weak link to the parent form, so the button does not hold the form with a hard reference.
AL4_object.Object_assign_weak(ref ((C_Paint_turtle)v_buttn.Obj.write).F_Form_, X_Parent.Obj);
((C_Paint_turtle)v_buttn.Obj.write).F_Alias = X_Alias;
((C_Paint_turtle)v_buttn.Obj.write).F_Command = C_String_functions.M_Upper(X_Commands);
((C_Paint_turtle)v_buttn.Obj.write).F_Has_vertical_scroll = false;
((C_Paint_turtle)v_buttn.Obj.write).F_Has_horizontal_scroll = false;
((C_Paint_turtle)v_buttn.Obj.write).F_like_button = true;
((C_Control)v_buttn.Obj).Do.CONSTRUCT();
((C_Paint_turtle)v_buttn.Obj).Do.M_Set_background(C_Canvas.M_System_color(4));
((C_Paint_turtle)v_buttn.Obj.write).F_Custom_background = false;
((C_Paint_turtle)v_buttn.Obj.write).F_Ink = C_Canvas.M_System_color(5);
((C_Paint_turtle)v_buttn.Obj).Do.M_Set_content_size(24, 24);
((C_Paint_turtle)v_buttn.Obj).Do.M_Set_border(2);
((C_Paint_turtle)v_buttn.Obj.write).F_Pan_content = false;
((C_Paint_turtle)v_buttn.Obj).Do.M_Set_size(18, 18);
// The button's fields are set before CONSTRUCT is called; background, content size, border and
// size are applied through the method table afterwards. The command string is upper-cased here
// because M_turtle_commands only recognises upper-case letters.
return v_buttn;
}//Class method 'M_New_paint_turtle_button'

// `Paint_turtle` is used with `Paintbox` and `Canvas` class instances to draw buttons drawn as turtle graphics movements.
public static void M_Paint_turtle(
Ref_obj X_C, 
Ref_obj X_Data, 
string X_Seq)
{
// The canvas foreground and background captured here are the colors the border code draws with
// after the two turtle passes have changed the canvas.
long v_prev_foreground = 0L; 
long v_prev_background = 0L; 
Ref_obj v_bounds = C_Geometry.St_rect.New(); 
Ref_obj v_data = C_Paint_turtle.St_turtle_data.New(); 
// One-element array that hands the turtle state to M_turtle_commands and receives it back. Its
// NONE element is the default for empty slots.
DynAObjHard v_inst_list = new DynAObjHard(C_Paint_turtle.St_turtle_data.NoneObj_St_turtle_data.hard_link); 
long v_button_sz = 0L; 
long v_i = 0L; 
double v_left = 0.0; 
double v_top = 0.0; 
double v_width = 0.0; 
double v_height = 0.0; 
byte v_my_border = 0; 
long v_prev_background_2 = 0L; 
byte v_prev_brush = 0; 
Ref_obj v_rect_2 = C_Geometry.St_rect.New(); 
Ref_obj v_rect_3 = C_Geometry.St_rect.New(); 
Ref_obj v_rect_4 = C_Geometry.St_rect.New(); 
Ref_obj v_rect_5 = C_Geometry.St_rect.New(); 
Ref_obj v_rect_6 = C_Geometry.St_rect.New(); 
Ref_obj v_point1 = C_Geometry.St_point.New(); 
Ref_obj v_point2 = C_Geometry.St_point.New(); 
Ref_obj v_point3 = C_Geometry.St_point.New(); 
Ref_obj v_point4 = C_Geometry.St_point.New(); 
Ref_obj v_point5 = C_Geometry.St_point.New(); 
Ref_obj v_point6 = C_Geometry.St_point.New(); 
Ref_obj v_point7 = C_Geometry.St_point.New(); 
Ref_obj v_point8 = C_Geometry.St_point.New(); 
Ref_obj v_rect_7 = C_Geometry.St_rect.New(); 
try{
try{
v_prev_foreground = ((C_Canvas)X_C.Obj).F_Foreground;
v_prev_background = ((C_Canvas)X_C.Obj).F_Background;
AL4_object.Object_assign_hard(ref v_bounds, C_Geometry.St_rect.New().Obj);
// v_bounds is first a copy of the destination rectangle; case 1 of the border switch later
// replaces it with a per-segment rectangle.
AL4_object.Object_assign_hard(ref v_bounds, ((Structure_any)((C_Paint_turtle.St_turtle_data)X_Data.Obj).f_Dest.Obj).Clone().Obj);
v_bounds.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_data, ((Structure_any)X_Data.Obj).Clone().Obj);
v_data.Ref_dec_hard();
// Removes every element. The upper bound 2147483647 is int.MaxValue, so the whole list is covered
// whatever its length.
v_inst_list.Delete_range_struc(0, 2147483647L);
((C_Paint_turtle.St_turtle_data)v_data.Obj.write).f_Fill_pass = true;
// The fill pass runs when the control is enabled, or when it is disabled but f_Fill_disabled has
// at least one bit set from bit 24 upward. A disabled control whose fill-disabled value is, for
// example, 0 gets no fill at all.
if(
((((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Fill_disabled & -16777216L) != 0L) || 
(((C_Paint_turtle.St_turtle_data)X_Data.Obj).f_Disabled == false)
)
{
// For a disabled control, the working copy's fill color is swapped for the disabled one, so
// M_move_turtle fills with f_Fill_disabled.
if(((C_Paint_turtle.St_turtle_data)X_Data.Obj).f_Disabled)
{
((C_Paint_turtle.St_turtle_data)v_data.Obj.write).f_Fill = ((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Fill_disabled;
}
v_inst_list.Add(((Structure_any)((Structure_any)v_data.Obj).Clone().Obj).Clone());
// Any C or A anywhere in the string switches M_move_turtle to the new-style step: cosine and sine
// scaled by the step count, rather than a full step of N along each axis that moves. The test
// checks the whole string, not only its turn suffixes.
M_turtle_commands(X_C, v_inst_list, X_Seq, ((("C".Length > 0) && ((X_Seq.Contains("C")))) || ((("A".Length > 0) && ((X_Seq.Contains("A")))))));
}
// Clears the state left by the fill pass. The line pass then starts from the original position,
// heading and fill flags held in X_Data.
v_inst_list.Clear();
AL4_object.Object_assign_hard(ref v_data, ((Structure_any)X_Data.Obj).Clone().Obj);
v_data.Ref_dec_hard();
((C_Paint_turtle.St_turtle_data)v_data.Obj.write).f_Fill_pass = false;
// The line pass runs on a fresh clone of X_Data, not on v_data, so its f_Fill_pass is whatever the
// caller supplied.
v_inst_list.Add(((Structure_any)((Structure_any)X_Data.Obj).Clone().Obj).Clone());
// These two saved values are restored by the outer finally blocks after both the line pass and the
// border drawing, which also overwrite the foreground.
long v_ls_Foreground = ((C_Canvas)X_C.Obj).F_Foreground;
try{
long v_ls_Background = ((C_Canvas)X_C.Obj).F_Background;
try{
if(((C_Paint_turtle.St_turtle_data)X_Data.Obj).f_Disabled)
{
((C_Canvas)X_C.Obj.write).F_Foreground = ((C_Paint_turtle.St_turtle_data)X_Data.Obj).f_Ink_disabled;
}
else
{
((C_Canvas)X_C.Obj.write).F_Foreground = ((C_Paint_turtle.St_turtle_data)X_Data.Obj).f_Ink;
}
// The pen width is restored right after the line pass, before the border is drawn, so borders use
// the canvas's own width.
double v_ls_Pen_width = ((C_Canvas)X_C.Obj).F_Pen_width;
try{
((C_Canvas)X_C.Obj.write).F_Pen_width = ((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Pen_width;
M_turtle_commands(X_C, v_inst_list, X_Seq, ((("C".Length > 0) && ((X_Seq.Contains("C")))) || ((("A".Length > 0) && ((X_Seq.Contains("A")))))));
}finally{
((C_Canvas)X_C.Obj.write).F_Pen_width = v_ls_Pen_width;}

// A button count of 0 or less is treated as a single segment covering the whole rectangle.
v_button_sz = 1;
if(((C_Paint_turtle.St_turtle_data)X_Data.Obj).f_Buttons > 0)
{
v_button_sz = ((C_Paint_turtle.St_turtle_data)X_Data.Obj).f_Buttons;
}

for(v_i = 0; v_i < v_button_sz; v_i ++)
{
// Each segment is an equal slice of the destination width. With a width of 60 and 3 buttons,
// segment 2 starts at Loc.X + 40 and is 20 wide.
v_left = ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Dest.Obj).f_Loc.Obj).f_X + (AL4_system.Safe_div(((C_Geometry.St_rect)((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Dest.Obj).f_Width, v_button_sz) * v_i);
v_top = C_Geometry.M_Top(((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Dest);
v_width = AL4_system.Safe_div(((C_Geometry.St_rect)((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Dest.Obj).f_Width, v_button_sz);
v_height = ((C_Geometry.St_rect)((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Dest.Obj).f_Height;

v_my_border = ((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Border;
// With several buttons, only the segment whose index equals f_Current keeps border style 3; every
// other segment is framed with style 2. With Buttons 3 and Current 1, segments 0 and 2 get style
// 2.
if((v_my_border == 3) && (((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Buttons > 1) && (((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Current != v_i))
{
v_my_border = 2;
}
// Border 0 draws nothing, and values above 3 match no case, so they draw nothing either.
switch(v_my_border){ 
case 0:{break;}
case 1:{
// A single rectangle one pixel smaller than the segment in each dimension, drawn in the original
// foreground with brush 1.
AL4_object.Object_assign_hard(ref v_bounds, C_Geometry.St_rect.New().Obj);
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)v_bounds.Obj.write).f_Loc, C_Geometry.M_Pt(v_left, v_top).Obj);
((C_Geometry.St_rect)v_bounds.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)v_bounds.Obj.write).f_Width = v_width - 1;
((C_Geometry.St_rect)v_bounds.Obj.write).f_Height = v_height - 1;
((C_Canvas)X_C.Obj.write).F_Foreground = v_prev_foreground;
// The brush is saved and restored around the rectangle so later drawing sees the canvas's own
// brush again.
v_prev_brush = ((C_Canvas)X_C.Obj).F_Brush;
try{
((C_Canvas)X_C.Obj.write).F_Brush = 1;
((C_Canvas)X_C.Obj).Do.M_Rect(v_bounds);
}finally{
((C_Canvas)X_C.Obj.write).F_Brush = v_prev_brush;}
break;}
// Two-tone frame: one-pixel top and left strips in the original background color, bottom and right
// strips in a mix of the original foreground, then an inner rectangle.
case 2:{
((C_Canvas)X_C.Obj.write).F_Foreground = v_prev_background;
// Background is set equal to foreground while the strips are drawn, so each one-pixel rectangle is
// drawn entirely in one color.
v_prev_background_2 = ((C_Canvas)X_C.Obj).F_Background;
try{
((C_Canvas)X_C.Obj.write).F_Background = ((C_Canvas)X_C.Obj).F_Foreground;
AL4_object.Object_assign_hard(ref v_rect_2, C_Geometry.St_rect.New().Obj);
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)v_rect_2.Obj.write).f_Loc, C_Geometry.M_Pt(v_left, v_top).Obj);
((C_Geometry.St_rect)v_rect_2.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)v_rect_2.Obj.write).f_Width = v_width;
((C_Geometry.St_rect)v_rect_2.Obj.write).f_Height = 1;
((C_Canvas)X_C.Obj).Do.M_Rect(v_rect_2);
AL4_object.Object_assign_hard(ref v_rect_3, C_Geometry.St_rect.New().Obj);
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)v_rect_3.Obj.write).f_Loc, C_Geometry.M_Pt(v_left, v_top).Obj);
((C_Geometry.St_rect)v_rect_3.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)v_rect_3.Obj.write).f_Width = 1;
((C_Geometry.St_rect)v_rect_3.Obj.write).f_Height = v_height;
((C_Canvas)X_C.Obj).Do.M_Rect(v_rect_3);
}finally{
((C_Canvas)X_C.Obj.write).F_Background = v_prev_background_2;}

((C_Canvas)X_C.Obj.write).F_Foreground = C_Canvas.M_Mix(v_prev_foreground, 4278190080L);
// The same background swap, repeated for the bottom and right strips drawn in the new mixed
// foreground.
v_prev_background_2 = ((C_Canvas)X_C.Obj).F_Background;
try{
((C_Canvas)X_C.Obj.write).F_Background = ((C_Canvas)X_C.Obj).F_Foreground;
AL4_object.Object_assign_hard(ref v_rect_4, C_Geometry.St_rect.New().Obj);
// The bottom strip sits on the last pixel row, at v_top + v_height - 1.
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)v_rect_4.Obj.write).f_Loc, C_Geometry.M_Pt(v_left, (v_top + v_height) - 1).Obj);
((C_Geometry.St_rect)v_rect_4.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)v_rect_4.Obj.write).f_Width = v_width;
((C_Geometry.St_rect)v_rect_4.Obj.write).f_Height = 1;
((C_Canvas)X_C.Obj).Do.M_Rect(v_rect_4);
AL4_object.Object_assign_hard(ref v_rect_5, C_Geometry.St_rect.New().Obj);
// The right strip starts one row lower and is one row shorter, so it does not redraw the top-right
// pixel already covered by the top strip.
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)v_rect_5.Obj.write).f_Loc, C_Geometry.M_Pt((v_left + v_width) - 1, v_top + 1).Obj);
((C_Geometry.St_rect)v_rect_5.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)v_rect_5.Obj.write).f_Width = 1;
((C_Geometry.St_rect)v_rect_5.Obj.write).f_Height = v_height - 1;
((C_Canvas)X_C.Obj).Do.M_Rect(v_rect_5);
}finally{
((C_Canvas)X_C.Obj.write).F_Background = v_prev_background_2;}

((C_Canvas)X_C.Obj.write).F_Foreground = C_Canvas.M_Mix(v_prev_foreground, 4294967295L);
// Inner rectangle inset by one pixel on every side, drawn with brush 1 in a second mix of the
// original foreground.
v_prev_brush = ((C_Canvas)X_C.Obj).F_Brush;
try{
((C_Canvas)X_C.Obj.write).F_Brush = 1;
AL4_object.Object_assign_hard(ref v_rect_6, C_Geometry.St_rect.New().Obj);
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)v_rect_6.Obj.write).f_Loc, C_Geometry.M_Pt(v_left + 1, v_top + 1).Obj);
((C_Geometry.St_rect)v_rect_6.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)v_rect_6.Obj.write).f_Width = v_width - 2;
((C_Geometry.St_rect)v_rect_6.Obj.write).f_Height = v_height - 2;
((C_Canvas)X_C.Obj).Do.M_Rect(v_rect_6);
}finally{
((C_Canvas)X_C.Obj.write).F_Brush = v_prev_brush;}
break;}
// Style for the current segment: two lines inset by 2 pixels along the top and left in the
// original foreground, lines along the bottom and right edges in a mix of the original background,
// then the inset rectangle.
case 3:{
((C_Canvas)X_C.Obj.write).F_Foreground = v_prev_foreground;
// The top line runs from left + 2 to right - 4, and the left line runs from top + 2 to bottom - 4.
AL4_object.Object_assign_hard(ref v_point1, C_Geometry.M_Pt(v_left + 2, v_top + 2).Obj);
v_point1.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_point2, C_Geometry.M_Pt((v_left + v_width) - 4, v_top + 2).Obj);
v_point2.Ref_dec_hard();
((C_Canvas)X_C.Obj).Do.M_Line(v_point1, v_point2);

AL4_object.Object_assign_hard(ref v_point3, C_Geometry.M_Pt(v_left + 2, v_top + 2).Obj);
v_point3.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_point4, C_Geometry.M_Pt(v_left + 2, (v_top + v_height) - 4).Obj);
v_point4.Ref_dec_hard();
((C_Canvas)X_C.Obj).Do.M_Line(v_point3, v_point4);
((C_Canvas)X_C.Obj.write).F_Foreground = C_Canvas.M_Mix(v_prev_background, 4294967295L);
// The bottom line runs along the last pixel row, from left + 1 to the segment's right edge.
AL4_object.Object_assign_hard(ref v_point5, C_Geometry.M_Pt(v_left + 1, (v_top + v_height) - 1).Obj);
v_point5.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_point6, C_Geometry.M_Pt(v_left + v_width, (v_top + v_height) - 1).Obj);
v_point6.Ref_dec_hard();
((C_Canvas)X_C.Obj).Do.M_Line(v_point5, v_point6);

// The right-hand line runs upward along the last pixel column, from the bottom edge to top + 1.
AL4_object.Object_assign_hard(ref v_point7, C_Geometry.M_Pt((v_left + v_width) - 1, v_top + v_height).Obj);
v_point7.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_point8, C_Geometry.M_Pt((v_left + v_width) - 1, v_top + 1).Obj);
v_point8.Ref_dec_hard();
((C_Canvas)X_C.Obj).Do.M_Line(v_point7, v_point8);

((C_Canvas)X_C.Obj.write).F_Foreground = C_Canvas.M_Mix(v_prev_foreground, 4278190080L);
// Same inset rectangle as in style 2, drawn with brush 1 and restored afterwards.
v_prev_brush = ((C_Canvas)X_C.Obj).F_Brush;
try{
((C_Canvas)X_C.Obj.write).F_Brush = 1;
AL4_object.Object_assign_hard(ref v_rect_7, C_Geometry.St_rect.New().Obj);
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)v_rect_7.Obj.write).f_Loc, C_Geometry.M_Pt(v_left + 1, v_top + 1).Obj);
((C_Geometry.St_rect)v_rect_7.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)v_rect_7.Obj.write).f_Width = v_width - 2;
((C_Geometry.St_rect)v_rect_7.Obj.write).f_Height = v_height - 2;
((C_Canvas)X_C.Obj).Do.M_Rect(v_rect_7);
}finally{
((C_Canvas)X_C.Obj.write).F_Brush = v_prev_brush;}
break;}
}
}
}finally{((C_Canvas)X_C.Obj.write).F_Background = v_ls_Background;}
}finally{((C_Canvas)X_C.Obj.write).F_Foreground = v_ls_Foreground;}
} catch(System.OutOfMemoryException exc)
{
// An out-of-memory error is reported. It is rethrown while the recursion counter is above 1, so
// nested callers unwind; otherwise painting simply stops. The finally blocks have already restored
// the canvas colors by then.
AL4_system.Any_exception(exc);
if(AL4_system.Recursion_counter > 1) { throw; }
return;
}
} finally{ 
// Releases every temporary structure whether painting finished, returned early or threw.
v_bounds.Discard_struct();
v_data.Discard_struct();
v_inst_list.Clear();
v_rect_2.Discard_struct();
v_rect_3.Discard_struct();
v_rect_4.Discard_struct();
v_rect_5.Discard_struct();
v_rect_6.Discard_struct();
v_point1.Discard_struct();
v_point2.Discard_struct();
v_point3.Discard_struct();
v_point4.Discard_struct();
v_point5.Discard_struct();
v_point6.Discard_struct();
v_point7.Discard_struct();
v_point8.Discard_struct();
v_rect_7.Discard_struct();
}
}//Class sub 'M_Paint_turtle'

/// <summary>
/// Interprets a turtle program against the state in X_Data slot 0 and writes the final state back
/// there. Commands: R and L turn by 45 degrees, B turns by 180, D and U put the pen down or up, S
/// and G save and restore position and heading, F and N start and stop fan filling, and a number
/// moves or turns. Text inside [ ] is skipped, and (…)n repeats a group.
/// </summary>
public static void M_turtle_commands(
Ref_obj X_C, 
ArrayObjHard X_Data, 
string X_S, 
bool X_New_style)
{
// The depth check comes before the increment, so a refused call does not touch the counter; every
// accepted call decrements it in finally.
if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {throw new TooDeepRecursionException();}AL4_system.Recursion_counter ++;
long v_num = 0L; 
bool v_ignore = false; 
bool v_fill_mode = false; 
Ref_obj v_d = C_Paint_turtle.St_turtle_data.New(); 
long v_i = 0L; 
long v_last_inx = 0L; 
long v_inx = 0L; 
long v_p2 = 0L; 
string v_symbol; 
try{
try{
v_num = 0;
v_ignore = false;
v_fill_mode = false;
// The method works on a private clone. It copies that clone into slot 0 before each move or replay
// and reads slot 0 back afterwards, because M_move_turtle and the nested calls communicate only
// through the array.
AL4_object.Object_assign_hard(ref v_d, ((Structure_any)X_Data.get_obj(0).Obj).Clone().Obj);
v_d.Ref_dec_hard();

// Scans one symbol at a time; v_num accumulates a number across consecutive digits.
for(v_i = 0; v_i < X_S.Length; v_i ++)
{
v_symbol = AL4_system.Single_symbol(X_S, (int)(v_i));
// While inside [ ], only ] is acted on, so bracketed text works as a skipped section.
if((v_fill_mode == false) || "]".Equals(v_symbol))
{
switch(v_symbol){ 
// Turns stay within 0 to 359 degrees. Heading 315 followed by R gives 360 mod 360 = 0.
case "R":{
((C_Paint_turtle.St_turtle_data)v_d.Obj.write).f_Angle = AL4_system.Safe_rest(((C_Paint_turtle.St_turtle_data)v_d.Obj).f_Angle + 45, 360);
break;}
// Adding 360 before taking the remainder keeps a heading of 0 turning left at 315 rather than -45.
case "L":{
((C_Paint_turtle.St_turtle_data)v_d.Obj.write).f_Angle = AL4_system.Safe_rest((((C_Paint_turtle.St_turtle_data)v_d.Obj).f_Angle - 45) + 360, 360);
break;}
// Reverses the heading. 90 becomes 270, and 270 becomes 450 mod 360 = 90.
case "B":{
((C_Paint_turtle.St_turtle_data)v_d.Obj.write).f_Angle = AL4_system.Safe_rest(((C_Paint_turtle.St_turtle_data)v_d.Obj).f_Angle + 180, 360);
break;}
// The pen flag only affects the line pass; filling depends on f_Do_fill, not on the pen.
case "D":{
((C_Paint_turtle.St_turtle_data)v_d.Obj.write).f_Pen = true;
break;}
case "U":{
((C_Paint_turtle.St_turtle_data)v_d.Obj.write).f_Pen = false;
break;}
// One save slot only: a second S overwrites the first.
case "S":{
((C_Paint_turtle.St_turtle_data)v_d.Obj.write).f_X_sav = ((C_Paint_turtle.St_turtle_data)v_d.Obj).f_X;
((C_Paint_turtle.St_turtle_data)v_d.Obj.write).f_Y_sav = ((C_Paint_turtle.St_turtle_data)v_d.Obj).f_Y;
((C_Paint_turtle.St_turtle_data)v_d.Obj.write).f_Save_dir = ((C_Paint_turtle.St_turtle_data)v_d.Obj).f_Angle;
break;}
// Restores the position and heading stored by the last S. Before any S, the saved values are those
// inherited from the caller's data.
case "G":{
((C_Paint_turtle.St_turtle_data)v_d.Obj.write).f_X = ((C_Paint_turtle.St_turtle_data)v_d.Obj).f_X_sav;
((C_Paint_turtle.St_turtle_data)v_d.Obj.write).f_Y = ((C_Paint_turtle.St_turtle_data)v_d.Obj).f_Y_sav;
((C_Paint_turtle.St_turtle_data)v_d.Obj.write).f_Angle = ((C_Paint_turtle.St_turtle_data)v_d.Obj).f_Save_dir;
break;}
// Digits build a decimal count. The number's meaning depends on what follows it: a move distance,
// a turn in degrees, or a repeat count after ).
case "0": case "1": case "2": case "3": case "4":
case "5": case "6": case "7": case "8": case "9":{
// Uses character codes. For "12", v_num becomes 1 and then 10 + 1 = 11 + 2 - 1 = 12.
v_num = ((10 * v_num) + C_String_functions.M_Ord(v_symbol)) - C_String_functions.M_Ord("0");
// While the next symbol is another digit, the number is not finished and nothing else happens yet.
if((AL4_system.Single_symbol(X_S, (int)(v_i + 1)).Length > 0) && ("0123456789".IndexOf(AL4_system.Single_symbol(X_S, (int)(v_i + 1))) >= 0))
{
break;
}
// A number followed by C, even after spaces, adds that many degrees to the heading without
// reducing modulo 360. A following A subtracts them. These checks come before the repeat check, so
// ")45C" turns rather than repeats.
if(C_String_functions.M_Starting(C_String_functions.M_TrimL(AL4_system.Substring(X_S, (int)(v_i + 1), X_S.Length - 1)), "C"))
{
((C_Paint_turtle.St_turtle_data)v_d.Obj.write).f_Angle = ((C_Paint_turtle.St_turtle_data)v_d.Obj).f_Angle + v_num;
v_num = 0;
}
else if(C_String_functions.M_Starting(C_String_functions.M_TrimL(AL4_system.Substring(X_S, (int)(v_i + 1), X_S.Length - 1)), "A"))
{
((C_Paint_turtle.St_turtle_data)v_d.Obj.write).f_Angle = ((C_Paint_turtle.St_turtle_data)v_d.Obj).f_Angle - v_num;
v_num = 0;
}
else if(v_ignore == false)
{
// Plain number with no pending ): moves the turtle that many units along the current heading.
X_Data.set_obj(0, ((Structure_any)((Structure_any)v_d.Obj).Clone().Obj).Clone());
M_move_turtle(X_C, X_Data, v_num, X_New_style);
AL4_object.Object_assign_hard(ref v_d, ((Structure_any)X_Data.get_obj(0).Obj).Clone().Obj);
v_d.Ref_dec_hard();
v_num = 0;
}
else
{
// A number right after ) is a repeat count. The group body has already run once inline while the
// scanner passed through it, so it is replayed v_num - 1 more times. "(D10R)4" draws four sides in
// all, while counts of 0 or 1 add no replays.
v_last_inx = C_String_functions.M_Find_last(AL4_system.Substring(X_S, 0, (int)(v_i - 1)), ")");
// Finds the ( that matches the last ) before the count, skipping parentheses inside [ ].
v_inx = M_find_start_pos(X_S, v_last_inx);

X_Data.set_obj(0, ((Structure_any)((Structure_any)v_d.Obj).Clone().Obj).Clone());
for(v_p2 = 1; v_p2 < v_num; v_p2 ++)
{
// The body between the parentheses runs recursively. Each replay starts from the state the
// previous one left in slot 0.
M_turtle_commands(X_C, X_Data, AL4_system.Substring(X_S, (int)(v_inx + 1), (int)(v_last_inx - 1)), X_New_style);
}
AL4_object.Object_assign_hard(ref v_d, ((Structure_any)X_Data.get_obj(0).Obj).Clone().Obj);
v_d.Ref_dec_hard();
// The pending ) is consumed, so the next number is a move again.
v_ignore = false;
v_num = 0;
}
break;}
// ] is the only symbol handled until this mode ends.
case "[":{
v_fill_mode = true;
break;}
case "]":{
v_fill_mode = false;
break;}
// Nothing runs here; ) only marks that the next number is a repeat count. ( itself has no case and
// is skipped.
case ")":{
v_ignore = true;
break;}
// Records the current turtle point as the hub of later fill triangles; each move made during the
// fill pass then fills the triangle hub, old point, new point.
case "F":{
((C_Paint_turtle.St_turtle_data)v_d.Obj.write).f_Do_fill = true;
AL4_object.Object_assign_hard(ref ((C_Paint_turtle.St_turtle_data)v_d.Obj.write).f_Fill_from, C_Geometry.M_Pt(((C_Paint_turtle.St_turtle_data)v_d.Obj).f_X, ((C_Paint_turtle.St_turtle_data)v_d.Obj).f_Y).Obj);
((C_Paint_turtle.St_turtle_data)v_d.Obj).f_Fill_from.Ref_dec_hard();
break;}
// Stops fan filling; the hub point stays stored until the next F.
case "N":{
((C_Paint_turtle.St_turtle_data)v_d.Obj.write).f_Do_fill = false;
break;}
// Unknown symbols, including C, A, ( and spaces, are ignored here; C and A act only through the
// lookahead after a number.
default: {
break;}
}
}
}

// Publishes the final state so the caller, or the enclosing replay loop, continues from where this
// program ended.
X_Data.set_obj(0, ((Structure_any)((Structure_any)v_d.Obj).Clone().Obj).Clone());
} catch(TooDeepRecursionException exc)
{
// Too-deep nesting is reported and rethrown while the counter is above 1, so the whole chain of
// nested calls unwinds, not only the innermost one.
AL4_system.Any_exception(exc);
if(AL4_system.Recursion_counter > 1) { throw; }
return;
}
} finally{ AL4_system.Recursion_counter --;
// The working clone is released in every exit path.
v_d.Discard_struct();
}
}//Class sub 'M_turtle_commands'

/// <summary>
/// Scans backwards from just before X_Pos for the ( that balances the ) at X_Pos, counting nested )
/// and skipping [ ] sections. For "(R5)3" with X_Pos 3, it steps over 5 and R and returns 0. If no
/// match exists, it returns X_Pos itself.
/// </summary>
public static long M_find_start_pos(
string X_C, 
long X_Pos)
{
long v_result = 0; 
long v_num; 
bool v_fill_mode; 
long v_i; 
string v_symbol; 

v_num = 0;
v_fill_mode = false;
// Walking backwards, ] opens a skipped section and [ closes it, the mirror image of the forward
// scan.
for(v_i = X_Pos - 1; v_i > -1; v_i -- )
{
v_symbol = AL4_system.Single_symbol(X_C, (int)(v_i));
if((v_fill_mode == false) || "[".Equals(v_symbol))
{
switch(v_symbol){ 
case "]":{
v_fill_mode = true;
break;}
case "[":{
v_fill_mode = false;
break;}
// Each inner ) seen first must be balanced by its own ( before the outer match is reached.
case ")":{
v_num ++;
break;}
// The count drops below zero only at the ( that belongs to the ) at X_Pos.
case "(":{
v_num --;
if(v_num < 0) {
v_result = v_i;
return v_result;
}
break;}
}
}
}
// No matching (, so the caller's start and end indexes end up close together.
v_result = X_Pos;
return v_result;
}//Class sub 'M_find_start_pos'

/// <summary>
/// Moves the turtle in slot 0 by X_N units along its heading. In the fill pass with filling on, it
/// fills a triangle; in the line pass with the pen down, it draws a line. It always stores the new
/// position back into slot 0.
/// </summary>
public static void M_move_turtle(
Ref_obj X_Canvas, 
ArrayObjHard X_Data, 
long X_N, 
bool X_New_style)
{
// Borrowed temporary list used to build the polygon point array. It is handed back in finally.
System.Collections.Generic.List<ArrayAny> v_points = ArrayAny.allocate_list_temps(); 
Ref_obj v_data = C_Paint_turtle.St_turtle_data.New(); 
double v_height = 0.0; 
double v_width = 0.0; 
double v_frac_size = 0.0; 
double v_x1 = 0.0; 
double v_y1 = 0.0; 
DynAObjHard v_point_buffer = new DynAObjHard(C_Geometry.St_point.NoneObj_St_point.hard_link); 
Ref_obj v_xy_2 = C_Geometry.St_point.New(); 
Ref_obj v_xy_3 = C_Geometry.St_point.New(); 
Ref_obj v_xy_4 = C_Geometry.St_point.New(); 
Ref_obj v_xy_start = C_Geometry.St_point.New(); 
Ref_obj v_xy_end = C_Geometry.St_point.New(); 
try{
try{
// Works on a clone; only the final position is written back.
AL4_object.Object_assign_hard(ref v_data, ((Structure_any)X_Data.get_obj(0).Obj).Clone().Obj);
v_data.Ref_dec_hard();
v_height = ((C_Geometry.St_rect)((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Dest.Obj).f_Height;
v_width = ((C_Geometry.St_rect)((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Dest.Obj).f_Width;
// With several buttons, horizontal steps shrink in proportion: with 3 buttons, a step of 10 at
// heading 0 moves x by about 3.33, while vertical steps keep full size.
if(((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Buttons > 1)
{
v_frac_size = AL4_system.Safe_div(1.0, ((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Buttons);
}
else
{
v_frac_size = 1.0;
}
// New style moves along the true direction. At heading 45, a step of 10 changes x by 7.07 × frac
// and y by 7.07.
if(X_New_style)
{
v_x1 = ((C_Paint_turtle.St_turtle_data)v_data.Obj).f_X + ((M_x_off(((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Angle) * X_N) * v_frac_size);
v_y1 = ((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Y + (M_y_off(((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Angle) * X_N);
}
else{
// Old style moves a full X_N along each axis that has any movement, so heading 45 with 10 moves 10
// right and 10 down. The M_Near tests treat values such as cos 90°, which in double arithmetic is
// about 6e-17 rather than 0, as no movement, so sign does not turn them into a full step.
if(C_Mathematics.M_Near(M_x_off(((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Angle), 0.0))
{
v_x1 = ((C_Paint_turtle.St_turtle_data)v_data.Obj).f_X;
}
else
{
v_x1 = ((C_Paint_turtle.St_turtle_data)v_data.Obj).f_X + ((C_Mathematics.M_sign(M_x_off(((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Angle)) * X_N) * v_frac_size);
}
if(C_Mathematics.M_Near(M_y_off(((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Angle), 0.0))
{
v_y1 = ((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Y;
}
else
{
v_y1 = ((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Y + (C_Mathematics.M_sign(M_y_off(((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Angle)) * X_N);
}
}

// Filling happens only when both flags hold, drawing only in the non-fill pass with the pen down.
// A move that matches neither branch still updates the position.
if(((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Fill_pass && ((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Do_fill)
{
// Turtle coordinates are percentages of the destination rectangle inset by 1 pixel. With Loc.X 10
// and width 26, x = 50 maps to 10 + 1 + 50 × 24 / 100 = 23.
AL4_object.Object_assign_hard(ref v_xy_2, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Dest.Obj).f_Loc.Obj).f_X + 1 + AL4_system.Safe_div(((C_Geometry.St_point)((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Fill_from.Obj).f_X * (v_width - 2), 100.0), ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Dest.Obj).f_Loc.Obj).f_Y + 1 + AL4_system.Safe_div(((C_Geometry.St_point)((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Fill_from.Obj).f_Y * (v_height - 2), 100.0)).Obj);
v_xy_2.Ref_dec_hard();
v_point_buffer.Add(((Structure_any)v_xy_2.Obj).Clone());
AL4_object.Object_assign_hard(ref v_xy_3, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Dest.Obj).f_Loc.Obj).f_X + 1 + AL4_system.Safe_div(((C_Paint_turtle.St_turtle_data)v_data.Obj).f_X * (v_width - 2), 100.0), ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Dest.Obj).f_Loc.Obj).f_Y + 1 + AL4_system.Safe_div(((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Y * (v_height - 2), 100.0)).Obj);
v_xy_3.Ref_dec_hard();
v_point_buffer.Add(((Structure_any)v_xy_3.Obj).Clone());
AL4_object.Object_assign_hard(ref v_xy_4, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Dest.Obj).f_Loc.Obj).f_X + 1 + AL4_system.Safe_div(v_x1 * (v_width - 2), 100.0), ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Dest.Obj).f_Loc.Obj).f_Y + 1 + AL4_system.Safe_div(v_y1 * (v_height - 2), 100.0)).Obj);
v_xy_4.Ref_dec_hard();
v_point_buffer.Add(((Structure_any)v_xy_4.Obj).Clone());
// Fill color is set as both background and foreground, with brush 0, so the polygon's inside and
// its edge have the same color; all three are restored in reverse order.
long v_ls_Background = ((C_Canvas)X_Canvas.Obj).F_Background;
try{
((C_Canvas)X_Canvas.Obj.write).F_Background = ((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Fill;
long v_ls_Foreground = ((C_Canvas)X_Canvas.Obj).F_Foreground;
try{
((C_Canvas)X_Canvas.Obj.write).F_Foreground = ((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Fill;
byte v_ls_Brush = ((C_Canvas)X_Canvas.Obj).F_Brush;
try{
((C_Canvas)X_Canvas.Obj.write).F_Brush = 0;
((C_Canvas)X_Canvas.Obj).Do.M_Poly(FixAObj.new_FixAObj(v_points, v_point_buffer, 0, v_point_buffer.Count - 1), true);
}finally{((C_Canvas)X_Canvas.Obj.write).F_Brush = v_ls_Brush;}
}finally{((C_Canvas)X_Canvas.Obj.write).F_Foreground = v_ls_Foreground;}
}finally{((C_Canvas)X_Canvas.Obj.write).F_Background = v_ls_Background;}
}
else if((((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Fill_pass == false) && ((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Pen)
{
// Same percentage-to-pixel mapping as the fill triangle, applied to the start and end of the move.
AL4_object.Object_assign_hard(ref v_xy_start, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Dest.Obj).f_Loc.Obj).f_X + 1 + AL4_system.Safe_div(((C_Paint_turtle.St_turtle_data)v_data.Obj).f_X * (v_width - 2), 100.0), ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Dest.Obj).f_Loc.Obj).f_Y + 1 + AL4_system.Safe_div(((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Y * (v_height - 2), 100.0)).Obj);
v_xy_start.Ref_dec_hard();
AL4_object.Object_assign_hard(ref v_xy_end, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Dest.Obj).f_Loc.Obj).f_X + 1 + AL4_system.Safe_div(v_x1 * (v_width - 2), 100.0), ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paint_turtle.St_turtle_data)v_data.Obj).f_Dest.Obj).f_Loc.Obj).f_Y + 1 + AL4_system.Safe_div(v_y1 * (v_height - 2), 100.0)).Obj);
v_xy_end.Ref_dec_hard();
((C_Canvas)X_Canvas.Obj).Do.M_Line(v_xy_start, v_xy_end);
}

((C_Paint_turtle.St_turtle_data)v_data.Obj.write).f_X = v_x1;
((C_Paint_turtle.St_turtle_data)v_data.Obj.write).f_Y = v_y1;
// The new position is written back after the drawing, so the next move continues from the end of
// this one.
X_Data.set_obj(0, ((Structure_any)((Structure_any)v_data.Obj).Clone().Obj).Clone());
} catch(System.OutOfMemoryException exc)
{
// Reported, and rethrown only while the recursion counter is above 1.
AL4_system.Any_exception(exc);
if(AL4_system.Recursion_counter > 1) { throw; }
return;
}
} finally{ 
v_data.Discard_struct();
// Temporary points and the borrowed list are released in every exit path.
v_point_buffer.Clear();
v_xy_2.Discard_struct();
v_xy_3.Discard_struct();
v_xy_4.Discard_struct();
v_xy_start.Discard_struct();
v_xy_end.Discard_struct();
ArrayAny.release_temp_lists(v_points);
}
}//Class sub 'M_move_turtle'

/// <summary>
/// Horizontal unit step for a heading in degrees: 0 gives 1, 90 gives about 0, 180 gives -1.
/// </summary>
public static double M_x_off(
long X_Dir)
{
double v_result = 0; 
v_result = C_Mathematics.M_cos(AL4_system.Safe_div(X_Dir * C_Mathematics.M_pi(), 180.0));
return v_result;
}//Class func 'M_x_off'

/// <summary>
/// Vertical unit step: 90 gives 1, so heading 90 moves toward larger Y values.
/// </summary>
public static double M_y_off(
long X_Dir)
{
double v_result = 0; 
v_result = C_Mathematics.M_sin(AL4_system.Safe_div(X_Dir * C_Mathematics.M_pi(), 180.0));
return v_result;
}//Class func 'M_y_off'
/// <summary>
/// Turtle state plus drawing parameters, passed by value-like cloning between the painting methods.
/// </summary>
public class St_turtle_data : Structure_any
{
/// <summary>
/// Position in percent of the destination rectangle. It is not clamped, so values outside 0 to 100
/// draw outside the inset area.
/// </summary>
public double f_X;
public double f_Y;
/// <summary>
/// Heading in degrees. R, L and B keep it in 0 to 359, but numeric C and A turns can take it
/// outside that range.
/// </summary>
public long f_Angle;
/// <summary>
/// Single save slot written by S and read by G.
/// </summary>
public double f_X_sav;
public double f_Y_sav;
public long f_Save_dir;
/// <summary>
/// When set, each fill-pass move fills a triangle anchored at f_Fill_from, which F sets to the
/// turtle point.
/// </summary>
public bool f_Do_fill;
public Ref_obj f_Fill_from;
/// <summary>
/// Pen down (true) enables line drawing in the line pass.
/// </summary>
public bool f_Pen;
/// <summary>
/// Selects which pass M_move_turtle is serving: fill triangles when true, lines when false.
/// </summary>
public bool f_Fill_pass;
/// <summary>
/// Border style 0 to 3 used by M_Paint_turtle.
/// </summary>
public byte f_Border;
/// <summary>
/// Chooses Ink_disabled for lines and Fill_disabled for fills, and can suppress the fill pass.
/// </summary>
public bool f_Disabled;
public bool f_Like_button;
public long f_Ink;
public long f_Ink_disabled;
public long f_Fill;
public long f_Fill_disabled;
public double f_Pen_width;
/// <summary>
/// Number of equal horizontal segments. Values of 1 or less mean a single segment with unscaled
/// steps.
/// </summary>
public long f_Buttons;
/// <summary>
/// Index of the segment that keeps border style 3 when there are several segments.
/// </summary>
public long f_Current;
/// <summary>
/// Target rectangle in canvas pixels; turtle percentages are mapped into it.
/// </summary>
public Ref_obj f_Dest;
public new St_turtle_data Write { get { return (St_turtle_data)write; } set{write = value;} }
/// <summary>
/// Both links start with a count of 1, and the struct has no method table, unlike the control
/// class.
/// </summary>
public static Ref_obj New() {St_turtle_data Result; Result = new St_turtle_data(); Result.hard_link = new Ref_obj(Result,1); Result.weak_link = new Ref_obj(Result,1); Result.Write = Result;
Do_init_fields_simple(Result); Do_init_fields_not_simple(Result); return Result.hard_link; }
public static void Do_init_fields_simple(St_turtle_data Result) {
Result.f_X = 0.0;
Result.f_Y = 0.0;
Result.f_Angle = 0;
Result.f_X_sav = 0.0;
Result.f_Y_sav = 0.0;
Result.f_Save_dir = 0;
Result.f_Do_fill = false;
Result.f_Pen = false;
Result.f_Fill_pass = false;
Result.f_Border = (byte)0;
Result.f_Disabled = false;
Result.f_Like_button = false;
Result.f_Ink = 0;
Result.f_Ink_disabled = 0;
Result.f_Fill = 0;
Result.f_Fill_disabled = 0;
Result.f_Pen_width = 0.0;
Result.f_Buttons = 0;
Result.f_Current = 0;
}
/// <summary>
/// Each record gets its own rectangle and point, so clones never share them.
/// </summary>
public static void Do_init_fields_not_simple(St_turtle_data Result) {
Result.f_Dest = C_Geometry.St_rect.New();
Result.f_Fill_from = C_Geometry.St_point.New();
}
/// <summary>
/// Leaves f_Dest and f_Fill_from null. It serves only for the NONE and dummy records, whose fields
/// are not meant to be read.
/// </summary>
public static Ref_obj New_nofields() {St_turtle_data Result; Result = new St_turtle_data(); Result.hard_link = new Ref_obj(Result,1); Result.weak_link = new Ref_obj(Result,1); Result.Write = Result;
return Result.hard_link; }
public static Ref_obj New_owned(Ref_obj owner) {Ref_obj Result; Result = New(); Result.Obj.Owned_by(owner); return Result; }
/// <summary>
/// The NONE record gets a -1 link count and has its writes redirected to the dummy, as in the
/// control class. No method table is attached.
/// </summary>
public static void init_class_St_turtle_data() {NoneObj_St_turtle_data = (St_turtle_data)New_nofields().Obj; 
NoneObj_St_turtle_data.hard_link.Count = -1; 
NoneObj_St_turtle_data.Is_NONE_object = true;
DummyObj_St_turtle_data = (St_turtle_data)(New_nofields().Obj); 
NoneObj_St_turtle_data.write = DummyObj_St_turtle_data;
}
public static St_turtle_data NoneObj_St_turtle_data;
public static St_turtle_data DummyObj_St_turtle_data;
/// <summary>
/// This structure has no base NONE object, so null is returned.
/// </summary>
public override AL4_object NONE_base_obj(){ return null; }
public override Ref_obj NONE_obj_instance(){ return NoneObj_St_turtle_data.hard_link; }
/// <summary>
/// Deep copy: f_Dest and f_Fill_from are cloned through their own Clone, so changes to the copy's
/// rectangle or hub point never reach the source. All other fields are copied as values.
/// </summary>
public override Ref_obj Clone() {Ref_obj Result;
St_turtle_data v_clone; 
v_clone = new St_turtle_data();
v_clone.hard_link = new Ref_obj(v_clone,1);
v_clone.weak_link = new Ref_obj(v_clone,1);
v_clone.Write = v_clone;
v_clone.f_Dest = ((Structure_any)this.f_Dest.Obj).Clone();
v_clone.f_X = this.f_X;
v_clone.f_Y = this.f_Y;
v_clone.f_Angle = this.f_Angle;
v_clone.f_X_sav = this.f_X_sav;
v_clone.f_Y_sav = this.f_Y_sav;
v_clone.f_Save_dir = this.f_Save_dir;
v_clone.f_Fill_from = ((Structure_any)this.f_Fill_from.Obj).Clone();
v_clone.f_Do_fill = this.f_Do_fill;
v_clone.f_Pen = this.f_Pen;
v_clone.f_Fill_pass = this.f_Fill_pass;
v_clone.f_Border = this.f_Border;
v_clone.f_Disabled = this.f_Disabled;
v_clone.f_Like_button = this.f_Like_button;
v_clone.f_Ink = this.f_Ink;
v_clone.f_Ink_disabled = this.f_Ink_disabled;
v_clone.f_Fill = this.f_Fill;
v_clone.f_Fill_disabled = this.f_Fill_disabled;
v_clone.f_Pen_width = this.f_Pen_width;
v_clone.f_Buttons = this.f_Buttons;
v_clone.f_Current = this.f_Current;
 Result = v_clone.hard_link;return Result;
}//Class method_clone

}
}
}
