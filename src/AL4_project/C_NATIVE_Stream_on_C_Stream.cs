/*
 * Declares a class that describes itself through reflection as type 106 with one static field,
 * DATA, together with its methods class and a methods class for the none object. Instances come
 * from New, New_nofields or New_owned as hard Ref_obj links.
 * init_class_C_NATIVE_Stream_on_C_Stream must run once before the shared none instance is used,
 * because THIS and NONE_obj_instance both read that static field.
 */
using System;

namespace AL4_project {
public class Methods_C_NATIVE_Stream_on_C_Stream: AL4.Methods_AL4_object {

 /// <summary>
 /// Falls back to the shared none instance when This_obj is null. It yields null when This_obj
 /// holds an object of an unrelated class, because the cast uses as.
 /// </summary>
 public AL4_project.C_NATIVE_Stream_on_C_Stream THIS {
      get {
           if (This_obj == null) { return AL4_project.C_NATIVE_Stream_on_C_Stream.NoneObj_C_NATIVE_Stream_on_C_Stream; }
           return This_obj as AL4_project.C_NATIVE_Stream_on_C_Stream;
      }
 }

 public Methods_C_NATIVE_Stream_on_C_Stream(C_NATIVE_Stream_on_C_Stream obj_this) { This_obj = obj_this; }
 public Methods_C_NATIVE_Stream_on_C_Stream() { }
 }

public class C_NATIVE_Stream_on_C_Stream : AL4.AL4_object {
     public static int First_localize_item_C_NATIVE_Stream_on_C_Stream;
     public static C_NATIVE_Stream_on_C_Stream NoneObj_C_NATIVE_Stream_on_C_Stream;
     public static C_NATIVE_Stream_on_C_Stream DummyObj_C_NATIVE_Stream_on_C_Stream;

     /// <summary>
     /// One static array shared by all instances; the static constructor fills it with one empty
     /// string, so the reported array count is 1.
     /// </summary>
     public static AL4.FixAStr DATA;
   

     public override int RTTI_object_type() { return 106; }
     public override int RTTI_object_field_count() { return 1; }

     public override string RTTI_object_field_name(int index) {
          switch (index) {
               case 0: return "DATA";
          } return "";
     }

     /// <summary>
     /// Field 0 answers each selector with a constant except MEMO_ARRAY_COUNT, which reads
     /// DATA.Count; any other field index or selector gives 0.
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
     /// All four setters return false for any index, so reflection cannot change this class's
     /// fields.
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

     public AL4_project.C_NATIVE_Stream_on_C_Stream Write
     {
     get {
          return (AL4_project.C_NATIVE_Stream_on_C_Stream)write;
     }
     set {
          write = value;
     }
     }


    /// <summary>
    /// Wraps a new instance in hard and weak links and binds the methods object to it through the
    /// weak link. It then runs the empty field-init hooks and returns the hard link.
    /// </summary>
    public static AL4.Ref_obj New() {
     C_NATIVE_Stream_on_C_Stream Result = new C_NATIVE_Stream_on_C_Stream();
     Result.hard_link = new AL4.Ref_obj(Result, 0);
    Result.weak_link = new AL4.Ref_obj(Result, 1);
     Result.Write = Result;

     Result.Do.This_obj = Result.weak_link.Obj;

     Do_init_fields_simple(Result); Do_init_fields_not_simple(Result);
    return Result.hard_link;
    }

     public static void Do_init_fields_simple(C_NATIVE_Stream_on_C_Stream Result) {
     }

     public static void Do_init_fields_not_simple(C_NATIVE_Stream_on_C_Stream Result) {
     }

    /// <summary>
    /// Like New, but uses 2 instead of 0 for the hard link and skips field initialisation;
    /// init_class uses it for the none and dummy objects.
    /// </summary>
    public static AL4.Ref_obj New_nofields() {
     C_NATIVE_Stream_on_C_Stream Result = new C_NATIVE_Stream_on_C_Stream();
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
    /// The none instance gets hard_link.Count of -1 and Is_NONE_object, and its write reference
    /// points at a separate dummy instance. Both instances then receive a Noneclass methods object.
    /// The dummy has to exist before the none object's write is set to it.
    /// </summary>
    public static void init_class_C_NATIVE_Stream_on_C_Stream() 
    { 
     NoneObj_C_NATIVE_Stream_on_C_Stream = New_nofields().Obj as C_NATIVE_Stream_on_C_Stream;
     NoneObj_C_NATIVE_Stream_on_C_Stream.hard_link.Count = -1; 
     NoneObj_C_NATIVE_Stream_on_C_Stream.Is_NONE_object = true;
     DummyObj_C_NATIVE_Stream_on_C_Stream = New_nofields().Obj as C_NATIVE_Stream_on_C_Stream;
     NoneObj_C_NATIVE_Stream_on_C_Stream.write = DummyObj_C_NATIVE_Stream_on_C_Stream;
     NoneObj_C_NATIVE_Stream_on_C_Stream.DO = new Noneclass_C_NATIVE_Stream_on_C_Stream(NoneObj_C_NATIVE_Stream_on_C_Stream); 
     DummyObj_C_NATIVE_Stream_on_C_Stream.DO = new Noneclass_C_NATIVE_Stream_on_C_Stream(DummyObj_C_NATIVE_Stream_on_C_Stream); 
     } 

    public override AL4.AL4_object NONE_base_obj() { return null; }
    public override AL4.Ref_obj NONE_obj_instance() { return AL4_project.C_NATIVE_Stream_on_C_Stream.NoneObj_C_NATIVE_Stream_on_C_Stream.hard_link; }
		 
 public AL4_project.Methods_C_NATIVE_Stream_on_C_Stream Do {
	 get {
		 return DO as AL4_project.Methods_C_NATIVE_Stream_on_C_Stream;
	 }
 }
	 
 public C_NATIVE_Stream_on_C_Stream()  { DO = new Methods_C_NATIVE_Stream_on_C_Stream(this); }
 

  static C_NATIVE_Stream_on_C_Stream() {
          First_localize_item_C_NATIVE_Stream_on_C_Stream = 0;
         {
              string[] Q_0 = new string[1];
              Q_0[0] = "";
              DATA = new AL4.FixAStr(Q_0);
         }

    }
} // end of class C_NATIVE_Stream_on_C_Stream

/// <summary>
/// Methods object for the none and dummy instances, identical to its base except that Erase does
/// nothing.
/// </summary>
public class Noneclass_C_NATIVE_Stream_on_C_Stream: Methods_C_NATIVE_Stream_on_C_Stream {

     public Noneclass_C_NATIVE_Stream_on_C_Stream(C_NATIVE_Stream_on_C_Stream obj_this) : base(obj_this) { }

     public override void Erase()  {return; }

} // end of class Noneclass_C_NATIVE_Stream_on_C_Stream

} // end of namespace AL4_project
