/*
 * Method holder for the none and dummy C_Lzw objects: every override does nothing or returns a
 * neutral value, such as zero or the shared none memory-stream link. Decoding through them
 * therefore produces no output.
 */
using AL4;
using System;
using System.Windows.Forms;
using AL4_project;

namespace AL4_project {
public class Noneclass_C_Lzw : Methods_C_Lzw {
#region constructor
public Noneclass_C_Lzw(C_Lzw obj_this) : base(obj_this) {}
#endregion
public override void Erase()
  {
  }//Erase
public override Ref_obj M_decode_gif_data1()
  {
  return C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;
  }//M_decode_gif_data1
public override Byte M_read_byte()
  {
  return (Byte)0;
  }//M_read_byte
public override Int64 M_read_code()
  {
  return 0;
  }//M_read_code
public override void M_output(Int64 X_Value)
  {
  }//M_output
public override Int64 M_interlace_step(Int64 X_Y_prev)
  {
  return 0;
  }//M_interlace_step
}//class
}//namespace
