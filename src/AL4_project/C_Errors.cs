using AL4;
using System;

namespace AL4_project
{public class C_Errors:AL4_object
		{
		/// <summary>
		/// The cast assumes write is always a C_Errors; New and New_nofields set it to the object
		/// itself.
		/// </summary>
		public C_Errors Write
		{
			get {return (C_Errors)write;}
			set { write=value;}
		}
		
		public override Int32 RTTI_object_type()
		{
			return 69;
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
		/// Field 0 (DATA) is reported as a text array. What 4 gives the live length of the static
		/// DATA, shared by all instances. An unknown index or What gives 0.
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
		/// Every RTTI setter returns false for every field, so DATA cannot be written this way.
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
		
		public static Int32 First_localize_item_C_Errors=0;
		
		
		public static Ref_obj New()
		{
			C_Errors Result = new C_Errors();
			
			Result.hard_link=new Ref_obj(Result,0);
			Result.weak_link=new Ref_obj(Result,1);
			Result.Write=Result;
			Result.Do.This_obj=Result.weak_link.Obj;
			
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			
			return Result.hard_link;
		}
		
		public static void Do_init_fields_simple(C_Errors Result)
		{
		
		}
		
		public static void Do_init_fields_not_simple(C_Errors Result)
		{
		
		}
		
		/// <summary>
		/// Like New, but it skips field initialisation and creates the hard link with 2 instead of
		/// 0. The none and dummy objects are built this way.
		/// </summary>
		public static Ref_obj New_nofields()
		{
			C_Errors Result = new C_Errors();
			
			Result.hard_link=new Ref_obj(Result,2);
			Result.weak_link=new Ref_obj(Result,1);
			Result.Write=Result;
			Result.Do.This_obj=Result.weak_link.Obj;
			
			return Result.hard_link;
		}
		
		public static Ref_obj New_owned(Ref_obj owner)
		{
			// Fields are initialised before the owner is attached.
			Ref_obj Result=New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		
		public static void init_class_C_Errors()
		{
		// Must run before NONE_obj_instance or Methods_C_Errors.THIS is used, since both statics
		// are null until then.
		NoneObj_C_Errors=(C_Errors)New_nofields().Obj;
		NoneObj_C_Errors.hard_link.Count=-1;
		NoneObj_C_Errors.Is_NONE_object=true;
		DummyObj_C_Errors=(C_Errors)New_nofields().Obj;
		// The none object's write target becomes the dummy object, not itself.
		NoneObj_C_Errors.write=DummyObj_C_Errors;
			// Both get Noneclass handlers, whose Erase does nothing.
			NoneObj_C_Errors.DO=new Noneclass_C_Errors(NoneObj_C_Errors);
			DummyObj_C_Errors.DO=new Noneclass_C_Errors(DummyObj_C_Errors);
		
		
		
		}
		
		
		public static C_Errors NoneObj_C_Errors;
		public static C_Errors DummyObj_C_Errors;
		
		public override AL4_object NONE_base_obj()
		{
			return null;
		}
		
		public override Ref_obj NONE_obj_instance()
		{
			return NoneObj_C_Errors.hard_link;
		}
		public static FixAStr DATA = new FixAStr(new string[] {""});
		
		
		public new Methods_C_Errors Do{get { return (Methods_C_Errors)DO; } }
		public C_Errors(){DO=new Methods_C_Errors(this);}


 static public  void M_Reset_errors()
{
//[-- start unpacked function M_Reset_errors
 AL4_system.Reset_errors() ;
//--- end unpacked function M_Reset_errors]
}

 static public  void M_Clear_errors()
{
//[-- start unpacked function M_Clear_errors
 M_Reset_errors() ;
//--- end unpacked function M_Clear_errors]
}

 static public  String M_Last_errors()
{
// declarations
//[1 String
 String Result=("");
//simple_result=0
//]

 Int64 X_I=(0);

//[1 Int64
 Int64 T5=((Int64)(M_Count_errors()-(1)));
//simple_result=0
//]

//[4 if < (uint) while < (uint) do{
for(X_I=((Int64)0);(X_I<=T5);X_I+=((Int64)1))
{
				// T5 is count minus 1, so with no errors the loop never runs and the result stays
				// empty. Errors "a" and "b" give "a", CR LF, "b", CR LF before M_Trim.
				Result=Result+M_Errors(X_I)+(Char)13+(Char)10;
}
//]

 M_Reset_errors() ;

 // The reset comes after every entry is read. Calling this again returns an empty string until new
 // errors are added.
 Result=C_String_functions.M_Trim(Result) ;

//[-- start unpacked function M_Last_errors
 return Result;
//--- end unpacked function M_Last_errors]
}

 static public  Int64 M_Count_errors()
{
// declarations
//[1 Int64
 Int64 Result=(0);
//simple_result=0
//]

 Result=(Int64)AL4_system.Errors_count();

//[-- start unpacked function M_Count_errors
 return Result;
//--- end unpacked function M_Count_errors]
}

 static public  Int64 M_Errors_count()
{
// declarations
//[1 Int64
 Int64 Result=(0);
//simple_result=0
//]

 Result=M_Count_errors() ;

//[-- start unpacked function M_Errors_count
 return Result;
//--- end unpacked function M_Errors_count]
}

 /// <summary>
 /// The UInt32 cast turns a negative index into a large value, so one comparison rejects it. An
 /// out-of-range index gives an empty string.
 /// </summary>
 static public  String M_Errors(Int64 X_Index)
{
// declarations
//[1 String
 String Result=("");
//simple_result=0
//]

// [if 

if ((UInt32)(X_Index)<AL4_system.Errors.Count) 
{
// [block
 
 Result=AL4_system.Errors[(Int32)(X_Index)];

// block]
}
// ]


//[-- start unpacked function M_Errors
 return Result;
//--- end unpacked function M_Errors]
}

 static public  void M_Add_custom_error(String X_E)
{

 AL4_system.Add_error_descr(X_E) ;

return;
//[-- start unpacked function M_Add_custom_error
//--- end unpacked function M_Add_custom_error]
}


}
}
