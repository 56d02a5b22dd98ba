/*
 * C_Button is a control class that describes its own fields to generic code by index.
 * RTTI_object_field_name, RTTI_object_info_field, RTTI_object_get_string and the four typed
 * setters all use the same index scheme, 0 to 24, and map each index to an F_ backing field. New
 * and New_nofields build an instance wired to its hard and weak Ref_obj links. M_New_button builds
 * on New to attach a form, set the alias, construct the control and size it from its caption.
 * init_class_C_Button must run before M_New_button or NONE_obj_instance is used, because both read
 * NoneObj_C_Button.hard_link and that object is created only there.
 */
using System;
using AL4;

namespace AL4_project
{
  public class C_Button : C_Control
    {
    /// <summary>
    /// Set to 0 by the static constructor; nothing else in this class reads or changes it.
    /// </summary>
    public static int First_localize_item_C_Button;
    /// <summary>
    /// Placeholder instance created by init_class_C_Button and null until then. M_New_button starts
    /// from its hard link, and NONE_obj_instance returns that same link.
    /// </summary>
    public static C_Button NoneObj_C_Button;
    /// <summary>
    /// Second placeholder created by init_class_C_Button; NoneObj_C_Button's write link points
    /// here.
    /// </summary>
    public static C_Button DummyObj_C_Button;

    /// <summary>
    /// Built by the static constructor from a one-element string array. RTTI_object_info_field
    /// reports its Count for field indexes 23 and 24.
    /// </summary>
    public static FixAStr DATA;

    public override int RTTI_object_type () { return 35; }
    /// <summary>
    /// Must match the switch tables below, which handle indexes 0 to 24 and treat anything else as
    /// unknown.
    /// </summary>
    public override int RTTI_object_field_count () { return 25; }

    /// <summary>
    /// Indexes 23 and 24 both map to "DATA". Any index outside 0 to 24 returns an empty string
    /// instead of throwing.
    /// </summary>
    public override string RTTI_object_field_name (int index)
       { int Switch0 = index;
        switch (Switch0)
         {
        case 0:
        	return "Form_";
        case 1:
        	return "Alias";
        case 2:
        	return "Handle";
        case 3:
        	return "Parent_column";
        case 4:
        	return "local_caption";
        case 5:
        	return "local_hidden";
        case 6:
        	return "local_disabled";
        case 7:
        	return "local_bounds";
        case 8:
        	return "local_foreground";
        case 9:
        	return "local_background";
        case 10:
        	return "local_font_face";
        case 11:
        	return "local_font_size";
        case 12:
        	return "local_font_styles";
        case 13:
        	return "last_set_w";
        case 14:
        	return "last_set_h";
        case 15:
        	return "Can_anchor_bottom";
        case 16:
        	return "Anchor_bottom";
        case 17:
        	return "Wrap";
        case 18:
        	return "Foreground";
        case 19:
        	return "Background";
        case 20:
        	return "Custom_background";
        case 21:
        	return "stop_handling";
        case 22:
        	return "debug_suspend";
        case 23:
        	return "DATA";
        case 24:
        	return "DATA";
        default:
            return "";
          }; }
    /// <summary>
    /// Looks up a value by field index and by a selector What from 0 to 4. The What 0 values line
    /// up with the setter that accepts each index: 117 for indexes stored by RTTI_object_set_bool,
    /// 3 for RTTI_object_set_int, 4 for RTTI_object_set_real, and 5 for RTTI_object_set_string.
    /// Index 0 returns 27 and index 7 returns 165, and neither of those is settable.
    /// </summary>
    public override int RTTI_object_info_field (int index, int What)
       { int Switch1 = index;
        switch (Switch1)
         {
        case 0:
	  {int Switch2 = What;
           switch (Switch2)
             {
            case 0: return 27;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
              }
            break;}
        case 1:
	  {int Switch3 = What;
           switch (Switch3)
             {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
              }
            break;}
        case 2:
	  {int Switch4 = What;
           switch (Switch4)
             {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
              }
            break;}
        case 3:
	  {int Switch5 = What;
           switch (Switch5)
             {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
              }
            break;}
        case 4:
	  {int Switch6 = What;
           switch (Switch6)
             {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
              }
            break;}
        case 5:
	  {int Switch7 = What;
           switch (Switch7)
             {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
              }
            break;}
        case 6:
	  {int Switch8 = What;
           switch (Switch8)
             {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
              }
            break;}
        case 7:
	  {int Switch9 = What;
           switch (Switch9)
             {
            case 0: return 165;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
              }
            break;}
        case 8:
	  {int Switch10 = What;
           switch (Switch10)
             {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
              }
            break;}
        case 9:
	  {int Switch11 = What;
           switch (Switch11)
             {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
              }
            break;}
        case 10:
	  {int Switch12 = What;
           switch (Switch12)
             {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
              }
            break;}
        case 11:
	  {int Switch13 = What;
           switch (Switch13)
             {
            case 0: return 4;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
              }
            break;}
        case 12:
	  {int Switch14 = What;
           switch (Switch14)
             {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
              }
            break;}
        case 13:
	  {int Switch15 = What;
           switch (Switch15)
             {
            case 0: return 4;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
              }
            break;}
        case 14:
	  {int Switch16 = What;
           switch (Switch16)
             {
            case 0: return 4;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
              }
            break;}
        case 15:
	  {int Switch17 = What;
           switch (Switch17)
             {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
              }
            break;}
        case 16:
	  {int Switch18 = What;
           switch (Switch18)
             {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
              }
            break;}
        case 17:
	  {int Switch19 = What;
           switch (Switch19)
             {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
              }
            break;}
        case 18:
	  {int Switch20 = What;
           switch (Switch20)
             {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
              }
            break;}
        case 19:
	  {int Switch21 = What;
           switch (Switch21)
             {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
              }
            break;}
        case 20:
	  {int Switch22 = What;
           switch (Switch22)
             {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
              }
            break;}
        case 21:
	  {int Switch23 = What;
           switch (Switch23)
             {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
              }
            break;}
        case 22:
	  {int Switch24 = What;
           switch (Switch24)
             {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
              }
            break;}
        case 23:
	  {int Switch25 = What;
           switch (Switch25)
             {
          // Only the DATA indexes return 1 for What 1 and 2. For What 4 they return DATA.Count,
          // which is 1 with the array built in the static constructor.
          case 0: return 5;
          case 1: return 1;
          case 2: return 1;
          case 3: return 1;
          case 4: return DATA.Count;
              }
            break;}
        case 24:
	  {int Switch26 = What;
           switch (Switch26)
             {
          case 0: return 5;
          case 1: return 1;
          case 2: return 1;
          case 3: return 1;
          case 4: return DATA.Count;
              }
            break;}
          }
        // Reached when the index is outside 0 to 24 or What is outside 0 to 4, because each inner
        // switch breaks out without returning.
        return 0; }
    /// <summary>
    /// Returns the backing value for the five string fields: Alias, Parent_column, local_caption,
    /// local_font_face and local_font_styles. Every other index, including the DATA indexes, gives
    /// an empty string. Index_in_array is ignored.
    /// </summary>
    public override string RTTI_object_get_string (int index, int Index_in_array)
       { int Switch27 = index;
        switch (Switch27)
         {
        case 0:
        	return "";

        case 1:
        	return F_Alias;

        case 2:
        	return "";

        case 3:
        	return F_Parent_column;

        case 4:
        	return F_local_caption;

        case 5:
        	return "";

        case 6:
        	return "";

        case 7:
        	return "";

        case 8:
        	return "";

        case 9:
        	return "";

        case 10:
        	return F_local_font_face;

        case 11:
        	return "";

        case 12:
        	return F_local_font_styles;

        case 13:
        	return "";

        case 14:
        	return "";

        case 15:
        	return "";

        case 16:
        	return "";

        case 17:
        	return "";

        case 18:
        	return "";

        case 19:
        	return "";

        case 20:
        	return "";

        case 21:
        	return "";

        case 22:
        	return "";

        case 23:
        	return "";

        case 24:
        	return "";
        default:
            return ""; } }
    /// <summary>
    /// Stores Value and returns true only for the bool fields at indexes 5, 6, 15, 16, 17, 20 and
    /// 21. Any other index returns false and changes nothing, so callers can tell whether the write
    /// took effect. Index_in_array is ignored.
    /// </summary>
    public override bool RTTI_object_set_bool (int index, bool Value, int Index_in_array)
       { int Switch28 = index;
        switch (Switch28)
         {
        case 0:
          return false;
        case 1:
          return false;
        case 2:
          return false;
        case 3:
          return false;
        case 4:
          return false;
        case 5:
          {F_local_hidden = Value;
          return true;}
        case 6:
          {F_local_disabled = Value;
          return true;}
        case 7:
          return false;
        case 8:
          return false;
        case 9:
          return false;
        case 10:
          return false;
        case 11:
          return false;
        case 12:
          return false;
        case 13:
          return false;
        case 14:
          return false;
        case 15:
          {F_Can_anchor_bottom = Value;
          return true;}
        case 16:
          {F_Anchor_bottom = Value;
          return true;}
        case 17:
          {F_Wrap = Value;
          return true;}
        case 18:
          return false;
        case 19:
          return false;
        case 20:
          {F_Custom_background = Value;
          return true;}
        case 21:
          {F_stop_handling = Value;
          return true;}
        case 22:
          return false;
        case 23:
          return false;
        case 24:
          return false;
        default:
            return false; }  }
    /// <summary>
    /// Accepts only indexes 2, 8, 9, 18, 19 and 22. Every other index returns false and leaves the
    /// object unchanged.
    /// </summary>
    public override bool RTTI_object_set_int (int index, long Value, int Index_in_array)
       { int Switch29 = index;
        switch (Switch29)
         {
        case 0:
          return false;
        case 1:
          return false;
        case 2:
          {F_Handle = Value;
          return true;}
        case 3:
          return false;
        case 4:
          return false;
        case 5:
          return false;
        case 6:
          return false;
        case 7:
          return false;
        case 8:
          {F_local_foreground = Value;
          return true;}
        case 9:
          {F_local_background = Value;
          return true;}
        case 10:
          return false;
        case 11:
          return false;
        case 12:
          return false;
        case 13:
          return false;
        case 14:
          return false;
        case 15:
          return false;
        case 16:
          return false;
        case 17:
          return false;
        case 18:
          {F_Foreground = Value;
          return true;}
        case 19:
          {F_Background = Value;
          return true;}
        case 20:
          return false;
        case 21:
          return false;
        case 22:
          {F_debug_suspend = Value;
          return true;}
        case 23:
          return false;
        case 24:
          return false;
        default:
            return false; }  }
    /// <summary>
    /// Only indexes 11, 13 and 14 hold doubles; any other index returns false without a write.
    /// </summary>
    public override bool RTTI_object_set_real (int index, double Value, int Index_in_array)
       { int Switch30 = index;
        switch (Switch30)
         {
        case 0:
          return false;
        case 1:
          return false;
        case 2:
          return false;
        case 3:
          return false;
        case 4:
          return false;
        case 5:
          return false;
        case 6:
          return false;
        case 7:
          return false;
        case 8:
          return false;
        case 9:
          return false;
        case 10:
          return false;
        case 11:
          {F_local_font_size = Value;
          return true;}
        case 12:
          return false;
        case 13:
          {F_last_set_w = Value;
          return true;}
        case 14:
          {F_last_set_h = Value;
          return true;}
        case 15:
          return false;
        case 16:
          return false;
        case 17:
          return false;
        case 18:
          return false;
        case 19:
          return false;
        case 20:
          return false;
        case 21:
          return false;
        case 22:
          return false;
        case 23:
          return false;
        case 24:
          return false;
        default:
            return false; }  }
    /// <summary>
    /// Index 0 (Form_) is a reference and is rejected here; it is set by Object_assign_weak in
    /// M_New_button. Only indexes 1, 3, 4, 10 and 12 are stored.
    /// </summary>
    public override bool RTTI_object_set_string (int index, string Value, int Index_in_array)
       { int Switch31 = index;
        switch (Switch31)
         {
        case 0:
          return false;
        case 1:
          {F_Alias = Value;
          return true;}
        case 2:
          return false;
        case 3:
          {F_Parent_column = Value;
          return true;}
        case 4:
          {F_local_caption = Value;
          return true;}
        case 5:
          return false;
        case 6:
          return false;
        case 7:
          return false;
        case 8:
          return false;
        case 9:
          return false;
        case 10:
          {F_local_font_face = Value;
          return true;}
        case 11:
          return false;
        case 12:
          {F_local_font_styles = Value;
          return true;}
        case 13:
          return false;
        case 14:
          return false;
        case 15:
          return false;
        case 16:
          return false;
        case 17:
          return false;
        case 18:
          return false;
        case 19:
          return false;
        case 20:
          return false;
        case 21:
          return false;
        case 22:
          return false;
        case 23:
          return false;
        case 24:
          return false;}
        return false; }

    /// <summary>
    /// Hides the base property with a typed cast of write. On NoneObj_C_Button, init_class_C_Button
    /// points write at DummyObj_C_Button, so writes made through this property land on the dummy.
    /// </summary>
    public new C_Button Write { get { return (C_Button) write; } set { write = value; } }

    /// <summary>
    /// The steps must run in this order. The links must exist before Do.This_obj can take
    /// weak_link.Obj, and the fields are filled only after the object is fully wired. The caller
    /// receives the hard link, not the object itself.
    /// </summary>
    public static Ref_obj New ()
        { C_Button Result = new C_Button ();
          // Init garbage collecion, header and instance
          Result.hard_link = new Ref_obj (Result, 0);
          Result.weak_link = new Ref_obj (Result, 1);
          Result.Write = Result;
          Result.Do.This_obj = Result.weak_link.Obj;
          // The simple fields take literal values. Do_init_fields_not_simple then sets the
          // reference and structure fields.
          Do_init_fields_simple (Result); // Simple fields first
          Do_init_fields_not_simple (Result);
          return Result.hard_link; }

      /// <summary>
      /// Most fields default to empty or zero. Foreground starts at -1 and Background at -2
      /// instead.
      /// </summary>
      public static void Do_init_fields_simple (C_Button Result)
        { Result.F_Alias = "";
          Result.F_Handle = 0;
          Result.F_Parent_column = "";
          Result.F_local_caption = "";
          Result.F_local_hidden = false;
          Result.F_local_disabled = false;
          Result.F_local_foreground = 0;
          Result.F_local_background = 0;
          Result.F_local_font_face = "";
          Result.F_local_font_size = 0;
          Result.F_local_font_styles = "";
          Result.F_last_set_w = 0;
          Result.F_last_set_h = 0;
          Result.F_Can_anchor_bottom = false;
          Result.F_Anchor_bottom = false;
          Result.F_Wrap = false;
          Result.F_Foreground = -1;
          Result.F_Background = -2;
          Result.F_Custom_background = false;
          Result.F_stop_handling = false;
          Result.F_debug_suspend = 0;
          }
        /// <summary>
        /// F_Form_ starts at C_Form's NONE hard link rather than null, so C_Form's own class setup
        /// must already have run. F_local_bounds gets a fresh rectangle for each button.
        /// </summary>
        public static void Do_init_fields_not_simple (C_Button Result)
        { // Create Reference variables
          Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
          // Create Scope variables
          Result.F_local_bounds = C_Geometry.St_rect.New ();
          }

      /// <summary>
      /// Wires the links like New, but the hard link is made with 2 instead of 0 and no field init
      /// runs. The string fields therefore stay null rather than "". init_class_C_Button uses this
      /// for its two placeholder objects.
      /// </summary>
      public static Ref_obj New_nofields ()
        { C_Button Result = new C_Button ();
// nofields hard
          Result.hard_link = new Ref_obj (Result, 2);
          Result.weak_link = new Ref_obj (Result, 1);
          Result.Write = Result;
          Result.Do.This_obj = Result.weak_link.Obj;
          return Result.hard_link; }

      /// <summary>
      /// Calls New and then Owned_by on the new object; the hard link from New is returned
      /// unchanged.
      /// </summary>
      public static Ref_obj New_owned (Ref_obj owner)
        { Ref_obj It = New ();
          It.Obj.Owned_by (owner); // Owned by owner
          return It; }

      /// <summary>
      /// The NONE object gets a hard count of -1 and the Is_NONE_object flag. Its write is then
      /// redirected to the dummy, and both placeholders get a Noneclass_C_Button method object. The
      /// dummy must exist before the redirect line.
      /// </summary>
      public static void init_class_C_Button ()
        { NoneObj_C_Button = (C_Button) New_nofields ().Obj;
          NoneObj_C_Button.hard_link.Count = -1;
          NoneObj_C_Button.Is_NONE_object = true;
          DummyObj_C_Button = (C_Button) New_nofields ().Obj;
          NoneObj_C_Button.write = DummyObj_C_Button;
          // This replaces the Methods_C_Button made by the constructor, so Erase and the three M_
          // overrides do nothing on the NONE and dummy objects.
          NoneObj_C_Button.DO = new Noneclass_C_Button (NoneObj_C_Button); // Non static function NONE for the class_none
          DummyObj_C_Button.DO = new Noneclass_C_Button (DummyObj_C_Button);
        }
        /// <summary>
        /// Returns the parent class's NONE object, while NONE_obj_instance below returns this
        /// class's own.
        /// </summary>
        public override AL4_object NONE_base_obj () { return C_Control.NoneObj_C_Control; }
        public override Ref_obj NONE_obj_instance () { return NoneObj_C_Button.hard_link; }
        /// <summary>
        /// The cast holds for the placeholders too, because Noneclass_C_Button derives from
        /// Methods_C_Button.
        /// </summary>
        public new Methods_C_Button Do { get { return (Methods_C_Button) DO; } }
        /// <summary>
        /// Each instance gets its own method object here. New later rebinds its This_obj to the
        /// weak link's object.
        /// </summary>
        public C_Button ()
          { DO = new Methods_C_Button (this);
              }

        /// <summary>
        /// Starts from the NONE link, replaces it with a new button and links the form weakly. It
        /// then sets the alias, runs CONSTRUCT, sets the caption, and fixes the size when autosize
        /// is off.
        /// </summary>
        public static Ref_obj M_New_button (Ref_obj X_Form, String X_Alias, String X_Cap)
          { Ref_obj X_Button = NoneObj_C_Button.hard_link;
            AL4_object .Object_assign_hard (ref X_Button, New ().Obj);
            // The form is assigned weakly, unlike the hard assignment of the button itself. Writes
            // go through write so they follow any redirection.
            AL4_object .Object_assign_weak (ref ((C_Button) X_Button.Obj.write).F_Form_, X_Form.Obj);
            ((C_Button) X_Button.Obj.write).F_Alias = X_Alias;
            ((C_Control) X_Button.Obj).Do.CONSTRUCT ();
            ((C_Button) X_Button.Obj).Do.M_Set_text (X_Cap);
            // When autosize is off, width is 6 per caption character and the current height is
            // kept. For example, "Cancel" has 6 characters, giving a width of 36. An empty caption
            // gives a width of 0.
            if (! ((C_Button) X_Button.Obj).Do.M_Is_autosize ())
               { ((C_Button) X_Button.Obj).Do.M_Set_size (X_Cap.Length * 6, ((C_Button) X_Button.Obj).Do.M_Height ()); }
            return X_Button; }
      /// <summary>
      /// Runs once before any static member is used, so DATA exists before RTTI_object_info_field
      /// reads DATA.Count.
      /// </summary>
      static C_Button ()
          { First_localize_item_C_Button = 0;
            string[] A0 =
              {
              "", };
          DATA = new FixAStr (A0); }
    }

  /// <summary>
  /// Method object given to the NONE and dummy buttons. Erase, M_create_control, M_Make_default and
  /// M_Make_cancel do nothing; every other method is inherited from Methods_C_Button.
  /// </summary>
  public class Noneclass_C_Button : Methods_C_Button
    { public Noneclass_C_Button (C_Button obj_this) : base (obj_this) { }
      public override void Erase () { }
      public override void M_create_control () { }
      public override void M_Make_default () { }
      public override void M_Make_cancel () { }

      }
}
