/*
 * Drives the collage viewer's periodic work and keeps its image list in step with the current
 * directory. M_timer handles every timer tick. A tick from F_Timer_gif advances the animated GIF
 * frame. Other ticks apply pending wheel deltas, run the auto-show advance, extend the collage
 * layout, trigger rescans, remove finished loader threads, start hover scrolling and select by
 * mouse. M_do_scroll_by_timer performs one hover-scroll step on F_Timer_2 and stops it when no
 * scroll button is active. M_rescan_dir builds a sorted file list for F_Current_dir from a
 * catalog, a background C_Rescan_dir scanner or a direct listing, then adds new images to
 * F_All_images and drops vanished ones.
 */
namespace AL4_project {
#pragma warning disable 109 // Je třeba explicitně uvést new.
public partial class Methods_C_Collage_viewer : Methods_C_Form { // Generated C# from AL4C source.


	/// <summary>
	/// M_sender() decides the branch: F_Timer_gif goes to the GIF branch, and F_Timer_1 and
	/// F_Timer_2 go to the shared branch. Recursion_counter is raised before the try and lowered in
	/// its finally, so every exit keeps it balanced, including the early return after auto-space.
	/// </summary>
	public override void M_timer() {
		//$Timer {
		// Be prepared for recursive loops:
		if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
		AL4.AL4_system.Recursion_counter++;

		// Reference locals start as the None objects and struct locals as fresh values. Each is
		// released in the finally, so the early returns need no cleanup of their own.
		AL4.Ref_obj X_gif = C_Gif.NoneObj_C_Gif.hard_link;
		long X_dur = 0;
		double X_delta = 0;
		double X_diff = 0;
		AL4.Ref_obj X_now = C_Date_time.St_date_time.New();
		AL4.Ref_obj X_img = C_Image.NoneObj_C_Image.hard_link;
		double X_diff_clc = 0;
		AL4.Ref_obj X_d_clc = C_Date_time.St_date_time.New();
		AL4.Ref_obj Did = C_Thread.NoneObj_C_Thread.hard_link;
		bool X_update = false;
		AL4.Ref_obj X_pos1 = C_Geometry.St_point.New();
		AL4.Ref_obj X_pos2 = C_Geometry.St_point.New();
		AL4.Ref_obj X_bnds = C_Geometry.St_rect.New();
		AL4.Ref_obj X_mc = C_Geometry.St_point.New();
		AL4.Ref_obj X_time = C_Date_time.St_date_time.New();
		try {
		if (object.ReferenceEquals(THIS.Do.M_sender().Obj, ((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_gif.Obj)) { 
			//  gif frames change:
			AL4.AL4_object.Object_assign_hard(ref X_gif, ((C_Image)THIS.Do.M_Current_image().Obj).F_Gif.Obj);
			// Wraps to frame 0 after the last frame. With 5 frames, M_Count()-1 is 4, so F_Frame 4
			// goes to 0 and F_Frame 2 goes to 3.
			if (((C_Gif)X_gif.Obj).F_Frame >= ((C_Gif)X_gif.Obj).Do.M_Count() - 1) ((C_Gif)X_gif.Obj).Do.M_Set_frame(0);
			else ((C_Gif)X_gif.Obj).Do.M_Set_frame(((C_Gif)X_gif.Obj).F_Frame + 1);
			// Allow 50 fps:
			X_dur = C_Sorting.M_Max1(((C_Gif)X_gif.Obj).Do.M_Duration(), 20);
			// The interval is at least 20 ms, so a 10 ms frame duration still ticks every 20 ms.
			// The interval is only set when it differs from the current one.
			if (((C_Timer)((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_gif.Obj).F_Interval != X_dur) ((C_Timer)((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_gif.Obj).Do.M_Set_interval(X_dur);
			((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();
		} else {
			// The pending wheel delta is zeroed before M_apply_wheel, so the same delta is not
			// applied twice. This runs on every non-GIF tick, even while F_handling_timer is set.
			if (!C_Mathematics.M_Near(((C_Collage_viewer)THIS.hard_link.Obj).F_delta_wheel, 0)) {
				// Got it from mouse wheel:
				X_delta = ((C_Collage_viewer)THIS.hard_link.Obj).F_delta_wheel;
				((C_Collage_viewer)THIS.hard_link.Obj.write).F_delta_wheel = 0;
				THIS.Do.M_apply_wheel(X_delta);
			}
			if (((C_Collage_viewer)THIS.hard_link.Obj).F_handling_timer) {
				// Prohibit recursion:
			} else {
				// The old flag value is saved and restored in finally rather than cleared. A
				// nested call therefore leaves an outer handler's true flag intact.
				bool X_File136_Line313 = ((C_Collage_viewer)THIS.hard_link.Obj).F_handling_timer;
				try {
					((C_Collage_viewer)THIS.hard_link.Obj.write).F_handling_timer = true;
					// Auto space:
					if (object.ReferenceEquals(THIS.Do.M_sender().Obj, ((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_1.Obj)) {
						// F_Timer_1 stops at the start of its own tick. Each path it can reach
						// below calls M_Activate_timer_1 again, but an exception in between leaves
						// it stopped.
						THIS.Do.M_Deactivate_timer_1();
					}
					// When M_Handle_timer returns true, the rest of this tick's work is skipped.
					if (((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Handle_timer()) {
						THIS.Do.M_Activate_timer_1();
					}
					// Acceleration of the holding function key:
					else if (object.ReferenceEquals(THIS.Do.M_sender().Obj, ((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_2.Obj)) {
						// It may break also while executing some keyboard function, but SO WHAT - not so important:
						if (THIS.Do.M_do_scroll_by_timer()) {
						} else {
							((C_Timer)((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_2.Obj).Do.M_Set_active(false);
							// M_do_scroll_by_timer returned false (no active button, no step, or
							// F_top_y unchanged), so F_Timer_2 stops and F_Timer_1 takes over.
							THIS.Do.M_Activate_timer_1();
						}
					} else {
						// The auto-show advance needs both F_auto_space and F_Show_1, and
						// F_exposition ms since F_last_time_space. With F_exposition 3000 and 3200
						// ms elapsed, key 32 is handled and the tick ends at the return below.
						if (((C_Collage_viewer)THIS.hard_link.Obj).F_auto_space && ((C_Collage_viewer)THIS.hard_link.Obj).F_Show_1) {
							X_diff = 0;
							AL4.AL4_object.Object_assign_hard(ref X_now, C_Date_time.M_Now().Obj);
							X_now.Ref_dec_hard();
							X_diff = C_Date_time.M_Milliseconds_diff(X_now, ((C_Collage_viewer)THIS.hard_link.Obj).F_last_time_space);
							if (X_diff >= ((C_Collage_viewer)THIS.hard_link.Obj).F_exposition) {
								bool X_File136_Line341 = ((C_Collage_viewer)THIS.hard_link.Obj).F_auto_space;
								try {
									((C_Collage_viewer)THIS.hard_link.Obj.write).F_auto_space = false;
									// F_auto_space is false only for the duration of this call,
									// and finally restores it even if the key handler throws.
									THIS.Do.M_do_key_special(32);
								}
								finally {
									((C_Collage_viewer)THIS.hard_link.Obj.write).F_auto_space = X_File136_Line341;
								}
								THIS.Do.M_Activate_timer_1();
								((C_Collage_viewer)THIS.hard_link.Obj.write).F_last_frame_auto_space = ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_frame;
								// Returns before collage building, rescanning, thread removal and
								// mouse selection. F_last_frame_auto_space records the frame the
								// advance left on.
								return;
							}
						}
						// Process x images for y milliseconds, without using additional
						//   processors, exclude too long processes, relate count of
						//   processed images directly to speed of milliseconds:
						for (int X_for7 = 0, X_for8 = (int)(((C_Collage_viewer)THIS.hard_link.Obj).F_next_to_collage - 1 + 1); X_for7 < X_for8; X_for7 += 1) {
							// Scans images 0 to F_next_to_collage-1 and moves F_next_to_collage
							// back to the first image whose F_Pos has zero or negative width or
							// height. With F_next_to_collage 10 and image 4 unplaced, it becomes
							// 4.
							AL4.AL4_object.Object_assign_hard(ref X_img, ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj(X_for7).Obj);
							if (((C_Geometry.St_rect)((C_Image)X_img.Obj).F_Pos.Obj).f_Width <= 0 || ((C_Geometry.St_rect)((C_Image)X_img.Obj).F_Pos.Obj).f_Height <= 0) {
								((C_Collage_viewer)THIS.hard_link.Obj.write).F_next_to_collage = X_for7;
								break;
							}
						}
						// While images remain to be laid out, this tick extends the collage. A
						// rescan is considered only once every image is placed.
						if (((C_Collage_viewer)THIS.hard_link.Obj).F_next_to_collage < ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count) {
							THIS.Do.M_build_collage();
						} else {
							X_diff_clc = 0;
							AL4.AL4_object.Object_assign_hard(ref X_d_clc, C_Date_time.M_Now().Obj);
							X_d_clc.Ref_dec_hard();
							X_diff_clc = C_Date_time.M_Milliseconds_diff(X_d_clc, ((C_Collage_viewer)THIS.hard_link.Obj).F_last_time_call_rescan_dir);
							if (((C_Collage_viewer)THIS.hard_link.Obj).F_need_cat) {
								// With F_need_cat, a rescan runs if more than 200 +
								// F_next_to_collage ms have passed since the last one, or if
								// F_dir_q holds entries. With 500 placed images the gap is 700 ms.
								if (X_diff_clc > 200 + ((C_Collage_viewer)THIS.hard_link.Obj).F_next_to_collage || ((C_Collage_viewer)THIS.hard_link.Obj).F_dir_q.Count > 0 || ((C_Collage_viewer)THIS.hard_link.Obj).F_next_to_collage < ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count) {
									THIS.Do.M_rescan_dir(false);
									// M_rescan_dir may add unplaced images, so layout resumes
									// immediately.
									if (((C_Collage_viewer)THIS.hard_link.Obj).F_next_to_collage < ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count) THIS.Do.M_build_collage();
									// Is checked above, with F_dir_q.Count and F_next_to_collage:
									AL4.AL4_object.Object_assign_hard(ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_last_time_call_rescan_dir, C_Date_time.M_Now().Obj);
									((C_Collage_viewer)THIS.hard_link.Obj).F_last_time_call_rescan_dir.Ref_dec_hard();
								}
							}
						}
						// Reverse, because of deletions:
						for (int X_for9 = (int)AL4.AL4_system.imin(((C_Collage_viewer)THIS.hard_link.Obj).F_Loading.Count - 1, ((C_Collage_viewer)THIS.hard_link.Obj).F_Loading.Count - 1), X_for10 = 0 - 1; X_for9 > X_for10; X_for9 -= 1) {
							// Walks F_Loading from the end so Delete does not shift indexes still
							// to be visited. Each ended thread is removed, and X_update forces a
							// repaint below.
							AL4.AL4_object.Object_assign_hard(ref Did, ((C_Collage_viewer)THIS.hard_link.Obj).F_Loading.get_obj(X_for9).Obj);
							if (((C_Thread)Did.Obj).Do.M_Ended()) {
								((C_Collage_viewer)THIS.hard_link.Obj).F_Loading.Delete(X_for9);
								X_update = true;
							}
						}
						AL4.AL4_object.Object_assign_hard(ref X_pos1, THIS.Do.M_mouse().Obj);
						X_pos1.Ref_dec_hard();
						AL4.AL4_object.Object_assign_hard(ref X_pos2, THIS.Do.M_mouse().Obj);
						X_pos2.Ref_dec_hard();
						// Hover scrolling applies in collage mode (F_Show_1 false) with a scroll
						// button active. Scrolling up needs F_top_y > 0 and the mouse in PB's top
						// quarter. Scrolling down needs content of at least PB's height and the
						// mouse in the bottom quarter; for height 800, that means y < 200 or y >
						// 600.
						if (!((C_Collage_viewer)THIS.hard_link.Obj).F_Show_1 && THIS.Do.M_active_scroll_button() >= 0) {
							if(
							((((C_Collage_viewer)THIS.hard_link.Obj).F_top_y > 0 && ((C_Geometry.St_point)X_pos1.Obj).f_Y < AL4.AL4_system.Safe_div(((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height(), 4)) 
							  || (((C_Collage_viewer)THIS.hard_link.Obj).F_bottom_y - ((C_Collage_viewer)THIS.hard_link.Obj).F_top_y >= C_Canvas.M_Points_to_pixels(((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height()) 
							  && ((C_Geometry.St_point)X_pos2.Obj).f_Y > ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height() - AL4.AL4_system.Safe_div(((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height(), 4))))
							{
								((C_Collage_viewer)THIS.hard_link.Obj.write).F_Scrolling = true;
								if (!((C_Timer)((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_2.Obj).Do.M_Active()) {
									// This runs only when F_Timer_2 is idle, so one
									// M_Time_BeginPrecision is matched by the M_Time_EndPrecision
									// with the same interval in M_do_scroll_by_timer.
									// F_rest_to_erase starts at 28.
									C_AL4_form.M_Time_BeginPrecision(((C_Timer)((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_2.Obj).F_Interval);
									((C_Collage_viewer)THIS.hard_link.Obj.write).F_rest_to_erase = 7 * 4;
									((C_Timer)((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_2.Obj).Do.M_Set_active(true);
								}
							}
						}
						THIS.Do.M_Activate_timer_1();
						// Is not auto-show and some image is loaded after exiting the current -
						//   its update is needed.
						AL4.AL4_object.Object_assign_hard(ref X_bnds, THIS.Do.M_Bounds().Obj);
						X_bnds.Ref_dec_hard();
						AL4.AL4_object.Object_assign_hard(ref X_mc, C_Form.M_Mouse_cur().Obj);
						X_mc.Ref_dec_hard();
						// Repaints when a loader thread ended, or in single-image view without
						// F_paint_fit when the M_Mouse_cur point lies outside M_Bounds.
						if (X_update || (((C_Collage_viewer)THIS.hard_link.Obj).F_Show_1 && !((C_Collage_viewer)THIS.hard_link.Obj).F_paint_fit && !C_Geometry.M_Contains(X_bnds, X_mc)))
						{
							((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();
						}
						// Mouse selection waits until no scroll, button press or drag is in
						// progress and more than 200 ms have passed since F_prev_pos_time.
						if (!((C_Collage_viewer)THIS.hard_link.Obj).F_Scrolling && !((C_Collage_viewer)THIS.hard_link.Obj).F_lmb_down && !((C_Collage_viewer)THIS.hard_link.Obj).F_rmb_down && !((C_Collage_viewer)THIS.hard_link.Obj).F_dragging) {
							AL4.AL4_object.Object_assign_hard(ref X_time, C_Date_time.M_Now().Obj);
							X_time.Ref_dec_hard();
							if (C_Date_time.M_Milliseconds_diff(X_time, ((C_Collage_viewer)THIS.hard_link.Obj).F_prev_pos_time) > 200) {
								THIS.Do.M_select_by_mouse();
							}
						}
					}
				}
				finally {
					((C_Collage_viewer)THIS.hard_link.Obj.write).F_handling_timer = X_File136_Line313;
				}
			}
		}
		}
		catch (AL4.TooDeepRecursionException TooDee) {
			AL4.AL4_system.Any_exception(TooDee);
			// At Recursion_counter 1 the error is only reported. At deeper levels it is rethrown
			// so the whole nested chain unwinds.
			if (AL4.AL4_system.Recursion_counter > 1) throw;
		}
		finally {
			AL4.AL4_system.Recursion_counter--;
			X_gif.Ref_dec_hard(); // Function-level slot.
			X_now.Discard_struct();
			X_img.Ref_dec_hard(); // Function-level slot.
			X_d_clc.Discard_struct();
			Did.Ref_dec_hard(); // Function-level slot.
			X_pos1.Discard_struct();
			X_pos2.Discard_struct();
			X_bnds.Discard_struct();
			X_mc.Discard_struct();
			X_time.Discard_struct();
		}
		//} Timer
	}

	// Returns from $M_do_scroll_by_timer:
	public virtual bool M_do_scroll_by_timer() {
		// Performs one hover-scroll step and returns true only when PB was actually scrolled.
		bool X_return = false;
		double X_d = 0;
		AL4.Ref_obj X_now = C_Date_time.St_date_time.New();
		AL4.Ref_obj X_now2 = C_Date_time.St_date_time.New();
		double X_hy = 0;
		long X_r = 0;
		double X_dd = 0;
		try {
		// With no active button but F_Scrolling still set, scrolling ends: F_Timer_2 stops, the
		// precision period begun in M_timer closes with the same interval, and false is returned.
		if (THIS.Do.M_active_scroll_button() < 0 && ((C_Collage_viewer)THIS.hard_link.Obj).F_Scrolling) {
			((C_Timer)((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_2.Obj).Do.M_Set_active(false);
			((C_Collage_viewer)THIS.hard_link.Obj.write).F_Scrolling = false;
			C_AL4_form.M_Time_EndPrecision(((C_Timer)((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_2.Obj).F_Interval);
			return X_return;
		}
		// Experimental, intensity:
		X_d = ((C_Collage_viewer.St_scroll_button)((C_Collage_viewer)THIS.hard_link.Obj).F_buttons.get_obj((int)(THIS.Do.M_active_scroll_button())).Obj).f_Dir * 4;
		// According also to timer frequency:
		AL4.AL4_object.Object_assign_hard(ref X_now, C_Date_time.M_Now().Obj);
		X_now.Ref_dec_hard();
		// The base step is the button's f_Dir times 4. If the previous step was within 500 ms, it
		// is scaled by the elapsed ms / 16: f_Dir 1 with 32 ms gives 4 * 32 / 16 = 8. After a
		// longer pause the plain base step is used.
		if (C_Date_time.M_Milliseconds_diff(X_now, ((C_Collage_viewer)THIS.hard_link.Obj).F_time_scrolled) <= 500) {
			AL4.AL4_object.Object_assign_hard(ref X_now2, C_Date_time.M_Now().Obj);
			X_now2.Ref_dec_hard();
			X_d = AL4.AL4_system.Safe_div(X_d * C_Date_time.M_Milliseconds_diff(X_now2, ((C_Collage_viewer)THIS.hard_link.Obj).F_time_scrolled), 16);
		} 
		// F_time_scrolled is stamped at each step that gets this far, so the next step measures
		// its own gap.
		AL4.AL4_object.Object_assign_hard(ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_time_scrolled, C_Date_time.M_Now().Obj);
		((C_Collage_viewer)THIS.hard_link.Obj).F_time_scrolled.Ref_dec_hard();
		// Experimental:
		if (C_Mathematics.M_Near(X_d, 0)) {
			return X_return;
		}
		// While thumbs are still loading, F_time_scrolled is replaced by a new St_date_time value
		// instead of the current time. The next step's gap is then measured from that value.
		if (!((C_Collage_viewer)THIS.hard_link.Obj).F_all_thumbs_are_loaded) AL4.AL4_object.Object_assign_hard(ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_time_scrolled, C_Date_time.St_date_time.New().Obj);
		// Prohibit sudden jumps, what could happen temporarily while thumbs are not
		//   loaded and after them all displayed:
		if (C_Mathematics.M_abs(X_d) <= 1 || ((C_Collage_viewer)THIS.hard_link.Obj).F_all_thumbs_are_loaded) {
			// The view moves only when |step| <= 1 or all thumbs are loaded. F_top_y is then
			// clamped to 0..F_bottom_y minus PB height in pixels; bottom 3000 and height 800 allow
			// at most 2200.
			X_hy = ((C_Collage_viewer)THIS.hard_link.Obj).F_top_y;
			((C_Collage_viewer)THIS.hard_link.Obj.write).F_top_y = ((C_Collage_viewer)THIS.hard_link.Obj).F_top_y + X_d;
			if (((C_Collage_viewer)THIS.hard_link.Obj).F_top_y < 0) ((C_Collage_viewer)THIS.hard_link.Obj.write).F_top_y = 0;
			else if (((C_Collage_viewer)THIS.hard_link.Obj).F_top_y > ((C_Collage_viewer)THIS.hard_link.Obj).F_bottom_y - C_Canvas.M_Points_to_pixels(((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height()))
				((C_Collage_viewer)THIS.hard_link.Obj.write).F_top_y = ((C_Collage_viewer)THIS.hard_link.Obj).F_bottom_y - C_Canvas.M_Points_to_pixels(((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height());
			// X_hy holds the old offset. Nothing scrolls when clamping left F_top_y where it was.
			if (!C_Mathematics.M_Near(((C_Collage_viewer)THIS.hard_link.Obj).F_top_y, X_hy)) {
				if (((C_Collage_viewer)THIS.hard_link.Obj).F_top_y < X_hy) {
					X_r = ((C_Collage_viewer)THIS.hard_link.Obj).F_rest_to_erase;
				} else {
					X_r = ((C_Collage_viewer)THIS.hard_link.Obj).F_rest_to_erase;
				}
				// Prohibits too much erasing by the tick even under moment of timer - 
				//   wiring up to size of area so that PB is not too much resized and when
				//   it is, then returns:
				bool X_File137_Line380 = ((C_Collage_viewer)THIS.hard_link.Obj).F_scrolling_vertical;
				try {
					((C_Collage_viewer)THIS.hard_link.Obj.write).F_scrolling_vertical = true;
					// The erase amount starts at F_rest_to_erase. While F_Scrolling it gets 20
					// more, otherwise it is raised to at least 10, so 28 while scrolling gives 48.
					// F_scrolling_vertical is true only during M_Scroll.
					X_dd = X_r;
					// How many backgrounds we erase:
					if (((C_Collage_viewer)THIS.hard_link.Obj).F_Scrolling) {
						X_dd += 20;
					} else {
						X_dd = C_Sorting.M_Maximum_of_two_values(X_dd, 10);
					}
					// The core:
					((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Scroll(0, -(long)(System.Math.Truncate(((C_Collage_viewer)THIS.hard_link.Obj).F_top_y - X_hy)), 0, C_Canvas.M_Points_to_pixels(X_dd));
					// M_Scroll shifted PB by minus the truncated change of F_top_y: 100.0 to 108.7
					// scrolls by -8.
					X_return = true;
				}
				finally {
					((C_Collage_viewer)THIS.hard_link.Obj.write).F_scrolling_vertical = X_File137_Line380;
				}
			}
			((C_Collage_viewer)THIS.hard_link.Obj.write).F_Scrolling = true;
		}
		// False here means a too-large step while thumbs load, or an unchanged F_top_y.
		return X_return;
		}
		finally {
			X_now.Discard_struct();
			X_now2.Discard_struct();
		}
	}

	// Returns from $M_rescan_dir:
	public virtual void M_rescan_dir(bool/* &UI */ X_Initial) {
		// Refreshes F_All_images from F_Current_dir and rebuilds the collage when the list
		// changed.
		System.Collections.Generic.List<AL4.ArrayAny> X_wa = AL4.ArrayAny.allocate_list_temps();
		long X_cvr = 0;
		AL4.DynAStr X_cv1 = new AL4.DynAStr();
		string X_str_temp_1 = "";
		bool X_changed = false;
		AL4.Ref_obj X_image = C_Image.NoneObj_C_Image.hard_link;
		AL4.Ref_obj X_ai = C_Image.NoneObj_C_Image.hard_link;
		try {
		// Repeat rescans of the same directory rotate through F_all_dir, wrapping after the last
		// entry. With 3 entries and the current at index 2, X_cvr is 3 and wraps to 0. A dir
		// missing from F_all_dir gives IndexOf -1, so index 0.
		if (((C_Collage_viewer)THIS.hard_link.Obj).F_Current_dir.Equals(((C_Collage_viewer)THIS.hard_link.Obj).F_last_rescanned) && ((C_Collage_viewer)THIS.hard_link.Obj).F_all_dir.Count > 0) {
			X_cvr = ((C_Collage_viewer)THIS.hard_link.Obj).F_all_dir.IndexOf(((C_Collage_viewer)THIS.hard_link.Obj).F_Current_dir) + 1;
			if (X_cvr >= ((C_Collage_viewer)THIS.hard_link.Obj).F_all_dir.Count) X_cvr = 0;
			((C_Collage_viewer)THIS.hard_link.Obj.write).F_Current_dir = ((C_Collage_viewer)THIS.hard_link.Obj).F_all_dir.get_str((int)X_cvr);
		}
		((C_Collage_viewer)THIS.hard_link.Obj.write).F_last_rescanned = ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_dir;
		// An empty F_Current_dir leaves the image list untouched.
		if ("".Equals(((C_Collage_viewer)THIS.hard_link.Obj).F_Current_dir)) return;
		X_cv1.Delete_range(0, 2147483647);
		// Entries from M_Read_catalog are tried first. The directory listing below is used only
		// when they are empty.
		THIS.Do.M_Read_catalog(X_cv1);
		if (((C_Collage_viewer)THIS.hard_link.Obj).F_need_cat && X_cv1.Count == 0 && C_Collage_viewer.M_USE_THREADS2()) {
			// With F_need_cat, threads enabled and no catalog entries, a new scanner starts in
			// three cases: on the initial call, when neither F_scanner nor F_wait is set, or when
			// F_wait is for another path. F_wait receives F_Current_dir so later calls can compare
			// paths.
			if (X_Initial || (AL4.AL4_system.Is_none(((C_Collage_viewer)THIS.hard_link.Obj).F_wait) && AL4.AL4_system.Is_none(((C_Collage_viewer)THIS.hard_link.Obj).F_scanner)) || (!AL4.AL4_system.Is_none(((C_Collage_viewer)THIS.hard_link.Obj).F_wait) && !((C_Collage_viewer)THIS.hard_link.Obj).F_Current_dir.Equals(((C_Rescan_dir)((C_Collage_viewer)THIS.hard_link.Obj).F_wait.Obj).F_Path))) {
				AL4.AL4_object.Object_assign_hard(ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_scanner, C_Rescan_dir.New().Obj);
				// Spawn threads:
				((C_Rescan_dir)((C_Collage_viewer)THIS.hard_link.Obj).F_scanner.Obj.write).F_Path = ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_dir;
				((C_Thread)((C_Collage_viewer)THIS.hard_link.Obj).F_scanner.Obj).Do.CONSTRUCT();
				AL4.AL4_object.Object_assign_hard(ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_wait, AL4.AL4_system.As_obj(((C_Rescan_dir)((C_Collage_viewer)THIS.hard_link.Obj).F_scanner.Obj).Do.M_Run(), C_Rescan_dir.NoneObj_C_Rescan_dir.hard_link).Obj);
				((C_Rescan_dir)((C_Collage_viewer)THIS.hard_link.Obj).F_wait.Obj.write).F_Path = ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_dir;
				// Informative output:
				if (((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count == 0) {
					((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Set_caption(((C_Collage_viewer)THIS.hard_link.Obj).F_Program_name + " - " + ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_dir + " ... scanning");
					{
						// M_Process runs for at most 150 ms. Only the E_Limit_exceeded carrying
						// this limit's id is swallowed; others propagate, and dismiss_limit always
						// removes the limit.
						int X_71_ID = AL4.AL4_system.limit_by_time(150, 0);
						try {
							THIS.Do.M_Process();
						} catch (AL4.E_Limit_exceeded X_71a) {
							if (X_71a.id != X_71_ID) throw;
						}
						finally {
							AL4.AL4_system.dismiss_limit(X_71_ID);
						}
					}
				}
				THIS.Do.M_Activate_timer_1();
				// Returns without touching F_All_images; a later call collects the scanner's
				// F_Cat.
				return;
			} else if (!AL4.AL4_system.Is_none(((C_Collage_viewer)THIS.hard_link.Obj).F_wait) && AL4.AL4_system.Is_none(((C_Collage_viewer)THIS.hard_link.Obj).F_scanner)) {
				// F_wait is set without a scanner, so the call ends with no change.
				return;
			} else {
				// Here F_scanner is set, and F_wait, if set, is for this path. F_Cat is copied
				// into X_cv1, and both fields return to None so a later empty catalog starts a new
				// scan.
				for (int X_for4 = 0, X_for5 = ((C_Rescan_dir)((C_Collage_viewer)THIS.hard_link.Obj).F_scanner.Obj).F_Cat.Count; X_for4 < X_for5; X_for4 += 1) {
					X_str_temp_1 = ((C_Rescan_dir)((C_Collage_viewer)THIS.hard_link.Obj).F_scanner.Obj).F_Cat.get_str(X_for4);
					X_cv1.Add(X_str_temp_1);
				}
				AL4.AL4_object.Object_assign_hard(ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_scanner, C_Rescan_dir.NoneObj_C_Rescan_dir.hard_link.Obj);
				AL4.AL4_object.Object_assign_hard(ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_wait, C_Rescan_dir.NoneObj_C_Rescan_dir.hard_link.Obj);
			}
		} else if (X_cv1.Count == 0) {
			// Listing entries are prefixed with F_Current_dir plus a trailing separator to form
			// full paths.
			C_File_path.M_Catalog(((C_Collage_viewer)THIS.hard_link.Obj).F_Current_dir, X_cv1);
			for (int X_for6 = 0, X_for7 = X_cv1.Count; X_for6 < X_for7; X_for6 += 1) {
				X_str_temp_1 = X_cv1.get_str(X_for6);
				X_cv1.set_str(X_for6, C_String_functions.M_Trailing_slash(((C_Collage_viewer)THIS.hard_link.Obj).F_Current_dir) + X_str_temp_1);
			}
		}
		// Exclude dirs and unreadable files:
		// Reverse, because of deletions:
		for (int X_for9 = (int)AL4.AL4_system.imin(X_cv1.Count - 1, X_cv1.Count - 1), X_for10 = 0 - 1; X_for9 > X_for10; X_for9 -= 1) {
			// Drops entries ending in the path separator and files M_Can_load_file rejects. It
			// walks backward so deletions do not shift unvisited indexes.
			X_str_temp_1 = X_cv1.get_str(X_for9);
			if (C_String_functions.M_Ending(X_str_temp_1, C_String_functions.M_Path_sep())) X_cv1.Delete(X_for9);
			else if (!C_Additional_collage.M_Can_load_file(X_str_temp_1)) X_cv1.Delete(X_for9);
		}
		// Sorting:
		C_Sorting.M_Sort_str(AL4.FixAStr.new_FixAStr(X_wa, X_cv1, 0, X_cv1.Count - 1));//$with_fix_array
		// X_cv1 was sorted through a fixed-array view over all its entries, backed by the temp
		// lists in X_wa that the finally releases.
		for (int X_for8 = 0, X_for9 = X_cv1.Count; X_for8 < X_for9; X_for8 += 1) {
			X_str_temp_1 = X_cv1.get_str(X_for8);
			((C_Long_operation)THIS.Do.M_Long_operation().Obj).Do.M_Indicate(false);
			if (!C_String_functions.M_Ending(X_str_temp_1, C_String_functions.M_Path_sep())) {
				// Each path not yet in F_All_images (M_find_image < 0) becomes a new C_Image, is
				// appended, and is followed by M_move_to_same_subfolder. When F_Current_file is
				// empty, it takes the first such path.
				X_cvr = THIS.Do.M_find_image(X_str_temp_1);
				if (X_cvr < 0) {
					X_changed = true;
					AL4.AL4_object.Object_assign_hard(ref X_image, C_Image.New().Obj);
					((C_Image)X_image.Obj.write).F_File_path = X_str_temp_1;
					((C_Thread)X_image.Obj).Do.CONSTRUCT();
					((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Add(X_image);
					THIS.Do.M_move_to_same_subfolder();
					if ("".Equals(((C_Collage_viewer)THIS.hard_link.Obj).F_Current_file)) ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Current_file = X_str_temp_1;
				}
			}
		}
		// Exclude images no longer present in the dir:
		// Reverse, because of deletions:
		for (int X_for11 = (int)AL4.AL4_system.imin(((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count - 1, ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count - 1), X_for12 = 0 - 1; X_for11 > X_for12; X_for11 -= 1) {
			AL4.AL4_object.Object_assign_hard(ref X_ai, ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj(X_for11).Obj);
			((C_Long_operation)THIS.Do.M_Long_operation().Obj).Do.M_Indicate(false);
			// An image is dropped only when its folder equals the folder of X_cv1's first entry
			// and its path is absent from X_cv1. Images from other folders stay.
			if (C_File_path.M_Extract_path(X_cv1.get_str(0)).Equals(C_File_path.M_Extract_path(((C_Image)X_ai.Obj).F_File_path)) && X_cv1.IndexOf(((C_Image)X_ai.Obj).F_File_path) < 0) {
				X_changed = true;
				((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Delete(X_for11);
				((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj(X_for11).Obj).Do.M_Set_pos(C_Geometry.St_rect.New());
			}
		}
		// If no path was set above, F_Current_file falls back to the first image's path.
		if ("".Equals(((C_Collage_viewer)THIS.hard_link.Obj).F_Current_file)) {
			((C_Collage_viewer)THIS.hard_link.Obj.write).F_Current_file = ((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj(0).Obj).F_File_path;
		}
		// In collage mode the caption shows F_Viewing_dir, set from F_Current_dir when empty,
		// together with the image count.
		if (!((C_Collage_viewer)THIS.hard_link.Obj).F_Show_1) {
			if ("".Equals(((C_Collage_viewer)THIS.hard_link.Obj).F_Viewing_dir)) {
				((C_Collage_viewer)THIS.hard_link.Obj.write).F_Viewing_dir = ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_dir;
			}
			((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Set_caption(((C_Collage_viewer)THIS.hard_link.Obj).F_Program_name + " - " + ((C_Collage_viewer)THIS.hard_link.Obj).F_Viewing_dir + " [" + AL4.AL4_system.Localize_str[C_Collage_viewer.First_localize_item_C_Collage_viewer] + ":" + AL4.AL4_system.Str(((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count) + "]");
		}
		// The layout is rebuilt only when images were added or removed.
		if (X_changed) THIS.Do.M_build_collage();
		}
		catch (System.OutOfMemoryException OutOf) {
			AL4.AL4_system.Any_exception(OutOf);
			// Out-of-memory is reported, and rethrown only when Recursion_counter > 1.
			if (AL4.AL4_system.Recursion_counter > 1) throw;
		}
		finally {
			// Cleanup runs on every exit, including the early returns after starting or waiting
			// for a scanner.
			X_cv1.Clear();
			X_image.Ref_dec_hard(); // Function-level slot.
			X_ai.Ref_dec_hard(); // Function-level slot.
			AL4.ArrayAny.release_temp_lists(X_wa); // Fixed arrays
			// (Discard in finally to be conditional rather than just before each return.)
		}
	}
}

} // namespace: AL4_project
