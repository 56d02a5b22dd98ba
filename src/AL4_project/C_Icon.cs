/*
 * Describes an icon type to a field-by-index reflection scheme and builds icon instances through
 * static factories. The metadata methods answer by field index 0 to 8: names, per-field numbers,
 * and setters that report whether a value was stored. New wires each object's hard link, weak
 * link, write target and method table, then fills in field defaults. The load and create factories
 * all start from NoneObj_C_Icon.hard_link, so init_class_C_Icon must run first. The NONE and dummy
 * objects get Noneclass_C_Icon as their method table, which turns erase and loading into no-ops.
 */
using System;
using System.Windows.Forms;

using AL4;

namespace AL4_project
{
public class C_Icon : C_Bitmap {
public static int First_localize_item_C_Icon = 0;
public static C_Icon NoneObj_C_Icon;
public static C_Icon DummyObj_C_Icon;

/// <summary>
/// One-element string table. Its Count is what RTTI_object_info_field returns for field indexes 7
/// and 8 when What is 4.
/// </summary>
public static FixAStr DATA = new FixAStr(new String[1] {""});

public override int RTTI_object_type() { return 77; } 

public override int RTTI_object_field_count() { return 9; } 

/// <summary>
/// Field indexes run from 0 to 8. Any other index yields an empty name.
/// </summary>
public override String RTTI_object_field_name(int index) {
switch( index ) {
 case 0: return "Handle";
 case 1: return "Width";
 case 2: return "Height";
 case 3: return "initial_bits_per_pixel";
 case 4: return "draw_canvas";
 case 5: return "saved_canvas";
 case 6: return "Locked";
 case 7: return "DATA";
 case 8: return "DATA";
 default: return "";
}
}

/// <summary>
/// Looks up a number by field index and What (0 to 4). Any pair not listed falls through to 0; for
/// example, index 6 with What 0 gives 117, and What 5 gives 0.
/// </summary>
public override int RTTI_object_info_field(int index, int What) {
switch( index ) {
 case 0:
   switch(What) {
     case 0: return 3;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;
   }
   break;
 case 1:
   switch(What) {
     case 0: return 3;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;
   }
   break;
 case 2:
   switch(What) {
     case 0: return 3;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;
   }
   break;
 case 3:
   switch(What) {
     case 0: return 3;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;
   }
   break;
 case 4:
   switch(What) {
     case 0: return 52;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;
   }
   break;
 case 5:
   switch(What) {
     case 0: return 52;
     case 1: return 0;
     case 2: return 0;
     case 3: return 0;
     case 4: return 0;
   }
   break;
 case 6:
   switch(What) {
     case 0: return 117;
     case 1: return 0;
     case 2: return 0;
     case 3: return 1;
     case 4: return 0;
   }
   break;
 case 7:
   switch(What) {
     case 0: return 5;
     case 1: return 1;
     case 2: return 1;
     case 3: return 1;
     case 4: return DATA.Count;
   }
   break;
 case 8:
   switch(What) {
     case 0: return 5;
     case 1: return 1;
     case 2: return 1;
     case 3: return 1;
     case 4: return DATA.Count;
   }
   break;
}
return 0;
}

/// <summary>
/// Every index returns an empty string, whatever Index_in_array is.
/// </summary>
public override String RTTI_object_get_string(int index, int Index_in_array) {
switch( index ) {
 case 0: return "";
 case 1: return "";
 case 2: return "";
 case 3: return "";
 case 4: return "";
 case 5: return "";
 case 6: return "";
 case 7: return "";
 case 8: return "";
}
return "";
}

/// <summary>
/// Only index 6 (Locked) takes a bool. The return value tells the caller whether anything was
/// stored.
/// </summary>
public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
switch( index ) {
 case 0: return false;
 case 1: return false;
 case 2: return false;
 case 3: return false;
 case 4: return false;
 case 5: return false;
 case 6:
   F_Locked = Value;
   return true;
 case 7: return false;
 case 8: return false;
}
return false;
}

/// <summary>
/// Indexes 0 to 3 store the value into Handle, Width, Height and initial_bits_per_pixel.
/// Index_in_array is not used, and every other index is refused with false.
/// </summary>
public override bool RTTI_object_set_int(int index, Int64 Value, int Index_in_array) {
switch( index ) {
 case 0:
   F_Handle = (Int64)Value;
   return true;
 case 1:
   F_Width = (Int64)Value;
   return true;
 case 2:
   F_Height = (Int64)Value;
   return true;
 case 3:
   F_initial_bits_per_pixel = (Int64)Value;
   return true;
 case 4: return false;
 case 5: return false;
 case 6: return false;
 case 7: return false;
 case 8: return false;
}
return false;
}

/// <summary>
/// No field accepts a real value, so every index returns false.
/// </summary>
public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
switch( index ) {
 case 0: return false;
 case 1: return false;
 case 2: return false;
 case 3: return false;
 case 4: return false;
 case 5: return false;
 case 6: return false;
 case 7: return false;
 case 8: return false;
}
return false;
}

/// <summary>
/// No field accepts a string value, so every index returns false.
/// </summary>
public override bool RTTI_object_set_string(int index, String Value, int Index_in_array) {
switch( index ) {
 case 0: return false;
 case 1: return false;
 case 2: return false;
 case 3: return false;
 case 4: return false;
 case 5: return false;
 case 6: return false;
 case 7: return false;
 case 8: return false;
}
return false;
}

/// <summary>
/// Typed view of the base write field; a newly built icon writes to itself.
/// </summary>
public new C_Icon Write{ get{ return (C_Icon)write; } set{ write = value; } }

/// <summary>
/// Creates the hard link with 0 and the weak link with 1, and binds the method table to the weak
/// link's object. Field defaults are set last, then the hard link is returned.
/// </summary>
public static Ref_obj New()
{
C_Icon Result = new C_Icon();
Result.hard_link = new Ref_obj(Result, 0);
Result.weak_link = new Ref_obj(Result, 1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
Do_init_fields_simple(Result);
Do_init_fields_not_simple(Result);
return Result.hard_link;
}

/// <summary>
/// Width and height start at 1 and bits per pixel at 0 until M_New_icon sets it.
/// </summary>
public static void Do_init_fields_simple(C_Icon Result)
{
Result.F_Handle = 0;
Result.F_Width = 1;
Result.F_Height = 1;
Result.F_initial_bits_per_pixel = 0;
Result.F_Locked = false;
}

/// <summary>
/// Both canvases point at the shared NONE canvas, so C_Canvas.NoneObj_C_Canvas must already be set
/// up.
/// </summary>
public static void Do_init_fields_not_simple(C_Icon Result)
{
Result.F_draw_canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
Result.F_saved_canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
}

/// <summary>
/// Builds the links without setting any field defaults. The hard link is made with 2 instead of 0,
/// and init_class_C_Icon uses this for its sentinel objects.
/// </summary>
public static Ref_obj New_nofields()
{
C_Icon Result = new C_Icon();
Result.hard_link = new Ref_obj(Result, 2);
Result.weak_link = new Ref_obj(Result, 1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
return Result.hard_link;
}

public static Ref_obj New_owned(Ref_obj owner)
{
Ref_obj Result = C_Icon.New();
Result.Obj.Owned_by(owner);
return Result;
}

/// <summary>
/// The NONE object's hard count is set to -1, and writes to it are redirected to the dummy object.
/// Both sentinels get methods that ignore erase and load.
/// </summary>
public static void init_class_C_Icon()
{
NoneObj_C_Icon = (C_Icon)New_nofields().Obj;
NoneObj_C_Icon.hard_link.Count = -1;
NoneObj_C_Icon.Is_NONE_object = true;
DummyObj_C_Icon = (C_Icon)New_nofields().Obj;
NoneObj_C_Icon.write = DummyObj_C_Icon;
NoneObj_C_Icon.DO = new Noneclass_C_Icon(NoneObj_C_Icon);
DummyObj_C_Icon.DO = new Noneclass_C_Icon(DummyObj_C_Icon);
}

public override AL4_object NONE_base_obj()
{
return C_Bitmap.NoneObj_C_Bitmap;
}

public override Ref_obj NONE_obj_instance()
{
return C_Icon.NoneObj_C_Icon.hard_link;
}

public new Methods_C_Icon Do {get{ return (Methods_C_Icon)DO; }}

/// <summary>
/// DO is set here so that Do works before any factory code runs.
/// </summary>
public C_Icon()
{
DO = new Methods_C_Icon(this);
}

/// <summary>
/// Unsupported depths fall back to 32: X_Bpp 12 becomes 32, while 24 stays 24. The depth is stored
/// before CONSTRUCT runs, and the size is set after it.
/// </summary>
public static Ref_obj M_New_icon(Int64 X_Pixels_w, Int64 X_Pixels_h, Int64 X_Bpp)
{
Ref_obj R_1 = C_Icon.NoneObj_C_Icon.hard_link;
Int64 V_bpp = 0;
switch (X_Bpp) {
 case 1:
 case 4:
 case 8:
 case 15:
 case 16:
 case 24:
 case 32:
   V_bpp = X_Bpp;
   break;
 default:
   V_bpp = 32;
   break;
}
Object_assign_hard(ref R_1, New().Obj);
((C_Icon)R_1.Obj.write).F_initial_bits_per_pixel = V_bpp;
((C_Icon)R_1.Obj).Do.CONSTRUCT();
((C_Icon)R_1.Obj).Do.M_Set_size(X_Pixels_w, X_Pixels_h);
return R_1;
}

/// <summary>
/// Starts with a 0x0, 32-bit icon. One hard count is dropped from R_1 before the file is loaded
/// into it.
/// </summary>
public static Ref_obj M_Icon_from_file(String X_Path)
{
Ref_obj R_1 = C_Icon.NoneObj_C_Icon.hard_link;
Object_assign_hard(ref R_1, C_Icon.M_New_icon(0, 0, 32).Obj);
R_1.Ref_dec_hard();
((C_Icon)R_1.Obj).Do.M_Load_from_file(X_Path);
return R_1;
}

/// <summary>
/// Wraps M_Icon_from_file with the same assign-then-decrement step.
/// </summary>
public static Ref_obj M_From_file(String X_Path)
{
Ref_obj R_1 = C_Icon.NoneObj_C_Icon.hard_link;
Object_assign_hard(ref R_1, C_Icon.M_Icon_from_file(X_Path).Obj);
R_1.Ref_dec_hard();
return R_1;
}

/// <summary>
/// Same steps as M_Icon_from_file, but loads from a stream object.
/// </summary>
public static Ref_obj M_Icon_from_stream(Ref_obj X_In)
{
Ref_obj R_1 = C_Icon.NoneObj_C_Icon.hard_link;
Object_assign_hard(ref R_1, C_Icon.M_New_icon(0, 0, 32).Obj);
R_1.Ref_dec_hard();
((C_Icon)R_1.Obj).Do.M_Load_from_stream(X_In);
return R_1;
}

public static Ref_obj M_From_stream(Ref_obj X_In)
{
Ref_obj R_1 = C_Icon.NoneObj_C_Icon.hard_link;
Object_assign_hard(ref R_1, C_Icon.M_Icon_from_stream(X_In).Obj);
R_1.Ref_dec_hard();
return R_1;
}
}

/// <summary>
/// Method table for the sentinel icons: erase and both loads do nothing.
/// </summary>
public class Noneclass_C_Icon: Methods_C_Icon {
public Noneclass_C_Icon(C_Icon obj_this) : base(obj_this) {}
public override void Erase()
{
/* NONE does NOT erase. */
}
public override void M_Load_from_file(String X_Path)
{
/* NONE does NOT load_from_file. */
}
public override void M_Load_from_stream(Ref_obj X_In)
{
/* NONE does NOT load_from_stream. */
}
}
}
