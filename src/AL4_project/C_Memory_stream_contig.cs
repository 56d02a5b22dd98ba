/*
 * Stream that keeps its whole content in one in-memory byte buffer (F_Memory), tracking a position
 * and a used size beside the fields inherited from C_Stream. New() or M_New_memory_stream_conig
 * create a live instance, and M_File_to_memory fills one from a file, sizes it and rewinds it. The
 * RTTI overrides expose both inherited and own fields by index to generic code.
 * init_class_C_Memory_stream_contig must run before either factory, because both start from
 * NoneObj_C_Memory_stream_contig. That placeholder and its dummy get
 * Noneclass_C_Memory_stream_contig, whose stream operations do nothing.
 */
using System;
using Object = AL4.AL4_object;
using AL4;
namespace AL4_project
{

 public class C_Memory_stream_contig : C_Stream
  {
	public static int First_localize_item_C_Memory_stream_contig = 0;
	public static  C_Memory_stream_contig NoneObj_C_Memory_stream_contig;
	public static  C_Memory_stream_contig DummyObj_C_Memory_stream_contig;
	/// <summary>
	/// Byte storage of the stream; created by Do_init_fields_not_simple, so it stays null on
	/// objects made through New_nofields.
	/// </summary>
	public  DynAByte F_Memory; // Memory_stream_contig
	public  long     F_current_position; // Memory_stream_contig
	public  long     F_current_size; // Memory_stream_contig
	/// <summary>
	/// Single-entry string table; reported by RTTI under both index 5 and index 9.
	/// </summary>
	public static  FixAStr DATA = new FixAStr(new String[] {""});
	public override int RTTI_object_type() {return 76;}
	public override int RTTI_object_field_count() {return 10;}
	/// <summary>
	/// Indices 0 to 5 name the fields inherited from C_Stream and 6 to 9 this class's own, so
	/// "DATA" appears twice.
	/// </summary>
	public override String RTTI_object_field_name(int index) {
	switch (index) {
	case 0:       return "is_closed_stream";
	case 1:       return "Encoding";
	case 2:       return "Disable_auto_detect";
	case 3:       return "line_buf";
	case 4:       return "size_line_buf";
	case 5:       return "DATA";
	case 6:       return "Memory";
	case 7:       return "current_position";
	case 8:       return "current_size";
	case 9:       return "DATA";
	default: return "";}}
	/// <summary>
	/// For the array-like entries (5, 6 and 9), selector What = 4 returns the live element count of
	/// DATA or F_Memory; every other pair returns a fixed code.
	/// </summary>
	public override int RTTI_object_info_field(int index, int What) {
	switch (index) {
	case 0:
		switch (What) {
		case 0: return 117;
		case 1: return 0;
		case 2: return 0;
		case 3: return 0;
		case 4: return 0;
		default: return 0; }	case 1:
		switch (What) {
		case 0: return 168;
		case 1: return 0;
		case 2: return 0;
		case 3: return 1;
		case 4: return 0;
		default: return 0; }	case 2:
		switch (What) {
		case 0: return 117;
		case 1: return 0;
		case 2: return 0;
		case 3: return 1;
		case 4: return 0;
		default: return 0; }	case 3:
		switch (What) {
		case 0: return 5;
		case 1: return 0;
		case 2: return 0;
		case 3: return 0;
		case 4: return 0;
		default: return 0; }	case 4:
		switch (What) {
		case 0: return 3;
		case 1: return 0;
		case 2: return 0;
		case 3: return 0;
		case 4: return 0;
		default: return 0; }	case 5:
		switch (What) {
		case 0: return 5;
		case 1: return 1;
		case 2: return 1;
		case 3: return 1;
		case 4: return (int)DATA.Count;
		default: return 0; }	case 6:
		switch (What) {
		case 0: return 118;
		case 1: return 1;
		case 2: return 0;
		case 3: return 1;
		case 4: return (int)F_Memory.Count;
		default: return 0; }	case 7:
		switch (What) {
		case 0: return 3;
		case 1: return 0;
		case 2: return 0;
		case 3: return 0;
		case 4: return 0;
		default: return 0; }	case 8:
		switch (What) {
		case 0: return 3;
		case 1: return 0;
		case 2: return 0;
		case 3: return 0;
		case 4: return 0;
		default: return 0; }	case 9:
		switch (What) {
		case 0: return 5;
		case 1: return 1;
		case 2: return 1;
		case 3: return 1;
		case 4: return (int)DATA.Count;
		default: return 0; }	default: return 0; }}
	/// <summary>
	/// Only index 3 holds a string value; every other index reads as "".
	/// </summary>
	public override String RTTI_object_get_string(int index, int Index_in_array) {
	switch (index) {
	case 0:       return "";
	case 1:       return "";
	case 2:       return "";
	case 3:       return F_line_buf;
	case 4:       return "";
	case 5:       return "";
	case 6:       return "";
	case 7:       return "";
	case 8:       return "";
	case 9:       return "";
	default: return "";}}
	public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
	switch (index) {
	case 0: F_is_closed_stream = Value; return true;
	case 1: return false;
	case 2: F_Disable_auto_detect = Value; return true;
	case 3: return false;
	case 4: return false;
	case 5: return false;
	case 6: return false;
	case 7: return false;
	case 8: return false;
	case 9: return false;
	default: return false;}}
	/// <summary>
	/// Encoding is stored as a byte, so larger values wrap, e.g. 300 becomes 44. Position and size
	/// are written directly with no range check against F_Memory.
	/// </summary>
	public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) {
	switch (index) {
	case 0: return false;
	case 1: F_Encoding = (byte)Value; return true;
	case 2: return false;
	case 3: return false;
	case 4: F_size_line_buf = Value; return true;
	case 5: return false;
	case 6: return false;
	case 7: F_current_position = Value; return true;
	case 8: F_current_size = Value; return true;
	case 9: return false;
	default: return false;}}
	public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
	switch (index) {
	case 0: return false;
	case 1: return false;
	case 2: return false;
	case 3: return false;
	case 4: return false;
	case 5: return false;
	case 6: return false;
	case 7: return false;
	case 8: return false;
	case 9: return false;
	default: return false;}}
	public override bool RTTI_object_set_string(int index, String Value, int Index_in_array) {
	switch (index) {
	case 0: return false;
	case 1: return false;
	case 2: return false;
	case 3: F_line_buf = Value; return true;
	case 4: return false;
	case 5: return false;
	case 6: return false;
	case 7: return false;
	case 8: return false;
	case 9: return false;
	} return false;}
	public  C_Memory_stream_contig Write {get {return (C_Memory_stream_contig)write;} set {write = value;}}
	/// <summary>
	/// Builds a live instance: hard link (flag 0) is returned to the caller, weak link (flag 1) is
	/// what the method object Do refers back to, and Write points at the object itself.
	/// </summary>
	public static Ref_obj New() { C_Memory_stream_contig result = new C_Memory_stream_contig();
		result.hard_link = new Ref_obj(result,0);
		result.weak_link = new Ref_obj(result,1);
		result.Write = result;
		result.Do.This_obj = result.weak_link.Obj;
		Do_init_fields_simple(result);
		Do_init_fields_not_simple(result);
		return result.hard_link;}
	public static void Do_init_fields_simple(C_Memory_stream_contig Result) {
	Result.F_is_closed_stream = false;
	Result.F_Encoding = 0;
	Result.F_Disable_auto_detect = false;
	Result.F_line_buf = "";
	// Default line buffer size of 4096.
	Result.F_size_line_buf = 4096;
	Result.F_current_position = 0;
	Result.F_current_size = 0;
	}
	public static void Do_init_fields_not_simple(C_Memory_stream_contig Result) {
	  Result.F_Memory = new DynAByte(); 
	}
	/// <summary>
	/// Same wiring as New but with hard-link flag 2 and no field initialisation, so F_Memory stays
	/// null and the other fields keep C# defaults; used only to build the placeholder objects.
	/// </summary>
	public static Ref_obj New_nofields() { C_Memory_stream_contig result = new C_Memory_stream_contig();
		result.hard_link = new Ref_obj(result,2);
		result.weak_link = new Ref_obj(result,1);
		result.Write = result;
		result.Do.This_obj = result.weak_link.Obj;
		
		return result.hard_link;}
	/// <summary>
	/// Creates a normal instance and then attaches it to the given owner.
	/// </summary>
	public static Ref_obj New_owned(Ref_obj owner) { Ref_obj result = New();
		  result.Obj.Owned_by(owner);
		return result;}
	/// <summary>
	/// Must run once before the factories below, which read NoneObj_C_Memory_stream_contig and
	/// would otherwise hit a null reference.
	/// </summary>
	public static void init_class_C_Memory_stream_contig() { NoneObj_C_Memory_stream_contig = 
	(C_Memory_stream_contig )
	New_nofields().Obj;
	// Marks the placeholder with count -1 and the NONE flag.
	NoneObj_C_Memory_stream_contig.hard_link.Count = -1; NoneObj_C_Memory_stream_contig.Is_NONE_object = true;
	DummyObj_C_Memory_stream_contig = 
	(C_Memory_stream_contig )
	New_nofields().Obj;
	// Redirects writes made through the placeholder to the dummy, and gives both objects the
	// do-nothing method set.
	NoneObj_C_Memory_stream_contig.write = DummyObj_C_Memory_stream_contig;
	NoneObj_C_Memory_stream_contig.DO =  new Noneclass_C_Memory_stream_contig(NoneObj_C_Memory_stream_contig);
	DummyObj_C_Memory_stream_contig.DO =  new Noneclass_C_Memory_stream_contig(DummyObj_C_Memory_stream_contig);	 }
	public override Object NONE_base_obj() {return C_Stream.NoneObj_C_Stream;}
	public override Ref_obj NONE_obj_instance() {return NoneObj_C_Memory_stream_contig.hard_link;}
	public  Methods_C_Memory_stream_contig Do {get {return (Methods_C_Memory_stream_contig)DO;}}
	public C_Memory_stream_contig(): base()
		{DO = new Methods_C_Memory_stream_contig(this);}
	/// <summary>
	/// Starts from the placeholder link and swaps in a fresh instance, so the caller always gets a
	/// live stream.
	/// </summary>
	public static  Ref_obj M_New_memory_stream_conig () {
		Ref_obj Result  = NoneObj_C_Memory_stream_contig.hard_link;
		Object_assign_hard(ref Result, New().Obj);
		return Result;}
	/// <summary>
	/// Loads a whole file into a new memory stream and rewinds it to offset 0. On an exception the
	/// partly built stream is not returned and the finally block still releases the local
	/// references.
	/// </summary>
	public static  Ref_obj M_File_to_memory ( String X_Path ) {
	Ref_obj  Result  = NoneObj_C_Memory_stream_contig.hard_link;
	Ref_obj  F  = C_File_stream.NoneObj_C_File_stream.hard_link;
	Ref_obj  Len  = C_Long_int.St_long.New();
	Ref_obj  Len_b  = C_Long_int.St_long.New();
	Ref_obj  Null_position  = C_Long_int.St_long.New();
	try{
	    // Each Object_assign_hard of a value returned by a call is followed by Ref_dec_hard on the
	    // same variable.
	    Object_assign_hard(ref F, C_File_stream.M_Anyway_read_file_stream ( X_Path) . Obj );
	    F.Ref_dec_hard();
	    Object_assign_hard(ref Result, New().Obj);
	    Object_assign_hard(ref Len, ((C_File_stream)F.Obj).Do.M_Size().Obj );
	    Len.Ref_dec_hard();
	    ((C_Memory_stream_contig)Result.Obj).Do.M_Allocate (
		C_Long_int. M_To_int (
		  Len)
	      );
	    // Size is read a second time into a separate holder for the copy length.
	    Object_assign_hard(ref Len_b, ((C_File_stream)F.Obj).Do.M_Size().Obj );
	    Len_b.Ref_dec_hard();
	    ((C_Memory_stream_contig)Result.Obj).Do.M_Copy_part_of_stream ( F,  Len_b );
	    ((C_File_stream)F.Obj).Do.M_Close();
	    Object_assign_hard(ref Null_position, C_Long_int.M_To_long_from_int (  0) . Obj );
	    Null_position.Ref_dec_hard();
	    ((C_Memory_stream_contig)Result.Obj).Do.M_Set_pos ( Null_position,  0 ); return Result;
	} finally {
	    F.Ref_dec_hard();
	    
	    Len.Discard_struct();
	    
	    Len_b.Discard_struct();
	    
	    Null_position.Discard_struct();
	  
	}}
}
/// <summary>
/// Method set for the placeholder and dummy objects: every stream operation is a no-op, sizes and
/// positions come back as the long placeholder, reads yield 0, false or "" and M_Closed reports
/// false.
/// </summary>
public class Noneclass_C_Memory_stream_contig : Methods_C_Memory_stream_contig
  { 
     public Noneclass_C_Memory_stream_contig(C_Memory_stream_contig obj_this) :  base(obj_this ) {}
	public override void Erase() {
	}	 
       public override Ref_obj M_Size() { return C_Long_int.St_long.NoneObj_St_long.hard_link; }
       public override Ref_obj M_Position() { return C_Long_int.St_long.NoneObj_St_long.hard_link; }
       public override void M_Set_pos(Ref_obj X_New,byte X_Disp) { }
       public override long M_Capacity() { return 0; }
       public override void M_Set_capacity(long X_Value) { }
       public override void M_Allocate(long X_Value) { }
       public override void M_Close() { }
       public override void M_Make_empty() { }
       public override bool M_Closed() { return false; }
       public override bool M_Load_bytes(ArrayByte X_Dest,long X_Count) { return false; }
       public override long M_Read_bytes(ArrayByte X_Dest) { return 0; }
       public override byte M_Read_byte() { return 0; }
       public override long M_Save_bytes(ArrayByte X_Source) { return 0; }
       public override void M_Write_byte(byte X_B) {  }
       public override void M_Copy_part_of_stream(Ref_obj X_Source,Ref_obj X_Len) { }
       public override String M_Get_line() { return ""; }
} // end of "class C_Memory_stream_contig"
}
