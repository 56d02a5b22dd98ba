using AL4;

namespace AL4_project
{
	// Methods.C_Paint_lines . base C_Paintbox : a scrolled paint box made of F_Lines_count lines of F_Line_height,
	// with a current line, keyboard navigation and a caret; the base of C_Paint_table and C_Paint_tree.
	public class Methods_C_Paint_lines : Methods_C_Paintbox
	{
		public C_Paint_lines THIS
		{
			get
			{
				if (This_obj == null)
					return C_Paint_lines.NoneObj_C_Paint_lines;
				return (C_Paint_lines)This_obj;
			}
		}

		public Methods_C_Paint_lines(C_Paint_lines obj_this) : base(obj_this)
		{
		}

		public Methods_C_Paint_lines()
		{
		}

		public virtual void M_Set_line_height(double X_New_h)
		{
			((C_Paint_lines)THIS.hard_link.Obj.write).F_Line_height = X_New_h;
			THIS.Do.M_adjust_content();
			THIS.Do.M_Invalidate_all();
		}

		public virtual void M_Set_line_width(double X_New_w)
		{
			((C_Paint_lines)THIS.hard_link.Obj.write).F_Line_width = X_New_w;
			THIS.Do.M_adjust_content();
			THIS.Do.M_Invalidate_all();
		}

		public override long M_Count()
		{
			long result = 0;
			result = ((C_Paint_lines)THIS.hard_link.Obj).F_Lines_count;
			return result;
		}

		public virtual void M_Set_lines_count(long X_New_count)
		{
			((C_Paint_lines)THIS.hard_link.Obj.write).F_Lines_count = X_New_count;
			if (((C_Paint_lines)THIS.hard_link.Obj).F_current_line >= X_New_count)
				((C_Paint_lines)THIS.hard_link.Obj.write).F_current_line = C_Sorting.M_Max1(X_New_count - 1, 0L);
			THIS.Do.M_adjust_content();
			THIS.Do.M_Invalidate_all();
		}

		// The content of the paint box: all the lines, F_Line_width wide.
		public virtual void M_adjust_content()
		{
			THIS.Do.M_Set_content_size(((C_Paint_lines)THIS.hard_link.Obj).F_Line_width, ((C_Paint_lines)THIS.hard_link.Obj).F_Lines_count * ((C_Paint_lines)THIS.hard_link.Obj).F_Line_height);
		}

		// The scroll bar moves line by line.
		public override void M_Set_content_size(double X_Area_w, double X_Area_h)
		{
			base.M_Set_content_size(X_Area_w, X_Area_h);
			C_AL4_drawing.M_Set_paint_lines_line_height(((C_Paint_lines)THIS.hard_link.Obj).F_Handle, ((C_Paint_lines)THIS.hard_link.Obj).F_Line_height);
		}

		public virtual long M_Top_line()
		{
			long result = 0;
			Ref_obj w_visible = C_Geometry.St_rect.New();
			try
			{
				AL4_object.Object_assign_hard(ref w_visible, THIS.Do.M_Visible_area().Obj);
				w_visible.Ref_dec_hard();
				result = (long)System.Math.Truncate(AL4_system.Safe_div(C_Geometry.M_Top(w_visible), ((C_Paint_lines)THIS.hard_link.Obj).F_Line_height));
				return result;
			}
			finally { w_visible.Discard_struct(); }
		}

		public virtual void M_Set_top_line(long X_New_t)
		{
			Ref_obj w_visible = C_Geometry.St_rect.New();
			Ref_obj w_pt = C_Geometry.St_point.New();
			try
			{
				if (X_New_t < 0) X_New_t = 0;
				AL4_object.Object_assign_hard(ref w_visible, THIS.Do.M_Visible_area().Obj);
				w_visible.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref w_pt, C_Geometry.M_Pt(C_Geometry.M_Left(w_visible), X_New_t * ((C_Paint_lines)THIS.hard_link.Obj).F_Line_height).Obj);
				w_pt.Ref_dec_hard();
				THIS.Do.M_Move_top_left_to(w_pt);
				THIS.Do.M_Invalidate_all();
				THIS.Do.M_provide_caret();
			}
			finally
			{
				w_visible.Discard_struct();
				w_pt.Discard_struct();
			}
		}

		// Whole lines that fit in the visible area.
		public virtual long M_Lines_visible()
		{
			long result = 0;
			result = (long)System.Math.Truncate(AL4_system.Safe_div(THIS.Do.M_Visible_size("V"), ((C_Paint_lines)THIS.hard_link.Obj).F_Line_height));
			return result;
		}

		// The line under the vertical position X_Y of the visible area.
		public virtual long M_Line_at(double X_Y)
		{
			long result = 0;
			result = (long)System.Math.Truncate(AL4_system.Safe_div(X_Y, ((C_Paint_lines)THIS.hard_link.Obj).F_Line_height)) + THIS.Do.M_Top_line();
			return result;
		}

		public virtual long M_Current()
		{
			long result = 0;
			result = ((C_Paint_lines)THIS.hard_link.Obj).F_current_line;
			return result;
		}

		// Makes X_New_line current and scrolls it into view.
		public virtual void M_Set_current_line(long X_New_line)
		{
			long top = 0;
			long vis = 0;
			if (X_New_line >= ((C_Paint_lines)THIS.hard_link.Obj).F_Lines_count) X_New_line = ((C_Paint_lines)THIS.hard_link.Obj).F_Lines_count - 1;
			if (X_New_line < 0) X_New_line = 0;
			((C_Paint_lines)THIS.hard_link.Obj.write).F_current_line = X_New_line;
			top = THIS.Do.M_Top_line();
			vis = THIS.Do.M_Lines_visible();
			if (X_New_line < top)
				THIS.Do.M_Set_top_line(X_New_line);
			else if (vis > 0 && X_New_line >= top + vis)
				THIS.Do.M_Set_top_line(X_New_line - vis + 1);
			THIS.Do.M_Invalidate_all();
			THIS.Do.M_provide_caret();
		}

		// Vertical position of the current line in the visible area.
		public virtual double M_Position_current_line()
		{
			double result = 0;
			result = (((C_Paint_lines)THIS.hard_link.Obj).F_current_line - THIS.Do.M_Top_line()) * ((C_Paint_lines)THIS.hard_link.Obj).F_Line_height;
			return result;
		}

		public virtual void M_Set_caret_offset(double X_New_offset)
		{
			((C_Paint_lines)THIS.hard_link.Obj.write).F_Caret_offset = X_New_offset;
			THIS.Do.M_provide_caret();
		}

		public virtual void M_Set_caret_width(double X_New_w)
		{
			((C_Paint_lines)THIS.hard_link.Obj.write).F_Caret_width = X_New_w;
			THIS.Do.M_provide_caret();
		}

		public virtual void M_Set_caret_height(double X_New_h)
		{
			((C_Paint_lines)THIS.hard_link.Obj.write).F_Caret_height = X_New_h;
			THIS.Do.M_provide_caret();
		}

		// The caret stands on the current line while the control has the focus.
		public virtual void M_provide_caret()
		{
			if (((C_Paint_lines)THIS.hard_link.Obj).F_Handle == 0) return;
			if (((C_Paint_lines)THIS.hard_link.Obj).F_Caret_width > 0 && ((C_Paint_lines)THIS.hard_link.Obj).F_Caret_height > 0 && THIS.Do.M_Is_focused())
			{
				C_AL4_drawing.M_Provide_window_caret(((C_Paint_lines)THIS.hard_link.Obj).F_Handle, ((C_Paint_lines)THIS.hard_link.Obj).F_Caret_offset, THIS.Do.M_Position_current_line(), ((C_Paint_lines)THIS.hard_link.Obj).F_Caret_width, ((C_Paint_lines)THIS.hard_link.Obj).F_Caret_height);
				((C_Paint_lines)THIS.hard_link.Obj.write).F_caret_provided = true;
				return;
			}
			if (!((C_Paint_lines)THIS.hard_link.Obj).F_caret_provided) return;
			C_AL4_drawing.M_Destroy_window_caret(((C_Paint_lines)THIS.hard_link.Obj).F_Handle);
			((C_Paint_lines)THIS.hard_link.Obj.write).F_caret_provided = false;
		}

		public override void M_scrolled()
		{
			THIS.Do.M_provide_caret();
			base.M_scrolled();
		}

		public virtual bool M_Is_focused()
		{
			bool result = false;
			Ref_obj w_active = C_Control.NoneObj_C_Control.hard_link;
			try
			{
				AL4_object.Object_assign_hard(ref w_active, ((C_Form)((C_Paint_lines)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Get_active().Obj);
				w_active.Ref_dec_hard();
				result = w_active.Obj == THIS.hard_link.Obj;
				return result;
			}
			finally { w_active.Ref_dec_hard(); }
		}

		// Up, Down, Page up, Page down, Home, End move the current line.
		public virtual void M_Handle_key(Ref_obj X_Key)
		{
			long cur = ((C_Paint_lines)THIS.hard_link.Obj).F_current_line;
			long page = C_Sorting.M_Max1(THIS.Do.M_Lines_visible() - 1, 1L);
			switch (((C_Form.St_key_info)X_Key.Obj).f_Special)
			{
				case 38: cur = cur - 1; break;
				case 40: cur = cur + 1; break;
				case 33: cur = cur - page; break;
				case 34: cur = cur + page; break;
				case 36: cur = 0; break;
				case 35: cur = ((C_Paint_lines)THIS.hard_link.Obj).F_Lines_count - 1; break;
				default: return;
			}
			THIS.Do.M_Set_current_line(cur);
		}

		// Mouse wheel: X_Dir -1..1, three lines a notch.
		public virtual void M_Scroll_lines(double X_Dir)
		{
			THIS.Do.M_Set_top_line(THIS.Do.M_Top_line() - (long)System.Math.Round(X_Dir * 3));
		}

		public override void M_activated()
		{
			if (((C_Paint_lines)THIS.hard_link.Obj).F_Handle != 0)
				C_AL4_drawing.M_Paint_lines_activated(((C_Paint_lines)THIS.hard_link.Obj).F_Handle);
			THIS.Do.M_provide_caret();
			base.M_activated();
		}
	}
}
