using System;
using AL4;


namespace AL4_project
{
	// Generic in-place quick sort of an outside data set: the derived class compares and swaps its items
	public class Methods_C_Sorting : AL4.Methods_AL4_object
	{
		public C_Sorting THIS {
			get {
				if (this.This_obj == null) {
					return AL4_project.C_Sorting.NoneObj_C_Sorting;
				}
				return ((AL4_project.C_Sorting)(this.This_obj));
			}
		}
		

		public Methods_C_Sorting(AL4_project.C_Sorting obj_this)
		{
			this.This_obj = obj_this;
		}
		

		public Methods_C_Sorting()
		{
		}
		

		// sorts the X_Count items 0..X_Count-1: F_levels_stack holds (start, length) of the parts still to sort
		public virtual void M_Data_sort(long X_Count)
		{
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException();
			}
			AL4.AL4_system.Recursion_counter++;
			try {
				((AL4_project.C_Sorting)(THIS.hard_link.Obj.write)).F_levels_stack.Clear();
				if (X_Count < 2L) {
					return ;
				}
				((AL4_project.C_Sorting)(THIS.hard_link.Obj.write)).F_levels_stack.Add(0L);
				((AL4_project.C_Sorting)(THIS.hard_link.Obj.write)).F_levels_stack.Add(X_Count);
				while (((AL4_project.C_Sorting)(THIS.hard_link.Obj)).F_levels_stack.Count > 0) {
					AL4_project.C_Sorting.M_data_sort_helper(THIS.hard_link);
				}
			} catch (AL4.TooDeepRecursionException V_e) {
				AL4.AL4_system.Any_exception(V_e);
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw ;
				}
			} finally {
				AL4.AL4_system.Recursion_counter--;
			}
		}
		

		// < 0, 0, > 0 as item X_E1 goes before, with, after item X_E2
		public virtual long M_data_compare(long X_E1, long X_E2)
		{
			return 0L;
		}
		

		public virtual void M_data_swap(long X_E1, long X_E2)
		{
		}
	}
}
