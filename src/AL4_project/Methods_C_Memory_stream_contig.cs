using System;
using System.Collections.Generic;
using AL4;
namespace AL4_project
{
 // A stream over one buffer: F_Memory holds the bytes (its count is the capacity), F_current_size of them are data,
 // F_current_position is where the next byte is read or written. Reads of .lng files and the GIF/LZW decoder go
 // through it (C_Lzw also reads and writes F_Memory directly).
 public class Methods_C_Memory_stream_contig : Methods_C_Stream
  {
	public new C_Memory_stream_contig THIS { get {
		if (This_obj == null) return C_Memory_stream_contig.NoneObj_C_Memory_stream_contig;
		return (C_Memory_stream_contig)This_obj; } }
	public Methods_C_Memory_stream_contig(C_Memory_stream_contig obj_this) : base() { This_obj = obj_this; }
	public Methods_C_Memory_stream_contig() : base() { }
	C_Memory_stream_contig R { get { return (C_Memory_stream_contig)THIS.hard_link.Obj; } }  // fields read
	C_Memory_stream_contig W { get { return (C_Memory_stream_contig)THIS.hard_link.Obj.write; } }  // fields written
	void Moved_to(long X_Position) {
		W.F_current_position = X_Position;
		if (X_Position > R.F_current_size) W.F_current_size = X_Position; }

	public override Ref_obj M_Size() { return C_Long_int.M_To_long_from_int(R.F_current_size); }
	public override Ref_obj M_Position() { return C_Long_int.M_To_long_from_int(R.F_current_position); }
	// within 0 .. size
	public override void M_Set_pos(Ref_obj X_New, byte X_Disp) {
		base.M_Set_pos(X_New, X_Disp);
		long pos = C_Long_int.M_To_int(X_New) + (X_Disp == 1 ? R.F_current_position : X_Disp == 2 ? R.F_current_size : 0);
		W.F_current_position = Math.Max(0, Math.Min(pos, R.F_current_size)); }
	public virtual long M_Capacity() { return R.F_Memory.Count; }
	// grows or cuts the buffer; data and position beyond it are cut
	public virtual void M_Set_capacity(long X_Value) {
		int cap = (int)Math.Max(0, X_Value);
		W.F_Memory.Allocate(cap);
		if (R.F_current_size > cap) W.F_current_size = cap;
		if (R.F_current_position > cap) W.F_current_position = cap; }
	// X_Value zero bytes of data, the position at the start
	public virtual void M_Allocate(long X_Value) {
		THIS.Do.M_Make_empty();
		W.F_Memory.Allocate((int)Math.Max(0, X_Value));
		W.F_current_size = R.F_Memory.Count; }
	public override void M_Close() { THIS.Do.M_Make_empty(); }
	public virtual void M_Make_empty() {
		W.F_Memory.Clear();
		W.F_current_position = 0;
		W.F_current_size = 0;
		W.F_line_buf = ""; }
	public override long M_Read_bytes(ArrayByte X_Dest) {
		long pos = R.F_current_position, n = Math.Max(0, Math.Min(X_Dest.Count, R.F_current_size - pos));
		for (int i = 0; i < n; i++) X_Dest.set_byte(i, R.F_Memory.get_byte((int)pos + i));
		W.F_current_position = pos + n;
		return n; }
	public override byte M_Read_byte() {
		long pos = R.F_current_position;
		if (pos >= R.F_current_size) return 0;
		W.F_current_position = pos + 1;
		return R.F_Memory.get_byte((int)pos); }
	public override long M_Save_bytes(ArrayByte X_Source) {
		long pos = R.F_current_position;
		int n = X_Source.Count;
		if (pos + n > R.F_Memory.Count) W.F_Memory.Allocate((int)pos + n);
		for (int i = 0; i < n; i++) W.F_Memory.set_byte((int)pos + i, X_Source.get_byte(i));
		Moved_to(pos + n);
		return n; }
	public override void M_Write_byte(byte X_B) {
		long pos = R.F_current_position;
		if (pos >= R.F_Memory.Count) W.F_Memory.Add(X_B); else W.F_Memory.set_byte((int)pos, X_B);
		Moved_to(pos + 1); }
	// reads X_Len bytes of X_Source straight into the buffer at the position
	public override void M_Copy_part_of_stream(Ref_obj X_Source, Ref_obj X_Len) {
		List<ArrayAny> STemps_Arr_A = ArrayAny.allocate_list_temps();
		if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
		AL4_system.Recursion_counter++;
		try {
			long pos = R.F_current_position, n = C_Long_int.M_To_int(X_Len);
			if (n <= 0) return;
			if (pos + n > R.F_Memory.Count) W.F_Memory.Allocate((int)(pos + n));
			n = ((C_Stream)X_Source.Obj).Do.M_Read_bytes(FixAByte.new_FixAByte(STemps_Arr_A, W.F_Memory, (int)pos, (int)(pos + n - 1)));
			Moved_to(pos + n);
		} catch (TooDeepRecursionException E_big_recursion) {
			AL4_system.Any_exception(E_big_recursion);
			if (AL4_system.Recursion_counter > 1) throw;
		} finally {
			AL4_system.Recursion_counter--;
			ArrayAny.release_temp_lists(STemps_Arr_A); } }
	public override void DESTRUCT() {
		try { W.F_Memory.Clear(); }
		finally { base.DESTRUCT(); } }
  }
}
