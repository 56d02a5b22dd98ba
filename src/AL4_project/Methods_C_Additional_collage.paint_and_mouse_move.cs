//----------------------------
// This file contains Public methods of class C_Additional_collage
//----------------------------

using System;

namespace AL4_project
{
#pragma warning disable 0219 //--- Never used--
#pragma warning disable 0169 //--- Never used--
#pragma warning disable 0162 //--- Unreachable--

	public partial class Methods_C_Additional_collage : Methods_C_Sorting
	{

		/// <summary>
		/// These methods drive a collage viewer's rubber-band selection, its about/tip text and a
		/// clipboard copy, all drawing on the viewer's paint box canvas. Mouse movement starts a
		/// rectangle in F_rect_rab when Ctrl and the left button are down in single-image view,
		/// then resizes it on each later move and invalidates the paint box so M_Paint redraws it
		/// as four dotted edges with a size label. F_last_about is shared: M_About sets it when it
		/// toggles F_show_tip, and mouse moves over an empty viewer repaint only once 3 seconds
		/// have passed since then. M_Paint also draws a caption legend in full-screen mode, and
		/// each drawing block restores the canvas units, colour and font it changed.
		/// </summary>
		public virtual void M_Mouse_move()
		{
			// The current time goes here, for comparison with F_last_about.
			AL4.Ref_obj local_lmb_down_now = C_Date_time.St_date_time.New() ;
			AL4.Ref_obj local_left_mouse = C_Geometry.St_point.New() ;
			AL4.Ref_obj local_rect_pb = C_Geometry.St_rect.New() ;
			AL4.Ref_obj local_rect_form = C_Geometry.St_rect.New() ;
			AL4.Ref_obj local_rect_pb2 = C_Geometry.St_rect.New() ;

			try {
			//Line: 901
			AL4.AL4_object.Object_assign_hard(ref local_lmb_down_now, C_Date_time. M_Now().Obj) ;
			// Each value returned to Object_assign_hard in these methods is followed by
			// Ref_dec_hard on the target. Next, an empty viewer is invalidated once at least 3
			// seconds have passed since F_last_about. For example, if it was toggled at 10.0 s, a
			// move at 12.5 s does not repaint and one at 13.0 s does. A move in mode 0 outside
			// single-image view then returns before any rubber-band work.
			local_lmb_down_now.Ref_dec_hard() ;

			//Line: 903
			if (((C_Collage_viewer) THIS.F_Viewer_.Obj).F_All_images.Count == 0 && C_Date_time. M_Seconds_diff(local_lmb_down_now, THIS.F_last_about) >= 3) {
				//Line: 904
				((C_Paintbox) ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_PB.Obj).Do. M_Invalidate_all() ;
			}

			//Line: 907
			if (THIS.F_mode == 0 && ! ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_Show_1) {
				//Line: 908
				return ;
			}

			//Line: 911
			if (! THIS.F_rabber && ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_Show_1 && ((C_Form.St_key_info) ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_Key.Obj).f_Ctrl && ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_lmb_down) {
				//Line: 912
				AL4.AL4_object.Object_assign_hard(ref local_left_mouse, ((AL4.Structure_any) ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_down_pos.Obj).Clone().Obj) ;
				// This block runs only when no band is active yet, single-image view is on, Ctrl
				// is held and the left button is down. Its start point is a Clone of F_down_pos,
				// the press position.
				local_left_mouse.Ref_dec_hard() ;
				//Line: 914
				((C_Additional_collage)THIS.write).F_rabber = true;
				//Line: 915
				AL4.AL4_object.Object_assign_hard(ref ((C_Additional_collage)THIS.write).F_rect_rab, C_Geometry. St_rect.New().Obj) ;
				//Line: 917
				AL4.AL4_object.Object_assign_hard(ref local_rect_pb, ((C_Paintbox) ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_PB.Obj).Do. M_Bounds().Obj) ;
				// The band's location is the press point shifted by minus the paint box left and
				// top. For example, a press at (300,200) with the box at (100,50) gives a location
				// of (200,150).
				local_rect_pb.Ref_dec_hard() ;
				//Line: 918
				AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) THIS.F_rect_rab.Obj.write).f_Loc, C_Geometry. M_Offset(local_left_mouse, - C_Geometry. M_Left(local_rect_pb), - C_Geometry. M_Top(local_rect_pb)).Obj) ;
				//Line: 919
				((C_Geometry.St_rect) THIS.F_rect_rab.Obj).f_Loc.Ref_dec_hard() ;
				//Line: 922
				((C_Paintbox) ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_PB.Obj).Do. M_Invalidate_all() ;
			}
			//Line: 925
			if (THIS.F_rabber && ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_Show_1) {
				//Line: 926
				AL4.AL4_object.Object_assign_hard(ref local_left_mouse, ((AL4.Structure_any) ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_move_pos.Obj).Clone().Obj) ;
				// This block also runs in the same call right after the band starts, so the first
				// size comes from the current F_move_pos.
				local_left_mouse.Ref_dec_hard() ;
				//Line: 928
				AL4.AL4_object.Object_assign_hard(ref local_rect_pb2, ((C_Paintbox) ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_PB.Obj).Do. M_Bounds().Obj) ;
				// Width is move X minus box left minus band left. For example, 420 - 100 - 200 =
				// 120. A move left of the start gives a negative width.
				local_rect_pb2.Ref_dec_hard() ;
				//Line: 929
				((C_Geometry.St_rect) THIS.F_rect_rab.Obj.write).f_Width = ((C_Geometry.St_point) local_left_mouse.Obj).f_X - C_Geometry. M_Left(local_rect_pb2) - C_Geometry. M_Left(THIS.F_rect_rab); 
				//Line: 934
				AL4.AL4_object.Object_assign_hard(ref local_rect_form, ((C_Paintbox) ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_PB.Obj).Do. M_Bounds().Obj) ;
				// Despite its name, local_rect_form also holds the paint box bounds. Height is
				// move Y minus box top minus band top. For example, 260 - 50 - 150 = 60. After
				// repainting, mode 0 returns early; other modes go on to the viewer's
				// M_select_by_mouse.
				local_rect_form.Ref_dec_hard() ;
				//Line: 935
				((C_Geometry.St_rect) THIS.F_rect_rab.Obj.write).f_Height = ((C_Geometry.St_point) local_left_mouse.Obj).f_Y - C_Geometry. M_Top(local_rect_form) - C_Geometry. M_Top(THIS.F_rect_rab); 
				//Line: 938
				((C_Paintbox) ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_PB.Obj).Do. M_Invalidate_all() ;
			}

			//Line: 941
			if (THIS.F_mode == 0) {
				//Line: 942
				return ;
			}

			//Line: 945
			((C_Collage_viewer) THIS.F_Viewer_.Obj).Do. M_select_by_mouse() ;
			}
			finally {
				// These run on every exit, including both early returns.
				local_lmb_down_now.Discard_struct() ;
				local_left_mouse.Discard_struct() ;
				local_rect_pb.Discard_struct() ;
				local_rect_form.Discard_struct() ;
				local_rect_pb2.Discard_struct() ;
			}
		}

		/// <summary>
		/// Copies the viewer's current file to the clipboard as a one-item file list. The result is
		/// false on every path, including the out-of-memory path. Names containing "&lt;" and paths
		/// that M_Exists rejects are skipped without touching the clipboard.
		/// </summary>
		public virtual bool M_Handle_double_click()
		{
			bool result = false ;
			// local_names collects the path, and local_arr is rebuilt from it as the fixed array
			// that M_Files_to_clipboard takes.
			AL4.DynAStr local_names = new AL4.DynAStr() ;
			AL4.FixAStr local_arr = new AL4.FixAStr(0) ;

			try {
			//Line: 963
			if ("<" .Length > 0 && ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_Current_file.IndexOf("<") >= 0) {
				//Line: 964
				return result ;
			}

			//Line: 967
			if (! C_File_path. M_Exists(((C_Collage_viewer) THIS.F_Viewer_.Obj).F_Current_file)) {
				//Line: 968
				return result ;
			}

			//Line: 971
			local_names.Add(((C_Collage_viewer) THIS.F_Viewer_.Obj).F_Current_file);
			//Line: 972
			local_arr.Dispose();local_arr = new AL4.FixAStr((AL4.ArrayStr) local_names, 0, 0) ;

			//Line: 974
			C_Clipboard. M_Files_to_clipboard(local_arr, 0);
			//Line: 976
			return result ;
			}
			catch (System.OutOfMemoryException excep_OutOfMemoryException) {
				// Out of memory is reported through Any_exception. When Recursion_counter is above
				// 1 the exception is rethrown; otherwise the method returns false.
				AL4.AL4_system.Any_exception(excep_OutOfMemoryException);
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				return result ;
			}
			finally {
				// Both string arrays are cleared on every exit.
				local_names.Clear() ;
				local_arr.Clear();
			}
		}

		/// <summary>
		/// Draws centred text on the paint box canvas: either version and platform lines, or one
		/// localized tip that alternates between two strings. A call at least 3 seconds after
		/// F_last_about flips F_show_tip and restamps F_last_about, so quicker repeat calls keep
		/// the current mode.
		/// </summary>
		public virtual void M_About()
		{
			AL4.Ref_obj local_lmb_down_now = C_Date_time.St_date_time.New() ;
			// local_c starts as the none-canvas link and later holds the paint box canvas. In
			// finally it is released with Ref_dec_hard rather than discarded like the struct
			// locals.
			AL4.Ref_obj local_c = C_Canvas.NoneObj_C_Canvas.hard_link;
			string local_s = "";
			string local_version = "";
			AL4.DynAStr local_lines = new AL4.DynAStr() ;
			AL4.Ref_obj local_now = C_Date_time.St_date_time.New() ;
			// local_y is the running top of the next row, and local_height_total is the estimated
			// block height used to centre it vertically.
			double local_w = 0;
			double local_height_total = 0;
			double local_y = 0;
			string local_one_row = "";
			AL4.Ref_obj local_rect = C_Geometry.St_rect.New() ;
			AL4.Ref_obj local_pos = C_Geometry.St_point.New() ;

			try {
			//Line: 995
			AL4.AL4_object.Object_assign_hard(ref local_lmb_down_now, C_Date_time. M_Now().Obj) ;
			// After the toggle check, the version is read from DATA. The last entry whose trimmed
			// text starts with UPDATED wins, and the text between its first two double quotes is
			// taken, so UPDATED "1.2" gives 1.2. The default list has five lines, the fourth
			// empty.
			local_lmb_down_now.Ref_dec_hard() ;

			//Line: 997
			if (C_Date_time. M_Seconds_diff(local_lmb_down_now, THIS.F_last_about) >= 3) {
				//Line: 998
				((C_Additional_collage)THIS.write).F_show_tip = ! THIS.F_show_tip;
				//Line: 999
				AL4.AL4_object.Object_assign_hard(ref ((C_Additional_collage)THIS.write).F_last_about, C_Date_time. M_Now().Obj) ;
				//Line: 1000
				THIS.F_last_about.Ref_dec_hard() ;
			}

			//Line: 1003
			AL4.AL4_object.Object_assign_hard(ref local_c, ((C_Paintbox) ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_PB.Obj).F_Canvas.Obj) ;

			//Line: 1006
			for (int local_u = C_Additional_collage.DATA.Count, local_i = 0 ; local_i < local_u; local_i++ ) {
				//Line: 1007
				local_s=C_Additional_collage.DATA.get_str(local_i) ;
				//Line: 1008
				if (C_String_functions. M_Starting(C_String_functions. M_Trim (local_s), "UPDATED")) {
					//Line: 1009
					local_version=C_String_functions. M_Before(C_String_functions. M_After(local_s, "\"" ), "\"" ) ;
				}
			} //--- for---

			//Line: 1012
			local_lines.Add("Zoomer v" + local_version);
			//Line: 1013
			local_lines.Add( "(C) by Sam Example, 2020-2023" );
			//Line: 1014
			local_lines.Add( "mailto: author@mail.example" );
			//Line: 1015
			local_lines.Add("");
			//Line: 1017
			local_lines.Add(C_System_functions. M_Platform_info());

			//Line: 1019
			if (THIS.F_show_tip) {
				//Line: 1020
				local_lines.Clear();
				//Line: 1024
				if (THIS.F_index_text == 0) {
					//Line: 1025
					local_lines.Add(AL4.AL4_system.Localize_str[37+C_Additional_collage.First_localize_item_C_Additional_collage]);
				}
				else {
					//Line: 1027
					local_lines.Add(AL4.AL4_system.Localize_str[38+C_Additional_collage.First_localize_item_C_Additional_collage]);
				} //--- if---

				//Line: 1030
				AL4.AL4_object.Object_assign_hard(ref local_now, C_Date_time. M_Now().Obj) ;
				//Line: 1031
				local_now.Ref_dec_hard() ;
				//Line: 1032
				if (C_Date_time. M_Seconds_diff(local_now, THIS.F_last_text) > 1) {
					//Line: 1033
					AL4.AL4_object.Object_assign_hard(ref ((C_Additional_collage)THIS.write).F_last_text, C_Date_time. M_Now().Obj) ;
					//Line: 1034
					THIS.F_last_text.Ref_dec_hard() ;
					//Line: 1035
					((C_Additional_collage)THIS.write).F_index_text = AL4.AL4_system.Safe_rest(THIS.F_index_text+1,2);
				}
			}

			//Line: 1039
			local_w = ((C_Paintbox) ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_PB.Obj).Do. M_Width();
			//Line: 1040
			byte local_u_prev = ((C_Canvas) local_c.Obj).F_Units;
			// In tip mode the list is replaced by one localized string, item 37 or 38 past
			// First_localize_item. F_index_text flips between 0 and 1 through Safe_rest(i+1,2)
			// when more than 1 second has passed since F_last_text. Layout then uses canvas units
			// 0. For five lines the estimated height is 10 + 14*5 - 4 = 76, so a box 476 high
			// starts at y = trunc(400/2) = 200.
			try {
				//Line: 1041
				((C_Canvas) local_c.Obj.write).F_Units = 0;
				//Line: 1044
				local_height_total = 10 + 14*local_lines.Count - 4;
				//Line: 1045
				local_y = (long) Math.Truncate(AL4.AL4_system.Safe_div(((C_Paintbox) ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_PB.Obj).Do. M_Height() - local_height_total, 2)); 
				//Line: 1047
				for (int local_u = local_lines.Count, local_row = 0 ; local_row < local_u; local_row++ ) {
					//Line: 1048
					local_one_row=local_lines.get_str(local_row) ;
					//Line: 1050
					double local_font_size_prev = ((C_Font) ((C_Canvas) local_c.Obj).F_Font.Obj).F_Size;
					// Rows use size 14, the first row 24 and the last row 10. A single tip line is
					// row 0, so it gets 24. The previous size is restored after each row.
					try {
						//Line: 1051
						((C_Font) ((C_Canvas) local_c.Obj).F_Font.Obj.write).F_Size = 14;
						//Line: 1052
						if (local_row==0) {
							//Line: 1053
							((C_Font) ((C_Canvas) local_c.Obj).F_Font.Obj.write).F_Size = 24;
						}
						else if (local_row == local_lines.Count-1) {
							//Line: 1057
							((C_Font) ((C_Canvas) local_c.Obj).F_Font.Obj.write).F_Size = 10;
						} //--- if---

						//Line: 1060
						AL4.AL4_object.Object_assign_hard(ref local_rect, ((C_Canvas) local_c.Obj).Do. M_Measure(local_one_row).Obj) ;
						// The measured rectangle uses the size just set. Its width centres the
						// row, and its height, at least 10, advances local_y after drawing.
						local_rect.Ref_dec_hard() ;

						//Line: 1062
						AL4.AL4_object.Object_assign_hard(ref local_pos, C_Geometry. M_Pt(AL4.AL4_system.Safe_div(local_w - ((C_Geometry.St_rect) local_rect.Obj).f_Width, 2), local_y).Obj) ;
						// x = (box width - text width)/2. For example, (800 - 300)/2 = 250.
						local_pos.Ref_dec_hard() ;

						//Line: 1064
						long local_u_color_prev = ((C_Canvas) local_c.Obj).F_Foreground;
						// Every row is drawn with one foreground, and row index 2 with another.
						// The prior colour is restored after each row.
						try {
							//Line: 1065
							((C_Canvas) local_c.Obj.write).F_Foreground = 0xFFFFFFFF;
							//Line: 1066
							if (local_row==2) {
								//Line: 1067
								((C_Canvas) local_c.Obj.write).F_Foreground = 0xFFFFFF00;
							} //--- if---

							//Line: 1070
							((C_Canvas) local_c.Obj).Do. M_Text(local_pos, local_one_row);
						}
						finally {
							((C_Canvas) local_c.Obj.write).F_Foreground = local_u_color_prev;
						}
					}
					finally {
						((C_Font) ((C_Canvas) local_c.Obj).F_Font.Obj.write).F_Size = local_font_size_prev;
					}

					//Line: 1043
					local_y += C_Sorting.M_Maximum_of_two_values(((C_Geometry.St_rect) local_rect.Obj).f_Height,10);
				} //--- for---
			}
			finally {
				((C_Canvas) local_c.Obj.write).F_Units = local_u_prev;
			}
			}
			catch (System.OutOfMemoryException excep_OutOfMemoryException) {
				// Same out-of-memory handling as the double-click handler.
				AL4.AL4_system.Any_exception(excep_OutOfMemoryException);
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				return ;
			}
			finally {
				// The canvas link is released and every struct local discarded on all exits.
				local_lmb_down_now.Discard_struct() ;
				local_c.Ref_dec_hard() ;
				local_lines.Clear() ;
				local_now.Discard_struct() ;
				local_rect.Discard_struct() ;
				local_pos.Discard_struct() ;
			}
		}

		/// <summary>
		/// Overlays the paint box: a caption legend when full screen and the pointer is near the
		/// top or bottom edge, and the rubber band from F_rect_rab when F_rabber is set. Each
		/// canvas setting it changes is saved before and restored in a finally block.
		/// </summary>
		public virtual void M_Paint()
		{
			// local_canvas borrows the paint box canvas and is released in finally.
			AL4.Ref_obj local_canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
			AL4.Ref_obj local_left_mouse = C_Geometry.St_point.New() ;
			AL4.Ref_obj local_rect_pb = C_Geometry.St_rect.New() ;
			AL4.Ref_obj local_rect_form = C_Geometry.St_rect.New() ;
			AL4.Ref_obj local_rect = C_Geometry.St_rect.New() ;
			AL4.Ref_obj local_rect_pb1 = C_Geometry.St_rect.New() ;
			double local_y_legend = 0;
			long local_row = 0;
			AL4.Ref_obj local_pos = C_Geometry.St_point.New() ;
			AL4.Ref_obj local_p = C_Geometry.St_point.New() ;
			AL4.Ref_obj local_p1 = C_Geometry.St_point.New() ;
			AL4.Ref_obj local_p2 = C_Geometry.St_point.New() ;
			AL4.Ref_obj local_p3 = C_Geometry.St_point.New() ;
			AL4.Ref_obj local_p4 = C_Geometry.St_point.New() ;
			AL4.Ref_obj local_p5 = C_Geometry.St_point.New() ;
			AL4.Ref_obj local_p7 = C_Geometry.St_point.New() ;

			try {
			//Line: 1095
			AL4.AL4_object.Object_assign_hard(ref local_canvas, ((C_Paintbox) ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_PB.Obj).F_Canvas.Obj) ;

			//Line: 1098
			if (THIS.F_Full_screen) {
				//Line: 1099
				AL4.AL4_object.Object_assign_hard(ref local_left_mouse, C_Form. M_Mouse_cur().Obj) ;
				local_left_mouse.Ref_dec_hard() ;

				//Line: 1101
				AL4.AL4_object.Object_assign_hard(ref local_rect_pb, ((C_Collage_viewer) THIS.F_Viewer_.Obj).Do. M_Bounds().Obj) ;
				local_rect_pb.Ref_dec_hard() ;

				//Line: 1108
				AL4.AL4_object.Object_assign_hard(ref local_rect_form, ((C_Collage_viewer) THIS.F_Viewer_.Obj).Do. M_Bounds().Obj) ;
				// local_rect_pb and local_rect_form are both the viewer's bounds. local_rect_pb1
				// and local_rect are both the paint box bounds.
				local_rect_form.Ref_dec_hard() ;

				//Line: 1109
				AL4.AL4_object.Object_assign_hard(ref local_left_mouse, C_Geometry. M_Offset_pt(local_left_mouse, - C_Geometry. M_Left(local_rect_pb), - C_Geometry. M_Top(local_rect_form)).Obj) ;
				local_left_mouse.Ref_dec_hard() ;
				//Line: 1111
				AL4.AL4_object.Object_assign_hard(ref local_rect_pb1, ((C_Paintbox) ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_PB.Obj).Do. M_Bounds().Obj) ;
				local_rect_pb1.Ref_dec_hard() ;
				AL4.AL4_object.Object_assign_hard(ref local_rect, ((C_Paintbox) ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_PB.Obj).Do. M_Bounds().Obj) ;
				local_rect.Ref_dec_hard() ;
				//Line: 1113
				AL4.AL4_object.Object_assign_hard(ref local_left_mouse, C_Geometry. M_Offset_pt(local_left_mouse, - C_Geometry. M_Left(local_rect_pb1), - C_Geometry. M_Top(local_rect)).Obj) ;
				// The cursor is offset first by the viewer's left and top, then by the paint
				// box's. For example, (500,400) with the viewer at (100,80) and the box at (10,20)
				// ends at (390,300). With box height 600 the legend appears when y ≤ 60 or y ≥
				// 540. It goes to y 580 (height - 20) when the pointer is in the upper half,
				// otherwise to y 2.
				local_left_mouse.Ref_dec_hard() ;

				//Line: 1115
				if (! (((C_Geometry.St_point) local_left_mouse.Obj).f_Y > AL4.AL4_system.Safe_div(((C_Paintbox) ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_PB.Obj).Do. M_Height(), 10)) || ! (((C_Geometry.St_point) local_left_mouse.Obj).f_Y < ((C_Paintbox) ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_PB.Obj).Do. M_Height() - AL4.AL4_system.Safe_div(((C_Paintbox) ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_PB.Obj).Do. M_Height(), 10))) {
					//Line: 1118
					if (((C_Geometry.St_point) local_left_mouse.Obj).f_Y < AL4.AL4_system.Safe_div(((C_Paintbox) ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_PB.Obj).Do. M_Height(), 2)) {
						//Line: 1119
						local_y_legend = ((C_Paintbox) ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_PB.Obj).Do. M_Height() - 20;
					}
					else {
						//Line: 1121
						local_y_legend = 2;
					} //--- if---

					//Line: 1124
					byte local_u_prev = ((C_Canvas) local_canvas.Obj).F_Units;
					// Units are set to 0 for the legend. The loop runs local_row through 1, 0 and
					// -1, drawing the caption three times.
					try {
						//Line: 1125
						((C_Canvas) local_canvas.Obj.write).F_Units = 0;
						//Line: 1127
						for (local_row = 1 ; local_row > -2; local_row-- ) {
							//Line: 1129
							long local_u_color_prev = ((C_Canvas) local_canvas.Obj).F_Foreground;
							try {
								//Line: 1130
								((C_Canvas) local_canvas.Obj.write).F_Foreground = 0xFF000000;
								//Line: 1131
								double local_font_size_prev = ((C_Font) ((C_Canvas) local_canvas.Obj).F_Font.Obj).F_Size;
								// Each pass uses size 16. Row -1 switches to a second foreground,
								// and being drawn last it lies on top of the first two.
								try {
									//Line: 1132
									((C_Font) ((C_Canvas) local_canvas.Obj).F_Font.Obj.write).F_Size = 16;
									//Line: 1133
									if (local_row < 0) {
										//Line: 1134
										((C_Canvas) local_canvas.Obj.write).F_Foreground = 0xFFFFFFFF;
									} //--- if---

									//Line: 1136
									AL4.AL4_object.Object_assign_hard(ref local_pos, C_Geometry. M_Pt(4 + local_row, local_y_legend + local_row).Obj) ;
									// The position is (4+row, y+row), giving (5,y+1), (4,y) and
									// (3,y-1).
									local_pos.Ref_dec_hard() ;
									//Line: 1137
									((C_Canvas) local_canvas.Obj).Do. M_Text(local_pos, THIS.F_stored_caption);
								}
								finally {
									((C_Font) ((C_Canvas) local_canvas.Obj).F_Font.Obj.write).F_Size = local_font_size_prev;
								}
							}
							finally {
								((C_Canvas) local_canvas.Obj.write).F_Foreground = local_u_color_prev;
							}
						} //--- for---
					}
					finally {
						((C_Canvas) local_canvas.Obj.write).F_Units = local_u_prev;
					}
				} //--- if---
			} //--- if---

			//Line: 1148
			if (THIS.F_rabber) {
				//Line: 1149
				byte local_u_prev = ((C_Canvas) local_canvas.Obj).F_Units;
				// The band is drawn in units 0 as four dotted edges from its location, width and
				// height.
				try {
					//Line: 1150
					((C_Canvas) local_canvas.Obj.write).F_Units = 0;
					//Line: 1162
					AL4.AL4_object.Object_assign_hard(ref local_p, C_Geometry. M_Offset(((C_Geometry.St_rect) THIS.F_rect_rab.Obj).f_Loc, ((C_Geometry.St_rect) THIS.F_rect_rab.Obj).f_Width, 0).Obj) ;
					// Top edge, from the location to the location plus (width, 0).
					local_p.Ref_dec_hard() ;
					//Line: 1163
					THIS.Do. M_draw_dotted(((C_Geometry.St_rect) THIS.F_rect_rab.Obj).f_Loc, local_p); 

					//Line: 1164
					AL4.AL4_object.Object_assign_hard(ref local_p1, C_Geometry. M_Offset(((C_Geometry.St_rect) THIS.F_rect_rab.Obj).f_Loc, ((C_Geometry.St_rect) THIS.F_rect_rab.Obj).f_Width, 0).Obj) ;
					local_p1.Ref_dec_hard() ;
					//Line: 1165
					AL4.AL4_object.Object_assign_hard(ref local_p2, C_Geometry. M_Offset(((C_Geometry.St_rect) THIS.F_rect_rab.Obj).f_Loc, ((C_Geometry.St_rect) THIS.F_rect_rab.Obj).f_Width, ((C_Geometry.St_rect) THIS.F_rect_rab.Obj).f_Height).Obj) ;
					// Right edge, from (width, 0) to (width, height) relative to the location.
					local_p2.Ref_dec_hard() ;
					//Line: 1166
					THIS.Do. M_draw_dotted(local_p1, local_p2); 

					//Line: 1167
					AL4.AL4_object.Object_assign_hard(ref local_p3, C_Geometry. M_Offset(((C_Geometry.St_rect) THIS.F_rect_rab.Obj).f_Loc, 0, ((C_Geometry.St_rect) THIS.F_rect_rab.Obj).f_Height).Obj) ;
					local_p3.Ref_dec_hard() ;
					//Line: 1168
					AL4.AL4_object.Object_assign_hard(ref local_p4, C_Geometry. M_Offset(((C_Geometry.St_rect) THIS.F_rect_rab.Obj).f_Loc, ((C_Geometry.St_rect) THIS.F_rect_rab.Obj).f_Width, ((C_Geometry.St_rect) THIS.F_rect_rab.Obj).f_Height).Obj) ;
					// Bottom edge, from (0, height) to (width, height).
					local_p4.Ref_dec_hard() ;
					//Line: 1169
					THIS.Do. M_draw_dotted(local_p3, local_p4); 

					//Line: 1170
					AL4.AL4_object.Object_assign_hard(ref local_p5, C_Geometry. M_Offset(((C_Geometry.St_rect) THIS.F_rect_rab.Obj).f_Loc, 0, ((C_Geometry.St_rect) THIS.F_rect_rab.Obj).f_Height).Obj) ;
					// Left edge, from the location down to (0, height).
					local_p5.Ref_dec_hard() ;
					//Line: 1171
					THIS.Do. M_draw_dotted(((C_Geometry.St_rect) THIS.F_rect_rab.Obj).f_Loc, local_p5); 

					//Line: 1174
					long local_u_color_prev = ((C_Canvas) local_canvas.Obj).F_Foreground;
					// The size label gets its own foreground, face Arial and size 8, each restored
					// in reverse order.
					try {
						//Line: 1175
						((C_Canvas) local_canvas.Obj.write).F_Foreground = 0xFFFFFFFF;
						//Line: 1176
						string local_u_face_prev = ((C_Font) ((C_Canvas) local_canvas.Obj).F_Font.Obj).F_Face;
						try {
							//Line: 1177
							((C_Font) ((C_Canvas) local_canvas.Obj).F_Font.Obj.write).F_Face = "Arial";
							//Line: 1178
							double local_font_size_prev = ((C_Font) ((C_Canvas) local_canvas.Obj).F_Font.Obj).F_Size;
							try {
								//Line: 1179
								((C_Font) ((C_Canvas) local_canvas.Obj).F_Font.Obj.write).F_Size = 8;
								//Line: 1180
								AL4.AL4_object.Object_assign_hard(ref local_p7, C_Geometry. M_Pt(0,((C_Paintbox) ((C_Collage_viewer) THIS.F_Viewer_.Obj).F_PB.Obj).Do. M_Height() - 8).Obj) ;
								// The label sits at x 0, 8 above the box bottom. Width and height
								// are truncated toward zero, so 120.7 by 60.2 shows "120 x 60" and
								// -45.9 shows -45.
								local_p7.Ref_dec_hard() ;
								//Line: 1182
								((C_Canvas) local_canvas.Obj).Do. M_Text(local_p7, AL4.AL4_system.Str((long) Math.Truncate(((C_Geometry.St_rect) THIS.F_rect_rab.Obj).f_Width)) + " x " + AL4.AL4_system.Str((long) Math.Truncate(((C_Geometry.St_rect) THIS.F_rect_rab.Obj).f_Height))); 
							}
							finally {
								((C_Font) ((C_Canvas) local_canvas.Obj).F_Font.Obj.write).F_Size = local_font_size_prev;
							}
						}
						finally {
							((C_Font) ((C_Canvas) local_canvas.Obj).F_Font.Obj.write).F_Face = local_u_face_prev;
						}
					}
					finally {
						((C_Canvas) local_canvas.Obj.write).F_Foreground = local_u_color_prev;
					}
				}
				finally {
					((C_Canvas) local_canvas.Obj.write).F_Units = local_u_prev;
				}
			} //--- if---
			}
			finally {
				// The canvas is released and every point and rectangle local discarded, even when
				// neither overlay was drawn.
				local_canvas.Ref_dec_hard() ;
				local_left_mouse.Discard_struct() ;
				local_rect_pb.Discard_struct() ;
				local_rect_form.Discard_struct() ;
				local_rect.Discard_struct() ;
				local_rect_pb1.Discard_struct() ;
				local_pos.Discard_struct() ;
				local_p.Discard_struct() ;
				local_p1.Discard_struct() ;
				local_p2.Discard_struct() ;
				local_p3.Discard_struct() ;
				local_p4.Discard_struct() ;
				local_p5.Discard_struct() ;
				local_p7.Discard_struct() ;
			}
		}
	}
#pragma warning restore 0219
#pragma warning restore 0169
#pragma warning restore 0162
}
