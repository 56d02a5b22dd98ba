/*
 * Supplies form behaviour shared by ordinary forms: creation and defaults of C_Form_common
 * objects, colour and size settings kept in C_Global_var, hover hints, focus frames and row styles
 * for painted tables, wheel scrolling, key routing and focus highlighting. The static helpers take
 * the form or control as a Ref_obj, walk F_Child in order, and test each As_obj cast with Is_none
 * before using it. Scratch structs and hard references are released in finally blocks, and canvas
 * settings changed for drawing are put back the same way. M_want_reactivate arms a timer that
 * M_Common_timer later consumes, and init_class_C_Form_common must run before anything reads
 * NoneObj_C_Form_common.
 */
using System;

namespace AL4_project
{
public partial class C_Form_common : C_Form
{
	/// <summary>
	/// Typed view of the inherited write target. Writes in this code go through X.Obj.write. New
	/// points that target at the object itself, while init_class_C_Form_common points the NONE
	/// object's target at DummyObj_C_Form_common, so assignments aimed at the NONE object land on
	/// the dummy and leave the NONE object unchanged.
	/// </summary>
	public C_Form_common Write
	{
		get {
			return (C_Form_common)write;
		}



		set {
			this.write = value;
		}
	}



	/// <summary>
	/// Builds a fully initialised instance and returns its hard link. The links are made first
	/// because Do.This_obj is taken from weak_link, and the field initialisers run last. The fields
	/// store NONE objects of other classes (C_Control, C_Screen, C_Button and others), so those
	/// classes must already be set up before the first call.
	/// </summary>
	public static AL4.Ref_obj New()
	{
		C_Form_common Result = new C_Form_common();
		// The hard link gets 0 as its second argument here, whereas New_nofields passes 2; the
		// weak link gets 1 in both.
		Result.hard_link = new AL4.Ref_obj(Result, 0);
		Result.weak_link = new AL4.Ref_obj(Result, 1);
		// Self-write: a write through Obj.write on this object changes the object itself.
		Result.Write = Result;
		Result.Do.This_obj = Result.weak_link.Obj;
		Do_init_fields_simple(Result);
		Do_init_fields_not_simple(Result);
		return Result.hard_link;
	}


// ##Fields of very simple types
	public static void Do_init_fields_simple(C_Form_common Result)
	{
		// Starting values are empty strings, zeros and false, with three exceptions.
		// F_Can_stop_long_operation and F_Ask_app_name start true. F_how_to_handle gets a fixed
		// letter string, which RTTI position 47 reads and can replace.
		Result.F_Alias = "";
		Result.F_Handle = 0;
		Result.F_in_construct = false;
		Result.F_local_window_handle = 0;
		Result.F_local_caption = "";
		Result.F_No_frame = false;
		Result.F_No_borders = false;
		Result.F_Custom_colors = false;
		Result.F_Custom_foreground = 0;
		Result.F_Custom_background = 0;
		Result.F_want_width = 0d;
		Result.F_want_height = 0d;
		Result.F_min_w = 0d;
		Result.F_min_h = 0d;
		Result.F_local_form_visible = false;
		Result.F_reason_closing = 0;
		Result.F_Do_not_close = false;
		Result.F_is_closed = false;
		Result.F_Closed = false;
		Result.F_menu_alias = "";
		Result.F_tracking_menu_sel = false;
		Result.F_Current_column = "";
		Result.F_r_vertical_wheel = 0d;
		Result.F_count_sel_change = 0;
		Result.F_any_change_handling = false;
		Result.F_level_event = 0;
		Result.F_level_inc_on_event_kind = 0;
		Result.F_need_any_change = false;
		Result.F_suspended_count = 0;
		Result.F_any_change_while_suspended = false;
		Result.F_adjust_horizontal_controls = false;
		Result.F_Can_stop_long_operation = true;
		Result.F_In_long_operation = 0;
		Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk";
		Result.F_Current_event = 0;
		Result.F_Alias_current_event = "";
		Result.F_loaded_bounds = false;
		Result.F_local_form_state = 0;
		Result.F_in_process_count = 0;
		Result.F_Ready = false;
		Result.F_Answer = "";
		Result.F_total_adj = 0;
		Result.F_anchoring = 0;
		Result.F_Ask_app_name = true;
		Result.F_Ask_caption = "";
		Result.F_Hint = "";
	}


// ##Fields of not very simple types
	public static void Do_init_fields_not_simple(C_Form_common Result)
	{
		// Object fields start at the NONE object of their class rather than null, so callers can
		// test them with Is_none. Each dynamic object array is constructed with the matching NONE
		// link. Bounds, key info and Ask_size each get a fresh struct of their own.
		Result.F_Child = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
		Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
		Result.F_local_form_bounds = C_Geometry.St_rect.New();
		Result.F_local_monitors = new AL4.DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
		Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
		Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
		Result.F_columns = new AL4.DynAInt();
		Result.F_aliases = new AL4.DynAStr();
		Result.F_aligns = new AL4.DynABool();
		Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
		Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
		Result.F_Key = C_Form.St_key_info.New();
		Result.F_grayable = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
		Result.F_can_hide = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
		Result.F_stack_senders = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
		Result.F_stack_kinds = new AL4.DynAByte();
		Result.F_queue_events = new AL4.DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
		Result.F_handling_events = new AL4.DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
		Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
		Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
		Result.F_Ask_size = C_Geometry.St_point.New();
		Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
		Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
		Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
	}


	/// <summary>
	/// Creates an instance with links and a methods object, but leaves every field at its C#
	/// default. In this file it serves only init_class_C_Form_common, for the NONE and dummy
	/// objects.
	/// </summary>
	public static AL4.Ref_obj New_nofields()
	{
		C_Form_common Result = new C_Form_common();
		Result.hard_link = new AL4.Ref_obj(Result, 2);
		Result.weak_link = new AL4.Ref_obj(Result, 1);
		Result.Write = Result;
		Result.Do.This_obj = Result.weak_link.Obj;
		return Result.hard_link;
	}





	/// <summary>
	/// Same as New, then passes owner to Owned_by. The link returned is the one New produced.
	/// </summary>
	public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
	{
		AL4.Ref_obj Result = C_Form_common.New();
		Result.Obj.Owned_by(owner);
		return Result;
	}







	/// <summary>
	/// Sets up the class-wide NONE and dummy objects. The NONE object gets hard-link Count -1 and
	/// Is_NONE_object, and its write target is the dummy. Both objects replace their methods object
	/// with Noneclass_C_Form_common, so Do calls on them run that class instead of
	/// Methods_C_Form_common.
	/// </summary>
	public static void init_class_C_Form_common()
	{
		NoneObj_C_Form_common = (C_Form_common)(New_nofields().Obj);
		NoneObj_C_Form_common.hard_link.Count = -1;
		NoneObj_C_Form_common.Is_NONE_object = true;
		DummyObj_C_Form_common = (C_Form_common)(New_nofields().Obj);
		NoneObj_C_Form_common.write = DummyObj_C_Form_common;
		NoneObj_C_Form_common.DO = new Noneclass_C_Form_common(NoneObj_C_Form_common);
		DummyObj_C_Form_common.DO = new Noneclass_C_Form_common(DummyObj_C_Form_common);
	}


	/// <summary>
	/// NONE_base_obj answers with C_Form's NONE object and NONE_obj_instance with this class's. The
	/// second one dereferences NoneObj_C_Form_common, so it needs init_class_C_Form_common to have
	/// run.
	/// </summary>
	public override AL4.AL4_object NONE_base_obj() { return C_Form.NoneObj_C_Form; }
	public override AL4.Ref_obj NONE_obj_instance() { return C_Form_common.NoneObj_C_Form_common.hard_link; }


	public static int First_localize_item_C_Form_common;
	public static C_Form_common NoneObj_C_Form_common;
	public static C_Form_common DummyObj_C_Form_common;
	/// <summary>
	/// Starts at the C_Control NONE object. RTTI position 68 names it, but nothing in this file
	/// reads it.
	/// </summary>
	public AL4.Ref_obj F_on_wh;
	/// <summary>
	/// Control to make active again when the reactivation timer fires. M_want_reactivate sets it,
	/// and when it is called several times, the last call wins.
	/// </summary>
	public AL4.Ref_obj F_reactivate;
	/// <summary>
	/// Starts as the C_Timer NONE object. M_want_reactivate replaces it with a real timer on first
	/// need and reuses that timer afterwards.
	/// </summary>
	public AL4.Ref_obj F_timer_reactivate;
	/// <summary>
	/// Class-wide string array that the static constructor gives exactly one element. RTTI
	/// positions 66 and 71 report its Count.
	/// </summary>
	public static AL4.FixAStr DATA;


	static C_Form_common()
	{
		First_localize_item_C_Form_common = 0;
		DATA = new AL4.FixAStr(new string[] { "" });
	}


	/// <summary>
	/// Every instance starts with its own Methods_C_Form_common bound to it.
	/// init_class_C_Form_common swaps this out only for the NONE and dummy objects.
	/// </summary>
	public C_Form_common()
	{
		DO = new Methods_C_Form_common(this);
	}







	public Methods_C_Form_common Do
	{
		get {
			return (Methods_C_Form_common)DO;
		}
	}






	/// <summary>
	/// Applies the global form colours to one form. With both flags set, both custom colours are
	/// used. With only the background flag, system colour 5 stands in for the foreground. With only
	/// the foreground flag, system colour 4 stands in for the background. With neither flag, the
	/// form is left alone. M_Set_all_forms_background and M_Set_all_forms_foreground set these
	/// flags, so they must be called first to have any effect.
	/// </summary>
	public static void M_Specify_custom_colors(AL4.Ref_obj X_This)
	{
		if ((C_Global_var.M_Get("Set_form_background") != 0))
		{
			if ((C_Global_var.M_Get("Set_form_foreground") != 0))
				((C_Form)(X_This.Obj)).Do.M_Set_colors(C_Global_var.M_Get("Custom_form_foreground"), C_Global_var.M_Get("Custom_form_background"));
			 else
				((C_Form)(X_This.Obj)).Do.M_Set_colors(C_Canvas.M_System_color(5), C_Global_var.M_Get("Custom_form_background"));
		}

		 else if ((C_Global_var.M_Get("Set_form_foreground") != 0))
			((C_Form)(X_This.Obj)).Do.M_Set_colors(C_Global_var.M_Get("Custom_form_foreground"), C_Canvas.M_System_color(4));
		
	}


	/// <summary>
	/// Stores the colour and raises the flag, so later M_Specify_custom_colors calls pick it up.
	/// Forms already coloured are not revisited here.
	/// </summary>
	public static void M_Set_all_forms_background(long X_B)
	{
		C_Global_var.M_Set("Set_form_background", 1);
		C_Global_var.M_Set("Custom_form_background", X_B);
	}






	/// <summary>
	/// Foreground counterpart of M_Set_all_forms_background; M_Specify_custom_colors reads both
	/// values.
	/// </summary>
	public static void M_Set_all_forms_foreground(long X_F)
	{
		C_Global_var.M_Set("Set_form_foreground", 1);
		C_Global_var.M_Set("Custom_form_foreground", X_F);
	}






	/// <summary>
	/// Only stores the two values under global names; nothing in this file reads them back.
	/// </summary>
	public static void M_Set_all_forms_min(long X_Min_w, long X_Min_h)
	{
		C_Global_var.M_Set("Min_width_all_forms", X_Min_w);
		C_Global_var.M_Set("Min_height_all_forms", X_Min_h);
	}






	/// <summary>
	/// Returns the hint for the child under the mouse, and repaints the P_HINTS box when that hint
	/// differs from X_Old_hint. Children are tested in F_Child order, and the first visible one
	/// whose bounds contain the mouse wins. The mouse position is fetched again on every pass.
	/// </summary>
	public static string M_Hint_on_control_under_mouse(AL4.Ref_obj X_F, string X_Old_hint)
	{
		string Result = "";
		AL4.Ref_obj c = C_Control.NoneObj_C_Control.hard_link;
		AL4.Ref_obj Bnds = C_Geometry.St_rect.New();
		AL4.Ref_obj cover = C_Geometry.St_point.New();
		try
		{
			int h = ((C_Form)(X_F.Obj)).F_Child.Count;
			int i = 0;
			while ((i < h))
			{
				AL4.AL4_object.Object_assign_hard(ref c, ((C_Form)(X_F.Obj)).F_Child.get_obj(i).Obj);
				AL4.AL4_object.Object_assign_hard(ref Bnds, ((C_Control)(c.Obj)).Do.M_Bounds().Obj);
				// Each Object_assign_hard of a freshly returned struct is followed by Ref_dec_hard
				// on the same variable. Keep these pairs together, because the finally block
				// discards each struct only once.
				Bnds.Ref_dec_hard();
				AL4.AL4_object.Object_assign_hard(ref cover, ((C_Form)(X_F.Obj)).Do.M_mouse().Obj);
				cover.Ref_dec_hard();
				if (((((C_Control)(c.Obj)).Do.M_Visible()) && (C_Geometry.M_Contains(Bnds, cover))))
				{
					Result = M_text_hint(X_F, c);
					break;
				}

				i++;
			}

			// When no child matched, or the matched control gave an empty text, the hint for the
			// NONE control is used instead. That hint still carries the form's prefix from
			// M_prefix_text_hint.
			if ("".Equals(Result))
				 Result = M_text_hint(X_F, C_Control.NoneObj_C_Control.hard_link);
			
			// When the hint is unchanged, the method returns before looking for P_HINTS, so moving
			// within the same control triggers no repaint.
			if (Result.Equals(X_Old_hint))
				return Result;
			
			int j = ((C_Form)(X_F.Obj)).F_Child.Count;
			int m = 0;
			while ((m < j))
			{
				AL4.AL4_object.Object_assign_hard(ref c, ((C_Form)(X_F.Obj)).F_Child.get_obj(m).Obj);
				// Only the first child with alias P_HINTS is invalidated. Without such a child,
				// the text is returned and nothing is repainted.
				if (("P_HINTS".Equals(((C_Control)(c.Obj)).F_Alias)))
				{
					((C_Paintbox)(AL4.AL4_system.As_obj(c, C_Paintbox.NoneObj_C_Paintbox.hard_link).Obj)).Do.M_Invalidate_all();
					return Result;
				}

				m++;
			}

			return Result;
		}

		finally
		{
			c.Ref_dec_hard();
			Bnds.Discard_struct();
			cover.Discard_struct();
		}
	}


	/// <summary>
	/// Builds the hint for control X_c on form X_F and puts the form's M_prefix_text_hint in front
	/// of it. Tables, trees and other controls are handled in that order. A plain control
	/// contributes its own text only if it is not a painted-lines control and its text is
	/// non-empty, so any other painted-lines control yields only the prefix.
	/// </summary>
	public static string M_text_hint(AL4.Ref_obj X_F, AL4.Ref_obj X_c)
	{
		string Result = "";
		long row = 0;
		AL4.Ref_obj pr = C_Geometry.St_point.New();
		AL4.Ref_obj bpt = C_Geometry.St_rect.New();
		long fie = 0;
		AL4.Ref_obj pc = C_Geometry.St_point.New();
		AL4.Ref_obj bpc = C_Geometry.St_rect.New();
		AL4.Ref_obj pn = C_Geometry.St_point.New();
		AL4.Ref_obj bpn = C_Geometry.St_rect.New();
		long pb = 0;
		AL4.Ref_obj tn = C_Paint_tree.St_tree_node.New();
		AL4.Ref_obj Save_f = NoneObj_C_Form_common.hard_link;
		try
		{
			if (!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(X_c, C_Paint_table.NoneObj_C_Paint_table.hard_link))))
			{
				AL4.AL4_object.Object_assign_hard(ref pr, ((C_Form)(X_F.Obj)).Do.M_mouse().Obj);
				pr.Ref_dec_hard();
				AL4.AL4_object.Object_assign_hard(ref bpt, ((C_Control)(X_c.Obj)).Do.M_Bounds().Obj);
				bpt.Ref_dec_hard();
				// Mouse coordinates are made relative to the control before hit-testing. For
				// example, with the mouse at Y 130 and the table's top at 100, M_Row_at receives
				// 30; the column uses X minus the left edge in the same way.
				row = ((C_Paint_table)(AL4.AL4_system.As_obj(X_c, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj)).Do.M_Row_at(((C_Geometry.St_point)(pr.Obj)).f_Y - C_Geometry.M_Top(bpt));
				AL4.AL4_object.Object_assign_hard(ref pc, ((C_Form)(X_F.Obj)).Do.M_mouse().Obj);
				pc.Ref_dec_hard();
				AL4.AL4_object.Object_assign_hard(ref bpc, ((C_Control)(X_c.Obj)).Do.M_Bounds().Obj);
				bpc.Ref_dec_hard();
				fie = ((C_Paint_table)(AL4.AL4_system.As_obj(X_c, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj)).Do.M_Column_at(((C_Geometry.St_point)(pc.Obj)).f_X - C_Geometry.M_Left(bpc));
				// A negative row is taken as the header area, so the hint is the caption of the
				// column under the mouse.
				if (row < 0)
					 Result = ((C_Paint_table.St_column)(((C_Paint_table)(AL4.AL4_system.As_obj(X_c, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj)).F_Column.get_obj((int)(fie)).Obj)).f_Caption;
				 else
				{
					// A non-virtual table answers with M_(row, fie) directly.
					if (!((C_Paint_table)(AL4.AL4_system.As_obj(X_c, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj)).F_Virtual)
						 Result = ((C_Paint_table)(AL4.AL4_system.As_obj(X_c, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj)).Do.M_(row, fie);
					 else
					{
						// A virtual table fetches a row by calling the form's M_Get_info with the
						// table as sender and Drawing.f_Item set to that row, then reads cell fie
						// from F_Current_row. The sender is restored first and the item second,
						// both in finally blocks, so a failing handler still leaves the form and
						// table as they were.
						long save = ((C_Paint_table.St_drawing_item)(((C_Paint_table)(AL4.AL4_system.As_obj(X_c, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj)).F_Drawing.Obj)).f_Item;
						try
						{
							((C_Paint_table.St_drawing_item)(((C_Paint_table)(AL4.AL4_system.As_obj(X_c, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj)).F_Drawing.Obj.write)).f_Item = row;
							AL4.Ref_obj sender_before = C_Control.NoneObj_C_Control.hard_link;
							// sender_before keeps a hard reference to the previous sender while
							// F_sender_ is temporarily switched to the table.
							AL4.AL4_object.Object_assign_hard(ref sender_before, ((C_Form)(X_F.Obj)).F_sender_.Obj);
							try
							{
								AL4.AL4_object.Object_assign_weak(ref ((C_Form)(X_F.Obj.write)).F_sender_, X_c.Obj);
								((C_Paint_table)(AL4.AL4_system.As_obj(X_c, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj)).F_Current_row.Clear();
								((C_Form)(X_F.Obj)).Do.M_Get_info();
								// F_Current_row was cleared just before M_Get_info, so whatever is
								// read here comes from this call and not from an earlier row.
								Result = ((C_Paint_table)(AL4.AL4_system.As_obj(X_c, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj)).F_Current_row.get_str((int)(fie));
							}

							finally
							{
								AL4.AL4_object.Object_assign_weak(ref ((C_Form)(X_F.Obj.write)).F_sender_, sender_before.Obj);
							}
						}

						finally
						{
							((C_Paint_table.St_drawing_item)(((C_Paint_table)(AL4.AL4_system.As_obj(X_c, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj)).F_Drawing.Obj.write)).f_Item = save;
						}
					}
				}
			}

			 else if (!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(X_c, C_Paint_tree.NoneObj_C_Paint_tree.hard_link))))
			{
				AL4.AL4_object.Object_assign_hard(ref pn, ((C_Form)(X_F.Obj)).Do.M_mouse().Obj);
				pn.Ref_dec_hard();
				AL4.AL4_object.Object_assign_hard(ref bpn, ((C_Control)(X_c.Obj)).Do.M_Bounds().Obj);
				bpn.Ref_dec_hard();
				// A tree is hit-tested as a painted-lines control. The line under the mouse is
				// mapped to a node index with M_Node_at_line, and that node's f_Text becomes the
				// hint.
				row = ((C_Paint_lines)(AL4.AL4_system.As_obj(X_c, C_Paint_lines.NoneObj_C_Paint_lines.hard_link).Obj)).Do.M_Line_at(((C_Geometry.St_point)(pn.Obj)).f_Y - C_Geometry.M_Top(bpn));
				pb = ((C_Paint_tree)(AL4.AL4_system.As_obj(X_c, C_Paint_tree.NoneObj_C_Paint_tree.hard_link).Obj)).Do.M_Node_at_line(row);
				AL4.AL4_object.Object_assign_hard(ref tn, ((C_Paint_tree)(AL4.AL4_system.As_obj(X_c, C_Paint_tree.NoneObj_C_Paint_tree.hard_link).Obj)).Do.M_Node(pb).Obj);
				tn.Ref_dec_hard();
				Result = ((C_Paint_tree.St_tree_node)(tn.Obj)).f_Text;
			}

			 else if (AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(X_c, C_Paint_lines.NoneObj_C_Paint_lines.hard_link)) && (!"".Equals(((C_Control)(X_c.Obj)).Do.M_Text())))
				 Result = ((C_Control)(X_c.Obj)).Do.M_Text();
			
			// The prefix comes from a C_Form_common: either X_F itself or, for a C_Dialog_common,
			// the parent form it reports. If neither applies, Save_f stays the NONE object, and
			// its Noneclass methods object answers the M_prefix_text_hint call.
			AL4.AL4_object.Object_assign_hard(ref Save_f, AL4.AL4_system.As_obj(X_F, C_Form_common.NoneObj_C_Form_common.hard_link).Obj);
			if (((AL4.AL4_system.Is_none(Save_f)) && (!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link))))))
				AL4.AL4_object.Object_assign_hard(ref Save_f, AL4.AL4_system.As_obj(((C_Dialog_common)(AL4.AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link).Obj)).Do.M_Parent_form(), C_Form_common.NoneObj_C_Form_common.hard_link).Obj);
			
			 Result = ((C_Form_common)(Save_f.Obj)).Do.M_prefix_text_hint(X_c) + Result;
			return Result;
		}

		finally
		{
			pr.Discard_struct();
			bpt.Discard_struct();
			pc.Discard_struct();
			bpc.Discard_struct();
			pn.Discard_struct();
			bpn.Discard_struct();
			tn.Discard_struct();
			// Save_f holds a hard reference on every path, so it is released here along with the
			// scratch structs.
			Save_f.Ref_dec_hard();
		}
	}


	/// <summary>
	/// Hint text for the form. Do_init_fields_simple empties it too, and RTTI position 67 reads and
	/// writes it.
	/// </summary>
	public string F_Hint = "";

	/// <summary>
	/// Draws a focus frame inside the visible area of a painted-lines control. Foreground, pen
	/// width (3) and brush (1) are saved, set for the frame, and restored in reverse order by
	/// nested finally blocks, so the canvas leaves in the state it arrived in even if drawing
	/// throws.
	/// </summary>
	public static void M_Draw_focus_frame(AL4.Ref_obj X_Sender)
	{
		AL4.Ref_obj cv = C_Canvas.NoneObj_C_Canvas.hard_link;
		AL4.Ref_obj Vis_1 = C_Geometry.St_rect.New();
		AL4.Ref_obj Vis_2 = C_Geometry.St_rect.New();
		AL4.Ref_obj Inf = C_Geometry.St_rect.New();
		try
		{
			if (((C_Paint_table)(AL4.AL4_system.As_obj(X_Sender, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj)).F_Show_header)
				return;
			
			AL4.AL4_object.Object_assign_hard(ref cv, ((C_Paint_lines)(X_Sender.Obj)).F_Canvas.Obj);
			((C_Canvas)(cv.Obj)).Do.M_Reset_transform();
			long fb = ((C_Canvas)(cv.Obj)).F_Foreground;
			try
			{
				((C_Canvas)(cv.Obj.write)).F_Foreground = C_Canvas.M_System_color(23) & (long) (-1056964609);
				double fw = ((C_Canvas)(cv.Obj)).F_Pen_width;
				try
				{
					((C_Canvas)(cv.Obj.write)).F_Pen_width = 3d;
					byte fs = ((C_Canvas)(cv.Obj)).F_Brush;
					try
					{
						((C_Canvas)(cv.Obj.write)).F_Brush = (byte)(1);
						// Vis_1 is a new rect that keeps its own default location and copies only
						// the width and height of the visible area.
						AL4.AL4_object.Object_assign_hard(ref Vis_1, C_Geometry.St_rect.New().Obj);
						AL4.AL4_object.Object_assign_hard(ref Vis_2, ((C_Paint_lines)(X_Sender.Obj)).Do.M_Visible_area().Obj);
						Vis_2.Ref_dec_hard();
						((C_Geometry.St_rect)(Vis_1.Obj.write)).f_Width = ((C_Geometry.St_rect)(Vis_2.Obj)).f_Width;
						((C_Geometry.St_rect)(Vis_1.Obj.write)).f_Height = ((C_Geometry.St_rect)(Vis_2.Obj)).f_Height;
						if ((!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(X_Sender, C_Paint_table.NoneObj_C_Paint_table.hard_link)))) && (((C_Paint_table)(AL4.AL4_system.As_obj(X_Sender, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj)).F_Show_header))
						{
							((C_Geometry.St_point)(((C_Geometry.St_rect)(Vis_1.Obj)).f_Loc.Obj.write)).f_Y = ((C_Paint_lines)(X_Sender.Obj)).F_Line_height;
							((C_Geometry.St_rect)(Vis_1.Obj.write)).f_Height = ((C_Geometry.St_rect)(Vis_1.Obj)).f_Height - ((C_Paint_lines)(X_Sender.Obj)).F_Line_height;
						}

						// Negative amounts shrink the rect by M_Pixels(1) on each axis before
						// M_Rect draws it.
						AL4.AL4_object.Object_assign_hard(ref Inf, C_Geometry.M_Inflate(Vis_1, -C_AL4_form.M_Pixels(1), -C_AL4_form.M_Pixels(1)).Obj);
						Inf.Ref_dec_hard();
						((C_Canvas)(cv.Obj)).Do.M_Rect(Inf);
					}

					finally
					{
						((C_Canvas)(cv.Obj.write)).F_Brush = fs;
					}
				}

				finally
				{
					((C_Canvas)(cv.Obj.write)).F_Pen_width = fw;
				}
			}

			finally
			{
				((C_Canvas)(cv.Obj.write)).F_Foreground = fb;
			}
		}

		finally
		{
			cv.Ref_dec_hard();
			Vis_1.Discard_struct();
			Vis_2.Discard_struct();
			Inf.Discard_struct();
		}
	}


	/// <summary>
	/// Changes the canvas background only while painting the header row (negative f_Item) of a
	/// table that shows its header and is the active control of its form; otherwise it returns with
	/// the canvas untouched. The colour is system colour 23 mixed with a fixed value, the same mix
	/// M_Table_header_style uses for selected rows.
	/// </summary>
	public static void M_Common_paint_item(AL4.Ref_obj X_Sender)
	{
		AL4.Ref_obj s = C_Paint_table.NoneObj_C_Paint_table.hard_link;
		AL4.Ref_obj cv = C_Canvas.NoneObj_C_Canvas.hard_link;
		try
		{
			AL4.AL4_object.Object_assign_hard(ref s, AL4.AL4_system.As_obj(X_Sender, C_Paint_table.NoneObj_C_Paint_table.hard_link).Obj);
			if ((!((C_Paint_table)(s.Obj)).F_Show_header) || (((C_Paint_table.St_drawing_item)(((C_Paint_table)(s.Obj)).F_Drawing.Obj)).f_Item >= (long) (0)) || (((C_Form)(((C_Paint_table)(s.Obj)).F_Form_.Obj)).Do.M_Get_active().Obj != s.Obj))
				return;
			
			AL4.AL4_object.Object_assign_hard(ref cv, ((C_Paint_table)(s.Obj)).F_Canvas.Obj);
			((C_Canvas)(cv.Obj.write)).F_Background = C_Canvas.M_Mix(C_Canvas.M_System_color(23), (long) (4290822336));
		}

		finally
		{
			s.Ref_dec_hard();
			cv.Ref_dec_hard();
		}
	}


	/// <summary>
	/// Stores a flag and three colours globally. Once the flag is non-zero, M_Paint_hints uses
	/// these colours instead of system colours. X_NNLF is the colour M_Paint_hints applies to its
	/// special letter case.
	/// </summary>
	public static void M_Set_hint_colors(long X_Foreground, long X_Background, long X_NNLF)
	{
		C_Global_var.M_Set("Hint_colors", 1);
		C_Global_var.M_Set("Hint_background", X_Background);
		C_Global_var.M_Set("Hint_foreground", X_Foreground);
		C_Global_var.M_Set("Hint_non_latins", X_NNLF);
	}


	/// <summary>
	/// Draws X_S one character at a time into X_F's P_HINTS paintbox. The font is bold Arial sized
	/// min(height, 18) - 4, so a 30-unit box gets 14 and a 12-unit box gets 8. Each character is
	/// measured, drawn at y 1, and x advances by its measured width.
	/// </summary>
	public static void M_Paint_hints(AL4.Ref_obj X_F, string X_S)
	{
		long colb = 0;
		long colf = 0;
		long coln = 0;
		AL4.Ref_obj c = C_Control.NoneObj_C_Control.hard_link;
		AL4.Ref_obj cv = C_Canvas.NoneObj_C_Canvas.hard_link;
		double cx = 0;
		long pos = 0;
		AL4.Ref_obj sz = C_Geometry.St_rect.New();
		AL4.Ref_obj where = C_Geometry.St_point.New();
		try
		{
			if (((C_Global_var.M_Get("Hint_colors")) != (long) (0)))
			{
				colb = C_Global_var.M_Get("Hint_background");
				colf = C_Global_var.M_Get("Hint_foreground");
				coln = C_Global_var.M_Get("Hint_non_latins");
			}

			 else
			{
				// Without custom colours, system colours 10 and 11 are used, and the third colour
				// is colour 11 mixed with a fixed value.
				colb = C_Canvas.M_System_color(10);
				colf = C_Canvas.M_System_color(11);
				coln = C_Canvas.M_Mix(C_Canvas.M_System_color(11), (long) (4278190335));
			}

			int h = ((C_Form)(X_F.Obj)).F_Child.Count;
			int i = 0;
			while ((i < h))
			{
				AL4.AL4_object.Object_assign_hard(ref c, ((C_Form)(X_F.Obj)).F_Child.get_obj(i).Obj);
				if (("P_HINTS".Equals(((C_Control)(c.Obj)).F_Alias)))
				{
					AL4.AL4_object.Object_assign_hard(ref cv, ((C_Paintbox)(AL4.AL4_system.As_obj(c, C_Paintbox.NoneObj_C_Paintbox.hard_link).Obj)).F_Canvas.Obj);
					((C_Canvas)(cv.Obj)).Do.M_Set_font(((C_Font)(C_Font.M_New_font("Arial", C_Sorting.M_Minimum_of_two_values(((C_Control)(c.Obj)).Do.M_Height(), 18d) - 4d).Obj)).Do.M_Bolded());
					break;
				}

				i++;
			}

			// If there is no P_HINTS child, cv is still the NONE canvas and nothing is drawn.
			if ((AL4.AL4_system.Is_none(cv)))
				return;
			
			((C_Canvas)(cv.Obj.write)).F_Foreground = colf;
			((C_Canvas)(cv.Obj.write)).F_Background = colb;
			((C_Canvas)(cv.Obj)).Do.M_Erase();
			cx = 0;
			long first_pos = (long) (0);
			// end_pos ends up equal to X_S.Length, so pos visits every index. An empty string only
			// erases the box.
			long end_pos = X_S.Length - (long) (1);
			end_pos++;
			pos = first_pos;
			while ((pos < end_pos))
			{
				AL4.AL4_object.Object_assign_hard(ref sz, ((C_Canvas)(cv.Obj)).Do.M_Measure(AL4.AL4_system.Single_symbol(X_S, (int)(pos))).Obj);
				sz.Ref_dec_hard();
				// The foreground is restored after each character, so switching to the third
				// colour affects only that one character.
				long fb = ((C_Canvas)(cv.Obj)).F_Foreground;
				try
				{
					// A character whose M_Lower and M_Upper results differ, and whose M_Lower
					// result is empty or not found in the a to z string, is drawn in the third
					// colour. Characters whose two forms are equal keep the normal colour.
					if (!C_String_functions.M_Lower(AL4.AL4_system.Single_symbol(X_S, (int)(pos))).Equals(C_String_functions.M_Upper(AL4.AL4_system.Single_symbol(X_S, (int)(pos)))))
					{
						if ((C_String_functions.M_Lower(AL4.AL4_system.Single_symbol(X_S, (int)(pos))).Length <= 0) || ("abcdefghijklmnopqrstuvwxyz".IndexOf(C_String_functions.M_Lower(AL4.AL4_system.Single_symbol(X_S, (int)(pos)))) < 0))
							((C_Canvas)(cv.Obj.write)).F_Foreground = coln;
					}

					AL4.AL4_object.Object_assign_hard(ref where, C_Geometry.M_Pt(cx, 1d).Obj);
					where.Ref_dec_hard();
					((C_Canvas)(cv.Obj)).Do.M_Text(where, AL4.AL4_system.Single_symbol(X_S, (int)(pos)));
				}

				finally
				{
					((C_Canvas)(cv.Obj.write)).F_Foreground = fb;
				}

				cx += ((C_Geometry.St_rect)(sz.Obj)).f_Width;
				pos++;
			}
		}

		finally
		{
			c.Ref_dec_hard();
			cv.Ref_dec_hard();
			sz.Discard_struct();
			where.Discard_struct();
		}
	}


	/// <summary>
	/// Scrolls the first visible painted-lines child under the mouse and returns true; returns
	/// false when there is no such child. The amount is the form's vertical wheel value times 3,
	/// clamped to -1..1, so 0.2 gives 0.6, 1 gives 1, and -0.5 gives -1.
	/// </summary>
	public static bool M_Do_mouse_wheel(AL4.Ref_obj X_F)
	{
		bool Result = false;
		AL4.Ref_obj c = C_Control.NoneObj_C_Control.hard_link;
		AL4.Ref_obj Bnds = C_Geometry.St_rect.New();
		AL4.Ref_obj cover = C_Geometry.St_point.New();
		try
		{
			int h = ((C_Form)(X_F.Obj)).F_Child.Count;
			int i = 0;
			while ((i < h))
			{
				AL4.AL4_object.Object_assign_hard(ref c, ((C_Form)(X_F.Obj)).F_Child.get_obj(i).Obj);
				AL4.AL4_object.Object_assign_hard(ref Bnds, ((C_Control)(c.Obj)).Do.M_Bounds().Obj);
				Bnds.Ref_dec_hard();
				AL4.AL4_object.Object_assign_hard(ref cover, ((C_Form)(X_F.Obj)).Do.M_mouse().Obj);
				cover.Ref_dec_hard();
				if ((((C_Control)(c.Obj)).Do.M_Visible()) && (C_Geometry.M_Contains(Bnds, cover)) && (!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(c, C_Paint_lines.NoneObj_C_Paint_lines.hard_link)))))
				{
					((C_Paint_lines)(AL4.AL4_system.As_obj(c, C_Paint_lines.NoneObj_C_Paint_lines.hard_link).Obj)).Do.M_Scroll_lines(C_Sorting.M_Restrict(((C_Form)(X_F.Obj)).Do.M_vertical_wheel() * 3d, -1d, 1d));
					Result = true;
					return Result;
				}

				i++;
			}

			return Result;
		}

		finally
		{
			c.Ref_dec_hard();
			Bnds.Discard_struct();
			cover.Discard_struct();
		}
	}


	/// <summary>
	/// Sets canvas, font and table colours for the item being painted, chosen by Drawing.f_Item.
	/// One canvas serves every item, so each branch resets what the other branch changes. Item -1
	/// gets the header look: fixed colours, italic bold, size line height - 3, and shadow offset -1
	/// pixel. Other items start plain at size line height - 2, in system colour 21 on the table
	/// background.
	/// </summary>
	public static void M_Table_header_style(AL4.Ref_obj X_Table)
	{
		long bg = 0;
		long fg = 0;
		C_Paint_table tbl = (C_Paint_table)(X_Table.Obj);
		long item = ((C_Paint_table.St_drawing_item)(tbl.F_Drawing.Obj)).f_Item;
		if (item == (long) (-1))
		{
			((C_Paint_table)(X_Table.Obj.write)).F_Grid_color = (long) (4278190080);
			((C_Paint_table)(X_Table.Obj.write)).F_Shadow = (long) (4294967295);
			((C_Canvas)(tbl.F_Canvas.Obj.write)).F_Foreground = (long) (4278190080);
			((C_Canvas)(tbl.F_Canvas.Obj.write)).F_Background = (long) (4286611584);
			((C_Font)(((C_Canvas)(tbl.F_Canvas.Obj)).F_Font.Obj.write)).F_Italic = true;
			((C_Font)(((C_Canvas)(tbl.F_Canvas.Obj)).F_Font.Obj.write)).F_Bold = true;
			((C_Font)(((C_Canvas)(tbl.F_Canvas.Obj)).F_Font.Obj.write)).F_Size = tbl.F_Line_height - 3d;
			((C_Paint_table)(X_Table.Obj.write)).F_Offset_shadow = -C_AL4_form.M_Pixels(1d);
			// Header items stop here, so selection and current-row styling never apply to them.
			return;
		}

		((C_Paint_table)(X_Table.Obj.write)).F_Offset_shadow = 0d;
		((C_Font)(((C_Canvas)(tbl.F_Canvas.Obj)).F_Font.Obj.write)).F_Italic = false;
		((C_Font)(((C_Canvas)(tbl.F_Canvas.Obj)).F_Font.Obj.write)).F_Bold = false;
		((C_Font)(((C_Canvas)(tbl.F_Canvas.Obj)).F_Font.Obj.write)).F_Size = tbl.F_Line_height - 2d;
		((C_Canvas)(tbl.F_Canvas.Obj.write)).F_Foreground = C_Canvas.M_System_color(21);
		((C_Canvas)(tbl.F_Canvas.Obj.write)).F_Background = tbl.F_Background;
		// A selected item gets system colour 24 on the mixed selection background.
		if (tbl.F_Selection.IndexOf(item) >= 0)
		{
			((C_Canvas)(tbl.F_Canvas.Obj.write)).F_Foreground = C_Canvas.M_System_color(24);
			((C_Canvas)(tbl.F_Canvas.Obj.write)).F_Background = C_Canvas.M_Mix(C_Canvas.M_System_color(23), (long) (4290822336));
		}

		// The current item overrides the selection colours with colour 24 on colour 23, or on the
		// mixed background when the table is not the form's active control. If the current item is
		// not selected, foreground and background are swapped and the font turns bold. In an
		// active table, that row ends up colour 23 on colour 24.
		if (item == tbl.Do.M_Current())
		{
			((C_Canvas)(tbl.F_Canvas.Obj.write)).F_Foreground = C_Canvas.M_System_color(24);
			((C_Canvas)(tbl.F_Canvas.Obj.write)).F_Background = C_Canvas.M_System_color(23);
			if (((C_Form)(tbl.F_Form_.Obj)).Do.M_Get_active().Obj != X_Table.Obj)
				((C_Canvas)(tbl.F_Canvas.Obj.write)).F_Background = C_Canvas.M_Mix(C_Canvas.M_System_color(23), (long) (4290822336));
			
			if (tbl.F_Selection.IndexOf(item) < 0)
			{
				bg = ((C_Canvas)(tbl.F_Canvas.Obj)).F_Background;
				fg = ((C_Canvas)(tbl.F_Canvas.Obj)).F_Foreground;
				((C_Canvas)(tbl.F_Canvas.Obj.write)).F_Background = fg;
				((C_Canvas)(tbl.F_Canvas.Obj.write)).F_Foreground = bg;
				((C_Font)(((C_Canvas)(tbl.F_Canvas.Obj)).F_Font.Obj.write)).F_Bold = true;
			}
		}
	}


	/// <summary>
	/// Schedules X_F's current sender to become active again. For a C_Form_common or a
	/// C_Dialog_common, it stores the sender in F_reactivate, creates the timer through
	/// M_New_inactive_timer with argument 20 on first use only, and switches the timer on;
	/// M_Common_timer then does the reactivation. Repeated calls before the timer fires just
	/// replace the stored control. Forms of neither kind are ignored.
	/// </summary>
	public static void M_want_reactivate(AL4.Ref_obj X_F)
	{
		AL4.Ref_obj fc = AL4.AL4_system.As_obj(X_F, NoneObj_C_Form_common.hard_link);
		if (!(AL4.AL4_system.Is_none(fc)))
		{
			AL4.AL4_object.Object_assign_hard(ref ((C_Form_common)(fc.Obj.write)).F_reactivate, ((C_Form)(X_F.Obj)).Do.M_sender().Obj);
			((C_Form_common)(fc.Obj)).F_reactivate.Ref_dec_hard();
			if (AL4.AL4_system.Is_none(((C_Form_common)(fc.Obj)).F_timer_reactivate))
			{
				AL4.AL4_object.Object_assign_hard(ref ((C_Form_common)(fc.Obj.write)).F_timer_reactivate, C_Timer.M_New_inactive_timer(X_F, "", 20).Obj);
				((C_Form_common)(fc.Obj)).F_timer_reactivate.Ref_dec_hard();
			}

			((C_Timer)(((C_Form_common)(fc.Obj)).F_timer_reactivate.Obj)).Do.M_Set_active(true);
			return;
		}

		// The dialog branch mirrors the form branch on C_Dialog_common's own fields.
		AL4.Ref_obj dc = AL4.AL4_system.As_obj(X_F, C_Dialog_common.NoneObj_C_Dialog_common.hard_link);
		if (!(AL4.AL4_system.Is_none(dc)))
		{
			AL4.AL4_object.Object_assign_hard(ref ((C_Dialog_common)(dc.Obj.write)).F_reactivate, ((C_Form)(X_F.Obj)).Do.M_sender().Obj);
			((C_Dialog_common)(dc.Obj)).F_reactivate.Ref_dec_hard();
			if (AL4.AL4_system.Is_none(((C_Dialog_common)(dc.Obj)).F_timer_reactivate))
			{
				AL4.AL4_object.Object_assign_hard(ref ((C_Dialog_common)(dc.Obj.write)).F_timer_reactivate, C_Timer.M_New_inactive_timer(X_F, "", 20).Obj);
				((C_Dialog_common)(dc.Obj)).F_timer_reactivate.Ref_dec_hard();
			}

			((C_Timer)(((C_Dialog_common)(dc.Obj)).F_timer_reactivate.Obj)).Do.M_Set_active(true);
		}
	}


	/// <summary>
	/// Pre-key hook. A painted-lines sender that is not a tree gets a reactivation request for six
	/// special codes and returns false. A tree sender gets the request for a list of eleven codes,
	/// which contains those six, and returns true. Trees are excluded from the first test because a
	/// tree also passes the painted-lines check, as M_text_hint relies on.
	/// </summary>
	public static bool M_Handle_key(AL4.Ref_obj X_F)
	{
		bool Result = false;
		long special = ((C_Form.St_key_info)(((C_Form)(X_F.Obj)).F_Key.Obj)).f_Special;
		if ((!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(((C_Form)(X_F.Obj)).Do.M_sender(), C_Paint_lines.NoneObj_C_Paint_lines.hard_link)))) && (AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(((C_Form)(X_F.Obj)).Do.M_sender(), C_Paint_tree.NoneObj_C_Paint_tree.hard_link))))
		{
			if (AL4.AL4_system.ArrayContains(new long[] { 36, 35, 38, 40, 33, 34 }, special))
				M_want_reactivate(X_F);
		}

		 else if ((!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(((C_Form)(X_F.Obj)).Do.M_sender(), C_Paint_tree.NoneObj_C_Paint_tree.hard_link)))) && (AL4.AL4_system.ArrayContains(new long[] { 38, 40, 37, 8, 39, 32, 13, 36, 35, 34, 33 }, special)))
		{
			Result = true;
			M_want_reactivate(X_F);
		}

		return Result;
	}


	/// <summary>
	/// Post-key hook that always returns false. Trees are tested before painted-lines controls so
	/// that a tree gets the eleven-code list. For both kinds, the control's own M_Handle_key
	/// receives F_Key, and reactivation is requested.
	/// </summary>
	public static bool M_Handle_after_key(AL4.Ref_obj X_F)
	{
		bool Result = false;
		long special = ((C_Form.St_key_info)(((C_Form)(X_F.Obj)).F_Key.Obj)).f_Special;
		if (!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(((C_Form)(X_F.Obj)).Do.M_sender(), C_Paint_tree.NoneObj_C_Paint_tree.hard_link))))
		{
			if (AL4.AL4_system.ArrayContains(new long[] { 38, 40, 37, 8, 39, 32, 13, 36, 35, 34, 33 }, special))
			{
				((C_Paint_tree)(AL4.AL4_system.As_obj(((C_Form)(X_F.Obj)).Do.M_sender(), C_Paint_tree.NoneObj_C_Paint_tree.hard_link).Obj)).Do.M_Handle_key(((C_Form)(X_F.Obj)).F_Key);
				M_want_reactivate(X_F);
			}
		}

		 else if (!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(((C_Form)(X_F.Obj)).Do.M_sender(), C_Paint_lines.NoneObj_C_Paint_lines.hard_link))))
		{
			if (AL4.AL4_system.ArrayContains(new long[] { 36, 35, 38, 40, 33, 34 }, special))
			{
				((C_Paint_lines)(AL4.AL4_system.As_obj(((C_Form)(X_F.Obj)).Do.M_sender(), C_Paint_lines.NoneObj_C_Paint_lines.hard_link).Obj)).Do.M_Handle_key(((C_Form)(X_F.Obj)).F_Key);
				M_want_reactivate(X_F);
			}
		}

		 else if ((!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(((C_Form)(X_F.Obj)).Do.M_sender(), C_Button.NoneObj_C_Button.hard_link)))) || (!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(((C_Form)(X_F.Obj)).Do.M_sender(), C_Checkbox.NoneObj_C_Checkbox.hard_link)))) || (!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(((C_Form)(X_F.Obj)).Do.M_sender(), C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link)))))
		{
			// Buttons, checkboxes and turtle controls are clicked on code 32. On code 13 they are
			// clicked only when the form's default button is NONE, hidden or disabled.
			if ((special == 32) || ((special == 13) && ((AL4.AL4_system.Is_none(((C_Form)(X_F.Obj)).F_Default_button)) || (!((C_Button)(((C_Form)(X_F.Obj)).F_Default_button.Obj)).Do.M_Visible()) || (!((C_Button)(((C_Form)(X_F.Obj)).F_Default_button.Obj)).Do.M_Enabled()))))
				((C_Control)(((C_Form)(X_F.Obj)).Do.M_sender().Obj)).Do.M_Click();
		}

		return Result;
	}


	/// <summary>
	/// Reactivation timer handler. It acts only when the sender is the given timer: it switches
	/// that timer off, so it fires once per arming, then activates X_Reactivate on its own form.
	/// </summary>
	public static void M_Common_timer(AL4.Ref_obj X_Reactivate, AL4.Ref_obj X_Timer, AL4.Ref_obj X_Sender)
	{
		if (X_Sender.Obj == X_Timer.Obj)
		{
			((C_Timer)(X_Timer.Obj)).Do.M_Set_active(false);
			((C_Form)(((C_Control)(X_Reactivate.Obj)).F_Form_.Obj)).Do.M_Set_active(X_Reactivate);
		}
	}


	/// <summary>
	/// For painted-lines controls, repaints everything and re-applies the control's own
	/// F_Caret_height; other senders are untouched. Both focus handlers call this first.
	/// </summary>
	public static void M_enter_leave(AL4.Ref_obj X_sender)
	{
		if (!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(X_sender, C_Paint_lines.NoneObj_C_Paint_lines.hard_link))))
		{
			((C_Paint_lines)(AL4.AL4_system.As_obj(X_sender, C_Paint_lines.NoneObj_C_Paint_lines.hard_link).Obj)).Do.M_Invalidate_all();
			((C_Paint_lines)(AL4.AL4_system.As_obj(X_sender, C_Paint_lines.NoneObj_C_Paint_lines.hard_link).Obj)).Do.M_Set_caret_height(((C_Paint_lines)(AL4.AL4_system.As_obj(X_sender, C_Paint_lines.NoneObj_C_Paint_lines.hard_link).Obj)).F_Caret_height);
		}
	}


	/// <summary>
	/// Focus-enter highlight. Buttons and checkboxes get 70% mixes of system colours 5 and 4 with
	/// fixed values. If the child just before the sender in F_Child is a visible label, it is
	/// coloured (custom foreground mixed with a fixed value, or system colour 23), made bold, and
	/// given its own text again.
	/// </summary>
	public static void M_enter_focus(AL4.Ref_obj X_sender)
	{
		long idx = 0;
		AL4.Ref_obj lbl = C_Control.NoneObj_C_Control.hard_link;
		try
		{
			M_enter_leave(X_sender);
			if ((!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(X_sender, C_Button.NoneObj_C_Button.hard_link)))) || (!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(X_sender, C_Checkbox.NoneObj_C_Checkbox.hard_link)))))
			{
				C_AL4_form.M_Set_control_foreground(X_sender, C_Canvas.M_Mix_percents(C_Canvas.M_System_color(5), (long) (4278190335), 70));
				C_AL4_form.M_Set_control_background(X_sender, C_Canvas.M_Mix_percents(C_Canvas.M_System_color(4), (long) (4294901760), 70));
			}

			C_Form frm = (C_Form)(((C_Control)(X_sender.Obj)).F_Form_.Obj);
			idx = frm.F_Child.IndexOf(X_sender);
			// An idx below 1 means the sender is the first child or IndexOf gave a negative
			// result; either way, there is no preceding label.
			if (idx < 1)
				return;
			
			AL4.AL4_object.Object_assign_hard(ref lbl, frm.F_Child.get_obj((int)(idx - 1)).Obj);
			if ((AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(lbl, C_Label.NoneObj_C_Label.hard_link))) || (!((C_Control)(lbl.Obj)).Do.M_Visible()))
				return;
			
			if (frm.F_Custom_colors)
				C_AL4_form.M_Set_control_foreground(lbl, C_Canvas.M_Mix(frm.F_Custom_foreground, (long) (4294901760)));
			 else
				C_AL4_form.M_Set_control_foreground(lbl, C_Canvas.M_System_color(23));
			
			((C_Control)(lbl.Obj)).Do.M_Set_font_style("Bold");
			((C_Control)(lbl.Obj)).Do.M_Set_text(((C_Control)(lbl.Obj)).Do.M_Text());
		}

		finally
		{
			lbl.Ref_dec_hard();
		}
	}


	/// <summary>
	/// Focus-leave counterpart of M_enter_focus. Buttons and checkboxes return to the form's custom
	/// colours, or to system colours 4 and 5. The preceding visible label gets the custom
	/// foreground or system colour 5 and an empty font style, but its text is not reassigned.
	/// </summary>
	public static void M_leave_focus(AL4.Ref_obj X_sender)
	{
		long idx = 0;
		AL4.Ref_obj lbl = C_Control.NoneObj_C_Control.hard_link;
		try
		{
			M_enter_leave(X_sender);
			C_Form frm = (C_Form)(((C_Control)(X_sender.Obj)).F_Form_.Obj);
			if ((!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(X_sender, C_Button.NoneObj_C_Button.hard_link)))) || (!(AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(X_sender, C_Checkbox.NoneObj_C_Checkbox.hard_link)))))
			{
				if (frm.F_Custom_colors)
				{
					C_AL4_form.M_Set_control_background(X_sender, frm.F_Custom_background);
					C_AL4_form.M_Set_control_foreground(X_sender, frm.F_Custom_foreground);
				}

				 else
				{
					C_AL4_form.M_Set_control_background(X_sender, C_Canvas.M_System_color(4));
					C_AL4_form.M_Set_control_foreground(X_sender, C_Canvas.M_System_color(5));
				}
			}

			idx = frm.F_Child.IndexOf(X_sender);
			if (idx < 1)
				return;
			
			AL4.AL4_object.Object_assign_hard(ref lbl, frm.F_Child.get_obj((int)(idx - 1)).Obj);
			if ((AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(lbl, C_Label.NoneObj_C_Label.hard_link))) || (!((C_Control)(lbl.Obj)).Do.M_Visible()))
				return;
			
			if (frm.F_Custom_colors)
				C_AL4_form.M_Set_control_foreground(lbl, frm.F_Custom_foreground);
			 else
				C_AL4_form.M_Set_control_foreground(lbl, C_Canvas.M_System_color(5));
			
			((C_Control)(lbl.Obj)).Do.M_Set_font_style("");
		}

		finally
		{
			lbl.Ref_dec_hard();
		}
	}
}
}
