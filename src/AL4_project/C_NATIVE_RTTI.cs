/*
 * Gives programs reflective access to objects and type tables. Static M_ wrappers narrow their
 * long arguments to int and forward them to AL4_object's RTTI members, most often to the virtual
 * overrides on the passed object. The class also describes itself through that same reflection,
 * reporting type 108 and one static field, DATA. Instances come from New, New_nofields or
 * New_owned as hard Ref_obj links. init_class_C_NATIVE_RTTI must run once before
 * NoneObj_C_NATIVE_RTTI or NONE_obj_instance is used, because that field stays null until then.
 */
using System;

namespace AL4_project {
public class C_NATIVE_RTTI : AL4.AL4_object {
     public static int First_localize_item_C_NATIVE_RTTI;
     public static C_NATIVE_RTTI NoneObj_C_NATIVE_RTTI;
     public static C_NATIVE_RTTI DummyObj_C_NATIVE_RTTI;

     /// <summary>
     /// A single static array shared by every instance; the static constructor fills it with one
     /// empty string, and its Count is what reflection reports as the array count of field 0.
     /// </summary>
     public static AL4.FixAStr DATA;
   

     public override int RTTI_object_type() { return 108; }
     public override int RTTI_object_field_count() { return 1; }

     /// <summary>
     /// Field index 0 maps to the name DATA; any other index, negative ones included, falls through
     /// to an empty string.
     /// </summary>
     public override string RTTI_object_field_name(int index) {
          switch (index) {
               case 0: return "DATA";
          } return "";
     }

     /// <summary>
     /// For field 0, each What selector gets a fixed answer, except MEMO_ARRAY_COUNT, which reads
     /// DATA.Count live (1 after the static constructor). An unknown field index or selector breaks
     /// out and yields 0.
     /// </summary>
     public override int RTTI_object_info_field(int index, int What) {
          switch (index) {
               case 0: {
                    switch (What) {
                         case AL4.AL4_object.MEMO_IS_AN_ARRAY: return 5; 
                        case AL4.AL4_object.MEMO_ARRAY_UBOUND: return 1; 
                        case AL4.AL4_object.MEMO_ARRAY_LBOUND: return 1; 
                        case AL4.AL4_object.MEMO_ARRAY_CAPACITY: return 1; 
                        case AL4.AL4_object.MEMO_ARRAY_COUNT: return DATA.Count; 
                    }
               } break; 
          } return 0;
     }



     public override string RTTI_object_get_string(int index, int Index_in_array) {
          switch (index) {
                case 0: {
                    return "";
               } 
          } return "";

    }

     /// <summary>
     /// This setter and the three below return false for every field index, so reflection cannot
     /// change any field of this class.
     /// </summary>
     public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
          switch (index) {
              default: return false;
          }
     }

     public override bool RTTI_object_set_int(int index, System.Int64 Value, int Index_in_array) {
          switch (index) {
              default: return false;
          }
     }

     public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
          switch (index) {
              default: return false;
          }
     }

     public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
          switch (index) {
              default: return false;
          }
     } 

     /// <summary>
     /// Typed view of the inherited write reference. New and New_nofields point it at the object
     /// itself, and init_class points the none object's write at the dummy instance. The getter's
     /// cast throws InvalidCastException if write holds an object of an unrelated class.
     /// </summary>
     public AL4_project.C_NATIVE_RTTI Write
     {
     get {
          return (AL4_project.C_NATIVE_RTTI)write;
     }
     set {
          write = value;
     }
     }


    /// <summary>
    /// Wraps a new instance in a hard and a weak Ref_obj and binds the methods object's This_obj
    /// through the weak link. It then runs the two field-init hooks, which are empty for this
    /// class, and hands the caller the hard link rather than the object.
    /// </summary>
    public static AL4.Ref_obj New() {
     C_NATIVE_RTTI Result = new C_NATIVE_RTTI();
     Result.hard_link = new AL4.Ref_obj(Result, 0);
    Result.weak_link = new AL4.Ref_obj(Result, 1);
     Result.Write = Result;

     Result.Do.This_obj = Result.weak_link.Obj;

     Do_init_fields_simple(Result); Do_init_fields_not_simple(Result);
    return Result.hard_link;
    }

     public static void Do_init_fields_simple(C_NATIVE_RTTI Result) {
     }

     public static void Do_init_fields_not_simple(C_NATIVE_RTTI Result) {
     }

    /// <summary>
    /// Same construction as New, but it passes 2 instead of 0 for the hard link and skips both
    /// field-init hooks; init_class uses it for the none and dummy instances.
    /// </summary>
    public static AL4.Ref_obj New_nofields() {
     C_NATIVE_RTTI Result = new C_NATIVE_RTTI();
     Result.hard_link = new AL4.Ref_obj(Result, 2);
    Result.weak_link = new AL4.Ref_obj(Result, 1);
     Result.Write = Result;
     Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link;
    }


    public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
         AL4.Ref_obj Result = New();
         Result.Obj.Owned_by(owner);
         return Result;
     }

    /// <summary>
    /// Must run before anything reads NoneObj_C_NATIVE_RTTI. The none object gets hard_link.Count
    /// of -1 and Is_NONE_object, and its write is redirected to a second, dummy instance. Both
    /// objects then get a Noneclass methods object whose Erase returns immediately. The dummy is
    /// created before it is assigned to the none object's write.
    /// </summary>
    public static void init_class_C_NATIVE_RTTI() 
    { 
     NoneObj_C_NATIVE_RTTI = New_nofields().Obj as C_NATIVE_RTTI;
     NoneObj_C_NATIVE_RTTI.hard_link.Count = -1; 
     NoneObj_C_NATIVE_RTTI.Is_NONE_object = true;
     DummyObj_C_NATIVE_RTTI = New_nofields().Obj as C_NATIVE_RTTI;
     NoneObj_C_NATIVE_RTTI.write = DummyObj_C_NATIVE_RTTI;
     NoneObj_C_NATIVE_RTTI.DO = new Noneclass_C_NATIVE_RTTI(NoneObj_C_NATIVE_RTTI); 
     DummyObj_C_NATIVE_RTTI.DO = new Noneclass_C_NATIVE_RTTI(DummyObj_C_NATIVE_RTTI); 
     } 

    public override AL4.AL4_object NONE_base_obj() { return null; }
    /// <summary>
    /// Every instance returns the same shared none object's hard link, which is null until
    /// init_class_C_NATIVE_RTTI has run.
    /// </summary>
    public override AL4.Ref_obj NONE_obj_instance() { return AL4_project.C_NATIVE_RTTI.NoneObj_C_NATIVE_RTTI.hard_link; }
		 
 /// <summary>
 /// Cast with as, so this is null if DO holds something outside the Methods_C_NATIVE_RTTI
 /// hierarchy; Noneclass_C_NATIVE_RTTI derives from it and passes.
 /// </summary>
 public AL4_project.Methods_C_NATIVE_RTTI Do {
	 get {
		 return DO as AL4_project.Methods_C_NATIVE_RTTI;
	 }
 }
	 
 public C_NATIVE_RTTI()  { DO = new Methods_C_NATIVE_RTTI(this); }
 


 /// <summary>
 /// Dispatches to the virtual override of the object behind the reference, so a C_NATIVE_RTTI
 /// yields 108 and other classes yield their own codes.
 /// </summary>
 public static long M_RTTI_object_type(AL4.Ref_obj X_Obj) { long Result = 0;
 Result = X_Obj.Obj.RTTI_object_type();
  return Result; }

 /// <summary>
 /// This wrapper and the later ones narrow long arguments with an unchecked int cast that keeps the
 /// low 32 bits, so 4294967297 becomes 1.
 /// </summary>
 public static string M_RTTI_type_name(long X_Type, byte X_Flags) { string Result = "";
 Result = AL4.AL4_object.RTTI_type_name((int)(X_Type), X_Flags);
  return Result; }

 /// <summary>
 /// The byte cast keeps only the low 8 bits of the kind returned by AL4_object.
 /// </summary>
 public static byte M_RTTI_type_kind(long X_Type) { byte Result = 0;
 Result = (byte)(AL4.AL4_object.RTTI_type_kind((int)(X_Type)));
  return Result; }

 public static long M_RTTI_count_classes() { long Result = 0;
 Result = (long)(AL4.AL4_object.RTTI_count_classes());
  return Result; }

 public static long M_RTTI_base_class(long X_Type) { long Result = 0;
 Result = (long)(AL4.AL4_object.RTTI_base_class((int)(X_Type)));
  return Result; }

 public static void M_RTTI_class_records(long X_Class, AL4.ArrayInt X_Record)  {
	AL4.AL4_object.RTTI_class_records((int)(X_Class), X_Record); 
	return; }

 public static void M_RTTI_class_enums(long X_Class, AL4.ArrayInt X_Enums)  {
	AL4.AL4_object.RTTI_class_enums((int)(X_Class), X_Enums); 
	return; }

 public static string M_RTTI_enum_item(long X_Enum, long X_Index) { string Result = "";
 Result = AL4.AL4_object.RTTI_enum_item((int)(X_Enum), (int)(X_Index));
 return Result; }

 public static long M_RTTI_enum_count(long X_Enum) { long Result = 0;
 Result = (long)(AL4.AL4_object.RTTI_enum_count((int)(X_Enum)));
  return Result; }

 public static long M_RTTI_object_field_count(AL4.Ref_obj X_Obj) { long Result = 0;
 Result = X_Obj.Obj.RTTI_object_field_count();
  return Result; }

 public static string M_RTTI_object_field_name(AL4.Ref_obj X_Obj, long X_Index) { string Result = "";
 Result = X_Obj.Obj.RTTI_object_field_name((int)(X_Index));
  return Result; }

 public static void M_RTTI_object_field_info(AL4.Ref_obj X_Obj, long X_Index, long X_Index_in_array)  {
	return; }

 /// <summary>
 /// X_What is a byte widened to int, so only selectors 0 to 255 can be asked for. For this class,
 /// field 0 with MEMO_ARRAY_COUNT returns DATA.Count.
 /// </summary>
 public static long M_RTTI_info_field(AL4.Ref_obj X_Obj, long X_Index, byte X_What) { long Result = 0;
 Result = X_Obj.Obj.RTTI_object_info_field((int)(X_Index), X_What);
  return Result; }

 /// <summary>
 /// This getter and the four below forward the field index and array position, both narrowed to
 /// int, to the matching virtual getter on the object.
 /// </summary>
 public static bool M_RTTI_get_bool(AL4.Ref_obj X_Obj, long X_Index, long X_Index_in_array) { bool Result = false;
 Result = X_Obj.Obj.RTTI_object_get_bool((int)(X_Index), (int)(X_Index_in_array));
  return Result; }

 public static byte M_RTTI_get_byte(AL4.Ref_obj X_Obj, long X_Index, long X_Index_in_array) { byte Result = 0;
 Result = X_Obj.Obj.RTTI_object_get_byte((int)(X_Index), (int)(X_Index_in_array));
  return Result; }

 public static long M_RTTI_get_int(AL4.Ref_obj X_Obj, long X_Index, long X_Index_in_array) { long Result = 0;
 Result = X_Obj.Obj.RTTI_object_get_int((int)(X_Index), (int)(X_Index_in_array));
  return Result; }

 public static double M_RTTI_get_real(AL4.Ref_obj X_Obj, long X_Index, long X_Index_in_array) { double Result = 0;
 Result = X_Obj.Obj.RTTI_object_get_real((int)(X_Index), (int)(X_Index_in_array));
  return Result; }

 public static string M_RTTI_get_str(AL4.Ref_obj X_Obj, long X_Index, long X_Index_in_array) { string Result = "";
 Result = X_Obj.Obj.RTTI_object_get_string((int)(X_Index), (int)(X_Index_in_array));
  return Result; }

 public static void M_RTTI_set_simple()  {
	return; }

 public static bool M_RTTI_set_bool(AL4.Ref_obj X_Obj, long X_Index, bool X_Value, long X_Index_in_array) { bool Result = false;
 Result = X_Obj.Obj.RTTI_object_set_bool((int)(X_Index), X_Value, (int)(X_Index_in_array));
  return Result; }

 public static bool M_RTTI_set_byte(AL4.Ref_obj X_Obj, long X_Index, byte X_Value, long X_Index_in_array) { bool Result = false;
 Result = X_Obj.Obj.RTTI_object_set_byte((int)(X_Index), X_Value, (int)(X_Index_in_array));
  return Result; }

 public static bool M_RTTI_set_int(AL4.Ref_obj X_Obj, long X_Index, long X_Value, long X_Index_in_array) { bool Result = false;
 Result = X_Obj.Obj.RTTI_object_set_int((int)(X_Index), X_Value, (int)(X_Index_in_array));
  return Result; }

 public static bool M_RTTI_set_real(AL4.Ref_obj X_Obj, long X_Index, double X_Value, long X_Index_in_array) { bool Result = false;
 Result = X_Obj.Obj.RTTI_object_set_real((int)(X_Index), X_Value, (int)(X_Index_in_array));
  return Result; }

 public static bool M_RTTI_set_str(AL4.Ref_obj X_Obj, long X_Index, string X_Value, long X_Index_in_array) { bool Result = false;
 Result = X_Obj.Obj.RTTI_object_set_string((int)(X_Index), X_Value, (int)(X_Index_in_array));
  return Result; }

 /// <summary>
 /// A null answer from the object's getter is replaced by the hard link of AL4_object's shared none
 /// object, so callers receive that reference instead of null.
 /// </summary>
 public static AL4.Ref_obj M_RTTI_get_object(AL4.Ref_obj X_Obj, long X_Index, long X_Index_in_array) { AL4.Ref_obj Result = AL4.AL4_object.NoneObj_AL4_object.hard_link;
 AL4.Ref_obj Temp_R = null;
 Temp_R = X_Obj.Obj.RTTI_object_get_object((int)(X_Index), (int)(X_Index_in_array));
 if (Temp_R != null) {Result = Temp_R;} 
  return Result; }

 public static bool M_RTTI_set_object(AL4.Ref_obj X_Obj, long X_Index, AL4.Ref_obj X_Value, long X_Index_in_array) { bool Result = false;
 Result = X_Obj.Obj.RTTI_object_set_object((int)(X_Index), X_Value, (int)(X_Index_in_array));
  return Result; }

 /// <summary>
 /// These three array helpers forward positions and counts, narrowed to int, to the object's own
 /// array-editing members and return nothing.
 /// </summary>
 public static void M_RTTI_object_field_array_insert(AL4.Ref_obj X_Obj, long X_Index, long X_Insert_pos)  {
	X_Obj.Obj.RTTI_object_field_array_insert((int)(X_Index), (int)(X_Insert_pos));
	return; }

 public static void M_RTTI_object_field_array_delete(AL4.Ref_obj X_Obj, long X_Index, long X_Delete_pos, long X_Count)  {
	X_Obj.Obj.RTTI_object_field_array_delete((int)(X_Index), (int)(X_Delete_pos), (int)(X_Count));
	return; }

 public static void M_RTTI_object_field_array_allocate(AL4.Ref_obj X_Obj, long X_Index, long X_Count)  {
	X_Obj.Obj.RTTI_object_field_array_allocate((int)(X_Index), (int)(X_Count));
	return; }

 public static void M_RTTI_object_field_bool_array_remove(AL4.Ref_obj X_Obj, long X_Index, bool X_Value)  {
	return; }

 public static void M_RTTI_object_field_byte_array_remove(AL4.Ref_obj X_Obj, long X_Index, byte X_Value)  {
	return; }

 public static void M_RTTI_object_field_int_array_remove(AL4.Ref_obj X_Obj, long X_Index, long X_Value)  {
	return; }

 public static void M_RTTI_object_field_str_array_remove(AL4.Ref_obj X_Obj, long X_Index, string X_Value)  {
	return; }

 public static void M_RTTI_object_field_obj_array_remove(AL4.Ref_obj X_Obj, long X_Index, AL4.Ref_obj X_Value)  {
	return; }

 public static long M_RTTI_object_field_bool_array_find(AL4.Ref_obj X_Obj, long X_Index, bool X_Value) { long Result = 0;
  return Result; }

 public static long M_RTTI_object_field_byte_array_find(AL4.Ref_obj X_Obj, long X_Index, byte X_Value) { long Result = 0;
  return Result; }

 public static long M_RTTI_object_field_int_array_find(AL4.Ref_obj X_Obj, long X_Index, long X_Value) { long Result = 0;
  return Result; }

 public static long M_RTTI_object_field_str_array_find(AL4.Ref_obj X_Obj, long X_Index, string X_Value) { long Result = 0;
  return Result; }

 public static long M_RTTI_object_field_obj_array_find(AL4.Ref_obj X_Obj, long X_Index, AL4.Ref_obj X_Value) { long Result = 0;
  return Result; }

  /// <summary>
  /// Runs before first use of the class and builds DATA from a one-element array holding an empty
  /// string, which makes DATA.Count equal 1.
  /// </summary>
  static C_NATIVE_RTTI() {
          First_localize_item_C_NATIVE_RTTI = 0;
         {
              string[] Q_0 = new string[1];
              Q_0[0] = "";
              DATA = new AL4.FixAStr(Q_0);
         }

    }
} // end of class C_NATIVE_RTTI

/// <summary>
/// Methods object that init_class installs on the none and dummy instances; Erase returns without
/// doing anything.
/// </summary>
public class Noneclass_C_NATIVE_RTTI: Methods_C_NATIVE_RTTI {

     public Noneclass_C_NATIVE_RTTI(C_NATIVE_RTTI obj_this) : base(obj_this) { }

     public override void Erase()  {return; }

} // end of class Noneclass_C_NATIVE_RTTI

} // end of namespace AL4_project
