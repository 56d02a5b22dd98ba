/*
 * Methods object given to NONE and dummy C_Edit_collage_print instances. Every overridden event,
 * drawing, alignment and lifecycle method does nothing. Those that return a value give 0 or false,
 * so a call on a NONE object runs none of the behaviour in Methods_C_Edit_collage_print and
 * returns a neutral result.
 */
using System.Windows.Forms;

namespace AL4_project
{	
public class Noneclass_C_Edit_collage_print: Methods_C_Edit_collage_print
	{
	public Noneclass_C_Edit_collage_print(C_Edit_collage_print obj_this):base(obj_this)	{	}
	 
	public override void Erase() { }

		public override void M_before_CONSTRUCT() { }

		public override void M_after_CONSTRUCT() { }

		public override byte M_closing() { return 0; }

		public override void M_Add_image(AL4.Ref_obj X_Im) { }

		public override void M_Update_caption() { }

		public override void M_click() { }

		public override void M_menu_item() { }

		public override void M_align_left() { }

		public override void M_align_right() { }

		public override void M_align_top() { }

		public override void M_align_bottom() { }

		public override byte M_key_down() { return 0; }

		public override void M_not_implemented() { }

		public override bool M_mouse_wheel() { return false; }

		public override void M_mouse_down() { }

		public override void M_mouse_up() { }

		public override void M_mouse_move() { }

		public override void M_mouse_double_click() { }

		public override void M_paint() { }

		public override void M_stroke_line(AL4.Ref_obj X_P1,AL4.Ref_obj X_P2) { }

		public override void M_draw_corner(AL4.Ref_obj X_c,AL4.Ref_obj X_p) { }

		public override bool M_disabled() { return false; }

		public override void M_timer() { }

		}
}
