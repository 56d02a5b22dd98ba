/*
 * Decodes GIF-style LZW image data from the F_In memory stream into a new, row-padded pixel buffer
 * stored in F_Out. M_decode_gif_data1 drives the loop: it pulls variable-width codes through
 * M_read_code and passes each decoded pixel to M_output. M_read_code refills a small bit buffer by
 * calling M_read_byte for length-prefixed blocks. M_output packs pixels at 1, 4 or 8 bits each and
 * moves to the next row, using M_interlace_step when F_Interlace is set. All of them share the
 * object's fields for input position, bit cursor, code width, read mask and current row and
 * column, so the decode state lives on the object rather than in locals.
 */
using AL4;

namespace AL4_project
{
  public class Methods_C_Lzw : Methods_AL4_object
  {
    /// <summary>
    /// Falls back to the class's NoneObj instance when no object is attached, so this property
    /// never returns null.
    /// </summary>
    public new C_Lzw THIS
    {
      get
      {
        return This_obj == null ? (C_Lzw) C_Lzw.NoneObj_C_Lzw : (C_Lzw) (object) This_obj;
      }
    }

    public Methods_C_Lzw(C_Lzw obj_this)
    {
      this.This_obj = obj_this;
    }

    public Methods_C_Lzw()
    {
    }

    /// <summary>
    /// Builds the output stream, then decodes codes until end-of-information, the input runs out or
    /// the last image row is passed. It marks F_Corrupted on bad code sizes, a runaway string chain
    /// or input that ends before an end code. The output is returned rewound to its start,
    /// including on the early corrupted return.
    /// </summary>
    public virtual AL4.Ref_obj M_decode_gif_data1()
    {
      AL4.Ref_obj xOut = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;
      Ref_obj xIn_pos = C_Long_int.St_long.New();
      Ref_obj xSize = C_Long_int.St_long.New();
      long xPos = 0L;
      long xY = 0L;
      long xX = 0L;
      bool xEmpty = false;
      DynAInt xTable_x = new DynAInt();
      DynAInt xTable_y = new DynAInt();
      DynAInt xRo = new DynAInt();
      long xCode_mask = 0L;
      long xCc = 0L;
      long xEoi_code = 0L;
      long xFree = 0L;
      long xThis_free = 0L;
      long xMax_code = 0L;
      long xCode = 0L;
      long xOut_code = 0L;
      long xOla = 0L;
      long xC = 0L;
      long xOut1 = 0L;
      long xI = 0L;
      long xJ = 0L;
      long xJ2 = 0L;
      long xI2 = 0L;
      bool xAborted = false;
      Ref_obj xSpare_1 = C_Long_int.St_long.New();
      Ref_obj xSpare_2 = C_Long_int.St_long.New();
      try
      {
        AL4_object.Object_assign_hard(ref xIn_pos, ((C_Memory_stream_contig) ((C_Lzw) THIS.hard_link.Obj).F_In.Obj).Do.M_Position().Obj);
        xIn_pos.Ref_dec_hard();
        ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_in_pos = C_Long_int.M_To_int(xIn_pos);
        AL4_object.Object_assign_hard(ref xSize, ((C_Memory_stream_contig) ((C_Lzw) THIS.hard_link.Obj).F_In.Obj).Do.M_Size().Obj);
        xSize.Ref_dec_hard();
        ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_in_size = C_Long_int.M_To_int(xSize);
        AL4_object.Object_assign_hard(ref xOut, C_Memory_stream_contig.New().Obj);
        AL4_object.Object_assign_hard(ref ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_Out, xOut.Obj);
        ((C_Memory_stream_contig) ((C_Lzw) THIS.hard_link.Obj).F_Out.Obj).Do.M_Allocate(AL4.AL4_system.Safe_div_int(((C_Lzw) THIS.hard_link.Obj).F_W * ((C_Lzw) THIS.hard_link.Obj).F_Bpp + 31L, 32L) * 4L * ((C_Lzw) THIS.hard_link.Obj).F_H);
        // Codes are at most 12 bits wide, so a minimum size above 11 or a starting size above 12
        // cannot be decoded; the caller still gets the allocated, rewound stream.
        if (((C_Lzw) THIS.hard_link.Obj).F_Min_code_size < 0L || ((C_Lzw) THIS.hard_link.Obj).F_Min_code_size > 11L || ((C_Lzw) THIS.hard_link.Obj).F_Code_size < 0L || ((C_Lzw) THIS.hard_link.Obj).F_Code_size > 12L)
        {
          ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_Corrupted = true;
          ((C_Memory_stream_contig) xOut.Obj).Do.M_Rewind();
          return xOut;
        }
        xPos = 0L;
        xY = 0L;
        xX = 0L;
        xEmpty = false;
        // xTable_x holds the prefix code and xTable_y the last pixel of each dictionary entry,
        // 4096 being the 12-bit code limit; xRo is a stack of pixels for one string, read back in
        // reverse.
        xTable_x.Delete_range(0, 2147483647L);
        xTable_x.Allocate(4096);
        xTable_y.Delete_range(0, 2147483647L);
        xTable_y.Allocate(4096);
        xRo.Delete_range(0, 2147483647L);
        xRo.Allocate(4098);
        // For F_Min_code_size = 8: the mask is 255, the clear code 256, end-of-information 257 and
        // the first free entry 258; codes at or below the mask are single pixels.
        xCode_mask = (1 << (int) ((C_Lzw) THIS.hard_link.Obj).F_Min_code_size) - 1;
        xCc = 1 << (int) ((C_Lzw) THIS.hard_link.Obj).F_Min_code_size;
        xEoi_code = xCc + 1L;
        xFree = xEoi_code + 1L;
        xThis_free = xFree;
        // xMax_code keeps the starting width so a clear code can restore it; xCode is the entry
        // count at which the width must grow, 512 for a 9-bit start.
        xMax_code = ((C_Lzw) THIS.hard_link.Obj).F_Code_size;
        xCode = 1 << (int) xMax_code;
        // The first read uses F_Inx, F_Size, F_Buf and F_Read_mask as they stand on entry; this
        // method sets none of them before this point.
        xOut_code = THIS.Do.M_read_code();
        long xLimit = 2147483646L;
        ++xLimit;
        long value;
        // 65535 is what M_read_code returns when too few bits remain, so it ends the loop just as
        // the end code does; the counter only caps the number of iterations.
        for (xJ = 1L; xJ < xLimit && !(xOut_code == xEoi_code || xOut_code == (long) ushort.MaxValue || ((C_Lzw) THIS.hard_link.Obj).F_Y >= ((C_Lzw) THIS.hard_link.Obj).F_H); ++xJ)
        {
          // A clear code resets the width, mask and next free entry; the code after it is emitted
          // directly as a pixel and becomes the previous code for the next entry.
          if (xOut_code == xCc)
          {
            ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_Code_size = xMax_code;
            xCode = 1 << (int) xMax_code;
            ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_Read_mask = xCode - 1L;
            xThis_free = xFree;
            xOut_code = THIS.Do.M_read_code();
            value = xOut_code;
            xOut1 = xOut_code;
            if (xOut_code == (long) ushort.MaxValue)
              break;
            xI = value & xCode_mask;
            THIS.Do.M_output(xI);
            xEmpty = false;
            xOut_code = THIS.Do.M_read_code();
          }
          else
          {
            value = xOut_code;
            xC = xOut_code;
            // A code not yet in the table means the new string is the previous string plus its own
            // first pixel. Decoding therefore starts from the previous code, and xI, the first
            // pixel of the last string, is pushed first so it comes out last.
            if (value >= xThis_free)
            {
              value = xOut1;
              xRo.set_int((int) xPos, xI);
              ++xPos;
            }
            long xInner_limit = 4096L;
            ++xInner_limit;
            // Follows prefix links from the code down to a single-pixel root, pushing each entry's
            // last pixel, so the stack ends up holding the string back to front.
            for (xJ2 = 0L; xJ2 < xInner_limit && value > xCode_mask; ++xJ2)
            {
              // A chain longer than the stack means the prefix links loop or are bad, so decoding
              // stops and the data is marked corrupted.
              if (xPos > 4096L)
              {
                value = xCode_mask;
                xPos = 1L;
                ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_Corrupted = true;
                xAborted = true;
                break;
              }
              xRo.set_int((int) xPos, xTable_y.get_int((int) value));
              ++xPos;
              value = xTable_x.get_int((int) value);
            }
            if (xAborted)
              break;
            xI = value & xCode_mask;
            xRo.set_int((int) xPos, xI);
            ++xPos;
            // Popping from the top emits the string in its forward order, root pixel first.
            for (xI2 = xPos - 1L; xI2 >= 0L; --xI2)
              THIS.Do.M_output(xRo.get_int((int) xI2));
            xPos = 0L;
            // The new entry is the previous code's string plus the first pixel of the current one.
            // Once the table is full at 12 bits, xEmpty stops further entries until the next clear
            // code.
            if (!xEmpty)
            {
              xTable_x.set_int((int) xThis_free, xOut1);
              xTable_y.set_int((int) xThis_free, xI);
              ++xThis_free;
              // Reaching xCode entries widens codes by one bit: with a 9-bit width, entry 512
              // moves reads to 10 bits and a mask of 1023.
              if (xThis_free >= xCode && ((C_Lzw) THIS.hard_link.Obj).F_Code_size < 12L)
              {
                ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_Code_size = ((C_Lzw) THIS.hard_link.Obj).F_Code_size + 1L;
                xCode = xCode << 1;
                ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_Read_mask = (1 << (int) ((C_Lzw) THIS.hard_link.Obj).F_Code_size) - 1;
              }
              else if (xThis_free >= xCode)
                xEmpty = true;
              // The previous code only moves forward here, inside the branch that adds an entry.
              xOut1 = xC;
            }
            xOut_code = THIS.Do.M_read_code();
          }
        }
        // Running out of bits before an end code counts as truncated data.
        if (xOut_code == (long) ushort.MaxValue)
          ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_Corrupted = true;
        ((C_Memory_stream_contig) xOut.Obj).Do.M_Rewind();
        return xOut;
      }
      finally
      {
        xIn_pos.Discard_struct();
        xSize.Discard_struct();
        xTable_x.Clear();
        xTable_y.Clear();
        xRo.Clear();
        xSpare_1.Discard_struct();
        xSpare_2.Discard_struct();
      }
    }

    /// <summary>
    /// Returns the input byte at F_in_pos and advances the position; M_read_code uses it to read
    /// each block's length byte.
    /// </summary>
    public virtual byte M_read_byte()
    {
      byte temp_out = 0;
      temp_out = ((C_Memory_stream_contig) ((C_Lzw) THIS.hard_link.Obj).F_In.Obj).F_Memory.get_byte((int) ((C_Lzw) THIS.hard_link.Obj).F_in_pos);
      ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_in_pos = ((C_Lzw) THIS.hard_link.Obj).F_in_pos + 1L;
      return temp_out;
    }

    /// <summary>
    /// Returns the next code of F_Code_size bits, least significant bit first, or 65535 when the
    /// input holds too few bits. F_Buf holds the unread bits, F_Inx is the bit cursor into it and
    /// F_Size is the number of valid bits.
    /// </summary>
    public virtual long M_read_code()
    {
      long temp_out = 0;
      long xRes = 0;
      long xOut = 0;
      long xPos = 0;
      long xTx0 = 0L;
      long xInput = 0L;
      long xI = 0L;
      long xConst_0 = 0L;
      long xK = 0L;
      long xTemp = ((C_Lzw) THIS.hard_link.Obj).F_in_pos;
      long xEnd = ((C_Lzw) THIS.hard_link.Obj).F_in_size - 1L;
      ++xEnd;
      for (xPos = xTemp; xPos < xEnd; ++xPos)
      {
        // Refilling stops once the next code fits in the buffered bits or the input is used up;
        // the loop bound is the count of remaining input bytes.
        if (((C_Lzw) THIS.hard_link.Obj).F_Inx + ((C_Lzw) THIS.hard_link.Obj).F_Code_size <= ((C_Lzw) THIS.hard_link.Obj).F_Size || ((C_Lzw) THIS.hard_link.Obj).F_in_pos >= ((C_Lzw) THIS.hard_link.Obj).F_in_size)
          break;
        // Moves the byte holding the cursor and the next two bytes to the front, keeping any
        // partly read code. Example: F_Inx = 21 and F_Size = 24 give a shift of 2 bytes, leaving
        // F_Inx = 5 and F_Size = 8.
        xTx0 = AL4.AL4_system.ShiftRight(((C_Lzw) THIS.hard_link.Obj).F_Inx, 3);
        xConst_0 = 2L;
        ++xConst_0;
        for (xK = 0L; xK < xConst_0; ++xK)
          ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_Buf.set_byte((int) xK, ((C_Lzw) THIS.hard_link.Obj).F_Buf.get_byte((int) (xTx0 + xK)));
        ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_Inx = ((C_Lzw) THIS.hard_link.Obj).F_Inx & 7L;
        ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_Size = ((C_Lzw) THIS.hard_link.Obj).F_Size - (xTx0 << 3);
        // Each block starts with a length byte; a length running past the end of input is cut to
        // what remains, and a length of zero appends nothing.
        xInput = THIS.Do.M_read_byte();
        if (xInput + ((C_Lzw) THIS.hard_link.Obj).F_in_pos > ((C_Lzw) THIS.hard_link.Obj).F_in_size)
          xInput = ((C_Lzw) THIS.hard_link.Obj).F_in_size - ((C_Lzw) THIS.hard_link.Obj).F_in_pos;
        if (xInput > 0L)
        {
          xI = AL4.AL4_system.ShiftRight(((C_Lzw) THIS.hard_link.Obj).F_Size, 3);
          long xV_to = xI + xInput - 1L;
          ++xV_to;
          for (xK = xI; xK < xV_to; ++xK)
          {
            ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_Buf.set_byte((int) xK, ((C_Memory_stream_contig) ((C_Lzw) THIS.hard_link.Obj).F_In.Obj).F_Memory.get_byte((int) ((C_Lzw) THIS.hard_link.Obj).F_in_pos));
            ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_in_pos = ((C_Lzw) THIS.hard_link.Obj).F_in_pos + 1L;
          }
          ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_Size = ((C_Lzw) THIS.hard_link.Obj).F_Size + (xInput << 3);
        }
      }
      if (((C_Lzw) THIS.hard_link.Obj).F_Inx + ((C_Lzw) THIS.hard_link.Obj).F_Code_size > ((C_Lzw) THIS.hard_link.Obj).F_Size)
        return (long) ushort.MaxValue;
      xPos = AL4.AL4_system.ShiftRight(((C_Lzw) THIS.hard_link.Obj).F_Inx, 3);
      // Reads two bytes little-endian, plus a third for codes wider than 8 bits: a 12-bit code at
      // bit offset 7 spans 19 bits, while an 8-bit one spans at most 15.
      xRes = (long) ((C_Lzw) THIS.hard_link.Obj).F_Buf.get_byte((int) xPos) + (((C_Lzw) THIS.hard_link.Obj).F_Buf.get_byte((int) (xPos + 1L)) << 8);
      if (((C_Lzw) THIS.hard_link.Obj).F_Code_size > 8L)
        xRes += ((C_Lzw) THIS.hard_link.Obj).F_Buf.get_byte((int) (xPos + 2L)) << 16;
      // Drops the bits before the cursor; the read mask then keeps just the code, for example bits
      // 5 to 13 for a 9-bit code at F_Inx = 5.
      xRes = AL4.AL4_system.ShiftRight(xRes, (int) (((C_Lzw) THIS.hard_link.Obj).F_Inx & 7L));
      ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_Inx = ((C_Lzw) THIS.hard_link.Obj).F_Inx + (((C_Lzw) THIS.hard_link.Obj).F_Code_size & (long) byte.MaxValue);
      xOut = xRes & ((C_Lzw) THIS.hard_link.Obj).F_Read_mask;
      temp_out = xOut;
      return temp_out;
    }

    /// <summary>
    /// Writes one pixel at column F_X of the current row and advances the column; pixels arriving
    /// after the last row are dropped.
    /// </summary>
    public virtual void M_output(long X_Value)
    {
      long xPos = 0;
      if (((C_Lzw) THIS.hard_link.Obj).F_Y >= ((C_Lzw) THIS.hard_link.Obj).F_H)
        return;
      long xBpp = ((C_Lzw) THIS.hard_link.Obj).F_Bpp;
      if (xBpp == 1L)
      {
        // At 1 bit per pixel, column 0 of each byte overwrites the whole byte, clearing older
        // contents, and later columns are ORed in at bit F_X & 7, lowest bit first.
        xPos = ((C_Lzw) THIS.hard_link.Obj).F_Curr_line_data + AL4.AL4_system.ShiftRight(((C_Lzw) THIS.hard_link.Obj).F_X, 3);
        if ((((C_Lzw) THIS.hard_link.Obj).F_X & 7L) != 0L)
          ((C_Memory_stream_contig) ((C_Lzw) THIS.hard_link.Obj).F_Out.Obj.write).F_Memory.set_byte((int) xPos, (byte) (((C_Memory_stream_contig) ((C_Lzw) THIS.hard_link.Obj).F_Out.Obj).F_Memory.get_byte((int) xPos) | X_Value << (int) (((C_Lzw) THIS.hard_link.Obj).F_X & 7L)));
        else
          ((C_Memory_stream_contig) ((C_Lzw) THIS.hard_link.Obj).F_Out.Obj.write).F_Memory.set_byte((int) xPos, (byte) X_Value);
      }
      else if (xBpp == 4L)
      {
        // At 4 bits per pixel, even columns set the low nibble and clear the high one, which odd
        // columns then fill. For other depths nothing is written, but the column still advances.
        xPos = ((C_Lzw) THIS.hard_link.Obj).F_Curr_line_data + (((C_Lzw) THIS.hard_link.Obj).F_X >> 1);
        if ((((C_Lzw) THIS.hard_link.Obj).F_X & 1L) != 0L)
          ((C_Memory_stream_contig) ((C_Lzw) THIS.hard_link.Obj).F_Out.Obj.write).F_Memory.set_byte((int) xPos, (byte) (((C_Memory_stream_contig) ((C_Lzw) THIS.hard_link.Obj).F_Out.Obj).F_Memory.get_byte((int) xPos) | X_Value << 4));
        else
          ((C_Memory_stream_contig) ((C_Lzw) THIS.hard_link.Obj).F_Out.Obj.write).F_Memory.set_byte((int) xPos, (byte) X_Value);
      }
      else if (xBpp == 8L)
      {
        xPos = ((C_Lzw) THIS.hard_link.Obj).F_Curr_line_data + ((C_Lzw) THIS.hard_link.Obj).F_X;
        ((C_Memory_stream_contig) ((C_Lzw) THIS.hard_link.Obj).F_Out.Obj.write).F_Memory.set_byte((int) xPos, (byte) X_Value);
      }
      ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_X = ((C_Lzw) THIS.hard_link.Obj).F_X + 1L;
      // At the end of a row the column resets and F_Curr_line_data becomes the byte offset of the
      // new row, F_Y times F_Line_ident.
      if (((C_Lzw) THIS.hard_link.Obj).F_X < ((C_Lzw) THIS.hard_link.Obj).F_W)
        return;
      ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_X = 0L;
      if (((C_Lzw) THIS.hard_link.Obj).F_Interlace)
        ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_Y = THIS.Do.M_interlace_step(((C_Lzw) THIS.hard_link.Obj).F_Y);
      else
        ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_Y = ((C_Lzw) THIS.hard_link.Obj).F_Y + 1L;
      ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_Curr_line_data = ((C_Lzw) THIS.hard_link.Obj).F_Y * ((C_Lzw) THIS.hard_link.Obj).F_Line_ident;
    }

    /// <summary>
    /// Returns the next row in GIF interlace order. Pass 0 takes every 8th row from 0, pass 1 every
    /// 8th from 4, pass 2 every 4th from 2 and pass 3 every 2nd from 1, and F_Pass moves on when a
    /// pass runs past F_H.
    /// </summary>
    public virtual long M_interlace_step(long X_Y_prev)
    {
      long temp_out = 0L;
      long xYa = 0;
      xYa = X_Y_prev;
      long xPass = ((C_Lzw) THIS.hard_link.Obj).F_Pass;
      if (xPass <= 3L && xPass >= 0L)
      {
        switch ((int) xPass)
        {
          case 0:
          case 1:
            xYa += 8L;
            break;
          case 2:
            xYa += 4L;
            break;
          case 3:
            xYa += 2L;
            break;
        }
      }
      if (xYa < ((C_Lzw) THIS.hard_link.Obj).F_H)
      {
        temp_out = xYa;
        return temp_out;
      }
      // A pass whose start row is already past the image falls through to the next pass. For F_H =
      // 10 the order is 0, 8, 4, 2, 6, 1, 3, 5, 7, 9.
      if (((C_Lzw) THIS.hard_link.Obj).F_Pass == 0L)
      {
        ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_Pass = 1L;
        xYa = 4L;
        if (xYa < ((C_Lzw) THIS.hard_link.Obj).F_H)
        {
          temp_out = xYa;
          return temp_out;
        }
      }
      if (((C_Lzw) THIS.hard_link.Obj).F_Pass == 1L)
      {
        ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_Pass = 2L;
        xYa = 2L;
        if (xYa < ((C_Lzw) THIS.hard_link.Obj).F_H)
        {
          temp_out = xYa;
          return temp_out;
        }
      }
      if (((C_Lzw) THIS.hard_link.Obj).F_Pass == 2L)
      {
        ((C_Lzw) ((AL4_object) THIS.hard_link.Obj).write).F_Pass = 3L;
        xYa = 1L;
      }
      // After pass 3 the row returned is at or past F_H, which makes M_output ignore further
      // pixels.
      temp_out = xYa;
      return temp_out;
    }

    public override void CONSTRUCT()
    {
      base.CONSTRUCT();
    }

    /// <summary>
    /// Releases the input and output streams by pointing both fields at the None object before the
    /// base class tears down.
    /// </summary>
    public override void DESTRUCT()
    {
      try
      {
      }
      finally
      {
        AL4_object.Object_assign_hard(ref THIS.F_In, C_Memory_stream_contig.NoneObj_C_Memory_stream_contig);
        AL4_object.Object_assign_hard(ref THIS.F_Out, C_Memory_stream_contig.NoneObj_C_Memory_stream_contig);
        base.DESTRUCT();
      }
    }
  }
}
