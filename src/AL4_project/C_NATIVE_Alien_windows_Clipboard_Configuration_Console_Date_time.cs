/*
 * Sets up several AL4 object kinds that carry no behaviour of their own, plus one handler class
 * for C_Move_to_dirs whose methods all do nothing. Each kind pairs a data class derived from
 * AL4_object with a Methods_ handler reached through Do, and a Noneclass_ handler whose Erase does
 * nothing. The static factories New, New_nofields and New_owned create the object, connect its
 * hard link, weak link, Write view and the handler's This_obj, and return the hard link rather
 * than the object. Each kind's init_class_ method must run before THIS or NONE_obj_instance is
 * used, because both read the static NoneObj_ field that it fills. The RTTI_ overrides report one
 * DATA field per kind, which can be named and counted but cannot be set.
 */
namespace AL4_project
{
	using System.Windows.Forms;
	using System;
	using Math=System.Math;
	using AL4;

	using IMG=AL4.Ref_obj;

	/***********************	C_Move_to_dirs	***************************/
		public class Noneclass_C_Move_to_dirs : Methods_C_Move_to_dirs
	{

		/// <summary>
		/// Passes obj_this straight to the Methods_C_Move_to_dirs base. Every override below has an
		/// empty body or returns a constant, so calling any of them changes no state.
		/// </summary>
		public Noneclass_C_Move_to_dirs(C_Move_to_dirs obj_this) : 		base(obj_this){}

		public override void Erase(){}

		public override void M_before_CONSTRUCT(){}

		public override void M_after_CONSTRUCT(){}

		public override void M_Select_dir(Int64 X_N,String X_Default){}

		/// <summary>
		/// Returns 0 instead of a key code. M_Do_key_press also returns false, so a caller that
		/// checks either result finds that no key was handled.
		/// </summary>
		public override Byte M_key_press()
		{ return 0; }

		public override bool M_Do_key_press()
		 { return false; }

		public override void M_paint(){}

		public override void M_resize(){}

		public override void M_moved(){}

		/// <summary>
		/// Returns 0 without looking at any state. M_Do_move, M_do_remove, M_Select_dir and
		/// M_get_slot_images also ignore their arguments.
		/// </summary>
		public override Byte M_closing()
		{ return 0; }

		public override void M_mouse_down(){}

		public override void M_mouse_move(){}

		public override void M_Do_move(Int64 X_N){}

		public override void M_do_remove(Ref_obj X_im){}

		public override void M_mouse_up(){}

		public override void M_Undo(){}

		public override void M_menu_item(){}

		public override void M_timer(){}

		public override void M_get_slot_images(Int64 X_N){}
}
	/***********************	END C_Move_to_dirs	***************************/

	/***********************	C_NATIVE_Alien_windows	***************************/
		public class Methods_C_NATIVE_Alien_windows : Methods_AL4_object
{
	/// <summary>
	/// Falls back to the shared NoneObj_ instance when This_obj is null, so callers get an object
	/// instead of null. This only works after init_class_C_NATIVE_Alien_windows has run; until then
	/// the static field is still null, and so is the result.
	/// </summary>
	public new C_NATIVE_Alien_windows THIS
	{get{  return This_obj == null  ? C_NATIVE_Alien_windows.NoneObj_C_NATIVE_Alien_windows : (C_NATIVE_Alien_windows)This_obj;}}

	/// <summary>
	/// Binds the handler to its object. The parameterless form sets nothing, so THIS resolves
	/// through the null fallback above if This_obj stays null.
	/// </summary>
	public Methods_C_NATIVE_Alien_windows(C_NATIVE_Alien_windows obj_this){ This_obj=obj_this;}
	public Methods_C_NATIVE_Alien_windows(){}

	/// <summary>
	/// Adds nothing to the base CONSTRUCT, because this kind declares no instance fields to
	/// prepare.
	/// </summary>
	public override void CONSTRUCT(){ base.CONSTRUCT();}

}
public class C_NATIVE_Alien_windows : AL4_object
{

/// <summary>
/// The constructor has already installed a handler. New then creates hard_link with 0 as its second
/// argument and weak_link with 1, points Write back at the object itself, and re-points the
/// handler's This_obj at the weak link's object. The field initialisers run only after the links
/// exist, and the caller receives the hard link.
/// </summary>
public static AL4.Ref_obj New()
{
	C_NATIVE_Alien_windows Result;
	Result = new C_NATIVE_Alien_windows();
Result.hard_link = new AL4.Ref_obj(Result,0);
Result.weak_link = new AL4.Ref_obj(Result,1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
Do_init_fields_simple(Result);
Do_init_fields_not_simple(Result);
return Result.hard_link;}

/*********	ALG_Class_simple_init_code	*******/
public static void Do_init_fields_simple(C_NATIVE_Alien_windows Result)
{
}

/*********	ALG_Class_NOT_simple_init_code	*******/
public static void Do_init_fields_not_simple(C_NATIVE_Alien_windows Result)
{
}

/// <summary>
/// Does the same wiring as New, except that hard_link gets 2 as its second argument and neither
/// Do_init_fields_ method runs. init_class uses it to build the NoneObj_ and DummyObj_ instances.
/// </summary>
public static AL4.Ref_obj New_nofields()
{
	C_NATIVE_Alien_windows Result;
	Result = new C_NATIVE_Alien_windows();
Result.hard_link = new AL4.Ref_obj(Result,2);
Result.weak_link = new AL4.Ref_obj(Result,1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
return Result.hard_link;}

/// <summary>
/// Creates the object through New, so the field initialisers run first. It then calls Owned_by on
/// the new object with owner and returns the same hard link that New produced.
/// </summary>
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
	Ref_obj Result = New();
	Result.Obj.Owned_by(owner);
	return Result;
}

/// <summary>
/// Builds NoneObj_ first, forces its hard link Count to -1 and sets Is_NONE_object. DummyObj_ must
/// come next because NoneObj_'s write is then pointed at it, so Write on the None instance returns
/// the dummy rather than the shared None object. Finally both instances swap their Methods_ handler
/// for a Noneclass_ handler.
/// </summary>
public static void init_class_C_NATIVE_Alien_windows()
{
NoneObj_C_NATIVE_Alien_windows =(C_NATIVE_Alien_windows) New_nofields().Obj;
NoneObj_C_NATIVE_Alien_windows.hard_link.Count = -1;
NoneObj_C_NATIVE_Alien_windows.Is_NONE_object = true;

DummyObj_C_NATIVE_Alien_windows =(C_NATIVE_Alien_windows) New_nofields().Obj;
NoneObj_C_NATIVE_Alien_windows.write = DummyObj_C_NATIVE_Alien_windows;
NoneObj_C_NATIVE_Alien_windows.DO = new Noneclass_C_NATIVE_Alien_windows(NoneObj_C_NATIVE_Alien_windows);
DummyObj_C_NATIVE_Alien_windows.DO = new Noneclass_C_NATIVE_Alien_windows(DummyObj_C_NATIVE_Alien_windows);
}
/// <summary>
/// Returns null, so this kind reports no None base object. NONE_obj_instance below returns the
/// shared None hard link instead, and it depends on init_class having filled NoneObj_.
/// </summary>
public override AL4.AL4_object NONE_base_obj(){ return null;}
public override AL4.Ref_obj NONE_obj_instance(){ return NoneObj_C_NATIVE_Alien_windows.hard_link;}
/**	DATA: Localizable = Non Fixed = String	**/

public static Int32 First_localize_item_C_NATIVE_Alien_windows;

/// <summary>
/// Shared None instance, filled only by init_class_C_NATIVE_Alien_windows. THIS returns it whenever
/// a handler's This_obj is null.
/// </summary>
public static C_NATIVE_Alien_windows NoneObj_C_NATIVE_Alien_windows;

/*	Write_interface:		 C_NATIVE_Alien_windows */
public C_NATIVE_Alien_windows Write
	{get{return (C_NATIVE_Alien_windows) write;} set{write=value;}}
/// <summary>
/// The None instance's write points here. As a result, Write on NoneObj_ yields a separate object
/// rather than NoneObj_ itself.
/// </summary>
public static C_NATIVE_Alien_windows DummyObj_C_NATIVE_Alien_windows;
/**	DATA: Localizable = Not Fixed = String	**/

public static AL4.FixAStr DATA 	= new AL4.FixAStr(new String[1]{""});

/// <summary>
/// The cast succeeds both for the handler set by the constructor and for the Noneclass_ handler
/// that init_class installs later, because Noneclass_ derives from Methods_C_NATIVE_Alien_windows.
/// </summary>
public Methods_C_NATIVE_Alien_windows Do
	{get{return (Methods_C_NATIVE_Alien_windows)DO;}}
/// <summary>
/// Installs a handler bound to this instance before any factory code runs, so New can assign
/// Do.This_obj right after construction.
/// </summary>
public C_NATIVE_Alien_windows()
{
DO = new Methods_C_NATIVE_Alien_windows(this);}
/// <summary>
/// Fixed type code for this kind. The five kinds in this file return 111, 101, 100, 98 and 96 in
/// order, so each one is distinct.
/// </summary>
public override int RTTI_object_type() {	 return 111; }

public override int RTTI_object_field_count() {	 return 1; }

/// <summary>
/// Index 0 maps to "DATA". Any other index, whether negative or past the count of 1, yields the
/// empty string instead of throwing.
/// </summary>
public override String RTTI_object_field_name(int index)
{
	switch(index)
	{
	case	0: return "DATA";
	}
	return "";
}

/// <summary>
/// For index 0, What values 0 to 3 return the fixed values 5, 1, 1 and 1, and What 4 returns
/// DATA.Count. Any other What breaks out of the inner switch and reaches return 0, as does any
/// index other than 0. For example, (0, 4) gives DATA.Count, (0, 7) gives 0 and (1, 0) gives 0.
/// </summary>
public override int RTTI_object_info_field(int index, int What)
{
	switch(index)
	{
	case	0: switch (What){
	case 0:return	5;
	case 1:return	1;
	case 2:return	1;
	case 3:return	1;
	case 4:return	DATA.Count;
}break;
}
return 0;
}

/// <summary>
/// Returns the empty string for index 0 and for every other index, so the contents of DATA are
/// never read through this method.
/// </summary>
public override String RTTI_object_get_string(int index, int Index_in_array)
{
	switch(index)
	{
	case 0: return 	"";
}
return "" ;
}

/// <summary>
/// The switch has no cases, so every index returns false and Value is ignored. The int and real
/// setters that follow behave the same way.
/// </summary>
public override bool RTTI_object_set_bool(int index,bool Value, int Index_in_array)
{
	switch(index)
	{
}
return false;}

public override bool RTTI_object_set_int(int index,Int64 Value, int Index_in_array)
{
	switch(index)
	{
}
return false;}

public override bool RTTI_object_set_real(int index,Double Value, int Index_in_array)
{
	switch(index)
	{
}
return false;}

/// <summary>
/// Index 0 is matched but only breaks, so even the DATA field returns false and Value is not stored
/// anywhere.
/// </summary>
public override bool RTTI_object_set_string(int index,String Value, int Index_in_array)
{
	switch(index)
	{
	case 0: break;
}
return false;}
/// <summary>
/// DATA's field initialiser runs before this static constructor body. The body then sets the
/// localisation start index to 0.
/// </summary>
static C_NATIVE_Alien_windows(){ 
First_localize_item_C_NATIVE_Alien_windows = 0;
}
}

	/// <summary>
	/// Handler given to the None and Dummy instances by init_class. Its Erase has an empty body and
	/// does not call the base, so erasing either shared instance has no effect.
	/// </summary>
	public class Noneclass_C_NATIVE_Alien_windows : Methods_C_NATIVE_Alien_windows
{

public Noneclass_C_NATIVE_Alien_windows(C_NATIVE_Alien_windows obj_this) : 		base(obj_this){}

public override void Erase(){}
}
	/***********************	END C_NATIVE_Alien_windows	***************************/

	/***********************	C_NATIVE_Clipboard	***************************/
		public class Methods_C_NATIVE_Clipboard : Methods_AL4_object
{
	/// <summary>
	/// Uses the same null fallback as the Alien_windows handler, here returning
	/// NoneObj_C_NATIVE_Clipboard.
	/// </summary>
	public new C_NATIVE_Clipboard THIS
	{get{  return This_obj == null  ? C_NATIVE_Clipboard.NoneObj_C_NATIVE_Clipboard : (C_NATIVE_Clipboard)This_obj;}}

	public Methods_C_NATIVE_Clipboard(C_NATIVE_Clipboard obj_this){ This_obj=obj_this;}
	public Methods_C_NATIVE_Clipboard(){}

	public override void CONSTRUCT(){ base.CONSTRUCT();}

}
public class C_NATIVE_Clipboard : AL4_object
{

/// <summary>
/// Follows the same order as C_NATIVE_Alien_windows.New: the links are created, Write and This_obj
/// are wired, and then the empty field initialisers run.
/// </summary>
public static AL4.Ref_obj New()
{
	C_NATIVE_Clipboard Result;
	Result = new C_NATIVE_Clipboard();
Result.hard_link = new AL4.Ref_obj(Result,0);
Result.weak_link = new AL4.Ref_obj(Result,1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
Do_init_fields_simple(Result);
Do_init_fields_not_simple(Result);
return Result.hard_link;}

/*********	ALG_Class_simple_init_code	*******/
public static void Do_init_fields_simple(C_NATIVE_Clipboard Result)
{
}

/*********	ALG_Class_NOT_simple_init_code	*******/
public static void Do_init_fields_not_simple(C_NATIVE_Clipboard Result)
{
}

/// <summary>
/// Skips field initialisation and gives hard_link 2 as its second argument. The None and Dummy
/// Clipboard instances are built this way.
/// </summary>
public static AL4.Ref_obj New_nofields()
{
	C_NATIVE_Clipboard Result;
	Result = new C_NATIVE_Clipboard();
Result.hard_link = new AL4.Ref_obj(Result,2);
Result.weak_link = new AL4.Ref_obj(Result,1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
return Result.hard_link;}

public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
	Ref_obj Result = New();
	Result.Obj.Owned_by(owner);
	return Result;
}

/// <summary>
/// NoneObj_C_NATIVE_Clipboard must exist before its write can point at DummyObj_C_NATIVE_Clipboard,
/// and only the None hard link gets Count -1.
/// </summary>
public static void init_class_C_NATIVE_Clipboard()
{
NoneObj_C_NATIVE_Clipboard =(C_NATIVE_Clipboard) New_nofields().Obj;
NoneObj_C_NATIVE_Clipboard.hard_link.Count = -1;
NoneObj_C_NATIVE_Clipboard.Is_NONE_object = true;

DummyObj_C_NATIVE_Clipboard =(C_NATIVE_Clipboard) New_nofields().Obj;
NoneObj_C_NATIVE_Clipboard.write = DummyObj_C_NATIVE_Clipboard;
NoneObj_C_NATIVE_Clipboard.DO = new Noneclass_C_NATIVE_Clipboard(NoneObj_C_NATIVE_Clipboard);
DummyObj_C_NATIVE_Clipboard.DO = new Noneclass_C_NATIVE_Clipboard(DummyObj_C_NATIVE_Clipboard);
}
public override AL4.AL4_object NONE_base_obj(){ return null;}
public override AL4.Ref_obj NONE_obj_instance(){ return NoneObj_C_NATIVE_Clipboard.hard_link;}
/**	DATA: Localizable = Non Fixed = String	**/

public static Int32 First_localize_item_C_NATIVE_Clipboard;

public static C_NATIVE_Clipboard NoneObj_C_NATIVE_Clipboard;

/*	Write_interface:		 C_NATIVE_Clipboard */
public C_NATIVE_Clipboard Write
	{get{return (C_NATIVE_Clipboard) write;} set{write=value;}}
public static C_NATIVE_Clipboard DummyObj_C_NATIVE_Clipboard;
/**	DATA: Localizable = Not Fixed = String	**/

public static AL4.FixAStr DATA 	= new AL4.FixAStr(new String[1]{""});

public Methods_C_NATIVE_Clipboard Do
	{get{return (Methods_C_NATIVE_Clipboard)DO;}}
public C_NATIVE_Clipboard()
{
DO = new Methods_C_NATIVE_Clipboard(this);}
/// <summary>
/// Type code 101 separates Clipboard objects from the other kinds declared here.
/// </summary>
public override int RTTI_object_type() {	 return 101; }

public override int RTTI_object_field_count() {	 return 1; }

public override String RTTI_object_field_name(int index)
{
	switch(index)
	{
	case	0: return "DATA";
	}
	return "";
}

/// <summary>
/// Gives the same answers as the other kinds: (0, 0) returns 5, (0, 4) returns DATA.Count, and any
/// unmatched pair returns 0.
/// </summary>
public override int RTTI_object_info_field(int index, int What)
{
	switch(index)
	{
	case	0: switch (What){
	case 0:return	5;
	case 1:return	1;
	case 2:return	1;
	case 3:return	1;
	case 4:return	DATA.Count;
}break;
}
return 0;
}

public override String RTTI_object_get_string(int index, int Index_in_array)
{
	switch(index)
	{
	case 0: return 	"";
}
return "" ;
}

public override bool RTTI_object_set_bool(int index,bool Value, int Index_in_array)
{
	switch(index)
	{
}
return false;}

public override bool RTTI_object_set_int(int index,Int64 Value, int Index_in_array)
{
	switch(index)
	{
}
return false;}

public override bool RTTI_object_set_real(int index,Double Value, int Index_in_array)
{
	switch(index)
	{
}
return false;}

/// <summary>
/// Rejects every write, including one to DATA at index 0, by returning false.
/// </summary>
public override bool RTTI_object_set_string(int index,String Value, int Index_in_array)
{
	switch(index)
	{
	case 0: break;
}
return false;}
static C_NATIVE_Clipboard(){ 
First_localize_item_C_NATIVE_Clipboard = 0;
}
}

	/// <summary>
	/// Its empty Erase keeps erase calls on the shared Clipboard None and Dummy instances from
	/// doing anything.
	/// </summary>
	public class Noneclass_C_NATIVE_Clipboard : Methods_C_NATIVE_Clipboard
{

public Noneclass_C_NATIVE_Clipboard(C_NATIVE_Clipboard obj_this) : 		base(obj_this){}

public override void Erase(){}
}
	/***********************	END C_NATIVE_Clipboard	***************************/

	/***********************	C_NATIVE_Configuration	***************************/
		public class Methods_C_NATIVE_Configuration : Methods_AL4_object
{
	/// <summary>
	/// Returns NoneObj_C_NATIVE_Configuration when This_obj is null. That value is null until
	/// init_class_C_NATIVE_Configuration runs.
	/// </summary>
	public new C_NATIVE_Configuration THIS
	{get{  return This_obj == null  ? C_NATIVE_Configuration.NoneObj_C_NATIVE_Configuration : (C_NATIVE_Configuration)This_obj;}}

	public Methods_C_NATIVE_Configuration(C_NATIVE_Configuration obj_this){ This_obj=obj_this;}
	public Methods_C_NATIVE_Configuration(){}

	public override void CONSTRUCT(){ base.CONSTRUCT();}

}
public class C_NATIVE_Configuration : AL4_object
{

/// <summary>
/// Returns the hard link with its second argument 0, wired in the same order as the other kinds.
/// </summary>
public static AL4.Ref_obj New()
{
	C_NATIVE_Configuration Result;
	Result = new C_NATIVE_Configuration();
Result.hard_link = new AL4.Ref_obj(Result,0);
Result.weak_link = new AL4.Ref_obj(Result,1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
Do_init_fields_simple(Result);
Do_init_fields_not_simple(Result);
return Result.hard_link;}

/*********	ALG_Class_simple_init_code	*******/
public static void Do_init_fields_simple(C_NATIVE_Configuration Result)
{
}

/*********	ALG_Class_NOT_simple_init_code	*******/
public static void Do_init_fields_not_simple(C_NATIVE_Configuration Result)
{
}

public static AL4.Ref_obj New_nofields()
{
	C_NATIVE_Configuration Result;
	Result = new C_NATIVE_Configuration();
Result.hard_link = new AL4.Ref_obj(Result,2);
Result.weak_link = new AL4.Ref_obj(Result,1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
return Result.hard_link;}

/// <summary>
/// Ownership is set only after New has fully built and initialised the Configuration object.
/// </summary>
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
	Ref_obj Result = New();
	Result.Obj.Owned_by(owner);
	return Result;
}

/// <summary>
/// Marks only the None instance with Is_NONE_object; the Dummy instance keeps its default flags.
/// </summary>
public static void init_class_C_NATIVE_Configuration()
{
NoneObj_C_NATIVE_Configuration =(C_NATIVE_Configuration) New_nofields().Obj;
NoneObj_C_NATIVE_Configuration.hard_link.Count = -1;
NoneObj_C_NATIVE_Configuration.Is_NONE_object = true;

DummyObj_C_NATIVE_Configuration =(C_NATIVE_Configuration) New_nofields().Obj;
NoneObj_C_NATIVE_Configuration.write = DummyObj_C_NATIVE_Configuration;
NoneObj_C_NATIVE_Configuration.DO = new Noneclass_C_NATIVE_Configuration(NoneObj_C_NATIVE_Configuration);
DummyObj_C_NATIVE_Configuration.DO = new Noneclass_C_NATIVE_Configuration(DummyObj_C_NATIVE_Configuration);
}
public override AL4.AL4_object NONE_base_obj(){ return null;}
public override AL4.Ref_obj NONE_obj_instance(){ return NoneObj_C_NATIVE_Configuration.hard_link;}
/**	DATA: Localizable = Non Fixed = String	**/

public static Int32 First_localize_item_C_NATIVE_Configuration;

public static C_NATIVE_Configuration NoneObj_C_NATIVE_Configuration;

/*	Write_interface:		 C_NATIVE_Configuration */
public C_NATIVE_Configuration Write
	{get{return (C_NATIVE_Configuration) write;} set{write=value;}}
public static C_NATIVE_Configuration DummyObj_C_NATIVE_Configuration;
/**	DATA: Localizable = Not Fixed = String	**/

public static AL4.FixAStr DATA 	= new AL4.FixAStr(new String[1]{""});

public Methods_C_NATIVE_Configuration Do
	{get{return (Methods_C_NATIVE_Configuration)DO;}}
public C_NATIVE_Configuration()
{
DO = new Methods_C_NATIVE_Configuration(this);}
/// <summary>
/// Type code 100 is used for Configuration objects.
/// </summary>
public override int RTTI_object_type() {	 return 100; }

public override int RTTI_object_field_count() {	 return 1; }

public override String RTTI_object_field_name(int index)
{
	switch(index)
	{
	case	0: return "DATA";
	}
	return "";
}

public override int RTTI_object_info_field(int index, int What)
{
	switch(index)
	{
	case	0: switch (What){
	case 0:return	5;
	case 1:return	1;
	case 2:return	1;
	case 3:return	1;
	case 4:return	DATA.Count;
}break;
}
return 0;
}

public override String RTTI_object_get_string(int index, int Index_in_array)
{
	switch(index)
	{
	case 0: return 	"";
}
return "" ;
}

public override bool RTTI_object_set_bool(int index,bool Value, int Index_in_array)
{
	switch(index)
	{
}
return false;}

public override bool RTTI_object_set_int(int index,Int64 Value, int Index_in_array)
{
	switch(index)
	{
}
return false;}

public override bool RTTI_object_set_real(int index,Double Value, int Index_in_array)
{
	switch(index)
	{
}
return false;}

/// <summary>
/// Index 0 is recognised but nothing is assigned, so the result is false for every index.
/// </summary>
public override bool RTTI_object_set_string(int index,String Value, int Index_in_array)
{
	switch(index)
	{
	case 0: break;
}
return false;}
static C_NATIVE_Configuration(){ 
First_localize_item_C_NATIVE_Configuration = 0;
}
}

	/// <summary>
	/// Installed only by init_class_C_NATIVE_Configuration, replacing the normal handler on both
	/// shared instances.
	/// </summary>
	public class Noneclass_C_NATIVE_Configuration : Methods_C_NATIVE_Configuration
{

public Noneclass_C_NATIVE_Configuration(C_NATIVE_Configuration obj_this) : 		base(obj_this){}

public override void Erase(){}
}
	/***********************	END C_NATIVE_Configuration	***************************/

	/***********************	C_NATIVE_Console	***************************/
		public class Methods_C_NATIVE_Console : Methods_AL4_object
{
	/// <summary>
	/// The fallback target for Console handlers is NoneObj_C_NATIVE_Console, and it has the same
	/// init_class ordering requirement.
	/// </summary>
	public new C_NATIVE_Console THIS
	{get{  return This_obj == null  ? C_NATIVE_Console.NoneObj_C_NATIVE_Console : (C_NATIVE_Console)This_obj;}}

	public Methods_C_NATIVE_Console(C_NATIVE_Console obj_this){ This_obj=obj_this;}
	public Methods_C_NATIVE_Console(){}

	public override void CONSTRUCT(){ base.CONSTRUCT();}

}
public class C_NATIVE_Console : AL4_object
{

public static AL4.Ref_obj New()
{
	C_NATIVE_Console Result;
	Result = new C_NATIVE_Console();
Result.hard_link = new AL4.Ref_obj(Result,0);
Result.weak_link = new AL4.Ref_obj(Result,1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
Do_init_fields_simple(Result);
Do_init_fields_not_simple(Result);
return Result.hard_link;}

/*********	ALG_Class_simple_init_code	*******/
public static void Do_init_fields_simple(C_NATIVE_Console Result)
{
}

/*********	ALG_Class_NOT_simple_init_code	*******/
public static void Do_init_fields_not_simple(C_NATIVE_Console Result)
{
}

/// <summary>
/// Builds an instance without field initialisation. It is used for the two shared Console objects.
/// </summary>
public static AL4.Ref_obj New_nofields()
{
	C_NATIVE_Console Result;
	Result = new C_NATIVE_Console();
Result.hard_link = new AL4.Ref_obj(Result,2);
Result.weak_link = new AL4.Ref_obj(Result,1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
return Result.hard_link;}

public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
	Ref_obj Result = New();
	Result.Obj.Owned_by(owner);
	return Result;
}

/// <summary>
/// The -1 Count is applied to NoneObj_C_NATIVE_Console's hard link right after creation, before
/// DummyObj_C_NATIVE_Console exists.
/// </summary>
public static void init_class_C_NATIVE_Console()
{
NoneObj_C_NATIVE_Console =(C_NATIVE_Console) New_nofields().Obj;
NoneObj_C_NATIVE_Console.hard_link.Count = -1;
NoneObj_C_NATIVE_Console.Is_NONE_object = true;

DummyObj_C_NATIVE_Console =(C_NATIVE_Console) New_nofields().Obj;
NoneObj_C_NATIVE_Console.write = DummyObj_C_NATIVE_Console;
NoneObj_C_NATIVE_Console.DO = new Noneclass_C_NATIVE_Console(NoneObj_C_NATIVE_Console);
DummyObj_C_NATIVE_Console.DO = new Noneclass_C_NATIVE_Console(DummyObj_C_NATIVE_Console);
}
public override AL4.AL4_object NONE_base_obj(){ return null;}
public override AL4.Ref_obj NONE_obj_instance(){ return NoneObj_C_NATIVE_Console.hard_link;}
/**	DATA: Localizable = Non Fixed = String	**/

public static Int32 First_localize_item_C_NATIVE_Console;

public static C_NATIVE_Console NoneObj_C_NATIVE_Console;

/*	Write_interface:		 C_NATIVE_Console */
public C_NATIVE_Console Write
	{get{return (C_NATIVE_Console) write;} set{write=value;}}
public static C_NATIVE_Console DummyObj_C_NATIVE_Console;
/**	DATA: Localizable = Not Fixed = String	**/

public static AL4.FixAStr DATA 	= new AL4.FixAStr(new String[1]{""});

public Methods_C_NATIVE_Console Do
	{get{return (Methods_C_NATIVE_Console)DO;}}
public C_NATIVE_Console()
{
DO = new Methods_C_NATIVE_Console(this);}
/// <summary>
/// Type code 98 is used for Console objects.
/// </summary>
public override int RTTI_object_type() {	 return 98; }

public override int RTTI_object_field_count() {	 return 1; }

public override String RTTI_object_field_name(int index)
{
	switch(index)
	{
	case	0: return "DATA";
	}
	return "";
}

/// <summary>
/// What 0 returns 5 and What 1 to 3 return 1, but only for index 0. What 4 reads DATA.Count at call
/// time.
/// </summary>
public override int RTTI_object_info_field(int index, int What)
{
	switch(index)
	{
	case	0: switch (What){
	case 0:return	5;
	case 1:return	1;
	case 2:return	1;
	case 3:return	1;
	case 4:return	DATA.Count;
}break;
}
return 0;
}

public override String RTTI_object_get_string(int index, int Index_in_array)
{
	switch(index)
	{
	case 0: return 	"";
}
return "" ;
}

public override bool RTTI_object_set_bool(int index,bool Value, int Index_in_array)
{
	switch(index)
	{
}
return false;}

public override bool RTTI_object_set_int(int index,Int64 Value, int Index_in_array)
{
	switch(index)
	{
}
return false;}

public override bool RTTI_object_set_real(int index,Double Value, int Index_in_array)
{
	switch(index)
	{
}
return false;}

public override bool RTTI_object_set_string(int index,String Value, int Index_in_array)
{
	switch(index)
	{
	case 0: break;
}
return false;}
/// <summary>
/// Runs once, when the Console type is initialised, and sets the localisation start index to 0.
/// </summary>
static C_NATIVE_Console(){ 
First_localize_item_C_NATIVE_Console = 0;
}
}

	/// <summary>
	/// Empty Erase for the Console None and Dummy instances.
	/// </summary>
	public class Noneclass_C_NATIVE_Console : Methods_C_NATIVE_Console
{

public Noneclass_C_NATIVE_Console(C_NATIVE_Console obj_this) : 		base(obj_this){}

public override void Erase(){}
}
	/***********************	END C_NATIVE_Console	***************************/

	/***********************	C_NATIVE_Date_time	***************************/
		public class Methods_C_NATIVE_Date_time : Methods_AL4_object
{
	/// <summary>
	/// Date_time handlers fall back to NoneObj_C_NATIVE_Date_time when This_obj is null.
	/// </summary>
	public new C_NATIVE_Date_time THIS
	{get{  return This_obj == null  ? C_NATIVE_Date_time.NoneObj_C_NATIVE_Date_time : (C_NATIVE_Date_time)This_obj;}}

	public Methods_C_NATIVE_Date_time(C_NATIVE_Date_time obj_this){ This_obj=obj_this;}
	public Methods_C_NATIVE_Date_time(){}

	public override void CONSTRUCT(){ base.CONSTRUCT();}

}
public class C_NATIVE_Date_time : AL4_object
{

public static AL4.Ref_obj New()
{
	C_NATIVE_Date_time Result;
	Result = new C_NATIVE_Date_time();
Result.hard_link = new AL4.Ref_obj(Result,0);
Result.weak_link = new AL4.Ref_obj(Result,1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
Do_init_fields_simple(Result);
Do_init_fields_not_simple(Result);
return Result.hard_link;}

/*********	ALG_Class_simple_init_code	*******/
public static void Do_init_fields_simple(C_NATIVE_Date_time Result)
{
}

/*********	ALG_Class_NOT_simple_init_code	*******/
public static void Do_init_fields_not_simple(C_NATIVE_Date_time Result)
{
}

/// <summary>
/// Same as New apart from the hard link argument of 2 and the skipped initialisers.
/// </summary>
public static AL4.Ref_obj New_nofields()
{
	C_NATIVE_Date_time Result;
	Result = new C_NATIVE_Date_time();
Result.hard_link = new AL4.Ref_obj(Result,2);
Result.weak_link = new AL4.Ref_obj(Result,1);
Result.Write = Result;
Result.Do.This_obj = Result.weak_link.Obj;
return Result.hard_link;}

public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
	Ref_obj Result = New();
	Result.Obj.Owned_by(owner);
	return Result;
}

/// <summary>
/// Creates the None and Dummy Date_time instances in the order the write link requires, then swaps
/// in their Noneclass_ handlers.
/// </summary>
public static void init_class_C_NATIVE_Date_time()
{
NoneObj_C_NATIVE_Date_time =(C_NATIVE_Date_time) New_nofields().Obj;
NoneObj_C_NATIVE_Date_time.hard_link.Count = -1;
NoneObj_C_NATIVE_Date_time.Is_NONE_object = true;

DummyObj_C_NATIVE_Date_time =(C_NATIVE_Date_time) New_nofields().Obj;
NoneObj_C_NATIVE_Date_time.write = DummyObj_C_NATIVE_Date_time;
NoneObj_C_NATIVE_Date_time.DO = new Noneclass_C_NATIVE_Date_time(NoneObj_C_NATIVE_Date_time);
DummyObj_C_NATIVE_Date_time.DO = new Noneclass_C_NATIVE_Date_time(DummyObj_C_NATIVE_Date_time);
}
public override AL4.AL4_object NONE_base_obj(){ return null;}
public override AL4.Ref_obj NONE_obj_instance(){ return NoneObj_C_NATIVE_Date_time.hard_link;}
/**	DATA: Localizable = Non Fixed = String	**/

public static Int32 First_localize_item_C_NATIVE_Date_time;

public static C_NATIVE_Date_time NoneObj_C_NATIVE_Date_time;

/*	Write_interface:		 C_NATIVE_Date_time */
public C_NATIVE_Date_time Write
	{get{return (C_NATIVE_Date_time) write;} set{write=value;}}
public static C_NATIVE_Date_time DummyObj_C_NATIVE_Date_time;
/**	DATA: Localizable = Not Fixed = String	**/

public static AL4.FixAStr DATA 	= new AL4.FixAStr(new String[1]{""});

public Methods_C_NATIVE_Date_time Do
	{get{return (Methods_C_NATIVE_Date_time)DO;}}
public C_NATIVE_Date_time()
{
DO = new Methods_C_NATIVE_Date_time(this);}
/// <summary>
/// Type code 96 is used for Date_time objects.
/// </summary>
public override int RTTI_object_type() {	 return 96; }

public override int RTTI_object_field_count() {	 return 1; }

public override String RTTI_object_field_name(int index)
{
	switch(index)
	{
	case	0: return "DATA";
	}
	return "";
}

public override int RTTI_object_info_field(int index, int What)
{
	switch(index)
	{
	case	0: switch (What){
	case 0:return	5;
	case 1:return	1;
	case 2:return	1;
	case 3:return	1;
	case 4:return	DATA.Count;
}break;
}
return 0;
}

public override String RTTI_object_get_string(int index, int Index_in_array)
{
	switch(index)
	{
	case 0: return 	"";
}
return "" ;
}

public override bool RTTI_object_set_bool(int index,bool Value, int Index_in_array)
{
	switch(index)
	{
}
return false;}

public override bool RTTI_object_set_int(int index,Int64 Value, int Index_in_array)
{
	switch(index)
	{
}
return false;}

public override bool RTTI_object_set_real(int index,Double Value, int Index_in_array)
{
	switch(index)
	{
}
return false;}

/// <summary>
/// DATA cannot be changed through this method; every call returns false.
/// </summary>
public override bool RTTI_object_set_string(int index,String Value, int Index_in_array)
{
	switch(index)
	{
	case 0: break;
}
return false;}
static C_NATIVE_Date_time(){ 
First_localize_item_C_NATIVE_Date_time = 0;
}
}

	/// <summary>
	/// Its Erase does nothing for the shared Date_time instances.
	/// </summary>
	public class Noneclass_C_NATIVE_Date_time : Methods_C_NATIVE_Date_time
{

public Noneclass_C_NATIVE_Date_time(C_NATIVE_Date_time obj_this) : 		base(obj_this){}

public override void Erase(){}
}
	/***********************	END C_NATIVE_Date_time	***************************/

	/***********************	C_NATIVE_Errors	***************************/
		public class Methods_C_NATIVE_Errors : Methods_AL4_object
{
	/// <summary>
	/// Falls back to NoneObj_C_NATIVE_Errors when This_obj is null, in the same way as the handlers
	/// above.
	/// </summary>
	public new C_NATIVE_Errors THIS
	{get{  return This_obj == null  ? C_NATIVE_Errors.NoneObj_C_NATIVE_Errors : (C_NATIVE_Errors)This_obj;}}

	/// <summary>
	/// Binds the Errors handler to obj_this. The parameterless form leaves the binding to a later
	/// assignment of This_obj.
	/// </summary>
	public Methods_C_NATIVE_Errors(C_NATIVE_Errors obj_this){ This_obj=obj_this;}
	public Methods_C_NATIVE_Errors(){}

	/// <summary>
	/// Only defers to the base CONSTRUCT, as the other handlers in this file do.
	/// </summary>
	public override void CONSTRUCT(){ base.CONSTRUCT();}

}
}
