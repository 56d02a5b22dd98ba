/*
 * Implements a progress window for a long-running operation. CONSTRUCT builds a text column
 * holding description, stage and progress controls, and a button column holding pause and cancel
 * buttons; DESTRUCT releases them. Callers report progress through M_in_progress, which shows the
 * window, sets stage and percent, and processes the operation form's messages unless the previous
 * call was very recent. M_Indicate hides the window and stamps the activity time that M_can_show
 * compares against, and button clicks set the F_Paused and F_Cancelled flags on the object. Every
 * overridden entry point checks the global AL4_system recursion counter against its limit,
 * increments it, and decrements it in a finally block.
 */
namespace AL4_project {

public class Methods_C_Long_operation : Methods_C_Form {
	/// <summary>
	/// Falls back to the NoneObj_C_Long_operation placeholder when no object is bound, so THIS is
	/// never null even after the parameterless constructor.
	/// </summary>
	public C_Long_operation THIS { get {
		if (This_obj==null) {
			return C_Long_operation.NoneObj_C_Long_operation;
		}
		return (C_Long_operation)This_obj;
	}}
	
	public Methods_C_Long_operation(C_Long_operation obj_this) {
		This_obj = obj_this;
	}
	public Methods_C_Long_operation() {
	}

	public virtual void M_before_CONSTRUCT() {}
	public override void CONSTRUCT() {
		base.CONSTRUCT();
		// The limit check runs before the increment and outside the try, so this exception is not
		// caught here but by the caller's guarded frame.
		if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) {
			throw new AL4.TooDeepRecursionException();
		}
		AL4.AL4_system.Recursion_counter=AL4.AL4_system.Recursion_counter+1;
		AL4.Ref_obj St_f_sizes_col = C_Form.St_sizes_col.New();
		AL4.Ref_obj St_sizes_col = C_Form.St_sizes_col.New();
		try {
			// Hook for subclasses; it runs before any column or control exists.
			THIS.Do.M_before_CONSTRUCT();
			// The text column gets a fresh sizes struct with f_Label set to 1, while the button
			// column below uses M_DEFAULT_SIZES.
			AL4.AL4_object.Object_assign_hard(ref St_f_sizes_col,C_Form.St_sizes_col.New().Obj);
			((C_Form.St_sizes_col)St_f_sizes_col.Obj.write).f_Label = 1;
			THIS.Do.M_new_column("COL_TEXT",0,(AL4.Ref_obj)(St_f_sizes_col));
			// Each control is created after its column, with the form's hard link as parent. The
			// description, pause, cancel and caption texts come from consecutive localized strings
			// at offsets 0, 1, 2 and 3 from First_localize_item_C_Long_operation.
			AL4.AL4_object.Object_assign_hard(ref ((C_Long_operation)THIS.hard_link.Obj.write).F_description,C_Label.M_New_label((AL4.Ref_obj)(THIS.hard_link),AL4.AL4_system.Localize_str[C_Long_operation.First_localize_item_C_Long_operation]).Obj);
			((C_Long_operation)THIS.hard_link.Obj).F_description.Ref_dec_hard();
			AL4.AL4_object.Object_assign_hard(ref ((C_Long_operation)THIS.hard_link.Obj.write).F_stage_details,C_Label.M_New_label((AL4.Ref_obj)(THIS.hard_link)," ").Obj);
			((C_Long_operation)THIS.hard_link.Obj).F_stage_details.Ref_dec_hard();
			AL4.AL4_object.Object_assign_hard(ref ((C_Long_operation)THIS.hard_link.Obj.write).F_progress,C_Progress.M_New_progress((AL4.Ref_obj)(THIS.hard_link),"PROGRESS").Obj);
			((C_Long_operation)THIS.hard_link.Obj).F_progress.Ref_dec_hard();
			AL4.AL4_object.Object_assign_hard(ref St_sizes_col,C_Form.M_DEFAULT_SIZES().Obj);
			St_sizes_col.Ref_dec_hard();
			THIS.Do.M_new_column("COL_BUTTONS",4,(AL4.Ref_obj)(St_sizes_col));
			AL4.AL4_object.Object_assign_hard(ref ((C_Long_operation)THIS.hard_link.Obj.write).F_pause,C_Button.M_New_button((AL4.Ref_obj)(THIS.hard_link),"PAUSE",AL4.AL4_system.Localize_str[1 + C_Long_operation.First_localize_item_C_Long_operation]).Obj);
			((C_Long_operation)THIS.hard_link.Obj).F_pause.Ref_dec_hard();
			AL4.AL4_object.Object_assign_hard(ref ((C_Long_operation)THIS.hard_link.Obj.write).F_cancel_operation,C_Button.M_New_button((AL4.Ref_obj)(THIS.hard_link),"CANCEL",AL4.AL4_system.Localize_str[2 + C_Long_operation.First_localize_item_C_Long_operation]).Obj);
			((C_Long_operation)THIS.hard_link.Obj).F_cancel_operation.Ref_dec_hard();
			THIS.Do.M_Set_size(250,114,0);
			THIS.Do.M_Set_caption(AL4.AL4_system.Localize_str[3 + C_Long_operation.First_localize_item_C_Long_operation]);
			// Runs last, after size and caption are set; the default implementation clears
			// F_Can_stop_long_operation.
			THIS.Do.M_after_CONSTRUCT();
		} catch (AL4.TooDeepRecursionException TooDeepExceptoion) {
			AL4.AL4_system.Any_exception(TooDeepExceptoion);
			// The counter still includes this level here because the finally has not run yet. A
			// value above 1 therefore means an outer guarded call exists, and the exception is
			// rethrown to it; only the outermost level swallows it after reporting.
			if (AL4.AL4_system.Recursion_counter>1) {
				//Next recursion level check
				throw;
			}
			return ;
		} finally {
			AL4.AL4_system.Recursion_counter=AL4.AL4_system.Recursion_counter-1;
			// The local structs are discarded on every exit path, including the early return from
			// the catch.
			St_f_sizes_col.Discard_struct();
			St_sizes_col.Discard_struct();
		}
	}

	public virtual void M_after_CONSTRUCT() {
		((C_Form)THIS.hard_link.Obj.write).F_Can_stop_long_operation = false;
	}
	public override void DESTRUCT() {
		if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) {
			throw new AL4.TooDeepRecursionException();
		}
		AL4.AL4_system.Recursion_counter=AL4.AL4_system.Recursion_counter+1;
		try {
		} finally {
			AL4.AL4_system.Recursion_counter=AL4.AL4_system.Recursion_counter-1;
			// This cleanup sits in the finally even though the try is empty. The controls are
			// reset to their None placeholders and F_last_indic is discarded before base.DESTRUCT,
			// so base cleanup runs last.
			AL4.AL4_object.Object_assign_hard(ref THIS.F_description,C_Label.NoneObj_C_Label);
			AL4.AL4_object.Object_assign_hard(ref THIS.F_stage_details,C_Label.NoneObj_C_Label);
			AL4.AL4_object.Object_assign_hard(ref THIS.F_progress,C_Progress.NoneObj_C_Progress);
			AL4.AL4_object.Object_assign_hard(ref THIS.F_pause,C_Button.NoneObj_C_Button);
			AL4.AL4_object.Object_assign_hard(ref THIS.F_cancel_operation,C_Button.NoneObj_C_Button);
			THIS.F_last_indic.Discard_struct();
			base.DESTRUCT();
		}
	}
	public virtual void M_Set_description( string X_D) {
		((C_Label)((C_Long_operation)THIS.hard_link.Obj).F_description.Obj).Do.M_Set_text(X_D);
	}
	public virtual void M_Set_stage( string X_D) {
		((C_Label)((C_Long_operation)THIS.hard_link.Obj).F_stage_details.Obj).Do.M_Set_text(X_D);
	}
	/// <summary>
	/// The value is truncated toward zero before it reaches the control, e.g. 42.9 becomes 42 and
	/// -0.5 becomes 0.
	/// </summary>
	public virtual void M_Set_progress( double X_P) {
		((C_Progress)((C_Long_operation)THIS.hard_link.Obj).F_progress.Obj).Do.M_Set_progress((long)System.Math.Truncate(X_P));
	}
	public override void M_click() {
		if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) {
			throw new AL4.TooDeepRecursionException();
		}
		AL4.AL4_system.Recursion_counter=AL4.AL4_system.Recursion_counter+1;
		try {
			int Switch_selector = -1;
			string Sender = THIS.Do.M_sender_alias();
			// Appending '\0' makes an empty alias yield '\0' instead of an index error. The first
			// character only narrows the choice and the full alias must still match, so "PAUSED"
			// selects nothing.
			switch ((Sender + '\0')[0]) {
				case ((char)'P'):
					if (Sender=="PAUSE") {
						Switch_selector = 0;
					}
					break;
				case ((char)'C'):
					if (Sender=="CANCEL") {
						Switch_selector = 1;
					}
					break;
			}
			// For PAUSE, F_Paused is true only while M_message runs and is cleared afterwards;
			// CANCEL sets F_Cancelled and hides the window.
			switch (Switch_selector) {
			case 0:
				((C_Long_operation)THIS.hard_link.Obj.write).F_Paused = true;
				THIS.Do.M_message(AL4.AL4_system.Localize_str[33 + C_Long_operation.First_localize_item_C_Long_operation]);
				((C_Long_operation)THIS.hard_link.Obj.write).F_Paused = false;
				break;
			case 1:
				((C_Long_operation)THIS.hard_link.Obj.write).F_Cancelled = true;
				THIS.Do.M_Hide();
				break;
			}
		} catch (AL4.TooDeepRecursionException TooDeepExceptoion) {
			AL4.AL4_system.Any_exception(TooDeepExceptoion);
			if (AL4.AL4_system.Recursion_counter>1) {
				//Next recursion level check
				throw;
			}
			return ;
		} finally {
			AL4.AL4_system.Recursion_counter=AL4.AL4_system.Recursion_counter-1;
		}
	}

	public virtual void M_Indicate( bool X_Proc) {
		long Proc_handle = 0;
		((C_Long_operation)THIS.hard_link.Obj.write).F_activity_count = ((C_Long_operation)THIS.hard_link.Obj).F_activity_count + 1;
		// The counter wraps once it passes 999999, keeping it within 0..999999: 999999 plus one
		// gives 1000000, which resets to 0.
		if (((C_Long_operation)THIS.hard_link.Obj).F_activity_count>999999) {
			((C_Long_operation)THIS.hard_link.Obj.write).F_activity_count = 0;
		}
		if (THIS.Do.M_Visible()) {
			THIS.Do.M_Hide();
		}
		// This time stamp is what M_can_show measures against.
		AL4.AL4_object.Object_assign_hard(ref ((C_Long_operation)THIS.hard_link.Obj.write).F_last_indic,C_Date_time.M_Now().Obj);
		((C_Long_operation)THIS.hard_link.Obj).F_last_indic.Ref_dec_hard();
		// With X_Proc set, pending messages of the screen's operation form are processed through
		// that form's handle.
		if (X_Proc) {
			Proc_handle = ((C_Form)((C_Screen)((C_Long_operation)THIS.hard_link.Obj).F_Screen_.Obj).F_Form_operation_.Obj).F_Handle;
			C_AL4_form.M_Process_all_form_messages(Proc_handle);
		}
	}
	public virtual bool M_can_show() {
		bool can_show_result = false;
		AL4.Ref_obj St_actual_time = C_Date_time.St_date_time.New();
		try {
			AL4.AL4_object.Object_assign_hard(ref St_actual_time,C_Date_time.M_Now().Obj);
			St_actual_time.Ref_dec_hard();
			// True once at least 1000 ms have passed since the last M_Indicate: a gap of 999 ms
			// gives false and 1000 ms gives true.
			can_show_result = C_Date_time.M_Milliseconds_diff((AL4.Ref_obj)(St_actual_time),((C_Long_operation)THIS.hard_link.Obj).F_last_indic) >= 1000;
			return can_show_result;
		} finally {
			St_actual_time.Discard_struct();
		}
	}
	public virtual void M_in_progress( string X_Stage, double X_Percent) {
		bool no_update = false;
		AL4.Ref_obj St_actual_time = C_Date_time.St_date_time.New();
		AL4.Ref_obj St_last_time = C_Date_time.St_date_time.New();
		try {
			AL4.AL4_object.Object_assign_hard(ref St_actual_time,C_Date_time.M_Now().Obj);
			St_actual_time.Ref_dec_hard();
			AL4.AL4_object.Object_assign_hard(ref St_last_time,C_Screen.M_Last_time().Obj);
			St_last_time.Ref_dec_hard();
			// The threshold (10/24)/3600000 is about 1.157e-7, which is 10 milliseconds expressed
			// as a fraction of a day. When the gap since C_Screen's shared last time is below it,
			// message processing is skipped further down.
			no_update = C_Date_time.M_Difference((AL4.Ref_obj)(St_actual_time),(AL4.Ref_obj)(St_last_time)) < AL4.AL4_system.Safe_div(AL4.AL4_system.Safe_div(10.0, 24.0), 3600000.0);
			// The shared time is refreshed on every call, including skipped ones, so a burst of
			// calls that each arrive under the threshold apart keeps skipping.
			C_Screen.M_Last_time_set();
			if (!THIS.Do.M_Visible()) {
				THIS.Do.M_Show();
			}
			THIS.Do.M_Set_stage(X_Stage);
			THIS.Do.M_Set_progress((double)X_Percent);
			if (!no_update) {
				C_AL4_form.M_Process_all_form_messages(((C_Form)((C_Screen)((C_Long_operation)THIS.hard_link.Obj).F_Screen_.Obj).F_Form_operation_.Obj).F_Handle);
			}
		} finally {
			St_actual_time.Discard_struct();
			St_last_time.Discard_struct();
		}
	}
	public override byte M_closing() {
		if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) {
			throw new AL4.TooDeepRecursionException();
		}
		AL4.AL4_system.Recursion_counter=AL4.AL4_system.Recursion_counter+1;
		byte M_closing_result = 0;
		try {
			// A finished operation returns 0; otherwise the window is hidden and 1 is returned.
			if (((C_Long_operation)THIS.hard_link.Obj).F_Finished) {
				return M_closing_result;
			}
			M_closing_result = 1;
			THIS.Do.M_Hide();
			return M_closing_result;
		} catch (AL4.TooDeepRecursionException TooDeepExceptoion) {
			AL4.AL4_system.Any_exception(TooDeepExceptoion);
			if (AL4.AL4_system.Recursion_counter>1) {
				//Next recursion level check
				throw;
			}
			return 0;
		} finally {
			AL4.AL4_system.Recursion_counter=AL4.AL4_system.Recursion_counter-1;
		}
	}
	public override void M_shown() {
		if (AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) {
			throw new AL4.TooDeepRecursionException();
		}
		AL4.AL4_system.Recursion_counter=AL4.AL4_system.Recursion_counter+1;
		try {
			// Adds only the recursion guard around the base behaviour.
			base.M_shown();
		} catch (AL4.TooDeepRecursionException TooDeepExceptoion) {
			AL4.AL4_system.Any_exception(TooDeepExceptoion);
			if (AL4.AL4_system.Recursion_counter>1) {
				//Next recursion level check
				throw;
			}
			return ;
		} finally {
			AL4.AL4_system.Recursion_counter=AL4.AL4_system.Recursion_counter-1;
		}
	}
}
} //namespace
