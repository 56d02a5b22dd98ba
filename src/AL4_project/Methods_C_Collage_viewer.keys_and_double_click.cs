/*
 * Turns key presses, typed characters, key releases and mouse double clicks into actions of a
 * viewer that has a collage mode and a single-image mode, chosen by F_Show_1. Each key, character
 * and double-click handler first offers the event to the F_Additional object and stops if that
 * object reports it handled the event; otherwise the key or character is mapped to a small case
 * number and dispatched. The cases share viewer state such as F_Show_1, F_Current_file, F_top_y
 * and the F_All_images list, reading it through THIS.hard_link.Obj and changing it through
 * write._obj. Almost every change ends with M_Invalidate_all on the F_PB paintbox, so the view
 * repaints.
 */
using System;

using System.Windows.Forms;
using AL4;
using Array = System.Array;
#pragma warning disable 108
namespace AL4_project
{
	public partial class Methods_C_Collage_viewer : Methods_C_Form
	{
		/// <summary>
		/// Returns false when the key was acted on or swallowed, including the early returns and
		/// keys claimed by F_Additional. It returns true only for key codes outside the map below,
		/// so the caller can tell which keys went unhandled.
		/// </summary>
		public virtual bool M_do_key_special (long X_special)
		{
			var result = false;
			long mi = 0;
			// img and img2 hold image references and r1 holds a rectangle; the finally block
			// releases all three on every exit, including the early returns inside the switch.
			var img = new Ref_obj(C_Image.NoneObj_C_Image); var img2 = new Ref_obj(C_Image.NoneObj_C_Image); var r1 = new Ref_obj(C_Geometry.St_rect.New()); long sh;
			var dir = "";
			try
			{
				if (((C_Additional_collage) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Additional.Obj)).Do.M_Do_key(X_special))
				{
					return result;
				}
				// Maps the key code to a case number: escape 0, return 1, left 2, up 3, right 4,
				// space 5, down 6, page up 7, page down 8, and the raw codes 116, 187 and 189 to
				// 9, 10 and 11. Any other code becomes 12, the default.
				switch (unchecked ((int) ((X_special)==VK_Enum._escape?0:((X_special)==VK_Enum._return?1:((X_special)==VK_Enum._left?2:((X_special)==VK_Enum._up?3:((X_special)==VK_Enum._right?4:((X_special)==VK_Enum._space?5:((X_special)==VK_Enum._down?6:((X_special)==VK_Enum._pageup?7:((X_special)==VK_Enum._pagedown?8:((X_special)==116?9:((X_special)==187?10:((X_special)==189?11:12))))))))))))))
				{
					case 0:
						{
							((C_Collage_viewer) (write._obj)).F_closing = true;
							((C_Paintbox) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_PB.Obj)).Do.M_Invalidate_all();
							// M_Process runs under a limit of 200 from limit_by_time. An
							// E_Limit_exceeded carrying this limit's id just ends the call, one
							// with any other id is rethrown, and the limit is dismissed in finally
							// so it does not outlive this block.
							var lim = AL4.AL4_system.limit_by_time(200, 0); try
							{
								THIS.Do.M_Process();
							}
							catch (E_Limit_exceeded el)
							{
								if (el.id != lim){throw;}
							}
							finally
							{
								AL4.AL4_system.dismiss_limit(lim);
								
							};
							((C_Collage_viewer) (write._obj)).F_closed_form = true;
							THIS.Do.M_Close();
							break;
						}
					case 1:
						{
							// When single mode is on and F_Single_always is off, Return goes back
							// to the collage; otherwise it opens the current file in single mode.
							if (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Show_1 && ! ((C_Additional_collage) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Additional.Obj)).F_Single_always)
							{
								// With an empty F_Current_dir the key counts as handled and no
								// state changes.
								if ("".Equals(((C_Collage_viewer) (THIS.hard_link.Obj)).F_Current_dir))
								{
									return result;
								}
								((C_Timer) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Timer_gif.Obj)).Do.M_Set_active(false);
								((C_Collage_viewer) (write._obj)).F_Show_1 = false;
								((C_Collage_viewer) (write._obj)).F_need_cat = true;
								((C_Collage_viewer) (write._obj)).F_auto_space = false;
								((C_Paintbox) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_PB.Obj)).Do.M_Invalidate_all();
								// F_Viewing_dir falls back to F_Current_dir when empty, and
								// F_Current_dir was checked non-empty above, so the caption always
								// names a directory along with the F_All_images count.
								if ("".Equals(((C_Collage_viewer) (THIS.hard_link.Obj)).F_Viewing_dir))
								{
									((C_Collage_viewer) (write._obj)).F_Viewing_dir = ((C_Collage_viewer) (THIS.hard_link.Obj)).F_Current_dir;
								}
								((C_Additional_collage) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Additional.Obj)).Do.M_Set_caption(((C_Collage_viewer) (THIS.hard_link.Obj)).F_Program_name + " - " + ((C_Collage_viewer) (THIS.hard_link.Obj)).F_Viewing_dir + " [files:" + AL4.AL4_system.Str(((C_Collage_viewer) (THIS.hard_link.Obj)).F_All_images.Count) + "]");
								// Finds the current file in F_All_images so the collage can scroll
								// to it; a negative index means it is absent, and nothing more is
								// done.
								mi = THIS.Do.M_find_image(((C_Collage_viewer) (THIS.hard_link.Obj)).F_Current_file);
								if (mi < 0)
								{
									return result;
								}
								img.Assign_hard(((C_Collage_viewer) (THIS.hard_link.Obj)).F_All_images.get_obj((int) mi).Obj);
								// r1 is the visible window in pixels: it starts at (0, F_top_y)
								// and has the paintbox width and height converted from points.
								r1.Assign_hard(C_Geometry.St_rect.New().Obj);
								((C_Geometry.St_rect) (r1.write._obj)).f_Loc.Assign_hard(C_Geometry.M_Pt(0, ((C_Collage_viewer) (THIS.hard_link.Obj)).F_top_y).Obj);
								((C_Geometry.St_rect) (r1.Obj)).f_Loc.Ref_dec_hard();
								((C_Geometry.St_rect) (r1.write._obj)).f_Width = C_Canvas.M_Points_to_pixels(((C_Paintbox) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_PB.Obj)).Do.M_Width());
								((C_Geometry.St_rect) (r1.write._obj)).f_Height = C_Canvas.M_Points_to_pixels(((C_Paintbox) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_PB.Obj)).Do.M_Height());
								// If the image's rectangle lies wholly outside that window,
								// F_top_y jumps to the image's top; rectangles of zero or negative
								// width are skipped and leave F_top_y unchanged.
								if (! C_Geometry.M_Intersect(((C_Image) (img.Obj)).F_Pos, r1) && ((C_Geometry.St_rect) (((C_Image) (img.Obj)).F_Pos.Obj)).f_Width > 0)
								{
									((C_Collage_viewer) (write._obj)).F_top_y = C_Geometry.M_Top(((C_Image) (img.Obj)).F_Pos);
									((C_Paintbox) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_PB.Obj)).Do.M_Invalidate_all();
								}
								// Same bounded-processing pattern as for escape, here with a limit
								// of 300.
								var lim = AL4.AL4_system.limit_by_time(300, 0); try
								{
									THIS.Do.M_Process();
								}
								catch (E_Limit_exceeded el)
								{
									if (el.id != lim){throw;}
								}
								finally
								{
									AL4.AL4_system.dismiss_limit(lim);
									
								};
							}
							else 
								{
									// An empty F_Current_file, or one missing from F_All_images,
									// leaves the collage as it is.
									if (! "".Equals(((C_Collage_viewer) (THIS.hard_link.Obj)).F_Current_file))
									{
										mi = THIS.Do.M_find_image(((C_Collage_viewer) (THIS.hard_link.Obj)).F_Current_file);
										if (mi >= 0)
										{
											img.Assign_hard(((C_Collage_viewer) (THIS.hard_link.Obj)).F_All_images.get_obj((int) mi).Obj);
											THIS.Do.M_show_image_caption(img);
											((C_Collage_viewer) (write._obj)).F_Show_1 = true;
											((C_Paintbox) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_PB.Obj)).Do.M_Invalidate_all();
											// Only a F_Gif reporting more than one frame starts
											// the animation timer, with an interval of at least
											// 20: a duration of 5 gives 20, and one of 80 gives
											// 80.
											if (((C_Gif) (((C_Image) (img.Obj)).F_Gif.Obj)).Do.M_Count() > 1)
											{
												sh = C_Sorting.M_Max1(((C_Gif) (((C_Image) (img.Obj)).F_Gif.Obj)).Do.M_Duration(), 20);
												((C_Timer) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Timer_gif.Obj)).Do.M_Set_interval(sh);
												((C_Timer) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Timer_gif.Obj)).Do.M_Set_active(true);
											};
										}
									};
								};
							break;
						}
					case 2:
						{
							if (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Show_1)
							{
								// In single mode Shift+Left toggles F_Flip_w and plain Left turns
								// F_Rotation one step back. In collage mode Left acts as a wheel
								// step of 1.
								if (((C_Form.St_key_info) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Key.Obj)).f_Shift)
								{
									img.Assign_hard(THIS.Do.M_Current_image().Obj);
									img.Ref_dec_hard();
									((C_Image) (img.write._obj)).F_Flip_w = ! ((C_Image) (img.Obj)).F_Flip_w;
									((C_Paintbox) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_PB.Obj)).Do.M_Invalidate_all();
								}
								else 
									{
										// Adding 3 and taking the rest by 4 steps back one quarter
										// without going negative: 0 gives 3, and 3 gives 6, then
										// 2.
										img.Assign_hard(THIS.Do.M_Current_image().Obj);
										img.Ref_dec_hard();
										((C_Image) (img.write._obj)).F_Rotation = ((C_Image) (img.Obj)).F_Rotation + 3;
										((C_Image) (img.write._obj)).F_Rotation = AL4.AL4_system.Safe_rest(((C_Image) (img.Obj)).F_Rotation, 4);
										((C_Paintbox) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_PB.Obj)).Do.M_Invalidate_all();
									}
							}
							else 
								THIS.Do.M_do_mouse_wheel(1);
							break;
						}
					case 3:
						{
							// Up is layered. Alt raises F_alpha by 0.1 up to 1. Otherwise Shift in
							// single mode toggles F_Flip_h. Otherwise, while F_auto_space is on,
							// F_exposition grows by 1.5. Failing all of those, it goes to the
							// previous image in single mode or wheels by 1 in the collage.
							if (((C_Form.St_key_info) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Key.Obj)).f_Alt)
							{
								((C_Collage_viewer) (write._obj)).F_alpha = C_Sorting.M_Minimum_of_two_values(((C_Collage_viewer) (THIS.hard_link.Obj)).F_alpha + 0.1, 1);
								THIS.Do.M_Set_alpha(((C_Collage_viewer) (THIS.hard_link.Obj)).F_alpha);
							}
							else 
								if (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Show_1 && ((C_Form.St_key_info) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Key.Obj)).f_Shift)
								{
									img.Assign_hard (C_Image.NoneObj_C_Image.hard_link.Obj);
									img.Assign_hard(THIS.Do.M_Current_image().Obj);
									img.Ref_dec_hard();
									((C_Image) (img.write._obj)).F_Flip_h = ! ((C_Image) (img.Obj)).F_Flip_h;
									((C_Paintbox) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_PB.Obj)).Do.M_Invalidate_all();
								}
								else 
									if (((C_Collage_viewer) (THIS.hard_link.Obj)).F_auto_space)
									{
										((C_Collage_viewer) (write._obj)).F_exposition = ((C_Collage_viewer) (THIS.hard_link.Obj)).F_exposition * 1.5;
									}
									else 
										if (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Show_1)
										{
											THIS.Do.M_go_previous_image();
										}
										else 
											THIS.Do.M_do_mouse_wheel(1);
							break;
						}
					case 4:
						{
							if (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Show_1)
							{
								if (((C_Form.St_key_info) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Key.Obj)).f_Shift)
								{
									img.Assign_hard(THIS.Do.M_Current_image().Obj);
									img.Ref_dec_hard();
									((C_Image) (img.write._obj)).F_Flip_w = ! ((C_Image) (img.Obj)).F_Flip_w;
									((C_Paintbox) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_PB.Obj)).Do.M_Invalidate_all();
								}
								else 
									{
										// Right turns F_Rotation one quarter forward and wraps
										// through Safe_rest, so 3 becomes 4, then 0.
										img.Assign_hard(THIS.Do.M_Current_image().Obj);
										img.Ref_dec_hard();
										((C_Image) (img.write._obj)).F_Rotation = ((C_Image) (img.Obj)).F_Rotation + 1;
										((C_Image) (img.write._obj)).F_Rotation = AL4.AL4_system.Safe_rest(((C_Image) (img.Obj)).F_Rotation, 4);
										((C_Paintbox) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_PB.Obj)).Do.M_Invalidate_all();
									}
							}
							else 
								THIS.Do.M_do_mouse_wheel(-1);
							break;
						}
					case 5:
					case 6:
						{
							// Space and Down share this case, so each branch meant for Down alone
							// tests X_special. Alt+Down lowers F_alpha by 0.1 down to 0, the
							// mirror of Alt+Up. With F_auto_space, Down divides F_exposition by
							// 1.5 and undoes Up: 2 becomes 3 after Up and 2 again after Down.
							if (((C_Form.St_key_info) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Key.Obj)).f_Alt && X_special == VK_Enum._down)
							{
								((C_Collage_viewer) (write._obj)).F_alpha = C_Sorting.M_Maximum_of_two_values(((C_Collage_viewer) (THIS.hard_link.Obj)).F_alpha - 0.1, 0);
								THIS.Do.M_Set_alpha(((C_Collage_viewer) (THIS.hard_link.Obj)).F_alpha);
							}
							else 
								if (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Show_1 && ((C_Form.St_key_info) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Key.Obj)).f_Shift && X_special == VK_Enum._down)
								{
									img.Assign_hard(THIS.Do.M_Current_image().Obj);
									img.Ref_dec_hard();
									((C_Image) (img.write._obj)).F_Flip_h = ! ((C_Image) (img.Obj)).F_Flip_h;
									((C_Paintbox) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_PB.Obj)).Do.M_Invalidate_all();
								}
								else 
									if (X_special == VK_Enum._down && ((C_Collage_viewer) (THIS.hard_link.Obj)).F_auto_space)
									{
										((C_Collage_viewer) (write._obj)).F_exposition = AL4.AL4_system.Safe_div(((C_Collage_viewer) (THIS.hard_link.Obj)).F_exposition, 1.5);
									}
									else 
										if (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Show_1)
										{
											// Space in single mode stores the current time in
											// F_last_time_space before advancing; the key code
											// itself is passed to M_go_next_image.
											if (X_special == VK_Enum._space)
											{
												((C_Collage_viewer) (write._obj)).F_last_time_space.Assign_hard(C_Date_time.M_Now().Obj);
												((C_Collage_viewer) (THIS.hard_link.Obj)).F_last_time_space.Ref_dec_hard();
											}
											THIS.Do.M_go_next_image(X_special);
										}
										else
										{
											// In the collage, Space calls M_do_wheel with -1, or
											// with 1 when Shift is held, while Down uses
											// M_do_mouse_wheel(-1).
											if (X_special == VK_Enum._space)
											{
												if (((C_Form.St_key_info) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Key.Obj)).f_Shift)
												{
													THIS.Do.M_do_wheel(1, true);
												}
												else
												{
													THIS.Do.M_do_wheel(-1, true);
												}
											}
											else 
												THIS.Do.M_do_mouse_wheel(-1);
										};;;
							break;
						}
					case 7:
						{
							// Page Up and Page Down do nothing in single mode but still report the
							// key as handled.
							if (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Show_1)
							{
								return result;
							}
							else 
								{
									// The first loop walks back from the entry before the current
									// file to the nearest index where M_same_path(i, mi) is false,
									// and makes that index the new mi. If the current file is not
									// found, mi is -1, the start is -2, and the loop does not run.
									mi = THIS.Do.M_find_image(((C_Collage_viewer) (THIS.hard_link.Obj)).F_Current_file);
									int start1 = (int) (AL4.AL4_system.imin(mi - 1, ((C_Collage_viewer) (THIS.hard_link.Obj)).F_All_images.Count - 1));
									long stop1 = -1;
									for (int i = start1 ; i > stop1 ; i-- )
									{
										img2.Assign_hard(((C_Collage_viewer) (THIS.hard_link.Obj)).F_All_images.get_obj(i).Obj);
										if (! THIS.Do.M_same_path(i, mi))
										{
											mi = i;
											break;
											
										};
									}
									// The second loop walks back to the next index outside mi's
									// group; the entry after it, i + 1, is the first of that group
									// and becomes the current file. Example: if M_same_path groups
									// indexes 0-1, 2-3 and 4 and the current file is at 4, the
									// first loop stops at 3, the second at 1, and index 2 is
									// selected.
									int start2 = (int) (AL4.AL4_system.imin(mi - 1, ((C_Collage_viewer) (THIS.hard_link.Obj)).F_All_images.Count - 1));
									long stop2 = -1;
									for (int i = start2 ; i > stop2 ; i-- )
									{
										img2.Assign_hard(((C_Collage_viewer) (THIS.hard_link.Obj)).F_All_images.get_obj(i).Obj);
										
										if (! THIS.Do.M_same_path(i, mi))
										{
											// The view scrolls to 20 points, converted to pixels,
											// above that image's top.
											img.Assign_hard(((C_Collage_viewer) (THIS.hard_link.Obj)).F_All_images.get_obj(i + 1).Obj);
											((C_Collage_viewer) (write._obj)).F_Current_file = ((C_Image) (img.Obj)).F_File_path;
											((C_Collage_viewer) (write._obj)).F_top_y = C_Geometry.M_Top(((C_Image) (img.Obj)).F_Pos) - C_Canvas.M_Points_to_pixels(20);
											((C_Paintbox) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_PB.Obj)).Do.M_Invalidate_all();
											// Returning here skips the reset below, which scrolls
											// to the top only when no earlier index leaves the
											// group.
											return result;
											
										};
									}
									((C_Collage_viewer) (write._obj)).F_top_y = 0;
									((C_Paintbox) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_PB.Obj)).Do.M_Invalidate_all();
								};
							break;
						}
					case 8:
						{
							if (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Show_1)
							{
								return result;
							}
							else 
								{
									mi = THIS.Do.M_find_image(((C_Collage_viewer) (THIS.hard_link.Obj)).F_Current_file);
									// Page Down starts just after the current file, or at 0 when
									// the file was not found. It selects the first later index
									// that M_same_path places outside mi's group and uses the same
									// 20-point margin; if there is none, nothing changes.
									int start = (int) (AL4.AL4_system.imax(mi + 1, 0)), last = ((C_Collage_viewer) (THIS.hard_link.Obj)).F_All_images.Count - 1;
									for (int i = start ; i <= last ; i++ )
									{
										img2.Assign_hard(((C_Collage_viewer) (THIS.hard_link.Obj)).F_All_images.get_obj(i).Obj);
										if (! THIS.Do.M_same_path(i, mi))
										{
											((C_Collage_viewer) (write._obj)).F_Current_file = ((C_Image) (img2.Obj)).F_File_path;
											((C_Collage_viewer) (write._obj)).F_top_y = C_Geometry.M_Top(((C_Image) (img2.Obj)).F_Pos) - C_Canvas.M_Points_to_pixels(20);
											((C_Paintbox) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_PB.Obj)).Do.M_Invalidate_all();
											return result;
											
										};
									}
								};
							break;
						}
					case 9:
						{
							// Key 116 empties F_Current_dir and then opens F_Opened_dir again
							// through M_open_dir.
							dir = ((C_Collage_viewer) (THIS.hard_link.Obj)).F_Opened_dir;
							((C_Collage_viewer) (write._obj)).F_Current_dir = "";
							THIS.Do.M_open_dir(dir);
							break;
						}
					case 10:
						{
							// Keys 187 and 189 act only in single mode, where they wheel by -1 and
							// 1, just like '+' and '-' in M_do_key_char.
							if (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Show_1)
							{
								THIS.Do.M_do_mouse_wheel(-1);
							};
							break;
						}
					case 11:
						{
							if (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Show_1)
							{
								THIS.Do.M_do_mouse_wheel(1);
							};
							break;
						}
					default:
						{
							// Only unmapped key codes reach here, and they make the method return
							// true.
							result = true;
							break;
						}
				};
				return result;
			}
			finally
			{
				img.Ref_dec_hard ();
				img2.Ref_dec_hard ();
				r1.Discard_struct ();
			}
		}
		/// <summary>
		/// Handles typed characters rather than key codes, after giving F_Additional the first
		/// chance, as M_do_key_special does.
		/// </summary>
		public virtual void M_do_key_char ()
		{
			long k = 0;
			var img = new Ref_obj(C_Image.NoneObj_C_Image);
			try
			{
				k = 0;
				if (((C_Additional_collage) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Additional.Obj)).Do.M_Do_char())
				{
					return ;
				}
				int key_case = -1;
				var c = ((C_Form.St_key_info) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Key.Obj)).f_Char;
				if (c == "+" || c == "=") key_case = 0; else if (c == "-" || c == "_") key_case = 1; else if (c == "Z") key_case = 2; else if (c == "X") key_case = 3; else if (c == "Q") key_case = 4; else if (c == "A") key_case = 5; else if (c == "I") key_case = 6; else if (c == "1") key_case = 7;
				switch (key_case)
				{
					case 0:
						{
							if (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Show_1)
							{
								THIS.Do.M_do_mouse_wheel(-1);
							}
							break;
						}
					case 1:
						{
							if (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Show_1)
							{
								THIS.Do.M_do_mouse_wheel(1);
							}
							break;
						}
					case 2:
						{
							if (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Show_1)
							{
								THIS.Do.M_go_previous_image();
							}
							else 
								THIS.Do.M_do_mouse_wheel(1);
							break;
						}
					case 3:
						{
							// X passes k, which is always 0 here, to M_go_next_image, whereas the
							// special-key path passes the pressed key code.
							if (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Show_1)
							{
								THIS.Do.M_go_next_image(k);
							}
							else
							{
								THIS.Do.M_do_mouse_wheel(-1);
							};
							break;
						}
					// Q and A act only in the collage. Z and X act in both modes: previous and
					// next image in single mode, wheel steps otherwise.
					case 4:
						{
							if (! ((C_Collage_viewer) (THIS.hard_link.Obj)).F_Show_1)
							{
								THIS.Do.M_do_mouse_wheel(1);
							};
							break;
						}
					case 5:
						{
							if (! ((C_Collage_viewer) (THIS.hard_link.Obj)).F_Show_1)
							{
								THIS.Do.M_do_mouse_wheel(-1);
							};
							break;
						}
					case 6:
						{
							img.Assign_hard (C_Image.NoneObj_C_Image.hard_link.Obj);
							if (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Show_1)
							{
								img.Assign_hard(THIS.Do.M_Current_image().Obj);
								img.Ref_dec_hard();
								((C_Image) (img.write._obj)).F_Inverse = ! ((C_Image) (img.Obj)).F_Inverse;
								((C_Paintbox) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_PB.Obj)).Do.M_Invalidate_all();
							}
							break;
						}
					// '1' resets F_scale to 1 in either mode.
					case 7:
						{
							((C_Collage_viewer) (write._obj)).F_scale = 1;
							((C_Paintbox) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_PB.Obj)).Do.M_Invalidate_all();
							break;
						}
				};
			}
			finally
			{
				img.Ref_dec_hard ();
			}
		}
		/// <summary>
		/// Repaints the whole paintbox on key release. The guard throws before incrementing when
		/// the depth already exceeds Max_recursion_deep, so the finally decrement only undoes its
		/// own increment. A TooDeepRecursionException caught here is reported through Any_exception
		/// and rethrown, except at the outermost level, which returns the default byte.
		/// </summary>
		public override byte M_key_up()
		{
			byte result = default(byte);
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
			{
				throw(new TooDeepRecursionException());
			};
			AL4.AL4_system.Recursion_counter ++ ;
			try {
				((C_Paintbox) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_PB.Obj)).Do.M_Invalidate_all();
				return result;
			} catch (TooDeepRecursionException e) { AL4.AL4_system.Any_exception (e); if (AL4.AL4_system.Recursion_counter > 1){throw;} return default(byte);} finally { AL4.AL4_system.Recursion_counter -- ;}
		}
		/// <summary>
		/// The new point given to the Ref_obj is replaced at once by the point from M_mouse, so the
		/// caller gets the mouse position.
		/// </summary>
		public virtual Ref_obj M_Mice()
		{
			var result = new Ref_obj(C_Geometry.St_point.New());
			result.Assign_hard(THIS.Do.M_mouse().Obj);
			result.Ref_dec_hard();
			return result;
		}
		/// <summary>
		/// Uses the same recursion guard as M_key_up, and F_Additional may claim the double click
		/// first.
		/// </summary>
		public override void M_mouse_double_click ()
		{
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
			{
				throw(new TooDeepRecursionException());
			};
			AL4.AL4_system.Recursion_counter ++ ;
			try {
				if (((C_Additional_collage) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Additional.Obj)).Do.M_Handle_double_click())
				{
					return ;
				}
				// Button 1 with Shift, unless F_Single_always is set, resets the viewer. It clears
				// the current directory and file and leaves single mode. It stops both timers and
				// empties the loading, image and directory lists. It also zeroes the scroll
				// bounds, the next counter through M_Set_next(0) and F_Last_position, flags
				// F_need_cat, then repaints.
				if (THIS.Do.M_mouse_button() == 1 && ((C_Form.St_key_info) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Key.Obj)).f_Shift && !((C_Additional_collage) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Additional.Obj)).F_Single_always)
				{
					((C_Collage_viewer) (write._obj)).F_Current_dir = "";
					((C_Collage_viewer) (write._obj)).F_Current_file = "";
					
					((C_Collage_viewer) (write._obj)).F_Show_1 = false;
					((C_Collage_viewer) (write._obj)).F_need_cat = true;
					
					((C_Timer) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Timer_gif.Obj)).Do.M_Set_active(false);
					((C_Collage_viewer) (THIS.hard_link.Obj)).F_Loading.Clear();
					((C_Collage_viewer) (write._obj)).F_auto_space = false;
					((C_Collage_viewer) (write._obj)).F_top_y = 0;
					((C_Collage_viewer) (write._obj)).F_bottom_y = 0;
					THIS.Do.M_Set_next(0);
					((C_Collage_viewer) (write._obj)).F_Last_position.Assign_hard(C_Geometry.St_rect.New().Obj);
					((C_Collage_viewer) (THIS.hard_link.Obj)).F_All_images.Clear();
					((C_Collage_viewer) (THIS.hard_link.Obj)).F_dir_q.Clear();
					((C_Collage_viewer) (THIS.hard_link.Obj)).F_all_dir.Clear();
					((C_Timer) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_Timer_2.Obj)).Do.M_Set_active(false);
					((C_Paintbox) (((C_Collage_viewer) (THIS.hard_link.Obj)).F_PB.Obj)).Do.M_Invalidate_all();
				}
			} catch (TooDeepRecursionException e) { AL4.AL4_system.Any_exception (e); if (AL4.AL4_system.Recursion_counter > 1){throw;} return ;} finally { AL4.AL4_system.Recursion_counter -- ;}
		}
	}
}
