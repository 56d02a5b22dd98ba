using AL4;
using System;
namespace AL4_project {
      public class Noneclass_C_Paintbox: Methods_C_Paintbox {
public Noneclass_C_Paintbox(C_Paintbox obj_this) : base(obj_this) {
}
public override void Erase() {
}
public override void M_create_control() {
}
public override Ref_obj M_Invalid_rect() {
    return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
}
public override void M_Invalidate_rect(Ref_obj X_Rect) {
}
public override bool M_is_c_sharp() {
    return false;
}
public override void M_Invalidate_all() {
}
public override void M_Reinvalidate_rect(Ref_obj X_Rect) {
}
public override void M_Reinvalidate_all() {
}
public override void M_Update() {
}
public override void M_Set_content_size(double X_Area_w, double X_Area_h) {
}
public override double M_Visible_size(String X_VH) {
    return 0D;
}
public override Ref_obj M_Visible_area() {
    return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
}
public override void M_Move_top_left_to(Ref_obj X_N) {
}
public override double M_Client_width() {
    return 0D;
}
public override double M_Client_height() {
    return 0D;
}
public override Ref_obj M_get_buffer() {
    return C_Bitmap.NoneObj_C_Bitmap.hard_link;
}
public override void M_before_paint() {
}
public override void M_after_paint() {
}
public override double M_Width() {
    return 0D;
}
public override double M_Height() {
    return 0D;
}
public override void M_draw_indicators() {
}
public override void M_Set_cursor(byte X_New_c) {
}
public override void M_Set_background(long X_C) {
}
public override void M_Set_pan_content(bool X_P, bool X_Ind) {
}
public override void M_Set_pan_pos(Ref_obj X_New) {
}
public override void M_mouse_down() {
}
public override void M_mouse_move() {
}
public override void M_scrolled() {
}
public override void M_mouse_up() {
}
public override void M_animation() {
}
public override void M_Scroll(long X_Delta_x, long X_Delta_y, long X_Invalid_w, long X_Invalid_h) {
}
public override void M_do_suspend() {
}
public override void M_do_resume() {
}
public override void M_resized() {
}
}
}
