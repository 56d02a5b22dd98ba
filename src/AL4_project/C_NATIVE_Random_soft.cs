/*
 * Declares a runtime object type that holds nothing but a static one-entry DATA array and adds no
 * operations of its own. Methods_C_NATIVE_Random_soft is its method table, and its THIS yields the
 * shared NONE object when no instance is bound. C_NATIVE_Random_soft answers RTTI queries with
 * constants, builds instances through its New variants, and relies on
 * init_class_C_NATIVE_Random_soft having created the NONE and dummy objects.
 */
using System.Windows.Forms;
using AL4;
namespace AL4_project
{
	public class Methods_C_NATIVE_Random_soft : AL4.Methods_AL4_object
	{
		public C_NATIVE_Random_soft THIS
		{
			get
			{
				// Unbound tables answer with the NONE object; before
				// init_class_C_NATIVE_Random_soft runs, that is null as well.
				if (This_obj == null)
				{
					return AL4_project.C_NATIVE_Random_soft.NoneObj_C_NATIVE_Random_soft;
				}
				return (C_NATIVE_Random_soft)(This_obj);
			}
		}
		public Methods_C_NATIVE_Random_soft(C_NATIVE_Random_soft obj_this) : base()
		{
			this.This_obj = obj_this;
		}
		public Methods_C_NATIVE_Random_soft() : base()
		{
		}
		/// <summary>
		/// Only delegates to the base construction step.
		/// </summary>
		public override void CONSTRUCT()
		{
			base.CONSTRUCT();
		}
	}
	public class C_NATIVE_Random_soft : AL4.AL4_object
	{
		public new static int First_localize_item_C_NATIVE_Random_soft;
		public new static C_NATIVE_Random_soft NoneObj_C_NATIVE_Random_soft;
		public new static C_NATIVE_Random_soft DummyObj_C_NATIVE_Random_soft;
		public static AL4.FixAStr DATA;
		public override int RTTI_object_type()
		{
			return 99;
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
		/// Index 0 with What 0 to 3 returns fixed codes, and with What 4 returns DATA.Count; all
		/// other combinations return 0.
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
		/// <summary>
		/// Both branches return an empty string.
		/// </summary>
		public override string RTTI_object_get_string(int index, int Index_in_array)
		{
			int TMP1;
			TMP1 = index ;
			if ( (TMP1 == 0) ) { return ""; }
			return "";
		}
		/// <summary>
		/// Because of the &amp;&amp; false, this setter and the three after it fail for every index
		/// and value.
		/// </summary>
		public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
		{
			int TMP1;
			TMP1 = index ;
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
		public new C_NATIVE_Random_soft Write
		{
			get
			{
				return (C_NATIVE_Random_soft)(write) ;
			}
			set
			{
				write = value ;
			}
		}
		/// <summary>
		/// Returns the hard link (flag 0) and binds the method table through the weak link (flag
		/// 1); Write refers to the instance itself.
		/// </summary>
		public static AL4.Ref_obj New()
		{
			C_NATIVE_Random_soft Result = new C_NATIVE_Random_soft();
			Result.hard_link = new AL4.Ref_obj(Result, 0);
			Result.weak_link = new AL4.Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			C_NATIVE_Random_soft.Do_init_fields_simple(Result);
			C_NATIVE_Random_soft.Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static void Do_init_fields_simple(C_NATIVE_Random_soft Result)
		{
		}
		public static void Do_init_fields_not_simple(C_NATIVE_Random_soft Result)
		{
		}
		/// <summary>
		/// Skips the field initialisers and uses flag 2 on the hard link; otherwise wired like New.
		/// </summary>
		public static AL4.Ref_obj New_nofields()
		{
			C_NATIVE_Random_soft Result = new C_NATIVE_Random_soft();
			Result.hard_link = new AL4.Ref_obj(Result, 2);
			Result.weak_link = new AL4.Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		/// <summary>
		/// New instance first, then Owned_by registers owner; the returned link is the one New
		/// produced.
		/// </summary>
		public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
		{
			AL4.Ref_obj Result;
			Result = C_NATIVE_Random_soft.New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		/// <summary>
		/// The NONE object is marked by Count -1 and Is_NONE_object, and its write is sent to the
		/// dummy, which therefore has to be created first. Both objects get a Noneclass method
		/// table.
		/// </summary>
		public static void init_class_C_NATIVE_Random_soft()
		{
			C_NATIVE_Random_soft.NoneObj_C_NATIVE_Random_soft = (C_NATIVE_Random_soft)(New_nofields().Obj);
			C_NATIVE_Random_soft.NoneObj_C_NATIVE_Random_soft.hard_link.Count = -1;
			C_NATIVE_Random_soft.NoneObj_C_NATIVE_Random_soft.Is_NONE_object = true;
			C_NATIVE_Random_soft.DummyObj_C_NATIVE_Random_soft = (C_NATIVE_Random_soft)(New_nofields().Obj);
			C_NATIVE_Random_soft.NoneObj_C_NATIVE_Random_soft.write = C_NATIVE_Random_soft.DummyObj_C_NATIVE_Random_soft;
			C_NATIVE_Random_soft.NoneObj_C_NATIVE_Random_soft.DO = new Noneclass_C_NATIVE_Random_soft(C_NATIVE_Random_soft.NoneObj_C_NATIVE_Random_soft);
			C_NATIVE_Random_soft.DummyObj_C_NATIVE_Random_soft.DO = new Noneclass_C_NATIVE_Random_soft(C_NATIVE_Random_soft.DummyObj_C_NATIVE_Random_soft);
		}
		public override AL4.AL4_object NONE_base_obj()
		{
			return null;
		}
		public override AL4.Ref_obj NONE_obj_instance()
		{
			// Returns the shared NONE hard link, so this needs init_class to have run.
			return C_NATIVE_Random_soft.NoneObj_C_NATIVE_Random_soft.hard_link;
		}
		public new Methods_C_NATIVE_Random_soft Do
		{
			get
			{
				return (Methods_C_NATIVE_Random_soft)(DO);
			}
		}
		public C_NATIVE_Random_soft() : base() 
		{
			// Binds the method table to this; the factories then rebind This_obj through the weak
			// link.
			DO = new Methods_C_NATIVE_Random_soft(this);
		}
		static C_NATIVE_Random_soft()
		{
			// DATA is filled once from a one-element array holding an empty string.
			C_NATIVE_Random_soft.First_localize_item_C_NATIVE_Random_soft = 0;
			string[] DATA_temp_array = new string[1];
			DATA_temp_array[0] = "";
			DATA = new AL4.FixAStr(DATA_temp_array);
		}
	}
	/// <summary>
	/// Method table for the NONE and dummy objects, whose Erase is a no-op.
	/// </summary>
	public class Noneclass_C_NATIVE_Random_soft : Methods_C_NATIVE_Random_soft
	{
		public Noneclass_C_NATIVE_Random_soft(C_NATIVE_Random_soft obj_this) : base(obj_this)
		{
		}
		public override void Erase()
		{
		}
	}
}
