/*
 * Defines the canvas object, which holds drawing state: a target bitmap or control, a printer
 * handle, colours, pen, brush, clip, font, units and quality. It also has RTTI accessors that read
 * and write those fields by numeric index, and static helpers for packed integer colours and unit
 * conversion. A canvas is made by New, or by one of the three M_New_* factories, which pick a
 * drawing target and then call CONSTRUCT on the Methods_C_Canvas held in Do. init_class_C_Canvas
 * must run before NoneObj_C_Canvas is used. It builds a shared NONE canvas whose writes go to a
 * dummy and whose methods do nothing, through Noneclass_C_Canvas.
 */
using System;
using AL4;
using AL4_project;
namespace AL4_project {
public class C_Canvas : AL4.AL4_object {
public static int First_localize_item_C_Canvas=0;

/// <summary>
/// Shared NONE canvas built by init_class_C_Canvas; its hard_link is what NONE_obj_instance returns
/// and the start value of Result in the M_New_* factories.
/// </summary>
public static C_Canvas NoneObj_C_Canvas;
public static C_Canvas DummyObj_C_Canvas;

/*Ref_obj*/
public AL4.Ref_obj F_Bitmap_;

/*Ref_obj*/
public AL4.Ref_obj F_Control_;

/*int*/
public long F_Handle;

/*int*/
public long F_Printer_handle;

/*int*/
public long F_Foreground;

/*int*/
public long F_Background;

/*bool*/
public bool F_Alpha;

/*Ref_obj*/
public AL4.Ref_obj F_Clip;

/*real*/
public double F_Pen_width;

/*int*/
public byte F_Pen_style;

/*int*/
public byte F_Brush;

/*Ref_obj*/
public AL4.Ref_obj F_Font;

/*int*/
public byte F_Units;

/*int*/
public byte F_Quality;

/// <summary>
/// One-entry string table built in the static constructor; RTTI index 14 reports it, and
/// RTTI_object_info_field returns its Count for What 4.
/// </summary>
public static AL4.FixAStr  DATA;

/// <summary>
/// Typed view of the inherited write target. New sets it to the object itself, but
/// init_class_C_Canvas points the NONE canvas's write at DummyObj_C_Canvas, so field writes made
/// through .write never change the shared NONE object.
/// </summary>
public C_Canvas Write {
get {
 return (C_Canvas)write;
}
set {
write=value;
}
}

public static string[] Names_E_rgba_order = new string[] {
"'R_G_B'",
"'B_G_R'",
};

public static string[] Names_E_system_color = new string[] {
"'ACTIVE_CAPTION'",
"'ACTIVE_GRADIENT'",
"'ACTIVE_BORDER'",
"'ACTIVE_TEXT'",
"'BUTTON'",
"'BUTTON_TEXT'",
"'BUTTON_HIGHLIGHT'",
"'BUTTON_SHADOW'",
"'DESKTOP'",
"'GRAY_TEXT'",
"'HELP'",
"'HELP_TEXT'",
"'INACTIVE_CAPTION'",
"'INACTIVE_GRADIENT'",
"'INACTIVE_BORDER'",
"'INACTIVE_TEXT'",
"'MENU'",
"'MENU_TEXT'",
"'MENU_HIGHLIGHT'",
"'SCROLLBAR'",
"'WINDOW'",
"'WINDOW_TEXT'",
"'WINDOW_FRAME'",
"'HIGHLIGHT'",
"'HIGHLIGHT_TEXT'",
};

public static string[] Names_E_pen_style = new string[] {
"'SOLID_PEN'",
"'CLEAR_PEN'",
};

public static string[] Names_E_brush_style = new string[] {
"'SOLID_BRUSH'",
"'CLEAR_BRUSH'",
"'HORIZONTAL'",
"'VERTICAL'",
"'DIAGONAL'",
"'BDIAGONAL'",
"'CROSS'",
"'DIAGONAL_CROSS'",
};

/// <summary>
/// Indexed by unit code; the order 0 points, 1 pixels, 2 inches, 3 centimeters matches the cases in
/// M_Units_convert.
/// </summary>
public static string[] Names_E_units = new string[] {
"'POINTS'",
"'PIXELS'",
"'INCHES'",
"'CENTIMETERS'",
};

public static string[] Names_E_quality = new string[] {
"'HIGH'",
"'MEDIUM'",
"'LOW'",
};
static C_Canvas(){
  DATA=new AL4.FixAStr(new String[] {""});
}

public C_Canvas(){
  DO=new Methods_C_Canvas(this);
}

 public override int RTTI_object_type()
 {
  return 53;
 }

/// <summary>
/// The 14 instance fields plus the static DATA, matching the indexes 0 to 14 used by every RTTI
/// method below; an index outside that range yields an empty name, 0 or false.
/// </summary>
public override int RTTI_object_field_count()
{
   return 15;
}

public override String RTTI_object_field_name(int index)
{
  switch (index)
  {
    case 0: return "Bitmap_";
    case 1: return "Control_";
    case 2: return "Handle";
    case 3: return "Printer_handle";
    case 4: return "Foreground";
    case 5: return "Background";
    case 6: return "Alpha";
    case 7: return "Clip";
    case 8: return "Pen_width";
    case 9: return "Pen_style";
    case 10: return "Brush";
    case 11: return "Font";
    case 12: return "Units";
    case 13: return "Quality";
    case 14: return "DATA";
  }
  return "";
}

/// <summary>
/// Answers property What (0 to 4) of field index: What 0 gives a per-field code, 1 to 3 give flags,
/// and 4 gives an element count. Only DATA reports 1 for What 1 and 2 and a count, DATA.Count,
/// which is 1 after the static constructor. An unknown index or What falls through to 0.
/// </summary>
public override int RTTI_object_info_field(int index, int What) 
{
  switch (index)
  {
    case 0:
     switch (What)
     {
       case 0: return 56;
       case 1: return 0;
       case 2: return 0;
       case 3: return 1;
       case 4: return 0;
     }
    break;

    case 1:
     switch (What)
     {
       case 0: return 32;
       case 1: return 0;
       case 2: return 0;
       case 3: return 1;
       case 4: return 0;
     }
    break;

    case 2:
     switch (What)
     {
       case 0: return 3;
       case 1: return 0;
       case 2: return 0;
       case 3: return 1;
       case 4: return 0;
     }
    break;

    case 3:
     switch (What)
     {
       case 0: return 3;
       case 1: return 0;
       case 2: return 0;
       case 3: return 1;
       case 4: return 0;
     }
    break;

    case 4:
     switch (What)
     {
       case 0: return 3;
       case 1: return 0;
       case 2: return 0;
       case 3: return 1;
       case 4: return 0;
     }
    break;

    case 5:
     switch (What)
     {
       case 0: return 3;
       case 1: return 0;
       case 2: return 0;
       case 3: return 1;
       case 4: return 0;
     }
    break;

    case 6:
     switch (What)
     {
       case 0: return 117;
       case 1: return 0;
       case 2: return 0;
       case 3: return 1;
       case 4: return 0;
     }
    break;

    case 7:
     switch (What)
     {
       case 0: return 165;
       case 1: return 0;
       case 2: return 0;
       case 3: return 1;
       case 4: return 0;
     }
    break;

    case 8:
     switch (What)
     {
       case 0: return 4;
       case 1: return 0;
       case 2: return 0;
       case 3: return 1;
       case 4: return 0;
     }
    break;

    case 9:
     switch (What)
     {
       case 0: return 159;
       case 1: return 0;
       case 2: return 0;
       case 3: return 1;
       case 4: return 0;
     }
    break;

    case 10:
     switch (What)
     {
       case 0: return 160;
       case 1: return 0;
       case 2: return 0;
       case 3: return 1;
       case 4: return 0;
     }
    break;

    case 11:
     switch (What)
     {
       case 0: return 55;
       case 1: return 0;
       case 2: return 0;
       case 3: return 1;
       case 4: return 0;
     }
    break;

    case 12:
     switch (What)
     {
       case 0: return 161;
       case 1: return 0;
       case 2: return 0;
       case 3: return 1;
       case 4: return 0;
     }
    break;

    case 13:
     switch (What)
     {
       case 0: return 162;
       case 1: return 0;
       case 2: return 0;
       case 3: return 1;
       case 4: return 0;
     }
    break;

    case 14:
     switch (What)
     {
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
/// No field is readable as a string; every index yields an empty string.
/// </summary>
public override String RTTI_object_get_string(int index, int Index_in_array)
{
  switch(index)
  { 
    case 0:
     return "";


    case 1:
     return "";


    case 2:
     return "";


    case 3:
     return "";


    case 4:
     return "";


    case 5:
     return "";


    case 6:
     return "";


    case 7:
     return "";


    case 8:
     return "";


    case 9:
     return "";


    case 10:
     return "";


    case 11:
     return "";


    case 12:
     return "";


    case 13:
     return "";


    case 14:
     return "";

  }
  return "";
}

/// <summary>
/// Setters return true only when the value was stored, and none of them uses Index_in_array. Here
/// only index 6, F_Alpha, takes a value.
/// </summary>
public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
{
  switch(index)
  { 
    case 0:
     return false;

    case 1:
     return false;

    case 2:
     return false;

    case 3:
     return false;

    case 4:
     return false;

    case 5:
     return false;

    case 6:
      F_Alpha = Value;
     return true;

    case 7:
     return false;

    case 8:
     return false;

    case 9:
     return false;

    case 10:
     return false;

    case 11:
     return false;

    case 12:
     return false;

    case 13:
     return false;

    case 14:
     return false;

  }
  return false;
}
/// <summary>
/// Handle, printer handle and both colours keep the full long. Pen style, brush, units and quality
/// are cast to byte, which in an unchecked context keeps the low 8 bits, so 300 is stored as 44.
/// </summary>
public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
{
  switch(index)
  { 
    case 0:
     return false;

    case 1:
     return false;

    case 2:
      F_Handle = Value;
     return true;

    case 3:
      F_Printer_handle = Value;
     return true;

    case 4:
      F_Foreground = Value;
     return true;

    case 5:
      F_Background = Value;
     return true;

    case 6:
     return false;

    case 7:
     return false;

    case 8:
     return false;

    case 9:
      F_Pen_style = (byte)Value;
     return true;

    case 10:
      F_Brush = (byte)Value;
     return true;

    case 11:
     return false;

    case 12:
      F_Units = (byte)Value;
     return true;

    case 13:
      F_Quality = (byte)Value;
     return true;

    case 14:
     return false;

  }
  return false;
}
/// <summary>
/// Only index 8, F_Pen_width, accepts a real.
/// </summary>
public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
{
  switch(index)
  { 
    case 0:
     return false;

    case 1:
     return false;

    case 2:
     return false;

    case 3:
     return false;

    case 4:
     return false;

    case 5:
     return false;

    case 6:
     return false;

    case 7:
     return false;

    case 8:
      F_Pen_width = Value;
     return true;

    case 9:
     return false;

    case 10:
     return false;

    case 11:
     return false;

    case 12:
     return false;

    case 13:
     return false;

    case 14:
     return false;

  }
  return false;
}
public override bool RTTI_object_set_string(int index, String Value, int Index_in_array)
{
  switch(index)
  { 
    case 0:
     return false;

    case 1:
     return false;

    case 2:
     return false;

    case 3:
     return false;

    case 4:
     return false;

    case 5:
     return false;

    case 6:
     return false;

    case 7:
     return false;

    case 8:
     return false;

    case 9:
     return false;

    case 10:
     return false;

    case 11:
     return false;

    case 12:
     return false;

    case 13:
     return false;

    case 14:
     return false;

  }
  return false;
}
 /*
 * struct/array struc_st arc
 */
public class St_arc : AL4.Structure_any {
/// <summary>
/// Arc structure with bounding rect f_R, point f_A and flag f_Sided; New fills both references, but
/// this constructor and New_nofields leave them null.
/// </summary>
public St_arc(){
}

public static C_Canvas.St_arc NoneObj_St_arc;
public static C_Canvas.St_arc DummyObj_St_arc;


/*Ref_obj*/
public AL4.Ref_obj f_R;

/*Ref_obj*/
public AL4.Ref_obj f_A;

/*bool*/
public bool f_Sided;

/// <summary>
/// Deep copy: f_R and f_A are cloned through Structure_any.Clone, so the copy shares no rect or
/// point with the source. Both must be non-null, which New ensures.
/// </summary>
public override AL4.Ref_obj Clone()
{
  var RESULT=new C_Canvas.St_arc();
  RESULT.hard_link=new AL4.Ref_obj(RESULT,1);
  RESULT.weak_link=new AL4.Ref_obj(RESULT,1);
  RESULT.Write=RESULT;
  RESULT.f_R = ((AL4.Structure_any) f_R.Obj).Clone();
  RESULT.f_A = ((AL4.Structure_any) f_A.Obj).Clone();
  RESULT.f_Sided = f_Sided;
  return RESULT.hard_link;
}

public C_Canvas.St_arc Write {
get {
 return (C_Canvas.St_arc)write;
}
set {
write=value;
}
}

public static AL4.Ref_obj New()
 {
  var Result = new C_Canvas.St_arc();
  Result.hard_link = new AL4.Ref_obj(Result,1);
  Result.weak_link = new AL4.Ref_obj(Result,1);
  Result.Write = Result;
  Do_init_fields_simple(Result);
  Do_init_fields_not_simple(Result);
  return Result.hard_link;
 }

public static void Do_init_fields_simple(C_Canvas.St_arc Result)
 {
  Result.f_Sided = false; 
 }

public static void Do_init_fields_not_simple(C_Canvas.St_arc Result)
 {
  Result.f_R = C_Geometry.St_rect.New(); 
  Result.f_A = C_Geometry.St_point.New(); 
 }

public static AL4.Ref_obj New_nofields()
 {
  var Result = new C_Canvas.St_arc();
  Result.hard_link = new AL4.Ref_obj(Result,1);
  Result.weak_link = new AL4.Ref_obj(Result,1);
  Result.Write = Result;
  return Result.hard_link;
 }

public static Ref_obj New_owned(AL4.Ref_obj owner)
 {
   AL4.Ref_obj result=New();
   result.Obj.Owned_by(owner);
   return result;
 }

/// <summary>
/// Must run before NoneObj_St_arc or NONE_obj_instance is used. The NONE arc gets hard_link.Count
/// -1 and Is_NONE_object, and writes through its Write reach DummyObj_St_arc.
/// </summary>
public static void init_class_St_arc()
 {
  NoneObj_St_arc = (C_Canvas.St_arc)New_nofields().Obj;
  NoneObj_St_arc.hard_link.Count = -1;
  NoneObj_St_arc.Is_NONE_object=true;
  DummyObj_St_arc = (C_Canvas.St_arc)New_nofields().Obj;
  NoneObj_St_arc.write=DummyObj_St_arc;
 }
public override AL4.AL4_object NONE_base_obj()
{
 return null;
}
public override AL4.Ref_obj NONE_obj_instance()
{
 return NoneObj_St_arc.hard_link;
}
}


/// <summary>
/// Sets up links and points the dispatcher's This_obj back at the new object before the fields are
/// filled. The reference fields take other classes' NONE objects, so those must already exist.
/// </summary>
public static AL4.Ref_obj New()
 {
  var Result = new C_Canvas();
  Result.hard_link = new AL4.Ref_obj(Result,0);
  Result.weak_link = new AL4.Ref_obj(Result,1);
  Result.Write = Result;
  Result.Do.This_obj = Result.weak_link.Obj;
  Do_init_fields_simple(Result);
  Do_init_fields_not_simple(Result);
  return Result.hard_link;
 }

/// <summary>
/// All zero: no handle, colour 0, pen width 0, and code 0 for pen style, brush, units and quality,
/// which is POINTS in Names_E_units.
/// </summary>
public static void Do_init_fields_simple(C_Canvas Result)
 {
  Result.F_Handle = 0L; 
  Result.F_Printer_handle = 0L; 
  Result.F_Foreground = 0L; 
  Result.F_Background = 0L; 
  Result.F_Alpha = false; 
  Result.F_Pen_width = 0.0D; 
  Result.F_Pen_style = 0; 
  Result.F_Brush = 0; 
  Result.F_Units = 0; 
  Result.F_Quality = 0; 
 }

/// <summary>
/// Only F_Clip gets a new rect; bitmap, control and font start as shared NONE references until a
/// factory replaces them.
/// </summary>
public static void Do_init_fields_not_simple(C_Canvas Result)
 {
Result.F_Bitmap_ = C_Bitmap.NoneObj_C_Bitmap.hard_link; 
Result.F_Control_ = C_Control.NoneObj_C_Control.hard_link; 
  Result.F_Clip = C_Geometry.St_rect.New(); 
  Result.F_Font = C_Font.NoneObj_C_Font.hard_link; 
 }

/// <summary>
/// Links and dispatcher only; the reference fields stay null. init_class_C_Canvas calls it.
/// </summary>
public static AL4.Ref_obj New_nofields()
 {
  var Result = new C_Canvas();
  Result.hard_link = new AL4.Ref_obj(Result,2);
  Result.weak_link = new AL4.Ref_obj(Result,1);
  Result.Write = Result;
  Result.Do.This_obj = Result.weak_link.Obj;
  return Result.hard_link;
 }

public static Ref_obj New_owned(AL4.Ref_obj owner)
 {
   AL4.Ref_obj result=New();
   result.Obj.Owned_by(owner);
   return result;
 }

/// <summary>
/// Afterwards the NONE and dummy canvases both dispatch to Noneclass_C_Canvas, so drawing calls on
/// an empty canvas reference have no effect.
/// </summary>
public static void init_class_C_Canvas()
 {
  NoneObj_C_Canvas = (C_Canvas)New_nofields().Obj;
  NoneObj_C_Canvas.hard_link.Count = -1;
  NoneObj_C_Canvas.Is_NONE_object=true;
  DummyObj_C_Canvas = (C_Canvas)New_nofields().Obj;
  NoneObj_C_Canvas.write=DummyObj_C_Canvas;
  NoneObj_C_Canvas.DO=new Noneclass_C_Canvas( NoneObj_C_Canvas);
  DummyObj_C_Canvas.DO=new Noneclass_C_Canvas( DummyObj_C_Canvas);
 }
public override AL4.AL4_object NONE_base_obj()
{
 return null;
}
public override AL4.Ref_obj NONE_obj_instance()
{
 return NoneObj_C_Canvas.hard_link;
}

public Methods_C_Canvas Do {
    get {
        return (Methods_C_Canvas)DO;
    }
}



public static byte M_RGBA_order(){
      byte Result=0;
      Result=C_AL4_drawing.M_Get_rgba_order();
      return Result;
}



/// <summary>
/// Packs R into bits 0-7, G into 8-15 and B into 16-23, each first passed through Safe_rest with
/// 256. It then ORs in -16777216, which is 0xFF000000 sign-extended and so sets every bit from 24
/// up: full alpha, and a negative long. R=255, G=B=0 packs to 255, then becomes -16776961.
/// </summary>
public static long M_RGB(long X_R,long X_G,long X_B){
      long Result=0L;
      Result=AL4_system.Safe_rest(X_R,256L)+(AL4_system.Safe_rest(X_G,256L)<<8)+(AL4_system.Safe_rest(X_B,256L)<<16);
      Result|=-16777216L;
      return Result;
}



/// <summary>
/// X_A is a fraction: 0.5 gives trunc(127.5)=127, shifted into bits 24-31 as 2130706432. X_C keeps
/// only its low 24 bits, R, G and B, so its old alpha is replaced.
/// </summary>
public static long M_Replace_alpha(long X_C,double X_A){
      long Result=0L;
      long Alpha=0L;
      long Mask=0L;
      Alpha=(long)Math.Truncate(X_A*255.0D);
      Mask=(Alpha<<24)&-16777216L;
      Result=(X_C&16777215L)|Mask;
      return Result;
}



public static long M_System_color(byte X_System){
      long Result=0L;
      Result=C_AL4_drawing.M_Get_system_color(X_System);
      return Result;
}



/// <summary>
/// Averages two colours channel by channel. The 0xFEFEFE mask clears the low bit of R, G and B, so
/// each channel's sum, at most 508, spills only into the neighbour's cleared bit, and the
/// ShiftRight by 1 brings it back; 128 and 64 give 96. Odd values lose 1, so 255 and 0 give 127.
/// The alpha bytes are summed and shifted left 23, which halves them into bit 24 and up.
/// </summary>
public static long M_Mix(long X_C1,long X_C2){
      long Result=0L;
      Result=AL4_system.ShiftRight((X_C1&16711422L)+(X_C2&16711422L),1)|(((AL4_system.ShiftRight(X_C1,24)+AL4_system.ShiftRight(X_C2,24))<<23)&-16777216L);
      return Result;
}



/// <summary>
/// X_Percents is the share of X_C1. R, G, B and alpha are each blended as (c1*P + c2*(100-P)) / 100
/// with Safe_div_int, then repacked. R1=200, R2=100, P=25 gives (5000+7500)/100 = 125.
/// </summary>
public static long M_Mix_percents(long X_C1,long X_C2,long X_Percents){
      long Result=0L;
      long R1=0L;
      long R2=0L;
      long G1=0L;
      long G2=0L;
      long B1=0L;
      long B2=0L;
      long A1=0L;
      long A2=0L;
      R1=AL4_system.ShiftRight(X_C1&255L,0);
      R2=AL4_system.ShiftRight(X_C2&255L,0);
      R1=AL4_system.Safe_div_int(R1*X_Percents+R2*(100L-X_Percents),100L);
      G1=AL4_system.ShiftRight(X_C1&65280L,8);
      G2=AL4_system.ShiftRight(X_C2&65280L,8);
      G1=AL4_system.Safe_div_int(G1*X_Percents+G2*(100L-X_Percents),100L);
      B1=AL4_system.ShiftRight(X_C1&16711680L,16);
      B2=AL4_system.ShiftRight(X_C2&16711680L,16);
      B1=AL4_system.Safe_div_int(B1*X_Percents+B2*(100L-X_Percents),100L);
      A1=AL4_system.ShiftRight(X_C1&-16777216L,24);
      A2=AL4_system.ShiftRight(X_C2&-16777216L,24);
      A1=AL4_system.Safe_div_int(A1*X_Percents+A2*(100L-X_Percents),100L);
      Result=R1|(G1<<8)|(B1<<16)|(A1<<24);
      return Result;
}



/// <summary>
/// Converts in two steps: to points (72 per inch), then to X_Dest, so 5.08 cm becomes 144 points,
/// then 2 inches. Pixel input is truncated to whole pixels, and pixel output is a whole number.
/// Equal codes return X_Value unchanged; an unknown source code leaves Points 0, and an unknown
/// destination leaves the result 0.
/// </summary>
public static double M_Units_convert(byte X_Dest,byte X_Source,double X_Value){
      double Result=0.0D;
      double Points=0.0D;
      if (X_Dest==X_Source){
      Result=X_Value;
      return Result;
      }
      switch (X_Source){
      case 0:
      Points=X_Value;
      break;
      case 1:
      Points=M_Pixels_to_points(X_Value);
      break;
      case 2:
      Points=X_Value*72.0D;
      break;
      case 3:
      Points=AL4_system.Safe_div(X_Value,2.54)*72.0D;
      break;
      }
      switch (X_Dest){
      case 0:
      Result=Points;
      break;
      case 1:
      Result=M_Points_to_pixels(Points);
      break;
      case 2:
      Result=AL4_system.Safe_div(Points,72.0D);
      break;
      case 3:
      Result=AL4_system.Safe_div(Points,72.0D)*2.54;
      break;
      }
      return Result;
}



public static long M_Points_to_pixels(double X_P){
      long Result=0L;
      Result=C_AL4_form.M_Points(X_P);
      return Result;
}



public static double M_Pixels_to_points(double X_P){
      double Result=0.0D;
      long Pixels=0L;
      Pixels=(long)Math.Truncate(X_P);
      Result=C_AL4_form.M_Pixels(Pixels);
      return Result;
}



/// <summary>
/// Targets bitmap X_B, with the control set to NONE. Both links are assigned weakly through write,
/// and CONSTRUCT is called only after the target is in place.
/// </summary>
public static AL4.Ref_obj M_New_canvas(AL4.Ref_obj X_B){
      AL4.Ref_obj Result=NoneObj_C_Canvas.hard_link;
      Object_assign_hard(ref Result,New().Obj);
      Object_assign_weak(ref ((C_Canvas)Result.Obj.write).F_Bitmap_,X_B.Obj);
      Object_assign_weak(ref ((C_Canvas)Result.Obj.write).F_Control_,C_Control.NoneObj_C_Control.hard_link.Obj);
      ((C_Canvas)Result.Obj).Do.CONSTRUCT();
      return Result;
}



/// <summary>
/// Same steps as M_New_canvas, but the target is control X_C and the bitmap is NONE.
/// </summary>
public static AL4.Ref_obj M_New_paint_canvas(AL4.Ref_obj X_C){
      AL4.Ref_obj Result=NoneObj_C_Canvas.hard_link;
      Object_assign_hard(ref Result,New().Obj);
      Object_assign_weak(ref ((C_Canvas)Result.Obj.write).F_Bitmap_,C_Bitmap.NoneObj_C_Bitmap.hard_link.Obj);
      Object_assign_weak(ref ((C_Canvas)Result.Obj.write).F_Control_,X_C.Obj);
      ((C_Canvas)Result.Obj).Do.CONSTRUCT();
      return Result;
}



/// <summary>
/// Bitmap and control are both NONE; the printer handle X_H is stored before CONSTRUCT.
/// </summary>
public static AL4.Ref_obj M_New_print_canvas(long X_H){
      AL4.Ref_obj Result=NoneObj_C_Canvas.hard_link;
      Object_assign_hard(ref Result,New().Obj);
      Object_assign_weak(ref ((C_Canvas)Result.Obj.write).F_Bitmap_,C_Bitmap.NoneObj_C_Bitmap.hard_link.Obj);
      Object_assign_weak(ref ((C_Canvas)Result.Obj.write).F_Control_,C_Control.NoneObj_C_Control.hard_link.Obj);
      ((C_Canvas)Result.Obj.write).F_Printer_handle=X_H;
      ((C_Canvas)Result.Obj).Do.CONSTRUCT();
      return Result;
}

}//class C_Canvas

/// <summary>
/// Dispatcher for the NONE and dummy canvases: each drawing override does nothing, and M_Measure
/// returns the shared NONE rectangle, so no new object is made.
/// </summary>
public class Noneclass_C_Canvas : Methods_C_Canvas
{
 public Noneclass_C_Canvas(C_Canvas obj_this):base(obj_this)
 {
 }



public override void Erase(){
}



public override void M_Set_font(AL4.Ref_obj X_F){
}



public override AL4.Ref_obj M_Measure(string X_S){
      return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
}



public override void M_Erase(){
}



public override void M_Rect(AL4.Ref_obj X_R){
}



public override void M_Rect_id(AL4.Ref_obj X_R,string X_Id){
}



public override void M_Line(AL4.Ref_obj X_P1,AL4.Ref_obj X_P2){
}



public override void M_Ellipse(AL4.Ref_obj X_R){
}



public override void M_Arc(AL4.Ref_obj X_R,AL4.Ref_obj X_A,bool X_Sided){
}



public override void M_Poly(AL4.ArrayObjHard X_P,bool X_Closed){
}



public override void M_Text(AL4.Ref_obj X_Point,string X_Text){
}



public override void M_Reset_transform(){
}



public override void M_Offset(double X_Dx,double X_Dy){
}



public override void M_Offset_pt(AL4.Ref_obj X_P){
}



public override void M_Offset_neg(AL4.Ref_obj X_P){
}



public override void M_Rotate(double X_Angle){
}



public override void M_Scale(double X_X_scale,double X_Y_scale){
}



public override void M_End_paint(){
}



public override void M_Copy_rect(AL4.Ref_obj X_Dest,AL4.Ref_obj X_From,AL4.Ref_obj X_Source){
}
}
}//namespace AL4_project
