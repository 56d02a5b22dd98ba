namespace AL4_project
{
	// Methods.C_Form_common . base C_Form : the shared behaviour of the normal forms of the program (hints, focus frame,
	// keys and wheel of the line lists, reactivation timer), glued to the helpers of C_Form_common
	public class Methods_C_Form_common : Methods_C_Form
	{
		public C_Form_common THIS
		{
			get
			{
				if (This_obj == null)
					return C_Form_common.NoneObj_C_Form_common;
				return (C_Form_common)This_obj;
			}
		}

		public Methods_C_Form_common(C_Form_common obj_this)
		{
			This_obj = obj_this;
		}

		public Methods_C_Form_common()
		{
		}

		// Text put before the hint of the control X_c.
		public virtual string M_prefix_text_hint(AL4.Ref_obj X_c)
		{
			string result = "";
			return result;
		}

		// The hint follows the control under the mouse.
		public override void M_mouse_move()
		{
			((C_Form_common)THIS.hard_link.Obj.write).F_Hint = C_Form_common.M_Hint_on_control_under_mouse(THIS.hard_link, ((C_Form_common)THIS.hard_link.Obj).F_Hint);
			base.M_mouse_move();
		}

		// The hint bar P_HINTS shows the hint; a line list with the focus gets a frame.
		public override void M_paint()
		{
			AL4.Ref_obj w_s = C_Control.NoneObj_C_Control.hard_link;
			try
			{
				AL4.AL4_object.Object_assign_hard(ref w_s, THIS.Do.M_sender().Obj);
				w_s.Ref_dec_hard();
				if ("P_HINTS".Equals(((C_Control)w_s.Obj).F_Alias))
					C_Form_common.M_Paint_hints(THIS.hard_link, ((C_Form_common)THIS.hard_link.Obj).F_Hint);
				else if (!AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(w_s, C_Paint_lines.NoneObj_C_Paint_lines.hard_link)) && ((C_Paint_lines)w_s.Obj).Do.M_Is_focused())
					C_Form_common.M_Draw_focus_frame(w_s);
				base.M_paint();
			}
			finally { w_s.Ref_dec_hard(); }
		}

		public override void M_paint_item()
		{
			AL4.Ref_obj w_s = C_Control.NoneObj_C_Control.hard_link;
			try
			{
				AL4.AL4_object.Object_assign_hard(ref w_s, THIS.Do.M_sender().Obj);
				w_s.Ref_dec_hard();
				C_Form_common.M_Common_paint_item(w_s);
				base.M_paint_item();
			}
			finally { w_s.Ref_dec_hard(); }
		}

		// The wheel scrolls the line list under the mouse.
		public override bool M_mouse_wheel()
		{
			bool result = false;
			if (C_Form_common.M_Do_mouse_wheel(THIS.hard_link)) return true;
			result = base.M_mouse_wheel();
			return result;
		}

		public override byte M_key_down()
		{
			byte result = 0;
			if (C_Form_common.M_Handle_key(THIS.hard_link)) return 1; /* DECLINE: the key is handled here */
			result = base.M_key_down();
			return result;
		}

		public override byte M_key_up()
		{
			byte result = 0;
			C_Form_common.M_Handle_after_key(THIS.hard_link);
			result = base.M_key_up();
			return result;
		}

		// The reactivation timer gives the focus back to the control that lost it.
		public override void M_timer()
		{
			AL4.Ref_obj w_s = C_Control.NoneObj_C_Control.hard_link;
			try
			{
				AL4.AL4_object.Object_assign_hard(ref w_s, THIS.Do.M_sender().Obj);
				w_s.Ref_dec_hard();
				C_Form_common.M_Common_timer(((C_Form_common)THIS.hard_link.Obj).F_reactivate, ((C_Form_common)THIS.hard_link.Obj).F_timer_reactivate, w_s);
				base.M_timer();
			}
			finally { w_s.Ref_dec_hard(); }
		}

		public override void M_enter()
		{
			AL4.Ref_obj w_s = C_Control.NoneObj_C_Control.hard_link;
			try
			{
				AL4.AL4_object.Object_assign_hard(ref w_s, THIS.Do.M_sender().Obj);
				w_s.Ref_dec_hard();
				C_Form_common.M_enter_focus(w_s);
				base.M_enter();
			}
			finally { w_s.Ref_dec_hard(); }
		}

		public override void M_leave()
		{
			AL4.Ref_obj w_s = C_Control.NoneObj_C_Control.hard_link;
			try
			{
				AL4.AL4_object.Object_assign_hard(ref w_s, THIS.Do.M_sender().Obj);
				w_s.Ref_dec_hard();
				C_Form_common.M_leave_focus(w_s);
				base.M_leave();
			}
			finally { w_s.Ref_dec_hard(); }
		}

		// A line list that gets activated takes the focus again a moment later.
		public override void M_activated()
		{
			AL4.Ref_obj w_s = C_Control.NoneObj_C_Control.hard_link;
			try
			{
				AL4.AL4_object.Object_assign_hard(ref w_s, THIS.Do.M_sender().Obj);
				w_s.Ref_dec_hard();
				if (!AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(w_s, C_Paint_lines.NoneObj_C_Paint_lines.hard_link)))
					C_Form_common.M_want_reactivate(THIS.hard_link);
				base.M_activated();
			}
			finally { w_s.Ref_dec_hard(); }
		}

		public override void DESTRUCT()
		{
			try
			{
			}
			finally
			{
				AL4.AL4_object.Object_assign_hard(ref THIS.F_on_wh, C_Control.NoneObj_C_Control);
				AL4.AL4_object.Object_assign_hard(ref THIS.F_reactivate, C_Control.NoneObj_C_Control);
				AL4.AL4_object.Object_assign_hard(ref THIS.F_timer_reactivate, C_Timer.NoneObj_C_Timer);
				base.DESTRUCT();
			}
		}
	}
}
