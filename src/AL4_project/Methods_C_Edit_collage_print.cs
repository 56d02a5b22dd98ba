/*
 * Drives a collage print editor form: it builds a paint box and a column of buttons, keeps a list
 * of image cards (each with an id, a weakly linked image and a position rectangle) and a list of
 * selected card indices, and lets the user place, select, drag, resize, rotate, flip, restack,
 * align and delete cards. Mouse, key, wheel, button and menu handlers all edit the same card and
 * selection lists and then invalidate the paint box. The paint handler redraws every card at the
 * current zoom. Mouse-down records the snapshots that mouse-move works from, and mouse-up clears
 * that pointer state.
 */
using AL4;
using System;
using System.Collections.Generic;
using System.Linq;
using static AL4.AL4_system;
using static AL4.AL4_object;
//0v
namespace AL4_project
{
  //1
  //2
  //3
  public class Methods_C_Edit_collage_print : Methods_C_Form_common
  {
    /// <summary>
    /// Returns the edited form object, or the class's NoneObj placeholder when This_obj is null, so
    /// callers get the placeholder instead of a null reference. The method bodies below mostly
    /// reach the form's fields through THIS.hard_link.Obj cast to C_Edit_collage_print, and call
    /// the form's methods through THIS.Do.
    /// </summary>
    public C_Edit_collage_print THIS
    {
      get
      {
        if (This_obj == null)
          return C_Edit_collage_print.NoneObj_C_Edit_collage_print;
        return (C_Edit_collage_print)This_obj;
      }
    }
    //R
    //Z
    public Methods_C_Edit_collage_print(C_Edit_collage_print obj_this)
    {
      // Binds these methods to one form instance. Every handler below reads and writes that
      // instance's fields. Without this binding, THIS falls back to the placeholder object.
      This_obj = obj_this;
    }
    //E
    //F
    	//No explicitly defined instance variables.
    //I
    public Methods_C_Edit_collage_print() { }
    /// <summary>
    /// Empty hook. CONSTRUCT calls it after the base construction and the depth check, but before
    /// any control is created. An override can prepare state here before the paint box and buttons
    /// exist.
    /// </summary>
    public virtual void M_before_CONSTRUCT()
    {
    }
    /// <summary>
    /// Builds the form's content in a fixed sequence. First comes an unnamed column and the paint
    /// box. Then a column named COL_BUTTONS with six buttons and a timer. Then the size and the
    /// caption are set, and finally the M_after_CONSTRUCT hook runs. The two size structures are
    /// discarded in finally on every exit.
    /// </summary>
    public override void CONSTRUCT()
    {
      base.CONSTRUCT();
      // This depth guard is shared by every overridden handler in this file. A call nested deeper
      // than Max_recursion_deep throws before the counter moves. Otherwise the counter is raised
      // here and lowered in finally. In the catch blocks the error goes to Any_exception and is
      // rethrown only from a nested call (counter above 1). The outermost call swallows it and
      // returns.
      if (Recursion_counter > Max_recursion_deep)
        throw new TooDeepRecursionException();
      Recursion_counter++;
      //D
      //Q
      Ref_obj __St_sizes_col = C_Form.St_sizes_col.New();
      // Each column gets its own size structure, and both are discarded in finally whichever way
      // CONSTRUCT leaves.
      Ref_obj __St_sizes_col2 = C_Form.St_sizes_col.New();
      //T
      try
      {
        //S
        THIS.Do.M_before_CONSTRUCT();
        // Replaces the fresh size structure with the default sizes. Pairing Object_assign_hard of
        // a freshly returned value with a Ref_dec_hard on the target is the pattern used
        // throughout this file. Keep the two calls together when editing.
        Object_assign_hard(ref __St_sizes_col, C_Form.M_DEFAULT_SIZES().Obj);
        __St_sizes_col.Ref_dec_hard();
        THIS.Do.M_new_column("", (byte)0, __St_sizes_col);
        // Creates the paint box under alias PBOX and anchors it at the bottom. M_paint switches on
        // that same alias to draw the cards. All mouse coordinate conversions below are measured
        // against this box's bounds and visible area.
        Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox, C_Paintbox.M_New_paintbox(THIS.hard_link, "PBOX", "VH").Obj);
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.Ref_dec_hard();
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Set_anchor_bottom(true);
        Object_assign_hard(ref __St_sizes_col2, C_Form.M_DEFAULT_SIZES().Obj);
        __St_sizes_col2.Ref_dec_hard();
        // The second column is named COL_BUTTONS. The six buttons and the timer are created after
        // it is opened.
        THIS.Do.M_new_column("COL_BUTTONS", (byte)4, __St_sizes_col2);
        // Captions come from consecutive localized strings starting at
        // First_localize_item_C_Edit_collage_print. Offsets 0 to 5 are the six buttons, offset 6
        // is the form caption, and offsets 7 to 41 are the menu texts built in M_click. The
        // offsets are positional, so the string table and these indices must stay in step.
        Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Zoom, C_Button.M_New_button(THIS.hard_link, "B_ZOOM", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print]).Obj);
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Zoom.Ref_dec_hard();
        // B_SELECT, B_SELECTION and B_PRINT are the only buttons added to F_grayable. M_disabled
        // has a case for each of these three aliases and none for the other buttons.
        Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Select, C_Button.M_New_button(THIS.hard_link, "B_SELECT", Localize_str[1L + C_Edit_collage_print.First_localize_item_C_Edit_collage_print]).Obj);
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_grayable.Add(((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Select);
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Select.Ref_dec_hard();
        Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Selection, C_Button.M_New_button(THIS.hard_link, "B_SELECTION", Localize_str[2L + C_Edit_collage_print.First_localize_item_C_Edit_collage_print]).Obj);
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_grayable.Add(((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Selection);
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Selection.Ref_dec_hard();
        Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Add_text, C_Button.M_New_button(THIS.hard_link, "B_ADD_TEXT", Localize_str[3L + C_Edit_collage_print.First_localize_item_C_Edit_collage_print]).Obj);
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Add_text.Ref_dec_hard();
        Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Print, C_Button.M_New_button(THIS.hard_link, "B_PRINT", Localize_str[4L + C_Edit_collage_print.First_localize_item_C_Edit_collage_print]).Obj);
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_grayable.Add(((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Print);
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Print.Ref_dec_hard();
        // Creates a timer under alias TIMER_PRESS_P with interval argument 100, and sets it
        // inactive right away. Key-down code 80 activates it. M_timer deactivates it before
        // clicking B_PRINT, so each activation fires once.
        Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Timer_press_P, C_Timer.M_New_timer(THIS.hard_link, "TIMER_PRESS_P", 100L).Obj);
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_Timer_press_P.Ref_dec_hard();
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_Timer_press_P.As_C_Timer.Do.M_Set_active(false);
        Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Save, C_Button.M_New_button(THIS.hard_link, "B_SAVE", Localize_str[5L + C_Edit_collage_print.First_localize_item_C_Edit_collage_print]).Obj);
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Save.Ref_dec_hard();
        // Sets the form to 600 by 600. The caption is set next, and M_Update_caption later appends
        // the card count to it.
        THIS.Do.M_Set_size(600.0, 600.0, (byte)0);
        THIS.Do.M_Set_caption(Localize_str[6L + C_Edit_collage_print.First_localize_item_C_Edit_collage_print]);
        // The after-construct hook runs last, once every control and the caption exist. It is
        // skipped when an exception is caught above.
        THIS.Do.M_after_CONSTRUCT();
      }
      //OO
      catch (System.OutOfMemoryException e)
      {
        //E
        Any_exception(e);
        // At top level the out-of-memory error is reported and not rethrown. CONSTRUCT then
        // returns normally even though the remaining controls were not created.
        if (Recursion_counter > 1L)
          throw;
        return;
      }
      catch (TooDeepRecursionException e)
      {
        //E
        Any_exception(e);
        if (Recursion_counter > 1L)
          throw;
        return;
      }
      finally
      {
        // Lowering the counter in finally keeps it balanced on every exit, including the returns
        // from the catch blocks.
        Recursion_counter--;
        //C
        __St_sizes_col.Discard_struct();
        __St_sizes_col2.Discard_struct();
      }
    }
    /// <summary>
    /// Empty hook, called as the last step of a CONSTRUCT that reached the end of its try block.
    /// </summary>
    public virtual void M_after_CONSTRUCT()
    {
    }
    /// <summary>
    /// Handles a close request by hiding the form and answering 1. Only the too-deep-recursion path
    /// at top level answers 0.
    /// </summary>
    public override byte M_closing()
    {
      if (Recursion_counter > Max_recursion_deep)
        throw new TooDeepRecursionException();
      Recursion_counter++;
      byte RESULT = 0;
      try
      {
        // RESULT is set before M_Hide, so 1 is returned once hiding completes. A
        // TooDeepRecursionException raised inside M_Hide is reported, and 0 is returned at top
        // level instead.
        RESULT = 1;
        THIS.Do.M_Hide();
        return RESULT;
      }
      //OO
      catch (TooDeepRecursionException e)
      {
        //E
        Any_exception(e);
        if (Recursion_counter > 1L)
          throw;
        return 0;
      }
      finally
      {
        Recursion_counter--;
      }
    }
    /// <summary>
    /// Adds an image as a new card and picks its place. For each existing card it proposes a slot
    /// just right of that card, with the tops aligned. Among slots that fit within the paint box
    /// width at the current zoom and overlap no card, it keeps the one nearest the origin. If no
    /// slot qualifies, the card goes right of the largest right edge, or below the largest bottom
    /// edge when it would be too wide there. The new card becomes the only selection.
    /// </summary>
    public virtual void M_Add_image(Ref_obj X_Im)
    {
      // __X and __Y end up as the largest right and bottom edges over all cards. They are used
      // only by the fallback placement.
      double __X = 0.0;
      double __Y = 0.0;
      // __must_set tells whether any candidate slot has been accepted yet. __best_pt holds that
      // slot's top-left.
      bool __must_set = false;
      Ref_obj __best_pt = C_Geometry.St_point.New();
      long __i = 0L;
      Ref_obj __c = C_Geometry.St_rect.New();
      Ref_obj __cc = C_Geometry.St_rect.New();
      bool __ok = false;
      long __j = 0L;
      Ref_obj __p1 = C_Geometry.St_point.New();
      Ref_obj __p2 = C_Geometry.St_point.New();
      Ref_obj __r = C_Geometry.St_rect.New();
      Ref_obj __a = C_Edit_collage_print.St_card.New();
      try
      {
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_All_im.Add(X_Im);
        // The image is added to F_All_im, and M_Provide_size is called on it before its F_Width
        // and F_Height are read. Those values size both the candidate slots and the new card.
        X_Im.As_C_Image.Do.M_Provide_size(0.0, 0.0);
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_total_id = ((C_Edit_collage_print)THIS.hard_link.Obj).F_total_id + 1L;
        // Seeds the extents from card 0 before the loop. The loop visits card 0 again, so the seed
        // matters only as the starting value of each maximum.
        __X = C_Geometry.M_Right(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(0L).As_C_Edit_collage_print_St_card.f_Position);
        __Y = C_Geometry.M_Bottom(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(0L).As_C_Edit_collage_print_St_card.f_Position);
        __must_set = false;
        Object_assign_hard(ref __best_pt, C_Geometry.St_point.New().Obj);
        // Each existing card raises the extents and proposes one candidate slot for the new image.
        for (__i = 0L; __i < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __i++)
        {
          __X = C_Sorting.M_Maximum_of_two_values(__X, C_Geometry.M_Right(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position));
          __Y = C_Sorting.M_Maximum_of_two_values(__Y, C_Geometry.M_Bottom(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position));
          Object_assign_hard(ref __cc, C_Geometry.St_rect.New().Obj);
          // The candidate's top-left is the current card's right-top corner, and its size is the
          // new image's pixel size converted to points. Example: a card at (0,0) that is 100 wide
          // proposes a slot at (100,0).
          Object_assign_hard(ref __cc.As_C_Geometry_St_rect.f_Loc, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position), C_Geometry.M_Top(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position)).Obj);
          __cc.As_C_Geometry_St_rect.f_Loc.Ref_dec_hard();
          __cc.As_C_Geometry_St_rect.f_Width = C_Canvas.M_Pixels_to_points(X_Im.As_C_Image.F_Width);
          __cc.As_C_Geometry_St_rect.f_Height = C_Canvas.M_Pixels_to_points(X_Im.As_C_Image.F_Height);
          // The candidate is shrunk by one unit on every side before the overlap test. A slot that
          // merely touches a neighbour's edge is then not counted as overlapping, and every
          // candidate touches its own source card this way.
          Object_assign_hard(ref __c, C_Geometry.M_Inflate(__cc, -1.0, -1.0).Obj);
          __c.Ref_dec_hard();
          // Only candidates whose right edge, multiplied by F_scale, stays within the paint box
          // width are considered. Example: a right edge of 300 at scale 2 gives 600, which is
          // rejected when the box is 500 wide.
          if (!(C_Geometry.M_Right(__c) * ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale > ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Width()))
          {
            __ok = false;
            // __ok turns true as soon as the shrunk candidate intersects any card, and that
            // candidate is then dropped.
            for (__j = 0L; __j < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __j++)
            {
              if (C_Geometry.M_Intersect(__c, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__j).As_C_Edit_collage_print_St_card.f_Position))
              {
                __ok = true;
                break;
              }
            }
            if (!__ok)
            {
              Object_assign_hard(ref __p1, C_Geometry.M_Pt(0.0, 0.0).Obj);
              __p1.Ref_dec_hard();
              Object_assign_hard(ref __p2, C_Geometry.M_Pt(0.0, 0.0).Obj);
              __p2.Ref_dec_hard();
              // Both reference points are the origin. This test therefore keeps whichever
              // candidate's top-left lies nearer (0,0) than the current best. The first acceptable
              // candidate is always taken, because __must_set is still false at that point.
              if (__must_set && C_Geometry.M_Distance(__p1, __best_pt) > C_Geometry.M_Distance(__p2, __c.As_C_Geometry_St_rect.f_Loc) || !__must_set)
              {
                // Inflating by one again undoes the earlier shrink, so the stored point is the
                // candidate's unshrunk top-left, the source card's right-top corner. A clone of
                // that point is what __best_pt keeps.
                Object_assign_hard(ref __r, C_Geometry.M_Inflate(__c, 1.0, 1.0).Obj);
                __r.Ref_dec_hard();
                Object_assign_hard(ref __best_pt, __r.As_C_Geometry_St_rect.f_Loc.As_AL4_Structure_any.Clone().Obj);
                __best_pt.Ref_dec_hard();
                __must_set = true;
              }
            }
          }
        }
        // Builds the new card in a local structure and then appends a clone of it to F_Cards. The
        // local structure is discarded in finally.
        Object_assign_hard(ref __a, C_Edit_collage_print.St_card.New().Obj);
        // The card's id is the freshly incremented F_total_id, so ids rise with each added image.
        // The stacking operations use these ids to find cards again after swapping them.
        __a.As_C_Edit_collage_print_St_card.f_Id = ((C_Edit_collage_print)THIS.hard_link.Obj).F_total_id;
        // The card links its image weakly. The image itself was appended to F_All_im at the start
        // of this method.
        Object_assign_weak(ref __a.As_C_Edit_collage_print_St_card.f_Image_, X_Im.Obj);
        Object_assign_hard(ref __a.As_C_Edit_collage_print_St_card.f_Position, C_Geometry.St_rect.New().Obj);
        __a.As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Width = C_Canvas.M_Pixels_to_points(X_Im.As_C_Image.F_Width);
        __a.As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Height = C_Canvas.M_Pixels_to_points(X_Im.As_C_Image.F_Height);
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Add(__a.As_AL4_Structure_any.Clone());
        // Places the appended card, addressed as the last element of F_Cards. It uses the best
        // slot when one was found. Otherwise it is placed below all cards when __X plus its right
        // edge passes the paint box width, and to the right of all cards when it does not.
        // Example: __X is 400, the card's right edge is 150 and the box is 500 wide; 550 exceeds
        // 500, so f_Y becomes __Y.
        if (__must_set)
        {
          Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count - 1).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc, __best_pt.As_AL4_Structure_any.Clone().Obj);
          ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count - 1).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc.Ref_dec_hard();
        }
        else if (__X + C_Geometry.M_Right(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count - 1).As_C_Edit_collage_print_St_card.f_Position) > ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Width())
        {
          ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count - 1).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_Y = __Y;
        }
        else
        {
          ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count - 1).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_X = __X;
        }
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Clear();
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Add(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count - 1L);
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
        // The new card has become the sole selection and a repaint is queued; the caption count is
        // rewritten to include it.
        THIS.Do.M_Update_caption();
      }
      //OO
      catch (System.OutOfMemoryException e)
      {
        //E
        Any_exception(e);
        // The out-of-memory error is reported. This method does not raise Recursion_counter
        // itself, so the rethrow test reads the depth left by whatever called it.
        if (Recursion_counter > 1L)
          throw;
        return;
      }
      finally
      {
        //C
        __best_pt.Discard_struct();
        __c.Discard_struct();
        __cc.Discard_struct();
        __p1.Discard_struct();
        __p2.Discard_struct();
        __r.Discard_struct();
        __a.Discard_struct();
      }
    }
    /// <summary>
    /// Rewrites the caption as its base text followed by the card count in brackets. Text from the
    /// first '[' onward is cut off and the remainder trimmed, then ' [n]' is appended when there
    /// are cards. Example: 'Collage [3]' becomes 'Collage [5]' with five cards, and plain 'Collage'
    /// with none. A base caption that itself contains '[' is also cut at that bracket.
    /// </summary>
    public virtual void M_Update_caption()
    {
      string __caption = "";
      __caption = THIS.Do.M_Caption();
      if ("[".Length > 0 && __caption.IndexOf("[") >= 0)
      {
        __caption = C_String_functions.M_Trim(Substring(__caption, 0L, __caption.IndexOf("[") - 1L));
      }
      if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count > 0)
      {
        __caption = __caption + " [" + Str(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count) + "]";
      }
      THIS.Do.M_Set_caption(__caption);
    }
    /// <summary>
    /// Button handler. It maps the sender alias to a choice number, testing the first character and
    /// then the full string, and acts on that choice. Zoom, Select and Selection open popup menus
    /// whose item aliases are handled later by M_menu_item. Print opens the print dialog, and Add
    /// text and Save show the not-implemented message. An unlisted alias leaves the choice at -1,
    /// so nothing happens.
    /// </summary>
    public override void M_click()
    {
      if (Recursion_counter > Max_recursion_deep)
        throw new TooDeepRecursionException();
      Recursion_counter++;
      //D
      try
      {
        int __choice = -1;
        string __alias = THIS.Do.M_sender_alias();
        // FirstOrDefault gives the null character for an empty alias, and that character matches
        // no case.
        switch (__alias.FirstOrDefault())
        {
          //SC
          case 'B':
            if (__alias == "B_ZOOM")	//EQ
              __choice = 0;
            else if (__alias == "B_SELECT")	//EQ
              __choice = 1;
            else if (__alias == "B_SELECTION")	//EQ
              __choice = 2;
            else if (__alias == "B_ADD_TEXT")	//EQ
              __choice = 3;
            else if (__alias == "B_PRINT")	//EQ
              __choice = 4;
            else if (__alias == "B_SAVE")	//EQ
              __choice = 5;
            break;
            //CSE
        }
        //E
        switch (__choice)
        {
          //SC
          case 0:
            // Zoom menu: aliases SCALE_UP, SCALE_DN and SCALE_RESET, which M_menu_item maps to
            // choices 5, 6 and 7. Each M_Hotkey pairs an item with a shortcut string.
            THIS.Do.M_popup_menu(C_Menu.M_Hotkey(C_Menu.M_Item("SCALE_UP", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 7L]), Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 8L]) + C_Menu.M_Hotkey(C_Menu.M_Item("SCALE_DN", "ZoomOut"), Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 9L]) + C_Menu.M_Separator() + C_Menu.M_Hotkey(C_Menu.M_Item("SCALE_RESET", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 10L]), "1"));
            break;
          case 1:
            // Selection menu: SEL_ALL, SEL_INV and SEL_RESET, then GO_NEXT and GO_PREV after a
            // separator. M_key_down performs the same next and previous stepping for some of its
            // key codes.
            THIS.Do.M_popup_menu(C_Menu.M_Hotkey(C_Menu.M_Item("SEL_ALL", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 11L]), "CTRL+A") + C_Menu.M_Hotkey(C_Menu.M_Item("SEL_INV", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 12L]), "CTRL+I") + C_Menu.M_Item("SEL_RESET", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 13L]) + C_Menu.M_Separator() + C_Menu.M_Hotkey(C_Menu.M_Item("GO_NEXT", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 14L]), "]") + C_Menu.M_Hotkey(C_Menu.M_Item("GO_PREV", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 15L]), "["));
            break;
          case 2:
            // Menu for the selected cards: DUP and DEL, then four groups for rotation, flipping,
            // stacking order and alignment. Each group is headed by an item with an empty alias
            // and bracketed by M_Begin and M_End. Choosing an empty-alias item falls through
            // M_menu_item's switch with no action.
            THIS.Do.M_popup_menu(C_Menu.M_Item("DUP", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 16L]) + C_Menu.M_Hotkey(C_Menu.M_Item("DEL", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 17L]), "DELETE") + C_Menu.M_Item("", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 18L]) + C_Menu.M_Begin() + C_Menu.M_Hotkey(C_Menu.M_Item("ROT_LEFT", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 19L]), Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 20L]) + C_Menu.M_Hotkey(C_Menu.M_Item("ROT_RIGHT", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 21L]), Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 22L]) + C_Menu.M_Hotkey(C_Menu.M_Item("ROT_ANGLE", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 23L]), "Ctrl+R") + C_Menu.M_End() + C_Menu.M_Item("", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 24L]) + C_Menu.M_Begin() + C_Menu.M_Hotkey(C_Menu.M_Item("FLIP_HOR", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 25L]), "H") + C_Menu.M_Hotkey(C_Menu.M_Item("FLIP_VERT", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 26L]), "V") + C_Menu.M_End() + C_Menu.M_Item("", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 27L]) + C_Menu.M_Begin() + C_Menu.M_Hotkey(C_Menu.M_Item("Z_TOP", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 28L]), Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 29L]) + C_Menu.M_Hotkey(C_Menu.M_Item("Z_UP", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 30L]), Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 31L]) + C_Menu.M_Hotkey(C_Menu.M_Item("Z_DOWN", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 32L]), Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 33L]) + C_Menu.M_Hotkey(C_Menu.M_Item("Z_BOTTOM", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 34L]), Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 35L]) + C_Menu.M_End() + C_Menu.M_Item("", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 36L]) + C_Menu.M_Begin() + C_Menu.M_Hotkey(C_Menu.M_Item("ALIGN_LEFT", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 37L]), "{") + C_Menu.M_Hotkey(C_Menu.M_Item("ALIGN_RIGHT", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 38L]), "}") + C_Menu.M_Hotkey(C_Menu.M_Item("ALIGN_TOP", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 39L]), "^") + C_Menu.M_Hotkey(C_Menu.M_Item("ALIGN_BOTTOM", Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 40L]), Localize_str[C_Edit_collage_print.First_localize_item_C_Edit_collage_print + 41L]) + C_Menu.M_End());
            break;
          case 3:
            // Add text has no implementation and shares the placeholder message with Save.
            THIS.Do.M_not_implemented();
            break;
          case 4:
            // The print dialog is created on the first Print click. It gets weak links to this
            // form's screen and to this form, is constructed, and is kept in F_Print_dialog. Every
            // click, the first included, then shows that same dialog modally, passing this form.
            if (Is_none(((C_Edit_collage_print)THIS.hard_link.Obj).F_Print_dialog))
            {
              Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Print_dialog, C_Print_dialog.New().Obj);
              Object_assign_weak(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Print_dialog.As_C_Print_dialog.F_Screen_, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Screen_.Obj);
              Object_assign_weak(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Print_dialog.As_C_Print_dialog.F_Edit_, THIS.hard_link.Obj);
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Print_dialog.As_C_Print_dialog.Do.CONSTRUCT();
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_Print_dialog.As_C_Print_dialog.Do.M_Show_modal(THIS.hard_link);
            break;
          case 5:
            THIS.Do.M_not_implemented();
            break;
            //CSE
        }
      }
      //OO
      catch (TooDeepRecursionException e)
      {
        //E
        Any_exception(e);
        if (Recursion_counter > 1L)
          throw;
        return;
      }
      finally
      {
        Recursion_counter--;
      }
    }
    /// <summary>
    /// Menu dispatcher. It reads the chosen alias from F_menu_alias, turns it into a choice number
    /// by first letter and full string, and applies it to F_Cards and F_Selected. The stacking
    /// cases remember the selected cards by f_Id, because F_Selected indices go stale once cards
    /// are swapped, and rebuild F_Selected from those ids afterwards. M_Any_change runs after every
    /// alias, known or not.
    /// </summary>
    public override void M_menu_item()
    {
      // Temporary lists backing the FixAInt views handed to C_Sorting. They are cleared before
      // each reuse in the delete loop and released in finally.
      List<ArrayAny> ___temp_lists = ArrayAny.allocate_list_temps();
      //D
      if (Recursion_counter > Max_recursion_deep)
        throw new TooDeepRecursionException();
      Recursion_counter++;
      long __i = 0L;
      long __last_selected = 0L;
      long __next = 0L;
      long __prev = 0L;
      long __max_index = 0L;
      long __dest = 0L;
      long __j = 0L;
      // __im and __old_bitmap start as hard links to the None placeholders and are released with
      // Ref_dec_hard in finally. The rectangle locals, by contrast, are discarded as structures.
      Ref_obj __im = C_Image.NoneObj_C_Image.hard_link;
      Ref_obj __old_position = C_Geometry.St_rect.New();
      Ref_obj __old_bitmap = C_Bitmap.NoneObj_C_Bitmap.hard_link;
      long __card = 0L;
      Ref_obj __dest_l = C_Geometry.St_rect.New();
      Ref_obj __src_l = C_Geometry.St_rect.New();
      Ref_obj __dest_r = C_Geometry.St_rect.New();
      Ref_obj __src_r = C_Geometry.St_rect.New();
      Ref_obj __dest_h = C_Geometry.St_rect.New();
      Ref_obj __src_h = C_Geometry.St_rect.New();
      Ref_obj __dest_v = C_Geometry.St_rect.New();
      Ref_obj __src_v = C_Geometry.St_rect.New();
      // __ids collects the f_Id values of the selected cards for the stacking cases, and is
      // cleared in finally.
      DynAInt __ids = new DynAInt();
      try
      {
        long __choice = -1L;
        string __alias = ((C_Edit_collage_print)THIS.hard_link.Obj).F_menu_alias;
        switch (__alias.FirstOrDefault())
        {
          //SC
          case 'S':
            if (__alias == "SEL_ALL")	//EQ
              __choice = 0;
            else if (__alias == "SEL_INV")	//EQ
              __choice = 1;
            else if (__alias == "SEL_RESET")	//EQ
              __choice = 2;
            else if (__alias == "SCALE_UP")	//EQ
              __choice = 5;
            else if (__alias == "SCALE_DN")	//EQ
              __choice = 6;
            else if (__alias == "SCALE_RESET")	//EQ
              __choice = 7;
            break;
          case 'G':
            if (__alias == "GO_NEXT")	//EQ
              __choice = 3;
            else if (__alias == "GO_PREV")	//EQ
              __choice = 4;
            break;
          case 'D':
            if (__alias == "DUP")	//EQ
              __choice = 8;
            else if (__alias == "DEL")	//EQ
              __choice = 9;
            break;
          case 'R':
            if (__alias == "ROT_LEFT")	//EQ
              __choice = 10;
            else if (__alias == "ROT_RIGHT")	//EQ
              __choice = 11;
            else if (__alias == "ROT_ANGLE")	//EQ
              __choice = 12;
            break;
          case 'F':
            if (__alias == "FLIP_HOR")	//EQ
              __choice = 13;
            else if (__alias == "FLIP_VERT")	//EQ
              __choice = 14;
            break;
          case 'Z':
            if (__alias == "Z_TOP")	//EQ
              __choice = 15;
            else if (__alias == "Z_UP")	//EQ
              __choice = 16;
            else if (__alias == "Z_DOWN")	//EQ
              __choice = 17;
            else if (__alias == "Z_BOTTOM")	//EQ
              __choice = 18;
            break;
          case 'A':
            if (__alias == "ALIGN_LEFT")	//EQ
              __choice = 19;
            else if (__alias == "ALIGN_RIGHT")	//EQ
              __choice = 20;
            else if (__alias == "ALIGN_TOP")	//EQ
              __choice = 21;
            else if (__alias == "ALIGN_BOTTOM")	//EQ
              __choice = 22;
            break;
          // Aliases starting with B, C or E are recognised as letters but set no choice. Like any
          // other unmatched alias, they do nothing beyond M_Any_change.
          case 'B':
            break;
          case 'C':
            break;
          case 'E':
            break;
          default:
            //CSNE
            break;
        }
        //E
        switch (__choice)
        {
          //SC
          case 0L:
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Clear();
            // Select-all rebuilds F_Selected as 0 through Count-1 in order, so the list holds no
            // duplicates.
            for (__i = 0L; __i < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __i++)
            {
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Add(__i);
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          case 1L:
            // Inverting first appends every unselected index after the current entries. It then
            // deletes the original entries, from the last one down to position 0, so what remains
            // is the complement. Example: with 4 cards and Selected [1,3], appending 0 and 2 gives
            // [1,3,0,2]. Deleting positions 1 and 0 leaves [0,2].
            __last_selected = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count - 1L;
            for (__i = 0L; __i < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __i++)
            {
              if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.IndexOf(__i) < 0)
              {
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Add(__i);
              }
            }
            for (__i = __last_selected; __i > -1L; __i--)
            {
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Delete(__i);
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          // Clearing the selection needs only a repaint.
          case 2L:
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Clear();
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          case 3L:
            // Next card: the largest selected index plus one, wrapping to 0 past the last card.
            // The selection is replaced by that single index. Example: with 5 cards and Selected
            // [1,4], the result is 5, which wraps to 0.
            __next = C_Sorting.M_Index_of_max1(FixAInt.new_FixAInt(___temp_lists, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected, 0L, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count - 1L));
            __next = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__next) + 1L;
            if (__next >= ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count)
            {
              __next = 0L;
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Clear();
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Add(__next);
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          case 4L:
            // Previous card: the smallest selected index minus one, wrapping to the last card when
            // that falls below 0. Example: with 5 cards and Selected [0,2], the result is -1,
            // which wraps to 4.
            __prev = C_Sorting.M_Index_of_min1(FixAInt.new_FixAInt(___temp_lists, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected, 0L, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count - 1L));
            __prev = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__prev) - 1L;
            if (__prev < 0L)
            {
              __prev = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count - 1L;
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Clear();
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Add(__prev);
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          case 5L:
            // Zoom in multiplies F_scale by 1.1 and stops growing once the scale reaches 100. The
            // key and wheel handlers repeat this rule. Example: 1.0 becomes 1.1, then 1.21.
            if (((C_Edit_collage_print)THIS.hard_link.Obj).F_scale < 100.0)
            {
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale = ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale * 1.1;
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          case 6L:
            // Zoom out divides F_scale by 1.1 only while it is above 0.01. It therefore stops at
            // most one step below 0.01, and many coordinate conversions in this file divide by
            // that value.
            if (((C_Edit_collage_print)THIS.hard_link.Obj).F_scale > 0.01)
            {
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale = Safe_div(((C_Edit_collage_print)THIS.hard_link.Obj).F_scale, 1.1);
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          // Reset returns F_scale to 1, so the canvas is drawn unscaled.
          case 7L:
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale = 1.0;
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          // Duplicate has no implementation and shows only the message.
          case 8L:
            THIS.Do.M_not_implemented();
            break;
          case 9L:
            // Deletes every selected card. Each pass removes the selected card with the largest
            // index, so no deletion shifts the index of a selected card still waiting. The number
            // of passes is fixed by the starting selection size. Example: Selected [2,0,5] deletes
            // card 5, then 2, then 0. The card's image and gray entries leave F_All_im and
            // F_All_gr before the card itself is deleted.
            for (int __count = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count, __idx = 0; __idx < __count; __idx++)
            {
              // The previous pass's temporary list is cleared before a new view over the now
              // shorter F_Selected is built.
              ArrayAny.clear_list_temps(___temp_lists);
              __max_index = C_Sorting.M_Index_of_max1(FixAInt.new_FixAInt(___temp_lists, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected, 0L, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count - 1L));
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_All_im.Remove(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__max_index)).As_C_Edit_collage_print_St_card.f_Image_);
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_All_gr.Remove(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__max_index)).As_C_Edit_collage_print_St_card.f_Gray_);
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Del_struc(((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__max_index));
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Delete(__max_index);
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            // The card count changed, so the bracketed number in the caption is refreshed.
            THIS.Do.M_Update_caption();
            break;
          // Rotates each selected card's picture using the 270 argument of M_Rotate_flip. The
          // image is recreated and given a new bitmap of the old pixel size with the old pixels
          // copied in. It is then added to F_All_im and linked weakly into the card. The card
          // keeps its top-left but swaps width and height. Example: a 200 by 100 card at (10,20)
          // becomes 100 by 200 at (10,20).
          case 10L:
            // The scratch links are reset to the placeholders before the loop, and each iteration
            // overwrites them.
            Object_assign_hard(ref __im, C_Image.NoneObj_C_Image.hard_link.Obj);
            Object_assign_hard(ref __old_position, C_Geometry.St_rect.New().Obj);
            Object_assign_hard(ref __old_bitmap, C_Bitmap.NoneObj_C_Bitmap.hard_link.Obj);
            for (int __count = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count, __idx = 0; __idx < __count; __idx++)
            {
              __card = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__idx);
              // The current bitmap is held through a hard link in __old_bitmap. It remains the
              // copy source after the card is pointed at the new image.
              Object_assign_hard(ref __old_bitmap, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Bitmap.Obj);
              Object_assign_hard(ref __im, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.Do.M_Recreate().Obj);
              __im.Ref_dec_hard();
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_All_im.Add(__im);
              // The new bitmap takes the old bitmap's pixel size. The image's F_Width and F_Height
              // are copied separately from the card's current image just below.
              Object_assign_hard(ref __im.As_C_Image.F_Bitmap, C_Bitmap.M_New_bitmap(__old_bitmap.As_C_Bitmap.F_Width, __old_bitmap.As_C_Bitmap.F_Height, 0).Obj);
              __im.As_C_Image.F_Bitmap.Ref_dec_hard();
              __im.As_C_Image.F_Width = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Width;
              __im.As_C_Image.F_Height = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Height;
              Object_assign_hard(ref __dest_l, __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Bounds().Obj);
              __dest_l.Ref_dec_hard();
              Object_assign_hard(ref __src_l, __old_bitmap.As_C_Bitmap.Do.M_Bounds().Obj);
              __src_l.Ref_dec_hard();
              __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Canvas().As_C_Canvas.Do.M_Copy_rect(__dest_l, __old_bitmap.As_C_Bitmap.Do.M_Canvas(), __src_l);
              Object_assign_weak(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Image_, __im.Obj);
              // The old position is cloned before the card gets a fresh rectangle, so the width
              // and height swap reads the previous values.
              Object_assign_hard(ref __old_position, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.Clone().Obj);
              __old_position.Ref_dec_hard();
              Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Position, C_Geometry.St_rect.New().Obj);
              Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc, __old_position.As_C_Geometry_St_rect.f_Loc.As_AL4_Structure_any.Clone().Obj);
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc.Ref_dec_hard();
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Width = __old_position.As_C_Geometry_St_rect.f_Height;
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Height = __old_position.As_C_Geometry_St_rect.f_Width;
              // Rotation is applied last, to the new image's copied bitmap, and the rotated result
              // replaces F_Bitmap.
              Object_assign_hard(ref __im.As_C_Image.F_Bitmap, __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Rotate_flip(270L, false, false).Obj);
              __im.As_C_Image.F_Bitmap.Ref_dec_hard();
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          // Same steps as the previous case, with the 90 argument. M_key_down repeats this
          // sequence for code 39 with Ctrl, and the 270 one for code 37 with Ctrl.
          case 11L:
            for (int __count = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count, __idx = 0; __idx < __count; __idx++)
            {
              __card = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__idx);
              Object_assign_hard(ref __old_bitmap, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Bitmap.Obj);
              Object_assign_hard(ref __im, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.Do.M_Recreate().Obj);
              __im.Ref_dec_hard();
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_All_im.Add(__im);
              Object_assign_hard(ref __im.As_C_Image.F_Bitmap, C_Bitmap.M_New_bitmap(__old_bitmap.As_C_Bitmap.F_Width, __old_bitmap.As_C_Bitmap.F_Height, 0).Obj);
              __im.As_C_Image.F_Bitmap.Ref_dec_hard();
              __im.As_C_Image.F_Width = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Width;
              __im.As_C_Image.F_Height = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Height;
              Object_assign_hard(ref __dest_r, __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Bounds().Obj);
              __dest_r.Ref_dec_hard();
              Object_assign_hard(ref __src_r, __old_bitmap.As_C_Bitmap.Do.M_Bounds().Obj);
              __src_r.Ref_dec_hard();
              __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Canvas().As_C_Canvas.Do.M_Copy_rect(__dest_r, __old_bitmap.As_C_Bitmap.Do.M_Canvas(), __src_r);
              Object_assign_weak(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Image_, __im.Obj);
              Object_assign_hard(ref __old_position, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.Clone().Obj);
              __old_position.Ref_dec_hard();
              Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Position, C_Geometry.St_rect.New().Obj);
              Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc, __old_position.As_C_Geometry_St_rect.f_Loc.As_AL4_Structure_any.Clone().Obj);
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc.Ref_dec_hard();
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Width = __old_position.As_C_Geometry_St_rect.f_Height;
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Height = __old_position.As_C_Geometry_St_rect.f_Width;
              Object_assign_hard(ref __im.As_C_Image.F_Bitmap, __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Rotate_flip(90L, false, false).Obj);
              __im.As_C_Image.F_Bitmap.Ref_dec_hard();
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          case 12L:
            // Rotating by a chosen angle has no implementation.
            THIS.Do.M_not_implemented();
            break;
          // Mirrors each selected card's picture with M_Rotate_flip(0, true, false), applied to a
          // recreated image that holds a copy of the old bitmap. Unlike rotation, the card's
          // position and size are left untouched. Key-down code 72 runs the same sequence.
          case 13L:
            for (int __count = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count, __idx = 0; __idx < __count; __idx++)
            {
              __card = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__idx);
              Object_assign_hard(ref __old_bitmap, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Bitmap.Obj);
              Object_assign_hard(ref __im, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.Do.M_Recreate().Obj);
              __im.Ref_dec_hard();
              Object_assign_hard(ref __im.As_C_Image.F_Bitmap, C_Bitmap.M_New_bitmap(__old_bitmap.As_C_Bitmap.F_Width, __old_bitmap.As_C_Bitmap.F_Height, 0).Obj);
              __im.As_C_Image.F_Bitmap.Ref_dec_hard();
              __im.As_C_Image.F_Width = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Width;
              __im.As_C_Image.F_Height = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Height;
              Object_assign_hard(ref __dest_h, __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Bounds().Obj);
              __dest_h.Ref_dec_hard();
              Object_assign_hard(ref __src_h, __old_bitmap.As_C_Bitmap.Do.M_Bounds().Obj);
              __src_h.Ref_dec_hard();
              __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Canvas().As_C_Canvas.Do.M_Copy_rect(__dest_h, __old_bitmap.As_C_Bitmap.Do.M_Canvas(), __src_h);
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_All_im.Add(__im);
              // M_Load_bitmap runs on the new image after the copy and before the flip. The flip
              // then applies to whatever F_Bitmap holds at that point.
              __im.As_C_Image.Do.M_Load_bitmap();
              Object_assign_hard(ref __im.As_C_Image.F_Bitmap, __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Rotate_flip(0L, true, false).Obj);
              __im.As_C_Image.F_Bitmap.Ref_dec_hard();
              Object_assign_weak(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Image_, __im.Obj);
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          // Same as the previous flip with the flags reversed, (0, false, true). Key-down code 86
          // runs the same sequence.
          case 14L:
            for (int __count = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count, __idx = 0; __idx < __count; __idx++)
            {
              __card = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__idx);
              Object_assign_hard(ref __old_bitmap, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Bitmap.Obj);
              Object_assign_hard(ref __im, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.Do.M_Recreate().Obj);
              __im.Ref_dec_hard();
              Object_assign_hard(ref __im.As_C_Image.F_Bitmap, C_Bitmap.M_New_bitmap(__old_bitmap.As_C_Bitmap.F_Width, __old_bitmap.As_C_Bitmap.F_Height, 0).Obj);
              __im.As_C_Image.F_Bitmap.Ref_dec_hard();
              __im.As_C_Image.F_Width = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Width;
              __im.As_C_Image.F_Height = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Height;
              Object_assign_hard(ref __dest_v, __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Bounds().Obj);
              __dest_v.Ref_dec_hard();
              Object_assign_hard(ref __src_v, __old_bitmap.As_C_Bitmap.Do.M_Bounds().Obj);
              __src_v.Ref_dec_hard();
              __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Canvas().As_C_Canvas.Do.M_Copy_rect(__dest_v, __old_bitmap.As_C_Bitmap.Do.M_Canvas(), __src_v);
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_All_im.Add(__im);
              __im.As_C_Image.Do.M_Load_bitmap();
              Object_assign_hard(ref __im.As_C_Image.F_Bitmap, __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Rotate_flip(0L, false, true).Obj);
              __im.As_C_Image.F_Bitmap.Ref_dec_hard();
              Object_assign_weak(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Image_, __im.Obj);
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          // Moves all selected cards to the end of F_Cards, keeping their relative order. Cards
          // are painted in list order, so the end is drawn last, on top. Walking from the end,
          // each selected card is bubbled up to __dest, which then drops by one. Example: ids
          // [A,B,C,D] with B and D selected. D is already at 3 and __dest becomes 2. B bubbles
          // from 1 to 2, giving [A,C,B,D].
          case 15L:
            for (int __count = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count, __idx = 0; __idx < __count; __idx++)
            {
              __card = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__idx);
              __ids.Add(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Id);
            }
            __dest = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count - 1L;
            for (__i = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count - 1L; __i > -1L; __i--)
            {
              if (__ids.IndexOf(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Id) >= 0)
              {
                for (__j = __i; __j < __dest; __j++)
                {
                  ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Swap(__j, __j + 1L);
                }
                __dest--;
              }
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Clear();
            // F_Selected is rebuilt from the remembered ids, following the cards' new index order.
            for (__i = 0L; __i < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __i++)
            {
              if (__ids.IndexOf(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Id) >= 0)
              {
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Add(__i);
              }
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          // Moves each selected card one place toward the end by swapping it with its successor.
          // The scan runs from the second-to-last index down to 0, so a selected card already last
          // stays put. Example: [A,B,C,D] with A selected becomes [B,A,C,D].
          case 16L:
            for (int __count = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count, __idx = 0; __idx < __count; __idx++)
            {
              __card = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__idx);
              __ids.Add(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Id);
            }
            for (__i = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count - 1L - 1L; __i > -1L; __i--)
            {
              if (__ids.IndexOf(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Id) >= 0)
              {
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Swap(__i + 1L, __i);
              }
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Clear();
            for (__i = 0L; __i < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __i++)
            {
              if (__ids.IndexOf(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Id) >= 0)
              {
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Add(__i);
              }
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          // Moves each selected card one place toward the front by swapping it with its
          // predecessor. The scan runs upward from index 1, so a selected card at index 0 stays
          // put. Example: [A,B,C,D] with D selected becomes [A,B,D,C].
          case 17L:
            for (int __count = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count, __idx = 0; __idx < __count; __idx++)
            {
              __card = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__idx);
              __ids.Add(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Id);
            }
            for (__i = 1L; __i < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __i++)
            {
              if (__ids.IndexOf(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Id) >= 0)
              {
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Swap(__i - 1L, __i);
              }
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Clear();
            for (__i = 0L; __i < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __i++)
            {
              if (__ids.IndexOf(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Id) >= 0)
              {
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Add(__i);
              }
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          // Moves all selected cards to the front, which is drawn first and so lies underneath,
          // preserving their order. Scanning forward, each selected card is bubbled down to
          // __dest, which then rises by one. Example: [A,B,C,D] with C selected: C swaps down from
          // 2 to 0, giving [C,A,B,D].
          case 18L:
            for (int __count = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count, __idx = 0; __idx < __count; __idx++)
            {
              __card = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__idx);
              __ids.Add(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__card).As_C_Edit_collage_print_St_card.f_Id);
            }
            __dest = 0L;
            for (__i = 0L; __i < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __i++)
            {
              if (__ids.IndexOf(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Id) >= 0)
              {
                for (__j = __i; __j > __dest; __j--)
                {
                  ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Swap(__j - 1L, __j);
                }
                __dest++;
              }
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Clear();
            for (__i = 0L; __i < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __i++)
            {
              if (__ids.IndexOf(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Id) >= 0)
              {
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Add(__i);
              }
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          // The four alignment cases delegate to the align methods, and each of those invalidates
          // the paint box itself.
          case 19L:
            THIS.Do.M_align_left();
            break;
          case 20L:
            THIS.Do.M_align_right();
            break;
          case 21L:
            THIS.Do.M_align_top();
            break;
          case 22L:
            THIS.Do.M_align_bottom();
            break;
            //CSE
        }
        // Runs after the chosen action for every alias, including empty and unknown ones.
        THIS.Do.M_Any_change();
      }
      //OO
      catch (System.OutOfMemoryException e)
      {
        //E
        Any_exception(e);
        // Errors are reported and swallowed at top level. The finally block still releases the
        // scratch objects, the id list and the temporary lists.
        if (Recursion_counter > 1L)
          throw;
        return;
      }
      catch (TooDeepRecursionException e)
      {
        //E
        Any_exception(e);
        if (Recursion_counter > 1L)
          throw;
        return;
      }
      finally
      {
        Recursion_counter--;
        //C
        __im.Ref_dec_hard();
        __old_position.Discard_struct();
        __old_bitmap.Ref_dec_hard();
        __dest_l.Discard_struct();
        __src_l.Discard_struct();
        __dest_r.Discard_struct();
        __src_r.Discard_struct();
        __dest_h.Discard_struct();
        __src_h.Discard_struct();
        __dest_v.Discard_struct();
        __src_v.Discard_struct();
        __ids.Clear();
        ArrayAny.release_temp_lists(___temp_lists);
      }
    }
    /// <summary>
    /// Moves each selected card left so its left edge sits on the nearest edge of an unselected
    /// card lying strictly to its left; that edge may be the other card's left or right edge. Only
    /// unselected cards supply edges, so selected cards never align to one another. If no edge lies
    /// left of the card, __left stays at the smallest edge. Example: unselected cards span 10 to 50
    /// and 80 to 120, and the selected card's left is 100. The edges are 10, 50, 80 and 120, so f_X
    /// becomes 80.
    /// </summary>
    public virtual void M_align_left()
    {
      List<ArrayAny> ___temp_lists = ArrayAny.allocate_list_temps();
      double __left = 0.0;
      DynAReal __edges = new DynAReal();
      long __k = 0L;
      double __v = 0.0;
      try
      {
        __left = 0.0;
        //DB Clear 'edges' by deleting the range.
        __edges.Delete_range(0L, 2147483647L);
        // The left and right edges of every unselected card both become candidates.
        for (__k = 0L; __k < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __k++)
        {
          if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.IndexOf(__k) < 0)
          {
            __edges.Add(C_Geometry.M_Left(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position));
            __edges.Add(C_Geometry.M_Right(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position));
          }
        }
        for (__k = 0L; __k < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __k++)
        {
          // The temporary list from the previous card is cleared before a new view over __edges is
          // built.
          ArrayAny.clear_list_temps(___temp_lists);
          if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.IndexOf(__k) >= 0)
          {
          // The search starts from the smallest edge. It raises __left to any edge that is larger
          // yet still below the card's current left.
          __left = __edges.get_real(C_Sorting.M_Index_of_minimal_in_array(FixAReal.new_FixAReal(___temp_lists, __edges, 0L, __edges.Count - 1L)));
          for (int __count = __edges.Count, __idx = 0; __idx < __count; __idx++)
          {
            __v = __edges.get_real(__idx);
            if (__left < __v && __v < C_Geometry.M_Left(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position))
            {
              __left = __v;
            }
          }
          ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_X = __left;
          }
        }
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
      }
      //OO
      catch (System.OutOfMemoryException e)
      {
        //E
        Any_exception(e);
        if (Recursion_counter > 1L)
          throw;
        return;
      }
      finally
      {
        //C
        __edges.Clear();
        ArrayAny.release_temp_lists(___temp_lists);
      }
    }
    /// <summary>
    /// Mirror of M_align_left. The search starts from the largest edge and lowers __right to the
    /// nearest unselected edge strictly right of the card's right edge. f_X is then that edge minus
    /// the card's width. Example: with edges 10, 50, 80 and 120 and a selected card spanning 20 to
    /// 60, 80 is the smallest edge above 60, so f_X becomes 80 - 40 = 40.
    /// </summary>
    public virtual void M_align_right()
    {
      List<ArrayAny> ___temp_lists = ArrayAny.allocate_list_temps();
      double __right = 0.0;
      DynAReal __edges = new DynAReal();
      long __k = 0L;
      double __v = 0.0;
      try
      {
        __right = 0.0;
        __edges.Delete_range(0L, 2147483647L);
        for (__k = 0L; __k < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __k++)
        {
          if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.IndexOf(__k) < 0)
          {
            __edges.Add(C_Geometry.M_Left(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position));
            __edges.Add(C_Geometry.M_Right(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position));
          }
        }
        for (__k = 0L; __k < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __k++)
        {
          // As in the left alignment, the temporary list is cleared before each new view over
          // __edges.
          ArrayAny.clear_list_temps(___temp_lists);
          if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.IndexOf(__k) >= 0)
          {
          __right = __edges.get_real(C_Sorting.M_Index_of_maximal_in_array(FixAReal.new_FixAReal(___temp_lists, __edges, 0L, __edges.Count - 1L)));
          for (int __count = __edges.Count, __idx = 0; __idx < __count; __idx++)
          {
            __v = __edges.get_real(__idx);
            if (__right > __v && __v > C_Geometry.M_Right(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position))
            {
              __right = __v;
            }
          }
          ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_X = __right - ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Width;
          }
        }
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
      }
      //OO
      catch (System.OutOfMemoryException e)
      {
        //E
        Any_exception(e);
        if (Recursion_counter > 1L)
          throw;
        return;
      }
      finally
      {
        //C
        __edges.Clear();
        ArrayAny.release_temp_lists(___temp_lists);
      }
    }
    /// <summary>
    /// Vertical counterpart of M_align_left, using the top and bottom edges of unselected cards. A
    /// selected card's top moves onto the nearest such edge strictly above it, or onto the smallest
    /// edge when none is above. Example: unselected cards span 0 to 30 and 50 to 90, and the card's
    /// top is at 70. The edges are 0, 30, 50 and 90, so f_Y becomes 50.
    /// </summary>
    public virtual void M_align_top()
    {
      List<ArrayAny> ___temp_lists = ArrayAny.allocate_list_temps();
      double __top = 0.0;
      DynAReal __edges = new DynAReal();
      long __k = 0L;
      double __v = 0.0;
      try
      {
        __top = 0.0;
        __edges.Delete_range(0L, 2147483647L);
        for (__k = 0L; __k < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __k++)
        {
          if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.IndexOf(__k) < 0)
          {
            __edges.Add(C_Geometry.M_Top(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position));
            __edges.Add(C_Geometry.M_Bottom(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position));
          }
        }
        for (__k = 0L; __k < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __k++)
        {
          ArrayAny.clear_list_temps(___temp_lists);
          if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.IndexOf(__k) >= 0)
          {
          __top = __edges.get_real(C_Sorting.M_Index_of_minimal_in_array(FixAReal.new_FixAReal(___temp_lists, __edges, 0L, __edges.Count - 1L)));
          for (int __count = __edges.Count, __idx = 0; __idx < __count; __idx++)
          {
            __v = __edges.get_real(__idx);
            if (__top < __v && __v < C_Geometry.M_Top(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position))
            {
              __top = __v;
            }
          }
          ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_Y = __top;
          }
        }
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
      }
      //OO
      catch (System.OutOfMemoryException e)
      {
        //E
        Any_exception(e);
        if (Recursion_counter > 1L)
          throw;
        return;
      }
      finally
      {
        //C
        __edges.Clear();
        ArrayAny.release_temp_lists(___temp_lists);
      }
    }
    /// <summary>
    /// Vertical counterpart of M_align_right. The card's bottom moves onto the nearest unselected
    /// top or bottom edge strictly below it, searching from the largest edge. f_Y is then that edge
    /// minus the card's height. Example: with edges 0, 30, 50 and 90 and a card spanning 10 to 40,
    /// 50 is the smallest edge past 40, so f_Y becomes 50 - 30 = 20.
    /// </summary>
    public virtual void M_align_bottom()
    {
      List<ArrayAny> ___temp_lists = ArrayAny.allocate_list_temps();
      double __bottom = 0.0;
      DynAReal __edges = new DynAReal();
      long __k = 0L;
      double __v = 0.0;
      try
      {
        __bottom = 0.0;
        __edges.Delete_range(0L, 2147483647L);
        for (__k = 0L; __k < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __k++)
        {
          if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.IndexOf(__k) < 0)
          {
            __edges.Add(C_Geometry.M_Top(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position));
            __edges.Add(C_Geometry.M_Bottom(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position));
          }
        }
        for (__k = 0L; __k < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __k++)
        {
          ArrayAny.clear_list_temps(___temp_lists);
          if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.IndexOf(__k) >= 0)
          {
          __bottom = __edges.get_real(C_Sorting.M_Index_of_maximal_in_array(FixAReal.new_FixAReal(___temp_lists, __edges, 0L, __edges.Count - 1L)));
          for (int __count = __edges.Count, __idx = 0; __idx < __count; __idx++)
          {
            __v = __edges.get_real(__idx);
            if (__bottom > __v && __v > C_Geometry.M_Bottom(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position))
            {
              __bottom = __v;
            }
          }
          ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_Y = __bottom - ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Height;
          }
        }
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
      }
      //OO
      catch (System.OutOfMemoryException e)
      {
        //E
        Any_exception(e);
        if (Recursion_counter > 1L)
          throw;
        return;
      }
      finally
      {
        //C
        __edges.Clear();
        ArrayAny.release_temp_lists(___temp_lists);
      }
    }
    /// <summary>
    /// Key handler, switching on f_Special of F_Key and using f_Shift and f_Ctrl as modifiers. Many
    /// codes repeat a menu action: the flips, the Ctrl rotations, zooming, next and previous card,
    /// stacking up and down with Ctrl, and delete. Some codes call an align method when Shift is
    /// held. It always answers 0, including after caught errors.
    /// </summary>
    public override byte M_key_down()
    {
      List<ArrayAny> ___temp_lists = ArrayAny.allocate_list_temps();
      //DD
      if (Recursion_counter > Max_recursion_deep)
        throw new TooDeepRecursionException();
      Recursion_counter++;
      byte METHOD_RESULT = 0;
      //D
      Ref_obj __im = C_Image.NoneObj_C_Image.hard_link;
      Ref_obj __old_bitmap = C_Bitmap.NoneObj_C_Bitmap.hard_link;
      long __k = 0L;
      Ref_obj __old_position = C_Geometry.St_rect.New();
      Ref_obj __dest_h = C_Geometry.St_rect.New();
      Ref_obj __src_h = C_Geometry.St_rect.New();
      Ref_obj __dest_v = C_Geometry.St_rect.New();
      Ref_obj __src_v = C_Geometry.St_rect.New();
      Ref_obj __dest_l = C_Geometry.St_rect.New();
      Ref_obj __src_l = C_Geometry.St_rect.New();
      Ref_obj __dest_r = C_Geometry.St_rect.New();
      Ref_obj __src_r = C_Geometry.St_rect.New();
      long __next = 0L;
      long __index = 0L;
      DynAInt __ids = new DynAInt();
      long __i1 = 0L;
      //T
      try
      {
        //S
        switch (((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Special)
        {
          //E
          case 54L:
            // Code 54 acts only with Shift, aligning the selection to the top. Without Shift it
            // does nothing.
            if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Shift)
            {
              THIS.Do.M_align_top();
              break;
            }
            break;
          // Code 49 resets the zoom to 1, like SCALE_RESET.
          case 49L:
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale = 1.0;
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          // Code 118 is forwarded unchanged, through the F_Main_ link, to M_Do_key of the main
          // viewer's F_Additional object.
          case 118L:
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_Main_.As_C_Collage_viewer.F_Additional.As_C_Additional_collage.Do.M_Do_key(118L);
            break;
            //ESC
          case 187L:
            // Zooms in, capped by the same below-100 rule as the menu.
            if (((C_Edit_collage_print)THIS.hard_link.Obj).F_scale < 100.0)
            {
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale = ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale * 1.1;
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          // With Shift, this code aligns to the bottom and leaves before zooming. Without Shift it
          // zooms out like SCALE_DN.
          case 189L:
            if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Shift)
            {
             THIS.Do.M_align_bottom();
              break;
            }
            if (((C_Edit_collage_print)THIS.hard_link.Obj).F_scale > 0.01)
            {
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale = Safe_div(((C_Edit_collage_print)THIS.hard_link.Obj).F_scale, 1.1);
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          // Horizontal flip with the same steps as FLIP_HOR in M_menu_item: recreate the image,
          // copy the old bitmap, load, flip, relink the card.
          case 72L:
            Object_assign_hard(ref __im, C_Image.NoneObj_C_Image.hard_link.Obj);
            Object_assign_hard(ref __old_bitmap, C_Bitmap.NoneObj_C_Bitmap.hard_link.Obj);
            for (int __count = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count, __idx = 0; __idx < __count; __idx++)
            {
              __k = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__idx);
              Object_assign_hard(ref __old_bitmap, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Bitmap.Obj);
              Object_assign_hard(ref __im, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.Do.M_Recreate().Obj);
              __im.Ref_dec_hard();
              Object_assign_hard(ref __im.As_C_Image.F_Bitmap, C_Bitmap.M_New_bitmap(__old_bitmap.As_C_Bitmap.F_Width, __old_bitmap.As_C_Bitmap.F_Height, 0).Obj);
              __im.As_C_Image.F_Bitmap.Ref_dec_hard();
              __im.As_C_Image.F_Width = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Width;
              __im.As_C_Image.F_Height = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Height;
              Object_assign_hard(ref __dest_h, __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Bounds().Obj);
              __dest_h.Ref_dec_hard();
              Object_assign_hard(ref __src_h, __old_bitmap.As_C_Bitmap.Do.M_Bounds().Obj);
              __src_h.Ref_dec_hard();
              __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Canvas().As_C_Canvas.Do.M_Copy_rect(__dest_h, __old_bitmap.As_C_Bitmap.Do.M_Canvas(), __src_h);
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_All_im.Add(__im);
              __im.As_C_Image.Do.M_Load_bitmap();
              Object_assign_hard(ref __im.As_C_Image.F_Bitmap, __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Rotate_flip(0L, true, false).Obj);
              __im.As_C_Image.F_Bitmap.Ref_dec_hard();
              Object_assign_weak(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Image_, __im.Obj);
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          // Vertical flip with the same steps as FLIP_VERT in M_menu_item.
          case 86L:
            for (int __count = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count, __idx = 0; __idx < __count; __idx++)
            {
              __k = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__idx);
              Object_assign_hard(ref __old_bitmap, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Bitmap.Obj);
              Object_assign_hard(ref __im, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.Do.M_Recreate().Obj);
              __im.Ref_dec_hard();
              Object_assign_hard(ref __im.As_C_Image.F_Bitmap, C_Bitmap.M_New_bitmap(__old_bitmap.As_C_Bitmap.F_Width, __old_bitmap.As_C_Bitmap.F_Height, 0).Obj);
              __im.As_C_Image.F_Bitmap.Ref_dec_hard();
              __im.As_C_Image.F_Width = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Width;
              __im.As_C_Image.F_Height = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Height;
              Object_assign_hard(ref __dest_v, __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Bounds().Obj);
              __dest_v.Ref_dec_hard();
              Object_assign_hard(ref __src_v, __old_bitmap.As_C_Bitmap.Do.M_Bounds().Obj);
              __src_v.Ref_dec_hard();
              __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Canvas().As_C_Canvas.Do.M_Copy_rect(__dest_v, __old_bitmap.As_C_Bitmap.Do.M_Canvas(), __src_v);
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_All_im.Add(__im);
              __im.As_C_Image.Do.M_Load_bitmap();
              Object_assign_hard(ref __im.As_C_Image.F_Bitmap, __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Rotate_flip(0L, false, true).Obj);
              __im.As_C_Image.F_Bitmap.Ref_dec_hard();
              Object_assign_weak(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Image_, __im.Obj);
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          // Acts only with Ctrl. It rotates like ROT_LEFT, using the 270 argument and swapping
          // each card's width and height around the unchanged top-left.
          case 37L:
            if (!((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Ctrl)
            {
              //CI
              break;
            }
            Object_assign_hard(ref __old_position, C_Geometry.St_rect.New().Obj);
            for (int __count = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count, __idx = 0; __idx < __count; __idx++)
            {
              __k = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__idx);
              Object_assign_hard(ref __old_bitmap, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Bitmap.Obj);
              Object_assign_hard(ref __im, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.Do.M_Recreate().Obj);
              __im.Ref_dec_hard();
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_All_im.Add(__im);
              Object_assign_hard(ref __im.As_C_Image.F_Bitmap, C_Bitmap.M_New_bitmap(__old_bitmap.As_C_Bitmap.F_Width, __old_bitmap.As_C_Bitmap.F_Height, 0).Obj);
              __im.As_C_Image.F_Bitmap.Ref_dec_hard();
              __im.As_C_Image.F_Width = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Width;
              __im.As_C_Image.F_Height = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Height;
              Object_assign_hard(ref __dest_l, __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Bounds().Obj);
              __dest_l.Ref_dec_hard();
              Object_assign_hard(ref __src_l, __old_bitmap.As_C_Bitmap.Do.M_Bounds().Obj);
              __src_l.Ref_dec_hard();
              __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Canvas().As_C_Canvas.Do.M_Copy_rect(__dest_l, __old_bitmap.As_C_Bitmap.Do.M_Canvas(), __src_l);
              Object_assign_weak(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Image_, __im.Obj);
              Object_assign_hard(ref __old_position, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.Clone().Obj);
              __old_position.Ref_dec_hard();
              Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position, C_Geometry.St_rect.New().Obj);
              Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc, __old_position.As_C_Geometry_St_rect.f_Loc.As_AL4_Structure_any.Clone().Obj);
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc.Ref_dec_hard();
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Width = __old_position.As_C_Geometry_St_rect.f_Height;
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Height = __old_position.As_C_Geometry_St_rect.f_Width;
              Object_assign_hard(ref __im.As_C_Image.F_Bitmap, __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Rotate_flip(270L, false, false).Obj);
              __im.As_C_Image.F_Bitmap.Ref_dec_hard();
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          // Acts only with Ctrl. It rotates like ROT_RIGHT, using the 90 argument.
          case 39L:
            if (!((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Ctrl)
            {
              //CI
              break;
            }
            for (int __count = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count, __idx = 0; __idx < __count; __idx++)
            {
              __k = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__idx);
              Object_assign_hard(ref __old_bitmap, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Bitmap.Obj);
              Object_assign_hard(ref __im, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.Do.M_Recreate().Obj);
              __im.Ref_dec_hard();
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_All_im.Add(__im);
              Object_assign_hard(ref __im.As_C_Image.F_Bitmap, C_Bitmap.M_New_bitmap(__old_bitmap.As_C_Bitmap.F_Width, __old_bitmap.As_C_Bitmap.F_Height, 0).Obj);
              __im.As_C_Image.F_Bitmap.Ref_dec_hard();
              __im.As_C_Image.F_Width = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Width;
              __im.As_C_Image.F_Height = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Height;
              Object_assign_hard(ref __dest_r, __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Bounds().Obj);
              __dest_r.Ref_dec_hard();
              Object_assign_hard(ref __src_r, __old_bitmap.As_C_Bitmap.Do.M_Bounds().Obj);
              __src_r.Ref_dec_hard();
              __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Canvas().As_C_Canvas.Do.M_Copy_rect(__dest_r, __old_bitmap.As_C_Bitmap.Do.M_Canvas(), __src_r);
              Object_assign_weak(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Image_, __im.Obj);
              Object_assign_hard(ref __old_position, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.Clone().Obj);
              __old_position.Ref_dec_hard();
              Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position, C_Geometry.St_rect.New().Obj);
              Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc, __old_position.As_C_Geometry_St_rect.f_Loc.As_AL4_Structure_any.Clone().Obj);
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc.Ref_dec_hard();
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Width = __old_position.As_C_Geometry_St_rect.f_Height;
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Height = __old_position.As_C_Geometry_St_rect.f_Width;
              Object_assign_hard(ref __im.As_C_Image.F_Bitmap, __im.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Rotate_flip(90L, false, false).Obj);
              __im.As_C_Image.F_Bitmap.Ref_dec_hard();
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          // Codes 188 and 219 share this branch. Code 219 with Shift aligns left. Otherwise an
          // empty selection becomes card 0, and a non-empty one steps to the card before the
          // smallest selected index.
          case 188L:
          case 219L:
            if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Special == 219L && ((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Shift)
            {
              THIS.Do.M_align_left();
            }
            else if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count == 0)
            {
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Add(0L);
            }
            else
            {
              // Example: with 4 cards and Selected [3,1], the smallest index is 1, so the
              // selection becomes [0]. Pressing again from [0] gives -1, which wraps to [3].
              __index = C_Sorting.M_Index_of_min1(FixAInt.new_FixAInt(___temp_lists, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected, 0L, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count - 1L));
              __index = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__index) - 1L;
              if (__index < 0L)
              {
                __index = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count - 1L;
              }
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Clear();
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Add(__index);
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          // Codes 190 and 221 mirror the previous branch. Code 221 with Shift aligns right.
          // Otherwise an empty selection becomes card 0, and a non-empty one steps to the card
          // after the largest selected index, wrapping to 0 past the last card.
          case 190L:
          case 221L:
            if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Special == 221L && ((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Shift)
            {
              THIS.Do.M_align_right();
            }
            else if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count == 0)
            {
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Add(0L);
            }
            else
            {
              __next = C_Sorting.M_Index_of_max1(FixAInt.new_FixAInt(___temp_lists, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected, 0L, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count - 1L));
              __next = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__next) + 1L;
              if (__next >= ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count)
              {
                __next = 0L;
              }
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Clear();
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Add(__next);
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          // Code 38 with Ctrl raises each selected card one stacking place, using the same swaps
          // as Z_UP, and rebuilds the selection from ids. Without Ctrl this code does nothing.
          case 38L:
            if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Shift && ((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Special == 0L)
            {
              THIS.Do.M_align_top();
              break;
            }
            if (!((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Ctrl)
            {
              //CI
              break;
            }
            __ids.Delete_range(0L, 2147483647L);
            for (__i1 = 0L; __i1 < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count; __i1++)
            {
              __k = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__i1);
              __ids.Add(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Id);
            }
            for (__i1 = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count - 1L - 1L; __i1 > -1L; __i1--)
            {
              if (__ids.IndexOf(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i1).As_C_Edit_collage_print_St_card.f_Id) >= 0)
              {
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Swap(__i1 + 1L, __i1);
              }
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Clear();
            for (__i1 = 0L; __i1 < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __i1++)
              if (__ids.IndexOf(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i1).As_C_Edit_collage_print_St_card.f_Id) >= 0)
              {
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Add(__i1);
              }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          // Code 40 with Ctrl lowers each selected card one stacking place, using the same swaps
          // as Z_DOWN, then rebuilds the selection from ids.
          case 40L:
            if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Shift && ((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Special == 0L) {
              THIS.Do.M_align_bottom();
              break;
            }
            if (!((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Ctrl)
            {
              //CI
              break;
            }
            for (int __count = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count, __idx = 0; __idx < __count; __idx++)
            {
              __k = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__idx);
              __ids.Add(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Id);
            }
            for (__i1 = 1L; __i1 < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __i1++) {
              if (__ids.IndexOf(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i1).As_C_Edit_collage_print_St_card.f_Id) >= 0) {
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Swap(__i1 - 1L, __i1);
              }
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Clear();
            for (__i1 = 0L; __i1 < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __i1++)
              if (__ids.IndexOf(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i1).As_C_Edit_collage_print_St_card.f_Id) >= 0)
              {
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Add(__i1);
              }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            break;
          // Code 80 does not print immediately. When B_PRINT is enabled it starts TIMER_PRESS_P,
          // and M_timer clicks the button when that timer fires.
          case 80L:
            if (!((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Print.As_C_Button.Do.M_Enabled())
            {
              //CI
              break;
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_Timer_press_P.As_C_Timer.Do.M_Set_active(true);
            break;
          // Code 46 deletes the selected cards with the same largest-index-first loop as DEL, then
          // refreshes the caption count.
          case 46L:
            for (int __count = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count, __idx = 0; __idx < __count; __idx++)
            {
              ArrayAny.clear_list_temps(___temp_lists);
              __index = C_Sorting.M_Index_of_max1(FixAInt.new_FixAInt(___temp_lists, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected, 0L, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count - 1L));
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_All_im.Remove(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__index)).As_C_Edit_collage_print_St_card.f_Image_);
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_All_gr.Remove(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__index)).As_C_Edit_collage_print_St_card.f_Gray_);
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Del_struc(((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__index));
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Delete(__index);
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
            THIS.Do.M_Update_caption();
            break;
            //CSE
          default:
            break;
        }
        // Every code, handled or not, answers 0.
        METHOD_RESULT = 0;
        return METHOD_RESULT;
      }
      //OO
      catch (System.OutOfMemoryException e)
      {
        //E
        Any_exception(e);
        if (Recursion_counter > 1L)
          throw;
        return 0;
      }
      catch (TooDeepRecursionException e)
      {
        //E
        Any_exception(e);
        if (Recursion_counter > 1L)
          throw;
        return 0;
      }
      finally
      {
        Recursion_counter--;
        //C
        __im.Ref_dec_hard();
        __old_bitmap.Ref_dec_hard();
        __old_position.Discard_struct();
        __dest_h.Discard_struct();
        __src_h.Discard_struct();
        __dest_v.Discard_struct();
        __src_v.Discard_struct();
        __dest_l.Discard_struct();
        __src_l.Discard_struct();
        __dest_r.Discard_struct();
        __src_r.Discard_struct();
        __ids.Clear();
        ArrayAny.release_temp_lists(___temp_lists);
      }
    }
    /// <summary>
    /// Shared placeholder for actions that have no implementation; it shows a fixed message.
    /// </summary>
    public virtual void M_not_implemented()
    {
      THIS.Do.M_message("Not implemented yet !");
    }
    /// <summary>
    /// Wheel handler. With Ctrl the vertical wheel zooms: a negative value zooms in and anything
    /// else zooms out. Without Ctrl it shifts the paint box's visible area and clamps it to the
    /// content size. A horizontal wheel moves the area sideways. A vertical wheel with the pointer
    /// in the bottom tenth of the box also moves it sideways, and any other vertical wheel moves it
    /// up or down. It always answers false.
    /// </summary>
    public override bool M_mouse_wheel()
    {
      //DD
      if (Recursion_counter > Max_recursion_deep)
        throw new TooDeepRecursionException();
      Recursion_counter++;
      bool METHOD_RESULT = false;
      //D
      Ref_obj __bounds = C_Geometry.St_rect.New();
      Ref_obj __off = C_Geometry.St_point.New();
      Ref_obj __loc = C_Geometry.St_point.New();
      Ref_obj __winA = C_Geometry.St_rect.New();
      double __spFactor = 0.0;
      //T
      try
      {
        // Ctrl selects zooming, and the paint box is redrawn whether or not the scale actually
        // changed.
        if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Ctrl)
        {
          if (THIS.Do.M_vertical_wheel() < 0.0)
          {
            if (((C_Edit_collage_print)THIS.hard_link.Obj).F_scale < 100.0)
            {
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale = ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale * 1.1;
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
          }
          else
          {
            if (((C_Edit_collage_print)THIS.hard_link.Obj).F_scale > 0.01)
            {
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale = Safe_div(((C_Edit_collage_print)THIS.hard_link.Obj).F_scale, 1.1);
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
          }
        }
        else
        {
          // __bounds is the currently visible part of the content, and __off is the pointer
          // position relative to the paint box's own top-left.
          Object_assign_hard(ref __bounds, ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Visible_area().Obj);
          __bounds.Ref_dec_hard();
          Object_assign_hard(ref __loc, THIS.Do.M_mouse().Obj);
          __loc.Ref_dec_hard();
          Object_assign_hard(ref __winA, ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Bounds().Obj);
          __winA.Ref_dec_hard();
          Object_assign_hard(ref __off, C_Geometry.M_Offset(__loc, -C_Geometry.M_Left(__winA), -C_Geometry.M_Top(__winA)).Obj);
          __off.Ref_dec_hard();
          // Scroll speed grows with the pointer's distance from the box centre. That distance is
          // the larger of the two axis offsets, each taken as a fraction of its axis. Example: in
          // a 400 by 400 box with the pointer at the centre, the factor is 15000 times 0.001,
          // which is 15. At the middle of the right edge the x fraction is 0.5, giving 7515.
          __spFactor = 15000.0 * (0.001 + C_Sorting.M_Maximum_of_two_values(Safe_div(C_Mathematics.M_abs(__off.As_C_Geometry_St_point.f_X - Safe_div(((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Width(), 2.0)), ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Width()), Safe_div(C_Mathematics.M_abs(__off.As_C_Geometry_St_point.f_Y - Safe_div(((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Height(), 2.0)), ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Height())));
          if (!C_Mathematics.M_Near(THIS.Do.M_horizontal_wheel(), 0.0))
          {
            // The step is the negated wheel value divided by 120, times the speed factor. Example:
            // a wheel value of 120 with factor 15 moves the area 15 units toward smaller x. A left
            // edge below 0 is then set to 0. Otherwise a right edge past F_Content_width pulls the
            // area back so it ends there, but never below x 0.
            Object_assign_hard(ref __bounds, C_Geometry.M_Offset_rectangle_or_point(__bounds, Safe_div(- THIS.Do.M_horizontal_wheel(), 120.0) * __spFactor, 0.0).Obj);
            __bounds.Ref_dec_hard();
            if (C_Geometry.M_Left(__bounds) < 0.0)
            {
              __bounds.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_X = 0.0;
            }
            else if (C_Geometry.M_Right(__bounds) > ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.F_Content_width)
            {
              __bounds.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_X = C_Sorting.M_Maximum_of_two_values(((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.F_Content_width - __bounds.As_C_Geometry_St_rect.f_Width, 0.0);
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Move_top_left_to(__bounds.As_C_Geometry_St_rect.f_Loc);
          }
          else if (__off.As_C_Geometry_St_point.f_Y > ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Height() * 0.9 && !C_Mathematics.M_Near(THIS.Do.M_vertical_wheel(), 0.0))
          {
            // In the bottom strip the vertical wheel scrolls sideways. The speed factor here uses
            // only the horizontal distance from the centre.
            __spFactor = 15000.0 * (0.001 + Safe_div(C_Mathematics.M_abs(__off.As_C_Geometry_St_point.f_X - Safe_div(((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Width(), 2.0)), ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Width()));
            Object_assign_hard(ref __bounds, C_Geometry.M_Offset_rectangle_or_point(__bounds, Safe_div(- THIS.Do.M_vertical_wheel(), 120.0) * __spFactor, 0.0).Obj);
            __bounds.Ref_dec_hard();
            if (C_Geometry.M_Left(__bounds) < 0.0)
            {
                __bounds.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_X = 0.0;
            }
            else if (C_Geometry.M_Right(__bounds) > ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.F_Content_width)
            {
              __bounds.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_X = C_Sorting.M_Maximum_of_two_values(((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.F_Content_width - __bounds.As_C_Geometry_St_rect.f_Width, 0.0);
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Move_top_left_to(__bounds.As_C_Geometry_St_rect.f_Loc);
          }
          else if (!C_Mathematics.M_Near(THIS.Do.M_vertical_wheel(), 0.0))
          {
            // Plain vertical scrolling. A top above 0 is reset to 0, and a bottom past
            // F_Content_height pulls the area back, but never above y 0.
            Object_assign_hard(ref __bounds, C_Geometry.M_Offset_rectangle_or_point(__bounds, 0.0, Safe_div(- THIS.Do.M_vertical_wheel(), 120.0) * __spFactor).Obj);
            __bounds.Ref_dec_hard();
            if (C_Geometry.M_Top(__bounds) < 0.0)
            {
              __bounds.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_Y = 0.0;
            }
            else if (C_Geometry.M_Bottom(__bounds) > ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.F_Content_height)
            {
              __bounds.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_Y = C_Sorting.M_Maximum_of_two_values(((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.F_Content_height - __bounds.As_C_Geometry_St_rect.f_Height, 0.0);
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Move_top_left_to(__bounds.As_C_Geometry_St_rect.f_Loc);
          }
        }
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
        return METHOD_RESULT;
      }
      //OO
      catch (TooDeepRecursionException e)
      {
        //E
        Any_exception(e);
        if (Recursion_counter > 1L)
          throw;
        return false;
      }
      finally
      {
        Recursion_counter--;
        //C
        __bounds.Discard_struct();
        __off.Discard_struct();
        __loc.Discard_struct();
        __winA.Discard_struct();
      }
    }
    /// <summary>
    /// Mouse-down handler. It records the raw pointer position and button and converts the click to
    /// content coordinates. It then arms a corner resize of a selected card, arms a drag, changes
    /// the selection, or, with Shift, adds every card meeting the rectangle from the previous click
    /// to this one. When a drag or resize is armed, F_down_card_pos ends up holding copies of the
    /// selected cards' rectangles for M_mouse_move.
    /// </summary>
    public override void M_mouse_down()
    {					//down
      //DD
      if (Recursion_counter > Max_recursion_deep)
        throw new TooDeepRecursionException();
      Recursion_counter++;
      //D
      Ref_obj __winA = C_Geometry.St_rect.New();
      Ref_obj __loc = C_Geometry.St_point.New();
      Ref_obj __click = C_Geometry.St_point.New();
      Ref_obj __winA1 = C_Geometry.St_rect.New();
      Ref_obj __visible = C_Geometry.St_rect.New();
      double __grip = 0.0;
      long __i1 = 0L;
      Ref_obj __r1 = C_Geometry.St_rect.New();
      Ref_obj __pt1 = C_Geometry.St_point.New();
      Ref_obj __pt2 = C_Geometry.St_point.New();
      Ref_obj __pt3 = C_Geometry.St_point.New();
      Ref_obj __ss = C_Geometry.St_rect.New();
      long __k = 0L;
      Ref_obj __mouse = C_Geometry.St_point.New();
      Ref_obj __box = C_Geometry.St_rect.New();
      //T
      try
      {
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
        // F_down_pos keeps the raw pointer position. M_mouse_move measures both the start
        // threshold and the movement from it, before dividing by F_scale.
        Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_pos, THIS.Do.M_mouse().Obj);
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_pos.Ref_dec_hard();
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_button = THIS.Do.M_mouse_button();
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_want_dragging = false;
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_want_resize = -1L;
        Object_assign_hard(ref __winA, ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Bounds().Obj);
        __winA.Ref_dec_hard();
        Object_assign_hard(ref __loc, THIS.Do.M_mouse().Obj);
        __loc.Ref_dec_hard();
        // Clicks outside the paint box return here, after the drag and resize flags above have
        // already been reset.
        if (!C_Geometry.M_Contains(__winA, __loc))
        {
          return;
        }
        // Converts the pointer to content coordinates: subtract the box's top-left, add the
        // visible area's top-left, then divide by F_scale. Example: pointer x 110, box left 10,
        // visible left 50 and scale 2 give (110 - 10 + 50) / 2 = 75.
        Object_assign_hard(ref __click, THIS.Do.M_mouse().Obj);
        __click.Ref_dec_hard();
        Object_assign_hard(ref __winA1, ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Bounds().Obj);
        __winA1.Ref_dec_hard();
        Object_assign_hard(ref __click, C_Geometry.M_Offset(__click, -C_Geometry.M_Left(__winA1), -C_Geometry.M_Top(__winA1)).Obj);
        __click.Ref_dec_hard();
        Object_assign_hard(ref __visible, ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Visible_area().Obj);
        __visible.Ref_dec_hard();
        Object_assign_hard(ref __click, C_Geometry.M_Offset(__click, C_Geometry.M_Left(__visible), C_Geometry.M_Top(__visible)).Obj);
        __click.Ref_dec_hard();
        Object_assign_hard(ref __click, C_Geometry.M_Pt(Safe_div(__click.As_C_Geometry_St_point.f_X, ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale), Safe_div(__click.As_C_Geometry_St_point.f_Y, ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale)).Obj);
        __click.Ref_dec_hard();
        // The grab tolerance is 3 paint box units at any zoom, which is 3 / F_scale in content
        // units. It matches the half-size of the handles that M_draw_corner draws.
        __grip = Safe_div(3.0, ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale);
        // The first pass runs from the topmost card down and considers only selected cards whose
        // rectangle, widened by the tolerance, contains the click. Corners are tried in the order
        // top-left (1), top-right (2), bottom-right (3), bottom-left (4). After them comes the
        // body, which arms a drag only for button 1. Shift stops this pass at once.
        for (__i1 = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count - 1L; __i1 > -1L; __i1--)
        {
          if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Shift)
          {
            break;
          }
          if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.IndexOf(__i1) >= 0)
          {
            Object_assign_hard(ref __r1, C_Geometry.M_Inflate(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i1).As_C_Edit_collage_print_St_card.f_Position, Safe_div(3.0, ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale), Safe_div(3.0, ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale)).Obj);
            __r1.Ref_dec_hard();
            if (C_Geometry.M_Contains(__r1, __click))
            {
              Object_assign_hard(ref __pt1, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i1).As_C_Edit_collage_print_St_card.f_Position), C_Geometry.M_Top(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i1).As_C_Edit_collage_print_St_card.f_Position)).Obj);
              __pt1.Ref_dec_hard();
              Object_assign_hard(ref __pt2, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i1).As_C_Edit_collage_print_St_card.f_Position), C_Geometry.M_Bottom(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i1).As_C_Edit_collage_print_St_card.f_Position)).Obj);
              __pt2.Ref_dec_hard();
              Object_assign_hard(ref __pt3, C_Geometry.M_Pt(C_Geometry.M_Left(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i1).As_C_Edit_collage_print_St_card.f_Position), C_Geometry.M_Bottom(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i1).As_C_Edit_collage_print_St_card.f_Position)).Obj);
              __pt3.Ref_dec_hard();
              if (!((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Shift && C_Geometry.M_Distance(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i1).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc, __click) <= __grip)
              {
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_want_resize = __i1;
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_resize_corner = 1L;
                break;
              }
              if (!((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Shift && C_Geometry.M_Distance(__pt1, __click) <= __grip)
              {
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_want_resize = __i1;
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_resize_corner = 2L;
                break;
              }
              if (!((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Shift && C_Geometry.M_Distance(__pt2, __click) <= __grip)
              {
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_want_resize = __i1;
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_resize_corner = 3L;
                break;
              }
              if (!((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Shift && C_Geometry.M_Distance(__pt3, __click) <= __grip)
              {
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_want_resize = __i1;
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_resize_corner = 4L;
                break;
              }
              if (C_Geometry.M_Contains(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i1).As_C_Edit_collage_print_St_card.f_Position, __click))
              {
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_want_dragging = ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_button == 1;
                break;
              }
            }
          }
        }
        // The second pass runs only for a button-1 click without Shift that found no resize corner
        // and armed no drag. The topmost card under the click is selected. Without Ctrl it
        // replaces the selection; with Ctrl it toggles that card. Either way a drag is armed.
        if (((C_Edit_collage_print)THIS.hard_link.Obj).F_want_resize < 0L && !((C_Edit_collage_print)THIS.hard_link.Obj).F_want_dragging && !((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Shift && ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_button == 1)
        {
          for (__i1 = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count - 1L; __i1 > -1L; __i1--)
          {
            if (C_Geometry.M_Contains(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i1).As_C_Edit_collage_print_St_card.f_Position, __click))
            {
              if (!((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Ctrl)
              {
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Clear();
              }
              if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Ctrl && ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.IndexOf(__i1) >= 0)
              {
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Remove(__i1);
              }
              else if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.IndexOf(__i1) < 0)
              {
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Add(__i1);
              }
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_want_dragging = true;
              break;
            }
          }
        }
        // A Shift-click adds every card that meets the rectangle between F_last_down_pos and this
        // click, and removes none. It returns before F_last_down_pos is updated, so successive
        // Shift-clicks keep measuring from the same anchor.
        if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Shift)
        {
          ((C_Edit_collage_print)THIS.hard_link.Obj).F_want_dragging = false;
          ((C_Edit_collage_print)THIS.hard_link.Obj).F_dragging = false;
          Object_assign_hard(ref __ss, C_Geometry.St_rect.New().Obj);
          Object_assign_hard(ref __ss.As_C_Geometry_St_rect.f_Loc, C_Geometry.M_Pt(C_Sorting.M_Minimum_of_two_values(__click.As_C_Geometry_St_point.f_X, ((C_Edit_collage_print)THIS.hard_link.Obj).F_last_down_pos.As_C_Geometry_St_point.f_X), C_Sorting.M_Minimum_of_two_values(__click.As_C_Geometry_St_point.f_Y, ((C_Edit_collage_print)THIS.hard_link.Obj).F_last_down_pos.As_C_Geometry_St_point.f_Y)).Obj);
          __ss.As_C_Geometry_St_rect.f_Loc.Ref_dec_hard();
          __ss.As_C_Geometry_St_rect.f_Width = C_Mathematics.M_abs(__click.As_C_Geometry_St_point.f_X - ((C_Edit_collage_print)THIS.hard_link.Obj).F_last_down_pos.As_C_Geometry_St_point.f_X);
          __ss.As_C_Geometry_St_rect.f_Height = C_Mathematics.M_abs(__click.As_C_Geometry_St_point.f_Y - ((C_Edit_collage_print)THIS.hard_link.Obj).F_last_down_pos.As_C_Geometry_St_point.f_Y);
          for (__i1 = 0L; __i1 < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __i1++)
          {
            if (C_Geometry.M_Intersect(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i1).As_C_Edit_collage_print_St_card.f_Position, __ss) && ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.IndexOf(__i1) < 0)
            {
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Add(__i1);
            }
          }
          return;
        }
        // A button-1 click on empty space, with no resize or drag armed, clears the selection.
        if (((C_Edit_collage_print)THIS.hard_link.Obj).F_want_resize < 0L && !((C_Edit_collage_print)THIS.hard_link.Obj).F_want_dragging && ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_button == 1)
        {
          ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Clear();
        }
        // Snapshots the selected rectangles in F_Selected order. M_mouse_move pairs entry __idx of
        // F_down_card_pos with entry __idx of F_Selected, so the two lists must stay in step while
        // the button is held.
        if (((C_Edit_collage_print)THIS.hard_link.Obj).F_want_dragging || ((C_Edit_collage_print)THIS.hard_link.Obj).F_want_resize >= 0L)
        {
          ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_card_pos.Clear();
          for (int __count = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count, __idx = 0; __idx < __count; __idx++)
          {
            __k = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__idx);
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_card_pos.Add(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position.As_AL4_Structure_any.Clone().As_AL4_Structure_any.Clone());
          }
        }
        // The content-space click becomes the anchor for the next Shift-click. F_last_down_mouse
        // is the box-relative pointer position that M_paint uses as the fixed corner of the Shift
        // guide lines.
        Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_last_down_pos, __click.As_AL4_Structure_any.Clone().Obj);
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_last_down_pos.Ref_dec_hard();
        Object_assign_hard(ref __mouse, THIS.Do.M_mouse().Obj);
        __mouse.Ref_dec_hard();
        Object_assign_hard(ref __box, ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Bounds().Obj);
        __box.Ref_dec_hard();
        Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_last_down_mouse, C_Geometry.M_Offset(__mouse, -C_Geometry.M_Left(__box), -C_Geometry.M_Top(__box)).Obj);
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_last_down_mouse.Ref_dec_hard();
      }
      //OO
      catch (System.OutOfMemoryException e)
      {
        //E
        Any_exception(e);
        if (Recursion_counter > 1L)
          throw;
        return;
      }
      catch (TooDeepRecursionException e)
      {
        //E
        Any_exception(e);
        if (Recursion_counter > 1L)
          throw;
        return;
      }
      finally
      {
        Recursion_counter--;
        //C
        __winA.Discard_struct();
        __loc.Discard_struct();
        __click.Discard_struct();
        __winA1.Discard_struct();
        __visible.Discard_struct();
        __r1.Discard_struct();
        __pt1.Discard_struct();
        __pt2.Discard_struct();
        __pt3.Discard_struct();
        __ss.Discard_struct();
        __mouse.Discard_struct();
        __box.Discard_struct();
      }
    }
    /// <summary>
    /// Ends any drag or resize by clearing all pointer state, then lets the base class handle the
    /// release.
    /// </summary>
    public override void M_mouse_up()
    {					//up
      ////DD
      if (Recursion_counter > Max_recursion_deep)
        throw new TooDeepRecursionException();
      Recursion_counter++;
      //T
      try
      {
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_want_dragging = false;
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_dragging = false;
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_resizing = false;
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_want_resize = -1L;
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_button = 0;
        base.M_mouse_up();
      }
      //OO
      catch (TooDeepRecursionException e)
      {
        //E
        Any_exception(e);
        if (Recursion_counter > 1L)
          throw;
        return;
      }
      finally
      {
        Recursion_counter--;
      }
    }
    /// <summary>
    /// Mouse-move handler. A drag moves each selected card to its snapshot position plus the
    /// pointer movement divided by F_scale. A resize grows or shrinks each selected card's snapshot
    /// rectangle from the grabbed corner. The paint box is invalidated on every move, even when
    /// nothing is armed.
    /// </summary>
    public override void M_mouse_move()
    {					//move
      ////DD
      if (Recursion_counter > Max_recursion_deep)
        throw new TooDeepRecursionException();
      Recursion_counter++;
      ////D
      Ref_obj __mouse1 = C_Geometry.St_point.New();
      Ref_obj __mouse2 = C_Geometry.St_point.New();
      long __k = 0L;
      Ref_obj __mouse_x = C_Geometry.St_point.New();
      Ref_obj __mouse_y = C_Geometry.St_point.New();
      Ref_obj __mouse_xd = C_Geometry.St_point.New();
      double __xd = 0.0;
      Ref_obj __mouse_yd = C_Geometry.St_point.New();
      double __yd = 0.0;
      Ref_obj __new_rect = C_Geometry.St_rect.New();
      //T
      try
      {
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
        Object_assign_hard(ref __mouse1, THIS.Do.M_mouse().Obj);
        __mouse1.Ref_dec_hard();
        Object_assign_hard(ref __mouse2, THIS.Do.M_mouse().Obj);
        __mouse2.Ref_dec_hard();
        // Mouse-down arms either a drag or a corner resize. The armed one starts here once the
        // pointer has moved more than 3 raw units from F_down_pos, and stays on until mouse-up
        // clears it.
        if (!((C_Edit_collage_print)THIS.hard_link.Obj).F_resizing && !((C_Edit_collage_print)THIS.hard_link.Obj).F_dragging && ((C_Edit_collage_print)THIS.hard_link.Obj).F_want_dragging && C_Geometry.M_Distance(__mouse1, ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_pos) > 3.0)
        {
          ((C_Edit_collage_print)THIS.hard_link.Obj).F_dragging = true;
        }
        else if (!((C_Edit_collage_print)THIS.hard_link.Obj).F_resizing && ((C_Edit_collage_print)THIS.hard_link.Obj).F_want_resize >= 0L && C_Geometry.M_Distance(__mouse2, ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_pos) > 3.0)
        {
          ((C_Edit_collage_print)THIS.hard_link.Obj).F_resizing = true;
        }
        //E
        if (((C_Edit_collage_print)THIS.hard_link.Obj).F_dragging)
        {
          for (int __count = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count, __idx = 0; __idx < __count; __idx++)
          {
            __k = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__idx);
            Object_assign_hard(ref __mouse_x, THIS.Do.M_mouse().Obj);
            __mouse_x.Ref_dec_hard();
            Object_assign_hard(ref __mouse_y, THIS.Do.M_mouse().Obj);
            __mouse_y.Ref_dec_hard();
            // Positions are always computed from the snapshot rather than from the card's current
            // place. Example: snapshot at (100,50), pointer moved 40 right and 20 down at scale 2:
            // the card moves to (120,60).
            Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc, C_Geometry.M_Offset(((C_Edit_collage_print)THIS.hard_link.Obj).F_down_card_pos.get_obj(__idx).As_C_Geometry_St_rect.f_Loc, Safe_div(__mouse_x.As_C_Geometry_St_point.f_X - ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_pos.As_C_Geometry_St_point.f_X, ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale), Safe_div(__mouse_y.As_C_Geometry_St_point.f_Y - ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_pos.As_C_Geometry_St_point.f_Y, ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale)).Obj);
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc.Ref_dec_hard();
            // With Ctrl, the new top-left is truncated to whole content units.
            if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Ctrl)
            {							//TC
              Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc, C_Geometry.M_Pt(Math.Truncate(C_Geometry.M_Left(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position)), Math.Truncate(C_Geometry.M_Top(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position))).Obj);
              ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc.Ref_dec_hard();
            }
          }
          return;
        }
        //E
        if (!((C_Edit_collage_print)THIS.hard_link.Obj).F_resizing)
        {
          return;
        }
        Object_assign_hard(ref __mouse_xd, THIS.Do.M_mouse().Obj);
        __mouse_xd.Ref_dec_hard();
        // Pointer movement in content units. Example: 30 units to the right at scale 1.5 gives 20.
        __xd = Safe_div(__mouse_xd.As_C_Geometry_St_point.f_X - ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_pos.As_C_Geometry_St_point.f_X, ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale);
        Object_assign_hard(ref __mouse_yd, THIS.Do.M_mouse().Obj);
        __mouse_yd.Ref_dec_hard();
        __yd = Safe_div(__mouse_yd.As_C_Geometry_St_point.f_Y - ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_pos.As_C_Geometry_St_point.f_Y, ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale);
        // For the left corners (1, 4) and the top corners (1, 2) the movement is negated. Moving
        // outward from the grabbed corner therefore always counts as positive growth.
        if (ArrayContains(new long[] { 1L, 4L }, ((C_Edit_collage_print)THIS.hard_link.Obj).F_resize_corner))
        {
          __xd = - __xd;
        }
        if (ArrayContains(new long[] { 1L, 2L }, ((C_Edit_collage_print)THIS.hard_link.Obj).F_resize_corner))
        {
          __yd = - __yd;
        }
        for (int __count = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count, __idx = 0; __idx < __count; __idx++)
        {
          __k = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__idx);
          // __xd and __yd are restored after each card, so the proportional correction made for
          // one card does not carry into the next.
          double __saved_xd = __xd;				//D
          try
          {
            double __saved_yd = __yd;			//D
            try
            {
              // Corners 1 and 3, or any corner with Ctrl, keep the snapshot's proportions. The
              // larger growth wins and the other is recomputed from it. Example: snapshot 100 by
              // 50 with __xd 20 and __yd 5: __yd becomes 50 * 120 / 100 - 50 = 10, giving 120 by
              // 60.
              if (ArrayContains(new long[] { 1L, 3L }, ((C_Edit_collage_print)THIS.hard_link.Obj).F_resize_corner) || ((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Ctrl)
              {	//IC
                // Ctrl on the bottom-right corner first reshapes the snapshot's height to the
                // image's own aspect: image height over image width, times snapshot width.
                // Example: a 400 by 300 image with snapshot width 120 gives height 90. This writes
                // into F_down_card_pos, so the changed height stays for the rest of the resize.
                if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Ctrl && ((C_Edit_collage_print)THIS.hard_link.Obj).F_resize_corner == 3L)
                {
                  ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_card_pos.get_obj(__idx).As_C_Geometry_St_rect.f_Height = Safe_div(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Height * 1.0, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Width) * ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_card_pos.get_obj(__idx).As_C_Geometry_St_rect.f_Width;
                }
                if (__xd > __yd)
                {
                  __yd = Safe_div(((C_Edit_collage_print)THIS.hard_link.Obj).F_down_card_pos.get_obj(__idx).As_C_Geometry_St_rect.f_Height * (((C_Edit_collage_print)THIS.hard_link.Obj).F_down_card_pos.get_obj(__idx).As_C_Geometry_St_rect.f_Width + __xd), ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_card_pos.get_obj(__idx).As_C_Geometry_St_rect.f_Width) - ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_card_pos.get_obj(__idx).As_C_Geometry_St_rect.f_Height;
                }
                else
                {
                  __xd = Safe_div(((C_Edit_collage_print)THIS.hard_link.Obj).F_down_card_pos.get_obj(__idx).As_C_Geometry_St_rect.f_Width * (((C_Edit_collage_print)THIS.hard_link.Obj).F_down_card_pos.get_obj(__idx).As_C_Geometry_St_rect.f_Height + __yd), ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_card_pos.get_obj(__idx).As_C_Geometry_St_rect.f_Height) - ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_card_pos.get_obj(__idx).As_C_Geometry_St_rect.f_Width;
                }
              }
              Object_assign_hard(ref __new_rect, C_Geometry.St_rect.New().Obj);
              Object_assign_hard(ref __new_rect.As_C_Geometry_St_rect.f_Loc, ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_card_pos.get_obj(__idx).As_C_Geometry_St_rect.f_Loc.As_AL4_Structure_any.Clone().Obj);
              __new_rect.As_C_Geometry_St_rect.f_Loc.Ref_dec_hard();
              __new_rect.As_C_Geometry_St_rect.f_Width = ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_card_pos.get_obj(__idx).As_C_Geometry_St_rect.f_Width + __xd;
              __new_rect.As_C_Geometry_St_rect.f_Height = ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_card_pos.get_obj(__idx).As_C_Geometry_St_rect.f_Height + __yd;
              // Only corners that move the top or left edge shift the location. Corner 1 moves
              // both edges, 2 the top, 4 the left, and 3 keeps the top-left fixed. Because __xd
              // was negated for the left corners, subtracting it moves the edge along with the
              // pointer.
              switch (((C_Edit_collage_print)THIS.hard_link.Obj).F_resize_corner)
              {
                //SC
                case 1L:
                  __new_rect.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_X = __new_rect.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_X - __xd;
                  __new_rect.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_Y = __new_rect.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_Y - __yd;
                  break;
                case 2L:
                  __new_rect.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_Y = __new_rect.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_Y - __yd;
                  break;
                case 3L:
                  break;
                case 4L:
                  __new_rect.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_X = __new_rect.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_X - __xd;
                  break;
                  //CSE
              }
              // With Ctrl, size and location are truncated to whole units.
              if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Ctrl)
              {
                __new_rect.As_C_Geometry_St_rect.f_Width = Math.Truncate(__new_rect.As_C_Geometry_St_rect.f_Width);
                __new_rect.As_C_Geometry_St_rect.f_Height = Math.Truncate(__new_rect.As_C_Geometry_St_rect.f_Height);
                __new_rect.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_X = Math.Truncate(C_Geometry.M_Left(__new_rect));
                __new_rect.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_Y = Math.Truncate(C_Geometry.M_Top(__new_rect));
              }
            }
            finally
            {
              __yd = __saved_yd;
            }
          }
          finally
          {
            __xd = __saved_xd;
          }
          // A clone of the computed rectangle replaces the card's position. The next move event
          // again starts from the snapshot, not from this result.
          Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position, __new_rect.As_AL4_Structure_any.Clone().Obj);
          ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Position.Ref_dec_hard();
        }
      }
      //OO
      catch (TooDeepRecursionException e)
      {
        //E
        Any_exception(e);
        if (Recursion_counter > 1L)
          throw;
        return;
      }
      finally
      {
        Recursion_counter--;
        //C
        __mouse1.Discard_struct();
        __mouse2.Discard_struct();
        __mouse_x.Discard_struct();
        __mouse_y.Discard_struct();
        __mouse_xd.Discard_struct();
        __mouse_yd.Discard_struct();
        __new_rect.Discard_struct();
      }
    }
    /// <summary>
    /// Double-click inside the paint box restacks the selection. Button 1 moves the selected cards
    /// to the top and any other button moves them to the bottom, each preserving order, with the
    /// same bubbling as Z_TOP and Z_BOTTOM. The selection is then rebuilt from ids.
    /// </summary>
    public override void M_mouse_double_click()
    {					//double_click
      //DD
      if (Recursion_counter > Max_recursion_deep)
        throw new TooDeepRecursionException();
      Recursion_counter++;
      //D
      Ref_obj __winA = C_Geometry.St_rect.New();
      Ref_obj __loc = C_Geometry.St_point.New();
      long __k = 0L;
      DynAInt __ids = new DynAInt();
      long __i = 0L;
      long __dest = 0L;
      long __j = 0L;
      //T
      try
      {
        Object_assign_hard(ref __winA, ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Bounds().Obj);
        __winA.Ref_dec_hard();
        Object_assign_hard(ref __loc, THIS.Do.M_mouse().Obj);
        __loc.Ref_dec_hard();
        if (!C_Geometry.M_Contains(__winA, __loc))
        {
          return;
        }
        if (THIS.Do.M_mouse_button() == 1L)
        {
          for (int __count = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count, __idx = 0; __idx < __count; __idx++)
          {
            __k = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__idx);
            __ids.Add(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Id);
          }
          __dest = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count - 1L;
          for (__i = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count - 1L; __i > -1L; __i--)
          {
            if (__ids.IndexOf(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Id) >= 0)
            {
              for (__j = __i; __j < __dest; __j++)
              {
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Swap(__j, __j + 1L);
              }
              __dest--;
            }
          }
        }
        else
        {
          for (int __count = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count, __idx = 0; __idx < __count; __idx++)
          {
            __k = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.get_int(__idx);
            __ids.Add(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__k).As_C_Edit_collage_print_St_card.f_Id);
          }
          __dest = 0L;
          for (__i = 0L; __i < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __i++)
          {
            if (__ids.IndexOf(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Id) >= 0)
            {
              for (__j = __i; __j > __dest; __j--)
              {
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Swap(__j - 1L, __j);
              }
              __dest++;
            }
          }
        }
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Clear();
        // The swaps above changed the selected cards' indices, so F_Selected is rebuilt by looking
        // each card's id up in __ids.
        for (__i = 0L; __i < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __i++)
        {
          if (__ids.IndexOf(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Id) >= 0)
          {
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Add(__i);
          }
        }
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Invalidate_all();
      }
      //OO
      catch (System.OutOfMemoryException e)
      {
        //E
        Any_exception(e);
        if (Recursion_counter > 1L)
          throw;
        return;
      }
      catch (TooDeepRecursionException e)
      {
        //E
        Any_exception(e);
        if (Recursion_counter > 1L)
          throw;
        return;
      }
      finally
      {
        Recursion_counter--;
        //C
        __winA.Discard_struct();
        __loc.Discard_struct();
        __ids.Clear();
      }
    }
    /// <summary>
    /// Paint handler for PBOX; other senders go to the base class. It clears the canvas and draws
    /// cards in list order, so later cards cover earlier ones. It outlines selected cards and gives
    /// unrotated ones four corner handles, and draws the Shift guide rectangle while Shift is held.
    /// Finally it sets the content size to the cards' extent times F_scale, which the wheel
    /// scrolling clamps against.
    /// </summary>
    public override void M_paint()
    {					//PBOX
      ////DD
      if (Recursion_counter > Max_recursion_deep)
        throw new TooDeepRecursionException();
      Recursion_counter++;
      //D
      Ref_obj __pbox_c = C_Canvas.NoneObj_C_Canvas.hard_link;
      Ref_obj __extent = C_Geometry.St_point.New();
      long __i = 0L;
      Ref_obj __visible = C_Geometry.St_rect.New();
      Ref_obj __pt = C_Geometry.St_point.New();
      Ref_obj __mouse_pos = C_Geometry.St_point.New();
      Ref_obj __mouse = C_Geometry.St_point.New();
      Ref_obj __box = C_Geometry.St_rect.New();
      Ref_obj __mpt = C_Geometry.St_point.New();
      Ref_obj __p21 = C_Geometry.St_point.New();
      Ref_obj __p = C_Geometry.St_point.New();
      Ref_obj __pp = C_Geometry.St_point.New();
      //T
      try
      {
        //S
        switch (THIS.Do.M_sender_alias())
        {
          case "PBOX":	//EQ
            Object_assign_hard(ref __pbox_c, ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.F_Canvas.Obj);
            // The background value is set before erasing, so the erase fills the canvas with it.
            __pbox_c.As_C_Canvas.F_Background = 4294967295L;
            __pbox_c.As_C_Canvas.Do.M_Erase();
            __pbox_c.As_C_Canvas.Do.M_Reset_transform();
            Object_assign_hard(ref __extent, C_Geometry.St_point.New().Obj);
            for (__i = 0L; __i < ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count; __i++)
            {
              // The transform is rebuilt for each card: scale first, then shift by the visible
              // area. Card positions in content units then land where the pointer conversion in
              // M_mouse_down expects them.
              __pbox_c.As_C_Canvas.Do.M_Reset_transform();
              __pbox_c.As_C_Canvas.Do.M_Scale(((C_Edit_collage_print)THIS.hard_link.Obj).F_scale, ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale);
              Object_assign_hard(ref __visible, ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Visible_area().Obj);
              __visible.Ref_dec_hard();
              __pbox_c.As_C_Canvas.Do.M_Offset(-C_Geometry.M_Left(__visible), - C_Geometry.M_Top(__visible));
              //DB Support rotating images.
              if (!C_Mathematics.M_Near(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Rotation, 0.0))
              {	//IC
                // A rotated card is turned about its centre: move the origin to the centre, rotate
                // by f_Rotation, then move back. Example: a 100 by 60 card at (10,20) rotates
                // about (60,50).
                __pbox_c.As_C_Canvas.Do.M_Offset(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_X + Safe_div(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Width, 2.0), ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_Y + Safe_div(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Height, 2.0));
                __pbox_c.As_C_Canvas.Do.M_Rotate(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Rotation);
                __pbox_c.As_C_Canvas.Do.M_Offset(- ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_X - Safe_div(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Width, 2.0), - ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc.As_C_Geometry_St_point.f_Y - Safe_div(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Height, 2.0));
              }
              // A card whose image has no bitmap yet gets it loaded here, just before it is drawn.
              if (Is_none(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Bitmap))
              {	//IC
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.Do.M_Load_bitmap();
              }
              // When the image has a GIF object, that object's bitmap is drawn in place of
              // F_Bitmap. Either way the bitmap is stretched into the card's rectangle.
              if (!Is_none(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Gif))
              {	//IC
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Gif.As_C_Gif.Do.M_Bitmap().As_C_Bitmap.Do.M_Stretch_draw(__pbox_c, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position);
              }
              else
              {	//EIC
                ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Image_.As_C_Image.F_Bitmap.As_C_Bitmap.Do.M_Stretch_draw(__pbox_c, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position);
              }
              if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.IndexOf(__i) >= 0)
              {
                // Foreground and brush are saved and restored with try/finally, so the outline
                // settings do not leak into the next card.
                long __old_foreground = __pbox_c.As_C_Canvas.F_Foreground;
                try
                {
                  __pbox_c.As_C_Canvas.F_Foreground = 4278190335L;
                  byte __old_brush = __pbox_c.As_C_Canvas.F_Brush;
                  try
                  {
                    __pbox_c.As_C_Canvas.F_Brush = 1;
                    __pbox_c.As_C_Canvas.Do.M_Rect(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position);
                  }
                  finally
                  {
                    __pbox_c.As_C_Canvas.F_Brush = __old_brush;
                  }
                  //DB Draw controlling dots around the card.
                  if (C_Mathematics.M_Near(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Rotation, 0.0))
                  {
                    // Handles are drawn only for unrotated cards, in the order top-left,
                    // top-right, bottom-right, bottom-left. The nested try/finally blocks restore
                    // Y and then X before the last step adds the height to reach the bottom-left.
                    Object_assign_hard(ref __pt, ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Loc.As_AL4_Structure_any.Clone().Obj);
                    __pt.Ref_dec_hard();
                    THIS.Do.M_draw_corner(__pbox_c, __pt);
                    double __old_x = __pt.As_C_Geometry_St_point.f_X;
                    try
                    {
                      __pt.As_C_Geometry_St_point.f_X = __pt.As_C_Geometry_St_point.f_X + ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Width;
                      THIS.Do.M_draw_corner(__pbox_c, __pt);
                      double __old_y = __pt.As_C_Geometry_St_point.f_Y;
                      try
                      {
                        __pt.As_C_Geometry_St_point.f_Y = __pt.As_C_Geometry_St_point.f_Y + ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Height;
                        THIS.Do.M_draw_corner(__pbox_c, __pt);
                      }
                      finally
                      {
                        __pt.As_C_Geometry_St_point.f_Y = __old_y;
                      }
                    }
                    finally
                    {
                      __pt.As_C_Geometry_St_point.f_X = __old_x;
                    }
                    __pt.As_C_Geometry_St_point.f_Y = __pt.As_C_Geometry_St_point.f_Y + ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Height;
                    THIS.Do.M_draw_corner(__pbox_c, __pt);
                  }
                }
                finally
                {
                  __pbox_c.As_C_Canvas.F_Foreground = __old_foreground;
                }
              }
              // The extent grows to cover each card's right and bottom edges. For a rotated card,
              // left plus height and top plus width are also considered, which covers a card
              // turned a quarter so its sides swap. Example: a rotated card at (0,0), 200 wide and
              // 100 high, extends the extent to 200 on both axes.
              if (C_Mathematics.M_Near(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Rotation, 0.0))
              {
                //EIC
                __extent.As_C_Geometry_St_point.f_X = C_Sorting.M_Maximum_of_two_values(__extent.As_C_Geometry_St_point.f_X, C_Geometry.M_Right(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position));
                __extent.As_C_Geometry_St_point.f_Y = C_Sorting.M_Maximum_of_two_values(__extent.As_C_Geometry_St_point.f_Y, C_Geometry.M_Bottom(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position));
              }
              else
              {	//EIC
                __extent.As_C_Geometry_St_point.f_X = C_Sorting.M_Maximum_of_two_values(__extent.As_C_Geometry_St_point.f_X, C_Sorting.M_Maximum_of_two_values(C_Geometry.M_Right(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position), C_Geometry.M_Left(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position) + ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Height));
                __extent.As_C_Geometry_St_point.f_Y = C_Sorting.M_Maximum_of_two_values(__extent.As_C_Geometry_St_point.f_Y, C_Sorting.M_Maximum_of_two_values(C_Geometry.M_Bottom(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position), C_Geometry.M_Top(((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position) + ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.get_obj(__i).As_C_Edit_collage_print_St_card.f_Position.As_C_Geometry_St_rect.f_Width));
              }
            }
            // With Shift held, the transform is reset and the rectangle from F_last_down_mouse to
            // the pointer is drawn in unscaled box coordinates.
            if (((C_Edit_collage_print)THIS.hard_link.Obj).F_Key.As_C_Form_St_key_info.f_Shift)
            {
              ////HC
              __pbox_c.As_C_Canvas.Do.M_Reset_transform();
              Object_assign_hard(ref __mouse, THIS.Do.M_mouse().Obj);
              __mouse.Ref_dec_hard();
              Object_assign_hard(ref __box, ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Bounds().Obj);
              __box.Ref_dec_hard();
              Object_assign_hard(ref __mouse_pos, C_Geometry.M_Offset(__mouse, -C_Geometry.M_Left(__box), -C_Geometry.M_Top(__box)).Obj);
              __mouse_pos.Ref_dec_hard();
              byte __old_brush2 = __pbox_c.As_C_Canvas.F_Brush;
              try
              {
                __pbox_c.As_C_Canvas.F_Brush = 1;
                long __old_foreground2 = __pbox_c.As_C_Canvas.F_Foreground;
                try
                {
                  __pbox_c.As_C_Canvas.F_Foreground = 4278190335L;
                  // Each guide line joins a corner sharing one coordinate with the pointer or with
                  // the anchor. The four calls trace the rectangle's sides, all horizontal or
                  // vertical as M_stroke_line requires.
                  Object_assign_hard(ref __mpt, C_Geometry.M_Pt(((C_Edit_collage_print)THIS.hard_link.Obj).F_last_down_mouse.As_C_Geometry_St_point.f_X, __mouse_pos.As_C_Geometry_St_point.f_Y).Obj);
                  __mpt.Ref_dec_hard();
                  THIS.Do.M_stroke_line(__mpt, __mouse_pos);
                  Object_assign_hard(ref __p21, C_Geometry.M_Pt(__mouse_pos.As_C_Geometry_St_point.f_X, ((C_Edit_collage_print)THIS.hard_link.Obj).F_last_down_mouse.As_C_Geometry_St_point.f_Y).Obj);
                  __p21.Ref_dec_hard();
                  THIS.Do.M_stroke_line(__p21, __mouse_pos);
                  Object_assign_hard(ref __p, C_Geometry.M_Pt(__mouse_pos.As_C_Geometry_St_point.f_X, ((C_Edit_collage_print)THIS.hard_link.Obj).F_last_down_mouse.As_C_Geometry_St_point.f_Y).Obj);
                  __p.Ref_dec_hard();
                  THIS.Do.M_stroke_line(((C_Edit_collage_print)THIS.hard_link.Obj).F_last_down_mouse, __p);
                  Object_assign_hard(ref __pp, C_Geometry.M_Pt(((C_Edit_collage_print)THIS.hard_link.Obj).F_last_down_mouse.As_C_Geometry_St_point.f_X, __mouse_pos.As_C_Geometry_St_point.f_Y).Obj);
                  __pp.Ref_dec_hard();
                  THIS.Do.M_stroke_line(((C_Edit_collage_print)THIS.hard_link.Obj).F_last_down_mouse, __pp);
                }
                finally
                {
                  __pbox_c.As_C_Canvas.F_Foreground = __old_foreground2;
                }
              }
              finally
              {
                __pbox_c.As_C_Canvas.F_Brush = __old_brush2;
              }
            }
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Set_content_size(__extent.As_C_Geometry_St_point.f_X * ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale, __extent.As_C_Geometry_St_point.f_Y * ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale);
            break;
          default:
            base.M_paint();
            break;
            //CSE
        }
      }
      //OO
      catch (TooDeepRecursionException e)
      {
        //E
        Any_exception(e);
        if (Recursion_counter > 1L)
          throw;
        return;
      }
      finally
      {
        Recursion_counter--;
        //C
        __pbox_c.Ref_dec_hard();
        __extent.Discard_struct();
        __visible.Discard_struct();
        __pt.Discard_struct();
        __mouse_pos.Discard_struct();
        __mouse.Discard_struct();
        __box.Discard_struct();
        __mpt.Discard_struct();
        __p21.Discard_struct();
        __p.Discard_struct();
        __pp.Discard_struct();
      }
    }
    /// <summary>
    /// Draws a dashed line on the paint box canvas. If the two Y values are nearly equal, the line
    /// is horizontal at P1's Y, from the smaller X to the larger. Any other pair is drawn
    /// vertically at P1's X between the two Y values. The line is built from unit segments whose
    /// pattern depends on the absolute coordinate modulo 4, so the dashes stay in place while the
    /// other end moves.
    /// </summary>
    public virtual void M_stroke_line(Ref_obj X_P1, Ref_obj X_P2)
    {
      Ref_obj __pbox_c = C_Canvas.NoneObj_C_Canvas.hard_link;
      double __x = 0.0;
      double __x2 = 0.0;
      long __i = 0L;
      Ref_obj __pt1 = C_Geometry.St_point.New();
      Ref_obj __pt2 = C_Geometry.St_point.New();
      double __y = 0.0;
      double __y2 = 0.0;
      Ref_obj __p11 = C_Geometry.St_point.New();
      Ref_obj __p12 = C_Geometry.St_point.New();
      //T
      try
      {
        Object_assign_hard(ref __pbox_c, ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.F_Canvas.Obj);
        long __step_x;
        long __first_x;
        long __last_x;
        long __step_y;
        long __first_y;
        long __last_y;
        if (C_Mathematics.M_Near(X_P1.As_C_Geometry_St_point.f_Y, X_P2.As_C_Geometry_St_point.f_Y))
        {
          __x = C_Sorting.M_Minimum_of_two_values(X_P1.As_C_Geometry_St_point.f_X, X_P2.As_C_Geometry_St_point.f_X);
          __x2 = C_Sorting.M_Maximum_of_two_values(X_P1.As_C_Geometry_St_point.f_X, X_P2.As_C_Geometry_St_point.f_X);
          // __last_x, two past the end, is only an upper bound. The loop normally ends on the __x
          // >= __x2 test.
          __first_x = (long)Math.Truncate(__x);
          __last_x = (long)Math.Truncate(__x2) + 2L;
          for (__step_x = __first_x; __step_x <= __last_x; __step_x++)
          {
            __i = __step_x;
            long __v = __pbox_c.As_C_Canvas.F_Foreground;		//D
            try
            {
              // The pattern follows the loop counter's remainder by 4. Remainders 0 and 3 leave a
              // gap, 1 draws in the colour set here, and 2 draws in the canvas's current
              // foreground. Example: from x 10 to 13, unit 10 is a gap, 11 is drawn in the set
              // colour and 12 in the current one. The loop stops when __x reaches 13.
              switch (Safe_rest(__i, 4L))
              {
                //SC
                case 0L:	//EQ
                // The gap branch advances __x itself, because continue skips the increment and the
                // end test that follow the try block. The finally block still restores the
                // foreground.
                case 3L:
                  __x++;
                  continue;
                case 1L:	//EQ
                  __pbox_c.As_C_Canvas.F_Foreground = 4294901760L;
                  break;
                  //CSNE
              }
              //E
              Object_assign_hard(ref __pt1, C_Geometry.M_Pt(__x, X_P1.As_C_Geometry_St_point.f_Y).Obj);
              __pt1.Ref_dec_hard();
              Object_assign_hard(ref __pt2, C_Geometry.M_Pt(__x + 1.0, X_P1.As_C_Geometry_St_point.f_Y).Obj);
              __pt2.Ref_dec_hard();
              __pbox_c.As_C_Canvas.Do.M_Line(__pt1, __pt2);
            }
            finally
            {
              __pbox_c.As_C_Canvas.F_Foreground = __v;
            }
            __x++;
            if (__x >= __x2)
            {
              break;
            }
          }
        }
        else
        {
          __y = C_Sorting.M_Minimum_of_two_values(X_P1.As_C_Geometry_St_point.f_Y, X_P2.As_C_Geometry_St_point.f_Y);
          __y2 = C_Sorting.M_Maximum_of_two_values(X_P1.As_C_Geometry_St_point.f_Y, X_P2.As_C_Geometry_St_point.f_Y);
          __first_y = (long)Math.Truncate(__y);
          __last_y = (long)Math.Truncate(__y2) + 2L;
          for (__step_y = __first_y; __step_y <= __last_y; __step_y++)
          {
            __i = __step_y;
            long __v = __pbox_c.As_C_Canvas.F_Foreground;		//D
            try
            {
              switch (Safe_rest(__i, 4L))
              {
                //SC
                case 0L:	//EQ
                case 3L:
                  __y++;
                  continue;
                case 1L:	//EQ
                  __pbox_c.As_C_Canvas.F_Foreground = 4294901760L;
                  break;
                  //CSNE
              }
              //E
              Object_assign_hard(ref __p11, C_Geometry.M_Pt(X_P1.As_C_Geometry_St_point.f_X, __y).Obj);
              __p11.Ref_dec_hard();
              Object_assign_hard(ref __p12, C_Geometry.M_Pt(X_P1.As_C_Geometry_St_point.f_X, __y + 1.0).Obj);
              __p12.Ref_dec_hard();
              __pbox_c.As_C_Canvas.Do.M_Line(__p11, __p12);
            }
            finally
            {
              __pbox_c.As_C_Canvas.F_Foreground = __v;
            }
            __y++;
            if (__y >= __y2)
            {
              break;
            }
          }
        }
      }
      //OO
      finally
      {
        //C
        __pbox_c.Ref_dec_hard();
        __pt1.Discard_struct();
        __pt2.Discard_struct();
        __p11.Discard_struct();
        __p12.Discard_struct();
      }
    }
    /// <summary>
    /// Draws one corner handle: a square 6 / F_scale wide, centred on X_p, so it spans 6 box units
    /// at any zoom. The pointer is converted to content coordinates the same way as in
    /// M_mouse_down. When it lies inside the square, the square is drawn with a background set;
    /// otherwise with brush 1. Brush and background are restored afterwards.
    /// </summary>
    public virtual void M_draw_corner(Ref_obj X_c, Ref_obj X_p)
    {
      Ref_obj __mouse = C_Geometry.St_point.New();
      Ref_obj __box = C_Geometry.St_rect.New();
      Ref_obj __visible = C_Geometry.St_rect.New();
      Ref_obj __handle = C_Geometry.St_rect.New();
      //T
      try
      {
        Object_assign_hard(ref __mouse, THIS.Do.M_mouse().Obj);
        __mouse.Ref_dec_hard();
        Object_assign_hard(ref __box, ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Bounds().Obj);
        __box.Ref_dec_hard();
        Object_assign_hard(ref __mouse, C_Geometry.M_Offset(__mouse, -C_Geometry.M_Left(__box), -C_Geometry.M_Top(__box)).Obj);
        __mouse.Ref_dec_hard();
        Object_assign_hard(ref __visible, ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox.As_C_Paintbox.Do.M_Visible_area().Obj);
        __visible.Ref_dec_hard();
        Object_assign_hard(ref __mouse, C_Geometry.M_Offset(__mouse, C_Geometry.M_Left(__visible), C_Geometry.M_Top(__visible)).Obj);
        __mouse.Ref_dec_hard();
        Object_assign_hard(ref __mouse, C_Geometry.M_Pt(Safe_div(__mouse.As_C_Geometry_St_point.f_X, ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale), Safe_div(__mouse.As_C_Geometry_St_point.f_Y, ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale)).Obj);
        __mouse.Ref_dec_hard();
        byte __old_brush = X_c.As_C_Canvas.F_Brush;
        try
        {
          long __old_background = X_c.As_C_Canvas.F_Background;
          try
          {
            Object_assign_hard(ref __handle, C_Geometry.St_rect.New().Obj);
            // The square's top-left sits 3 / F_scale up and to the left of the corner point.
            // Example: at scale 2, a corner at (100,50) gets a 3 by 3 square starting at
            // (98.5,48.5).
            Object_assign_hard(ref __handle.As_C_Geometry_St_rect.f_Loc, C_Geometry.M_Pt(X_p.As_C_Geometry_St_point.f_X - Safe_div(3.0, ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale), X_p.As_C_Geometry_St_point.f_Y - Safe_div(3.0, ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale)).Obj);
            __handle.As_C_Geometry_St_rect.f_Loc.Ref_dec_hard();
            __handle.As_C_Geometry_St_rect.f_Width = Safe_div(6.0, ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale);
            __handle.As_C_Geometry_St_rect.f_Height = Safe_div(6.0, ((C_Edit_collage_print)THIS.hard_link.Obj).F_scale);
            if (C_Geometry.M_Contains(__handle, __mouse))
            {
              X_c.As_C_Canvas.F_Background = 4294967040L;
            }
            else
            {
              X_c.As_C_Canvas.F_Brush = 1;
            }
            X_c.As_C_Canvas.Do.M_Rect(__handle);
          }
          finally
          {
            X_c.As_C_Canvas.F_Background = __old_background;
          }
        }
        finally
        {
          X_c.As_C_Canvas.F_Brush = __old_brush;
        }
      }
      //OO
      finally
      {
        //C
        __mouse.Discard_struct();
        __box.Discard_struct();
        __visible.Discard_struct();
        __handle.Discard_struct();

      }
    }
    /// <summary>
    /// Answers whether the sending button is disabled. B_PRINT and B_SELECT are disabled when there
    /// are no cards, and B_SELECTION when nothing is selected. Every other sender gets false. These
    /// are the three buttons CONSTRUCT added to F_grayable.
    /// </summary>
    public override bool M_disabled()
    {
      //D
      if (Recursion_counter > Max_recursion_deep)
        throw new TooDeepRecursionException();
      Recursion_counter++;
      bool RESULT = false;
      //T
      try
      {
        //S
        switch (THIS.Do.M_sender_alias())
        {
          case "B_PRINT":	//EQ
            RESULT = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count == 0;
            break;
          case "B_SELECT":	//EQ
            RESULT = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Count == 0;
            break;
          case "B_SELECTION":	//EQ
            RESULT = ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Count == 0;
            break;
            //CSE
        }
        return RESULT;
      }
      //OO
      catch (TooDeepRecursionException e)
      {
        //E
        Any_exception(e);
        if (Recursion_counter > 1L)
          throw;
        return false;
      }
      finally
      {
        Recursion_counter--;
      }
    }
    /// <summary>
    /// TIMER_PRESS_P is switched off before the click, so it fires once per activation from the key
    /// handler. Other timers go to the base class.
    /// </summary>
    public override void M_timer()
    {
      //DD
      if (Recursion_counter > Max_recursion_deep)
        throw new TooDeepRecursionException();
      Recursion_counter++;
      //T
      try
      {
        //S
        switch (THIS.Do.M_sender_alias())
        {
          case "TIMER_PRESS_P":	//EQ
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_Timer_press_P.As_C_Timer.Do.M_Set_active(false);
            ((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Print.As_C_Button.Do.M_Click();
            break;
          default:
            base.M_timer();
            break;
            //CSE
        }
      }
      //OO
      catch (TooDeepRecursionException e)
      {
        //E
        Any_exception(e);
        if (Recursion_counter > 1L)
          throw;
        return;
      }
      finally
      {
        Recursion_counter--;
      }
    }
    /// <summary>
    /// Releases everything in finally, so it runs even though the try block is empty. Hard links to
    /// the paint box, buttons, timer and print dialog are replaced by None placeholders, and the
    /// weak link to F_Main_ is reset the same way. The image, gray, card, selection and snapshot
    /// lists are emptied and the stored points discarded. base.DESTRUCT runs last, after this
    /// form's own references are gone.
    /// </summary>
    public override void DESTRUCT()
    {
      //T
      try
      {
      }
      finally
      {
        Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_PBox, C_Paintbox.NoneObj_C_Paintbox);
        Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Selection, C_Button.NoneObj_C_Button);
        Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Flip, C_Button.NoneObj_C_Button);
        Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Print, C_Button.NoneObj_C_Button);
        Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Save, C_Button.NoneObj_C_Button);
        Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Select, C_Button.NoneObj_C_Button);
        Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Add_text, C_Button.NoneObj_C_Button);
        Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_B_Zoom, C_Button.NoneObj_C_Button);
        Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Timer_press_P, C_Timer.NoneObj_C_Timer);
        Object_assign_weak(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Main_, C_Collage_viewer.NoneObj_C_Collage_viewer);
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_All_im.Clear();
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_All_gr.Clear();
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_Cards.Clear();
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_Selected.Clear();
        Object_assign_hard(ref ((C_Edit_collage_print)THIS.hard_link.Obj).F_Print_dialog, C_Print_dialog.NoneObj_C_Print_dialog);
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_pos.Discard_struct();
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_down_card_pos.Clear();
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_last_down_pos.Discard_struct();
        ((C_Edit_collage_print)THIS.hard_link.Obj).F_last_down_mouse.Discard_struct();
        base.DESTRUCT();
      }
    }
  }
}
