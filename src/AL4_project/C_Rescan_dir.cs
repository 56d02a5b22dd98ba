/*
 * A thread object that holds a directory path (F_Path) and a string list (F_Cat), and exposes nine
 * fields by index through the RTTI_* overrides so they can be read and written by number. New,
 * New_nofields and New_owned build an instance, wire up its hard and weak Ref_obj links, point
 * Write at the object itself and bind its Methods_C_Rescan_dir instance. init_class_C_Rescan_dir
 * must run once before use: it creates the shared NONE and dummy objects, whose method objects do
 * nothing on Erase and M_execute. The work itself is done by Methods_C_Rescan_dir.M_execute, which
 * fills F_Cat from F_Path before running the base thread logic.
 */
using System;
using System.IO;
using Microsoft.Win32.SafeHandles;
using AL4;
namespace AL4_project
{
	public class C_Rescan_dir : C_Thread
	{
		public static int First_localize_item_C_Rescan_dir = (0); 
		public static C_Rescan_dir NoneObj_C_Rescan_dir = null ; 
		public static C_Rescan_dir DummyObj_C_Rescan_dir = null ; 
		public override int RTTI_object_type()
		{
			return 10;
		}
		/// <summary>
		/// The count matches the indices 0 to 8 handled by every switch below; 0 to 4 refer to
		/// F_Handle and the flags, which are not declared in this class.
		/// </summary>
		public override int RTTI_object_field_count()
		{
			return 9;
		}
		/// <summary>
		/// Indices 5 and 8 both carry the name DATA. Any index outside 0..8 yields an empty string.
		/// </summary>
		public override String RTTI_object_field_name(int index)
		{
			switch (index)
			{
				case 0:
				return "Handle"; 
				case 1:
				return "Is_controller"; 
				case 2:
				return "running"; 
				case 3:
				return "Stopping"; 
				case 4:
				return "Terminating"; 
				case 5:
				return "DATA"; 
				case 6:
				return "Path"; 
				case 7:
				return "Cat"; 
				case 8:
				return "DATA"; 
			}
			return ""; 	
		}
		/// <summary>
		/// When What is 4, the result is an element count: entries 5 and 8 give the static
		/// DATA.Count, entry 7 gives this object's F_Cat.Count, and all other entries give 0. An
		/// unknown index or What falls through to 0.
		/// </summary>
		public override int RTTI_object_info_field(int index, int What)
		{
			switch (index)
			{
				case 0:
				switch (What)
				{
					case 0:
					return 3; 
					case 1:
					return 0; 
					case 2:
					return 0; 
					case 3:
					return 1; 
					case 4:
					return 0; 
				}
				break;
				case 1:
				switch (What)
				{
					case 0:
					return 117; 
					case 1:
					return 0; 
					case 2:
					return 0; 
					case 3:
					return 1; 
					case 4:
					return 0; 
				}
				break;
				case 2:
				switch (What)
				{
					case 0:
					return 117; 
					case 1:
					return 0; 
					case 2:
					return 0; 
					case 3:
					return 0; 
					case 4:
					return 0; 
				}
				break;
				case 3:
				switch (What)
				{
					case 0:
					return 117; 
					case 1:
					return 0; 
					case 2:
					return 0; 
					case 3:
					return 1; 
					case 4:
					return 0; 
				}
				break;
				case 4:
				switch (What)
				{
					case 0:
					return 117; 
					case 1:
					return 0; 
					case 2:
					return 0; 
					case 3:
					return 1; 
					case 4:
					return 0; 
				}
				break;
				case 5:
				switch (What)
				{
					case 0:
					return 5; 
					case 1:
					return 1; 
					case 2:
					return 1; 
					case 3:
					return 1; 
					case 4:
					return C_Rescan_dir.DATA.Count; 
				}
				break;
				case 6:
				switch (What)
				{
					case 0:
					return 5; 
					case 1:
					return 0; 
					case 2:
					return 0; 
					case 3:
					return 1; 
					case 4:
					return 0; 
				}
				break;
				case 7:
				switch (What)
				{
					case 0:
					return 5; 
					case 1:
					return 1; 
					case 2:
					return 0; 
					case 3:
					return 1; 
					case 4:
					return F_Cat.Count; 
				}
				break;
				case 8:
				switch (What)
				{
					case 0:
					return 5; 
					case 1:
					return 1; 
					case 2:
					return 1; 
					case 3:
					return 1; 
					case 4:
					return C_Rescan_dir.DATA.Count; 
				}
				break;
			}
			return 0; 	
		}
		/// <summary>
		/// Only Path (index 6) returns a value; Index_in_array is ignored.
		/// </summary>
		public override String RTTI_object_get_string(int index, int Index_in_array)
		{
			switch (index)
			{
				case 0:
				return "";
				case 1:
				return "";
				case 2:
				return "";
				case 3:
				return "";
				case 4:
				return "";
				case 5:
				return "";
				case 6:
				return F_Path;
				case 7:
				return "";
				case 8:
				return "";
			}
			return ""; 	
		}
		/// <summary>
		/// Each setter returns true only if it actually stored the value. Here that is the four
		/// flags at indices 1 to 4.
		/// </summary>
		public override bool RTTI_object_set_bool(int index,bool Value, int Index_in_array)
		{
			switch (index)
			{
				case 0:
				return false;
				case 1:
				F_Is_controller = Value;
				return true;
				case 2:
				F_running = Value;
				return true;
				case 3:
				F_Stopping = Value;
				return true;
				case 4:
				F_Terminating = Value;
				return true;
				case 5:
				return false;
				case 6:
				return false;
				case 7:
				return false;
				case 8:
				return false;
			}
			return false; 	
		}
		/// <summary>
		/// Only Handle (index 0) accepts an integer; the long is stored as given.
		/// </summary>
		public override bool RTTI_object_set_int(int index,long Value, int Index_in_array)
		{
			switch (index)
			{
				case 0:
				F_Handle = Value;
				return true;
				case 1:
				return false;
				case 2:
				return false;
				case 3:
				return false;
				case 4:
				return false;
				case 5:
				return false;
				case 6:
				return false;
				case 7:
				return false;
				case 8:
				return false;
			}
			return false; 	
		}
		/// <summary>
		/// No field takes a real value, so every index returns false.
		/// </summary>
		public override bool RTTI_object_set_real(int index,double Value, int Index_in_array)
		{
			switch (index)
			{
				case 0:
				return false;
				case 1:
				return false;
				case 2:
				return false;
				case 3:
				return false;
				case 4:
				return false;
				case 5:
				return false;
				case 6:
				return false;
				case 7:
				return false;
				case 8:
				return false;
			}
			return false; 	
		}
		/// <summary>
		/// Only Path (index 6) can be set from a string.
		/// </summary>
		public override bool RTTI_object_set_string(int index,String Value, int Index_in_array)
		{
			switch (index)
			{
				case 0:
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				return false;
				case 6:
				F_Path = Value;
				return true;
				case 7:
				case 8:
				return false;
			}
			return false; 	
		}
		public C_Rescan_dir Write
		{
			get
			{
				return (C_Rescan_dir)write;
			}
			set
			{
				write = value;
			}
		} 
		/// <summary>
		/// Order matters here: the links must exist before Do.This_obj is taken from weak_link, and
		/// fields are initialised last. The caller receives the hard link.
		/// </summary>
		public new static Ref_obj New()
		{
			C_Rescan_dir Result = new C_Rescan_dir();
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = (C_Rescan_dir)Result; 
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			// F_Cat gets a fresh DynAStr here, so each instance has its own list.
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static void Do_init_fields_simple(C_Rescan_dir Result)
		{
			Result.F_Handle = 0;
			Result.F_Is_controller = false;
			Result.F_running = false;
			Result.F_Stopping = false;
			Result.F_Terminating = false;
			Result.F_Path = "";
		}
		public static void Do_init_fields_not_simple(C_Rescan_dir Result)
		{
			Result.F_Cat = new DynAStr();
		}
		/// <summary>
		/// Skips both field initialisers, so F_Cat stays null and F_Path keeps the empty string
		/// from its declaration. This is used for the NONE and dummy objects.
		/// </summary>
		public static Ref_obj New_nofields()
		{
			C_Rescan_dir Result = new C_Rescan_dir();
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = (C_Rescan_dir)Result; 
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		/// <summary>
		/// Same as New, then records owner as the owner of the new object.
		/// </summary>
		public static Ref_obj New_owned(Ref_obj owner)
		{
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		/// <summary>
		/// The NONE object gets a hard-link count of -1 and is flagged as NONE. Its write target is
		/// the dummy, so writes through Write land on the dummy and not on the NONE object. Both
		/// objects get Noneclass method objects.
		/// </summary>
		public new static void init_class_C_Rescan_dir() 
		{
			NoneObj_C_Rescan_dir = (C_Rescan_dir)New_nofields().Obj;
			NoneObj_C_Rescan_dir.hard_link.Count = -1;
			NoneObj_C_Rescan_dir.Is_NONE_object = true;   
			DummyObj_C_Rescan_dir = (C_Rescan_dir)New_nofields().Obj;
			NoneObj_C_Rescan_dir.write = DummyObj_C_Rescan_dir;
			NoneObj_C_Rescan_dir.DO = new Noneclass_C_Rescan_dir(NoneObj_C_Rescan_dir);    

			DummyObj_C_Rescan_dir.DO = new Noneclass_C_Rescan_dir(DummyObj_C_Rescan_dir);    
		}
		/// <summary>
		/// NONE objects are looked up per level: the base object is the C_Thread one, while the
		/// instance is this class's own NONE.
		/// </summary>
		public override AL4_object NONE_base_obj()
		{ return C_Thread.NoneObj_C_Thread; }
		public override Ref_obj NONE_obj_instance()
		{ return NoneObj_C_Rescan_dir.hard_link; }
		public Methods_C_Rescan_dir Do
		{
			get
			{
				return (Methods_C_Rescan_dir)DO; 
			}
		} 
		public String F_Path = "";
		public DynAStr F_Cat;
		/// <summary>
		/// DO is created in the constructor, so Do is usable before New binds This_obj.
		/// </summary>
		public C_Rescan_dir()
		{
			DO = new Methods_C_Rescan_dir(this); 
		} 
		/// <summary>
		/// Static and built from a one-element array; all instances share it, and it is the count
		/// reported for fields 5 and 8.
		/// </summary>
		public static FixAStr DATA = new FixAStr(new String[] { "" });
	} 
	/// <summary>
	/// Method object for the NONE and dummy objects: Erase and M_execute are overridden to do
	/// nothing.
	/// </summary>
	public class Noneclass_C_Rescan_dir : Methods_C_Rescan_dir
	{ 
		public Noneclass_C_Rescan_dir(C_Rescan_dir obj_this) : base(obj_this)
		{
		} 
		public override void Erase()
		{ }
		public override void M_execute()
		{ }
	}   
}
