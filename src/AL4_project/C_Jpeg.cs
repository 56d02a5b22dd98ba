/*
 * Loads JPEG images into C_Bitmap objects and saves bitmaps as JPEG by passing bitmap handles,
 * paths and streams to C_AL4_drawing; C_Jpeg has no instance fields, and its only reflected field
 * is the static DATA. M_From_file opens a file stream and hands it to M_From_stream, which makes a
 * 1x1 bitmap, maps the reduce-size option to a scale and lets the drawing layer decode into that
 * bitmap. The rest is the shared object skeleton: RTTI accessors, the New and New_nofields
 * factories, and init_class_C_Jpeg, which must run before NoneObj_C_Jpeg or DummyObj_C_Jpeg are
 * read.
 */
using AL4;
namespace AL4_project {
  public class C_Jpeg : AL4_object {
    public override int RTTI_object_type() {return 14;}
    public static int First_localize_item_C_Jpeg=0;
    public static FixAStr DATA;
    public override int RTTI_object_field_count(){return 1;}
    public override string RTTI_object_field_name(int index) {
      switch(index) {
        case 0:return "DATA";
        default:return "";
      }
    }
    /// <summary>
    /// Only index 0 (DATA) is known: What 4 returns DATA.Count, the other What codes return fixed
    /// values, and any other index or What falls through to 0.
    /// </summary>
    public override int RTTI_object_info_field(int index,int What) {
      switch(index) {
        case 0: switch(What) {case 0:return 5;case 1:return 1;case 2:return 1;case 3:return 1;case 4:return DATA.Count;}break;
      }
      return 0;
    }
    public override string RTTI_object_get_string(int index,int Index_in_array) {
      switch(index) {
        case 0:return "";
      }
      return "";
    }
    /// <summary>
    /// Every setter returns false for DATA and for unknown indexes, so DATA can't be changed
    /// through the RTTI interface.
    /// </summary>
    public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
      switch(index) {
        case 0:return false;
      }
      return false;
    }
    public override bool RTTI_object_set_int(int index,long Value,int Index_in_array) {
      switch(index) {
        case 0:return false;
      }
      return false;
    }
    public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
      switch(index) {
        case 0:return false;
      }
      return false;
    }
    public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
      switch(index) {
        case 0:return false;
      }
      return false;
    }
    public C_Jpeg Write {get {return (C_Jpeg)write;} set {write= value;}}
    /// <summary>
    /// Builds the object and its hard and weak links, points Write at itself and the method holder
    /// at the object behind the weak link, then runs both field initializers before handing back
    /// the hard link.
    /// </summary>
    public static Ref_obj New(){
     C_Jpeg Result= new C_Jpeg();
     Result.hard_link= new Ref_obj(Result,0);
     Result.weak_link= new Ref_obj(Result,1);
     Result.Write= Result;
     Result.Do.This_obj= Result.weak_link.Obj;Do_init_fields_simple(Result);Do_init_fields_not_simple(Result);
     return Result.hard_link;
    }
    public static void Do_init_fields_simple(C_Jpeg Result) {
    }
    public static void Do_init_fields_not_simple(C_Jpeg Result) {
    }
    /// <summary>
    /// Same as New but passes 2 instead of 0 to the hard link and skips the field initializers;
    /// init_class_C_Jpeg uses it for the NONE and dummy instances.
    /// </summary>
    public static Ref_obj New_nofields(){
     C_Jpeg Result= new C_Jpeg();
     Result.hard_link= new Ref_obj(Result,2);
     Result.weak_link= new Ref_obj(Result,1);
     Result.Write= Result;
     Result.Do.This_obj= Result.weak_link.Obj;
     return Result.hard_link;
    }
    public static Ref_obj New_owned(Ref_obj owner){
     Ref_obj Result= C_Jpeg.New();
     Result.Obj.Owned_by(owner);
     return Result;
    }
    public static C_Jpeg NoneObj_C_Jpeg;
    public static C_Jpeg DummyObj_C_Jpeg;
    /// <summary>
    /// Gives the shared NONE instance hard count -1 and Is_NONE_object, and redirects its write to
    /// a separate dummy, so writes made through Write on NONE land on the dummy; both get Noneclass
    /// method holders whose Erase does nothing.
    /// </summary>
    public static void init_class_C_Jpeg() {
      NoneObj_C_Jpeg= (C_Jpeg)C_Jpeg.New_nofields().Obj;
      NoneObj_C_Jpeg.hard_link.Count=-1;
      NoneObj_C_Jpeg.Is_NONE_object= true;
      DummyObj_C_Jpeg= (C_Jpeg)C_Jpeg.New_nofields().Obj;
      NoneObj_C_Jpeg.write= DummyObj_C_Jpeg;
      NoneObj_C_Jpeg.DO= new Noneclass_C_Jpeg(NoneObj_C_Jpeg);
      DummyObj_C_Jpeg.DO= new Noneclass_C_Jpeg(DummyObj_C_Jpeg);
    }
    public override AL4_object NONE_base_obj() {return null;}
    public override Ref_obj NONE_obj_instance() {return NoneObj_C_Jpeg.hard_link;}
    public Methods_C_Jpeg Do {get {return (Methods_C_Jpeg)this.DO;}} 
    public C_Jpeg():base() {      DO = new Methods_C_Jpeg(this);    }
    public static AL4.Ref_obj M_From_file(string X_Path,byte X_Option) {
      // Result starts as the NONE bitmap, so a failed load returns that reference instead of null.
      AL4.Ref_obj Result= AL4_project.C_Bitmap.NoneObj_C_Bitmap.hard_link;
      AL4.Ref_obj _tmp1_S= AL4_project.C_File_stream.NoneObj_C_File_stream.hard_link;
      try{
        AL4_object.Object_assign_hard(ref _tmp1_S,AL4_project.C_File_stream.M_Read_file_stream(X_Path).Obj);
        // Each assignment of a freshly returned object is followed by Ref_dec_hard, and the
        // finally block calls Ref_dec_hard on the stream again on every exit path, including when
        // reading or decoding throws.
        _tmp1_S.Ref_dec_hard();
        AL4_object.Object_assign_hard(ref Result,AL4_project.C_Jpeg.M_From_stream(_tmp1_S,X_Option).Obj);
        Result.Ref_dec_hard();
        return Result;
      }finally{
        _tmp1_S.Ref_dec_hard();
      }        
    }
    public static AL4.Ref_obj M_From_stream(AL4.Ref_obj X_S,byte X_Option) {
      AL4.Ref_obj Result= AL4_project.C_Bitmap.NoneObj_C_Bitmap.hard_link;
      AL4.Ref_obj _tmp1_B= AL4_project.C_Bitmap.NoneObj_C_Bitmap.hard_link;
      try{
        long _tmp3_scale= 0;
        // The decoder writes into an existing bitmap handle, so a 1x1 placeholder bitmap is made
        // first.
        AL4_object.Object_assign_hard(ref _tmp1_B,AL4_project.C_Bitmap.M_New_bitmap(1,1,0).Obj);
        _tmp1_B.Ref_dec_hard();
        // Options 0 to 3 give scale 1, 2, 4 and 8, in the same order as Names_E_reduce_size; for
        // example option 2 gives 4, and any other value leaves scale 0, which is passed on
        // unchanged.
        switch(X_Option) {
          case 0: _tmp3_scale= 1;break;
          case 1: _tmp3_scale= 2;break;
          case 2: _tmp3_scale= 4;break;
          case 3: _tmp3_scale= 8;break;
        }
        // Only a true return from the decoder makes Result the new bitmap; on false the NONE
        // bitmap is returned and the temporary still gets its Ref_dec_hard in finally.
        if(AL4_project.C_AL4_drawing.M_Get_jpeg_from_stream_ex(X_S,((AL4_project.C_Bitmap)_tmp1_B.Obj).F_Handle,_tmp3_scale)) {
          AL4_object.Object_assign_hard(ref Result,_tmp1_B.Obj);
        }
        return Result;
      }finally{
        _tmp1_B.Ref_dec_hard();
      }        
    }
    public static bool M_Can_load() {
      bool Result= false;
      Result= AL4_project.C_AL4_drawing.M_Can_load_bitmap_fmt("JPG");
      return Result;
    }
    public static bool M_Can_save() {
      bool Result= false;
      Result= AL4_project.C_AL4_drawing.M_Can_save_bitmap_fmt("JPG");
      return Result;
    }
    /// <summary>
    /// X_B.Obj is cast to C_Bitmap, so a non-bitmap object throws InvalidCastException; X_Quality
    /// is passed to the drawing layer without checks.
    /// </summary>
    public static bool M_To_file(AL4.Ref_obj X_B,string X_Path,long X_Quality) {
      bool Result= false;
      Result= AL4_project.C_AL4_drawing.M_Save_bitmap_jpg(((AL4_project.C_Bitmap)X_B.Obj).F_Handle,X_Path,X_Quality);
      return Result;
    }
    public static bool M_To_stream(AL4.Ref_obj X_B,AL4.Ref_obj X_S,long X_Quality) {
      bool Result= false;
      Result= AL4_project.C_AL4_drawing.M_Save_to_stream_jpg(((AL4_project.C_Bitmap)X_B.Obj).F_Handle,X_S,X_Quality);
      return Result;
    }
    static C_Jpeg() {
      First_localize_item_C_Jpeg= 0;
      Names_E_reduce_size= new string [] {"'FULL'","'HALF'","'QUAR'","'EIGH'"};
      // DATA is built from a one-element array holding an empty string; its Count feeds
      // RTTI_object_info_field.
      DATA= new FixAStr(new string [] {""});
    } 
    public static string [] Names_E_reduce_size;
  }
  public class Noneclass_C_Jpeg:Methods_C_Jpeg {
    public Noneclass_C_Jpeg(C_Jpeg obj_this) : base(obj_this) { }
    /// <summary>
    /// Erase does nothing for the NONE and dummy objects.
    /// </summary>
    public override void Erase() {  }
  }
}
