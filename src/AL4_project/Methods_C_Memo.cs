/*
 * Carries out memo operations for a C_Memo reached through THIS. Row reads and writes use the
 * native row calls when C_Memo.M_lines_supported is true. Otherwise they fetch the whole text,
 * find the row with C_Memo.M_find_line_from_to and write the edited text back, so M_Add_line,
 * M_Set_item and M_Insert_line call one another. Selection, range and length-limit calls go
 * straight to C_AL4_form with the handle stored by M_create_control. Most methods share a guard
 * that tracks nesting depth in AL4_system.Recursion_counter.
 */
using System;
using AL4;

namespace AL4_project
{
	public class Methods_C_Memo : Methods_C_Control
	{
		/// <summary>
		/// Falls back to the NONE memo when no object is bound, as happens after the parameterless
		/// constructor.
		/// </summary>
		public C_Memo THIS{get{if (This_obj == null) return C_Memo.NoneObj_C_Memo;  else return (C_Memo)This_obj;}}
		public Methods_C_Memo(C_Memo obj_this){This_obj = obj_this;}
		public Methods_C_Memo(){}
		
		/// <summary>
		/// The guard throws before incrementing if the counter already exceeds the limit. A
		/// TooDeepRecursionException raised inside is reported, then rethrown unless this is the
		/// outermost call, and finally restores the counter. Flags become letters: R for read-only,
		/// H and V unless that scroll is off, and s, c and E for option bits 8, 16 and 32. For
		/// example, M_New_memo with flags 9 yields "RHVs".
		/// </summary>
		public override void M_create_control()
		{if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)	throw new TooDeepRecursionException();	  AL4_system.Recursion_counter++;	  string flags;try{
		((C_Control)THIS.hard_link.Obj.write).F_Can_anchor_bottom = true;
		flags = "";
		if (((C_Memo)THIS.hard_link.Obj).F_read_only) flags = flags + "R";
		if (((C_Memo)THIS.hard_link.Obj).F_no_horizontal_scroll == false) flags = flags + "H";
		if (((C_Memo)THIS.hard_link.Obj).F_no_vertical_scroll == false) flags = flags + "V";
		if ((((((C_Memo)THIS.hard_link.Obj).F_options & 8) != 0))) flags = flags + "s";
		if ((((((C_Memo)THIS.hard_link.Obj).F_options & 16) != 0))) flags = flags + "c";
		if ((((((C_Memo)THIS.hard_link.Obj).F_options & 32) != 0))) flags = flags + "E";
		((C_Control)THIS.hard_link.Obj.write).F_Handle = C_AL4_form.M_Create_memo(THIS.hard_link, flags);
	}catch ( TooDeepRecursionException ex){
		AL4_system.Any_exception(ex);
		if (AL4_system.Recursion_counter > 1) throw ;return ;
	}finally{
	
		AL4_system.Recursion_counter--;
	}}
		/// <summary>
		/// Without native rows, returns the number of newlines plus one for nonempty text. "a\nb"
		/// gives 2, "a\n" also gives 2, and empty text gives 0.
		/// </summary>
		public override long M_Count()
		{if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)	throw new TooDeepRecursionException();	  AL4_system.Recursion_counter++;	System.Int64 result = 0;string t = null;long i = 0;try{
		if (C_Memo.M_lines_supported())
		{
			result = (long)C_AL4_form.M_Get_memo_count_lines(((C_Memo)THIS.hard_link.Obj).F_Handle);
			return result;
		}
		t = THIS.Do.M_Get_text();
		i = 0;
		if (t.Length > 0) result = 1;
		while (i <= t.Length-1)
		{
			if (("\n").Equals(AL4_system.Single_symbol(t, (int)((long)(i))))) result = result + 1;
			i = (long)(i) + 1;
		}
		return result;
			}catch ( TooDeepRecursionException ex){
		AL4_system.Any_exception(ex);
		if (AL4_system.Recursion_counter > 1) throw ;return 0;
	}finally{
	
		AL4_system.Recursion_counter--;
	}}
		/// <summary>
		/// Without native rows, cuts the row out of the full text at the From and To positions
		/// found by C_Memo.M_find_line_from_to. rng is released in finally.
		/// </summary>
		public override string M_Get_item(long X_Row, long X_Col)
		{if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)	throw new TooDeepRecursionException();	  AL4_system.Recursion_counter++;	System.String result = null;string t = null;AL4.Ref_obj rng=C_Control.St_from_to.New();try{
		if (C_Memo.M_lines_supported())
		{
			result = C_AL4_form.M_Get_memo_item(((C_Memo)THIS.hard_link.Obj).F_Handle, X_Row);
			return result;
		}
		t = THIS.Do.M_Get_text();
		AL4_object.Object_assign_hard(ref rng, C_Memo.M_find_line_from_to(t, (long)(X_Row)).Obj);
		rng.Ref_dec_hard();
		result = AL4_system.Substring(t, (int)((C_Control.St_from_to)rng.Obj).f_From, (int)((C_Control.St_from_to)rng.Obj).f_To);
			return result;
			}catch ( TooDeepRecursionException ex){
		AL4_system.Any_exception(ex);
		if (AL4_system.Recursion_counter > 1) throw ;return "";
	}finally{
	
		AL4_system.Recursion_counter--;
		rng.Discard_struct();
	}}
		/// <summary>
		/// Without native rows, a row beyond Count is ignored and a row equal to Count is appended
		/// through M_Add_line. Any other row is replaced by joining the text before From, then
		/// X_Value, then the text after To, so the row's line break is kept.
		/// </summary>
		public override void M_Set_item(long X_Row, long X_Col, string X_Value)
		{if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)	throw new TooDeepRecursionException();	  AL4_system.Recursion_counter++;	long lc = 0;string t = null;AL4.Ref_obj rng=C_Control.St_from_to.New();try{
		if (C_Memo.M_lines_supported())
		{
			C_AL4_form.M_Set_memo_item(((C_Memo)THIS.hard_link.Obj).F_Handle, X_Row, X_Value);
			return ;
		}
		lc = (long)THIS.Do.M_Count();
		if (X_Row>lc) return ;
		if (X_Row==lc)
		{
			THIS.Do.M_Add_line(X_Value);
			return ;
		}
		t = THIS.Do.M_Get_text();
		AL4_object.Object_assign_hard(ref rng, C_Memo.M_find_line_from_to(t, (long)(X_Row)).Obj);
		rng.Ref_dec_hard();
		t = AL4_system.Substring(t, 0, (int)(((C_Control.St_from_to)rng.Obj).f_From-1)) + X_Value + AL4_system.Substring(t, (int)(((C_Control.St_from_to)rng.Obj).f_To+1), (int)((long)((t).Length-1)));
		THIS.Do.M_Set_text(t);
	}catch ( TooDeepRecursionException ex){
		AL4_system.Any_exception(ex);
		if (AL4_system.Recursion_counter > 1) throw ;return ;
	}finally{
	
		AL4_system.Recursion_counter--;
		rng.Discard_struct();
	}}
		public override void M_Clear()
		{if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)	throw new TooDeepRecursionException();	  AL4_system.Recursion_counter++;	try{
		// Empties the text before the base M_Clear runs.
		THIS.Do.M_Set_text("");
		base.M_Clear();
	}catch ( TooDeepRecursionException ex){
		AL4_system.Any_exception(ex);
		if (AL4_system.Recursion_counter > 1) throw ;return ;
	}finally{
	
		AL4_system.Recursion_counter--;
	}}
		/// <summary>
		/// With native rows, writes at row index Count through M_Set_item, whose native path passes
		/// it to C_AL4_form unchanged. Otherwise it adds CRLF only when the text is nonempty and
		/// does not already end in CR or LF. Both "ab" plus "cd" and "ab\r\n" plus "cd" give
		/// "ab\r\ncd".
		/// </summary>
		public virtual void M_Add_line(string X_V)
		{if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)	throw new TooDeepRecursionException();	  AL4_system.Recursion_counter++;	string t = null;try{
		if (C_Memo.M_lines_supported())
		{
			THIS.Do.M_Set_item((long)THIS.Do.M_Count(), 0, X_V);
			return ;
		}
		t = THIS.Do.M_Get_text();
		if (""!=t)
		{
			if (AL4_system.Single_symbol(t, (int)((long)((t).Length-1))).Length <= 0 || ((
			string.Concat((char)('\r'), (char)('\n')).IndexOf(AL4_system.Single_symbol(t, (int)((long)((t).Length-1)))))) < 0) t = t + '\r' + '\n';
		}
		t = t + X_V;
		THIS.Do.M_Set_text(t);
	}catch ( TooDeepRecursionException ex){
		AL4_system.Any_exception(ex);
		if (AL4_system.Recursion_counter > 1) throw ;return ;
	}finally{
	
		AL4_system.Recursion_counter--;
	}}
		/// <summary>
		/// Reads the current row, then stores X_Value, CRLF and that row back at the same index, so
		/// the old row moves down by one. This method has no recursion guard.
		/// </summary>
		public virtual void M_Insert_line(long X_Index, string X_V)
		{string t = null;t = THIS.Do.M_Get_item(X_Index, 0);
		THIS.Do.M_Set_item(X_Index, 0, X_V + '\r' + '\n' + t);
	}
		public override string M_Get_selection()
		{if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)	throw new TooDeepRecursionException();	  AL4_system.Recursion_counter++;	System.String result = null;try{
		result = C_AL4_form.M_Get_memo_selection(((C_Memo)THIS.hard_link.Obj).F_Handle);
			return result;
			}catch ( TooDeepRecursionException ex){
		AL4_system.Any_exception(ex);
		if (AL4_system.Recursion_counter > 1) throw ;return "";
	}finally{
	
		AL4_system.Recursion_counter--;
	}}
		public override void M_Set_selection(string X_T)
		{if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep)	throw new TooDeepRecursionException();	  AL4_system.Recursion_counter++;	try{
		C_AL4_form.M_Set_memo_selection(((C_Memo)THIS.hard_link.Obj).F_Handle, X_T);
	}catch ( TooDeepRecursionException ex){
		AL4_system.Any_exception(ex);
		if (AL4_system.Recursion_counter > 1) throw ;return ;
	}finally{
	
		AL4_system.Recursion_counter--;
	}}
		/// <summary>
		/// Takes the selection range from C_AL4_form as an St_from_to and drops one hard count
		/// after assigning it.
		/// </summary>
		public virtual AL4.Ref_obj M_Get_range_sel()
		/* returns St_from_to */
		{AL4.Ref_obj result = C_Control.St_from_to.New();
		AL4_object.Object_assign_hard(ref result, C_AL4_form.M_Get_memo_range_sel(((C_Memo)THIS.hard_link.Obj).F_Handle).Obj);
		result.Ref_dec_hard();
		return result;
	}
		public virtual void M_Set_range_sel(AL4.Ref_obj X_R)
		/* X_R is St_from_to */
		{
		C_AL4_form.M_Set_memo_range_sel(((C_Memo)THIS.hard_link.Obj).F_Handle, X_R);
	}
		/// <summary>
		/// Stores the limit on the memo before passing it with the handle to the native control.
		/// </summary>
		public virtual void M_Set_max_len(long X_Value)
		{((C_Memo)THIS.hard_link.Obj.write).F_Max_len = X_Value;
		C_AL4_form.M_Set_memo_max_len(((C_Memo)THIS.hard_link.Obj).F_Handle, X_Value);
	}
		/// <summary>
		/// Passes the memo's hard reference to C_AL4_form, not its handle.
		/// </summary>
		public virtual bool M_Entire_text_shown()
		{System.Boolean result = false;result = C_AL4_form.M_Get_memo_entire_text_shown(THIS.hard_link);
		return result;
	}
		/// <summary>
		/// Adds nothing to the base CONSTRUCT, which M_New_memo calls after setting the fields.
		/// </summary>
		public override void CONSTRUCT()
		{base.CONSTRUCT();
	}
	}
}
