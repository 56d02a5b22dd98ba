/*
 * Implements a tab strip drawn on a paint box. The C_Paint_tabs object reached through
 * THIS.hard_link.Obj holds three lists indexed by tab: F_Tabs for names, F_Data_ for data and
 * F_Highlight for highlight flags. It also holds the current tab and the horizontal scroll offset
 * F_offset_x. M_before_paint rebuilds per-tab geometry (F_tabs_coord_x, F_tabs_widths, and four
 * F_shape points per tab) and paints from it. M_mouse_down hit-tests against that geometry, so
 * clicks use the layout of the last paint. Dragging with the left button feeds M_mouse_move, which
 * shifts the offset through the M_correct clamp. M_Select and M_Delete_tab set
 * F_need_move_to_view, and the next paint consumes it to scroll the current tab into view.
 */
namespace AL4_project
{
	using AL4;
	using St_point = C_Geometry.St_point;
	using St_rect = C_Geometry.St_rect;

	/// <summary>
	/// Works on the C_Paint_tabs it is bound to. Calls between its own members go through THIS.Do
	/// rather than being made directly.
	/// </summary>
	public class Methods_C_Paint_tabs: Methods_C_Paintbox
	{
		public C_Paint_tabs THIS
		{
			get
			{
				// When nothing is bound, the NoneObj placeholder is returned instead of null, so
				// every member below still has an object to cast and read.
				if(This_obj == null)
					return C_Paint_tabs.NoneObj_C_Paint_tabs;
				else
					return (C_Paint_tabs)This_obj;
			}
		}
		///Constructor which uses object created before.
		public Methods_C_Paint_tabs(C_Paint_tabs Obj_This){This_obj = Obj_This;}
		
		/// <summary>
		/// Leaves This_obj to whatever the base constructor sets.
		/// </summary>
		public Methods_C_Paint_tabs(): base(){}
		
		///Item count.
		public override long M_Count()
		{
			// The depth check throws before the counter is raised, so the decrement in finally
			// only ever pairs with an increment made inside try.
			if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw(new TooDeepRecursionException());
			}
			try
			{
				AL4_system.Recursion_counter++;
				long Result = 0;
				// F_Data_ and F_Highlight are kept the same length as F_Tabs by the insert, delete
				// and move methods, so this count also bounds valid indexes into them.
				Result = ((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.Count;
				return Result;
			}
			catch(TooDeepRecursionException Any_problem)
			{
				// The counter still includes this call here, so a value of 1 means this is the
				// outermost guarded call. Only then is the exception swallowed and 0 returned;
				// deeper calls rethrow it.
				AL4_system.Any_exception(Any_problem);
				if(1 < AL4_system.Recursion_counter)
				{
					throw;
				}
				return 0;
			}
			finally
			{
				AL4_system.Recursion_counter--;
			}
		}
		///Inserts a tab at specific index.
		public virtual void M_Insert_tab(long X_At, string X_Tab_name, AL4.Ref_obj X_Data)
		{
			// All three lists are inserted at the same position, so one index keeps naming the
			// same tab in each list. A new tab always starts unhighlighted. X_At is cast to int
			// without a range check.
			try
			{
				((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.Insert((int)(X_At), X_Tab_name);
				((C_Paint_tabs)THIS.hard_link.Obj).F_Data_.Insert((int)(X_At), X_Data);
				((C_Paint_tabs)THIS.hard_link.Obj).F_Highlight.Insert((int)(X_At), false);
				// Only the lists change here, so a repaint is requested to rebuild coordinates,
				// widths and shapes from them.
				THIS.Do.M_Invalidate_all();
			}
			catch(System.OutOfMemoryException Any_problem)
			{
				// Only out-of-memory failures are caught. Like the recursion handlers, it rethrows
				// unless the counter shows this is the outermost level.
				AL4_system.Any_exception(Any_problem);
				if(1 < AL4_system.Recursion_counter)
				{
					throw;
				}
			}
		}
		///Replaces tab at index.
		public virtual void M_Replace_tab(long X_At, string X_Tab_name, AL4.Ref_obj X_Data)
		{
			// Name and data are overwritten through the writable view, while the highlight flag at
			// that index is kept as it was.
			long I = 0;
			I = X_At;
			((C_Paint_tabs)THIS.hard_link.Obj.write).F_Tabs.set_str((int)(I), X_Tab_name);
			((C_Paint_tabs)THIS.hard_link.Obj.write).F_Data_.set_obj((int)(I), X_Data);
			// A repaint is needed because the new name can change this tab's measured width and
			// shift every later tab's coordinate.
			THIS.Do.M_Invalidate_all();
		}
		///Deletes a tab at specific index.
		public virtual void M_Delete_tab(long X_At)
		{
			((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.Delete((int)(X_At));
			((C_Paint_tabs)THIS.hard_link.Obj).F_Data_.Delete((int)(X_At));
			((C_Paint_tabs)THIS.hard_link.Obj).F_Highlight.Delete((int)(X_At));
			// M_Count now reports the shortened length, so this is true when the deleted tab was
			// the last one. Example: with 3 tabs, deleting index 2 leaves count 2, and 2 >= 2
			// selects index 1.
			if(X_At >= THIS.Do.M_Count())
			{
				// M_Select already repaints and reports the change, hence the early return.
				// Deleting the only tab calls M_Select(-1), which its range check ignores, so then
				// nothing further happens.
				THIS.Do.M_Select(X_At - 1);
				return;
			}
			else
			{
				// Removing a tab before the current one shifts the current index down so it keeps
				// naming the same tab. Example: current 3, delete 1, current becomes 2. Deleting
				// the current tab itself leaves the index unchanged, so it now names the tab that
				// followed.
				if(X_At < ((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab)
				{
					((C_Paint_tabs)THIS.hard_link.Obj.write).F_Current_tab=((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab - 1;
				}
				((C_Paint_tabs)THIS.hard_link.Obj.write).F_need_move_to_view=true;
			}
			// The form is notified and a repaint requested only on this branch, after the view
			// request flag was set.
			C_AL4_form.M_Control_selection_change(THIS.hard_link);
			THIS.Do.M_Invalidate_all();
		}
		///Move an entry from source location to target location. Index to insert at.
		public virtual void M_Move_tab(long X_From, long X_To)
		{
			long To2 = 0;
			long From2 = 0;
			long I2 = 0;
			try
			{
				To2 = X_To;
				From2 = X_From;
				// Moving right, the copy must go one slot further because the source, which sits
				// before it, is removed afterwards. Example: [a,b,c,d,e] moving from 1 to 3
				// inserts b at 4 giving [a,b,c,d,b,e]. Deleting index 1 then leaves b at index 3.
				if(X_To > X_From)
				{
					// A tab that is already last cannot move further right, so the lists are left
					// untouched.
					if(X_From == ((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.Count - 1)
					{
						return;
					}
					else
					{
						To2++;
					}
				}
				((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.Insert((int)(To2), ((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.get_str((int)(From2)));
				((C_Paint_tabs)THIS.hard_link.Obj).F_Data_.Insert((int)(To2), ((C_Paint_tabs)THIS.hard_link.Obj).F_Data_.get_obj((int)(From2)));
				((C_Paint_tabs)THIS.hard_link.Obj).F_Highlight.Insert((int)(To2), ((C_Paint_tabs)THIS.hard_link.Obj).F_Highlight.get_bool((int)(From2)));
				// Moving left or in place, the insert lands at or before the source and pushes it
				// one slot right, so the delete index is raised. Example: [a,b,c,d,e] from 3 to 1
				// inserts d at 1, then deletes index 4, giving [a,d,b,c,e]. From equal to To
				// inserts and deletes the same entry, leaving the lists as they were.
				I2 = X_From;
				if(I2 >= X_To)
				{
					I2++;
				}
				((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.Delete((int)(I2));
				((C_Paint_tabs)THIS.hard_link.Obj).F_Data_.Delete((int)(I2));
				((C_Paint_tabs)THIS.hard_link.Obj).F_Highlight.Delete((int)(I2));
				THIS.Do.M_Invalidate_all();
			}
			catch(System.OutOfMemoryException Any_problem)
			{
				AL4_system.Any_exception(Any_problem);
				if(1 < AL4_system.Recursion_counter)
				{
					throw;
				}
			}
		}
		///Set highlight flag on selected item.
		public virtual void M_Set_highlight(long X_Index, bool X_Set)
		{
			long I = 0;
			I = X_Index;
			// Setting the flag to the value it already has returns early, so no repaint is
			// triggered.
			if(((C_Paint_tabs)THIS.hard_link.Obj).F_Highlight.get_bool((int)(I)) == X_Set)
			{
				return;
			}
			((C_Paint_tabs)THIS.hard_link.Obj.write).F_Highlight.set_bool((int)(I), X_Set);
			THIS.Do.M_Invalidate_all();
		}
		///Current item, selected.
		public virtual long M_Current()
		{
			// Returns the stored index as is, with no check against the current tab count.
			long Result = 0;
			Result = ((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab;
			return Result;
		}
		///Select a tab.
		public virtual void M_Select(long X_Index)
		{
			// Indexes outside 0..count-1, including -1 from M_Delete_tab, are ignored and leave
			// selection and view untouched.
			if(X_Index < 0 || X_Index >= ((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.Count)
			{
				return;
			}
			((C_Paint_tabs)THIS.hard_link.Obj.write).F_Current_tab=X_Index;
			((C_Paint_tabs)THIS.hard_link.Obj.write).F_need_move_to_view=true;
			// Together with the view request set just before, this makes the next M_before_paint
			// scroll the new current tab into view if needed. The form is told about the change
			// afterwards.
			THIS.Do.M_Invalidate_all();
			C_AL4_form.M_Control_selection_change(THIS.hard_link);
		}
		///Handles mouse down.
		public override void M_mouse_down()
		{
			if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw(new TooDeepRecursionException());
			}
			// The increment is done outside try, after the depth check, and is matched by the
			// decrement in finally.
			AL4_system.Recursion_counter++;
			// Each comparison below fetches the mouse point afresh into its own local. All of
			// these are discarded in finally.
			AL4.Ref_obj Mouse3 = C_Geometry.St_point.New();
			double Offset_x_start = 0;
			long Tab_found = 0;
			AL4.Ref_obj Mouse = C_Geometry.St_point.New();
			AL4.Ref_obj Mouse2 = C_Geometry.St_point.New();
			long I = 0;
			long I_tab_base = 0;
			long I_tab_pt = 0;
			AL4.Ref_obj Mouse4 = C_Geometry.St_point.New();
			AL4.Ref_obj Mouse5 = C_Geometry.St_point.New();
			AL4.Ref_obj Mouse7 = C_Geometry.St_point.New();
			AL4.Ref_obj Mouse8 = C_Geometry.St_point.New();
			AL4.Ref_obj Mouse10 = C_Geometry.St_point.New();
			AL4.Ref_obj Mouse11 = C_Geometry.St_point.New();
			AL4.Ref_obj Mouse13 = C_Geometry.St_point.New();
			AL4.Ref_obj Mouse14 = C_Geometry.St_point.New();
			AL4.Ref_obj Mouse16 = C_Geometry.St_point.New();
			AL4.Ref_obj Mouse17 = C_Geometry.St_point.New();
			AL4.Ref_obj Mouse19 = C_Geometry.St_point.New();
			AL4.Ref_obj Mouse20 = C_Geometry.St_point.New();
			AL4.Ref_obj Mouse22 = C_Geometry.St_point.New();
			AL4.Ref_obj Mouse23 = C_Geometry.St_point.New();
			AL4.Ref_obj Mouse25 = C_Geometry.St_point.New();
			AL4.Ref_obj Mouse26 = C_Geometry.St_point.New();
			double Calculate_max6 = 0;
			try
			{
				((C_Paint_tabs)THIS.hard_link.Obj.write).F_lmb_down = THIS.Do.M_mouse_button() == 1;
				// The press x and the offset at press time are recorded here. M_mouse_move later
				// derives the drag offset from them.
				AL4_object.Object_assign_hard(ref Mouse3, THIS.Do.M_mouse().Obj);
				Mouse3.Ref_dec_hard();
				((C_Paint_tabs)THIS.hard_link.Obj.write).F_x_down = ((St_point)Mouse3.Obj).f_X;
				((C_Paint_tabs)THIS.hard_link.Obj.write).F_offset_down = ((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x;
				// Adding the negated scroll offset turns a mouse x into unscrolled tab
				// coordinates, the space F_tabs_coord_x is stored in. Example: offset -50 and
				// mouse x 30 give 80.
				Offset_x_start = 0 - ((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x;
				Tab_found = -1;
				AL4_object.Object_assign_hard(ref Mouse, THIS.Do.M_mouse().Obj);
				Mouse.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref Mouse2, THIS.Do.M_mouse().Obj);
				Mouse2.Ref_dec_hard();
				// The current tab is tested first against its span [coordinate, coordinate +
				// width) from the last paint. It is drawn on top of its neighbours, so a hit on it
				// wins.
				if(((St_point)Mouse.Obj).f_X + Offset_x_start >= ((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.get_real((int)(((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab)) && ((St_point)Mouse2.Obj).f_X + Offset_x_start < ((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.get_real((int)(((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab)) + ((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.get_real((int)(((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab)))
				{
					Tab_found = ((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab;
				}
				// This scans tabs from 0 up to and including the current one. It stops as soon as
				// any tab has been found.
				long To = ((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab + 1;
				for(I=0;I<To;I++)
				{
					if(Tab_found >= 0)
						break;
					I_tab_base=I;
					I_tab_pt=I_tab_base * 4;
					AL4_object.Object_assign_hard(ref Mouse4, THIS.Do.M_mouse().Obj);
					Mouse4.Ref_dec_hard();
					AL4_object.Object_assign_hard(ref Mouse5, THIS.Do.M_mouse().Obj);
					Mouse5.Ref_dec_hard();
					// This is a coarse test: the mouse x must lie between the bottom corners of
					// the tab's shape.
					if(((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(I_tab_pt)).Obj).f_X <= ((St_point)Mouse4.Obj).f_X && ((St_point)Mouse5.Obj).f_X <= ((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(I_tab_pt + 3)).Obj).f_X)
					{
						// The current tab was already tested by its rectangle above, so reaching
						// it ends the scan.
						if(I == ((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab)
						{
							break;
						}
						else if(I < ((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab)
						{
							AL4_object.Object_assign_hard(ref Mouse7, THIS.Do.M_mouse().Obj);
							Mouse7.Ref_dec_hard();
							AL4_object.Object_assign_hard(ref Mouse8, THIS.Do.M_mouse().Obj);
							Mouse8.Ref_dec_hard();
							AL4_object.Object_assign_hard(ref Mouse10, THIS.Do.M_mouse().Obj);
							Mouse10.Ref_dec_hard();
							// For a tab left of the current one, a point is rejected when it lies
							// left of point 1 and beyond the slanted left edge. That edge is the
							// line rising from point 0 by two units of height per unit of x.
							// Example: point 0 at (10,29) and mouse (12,21) gives (29-21)/2 = 4 >
							// 2, which is outside. Mouse (16,21) gives 4 > 6, which is false, so
							// the tab is found.
							if(((St_point)Mouse7.Obj).f_X < ((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(I_tab_pt + 1)).Obj).f_X && (AL4_system.Safe_div(((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(I_tab_pt)).Obj).f_Y - ((St_point)Mouse8.Obj).f_Y,2) > ((St_point)Mouse10.Obj).f_X - ((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(I_tab_pt)).Obj).f_X))
							{
							}
							else
							{
								Tab_found = I;
								break;
							}
						}
						else
						{
							AL4_object.Object_assign_hard(ref Mouse11, THIS.Do.M_mouse().Obj);
							Mouse11.Ref_dec_hard();
							AL4_object.Object_assign_hard(ref Mouse13, THIS.Do.M_mouse().Obj);
							Mouse13.Ref_dec_hard();
							AL4_object.Object_assign_hard(ref Mouse14, THIS.Do.M_mouse().Obj);
							Mouse14.Ref_dec_hard();
							if(((St_point)Mouse11.Obj).f_X > ((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(I_tab_pt + 2)).Obj).f_X && AL4_system.Safe_div(((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(I_tab_pt)).Obj).f_Y - ((St_point)Mouse13.Obj).f_Y,2) > ((St_point)Mouse14.Obj).f_X - ((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(I_tab_pt + 2)).Obj).f_X)
							{
							}
							else
							{
								Tab_found = I;
								break;
							}
						}
					}
				}
				long To3 = ((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab;
				// This scans from the last tab down to the one after the current tab. It only runs
				// when the left scan found nothing.
				for(I=((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.Count - 1;I>To3;I--)
				{
					if(Tab_found >= 0)
						break;
					I_tab_base=I;
					I_tab_pt=I_tab_base * 4;
					AL4_object.Object_assign_hard(ref Mouse16, THIS.Do.M_mouse().Obj);
					Mouse16.Ref_dec_hard();
					AL4_object.Object_assign_hard(ref Mouse17, THIS.Do.M_mouse().Obj);
					Mouse17.Ref_dec_hard();
					// The same coarse x test between the bottom corners is used as in the left
					// scan.
					if(((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(I_tab_pt)).Obj).f_X <= ((St_point)Mouse16.Obj).f_X && ((St_point)Mouse17.Obj).f_X <= ((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(I_tab_pt + 3)).Obj).f_X)
					{
						if(I == ((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab)
						{
							break;
						}
						else if(I < ((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab)
						{
							AL4_object.Object_assign_hard(ref Mouse19, THIS.Do.M_mouse().Obj);
							Mouse19.Ref_dec_hard();
							AL4_object.Object_assign_hard(ref Mouse20, THIS.Do.M_mouse().Obj);
							Mouse20.Ref_dec_hard();
							AL4_object.Object_assign_hard(ref Mouse22, THIS.Do.M_mouse().Obj);
							Mouse22.Ref_dec_hard();
							if(((St_point)Mouse19.Obj).f_X < ((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(I_tab_pt + 1)).Obj).f_X && (AL4_system.Safe_div(((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(I_tab_pt)).Obj).f_Y - ((St_point)Mouse20.Obj).f_Y,2) > ((St_point)Mouse22.Obj).f_X - ((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(I_tab_pt)).Obj).f_X))
							{
							}
							else
							{
								Tab_found = I;
								break;
							}
						}
						else
						{
							AL4_object.Object_assign_hard(ref Mouse23, THIS.Do.M_mouse().Obj);
							Mouse23.Ref_dec_hard();
							AL4_object.Object_assign_hard(ref Mouse25, THIS.Do.M_mouse().Obj);
							Mouse25.Ref_dec_hard();
							AL4_object.Object_assign_hard(ref Mouse26, THIS.Do.M_mouse().Obj);
							Mouse26.Ref_dec_hard();
							// For a tab right of the current one, a point is rejected when it lies
							// right of point 2 and inside the corner above the slanted right edge.
							// There, half its height above point 0 exceeds its distance past point
							// 2. Near the bottom that half height is about 0, so points just past
							// point 2 are still accepted.
							if(((St_point)Mouse23.Obj).f_X > ((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(I_tab_pt + 2)).Obj).f_X && AL4_system.Safe_div(((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(I_tab_pt)).Obj).f_Y - ((St_point)Mouse25.Obj).f_Y,2) > ((St_point)Mouse26.Obj).f_X - ((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(I_tab_pt + 2)).Obj).f_X)
							{
							}
							else
							{
								Tab_found = I;
								break;
							}
						}
					}
				}
				// M_Select ignores -1, but the check also avoids a needless call when nothing was
				// hit.
				if(Tab_found >= 0)
				{
					THIS.Do.M_Select(Tab_found);
				}
				// Buttons other than 1 only select. They never start a drag.
				if(THIS.Do.M_mouse_button() != 1)
				{
					return;
				}
				// When nothing is scrolled and the right edge of the last tab fits within
				// M_calculate_max, there is nothing to drag. The drag flag is cleared so mouse
				// moves are ignored.
				Calculate_max6 = THIS.Do.M_calculate_max();
				if(C_Mathematics.M_Near(((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x, 0) && ((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.get_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.Count - 1) + ((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.get_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.Count - 1) <= Calculate_max6)
				{
					((C_Paint_tabs)THIS.hard_link.Obj.write).F_lmb_down=false;
					return;
				}
			}
			catch(TooDeepRecursionException Any_problem)
			{
				// Only the recursion exception is handled here. It rethrows unless this is the
				// outermost guarded call.
				AL4_system.Any_exception(Any_problem);
				if(1 < AL4_system.Recursion_counter)
				{
					throw;
				}
			}
			finally
			{
				// The counter is always decremented, matching the increment made before try. Every
				// point local is released whether or not a return or exception occurred.
				AL4_system.Recursion_counter--;
				Mouse3.Discard_struct();
				Mouse.Discard_struct();
				Mouse2.Discard_struct();
				Mouse4.Discard_struct();
				Mouse5.Discard_struct();
				Mouse7.Discard_struct();
				Mouse8.Discard_struct();
				Mouse10.Discard_struct();
				Mouse11.Discard_struct();
				Mouse13.Discard_struct();
				Mouse14.Discard_struct();
				Mouse16.Discard_struct();
				Mouse17.Discard_struct();
				Mouse19.Discard_struct();
				Mouse20.Discard_struct();
				Mouse22.Discard_struct();
				Mouse23.Discard_struct();
				Mouse25.Discard_struct();
				Mouse26.Discard_struct();
			}
		}
		///Calculate max width if needed.
		public virtual double M_calculate_max()
		{
			// The result is the smallest of three values: the control's width, its form's width,
			// and the combined horizontal span of all monitors reported for the form's handle.
			double Result = 0;
			double Max_width = 0;
			double X_max = 0;
			double X_min = 0;
			long I = 0;
			AL4.Ref_obj Screen = C_Geometry.St_rect.New();
			AL4.Ref_obj Screen2 = C_Geometry.St_rect.New();
			try
			{
				//set initial result.
				Max_width = THIS.Do.M_Width();
				// Both widths come from M_Width, one on this control and one on the owning form.
				if(Max_width > ((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Width())
				{
					Max_width = ((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Width();
				}
				//calculate total screens width.
				//find minimum and maximum x coords of work areas.
				X_max = 0;
				X_min = 0;
				long I2 = 0;
				// Subtracting 1 and then adding it back leaves To equal to the monitor count. The
				// loop therefore visits each monitor once.
				long To = C_AL4_form.M_Count_screen_monitors(((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Handle) - 1;
				To++;
				for(I=I2;I<To;I++)
				{
					// X_min and X_max start at 0, so the span always includes x = 0. Example:
					// monitors covering -1920..0 and 0..1920 give X_min -1920 and X_max 1920, a
					// span of 3840.
					AL4_object.Object_assign_hard(ref Screen, C_AL4_form.M_Get_screen_monitor(((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Handle, I).Obj);
					Screen.Ref_dec_hard();
					X_min = C_Paint_tabs.M_min(X_min, ((St_point)((St_rect)Screen.Obj).f_Loc.Obj).f_X);
					AL4_object.Object_assign_hard(ref Screen2, C_AL4_form.M_Get_screen_monitor(((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Handle, I).Obj);
					Screen2.Ref_dec_hard();
					X_max = C_Paint_tabs.M_max(X_max, C_Geometry.M_Right(Screen2));
				}
				//safety for big widths.
				if(Max_width > X_max - X_min)
				{
					// This caps the width at the monitor span found above.
					Max_width = X_max - X_min;
				}
				Result = Max_width;
				return Result;
			}
			finally
			{
				Screen.Discard_struct();
				Screen2.Discard_struct();
			}
		}
		///Handles mouse up.
		public override void M_mouse_up()
		{
			if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw(new TooDeepRecursionException());
			}
			try
			{
				AL4_system.Recursion_counter++;
				// Release only clears the drag flag set by M_mouse_down. It does not change
				// selection or offset.
				if(((C_Paint_tabs)THIS.hard_link.Obj).F_lmb_down == false)
				{
					return;
				}
				((C_Paint_tabs)THIS.hard_link.Obj.write).F_lmb_down=false;
			}
			catch(TooDeepRecursionException Any_problem)
			{
				AL4_system.Any_exception(Any_problem);
				if(1 < AL4_system.Recursion_counter)
				{
					throw;
				}
				return;
			}
			finally
			{
				AL4_system.Recursion_counter--;
			}
		}
		///Handles mouse move.
		public override void M_mouse_move()
		{
			if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw(new TooDeepRecursionException());
			}
			AL4_system.Recursion_counter++;
			double Offset_tmp = 0;
			AL4.Ref_obj Mouse = C_Geometry.St_point.New();
			try
			{
				// Moves without a preceding left-button press leave the offset alone.
				if(((C_Paint_tabs)THIS.hard_link.Obj).F_lmb_down == false)
				{
					return;
				}
				AL4_object.Object_assign_hard(ref Mouse, THIS.Do.M_mouse().Obj);
				Mouse.Ref_dec_hard();
				// The new offset is the offset at press plus the horizontal distance moved since
				// then. Example: pressed at x 100 with offset -20, now at x 70, gives -50. That
				// value is then clamped by M_correct.
				Offset_tmp = ((St_point)Mouse.Obj).f_X - ((C_Paint_tabs)THIS.hard_link.Obj).F_x_down + ((C_Paint_tabs)THIS.hard_link.Obj).F_offset_down;
				((C_Paint_tabs)THIS.hard_link.Obj.write).F_offset_x = THIS.Do.M_correct(Offset_tmp);
				((C_Control)THIS.hard_link.Obj.write).F_stop_handling = true;
				// F_stop_handling is set just before the repaint.
				THIS.Do.M_Invalidate_all();
			}
			catch(TooDeepRecursionException Any_problem)
			{
				AL4_system.Any_exception(Any_problem);
				if(1 < AL4_system.Recursion_counter)
				{
					throw;
				}
				return;
			}
			finally
			{
				AL4_system.Recursion_counter--;
				Mouse.Discard_struct();
			}
		}
		///Correct offset.
		public virtual double M_correct(double X_N)
		{
			// The offset is clamped between 0 and a lower bound. That bound keeps the last tab's
			// right edge from moving left of M_calculate_max minus half the control height. Both
			// the last coordinate and the last width are read, so at least one tab must have been
			// laid out.
			double Result = 0;
			double Calculate_max = 0;
			Result = X_N;
			Calculate_max = THIS.Do.M_calculate_max();
			// Example: max 400, height 30, last tab at 500 with width 80 give a lower bound of 400
			// - 15 - 580 = -195. An offset of -300 becomes -195.
			if(Result + ((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.get_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.Count - 1) + ((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.get_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.Count - 1) < Calculate_max - AL4_system.Safe_div(THIS.Do.M_Height(),2))
			{
				Result = Calculate_max - AL4_system.Safe_div(THIS.Do.M_Height(),2) - ((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.get_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.Count - 1) - ((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.get_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.Count - 1);
			}
			// Offsets are never positive, so the first tab cannot be pushed right of its
			// unscrolled place. A short strip whose lower bound is positive therefore always ends
			// at 0.
			if(Result > 0)
			{
				Result = 0;
			}
			return Result;
		}
		///Get tab position.
		public virtual double M_Tab_position(long X_Index)
		{
			// This converts a stored unscrolled coordinate to a control x by adding the current
			// offset. It relies on geometry from the last paint.
			double Result = 0;
			Result = ((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x + ((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.get_real((int)(X_Index));
			return Result;
		}
		///Get tab width.
		public virtual double M_Tab_width(long X_Index)
		{
			// Returns the width as adjusted to the drawn shape in M_before_paint, not the raw text
			// width.
			double Result = 0;
			Result = ((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.get_real((int)(X_Index));
			return Result;
		}
		///Fills background. (actions before paint)
		public override void M_before_paint()
		{
			// The increment follows the check outside try and is undone in finally.
			if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw(new TooDeepRecursionException());
			}
			AL4_system.Recursion_counter++;
			string To_draw = "";
			string To_draw2 = "";
			AL4.Ref_obj Metrics = C_Geometry.St_rect.New();
			double Calculate_ht = 0;
			double Elem_ht = 0;
			double X = 0;
			AL4.Ref_obj Pt = C_Geometry.St_point.New();
			AL4.Ref_obj Pt2 = C_Geometry.St_point.New();
			AL4.Ref_obj Pt3 = C_Geometry.St_point.New();
			AL4.Ref_obj Pt4 = C_Geometry.St_point.New();
			AL4.Ref_obj Pt5 = C_Geometry.St_point.New();
			AL4.Ref_obj Pt6 = C_Geometry.St_point.New();
			AL4.Ref_obj Pt7 = C_Geometry.St_point.New();
			AL4.Ref_obj Pt8 = C_Geometry.St_point.New();
			AL4.Ref_obj Pt9 = C_Geometry.St_point.New();
			AL4.Ref_obj Pt10 = C_Geometry.St_point.New();
			AL4.Ref_obj Pt11 = C_Geometry.St_point.New();
			AL4.Ref_obj Pt12 = C_Geometry.St_point.New();
			long I = 0;
			long I_tab_pt = 0;
			AL4.FixAObj Points = new AL4.FixAObj(C_Geometry.St_point.NoneObj_St_point.hard_link);
			double Text_x = 0;
			AL4.Ref_obj Clip = C_Geometry.St_rect.New();
			AL4.FixAObj Points2 = new AL4.FixAObj(C_Geometry.St_point.NoneObj_St_point.hard_link);
			long I_letter = 0;
			AL4.Ref_obj R = C_Geometry.St_rect.New();
			AL4.FixAObj Points3 = new AL4.FixAObj(C_Geometry.St_point.NoneObj_St_point.hard_link);
			AL4.FixAObj Points4 = new AL4.FixAObj(C_Geometry.St_point.NoneObj_St_point.hard_link);
			AL4.Ref_obj R2 = C_Geometry.St_rect.New();
			long I_tab = 0;
			double Elem_ht2 = 0;
			long Old_color = 0;
			double X_2 = 0;
			double W_2 = 0;
			try
			{
				// After the base step, the canvas transform is reset. The background comes from
				// the form's custom colours when it has them, otherwise from the system window
				// colour.
				base.M_before_paint();
				//clear background
				((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Reset_transform();
				if(((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_colors == true)
				{
					((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background=((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_background;
				}
				else
				{
					((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background=C_Canvas.M_System_color(System_color.Window);
				}
				((C_Font)((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Face=THIS.Do.M_Get_font_face();
				((C_Font)((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Size=THIS.Do.M_Get_font_size();
				((C_Paint_tabs)THIS.hard_link.Obj.write).F_Drawing_tab=-1;
				// M_call_paint_item is called with F_Drawing_tab at -1 here, at each tab index in
				// the two drawing loops, and at -2 when painting ends.
				THIS.Do.M_call_paint_item();
				//erase canvas
				long Old_color2 = ((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).F_Foreground;
				try
				{
					((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground=((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).F_Background;
					((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Erase();
				}
				finally
				{
					((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground=Old_color2;
				}
				//measure all tab names' total width.
				int To2 = (int)((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.Count;
				// All names are joined into one string so that a single measurement gives one
				// height shared by every tab.
				for(I=0;I<To2;I++)
				{
					To_draw=((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.get_str((int)(I));
					To_draw2 = To_draw2 + (To_draw);
				}
				// Appending "$" means the measured string is never empty, even with no tabs or
				// with empty names.
				AL4_object.Object_assign_hard(ref Metrics, ((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(To_draw2 + "$").Obj);
				Metrics.Ref_dec_hard();
				//calculate properly tabbing metrics
				Calculate_ht = ((St_rect)Metrics.Obj).f_Height + 2;
				((C_Paint_tabs)THIS.hard_link.Obj.write).F_Ht=Calculate_ht;
				// Elem_ht is an eighth of the tab height, 2 in the 16 example. It sets how much
				// taller the current tab and the tabs to its right are drawn.
				Elem_ht=AL4_system.Safe_div(Calculate_ht,8);
				((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.Clear();
				((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.Clear();
				((C_Paint_tabs)THIS.hard_link.Obj).F_shape.Clear();
				// The coordinate lists and shape list are emptied just before this and rebuilt in
				// step. Each tab appends one coordinate, one width and exactly four shape points.
				X=0;
				int To3 = (int)((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.Count;
				// For each tab the base width is text width plus Calculate_ht, capped at
				// F_Restrict_tab_width. Its coordinate is the running X before any slant is
				// applied.
				for(I=0;I<To3;I++)
				{
					To_draw=((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.get_str((int)(I));
					//set initial colors
					if(((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_colors == true)
					{
						((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground=((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_foreground;
						((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background=((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_background;
					}
					else
					{
						((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground=C_Canvas.M_System_color(System_color.Window_text);
						((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background=C_Canvas.M_System_color(System_color.Btn_face);
					}
					((C_Font)((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Bold=false;
					// Colours and bold are set before measuring, so width depends on the regular
					// font. This loop only lays out and does not draw.
					AL4_object.Object_assign_hard(ref Metrics, ((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(To_draw).Obj);
					Metrics.Ref_dec_hard();
					((C_Paint_tabs)THIS.hard_link.Obj.write).F_tabs_coord_x.Add(X);
					((C_Paint_tabs)THIS.hard_link.Obj.write).F_tabs_widths.Add(C_Sorting.M_Minimum_of_two_values(((St_rect)Metrics.Obj).f_Width + Calculate_ht,((C_Paint_tabs)THIS.hard_link.Obj).F_Restrict_tab_width));
					((St_rect)Metrics.Obj.write).f_Width=((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.get_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.Count - 1);
					// Tabs left of the current one slope up to the right by half a height. Their
					// stored width becomes point 3 x minus point 0 x, which is base width + ht/4.
					// Example: ht 16 and base width 56 give points at X, X+8, X+60 and X+60, and a
					// width of 60.
					if(I < ((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab)
					{
						//unselected to the left
						AL4_object.Object_assign_hard(ref Pt, C_Geometry.M_Pt(X + ((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x,THIS.Do.M_Height() - 1).Obj);
						// Points are cloned into F_shape because the locals are reused and
						// discarded in finally.
						Pt.Ref_dec_hard();
						((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)Pt.Obj).Clone());
						AL4_object.Object_assign_hard(ref Pt2, C_Geometry.M_Pt(X + AL4_system.Safe_div(Calculate_ht,2) + ((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x,THIS.Do.M_Height() - Calculate_ht - 2).Obj);
						Pt2.Ref_dec_hard();
						((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)Pt2.Obj).Clone());
						AL4_object.Object_assign_hard(ref Pt3, C_Geometry.M_Pt(X + AL4_system.Safe_div(Calculate_ht,4) + ((St_rect)Metrics.Obj).f_Width + ((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x,THIS.Do.M_Height() - Calculate_ht - 2).Obj);
						Pt3.Ref_dec_hard();
						((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)Pt3.Obj).Clone());
						AL4_object.Object_assign_hard(ref Pt4, C_Geometry.M_Pt(X + AL4_system.Safe_div(Calculate_ht,4) + ((St_rect)Metrics.Obj).f_Width + ((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x,THIS.Do.M_Height() - 1).Obj);
						Pt4.Ref_dec_hard();
						((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)Pt4.Obj).Clone());
						((C_Paint_tabs)THIS.hard_link.Obj.write).F_tabs_widths.set_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.Count - 1,((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(((C_Paint_tabs)THIS.hard_link.Obj).F_shape.Count - 1)).Obj).f_X - ((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(((C_Paint_tabs)THIS.hard_link.Obj).F_shape.Count - 1 - 3)).Obj).f_X);
					}
					else if(I == ((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab)
					{
						//selected
						if(((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_colors == true)
						{
							((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background=C_Canvas.M_Mix(((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_background,C_Canvas.M_System_color(System_color.Highlight));
							((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground=C_Canvas.M_Mix(((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_foreground,C_Canvas.M_System_color(System_color.Highlight_text));
						}
						else
						{
							((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background=C_Canvas.M_System_color(System_color.Highlight);
							((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground=C_Canvas.M_System_color(System_color.Highlight_text);
						}
						// The current tab is a rectangle from X to X + ht + base width, reaching
						// the bottom edge and rising 2*Elem_ht above the others. Example: ht 16
						// and base 56 give a width of 72.
						AL4_object.Object_assign_hard(ref Pt5, C_Geometry.M_Pt(X + ((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x,THIS.Do.M_Height()).Obj);
						Pt5.Ref_dec_hard();
						((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)Pt5.Obj).Clone());
						AL4_object.Object_assign_hard(ref Pt6, C_Geometry.M_Pt(X + ((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x,THIS.Do.M_Height() - Calculate_ht - Elem_ht * 2).Obj);
						Pt6.Ref_dec_hard();
						((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)Pt6.Obj).Clone());
						AL4_object.Object_assign_hard(ref Pt7, C_Geometry.M_Pt(X + Calculate_ht + ((St_rect)Metrics.Obj).f_Width + ((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x,THIS.Do.M_Height() - Calculate_ht - Elem_ht * 2).Obj);
						Pt7.Ref_dec_hard();
						((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)Pt7.Obj).Clone());
						AL4_object.Object_assign_hard(ref Pt8, C_Geometry.M_Pt(X + Calculate_ht + ((St_rect)Metrics.Obj).f_Width + ((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x,THIS.Do.M_Height()).Obj);
						Pt8.Ref_dec_hard();
						((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)Pt8.Obj).Clone());
						((C_Paint_tabs)THIS.hard_link.Obj.write).F_tabs_widths.set_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.Count - 1,((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(((C_Paint_tabs)THIS.hard_link.Obj).F_shape.Count - 1)).Obj).f_X - ((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(((C_Paint_tabs)THIS.hard_link.Obj).F_shape.Count - 1 - 3)).Obj).f_X);
					}
					else if(I > ((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab)
					{
						//unselected to the right
						AL4_object.Object_assign_hard(ref Pt9, C_Geometry.M_Pt(X + ((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x + Calculate_ht * 0.75,THIS.Do.M_Height() - 1).Obj);
						// Tabs right of the current one start 0.75*ht further right, rise Elem_ht,
						// and slope down from X + ht/2 + base to X + ht + base. Their stored width
						// is ht/4 + base, but their coordinate stays at X.
						Pt9.Ref_dec_hard();
						((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)Pt9.Obj).Clone());
						AL4_object.Object_assign_hard(ref Pt10, C_Geometry.M_Pt(X + ((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x + Calculate_ht * 0.75,THIS.Do.M_Height() - Calculate_ht - Elem_ht).Obj);
						Pt10.Ref_dec_hard();
						((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)Pt10.Obj).Clone());
						AL4_object.Object_assign_hard(ref Pt11, C_Geometry.M_Pt(X + AL4_system.Safe_div(Calculate_ht,2) + ((St_rect)Metrics.Obj).f_Width + ((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x,THIS.Do.M_Height() - Calculate_ht - Elem_ht).Obj);
						Pt11.Ref_dec_hard();
						((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)Pt11.Obj).Clone());
						AL4_object.Object_assign_hard(ref Pt12, C_Geometry.M_Pt(X + Calculate_ht + ((St_rect)Metrics.Obj).f_Width + ((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x,THIS.Do.M_Height() - 1).Obj);
						Pt12.Ref_dec_hard();
						((C_Paint_tabs)THIS.hard_link.Obj.write).F_shape.Add(((AL4.Structure_any)Pt12.Obj).Clone());
						((C_Paint_tabs)THIS.hard_link.Obj.write).F_tabs_widths.set_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.Count - 1,((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(((C_Paint_tabs)THIS.hard_link.Obj).F_shape.Count - 1)).Obj).f_X - ((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(((C_Paint_tabs)THIS.hard_link.Obj).F_shape.Count - 1 - 3)).Obj).f_X);
					}
					// X advances by the capped base width, not the adjusted width. Neighbouring
					// shapes therefore overlap by the slant, for example by 4 in the ht 16
					// example.
					X += ((St_rect)Metrics.Obj).f_Width;
				}
				//paint tabs to the left of the selected one.
				int To4 = (int)(((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab);
				// This draws tabs 0 to current-1 in increasing order, each with the default
				// colours.
				for(I=0;I<To4;I++)
				{
					To_draw=((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.get_str((int)(I));
					//set initial colors
					if(((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_colors == true)
					{
						((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground=((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_foreground;
						((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background=((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_background;
					}
					else
					{
						((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground=C_Canvas.M_System_color(System_color.Window_text);
						((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background=C_Canvas.M_System_color(System_color.Btn_face);
					}
					((C_Font)((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Bold=false;
					AL4_object.Object_assign_hard(ref Metrics, ((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(To_draw).Obj);
					Metrics.Ref_dec_hard();
					((St_rect)Metrics.Obj.write).f_Width=((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.get_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.Count - 1);
					//paint tab shape and some letters if fits within that.
					((C_Paint_tabs)THIS.hard_link.Obj.write).F_Drawing_tab=I;
					THIS.Do.M_call_paint_item();
					I_tab_pt=I * 4;
					Points.Dispose();
					Points = new AL4.FixAObj(((C_Paint_tabs)THIS.hard_link.Obj).F_shape, (int)(I_tab_pt), (int)(I_tab_pt + 3));
					((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Poly(Points,true);
					//paint tab text.
					Text_x = ((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(I_tab_pt)).Obj).f_X + AL4_system.Safe_div(Calculate_ht,2);
					Points2.Dispose();
					Points2 = new AL4.FixAObj(((C_Paint_tabs)THIS.hard_link.Obj).F_shape, (int)(I_tab_pt), (int)(I_tab_pt + 3));
					// The clip rectangle is derived from the same four points. The old clip is
					// saved first and restored in finally even if drawing fails.
					AL4_object.Object_assign_hard(ref Clip, C_Paint_tabs.M_clip_from_shape(Points2).Obj);
					Clip.Ref_dec_hard();
					AL4.Ref_obj Old_clip = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
					AL4_object.Object_assign_hard(ref Old_clip, ((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).F_Clip.Obj);
					// The loop runs at most Length-1 times, from Length-1 down to 1. Each pass
					// measures the text and shortens it from the end until it is narrower than the
					// clip. An empty name skips the loop.
					long To5 = To_draw.Length - 1;
					long To6 = 1;
					try
					{
						AL4_object.Object_assign_hard(ref ((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Clip, ((AL4.Structure_any)Clip.Obj).Clone().Obj);
						((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).F_Clip.Ref_dec_hard();
						To6--;
						for(I_letter=To5;I_letter>To6;I_letter--)
						{
							AL4_object.Object_assign_hard(ref R, ((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(To_draw).Obj);
							R.Ref_dec_hard();
							if(((St_rect)R.Obj).f_Width < ((St_rect)Clip.Obj).f_Width)
								break;
							To_draw=AL4_system.Substring(To_draw,0,To_draw.Length - 1 - 1);
						}
						//draw text and highlight with colors
						if(((C_Paint_tabs)THIS.hard_link.Obj).F_Highlight.get_bool((int)(I)) == true)
						{
							// A highlighted tab gets two passes in F_Color_highlight, 0.35 and 1
							// unit above the normal text line. The normal pass then draws on top
							// of them.
							long Old_color4 = ((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).F_Foreground;
							try
							{
								((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground=((C_Paint_tabs)THIS.hard_link.Obj).F_Color_highlight;
								THIS.Do.M_draw_text(Text_x,THIS.Do.M_Height() - Calculate_ht - 1.65,To_draw);
								THIS.Do.M_draw_text(Text_x,THIS.Do.M_Height() - Calculate_ht - 2,To_draw);
							}
							finally
							{
								((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground=Old_color4;
							}
						}
						// The normal pass draws in the canvas foreground set at the start of this
						// iteration.
						THIS.Do.M_draw_text(Text_x,THIS.Do.M_Height() - Calculate_ht - 1,To_draw);
					}
					finally
					{
						// The saved clip is put back even if text drawing threw.
						AL4_object.Object_assign_hard(ref ((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Clip, Old_clip.Obj);
					}
				}
				//paint tabs from the right end down to the selected one.
				int To9 = (int)AL4_system.imax(((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab,0);
				To9--;
				// Drawing in this loop follows the same steps as the left loop: paint item,
				// polygon, clipped and trimmed text.
				for(I=((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.Count - 1;I>To9;I--)
				{
					To_draw=((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.get_str((int)(I));
					//set initial colors
					if(((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_colors == true)
					{
						((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground=((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_foreground;
						((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background=((C_Form)((C_Paint_tabs)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_background;
					}
					else
					{
						((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground=C_Canvas.M_System_color(System_color.Window_text);
						((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background=C_Canvas.M_System_color(System_color.Btn_face);
					}
					((C_Font)((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Bold=false;
					AL4_object.Object_assign_hard(ref Metrics, ((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(To_draw).Obj);
					Metrics.Ref_dec_hard();
					((St_rect)Metrics.Obj.write).f_Width=((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.get_real(((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.Count - 1);
					//paint tab shape and some letters if fits within that.
					((C_Paint_tabs)THIS.hard_link.Obj.write).F_Drawing_tab=I;
					THIS.Do.M_call_paint_item();
					I_tab_pt=I * 4;
					Points3.Dispose();
					Points3 = new AL4.FixAObj(((C_Paint_tabs)THIS.hard_link.Obj).F_shape, (int)(I_tab_pt), (int)(I_tab_pt + 3));
					((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Poly(Points3,true);
					//paint tab text.
					Text_x = ((St_point)((C_Paint_tabs)THIS.hard_link.Obj).F_shape.get_obj((int)(I_tab_pt)).Obj).f_X + AL4_system.Safe_div(Calculate_ht,2);
					if(I == ((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab)
					{
						Text_x += AL4_system.Safe_div(Calculate_ht,2);
					}
					if(I == ((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab)
					{
						Text_x -= AL4_system.Safe_div(Calculate_ht,2);
					}
					Points4.Dispose();
					Points4 = new AL4.FixAObj(((C_Paint_tabs)THIS.hard_link.Obj).F_shape, (int)(I_tab_pt), (int)(I_tab_pt + 3));
					AL4_object.Object_assign_hard(ref Clip, C_Paint_tabs.M_clip_from_shape(Points4).Obj);
					Clip.Ref_dec_hard();
					AL4.Ref_obj Old_clip2 = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
					AL4_object.Object_assign_hard(ref Old_clip2, ((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).F_Clip.Obj);
					long To7 = To_draw.Length - 1;
					long To8 = 1;
					try
					{
						AL4_object.Object_assign_hard(ref ((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Clip, ((AL4.Structure_any)Clip.Obj).Clone().Obj);
						((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).F_Clip.Ref_dec_hard();
						To8--;
						for(I_letter=To7;I_letter>To8;I_letter--)
						{
							AL4_object.Object_assign_hard(ref R2, ((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(To_draw).Obj);
							R2.Ref_dec_hard();
							if(((St_rect)R2.Obj).f_Width < ((St_rect)Clip.Obj).f_Width)
								break;
							To_draw=AL4_system.Substring(To_draw,0,To_draw.Length - 1 - 1);
						}
						I_tab=I;
						Elem_ht2=0;
						// The current tab is 2*Elem_ht taller, so its text is raised by Elem_ht.
						// Other tabs on this side keep the base line.
						if(I == ((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab)
						{
							Elem_ht2=-Elem_ht;
						}
						if(((C_Paint_tabs)THIS.hard_link.Obj).F_Highlight.get_bool((int)(I_tab)) == true)
						{
							Old_color=((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj).F_Foreground;
							try
							{
								((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground=((C_Paint_tabs)THIS.hard_link.Obj).F_Color_highlight;
								THIS.Do.M_draw_text(Text_x,THIS.Do.M_Height() + Elem_ht2 - Calculate_ht - 1.65,To_draw);
								THIS.Do.M_draw_text(Text_x,THIS.Do.M_Height() + Elem_ht2 - Calculate_ht - 2,To_draw);
							}
							finally
							{
								((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground=Old_color;
							}
						}
						THIS.Do.M_draw_text(Text_x,THIS.Do.M_Height() + Elem_ht2 - Calculate_ht - 1,To_draw);
					}
					finally
					{
						AL4_object.Object_assign_hard(ref ((C_Canvas)((C_Paint_tabs)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Clip, Old_clip2.Obj);
					}
				}
				// Without a pending view request, painting ends with the final -2 paint-item call
				// and the offset is unchanged.
				if(((C_Paint_tabs)THIS.hard_link.Obj).F_need_move_to_view == false)
				{
					((C_Paint_tabs)THIS.hard_link.Obj.write).F_Drawing_tab=-2;
					THIS.Do.M_call_paint_item();
					return;
				}
				((C_Paint_tabs)THIS.hard_link.Obj.write).F_need_move_to_view=false;
				I_tab=THIS.Do.M_Current();
				// The request is cleared before it is handled, so one request scrolls at most
				// once. The current tab's control x and drawn width are taken from the fresh
				// layout.
				X_2=((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_coord_x.get_real((int)(I_tab)) + ((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x;
				W_2=((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.get_real((int)(I_tab));
				//check if it is completely visible.
				if(X_2 >= THIS.Do.M_Height() && X_2 + W_2 <= THIS.Do.M_Width() - THIS.Do.M_Height())
				{
					((C_Paint_tabs)THIS.hard_link.Obj.write).F_Drawing_tab=-2;
					THIS.Do.M_call_paint_item();
					return;
				}
				((C_Paint_tabs)THIS.hard_link.Obj.write).F_start_offset=((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x;
				// A tab counts as fully visible only with a margin of one control height on both
				// sides. Example: height 30 and width 400 accept a tab spanning 40..200 but not
				// one starting at 20. The scroll target is limited to the smaller of the visible
				// area width and the control width.
				AL4_object.Object_assign_hard(ref Metrics, THIS.Do.M_Visible_area().Obj);
				Metrics.Ref_dec_hard();
				double W_sum = ((St_rect)Metrics.Obj).f_Width;
				if(W_sum > THIS.Do.M_Width())
				{
					W_sum=THIS.Do.M_Width();
				}
				// This case is for a tab hidden to the left. The offset is moved so the tab starts
				// at 0, plus up to one control height of the previous tab. Example: X_2 -50,
				// offset -120, previous width 80, height 30 gives -70 + 30 = -40, so the tab lands
				// at x 30.
				if(X_2 <= 0)
				{
					//hidden to the left
					((C_Paint_tabs)THIS.hard_link.Obj.write).F_end_offset= - X_2 + ((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x;
					// The first tab has no previous one, so it is aligned exactly at 0.
					if(((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab > 0)
					{
						double W_prev = ((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.get_real((int)(I_tab - 1));
						if(W_prev > THIS.Do.M_Height())
						{
							W_prev=THIS.Do.M_Height();
						}
						((C_Paint_tabs)THIS.hard_link.Obj.write).F_end_offset=((C_Paint_tabs)THIS.hard_link.Obj).F_end_offset + W_prev;
					}
				}
				else if(X_2 >= 0 && X_2 + W_2 > W_sum)
				{
					//hidden to the right
					((C_Paint_tabs)THIS.hard_link.Obj.write).F_end_offset=W_sum - X_2 - W_2 + ((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x;
					// This case is for a tab hidden to the right. The offset is moved so its right
					// edge meets W_sum, minus up to one height of the next tab. Example: W_sum
					// 400, X_2 350, W_2 100, offset -20 gives -70 - 30 = -100, and the right edge
					// lands at 370.
					if(((C_Paint_tabs)THIS.hard_link.Obj).F_Current_tab < ((C_Paint_tabs)THIS.hard_link.Obj).F_Tabs.Count - 1)
					{
						double W_next = ((C_Paint_tabs)THIS.hard_link.Obj).F_tabs_widths.get_real((int)(I_tab + 1));
						if(W_next > THIS.Do.M_Height())
						{
							W_next=THIS.Do.M_Height();
						}
						((C_Paint_tabs)THIS.hard_link.Obj.write).F_end_offset=((C_Paint_tabs)THIS.hard_link.Obj).F_end_offset - W_next;
					}
				}
				else
				{
					((C_Paint_tabs)THIS.hard_link.Obj.write).F_end_offset=((C_Paint_tabs)THIS.hard_link.Obj).F_start_offset;
				}
				((C_Paint_tabs)THIS.hard_link.Obj.write).F_end_offset=THIS.Do.M_correct(((C_Paint_tabs)THIS.hard_link.Obj).F_end_offset);
				// The target is clamped by M_correct. The offset jumps straight to the target and
				// M_animate is started only when they differ. F_start_offset keeps the value from
				// before the jump.
				if(C_Mathematics.M_Near(((C_Paint_tabs)THIS.hard_link.Obj).F_offset_x, ((C_Paint_tabs)THIS.hard_link.Obj).F_end_offset) == false)
				{
					((C_Paint_tabs)THIS.hard_link.Obj.write).F_offset_x=((C_Paint_tabs)THIS.hard_link.Obj).F_end_offset;
					THIS.Do.M_animate(1,30);
				}
				((C_Paint_tabs)THIS.hard_link.Obj.write).F_Drawing_tab=-2;
				THIS.Do.M_call_paint_item();
			}
			catch(System.OutOfMemoryException Any_problem)
			{
				// Out-of-memory and recursion failures are handled the same way. Each rethrows
				// unless the counter shows the outermost call.
				AL4_system.Any_exception(Any_problem);
				if(1 < AL4_system.Recursion_counter)
				{
					throw;
				}
				return;
			}
			catch(TooDeepRecursionException Any_problem2)
			{
				AL4_system.Any_exception(Any_problem2);
				if(1 < AL4_system.Recursion_counter)
				{
					throw;
				}
				return;
			}
			finally
			{
				// The counter is always decremented. All point and rect locals are discarded and
				// the point arrays cleared, whichever return or exception ended painting.
				AL4_system.Recursion_counter--;
				Metrics.Discard_struct();
				Pt.Discard_struct();
				Pt2.Discard_struct();
				Pt3.Discard_struct();
				Pt4.Discard_struct();
				Pt5.Discard_struct();
				Pt6.Discard_struct();
				Pt7.Discard_struct();
				Pt8.Discard_struct();
				Pt9.Discard_struct();
				Pt10.Discard_struct();
				Pt11.Discard_struct();
				Pt12.Discard_struct();
				Points.Clear();
				Clip.Discard_struct();
				Points2.Clear();
				R.Discard_struct();
				Points3.Clear();
				Points4.Clear();
				R2.Discard_struct();
			}
		}
		///Draws a debug ellipse.
		public virtual void M_draw_debug_ellipse(AL4.Ref_obj X_Canvas)
		{
			// Brush, pen style, foreground and clip are each saved. Each is restored in its own
			// nested finally, in the reverse order of change.
			AL4.Ref_obj R = C_Geometry.St_rect.New();
			try
			{
				// Brush and pen style are set to fixed numeric values and the foreground to a
				// fixed colour while the ellipse is drawn.
				byte Old_brush = ((C_Canvas)X_Canvas.Obj).F_Brush;
				try
				{
					((C_Canvas)X_Canvas.Obj.write).F_Brush=(byte)(1);
					byte Old_pen_style = ((C_Canvas)X_Canvas.Obj).F_Pen_style;
					try
					{
						((C_Canvas)X_Canvas.Obj.write).F_Pen_style=(byte)(0);
						long Old_color = ((C_Canvas)X_Canvas.Obj).F_Foreground;
						try
						{
							((C_Canvas)X_Canvas.Obj.write).F_Foreground=(long)(4278190335);
							AL4.Ref_obj Old_clip = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
							AL4_object.Object_assign_hard(ref Old_clip, ((C_Canvas)X_Canvas.Obj).F_Clip.Obj);
							try
							{
								// The clip is replaced by a freshly created rect. The ellipse is
								// then bounded by a new rect whose width and height both equal the
								// control height.
								AL4_object.Object_assign_hard(ref ((C_Canvas)X_Canvas.Obj.write).F_Clip, C_Geometry.St_rect.New().Obj);
								AL4_object.Object_assign_hard(ref R, C_Geometry.St_rect.New().Obj);
								((St_rect)R.Obj.write).f_Width=THIS.Do.M_Height();
								((St_rect)R.Obj.write).f_Height=THIS.Do.M_Height();
								((C_Canvas)X_Canvas.Obj).Do.M_Ellipse(R);
							}
							finally
							{
								AL4_object.Object_assign_hard(ref ((C_Canvas)X_Canvas.Obj.write).F_Clip, Old_clip.Obj);
							}
						}
						finally
						{
							((C_Canvas)X_Canvas.Obj.write).F_Foreground=Old_color;
						}
					}
					finally
					{
						((C_Canvas)X_Canvas.Obj.write).F_Pen_style=Old_pen_style;
					}
				}
				finally
				{
					((C_Canvas)X_Canvas.Obj.write).F_Brush=Old_brush;
				}
			}
			finally
			{
				R.Discard_struct();
			}
		}
		///Special text drawing.
		public virtual void M_draw_text(double X_X, double X_Y, string X_Text)
		{
			// Drawing uses the paint box canvas with whatever font, foreground and clip the caller
			// has set.
			AL4.Ref_obj Pt = C_Geometry.St_point.New();
			try
			{
				// The coordinates are wrapped into a point for the canvas text call, and the point
				// is discarded in finally.
				AL4_object.Object_assign_hard(ref Pt, C_Geometry.M_Pt(X_X,X_Y).Obj);
				Pt.Ref_dec_hard();
				((C_Canvas)((C_Paintbox)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Text(Pt,X_Text);
			}
			finally
			{
				Pt.Discard_struct();
			}
		}
		///Animating.
		public override void M_animation()
		{
			// The same guarded pattern is used as in the other overrides, with the increment
			// inside try.
			if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw(new TooDeepRecursionException());
			}
			try
			{
				AL4_system.Recursion_counter++;
				// Each animation step first requests a repaint of the whole control, then runs the
				// base animation step.
				THIS.Do.M_Invalidate_all();
				base.M_animation();
			}
			catch(TooDeepRecursionException Any_problem)
			{
				AL4_system.Any_exception(Any_problem);
				if(1 < AL4_system.Recursion_counter)
				{
					throw;
				}
				return;
			}
			finally
			{
				AL4_system.Recursion_counter--;
			}
		}
		///Destructor.
		public override void DESTRUCT()
		{
			// The try block is empty, so the finally block always runs.
			try
			{
			}
			finally
			{
				// The three tab lists and the three geometry lists are all emptied before base
				// destruction runs.
				THIS.F_Tabs.Clear();
				THIS.F_Data_.Clear();
				THIS.F_Highlight.Clear();
				THIS.F_tabs_coord_x.Clear();
				THIS.F_tabs_widths.Clear();
				THIS.F_shape.Clear();
				base.DESTRUCT();
			}
		}
	}
}
