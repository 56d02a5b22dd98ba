/*
 * Exposes the operations of a bitmap object. Each method reaches the C_Bitmap through
 * THIS.hard_link, reads its size, native handle and lock flag, and passes the work to static
 * C_AL4_drawing calls keyed by F_Handle. CONSTRUCT creates the native handle and DESTRUCT releases
 * it together with both canvas references. Saving, drawing and canvas access first call
 * M_Unlock(true) when F_Locked is set, and M_set_locked moves the drawing canvas between
 * F_draw_canvas and F_saved_canvas. Rotation, flipping and colour inversion return a new bitmap
 * and leave this one unchanged.
 */
using System.Diagnostics.CodeAnalysis;

namespace AL4_project {
public class Methods_C_Bitmap : AL4.Methods_AL4_object
{
/// <summary>
/// Falls back to the shared NoneObj_C_Bitmap when no object is bound, so members never cast a null
/// This_obj.
/// </summary>
public C_Bitmap THIS {
 get {if (This_obj == null) {return C_Bitmap.NoneObj_C_Bitmap;
} return (C_Bitmap)This_obj;}}
public Methods_C_Bitmap(C_Bitmap obj_this)
 {This_obj = obj_this;}
public Methods_C_Bitmap()
 {}
public virtual AL4.Ref_obj M_Bounds()
{
// Only width and height are filled from the bitmap; the location keeps whatever St_rect.New gives
// it.
AL4.Ref_obj R_result = C_Geometry.St_rect.New();

AL4.AL4_object.Object_assign_hard(ref R_result, C_Geometry.St_rect.New().Obj);
((C_Geometry.St_rect)R_result.Obj.write).f_Width= ((C_Bitmap)THIS.hard_link.Obj).F_Width;
((C_Geometry.St_rect)R_result.Obj.write).f_Height= ((C_Bitmap)THIS.hard_link.Obj).F_Height;
return R_result;
} //M_Bounds
public virtual long M_Bits_per_pixel()
{
long R_result = 0;

// Depth is read back from the native handle, so it can differ from F_initial_bits_per_pixel if the
// drawing layer chose another depth.
R_result = C_AL4_drawing.M_Get_bitmap_depth(((C_Bitmap)THIS.hard_link.Obj).F_Handle);
return R_result;
} //M_Bits_per_pixel
/// <summary>
/// The base part is built first, then the native bitmap is created with this object's own link and
/// requested depth, and its handle is stored for every later call.
/// </summary>
public override void CONSTRUCT()
{
base.CONSTRUCT();
((C_Bitmap)THIS.hard_link.Obj.write).F_Handle= C_AL4_drawing.M_Create_bitmap(THIS.hard_link, ((C_Bitmap)THIS.hard_link.Obj).F_initial_bits_per_pixel);
} //^
public override void DESTRUCT()
{
// The draw canvas is dropped before the handle is destroyed. The handle is then reset to 0, so a
// second DESTRUCT skips M_Destroy_bitmap.
try {
AL4.AL4_object.Object_assign_hard(ref ((C_Bitmap)THIS.hard_link.Obj.write).F_draw_canvas, C_Canvas.NoneObj_C_Canvas.hard_link.Obj);
// A zero handle means no native bitmap exists, so there is nothing to destroy.
if (((C_Bitmap)THIS.hard_link.Obj).F_Handle != 0) {C_AL4_drawing.M_Destroy_bitmap(((C_Bitmap)THIS.hard_link.Obj).F_Handle);
}
((C_Bitmap)THIS.hard_link.Obj.write).F_Handle= 0;
} finally {AL4.AL4_object.Object_assign_hard(ref THIS.F_draw_canvas, C_Canvas.NoneObj_C_Canvas);
// These run in finally, so both canvas fields are cleared and base.DESTRUCT runs even if
// destroying the handle throws.
AL4.AL4_object.Object_assign_hard(ref THIS.F_saved_canvas, C_Canvas.NoneObj_C_Canvas);
base.DESTRUCT();
}} //~
public virtual void M_Set_size(long X_New_w, long X_New_h)
{
((C_Bitmap)THIS.hard_link.Obj.write).F_Width= X_New_w;
((C_Bitmap)THIS.hard_link.Obj.write).F_Height= X_New_h;
// Non-positive sizes are clamped to 1 before the native resize. For example, M_Set_size(0, -5)
// stores and applies a 1x1 size.
if (((C_Bitmap)THIS.hard_link.Obj).F_Width <= 0) {((C_Bitmap)THIS.hard_link.Obj.write).F_Width= 1;
}
if (((C_Bitmap)THIS.hard_link.Obj).F_Height <= 0) {((C_Bitmap)THIS.hard_link.Obj.write).F_Height= 1;
}
C_AL4_drawing.M_Set_bitmap_size(((C_Bitmap)THIS.hard_link.Obj).F_Handle, ((C_Bitmap)THIS.hard_link.Obj).F_Width, ((C_Bitmap)THIS.hard_link.Obj).F_Height);
} //M_Set_size
public virtual double M_PtWidth()
{
double R_result = 0;

// Converts pixel width to points with C_Canvas.M_Pixels_to_points; M_PtHeight does the same for
// height.
R_result = C_Canvas.M_Pixels_to_points(((C_Bitmap)THIS.hard_link.Obj).F_Width);
return R_result;
} //M_PtWidth
public virtual double M_PtHeight()
{
double R_result = 0;

R_result = C_Canvas.M_Pixels_to_points(((C_Bitmap)THIS.hard_link.Obj).F_Height);
return R_result;
} //M_PtHeight
public virtual bool M_Save(string X_Path)
{
bool R_result = false;

// Every save variant follows the same order: call M_Stop_if_test on the path, call M_Unlock(true)
// if the bitmap is locked, then return the drawing layer's success flag.
C_System_functions.M_Stop_if_test(X_Path);
if (((C_Bitmap)THIS.hard_link.Obj).F_Locked) {THIS.Do.M_Unlock(true);
}
R_result = C_AL4_drawing.M_Save_bitmap_native(((C_Bitmap)THIS.hard_link.Obj).F_Handle, X_Path);
return R_result;
} //M_Save
public virtual bool M_Save_bmp(string X_Path)
{
bool R_result = false;

C_System_functions.M_Stop_if_test(X_Path);
if (((C_Bitmap)THIS.hard_link.Obj).F_Locked) {THIS.Do.M_Unlock(true);
}
R_result = C_AL4_drawing.M_Save_bitmap_bmp(((C_Bitmap)THIS.hard_link.Obj).F_Handle, X_Path);
return R_result;
} //M_Save_bmp
public virtual bool M_Save_jpg(string X_Path)
{
bool R_result = false;

C_System_functions.M_Stop_if_test(X_Path);
if (((C_Bitmap)THIS.hard_link.Obj).F_Locked) {THIS.Do.M_Unlock(true);
}
// A fixed quality of 80 is used here; M_Save_jpg_q passes the caller's value instead.
R_result = C_AL4_drawing.M_Save_bitmap_jpg(((C_Bitmap)THIS.hard_link.Obj).F_Handle, X_Path, 80d);
return R_result;
} //M_Save_jpg
public virtual bool M_Save_jpg_q(string X_Path, double X_Quality)
{
bool R_result = false;

C_System_functions.M_Stop_if_test(X_Path);
if (((C_Bitmap)THIS.hard_link.Obj).F_Locked) {THIS.Do.M_Unlock(true);
}
R_result = C_AL4_drawing.M_Save_bitmap_jpg(((C_Bitmap)THIS.hard_link.Obj).F_Handle, X_Path, X_Quality);
return R_result;
} //M_Save_jpg_q
public virtual bool M_Save_gif(string X_Path)
{
bool R_result = false;

C_System_functions.M_Stop_if_test(X_Path);
if (((C_Bitmap)THIS.hard_link.Obj).F_Locked) {THIS.Do.M_Unlock(true);
}
R_result = C_AL4_drawing.M_Save_bitmap_gif(((C_Bitmap)THIS.hard_link.Obj).F_Handle, X_Path);
return R_result;
} //M_Save_gif
public virtual bool M_Save_png(string X_Path)
{
bool R_result = false;

C_System_functions.M_Stop_if_test(X_Path);
if (((C_Bitmap)THIS.hard_link.Obj).F_Locked) {THIS.Do.M_Unlock(true);
}
R_result = C_AL4_drawing.M_Save_bitmap_png(((C_Bitmap)THIS.hard_link.Obj).F_Handle, X_Path);
return R_result;
} //M_Save_png
public virtual AL4.Ref_obj M_Canvas()
{
AL4.Ref_obj R_result = null;

// Starts as the none canvas and is then replaced by the cached draw canvas.
R_result = C_Canvas.NoneObj_C_Canvas.hard_link;
if (((C_Bitmap)THIS.hard_link.Obj).F_Locked) {THIS.Do.M_Unlock(true);
}
// The canvas is created lazily on first request and cached in F_draw_canvas; later calls return
// the same canvas.
if (AL4.AL4_system.Is_none(((C_Bitmap)THIS.hard_link.Obj).F_draw_canvas)) {
// Ref_dec_hard drops one hard reference right after the assignment. M_Rotate_flip and
// M_Inverse_colors use the same pattern for new bitmaps.
AL4.AL4_object.Object_assign_hard(ref ((C_Bitmap)THIS.hard_link.Obj.write).F_draw_canvas, C_Canvas.M_New_canvas(THIS.hard_link).Obj);
((C_Bitmap)THIS.hard_link.Obj).F_draw_canvas.Ref_dec_hard();
}
AL4.AL4_object.Object_assign_hard(ref R_result, ((C_Bitmap)THIS.hard_link.Obj).F_draw_canvas.Obj);
return R_result;
} //M_Canvas
public virtual void M_Draw(AL4.Ref_obj X_Dest, AL4.Ref_obj X_Point_dest)
{
byte L_77_u = 0;
double L_78_x = 0;
double L_79_y = 0;

if (((C_Bitmap)THIS.hard_link.Obj).F_Locked) {THIS.Do.M_Unlock(true);
}
L_77_u = ((C_Canvas)X_Dest.Obj).F_Units;
// The point is converted with M_Units_convert, using unit code 1 and the destination canvas's
// F_Units.
L_78_x = C_Canvas.M_Units_convert(1, L_77_u, ((C_Geometry.St_point)X_Point_dest.Obj).f_X);
L_79_y = C_Canvas.M_Units_convert(1, L_77_u, ((C_Geometry.St_point)X_Point_dest.Obj).f_Y);
// Drawn at the bitmap's own pixel width and height, so no scaling happens here.
C_AL4_drawing.M_Draw_bitmap_on_canvas(((C_Bitmap)THIS.hard_link.Obj).F_Handle, X_Dest, L_78_x, L_79_y, ((C_Bitmap)THIS.hard_link.Obj).F_Width, ((C_Bitmap)THIS.hard_link.Obj).F_Height);
} //M_Draw
public virtual void M_Stretch_draw(AL4.Ref_obj X_Dest, AL4.Ref_obj X_Rect)
{
byte L_103_u = 0;
AL4.Ref_obj L_104_R = C_Geometry.St_rect.New();

try {
if (((C_Bitmap)THIS.hard_link.Obj).F_Locked) {THIS.Do.M_Unlock(true);
}
L_103_u = ((C_Canvas)X_Dest.Obj).F_Units;
// All four rect values are converted in the same way as M_Draw's point, and the bitmap is drawn at
// the rect's left, top and size, which stretches it.
AL4.AL4_object.Object_assign_hard(ref L_104_R, C_Geometry.St_rect.New().Obj);
((C_Geometry.St_point)((C_Geometry.St_rect)L_104_R.Obj).f_Loc.Obj.write).f_X= C_Canvas.M_Units_convert(1, L_103_u, ((C_Geometry.St_point)((C_Geometry.St_rect)X_Rect.Obj).f_Loc.Obj).f_X);
((C_Geometry.St_point)((C_Geometry.St_rect)L_104_R.Obj).f_Loc.Obj.write).f_Y= C_Canvas.M_Units_convert(1, L_103_u, ((C_Geometry.St_point)((C_Geometry.St_rect)X_Rect.Obj).f_Loc.Obj).f_Y);
((C_Geometry.St_rect)L_104_R.Obj.write).f_Width= C_Canvas.M_Units_convert(1, L_103_u, ((C_Geometry.St_rect)X_Rect.Obj).f_Width);
((C_Geometry.St_rect)L_104_R.Obj.write).f_Height= C_Canvas.M_Units_convert(1, L_103_u, ((C_Geometry.St_rect)X_Rect.Obj).f_Height);
C_AL4_drawing.M_Draw_bitmap_on_canvas(((C_Bitmap)THIS.hard_link.Obj).F_Handle, X_Dest, C_Geometry.M_Left(L_104_R), C_Geometry.M_Top(L_104_R), ((C_Geometry.St_rect)L_104_R.Obj).f_Width, ((C_Geometry.St_rect)L_104_R.Obj).f_Height);
} finally {L_104_R.Discard_struct();
}} //M_Stretch_draw
public virtual void M_set_locked(bool X_Set)
{
// Setting the current state again is a no-op, so the canvas fields are not swapped twice.
if (X_Set == ((C_Bitmap)THIS.hard_link.Obj).F_Locked) {return;
}
if (X_Set) {
// Locking parks the draw canvas in F_saved_canvas and leaves F_draw_canvas as none; unlocking
// moves it back and clears the saved slot.
AL4.AL4_object.Object_assign_hard(ref ((C_Bitmap)THIS.hard_link.Obj.write).F_saved_canvas, ((C_Bitmap)THIS.hard_link.Obj).F_draw_canvas.Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Bitmap)THIS.hard_link.Obj.write).F_draw_canvas, C_Canvas.NoneObj_C_Canvas.hard_link.Obj);
} else {
AL4.AL4_object.Object_assign_hard(ref ((C_Bitmap)THIS.hard_link.Obj.write).F_draw_canvas, ((C_Bitmap)THIS.hard_link.Obj).F_saved_canvas.Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Bitmap)THIS.hard_link.Obj.write).F_saved_canvas, C_Canvas.NoneObj_C_Canvas.hard_link.Obj);
}
((C_Bitmap)THIS.hard_link.Obj.write).F_Locked= X_Set;
} //M_set_locked
/// <summary>
/// The body is empty in this class, so the M_Unlock(true) calls made by save, draw and canvas
/// methods have no effect here unless a subclass overrides it.
/// </summary>
public virtual void M_Unlock(bool X_Write)
{
} //M_Unlock
public virtual void M_Capture_screen(AL4.Ref_obj X_P)
{
// Only X_P's coordinates are passed; how much is captured is left to the native bitmap behind
// F_Handle.
C_AL4_drawing.M_Capture_screen_rectangle_to_bitmap(((C_Bitmap)THIS.hard_link.Obj).F_Handle, ((C_Geometry.St_point)X_P.Obj).f_X, ((C_Geometry.St_point)X_P.Obj).f_Y);
} //M_Capture_screen
public virtual bool M_To_clipboard()
{
bool R_result = false;

R_result = C_AL4_drawing.M_Put_bitmap_to_clipboard(((C_Bitmap)THIS.hard_link.Obj).F_Handle);
return R_result;
} //M_To_clipboard
public virtual AL4.Ref_obj M_Rotate_flip(long X_Angle, bool X_Flip_w, bool X_Flip_h)
{
AL4.Ref_obj R_result = null;
long L_145_a = 0;
long L_146_w = 0;
long L_147_h = 0;

R_result = C_Bitmap.NoneObj_C_Bitmap.hard_link;
// Normalises the angle before checking it; for example, -90 becomes 270 and 450 becomes 90.
L_145_a = AL4.AL4_system.Safe_rest(X_Angle + 360, 360);
// Angles other than 0, 90, 180 or 270 return the none bitmap without creating anything.
if (!AL4.AL4_system.ArrayContains(new long[] {0, 90, 180, 270}, L_145_a)) {return R_result;
}
L_146_w = ((C_Bitmap)THIS.hard_link.Obj).F_Width;
L_147_h = ((C_Bitmap)THIS.hard_link.Obj).F_Height;
// Quarter turns swap the sizes, so a 200x100 bitmap rotated 90 degrees needs a 100x200 target.
if (AL4.AL4_system.ArrayContains(new long[] {90, 270}, L_145_a)) {
L_146_w = ((C_Bitmap)THIS.hard_link.Obj).F_Height;
L_147_h = ((C_Bitmap)THIS.hard_link.Obj).F_Width;
}
// The new bitmap is requested with depth 0, while this bitmap keeps its own handle and pixels.
AL4.AL4_object.Object_assign_hard(ref R_result, C_Bitmap.M_New_bitmap(L_146_w, L_147_h, 0).Obj);
R_result.Ref_dec_hard();
C_AL4_drawing.M_Draw_bitmap_rotated_flipped(((C_Bitmap)R_result.Obj).F_Handle, ((C_Bitmap)THIS.hard_link.Obj).F_Handle, L_145_a, X_Flip_w, X_Flip_h);
return R_result;
} //M_Rotate_flip
public virtual AL4.Ref_obj M_Inverse_colors()
{
AL4.Ref_obj R_result = null;

R_result = C_Bitmap.NoneObj_C_Bitmap.hard_link;
// The target has the same size as this bitmap, and the inverted pixels are written into it,
// leaving the source unchanged.
AL4.AL4_object.Object_assign_hard(ref R_result, C_Bitmap.M_New_bitmap(((C_Bitmap)THIS.hard_link.Obj).F_Width, ((C_Bitmap)THIS.hard_link.Obj).F_Height, 0).Obj);
R_result.Ref_dec_hard();
C_AL4_drawing.M_Draw_bitmap_inverted(((C_Bitmap)R_result.Obj).F_Handle, ((C_Bitmap)THIS.hard_link.Obj).F_Handle);
return R_result;
} //M_Inverse_colors
} //Methods_C_Bitmap
#pragma warning restore 109
} //ns
