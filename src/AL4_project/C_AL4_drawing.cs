/*
 * Defines a drawing object type for the AL4 object system: it reports one array field, DATA,
 * through the RTTI overrides and rejects every write to it. New builds an instance with a hard
 * link, a weak link and its Write view all bound to itself, then runs the field initialisers.
 * init_class_C_AL4_drawing must run before NONE_obj_instance is used, since it creates the shared
 * NONE and Dummy instances that that method returns.
 */
namespace AL4_project {
public partial class C_AL4_drawing : AL4.AL4_object {
  public new static int First_localize_item_C_AL4_drawing = 0;
  public static C_AL4_drawing NoneObj_C_AL4_drawing;
  public static C_AL4_drawing DummyObj_C_AL4_drawing;

  /// <summary>
  /// Holds a single empty string, so RTTI_object_info_field reports a count of 1 for What 4.
  /// </summary>
  public static AL4.FixAStr DATA = new AL4.FixAStr(new string[] {""});
  public override int RTTI_object_type() {
    return 0x4f;
  }
  public override int RTTI_object_field_count() {
    return 1;
  }
  public override string RTTI_object_field_name(int index) {
    switch (index) {
      case 0: return "DATA";
      default: return "";
    };
  }
  /// <summary>
  /// Only index 0 with What 0 to 4 gives a non-zero result; any other index or What falls through
  /// the break to 0. What 4 reads DATA.Count live, so it follows any later change to the array.
  /// </summary>
  public override int RTTI_object_info_field(int index, int What) {
    switch (index) {
      case 0:
        switch (What) {
          case 0: return 5;
          case 1: return 1;
          case 2: return 1;
          case 3: return 1;
          case 4: return DATA.Count;
        };
        break;
    };
    return 0;
  }
  /// <summary>
  /// Field 0 reads back as an empty string whatever Index_in_array is, and each setter below
  /// returns false for every index, so DATA cannot be changed through this interface.
  /// </summary>
  public override string RTTI_object_get_string(int index, int Index_in_array) {
    switch (index) {
      case 0: {
        return "";
      }
      default: return "";
    };
  }
  public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
    switch (index) {
      case 0: {
        return false;
      }
      default: return false;
    };
  }
  public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) {
    switch (index) {
      case 0: {
        return false;
      }
      default: return false;
    };
  }
  public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
    switch (index) {
      case 0: {
        return false;
      }
      default: return false;
    };
  }
  public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
    switch (index) {
      case 0: {
        return false;
      }
      default: return false;
    };
  }
  public C_AL4_drawing Write {
    get {
      return (C_AL4_drawing) write;
    }
    set {
      write = value;
    }
  }
  /// <summary>
  /// The hard link is built with flag 0 and the weak link with flag 1. Write points at the object
  /// itself, and Do.This_obj is bound through the weak link before the two field initialisers run,
  /// so the methods object is ready while fields are set up. The caller receives the hard link.
  /// </summary>
  public new static AL4.Ref_obj New() {
    C_AL4_drawing ret_val = new C_AL4_drawing();
    ret_val.hard_link = new AL4.Ref_obj(ret_val, 0);
    ret_val.weak_link = new AL4.Ref_obj(ret_val, 1);
    ret_val.Write = ret_val;
    ret_val.Do.This_obj = ret_val.weak_link.Obj;
    Do_init_fields_simple(ret_val);
    Do_init_fields_not_simple(ret_val);
    return ret_val.hard_link;
  }
  public new static void Do_init_fields_simple(C_AL4_drawing Result) {
  }
  public new static void Do_init_fields_not_simple(C_AL4_drawing Result) {
  }
  /// <summary>
  /// Builds the same links as New, but the hard link uses flag 2 and no field initialiser runs;
  /// init_class_C_AL4_drawing builds its shared instances this way.
  /// </summary>
  public new static AL4.Ref_obj New_nofields() {
    C_AL4_drawing ret_val = new C_AL4_drawing();
    ret_val.hard_link = new AL4.Ref_obj(ret_val, 2);
    ret_val.weak_link = new AL4.Ref_obj(ret_val, 1);
    ret_val.Write = ret_val;
    ret_val.Do.This_obj = ret_val.weak_link.Obj;
    return ret_val.hard_link;
  }
  public new static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
    AL4.Ref_obj ret_val = New();
    ret_val.Obj.Owned_by(owner);
    return ret_val;
  }
  /// <summary>
  /// The NONE instance gets a hard-link count of -1 and Is_NONE_object set, and its write view
  /// points at the Dummy instance rather than at itself. Both instances then swap their methods
  /// object for a Noneclass_C_AL4_drawing, replacing the Methods_C_AL4_drawing that the constructor
  /// installed.
  /// </summary>
  public new static void init_class_C_AL4_drawing() {
    NoneObj_C_AL4_drawing = (C_AL4_drawing) New_nofields().Obj;
    NoneObj_C_AL4_drawing.hard_link.Count = -1;
    NoneObj_C_AL4_drawing.Is_NONE_object = true;
    DummyObj_C_AL4_drawing = (C_AL4_drawing) New_nofields().Obj;
    NoneObj_C_AL4_drawing.write = DummyObj_C_AL4_drawing;
    NoneObj_C_AL4_drawing.DO = new Noneclass_C_AL4_drawing(NoneObj_C_AL4_drawing);
    DummyObj_C_AL4_drawing.DO = new Noneclass_C_AL4_drawing(DummyObj_C_AL4_drawing);
  }
  public override AL4.AL4_object NONE_base_obj() {
    return null;
  }
  public override AL4.Ref_obj NONE_obj_instance() {
    // NoneObj_C_AL4_drawing stays null until init_class_C_AL4_drawing has run, and this line
    // throws NullReferenceException before then.
    return NoneObj_C_AL4_drawing.hard_link;
  }
  public Methods_C_AL4_drawing Do {
    get {
      return (Methods_C_AL4_drawing) DO;
    }
  }
  /// <summary>
  /// Each instance starts with a Methods_C_AL4_drawing; Do casts DO to that type, so it throws
  /// InvalidCastException on the NONE and Dummy instances once init_class_C_AL4_drawing has
  /// replaced their DO.
  /// </summary>
  public C_AL4_drawing() {
    DO = new Methods_C_AL4_drawing(this);
  }
}
} // namespace AL4_project
