using System;
using System.Linq;
using System.Text;
using AL4;

namespace AL4_project
{
  // Type kind: class
  // The abstract byte/text stream: the concrete streams (file, memory, contiguous memory) override the byte primitives
  // (size, position, read/save bytes); words, text with its encodings and BOM, lines and copying are built on them here.
  public class Methods_C_Stream : Methods_AL4_object
  {

    public C_Stream THIS
    {
      get
      {
        if (This_obj == null) return C_Stream.NoneObj_C_Stream;
        return (C_Stream)This_obj;
      }
    }

    // Auto generated Constructor base
    public Methods_C_Stream(C_Stream obj_this)
    {
      This_obj = obj_this;
    }

    // Hard no change default constructor
    public Methods_C_Stream()
    {
    }

    // decodes the bytes read ahead into F_line_buf; keeps a character split between two reads
    Decoder line_decoder;

    // C_String_functions.E_encoding: DEFAULT, ASCII, UTF8, UTF16, UTF16_BIG, UTF7, UTF32, UTF32_BIG
    static Encoding Text_encoding(byte X_Encoding)
    {
      switch (X_Encoding)
      {
        case 1: return Encoding.ASCII;
        case 2: return new UTF8Encoding(true);
        case 3: return Encoding.Unicode;
        case 4: return Encoding.BigEndianUnicode;
        case 5: return Encoding.UTF7;
        case 6: return Encoding.UTF32;
        case 7: return new UTF32Encoding(true, true);
        default: return Encoding.Default;
      }
    }

    static void Enter()
    {
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
    }

    static void Too_deep(TooDeepRecursionException E_big_recursion)
    {
      AL4_system.Any_exception(E_big_recursion);
      if (AL4_system.Recursion_counter > 1) throw E_big_recursion;
    }

    // value of a long that a method returned, which is then released
    static long L(Ref_obj X_Temp)
    {
      try { return C_Long_int.M_To_int(X_Temp); } finally { X_Temp.Discard_struct(); }
    }

    long Save(byte[] X_Bytes)
    {
      DynAByte B = new DynAByte();
      try
      {
        foreach (byte b in X_Bytes) B.Add(b);
        return THIS.Do.M_Save_bytes(B);
      }
      finally { B.Clear(); }
    }

    // reads the next F_size_line_buf bytes, decoded, into F_line_buf; returns the count of bytes read
    long Read_ahead()
    {
      DynAByte B = new DynAByte();
      try
      {
        long size = ((C_Stream)THIS.hard_link.Obj).F_size_line_buf;
        THIS.Do.M_Load_bytes(B, size > 0 ? size : 4096);
        THIS.Do.M_append_buffer_utf8(B);
        return B.Count;
      }
      finally { B.Clear(); }
    }

    // the primitives, overridden by the concrete streams
    public virtual Ref_obj M_Size()
    {
      return C_Long_int.M_To_long_from_int(0);
    }

    public virtual Ref_obj M_Position()
    {
      return C_Long_int.M_To_long_from_int(0);
    }

    // X_Disp: C_Stream.E_disp BEGINNING, CURRENT, ENDING; the concrete streams move, here the text read ahead is dropped
    public virtual void M_Set_pos(Ref_obj X_New, byte X_Disp)
    {
      ((C_Stream)THIS.hard_link.Obj.write).F_line_buf = "";
      line_decoder = null;
    }

    public virtual void M_Close()
    {
      ((C_Stream)THIS.hard_link.Obj.write).F_is_closed_stream = true;
    }

    public virtual bool M_Closed()
    {
      return ((C_Stream)THIS.hard_link.Obj).F_is_closed_stream;
    }

    public virtual long M_Read_bytes(ArrayByte X_Dest)
    {
      return 0L;
    }

    public virtual long M_Save_bytes(ArrayByte X_Source)
    {
      return 0L;
    }

    public virtual void M_Rewind()
    {
      Enter();
      Ref_obj Z = C_Long_int.M_To_long_from_int(0);
      try { THIS.Do.M_Set_pos(Z, 0); }
      catch (TooDeepRecursionException E) { Too_deep(E); }
      finally { AL4_system.Recursion_counter--; Z.Discard_struct(); }
    }

    public virtual bool M_ended_wo_line_buf()
    {
      Enter();
      try { return L(THIS.Do.M_Position()) >= L(THIS.Do.M_Size()); }
      catch (TooDeepRecursionException E) { Too_deep(E); return false; }
      finally { AL4_system.Recursion_counter--; }
    }

    public virtual bool M_Ended()
    {
      Enter();
      try { return THIS.Do.M_Closed() || THIS.Do.M_ended_wo_line_buf() && "".Equals(((C_Stream)THIS.hard_link.Obj).F_line_buf); }
      catch (TooDeepRecursionException E) { Too_deep(E); return false; }
      finally { AL4_system.Recursion_counter--; }
    }

    // reads up to X_Count bytes from the position into X_Dest (cleared first); true when all X_Count came
    public virtual bool M_Load_bytes(ArrayByte X_Dest, long X_Count)
    {
      Enter();
      try
      {
        long n = Math.Min(X_Count, L(THIS.Do.M_Size()) - L(THIS.Do.M_Position()));
        X_Dest.Clear();
        if (n <= 0) return false;
        X_Dest.Allocate((int)n);
        n = THIS.Do.M_Read_bytes(X_Dest);
        X_Dest.Allocate((int)n);
        return n == X_Count;
      }
      catch (TooDeepRecursionException E) { Too_deep(E); return false; }
      finally { AL4_system.Recursion_counter--; }
    }

    public virtual byte M_Read_byte()
    {
      Enter();
      DynAByte B = new DynAByte();
      try
      {
        B.Add(0);
        return THIS.Do.M_Read_bytes(B) == 1 ? B.get_byte(0) : (byte)0;
      }
      catch (TooDeepRecursionException E) { Too_deep(E); return 0; }
      finally { AL4_system.Recursion_counter--; B.Clear(); }
    }

    // little-endian 16 bits
    public virtual long M_Read_word()
    {
      Enter();
      try
      {
        long low = THIS.Do.M_Read_byte();
        return low | (long)THIS.Do.M_Read_byte() << 8;
      }
      catch (TooDeepRecursionException E) { Too_deep(E); return 0; }
      finally { AL4_system.Recursion_counter--; }
    }

    // little-endian 32 bits
    public virtual long M_Read_dword()
    {
      Enter();
      try
      {
        long low = THIS.Do.M_Read_word();
        return low | THIS.Do.M_Read_word() << 16;
      }
      catch (TooDeepRecursionException E) { Too_deep(E); return 0; }
      finally { AL4_system.Recursion_counter--; }
    }

    public virtual void M_Write_byte(byte X_B)
    {
      Enter();
      try { Save(new[] { X_B }); }
      catch (TooDeepRecursionException E) { Too_deep(E); }
      finally { AL4_system.Recursion_counter--; }
    }

    // 64 bits, little-endian
    public virtual void M_Write_int(long X_Value)
    {
      Enter();
      try { Save(BitConverter.GetBytes(X_Value)); }
      catch (TooDeepRecursionException E) { Too_deep(E); }
      finally { AL4_system.Recursion_counter--; }
    }

    public virtual void M_Write_double(double X_D)
    {
      Enter();
      try { Save(BitConverter.GetBytes(X_D)); }
      catch (TooDeepRecursionException E) { Too_deep(E); }
      finally { AL4_system.Recursion_counter--; }
    }

    // copies the rest of X_Source (from its position) to here
    public virtual void M_Copy_stream(Ref_obj X_Source)
    {
      Enter();
      Ref_obj Len = C_Long_int.St_long.New();
      try
      {
        AL4_object.Object_assign_hard(ref Len, C_Long_int.M_To_long_from_int(L(((C_Stream)X_Source.Obj).Do.M_Size()) - L(((C_Stream)X_Source.Obj).Do.M_Position())).Obj);
        Len.Ref_dec_hard();
        THIS.Do.M_Copy_part_of_stream(X_Source, Len);
      }
      catch (TooDeepRecursionException E) { Too_deep(E); }
      finally { AL4_system.Recursion_counter--; Len.Discard_struct(); }
    }

    // copies X_Len bytes of X_Source (from its position) to here
    public virtual void M_Copy_part_of_stream(Ref_obj X_Source, Ref_obj X_Len)
    {
      Enter();
      DynAByte B = new DynAByte();
      try
      {
        for (long remaining = C_Long_int.M_To_int(X_Len); remaining > 0; remaining -= B.Count)
        {
          ((C_Stream)X_Source.Obj).Do.M_Load_bytes(B, Math.Min(remaining, 65536));
          if (B.Count == 0) break;
          THIS.Do.M_Save_bytes(B);
        }
      }
      catch (TooDeepRecursionException E) { Too_deep(E); }
      finally { AL4_system.Recursion_counter--; B.Clear(); }
    }

    public virtual void M_Set_encoding(byte X_Value)
    {
      ((C_Stream)THIS.hard_link.Obj.write).F_Encoding = X_Value;
      line_decoder = null;
    }

    // from the BOM at the position (skipped), else from the bytes: ASCII only, valid UTF-8, or else DEFAULT (ANSI)
    public virtual void M_Detect_encoding()
    {
      Enter();
      DynAByte B = new DynAByte();
      Ref_obj P = C_Long_int.St_long.New();
      Ref_obj Q = C_Long_int.St_long.New();
      try
      {
        AL4_object.Object_assign_hard(ref P, THIS.Do.M_Position().Obj);
        P.Ref_dec_hard();
        THIS.Do.M_Load_bytes(B, 65536);
        byte[] b = new byte[B.Count];
        for (int i = 0; i < b.Length; i++) b[i] = B.get_byte(i);
        Func<int[], bool> starts = bom => b.Length >= bom.Length && bom.Select((x, i) => b[i] == x).All(same => same);
        byte encoding = 0;
        int skip = 0;
        if (starts(new[] { 0xEF, 0xBB, 0xBF })) { encoding = 2; skip = 3; }
        else if (starts(new[] { 0xFF, 0xFE, 0, 0 })) { encoding = 6; skip = 4; }
        else if (starts(new[] { 0xFF, 0xFE })) { encoding = 3; skip = 2; }
        else if (starts(new[] { 0xFE, 0xFF })) { encoding = 4; skip = 2; }
        else if (starts(new[] { 0, 0, 0xFE, 0xFF })) { encoding = 7; skip = 4; }
        else if (b.All(x => x < 0x80)) encoding = 1;
        else
        {
          try { new UTF8Encoding(false, true).GetDecoder().GetCharCount(b, 0, b.Length, false); encoding = 2; }
          catch (DecoderFallbackException) { encoding = 0; }
        }
        AL4_object.Object_assign_hard(ref Q, C_Long_int.M_To_long_from_int(C_Long_int.M_To_int(P) + skip).Obj);
        Q.Ref_dec_hard();
        THIS.Do.M_Set_pos(Q, 0);
        THIS.Do.M_Set_encoding(encoding);
        ((C_Stream)THIS.hard_link.Obj.write).F_Disable_auto_detect = true;
      }
      catch (TooDeepRecursionException E) { Too_deep(E); }
      finally { AL4_system.Recursion_counter--; B.Clear(); P.Discard_struct(); Q.Discard_struct(); }
    }

    // once, before the first text is read: detects the encoding when it is DEFAULT and the stream is at its start
    public virtual void M_auto_detect_encoding()
    {
      Enter();
      try
      {
        if (((C_Stream)THIS.hard_link.Obj).F_Disable_auto_detect) return;
        ((C_Stream)THIS.hard_link.Obj.write).F_Disable_auto_detect = true;
        if (((C_Stream)THIS.hard_link.Obj).F_Encoding == 0 && L(THIS.Do.M_Position()) == 0) THIS.Do.M_Detect_encoding();
      }
      catch (TooDeepRecursionException E) { Too_deep(E); }
      finally { AL4_system.Recursion_counter--; }
    }

    // the next X_Len characters of text
    public virtual string M_Get_string(long X_Len)
    {
      Enter();
      try
      {
        THIS.Do.M_auto_detect_encoding();
        return THIS.Do.M_get_string_LOCAL(X_Len);
      }
      catch (TooDeepRecursionException E) { Too_deep(E); return ""; }
      finally { AL4_system.Recursion_counter--; }
    }

    public virtual string M_get_string_LOCAL(long X_Len)
    {
      Enter();
      try
      {
        while (((C_Stream)THIS.hard_link.Obj).F_line_buf.Length < X_Len && !THIS.Do.M_ended_wo_line_buf() && Read_ahead() > 0) { }
        string buf = ((C_Stream)THIS.hard_link.Obj).F_line_buf;
        int n = (int)Math.Max(0, Math.Min(X_Len, buf.Length));
        ((C_Stream)THIS.hard_link.Obj.write).F_line_buf = buf.Substring(n);
        return buf.Substring(0, n);
      }
      catch (TooDeepRecursionException E) { Too_deep(E); return ""; }
      finally { AL4_system.Recursion_counter--; }
    }

    // decodes X_Buffer in the stream's encoding and appends it to F_line_buf
    public virtual void M_append_buffer_utf8(ArrayByte X_Buffer)
    {
      if (line_decoder == null) line_decoder = Text_encoding(((C_Stream)THIS.hard_link.Obj).F_Encoding).GetDecoder();
      byte[] b = new byte[X_Buffer.Count];
      for (int i = 0; i < b.Length; i++) b[i] = X_Buffer.get_byte(i);
      char[] c = new char[line_decoder.GetCharCount(b, 0, b.Length)];
      line_decoder.GetChars(b, 0, b.Length, c, 0);
      ((C_Stream)THIS.hard_link.Obj.write).F_line_buf = ((C_Stream)THIS.hard_link.Obj).F_line_buf + new string(c);
    }

    // the next line of text, without its CR LF
    public virtual string M_Get_line()
    {
      Enter();
      try
      {
        THIS.Do.M_auto_detect_encoding();
        return THIS.Do.M_do_get_line();
      }
      catch (TooDeepRecursionException E) { Too_deep(E); return ""; }
      finally { AL4_system.Recursion_counter--; }
    }

    public virtual string M_do_get_line()
    {
      Enter();
      try
      {
        for (;;)
        {
          string buf = ((C_Stream)THIS.hard_link.Obj).F_line_buf;
          int i = buf.IndexOf('\n');
          if (i < 0 && !THIS.Do.M_ended_wo_line_buf() && Read_ahead() > 0) continue;
          if (i < 0) i = buf.Length;
          ((C_Stream)THIS.hard_link.Obj.write).F_line_buf = i < buf.Length ? buf.Substring(i + 1) : "";
          return buf.Substring(0, i).TrimEnd('\r');
        }
      }
      catch (TooDeepRecursionException E) { Too_deep(E); return ""; }
      finally { AL4_system.Recursion_counter--; }
    }

    public virtual void M_Write(string X_S)
    {
      Enter();
      try { Save(Text_encoding(((C_Stream)THIS.hard_link.Obj).F_Encoding).GetBytes(X_S)); }
      catch (TooDeepRecursionException E) { Too_deep(E); }
      finally { AL4_system.Recursion_counter--; }
    }

    // true when all of the text was written
    public virtual bool M_Write_string(string X_S)
    {
      Enter();
      try
      {
        byte[] b = Text_encoding(((C_Stream)THIS.hard_link.Obj).F_Encoding).GetBytes(X_S);
        return Save(b) == b.Length;
      }
      catch (TooDeepRecursionException E) { Too_deep(E); return false; }
      finally { AL4_system.Recursion_counter--; }
    }

    public virtual bool M_Write_line(string X_S)
    {
      Enter();
      try { return THIS.Do.M_Write_string(X_S + "\r\n"); }
      catch (TooDeepRecursionException E) { Too_deep(E); return false; }
      finally { AL4_system.Recursion_counter--; }
    }

    // the byte order mark of the stream's encoding (none for DEFAULT and ASCII)
    public virtual void M_Write_bom()
    {
      Enter();
      try { Save(Text_encoding(((C_Stream)THIS.hard_link.Obj).F_Encoding).GetPreamble()); }
      catch (TooDeepRecursionException E) { Too_deep(E); }
      finally { AL4_system.Recursion_counter--; }
    }

  }
}
