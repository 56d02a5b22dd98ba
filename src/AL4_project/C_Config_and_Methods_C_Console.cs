/*
 * Wraps one entry of the AL4_configuration store as a C_Config object. CONSTRUCT opens a numeric
 * handle from the Area, Path, Name and Read fields. Each typed getter and setter in
 * Methods_C_Config passes that handle to a static C_Config helper, which forwards it to
 * AL4_configuration, and DESTRUCT releases it. The factories M_New_read_config and
 * M_New_write_config fill the fields through the write reference and then call CONSTRUCT.
 * init_class_C_Config must run first, because THIS and the factories use the shared none object,
 * whose Noneclass_C_Config methods do nothing. Methods_C_Console gives C_Console the same THIS
 * fallback.
 */
using System;
using System.Windows.Forms;
using AL4;
using AL4_project;

namespace AL4_project
{
/// <summary>
/// Method set for a C_Config: fields are read through hard_link.Obj and written through
/// hard_link.Obj.write, and the store is reached only through the handle in F_Handle.
/// </summary>
public class Methods_C_Config : AL4.Methods_AL4_object
{
/// <summary>
/// Falls back to the shared none object when no target is set, so calls reach the
/// Noneclass_C_Config no-ops instead of failing; this needs init_class_C_Config to have run, or the
/// fallback is null.
/// </summary>
public C_Config THIS { get { if (This_obj == null) { return C_Config.NoneObj_C_Config; } else {return (C_Config)This_obj;}}}  

public Methods_C_Config (C_Config obj_this)
	{
	This_obj = obj_this;
	}

/// <summary>
/// Leaves This_obj unset, so THIS returns the none object until a target is assigned.
/// </summary>
public Methods_C_Config ()
	{
	
	}	

public override void CONSTRUCT ()
	{
	// The base constructor runs first. F_Can_create is then forced to true, so the creation call
	// always receives true whatever a factory stored, and the returned handle is kept in F_Handle
	// for every later store call.
	base.CONSTRUCT();
	((C_Config)THIS.hard_link.Obj.write).F_Can_create = true;
	((C_Config)THIS.hard_link.Obj.write).F_Handle = C_Config.M_new_configure_object (((C_Config)THIS.hard_link.Obj).F_Area, ((C_Config)THIS.hard_link.Obj).F_Path, ((C_Config)THIS.hard_link.Obj).F_Name, ((C_Config)THIS.hard_link.Obj).F_Read, ((C_Config)THIS.hard_link.Obj).F_Can_create);
	}

public override void DESTRUCT ()
	{
	// Release sits in try with the base DESTRUCT in finally, so base cleanup still runs if
	// releasing the handle throws.
	try
	{
	C_Config.M_release_configure_object (((C_Config)THIS.hard_link.Obj).F_Handle);
	}
	finally
	{
	base.DESTRUCT();
	}
	}

public virtual string M_Str (string X_Name)
	{
	var return_ = ""; //System.String//
	// Read only: the empty new value is ignored because the set flag is false. The call goes
	// through Do, so an override such as the none class applies.
	return_ = THIS.Do.M_Value_s (X_Name, "", false);
	return return_;
	}

public virtual void M_Set_s (string X_Name, string X_Value)
	{
	// Writes by calling the combined accessor with the set flag true, and discards its result.
	THIS.Do.M_Value_s (X_Name, X_Value, true);
	}

public virtual string M_Value_s (string X_Name, string X_New, bool X_Set)
	{
	var return_ = ""; //System.String//
	// What comes back when X_Set is true is decided by AL4_configuration.Value_string.
	return_ = C_Config.M_do_Value_s (((C_Config)THIS.hard_link.Obj).F_Handle, X_Name, X_New, X_Set);
	return return_;
	}

public virtual long M_Int (string X_Name)
	{
	var return_ = (long)0; //System.Int64//
	// Read only: the 0 passed as the new value is ignored because the set flag is false.
	return_ = THIS.Do.M_Value_i (X_Name, 0, false);
	return return_;
	}

public virtual void M_Set_i (string X_Name, long X_Value)
	{
	THIS.Do.M_Value_i (X_Name, X_Value, true);
	}

public virtual string M_Binary (string X_Name)
	{
	var return_ = ""; //System.String//
	// Binary data comes back from Binary_get as a string, and there is no matching setter here.
	return_ = C_Config.M_get_Binary (((C_Config)THIS.hard_link.Obj).F_Handle, X_Name);
	return return_;
	}

public virtual long M_Value_i (string X_Name, long X_New, bool X_Set)
	{
	var return_ = (long)0; //System.Int64//
	// M_do_Value_i narrows X_New to int, so in the default unchecked context larger values wrap;
	// for example 4294967297 is written as 1.
	return_ = C_Config.M_do_Value_i (((C_Config)THIS.hard_link.Obj).F_Handle, X_Name, X_New, X_Set);
	return return_;
	}

public virtual bool M_Bool (string X_Name)
	{
	var return_ = false; //System.Boolean//
	return_ = THIS.Do.M_Value_b (X_Name, false, false);
	return return_;
	}

public virtual void M_Set_b (string X_Name, bool X_Value)
	{
	THIS.Do.M_Value_b (X_Name, X_Value, true);
	}

/// <summary>
/// Sets the value that M_Value_b returns for names absent from the store; it is kept per object and
/// starts as false.
/// </summary>
public virtual void M_Default_bool (bool X_Value)
	{
	((C_Config)THIS.hard_link.Obj.write).F_default_bool = X_Value;
	}

public virtual bool M_Value_b (string X_Name, bool X_New, bool X_Set)
	{
	var return_ = false; //System.Boolean//
	// Missing names are never read from the store and the per-object default is returned instead.
	// When X_Set is true the new value is still written, but this call returns the default rather
	// than X_New; with default false, setting a missing name to true returns false.
	if( ! THIS.Do.M_Present (X_Name))
		{
		    return_ = ((C_Config)THIS.hard_link.Obj).F_default_bool;
		    if( X_Set)
		    	{
		    	C_Config.M_do_Value_bool (((C_Config)THIS.hard_link.Obj).F_Handle, X_Name, X_New, true);
		    	}
		}
	else
		{
		// Present names go straight to the store with the caller's set flag.
		return_ = C_Config.M_do_Value_bool (((C_Config)THIS.hard_link.Obj).F_Handle, X_Name, X_New, X_Set);
		}
	return return_;
	}

public virtual double M_Real (string X_Name)
	{
	var return_ = (double)0; //System.Double//
	return_ = THIS.Do.M_Value_r (X_Name, 0, false);
	return return_;
	}

public virtual void M_Set_r (string X_Name, double X_New)
	{
	THIS.Do.M_Value_r (X_Name, X_New, true);
	}

public virtual double M_Value_r (string X_Name, double X_New, bool X_Set)
	{
	var return_ = (double)0; //System.Double//
	var Z_2 = ""; //System.String//
	// Reals have no typed store call: the value is read as a string and parsed by
	// C_Mathematics.M_Real, and a write stores the text from AL4_system.Str. The parse happens
	// before the write, so with X_Set the result is the previous value, not X_New.
	Z_2 = THIS.Do.M_Str (X_Name);
	return_ = C_Mathematics.M_Real (Z_2);
	if( X_Set)
		{
		THIS.Do.M_Set_s (X_Name, AL4_system.Str (X_New));
		}
	return return_;
	}

public virtual bool M_Present (string X_Name)
	{
	var return_ = false; //System.Boolean//
	return_ = C_Config.M_is_Present (((C_Config)THIS.hard_link.Obj).F_Handle, X_Name);
	return return_;
	}

public virtual void M_List_values (AL4.ArrayStr X_List)
	{
	// Clears the list before the store fills it, so the result holds only this key's value names.
	X_List.Clear();
	C_Config.M_do_List_values (((C_Config)THIS.hard_link.Obj).F_Handle, X_List);
	}

public virtual void M_Delete_value (string X_Name)
	{
	C_Config.M_do_Delete_value (((C_Config)THIS.hard_link.Obj).F_Handle, X_Name);
	}

public virtual void M_List_subkeys (AL4.ArrayStr X_List)
	{
	// Unlike M_List_values, X_List is not cleared here; whether earlier entries remain depends on
	// Subkeys_list.
	C_Config.M_do_List_subkeys (((C_Config)THIS.hard_link.Obj).F_Handle, X_List);
	}

public virtual void M_Delete_subkey (string X_Name)
	{
	C_Config.M_do_Delete_subkey (((C_Config)THIS.hard_link.Obj).F_Handle, X_Name);
	}
}

///////////Class///////////////

public class C_Config : AL4.AL4_object
{

/// <summary>
/// The RTTI methods describe eight fields by index, 0 to 7: Handle, Name, Area, Path, Read,
/// Can_create, default_bool, DATA. Every RTTI method below uses these same indices.
/// </summary>
public override int RTTI_object_type () {return 67;}
public override int RTTI_object_field_count () {return 8;}
public override string RTTI_object_field_name (int index)
   {switch (index)
        {
        case 0: return "Handle";
        case 1: return "Name";
        case 2: return "Area";
        case 3: return "Path";
        case 4: return "Read";
        case 5: return "Can_create";
        case 6: return "default_bool";
        case 7: return "DATA";
        default: return "";
        }
   }
/// <summary>
/// For What 1 and 2, only DATA reports 1. What 3 reports 1 for every field but default_bool. What 4
/// reports DATA.Count for DATA and 0 elsewhere. Any other index or What gives 0.
/// </summary>
public override int RTTI_object_info_field (int index, int What)
   {switch (index)
        {
        case 0: switch (What) 
                {
                case 0: return 3;
                case 1: return 0;//RTTI_object_id
                case 2: return 0;//RTTI_object_in_field
                case 3: return 1;//modifiable
                case 4: return 0;//count
                default: return 0;
                }
        case 1: switch (What) 
                {
                case 0: return 5;
                case 1: return 0;//RTTI_object_id
                case 2: return 0;//RTTI_object_in_field
                case 3: return 1;//modifiable
                case 4: return 0;//count
                default: return 0;
                }
        case 2: switch (What) 
                {
                case 0: return 175;
                case 1: return 0;//RTTI_object_id
                case 2: return 0;//RTTI_object_in_field
                case 3: return 1;//modifiable
                case 4: return 0;//count
                default: return 0;
                }
        case 3: switch (What) 
                {
                case 0: return 5;
                case 1: return 0;//RTTI_object_id
                case 2: return 0;//RTTI_object_in_field
                case 3: return 1;//modifiable
                case 4: return 0;//count
                default: return 0;
                }
        case 4: switch (What) 
                {
                case 0: return 117;
                case 1: return 0;//RTTI_object_id
                case 2: return 0;//RTTI_object_in_field
                case 3: return 1;//modifiable
                case 4: return 0;//count
                default: return 0;
                }
        case 5: switch (What) 
                {
                case 0: return 117;
                case 1: return 0;//RTTI_object_id
                case 2: return 0;//RTTI_object_in_field
                case 3: return 1;//modifiable
                case 4: return 0;//count
                default: return 0;
                }
        case 6: switch (What) 
                {
                case 0: return 117;
                case 1: return 0;//RTTI_object_id
                case 2: return 0;//RTTI_object_in_field
                case 3: return 0;//modifiable
                case 4: return 0;//count
                default: return 0;
                }
        case 7: switch (What) 
                {
                case 0: return 5;
                case 1: return 1;//RTTI_object_id
                case 2: return 1;//RTTI_object_in_field
                case 3: return 1;//modifiable
                case 4: return DATA.Count;
                default: return 0;
                }
        default: return 0;
        }
   }
/// <summary>
/// Only Name and Path are exposed as strings; every other index, including out-of-range ones, gives
/// an empty string, and Index_in_array is ignored.
/// </summary>
public override string RTTI_object_get_string (int index, int Index_in_array)
   {switch (index)
        {
        case 0: return "";
        case 1: return F_Name;
        case 2: return "";
        case 3: return F_Path;
        case 4: return "";
        case 5: return "";
        case 6: return "";
        case 7: return "";
        default: return "";
        }
   }
/// <summary>
/// Each setter returns true only when it assigned a field, so a caller can tell an accepted index
/// from a rejected one; Index_in_array is ignored throughout.
/// </summary>
public override bool RTTI_object_set_bool (int index, bool Value, int Index_in_array)
   {switch (index)
        {
        case 0: return false;
        case 1: return false;
        case 2: return false;
        case 3: return false;
        case 4: F_Read = Value;
            return true;
        case 5: F_Can_create = Value;
            return true;
        case 6: F_default_bool = Value;
            return true;
        case 7: return false;
        default: return false;
        }
   }
public override bool RTTI_object_set_int (int index, long Value, int Index_in_array)
   {switch (index)
        {
        case 0: F_Handle = Value;
            return true;
        case 1: return false;
        // The cast keeps only the low byte in the default unchecked context, so 300 is stored as
        // 44.
        case 2: F_Area = (byte) Value;
            return true;
        case 3: return false;
        case 4: return false;
        case 5: return false;
        case 6: return false;
        case 7: return false;
        default: return false;
        }
   }
/// <summary>
/// No field is a real, so every index is rejected.
/// </summary>
public override bool RTTI_object_set_real (int index, double Value, int Index_in_array)
   {switch (index)
        {
        case 0: return false;
        case 1: return false;
        case 2: return false;
        case 3: return false;
        case 4: return false;
        case 5: return false;
        case 6: return false;
        case 7: return false;
        default: return false;
        }
   }
public override bool RTTI_object_set_string (int index, string Value, int Index_in_array)
   {switch (index)
        {
        case 0: return false;
        case 1: F_Name = Value;
            return true;
        case 2: return false;
        case 3: F_Path = Value;
            return true;
        case 4: return false;
        case 5: return false;
        case 6: return false;
        case 7: return false;
        }
        return false;
   }
   

public C_Config Write { get { return (C_Config) write; } set { write = value; } }

/// <summary>
/// Builds an object with a hard and a weak link and points write at the object itself, so writes
/// land on the same instance. It binds Do to the object behind the weak link, initialises the
/// fields and returns the hard link.
/// </summary>
public static AL4.Ref_obj New ()
        {
      var Result = new C_Config();
      Result.hard_link = new AL4.Ref_obj (Result, enum_links.hard_1);
      Result.weak_link = new AL4.Ref_obj (Result, enum_links.weak);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
 	   Do_init_fields_simple (Result);
 	   Do_init_fields_not_simple (Result);
      return (Result.hard_link);
	   }

public static void Do_init_fields_simple (C_Config Result)
	{
    Result.F_Handle             = (long)0; //System.Int64//
    Result.F_Name               = ""; //System.String//
    Result.F_Area               = (byte)0; //System.Byte//
    Result.F_Path               = ""; //System.String//
    Result.F_Read               = false; //System.Boolean//
    Result.F_Can_create         = false; //System.Boolean//
    Result.F_default_bool       = false; //System.Boolean//
    }

public static void Do_init_fields_not_simple (C_Config Result)
	{
    }

/// <summary>
/// Like New but with a hard_2 link and no field initialisation; the fields keep their declaration
/// values, which equal those Do_init_fields_simple sets.
/// </summary>
public static AL4.Ref_obj New_nofields ()
        {
      var Result = new C_Config();
      Result.hard_link = new AL4.Ref_obj (Result, enum_links.hard_2);
      Result.weak_link = new AL4.Ref_obj (Result, enum_links.weak);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return (Result.hard_link);
	   }

/// <summary>
/// Creates a fully initialised object and registers it as owned by owner before returning its hard
/// link.
/// </summary>
public static AL4.Ref_obj New_owned (AL4.Ref_obj owner)
        {
	   var Result = New ();
      Result.Obj.Owned_by (owner);
      return Result;
	   }

public static int First_localize_item_C_Config = (int) 0; //System.Int32//
public static AL4_project.C_Config NoneObj_C_Config;
public static AL4_project.C_Config DummyObj_C_Config;

/// <summary>
/// Must run before any THIS fallback or factory call, since those read NoneObj_C_Config. The none
/// object gets a hard-link count of -1 and the NONE flag. Its write reference points to a separate
/// dummy, so writes through the none object land on the dummy. Both objects get Noneclass_C_Config,
/// so their methods do nothing.
/// </summary>
public static void init_class_C_Config ()
	{
	NoneObj_C_Config = (AL4_project.C_Config) New_nofields ().Obj;
	NoneObj_C_Config.hard_link.Count = -1;
	NoneObj_C_Config.Is_NONE_object = true;
	DummyObj_C_Config = (AL4_project.C_Config) AL4_project.C_Config.New_nofields ().Obj;
	AL4_project.C_Config.NoneObj_C_Config.write = AL4_project.C_Config.DummyObj_C_Config;
	AL4_project.C_Config.NoneObj_C_Config.DO = new Noneclass_C_Config (AL4_project.C_Config.NoneObj_C_Config);
	AL4_project.C_Config.DummyObj_C_Config.DO = new Noneclass_C_Config (AL4_project.C_Config.DummyObj_C_Config);
	}

/// <summary>
/// Two display names, with their single quotes included in the text.
/// </summary>
public static string[] Names_E_area = new string[]{"'USER'", "'MACHINE'"};

public override AL4.AL4_object NONE_base_obj () {return null;}
public override AL4.Ref_obj NONE_obj_instance () {return NoneObj_C_Config.hard_link;}
public Methods_C_Config Do {get {return (Methods_C_Config) DO;}}

public long F_Handle;
public string F_Name = ""; //System.String//
public byte F_Area;
public string F_Path = ""; //System.String//
public bool F_Read;
public bool F_Can_create;
public bool F_default_bool;

/// <summary>
/// DATA is static, so one array is shared by every C_Config; its count is what RTTI reports for
/// field 7.
/// </summary>
public static AL4.FixAStr DATA = new AL4.FixAStr(new string[]{""});

public C_Config ()
	{
	// Makes Do usable right after construction; New later repoints its target to the object behind
	// the weak link.
	DO = new Methods_C_Config (this);
	}

public static long M_new_configure_object (byte X_Area, string X_Path, string X_Name, bool X_Read, bool X_Can_create)
	{
	var return_ = (long)0; //System.Int64//
	// The fourth argument is the negation of X_Read, so a read config passes false there and a
	// write config passes true.
	return_ = AL4_configuration.Create_new_configure (X_Area, X_Path, X_Name,  !X_Read, X_Can_create);
	return return_;
	}

public static void M_release_configure_object (long X_Handle)
	{
	// Handles are indexes into All_configs, and out-of-range handles such as -1, or one equal to
	// Count, are ignored. A valid slot is set to null rather than removed, so the indexes of other
	// open configs stay the same.
	if( AL4_configuration.All_configs.Count > X_Handle && X_Handle >= 0)
		{
		AL4_configuration.All_configs[(int)X_Handle] = null;
		}
	}

public static AL4.Ref_obj M_New_read_config (string X_Name, byte X_Area, string X_Path)
	{
	var return_ = NoneObj_C_Config.hard_link; //AL4_object//
	// Replaces the none object's link with a new object. The fields are filled through write
	// before CONSTRUCT, because CONSTRUCT reads them to open the handle.
	AL4.AL4_object.Object_assign_hard (ref return_, AL4_project.C_Config.New ().Obj);
	((C_Config)return_.Obj.write).F_Area = X_Area;
	((C_Config)return_.Obj.write).F_Path = X_Path;
	((C_Config)return_.Obj.write).F_Name = X_Name;
	((C_Config)return_.Obj.write).F_Read = true;
	((C_Config)return_.Obj.write).F_Can_create = false;
	((C_Config)return_.Obj).Do.CONSTRUCT ();
	return return_;
	}

public static AL4.Ref_obj M_New_write_config (string X_Name, byte X_Area, string X_Path)
	{
	var return_ = NoneObj_C_Config.hard_link; //AL4_object//
	// Same steps as M_New_read_config, but F_Read is false and F_Can_create is left at its initial
	// false for CONSTRUCT to override.
	AL4.AL4_object.Object_assign_hard (ref return_, AL4_project.C_Config.New ().Obj);
	((C_Config)return_.Obj.write).F_Area = X_Area;
	((C_Config)return_.Obj.write).F_Name = X_Name;
	((C_Config)return_.Obj.write).F_Path = X_Path;
	((C_Config)return_.Obj.write).F_Read = false;
	((C_Config)return_.Obj).Do.CONSTRUCT ();
	return return_;
	}

public static string M_do_Value_s (long X_Handle, string X_Name, string X_New, bool X_Set)
	{
	var return_ = ""; //System.String//
	// The handle is cast to int here and in each helper below, matching the int index that
	// M_release_configure_object uses on All_configs.
	return_ = AL4_configuration.Value_string ((int)X_Handle, X_Name, X_New, X_Set);
	return return_;
	}

public static string M_get_Binary (long X_Handle, string X_Name)
	{
	var return_ = ""; //System.String//
	return_ = AL4_configuration.Binary_get ((int)X_Handle, X_Name);
	return return_;
	}

public static long M_do_Value_i (long X_Handle, string X_Name, long X_New, bool X_Set)
	{
	var return_ = (long)0; //System.Int64//
	return_ = AL4_configuration.Value_integer ((int)X_Handle, X_Name, (int)X_New, X_Set);
	return return_;
	}

public static bool M_do_Value_bool (long X_Handle, string X_Name, bool X_New, bool X_Set)
	{
	var return_ = false; //System.Boolean//
	return_ = AL4_configuration.Value_boolean ((int)X_Handle, X_Name, X_New, X_Set);
	return return_;
	}

public static bool M_is_Present (long X_Handle, string X_Name)
	{
	var return_ = false; //System.Boolean//
	return_ = AL4_configuration.Value_present ((int)X_Handle, X_Name);
	return return_;
	}

public static void M_do_List_values (long X_Handle, AL4.ArrayStr X_List)
	{
	AL4_configuration.Values_list ((int)X_Handle, X_List);
	}

public static void M_do_Delete_value (long X_Handle, string X_Name)
	{
	AL4_configuration.Value_delete ((int)X_Handle, X_Name);
	}

public static void M_do_List_subkeys (long X_Handle, AL4.ArrayStr X_List)
	{
	AL4_configuration.Subkeys_list ((int)X_Handle, X_List);
	}

public static void M_do_Delete_subkey (long X_Handle, string X_Name)
	{
	AL4_configuration.Subkey_delete ((int)X_Handle, X_Name);
	}
}

/// <summary>
/// Method set for the none and dummy objects. Every override does nothing and returns an empty
/// string, 0 or false, so calls on them never touch the store or a handle.
/// </summary>
public class Noneclass_C_Config : Methods_C_Config
{
public Noneclass_C_Config (C_Config obj_this) : base (obj_this)
	{
	}
public override void Erase ()
		{
		}
public override string M_Str (string X_Name)
		{
		var return_ = ""; //System.String//
		return return_;
		}
public override void M_Set_s (string X_Name, string X_Value)
		{
		}
public override string M_Value_s (string X_Name, string X_New, bool X_Set)
		{
		var return_ = ""; //System.String//
		return return_;
		}
public override long M_Int (string X_Name)
		{
		var return_ = (long)0; //System.Int64//
		return return_;
		}
public override void M_Set_i (string X_Name, long X_Value)
		{
		}
public override string M_Binary (string X_Name)
		{
		var return_ = ""; //System.String//
		return return_;
		}
public override long M_Value_i (string X_Name, long X_New, bool X_Set)
		{
		var return_ = (long)0; //System.Int64//
		return return_;
		}
public override bool M_Bool (string X_Name)
		{
		var return_ = false; //System.Boolean//
		return return_;
		}
public override void M_Set_b (string X_Name, bool X_Value)
		{
		}
public override void M_Default_bool (bool X_Value)
		{
		}
public override bool M_Value_b (string X_Name, bool X_New, bool X_Set)
		{
		var return_ = false; //System.Boolean//
		return return_;
		}
public override double M_Real (string X_Name)
		{
		var return_ = (double)0; //System.Double//
		return return_;
		}
public override void M_Set_r (string X_Name, double X_New)
		{
		}
public override double M_Value_r (string X_Name, double X_New, bool X_Set)
		{
		var return_ = (double)0; //System.Double//
		return return_;
		}
public override bool M_Present (string X_Name)
		{
		var return_ = false; //System.Boolean//
		return return_;
		}
public override void M_List_values (AL4.ArrayStr X_List)
		{
		}
public override void M_Delete_value (string X_Name)
		{
		}
public override void M_List_subkeys (AL4.ArrayStr X_List)
		{
		}
public override void M_Delete_subkey (string X_Name)
		{
		}
}

/////////////////Class///////////

public class Methods_C_Console : AL4.Methods_AL4_object
{
/// <summary>
/// Same fallback as Methods_C_Config.THIS, using C_Console's none object.
/// </summary>
public C_Console THIS { get { if (This_obj == null) { return C_Console.NoneObj_C_Console; } else {return (C_Console)This_obj;}}}  

public Methods_C_Console (C_Console obj_this)
	{
	This_obj = obj_this;
	}

public Methods_C_Console ()
	{
	
	}	
}


}
