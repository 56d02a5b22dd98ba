/*
 * Drives the edit box through the handle stored in F_Handle: creation gets that handle from
 * C_AL4_form.M_Create_edit, and the selection and length calls pass it back to C_AL4_form.
 * Creation and the two selection-text calls share a recursion-counter guard; the rest call
 * straight through.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using AL4;

namespace AL4_project
{
public class Methods_C_Edit : Methods_C_Control
{
  /// <summary>
  /// Falls back to NoneObj_C_Edit when no object is bound.
  /// </summary>
  public C_Edit THIS { get { return (C_Edit)This_obj ?? C_Edit.NoneObj_C_Edit; } }
  public Methods_C_Edit (C_Edit obj_this) { This_obj = obj_this; }
  public Methods_C_Edit () {}
  public virtual bool M_Read_only()
  {
    bool Result = false;
    Result = ((C_Edit)THIS.hard_link.Obj).F_read_only;
    return Result;
  }
  /// <summary>
  /// The depth is checked before the increment, so the finally decrement always pairs with an
  /// increment. A TooDeepRecursionException is reported and rethrown unless this is the outermost
  /// guarded call: at depth 1 it is swallowed, at depth 3 it propagates.
  /// </summary>
  public override void M_create_control()
  {
    //AL-REMARK: dup a window
    
    if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
    AL4_system.Recursion_counter++;
    try
    {
      ((C_Edit)THIS.hard_link.Obj.write).F_Can_anchor_bottom = true;
      ((C_Edit)THIS.hard_link.Obj.write).F_Handle = C_AL4_form.M_Create_edit (THIS.hard_link, ((C_Edit)THIS.hard_link.Obj).F_Password_char, ((C_Edit)THIS.hard_link.Obj).F_read_only);
    }
    catch (TooDeepRecursionException except)
    { 
      AL4_system.Any_exception(except);
      if (AL4_system.Recursion_counter > 1) throw;
    }
    finally { AL4_system.Recursion_counter--; }    	  
  }
  public override string M_Get_selection()
  {
    if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
    AL4_system.Recursion_counter++;
    string Result = "";
    try
    { 
      Result = C_AL4_form.M_Get_edit_selection (((C_Edit)THIS.hard_link.Obj).F_Handle);
      return Result;
    }
    catch (TooDeepRecursionException except)
    { 
      AL4_system.Any_exception(except);
      if (AL4_system.Recursion_counter > 1) throw;
      // Only the outermost call swallows the exception, and it then returns the empty string.
      return "";
    }
    finally { AL4_system.Recursion_counter--; }    	  
  }
  public override void M_Replace_selection(string X_T)
  {
    if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
    AL4_system.Recursion_counter++;
    try
    {
    	  C_AL4_form.M_Set_edit_selection (((C_Edit)THIS.hard_link.Obj).F_Handle, X_T);
    }
    catch (TooDeepRecursionException except)
    { 
      AL4_system.Any_exception(except);
      if (AL4_system.Recursion_counter > 1) throw;
    }
    finally { AL4_system.Recursion_counter--; }    	  
  }
  public virtual void M_Set_selection_range(long X_Start, long X_Length)
  {
    C_AL4_form.M_Set_edit_selection_range (((C_Edit)THIS.hard_link.Obj).F_Handle, X_Start, X_Length);
  }
  public virtual void M_Select_all()
  {
    // Selects from 0 to the current text length; for text abc the range is 0, 3.
    C_AL4_form.M_Set_edit_selection_range (((C_Edit)THIS.hard_link.Obj).F_Handle, 0L, THIS.Do.M_Get_text().Length);
  }
  public virtual long M_Get_selection_start()
  {
    long Result = 0L;
    Result = C_AL4_form.M_Get_edit_selection_start (((C_Edit)THIS.hard_link.Obj).F_Handle);
    return Result;
  }
  public virtual long M_Get_selection_length()
  {
    long Result = 0L;
    Result = C_AL4_form.M_Get_edit_selection_length (((C_Edit)THIS.hard_link.Obj).F_Handle);
    return Result;
  }

  /// <summary>
  /// Stores the limit on the object first, then applies it to the control by handle.
  /// </summary>
  public virtual void M_Set_max_len(long X_Value)
  {
    ((C_Edit)THIS.hard_link.Obj.write).F_Max_len = X_Value;
    C_AL4_form.M_Set_edit_max_len(((C_Edit)THIS.hard_link.Obj).F_Handle, X_Value);
  }
  
} // end of Methods_C_Edit
} // end of namespace AL4_project
