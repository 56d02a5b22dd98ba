/*
 * Defines an in-memory stream class that lets a runtime read and write its fields by index, and a
 * do-nothing method set for its placeholder instances. Indices 0 to 5 of the field accessors cover
 * fields inherited from C_Stream, and 6 to 10 cover this class's own. New builds a live object: it
 * creates the hard and weak links, points Write at the object itself, binds the method object,
 * then fills in fields. init_class_C_Memory_stream must run before M_New_memory_stream, because
 * the latter starts from NoneObj_C_Memory_stream.hard_link. The NONE and dummy instances get
 * Noneclass_C_Memory_stream as their method object, so stream calls on them have no effect.
 */
#pragma warning disable 0109
#pragma warning disable 0168
using System.Runtime.CompilerServices;
namespace AL4_project
{
public class C_Memory_stream : C_Stream
{
	public static int First_localize_item_C_Memory_stream;
	public AL4.DynAObjHard F_frag;
	public long F_curr;
	public long F_capacity;
	public bool F_Auto_capacity;
	public override int RTTI_object_type() { return 75; }
	/// <summary>
	/// The count of 11 matches the indices 0 to 10 handled by the name, info, get and set switches
	/// below.
	/// </summary>
	public override int RTTI_object_field_count()
	{
		return 11;
	}
	/// <summary>
	/// Indices 5 and 10 both report the name DATA, and their info entries both read the static DATA
	/// array.
	/// </summary>
	public override string RTTI_object_field_name( int index )
	{
		switch( index )
		{
			case 0: return "is_closed_stream";
			case 1: return "Encoding";
			case 2: return "Disable_auto_detect";
			case 3: return "line_buf";
			case 4: return "size_line_buf";
			case 5: return "DATA";
			case 6: return "frag";
			case 7: return "curr";
			case 8: return "capacity";
			case 9: return "Auto_capacity";
			case 10: return "DATA";
			default:  return "";
		}
	}
	/// <summary>
	/// For each field index, What selects one of five integer facts (0 to 4). What 4 gives the
	/// element count for array-like fields. Any unknown index or What falls through to return 0.
	/// </summary>
	public override int RTTI_object_info_field( int index, int What )
	{
		switch( index )
		{
		case 0: switch( What )
		{
			case 0: return 117;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
		}
		break;

		case 1: switch( What )
		{
			case 0: return 168;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
		}
		break;

		case 2: switch( What )
		{
			case 0: return 117;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
		}
		break;

		case 3: switch( What )
		{
			case 0: return 5;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
		}
		break;

		case 4: switch( What )
		{
			case 0: return 3;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
		}
		break;

		case 5: switch( What )
		{
			case 0: return 5;
			case 1: return 1;
			case 2: return 1;
			case 3: return 1;
			case 4: return DATA.Count;
		}
		break;

		case 6: switch( What )
		{
			case 0: return 75;
			case 1: return 1;
			case 2: return 0;
			case 3: return 0;
			// F_frag is assigned only in Do_init_fields_not_simple, so objects built by
			// New_nofields do not have it set.
			case 4: return F_frag.Count;
		}
		break;

		case 7: switch( What )
		{
			case 0: return 3;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
		}
		break;

		case 8: switch( What )
		{
			case 0: return 3;
			case 1: return 0;
			case 2: return 0;
			case 3: return 0;
			case 4: return 0;
		}
		break;

		case 9: switch( What )
		{
			case 0: return 117;
			case 1: return 0;
			case 2: return 0;
			case 3: return 1;
			case 4: return 0;
		}
		break;

		case 10: switch( What )
		{
			case 0: return 5;
			case 1: return 1;
			case 2: return 1;
			case 3: return 1;
			case 4: return DATA.Count;
		}
		break;
		}
		return 0;
	}
	/// <summary>
	/// Only index 3 returns stored text (F_line_buf). Every other index, including unknown ones,
	/// returns an empty string.
	/// </summary>
	public override string RTTI_object_get_string( int index, int Index_in_array )
	{
		switch( index )
		{
		case 0 : return "";
		case 1 : return "";
		case 2 : return "";
		case 3 : return F_line_buf;
		case 4 : return "";
		case 5 : return "";
		case 6 : return "";
		case 7 : return "";
		case 8 : return "";
		case 9 : return "";
		case 10 : return "";
		default: return "";
		}
	}
	/// <summary>
	/// The result is true only where a bool field was actually written (indices 0, 2 and 9), so a
	/// caller can tell whether the index holds a bool. Index_in_array is not used.
	/// </summary>
	public override bool RTTI_object_set_bool( int index, bool Value, int Index_in_array )
	{
		switch( index )
		{
		case 0 : F_is_closed_stream = Value;
			return true;
		case 1 : return false;
		case 2 : F_Disable_auto_detect = Value;
			return true;
		case 3 : return false;
		case 4 : return false;
		case 5 : return false;
		case 6 : return false;
		case 7 : return false;
		case 8 : return false;
		case 9 : F_Auto_capacity = Value;
			return true;
		case 10 : return false;
		default: return false;
		}
	}
	/// <summary>
	/// The Encoding value is narrowed to byte by an unchecked cast, so a Value of 300 is stored as
	/// 44. Curr and capacity are stored unchanged.
	/// </summary>
	public override bool RTTI_object_set_int( int index, long Value, int Index_in_array )
	{
		switch( index )
		{
		case 0 : return false;
		case 1 : F_Encoding = (byte)Value;
			return true;
		case 2 : return false;
		case 3 : return false;
		case 4 : F_size_line_buf = Value;
			return true;
		case 5 : return false;
		case 6 : return false;
		case 7 : F_curr = Value;
			return true;
		case 8 : F_capacity = Value;
			return true;
		case 9 : return false;
		case 10 : return false;
		default: return false;
		}
	}
	/// <summary>
	/// No field of this class is real-valued, so every index returns false.
	/// </summary>
	public override bool RTTI_object_set_real( int index, double Value, int Index_in_array )
	{
		switch( index )
		{
		case 0 : return false;
		case 1 : return false;
		case 2 : return false;
		case 3 : return false;
		case 4 : return false;
		case 5 : return false;
		case 6 : return false;
		case 7 : return false;
		case 8 : return false;
		case 9 : return false;
		case 10 : return false;
		default: return false;
		}
	}
	/// <summary>
	/// Only index 3 (line_buf) accepts a string.
	/// </summary>
	public override bool RTTI_object_set_string( int index, string Value, int Index_in_array )
	{
		switch( index )
		{
		case 0 : return false;
		case 1 : return false;
		case 2 : return false;
		case 3 : F_line_buf = Value;
			return true;
		case 4 : return false;
		case 5 : return false;
		case 6 : return false;
		case 7 : return false;
		case 8 : return false;
		case 9 : return false;
		case 10 : return false;
		}
		return false;
	}
	/// <summary>
	/// Exposes the inherited write field typed as this class. New sets it to the object itself,
	/// while the NONE instance points it at the dummy instance.
	/// </summary>
	public C_Memory_stream Write { get { return (C_Memory_stream)write; } set { write = value; } }
	/// <summary>
	/// The links are created before Do.This_obj is set, because that assignment reads
	/// weak_link.Obj. Fields are initialised last, and the caller receives the hard link.
	/// </summary>
	public static AL4.Ref_obj New()
	{
		C_Memory_stream Result_ =new C_Memory_stream();
		Result_.hard_link=new AL4.Ref_obj(Result_, 0);
		Result_.weak_link=new AL4.Ref_obj(Result_, 1);
		Result_.Write = Result_;
		Result_.Do.This_obj = Result_.weak_link.Obj;
		Do_init_fields_simple(Result_);
		Do_init_fields_not_simple(Result_);
		return Result_.hard_link;
	}
	/// <summary>
	/// The defaults are a line buffer size of 4096, a position of 0, a capacity of 4096 with
	/// automatic capacity on, an open stream and encoding 0.
	/// </summary>
	public static void Do_init_fields_simple( C_Memory_stream Result )
	{
		Result.F_is_closed_stream = false;
		Result.F_Encoding = 0;
		Result.F_Disable_auto_detect = false;
		Result.F_line_buf = "";
		Result.F_size_line_buf = AL4.Tools.Css.Value_4096_int64;
		Result.F_curr = AL4.Tools.Css.Value_0_int64;
		Result.F_capacity = AL4.Tools.Css.Value_4096_int64;
		Result.F_Auto_capacity = true;
	}
	public static void Do_init_fields_not_simple( C_Memory_stream Result )
	{
		// Uses the NONE object of C_Memory_stream_contig, so that class must be initialised before
		// any stream is created with New.
		Result.F_frag = new AL4.DynAObjHard(C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link);
	}
	/// <summary>
	/// Skips all field initialisation and gives the hard link kind 2 instead of 0.
	/// init_class_C_Memory_stream uses it to build the NONE and dummy instances.
	/// </summary>
	public static AL4.Ref_obj New_nofields()
	{
		C_Memory_stream Result_ =new C_Memory_stream();
		Result_.hard_link=new AL4.Ref_obj(Result_, 2); /*NONE object-keeper*/
		Result_.weak_link=new AL4.Ref_obj(Result_, 1);
		Result_.Write = Result_;
		Result_.Do.This_obj = Result_.weak_link.Obj;
		return Result_.hard_link;
	}
	/// <summary>
	/// Builds a fully initialised object with New, then hands it to owner through Owned_by.
	/// </summary>
	public static AL4.Ref_obj New_owned( AL4.Ref_obj owner )
	{
		AL4.Ref_obj Result_ = New();
		Result_.Obj.Owned_by( owner );
		return Result_;
	}
	public static C_Memory_stream NoneObj_C_Memory_stream;
	public static C_Memory_stream DummyObj_C_Memory_stream;
	/// <summary>
	/// The NONE instance has its hard link count set to -1 and is flagged Is_NONE_object. Its write
	/// goes to the dummy instance, and both placeholder instances use Noneclass methods, so calls
	/// on them do nothing.
	/// </summary>
	public static void init_class_C_Memory_stream()
	{
		NoneObj_C_Memory_stream = (C_Memory_stream)New_nofields().Obj;
		NoneObj_C_Memory_stream.hard_link.Count = -1; /*NONE object-keeper*/
		NoneObj_C_Memory_stream.Is_NONE_object = true;
		DummyObj_C_Memory_stream = (C_Memory_stream)New_nofields().Obj;
		NoneObj_C_Memory_stream.write = DummyObj_C_Memory_stream;
		NoneObj_C_Memory_stream.DO = new Noneclass_C_Memory_stream(NoneObj_C_Memory_stream);
		DummyObj_C_Memory_stream.DO = new Noneclass_C_Memory_stream(DummyObj_C_Memory_stream);
	}
	public override AL4.AL4_object NONE_base_obj() { return C_Stream.NoneObj_C_Stream; }
	public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_C_Memory_stream.hard_link; }
	public Methods_C_Memory_stream Do
	{
		get { return (Methods_C_Memory_stream)DO; }
	}
	/// <summary>
	/// The method object is created first so that Do can be used while New finishes setting up the
	/// instance.
	/// </summary>
	public C_Memory_stream()
	{
		DO = new Methods_C_Memory_stream( this );
	}
	/// <summary>
	/// The result starts at the NONE hard link, Object_assign_hard replaces it with a fresh object
	/// from New, and CONSTRUCT then runs on that object's methods.
	/// </summary>
	public static AL4.Ref_obj M_New_memory_stream()
	{
		AL4.Ref_obj Result_ = NoneObj_C_Memory_stream.hard_link;
		AL4.AL4_object.Object_assign_hard( ref Result_, New().Obj );
		((C_Memory_stream)Result_.Obj).Do.CONSTRUCT();
		return Result_;
	}
	public static AL4.FixAStr DATA;
	/// <summary>
	/// DATA holds a single empty string, and the field info for indices 5 and 10 reads its Count.
	/// </summary>
	static C_Memory_stream()
	{
		First_localize_item_C_Memory_stream = 0;
		DATA = new AL4.FixAStr(new string[]{""});
	}
}
}

namespace AL4_project
{
/// <summary>
/// Each override returns a neutral result: zero, false, byte 0, or the NONE St_long link for size
/// and position. M_Closed reports false.
/// </summary>
public class Noneclass_C_Memory_stream : Methods_C_Memory_stream
{
	public Noneclass_C_Memory_stream( C_Memory_stream obj_this ) : base( obj_this ) {  }
	public override void Erase() { }
	public override AL4.Ref_obj M_Size() { return C_Long_int.St_long.NoneObj_St_long.hard_link; }
	public override AL4.Ref_obj M_Position() { return C_Long_int.St_long.NoneObj_St_long.hard_link; }
	public override void M_Set_pos( AL4.Ref_obj X_New,byte X_Disp ) {  }
	public override long M_Capacity() { return AL4.Tools.Css.Value_0_int64; }
	public override void M_Set_capacity( long X_Value ) {  }
	public override void M_Close() {  }
	public override void M_Make_empty() {  }
	public override bool M_Closed() { return false; }
	public override bool M_Load_bytes( AL4.ArrayByte X_Dest,long X_Count ) { return false; }
	public override long M_Read_bytes( AL4.ArrayByte X_Dest ) { return AL4.Tools.Css.Value_0_int64; }
	public override byte M_Read_byte() { return 0; }
	public override long M_Save_bytes( AL4.ArrayByte X_Source ) { return AL4.Tools.Css.Value_0_int64; }
	public override void M_Write_byte( byte X_B ) {  }
	public override void M_Copy_part_of_stream( AL4.Ref_obj X_Source,AL4.Ref_obj X_Len ) {  }
}
}
