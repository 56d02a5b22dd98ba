/*
 * Declares the C_Pcd object type, which holds no instance data of its own and mainly offers static
 * loaders that decode a PCD image into a C_Bitmap. M_From_file opens the path as a file stream and
 * passes it to M_From_stream. M_From_stream creates a 1x1 bitmap and lets C_AL4_drawing fill that
 * bitmap's handle from the stream. init_class_C_Pcd must run before the NONE object is used,
 * because NoneObj_C_Pcd stays null until then. The RTTI overrides describe one field, DATA, whose
 * setters all return false.
 */
namespace AL4_project {
 using AL4;
 
 
 public class Methods_C_Pcd : Methods_AL4_object
 { public C_Pcd THIS
   { get
     {
      if (This_obj == null)
       {
        return (C_Pcd)C_Pcd.NoneObj_C_Pcd;
       }
      return (C_Pcd)This_obj;
     }
   }
   
   
   public Methods_C_Pcd(C_Pcd obj_this) : base ()
   { This_obj=obj_this;
   }

   /// <summary>
   /// Leaves This_obj unset, so THIS returns the NONE object until This_obj is assigned.
   /// </summary>
   public Methods_C_Pcd() : base ()
   {
   }
 }

 [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Naming", "CA1707:IdentifiersShouldNotContainUnderscores", Justification="This classes identifier is from the original lanuge")]
 public class C_Pcd : AL4_object
 { public static int First_localize_item_C_Pcd = 0;
   /// <summary>
   /// Shared placeholder built by init_class_C_Pcd. Its hard_link count is set to -1 and it is
   /// flagged Is_NONE_object.
   /// </summary>
   public static C_Pcd NoneObj_C_Pcd;
   /// <summary>
   /// Target of NoneObj_C_Pcd.write, so writes aimed at the NONE object land on this object
   /// instead.
   /// </summary>
   public static C_Pcd DummyObj_C_Pcd = null;

   public static FixAStr DATA = new FixAStr(new string[]       {""});

   /// <summary>
   /// Type code 16. In this document C_Pcx uses 17 and C_Png uses 15.
   /// </summary>
   public override int RTTI_object_type()
   { return 16;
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
   /// Answers five queries, What 0 to 4, about field 0, and What 4 reports DATA.Count. Any other
   /// index or What falls through to 0.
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
   
   /// <summary>
   /// Every index, DATA's 0 included, reads back as an empty string.
   /// </summary>
   public override string RTTI_object_get_string(int index, int Index_in_array)
   { switch (index)
     {case 0:
	       return "";
     }
    return "";
   }

   /// <summary>
   /// This setter and the int, real and string setters below return false for every index and
   /// change nothing, so DATA cannot be set through RTTI.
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

  public C_Pcd Write
  {
      get { return (C_Pcd)write; }
      set { write = value; }
  }

  /// <summary>
  /// hard_link gets 0 and weak_link gets 1 as second argument, Write points back at the object, and
  /// Do is bound through the weak link. The field initialisers run last, and the hard link is
  /// returned.
  /// </summary>
  public static Ref_obj New()
  { C_Pcd Result = new C_Pcd();
    Result.hard_link = new Ref_obj(Result, 0);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link;
   }

  public static void Do_init_fields_simple(C_Pcd Result)
  { 
  }

  public static void Do_init_fields_not_simple(C_Pcd Result)
  {
  }

   /// <summary>
   /// Same wiring as New, except hard_link gets 2 and the field initialisers are skipped.
   /// init_class_C_Pcd builds both shared objects this way.
   /// </summary>
   public static Ref_obj New_nofields()
   { C_Pcd Result = new C_Pcd();
     Result.hard_link = new Ref_obj(Result, 2);
     Result.weak_link = new Ref_obj(Result, 1);
     Result.Write = Result;
     Result.Do.This_obj = Result.weak_link.Obj;
     return Result.hard_link;
   }

   public static Ref_obj New_owned(Ref_obj owner)
   { Ref_obj Result = C_Pcd.New();
     Result.Obj.Owned_by(owner);
     return Result;
   }

   /// <summary>
   /// DummyObj must exist before NoneObj.write is pointed at it. Both objects get a Noneclass_C_Pcd
   /// as DO, so Erase on either does nothing.
   /// </summary>
   public static void init_class_C_Pcd()
   { NoneObj_C_Pcd = (C_Pcd)New_nofields().Obj;
      NoneObj_C_Pcd.hard_link.Count = -1;
      NoneObj_C_Pcd.Is_NONE_object = true;
      DummyObj_C_Pcd = (C_Pcd)New_nofields().Obj;
     NoneObj_C_Pcd.write = DummyObj_C_Pcd;
      NoneObj_C_Pcd.DO = new Noneclass_C_Pcd(NoneObj_C_Pcd);
      DummyObj_C_Pcd.DO = new Noneclass_C_Pcd(DummyObj_C_Pcd);
   }

   public override AL4_object NONE_base_obj()
   { return null;
   }

   public override Ref_obj NONE_obj_instance()
   { return NoneObj_C_Pcd.hard_link;
   }

   public Methods_C_Pcd Do
   {
       get { return (Methods_C_Pcd)DO; }
   }
   
   public C_Pcd()
   { DO = new Methods_C_Pcd(this);
   }

   /// <summary>
   /// Returns a C_Bitmap, not a C_Pcd. If decoding fails, the result stays NoneObj_C_Bitmap's hard
   /// link rather than null. Each Object_assign_hard of a returned object is followed at once by
   /// Ref_dec_hard, and finally releases the stream on every exit.
   /// </summary>
   public static Ref_obj M_From_file(string X_Path)
   {   Ref_obj _td_Result = C_Bitmap.NoneObj_C_Bitmap.hard_link;   
       Ref_obj @stream = C_File_stream.NoneObj_C_File_stream.hard_link;
       try
       {  Object_assign_hard(ref @stream, C_File_stream.M_Read_file_stream(X_Path).Obj);
          @stream.Ref_dec_hard();
          Object_assign_hard(ref _td_Result, C_Pcd.M_From_stream(@stream).Obj);
          _td_Result.Ref_dec_hard();
          return _td_Result;
       }
       finally
       { @stream.Ref_dec_hard();
       }
   }
   
   public static Ref_obj M_From_stream(Ref_obj X_S)
   {   Ref_obj _td_Result = C_Bitmap.NoneObj_C_Bitmap.hard_link;   
       Ref_obj X_BH = C_Bitmap.NoneObj_C_Bitmap.hard_link;
       try
       {  Object_assign_hard(ref X_BH, C_Bitmap.M_New_bitmap(1, 1, 0).Obj);
          X_BH.Ref_dec_hard();
          if (C_AL4_drawing.M_Get_pcd_from_stream(X_S, ((C_Bitmap)X_BH.Obj).F_Handle))
              Object_assign_hard(ref _td_Result, X_BH.Obj);
          return _td_Result;
       }
       finally
       { X_BH.Ref_dec_hard();
       }
   }
  public static bool M_Can_load()
  { bool _td_Result =  false;      
    _td_Result=C_AL4_drawing.M_Can_load_bitmap_fmt(@"PCD");
    return _td_Result;
  }

  /// <summary>
  /// No PCD save path exists here, so this always returns false.
  /// </summary>
  public static bool M_Can_save()
  { bool _td_Result =  false;      
    return _td_Result;
  }
 }

 
 /// <summary>
 /// Method object given to the NONE and dummy instances. Its empty Erase makes erasing either
 /// shared object a no-op.
 /// </summary>
 public class Noneclass_C_Pcd : Methods_C_Pcd
 { public Noneclass_C_Pcd(C_Pcd obj_this) : base (obj_this)
   { }

   public override void Erase()
   {
   }
 }

}//--------------end of file---------------
