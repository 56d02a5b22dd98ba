/*
 * Loads, applies and maintains .lng language files made of [section] headers and key=value lines,
 * for a string table held by C_NATIVE_Localize_str. M_Localize finds the file for a language,
 * first in the configured language directory or the start directory and then under
 * M_Path_translated_strings. It reads the file with M_load and hands it to M_Localize_by, which
 * overlays matching keys onto the built-in lines and passes parallel key and value lists back to
 * the native side. M_Save_untranslated writes the built-in lines to a .lng file and, when they
 * differ from that file's previous contents, merges added and removed entries into every .lng file
 * in the same directory. The remaining members are the object wiring and reflection-style
 * accessors of the class.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AL4;

namespace AL4_project
{
/// <summary>
/// All localization logic is static; an instance carries only the reference links and the method
/// object that New and init_class_C_Localize_str wire up.
/// </summary>
public class C_Localize_str:AL4.AL4_object
{
	// Class C_Localize_str static fields
	public static int First_localize_item_C_Localize_str; 
	/// <summary>
	/// Placeholder returned by NONE_obj_instance; it stays null until init_class_C_Localize_str
	/// runs.
	/// </summary>
	public static C_Localize_str NoneObj_C_Localize_str;
	/// <summary>
	/// Receives writes aimed at the NONE object, because init_class_C_Localize_str points NoneObj's
	/// write target at it.
	/// </summary>
	public static C_Localize_str DummyObj_C_Localize_str;
	// End class C_Localize_str static fields

	// Type C_Localize_str fields {
	public static FixAStr DATA;

	/// <summary>
	/// Type code reported to the reflection-style accessors; DATA at index 0 is the only field they
	/// describe.
	/// </summary>
	public override int RTTI_object_type()
	{
		return 11;
	}

	public override int RTTI_object_field_count()
	{
		return 1;
	}
	public override string RTTI_object_field_name(int index)
	{
		switch(index)
		{
			case 0:
				return "DATA";
		  default:
		   break;
		} // end switch
		return "";
	}

	/// <summary>
	/// For DATA, What values 0 to 4 return the constants noted, and What 4 returns the live element
	/// count of DATA, which the static constructor makes 1; any other index or What returns 0.
	/// </summary>
	public override int RTTI_object_info_field(int index, int What)
	{ // type_code(index)=5
		switch(index)
		{ // type_code{5}={field,field_final,array,params,any_array,task,const,output}
		  case 0: // DATA
			switch(What)
			{
				case 0: // type
					return 5; // field
				case 1: // instances
					return 1; // field_final
				case 2: // array
					return 1; // field_final
				case 3: // params
					return 1; // field_final
				case 4: // length
					return DATA.Count; // field_final
			}
			break;
	  default:
	   break;
		} // end switch
		return 0;
	}

	/// <summary>
	/// DATA cannot be read or written through these accessors: the getter yields an empty string
	/// and every setter returns false, whatever the index.
	/// </summary>
	public override string RTTI_object_get_string(int index, int Index_in_array)
	{	switch(index)
		{
			case 0: break; // DATA
		  default:
		   break;
		} // end switch
		return "";
	}

	public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
	{
		switch(index)
		{
			case 0: return false; // DATA
		  default:
		   break;
		} // end switch
		return false;
	}

	public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
	{
		switch(index)
		{
			case 0: return false; // DATA
		  default:
		   break;
		} // end switch
		return false;
	}

	public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
	{
		switch(index)
		{
			case 0: return false; // DATA
		  default:
		   break;
		} // end switch
		return false;
	}

	public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
	{
		switch(index)
		{
			case 0: return false; // DATA
		  default:
		   break;
		} // end switch
		return false;
	}
	// } End type C_Localize_str fields 

	public new C_Localize_str Write
	{	get { return (C_Localize_str)write; }
		set { write = value; }
	}
	/// <summary>
	/// Casts the method object created in the constructor, so Do is usable as soon as the instance
	/// exists.
	/// </summary>
	public new Methods_C_Localize_str Do
	{	get { return ((Methods_C_Localize_str)DO);}
	}

	// } End Type C_Localize_str

	public static Ref_obj New()
	{	C_Localize_str Result;
		// Builds the instance, gives it a hard and a weak reference link, points Write at itself
		// and the method object's This_obj at the weak link's object, then runs the field
		// initializers and returns the hard link.
		Result = new C_Localize_str();
		Result.hard_link = new Ref_obj(Result,0);
		Result.weak_link = new Ref_obj(Result,1);

		Result.Write = Result;
		Result.Do.This_obj = Result.weak_link.Obj;
		Do_init_fields_simple(Result);
		Do_init_fields_not_simple(Result);
		return Result.hard_link;
	}


	/// <summary>
	/// Both initializers are empty because the only field, DATA, is static and is set in the static
	/// constructor.
	/// </summary>
	public static void Do_init_fields_simple(C_Localize_str Result)
	{ // init fields not objects

	}

	public static void Do_init_fields_not_simple(C_Localize_str Result)
	{ // init fields object
	return;

	}

	/// <summary>
	/// Same wiring as New, except that the hard link gets a different second argument and the field
	/// initializers are skipped; init_class_C_Localize_str uses it for the NONE and dummy objects.
	/// </summary>
	public static Ref_obj New_nofields()
	{	C_Localize_str Result;
		Result = new C_Localize_str();
		Result.hard_link = new Ref_obj(Result,2);
		Result.weak_link = new Ref_obj(Result,1);
		Result.Write = Result;
		Result.Do.This_obj = Result.weak_link.Obj;

		return Result.hard_link;
	}

	/// <summary>
	/// Creates a fully initialized object through New, then registers it with owner via Owned_by.
	/// </summary>
	public static Ref_obj New_owned(Ref_obj owner)
	{	Ref_obj Result;
		Result = New();
		Result.Obj.Owned_by(owner);
		return Result;
	}

	/// <summary>
	/// Must run before NONE_obj_instance is used, or that method dereferences a null NoneObj. The
	/// NONE object gets a hard link count of -1 and the NONE flag. Its write target is the dummy
	/// object, so writes through NONE land on the dummy. Both objects get a Noneclass method
	/// object, whose Erase does nothing.
	/// </summary>
	public static void init_class_C_Localize_str()
	{
		NoneObj_C_Localize_str = (AL4_project.C_Localize_str)New_nofields().Obj;
		NoneObj_C_Localize_str.hard_link.Count = -1;
		NoneObj_C_Localize_str.Is_NONE_object = true;
		DummyObj_C_Localize_str = (AL4_project.C_Localize_str)New_nofields().Obj;
		NoneObj_C_Localize_str.write = DummyObj_C_Localize_str;
		NoneObj_C_Localize_str.DO = new Noneclass_C_Localize_str(NoneObj_C_Localize_str);
		DummyObj_C_Localize_str.DO = new Noneclass_C_Localize_str(DummyObj_C_Localize_str);
	}

	public override AL4_object NONE_base_obj()
	{
		return null;
	}

	public override Ref_obj NONE_obj_instance()
	{
		return NoneObj_C_Localize_str.hard_link;
	}

	/// <summary>
	/// Creating the method object here lets New reach Do.This_obj right after construction.
	/// </summary>
	public C_Localize_str()
	{
		DO = new Methods_C_Localize_str(this);
	}

	public static void M_Localize(string X_Lang, string X_Prefix, bool X_Write)
	{	List<ArrayAny> __templist = ArrayAny.allocate_list_temps(); // array variables
		string Li_path = "";
		DynAStr Li_translated = new DynAStr();

		try{
		// With X_Write set, the built-in strings are exported as Default_.lng (the language code
		// is empty) before this language's file is loaded.
		if( X_Write ) 
			M_Save_untranslated("","Default");
		// Search order: the configured language directory, or else the start directory. If no
		// matching file exists there, an empty source makes M_Find_language_file fall back to
		// M_Path_translated_strings.
		Li_path = C_NATIVE_Localize_str.M_Get_path_directory_lang();
		if( ("").Equals( Li_path) ) 
			Li_path = C_System_functions.M_Start_dir();
		Li_path = M_Find_language_file(X_Lang,Li_path);
		if( ! C_File_path.M_Exists( Li_path) ) 
			Li_path = M_Find_language_file(X_Lang,"");
		// When neither place has a file, the current strings are left untouched.
		if( ! C_File_path.M_Exists( Li_path) ) 
			return;
		Li_translated.Delete_range( 0, 2147483647L );
		M_load(Li_path,Li_translated);
		// The whole file is passed as one fixed array spanning indexes 0 to Count-1; temporaries
		// recorded in __templist are released in the finally block.
		M_Localize_by(FixAStr.new_FixAStr(__templist,Li_translated,0,Li_translated.Count-1),X_Prefix);
		}finally{
		Li_translated.Clear();
		ArrayAny.release_temp_lists(__templist);}
	}

	public static void M_Localize_by(ArrayStr X_Tr, string X_Prefix)
	{	DynAStr Li_originalUS = new DynAStr();
		string Li_sUS = "";
		long Li_idx_section = 0;
		long Li_idx_key = 0;
		string Li_key = "";
		long Li_idx_s = 0;
		long Li_key_len = 0;
		bool Li_to_save = true; // also when no text differs from the built-in ones: back to English from another language
		DynAStr Li_tmp = new DynAStr();

		try{
		try
		{
		Li_originalUS.Delete_range( 0, 2147483647L );
		// Li_originalUS starts as the built-in header and key=value lines. Matching lines are
		// replaced in place by translated ones, so keys absent from the file keep their built-in
		// text.
		C_NATIVE_Localize_str.M_Get_untranslated_strings(Li_originalUS);
		int __localWhat1 = X_Tr.Count;
		int __localI2 = 0;
		for (; __localI2 < __localWhat1; __localI2++)
		{	Li_sUS = X_Tr.get_str(__localI2);
			// A header moves the current section to its position among the built-in lines. An
			// unknown section gives -1, and every line up to the next header is then ignored.
			if( ("[").Equals( AL4_system.Single_symbol(Li_sUS, 0)))
			{	Li_idx_section = M_find_section(Li_originalUS,Li_sUS);
				continue;
			}
			if( ! ( Li_idx_section >= 0 )) 
				continue;
			if( ! C_String_functions.M_Starting(Li_sUS,X_Prefix) ) 
				continue;
			// Li_key_len is the position of '=' and Li_key is the text before it; for example,
			// 'Ok=Hotovo' gives 2 and 'Ok'.
			Li_key_len = Li_sUS.IndexOf("=");
			Li_key = AL4_system.Substring(Li_sUS,0,(int)Li_key_len - 1);
			long __localWhat1231233 = Li_originalUS.Count - 1;
			Li_idx_s = Li_idx_section + 1;
			// The scan stays inside the section: it stops at the next header or at a line already
			// equal to the translated one. A line is replaced only when its '=' sits at the same
			// position and its key text compares equal, so 'Ok' never overwrites 'Okay'.
			for (; Li_idx_s <= __localWhat1231233; Li_idx_s++)
			{	if( ("[").Equals( AL4_system.Single_symbol(Li_originalUS.get_str((int)Li_idx_s),0))
				 || Li_originalUS.get_str((int)Li_idx_s).Equals( Li_sUS) ) 
					break;
				Li_idx_key = Li_originalUS.get_str((int)Li_idx_s).IndexOf("=");
				if( (Li_key_len) != (Li_idx_key) ) 
					continue;
				if( 0 == AL4_system.CompareSubstrWithStr(Li_originalUS.get_str((int)Li_idx_s),0,(int)(Li_idx_key - 1),Li_key) )
				{	Li_originalUS.set_str((int)Li_idx_s, Li_sUS); // pripisat prekladovy text
					Li_to_save = true;
				}
			}
			;
		}
		;
		// The merged lines are split into two parallel lists. Li_tmp receives each header and each
		// key, and Li_originalUS keeps the matching value, with headers blanked so the indexes
		// stay aligned; 'Ok=Hotovo' becomes 'Ok' and 'Hotovo'.
		if( Li_to_save )
		{	Li_tmp.Delete_range( 0, 2147483647L );
			int __localWhat0 = Li_originalUS.Count;
			int __localTr3 = 0;
			for (; __localTr3 < __localWhat0; __localTr3++)
			{	Li_sUS = Li_originalUS.get_str(__localTr3);
				if( ("[").Equals( AL4_system.Single_symbol(Li_sUS, 0)) )
				{	Li_tmp.Add(Li_sUS);
					Li_originalUS.set_str(__localTr3, "");
				}
				else
				{	Li_key_len = Li_sUS.IndexOf("=");
					Li_tmp.Add( AL4_system.Substring(Li_sUS,0,(int)Li_key_len - 1));
					Li_originalUS.set_str(__localTr3, AL4_system.Substring(Li_sUS,(int)(Li_key_len + 1),Li_sUS.Length-1)); // hodnota 
				}
			}
			;
			// Equal length and shared indexes are what pair each key with its value on the native
			// side.
			C_NATIVE_Localize_str.M_Set_translated_strings(Li_tmp,Li_originalUS);
		}
		}
		catch( System.OutOfMemoryException  Any_E )
		{	AL4_system.Any_exception( Any_E );
			// Out-of-memory is reported through Any_exception and swallowed, unless
			// Recursion_counter exceeds 1, in which case it is rethrown.
			if( AL4_system.Recursion_counter > 1 ) // please nemitam 2x
				throw;
		}
		}finally{
		// The lists are cleared on every exit, including a rethrown exception.
		Li_originalUS.Clear();
		Li_tmp.Clear();}
	}

	public static string M_Find_language_file(string X_Lang, string X_Source)
	{	string Result = "";
		string Li_dir = "";
		DynAStr Li_files = new DynAStr();
		string Li_path = "";
		string Li_lang_and_ext = "";

		try{
		Li_dir = C_String_functions.M_Trailing_slash(X_Source);
		// An empty result from M_Trailing_slash switches to the native translated-strings path; a
		// directory that does not exist yields an empty string.
		if( ("").Equals( Li_dir) ) 
			Li_dir = C_NATIVE_Localize_str.M_Path_translated_strings();
		if( ! C_File_path.M_Directory_exists( Li_dir) ) 
			return Result;
		Li_files.Delete_range( 0, 2147483647L );
		C_File_path.M_Catalog(Li_dir,Li_files);
		int __localWhat1 = Li_files.Count;
		int __localI2 = 0;
		for (; __localI2 < __localWhat1; __localI2++)
		{	Li_path = Li_files.get_str(__localI2);
			// An entry passes only if lowercasing it and changing its extension to .lng leaves the
			// name unchanged, and if the name without extension ends in '_' plus the lowercased
			// language code. For example, X_Lang 'SK' accepts 'Slovak_sk.LNG'. The first match in
			// catalog order is returned, prefixed with the directory and keeping its original
			// case.
			if( ! C_String_functions.M_Lower(Li_path).Equals( C_File_path.M_Change_ext(C_String_functions.M_Lower(Li_path),".lng")) ) 
				continue;
			Li_lang_and_ext = C_File_path.M_Change_ext(C_String_functions.M_Lower(Li_path),"");
			if( ! C_String_functions.M_Ending(Li_lang_and_ext, "_" + C_String_functions.M_Lower(X_Lang)) ) 
				continue;
			Result = Li_dir + Li_path;
			return Result;
		}
		;
		return Result;
		}finally{
		Li_files.Clear();}
	}

	/// <summary>
	/// Stores the directory with a trailing slash, so the code that reads it can append file names
	/// directly.
	/// </summary>
	public static void M_Set_directory_lang(string X_Dir)
	{
		C_NATIVE_Localize_str.M_Set_path_directory_lang(C_String_functions.M_Trailing_slash(X_Dir));
	}

	/// <summary>
	/// Returns the stored directory as is; an empty value makes the callers in this class fall back
	/// to the start directory.
	/// </summary>
	public static string M_Get_directory_lang()
	{	string Result = "";

		Result = C_NATIVE_Localize_str.M_Get_path_directory_lang();
		return Result;
	}

	public static void M_Save_untranslated(string X_Lang, string X_Language_name)
	{	DynAStr Li_originalUS = new DynAStr();
		DynAStr Li_Translated = new DynAStr();
		string Li_path = "";
		string Li_dest = "";
		string Li_s = "";
		bool Li_not_equal = false;
		string Li_sUS = "";
		long Li_idx = 0;
		string Li_dir = "";
		DynAStr Li_files = new DynAStr();
		bool Li_removed = false;

		try{
		// The native flag is checked and set before any file work, so the export runs at most once
		// while that flag stays set, even if the writes below fail.
		if( C_NATIVE_Localize_str.M_Are_untranslated_saved() ) 
			return;
		C_NATIVE_Localize_str.M_Set_untranslated_saved(true);

		Li_originalUS.Delete_range( 0, 2147483647L );
		C_NATIVE_Localize_str.M_Get_untranslated_strings(Li_originalUS);
		Li_Translated.Delete_range( 0, 2147483647L );
		Li_path = C_NATIVE_Localize_str.M_Get_path_directory_lang();
		if( ("").Equals( Li_path) ) 
			Li_path = C_System_functions.M_Start_dir();
		// The previous file contents are loaded before the file is overwritten; Li_Translated is
		// what the comparison below checks the built-in lines against.
		M_load(Li_path + X_Language_name + "_" + X_Lang + ".lng",Li_Translated);
		Li_dest = Li_path + X_Language_name + "_" + X_Lang + ".lng";
		// M_save reports success by whether the file exists afterwards. If it fails and the path
		// is not the start directory, the same file name is tried under M_Path_translated_strings,
		// reloading that file's previous contents first; a failure there ends the method.
		if( ! M_save(Li_dest,Li_originalUS) )
		{	if( ! C_System_functions.M_Start_dir().Equals( Li_path) )
			{	Li_dest = C_String_functions.M_Trailing_slash(C_NATIVE_Localize_str.M_Path_translated_strings()) + X_Language_name + "_" + X_Lang + ".lng";
				M_load(Li_dest,Li_Translated);
				if( ! M_save(Li_dest,Li_originalUS) )
					return;
			}
		}
		// Both lists are right-trimmed, so trailing spaces do not count as differences.
		int __localWhat1 = Li_Translated.Count;
		int __localI2 = 0;
		for (; __localI2 < __localWhat1; __localI2++)
		{	Li_s = Li_Translated.get_str(__localI2);
			Li_Translated.set_str(__localI2, C_String_functions.M_RTrim(Li_s));
		}
		;
		int __localWhat3 = Li_originalUS.Count;
		int __localI4 = 0;
		for (; __localI4 < __localWhat3; __localI4++)
		{	Li_s = Li_originalUS.get_str(__localI4);
			Li_originalUS.set_str(__localI4, C_String_functions.M_RTrim(Li_s));
		}
		;
		// The lists differ when their line counts differ. Otherwise each section of the old file
		// is compared with M_equal_sections, and the first mismatch stops the loop. Equal lists
		// mean the built-in strings have not changed, and the other language files are left alone.
		Li_not_equal = ! ( Li_Translated.Count == Li_originalUS.Count );
		if( ! Li_not_equal )
		{
			long __localWhat5 = Li_Translated.Count;
			long __localI6 = 0;
			for (; __localI6 < __localWhat5; __localI6++)
			{	if( ! ( ("[").Equals( AL4_system.Single_symbol(Li_Translated.get_str((int)__localI6),0))  ) ) 
					continue;
				Li_idx = Li_idx + 1;
				Li_not_equal = ! M_equal_sections((string)Li_Translated.get_str((int)__localI6),Li_Translated,Li_originalUS);
				if( Li_not_equal )
					break;
			}
			;
		}
		if( ! Li_not_equal ) 
			return;

		// Every .lng file in the destination's directory, the one just written included, is
		// reloaded and merged with the built-in lines.
		Li_dir = C_File_path.M_Extract_path(Li_dest);
		Li_files.Delete_range( 0, 2147483647L );
		C_File_path.M_Catalog(Li_dir,Li_files);
		int __localWhat7 = Li_files.Count;
		int __localI8 = 0;
		for (; __localI8 < __localWhat7; __localI8++)
		{	Li_sUS = Li_files.get_str(__localI8);
			if( ! C_String_functions.M_Lower(Li_sUS).Equals( C_File_path.M_Change_ext(C_String_functions.M_Lower(Li_sUS),".lng")) ) 
				continue;
			Li_path = Li_dir + Li_sUS;
			// A name is skipped when prefixing the directory leaves it equal, ignoring case, which
			// happens when the directory part is empty.
			if(C_String_functions.M_Lower(Li_path).Equals( C_String_functions.M_Lower(Li_sUS)) ) 
				continue;
			Li_Translated.Clear();
			M_load(Li_path,Li_Translated);
			Li_removed = M_delete_not_present(Li_Translated,Li_originalUS);
			// Because || short-circuits, M_add_new runs only when nothing was removed; the file is
			// rewritten when either call changed it.
			if( Li_removed || M_add_new(Li_Translated,Li_originalUS) )
				M_save(Li_path,Li_Translated);
		}

		}finally{
		Li_originalUS.Clear();
		Li_Translated.Clear();
		Li_files.Clear();}
	}

	/// <summary>
	/// Compares one section as an unordered set of non-empty lines: each line in X_A's section must
	/// occur within X_B's section, and the reverse. A section missing from X_B gives false. Order
	/// and blank lines do not matter, and only presence is checked, so the lines a, a, b equal a,
	/// b.
	/// </summary>
	public static bool M_equal_sections(string X_Sec, ArrayStr X_A, ArrayStr X_B)
	{	bool Result = false;
		long Li_line_A1 = 0;
		long Li_line_A2 = 0;
		long Li_line_B1 = 0;
		long Li_line_B2 = 0;
		long k = 0;
		long Li_idx = 0;

		Li_line_A1 = M_find_str(X_A,X_Sec,0);
		Li_line_A2 = M_end_of_sec(X_A,Li_line_A1);
		Li_line_B1 = M_find_str(X_B,X_Sec,0);
		if( Li_line_B1 < 0 ) 
			return Result;
		Li_line_B2 = M_end_of_sec(X_B,Li_line_B1);
		long __localWhat1 = Li_line_A1 + 1;
		long __localWhat2 = Li_line_A2;
		k = __localWhat1;
		for (; k <= __localWhat2; k++)
		{	if( ("").Equals( X_A.get_str((int)k)) ) 
				continue;
			Li_idx = 0;
			Li_idx = M_find_str(X_B,X_A.get_str((int)k),Li_line_B1);
			// The hit must lie after the header and no later than the section's last line; -1, or
			// a hit in another section, counts as missing.
			if( Li_line_B1 < Li_idx && Li_idx <= Li_line_B2 ) 
				continue;
			// ak som tu nenasiel retazec odbo
			return Result;
		}
		;
		long __localWhat3 = Li_line_B1 + 1;
		long __localWhat4 = Li_line_B2;
		k = __localWhat3;
		for (; k <= __localWhat4; k++)
		{	if( ("").Equals( X_B.get_str((int)k)) ) 
				continue;
			Li_idx = 0;
			Li_idx = M_find_str(X_A,X_B.get_str((int)k),Li_line_A1);
			if( Li_line_A1 < Li_idx && Li_idx <= Li_line_A2 ) 
				continue;
			// ak som tu nenasiel retazec odbo
			return Result;
		}
		;
		Result = true;
		return Result;
	}

	/// <summary>
	/// Returns the index of the first line from X_Start on that equals X_What after X_What is
	/// right-trimmed, or -1. The first-character test is a quick filter before the full comparison;
	/// list lines are not trimmed here.
	/// </summary>
	public static long M_find_str(ArrayStr X_List, string X_What, long X_Start)
	{	long Result = 0;
		string Li_trstr = "";
		string Li_first = "";
		long i = 0;

		Li_trstr = C_String_functions.M_RTrim(X_What);
		Li_first = AL4_system.Single_symbol(Li_trstr,0);
		long __localWhat1 = X_Start;
		long __localWhat2 = X_List.Count - 1;
		__localWhat2 = __localWhat2 + 1;
		i = __localWhat1;
		for (; i < __localWhat2; i++)
		{	if( ! ( Li_first.Equals( AL4_system.Single_symbol(X_List.get_str((int)i),0))  && Li_trstr.Equals( X_List.get_str((int)i)) ) ) 
				continue;
			Result = i;
			return Result;
		}
		;
		Result = -1;
		return Result;
	}

	/// <summary>
	/// Returns the last line of the section whose header is at X_Line. Result is always i-1 of the
	/// current pass, so a header at 3 and the next header at 7 give 6. If the scan meets no header,
	/// Count-1 is left.
	/// </summary>
	public static long M_end_of_sec(ArrayStr X_List, long X_Line)
	{	long Result = 0;
		long i = 0;

		long __localWhat1 = X_Line + 1;
		long __localWhat2 = X_List.Count;
		__localWhat2 = __localWhat2 + 1;
		i = __localWhat1;
		for (; i < __localWhat2; i++)
		{	Result = i - 1;
			if( ("[").Equals( AL4_system.Single_symbol(X_List.get_str((int)i),0)) ) 
				return Result;
		}
		;
		return Result;
	}

	/// <summary>
	/// Adds the lines of X_New that X_Old lacks to X_Old and returns true if anything was added.
	/// </summary>
	public static bool M_add_new(ArrayStr X_Old, ArrayStr X_New)
	{	bool Result = false;
		string Li_s = "";
		long Li_idx_s = 0;
		long Li_k = 0;
		string Li_key = "";
		long Li_i = 0;
		bool Li_found = false;

		try{
		int __localWhat1 = X_New.Count;
		int __localI2 = 0;
		for (; __localI2 < __localWhat1; __localI2++)
		{	Li_s = X_New.get_str(__localI2);
			if( ("[").Equals( AL4_system.Single_symbol(Li_s, 0)) )
				Li_idx_s = M_find_section(X_Old,Li_s);
			// A section unknown to X_Old is appended at the end. Since Li_idx_s stays negative,
			// each of its key lines is appended after it in the same order.
			if( Li_idx_s < 0 )
			{	Result = true;
				X_Old.Add(Li_s);
				continue;
			}
			if( ("[").Equals( AL4_system.Single_symbol(Li_s, 0)) ) 
				continue;
			// The key is the text before '='; it is looked for only up to the next header in
			// X_Old.
			Li_k = Li_s.IndexOf("=");
			Li_key = AL4_system.Substring(Li_s,0,(int)Li_k - 1);
			long __localWhat2311 = X_Old.Count - 1;
			Li_i = Li_idx_s + 1;
			Li_found = false;
			for (; Li_i <= __localWhat2311; Li_i++)
			{	if( ("[").Equals( AL4_system.Single_symbol(X_Old.get_str((int)Li_i),0))  ) 
					break;
				Li_k = X_Old.get_str((int)Li_i).IndexOf("=");
				if( 0 == AL4_system.CompareSubstrWithStr(X_Old.get_str((int)Li_i),0,(int)(Li_k - 1),Li_key) )
				{	Li_found = true;
					break;
				}
			}
			;
			if( Li_found )
				continue;
			Result = true;
			// A missing key goes directly after the section header, so several new keys of one
			// section end up in reverse order of X_New.
			X_Old.Insert((int)(Li_idx_s + 1),Li_s);
		}
		;
		return Result;
		}
		catch( System.OutOfMemoryException  Any_E )
		{	AL4_system.Any_exception( Any_E );
			if( AL4_system.Recursion_counter > 1 ) // please nemitam 2x
				throw;
		}
		// Reached only after an out-of-memory exception that was not rethrown.
		return false;
	}

	/// <summary>
	/// Deletes the key lines of X_Old whose key no longer appears in the same section of X_New, and
	/// tags sections that X_New lacks instead of deleting them. Returns true when a line was
	/// deleted.
	/// </summary>
	public static bool M_delete_not_present(ArrayStr X_Old, ArrayStr X_New)
	{	bool Result = false;
		bool Li_found_section = false;
		string Li_s = "";
		long Li_idx_s = 0;
		string Li_key = "";
		string Li_s2 = "";
		long Li_i = 0;
		long Li_k = 0;
		long Li_kk = 0;

		Li_found_section = false;
		int __localWhat1 = X_Old.Count;
		int __localI2 = 0;
		for (; __localI2 < __localWhat1; __localI2++)
		{	Li_s = X_Old.get_str(__localI2);
			if( ("[").Equals( AL4_system.Single_symbol(Li_s, 0)) )
			{	Li_found_section = false;
				Li_idx_s = M_find_section(X_New,Li_s);
				if( Li_idx_s < 0 )
				{	M_mark_section_remove(X_Old,__localI2);
					Li_found_section = true;
				}
				Li_idx_s = Li_idx_s + 1;
			}
			else
			{	if( Li_found_section ) 
					continue;
				// The end index here is IndexOf('=') itself, one more than in the other key
				// extractions, so the key keeps its '='. 'Ok=' then matches 'Ok=...' but not
				// 'Okay=...' in the M_Starting test.
				Li_key = AL4_system.Substring(Li_s,0,Li_s.IndexOf("="));
				if( ("").Equals( Li_key) ) 
					continue;
				Li_kk = AL4_system.imax(Li_idx_s,0);
				long __localWhat2311 = X_New.Count - 1;
				Li_i = Li_kk;
				// The search starts just after the section header. Reaching the next header first
				// means the key is gone, and the line is prefixed with ' - ' for deletion; running
				// off the end of X_New leaves the line as it is.
				for (; Li_i <= __localWhat2311; Li_i++)
				{	Li_s2 = X_New.get_str((int)Li_i);
					if( ("[").Equals( AL4_system.Single_symbol(Li_s2,0)) )
					{	X_Old.set_str((int)__localI2," - " + Li_s); // zmen na nepouzivany
						break;
					}
					if( C_String_functions.M_Starting(Li_s2,Li_key) )
						break;
				}
			}
		}
		;
		Li_k = AL4_system.imin(X_Old.Count - 1,X_Old.Count - 1);
		Li_kk = 0;
		Li_kk = Li_kk - 1;
		int __localWhat5 = (int)Li_kk;

		// Deletion runs from the last line to the first, so removing a line does not shift lines
		// still to be visited. Any line starting with ' - ' is deleted, including one read that
		// way from the file.
		for ( int __localI6 = (int)Li_k; __localI6 > __localWhat5; __localI6--)
		{	Li_s = X_Old.get_str(__localI6);
			if( ! C_String_functions.M_Starting(Li_s," - ") ) 
				continue;
			Result = true;
			X_Old.Delete(__localI6);
		}
		;
		return Result;
	}

	/// <summary>
	/// Replaces the header at X_Start with its text up to and including ']', followed by a marker
	/// and the current date and time. The name part is kept, so M_find_section still finds the
	/// section, and a later run replaces the old timestamp instead of adding another.
	/// </summary>
	public static void M_mark_section_remove(ArrayStr X_Old, long X_Start)
	{	string Li_s = "";
		// The date-time struct is released in the finally block.
		Ref_obj Li_dt = C_Date_time.St_date_time.New();

		try{
		Li_s = X_Old.get_str((int)X_Start);
		Object_assign_hard(ref Li_dt, C_Date_time.M_Now().Obj);
		Li_dt.Ref_dec_hard();
		X_Old.set_str((int)X_Start, AL4_system.Substring(Li_s,0,Li_s.IndexOf("]")) + " // did not used ? " + C_Date_time.M_S(Li_dt));
		}finally{
		Li_dt.Discard_struct();}
	}

	/// <summary>
	/// Headers are compared by their text up to and including ']', so '[Main] // did not used ?
	/// ...' matches '[Main]'. Returns the first matching index, or -1.
	/// </summary>
	public static long M_find_section(ArrayStr X_L, string X_Section)
	{	long Result = 0;
		string Li_sec = "";
		string Li_s = "";
		Li_sec = AL4_system.Substring(X_Section,0,X_Section.IndexOf("]"));
		int __localWhat1 = X_L.Count;
		int __localI2 = 0;
		for (; __localI2 < __localWhat1; __localI2++)
		{	Li_s = X_L.get_str(__localI2);
			if( ! ( ("[").Equals( AL4_system.Single_symbol(Li_s, 0)) && 0 == AL4_system.CompareSubstrWithStr(Li_s,0,Li_s.IndexOf("]"),Li_sec) ) ) 
				continue;
			Result = __localI2;
			return Result;
		}
		;
		Result = -1;
		return Result;
	}

	/// <summary>
	/// Writes X_Lines one per line after setting the stream encoding and a byte-order mark, closes
	/// the stream, and reports success by whether X_Path exists afterwards.
	/// </summary>
	public static bool M_save(string X_Path, ArrayStr X_Lines)
	{	bool Result = false;
		Ref_obj Li_file = C_File_stream.NoneObj_C_File_stream.hard_link;
		string Li_s = "";

		try{
		Object_assign_hard(ref Li_file, C_File_stream.M_Write_file_stream(X_Path,false).Obj);
		Li_file.Ref_dec_hard();
		((AL4_project.C_File_stream)Li_file.Obj).Do.M_Set_encoding(2);
		((AL4_project.C_File_stream)Li_file.Obj).Do.M_Write_bom();
		int __localWhat1 = X_Lines.Count;
		int __localJ2 = 0;
		for (; __localJ2 < __localWhat1; __localJ2++)
		{	Li_s = X_Lines.get_str(__localJ2);
			((AL4_project.C_File_stream)Li_file.Obj).Do.M_Write_line(Li_s);
		}
		;
		((AL4_project.C_File_stream)Li_file.Obj).Do.M_Close();
		Result = C_File_path.M_Exists(X_Path);
		return Result;
		}finally{
		Li_file.Ref_dec_hard();}
	}

	/// <summary>
	/// X_Lines is cleared first, so a missing file leaves it empty and returns false. Otherwise the
	/// file is read into memory and its encoding detected, with a detected value of 1 switched to
	/// 2. Each line is added without leading or trailing CR and LF.
	/// </summary>
	public static bool M_load(string X_Path, ArrayStr X_Lines)
	{	bool Result = false;
		Ref_obj Li_memfile = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;
		long Li_k = 0;
		string Li_t = "";

		try{
		X_Lines.Clear();
		if( ! C_File_path.M_Exists( X_Path) ) 
			return Result;
		Object_assign_hard(ref Li_memfile, C_Memory_stream_contig.M_File_to_memory(X_Path).Obj);
		Li_memfile.Ref_dec_hard();
		((AL4_project.C_Memory_stream_contig)Li_memfile.Obj).Do.M_Set_encoding(0);
		((AL4_project.C_Memory_stream_contig)Li_memfile.Obj).Do.M_Detect_encoding();
		if( ((AL4_project.C_Memory_stream_contig)Li_memfile.Obj).F_Encoding == 1 ) 
			((AL4_project.C_Memory_stream_contig)Li_memfile.Obj).Do.M_Set_encoding(2);
		// The numeric bound is only a cap; M_Ended is what ends the reading.
		for (Li_k = 0; Li_k < 2147483647L; Li_k++)
		{	if( ((AL4_project.C_Memory_stream_contig)Li_memfile.Obj).Do.M_Ended() ) 
				break;
			Li_t = ((AL4_project.C_Memory_stream_contig)Li_memfile.Obj).Do.M_Get_line();
			X_Lines.Add(M_trim_CR_LF(Li_t));
		}
		;
		Result = true;
		return Result;
		}
		catch( System.OutOfMemoryException  Any_E )
		{	AL4_system.Any_exception( Any_E );
			if( AL4_system.Recursion_counter > 1 ) // please nemitam 2x
				throw;
		}
		finally
		{	Li_memfile.Ref_dec_hard();
		}
		return false;
	}

	/// <summary>
	/// Removes CR and LF from both ends, one character per pass: leading ones first, then trailing
	/// ones, stopping at the first pass where neither end has one. '\r\nAbc\r\n' loses two leading
	/// and then two trailing characters and becomes 'Abc'. The original length bounds the passes,
	/// which suffices since each pass removes one character; an empty string is returned as is.
	/// </summary>
	public static string M_trim_CR_LF(string X_S)
	{	string Result = "";
		long Li_k = 0;

		Result = X_S;
		long __localWhat1 = 0;
		long __localWhat2 = Result.Length - 1;
		__localWhat2 = __localWhat2 + 1;
		for (Li_k = __localWhat1; Li_k < __localWhat2; Li_k++)
		{	if( (""+((char)10)).Equals( AL4_system.Single_symbol(Result, 0)) 
				    || (""+((char)13)).Equals( AL4_system.Single_symbol(Result, 0)) ) 
				Result = AL4_system.Substring(Result,1,Result.Length-1);
			else
			if( (""+((char)10)).Equals( AL4_system.Single_symbol(Result,Result.Length-1))
				    || (""+((char)13)).Equals( AL4_system.Single_symbol(Result,Result.Length-1)) ) 
				Result = AL4_system.Substring(Result,0,Result.Length-1-1);
			else
				break;
		}
		;
		return Result;
	}

	/// <summary>
	/// Builds a semicolon-separated list of name and code pairs from .lng files, splitting each
	/// name at its last underscore; 'Slovak_sk.lng' and 'German_de.lng' give 'Slovak;sk;German;de'.
	/// The configured or start directory is catalogued first. M_Path_translated_strings is tried in
	/// a second, final pass only when the first finds nothing.
	/// </summary>
	public static string M_List_languages()
	{	string Result = "";
		string Li_list = "";
		long Li_k = 0;
		DynAStr Li_files = new DynAStr();
		string Li_path = "";
		string Li_lang_and_ext = "";
		long Li_idx_sep = 0;

		try{
		Li_list = C_NATIVE_Localize_str.M_Get_path_directory_lang();
		if( ("").Equals( Li_list) ) 
			Li_list = C_System_functions.M_Start_dir();
		long __localWhat1 = 0;
		long __localWhat2 = 1;
		__localWhat2 = __localWhat2 + 1;
		Li_k = __localWhat1;
		for (; Li_k < __localWhat2; Li_k = Li_k + 1)
		{	Li_files.Delete_range( 0, 2147483647L );
			C_File_path.M_Catalog(Li_list,Li_files);
			int __localWhat21 = Li_files.Count;
			int __localI22 = 0;
			for (; __localI22 < __localWhat21; __localI22++)
			{	Li_path = Li_files.get_str(__localI22);
				if( ! C_String_functions.M_Lower(Li_path).Equals( C_File_path.M_Change_ext(C_String_functions.M_Lower(Li_path),".lng")) ) 
					continue;
				Li_lang_and_ext = C_File_path.M_Change_ext(Li_path,"");
				Li_idx_sep = C_String_functions.M_Find_last(Li_lang_and_ext,"_");
				Result = Result + ";" + AL4_system.Substring(Li_lang_and_ext,0,(int)Li_idx_sep - 1) + ";" + AL4_system.Substring(Li_lang_and_ext,(int)(Li_idx_sep + 1),Li_lang_and_ext.Length-1);
			}
			;
			if( ! ("").Equals( Result) ) 
				break;
			Li_list = C_NATIVE_Localize_str.M_Path_translated_strings();
		};
		// Every pair was appended with a leading ';', so the first character is dropped.
		Result = AL4_system.Substring(Result,1,Result.Length-1);
		return Result;
		}finally{
		Li_files.Clear();}
	}

	/// <summary>
	/// DATA is a one-element array holding an empty string, so the reflected length is 1.
	/// </summary>
	static C_Localize_str()
	{
		First_localize_item_C_Localize_str = 0;
		string[] __list_constructor1 = new string[]{"" // DATA
		};
		DATA = new FixAStr(__list_constructor1);
	}
	} // end class C_Localize_str.
	// End class C_Localize_str methods 
	// -------------------------------------

	// -------------------------------------
	public class Noneclass_C_Localize_str : Methods_C_Localize_str
	{	public Noneclass_C_Localize_str(C_Localize_str obj_this):base(obj_this)
		{
		}
		/// <summary>
		/// Erasing the NONE and dummy objects, which use this method class, does nothing.
		/// </summary>
		public override void Erase()
		{
		}
	} // end class C_Localize_str.
}
