/*
 * Gives C_Memo an inert implementation: every command does nothing, and each query answers zero,
 * an empty string or false, whatever index, value or range is passed.
 */
using System;
using AL4;

namespace AL4_project
{
  public class Noneclass_C_Memo : Methods_C_Memo
  {
    public Noneclass_C_Memo(C_Memo obj_this) : base(obj_this) { }

    public override void Erase() { }
    public override void M_create_control() { }
    public override Int64 M_Count() { return 0; }
    public override String M_Get_item(Int64 X_Row, Int64 X_Col) { return ""; }
    public override void M_Set_item(Int64 X_Row, Int64 X_Col, String X_Value) { }
    public override void M_Clear() { }
    public override void M_Add_line(String X_V) { }
    public override void M_Insert_line(Int64 X_Index, String X_V) { }
    public override String M_Get_selection() { return ""; }
    public override void M_Set_selection(String X_T) { }
    /// <summary>
    /// Returns the hard_link of the shared none-object from-to value instead of null, so callers
    /// always receive a Ref_obj even with no selection.
    /// </summary>
    public override Ref_obj M_Get_range_sel() { return C_Control.St_from_to.NoneObj_St_from_to.hard_link; }
    public override void M_Set_range_sel(Ref_obj X_R){}
    public override void M_Set_max_len(Int64 X_Value){}
    public override bool M_Entire_text_shown(){ return false; }
  }
}
