/*
 * Handles the collage viewer's menu commands and mouse buttons. M_menu_item turns the chosen menu
 * alias into a code and changes scale, rotation, flips, inversion, window alpha or language, or
 * closes the window. M_mouse_down records the press point and which button is held. M_mouse_up
 * uses that state to choose between closing, scrolling, leaving single-image view, opening an
 * image, opening a file or showing a context menu. The flags F_lmb_down, F_rmb_down, F_dragging,
 * F_close_on_mouse_up and F_ignore_rmb_up carry state from press to release, so the down handler
 * must run before the matching up handler. Each overridden handler keeps the shared recursion
 * counter balanced, reports a too-deep recursion and rethrows it unless it is the outermost call.
 */
using System;
using System.Drawing.Imaging;
using System.Windows.Forms;
using AL4;
namespace AL4_project
{
  public partial class Methods_C_Collage_viewer : Methods_C_Form
  {
    //------------------------------

    public override void M_menu_item()
    {if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){throw new TooDeepRecursionException();}AL4_system.Recursion_counter++;{var x_s=C_Config.NoneObj_C_Config.hard_link;var iii=C_Image.NoneObj_C_Image.hard_link;try{
        // A LANG_ alias carries a language code after its prefix. That code becomes
        // F_Current_lang, is saved as the Language value of the Zoomer6 config and is applied to
        // the localized strings at once. Such an alias matches none of the names below, so ii2
        // stays -1 and the alias is also passed to the additional collage handler in the default
        // case.
        if (C_String_functions.M_Starting(((C_Collage_viewer)THIS.hard_link.Obj).F_menu_alias,"LANG_")) {((C_Collage_viewer)THIS.hard_link.Obj.write).F_Current_lang = AL4_system.Substring(((C_Collage_viewer)THIS.hard_link.Obj).F_menu_alias,"LANG_".Length,(((C_Collage_viewer)THIS.hard_link.Obj).F_menu_alias.Length-1));AL4_object.Object_assign_hard(ref x_s,C_Config.M_New_write_config("Zoomer6",0,"").Obj);x_s.Ref_dec_hard();((C_Config)x_s.Obj).Do.M_Set_s("Language", ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_lang);C_Localize_str.M_Localize(((C_Collage_viewer)THIS.hard_link.Obj).F_Current_lang,"",true);}
        // Maps the alias to a command code, or -1 when nothing matches. The first-character tests
        // only end the chain early, so an alias starting with S, I, R, F, A, E, G or H that is not
        // one of the listed names keeps -1. REFRESH maps to 11.
        int ii2=-1; {var var_guard=((C_Collage_viewer)THIS.hard_link.Obj).F_menu_alias; {char var_guard_1=(var_guard+"\0")[0];  if(var_guard==("SCALE_I")){ii2=0;} else if(var_guard==("SCALE_D")){ii2=1;} else if(var_guard==("SCALE_R")){ii2=2;}  if(var_guard_1=='S') {}  else if(var_guard=="INVERSE"){ii2=3;} else if(var_guard_1=='I') {}  else if(var_guard=="ROTATEL"){ii2=4;} else if(var_guard=="ROTATER"){ii2=5;} else if(var_guard=="REFRESH"){ii2=11;} else if(var_guard_1=='R') {}  else if(var_guard=="FLIP_X"){ii2=6;} else if(var_guard=="FLIP_Y"){ii2=7;} else if(var_guard_1=='F') {}  else if(var_guard=="ALPHA+"){ii2=8;} else if(var_guard=="ALPHA-"){ii2=9;} else if(var_guard_1=='A') {}  else if(var_guard=="EXIT"){ii2=10;} else if(var_guard_1=='E') {}  else if(var_guard_1=='G') {}  else if(var_guard_1=='H') {}  }}
        switch(ii2){
        // Zooming multiplies or divides by 1.1 per step. Two zoom-ins from 1 give 1.21, and a
        // zoom-out after that gives 1.1. Each change repaints the whole paintbox.
        case 0:          ((C_Collage_viewer)THIS.hard_link.Obj.write).F_scale = ((C_Collage_viewer)THIS.hard_link.Obj).F_scale*(1.1);((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();         break;
        case 1:          ((C_Collage_viewer)THIS.hard_link.Obj.write).F_scale = AL4_system.Safe_div(((C_Collage_viewer)THIS.hard_link.Obj).F_scale,(1.1));((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();         break;
        case 2:          ((C_Collage_viewer)THIS.hard_link.Obj.write).F_scale = 1;((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();         break;
        // Inversion changes only the current image, and only in single-image view (F_Show_1). In
        // the collage view this command neither changes anything nor repaints.
        case 3:         AL4_object.Object_assign_hard(ref iii,C_Image.NoneObj_C_Image.hard_link.Obj);         if (((C_Collage_viewer)THIS.hard_link.Obj).F_Show_1) {AL4_object.Object_assign_hard(ref iii,THIS.Do.M_Current_image().Obj);iii.Ref_dec_hard();((C_Image)iii.Obj.write).F_Inverse = !((C_Image)iii.Obj).F_Inverse;((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();}         break;
        // F_Rotation counts quarter turns modulo 4, so adding 3 is one step back: 0 becomes 3 and
        // 1 becomes 0. With Shift held, the command toggles F_Flip_w instead of rotating.
        case 4:         AL4_object.Object_assign_hard(ref iii,THIS.Do.M_Current_image().Obj);iii.Ref_dec_hard();         if (((C_Form.St_key_info)((C_Collage_viewer)THIS.hard_link.Obj).F_Key.Obj).f_Shift) {((C_Image)iii.Obj.write).F_Flip_w = !((C_Image)iii.Obj).F_Flip_w;}         else {((C_Image)iii.Obj.write).F_Rotation = ((C_Image)iii.Obj).F_Rotation + 3;((C_Image)iii.Obj.write).F_Rotation = AL4_system.Safe_rest(((C_Image)iii.Obj).F_Rotation,4);}         ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();         break;
        // Adding 1 modulo 4 is one step forward, so 3 wraps to 0. As with the left rotation, Shift
        // toggles F_Flip_w instead.
        case 5:         AL4_object.Object_assign_hard(ref iii,THIS.Do.M_Current_image().Obj);iii.Ref_dec_hard();         if (((C_Form.St_key_info)((C_Collage_viewer)THIS.hard_link.Obj).F_Key.Obj).f_Shift) {((C_Image)iii.Obj.write).F_Flip_w = !((C_Image)iii.Obj).F_Flip_w;}         else {((C_Image)iii.Obj.write).F_Rotation = ((C_Image)iii.Obj).F_Rotation + 1;((C_Image)iii.Obj.write).F_Rotation = AL4_system.Safe_rest(((C_Image)iii.Obj).F_Rotation,4);}         ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();         break;
        case 6:         AL4_object.Object_assign_hard(ref iii,THIS.Do.M_Current_image().Obj);iii.Ref_dec_hard();         ((C_Image)iii.Obj.write).F_Flip_w = !((C_Image)iii.Obj).F_Flip_w;         ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();         break;
        case 7:         AL4_object.Object_assign_hard(ref iii,THIS.Do.M_Current_image().Obj);iii.Ref_dec_hard();         ((C_Image)iii.Obj.write).F_Flip_h = !((C_Image)iii.Obj).F_Flip_h;         ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();         break;
        // Alpha rises in steps of 0.1 and is capped at 1, so 0.95 becomes 1. The new value is then
        // applied to the form through M_Set_alpha.
        case 8:          ((C_Collage_viewer)THIS.hard_link.Obj.write).F_alpha = C_Sorting.M_Minimum_of_two_values(((C_Collage_viewer)THIS.hard_link.Obj).F_alpha+(0.1),1);THIS.Do.M_Set_alpha(((C_Collage_viewer)THIS.hard_link.Obj).F_alpha);         break;
        // Lowering alpha stops at the floor of 0, so 0.05 becomes 0.0.
        case 9:          ((C_Collage_viewer)THIS.hard_link.Obj.write).F_alpha = C_Sorting.M_Maximum_of_two_values(((C_Collage_viewer)THIS.hard_link.Obj).F_alpha-(0.1),0.0);THIS.Do.M_Set_alpha(((C_Collage_viewer)THIS.hard_link.Obj).F_alpha);         break;
        case 10:          ((C_Collage_viewer)THIS.hard_link.Obj.write).F_closed_form = true;THIS.Do.M_Close();         break;
        // Refresh reuses the special-key handler with 116, the Windows Forms key code of F5, which
        // matches the F5 shortcut shown in the collage menu.
        case 11:         THIS.Do.M_do_key_special(116);         break;
        // Any other alias is forwarded to F_Additional, including LANG_ ones and the items that
        // M_Menu_1 and M_Menu_2 add to the popup menus.
        default:         ((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Menu_item(((C_Collage_viewer)THIS.hard_link.Obj).F_menu_alias);         break;}
    }catch(TooDeepRecursionException _1){AL4_system.Any_exception(_1);if(AL4_system.Recursion_counter>1){throw ;}else{return ;}}finally{AL4_system.Recursion_counter--;x_s.Ref_dec_hard();iii.Ref_dec_hard();}}}

    /// <summary>
    /// F_dragging is cleared on every press, so a release counts as a drag only if something sets
    /// that flag after this press.
    /// </summary>
    public override void M_mouse_down()
    {if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){throw new TooDeepRecursionException();}AL4_system.Recursion_counter++;{var pt=C_Geometry.St_point.New();try{
        AL4_object.Object_assign_hard(ref pt,THIS.Do.M_mouse().Obj);pt.Ref_dec_hard();
        // A clone of the point is stored, because pt itself is discarded in the finally block.
        AL4_object.Object_assign_hard(ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_down_pos, ((AL4.Structure_any)pt.Obj).Clone().Obj);((C_Collage_viewer)THIS.hard_link.Obj).F_down_pos.Ref_dec_hard();
        ((C_Collage_viewer)THIS.hard_link.Obj.write).F_dragging = false;
        // Button 1 sets F_lmb_down and button 2 sets F_rmb_down; any other button only updates the
        // press position. Both flags can be true at once, and M_mouse_up treats that as a chord
        // that closes the form.
        if(THIS.Do.M_mouse_button()==1) {((C_Collage_viewer)THIS.hard_link.Obj.write).F_lmb_down = true;}         else if(THIS.Do.M_mouse_button()==2) {((C_Collage_viewer)THIS.hard_link.Obj.write).F_rmb_down = true;}         return ;
    }catch(TooDeepRecursionException _1){AL4_system.Any_exception(_1);if(AL4_system.Recursion_counter>1){throw ;}else{return ;}}finally{AL4_system.Recursion_counter--;pt.Discard_struct();}}}
    //------------------------------

    public virtual void M_scroll_by_mouse()
    {double new_top=0;var pt=C_Geometry.St_point.New();var r_panel=C_Geometry.St_rect.New();try{
      AL4_object.Object_assign_hard(ref pt,THIS.Do.M_mouse().Obj);pt.Ref_dec_hard();
      AL4_object.Object_assign_hard(ref r_panel,((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Bounds().Obj);r_panel.Ref_dec_hard();
      // Maps the pointer's height inside the panel to the same fraction of the content height
      // F_bottom_y. With a 500-high panel, the pointer 250 below its top and F_bottom_y 4000,
      // new_top is 2000.
      new_top = AL4_system.Safe_div(((C_Geometry.St_point)pt.Obj).f_Y-C_Geometry.M_Top(r_panel),((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height())*((C_Collage_viewer)THIS.hard_link.Obj).F_bottom_y;
      if(new_top<0)
      {new_top = 0;}
      // Clamps the top so the view never scrolls past the content end. With F_bottom_y 4000 and a
      // panel height that converts to 600 pixels, new_top is at most 3400.
      if(new_top>((C_Collage_viewer)THIS.hard_link.Obj).F_bottom_y-C_Canvas.M_Points_to_pixels(((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height()))
      {new_top = ((C_Collage_viewer)THIS.hard_link.Obj).F_bottom_y-C_Canvas.M_Points_to_pixels(((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height());}
      ((C_Collage_viewer)THIS.hard_link.Obj.write).F_top_y = new_top;
      ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();
  }finally{pt.Discard_struct();r_panel.Discard_struct();}}

    /// <summary>
    /// Most paths return early, but the finally block still decrements the recursion counter and
    /// releases pt, r_panel, iii and r_view on each of them.
    /// </summary>
    public override void M_mouse_up()
    {if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep){throw new TooDeepRecursionException();}AL4_system.Recursion_counter++;{bool b_handled = false;var pt=C_Geometry.St_point.New();var r_panel=C_Geometry.St_rect.New();var iii=C_Image.NoneObj_C_Image.hard_link;var r_view=C_Geometry.St_rect.New();var i_interval=default(long);try{
        // b_handled is true when the additional collage consumed the release or a drag was in
        // progress. Only the right-button branch reads it, to skip the context menu.
        b_handled = ((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Mouse_up();
        b_handled = b_handled || ((C_Collage_viewer)THIS.hard_link.Obj).F_dragging;
        // A close armed by an earlier release wins over everything else. The form shows its
        // closing state, then M_Process runs under a time limit of 100 from limit_by_time, and the
        // form is closed. Only the E_Limit_exceeded raised for that limit is swallowed; any other
        // is rethrown.
        if(((C_Collage_viewer)THIS.hard_link.Obj).F_close_on_mouse_up)
        {((C_Collage_viewer)THIS.hard_link.Obj.write).F_closing = true;((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();((C_Collage_viewer)THIS.hard_link.Obj.write).F_closed_form = true;{var n__2=AL4_system.limit_by_time(100,0);try{try{THIS.Do.M_Process();}catch(E_Limit_exceeded _4) {if(_4.id!=n__2){throw ;}}}finally{AL4_system.dismiss_limit(n__2);}}THIS.Do.M_Close();return ;}else
        {if(THIS.Do.M_mouse_button()==1)
          {if(((C_Collage_viewer)THIS.hard_link.Obj).F_lmb_down && ((C_Collage_viewer)THIS.hard_link.Obj).F_rmb_down)
          {THIS.Do.M_Close();return ;}
          ((C_Collage_viewer)THIS.hard_link.Obj.write).F_lmb_down = false;
          // By here, a left release with both buttons recorded down has already closed the form,
          // and F_lmb_down is cleared. The pointer and panel bounds read here feed the
          // scroll-strip test below. That test fires for a drag in the collage that ends in the
          // rightmost tenth of the panel, for example an x offset of 720 or more in an 800-wide
          // panel.
          AL4_object.Object_assign_hard(ref pt,THIS.Do.M_mouse().Obj);pt.Ref_dec_hard();
          AL4_object.Object_assign_hard(ref r_panel,((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Bounds().Obj);r_panel.Ref_dec_hard();
          // The additional collage gets the first chance at a left release, and only the first
          // branch below that applies acts. The F_rmb_down branch is reached only when F_lmb_down
          // was false, since a true pair already closed the form. That branch arms a close for the
          // next release.
          if(((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Mouse_up_handled())
          {return ;}
          else
          if(((C_Collage_viewer)THIS.hard_link.Obj).F_rmb_down)
          {((C_Collage_viewer)THIS.hard_link.Obj.write).F_close_on_mouse_up = true;return ;}
          else
          if(!((C_Collage_viewer)THIS.hard_link.Obj).F_Show_1 && ((C_Collage_viewer)THIS.hard_link.Obj).F_dragging && (((C_Geometry.St_point)pt.Obj).f_X-C_Geometry.M_Left(r_panel)>=((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width()*0.9))
          {THIS.Do.M_scroll_by_mouse();((C_Collage_viewer)THIS.hard_link.Obj.write).F_dragging = false;return ;}
          else
          if(((C_Collage_viewer)THIS.hard_link.Obj).F_Show_1 && !((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).F_Single_always)
          {if("".Equals(((C_Collage_viewer)THIS.hard_link.Obj).F_Current_dir))
            {return ;}
            ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Show_1 = false;((C_Collage_viewer)THIS.hard_link.Obj.write).F_need_cat = true;((C_Timer)((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_gif.Obj).Do.M_Set_active(false);((C_Collage_viewer)THIS.hard_link.Obj.write).F_auto_space = false;((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();
            // Reached only with a non-empty F_Current_dir. F_Viewing_dir defaults to
            // F_Current_dir, and the caption shows the program name, directory and file count. If
            // the current image lies outside the visible rectangle, the view scrolls to it. When
            // that image is shorter than the panel, the top is pulled up so the image sits at the
            // bottom edge: image top 3000, height 200 and a 600-pixel view give F_top_y 2600,
            // never below 0.
            if("".Equals(((C_Collage_viewer)THIS.hard_link.Obj).F_Viewing_dir))
            {((C_Collage_viewer)THIS.hard_link.Obj.write).F_Viewing_dir = ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_dir;}
            ((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Set_caption(((C_Collage_viewer)THIS.hard_link.Obj).F_Program_name+" - "+((C_Collage_viewer)THIS.hard_link.Obj).F_Viewing_dir+" [files:"+AL4_system.Str(((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count)+"]");AL4_object.Object_assign_hard(ref iii,THIS.Do.M_Current_image().Obj);iii.Ref_dec_hard();AL4_object.Object_assign_hard(ref r_view,C_Geometry.St_rect.New().Obj);AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r_view.Obj.write).f_Loc, C_Geometry.M_Pt(0,((C_Collage_viewer)THIS.hard_link.Obj).F_top_y).Obj);((C_Geometry.St_rect)r_view.Obj).f_Loc.Ref_dec_hard();((C_Geometry.St_rect)r_view.Obj.write).f_Width = C_Canvas.M_Points_to_pixels(((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width());((C_Geometry.St_rect)r_view.Obj.write).f_Height = C_Canvas.M_Points_to_pixels(((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height());if(!C_Geometry.M_Intersect(((C_Image)iii.Obj).F_Pos,r_view) && ((C_Geometry.St_rect)((C_Image)iii.Obj).F_Pos.Obj).f_Width>0)
            {((C_Collage_viewer)THIS.hard_link.Obj.write).F_top_y = C_Geometry.M_Top(((C_Image)iii.Obj).F_Pos);if(((C_Collage_viewer)THIS.hard_link.Obj).F_top_y>0 && ((C_Geometry.St_rect)((C_Image)iii.Obj).F_Pos.Obj).f_Height<((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height())
              {((C_Collage_viewer)THIS.hard_link.Obj.write).F_top_y = C_Sorting.M_Maximum_of_two_values(((C_Collage_viewer)THIS.hard_link.Obj).F_top_y-(C_Canvas.M_Points_to_pixels(((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height())-((C_Geometry.St_rect)((C_Image)iii.Obj).F_Pos.Obj).f_Height),0);}
              ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();}}
          else
          if(THIS.Do.M_select_by_mouse())
          {AL4_object.Object_assign_hard(ref iii,THIS.Do.M_Current_image().Obj);iii.Ref_dec_hard();THIS.Do.M_show_image_caption(iii);((C_Collage_viewer)THIS.hard_link.Obj.write).F_Show_1 = true;((C_Collage_viewer)THIS.hard_link.Obj.write).F_scale = 1;((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();
            // A click on an image in the collage opens it in single-image view at scale 1. Only
            // images with more than one frame start the animation timer, with an interval from
            // M_Max1 of the GIF duration and 20; single-frame images do not start it.
            if(((C_Gif)((C_Image)iii.Obj).F_Gif.Obj).Do.M_Count()>1)
            {i_interval = C_Sorting.M_Max1(((C_Gif)((C_Image)iii.Obj).F_Gif.Obj).Do.M_Duration(),20);((C_Timer)((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_gif.Obj).Do.M_Set_interval(i_interval);((C_Timer)((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_gif.Obj).Do.M_Set_active(true);}  }
          else
          if("".Equals(((C_Collage_viewer)THIS.hard_link.Obj).F_Current_dir))
          {if(!((C_Dialog_file)((C_Collage_viewer)THIS.hard_link.Obj).F_Dialog_open.Obj).Do.M_Select_file())
            {return ;}
            // With no directory loaded and nothing selected, a left click opens the file dialog.
            // Cancelling the dialog leaves the state unchanged.
            THIS.Do.M_open_file(((C_Dialog_file)((C_Collage_viewer)THIS.hard_link.Obj).F_Dialog_open.Obj).F_Filename);return ;}
          ((C_Collage_viewer)THIS.hard_link.Obj.write).F_dragging = false;}
      // This test is not chained to the left-button branch; a left release that gets this far
      // skips it because the button is not 2. A right release with both buttons recorded down
      // closes the form, just as the left chord does.
      if(THIS.Do.M_mouse_button()==2)
          {if(((C_Collage_viewer)THIS.hard_link.Obj).F_lmb_down && ((C_Collage_viewer)THIS.hard_link.Obj).F_rmb_down)
          {THIS.Do.M_Close();return ;}
          ((C_Collage_viewer)THIS.hard_link.Obj.write).F_rmb_down = false;
          // F_ignore_rmb_up swallows exactly one right release and is cleared as it is used,
          // before dragging or the menu are touched.
          if(((C_Collage_viewer)THIS.hard_link.Obj).F_ignore_rmb_up)
          {((C_Collage_viewer)THIS.hard_link.Obj.write).F_ignore_rmb_up = false;return ;}
          ((C_Collage_viewer)THIS.hard_link.Obj.write).F_dragging = false;
          // If the left button is still recorded down, this right release closes the form, calling
          // M_Close before an M_Process run limited to 200. Otherwise, unless b_handled, a context
          // menu opens: the single-image menu when F_Show_1 is set, or else the collage menu with
          // refresh. The text before each colon is the alias that M_menu_item later reads.
          // Captions come from Localize_str at fixed offsets from
          // First_localize_item_C_Collage_viewer, so the string table order must match these
          // offsets.
          if(((C_Collage_viewer)THIS.hard_link.Obj).F_lmb_down)
          {((C_Collage_viewer)THIS.hard_link.Obj.write).F_closing = true;((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();((C_Collage_viewer)THIS.hard_link.Obj.write).F_closed_form = true;THIS.Do.M_Close();{var n__2=AL4_system.limit_by_time(200,0);try{try{THIS.Do.M_Process();}catch(E_Limit_exceeded _3) {if(_3.id!=n__2){throw ;}}}finally{AL4_system.dismiss_limit(n__2);}}return ;}else
            {if(!b_handled)
            {if(((C_Collage_viewer)THIS.hard_link.Obj).F_Show_1)
            {THIS.Do.M_popup_menu(AL4_system.Localize_str[1+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"\r\n"+"("+"\r\n"+"SCALE_I:"+AL4_system.Localize_str[2+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"\t"+"+,"+AL4_system.Localize_str[3+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"\r\n"+"SCALE_D:"+AL4_system.Localize_str[4+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"\t"+"-,"+AL4_system.Localize_str[5+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"\r\n"+"SCALE_R:"+AL4_system.Localize_str[6+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"\t"+"1"+"\r\n"+")"+"\r\n"+"INVERSE:"+AL4_system.Localize_str[7+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"\t"+"I"+"\r\n"+"ROTATEL:"+AL4_system.Localize_str[8+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"\t"+AL4_system.Localize_str[9+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"\r\n"+"ROTATER:"+AL4_system.Localize_str[10+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"\t"+AL4_system.Localize_str[11+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"\r\n"+"FLIP_X:"+AL4_system.Localize_str[12+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"\t"+"Shift+"+AL4_system.Localize_str[13+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"\r\n"+"FLIP_Y:"+AL4_system.Localize_str[14+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"\t"+"Shift+"+AL4_system.Localize_str[15+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"\r\n"+"-"+"\r\n"+"ALPHA+:"+AL4_system.Localize_str[16+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"\t"+"Alt+"+AL4_system.Localize_str[17+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"\r\n"+"ALPHA-:"+AL4_system.Localize_str[18+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"\t"+"Alt+"+AL4_system.Localize_str[19+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"\r\n"+((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Menu_1()+"\r\n"+"-"+"\r\n"+"LANG:"+AL4_system.Localize_str[20+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"..."+"\r\n"+"("+"\r\n"+C_Collage_viewer.M_list_of_languages()+"\r\n"+")"+"\r\n"+"EXIT:"+AL4_system.Localize_str[21+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"\t"+AL4_system.Localize_str[22+C_Collage_viewer.First_localize_item_C_Collage_viewer]);}else
                                                                                                                                                                                                                                                                                                                                                                                                  {THIS.Do.M_popup_menu("REFRESH:"+AL4_system.Localize_str[23+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"\t"+"F5"+"\r\n"+((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Menu_2()+"\r\n"+"LANG:"+AL4_system.Localize_str[24+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"..."+"\r\n"+"("+"\r\n"+C_Collage_viewer.M_list_of_languages()+"\r\n"+")"+"\r\n"+"EXIT:"+AL4_system.Localize_str[25+C_Collage_viewer.First_localize_item_C_Collage_viewer]+"\t"+AL4_system.Localize_str[26+C_Collage_viewer.First_localize_item_C_Collage_viewer]);}}}return ;}}
    }catch(TooDeepRecursionException _1){AL4_system.Any_exception(_1);if(AL4_system.Recursion_counter>1){throw ;}else{return ;}}finally{AL4_system.Recursion_counter--;pt.Discard_struct();r_panel.Discard_struct();iii.Ref_dec_hard();r_view.Discard_struct();}}}
  }
}
