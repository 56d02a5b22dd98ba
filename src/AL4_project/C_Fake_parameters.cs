/*
 * Lets the program replace the parameter list kept in System_functions with the items of a string
 * array, and set the command-line text kept there. It also gives the runtime its type metadata
 * (type code 86, one text array field named DATA) and factories that build instances with hard and
 * weak Ref_obj links. init_class_C_Fake_parameters must run before NONE_obj_instance or the THIS
 * fallback in Methods_C_Fake_parameters is used, because both read NoneObj_C_Fake_parameters.
 */
using AL4;
using System;
using System.Collections.Generic;

namespace AL4_project
{public class C_Fake_parameters:AL4_object
		{
		public C_Fake_parameters Write
		{
			get {return (C_Fake_parameters)write;}
			set { write=value;}
		}
		
		public override Int32 RTTI_object_type()
		{
			return 86;
		}
		
		public override Int32 RTTI_object_field_count() { return 1; }
		
		public override String RTTI_object_field_name(Int32 index)
		{
			switch(index)
			{
			case 0: return "DATA";
			}
			return ""; 
		}
		
		/// <summary>
		/// What chooses which property of field 0 to report: codes 0 to 3 give the fixed flags, and
		/// code 4 gives DATA.Count, which is 1 because DATA is built from a one-element array. Any
		/// other index or What code falls through to 0.
		/// </summary>
		public override Int32 RTTI_object_info_field(Int32 index,Int32 What)
		{
			switch(index)
			{
			case 0:switch(What)
			{
			case 0: return 5; // is text
			case 1: return 1; // is array
			case 2: return 1; // is multi
			case 3: return 1; // primary, is dyn_multi - can it arosed another easy (primary) index with any other properties of object
			case 4: return DATA.Count; // [new] current array size of this index
			
			}break;
			}
			return 0;
		}
		
public override String RTTI_object_get_string(Int32 index,Int32 Index_in_array)
		{
			switch(index)
			{
			case 0:return "";
			
			}
			return ""; 
		}
		
		/// <summary>
		/// Every setter returns false for every index, so DATA cannot be written through this
		/// interface.
		/// </summary>
		public override Boolean RTTI_object_set_bool(Int32 index, Boolean Value, Int32 Index_in_array)
		{
			switch(index)
			{
			case 0 :return false;
			}
			return false;
		}
		
		public override Boolean RTTI_object_set_int(Int32 index, Int64 Value, Int32 Index_in_array)
		{
			switch(index)
			{
			case 0 :return false;
			}
			return false; 
		}
		
		public override Boolean RTTI_object_set_real(Int32 index, Double Value, Int32 Index_in_array)
		{
			switch(index)
			{
			case 0 :return false;
			}
			return false;
		}
		
		public override Boolean RTTI_object_set_string(Int32 index, String Value, Int32 Index_in_array)
		{
			switch(index)
			{
			case 0 :return false;
			}
			return false;
		}
		
		public static Int32 First_localize_item_C_Fake_parameters=0;
		
		
		/// <summary>
		/// The hard link is made with kind 0 and the weak link with kind 1. Do.This_obj comes from
		/// the weak link so the methods object reaches this instance. Both field-init hooks are
		/// empty here.
		/// </summary>
		public static Ref_obj New()
		{
			C_Fake_parameters Result = new C_Fake_parameters();
			
			Result.hard_link=new Ref_obj(Result,0);
			Result.weak_link=new Ref_obj(Result,1);
			Result.Write=Result;
			Result.Do.This_obj=Result.weak_link.Obj;
			
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			
			return Result.hard_link;
		}
		
		public static void Do_init_fields_simple(C_Fake_parameters Result)
		{
		
		}
		
		public static void Do_init_fields_not_simple(C_Fake_parameters Result)
		{
		
		}
		
		/// <summary>
		/// Same wiring as New, but the hard link uses kind 2 and the field-init hooks are skipped;
		/// init_class_C_Fake_parameters builds its two special instances this way.
		/// </summary>
		public static Ref_obj New_nofields()
		{
			C_Fake_parameters Result = new C_Fake_parameters();
			
			Result.hard_link=new Ref_obj(Result,2);
			Result.weak_link=new Ref_obj(Result,1);
			Result.Write=Result;
			Result.Do.This_obj=Result.weak_link.Obj;
			
			return Result.hard_link;
		}
		
		public static Ref_obj New_owned(Ref_obj owner)
		{
			Ref_obj Result=New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		
		/// <summary>
		/// The NONE instance gets a hard-link Count of -1 and its write target is a separate dummy,
		/// so writes made through the NONE object land on the dummy. Both get Noneclass methods
		/// objects whose Erase does nothing.
		/// </summary>
		public static void init_class_C_Fake_parameters()
		{
		NoneObj_C_Fake_parameters=(C_Fake_parameters)New_nofields().Obj;
		NoneObj_C_Fake_parameters.hard_link.Count=-1;
		NoneObj_C_Fake_parameters.Is_NONE_object=true;
		DummyObj_C_Fake_parameters=(C_Fake_parameters)New_nofields().Obj;
		NoneObj_C_Fake_parameters.write=DummyObj_C_Fake_parameters;
			NoneObj_C_Fake_parameters.DO=new Noneclass_C_Fake_parameters(NoneObj_C_Fake_parameters);
			DummyObj_C_Fake_parameters.DO=new Noneclass_C_Fake_parameters(DummyObj_C_Fake_parameters);
		
		
		
		}
		
		
		public static C_Fake_parameters NoneObj_C_Fake_parameters;
		public static C_Fake_parameters DummyObj_C_Fake_parameters;
		
		public override AL4_object NONE_base_obj()
		{
			return null;
		}
		
		public override Ref_obj NONE_obj_instance()
		{
			return NoneObj_C_Fake_parameters.hard_link;
		}
		public static FixAStr DATA = new FixAStr(new string[] {""});
		
		
		public new Methods_C_Fake_parameters Do{get { return (Methods_C_Fake_parameters)DO; } }
		public C_Fake_parameters(){DO=new Methods_C_Fake_parameters(this);}


 /// <summary>
 /// Replaces the list rather than appending to it, so an empty X_P leaves an empty list. The Int64
 /// loop index is cast to Int32 for indexing.
 /// </summary>
 static public  void M_Set_parameters(ArrayStr X_P)
{
//[-- start unpacked function M_Set_parameters
 System_functions.parameters=new System.Collections.Generic.List<String>();
for(Int64 TI1=((Int64)0);(TI1<X_P.Count);TI1+=((Int64)1))
{
/* unpacked as set THIS.parameters()+=X_P(TI1)*/
System_functions.parameters.Add(X_P[(Int32)(TI1)]);

}

//--- end unpacked function M_Set_parameters]
}

 /// <summary>
 /// Stores the value as given, with no checks.
 /// </summary>
 static public  void M_Change_command_line(String X_Val)
{
//[-- start unpacked function M_Change_command_line
 System_functions.test_command_line=X_Val;

//--- end unpacked function M_Change_command_line]
}


}
}
