/*
 * Builds text label controls on a form: C_Label extends C_Control with 25 RTTI entries covering
 * Alias, Handle, caption, colour, font, size and anchoring fields, read and written by index.
 * M_New_label creates a label, links it weakly to its form, runs CONSTRUCT and then pushes the
 * caption to C_AL4_form; in Methods_C_Label, M_create_control and M_Set_text are the calls into
 * C_AL4_form, each under the shared recursion counter. The NONE and dummy labels get
 * Noneclass_C_Label, whose overrides do nothing, so calls on them never reach the form layer.
 */
using AL4;
namespace AL4_project {
  public class C_Label : C_Control {
    public override int RTTI_object_type() {return 34;}
    public static int First_localize_item_C_Label=0;
    public static FixAStr DATA;
    /// <summary>
    /// Indexes 0 to 22 map to the label's fields and 23 and 24 both name DATA; the RTTI switches
    /// below all use this numbering.
    /// </summary>
    public override int RTTI_object_field_count(){return 25;}
    public override string RTTI_object_field_name(int index) {
      switch(index) {
        case 0:return "Form_";
        case 1:return "Alias";
        case 2:return "Handle";
        case 3:return "Parent_column";
        case 4:return "local_caption";
        case 5:return "local_hidden";
        case 6:return "local_disabled";
        case 7:return "local_bounds";
        case 8:return "local_foreground";
        case 9:return "local_background";
        case 10:return "local_font_face";
        case 11:return "local_font_size";
        case 12:return "local_font_styles";
        case 13:return "last_set_w";
        case 14:return "last_set_h";
        case 15:return "Can_anchor_bottom";
        case 16:return "Anchor_bottom";
        case 17:return "Wrap";
        case 18:return "Foreground";
        case 19:return "Background";
        case 20:return "Custom_background";
        case 21:return "stop_handling";
        case 22:return "debug_suspend";
        case 23:return "DATA";
        case 24:return "DATA";
        default:return "";
      }
    }
    /// <summary>
    /// What 0 to 4 return fixed codes per index, except What 4 of the two DATA entries, which
    /// returns DATA.Count; unknown indexes or What values return 0.
    /// </summary>
    public override int RTTI_object_info_field(int index,int What) {
      switch(index) {
        case 0: switch(What) {case 0:return 27;case 1:return 0;case 2:return 0;case 3:return 1;case 4:return 0;}break;
        case 1: switch(What) {case 0:return 5;case 1:return 0;case 2:return 0;case 3:return 1;case 4:return 0;}break;
        case 2: switch(What) {case 0:return 3;case 1:return 0;case 2:return 0;case 3:return 1;case 4:return 0;}break;
        case 3: switch(What) {case 0:return 5;case 1:return 0;case 2:return 0;case 3:return 1;case 4:return 0;}break;
        case 4: switch(What) {case 0:return 5;case 1:return 0;case 2:return 0;case 3:return 0;case 4:return 0;}break;
        case 5: switch(What) {case 0:return 117;case 1:return 0;case 2:return 0;case 3:return 0;case 4:return 0;}break;
        case 6: switch(What) {case 0:return 117;case 1:return 0;case 2:return 0;case 3:return 0;case 4:return 0;}break;
        case 7: switch(What) {case 0:return 165;case 1:return 0;case 2:return 0;case 3:return 0;case 4:return 0;}break;
        case 8: switch(What) {case 0:return 3;case 1:return 0;case 2:return 0;case 3:return 0;case 4:return 0;}break;
        case 9: switch(What) {case 0:return 3;case 1:return 0;case 2:return 0;case 3:return 0;case 4:return 0;}break;
        case 10: switch(What) {case 0:return 5;case 1:return 0;case 2:return 0;case 3:return 0;case 4:return 0;}break;
        case 11: switch(What) {case 0:return 4;case 1:return 0;case 2:return 0;case 3:return 0;case 4:return 0;}break;
        case 12: switch(What) {case 0:return 5;case 1:return 0;case 2:return 0;case 3:return 0;case 4:return 0;}break;
        case 13: switch(What) {case 0:return 4;case 1:return 0;case 2:return 0;case 3:return 0;case 4:return 0;}break;
        case 14: switch(What) {case 0:return 4;case 1:return 0;case 2:return 0;case 3:return 0;case 4:return 0;}break;
        case 15: switch(What) {case 0:return 117;case 1:return 0;case 2:return 0;case 3:return 1;case 4:return 0;}break;
        case 16: switch(What) {case 0:return 117;case 1:return 0;case 2:return 0;case 3:return 1;case 4:return 0;}break;
        case 17: switch(What) {case 0:return 117;case 1:return 0;case 2:return 0;case 3:return 1;case 4:return 0;}break;
        case 18: switch(What) {case 0:return 3;case 1:return 0;case 2:return 0;case 3:return 1;case 4:return 0;}break;
        case 19: switch(What) {case 0:return 3;case 1:return 0;case 2:return 0;case 3:return 1;case 4:return 0;}break;
        case 20: switch(What) {case 0:return 117;case 1:return 0;case 2:return 0;case 3:return 1;case 4:return 0;}break;
        case 21: switch(What) {case 0:return 117;case 1:return 0;case 2:return 0;case 3:return 0;case 4:return 0;}break;
        case 22: switch(What) {case 0:return 3;case 1:return 0;case 2:return 0;case 3:return 0;case 4:return 0;}break;
        case 23: switch(What) {case 0:return 5;case 1:return 1;case 2:return 1;case 3:return 1;case 4:return DATA.Count;}break;
        case 24: switch(What) {case 0:return 5;case 1:return 1;case 2:return 1;case 3:return 1;case 4:return DATA.Count;}break;
      }
      return 0;
    }
    /// <summary>
    /// Only Alias, Parent_column, local_caption, local_font_face and local_font_styles return their
    /// values; every other index, DATA included, reads as an empty string.
    /// </summary>
    public override string RTTI_object_get_string(int index,int Index_in_array) {
      switch(index) {
        case 0:return "";
        case 1:return this.F_Alias;
        case 2:return "";
        case 3:return this.F_Parent_column;
        case 4:return this.F_local_caption;
        case 5:return "";
        case 6:return "";
        case 7:return "";
        case 8:return "";
        case 9:return "";
        case 10:return this.F_local_font_face;
        case 11:return "";
        case 12:return this.F_local_font_styles;
        case 13:return "";
        case 14:return "";
        case 15:return "";
        case 16:return "";
        case 17:return "";
        case 18:return "";
        case 19:return "";
        case 20:return "";
        case 21:return "";
        case 22:return "";
        case 23:return "";
        case 24:return "";
      }
      return "";
    }
    /// <summary>
    /// Bool writes are accepted for indexes 5, 6, 15, 16, 17, 20 and 21, each returning true after
    /// storing; the rest return false and change nothing.
    /// </summary>
    public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
      switch(index) {
        case 0:return false;
        case 1:return false;
        case 2:return false;
        case 3:return false;
        case 4:return false;
        case 5:this.F_local_hidden= Value;return true;
        case 6:this.F_local_disabled= Value;return true;
        case 7:return false;
        case 8:return false;
        case 9:return false;
        case 10:return false;
        case 11:return false;
        case 12:return false;
        case 13:return false;
        case 14:return false;
        case 15:this.F_Can_anchor_bottom= Value;return true;
        case 16:this.F_Anchor_bottom= Value;return true;
        case 17:this.F_Wrap= Value;return true;
        case 18:return false;
        case 19:return false;
        case 20:this.F_Custom_background= Value;return true;
        case 21:this.F_stop_handling= Value;return true;
        case 22:return false;
        case 23:return false;
        case 24:return false;
      }
      return false;
    }
    /// <summary>
    /// Int writes cover Handle, local_foreground, local_background, Foreground, Background and
    /// debug_suspend; the long is stored as given.
    /// </summary>
    public override bool RTTI_object_set_int(int index,long Value,int Index_in_array) {
      switch(index) {
        case 0:return false;
        case 1:return false;
        case 2:this.F_Handle= Value;return true;
        case 3:return false;
        case 4:return false;
        case 5:return false;
        case 6:return false;
        case 7:return false;
        case 8:this.F_local_foreground= Value;return true;
        case 9:this.F_local_background= Value;return true;
        case 10:return false;
        case 11:return false;
        case 12:return false;
        case 13:return false;
        case 14:return false;
        case 15:return false;
        case 16:return false;
        case 17:return false;
        case 18:this.F_Foreground= Value;return true;
        case 19:this.F_Background= Value;return true;
        case 20:return false;
        case 21:return false;
        case 22:this.F_debug_suspend= Value;return true;
        case 23:return false;
        case 24:return false;
      }
      return false;
    }
    /// <summary>
    /// Only local_font_size, last_set_w and last_set_h accept a real value.
    /// </summary>
    public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
      switch(index) {
        case 0:return false;
        case 1:return false;
        case 2:return false;
        case 3:return false;
        case 4:return false;
        case 5:return false;
        case 6:return false;
        case 7:return false;
        case 8:return false;
        case 9:return false;
        case 10:return false;
        case 11:this.F_local_font_size= Value;return true;
        case 12:return false;
        case 13:this.F_last_set_w= Value;return true;
        case 14:this.F_last_set_h= Value;return true;
        case 15:return false;
        case 16:return false;
        case 17:return false;
        case 18:return false;
        case 19:return false;
        case 20:return false;
        case 21:return false;
        case 22:return false;
        case 23:return false;
        case 24:return false;
      }
      return false;
    }
    /// <summary>
    /// The five string fields that RTTI_object_get_string returns are exactly the ones writable
    /// here.
    /// </summary>
    public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
      switch(index) {
        case 0:return false;
        case 1:this.F_Alias= Value;return true;
        case 2:return false;
        case 3:this.F_Parent_column= Value;return true;
        case 4:this.F_local_caption= Value;return true;
        case 5:return false;
        case 6:return false;
        case 7:return false;
        case 8:return false;
        case 9:return false;
        case 10:this.F_local_font_face= Value;return true;
        case 11:return false;
        case 12:this.F_local_font_styles= Value;return true;
        case 13:return false;
        case 14:return false;
        case 15:return false;
        case 16:return false;
        case 17:return false;
        case 18:return false;
        case 19:return false;
        case 20:return false;
        case 21:return false;
        case 22:return false;
        case 23:return false;
        case 24:return false;
      }
      return false;
    }
    public C_Label Write {get {return (C_Label)write;} set {write= value;}}
    public static Ref_obj New(){
     C_Label Result= new C_Label();
     Result.hard_link= new Ref_obj(Result,0);
     Result.weak_link= new Ref_obj(Result,1);
     Result.Write= Result;
     Result.Do.This_obj= Result.weak_link.Obj;Do_init_fields_simple(Result);Do_init_fields_not_simple(Result);
     return Result.hard_link;
    }
    /// <summary>
    /// Foreground starts at -1 and Background at -2; every other simple field starts at zero, false
    /// or an empty string.
    /// </summary>
    public static void Do_init_fields_simple(C_Label Result) {
      {
        Result.F_Alias= "";
        Result.F_Handle= 0;
        Result.F_Parent_column= "";
        Result.F_local_caption= "";
        Result.F_local_hidden= false;
        Result.F_local_disabled= false;
        Result.F_local_foreground= 0;
        Result.F_local_background= 0;
        Result.F_local_font_face= "";
        Result.F_local_font_size= 0;
        Result.F_local_font_styles= "";
        Result.F_last_set_w= 0;
        Result.F_last_set_h= 0;
        Result.F_Can_anchor_bottom= false;
        Result.F_Anchor_bottom= false;
        Result.F_Wrap= false;
        Result.F_Foreground= -1;
        Result.F_Background= -2;
        Result.F_Custom_background= false;
        Result.F_stop_handling= false;
        Result.F_debug_suspend= 0;
      }
    }
    /// <summary>
    /// Form_ starts as the NONE form's hard link rather than null until M_New_label assigns the
    /// real form, and each label gets its own local_bounds rect.
    /// </summary>
    public static void Do_init_fields_not_simple(C_Label Result) {
      Result.F_Form_= C_Form.NoneObj_C_Form.hard_link;
      Result.F_local_bounds= C_Geometry.St_rect.New();
    }
    /// <summary>
    /// Unlike New, leaves all fields unset; init_class_C_Label uses it for the NONE and dummy
    /// labels.
    /// </summary>
    public static Ref_obj New_nofields(){
     C_Label Result= new C_Label();
     Result.hard_link= new Ref_obj(Result,2);
     Result.weak_link= new Ref_obj(Result,1);
     Result.Write= Result;
     Result.Do.This_obj= Result.weak_link.Obj;
     return Result.hard_link;
    }
    public static Ref_obj New_owned(Ref_obj owner){
     Ref_obj Result= C_Label.New();
     Result.Obj.Owned_by(owner);
     return Result;
    }
    public static C_Label NoneObj_C_Label;
    public static C_Label DummyObj_C_Label;
    /// <summary>
    /// NONE gets count -1 and Is_NONE_object, its write is redirected to the dummy, and both get
    /// Noneclass_C_Label so their Erase, M_create_control and M_Set_text do nothing.
    /// </summary>
    public static void init_class_C_Label() {
      NoneObj_C_Label= (C_Label)C_Label.New_nofields().Obj;
      NoneObj_C_Label.hard_link.Count=-1;
      NoneObj_C_Label.Is_NONE_object= true;
      DummyObj_C_Label= (C_Label)C_Label.New_nofields().Obj;
      NoneObj_C_Label.write= DummyObj_C_Label;
      NoneObj_C_Label.DO= new Noneclass_C_Label(NoneObj_C_Label);
      DummyObj_C_Label.DO= new Noneclass_C_Label(DummyObj_C_Label);
    }
    /// <summary>
    /// Returns the C_Control NONE object as the base-class counterpart of this NONE label.
    /// </summary>
    public override AL4_object NONE_base_obj() {return C_Control.NoneObj_C_Control;}
    public override Ref_obj NONE_obj_instance() {return NoneObj_C_Label.hard_link;}
    public Methods_C_Label Do {get {return (Methods_C_Label)this.DO;}} 
    public C_Label():base() {      DO = new Methods_C_Label(this);    }
    /// <summary>
    /// Form_ (via Object_assign_weak rather than the hard assignment used for Result) and Alias,
    /// set to the caption, are written through write before CONSTRUCT runs, so CONSTRUCT sees them;
    /// the caption is sent with M_Set_text only after construction.
    /// </summary>
    public static Ref_obj M_New_label(Ref_obj X_Form,string X_Caption) {
      AL4.Ref_obj Result= NoneObj_C_Label.hard_link;
      AL4_object.Object_assign_hard(ref Result,New().Obj);
      AL4_object.Object_assign_weak(ref ((C_Label)Result.Obj.write).F_Form_,X_Form.Obj);
      ((C_Label)Result.Obj.write).F_Alias= X_Caption;
      ((C_Control)Result.Obj).Do.CONSTRUCT();
      ((C_Label)Result.Obj).Do.M_Set_text(X_Caption);
      return Result;
    }
    static C_Label() {
      First_localize_item_C_Label= 0;
      DATA= new FixAStr(new string [] {""});
    } 
  }
  public class Noneclass_C_Label:Methods_C_Label {
    public Noneclass_C_Label(C_Label obj_this) : base(obj_this) { }
    public override void Erase() {  }
    /// <summary>
    /// These overrides keep the NONE and dummy labels from creating native controls or calling the
    /// form layer.
    /// </summary>
    public override void M_create_control() { }
    public override void M_Set_text(string X_T) {  }
  }
  public class Methods_C_Label:Methods_C_Control {
    public C_Label THIS {get {if (this.This_obj==null) {return C_Label.NoneObj_C_Label;} return (C_Label)this.This_obj;}}
      public Methods_C_Label(C_Label obj_this) { This_obj=obj_this; }
      public Methods_C_Label() {}
      /// <summary>
      /// Stores the handle returned by C_AL4_form.M_Create_label in the inherited C_Control
      /// F_Handle, writing through the object's write reference.
      /// </summary>
      public override void M_create_control() {
        // Throws before incrementing when the shared counter is already past Max_recursion_deep,
        // so this guard does not reach the finally decrement.
        if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) {
          throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
        try {
          {
            ((C_Control)THIS.hard_link.Obj.write).F_Handle= C_AL4_form.M_Create_label(THIS.hard_link);
          }
        } catch (TooDeepRecursionException _iAmSoDeepCatchMemeBackwardsStack) { 
          // The catch runs before finally decrements, so a counter of 1 means this is the
          // outermost guarded call: the exception is reported and swallowed there and the method
          // returns; at 2 or more it is rethrown outward.
          AL4_system.Any_exception(_iAmSoDeepCatchMemeBackwardsStack);
          if (AL4_system.Recursion_counter>1) {
            throw;
          }
          return;
        }
        finally {
          // Runs on every exit after the increment, returning the counter to its value before the
          // call whether the body returned, threw or was swallowed.
          AL4_system.Recursion_counter--;
        }
      }
      /// <summary>
      /// Sends X_T to C_AL4_form as the caption of this label's control, identified by its hard
      /// link.
      /// </summary>
      public override void M_Set_text(string X_T) {
        if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) {
          throw new TooDeepRecursionException();
        }
        AL4_system.Recursion_counter++;
        try {
          {
            C_AL4_form.M_Set_control_caption(THIS.hard_link,X_T);
          }
        } catch (TooDeepRecursionException _iAmSoDeepCatchMemeBackwardsStack) { 
          // Same rule as in M_create_control: the exception is swallowed only in the outermost
          // guarded call and rethrown from nested ones.
          AL4_system.Any_exception(_iAmSoDeepCatchMemeBackwardsStack);
          if (AL4_system.Recursion_counter>1) {
            throw;
          }
          return;
        }
        finally {
          AL4_system.Recursion_counter--;
        }
      }
  }
}
