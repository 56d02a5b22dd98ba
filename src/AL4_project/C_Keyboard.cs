/*
 * Gives C_Keyboard the shared object skeleton with no instance fields or methods of its own: its
 * only reflected field is the static DATA, which reads as empty text and can't be set through
 * RTTI. Instances come from New, New_nofields or New_owned, and init_class_C_Keyboard must run
 * before NoneObj_C_Keyboard or DummyObj_C_Keyboard are used. Methods_C_Keyboard holds the
 * per-object method set, and Noneclass_C_Keyboard replaces it on the NONE and dummy objects.
 */
using AL4;
namespace AL4_project {
  public class C_Keyboard : AL4_object {
    public override int RTTI_object_type() {return 64;}
    public static int First_localize_item_C_Keyboard=0;
    public static FixAStr DATA;
    public override int RTTI_object_field_count(){return 1;}
    public override string RTTI_object_field_name(int index) {
      switch(index) {
        case 0:return "DATA";
        default:return "";
      }
    }
    /// <summary>
    /// Only index 0 (DATA) is known; What 4 yields DATA.Count, and unknown indexes or What codes
    /// return 0.
    /// </summary>
    public override int RTTI_object_info_field(int index,int What) {
      switch(index) {
        case 0: switch(What) {case 0:return 5;case 1:return 1;case 2:return 1;case 3:return 1;case 4:return DATA.Count;}break;
      }
      return 0;
    }
    public override string RTTI_object_get_string(int index,int Index_in_array) {
      switch(index) {
        case 0:return "";
      }
      return "";
    }
    /// <summary>
    /// Each setter rejects DATA and unknown indexes by returning false without changing anything.
    /// </summary>
    public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
      switch(index) {
        case 0:return false;
      }
      return false;
    }
    public override bool RTTI_object_set_int(int index,long Value,int Index_in_array) {
      switch(index) {
        case 0:return false;
      }
      return false;
    }
    public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
      switch(index) {
        case 0:return false;
      }
      return false;
    }
    public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
      switch(index) {
        case 0:return false;
      }
      return false;
    }
    public C_Keyboard Write {get {return (C_Keyboard)write;} set {write= value;}}
    /// <summary>
    /// The method holder is pointed at the object through the weak link, and both initializers,
    /// empty for this class, run before the hard link is returned.
    /// </summary>
    public static Ref_obj New(){
     C_Keyboard Result= new C_Keyboard();
     Result.hard_link= new Ref_obj(Result,0);
     Result.weak_link= new Ref_obj(Result,1);
     Result.Write= Result;
     Result.Do.This_obj= Result.weak_link.Obj;Do_init_fields_simple(Result);Do_init_fields_not_simple(Result);
     return Result.hard_link;
    }
    public static void Do_init_fields_simple(C_Keyboard Result) {
    }
    public static void Do_init_fields_not_simple(C_Keyboard Result) {
    }
    /// <summary>
    /// Passes 2 instead of New's 0 to the hard link and skips field initialization.
    /// </summary>
    public static Ref_obj New_nofields(){
     C_Keyboard Result= new C_Keyboard();
     Result.hard_link= new Ref_obj(Result,2);
     Result.weak_link= new Ref_obj(Result,1);
     Result.Write= Result;
     Result.Do.This_obj= Result.weak_link.Obj;
     return Result.hard_link;
    }
    /// <summary>
    /// Creates the object through New, then attaches it to owner with Owned_by.
    /// </summary>
    public static Ref_obj New_owned(Ref_obj owner){
     Ref_obj Result= C_Keyboard.New();
     Result.Obj.Owned_by(owner);
     return Result;
    }
    public static C_Keyboard NoneObj_C_Keyboard;
    public static C_Keyboard DummyObj_C_Keyboard;
    public static void init_class_C_Keyboard() {
      NoneObj_C_Keyboard= (C_Keyboard)C_Keyboard.New_nofields().Obj;
      // Count -1 and Is_NONE_object mark this instance as the shared NONE keyboard.
      NoneObj_C_Keyboard.hard_link.Count=-1;
      NoneObj_C_Keyboard.Is_NONE_object= true;
      DummyObj_C_Keyboard= (C_Keyboard)C_Keyboard.New_nofields().Obj;
      // Writes through Write on the NONE object go to the dummy, leaving the NONE instance itself
      // unchanged.
      NoneObj_C_Keyboard.write= DummyObj_C_Keyboard;
      NoneObj_C_Keyboard.DO= new Noneclass_C_Keyboard(NoneObj_C_Keyboard);
      DummyObj_C_Keyboard.DO= new Noneclass_C_Keyboard(DummyObj_C_Keyboard);
    }
    public override AL4_object NONE_base_obj() {return null;}
    public override Ref_obj NONE_obj_instance() {return NoneObj_C_Keyboard.hard_link;}
    public Methods_C_Keyboard Do {get {return (Methods_C_Keyboard)this.DO;}} 
    public C_Keyboard():base() {      DO = new Methods_C_Keyboard(this);    }
    static C_Keyboard() {
      First_localize_item_C_Keyboard= 0;
      DATA= new FixAStr(new string [] {""});
    } 
  }
  public class Noneclass_C_Keyboard:Methods_C_Keyboard {
    public Noneclass_C_Keyboard(C_Keyboard obj_this) : base(obj_this) { }
    public override void Erase() {  }
  }
  public class Methods_C_Keyboard:Methods_AL4_object {
    /// <summary>
    /// Falls back to the NONE keyboard when no object is attached, so THIS does not return null.
    /// </summary>
    public C_Keyboard THIS {get {if (this.This_obj==null) {return C_Keyboard.NoneObj_C_Keyboard;} return (C_Keyboard)this.This_obj;}}
      public Methods_C_Keyboard(C_Keyboard obj_this) { This_obj=obj_this; }
      public Methods_C_Keyboard() {}
      /// <summary>
      /// Adds nothing to the base construction step.
      /// </summary>
      public override void CONSTRUCT() {
        base.CONSTRUCT();
      }
  }
}
