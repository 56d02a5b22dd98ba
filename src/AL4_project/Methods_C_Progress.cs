/*
 * Implements progress-bar behaviour for a C_Progress object, calling the C_AL4_form bridge with
 * the object's F_Handle. M_create_control creates the native bar and sets its maximum to 100.
 * Progress and range values then go through the same handle.
 */
using AL4;

namespace AL4_project
{
	public  class Methods_C_Progress : Methods_C_Control
	{
		public C_Progress THIS
		{
			get
			{
				if (This_obj == null)
					return C_Progress.NoneObj_C_Progress;
				return (C_Progress)This_obj;
			}
		}
		public Methods_C_Progress(C_Progress obj_this)
		{
			This_obj = obj_this;
		}
		public Methods_C_Progress()
		{
			
		}
		//Virtual methods
		public override void M_create_control()
		{
			// The recursion check runs before the counter is incremented and outside the try, so a
			// throw here skips the decrement in finally.
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
				throw new TooDeepRecursionException();
			
			AL4_system.Recursion_counter++;
			
			try
			{
				
				((C_Control)THIS.hard_link.Obj.write).F_Handle = C_AL4_form.M_Create_progress_bar(THIS.hard_link);
				((C_Control)THIS.hard_link.Obj.write).F_Can_anchor_bottom = AL4_system.ArrayContains(new byte[] {3, 4}, ((C_Form)((C_Progress)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Column_layout(((C_Progress)THIS.hard_link.Obj).F_Parent_column));
				// The default maximum of 100 matches the 0 to 100 percent scale that
				// M_Set_progress maps from.
				THIS.Do.M_Set_maximum(100.0);
				
			}
			catch(TooDeepRecursionException internal_jump_variable)
			{
				
				AL4_system.Any_exception(internal_jump_variable);
				// The counter already includes this call. The outermost call sees 1 and swallows
				// the exception after reporting it. Nested calls see 2 or more and rethrow.
				if (AL4_system.Recursion_counter > 1)
					throw;
				else
					return;
				
			}
			finally
			{
				
				AL4_system.Recursion_counter--;
				
			}
			
		}
		//M_create_control
		public virtual double M_Progress()
		{
			
			double Result = 0;
			
			// Returns the bar's stored value, so after a ranged M_Set_progress it is in range
			// units, not percent.
			Result = C_AL4_form.M_Get_progress_bar_value(((C_Progress)THIS.hard_link.Obj).F_Handle);
			
			return Result;
		}
		public virtual void M_Set_progress(double X_Value)
		{
			
			double calc_val = 0;
			FindCalcValue();
			
			/* void FindCalcValue() */
			void FindCalcValue()
			{
				
				// Example: with a range of 10 to 50 and input 25, the result is 25/100 * 40 + 10 =
				// 20. When min is not below max, the input is sent unchanged.
				if (((C_Progress)THIS.hard_link.Obj).F_Range_min < ((C_Progress)THIS.hard_link.Obj).F_Range_max)
					calc_val = AL4_system.Safe_div(X_Value, 100.0) * (((C_Progress)THIS.hard_link.Obj).F_Range_max - ((C_Progress)THIS.hard_link.Obj).F_Range_min) + ((C_Progress)THIS.hard_link.Obj).F_Range_min;
				else
					calc_val = X_Value;
				
			}
			
			C_AL4_form.M_Set_progress_bar_value(((C_Progress)THIS.hard_link.Obj).F_Handle, calc_val);
		}
		public virtual double M_Maximum()
		{
			
			double Result = 0;
			
			Result = C_AL4_form.M_Get_progress_bar_maximum(((C_Progress)THIS.hard_link.Obj).F_Handle);
			
			return Result;
		}
		//M_Maximum
		public virtual void M_Set_maximum(double X_Value)
		{
			
			C_AL4_form.M_Set_progress_bar_maximum(((C_Progress)THIS.hard_link.Obj).F_Handle, X_Value);
		}
		public virtual void M_Set_range(double X_From, double X_To)
		{
			
			((C_Progress)THIS.hard_link.Obj.write).F_Range_min = X_From;
			((C_Progress)THIS.hard_link.Obj.write).F_Range_max = X_To;
			// Moves the bar to the new start value. The bar's maximum stays at whatever
			// M_Set_maximum last set.
			C_AL4_form.M_Set_progress_bar_value(((C_Progress)THIS.hard_link.Obj).F_Handle, X_From);
		}
	}
	//Methods_C_Progress
}
