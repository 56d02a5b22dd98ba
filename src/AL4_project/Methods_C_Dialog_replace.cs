/*
 * Builds and drives a replace-file dialog: a paint box above a button column with Rename, Delete
 * source and Cancel. A click on any of those buttons closes the dialog through M_ready with that
 * button's alias. The paint handler draws the source image in the left half of the paint box and
 * the target image in the right half, each scaled down to fit. The target image is loaded from
 * F_Path_dest on the first paint. Every method shares the same guard on
 * AL4_system.Recursion_counter, and DESTRUCT resets all control and image fields before the base
 * teardown.
 */
using System;
using AL4;

namespace AL4_project
{
  public class Methods_C_Dialog_replace: Methods_C_Dialog_common
  {
    /// <summary>
    /// Returns the placeholder NoneObj_C_Dialog_replace instead of null while no object is
    /// attached, so the chained calls below never start from null.
    /// </summary>
    public C_Dialog_replace THIS
    {
      get {
        if (This_obj != null) {
          return (C_Dialog_replace)This_obj;
        } else {
          return C_Dialog_replace.NoneObj_C_Dialog_replace;
        }
      }
    }
    /// <summary>
    /// Binds this method table to one dialog object; the parameterless overload leaves This_obj
    /// unset, so THIS yields the placeholder.
    /// </summary>
    public Methods_C_Dialog_replace(C_Dialog_replace obj_this)
    {
      This_obj = obj_this;
      return;
    }
    public Methods_C_Dialog_replace()
    {
      return;
    }
    /// <summary>
    /// Hook run at the start of CONSTRUCT, before any control exists; it is empty here, and
    /// overrides can prepare state.
    /// </summary>
    public virtual void M_before_CONSTRUCT()
    {
      return;
    }
    /// <summary>
    /// Runs base.CONSTRUCT first, then builds the controls in layout order, so the order of the
    /// M_new_column and M_New_* calls decides where each control sits.
    /// </summary>
    public override void CONSTRUCT()
    {
      base.CONSTRUCT();
      // Shared guard: the call runs only while the counter is at or below Max_recursion_deep, and
      // the finally block always undoes the increment; otherwise TooDeepRecursionException is
      // thrown.
      if (AL4_system.Recursion_counter <= AL4_system.Max_recursion_deep) {
        AL4_system.Recursion_counter += 1;
        // Temporary size records; they are always released with Discard_struct in the finally
        // block, even when construction fails.
        Ref_obj main_sizes = C_Form.St_sizes_col.New();
        Ref_obj button_sizes = C_Form.St_sizes_col.New();
        try {
          THIS.Do.M_before_CONSTRUCT();
          AL4_object.Object_assign_hard(ref main_sizes, C_Form.M_DEFAULT_SIZES().Obj);
          main_sizes.Ref_dec_hard();
          // First column, with an empty name; the paint box created next lands in it and is
          // anchored to the bottom.
          THIS.Do.M_new_column("", (int)0, main_sizes);
          // Each new control is stored with Object_assign_hard and then Ref_dec_hard is called on
          // the stored field, the same pairing used for every M_New_* result in this file.
          AL4_object.Object_assign_hard(ref ((C_Dialog_replace)(THIS.hard_link.Obj.write)).F_PBox, C_Paintbox.M_New_paintbox(THIS.hard_link, "PBOX", "").Obj);
          ((C_Dialog_replace)THIS.hard_link.Obj).F_PBox.Ref_dec_hard();
          ((C_Paintbox)((C_Dialog_replace)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Set_anchor_bottom(true);
          AL4_object.Object_assign_hard(ref button_sizes, C_Form.M_DEFAULT_SIZES().Obj);
          button_sizes.Ref_dec_hard();
          // Second column, COL_BUTTONS, holds the three buttons; the height and layout calls that
          // follow apply to this current column.
          THIS.Do.M_new_column("COL_BUTTONS", (int)4, button_sizes);
          THIS.Do.M_Set_column_height((double)40);
          THIS.Do.M_Set_column_controls_layout((int)2);
          // Captions come from consecutive localized strings starting at
          // First_localize_item_C_Dialog_replace: item 0 for Rename, item 1 for Cancel, item 2 for
          // the window caption.
          AL4_object.Object_assign_hard(ref ((C_Dialog_replace)(THIS.hard_link.Obj.write)).F_B_Rename, C_Button.M_New_button(THIS.hard_link, "RENAME", AL4_system.Localize_str[C_Dialog_replace.First_localize_item_C_Dialog_replace]).Obj);
          ((C_Dialog_replace)THIS.hard_link.Obj).F_B_Rename.Ref_dec_hard();
          ((C_Button)((C_Dialog_replace)THIS.hard_link.Obj).F_B_Rename.Obj).Do.M_Set_font_face("Arial");
          ((C_Button)((C_Dialog_replace)THIS.hard_link.Obj).F_B_Rename.Obj).Do.M_Set_font_size((double)12);
          AL4_object.Object_assign_hard(ref ((C_Dialog_replace)(THIS.hard_link.Obj.write)).F_B_Delete_source, C_Button.M_New_button(THIS.hard_link, "DELETE_SOURCE", "Delete source file").Obj);
          ((C_Dialog_replace)THIS.hard_link.Obj).F_B_Delete_source.Ref_dec_hard();
          // Cancel is marked with M_Make_cancel and gets the same Arial 12 font as Rename.
          AL4_object.Object_assign_hard(ref ((C_Dialog_replace)(THIS.hard_link.Obj.write)).F_B_Cancel, C_Button.M_New_button(THIS.hard_link, "CANCEL", AL4_system.Localize_str[1+C_Dialog_replace.First_localize_item_C_Dialog_replace]).Obj);
          ((C_Dialog_replace)THIS.hard_link.Obj).F_B_Cancel.Ref_dec_hard();
          ((C_Button)((C_Dialog_replace)THIS.hard_link.Obj).F_B_Cancel.Obj).Do.M_Make_cancel();
          ((C_Button)((C_Dialog_replace)THIS.hard_link.Obj).F_B_Cancel.Obj).Do.M_Set_font_face("Arial");
          ((C_Button)((C_Dialog_replace)THIS.hard_link.Obj).F_B_Cancel.Obj).Do.M_Set_font_size((double)12);
          THIS.Do.M_Set_size((double)600, (double)400, (int)0);
          THIS.Do.M_Set_caption(AL4_system.Localize_str[2+C_Dialog_replace.First_localize_item_C_Dialog_replace]);
          // Hook for overrides, run only after all controls, the size and the caption are set.
          THIS.Do.M_after_CONSTRUCT();
        } catch (TooDeepRecursionException ex) {
          // Reports the overflow; it is rethrown only when an outer guarded call is still on the
          // stack (counter above 1), so the outermost call absorbs it.
          AL4_system.Any_exception(ex);
          if (AL4_system.Recursion_counter > 1) {
            throw;
          }
        } finally {
          AL4_system.Recursion_counter -= 1;
          main_sizes.Discard_struct();
          button_sizes.Discard_struct();
        }
      } else {
        throw new TooDeepRecursionException();
      }
      return;
    }
    public virtual void M_after_CONSTRUCT()
    {
      return;
    }
    /// <summary>
    /// Dispatches on the sender alias; a NUL character is appended to the alias before the switch
    /// and to each case label, so matching is unchanged.
    /// </summary>
    public override void M_click()
    {
      if (AL4_system.Recursion_counter <= AL4_system.Max_recursion_deep) {
        AL4_system.Recursion_counter += 1;
        try {
          int choice = -1;
          string sender = THIS.Do.M_sender_alias();
          switch (sender + Convert.ToChar(0))
          {
          // All three buttons take the same path: M_ready receives the alias, so the caller can
          // tell which button closed the dialog.
          case "DELETE_SOURCE\0":
            choice = 0;
            break;
          case "RENAME\0":
            choice = 0;
            break;
          case "CANCEL\0":
            choice = 0;
            break;
          default:
            break;
          }
          if (choice == 0) {
            THIS.Do.M_ready(THIS.Do.M_sender_alias());
          } else {
            // Any other sender goes to the inherited click handler.
            base.M_click();
          }
        } catch (TooDeepRecursionException ex) {
          AL4_system.Any_exception(ex);
          if (AL4_system.Recursion_counter > 1) {
            throw;
          }
        } finally {
          AL4_system.Recursion_counter -= 1;
        }
      } else {
        throw new TooDeepRecursionException();
      }
      return;
    }
    /// <summary>
    /// Paints only for the PBOX sender and otherwise defers to the base handler. The two halves of
    /// the paint box use the same steps, with origin.f_X as the only horizontal offset between
    /// them.
    /// </summary>
    public override void M_paint()
    {
      if (AL4_system.Recursion_counter <= AL4_system.Max_recursion_deep) {
        AL4_system.Recursion_counter += 1;
        // Starts at the placeholder canvas's link and later takes the paint box canvas; it is
        // released with Ref_dec_hard in the finally block, while the geometry records use
        // Discard_struct.
        Ref_obj canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
        Ref_obj origin = C_Geometry.St_point.New();
        Ref_obj area = C_Geometry.St_rect.New();
        Ref_obj picture = C_Geometry.St_rect.New();
        double scale = (double)0;
        try {
          int choice = -1;
          string sender = THIS.Do.M_sender_alias();
          switch (sender + Convert.ToChar(0))
          {
          case "PBOX\0":
            choice = 0;
            break;
          default:
            break;
          }
          if (choice == 0) {
            AL4_object.Object_assign_hard(ref canvas, ((C_Paintbox)((C_Dialog_replace)THIS.hard_link.Obj).F_PBox.Obj).F_Canvas.Obj);
            ((C_Canvas)canvas.Obj.write).F_Background = 4282400832L;
            ((C_Canvas)canvas.Obj).Do.M_Erase();
            // Left half: origin x is 0 and the area is half the paint box width by its full
            // height.
            AL4_object.Object_assign_hard(ref origin, C_Geometry.M_Pt((double)0, (double)0).Obj);
            origin.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref area, C_Geometry.St_rect.New().Obj);
            AL4_object.Object_assign_hard(ref picture, C_Geometry.St_rect.New().Obj);
            scale = (double)0;
            AL4_object.Object_assign_hard(ref area, C_Geometry.St_rect.New().Obj);
            ((C_Geometry.St_rect)area.Obj.write).f_Width = AL4_system.Safe_div(((C_Paintbox)((C_Dialog_replace)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width(), (double)2);
            ((C_Geometry.St_rect)area.Obj.write).f_Height = ((C_Paintbox)((C_Dialog_replace)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Height();
            AL4_object.Object_assign_hard(ref picture, C_Geometry.St_rect.New().Obj);
            ((C_Geometry.St_rect)picture.Obj.write).f_Width = C_Canvas.M_Pixels_to_points(((C_Image)((C_Dialog_replace)THIS.hard_link.Obj).F_Source.Obj).F_Width);
            ((C_Geometry.St_rect)picture.Obj.write).f_Height = C_Canvas.M_Pixels_to_points(((C_Image)((C_Dialog_replace)THIS.hard_link.Obj).F_Source.Obj).F_Height);
            // Shrinks only when the image reaches the area in width or height, using the smaller
            // ratio so both sides fit. Example: paint box 600 x 300 gives an area of 300 x 300; an
            // 800 x 400 point image gives scale min(0.375, 0.75) = 0.375, so the picture becomes
            // 300 x 150.
            if (((C_Geometry.St_rect)picture.Obj).f_Width >= ((C_Geometry.St_rect)area.Obj).f_Width || ((C_Geometry.St_rect)picture.Obj).f_Height >= ((C_Geometry.St_rect)area.Obj).f_Height) {
              scale = AL4_system.Safe_div(((C_Geometry.St_rect)area.Obj).f_Width, ((C_Geometry.St_rect)picture.Obj).f_Width);
              scale = C_Sorting.M_Minimum_of_two_values(scale, AL4_system.Safe_div(((C_Geometry.St_rect)area.Obj).f_Height, ((C_Geometry.St_rect)picture.Obj).f_Height));
              AL4_object.Object_assign_hard(ref picture, C_Geometry.St_rect.New().Obj);
              ((C_Geometry.St_rect)picture.Obj.write).f_Width = C_Canvas.M_Pixels_to_points(((C_Image)((C_Dialog_replace)THIS.hard_link.Obj).F_Source.Obj).F_Width) * scale;
              ((C_Geometry.St_rect)picture.Obj.write).f_Height = C_Canvas.M_Pixels_to_points(((C_Image)((C_Dialog_replace)THIS.hard_link.Obj).F_Source.Obj).F_Height * scale);
            }
            // Centers the picture in its half: in the example, x shift (300 - 300) / 2 + 0 = 0 and
            // y shift (300 - 150) / 2 = 75.
            AL4_object.Object_assign_hard(ref picture, C_Geometry.M_Offset_rectangle_or_point(picture, AL4_system.Safe_div(((C_Geometry.St_rect)area.Obj).f_Width - ((C_Geometry.St_rect)picture.Obj).f_Width, (double)2) + ((C_Geometry.St_point)origin.Obj).f_X, AL4_system.Safe_div(((C_Geometry.St_rect)area.Obj).f_Height - ((C_Geometry.St_rect)picture.Obj).f_Height, (double)2)).Obj);
            picture.Ref_dec_hard();
            // Passes -2 on both axes to M_Inflate before drawing.
            AL4_object.Object_assign_hard(ref picture, C_Geometry.M_Inflate(picture, -2, -2).Obj);
            picture.Ref_dec_hard();
            // Loads the source bitmap only if none is loaded yet, so repaints reuse it.
            if (AL4_system.Is_none(((C_Image)((C_Dialog_replace)THIS.hard_link.Obj).F_Source.Obj).F_Bitmap)) {
              ((C_Image)((C_Dialog_replace)THIS.hard_link.Obj).F_Source.Obj).Do.M_Load_bitmap();
            }
            ((C_Bitmap)((C_Image)((C_Dialog_replace)THIS.hard_link.Obj).F_Source.Obj).F_Bitmap.Obj).Do.M_Stretch_draw(canvas, picture);
            // Draws size text for the image over the rectangle just painted.
            C_Dialog_replace.M_draw_size(canvas, picture, ((C_Dialog_replace)THIS.hard_link.Obj).F_Source);
            // First paint creates the target image: it sets the path from F_Path_dest, runs
            // CONSTRUCT, then loads the bitmap; later paints reuse the stored F_Target.
            if (AL4_system.Is_none(((C_Dialog_replace)THIS.hard_link.Obj).F_Target)) {
              AL4_object.Object_assign_hard(ref ((C_Dialog_replace)(THIS.hard_link.Obj.write)).F_Target, C_Image.New().Obj);
              ((C_Image)((C_Dialog_replace)THIS.hard_link.Obj).F_Target.Obj.write).F_File_path = ((C_Dialog_replace)THIS.hard_link.Obj).F_Path_dest;
              ((C_Thread)((C_Dialog_replace)THIS.hard_link.Obj).F_Target.Obj).Do.CONSTRUCT();
              ((C_Image)((C_Dialog_replace)THIS.hard_link.Obj).F_Target.Obj).Do.M_Load_bitmap();
            }
            AL4_object.Object_assign_hard(ref origin, C_Geometry.M_Pt(AL4_system.Safe_div(((C_Paintbox)((C_Dialog_replace)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width(), (double)2), (double)0).Obj);
            origin.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref area, C_Geometry.St_rect.New().Obj);
            ((C_Geometry.St_rect)area.Obj.write).f_Width = AL4_system.Safe_div(((C_Paintbox)((C_Dialog_replace)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Width(), (double)2);
            ((C_Geometry.St_rect)area.Obj.write).f_Height = ((C_Paintbox)((C_Dialog_replace)THIS.hard_link.Obj).F_PBox.Obj).Do.M_Height();
            AL4_object.Object_assign_hard(ref picture, C_Geometry.St_rect.New().Obj);
            ((C_Geometry.St_rect)picture.Obj.write).f_Width = C_Canvas.M_Pixels_to_points(((C_Image)((C_Dialog_replace)THIS.hard_link.Obj).F_Target.Obj).F_Width);
            ((C_Geometry.St_rect)picture.Obj.write).f_Height = C_Canvas.M_Pixels_to_points(((C_Image)((C_Dialog_replace)THIS.hard_link.Obj).F_Target.Obj).F_Height);
            // Same fit rule as for the source, computed from the target image's size.
            if (((C_Geometry.St_rect)picture.Obj).f_Width >= ((C_Geometry.St_rect)area.Obj).f_Width || ((C_Geometry.St_rect)picture.Obj).f_Height >= ((C_Geometry.St_rect)area.Obj).f_Height) {
              scale = AL4_system.Safe_div(((C_Geometry.St_rect)area.Obj).f_Width, ((C_Geometry.St_rect)picture.Obj).f_Width);
              scale = C_Sorting.M_Minimum_of_two_values(scale, AL4_system.Safe_div(((C_Geometry.St_rect)area.Obj).f_Height, ((C_Geometry.St_rect)picture.Obj).f_Height));
              AL4_object.Object_assign_hard(ref picture, C_Geometry.St_rect.New().Obj);
              ((C_Geometry.St_rect)picture.Obj.write).f_Width = C_Canvas.M_Pixels_to_points(((C_Image)((C_Dialog_replace)THIS.hard_link.Obj).F_Target.Obj).F_Width) * scale;
              ((C_Geometry.St_rect)picture.Obj.write).f_Height = C_Canvas.M_Pixels_to_points(((C_Image)((C_Dialog_replace)THIS.hard_link.Obj).F_Target.Obj).F_Height * scale);
            }
            AL4_object.Object_assign_hard(ref picture, C_Geometry.M_Offset_rectangle_or_point(picture, AL4_system.Safe_div(((C_Geometry.St_rect)area.Obj).f_Width - ((C_Geometry.St_rect)picture.Obj).f_Width, (double)2) + ((C_Geometry.St_point)origin.Obj).f_X, AL4_system.Safe_div(((C_Geometry.St_rect)area.Obj).f_Height - ((C_Geometry.St_rect)picture.Obj).f_Height, (double)2)).Obj);
            picture.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref picture, C_Geometry.M_Inflate(picture, -2, -2).Obj);
            picture.Ref_dec_hard();
            if (AL4_system.Is_none(((C_Image)((C_Dialog_replace)THIS.hard_link.Obj).F_Target.Obj).F_Bitmap)) {
              ((C_Image)((C_Dialog_replace)THIS.hard_link.Obj).F_Target.Obj).Do.M_Load_bitmap();
            }
            ((C_Bitmap)((C_Image)((C_Dialog_replace)THIS.hard_link.Obj).F_Target.Obj).F_Bitmap.Obj).Do.M_Stretch_draw(canvas, picture);
            C_Dialog_replace.M_draw_size(canvas, picture, ((C_Dialog_replace)THIS.hard_link.Obj).F_Target);
          } else {
            base.M_paint();
          }
        } catch (TooDeepRecursionException ex) {
          AL4_system.Any_exception(ex);
          if (AL4_system.Recursion_counter > 1) {
            throw;
          }
        } finally {
          AL4_system.Recursion_counter -= 1;
          canvas.Ref_dec_hard();
          origin.Discard_struct();
          area.Discard_struct();
          picture.Discard_struct();
        }
      } else {
        throw new TooDeepRecursionException();
      }
      return;
    }
    /// <summary>
    /// The try block is empty, so the finally block always runs: each control and image field is
    /// reset to its type's placeholder object before base.DESTRUCT.
    /// </summary>
    public override void DESTRUCT()
    {
      try {
      } finally {
        AL4_object.Object_assign_hard(ref THIS.F_PBox, C_Paintbox.NoneObj_C_Paintbox);
        AL4_object.Object_assign_hard(ref THIS.F_B_Rename, C_Button.NoneObj_C_Button);
        AL4_object.Object_assign_hard(ref THIS.F_B_Cancel, C_Button.NoneObj_C_Button);
        AL4_object.Object_assign_hard(ref THIS.F_B_Delete_source, C_Button.NoneObj_C_Button);
        AL4_object.Object_assign_hard(ref THIS.F_Source, C_Image.NoneObj_C_Image);
        AL4_object.Object_assign_hard(ref THIS.F_Target, C_Image.NoneObj_C_Image);
        base.DESTRUCT();
      }
      return;
    }
  }
}
