/*
 * Holds the state for decoding one block of GIF LZW image data, plus the type tables the AL4
 * object system uses to name, describe and set its fields by index. Callers use the static
 * M_Decode_gif_data. It checks the initial code size, builds a new instance and derives the code
 * width, read mask and padded row length. It then attaches the input stream, runs CONSTRUCT and
 * the instance method M_decode_gif_data1, and returns the link that method produces.
 * init_class_C_Lzw creates the none and dummy instances, whose calls go to Noneclass_C_Lzw, and it
 * must run before M_Decode_gif_data reads NoneObj_C_Lzw.
 */
using AL4;
using System;
using System.Windows.Forms;
using System.Drawing;
using AL4_project;

namespace AL4_project {
/// <summary>
/// The factories New, New_nofields and New_owned set up the hard and weak links; the public
/// constructor on its own only creates the method holder.
/// </summary>
public class C_Lzw : AL4_object {
  public static int First_localize_item_C_Lzw;
  public static C_Lzw NoneObj_C_Lzw;
  public static C_Lzw DummyObj_C_Lzw;
  /// <summary>
  /// The input stream being decoded; it starts as the shared none memory-stream link and
  /// M_Decode_gif_data replaces it with the caller's stream.
  /// </summary>
  public Ref_obj F_In;
  /// <summary>
  /// Read position and length in the input; the RTTI tables mark these two and read_count as
  /// private.
  /// </summary>
  public Int64 F_in_pos;
  public Int64 F_in_size;
  public Ref_obj F_Out;
  /// <summary>
  /// The caller's initial LZW code size; M_Decode_gif_data only accepts values 2 to 9.
  /// </summary>
  public Int64 F_Min_code_size;
  public Int64 F_Inx;
  public Int64 F_Size;
  /// <summary>
  /// Allocated with 260 bytes in Do_init_fields_not_simple; RTTI reports its length from
  /// F_Buf.Count.
  /// </summary>
  public FixAByte F_Buf;
  /// <summary>
  /// Starts one bit wider than Min_code_size, so 8 gives 9.
  /// </summary>
  public Int64 F_Code_size;
  /// <summary>
  /// Low-bit mask matching Code_size: for Code_size 9 it is (1 &lt;&lt; 9) - 1 = 511.
  /// </summary>
  public Int64 F_Read_mask;
  public Int64 F_W;
  public Int64 F_H;
  public Int64 F_X;
  public Int64 F_Y;
  public Int64 F_Bpp;
  public Boolean F_Interlace;
  public Int64 F_Pass;
  /// <summary>
  /// Row length in bytes, rounded up to a multiple of 4; M_Decode_gif_data computes it.
  /// </summary>
  public Int64 F_Line_ident;
  public Int64 F_Curr_line_data;
  public Boolean F_Corrupted;
  public Int64 F_read_count;
  /// <summary>
  /// Static table given a single entry in the static constructor; RTTI index 21 reports its Count.
  /// </summary>
  public static FixAStr DATA;

public override Int32 RTTI_object_type() { return AL4_type.RTTI_of_C_Lzw; }
/// <summary>
/// Must equal the number of indices the switches below handle, 0 to 21; the name, info and setter
/// tables all use the same index order.
/// </summary>
public override Int32 RTTI_object_field_count() { return 22; }
/// <summary>
/// Maps each field index to the field's name without the F_ prefix; an index outside 0..21 gives an
/// empty string.
/// </summary>
public override String RTTI_object_field_name(Int32 index)
  {
  switch (index)  {
    case 0:  return "In";
    case 1:  return "in_pos";
    case 2:  return "in_size";
    case 3:  return "Out";
    case 4:  return "Min_code_size";
    case 5:  return "Inx";
    case 6:  return "Size";
    case 7:  return "Buf";
    case 8:  return "Code_size";
    case 9:  return "Read_mask";
    case 10:  return "W";
    case 11:  return "H";
    case 12:  return "X";
    case 13:  return "Y";
    case 14:  return "Bpp";
    case 15:  return "Interlace";
    case 16:  return "Pass";
    case 17:  return "Line_ident";
    case 18:  return "Curr_line_data";
    case 19:  return "Corrupted";
    case 20:  return "read_count";
    case 21:  return "DATA";
  }
  return "";
  }
/// <summary>
/// For a field index, What selects a property: 0 is the type code, 1 is value or array kind, 2 is
/// const-ness or the fixed-array flag, 3 is visibility, and 4 is the array dimension or, for Buf
/// and DATA, their element count. An unknown index or What falls through to 0.
/// </summary>
public override Int32 RTTI_object_info_field(Int32 index, Int32 What)
  {
  switch (index)  {
    // value of type: C_Memory_stream_contig: In		
    case 0: { switch (What)  {
       case 0: return (Int32)AL4_type.RTTI_of_C_Memory_stream_contig;
       case 1: return (Int32)AL4_type.Is_value;
       case 2: return (Int32)AL4_type.Is_not_const;
       case 3: return (Int32)AL4_type.Is_public;
       case 4: return (Int32)AL4_type.Array_dimension; } break; }
    // value of type:   Int64: in_pos		
    case 1: { switch (What)  {
       case 0: return (Int32)AL4_type.Is_int64;
       case 1: return (Int32)AL4_type.Is_value;
       case 2: return (Int32)AL4_type.Is_not_const;
       case 3: return (Int32)AL4_type.Is_private;
       case 4: return (Int32)AL4_type.Array_dimension; } break; }
    // value of type:   Int64: in_size		
    case 2: { switch (What)  {
       case 0: return (Int32)AL4_type.Is_int64;
       case 1: return (Int32)AL4_type.Is_value;
       case 2: return (Int32)AL4_type.Is_not_const;
       case 3: return (Int32)AL4_type.Is_private;
       case 4: return (Int32)AL4_type.Array_dimension; } break; }
    // value of type: C_Memory_stream_contig: Out		
    case 3: { switch (What)  {
       case 0: return (Int32)AL4_type.RTTI_of_C_Memory_stream_contig;
       case 1: return (Int32)AL4_type.Is_value;
       case 2: return (Int32)AL4_type.Is_not_const;
       case 3: return (Int32)AL4_type.Is_public;
       case 4: return (Int32)AL4_type.Array_dimension; } break; }
    // value of type:   Int64: Min_code_size		
    case 4: { switch (What)  {
       case 0: return (Int32)AL4_type.Is_int64;
       case 1: return (Int32)AL4_type.Is_value;
       case 2: return (Int32)AL4_type.Is_not_const;
       case 3: return (Int32)AL4_type.Is_public;
       case 4: return (Int32)AL4_type.Array_dimension; } break; }
    // value of type:   Int64: Inx		
    case 5: { switch (What)  {
       case 0: return (Int32)AL4_type.Is_int64;
       case 1: return (Int32)AL4_type.Is_value;
       case 2: return (Int32)AL4_type.Is_not_const;
       case 3: return (Int32)AL4_type.Is_public;
       case 4: return (Int32)AL4_type.Array_dimension; } break; }
    // value of type:   Int64: Size		
    case 6: { switch (What)  {
       case 0: return (Int32)AL4_type.Is_int64;
       case 1: return (Int32)AL4_type.Is_value;
       case 2: return (Int32)AL4_type.Is_not_const;
       case 3: return (Int32)AL4_type.Is_public;
       case 4: return (Int32)AL4_type.Array_dimension; } break; }
    // field of type:   Buf		
    case 7: { switch (What)  {
       case 0: return (Int32)AL4_type.RTTI_of_FixAByte;
       case 1: return (Int32)AL4_type.Is_array;
       case 2: return (Int32)AL4_type.Is_fixed_array;
       case 3: return (Int32)AL4_type.Is_public;
       // Reads the live buffer, so F_Buf must already be allocated when this entry is queried.
       case 4: return F_Buf.Count; } break; }
    // value of type:   Int64: Code_size		
    case 8: { switch (What)  {
       case 0: return (Int32)AL4_type.Is_int64;
       case 1: return (Int32)AL4_type.Is_value;
       case 2: return (Int32)AL4_type.Is_not_const;
       case 3: return (Int32)AL4_type.Is_public;
       case 4: return (Int32)AL4_type.Array_dimension; } break; }
    // value of type:   Int64: Read_mask		
    case 9: { switch (What)  {
       case 0: return (Int32)AL4_type.Is_int64;
       case 1: return (Int32)AL4_type.Is_value;
       case 2: return (Int32)AL4_type.Is_not_const;
       case 3: return (Int32)AL4_type.Is_public;
       case 4: return (Int32)AL4_type.Array_dimension; } break; }
    // value of type:   Int64: W		
    case 10: { switch (What)  {
       case 0: return (Int32)AL4_type.Is_int64;
       case 1: return (Int32)AL4_type.Is_value;
       case 2: return (Int32)AL4_type.Is_not_const;
       case 3: return (Int32)AL4_type.Is_public;
       case 4: return (Int32)AL4_type.Array_dimension; } break; }
    // value of type:   Int64: H		
    case 11: { switch (What)  {
       case 0: return (Int32)AL4_type.Is_int64;
       case 1: return (Int32)AL4_type.Is_value;
       case 2: return (Int32)AL4_type.Is_not_const;
       case 3: return (Int32)AL4_type.Is_public;
       case 4: return (Int32)AL4_type.Array_dimension; } break; }
    // value of type:   Int64: X		
    case 12: { switch (What)  {
       case 0: return (Int32)AL4_type.Is_int64;
       case 1: return (Int32)AL4_type.Is_value;
       case 2: return (Int32)AL4_type.Is_not_const;
       case 3: return (Int32)AL4_type.Is_public;
       case 4: return (Int32)AL4_type.Array_dimension; } break; }
    // value of type:   Int64: Y		
    case 13: { switch (What)  {
       case 0: return (Int32)AL4_type.Is_int64;
       case 1: return (Int32)AL4_type.Is_value;
       case 2: return (Int32)AL4_type.Is_not_const;
       case 3: return (Int32)AL4_type.Is_public;
       case 4: return (Int32)AL4_type.Array_dimension; } break; }
    // value of type:   Int64: Bpp		
    case 14: { switch (What)  {
       case 0: return (Int32)AL4_type.Is_int64;
       case 1: return (Int32)AL4_type.Is_value;
       case 2: return (Int32)AL4_type.Is_not_const;
       case 3: return (Int32)AL4_type.Is_public;
       case 4: return (Int32)AL4_type.Array_dimension; } break; }
    // value of type: Boolean: Interlace		
    case 15: { switch (What)  {
       case 0: return (Int32)AL4_type.RTTI_of_Boolean;
       case 1: return (Int32)AL4_type.Is_value;
       case 2: return (Int32)AL4_type.Is_not_const;
       case 3: return (Int32)AL4_type.Is_public;
       case 4: return (Int32)AL4_type.Array_dimension; } break; }
    // value of type:   Int64: Pass		
    case 16: { switch (What)  {
       case 0: return (Int32)AL4_type.Is_int64;
       case 1: return (Int32)AL4_type.Is_value;
       case 2: return (Int32)AL4_type.Is_not_const;
       case 3: return (Int32)AL4_type.Is_public;
       case 4: return (Int32)AL4_type.Array_dimension; } break; }
    // value of type:   Int64: Line_ident		
    case 17: { switch (What)  {
       case 0: return (Int32)AL4_type.Is_int64;
       case 1: return (Int32)AL4_type.Is_value;
       case 2: return (Int32)AL4_type.Is_not_const;
       case 3: return (Int32)AL4_type.Is_public;
       case 4: return (Int32)AL4_type.Array_dimension; } break; }
    // value of type:   Int64: Curr_line_data		
    case 18: { switch (What)  {
       case 0: return (Int32)AL4_type.Is_int64;
       case 1: return (Int32)AL4_type.Is_value;
       case 2: return (Int32)AL4_type.Is_not_const;
       case 3: return (Int32)AL4_type.Is_public;
       case 4: return (Int32)AL4_type.Array_dimension; } break; }
    // value of type: Boolean: Corrupted		
    case 19: { switch (What)  {
       case 0: return (Int32)AL4_type.RTTI_of_Boolean;
       case 1: return (Int32)AL4_type.Is_value;
       case 2: return (Int32)AL4_type.Is_not_const;
       case 3: return (Int32)AL4_type.Is_public;
       case 4: return (Int32)AL4_type.Array_dimension; } break; }
    // value of type:   Int64: read_count		
    case 20: { switch (What)  {
       case 0: return (Int32)AL4_type.Is_int64;
       case 1: return (Int32)AL4_type.Is_value;
       case 2: return (Int32)AL4_type.Is_not_const;
       case 3: return (Int32)AL4_type.Is_private;
       case 4: return (Int32)AL4_type.Array_dimension; } break; }
    // field of type:   DATA		
    case 21: { switch (What)  {
       case 0: return (Int32)AL4_type.RTTI_of_FixAStr;
       case 1: return (Int32)AL4_type.Is_array;
       case 2: return (Int32)AL4_type.Is_fixed_array;
       case 3: return (Int32)AL4_type.Is_public;
       case 4: return DATA.Count; } break; }
  }
  return 0;
  }
/// <summary>
/// No field is a string, so every index returns an empty string.
/// </summary>
public override String RTTI_object_get_string(Int32 index, Int32 Index_in_array)
  {
  switch (index)  {
    case 0:  return "";
    case 1:  return "";
    case 2:  return "";
    case 3:  return "";
    case 4:  return "";
    case 5:  return "";
    case 6:  return "";
    case 7:  return "";
    case 8:  return "";
    case 9:  return "";
    case 10:  return "";
    case 11:  return "";
    case 12:  return "";
    case 13:  return "";
    case 14:  return "";
    case 15:  return "";
    case 16:  return "";
    case 17:  return "";
    case 18:  return "";
    case 19:  return "";
    case 20:  return "";
    case 21:  return "";
  }
  return "";
  }
/// <summary>
/// Only the two Boolean fields, Interlace (15) and Corrupted (19), accept a value; every other
/// index returns false, so the caller can tell that nothing was written.
/// </summary>
public override Boolean RTTI_object_set_bool(Int32 index, Boolean Value, Int32 Index_in_array)
  {
  switch (index)  {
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
    case 14: return false;
    case 15: F_Interlace = Value; return true;
    case 16: return false;
    case 17: return false;
    case 18: return false;
    case 19: F_Corrupted = Value; return true;
    case 20: return false;
    case 21: return false;
  }
  return false;
  }
/// <summary>
/// Writes the Int64 fields and returns true; the stream links (0, 3), the arrays (7, 21) and the
/// Booleans (15, 19) return false. Index_in_array is not used.
/// </summary>
public override Boolean RTTI_object_set_int(Int32 index, Int64 Value, Int32 Index_in_array)
  {
  switch (index)  {
    case 0: return false;
    case 1: F_in_pos = Value; return true;
    case 2: F_in_size = Value; return true;
    case 3: return false;
    case 4: F_Min_code_size = Value; return true;
    case 5: F_Inx = Value; return true;
    case 6: F_Size = Value; return true;
    case 7: return false;
    case 8: F_Code_size = Value; return true;
    case 9: F_Read_mask = Value; return true;
    case 10: F_W = Value; return true;
    case 11: F_H = Value; return true;
    case 12: F_X = Value; return true;
    case 13: F_Y = Value; return true;
    case 14: F_Bpp = Value; return true;
    case 15: return false;
    case 16: F_Pass = Value; return true;
    case 17: F_Line_ident = Value; return true;
    case 18: F_Curr_line_data = Value; return true;
    case 19: return false;
    case 20: F_read_count = Value; return true;
    case 21: return false;
  }
  return false;
  }
/// <summary>
/// No field holds a Double, so every index is refused.
/// </summary>
public override Boolean RTTI_object_set_real(Int32 index, Double Value, Int32 Index_in_array)
  {
  switch (index)  {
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
    case 14: return false;
    case 15: return false;
    case 16: return false;
    case 17: return false;
    case 18: return false;
    case 19: return false;
    case 20: return false;
    case 21: return false;
  }
  return false;
  }
/// <summary>
/// No field holds a string, so every index is refused.
/// </summary>
public override Boolean RTTI_object_set_string(Int32 index, String Value, Int32 Index_in_array)
  {
  switch (index)  {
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
    case 14: return false;
    case 15: return false;
    case 16: return false;
    case 17: return false;
    case 18: return false;
    case 19: return false;
    case 20: return false;
    case 21: return false;
  }
  return false;
  }
/// <summary>
/// Typed view of the inherited write reference; New points it at the object itself, and
/// init_class_C_Lzw points the none object's write at the dummy object.
/// </summary>
public new C_Lzw Write
  {
  get { return (C_Lzw) write; }
  set { write = value; }
  }
/// <summary>
/// Creates the hard and weak links, points write at the object itself and binds the method holder
/// to the object behind the weak link. It then sets the plain fields before the reference fields
/// and returns the hard link.
/// </summary>
public static Ref_obj New()
  {
  C_Lzw Result = new C_Lzw();
  Result.hard_link = new Ref_obj(Result, 0);
  Result.weak_link = new Ref_obj(Result, 1);
  Result.Write = Result;
  Result.Do.This_obj = Result.weak_link.Obj;
  Do_init_fields_simple(Result);
  Do_init_fields_not_simple(Result);
  return Result.hard_link;
  }//New


/// <summary>
/// Sets every number to zero and both flags to false; the stream links and the buffer are set in
/// Do_init_fields_not_simple.
/// </summary>
public static void Do_init_fields_simple(C_Lzw Result)
  {
  Result.F_in_pos = 0;
  Result.F_in_size = 0;
  Result.F_Min_code_size = 0;
  Result.F_Inx = 0;
  Result.F_Size = 0;
  Result.F_Code_size = 0;
  Result.F_Read_mask = 0;
  Result.F_W = 0;
  Result.F_H = 0;
  Result.F_X = 0;
  Result.F_Y = 0;
  Result.F_Bpp = 0;
  Result.F_Interlace = false;
  Result.F_Pass = 0;
  Result.F_Line_ident = 0;
  Result.F_Curr_line_data = 0;
  Result.F_Corrupted = false;
  Result.F_read_count = 0;
  }//Do_init_fields_simple
/// <summary>
/// Points In and Out at the shared none memory-stream object instead of leaving them null, and
/// allocates the 260-byte buffer.
/// </summary>
public static void Do_init_fields_not_simple(C_Lzw Result)
  {
  Result.F_In = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;
  Result.F_Out = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;
  Result.F_Buf = new FixAByte(260);
  }//Do_init_fields_not_simple
/// <summary>
/// Same link setup as New, but with a different first Ref_obj argument and no field setup, so In,
/// Out and Buf stay null; init_class_C_Lzw builds the none and dummy objects with it.
/// </summary>
public static Ref_obj New_nofields()
  {
  C_Lzw Result = new C_Lzw();
  Result.hard_link = new Ref_obj(Result, 2);
  Result.weak_link = new Ref_obj(Result, 1);
  Result.Write = Result;
  Result.Do.This_obj = Result.weak_link.Obj;
  return Result.hard_link;
  }//New_nofields
/// <summary>
/// Builds the object through New, then passes it to owner through Owned_by.
/// </summary>
public static Ref_obj New_owned(Ref_obj owner)
  {
  Ref_obj Result = C_Lzw.New();
  Result.Obj.Owned_by(owner);
  return Result;
  }//New_owned
/// <summary>
/// Must run before anything reads NoneObj_C_Lzw or DummyObj_C_Lzw, M_Decode_gif_data included. The
/// none object gets a hard-link count of -1 and the NONE flag, and its write goes to the dummy
/// object. Both objects get Noneclass_C_Lzw as their method holder.
/// </summary>
public static void init_class_C_Lzw()
  {
  NoneObj_C_Lzw = (C_Lzw) New_nofields().Obj;
  NoneObj_C_Lzw.hard_link.Count = -1;
  NoneObj_C_Lzw.Is_NONE_object = true;
  DummyObj_C_Lzw = (C_Lzw) New_nofields().Obj;
  NoneObj_C_Lzw.write = DummyObj_C_Lzw;
  NoneObj_C_Lzw.DO = new Noneclass_C_Lzw(NoneObj_C_Lzw);
  DummyObj_C_Lzw.DO = new Noneclass_C_Lzw(DummyObj_C_Lzw);
  }
public override AL4_object NONE_base_obj() { return null;  }
/// <summary>
/// Lets generic code find the shared none instance of this class.
/// </summary>
public override Ref_obj NONE_obj_instance() { return C_Lzw.NoneObj_C_Lzw.hard_link; }

/// <summary>
/// DO is typed as the base holder; this cast exposes the C_Lzw methods, which on the none and dummy
/// objects are the Noneclass_C_Lzw overrides.
/// </summary>
public new Methods_C_Lzw Do {get {return (Methods_C_Lzw)DO;} }

public C_Lzw() { DO = new Methods_C_Lzw(this);}
/// <summary>
/// Returns the none memory-stream link when X_Initial_code_size is outside 2..9; otherwise it
/// returns the link that M_decode_gif_data1 produces on a newly configured decoder.
/// </summary>
public static Ref_obj M_Decode_gif_data(Ref_obj X_In, Int64 X_Width, Int64 X_Height, Int64 X_Bpp, Boolean X_Interlace, Int64 X_Initial_code_size)
  {
  Ref_obj Result = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;
  Int64 v_min = 0;
  // Starts as the none object so that the finally block has a link to release even on the early
  // return.
  Ref_obj v_l = C_Lzw.NoneObj_C_Lzw.hard_link;
  try  {
    v_min = X_Initial_code_size;
    if (v_min < 2 || v_min > 9) { return Result; }
    // The fields are set through write, which New points at the object itself. Code_size is min +
    // 1 and Read_mask is (1 << Code_size) - 1, so min 8 gives 9 and 511. Line_ident rounds W * Bpp
    // bits up to whole 32-bit words and turns them into bytes: W 10 and Bpp 8 give (80 + 31) / 32
    // = 3 words, which is 12 bytes.
    AL4_object.Object_assign_hard(ref v_l,  C_Lzw.New().Obj);
    ((C_Lzw)v_l.Obj.write).F_Min_code_size = v_min;
    ((C_Lzw)v_l.Obj.write).F_Code_size = v_min + 1;
    ((C_Lzw)v_l.Obj.write).F_Read_mask = (1 << (Int32)(v_min + 1)) - 1;
    ((C_Lzw)v_l.Obj.write).F_W = X_Width;
    ((C_Lzw)v_l.Obj.write).F_H = X_Height;
    ((C_Lzw)v_l.Obj.write).F_Bpp = X_Bpp;
    ((C_Lzw)v_l.Obj.write).F_Interlace = X_Interlace;
    ((C_Lzw)v_l.Obj.write).F_Line_ident = AL4_system.Safe_div_int(X_Width * X_Bpp + 31, 32) * 4;
    // Takes a hard reference to the caller's input stream for F_In; CONSTRUCT then runs before
    // decoding.
    AL4_object.Object_assign_hard(ref ((C_Lzw)v_l.Obj.write).F_In, X_In.Obj);
    ((C_Lzw)v_l.Obj).Do.CONSTRUCT();
    // Object_assign_hard holds the decoded link in Result, and Ref_dec_hard then drops that local
    // hold before the link is returned.
    AL4_object.Object_assign_hard(ref Result,  ((C_Lzw)v_l.Obj).Do.M_decode_gif_data1().Obj);
    Result.Ref_dec_hard();
    return Result;
    }
  finally  {
    // Releases the decoder on every way out, including the early return and any exception; the
    // returned link is held separately.
    v_l.Ref_dec_hard();
    }
  }//M_Decode_gif_data

/// <summary>
/// Sets First_localize_item_C_Lzw to 0 and gives DATA its single entry.
/// </summary>
static C_Lzw()
  {
  First_localize_item_C_Lzw = 0;
  DATA = new FixAStr(new String[] { "" });
  }//static
}//C_Lzw
}//namespace
