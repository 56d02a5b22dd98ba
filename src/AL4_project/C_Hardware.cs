/*
 * Wraps native drive, memory, processor and power queries in static helpers and returns their
 * results as runtime objects. Helpers that take a drive letter use only its first character, and
 * most of them append a colon and backslash to form a root path for NATIVE_Hardware.
 * M_Memory_status and M_Power_status let native code fill a scratch dynamic array, copy its slots
 * into a new St_memory or St_power_status, and clear the array in a finally block. The nested
 * structures and the class follow one New, New_nofields and init_class pattern, where init_class
 * builds a NONE instance whose writes go to a dummy.
 */
#region Using directives

using AL4;
using System;

#endregion

namespace AL4_project
{
////////////////////////////////////////////////////////////////////////////////
// AL4_OBJECT_Methods_class_Hardware
public class Methods_C_Hardware : Methods_AL4_object
{
/// <summary>
/// Returns the shared NONE hardware instance when no object is bound, so callers get an object
/// instead of null once init_class_C_Hardware has run.
/// </summary>
public C_Hardware THIS
{
	get {
		if (This_obj == null)
			return (C_Hardware.NoneObj_C_Hardware);
		return ((C_Hardware)This_obj);
	}
}

public Methods_C_Hardware(C_Hardware obj_this)
{
  This_obj = obj_this;
}

public Methods_C_Hardware()
{
}
} //endclass

////////////////////////////////////////////////////////////////////////////////
// AL4_OBJECT_class_Hardware
public class C_Hardware : AL4_object
{
/// <summary>
/// Holds the seven memory figures that M_Memory_status copies, in the order the native call fills
/// array slots 0 to 6.
/// </summary>
public class St_memory : Structure_any
{
public double f_Memory_load;
public double f_Total_phys;
public double f_Free_phys;
public double f_Page_file;
public double f_Free_page;
public double f_Total_virt;
public double f_Free_virt;

static public St_memory NoneObj_St_memory;
static public St_memory DummyObj_St_memory;

/// <summary>
/// Every field is a double copied by value, so the clone has no link back to this instance.
/// </summary>
public override Ref_obj Clone()
{
  St_memory Result;

  Result = new St_memory();
  Result.hard_link = new Ref_obj(Result, 1);
  Result.weak_link = new Ref_obj(Result, 1);
  Result.Write = Result;
  Result.f_Memory_load = f_Memory_load;
  Result.f_Total_phys = f_Total_phys;
  Result.f_Free_phys = f_Free_phys;
  Result.f_Page_file = f_Page_file;
  Result.f_Free_page = f_Free_page;
  Result.f_Total_virt = f_Total_virt;
  Result.f_Free_virt = f_Free_virt;
  return Result.hard_link;
}

public St_memory Write
{
	get {
		return ((St_memory)write);
	}
	set {
		write = value;
	}
}

/// <summary>
/// Sets up both links and points write at the instance itself, so writes land on it, then zeroes
/// every field.
/// </summary>
static public Ref_obj New()
{
  St_memory Result;

  Result = new St_memory();
  Result.hard_link = new Ref_obj(Result, 1);
  Result.weak_link = new Ref_obj(Result, 1);
  Result.Write = Result;

  Do_init_fields_simple(Result);
  Do_init_fields_not_simple(Result);

  return Result.hard_link;
}

static public void Do_init_fields_simple(St_memory Result)
{
  Result.f_Memory_load = 0.0;
  Result.f_Total_phys = 0.0;
  Result.f_Free_phys = 0.0;
  Result.f_Page_file = 0.0;
  Result.f_Free_page = 0.0;
  Result.f_Total_virt = 0.0;
  Result.f_Free_virt = 0.0;
}

static public void Do_init_fields_not_simple(St_memory Result)
{
}

/// <summary>
/// Same as New but skips field initialisation; init_class_St_memory uses it to build the NONE and
/// dummy instances.
/// </summary>
static public Ref_obj New_nofields()
{
  St_memory Result;

  Result = new St_memory();
  Result.hard_link = new Ref_obj(Result, 1);
  Result.weak_link = new Ref_obj(Result, 1);
  Result.Write = Result;
  return Result.hard_link;
}

static public Ref_obj New_owned(Ref_obj owner)
{
  Ref_obj Result;

  Result = New();
  Result.Obj.Owned_by(owner);
  return Result;
}

/// <summary>
/// Must run before NONE_obj_instance is called. The NONE instance gets a hard-link count of -1 and
/// the NONE flag. Its write target becomes a separate dummy, so writes made through NONE's write
/// change the dummy rather than the shared NONE object.
/// </summary>
static public void init_class_St_memory()
{
  NoneObj_St_memory = (St_memory)(New_nofields().Obj);
  NoneObj_St_memory.hard_link.Count = -1;
	NoneObj_St_memory.Is_NONE_object = true;

  DummyObj_St_memory = (St_memory)(New_nofields().Obj);
  NoneObj_St_memory.write = DummyObj_St_memory;

}

public override AL4_object NONE_base_obj()
{
	return (null);
}
public override Ref_obj NONE_obj_instance()
{
	return (NoneObj_St_memory.hard_link);
}


}

/// <summary>
/// Filled by M_Power_status: f_AC takes the AC line code, f_Battery holds nine flags decoded from a
/// bit mask, and the three life fields take the percent and the two times.
/// </summary>
public class St_power_status : Structure_any
{
public byte f_AC;
public FixABool f_Battery;
public double f_Life_percent;
public double f_Life_time;
public double f_Life_full;

static public St_power_status NoneObj_St_power_status;
static public St_power_status DummyObj_St_power_status;

/// <summary>
/// Allocates the nine-slot flag array so that instances from New_nofields also have one; New
/// replaces it with a fresh array in Do_init_fields_not_simple.
/// </summary>
public St_power_status()
{
  f_Battery = new FixABool(9);
}

public override Ref_obj Clone()
{
  St_power_status Result;

  Result = new St_power_status();
  Result.hard_link = new Ref_obj(Result, 1);
  Result.weak_link = new Ref_obj(Result, 1);
  Result.Write = Result;
  Result.f_AC = f_AC;
  // The flag array is cloned rather than shared, so changing a clone's flags leaves this instance
  // untouched.
  Result.f_Battery = (FixABool)f_Battery.Clone_array();
  Result.f_Life_percent = f_Life_percent;
  Result.f_Life_time = f_Life_time;
  Result.f_Life_full = f_Life_full;
  return Result.hard_link;
}

public St_power_status Write
{
	get {
		return ((St_power_status)write);
	}
	set {
		write = value;
	}
}

static public Ref_obj New()
{
  St_power_status Result;

  Result = new St_power_status();
  Result.hard_link = new Ref_obj(Result, 1);
  Result.weak_link = new Ref_obj(Result, 1);
  Result.Write = Result;

  Do_init_fields_simple(Result);
  Do_init_fields_not_simple(Result);

  return Result.hard_link;
}

static public void Do_init_fields_simple(St_power_status Result)
{
  Result.f_AC = 0;
  Result.f_Life_percent = 0.0;
  Result.f_Life_time = 0.0;
  Result.f_Life_full = 0.0;
}

static public void Do_init_fields_not_simple(St_power_status Result)
{
  Result.f_Battery = new FixABool(9);
}

static public Ref_obj New_nofields()
{
  St_power_status Result;

  Result = new St_power_status();
  Result.hard_link = new Ref_obj(Result, 1);
  Result.weak_link = new Ref_obj(Result, 1);
  Result.Write = Result;
  return Result.hard_link;
}

static public Ref_obj New_owned(Ref_obj owner)
{
  Ref_obj Result;

  Result = New();
  Result.Obj.Owned_by(owner);
  return Result;
}

static public void init_class_St_power_status()
{
  NoneObj_St_power_status = (St_power_status)(New_nofields().Obj);
  NoneObj_St_power_status.hard_link.Count = -1;
	NoneObj_St_power_status.Is_NONE_object = true;

  DummyObj_St_power_status = (St_power_status)(New_nofields().Obj);
  NoneObj_St_power_status.write = DummyObj_St_power_status;

}

public override AL4_object NONE_base_obj()
{
	return (null);
}
public override Ref_obj NONE_obj_instance()
{
	return (NoneObj_St_power_status.hard_link);
}


} //endclass
static public int First_localize_item_C_Hardware;


static public C_Hardware NoneObj_C_Hardware;
static public C_Hardware DummyObj_C_Hardware;
/// <summary>
/// Display names for drive type, AC line and battery codes, each stored wrapped in single quotes.
/// Names_E_power_battery has nine entries, as many as f_Battery has slots.
/// </summary>
static public string[] Names_E_drive_type;
static public string[] Names_E_power_AC_line;
static public string[] Names_E_power_battery;

static public FixAStr DATA;

public override int RTTI_object_type()
{
	return 104;
}

public override int RTTI_object_field_count()
{
	return 1;
}

public override string RTTI_object_field_name(int index)
{
  switch (index)
  {
  case 0: 
		return "DATA";
  }
  return "";
}

/// <summary>
/// For DATA at index 0, What selects which property is reported, and What 4 gives the current
/// DATA.Count. Any other index or selector falls through to 0.
/// </summary>
public override int RTTI_object_info_field(int index, 
                                           int What)
{
  switch (index)
  {
  case 0: 
		switch (What)
    {
    case 0: return 5; // AStr
    case 1: return 1; // Fixed array
    case 2: return 1;
    case 3: return 1;
    case 4: return DATA.Count;
    }
		break;
  }
  return 0;
}

public override string RTTI_object_get_string(int index,
                                              int Index_in_array)
{
  switch (index)
  {
  case 0: 
		return ("");
  }
  return "";
}

/// <summary>
/// This setter and the other set methods refuse every index and return false, so DATA cannot be
/// changed through them.
/// </summary>
public override bool RTTI_object_set_bool(int index,
                                          bool Value,
                                          int Index_in_array)
{
  switch (index)
  {
  case 0: 
		return (false);
  }
  return false;
}

public override bool RTTI_object_set_int(int index,
                                         long Value,
                                         int Index_in_array)
{
  switch (index)
  {
  case 0: 
		return (false);
  }
  return false;
}

public override bool RTTI_object_set_real(int index,
                                          double Value,
                                          int Index_in_array)
{
  switch (index)
  {
  case 0: 
		return (false);
  }
  return false;
}

public override bool RTTI_object_set_string(int index,
                                            string Value,
                                            int Index_in_array)
{
  switch (index)
  {
  case 0: 
		return (false);
  }
  return false;
}

public C_Hardware Write
{
	get {
		return ((C_Hardware)write);
	}
	set {
		write = value;
	}
}

/// <summary>
/// Builds the object with a hard link counting 0 and a weak link, and makes write point to itself.
/// It also binds the method object to the instance reached through the weak link before the empty
/// field initialisers run.
/// </summary>
static public Ref_obj New()
{
  C_Hardware Result;

  Result = new C_Hardware();
  Result.hard_link = new Ref_obj(Result, 0);
  Result.weak_link = new Ref_obj(Result, 1);
  Result.Write = Result;
  Result.Do.This_obj = Result.weak_link.Obj;

  Do_init_fields_simple(Result);
  Do_init_fields_not_simple(Result);

  return Result.hard_link;
}

static public void Do_init_fields_simple(C_Hardware Result)
{
}

static public void Do_init_fields_not_simple(C_Hardware Result)
{
}

/// <summary>
/// Unlike New, the hard link starts at 2 and no field initialiser runs; init_class_C_Hardware uses
/// this for the NONE and dummy instances.
/// </summary>
static public Ref_obj New_nofields()
{
  C_Hardware Result;

  Result = new C_Hardware();
  Result.hard_link = new Ref_obj(Result, 2);
  Result.weak_link = new Ref_obj(Result, 1);
  Result.Write = Result;
  Result.Do.This_obj = Result.weak_link.Obj;
  return Result.hard_link;
}

/// <summary>
/// Creates the object through New, hands it to owner via Owned_by, and returns the same hard link.
/// </summary>
static public Ref_obj New_owned(Ref_obj owner)
{
  Ref_obj Result;

  Result = New();
  Result.Obj.Owned_by(owner);
  return Result;
}

public Methods_C_Hardware Do
{
	get {
		return ((Methods_C_Hardware)DO);
	}
}

/// <summary>
/// Each instance gets its own method object; init_class_C_Hardware replaces it with a
/// Noneclass_C_Hardware for the NONE and dummy instances.
/// </summary>
public C_Hardware()
{
  DO = new Methods_C_Hardware(this);
}

///////////////////////////////////////////////////////////
// static block
static C_Hardware()
{
  First_localize_item_C_Hardware = 0;

  Names_E_drive_type = new string[]{"'UNKNOWN'", "'NOT_EXIST'", "'REMOVABLE'",
                                    "'FIXED'", "'REMOTE'", "'CD_DVD'",
                                    "'RAM_DISK'"}; 
  Names_E_power_AC_line = new string[]{"'UNKNOWN_AC'", "'OFFLINE'", 
                                       "'ONLINE'"}; 
  Names_E_power_battery = new string[]{"'UNKNOWN_BATTERY'", "'HIGH'", 
                                       "'LOW'", "'CRITICAL'", "'CHARGING'", 
                                       "'NO_BATTERY'", "'UNKNOWN_LIFE_PERCENT'", 
                                       "'UNKNOWN_LIFE_TIME'", 
                                       "'UNKNOWN_FULL_LIFE_TIME'"}; 

  DATA = new FixAStr(new string[]{""}); 
}


/// <summary>
/// Must run before THIS falls back or NONE_obj_instance is called. It flags NONE with a hard-link
/// count of -1 and sends NONE's writes to the dummy. It gives both instances a method object whose
/// Erase does nothing.
/// </summary>
static public void init_class_C_Hardware()
{
  NoneObj_C_Hardware = (C_Hardware)(New_nofields().Obj);
  NoneObj_C_Hardware.hard_link.Count = -1;
	NoneObj_C_Hardware.Is_NONE_object = true;

  DummyObj_C_Hardware = (C_Hardware)(New_nofields().Obj);
  NoneObj_C_Hardware.write = DummyObj_C_Hardware;

	NoneObj_C_Hardware.DO = new Noneclass_C_Hardware(NoneObj_C_Hardware);
	DummyObj_C_Hardware.DO = new Noneclass_C_Hardware(DummyObj_C_Hardware);
}

public override AL4_object NONE_base_obj()
{
	return (null);
}
public override Ref_obj NONE_obj_instance()
{
	return (NoneObj_C_Hardware.hard_link);
}

static public string M_Get_system_drive()
{
  string Result = "";

  Result = AL4_system.Substring(C_System_functions.M_Get_windows_dir(), 0, 1) + "\\";
  if (!":".Equals(AL4_system.Single_symbol(Result, 1)))
    Result = "C:\\";
  return (Result);
}

/// <summary>
/// Walks the letters A to Z against the native bit mask, reading bit 0 for A and shifting right
/// once per letter. Example: a mask of 12 (binary 1100) skips A and B and adds C and D, giving
/// "CD". Bits above the 26th are never looked at.
/// </summary>
static public string M_Get_drives()
{
  string Result = "" ;
  char Ch;
  uint Nr;

  Nr = NATIVE_Hardware.Do_Get_system_drives();
  for (Ch = 'A'; Ch <= 'Z'; Ch++) {
    if ((Nr & 1) != 0)
      Result = Result + Ch;
    Nr = Nr >> 1;
  }
  
  return (Result);
}

/// <summary>
/// Only the first character of X_Letter is used, passed without upper-casing; the native call
/// receives it as a root path such as E:\.
/// </summary>
static public byte M_Get_drive_type(string X_Letter)
{
  byte Result = 0;
  string Nat_drv;

  // in any case assume '\', windows will conver 
  // "E:" / "E:/" / "E:\\" to "E:" ==> error 
  Nat_drv = AL4_system.Single_symbol(X_Letter, 0) + ":\\";
  Result = NATIVE_Hardware.Do_Get_drive_type(Nat_drv);

  return (Result);
}

/// <summary>
/// Passes only the upper-cased first character of X_Letter to the native eject call as a single
/// char, and returns whatever that call reports.
/// </summary>
static public bool M_Eject_drive(string X_Letter)
{
  bool Result = false;
  string Nat_drv;

  Nat_drv = C_String_functions.M_Upper(AL4_system.Single_symbol(X_Letter, 0));
  Result = NATIVE_Hardware.EjectDrive(Nat_drv[0]);
  
  return (Result);
}

/// <summary>
/// Upper-cases the first character and appends a colon and backslash, so "d", "D:" and "d:/x" all
/// become D:\ before the native label query.
/// </summary>
static public string M_Get_drive_volume_label(string X_Letter)
{
  string Result = "";
  string Nat_drv;

  // in any case assume '\', windows will conver 
  // "C:" / "C:/" / "C:\\" to "C:" ==> error 
  Nat_drv = C_String_functions.M_Upper(AL4_system.Single_symbol(X_Letter, 0)) + ":\\";
  Result = NATIVE_Hardware.DiskVolumeLabel(Nat_drv);

  return (Result);
}

/// <summary>
/// Builds the root path the same way as the label query and returns the native total size as a
/// double.
/// </summary>
static public double M_Get_drive_total_size(string X_Letter)
{
  double Result = 0.0;
  string Nat_drv;

  // in any case assume '\', windows will conver 
  // "C:" / "C:/" / "C:\\" to "C:" ==> error 
  Nat_drv = C_String_functions.M_Upper(AL4_system.Single_symbol(X_Letter, 0)) + ":\\";
  Result = NATIVE_Hardware.DiskTotalSize(Nat_drv);

  return (Result);
}

/// <summary>
/// Builds the same root path and returns the native free-space figure as a double.
/// </summary>
static public double M_Get_drive_free_space(string X_Letter)
{
  double Result = 0.0;
  string Nat_drv;

  // in any case assume '\', windows will conver 
  // "C:" / "C:/" / "C:\\" to "C:" ==> error 
  Nat_drv = C_String_functions.M_Upper(AL4_system.Single_symbol(X_Letter, 0)) + ":\\";
  Result = NATIVE_Hardware.DiskFreeSpace(Nat_drv);

  return (Result);
}

/// <summary>
/// Builds the same root path and returns the file system name the native call reports.
/// </summary>
static public string M_Get_drive_file_system(string X_Letter)
{
  string Result = "";
  string Nat_drv;

  // in any case assume '\', windows will conver 
  // "C:" / "C:/" / "C:\\" to "C:" ==> error 
  Nat_drv = C_String_functions.M_Upper(AL4_system.Single_symbol(X_Letter, 0)) + ":\\";
  Result = NATIVE_Hardware.DiskFileSystem(Nat_drv);

  return (Result);
}

/// <summary>
/// Starts from a zeroed St_memory and lets M_native_Memory_status fill a scratch real array. It
/// then copies slots 0 to 6 into the fields through write. The finally block clears the scratch
/// array whether the copy succeeds or throws.
/// </summary>
static public Ref_obj M_Memory_status()
{
  Ref_obj Result = St_memory.New();
  DynAReal Loc0_mem;

  Loc0_mem = new DynAReal();
  try {
    // Empties the scratch array before the native call fills it.
    Loc0_mem.Delete_range(0, Int32.MaxValue);
    M_native_Memory_status(Loc0_mem);
    ((St_memory)Result.Obj.write).f_Memory_load = Loc0_mem.get_real(0);
    ((St_memory)Result.Obj.write).f_Total_phys = Loc0_mem.get_real(1);
    ((St_memory)Result.Obj.write).f_Free_phys = Loc0_mem.get_real(2);
    ((St_memory)Result.Obj.write).f_Page_file = Loc0_mem.get_real(3);
    ((St_memory)Result.Obj.write).f_Free_page = Loc0_mem.get_real(4);
    ((St_memory)Result.Obj.write).f_Total_virt = Loc0_mem.get_real(5);
    ((St_memory)Result.Obj.write).f_Free_virt = Loc0_mem.get_real(6);
    return (Result);
  } finally {
    Loc0_mem.Clear();
  }

}

static public void M_native_Memory_status(ArrayReal X_mem)
{
  NATIVE_Hardware.Do_Memory_status(X_mem);
}

static public double M_Processor_load()
{
  double Result = 0;
  
  Result = NATIVE_Hardware.GetCPULoad();

  return (Result);
}

/// <summary>
/// Takes the runtime's processor count and raises any value below 1 to 1, so the result is always
/// at least 1.
/// </summary>
static public long M_Processors_count()
{
  long Result = 0;
  
  Result = Environment.ProcessorCount;
  if (Result < 1)
    Result = 1;
  return (Result);
}

/// <summary>
/// Starts from a St_power_status whose f_AC and life fields are zero. Slot 0 of the scratch array
/// holds the AC line code, slot 1 a battery bit mask, and slots 3 and 4 the life times; slot 2 is
/// not read.
/// </summary>
static public Ref_obj M_Power_status()
{
  Ref_obj Result = St_power_status.New();
  DynAInt Local0_pow;
  double Local1_percent;
  long Local2_val;

  Local0_pow = new DynAInt();
  try {
    Local0_pow.Delete_range(0, Int32.MaxValue);
    // The native call returns the life percent and fills the array. Bits 0 to 8 of slot 1 then
    // become f_Battery[0] to f_Battery[8], so a mask of 10 (binary 1010) sets indexes 1 and 3
    // only.
    Local1_percent = M_native_Power_status(Local0_pow);
    Local2_val = Local0_pow.get_int(0);
    // Only codes 0 to 2 are copied; any other value leaves f_AC at the 0 set by
    // Do_init_fields_simple.
    if (Local2_val <= 2 && Local2_val >= 0) {
      switch ((int)Local2_val){
      case 0: ((St_power_status)Result.Obj.write).f_AC = 0; break;
      case 1: ((St_power_status)Result.Obj.write).f_AC = 1; break;
      case 2: ((St_power_status)Result.Obj.write).f_AC = 2; break;
      }
    }
    ((St_power_status)Result.Obj.write).f_Battery.set_bool(
                          0, ((Local0_pow.get_int(1) & 0x000001L) != 0));
    ((St_power_status)Result.Obj.write).f_Battery.set_bool(
                          1, ((Local0_pow.get_int(1) & 0x000002L) != 0));
    ((St_power_status)Result.Obj.write).f_Battery.set_bool(
                          2, ((Local0_pow.get_int(1) & 0x000004L) != 0));
    ((St_power_status)Result.Obj.write).f_Battery.set_bool(
                          3, ((Local0_pow.get_int(1) & 0x000008L) != 0));
    ((St_power_status)Result.Obj.write).f_Battery.set_bool(
                          4, ((Local0_pow.get_int(1) & 0x000010L) != 0));
    ((St_power_status)Result.Obj.write).f_Battery.set_bool(
                          5, ((Local0_pow.get_int(1) & 0x000020L) != 0));
    ((St_power_status)Result.Obj.write).f_Battery.set_bool(
                          6, ((Local0_pow.get_int(1) & 0x000040L) != 0));
    ((St_power_status)Result.Obj.write).f_Battery.set_bool(
                          7, ((Local0_pow.get_int(1) & 0x000080L) != 0));
    ((St_power_status)Result.Obj.write).f_Battery.set_bool(
                          8, ((Local0_pow.get_int(1) & 0x000100L) != 0));
    ((St_power_status)Result.Obj.write).f_Life_percent = Local1_percent;
    ((St_power_status)Result.Obj.write).f_Life_time = Local0_pow.get_int(3);
    ((St_power_status)Result.Obj.write).f_Life_full = Local0_pow.get_int(4);
    
    return (Result);
  } finally {
    // Clears the scratch array on every exit path, including when the native call or a copy
    // throws.
    Local0_pow.Clear();
  }

}

static public double M_native_Power_status(ArrayInt X_pow)
{
  double Result = 0;

  Result = NATIVE_Hardware.Get_power_status(X_pow);

  return (Result);
}

} //endclass
} // namespace AL4_project

namespace AL4_project
{

/// <summary>
/// Method object for the NONE and dummy hardware instances; its Erase override takes no action.
/// </summary>
public class Noneclass_C_Hardware : Methods_C_Hardware
{
public Noneclass_C_Hardware(C_Hardware obj_this) : base(obj_this)
{
}

public override void Erase()
{
}

//endclass
}
}
