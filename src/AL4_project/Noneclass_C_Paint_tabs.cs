/*
 * Provides a do-nothing version of the Methods_C_Paint_tabs members for a C_Paint_tabs object.
 * Every override here either returns without acting or returns zero, so any tab, selection, mouse,
 * drawing or animation call on it has no effect.
 */
using AL4;

namespace AL4_project {
  public class Noneclass_C_Paint_tabs : Methods_C_Paint_tabs {
    /// <summary>
    /// Passes the owning C_Paint_tabs to the base constructor; this class adds no state of its own.
    /// </summary>
    public Noneclass_C_Paint_tabs(C_Paint_tabs obj_this) : base(obj_this) { }
    public override void Erase() { }
    public override long M_Count() { return 0; }
    public override void M_Insert_tab(long X_At, string X_Tab_name, Ref_obj X_Data) { }
    public override void M_Replace_tab(long X_At, string X_Tab_name, Ref_obj X_Data) { }
    public override void M_Delete_tab(long X_At) { }
    public override void M_Move_tab(long X_From, long X_To) { }
    public override void M_Set_highlight(long X_Index, bool X_Set) { }
    public override long M_Current() { return 0; }
    public override void M_Select(long X_Index) { }
    public override void M_mouse_down() { }
    public override double M_calculate_max() { return 0; }
    public override void M_mouse_up() { }
    public override void M_mouse_move() { }
    /// <summary>
    /// Returns 0 for any input rather than passing X_N back unchanged.
    /// </summary>
    public override double M_correct(double X_N) { return 0; }
    public override double M_Tab_position(long X_Index) { return 0; }
    public override double M_Tab_width(long X_Index) { return 0; }
    public override void M_before_paint() { }
    public override void M_draw_debug_ellipse(Ref_obj X_Canvas) { }
    public override void M_draw_text(double X_X, double X_Y, string X_Text) { }
    public override void M_animation() { }
  }
}
