/*
 * Defines a bitmap class that extends C_Bitmap with a byte pixel buffer, a row width, bits per
 * pixel and locked-row fields, plus a reflection interface whose answers come from switch tables
 * keyed by field index. Objects come from New, which links the object to itself and then
 * initializes simple and reference fields. The shared None and Dummy objects are instead built
 * from New_nofields, which skips field setup, inside init_class_C_Bitmap_direct.
 * M_New_bitmap_direct is the public factory: it normalizes the bit depth, creates the object, runs
 * the base CONSTRUCT and then sets the size, so init_class_C_Bitmap_direct must have run before
 * it.
 */
using System;

using AL4;

namespace AL4_project
{
public class C_Bitmap_direct: C_Bitmap
{
  public static int First_localize_item_C_Bitmap_direct;
  public static C_Bitmap_direct NoneObj_C_Bitmap_direct;
  public static C_Bitmap_direct DummyObj_C_Bitmap_direct;
  /// <summary>
  /// Display names for four channel items, each keeping its single quotes in the text; filled by
  /// the static constructor.
  /// </summary>
  public static string[] Names_E_rgb;
  /// <summary>
  /// Pixel bytes; Do_init_fields_not_simple starts them as an empty array, and their Count is
  /// reported as the element count of reflection field 8.
  /// </summary>
  public FixAByte F_Pixels;
  public Int64 F_Row_width;
  public Int64 F_Bpp;
  public Int64 F_Locked_Y;
  public Int64 F_Locked_h;
  /// <summary>
  /// One-entry string table holding an empty string, shared by all instances and reported under
  /// both field indexes 7 and 13.
  /// </summary>
  public static FixAStr DATA;
  public override Int32 RTTI_object_type()
  {
    return 80;
  }
  public override Int32 RTTI_object_field_count()
  {
    return 14;
  }
  /// <summary>
  /// Indexes 0 to 7 name the fields inherited from C_Bitmap and 8 to 13 name this class's own
  /// fields; any other index yields an empty string.
  /// </summary>
  public override string RTTI_object_field_name(Int32 index)
  {
    switch (index) {
      case 0: return "Handle";
      case 1: return "Width";
      case 2: return "Height";
      case 3: return "initial_bits_per_pixel";
      case 4: return "draw_canvas";
      case 5: return "saved_canvas";
      case 6: return "Locked";
      case 7: return "DATA";
      case 8: return "Pixels";
      case 9: return "Row_width";
      case 10: return "Bpp";
      case 11: return "Locked_Y";
      case 12: return "Locked_h";
      case 13: return "DATA";
    }
    return "";
  }
  /// <summary>
  /// For each field index, What selects one of five attributes, 0 through 4; What 4 returns the
  /// current element count for the array fields (DATA at 7 and 13, Pixels at 8) and 0 for the rest.
  /// An unknown index or What falls through to the final return 0.
  /// </summary>
  public override Int32 RTTI_object_info_field(Int32 index, Int32 What)
  {
    switch (index) {
      case 0: 
        switch (What) {
          case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        };
        break;
      case 1: 
        switch (What) {
          case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        };
        break;
      case 2: 
        switch (What) {
          case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        };
        break;
      case 3: 
        switch (What) {
          case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        };
        break;
      case 4: 
        switch (What) {
          case 0: return 52;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        };
        break;
      case 5: 
        switch (What) {
          case 0: return 52;
          case 1: return 0;
          case 2: return 0;
          case 3: return 0;
          case 4: return 0;
        };
        break;
      case 6: 
        switch (What) {
          case 0: return 117;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        };
        break;
      case 7: 
        switch (What) {
          case 0: return 5;
          case 1: return 1;
          case 2: return 1;
          case 3: return 1;
          case 4: return DATA.Count;
        };
        break;
      case 8: 
        switch (What) {
          case 0: return 118;
          case 1: return 1;
          case 2: return 1;
          case 3: return 1;
          case 4: return F_Pixels.Count;
        };
        break;
      case 9: 
        switch (What) {
          case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        };
        break;
      case 10: 
        switch (What) {
          case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        };
        break;
      case 11: 
        switch (What) {
          case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        };
        break;
      case 12: 
        switch (What) {
          case 0: return 3;
          case 1: return 0;
          case 2: return 0;
          case 3: return 1;
          case 4: return 0;
        };
        break;
      case 13: 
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
  /// <summary>
  /// No field is exposed as a string, so every index, known or not, returns an empty string.
  /// </summary>
  public override string RTTI_object_get_string(Int32 index, Int32 Index_in_array)
  {
    switch (index) {
      case 0: return "";
      case 1: return "";
      case 2: return "";
      case 3: return "";
      case 4: return "";
      case 5: return "";
      case 6: return "";
      case 7: return "";
      case 8: return "";
      case 9: return "";
      case 10: return "";
      case 11: return "";
      case 12: return "";
      case 13: return "";
    }
    return "";
  }
  /// <summary>
  /// Only index 6, the Locked flag, can be written as a boolean; every other index returns false to
  /// report that the write was refused.
  /// </summary>
  public override bool RTTI_object_set_bool(Int32 index, bool Value, Int32 Index_in_array)
  {
    switch (index) {
      case 0: return false;
      case 1: return false;
      case 2: return false;
      case 3: return false;
      case 4: return false;
      case 5: return false;
      case 6: this.F_Locked = Value; return true;
      case 7: return false;
      case 8: return false;
      case 9: return false;
      case 10: return false;
      case 11: return false;
      case 12: return false;
      case 13: return false;
    }
    return false;
  }
  /// <summary>
  /// Accepts integer writes for Handle, Width, Height and initial_bits_per_pixel (0 to 3) and for
  /// Row_width, Bpp, Locked_Y and Locked_h (9 to 12); canvases, Locked and the arrays return false.
  /// </summary>
  public override bool RTTI_object_set_int(Int32 index, Int64 Value, Int32 Index_in_array)
  {
    switch (index) {
      case 0: this.F_Handle = Value; return true;
      case 1: this.F_Width = Value; return true;
      case 2: this.F_Height = Value; return true;
      case 3: this.F_initial_bits_per_pixel = Value; return true;
      case 4: return false;
      case 5: return false;
      case 6: return false;
      case 7: return false;
      case 8: return false;
      case 9: this.F_Row_width = Value; return true;
      case 10: this.F_Bpp = Value; return true;
      case 11: this.F_Locked_Y = Value; return true;
      case 12: this.F_Locked_h = Value; return true;
      case 13: return false;
    }
    return false;
  }
  /// <summary>
  /// No field accepts a real value; every index returns false.
  /// </summary>
  public override bool RTTI_object_set_real(Int32 index, Double Value, Int32 Index_in_array)
  {
    switch (index) {
      case 0: return false;
      case 1: return false;
      case 2: return false;
      case 3: return false;
      case 4: return false;
      case 5: return false;
      case 6: return false;
      case 7: return false;
      case 8: return false;
      case 9: return false;
      case 10: return false;
      case 11: return false;
      case 12: return false;
      case 13: return false;
    }
    return false;
  }
  public override bool RTTI_object_set_string(Int32 index, string Value, Int32 Index_in_array)
  {
    switch (index) {
      case 0: return false;
      case 1: return false;
      case 2: return false;
      case 3: return false;
      case 4: return false;
      case 5: return false;
      case 6: return false;
      case 7: return false;
      case 8: return false;
      case 9: return false;
      case 10: return false;
      case 11: return false;
      case 12: return false;
      case 13: return false;
    }
    return false;
  }
  /// <summary>
  /// Typed view of the inherited write target; the getter casts, so it throws if write holds an
  /// object of another type.
  /// </summary>
  public new C_Bitmap_direct Write {
    set {
      this.write = value;
    }
    get {
      return (C_Bitmap_direct) this.write;
    }
  }
  /// <summary>
  /// Order matters: both links must exist before Write and Do.This_obj are set, and Do.This_obj
  /// takes the object held by the weak link. Field initialization runs last, and the hard link is
  /// returned to the caller.
  /// </summary>
  public static Ref_obj New()
  {
    C_Bitmap_direct Result;
    Result = new C_Bitmap_direct();
    Result.hard_link = new Ref_obj(Result, 0U);
    Result.weak_link = new Ref_obj(Result, 1U);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    C_Bitmap_direct.Do_init_fields_simple(Result);
    C_Bitmap_direct.Do_init_fields_not_simple(Result);
    return Result.hard_link;
  }
  /// <summary>
  /// Defaults give a 1 by 1 bitmap with bit depth 0, a zero handle, unlocked and with no locked
  /// rows.
  /// </summary>
  public static void Do_init_fields_simple(C_Bitmap_direct Result)
  {
    Result.F_Handle = 0;
    Result.F_Width = 1;
    Result.F_Height = 1;
    Result.F_initial_bits_per_pixel = 0;
    Result.F_Locked = false;
    Result.F_Row_width = 0;
    Result.F_Bpp = 0;
    Result.F_Locked_Y = 0;
    Result.F_Locked_h = 0;
  }
  /// <summary>
  /// Canvas references start at the shared None canvas rather than null, and Pixels starts as a
  /// zero-length array.
  /// </summary>
  public static void Do_init_fields_not_simple(C_Bitmap_direct Result)
  {
    Result.F_draw_canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
    Result.F_saved_canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
    Result.F_Pixels = new FixAByte(0);
  }
  /// <summary>
  /// Same linking as New but with a different flag on the hard link and no field initialization, so
  /// fields keep C# defaults, such as null for Pixels and the canvases.
  /// </summary>
  public static Ref_obj New_nofields()
  {
    C_Bitmap_direct Result;
    Result = new C_Bitmap_direct();
    Result.hard_link = new Ref_obj(Result, 2U);
    Result.weak_link = new Ref_obj(Result, 1U);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link;
  }
  /// <summary>
  /// Creates a fully initialized object through New and then registers owner as its owner before
  /// returning the hard link.
  /// </summary>
  public static Ref_obj New_owned(Ref_obj owner)
  {
    Ref_obj Result;
    Result = C_Bitmap_direct.New();
    Result.Obj.Owned_by(owner);
    return Result;
  }
  /// <summary>
  /// Builds the None object, marks it with a hard-link count of -1 and the NONE flag, and points
  /// its write target at a separate Dummy object, so writes made through Write on None land on
  /// Dummy. Both objects get Noneclass method tables whose Erase and lock overrides do nothing.
  /// </summary>
  public static  void init_class_C_Bitmap_direct()
  {
    C_Bitmap_direct.NoneObj_C_Bitmap_direct = (C_Bitmap_direct) C_Bitmap_direct.New_nofields().Obj;
    C_Bitmap_direct.NoneObj_C_Bitmap_direct.hard_link.Count = -1;
    C_Bitmap_direct.NoneObj_C_Bitmap_direct.Is_NONE_object = true;
    C_Bitmap_direct.DummyObj_C_Bitmap_direct = (C_Bitmap_direct) C_Bitmap_direct.New_nofields().Obj;
    C_Bitmap_direct.NoneObj_C_Bitmap_direct.write = C_Bitmap_direct.DummyObj_C_Bitmap_direct;
    C_Bitmap_direct.NoneObj_C_Bitmap_direct.DO = new Noneclass_C_Bitmap_direct(C_Bitmap_direct.NoneObj_C_Bitmap_direct);
    C_Bitmap_direct.DummyObj_C_Bitmap_direct.DO = new Noneclass_C_Bitmap_direct(C_Bitmap_direct.DummyObj_C_Bitmap_direct);
  }
  /// <summary>
  /// Returns the None object of the base class C_Bitmap, not of this class.
  /// </summary>
  public override AL4_object NONE_base_obj()
  {
    return C_Bitmap.NoneObj_C_Bitmap;
  }
  public override Ref_obj NONE_obj_instance()
  {
    return C_Bitmap_direct.NoneObj_C_Bitmap_direct.hard_link;
  }
  public new Methods_C_Bitmap_direct Do
  {
    get {
      return (Methods_C_Bitmap_direct) this.DO;
    }
  }
  public C_Bitmap_direct()
  {
    this.DO = new Methods_C_Bitmap_direct(this);

  }
  public static Ref_obj M_New_bitmap_direct(Int64 X_Pixels_w, Int64 X_Pixels_h, Int64 X_Bpp)
  {
    // Result holds the None reference until the new object is assigned to it.
    Ref_obj Result = C_Bitmap_direct.NoneObj_C_Bitmap_direct.hard_link;
    Int64 Bpp = 0;
    // Unsupported depths fall back to 32. For example, X_Bpp 12 gives Bpp 32, while 15 is kept as
    // 15.
    switch (X_Bpp) {
      case 1: case 4: case 8: case 15: case 16: case 24: case 32:
        Bpp = X_Bpp;
        break;
      default:
        Bpp = 32;
        break;
    }
    {
      // Both bit-depth fields are set through the write target before CONSTRUCT is called, so they
      // are in place when it runs.
      Int64 W1 = Bpp;
      AL4_object.Object_assign_hard(ref Result, C_Bitmap_direct.New().Obj);
      ((C_Bitmap_direct) Result.Obj.write).F_initial_bits_per_pixel = W1;
      ((C_Bitmap_direct) Result.Obj.write).F_Bpp = W1;
    }
    ((C_Bitmap) Result.Obj).Do.CONSTRUCT();
    ((C_Bitmap_direct) Result.Obj).Do.M_Set_size(X_Pixels_w, X_Pixels_h);
    // The size is applied only after CONSTRUCT; the returned link points to the new object.
    return Result;
  }
  /// <summary>
  /// Returns the mask computed by C_AL4_drawing for channel X_C; the byte is passed through
  /// unchanged.
  /// </summary>
  public static Int64 M_Mask_RGB(byte X_C)
  {
    Int64 Result = 0;
    Result = C_AL4_drawing.M_Get_mask_RGB(X_C);
    return Result;
  }
  /// <summary>
  /// Shift counterpart of M_Mask_RGB, delegated in the same way.
  /// </summary>
  public static Int64 M_Shift_RGB(byte X_C)
  {
    Int64 Result = 0;
    Result = C_AL4_drawing.M_Get_shift_RGB(X_C);
    return Result;
  }

  /// <summary>
  /// Runs once before the class is first used; sets the localization start index, the channel names
  /// and the DATA table.
  /// </summary>
  static C_Bitmap_direct()
  {
    First_localize_item_C_Bitmap_direct = 0;

    Names_E_rgb = new string[4];
    Names_E_rgb[0] = "'R'";
    Names_E_rgb[1] = "'G'";
    Names_E_rgb[2] = "'B'";
    Names_E_rgb[3] = "'A'";
    DATA = new FixAStr(new string[1] {""});

  }
}
}
