/*
 * Wraps TGA image loading in the AL4 object model. M_From_file opens a file stream and passes it
 * to M_From_stream, which creates a placeholder bitmap and asks C_AL4_drawing to fill its handle
 * from the stream. It returns that bitmap on success and the None bitmap otherwise. The RTTI
 * overrides expose one read-only field, the static DATA string array, and reject every set.
 * init_class_C_Tga must run before the None object or the THIS fallback is used, because it builds
 * the None and Dummy instances and gives both the Noneclass_C_Tga method table.
 */
using AL4;
using System;
using System.IO;
namespace AL4_project
{
/// <summary>
/// Method table for C_Tga. Each instance gets one in its constructor, and New binds This_obj to
/// that instance.
/// </summary>
public class Methods_C_Tga : Methods_AL4_object
{
   public Methods_C_Tga(C_Tga obj_this){This_obj = obj_this;}
   public Methods_C_Tga(){}

/// <summary>
/// Falls back to the class's None object when no instance is bound, so THIS yields a non-null C_Tga
/// once init_class_C_Tga has run.
/// </summary>
public C_Tga THIS{ get { if (This_obj == null) return C_Tga.NoneObj_C_Tga;  else return ((C_Tga)(This_obj)); } }

} // Methods_C_Tga

public class C_Tga : AL4_object
{
   // AL4_localize
   public static int First_localize_item_C_Tga;
   // Класс AL4

   // Тип: C_Tga

  // StartNative
  static public C_Tga      NoneObj_C_Tga;
  /// <summary>
  /// Built alongside the None object. init_class_C_Tga points the None object's write reference
  /// here, so writes aimed at the None object land on this instance and leave the None object
  /// unchanged.
  /// </summary>
  static public C_Tga      DummyObj_C_Tga;

   // {{ RTTI_BEGIN

  public override int RTTI_object_type() 
   { 
     return (int)NOM_type.INT_tga; 
   } // RTTI_object_type

  public override int RTTI_object_field_count()
   {
     // Only DATA is reported, so index 0 is the only valid field index. Any other index falls
     // through to the empty-name and zero defaults.
     return 1;
   } // RTTI_object_field_count

   public override String RTTI_object_field_name(int index)
   {
    switch(index)
    {
       case 0: return "DATA";
    default:
     break;
    }
     return "";
   } // RTTI_object_field_name

  public override int RTTI_object_info_field(int index,
         int What)  
  {
    switch(index)
    {
       case 0: 
       {
         switch(What)
         {
           case NOM_rttiinfo.RTTIINFO_TYPE:
              return (int) NOM_rttitype.RTTITYPE_STRING;
           case NOM_rttiinfo.RTTIINFO_INDIRECTION:
              // DATA is described as an indirect, one-dimensional string array. Its size is read
              // live from DATA.Count, which is 1 after the static constructor.
              return 1;
           case NOM_rttiinfo.RTTIINFO_DIMENSIONS:
             return 1;
           case NOM_rttiinfo.RTTIINFO_DIMCOUNT:
               return 1;
           case NOM_rttiinfo.RTTIINFO_ARRAYSIZE:
              return DATA.Count;
         } // switch ..

         break;
       }
    } // switch fields ..
    return 0;
  } // RTTI_info_field

  public override string RTTI_object_get_string(
          int index,
          int Index_in_array)
  {
    switch(index)
    {
       // Reading DATA as a string gives an empty string for every Index_in_array, so element
       // values are not served through this getter.
       case 0: return "";
    default:
      break;
    }
    return "";
  } // RTTI_object_get_string

   /// AL4
   public override bool RTTI_object_set_bool(
      int   index ,
      bool   Value,
      int   Index_in_array)
   {
    switch(index)
    {
       // Each setter returns false for every index, so reflection-driven code cannot change any
       // field of C_Tga.
       case 0: return false;
    default:
      break;
    }
     return false;
   } // RTTI_object_set_bool

   /// AL4
   public override bool RTTI_object_set_int(
      int   index ,
      long  Value,
      int   Index_in_array)
   {
    switch(index)
    {
       case 0: return false;
    default:
      break;
    }
     return false;
   } // RTTI_object_set_int

   /// AL4
   public override bool RTTI_object_set_real(
      int   index  ,
      double   Value,
      int   Index_in_array  )
   {
    switch(index)
    {
       case 0: return false;
    default:
      break;
    }
     return false;
   } // RTTI_object_set_real

   /// AL4
   public override bool RTTI_object_set_string(   int   index  ,
      string   Value,
      int   Index_in_array  )
   {
      switch(index)
   {
       case 0: return false;
    default:
      break;
    }
    return false;
   } // RTTI_object_set_string


   // RTTI_END  }}


   // NotRecursiveFields

   // PropertiesByOtherNames
    public C_Tga Write { set{ write = value; } get { return ((C_Tga)(write)); } }

   // NotRecursiveFields
   // NotPublicFields

   public static Ref_obj New() 
   { 
         C_Tga Result = new C_Tga();

         
   // NotPublicFields

   // NotPublicFields

   Result.hard_link = new Ref_obj(Result, 0);
   Result.weak_link = new Ref_obj(Result, 1);
   Result.Write = Result;
   // Binds the method table to the new instance through the weak link's object, so THIS resolves
   // to it instead of the None fallback.
   Result.Do.This_obj = Result.weak_link.Obj;
   // Both field initializers are empty for this type. New_nofields skips them and otherwise
   // differs only in the value passed for the hard link.
   Do_init_fields_simple( Result);

   Do_init_fields_not_simple( Result);
   return Result.hard_link; } // New

   public static void Do_init_fields_simple(C_Tga Result)
   {
         // Simple
   } // Do_init_fields_simple

   public static void  Do_init_fields_not_simple(C_Tga Result)
   {
       // Not simple
   } // Do_init_fields_not_simple

   public static Ref_obj New_nofields() 
   { 
         C_Tga Result = new C_Tga();

         
   Result.hard_link = new Ref_obj(Result, 2);
   Result.weak_link = new Ref_obj(Result, 1);
   Result.Write = Result;
   Result.Do.This_obj = Result.weak_link.Obj;
   return Result.hard_link; } // New_nofields

   /// <summary>
   /// Same as New, then records the owner through Owned_by before the handle is returned.
   /// </summary>
   public static Ref_obj New_owned(Ref_obj owner)
   {
         Ref_obj res = New();
         res.Obj.Owned_by(owner);
         return res;
   } // New_owned

   /// <summary>
   /// Installs the ordinary method table. init_class_C_Tga later replaces it with Noneclass_C_Tga
   /// on the None and Dummy instances.
   /// </summary>
   public C_Tga() { DO = new Methods_C_Tga(this); }

   public static void init_class_C_Tga()
   {
      NoneObj_C_Tga = (C_Tga)New_nofields().Obj;
      // A hard link count of -1 plus the Is_NONE_object flag set the None object apart from every
      // instance made by New.
      NoneObj_C_Tga.hard_link.Count = -1;
      NoneObj_C_Tga.Is_NONE_object = true;
      DummyObj_C_Tga = (C_Tga)New_nofields().Obj;
      NoneObj_C_Tga.write = DummyObj_C_Tga;
      // Both special instances get the Noneclass table, whose Erase does nothing.
      NoneObj_C_Tga.DO = new Noneclass_C_Tga(NoneObj_C_Tga);
      DummyObj_C_Tga.DO = new Noneclass_C_Tga(DummyObj_C_Tga);
   } // init_class_C_Tga


   public override AL4_object NONE_base_obj() { return null; } // NONE_base_obj
   public override Ref_obj NONE_obj_instance() { return NoneObj_C_Tga.hard_link; } // NONE_obj_

   // NotPublicFields


   public Methods_C_Tga Do {get { return (Methods_C_Tga)(DO); } }

   /// <param name="X_Path">
   /// <param name="result clone="YES" source="YES">
   public static Ref_obj M_From_file(string X_Path) // GenerateMethod
   {
    // Result starts as the None bitmap handle, so a caller gets that handle rather than null when
    // no bitmap is assigned.
    Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link;
    Ref_obj S = C_File_stream.NoneObj_C_File_stream.hard_link;
// Source
   try {
      // S starts as the None file-stream handle, so the release in finally has a handle to act on
      // even if opening the file throws.
      Object_assign_hard( ref S, C_File_stream.M_Read_file_stream(X_Path).Obj); // {source: S = <0>Read_file_stream(Path)}
      S.Ref_dec_hard(); // {source: S !}
      // Decoding is delegated to M_From_stream. Result takes whatever it returns, either a loaded
      // bitmap or the None bitmap.
      Object_assign_hard( ref Result, M_From_stream(S).Obj); // {source: return_value = <0>From_stream(S)}
      Result.Ref_dec_hard(); // {source: return_value !}
      return Result;
   } // Source
   finally {
      // Runs both on the return path and when opening or decoding throws.
      S.Ref_dec_hard();
   } //Source
   } // M_From_file

   /// <param name="X_S Type="CLASS" Generic="YES">
   /// <param name="result clone="YES" source="YES">
   public static Ref_obj M_From_stream(Ref_obj X_S) // GenerateMethod
   {
    Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link;
    Ref_obj bmp = C_Bitmap.NoneObj_C_Bitmap.hard_link;
// Source
   try {
      // A 1×1 bitmap with third argument 0 is created first so the drawing layer has a handle to
      // load the image into.
      Object_assign_hard( ref bmp, C_Bitmap.M_New_bitmap(1, 1, 0).Obj); // {source: bmp = <0>New_bitmap(1, 1, 0)}
      bmp.Ref_dec_hard(); // {source: bmp !}
      // Only a true result makes Result the bitmap. On false, Result stays the None bitmap, so
      // callers compare against C_Bitmap's None object rather than null.
      if (C_AL4_drawing.M_Get_tga_from_stream(X_S, ((C_Bitmap)(bmp).Obj).F_Handle)!=false) // {body: if Get_tga_from_stream(S, bmp.Handle) != false}
         Object_assign_hard( ref Result, bmp.Obj); // {body: return_value = bmp <-- bmp}
      return Result;
   } // Source
   finally {
      bmp.Ref_dec_hard();
   } //Source
   } // M_From_stream

   public static Boolean M_Can_load() // GenerateMethod
   {
    Boolean Result = false;
// Source
   Result = C_AL4_drawing.M_Can_load_bitmap_fmt((string)"TGA"); // {source: return_value = Can_load_bitmap_fmt("TGA")}
      // Support depends on whether the drawing layer accepts the "TGA" format name.
      return Result;
   } // M_Can_load

   public static Boolean M_Can_save() // GenerateMethod
   {
    // Nothing assigns Result after this, so M_Can_save always reports false.
    Boolean Result = false;
// Source
      return Result;
   } // M_Can_save

   static C_Tga() 
   {
   //output array constant
   {
   // non-simple type
   string[] __text = new string[1] {""};

   // DATA holds one empty string, so its RTTI array size is 1.
   DATA = new FixAStr(__text);
   }

   //output array constant
   } // C_Tga

    /// <summary>
    /// Declared after the static constructor but assigned inside it, before any static member of
    /// C_Tga is used.
    /// </summary>
    public static FixAStr DATA;
}

/// <summary>
/// Method table for the None and Dummy objects. It inherits Methods_C_Tga and overrides Erase to do
/// nothing.
/// </summary>
public class Noneclass_C_Tga : Methods_C_Tga
{
 public  Noneclass_C_Tga(C_Tga obj_this) : base(obj_this){}
   #region Noneclass_C_Tga

 public override void Erase(){} // Erase

   #endregion //Noneclass_C_Tga


} // Noneclass_C_Tga

} // AL4_project
