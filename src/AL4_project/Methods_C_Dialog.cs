namespace AL4_project {
using AL4;
// Methods.C_Dialog . base C_Form : a form shown modally over its parent form
public class Methods_C_Dialog: Methods_C_Form{
public    C_Dialog THIS{get{ if (This_obj == null) return C_Dialog.NoneObj_C_Dialog; return (C_Dialog)This_obj;} }
public Methods_C_Dialog(C_Dialog obj_this) { This_obj = obj_this; }
public Methods_C_Dialog() {}

// The form over which the dialog is shown (a borrowed reference, as its caller C_Form_common.M_text_hint expects)
public virtual   Ref_obj M_Parent_form() {
  Ref_obj Result = ((C_Dialog)THIS.hard_link.Obj).F_parent_form_;
  return Result;
}

// Shows the dialog over X_Parent (centred on it when F_Center) with the parent disabled, and waits, processing
// the messages of the application, until M_ready gives the answer or the dialog is closed; returns the answer.
public override   string M_Show_modal(Ref_obj X_Parent) {
  if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
  AL4_system.Recursion_counter++;
  string Result = "";
  Ref_obj pr = C_Geometry.St_rect.New();
  try {
    if (((C_Dialog)THIS.hard_link.Obj).F_Handle == 0) return Result;
    AL4_object.Object_assign_weak(ref ((C_Dialog)THIS.hard_link.Obj.write).F_parent_form_, X_Parent.Obj);
    ((C_Dialog)THIS.hard_link.Obj.write).F_Ready = false;
    ((C_Dialog)THIS.hard_link.Obj.write).F_Answer = "";
    if (((C_Dialog)THIS.hard_link.Obj).F_Center && !AL4_system.Is_none(X_Parent)) {
      AL4_object.Object_assign_hard(ref pr, ((C_Form)X_Parent.Obj).Do.M_Bounds().Obj);
      pr.Ref_dec_hard();
      THIS.Do.M_Set_position(C_Geometry.M_Left(pr) + AL4_system.Safe_div(((C_Geometry.St_rect)pr.Obj).f_Width - THIS.Do.M_Width(), 2.0), C_Geometry.M_Top(pr) + AL4_system.Safe_div(((C_Geometry.St_rect)pr.Obj).f_Height - THIS.Do.M_Height(), 2.0), 0 /* KEEP_ON_SCREEN */);
    }
    AL4_object.Object_assign_weak(ref ((C_Form)X_Parent.Obj.write).F_current_modal_dialog_, THIS.hard_link.Obj);
    try {
      ((C_Form)X_Parent.Obj).Do.M_enable(false);
      THIS.Do.M_Show();
      while (!((C_Dialog)THIS.hard_link.Obj).F_Ready && !((C_Dialog)THIS.hard_link.Obj).F_is_closed && THIS.Do.M_Visible()) {
        C_AL4_form.M_Process_all_form_messages(((C_Dialog)THIS.hard_link.Obj).F_Handle);
        if (!((C_Dialog)THIS.hard_link.Obj).F_Ready) C_System_functions.M_Sleep(10);
      }
    } finally {
      AL4_object.Object_assign_weak(ref ((C_Form)X_Parent.Obj.write).F_current_modal_dialog_, C_Form.NoneObj_C_Form.hard_link.Obj);
      ((C_Form)X_Parent.Obj).Do.M_enable(true);
      THIS.Do.M_Hide();
      if (!AL4_system.Is_none(X_Parent)) C_AL4_form.M_Make_form_active(((C_Form)X_Parent.Obj).F_Handle);
    }
    Result = ((C_Dialog)THIS.hard_link.Obj).F_Answer;
    return Result;
  } catch (TooDeepRecursionException ex) {
    AL4_system.Any_exception(ex);
    if (AL4_system.Recursion_counter > 1) throw;
    return "";
  } finally {
    AL4_system.Recursion_counter--;
    pr.Discard_struct();
  }
}

// Ends the dialog with the answer X_Result_to_set (usually the alias of the button pressed).
public override   void M_ready(string X_Result_to_set) {
  ((C_Dialog)THIS.hard_link.Obj.write).F_Answer = X_Result_to_set;
  ((C_Dialog)THIS.hard_link.Obj.write).F_Ready = true;
  if (AL4_system.Is_none(((C_Dialog)THIS.hard_link.Obj).F_parent_form_) || ((C_Form)((C_Dialog)THIS.hard_link.Obj).F_parent_form_.Obj).F_current_modal_dialog_.Obj != THIS.hard_link.Obj) THIS.Do.M_Hide();
}

// Closing the window by the user answers as its cancel button; the dialog is only hidden, so it can be shown again.
public override   byte M_closing() {
  byte Result = 0;
  if (((C_Dialog)THIS.hard_link.Obj).F_reason_closing != 0 /* USER */) return Result;
  if (!((C_Dialog)THIS.hard_link.Obj).F_Ready) THIS.Do.M_ready(((C_Control)((C_Dialog)THIS.hard_link.Obj).F_Cancel_button.Obj).F_Alias);
  Result = 1 /* DECLINE */;
  return Result;
}
} // Methods_C_Dialog

public class Noneclass_C_Dialog: Methods_C_Dialog{
public Noneclass_C_Dialog(C_Dialog obj_this) : base(obj_this) {}
public override   void Erase() {}
public override   Ref_obj M_Parent_form() { return C_Form.NoneObj_C_Form.hard_link; }
public override   string M_Show_modal(Ref_obj X_Parent) { return ""; }
public override   void M_ready(string X_Result_to_set) {}
public override   byte M_closing() { return 0; }
} // Noneclass_C_Dialog
}
