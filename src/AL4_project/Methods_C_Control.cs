namespace AL4_project
{
	// Methods.C_Control . base AL4_object : the instance methods of every control (geometry, text, font, colours,
	// visibility, mouse, suspend/resume). The control keeps its settings in the F_local_* fields and forwards
	// them to the native layer C_AL4_form once it has a handle.
	public class Methods_C_Control : AL4.Methods_AL4_object
	{
		public C_Control THIS
		{
			get
			{
				if (This_obj == null)
					return C_Control.NoneObj_C_Control;
				return (C_Control)This_obj;
			}
		}

		public Methods_C_Control(C_Control obj_this)
		{
			This_obj = obj_this;
		}

		public Methods_C_Control()
		{
		}

		// The control joins its form (child list, current column) and gets its native window.
		public override void CONSTRUCT()
		{
			base.CONSTRUCT();
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
			AL4.AL4_system.Recursion_counter++;
			try
			{
				C_Form frm = (C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj;
				((C_Control)THIS.hard_link.Obj.write).F_Parent_column = frm.F_Current_column;
				((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj.write).F_Child.Add(THIS.hard_link);
				THIS.Do.M_create_control();
			}
			catch (AL4.TooDeepRecursionException ex)
			{
				AL4.AL4_system.Any_exception(ex);
				if (AL4.AL4_system.Recursion_counter > 1) throw;
			}
			finally { AL4.AL4_system.Recursion_counter--; }
		}

		public override void DESTRUCT()
		{
			try
			{
			}
			finally
			{
				AL4.AL4_object.Object_assign_weak(ref THIS.F_Form_, C_Form.NoneObj_C_Form);
				THIS.F_local_bounds.Discard_struct();
				base.DESTRUCT();
			}
		}

		// Each control class creates its own native window (Methods_C_Edit → C_AL4_form.M_Create_edit, ...).
		public virtual void M_create_control()
		{
		}

		public virtual bool M_visual()
		{
			bool result = false;
			result = true;
			return result;
		}

		// Handle of the column that holds the control (found among the children of the form's columns).
		private long M_column_of_control()
		{
			long ch = 0;
			long k = 0;
			AL4.Ref_obj w_c = C_Control.NoneObj_C_Control.hard_link;
			try
			{
				C_Form frm = (C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj;
				for (int i = 0; i < frm.F_columns.Count; i++)
				{
					ch = frm.F_columns.get_int(i);
					for (k = 0; k < C_AL4_form.M_Column_children_count(ch); k++)
					{
						AL4.AL4_object.Object_assign_hard(ref w_c, C_AL4_form.M_Column_child(ch, k).Obj);
						w_c.Ref_dec_hard();
						if (w_c.Obj == THIS.hard_link.Obj) return ch;
					}
				}
				return 0;
			}
			finally { w_c.Ref_dec_hard(); }
		}

		// Position in the client area of the form = position of the column + position in the column.
		public virtual double M_Left()
		{
			double result = 0;
			long ch = 0;
			if (((C_Control)THIS.hard_link.Obj).F_Handle == 0) return C_Geometry.M_Left(((C_Control)THIS.hard_link.Obj).F_local_bounds);
			ch = M_column_of_control();
			if (ch != 0) result = C_AL4_form.M_Pixels(C_AL4_form.M_Get_column_pos_pixels(ch, "L"));
			result += C_AL4_form.M_Get_control_left(THIS.hard_link);
			return result;
		}

		public virtual double M_Top()
		{
			double result = 0;
			long ch = 0;
			if (((C_Control)THIS.hard_link.Obj).F_Handle == 0) return C_Geometry.M_Top(((C_Control)THIS.hard_link.Obj).F_local_bounds);
			ch = M_column_of_control();
			if (ch != 0) result = C_AL4_form.M_Pixels(C_AL4_form.M_Get_column_pos_pixels(ch, "T"));
			result += C_AL4_form.M_Get_control_top(THIS.hard_link);
			return result;
		}

		public virtual void M_Set_left(double X_L)
		{
			if (((C_Control)THIS.hard_link.Obj).F_Handle == 0)
				THIS.Do.M_Set_offset(X_L, C_Geometry.M_Top(((C_Control)THIS.hard_link.Obj).F_local_bounds));
			else
				THIS.Do.M_Set_offset(X_L - THIS.Do.M_Left() + C_AL4_form.M_Get_control_left(THIS.hard_link), C_AL4_form.M_Get_control_top(THIS.hard_link));
		}

		public virtual void M_Set_top(double X_T)
		{
			if (((C_Control)THIS.hard_link.Obj).F_Handle == 0)
				THIS.Do.M_Set_offset(C_Geometry.M_Left(((C_Control)THIS.hard_link.Obj).F_local_bounds), X_T);
			else
				THIS.Do.M_Set_offset(C_AL4_form.M_Get_control_left(THIS.hard_link), X_T - THIS.Do.M_Top() + C_AL4_form.M_Get_control_top(THIS.hard_link));
		}

		// Position inside the column of the control.
		public virtual void M_Set_offset(double X_X, double X_Y)
		{
			AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Control)THIS.hard_link.Obj).F_local_bounds.Obj.write).f_Loc, C_Geometry.M_Pt(X_X, X_Y).Obj);
			((C_Geometry.St_rect)((C_Control)THIS.hard_link.Obj).F_local_bounds.Obj).f_Loc.Ref_dec_hard();
			if (((C_Control)THIS.hard_link.Obj).F_Handle == 0) return;
			C_AL4_form.M_Set_control_pos(((C_Control)THIS.hard_link.Obj).F_Handle, X_X, X_Y);
		}

		public virtual AL4.Ref_obj M_Location()
		{
			AL4.Ref_obj result = C_Geometry.St_point.New();
			AL4.AL4_object.Object_assign_hard(ref result, C_Geometry.M_Pt(THIS.Do.M_Left(), THIS.Do.M_Top()).Obj);
			result.Ref_dec_hard();
			return result;
		}

		public virtual double M_Width()
		{
			double result = 0;
			if (((C_Control)THIS.hard_link.Obj).F_Handle == 0) return ((C_Control)THIS.hard_link.Obj).F_last_set_w;
			result = C_AL4_form.M_Get_control_width(THIS.hard_link);
			return result;
		}

		public virtual void M_Set_width(double X_W)
		{
			THIS.Do.M_Set_size(X_W, THIS.Do.M_Height());
		}

		public virtual double M_Actual_width()
		{
			double result = 0;
			if (((C_Control)THIS.hard_link.Obj).F_Handle == 0) return result;
			result = C_AL4_form.M_Get_control_width(THIS.hard_link);
			return result;
		}

		public virtual double M_Height()
		{
			double result = 0;
			if (((C_Control)THIS.hard_link.Obj).F_Handle == 0) return ((C_Control)THIS.hard_link.Obj).F_last_set_h;
			result = C_AL4_form.M_Get_control_height(THIS.hard_link);
			return result;
		}

		public virtual void M_Set_height(double X_Height_p)
		{
			THIS.Do.M_Set_size(THIS.Do.M_Width(), X_Height_p);
		}

		public virtual double M_Actual_height()
		{
			double result = 0;
			if (((C_Control)THIS.hard_link.Obj).F_Handle == 0) return result;
			result = C_AL4_form.M_Get_control_height(THIS.hard_link);
			return result;
		}

		// The wanted size; the columns of the form take it into account when they arrange their controls.
		public virtual void M_Set_size(double X_New_w, double X_New_h)
		{
			((C_Control)THIS.hard_link.Obj.write).F_last_set_w = X_New_w;
			((C_Control)THIS.hard_link.Obj.write).F_last_set_h = X_New_h;
			((C_Geometry.St_rect)((C_Control)THIS.hard_link.Obj).F_local_bounds.Obj.write).f_Width = X_New_w;
			((C_Geometry.St_rect)((C_Control)THIS.hard_link.Obj).F_local_bounds.Obj.write).f_Height = X_New_h;
			if (((C_Control)THIS.hard_link.Obj).F_Handle == 0) return;
			C_AL4_form.M_Set_control_size(((C_Control)THIS.hard_link.Obj).F_Handle, X_New_w, X_New_h);
			((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
		}

		public virtual double M_Client_width()
		{
			double result = 0;
			result = THIS.Do.M_Width();
			return result;
		}

		public virtual double M_Client_height()
		{
			double result = 0;
			result = THIS.Do.M_Height();
			return result;
		}

		public virtual AL4.Ref_obj M_Bounds()
		{
			AL4.Ref_obj result = C_Geometry.St_rect.New();
			AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)result.Obj.write).f_Loc, THIS.Do.M_Location().Obj);
			((C_Geometry.St_rect)result.Obj).f_Loc.Ref_dec_hard();
			((C_Geometry.St_rect)result.Obj.write).f_Width = THIS.Do.M_Width();
			((C_Geometry.St_rect)result.Obj.write).f_Height = THIS.Do.M_Height();
			return result;
		}

		public virtual AL4.Ref_obj M_Actual_bounds()
		{
			AL4.Ref_obj result = C_Geometry.St_rect.New();
			AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)result.Obj.write).f_Loc, THIS.Do.M_Location().Obj);
			((C_Geometry.St_rect)result.Obj).f_Loc.Ref_dec_hard();
			((C_Geometry.St_rect)result.Obj.write).f_Width = THIS.Do.M_Actual_width();
			((C_Geometry.St_rect)result.Obj.write).f_Height = THIS.Do.M_Actual_height();
			return result;
		}

		// A control that can anchor its bottom is stretched by its column down to the end of the column.
		public virtual void M_Set_anchor_bottom(bool X_Bott)
		{
			((C_Control)THIS.hard_link.Obj.write).F_Anchor_bottom = X_Bott;
			((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
		}

		// Lets the form paint an item of the control (PAINT_ITEM event with the control as sender).
		public virtual void M_call_paint_item()
		{
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
			AL4.AL4_system.Recursion_counter++;
			AL4.Ref_obj w_sender = C_Control.NoneObj_C_Control.hard_link;
			try
			{
				AL4.AL4_object.Object_assign_hard(ref w_sender, ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).F_sender_.Obj);
				try
				{
					THIS.Do.M_set_form_sender(THIS.hard_link);
					((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_paint_item();
				}
				finally { THIS.Do.M_set_form_sender(w_sender); }
			}
			catch (AL4.TooDeepRecursionException ex)
			{
				AL4.AL4_system.Any_exception(ex);
				if (AL4.AL4_system.Recursion_counter > 1) throw;
			}
			finally
			{
				AL4.AL4_system.Recursion_counter--;
				w_sender.Ref_dec_hard();
			}
		}

		public virtual bool M_Get_hidden()
		{
			bool result = false;
			result = ((C_Control)THIS.hard_link.Obj).F_local_hidden;
			return result;
		}

		public virtual void M_set_hidden(bool X_Hidden_state)
		{
			((C_Control)THIS.hard_link.Obj.write).F_local_hidden = X_Hidden_state;
			if (((C_Control)THIS.hard_link.Obj).F_Handle == 0) return;
			C_AL4_form.M_Set_control_hidden(THIS.hard_link, X_Hidden_state);
		}

		// Shown: not hidden, and its column is shown.
		public virtual bool M_Visible()
		{
			bool result = false;
			long ch = 0;
			if (THIS.Do.M_Get_hidden()) return result;
			if (((C_Control)THIS.hard_link.Obj).F_Handle == 0) return result;
			ch = M_column_of_control();
			result = ch == 0 || C_AL4_form.M_Get_column_visible(ch);
			return result;
		}

		public virtual bool M_Get_disabled()
		{
			bool result = false;
			if (((C_Control)THIS.hard_link.Obj).F_Handle == 0) return ((C_Control)THIS.hard_link.Obj).F_local_disabled;
			result = C_AL4_form.M_Get_control_disabled(THIS.hard_link);
			return result;
		}

		public virtual void M_set_disabled(bool X_D)
		{
			((C_Control)THIS.hard_link.Obj.write).F_local_disabled = X_D;
			if (((C_Control)THIS.hard_link.Obj).F_Handle == 0) return;
			C_AL4_form.M_Set_control_disabled(THIS.hard_link, X_D);
		}

		public virtual bool M_Enabled()
		{
			bool result = false;
			result = !THIS.Do.M_Get_disabled();
			return result;
		}

		// Word wrap of the text, used when the native window is created.
		public virtual void M_Set_wrap(bool X_W)
		{
			((C_Control)THIS.hard_link.Obj.write).F_Wrap = X_W;
		}

		// Controls without a selection have an empty one (Edit and Memo have their own).
		public virtual string M_Get_selection()
		{
			string result = "";
			return result;
		}

		public virtual void M_Replace_selection(string X_T)
		{
		}

		public virtual void M_Set_selection(string X_T)
		{
		}

		public virtual string M_Text()
		{
			string result = "";
			result = THIS.Do.M_Get_text();
			return result;
		}

		public virtual string M_Caption()
		{
			string result = "";
			result = THIS.Do.M_Text();
			return result;
		}

		public virtual void M_Set_caption(string X_Value)
		{
			THIS.Do.M_Set_text(X_Value);
		}

		public virtual string M_Get_text()
		{
			string result = "";
			if (((C_Control)THIS.hard_link.Obj).F_Handle == 0) return ((C_Control)THIS.hard_link.Obj).F_local_caption;
			result = C_AL4_form.M_Get_control_caption(THIS.hard_link);
			return result;
		}

		public virtual void M_Set_text(string X_T)
		{
			((C_Control)THIS.hard_link.Obj.write).F_local_caption = X_T;
			if (((C_Control)THIS.hard_link.Obj).F_Handle == 0) return;
			C_AL4_form.M_Set_control_caption(THIS.hard_link, X_T);
		}

		// Alignment of the text: LEFT_ALIGN, CENTER_ALIGN, RIGHT_ALIGN (Names_E_text_align).
		public virtual void M_Set_align(byte X_TA)
		{
			if (((C_Control)THIS.hard_link.Obj).F_Handle == 0) return;
			C_AL4_form.M_Set_control_align(THIS.hard_link, X_TA);
		}

		// A control without items (lists, combos, memos and tables have their own).
		public virtual string M_Get_item(long X_Row, long X_Col)
		{
			string result = "";
			return result;
		}

		public virtual void M_Set_item(long X_Row, long X_Col, string X_Value)
		{
		}

		public virtual long M_Count()
		{
			long result = 0;
			return result;
		}

		public virtual long M_Columns_count()
		{
			long result = 0;
			result = 1;
			return result;
		}

		public virtual void M_Clear()
		{
		}

		public virtual void M_Set_foreground(long X_C)
		{
			((C_Control)THIS.hard_link.Obj.write).F_Foreground = X_C;
			((C_Control)THIS.hard_link.Obj.write).F_local_foreground = X_C;
			if (((C_Control)THIS.hard_link.Obj).F_Handle == 0) return;
			C_AL4_form.M_Set_control_foreground(THIS.hard_link, X_C);
		}

		public virtual void M_Set_background(long X_C)
		{
			((C_Control)THIS.hard_link.Obj.write).F_Background = X_C;
			((C_Control)THIS.hard_link.Obj.write).F_Custom_background = true;
			((C_Control)THIS.hard_link.Obj.write).F_local_background = X_C;
			if (((C_Control)THIS.hard_link.Obj).F_Handle == 0) return;
			C_AL4_form.M_Set_control_background(THIS.hard_link, X_C);
		}

		public virtual string M_Get_font_face()
		{
			string result = "";
			result = ((C_Control)THIS.hard_link.Obj).F_local_font_face;
			return result;
		}

		public virtual void M_Set_font_face(string X_F)
		{
			THIS.Do.M_Setup_font(X_F, THIS.Do.M_Get_font_size(), THIS.Do.M_Get_font_style());
		}

		public virtual double M_Get_font_size()
		{
			double result = 0;
			result = ((C_Control)THIS.hard_link.Obj).F_local_font_size;
			return result;
		}

		public virtual void M_Set_font_size(double X_Value)
		{
			THIS.Do.M_Setup_font(THIS.Do.M_Get_font_face(), X_Value, THIS.Do.M_Get_font_style());
		}

		// Style letters: B bold, I italic, U underline, S strike-out.
		public virtual string M_Get_font_style()
		{
			string result = "";
			result = ((C_Control)THIS.hard_link.Obj).F_local_font_styles;
			return result;
		}

		public virtual void M_Set_font_style(string X_S)
		{
			THIS.Do.M_Setup_font(THIS.Do.M_Get_font_face(), THIS.Do.M_Get_font_size(), X_S);
		}

		// An empty face or a size <= 0 keeps the one the control has.
		public virtual void M_Setup_font(string X_Face, double X_Size, string X_Style)
		{
			((C_Control)THIS.hard_link.Obj.write).F_local_font_face = X_Face;
			((C_Control)THIS.hard_link.Obj.write).F_local_font_size = X_Size;
			((C_Control)THIS.hard_link.Obj.write).F_local_font_styles = X_Style;
			if (((C_Control)THIS.hard_link.Obj).F_Handle == 0) return;
			C_AL4_form.M_Set_control_font(THIS.hard_link, X_Face, X_Size, X_Style);
		}

		public virtual bool M_Is_autosize()
		{
			bool result = false;
			if (((C_Control)THIS.hard_link.Obj).F_Handle == 0) return result;
			result = C_AL4_form.M_Is_autosized_control(((C_Control)THIS.hard_link.Obj).F_Handle);
			return result;
		}

		// Events of the control itself, called before the form gets the same event.
		public virtual void M_mouse_move()
		{
		}

		public virtual void M_mouse_down()
		{
		}

		public virtual void M_mouse_up()
		{
		}

		public virtual void M_mouse_double_click()
		{
		}

		public virtual void M_mouse_wheel()
		{
		}

		public virtual byte M_mouse_button()
		{
			byte result = 0;
			result = (byte)C_AL4_form.M_Form_mouse_button(((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).F_Handle);
			return result;
		}

		// The mouse relative to the top-left corner of the control.
		public virtual AL4.Ref_obj M_mouse()
		{
			AL4.Ref_obj result = C_Geometry.St_point.New();
			AL4.Ref_obj w_m = C_Geometry.St_point.New();
			AL4.Ref_obj w_l = C_Geometry.St_point.New();
			try
			{
				AL4.AL4_object.Object_assign_hard(ref w_m, ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_mouse().Obj);
				w_m.Ref_dec_hard();
				AL4.AL4_object.Object_assign_hard(ref w_l, THIS.Do.M_Location().Obj);
				w_l.Ref_dec_hard();
				AL4.AL4_object.Object_assign_hard(ref result, C_Geometry.M_Pt(((C_Geometry.St_point)w_m.Obj).f_X - ((C_Geometry.St_point)w_l.Obj).f_X, ((C_Geometry.St_point)w_m.Obj).f_Y - ((C_Geometry.St_point)w_l.Obj).f_Y).Obj);
				result.Ref_dec_hard();
				return result;
			}
			finally
			{
				w_m.Discard_struct();
				w_l.Discard_struct();
			}
		}

		public virtual double M_vertical_wheel()
		{
			double result = 0;
			result = ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_vertical_wheel();
			return result;
		}

		public virtual double M_horizontal_wheel()
		{
			double result = 0;
			result = ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_horizontal_wheel();
			return result;
		}

		// Clicks the control from the program: the form gets the CLICK event with the control as sender.
		public virtual void M_Click()
		{
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
			AL4.AL4_system.Recursion_counter++;
			try
			{
				if (!THIS.Do.M_Enabled()) return;
				C_Form frm = (C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj;
				long level = frm.F_level_event;
				frm.Do.M_operation_started(0, THIS.hard_link);
				if (frm.F_level_event <= level) return; /* queued, handled when the current event ends */
				try
				{
					frm.Do.M_click();
					frm.Do.M_Any_change();
				}
				finally { frm.Do.M_operation_ended(0); }
			}
			catch (AL4.TooDeepRecursionException ex)
			{
				AL4.AL4_system.Any_exception(ex);
				if (AL4.AL4_system.Recursion_counter > 1) throw;
			}
			finally { AL4.AL4_system.Recursion_counter--; }
		}

		// Calls M_animation X_Count times, every X_Interval milliseconds.
		public virtual void M_animate(long X_Count, long X_Interval)
		{
			if (((C_Control)THIS.hard_link.Obj).F_Handle == 0) return;
			C_AL4_form.M_Animate_control(THIS.hard_link, X_Count, X_Interval);
		}

		public virtual void M_animation()
		{
		}

		public virtual void M_scrolled()
		{
		}

		public virtual void M_set_form_sender(AL4.Ref_obj X_Who)
		{
			AL4.AL4_object.Object_assign_weak(ref ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj.write).F_sender_, X_Who.Obj);
		}

		public virtual void M_activated()
		{
		}

		// Nested suspend/resume of the drawing and layout of the control.
		public virtual void M_Suspend()
		{
			((C_Control)THIS.hard_link.Obj.write).F_debug_suspend = ((C_Control)THIS.hard_link.Obj).F_debug_suspend + 1;
			if (((C_Control)THIS.hard_link.Obj).F_debug_suspend == 1) THIS.Do.M_do_suspend();
		}

		public virtual void M_resume()
		{
			if (((C_Control)THIS.hard_link.Obj).F_debug_suspend <= 0) return;
			((C_Control)THIS.hard_link.Obj.write).F_debug_suspend = ((C_Control)THIS.hard_link.Obj).F_debug_suspend - 1;
			if (((C_Control)THIS.hard_link.Obj).F_debug_suspend == 0) THIS.Do.M_do_resume();
		}

		public virtual void M_do_suspend()
		{
		}

		public virtual void M_do_resume()
		{
		}

		public virtual void M_resized()
		{
		}
	}
}
