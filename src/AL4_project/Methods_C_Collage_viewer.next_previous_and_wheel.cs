/*
 * Turns mouse-wheel and key input into navigation and zoom for the collage viewer. M_mouse_wheel
 * normalizes the wheel delta and routes it through M_do_wheel. When F_Show_1 is set, M_do_wheel
 * steps between entries of F_All_images, changes F_exposition, or changes F_scale, depending on
 * the pointer position and flags. Otherwise it scrolls F_top_y by whole pages or accumulates
 * F_delta_wheel and starts F_Timer_2. M_apply_wheel scrolls F_top_y at a pointer-dependent speed
 * and then re-picks F_Current_file among the visible images, while M_key_down toggles F_auto_space
 * around the shared key handlers.
 */
using System;

namespace AL4_project
{
	public partial class Methods_C_Collage_viewer : Methods_C_Form
	{
		/// <summary>
		/// The shared Recursion_counter is checked before it is incremented, and it is decremented
		/// in finally on every exit path, so nesting deeper than Max_recursion_deep throws before
		/// doing any work.
		/// </summary>
		public override bool M_mouse_wheel()
		{
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
			{
				throw new AL4.TooDeepRecursionException();
			}
			AL4.AL4_system.Recursion_counter++;
			bool a_return = default(bool);
			try
			{
				// The vertical wheel value is divided by 120 before dispatch, so 120 becomes 1 and
				// -240 becomes -2, and the sign picks the direction in M_do_wheel.
				THIS.Do.M_do_mouse_wheel(AL4.AL4_system.Safe_div(THIS.Do.M_vertical_wheel(), 120d));
				return a_return;
			}
			catch (AL4.TooDeepRecursionException e_error)
			{
				AL4.AL4_system.Any_exception(e_error);
				// A nested call rethrows so that the outermost handler ends the chain; at the
				// outermost level the exception is reported and swallowed, and the method falls
				// through to return false.
				if (AL4.AL4_system.Recursion_counter > 1)
				{
					throw;
				}
			}
			finally
			{
				AL4.AL4_system.Recursion_counter--;
			}
			return default(bool);
		}
		/// <summary>
		/// Wheel steps always take the incremental path, never the one-page scroll.
		/// </summary>
		public virtual void M_do_mouse_wheel(double X_value)
		{
			THIS.Do.M_do_wheel(X_value, false);
		}
		/// <summary>
		/// Positive X_value means back or up: it selects the previous image, raises F_exposition,
		/// lowers F_scale and moves F_top_y toward 0.
		/// </summary>
		public virtual void M_do_wheel(double X_value, bool X_One_page)
		{
			AL4.Ref_obj v_mouse_cur = C_Geometry.St_point.New();
			AL4.Ref_obj v_client_pos = C_Geometry.St_point.New();
			AL4.Ref_obj v_p_r = C_Geometry.St_rect.New();
			AL4.Ref_obj v_client_pos_2 = C_Geometry.St_point.New();
			AL4.Ref_obj v_client = C_Geometry.St_rect.New();
			AL4.Ref_obj v_pos = C_Geometry.St_rect.New();
			long v_border = 0L;
			bool v_in_border = default(bool);
			AL4.Ref_obj v_res = C_Geometry.St_rect.New();
			try
			{
				if (((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Show_1)
				{
					AL4.AL4_object.Object_assign_hard(ref v_mouse_cur, C_Form.M_Mouse_cur().Obj);
					v_mouse_cur.Ref_dec_hard();
					AL4.AL4_object.Object_assign_hard(ref v_client_pos, THIS.Do.M_Client_pos().Obj);
					v_client_pos.Ref_dec_hard();
					AL4.AL4_object.Object_assign_hard(ref v_p_r, ((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Bounds().Obj);
					v_p_r.Ref_dec_hard();
					AL4.AL4_object.Object_assign_hard(ref v_client_pos_2, THIS.Do.M_Client_pos().Obj);
					v_client_pos_2.Ref_dec_hard();
					AL4.AL4_object.Object_assign_hard(ref v_client, ((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Bounds().Obj);
					v_client.Ref_dec_hard();
					// The screen pointer is made relative to the paintbox by subtracting the
					// client position and the paintbox left and top, then converted to pixels so
					// it matches the pixel rectangle built below.
					AL4.AL4_object.Object_assign_hard(ref v_mouse_cur, C_Geometry.M_Pt(C_Canvas.M_Points_to_pixels(((C_Geometry.St_point)(object)v_mouse_cur.Obj).f_X - ((C_Geometry.St_point)(object)v_client_pos.Obj).f_X - C_Geometry.M_Left(v_p_r)), C_Canvas.M_Points_to_pixels(((C_Geometry.St_point)(object)v_mouse_cur.Obj).f_Y - ((C_Geometry.St_point)(object)v_client_pos_2.Obj).f_Y - C_Geometry.M_Top(v_client))).Obj);
					v_mouse_cur.Ref_dec_hard();
					AL4.AL4_object.Object_assign_hard(ref v_pos, C_Geometry.St_rect.New().Obj);
					((C_Geometry.St_rect)(object)v_pos.Obj.write).f_Width = ((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width();
					((C_Geometry.St_rect)(object)v_pos.Obj.write).f_Height = ((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height();
					((C_Geometry.St_rect)(object)v_pos.Obj.write).f_Width = C_Canvas.M_Points_to_pixels(((C_Geometry.St_rect)(object)v_pos.Obj).f_Width);
					((C_Geometry.St_rect)(object)v_pos.Obj.write).f_Height = C_Canvas.M_Points_to_pixels(((C_Geometry.St_rect)(object)v_pos.Obj).f_Height);
					v_border = C_Canvas.M_Points_to_pixels(25d);
					// The paintbox-sized rectangle at the origin is shrunk by the border on every
					// side; for an 800-pixel-wide box with a 25-pixel border, the inner area spans
					// x from 25 to 775.
					AL4.AL4_object.Object_assign_hard(ref v_res, C_Geometry.M_Inflate(v_pos, -v_border, -v_border).Obj);
					v_res.Ref_dec_hard();
					v_in_border = !C_Geometry.M_Contains(v_res, v_mouse_cur);
					// A wheel step with the right button held, or over the border strip, pages
					// through the images. F_ignore_rmb_up is set first so that releasing the
					// button afterwards is not treated as a plain right click.
					if (((C_Collage_viewer)(object)THIS.hard_link.Obj).F_rmb_down || v_in_border)
					{
						((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_ignore_rmb_up = true;
						if (X_value > 0d)
						{
							THIS.Do.M_go_previous_image();
						}
						else
						{
							// Passing 0 as the special code means stepping past the last image
							// stops there and does not wrap.
							THIS.Do.M_go_next_image(0L);
						}
						return;
					}
					// In F_auto_space mode the wheel changes F_exposition by a factor of 1.1 and
					// returns without invalidating the paintbox.
					if (((C_Collage_viewer)(object)THIS.hard_link.Obj).F_auto_space)
					{
						if (X_value < 0d)
						{
							((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_exposition = AL4.AL4_system.Safe_div(((C_Collage_viewer)(object)THIS.hard_link.Obj).F_exposition, 1.1);
						}
						else
						{
							((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_exposition = ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_exposition * 1.1;
						}
						return;
					}
					// Outside the border the wheel zooms: a negative step multiplies F_scale by
					// 1.1, a positive one divides it, and exactly zero leaves it unchanged but
					// still repaints.
					if (X_value < 0d)
					{
						((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_scale = ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_scale * 1.1;
					}
					else if (X_value > 0d)
					{
						((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_scale = AL4.AL4_system.Safe_div(((C_Collage_viewer)(object)THIS.hard_link.Obj).F_scale, 1.1);
					}
					((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();
					return;
				}
				// A whole-page scroll is clamped to the range from 0 to F_bottom_y minus the page
				// height. When the content is shorter than one page, the outer maximum forces
				// F_top_y to 0.
				if (X_One_page)
				{
					((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_top_y = C_Sorting.M_Maximum_of_two_values(C_Sorting.M_Minimum_of_two_values(((C_Collage_viewer)(object)THIS.hard_link.Obj).F_top_y - X_value * C_Canvas.M_Points_to_pixels(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height()), ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_bottom_y - C_Canvas.M_Points_to_pixels(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height())), 0d);
					((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();
					return;
				}
				((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_delta_wheel = ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_delta_wheel + X_value;
				// F_delta_wheel has just absorbed this step. The timer is only switched on when it
				// is inactive, so quick successive wheel events add up in F_delta_wheel rather
				// than restarting anything.
				if (!((C_Timer)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Timer_2.Obj).Do.M_Active())
				{
					((C_Timer)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Timer_2.Obj).Do.M_Set_active(true);
				}
			}
			finally
			{
				// Every geometry local is discarded here, which also covers the early returns from
				// each branch above.
				v_mouse_cur.Discard_struct();
				v_client_pos.Discard_struct();
				v_p_r.Discard_struct();
				v_client_pos_2.Discard_struct();
				v_client.Discard_struct();
				v_pos.Discard_struct();
				v_res.Discard_struct();
			}
		}
		/// <summary>
		/// Applies a scroll to F_top_y, then keeps F_Current_file on an image that is still on
		/// screen.
		/// </summary>
		public virtual void M_apply_wheel(double X_value)
		{
			double v_start_y = 0;
			double v_scroll_speed = 0;
			AL4.Ref_obj v_client_mouse_pos = C_Geometry.St_point.New();
			AL4.Ref_obj v_mouse = C_Geometry.St_point.New();
			long v_n = 0L;
			AL4.Ref_obj v_screen = C_Geometry.St_rect.New();
			AL4.Ref_obj v_im = C_Image.NoneObj_C_Image.hard_link;
			AL4.Ref_obj v_im_fit = C_Image.NoneObj_C_Image.hard_link;
			try
			{
				v_start_y = ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_top_y;
				v_scroll_speed = 0.001;
				AL4.AL4_object.Object_assign_hard(ref v_client_mouse_pos, THIS.Do.M_mouse().Obj);
				v_client_mouse_pos.Ref_dec_hard();
				AL4.AL4_object.Object_assign_hard(ref v_mouse, THIS.Do.M_mouse().Obj);
				v_mouse.Ref_dec_hard();
				// The speed grows with the square of the pointer's normalized distance from the
				// paintbox centre, taking the larger of the horizontal and vertical values. At the
				// centre it is 0.001; with width 800 and x at 600 it is 0.001 + 0.5² = 0.251.
				v_scroll_speed += C_Mathematics.M_Square(C_Sorting.M_Maximum_of_two_values(AL4.AL4_system.Safe_div(C_Mathematics.M_abs(((C_Geometry.St_point)(object)v_client_mouse_pos.Obj).f_X - AL4.AL4_system.Safe_div(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width(), 2d)), ((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width()) * 2d, AL4.AL4_system.Safe_div(C_Mathematics.M_abs(((C_Geometry.St_point)(object)v_mouse.Obj).f_Y - AL4.AL4_system.Safe_div(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height(), 2d)), ((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height()) * 2d));
				// When all content fits within one page there is nothing to scroll, so F_top_y is
				// pinned to 0.
				if (((C_Collage_viewer)(object)THIS.hard_link.Obj).F_bottom_y <= C_Canvas.M_Points_to_pixels(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height()))
				{
					((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_top_y = 0d;
				}
				else
				{
					((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_top_y = ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_top_y - AL4.AL4_system.Safe_div(X_value * C_Canvas.M_Points_to_pixels(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height()) * v_scroll_speed, 2d);
					if (((C_Collage_viewer)(object)THIS.hard_link.Obj).F_top_y < 0d)
					{
						((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_top_y = 0d;
					}
					else if (((C_Collage_viewer)(object)THIS.hard_link.Obj).F_top_y > ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_bottom_y - C_Canvas.M_Points_to_pixels(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height()))
					{
						((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_top_y = ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_bottom_y - C_Canvas.M_Points_to_pixels(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height());
					}
				}
				// If the position did not effectively change, neither a repaint nor reselection of
				// the current image happens.
				if (C_Mathematics.M_Near(v_start_y, ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_top_y))
				{
					return;
				}
				((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();
				v_n = THIS.Do.M_find_image(((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Current_file);
				AL4.AL4_object.Object_assign_hard(ref v_screen, C_Geometry.St_rect.New().Obj);
				AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(object)v_screen.Obj.write).f_Loc, C_Geometry.M_Pt(0d, ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_top_y).Obj);
				((C_Geometry.St_rect)(object)v_screen.Obj).f_Loc.Ref_dec_hard();
				((C_Geometry.St_rect)(object)v_screen.Obj.write).f_Width = C_Canvas.M_Points_to_pixels(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width());
				((C_Geometry.St_rect)(object)v_screen.Obj.write).f_Height = C_Canvas.M_Points_to_pixels(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height());
				// A current image that still intersects the visible rectangle and is wider than
				// 0.1 stays selected.
				if (v_n >= 0)
				{
					AL4.AL4_object.Object_assign_hard(ref v_im, ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_All_images.get_obj((int)v_n).Obj);
					if (C_Geometry.M_Intersect(((C_Image)(object)v_im.Obj).F_Pos, v_screen) && ((C_Geometry.St_rect)(object)((C_Image)(object)v_im.Obj).F_Pos.Obj).f_Width > 0.1d)
					{
						return;
					}
				}
				// Otherwise the first image in list order with positive width that intersects the
				// screen becomes current; if none does, F_Current_file is left as it was.
				for (int v_last = ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_All_images.Count, v_i = 0; v_i < v_last; v_i++)
				{
					AL4.AL4_object.Object_assign_hard(ref v_im_fit, ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_All_images.get_obj(v_i).Obj);
					if (((C_Geometry.St_rect)(object)((C_Image)(object)v_im_fit.Obj).F_Pos.Obj).f_Width > 0d && C_Geometry.M_Intersect(((C_Image)(object)v_im_fit.Obj).F_Pos, v_screen))
					{
						((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_Current_file = ((C_Image)(object)v_im_fit.Obj).F_File_path;
						return;
					}
				}
			}
			finally
			{
				v_client_mouse_pos.Discard_struct();
				v_mouse.Discard_struct();
				v_screen.Discard_struct();
				// The image references are released here so that every early return also drops
				// them.
				v_im.Ref_dec_hard();
				v_im_fit.Ref_dec_hard();
			}
		}
		/// <summary>
		/// Returns 0 in the normal case. It uses the same recursion guard as M_mouse_wheel.
		/// </summary>
		public override byte M_key_down()
		{
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
			{
				throw new AL4.TooDeepRecursionException();
			}
			AL4.AL4_system.Recursion_counter++;
			byte a_return = default(byte);
			bool v_activate = default(bool);
			try
			{
				// Special key code 32 toggles F_auto_space only while F_Show_1 is set, and
				// v_activate remembers whether it was switched on.
				if (((C_Form.St_key_info)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Key.Obj).f_Special == 32 && ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Show_1)
				{
					((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_auto_space = !((C_Collage_viewer)(object)THIS.hard_link.Obj).F_auto_space;
					v_activate = ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_auto_space;
				}
				if (THIS.Do.M_do_key_special(((C_Form.St_key_info)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Key.Obj).f_Special))
				{
					THIS.Do.M_do_key_char();
				}
				// F_auto_space is set again after the shared handlers run, so those handlers
				// cannot cancel the toggle before timer 1 is activated.
				if (v_activate)
				{
					((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_auto_space = true;
					THIS.Do.M_Activate_timer_1();
				}
				((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();
				return a_return;
			}
			catch (AL4.TooDeepRecursionException e_error)
			{
				AL4.AL4_system.Any_exception(e_error);
				if (AL4.AL4_system.Recursion_counter > 1)
				{
					throw;
				}
			}
			finally
			{
				AL4.AL4_system.Recursion_counter--;
			}
			return default(byte);
		}
		/// <summary>
		/// Moves to the next image in F_All_images. It wraps to the first image only when X_special
		/// is 32.
		/// </summary>
		public virtual void M_go_next_image(long X_special)
		{
			long v_n = 0L;
			v_n = THIS.Do.M_find_image(((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Current_file);
			// With code 32 and a current file that is not in a non-empty list, v_n becomes -1 so
			// the code selects index 0.
			if (v_n < 0 && ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_All_images.Count > 0 && X_special == 32)
			{
				v_n = -1L;
			}
			else
			{
				if (v_n < 0)
				{
					return;
				}
				// At the last index, code 32 wraps around; for example, with 5 images and v_n = 4,
				// v_n becomes -1 and image 0 is shown. Any other code stops here.
				if (v_n >= ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_All_images.Count - 1 && X_special == 32)
				{
					v_n = -1L;
				}
				else if (v_n >= ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_All_images.Count - 1)
				{
					return;
				}
			}
			((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_Current_file = ((C_Image)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_All_images.get_obj((int)(v_n + 1L)).Obj).F_File_path;
			THIS.Do.M_show_image_caption(((C_Collage_viewer)(object)THIS.hard_link.Obj).F_All_images.get_obj((int)(v_n + 1L)));
			((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();
		}
		public virtual void M_go_previous_image()
		{
			long v_n = 0L;
			v_n = THIS.Do.M_find_image(((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Current_file);
			// Returns both when the current file is not found (-1) and when it is already first,
			// so there is no wraparound backwards.
			if (v_n <= 0)
			{
				return;
			}
			((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_Current_file = ((C_Image)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_All_images.get_obj((int)(v_n - 1L)).Obj).F_File_path;
			THIS.Do.M_show_image_caption(((C_Collage_viewer)(object)THIS.hard_link.Obj).F_All_images.get_obj((int)(v_n - 1L)));
			((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();
		}
	}
}
