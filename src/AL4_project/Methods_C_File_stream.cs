/*
 * Carries out file-stream operations for C_File_stream objects, overriding Methods_C_Stream by
 * calling C_File_stream static helpers with the object's F_Handle and, where needed, its closed
 * flag. Fields are read through THIS.hard_link.Obj and written through the object's write alias.
 * Most methods guard depth with the shared AL4_system.Recursion_counter, checking it before entry
 * and decrementing it in finally. On out-of-memory or too-deep recursion they report through
 * Any_exception and rethrow when nested, or return a neutral value (the NONE long, false, 0) at
 * the outermost level. 64-bit sizes and positions move as St_long objects split into f_Lo and
 * f_Hi, passed to helpers as a two-slot DynAInt. M_Ended, M_Closed and M_Load_bytes build on
 * M_Size and M_Position.
 */
using System;
using System.Collections.Generic;
using AL4;

namespace AL4_project
{
  // Type kind: class
  public class Methods_C_File_stream : Methods_C_Stream
  {

    public C_File_stream THIS
    {
      get
      {
        // An unbound wrapper falls back to the shared NONE file stream instead of throwing on a
        // null target.
        if (This_obj == null) return (C_File_stream)(object)C_File_stream.NoneObj_C_File_stream;
        return (C_File_stream)(object)This_obj;
      }
    }

    // Auto generated Constructor base
    public Methods_C_File_stream(C_File_stream obj_this)
    {
      This_obj = obj_this;
    }

    // Hard no change default constructor
    public Methods_C_File_stream()
    {
    }

    // Auto generated destructor
    public override void DESTRUCT()
    {
      // M_Close runs before the handle is destroyed. Zeroing F_Handle afterwards makes M_Ended
      // report true and M_Load_bytes return false. base.DESTRUCT runs even if these steps throw.
      try
      {
        // Auto generated destruct calls
        THIS.Do.M_Close();
        C_File_stream.M_destroy_file_stream(((C_File_stream)THIS.hard_link.Obj).F_Handle);
        ((C_File_stream)(object)THIS.hard_link.Obj.write).F_Handle = 0;
      }
      finally
      {
        base.DESTRUCT();
      }
    }

    // collect instances recursion
    public override Ref_obj M_Size()
    {
      // This check throws before the counter is incremented and outside the try, so it is not
      // caught by this method's own handlers.
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      try
      {
        Ref_obj Result = C_Long_int.St_long.New();
        DynAInt TmpHiLo = new DynAInt() ;
        try
        {
          // auto-stop assign directly
          if (((C_File_stream)(object)THIS.hard_link.Obj).F_Write_only)
          {  // auto-stop outer if
            // A write-only stream does not query its size: the current position is returned as the
            // size.
            AL4_object.Object_assign_hard(ref Result, THIS.Do.M_Position().Obj);
            Result.Ref_dec_hard();
            return Result;
          }
          // Two zero slots receive the low half at 0 and the high half at 1, which are copied into
          // f_Lo and f_Hi below.
          TmpHiLo.Add(0);
          TmpHiLo.Add(0);
          C_File_stream.M_get_Size(((C_File_stream)(object)THIS.hard_link.Obj).F_Handle, ((C_File_stream)(object)THIS.hard_link.Obj).F_is_closed_stream, TmpHiLo);
          // alloc created
          AL4_object.Object_assign_hard(ref Result, C_Long_int.St_long.New().Obj);
          // auto-stop assign offset
          ((C_Long_int.St_long)(object)Result.Obj.write).f_Lo = TmpHiLo.get_int(0);
          // auto-stop assign offset
          ((C_Long_int.St_long)(object)Result.Obj.write).f_Hi = TmpHiLo.get_int(1);
          return Result;
        }
        catch (OutOfMemoryException E_memory)
        {
          AL4_system.Any_exception(E_memory);
          // The counter already includes this call, so a value above 1 means an outer caller
          // exists and the exception is passed up. Only the outermost call returns the NONE long.
          if (AL4_system.Recursion_counter > 1) throw ;
          return C_Long_int.St_long.NoneObj_St_long.hard_link;
        }
        catch (TooDeepRecursionException E_big_recursion)
        {
          AL4_system.Any_exception(E_big_recursion);
          if (AL4_system.Recursion_counter > 1) throw ;
          return C_Long_int.St_long.NoneObj_St_long.hard_link;
        }
        finally
        {
          // The temporary pair is cleared on every path, including the early write-only return.
          TmpHiLo.Clear();
        }
      }
      finally
      {
        AL4_system.Recursion_counter--;
      }
    }

    // auto generated default code for method M_Set_size (not static, not abstract)
    public virtual void M_Set_size(Ref_obj X_New_size)
    {
      // Unlike the other overrides, this method does not touch the recursion counter, yet its
      // handler still tests it before rethrowing.
      DynAInt TmpHiLo = new DynAInt() ;
      try
      {
        // Method body
        TmpHiLo.Add(((C_Long_int.St_long)(object)X_New_size.Obj).f_Lo);
        TmpHiLo.Add(((C_Long_int.St_long)(object)X_New_size.Obj).f_Hi);
        // The new size goes to the helper as a low and high pair, together with the closed flag.
        C_File_stream.M_set_Size1(((C_File_stream)(object)THIS.hard_link.Obj).F_Handle, ((C_File_stream)(object)THIS.hard_link.Obj).F_is_closed_stream, TmpHiLo);

      }
      catch (OutOfMemoryException E_memory)
      {
        AL4_system.Any_exception(E_memory);
        if (AL4_system.Recursion_counter > 1) throw ;
        return;
      }
      finally
      {
        TmpHiLo.Clear();
      }
    }

    // collect instances recursion
    public override Ref_obj M_Position()
    {
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      try
      {
        Ref_obj Result = C_Long_int.St_long.New();
        DynAInt TmpHiLo = new DynAInt() ;
        try
        {
          // auto-stop assign directly
          TmpHiLo.Add(0);
          TmpHiLo.Add(0);
          // Same split as in M_Size: slot 0 holds the low half and slot 1 the high half.
          C_File_stream.M_get_Position(((C_File_stream)(object)THIS.hard_link.Obj).F_Handle, ((C_File_stream)(object)THIS.hard_link.Obj).F_is_closed_stream, TmpHiLo);
          // alloc created
          AL4_object.Object_assign_hard(ref Result, C_Long_int.St_long.New().Obj);
          // auto-stop assign offset
          ((C_Long_int.St_long)(object)Result.Obj.write).f_Lo = TmpHiLo.get_int(0);
          // auto-stop assign offset
          ((C_Long_int.St_long)(object)Result.Obj.write).f_Hi = TmpHiLo.get_int(1);
          return Result;
        }
        catch (OutOfMemoryException E_memory)
        {
          AL4_system.Any_exception(E_memory);
          if (AL4_system.Recursion_counter > 1) throw ;
          return C_Long_int.St_long.NoneObj_St_long.hard_link;
        }
        catch (TooDeepRecursionException E_big_recursion)
        {
          AL4_system.Any_exception(E_big_recursion);
          if (AL4_system.Recursion_counter > 1) throw ;
          return C_Long_int.St_long.NoneObj_St_long.hard_link;
        }
        finally
        {
          TmpHiLo.Clear();
        }
      }
      finally
      {
        AL4_system.Recursion_counter--;
      }
    }

    // collect instances recursion
    public override void M_Set_pos(Ref_obj X_New, byte X_Disp)
    {
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      try
      {
        // Method body
        base.M_Set_pos(X_New, X_Disp);
        if (!((C_File_stream)(object)THIS.hard_link.Obj).F_is_closed_stream)
        {
          C_File_stream.M_do_Set_pos(((C_File_stream)(object)THIS.hard_link.Obj).F_Handle, ((C_Long_int.St_long)(object)X_New.Obj).f_Lo, ((C_Long_int.St_long)(object)X_New.Obj).f_Hi, X_Disp);
        }
      }
      catch (TooDeepRecursionException E_big_recursion)
      {
        AL4_system.Any_exception(E_big_recursion);
        if (AL4_system.Recursion_counter > 1) throw ;
        return;
      }
      finally
      {
        AL4_system.Recursion_counter--;
      }
    }

    // collect instances recursion
    public override bool M_Ended()
    {
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      bool Result = false;
      Ref_obj HH = C_Long_int.St_long.New();
      Ref_obj ZZ = C_Long_int.St_long.New();
      try
      {
        // Size and position are fetched before the tests below, so both queries run even when the
        // handle is 0.
        AL4_object.Object_assign_hard(ref HH, THIS.Do.M_Size().Obj);
        HH.Ref_dec_hard();
        AL4_object.Object_assign_hard(ref ZZ, THIS.Do.M_Position().Obj);
        ZZ.Ref_dec_hard();
        // && binds tighter than ||, so the empty line_buf test only qualifies the
        // size-equals-position case. At end of file with "abc" still buffered, the stream is not
        // ended unless another condition holds.
        Result = ((C_File_stream)(object)THIS.hard_link.Obj).F_Handle == 0 || THIS.Do.M_Closed() || base.M_Ended() || C_Long_int.M_Equal_to(HH, ZZ) && "".Equals(((C_File_stream)(object)THIS.hard_link.Obj).F_line_buf);
        return Result;
      }
      catch (TooDeepRecursionException E_big_recursion)
      {
        AL4_system.Any_exception(E_big_recursion);
        if (AL4_system.Recursion_counter > 1) throw ;
        return false;
      }
      finally
      {
        AL4_system.Recursion_counter--;
        // Both temporaries are discarded on every path.
        HH.Discard_struct();
        ZZ.Discard_struct();
      }
    }

    // collect instances recursion
    public override void M_Close()
    {
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      try
      {
        // Method body
        if (!((C_File_stream)(object)THIS.hard_link.Obj).F_is_closed_stream)
        {
          // The handle is closed only while the flag is clear, and the flag is then set
          // regardless, so a second M_Close does not call M_do_Close again.
          C_File_stream.M_do_Close(((C_File_stream)(object)THIS.hard_link.Obj).F_Handle);
        }
        ((C_Stream)(object)THIS.hard_link.Obj.write).F_is_closed_stream = true;
      }
      catch (TooDeepRecursionException E_big_recursion)
      {
        AL4_system.Any_exception(E_big_recursion);
        if (AL4_system.Recursion_counter > 1) throw ;
        return;
      }
      finally
      {
        AL4_system.Recursion_counter--;
      }
    }

    // collect instances recursion
    public override bool M_Closed()
    {
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      bool Result = false;
      Ref_obj M_Size1 = C_Long_int.St_long.New();
      Ref_obj SS = C_Long_int.St_long.New();
      try
      {
        AL4_object.Object_assign_hard(ref M_Size1, THIS.Do.M_Position().Obj);
        M_Size1.Ref_dec_hard();
        AL4_object.Object_assign_hard(ref SS, C_Long_int.M_To_long_from_int(0).Obj);
        SS.Ref_dec_hard();
        // Besides the base test, a position below 0 counts as closed.
        Result = base.M_Closed() || C_Long_int.M_Compare_to(M_Size1, SS) < 0;
        return Result;
      }
      catch (TooDeepRecursionException E_big_recursion)
      {
        AL4_system.Any_exception(E_big_recursion);
        if (AL4_system.Recursion_counter > 1) throw ;
        return false;
      }
      finally
      {
        AL4_system.Recursion_counter--;
        M_Size1.Discard_struct();
        SS.Discard_struct();
      }
    }

    // collect instances recursion
    public override bool M_Load_bytes(ArrayByte X_Dest, long X_Count)
    {
      List<ArrayAny> STemps_Arr_A = ArrayAny.allocate_list_temps() ;
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      bool Result = false;
      long TmpIncr = 0;
      long TmpForUpTo_1 = 0;
      long TmpForIdx_1 = 0;
      try
      {
        // Method body
        if (X_Count == 0 || ((C_File_stream)(object)THIS.hard_link.Obj).F_Handle == 0 || ((C_File_stream)(object)THIS.hard_link.Obj).F_Mode == 1 || THIS.Do.M_Closed())
        {  // auto-stop outer if
          return Result;
        }
        // X_Dest is sized to X_Count, then filled through a FixAByte view over indices 0 to
        // Count-1. STemps_Arr_A tracks that temporary view and is released in finally.
        C_System_functions.M_Allocate_bytes(X_Dest, X_Count);
        // auto-stop assign directly
        TmpIncr = THIS.Do.M_Read_bytes(FixAByte.new_FixAByte(STemps_Arr_A, ((ArrayByte)((DynAByte)(object)X_Dest)), 0, X_Dest.Count - 1));
        // A short read trims the unfilled tail from the top index down to M_minimum_index(TmpIncr)
        // inclusive. With Count 10, 6 bytes read, and M_minimum_index(6) giving 6, indices 9 to 6
        // are deleted. Working downward keeps the lower indices stable during deletion.
        if (TmpIncr < X_Dest.Count)
        {   // auto-stop outer if
          long TmpForDownStop_1 = X_Dest.Count - 1;
          long TmpForDownTo_1 = C_File_stream.M_minimum_index(TmpIncr);
          TmpForDownTo_1 = TmpForDownTo_1 - 1;
          TmpForUpTo_1 = TmpForDownStop_1;
          for (TmpForIdx_1 = TmpForUpTo_1; TmpForIdx_1 > TmpForDownTo_1; TmpForIdx_1--)
          {
            X_Dest.Delete((int)TmpForIdx_1);
          }
        }
        // True when at least one byte was read.
        Result = TmpIncr > 0;
        return Result;
      }
      catch (TooDeepRecursionException E_big_recursion)
      {
        AL4_system.Any_exception(E_big_recursion);
        if (AL4_system.Recursion_counter > 1) throw ;
        return false;
      }
      finally
      {
        AL4_system.Recursion_counter--;
        ArrayAny.release_temp_lists(STemps_Arr_A) ;
      }
    }

    // collect instances recursion
    public override long M_Read_bytes(ArrayByte X_Dest)
    {
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      long Result = 0;
      try
      {
        // Method body
        if (!((C_File_stream)(object)THIS.hard_link.Obj).F_is_closed_stream)
        {
          // A closed stream returns 0 without touching the handle.
          Result = C_File_stream.M_do_Read_bytes(((C_File_stream)(object)THIS.hard_link.Obj).F_Handle, X_Dest);
        }
        return Result;
      }
      catch (TooDeepRecursionException E_big_recursion)
      {
        AL4_system.Any_exception(E_big_recursion);
        if (AL4_system.Recursion_counter > 1) throw ;
        return 0;
      }
      finally
      {
        AL4_system.Recursion_counter--;
      }
    }

    // collect instances recursion
    public override long M_Save_bytes(ArrayByte X_Source)
    {
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      long Result = 0;
      try
      {
        // Method body
        if (!((C_File_stream)(object)THIS.hard_link.Obj).F_is_closed_stream)
        {
          // A closed stream writes nothing and returns 0.
          Result = C_File_stream.M_do_Write_bytes(((C_File_stream)(object)THIS.hard_link.Obj).F_Handle, X_Source);
        }
        return Result;
      }
      catch (TooDeepRecursionException E_big_recursion)
      {
        AL4_system.Any_exception(E_big_recursion);
        if (AL4_system.Recursion_counter > 1) throw ;
        return 0;
      }
      finally
      {
        AL4_system.Recursion_counter--;
      }
    }


  }
}
