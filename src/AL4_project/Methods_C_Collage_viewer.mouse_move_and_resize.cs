/*
 * Handles mouse movement and window geometry events for the collage viewer. It decides when the
 * paint box must repaint, which image counts as the current file, and which scroll button lies
 * under the pointer. M_mouse_move is the hub: it tracks when a drag starts, keeps a rest timer in
 * F_prev_pos_time and the last position in F_prev_mouse_move_pos, and passes work to the
 * additional collage object, to M_scroll_by_mouse or to M_select_by_mouse. M_select_by_mouse calls
 * M_active_scroll_button to tell whether the drawn buttons are out of date. Image rectangles in
 * F_Pos are shifted up by F_top_y to get their on-screen place. M_resize clears every layout
 * position and rebuilds the collage, and M_resize, M_moved and M_shown share F_Prevent_save so
 * that window bounds are not saved while they are being restored.
 */
using System;
using AL4;
using AL4_project;
namespace AL4_project{
	/// <summary>
	/// <para>Methods methods for a object of C_Collage_viewer</para>
	/// </summary>
public partial class Methods_C_Collage_viewer:
   Methods_C_Form
{

//##################################################################
//Section public

   //===============================================================
   //Internal objects

   //===============================================================
   //Properties

   //===============================================================
   //Other methods


	//-----------------------------------------------------------------
	//Method M_find_max_bottom
   ///<summary>find flowing left from M_Position(pic:idx-1) the max bottom edge while left edge of the pic is positive</summary>
	///<returns>Type: double; The result of the Method</returns>
   public virtual double M_find_max_bottom(
      
      //Parameters
                      /* in */ long X_Index)
   {
      //Local objects
      double R = 0;
      Ref_obj X_current_rect = C_Geometry.St_rect.New();
      Ref_obj X_image = C_Image.NoneObj_C_Image.hard_link;
      Ref_obj X_rect = C_Geometry.St_rect.New();

      try{
       //source
       AL4_object.Object_assign_hard( ref X_current_rect, C_Geometry.M_Offset_rect( ((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj((int) X_Index).Obj).F_Pos,  0.0,  -((C_Collage_viewer)THIS.hard_link.Obj).F_top_y ).Obj );
       X_current_rect.Ref_dec_hard();
       // R starts as the top edge of image X_Index in view coordinates, shifted by -F_top_y. It is
       // returned unchanged when the loop below does not run, for example for X_Index 0.
       R = C_Geometry.M_Top( X_current_rect );
       // Walks backwards from the previous image, clamped to the last list index, down to index 0.
       // Example with F_top_y 0: image 2 has bottom 100 and left 50, and image 1 has bottom 120
       // and left 0. Index 2 sets R to 100; its left edge is not below 1, so the walk goes on.
       // Index 1 raises R to 120 and, since its left is 0, returns 120.
       for (int X_idx = (int) AL4_system.imin( (X_Index-1), (((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count-1) ), F_zz1 = -1; X_idx > F_zz1; X_idx--)
       {
          AL4_object.Object_assign_hard( ref X_image, ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj( X_idx ).Obj );
          AL4_object.Object_assign_hard( ref X_rect, C_Geometry.M_Offset_rect( ((C_Image)X_image.Obj).F_Pos,  0.0,  -((C_Collage_viewer)THIS.hard_link.Obj).F_top_y ).Obj );
          X_rect.Ref_dec_hard();
          // The first image visited, X_Index-1, replaces the starting top edge outright, and later
          // images can only raise R. If the clamp made the first index smaller than X_Index-1, no
          // replacement happens and the maximum is taken against the top edge.
          if ( X_idx == (X_Index-1) ) {R = C_Geometry.M_Bottom( X_rect );}
          else if ( C_Geometry.M_Bottom( X_rect ) > R ) {R = C_Geometry.M_Bottom( X_rect );
          }
          // An image whose left edge is below 1 sits at the left margin, so the walk stops there
          // after counting it.
          if ( C_Geometry.M_Left( X_rect ) < 1 ) {return R;}
       }
       // Reached when no visited image has a left edge below 1, so R covers every image from index
       // 0 up.
       return R;
      }
      finally{
         // Struct locals are discarded. The image local holds an object reference, so it is
         // released with Ref_dec_hard instead; keep this split when adding locals.
         X_current_rect.Discard_struct();
         X_image.Ref_dec_hard();
         X_rect.Discard_struct();
      }
   }//method

	//-----------------------------------------------------------------
	//Method M_active_scroll_button
   ///<summary>find the active scroll_button under mouse position</summary>
	///<returns>Type: long; The result of the Method</returns>
   public virtual long M_active_scroll_button(
      
      //Parameters
      )
   {
      //Local objects
      long R = 0;
      Ref_obj X_current_point = C_Geometry.St_point.New();
      Ref_obj X_pos = C_Geometry.St_point.New();
      Ref_obj X_rect = C_Geometry.St_rect.New();
      Ref_obj X_source_pos = C_Geometry.St_point.New();
      Ref_obj X_target_rect = C_Geometry.St_rect.New();
      long X_zz1 = 0;

      try{
       // The mouse position and the paint box bounds are each fetched twice. The point built below
       // subtracts the bounds' left and top, so it is relative to the paint box, and it is
       // compared with each button's f_Coord in that frame.
       AL4_object.Object_assign_hard( ref X_pos, THIS.Do.M_mouse().Obj );
       X_pos.Ref_dec_hard();
       AL4_object.Object_assign_hard( ref X_rect, ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Bounds().Obj );
       X_rect.Ref_dec_hard();
       AL4_object.Object_assign_hard( ref X_source_pos, THIS.Do.M_mouse().Obj );
       X_source_pos.Ref_dec_hard();
       AL4_object.Object_assign_hard( ref X_target_rect, ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Bounds().Obj );
       X_target_rect.Ref_dec_hard();
       // Example: mouse (215, 130) with bounds left 200 and top 100 gives (15, 30). A button at
       // (20, 35) is about 7.1 away, within the 10-unit radius, so it matches. Unlike
       // M_select_by_mouse, no points-to-pixels conversion is applied here.
       AL4_object.Object_assign_hard( ref X_current_point, C_Geometry.M_Pt( ((C_Geometry.St_point)X_pos.Obj).f_X - C_Geometry.M_Left( X_rect ) ,  ((C_Geometry.St_point)X_source_pos.Obj).f_Y - C_Geometry.M_Top( X_target_rect ) ).Obj );
       X_current_point.Ref_dec_hard();
       long F_maxidx1 = ((C_Collage_viewer)THIS.hard_link.Obj).F_buttons.Count-1;
       // The first button within range wins, so where hit circles overlap the lower index is
       // returned.
       for (X_zz1 = 0; X_zz1 <= F_maxidx1; X_zz1++)
       {
          if ( C_Geometry.M_Distance( X_current_point,  ((C_Collage_viewer.St_scroll_button)((C_Collage_viewer)THIS.hard_link.Obj).F_buttons.get_obj((int) X_zz1 ).Obj).f_Coord ) <= 10 ) {R = X_zz1; return R;}//if
       }
       // -1 means no button is under the pointer; M_select_by_mouse compares this result against
       // F_drawn_active_scroll.
       R = -1;
       return R;
      }
      finally{
         X_current_point.Discard_struct();
         X_pos.Discard_struct();
         X_rect.Discard_struct();
         X_source_pos.Discard_struct();
         X_target_rect.Discard_struct();
      }
   }//method

	//-----------------------------------------------------------------
	//Method M_mouse_move
   /// <summary>Method M_mouse_move inherited from ancestor C_Form</summary>


   public override void M_mouse_move(
      
      //Parameters
      )
   {
      //Local objects
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
            throw new TooDeepRecursionException();}
      // The depth check throws before the increment and before the try, so nothing has to be
      // undone there. From here on, the finally block lowers the counter on every exit.
      AL4_system.Recursion_counter++;
      Ref_obj X_mouse_pos1 = C_Geometry.St_point.New();
      Ref_obj X_mouse_pos = C_Geometry.St_point.New();
      Ref_obj X_move_pos = C_Geometry.St_point.New();
      Ref_obj X_pos = C_Geometry.St_point.New();
      Ref_obj X_pos1 = C_Geometry.St_point.New();
      Ref_obj X_pos2 = C_Geometry.St_point.New();
      Ref_obj X_time = C_Date_time.St_date_time.New();
      Ref_obj X_mouse = C_Geometry.St_point.New();
      Ref_obj X_bounds = C_Geometry.St_rect.New();
      Ref_obj X_current_mouse = C_Geometry.St_point.New();
      Ref_obj X_current_mouse_pos = C_Geometry.St_point.New();
      Ref_obj X_mouse_pos2 = C_Geometry.St_point.New();
      Ref_obj X_new_bounds = C_Geometry.St_rect.New();
      Ref_obj X_old_bounds = C_Geometry.St_rect.New();
      Ref_obj X_x = C_Geometry.St_point.New();

      try{try{
       //source
       AL4_object.Object_assign_hard( ref X_pos, THIS.Do.M_mouse().Obj );
       X_pos.Ref_dec_hard();
       // A drag begins only while a button is held and once the pointer is at least 3 units from
       // F_down_pos. Pressing at (10,10) and moving to (12,12), about 2.8 away, is still a click;
       // (12,13), about 3.6 away, starts the drag.
       if ( (! ((C_Collage_viewer)THIS.hard_link.Obj).F_dragging) ) {
          if ( (((C_Collage_viewer)THIS.hard_link.Obj).F_lmb_down || ((C_Collage_viewer)THIS.hard_link.Obj).F_rmb_down) ) {
             if ( C_Geometry.M_Distance( X_pos,  ((C_Collage_viewer)THIS.hard_link.Obj).F_down_pos ) >= 3 ) {((C_Collage_viewer)THIS.hard_link.Obj.write).F_dragging = true;
             }
          }
       }
       AL4_object.Object_assign_hard( ref X_pos1, THIS.Do.M_mouse().Obj );
       X_pos1.Ref_dec_hard();
       // F_move_pos receives a clone of the current position, not the fetched struct itself.
       AL4_object.Object_assign_hard( ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_move_pos, ((Structure_any)X_pos1.Obj).Clone().Obj );
       ((C_Collage_viewer)THIS.hard_link.Obj).F_move_pos.Ref_dec_hard();
       AL4_object.Object_assign_hard( ref X_pos2, THIS.Do.M_mouse().Obj );
       X_pos2.Ref_dec_hard();
       // Any move of more than 1 unit since the previous event restarts the rest timer
       // F_prev_pos_time. Because X_time is taken right after, the 200 ms test further down only
       // passes once the pointer has stayed within 1 unit per event for over 200 ms. Selection
       // therefore follows the pointer when it rests, not on every event.
       if ( C_Geometry.M_Distance( X_pos2,  ((C_Collage_viewer)THIS.hard_link.Obj).F_prev_mouse_move_pos ) > 1 ) {
          AL4_object.Object_assign_hard( ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_prev_pos_time, C_Date_time.M_Now().Obj );
          ((C_Collage_viewer)THIS.hard_link.Obj).F_prev_pos_time.Ref_dec_hard();
       }
       AL4_object.Object_assign_hard( ref X_time, C_Date_time.M_Now().Obj );
       X_time.Ref_dec_hard();
       // With F_Show_1 set, pointer handling goes to the additional collage object. The paint box
       // repaints when the Manhattan distance from the previous position exceeds 0.1; a move from
       // (10,10) to (10,10.05) does not repaint.
       if ( ((C_Collage_viewer)THIS.hard_link.Obj).F_Show_1 ) {
          AL4_object.Object_assign_hard( ref X_mouse_pos, THIS.Do.M_mouse().Obj );
          X_mouse_pos.Ref_dec_hard();
          AL4_object.Object_assign_hard( ref X_mouse_pos1, THIS.Do.M_mouse().Obj );
          X_mouse_pos1.Ref_dec_hard();
          if ( (C_Mathematics.M_abs( ((C_Geometry.St_point)((C_Collage_viewer)THIS.hard_link.Obj).F_prev_mouse_move_pos.Obj).f_X-((C_Geometry.St_point)X_mouse_pos.Obj).f_X )+C_Mathematics.M_abs( ((C_Geometry.St_point)((C_Collage_viewer)THIS.hard_link.Obj).F_prev_mouse_move_pos.Obj).f_Y-((C_Geometry.St_point)X_mouse_pos1.Obj).f_Y )) > 0.1 ) {
             ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();
          }
          ((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Mouse_move();
       }
       else if ( ((C_Collage_viewer)THIS.hard_link.Obj).F_dragging && ((C_Collage_viewer)THIS.hard_link.Obj).F_rmb_down ) {
          // A right-button drag is passed to M_Drag_rmb with the current pointer position, and no
          // selection or scrolling happens.
          AL4_object.Object_assign_hard( ref X_mouse, THIS.Do.M_mouse().Obj );
          X_mouse.Ref_dec_hard();
          ((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Drag_rmb( X_mouse );
       }
       else {
          // Reached only when neither F_Show_1 nor a right-button drag applies. When the pause
          // test passes, the timer is restarted, so the next selection needs another pause of over
          // 200 ms.
          if ( C_Date_time.M_Milliseconds_diff( X_time,  ((C_Collage_viewer)THIS.hard_link.Obj).F_prev_pos_time ) > 200 ) {
             AL4_object.Object_assign_hard( ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_prev_pos_time, C_Date_time.M_Now().Obj );
             ((C_Collage_viewer)THIS.hard_link.Obj).F_prev_pos_time.Ref_dec_hard();
             AL4_object.Object_assign_hard( ref X_move_pos, THIS.Do.M_mouse().Obj );
             X_move_pos.Ref_dec_hard();
             AL4_object.Object_assign_hard( ref X_bounds, ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Bounds().Obj );
             X_bounds.Ref_dec_hard();
             // While dragging with the left button, a pointer in the right tenth of the paint box
             // scrolls instead of selecting: x minus the bounds' left must be at least 0.9 of the
             // width, for example 360 of 400. The return skips the repaint test and the update of
             // F_prev_mouse_move_pos below, though the finally block still runs.
             if ( ((C_Collage_viewer)THIS.hard_link.Obj).F_dragging && ((C_Collage_viewer)THIS.hard_link.Obj).F_lmb_down && (((C_Geometry.St_point)X_move_pos.Obj).f_X-C_Geometry.M_Left( X_bounds )) >= ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width()*0.9 ) {
                THIS.Do.M_scroll_by_mouse();
                return;
             }
             // The bool result of M_select_by_mouse is not used here. If the pause has not lasted
             // long enough, the else branch below passes the move to the additional collage's
             // M_Mouse_move.
             THIS.Do.M_select_by_mouse();
          }
          else ((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Mouse_move();
       }
       // These positions and bounds feed the repaint test below, which compares the current
       // position with F_prev_mouse_move_pos before that field is overwritten at the end.
       AL4_object.Object_assign_hard( ref X_current_mouse_pos, THIS.Do.M_mouse().Obj );
       X_current_mouse_pos.Ref_dec_hard();
       AL4_object.Object_assign_hard( ref X_mouse_pos2, THIS.Do.M_mouse().Obj );
       X_mouse_pos2.Ref_dec_hard();
       AL4_object.Object_assign_hard( ref X_current_mouse, THIS.Do.M_mouse().Obj );
       X_current_mouse.Ref_dec_hard();
       AL4_object.Object_assign_hard( ref X_new_bounds, ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Bounds().Obj );
       X_new_bounds.Ref_dec_hard();
       AL4_object.Object_assign_hard( ref X_old_bounds, ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Bounds().Obj );
       X_old_bounds.Ref_dec_hard();
       // Repaints the whole box when the pointer crosses a zone border between the previous event
       // and this one. Since && binds tighter than ||, only the right-quarter test needs F_Show_1
       // to be clear; with width 400 the border is 300, so moving from x 290 to 310 repaints. The
       // top-quarter test needs a height over 40, a width over 90 and F_top_y above 0. The
       // bottom-quarter test, measured up from the bounds' bottom, needs F_top_y plus the height
       // in pixels to be below F_bottom_y.
       if ( ( ! ((C_Collage_viewer)THIS.hard_link.Obj).F_Show_1 &&  ((C_Geometry.St_point)((C_Collage_viewer)THIS.hard_link.Obj).F_prev_mouse_move_pos.Obj).f_X > (((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width()-AL4_system.Safe_div(((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width(),4)) != ((C_Geometry.St_point)X_current_mouse_pos.Obj).f_X > (((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width()-AL4_system.Safe_div(((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width(),4)) ||   (((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height() > 40 &&   ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width() > 90 &&   ((C_Collage_viewer)THIS.hard_link.Obj).F_top_y > 0 &&   ((C_Geometry.St_point)X_mouse_pos2.Obj).f_Y < AL4_system.Safe_div(((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height(),4) != ((C_Geometry.St_point)((C_Collage_viewer)THIS.hard_link.Obj).F_prev_mouse_move_pos.Obj).f_Y < AL4_system.Safe_div(((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height(),4) || ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height() > 40 &&   ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width() > 90 &&   ((C_Collage_viewer)THIS.hard_link.Obj).F_top_y+C_Canvas.M_Points_to_pixels( ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height() ) < ((C_Collage_viewer)THIS.hard_link.Obj).F_bottom_y &&   ((C_Geometry.St_point)X_current_mouse.Obj).f_Y > C_Geometry.M_Bottom( X_new_bounds )-AL4_system.Safe_div(((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height(),4) != ((C_Geometry.St_point)((C_Collage_viewer)THIS.hard_link.Obj).F_prev_mouse_move_pos.Obj).f_Y > C_Geometry.M_Bottom( X_old_bounds )-AL4_system.Safe_div(((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height(),4)    ) ) ) {
          ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();
       }
       AL4_object.Object_assign_hard( ref X_x, THIS.Do.M_mouse().Obj );
       X_x.Ref_dec_hard();
       if ( C_Geometry.M_Distance( X_x,  ((C_Collage_viewer)THIS.hard_link.Obj).F_prev_mouse_move_pos ) > 2 ) {
          AL4_object.Object_assign_hard( ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_prev_pos_time, C_Date_time.M_Now().Obj );
          ((C_Collage_viewer)THIS.hard_link.Obj).F_prev_pos_time.Ref_dec_hard();
       }
       // Must stay last, because every test above compares against the previous event's position,
       // which this line overwrites.
       AL4_object.Object_assign_hard( ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_prev_mouse_move_pos, THIS.Do.M_mouse().Obj );
       ((C_Collage_viewer)THIS.hard_link.Obj).F_prev_mouse_move_pos.Ref_dec_hard();
      }
      catch(TooDeepRecursionException e){
	 // Too-deep recursion is reported through Any_exception. Nested levels rethrow so the
	 // exception unwinds, and the level that sees a counter of 1 or less returns quietly.
	 AL4_system.Any_exception( e );
          if (AL4_system.Recursion_counter > 1) {
                throw;}
         return;
      }}//try
      finally{
      // Pairs with the increment at entry. It runs on a normal return, on the early return after
      // scrolling, and after the recursion catch alike.
      AL4_system.Recursion_counter--;
         X_mouse_pos1.Discard_struct();
         X_mouse_pos.Discard_struct();
         X_move_pos.Discard_struct();
         X_pos.Discard_struct();
         X_pos1.Discard_struct();
         X_pos2.Discard_struct();
         X_time.Discard_struct();
         X_mouse.Discard_struct();
         X_bounds.Discard_struct();
         X_current_mouse.Discard_struct();
         X_current_mouse_pos.Discard_struct();
         X_mouse_pos2.Discard_struct();
         X_new_bounds.Discard_struct();
         X_old_bounds.Discard_struct();
         X_x.Discard_struct();
      }
   }//method

	//-----------------------------------------------------------------
	//Method M_select_by_mouse
   ///<summary>select pic under mouse and scroll_bar where clicked</summary>
	///<returns>Type: bool; The result of the Method</returns>
   public virtual bool M_select_by_mouse(
      
      //Parameters
      )
   {
      //Local objects
      bool R = false;
      Ref_obj X_current_pos1 = C_Geometry.St_point.New();
      Ref_obj X_current_pos = C_Geometry.St_point.New();
      Ref_obj X_bounds = C_Geometry.St_rect.New();
      Ref_obj X_current_pos2 = C_Geometry.St_point.New();
      Ref_obj X_bounds1 = C_Geometry.St_rect.New();
      Ref_obj X_current_pos3 = C_Geometry.St_point.New();
      string X_current_file = "";
      Ref_obj X_img_match = C_Geometry.St_rect.New();
      Ref_obj X_old_rect = C_Geometry.St_rect.New();
      Ref_obj X_pic = C_Image.NoneObj_C_Image.hard_link;
      Ref_obj X_rect = C_Geometry.St_rect.New();
      Ref_obj X_current_pos4 = C_Geometry.St_point.New();
      Ref_obj X_bounds2 = C_Geometry.St_rect.New();
      Ref_obj X_current_pos5 = C_Geometry.St_point.New();
      Ref_obj X_bounds3 = C_Geometry.St_rect.New();

      try{
       // With F_Show_1 set, nothing is selected, false is returned and F_Current_file is left
       // unchanged.
       if ( ((C_Collage_viewer)THIS.hard_link.Obj).F_Show_1 ) {return R;}
       AL4_object.Object_assign_hard( ref X_current_pos, THIS.Do.M_mouse().Obj );
       X_current_pos.Ref_dec_hard();
       AL4_object.Object_assign_hard( ref X_bounds, ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Bounds().Obj );
       X_bounds.Ref_dec_hard();
       AL4_object.Object_assign_hard( ref X_current_pos1, THIS.Do.M_mouse().Obj );
       X_current_pos1.Ref_dec_hard();
       AL4_object.Object_assign_hard( ref X_bounds1, ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Bounds().Obj );
       X_bounds1.Ref_dec_hard();
       // The pointer is made relative to the paint box (X_current_pos3) and then converted from
       // points to pixels (X_current_pos2). Image rectangles are hit-tested with the pixel point,
       // while the edge-zone tests further down use the point-based X_current_pos3.
       AL4_object.Object_assign_hard( ref X_current_pos3, C_Geometry.M_Pt( ((C_Geometry.St_point)X_current_pos.Obj).f_X-C_Geometry.M_Left( X_bounds ) ,  ((C_Geometry.St_point)X_current_pos1.Obj).f_Y-C_Geometry.M_Top( X_bounds1 ) ).Obj );
       X_current_pos3.Ref_dec_hard();
       AL4_object.Object_assign_hard( ref X_current_pos2, C_Geometry.M_Pt( C_Canvas.M_Points_to_pixels( ((C_Geometry.St_point)X_current_pos3.Obj).f_X ),  C_Canvas.M_Points_to_pixels( ((C_Geometry.St_point)X_current_pos3.Obj).f_Y ) ).Obj );
       X_current_pos2.Ref_dec_hard();
       // The file selected before this call; comparing against it after the loop shows whether the
       // selection moved.
       X_current_file = ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_file;
       // The loop treats a width below 0.1 in X_img_match as no match yet. X_old_rect stays fresh
       // if the previous file is not among the images with a height.
       AL4_object.Object_assign_hard( ref X_img_match, C_Geometry.St_rect.New().Obj );
       AL4_object.Object_assign_hard( ref X_old_rect, C_Geometry.St_rect.New().Obj );
       int F_maxidx1 = ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count;
       int z;
       // The comma list ends with z set to 0 and the bound lowered by one, so z runs from 0 to
       // Count-1. An empty list runs no iterations.
       for (z = ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count, F_maxidx1-=1, z = 0;z <= F_maxidx1; z++)
       {
          AL4_object.Object_assign_hard( ref X_pic, ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj( z ).Obj );
          // Images with zero or negative height are skipped for both the hit test and the
          // old-rectangle lookup.
          if ( ((C_Geometry.St_rect)((C_Image)X_pic.Obj).F_Pos.Obj).f_Height <= 0 ) {}
          else {AL4_object.Object_assign_hard( ref X_rect, C_Geometry.M_Offset_rect( ((C_Image)X_pic.Obj).F_Pos,  0.0,  -((C_Collage_viewer)THIS.hard_link.Obj).F_top_y ).Obj );
          X_rect.Ref_dec_hard();
          // Remembers where the previously selected image sits, so its area can be repainted if
          // the selection moves.
          if ( ((C_Image)X_pic.Obj).F_File_path.Equals( X_current_file ) ) {AL4_object.Object_assign_hard( ref X_old_rect, ((Structure_any)X_rect.Obj).Clone().Obj );
             X_old_rect.Ref_dec_hard();
          }
          // A hit is either the shifted rectangle containing the pixel point or the additional
          // collage object reporting the pointer over this image.
          if ( (C_Geometry.M_Contains( X_rect,  X_current_pos2 ) || ((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Mouse_over( X_current_pos2,  X_pic )) ) {
             // The first hit is taken outright; after that, M_better_then decides whether this
             // rectangle beats the best so far. F_Current_file is updated on each improvement, so
             // the last winning image becomes the selection.
             if ( (((C_Geometry.St_rect)X_img_match.Obj).f_Width < 0.1 || C_Collage_viewer.M_better_then( X_rect,  X_img_match,  X_current_pos2 )) ) {
                AL4_object.Object_assign_hard( ref X_img_match, ((Structure_any)X_rect.Obj).Clone().Obj );
                X_img_match.Ref_dec_hard();
                // The comparison uses F_Current_file as it may already have been changed by an
                // earlier iteration.
                if ( (! ((C_Image)X_pic.Obj).F_File_path.Equals( ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_file ) )) {((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();
                }//if
                ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Current_file = ((C_Image)X_pic.Obj).F_File_path;
             }
          }
          }//if
       }
       AL4_object.Object_assign_hard( ref X_current_pos4, THIS.Do.M_mouse().Obj );
       X_current_pos4.Ref_dec_hard();
       AL4_object.Object_assign_hard( ref X_bounds2, ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Bounds().Obj );
       X_bounds2.Ref_dec_hard();
       AL4_object.Object_assign_hard( ref X_current_pos5, THIS.Do.M_mouse().Obj );
       X_current_pos5.Ref_dec_hard();
       AL4_object.Object_assign_hard( ref X_bounds3, ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Bounds().Obj );
       X_bounds3.Ref_dec_hard();
       // When the selection moved, only the old and new image rectangles are invalidated.
       // Otherwise the whole box repaints in four cases. First, whether F_buttons holds entries
       // disagrees with the pointer being in the top or bottom tenth (this needs images, a height
       // over 40 and a width over 90). Second, the button under the pointer differs from
       // F_drawn_active_scroll. Third, the pointer crossed the right-tenth border. Fourth, the
       // pointer is in the top or bottom tenth while F_Scrolling is clear and F_buttons_drawn is
       // 0. For example, a height of 300 makes each tenth 30.
       if ( ( ! ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_file.Equals( X_current_file ) ) ) {
          ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_rect( X_old_rect );
          ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_rect( X_img_match );
       }
       else if ( ((C_Collage_viewer)THIS.hard_link.Obj).F_buttons.Count != 0 != (  (((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count > 0 && ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height() > 40 && ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width() > 90 &&   (((C_Geometry.St_point)X_current_pos4.Obj).f_Y > C_Geometry.M_Bottom( X_bounds2 )-AL4_system.Safe_div(((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height(),10) || ((C_Geometry.St_point)X_current_pos5.Obj).f_Y < AL4_system.Safe_div(((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height(),10)) ) ) || THIS.Do.M_active_scroll_button() != ((C_Collage_viewer)THIS.hard_link.Obj).F_drawn_active_scroll || (((C_Geometry.St_point)((C_Collage_viewer)THIS.hard_link.Obj).F_prev_mouse_move_pos.Obj).f_X-C_Geometry.M_Left( X_bounds3 )) >= ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width()*0.9 != ((C_Geometry.St_point)X_current_pos3.Obj).f_X >= ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width()*0.9 || (((C_Geometry.St_point)X_current_pos3.Obj).f_Y <= ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height()*0.1 || ((C_Geometry.St_point)X_current_pos3.Obj).f_Y >= ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height()*0.9) && (! ((C_Collage_viewer)THIS.hard_link.Obj).F_Scrolling && ((C_Collage_viewer)THIS.hard_link.Obj).F_buttons_drawn == 0) ) {
          ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();
       }
       // True whenever any file is selected, including one kept from before this call when no
       // image was hit.
       R = ( ! "".Equals( ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_file ) );
       return R;
      }
      finally{
         X_current_pos1.Discard_struct();
         X_current_pos.Discard_struct();
         X_bounds.Discard_struct();
         X_current_pos2.Discard_struct();
         X_bounds1.Discard_struct();
         X_current_pos3.Discard_struct();
         X_img_match.Discard_struct();
         X_old_rect.Discard_struct();
         // X_pic holds an image reference and is released with Ref_dec_hard; the other locals are
         // structs.
         X_pic.Ref_dec_hard();
         X_rect.Discard_struct();
         X_current_pos4.Discard_struct();
         X_bounds2.Discard_struct();
         X_current_pos5.Discard_struct();
         X_bounds3.Discard_struct();
      }
   }//method

	//-----------------------------------------------------------------
	//Method M_resize
   /// <summary>Method M_resize inherited from ancestor C_Form</summary>


   public override void M_resize(
      
      //Parameters
      )
   {
      //Local objects
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
            throw new TooDeepRecursionException();}
      AL4_system.Recursion_counter++;
      Ref_obj X_x = C_Image.NoneObj_C_Image.hard_link;

      try{try{
       //source
       int X_maxidx1 = ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count-1;
       // Each image's position is replaced with St_rect.New(), so the old layout is cleared before
       // M_build_collage places the images again for the new size.
       for (int F_zz1 = 0; F_zz1 <= X_maxidx1; F_zz1++)
       {
          AL4_object.Object_assign_hard( ref X_x, ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj( F_zz1 ).Obj );
          ((C_Image)X_x.Obj).Do.M_Set_pos( C_Geometry.St_rect.New() );
       }
       ((C_Collage_viewer)THIS.hard_link.Obj.write).F_top_y = 0;
       ((C_Collage_viewer)THIS.hard_link.Obj.write).F_bottom_y = 0;
       // F_top_y and F_bottom_y are zeroed above, and M_Set_next and F_Last_position are reset
       // here. M_build_collage therefore starts from reset scroll values and a fresh
       // F_Last_position.
       THIS.Do.M_Set_next( 0 );
       AL4_object.Object_assign_hard( ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Last_position, C_Geometry.St_rect.New().Obj );
       THIS.Do.M_build_collage();
       ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();
       // Window bounds are saved only when neither F_Prevent_save nor F_No_frame is set. M_shown
       // sets F_Prevent_save while it restores bounds.
       if ( (! ((C_Collage_viewer)THIS.hard_link.Obj).F_Prevent_save && ! ((C_Collage_viewer)THIS.hard_link.Obj).F_No_frame) ) {THIS.Do.M_Save_bounds( "Collage_viewer", "Main", "");
       }
       // The base handler runs last, after the collage has been rebuilt and invalidated.
       base.M_resize( );
      }
      catch(TooDeepRecursionException e){
	 // Same recursion handling as M_mouse_move: nested levels rethrow, and the level with a
	 // counter of 1 or less returns.
	 AL4_system.Any_exception( e );
          if (AL4_system.Recursion_counter > 1) {
                throw;}
         return;
      }}//try
      finally{
      AL4_system.Recursion_counter--;
         X_x.Ref_dec_hard();
      }
   }//method

	//-----------------------------------------------------------------
	//Method M_moved
   /// <summary>Method M_moved inherited from ancestor C_Form</summary>


   public override void M_moved(
      
      //Parameters
      )
   {
      //Local objects
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
            throw new TooDeepRecursionException();}
      AL4_system.Recursion_counter++;

      // A move only saves the bounds, under the same F_Prevent_save and F_No_frame rule as
      // M_resize; the collage is not rebuilt.
      try{try{
       //source
       if ( (! ((C_Collage_viewer)THIS.hard_link.Obj).F_Prevent_save && ! ((C_Collage_viewer)THIS.hard_link.Obj).F_No_frame) ) {THIS.Do.M_Save_bounds( "Collage_viewer", "Main", "");
       }
       base.M_moved( );
      }
      catch(TooDeepRecursionException e){
	 AL4_system.Any_exception( e );
          if (AL4_system.Recursion_counter > 1) {
                throw;}
         return;
      }}//try
      finally{
      AL4_system.Recursion_counter--;
      }
   }//method

	//-----------------------------------------------------------------
	//Method M_shown
   /// <summary>Method M_shown inherited from ancestor C_Form</summary>


   public override void M_shown(
      
      //Parameters
      )
   {
      //Local objects
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
            throw new TooDeepRecursionException();}
      AL4_system.Recursion_counter++;

      // If F_Prevent_save is already set, the early return skips both restoring bounds and
      // base.M_shown.
      try{try{
       //source
       if ( ((C_Collage_viewer)THIS.hard_link.Obj).F_Prevent_save ) {return;
       }
       bool X_old_prevent_save;
       // Because of the early return above, the saved value is always false here, so the finally
       // block below clears the flag again.
       X_old_prevent_save = ((C_Collage_viewer)THIS.hard_link.Obj).F_Prevent_save;
       try{
          ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Prevent_save = true;
          // While the stored bounds are applied, F_Prevent_save is set. If M_resize or M_moved run
          // as a result, they do not save those bounds straight back. The finally block resets the
          // flag even when restoring throws.
          THIS.Do.M_Restore_bounds( "Collage_viewer", "Main", "");
       }finally{
          ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Prevent_save = X_old_prevent_save;
       }
       base.M_shown( );
      }
      catch(TooDeepRecursionException e){
	 AL4_system.Any_exception( e );
          if (AL4_system.Recursion_counter > 1) {
                throw;}
         return;
      }}//try
      finally{
      AL4_system.Recursion_counter--;
      }
   }//method
}//class Methods_C_Collage_viewer
}//Namespace
