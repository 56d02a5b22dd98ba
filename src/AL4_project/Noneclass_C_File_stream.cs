/*
 * Method set attached to the NONE and dummy file-stream objects by init_class_C_File_stream. Every
 * override here does nothing or returns an empty result: NONE longs for size and position, false
 * for status checks, and 0 for byte counts. Calls on an unset stream reference therefore have no
 * effect.
 */
namespace AL4_project
{
	using System.Dynamic;

	public class Noneclass_C_File_stream : Methods_C_File_stream
	{
		public Noneclass_C_File_stream(C_File_stream obj_this)
			: base(obj_this)
		{
		}

		public override void Erase()
		{
		}

		public override AL4.Ref_obj M_Size()
		{
			return C_Long_int.St_long.NoneObj_St_long.hard_link;
		}

		public override void M_Set_size(AL4.Ref_obj X_New_size)
		{
		}

		public override AL4.Ref_obj M_Position()
		{
			return C_Long_int.St_long.NoneObj_St_long.hard_link;
		}

		public override void M_Set_pos(AL4.Ref_obj X_New, byte X_Disp)
		{
		}

		public override bool M_Ended()
		{
			return false;
		}

		public override void M_Close()
		{
		}

		public override bool M_Closed()
		{
			return false;
		}

		public override bool M_Load_bytes(AL4.ArrayByte X_Dest, long X_Count)
		{
			return false;
		}

		public override long M_Read_bytes(AL4.ArrayByte X_Dest)
		{
			return (long)0;
		}

		public override long M_Save_bytes(AL4.ArrayByte X_Source)
		{
			return (long)0;
		}
	}
}
