/*
 * Checkbox behaviour on top of the generic control. It creates the checkbox through C_AL4_form,
 * reads and sets its checked state there, and keeps a radio group number on the C_Checkbox object.
 * M_radio_select gives radio behaviour by unchecking every other checked box of the same nonzero
 * group among the form's children.
 */
using System;
using AL4;
using AL4_project;
namespace AL4_project {

public class Methods_C_Checkbox: Methods_C_Control
{
 public  C_Checkbox THIS
 {
  get
  {
   // A null This_obj falls back to the NONE checkbox.
   if(This_obj==null){ return C_Checkbox.NoneObj_C_Checkbox; }
   return (C_Checkbox) This_obj; 
  }
 }

 public Methods_C_Checkbox(C_Checkbox obj_this)
 {
  this.This_obj=obj_this;
 }

 public Methods_C_Checkbox()
 {
 }



public override void M_create_control(){
      // The depth check comes before the increment and outside the try, so an overflow here leaves
      // the counter as it was. The finally undoes only this call's increment. A caught
      // TooDeepRecursionException is reported, then rethrown unless this is the outermost level.
      if (AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      try {
      try {
      ((C_Control)THIS.hard_link.Obj.write).F_Handle=C_AL4_form.M_Create_checkbox(THIS.hard_link);
       }
 catch(TooDeepRecursionException Ex)
 {
AL4_system.Any_exception(Ex);
if(AL4_system.Recursion_counter>1) throw;
return;
 }
}
      finally {
      AL4_system.Recursion_counter--;
     }
}



public virtual bool M_Checked(){
      bool Result=false;
      Result=C_AL4_form.M_Get_checkbox_checked(THIS.hard_link);
      return Result;
}



public virtual void M_Set_check(bool X_Checked){
      C_AL4_form.M_Set_checkbox_checked(THIS.hard_link,X_Checked);
}



public virtual void M_Invert(){
      THIS.Do.M_Set_check(! THIS.Do.M_Checked());
}



public virtual void M_Set_radio_group(long X_Value){
      ((C_Checkbox)THIS.hard_link.Obj.write).F_Radio_group=X_Value;
}



public virtual void M_radio_select(AL4.Ref_obj X_Ch){
      AL4.Ref_obj Ch=C_Control.NoneObj_C_Control.hard_link;
try {
      // Nothing to do when X_Ch is unchecked or in group 0.
      if (! ((C_Checkbox)X_Ch.Obj).Do.M_Checked() || ((C_Checkbox)X_Ch.Obj).F_Radio_group==0){ return ; }
      for(int Count=((C_Form)((C_Checkbox)THIS.hard_link.Obj).F_Form_.Obj).F_Child.Count,I=0;I<Count;I++){
      AL4_object.Object_assign_hard(ref Ch,((C_Form)((C_Checkbox)THIS.hard_link.Obj).F_Form_.Obj).F_Child.get_obj(I).Obj);
      if (((C_Checkbox)AL4_system.As_obj(Ch,C_Checkbox.NoneObj_C_Checkbox.hard_link).Obj).F_Radio_group!=((C_Checkbox)X_Ch.Obj).F_Radio_group || Ch.Obj==X_Ch.Obj || ! ((C_Checkbox)AL4_system.As_obj(Ch,C_Checkbox.NoneObj_C_Checkbox.hard_link).Obj).Do.M_Checked()){ continue ; }
      ((C_Checkbox)AL4_system.As_obj(Ch,C_Checkbox.NoneObj_C_Checkbox.hard_link).Obj).Do.M_Set_check(false);
      }
}
finally
{
 Ch.Ref_dec_hard();
}
}
}//class Methods_C_Checkbox

}//namespace AL4_project
