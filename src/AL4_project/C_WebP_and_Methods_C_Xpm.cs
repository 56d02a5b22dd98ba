/*
 * Reads and writes WebP images as C_Bitmap objects, and holds C_WebP's RTTI, construction and
 * NONE/dummy setup plus the C_Xpm method wrapper. Loading runs file to stream to bitmap:
 * M_From_file opens a read stream and passes it to M_From_stream, which decodes through
 * C_AL4_drawing into a new bitmap or returns the NONE bitmap. Saving mirrors this: M_To_file opens
 * a write stream and M_To_stream hands the bitmap handle, quality and lossless flag to
 * C_AL4_drawing. M_Can_load and M_Can_save ask the same library whether the WEBP format is
 * available.
 */
using System;
using System.IO;

namespace AL4_project
{
    public class C_WebP : AL4.AL4_object
    {
        public static int First_localize_item_C_WebP ;
        public static C_WebP NoneObj_C_WebP ;
        public static C_WebP DummyObj_C_WebP ;

        /// <summary>
        /// A single entry, reported as the default capacity of RTTI field 0.
        /// </summary>
        public static AL4.FixAStr DATA = new AL4.FixAStr(new string[] {""});

        #region RTTI

        public override int RTTI_object_type() { return 21 ; } // RTTI_webp

        /// <summary>
        /// DATA is the only field, so every typed setter below returns false for any index.
        /// </summary>
        public override int RTTI_object_field_count() { return 1 ; }

        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
              case 0: return "DATA" ;
            }

            return "" ;
        }

        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
              case 0:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_string ;
                  case RTTI_field.RTTI_field_array_length: return 1 ;
                  case RTTI_field.RTTI_field_array_rank: return 1 ;
                  case RTTI_field.RTTI_field_array_dimension: return 1 ;
                  case RTTI_field.RTTI_field_default_capacity: return DATA.Count ;
                }
                break ;
            }

            return 0 ;
        }

        public override string RTTI_object_get_string( int index ,  int Index_in_array )
        {
          switch (index)
          {
            case 0 :
                return "" ;
            default :
                return "" ;
          }
        }

        public override bool RTTI_object_set_bool( int index ,  bool Value ,  int Index_in_array )
        {
          switch (index)
          {
            case 0 :
                return false ;
            default :
                return false ;
          }
        }

        public override bool RTTI_object_set_int( int index ,  long Value ,  int Index_in_array )
        {
          switch (index)
          {
            case 0 :
                return false ;
            default :
                return false ;
          }
        }

        public override bool RTTI_object_set_real( int index ,  double Value ,  int Index_in_array )
        {
          switch (index)
          {
            case 0 :
                return false ;
            default :
                return false ;
          }
        }

        public override bool RTTI_object_set_string( int index ,  String Value ,  int Index_in_array )
        {
          switch (index)
          {
            case 0 :
                return false ;
            default :
                return false ;
          }
        }

        #endregion // RTTI

        #region Write

        public new C_WebP Write
        {
          get { return (C_WebP) write ; }
          set { write = value ; }
        }
        #endregion // Write

        #region New

        public static AL4.Ref_obj New()
        {
          C_WebP Result = new C_WebP() ;
          // The hard and weak links are wired as in New for the other classes; no fields need
          // defaults, so both Do_init_fields methods are empty.
          Result.hard_link = new AL4.Ref_obj( Result , 0 ) ;
          Result.weak_link = new AL4.Ref_obj( Result , 1 ) ;

          Result.Write = Result ;
          Result.Do.This_obj = Result.weak_link.Obj ;

          Do_init_fields_simple(Result);
          Do_init_fields_not_simple(Result);

          return Result.hard_link ;
        }


        static public void Do_init_fields_simple(C_WebP Result)
        {
        }

        static public void Do_init_fields_not_simple(C_WebP Result)
        {
        }

        public static AL4.Ref_obj New_nofields()
        {
          C_WebP Result = new C_WebP() ;
          // As with New, except the hard link is created with 2 instead of 0.
          Result.hard_link = new AL4.Ref_obj( Result , 2 ) ;
          Result.weak_link = new AL4.Ref_obj( Result , 1 ) ;

          Result.Write = Result ;
          Result.Do.This_obj = Result.weak_link.Obj ;

          return Result.hard_link;
        }
        public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
        {
          AL4.Ref_obj Result;
          Result = New();
          Result.Obj.Owned_by(owner) ;
          return Result ;
        }
        #endregion // New

        // Init NONE and DUMMY

        public static void init_class_C_WebP()
        {
          // Sentinel setup: NONE gets Count -1 and the Is_NONE_object flag, its writes are
          // redirected to the dummy, and both get Noneclass_C_WebP. It must run before THIS or
          // NONE_obj_instance is used.
          C_WebP.NoneObj_C_WebP = (C_WebP) C_WebP.New_nofields().Obj ;
          C_WebP.NoneObj_C_WebP.hard_link.Count = -1 ;
          C_WebP.NoneObj_C_WebP.Is_NONE_object = true ;
          C_WebP.DummyObj_C_WebP = (C_WebP) C_WebP.New_nofields().Obj ;
          C_WebP.NoneObj_C_WebP.write = C_WebP.DummyObj_C_WebP ;
          C_WebP.NoneObj_C_WebP.DO = new Noneclass_C_WebP(C_WebP.NoneObj_C_WebP) ;
          C_WebP.DummyObj_C_WebP.DO = new Noneclass_C_WebP(C_WebP.DummyObj_C_WebP) ;
          return ;
        }

        /// <summary>
        /// C_WebP derives directly from AL4_object, so there is no base-class NONE and null is
        /// returned.
        /// </summary>
        public override AL4.AL4_object NONE_base_obj() { return null; }

        public override AL4.Ref_obj NONE_obj_instance()
        {
          return C_WebP.NoneObj_C_WebP.hard_link;
        }

        // Method function in unit

        new public Methods_C_WebP Do
        {
            get { return (Methods_C_WebP) DO ; }
        }

        public C_WebP()
        {
          DO = new Methods_C_WebP(this) ;
        }

    /// <summary>
    /// Returns a C_Bitmap reference, not a C_WebP. Result starts at the NONE bitmap, so a failed
    /// decode returns that rather than null. An exception from opening the file propagates after
    /// the finally block runs.
    /// </summary>
    public static AL4.Ref_obj M_From_file(string X_Path)
    {
      AL4.Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link ;
      AL4.Ref_obj /* C_File_stream */ Stream=C_File_stream.NoneObj_C_File_stream.hard_link ;

      try // Finally
      {
        // Each Object_assign_hard is paired with one Ref_dec_hard on the same variable, and the
        // finally block releases Stream once more. Keep these calls together when editing.
        AL4.AL4_object.Object_assign_hard(ref Stream , C_File_stream.M_Read_file_stream(X_Path).Obj ) ;
        Stream.Ref_dec_hard() ;
        AL4.AL4_object.Object_assign_hard(ref Result , C_WebP.M_From_stream(Stream).Obj ) ;
        Result.Ref_dec_hard() ;
      } finally { Stream.Ref_dec_hard() ; }
      return Result ;
    }  // M_From_file


    /// <summary>
    /// Example: if decoding fails, the caller gets C_Bitmap.NoneObj_C_Bitmap's hard link and the
    /// temporary bitmap is released in finally.
    /// </summary>
    public static AL4.Ref_obj M_From_stream(AL4.Ref_obj X_S)
    {
      AL4.Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link ;
      AL4.Ref_obj /* C_Bitmap */ Temp=C_Bitmap.NoneObj_C_Bitmap.hard_link ;

      try // Finally
      {
        // The decoder writes into an existing bitmap's handle, so one is created first with
        // M_New_bitmap(1, 1, 0).
        AL4.AL4_object.Object_assign_hard(ref Temp , C_Bitmap.M_New_bitmap(1, 1, 0).Obj ) ;
        Temp.Ref_dec_hard() ;
        // Result takes Temp only when decoding returns true; on false it keeps the NONE bitmap.
        if (C_AL4_drawing.M_Get_webp_from_stream(X_S, ((C_Bitmap) Temp.Obj).F_Handle))
        {
          AL4.AL4_object.Object_assign_hard(ref Result , Temp.Obj ) ;
        }

      } finally { Temp.Ref_dec_hard() ; }
      return Result ;
    }  // M_From_stream


    public static bool M_Can_load()
    {
      bool Result = false ;

      // Passes the format name WEBP as a string to C_AL4_drawing.
      Result = C_AL4_drawing.M_Can_load_bitmap_fmt("WEBP") ;
      return Result ;
    }  // M_Can_load


    public static bool M_Can_save()
    {
      bool Result = false ;

      Result = C_AL4_drawing.M_Can_save_bitmap_fmt("WEBP") ;
      return Result ;
    }  // M_Can_save


    /// <summary>
    /// Opens X_Path for writing with false as the second argument and holds the same stream in both
    /// W_stream and Stream. Returns M_To_stream's result; the finally block releases both variables
    /// even if encoding throws.
    /// </summary>
    public static bool M_To_file(AL4.Ref_obj X_B, string X_Path, long X_Quality, bool X_Lossless)
    {
      bool Result = false ;
      AL4.Ref_obj /* C_Stream */ Stream=C_Stream.NoneObj_C_Stream.hard_link ;
      AL4.Ref_obj /* C_File_stream */ W_stream=C_File_stream.NoneObj_C_File_stream.hard_link ;

      try // Finally
      {
        AL4.AL4_object.Object_assign_hard(ref W_stream , C_File_stream.M_Write_file_stream(X_Path, false).Obj ) ;
        W_stream.Ref_dec_hard() ;
        AL4.AL4_object.Object_assign_hard(ref Stream , W_stream.Obj ) ;
        Result = C_WebP.M_To_stream(X_B, Stream, X_Quality, X_Lossless) ;
      } finally { Stream.Ref_dec_hard() ;W_stream.Ref_dec_hard() ; }
      return Result ;
    }  // M_To_file


    public static bool M_To_stream(AL4.Ref_obj X_B, AL4.Ref_obj X_S, long X_Quality, bool X_Lossless)
    {
      bool Result = false ;

      // Casts X_B.Obj to C_Bitmap, which throws if X_B holds another type. X_Quality and
      // X_Lossless are passed through unchanged.
      Result = C_AL4_drawing.M_Save_to_stream_webp(((C_Bitmap) X_B.Obj).F_Handle, X_S, X_Quality, X_Lossless) ;
      return Result ;
    }  // M_To_stream


    } // C_WebP

    // Noneclass for C_WebP

    public class Noneclass_C_WebP : Methods_C_WebP
    {
        public Noneclass_C_WebP(C_WebP obj_this) : base(obj_this) {}
        /// <summary>
        /// Erase does nothing for the NONE and dummy WebP objects.
        /// </summary>
        public override void Erase() { return; }
    } // Noneclass_C_WebP

    // Methods.C_Xpm . base AL4_object

    public class Methods_C_Xpm : AL4.Methods_AL4_object
    {

         /// <summary>
         /// Falls back to C_Xpm's NONE instance when no object is bound; otherwise the cast throws
         /// if This_obj is not a C_Xpm.
         /// </summary>
         new public C_Xpm THIS
         {
             get
             {
                if (This_obj == null) return C_Xpm.NoneObj_C_Xpm ;
                return (C_Xpm) This_obj ;
           }
        }

        public Methods_C_Xpm(C_Xpm obj_this)
        {
           This_obj = obj_this ;
        }
        /// <summary>
        /// Leaves This_obj unset, so THIS returns the NONE instance.
        /// </summary>
        public Methods_C_Xpm() {}

    }  // Methods_C_Xpm

}  // AL4_project
