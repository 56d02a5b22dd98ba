/*
 * Overrides every listed Methods_C_Print_dialog method with a no-op or a fixed default: false, 0,
 * or the NONE bitmap.
 */
using AL4;

namespace AL4_project
{
	public  class Noneclass_C_Print_dialog : Methods_C_Print_dialog
	{
		public Noneclass_C_Print_dialog(C_Print_dialog obj_this):base(obj_this){}
		public override void Erase()
		{
			
		}
		public override void M_before_CONSTRUCT()
		{
			
		}
		public override void M_after_CONSTRUCT()
		{
			
		}
		public override bool M_disabled()
		{
			
			return false;//default    
		}
		public override void M_paint()
		{
			
		}
		public override void M_paint_preview()
		{
			
		}
		public override void M_draw_collage_part(Ref_obj X_dest, Ref_obj X_source, double X_k, Ref_obj X_Offset)
		{
			
		}
		public override Ref_obj M_grayscaled(Ref_obj X_s_b)
		{
			
			// Returns the NONE bitmap rather than null, so callers can still use .Obj on the
			// result.
			return C_Bitmap.NoneObj_C_Bitmap.hard_link;//default    
		}
		public override void M_value_change()
		{
			
		}
		public override void M_selection_change()
		{
			
		}
		public override void M_mouse_down()
		{
			
		}
		public override void M_mouse_up()
		{
			
		}
		public override void M_mouse_move()
		{
			
		}
		public override void M_apply_mouse_fit_box()
		{
			
		}
		public override void M_click()
		{
			
		}
		public override void M_save_printer_used()
		{
			
		}
		public override byte M_key_down()
		{
			
			return 0;//default    
		}
		public override void M_shown()
		{
			
		}
		public override void M_fill_printers()
		{
			
		}
	}
	//Noneclass_C_Print_dialog
	
}
