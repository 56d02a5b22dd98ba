/*
 * Handles right-button drag resizing of collage thumbnails and the mouse release that ends either
 * that resize or a rubber-band cut. M_Drag_rmb runs on each drag step. It captures the starting
 * thumbnail size once, derives the new size from the mouse offset to the viewer's F_down_pos, then
 * either rebuilds the collage or, in mode 1, restacks every image in one column. M_Mouse_up clears
 * the captured start size so the next drag starts fresh. M_Mouse_up_handled finishes a rubber-band
 * selection: it maps the band onto the current image's bitmap, copies that region through the
 * clipboard and shows the result as a "<cut>" image in F_IFC.
 */
namespace AL4_project;
using System;
using AL4;using static AL4.AL4_object;using static AL4_project.C_String_functions;using static AL4_project.C_File_path;using static AL4_project.C_Geometry;using static AL4_project.C_Form;using static AL4_project.C_Image;using static AL4_project.C_Bitmap;using static AL4_project.C_Canvas;using static AL4_project.C_Paintbox;using static AL4_project.C_Collage_viewer;using static AL4_project.C_Gif;using static AL4_project.C_Bmp;using static AL4_project.Methods_C_Additional_collage;

public partial class Methods_C_Additional_collage : Methods_C_Sorting{

/// <summary>
/// Sets F_Thumb_w/F_Thumb_h from the distance the mouse has moved since the button went down, then
/// re-lays out the viewer and repaints its paintbox. It is meant to be called repeatedly during one
/// drag, with M_Mouse_up between drags.
/// </summary>
public virtual void M_Drag_rmb(Ref_obj X_Mouse)
{
double Dif_x =0;
double Dif_y =0;
// Every Ref_obj local holds a hard reference or a struct, and each one is released in the finally
// block whatever path the method takes.
Ref_obj Old_pos=St_rect.New();
double Xk =0;
bool New_file =false;
Ref_obj Curr_image = C_Image.NoneObj_C_Image.hard_link;
Ref_obj Pos_of_thumb=St_rect.New();
Ref_obj Old_Bound_rect=St_rect.New();
try
{

   // A zero F_start_thumb_w marks the first step of a drag, and M_Mouse_up sets it back to zero.
   // The size is therefore captured once per drag, and every later step adds the total offset to
   // that base instead of compounding the changes.
   if (((C_Additional_collage)THIS.hard_link.Obj).F_start_thumb_w == 0)
   {
      ((C_Additional_collage)THIS.hard_link.Obj.write).F_start_thumb_w = ((C_Additional_collage)THIS.hard_link.Obj).F_Thumb_w;
      ((C_Additional_collage)THIS.hard_link.Obj.write).F_start_thumb_h = ((C_Additional_collage)THIS.hard_link.Obj).F_Thumb_h;
   }
   // The offset is measured in points from the viewer's button-down position and converted to
   // pixels before it is added. For example, a start width of 200 plus a 50-point move adds
   // M_Points_to_pixels(50).
   Dif_x = ((C_Geometry.St_point)X_Mouse.Obj).f_X - ((C_Geometry.St_point)(((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_down_pos.Obj)).f_X;
   Dif_y = ((C_Geometry.St_point)X_Mouse.Obj).f_Y - ((C_Geometry.St_point)(((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_down_pos.Obj)).f_Y;
   ((C_Additional_collage)THIS.hard_link.Obj.write).F_Thumb_w = ((C_Additional_collage)THIS.hard_link.Obj).F_start_thumb_w + C_Canvas.M_Points_to_pixels(Dif_x);
   ((C_Additional_collage)THIS.hard_link.Obj.write).F_Thumb_h = ((C_Additional_collage)THIS.hard_link.Obj).F_start_thumb_h + C_Canvas.M_Points_to_pixels(Dif_y);
   // Width is clamped to 10..2048 and height to 10..1600. A 100-wide thumb dragged 150 pixels left
   // gives -50, which becomes 10.
   if (((C_Additional_collage)THIS.hard_link.Obj).F_Thumb_w < 10)
   {
      ((C_Additional_collage)THIS.hard_link.Obj.write).F_Thumb_w = 10;
   }
   if (((C_Additional_collage)THIS.hard_link.Obj).F_Thumb_w > 2048)
   {
      ((C_Additional_collage)THIS.hard_link.Obj.write).F_Thumb_w = 2048;
   }
   if (((C_Additional_collage)THIS.hard_link.Obj).F_Thumb_h < 10)
   {
      ((C_Additional_collage)THIS.hard_link.Obj.write).F_Thumb_h = 10;
   }
   if (((C_Additional_collage)THIS.hard_link.Obj).F_Thumb_h > 1600)
   {
      ((C_Additional_collage)THIS.hard_link.Obj.write).F_Thumb_h = 1600;
   }
   THIS.Do.M_save_mode();
   // Old_pos describes the visible viewport in pixels: x 0, y F_top_y, and the paintbox's width
   // and height.
   Object_assign_hard(ref Old_pos, C_Geometry.St_rect.New().Obj);
   Object_assign_hard(ref ((C_Geometry.St_rect)Old_pos.Obj.write).f_Loc, C_Geometry.M_Pt(0, ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_top_y).Obj);
   ((C_Geometry.St_rect)Old_pos.Obj).f_Loc.Ref_dec_hard();
   ((C_Geometry.St_rect)Old_pos.Obj.write).f_Width = C_Canvas.M_Points_to_pixels(((C_Paintbox)(((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_PB.Obj)).Do.M_Width());
   ((C_Geometry.St_rect)Old_pos.Obj.write).f_Height = C_Canvas.M_Points_to_pixels(((C_Paintbox)(((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_PB.Obj)).Do.M_Height());
   // When the current image no longer overlaps the visible area, the viewer's M_select_by_mouse is
   // called before the layout is redone.
   if (!C_Geometry.M_Intersect(((C_Image)(((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Current_image().Obj)).F_Pos, Old_pos))
   {
      ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_select_by_mouse();
   }
   // Outside mode 1, the viewer's scale F_K_main is thumb height / 192, kept within 0.2..2. Height
   // 96 gives 0.5, and height 480 gives 2.5, which is capped to 2. Holding Ctrl forces the scale
   // to 1, and F_next_to_collage is reset before M_Build_collage runs.
   if (((C_Additional_collage)THIS.hard_link.Obj).F_mode != 1)
   {
      ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_K_main = C_Sorting.M_Maximum_of_two_values(C_Sorting.M_Minimum_of_two_values(AL4.AL4_system.Safe_div(((C_Additional_collage)THIS.hard_link.Obj).F_Thumb_h, 192d), 2d), 0.2);
      if (((C_Form.St_key_info)((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).F_Key.Obj).f_Ctrl)
      {
         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_K_main = 1;
      }
      ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_next_to_collage = 0;
      THIS.Do.M_Build_collage();
   }
   else
   {
      // Dif_y is reused here to hold the current image's distance from the top of the viewport
      // before the relayout, so that screen offset can be restored afterwards.
      Dif_y = C_Geometry.M_Top(((C_Image)(((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Current_image().Obj)).F_Pos);
      Dif_y = Dif_y - ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_top_y;
      Xk = 0;
      // Xk is the running y coordinate, the bottom of the previously placed thumbnail. Each image
      // is placed at x 0, y Xk with the new thumbnail size.
      for (int Cnt =((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count, Index = 0; Index < Cnt; Index++ )
      {
         Object_assign_hard(ref Curr_image, ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj(Index).Obj);
         // New_file is true when this image's path differs from the previous image's path. It is
         // never true for index 0.
         New_file = (Index > 0)&&!((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).Do.M_same_path(Index-1, Index);
         if (New_file == true)
         {
            // M_resort_of_path receives the directory of the first image of each new group
            // together with that image's index.
            THIS.Do.M_resort_of_path(C_File_path.M_Extract_path(((C_Image)Curr_image.Obj).F_File_path), Index);
         }
         // Curr_image is read from the list again after M_resort_of_path, so the position is set
         // on whichever image sits at Index after that call.
         Object_assign_hard(ref Curr_image, ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj(Index).Obj);
         Object_assign_hard(ref Pos_of_thumb, C_Geometry.St_rect.New().Obj);
         Object_assign_hard(ref ((C_Geometry.St_rect)Pos_of_thumb.Obj.write).f_Loc, C_Geometry.M_Pt(0, Xk).Obj);
         ((C_Geometry.St_rect)Pos_of_thumb.Obj).f_Loc.Ref_dec_hard();
         ((C_Geometry.St_rect)Pos_of_thumb.Obj.write).f_Width = ((C_Additional_collage)THIS.hard_link.Obj).F_Thumb_w;
         ((C_Geometry.St_rect)Pos_of_thumb.Obj.write).f_Height = ((C_Additional_collage)THIS.hard_link.Obj).F_Thumb_h;
         ((C_Image)Curr_image.Obj).Do.M_Set_pos(Pos_of_thumb);
         if (New_file == true)
         {
            // The first image of each new group is moved down by 30 points, converted to pixels,
            // which leaves a gap between groups.
            Object_assign_hard(ref Old_Bound_rect, C_Geometry.M_Offset_rect(((C_Image)Curr_image.Obj).F_Pos, 0, C_Canvas.M_Points_to_pixels(30)).Obj);
            Old_Bound_rect.Ref_dec_hard();
            ((C_Image)Curr_image.Obj).Do.M_Set_pos(Old_Bound_rect);
         }
         // The next thumbnail stacks directly below this one. After the loop, Xk is the bottom of
         // the whole column and is stored as F_bottom_y.
         Xk = C_Geometry.M_Bottom(((C_Image)(Curr_image.Obj)).F_Pos);
      }
      ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_bottom_y = Xk;
      ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_next(((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count);
      ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_top_y = C_Geometry.M_Top(((C_Image)(((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Current_image().Obj)).F_Pos) - Dif_y;
      // The new F_top_y puts the current image back at the screen offset saved in Dif_y. It is
      // then limited to at least 0 and to at most F_bottom_y minus the viewport height. The upper
      // limit is applied last, so it decides the result when the column is shorter than the
      // viewport.
      if (((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).F_top_y < 0)
      {
         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_top_y = 0;
      }
      if (((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).F_top_y > ((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).F_bottom_y - C_Canvas.M_Points_to_pixels(((C_Paintbox)(((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_PB.Obj)).Do.M_Height()))
      {
         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_top_y = ((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).F_bottom_y - C_Canvas.M_Points_to_pixels(((C_Paintbox)(((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_PB.Obj)).Do.M_Height());
      }
   }
   ((C_Paintbox)((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_PB.Obj).Do.M_Invalidate_all();
}
finally{
   // These releases balance the St_rect.New allocations and hard links taken above, including when
   // an exception leaves the try block.
   Old_pos.Discard_struct();
   Curr_image.Ref_dec_hard();
   Pos_of_thumb.Discard_struct();
   Old_Bound_rect.Discard_struct();
}
}

/// <summary>
/// Returns true when a resize drag was under way, meaning a start width had been captured. It
/// always clears F_start_thumb_w so the next M_Drag_rmb captures a new base size.
/// </summary>
public virtual bool M_Mouse_up()
{
bool R = false;
R =((C_Additional_collage)THIS.hard_link.Obj).F_start_thumb_w > 0;
((C_Additional_collage)THIS.hard_link.Obj.write).F_start_thumb_w = 0;
return R;
}

/// <summary>
/// Returns false when no rubber band was active, and true once one was, even if the clipboard steps
/// below fail. On success the selected region of the current image becomes a new "&lt;cut&gt;"
/// image shown alone.
/// </summary>
public virtual bool M_Mouse_up_handled()
{
bool R = false;
double Dif_x =0;
double Dif_y =0;
Ref_obj Source_rect=St_rect.New();
Ref_obj Curr_bitmap = C_Bitmap.NoneObj_C_Bitmap.hard_link;
double Dest_per_source =0;
Ref_obj Source_corrected=St_rect.New();
Ref_obj New_bitmap = C_Bitmap.NoneObj_C_Bitmap.hard_link;
Ref_obj Source_in_the_bitmap=St_rect.New();
Ref_obj From_clip = C_Bitmap.NoneObj_C_Bitmap.hard_link;
try
{

   // With no rubber band active, a "<cut>" image held in F_IFC is dropped only when the viewer is
   // not in single-image mode (F_Show_1 false).
   if (((C_Additional_collage)THIS.hard_link.Obj).F_rabber == false)
   {
      if (((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).F_Show_1 == false&&C_String_functions.M_Starting(((C_Image)(((C_Additional_collage)THIS.hard_link.Obj).F_IFC.Obj)).F_File_path, "<cut>"))
      {
         Object_assign_hard(ref ((C_Additional_collage)THIS.hard_link.Obj.write).F_IFC, C_Image.NoneObj_C_Image.hard_link.Obj);
      }
      return R;
   }
   ((C_Additional_collage)THIS.hard_link.Obj.write).F_rabber = false;
   R = true;
   // Normalises a band dragged leftwards. For example, x 300 with width -100 becomes x 200 with
   // width 100. The height is handled the same way below.
   if (((C_Geometry.St_rect)(((C_Additional_collage)THIS.hard_link.Obj).F_rect_rab.Obj)).f_Width < 0)
   {
      Dif_x = -((C_Geometry.St_rect)(((C_Additional_collage)THIS.hard_link.Obj).F_rect_rab.Obj)).f_Width;
      ((C_Geometry.St_point)((C_Geometry.St_rect)(((C_Additional_collage)THIS.hard_link.Obj).F_rect_rab.Obj)).f_Loc.Obj.write).f_X =((C_Geometry.St_point)(((C_Geometry.St_rect)(((C_Additional_collage)THIS.hard_link.Obj).F_rect_rab.Obj)).f_Loc.Obj)).f_X - Dif_x;
      ((C_Geometry.St_rect)(((C_Additional_collage)THIS.hard_link.Obj).F_rect_rab.Obj.write)).f_Width = Dif_x;
   }
   if (((C_Geometry.St_rect)(((C_Additional_collage)THIS.hard_link.Obj).F_rect_rab.Obj)).f_Height < 0)
   {
      Dif_y = -((C_Geometry.St_rect)(((C_Additional_collage)THIS.hard_link.Obj).F_rect_rab.Obj)).f_Height;
      ((C_Geometry.St_point)((C_Geometry.St_rect)(((C_Additional_collage)THIS.hard_link.Obj).F_rect_rab.Obj)).f_Loc.Obj.write).f_Y =((C_Geometry.St_point)(((C_Geometry.St_rect)(((C_Additional_collage)THIS.hard_link.Obj).F_rect_rab.Obj)).f_Loc.Obj)).f_Y - Dif_y;
      ((C_Geometry.St_rect)(((C_Additional_collage)THIS.hard_link.Obj).F_rect_rab.Obj.write)).f_Height = Dif_y;
   }
   // The normalised band is converted from points to pixels so it can be compared with the
   // viewer's F_image_dest rectangle.
   Object_assign_hard(ref Source_rect, C_Geometry.St_rect.New().Obj);
   Object_assign_hard(ref ((C_Geometry.St_rect)Source_rect.Obj.write).f_Loc, C_Geometry.M_Pt(C_Canvas.M_Points_to_pixels(((C_Geometry.St_point)((C_Geometry.St_rect)(((C_Additional_collage)THIS.hard_link.Obj).F_rect_rab.Obj)).f_Loc.Obj).f_X), C_Canvas.M_Points_to_pixels(((C_Geometry.St_point)((C_Geometry.St_rect)(((C_Additional_collage)THIS.hard_link.Obj).F_rect_rab.Obj)).f_Loc.Obj).f_Y)).Obj);
   ((C_Geometry.St_rect)Source_rect.Obj).f_Loc.Ref_dec_hard();
   ((C_Geometry.St_rect)Source_rect.Obj.write).f_Width = C_Canvas.M_Points_to_pixels(((C_Geometry.St_rect)(((C_Additional_collage)THIS.hard_link.Obj).F_rect_rab.Obj)).f_Width);
   ((C_Geometry.St_rect)Source_rect.Obj.write).f_Height = C_Canvas.M_Points_to_pixels(((C_Geometry.St_rect)(((C_Additional_collage)THIS.hard_link.Obj).F_rect_rab.Obj)).f_Height);
   // Clips the selection to the displayed image. An overhang on the left or top moves the origin
   // and shrinks the size by the same amount, so dest left 50 with source left 30 and width 100
   // becomes left 50, width 80.
   if (C_Geometry.M_Left(Source_rect) < C_Geometry.M_Left(((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).F_image_dest))
   {
      ((C_Geometry.St_rect)Source_rect.Obj.write).f_Width =((C_Geometry.St_rect)(Source_rect.Obj)).f_Width - (C_Geometry.M_Left(((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).F_image_dest) - C_Geometry.M_Left(Source_rect));
      ((C_Geometry.St_point)((C_Geometry.St_rect)Source_rect.Obj).f_Loc.Obj.write).f_X = C_Geometry.M_Left(((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).F_image_dest);
   }
   if (C_Geometry.M_Top(Source_rect) < C_Geometry.M_Top(((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).F_image_dest))
   {
      ((C_Geometry.St_rect)Source_rect.Obj.write).f_Height =((C_Geometry.St_rect)(Source_rect.Obj)).f_Height - (C_Geometry.M_Top(((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).F_image_dest) - C_Geometry.M_Top(Source_rect));
      ((C_Geometry.St_point)((C_Geometry.St_rect)Source_rect.Obj).f_Loc.Obj.write).f_Y = C_Geometry.M_Top(((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).F_image_dest);
   }
   // An overhang on the right or bottom only shrinks the width or height, because the origin is
   // already inside the image.
   if (C_Geometry.M_Right(Source_rect) > C_Geometry.M_Right(((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).F_image_dest))
   {
      ((C_Geometry.St_rect)Source_rect.Obj.write).f_Width =((C_Geometry.St_rect)(Source_rect.Obj)).f_Width - (C_Geometry.M_Right(((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).F_image_dest) - C_Geometry.M_Right(Source_rect));
   }
   if (C_Geometry.M_Bottom(Source_rect) > C_Geometry.M_Bottom(((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).F_image_dest))
   {
      ((C_Geometry.St_rect)Source_rect.Obj.write).f_Height =((C_Geometry.St_rect)(Source_rect.Obj)).f_Height - (C_Geometry.M_Bottom(((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).F_image_dest) - C_Geometry.M_Bottom(Source_rect));
   }
   // Uses the current image's bitmap. When that is none but the image has a GIF, the GIF's bitmap
   // is used instead.
   Object_assign_hard(ref Curr_bitmap, ((C_Image)(((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).Do.M_Current_image().Obj)).F_Bitmap.Obj);
   if (AL4.AL4_system.Is_none(Curr_bitmap)&&!AL4.AL4_system.Is_none(((C_Image)(((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).Do.M_Current_image().Obj)).F_Gif))
   {
      Object_assign_hard(ref Curr_bitmap, ((C_Gif)(((C_Image)(((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).Do.M_Current_image().Obj)).F_Gif.Obj)).Do.M_Bitmap().Obj);
      Curr_bitmap.Ref_dec_hard();
   }
   // Dest_per_source is the displayed width divided by the bitmap width, the screen-to-bitmap
   // scale. A 1000-pixel bitmap shown 500 wide gives 0.5, so a selection 40 pixels inside the
   // displayed image maps to 80 in the bitmap.
   Dest_per_source = AL4.AL4_system.Safe_div(((C_Geometry.St_rect)((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).F_image_dest.Obj).f_Width, ((C_Bitmap)Curr_bitmap.Obj).F_Width);
   Object_assign_hard(ref Source_corrected, C_Geometry.St_rect.New().Obj);
   // The bitmap-space origin is kept at 0 or above. The width and height are scaled by the same
   // ratio.
   Object_assign_hard(ref ((C_Geometry.St_rect)Source_corrected.Obj.write).f_Loc, C_Geometry.M_Pt(C_Sorting.M_Maximum_of_two_values(AL4.AL4_system.Safe_div(C_Geometry.M_Left(Source_rect) - C_Geometry.M_Left(((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).F_image_dest), Dest_per_source), 0d), C_Sorting.M_Maximum_of_two_values(AL4.AL4_system.Safe_div(C_Geometry.M_Top(Source_rect) - C_Geometry.M_Top(((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).F_image_dest), Dest_per_source), 0d)).Obj);
   ((C_Geometry.St_rect)Source_corrected.Obj).f_Loc.Ref_dec_hard();
   ((C_Geometry.St_rect)Source_corrected.Obj.write).f_Width = AL4.AL4_system.Safe_div(((C_Geometry.St_rect)(Source_rect.Obj)).f_Width, Dest_per_source);
   ((C_Geometry.St_rect)Source_corrected.Obj.write).f_Height = AL4.AL4_system.Safe_div(((C_Geometry.St_rect)(Source_rect.Obj)).f_Height, Dest_per_source);
   // Trims the source region so it does not run past the bitmap's right or bottom edge.
   if (C_Geometry.M_Right(Source_corrected) > ((C_Bitmap)Curr_bitmap.Obj).F_Width)
   {
      ((C_Geometry.St_rect)Source_corrected.Obj.write).f_Width = ((C_Bitmap)Curr_bitmap.Obj).F_Width - C_Geometry.M_Left(Source_corrected);
   }
   if (C_Geometry.M_Bottom(Source_corrected) > ((C_Bitmap)Curr_bitmap.Obj).F_Height)
   {
      ((C_Geometry.St_rect)Source_corrected.Obj.write).f_Height = ((C_Bitmap)Curr_bitmap.Obj).F_Height - C_Geometry.M_Top(Source_corrected);
   }
   // The target bitmap is 32 bits deep, and its size is the corrected region truncated to whole
   // pixels.
   Object_assign_hard(ref New_bitmap, C_Bitmap.M_New_bitmap(((long)Math.Truncate((double)((C_Geometry.St_rect)(Source_corrected.Obj)).f_Width)), ((long)Math.Truncate((double)((C_Geometry.St_rect)(Source_corrected.Obj)).f_Height)), 32L).Obj);
   New_bitmap.Ref_dec_hard();
   ((C_Canvas)(((C_Bitmap)(New_bitmap.Obj)).Do.M_Canvas().Obj.write)).F_Units = 1;
   ((C_Canvas)(((C_Bitmap)(Curr_bitmap.Obj)).Do.M_Canvas().Obj.write)).F_Units = 1;
   // The destination is the new bitmap's full bounds, so M_Copy_rect fills the whole new bitmap
   // with the Source_corrected region of the current bitmap.
   Object_assign_hard(ref Source_in_the_bitmap, ((C_Bitmap)(New_bitmap.Obj)).Do.M_Bounds().Obj);
   Source_in_the_bitmap.Ref_dec_hard();
   ((C_Canvas)(((C_Bitmap)(New_bitmap.Obj)).Do.M_Canvas().Obj)).Do.M_Copy_rect(Source_in_the_bitmap, ((C_Bitmap)(Curr_bitmap.Obj)).Do.M_Canvas(), Source_corrected);
   // If writing to the clipboard fails, the method returns true without touching F_IFC or
   // F_File_cutted.
   if (C_Bmp.M_To_clipboard(New_bitmap) == false)
   {
      return R;
   }
   // Because "<".Length > 0 is always true, the test reduces to "the path contains no '<'". Only
   // real file paths, and not pseudo-paths such as "<cut>", are stored in F_File_cutted.
   if (!("<".Length > 0 &&((C_Image)((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).Do.M_Current_image().Obj).F_File_path.IndexOf("<") >= 0))
   {
      ((C_Additional_collage)THIS.hard_link.Obj.write).F_File_cutted = ((C_Image)((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).Do.M_Current_image().Obj).F_File_path;
   }
   // The image shown is the bitmap read back from the clipboard, not New_bitmap. If nothing can be
   // read, a message is shown and the method returns true.
   Object_assign_hard(ref From_clip, C_Bmp.M_From_clipboard().Obj);
   From_clip.Ref_dec_hard();
   if (AL4.AL4_system.Is_none(From_clip))
   {
      ((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).Do.M_message("Paste operation failed");
      return R;
   }
   // F_IFC becomes a new image with the pseudo-path "<cut>", the marker that the early branch
   // above tests when deciding to drop it. The viewer is then switched to single-image mode on
   // that file name, repainted and captioned.
   Object_assign_hard(ref ((C_Additional_collage)THIS.hard_link.Obj.write).F_IFC, C_Image.New().Obj);
   ((C_Image)((C_Additional_collage)THIS.hard_link.Obj).F_IFC.Obj.write).F_File_path = "<cut>";
   Object_assign_hard(ref ((C_Image)((C_Additional_collage)THIS.hard_link.Obj).F_IFC.Obj.write).F_Bitmap, From_clip.Obj);
   ((C_Thread)(((C_Additional_collage)THIS.hard_link.Obj).F_IFC.Obj)).Do.CONSTRUCT();
   ((C_Image)(((C_Additional_collage)THIS.hard_link.Obj).F_IFC.Obj)).Do.M_Set_size(((C_Bitmap)From_clip.Obj).F_Width, ((C_Bitmap)From_clip.Obj).F_Height);
   ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Current_file = "<cut>";
   ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Show_1 = true;
   ((C_Paintbox)(((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).F_PB.Obj)).Do.M_Invalidate_all();
   ((C_Collage_viewer)(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj)).Do.M_show_image_caption(((C_Additional_collage)THIS.hard_link.Obj).F_IFC);
// Reaching this point means the cut was copied, read back and displayed.
return R;
}
finally{
   // Releases every local reference whether the method returned early, finished or threw.
   Source_rect.Discard_struct();
   Curr_bitmap.Ref_dec_hard();
   Source_corrected.Discard_struct();
   New_bitmap.Ref_dec_hard();
   Source_in_the_bitmap.Discard_struct();
   From_clip.Ref_dec_hard();
}
}



}
