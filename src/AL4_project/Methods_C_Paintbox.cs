/*
 * Implements a paint box control: it creates the native handle, tracks which region needs
 * repainting, keeps an off-screen bitmap buffer for drawing, and turns scroll and pan offsets into
 * a visible area. Invalidation calls grow F_invalid_rect and pass it to the drawing layer.
 * M_before_paint then prepares a direct or buffered canvas, and M_after_paint draws pan indicators
 * and clears the paint state, so the two must bracket each paint. Mouse down, move and up drive
 * drag panning through F_Pan_position and timed samples, from which M_mouse_up derives a velocity
 * that M_animation applies frame by frame. All state lives on the C_Paintbox reached through THIS,
 * and most overrides share one global recursion-counter guard.
 */
using AL4;
using System;
namespace AL4_project {
      /// <summary>
      /// Paint box fields are read through THIS.hard_link.Obj and changed through its .write
      /// member, so most of the long cast chains below are repeated access paths to the one bound
      /// C_Paintbox. A freshly created value is assigned with Object_assign_hard and then followed
      /// by Ref_dec_hard; that pairing recurs throughout, and the two calls should be kept together
      /// when editing.
      /// </summary>
      public class Methods_C_Paintbox: Methods_C_Control {
/// <summary>
/// When no object is bound, THIS returns the shared NoneObj_C_Paintbox placeholder instead of null,
/// so members run against that placeholder. Otherwise it casts This_obj.
/// </summary>
public C_Paintbox THIS {
get {
if (This_obj == null)
    {
    return C_Paintbox.NoneObj_C_Paintbox;
    }
    return (C_Paintbox) This_obj;
}
}

/// <summary>
/// Binds these methods to the given paint box, which THIS returns from then on.
/// </summary>
public Methods_C_Paintbox(C_Paintbox obj_this) {
    This_obj = obj_this;
}

/// <summary>
/// Leaves This_obj unset, so THIS yields the placeholder until an object is assigned.
/// </summary>
public Methods_C_Paintbox() {
}

/// <summary>
/// Creates the native paint box through the drawing layer, passing a letter code for the enabled
/// features. On platforms whose info contains "Android" it also switches on drag panning with
/// indicators.
/// </summary>
public override void M_create_control()
{


    // Shared recursion guard. The counter is checked before it is raised, so throwing at the limit
    // leaves the counter unchanged. Every path that did raise it lowers it again in the finally
    // block.
    if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      {
      throw new TooDeepRecursionException();
      }
    AL4_system.Recursion_counter++;
    // The letter code is built from the flags in the fixed order V, H, F. A box with vertical
    // scrolling and focus but no horizontal scroll yields "VF"; a box with none of the three
    // yields an empty string.
    String X_type = "";
    try
{
    try
{
    ((C_Paintbox)THIS.hard_link.Obj.write).F_Can_anchor_bottom = true;
if (((C_Paintbox)THIS.hard_link.Obj).F_Has_vertical_scroll)
    {
      X_type = "V";
          }
if (((C_Paintbox)THIS.hard_link.Obj).F_Has_horizontal_scroll)
    {
      X_type += "H";
          }
if (((C_Paintbox)THIS.hard_link.Obj).F_Can_focus)
    {
      X_type += "F";
          }
    ((C_Paintbox)THIS.hard_link.Obj.write).F_Handle = C_AL4_drawing.M_Create_paint_box(THIS.hard_link, X_type);
// The first operand is a constant true, so the test is an ordinal, case-sensitive search for
// "Android" in the platform info. M_Set_pan_content also calls M_Invalidate_all on the handle just
// created.
if ("Android".Length > 0 && C_System_functions.M_Platform_info().IndexOf("Android", StringComparison.Ordinal) >= 0)
    {
    THIS.Do.M_Set_pan_content(true, true);
          }
    }
catch (TooDeepRecursionException rc)
{
  // The exception is reported first. While an outer guarded call is still active (counter above 1)
  // it is rethrown, so it unwinds to the outermost guarded frame, which swallows it and returns
  // normally. Other exception types are not caught here.
  AL4_system.Any_exception(rc);
    if (AL4_system.Recursion_counter > 1)
        {
            throw;
        }
    return;
}
}
finally
{
          AL4_system.Recursion_counter--;
}
}

/// <summary>
/// Returns the area to repaint as a new rect: the union of what the drawing layer reports and
/// F_invalid_rect. If the layer reports nothing, a copy of F_invalid_rect is returned. If
/// F_invalid_rect has no positive width or height, the layer's rect is returned unchanged.
/// </summary>
public virtual Ref_obj M_Invalid_rect() {
Ref_obj result = C_Geometry.St_rect.New();
DynAReal X_Rect = new DynAReal();
try{

    // Empties the buffer over its whole index range, so only values written by M_Get_invalid_rect
    // are read below.
    X_Rect.Delete_range(0L, 2147483647L);
    C_AL4_drawing.M_Get_invalid_rect(((C_Paintbox)THIS.hard_link.Obj).F_Handle, X_Rect);
// An empty result means the drawing layer has no region of its own. The caller gets a clone, so
// changing it does not alter F_invalid_rect.
if (X_Rect.Count == 0)
    {
    AL4_object.Object_assign_hard(ref result, ((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.Clone().Obj);
    result.Ref_dec_hard();
    return result;
        }
    AL4_object.Object_assign_hard(ref result, C_Geometry.St_rect.New().Obj);
    // The four reals are read as x, y, width and height, in that order.
    AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)result.Obj.write).f_Loc, C_Geometry.M_Pt(X_Rect.get_real(0L), X_Rect.get_real(1L)).Obj);
    ((C_Geometry.St_rect)result.Obj).f_Loc.Ref_dec_hard();
    ((C_Geometry.St_rect)result.Obj.write).f_Width = X_Rect.get_real(2L);
    ((C_Geometry.St_rect)result.Obj.write).f_Height = X_Rect.get_real(3L);
// A stored region with zero or negative size adds nothing to the union.
if (((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Width <= 0 || ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Height <= 0)
      {
      return result;
      }
// Grows the result to also cover F_invalid_rect. Example: layer rect (10,10,20,20) and stored
// (0,5,50,10). Left 10 > 0 gives width 30 at x 0. Top 10 > 5 gives height 25 at y 5. Right 30 < 50
// gives width 50. Bottom 30 is not below 15. The result is (0,5,50,25).
if (C_Geometry.M_Left(result) > C_Geometry.M_Left(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect))
    {
    ((C_Geometry.St_rect)result.Obj.write).f_Width += C_Geometry.M_Left(result) - C_Geometry.M_Left(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect);
    ((C_Geometry.St_point)((C_Geometry.St_rect)result.Obj).f_Loc.Obj.write).f_X = C_Geometry.M_Left(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect);
          }
if (C_Geometry.M_Top(result) > C_Geometry.M_Top(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect))
    {
    ((C_Geometry.St_rect)result.Obj.write).f_Height += C_Geometry.M_Top(result) - C_Geometry.M_Top(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect);
    ((C_Geometry.St_point)((C_Geometry.St_rect)result.Obj).f_Loc.Obj.write).f_Y = C_Geometry.M_Top(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect);
          }
// Left and top are settled first, so the width and height set here are measured from the edge that
// may already have moved.
if (C_Geometry.M_Right(result) < C_Geometry.M_Right(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect))
    {
    ((C_Geometry.St_rect)result.Obj.write).f_Width = C_Geometry.M_Right(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect) - C_Geometry.M_Left(result);
          }
if (C_Geometry.M_Bottom(result) < C_Geometry.M_Bottom(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect))
    {
    ((C_Geometry.St_rect)result.Obj.write).f_Height = C_Geometry.M_Bottom(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect) - C_Geometry.M_Top(result);
          }
    return result;
}
finally
{
// Clears the scratch buffer on every exit path, including the early returns.
X_Rect.Clear();
}
}

/// <summary>
/// Adds X_Rect to the pending region F_invalid_rect, marks the box as needing a repaint and passes
/// the grown region to the drawing layer. X_Rect is only read; when the pending region is empty it
/// is cloned, not shared.
/// </summary>
public virtual void M_Invalidate_rect(Ref_obj X_Rect) {
    double d = 0D;
if (((C_Paintbox)THIS.hard_link.Obj).F_Invalidated)
    {
// While a full invalidation is pending, further rects are ignored. F_Invalidated is set by
// M_Invalidate_all and cleared by M_after_paint. The exception is a platform whose lowered info
// contains "c#", where rects are still merged and sent.
if ("c#".Length <= 0 || C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("c#", StringComparison.Ordinal) < 0)
      {
      return;
          }
          }
// A region whose left edge is not less than its right edge counts as empty and is simply replaced
// by a copy of X_Rect.
if (C_Geometry.M_Left(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect) >= C_Geometry.M_Right(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect))
    {
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_invalid_rect, X_Rect.Obj.Clone().Obj);
    ((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Ref_dec_hard();
    }
else
    {
// Union, edge by edge. The old right (or bottom) edge is saved in d before the left (or top)
// moves, so the far edge stays fixed. Example: stored (10,10,20,20) and X_Rect (0,0,5,5). d is 30,
// x becomes 0 and width 30; then y becomes 0 and height 30, giving (0,0,30,30).
if (C_Geometry.M_Left(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect) > C_Geometry.M_Left(X_Rect))
    {
    d = C_Geometry.M_Right(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect);
    ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Loc.Obj.write).f_X = C_Geometry.M_Left(X_Rect);
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Width = d - C_Geometry.M_Left(X_Rect);
          }
// The right edge is compared after the left may have moved, so the width extends from the new left
// edge.
if (C_Geometry.M_Right(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect) < C_Geometry.M_Right(X_Rect))
    {
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Width = C_Geometry.M_Right(X_Rect) - C_Geometry.M_Left(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect);
          }
if (C_Geometry.M_Top(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect) > C_Geometry.M_Top(X_Rect))
    {
    d = C_Geometry.M_Bottom(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect);
    ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Loc.Obj.write).f_Y = C_Geometry.M_Top(X_Rect);
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Height = d - C_Geometry.M_Top(X_Rect);
          }
if (C_Geometry.M_Bottom(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect) < C_Geometry.M_Bottom(X_Rect))
    {
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Height = C_Geometry.M_Bottom(X_Rect) - C_Geometry.M_Top(((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect);
          }
          }
    ((C_Paintbox)THIS.hard_link.Obj.write).F_need_repaint = true;
    // The drawing layer receives the whole merged region, not only X_Rect.
    C_AL4_drawing.M_Invalidate_paintbox(((C_Paintbox)THIS.hard_link.Obj).F_Handle, ((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect);
}

/// <summary>
/// Returns whether the lowered platform info contains "c#". The check runs on the first call only;
/// F_detect_if_scharp then marks F_yes_is_c_sharp as settled, and later calls return it without
/// querying again.
/// </summary>
public virtual bool M_is_c_sharp() {
    bool result = false;
if (!((C_Paintbox)THIS.hard_link.Obj).F_detect_if_scharp)
{
    ((C_Paintbox)THIS.hard_link.Obj.write).F_detect_if_scharp = true;
    ((C_Paintbox)THIS.hard_link.Obj.write).F_yes_is_c_sharp = "c#".Length > 0 && C_System_functions.M_platform_info_lowered().IndexOf("c#", StringComparison.Ordinal) >= 0;
          }
    result = ((C_Paintbox)THIS.hard_link.Obj).F_yes_is_c_sharp;
    return result;
}

/// <summary>
/// Marks the whole control for repaint and sets F_Invalidated, so repeated full invalidations
/// before the next paint are skipped, except on platforms detected by M_is_c_sharp.
/// </summary>
public virtual void M_Invalidate_all() {
if (((C_Paintbox)THIS.hard_link.Obj).F_Invalidated && !THIS.Do.M_is_c_sharp())
    {
      return;
          }
    ((C_Paintbox)THIS.hard_link.Obj.write).F_need_repaint = true;
    // The region is replaced, not merged, so any earlier partial rect is dropped.
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_invalid_rect, C_Geometry.St_rect.New().Obj);
    AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Loc, C_Geometry.M_Pt(0D, 0D).Obj);
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj).f_Loc.Ref_dec_hard();
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Width = THIS.Do.M_Width();
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Height = THIS.Do.M_Height();
    // The drawing layer is given the real size (0,0,M_Width,M_Height). Only afterwards is the
    // stored region widened to 1000000 by 1000000, so that until M_after_paint any merge in
    // M_Invalidate_rect or M_Invalid_rect still covers the whole control.
    C_AL4_drawing.M_Invalidate_paintbox(((C_Paintbox)THIS.hard_link.Obj).F_Handle, ((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect);
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Width = 1000000L;
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Height = 1000000L;
    ((C_Paintbox)THIS.hard_link.Obj.write).F_Invalidated = true;
}

/// <summary>
/// Queues X_Rect like M_Invalidate_rect but restores F_need_repaint to its earlier value, even if
/// the call throws. M_before_paint sets the background, erases and applies F_clip_next only when
/// that flag is set, so a repaint requested this way does not force those steps unless the buffer
/// is rebuilt.
/// </summary>
public virtual void M_Reinvalidate_rect(Ref_obj X_Rect) {
    bool b = ((C_Paintbox)THIS.hard_link.Obj).F_need_repaint;
try{
    THIS.Do.M_Invalidate_rect(X_Rect);
}
finally
{
    ((C_Paintbox)THIS.hard_link.Obj.write).F_need_repaint = b;
}
}

/// <summary>
/// Whole-control version of M_Reinvalidate_rect; M_resized uses it.
/// </summary>
public virtual void M_Reinvalidate_all() {
    bool b = ((C_Paintbox)THIS.hard_link.Obj).F_need_repaint;
try{
    THIS.Do.M_Invalidate_all();
}
finally
{
    ((C_Paintbox)THIS.hard_link.Obj.write).F_need_repaint = b;
}
}

/// <summary>
/// Asks the drawing layer to carry out pending painting for this handle now.
/// </summary>
public virtual void M_Update() {

    C_AL4_drawing.M_Update_paintbox(((C_Paintbox)THIS.hard_link.Obj).F_Handle);
}

/// <summary>
/// Records the scrollable content size and passes it to the drawing layer together with
/// F_Line_height. A value of zero or below leaves the stored dimension unchanged.
/// </summary>
public virtual void M_Set_content_size(double X_Area_w, double X_Area_h) {
    double area_w = 0.0;
if (X_Area_w > 0.0)
{
      ((C_Paintbox)THIS.hard_link.Obj.write).F_Content_width = X_Area_w;
          }
if (X_Area_h > 0.0)
{
      ((C_Paintbox)THIS.hard_link.Obj.write).F_Content_height = X_Area_h;
          }
    // The width sent on is the raw X_Area_w, raised to 1 when not positive. Example: (0, 500)
    // keeps F_Content_width, sets F_Content_height to 500 and passes 1 as the area width.
    area_w = X_Area_w;
if (area_w <= 0.0)
{
      area_w = 1;
          }
    C_AL4_drawing.M_Set_paintbox_content_area(((C_Paintbox)THIS.hard_link.Obj).F_Handle, ((C_Paintbox)THIS.hard_link.Obj).F_Content_width, ((C_Paintbox)THIS.hard_link.Obj).F_Content_height, area_w, ((C_Paintbox)THIS.hard_link.Obj).F_Line_height);
}

/// <summary>
/// Returns the client height if X_VH contains "v" in either case, otherwise the client width if it
/// contains "h", otherwise 0. "VH" therefore yields the height.
/// </summary>
public virtual double M_Visible_size(String X_VH) {

    double result = 0.0;
if ("v".Length > 0 && C_String_functions.M_Lower(X_VH).IndexOf("v", StringComparison.Ordinal) >= 0)
    {
    result = C_AL4_drawing.M_Paintbox_client_height(((C_Paintbox)THIS.hard_link.Obj).F_Handle);
          }
else
{
if ("h".Length > 0 && C_String_functions.M_Lower(X_VH).IndexOf("h", StringComparison.Ordinal) >= 0)
    {
    result = C_AL4_drawing.M_Paintbox_client_width(((C_Paintbox)THIS.hard_link.Obj).F_Handle);
            }
}
    return result;
}

/// <summary>
/// Builds the content-space rect currently shown. Its corner is the scroll offset plus
/// F_Pan_position, and its size is the client size from M_Visible_size. It is built again on every
/// call, so each result reflects the pan state at that moment.
/// </summary>
public virtual Ref_obj M_Visible_area() {

    Ref_obj result = C_Geometry.St_rect.New();
    double v = 0.0;
    double h = 0.0;
// Without a scroll bar, the last value set by M_Move_top_left_to is used; with one, the live bar
// position is read.
if (!((C_Paintbox)THIS.hard_link.Obj).F_Has_vertical_scroll)
    {
    v = ((C_Paintbox)THIS.hard_link.Obj).F_v_scroll_set;
          }
else
{
    v = C_AL4_drawing.M_Get_scroll_position(((C_Paintbox)THIS.hard_link.Obj).F_Handle, "V");
// A bar position within 1.0 of the stored value is replaced by the stored value, so a requested
// offset survives rounding in the bar. For example, 99.6 read back after 100 was set gives 100.
if (C_Mathematics.M_abs(v - ((C_Paintbox)THIS.hard_link.Obj).F_v_scroll_set) <= 1.0)
{
    v = ((C_Paintbox)THIS.hard_link.Obj).F_v_scroll_set;
           }
          }
// Negative offsets from either source are clamped to 0.
if (v < 0.0)
    {
    v = 0.0;
          }
if (!((C_Paintbox)THIS.hard_link.Obj).F_Has_horizontal_scroll)
    {
    h = ((C_Paintbox)THIS.hard_link.Obj).F_h_scroll_set;
          }
else
{
    h = C_AL4_drawing.M_Get_scroll_position(((C_Paintbox)THIS.hard_link.Obj).F_Handle, "H");
if (C_Mathematics.M_abs(h - ((C_Paintbox)THIS.hard_link.Obj).F_h_scroll_set) <= 1.0)
{
    h = ((C_Paintbox)THIS.hard_link.Obj).F_h_scroll_set;
           }
          }
if (h < 0.0)
    {
    h = 0.0;
          }
    AL4_object.Object_assign_hard(ref result, C_Geometry.St_rect.New().Obj);
    // The pan offset is added on top of the scroll offset, so panning and scrolling shift the view
    // together.
    AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)result.Obj.write).f_Loc, C_Geometry.M_Pt(h + ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_X, v + ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_Y).Obj);
    ((C_Geometry.St_rect)result.Obj).f_Loc.Ref_dec_hard();
    ((C_Geometry.St_rect)result.Obj.write).f_Width = THIS.Do.M_Visible_size("H");
    ((C_Geometry.St_rect)result.Obj.write).f_Height = THIS.Do.M_Visible_size("V");
    return result;
}

/// <summary>
/// Scrolls so that X_N becomes the top-left of the view, clamped to the content. Each coordinate is
/// capped at content size minus visible size, then floored at 0. Example: content height 1000,
/// visible 300 and requested y 800 give 700. Content shorter than the view gives 0.
/// </summary>
public virtual void M_Move_top_left_to(Ref_obj X_N) {
    double in_r = 0.0;
    double in_l = 0.0;

    in_r = ((C_Geometry.St_point)X_N.Obj).f_Y;
if (in_r > ((C_Paintbox)THIS.hard_link.Obj).F_Content_height - THIS.Do.M_Visible_size("V"))
{
      in_r = ((C_Paintbox)THIS.hard_link.Obj).F_Content_height - THIS.Do.M_Visible_size("V");
          }
if (in_r < 0.0)
{
      in_r = 0.0;
          }
    in_l = ((C_Geometry.St_point)X_N.Obj).f_X;
if (in_l > ((C_Paintbox)THIS.hard_link.Obj).F_Content_width - THIS.Do.M_Visible_size("H"))
{
      in_l = ((C_Paintbox)THIS.hard_link.Obj).F_Content_width - THIS.Do.M_Visible_size("H");
          }
if (in_l < 0.0)
{
      in_l = 0.0;
          }
    ((C_Paintbox)THIS.hard_link.Obj.write).F_v_scroll_set = in_r;
// The clamped offsets are always stored, because M_Visible_area reads them when the box has no
// matching scroll bar. The bar itself is moved only if it exists.
if (((C_Paintbox)THIS.hard_link.Obj).F_Has_vertical_scroll)
    {
    C_AL4_drawing.M_Set_scroll_position(((C_Paintbox)THIS.hard_link.Obj).F_Handle, "V", in_r);
          }
    ((C_Paintbox)THIS.hard_link.Obj.write).F_h_scroll_set = in_l;
if (((C_Paintbox)THIS.hard_link.Obj).F_Has_horizontal_scroll)
    {
    C_AL4_drawing.M_Set_scroll_position(((C_Paintbox)THIS.hard_link.Obj).F_Handle, "H", in_l);
          }
}

/// <summary>
/// Client width as reported by the drawing layer for this handle, under the shared recursion guard.
/// </summary>
public override double M_Client_width() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      {
      throw new TooDeepRecursionException();
      }
    AL4_system.Recursion_counter++;
    double result = 0.0;
    try
{
    result = C_AL4_drawing.M_Paintbox_client_width(((C_Paintbox)THIS.hard_link.Obj).F_Handle);
    return result;
    }
catch (TooDeepRecursionException rc)
{
  AL4_system.Any_exception(rc);
    if (AL4_system.Recursion_counter > 1)
        {
            throw;
        }
    // A recursion error swallowed at the outermost level yields 0.
    return 0;
}
finally
{
          AL4_system.Recursion_counter--;
}
}

/// <summary>
/// Client height, with the same guard and the same 0 result after a swallowed recursion error.
/// </summary>
public override double M_Client_height() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      {
      throw new TooDeepRecursionException();
      }
    AL4_system.Recursion_counter++;
    double result = 0.0;
    try
{
    result = C_AL4_drawing.M_Paintbox_client_height(((C_Paintbox)THIS.hard_link.Obj).F_Handle);
    return result;
    }
catch (TooDeepRecursionException rc)
{
  AL4_system.Any_exception(rc);
    if (AL4_system.Recursion_counter > 1)
        {
            throw;
        }
    return 0;
}
finally
{
          AL4_system.Recursion_counter--;
}
}

/// <summary>
/// Returns a new hard reference to the buffer bitmap. This is the None bitmap before a buffer is
/// created or after one has been discarded.
/// </summary>
public virtual Ref_obj M_get_buffer() {

    Ref_obj result = C_Bitmap.NoneObj_C_Bitmap.hard_link;
    AL4_object.Object_assign_hard(ref result, ((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj);
    return result;
}

/// <summary>
/// Prepares F_Canvas for one paint. If the drawing layer supports direct drawing and yields a
/// canvas, that canvas is used, nothing else happens and F_in_paint stays false. Otherwise the
/// off-screen buffer is kept, rebuilt or created, and its canvas becomes F_Canvas. The background
/// and clip are set when a repaint is needed, and F_in_paint is set. M_after_paint must follow.
/// </summary>
public virtual void M_before_paint() {
    double fh = 0.0;
    double fv = 0.0;
    long new_bitmap_bpp = 0L;
    bool created = false;
    Ref_obj p = C_Geometry.St_rect.New();
    Ref_obj size = C_Geometry.St_rect.New();
    bool erased = false;
try{
// If the direct canvas comes back as None, the method falls through to the buffered path.
if (C_AL4_drawing.M_Direct_draw_canvas(((C_Paintbox)THIS.hard_link.Obj).F_Handle))
{
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_Canvas, C_Canvas.M_New_paint_canvas(THIS.hard_link).Obj);
    ((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Ref_dec_hard();
if (!AL4_system.Is_none(((C_Paintbox)THIS.hard_link.Obj).F_Canvas))
    {
      return;
          }
          }
// First size check, against the control size in points. The buffer is kept only if each dimension
// lies between the needed size and that size plus the oversize percentage. Example: 200 points
// wide with F_Buffer_oversize_w 20 accepts widths 200 to 240.
if (!AL4_system.Is_none(((C_Paintbox)THIS.hard_link.Obj).F_buffer))
    {
if (((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width < C_AL4_form.M_Points(THIS.Do.M_Width()) || ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width > AL4_system.Safe_div_int(C_AL4_form.M_Points(THIS.Do.M_Width()) * (100L + ((C_Paintbox)THIS.hard_link.Obj).F_Buffer_oversize_w), 100L) || ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height < C_AL4_form.M_Points(THIS.Do.M_Height()) || ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height > AL4_system.Safe_div_int(C_AL4_form.M_Points(THIS.Do.M_Height()) * (100L + ((C_Paintbox)THIS.hard_link.Obj).F_Buffer_oversize_h), 100L))
    {
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_buffer, C_Bitmap.NoneObj_C_Bitmap.hard_link.Obj);
          }
          }
    // These visible sizes come from the client area, so they can differ from M_Width and M_Height.
    fh = THIS.Do.M_Visible_size("H");
    fv = THIS.Do.M_Visible_size("V");
if (!AL4_system.Is_none(((C_Paintbox)THIS.hard_link.Obj).F_buffer))
    {
// A buffer that does not match the visible size exactly triggers a component adjustment in the
// drawing layer. The visible sizes are then read again, since the adjustment may change them.
if (((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width != C_AL4_form.M_Points(fh) || ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height != C_AL4_form.M_Points(fv))
    {
    C_AL4_drawing.M_Adjust_paintbox_components(THIS.hard_link);
    fh = THIS.Do.M_Visible_size("H");
    fv = THIS.Do.M_Visible_size("V");
            }
// Second check, with the same range rule but against the visible size.
if (((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width < C_AL4_form.M_Points(fh) || ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width > AL4_system.Safe_div_int(C_AL4_form.M_Points(fh) * (100L + ((C_Paintbox)THIS.hard_link.Obj).F_Buffer_oversize_w), 100L) || ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height < C_AL4_form.M_Points(fv) || ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height > AL4_system.Safe_div_int(C_AL4_form.M_Points(fv) * (100L + ((C_Paintbox)THIS.hard_link.Obj).F_Buffer_oversize_h), 100L))
    {
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_buffer, C_Bitmap.NoneObj_C_Bitmap.hard_link.Obj);
            }
          }
// A missing or discarded buffer is created oversized by the percentage, at the control bitmap
// depth. Example: visible width 200 with 20 percent gives 240.
if (AL4_system.Is_none(((C_Paintbox)THIS.hard_link.Obj).F_buffer))
    {
    new_bitmap_bpp = C_AL4_drawing.M_Get_control_bitmap_bpp();
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_buffer, C_Bitmap.M_New_bitmap(C_AL4_form.M_Points(AL4_system.Safe_div(fh * (100L + ((C_Paintbox)THIS.hard_link.Obj).F_Buffer_oversize_w), 100.0)), C_AL4_form.M_Points(AL4_system.Safe_div(fv * (100L + ((C_Paintbox)THIS.hard_link.Obj).F_Buffer_oversize_h), 100.0)), new_bitmap_bpp).Obj);
    ((C_Paintbox)THIS.hard_link.Obj).F_buffer.Ref_dec_hard();
    // Creating a buffer forces a repaint. The new invalid region takes its width from one M_Bounds
    // result (p) and its height from another (size).
    created = true;
    ((C_Paintbox)THIS.hard_link.Obj.write).F_need_repaint = true;
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_invalid_rect, C_Geometry.St_rect.New().Obj);
    AL4_object.Object_assign_hard(ref p, THIS.Do.M_Bounds().Obj);
    p.Ref_dec_hard();
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Width = ((C_Geometry.St_rect)p.Obj).f_Width;
    AL4_object.Object_assign_hard(ref size, THIS.Do.M_Bounds().Obj);
    size.Ref_dec_hard();
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_invalid_rect.Obj.write).f_Height = ((C_Geometry.St_rect)size.Obj).f_Height;
          }
else
{
// When an existing buffer is reused and the form reports M_paint_skip, the repaint flag is
// cleared, so the background and clip steps below are skipped.
if (((C_Form)((C_Paintbox)THIS.hard_link.Obj).F_Form_.Obj).Do.M_paint_skip())
    {
    ((C_Paintbox)THIS.hard_link.Obj.write).F_need_repaint = false;
          }
          }
    // From here on, drawing goes to the buffer's canvas.
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_Canvas, ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).Do.M_Canvas().Obj);
    ((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Ref_dec_hard();
if (((C_Paintbox)THIS.hard_link.Obj).F_need_repaint)
    {
// Choice of background. The box's own custom background is set and erased at once. Otherwise the
// form's custom colour, or C_Canvas.M_System_color(4), is set without erasing.
if (((C_Paintbox)THIS.hard_link.Obj).F_Custom_background)
    {
    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background = ((C_Paintbox)THIS.hard_link.Obj).F_Background;
    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Erase();
    erased = true;
          }
else
{
if (((C_Form)((C_Paintbox)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_colors)
    {
    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background = ((C_Form)((C_Paintbox)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_background;
          }
else
{
    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background = C_Canvas.M_System_color(4);
          }
          }
// Without a custom background, an erase happens only for a buffer created in this call, and only
// when M_Need_erase_paintbox_1 asks for it.
if (!erased)
{
if (created && C_AL4_drawing.M_Need_erase_paintbox_1())
    {
    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Erase();
          }
          }
// The clip prepared by M_Scroll is applied only when it has positive width and height. M_Scroll
// resets F_clip_next afterwards, so the clip lasts one paint. F_in_paint is set next, which makes
// M_Width and M_Height report the buffer size.
if (((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj).f_Width > 0D && ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj).f_Height > 0D)
    {
    AL4_object.Object_assign_hard(ref ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Clip, ((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj.Clone().Obj);
    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Clip.Ref_dec_hard();
          }
          }
    ((C_Paintbox)THIS.hard_link.Obj.write).F_in_paint = true;
}
finally
{
p.Discard_struct();
size.Discard_struct();
}
}

/// <summary>
/// Ends a paint begun by M_before_paint, using the F_Canvas it set. It clears the paint flags,
/// resets the transform, draws pan indicators when panning is on, then drops the canvas and the
/// pending region so the next invalidation starts from nothing.
/// </summary>
public virtual void M_after_paint() {
    ((C_Paintbox)THIS.hard_link.Obj.write).F_in_paint = false;
    ((C_Paintbox)THIS.hard_link.Obj.write).F_need_repaint = false;
    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Reset_transform();
// Indicators are drawn with fixed canvas settings. Each setting is saved and restored in its own
// nested finally, so all of them return to their earlier values even if M_draw_indicators throws.
if (((C_Paintbox)THIS.hard_link.Obj).F_Pan_content)
    {
    byte units = ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Units;
try{
    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Units = 0;
    byte brush = ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Brush;
try{
    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Brush = 0;
    double pen_width = ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Pen_width;
try{
    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Pen_width = 1;
    long foreground = ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Foreground;
try{
    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground = 4278190080L;
    long background = ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Background;
try{
    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background = 4294967295L;
    THIS.Do.M_draw_indicators();
}
finally
{
    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background = background;
}
}
finally
{
    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground = foreground;
}
}
finally
{
    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Pen_width = pen_width;
}
}
finally
{
    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Brush = brush;
}
}
finally
{
    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Units = units;
}
          }
    AL4_object.Object_assign_hard(ref ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Clip, C_Geometry.St_rect.New().Obj);
    // Clearing F_Invalidated lets the next M_Invalidate_all run again, and the empty region makes
    // the next M_Invalidate_rect start afresh.
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_Canvas, C_Canvas.NoneObj_C_Canvas.hard_link.Obj);
    ((C_Paintbox)THIS.hard_link.Obj.write).F_Invalidated = false;
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_invalid_rect, C_Geometry.St_rect.New().Obj);
}

/// <summary>
/// During a buffered paint the width is the buffer width converted back to pixels, which can exceed
/// the control by the oversize percentage. At other times it is the base control width.
/// </summary>
public override double M_Width() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      {
      throw new TooDeepRecursionException();
      }
    AL4_system.Recursion_counter++;
    double result = 0.0;
    try
{
    result = base.M_Width();
if (((C_Paintbox)THIS.hard_link.Obj).F_in_paint)
    {
    result = C_AL4_form.M_Pixels(((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width);
          }
    return result;
    }
catch (TooDeepRecursionException rc)
{
  AL4_system.Any_exception(rc);
    if (AL4_system.Recursion_counter > 1)
        {
            throw;
        }
    return 0;
}
finally
{
          AL4_system.Recursion_counter--;
}
}

/// <summary>
/// Height counterpart of M_Width, with the same switch to the buffer height during a paint.
/// </summary>
public override double M_Height() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      {
      throw new TooDeepRecursionException();
      }
    AL4_system.Recursion_counter++;
    double result = 0.0;
    try
{
    result = base.M_Height();
if (((C_Paintbox)THIS.hard_link.Obj).F_in_paint)
    {
    result = C_AL4_form.M_Pixels(((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height);
          }
    return result;
    }
catch (TooDeepRecursionException rc)
{
  AL4_system.Any_exception(rc);
    if (AL4_system.Recursion_counter > 1)
        {
            throw;
        }
    return 0;
}
finally
{
          AL4_system.Recursion_counter--;
}
}

/// <summary>
/// Draws up to four bars, 3 units thick, along the edges. A bar appears only when the content
/// overflows on that axis and the view is not already at that end. Its length runs between 10% and
/// 90% of that side, depending on the scroll fraction. Each visible_areaN holds a separate fresh
/// M_Visible_area result, and all are released in the finally block.
/// </summary>
public virtual void M_draw_indicators() {
    Ref_obj visible_area = C_Geometry.St_rect.New();
    Ref_obj visible_area1 = C_Geometry.St_rect.New();
    double w = 0.0;
    Ref_obj visible_area2 = C_Geometry.St_rect.New();
    Ref_obj visible_area3 = C_Geometry.St_rect.New();
    Ref_obj visible_area4 = C_Geometry.St_rect.New();
    Ref_obj recta = C_Geometry.St_rect.New();
    Ref_obj visible_area5 = C_Geometry.St_rect.New();
    Ref_obj visible_area6 = C_Geometry.St_rect.New();
    Ref_obj visible_area7 = C_Geometry.St_rect.New();
    Ref_obj visible_area8 = C_Geometry.St_rect.New();
    Ref_obj visible_area9 = C_Geometry.St_rect.New();
    Ref_obj visible_area10 = C_Geometry.St_rect.New();
    Ref_obj visible_area11 = C_Geometry.St_rect.New();
    Ref_obj visible_area12 = C_Geometry.St_rect.New();
    Ref_obj visible_area13 = C_Geometry.St_rect.New();
    Ref_obj visible_area14 = C_Geometry.St_rect.New();
    Ref_obj visible_area15 = C_Geometry.St_rect.New();
    Ref_obj visible_area16 = C_Geometry.St_rect.New();
    Ref_obj visible_area17 = C_Geometry.St_rect.New();
    Ref_obj visible_area18 = C_Geometry.St_rect.New();
    Ref_obj visible_area19 = C_Geometry.St_rect.New();
    Ref_obj visible_area20 = C_Geometry.St_rect.New();
    Ref_obj visible_area21 = C_Geometry.St_rect.New();
    Ref_obj visible_area22 = C_Geometry.St_rect.New();
    Ref_obj visible_area23 = C_Geometry.St_rect.New();
try{

    AL4_object.Object_assign_hard(ref visible_area, THIS.Do.M_Visible_area().Obj);
    visible_area.Ref_dec_hard();
// The vertical bars need content taller than the view.
if (((C_Geometry.St_rect)visible_area.Obj).f_Height < ((C_Paintbox)THIS.hard_link.Obj).F_Content_height)
    {
    AL4_object.Object_assign_hard(ref visible_area1, THIS.Do.M_Visible_area().Obj);
    visible_area1.Ref_dec_hard();
// The top bar appears once the view has moved down from the top.
if (((C_Geometry.St_point)((C_Geometry.St_rect)visible_area1.Obj).f_Loc.Obj).f_Y > 0.0)
    {
    AL4_object.Object_assign_hard(ref visible_area2, THIS.Do.M_Visible_area().Obj);
    visible_area2.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref visible_area3, THIS.Do.M_Visible_area().Obj);
    visible_area3.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref visible_area4, THIS.Do.M_Visible_area().Obj);
    visible_area4.Ref_dec_hard();
    // The length is 10% of the view width times (1 + 8 × scroll fraction). Example: width 200,
    // content height 1000, view height 250, y 375. The fraction is 375/750 = 0.5, so w = 20 × 5 =
    // 100, centred at x = (200 − 100)/2 = 50.
    w = ((C_Geometry.St_rect)visible_area2.Obj).f_Width * 0.1 * (1 + AL4_system.Safe_div(((C_Geometry.St_point)((C_Geometry.St_rect)visible_area3.Obj).f_Loc.Obj).f_Y * 8, ((C_Paintbox)THIS.hard_link.Obj).F_Content_height - ((C_Geometry.St_rect)visible_area4.Obj).f_Height));
    AL4_object.Object_assign_hard(ref recta, C_Geometry.St_rect.New().Obj);
    AL4_object.Object_assign_hard(ref visible_area5, THIS.Do.M_Visible_area().Obj);
    visible_area5.Ref_dec_hard();
    // The top bar starts one unit above the top edge.
    AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)recta.Obj.write).f_Loc, C_Geometry.M_Pt(AL4_system.Safe_div(((C_Geometry.St_rect)visible_area5.Obj).f_Width - w, 2.0), -1).Obj);
    ((C_Geometry.St_rect)recta.Obj).f_Loc.Ref_dec_hard();
    ((C_Geometry.St_rect)recta.Obj.write).f_Width = w;
    ((C_Geometry.St_rect)recta.Obj.write).f_Height = 3;
    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Rect(recta);
          }
    AL4_object.Object_assign_hard(ref visible_area6, THIS.Do.M_Visible_area().Obj);
    visible_area6.Ref_dec_hard();
// The bottom bar appears while content remains below the view. Its length uses 9 minus the same
// term, so it shrinks from 90% to 10% as the top bar grows; in the example above it is also 100.
if (C_Geometry.M_Bottom(visible_area6) < ((C_Paintbox)THIS.hard_link.Obj).F_Content_height)
    {
    AL4_object.Object_assign_hard(ref visible_area7, THIS.Do.M_Visible_area().Obj);
    visible_area7.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref visible_area8, THIS.Do.M_Visible_area().Obj);
    visible_area8.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref visible_area9, THIS.Do.M_Visible_area().Obj);
    visible_area9.Ref_dec_hard();
    w = ((C_Geometry.St_rect)visible_area7.Obj).f_Width * 0.1 * (9 - AL4_system.Safe_div(((C_Geometry.St_point)((C_Geometry.St_rect)visible_area8.Obj).f_Loc.Obj).f_Y * 8, ((C_Paintbox)THIS.hard_link.Obj).F_Content_height - ((C_Geometry.St_rect)visible_area9.Obj).f_Height));
    AL4_object.Object_assign_hard(ref recta, C_Geometry.St_rect.New().Obj);
    AL4_object.Object_assign_hard(ref visible_area10, THIS.Do.M_Visible_area().Obj);
    visible_area10.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref visible_area11, THIS.Do.M_Visible_area().Obj);
    visible_area11.Ref_dec_hard();
    // Placed at view height minus 2, so it lies along the bottom edge.
    AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)recta.Obj.write).f_Loc, C_Geometry.M_Pt(AL4_system.Safe_div(((C_Geometry.St_rect)visible_area10.Obj).f_Width - w, 2.0), ((C_Geometry.St_rect)visible_area11.Obj).f_Height - 2).Obj);
    ((C_Geometry.St_rect)recta.Obj).f_Loc.Ref_dec_hard();
    ((C_Geometry.St_rect)recta.Obj.write).f_Width = w;
    ((C_Geometry.St_rect)recta.Obj.write).f_Height = 3;
    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Rect(recta);
          }
          }
    AL4_object.Object_assign_hard(ref visible_area12, THIS.Do.M_Visible_area().Obj);
    visible_area12.Ref_dec_hard();
// The left and right bars repeat these rules on the horizontal axis, using the view height as the
// base length.
if (((C_Geometry.St_rect)visible_area12.Obj).f_Width < ((C_Paintbox)THIS.hard_link.Obj).F_Content_width)
    {
    AL4_object.Object_assign_hard(ref visible_area13, THIS.Do.M_Visible_area().Obj);
    visible_area13.Ref_dec_hard();
if (((C_Geometry.St_point)((C_Geometry.St_rect)visible_area13.Obj).f_Loc.Obj).f_X > 0.0)
    {
    AL4_object.Object_assign_hard(ref visible_area14, THIS.Do.M_Visible_area().Obj);
    visible_area14.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref visible_area15, THIS.Do.M_Visible_area().Obj);
    visible_area15.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref visible_area16, THIS.Do.M_Visible_area().Obj);
    visible_area16.Ref_dec_hard();
    w = ((C_Geometry.St_rect)visible_area14.Obj).f_Height * 0.1 * (1 + AL4_system.Safe_div(((C_Geometry.St_point)((C_Geometry.St_rect)visible_area15.Obj).f_Loc.Obj).f_X * 8, ((C_Paintbox)THIS.hard_link.Obj).F_Content_width - ((C_Geometry.St_rect)visible_area16.Obj).f_Width));
    AL4_object.Object_assign_hard(ref recta, C_Geometry.St_rect.New().Obj);
    AL4_object.Object_assign_hard(ref visible_area17, THIS.Do.M_Visible_area().Obj);
    visible_area17.Ref_dec_hard();
    // The left bar starts one unit left of the edge and is centred vertically.
    AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)recta.Obj.write).f_Loc, C_Geometry.M_Pt(-1, AL4_system.Safe_div(((C_Geometry.St_rect)visible_area17.Obj).f_Height - w, 2.0)).Obj);
    ((C_Geometry.St_rect)recta.Obj).f_Loc.Ref_dec_hard();
    ((C_Geometry.St_rect)recta.Obj.write).f_Width = 3;
    ((C_Geometry.St_rect)recta.Obj.write).f_Height = w;
    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Rect(recta);
          }
    AL4_object.Object_assign_hard(ref visible_area18, THIS.Do.M_Visible_area().Obj);
    visible_area18.Ref_dec_hard();
if (C_Geometry.M_Right(visible_area18) < ((C_Paintbox)THIS.hard_link.Obj).F_Content_width)
    {
    AL4_object.Object_assign_hard(ref visible_area19, THIS.Do.M_Visible_area().Obj);
    visible_area19.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref visible_area20, THIS.Do.M_Visible_area().Obj);
    visible_area20.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref visible_area21, THIS.Do.M_Visible_area().Obj);
    visible_area21.Ref_dec_hard();
    // The right bar shrinks as the view moves right; at offset 0 its length is 90% of the view
    // height.
    w = ((C_Geometry.St_rect)visible_area19.Obj).f_Height * 0.1 * (9 - AL4_system.Safe_div(((C_Geometry.St_point)((C_Geometry.St_rect)visible_area20.Obj).f_Loc.Obj).f_X * 8, ((C_Paintbox)THIS.hard_link.Obj).F_Content_width - ((C_Geometry.St_rect)visible_area21.Obj).f_Width));
    AL4_object.Object_assign_hard(ref recta, C_Geometry.St_rect.New().Obj);
    AL4_object.Object_assign_hard(ref visible_area22, THIS.Do.M_Visible_area().Obj);
    visible_area22.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref visible_area23, THIS.Do.M_Visible_area().Obj);
    visible_area23.Ref_dec_hard();
    // Placed at view width minus 2, so it lies along the right edge.
    AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)recta.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Geometry.St_rect)visible_area22.Obj).f_Width - 2, AL4_system.Safe_div(((C_Geometry.St_rect)visible_area23.Obj).f_Height - w, 2.0)).Obj);
    ((C_Geometry.St_rect)recta.Obj).f_Loc.Ref_dec_hard();
    ((C_Geometry.St_rect)recta.Obj.write).f_Width = 3;
    ((C_Geometry.St_rect)recta.Obj.write).f_Height = w;
    ((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Rect(recta);
          }
          }
}
finally
{
visible_area.Discard_struct();
visible_area1.Discard_struct();
visible_area2.Discard_struct();
visible_area3.Discard_struct();
visible_area4.Discard_struct();
recta.Discard_struct();
visible_area5.Discard_struct();
visible_area6.Discard_struct();
visible_area7.Discard_struct();
visible_area8.Discard_struct();
visible_area9.Discard_struct();
visible_area10.Discard_struct();
visible_area11.Discard_struct();
visible_area12.Discard_struct();
visible_area13.Discard_struct();
visible_area14.Discard_struct();
visible_area15.Discard_struct();
visible_area16.Discard_struct();
visible_area17.Discard_struct();
visible_area18.Discard_struct();
visible_area19.Discard_struct();
visible_area20.Discard_struct();
visible_area21.Discard_struct();
visible_area22.Discard_struct();
visible_area23.Discard_struct();
}
}

/// <summary>
/// Stores the cursor shape code and applies it to the native control.
/// </summary>
public virtual void M_Set_cursor(byte X_New_c) {

    ((C_Paintbox)THIS.hard_link.Obj.write).F_Cursor = X_New_c;
    C_AL4_drawing.M_Set_control_cursor_shape(((C_Paintbox)THIS.hard_link.Obj).F_Handle, X_New_c);
}

/// <summary>
/// Sets the background through the base control, then invalidates the whole box so the change is
/// repainted.
/// </summary>
public override void M_Set_background(long X_C) {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      {
      throw new TooDeepRecursionException();
      }
    AL4_system.Recursion_counter++;
    try
{
    base.M_Set_background(X_C);
    THIS.Do.M_Invalidate_all();
    }
catch (TooDeepRecursionException rc)
{
  AL4_system.Any_exception(rc);
    if (AL4_system.Recursion_counter > 1)
        {
            throw;
        }
    return;
}
finally
{
          AL4_system.Recursion_counter--;
}
}

/// <summary>
/// Turns drag panning on or off (X_P), stores the indicator flag (X_Ind), and invalidates
/// everything. In this class only F_Pan_content is tested, in M_after_paint and the mouse handlers.
/// </summary>
public virtual void M_Set_pan_content(bool X_P, bool X_Ind) {

    ((C_Paintbox)THIS.hard_link.Obj.write).F_Pan_content = X_P;
    ((C_Paintbox)THIS.hard_link.Obj.write).F_Indicate_pan = X_Ind;
    THIS.Do.M_Invalidate_all();
}

/// <summary>
/// Copies X_New into F_Pan_position, so the caller keeps its own point, then repaints. Unlike
/// dragging and animation, this path does no clamping.
/// </summary>
public virtual void M_Set_pan_pos(Ref_obj X_New) {

    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_Pan_position, X_New.Obj.Clone().Obj);
    ((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Ref_dec_hard();
    THIS.Do.M_Invalidate_all();
}

/// <summary>
/// Begins a possible drag when panning is enabled. It stops any running fling and records the press
/// time, the current view corner and the mouse position as reference points for M_mouse_move.
/// </summary>
public override void M_mouse_down() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      {
      throw new TooDeepRecursionException();
      }
    AL4_system.Recursion_counter++;
    Ref_obj X_Visible_area = C_Geometry.St_rect.New();
try{
try
{
// With panning off, F_is_mouse_down stays false, so M_mouse_move ignores later moves.
if (!((C_Paintbox)THIS.hard_link.Obj).F_Pan_content)
      {
      return;
          }
// A press during a fling ends it by zeroing the remaining frames and the velocity.
if (((C_Paintbox)THIS.hard_link.Obj).F_frames_rest > 0)
    {
    ((C_Paintbox)THIS.hard_link.Obj.write).F_frames_rest = 0;
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_want_move, C_Geometry.M_Pt(0D, 0D).Obj);
    ((C_Paintbox)THIS.hard_link.Obj).F_want_move.Ref_dec_hard();
          }
    ((C_Paintbox)THIS.hard_link.Obj.write).F_event_count = 0L;
    // F_event_count restarts at 0, so velocity sampling in M_mouse_move starts from scratch.
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_start, C_Date_time.M_Now().Obj);
    ((C_Paintbox)THIS.hard_link.Obj).F_start.Ref_dec_hard();
    // F_start_loc is the visible area's corner at press time, including both the scroll offset and
    // the pan.
    AL4_object.Object_assign_hard(ref X_Visible_area, THIS.Do.M_Visible_area().Obj);
    X_Visible_area.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_start_loc, ((C_Geometry.St_rect)X_Visible_area.Obj).f_Loc.Obj.Clone().Obj);
    ((C_Paintbox)THIS.hard_link.Obj).F_start_loc.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_pos_start, THIS.Do.M_mouse().Obj);
    ((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Ref_dec_hard();
    ((C_Paintbox)THIS.hard_link.Obj.write).F_is_mouse_down = true;
}
catch (TooDeepRecursionException rc)
{
  AL4_system.Any_exception(rc);
    if (AL4_system.Recursion_counter > 1)
        {
            throw;
        }
    return;
}
}
finally
{
          AL4_system.Recursion_counter--;
X_Visible_area.Discard_struct();
}
}

/// <summary>
/// Handles dragging. Until a pan has begun, it decides whether the move is a pan: the pointer must
/// travel more than 8 units towards a side that still has hidden content. Once panning, it moves
/// F_Pan_position with the pointer, clamps it, repaints and records timed samples for the fling
/// velocity used by M_mouse_up. F_stop_handling is set whenever this handler consumes the event.
/// </summary>
public override void M_mouse_move() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      {
      throw new TooDeepRecursionException();
      }
    AL4_system.Recursion_counter++;
    Ref_obj X_Pos = C_Geometry.St_point.New();
    Ref_obj visible_area = C_Geometry.St_rect.New();
    Ref_obj visible_area1 = C_Geometry.St_rect.New();
    Ref_obj visible_area2 = C_Geometry.St_rect.New();
    Ref_obj visible_area3 = C_Geometry.St_rect.New();
    Ref_obj visible_area4 = C_Geometry.St_rect.New();
    Ref_obj visible_area5 = C_Geometry.St_rect.New();
    Ref_obj visible_area6 = C_Geometry.St_rect.New();
    Ref_obj visible_area7 = C_Geometry.St_rect.New();
    Ref_obj now = C_Date_time.St_date_time.New();
try{
try
{
// While a full repaint is pending and a form mouse button is down, the event is marked handled and
// dropped. Positions are measured from F_pos_start, so the next accepted move catches up fully.
if (((C_Paintbox)THIS.hard_link.Obj).F_Invalidated && C_AL4_form.M_Form_mouse_button(((C_Form)((C_Paintbox)THIS.hard_link.Obj).F_Form_.Obj).F_Handle) != 0)
      {
      ((C_Paintbox)THIS.hard_link.Obj.write).F_stop_handling = true;
      return;
          }
    // X_Pos is read before the pressed test but is used only once a drag is active.
    AL4_object.Object_assign_hard(ref X_Pos, THIS.Do.M_mouse().Obj);
    X_Pos.Ref_dec_hard();
// Moves with no press recorded by M_mouse_down return without marking the event handled.
if (!((C_Paintbox)THIS.hard_link.Obj).F_is_mouse_down)
      {
      return;
          }
// Direction test. Dragging up needs content below the view; dragging down needs the view to be
// below the top. If that side is exhausted, the method returns without marking the event handled.
// Panning starts only past 8 units: with start y 200, pointer y 191 starts it and 192 does not.
if (((C_Paintbox)THIS.hard_link.Obj).F_is_panning == false)
{
if (((C_Geometry.St_point)X_Pos.Obj).f_Y < ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_Y)
    {
    AL4_object.Object_assign_hard(ref visible_area, THIS.Do.M_Visible_area().Obj);
    visible_area.Ref_dec_hard();
if (C_Geometry.M_Bottom(visible_area) < ((C_Paintbox)THIS.hard_link.Obj).F_Content_height)
    {
    ((C_Paintbox)THIS.hard_link.Obj.write).F_is_panning = ((C_Geometry.St_point)X_Pos.Obj).f_Y < ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_Y - 8D;
    		}
else
    {
    		return;
    		}
          }
else
{
if (((C_Geometry.St_point)X_Pos.Obj).f_Y > ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_Y)
    {
    AL4_object.Object_assign_hard(ref visible_area1, THIS.Do.M_Visible_area().Obj);
    visible_area1.Ref_dec_hard();
if (((C_Geometry.St_point)((C_Geometry.St_rect)visible_area1.Obj).f_Loc.Obj).f_Y > 0D)
    {
    ((C_Paintbox)THIS.hard_link.Obj.write).F_is_panning = ((C_Geometry.St_point)X_Pos.Obj).f_Y > ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_Y + 8D;
    		}
else
    {
    		return;
    		}
          }
          }
// The horizontal test runs only if the vertical test did not already start a pan, and it uses the
// same 8-unit threshold.
if (((C_Paintbox)THIS.hard_link.Obj).F_is_panning == false && ((C_Geometry.St_point)X_Pos.Obj).f_X < ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_X)
    {
    AL4_object.Object_assign_hard(ref visible_area2, THIS.Do.M_Visible_area().Obj);
    visible_area2.Ref_dec_hard();
if (C_Geometry.M_Right(visible_area2) < ((C_Paintbox)THIS.hard_link.Obj).F_Content_width)
    {
    ((C_Paintbox)THIS.hard_link.Obj.write).F_is_panning = ((C_Geometry.St_point)X_Pos.Obj).f_X < ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_X - 8D;
    		}
else
    {
    		return;
    		}
          }
else
{
if (((C_Paintbox)THIS.hard_link.Obj).F_is_panning == false && ((C_Geometry.St_point)X_Pos.Obj).f_X > ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_X)
    {
    AL4_object.Object_assign_hard(ref visible_area3, THIS.Do.M_Visible_area().Obj);
    visible_area3.Ref_dec_hard();
if (((C_Geometry.St_point)((C_Geometry.St_rect)visible_area3.Obj).f_Loc.Obj).f_X > 0D)
    {
    ((C_Paintbox)THIS.hard_link.Obj.write).F_is_panning = ((C_Geometry.St_point)X_Pos.Obj).f_X > ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_X + 8D;
    		}
else
    {
    		return;
    		}
          }
          }
// A drag still under the threshold is consumed but moves nothing yet.
if (((C_Paintbox)THIS.hard_link.Obj).F_is_panning == false)
    {
    ((C_Paintbox)THIS.hard_link.Obj.write).F_stop_handling = true;
    return;
          }
  }
    // The pan position is the press-time corner minus the pointer's travel, so the content follows
    // the pointer. Example: F_start_loc (0,100), F_pos_start (50,200), pointer (50,150). The
    // travel of −50 in y gives (0,150).
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_Pan_position, C_Geometry.M_Offset_pt(((C_Paintbox)THIS.hard_link.Obj).F_start_loc, -(((C_Geometry.St_point)X_Pos.Obj).f_X - ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_X), -(((C_Geometry.St_point)X_Pos.Obj).f_Y - ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_pos_start.Obj).f_Y)).Obj);
    ((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref visible_area4, THIS.Do.M_Visible_area().Obj);
    visible_area4.Ref_dec_hard();
// Clamped to the range 0 to content size minus view size on each axis. The upper bound is applied
// first, so content smaller than the view ends at 0.
if (((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_Y > ((C_Paintbox)THIS.hard_link.Obj).F_Content_height - ((C_Geometry.St_rect)visible_area4.Obj).f_Height)
      {
      AL4_object.Object_assign_hard(ref visible_area5, THIS.Do.M_Visible_area().Obj);
      visible_area5.Ref_dec_hard();
      ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_Y = ((C_Paintbox)THIS.hard_link.Obj).F_Content_height - ((C_Geometry.St_rect)visible_area5.Obj).f_Height;
          }
if (((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_Y < 0D)
      {
      ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_Y = 0D;
          }
    AL4_object.Object_assign_hard(ref visible_area6, THIS.Do.M_Visible_area().Obj);
    visible_area6.Ref_dec_hard();
if (((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_X > ((C_Paintbox)THIS.hard_link.Obj).F_Content_width - ((C_Geometry.St_rect)visible_area6.Obj).f_Width)
      {
      AL4_object.Object_assign_hard(ref visible_area7, THIS.Do.M_Visible_area().Obj);
      visible_area7.Ref_dec_hard();
      ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_X = ((C_Paintbox)THIS.hard_link.Obj).F_Content_width - ((C_Geometry.St_rect)visible_area7.Obj).f_Width;
          }
if (((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_X < 0D)
      {
      ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_X = 0D;
          }
    // Every accepted move repaints the whole box and is marked handled.
    THIS.Do.M_Invalidate_all();
    ((C_Paintbox)THIS.hard_link.Obj.write).F_stop_handling = true;
    // F_prev_period is the last interval between recorded samples, taken before this move updates
    // them.
    if (((C_Paintbox)THIS.hard_link.Obj).F_event_count >= 2)
{
    ((C_Paintbox)THIS.hard_link.Obj.write).F_prev_period = C_Date_time.M_Milliseconds_diff(((C_Paintbox)THIS.hard_link.Obj).F_last_time, ((C_Paintbox)THIS.hard_link.Obj).F_prev_time);
          }
    if (((C_Paintbox)THIS.hard_link.Obj).F_event_count >= 1)
{
    AL4_object.Object_assign_hard(ref now, C_Date_time.M_Now().Obj);
    now.Ref_dec_hard();
// Samples are kept at least 100 ms apart. A closer move still pans and repaints, but returns here
// without recording a sample, counting the event or calling M_Call_form_scrolled. The first move
// after a press skips this check.
if (C_Date_time.M_Milliseconds_diff(now, ((C_Paintbox)THIS.hard_link.Obj).F_last_time) < 100D)
      {
      return;
          }
    // The previous sample moves into F_prev_time and F_prev_pos before the new one replaces the
    // last sample.
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_prev_time, Structure_any.Dismiss_structure(ref ((C_Paintbox)THIS.hard_link.Obj).F_last_time).Obj);
    ((C_Paintbox)THIS.hard_link.Obj).F_prev_time.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_prev_pos, Structure_any.Dismiss_structure(ref ((C_Paintbox)THIS.hard_link.Obj).F_last_pos).Obj);
    ((C_Paintbox)THIS.hard_link.Obj).F_prev_pos.Ref_dec_hard();
          }
    // X_Pos is handed over to F_last_pos; its own discard in the finally block runs afterwards.
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_last_pos, Structure_any.Dismiss_structure(ref X_Pos).Obj);
    ((C_Paintbox)THIS.hard_link.Obj).F_last_pos.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_last_time, C_Date_time.M_Now().Obj);
    ((C_Paintbox)THIS.hard_link.Obj).F_last_time.Ref_dec_hard();
    ((C_Paintbox)THIS.hard_link.Obj.write).F_event_count = ((C_Paintbox)THIS.hard_link.Obj).F_event_count + 1L;
    // The form is told of the scroll after each recorded sample.
    C_AL4_drawing.M_Call_form_scrolled(((C_Paintbox)THIS.hard_link.Obj).F_Handle);
}
catch (TooDeepRecursionException rc)
{
  AL4_system.Any_exception(rc);
    if (AL4_system.Recursion_counter > 1)
        {
            throw;
        }
    return;
}
}
finally
{
          AL4_system.Recursion_counter--;
X_Pos.Discard_struct();
visible_area.Discard_struct();
visible_area1.Discard_struct();
visible_area2.Discard_struct();
visible_area3.Discard_struct();
visible_area4.Discard_struct();
visible_area5.Discard_struct();
visible_area6.Discard_struct();
visible_area7.Discard_struct();
now.Discard_struct();
}
}

/// <summary>
/// A scroll notification repaints the whole box.
/// </summary>
public override void M_scrolled() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      {
      throw new TooDeepRecursionException();
      }
    AL4_system.Recursion_counter++;
    try
{
    THIS.Do.M_Invalidate_all();
    }
catch (TooDeepRecursionException rc)
{
  AL4_system.Any_exception(rc);
    if (AL4_system.Recursion_counter > 1)
        {
            throw;
        }
    return;
}
finally
{
          AL4_system.Recursion_counter--;
}
}

/// <summary>
/// Ends a drag. A fling starts only when panning was active with at least two samples, the last two
/// samples differ by more than 1 unit on some axis, and the previous interval exceeded 1 ms. The
/// panning and pressed flags are cleared in every case.
/// </summary>
public override void M_mouse_up() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      {
      throw new TooDeepRecursionException();
      }
    AL4_system.Recursion_counter++;
    bool cond = false;
    double ms = 0D;
try{
try
{
if (((C_Paintbox)THIS.hard_link.Obj).F_is_panning && ((C_Paintbox)THIS.hard_link.Obj).F_event_count >= 2)
{
    cond = C_Mathematics.M_abs(((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_last_pos.Obj).f_X - ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_prev_pos.Obj).f_X) > 1D || C_Mathematics.M_abs(((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_last_pos.Obj).f_Y - ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_prev_pos.Obj).f_Y) > 1D;
if (cond)
    {
    cond = ((C_Paintbox)THIS.hard_link.Obj).F_prev_period > 1D;
          }
if (cond)
{
    ms = C_Date_time.M_Milliseconds_diff(((C_Paintbox)THIS.hard_link.Obj).F_last_time, ((C_Paintbox)THIS.hard_link.Obj).F_prev_time);
    // The velocity in units per second is the last displacement scaled by 1000 over its interval.
    // Example: 50 units in 200 ms gives 250.
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_want_move, C_Geometry.M_Pt(AL4_system.Safe_div((((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_last_pos.Obj).f_X - ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_prev_pos.Obj).f_X) * 1000D, ms), AL4_system.Safe_div((((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_last_pos.Obj).f_Y - ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_prev_pos.Obj).f_Y) * 1000D, ms)).Obj);
    ((C_Paintbox)THIS.hard_link.Obj).F_want_move.Ref_dec_hard();
    // F_last_time restarts at the release, so the first animation frame measures its time from
    // here.
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_last_time, C_Date_time.M_Now().Obj);
    ((C_Paintbox)THIS.hard_link.Obj).F_last_time.Ref_dec_hard();
    ((C_Paintbox)THIS.hard_link.Obj.write).F_frames_rest = 20L;
    // Passes the frame count to M_animate; M_animation uses up one of the 20 frames in
    // F_frames_rest per call.
    THIS.Do.M_animate(((C_Paintbox)THIS.hard_link.Obj).F_frames_rest, 20L);
          }
          }
    ((C_Paintbox)THIS.hard_link.Obj.write).F_is_panning = false;
    ((C_Paintbox)THIS.hard_link.Obj.write).F_is_mouse_down = false;
}
catch (TooDeepRecursionException rc)
{
  AL4_system.Any_exception(rc);
    if (AL4_system.Recursion_counter > 1)
        {
            throw;
        }
    return;
}
}
finally
{
          AL4_system.Recursion_counter--;
}
}

/// <summary>
/// Applies one fling step. It moves the pan position against F_want_move by the time since the last
/// frame, clamps it, uses up one frame, and repaints only if the position actually changed.
/// F_want_move is not changed here, so every frame moves at the same speed until the frames run out
/// or a press stops the fling.
/// </summary>
public override void M_animation() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      {
      throw new TooDeepRecursionException();
      }
    AL4_system.Recursion_counter++;
    double dms = 0D;
    Ref_obj now1 = C_Date_time.St_date_time.New();
    Ref_obj old_position = C_Geometry.St_point.New();
    Ref_obj visible_area9 = C_Geometry.St_rect.New();
    Ref_obj visible_area10 = C_Geometry.St_rect.New();
    Ref_obj visible_area11 = C_Geometry.St_rect.New();
    Ref_obj visible_area12 = C_Geometry.St_rect.New();
try{
try
{
// Nothing happens once the frames are used up or after a press has cleared them.
if (((C_Paintbox)THIS.hard_link.Obj).F_frames_rest <= 0)
      {
      return;
          }
    AL4_object.Object_assign_hard(ref now1, C_Date_time.M_Now().Obj);
    now1.Ref_dec_hard();
    // dms is measured from the previous frame, or from the release for the first frame;
    // F_last_time then restarts.
    dms = C_Date_time.M_Milliseconds_diff(now1, ((C_Paintbox)THIS.hard_link.Obj).F_last_time);
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_last_time, C_Date_time.M_Now().Obj);
    ((C_Paintbox)THIS.hard_link.Obj).F_last_time.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref old_position, Structure_any.Dismiss_structure(ref ((C_Paintbox)THIS.hard_link.Obj).F_Pan_position).Obj);
    old_position.Ref_dec_hard();
    // The sign matches M_mouse_move, so the pan moves opposite to the pointer's travel. Each step
    // is truncated to whole units. Example: F_want_move x of 250 and dms of 40 give −250 × 40 /
    // 1000 = −10.
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_Pan_position, C_Geometry.M_Offset_pt(old_position, (long)Math.Truncate(AL4_system.Safe_div(-((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_want_move.Obj).f_X * dms, 1000D)), (long)Math.Truncate(AL4_system.Safe_div(-((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_want_move.Obj).f_Y * dms, 1000D))).Obj);
    ((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref visible_area9, THIS.Do.M_Visible_area().Obj);
    visible_area9.Ref_dec_hard();
// Same clamping as in M_mouse_move.
if (((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_Y > ((C_Paintbox)THIS.hard_link.Obj).F_Content_height - ((C_Geometry.St_rect)visible_area9.Obj).f_Height)
      {
      AL4_object.Object_assign_hard(ref visible_area10, THIS.Do.M_Visible_area().Obj);
      visible_area10.Ref_dec_hard();
      ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_Y = ((C_Paintbox)THIS.hard_link.Obj).F_Content_height - ((C_Geometry.St_rect)visible_area10.Obj).f_Height;
          }
if (((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_Y < 0D)
      {
      ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_Y = 0D;
          }
    AL4_object.Object_assign_hard(ref visible_area11, THIS.Do.M_Visible_area().Obj);
    visible_area11.Ref_dec_hard();
if (((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_X > ((C_Paintbox)THIS.hard_link.Obj).F_Content_width - ((C_Geometry.St_rect)visible_area11.Obj).f_Width)
      {
      AL4_object.Object_assign_hard(ref visible_area12, THIS.Do.M_Visible_area().Obj);
      visible_area12.Ref_dec_hard();
      ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_X = ((C_Paintbox)THIS.hard_link.Obj).F_Content_width - ((C_Geometry.St_rect)visible_area12.Obj).f_Width;
          }
if (((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_X < 0D)
      {
      ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj.write).f_X = 0D;
          }
    ((C_Paintbox)THIS.hard_link.Obj.write).F_frames_rest = ((C_Paintbox)THIS.hard_link.Obj).F_frames_rest - 1L;
// A frame that hits a limit, or rounds to no movement, still uses up a frame but does not repaint.
if (C_Mathematics.M_Near(((C_Geometry.St_point)old_position.Obj).f_X, ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_X) && C_Mathematics.M_Near(((C_Geometry.St_point)old_position.Obj).f_Y, ((C_Geometry.St_point)((C_Paintbox)THIS.hard_link.Obj).F_Pan_position.Obj).f_Y))
      {
      return;
          }
    THIS.Do.M_Invalidate_all();
}
catch (TooDeepRecursionException rc)
{
  AL4_system.Any_exception(rc);
    if (AL4_system.Recursion_counter > 1)
        {
            throw;
        }
    return;
}
}
finally
{
          AL4_system.Recursion_counter--;
now1.Discard_struct();
old_position.Discard_struct();
visible_area9.Discard_struct();
visible_area10.Discard_struct();
visible_area11.Discard_struct();
visible_area12.Discard_struct();
}
}

/// <summary>
/// Scrolls the buffered image by (X_Delta_x, X_Delta_y) and repaints only the exposed strip,
/// widened by X_Invalid_w or X_Invalid_h. Only pure horizontal or pure vertical moves are handled
/// this way. A diagonal move, or a missing buffer, falls back to a full invalidation.
/// </summary>
public virtual void M_Scroll(long X_Delta_x, long X_Delta_y, long X_Invalid_w, long X_Invalid_h) {
    Ref_obj m_canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
    long dx = 0L;
    long dy = 0L;
    Ref_obj rect4 = C_Geometry.St_rect.New();
    Ref_obj rect = C_Geometry.St_rect.New();
    Ref_obj rect1 = C_Geometry.St_rect.New();
    Ref_obj rect5 = C_Geometry.St_rect.New();
    Ref_obj rect3 = C_Geometry.St_rect.New();
    Ref_obj rect6 = C_Geometry.St_rect.New();
try{
    if (AL4_system.Is_none(((C_Paintbox)THIS.hard_link.Obj).F_buffer))
    { THIS.Do.M_Invalidate_all(); return;
    }
    AL4_object.Object_assign_hard(ref m_canvas, ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).Do.M_Canvas().Obj);
    m_canvas.Ref_dec_hard();
    // The canvas units are set to 1 for the copy and restored in the finally block, including on
    // the early return.
    byte cur_units = ((C_Canvas)m_canvas.Obj).F_Units;
try{
    ((C_Canvas)m_canvas.Obj.write).F_Units = 1;
    dx = X_Delta_x;
    dy = X_Delta_y;
if (dx == 0)
{
    AL4_object.Object_assign_hard(ref rect4, C_Geometry.St_rect.New().Obj);
    ((C_Geometry.St_rect)rect4.Obj.write).f_Width = ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width;
    ((C_Geometry.St_rect)rect4.Obj.write).f_Height = ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height;
    // The whole buffer area and the same area offset by the delta are passed to M_Copy_rect on the
    // same canvas, shifting the existing image.
    AL4_object.Object_assign_hard(ref rect, C_Geometry.M_Offset_rect(rect4, dx, dy).Obj);
    rect.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref rect1, C_Geometry.St_rect.New().Obj);
    ((C_Geometry.St_rect)rect1.Obj.write).f_Width = ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width;
    ((C_Geometry.St_rect)rect1.Obj.write).f_Height = ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height;
    ((C_Canvas)m_canvas.Obj).Do.M_Copy_rect(rect, m_canvas, rect1);
// A positive dy exposes a strip at the top, of height dy plus X_Invalid_h.
if (dy > 0)
{
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_clip_next, C_Geometry.St_rect.New().Obj);
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj.write).f_Width = ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width;
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj.write).f_Height = dy + X_Invalid_h;
}
else
{
    // Otherwise the strip is at the bottom. Example: buffer height 400, dy −30, X_Invalid_h 5 give
    // a strip of height 35 at y 400 − 30 − 5 = 365. A dy of 0 yields a strip of height X_Invalid_h
    // at the bottom.
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_clip_next, C_Geometry.St_rect.New().Obj);
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj.write).f_Width = ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width;
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj.write).f_Height = -dy + X_Invalid_h;
    AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj.write).f_Loc, C_Geometry.M_Pt(0D, ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height + dy - X_Invalid_h).Obj);
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj).f_Loc.Ref_dec_hard();
}
          }
else
{
if (dy == 0)
{
    AL4_object.Object_assign_hard(ref rect5, C_Geometry.St_rect.New().Obj);
    ((C_Geometry.St_rect)rect5.Obj.write).f_Width = ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width;
    ((C_Geometry.St_rect)rect5.Obj.write).f_Height = ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height;
    AL4_object.Object_assign_hard(ref rect3, C_Geometry.M_Offset_rect(rect5, dx, dy).Obj);
    rect3.Ref_dec_hard();
    AL4_object.Object_assign_hard(ref rect6, C_Geometry.St_rect.New().Obj);
    ((C_Geometry.St_rect)rect6.Obj.write).f_Width = ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width;
    ((C_Geometry.St_rect)rect6.Obj.write).f_Height = ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height;
    ((C_Canvas)m_canvas.Obj).Do.M_Copy_rect(rect3, m_canvas, rect6);
// A negative dx exposes a strip on the right. Example: width 300, dx −20, X_Invalid_w 4 give a
// strip of width 24 at x 276. A positive dx exposes a strip on the left, of width dx plus
// X_Invalid_w.
if (dx < 0)
{
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_clip_next, C_Geometry.St_rect.New().Obj);
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj.write).f_Height = ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height;
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj.write).f_Width = -dx + X_Invalid_w;
    AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Width + dx - X_Invalid_w, 0D).Obj);
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj).f_Loc.Ref_dec_hard();
}
else
{
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_clip_next, C_Geometry.St_rect.New().Obj);
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj.write).f_Height = ((C_Bitmap)((C_Paintbox)THIS.hard_link.Obj).F_buffer.Obj).F_Height;
    ((C_Geometry.St_rect)((C_Paintbox)THIS.hard_link.Obj).F_clip_next.Obj.write).f_Width = dx + X_Invalid_w;
}
          }
else
{
    // With both deltas non-zero, no copy is made and the whole box is repainted.
    THIS.Do.M_Invalidate_all();
    return;
}
}
}
finally
{
    ((C_Canvas)m_canvas.Obj.write).F_Units = cur_units;
}
    // Order matters. F_clip_next is set before the invalidation and M_Process, so a paint run
    // during M_Process clips to the strip in M_before_paint.
    THIS.Do.M_Invalidate_all();
    ((C_Form)((C_Paintbox)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Process();
    // Reset to an empty rect so that later paints draw the whole area.
    AL4_object.Object_assign_hard(ref ((C_Paintbox)THIS.hard_link.Obj.write).F_clip_next, C_Geometry.St_rect.New().Obj);
}
finally
{
m_canvas.Ref_dec_hard();
rect4.Discard_struct();
rect.Discard_struct();
rect1.Discard_struct();
rect5.Discard_struct();
rect3.Discard_struct();
rect6.Discard_struct();
}
}

/// <summary>
/// Suspends the base control first, then the paint box in the drawing layer, under the shared
/// guard.
/// </summary>
public override void M_do_suspend() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      {
      throw new TooDeepRecursionException();
      }
    AL4_system.Recursion_counter++;
    try
{
    base.M_do_suspend();
    C_AL4_drawing.M_Suspend_paintbox(THIS.hard_link);
    }
catch (TooDeepRecursionException rc)
{
  AL4_system.Any_exception(rc);
    if (AL4_system.Recursion_counter > 1)
        {
            throw;
        }
    return;
}
finally
{
          AL4_system.Recursion_counter--;
}
}

/// <summary>
/// Resume counterpart of M_do_suspend, in the same order: base first, then the drawing layer.
/// </summary>
public override void M_do_resume() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      {
      throw new TooDeepRecursionException();
      }
    AL4_system.Recursion_counter++;
    try
{
    base.M_do_resume();
    C_AL4_drawing.M_Resume_paintbox(THIS.hard_link);
    }
catch (TooDeepRecursionException rc)
{
  AL4_system.Any_exception(rc);
    if (AL4_system.Recursion_counter > 1)
        {
            throw;
        }
    return;
}
finally
{
          AL4_system.Recursion_counter--;
}
}

/// <summary>
/// After the base resize handling, the whole box is invalidated without changing F_need_repaint.
/// The resize alone therefore does not force an erase or clip, unless M_before_paint rebuilds the
/// buffer for the new size.
/// </summary>
public override void M_resized() {
if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
      {
      throw new TooDeepRecursionException();
      }
    AL4_system.Recursion_counter++;
    try
{
    base.M_resized();
    THIS.Do.M_Reinvalidate_all();
    }
catch (TooDeepRecursionException rc)
{
  AL4_system.Any_exception(rc);
    if (AL4_system.Recursion_counter > 1)
        {
            throw;
        }
    return;
}
finally
{
          AL4_system.Recursion_counter--;
}
}

/// <summary>
/// Releases the structures this class owns and sets the buffer and canvas back to their None
/// placeholders. The base destructor runs last.
/// </summary>
public override void DESTRUCT() {
try{
}
finally
{
THIS.F_invalid_rect.Discard_struct();
AL4_object.Object_assign_hard(ref THIS.F_buffer, C_Bitmap.NoneObj_C_Bitmap);
AL4_object.Object_assign_hard(ref THIS.F_Canvas, C_Canvas.NoneObj_C_Canvas);
THIS.F_clip_next.Discard_struct();
THIS.F_pos_start.Discard_struct();
THIS.F_start_loc.Discard_struct();
THIS.F_start.Discard_struct();
THIS.F_Pan_position.Discard_struct();
THIS.F_prev_time.Discard_struct();
THIS.F_prev_pos.Discard_struct();
THIS.F_last_time.Discard_struct();
THIS.F_last_pos.Discard_struct();
THIS.F_want_move.Discard_struct();
      base.DESTRUCT();
}
}

}

}
