/*
 * Builds menu definitions as plain text, one line per entry ended by CR LF. M_Item makes an
 * "alias:text" line, and M_Hotkey, M_Disabled, M_Checked and M_Hidden take such a line and return
 * an altered copy, so calls are chained on one item string. M_Begin, M_End and M_Separator emit
 * "(", ")" and "-" lines for nesting and dividers. C_Menu holds no per-instance data; its object,
 * placeholder and RTTI plumbing follow the same pattern as the other classes.
 */
using System;
using Object = AL4.AL4_object;
using AL4;
namespace AL4_project
{ public class Methods_C_Menu: AL4.Methods_AL4_object
  { public new C_Menu THIS {get {return (This_obj == null)? C_Menu.NoneObj_C_Menu : (C_Menu)This_obj;}}
public Methods_C_Menu(C_Menu obj_this) {This_obj = obj_this; }
public Methods_C_Menu() {}} // end of "class Methods_C_Menu"
public class C_Menu : AL4.AL4_object
  {public static int First_localize_item_C_Menu = 0;
	public static  C_Menu NoneObj_C_Menu;
	public static  C_Menu DummyObj_C_Menu;
	public static  FixAStr DATA = new FixAStr(new String[] {""});
	public override int RTTI_object_type() { return 32;}
	public override int RTTI_object_field_count() {return 1;}
	public override String RTTI_object_field_name(int index) {
	switch (index) {
	case 0:       return "DATA";
	default: return "";}}
	public override int RTTI_object_info_field(int index, int What) {
	switch (index) {
	case 0:
		switch (What) {
		case 0: return 5;
		case 1: return 1;
		case 2: return 1;
		case 3: return 1;
		case 4: return (int)DATA.Count;
		default: return 0; }	default: return 0; }}
	public override String RTTI_object_get_string(int index, int Index_in_array) {
	switch (index) {
	case 0:       return "";
	default: return "";}}
	public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
	switch (index) {
	case 0: return false;
	default: return false;}}
	public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) {
	switch (index) {
	case 0: return false;
	default: return false;}}
	public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
	switch (index) {
	case 0: return false;
	default: return false;}}
	public override bool RTTI_object_set_string(int index, String Value, int Index_in_array) {
	switch (index) {
	case 0: return false;
	} return false;}
	public  C_Menu Write {get {return (C_Menu)write;} set {write = value;}}
	public static Ref_obj New() { C_Menu result = new C_Menu();
		result.hard_link = new Ref_obj(result,0);
		result.weak_link = new Ref_obj(result,1);
		result.Write = result;
		result.Do.This_obj = result.weak_link.Obj;
		Do_init_fields_simple(result);
		Do_init_fields_not_simple(result);
		return result.hard_link;}
	public static void Do_init_fields_simple(C_Menu Result) {
	}
	public static void Do_init_fields_not_simple(C_Menu Result) {
	}
	public static Ref_obj New_nofields() { C_Menu result = new C_Menu();
		result.hard_link = new Ref_obj(result,2);
		result.weak_link = new Ref_obj(result,1);
		result.Write = result;
		result.Do.This_obj = result.weak_link.Obj;
		
		return result.hard_link;}
	public static Ref_obj New_owned(Ref_obj owner) { Ref_obj result = New();
		  result.Obj.Owned_by(owner);
		return result;}
	public static void init_class_C_Menu() { NoneObj_C_Menu = 
	(C_Menu )
	New_nofields().Obj;
	NoneObj_C_Menu.hard_link.Count = -1; NoneObj_C_Menu.Is_NONE_object = true;
	DummyObj_C_Menu = 
	(C_Menu )
	New_nofields().Obj;
	NoneObj_C_Menu.write = DummyObj_C_Menu;
	NoneObj_C_Menu.DO =  new Noneclass_C_Menu(NoneObj_C_Menu);
	DummyObj_C_Menu.DO =  new Noneclass_C_Menu(DummyObj_C_Menu);	 }
	public override Object NONE_base_obj() {return null;}
	public override Ref_obj NONE_obj_instance() {return NoneObj_C_Menu.hard_link;}
	public  Methods_C_Menu Do {get {return (Methods_C_Menu)DO;}}
	public C_Menu(): base()
		{DO = new Methods_C_Menu(this);}
	/// <summary>
	/// Without a colon the alias is used whole, e.g. ("file", "Open") gives "file:Open\r\n". With a
	/// colon, the prefix is cut by AL4_system.Substring with bounds 0 and colon index minus one.
	/// </summary>
	public static String M_Item ( String X_Alias, String X_Text ) {
	String  Result  = "";
	if (0!=":".Length && X_Alias.IndexOf(":") >= 0) Result  =  AL4_system.   Substring ( X_Alias,  0,X_Alias.IndexOf(":") - 1) ;
	else Result  = X_Alias;
	Result  = Result   + ":"  +  X_Text   + '\r'  + '\n'; return Result;}
	/// <summary>
	/// With an empty X_H it only right-trims and re-terminates the line. Otherwise a tab and the
	/// hotkey are appended unless the platform info contains "Android", where the hotkey is
	/// dropped.
	/// </summary>
	public static String M_Hotkey ( String X_Item_created, String X_H ) {
	String  Result  = "";
	Result  =  C_String_functions. M_TrimR ( X_Item_created) ;
	if (!"".Equals ( X_H)) {
	if (0 != "Android".Length && C_System_functions. M_Platform_info() .IndexOf("Android") < 0) Result  = Result   + '\t'  + X_H;
	}
	Result  = Result   + '\r'  + '\n'; return Result;}
	/// <summary>
	/// Unchanged on empty input or false condition. Otherwise the line is split around its first
	/// colon index and ",disabled" is placed between the two pieces.
	/// </summary>
	public static String M_Disabled ( String X_Item_created, bool X_Cond ) {
	String  Result  = "";
	long  K_pos  = 0;
	Result  = X_Item_created;
	if ("".Equals ( Result)) return Result;
	if (!X_Cond) return Result;
	K_pos  =  Result.IndexOf(":");
	Result  = AL4_system.   Substring ( Result,  0, (int)(K_pos - 1)) + ",disabled" + AL4_system.   Substring ( Result, (int) K_pos, Result.Length - 1); return Result;
	}//func M_Disabled
	/// <summary>
	/// Same shape as M_Disabled, inserting ",checked" at the first colon.
	/// </summary>
	public static String M_Checked ( String X_Item_created, bool X_Cond ) {
	String  Result  = "";
	long  K_pos  = 0;
	Result  = X_Item_created;
	if ("".Equals ( Result)) return Result;
	if (!X_Cond) return Result;
	K_pos  =  Result.IndexOf(":");
	Result  = AL4_system.   Substring ( Result,  0,(int)(K_pos - 1)) + ",checked" + AL4_system.   Substring ( Result, (int)K_pos, Result.Length - 1); return Result;
	}//func M_Checked
	/// <summary>
	/// A non-empty item whose condition is true becomes "", removing it from the concatenated menu
	/// text.
	/// </summary>
	public static String M_Hidden ( String X_Item_created, bool X_Cond ) {
	String  Result  = "";
	long  K_pos  = 0;
	Result  = X_Item_created;
	if ("".Equals ( Result)) return Result;
	if (!X_Cond) return Result;
	K_pos  =  Result.IndexOf(":");
	Result  = ""; return Result;}//func M_Hidden
	public static String M_Separator () {
	String  Result  = "";
	Result  = "-"  + '\r'  + '\n'; return Result;}
	public static String M_Begin () {
	String  Result  = "";
	Result  = "("  + '\r'  + '\n'; return Result;}
	public static String M_End () {
	String  Result  = "";
	Result  = ")"  + '\r'  + '\n'; return Result;}
	/// <summary>
	/// Passes raw menu text through unchanged.
	/// </summary>
	public static String M_Custom ( String X_Value ) {
	String  Result  = "";
	Result  = X_Value; return Result;}
}
/// <summary>
/// Method set for the placeholder and dummy; Erase does nothing.
/// </summary>
public class Noneclass_C_Menu : Methods_C_Menu
  { 
     public Noneclass_C_Menu(C_Menu obj_this) :  base(obj_this ) {}
	public override void Erase() {
	}	 

} // end of "class C_Menu"
}
