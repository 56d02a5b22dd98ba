/*
 * Generated runtime wrapper for the C_NATIVE_File_stream type. Its reflection surface is type code
 * 105 and one field, DATA, and every setter refuses. New returns the hard link of an instance
 * whose method object points back through the weak link. New_owned adds an owner after New.
 * init_class_C_NATIVE_File_stream has to run first, because NONE_obj_instance and
 * Methods_C_NATIVE_File_stream.THIS read the NONE instance it creates.
 */
namespace AL4_project
{
public partial class C_NATIVE_File_stream : AL4.AL4_object
{
  /// <summary>
  /// One static string array shared by all File_stream instances, reported as the sole reflected
  /// field.
  /// </summary>
  public static int First_localize_item_C_NATIVE_File_stream; public static AL4.FixAStr DATA = new AL4.FixAStr( new string[] {""}

);
  public static C_NATIVE_File_stream NoneObj_C_NATIVE_File_stream;
  public static C_NATIVE_File_stream DummyObj_C_NATIVE_File_stream;

  public override int RTTI_object_type() // mojeRTTI_OBJECT_TYPE_NATIVE_File_stream
  {
    return 105;
  }

  public override int RTTI_object_field_count() // mojeRTTI_OBJECT_FIELD_COUNT_NATIVE_File_stream
  {
    return 1;
  }

  public override string RTTI_object_field_name(int index) // mojeRTTI_OBJECT_FIELD_NAME_NATIVE_File_stream
  {
    switch (index)
    {
      case 0:
        return "DATA";

    }
    return "";
  }

  /// <summary>
  /// Only field index 0 is known. What 0 to 3 yield the constants 5, 1, 1, 1 and What 4 yields
  /// DATA's element count. Everything else returns 0.
  /// </summary>
  public override int RTTI_object_info_field(int index, int What) // mojeRTTI_OBJET_FIELD_INFO_NATIVE_file_streams
  {
    switch (index)
    {
      case 0:
        switch (What)
        {
          case 0: return 5;
          case 1: return 1;
          case 2: return 1;
          case 3: return 1;
          case 4: return DATA.Count; /**array element count*/

        }

        break;

    }
    return 0;
  }

  /// <summary>
  /// Always an empty string, for field 0 and for any unknown index alike.
  /// </summary>
  public override string RTTI_object_get_string(int index, int Index_in_array) // mojeRTTI_OBJET_GET_STRING_NATIVE_file_streams
  {
    switch (index)
    {
      case 0:
        return "";

    }
    return "";
  }
  /// <summary>
  /// Bool, int, real and string setters share one rule: no index is accepted, so each returns false
  /// and stores nothing.
  /// </summary>
  public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) // mojeRTTI_OBJECT_SET_BOOL_NATIVE_File_stream
  {
    switch (index)
      { default: return false;}
  }

  public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)   // mojeRTTI_OBJECT_SET_INT_NATIVE_File_stream
  {
    switch (index)
      { default: return false;}
  }

  public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) // mojeRTTI_OBJECT_SET_REAL_NATIVE_File_stream
  {
    switch (index)
      { default: return false;}
  }

  public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) // mojeRTTI_OBJECT_SET_STRING_NATIVE_File_stream
  {
    switch (index)
      { default: return false;}
  }

  /// <summary>
  /// On a normal instance this returns the instance itself. On the NONE instance it returns the
  /// dummy, because init_class sets NONE's write that way.
  /// </summary>
  public C_NATIVE_File_stream Write // = THIS
  {
    get {return (C_NATIVE_File_stream) write;}
    set { write=value;}
}

/// <summary>
/// The hard link is created with 0 and the weak link with 1. Write and Do.This_obj are wired before
/// the empty init hooks run.
/// </summary>
public static AL4.Ref_obj New() // Object::here
{
  C_NATIVE_File_stream Result = new C_NATIVE_File_stream();
  Result.hard_link = new AL4.Ref_obj(Result, 0);
  Result.weak_link = new AL4.Ref_obj(Result, 1);
  Result.Write = Result;
  Result.Do.This_obj = Result.weak_link.Obj;
Do_init_fields_simple(Result);
Do_init_fields_not_simple(Result);
return Result.hard_link;
}
public static void Do_init_fields_simple(C_NATIVE_File_stream Result)
{
}

public static void Do_init_fields_not_simple(C_NATIVE_File_stream Result)
{
}

/// <summary>
/// Same wiring as New, but the hard link gets 2 and neither init hook is called.
/// </summary>
public static AL4.Ref_obj New_nofields() // Object::here
{
  C_NATIVE_File_stream Result = new C_NATIVE_File_stream();
  Result.hard_link = new AL4.Ref_obj(Result, 2);
  Result.weak_link = new AL4.Ref_obj(Result, 1);
  Result.Write = Result;
  Result.Do.This_obj = Result.weak_link.Obj;
return Result.hard_link;
}

public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) // Object::have_copy
  {
    AL4.Ref_obj N = New();
    N.Obj.Owned_by(owner);
    return N;
  }

/// <summary>
/// Creates the NONE instance (hard link count -1, Is_NONE_object true) and a dummy, and points
/// NONE's write at the dummy. It then gives both a Noneclass_C_NATIVE_File_stream method table.
/// </summary>
public static void init_class_C_NATIVE_File_stream() // Class::header
  {
    NoneObj_C_NATIVE_File_stream = (C_NATIVE_File_stream) (New_nofields().Obj);
    NoneObj_C_NATIVE_File_stream.hard_link.Count = -1;
    NoneObj_C_NATIVE_File_stream.Is_NONE_object = true;
    DummyObj_C_NATIVE_File_stream = (C_NATIVE_File_stream) New_nofields().Obj;
    NoneObj_C_NATIVE_File_stream.write = DummyObj_C_NATIVE_File_stream;
    NoneObj_C_NATIVE_File_stream.DO = new Noneclass_C_NATIVE_File_stream(NoneObj_C_NATIVE_File_stream);
    DummyObj_C_NATIVE_File_stream.DO = new Noneclass_C_NATIVE_File_stream(DummyObj_C_NATIVE_File_stream);

  }

  public override AL4.AL4_object NONE_base_obj() // Object::NONE_base_obj
  {
    return (null);
  }

  /// <summary>
  /// Dereferences the static NONE instance, so calling this before init_class_C_NATIVE_File_stream
  /// throws NullReferenceException.
  /// </summary>
  public override AL4.Ref_obj NONE_obj_instance() // Class::header
  {
    return (NoneObj_C_NATIVE_File_stream.hard_link);
  }

  public Methods_C_NATIVE_File_stream Do {
    get {
      return (Methods_C_NATIVE_File_stream) DO; 
     }
  }

  /// <summary>
  /// The method object built here starts with This_obj set to this instance.
  /// </summary>
  public C_NATIVE_File_stream(){
    DO = new Methods_C_NATIVE_File_stream (this);

  }
} //extension class object ***

/// <summary>
/// Its Erase is a no-op, so the shared NONE and dummy instances survive erase calls.
/// </summary>
public class Noneclass_C_NATIVE_File_stream : Methods_C_NATIVE_File_stream //NONE object class ***
{
  public Noneclass_C_NATIVE_File_stream(AL4_project.C_NATIVE_File_stream obj_this) : base(obj_this){}

  public override void Erase()
  {}



}
}
