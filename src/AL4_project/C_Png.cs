/*
 * Declares the C_Png object type, a data-less holder for static routines that load a PNG image
 * into a C_Bitmap and save a C_Bitmap as PNG. For loading, M_From_file opens the path as a file
 * stream and calls M_From_stream with the same option byte. M_From_stream turns that byte into a
 * flag value before asking C_AL4_drawing to decode into a fresh 1x1 bitmap. Saving goes straight
 * from the bitmap's F_Handle to C_AL4_drawing. init_class_C_Png must run before NoneObj_C_Png is
 * used.
 */
namespace AL4_project {
 using AL4;
 
 
 public class Methods_C_Png : Methods_AL4_object
 { public C_Png THIS
   { get
     {
      if (This_obj == null)
       {
        return (C_Png)C_Png.NoneObj_C_Png;
       }
      return (C_Png)This_obj;
     }
   }
   
   
   public Methods_C_Png(C_Png obj_this) : base ()
   { This_obj=obj_this;
   }

   /// <summary>
   /// Without an argument This_obj stays unset, so THIS returns the NONE object.
   /// </summary>
   public Methods_C_Png() : base ()
   {
   }
 }

 [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification="This classes identifier is from the original lanuge")]
 public class C_Png : AL4_object
 { public static int First_localize_item_C_Png = 0;
   /// <summary>
   /// Shared placeholder with hard_link count -1 and Is_NONE_object set by init_class_C_Png.
   /// </summary>
   public static C_Png NoneObj_C_Png;
   /// <summary>
   /// Receives writes made through NoneObj_C_Png.write.
   /// </summary>
   public static C_Png DummyObj_C_Png = null;

   public static FixAStr DATA = new FixAStr(new string[]       {""});

   public override int RTTI_object_type()
   { return 15;
   }
   
   public override int RTTI_object_field_count()
   { return 1;
   }
   
   public override string RTTI_object_field_name(int index)
   {  switch (index)
       {case 0:
         return "DATA";
       }
      return "";
   }
   
   /// <summary>
   /// Field 0 answers What 0 to 4, with What 4 returning DATA.Count. Any other combination returns
   /// 0.
   /// </summary>
   public override int RTTI_object_info_field(int index, int What)
   {
    switch (index)
    {case 0:
      switch (What)
       { case 0:
          return 5;
         case 1:
          return 1;
         case 2:
          return 1;
         case 3:
          return 1;
         case 4:
          return DATA.Count;
       }
      break;
    }
   return 0;
   }
   
   public override string RTTI_object_get_string(int index, int Index_in_array)
   { switch (index)
     {case 0:
	       return "";
     }
    return "";
   }

   /// <summary>
   /// This and the other RTTI setters below return false for every index, so DATA cannot be changed
   /// through them.
   /// </summary>
   public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
   {switch (index)
    {case 0:
      {
          return false;
      }
    }
    return false;
   }
   
   public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
   {switch (index)
    {case 0:
      {
       return false;
      }
    }
   return false;
   }
   
   public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
   {switch (index)
    {case 0:
      {
       return false;
      }
    }
    return false;
   }



  public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
  { switch (index)
      { case 0:
        {
             return false;
        }
      }
      return false;
  }

  public C_Png Write
  {
      get { return (C_Png)write; }
      set { write = value; }
  }

  /// <summary>
  /// Sets hard_link (0), weak_link (1), Write to itself and Do through the weak link, then runs the
  /// empty initialisers and returns the hard link.
  /// </summary>
  public static Ref_obj New()
  { C_Png Result = new C_Png();
    Result.hard_link = new Ref_obj(Result, 0);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link;
   }

  public static void Do_init_fields_simple(C_Png Result)
  { 
  }

  public static void Do_init_fields_not_simple(C_Png Result)
  {
  }

   /// <summary>
   /// Skips the initialisers and gives hard_link 2. This is how the NONE and dummy objects are
   /// built.
   /// </summary>
   public static Ref_obj New_nofields()
   { C_Png Result = new C_Png();
     Result.hard_link = new Ref_obj(Result, 2);
     Result.weak_link = new Ref_obj(Result, 1);
     Result.Write = Result;
     Result.Do.This_obj = Result.weak_link.Obj;
     return Result.hard_link;
   }

   public static Ref_obj New_owned(Ref_obj owner)
   { Ref_obj Result = C_Png.New();
     Result.Obj.Owned_by(owner);
     return Result;
   }

   /// <summary>
   /// The dummy must exist before NoneObj.write is set. Both shared objects get a Noneclass_C_Png,
   /// so Erase on them does nothing.
   /// </summary>
   public static void init_class_C_Png()
   { NoneObj_C_Png = (C_Png)New_nofields().Obj;
      NoneObj_C_Png.hard_link.Count = -1;
      NoneObj_C_Png.Is_NONE_object = true;
      DummyObj_C_Png = (C_Png)New_nofields().Obj;
     NoneObj_C_Png.write = DummyObj_C_Png;
      NoneObj_C_Png.DO = new Noneclass_C_Png(NoneObj_C_Png);
      DummyObj_C_Png.DO = new Noneclass_C_Png(DummyObj_C_Png);
   }

   public override AL4_object NONE_base_obj()
   { return null;
   }

   public override Ref_obj NONE_obj_instance()
   { return NoneObj_C_Png.hard_link;
   }

   public Methods_C_Png Do
   {
       get { return (Methods_C_Png)DO; }
   }
   
   public C_Png()
   { DO = new Methods_C_Png(this);
   }

 /// <summary>
 /// Returns a C_Bitmap, or NoneObj_C_Bitmap's hard link when decoding fails. X_Option is passed
 /// unchanged to M_From_stream, and finally releases the stream on every exit.
 /// </summary>
 public static Ref_obj M_From_file(string X_Path, byte X_Option)
  {   Ref_obj _td_Result = C_Bitmap.NoneObj_C_Bitmap.hard_link;   
      Ref_obj @stream = C_File_stream.NoneObj_C_File_stream.hard_link;
       try
       {  Object_assign_hard(ref @stream, C_File_stream.M_Read_file_stream(X_Path).Obj);
          @stream.Ref_dec_hard();
          Object_assign_hard(ref _td_Result, C_Png.M_From_stream(@stream, X_Option).Obj);
          _td_Result.Ref_dec_hard();
          return _td_Result;
       }
       finally
       { @stream.Ref_dec_hard();
       }
  }

 public static Ref_obj M_From_stream(Ref_obj X_S, byte X_Option)
    {   Ref_obj _td_Result = C_Bitmap.NoneObj_C_Bitmap.hard_link;   
       Ref_obj X_BH = C_Bitmap.NoneObj_C_Bitmap.hard_link;
       long X_Opt = 0;
       try
       {  Object_assign_hard(ref X_BH, C_Bitmap.M_New_bitmap(1, 1, 0).Obj);
           X_BH.Ref_dec_hard();
          // Option 0 to 3 becomes one flag bit: 0 gives 1, 1 gives 2, 2 gives 4, and 3 gives 8.
          // Any other byte leaves X_Opt at 0, which is still passed to the decoder.
          switch (X_Option)
           { case 0:
            X_Opt = 1;
            break;
         case 1:
            X_Opt = 2;
            break;
         case 2:
            X_Opt = 4;
            break;
         case 3:
            X_Opt = 8;
            break;
           }
       // Only a true result from the decoder makes the filled 1x1 bitmap the result. X_BH is
       // released in finally either way.
       if (C_AL4_drawing.M_Get_png_from_stream_ex(X_S, ((C_Bitmap)X_BH.Obj).F_Handle, X_Opt))
              Object_assign_hard(ref _td_Result, X_BH.Obj);
          return _td_Result;
       }
       finally
       { X_BH.Ref_dec_hard();
       }
   }
  public static bool M_Can_load()
  { bool _td_Result =  false;      
    _td_Result=C_AL4_drawing.M_Can_load_bitmap_fmt(@"PNG");
    return _td_Result;
  }

  /// <summary>
  /// Unlike C_Pcd and C_Pcx, PNG saving is reported by C_AL4_drawing rather than fixed to false.
  /// </summary>
  public static bool M_Can_save()
  { bool _td_Result =  false;      
    _td_Result=C_AL4_drawing.M_Can_save_bitmap_fmt(@"PNG");
    return _td_Result;
  }
  /// <summary>
  /// X_B must hold a C_Bitmap, because its object is cast to read F_Handle. The result is whatever
  /// M_Save_bitmap_png returns.
  /// </summary>
  public static bool M_To_file(Ref_obj X_B, string X_Path, long X_Quality)
  { bool _td_Result =  false;      
    _td_Result=C_AL4_drawing.M_Save_bitmap_png(((C_Bitmap)X_B.Obj).F_Handle, X_Path);
    return _td_Result;
  }

  /// <summary>
  /// Writes the bitmap into stream X_S and passes X_Quality on to the drawing layer.
  /// </summary>
  public static bool M_To_stream(Ref_obj X_B, Ref_obj X_S, long X_Quality)
  { bool _td_Result =  false;      
    _td_Result=C_AL4_drawing.M_Save_to_stream_png(((C_Bitmap)X_B.Obj).F_Handle, X_S, X_Quality);
    return _td_Result;
  }
 }

 
 /// <summary>
 /// Method object for the NONE and dummy PNG instances, with an empty Erase.
 /// </summary>
 public class Noneclass_C_Png : Methods_C_Png
 { public Noneclass_C_Png(C_Png obj_this) : base (obj_this)
   { }

   public override void Erase()
   {
   }
 }

}//--------------end of file---------------
