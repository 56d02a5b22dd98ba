/*
 * Defines the directory dialog object type, with the same RTTI, link and none-object setup as the
 * datepicker type but with type code 93. It also adds static helpers that pass dialog work on to
 * AL4Form. M_Create_dir_dialog hands over a flag and the dialog reference, and M_Execute shows the
 * dialog through M_Show_dir_dialog. That method reads the native handle of the control and of the
 * form that owns it. init_class_C_AL4_dir_dialog must run before THIS falls back or
 * NONE_obj_instance is used.
 */
using /*io*/ System.IO;
using /*math*/ System;
using /*diag*/ System.Diagnostics;
using System.Security.Permissions;
using /*oth*/ System.Windows.Forms;
using System.Security;
using System.Security.Cryptography;
using Microsoft.Win32;
using /*pro*/ AL4;
namespace AL4_project
{
public class Methods_C_AL4_dir_dialog : Methods_AL4_object
{
/// <summary>
/// Returns the none object when no object is bound; before class initialisation this is still null.
/// </summary>
public C_AL4_dir_dialog THIS { get{ return This_obj == null ? C_AL4_dir_dialog.NoneObj_C_AL4_dir_dialog : (C_AL4_dir_dialog)This_obj; } }
public Methods_C_AL4_dir_dialog(C_AL4_dir_dialog obj_this) { This_obj = obj_this; }
public Methods_C_AL4_dir_dialog(){}
}
// (CLASS DECLARATION) dir_dialog
public class C_AL4_dir_dialog : AL4_object
{
public static Int32 First_localize_item_C_AL4_dir_dialog;
public static C_AL4_dir_dialog NoneObj_C_AL4_dir_dialog;
public static C_AL4_dir_dialog DummyObj_C_AL4_dir_dialog;
public static FixAStr DATA;
public override Int32 RTTI_object_type(){ return 93; }
public override Int32 RTTI_object_field_count(){ return 1; }
public override String RTTI_object_field_name(Int32 index){ switch (index) {
case 0: return "DATA"; } return ""; }
public override Int32 RTTI_object_info_field(Int32 index, Int32 What){ switch (index) {
// For field 0, selector 4 returns the size of DATA and selectors 0 to 3 return fixed codes;
// anything else gives 0.
case 0: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break; } return 0; }
public override String RTTI_object_get_string(Int32 index, Int32 Index_in_array){ switch (index) {
case 0: return ""; } return ""; }
public override Boolean RTTI_object_set_bool(Int32 index, Boolean Value, Int32 Index_in_array){ switch (index) {
// All setters reject the write for every index.
case 0: return false; } return false; }
public override Boolean RTTI_object_set_int(Int32 index, Int64 Value, Int32 Index_in_array){ switch (index) {
case 0: return false; } return false; }
public override Boolean RTTI_object_set_real(Int32 index, Double Value, Int32 Index_in_array){ switch (index) {
case 0: return false; } return false; }
public override Boolean RTTI_object_set_string(Int32 index, String Value, Int32 Index_in_array){ switch (index) {
case 0: return false; } return false; }
#pragma warning restore 108
public new C_AL4_dir_dialog Write { get{ return (C_AL4_dir_dialog)write; } set{ write = value; } }
/// <summary>
/// Sets up both links and the self-pointing Write before binding Do to the weak link's object, then
/// runs the empty init steps.
/// </summary>
public static Ref_obj New() { C_AL4_dir_dialog Result = new C_AL4_dir_dialog(); Result.hard_link = new Ref_obj(Result,0); Result.weak_link = new Ref_obj(Result,1); Result.Write = Result; Result.Do.This_obj=Result.weak_link.Obj;
Do_init_fields_simple(Result);
Do_init_fields_not_simple(Result);
return Result.hard_link; }
public static void Do_init_fields_simple(C_AL4_dir_dialog Result)
{
}
public static void Do_init_fields_not_simple(C_AL4_dir_dialog Result)
{
}
/// <summary>
/// Variant without init steps, used for the placeholder objects.
/// </summary>
public static Ref_obj New_nofields() { C_AL4_dir_dialog Result = new C_AL4_dir_dialog(); Result.hard_link = new Ref_obj(Result,2); Result.weak_link = new Ref_obj(Result,1); Result.Write = Result; Result.Do.This_obj=Result.weak_link.Obj; return Result.hard_link; }
public static Ref_obj New_owned(Ref_obj owner){ Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
public static void init_class_C_AL4_dir_dialog() { NoneObj_C_AL4_dir_dialog = (C_AL4_dir_dialog)New_nofields().Obj;
// Marks the shared placeholder with a count of -1 and the NONE flag, then creates the dummy object
// that receives its writes.
NoneObj_C_AL4_dir_dialog.hard_link.Count = -1; NoneObj_C_AL4_dir_dialog.Is_NONE_object = true; DummyObj_C_AL4_dir_dialog = (C_AL4_dir_dialog)New_nofields().Obj;
NoneObj_C_AL4_dir_dialog.write = DummyObj_C_AL4_dir_dialog;
// Both placeholders get a method table whose Erase does nothing.
NoneObj_C_AL4_dir_dialog.DO = new Noneclass_C_AL4_dir_dialog(NoneObj_C_AL4_dir_dialog);
DummyObj_C_AL4_dir_dialog.DO = new Noneclass_C_AL4_dir_dialog(DummyObj_C_AL4_dir_dialog);
}
public override AL4_object NONE_base_obj(){ return null; }
public override Ref_obj NONE_obj_instance(){ return NoneObj_C_AL4_dir_dialog.hard_link; }
public new Methods_C_AL4_dir_dialog Do { get{ return (Methods_C_AL4_dir_dialog)DO; } }
public C_AL4_dir_dialog() : base() { DO = new Methods_C_AL4_dir_dialog(this); }
public static Int64 M_Create_dir_dialog(Int64 X_F, Ref_obj X_D)
{
Int64 V_Result = 0;
// The 64-bit flag is cast to Int32 before the call; the result from AL4Form is widened back to
// Int64.
V_Result = AL4Form.Do_Create_dir_dialog((Int32)X_F, /*class*/ X_D);
return V_Result;
}
public static Boolean M_Execute(Ref_obj X_D)
{
Boolean V_Result = false;
// Only delegates, so it returns whatever M_Show_dir_dialog reports.
V_Result = M_Show_dir_dialog(X_D);
return V_Result;
}
public static Boolean M_Show_dir_dialog(Ref_obj X_C)
{
Int64 V_HandleM = 0;
Int64 V_HandleP = 0;
// X_C must hold a C_Control whose F_Form_ holds a C_Form, or one of these casts throws
// InvalidCastException.
V_HandleM = ((C_Control)X_C.Obj).F_Handle;
V_HandleP = ((C_Form)((C_Control)X_C.Obj).F_Form_.Obj).F_Handle;
// Both 64-bit handles are cast to Int32 before AL4Form shows the dialog owned by the form.
return AL4Form.Do_Show_dir_dialog((Int32)V_HandleM, (Int32)V_HandleP);
}
static C_AL4_dir_dialog() { First_localize_item_C_AL4_dir_dialog = 0; DATA = new FixAStr(new String[]{""});  }
}
public class Noneclass_C_AL4_dir_dialog : Methods_C_AL4_dir_dialog
{
public Noneclass_C_AL4_dir_dialog(C_AL4_dir_dialog obj_this) : base(obj_this) {}
/// <summary>
/// Erasing a placeholder is a no-op.
/// </summary>
public override void Erase(){}
}}
