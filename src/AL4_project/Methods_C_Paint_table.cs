namespace AL4_project
{
using AL4;
using System;
using System.Collections.Generic;

/// <summary>
/// Holds the behavior for a C_Paint_table object; the data itself lives in that object and is
/// reached through THIS.
/// </summary>
public class Methods_C_Paint_table : Methods_C_Paint_lines
{
/// <summary>
/// Returns the shared none object instead of null when no table is bound, so the chained
/// THIS.hard_link.Obj lookups below always start from an object.
/// </summary>
public C_Paint_table THIS {get {if(This_obj == null) return C_Paint_table.NoneObj_C_Paint_table; return (C_Paint_table)This_obj;}}

// in Methods_C_Paint_table

public Methods_C_Paint_table(C_Paint_table obj_this) { This_obj = obj_this; }

/// <summary>
/// The parameterless constructor leaves This_obj unset, so THIS resolves to
/// C_Paint_table.NoneObj_C_Paint_table until an object is assigned.
/// </summary>
public Methods_C_Paint_table() {}

// in Methods_C_Paint_table

public virtual void M_Set_virtual(bool X_Yes)
{
 ((C_Paint_table)THIS.hard_link.Obj.write).F_Virtual = X_Yes;
}

// in Methods_C_Paint_table

public override long M_Count()
{
 // Recursion guard shared by the overrides in this file. The check throws before the counter is
 // raised and outside the try, so a method's own limit failure never reaches its own handler; only
 // exceptions from deeper calls are caught below.
 if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
 {
  throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;
 long ___Result = default(long);
 try {
  // Virtual tables keep no rows in F_Items, so the count comes from the base line count, which
  // includes the header line when shown. Example: 11 base lines with a header give 10 rows; 0 base
  // lines stay 0 instead of -1 because of the > 0 test.
  if(((C_Paint_table)THIS.hard_link.Obj).F_Virtual)
  {
   long ___temp_1 = base.M_Count();
   ___Result = ___temp_1;
   if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header && ___temp_1 > 0L)
   {
    ___Result--;
   }
   return ___Result;
  }
  // Stored tables report the number of rows held in F_Items.
  long ___temp_2 = ((C_Paint_table)THIS.hard_link.Obj).F_Items.Count;
  ___Result = ___temp_2;
  return ___Result;
 }
 catch(TooDeepRecursionException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  // The finally block has not run yet, so the counter still includes this call; a value above 1
  // means an outer guarded call is active and the exception is passed up to it. Only the outermost
  // guarded call swallows it and returns the default result.
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return ___Result;
 }
 finally {
 // Runs on every exit path, including the rethrow, so each increment above is paired with exactly
 // one decrement.
 AL4_system.Recursion_counter--;}}

// in Methods_C_Paint_table

public override void M_Set_lines_count(long X_New_count)
{
 if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
 {
  throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;
 try {
  // The base line count includes the header, so one extra line is reserved for it: 10 rows with a
  // header become 11 base lines.
  if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header)
  {
   base.M_Set_lines_count(X_New_count + 1L);
  }
  else
  {
   base.M_Set_lines_count(X_New_count);
  }
  // Content height depends on the row count, so the scrollable area is recomputed after every
  // count change.
  THIS.Do.M_adjust_view_area();
 }
 catch(TooDeepRecursionException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
 finally {
 AL4_system.Recursion_counter--;}}

// in Methods_C_Paint_table

public virtual void M_Set_count(long X_New_count)
{
 THIS.Do.M_Set_lines_count(X_New_count);
 if(THIS.Do.M_Top_line() >= X_New_count - 1L)
 {
  THIS.Do.M_Set_top_line(X_New_count - 1L);
 }
}

// in Methods_C_Paint_table

public override void CONSTRUCT()
{
 // Base construction runs first, so the base state exists before the default line height of 12 is
 // applied.
 base.CONSTRUCT();
 if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
 {
  throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;
 try {
  THIS.Do.M_Set_line_height(12.0);
 }
 catch(TooDeepRecursionException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
 finally {
 AL4_system.Recursion_counter--;}}

// in Methods_C_Paint_table

public override string M_Get_item(long X_Row, long X_Col)
{
 if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
 {
  throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;
 string ___Result = "";
 try {
  // Cell text comes from M_, which subclasses can override; this override only adds recursion
  // accounting around that call.
  string ___temp_3 = THIS.Do.M_(X_Row, X_Col);
  ___Result = ___temp_3;
  return ___Result;
 }
 catch(TooDeepRecursionException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return ___Result;
 }
 finally {
 AL4_system.Recursion_counter--;}}

// in Methods_C_Paint_table

public virtual string M_(long X_Item, long X_Subitem)
{
 // Reads the stored cell by row and subitem index, both narrowed from long to int; it performs no
 // range checks of its own.
 string ___Result = default(string);
 string ___temp_4 = ((C_Paint_table.St_table_row)((C_Paint_table)THIS.hard_link.Obj).F_Items.get_obj((int)X_Item).Obj).f_Subitems.get_str((int)X_Subitem);
 ___Result = ___temp_4;
 return ___Result;
}

// in Methods_C_Paint_table

public virtual void M_Set_subitem(long X_Item, long X_Subitem, string X_Value)
{
 // Both locals start as fresh structures and are discarded in finally; the lists below receive
 // Clone() results rather than the locals themselves.
 Ref_obj ___loc_c1 = C_Paint_table.St_column.New();
 Ref_obj ___loc_c2 = C_Paint_table.St_table_row.New();
 long i = default(long);
 try {
  // Virtual tables keep no cell data, so writes are ignored.
  if(((C_Paint_table)THIS.hard_link.Obj).F_Virtual)
  {
   return;
  }
  // A table without columns first gets one default column, so the subitem bound check below can
  // accept column 0.
  if(((C_Paint_table)THIS.hard_link.Obj).F_Column.Count == 0L)
  {
   AL4.AL4_object.Object_assign_hard(ref ___loc_c1, C_Paint_table.St_column.New().Obj);
   ((C_Paint_table)THIS.hard_link.Obj.write).F_Column.Add(((Structure_any)___loc_c1.Obj).Clone());
  }
  // Writing to the row index equal to the current count appends an empty row, so callers can grow
  // the table one row at a time. Example: with 4 rows, a write to row 4 creates it.
  if(X_Item == THIS.Do.M_Count())
  {
   AL4.AL4_object.Object_assign_hard(ref ___loc_c2, C_Paint_table.St_table_row.New().Obj);
   ((C_Paint_table)THIS.hard_link.Obj.write).F_Items.Add(((Structure_any)___loc_c2.Obj).Clone());
  }
  // Subitems at or beyond the column count are dropped; a row appended just above stays in place.
  if(X_Subitem >= ((C_Paint_table)THIS.hard_link.Obj).F_Column.Count)
  {
   return;
  }
  // Pads the row with empty strings up to the target subitem so set_str has a slot. Example: a row
  // holding 1 subitem and X_Subitem 3 gets subitems 1, 2 and 3 added empty before 3 is
  // overwritten. If the row is already long enough the loop does not run.
  for(long ___for_counter_1 = ((C_Paint_table.St_table_row)((C_Paint_table)THIS.hard_link.Obj).F_Items.get_obj((int)X_Item).Obj).f_Subitems.Count, ___for_end_3 = X_Subitem + 1; ___for_counter_1 < ___for_end_3; ___for_counter_1++)
  {
   i = ___for_counter_1;
   {
    ((C_Paint_table.St_table_row)((C_Paint_table)THIS.hard_link.Obj).F_Items.get_obj((int)X_Item).Obj.write).f_Subitems.Add("");
   }
  }
  ((C_Paint_table.St_table_row)((C_Paint_table)THIS.hard_link.Obj).F_Items.get_obj((int)X_Item).Obj.write).f_Subitems.set_str((int)X_Subitem, X_Value);
  // Requests a full repaint after every stored change.
  THIS.Do.M_Invalidate_all();
 }
 catch(System.OutOfMemoryException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  // Same escalation rule as the recursion guards: the error is reported, then rethrown while any
  // guarded call is still active.
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
 finally {
 // Locals are discarded on every exit path, including the early returns for virtual mode and
 // out-of-range subitems.
 ___loc_c1.Discard_struct();
 ___loc_c2.Discard_struct();
 }}

// in Methods_C_Paint_table

public virtual string M_Get_by_col(long X_Item, string X_Column, ref int XS_Get_by_col)
{
 // XS_Get_by_col caches a column index across calls. A negative value triggers a caption search
 // with like_str, and the first match is written back through ref, so later calls with the same
 // variable skip the search. If no caption matches, the value stays as passed in.
 string ___Result = default(string);
 long c = 0;
 if(XS_Get_by_col < 0)
 {
  for(long ___for_counter_4 = 0, ___for_end_4 = ((C_Paint_table)THIS.hard_link.Obj).F_Column.Count - 1 + 1; ___for_counter_4 < ___for_end_4; ___for_counter_4++)
  {
   c = ___for_counter_4;
   {
    if(AL4_system.like_str(((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)c).Obj).f_Caption, X_Column))
    {
     XS_Get_by_col=(int)c;
     break;
    }
   }
  }
 }
 // The read then uses the cached column index.
 string ___temp_5 = THIS.Do.M_(X_Item, XS_Get_by_col);
 ___Result = ___temp_5;
 return ___Result;
}

// in Methods_C_Paint_table

public virtual void M_Set_by_col(long X_Item, string X_Column, string X_Value, ref int XS_Set_by_col)
{
 long j = default(long);
 long c = default(long);
 try {
  // Same caption lookup and ref caching as M_Get_by_col.
  if(XS_Set_by_col < 0)
  {
   for(long ___for_counter_5 = 0, ___for_end_5 = ((C_Paint_table)THIS.hard_link.Obj).F_Column.Count - 1 + 1; ___for_counter_5 < ___for_end_5; ___for_counter_5++)
   {
    c = ___for_counter_5;
    {
     if(AL4_system.like_str(((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)c).Obj).f_Caption, X_Column))
     {
      XS_Set_by_col=(int)c;
      break;
     }
    }
   }
  }
  // Pads the row up to the found column, then stores the value; this path has no virtual-mode
  // check and requests no repaint.
  for(long ___for_counter_6 = ((C_Paint_table.St_table_row)((C_Paint_table)THIS.hard_link.Obj).F_Items.get_obj((int)X_Item).Obj).f_Subitems.Count, ___for_end_6 = XS_Set_by_col + 1; ___for_counter_6 < ___for_end_6; ___for_counter_6++)
  {
   j = ___for_counter_6;
   {
    ((C_Paint_table.St_table_row)((C_Paint_table)THIS.hard_link.Obj).F_Items.get_obj((int)X_Item).Obj.write).f_Subitems.Add("");
   }
  }
  ((C_Paint_table.St_table_row)((C_Paint_table)THIS.hard_link.Obj).F_Items.get_obj((int)X_Item).Obj.write).f_Subitems.set_str(XS_Set_by_col, X_Value);
 }
 catch(System.OutOfMemoryException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
}

// in Methods_C_Paint_table

public virtual void M_Insert(long X_Before, string X_Value)
{
 Ref_obj ___loc_c1 = C_Paint_table.St_table_row.New();
 long sel = default(long);
 try {
  // Virtual tables store no rows, so inserts are ignored.
  if(((C_Paint_table)THIS.hard_link.Obj).F_Virtual)
  {
   return;
  }
  // X_Before may equal the row count, which appends; larger positions are ignored.
  if(((C_Paint_table)THIS.hard_link.Obj).F_Items.Count < X_Before)
  {
   return;
  }
  // The new row carries X_Value as its only subitem; later cells are filled separately, as
  // M_Insert_line does.
  AL4.AL4_object.Object_assign_hard(ref ___loc_c1, C_Paint_table.St_table_row.New().Obj);
  ((C_Paint_table.St_table_row)___loc_c1.Obj.write).f_Subitems.Add(X_Value);
  ((C_Paint_table)THIS.hard_link.Obj).F_Items.Insert((int)X_Before, ((Structure_any)___loc_c1.Obj).Clone());
  // Keeps the base line count in step with the stored rows; M_Set_lines_count adds the header line
  // itself.
  THIS.Do.M_Set_lines_count(((C_Paint_table)THIS.hard_link.Obj).F_Items.Count);
  // The selection holds row indices, so each selected index at or after the insertion point moves
  // down one. Example: selection {2, 5} with a row inserted before 3 becomes {2, 6}.
  for(int ___for_counter_7 = ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count, ___for_counter_8 = 0; ___for_counter_8 < ___for_counter_7; ___for_counter_8++)
  {
   sel = ((C_Paint_table)THIS.hard_link.Obj).F_Selection.get_int(___for_counter_8);
   if(sel >= X_Before)
   {
    ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.set_int(___for_counter_8, ((C_Paint_table)THIS.hard_link.Obj).F_Selection.get_int(___for_counter_8) + 1L);
   }
  }
 }
 catch(System.OutOfMemoryException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
 finally {
 ___loc_c1.Discard_struct();
 }}

// in Methods_C_Paint_table

public virtual void M_Insert_line(long X_Before, string X_Value)
{
 DynAStr ___loc_lines = new DynAStr();
 long k = default(long);
 long c = default(long);
 try {
  // Delete_range empties the fresh array before M_Split fills it with the CR-LF separated pieces
  // of X_Value.
  ___loc_lines.Delete_range(0L, 2147483647L);
  C_String_functions.M_Split(___loc_lines, X_Value, "" + ((char)13) + ((char)10) + "");
  k=X_Before;
  // A negative position means append after the last row.
  if(k < 0L)
  {
   k=THIS.Do.M_Count();
  }
  // The first piece becomes the new row through M_Insert; each later piece goes to the next column
  // through M_Set_subitem, which drops pieces past the last column. Example: text holding a, b and
  // c separated by CR-LF pairs, with three columns, gives a row with cells a, b and c.
  THIS.Do.M_Insert(k, ___loc_lines.get_str(0));
  for(long ___for_counter_9 = 1, ___for_end_7 = ___loc_lines.Count - 1 + 1; ___for_counter_9 < ___for_end_7; ___for_counter_9++)
  {
   c = ___for_counter_9;
   {
    THIS.Do.M_Set_subitem(k, c, ___loc_lines.get_str((int)c));
   }
  }
 }
 finally {
 // The split array is cleared even if an insert throws.
 ___loc_lines.Clear();
 }}

// in Methods_C_Paint_table

public virtual void M_Write(string X_Value)
{
 // Appends one row, splitting X_Value into cells at CR-LF pairs.
 THIS.Do.M_Insert_line(-1L, X_Value);
}

// in Methods_C_Paint_table

public virtual void M_Swap(long X_E1, long X_E2)
{
 Ref_obj ___loc_c = C_Paint_table.St_table_row.New();
 try {
  // Exchanges two stored rows: row X_E1 is taken into ___loc_c, a clone of row X_E2 is placed at
  // X_E1, and a clone of the taken row goes to X_E2. Selection indices are not adjusted and no
  // repaint is requested; virtual tables are skipped.
  if(((C_Paint_table)THIS.hard_link.Obj).F_Virtual)
  {
   return;
  }
  AL4.AL4_object.Object_assign_hard(ref ___loc_c, Structure_any.Dismiss_array_item(((C_Paint_table)THIS.hard_link.Obj).F_Items, (int)X_E1).Obj);
  ___loc_c.Ref_dec_hard();
  ((C_Paint_table)THIS.hard_link.Obj.write).F_Items.set_obj((int)X_E1, ((Structure_any)Structure_any.Dismiss_array_item(((C_Paint_table)THIS.hard_link.Obj).F_Items, (int)X_E2).Obj).Clone());
  ((C_Paint_table)THIS.hard_link.Obj.write).F_Items.set_obj((int)X_E2, ((Structure_any)Structure_any.Dismiss_structure(ref ___loc_c).Obj).Clone());
 }
 finally {
 ___loc_c.Discard_struct();
 }}

// in Methods_C_Paint_table

public virtual void M_Delete(long X_At)
{
 long sel = default(long);
 // Virtual tables store no rows, so nothing is removed.
 if(((C_Paint_table)THIS.hard_link.Obj).F_Virtual)
 {
  return;
 }
 ((C_Paint_table)THIS.hard_link.Obj).F_Items.Del_struc((int)X_At);
 // Shrinks the base line count to match, then requests a repaint.
 THIS.Do.M_Set_lines_count(((C_Paint_table)THIS.hard_link.Obj).F_Items.Count);
 THIS.Do.M_Invalidate_all();
 ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Remove(X_At);
 // The deleted row leaves the selection, and each selected index above it moves up one. Example:
 // selection {1, 4, 7} with row 4 deleted becomes {1, 6}.
 for(int ___for_counter_10 = ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count, ___for_counter_11 = 0; ___for_counter_11 < ___for_counter_10; ___for_counter_11++)
 {
  sel = ((C_Paint_table)THIS.hard_link.Obj).F_Selection.get_int(___for_counter_11);
  if(sel > X_At)
  {
   ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.set_int(___for_counter_11, ((C_Paint_table)THIS.hard_link.Obj).F_Selection.get_int(___for_counter_11) - 1L);
  }
 }
}

// in Methods_C_Paint_table

public override void M_Clear()
{
 if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
 {
  throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;
 try {
  ((C_Paint_table)THIS.hard_link.Obj).F_Items.Clear();
  // Columns are kept; only rows go. M_Reset_sel then empties the selection and sets the current
  // line to -1.
  THIS.Do.M_Reset_sel();
  THIS.Do.M_Invalidate_all();
 }
 catch(TooDeepRecursionException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
 finally {
 AL4_system.Recursion_counter--;}}

// in Methods_C_Paint_table

public virtual void M_Set_columns(ArrayStr X_A)
{
 string s = default(string);
 Ref_obj ___loc_c = C_Paint_table.St_column.New();
 try {
  ((C_Paint_table)THIS.hard_link.Obj).F_Column.Clear();
  // Replaces the whole column list; each caption gets a default width of 50 and the alignment of a
  // fresh St_column.
  for(int ___for_counter_12 = X_A.Count, ___for_counter_13 = 0; ___for_counter_13 < ___for_counter_12; ___for_counter_13++)
  {
   s = X_A.get_str(___for_counter_13);
   AL4.AL4_object.Object_assign_hard(ref ___loc_c, C_Paint_table.St_column.New().Obj);
   ((C_Paint_table.St_column)___loc_c.Obj.write).f_Caption= s;
   ((C_Paint_table.St_column)___loc_c.Obj.write).f_Width= 50.0;
   ((C_Paint_table)THIS.hard_link.Obj.write).F_Column.Add(((Structure_any)___loc_c.Obj).Clone());
  }
  // Captions are visible only in the header, so a repaint is requested only when it is shown; the
  // content size is recomputed either way because the total width changed.
  if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header)
  {
   THIS.Do.M_Invalidate_all();
  }
  THIS.Do.M_adjust_view_area();
 }
 catch(System.OutOfMemoryException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
 finally {
 ___loc_c.Discard_struct();
 }}

// in Methods_C_Paint_table

public virtual void M_Set_columns_from_text(string X_T)
{
 DynAStr as1 = new DynAStr();
 List<ArrayAny> ___loc_array_list = ArrayAny.allocate_list_temps();
 try {
  string s = "";
  string t = "";
  as1.Delete_range(0L, 2147483647L);
  C_String_functions.M_Split(as1, X_T, "" + ((char)13) + ((char)10) + "");
  // Each CR-LF separated line names a column. Text after its first colon is a width and alignment
  // spec, collected into t as a comma, the bracketed line index and the spec, and cut from the
  // caption.
  for(int ___for_counter_14 = as1.Count, ___for_counter_15 = 0; ___for_counter_15 < ___for_counter_14; ___for_counter_15++)
  {
   s = as1.get_str(___for_counter_15);
   // Example: lines Name:120 and Price:80R give captions Name and Price and t = ,[0]120,[1]80R. A
   // line without a colon keeps its whole text as caption and adds nothing to t.
   if(":".Length > 0 && s.IndexOf(":") >= 0)
   {
    t = t + ",[" + AL4_system.Str(___for_counter_15) + "]" + AL4_system.Substring(s, s.IndexOf(":") + 1, s.Length - 1);
    as1.set_str(___for_counter_15, AL4_system.Substring(s, 0, s.IndexOf(":") - 1));
   }
  }
  // FixAStr.new_FixAStr wraps entries 0 through Count - 1 of as1 as the ArrayStr argument, using a
  // temporary list released in finally.
  THIS.Do.M_Set_columns(FixAStr.new_FixAStr(___loc_array_list, as1, 0, as1.Count - 1));
  // The leading comma is dropped before the spec reaches M_Adjust_columns, and only when some line
  // had a colon; the columns exist by then because M_Set_columns ran first.
  if(! "".Equals (t))
  {
   THIS.Do.M_Adjust_columns(AL4_system.Substring(t, 1, t.Length - 1));
  }
 }
 finally {
 ArrayAny.release_temp_lists(___loc_array_list);
 as1.Clear();
 }}

// in Methods_C_Paint_table

public virtual void M_Adjust_columns(string X_W)
{
 DynAStr as1 = new DynAStr();
 try {
  string s = "";
  as1.Delete_range(0L, 2147483647L);
  C_String_functions.M_Split(as1, X_W, ",");
  // c tracks the target column. It advances by one per comma entry and a bracketed number sets it
  // outright, so entries after a [n] entry apply to columns n + 1, n + 2 and so on.
  long c = -1;
  for(int ___for_counter_16 = as1.Count, ___for_counter_17 = 0; ___for_counter_17 < ___for_counter_16; ___for_counter_17++)
  {
   s = as1.get_str(___for_counter_17);
   c++;
   s = C_String_functions.M_Trim(s);
   // A leading bracket gives the column number; the trimmed text after the closing bracket is the
   // spec.
   if("[".Equals (AL4_system.Single_symbol(s, 0)))
   {
    c = AL4_system.Int(AL4_system.Substring(s, 1, s.Length - 1));
    s = C_String_functions.M_Trim(AL4_system.Substring(s, s.IndexOf("]") + 1, s.Length - 1));
   }
   // A spec starting with a digit sets the width through C_Mathematics.M_Real.
   if(AL4_system.Single_symbol(s, 0).Length > 0 && "0123456789".IndexOf(AL4_system.Single_symbol(s, 0)) >= 0)
   {
    ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)c).Obj.write).f_Width = C_Mathematics.M_Real(s);
   }
   // Alignment letters: C gives 1, drawn centred, and R gives 2, drawn right-aligned. C wins when
   // both appear, and a spec with neither letter leaves the alignment as it was.
   if("C".Length > 0 && s.IndexOf("C") >= 0)
   {
    ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)c).Obj.write).f_Align = 1;
   }
   else
    if("R".Length > 0 && s.IndexOf("R") >= 0)
   {
    ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)c).Obj.write).f_Align = 2;
   }
  }
 }
 finally {
 as1.Clear();
 }}

// in Methods_C_Paint_table

public virtual void M_Add_column(string X_C, byte X_A, double X_W)
{
 Ref_obj ___loc_c = C_Paint_table.St_column.New();
 try {
  // Appends one column with the given caption, alignment and width, then recomputes the content
  // size; no repaint is requested here.
  AL4.AL4_object.Object_assign_hard(ref ___loc_c, C_Paint_table.St_column.New().Obj);
  ((C_Paint_table.St_column)___loc_c.Obj.write).f_Caption= X_C;
  ((C_Paint_table.St_column)___loc_c.Obj.write).f_Align= X_A;
  ((C_Paint_table.St_column)___loc_c.Obj.write).f_Width= X_W;
  ((C_Paint_table)THIS.hard_link.Obj.write).F_Column.Add(((Structure_any)___loc_c.Obj).Clone());
  THIS.Do.M_adjust_view_area();
 }
 catch(System.OutOfMemoryException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
 finally {
 ___loc_c.Discard_struct();
 }}

// in Methods_C_Paint_table

public virtual void M_adjust_view_area()
{
 double w = default(double);
 double h = default(double);
 // Without columns there is no width to measure, so the content size is left as it was.
 if(((C_Paint_table)THIS.hard_link.Obj).F_Column.Count == 0L)
 {
  return;
 }
 w=0.0;
 // Only the first Count - F_Hidden_col columns count; the trailing hidden ones add no width.
 // Example: widths 50, 50 and 50 with one hidden column give w = 100.
 for(long ___for_counter_18 = 0, ___for_counter_19 = ((C_Paint_table)THIS.hard_link.Obj).F_Column.Count - 1 - ((C_Paint_table)THIS.hard_link.Obj).F_Hidden_col + 1; ___for_counter_18 < ___for_counter_19; ___for_counter_18++)
 {
  long c = ___for_counter_18;
  {
   w=w + ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)c).Obj).f_Width;
  }
 }
 // Height reserves 0.9 of a line past the last row, plus one full line for the header. Example: 10
 // rows at line height 12 give 130.8, or 142.8 with the header.
 h=(THIS.Do.M_Count() + 0.9) * ((C_Paint_table)THIS.hard_link.Obj).F_Line_height;
 if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header)
 {
  h=h + ((C_Paint_table)THIS.hard_link.Obj).F_Line_height;
 }
 // The same width becomes the line width, so each line spans all visible columns.
 THIS.Do.M_Set_content_size(w, h);
 THIS.Do.M_Set_line_width(w);
}

// in Methods_C_Paint_table

public virtual void M_Set_column_caption(long X_Index, string X_Caption)
{
 Ref_obj ___loc_c = C_Paint_table.St_column.New();
 try {
  // An index equal to the column count first appends a new column of width 10, so a caption can be
  // set one past the end.
  if(X_Index == ((C_Paint_table)THIS.hard_link.Obj).F_Column.Count)
  {
   AL4.AL4_object.Object_assign_hard(ref ___loc_c, C_Paint_table.St_column.New().Obj);
   ((C_Paint_table.St_column)___loc_c.Obj.write).f_Width= 10.0;
   ((C_Paint_table)THIS.hard_link.Obj.write).F_Column.Add(((Structure_any)___loc_c.Obj).Clone());
  }
  ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)X_Index).Obj.write).f_Caption = X_Caption;
  // Captions show only in the header, so the repaint is skipped when it is hidden.
  if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header)
  {
   THIS.Do.M_Invalidate_all();
  }
 }
 catch(System.OutOfMemoryException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
 finally {
 ___loc_c.Discard_struct();
 }}

// in Methods_C_Paint_table

public virtual void M_Set_show_header(bool X_Show)
{
 // An unchanged value returns early, avoiding a repaint. Only the flag changes here; the base line
 // count is not adjusted.
 if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header == X_Show)
 {
  return;
 }
 ((C_Paint_table)THIS.hard_link.Obj.write).F_Show_header = X_Show;
 THIS.Do.M_Invalidate_all();
}

// in Methods_C_Paint_table

public virtual void M_Set_column_width(long X_Index, double X_Width)
{
 // Out-of-range indices are ignored, and a width that M_Near judges equal to the current one
 // returns without recomputing size or repainting.
 if(X_Index >= ((C_Paint_table)THIS.hard_link.Obj).F_Column.Count)
 {
  return;
 }
 if(C_Mathematics.M_Near(((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)X_Index).Obj).f_Width, X_Width))
 {
  return;
 }
 ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)X_Index).Obj.write).f_Width = X_Width;
 // The content size is updated before the repaint so the new width is already in place when
 // drawing.
 THIS.Do.M_adjust_view_area();
 THIS.Do.M_Invalidate_all();
}

// in Methods_C_Paint_table

public virtual void M_Set_column_align(long X_Index, byte X_A)
{
 // Alignment values are those drawn by M_draw_one_cell: 0 left, 1 centred, 2 right. Out-of-range
 // indices and unchanged values return without a repaint.
 if(X_Index >= ((C_Paint_table)THIS.hard_link.Obj).F_Column.Count)
 {
  return;
 }
 if(((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)X_Index).Obj).f_Align == X_A)
 {
  return;
 }
 ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)X_Index).Obj.write).f_Align = X_A;
 THIS.Do.M_Invalidate_all();
}

// in Methods_C_Paint_table

public virtual double M_Column_pos(long X_I)
{
 double ___Result = default(double);
 double X_X = 0.0;
 long i = default(long);
 // Left edge of column X_I as the sum of the widths before it, ignoring hidden columns and
 // scrolling. Example: widths 50 and 80 give 0 for column 0, 50 for column 1 and 130 for column 2.
 for(long ___for_counter_20 = 0, ___for_counter_21 = X_I - 1 + 1; ___for_counter_20 < ___for_counter_21; ___for_counter_20++)
 {
  i = ___for_counter_20;
  {
   X_X += ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)i).Obj).f_Width;
  }
 }
 ___Result = X_X;
 return ___Result;
}

// in Methods_C_Paint_table

public virtual void M_Set_hidden_col(long X_N)
{
 ((C_Paint_table)THIS.hard_link.Obj.write).F_Hidden_col = X_N;
 // Negative values are clamped to 0, so loops ending at Count - 1 - F_Hidden_col never run past
 // the last column.
 if(((C_Paint_table)THIS.hard_link.Obj).F_Hidden_col < 0L)
 {
  ((C_Paint_table)THIS.hard_link.Obj.write).F_Hidden_col = 0L;
 }
 THIS.Do.M_Invalidate_all();
}

// in Methods_C_Paint_table

public override void M_before_paint()
{
 // Paints the whole table: background, then the header when it meets the invalid rectangle, then
 // each visible row. Canvas colors, pen settings and F_Drawing fields are saved before each change
 // and restored in a finally, so callbacks and later rows start from the same state.
 if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
 {
  throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;
 // c starts as the none canvas and then takes a reference to the table's canvas; the outer finally
 // releases it with Ref_dec_hard.
 Ref_obj c = C_Canvas.NoneObj_C_Canvas.hard_link;
 Ref_obj ___loc_c2 = C_Geometry.St_rect.New();
 Ref_obj ___loc_r = C_Geometry.St_rect.New();
 double xx = default(double);
 Ref_obj ___loc_visib = C_Geometry.St_rect.New();
 long i = default(long);
 Ref_obj ___loc_v = C_Geometry.St_rect.New();
 Ref_obj ___loc_p1 = C_Geometry.St_point.New();
 Ref_obj ___loc_p2 = C_Geometry.St_point.New();
 Ref_obj ___loc_p3 = C_Geometry.St_point.New();
 Ref_obj ___loc_p4 = C_Geometry.St_point.New();
 Ref_obj ___loc_p5 = C_Geometry.St_point.New();
 Ref_obj ___loc_p6 = C_Geometry.St_point.New();
 double ys = default(double);
 double y2 = default(double);
 Ref_obj ___loc_inv1 = C_Geometry.St_rect.New();
 Ref_obj ___loc_inv2 = C_Geometry.St_rect.New();
 Ref_obj ___loc_iv = C_Geometry.St_rect.New();
 long j = default(long);
 long k = default(long);
 Ref_obj ___loc_r_ = C_Geometry.St_rect.New();
 try {
  // Base painting runs first; the transform is then reset so the coordinates below are in control
  // space.
  base.M_before_paint();
  AL4.AL4_object.Object_assign_hard(ref c, ((C_Paint_table)THIS.hard_link.Obj).F_Canvas.Obj);
  ((C_Canvas)c.Obj).Do.M_Reset_transform();
  // Custom form colors override the table's own background.
  if(((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_colors)
  {
   ((C_Canvas)c.Obj.write).F_Background = ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_background;
  }
  else
  {
   ((C_Canvas)c.Obj.write).F_Background = ((C_Paint_table)THIS.hard_link.Obj).F_Background;
  }
  // For filling the invalid rectangle the foreground is set to the background and restored
  // afterward, so the rectangle takes the background color.
  long fr = ((C_Canvas)c.Obj).F_Foreground;
  try {
   ((C_Canvas)c.Obj.write).F_Foreground = ((C_Canvas)c.Obj).F_Background;
   AL4.AL4_object.Object_assign_hard(ref ___loc_c2, THIS.Do.M_Invalid_rect().Obj);
   ___loc_c2.Ref_dec_hard();
   ((C_Canvas)c.Obj).Do.M_Rect(___loc_c2);
  }
  finally {
  ((C_Canvas)c.Obj.write).F_Foreground = fr;}
  // Text color for the rest of the pass: a fixed color value with custom form colors, otherwise
  // system color 21.
  if(((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_colors)
  {
   ((C_Canvas)c.Obj.write).F_Foreground = 4294967295L;
  }
  else
  {
   ((C_Canvas)c.Obj.write).F_Foreground = C_Canvas.M_System_color(21);
  }
  ((C_Font)((C_Canvas)c.Obj).F_Font.Obj.write).F_Face = THIS.Do.M_Get_font_face();
  ((C_Font)((C_Canvas)c.Obj).F_Font.Obj.write).F_Size = THIS.Do.M_Get_font_size();
  ((C_Font)((C_Canvas)c.Obj).F_Font.Obj.write).F_Bold = "B".Length > 0 && ! ((THIS.Do.M_Get_font_style()).IndexOf("B") < 0);
  ((C_Font)((C_Canvas)c.Obj).F_Font.Obj.write).F_Italic = "I".Length > 0 && ! ((THIS.Do.M_Get_font_style()).IndexOf("I") < 0);
  // Font face and size above come from the control's getters; bold and italic are on when the
  // style string contains B or I. The header is drawn only when shown and the invalid rectangle
  // reaches above the first line height.
  AL4.AL4_object.Object_assign_hard(ref ___loc_r, THIS.Do.M_Invalid_rect().Obj);
  ___loc_r.Ref_dec_hard();
  // f_Item -1 marks the header row for the callbacks, and F_Current_row is filled with the
  // captions of the visible columns so the cell code draws them like row text.
  if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header && C_Geometry.M_Top(___loc_r) < ((C_Paint_table)THIS.hard_link.Obj).F_Line_height)
  {
   ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Item = -1L;
   AL4.AL4_object.Object_assign_hard(ref ___loc_visib, THIS.Do.M_Visible_area().Obj);
   ___loc_visib.Ref_dec_hard();
   // xx starts at the negated left edge of the visible area, so columns shift left as the view
   // scrolls horizontally.
   xx=-C_Geometry.M_Left(___loc_visib);
   ((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Clear();
   for(long ___for_counter_22 = 0, ___for_counter_23 = ((C_Paint_table)THIS.hard_link.Obj).F_Column.Count - 1 - ((C_Paint_table)THIS.hard_link.Obj).F_Hidden_col + 1; ___for_counter_22 < ___for_counter_23; ___for_counter_22++)
   {
    i = ___for_counter_22;
    {
     ((C_Paint_table)THIS.hard_link.Obj.write).F_Current_row.Add(((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)i).Obj).f_Caption);
     xx=xx + ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)i).Obj).f_Width;
    }
   }
   ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Erase_r = false;
   // Two passes over the same cells: a fill pass with f_Erase_r false, then a text pass with
   // f_Erase_r true, after which the earlier value is restored.
   THIS.Do.M_draw_cells(0.0, true);
   bool fu = ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Erase_r;
   try {
    ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Erase_r = true;
    THIS.Do.M_draw_cells(0.0, false);
   }
   finally {
   ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Erase_r = fu;}
   // Header border: a vertical line at x 0 down the header height, then for each visible column
   // one line along the top and one along y = line height - 1, each spanning the column width.
   AL4.AL4_object.Object_assign_hard(ref ___loc_v, THIS.Do.M_Visible_area().Obj);
   ___loc_v.Ref_dec_hard();
   xx=-C_Geometry.M_Left(___loc_v);
   AL4.AL4_object.Object_assign_hard(ref ___loc_p1, C_Geometry.M_Pt(0.0, 0.0).Obj);
   ___loc_p1.Ref_dec_hard();
   AL4.AL4_object.Object_assign_hard(ref ___loc_p2, C_Geometry.M_Pt(0.0, ((C_Paint_table)THIS.hard_link.Obj).F_Line_height).Obj);
   ___loc_p2.Ref_dec_hard();
   ((C_Canvas)c.Obj).Do.M_Line(___loc_p1, ___loc_p2);
   for(long ___for_counter_24 = 0, ___for_counter_25 = ((C_Paint_table)THIS.hard_link.Obj).F_Column.Count - 1 - ((C_Paint_table)THIS.hard_link.Obj).F_Hidden_col + 1; ___for_counter_24 < ___for_counter_25; ___for_counter_24++)
   {
    i = ___for_counter_24;
    {
     AL4.AL4_object.Object_assign_hard(ref ___loc_p3, C_Geometry.M_Pt(xx, 0.0).Obj);
     ___loc_p3.Ref_dec_hard();
     AL4.AL4_object.Object_assign_hard(ref ___loc_p4, C_Geometry.M_Pt(xx + ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)i).Obj).f_Width, 0.0).Obj);
     ___loc_p4.Ref_dec_hard();
     ((C_Canvas)c.Obj).Do.M_Line(___loc_p3, ___loc_p4);
     AL4.AL4_object.Object_assign_hard(ref ___loc_p5, C_Geometry.M_Pt(xx, ((C_Paint_table)THIS.hard_link.Obj).F_Line_height - 1.0).Obj);
     ___loc_p5.Ref_dec_hard();
     AL4.AL4_object.Object_assign_hard(ref ___loc_p6, C_Geometry.M_Pt(xx + ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)i).Obj).f_Width, ((C_Paint_table)THIS.hard_link.Obj).F_Line_height - 1.0).Obj);
     ___loc_p6.Ref_dec_hard();
     ((C_Canvas)c.Obj).Do.M_Line(___loc_p5, ___loc_p6);
     xx=xx + ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)i).Obj).f_Width;
    }
   }
  }
  // Rows start below the header when it is shown; otherwise ys keeps its default of 0.
  if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header)
  {
   ys=(double)((C_Paint_table)THIS.hard_link.Obj).F_Line_height;
  }
  // One row past M_Lines_visible covers a partly shown row at the bottom; the loop stops early at
  // the last row.
  for(long ___for_counter_26 = THIS.Do.M_Top_line(), ___for_counter_27 = THIS.Do.M_Top_line() + THIS.Do.M_Lines_visible() + 1; ___for_counter_26 < ___for_counter_27; ___for_counter_26++)
  {
   i = ___for_counter_26;
   {
    y2=ys + (i - THIS.Do.M_Top_line()) * ((C_Paint_table)THIS.hard_link.Obj).F_Line_height;
    if(i >= THIS.Do.M_Count())
    {
     break;
    }
    AL4.AL4_object.Object_assign_hard(ref ___loc_inv1, THIS.Do.M_Invalid_rect().Obj);
    ___loc_inv1.Ref_dec_hard();
    AL4.AL4_object.Object_assign_hard(ref ___loc_inv2, THIS.Do.M_Invalid_rect().Obj);
    ___loc_inv2.Ref_dec_hard();
    // Rows wholly above the invalid rectangle, or starting at or below its bottom plus one pixel,
    // are skipped without drawing.
    if(y2 + ((C_Paint_table)THIS.hard_link.Obj).F_Line_height < C_Geometry.M_Top(___loc_inv1) || y2 >= C_Geometry.M_Bottom(___loc_inv2) + C_AL4_form.M_Pixels(1.0))
    {
     continue;
    }
    // f_Item is set to the row being drawn for the callbacks and restored in finally.
    long orig_curr = ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Item;
    try {
     ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Item = i;
     ((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Clear();
     AL4.AL4_object.Object_assign_hard(ref ___loc_iv, THIS.Do.M_Visible_area().Obj);
     ___loc_iv.Ref_dec_hard();
     xx=-C_Geometry.M_Left(___loc_iv);
     // Stored rows copy every subitem into F_Current_row and pad it with empty strings up to the
     // column count. In virtual mode it stays empty here and is left to the form's M_Get_info,
     // reached through M_do_get_info while drawing.
     if(! ((C_Paint_table)THIS.hard_link.Obj).F_Virtual)
     {
      for(long ___for_counter_28 = 0, ___for_counter_29 = ((C_Paint_table.St_table_row)((C_Paint_table)THIS.hard_link.Obj).F_Items.get_obj((int)i).Obj).f_Subitems.Count - 1 + 1; ___for_counter_28 < ___for_counter_29; ___for_counter_28++)
      {
       j = ___for_counter_28;
       {
        ((C_Paint_table)THIS.hard_link.Obj.write).F_Current_row.Add(THIS.Do.M_(i, j));
       }
      }
      for(long ___for_counter_30 = ((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Count, ___for_counter_31 = ((C_Paint_table)THIS.hard_link.Obj).F_Column.Count - 1 + 1; ___for_counter_30 < ___for_counter_31; ___for_counter_30++)
      {
       k = ___for_counter_30;
       {
        ((C_Paint_table)THIS.hard_link.Obj.write).F_Current_row.Add("");
       }
      }
     }
     long br = ((C_Canvas)c.Obj).F_Background;
     try {
      long fr2 = ((C_Canvas)c.Obj).F_Foreground;
      try {
       // Selected rows use system colors 23 and 24; with custom form colors and a dark custom
       // foreground, the background is inverted and the foreground lightened.
       if(((C_Paint_table)THIS.hard_link.Obj).F_Selection.IndexOf(i) >= 0)
       {
        ((C_Canvas)c.Obj.write).F_Background = C_Canvas.M_System_color(23);
        ((C_Canvas)c.Obj.write).F_Foreground = C_Canvas.M_System_color(24);
        if(((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_colors && C_Paintbox.M_Is_dark(((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).F_Custom_foreground))
        {
         ((C_Canvas)c.Obj.write).F_Background = C_Paintbox.M_Invert_back(((C_Canvas)c.Obj).F_Background);
         ((C_Canvas)c.Obj.write).F_Foreground = C_Paintbox.M_Lighten_color(((C_Canvas)c.Obj).F_Foreground);
        }
        // With pen style 1, the form is asked for row info with subitem -1, then a rectangle at x
        // 0, y2 of width xx and one line high is drawn.
        byte ft = ((C_Canvas)c.Obj).F_Pen_style;
        try {
         ((C_Canvas)c.Obj.write).F_Pen_style = 1;
         THIS.Do.M_do_get_info(-1L);
         AL4.AL4_object.Object_assign_hard(ref ___loc_r_, C_Geometry.St_rect.New().Obj);
         AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)___loc_r_.Obj.write).f_Loc, C_Geometry.M_Pt(0.0, y2).Obj);
         ((C_Geometry.St_rect)___loc_r_.Obj).f_Loc.Ref_dec_hard();
         ((C_Geometry.St_rect)___loc_r_.Obj.write).f_Width = xx;
         ((C_Geometry.St_rect)___loc_r_.Obj.write).f_Height = ((C_Paint_table)THIS.hard_link.Obj).F_Line_height;
         ((C_Canvas)c.Obj).Do.M_Rect(___loc_r_);
        }
        finally {
        ((C_Canvas)c.Obj.write).F_Pen_style = ft;}
       }
       ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Erase_r = true;
       // f_Erase_r is set before the fill pass so cells erase their backgrounds; the value the
       // fill pass leaves is restored once the text pass ends.
       THIS.Do.M_draw_cells(y2, true);
       bool fu = ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Erase_r;
       try {
        THIS.Do.M_draw_cells(y2, false);
       }
       finally {
       ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Erase_r = fu;}
      }
      finally {
      ((C_Canvas)c.Obj.write).F_Foreground = fr2;}
     }
     finally {
     ((C_Canvas)c.Obj.write).F_Background = br;}
    }
    finally {
    ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Item = orig_curr;}
   }
  }
 }
 catch(System.OutOfMemoryException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
 catch(TooDeepRecursionException ___except2) {
  AL4.AL4_system.Any_exception(___except2);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
 finally {
 // The counter is decremented and the canvas reference released on every exit, then all geometry
 // locals are discarded.
 AL4_system.Recursion_counter--;c.Ref_dec_hard();
 ___loc_c2.Discard_struct();
 ___loc_r.Discard_struct();
 ___loc_visib.Discard_struct();
 ___loc_v.Discard_struct();
 ___loc_p1.Discard_struct();
 ___loc_p2.Discard_struct();
 ___loc_p3.Discard_struct();
 ___loc_p4.Discard_struct();
 ___loc_p5.Discard_struct();
 ___loc_p6.Discard_struct();
 ___loc_inv1.Discard_struct();
 ___loc_inv2.Discard_struct();
 ___loc_iv.Discard_struct();
 ___loc_r_.Discard_struct();
 }}

// in Methods_C_Paint_table

public virtual void M_do_get_info(long X_subitem)
{
 // Asks the form for cell information. F_Current_subitem holds X_subitem during the call and is
 // restored in finally, and the form sender is this table only while M_Get_info runs.
 long copy_si = ((C_Paint_table)THIS.hard_link.Obj).F_Current_subitem;
 try {
  ((C_Paint_table)THIS.hard_link.Obj.write).F_Current_subitem = X_subitem;
  THIS.Do.M_set_form_sender(THIS.hard_link);
  ((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Get_info();
  THIS.Do.M_set_form_sender(C_Control.NoneObj_C_Control.hard_link);
 }
 finally {
 ((C_Paint_table)THIS.hard_link.Obj.write).F_Current_subitem = copy_si;}
 // Entries past the column count are deleted from the end, so F_Current_row is no longer than the
 // column list after the form callback. Example: 5 entries with 3 columns delete entries 4 and 3.
 for(long ___for_counter_32 = ((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Count - 1, ___for_counter_33 = ((C_Paint_table)THIS.hard_link.Obj).F_Column.Count - 1; ___for_counter_32 > ___for_counter_33; ___for_counter_32--)
 {
  long i = ___for_counter_32;
  {
   ((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Delete((int)i);
  }
 }
}

// in Methods_C_Paint_table

public virtual void M_draw_cells(double X_Y, bool X_Is_fill)
{
 // Draws one row's cells at height X_Y for one pass; X_Is_fill selects the fill or text pass and
 // is recorded in F_Drawing.f_Fill for callbacks.
 Ref_obj c = C_Canvas.NoneObj_C_Canvas.hard_link;
 double xx = default(double);
 Ref_obj ___loc_v = C_Geometry.St_rect.New();
 long j = default(long);
 Ref_obj ___loc_visib = C_Geometry.St_rect.New();
 Ref_obj ___loc_p1 = C_Geometry.St_point.New();
 Ref_obj ___loc_p2 = C_Geometry.St_point.New();
 try {
  ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Fill = X_Is_fill;
  AL4.AL4_object.Object_assign_hard(ref c, ((C_Paint_table)THIS.hard_link.Obj).F_Canvas.Obj);
  AL4.AL4_object.Object_assign_hard(ref ___loc_v, THIS.Do.M_Visible_area().Obj);
  ___loc_v.Ref_dec_hard();
  // Cells start at the negated left of the visible area. Example: visible left 30 with widths 50
  // and 80 puts cell 0 at -30 and cell 1 at 20.
  xx=-C_Geometry.M_Left(___loc_v);
  // Only the fill pass asks the form for row info first.
  if(X_Is_fill)
  {
   THIS.Do.M_do_get_info(-1L);
  }
  // Stops at whichever ends first, the row's text entries or the visible columns, so short rows
  // draw fewer cells.
  for(long ___for_counter_34 = 0, ___for_counter_35 = C_Sorting.M_Min1(((C_Paint_table)THIS.hard_link.Obj).F_Current_row.Count - 1, ((C_Paint_table)THIS.hard_link.Obj).F_Column.Count - 1 - ((C_Paint_table)THIS.hard_link.Obj).F_Hidden_col) + 1; ___for_counter_34 < ___for_counter_35; ___for_counter_34++)
  {
   j=___for_counter_34;
   {
    ((C_Paint_table)THIS.hard_link.Obj.write).F_Current_subitem = j;
    // Brush, colors and font are captured per cell and restored by the nested finally blocks, so a
    // callback that changes them affects only that cell.
    byte br = ((C_Canvas)c.Obj).F_Brush;
    try {
     long b = ((C_Canvas)c.Obj).F_Background;
     try {
      long fr = ((C_Canvas)c.Obj).F_Foreground;
      try {
       string nm = ((C_Font)((C_Canvas)c.Obj).F_Font.Obj).F_Face;
       try {
        double sz = ((C_Font)((C_Canvas)c.Obj).F_Font.Obj).F_Size;
        try {
         bool bo = ((C_Font)((C_Canvas)c.Obj).F_Font.Obj).F_Bold;
         try {
          bool it = ((C_Font)((C_Canvas)c.Obj).F_Font.Obj).F_Italic;
          try {
           AL4.AL4_object.Object_assign_hard(ref ___loc_visib, THIS.Do.M_Visible_area().Obj);
           ___loc_visib.Ref_dec_hard();
           // A cell is drawn only if it overlaps the visible width; its rectangle is stored in
           // F_Drawing.f_Rect and a clone becomes the canvas clip while M_draw_one_cell runs.
           if(xx + ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)j).Obj).f_Width >= 0.0 && xx <= ((C_Geometry.St_rect)___loc_visib.Obj).f_Width)
           {
            AL4.AL4_object.Object_assign_hard(ref ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Rect, C_Geometry.St_rect.New().Obj);
            AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj.write).f_Loc, C_Geometry.M_Pt(xx, X_Y).Obj);
            ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj).f_Loc.Ref_dec_hard();
            ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj.write).f_Width = ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)j).Obj).f_Width;
            ((C_Geometry.St_rect)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj.write).f_Height = ((C_Paint_table)THIS.hard_link.Obj).F_Line_height;
            Ref_obj ___loc_oo = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
            AL4.AL4_object.Object_assign_hard(ref ___loc_oo, ((C_Canvas)c.Obj).F_Clip.Obj);
            try {
             AL4.AL4_object.Object_assign_hard(ref ((C_Canvas)c.Obj.write).F_Clip, ((Structure_any)((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Rect.Obj).Clone().Obj);
             ((C_Canvas)c.Obj).F_Clip.Ref_dec_hard();
             THIS.Do.M_draw_one_cell(xx, X_Y, j, X_Is_fill);
            }
            finally {
            // The previous clip is restored even if drawing the cell throws.
            AL4.AL4_object.Object_assign_hard(ref ((C_Canvas)c.Obj.write).F_Clip, ___loc_oo.Obj);
            }
           }
           // xx advances whether or not the cell was drawn, so later cells keep their positions.
           xx=xx + ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)j).Obj).f_Width;
           // Grid lines sit at each cell's right edge and reach one pixel below the row, drawn
           // with pen width 1, pen style 0 and F_Grid_color, all restored afterward.
           if(((C_Paint_table)THIS.hard_link.Obj).F_Grids)
           {
            double pw0 = ((C_Canvas)c.Obj).F_Pen_width;
            try {
             ((C_Canvas)c.Obj.write).F_Pen_width = 1.0;
             byte pw = ((C_Canvas)c.Obj).F_Pen_style;
             try {
              ((C_Canvas)c.Obj.write).F_Pen_style = 0;
              long fr2 = ((C_Canvas)c.Obj).F_Foreground;
              try {
               ((C_Canvas)c.Obj.write).F_Foreground = ((C_Paint_table)THIS.hard_link.Obj).F_Grid_color;
               AL4.AL4_object.Object_assign_hard(ref ___loc_p1, C_Geometry.M_Pt(xx, X_Y).Obj);
               ___loc_p1.Ref_dec_hard();
               AL4.AL4_object.Object_assign_hard(ref ___loc_p2, C_Geometry.M_Pt(xx, X_Y + ((C_Paint_table)THIS.hard_link.Obj).F_Line_height + C_AL4_form.M_Pixels(1.0)).Obj);
               ___loc_p2.Ref_dec_hard();
               ((C_Canvas)c.Obj).Do.M_Line(___loc_p1, ___loc_p2);
              }
              finally {
              ((C_Canvas)c.Obj.write).F_Foreground = fr2;}
             }
             finally {
             ((C_Canvas)c.Obj.write).F_Pen_style = pw;}
            }
            finally {
            ((C_Canvas)c.Obj.write).F_Pen_width = pw0;}
           }
          }
          finally {
          ((C_Font)((C_Canvas)c.Obj).F_Font.Obj.write).F_Italic = it;}
         }
         finally {
         ((C_Font)((C_Canvas)c.Obj).F_Font.Obj.write).F_Bold = bo;}
        }
        finally {
        ((C_Font)((C_Canvas)c.Obj).F_Font.Obj.write).F_Size = sz;}
       }
       finally {
       ((C_Font)((C_Canvas)c.Obj).F_Font.Obj.write).F_Face = nm;}
      }
      finally {
      ((C_Canvas)c.Obj.write).F_Foreground = fr;}
     }
     finally {
     ((C_Canvas)c.Obj.write).F_Background = b;}
    }
    finally {
    ((C_Canvas)c.Obj.write).F_Brush = br;}
   }
  }
 }
 finally {
 // Releases the canvas reference and discards the geometry locals on every exit.
 c.Ref_dec_hard();

 ___loc_v.Discard_struct();
 ___loc_visib.Discard_struct();
 ___loc_p1.Discard_struct();
 ___loc_p2.Discard_struct();
 }}

// in Methods_C_Paint_table

public virtual void M_draw_one_cell(double X_x, double X_Y, long X_i, bool X_Is_fill)
{
 // Draws one cell at X_x, X_Y for column X_i. f_Column and f_Before tell the paint callback the
 // column and the incoming f_Fill value.
 Ref_obj c = C_Canvas.NoneObj_C_Canvas.hard_link;
 bool is_h_selected = false;
 Ref_obj ___loc_r1 = C_Geometry.St_rect.New();
 Ref_obj ___loc_r2 = C_Geometry.St_rect.New();
 Ref_obj ___loc_r3 = C_Geometry.St_rect.New();
 long i = default(long);
 Ref_obj ___loc_p1 = C_Geometry.St_point.New();
 Ref_obj ___loc_p2 = C_Geometry.St_point.New();
 Ref_obj ___loc_s = C_Geometry.St_rect.New();
 double x = default(double);
 Ref_obj ___loc_p4 = C_Geometry.St_point.New();
 Ref_obj ___loc_p5 = C_Geometry.St_point.New();
 Ref_obj ___loc_r4 = C_Geometry.St_rect.New();
 try {
  AL4.AL4_object.Object_assign_hard(ref c, ((C_Paint_table)THIS.hard_link.Obj).F_Canvas.Obj);
  ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Column = X_i;
  ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Before = ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Fill;
  // In virtual mode the form is asked for the row's data when the first column is reached, with
  // subitem 0.
  if(X_i == 0L && ((C_Paint_table)THIS.hard_link.Obj).F_Virtual)
  {
   THIS.Do.M_do_get_info(X_i);
  }
  // M_call_paint_item sees f_Fill equal to this pass; the previous value is restored afterward,
  // and the checks below read the restored value.
  bool ft = ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Fill;
  try {
   ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Fill = X_Is_fill;
   THIS.Do.M_call_paint_item();
  }
  finally {
  ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj.write).f_Fill = ft;}
  if(((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Erase_r)
  {
   // On an erasing fill pass, the current row gets extra marking when it is not in the selection:
   // brush 4 and a foreground mixed from system color 20.
   is_h_selected = X_Is_fill && ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Item == THIS.Do.M_Current() && ((C_Paint_table)THIS.hard_link.Obj).F_Selection.IndexOf(THIS.Do.M_Current()) < 0;
   if(is_h_selected)
   {
    ((C_Canvas)c.Obj.write).F_Brush = 4;
    ((C_Canvas)c.Obj.write).F_Foreground = C_Canvas.M_Mix(C_Canvas.M_System_color(20),4294967295L);
   }
  }
  // Brush 1 is set only for the shadow block and restored after it.
  byte br = ((C_Canvas)c.Obj).F_Brush;
  try {
   ((C_Canvas)c.Obj.write).F_Brush = 1;
   // A negative F_Offset_shadow draws two shadow strips on the fill pass, one along the top and
   // one down the left. Example: offset -2, column width 50, line height 12 give a strip at x + 2,
   // y 0 sized 44 by 2 and another at x + 2 sized 2 by 8.
   if(((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow < 0.0)
   {
    if(X_Is_fill && ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Fill && ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Erase_r)
    {
     long f = ((C_Canvas)c.Obj).F_Foreground;
     try {
      ((C_Canvas)c.Obj.write).F_Foreground = ((C_Paint_table)THIS.hard_link.Obj).F_Shadow;
      long b = ((C_Canvas)c.Obj).F_Background;
      try {
       ((C_Canvas)c.Obj.write).F_Background = ((C_Paint_table)THIS.hard_link.Obj).F_Shadow;
       AL4.AL4_object.Object_assign_hard(ref ___loc_r1, C_Geometry.St_rect.New().Obj);
       AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)___loc_r1.Obj.write).f_Loc, C_Geometry.M_Pt(X_x - ((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow, 0.0).Obj);
       ((C_Geometry.St_rect)___loc_r1.Obj).f_Loc.Ref_dec_hard();
       ((C_Geometry.St_rect)___loc_r1.Obj.write).f_Width = ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)X_i).Obj).f_Width + ((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow * 3.0;
       ((C_Geometry.St_rect)___loc_r1.Obj.write).f_Height = -((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow;
       ((C_Canvas)c.Obj).Do.M_Rect(___loc_r1);
       AL4.AL4_object.Object_assign_hard(ref ___loc_r2, C_Geometry.St_rect.New().Obj);
       AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)___loc_r2.Obj.write).f_Loc, C_Geometry.M_Pt(X_x - ((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow, 0.0).Obj);
       ((C_Geometry.St_rect)___loc_r2.Obj).f_Loc.Ref_dec_hard();
       ((C_Geometry.St_rect)___loc_r2.Obj.write).f_Width = -((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow;
       ((C_Geometry.St_rect)___loc_r2.Obj.write).f_Height = ((C_Paint_table)THIS.hard_link.Obj).F_Line_height + ((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow * 2.0;
       ((C_Canvas)c.Obj).Do.M_Rect(___loc_r2);
      }
      finally {
      ((C_Canvas)c.Obj.write).F_Background = b;}
     }
     finally {
     ((C_Canvas)c.Obj.write).F_Foreground = f;}
    }
   }
  }
  finally {
  ((C_Canvas)c.Obj.write).F_Brush = br;}
  // Fill pass: when erasing, the cell rectangle is drawn with pen style 1 and brush 0 from one
  // unit above the row to one below, then the text is measured to decide on a gradient ending.
  if(X_Is_fill)
  {
   AL4.AL4_object.Object_assign_hard(ref ___loc_s, C_Geometry.St_rect.New().Obj);
   Ref_obj ___loc_r9 = C_Geometry.St_rect.New();
   try {
    AL4.AL4_object.Object_assign_hard(ref ___loc_r9, C_Geometry.St_rect.New().Obj);
    if(((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Erase_r)
    {
     byte po = ((C_Canvas)c.Obj).F_Pen_style;
     try {
      ((C_Canvas)c.Obj.write).F_Pen_style = 1;
      byte bro = ((C_Canvas)c.Obj).F_Brush;
      try {
       ((C_Canvas)c.Obj.write).F_Brush = 0;
       AL4.AL4_object.Object_assign_hard(ref ___loc_r9, C_Geometry.St_rect.New().Obj);
       AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)___loc_r9.Obj.write).f_Loc, C_Geometry.M_Pt(X_x, X_Y - 1.0).Obj);
       ((C_Geometry.St_rect)___loc_r9.Obj).f_Loc.Ref_dec_hard();
       ((C_Geometry.St_rect)___loc_r9.Obj.write).f_Width = ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)X_i).Obj).f_Width;
       ((C_Geometry.St_rect)___loc_r9.Obj.write).f_Height = ((C_Paint_table)THIS.hard_link.Obj).F_Line_height + 2.0;
       ((C_Canvas)c.Obj).Do.M_Rect(___loc_r9);
      }
      finally {
      ((C_Canvas)c.Obj.write).F_Brush = bro;}
     }
     finally {
     ((C_Canvas)c.Obj.write).F_Pen_style = po;}
     AL4.AL4_object.Object_assign_hard(ref ___loc_s, ((C_Canvas)c.Obj).Do.M_Measure(((C_Paint_table)THIS.hard_link.Obj).F_Current_row.get_str((int)X_i)).Obj);
     ___loc_s.Ref_dec_hard();
     // Text wider than its column fades out through M_gradient_ending when F_Gradient is on and
     // f_Fill is set.
     if(((C_Geometry.St_rect)___loc_s.Obj).f_Width > ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)X_i).Obj).f_Width && ((C_Paint_table)THIS.hard_link.Obj).F_Gradient && ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Fill)
     {
      THIS.Do.M_gradient_ending(X_x, X_i, X_Y);
     }
    }
   }
   finally {
   // The erase rectangle local is discarded even if drawing throws.
   ___loc_r9.Discard_struct();
   }
  }
  else
   {
   // Text pass for left-aligned columns: text starts 2 units inside the cell and is centred
   // vertically. Example: line height 12 and text height 8 put the text at X_Y + 2.
   if(((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)X_i).Obj).f_Align == 0)
   {
    AL4.AL4_object.Object_assign_hard(ref ___loc_s, ((C_Canvas)c.Obj).Do.M_Measure(((C_Paint_table)THIS.hard_link.Obj).F_Current_row.get_str((int)X_i)).Obj);
    ___loc_s.Ref_dec_hard();
    if(! C_Mathematics.M_Near(((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow, 0.0))
    {
     long f = ((C_Canvas)c.Obj).F_Foreground;
     try {
      ((C_Canvas)c.Obj.write).F_Foreground = ((C_Paint_table)THIS.hard_link.Obj).F_Shadow;
      // The shadow loop runs i = 1, 0, -1. 0 is skipped; 1 draws in F_Shadow shifted by
      // +F_Offset_shadow on both axes; -1, only with F_Shadow_both_sides, draws at the opposite
      // offset in the background color.
      for(long ___for_counter_41 = 1, ___for_counter_42 = -1 - 1; ___for_counter_41 > ___for_counter_42; ___for_counter_41--)
      {
       i = ___for_counter_41;
       {
        if(i == 0)
        {
         continue;
        }
        else
         {
         if(i == -1 && ! ((C_Paint_table)THIS.hard_link.Obj).F_Shadow_both_sides)
         {
          break;
         }
         if(i == -1)
         {
          ((C_Canvas)c.Obj.write).F_Foreground = ((C_Canvas)c.Obj).F_Background;
         }
         AL4.AL4_object.Object_assign_hard(ref ___loc_p1, C_Geometry.M_Pt(((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow * i + X_x + 2, X_Y + ((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow * i + AL4_system.Safe_div(((C_Paint_table)THIS.hard_link.Obj).F_Line_height - ((C_Geometry.St_rect)___loc_s.Obj).f_Height,2.0)).Obj);
         ___loc_p1.Ref_dec_hard();
         ((C_Canvas)c.Obj).Do.M_Text(___loc_p1, ((C_Paint_table)THIS.hard_link.Obj).F_Current_row.get_str((int)X_i));
        }
       }
      }
     }
     finally {
     ((C_Canvas)c.Obj.write).F_Foreground = f;}
    }
    AL4.AL4_object.Object_assign_hard(ref ___loc_p2, C_Geometry.M_Pt(X_x + 2, X_Y + AL4_system.Safe_div(((C_Paint_table)THIS.hard_link.Obj).F_Line_height - ((C_Geometry.St_rect)___loc_s.Obj).f_Height,2.0)).Obj);
    ___loc_p2.Ref_dec_hard();
    ((C_Canvas)c.Obj).Do.M_Text(___loc_p2, ((C_Paint_table)THIS.hard_link.Obj).F_Current_row.get_str((int)X_i));
    // After the last visible column, on an erasing pass where f_Fill matches this pass, the area
    // right of the cell up to the control width is filled, using f_Background_right when it is
    // nonzero. The marked current row is left out.
    if(((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Fill == X_Is_fill && ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Erase_r && X_i >= ((C_Paint_table)THIS.hard_link.Obj).F_Column.Count - 1 - ((C_Paint_table)THIS.hard_link.Obj).F_Hidden_col && ! is_h_selected)
    {
     long bre = ((C_Canvas)c.Obj).F_Background;
     try {
      if(((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Background_right != 0L)
      {
       ((C_Canvas)c.Obj.write).F_Background = ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Background_right;
      }
      long f = ((C_Canvas)c.Obj).F_Foreground;
      try {
       ((C_Canvas)c.Obj.write).F_Foreground = ((C_Canvas)c.Obj).F_Background;
       AL4.AL4_object.Object_assign_hard(ref ___loc_r3, C_Geometry.St_rect.New().Obj);
       // Example: control width 400, cell at 300 and 60 wide: the fill starts at 360 and is 40
       // wide.
       AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)___loc_r3.Obj.write).f_Loc, C_Geometry.M_Pt(X_x + ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)X_i).Obj).f_Width, X_Y).Obj);
       ((C_Geometry.St_rect)___loc_r3.Obj).f_Loc.Ref_dec_hard();
       ((C_Geometry.St_rect)___loc_r3.Obj.write).f_Width = THIS.Do.M_Width() - X_x - ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)X_i).Obj).f_Width;
       ((C_Geometry.St_rect)___loc_r3.Obj.write).f_Height = ((C_Paint_table)THIS.hard_link.Obj).F_Line_height;
       ((C_Canvas)c.Obj).Do.M_Rect(___loc_r3);
      }
      finally {
      ((C_Canvas)c.Obj.write).F_Foreground = f;}
     }
     finally {
     ((C_Canvas)c.Obj.write).F_Background = bre;}
    }
   }
   else
    {
    // Centred and right-aligned columns: x is the text's left position before the fixed 2-unit
    // inset added when drawing.
    AL4.AL4_object.Object_assign_hard(ref ___loc_s, ((C_Canvas)c.Obj).Do.M_Measure(((C_Paint_table)THIS.hard_link.Obj).F_Current_row.get_str((int)X_i)).Obj);
    ___loc_s.Ref_dec_hard();
    // Example: cell at 100, width 80, text width 30. Right alignment gives x = 148, so text drawn
    // at x + 2 ends exactly at 180; centring gives x = 125.
    switch(((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)X_i).Obj).f_Align)
    {
     case 0 :
      x=X_x + 2;
      break;
     case 2 :
      x=X_x + ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)X_i).Obj).f_Width - ((C_Geometry.St_rect)___loc_s.Obj).f_Width - 2;
      break;
     case 1 :
      x=X_x + AL4_system.Safe_div(((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)X_i).Obj).f_Width - ((C_Geometry.St_rect)___loc_s.Obj).f_Width,2.0);
      break;
    }
    // Text wider than the cell would start left of it, so x is clamped to the cell's left edge.
    // Example: width 40, text width 60, right-aligned: x = 78 becomes 100.
    if(x < X_x)
    {
     x=X_x;
    }
    // Re-measures the same text to size the vertical centring below.
    AL4.AL4_object.Object_assign_hard(ref ___loc_s, ((C_Canvas)c.Obj).Do.M_Measure(((C_Paint_table)THIS.hard_link.Obj).F_Current_row.get_str((int)X_i)).Obj);
    ___loc_s.Ref_dec_hard();
    if(! C_Mathematics.M_Near(((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow, 0.0))
    {
     long f = ((C_Canvas)c.Obj).F_Foreground;
     try {
      ((C_Canvas)c.Obj.write).F_Foreground = ((C_Paint_table)THIS.hard_link.Obj).F_Shadow;
      // Same three-step shadow loop as the left-aligned branch, shifted from x.
      for(long ___for_counter_43 = 1, ___for_counter_44 = -1 - 1; ___for_counter_43 > ___for_counter_44; ___for_counter_43--)
      {
       i = ___for_counter_43;
       {
        if(i == 0)
        {
         continue;
        }
        else
         {
         if(i == -1 && ! ((C_Paint_table)THIS.hard_link.Obj).F_Shadow_both_sides)
         {
          break;
         }
         if(i == -1)
         {
          ((C_Canvas)c.Obj.write).F_Foreground = ((C_Canvas)c.Obj).F_Background;
         }
         AL4.AL4_object.Object_assign_hard(ref ___loc_p4, C_Geometry.M_Pt(((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow * i + x + 2, X_Y + ((C_Paint_table)THIS.hard_link.Obj).F_Offset_shadow * i + AL4_system.Safe_div(((C_Paint_table)THIS.hard_link.Obj).F_Line_height - ((C_Geometry.St_rect)___loc_s.Obj).f_Height,2.0)).Obj);
         ___loc_p4.Ref_dec_hard();
         ((C_Canvas)c.Obj).Do.M_Text(___loc_p4, ((C_Paint_table)THIS.hard_link.Obj).F_Current_row.get_str((int)X_i));
        }
       }
      }
     }
     finally {
     ((C_Canvas)c.Obj.write).F_Foreground = f;}
    }
    AL4.AL4_object.Object_assign_hard(ref ___loc_p5, C_Geometry.M_Pt(x + 2, X_Y + AL4_system.Safe_div(((C_Paint_table)THIS.hard_link.Obj).F_Line_height - ((C_Geometry.St_rect)___loc_s.Obj).f_Height,2.0)).Obj);
    ___loc_p5.Ref_dec_hard();
    ((C_Canvas)c.Obj).Do.M_Text(___loc_p5, ((C_Paint_table)THIS.hard_link.Obj).F_Current_row.get_str((int)X_i));
    // Same trailing fill as the left-aligned branch.
    if(((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Fill == X_Is_fill && ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Erase_r && X_i >= ((C_Paint_table)THIS.hard_link.Obj).F_Column.Count - 1 - ((C_Paint_table)THIS.hard_link.Obj).F_Hidden_col && ! is_h_selected)
    {
     long bre = ((C_Canvas)c.Obj).F_Background;
     try {
      if(((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Background_right != 0L)
      {
       ((C_Canvas)c.Obj.write).F_Background = ((C_Paint_table.St_drawing_item)((C_Paint_table)THIS.hard_link.Obj).F_Drawing.Obj).f_Background_right;
      }
      long f = ((C_Canvas)c.Obj).F_Foreground;
      try {
       ((C_Canvas)c.Obj.write).F_Foreground = ((C_Canvas)c.Obj).F_Background;
       AL4.AL4_object.Object_assign_hard(ref ___loc_r4, C_Geometry.St_rect.New().Obj);
       AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)___loc_r4.Obj.write).f_Loc, C_Geometry.M_Pt(X_x + ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)X_i).Obj).f_Width, X_Y).Obj);
       ((C_Geometry.St_rect)___loc_r4.Obj).f_Loc.Ref_dec_hard();
       ((C_Geometry.St_rect)___loc_r4.Obj.write).f_Width = THIS.Do.M_Width() - X_x - ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)X_i).Obj).f_Width;
       ((C_Geometry.St_rect)___loc_r4.Obj.write).f_Height = ((C_Paint_table)THIS.hard_link.Obj).F_Line_height;
       ((C_Canvas)c.Obj).Do.M_Rect(___loc_r4);
      }
      finally {
      ((C_Canvas)c.Obj.write).F_Foreground = f;}
     }
     finally {
     ((C_Canvas)c.Obj.write).F_Background = bre;}
    }
   }
  }
 }
 finally {
 // Releases the canvas reference and discards every geometry local on every exit.
 c.Ref_dec_hard();

 ___loc_r1.Discard_struct();
 ___loc_r2.Discard_struct();
 ___loc_r3.Discard_struct();
 ___loc_p1.Discard_struct();
 ___loc_p2.Discard_struct();
 ___loc_s.Discard_struct();
 ___loc_p4.Discard_struct();
 ___loc_p5.Discard_struct();
 ___loc_r4.Discard_struct();
 }}

// in Methods_C_Paint_table

public virtual void M_gradient_ending(double X_x, long X_i, double X_Y)
{
 Ref_obj c = C_Canvas.NoneObj_C_Canvas.hard_link;
 long original = default(long);
 long j = default(long);
 Ref_obj ___loc_r = C_Geometry.St_rect.New();
 try {
  // Fades an overflowing cell's right end with six 3-unit strips drawn right to left, inset one
  // pixel top and bottom. The first strip uses the grid color mixed with the original background,
  // and the background is restored at the end.
  AL4.AL4_object.Object_assign_hard(ref c, ((C_Paint_table)THIS.hard_link.Obj).F_Canvas.Obj);
  original=((C_Canvas)c.Obj).F_Background;
  long br = ((C_Canvas)c.Obj).F_Background;
  try {
   ((C_Canvas)c.Obj.write).F_Background = C_Canvas.M_Mix(((C_Paint_table)THIS.hard_link.Obj).F_Grid_color,original);
   // Example: a cell right edge at 200 puts the strips at 197, 194, 191, 188, 185 and 182.
   for(long ___for_counter_45 = 1, ___for_counter_46 = 6 + 1; ___for_counter_45 < ___for_counter_46; ___for_counter_45++)
   {
    j=___for_counter_45;
    {
     // After each strip the background is mixed again with the original, keeping its low 24 bits
     // and setting every bit above them, so each strip further left is computed from the one
     // before.
     long fr = ((C_Canvas)c.Obj).F_Foreground;
     try {
      ((C_Canvas)c.Obj.write).F_Foreground = ((C_Canvas)c.Obj).F_Background;
      AL4.AL4_object.Object_assign_hard(ref ___loc_r, C_Geometry.St_rect.New().Obj);
      AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)___loc_r.Obj.write).f_Loc, C_Geometry.M_Pt(X_x + ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)X_i).Obj).f_Width - j * 3, X_Y + C_AL4_form.M_Pixels(1.0)).Obj);
      ((C_Geometry.St_rect)___loc_r.Obj).f_Loc.Ref_dec_hard();
      ((C_Geometry.St_rect)___loc_r.Obj.write).f_Width = 3.0;
      ((C_Geometry.St_rect)___loc_r.Obj.write).f_Height = ((C_Paint_table)THIS.hard_link.Obj).F_Line_height - C_AL4_form.M_Pixels(2.0);
      ((C_Canvas)c.Obj).Do.M_Rect(___loc_r);
     }
     finally {
     ((C_Canvas)c.Obj.write).F_Foreground = fr;}
     ((C_Canvas)c.Obj.write).F_Background = C_Canvas.M_Mix(((C_Canvas)c.Obj).F_Background,original) & 16777215L | -16777216L;
    }
   }
  }
  finally {
  ((C_Canvas)c.Obj.write).F_Background = br;}
 }
 finally {
 c.Ref_dec_hard();

 ___loc_r.Discard_struct();
 }}

// in Methods_C_Paint_table

public virtual long M_Count_sel()
{
 long ___Result = default(long);
 // The number of selected rows, read straight from F_Selection.
 long ___temp_47 = ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count;
 ___Result = ___temp_47;
 return ___Result;
}

// in Methods_C_Paint_table

public virtual void M_Select(long X_Row, bool X_Do_select)
{
 try {
  // Returns when the row's selected state already matches X_Do_select, so no repaint happens.
  if(((C_Paint_table)THIS.hard_link.Obj).F_Selection.IndexOf(X_Row) >= 0 == X_Do_select)
  {
   return;
  }
  if(X_Do_select)
  {
   // Single-select mode removes every entry, from the last index down, before adding; the imin of
   // two equal values is just Count - 1.
   if(! ((C_Paint_table)THIS.hard_link.Obj).F_Multiselect)
   {
    for(int ___for_counter_48 = (int)AL4_system.imin(((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count - 1, ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count - 1), ___for_counter_49 = 0 - 1; ___for_counter_48 > ___for_counter_49; ___for_counter_48--)
    {
     int i = ___for_counter_48;
     {
      ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Delete(i);
     }
    }
   }
   // A negative row is not added, so selecting -1 in single-select mode only clears the selection.
   if(X_Row >= 0)
   {
    ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(X_Row);
   }
  }
  else
  {
   ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Remove(X_Row);
  }
  // Repaints only when the row lies from the top line to top line plus M_Lines_visible, inclusive.
  if(X_Row >= THIS.Do.M_Top_line() && X_Row <= THIS.Do.M_Top_line() + THIS.Do.M_Lines_visible())
  {
   THIS.Do.M_Invalidate_all();
  }
 }
 catch(System.OutOfMemoryException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
}

// in Methods_C_Paint_table

public virtual void M_Unselect()
{
 // An empty selection returns early, avoiding a repaint.
 if(((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count == 0)
 {
  return;
 }
 ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Clear();
 THIS.Do.M_Invalidate_all();
}

// in Methods_C_Paint_table

public virtual void M_Reset_sel()
{
 ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Clear();
 // Unlike M_Unselect this always runs and also moves the current line to -1; no repaint is
 // requested here.
 THIS.Do.M_Set_current_line(-1L);
}

// in Methods_C_Paint_table

public virtual long M_Next_selected(long X_After)
{
 long ___Result = default(long);
 // The selection is unordered, so every entry is scanned for the smallest index above X_After; -1
 // means none. Example: {8, 3, 5} after 3 gives 5, after 8 gives -1.
 long r = -1;
 long i = default(long);
 for(int ___for_counter_50 = ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count, ___for_counter_51 = 0; ___for_counter_51 < ___for_counter_50; ___for_counter_51++)
 {
  i = ((C_Paint_table)THIS.hard_link.Obj).F_Selection.get_int(___for_counter_51);
  if(i > X_After)
  {
   if(r < 0L || i < r)
   {
    r = i;
   }
  }
 }
 ___Result = r;
 return ___Result;
}

// in Methods_C_Paint_table

public virtual void M_Set_multiselect(bool X_New_m)
{
 long i = default(long);
 try {
  ((C_Paint_table)THIS.hard_link.Obj.write).F_Multiselect = X_New_m;
  // Leaving multiselect keeps only the entry at position 0 of the selection list.
  if(! ((C_Paint_table)THIS.hard_link.Obj).F_Multiselect && ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count > 1)
  {
   i = ((C_Paint_table)THIS.hard_link.Obj).F_Selection.get_int(0);
   ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Clear();
   ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(i);
   THIS.Do.M_Invalidate_all();
  }
 }
 catch(System.OutOfMemoryException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
}

// in Methods_C_Paint_table

public virtual void M_Select_all()
{
 long i = default(long);
 try {
  // When the selection already holds as many entries as there are rows, nothing changes and no
  // repaint happens.
  if(((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count == THIS.Do.M_Count())
  {
   return;
  }
  ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Clear();
  // Rebuilds the selection as rows 0 through Count - 1 in order.
  for(long ___for_counter_52 = 0, ___for_counter_53 = THIS.Do.M_Count() - 1 + 1; ___for_counter_52 < ___for_counter_53; ___for_counter_52++)
  {
   i = ___for_counter_52;
   {
    ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(i);
   }
  }
  THIS.Do.M_Invalidate_all();
 }
 catch(System.OutOfMemoryException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
}

// in Methods_C_Paint_table

public override void M_mouse_down()
{
 if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
 {
  throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;
 Ref_obj p = C_Geometry.St_point.New();
 Ref_obj ___loc_p = C_Geometry.St_point.New();
 long x = default(long);
 long r = default(long);
 Ref_obj p3 = C_Geometry.St_point.New();
 Ref_obj p2 = C_Geometry.St_point.New();
 long o = default(long);
 long i1 = default(long);
 DynAInt ___loc_goods = new DynAInt();
 try {
  // Button values other than 1, or F_Can_select off, go straight to the base handler.
  if(THIS.Do.M_mouse_button() != 1 || ! ((C_Paint_table)THIS.hard_link.Obj).F_Can_select)
  {
   base.M_mouse_down();
   return;
  }
  // Records the press: F_last_y and F_last_x drive drag interpolation in M_mouse_move, and
  // F_down_pos keeps the full point.
  AL4.AL4_object.Object_assign_hard(ref p, THIS.Do.M_mouse().Obj);
  p.Ref_dec_hard();
  ((C_Paint_table)THIS.hard_link.Obj.write).F_last_y = ((C_Geometry.St_point)p.Obj).f_Y;
  AL4.AL4_object.Object_assign_hard(ref ___loc_p, THIS.Do.M_mouse().Obj);
  ___loc_p.Ref_dec_hard();
  AL4.AL4_object.Object_assign_hard(ref ((C_Paint_table)THIS.hard_link.Obj.write).F_down_pos, THIS.Do.M_mouse().Obj);
  ((C_Paint_table)THIS.hard_link.Obj).F_down_pos.Ref_dec_hard();
  x=(long)System.Math.Truncate(AL4_system.Safe_div(((C_Geometry.St_point)___loc_p.Obj).f_Y, ((C_Paint_table)THIS.hard_link.Obj).F_Line_height));
  r=x + THIS.Do.M_Top_line();
  if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header)
  {
   r--;
  }
  ((C_Paint_table)THIS.hard_link.Obj.write).F_down_y = r;
  AL4.AL4_object.Object_assign_hard(ref p3, THIS.Do.M_mouse().Obj);
  p3.Ref_dec_hard();
  ((C_Paint_table)THIS.hard_link.Obj.write).F_last_y = ((C_Geometry.St_point)p3.Obj).f_Y;
  AL4.AL4_object.Object_assign_hard(ref p2, THIS.Do.M_mouse().Obj);
  p2.Ref_dec_hard();
  ((C_Paint_table)THIS.hard_link.Obj.write).F_last_x = ((C_Geometry.St_point)p2.Obj).f_X;
  // A press on the header line with resizing enabled arms column resizing; the column is chosen
  // later in M_do_mouse_move once the pointer is near an edge.
  if(x <= 0L && ((C_Paint_table)THIS.hard_link.Obj).F_Resize_columns && ((C_Paint_table)THIS.hard_link.Obj).F_Show_header)
  {
   ((C_Paint_table)THIS.hard_link.Obj.write).F_want_resize_col = true;
   ((C_Paint_table)THIS.hard_link.Obj.write).F_resizing_col = -1;
   base.M_mouse_down();
   return;
  }
  // Presses above the rows, on the header, or below the last row leave the selection unchanged.
  if(x < 0 || (x == 0L && ((C_Paint_table)THIS.hard_link.Obj).F_Show_header) || r >= THIS.Do.M_Count())
  {
   base.M_mouse_down();
   return;
  }
  // Ctrl alone with multiselect toggles the row and arms drag-unselecting or drag-selecting for
  // the following moves.
  if(((C_Paint_table)THIS.hard_link.Obj).F_Multiselect == true && ((C_Form.St_key_info)((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).F_Key.Obj).f_Ctrl && ! ((C_Form.St_key_info)((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).F_Key.Obj).f_Shift)
  {
   if(((C_Paint_table)THIS.hard_link.Obj).F_Selection.IndexOf(r) >= 0)
   {
    ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Remove(r);
    ((C_Paint_table)THIS.hard_link.Obj.write).F_want_unsel = true;
   }
   else
    {
    ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(r);
    ((C_Paint_table)THIS.hard_link.Obj.write).F_want_sel = true;
   }
  }
  else
   if(((C_Paint_table)THIS.hard_link.Obj).F_Multiselect == true && ((C_Form.St_key_info)((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).F_Key.Obj).f_Shift && ! ((C_Form.St_key_info)((C_Form)((C_Paint_table)THIS.hard_link.Obj).F_Form_.Obj).F_Key.Obj).f_Ctrl)
  {
   // Shift alone extends from the last entry in the selection list toward the clicked row,
   // selecting each row on the way through M_Select. Example: last entry 4 and a click on 7 select
   // 5, 6, 7; a click on 2 selects 3 and 2.
   if(((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count == 0)
   {
    ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(r);
   }
   else
    if(((C_Paint_table)THIS.hard_link.Obj).F_Selection.get_int(((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count - 1) < r)
   {
    for(long ___for_counter_54 = ((C_Paint_table)THIS.hard_link.Obj).F_Selection.get_int(((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count - 1) + 1, ___for_end_9 = r + 1; ___for_counter_54 < ___for_end_9; ___for_counter_54++)
    {
     o = ___for_counter_54;
     {
      THIS.Do.M_Select(o, true);
     }
    }
   }
   else
    if(((C_Paint_table)THIS.hard_link.Obj).F_Selection.get_int(((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count - 1) > r)
   {
    for(long ___for_counter_55 = ((C_Paint_table)THIS.hard_link.Obj).F_Selection.get_int(((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count - 1) - 1, ___for_end_10 = r - 1; ___for_counter_55 > ___for_end_10; ___for_counter_55--)
    {
     o = ___for_counter_55;
     {
      THIS.Do.M_Select(o, true);
     }
    }
   }
   else
   {
    // Shift-clicking the row already at the end of the list falls back to the base handler without
    // notifying the form.
    base.M_mouse_down();
    return;
   }
  }
  else
  {
   ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Clear();
   ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(r);
   ((C_Paint_table)THIS.hard_link.Obj.write).F_want_sel = true;
  }
  // Any other click made the row the only selection. The selection is copied into ___loc_goods
  // because M_Set_cur_line reaches M_Set_current_line, which can clear and replace it when the
  // header is shown; it is restored right after.
  for(int ___for_counter_56 = ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count, ___for_counter_57 = 0; ___for_counter_57 < ___for_counter_56; ___for_counter_57++)
  {
   i1 = ((C_Paint_table)THIS.hard_link.Obj).F_Selection.get_int(___for_counter_57);
   ___loc_goods.Add(i1);
  }
  THIS.Do.M_Set_cur_line(r, false);
  ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Clear();
  for(int ___for_counter_58 = ___loc_goods.Count, ___for_counter_59 = 0; ___for_counter_59 < ___for_counter_58; ___for_counter_59++)
  {
   i1 = ___loc_goods.get_int(___for_counter_59);
   ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(i1);
  }
  // The form is notified with this table as sender, then the sender is reset to the none control.
  THIS.Do.M_set_form_sender(THIS.hard_link);
  C_Form.M_Notify_sel_change(((C_Paint_table)THIS.hard_link.Obj).F_Form_);
  THIS.Do.M_set_form_sender(C_Control.NoneObj_C_Control.hard_link);
  THIS.Do.M_Invalidate_all();
 }
 catch(System.OutOfMemoryException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
 catch(TooDeepRecursionException ___except2) {
  AL4.AL4_system.Any_exception(___except2);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
 finally {
 AL4_system.Recursion_counter--;
 p.Discard_struct();
 ___loc_p.Discard_struct();
 p3.Discard_struct();
 p2.Discard_struct();
 ___loc_goods.Clear();
 }}

// in Methods_C_Paint_table

public override void M_mouse_up()
{
 if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
 {
  throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;
 // Releasing the button ends every drag mode, column resizing, drag-select and drag-unselect, and
 // repaints.
 try {
  ((C_Paint_table)THIS.hard_link.Obj.write).F_resizing_col = -1;
  ((C_Paint_table)THIS.hard_link.Obj.write).F_want_resize_col = false;
  ((C_Paint_table)THIS.hard_link.Obj.write).F_want_sel = false;
  ((C_Paint_table)THIS.hard_link.Obj.write).F_want_unsel = false;
  THIS.Do.M_Invalidate_all();
 }
 catch(TooDeepRecursionException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
 finally {
 AL4_system.Recursion_counter--;}}

// in Methods_C_Paint_table

public override void M_mouse_double_click()
{
 if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
 {
  throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;
 // Clears the same drag flags as M_mouse_up but requests no repaint.
 try {
  ((C_Paint_table)THIS.hard_link.Obj.write).F_resizing_col = -1;
  ((C_Paint_table)THIS.hard_link.Obj.write).F_want_resize_col = false;
  ((C_Paint_table)THIS.hard_link.Obj.write).F_want_sel = false;
  ((C_Paint_table)THIS.hard_link.Obj.write).F_want_unsel = false;
 }
 catch(TooDeepRecursionException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
 finally {
 AL4_system.Recursion_counter--;}}

// in Methods_C_Paint_table

public override void M_mouse_move()
{
 if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
 {
  throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;
 Ref_obj p = C_Geometry.St_point.New();
 long ay = default(long);
 Ref_obj p2 = C_Geometry.St_point.New();
 double xa = default(double);
 Ref_obj p3 = C_Geometry.St_point.New();
 long i = default(long);
 Ref_obj ___loc_p4 = C_Geometry.St_point.New();
 Ref_obj p5 = C_Geometry.St_point.New();
 Ref_obj p6 = C_Geometry.St_point.New();
 Ref_obj p7 = C_Geometry.St_point.New();
 Ref_obj p8 = C_Geometry.St_point.New();
 Ref_obj p10 = C_Geometry.St_point.New();
 Ref_obj p11 = C_Geometry.St_point.New();
 Ref_obj p12 = C_Geometry.St_point.New();
 Ref_obj p13 = C_Geometry.St_point.New();
 try {
  AL4.AL4_object.Object_assign_hard(ref p, THIS.Do.M_mouse().Obj);
  p.Ref_dec_hard();
  // With multiselect, a vertical move larger than half a line since F_last_y is split into
  // half-line steps so a fast drag still passes each row. Example: line height 12, F_last_y 10,
  // pointer y 40: ay = 5 steps of xa = 6, visiting 16, 22, 28, 34 and 40 at the current x.
  if(((C_Paint_table)THIS.hard_link.Obj).F_Multiselect == true && C_Mathematics.M_abs(((C_Geometry.St_point)p.Obj).f_Y - ((C_Paint_table)THIS.hard_link.Obj).F_last_y) > AL4_system.Safe_div(((C_Paint_table)THIS.hard_link.Obj).F_Line_height,2.0))
  {
   AL4.AL4_object.Object_assign_hard(ref p2, THIS.Do.M_mouse().Obj);
   p2.Ref_dec_hard();
   ay=(long)System.Math.Truncate(AL4_system.Safe_div(C_Mathematics.M_abs(((C_Geometry.St_point)p2.Obj).f_Y - ((C_Paint_table)THIS.hard_link.Obj).F_last_y),AL4_system.Safe_div(((C_Paint_table)THIS.hard_link.Obj).F_Line_height,2.0)));
   AL4.AL4_object.Object_assign_hard(ref p3, THIS.Do.M_mouse().Obj);
   p3.Ref_dec_hard();
   xa=AL4_system.Safe_div(((C_Geometry.St_point)p3.Obj).f_Y - ((C_Paint_table)THIS.hard_link.Obj).F_last_y,ay);
   for(long ___for_counter_60 = 1, ___for_counter_61 = ay + 1; ___for_counter_60 < ___for_counter_61; ___for_counter_60++)
   {
    i=___for_counter_60;
    {
     ((C_Paint_table)THIS.hard_link.Obj.write).F_last_y=((C_Paint_table)THIS.hard_link.Obj).F_last_y + xa;
     AL4.AL4_object.Object_assign_hard(ref ___loc_p4, THIS.Do.M_mouse().Obj);
     ___loc_p4.Ref_dec_hard();
     AL4.AL4_object.Object_assign_hard(ref p5, C_Geometry.M_Pt(((C_Geometry.St_point)___loc_p4.Obj).f_X, ((C_Paint_table)THIS.hard_link.Obj).F_last_y).Obj);
     p5.Ref_dec_hard();
     THIS.Do.M_do_mouse_move(p5);
    }
   }
  }
  else
   {
   // Otherwise, after a press outside the rows (F_down_y negative), horizontal movement is
   // replayed in steps of about 5 units from the last recorded point, so header-edge dragging
   // follows the pointer. Example: F_last_x 100, pointer x 112: ay = 2, xa = 6, visiting 100, 106
   // and 112.
   if(((C_Paint_table)THIS.hard_link.Obj).F_down_y < 0L)
   {
    AL4.AL4_object.Object_assign_hard(ref p6, THIS.Do.M_mouse().Obj);
    p6.Ref_dec_hard();
    ay=(long)System.Math.Truncate(AL4_system.Safe_div(C_Mathematics.M_abs(((C_Geometry.St_point)p6.Obj).f_X - ((C_Paint_table)THIS.hard_link.Obj).F_last_x),5.0));
    AL4.AL4_object.Object_assign_hard(ref p7, THIS.Do.M_mouse().Obj);
    p7.Ref_dec_hard();
    xa=AL4_system.Safe_div(((C_Geometry.St_point)p7.Obj).f_X - ((C_Paint_table)THIS.hard_link.Obj).F_last_x,ay);
    AL4.AL4_object.Object_assign_hard(ref p8, C_Geometry.M_Pt(((C_Paint_table)THIS.hard_link.Obj).F_last_x, ((C_Paint_table)THIS.hard_link.Obj).F_last_y).Obj);
    p8.Ref_dec_hard();
    THIS.Do.M_do_mouse_move(p8);
    for(long ___for_counter_62 = 1, ___for_counter_63 = ay + 1; ___for_counter_62 < ___for_counter_63; ___for_counter_62++)
    {
     i=___for_counter_62;
     {
      ((C_Paint_table)THIS.hard_link.Obj.write).F_last_x=((C_Paint_table)THIS.hard_link.Obj).F_last_x + xa;
      AL4.AL4_object.Object_assign_hard(ref p10, C_Geometry.M_Pt(((C_Paint_table)THIS.hard_link.Obj).F_last_x, ((C_Paint_table)THIS.hard_link.Obj).F_last_y).Obj);
      p10.Ref_dec_hard();
      THIS.Do.M_do_mouse_move(p10);
     }
    }
    // This path updates F_last_x and returns before F_last_y is refreshed.
    AL4.AL4_object.Object_assign_hard(ref p11, THIS.Do.M_mouse().Obj);
    p11.Ref_dec_hard();
    ((C_Paint_table)THIS.hard_link.Obj.write).F_last_x = ((C_Geometry.St_point)p11.Obj).f_X;
    return;
   }
   // Every other move is handled once at the current pointer position.
   AL4.AL4_object.Object_assign_hard(ref p12, THIS.Do.M_mouse().Obj);
   p12.Ref_dec_hard();
   THIS.Do.M_do_mouse_move(p12);
  }
  // On the remaining paths F_last_y ends at the current pointer y.
  AL4.AL4_object.Object_assign_hard(ref p13, THIS.Do.M_mouse().Obj);
  p13.Ref_dec_hard();
  ((C_Paint_table)THIS.hard_link.Obj.write).F_last_y = ((C_Geometry.St_point)p13.Obj).f_Y;
 }
 catch(TooDeepRecursionException ___except2) {
  AL4.AL4_system.Any_exception(___except2);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
 finally {
 AL4_system.Recursion_counter--;
 p.Discard_struct();
 p2.Discard_struct();
 p3.Discard_struct();
 ___loc_p4.Discard_struct();
 p5.Discard_struct();
 p6.Discard_struct();
 p7.Discard_struct();
 p8.Discard_struct();
 p10.Discard_struct();
 p11.Discard_struct();
 p12.Discard_struct();
 p13.Discard_struct();
 }}

// in Methods_C_Paint_table

public virtual void M_do_mouse_move(Ref_obj X_mouse_pos)
{
 Ref_obj ___loc_p = C_Geometry.St_point.New();
 double x = default(double);
 long r = default(long);
 long row = default(long);
 double h = default(double);
 Ref_obj ___loc_visib = C_Geometry.St_rect.New();
 long i = default(long);
 bool is_near = false;
 Ref_obj ___loc_visib2 = C_Geometry.St_rect.New();
 Ref_obj ___loc_visib3 = C_Geometry.St_rect.New();
 try {
  // Works on a clone of the given point; the row is computed as in M_mouse_down, so a point on the
  // header line gives -1.
  AL4.AL4_object.Object_assign_hard(ref ___loc_p, ((Structure_any)X_mouse_pos.Obj).Clone().Obj);
  ___loc_p.Ref_dec_hard();
  x=((C_Geometry.St_point)___loc_p.Obj).f_X;
  r=(long)System.Math.Truncate(AL4_system.Safe_div(((C_Geometry.St_point)___loc_p.Obj).f_Y, ((C_Paint_table)THIS.hard_link.Obj).F_Line_height));
  row=r + THIS.Do.M_Top_line();
  if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header)
  {
   row--;
  }
  // Over the header with resizing on, the cursor switches to shape 9 when x is within 4 units of
  // any column's right edge; F_cursor_we keeps it from being set again on every move.
  if(((C_Paint_table)THIS.hard_link.Obj).F_Resize_columns && ((C_Paint_table)THIS.hard_link.Obj).F_Show_header && row < 0L)
  {
   AL4.AL4_object.Object_assign_hard(ref ___loc_visib, THIS.Do.M_Visible_area().Obj);
   ___loc_visib.Ref_dec_hard();
   h=-C_Geometry.M_Left(___loc_visib);
   for(long ___for_counter_64 = 0, ___for_counter_65 = ((C_Paint_table)THIS.hard_link.Obj).F_Column.Count - 1 + 1; ___for_counter_64 < ___for_counter_65; ___for_counter_64++)
   {
    i = ___for_counter_64;
    {
     h=h + ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)i).Obj).f_Width;
     if(C_Mathematics.M_abs(h - x) < 4)
     {
      is_near = true;
      if(((C_Paint_table)THIS.hard_link.Obj).F_cursor_we == true)
      {
       break;
      }
      THIS.Do.M_Set_cursor(9);
      ((C_Paint_table)THIS.hard_link.Obj.write).F_cursor_we=true;
      break;
     }
    }
   }
  }
  // Leaving the edge area restores cursor 0 once.
  if(! is_near && ((C_Paint_table)THIS.hard_link.Obj).F_cursor_we == true)
  {
   ((C_Paint_table)THIS.hard_link.Obj.write).F_cursor_we = false;
   THIS.Do.M_Set_cursor(0);
  }
  // Drag selection over rows: want_unsel removes the row if selected, want_sel adds it after
  // clearing in single-select mode. Both repaint and return before any resize handling; want_sel
  // notifies the form even when the row was already selected.
  if(row >= 0 && row < THIS.Do.M_Count())
  {
   if(((C_Paint_table)THIS.hard_link.Obj).F_want_unsel == true)
   {
    if(((C_Paint_table)THIS.hard_link.Obj).F_Selection.IndexOf(row) >= 0)
    {
     ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Remove(row);
     THIS.Do.M_set_form_sender(THIS.hard_link);
     C_Form.M_Notify_sel_change(((C_Paint_table)THIS.hard_link.Obj).F_Form_);
     THIS.Do.M_set_form_sender(C_Control.NoneObj_C_Control.hard_link);
    }
    THIS.Do.M_Invalidate_all();
    return;
   }
   else
    if(((C_Paint_table)THIS.hard_link.Obj).F_want_sel == true)
   {
    if(((C_Paint_table)THIS.hard_link.Obj).F_Multiselect == false)
    {
     ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Clear();
    }
    if(((C_Paint_table)THIS.hard_link.Obj).F_Selection.IndexOf(row) < 0)
    {
     ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(row);
    }
    THIS.Do.M_set_form_sender(THIS.hard_link);
    C_Form.M_Notify_sel_change(((C_Paint_table)THIS.hard_link.Obj).F_Form_);
    THIS.Do.M_set_form_sender(C_Control.NoneObj_C_Control.hard_link);
    THIS.Do.M_Invalidate_all();
    return;
   }
  }
  // An armed resize picks a column whose right edge is within 3 units and disarms; the loop does
  // not stop, so when several edges qualify the last one wins.
  if(((C_Paint_table)THIS.hard_link.Obj).F_want_resize_col)
  {
   AL4.AL4_object.Object_assign_hard(ref ___loc_visib2, THIS.Do.M_Visible_area().Obj);
   ___loc_visib2.Ref_dec_hard();
   h=-C_Geometry.M_Left(___loc_visib2);
   for(long ___for_counter_66 = 0, ___for_counter_67 = ((C_Paint_table)THIS.hard_link.Obj).F_Column.Count - 1 + 1; ___for_counter_66 < ___for_counter_67; ___for_counter_66++)
   {
    i = ___for_counter_66;
    {
     h=h + ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)i).Obj).f_Width;
     if(C_Mathematics.M_abs(h - x) <= 3)
     {
      ((C_Paint_table)THIS.hard_link.Obj.write).F_resizing_col=i;
      ((C_Paint_table)THIS.hard_link.Obj.write).F_want_resize_col = false;
     }
    }
   }
  }
  // Without an active resize the move ends here.
  if(((C_Paint_table)THIS.hard_link.Obj).F_resizing_col < 0)
  {
   return;
  }
  AL4.AL4_object.Object_assign_hard(ref ___loc_visib3, THIS.Do.M_Visible_area().Obj);
  ___loc_visib3.Ref_dec_hard();
  h=-C_Geometry.M_Left(___loc_visib3);
  // h becomes the left edge of the column being resized; its new width is the distance to the
  // pointer, never below 0. Example: left edge 150 and x 170 give width 20; x 140 gives 0.
  for(long ___for_counter_68 = 0, ___for_counter_69 = ((C_Paint_table)THIS.hard_link.Obj).F_Column.Count - 1 + 1; ___for_counter_68 < ___for_counter_69; ___for_counter_68++)
  {
   i = ___for_counter_68;
   {
    if(i == ((C_Paint_table)THIS.hard_link.Obj).F_resizing_col)
    {
     ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)i).Obj.write).f_Width = C_Sorting.M_Maximum_of_two_values(x - h, 0.0);
     THIS.Do.M_adjust_view_area();
     THIS.Do.M_Invalidate_all();
     break;
    }
    h=h + ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)i).Obj).f_Width;
   }
  }
 }
 catch(System.OutOfMemoryException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
 finally {
 ___loc_p.Discard_struct();
 ___loc_visib.Discard_struct();
 ___loc_visib2.Discard_struct();
 ___loc_visib3.Discard_struct();
 }}

// in Methods_C_Paint_table

public override long M_Lines_visible()
{
 if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
 {
  throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;
 long ___Result = default(long);
 try {
  // A non-positive line height returns 0 before the base is asked; with the header shown, one line
  // is subtracted for it.
  if(((C_Paint_table)THIS.hard_link.Obj).F_Line_height <= 0)
  {
   return ___Result;
  }
  if(! ((C_Paint_table)THIS.hard_link.Obj).F_Show_header)
  {
   long ___temp_70 = base.M_Lines_visible();
   ___Result = ___temp_70;
   return ___Result;
  }
  long ___temp_71 = base.M_Lines_visible() - 1;
  ___Result = ___temp_71;
  return ___Result;
 }
 catch(TooDeepRecursionException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return ___Result;
 }
 finally {
 AL4_system.Recursion_counter--;}}

// in Methods_C_Paint_table

public override long M_Current()
{
 if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
 {
  throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;
 long ___Result = default(long);
 try {
  long ___temp_72 = base.M_Current();
  ___Result = ___temp_72;
  if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header)
  {
   ___Result--;
  }
  return ___Result;
 }
 catch(TooDeepRecursionException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return ___Result;
 }
 finally {
 AL4_system.Recursion_counter--;}}

// in Methods_C_Paint_table

public override void M_Set_current_line(long X_New_line)
{
 if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
 {
  throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;
 try {
  // Compares against the row-based M_Current, so X_New_line is a row index.
  if(X_New_line == THIS.Do.M_Current())
  {
   return;
  }
  THIS.Do.M_Invalidate_all();
  if(! ((C_Paint_table)THIS.hard_link.Obj).F_Show_header)
  {
   base.M_Set_current_line(X_New_line);
   return;
  }
  // With the header shown the base receives the line index, row + 1. The selection then becomes
  // just this row unless it is already selected, and a negative row leaves the selection empty.
  base.M_Set_current_line(X_New_line + 1);
  if(((C_Paint_table)THIS.hard_link.Obj).F_Selection.IndexOf(X_New_line) >= 0)
  {
   return;
  }
  ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Clear();
  if(X_New_line < 0L)
  {
   return;
  }
  ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(X_New_line);
 }
 catch(System.OutOfMemoryException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
 catch(TooDeepRecursionException ___except2) {
  AL4.AL4_system.Any_exception(___except2);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
 finally {
 AL4_system.Recursion_counter--;}}

// in Methods_C_Paint_table

public virtual void M_Set_cur_line(long X_New_line, bool X_Clear_sel)
{
 // When the row changes, repaints and forwards to M_Set_current_line through the C_Paint_lines
 // view of this object.
 if(X_New_line == THIS.Do.M_Current())
 {
  return;
 }
 THIS.Do.M_Invalidate_all();
 ((C_Paint_lines)AL4_system.As_obj(THIS.hard_link, C_Paint_lines.NoneObj_C_Paint_lines.hard_link).Obj).Do.M_Set_current_line(X_New_line);
}

// in Methods_C_Paint_table

public override double M_Position_current_line()
{
 if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
 {
  throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;
 double ___Result = default(double);
 try {
  // Adds one line height for the header, so the position is measured from the control top rather
  // than the first row.
  double ___temp_73 = base.M_Position_current_line();
  ___Result = ___temp_73;
  if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header)
  {
   ___Result=___Result + ((C_Paint_table)THIS.hard_link.Obj).F_Line_height;
  }
  return ___Result;
 }
 catch(TooDeepRecursionException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return ___Result;
 }
 finally {
 AL4_system.Recursion_counter--;}}

// in Methods_C_Paint_table

public override long M_Line_at(double X_Y)
{
 if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
 {
  throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;
 long ___Result = default(long);
 try {
  // Delegates to M_Row_at, so base callers asking for a line get a row index.
  long ___temp_74 = THIS.Do.M_Row_at(X_Y);
  ___Result = ___temp_74;
  return ___Result;
 }
 catch(TooDeepRecursionException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return ___Result;
 }
 finally {
 AL4_system.Recursion_counter--;}}

// in Methods_C_Paint_table

public virtual long M_Row_at(double X_Y)
{
 long ___Result = default(long);
 ___Result = (long)System.Math.Truncate(AL4_system.Safe_div(X_Y, ((C_Paint_table)THIS.hard_link.Obj).F_Line_height));
 if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header && ___Result == 0L)
 {
  ___Result = -1;
  return ___Result;
 }
 ___Result=___Result + THIS.Do.M_Top_line();
 // The header decrement applies only to non-negative results.
 if(((C_Paint_table)THIS.hard_link.Obj).F_Show_header && ___Result >= 0)
 {
  ___Result--;
 }
 return ___Result;
}

// in Methods_C_Paint_table

public virtual long M_Column_at(double X_X)
{
 long ___Result = default(long);
 double x = 0;
 x=0;
 // Walks the visible columns from x 0 without scroll offset and returns the first whose right edge
 // lies beyond X_X, or -1 past the last visible one. Example: widths 50 and 80 give column 0 for
 // 49.9, column 1 for 60 and -1 for 130.
 for(long ___for_counter_75 = 0, ___for_counter_76 = ((C_Paint_table)THIS.hard_link.Obj).F_Column.Count - 1 - ((C_Paint_table)THIS.hard_link.Obj).F_Hidden_col + 1; ___for_counter_75 < ___for_counter_76; ___for_counter_75++)
 {
  long i = ___for_counter_75;
  {
   x=x + ((C_Paint_table.St_column)((C_Paint_table)THIS.hard_link.Obj).F_Column.get_obj((int)i).Obj).f_Width;
   if(x > X_X)
   {
    ___Result = i;
    return ___Result;
   }
  }
 }
 ___Result = -1;
 return ___Result;
}

// in Methods_C_Paint_table

public override void M_Handle_key(Ref_obj X_Key)
{
 if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
 {
  throw new TooDeepRecursionException();
 }
 AL4_system.Recursion_counter++;
 long lr = default(long);
 bool sh = default(bool);
 bool ct = default(bool);
 long r = default(long);
 try {
  // Empty tables ignore keys; without a header the base handles navigation.
  if(THIS.Do.M_Count() <= 0L)
  {
   return;
  }
  if(! ((C_Paint_table)THIS.hard_link.Obj).F_Show_header)
  {
   base.M_Handle_key(X_Key);
   return;
  }
  // The anchor is the entry at position 0 of the selection, or -1 when it is empty; with no
  // anchor, Shift and Ctrl are ignored.
  lr = ((C_Paint_table)THIS.hard_link.Obj).F_Selection.get_int(0);
  if(((C_Paint_table)THIS.hard_link.Obj).F_Selection.Count == 0L)
  {
   lr=-1;
  }
  sh = ((C_Form.St_key_info)X_Key.Obj).f_Shift;
  ct = ((C_Form.St_key_info)X_Key.Obj).f_Ctrl;
  if(lr < 0)
  {
   sh=false;
   ct=false;
  }
  // Handled codes: 36 goes to row 0, 35 to the last row, 38 one row up with 0 as the floor, 40 one
  // row down from -1 to 0 or stopping at the last row, 33 and 34 a page of M_Lines_visible rows up
  // or down. Other codes return without a selection change or notification.
  switch(((C_Form.St_key_info)X_Key.Obj).f_Special)
  {
   case 36 :
    THIS.Do.M_Set_current_line(0L);
    break;
   case 35 :
    THIS.Do.M_Set_current_line(THIS.Do.M_Count() - 1);
    break;
   case 38 :
    if(THIS.Do.M_Current() <= 0)
    {
     THIS.Do.M_Set_current_line(0L);
    }
    else
    {
     THIS.Do.M_Set_current_line(THIS.Do.M_Current() - 1);
    }
    break;
   case 40 :
    if(THIS.Do.M_Current() < 0)
    {
     THIS.Do.M_Set_current_line(0L);
    }
    else
     if(THIS.Do.M_Current() < THIS.Do.M_Count() - 1)
    {
     THIS.Do.M_Set_current_line(THIS.Do.M_Current() + 1);
    }
    break;
   case 33 :
    THIS.Do.M_Set_current_line(C_Sorting.M_Max1(THIS.Do.M_Current() - THIS.Do.M_Lines_visible(), 0L));
    break;
   case 34 :
    THIS.Do.M_Set_current_line(C_Sorting.M_Min1(THIS.Do.M_Current() + THIS.Do.M_Lines_visible(), THIS.Do.M_Count() - 1));
    break;
   default :
    return;
  }
  // M_Set_current_line above may have changed the selection; the branches below rebuild it. Shift
  // selects from the anchor to the current row, adding the anchor first so it stays at position 0
  // for the next key. Example: anchor 3 and current 6 give {3, 4, 5, 6}; current 1 gives {3, 2,
  // 1}.
  if(sh)
  {
   ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Clear();
   if(THIS.Do.M_Current() >= lr)
   {
    for(long ___for_counter_77 = (long)lr, ___for_counter_78 = THIS.Do.M_Current() + 1; ___for_counter_77 < ___for_counter_78; ___for_counter_77++)
    {
     r = ___for_counter_77;
     {
      ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(r);
     }
    }
   }
   else
    {
    ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(lr);
    for(long ___for_counter_79 = lr - 1, ___for_end_11 = THIS.Do.M_Current() - 1; ___for_counter_79 > ___for_end_11; ___for_counter_79--)
    {
     r = ___for_counter_79;
     {
      ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(r);
     }
    }
   }
  }
  else
   if(ct)
  {
   // Ctrl toggles the current row; with neither modifier the current row becomes the only
   // selection.
   if(((C_Paint_table)THIS.hard_link.Obj).F_Selection.IndexOf(THIS.Do.M_Current()) >= 0)
   {
    ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Remove(THIS.Do.M_Current());
   }
   else
    {
    ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(THIS.Do.M_Current());
   }
  }
  else
   {
   ((C_Paint_table)THIS.hard_link.Obj).F_Selection.Clear();
   if(THIS.Do.M_Current() >= 0)
   {
    ((C_Paint_table)THIS.hard_link.Obj.write).F_Selection.Add(THIS.Do.M_Current());
   }
  }
  THIS.Do.M_set_form_sender(THIS.hard_link);
  C_Form.M_Notify_sel_change(((C_Paint_table)THIS.hard_link.Obj).F_Form_);
  THIS.Do.M_set_form_sender(C_Control.NoneObj_C_Control.hard_link);
  // Scrolls so the current row stays visible: above the top line, the top becomes one row before
  // it; past the last visible line, the top becomes current minus M_Lines_visible, not below 0.
  if(THIS.Do.M_Current() < THIS.Do.M_Top_line())
  {
   THIS.Do.M_Set_top_line(THIS.Do.M_Current() - 1);
  }
  else
   if(THIS.Do.M_Current() >= THIS.Do.M_Top_line() + THIS.Do.M_Lines_visible())
  {
   THIS.Do.M_Set_top_line(C_Sorting.M_Max1(THIS.Do.M_Current() - THIS.Do.M_Lines_visible(), 0L));
  }
  THIS.Do.M_Invalidate_all();
 }
 catch(System.OutOfMemoryException ___except1) {
  AL4.AL4_system.Any_exception(___except1);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
 catch(TooDeepRecursionException ___except2) {
  AL4.AL4_system.Any_exception(___except2);
  if(AL4.AL4_system.Recursion_counter > 1)
  {
   throw;
  }
  return;
 }
 finally {
 AL4_system.Recursion_counter--;}}

// in Methods_C_Paint_table

public override void DESTRUCT()
{
 // Releases the table's lists and structures inside finally, then calls base.DESTRUCT last.
 try {
 }
 finally {
  THIS.F_Items.Clear();
  THIS.F_Column.Clear();
  THIS.F_Drawing.Discard_struct();
  THIS.F_Current_row.Clear();
  THIS.F_Selection.Clear();
  THIS.F_down_pos.Discard_struct();
base.DESTRUCT();}}
}
}
