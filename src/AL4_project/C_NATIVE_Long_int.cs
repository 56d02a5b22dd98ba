/*
 * Performs 64-bit integer arithmetic for callers that pass each long as two 32-bit int words, and
 * converts such a word pair to a double. M_Native_long_op reads two operands from the first four
 * entries of an int list. It applies the operation picked by a byte code and writes the result's
 * low and high words back at entries 4 and 5. The class also answers RTTI queries with fixed
 * values for a single static DATA field and wires hard and weak links in its factories.
 * init_class_C_NATIVE_Long_int must run before the shared NONE object is used.
 */
using System;
using System.Windows.Forms;
using AL4;
namespace AL4_project
{
	public class C_NATIVE_Long_int : AL4.AL4_object
	{
		public new static int First_localize_item_C_NATIVE_Long_int;
		public new static C_NATIVE_Long_int NoneObj_C_NATIVE_Long_int;
		public new static C_NATIVE_Long_int DummyObj_C_NATIVE_Long_int;
		/// <summary>
		/// Static array built in the static constructor; its Count is what RTTI_object_info_field
		/// reports for What 4.
		/// </summary>
		public static AL4.FixAStr DATA;
		public override int RTTI_object_type()
		{
			return 103;
		}
		public override int RTTI_object_field_count()
		{
			return 1;
		}
		public override string RTTI_object_field_name(int index)
		{
			int TMP1;
			TMP1 = index ;
			if ( (TMP1 == 0) ) { return "DATA"; }
			return "";
		}
		/// <summary>
		/// Only index 0 is described: What 0 to 3 yield fixed codes and What 4 yields DATA.Count;
		/// any other index or What gives 0.
		/// </summary>
		public override int RTTI_object_info_field(int index, int What)
		{
			int TMP1;
			int TMP2;
			TMP1 = index ;
			if ( TMP1 == 0 ) { 
				TMP2 = What ;
				if ( TMP2 == 0 ) { return 5 ; }
				if ( TMP2 == 1 ) { return 1 ; }
				if ( TMP2 == 2 ) { return 1 ; }
				if ( TMP2 == 3 ) { return 1 ; }
				if ( TMP2 == 4 ) { return DATA.Count ; }
			}
			return 0;
		}
		public override string RTTI_object_get_string(int index, int Index_in_array)
		{
			int TMP1;
			TMP1 = index ;
			if ( (TMP1 == 0) ) { return ""; }
			return "";
		}
		public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
		{
			int TMP1;
			TMP1 = index ;
			// The && false means the condition can never pass, so this setter and the three below
			// return false for every index and nothing is written through RTTI.
			if ( (TMP1 == 0) && false ) { return true; }
			return false;
		}
		public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
		{
			int TMP2;
			TMP2 = index ;
			if ( (TMP2 == 0) && false ) { return true; }
			return false;
		}
		public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
		{
			int TMP3;
			TMP3 = index ;
			if ( (TMP3 == 0) && false ) { return true; }
			return false;
		}
		public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
		{
			int TMP4;
			TMP4 = index ;
			if ( (TMP4 == 0) && false ) { return true; }
			return false;
		}
		public new C_NATIVE_Long_int Write
		{
			get
			{
				return (C_NATIVE_Long_int)(write) ;
			}
			set
			{
				write = value ;
			}
		}
		/// <summary>
		/// The hard link (flag 0) is what the caller receives; the weak link (flag 1) supplies the
		/// method table's This_obj. Write is pointed at the object itself before the field
		/// initialisers, both empty here, run.
		/// </summary>
		public static AL4.Ref_obj New()
		{
			C_NATIVE_Long_int Result = new C_NATIVE_Long_int();
			Result.hard_link = new AL4.Ref_obj(Result, 0);
			Result.weak_link = new AL4.Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			C_NATIVE_Long_int.Do_init_fields_simple(Result);
			C_NATIVE_Long_int.Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static void Do_init_fields_simple(C_NATIVE_Long_int Result)
		{
		}
		public static void Do_init_fields_not_simple(C_NATIVE_Long_int Result)
		{
		}
		/// <summary>
		/// Same wiring as New except flag 2 on the hard link and no field initialisers; init_class
		/// uses it for the NONE and dummy objects.
		/// </summary>
		public static AL4.Ref_obj New_nofields()
		{
			C_NATIVE_Long_int Result = new C_NATIVE_Long_int();
			Result.hard_link = new AL4.Ref_obj(Result, 2);
			Result.weak_link = new AL4.Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
		{
			AL4.Ref_obj Result;
			Result = C_NATIVE_Long_int.New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		/// <summary>
		/// Must run before NONE_obj_instance or a THIS fallback reads NoneObj_C_NATIVE_Long_int,
		/// which stays null until then. The dummy is created before it is assigned to the NONE
		/// object's write.
		/// </summary>
		public static void init_class_C_NATIVE_Long_int()
		{
			C_NATIVE_Long_int.NoneObj_C_NATIVE_Long_int = (C_NATIVE_Long_int)(New_nofields().Obj);
			// Count -1 on the hard link, together with Is_NONE_object, sets the NONE object apart
			// from objects made by New.
			C_NATIVE_Long_int.NoneObj_C_NATIVE_Long_int.hard_link.Count = -1;
			C_NATIVE_Long_int.NoneObj_C_NATIVE_Long_int.Is_NONE_object = true;
			C_NATIVE_Long_int.DummyObj_C_NATIVE_Long_int = (C_NATIVE_Long_int)(New_nofields().Obj);
			C_NATIVE_Long_int.NoneObj_C_NATIVE_Long_int.write = C_NATIVE_Long_int.DummyObj_C_NATIVE_Long_int;
			C_NATIVE_Long_int.NoneObj_C_NATIVE_Long_int.DO = new Noneclass_C_NATIVE_Long_int(C_NATIVE_Long_int.NoneObj_C_NATIVE_Long_int);
			C_NATIVE_Long_int.DummyObj_C_NATIVE_Long_int.DO = new Noneclass_C_NATIVE_Long_int(C_NATIVE_Long_int.DummyObj_C_NATIVE_Long_int);
		}
		public override AL4.AL4_object NONE_base_obj()
		{
			return null;
		}
		public override AL4.Ref_obj NONE_obj_instance()
		{
			return C_NATIVE_Long_int.NoneObj_C_NATIVE_Long_int.hard_link;
		}
		public new Methods_C_NATIVE_Long_int Do
		{
			get
			{
				return (Methods_C_NATIVE_Long_int)(DO);
			}
		}
		public C_NATIVE_Long_int() : base() 
		{
			DO = new Methods_C_NATIVE_Long_int(this);
		}
		public static void M_Native_long_op(AL4.ArrayInt X_P, byte X_Op)
		{
			try
			{
				// Four zeros are appended before reading, so a list that held the operands' four
				// words grows to eight entries and indices 4 and 5 exist for the result.
				X_P.Add(0);
				X_P.Add(0);
				X_P.Add(0);
				X_P.Add(0);
				ulong Op1_Lo;
				ulong Op1_Hi;
				ulong Op2_Lo;
				ulong Op2_Hi;
				long Op1;
				long Op2;
				long Res;
				// Each word is a signed int cast to ulong, and the mask stops a negative low word
				// from filling the high bits. For example, low -1 and high 0 give 4294967295,
				// while low 0 and high -1 give -4294967296.
				Op1_Lo = ((ulong)(X_P.get_int(0)) & 4294967295L);
				Op1_Hi = ((ulong)(X_P.get_int(1)) << 32);
				Op2_Lo = ((ulong)(X_P.get_int(2)) & 4294967295L);
				Op2_Hi = ((ulong)(X_P.get_int(3)) << 32);
				Op1 =(long)((Op1_Lo | Op1_Hi));
				Op2 =(long)((Op2_Lo | Op2_Hi));
				Res = 0;
				// Code 0 adds, 1 negates Op1 and ignores Op2, 2 multiplies and 3 divides; any
				// other code leaves Res at 0. Addition and multiplication wrap on overflow in the
				// default unchecked context.
				switch ( X_Op )
				{
					case 0 : 
						Res = (Op1 + Op2);
						break;
					case 1 : 
						Res = ( -Op1);
						break;
					case 2 : 
						Res = Op1 * Op2;
						break;
					case 3 : 
						// Division by zero does not throw. Op2 < 0 is false when Op2 is 0, so a
						// negative Op1 gives -1, and a zero or positive Op1, including 0/0, gives
						// long.MaxValue.
						if ( Op2 != 0 ) { Res = Op1 / Op2;
						 } else if ( ( ( Op1 < 0 ) != ( Op2 < 0 ) ) ) { Res = -1;
						 } else { Res = long.MaxValue;
						}
						break;
					default:
						break;
				}
				// The int cast keeps the low 32 bits, and the arithmetic shift carries the sign
				// into the high word, so Res = -1 writes -1 to both entries.
				X_P.set_int(4, (int)(Res));
				X_P.set_int(5, (int)((Res >> 32)));
			}
			catch(System.OutOfMemoryException Exc)
			{
				// Out-of-memory is reported through Any_exception and rethrown only when
				// Recursion_counter exceeds 1; otherwise the method returns normally.
				AL4.AL4_system.Any_exception(Exc);
				if ( AL4.AL4_system.Recursion_counter > 1 ) { throw; }
			}
		}
		public static double M_Native_long_to_real(long X_Lo, long X_Hi)
		{
			double Result = 0;
			long Val;
			// Joins the words the same way on long parameters: the mask keeps only X_Lo's low 32
			// bits, and bits of X_Hi above 31 are shifted out. For example, X_Lo = -1 and X_Hi = 0
			// give 4294967295.0; magnitudes beyond 2^53 may round in the double.
			Val = (X_Lo & 4294967295L) | (X_Hi << 32);
			Result =(double)(Val);
			return Result;
		}
		static C_NATIVE_Long_int()
		{
			C_NATIVE_Long_int.First_localize_item_C_NATIVE_Long_int = 0;
			string[] DATA_temp_array = new string[1];
			DATA_temp_array[0] = "";
			DATA = new AL4.FixAStr(DATA_temp_array);
		}
	}
	/// <summary>
	/// Method table given to the NONE and dummy objects; its empty Erase makes erasing either of
	/// them a no-op.
	/// </summary>
	public class Noneclass_C_NATIVE_Long_int : Methods_C_NATIVE_Long_int
	{
		public Noneclass_C_NATIVE_Long_int(C_NATIVE_Long_int obj_this) : base(obj_this)
		{
		}
		public override void Erase()
		{
		}
	}
}
