/*
 * Drives a paint-box control that draws itself from a command string through
 * C_Paint_turtle.M_Paint_turtle and can act as a push button, optionally split into equal-width
 * sub-buttons named by comma-separated aliases. Setters store a field on the wrapped object and
 * then request a full repaint. Mouse handlers change F_Current and F_Border (3 while pressed, 2
 * when released). The paint hooks read that state: M_before_paint erases the canvas and highlights
 * the current sub-button's segment, and M_after_paint passes a turtle data record with colors,
 * border and current index to the painter. Every access goes through THIS, so the state lives on
 * the wrapped object.
 */
using System;
using System.Windows.Forms;

namespace AL4_project {
 public class Methods_C_Paint_turtle : Methods_C_Paintbox {
  /// <summary>
  /// Falls back to the shared NoneObj_C_Paint_turtle when no object is attached, so the setters and
  /// handlers get that object instead of a null reference.
  /// </summary>
  public C_Paint_turtle THIS{
   get {
    if (This_obj == null) {return C_Paint_turtle.NoneObj_C_Paint_turtle;}
    else {return (C_Paint_turtle) This_obj;}
   }
  }

  /// <summary>
  /// Wraps the given object; THIS casts it back to C_Paint_turtle on every access.
  /// </summary>
  public Methods_C_Paint_turtle(C_Paint_turtle obj_this) {
   This_obj = obj_this;
  }
  /// <summary>
  /// This constructor assigns no object; while This_obj stays null, THIS yields the NoneObj object.
  /// </summary>
  public Methods_C_Paint_turtle() {
  }
  /// <summary>
  /// Border style 2 is the released look and 3 the pressed look set by the mouse handlers; the
  /// value reaches the painter through St_turtle_data.f_Border in M_after_paint.
  /// </summary>
  public virtual void M_Set_border(byte X_Style) {
//M_SET_BORDER 
      ((C_Paint_turtle) THIS.hard_link.Obj.write).F_Border = (byte) X_Style;
      THIS.Do.M_Invalidate_all();
  } //M_SET_BORDER
  public virtual void M_Set_command(string X_S) {
//M_SET_COMMAND 
    ((C_Paint_turtle) THIS.hard_link.Obj.write).F_Command = (string) X_S;
    THIS.Do.M_Invalidate_all();
  } //M_SET_COMMAND
  /// <summary>
  /// Turns the control into a row of sub-buttons; for example "a, b,c" splits into three entries
  /// trimmed to "a", "b" and "c", and the content size becomes 72 by 24, that is 24 units per
  /// sub-button.
  /// </summary>
  public virtual void M_Set_multi_button(string X_Aliases) {
//M_SET_MULTI_BUTTON 
    string V_Alias = "";
    C_String_functions.M_Split(((C_Paint_turtle) THIS.hard_link.Obj).F_Subbuttons, (string) X_Aliases, ",");
    // The index runs from 0 to Count-1; with an empty list the end value is -1 and the body never
    // runs. i and _ii advance together, but only _ii indexes the list.
    int _ii = 0;int _for_end5 = (int) Math.Round(((C_Paint_turtle) THIS.hard_link.Obj).F_Subbuttons.Count-1.0);for (long i = 0; i <= _for_end5; i++, _ii++) {
     V_Alias = (string) ((C_Paint_turtle) THIS.hard_link.Obj).F_Subbuttons.get_str(_ii);
     ((C_Paint_turtle) THIS.hard_link.Obj.write).F_Subbuttons.set_str(_ii, C_String_functions.M_Trim(V_Alias));
    }// next i
    ((C_Paint_turtle) THIS.hard_link.Obj.write).F_like_button = (bool) true;
    // F_Custom_background is cleared right after the background is set, so M_after_paint applies
    // the form's or the system colors to the canvas instead of leaving them as they are.
    THIS.Do.M_Set_background((long) C_Canvas.M_System_color(4));
    ((C_Control) THIS.hard_link.Obj.write).F_Custom_background = (bool) false;
    ((C_Paint_turtle) THIS.hard_link.Obj.write).F_Ink = (long) C_Canvas.M_System_color(5);
    THIS.Do.M_Set_content_size((double) 24 * ((C_Paint_turtle) THIS.hard_link.Obj).F_Subbuttons.Count, (double) 24);
    THIS.Do.M_Set_border((byte) 2);
    ((C_Paintbox) THIS.hard_link.Obj.write).F_Pan_content = (bool) false;
  } //M_SET_MULTI_BUTTON
  /// <summary>
  /// Same guard as the other handlers: past Max_recursion_deep it throws before incrementing, so
  /// that frame never decrements; inside the try a TooDeepRecursionException is reported through
  /// Any_exception and rethrown until the counter shows the outermost level (1), where it is
  /// swallowed; finally always undoes the increment.
  /// </summary>
  public override void M_mouse_down() {
//M_MOUSE_DOWN virtual
   if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
    throw new AL4.TooDeepRecursionException();
   }
   AL4.AL4_system.Recursion_counter++;
   long V_I = 0;
   AL4.Ref_obj V_mouse = C_Geometry.St_point.New();
   AL4.Ref_obj V_frame = C_Geometry.St_rect.New();

   try {
    // Only mouse button 1 on a control in button mode reacts; the early return still passes
    // through finally, which discards the temporary structs.
    if (THIS.Do.M_mouse_button() != 1 || !((C_Paint_turtle) THIS.hard_link.Obj).F_like_button) {
     return;
    }
    if (((C_Paint_turtle) THIS.hard_link.Obj).F_Subbuttons.Count > 1) {
     AL4.AL4_object.Object_assign_hard(ref V_mouse, THIS.Do.M_mouse().Obj);
     V_mouse.Ref_dec_hard();
     AL4.AL4_object.Object_assign_hard(ref V_frame, THIS.Do.M_Bounds().Obj);
     V_frame.Ref_dec_hard();
     // Maps the click's X to a sub-button by proportion: with width 72, three aliases and X = 50,
     // 50*3/72 = 2.08 truncates to 2, the third alias.
     V_I = (long) Math.Truncate(AL4.AL4_system.Safe_div(((C_Geometry.St_point) V_mouse.Obj).f_X * ((C_Paint_turtle) THIS.hard_link.Obj).F_Subbuttons.Count, ((C_Geometry.St_rect) V_frame.Obj).f_Width));
     // A click outside the computed range clears F_Current and returns without setting the pressed
     // border, so nothing is highlighted.
     if (V_I < 0 || V_I >= ((C_Paint_turtle) THIS.hard_link.Obj).F_Subbuttons.Count) {
      ((C_Paint_turtle) THIS.hard_link.Obj.write).F_Current = (string) "";
      return;
     }
     ((C_Paint_turtle) THIS.hard_link.Obj.write).F_Current = (string) ((C_Paint_turtle) THIS.hard_link.Obj).F_Subbuttons.get_str((int) V_I);
    }
    ((C_Paint_turtle) THIS.hard_link.Obj.write).F_Border = (byte) 3;
    // Border 3 marks the pressed state; with zero or one sub-button F_Current is left untouched
    // and only the border changes.
    THIS.Do.M_Invalidate_all();
   } catch (AL4.TooDeepRecursionException Exception) {
     AL4.AL4_system.Any_exception(Exception);
     if (AL4.AL4_system.Recursion_counter > 1) {
      throw;
     }
   } finally {
    AL4.AL4_system.Recursion_counter--;
     V_mouse.Discard_struct();
     V_frame.Discard_struct();
   }
  }
  /// <summary>
  /// Release does not check which button was used and clears F_Current, so the highlight drawn by
  /// M_before_paint disappears on the next repaint.
  /// </summary>
  public override void M_mouse_up() {
//M_MOUSE_UP virtual
   if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
    throw new AL4.TooDeepRecursionException();
   }
   AL4.AL4_system.Recursion_counter++;

   try {
    if (!((C_Paint_turtle) THIS.hard_link.Obj).F_like_button) {
     return;
    }
    ((C_Paint_turtle) THIS.hard_link.Obj.write).F_Current = (string) "";
    ((C_Paint_turtle) THIS.hard_link.Obj.write).F_Border = (byte) 2;
    THIS.Do.M_Invalidate_all();
   } catch (AL4.TooDeepRecursionException Exception) {
     AL4.AL4_system.Any_exception(Exception);
     if (AL4.AL4_system.Recursion_counter > 1) {
      throw;
     }
   } finally {
    AL4.AL4_system.Recursion_counter--;
   }
  }
  public override void M_mouse_double_click() {
//M_MOUSE_DOUBLE_CLICK virtual
   if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
    throw new AL4.TooDeepRecursionException();
   }
   AL4.AL4_system.Recursion_counter++;

   try {
    if (!((C_Paint_turtle) THIS.hard_link.Obj).F_like_button) {
     return;
    }
    // Multi-button controls keep their state on double click; only a single-button control
    // restores the released border here.
    if (((C_Paint_turtle) THIS.hard_link.Obj).F_Subbuttons.Count > 1) {
     return;
    }
    ((C_Paint_turtle) THIS.hard_link.Obj.write).F_Border = (byte) 2;
    THIS.Do.M_Invalidate_all();
   } catch (AL4.TooDeepRecursionException Exception) {
     AL4.AL4_system.Any_exception(Exception);
     if (AL4.AL4_system.Recursion_counter > 1) {
      throw;
     }
   } finally {
    AL4.AL4_system.Recursion_counter--;
   }
  }
  public virtual void M_Set_normal_color(long X_N) {
//M_SET_NORMAL_COLOR 
      ((C_Paint_turtle) THIS.hard_link.Obj.write).F_Ink = (long) X_N;
      THIS.Do.M_Invalidate_all();
  } //M_SET_NORMAL_COLOR
  /// <summary>
  /// Runs the base hook first, then erases the canvas with the control's background and, when a
  /// sub-button is current, fills that sub-button's segment.
  /// </summary>
  public override void M_before_paint() {
//M_BEFORE_PAINT virtual
   if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
    throw new AL4.TooDeepRecursionException();
   }
   AL4.AL4_system.Recursion_counter++;
   AL4.Ref_obj V_canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
   long V_i = 0;
   AL4.Ref_obj V_frame = C_Geometry.St_rect.New();
   AL4.Ref_obj V_part = C_Geometry.St_rect.New();
   AL4.Ref_obj V_bounds = C_Geometry.St_rect.New();
   AL4.Ref_obj V_bounds1 = C_Geometry.St_rect.New();
   AL4.Ref_obj V_r = C_Geometry.St_rect.New();

   try {
    base.M_before_paint();
    // The canvas comes from the control's F_Canvas; the hard link taken here is released by
    // Ref_dec_hard in finally.
    AL4.AL4_object.Object_assign_hard(ref V_canvas, ((C_Paint_turtle) THIS.hard_link.Obj).F_Canvas.Obj);
    ((C_Canvas) V_canvas.Obj.write).F_Brush = 0;
    ((C_Canvas) V_canvas.Obj.write).F_Background = (long) ((C_Paint_turtle) THIS.hard_link.Obj).F_Background;
    ((C_Canvas) V_canvas.Obj).Do.M_Erase();
    if (!"".Equals(((C_Paint_turtle) THIS.hard_link.Obj).F_Current) && ((C_Paint_turtle) THIS.hard_link.Obj).F_Subbuttons.Count > 0) {
     // IndexOf gives the position of F_Current in the alias list, which selects the equal-width
     // segment to highlight.
     V_i = ((C_Paint_turtle) THIS.hard_link.Obj).F_Subbuttons.IndexOf(((C_Paint_turtle) THIS.hard_link.Obj).F_Current);
     AL4.AL4_object.Object_assign_hard(ref V_bounds1, C_Geometry.St_rect.New().Obj);
     AL4.AL4_object.Object_assign_hard(ref V_part, THIS.Do.M_Bounds().Obj);
     V_part.Ref_dec_hard();
     // Segment X is width/count times the index: width 72, count 3 and index 1 give X = 24 and
     // width 24 at the control's full height; the frame is that rectangle inflated by -1,-1.
     AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) V_bounds1.Obj.write).f_Loc, C_Geometry.M_Pt((double) AL4.AL4_system.Safe_div(((C_Geometry.St_rect) V_part.Obj).f_Width, ((C_Paint_turtle) THIS.hard_link.Obj).F_Subbuttons.Count) * V_i, (double) 0).Obj);
     ((C_Geometry.St_rect) V_bounds1.Obj).f_Loc.Ref_dec_hard();
     AL4.AL4_object.Object_assign_hard(ref V_bounds, THIS.Do.M_Bounds().Obj);
     V_bounds.Ref_dec_hard();
     ((C_Geometry.St_rect) V_bounds1.Obj.write).f_Width = (double) AL4.AL4_system.Safe_div(((C_Geometry.St_rect) V_bounds.Obj).f_Width, ((C_Paint_turtle) THIS.hard_link.Obj).F_Subbuttons.Count);
     AL4.AL4_object.Object_assign_hard(ref V_r, THIS.Do.M_Bounds().Obj);
     V_r.Ref_dec_hard();
     ((C_Geometry.St_rect) V_bounds1.Obj.write).f_Height = (double) ((C_Geometry.St_rect) V_r.Obj).f_Height;
     AL4.AL4_object.Object_assign_hard(ref V_frame, C_Geometry.M_Inflate((AL4.Ref_obj) V_bounds1, (double) -1, (double) -1).Obj);
     V_frame.Ref_dec_hard();
     // Background and foreground are saved and restored in nested finally blocks, so the highlight
     // color is undone even if M_Rect throws.
     long _erase_1 = ((C_Canvas) V_canvas.Obj).F_Background;
     try {
      ((C_Canvas) V_canvas.Obj.write).F_Background = (long) C_Canvas.M_Mix(((C_Canvas) V_canvas.Obj).F_Background, ((C_Paint_turtle) THIS.hard_link.Obj).F_Fill);
      long _erase_2 = ((C_Canvas) V_canvas.Obj).F_Foreground;
      // While M_Rect runs, both canvas colors equal the mix of the control background and F_Fill.
      try {
       ((C_Canvas) V_canvas.Obj.write).F_Foreground = (long) ((C_Canvas) V_canvas.Obj).F_Background;
       ((C_Canvas) V_canvas.Obj).Do.M_Rect((AL4.Ref_obj) V_frame);
      }finally {
       ((C_Canvas) V_canvas.Obj.write).F_Foreground = (long) _erase_2;
      }
     }finally {
      ((C_Canvas) V_canvas.Obj.write).F_Background = (long) _erase_1;
     }
    }
   } catch (AL4.TooDeepRecursionException Exception) {
     AL4.AL4_system.Any_exception(Exception);
     if (AL4.AL4_system.Recursion_counter > 1) {
      throw;
     }
   } finally {
    AL4.AL4_system.Recursion_counter--;
     V_canvas.Ref_dec_hard();
     V_frame.Discard_struct();
     V_part.Discard_struct();
     V_bounds.Discard_struct();
     V_bounds1.Discard_struct();
     V_r.Discard_struct();
   }
  }
  /// <summary>
  /// Snapshots the control state into a fresh St_turtle_data, with angle 45 and a destination sized
  /// to the control's width and height, and hands it with F_Command to M_Paint_turtle; the base
  /// hook runs last.
  /// </summary>
  public override void M_after_paint() {
//M_AFTER_PAINT virtual
   if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
    throw new AL4.TooDeepRecursionException();
   }
   AL4.AL4_system.Recursion_counter++;
   AL4.Ref_obj V_td = C_Paint_turtle.St_turtle_data.New();
   AL4.Ref_obj V_canvas = C_Canvas.NoneObj_C_Canvas.hard_link;

   try {
    // f_Buttons and f_Current carry the sub-button count and the index of F_Current in the list,
    // the same index M_before_paint highlights.
    AL4.AL4_object.Object_assign_hard(ref V_td, C_Paint_turtle.St_turtle_data.New().Obj);
    ((C_Paint_turtle.St_turtle_data) V_td.Obj.write).f_Angle = (long) 45;
    AL4.AL4_object.Object_assign_hard(ref ((C_Paint_turtle.St_turtle_data) V_td.Obj.write).f_Dest, C_Geometry.St_rect.New().Obj);
    ((C_Geometry.St_rect) ((C_Paint_turtle.St_turtle_data) V_td.Obj).f_Dest.Obj.write).f_Width = (double) THIS.Do.M_Width();
    ((C_Geometry.St_rect) ((C_Paint_turtle.St_turtle_data) V_td.Obj).f_Dest.Obj.write).f_Height = (double) THIS.Do.M_Height();
    ((C_Paint_turtle.St_turtle_data) V_td.Obj.write).f_Disabled = (bool) C_AL4_form.M_Get_control_disabled((AL4.Ref_obj) THIS.hard_link);
    ((C_Paint_turtle.St_turtle_data) V_td.Obj.write).f_Like_button = (bool) ((C_Paint_turtle) THIS.hard_link.Obj).F_like_button;
    ((C_Paint_turtle.St_turtle_data) V_td.Obj.write).f_Border = (byte) ((C_Paint_turtle) THIS.hard_link.Obj).F_Border;
    ((C_Paint_turtle.St_turtle_data) V_td.Obj.write).f_Ink = (long) ((C_Paint_turtle) THIS.hard_link.Obj).F_Ink;
    ((C_Paint_turtle.St_turtle_data) V_td.Obj.write).f_Ink_disabled = (long) ((C_Paint_turtle) THIS.hard_link.Obj).F_Ink_disabled;
    ((C_Paint_turtle.St_turtle_data) V_td.Obj.write).f_Fill = (long) ((C_Paint_turtle) THIS.hard_link.Obj).F_Fill;
    ((C_Paint_turtle.St_turtle_data) V_td.Obj.write).f_Fill_disabled = (long) ((C_Paint_turtle) THIS.hard_link.Obj).F_Fill_disabled;
    ((C_Paint_turtle.St_turtle_data) V_td.Obj.write).f_Pen_width = (long) ((C_Paint_turtle) THIS.hard_link.Obj).F_Pen_width;
    ((C_Paint_turtle.St_turtle_data) V_td.Obj.write).f_Buttons = (long) ((C_Paint_turtle) THIS.hard_link.Obj).F_Subbuttons.Count;
    ((C_Paint_turtle.St_turtle_data) V_td.Obj.write).f_Current = (long) ((C_Paint_turtle) THIS.hard_link.Obj).F_Subbuttons.IndexOf(((C_Paint_turtle) THIS.hard_link.Obj).F_Current);
    AL4.AL4_object.Object_assign_hard(ref V_canvas, ((C_Paint_turtle) THIS.hard_link.Obj).F_Canvas.Obj);
    long _erase_3 = ((C_Canvas) V_canvas.Obj).F_Foreground;
    try {
     long _erase_4 = ((C_Canvas) V_canvas.Obj).F_Background;
     try {
      // Canvas colors are overridden only for controls without a custom background: the form's
      // custom foreground and background when the form enables them, otherwise system colors 5 and
      // 4, the pair M_Set_multi_button applies. Both are restored after painting.
      if (!((C_Paint_turtle) THIS.hard_link.Obj).F_Custom_background) {
       if (((C_Form) ((C_Paint_turtle) THIS.hard_link.Obj).F_Form_.Obj).F_Custom_colors) {
        ((C_Canvas) V_canvas.Obj.write).F_Foreground = (long) ((C_Form) ((C_Paint_turtle) THIS.hard_link.Obj).F_Form_.Obj).F_Custom_foreground;
        ((C_Canvas) V_canvas.Obj.write).F_Background = (long) ((C_Form) ((C_Paint_turtle) THIS.hard_link.Obj).F_Form_.Obj).F_Custom_background;
       } else {
        ((C_Canvas) V_canvas.Obj.write).F_Foreground = (long) C_Canvas.M_System_color(5);
        ((C_Canvas) V_canvas.Obj.write).F_Background = (long) C_Canvas.M_System_color(4);
       }
      }
      C_Paint_turtle.M_Paint_turtle(((C_Paint_turtle) THIS.hard_link.Obj).F_Canvas, (AL4.Ref_obj) V_td, (string) ((C_Paint_turtle) THIS.hard_link.Obj).F_Command);
     }finally {
      ((C_Canvas) V_canvas.Obj.write).F_Background = (long) _erase_4;
     }
    }finally {
     ((C_Canvas) V_canvas.Obj.write).F_Foreground = (long) _erase_3;
    }
    base.M_after_paint();
   } catch (AL4.TooDeepRecursionException Exception) {
     AL4.AL4_system.Any_exception(Exception);
     if (AL4.AL4_system.Recursion_counter > 1) {
      throw;
     }
   } finally {
    AL4.AL4_system.Recursion_counter--;
     V_td.Discard_struct();
     V_canvas.Ref_dec_hard();
   }
  }
  public virtual void M_Set_like_button(bool X_True) {
//M_SET_LIKE_BUTTON 
      ((C_Paint_turtle) THIS.hard_link.Obj.write).F_like_button = (bool) X_True;
      THIS.Do.M_Invalidate_all();
  } //M_SET_LIKE_BUTTON
  public virtual void M_Set_ink(long X_New) {
//M_SET_INK 
      ((C_Paint_turtle) THIS.hard_link.Obj.write).F_Ink = (long) X_New;
      THIS.Do.M_Invalidate_all();
  } //M_SET_INK
  public virtual void M_Set_ink_disabled(long X_New) {
//M_SET_INK_DISABLED 
      ((C_Paint_turtle) THIS.hard_link.Obj.write).F_Ink_disabled = (long) X_New;
      THIS.Do.M_Invalidate_all();
  } //M_SET_INK_DISABLED
  public virtual void M_Set_fill(long X_New) {
//M_SET_FILL 
      ((C_Paint_turtle) THIS.hard_link.Obj.write).F_Fill = (long) X_New;
      THIS.Do.M_Invalidate_all();
  } //M_SET_FILL
  public virtual void M_Set_fill_disabled(long X_New) {
//M_SET_FILL_DISABLED 
      ((C_Paint_turtle) THIS.hard_link.Obj.write).F_Fill_disabled = (long) X_New;
      THIS.Do.M_Invalidate_all();
  } //M_SET_FILL_DISABLED
  /// <summary>
  /// Only stores F_Ink; unlike M_Set_ink it requests no repaint.
  /// </summary>
  public override void M_Set_foreground(long X_C) {
//M_SET_FOREGROUND long virtual override
   if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
    throw new AL4.TooDeepRecursionException();
   }
   AL4.AL4_system.Recursion_counter++;

   try {
    ((C_Paint_turtle) THIS.hard_link.Obj.write).F_Ink = (long) X_C;
   } catch (AL4.TooDeepRecursionException Exception) {
     AL4.AL4_system.Any_exception(Exception);
     if (AL4.AL4_system.Recursion_counter > 1) {
      throw;
     }
   } finally {
    AL4.AL4_system.Recursion_counter--;
   }
  }
  /// <summary>
  /// The alias list is cleared and the base teardown runs inside finally.
  /// </summary>
  public override void DESTRUCT() {
   try {
   } finally {
    THIS.F_Subbuttons.Clear();
    base.DESTRUCT();
   }
  }
 }
}
