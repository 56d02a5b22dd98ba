/*
 * Paints the collage viewer's current image onto its paintbox canvas and records where the image
 * landed. M_paint_single takes either the GIF frame or the plain bitmap and applies any pending
 * rotation, flip and colour inversion. It then converts the mouse position into paintbox pixels
 * and picks one of two layouts: a fitted layout that centres the image, or a zoom layout at
 * F_scale that pans with the mouse. The chosen rectangle is cloned into F_image_dest and drawn at
 * quality 0, and F_Image.F_Frame is set from F_Current_frame. M_Set_next only stores a value in
 * F_next_to_collage.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System;
using AL4;
using RefObj = AL4.Ref_obj;
using static AL4.AL4_system;
using static AL4.AL4_object;

namespace AL4_project
{
	public partial class Methods_C_Collage_viewer : Methods_C_Form
	{


		public virtual void M_paint_single()
		{
			// canvas and bm hold hard references and the geometry locals are structs; the outer
			// finally releases or discards every one of them, so each exit, including the early
			// return for an empty bitmap, cleans up.
			RefObj canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
			RefObj bm = C_Bitmap.NoneObj_C_Bitmap.hard_link;
			bool rotated_flipped = false;
			RefObj mp = C_Geometry.St_point.New();
			RefObj cr = C_Geometry.St_point.New();
			RefObj r = C_Geometry.St_rect.New();
			RefObj o = C_Geometry.St_point.New();
			RefObj pbr = C_Geometry.St_rect.New();
			RefObj r1 = C_Geometry.St_rect.New();
			Int64 smaller_dimension = 0;
			bool mouse_outside = false;
			RefObj paint_area = C_Geometry.St_rect.New();
			double scale_factor = 0;
			double fit_factor_w = 0;
			double fit_factor_h = 0;
			RefObj r2 = C_Geometry.St_rect.New();

			try {
				Object_assign_hard(ref canvas, ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).F_Canvas.Obj);
				//PAINT

				((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).Do.M_Load_bitmap();

				if (!Is_none(((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Gif))
				{
					// Like the other call results below, the GIF frame from M_Bitmap is assigned
					// and then followed by Ref_dec_hard, whereas the plain F_Bitmap field in the
					// else branch is assigned without it.
					Object_assign_hard(ref bm, ((C_Gif)((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Gif.Obj).Do.M_Bitmap().Obj);
					bm.Ref_dec_hard();
				}
				else
				{
					Object_assign_hard(ref bm, ((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Bitmap.Obj);
				}

				// A zero width or height draws nothing and leaves F_image_dest and F_paint_fit as
				// they were.
				if (((C_Bitmap)bm.Obj).F_Width == 0 || ((C_Bitmap)bm.Obj).F_Height == 0)
				{
					return;
				}

				// A transform is pending when rotation or either flip differs from its Was_ value;
				// the angle passed is the rotation delta times 90, so rotation 3 against
				// Was_rotation 1 gives 180, and each flip is requested only when that flag
				// changed. The transform always starts from F_Image.F_Bitmap, not from bm.
				if (((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Rotation != ((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Was_rotation || ((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Flip_w != ((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Was_flip_w || ((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Flip_h != ((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Was_flip_h)
				{
					Object_assign_hard(ref bm, ((C_Bitmap)((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Bitmap.Obj).Do.M_Rotate_flip((((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Rotation - ((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Was_rotation) * 90, 
						((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Flip_w != ((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Was_flip_w, 
						((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Flip_h != ((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Was_flip_h).Obj);
					bm.Ref_dec_hard();
					rotated_flipped = true;

					// The Was_ fields are synced only when M_Rotate_flip handed back F_Bitmap
					// itself; otherwise they stay different and the transform runs again on every
					// paint.
					if ((object)bm.Obj == (object)((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Bitmap.Obj)
					{
						((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj.write).F_Was_rotation = ((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Rotation;
						((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj.write).F_Was_flip_w = ((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Flip_w;
						((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj.write).F_Was_flip_h = ((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Flip_h;
					}
				}

				if (((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Inverse != ((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Was_inverse)
				{
					// Inversion works on the freshly transformed bm if there was one, else on
					// F_Bitmap, and Was_inverse follows the same identity rule as the rotation
					// fields.
					Object_assign_hard(ref bm, ((C_Bitmap)(rotated_flipped ? bm : ((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Bitmap).Obj).Do.M_Inverse_colors().Obj);
					bm.Ref_dec_hard();

					if ((object)((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Bitmap.Obj == (object)bm.Obj)
					{
						((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj.write).F_Was_inverse = ((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj).F_Inverse;
					}
				}

				//using canvas

				//GET MOUSE VS CANVAS POSITION

				Object_assign_hard(ref mp, C_Form.M_Mouse_cur().Obj);
				mp.Ref_dec_hard();

				Object_assign_hard(ref cr, THIS.Do.M_Client_pos().Obj);
				cr.Ref_dec_hard();

				Object_assign_hard(ref r, ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Bounds().Obj);
				r.Ref_dec_hard();
				//MOUSE POSITION MINUS WINDOW POSITION
				Object_assign_hard(ref o, THIS.Do.M_Client_pos().Obj);
				o.Ref_dec_hard();

				Object_assign_hard(ref pbr, ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Bounds().Obj);
				pbr.Ref_dec_hard();

				// mp becomes the mouse position relative to the paintbox, in pixels: screen X
				// minus the client origin minus the paintbox left, and the same for Y with the
				// top; cr and o, and r and pbr, are fetched the same way.
				Object_assign_hard(ref mp, (C_Geometry.M_Pt(C_Canvas.M_Points_to_pixels(((C_Geometry.St_point)mp.Obj).f_X - ((C_Geometry.St_point)cr.Obj).f_X - C_Geometry.M_Left(r)), C_Canvas.M_Points_to_pixels(((C_Geometry.St_point)mp.Obj).f_Y - ((C_Geometry.St_point)o.Obj).f_Y - C_Geometry.M_Top(pbr)))).Obj);
				mp.Ref_dec_hard();

				//CALC PAINTING AREA

				Object_assign_hard(ref r1, C_Geometry.St_rect.New().Obj);
				((C_Geometry.St_rect)r1.Obj.write).f_Width = ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width();
				((C_Geometry.St_rect)r1.Obj.write).f_Height = ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height();

				((C_Geometry.St_rect)r1.Obj.write).f_Width = C_Canvas.M_Points_to_pixels(((C_Geometry.St_rect)r1.Obj).f_Width);
				((C_Geometry.St_rect)r1.Obj.write).f_Height = C_Canvas.M_Points_to_pixels(((C_Geometry.St_rect)r1.Obj).f_Height);
				// The 25-point margin shrinks r1 on every side to give paint_area; the zoom branch
				// also reuses this value as its pan margin, since the 8-point value is only set in
				// the fit branch.
				smaller_dimension = C_Canvas.M_Points_to_pixels(25);
				Object_assign_hard(ref paint_area, C_Geometry.M_Inflate(r1, -smaller_dimension, -smaller_dimension).Obj);
				paint_area.Ref_dec_hard();

				mouse_outside = !C_Geometry.M_Contains(paint_area, mp);

				// Since && binds tighter than ||, fit mode is chosen when the mouse is outside the
				// margin, when Ctrl is held, or when the image at F_scale is smaller than the
				// paintbox in both width and height.
				if (mouse_outside || (((C_Collage_viewer)THIS.hard_link.Obj).F_scale * ((C_Bitmap)bm.Obj).F_Width < ((C_Geometry.St_rect)r1.Obj).f_Width && ((C_Collage_viewer)THIS.hard_link.Obj).F_scale * ((C_Bitmap)bm.Obj).F_Height < ((C_Geometry.St_rect)r1.Obj).f_Height || ((C_Form.St_key_info)((C_Collage_viewer)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl))
				{
					((C_Collage_viewer)THIS.hard_link.Obj.write).F_paint_fit = true;
					//MUST FIT ONTO SCREEN
					if (((C_Bitmap)bm.Obj).F_Width <= ((C_Geometry.St_rect)r1.Obj).f_Width && ((C_Bitmap)bm.Obj).F_Height <= ((C_Geometry.St_rect)r1.Obj).f_Height && ((C_Collage_viewer)THIS.hard_link.Obj).F_scale <= 1 && !((C_Form.St_key_info)((C_Collage_viewer)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl)
					{
						// An image that already fits at its natural size is shown 1:1 unless
						// zoomed in or Ctrl is held.
						scale_factor = 1.0;
					}
					else
					{
						//PRESERVE ASPECT RATIO
						fit_factor_w = Safe_div(((C_Geometry.St_rect)r1.Obj).f_Width, ((C_Bitmap)bm.Obj).F_Width);
						// The smaller ratio keeps the aspect; with r1 800x600 and a 1600x900
						// bitmap the ratios are 0.5 and 0.667, so 0.5 gives 800x450.
						fit_factor_h = Safe_div(((C_Geometry.St_rect)r1.Obj).f_Height, ((C_Bitmap)bm.Obj).F_Height);
						scale_factor = C_Sorting.M_Minimum_of_two_values(fit_factor_w, fit_factor_h);
					}

					// Reaching here with the mouse inside and no Ctrl means the scaled image
					// already fits r1 on both axes, so F_scale is used as is.
					if (!C_Mathematics.M_Near(((C_Collage_viewer)THIS.hard_link.Obj).F_scale, 1) && !mouse_outside && !((C_Form.St_key_info)((C_Collage_viewer)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl)
					{
						//USE CUSTOM SCALE
						scale_factor = ((C_Collage_viewer)THIS.hard_link.Obj).F_scale;
					}

					Object_assign_hard(ref r2, C_Geometry.St_rect.New().Obj);
					((C_Geometry.St_rect)r2.Obj.write).f_Width = (Int64)Math.Truncate(scale_factor * ((C_Bitmap)bm.Obj).F_Width);
					((C_Geometry.St_rect)r2.Obj.write).f_Height = (Int64)Math.Truncate(scale_factor * ((C_Bitmap)bm.Obj).F_Height);
					// Sizes are truncated, then shifted by half the spare space; in the 800x450
					// case that is (0, 75).
					Object_assign_hard(ref r2, C_Geometry.M_Offset_rect(r2, Safe_div(((C_Geometry.St_rect)r1.Obj).f_Width - ((C_Geometry.St_rect)r2.Obj).f_Width, 2.0), Safe_div(((C_Geometry.St_rect)r1.Obj).f_Height - ((C_Geometry.St_rect)r2.Obj).f_Height, 2.0)).Obj);
					r2.Ref_dec_hard();

					//WHEN WORKING ZOOM ONLY, BE SURE THAT MOUSE IS INSIDE DRAWING AREA

					smaller_dimension = C_Canvas.M_Points_to_pixels(8);

					// With Ctrl held, the rectangle shrinks by 8 points per side, but only when
					// both sides exceed three times that amount, so tiny images are not inverted.
					if (((C_Form.St_key_info)((C_Collage_viewer)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl && ((C_Geometry.St_rect)r2.Obj).f_Width > smaller_dimension * 3 && smaller_dimension * 3 < ((C_Geometry.St_rect)r2.Obj).f_Height)
					{
						Object_assign_hard(ref r2, C_Geometry.M_Inflate(r2, -smaller_dimension, -smaller_dimension).Obj);
						r2.Ref_dec_hard();
					}
				}
				else
				{
					//WORKING AREA - PAINT ONLY INSIDE WINDOW
					((C_Collage_viewer)THIS.hard_link.Obj.write).F_paint_fit = false;
					// In zoom mode the image may exceed the paintbox; each axis is either centred
					// or panned by the mouse.
					scale_factor = ((C_Collage_viewer)THIS.hard_link.Obj).F_scale;
					Object_assign_hard(ref r2, C_Geometry.St_rect.New().Obj);
					((C_Geometry.St_rect)r2.Obj.write).f_Width = (Int64)Math.Truncate(scale_factor * ((C_Bitmap)bm.Obj).F_Width);
					((C_Geometry.St_rect)r2.Obj.write).f_Height = (Int64)Math.Truncate(scale_factor * ((C_Bitmap)bm.Obj).F_Height);

					// When wider than r1, X maps the mouse linearly between 5 and width minus 5
					// margins: with r1 800 wide, margin 25 px and r2 1600 wide, mouse at 125 gives
					// 0, at 400 gives -400 and at 675 gives -800.
					if (((C_Geometry.St_rect)r2.Obj).f_Width <= ((C_Geometry.St_rect)r1.Obj).f_Width)
					{
						((C_Geometry.St_point)((C_Geometry.St_rect)r2.Obj).f_Loc.Obj.write).f_X = Safe_div(((C_Geometry.St_rect)r1.Obj).f_Width - ((C_Geometry.St_rect)r2.Obj).f_Width, 2.0);

					}
					else
					{
						((C_Geometry.St_point)((C_Geometry.St_rect)r2.Obj).f_Loc.Obj.write).f_X = Safe_div(-(((C_Geometry.St_rect)r2.Obj).f_Width - ((C_Geometry.St_rect)r1.Obj).f_Width) * (((C_Geometry.St_point)mp.Obj).f_X - smaller_dimension * 5), ((C_Geometry.St_rect)r1.Obj).f_Width - smaller_dimension * 10);

						//BE SURE INSIDE WORKING AREA

						if (C_Geometry.M_Left(r2) > 0)
						{
							// The clamps keep the image covering r1 when the mouse is within the
							// margins, so no empty strip appears at either edge.
							Object_assign_hard(ref r2, C_Geometry.M_Offset_rect(r2, -C_Geometry.M_Left(r2), 0.0).Obj);
							r2.Ref_dec_hard();
						}

						if (C_Geometry.M_Right(r2) < ((C_Geometry.St_rect)r1.Obj).f_Width)
						{
							Object_assign_hard(ref r2, C_Geometry.M_Offset_rect(r2, ((C_Geometry.St_rect)r1.Obj).f_Width - C_Geometry.M_Right(r2), 0.0).Obj);
							r2.Ref_dec_hard();
						}
					}

					// The vertical axis repeats the horizontal rule using mouse Y and the heights.
					if (((C_Geometry.St_rect)r2.Obj).f_Height <= ((C_Geometry.St_rect)r1.Obj).f_Height)
					{
						((C_Geometry.St_point)((C_Geometry.St_rect)r2.Obj).f_Loc.Obj.write).f_Y = Safe_div(((C_Geometry.St_rect)r1.Obj).f_Height - ((C_Geometry.St_rect)r2.Obj).f_Height, 2.0);
					}
					else
					{
						((C_Geometry.St_point)((C_Geometry.St_rect)r2.Obj).f_Loc.Obj.write).f_Y = Safe_div(-(((C_Geometry.St_rect)r2.Obj).f_Height - ((C_Geometry.St_rect)r1.Obj).f_Height) * (((C_Geometry.St_point)mp.Obj).f_Y - smaller_dimension * 5), ((C_Geometry.St_rect)r1.Obj).f_Height - smaller_dimension * 10);

						if (C_Geometry.M_Top(r2) > 0)
						{
							Object_assign_hard(ref r2, C_Geometry.M_Offset_rect(r2, 0.0, -C_Geometry.M_Top(r2)).Obj);
							r2.Ref_dec_hard();
						}

						if (C_Geometry.M_Bottom(r2) < ((C_Geometry.St_rect)r1.Obj).f_Height)
						{
							Object_assign_hard(ref r2, C_Geometry.M_Offset_rect(r2, 0.0, ((C_Geometry.St_rect)r1.Obj).f_Height - C_Geometry.M_Bottom(r2)).Obj);
							r2.Ref_dec_hard();
						}

					}
				}


				// A clone is stored because r2 itself is discarded in the finally below.
				Object_assign_hard(ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_image_dest, ((Structure_any)r2.Obj).Clone().Obj);
				((C_Collage_viewer)THIS.hard_link.Obj).F_image_dest.Ref_dec_hard();

				// Quality is dropped to 0 only for this draw and restored in the finally even if
				// the draw throws.
				byte quality_was = ((C_Canvas)canvas.Obj).F_Quality;
				try {
					((C_Canvas)canvas.Obj.write).F_Quality = 0;//saves cpu
					((C_Bitmap)bm.Obj).Do.M_Stretch_draw(canvas, r2);
				} finally {
					((C_Canvas)canvas.Obj.write).F_Quality = quality_was;
				}

				((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_Image.Obj.write).F_Frame = ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_frame;
				//END OF USING CANVAS

			} finally {
				// The hard-held objects are released and the struct locals are discarded on every
				// path, including the empty-bitmap return.
				canvas.Ref_dec_hard();
				bm.Ref_dec_hard();
				mp.Discard_struct();
				cr.Discard_struct();
				r.Discard_struct();
				o.Discard_struct();
				pbr.Discard_struct();
				r1.Discard_struct();
				paint_area.Discard_struct();
				r2.Discard_struct();
			}


		} //M_paint_single


		/// <summary>
		/// Only stores X_Value in F_next_to_collage; nothing here reads it.
		/// </summary>
		public virtual void M_Set_next(Int64 X_Value)
		{
			((C_Collage_viewer)THIS.hard_link.Obj.write).F_next_to_collage = X_Value;
		} //M_set_next


	} //Methods_C_Collage_viewer


} //namespace AL4_project
