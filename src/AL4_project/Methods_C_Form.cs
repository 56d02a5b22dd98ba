/*
 * Drives one form object's native window through C_AL4_form, using the numeric F_Handle that
 * CONSTRUCT obtains and DESTRUCT zeroes and destroys. Many wrappers return early while that handle
 * is 0. Columns are kept as three parallel lists on the form: native handles, aliases and
 * alignments. M_new_column appends to all three together, so an alias's index in F_aliases selects
 * its handle in F_columns. Events pass through M_operation_started and M_operation_ended, which
 * raise and lower F_level_event, stack the previous sender and event kind, and queue nested events
 * before dispatching them to the overridable hook methods. M_Any_change works out column
 * visibility and control enabled and hidden states again; it defers itself while layout is
 * suspended or an event is being handled, and the resume and event-end paths replay it.
 */
namespace AL4_project
{
	public class Methods_C_Form : AL4.Methods_AL4_object
	{
		/// <summary>
		/// Never null: a missing This_obj yields C_Form.NoneObj_C_Form, so methods on an unbound
		/// wrapper read the none form instead of throwing NullReferenceException.
		/// </summary>
		public C_Form THIS
		{
			get
			{
				if (This_obj == null)
					return C_Form.NoneObj_C_Form;
				return (C_Form)This_obj;
			}
		}

		public Methods_C_Form(C_Form obj_this)
		{
			This_obj = obj_this;
		}

		/// <summary>
		/// Leaves This_obj unset, so THIS returns the none form until something assigns it.
		/// </summary>
		public Methods_C_Form()
		{
		}

		/// <summary>
		/// Overridable hook; the base answer is false.
		/// </summary>
		public virtual bool M_modal()
		{
			bool result = false;
			result = false;
			return result;
		}

		/// <summary>
		/// Runs base construction first, then creates the native window and registers the form with
		/// its screen. F_in_construct is forced true meanwhile, so M_Any_change, which returns
		/// while it is set, cannot act on a half-built form. The saved value is restored in finally
		/// even if creation fails.
		/// </summary>
		public override void CONSTRUCT()
		{
			base.CONSTRUCT();
			try
			{
				// Saved rather than simply reset to false, so a CONSTRUCT nested inside an outer
				// construction keeps the outer flag.
				bool ttem = ((C_Form)THIS.hard_link.Obj).F_in_construct;
				// The handle is stored before registration. Removing the link from the screen's
				// F_All_forms before adding it back keeps a repeated CONSTRUCT from listing a form
				// twice when the list already held it once.
				try
				{
					((C_Form)THIS.hard_link.Obj.write).F_in_construct = true;
					((C_Form)THIS.hard_link.Obj.write).F_Handle = C_AL4_form.M_Form_create(THIS.hard_link);
					((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_All_forms.Remove(THIS.hard_link);
					((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj.write).F_All_forms.Add(THIS.hard_link);
				}
				finally { ((C_Form)THIS.hard_link.Obj.write).F_in_construct = ttem; }
			}
			catch (System.OutOfMemoryException tx_90)
			{
				// Out-of-memory is reported through AL4_system.Any_exception. It is swallowed at
				// the outermost level and rethrown only when Recursion_counter is above 1.
				AL4.AL4_system.Any_exception((tx_90));
				if (AL4.AL4_system.Recursion_counter > 1) throw;
			}
		}

		/// <summary>
		/// Tears the form down in two passes. The try block releases links through the write path,
		/// destroys the native window and tells the screen. The finally block then clears every
		/// list, link and structure again directly and calls base.DESTRUCT last, so the form's own
		/// references are dropped even when the first pass throws.
		/// </summary>
		public override void DESTRUCT()
		{
			long l = 0;
			// F_any_change_handling is set first and never restored, so any M_Any_change triggered
			// by the releases below returns at once.
			try
			{
				((C_Form)THIS.hard_link.Obj.write).F_any_change_handling = true;
				// Buttons and sender are pointed at the none objects rather than left as they
				// were. Buttons use hard assignment and the sender weak assignment, matching how
				// they are set elsewhere in the file.
				AL4.AL4_object.Object_assign_hard(ref ((C_Form)THIS.hard_link.Obj.write).F_Default_button, C_Button.NoneObj_C_Button.hard_link.Obj);
				AL4.AL4_object.Object_assign_hard(ref ((C_Form)THIS.hard_link.Obj.write).F_Cancel_button, C_Button.NoneObj_C_Button.hard_link.Obj);
				AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, C_Control.NoneObj_C_Control.hard_link.Obj);
				((C_Form)THIS.hard_link.Obj).F_grayable.Clear();
				((C_Form)THIS.hard_link.Obj).F_can_hide.Clear();
				((C_Form)THIS.hard_link.Obj).F_aliases.Clear();
				((C_Form)THIS.hard_link.Obj).F_columns.Clear();
				((C_Form)THIS.hard_link.Obj).F_Child.Clear();
				// The handle is copied to l and F_Handle zeroed before M_Destroy_form runs.
				// Anything reached during destruction therefore sees a form without a window and
				// takes the early returns that test F_Handle == 0.
				if (((C_Form)THIS.hard_link.Obj).F_Handle != 0)
				{
					l = ((C_Form)THIS.hard_link.Obj).F_Handle;
					((C_Form)THIS.hard_link.Obj.write).F_Handle = 0;
					C_AL4_form.M_Destroy_form(l);
				}
				((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).Do.M_Form_destroyed(THIS.hard_link);
			}
			finally
			{
				// The second pass repeats the clears on THIS and also resets fields the first pass
				// skipped: the screen link, bounds, monitors, the event stacks and queues, the
				// parent form, the last control and the size structures.
				THIS.F_Child.Clear();
				AL4.AL4_object.Object_assign_weak(ref THIS.F_Screen_, C_Screen.NoneObj_C_Screen);
				THIS.F_local_form_bounds.Discard_struct();
				THIS.F_local_monitors.Clear();
				AL4.AL4_object.Object_assign_weak(ref THIS.F_sender_, C_Control.NoneObj_C_Control);
				AL4.AL4_object.Object_assign_weak(ref THIS.F_current_modal_dialog_, C_Form.NoneObj_C_Form);
				THIS.F_columns.Clear();
				THIS.F_aliases.Clear();
				THIS.F_aligns.Clear();
				AL4.AL4_object.Object_assign_hard(ref THIS.F_Default_button, C_Button.NoneObj_C_Button);
				AL4.AL4_object.Object_assign_hard(ref THIS.F_Cancel_button, C_Button.NoneObj_C_Button);
				THIS.F_Key.Discard_struct();
				THIS.F_grayable.Clear();
				THIS.F_can_hide.Clear();
				THIS.F_stack_senders.Clear();
				THIS.F_stack_kinds.Clear();
				THIS.F_queue_events.Clear();
				THIS.F_handling_events.Clear();
				AL4.AL4_object.Object_assign_weak(ref THIS.F_parent_form_, C_Form.NoneObj_C_Form);
				AL4.AL4_object.Object_assign_hard(ref THIS.F_last_c, C_Control.NoneObj_C_Control);
				THIS.F_Ask_size.Discard_struct();
				// Base destruction runs only after all form-level links are gone.
				base.DESTRUCT();
			}
		}

		/// <summary>
		/// Closing is refused while a modal dialog is current. F_Closed is set after the native
		/// close request; it is separate from F_is_closed, which M_Show and M_closed maintain.
		/// </summary>
		public virtual void M_Close()
		{
			if (!AL4.AL4_system.Is_none(((C_Form)THIS.hard_link.Obj).F_current_modal_dialog_)) return;
			C_AL4_form.M_Form_close(((C_Form)THIS.hard_link.Obj).F_Handle);
			((C_Form)THIS.hard_link.Obj.write).F_Closed = true;
		}

		public virtual long M_Window_handle()
		{
			long result = 0;
			result = C_AL4_form.M_Get_window_handle(((C_Form)THIS.hard_link.Obj).F_Handle);
			return result;
		}

		public virtual void M_Show_application_button(bool X_Value)
		{
			C_AL4_form.M_Set_form_application_button(((C_Form)THIS.hard_link.Obj).F_Handle, X_Value);
		}

		public virtual string M_Caption()
		{
			string result = "";
			result = C_AL4_form.M_Get_form_caption(((C_Form)THIS.hard_link.Obj).F_Handle);
			return result;
		}

		/// <summary>
		/// With no native window the call is ignored entirely, so F_local_caption is not updated
		/// either. Otherwise the caption is cached on the form before being pushed to the window.
		/// </summary>
		public virtual void M_Set_caption(string X_V)
		{
			if (((C_Form)THIS.hard_link.Obj).F_Handle == 0) return;
			((C_Form)THIS.hard_link.Obj.write).F_local_caption = X_V;
			C_AL4_form.M_Set_form_caption(THIS.hard_link, X_V);
		}

		/// <summary>
		/// The flag is recorded on the form whatever F_Handle is; only the native call depends on
		/// the window. M_Set_no_borders behaves the same way.
		/// </summary>
		public virtual void M_Set_no_frame(bool X_Value_no_frame)
		{
			((C_Form)THIS.hard_link.Obj.write).F_No_frame = X_Value_no_frame;
			C_AL4_form.M_Set_form_no_frame(((C_Form)THIS.hard_link.Obj).F_Handle, X_Value_no_frame);
		}

		public virtual void M_Set_no_borders(bool X_No_b)
		{
			((C_Form)THIS.hard_link.Obj.write).F_No_borders = X_No_b;
			C_AL4_form.M_Set_form_columns_no_borders(((C_Form)THIS.hard_link.Obj).F_Handle, X_No_b);
		}

		public virtual void M_Start_move()
		{
			C_AL4_form.M_Start_move_form(((C_Form)THIS.hard_link.Obj).F_Handle);
		}

		public virtual void M_Set_alpha(double X_Tran)
		{
			C_AL4_form.M_Set_form_alpha_tran(((C_Form)THIS.hard_link.Obj).F_Handle, X_Tran);
		}

		/// <summary>
		/// F_Custom_colors and both colour values are stored on the form before the native call, so
		/// the chosen colours stay readable from the form's fields.
		/// </summary>
		public virtual void M_Set_colors(long X_Fore_color, long X_Back_color)
		{
			((C_Form)THIS.hard_link.Obj.write).F_Custom_colors = true;
			((C_Form)THIS.hard_link.Obj.write).F_Custom_foreground = X_Fore_color;
			((C_Form)THIS.hard_link.Obj.write).F_Custom_background = X_Back_color;
			C_AL4_form.M_Set_form_colors(((C_Form)THIS.hard_link.Obj).F_Handle, X_Fore_color, X_Back_color);
		}

		/// <summary>
		/// X_B must hold a C_Bitmap. Its native F_Handle is what gets attached, and the form is
		/// passed by link rather than by handle.
		/// </summary>
		public virtual void M_Set_icon(AL4.Ref_obj X_B)
		{
			C_AL4_form.M_Form_set_icon(THIS.hard_link, ((C_Bitmap)X_B.Obj).F_Handle);
		}

		/// <summary>
		/// Builds a fresh rectangle from M_Left, M_Top, M_Width and M_Height called through
		/// THIS.Do, so overrides of those methods shape the result. A form with no window reports a
		/// left and top of 0.
		/// </summary>
		public virtual AL4.Ref_obj M_Bounds()
		{
			AL4.Ref_obj result = C_Geometry.St_rect.New();
			AL4.AL4_object.Object_assign_hard(ref result, C_Geometry.St_rect.New().Obj);
			// The point from M_Pt is stored by hard assignment and then gets Ref_dec_hard. The
			// file uses this same pairing whenever it stores a freshly built value.
			AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)result.Obj.write).f_Loc, C_Geometry.M_Pt(THIS.Do.M_Left(), THIS.Do.M_Top()).Obj);
			((C_Geometry.St_rect)result.Obj).f_Loc.Ref_dec_hard();
			((C_Geometry.St_rect)result.Obj.write).f_Width = THIS.Do.M_Width();
			((C_Geometry.St_rect)result.Obj.write).f_Height = THIS.Do.M_Height();
			return result;
		}

		/// <summary>
		/// X_V must be a C_Geometry.St_rect. Left and top come through C_Geometry helpers, and
		/// width and height come straight from its fields. No monitor clamping happens here, unlike
		/// M_Set_position and M_Set_size with options other than 2.
		/// </summary>
		public virtual void M_Set_bounds(AL4.Ref_obj X_V)
		{
			if (((C_Form)THIS.hard_link.Obj).F_Handle == 0) return;
			C_AL4_form.M_Set_form_bounds(((C_Form)THIS.hard_link.Obj).F_Handle, C_Geometry.M_Left(X_V), C_Geometry.M_Top(X_V), ((C_Geometry.St_rect)X_V.Obj).f_Width, ((C_Geometry.St_rect)X_V.Obj).f_Height);
		}

		/// <summary>
		/// Returns 0 instead of calling the native side when there is no window; M_Top does the
		/// same.
		/// </summary>
		public virtual double M_Left()
		{
			double result = 0;
			if (((C_Form)THIS.hard_link.Obj).F_Handle == 0) return result;
			result = C_AL4_form.M_Get_form_left(((C_Form)THIS.hard_link.Obj).F_Handle);
			return result;
		}

		/// <summary>
		/// Moves horizontally only, keeping the current top. It uses option 2, so the position is
		/// applied without monitor clamping; M_Set_top mirrors this.
		/// </summary>
		public virtual void M_Set_left(double X_L)
		{
			THIS.Do.M_Set_position(X_L, THIS.Do.M_Top(), 2);
		}

		public virtual double M_Top()
		{
			double result = 0;
			if (((C_Form)THIS.hard_link.Obj).F_Handle == 0) return result;
			result = C_AL4_form.M_Get_form_top(((C_Form)THIS.hard_link.Obj).F_Handle);
			return result;
		}

		public virtual void M_Set_top(double X_T)
		{
			THIS.Do.M_Set_position(THIS.Do.M_Left(), X_T, 2);
		}

		/// <summary>
		/// Places the form at (X_L, X_T). Option 2 sets the position as given. Option 1 centres the
		/// form on the work area of the best monitor. Any other value keeps the requested point but
		/// pushes it inside that work area. The best monitor is the one with the largest overlap
		/// with the form's rectangle at the requested point.
		/// </summary>
		public virtual void M_Set_position(double X_L, double X_T, byte X_Options)
		{
			AL4.Ref_obj taddr = C_Geometry.St_rect.New();
			long ind_mx = 0;
			double mx_a = 0;
			long xi = 0;
			AL4.Ref_obj w_M = C_Geometry.St_rect.New();
			double isect = 0;
			double pos_x = 0;
			double pos_y = 0;
			try
			{
				if (((C_Form)THIS.hard_link.Obj).F_Handle == 0) return;
				if (X_Options == 2)
				{
					C_AL4_form.M_Set_form_position(((C_Form)THIS.hard_link.Obj).F_Handle, X_L, X_T);
					return;
				}
				// M_List_screen_monitors is called before the monitors are counted and read, as in
				// every method here that walks them.
				C_AL4_form.M_List_screen_monitors(((C_Form)THIS.hard_link.Obj).F_Handle);
				// taddr is the rectangle the form would occupy at the requested point with its
				// current width and height.
				AL4.AL4_object.Object_assign_hard(ref taddr, C_Geometry.St_rect.New().Obj);
				AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)taddr.Obj.write).f_Loc, C_Geometry.M_Pt(X_L, X_T).Obj);
				((C_Geometry.St_rect)taddr.Obj).f_Loc.Ref_dec_hard();
				((C_Geometry.St_rect)taddr.Obj.write).f_Width = THIS.Do.M_Width();
				((C_Geometry.St_rect)taddr.Obj.write).f_Height = THIS.Do.M_Height();
				// ind_mx starts at monitor 0 with area 0, so when no monitor intersects the target
				// rectangle, monitor 0 is used.
				ind_mx = 0;
				mx_a = 0;
				long tin_1 = 0;
				// Subtracting one and adding one back gives an exclusive bound equal to the
				// monitor count; with no monitors the loop does not run.
				long tto_1 = C_AL4_form.M_Count_screen_monitors(((C_Form)THIS.hard_link.Obj).F_Handle) - 1;
				tto_1++;
				xi = tin_1;
				while (xi < tto_1)
				{
					AL4.AL4_object.Object_assign_hard(ref w_M, C_AL4_form.M_Get_screen_monitor(((C_Form)THIS.hard_link.Obj).F_Handle, xi).Obj);
					w_M.Ref_dec_hard();
					// Each intersecting monitor rectangle is trimmed on all four sides to the part
					// it shares with taddr, turning w_M into the overlap. Example: a form 400 wide
					// placed at x 1800, over monitors spanning 0 to 1920 and 1920 to 3840,
					// overlaps 120 of the first and 280 of the second.
					if (C_Geometry.M_Intersect(w_M, taddr))
					{
						if (C_Geometry.M_Left(w_M) < C_Geometry.M_Left(taddr))
						{
							((C_Geometry.St_rect)w_M.Obj.write).f_Width = ((C_Geometry.St_rect)w_M.Obj).f_Width - (C_Geometry.M_Left(taddr) - C_Geometry.M_Left(w_M));
							((C_Geometry.St_point)((C_Geometry.St_rect)w_M.Obj).f_Loc.Obj.write).f_X = C_Geometry.M_Left(taddr);
						}
						if (C_Geometry.M_Top(w_M) < C_Geometry.M_Top(taddr))
						{
							((C_Geometry.St_rect)w_M.Obj.write).f_Height = ((C_Geometry.St_rect)w_M.Obj).f_Height - (C_Geometry.M_Top(taddr) - C_Geometry.M_Top(w_M));
							((C_Geometry.St_point)((C_Geometry.St_rect)w_M.Obj).f_Loc.Obj.write).f_Y = C_Geometry.M_Top(taddr);
						}
						if (C_Geometry.M_Right(w_M) > C_Geometry.M_Right(taddr))
						{
							((C_Geometry.St_rect)w_M.Obj.write).f_Width = ((C_Geometry.St_rect)w_M.Obj).f_Width - (C_Geometry.M_Right(w_M) - C_Geometry.M_Right(taddr));
						}
						if (C_Geometry.M_Bottom(w_M) > C_Geometry.M_Bottom(taddr))
						{
							((C_Geometry.St_rect)w_M.Obj.write).f_Height = ((C_Geometry.St_rect)w_M.Obj).f_Height - (C_Geometry.M_Bottom(w_M) - C_Geometry.M_Bottom(taddr));
						}
						isect = ((C_Geometry.St_rect)w_M.Obj).f_Width * ((C_Geometry.St_rect)w_M.Obj).f_Height;
						// Overlap area decides the winner. With >= a later monitor wins a tie. In
						// the example the second monitor, with 280 of overlap, is chosen.
						if (isect >= mx_a)
						{
							ind_mx = xi;
							mx_a = isect;
						}
					}
					xi++;
				}
				// The winner is fetched again because the loop trimmed w_M. M_Exclude_taskbar then
				// narrows it to the area used for placement.
				AL4.AL4_object.Object_assign_hard(ref w_M, C_AL4_form.M_Get_screen_monitor(((C_Form)THIS.hard_link.Obj).F_Handle, ind_mx).Obj);
				w_M.Ref_dec_hard();
				AL4.AL4_object.Object_assign_hard(ref w_M, C_Form.M_Exclude_taskbar(w_M).Obj);
				w_M.Ref_dec_hard();
				// Centring adds half the spare width and height to the work-area origin, through
				// Safe_div. Example: a work area at x 0 and 1920 wide, with a form 800 wide, gives
				// pos_x 560.
				if (X_Options == 1)
				{
					pos_x = ((C_Geometry.St_point)((C_Geometry.St_rect)w_M.Obj).f_Loc.Obj).f_X + AL4.AL4_system.Safe_div(((C_Geometry.St_rect)w_M.Obj).f_Width - (THIS.Do.M_Width()), 2);
					pos_y = ((C_Geometry.St_point)((C_Geometry.St_rect)w_M.Obj).f_Loc.Obj).f_Y + AL4.AL4_system.Safe_div(((C_Geometry.St_rect)w_M.Obj).f_Height - (THIS.Do.M_Height()), 2);
				}
				else
				{
					// The requested point is first raised to the work-area origin. It is then
					// pulled back from the right and bottom edges, but never past the left or top
					// edge. Example: in a work area from 0 to 1920, a form 800 wide requested at x
					// 1500 would reach 2300, so it moves to max(1120, 0) = 1120.
					pos_x = C_Geometry.M_Left(taddr);
					pos_y = C_Geometry.M_Top(taddr);
					if (pos_x < ((C_Geometry.St_point)((C_Geometry.St_rect)w_M.Obj).f_Loc.Obj).f_X)
					{
						pos_x = ((C_Geometry.St_point)((C_Geometry.St_rect)w_M.Obj).f_Loc.Obj).f_X;
					}
					if (pos_y < ((C_Geometry.St_point)((C_Geometry.St_rect)w_M.Obj).f_Loc.Obj).f_Y)
					{
						pos_y = ((C_Geometry.St_point)((C_Geometry.St_rect)w_M.Obj).f_Loc.Obj).f_Y;
					}
					if (pos_x + THIS.Do.M_Width() > C_Geometry.M_Right(w_M))
					{
						// Taking the maximum with the left edge means a form wider than the work
						// area is aligned to that edge and overhangs on the right.
						pos_x = C_Sorting.M_Maximum_of_two_values(C_Geometry.M_Right(w_M) - (THIS.Do.M_Width()), C_Geometry.M_Left(w_M));
					}
					if (pos_y + THIS.Do.M_Height() > C_Geometry.M_Bottom(w_M))
					{
						pos_y = C_Sorting.M_Maximum_of_two_values(C_Geometry.M_Bottom(w_M) - (THIS.Do.M_Height()), C_Geometry.M_Top(w_M));
					}
				}
				C_AL4_form.M_Set_form_position(((C_Form)THIS.hard_link.Obj).F_Handle, pos_x, pos_y);
			}
			finally
			{
				// Both temporary rectangles are discarded even on the early returns inside try.
				taddr.Discard_struct();
				w_M.Discard_struct();
			}
		}

		/// <summary>
		/// Only records the desired size; nothing is sent to the window. M_shown applies these
		/// values and then clears them.
		/// </summary>
		public virtual void M_Set_want_width_height(double X_New_ww, double X_New_wh)
		{
			((C_Form)THIS.hard_link.Obj.write).F_want_width = X_New_ww;
			((C_Form)THIS.hard_link.Obj.write).F_want_height = X_New_wh;
		}

		/// <summary>
		/// Reads the native width on each call; no cached value is used and there is no F_Handle
		/// guard.
		/// </summary>
		public virtual double M_Width()
		{
			double result = 0;
			result = C_AL4_form.M_Get_form_width(((C_Form)THIS.hard_link.Obj).F_Handle);
			return result;
		}

		/// <summary>
		/// Records the wish in F_want_width and applies it at once with option 2, keeping the
		/// current height; M_Set_height mirrors this.
		/// </summary>
		public virtual void M_Set_width(double X_W)
		{
			((C_Form)THIS.hard_link.Obj.write).F_want_width = X_W;
			THIS.Do.M_Set_size(X_W, THIS.Do.M_Height(), 2);
		}

		public virtual double M_Height()
		{
			double result = 0;
			result = C_AL4_form.M_Get_form_height(((C_Form)THIS.hard_link.Obj).F_Handle);
			return result;
		}

		public virtual void M_Set_height(double X_H)
		{
			((C_Form)THIS.hard_link.Obj.write).F_want_height = X_H;
			THIS.Do.M_Set_size(THIS.Do.M_Width(), X_H, 2);
		}

		/// <summary>
		/// Resizes the form; a width or height of 0 or less keeps the current value. Option 2 sets
		/// the size as given. Option 1 caps it to the bounding box of all monitors and moves the
		/// form into that box. Any other value caps it to the first monitor containing a point one
		/// unit inside the form's top-left corner, and shifts the form left or up so it fits. The
		/// final size is stored in F_want_width and F_want_height.
		/// </summary>
		public virtual void M_Set_size(double X_New_width, double X_New_height, byte X_Options)
		{
			double w_to_set = 0;
			double h_to_set = 0;
			AL4.Ref_obj w_M = C_Geometry.St_rect.New();
			double lefT = 0;
			double toP = 0;
			double rigt = 0;
			double bot = 0;
			long xi = 0;
			AL4.Ref_obj w_scr = C_Geometry.St_rect.New();
			AL4.Ref_obj w_p = C_Geometry.St_point.New();
			try
			{
				if (((C_Form)THIS.hard_link.Obj).F_Handle == 0) return;
				w_to_set = X_New_width;
				if (w_to_set <= 0) w_to_set = THIS.Do.M_Width();
				h_to_set = X_New_height;
				if (h_to_set <= 0) h_to_set = THIS.Do.M_Height();
				if (X_Options == 2)
				{
					// Only dimensions passed as positive update the wish, so M_Set_size(-1, h, 2)
					// leaves F_want_width as it was.
					if (X_New_width > 0)
						((C_Form)THIS.hard_link.Obj.write).F_want_width = w_to_set;
					if (X_New_height > 0)
						((C_Form)THIS.hard_link.Obj.write).F_want_height = h_to_set;
					C_AL4_form.M_Set_form_size(((C_Form)THIS.hard_link.Obj).F_Handle, w_to_set, h_to_set);
					return;
				}
				C_AL4_form.M_List_screen_monitors(((C_Form)THIS.hard_link.Obj).F_Handle);
				if (X_Options == 1)
				{
					// The bounding box starts from monitor 0 shrunk by 1 on every side and grows
					// with monitors 1 onward. Example: a single 1920 by 1080 monitor at 0,0 gives
					// a box from 1,1 to 1919,1079, that is 1918 by 1078. A request 2000 wide then
					// becomes 1918.
					AL4.AL4_object.Object_assign_hard(ref w_M, C_AL4_form.M_Get_screen_monitor(((C_Form)THIS.hard_link.Obj).F_Handle, 0).Obj);
					w_M.Ref_dec_hard();
					lefT = ((C_Geometry.St_point)((C_Geometry.St_rect)w_M.Obj).f_Loc.Obj).f_X + (1);
					toP = ((C_Geometry.St_point)((C_Geometry.St_rect)w_M.Obj).f_Loc.Obj).f_Y + (1);
					rigt = C_Geometry.M_Right(w_M) - (1);
					bot = C_Geometry.M_Bottom(w_M) - (1);
					long tin_2 = 1;
					long tto_2 = C_AL4_form.M_Count_screen_monitors(((C_Form)THIS.hard_link.Obj).F_Handle) - 1;
					tto_2++;
					xi = tin_2;
					while (xi < tto_2)
					{
						AL4.AL4_object.Object_assign_hard(ref w_M, C_AL4_form.M_Get_screen_monitor(((C_Form)THIS.hard_link.Obj).F_Handle, xi).Obj);
						w_M.Ref_dec_hard();
						if (((C_Geometry.St_point)((C_Geometry.St_rect)w_M.Obj).f_Loc.Obj).f_X < lefT)
						{
							lefT = ((C_Geometry.St_point)((C_Geometry.St_rect)w_M.Obj).f_Loc.Obj).f_X;
						}
						if (((C_Geometry.St_point)((C_Geometry.St_rect)w_M.Obj).f_Loc.Obj).f_Y < toP)
						{
							toP = ((C_Geometry.St_point)((C_Geometry.St_rect)w_M.Obj).f_Loc.Obj).f_Y;
						}
						if (C_Geometry.M_Right(w_M) > rigt)
						{
							rigt = C_Geometry.M_Right(w_M);
						}
						if (C_Geometry.M_Bottom(w_M) > bot)
						{
							bot = C_Geometry.M_Bottom(w_M);
						}
						xi++;
					}
					AL4.AL4_object.Object_assign_hard(ref w_scr, C_Geometry.St_rect.New().Obj);
					AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)w_scr.Obj.write).f_Loc, C_Geometry.M_Pt(lefT, toP).Obj);
					((C_Geometry.St_rect)w_scr.Obj).f_Loc.Ref_dec_hard();
					((C_Geometry.St_rect)w_scr.Obj.write).f_Width = rigt - (lefT);
					((C_Geometry.St_rect)w_scr.Obj.write).f_Height = bot - (toP);
					// Capping and moving happen only when at least one monitor was listed; with
					// none, the size passes through unchanged.
					if (C_AL4_form.M_Count_screen_monitors(((C_Form)THIS.hard_link.Obj).F_Handle) > 0)
					{
						if (w_to_set > ((C_Geometry.St_rect)w_scr.Obj).f_Width)
						{
							w_to_set = ((C_Geometry.St_rect)w_scr.Obj).f_Width;
						}
						if (h_to_set > ((C_Geometry.St_rect)w_scr.Obj).f_Height)
						{
							h_to_set = ((C_Geometry.St_rect)w_scr.Obj).f_Height;
						}
						// M_Set_left and M_Set_top use option 2, so these moves are not clamped
						// again.
						if (THIS.Do.M_Left() < ((C_Geometry.St_point)((C_Geometry.St_rect)w_scr.Obj).f_Loc.Obj).f_X)
						{
							THIS.Do.M_Set_left(((C_Geometry.St_point)((C_Geometry.St_rect)w_scr.Obj).f_Loc.Obj).f_X);
						}
						if (THIS.Do.M_Top() < ((C_Geometry.St_point)((C_Geometry.St_rect)w_scr.Obj).f_Loc.Obj).f_Y)
						{
							THIS.Do.M_Set_top(((C_Geometry.St_point)((C_Geometry.St_rect)w_scr.Obj).f_Loc.Obj).f_Y);
						}
					}
				}
				else
				{
					long tin_3 = 0;
					long tto_3 = C_AL4_form.M_Count_screen_monitors(((C_Form)THIS.hard_link.Obj).F_Handle) - 1;
					tto_3++;
					xi = tin_3;
					while (xi < tto_3)
					{
						AL4.AL4_object.Object_assign_hard(ref w_M, C_AL4_form.M_Get_screen_monitor(((C_Form)THIS.hard_link.Obj).F_Handle, xi).Obj);
						w_M.Ref_dec_hard();
						// The probe point is one unit inside the top-left corner and is rebuilt on
						// each pass from the live M_Left and M_Top.
						AL4.AL4_object.Object_assign_hard(ref w_p, C_Geometry.M_Pt(THIS.Do.M_Left() + (1), THIS.Do.M_Top() + (1)).Obj);
						w_p.Ref_dec_hard();
						if (C_Geometry.M_Contains(w_M, w_p))
						{
							if (w_to_set > ((C_Geometry.St_rect)w_M.Obj).f_Width)
							{
								w_to_set = ((C_Geometry.St_rect)w_M.Obj).f_Width;
							}
							if (h_to_set > ((C_Geometry.St_rect)w_M.Obj).f_Height)
							{
								h_to_set = ((C_Geometry.St_rect)w_M.Obj).f_Height;
							}
							// When left + width + 1 would pass the monitor's right edge, the form
							// moves so its right edge sits on that edge. Example: with a right
							// edge of 1920, left 1500 and width 600, the sum is 2101, so left
							// becomes 1320.
							if (THIS.Do.M_Left() + w_to_set + (1) > C_Geometry.M_Right(w_M))
							{
								THIS.Do.M_Set_left(C_Geometry.M_Right(w_M) - w_to_set);
							}
							if (THIS.Do.M_Top() + h_to_set + (1) > C_Geometry.M_Bottom(w_M))
							{
								THIS.Do.M_Set_top(C_Geometry.M_Bottom(w_M) - h_to_set);
							}
							// Only the first containing monitor is used; if no monitor contains
							// the point, the size is set uncapped.
							break;
						}
						xi++;
					}
				}
				((C_Form)THIS.hard_link.Obj.write).F_want_width = w_to_set;
				((C_Form)THIS.hard_link.Obj.write).F_want_height = h_to_set;
				// The size is applied after any move, so the window is resized at its final
				// position.
				C_AL4_form.M_Set_form_size(((C_Form)THIS.hard_link.Obj).F_Handle, w_to_set, h_to_set);
			}
			finally
			{
				// Discarded on every exit, including the early returns.
				w_M.Discard_struct();
				w_scr.Discard_struct();
				w_p.Discard_struct();
			}
		}

		public virtual void M_Stay_on_top(bool X_Top)
		{
			if (((C_Form)THIS.hard_link.Obj).F_Handle == 0) return;
			C_AL4_form.M_Set_form_stay_on_top(((C_Form)THIS.hard_link.Obj).F_Handle, X_Top);
		}

		/// <summary>
		/// Each minimum is the smaller of the request and C_AL4_form.M_Pixels(640) or
		/// M_Pixels(480), so a larger requested minimum is lowered to that value. Both stored
		/// minima are then sent to the window.
		/// </summary>
		public virtual void M_Set_size_min(double X_Width, double X_Height)
		{
			((C_Form)THIS.hard_link.Obj.write).F_min_w = C_Sorting.M_Minimum_of_two_values(X_Width, C_AL4_form.M_Pixels(640));
			((C_Form)THIS.hard_link.Obj.write).F_min_h = C_Sorting.M_Minimum_of_two_values(X_Height, C_AL4_form.M_Pixels(480));
			C_AL4_form.M_Set_form_minimal_size(((C_Form)THIS.hard_link.Obj).F_Handle, ((C_Form)THIS.hard_link.Obj).F_min_w, ((C_Form)THIS.hard_link.Obj).F_min_h);
		}

		/// <summary>
		/// Replaces F_local_monitors with one Clone per current monitor rectangle, in monitor
		/// order. A Clone is stored because w_M is reassigned on every pass and discarded at the
		/// end.
		/// </summary>
		public virtual void M_store_local_monitors()
		{
			long i = 0;
			AL4.Ref_obj w_M = C_Geometry.St_rect.New();
			try
			{
				C_AL4_form.M_List_screen_monitors(((C_Form)THIS.hard_link.Obj).F_Handle);
				((C_Form)THIS.hard_link.Obj).F_local_monitors.Clear();
				long tin_4 = 0;
				long tto_4 = C_AL4_form.M_Count_screen_monitors(((C_Form)THIS.hard_link.Obj).F_Handle) - 1;
				tto_4++;
				i = tin_4;
				while (i < tto_4)
				{
					AL4.AL4_object.Object_assign_hard(ref w_M, C_AL4_form.M_Get_screen_monitor(((C_Form)THIS.hard_link.Obj).F_Handle, i).Obj);
					w_M.Ref_dec_hard();
					((C_Form)THIS.hard_link.Obj.write).F_local_monitors.Add(((AL4.Structure_any)w_M.Obj).Clone());
					i++;
				}
			}
			catch (System.OutOfMemoryException tx_91)
			{
				AL4.AL4_system.Any_exception((tx_91));
				if (AL4.AL4_system.Recursion_counter > 1) throw;
			}
			finally
			{
				w_M.Discard_struct();
			}
		}

		/// <summary>
		/// The "W" and "H" selectors pick client width or height from the same native query;
		/// M_Client_pos uses "X" and "Y" the same way.
		/// </summary>
		public virtual double M_Client_width()
		{
			double result = 0;
			result = C_AL4_form.M_Form_client_size(((C_Form)THIS.hard_link.Obj).F_Handle, "W");
			return result;
		}

		public virtual double M_Client_height()
		{
			double result = 0;
			result = C_AL4_form.M_Form_client_size(((C_Form)THIS.hard_link.Obj).F_Handle, "H");
			return result;
		}

		public virtual AL4.Ref_obj M_Client_pos()
		{
			AL4.Ref_obj result = C_Geometry.St_point.New();
			AL4.AL4_object.Object_assign_hard(ref result, C_Geometry.M_Pt(C_AL4_form.M_Form_client_pos(((C_Form)THIS.hard_link.Obj).F_Handle, "X"), C_AL4_form.M_Form_client_pos(((C_Form)THIS.hard_link.Obj).F_Handle, "Y")).Obj);
			result.Ref_dec_hard();
			return result;
		}

		/// <summary>
		/// First asks the native side to size the client area. When that returns false, the outer
		/// size is worked out from the frame overhead and set through M_Set_size with X_Options.
		/// Example: with an outer size of 816 by 639 and a client of 800 by 600, a request of 640
		/// by 480 gives an outer size of 656 by 519.
		/// </summary>
		public virtual void M_Set_client_size(double X_W, double X_H, byte X_Options)
		{
			double f_wo = 0;
			double f_ho = 0;
			double clw = 0;
			double clh = 0;
			if (C_AL4_form.M_Set_form_client_size(((C_Form)THIS.hard_link.Obj).F_Handle, X_W, X_H)) return;
			f_wo = THIS.Do.M_Width();
			f_ho = THIS.Do.M_Height();
			clw = THIS.Do.M_Client_width();
			clh = THIS.Do.M_Client_height();
			THIS.Do.M_Set_size(X_W + f_wo - clw, X_H + f_ho - clh, X_Options);
		}

		/// <summary>
		/// Hook dispatched by M_operation_ended for event kind 26; the base does nothing.
		/// </summary>
		public virtual void M_command()
		{
		}

		/// <summary>
		/// Overridable hook; the base answer is false.
		/// </summary>
		public virtual bool M_accept()
		{
			bool result = false;
			return result;
		}

		/// <summary>
		/// Returns a hard link to the current sender. F_sender_ itself is held weakly and swapped
		/// by the event and change methods, so it reflects whichever control the running handler or
		/// change pass has set.
		/// </summary>
		public virtual AL4.Ref_obj M_sender()
		{
			AL4.Ref_obj result = C_Control.NoneObj_C_Control.hard_link;
			AL4.AL4_object.Object_assign_hard(ref result, ((C_Form)THIS.hard_link.Obj).F_sender_.Obj);
			return result;
		}

		/// <summary>
		/// Prefers the sender's alias and falls back to F_menu_alias when that is empty;
		/// M_menu_or_sender_alias uses the opposite order. M_Any_change blanks F_menu_alias during
		/// its pass.
		/// </summary>
		public virtual string M_sender_alias()
		{
			string result = "";
			result = ((C_Control)THIS.Do.M_sender().Obj).F_Alias;
			if ("".Equals(((C_Control)THIS.Do.M_sender().Obj).F_Alias))
				result = ((C_Form)THIS.hard_link.Obj).F_menu_alias;
			return result;
		}

		public virtual string M_menu_or_sender_alias()
		{
			string result = "";
			if (!"".Equals(((C_Form)THIS.hard_link.Obj).F_menu_alias))
			{
				result = ((C_Form)THIS.hard_link.Obj).F_menu_alias;
				return result;
			}
			result = ((C_Control)THIS.Do.M_sender().Obj).F_Alias;
			return result;
		}

		/// <summary>
		/// Hook dispatched for event kind 3 by M_operation_ended; the base does nothing.
		/// </summary>
		public virtual void M_activated()
		{
		}

		public virtual void M_deactivated()
		{
		}

		public virtual bool M_Visible()
		{
			bool result = false;
			result = C_AL4_form.M_Form_visible(((C_Form)THIS.hard_link.Obj).F_Handle);
			return result;
		}

		public virtual bool M_Hidden()
		{
			bool result = false;
			result = C_AL4_form.M_Form_hidden(((C_Form)THIS.hard_link.Obj).F_Handle);
			return result;
		}

		/// <summary>
		/// Clears F_is_closed before showing, so a form shown again after M_closed no longer
		/// reports itself as closed.
		/// </summary>
		public virtual void M_Show()
		{
			if (((C_Form)THIS.hard_link.Obj).F_Handle == 0) return;
			((C_Form)THIS.hard_link.Obj.write).F_is_closed = false;
			C_AL4_form.M_Show_hide(((C_Form)THIS.hard_link.Obj).F_Handle, true);
		}

		/// <summary>
		/// Does nothing when the form is already visible or has no window.
		/// </summary>
		public virtual void M_Show_no_activate()
		{
			if (((C_Form)THIS.hard_link.Obj).F_Handle == 0 || THIS.Do.M_Visible()) return;
			C_AL4_form.M_Show_form_noactivate(((C_Form)THIS.hard_link.Obj).F_Handle);
		}

		public virtual void M_Hide()
		{
			if (((C_Form)THIS.hard_link.Obj).F_Handle == 0) return;
			C_AL4_form.M_Show_hide(((C_Form)THIS.hard_link.Obj).F_Handle, false);
		}

		/// <summary>
		/// Hook dispatched for event kind 9. It adjusts the controls of every column in list order,
		/// then applies any size recorded through M_Set_want_width_height, and finishes with
		/// M_Any_change.
		/// </summary>
		public virtual void M_shown()
		{
			long clh = 0;
			int tdo_1 = ((C_Form)THIS.hard_link.Obj).F_columns.Count;
			int ti_6 = 0;
			while (ti_6 < tdo_1)
			{
				clh = ((C_Form)THIS.hard_link.Obj).F_columns.get_int(ti_6);
				C_Form.M_Do_adjust_controls(THIS.hard_link, clh);
				ti_6++;
			}
			// M_Set_size with option 2 writes the wish back, so both fields are zeroed after that
			// call, not before. A width of 0 with a positive height keeps the current width.
			if (((C_Form)THIS.hard_link.Obj).F_want_width > 0 || ((C_Form)THIS.hard_link.Obj).F_want_height > 0)
			{
				THIS.Do.M_Set_size(((C_Form)THIS.hard_link.Obj).F_want_width, ((C_Form)THIS.hard_link.Obj).F_want_height, 2);
				((C_Form)THIS.hard_link.Obj.write).F_want_width = 0;
				((C_Form)THIS.hard_link.Obj.write).F_want_height = 0;
			}
			THIS.Do.M_Any_change();
		}

		/// <summary>
		/// Overridable hook; the base result is 0.
		/// </summary>
		public virtual byte M_closing()
		{
			byte result = 0;
			return result;
		}

		/// <summary>
		/// Marks the form closed and tells the screen, making the same screen call DESTRUCT makes.
		/// </summary>
		public virtual void M_closed()
		{
			((C_Form)THIS.hard_link.Obj.write).F_is_closed = true;
			((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).Do.M_Form_destroyed(THIS.hard_link);
		}

		/// <summary>
		/// Message and question dialogs are delegated to the screen, with this form passed as the
		/// owner.
		/// </summary>
		public virtual void M_message(string X_Text)
		{
			((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).Do.M_Message(THIS.hard_link, X_Text);
		}

		public virtual bool M_ask(string X_A)
		{
			bool result = false;
			result = ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).Do.M_Ask(THIS.hard_link, X_A);
			return result;
		}

		/// <summary>
		/// Hard link to the current modal dialog, or the none form. M_Close and M_popup_menu refuse
		/// to act while this is not none.
		/// </summary>
		public virtual AL4.Ref_obj M_Current_modal_dialog()
		{
			AL4.Ref_obj result = C_Form.NoneObj_C_Form.hard_link;
			AL4.AL4_object.Object_assign_hard(ref result, ((C_Form)THIS.hard_link.Obj).F_current_modal_dialog_.Obj);
			return result;
		}

		/// <summary>
		/// Hook dispatched for event kind 20; the base does nothing.
		/// </summary>
		public virtual void M_menu_item()
		{
		}

		/// <summary>
		/// Menu names that are blank after trimming are ignored.
		/// </summary>
		public virtual void M_popup_menu(string X_Menu)
		{
			string tfn = "";
			if (!AL4.AL4_system.Is_none(((C_Form)THIS.hard_link.Obj).F_current_modal_dialog_)) return;
			tfn = C_String_functions.M_Trim(X_Menu);
			if ("".Equals(tfn)) return;
			((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).Do.M_Menu_popup(THIS.hard_link, tfn);
		}

		public virtual void M_Track_submenu_items_select(bool X_Track)
		{
			((C_Form)THIS.hard_link.Obj.write).F_tracking_menu_sel = X_Track;
		}

		/// <summary>
		/// Looks the alias up across the whole F_aliases list and returns that column's native
		/// layout, or 0 for an unknown alias. The temporary lists used by FixAStr are released in
		/// finally.
		/// </summary>
		public virtual byte M_Column_layout(string X_Alias)
		{
			System.Collections.Generic.List<AL4.ArrayAny> sfx_0_6 = AL4.ArrayAny.allocate_list_temps();
			byte result = 0;
			long i = 0;
			try
			{
				i = AL4.FixAStr.new_FixAStr(sfx_0_6, ((C_Form)THIS.hard_link.Obj).F_aliases, 0, ((C_Form)THIS.hard_link.Obj).F_aliases.Count - 1).IndexOf(X_Alias);
				if (i >= 0)
				{
					result = C_AL4_form.M_Get_column_layout(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)(i)));
				}
				return result;
			}
			finally { AL4.ArrayAny.release_temp_lists(sfx_0_6); }
		}

		/// <summary>
		/// Count of native column handles; F_aliases has the same length because M_new_column
		/// appends to both.
		/// </summary>
		public virtual long M_Columns_count()
		{
			long result = 0;
			result = ((C_Form)THIS.hard_link.Obj).F_columns.Count;
			return result;
		}

		/// <summary>
		/// The index is cast to int and read directly, so it must lie in 0..M_Columns_count()-1.
		/// </summary>
		public virtual string M_Column_alias(long X_Index)
		{
			string result = "";
			result = ((C_Form)THIS.hard_link.Obj).F_aliases.get_str((int)(X_Index));
			return result;
		}

		/// <summary>
		/// Appends one column. When X_Sizes names a parent in f_Nested_in, that parent's handle is
		/// found by alias and passed to M_Create_column; otherwise 0 is passed. Handle, alias and
		/// alignment are appended together to keep the three lists index-aligned, and the new alias
		/// becomes current.
		/// </summary>
		public virtual void M_new_column(string X_Alias, byte X_Layout, AL4.Ref_obj X_Sizes)
		{
			long nt = 0;
			long w_k = 0;
			try
			{
				// A non-empty f_Nested_in must name an existing alias; IndexOf picks the first
				// column with that alias.
				if (!"".Equals(((C_Form.St_sizes_col)X_Sizes.Obj).f_Nested_in))
					nt = ((C_Form)THIS.hard_link.Obj).F_columns.get_int(((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(((C_Form.St_sizes_col)X_Sizes.Obj).f_Nested_in));
				w_k = C_AL4_form.M_Create_column(((C_Form)THIS.hard_link.Obj).F_Handle, X_Layout, ((C_Form.St_sizes_col)X_Sizes.Obj).f_Width, ((C_Form.St_sizes_col)X_Sizes.Obj).f_Label, nt);
				((C_Form)THIS.hard_link.Obj.write).F_columns.Add(w_k);
				((C_Form)THIS.hard_link.Obj.write).F_aliases.Add(X_Alias);
				((C_Form)THIS.hard_link.Obj.write).F_aligns.Add(((C_Form.St_sizes_col)X_Sizes.Obj).f_Align_right);
				C_AL4_form.M_Set_column_alias(w_k, X_Alias);
				if (((C_Form.St_sizes_col)X_Sizes.Obj).f_Disable_scroll)
					C_AL4_form.M_Disable_column_scroll(w_k);
				((C_Form)THIS.hard_link.Obj.write).F_Current_column = X_Alias;
			}
			catch (System.OutOfMemoryException tx_92)
			{
				AL4.AL4_system.Any_exception((tx_92));
				if (AL4.AL4_system.Recursion_counter > 1) throw;
			}
		}

		/// <summary>
		/// Creates a column with an empty alias, layout 0 and C_Form.M_DEFAULT_SIZES.
		/// </summary>
		public virtual void M_initial_column()
		{
			AL4.Ref_obj w_sizes = C_Form.St_sizes_col.New();
			try
			{
				AL4.AL4_object.Object_assign_hard(ref w_sizes, C_Form.M_DEFAULT_SIZES().Obj);
				w_sizes.Ref_dec_hard();
				THIS.Do.M_new_column("", 0, w_sizes);
			}
			finally
			{
				w_sizes.Discard_struct();
			}
		}

		/// <summary>
		/// Returns -1 for an unknown alias; otherwise the handle at the alias's first index.
		/// </summary>
		public virtual long M_Column_handle(string X_Alias)
		{
			long result = 0;
			long i = 0;
			i = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Alias);
			if (i < 0)
			{
				result = -1;
				return result;
			}
			result = ((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)(i));
			return result;
		}

		/// <summary>
		/// Unknown aliases are ignored. A known alias is recorded even without a window, but it
		/// reaches the native form only when F_Handle is set.
		/// </summary>
		public virtual void M_Set_current_column(string X_Alias)
		{
			long ii = 0;
			ii = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Alias);
			if (ii < 0)
				return;
			((C_Form)THIS.hard_link.Obj.write).F_Current_column = X_Alias;
			if (((C_Form)THIS.hard_link.Obj).F_Handle == 0) return;
			C_AL4_form.M_Set_form_current_column_handle(((C_Form)THIS.hard_link.Obj).F_Handle, ((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)(ii)));
		}

		/// <summary>
		/// Works on the column named by F_Current_column, located by its first index in F_aliases.
		/// </summary>
		public virtual byte M_Current_column_layout()
		{
			byte result = 0;
			long new_current = 0;
			new_current = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(((C_Form)THIS.hard_link.Obj).F_Current_column);
			result = C_AL4_form.M_Get_form_column_controls_layout(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)(new_current)));
			return result;
		}

		public virtual byte M_Column_controls_layout(string X_Alias)
		{
			byte result = 0;
			long ii = 0;
			ii = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Alias);
			if (ii < 0) return result;
			result = C_AL4_form.M_Get_form_column_controls_layout(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)(ii)));
			return result;
		}

		public virtual void M_Set_column_controls_layout(byte X_CL)
		{
			long new_current = 0;
			new_current = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(((C_Form)THIS.hard_link.Obj).F_Current_column);
			C_AL4_form.M_Set_form_column_controls_layout(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)(new_current)), X_CL);
		}

		public virtual bool M_Column_uses_margins(string X_Alias)
		{
			bool result = false;
			long ii = 0;
			ii = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Alias);
			result = C_AL4_form.M_Get_form_column_uses_margins(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)(ii)));
			return result;
		}

		public virtual void M_Set_column_margins(string X_Alias, bool X_Use_margins)
		{
			long ii = 0;
			ii = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Alias);
			C_AL4_form.M_Set_form_column_margins(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)(ii)), X_Use_margins);
		}

		/// <summary>
		/// Hook used by M_Any_change for each column alias; returning true hides that column. The
		/// base hides none.
		/// </summary>
		public virtual bool M_column_hidden(string X_Alias)
		{
			bool result = false;
			return result;
		}

		public virtual double M_Column_width(string X_Col)
		{
			double result = 0;
			long ii = 0;
			ii = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Col);
			if (ii < 0) return result;
			result = C_AL4_form.M_Get_column_width(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)(ii)));
			return result;
		}

		public virtual void M_Set_column_width(double X_New_width)
		{
			long ii = 0;
			ii = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(((C_Form)THIS.hard_link.Obj).F_Current_column);
			if (ii < 0) return;
			C_AL4_form.M_Set_form_column_width(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)(ii)), X_New_width);
		}

		public virtual void M_Set_column_width_by_alias(string X_Col, double X_New_width)
		{
			long ii = 0;
			ii = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Col);
			if (ii < 0) return;
			C_AL4_form.M_Set_form_column_width(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)(ii)), X_New_width);
		}

		public virtual void M_Set_column_label_width(double X_L)
		{
			long ii = 0;
			ii = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(((C_Form)THIS.hard_link.Obj).F_Current_column);
			if (ii < 0) return;
			C_AL4_form.M_Set_column_label_width_limit(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)(ii)), X_L);
		}

		public virtual double M_Column_height(string X_Col)
		{
			double result = 0;
			long ii = 0;
			ii = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Col);
			if (ii < 0) return result;
			result = C_AL4_form.M_Get_column_height(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)(ii)));
			return result;
		}

		public virtual double M_Column_top(string X_Col)
		{
			double result = 0;
			long ii = 0;
			ii = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Col);
			if (ii < 0) return result;
			// The native top arrives in pixels through the "T" selector and is converted with
			// C_Canvas.M_Pixels_to_points; M_Column_width and M_Column_height return native values
			// unconverted.
			result = C_Canvas.M_Pixels_to_points(C_AL4_form.M_Get_column_pos_pixels(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)(ii)), "T"));
			return result;
		}

		public virtual void M_Set_column_height(double X_New_height)
		{
			long ii = 0;
			ii = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(((C_Form)THIS.hard_link.Obj).F_Current_column);
			if (ii < 0) return;
			C_AL4_form.M_Set_form_column_height(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)(ii)), X_New_height);
		}

		public virtual void M_Set_column_height_by_alias(string X_Col, double X_New_height)
		{
			long ii = 0;
			ii = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(X_Col);
			if (ii < 0) return;
			C_AL4_form.M_Set_form_column_height(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)(ii)), X_New_height);
		}

		public virtual void M_Set_column_auto_arrange(bool X_Enable)
		{
			long ii = 0;
			ii = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(((C_Form)THIS.hard_link.Obj).F_Current_column);
			C_AL4_form.M_Set_form_column_auto_arrange(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)(ii)), X_Enable);
		}

		public virtual void M_Set_column_font(string X_Face, double X_Size, string X_Styles)
		{
			long ii = 0;
			ii = ((C_Form)THIS.hard_link.Obj).F_aliases.IndexOf(((C_Form)THIS.hard_link.Obj).F_Current_column);
			C_AL4_form.M_Set_form_column_font(((C_Form)THIS.hard_link.Obj).F_columns.get_int((int)(ii)), X_Face, X_Size, X_Styles);
		}

		public virtual byte M_Mobile_configuration()
		{
			byte result = 0;
			result = C_AL4_form.M_Get_form_mobile_config(((C_Form)THIS.hard_link.Obj).F_Handle);
			return result;
		}

		public virtual void M_Set_mobile_configuration(byte X_MC)
		{
			C_AL4_form.M_Set_form_mobile_config(((C_Form)THIS.hard_link.Obj).F_Handle, X_MC);
		}

		/// <summary>
		/// Returns a hard link to whatever control the native side reports as active.
		/// </summary>
		public virtual AL4.Ref_obj M_Get_active()
		{
			AL4.Ref_obj result = C_Control.NoneObj_C_Control.hard_link;
			AL4.AL4_object.Object_assign_hard(ref result, C_AL4_form.M_Obtain_active_control(THIS.hard_link).Obj);
			result.Ref_dec_hard();
			return result;
		}

		/// <summary>
		/// A none control is ignored. After native activation the control's own M_activated hook
		/// runs, and the form then re-evaluates its state through M_Any_change.
		/// </summary>
		public virtual void M_Set_active(AL4.Ref_obj X_C)
		{
			if (AL4.AL4_system.Is_none(X_C)) return;
			C_AL4_form.M_Activate_control(((C_Form)THIS.hard_link.Obj).F_Handle, ((C_Control)X_C.Obj).F_Handle);
			((C_Control)X_C.Obj).Do.M_activated();
			THIS.Do.M_Any_change();
		}

		/// <summary>
		/// Hook dispatched for event kind 0; the base does nothing.
		/// </summary>
		public virtual void M_click()
		{
		}

		/// <summary>
		/// Hooks for event kinds 10, 11, 12 and 13 respectively, in this and the next three
		/// methods.
		/// </summary>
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

		public virtual bool M_mouse_wheel()
		{
			bool result = false;
			return result;
		}

		public virtual void M_enter()
		{
		}

		public virtual void M_leave()
		{
		}

		public virtual void M_paint()
		{
		}

		public virtual void M_paint_item()
		{
		}

		public virtual bool M_paint_skip()
		{
			bool result = false;
			return result;
		}

		/// <summary>
		/// Moves the default role. The previous default, if any, has every "B" removed from its
		/// font style string. The new button is then registered natively and stored, and it gets a
		/// trailing "B" unless it is none. The native default is set from X_Def's F_Handle whether
		/// or not X_Def is none.
		/// </summary>
		public virtual void M_Set_default(AL4.Ref_obj X_Def)
		{
			if (!AL4.AL4_system.Is_none(((C_Form)THIS.hard_link.Obj).F_Default_button))
			{
				((C_Button)((C_Form)THIS.hard_link.Obj).F_Default_button.Obj).Do.M_Set_font_style(C_String_functions.M_Replace(((C_Button)((C_Form)THIS.hard_link.Obj).F_Default_button.Obj).Do.M_Get_font_style(), "B", ""));
			}
			C_AL4_form.M_Set_form_default_button(((C_Form)THIS.hard_link.Obj).F_Handle, ((C_Button)X_Def.Obj).F_Handle);
			AL4.AL4_object.Object_assign_hard(ref ((C_Form)THIS.hard_link.Obj.write).F_Default_button, X_Def.Obj);
			if (!AL4.AL4_system.Is_none(X_Def))
				((C_Button)X_Def.Obj).Do.M_Set_font_style(((C_Button)X_Def.Obj).Do.M_Get_font_style() + "B");
		}

		/// <summary>
		/// Stores the cancel button before registering its handle natively; unlike M_Set_default,
		/// no font style changes.
		/// </summary>
		public virtual void M_Set_cancel(AL4.Ref_obj X_Canc)
		{
			AL4.AL4_object.Object_assign_hard(ref ((C_Form)THIS.hard_link.Obj.write).F_Cancel_button, X_Canc.Obj);
			C_AL4_form.M_Set_form_cancel_button(((C_Form)THIS.hard_link.Obj).F_Handle, ((C_Button)X_Canc.Obj).F_Handle);
		}

		public virtual AL4.Ref_obj M_Get_popup_point()
		{
			AL4.Ref_obj result = C_Geometry.St_point.New();
			AL4.AL4_object.Object_assign_hard(ref result, C_AL4_form.M_Get_form_popup_point(((C_Form)THIS.hard_link.Obj).F_Handle).Obj);
			result.Ref_dec_hard();
			return result;
		}

		public virtual void M_Set_popup_point(AL4.Ref_obj X_Pt)
		{
			C_AL4_form.M_Set_form_popup_point(((C_Form)THIS.hard_link.Obj).F_Handle, ((C_Geometry.St_point)X_Pt.Obj).f_X, ((C_Geometry.St_point)X_Pt.Obj).f_Y);
		}

		public virtual byte M_mouse_button()
		{
			byte result = 0;
			result = C_AL4_form.M_Form_mouse_button(((C_Form)THIS.hard_link.Obj).F_Handle);
			return result;
		}

		public virtual AL4.Ref_obj M_mouse()
		{
			AL4.Ref_obj result = C_Geometry.St_point.New();
			AL4.AL4_object.Object_assign_hard(ref result, C_AL4_form.M_Form_get_mouse_point(((C_Form)THIS.hard_link.Obj).F_Handle).Obj);
			result.Ref_dec_hard();
			return result;
		}

		/// <summary>
		/// A stored F_r_vertical_wheel that is not near 0 overrides the native wheel value; the
		/// horizontal wheel has no such override.
		/// </summary>
		public virtual double M_vertical_wheel()
		{
			double result = 0;
			if (C_Mathematics.M_Near(((C_Form)THIS.hard_link.Obj).F_r_vertical_wheel, 0))
			{
				result = C_AL4_form.M_Form_vertical_wheel(((C_Form)THIS.hard_link.Obj).F_Handle);
				return result;
			}
			result = ((C_Form)THIS.hard_link.Obj).F_r_vertical_wheel;
			return result;
		}

		public virtual double M_horizontal_wheel()
		{
			double result = 0;
			result = C_AL4_form.M_Form_horizontal_wheel(((C_Form)THIS.hard_link.Obj).F_Handle);
			return result;
		}

		public virtual byte M_key_down()
		{
			byte result = 0;
			return result;
		}

		public virtual byte M_key_up()
		{
			byte result = 0;
			return result;
		}

		public virtual byte M_key_press()
		{
			byte result = 0;
			return result;
		}

		/// <summary>
		/// Hook for event kind 18, which M_timer_deactivated also tests.
		/// </summary>
		public virtual void M_timer()
		{
		}

		/// <summary>
		/// Hooks for event kinds 8 and 7 in this and the next method.
		/// </summary>
		public virtual void M_moved()
		{
		}

		public virtual void M_resize()
		{
		}

		/// <summary>
		/// Hook for event kind 5, also called by M_Notify_value_change.
		/// </summary>
		public virtual void M_value_change()
		{
		}

		/// <summary>
		/// Runs M_value_change with F_sender_ temporarily pointing at X_C and restores the previous
		/// sender in finally. M_Any_change is called afterwards, outside the swap, so it sees the
		/// original sender.
		/// </summary>
		public virtual void M_Notify_value_change(AL4.Ref_obj X_C)
		{
			AL4.Ref_obj w_sender = C_Control.NoneObj_C_Control.hard_link;
			AL4.AL4_object.Object_assign_hard(ref w_sender, ((C_Form)THIS.hard_link.Obj).F_sender_.Obj);
			try
			{
				AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, X_C.Obj);
				THIS.Do.M_value_change();
			}
			finally { AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, w_sender.Obj); }
			THIS.Do.M_Any_change();
		}

		/// <summary>
		/// Hook for event kind 6; the base does nothing.
		/// </summary>
		public virtual void M_selection_change()
		{
		}

		/// <summary>
		/// True while M_Any_change is running its pass, and from the start of DESTRUCT onward.
		/// </summary>
		public virtual bool M_In_any_change()
		{
			bool result = false;
			result = ((C_Form)THIS.hard_link.Obj).F_any_change_handling;
			return result;
		}

		/// <summary>
		/// Decides column visibility and control states again. It is deferred while layout is
		/// suspended (flag replayed by M_do_resume_layout) and skipped during construction or
		/// without a window. It is also deferred while an event is handled (flag replayed by
		/// M_operation_ended) and ignored when a pass is already running.
		/// </summary>
		public virtual void M_Any_change()
		{
			bool x_ni = false;
			bool pp = false;
			bool x_h = false;
			bool kp = false;
			bool no_spacial = false;
			long t_ch = 0;
			AL4.Ref_obj w_c = C_Control.NoneObj_C_Control.hard_link;
			try
			{
				if (((C_Form)THIS.hard_link.Obj).F_suspended_count > 0)
				{
					((C_Form)THIS.hard_link.Obj.write).F_any_change_while_suspended = true;
					return;
				}
				if (((C_Form)THIS.hard_link.Obj).F_in_construct || ((C_Form)THIS.hard_link.Obj).F_Handle == 0)
					return;
				// M_operation_started raises F_level_event by 2 per event in progress, so a value
				// above 1 means an event handler is active.
				if (((C_Form)THIS.hard_link.Obj).F_level_event > 1)
				{
					((C_Form)THIS.hard_link.Obj.write).F_need_any_change = true;
					return;
				}
				if (((C_Form)THIS.hard_link.Obj).F_any_change_handling) return;
				// Count 0 is the normal path and wraps the pass in M_Suspend_layout and
				// M_resume_layout. A negative count occurs only while M_do_resume_layout replays a
				// deferred change; that path runs the same pass without suspending again.
				if (((C_Form)THIS.hard_link.Obj).F_suspended_count == 0)
				{
					THIS.Do.M_Suspend_layout();
					try
					{
						// kp records that no layout-0 column has been made visible yet in this
						// pass.
						kp = true;
						// F_menu_alias is blanked for the whole pass and restored afterwards, so
						// M_sender_alias inside the hooks reports only control aliases.
						string tsv_0 = ((C_Form)THIS.hard_link.Obj).F_menu_alias;
						try
						{
							((C_Form)THIS.hard_link.Obj.write).F_menu_alias = "";
							bool ttem_5 = ((C_Form)THIS.hard_link.Obj).F_any_change_handling;
							try
							{
								((C_Form)THIS.hard_link.Obj.write).F_any_change_handling = true;
								int tdo_2 = ((C_Form)THIS.hard_link.Obj).F_columns.Count;
								int ti_7 = 0;
								while (ti_7 < tdo_2)
								{
									t_ch = ((C_Form)THIS.hard_link.Obj).F_columns.get_int(ti_7);
									x_ni = C_AL4_form.M_Get_column_visible(t_ch);
									pp = !THIS.Do.M_column_hidden(((C_Form)THIS.hard_link.Obj).F_aliases.get_str(ti_7));
									// Among columns with native layout 0, only the first one that
									// M_column_hidden allows stays visible; later ones are hidden.
									// Example: three layout-0 columns, none reported hidden, leave
									// the first visible and hide the other two.
									if (C_AL4_form.M_Get_column_layout(t_ch) == 0)
									{
										if (pp)
										{
											if (kp)
											{
												kp = false;
											}
											else
											{
												pp = false;
											}
										}
									}
									if (x_ni != pp)
									{
										C_AL4_form.M_Set_column_visible(t_ch, pp);
										// x_h records whether any column's visibility changed in
										// this pass.
										x_h = x_h || !(x_ni == pp);
									}
									ti_7++;
								}
								int tdo_3 = ((C_Form)THIS.hard_link.Obj).F_grayable.Count;
								int ti_8 = 0;
								while (ti_8 < tdo_3)
								{
									// Each grayable control becomes F_sender_ while M_disabled is
									// asked, so an override can decide per control; the previous
									// sender is restored in finally.
									AL4.AL4_object.Object_assign_hard(ref w_c, ((C_Form)THIS.hard_link.Obj).F_grayable.get_obj(ti_8).Obj);
									AL4.Ref_obj ttem_6 = C_Control.NoneObj_C_Control.hard_link;
									AL4.AL4_object.Object_assign_hard(ref ttem_6, ((C_Form)THIS.hard_link.Obj).F_sender_.Obj);
									try
									{
										AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, w_c.Obj);
										((C_Control)w_c.Obj).Do.M_set_disabled(THIS.Do.M_disabled());
									}
									finally { AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, ttem_6.Obj); }
									ti_8++;
								}
								int tdo_4 = ((C_Form)THIS.hard_link.Obj).F_can_hide.Count;
								int ti_9 = 0;
								while (ti_9 < tdo_4)
								{
									// The same pattern applies to controls that can be hidden,
									// using M_hidden_control.
									AL4.AL4_object.Object_assign_hard(ref w_c, ((C_Form)THIS.hard_link.Obj).F_can_hide.get_obj(ti_9).Obj);
									AL4.Ref_obj ttem_7 = C_Control.NoneObj_C_Control.hard_link;
									AL4.AL4_object.Object_assign_hard(ref ttem_7, ((C_Form)THIS.hard_link.Obj).F_sender_.Obj);
									try
									{
										AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, w_c.Obj);
										no_spacial = THIS.Do.M_hidden_control();
										((C_Control)w_c.Obj).Do.M_set_hidden(no_spacial);
									}
									finally { AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, ttem_7.Obj); }
									ti_9++;
								}
								// Columns are adjusted once after all changes. If any visibility
								// changed, a second adjustment follows with
								// F_adjust_horizontal_controls set.
								C_AL4_form.M_Adjust_columns(((C_Form)THIS.hard_link.Obj).F_Handle);
							}
							finally { ((C_Form)THIS.hard_link.Obj.write).F_any_change_handling = ttem_5; }
						}
						finally { ((C_Form)THIS.hard_link.Obj.write).F_menu_alias = tsv_0; }
						if (x_h)
						{
							bool ttem_8 = ((C_Form)THIS.hard_link.Obj).F_adjust_horizontal_controls;
							try
							{
								((C_Form)THIS.hard_link.Obj.write).F_adjust_horizontal_controls = true;
								C_AL4_form.M_Adjust_columns(((C_Form)THIS.hard_link.Obj).F_Handle);
							}
							finally { ((C_Form)THIS.hard_link.Obj.write).F_adjust_horizontal_controls = ttem_8; }
						}
					}
					finally
					{
						// Calls made during the pass hit the suspended-count check first and set
						// F_any_change_while_suspended. Resuming here therefore replays the pass
						// once; during that replay F_any_change_handling blocks further nesting.
						THIS.Do.M_resume_layout();
					}
				}
				else
				{
					// Reached only with a negative count, that is during the replay from
					// M_do_resume_layout; the body matches the path above.
					kp = true;
					string tsv_1 = ((C_Form)THIS.hard_link.Obj).F_menu_alias;
					try
					{
						((C_Form)THIS.hard_link.Obj.write).F_menu_alias = "";
						bool ttem_9 = ((C_Form)THIS.hard_link.Obj).F_any_change_handling;
						try
						{
							((C_Form)THIS.hard_link.Obj.write).F_any_change_handling = true;
							int tdo_5 = ((C_Form)THIS.hard_link.Obj).F_columns.Count;
							int ti_10 = 0;
							while (ti_10 < tdo_5)
							{
								t_ch = ((C_Form)THIS.hard_link.Obj).F_columns.get_int(ti_10);
								x_ni = C_AL4_form.M_Get_column_visible(t_ch);
								pp = !THIS.Do.M_column_hidden(((C_Form)THIS.hard_link.Obj).F_aliases.get_str(ti_10));
								if (C_AL4_form.M_Get_column_layout(t_ch) == 0)
								{
									if (pp)
									{
										if (kp)
										{
											kp = false;
										}
										else
										{
											pp = false;
										}
									}
								}
								if (x_ni != pp)
								{
									C_AL4_form.M_Set_column_visible(t_ch, pp);
									x_h = x_h || !(x_ni == pp);
								}
								ti_10++;
							}
							int tdo_6 = ((C_Form)THIS.hard_link.Obj).F_grayable.Count;
							int ti_11 = 0;
							while (ti_11 < tdo_6)
							{
								AL4.AL4_object.Object_assign_hard(ref w_c, ((C_Form)THIS.hard_link.Obj).F_grayable.get_obj(ti_11).Obj);
								AL4.Ref_obj ttem_10 = C_Control.NoneObj_C_Control.hard_link;
								AL4.AL4_object.Object_assign_hard(ref ttem_10, ((C_Form)THIS.hard_link.Obj).F_sender_.Obj);
								try
								{
									AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, w_c.Obj);
									((C_Control)w_c.Obj).Do.M_set_disabled(THIS.Do.M_disabled());
								}
								finally { AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, ttem_10.Obj); }
								ti_11++;
							}
							int tdo_7 = ((C_Form)THIS.hard_link.Obj).F_can_hide.Count;
							int ti_12 = 0;
							while (ti_12 < tdo_7)
							{
								AL4.AL4_object.Object_assign_hard(ref w_c, ((C_Form)THIS.hard_link.Obj).F_can_hide.get_obj(ti_12).Obj);
								AL4.Ref_obj ttem_11 = C_Control.NoneObj_C_Control.hard_link;
								AL4.AL4_object.Object_assign_hard(ref ttem_11, ((C_Form)THIS.hard_link.Obj).F_sender_.Obj);
								try
								{
									AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, w_c.Obj);
									no_spacial = THIS.Do.M_hidden_control();
									((C_Control)w_c.Obj).Do.M_set_hidden(no_spacial);
								}
								finally { AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, ttem_11.Obj); }
								ti_12++;
							}
							C_AL4_form.M_Adjust_columns(((C_Form)THIS.hard_link.Obj).F_Handle);
						}
						finally { ((C_Form)THIS.hard_link.Obj.write).F_any_change_handling = ttem_9; }
					}
					finally { ((C_Form)THIS.hard_link.Obj.write).F_menu_alias = tsv_1; }
					if (x_h)
					{
						bool ttem_12 = ((C_Form)THIS.hard_link.Obj).F_adjust_horizontal_controls;
						try
						{
							((C_Form)THIS.hard_link.Obj.write).F_adjust_horizontal_controls = true;
							C_AL4_form.M_Adjust_columns(((C_Form)THIS.hard_link.Obj).F_Handle);
						}
						finally { ((C_Form)THIS.hard_link.Obj.write).F_adjust_horizontal_controls = ttem_12; }
					}
				}
			}
			finally
			{
				// Drops the link the loops held on the last control they visited.
				w_c.Ref_dec_hard();
			}
		}

		/// <summary>
		/// Counts nesting; only the step from 0 to 1 suspends native layout.
		/// </summary>
		public virtual void M_do_suspend_layout()
		{
			((C_Form)THIS.hard_link.Obj.write).F_suspended_count = ((C_Form)THIS.hard_link.Obj).F_suspended_count + (1);
			if (((C_Form)THIS.hard_link.Obj).F_suspended_count == 1)
			{
				C_AL4_form.M_Form_suspend_layout(((C_Form)THIS.hard_link.Obj).F_Handle);
			}
		}

		public virtual void M_Suspend_layout()
		{
			THIS.Do.M_do_suspend_layout();
		}

		public virtual void M_resume_layout()
		{
			THIS.Do.M_do_resume_layout();
		}

		/// <summary>
		/// Only the step down to 0 resumes native layout. If M_Any_change was called while
		/// suspended, it is replayed here. The count is set to -1 so M_Any_change takes its
		/// non-suspending branch, native layout is suspended around the replay, and the count is
		/// restored before the columns are adjusted.
		/// </summary>
		public virtual void M_do_resume_layout()
		{
			((C_Form)THIS.hard_link.Obj.write).F_suspended_count = ((C_Form)THIS.hard_link.Obj).F_suspended_count - (1);
			if (((C_Form)THIS.hard_link.Obj).F_suspended_count == 0)
			{
				C_AL4_form.M_Form_resume_layout(((C_Form)THIS.hard_link.Obj).F_Handle);
				if (((C_Form)THIS.hard_link.Obj).F_any_change_while_suspended)
				{
					((C_Form)THIS.hard_link.Obj.write).F_any_change_while_suspended = false;
					// stlm holds 0 here, since this branch runs only when the count has just
					// reached 0.
					long stlm = ((C_Form)THIS.hard_link.Obj).F_suspended_count;
					try
					{
						((C_Form)THIS.hard_link.Obj.write).F_suspended_count = -1;
						C_AL4_form.M_Form_suspend_layout(((C_Form)THIS.hard_link.Obj).F_Handle);
						THIS.Do.M_Any_change();
						C_AL4_form.M_Form_resume_layout(((C_Form)THIS.hard_link.Obj).F_Handle);
					}
					finally { ((C_Form)THIS.hard_link.Obj.write).F_suspended_count = stlm; }
					C_AL4_form.M_Adjust_columns(((C_Form)THIS.hard_link.Obj).F_Handle);
				}
			}
		}

		/// <summary>
		/// Hook asked by M_Any_change, with F_sender_ set to each grayable control; true disables
		/// that control. The base enables all.
		/// </summary>
		public virtual bool M_disabled()
		{
			bool result = false;
			return result;
		}

		/// <summary>
		/// Same for controls in F_can_hide; true hides that control.
		/// </summary>
		public virtual bool M_hidden_control()
		{
			bool result = false;
			return result;
		}

		/// <summary>
		/// Hook for event kind 25; the base does nothing.
		/// </summary>
		public virtual void M_scrolled()
		{
		}

		/// <summary>
		/// The long-operation object lives on the screen and is shared by its forms. It is created
		/// on first request through M_do_long_operation and cached in F_long_operation_internal.
		/// </summary>
		public virtual AL4.Ref_obj M_Long_operation()
		{
			AL4.Ref_obj result = C_Long_operation.NoneObj_C_Long_operation.hard_link;
			if (AL4.AL4_system.Is_none(((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_long_operation_internal))
			{
				AL4.AL4_object.Object_assign_hard(ref ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj.write).F_long_operation_internal, C_AL4_form.M_do_long_operation(THIS.hard_link, ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_long_operation_internal).Obj);
				((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_long_operation_internal.Ref_dec_hard();
			}
			AL4.AL4_object.Object_assign_hard(ref result, ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_long_operation_internal.Obj);
			return result;
		}

		/// <summary>
		/// Starts handling an event of kind X_Kind from X_Sender. The character in F_how_to_handle
		/// for this kind decides nesting. Unless it is found in "ik", an event arriving while
		/// another is handled is queued, or dropped when the same kind and sender is already being
		/// handled. Otherwise the level rises by 2, the previous sender and kind are pushed, and
		/// the long-operation counters are updated.
		/// </summary>
		public virtual void M_operation_started(byte X_Kind, AL4.Ref_obj X_Sender)
		{
			string hk = "";
			long xi = 0;
			AL4.Ref_obj do_ats = C_Form.St_event_q.New();
			try
			{
				// hk is the single character of F_how_to_handle selected by X_Kind, and may be
				// empty.
				hk = AL4.AL4_system.Single_symbol(((C_Form)THIS.hard_link.Obj).F_how_to_handle, X_Kind);
				if (!(hk.Length > 0) || "ik".IndexOf(hk) < 0)
				{
					if (((C_Form)THIS.hard_link.Obj).F_level_event > 0)
					{
						long tin_5 = 0;
						long tto_5 = ((C_Form)THIS.hard_link.Obj).F_handling_events.Count - 1;
						tto_5++;
						xi = tin_5;
						while (xi < tto_5)
						{
							// Senders are compared by object identity.
							if (((C_Form.St_event_q)((C_Form)THIS.hard_link.Obj).F_handling_events.get_obj((int)(xi)).Obj).f_Kind_e == X_Kind && ((C_Form.St_event_q)((C_Form)THIS.hard_link.Obj).F_handling_events.get_obj((int)(xi)).Obj).f_Sender_.Obj == X_Sender.Obj)
								return;
							xi++;
						}
						// The queue is scanned from its end, so deleting entries does not shift
						// unvisited ones. When hk is "s", a matching queued event is kept and the
						// new one is discarded. Otherwise every match is removed and the new event
						// is appended, moving it to the back.
						long ker_5 = ((C_Form)THIS.hard_link.Obj).F_queue_events.Count - 1;
						long mlk_5 = 0;
						mlk_5 -= 1;
						xi = ker_5;
						while (xi > mlk_5)
						{
							if (((C_Form.St_event_q)((C_Form)THIS.hard_link.Obj).F_queue_events.get_obj((int)(xi)).Obj).f_Kind_e == X_Kind && ((C_Form.St_event_q)((C_Form)THIS.hard_link.Obj).F_queue_events.get_obj((int)(xi)).Obj).f_Sender_.Obj == X_Sender.Obj)
							{
								if ("s".Equals(hk))
									return;
								((C_Form)THIS.hard_link.Obj).F_queue_events.Del_struc((int)(xi));
							}
							xi--;
						}
						// The queued entry holds the sender weakly, and a Clone is added because
						// do_ats is discarded in finally.
						AL4.AL4_object.Object_assign_hard(ref do_ats, C_Form.St_event_q.New().Obj);
						((C_Form.St_event_q)do_ats.Obj.write).f_Kind_e = X_Kind;
						AL4.AL4_object.Object_assign_weak(ref ((C_Form.St_event_q)do_ats.Obj.write).f_Sender_, X_Sender.Obj);
						((C_Form)THIS.hard_link.Obj.write).F_queue_events.Add(((AL4.Structure_any)do_ats.Obj).Clone());
						return;
					}
				}
				((C_Form)THIS.hard_link.Obj.write).F_level_event = ((C_Form)THIS.hard_link.Obj).F_level_event + (2);
				((C_Form)THIS.hard_link.Obj.write).F_stack_senders.Add(((C_Form)THIS.hard_link.Obj).F_sender_);
				((C_Form)THIS.hard_link.Obj.write).F_stack_kinds.Add(((C_Form)THIS.hard_link.Obj).F_Current_event);
				((C_Form)THIS.hard_link.Obj.write).F_Current_event = X_Kind;
				// F_sender_ changes only after the old sender and kind were pushed onto
				// F_stack_senders and F_stack_kinds, which M_operation_ended pops. A sender that
				// is not a control becomes the none control.
				AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, AL4.AL4_system.As_obj(X_Sender, C_Control.NoneObj_C_Control.hard_link).Obj);
				// Without F_Can_stop_long_operation only the screen's time stamp is updated.
				// F_In_long_operation and the screen's operation form stay untouched, and
				// M_operation_ended skips them to match.
				if (!((C_Form)THIS.hard_link.Obj).F_Can_stop_long_operation)
				{
					C_Screen.M_Last_time_set();
					return;
				}
				// The screen's F_Form_operation_ is claimed only when no form holds it.
				// F_Alias_current_event is captured only when F_In_long_operation is still 0.
				if (((C_Form)THIS.hard_link.Obj).F_In_long_operation <= 0 || ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_Form_operation_.Obj != THIS.hard_link.Obj)
				{
					if (AL4.AL4_system.Is_none(((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_Form_operation_))
					{
						if (((C_Form)THIS.hard_link.Obj).F_In_long_operation == 0)
						{
							((C_Form)THIS.hard_link.Obj.write).F_Alias_current_event = THIS.Do.M_sender_alias();
						}
						AL4.AL4_object.Object_assign_weak(ref ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj.write).F_Form_operation_, THIS.hard_link.Obj);
					}
				}
				((C_Form)THIS.hard_link.Obj.write).F_In_long_operation = ((C_Form)THIS.hard_link.Obj).F_In_long_operation + (1);
				C_Screen.M_Last_time_set();
			}
			catch (System.OutOfMemoryException tx_93)
			{
				AL4.AL4_system.Any_exception((tx_93));
				if (AL4.AL4_system.Recursion_counter > 1) throw;
			}
			finally
			{
				do_ats.Discard_struct();
			}
		}

		/// <summary>
		/// Finishes an event. It runs events queued meanwhile, lowers the level, replays a deferred
		/// M_Any_change, pops the sender and kind, and closes the long operation on its last level.
		/// </summary>
		public virtual void M_operation_ended(byte X_Kind)
		{
			long xi = 0;
			try
			{
				// Queued events are appended to F_handling_events in reverse and then processed
				// from the end of that list, so they run in queue order. Example: queue A, B, C
				// becomes C, B, A and runs A, then B, then C.
				long ker_6 = ((C_Form)THIS.hard_link.Obj).F_queue_events.Count - 1;
				long mlk_6 = 0;
				mlk_6 -= 1;
				xi = ker_6;
				while (xi > mlk_6)
				{
					((C_Form)THIS.hard_link.Obj.write).F_handling_events.Add(((AL4.Structure_any)((AL4.Structure_any)((C_Form)THIS.hard_link.Obj).F_queue_events.get_obj((int)(xi)).Obj).Clone().Obj).Clone());
					xi--;
				}
				((C_Form)THIS.hard_link.Obj).F_queue_events.Clear();
				long ker_7 = ((C_Form)THIS.hard_link.Obj).F_handling_events.Count - 1;
				long mlk_7 = 0;
				mlk_7 -= 1;
				xi = ker_7;
				while (xi > mlk_7)
				{
					AL4.Ref_obj ttem_13 = C_Control.NoneObj_C_Control.hard_link;
					AL4.AL4_object.Object_assign_hard(ref ttem_13, ((C_Form)THIS.hard_link.Obj).F_sender_.Obj);
					try
					{
						// Each dispatched handler sees the queued event's sender as F_sender_,
						// restored afterwards. Kinds without a case are removed without a call.
						AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, AL4.AL4_system.As_obj(((C_Form.St_event_q)((C_Form)THIS.hard_link.Obj).F_handling_events.get_obj((int)(xi)).Obj).f_Sender_, C_Control.NoneObj_C_Control.hard_link).Obj);
						switch (((C_Form.St_event_q)((C_Form)THIS.hard_link.Obj).F_handling_events.get_obj((int)(xi)).Obj).f_Kind_e)
						{
							case 0:
								THIS.Do.M_click();
								break;
							case 3:
								THIS.Do.M_activated();
								break;
							case 5:
								THIS.Do.M_value_change();
								break;
							case 6:
								THIS.Do.M_selection_change();
								break;
							case 7:
								THIS.Do.M_resize();
								break;
							case 8:
								THIS.Do.M_moved();
								break;
							case 9:
								THIS.Do.M_shown();
								break;
							case 10:
								THIS.Do.M_mouse_move();
								break;
							case 11:
								THIS.Do.M_mouse_down();
								break;
							case 12:
								THIS.Do.M_mouse_up();
								break;
							case 13:
								THIS.Do.M_mouse_double_click();
								break;
							case 18:
								THIS.Do.M_timer();
								break;
							case 20:
								THIS.Do.M_menu_item();
								break;
							case 25:
								THIS.Do.M_scrolled();
								break;
							case 26:
								THIS.Do.M_command();
								break;
						}
					}
					finally { AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, ttem_13.Obj); }
					((C_Form)THIS.hard_link.Obj).F_handling_events.Del_struc((int)(xi));
					xi--;
				}
				((C_Form)THIS.hard_link.Obj.write).F_level_event = ((C_Form)THIS.hard_link.Obj).F_level_event - (2);
				// Handlers above ran with the level still raised, so their M_Any_change calls were
				// deferred through F_need_any_change and are replayed once below. The level drops
				// by 2 and never below 0.
				if (((C_Form)THIS.hard_link.Obj).F_level_event < 0)
					((C_Form)THIS.hard_link.Obj.write).F_level_event = 0;
				if (((C_Form)THIS.hard_link.Obj).F_need_any_change)
				{
					((C_Form)THIS.hard_link.Obj.write).F_need_any_change = false;
					C_AL4_form.M_Call_any_change(THIS.hard_link);
				}
				// Restores the sender and kind pushed by M_operation_started. The top of both
				// stacks is read and removed, so each call must pair with an earlier start.
				AL4.AL4_object.Object_assign_weak(ref ((C_Form)THIS.hard_link.Obj.write).F_sender_, ((C_Form)THIS.hard_link.Obj).F_stack_senders.get_obj(((C_Form)THIS.hard_link.Obj).F_stack_senders.Count - 1).Obj);
				((C_Form)THIS.hard_link.Obj).F_stack_senders.Delete(((C_Form)THIS.hard_link.Obj).F_stack_senders.Count - 1);
				((C_Form)THIS.hard_link.Obj.write).F_Current_event = ((C_Form)THIS.hard_link.Obj).F_stack_kinds.get_byte(((C_Form)THIS.hard_link.Obj).F_stack_kinds.Count - 1);
				((C_Form)THIS.hard_link.Obj).F_stack_kinds.Delete(((C_Form)THIS.hard_link.Obj).F_stack_kinds.Count - 1);
				// Matches the early return in M_operation_started.
				if (!((C_Form)THIS.hard_link.Obj).F_Can_stop_long_operation) return;
				((C_Form)THIS.hard_link.Obj.write).F_In_long_operation = ((C_Form)THIS.hard_link.Obj).F_In_long_operation - (1);
				// When the last level ends, the screen's long-operation object gets
				// M_Indicate(false). The screen's operation form is released if it is this form,
				// and the form is enabled.
				if (((C_Form)THIS.hard_link.Obj).F_In_long_operation == 0)
				{
					if (!AL4.AL4_system.Is_none(((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_long_operation_internal))
					{
						((C_Long_operation)((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_long_operation_internal.Obj).Do.M_Indicate(false);
					}
					if (((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_Form_operation_.Obj == THIS.hard_link.Obj)
					{
						AL4.AL4_object.Object_assign_weak(ref ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj.write).F_Form_operation_, C_Form.NoneObj_C_Form.hard_link.Obj);
					}
					THIS.Do.M_enable(true);
				}
			}
			catch (System.OutOfMemoryException tx_94)
			{
				AL4.AL4_system.Any_exception((tx_94));
				if (AL4.AL4_system.Recursion_counter > 1) throw;
			}
		}

		/// <summary>
		/// Acts only while the current event is 18, the kind dispatched to M_timer. Taking
		/// Safe_rest as the remainder by 2, an even level drops by 1 and an odd one stays: level 2
		/// becomes 1, level 3 stays 3.
		/// </summary>
		public virtual void M_timer_deactivated(AL4.Ref_obj X_T)
		{
			if (((C_Form)THIS.hard_link.Obj).F_Current_event == 18)
			{
				((C_Form)THIS.hard_link.Obj.write).F_level_event = ((C_Form)THIS.hard_link.Obj).F_level_event + AL4.AL4_system.Safe_rest(((C_Form)THIS.hard_link.Obj).F_level_event, 2) - (1);
			}
		}

		public virtual void M_enable(bool X_E)
		{
			C_AL4_form.M_Set_form_enabled(((C_Form)THIS.hard_link.Obj).F_Handle, X_E);
		}

		/// <summary>
		/// Writes size and position to section X_Section of X_App. Letters in X_What pick fields: W
		/// width, H height, L left, T top. Unless X_What contains "A", saving is skipped during
		/// construction, before M_Restore_bounds has run, or while hidden. Nothing is saved when
		/// M_State returns 1.
		/// </summary>
		public virtual void M_Save_bounds(string X_App, string X_Section, string X_What)
		{
			string cnfg_option = "";
			AL4.Ref_obj w_conf = C_Config.NoneObj_C_Config.hard_link;
			try
			{
				if (THIS.Do.M_State() == 1) return;
				if ("A".Length <= 0 || X_What.IndexOf("A") < 0)
				{
					if (((C_Form)THIS.hard_link.Obj).F_in_construct || !((C_Form)THIS.hard_link.Obj).F_loaded_bounds || !THIS.Do.M_Visible())
					{
						return;
					}
				}
				cnfg_option = X_What;
				// A "*" anywhere in X_What, or an empty X_What, expands to "WHLT".
				if (-1 < X_What.IndexOf("*") && "*".Length > 0 || "".Equals(X_What))
				{
					cnfg_option = "WHLT";
				}
				AL4.AL4_object.Object_assign_hard(ref w_conf, C_Config.M_New_write_config(X_App, 0, X_Section).Obj);
				w_conf.Ref_dec_hard();
				if (-1 < cnfg_option.IndexOf("W") && "W".Length > 0)
				{
					// On platforms whose info string contains "linux", the client width is saved
					// as CWidth beside the outer width; M_Restore_bounds prefers the client values
					// there.
					if (C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("linux") >= 0 && "linux".Length > 0)
						((C_Config)w_conf.Obj).Do.M_Set_r("CWidth", THIS.Do.M_Client_width());
					((C_Config)w_conf.Obj).Do.M_Set_r("Width", THIS.Do.M_Width());
				}
				if (-1 < cnfg_option.IndexOf("H") && "H".Length > 0)
				{
					((C_Config)w_conf.Obj).Do.M_Set_r("Height", THIS.Do.M_Height());
					if (C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("linux") >= 0 && "linux".Length > 0)
						((C_Config)w_conf.Obj).Do.M_Set_r("CHeight", THIS.Do.M_Client_height());
				}
				if (-1 < cnfg_option.IndexOf("L") && "L".Length > 0)
					((C_Config)w_conf.Obj).Do.M_Set_r("Left", THIS.Do.M_Left());
				if (-1 < cnfg_option.IndexOf("T") && "T".Length > 0)
					((C_Config)w_conf.Obj).Do.M_Set_r("Top", THIS.Do.M_Top());
			}
			finally
			{
				w_conf.Ref_dec_hard();
			}
		}

		/// <summary>
		/// Reads values written by M_Save_bounds, using the same letter rules. Width and height,
		/// when both requested and present, are applied together with option 0, so the size is
		/// capped to the containing monitor. On linux with CHeight saved, the client size is
		/// restored instead. A single value is applied alone through option 2. F_loaded_bounds is
		/// then set, which lets later M_Save_bounds calls work without "A".
		/// </summary>
		public virtual void M_Restore_bounds(string X_App, string X_Section, string X_What)
		{
			AL4.Ref_obj w_conf = C_Config.NoneObj_C_Config.hard_link;
			string ans = "";
			try
			{
				AL4.AL4_object.Object_assign_hard(ref w_conf, C_Config.M_New_read_config(X_App, 0, X_Section).Obj);
				w_conf.Ref_dec_hard();
				ans = X_What;
				if (-1 < X_What.IndexOf("*") && "*".Length > 0 || "".Equals(X_What))
				{
					ans = "WHLT";
				}
				if (-1 < ans.IndexOf("W") && "W".Length > 0 && ((C_Config)w_conf.Obj).Do.M_Present("Width") && -1 < ans.IndexOf("H") && "H".Length > 0 && ((C_Config)w_conf.Obj).Do.M_Present("Height"))
				{
					if (C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("linux") >= 0 && "linux".Length > 0 && ((C_Config)w_conf.Obj).Do.M_Present("CHeight"))
						THIS.Do.M_Set_client_size(((C_Config)w_conf.Obj).Do.M_Real("CWidth"), ((C_Config)w_conf.Obj).Do.M_Real("CHeight"), 0);
					else
						THIS.Do.M_Set_size(((C_Config)w_conf.Obj).Do.M_Real("Width"), ((C_Config)w_conf.Obj).Do.M_Real("Height"), 0);
				}
				else
				{
					if (-1 < ans.IndexOf("W") && "W".Length > 0 && ((C_Config)w_conf.Obj).Do.M_Present("Width"))
						THIS.Do.M_Set_width(((C_Config)w_conf.Obj).Do.M_Real("Width"));
					if (-1 < ans.IndexOf("H") && "H".Length > 0 && ((C_Config)w_conf.Obj).Do.M_Present("Height"))
						THIS.Do.M_Set_height(((C_Config)w_conf.Obj).Do.M_Real("Height"));
				}
				// A complete left-and-top pair goes through M_Set_position with option 0 and is
				// kept inside the best monitor's work area; a single value is applied unclamped.
				if (-1 < ans.IndexOf("L") && "L".Length > 0 && ((C_Config)w_conf.Obj).Do.M_Present("Left") && -1 < ans.IndexOf("T") && "T".Length > 0 && ((C_Config)w_conf.Obj).Do.M_Present("Top"))
				{
					THIS.Do.M_Set_position(((C_Config)w_conf.Obj).Do.M_Real("Left"), ((C_Config)w_conf.Obj).Do.M_Real("Top"), 0);
				}
				else
				{
					if (-1 < ans.IndexOf("L") && "L".Length > 0 && ((C_Config)w_conf.Obj).Do.M_Present("Left"))
						THIS.Do.M_Set_left(((C_Config)w_conf.Obj).Do.M_Real("Left"));
					if (-1 < ans.IndexOf("T") && "T".Length > 0 && ((C_Config)w_conf.Obj).Do.M_Present("Top"))
						THIS.Do.M_Set_top(((C_Config)w_conf.Obj).Do.M_Real("Top"));
				}
				((C_Form)THIS.hard_link.Obj.write).F_loaded_bounds = true;
			}
			finally
			{
				w_conf.Ref_dec_hard();
			}
		}

		/// <summary>
		/// M_Save_bounds skips saving when this returns 1.
		/// </summary>
		public virtual byte M_State()
		{
			byte result = 0;
			result = C_AL4_form.M_Get_form_state(((C_Form)THIS.hard_link.Obj).F_Handle);
			return result;
		}

		public virtual void M_Set_state(byte X_Value)
		{
			C_AL4_form.M_Set_form_state(((C_Form)THIS.hard_link.Obj).F_Handle, X_Value);
		}

		/// <summary>
		/// Pumps this form's native messages unless a pump is already running for it, so pumps do
		/// not nest. The count is restored in finally.
		/// </summary>
		public virtual void M_Process()
		{
			if (((C_Form)THIS.hard_link.Obj).F_in_process_count > 0) return;
			long ffh = ((C_Form)THIS.hard_link.Obj).F_in_process_count;
			try
			{
				((C_Form)THIS.hard_link.Obj.write).F_in_process_count = ((C_Form)THIS.hard_link.Obj).F_in_process_count + (1);
				C_AL4_form.M_Process_all_form_messages(((C_Form)THIS.hard_link.Obj).F_Handle);
			}
			finally { ((C_Form)THIS.hard_link.Obj.write).F_in_process_count = ffh; }
		}

		/// <summary>
		/// Like M_Process, but allows nesting up to X_Level pumps; a negative X_Level never blocks.
		/// Example: with X_Level 1 a second pump may start because 1 &gt; 1 is false, while a third
		/// is refused because 2 &gt; 1.
		/// </summary>
		public virtual void M_Process_level(long X_Level)
		{
			if (((C_Form)THIS.hard_link.Obj).F_in_process_count > X_Level && X_Level >= 0) return;
			long ffh = ((C_Form)THIS.hard_link.Obj).F_in_process_count;
			try
			{
				((C_Form)THIS.hard_link.Obj.write).F_in_process_count = ((C_Form)THIS.hard_link.Obj).F_in_process_count + (1);
				C_AL4_form.M_Process_all_form_messages(((C_Form)THIS.hard_link.Obj).F_Handle);
			}
			finally { ((C_Form)THIS.hard_link.Obj.write).F_in_process_count = ffh; }
		}

		public virtual void M_ready(string X_Result_to_set)
		{
		}

		public virtual string M_Show_modal(AL4.Ref_obj X_Parent)
		{
			string result = "";
			return result;
		}

		public virtual void M_Get_info()
		{
		}

		public virtual string M_version_layout()
		{
			string result = "";
			return result;
		}

		public virtual void M_Invalidate()
		{
			C_AL4_form.M_Invalidate_form(((C_Form)THIS.hard_link.Obj).F_Handle);
		}

		/// <summary>
		/// Fits the form's height to its content. Columns are laid out at the current client size.
		/// The lowest bottom among columns of layouts 0 to 3 is taken, and the heights of layout-4
		/// columns are added on. The client height is set to that total plus 4; if the outer height
		/// did not change, the outer height is set to the total plus 20.
		/// </summary>
		public virtual void M_Auto_height()
		{
			double tji = 0;
			long hvc = 0;
			string asg = "";
			double tp_b = 0;
			AL4.Ref_obj isc = C_Geometry.St_rect.New();
			AL4.Ref_obj tci = C_Geometry.St_rect.New();
			double f_rr = 0;
			double phiz_0 = 0;
			try
			{
				((C_Form)THIS.hard_link.Obj.write).F_want_height = 0;
				C_Form.M_Do_adjust_columns(THIS.hard_link, C_AL4_form.M_Points(THIS.Do.M_Client_width()), C_AL4_form.M_Points(THIS.Do.M_Client_height()));
				tji = 0;
				int tdo_8 = ((C_Form)THIS.hard_link.Obj).F_columns.Count;
				int fyf = 0;
				while (fyf < tdo_8)
				{
					hvc = ((C_Form)THIS.hard_link.Obj).F_columns.get_int(fyf);
					// Each column's alias is replaced for a moment by "#" and its index, so the
					// alias lookups below resolve to this index even when aliases repeat or are
					// empty. The real alias is restored in finally.
					asg = "#" + AL4.AL4_system.Str(fyf);
					string peb = ((C_Form)THIS.hard_link.Obj).F_aliases.get_str(fyf);
					try
					{
						((C_Form)THIS.hard_link.Obj.write).F_aliases.set_str(fyf, asg);
						tp_b = 0;
						byte l_0 = THIS.Do.M_Column_layout(asg);
						switch (l_0)
						{
							case 0:
							case 1:
							case 2:
								// F_last_c is cleared before M_Do_adjust_controls, so a value set
								// afterwards came from that adjustment. A last control that is not
								// a separator gives its bottom plus 8; otherwise the column's top
								// in pixels plus 4 is used.
								AL4.AL4_object.Object_assign_hard(ref ((C_Form)THIS.hard_link.Obj.write).F_last_c, C_Control.NoneObj_C_Control.hard_link.Obj);
								bool hdk_1 = ((C_Form)THIS.hard_link.Obj).F_in_construct;
								try
								{
									((C_Form)THIS.hard_link.Obj.write).F_in_construct = false;
									C_Form.M_Do_adjust_controls(THIS.hard_link, hvc);
								}
								finally { ((C_Form)THIS.hard_link.Obj.write).F_in_construct = hdk_1; }
								if (!AL4.AL4_system.Is_none(((C_Form)THIS.hard_link.Obj).F_last_c) && AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(((C_Form)THIS.hard_link.Obj).F_last_c, C_Separator.NoneObj_C_Separator.hard_link)))
								{
									AL4.AL4_object.Object_assign_hard(ref isc, ((C_Control)((C_Form)THIS.hard_link.Obj).F_last_c.Obj).Do.M_Bounds().Obj);
									isc.Ref_dec_hard();
									tp_b = C_Geometry.M_Bottom(isc) + (8);
								}
								else
								{
									tp_b = C_AL4_form.M_Pixels(C_AL4_form.M_Get_column_pos_pixels(hvc, "Top")) + (4);
								}
								if (tp_b > tji)
								{
									tji = tp_b;
								}
								break;
							case 3:
								byte[] tle_18 = new byte[2];
								tle_18[0] = 5;
								tle_18[1] = 6;
								// Layout-3 columns use the same last-control measure only when
								// their controls layout is 5 or 6; others use the column's own top
								// plus height.
								if (AL4.AL4_system.ArrayContains(tle_18, THIS.Do.M_Column_controls_layout(asg)))
								{
									AL4.AL4_object.Object_assign_hard(ref ((C_Form)THIS.hard_link.Obj.write).F_last_c, C_Control.NoneObj_C_Control.hard_link.Obj);
									bool hdk_2 = ((C_Form)THIS.hard_link.Obj).F_in_construct;
									try
									{
										((C_Form)THIS.hard_link.Obj.write).F_in_construct = false;
										C_Form.M_Do_adjust_controls(THIS.hard_link, hvc);
									}
									finally { ((C_Form)THIS.hard_link.Obj.write).F_in_construct = hdk_2; }
									if (!AL4.AL4_system.Is_none(((C_Form)THIS.hard_link.Obj).F_last_c) && AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(((C_Form)THIS.hard_link.Obj).F_last_c, C_Separator.NoneObj_C_Separator.hard_link)))
									{
										AL4.AL4_object.Object_assign_hard(ref tci, ((C_Control)((C_Form)THIS.hard_link.Obj).F_last_c.Obj).Do.M_Bounds().Obj);
										tci.Ref_dec_hard();
										tp_b = C_Geometry.M_Bottom(tci) + (8);
									}
									else
									{
										tp_b = C_AL4_form.M_Pixels(C_AL4_form.M_Get_column_pos_pixels(hvc, "Top")) + (4);
									}
								}
								else
								{
									tp_b = C_AL4_form.M_Pixels(C_AL4_form.M_Get_column_pos_pixels(hvc, "Top"));
									tp_b += C_AL4_form.M_Pixels(C_AL4_form.M_Get_column_pos_pixels(hvc, "Height"));
								}
								if (tp_b > tji)
								{
									tji = tp_b;
								}
								break;
							case 4:
								// Layout-4 heights are summed rather than compared, and the sum is
								// added to the largest bottom afterwards.
								f_rr += THIS.Do.M_Column_height(asg);
								break;
						}
					}
					finally { ((C_Form)THIS.hard_link.Obj.write).F_aliases.set_str(fyf, peb); }
					fyf++;
				}
				// Example: a largest bottom of 300 and one layout-4 column of height 50 give 350.
				// The client height asked for is then 354, with 370 as the outer fallback.
				tji += f_rr;
				if (tji > 0)
				{
					phiz_0 = THIS.Do.M_Height();
					THIS.Do.M_Set_client_size(THIS.Do.M_Client_width(), tji + (4), 1);
					if (C_Mathematics.M_Near(THIS.Do.M_Height(), phiz_0))
					{
						// Width -1 keeps the current width, since M_Set_size treats values of 0 or
						// less as no change.
						THIS.Do.M_Set_size(-1, tji + (20), 2);
					}
				}
			}
			finally
			{
				isc.Discard_struct();
				tci.Discard_struct();
			}
		}

		public virtual void M_decorate_ask_message_dialog(AL4.Ref_obj X_d)
		{
		}

		public virtual void M_Make_tool_window(bool X_Yes)
		{
			C_AL4_form.M_Make_form_tool_window(((C_Form)THIS.hard_link.Obj).F_Handle, X_Yes);
		}

		/// <summary>
		/// Compares object identity with the screen's F_Main_form_.
		/// </summary>
		public virtual bool M_Is_main_form()
		{
			bool result = false;
			result = ((C_Screen)((C_Form)THIS.hard_link.Obj).F_Screen_.Obj).F_Main_form_.Obj == THIS.hard_link.Obj;
			return result;
		}

		public virtual void M_Set_form_progress(long X_Value)
		{
			C_AL4_form.M_Set_window_taskbar_button_progress(THIS.hard_link, X_Value);
		}
	}
}
