/*
 * Represents a stream's state: a closed flag, an encoding byte, an auto-detect switch, and a line
 * buffer string with its size. It exposes these fields by index through the RTTI_* overrides, so
 * generic runtime code can inspect and set them without knowing the type. New builds an instance
 * in a fixed order: hard and weak Ref_obj links, a Write alias pointing back at the object, the Do
 * method wrapper bound to the weak link's object, then field defaults. init_class_C_Stream must
 * run before NONE_obj_instance, because it creates the shared NONE and dummy objects. Two static
 * helpers format data for display: bytes as comma-separated hex, and strings as bracketed hex
 * codes with names for control characters.
 */
using System;
using System.Text;
using AL4;

namespace AL4_project
{
  // Type kind: class
  public class C_Stream : AL4_object
  {

    // Auto generated RTTI
    public override int RTTI_object_type()
    {
      return 73;
    }

    /// <summary>
    /// Six fields are described, and indices 0 to 5 must keep the same order in the name lookup,
    /// the info lookup and every setter.
    /// </summary>
    public override int RTTI_object_field_count()
    {
      return 6;
    }

    public override string RTTI_object_field_name(int index)
    {
      switch (index)
      {
        case 0: return "is_closed_stream";
        case 1: return "Encoding";
        case 2: return "Disable_auto_detect";
        case 3: return "line_buf";
        case 4: return "size_line_buf";
        case 5: return "DATA";
        // Any index outside 0 to 5 yields an empty name.
        default: return "";
      }
    }

    /// <summary>
    /// Returns attribute What of field index. An index or What outside the listed cases falls
    /// through to 0.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What)
    {
      switch (index)
      {
        case 0:
          switch (What)
          {
            case 0 : return 117 ;
            case 1 : return 0 ;
            case 2 : return 0 ;
            case 3 : return 0 ;
            case 4 : return 0 ;
          }
          break;
        case 1:
          switch (What)
          {
            case 0 : return 168 ;
            case 1 : return 0 ;
            case 2 : return 0 ;
            case 3 : return 1 ;
            case 4 : return 0 ;
          }
          break;
        case 2:
          switch (What)
          {
            case 0 : return 117 ;
            case 1 : return 0 ;
            case 2 : return 0 ;
            case 3 : return 1 ;
            case 4 : return 0 ;
          }
          break;
        case 3:
          switch (What)
          {
            case 0 : return 5 ;
            case 1 : return 0 ;
            case 2 : return 0 ;
            case 3 : return 0 ;
            case 4 : return 0 ;
          }
          break;
        case 4:
          switch (What)
          {
            case 0 : return 3 ;
            case 1 : return 0 ;
            case 2 : return 0 ;
            case 3 : return 0 ;
            case 4 : return 0 ;
          }
          break;
        case 5:
          switch (What)
          {
            case 0 : return 5 ;
            case 1 : return 1 ;
            case 2 : return 1 ;
            case 3 : return 1 ;
            // Only DATA reports its current element count here, read from the static array that
            // the static constructor creates.
            case 4 : return DATA.Count ;
          }
          break;
      }
      return 0;
    }

    /// <summary>
    /// Only line_buf holds a string; every other index, including the non-string fields, yields an
    /// empty string.
    /// </summary>
    public override string RTTI_object_get_string(int index, int Index_in_array)
    {
      switch (index)
      {
        case 0: return "" ;
        case 1: return "" ;
        case 2: return "" ;
        case 3: return F_line_buf ;
        case 4: return "" ;
        case 5: return "" ;
      }
      return "";
    }

    /// <summary>
    /// Only the two bool fields (indices 0 and 2) accept a value; false tells the caller that the
    /// field cannot take a bool. Index_in_array is ignored here and in the other setters.
    /// </summary>
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {
      switch (index)
      {
        case 0:
          F_is_closed_stream = Value;
          return true;
        case 1:
          return false;
        case 2:
          F_Disable_auto_detect = Value;
          return true;
        case 3:
          return false;
        case 4:
          return false;
        case 5:
          return false;
      }
      return false;
    }

    public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
    {
      switch (index)
      {
        case 0:
          return false;
        case 1:
          // The cast keeps only the low 8 bits in the default unchecked context, so 300 is stored
          // as 44.
          F_Encoding = (byte)Value;
          return true;
        case 2:
          return false;
        case 3:
          return false;
        case 4:
          // Stored without a range check, so zero or negative sizes are accepted.
          F_size_line_buf = Value;
          return true;
        case 5:
          return false;
      }
      return false;
    }

    /// <summary>
    /// No field holds a real number, so every index is rejected.
    /// </summary>
    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    {
      switch (index)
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
      }
      return false;
    }

    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    {
      switch (index)
      {
        case 0:
          return false;
        case 1:
          return false;
        case 2:
          return false;
        case 3:
          // Only line_buf (index 3) accepts a string.
          F_line_buf = Value;
          return true;
        case 4:
          return false;
        case 5:
          return false;
      }
      return false;
    }

    // Declaration of a read write alias Write
    public C_Stream Write
    {
      // New points write at the object itself, so Write normally reaches the same instance;
      // init_class_C_Stream repoints the NONE object's write at a separate dummy.
      get { return (C_Stream)(object)write; }
      set { write = value; }
    }

    // Auto generated Constructor - Fields - Interface - Methods
    public static Ref_obj New()
    {
      // The links must exist before Do.This_obj is set, because the wrapper's target is taken from
      // the weak link. The caller receives the hard link, not the object.
      C_Stream Result;
      Result = new C_Stream();
      Result.hard_link = new Ref_obj(Result, 0);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      // Rebinds the wrapper created in the constructor to the weak link's object, so Do's methods
      // act on this instance.
      Result.Do.This_obj = Result.weak_link.Obj;
      Do_init_fields_simple(Result) ;
      Do_init_fields_not_simple(Result) ;
      return Result.hard_link;
    }

    public static void Do_init_fields_simple(C_Stream Result)
    {
      Result.F_is_closed_stream=false;
      Result.F_Encoding=0;
      Result.F_Disable_auto_detect=false;
      Result.F_line_buf="";
      // The line buffer size starts at 4096.
      Result.F_size_line_buf=4096;
    }

    public static void Do_init_fields_not_simple(C_Stream Result)
    {
    }

    // Constructor without fields creation, for destruct call only
    public static Ref_obj New_nofields()
    {
      C_Stream Result;
      Result = new C_Stream();
      Result.hard_link = new Ref_obj(Result, 2);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
    }

    public static Ref_obj New_owned(Ref_obj owner)
    {
      // Built through New, so fields are initialised, then registered with owner through Owned_by.
      Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
    }

    // Global constant initial
    public static void init_class_C_Stream()
    {
      // The NONE object is built without field initialisation, its hard link count is set to -1
      // and it is flagged as NONE. Its write alias is then sent to a separate dummy, so writes
      // through Write land on the dummy and not on the shared NONE object. Both objects get a
      // Noneclass_C_Stream as DO.
      NoneObj_C_Stream = (C_Stream) New_nofields().Obj ;
      NoneObj_C_Stream.hard_link.Count = -1 ;
      NoneObj_C_Stream.Is_NONE_object = true ;
      DummyObj_C_Stream = (C_Stream) New_nofields().Obj ;
      NoneObj_C_Stream.write = DummyObj_C_Stream ;
      NoneObj_C_Stream.DO = new Noneclass_C_Stream((C_Stream)NoneObj_C_Stream);
      DummyObj_C_Stream.DO = new Noneclass_C_Stream(DummyObj_C_Stream);
    }

    // Constructor with null as NONE value variable
    public override AL4_object NONE_base_obj()
    {
      // A variable of this type uses null as its NONE value here.
      return null;
    }

    // Special operator for any item object is None value
    public override Ref_obj NONE_obj_instance()
    {
      // This dereferences the static set in init_class_C_Stream, so that call must come first.
      return NoneObj_C_Stream.hard_link;
    }



    // Base variable definition
    public bool F_is_closed_stream;

    public byte F_Encoding;

    public bool F_Disable_auto_detect;

    public string F_line_buf = "" ;


    public long F_size_line_buf;

    public static int First_localize_item_C_Stream;

    public static C_Stream NoneObj_C_Stream;

    public static C_Stream DummyObj_C_Stream;

    /// <summary>
    /// Three quoted display names, in the order BEGINNING, CURRENT, ENDING, at indices 0 to 2.
    /// </summary>
    public static string[] Names_E_disp;

    /// <summary>
    /// A static one-element string array whose count is reported for field 5.
    /// </summary>
    public static AL4.FixAStr DATA;

    // Static initial values
    static C_Stream()
    {
      First_localize_item_C_Stream = 0;
      Names_E_disp = new string[] { "'BEGINNING'", "'CURRENT'", "'ENDING'" };
      {
        string[] Tmp_data = new string[1];
        Tmp_data[0] = "";
        DATA = new AL4.FixAStr(Tmp_data);
      }
    }

    // Enclosed level 2 class used to wrap object procedures using "This_Obj"
    public Methods_C_Stream Do
    {
      get
      {
        // Auto generated Do_This
        return (Methods_C_Stream) DO;
      }
    }

    // Constructor without instantiation of arguments
    public C_Stream()
    {
      // This binding is temporary, because New overwrites Do.This_obj with the weak link's object.
      DO = new Methods_C_Stream(this);
    }

    /// <summary>
    /// Prints bytes 0 to Count-2 as "0x" plus two hex digits and ", ", then the last byte without a
    /// separator, so {1, 16} prints "0x01, 0x10". The last byte is always read, so the buffer must
    /// hold at least one byte.
    /// </summary>
    public static void M_output_buffer(ArrayByte X_Buffer)
    {
      // Local variables
      long M_argc_HO = 0;
      long TmpForIdx_6 = 0;
      long TmpForUpTo_6 = 0;

      {
        M_argc_HO = 0;
        // Count-2 plus 1 gives the exclusive bound Count-1, which leaves the last byte for the
        // separate final write.
        TmpForUpTo_6 = X_Buffer.Count - 2;
        TmpForUpTo_6 = TmpForUpTo_6 + 1;
        for (TmpForIdx_6 = M_argc_HO; TmpForIdx_6 < TmpForUpTo_6; TmpForIdx_6++)
        {
          AL4_system.Write("0x" + C_String_functions.M_Hex(X_Buffer.get_byte((int)TmpForIdx_6), 2) + ", ");
        }
        AL4_system.Write("0x" + C_String_functions.M_Hex(X_Buffer.get_byte(X_Buffer.Count - 1), 2) + "");
      }
    }

    /// <summary>
    /// For each character, appends "[hh]" with its ordinal in two hex digits, then either a name
    /// for CR, LF, BK (8), TAB, space and NUL, or the character itself. For example, "A " becomes
    /// "[41]A [20]'SP'".
    /// </summary>
    public static string M_as_bc(string X_S)
    {
      string Result = "";

      long TmpStep_8 = 0;
      long TmpForIdx_8 = 0;
      long TmpForUpTo_8 = 0;
      TmpForUpTo_8 = X_S.Length - 1;
      TmpForUpTo_8 = TmpForUpTo_8 + 1;
      // The for increment appends a space after every item. Each continue below still passes
      // through it, so named characters are separated too.
      for (TmpForIdx_8 = TmpStep_8; TmpForIdx_8 < TmpForUpTo_8; Result = Result + " ", TmpForIdx_8++)
      {
        Result = Result + "[" + C_String_functions.M_Hex(C_String_functions.M_Ord(AL4_system.Single_symbol(X_S, (int)TmpForIdx_8)), 2) + "]";
        int TmpCase_10 = -1;
        {
          string Tmp_switch_expr_10 = AL4_system.Single_symbol(X_S, (int)TmpForIdx_8);
          // Switch case "CR"
          if (Tmp_switch_expr_10 == "" + (char)(13))
          {
            TmpCase_10 = 0;
          }
          else
          // Switch case "LF"
          if (Tmp_switch_expr_10 == "" + (char)(10))
          {
            TmpCase_10 = 1;
          }
          else
          // Switch case "BK"
          if (Tmp_switch_expr_10 == "" + (char)(8))
          {
            TmpCase_10 = 2;
          }
          else
          // Switch case "TAB"
          if (Tmp_switch_expr_10 == "" + (char)(9))
          {
            TmpCase_10 = 3;
          }
          else
          // Switch case "SP"
          if (Tmp_switch_expr_10 == " ")
          {
            TmpCase_10 = 4;
          }
          else
          // Switch case "00"
          if (Tmp_switch_expr_10 == "" + (char)(0) || Tmp_switch_expr_10 == "")
          {
            TmpCase_10 = 5;
          }
          else
          {
            TmpCase_10 = -1;
          }
        }
        switch (TmpCase_10)
        {
          // Switch case "CR"
          case 0:
            Result = Result + "'CR'";
            continue;

          // Switch case "LF"
          case 1:
            Result = Result + "'LF'";
            continue;

          // Switch case "BK"
          case 2:
            Result = Result + "'BK'";
            continue;

          // Switch case "TAB"
          case 3:
            Result = Result + "'TAB'";
            continue;

          // Switch case "SP"
          case 4:
            Result = Result + "'SP'";
            continue;

          // Switch case "00"
          case 5:
            Result = Result + "'00'";
            continue;
        }
        // Reached only when no case matched, so the raw character follows its hex code.
        Result = Result + AL4_system.Single_symbol(X_S, (int)TmpForIdx_8);
      }
      // Trimming removes the single trailing space left by the last iteration's increment.
      Result = C_String_functions.M_Trim(Result);
      return Result;
    }
  }
}
