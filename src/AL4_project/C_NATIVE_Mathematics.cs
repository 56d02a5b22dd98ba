/*
 * Defines a runtime object type whose only data is a static one-entry DATA array and whose only
 * operations come from its base classes. Methods_C_NATIVE_Mathematics is the method table reached
 * through Do, and its THIS yields the shared NONE object when no instance is bound.
 * C_NATIVE_Mathematics answers RTTI queries with fixed values and creates instances through New,
 * New_nofields or New_owned. init_class_C_NATIVE_Mathematics has to run first so that the NONE and
 * dummy objects exist.
 */
using System.Windows.Forms;
using AL4;
namespace AL4_project
{
	public class Methods_C_NATIVE_Mathematics : AL4.Methods_AL4_object
	{
		public C_NATIVE_Mathematics THIS
		{
			get
			{
				// A null This_obj resolves to the NONE object, which is itself null until
				// init_class_C_NATIVE_Mathematics has run.
				if (This_obj == null)
				{
					return AL4_project.C_NATIVE_Mathematics.NoneObj_C_NATIVE_Mathematics;
				}
				return (C_NATIVE_Mathematics)(This_obj);
			}
		}
		public Methods_C_NATIVE_Mathematics(C_NATIVE_Mathematics obj_this) : base()
		{
			this.This_obj = obj_this;
		}
		public Methods_C_NATIVE_Mathematics() : base()
		{
		}
		/// <summary>
		/// Adds nothing to the base construction step.
		/// </summary>
		public override void CONSTRUCT()
		{
			base.CONSTRUCT();
		}
	}
	public class C_NATIVE_Mathematics : AL4.AL4_object
	{
		public new static int First_localize_item_C_NATIVE_Mathematics;
		public new static C_NATIVE_Mathematics NoneObj_C_NATIVE_Mathematics;
		public new static C_NATIVE_Mathematics DummyObj_C_NATIVE_Mathematics;
		public static AL4.FixAStr DATA;
		public override int RTTI_object_type()
		{
			return 97;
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
		/// What 0 to 3 give fixed codes and What 4 gives DATA.Count, but only for index 0; every
		/// other pair gives 0.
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
		/// Returns an empty string for every index; DATA's content is not exposed here.
		/// </summary>
		public override string RTTI_object_get_string(int index, int Index_in_array)
		{
			int TMP1;
			TMP1 = index ;
			if ( (TMP1 == 0) ) { return ""; }
			return "";
		}
		/// <summary>
		/// The &amp;&amp; false guard can never pass, so this and the other three setters report
		/// failure for every index.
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
		public new C_NATIVE_Mathematics Write
		{
			get
			{
				return (C_NATIVE_Mathematics)(write) ;
			}
			set
			{
				write = value ;
			}
		}
		/// <summary>
		/// The caller gets the hard link (flag 0), while the weak link (flag 1) provides the method
		/// table's This_obj. Write points at the instance itself.
		/// </summary>
		public static AL4.Ref_obj New()
		{
			C_NATIVE_Mathematics Result = new C_NATIVE_Mathematics();
			Result.hard_link = new AL4.Ref_obj(Result, 0);
			Result.weak_link = new AL4.Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			C_NATIVE_Mathematics.Do_init_fields_simple(Result);
			C_NATIVE_Mathematics.Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static void Do_init_fields_simple(C_NATIVE_Mathematics Result)
		{
		}
		public static void Do_init_fields_not_simple(C_NATIVE_Mathematics Result)
		{
		}
		/// <summary>
		/// Differs from New only in the hard link flag, 2, and in skipping the field initialisers.
		/// </summary>
		public static AL4.Ref_obj New_nofields()
		{
			C_NATIVE_Mathematics Result = new C_NATIVE_Mathematics();
			Result.hard_link = new AL4.Ref_obj(Result, 2);
			Result.weak_link = new AL4.Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		/// <summary>
		/// Creates through New, calls Owned_by with owner on the new object and returns that same
		/// hard link.
		/// </summary>
		public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
		{
			AL4.Ref_obj Result;
			Result = C_NATIVE_Mathematics.New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		/// <summary>
		/// The NONE object gets Count -1 and Is_NONE_object, and its write is redirected to a
		/// separate dummy, so the dummy must be built first. Both objects get a Noneclass method
		/// table.
		/// </summary>
		public static void init_class_C_NATIVE_Mathematics()
		{
			C_NATIVE_Mathematics.NoneObj_C_NATIVE_Mathematics = (C_NATIVE_Mathematics)(New_nofields().Obj);
			C_NATIVE_Mathematics.NoneObj_C_NATIVE_Mathematics.hard_link.Count = -1;
			C_NATIVE_Mathematics.NoneObj_C_NATIVE_Mathematics.Is_NONE_object = true;
			C_NATIVE_Mathematics.DummyObj_C_NATIVE_Mathematics = (C_NATIVE_Mathematics)(New_nofields().Obj);
			C_NATIVE_Mathematics.NoneObj_C_NATIVE_Mathematics.write = C_NATIVE_Mathematics.DummyObj_C_NATIVE_Mathematics;
			C_NATIVE_Mathematics.NoneObj_C_NATIVE_Mathematics.DO = new Noneclass_C_NATIVE_Mathematics(C_NATIVE_Mathematics.NoneObj_C_NATIVE_Mathematics);
			C_NATIVE_Mathematics.DummyObj_C_NATIVE_Mathematics.DO = new Noneclass_C_NATIVE_Mathematics(C_NATIVE_Mathematics.DummyObj_C_NATIVE_Mathematics);
		}
		public override AL4.AL4_object NONE_base_obj()
		{
			return null;
		}
		public override AL4.Ref_obj NONE_obj_instance()
		{
			// Hands out the shared NONE object's hard link rather than a new object; this fails
			// while NoneObj is still null.
			return C_NATIVE_Mathematics.NoneObj_C_NATIVE_Mathematics.hard_link;
		}
		public new Methods_C_NATIVE_Mathematics Do
		{
			get
			{
				return (Methods_C_NATIVE_Mathematics)(DO);
			}
		}
		public C_NATIVE_Mathematics() : base() 
		{
			// The method table starts bound to this; New and New_nofields later replace This_obj
			// with the weak link's object.
			DO = new Methods_C_NATIVE_Mathematics(this);
		}
		static C_NATIVE_Mathematics()
		{
			// DATA comes from a one-element array holding an empty string and is set up once,
			// before the class is first used.
			C_NATIVE_Mathematics.First_localize_item_C_NATIVE_Mathematics = 0;
			string[] DATA_temp_array = new string[1];
			DATA_temp_array[0] = "";
			DATA = new AL4.FixAStr(DATA_temp_array);
		}
	}
	/// <summary>
	/// Used only for the NONE and dummy objects; Erase is overridden to do nothing for them.
	/// </summary>
	public class Noneclass_C_NATIVE_Mathematics : Methods_C_NATIVE_Mathematics
	{
		public Noneclass_C_NATIVE_Mathematics(C_NATIVE_Mathematics obj_this) : base(obj_this)
		{
		}
		public override void Erase()
		{
		}
	}
}
