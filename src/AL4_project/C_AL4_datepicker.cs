/*
 * Defines the datepicker object type, which has no instance fields and only a static one-entry
 * string table, DATA. Its reflection-style RTTI overrides describe just that one field, and every
 * setter refuses the write. New builds an object with hard and weak Ref_obj links, makes Write
 * point back at the object, binds the Methods wrapper to it, then runs two empty init steps.
 * init_class_C_AL4_datepicker must run before THIS falls back or NONE_obj_instance is called,
 * since both read the static none object, which is null until then.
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
public class Methods_C_AL4_datepicker : Methods_AL4_object
{
/// <summary>
/// Falls back to the shared none object when no object is bound, so it returns null only if the
/// class has not yet been initialised.
/// </summary>
public C_AL4_datepicker THIS { get{ return This_obj == null ? C_AL4_datepicker.NoneObj_C_AL4_datepicker : (C_AL4_datepicker)This_obj; } }
public Methods_C_AL4_datepicker(C_AL4_datepicker obj_this) { This_obj = obj_this; }
/// <summary>
/// Leaves This_obj unset, so THIS resolves to the none object.
/// </summary>
public Methods_C_AL4_datepicker(){}
}
// (CLASS DECLARATION) datepicker
public class C_AL4_datepicker : AL4_object
{
public static Int32 First_localize_item_C_AL4_datepicker;
public static C_AL4_datepicker NoneObj_C_AL4_datepicker;
public static C_AL4_datepicker DummyObj_C_AL4_datepicker;
public static FixAStr DATA;
/// <summary>
/// A fixed type code for this class; the dir dialog class returns a different one.
/// </summary>
public override Int32 RTTI_object_type(){ return 90; }
public override Int32 RTTI_object_field_count(){ return 1; }
public override String RTTI_object_field_name(Int32 index){ switch (index) {
// Only index 0 has a name; any other index yields an empty string.
case 0: return "DATA"; } return ""; }
public override Int32 RTTI_object_info_field(Int32 index, Int32 What){ switch (index) {
// For field 0, selectors 0 to 3 return fixed codes and selector 4 returns the size of DATA; any
// other index or selector falls through to 0.
case 0: switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; } break; } return 0; }
public override String RTTI_object_get_string(Int32 index, Int32 Index_in_array){ switch (index) {
case 0: return ""; } return ""; }
public override Boolean RTTI_object_set_bool(Int32 index, Boolean Value, Int32 Index_in_array){ switch (index) {
// Each setter returns false for every index, so DATA cannot be changed through this interface.
case 0: return false; } return false; }
public override Boolean RTTI_object_set_int(Int32 index, Int64 Value, Int32 Index_in_array){ switch (index) {
case 0: return false; } return false; }
public override Boolean RTTI_object_set_real(Int32 index, Double Value, Int32 Index_in_array){ switch (index) {
case 0: return false; } return false; }
public override Boolean RTTI_object_set_string(Int32 index, String Value, Int32 Index_in_array){ switch (index) {
case 0: return false; } return false; }
#pragma warning restore 108
/// <summary>
/// The base write slot holds the object itself after New, while the none object's slot holds the
/// dummy object.
/// </summary>
public new C_AL4_datepicker Write { get{ return (C_AL4_datepicker)write; } set{ write = value; } }
/// <summary>
/// Links are created first so that Do.This_obj can be taken from the weak link before the init
/// steps run.
/// </summary>
public static Ref_obj New() { C_AL4_datepicker Result = new C_AL4_datepicker(); Result.hard_link = new Ref_obj(Result,0); Result.weak_link = new Ref_obj(Result,1); Result.Write = Result; Result.Do.This_obj=Result.weak_link.Obj;
Do_init_fields_simple(Result);
Do_init_fields_not_simple(Result);
return Result.hard_link; }
public static void Do_init_fields_simple(C_AL4_datepicker Result)
{
}
public static void Do_init_fields_not_simple(C_AL4_datepicker Result)
{
}
/// <summary>
/// Skips both init steps and gives the hard link a different second argument than New does; used
/// only to build the none and dummy objects.
/// </summary>
public static Ref_obj New_nofields() { C_AL4_datepicker Result = new C_AL4_datepicker(); Result.hard_link = new Ref_obj(Result,2); Result.weak_link = new Ref_obj(Result,1); Result.Write = Result; Result.Do.This_obj=Result.weak_link.Obj; return Result.hard_link; }
/// <summary>
/// Builds a fully initialised object through New, then attaches it to the given owner.
/// </summary>
public static Ref_obj New_owned(Ref_obj owner){ Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
public static void init_class_C_AL4_datepicker() { NoneObj_C_AL4_datepicker = (C_AL4_datepicker)New_nofields().Obj;
// A hard-link count of -1 together with Is_NONE_object marks the shared placeholder returned by
// THIS and NONE_obj_instance.
NoneObj_C_AL4_datepicker.hard_link.Count = -1; NoneObj_C_AL4_datepicker.Is_NONE_object = true; DummyObj_C_AL4_datepicker = (C_AL4_datepicker)New_nofields().Obj;
// Writes aimed at the none object land on the dummy object instead, so the placeholder itself
// stays unchanged.
NoneObj_C_AL4_datepicker.write = DummyObj_C_AL4_datepicker;
NoneObj_C_AL4_datepicker.DO = new Noneclass_C_AL4_datepicker(NoneObj_C_AL4_datepicker);
DummyObj_C_AL4_datepicker.DO = new Noneclass_C_AL4_datepicker(DummyObj_C_AL4_datepicker);
}
public override AL4_object NONE_base_obj(){ return null; }
public override Ref_obj NONE_obj_instance(){ return NoneObj_C_AL4_datepicker.hard_link; }
public new Methods_C_AL4_datepicker Do { get{ return (Methods_C_AL4_datepicker)DO; } }
public C_AL4_datepicker() : base() { DO = new Methods_C_AL4_datepicker(this); }
/// <summary>
/// DATA holds a single empty string, so its size reported through RTTI is one entry.
/// </summary>
static C_AL4_datepicker() { First_localize_item_C_AL4_datepicker = 0; DATA = new FixAStr(new String[]{""});  }
}
public class Noneclass_C_AL4_datepicker : Methods_C_AL4_datepicker
{
public Noneclass_C_AL4_datepicker(C_AL4_datepicker obj_this) : base(obj_this) {}
/// <summary>
/// Erase does nothing, so erasing the none or dummy object leaves it in place.
/// </summary>
public override void Erase(){}
}}
