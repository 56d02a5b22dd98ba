/*
 * Defines a bitmap object type whose fields (handle, size, initial bit depth, two canvas
 * references, lock flag) are read and written by index through the RTTI_object_* methods. Static
 * factories build each instance with a hard and a weak link, and init_class_C_Bitmap creates the
 * shared NONE and Dummy instances that stand in for a missing bitmap. Every loader follows one
 * path: make a 1x1 placeholder with M_New_bitmap, let C_AL4_drawing fill its F_Handle from a file
 * stream or the clipboard, and return that bitmap on success or the NONE link otherwise.
 * Noneclass_C_Bitmap turns calls on NONE objects into neutral results, and Methods_C_Bitmap_direct
 * adds pixel locking by row range, with a shared recursion counter around unlock and destruction.
 */
using System;
using System.Windows.Forms;
using AL4;

namespace AL4_project {
public class C_Bitmap : AL4.AL4_object {
public static int First_localize_item_C_Bitmap;
public static C_Bitmap NoneObj_C_Bitmap;
public static C_Bitmap DummyObj_C_Bitmap;
/// <summary>
/// Filled by the static constructor with four quoted names; nothing else shown reads it.
/// </summary>
public static string[] Names_E_reduce_size;
public Int64 F_Handle;
public Int64 F_Width;
public Int64 F_Height;
public Int64 F_initial_bits_per_pixel;
public AL4.Ref_obj F_draw_canvas;
public AL4.Ref_obj F_saved_canvas;
public bool F_Locked;

/// <summary>
/// Reported by reflection as field index 7, the only array field; RTTI_object_info_field returns
/// its Count for What 4.
/// </summary>
public static AL4.FixAStr DATA;
public override int RTTI_object_type() {
return 57;
}
/// <summary>
/// Must match the indices 0..7 handled by the switches below; an index outside them falls through
/// to the empty or false default.
/// </summary>
public override int RTTI_object_field_count() {
return 8;
}
public override string  RTTI_object_field_name(int index) {
switch(index) {
case 0: return "Handle";
case 1: return "Width";
case 2: return "Height";
case 3: return "initial_bits_per_pixel";
case 4: return "draw_canvas";
case 5: return "saved_canvas";
case 6: return "Locked";
case 7: return "DATA";
} // switch
return "";
}
/// <summary>
/// Answers five per-field queries chosen by What (0..4); any unknown index or What returns 0. Only
/// DATA (index 7) answers What 4 with a live value, its element count.
/// </summary>
public override int RTTI_object_info_field(int index, int What) {
switch(index) {
case 0: switch(What) {
case 0: return 3;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;
} // switch
break;
case 1: switch(What) {
case 0: return 3;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;
} // switch
break;
case 2: switch(What) {
case 0: return 3;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;
} // switch
break;
case 3: switch(What) {
case 0: return 3;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;
} // switch
break;
case 4: switch(What) {
case 0: return 52;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;
} // switch
break;
case 5: switch(What) {
case 0: return 52;
case 1: return 0;
case 2: return 0;
case 3: return 0;
case 4: return 0;
} // switch
break;
case 6: switch(What) {
case 0: return 117;
case 1: return 0;
case 2: return 0;
case 3: return 1;
case 4: return 0;
} // switch
break;
case 7: switch(What) {
case 0: return 5;
case 1: return 1;
case 2: return 1;
case 3: return 1;
case 4: return DATA.Count;
} // switch
break;
} // switch
return 0;
}
public override string RTTI_object_get_string(int index, int Index_in_array) {
switch(index) {
case 0: return "";
case 1: return "";
case 2: return "";
case 3: return "";
case 4: return "";
case 5: return "";
case 6: return "";
case 7: return "";
} // switch
return "";
}
/// <summary>
/// Only index 6 (Locked) takes a bool; a false return tells the caller the field was not set.
/// </summary>
public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
switch(index) {
case 0: return false;
case 1: return false;
case 2: return false;
case 3: return false;
case 4: return false;
case 5: return false;
case 6: F_Locked = Value; return true;
case 7: return false;
} // switch
return false;
}
/// <summary>
/// Indices 0..3 (Handle, Width, Height, initial_bits_per_pixel) accept integers; the canvas links,
/// Locked and DATA reject them.
/// </summary>
public override bool RTTI_object_set_int(int index, Int64 Value, int Index_in_array) {
switch(index) {
case 0: F_Handle = Value; return true;
case 1: F_Width = Value; return true;
case 2: F_Height = Value; return true;
case 3: F_initial_bits_per_pixel = Value; return true;
case 4: return false;
case 5: return false;
case 6: return false;
case 7: return false;
} // switch
return false;
}
/// <summary>
/// No field of this type is real-valued, so every index reports false.
/// </summary>
public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
switch(index) {
case 0: return false;
case 1: return false;
case 2: return false;
case 3: return false;
case 4: return false;
case 5: return false;
case 6: return false;
case 7: return false;
} // switch
return false;
}
/// <summary>
/// No field accepts a string either; DATA is not writable through this path.
/// </summary>
public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
switch(index) {
case 0: return false;
case 1: return false;
case 2: return false;
case 3: return false;
case 4: return false;
case 5: return false;
case 6: return false;
case 7: return false;
} // switch
return false;
}
/// <summary>
/// Writes go through the write field: New points it at the object itself, while init_class_C_Bitmap
/// points NONE's write at Dummy, so field stores made through .write on NONE land on Dummy rather
/// than changing the shared NONE.
/// </summary>
public C_Bitmap Write { get { return (C_Bitmap)write; } set { write = value; } }
/// <summary>
/// Builds a fully initialized instance: hard link kind 0, weak link kind 1, Write pointing at
/// itself and the method object bound to the weak link's object, then default fields. C_Canvas must
/// already be initialized, because the field setup dereferences its NONE object.
/// </summary>
public static AL4.Ref_obj New() {
  C_Bitmap Result = new C_Bitmap();
  Result.hard_link = new AL4.Ref_obj(Result,0);
  Result.weak_link = new AL4.Ref_obj(Result,1);
  Result.Write = Result;
  Result.Do.This_obj = Result.weak_link.Obj;
  Do_init_fields_simple(Result);
  Do_init_fields_not_simple(Result);
  return Result.hard_link;
}
public static void Do_init_fields_simple(C_Bitmap Result) {
  Result.F_Handle = 0;
  // Width and height start at 1, not 0, matching the 1x1 placeholders the loaders create.
  Result.F_Width = 1;
  Result.F_Height = 1;
  Result.F_initial_bits_per_pixel = 0;
  Result.F_Locked = false;
}
public static void Do_init_fields_not_simple(C_Bitmap Result) {
  // Canvas references start as the NONE canvas link instead of null, so later code can follow them
  // without a null check.
  Result.F_draw_canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
  Result.F_saved_canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
}
/// <summary>
/// Like New but with hard link kind 2 and no field initialization, so the canvas references stay
/// null; only used here to build the NONE and Dummy objects.
/// </summary>
public static AL4.Ref_obj New_nofields() {
  C_Bitmap Result = new C_Bitmap();
  Result.hard_link = new AL4.Ref_obj(Result,2);
  Result.weak_link = new AL4.Ref_obj(Result,1);
  Result.Write = Result;
  Result.Do.This_obj = Result.weak_link.Obj;
  return Result.hard_link;
}
/// <summary>
/// Creates a normal instance, then registers it with the given owner before returning the hard
/// link.
/// </summary>
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
  Ref_obj Result = New();
  Result.Obj.Owned_by(owner);
  return Result;
}
/// <summary>
/// Order matters: Dummy must exist before NONE's write is redirected to it. NONE gets a hard link
/// Count of -1 and both objects get Noneclass method tables, so calls on them do nothing.
/// </summary>
public static void init_class_C_Bitmap() {
NoneObj_C_Bitmap = (C_Bitmap)(New_nofields().Obj);
NoneObj_C_Bitmap.hard_link.Count = -1;
NoneObj_C_Bitmap.Is_NONE_object = true;
DummyObj_C_Bitmap = (C_Bitmap)(New_nofields().Obj);
//direct assign
NoneObj_C_Bitmap.write = DummyObj_C_Bitmap;
NoneObj_C_Bitmap.DO = new Noneclass_C_Bitmap(NoneObj_C_Bitmap);
DummyObj_C_Bitmap.DO = new Noneclass_C_Bitmap(DummyObj_C_Bitmap);
}
public override AL4.AL4_object NONE_base_obj() {
  return null;
}
public override AL4.Ref_obj NONE_obj_instance() {
return NoneObj_C_Bitmap.hard_link;
}
public Methods_C_Bitmap Do { get { return (Methods_C_Bitmap)DO; } }
/// <summary>
/// Every instance gets a Methods_C_Bitmap at construction; New later rebinds its This_obj to the
/// same object through the weak link.
/// </summary>
public C_Bitmap() {
 DO = new Methods_C_Bitmap(this);
}
/// <summary>
/// Normalizes the requested depth before construction. Listed depths pass through unchanged, for
/// example 24 stays 24; 0 becomes 24 when the lowercased platform info contains "linux" and stays 0
/// elsewhere; any other value becomes 32, so a request for 12 yields 32.
/// </summary>
public static AL4.Ref_obj M_New_bitmap(Int64 X_Pixels_w, Int64 X_Pixels_h, Int64 X_Bpp) /* F */ {
AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
Int64 Local_1_2_bits_alloc = 0;
switch (X_Bpp)
  {
  case 1:
  case 4:
  case 8:
  case 15:
  case 16:
  case 24:
  case 32:
    {
    Int64 Local_bpp = X_Bpp;
    Local_1_2_bits_alloc = Local_bpp;
    }
    break;
  case 0:
    {
    if ("linux".Length <= 0
    || C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("linux") < 0)
      {
      Local_1_2_bits_alloc = 0;
      }
    else {
      Local_1_2_bits_alloc = 24;
    }
    }
    break;
  default:
    {
    Local_1_2_bits_alloc = 32;
    }
    break;
  };
// The fields are stored before CONSTRUCT runs, so it sees the requested size and the normalized
// depth.
AL4.AL4_object.Object_assign_hard(ref Result, New().Obj);
((C_Bitmap)Result.Obj.write).F_initial_bits_per_pixel = Local_1_2_bits_alloc;
((C_Bitmap)Result.Obj.write).F_Width = X_Pixels_w;
((C_Bitmap)Result.Obj.write).F_Height = X_Pixels_h;
((C_Bitmap)Result.Obj).Do.CONSTRUCT();

return Result;
}

public static AL4.Ref_obj M_Load(string X_Path) /* F */ {
AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;

return Result;
}

/// <summary>
/// A missing path returns the NONE bitmap without opening anything; otherwise the whole file is
/// read into a stream and decoded by M_Bitmap_from_stream.
/// </summary>
public static AL4.Ref_obj M_Load_bitmap(string X_Path) /* F */ {
AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
AL4.Ref_obj Local_fil = C_File_stream.NoneObj_C_File_stream.hard_link;
try {
if(!C_File_path.M_Exists(X_Path)) {
  return Result;
}
AL4.AL4_object.Object_assign_hard(ref Local_fil, C_File_stream.M_Read_file_stream(X_Path).Obj);
Local_fil.Ref_dec_hard();

AL4.AL4_object.Object_assign_hard(ref Result, M_Bitmap_from_stream(Local_fil).Obj);
Result.Ref_dec_hard();

return Result;
}
finally {
// Runs on every exit, including the early return, when Local_fil still holds the NONE stream link.
Local_fil.Ref_dec_hard();
}
}

/// <summary>
/// Same flow as M_Load_bitmap, decoding the stream through the JPEG reader.
/// </summary>
public static AL4.Ref_obj M_Load_jpg(string X_Path) /* F */ {
AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
AL4.Ref_obj Local_fil = C_File_stream.NoneObj_C_File_stream.hard_link;
try {
if(!C_File_path.M_Exists(X_Path)) {
  return Result;
}
AL4.AL4_object.Object_assign_hard(ref Local_fil, C_File_stream.M_Read_file_stream(X_Path).Obj);
Local_fil.Ref_dec_hard();

AL4.AL4_object.Object_assign_hard(ref Result, M_Jpeg_from_stream(Local_fil).Obj);
Result.Ref_dec_hard();

return Result;
}
finally {
Local_fil.Ref_dec_hard();
}
}

/// <summary>
/// X_Div is passed unchanged to the reduced-size JPEG decoder; this method does not check it.
/// </summary>
public static AL4.Ref_obj M_Load_jpeg_thumb(string X_Path, Int64 X_Div) /* F */ {
AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
AL4.Ref_obj Local_fil = C_File_stream.NoneObj_C_File_stream.hard_link;
try {
if(!C_File_path.M_Exists(X_Path)) {
  return Result;
}
AL4.AL4_object.Object_assign_hard(ref Local_fil, C_File_stream.M_Read_file_stream(X_Path).Obj);
Local_fil.Ref_dec_hard();

AL4.AL4_object.Object_assign_hard(ref Result, M_Jpeg_from_stream_ex(Local_fil, X_Div).Obj);
Result.Ref_dec_hard();

return Result;
}
finally {
Local_fil.Ref_dec_hard();
}
}

/// <summary>
/// Same flow as M_Load_bitmap, using the PNG decoder.
/// </summary>
public static AL4.Ref_obj M_Load_png(string X_Path) /* F */ {
AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
AL4.Ref_obj Local_fil = C_File_stream.NoneObj_C_File_stream.hard_link;
try {
if(!C_File_path.M_Exists(X_Path)) {
  return Result;
}
AL4.AL4_object.Object_assign_hard(ref Local_fil, C_File_stream.M_Read_file_stream(X_Path).Obj);
Local_fil.Ref_dec_hard();

AL4.AL4_object.Object_assign_hard(ref Result, M_Png_from_stream(Local_fil).Obj);
Result.Ref_dec_hard();

return Result;
}
finally {
Local_fil.Ref_dec_hard();
}
}

/// <summary>
/// Reduced-size PNG load; X_Div goes straight to M_Png_from_stream_ex.
/// </summary>
public static AL4.Ref_obj M_Load_png_thumb(string X_Path, Int64 X_Div) /* F */ {
AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
AL4.Ref_obj Local_fil = C_File_stream.NoneObj_C_File_stream.hard_link;
try {
if(!C_File_path.M_Exists(X_Path)) {
  return Result;
}
AL4.AL4_object.Object_assign_hard(ref Local_fil, C_File_stream.M_Read_file_stream(X_Path).Obj);
Local_fil.Ref_dec_hard();

AL4.AL4_object.Object_assign_hard(ref Result, M_Png_from_stream_ex(Local_fil, X_Div).Obj);
Result.Ref_dec_hard();

return Result;
}
finally {
Local_fil.Ref_dec_hard();
}
}

/// <summary>
/// Same flow as M_Load_bitmap, using the GIF decoder.
/// </summary>
public static AL4.Ref_obj M_Load_gif(string X_Path) /* F */ {
AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
AL4.Ref_obj Local_fil = C_File_stream.NoneObj_C_File_stream.hard_link;
try {
if(!C_File_path.M_Exists(X_Path)) {
  return Result;
}
AL4.AL4_object.Object_assign_hard(ref Local_fil, C_File_stream.M_Read_file_stream(X_Path).Obj);
Local_fil.Ref_dec_hard();

AL4.AL4_object.Object_assign_hard(ref Result, M_Gif_from_stream(Local_fil).Obj);
Result.Ref_dec_hard();

return Result;
}
finally {
Local_fil.Ref_dec_hard();
}
}

public static bool M_Can_load_format(string X_Format) /* F */ {
bool Result = false;
// The format name is uppercased before the check, so "png" and "PNG" give the same answer here.
Result = C_AL4_drawing.M_Can_load_bitmap_fmt(C_String_functions.M_Upper(X_Format));
return Result;
}

public static bool M_Can_save_format(string X_Format) /* F */ {
bool Result = false;
// Unlike the load check, the name is passed with its case unchanged.
Result = C_AL4_drawing.M_Can_save_bitmap_fmt(X_Format);
return Result;
}

/// <summary>
/// A 1x1 bitmap with depth 0 serves only as a target handle; Result takes it only when the
/// clipboard read succeeds, and the finally block releases the local link either way.
/// </summary>
public static AL4.Ref_obj M_Bitmap_from_clipboard() /* F */ {
AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
AL4.Ref_obj Local_bitmap_res = NoneObj_C_Bitmap.hard_link;
try {
AL4.AL4_object.Object_assign_hard(ref Local_bitmap_res, M_New_bitmap(1, 1, 0).Obj);
Local_bitmap_res.Ref_dec_hard();

if(C_AL4_drawing.M_Get_bitmap_from_clipboard(((C_Bitmap)Local_bitmap_res.Obj).F_Handle))
  {
  AL4.AL4_object.Object_assign_hard(ref Result, Local_bitmap_res.Obj);
}
return Result;
}
finally {
Local_bitmap_res.Ref_dec_hard();
}
}

public static AL4.Ref_obj M_Bitmap_from_stream(AL4.Ref_obj X_Source) /* F */ {
AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
AL4.Ref_obj Local_bitmap_res = NoneObj_C_Bitmap.hard_link;
try {
AL4.AL4_object.Object_assign_hard(ref Local_bitmap_res, M_New_bitmap(1, 1, 0).Obj);
Local_bitmap_res.Ref_dec_hard();

// On failure Result is explicitly reset to NONE; the other stream readers get the same outcome by
// leaving Result at its initial NONE value.
if(C_AL4_drawing.M_Get_bitmap_from_stream(X_Source, ((C_Bitmap)Local_bitmap_res.Obj).F_Handle)) {
  AL4.AL4_object.Object_assign_hard(ref Result, Local_bitmap_res.Obj);
}
else {
  AL4.AL4_object.Object_assign_hard(ref Result, NoneObj_C_Bitmap.hard_link.Obj);
}
return Result;
}
finally {
Local_bitmap_res.Ref_dec_hard();
}
}

public static AL4.Ref_obj M_Jpeg_from_stream(AL4.Ref_obj X_Source) /* F */ {
AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
AL4.Ref_obj Local_bitmap_res = NoneObj_C_Bitmap.hard_link;
try {
AL4.AL4_object.Object_assign_hard(ref Local_bitmap_res, M_New_bitmap(1, 1, 0).Obj);
Local_bitmap_res.Ref_dec_hard();

if(C_AL4_drawing.M_Get_jpeg_from_stream(X_Source, ((C_Bitmap)Local_bitmap_res.Obj).F_Handle)) {
  AL4.AL4_object.Object_assign_hard(ref Result, Local_bitmap_res.Obj);
}
return Result;
}
finally {
Local_bitmap_res.Ref_dec_hard();
}
}

/// <summary>
/// Same as M_Jpeg_from_stream, with X_Div forwarded to the drawing layer's reduced decoder.
/// </summary>
public static AL4.Ref_obj M_Jpeg_from_stream_ex(AL4.Ref_obj X_Source, Int64 X_Div) /* F */ {
AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
AL4.Ref_obj Local_bitmap_res = NoneObj_C_Bitmap.hard_link;
try {
AL4.AL4_object.Object_assign_hard(ref Local_bitmap_res, M_New_bitmap(1, 1, 0).Obj);
Local_bitmap_res.Ref_dec_hard();

if(C_AL4_drawing.M_Get_jpeg_from_stream_ex(X_Source, ((C_Bitmap)Local_bitmap_res.Obj).F_Handle, X_Div))
  {
  AL4.AL4_object.Object_assign_hard(ref Result, Local_bitmap_res.Obj);
}
return Result;
}
finally {
Local_bitmap_res.Ref_dec_hard();
}
}

/// <summary>
/// Decodes GIF data into the placeholder's handle; a failed decode leaves Result as NONE.
/// </summary>
public static AL4.Ref_obj M_Gif_from_stream(AL4.Ref_obj X_Source) /* F */ {
AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
AL4.Ref_obj Local_bitmap_res = NoneObj_C_Bitmap.hard_link;
try {
AL4.AL4_object.Object_assign_hard(ref Local_bitmap_res, M_New_bitmap(1, 1, 0).Obj);
Local_bitmap_res.Ref_dec_hard();

if(C_AL4_drawing.M_Get_gif_from_stream(X_Source, ((C_Bitmap)Local_bitmap_res.Obj).F_Handle)) {
  AL4.AL4_object.Object_assign_hard(ref Result, Local_bitmap_res.Obj);
}
return Result;
}
finally {
Local_bitmap_res.Ref_dec_hard();
}
}

/// <summary>
/// PNG decode into a placeholder handle; the placeholder link is released in finally whether or not
/// it was returned.
/// </summary>
public static AL4.Ref_obj M_Png_from_stream(AL4.Ref_obj X_Source) /* F */ {
AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
AL4.Ref_obj Local_bitmap_res = NoneObj_C_Bitmap.hard_link;
try {
AL4.AL4_object.Object_assign_hard(ref Local_bitmap_res, M_New_bitmap(1, 1, 0).Obj);
Local_bitmap_res.Ref_dec_hard();

if(C_AL4_drawing.M_Get_png_from_stream(X_Source, ((C_Bitmap)Local_bitmap_res.Obj).F_Handle)) {
  AL4.AL4_object.Object_assign_hard(ref Result, Local_bitmap_res.Obj);
}
return Result;
}
finally {
Local_bitmap_res.Ref_dec_hard();
}
}

/// <summary>
/// PNG decode with X_Div forwarded, otherwise the same as M_Png_from_stream.
/// </summary>
public static AL4.Ref_obj M_Png_from_stream_ex(AL4.Ref_obj X_Source, Int64 X_Div) /* F */ {
AL4.Ref_obj Result = NoneObj_C_Bitmap.hard_link;
AL4.Ref_obj Local_bitmap_res = NoneObj_C_Bitmap.hard_link;
try {
AL4.AL4_object.Object_assign_hard(ref Local_bitmap_res, M_New_bitmap(1, 1, 0).Obj);
Local_bitmap_res.Ref_dec_hard();

if(C_AL4_drawing.M_Get_png_from_stream_ex(X_Source, ((C_Bitmap)Local_bitmap_res.Obj).F_Handle, X_Div))
  {
  AL4.AL4_object.Object_assign_hard(ref Result, Local_bitmap_res.Obj);
}
return Result;
}
finally {
Local_bitmap_res.Ref_dec_hard();
}
}

/// <summary>
/// Runs before any static member is used, so DATA and the name table exist before reflection
/// queries or init_class_C_Bitmap.
/// </summary>
static C_Bitmap() {
First_localize_item_C_Bitmap = 0 ;
Names_E_reduce_size = new string[]{"'FULL'","'HALF'","'QUAR'","'EIGH'"};
DATA = new FixAStr(new string[1]{""});
}
}

/// <summary>
/// Each override returns a neutral value (false, 0, or a NONE rect, canvas or bitmap link) or does
/// nothing, so code holding the NONE or Dummy bitmap can call these methods without any drawing
/// work happening.
/// </summary>
public class Noneclass_C_Bitmap : Methods_C_Bitmap {
public Noneclass_C_Bitmap(C_Bitmap obj_this) : base(obj_this) {}
public override void Erase() {}
public override AL4.Ref_obj M_Bounds() {
  return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
}
public override Int64 M_Bits_per_pixel() {
  return 0;
}
public override void M_Set_size(Int64 X_New_w, Int64 X_New_h) {}
public override double M_PtWidth() {
  return 0f;
}
public override double M_PtHeight() {
  return 0f;
}
public override bool M_Save(string X_Path) {
  return false;
}
public override bool M_Save_bmp(string X_Path) {
  return false;
}
public override bool M_Save_jpg(string X_Path) {
  return false;
}
public override bool M_Save_jpg_q(string X_Path, double X_Quality) {
  return false;
}
public override bool M_Save_gif(string X_Path) {
  return false;
}
public override bool M_Save_png(string X_Path) {
  return false;
}
public override AL4.Ref_obj M_Canvas() {
  return C_Canvas.NoneObj_C_Canvas.hard_link;
}
public override void M_Draw(AL4.Ref_obj X_Dest, AL4.Ref_obj X_Point_dest) {}
public override void M_Stretch_draw(AL4.Ref_obj X_Dest, AL4.Ref_obj X_Rect) {}
public override void M_set_locked(bool X_Set) {}
public override void M_Unlock(bool X_Write) {}
public override void M_Capture_screen(AL4.Ref_obj X_P) {}
public override bool M_To_clipboard() {
  return false;
}
public override AL4.Ref_obj M_Rotate_flip(Int64 X_Angle, bool X_Flip_w, bool X_Flip_h) {
  return C_Bitmap.NoneObj_C_Bitmap.hard_link;
}
public override AL4.Ref_obj M_Inverse_colors() {
  return C_Bitmap.NoneObj_C_Bitmap.hard_link;
}
}

public class Methods_C_Bitmap_direct : Methods_C_Bitmap {
  /// <summary>
  /// With no bound object it returns the NONE direct bitmap, so callers never dereference null
  /// here.
  /// </summary>
  public C_Bitmap_direct THIS {
    get {
      if(This_obj==null) return C_Bitmap_direct.NoneObj_C_Bitmap_direct;
      return (C_Bitmap_direct)this.This_obj;
      }
  }

public Methods_C_Bitmap_direct(C_Bitmap_direct obj_this) {
  this.This_obj = obj_this;
  }
/// <summary>
/// Leaves This_obj null, so THIS resolves to the NONE object until something binds it.
/// </summary>
public Methods_C_Bitmap_direct() {
  }
/// <summary>
/// The depth check throws before the counter is incremented and outside the try, so that throw
/// skips the decrement. A locked bitmap is unlocked with X_Write false, discarding pixel changes
/// rather than writing them back, and base.DESTRUCT runs in finally even if that unlock throws.
/// </summary>
public override void DESTRUCT() {
if(AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
AL4.AL4_system.Recursion_counter++;
try {
if(((C_Bitmap_direct)this.THIS.hard_link.Obj).F_Locked)
  {
  this.THIS.Do.M_Unlock(false);
}
}
catch(AL4.TooDeepRecursionException l_excp) {
// The recursion error is reported, then rethrown while nested calls remain (counter above 1) and
// swallowed only at the outermost level.
AL4.AL4_system.Any_exception(l_excp);
if(AL4.AL4_system.Recursion_counter>1) {
throw;
}
return; }
finally {
AL4.AL4_system.Recursion_counter--;
base.DESTRUCT();
}
}
/// <summary>
/// Locks the full height, rows 0 to F_Height-1; a bitmap that is already locked is left as it is.
/// </summary>
public virtual void M_Lock(bool X_Read) /* P */ {
if(((C_Bitmap_direct)this.THIS.hard_link.Obj).F_Locked) {
return;
}
((C_Bitmap_direct)this.THIS.hard_link.Obj.write).F_Locked_Y = 0;
((C_Bitmap_direct)this.THIS.hard_link.Obj.write).F_Locked_h = ((C_Bitmap_direct)this.THIS.hard_link.Obj).F_Height;
C_AL4_drawing.M_LockBitmapPixels(this.THIS.hard_link, 0, ((C_Bitmap_direct)this.THIS.hard_link.Obj).F_Height, X_Read);
// The lock flag is set only if the drawing layer produced pixel data, so a failed lock leaves the
// bitmap unlocked.
this.THIS.Do.M_set_locked(((C_Bitmap_direct)this.THIS.hard_link.Obj).F_Pixels.Count > 0);
return;
}

/// <summary>
/// Locks a row band starting at X_Y; a height of 0 or less means down to the bottom row.
/// </summary>
public virtual void M_Lock_rows(Int64 X_Y, Int64 X_Height_rows, bool X_Read) /* P */ {
Int64 Local_1_2_x2 = 0;
if(((C_Bitmap_direct)this.THIS.hard_link.Obj).F_Locked) {
return;
}
// Rejects bands that start above the image or run past the last row. With F_Height 100: Y 90 and
// 20 rows ends at 109 and is refused, while Y 40 and 0 rows passes and locks 60 rows.
if(X_Y < 0
|| (X_Y + X_Height_rows-1) >= ((C_Bitmap_direct)this.THIS.hard_link.Obj).F_Height) {
return;
}
if(X_Height_rows <= 0) {
Local_1_2_x2 = ((C_Bitmap_direct)this.THIS.hard_link.Obj).F_Height-X_Y;
}
else {
Local_1_2_x2 = X_Height_rows;
}
((C_Bitmap_direct)this.THIS.hard_link.Obj.write).F_Locked_Y = X_Y;
((C_Bitmap_direct)this.THIS.hard_link.Obj.write).F_Locked_h = Local_1_2_x2;
C_AL4_drawing.M_LockBitmapPixels(this.THIS.hard_link, X_Y, Local_1_2_x2, X_Read);
this.THIS.Do.M_set_locked(((C_Bitmap_direct)this.THIS.hard_link.Obj).F_Pixels.Count > 0);
return;
}

/// <summary>
/// Does nothing unless locked; X_Write tells the drawing layer whether to write the pixels back.
/// </summary>
public override void M_Unlock(bool X_Write) /* P */ {
if(AL4.AL4_system.Recursion_counter>AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
AL4.AL4_system.Recursion_counter++;
try {
if(!((C_Bitmap_direct)this.THIS.hard_link.Obj).F_Locked) {
return;
}
C_AL4_drawing.M_UnlockBitmapPixels(this.THIS.hard_link, X_Write);
this.THIS.Do.M_set_locked(false);
((C_Bitmap_direct)this.THIS.hard_link.Obj.write).F_Locked_h = 0;
return;
}
catch(AL4.TooDeepRecursionException l_excp) {
AL4.AL4_system.Any_exception(l_excp);
if(AL4.AL4_system.Recursion_counter>1) {
throw;
}
return; }
finally {
// Runs on the early return as well, so the shared counter stays balanced across every exit from
// the try.
AL4.AL4_system.Recursion_counter--;
}
}
}
}
