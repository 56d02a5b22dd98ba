/*
 * Drives a print dialog for a collage of cards. It builds the option controls, and it draws a
 * scaled preview that splits the collage over a grid of pages with margins and overlap bands. It
 * turns card bitmaps gray on demand and sends a generated report to the chosen printer. Each event
 * handler asks M_sender_alias which control fired, so the alias strings given in CONSTRUCT are the
 * keys of every switch below. Edits, clicks and mouse drags change a control value or an alignment
 * field, then invalidate the PREVIEW paintbox, whose repaint runs M_paint_preview and
 * M_draw_collage_part.
 */
using System;
using System.Collections.Generic;
using AL4;
using System.Windows.Forms;

namespace AL4_project
{
	/// <summary>
	/// Behaviour for a C_Print_dialog object reached through THIS. Dialog fields are read through
	/// THIS.hard_link.Obj, and every store goes through the .write accessor of that object.
	/// </summary>
	public class Methods_C_Print_dialog : Methods_C_Dialog_common
	{
		/// <summary>
		/// When no object is attached, this returns the shared NoneObj_C_Print_dialog placeholder
		/// instead of casting a null. Calls made through THIS then reach that placeholder rather
		/// than ending in a null reference.
		/// </summary>
		public C_Print_dialog THIS
		{
			get
			{
				if (This_obj == null)
					return C_Print_dialog.NoneObj_C_Print_dialog;
				return (C_Print_dialog)This_obj;
			}
		}
		/// <summary>
		/// Binds these methods to one dialog instance. Every member below works on that instance
		/// through THIS.
		/// </summary>
		public Methods_C_Print_dialog (C_Print_dialog obj_this) : base ()
		{
			This_obj = obj_this;
		}

		/// <summary>
		/// Leaves This_obj unset, so THIS yields the placeholder dialog until an object is
		/// attached.
		/// </summary>
		public Methods_C_Print_dialog () : base ()
		{
		}

		/// <summary>
		/// Hook that CONSTRUCT calls before any column or control exists. It is empty here, so an
		/// override can prepare state before the controls are built.
		/// </summary>
		public virtual void M_before_CONSTRUCT()
		{
		}

		/// <summary>
		/// Special apply or construct
		/// </summary>
		public override void CONSTRUCT ()
		{
			// The base form is constructed first, before the recursion guard and before any column
			// is added to it.
			base.CONSTRUCT ();
			// Recursion guard used by most handlers in this class. The check and the throw sit
			// outside the try, so a throw here leaves Recursion_counter unchanged and skips the
			// matching decrement in the finally block.
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException ();
			}
			// Each increment is paired with the decrement in the finally block, so the counter
			// returns to its entry value on every exit path through the try.
			AL4.AL4_system.Recursion_counter ++;
			// All three size records are created before the try. The finally block can then
			// discard them whether construction ends normally or through a caught exception.
			AL4.Ref_obj Loc_col_1_width = C_Form.St_sizes_col.New ();
			AL4.Ref_obj Loc_col_2_width = C_Form.St_sizes_col.New ();
			AL4.Ref_obj Loc_sizes = C_Form.St_sizes_col.New ();
			try {
				// Calls the pre-construction hook through THIS.Do, so an override on the bound
				// dialog's method object runs, not necessarily this one.
				THIS.Do.M_before_CONSTRUCT ();
				// Size record for the options column: width 160, label width 90 and right-aligned
				// labels. M_new_column receives it with the column code 1 as given.
				AL4.AL4_object.Object_assign_hard (ref Loc_col_1_width, C_Form.St_sizes_col.New ().Obj);
				((C_Form.St_sizes_col)Loc_col_1_width.Obj.write).f_Width = (double)(160);
				((C_Form.St_sizes_col)Loc_col_1_width.Obj.write).f_Label = (double)(90);
				((C_Form.St_sizes_col)Loc_col_1_width.Obj.write).f_Align_right = true;
				// The controls created from here up to the next M_new_column call follow this
				// column call. Moving a control across a column call changes which column call
				// precedes it.
				THIS.Do.M_new_column ("COL_OPTIONS", (byte)(1), Loc_col_1_width);
				// Labels are built by hand: New, a weak F_Form_ link back to the dialog, an alias,
				// then CONSTRUCT, then the text. The form link and alias are set before CONSTRUCT
				// runs. Unlike the factory-made controls, no Ref_dec_hard follows the New call.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Label_1, C_Label.New ().Obj);
				AL4.AL4_object.Object_assign_weak (ref ((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_1.Obj.write).F_Form_, THIS.hard_link.Obj);
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_1.Obj.write).F_Alias = "LABEL_1";
				((C_Control)((C_Print_dialog)THIS.hard_link.Obj).F_Label_1.Obj).Do.CONSTRUCT ();
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_1.Obj).Do.M_Set_text ("Paper:");
				// Factory-made controls take (owner link, alias, text) and are followed by
				// Ref_dec_hard on the field. PAINTBOX_1 is a 10-high gap, and M_paint draws
				// nothing for it.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Paintbox_1, C_Paintbox.M_New_paintbox (THIS.hard_link, "PAINTBOX_1", "").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_Paintbox_1.Ref_dec_hard ();
				((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Paintbox_1.Obj).Do.M_Set_height ((double)(10));
				// Each item is "name width x height", and items are separated by CR LF.
				// M_paint_preview reads the last token as height and the token three from the end
				// as width. Every item must therefore end in "number x number" with single spaces
				// around the x.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Paper, C_Combo.M_New_combo (THIS.hard_link, "PAPER", "A4  21 x 29.7" + '\r' + '\n' + "A5  14.8 x 21" + '\r' + '\n' + "A6  10.5 x 14.8" + '\r' + '\n' + "A3  29.7 x 42" + '\r' + '\n' + "A2  42 x 59.4" + '\r' + '\n' + "A1  59.4 x 84.1" + '\r' + '\n' + "A0  84.1 x 11.89" + '\r' + '\n' + "B4  25.7 x 36.4" + '\r' + '\n' + "B5  18.2 x 25.7" + '\r' + '\n' + "C  43.17 x 55.87" + '\r' + '\n' + "Letter  21.59 x 27.94" + '\r' + '\n' + "Legal  21.59 x 35.56" + '\r' + '\n' + "Postcard  9.99 x 14.79" + '\r' + '\n' + "Double postcard  14.79 x 19.99" + '\r' + '\n' + "Enverlope#10  10.48 x 24.13" + '\r' + '\n' + "Envelope B5   17.6 x 25" + '\r' + '\n' + "Envelope C2  16.2 x 22.9" + '\r' + '\n' + "Envelope DL  11 x 22" + '\r' + '\n' + "Envelope Monarch 9.84 x 19.05" + '\r' + '\n' + "Executive  18.41 x 26.67").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_Paper.Ref_dec_hard ();
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Label_11, C_Label.New ().Obj);
				AL4.AL4_object.Object_assign_weak (ref ((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_11.Obj.write).F_Form_, THIS.hard_link.Obj);
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_11.Obj.write).F_Alias = "LABEL_11";
				((C_Control)((C_Print_dialog)THIS.hard_link.Obj).F_Label_11.Obj).Do.CONSTRUCT ();
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_11.Obj).Do.M_Set_text ("Layout:");
				// The order of items matters: index 1 (Landscape) makes M_paint_preview swap the
				// paper width and height.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Layout, C_Combo.M_New_combo (THIS.hard_link, "LAYOUT", "Portrait" + '\r' + '\n' + "Landscape").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_Layout.Ref_dec_hard ();
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Label_2, C_Label.New ().Obj);
				AL4.AL4_object.Object_assign_weak (ref ((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_2.Obj.write).F_Form_, THIS.hard_link.Obj);
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_2.Obj.write).F_Alias = "LABEL_2";
				((C_Control)((C_Print_dialog)THIS.hard_link.Obj).F_Label_2.Obj).Do.CONSTRUCT ();
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_2.Obj).Do.M_Set_text ("Rows:");
				// ROWS starts at "1". M_paint_preview reads it through Int and raises anything
				// below 1 to 1, so it is the vertical page count of the grid.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Rows, C_Edit.M_New_text_edit (THIS.hard_link, "ROWS", "N").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_Rows.Ref_dec_hard ();
				((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Rows.Obj).Do.M_Set_text ("1");
				// The drawing string is passed through unchanged. M_Set_multi_button names the two
				// parts of this 30 by 18 button, and M_click reads the part that was hit from
				// F_Current as "DECR_ROWS" or "INCR_ROWS".
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_B_IncDec_rows, C_Paint_turtle.M_New_paint_turtle_button (THIS.hard_link, "B_INCDEC_ROWS", "20R30DFL40BR80BR40UN BR150 BRDF40BR80BR40").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_B_IncDec_rows.Ref_dec_hard ();
				((C_Paint_turtle)((C_Print_dialog)THIS.hard_link.Obj).F_B_IncDec_rows.Obj).Do.M_Set_width ((double)(30));
				((C_Paint_turtle)((C_Print_dialog)THIS.hard_link.Obj).F_B_IncDec_rows.Obj).Do.M_Set_height ((double)(18));
				((C_Paint_turtle)((C_Print_dialog)THIS.hard_link.Obj).F_B_IncDec_rows.Obj).Do.M_Set_multi_button ("DECR_ROWS,INCR_ROWS");
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Label_3, C_Label.New ().Obj);
				AL4.AL4_object.Object_assign_weak (ref ((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_3.Obj.write).F_Form_, THIS.hard_link.Obj);
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_3.Obj.write).F_Alias = "LABEL_3";
				((C_Control)((C_Print_dialog)THIS.hard_link.Obj).F_Label_3.Obj).Do.CONSTRUCT ();
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_3.Obj).Do.M_Set_text ("Columns:");
				// COLUMNS sets the horizontal page count, which M_paint_preview keeps in
				// Loc_X_Rows. It also starts at "1" and is raised to at least 1 when read.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Columns_count, C_Edit.M_New_text_edit (THIS.hard_link, "COLUMNS", "N").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_Columns_count.Ref_dec_hard ();
				((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Columns_count.Obj).Do.M_Set_text ("1");
				// Same two-part button as for rows, with parts "DECR_COLS" and "INCR_COLS" handled
				// in M_click.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_B_IncDec_cols, C_Paint_turtle.M_New_paint_turtle_button (THIS.hard_link, "B_INCDEC_COLS", "20R30DFL40BR80BR40UN BR150 BRDF40BR80BR40").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_B_IncDec_cols.Ref_dec_hard ();
				((C_Paint_turtle)((C_Print_dialog)THIS.hard_link.Obj).F_B_IncDec_cols.Obj).Do.M_Set_width ((double)(30));
				((C_Paint_turtle)((C_Print_dialog)THIS.hard_link.Obj).F_B_IncDec_cols.Obj).Do.M_Set_height ((double)(18));
				((C_Paint_turtle)((C_Print_dialog)THIS.hard_link.Obj).F_B_IncDec_cols.Obj).Do.M_Set_multi_button ("DECR_COLS,INCR_COLS");
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Label_4, C_Label.New ().Obj);
				AL4.AL4_object.Object_assign_weak (ref ((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_4.Obj.write).F_Form_, THIS.hard_link.Obj);
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_4.Obj.write).F_Alias = "LABEL_4";
				((C_Control)((C_Print_dialog)THIS.hard_link.Obj).F_Label_4.Obj).Do.CONSTRUCT ();
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_4.Obj).Do.M_Set_text ("Fit:");
				// FIT is a percentage that starts at "100". M_paint_preview divides it by 100 to
				// scale the collage. Dragging in FIT_BOX writes whole numbers from 1 to 100 into
				// it.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Fit, C_Edit.M_New_text_edit (THIS.hard_link, "FIT", "N").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_Fit.Ref_dec_hard ();
				((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Fit.Obj).Do.M_Set_text ("100");
				// FIT_BOX is 20 high. Its height sets both the slider geometry drawn in M_paint
				// and the mouse mapping in M_apply_mouse_fit_box, so those two must stay in step.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Fit_box, C_Paintbox.M_New_paintbox (THIS.hard_link, "FIT_BOX", "").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_Fit_box.Ref_dec_hard ();
				((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Fit_box.Obj).Do.M_Set_height ((double)(20));
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Label_5, C_Label.New ().Obj);
				AL4.AL4_object.Object_assign_weak (ref ((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_5.Obj.write).F_Form_, THIS.hard_link.Obj);
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_5.Obj.write).F_Alias = "LABEL_5";
				((C_Control)((C_Print_dialog)THIS.hard_link.Obj).F_Label_5.Obj).Do.CONSTRUCT ();
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_5.Obj).Do.M_Set_text ("Align:");
				// ALIGN_BOX is 60 high and is painted and hit-tested as a 3 by 3 grid, which gives
				// cells 20 high.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Align_box, C_Paintbox.M_New_paintbox (THIS.hard_link, "ALIGN_BOX", "").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_Align_box.Ref_dec_hard ();
				((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Align_box.Obj).Do.M_Set_height ((double)(60));
				// PAINTBOX_3 is another 10-high gap that M_paint leaves blank.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Paintbox_3, C_Paintbox.M_New_paintbox (THIS.hard_link, "PAINTBOX_3", "").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_Paintbox_3.Ref_dec_hard ();
				((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Paintbox_3.Obj).Do.M_Set_height ((double)(10));
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Label_10, C_Label.New ().Obj);
				AL4.AL4_object.Object_assign_weak (ref ((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_10.Obj.write).F_Form_, THIS.hard_link.Obj);
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_10.Obj.write).F_Alias = "LABEL_10";
				((C_Control)((C_Print_dialog)THIS.hard_link.Obj).F_Label_10.Obj).Do.CONSTRUCT ();
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_10.Obj).Do.M_Set_text ("Overlaps:");
				// OVERLAPS starts at "10". M_paint_preview multiplies it by Loc_Scale to get the
				// width of each overlap band between neighbouring pages.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Overlaps, C_Edit.M_New_text_edit (THIS.hard_link, "OVERLAPS", "N").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_Overlaps.Ref_dec_hard ();
				((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Overlaps.Obj).Do.M_Set_text ("10");
				// CUT_LINES starts checked. Toggling it reaches M_value_change, which repaints the
				// preview.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Cut_lines, C_Checkbox.M_New_checkbox (THIS.hard_link, "CUT_LINES", "Cut lines on overlap bands").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_Cut_lines.Ref_dec_hard ();
				((C_Checkbox)((C_Print_dialog)THIS.hard_link.Obj).F_Cut_lines.Obj).Do.M_Set_check (true);
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Label_8, C_Label.New ().Obj);
				AL4.AL4_object.Object_assign_weak (ref ((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_8.Obj.write).F_Form_, THIS.hard_link.Obj);
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_8.Obj.write).F_Alias = "LABEL_8";
				((C_Control)((C_Print_dialog)THIS.hard_link.Obj).F_Label_8.Obj).Do.CONSTRUCT ();
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_8.Obj).Do.M_Set_text ("Margin top:");
				// Each margin edit starts at "20". M_paint_preview reads the four margins to
				// shrink the usable area of every page.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Margin_top, C_Edit.M_New_text_edit (THIS.hard_link, "MARGIN_TOP", "N").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_Margin_top.Ref_dec_hard ();
				((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_top.Obj).Do.M_Set_text ("20");
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Label_6, C_Label.New ().Obj);
				AL4.AL4_object.Object_assign_weak (ref ((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_6.Obj.write).F_Form_, THIS.hard_link.Obj);
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_6.Obj.write).F_Alias = "LABEL_6";
				((C_Control)((C_Print_dialog)THIS.hard_link.Obj).F_Label_6.Obj).Do.CONSTRUCT ();
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_6.Obj).Do.M_Set_text ("Mergin left:");
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Margin_left, C_Edit.M_New_text_edit (THIS.hard_link, "MARGIN_LEFT", "N").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_Margin_left.Ref_dec_hard ();
				((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_left.Obj).Do.M_Set_text ("20");
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Label_7, C_Label.New ().Obj);
				AL4.AL4_object.Object_assign_weak (ref ((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_7.Obj.write).F_Form_, THIS.hard_link.Obj);
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_7.Obj.write).F_Alias = "LABEL_7";
				((C_Control)((C_Print_dialog)THIS.hard_link.Obj).F_Label_7.Obj).Do.CONSTRUCT ();
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_7.Obj).Do.M_Set_text ("Margin right:");
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Margin_right, C_Edit.M_New_text_edit (THIS.hard_link, "MARGIN_RIGHT", "N").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_Margin_right.Ref_dec_hard ();
				((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_right.Obj).Do.M_Set_text ("20");
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Label_9, C_Label.New ().Obj);
				AL4.AL4_object.Object_assign_weak (ref ((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_9.Obj.write).F_Form_, THIS.hard_link.Obj);
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_9.Obj.write).F_Alias = "LABEL_9";
				((C_Control)((C_Print_dialog)THIS.hard_link.Obj).F_Label_9.Obj).Do.CONSTRUCT ();
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_9.Obj).Do.M_Set_text ("Margin bottom:");
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Margin_bottom, C_Edit.M_New_text_edit (THIS.hard_link, "MARGIN_BOTTOM", "N").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_Margin_bottom.Ref_dec_hard ();
				((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_bottom.Obj).Do.M_Set_text ("20");
				// The Drawing label is followed by PAINTBOX_4. That alias is not among the blank
				// aliases in M_paint, so painting it falls to the default branch and base.M_paint.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Label_14, C_Label.New ().Obj);
				AL4.AL4_object.Object_assign_weak (ref ((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_14.Obj.write).F_Form_, THIS.hard_link.Obj);
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_14.Obj.write).F_Alias = "LABEL_14";
				((C_Control)((C_Print_dialog)THIS.hard_link.Obj).F_Label_14.Obj).Do.CONSTRUCT ();
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_14.Obj).Do.M_Set_text ("Drawing:");
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Paintbox_4, C_Paintbox.M_New_paintbox (THIS.hard_link, "PAINTBOX_4", "").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_Paintbox_4.Ref_dec_hard ();
				((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Paintbox_4.Obj).Do.M_Set_height ((double)(10));
				// The item index is the grayscale factor: 0 keeps colours, and 1 to 4 select the
				// matching case in M_grayscaled. Reordering the items changes which formula each
				// entry uses.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Drawing_mode, C_Combo.M_New_combo (THIS.hard_link, "DRAWING_MODE", "Colors" + '\r' + '\n' + "Grayscale weighted" + '\r' + '\n' + "Grayscale average" + '\r' + '\n' + "Grayscale luminocity" + '\r' + '\n' + "Grayscale with gamma-correction").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_Drawing_mode.Ref_dec_hard ();
				// The checkbox text is the first localized item of this dialog. When it is
				// checked, cards are drawn from their bitmaps; when it is unchecked, they are
				// drawn as rectangles.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_As_images, C_Checkbox.M_New_checkbox (THIS.hard_link, "AS_IMAGES", AL4.AL4_system.Localize_str [C_Print_dialog.First_localize_item_C_Print_dialog]).Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_As_images.Ref_dec_hard ();
				// B_RESET restores the option values in M_click.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_B_Reset, C_Button.M_New_button (THIS.hard_link, "B_RESET", "Reset options to default").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_B_Reset.Ref_dec_hard ();
				// The second column uses the default sizes with column code 4, and the same code
				// is passed to M_Set_column_controls_layout.
				AL4.AL4_object.Object_assign_hard (ref Loc_col_2_width, C_Form.M_DEFAULT_SIZES ().Obj);
				Loc_col_2_width.Ref_dec_hard ();
				THIS.Do.M_new_column ("COL_2", (byte)(4), Loc_col_2_width);
				THIS.Do.M_Set_column_controls_layout ((byte)(4));
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Label_12, C_Label.New ().Obj);
				AL4.AL4_object.Object_assign_weak (ref ((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_12.Obj.write).F_Form_, THIS.hard_link.Obj);
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_12.Obj.write).F_Alias = "LABEL_12";
				((C_Control)((C_Print_dialog)THIS.hard_link.Obj).F_Label_12.Obj).Do.CONSTRUCT ();
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_12.Obj).Do.M_Set_text ("Copies:");
				// COPIES starts at "1". B_PRINT reads it through Int and raises it to at least 1
				// before printing.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Copies, C_Edit.M_New_text_edit (THIS.hard_link, "COPIES", "N").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_Copies.Ref_dec_hard ();
				((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Copies.Obj).Do.M_Set_text ("1");
				// PAINTBOX_2 is a 10-wide gap that M_paint leaves blank.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Paintbox_2, C_Paintbox.M_New_paintbox (THIS.hard_link, "PAINTBOX_2", "").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_Paintbox_2.Ref_dec_hard ();
				((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Paintbox_2.Obj).Do.M_Set_width ((double)(10));
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Label_13, C_Label.New ().Obj);
				AL4.AL4_object.Object_assign_weak (ref ((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_13.Obj.write).F_Form_, THIS.hard_link.Obj);
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_13.Obj.write).F_Alias = "LABEL_13";
				((C_Control)((C_Print_dialog)THIS.hard_link.Obj).F_Label_13.Obj).Do.CONSTRUCT ();
				((C_Label)((C_Print_dialog)THIS.hard_link.Obj).F_Label_13.Obj).Do.M_Set_text ("Printer:");
				// The printer combo is created empty. M_fill_printers fills it when the dialog is
				// shown, and its first item is a localized entry, not a printer.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Printer, C_Combo.M_New_combo (THIS.hard_link, "PRINTER", "").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_Printer.Ref_dec_hard ();
				((C_Combo)((C_Print_dialog)THIS.hard_link.Obj).F_Printer.Obj).Do.M_Set_anchor_bottom (true);
				((C_Combo)((C_Print_dialog)THIS.hard_link.Obj).F_Printer.Obj).Do.M_Set_width ((double)(190));
				// Listing B_PRINT in F_grayable ties it to M_disabled, which reports it disabled
				// while the printer combo has no selection.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_B_Print, C_Button.M_New_button (THIS.hard_link, "B_PRINT", "Print").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_grayable.Add (((C_Print_dialog)THIS.hard_link.Obj).F_B_Print);
				((C_Print_dialog)THIS.hard_link.Obj).F_B_Print.Ref_dec_hard ();
				// The close button uses the alias CANCEL and is made the form's cancel button.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_B_Close, C_Button.M_New_button (THIS.hard_link, "CANCEL", "Close [ESC]").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_B_Close.Ref_dec_hard ();
				((C_Button)((C_Print_dialog)THIS.hard_link.Obj).F_B_Close.Obj).Do.M_Make_cancel ();
				// The last column, with code 0 and default sizes, holds the bottom-anchored
				// PREVIEW paintbox that M_paint_preview draws into.
				AL4.AL4_object.Object_assign_hard (ref Loc_sizes, C_Form.M_DEFAULT_SIZES ().Obj);
				Loc_sizes.Ref_dec_hard ();
				THIS.Do.M_new_column ("COL_1", (byte)0, Loc_sizes);
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_Preview, C_Paintbox.M_New_paintbox (THIS.hard_link, "PREVIEW", "").Obj);
				((C_Print_dialog)THIS.hard_link.Obj).F_Preview.Ref_dec_hard ();
				((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Preview.Obj).Do.M_Set_anchor_bottom (true);
				// Sets the dialog size to 600 by 430, passing the size code 0 as given.
				THIS.Do.M_Set_size ((double)(600), (double)(430), (byte)0);
				// The caption is the second localized item of this dialog (offset 1 from its first
				// item).
				THIS.Do.M_Set_caption (AL4.AL4_system.Localize_str[1 + C_Print_dialog.First_localize_item_C_Print_dialog]);
				// Runs last because it selects items in combos that must already exist.
				THIS.Do.M_after_CONSTRUCT ();
			}
			catch (System.OutOfMemoryException e) {
				// Out-of-memory and recursion errors are reported through Any_exception. They are
				// rethrown only when Recursion_counter is still above 1, that is when an outer
				// guarded call exists. At the top level CONSTRUCT returns normally, keeping the
				// controls created before the failure.
				AL4.AL4_system.Any_exception (e);
				if (AL4.AL4_system.Recursion_counter > 1)
					throw;
			}
			catch (AL4.TooDeepRecursionException e) {
				AL4.AL4_system.Any_exception (e);
				if (AL4.AL4_system.Recursion_counter > 1)
					throw;
			}
			finally {
				// Undoes this call's increment and discards the three size records, on every path
				// that got past the guard.
				AL4.AL4_system.Recursion_counter --;
				Loc_col_1_width.Discard_struct ();
				Loc_col_2_width.Discard_struct ();
				Loc_sizes.Discard_struct ();
			}
		}
		/// <summary>
		/// Selects the first item of paper, layout and drawing mode, which gives A4, Portrait and
		/// Colors. Selection index 0 is also what B_RESET restores for paper and layout.
		/// </summary>
		public virtual void M_after_CONSTRUCT()
		{
			((C_Combo)((C_Print_dialog)THIS.hard_link.Obj).F_Paper.Obj).Do.M_Select (0L);
			((C_Combo)((C_Print_dialog)THIS.hard_link.Obj).F_Layout.Obj).Do.M_Select (0L);
			((C_Combo)((C_Print_dialog)THIS.hard_link.Obj).F_Drawing_mode.Obj).Do.M_Select (0L);
		}

		/// <summary>
		/// Disable button if there is no printer
		/// </summary>
		public override bool M_disabled ()
		{
			// Same recursion guard as CONSTRUCT, so a throw here leaves the counter unchanged.
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException ();
			}
			AL4.AL4_system.Recursion_counter ++;
			bool Result = false;
			try {
				// The enabled state is decided per control. Only B_PRINT, registered in
				// F_grayable, can come back disabled.
				switch (THIS.Do.M_sender_alias ()) {
				case "B_PRINT":
					// B_PRINT is disabled while M_Selected on the printer combo returns a negative
					// value, which is how the code tests for no selection.
					Result = ((C_Combo)((C_Print_dialog)THIS.hard_link.Obj).F_Printer.Obj).Do.M_Selected () < 0;
					break;
				default:
					Result = false;
					break;
				}
				return Result;
			}
			catch (AL4.TooDeepRecursionException e) {
				AL4.AL4_system.Any_exception (e);
				if (AL4.AL4_system.Recursion_counter > 1)
					throw;
				// A recursion error at the top level is reported and the control is treated as
				// enabled.
				return false;
			}
			finally {
				AL4.AL4_system.Recursion_counter --;
			}
		}

		/// <summary>
		/// Draw align box, fit box and preview
		/// </summary>
		public override void M_paint ()
		{
			// Temporary lists are taken before the guard. FixAObj in the FIT_BOX branch draws from
			// them, and the finally block hands them back.
			List<AL4.ArrayAny> allocated_lists = AL4.ArrayAny.allocate_list_temps ();
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException ();
			}
			AL4.AL4_system.Recursion_counter ++;
			// Every local reference and record is created before the try, so the finally block can
			// release them whichever branch ran.
			AL4.Ref_obj Loc_c = C_Canvas.NoneObj_C_Canvas.hard_link;
			AL4.Ref_obj Loc_Align = C_Geometry.St_point.New ();
			AL4.Ref_obj Loc_ml = C_Geometry.St_point.New ();
			double Loc_x = (double)0;
			AL4.DynAObjHard Loc_polyline = new AL4.DynAObjHard (C_Geometry.St_point.NoneObj_St_point.hard_link);
			AL4.Ref_obj Loc_a = C_Geometry.St_point.New ();
			AL4.Ref_obj Loc_b = C_Geometry.St_point.New ();
			AL4.Ref_obj Loc_c2 = C_Geometry.St_point.New ();
			long Loc_i = (long)0;
			long Loc_j = (long)0;
			AL4.Ref_obj Loc_cell = C_Geometry.St_rect.New ();
			AL4.Ref_obj Loc_cell_2 = C_Geometry.St_rect.New ();
			try {
				// Each paintbox routes its painting here, and the sender alias picks what to draw
				// on that box's own canvas.
				switch (THIS.Do.M_sender_alias ()) {
				case "FIT_BOX":
					// FIT_BOX is a horizontal slider. It erases the box with system colour 4 and
					// then draws the track and a triangular marker.
					AL4.AL4_object.Object_assign_hard (ref Loc_c, ((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Fit_box.Obj).F_Canvas.Obj);
					((C_Canvas)Loc_c.Obj.write).F_Background = C_Canvas.M_System_color ((byte)4);
					((C_Canvas)Loc_c.Obj).Do.M_Erase ();
					// The track runs from (h/2, h/2) to (w - h/2, h/2). With h = 20 and a box 160
					// wide, that is from (10, 10) to (150, 10).
					AL4.AL4_object.Object_assign_hard (ref Loc_Align, C_Geometry.M_Pt (AL4.AL4_system.Safe_div (((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Fit_box.Obj).Do.M_Height (), (double)(2)), AL4.AL4_system.Safe_div (((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Fit_box.Obj).Do.M_Height (), (double)(2))).Obj);
					Loc_Align.Ref_dec_hard ();
					AL4.AL4_object.Object_assign_hard (ref Loc_ml, C_Geometry.M_Pt (((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Fit_box.Obj).Do.M_Width () - AL4.AL4_system.Safe_div (((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Fit_box.Obj).Do.M_Height (), (double)(2)), AL4.AL4_system.Safe_div (((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Fit_box.Obj).Do.M_Height (), (double)(2))).Obj);
					Loc_ml.Ref_dec_hard ();
					((C_Canvas)Loc_c.Obj).Do.M_Line (Loc_Align, Loc_ml);
					// The marker x is fit/100 × (w - h) + h/2. With w = 160 and h = 20, a fit of
					// 100 gives 150 and a fit of 50 gives 80, the same mapping
					// M_apply_mouse_fit_box inverts.
					Loc_x = (double)(AL4.AL4_system.Safe_div (C_Mathematics.M_Real (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Fit.Obj).Do.M_Text ()), (double)(100)) * (((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Fit_box.Obj).Do.M_Width () - ((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Fit_box.Obj).Do.M_Height ()));
					Loc_x += AL4.AL4_system.Safe_div (((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Fit_box.Obj).Do.M_Height (), (double)(2));
					// The triangle's tip is (x, 1) and its base corners are (x ∓ h/4, h - 2). At x
					// = 80 and h = 20 the points are (80, 1), (75, 18) and (85, 18). Each point is
					// cloned into the list, so later reuse of the locals does not change it.
					AL4.AL4_object.Object_assign_hard (ref Loc_a, C_Geometry.M_Pt ((double)(Loc_x), (double)(1)).Obj);
					Loc_a.Ref_dec_hard ();
					Loc_polyline.Add (((AL4.Structure_any)Loc_a.Obj).Clone ());
					AL4.AL4_object.Object_assign_hard (ref Loc_b, C_Geometry.M_Pt ((double)(Loc_x - AL4.AL4_system.Safe_div (((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Fit_box.Obj).Do.M_Height (), (double)(4))), (double)(((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Fit_box.Obj).Do.M_Height () - (double)(2))).Obj);
					Loc_b.Ref_dec_hard ();
					Loc_polyline.Add (((AL4.Structure_any)Loc_b.Obj).Clone ());
					AL4.AL4_object.Object_assign_hard (ref Loc_c2, C_Geometry.M_Pt ((double)(Loc_x + AL4.AL4_system.Safe_div (((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Fit_box.Obj).Do.M_Height (), (double)(4))), (double)(((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Fit_box.Obj).Do.M_Height () - 2.0)).Obj);
					Loc_c2.Ref_dec_hard ();
					Loc_polyline.Add (((AL4.Structure_any)Loc_c2.Obj).Clone ());
					((C_Canvas)Loc_c.Obj.write).F_Background = 0xFFFFFFFF;
					((C_Canvas)Loc_c.Obj).Do.M_Poly (AL4.FixAObj.new_FixAObj (allocated_lists, Loc_polyline, 0, Loc_polyline.Count - 1), true);
					break;
				// ALIGN_BOX is painted as a 3 by 3 grid of cells. The cell that matches the stored
				// alignment is filled.
				case "ALIGN_BOX":
					AL4.AL4_object.Object_assign_hard (ref Loc_c, ((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Align_box.Obj).F_Canvas.Obj);
					((C_Canvas)Loc_c.Obj.write).F_Background = C_Canvas.M_System_color ((byte)4);
					((C_Canvas)Loc_c.Obj).Do.M_Erase ();
					((C_Canvas)Loc_c.Obj.write).F_Background = 0xFFFFFFFF;
					// The outer loop walks rows (Loc_j from 0 to 2) and the inner loop walks
					// columns (Loc_i from 0 to 2). Loc_i is reset before each inner pass.
					Loc_i = (long)0;
					{
						long for_end = (long)2;
						for_end ++;
						Loc_j = Loc_i;
						for (; Loc_j < for_end; Loc_j ++) {
							{
								long for_end_2 = (long)2;
								for_end_2 ++;
								Loc_i = (long)0;
								for (; Loc_i < for_end_2; Loc_i ++) {
									AL4.AL4_object.Object_assign_hard (ref Loc_cell_2, C_Geometry.St_rect.New ().Obj);
									// Cell (i, j) starts at (i·w/3, j·h/3) and is w/3 by h/3. With
									// h = 60 the cells are 20 high, and row 2 starts at y = 40.
									AL4.AL4_object.Object_assign_hard (ref ((C_Geometry.St_rect)Loc_cell_2.Obj.write).f_Loc, C_Geometry.M_Pt (AL4.AL4_system.Safe_div ((double)(Loc_i * ((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Align_box.Obj).Do.M_Width ()), (double)3), AL4.AL4_system.Safe_div ((double)(Loc_j * ((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Align_box.Obj).Do.M_Height ()), (double)3)).Obj);
									((C_Geometry.St_rect)Loc_cell_2.Obj).f_Loc.Ref_dec_hard ();
									((C_Geometry.St_rect)Loc_cell_2.Obj.write).f_Width = AL4.AL4_system.Safe_div (((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Align_box.Obj).Do.M_Width (), (double)(3));
									((C_Geometry.St_rect)Loc_cell_2.Obj.write).f_Height = AL4.AL4_system.Safe_div (((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Align_box.Obj).Do.M_Height (), (double)(3));
									// Each cell is inflated by -2 on both axes, which leaves a
									// visible gap between neighbouring cells.
									AL4.AL4_object.Object_assign_hard (ref Loc_cell, C_Geometry.M_Inflate (Loc_cell_2, (-2), (-2)).Obj);
									Loc_cell.Ref_dec_hard ();
									// The foreground colour is saved and restored around the
									// outline, so a failure in M_Rect cannot leave the canvas with
									// the outline colour.
									long tmp_pos_0 = ((C_Canvas)Loc_c.Obj).F_Foreground;
									try {
										((C_Canvas)Loc_c.Obj.write).F_Foreground = 0xFFC0C0C0;
										((C_Canvas)Loc_c.Obj).Do.M_Rect (Loc_cell);
									}
									finally {
										((C_Canvas)Loc_c.Obj.write).F_Foreground = tmp_pos_0;
									}
									// The cell whose column equals F_Align_horiz and whose row
									// equals F_Align_vert is drawn again with another background.
									// This marks the current choice, which M_mouse_down sets.
									if (Loc_i == ((C_Print_dialog)THIS.hard_link.Obj).F_Align_horiz && Loc_j == ((C_Print_dialog)THIS.hard_link.Obj).F_Align_vert) {
										long tmp_pos_1 = ((C_Canvas)Loc_c.Obj).F_Background;
										try {
											((C_Canvas)Loc_c.Obj.write).F_Background = 0xFFFF0000;
											((C_Canvas)Loc_c.Obj).Do.M_Rect (Loc_cell);
										}
										finally {
											((C_Canvas)Loc_c.Obj.write).F_Background = tmp_pos_1;
										}
									}
								}
							}
						}
					}
					break;
				// Three gap paintboxes draw nothing and do not reach base.M_paint.
				case "PAINTBOX_1":
				case "PAINTBOX_2":
				case "PAINTBOX_3":

					break;
				// The preview has its own method because of its size. It draws into F_Preview's
				// canvas.
				case "PREVIEW":
					THIS.Do.M_paint_preview ();
					break;

				// Any other sender, PAINTBOX_4 included, gets the base form's painting.
				default:
					base.M_paint ();
					break;
				}
			}
			catch (System.OutOfMemoryException e) {
				// Same report-then-rethrow-only-if-nested rule as CONSTRUCT.
				AL4.AL4_system.Any_exception (e);
				if (AL4.AL4_system.Recursion_counter > 1)
					throw;
			}
			catch (AL4.TooDeepRecursionException e) {
				AL4.AL4_system.Any_exception (e);
				if (AL4.AL4_system.Recursion_counter > 1)
					throw;
			}
			finally {
				// Undoes the increment, drops the canvas reference, discards the point and
				// rectangle records, empties the polygon and returns the temporary lists.
				AL4.AL4_system.Recursion_counter --;
				Loc_c.Ref_dec_hard ();
				Loc_Align.Discard_struct ();
				Loc_ml.Discard_struct ();
				Loc_polyline.Clear ();
				Loc_a.Discard_struct ();
				Loc_b.Discard_struct ();
				Loc_c2.Discard_struct ();
				Loc_cell.Discard_struct ();
				Loc_cell_2.Discard_struct ();
				AL4.ArrayAny.release_temp_lists (allocated_lists);
			}
		}
		/// <summary>
		/// Draws the page grid and the collage split over it. There is no recursion guard here; it
		/// runs inside M_paint's guard, and its finally block only releases locals.
		/// </summary>
		public virtual void M_paint_preview()
		{
			AL4.Ref_obj Loc_c = C_Canvas.NoneObj_C_Canvas.hard_link;
			double Loc_unit_margin = (double)0;
			string Loc_C_Paper_paper_2 = "";
			AL4.DynAStr Loc_Split = new AL4.DynAStr ();
			AL4.Ref_obj Loc_Paper_size = C_Geometry.St_point.New ();
			long Loc_X_Rows = (long)0;
			long Loc_Y_Rows = (long)0;
			AL4.Ref_obj Loc_All_Paper = C_Geometry.St_point.New ();
			AL4.Ref_obj Loc_Preview_size_scaled = C_Geometry.St_point.New ();
			double Loc_All_Paper_scale = (double)0;
			AL4.Ref_obj Loc_P_or_all_size = C_Geometry.St_point.New ();
			double Loc_Scale = (double)0;
			double Loc_dist_cells = (double)0;
			AL4.Ref_obj Loc_c_coll = C_Geometry.St_rect.New ();
			long Loc_card = (long)0;
			double Loc_Fit = (double)0;
			double Loc_Final_scale = (double)0;
			AL4.Ref_obj Loc_old = C_Geometry.St_point.New ();
			AL4.Ref_obj Loc_P_rect = C_Geometry.St_rect.New ();
			AL4.Ref_obj Loc_Offset = C_Geometry.St_point.New ();
			AL4.Ref_obj Loc_all_rect = C_Geometry.St_rect.New ();
			AL4.Ref_obj Loc_Origine = C_Geometry.St_point.New ();
			double Loc_top = (double)0;
			long Loc_i = (long)0;
			long Loc_j = (long)0;
			double Loc_left = (double)0;
			AL4.Ref_obj Loc_dest = C_Geometry.St_rect.New ();
			AL4.Ref_obj Loc_plus_left_up = C_Geometry.St_rect.New ();
			long tmp_pos_0 = (long)0;
			AL4.Ref_obj Loc_rect = C_Geometry.St_rect.New ();
			long tmp_pos_1 = (long)0;
			AL4.Ref_obj Loc_c_print = C_Geometry.St_rect.New ();
			AL4.Ref_obj Loc_clip = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
			long tmp_pos_2 = (long)0;
			long tmp_pos_3 = (long)0;
			try {
				// The whole preview is cleared to one background first, so pages drawn by an
				// earlier paint do not remain.
				AL4.AL4_object.Object_assign_hard (ref Loc_c, ((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Preview.Obj).F_Canvas.Obj);
				((C_Canvas)Loc_c.Obj.write).F_Background = 0xFFC0C0C0;
				((C_Canvas)Loc_c.Obj).Do.M_Erase ();
				// The preview leaves 10 pixels around and between the page rectangles, and this
				// gap appears in most of the layout sums below.
				Loc_unit_margin = (double)10;
				((C_Print_dialog)THIS.hard_link.Obj.write).F_Stored_Pixels_to_points = C_Canvas.M_Pixels_to_points ((double)1);
				Loc_C_Paper_paper_2 = C_String_functions.M_Replace_all (((C_Combo)((C_Print_dialog)THIS.hard_link.Obj).F_Paper.Obj).Do.M_Text (), " ", " ");
				// Removes every entry left in the split list from an earlier call before filling
				// it again.
				Loc_Split.Delete_range (0L, (long)0x7FFFFFFF);
				C_String_functions.M_Split (Loc_Split, Loc_C_Paper_paper_2, " ");
				// The paper size comes from the last token (height) and the token three from the
				// end (width) of the selected item. For "A4  21 x 29.7" the last token is 29.7 and
				// the one three from the end is 21, giving (21, 29.7).
				AL4.AL4_object.Object_assign_hard (ref Loc_Paper_size, C_Geometry.M_Pt (C_Mathematics.M_Real (Loc_Split.get_str ((long)(Loc_Split.Count - 1) - 2)), C_Mathematics.M_Real (Loc_Split.get_str ((long)Loc_Split.Count - 1))).Obj);
				Loc_Paper_size.Ref_dec_hard ();
				// Layout index 1 swaps the dimensions, so A4 becomes (29.7, 21).
				if (((C_Combo)((C_Print_dialog)THIS.hard_link.Obj).F_Layout.Obj).Do.M_Current () == 1) {
					AL4.AL4_object.Object_assign_hard (ref Loc_Paper_size, C_Geometry.M_Pt (((C_Geometry.St_point)Loc_Paper_size.Obj).f_Y, ((C_Geometry.St_point)Loc_Paper_size.Obj).f_X).Obj);
					Loc_Paper_size.Ref_dec_hard ();
				}
				// Loc_X_Rows holds the column count and Loc_Y_Rows the row count. Each is raised
				// to at least 1, so later multiplications and loops always have at least one page.
				Loc_X_Rows = C_Sorting.M_Max1 ((long)AL4.AL4_system.Int (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Columns_count.Obj).Do.M_Text ()), (long)1);
				Loc_Y_Rows = C_Sorting.M_Max1 ((long)AL4.AL4_system.Int (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Rows.Obj).Do.M_Text ()), (long)1);
				// This is the size of the whole sheet grid. With A4 portrait, 2 columns and 1 row
				// it is (42, 29.7).
				AL4.AL4_object.Object_assign_hard (ref Loc_All_Paper, C_Geometry.M_Pt ((double)(((C_Geometry.St_point)Loc_Paper_size.Obj).f_X * Loc_X_Rows), (double)(((C_Geometry.St_point)Loc_Paper_size.Obj).f_Y * Loc_Y_Rows)).Obj);
				Loc_All_Paper.Ref_dec_hard ();
				AL4.AL4_object.Object_assign_hard (ref Loc_Preview_size_scaled, C_Geometry.M_Pt (((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Preview.Obj).Do.M_Width (), ((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Preview.Obj).Do.M_Height ()).Obj);
				Loc_Preview_size_scaled.Ref_dec_hard ();
				// Removes one gap per page plus one on each axis. A 400 by 300 preview with 2
				// columns and 1 row leaves 370 by 280.
				AL4.AL4_object.Object_assign_hard (ref Loc_Preview_size_scaled, C_Geometry.M_Offset (Loc_Preview_size_scaled, (double)(-Loc_unit_margin) * (1 + Loc_X_Rows), (double)(-Loc_unit_margin) * (1 + Loc_Y_Rows)).Obj);
				Loc_Preview_size_scaled.Ref_dec_hard ();
				// Shrinks one side so the box keeps the grid's aspect ratio. For the example,
				// 370/280 ≈ 1.32 is not above 42/29.7 ≈ 1.41, so the height becomes 370 × 29.7/42
				// ≈ 261.6.
				if (AL4.AL4_system.Safe_div (((C_Geometry.St_point)Loc_Preview_size_scaled.Obj).f_X, ((C_Geometry.St_point)Loc_Preview_size_scaled.Obj).f_Y) > AL4.AL4_system.Safe_div (((C_Geometry.St_point)Loc_All_Paper.Obj).f_X, ((C_Geometry.St_point)Loc_All_Paper.Obj).f_Y))
					((C_Geometry.St_point)Loc_Preview_size_scaled.Obj.write).f_X = AL4.AL4_system.Safe_div (((C_Geometry.St_point)Loc_Preview_size_scaled.Obj).f_Y * ((C_Geometry.St_point)Loc_All_Paper.Obj).f_X, ((C_Geometry.St_point)Loc_All_Paper.Obj).f_Y);
				else
					((C_Geometry.St_point)Loc_Preview_size_scaled.Obj.write).f_Y = AL4.AL4_system.Safe_div (((C_Geometry.St_point)Loc_Preview_size_scaled.Obj).f_X * ((C_Geometry.St_point)Loc_All_Paper.Obj).f_Y, ((C_Geometry.St_point)Loc_All_Paper.Obj).f_X);
				Loc_All_Paper_scale = (double)0;
				// Pixels per paper unit: min(370/42, 261.6/29.7) ≈ 8.81 in the example. Every page
				// rectangle is the paper size times this factor.
				Loc_All_Paper_scale = C_Sorting.M_Minimum_of_two_values (AL4.AL4_system.Safe_div (((C_Geometry.St_point)Loc_Preview_size_scaled.Obj).f_X, ((C_Geometry.St_point)Loc_All_Paper.Obj).f_X), AL4.AL4_system.Safe_div (((C_Geometry.St_point)Loc_Preview_size_scaled.Obj).f_Y, ((C_Geometry.St_point)Loc_All_Paper.Obj).f_Y));
				// Subtracts the margins of every page, scaled and divided by 10 against paper
				// units. With margins of 20: x loses 40 × 2 × 8.81/10 ≈ 70.5, leaving 299.5; y
				// loses 40 × 8.81/10 ≈ 35.2, leaving 226.4.
				AL4.AL4_object.Object_assign_hard (ref Loc_P_or_all_size, C_Geometry.M_Offset (Loc_Preview_size_scaled, AL4.AL4_system.Safe_div ((-(C_Mathematics.M_Real (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_left.Obj).Do.M_Text ()) + C_Mathematics.M_Real (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_right.Obj).Do.M_Text ())) * Loc_X_Rows) * Loc_All_Paper_scale, (double)(10)), AL4.AL4_system.Safe_div ((-(C_Mathematics.M_Real (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_top.Obj).Do.M_Text ()) + C_Mathematics.M_Real (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_bottom.Obj).Do.M_Text ())) * Loc_Y_Rows) * Loc_All_Paper_scale, (double)(10))).Obj);
				Loc_P_or_all_size.Ref_dec_hard ();
				Loc_Scale = (double)0;
				// Pixels per margin unit, used for margins and overlaps. Here it is min(299.5/42,
				// 226.4/29.7)/10 ≈ 0.713.
				Loc_Scale = AL4.AL4_system.Safe_div (C_Sorting.M_Minimum_of_two_values (AL4.AL4_system.Safe_div (((C_Geometry.St_point)Loc_P_or_all_size.Obj).f_X, ((C_Geometry.St_point)Loc_All_Paper.Obj).f_X), AL4.AL4_system.Safe_div (((C_Geometry.St_point)Loc_P_or_all_size.Obj).f_Y, ((C_Geometry.St_point)Loc_All_Paper.Obj).f_Y)), (double)(10));
				// Overlap band width in pixels. Overlaps of 10 gives about 7.13.
				Loc_dist_cells = C_Mathematics.M_Real (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Overlaps.Obj).Do.M_Text ()) * Loc_Scale;
				// Every inner page edge loses one band on each side, so 2 columns remove 2 × 7.13
				// and leave about 285.3. A single page on an axis loses nothing on that axis.
				if (Loc_X_Rows != 1) {
					((C_Geometry.St_point)Loc_P_or_all_size.Obj.write).f_X -= (double)((Loc_X_Rows - 1) * Loc_dist_cells * (double)2);
				}
				if (Loc_Y_Rows != 1) {
					((C_Geometry.St_point)Loc_P_or_all_size.Obj.write).f_Y -= (double)((Loc_Y_Rows - 1) * Loc_dist_cells * (double)2);
				}
				// Sizes at or below 1 are raised to 1, so the divisions that give the final scale
				// never use a zero or negative size.
				if (((C_Geometry.St_point)Loc_P_or_all_size.Obj).f_X <= (double)1)
					((C_Geometry.St_point)Loc_P_or_all_size.Obj.write).f_X = 1.0;
				if (((C_Geometry.St_point)Loc_P_or_all_size.Obj).f_Y <= (double)1)
					((C_Geometry.St_point)Loc_P_or_all_size.Obj.write).f_Y = 1.0;
				// The collage bounds start from a copy of card 0's position. Card 0 is read
				// without a count check, so this path expects at least one card in F_Edit_.
				AL4.AL4_object.Object_assign_hard (ref Loc_c_coll, ((AL4.Structure_any)((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_Cards.get_obj ((int)0).Obj).f_Position.Obj).Clone ().Obj);
				Loc_c_coll.Ref_dec_hard ();
				{
					// Each later card pulls the top-left corner up to its own left and top. It
					// extends the width and height when its right or bottom edge lies beyond the
					// current bounds.
					long for_end = (long)(((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_Cards.Count - 1);
					for_end ++;
					Loc_card = (long)1;
					for (; Loc_card < for_end; Loc_card ++) {
						((C_Geometry.St_point)((C_Geometry.St_rect)Loc_c_coll.Obj).f_Loc.Obj.write).f_X = (double)(C_Sorting.M_Minimum_of_two_values ((double)(((C_Geometry.St_point)((C_Geometry.St_rect)Loc_c_coll.Obj).f_Loc.Obj).f_X), C_Geometry.M_Left (((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_Cards.get_obj ((int)Loc_card).Obj).f_Position)));
						((C_Geometry.St_point)((C_Geometry.St_rect)Loc_c_coll.Obj).f_Loc.Obj.write).f_Y = (double)(C_Sorting.M_Minimum_of_two_values ((double)(((C_Geometry.St_point)((C_Geometry.St_rect)Loc_c_coll.Obj).f_Loc.Obj).f_Y), C_Geometry.M_Top (((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_Cards.get_obj ((int)Loc_card).Obj).f_Position)));
						if (C_Geometry.M_Right (Loc_c_coll) < C_Geometry.M_Right (((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_Cards.get_obj ((int)Loc_card).Obj).f_Position))
							((C_Geometry.St_rect)Loc_c_coll.Obj.write).f_Width = (double)(C_Geometry.M_Right (((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_Cards.get_obj ((int)Loc_card).Obj).f_Position) - C_Geometry.M_Left (Loc_c_coll));
						if (C_Geometry.M_Bottom (Loc_c_coll) < C_Geometry.M_Bottom (((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_Cards.get_obj ((int)Loc_card).Obj).f_Position))
							((C_Geometry.St_rect)Loc_c_coll.Obj.write).f_Height = (double)(C_Geometry.M_Bottom (((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_Cards.get_obj ((int)Loc_card).Obj).f_Position) - C_Geometry.M_Top (Loc_c_coll));

					}
				}
				// The fit percentage becomes a factor, so 100 becomes 1.0 and 50 becomes 0.5.
				Loc_Fit = AL4.AL4_system.Safe_div (C_Mathematics.M_Real (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Fit.Obj).Do.M_Text ()), (double)(100));
				// The collage is scaled to the smaller ratio so it fits the usable area on both
				// axes, then multiplied by the fit factor. A 1000 by 600 collage with a usable
				// area of 285.3 by 226.4 gets min(0.285, 0.377) = 0.285 at a fit of 100.
				Loc_Final_scale = C_Sorting.M_Minimum_of_two_values (AL4.AL4_system.Safe_div (((C_Geometry.St_point)Loc_P_or_all_size.Obj).f_X, ((C_Geometry.St_rect)Loc_c_coll.Obj).f_Width), AL4.AL4_system.Safe_div ((double)(((C_Geometry.St_point)Loc_P_or_all_size.Obj).f_Y), (double)(((C_Geometry.St_rect)Loc_c_coll.Obj).f_Height))) * Loc_Fit;
				// The collage's own origin is kept in Loc_old and the bounds are moved to (0, 0).
				// M_draw_collage_part later subtracts the scaled origin, so cards are drawn
				// relative to the collage's top-left corner.
				AL4.AL4_object.Object_assign_hard (ref Loc_old, ((AL4.Structure_any)((C_Geometry.St_rect)Loc_c_coll.Obj).f_Loc.Obj).Clone ().Obj);
				Loc_old.Ref_dec_hard ();
				AL4.AL4_object.Object_assign_hard (ref ((C_Geometry.St_rect)Loc_c_coll.Obj.write).f_Loc, C_Geometry.M_Pt ((double)0, (double)0).Obj);
				((C_Geometry.St_rect)Loc_c_coll.Obj).f_Loc.Ref_dec_hard ();
				AL4.AL4_object.Object_assign_hard (ref Loc_P_rect, C_Geometry.St_rect.New ().Obj);
				((C_Geometry.St_rect)Loc_P_rect.Obj.write).f_Width = (double)(((C_Geometry.St_rect)Loc_c_coll.Obj).f_Width * Loc_Final_scale);
				((C_Geometry.St_rect)Loc_P_rect.Obj.write).f_Height = (double)(((C_Geometry.St_rect)Loc_c_coll.Obj).f_Height * Loc_Final_scale);
				// The collage starts at the preview gap plus the scaled left and top margins,
				// about 10 + 20 × 0.713 ≈ 24.3 on each axis in the example.
				AL4.AL4_object.Object_assign_hard (ref Loc_Offset, C_Geometry.M_Pt (Loc_unit_margin + C_Mathematics.M_Real (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_left.Obj).Do.M_Text ()) * Loc_Scale, Loc_unit_margin + C_Mathematics.M_Real (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_top.Obj).Do.M_Text ()) * Loc_Scale).Obj);
				Loc_Offset.Ref_dec_hard ();
				// The scaled collage size is compared with the usable area for alignment.
				AL4.AL4_object.Object_assign_hard (ref Loc_all_rect, C_Geometry.St_rect.New ().Obj);
				((C_Geometry.St_rect)Loc_all_rect.Obj.write).f_Width = (double)(((C_Geometry.St_rect)Loc_c_coll.Obj).f_Width * Loc_Final_scale);
				((C_Geometry.St_rect)Loc_all_rect.Obj.write).f_Height = (double)(((C_Geometry.St_rect)Loc_c_coll.Obj).f_Height * Loc_Final_scale);
				// Alignment 0 keeps the collage at the left edge, 1 centres it by moving it by
				// half the difference, and 2 moves it by the whole difference. A 142.6-wide
				// collage in a 285.3-wide area moves right by 71.3 when centred and by 142.6 when
				// right-aligned.
				switch (((C_Print_dialog)THIS.hard_link.Obj).F_Align_horiz) {
				case 1: 
					((C_Geometry.St_point)Loc_Offset.Obj.write).f_X -= AL4.AL4_system.Safe_div (((C_Geometry.St_rect)Loc_all_rect.Obj).f_Width - ((C_Geometry.St_point)Loc_P_or_all_size.Obj).f_X, (double)2);
					break;
				case 2: 
					((C_Geometry.St_point)Loc_Offset.Obj.write).f_X -= ((C_Geometry.St_rect)Loc_all_rect.Obj).f_Width - ((C_Geometry.St_point)Loc_P_or_all_size.Obj).f_X;
					break;

				}
				// The same rule applies vertically with F_Align_vert. In the example, centring
				// 171.2 in 226.4 moves the collage down by about 27.6.
				switch (((C_Print_dialog)THIS.hard_link.Obj).F_Align_vert) {
				case 1: 
					((C_Geometry.St_point)Loc_Offset.Obj.write).f_Y -= AL4.AL4_system.Safe_div (((C_Geometry.St_rect)Loc_all_rect.Obj).f_Height - ((C_Geometry.St_point)Loc_P_or_all_size.Obj).f_Y, (double)2);
					break;
				case 2: 
					((C_Geometry.St_point)Loc_Offset.Obj.write).f_Y -= ((C_Geometry.St_rect)Loc_all_rect.Obj).f_Height - ((C_Geometry.St_point)Loc_P_or_all_size.Obj).f_Y;
					break;

				}
				// Keeps the aligned start point. Each page resets Loc_Offset from it before adding
				// that page's own shift.
				AL4.AL4_object.Object_assign_hard (ref Loc_Origine, ((AL4.Structure_any)Loc_Offset.Obj).Clone ().Obj);
				Loc_Origine.Ref_dec_hard ();
				// Page rectangles are placed from the top-left gap outward. Loc_top and Loc_left
				// carry the position of the next page.
				Loc_top = Loc_unit_margin;
				{
					long for_end = (long)(Loc_Y_Rows - 1);
					for_end ++;
					Loc_j = (long)0;
					for (; Loc_j < for_end; Loc_j ++) {
						Loc_left = Loc_unit_margin;
						{
							long for_end_2 = (long)(Loc_X_Rows - 1);
							for_end_2 ++;
							Loc_i = (long)0;
							for (; Loc_i < for_end_2; Loc_i ++) {
								// The page rectangle is the paper size times Loc_All_Paper_scale.
								// In the example an A4 page is about 185 by 261.6, and the second
								// column starts at 10 + 185 + 10 = 205.
								AL4.AL4_object.Object_assign_hard (ref Loc_dest, C_Geometry.St_rect.New ().Obj);
								AL4.AL4_object.Object_assign_hard (ref ((C_Geometry.St_rect)Loc_dest.Obj.write).f_Loc, C_Geometry.M_Pt (Loc_left, Loc_top).Obj);
								((C_Geometry.St_rect)Loc_dest.Obj).f_Loc.Ref_dec_hard ();
								((C_Geometry.St_rect)Loc_dest.Obj.write).f_Width = (double)(((C_Geometry.St_point)Loc_Paper_size.Obj).f_X * Loc_All_Paper_scale);
								((C_Geometry.St_rect)Loc_dest.Obj.write).f_Height = (double)(((C_Geometry.St_point)Loc_Paper_size.Obj).f_Y * Loc_All_Paper_scale);
								AL4.AL4_object.Object_assign_hard (ref Loc_Offset, ((AL4.Structure_any)Loc_Origine.Obj).Clone ().Obj);
								Loc_Offset.Ref_dec_hard ();
								// The shadow rectangle is the page shifted by half the gap (5
								// pixels) and drawn with the foreground set equal to the
								// background. Both colours are restored afterwards in nested
								// finally blocks.
								tmp_pos_0 = ((C_Canvas)Loc_c.Obj).F_Background;
								try {
									((C_Canvas)Loc_c.Obj.write).F_Background = 0xFF404040;
									tmp_pos_1 = ((C_Canvas)Loc_c.Obj).F_Foreground;
									try {
										((C_Canvas)Loc_c.Obj.write).F_Foreground = ((C_Canvas)Loc_c.Obj).F_Background;
										AL4.AL4_object.Object_assign_hard (ref Loc_plus_left_up, C_Geometry.M_Offset_rectangle_or_point (Loc_dest, AL4.AL4_system.Safe_div ((double)(Loc_unit_margin), (double)2), AL4.AL4_system.Safe_div ((double)(Loc_unit_margin), (double)2)).Obj);
										Loc_plus_left_up.Ref_dec_hard ();
										((C_Canvas)Loc_c.Obj).Do.M_Rect (Loc_plus_left_up);
									}
									finally {
										((C_Canvas)Loc_c.Obj.write).F_Foreground = tmp_pos_1;
									}
								}
								finally {
									((C_Canvas)Loc_c.Obj.write).F_Background = tmp_pos_0;
								}
								// The page itself is drawn over its shadow with its own
								// background, which is also restored afterwards.
								tmp_pos_2 = ((C_Canvas)Loc_c.Obj).F_Background;
								try {
									((C_Canvas)Loc_c.Obj.write).F_Background = 0xFFFFFFFF;
									((C_Canvas)Loc_c.Obj).Do.M_Rect (Loc_dest);
								}
								finally {
									((C_Canvas)Loc_c.Obj.write).F_Background = tmp_pos_2;
								}
								// The usable area of the page is the page minus the scaled
								// margins. In the example it is about 185 - 28.5 = 156.5 wide and
								// starts 14.3 pixels inside the page's left edge.
								AL4.AL4_object.Object_assign_hard (ref Loc_rect, ((AL4.Structure_any)Loc_dest.Obj).Clone ().Obj);
								Loc_rect.Ref_dec_hard ();
								((C_Geometry.St_rect)Loc_rect.Obj.write).f_Width = (double)(((C_Geometry.St_rect)Loc_rect.Obj).f_Width - (C_Mathematics.M_Real (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_left.Obj).Do.M_Text ()) + C_Mathematics.M_Real (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_right.Obj).Do.M_Text ())) * Loc_Scale);
								((C_Geometry.St_rect)Loc_rect.Obj.write).f_Height = (double)(((C_Geometry.St_rect)Loc_rect.Obj).f_Height - (C_Mathematics.M_Real (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_top.Obj).Do.M_Text ()) + C_Mathematics.M_Real (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_bottom.Obj).Do.M_Text ())) * Loc_Scale);
								((C_Geometry.St_point)((C_Geometry.St_rect)Loc_rect.Obj).f_Loc.Obj.write).f_X = (double)(((C_Geometry.St_point)((C_Geometry.St_rect)Loc_rect.Obj).f_Loc.Obj).f_X + C_Mathematics.M_Real (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_left.Obj).Do.M_Text ()) * Loc_Scale);
								((C_Geometry.St_point)((C_Geometry.St_rect)Loc_rect.Obj).f_Loc.Obj.write).f_Y = (double)(((C_Geometry.St_point)((C_Geometry.St_rect)Loc_rect.Obj).f_Loc.Obj).f_Y + C_Mathematics.M_Real (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_top.Obj).Do.M_Text ()) * Loc_Scale);
								if (Loc_X_Rows > 0) {
									// Between pages the collage moves only by the margins, two
									// overlap bands and the gap, about 52.8 pixels, while the
									// pages themselves move 195 apart. Relative to each later
									// page, the collage is therefore shifted back by about one
									// usable width, and each page shows the next part of it.
									AL4.AL4_object.Object_assign_hard (ref Loc_Offset, C_Geometry.M_Offset (Loc_Offset, (double)((C_Mathematics.M_Real (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_left.Obj).Do.M_Text ()) + C_Mathematics.M_Real (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_right.Obj).Do.M_Text ())) * Loc_Scale + Loc_dist_cells * (double)2 + Loc_unit_margin) * Loc_i, (double)0).Obj);
									Loc_Offset.Ref_dec_hard ();
								}
								if (Loc_Y_Rows > 0) {
									AL4.AL4_object.Object_assign_hard (ref Loc_Offset, C_Geometry.M_Offset (Loc_Offset, 0.0, (double)((C_Mathematics.M_Real (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_top.Obj).Do.M_Text ()) + C_Mathematics.M_Real (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_bottom.Obj).Do.M_Text ())) * Loc_Scale + Loc_dist_cells * (double)2 + Loc_unit_margin) * Loc_j).Obj);
									Loc_Offset.Ref_dec_hard ();
								}
								// Overlap bands are taken from the usable area: inner pages lose a
								// band on both sides and edge pages lose one. With 3 columns, page
								// 0 loses its right band, page 1 loses both bands, and page 2
								// loses its left band.
								if (Loc_X_Rows > 1) {
									if ((double)0 < Loc_i && Loc_i < Loc_X_Rows - 1) {
										((C_Geometry.St_rect)Loc_rect.Obj.write).f_Width = (double)(((C_Geometry.St_rect)Loc_rect.Obj).f_Width - 2.0 * Loc_dist_cells);
									}
									else {
										((C_Geometry.St_rect)Loc_rect.Obj.write).f_Width = (double)(((C_Geometry.St_rect)Loc_rect.Obj).f_Width - Loc_dist_cells);
									}
								}
								if (Loc_Y_Rows > 1) {
									if ((double)0 < Loc_j && Loc_j < Loc_Y_Rows - 1) {
										((C_Geometry.St_rect)Loc_rect.Obj.write).f_Height = (double)(((C_Geometry.St_rect)Loc_rect.Obj).f_Height - 2.0 * Loc_dist_cells);
									}
									else {
										((C_Geometry.St_rect)Loc_rect.Obj.write).f_Height = (double)(((C_Geometry.St_rect)Loc_rect.Obj).f_Height - Loc_dist_cells);
									}
								}
								// Every page after the first on an axis starts its usable area one
								// band later. In the example the second page's area starts at 205
								// + 14.3 + 7.1 ≈ 226.4, where collage x ≈ 149.4, exactly where
								// page 0's clipped area ends.
								if (Loc_X_Rows > 1 && Loc_i > 0.0)
									((C_Geometry.St_point)((C_Geometry.St_rect)Loc_rect.Obj).f_Loc.Obj.write).f_X = (double)(((C_Geometry.St_point)((C_Geometry.St_rect)Loc_rect.Obj).f_Loc.Obj).f_X + Loc_dist_cells);
								if (Loc_Y_Rows > 1 && Loc_j > 0.0)
									((C_Geometry.St_point)((C_Geometry.St_rect)Loc_rect.Obj).f_Loc.Obj.write).f_Y = (double)(((C_Geometry.St_point)((C_Geometry.St_rect)Loc_rect.Obj).f_Loc.Obj).f_Y + Loc_dist_cells);
								// The canvas clip is saved before it is replaced, and the finally
								// block puts it back even if drawing the cards fails.
								Loc_clip = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
								AL4.AL4_object.Object_assign_hard (ref Loc_clip, ((C_Canvas)Loc_c.Obj).F_Clip.Obj);
								try {
									// Cards are clipped to the page's usable area, so card parts
									// outside that area are cut at its edges.
									AL4.AL4_object.Object_assign_hard (ref ((C_Canvas)Loc_c.Obj.write).F_Clip, ((AL4.Structure_any)Loc_rect.Obj).Clone ().Obj);
									((C_Canvas)Loc_c.Obj).F_Clip.Ref_dec_hard ();
									AL4.AL4_object.Object_assign_hard (ref Loc_c_print, C_Geometry.St_rect.New ().Obj);
									// The source rectangle starts at the collage origin scaled by
									// Loc_Final_scale and has the size of the usable area.
									// M_draw_collage_part subtracts its left and top from
									// Loc_Offset to place the cards.
									AL4.AL4_object.Object_assign_hard (ref ((C_Geometry.St_rect)Loc_c_print.Obj.write).f_Loc, C_Geometry.M_Pt (((C_Geometry.St_point)Loc_old.Obj).f_X * Loc_Final_scale, ((C_Geometry.St_point)Loc_old.Obj).f_Y * Loc_Final_scale).Obj);
									((C_Geometry.St_rect)Loc_c_print.Obj).f_Loc.Ref_dec_hard ();
									((C_Geometry.St_rect)Loc_c_print.Obj.write).f_Width = (double)(((C_Geometry.St_rect)Loc_rect.Obj).f_Width);
									((C_Geometry.St_rect)Loc_c_print.Obj.write).f_Height = (double)(((C_Geometry.St_rect)Loc_rect.Obj).f_Height);
									// The background is set for the rectangles M_draw_collage_part
									// draws when cards are not shown as images, and it is restored
									// afterwards.
									tmp_pos_3 = ((C_Canvas)Loc_c.Obj).F_Background;
									try {
										((C_Canvas)Loc_c.Obj.write).F_Background = 0x7FC0C0C0;
										THIS.Do.M_draw_collage_part (Loc_rect, Loc_c_print, Loc_Final_scale, Loc_Offset);
									}
									finally {
										((C_Canvas)Loc_c.Obj.write).F_Background = tmp_pos_3;
									}
								}
								finally {
									// Restores the clip saved before this page, so the next page
									// and later painting start with it.
									AL4.AL4_object.Object_assign_hard (ref ((C_Canvas)Loc_c.Obj.write).F_Clip, Loc_clip.Obj);
								}
								// The next column starts one page width plus one gap further
								// right.
								Loc_left += ((C_Geometry.St_rect)Loc_dest.Obj).f_Width + Loc_unit_margin;
							}
						}
						// The next row starts below the last page of this row. Every page in a row
						// has the same height, so the last one stands for all of them.
						Loc_top += ((C_Geometry.St_rect)Loc_dest.Obj).f_Height + Loc_unit_margin;
					}
				}

			}
			finally {
				// Releases the canvas reference, empties the split list and discards every point
				// and rectangle record.
				Loc_c.Ref_dec_hard ();
				Loc_Split.Clear ();
				Loc_Paper_size.Discard_struct ();
				Loc_All_Paper.Discard_struct ();
				Loc_Preview_size_scaled.Discard_struct ();
				Loc_P_or_all_size.Discard_struct ();
				Loc_c_coll.Discard_struct ();
				Loc_old.Discard_struct ();
				Loc_P_rect.Discard_struct ();
				Loc_Offset.Discard_struct ();
				Loc_all_rect.Discard_struct ();
				Loc_Origine.Discard_struct ();
				Loc_dest.Discard_struct ();
				Loc_plus_left_up.Discard_struct ();
				Loc_rect.Discard_struct ();
				Loc_c_print.Discard_struct ();
			}
		}
		/// <summary>
		/// Draws every card that falls on one page. Card positions are scaled by X_k and shifted by
		/// X_Offset minus X_source's top-left corner. X_dest is the page's usable area and is used
		/// only for the overlap test, while the actual cut comes from the canvas clip the caller
		/// set.
		/// </summary>
		public virtual void M_draw_collage_part(AL4.Ref_obj X_dest, AL4.Ref_obj X_source, double X_k, AL4.Ref_obj X_Offset)
		{
			AL4.Ref_obj Loc_c = C_Canvas.NoneObj_C_Canvas.hard_link;
			long Loc_i = (long)0;
			AL4.Ref_obj Loc_d = C_Geometry.St_rect.New ();
			AL4.Ref_obj Loc_out = C_Geometry.St_rect.New ();
			AL4.Ref_obj Loc_i_2 = C_Bitmap.NoneObj_C_Bitmap.hard_link;
			try {
				// Uses the preview canvas directly, the same one M_paint_preview draws the pages
				// on.
				AL4.AL4_object.Object_assign_hard (ref Loc_c, ((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Preview.Obj).F_Canvas.Obj);
				AL4.Ref_obj tmp_pos_0 = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
				// Saves the clip set by the caller and restores it after the loop, so the caller's
				// own restore finds the state it expects.
				AL4.AL4_object.Object_assign_hard (ref tmp_pos_0, ((C_Canvas)Loc_c.Obj).F_Clip.Obj);
				try {
					{
						long for_end = (long)(((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_Cards.Count - 1);
						for_end ++;
						Loc_i = (long)0;
						// Every card is tested, in F_Cards order, so later cards are drawn over
						// earlier ones where they overlap.
						for (; Loc_i < for_end; Loc_i ++) {
							AL4.AL4_object.Object_assign_hard (ref Loc_d, C_Geometry.St_rect.New ().Obj);
							AL4.AL4_object.Object_assign_hard (ref Loc_d, C_Geometry.St_rect.New ().Obj);
							// The card rectangle is scaled by X_k, taking its position from M_Left
							// and M_Top and its size from the stored width and height.
							AL4.AL4_object.Object_assign_hard (ref ((C_Geometry.St_rect)Loc_d.Obj.write).f_Loc, C_Geometry.M_Pt (C_Geometry.M_Left (((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_Cards.get_obj ((int)Loc_i).Obj).f_Position) * X_k, C_Geometry.M_Top (((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_Cards.get_obj ((int)Loc_i).Obj).f_Position) * X_k).Obj);
							((C_Geometry.St_rect)Loc_d.Obj).f_Loc.Ref_dec_hard ();
							((C_Geometry.St_rect)Loc_d.Obj.write).f_Width = (double)(((C_Geometry.St_rect)((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_Cards.get_obj ((int)Loc_i).Obj).f_Position.Obj).f_Width * X_k);
							((C_Geometry.St_rect)Loc_d.Obj.write).f_Height = (double)(((C_Geometry.St_rect)((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_Cards.get_obj ((int)Loc_i).Obj).f_Position.Obj).f_Height * X_k);
							// The test rectangle is inflated by a tenth of the card's width and
							// height through M_Inflate, so a card just beside the page still
							// counts as touching it.
							AL4.AL4_object.Object_assign_hard (ref Loc_out, C_Geometry.M_Inflate (Loc_d, AL4.AL4_system.Safe_div (((C_Geometry.St_rect)Loc_d.Obj).f_Width, (double)(10)), AL4.AL4_system.Safe_div (((C_Geometry.St_rect)Loc_d.Obj).f_Height, (double)(10))).Obj);
							Loc_out.Ref_dec_hard ();
							// the card where it lands on this page (as it is drawn below) against the page's part of the collage
							if (C_Geometry.M_Intersect (C_Geometry.M_Offset_rectangle_or_point (Loc_out, ((C_Geometry.St_point)X_Offset.Obj).f_X - C_Geometry.M_Left (X_source), ((C_Geometry.St_point)X_Offset.Obj).f_Y - C_Geometry.M_Top (X_source)), X_dest)) {
								((C_Geometry.St_point)((C_Geometry.St_rect)Loc_d.Obj).f_Loc.Obj.write).f_X = (double)(((C_Geometry.St_point)((C_Geometry.St_rect)Loc_d.Obj).f_Loc.Obj).f_X + (((C_Geometry.St_point)X_Offset.Obj).f_X - C_Geometry.M_Left (X_source)));
								((C_Geometry.St_point)((C_Geometry.St_rect)Loc_d.Obj).f_Loc.Obj.write).f_Y = (double)(((C_Geometry.St_point)((C_Geometry.St_rect)Loc_d.Obj).f_Loc.Obj).f_Y + (((C_Geometry.St_point)X_Offset.Obj).f_Y - C_Geometry.M_Top (X_source)));
								// With AS_IMAGES checked, the card's bitmap is stretched into its
								// rectangle. Otherwise a plain rectangle is drawn in the
								// background colour chosen by the caller.
								if (((C_Checkbox)((C_Print_dialog)THIS.hard_link.Obj).F_As_images.Obj).Do.M_Checked ()) {
									// A card whose image has a non-empty F_Gif uses that GIF's
									// bitmap, and any other card uses the image's F_Bitmap.
									if (! AL4.AL4_system.Is_none (((C_Image)((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_Cards.get_obj ((int)Loc_i).Obj).f_Image_.Obj).F_Gif)) {
										AL4.AL4_object.Object_assign_hard (ref Loc_i_2, ((C_Gif)((C_Image)((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_Cards.get_obj ((int)Loc_i).Obj).f_Image_.Obj).F_Gif.Obj).Do.M_Bitmap ().Obj);
										Loc_i_2.Ref_dec_hard ();
									}
									else
										AL4.AL4_object.Object_assign_hard (ref Loc_i_2, ((C_Image)((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_Cards.get_obj ((int)Loc_i).Obj).f_Image_.Obj).F_Bitmap.Obj);
									// Drawing modes above 0 are gray. A card without a cached gray
									// bitmap gets one from M_grayscaled, and that result is then
									// stored in the card's f_Gray_ slot.
									if (((C_Combo)((C_Print_dialog)THIS.hard_link.Obj).F_Drawing_mode.Obj).Do.M_Current () > 0) {
										if (AL4.AL4_system.Is_none (((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_Cards.get_obj ((int)Loc_i).Obj).f_Gray_)) {
											AL4.AL4_object.Object_assign_hard (ref Loc_i_2, THIS.Do.M_grayscaled (Loc_i_2).Obj);
											Loc_i_2.Ref_dec_hard ();
										}
										// The card keeps the gray bitmap only through a weak link.
										// The hard holder is the F_All_gr list entry that
										// M_grayscaled adds, which is why M_selection_change
										// clears both together.
										if (AL4.AL4_system.Is_none (((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_Cards.get_obj ((int)Loc_i).Obj).f_Gray_))
											AL4.AL4_object.Object_assign_weak (ref ((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_Cards.get_obj ((int)Loc_i).Obj.write).f_Gray_, Loc_i_2.Obj);
										else
											AL4.AL4_object.Object_assign_hard (ref Loc_i_2, ((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_Cards.get_obj ((int)Loc_i).Obj).f_Gray_.Obj);
									}
									((C_Bitmap)Loc_i_2.Obj).Do.M_Stretch_draw (Loc_c, Loc_d);
								}
								else {
									// The caller's background colour is saved and restored around
									// the rectangle, so the canvas leaves this branch with the
									// same background it entered with.
									long tmp_pos_1 = ((C_Canvas)Loc_c.Obj).F_Background;
									try {
										((C_Canvas)Loc_c.Obj).Do.M_Rect (Loc_d);
									}
									finally {
										((C_Canvas)Loc_c.Obj.write).F_Background = tmp_pos_1;
									}
								}
							}
						}
					}
				}
				finally {
					AL4.AL4_object.Object_assign_hard (ref ((C_Canvas)Loc_c.Obj.write).F_Clip, tmp_pos_0.Obj);
				}
			}
			finally {
				Loc_c.Ref_dec_hard ();
				Loc_d.Discard_struct ();
				Loc_out.Discard_struct ();
				// Drops the last bitmap reference taken in the loop, along with the canvas
				// reference and the two rectangle records.
				Loc_i_2.Ref_dec_hard ();
			}
		}

		/// <summary>
		/// Conversion to gray
		/// </summary>
		public virtual AL4.Ref_obj M_grayscaled(AL4.Ref_obj X_s_b)
		{
			// Returns a new 24-bit copy of X_s_b in which every pixel's three channels are set to
			// one gray value. The formula is chosen by the drawing-mode combo, and on
			// out-of-memory at the top level the none bitmap is returned.
			AL4.Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link;
			AL4.Ref_obj Loc_Gray = C_Bitmap_direct.NoneObj_C_Bitmap_direct.hard_link;
			AL4.Ref_obj Loc_Location = C_Geometry.St_point.New ();
			long Loc_Factor = (long)0;
			long Loc_r_i = (long)0;
			long Loc_c_i = (long)0;
			long Loc_i = (long)0;
			long Loc_blue = (long)0;
			long Loc_green = (long)0;
			long Loc_red = (long)0;
			double Loc_linear_red = (double)0;
			double Loc_gamma_green = (double)0;
			double Loc_linear_blue = (double)0;
			double Loc_temp_gray = (double)0;
			long Loc_gray = (long)0;
			long for_end = (long)0;
			long for_end_2 = (long)0;
			AL4.Ref_obj tmp_pos_0 = (AL4.Ref_obj)null;
			try {
				// The copy has X_s_b's width and height, and X_s_b is drawn into it at (0, 0), so
				// the pixels are read in the copy's 24-bit layout whatever the source format is.
				AL4.AL4_object.Object_assign_hard (ref Loc_Gray, C_Bitmap_direct.M_New_bitmap_direct (((C_Bitmap)X_s_b.Obj).F_Width, ((C_Bitmap)X_s_b.Obj).F_Height, (long)24).Obj);
				Loc_Gray.Ref_dec_hard ();
				AL4.AL4_object.Object_assign_hard (ref Loc_Location, C_Geometry.M_Pt ((double)0, (double)0).Obj);
				Loc_Location.Ref_dec_hard ();
				((C_Bitmap)X_s_b.Obj).Do.M_Draw (((C_Bitmap_direct)Loc_Gray.Obj).Do.M_Canvas (), Loc_Location);
				((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj.write).F_All_gr.Add (Loc_Gray);
				// The combo index picks the formula. The caller only asks for gray when the index
				// is above 0, so modes 1 to 4 are the ones handled below.
				Loc_Factor = ((C_Combo)((C_Print_dialog)THIS.hard_link.Obj).F_Drawing_mode.Obj).Do.M_Current ();
				{
					for_end = (long)(((C_Bitmap_direct)Loc_Gray.Obj).F_Height - 1);
					for_end ++;
					Loc_r_i = (long)0;
					for (; Loc_r_i < for_end; Loc_r_i ++) {
						((C_Bitmap_direct)Loc_Gray.Obj).Do.M_Lock_rows (Loc_r_i, 1L, true);
						Loc_c_i = (long)0;
						// The index starts at -3 and grows by 3 before each read, so pixel c of
						// the row is at bytes 3c, 3c+1 and 3c+2.
						Loc_i = Loc_c_i - 3L;
						{
							for_end_2 = (long)(((C_Bitmap_direct)Loc_Gray.Obj).F_Width - 1);
							for_end_2 ++;
							Loc_c_i = (long)0;
							for (; Loc_c_i < for_end_2; Loc_c_i ++) {
								Loc_i += 3L;
								// Bytes are read in blue, green, red order, as stored in 24-bit
								// rows.
								Loc_blue = ((C_Bitmap_direct)Loc_Gray.Obj).F_Pixels.get_byte ((int)((long)(Loc_i) + 0));
								Loc_green = ((C_Bitmap_direct)Loc_Gray.Obj).F_Pixels.get_byte ((int)((long)((long)(Loc_i) + 1) + 0));
								Loc_red = ((C_Bitmap_direct)Loc_Gray.Obj).F_Pixels.get_byte ((int)((long)((long)(Loc_i) + 2) + 0));
								// Mode 1 uses weights 0.299/0.587/0.114, mode 2 uses near-equal
								// thirds, and mode 3 uses 0.2126/0.7152/0.0722. Mode 4 applies the
								// same mode-3 weights to M_gamma_corr of each channel scaled to
								// 0..1 and multiplies the result by 255. Pure red (0, 0, 255 as B,
								// G, R) gives 76 in mode 1 and 54 in mode 3.
								switch (Loc_Factor) {
								case 4: 
									Loc_linear_red = C_Print_dialog.M_gamma_corr (AL4.AL4_system.Safe_div ((double)(Loc_red), (double)(255)));
									Loc_gamma_green = C_Print_dialog.M_gamma_corr (AL4.AL4_system.Safe_div ((double)(Loc_green), (double)(255)));
									Loc_linear_blue = C_Print_dialog.M_gamma_corr (AL4.AL4_system.Safe_div ((double)(Loc_blue), (double)(255)));
									Loc_temp_gray = 255 * (0.2126 * Loc_linear_red + 0.7152 * Loc_gamma_green + 0.0722 * Loc_linear_blue);
									break;
								case 1: 
									// The weights in modes 1 to 3 each sum to 1.0, so the result
									// stays within 0..255 and white stays 255.
									Loc_temp_gray = 0.299 * Loc_red + 0.587 * Loc_green + 0.114 * Loc_blue;
									break;
								case 2: 
									Loc_temp_gray = 0.333 * Loc_red + 0.334 * Loc_green + 0.333 * Loc_blue;
									break;
								case 3: 
									Loc_temp_gray = 0.2126 * Loc_red + 0.7152 * Loc_green + 0.0722 * Loc_blue;
									break;

								}
								// Truncates toward zero rather than rounding (76.245 becomes 76),
								// then writes the same byte to all three channels.
								Loc_gray = (long)System.Math.Truncate (Loc_temp_gray);
								((C_Bitmap_direct)Loc_Gray.Obj.write).F_Pixels.set_byte ((int)((long)(Loc_i) + 0), (byte)Loc_gray);
								((C_Bitmap_direct)Loc_Gray.Obj.write).F_Pixels.set_byte ((int)((long)((long)(Loc_i) + 1) + 0), (byte)Loc_gray);
								((C_Bitmap_direct)Loc_Gray.Obj.write).F_Pixels.set_byte ((int)((long)((long)(Loc_i) + 2) + 0), (byte)Loc_gray);
							}
						}
						((C_Bitmap_direct)Loc_Gray.Obj).Do.M_Unlock (true);
					}
				}
				// The result takes its own hard reference before the finally block drops
				// Loc_Gray's, so the bitmap survives the return.
				AL4.AL4_object.Object_assign_hard (ref Result, Loc_Gray.Obj);
				tmp_pos_0 = Result;
			}
			catch (System.OutOfMemoryException e) {
				// An out-of-memory error is reported and rethrown when nested. Otherwise the none
				// bitmap is returned, and the caller then draws with that.
				AL4.AL4_system.Any_exception (e);
				if (AL4.AL4_system.Recursion_counter > 1)
					throw;
				tmp_pos_0 = C_Bitmap.NoneObj_C_Bitmap.hard_link;
			}
			finally {
				// Releases the local reference and the location record on every path.
				Loc_Gray.Ref_dec_hard ();
				Loc_Location.Discard_struct ();
			}
			
			return tmp_pos_0;
		}
		/// <summary>
		/// Reacts to edited values by repainting what depends on them.
		/// </summary>
		public override void M_value_change()
		{
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException ();
			}
			AL4.AL4_system.Recursion_counter ++;
			try {
				switch (THIS.Do.M_sender_alias ()) {
				// Switching between images and rectangles only needs the preview redrawn.
				case "AS_IMAGES":
					((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Preview.Obj).Do.M_Invalidate_all ();
					break;
				case "OVERLAPS":
				case "ROWS":
				case "COLUMNS":
				case "FIT":
				case "MARGIN_TOP":
				case "MARGIN_LEFT":
				case "MARGIN_RIGHT":
				case "MARGIN_BOTTOM":
				case "CUT_LINES":
					// F_changing_value is set while M_apply_mouse_fit_box writes FIT. The repaint
					// is skipped then because that method invalidates the preview and fit box
					// itself right afterwards.
					if (((C_Print_dialog)THIS.hard_link.Obj).F_changing_value)
						return;
					((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Preview.Obj).Do.M_Invalidate_all ();
					break;
				// Copies only matter when printing, so a change to it needs no repaint.
				case "COPIES":

					break;

				}
			}
			catch (AL4.TooDeepRecursionException e) {
				AL4.AL4_system.Any_exception (e);
				if (AL4.AL4_system.Recursion_counter > 1)
					throw;
			}
			finally {
				AL4.AL4_system.Recursion_counter --;
			}
		}
		/// <summary>
		/// Reacts to combo selection changes.
		/// </summary>
		public override void M_selection_change()
		{
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException ();
			}
			AL4.AL4_system.Recursion_counter ++;
			long Loc_i = (long)0;
			try {
				switch (THIS.Do.M_sender_alias ()) {
				// A new drawing mode makes every cached gray bitmap stale. Each card's weak
				// f_Gray_ is cleared and the F_All_gr holder list is emptied, so the next paint
				// rebuilds gray bitmaps with the new formula.
				case "DRAWING_MODE":
					((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Preview.Obj).Do.M_Invalidate_all ();
					{
						long for_end = (long)(((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_Cards.Count - 1);
						for_end ++;
						Loc_i = (long)0;
						for (; Loc_i < for_end; Loc_i ++) {
							AL4.AL4_object.Object_assign_weak (ref ((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_Cards.get_obj ((int)Loc_i).Obj.write).f_Gray_, C_Bitmap.NoneObj_C_Bitmap.hard_link.Obj);
							((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_All_gr.Clear ();
						}
					}
					break;
				// Paper or layout changes alter every page size, so the preview is redrawn.
				case "LAYOUT":
				case "PAPER":
					((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Preview.Obj).Do.M_Invalidate_all ();
					break;
				// Choosing a printer needs no repaint. B_PRINT reads the choice when clicked.
				case "PRINTER":

					break;

				}
			}
			catch (AL4.TooDeepRecursionException e) {
				AL4.AL4_system.Any_exception (e);
				if (AL4.AL4_system.Recursion_counter > 1)
					throw;
			}
			finally {
				AL4.AL4_system.Recursion_counter --;
			}
		}

		/// <summary>
		/// A press in ALIGN_BOX sets the alignment from the grid cell that was hit. A press in
		/// FIT_BOX starts a fit drag.
		/// </summary>
		public override void M_mouse_down ()
		{
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException ();
			}
			AL4.AL4_system.Recursion_counter ++;
			AL4.Ref_obj Loc_Bounds = C_Geometry.St_rect.New ();
			AL4.Ref_obj Loc_mouse = C_Geometry.St_point.New ();
			long Loc_i_align_x = (long)0;
			AL4.Ref_obj Loc_mouse_point = C_Geometry.St_point.New ();
			AL4.Ref_obj Loc_cell = C_Geometry.St_rect.New ();
			long Loc_i_align_y = (long)0;
			AL4.Ref_obj Loc_mouse2 = C_Geometry.St_point.New ();
			AL4.Ref_obj Loc_cell2 = C_Geometry.St_rect.New ();
			AL4.Ref_obj Loc_bounds_2 = C_Geometry.St_rect.New ();
			AL4.Ref_obj Loc_mouse_2_point = C_Geometry.St_point.New ();
			try {
				// Both boxes' bounds and the mouse position are read before testing. ALIGN_BOX is
				// tested first, so FIT_BOX is only checked when the press is outside it.
				AL4.AL4_object.Object_assign_hard (ref Loc_Bounds, ((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Align_box.Obj).Do.M_Bounds ().Obj);
				Loc_Bounds.Ref_dec_hard ();
				AL4.AL4_object.Object_assign_hard (ref Loc_mouse, THIS.Do.M_mouse ().Obj);
				Loc_mouse.Ref_dec_hard ();
				AL4.AL4_object.Object_assign_hard (ref Loc_bounds_2, ((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Fit_box.Obj).Do.M_Bounds ().Obj);
				Loc_bounds_2.Ref_dec_hard ();
				AL4.AL4_object.Object_assign_hard (ref Loc_mouse_2_point, THIS.Do.M_mouse ().Obj);
				Loc_mouse_2_point.Ref_dec_hard ();
				if (C_Geometry.M_Contains (Loc_Bounds, Loc_mouse)) {
					AL4.AL4_object.Object_assign_hard (ref Loc_mouse_point, THIS.Do.M_mouse ().Obj);
					Loc_mouse_point.Ref_dec_hard ();
					AL4.AL4_object.Object_assign_hard (ref Loc_cell, ((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Align_box.Obj).Do.M_Bounds ().Obj);
					Loc_cell.Ref_dec_hard ();
					// The column is the horizontal position as a fraction of the box width, times
					// 3 and truncated. In a box 160 wide, 90 pixels in gives 90/160 × 3 = 1.69, so
					// column 1 (centre).
					Loc_i_align_x = (long)System.Math.Truncate (AL4.AL4_system.Safe_div (((C_Geometry.St_point)Loc_mouse_point.Obj).f_X - C_Geometry.M_Left (Loc_cell), ((C_Geometry.St_rect)Loc_cell.Obj).f_Width) * 3);
					AL4.AL4_object.Object_assign_hard (ref Loc_mouse2, THIS.Do.M_mouse ().Obj);
					Loc_mouse2.Ref_dec_hard ();
					AL4.AL4_object.Object_assign_hard (ref Loc_cell2, ((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Align_box.Obj).Do.M_Bounds ().Obj);
					Loc_cell2.Ref_dec_hard ();
					Loc_i_align_y = (long)System.Math.Truncate (AL4.AL4_system.Safe_div (((C_Geometry.St_point)Loc_mouse2.Obj).f_Y - C_Geometry.M_Top (Loc_cell2), ((C_Geometry.St_rect)Loc_cell2.Obj).f_Height) * 3);
					// Results 0 and 1 map directly. Everything else, including 3 for a press
					// exactly on the far edge, becomes 2, so the stored alignment always stays
					// within 0 to 2.
					switch (Loc_i_align_x) {
					case 0: 
						((C_Print_dialog)THIS.hard_link.Obj.write).F_Align_horiz = (byte)0;
						break;
					case 1: 
						((C_Print_dialog)THIS.hard_link.Obj.write).F_Align_horiz = (byte)1;
						break;
					default: 
						((C_Print_dialog)THIS.hard_link.Obj.write).F_Align_horiz = (byte)2;
						break;

					}
					// Rows are mapped the same way from the vertical fraction of the box height.
					switch (Loc_i_align_y) {
					case 0: 
						((C_Print_dialog)THIS.hard_link.Obj.write).F_Align_vert = (byte)0;
						break;
					case 1: 
						((C_Print_dialog)THIS.hard_link.Obj.write).F_Align_vert = (byte)1;
						break;
					default: 
						((C_Print_dialog)THIS.hard_link.Obj.write).F_Align_vert = (byte)2;
						break;

					}
					((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Preview.Obj).Do.M_Invalidate_all ();
					((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Align_box.Obj).Do.M_Invalidate_all ();
				}
				else {
					// A press inside FIT_BOX sets F_down_fit so that M_mouse_move keeps updating
					// the value until M_mouse_up clears it. The value is applied at once for the
					// press position.
					if (C_Geometry.M_Contains (Loc_bounds_2, Loc_mouse_2_point)) {
						((C_Print_dialog)THIS.hard_link.Obj.write).F_down_fit = true;
						THIS.Do.M_apply_mouse_fit_box ();
					}
				}
			}
			catch (AL4.TooDeepRecursionException e) {
				AL4.AL4_system.Any_exception (e);
				if (AL4.AL4_system.Recursion_counter > 1)
					throw;
			}
			finally {
				AL4.AL4_system.Recursion_counter --;
				Loc_Bounds.Discard_struct ();
				Loc_mouse.Discard_struct ();
				Loc_mouse_point.Discard_struct ();
				Loc_cell.Discard_struct ();
				Loc_mouse2.Discard_struct ();
				Loc_cell2.Discard_struct ();
				Loc_bounds_2.Discard_struct ();
				Loc_mouse_2_point.Discard_struct ();
			}
		}

		/// <summary>
		/// Up-presses ends modifications
		/// </summary>
		public override void M_mouse_up ()
		{
			// Releasing the button ends any fit drag started in M_mouse_down.
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException ();
			}
			AL4.AL4_system.Recursion_counter ++;
			try {
				((C_Print_dialog)THIS.hard_link.Obj.write).F_down_fit = false;
			}
			catch (AL4.TooDeepRecursionException e) {
				AL4.AL4_system.Any_exception (e);
				if (AL4.AL4_system.Recursion_counter > 1)
					throw;
			}
			finally {
				AL4.AL4_system.Recursion_counter --;
			}
		}
		public override void M_mouse_move()
		{
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException ();
			}
			AL4.AL4_system.Recursion_counter ++;
			try {
				// Mouse moves change the fit only during a drag that started inside FIT_BOX.
				if (! ((C_Print_dialog)THIS.hard_link.Obj).F_down_fit)
					return;
				THIS.Do.M_apply_mouse_fit_box ();
			}
			catch (AL4.TooDeepRecursionException e) {
				AL4.AL4_system.Any_exception (e);
				if (AL4.AL4_system.Recursion_counter > 1)
					throw;
			}
			finally {
				AL4.AL4_system.Recursion_counter --;
			}
		}
		/// <summary>
		/// Turns the mouse x in FIT_BOX into a fit percentage, writes it to FIT and repaints. It
		/// has no recursion guard and runs inside the mouse handlers' guard.
		/// </summary>
		public virtual void M_apply_mouse_fit_box()
		{
			double Loc_number = (double)0;
			AL4.Ref_obj Loc_mouse2 = C_Geometry.St_point.New ();
			AL4.Ref_obj Loc_cell = C_Geometry.St_rect.New ();
			try {
				AL4.AL4_object.Object_assign_hard (ref Loc_mouse2, THIS.Do.M_mouse ().Obj);
				Loc_mouse2.Ref_dec_hard ();
				AL4.AL4_object.Object_assign_hard (ref Loc_cell, ((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Fit_box.Obj).Do.M_Bounds ().Obj);
				Loc_cell.Ref_dec_hard ();
				// This inverts the slider drawing: (x - left - h/2)/(w - h) × 100, kept between 1
				// and 100 and truncated. With left 0, w = 160 and h = 20, x = 80 gives 70/140 ×
				// 100 = 50, and anything left of the track gives 1.
				Loc_number = (long)System.Math.Truncate (C_Sorting.M_Maximum_of_two_values ((double)1, C_Sorting.M_Minimum_of_two_values (AL4.AL4_system.Safe_div (((C_Geometry.St_point)Loc_mouse2.Obj).f_X - C_Geometry.M_Left (Loc_cell) - AL4.AL4_system.Safe_div ((double)(((C_Geometry.St_rect)Loc_cell.Obj).f_Height), (double)2), ((C_Geometry.St_rect)Loc_cell.Obj).f_Width - ((C_Geometry.St_rect)Loc_cell.Obj).f_Height) * 100, (double)100)));
				// An unchanged value returns early, so dragging within one percent causes no text
				// update or repaint.
				if (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Fit.Obj).Do.M_Text ().Equals (AL4.AL4_system.Str (Loc_number)))
					return;
				// The flag is raised while FIT's text is set, so M_value_change skips its repaint,
				// and then restored to its previous value in the finally block.
				bool tmp_pos_1 = ((C_Print_dialog)THIS.hard_link.Obj).F_changing_value;
				try {
					((C_Print_dialog)THIS.hard_link.Obj.write).F_changing_value = true;
					((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Fit.Obj).Do.M_Set_text (AL4.AL4_system.Str (Loc_number));
				}
				finally {
					((C_Print_dialog)THIS.hard_link.Obj.write).F_changing_value = tmp_pos_1;
				}
				((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Preview.Obj).Do.M_Invalidate_all ();
				((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Fit_box.Obj).Do.M_Invalidate_all ();
			}
			finally {
				Loc_mouse2.Discard_struct ();
				Loc_cell.Discard_struct ();
			}
		}

		/// <summary>
		/// Do button operations or alias-to sender do
		/// </summary>
		public override void M_click()
		{
			// Dispatches button clicks by sender alias. Unknown senders go to the base form.
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException ();
			}
			AL4.AL4_system.Recursion_counter ++;
			AL4.Ref_obj Loc_Report = C_Report_print_pages.NoneObj_C_Report_print_pages.hard_link;
			AL4.DynAStr Loc_av_printers = new AL4.DynAStr ();
			string Loc_range = "";
			long Loc_i_printer = (long)0;
			try {
				switch (THIS.Do.M_sender_alias ()) {
				// Puts paper, layout, counts, fit, alignment, overlaps and cut lines back to their
				// starting values and sets each margin to "10". The text changes pass through
				// M_value_change.
				case "B_RESET":
					((C_Combo)((C_Print_dialog)THIS.hard_link.Obj).F_Paper.Obj).Do.M_Select (0L);
					((C_Combo)((C_Print_dialog)THIS.hard_link.Obj).F_Layout.Obj).Do.M_Select (0L);
					((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Rows.Obj).Do.M_Set_text ("1");
					((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Columns_count.Obj).Do.M_Set_text ("1");
					((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Fit.Obj).Do.M_Set_text ("100");
					((C_Print_dialog)THIS.hard_link.Obj.write).F_Align_horiz = (byte)0;
					((C_Print_dialog)THIS.hard_link.Obj.write).F_Align_vert = (byte)0;
					((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Overlaps.Obj).Do.M_Set_text ("10");
					((C_Checkbox)((C_Print_dialog)THIS.hard_link.Obj).F_Cut_lines.Obj).Do.M_Set_check (true);
					((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_top.Obj).Do.M_Set_text ("10");
					((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_left.Obj).Do.M_Set_text ("10");
					((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_right.Obj).Do.M_Set_text ("10");
					((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Margin_bottom.Obj).Do.M_Set_text ("10");
					break;
				case "B_INCDEC_ROWS":
					// The two-part button reports the part that was clicked in F_Current, using
					// the names given to M_Set_multi_button in CONSTRUCT.
					switch (((C_Paint_turtle)AL4.AL4_system.As_obj (THIS.Do.M_sender (), C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link).Obj).F_Current) {
					case "DECR_ROWS":
						((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Rows.Obj).Do.M_Set_text (AL4.AL4_system.Str ((double)C_Sorting.M_Max1 (AL4.AL4_system.Int (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Rows.Obj).Do.M_Text ()) - 1, (long)1)));
						break;
					case "INCR_ROWS":
						((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Rows.Obj).Do.M_Set_text (AL4.AL4_system.Str (AL4.AL4_system.Int (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Rows.Obj).Do.M_Text ()) + 1));
						break;

					}
					((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Preview.Obj).Do.M_Invalidate_all ();
					break;
				case "B_INCDEC_COLS":
					switch (((C_Paint_turtle)AL4.AL4_system.As_obj (THIS.Do.M_sender (), C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link).Obj).F_Current) {
					case "DECR_COLS":
						((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Columns_count.Obj).Do.M_Set_text (AL4.AL4_system.Str ((double)C_Sorting.M_Max1 (AL4.AL4_system.Int (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Columns_count.Obj).Do.M_Text ()) - 1, (long)1)));
						break;
					case "INCR_COLS":
						((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Columns_count.Obj).Do.M_Set_text (AL4.AL4_system.Str (AL4.AL4_system.Int (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Columns_count.Obj).Do.M_Text ()) + 1));
						break;

					}
					((C_Paintbox)((C_Print_dialog)THIS.hard_link.Obj).F_Preview.Obj).Do.M_Invalidate_all ();
					break;
				case "B_PRINT":
					// The printer name is saved before anything else, so it is stored even if
					// printing later returns early.
					THIS.Do.M_save_printer_used ();
					// The report gets a weak back-link to this dialog and a title made of a
					// localized prefix, the columns and rows, and the card count, such as "… 2 x 1
					// (5)". It is constructed before generation.
					AL4.AL4_object.Object_assign_hard (ref Loc_Report, C_Report_print_pages.New ().Obj);
					AL4.AL4_object.Object_assign_weak (ref ((C_Report_print_pages)Loc_Report.Obj.write).F_P_dialog_, THIS.hard_link.Obj);
					((C_Report_print_pages)Loc_Report.Obj.write).F_Title = AL4.AL4_system.Localize_str[2 + C_Print_dialog.First_localize_item_C_Print_dialog] + " " + ((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Columns_count.Obj).Do.M_Text () + " x " + ((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Rows.Obj).Do.M_Text () + " (" + AL4.AL4_system.Str (((C_Edit_collage_print)((C_Print_dialog)THIS.hard_link.Obj).F_Edit_.Obj).F_Cards.Count) + ")";
					((C_Report_print_pages)Loc_Report.Obj).Do.CONSTRUCT ();
					// A fresh printer object replaces the one created in M_shown, and it is kept
					// on the dialog.
					AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_printer_object, C_Printer.New ().Obj);
					// Combo index 0 is the localized first entry, not a printer, and a negative
					// index means no selection. In both cases the printer at index 0 is used.
					if (((C_Combo)((C_Print_dialog)THIS.hard_link.Obj).F_Printer.Obj).Do.M_Current () <= 0)
						((C_Printer)((C_Print_dialog)THIS.hard_link.Obj).F_printer_object.Obj).Do.M_Select_by_index (0L);
					else {
						// Printer names are split on carriage returns and each is trimmed before
						// comparison.
						Loc_av_printers.Delete_range (0L, (long)0x7FFFFFFF);
						C_String_functions.M_Split (Loc_av_printers, ((C_Printer)((C_Print_dialog)THIS.hard_link.Obj).F_printer_object.Obj).Do.M_List_printers (), new string (new char [] {'\r'}));
						{
							long for_end = (long)Loc_av_printers.Count;
							for (Loc_i_printer = (long)0; Loc_i_printer < for_end; Loc_i_printer ++) {
								Loc_range = Loc_av_printers.get_str (Loc_i_printer);
								Loc_av_printers.set_str (Loc_i_printer, C_String_functions.M_Trim (Loc_range));
							}
						}
						// The name shown in the combo must still be among the current printers. If
						// it is, the printer at combo index minus 1 is selected, because the combo
						// holds one extra entry before the printer names.
						Loc_i_printer = Loc_av_printers.IndexOf (C_String_functions.M_Trim (((C_Combo)((C_Print_dialog)THIS.hard_link.Obj).F_Printer.Obj).Do.M_Text ()));
						// When the printer is gone, the user gets the localized message, the combo
						// is refilled, and the click returns without generating or printing.
						if (Loc_i_printer < 0L) {
							THIS.Do.M_message (AL4.AL4_system.Localize_str[3 + C_Print_dialog.First_localize_item_C_Print_dialog]);
							THIS.Do.M_fill_printers ();
							return;
						}
						((C_Printer)((C_Print_dialog)THIS.hard_link.Obj).F_printer_object.Obj).Do.M_Select_by_index (((C_Combo)((C_Print_dialog)THIS.hard_link.Obj).F_Printer.Obj).Do.M_Current () - 1);
					}
					// The report is generated after a printer is chosen, then printed with the
					// COPIES value raised to at least 1.
					C_Report.M_Generate (Loc_Report);
					((C_Printer)((C_Print_dialog)THIS.hard_link.Obj).F_printer_object.Obj).Do.M_Print_report (Loc_Report, C_Sorting.M_Max1 (AL4.AL4_system.Int (((C_Edit)((C_Print_dialog)THIS.hard_link.Obj).F_Copies.Obj).Do.M_Text ()), 1L));
					break;

				default:
					// Any other button, including CANCEL, is handled by the base form.
					base.M_click ();
					break;
				}
			}
			catch (AL4.TooDeepRecursionException e) {
				AL4.AL4_system.Any_exception (e);
				if (AL4.AL4_system.Recursion_counter > 1)
					throw;
			}
			finally {
				AL4.AL4_system.Recursion_counter --;
				Loc_Report.Ref_dec_hard ();
				Loc_av_printers.Clear ();
			}
		}
		/// <summary>
		/// Save printer name used
		/// </summary>
		public virtual void M_save_printer_used ()
		{
			// Writes the combo's current text as Printer_name to the same config name and section
			// that M_fill_printers reads, so the next showing preselects it.
			AL4.Ref_obj Loc_printer_config = C_Config.NoneObj_C_Config.hard_link;
			try {
				AL4.AL4_object.Object_assign_hard (ref Loc_printer_config, C_Config.M_New_write_config ("Zoomer6", 0, "Print").Obj);
				Loc_printer_config.Ref_dec_hard ();
				((C_Config)Loc_printer_config.Obj).Do.M_Set_s ("Printer_name", ((C_Combo)((C_Print_dialog)THIS.hard_link.Obj).F_Printer.Obj).Do.M_Text ());
			}
			finally {
				// Releases the config object in the finally block, so it is released even if
				// writing fails.
				Loc_printer_config.Ref_dec_hard ();
			}
		}
		/// <summary>
		/// Takes every key without inspecting it and returns 0, with the same recursion guard as
		/// the other handlers.
		/// </summary>
		public override byte M_key_down ()
		{
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException ();
			}
			AL4.AL4_system.Recursion_counter ++;
			byte Result = (byte)0;
			try {
				return Result;
			}
			catch (AL4.TooDeepRecursionException e) {
				AL4.AL4_system.Any_exception (e);
				if (AL4.AL4_system.Recursion_counter > 1)
					throw;
				return (byte)0;
			}
			finally {
				AL4.AL4_system.Recursion_counter --;
			}
		}
		/// <summary>
		/// Fills the printer list each time the dialog is shown.
		/// </summary>
		public override void M_shown()
		{
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException ();
			}
			AL4.AL4_system.Recursion_counter ++;
			try {
				base.M_shown ();
				// A printer object must exist before M_fill_printers, which asks it for the list
				// of printers.
				AL4.AL4_object.Object_assign_hard (ref ((C_Print_dialog)THIS.hard_link.Obj.write).F_printer_object, C_Printer.New ().Obj);
				THIS.Do.M_fill_printers ();
			}
			catch (AL4.TooDeepRecursionException e) {
				AL4.AL4_system.Any_exception (e);
				if (AL4.AL4_system.Recursion_counter > 1)
					throw;
			}
			finally {
				AL4.AL4_system.Recursion_counter --;
			}
		}
		/// <summary>
		/// Complete printers in combo of printers
		/// </summary>
		public virtual void M_fill_printers ()
		{
			// Rebuilds the printer combo and selects a printer: the saved one if it is still
			// listed, else the text shown before refilling, else the first entry.
			string Loc_printer_name = "";
			AL4.Ref_obj Loc_printer_config = C_Config.NoneObj_C_Config.hard_link;
			long Loc_index = (long)0;
			try {
				// The current text is read before M_Set_items replaces the items, so a refill
				// after a failed print can fall back to it.
				Loc_printer_name = ((C_Combo)((C_Print_dialog)THIS.hard_link.Obj).F_Printer.Obj).Do.M_Text ();
				((C_Combo)((C_Print_dialog)THIS.hard_link.Obj).F_Printer.Obj).Do.M_Set_items (AL4.AL4_system.Localize_str[4 + C_Print_dialog.First_localize_item_C_Print_dialog] + '\r' + '\n' + ((C_Printer)((C_Print_dialog)THIS.hard_link.Obj).F_printer_object.Obj).Do.M_List_printers ());
				// A name saved in the config replaces the previous text whenever the key is
				// present.
				AL4.AL4_object.Object_assign_hard (ref Loc_printer_config, C_Config.M_New_read_config ("Zoomer6", 0, "Print").Obj);
				Loc_printer_config.Ref_dec_hard ();
				if (((C_Config)Loc_printer_config.Obj).Do.M_Present ("Printer_name"))
					Loc_printer_name = ((C_Config)Loc_printer_config.Obj).Do.M_Str ("Printer_name");
				// The lookup is skipped when no name is known. Either way, a name that is not
				// found falls through to selecting index 0.
				if (! "".Equals (Loc_printer_name)) {
					Loc_index = ((C_Combo)((C_Print_dialog)THIS.hard_link.Obj).F_Printer.Obj).Do.M_Find (Loc_printer_name);
					if (Loc_index >= 0) {
						((C_Combo)((C_Print_dialog)THIS.hard_link.Obj).F_Printer.Obj).Do.M_Select (Loc_index);
						return;
					}
				}
				((C_Combo)((C_Print_dialog)THIS.hard_link.Obj).F_Printer.Obj).Do.M_Select (0L);
			}
			finally {
				Loc_printer_config.Ref_dec_hard ();
			}
		}
		/// <summary>
		/// Releases every control the dialog holds and then lets the base form tear itself down.
		/// The try block is empty, so the releases run as its finally block.
		/// </summary>
		public override void DESTRUCT()
		{
			try {
			}
			finally {
				// Each control field is given its type's none object through a hard assignment,
				// which drops the dialog's hold on the control.
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Label_1, C_Label.NoneObj_C_Label);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Paper, C_Combo.NoneObj_C_Combo);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Preview, C_Paintbox.NoneObj_C_Paintbox);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Label_2, C_Label.NoneObj_C_Label);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Rows, C_Edit.NoneObj_C_Edit);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Label_3, C_Label.NoneObj_C_Label);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Columns_count, C_Edit.NoneObj_C_Edit);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Label_4, C_Label.NoneObj_C_Label);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Fit, C_Edit.NoneObj_C_Edit);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Fit_box, C_Paintbox.NoneObj_C_Paintbox);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Label_5, C_Label.NoneObj_C_Label);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Align_box, C_Paintbox.NoneObj_C_Paintbox);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Label_6, C_Label.NoneObj_C_Label);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Margin_left, C_Edit.NoneObj_C_Edit);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Label_7, C_Label.NoneObj_C_Label);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Margin_right, C_Edit.NoneObj_C_Edit);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Label_8, C_Label.NoneObj_C_Label);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Margin_top, C_Edit.NoneObj_C_Edit);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Label_9, C_Label.NoneObj_C_Label);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Margin_bottom, C_Edit.NoneObj_C_Edit);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Label_10, C_Label.NoneObj_C_Label);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Overlaps, C_Edit.NoneObj_C_Edit);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Cut_lines, C_Checkbox.NoneObj_C_Checkbox);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Label_11, C_Label.NoneObj_C_Label);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Layout, C_Combo.NoneObj_C_Combo);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Label_12, C_Label.NoneObj_C_Label);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Copies, C_Edit.NoneObj_C_Edit);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Label_13, C_Label.NoneObj_C_Label);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Printer, C_Combo.NoneObj_C_Combo);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Paintbox_2, C_Paintbox.NoneObj_C_Paintbox);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Paintbox_1, C_Paintbox.NoneObj_C_Paintbox);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_B_Print, C_Button.NoneObj_C_Button);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_B_IncDec_rows, C_Paint_turtle.NoneObj_C_Paint_turtle);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_B_IncDec_cols, C_Paint_turtle.NoneObj_C_Paint_turtle);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Paintbox_3, C_Paintbox.NoneObj_C_Paintbox);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_B_Reset, C_Button.NoneObj_C_Button);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_B_Close, C_Button.NoneObj_C_Button);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Label_14, C_Label.NoneObj_C_Label);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Drawing_mode, C_Combo.NoneObj_C_Combo);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_As_images, C_Checkbox.NoneObj_C_Checkbox);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_Paintbox_4, C_Paintbox.NoneObj_C_Paintbox);
				// The collage editor is cleared with a weak assignment, matching how the dialog
				// refers to it.
				AL4.AL4_object.Object_assign_weak (ref THIS.F_Edit_, C_Edit_collage_print.NoneObj_C_Edit_collage_print);
				AL4.AL4_object.Object_assign_hard (ref THIS.F_printer_object, C_Printer.NoneObj_C_Printer);
				// The base DESTRUCT runs last, after all of this dialog's fields are already
				// released.
				base.DESTRUCT();
			}
		}
	}
}
