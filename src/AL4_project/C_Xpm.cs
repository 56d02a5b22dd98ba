using System;

namespace AL4_project
{
    // Class C_Xpm . base AL4_object (XPM image loader, the sibling of C_WebP)

    public class C_Xpm : AL4.AL4_object
    {
        public static int First_localize_item_C_Xpm ;
        public static C_Xpm NoneObj_C_Xpm ;
        public static C_Xpm DummyObj_C_Xpm ;

        public static AL4.FixAStr DATA = new AL4.FixAStr(new string[] {""});

        #region RTTI

        public override int RTTI_object_type() { return 22 ; } // RTTI_xpm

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

        #endregion // RTTI

        #region Write

        public new C_Xpm Write
        {
          get { return (C_Xpm) write ; }
          set { write = value ; }
        }
        #endregion // Write

        #region New

        public static AL4.Ref_obj New()
        {
          C_Xpm Result = new C_Xpm() ;
          Result.hard_link = new AL4.Ref_obj( Result , 0 ) ;
          Result.weak_link = new AL4.Ref_obj( Result , 1 ) ;

          Result.Write = Result ;
          Result.Do.This_obj = Result.weak_link.Obj ;

          Do_init_fields_simple(Result);
          Do_init_fields_not_simple(Result);

          return Result.hard_link ;
        }

        static public void Do_init_fields_simple(C_Xpm Result)
        {
        }

        static public void Do_init_fields_not_simple(C_Xpm Result)
        {
        }

        public static AL4.Ref_obj New_nofields()
        {
          C_Xpm Result = new C_Xpm() ;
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

        public static void init_class_C_Xpm()
        {
          C_Xpm.NoneObj_C_Xpm = (C_Xpm) C_Xpm.New_nofields().Obj ;
          C_Xpm.NoneObj_C_Xpm.hard_link.Count = -1 ;
          C_Xpm.NoneObj_C_Xpm.Is_NONE_object = true ;
          C_Xpm.DummyObj_C_Xpm = (C_Xpm) C_Xpm.New_nofields().Obj ;
          C_Xpm.NoneObj_C_Xpm.write = C_Xpm.DummyObj_C_Xpm ;
          C_Xpm.NoneObj_C_Xpm.DO = new Noneclass_C_Xpm(C_Xpm.NoneObj_C_Xpm) ;
          C_Xpm.DummyObj_C_Xpm.DO = new Noneclass_C_Xpm(C_Xpm.DummyObj_C_Xpm) ;
          return ;
        }

        public override AL4.AL4_object NONE_base_obj() { return null; }

        public override AL4.Ref_obj NONE_obj_instance()
        {
          return C_Xpm.NoneObj_C_Xpm.hard_link;
        }

        // Method function in unit

        new public Methods_C_Xpm Do
        {
            get { return (Methods_C_Xpm) DO ; }
        }

        public C_Xpm()
        {
          DO = new Methods_C_Xpm(this) ;
        }

    public static AL4.Ref_obj M_From_file(string X_Path)
    {
      AL4.Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link ;
      AL4.Ref_obj /* C_File_stream */ Stream=C_File_stream.NoneObj_C_File_stream.hard_link ;

      try // Finally
      {
        AL4.AL4_object.Object_assign_hard(ref Stream , C_File_stream.M_Read_file_stream(X_Path).Obj ) ;
        Stream.Ref_dec_hard() ;
        AL4.AL4_object.Object_assign_hard(ref Result , C_Xpm.M_From_stream(Stream).Obj ) ;
        Result.Ref_dec_hard() ;
      } finally { Stream.Ref_dec_hard() ; }
      return Result ;
    }  // M_From_file


    public static AL4.Ref_obj M_From_stream(AL4.Ref_obj X_S)
    {
      AL4.Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link ;
      AL4.Ref_obj /* C_Bitmap */ Temp=C_Bitmap.NoneObj_C_Bitmap.hard_link ;

      try // Finally
      {
        AL4.AL4_object.Object_assign_hard(ref Temp , C_Bitmap.M_New_bitmap(1, 1, 0).Obj ) ;
        Temp.Ref_dec_hard() ;
        if (C_AL4_drawing.M_Get_xpm_from_stream(X_S, ((C_Bitmap) Temp.Obj).F_Handle))
        {
          AL4.AL4_object.Object_assign_hard(ref Result , Temp.Obj ) ;
        }

      } finally { Temp.Ref_dec_hard() ; }
      return Result ;
    }  // M_From_stream


    } // C_Xpm

    // Noneclass for C_Xpm

    public class Noneclass_C_Xpm : Methods_C_Xpm
    {
        public Noneclass_C_Xpm(C_Xpm obj_this) : base(obj_this) {}
        public override void Erase() { return; }
    } // Noneclass_C_Xpm

}  // AL4_project
