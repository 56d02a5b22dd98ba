/*
 * Wraps a native runtime-type-information layer (C_NATIVE_RTTI) in reference-counted structures.
 * An St_type carries one type index, and an St_field_index carries a field index plus an item
 * index into an array field. Query methods such as M_Info_object_type, M_Info_base_class and
 * M_Info_class_records build fresh St_type values. The typed getters and setters take an
 * St_field_index, and most first ask the native layer for the field's type index and kind, so a
 * value is only written to a field of a fitting kind. Local structures created with New are
 * released in finally blocks through Discard_struct. The init_class_* methods must run before
 * NONE_obj_instance, since they fill the shared NONE and dummy instances.
 */
using System;
using System.Windows.Forms;
using AL4;
namespace AL4_project
{
///<summary>
///Class RTTI
///</summary>
public class C_RTTI : AL4_object
{
public static int First_localize_item_C_RTTI = 0;
/// <summary>
/// Value structure holding one native type index; M_Info_type_is_descandant and M_Info_base_class
/// treat a negative f_Index as the end of a type chain.
/// </summary>
public class St_type : Structure_any
{
public long f_Index;

    /// <summary>
    /// Shared placeholder and its companion, both null until init_class_St_type runs.
    /// </summary>
    public static C_RTTI.St_type NoneObj_St_type;
    public static C_RTTI.St_type DummyObj_St_type;
    public St_type()
    {
    }
    /// <summary>
    /// The copy gets its own hard and weak links, each starting at count 1, and its write points at
    /// itself, so editing the copy's f_Index never reaches the source.
    /// </summary>
    public override Ref_obj Clone()
    {
        St_type CR_copy_structure = new St_type();
        CR_copy_structure.hard_link = new Ref_obj(CR_copy_structure, 1);
        CR_copy_structure.weak_link = new Ref_obj(CR_copy_structure, 1);
        CR_copy_structure.Write = CR_copy_structure;
        CR_copy_structure.f_Index = f_Index;
        return CR_copy_structure.hard_link;
    }
    /// <summary>
    /// Typed view of the base write field. For an ordinary instance it is the instance itself; for
    /// the NONE instance it is DummyObj_St_type.
    /// </summary>
    public C_RTTI.St_type Write
    {
        get => (C_RTTI.St_type)write;
        set => write = value;
    }
    /// <summary>
    /// Differs from New_nofields only by running the field initializers, which set f_Index to 0.
    /// </summary>
    public static Ref_obj New()
    {
        St_type Result = new C_RTTI.St_type();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link;
    }
    public static void Do_init_fields_simple(C_RTTI.St_type Result)
    {
        Result.f_Index = (long)(0);
    }
    public static void Do_init_fields_not_simple(C_RTTI.St_type Result)
    {
    }
    /// <summary>
    /// f_Index keeps the C# default for a long, which is also 0.
    /// </summary>
    public static Ref_obj New_nofields()
    {
        St_type Result = new C_RTTI.St_type();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link;
    }
    /// <summary>
    /// Same as New, then hands ownership of the new structure to owner through Owned_by.
    /// </summary>
    public static Ref_obj New_owned(Ref_obj owner)
    {
        Ref_obj Result = New();
        Result.Obj.Owned_by(owner);
        return Result;
    }
    /// <summary>
    /// Must run before NONE_obj_instance is called, or that method dereferences a null
    /// NoneObj_St_type.
    /// </summary>
    public static void init_class_St_type()
    {
        NoneObj_St_type = (C_RTTI.St_type)New_nofields().Obj;
        NoneObj_St_type.hard_link.Count = -1;
        NoneObj_St_type.Is_NONE_object = true;
        DummyObj_St_type = (C_RTTI.St_type)New_nofields().Obj;
        // Writes made through the NONE instance's write reference land in the dummy, so the shared
        // placeholder's own f_Index stays untouched.
        NoneObj_St_type.write = DummyObj_St_type;
    }
    public override AL4_object NONE_base_obj()
    {
        return null;
    }
    public override Ref_obj NONE_obj_instance()
    {
        return NoneObj_St_type.hard_link;
    }
}
/// <summary>
/// Addresses one field of an object: f_Index picks the field and f_Item_index the element when the
/// field is an array. The getters, the setters and the array insert and delete calls pass both;
/// array allocate passes only f_Index.
/// </summary>
public class St_field_index : Structure_any
{
public long f_Index;
public long f_Item_index;

    public static C_RTTI.St_field_index NoneObj_St_field_index;
    public static C_RTTI.St_field_index DummyObj_St_field_index;
    public St_field_index()
    {
    }
    /// <summary>
    /// Copies both indexes into an independent structure with fresh links of count 1.
    /// </summary>
    public override Ref_obj Clone()
    {
        St_field_index CR_copy_structure = new St_field_index();
        CR_copy_structure.hard_link = new Ref_obj(CR_copy_structure, 1);
        CR_copy_structure.weak_link = new Ref_obj(CR_copy_structure, 1);
        CR_copy_structure.Write = CR_copy_structure;
        CR_copy_structure.f_Index = f_Index;
        CR_copy_structure.f_Item_index = f_Item_index;
        return CR_copy_structure.hard_link;
    }
    public C_RTTI.St_field_index Write
    {
        get => (C_RTTI.St_field_index)write;
        set => write = value;
    }
    public static Ref_obj New()
    {
        St_field_index Result = new C_RTTI.St_field_index();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link;
    }
    public static void Do_init_fields_simple(C_RTTI.St_field_index Result)
    {
        Result.f_Index = (long)(0);
        Result.f_Item_index = (long)(0);
    }
    public static void Do_init_fields_not_simple(C_RTTI.St_field_index Result)
    {
    }
    public static Ref_obj New_nofields()
    {
        St_field_index Result = new C_RTTI.St_field_index();
        Result.hard_link = new Ref_obj(Result, 1);
        Result.weak_link = new Ref_obj(Result, 1);
        Result.Write = Result;
        return Result.hard_link;
    }
    public static Ref_obj New_owned(Ref_obj owner)
    {
        Ref_obj Result = New();
        Result.Obj.Owned_by(owner);
        return Result;
    }
    /// <summary>
    /// Same setup as init_class_St_type: the placeholder's hard-link count is set to -1, it is
    /// flagged as NONE, and its write is redirected to the dummy.
    /// </summary>
    public static void init_class_St_field_index()
    {
        NoneObj_St_field_index = (C_RTTI.St_field_index)New_nofields().Obj;
        NoneObj_St_field_index.hard_link.Count = -1;
        NoneObj_St_field_index.Is_NONE_object = true;
        DummyObj_St_field_index = (C_RTTI.St_field_index)New_nofields().Obj;
        NoneObj_St_field_index.write = DummyObj_St_field_index;
    }
    public override AL4_object NONE_base_obj()
    {
        return null;
    }
    public override Ref_obj NONE_obj_instance()
    {
        return NoneObj_St_field_index.hard_link;
    }
}
/// <summary>
/// Fixed type number this class reports for itself to the RTTI layer.
/// </summary>
public override int RTTI_object_type()
{
    return 85;
}
/// <summary>
/// The only field described is DATA, at index 0.
/// </summary>
public override int RTTI_object_field_count()
{
    return 1;
}
/// <summary>
/// Any index other than 0 yields an empty string. The M_Info_set_* methods treat an empty field
/// name as a sign that the index names no field.
/// </summary>
public override string RTTI_object_field_name(int index)
{
    switch(index)
    {
    case 0:
        return "DATA";
    default:
        return "";
    }
}
/// <summary>
/// Describes field 0, DATA, for each What selector. The value under RTTI_type_kind_index is a type
/// index that callers pass on to M_RTTI_type_kind, not one of the RTTI_* kinds. An unknown index or
/// selector falls through the inner break to 0.
/// </summary>
public override int RTTI_object_info_field(int index, int What)
{
        switch(index)
        {
        case 0:
        switch(What)
        {
        case RTTI_type_kind_index:
            return 5;
        case RTTI_is_array_index:
            return 1;
        case RTTI_is_fixed_index:
            return 1;
        case RTTI_is_public_index:
            return 1;
        case RTTI_size_array:
            // With the one-element initializer of DATA this reports 1.
            return DATA.Count;
        }
        break;
        }
    return 0;
}
/// <summary>
/// Reading DATA through RTTI yields an empty string for every field and array position.
/// </summary>
public override string RTTI_object_get_string(int index, int Index_in_array)
{
    switch(index)
    {
    case 0:
        return "";
    }
    return "";
}
/// <summary>
/// Every field index is rejected with false, so DATA cannot be changed through the RTTI boolean
/// setter; the int, real and string setters below behave the same.
/// </summary>
public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
{
    switch(index)
    {
    case 0:
        return false;
    default:
        return false;
    }
}
public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
{
    switch(index)
    {
    case 0:
        return false;
    default:
        return false;
    }
}
public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
{
    switch(index)
    {
    case 0:
        return false;
    default:
        return false;
    }
}
public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
{
    switch(index)
    {
    case 0:
        return false;
    default:
        return false;
    }
}
/*Fields------------------------------------------------------------*/
// E_type_kind: kinds answered by C_NATIVE_RTTI.M_RTTI_type_kind (AL4_object.RTTI_type_kind); object references are 3,
// as AL4_thread expects, so RTTI_OBJECT and RTTI_REAL swap places against the order of Names_E_type_kind
public const byte RTTI_BOOL = 0;
public const byte RTTI_BYTE = 1;
public const byte RTTI_INT = 2;
public const byte RTTI_OBJECT = 3;
public const byte RTTI_STR = 4;
public const byte RTTI_ENUM = 5;
public const byte RTTI_RECORD = 6;
public const byte RTTI_REAL = 7;
public const byte RTTI_STRUCTURE = 8;
// E_kind_info: the `What` selectors of RTTI_object_info_field
public const byte RTTI_type_kind_index = 0;
public const byte RTTI_is_array_index = 1;
public const byte RTTI_is_fixed_index = 2;
public const byte RTTI_is_public_index = 3;
public const byte RTTI_size_array = 4;
/// <summary>
/// Display names as quoted text, indexed by enum value.
/// </summary>
public static string[] Names_E_flags_name = new string[]{"'SHORT_NAME'", "'LONG_NAME'", "'BEAM_SEPARATED'"};
public static string[] Names_E_type_kind = new string[]{"'RTTI_BOOL'", "'RTTI_BYTE'", "'RTTI_INT'", "'RTTI_REAL'", "'RTTI_STR'", "'RTTI_ENUM'", "'RTTI_RECORD'", "'RTTI_OBJECT'", "'RTTI_STRUCTURE'"};
public static string[] Names_E_kind_info = new string[]{"'TYPE_INDEX'", "'IS_ARRAY'", "'IS_FIXED'", "'IS_PUBLIC'", "'SIZE_ARRAY'"};
//DATA : FixAStr at 0
public static FixAStr DATA = new FixAStr(new string[]{""});
public C_RTTI Write
{
    get => (C_RTTI)write;
    set => write = value;
}
/// <summary>
/// Unlike the nested structures, the hard link starts at count 0 here, and Do.This_obj is bound to
/// the weak link's object before the (empty) field initializers run.
/// </summary>
public static Ref_obj New()
{
    C_RTTI Result = new C_RTTI();
    Result.hard_link = new Ref_obj(Result, 0);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link;
}
public static void Do_init_fields_simple(C_RTTI Result)
{
}
public static void Do_init_fields_not_simple(C_RTTI Result)
{
}
/// <summary>
/// The hard link starts at count 2 here, against 0 in New.
/// </summary>
public static Ref_obj New_nofields()
{
    C_RTTI Result = new C_RTTI();
    Result.hard_link = new Ref_obj(Result, 2);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link;
}
public static Ref_obj New_owned(Ref_obj owner)
{
    Ref_obj Result = New();
    Result.Obj.Owned_by(owner);
    return Result;
}
/// <summary>
/// Must run before NONE_obj_instance is used. Besides the count, flag and write redirection shared
/// with the nested structures, the NONE and dummy instances get a Noneclass_C_RTTI in place of
/// their method holder.
/// </summary>
public static void init_class_C_RTTI()
{
    NoneObj_C_RTTI = (C_RTTI)New_nofields().Obj;
    NoneObj_C_RTTI.hard_link.Count = -1;
    NoneObj_C_RTTI.Is_NONE_object = true;
    DummyObj_C_RTTI = (C_RTTI)New_nofields().Obj;
    NoneObj_C_RTTI.write = DummyObj_C_RTTI;
    NoneObj_C_RTTI.DO = new Noneclass_C_RTTI(NoneObj_C_RTTI);
    DummyObj_C_RTTI.DO = new Noneclass_C_RTTI(DummyObj_C_RTTI);
}
public override AL4_object NONE_base_obj()
{
    return null;
}
public override Ref_obj NONE_obj_instance()
{
    return NoneObj_C_RTTI.hard_link;
}
public static C_RTTI NoneObj_C_RTTI;
public static C_RTTI DummyObj_C_RTTI;
public Methods_C_RTTI Do
{
    get => (Methods_C_RTTI)DO;
}
/// <summary>
/// Each instance gets its own Methods_C_RTTI bound to it; New and New_nofields later set its
/// This_obj.
/// </summary>
public C_RTTI()
{
    DO = new Methods_C_RTTI(this);
}

/// <summary>
/// Returns a fresh St_type whose f_Index is X_Obj's native type index. The structure made in the
/// declaration is replaced by a second New before the index is written through write.
/// </summary>
public static Ref_obj M_Info_object_type(Ref_obj X_Obj)
{
    Ref_obj V_Result = C_RTTI.St_type.New();

        AL4_object.Object_assign_hard(ref V_Result, C_RTTI.St_type.New().Obj);
        ((C_RTTI.St_type)V_Result.Obj.write).f_Index = C_NATIVE_RTTI.M_RTTI_object_type(X_Obj);
    
        return V_Result;
}

/// <summary>
/// Walks the base-class chain of X_Desc and reports whether any step has X_B's type index. Equal
/// indices match at the first step, so a type counts as its own descendant. Example: X_Desc 10 with
/// base 7, X_B 7: pass one compares 10 with 7, steps to 7, and pass two returns true.
/// </summary>
public static bool M_Info_type_is_descandant(Ref_obj X_Desc, Ref_obj X_B)
{
    bool V_Result = false;
    Ref_obj V_T = C_RTTI.St_type.New();
    
        long V_I = (long)0;
    try
    {
        // Works on a clone so that stepping to base classes never alters the caller's X_Desc
        // structure.
        AL4_object.Object_assign_hard(ref V_T, ((Structure_any)X_Desc.Obj).Clone().Obj);
        V_T.Ref_dec_hard();
        long CR_min = (long)0;
        // The walk is capped at count_classes + 1 passes, so it ends even if the chain never
        // produces a negative index.
        long CR_max = M_Info_count_classes();
        CR_max = CR_max + 1;
        V_I = CR_min;
        for(; V_I<CR_max; V_I++)
        {
            // A negative index ends the chain with false.
            if(((C_RTTI.St_type)V_T.Obj).f_Index < 0)
            {
                return V_Result;
            }
            if(((C_RTTI.St_type)V_T.Obj).f_Index == ((C_RTTI.St_type)X_B.Obj).f_Index)
            {
                V_Result = true;
                return V_Result;
            }
            // M_Info_base_class returns index 0, not a negative one, when the current type is not
            // an object kind, so the walk then continues from type 0.
            AL4_object.Object_assign_hard(ref V_T, M_Info_base_class(V_T).Obj);
            V_T.Ref_dec_hard();
        }
        return V_Result;
    }
    finally
    {
    V_T.Discard_struct();
    }
}

public static long M_Info_count_classes()
{
    long V_Result = (long)0;

        V_Result = C_NATIVE_RTTI.M_RTTI_count_classes();
    
        return V_Result;
}

/// <summary>
/// For a negative index or a non-object kind the result is a fresh St_type whose f_Index is 0 from
/// New. Otherwise its f_Index is the native base-class index of X_Class.
/// </summary>
public static Ref_obj M_Info_base_class(Ref_obj X_Class)
{
    Ref_obj V_Result = C_RTTI.St_type.New();
    
        if(((C_RTTI.St_type)X_Class.Obj).f_Index < 0)
        {
            return V_Result;
        }
        if(M_Info_type_kind(X_Class) != RTTI_OBJECT)
        {
            return V_Result;
        }
        AL4_object.Object_assign_hard(ref V_Result, C_RTTI.St_type.New().Obj);
        ((C_RTTI.St_type)V_Result.Obj.write).f_Index = C_NATIVE_RTTI.M_RTTI_base_class(((C_RTTI.St_type)X_Class.Obj).f_Index);
    
        return V_Result;
}

/// <summary>
/// X_Flags is passed through unchanged; M_Info_set_bool passes 0 and compares the result with
/// "BOOL".
/// </summary>
public static string M_Info_type_name(Ref_obj X_Type, byte X_Flags)
{
    string V_Result = "";

        V_Result = C_NATIVE_RTTI.M_RTTI_type_name(((C_RTTI.St_type)X_Type.Obj).f_Index, X_Flags);
    
        return V_Result;
}

/// <summary>
/// Returns one of the RTTI_* kind constants for the given type index.
/// </summary>
public static byte M_Info_type_kind(Ref_obj X_Type)
{
    byte V_Result = (byte)0;

        V_Result = C_NATIVE_RTTI.M_RTTI_type_kind(((C_RTTI.St_type)X_Type.Obj).f_Index);
    
        return V_Result;
}

/// <summary>
/// Fills X_Record with one independent St_type per record type index the native layer lists for
/// X_Class. V_R is reused on each pass, and a Clone of it is what gets added.
/// </summary>
public static void M_Info_class_records(Ref_obj X_Class, ArrayObjHard X_Record)
{
            DynAInt V_Record = new DynAInt();
    long V_Index = (long)0;
    Ref_obj V_R = C_RTTI.St_type.New();
    
    
    try
    {
    try
    {
        // X_Record is cleared first, so it holds only this call's results.
        X_Record.Clear();
        // The range 0 to int.MaxValue empties the list whatever its length.
        V_Record.Delete_range((long)0, (long)2147483647);
        C_NATIVE_RTTI.M_RTTI_class_records(((C_RTTI.St_type)X_Class.Obj).f_Index, V_Record);
        for(int CR_cnt = V_Record.Count, CR_ctr = 0; CR_ctr<CR_cnt; CR_ctr++)
        {
            V_Index = V_Record.get_int(CR_ctr);
            AL4_object.Object_assign_hard(ref V_R, C_RTTI.St_type.New().Obj);
            ((C_RTTI.St_type)V_R.Obj.write).f_Index = V_Index;
            X_Record.Add(((Structure_any)V_R.Obj).Clone());
        }
    }
    catch(OutOfMemoryException _saveException_)
    {
        AL4_system.Any_exception(_saveException_);
        if(AL4_system.Recursion_counter > 1)
            throw;
    }
    }
    finally
    {
        V_Record.Clear();
            V_R.Discard_struct();
    }
}

/// <summary>
/// Same pattern as M_Info_class_records, but for the enum types that the native layer lists for
/// X_Class: the output is cleared first, each entry is a clone, and out-of-memory is handled the
/// same way.
/// </summary>
public static void M_Info_class_enums(Ref_obj X_Class, ArrayObjHard X_Enum)
{
            DynAInt V_Enums = new DynAInt();
    long V_Index = (long)0;
    Ref_obj V_E = C_RTTI.St_type.New();
    
    
    try
    {
    try
    {
        X_Enum.Clear();
        V_Enums.Delete_range((long)0, (long)2147483647);
        C_NATIVE_RTTI.M_RTTI_class_enums(((C_RTTI.St_type)X_Class.Obj).f_Index, V_Enums);
        for(int CR_cnt = V_Enums.Count, CR_ctr = 0; CR_ctr<CR_cnt; CR_ctr++)
        {
            V_Index = V_Enums.get_int(CR_ctr);
            AL4_object.Object_assign_hard(ref V_E, C_RTTI.St_type.New().Obj);
            ((C_RTTI.St_type)V_E.Obj.write).f_Index = V_Index;
            X_Enum.Add(((Structure_any)V_E.Obj).Clone());
        }
    }
    catch(OutOfMemoryException _saveException_)
    {
        AL4_system.Any_exception(_saveException_);
        if(AL4_system.Recursion_counter > 1)
            throw;
    }
    }
    finally
    {
        V_Enums.Clear();
            V_E.Discard_struct();
    }
}

/// <summary>
/// Name of item X_Index of the enum whose type index X_Enum carries; M_Info_get_str uses the same
/// native call for enum fields.
/// </summary>
public static string M_Info_enum_item(Ref_obj X_Enum, long X_Index)
{
    string V_Result = "";

        V_Result = C_NATIVE_RTTI.M_RTTI_enum_item(((C_RTTI.St_type)X_Enum.Obj).f_Index, X_Index);
    
        return V_Result;
}

/// <summary>
/// Number of items in the enum type X_Enum names.
/// </summary>
public static long M_Info_enum_count(Ref_obj X_Enum)
{
    long V_Result = (long)0;

        V_Result = C_NATIVE_RTTI.M_RTTI_enum_count(((C_RTTI.St_type)X_Enum.Obj).f_Index);
    
        return V_Result;
}

/// <summary>
/// Field count reported for X_Obj's own type, as C_RTTI does through RTTI_object_field_count.
/// </summary>
public static long M_Info_object_field_count(Ref_obj X_Obj)
{
    long V_Result = (long)0;

        V_Result = C_NATIVE_RTTI.M_RTTI_object_field_count(X_Obj);
    
        return V_Result;
}

/// <summary>
/// An empty string here marks an index that names no field, which the setters rely on.
/// </summary>
public static string M_Info_object_field_name(Ref_obj X_Obj, long X_Index)
{
    string V_Result = "";

        V_Result = C_NATIVE_RTTI.M_RTTI_object_field_name(X_Obj, X_Index);
    
        return V_Result;
}

public static void M_Info_object_field_info(Ref_obj X_Obj, Ref_obj X_F)
{
}

/// <summary>
/// X_What is one of the RTTI_* selectors. With RTTI_type_kind_index the result is a type index,
/// which the setters wrap in an St_type before asking for its kind.
/// </summary>
public static long M_Info_object_field(Ref_obj X_Obj, long X_F, byte X_What)
{
    long V_Result = (long)0;

        V_Result = C_NATIVE_RTTI.M_RTTI_info_field(X_Obj, X_F, X_What);
    
        return V_Result;
}

/// <summary>
/// Inserts at element f_Item_index of array field f_Index.
/// </summary>
public static void M_Object_field_array_insert(Ref_obj X_Obj, Ref_obj X_F)
{
        C_NATIVE_RTTI.M_RTTI_object_field_array_insert(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, ((C_RTTI.St_field_index)X_F.Obj).f_Item_index);
}

/// <summary>
/// Removes X_Count elements starting at f_Item_index of field f_Index.
/// </summary>
public static void M_Object_field_array_delete(Ref_obj X_Obj, Ref_obj X_F, long X_Count)
{
        C_NATIVE_RTTI.M_RTTI_object_field_array_delete(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, ((C_RTTI.St_field_index)X_F.Obj).f_Item_index, X_Count);
}

/// <summary>
/// Uses only the field index; f_Item_index is ignored.
/// </summary>
public static void M_Object_field_array_allocate(Ref_obj X_Obj, Ref_obj X_F, long X_Count)
{
        C_NATIVE_RTTI.M_RTTI_object_field_array_allocate(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, X_Count);
}

/// <summary>
/// The remove and find helpers take the raw field index as a long rather than an St_field_index,
/// and pass the value through to the native layer unchanged.
/// </summary>
public static void M_Object_field_bool_array_remove(Ref_obj X_Obj, long X_F, bool X_Value)
{
        C_NATIVE_RTTI.M_RTTI_object_field_bool_array_remove(X_Obj, X_F, X_Value);
}

public static void M_Object_field_byte_array_remove(Ref_obj X_Obj, long X_F, byte X_Value)
{
        C_NATIVE_RTTI.M_RTTI_object_field_byte_array_remove(X_Obj, X_F, X_Value);
}

public static void M_Object_field_int_array_remove(Ref_obj X_Obj, long X_F, long X_Value)
{
        C_NATIVE_RTTI.M_RTTI_object_field_int_array_remove(X_Obj, X_F, X_Value);
}

public static void M_Object_field_str_array_remove(Ref_obj X_Obj, long X_F, string X_Value)
{
        C_NATIVE_RTTI.M_RTTI_object_field_str_array_remove(X_Obj, X_F, X_Value);
}

public static void M_Object_field_obj_array_remove(Ref_obj X_Obj, long X_F, Ref_obj X_Value)
{
        C_NATIVE_RTTI.M_RTTI_object_field_obj_array_remove(X_Obj, X_F, X_Value);
}

/// <summary>
/// Reads without checking the field's kind, unlike M_Info_get_str and M_Info_get_object.
/// </summary>
public static bool M_Info_get_bool(Ref_obj X_Obj, Ref_obj X_F)
{
    bool V_Result = false;

        V_Result = C_NATIVE_RTTI.M_RTTI_get_bool(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, ((C_RTTI.St_field_index)X_F.Obj).f_Item_index);
    
        return V_Result;
}

public static byte M_Info_get_byte(Ref_obj X_Obj, Ref_obj X_F)
{
    byte V_Result = (byte)0;

        V_Result = C_NATIVE_RTTI.M_RTTI_get_byte(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, ((C_RTTI.St_field_index)X_F.Obj).f_Item_index);
    
        return V_Result;
}

public static long M_Info_get_int(Ref_obj X_Obj, Ref_obj X_F)
{
    long V_Result = (long)0;

        V_Result = C_NATIVE_RTTI.M_RTTI_get_int(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, ((C_RTTI.St_field_index)X_F.Obj).f_Item_index);
    
        return V_Result;
}

public static double M_Info_get_real(Ref_obj X_Obj, Ref_obj X_F)
{
    double V_Result = (double)0;

        V_Result = C_NATIVE_RTTI.M_RTTI_get_real(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, ((C_RTTI.St_field_index)X_F.Obj).f_Item_index);
    
        return V_Result;
}

/// <summary>
/// Converts the field's value to text by its kind. Booleans give "TRUE" or "FALSE", a byte or int
/// of 42 goes through Str as 42.0, a real goes through Str as is, and an enum's stored number is
/// mapped to its item name. Record, object and structure fields leave the result empty.
/// </summary>
public static string M_Info_get_str(Ref_obj X_Obj, Ref_obj X_F)
{
    string V_Result = "";
    
    long V_Type = (long)0;
        // The selector yields a type index, which M_RTTI_type_kind then turns into a kind.
        V_Type = M_Info_object_field(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, C_RTTI.RTTI_type_kind_index);
        switch(C_NATIVE_RTTI.M_RTTI_type_kind(V_Type))
        {
        case C_RTTI.RTTI_STR:
            V_Result = C_NATIVE_RTTI.M_RTTI_get_str(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, ((C_RTTI.St_field_index)X_F.Obj).f_Item_index);
        break;
        case C_RTTI.RTTI_BOOL:
            if(C_NATIVE_RTTI.M_RTTI_get_bool(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, ((C_RTTI.St_field_index)X_F.Obj).f_Item_index))
            {
                V_Result = "TRUE";
            }
            else
            {
                V_Result = "FALSE";
            }
        break;
        case C_RTTI.RTTI_BYTE:
        case C_RTTI.RTTI_INT:
            V_Result = AL4_system.Str((double)C_NATIVE_RTTI.M_RTTI_get_int(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, ((C_RTTI.St_field_index)X_F.Obj).f_Item_index));
        break;
        case C_RTTI.RTTI_REAL:
            V_Result = AL4_system.Str(C_NATIVE_RTTI.M_RTTI_get_real(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, ((C_RTTI.St_field_index)X_F.Obj).f_Item_index));
        break;
        case C_RTTI.RTTI_ENUM:
            // V_Type is the enum's type index, so the stored number is looked up among that enum's
            // items.
            V_Result = C_NATIVE_RTTI.M_RTTI_enum_item(V_Type, C_NATIVE_RTTI.M_RTTI_get_int(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, ((C_RTTI.St_field_index)X_F.Obj).f_Item_index));
        break;
        case C_RTTI.RTTI_RECORD:
        break;
        case C_RTTI.RTTI_OBJECT:
        break;
        case C_RTTI.RTTI_STRUCTURE:
        break;
        }
    
        return V_Result;
}

public static void M_Info_set_simple()
{
}

/// <summary>
/// Returns false without writing when the field index names no field, or when the field's type name
/// is not "BOOL". Otherwise it returns the native setter's result.
/// </summary>
public static bool M_Info_set_bool(Ref_obj X_Obj, Ref_obj X_F, bool X_Value)
{
    bool V_return = false;
    
        long V_Type = (long)0;
    Ref_obj V_Type_flag = C_RTTI.St_type.New();
    
    try
    {
        if("".Equals(M_Info_object_field_name(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index)))
        {
            return V_return;
        }
        V_Type = M_Info_object_field(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, C_RTTI.RTTI_type_kind_index);
        AL4_object.Object_assign_hard(ref V_Type_flag, C_RTTI.St_type.New().Obj);
        ((C_RTTI.St_type)V_Type_flag.Obj.write).f_Index = V_Type;
        // This setter checks the type name with flags 0 rather than the kind constant.
        if(!"BOOL".Equals(M_Info_type_name(V_Type_flag, (byte)0)))
        {
            return V_return;
        }
        V_return = C_NATIVE_RTTI.M_RTTI_set_bool(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, X_Value, ((C_RTTI.St_field_index)X_F.Obj).f_Item_index);
    
        return V_return;
    }
    finally
    {
    V_Type_flag.Discard_struct();
    }
}

/// <summary>
/// Byte and enum fields take the byte directly, and an int field takes it widened through the int
/// setter. Every other kind leaves the result false.
/// </summary>
public static bool M_Info_set_byte(Ref_obj X_Obj, Ref_obj X_F, byte X_Value)
{
    bool V_return = false;
    
        long V_Type = (long)0;
    Ref_obj V_Type_flag = C_RTTI.St_type.New();
    
    try
    {
        if("".Equals(M_Info_object_field_name(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index)))
        {
            return V_return;
        }
        V_Type = M_Info_object_field(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, C_RTTI.RTTI_type_kind_index);
        AL4_object.Object_assign_hard(ref V_Type_flag, C_RTTI.St_type.New().Obj);
        ((C_RTTI.St_type)V_Type_flag.Obj.write).f_Index = V_Type;
        switch(M_Info_type_kind(V_Type_flag))
        {
        case C_RTTI.RTTI_BYTE:
        case C_RTTI.RTTI_ENUM:
            V_return = C_NATIVE_RTTI.M_RTTI_set_byte(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, X_Value, ((C_RTTI.St_field_index)X_F.Obj).f_Item_index);
        break;
        case C_RTTI.RTTI_INT:
            V_return = C_NATIVE_RTTI.M_RTTI_set_int(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, X_Value, ((C_RTTI.St_field_index)X_F.Obj).f_Item_index);
        break;
        case C_RTTI.RTTI_BOOL:
        break;
        case C_RTTI.RTTI_RECORD:
        break;
        case C_RTTI.RTTI_OBJECT:
        break;
        case C_RTTI.RTTI_STRUCTURE:
        break;
        }
    
        return V_return;
    }
    finally
    {
    V_Type_flag.Discard_struct();
    }
}

/// <summary>
/// For byte and enum fields the value is cast to byte, which keeps only the low 8 bits: 300 is
/// stored as 44 and -1 as 255. Int fields take the full value.
/// </summary>
public static bool M_Info_set_int(Ref_obj X_Obj, Ref_obj X_F, long X_Value)
{
    bool V_return = false;
    
        long V_Type = (long)0;
    Ref_obj V_Type_flag = C_RTTI.St_type.New();
    
    try
    {
        if("".Equals(M_Info_object_field_name(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index)))
        {
            return V_return;
        }
        V_Type = M_Info_object_field(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, C_RTTI.RTTI_type_kind_index);
        AL4_object.Object_assign_hard(ref V_Type_flag, C_RTTI.St_type.New().Obj);
        ((C_RTTI.St_type)V_Type_flag.Obj.write).f_Index = V_Type;
        switch(M_Info_type_kind(V_Type_flag))
        {
        case C_RTTI.RTTI_BYTE:
        case C_RTTI.RTTI_ENUM:
            V_return = C_NATIVE_RTTI.M_RTTI_set_byte(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, (byte)X_Value, ((C_RTTI.St_field_index)X_F.Obj).f_Item_index);
        break;
        case C_RTTI.RTTI_INT:
            V_return = C_NATIVE_RTTI.M_RTTI_set_int(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, X_Value, ((C_RTTI.St_field_index)X_F.Obj).f_Item_index);
        break;
        case C_RTTI.RTTI_BOOL:
        break;
        case C_RTTI.RTTI_RECORD:
        break;
        case C_RTTI.RTTI_OBJECT:
        break;
        case C_RTTI.RTTI_STRUCTURE:
        break;
        }
    
        return V_return;
    }
    finally
    {
    V_Type_flag.Discard_struct();
    }
}

/// <summary>
/// Writes only when the field's kind is RTTI_REAL; an empty field name or any other kind returns
/// false.
/// </summary>
public static bool M_Info_set_real(Ref_obj X_Obj, Ref_obj X_F, double X_Value)
{
    bool V_return = false;
    
        long V_Type = (long)0;
    Ref_obj V_Type_flag = C_RTTI.St_type.New();
    
    try
    {
        if("".Equals(M_Info_object_field_name(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index)))
        {
            return V_return;
        }
        V_Type = M_Info_object_field(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, C_RTTI.RTTI_type_kind_index);
        AL4_object.Object_assign_hard(ref V_Type_flag, C_RTTI.St_type.New().Obj);
        ((C_RTTI.St_type)V_Type_flag.Obj.write).f_Index = V_Type;
        if(M_Info_type_kind(V_Type_flag) != C_RTTI.RTTI_REAL)
        {
            return V_return;
        }
        V_return = C_NATIVE_RTTI.M_RTTI_set_real(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, X_Value, ((C_RTTI.St_field_index)X_F.Obj).f_Item_index);
    
        return V_return;
    }
    finally
    {
    V_Type_flag.Discard_struct();
    }
}

/// <summary>
/// Writes only when the field's kind is RTTI_STR; an empty field name or any other kind returns
/// false.
/// </summary>
public static bool M_Info_set_str(Ref_obj X_Obj, Ref_obj X_F, string X_Value)
{
    bool V_return = false;
    
        long V_Type = (long)0;
    Ref_obj V_Type_flag = C_RTTI.St_type.New();
    
    try
    {
        if("".Equals(M_Info_object_field_name(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index)))
        {
            return V_return;
        }
        V_Type = M_Info_object_field(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, C_RTTI.RTTI_type_kind_index);
        AL4_object.Object_assign_hard(ref V_Type_flag, C_RTTI.St_type.New().Obj);
        ((C_RTTI.St_type)V_Type_flag.Obj.write).f_Index = V_Type;
        if(M_Info_type_kind(V_Type_flag) != C_RTTI.RTTI_STR)
        {
            return V_return;
        }
        V_return = C_NATIVE_RTTI.M_RTTI_set_str(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, X_Value, ((C_RTTI.St_field_index)X_F.Obj).f_Item_index);
    
        return V_return;
    }
    finally
    {
    V_Type_flag.Discard_struct();
    }
}

/// <summary>
/// Yields the shared NONE object's hard link unless the field's kind is RTTI_OBJECT.
/// </summary>
public static Ref_obj M_Info_get_object(Ref_obj X_Obj, Ref_obj X_F)
{
    Ref_obj V_Result = AL4_object.NoneObj_AL4_object.hard_link;
    
        long V_Type = (long)0;
        V_Type = M_Info_object_field(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, C_RTTI.RTTI_type_kind_index);
        if(C_NATIVE_RTTI.M_RTTI_type_kind(V_Type) == C_RTTI.RTTI_OBJECT)
        {
            AL4_object.Object_assign_hard(ref V_Result, C_NATIVE_RTTI.M_RTTI_get_object(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, ((C_RTTI.St_field_index)X_F.Obj).f_Item_index).Obj);
            V_Result.Ref_dec_hard();
        }
    
        return V_Result;
}

/// <summary>
/// Writes X_Value only if its runtime type equals the field's declared type or descends from it, as
/// decided by M_Info_type_is_descandant.
/// </summary>
public static bool M_Info_set_object(Ref_obj X_Obj, Ref_obj X_F, Ref_obj X_Value)
{
    bool V_return = false;
    
        long V_Type_object = (long)0;
    Ref_obj V_Real_object = C_RTTI.St_type.New();
    Ref_obj V_Type_flag = C_RTTI.St_type.New();
    
    try
    {
        if("".Equals(M_Info_object_field_name(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index)))
        {
            return V_return;
        }
        V_Type_object = M_Info_object_field(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, C_RTTI.RTTI_type_kind_index);
        // The value's actual type index is taken from the object itself, not from the field.
        AL4_object.Object_assign_hard(ref V_Real_object, M_Info_object_type(X_Value).Obj);
        V_Real_object.Ref_dec_hard();
        AL4_object.Object_assign_hard(ref V_Type_flag, C_RTTI.St_type.New().Obj);
        ((C_RTTI.St_type)V_Type_flag.Obj.write).f_Index = V_Type_object;
        if(!M_Info_type_is_descandant(V_Real_object, V_Type_flag))
        {
            return V_return;
        }
        V_return = C_NATIVE_RTTI.M_RTTI_set_object(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, X_Value, ((C_RTTI.St_field_index)X_F.Obj).f_Item_index);
    
        return V_return;
    }
    finally
    {
    V_Real_object.Discard_struct();
    V_Type_flag.Discard_struct();
    }
}

/// <summary>
/// Reads through the object getter, but only when the field's kind is RTTI_RECORD; any other kind
/// gives the NONE object's hard link.
/// </summary>
public static Ref_obj M_Info_get_record(Ref_obj X_Obj, Ref_obj X_F)
{
    Ref_obj V_Result = AL4_object.NoneObj_AL4_object.hard_link;
    
        long V_Type = (long)0;
        V_Type = M_Info_object_field(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, C_RTTI.RTTI_type_kind_index);
        if(C_NATIVE_RTTI.M_RTTI_type_kind(V_Type) != C_RTTI.RTTI_RECORD)
        {
            return V_Result;
        }
        AL4_object.Object_assign_hard(ref V_Result, C_NATIVE_RTTI.M_RTTI_get_object(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, ((C_RTTI.St_field_index)X_F.Obj).f_Item_index).Obj);
        V_Result.Ref_dec_hard();
    
        return V_Result;
}

/// <summary>
/// Checks only that the index names a field, with no kind check, before writing through the native
/// object setter.
/// </summary>
public static bool M_Info_set_record(Ref_obj X_Obj, Ref_obj X_F, Ref_obj X_Value)
{
    bool V_return = false;
    
        if("".Equals(M_Info_object_field_name(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index)))
        {
            return V_return;
        }
        V_return = C_NATIVE_RTTI.M_RTTI_set_object(X_Obj, ((C_RTTI.St_field_index)X_F.Obj).f_Index, X_Value, ((C_RTTI.St_field_index)X_F.Obj).f_Item_index);
    
        return V_return;
}

/// <summary>
/// Searches array field X_F for X_Value and returns the native layer's result unchanged; the byte,
/// int, string and object variants below work the same way for their value types.
/// </summary>
public static long M_Info_find_item_bool(Ref_obj X_Obj, long X_F, bool X_Value)
{
    long V_return = (long)0;

        V_return = C_NATIVE_RTTI.M_RTTI_object_field_bool_array_find(X_Obj, X_F, X_Value);
    
        return V_return;
}

public static long M_Info_find_item_byte(Ref_obj X_Obj, long X_F, byte X_Value)
{
    long V_return = (long)0;

        V_return = C_NATIVE_RTTI.M_RTTI_object_field_byte_array_find(X_Obj, X_F, X_Value);
    
        return V_return;
}

public static long M_Info_find_item_int(Ref_obj X_Obj, long X_F, long X_Value)
{
    long V_return = (long)0;

        V_return = C_NATIVE_RTTI.M_RTTI_object_field_int_array_find(X_Obj, X_F, X_Value);
    
        return V_return;
}

public static long M_Info_find_item_str(Ref_obj X_Obj, long X_F, string X_Value)
{
    long V_return = (long)0;

        V_return = C_NATIVE_RTTI.M_RTTI_object_field_str_array_find(X_Obj, X_F, X_Value);
    
        return V_return;
}

public static long M_Info_find_item_obj(Ref_obj X_Obj, long X_F, Ref_obj X_Value)
{
    long V_return = (long)0;

        V_return = C_NATIVE_RTTI.M_RTTI_object_field_obj_array_find(X_Obj, X_F, X_Value);
    
        return V_return;
}
}
}
