/*
 * Keeps a process-wide table of named long values in two parallel static lists, which M_Get reads
 * and M_Set writes. It also carries the object plumbing shared by this project's classes. A
 * C_Global_var instance exposes only the static DATA field through its RTTI overrides, which
 * report that field but refuse every write. init_class_C_Global_var must run before THIS falls
 * back or NONE_obj_instance is called, since it creates the shared NONE and dummy instances those
 * return.
 */
#region Using directives

using AL4;
using System;
using System.Collections.Generic;

#endregion

namespace AL4_project
{

////////////////////////////////////////////////////////////////////////////////
// AL4_OBJECT_Methods_class_Global_var
public class Methods_C_Global_var : Methods_AL4_object
{
/// <summary>
/// Falls back to the shared NONE instance when no object is bound; until init_class_C_Global_var
/// has run, that field is still null.
/// </summary>
public C_Global_var THIS
{
	get {
		if (This_obj == null)
			return (C_Global_var.NoneObj_C_Global_var);
		return ((C_Global_var)This_obj);
	}
}

public Methods_C_Global_var(C_Global_var obj_this)
{
  This_obj = obj_this;
}

public Methods_C_Global_var()
{
}
} //endclass

////////////////////////////////////////////////////////////////////////////////
// AL4_OBJECT_class_Global_var
public class C_Global_var : AL4_object
{
static public int First_localize_item_C_Global_var;

/// <summary>
/// The two lists are parallel: the name at an index owns the value at the same index, and M_Set
/// keeps both lists the same length.
/// </summary>
static public List<string> All_global_var_names;
static public List<long> All_global_var_values;
static public C_Global_var NoneObj_C_Global_var;
static public C_Global_var DummyObj_C_Global_var;

static public FixAStr DATA;

public override int RTTI_object_type()
{
	return 81;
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

public C_Global_var Write
{
	get {
		return ((C_Global_var)write);
	}
	set {
		write = value;
	}
}

/// <summary>
/// The hard link starts with a count of 0, and the method object is bound before the field
/// initialisers run; both initialisers are empty for this class.
/// </summary>
static public Ref_obj New()
{
  C_Global_var Result;

  Result = new C_Global_var();
  Result.hard_link = new Ref_obj(Result, 0);
  Result.weak_link = new Ref_obj(Result, 1);
  Result.Write = Result;
  Result.Do.This_obj = Result.weak_link.Obj;

  Do_init_fields_simple(Result);
  Do_init_fields_not_simple(Result);

  return Result.hard_link;
}

static public void Do_init_fields_simple(C_Global_var Result)
{
}

static public void Do_init_fields_not_simple(C_Global_var Result)
{
}

static public Ref_obj New_nofields()
{
  C_Global_var Result;

  Result = new C_Global_var();
  Result.hard_link = new Ref_obj(Result, 2);
  Result.weak_link = new Ref_obj(Result, 1);
  Result.Write = Result;
  Result.Do.This_obj = Result.weak_link.Obj;
  return Result.hard_link;
}

static public Ref_obj New_owned(Ref_obj owner)
{
  Ref_obj Result;

  Result = New();
  Result.Obj.Owned_by(owner);
  return Result;
}

public Methods_C_Global_var Do
{
	get {
		return ((Methods_C_Global_var)DO);
	}
}

public C_Global_var()
{
  DO = new Methods_C_Global_var(this);
}

///////////////////////////////////////////////////////////
// static block
static C_Global_var()
{
  First_localize_item_C_Global_var = 0;

  All_global_var_names = new List<string>();
  All_global_var_values = new List<long>();

  DATA = new FixAStr(new string[]{""}); 
}


/// <summary>
/// Creates the NONE instance with a hard-link count of -1 and a separate dummy that receives writes
/// made through NONE's write. It then gives both a Noneclass method object whose Erase does
/// nothing.
/// </summary>
static public void init_class_C_Global_var()
{
  NoneObj_C_Global_var = (C_Global_var)(New_nofields().Obj);
  NoneObj_C_Global_var.hard_link.Count = -1;
	NoneObj_C_Global_var.Is_NONE_object = true;

  DummyObj_C_Global_var = (C_Global_var)(New_nofields().Obj);
  NoneObj_C_Global_var.write = DummyObj_C_Global_var;

	NoneObj_C_Global_var.DO = new Noneclass_C_Global_var(NoneObj_C_Global_var);
	DummyObj_C_Global_var.DO = new Noneclass_C_Global_var(DummyObj_C_Global_var);
}

public override AL4_object NONE_base_obj()
{
	return (null);
}
public override Ref_obj NONE_obj_instance()
{
	return (NoneObj_C_Global_var.hard_link);
}

/// <summary>
/// Returns 0 when the name is absent, so a stored 0 and a missing name look the same to callers.
/// Names are matched case-sensitively.
/// </summary>
static public long M_Get(string X_Name)
{
	long Result = 0;
	int Index;

	if (All_global_var_names.Count != 0) {
		Index = All_global_var_names.IndexOf(X_Name);
		if (Index >= 0)
			Result = All_global_var_values[Index];
	}

	return (Result);
}

/// <summary>
/// Adds a new name and value together, or overwrites the existing value in place. Example: setting
/// x to 5, y to 7, then x to 9 leaves names [x, y] and values [9, 7].
/// </summary>
static public void M_Set(string X_Name,
                         long X_Value)
{
	int Index;

	Index = All_global_var_names.IndexOf(X_Name);
	if (Index < 0) {
		All_global_var_names.Add(X_Name);
		All_global_var_values.Add(X_Value);
	} else
		All_global_var_values[Index] = X_Value;
}

//endclass
} 
} // namespace AL4_project

namespace AL4_project
{

public class Noneclass_C_Global_var : Methods_C_Global_var
{
public Noneclass_C_Global_var(C_Global_var obj_this) : base(obj_this)
{
}

/// <summary>
/// Overrides Erase with no action for the NONE and dummy instances.
/// </summary>
public override void Erase()
{
}

//endclass
}
}
