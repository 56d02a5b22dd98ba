/*
 * Saves bitmaps through the BMP calls of C_AL4_drawing and loads them from a file, a stream or the
 * clipboard. C_Bmp has no instance fields beyond a shared one-string DATA table, so its work is
 * done by static methods that pass a C_Bitmap's handle to the drawing layer. The loaders create a
 * 1 by 1 placeholder bitmap and let the drawing layer fill its handle. They return that bitmap
 * only on success, and otherwise the None C_Bitmap. M_From_file opens the file as a stream and
 * hands it to M_From_stream.
 */
using System;

using AL4;

namespace AL4_project
{
public class Methods_C_Bmp: Methods_AL4_object
{
  /// <summary>
  /// Falls back to the None C_Bmp when no object is attached, so callers get an object rather than
  /// null.
  /// </summary>
  public C_Bmp THIS
  {
    get {
      if (This_obj == null) {
        return AL4_project.C_Bmp.NoneObj_C_Bmp;
      }
      return (C_Bmp) This_obj;
    }
  }
  public Methods_C_Bmp(C_Bmp obj_this)
  {
    This_obj = obj_this;
  }
  public Methods_C_Bmp()
  {
  }
}
public class C_Bmp: AL4_object
{
  public static int First_localize_item_C_Bmp;
  public static C_Bmp NoneObj_C_Bmp;
  public static C_Bmp DummyObj_C_Bmp;
  public static FixAStr DATA;
  public override Int32 RTTI_object_type()
  {
    return 12;
  }
  public override Int32 RTTI_object_field_count()
  {
    return 1;
  }
  public override string RTTI_object_field_name(Int32 index)
  {
    switch (index) {
      case 0: return "DATA";
    }
    return "";
  }
  public override Int32 RTTI_object_info_field(Int32 index, Int32 What)
  {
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
    }
    return 0;
  }
  public override string RTTI_object_get_string(Int32 index, Int32 Index_in_array)
  {
    switch (index) {
      case 0: return "";
    }
    return "";
  }
  public override bool RTTI_object_set_bool(Int32 index, bool Value, Int32 Index_in_array)
  {
    switch (index) {
      case 0: return false;
    }
    return false;
  }
  public override bool RTTI_object_set_int(Int32 index, Int64 Value, Int32 Index_in_array)
  {
    switch (index) {
      case 0: return false;
    }
    return false;
  }
  public override bool RTTI_object_set_real(Int32 index, Double Value, Int32 Index_in_array)
  {
    switch (index) {
      case 0: return false;
    }
    return false;
  }
  public override bool RTTI_object_set_string(Int32 index, string Value, Int32 Index_in_array)
  {
    switch (index) {
      case 0: return false;
    }
    return false;
  }
  public new C_Bmp Write {
    set {
      this.write = value;
    }
    get {
      return (C_Bmp) this.write;
    }
  }
  public static Ref_obj New()
  {
    C_Bmp Result;
    Result = new C_Bmp();
    Result.hard_link = new Ref_obj(Result, 0U);
    Result.weak_link = new Ref_obj(Result, 1U);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    C_Bmp.Do_init_fields_simple(Result);
    C_Bmp.Do_init_fields_not_simple(Result);
    return Result.hard_link;
  }
  public static void Do_init_fields_simple(C_Bmp Result)
  {
  }
  public static void Do_init_fields_not_simple(C_Bmp Result)
  {
  }
  public static Ref_obj New_nofields()
  {
    C_Bmp Result;
    Result = new C_Bmp();
    Result.hard_link = new Ref_obj(Result, 2U);
    Result.weak_link = new Ref_obj(Result, 1U);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link;
  }
  public static Ref_obj New_owned(Ref_obj owner)
  {
    Ref_obj Result;
    Result = C_Bmp.New();
    Result.Obj.Owned_by(owner);
    return Result;
  }
  /// <summary>
  /// Same None and Dummy setup as for the bitmap class: count -1, the NONE flag, write redirected
  /// to Dummy, and a do-nothing Erase table on both.
  /// </summary>
  public static  void init_class_C_Bmp()
  {
    C_Bmp.NoneObj_C_Bmp = (C_Bmp) C_Bmp.New_nofields().Obj;
    C_Bmp.NoneObj_C_Bmp.hard_link.Count = -1;
    C_Bmp.NoneObj_C_Bmp.Is_NONE_object = true;
    C_Bmp.DummyObj_C_Bmp = (C_Bmp) C_Bmp.New_nofields().Obj;
    C_Bmp.NoneObj_C_Bmp.write = C_Bmp.DummyObj_C_Bmp;
    C_Bmp.NoneObj_C_Bmp.DO = new Noneclass_C_Bmp(C_Bmp.NoneObj_C_Bmp);
    C_Bmp.DummyObj_C_Bmp.DO = new Noneclass_C_Bmp(C_Bmp.DummyObj_C_Bmp);
  }
  /// <summary>
  /// C_Bmp derives directly from AL4_object, so there is no base None object to return.
  /// </summary>
  public override AL4_object NONE_base_obj()
  {
    return null;
  }
  public override Ref_obj NONE_obj_instance()
  {
    return C_Bmp.NoneObj_C_Bmp.hard_link;
  }
  public new Methods_C_Bmp Do
  {
    get {
      return (Methods_C_Bmp) this.DO;
    }
  }
  public C_Bmp()
  {
    this.DO = new Methods_C_Bmp(this);

  }
  public static Ref_obj M_From_file(string X_Path)
  {
    // Result is typed as a C_Bitmap link and starts at the None bitmap, which is what the caller
    // receives if loading fails.
    Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link;
    Ref_obj VS = C_File_stream.NoneObj_C_File_stream.hard_link;
    try {
      AL4_object.Object_assign_hard(ref VS, C_File_stream.M_Read_file_stream(X_Path).Obj);
      // Each Ref_dec_hard directly after an assignment belongs to the reference-counting pattern
      // used with these factory calls; dropping or moving one changes the object's count.
      VS.Ref_dec_hard();
      AL4_object.Object_assign_hard(ref Result, C_Bmp.M_From_stream(VS).Obj);
      Result.Ref_dec_hard();
      return Result;
    }
    finally {
      // Runs on both normal return and exception, releasing the stream reference held in VS.
      VS.Ref_dec_hard();
    }
  }
  public static Ref_obj M_From_stream(Ref_obj X_S)
  {
    Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link;
    Ref_obj VH = C_Bitmap.NoneObj_C_Bitmap.hard_link;
    try {
      // A 1 by 1 bitmap with bit depth 0 serves only to provide a handle for the drawing layer to
      // load into.
      AL4_object.Object_assign_hard(ref VH, C_Bitmap.M_New_bitmap(1, 1, 0).Obj);
      VH.Ref_dec_hard();
      // Result takes the bitmap only when the load reports success; otherwise it stays the None
      // bitmap.
      if (C_AL4_drawing.M_Get_bitmap_from_stream(X_S, ((C_Bitmap) VH.Obj).F_Handle)) {
        AL4_object.Object_assign_hard(ref Result, VH.Obj);
      }
      return Result;
    }
    finally {
      // Releases VH on every exit, whether or not Result took the bitmap.
      VH.Ref_dec_hard();
    }
  }
  /// <summary>
  /// Saves through the bitmap's handle; X_B must hold a C_Bitmap or the cast throws. The result is
  /// the drawing layer's success flag.
  /// </summary>
  public static bool M_To_file(Ref_obj X_B, string X_Path)
  {
    bool Result = false;
    Result = C_AL4_drawing.M_Save_bitmap_bmp(((C_Bitmap) X_B.Obj).F_Handle, X_Path);
    return Result;
  }
  /// <summary>
  /// Stream counterpart of M_To_file, with the same cast requirement.
  /// </summary>
  public static bool M_To_stream(Ref_obj X_B, Ref_obj X_S)
  {
    bool Result = false;
    Result = C_AL4_drawing.M_Save_to_stream_bmp(((C_Bitmap) X_B.Obj).F_Handle, X_S);
    return Result;
  }
  /// <summary>
  /// Uses the same placeholder approach as M_From_stream, with the clipboard as the source.
  /// </summary>
  public static Ref_obj M_From_clipboard()
  {
    Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link;
    Ref_obj VH = C_Bitmap.NoneObj_C_Bitmap.hard_link;
    try {
      AL4_object.Object_assign_hard(ref VH, C_Bitmap.M_New_bitmap(1, 1, 0).Obj);
      VH.Ref_dec_hard();
      if (C_AL4_drawing.M_Get_bitmap_from_clipboard(((C_Bitmap) VH.Obj).F_Handle)) {
        AL4_object.Object_assign_hard(ref Result, VH.Obj);
      }
      return Result;
    }
    finally {
      VH.Ref_dec_hard();
    }
  }
  /// <summary>
  /// Puts the bitmap's handle on the clipboard and returns the drawing layer's success flag.
  /// </summary>
  public static bool M_To_clipboard(Ref_obj X_B)
  {
    bool Result = false;
    Result = C_AL4_drawing.M_Put_bitmap_to_clipboard(((C_Bitmap) X_B.Obj).F_Handle);
    return Result;
  }

  static C_Bmp()
  {
    First_localize_item_C_Bmp = 0;

    DATA = new FixAStr(new string[1] {""});

  }
}
/// <summary>
/// Method table given to the None and Dummy C_Bmp objects; Erase does nothing, so erasing them has
/// no effect.
/// </summary>
public class Noneclass_C_Bmp: Methods_C_Bmp
{
  public Noneclass_C_Bmp(C_Bmp obj_this): base(obj_this)
  {
  }
  public override  void Erase()
  {
  }
}
}
