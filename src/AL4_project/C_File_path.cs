/*
 * Gathers the AL4 runtime's file-system helpers as static methods: existence tests, delete,
 * recycle, rename, move and copy, folder listings, per-path details, timestamp and attribute
 * setting, size formatting, and reading or writing whole text files. Public entry points such as
 * M_Delete_file, M_Rename and M_Copy_file check that paths exist and, in test mode, that they
 * mention "test". They then hand off to lower-case M_ helpers that call System.IO or Win32, most
 * of them inside try blocks that discard exceptions. Times travel as milliseconds derived from OLE
 * Automation dates, and path details as St_file_detail structures passed around through AL4 hard
 * links.
 */
using System;

using AL4;
namespace AL4_project
{
public class C_File_path : AL4_object
{
	public static int First_localize_item_C_File_path;
	/// <summary>
	/// Shared placeholder built by init_class_C_File_path; its hard count is -1 and its write slot
	/// points at DummyObj_C_File_path.
	/// </summary>
	public static C_File_path NoneObj_C_File_path;
	public static C_File_path DummyObj_C_File_path;
	/// <summary>
	/// The static constructor fills this with one empty string; its Count is what
	/// RTTI_object_info_field reports for field 0, What 4.
	/// </summary>
	public static FixAStr DATA;
	public override int RTTI_object_type() { return 71; }
	/// <summary>
	/// Holds one path's details as M_File_detail fills them: attribute bit sum, size in bytes, and
	/// creation, last-write and last-access times in milliseconds.
	/// </summary>
	public class St_file_detail : Structure_any
	{
		public long f_Attrib;
		public double f_Size;
		public double f_Creation;
		public double f_Modified;
		public double f_Accessed;
		public static C_File_path.St_file_detail NoneObj_St_file_detail;
		public static C_File_path.St_file_detail DummyObj_St_file_detail;
		public St_file_detail() { }
		/// <summary>
		/// Copies all five fields into a new instance with its own hard and weak links, each
		/// starting at 1.
		/// </summary>
		public override Ref_obj Clone()
		{
			St_file_detail clone = new St_file_detail();
			clone.hard_link = new Ref_obj(clone, 1);
			clone.weak_link = new Ref_obj(clone, 1);
			clone.Write = clone; clone.f_Attrib = f_Attrib; clone.f_Size = f_Size; clone.f_Creation = f_Creation; clone.f_Modified = f_Modified; clone.f_Accessed = f_Accessed;
			return clone.hard_link;
		}
		public St_file_detail Write { get { return (St_file_detail)write; } set { write = value; } }
		/// <summary>
		/// The instance's Write points at itself, and the fields are zeroed; callers receive the
		/// hard link rather than the object.
		/// </summary>
		public static Ref_obj New()
		{
			St_file_detail Result = new St_file_detail();
			Result.hard_link = new Ref_obj(Result, 1);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static void Do_init_fields_simple(St_file_detail Result)
		{
			Result.f_Attrib = 0L;
			Result.f_Size = 0.0;
			Result.f_Creation = 0.0;
			Result.f_Modified = 0.0;
			Result.f_Accessed = 0.0;
		}
		public static void Do_init_fields_not_simple(St_file_detail Result)
		{
		}
		/// <summary>
		/// Same as New but leaves the fields at their C# defaults; init_class_St_file_detail uses
		/// it for the None and Dummy instances.
		/// </summary>
		public static Ref_obj New_nofields()
		{
			St_file_detail Result = new St_file_detail();
			Result.hard_link = new Ref_obj(Result, 1);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			return Result.hard_link;
		}
		/// <summary>
		/// Creates through New, then registers the object with owner through Owned_by.
		/// </summary>
		public static Ref_obj New_owned(Ref_obj owner)
		{
			Ref_obj obj = New();
			obj.Obj.Owned_by(owner);
			return obj;
		}
		/// <summary>
		/// The None instance gets a hard count of -1, and its write slot is redirected to a
		/// separate Dummy instance, so anything written through the None object's Write lands on
		/// the Dummy.
		/// </summary>
		public static void init_class_St_file_detail()
		{
			NoneObj_St_file_detail = (St_file_detail)New_nofields().Obj;
			NoneObj_St_file_detail.hard_link.Count = -1;
			NoneObj_St_file_detail.Is_NONE_object = true;
			DummyObj_St_file_detail = (St_file_detail)New_nofields().Obj;
			NoneObj_St_file_detail.write = DummyObj_St_file_detail;
		}
		public override AL4_object NONE_base_obj() { return null; }
		public override Ref_obj NONE_obj_instance() { return NoneObj_St_file_detail.hard_link; }
	} // End of class St_file_detail
	/// <summary>
	/// Exposes one reflectable field, DATA, at index 0; the RTTI overrides below answer only for
	/// that index.
	/// </summary>
	public override int RTTI_object_field_count() { return 1; }
	public override string RTTI_object_field_name(int index) {
		switch (index) {
		case 0: return "DATA";
		}
		return "";
	}
	/// <summary>
	/// Returns fixed descriptor values for field 0 by What code 0 to 4, with What 4 giving DATA's
	/// element count; any other index or code yields 0.
	/// </summary>
	public override int RTTI_object_info_field(int index, int What)
	{
		switch (index) {
		case 0: switch (What) {
			case 0: return 5;
			case 1: return 1;
			case 2: return 1;
			case 3: return 1;
			case 4: return DATA.Count;
		} break;
		} return 0;
	}
	/// <summary>
	/// DATA is not exposed as text; every index returns an empty string.
	/// </summary>
	public override string RTTI_object_get_string(int index, int Index_in_array)
	{
		switch (index) {
		case 0: return "";
		}
		return "";
	}
	/// <summary>
	/// This setter and the int, real and string setters below reject every write by returning
	/// false.
	/// </summary>
	public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
		switch (index) {
		case 0: return false;
		} return false;
	}
	public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) {
		switch (index) {
		case 0: return false;
		} return false;
	}
	public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
		switch (index) {
		case 0: return false;
		} return false;
	}
	public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
		switch (index) {
		case 0: return false;
		} return false;
	}
	public C_File_path Write { get { return (C_File_path)write; } set { write = value; } }
	/// <summary>
	/// Starts with a hard count of 0 and a weak count of 1, and binds the methods object's This_obj
	/// to the instance through its weak link.
	/// </summary>
	public static Ref_obj New()
	{
		C_File_path Result = new C_File_path();
		Result.hard_link = new Ref_obj(Result, 0);
		Result.weak_link = new Ref_obj(Result, 1);
		Result.Write = Result;
		Result.Do.This_obj = Result.weak_link.Obj;
		Do_init_fields_simple(Result);
		Do_init_fields_not_simple(Result);
		return Result.hard_link;
	}
	public static void Do_init_fields_simple(C_File_path Result)
	{
	}
	public static void Do_init_fields_not_simple(C_File_path Result)
	{
	}
	/// <summary>
	/// Unlike New, this starts the hard count at 2 and skips field initialisation.
	/// </summary>
	public static Ref_obj New_nofields()
	{
		C_File_path Result = new C_File_path();
		Result.hard_link = new Ref_obj(Result, 2);
		Result.weak_link = new Ref_obj(Result, 1);
		Result.Write = Result;
		Result.Do.This_obj = Result.weak_link.Obj;
		return Result.hard_link;
	}
	public static Ref_obj New_owned(Ref_obj owner)
	{
		Ref_obj obj = New();
		obj.Obj.Owned_by(owner);
		return obj;
	}
	/// <summary>
	/// Both placeholders get a Noneclass_C_File_path methods object, whose Erase does nothing, in
	/// place of the Methods_C_File_path the constructor set.
	/// </summary>
	public static void init_class_C_File_path()
	{
		NoneObj_C_File_path = (C_File_path)New_nofields().Obj;
		NoneObj_C_File_path.hard_link.Count = -1;
		NoneObj_C_File_path.Is_NONE_object = true;
		DummyObj_C_File_path = (C_File_path)New_nofields().Obj;
		NoneObj_C_File_path.write = DummyObj_C_File_path;
		NoneObj_C_File_path.DO = new Noneclass_C_File_path(NoneObj_C_File_path);
		DummyObj_C_File_path.DO = new Noneclass_C_File_path(DummyObj_C_File_path);
	}
	public override AL4_object NONE_base_obj() { return null; }
	public override Ref_obj NONE_obj_instance() { return NoneObj_C_File_path.hard_link; }
	public Methods_C_File_path Do { get { return (Methods_C_File_path)DO; } }
	/// <summary>
	/// Each instance gets its own Methods_C_File_path bound to it; the Do property casts DO back to
	/// that type.
	/// </summary>
	public C_File_path()
	{
		DO = new Methods_C_File_path(this);
	}
	/// <summary>
	/// Deletes a file or a whole folder tree. For a file path not starting with a backslash, it
	/// returns silently when the parent folder or the file is missing; folders and
	/// backslash-leading paths skip those checks.
	/// </summary>
	public static void M_Delete_file(string X_File)
	{
		bool is_dir = false;
		string path = "";
		is_dir = M_Directory_exists(X_File);
		if (!is_dir && !"\\".Equals(AL4_system.Single_symbol(X_File, 0)))
		{
			path = M_Extract_path(X_File);
			if (!"".Equals(path) && !M_Directory_exists(path)) return;
			if (!M_Exists(X_File)) return;
		}
		// In test mode, a path whose lower-cased text lacks "test" halts through STOP before
		// anything is removed: C:\Tmp\TestA.txt passes, while C:\Tmp\a.txt stops.
		if ((C_System_functions.M_TEST()))
		{
			if ("test".Length > 0 && (C_String_functions.M_Lower(X_File).IndexOf("test") >= 0)) {} else AL4_system.STOP("In test mode, only TEST files can be deleted");
		}
		if (is_dir) M_delete_dir(X_File);
		else M_delete(X_File);
	}
	public static void M_delete(string X_Path)
	{
		// Failures of the managed delete are discarded.
		try { System.IO.File.Delete(X_Path); } catch (Exception) {}
		// Paths of 260 characters or more also go to DeleteFileW with the \\?\ extended-length
		// prefix, which lets Win32 accept paths beyond the classic MAX_PATH length.
		if (X_Path.Length < 260) return;
		Methods_C_File_path.DeleteFileW("\\\\?\\" + X_Path);
	}
	public static void M_delete_dir(string X_Path)
	{
		// The true argument removes the folder with all its contents; any failure, including a
		// missing folder, is discarded.
		try { System.IO.Directory.Delete(X_Path, true); } catch (Exception) {}
	}
	/// <summary>
	/// Always true, matching the recursive delete in M_delete_dir.
	/// </summary>
	public static bool M_Can_delete_dir_not_empty()
	{
		bool Result = false;
		Result = true;
		return Result;
	}
	/// <summary>
	/// X_File may list several paths separated by semicolons. They become the NUL-separated,
	/// double-NUL-terminated list that SHFileOperation expects in pFrom: a.txt;b.txt becomes a.txt,
	/// NUL, b.txt, NUL, NUL.
	/// </summary>
	public static void M_Recycle_file(string X_File)
	{
		if ((C_System_functions.M_TEST()))
		{
			if ("test".Length > 0 && (C_String_functions.M_Lower(X_File).IndexOf("test") >= 0)) {} else AL4_system.STOP("In test mode, only TEST files can be deleted");
		}
		M_recycle(C_String_functions.M_Replace_all(X_File, ";", '\0' + "") + '\0' + '\0');
	}
	/// <summary>
	/// Uses the same list building and test-mode check as M_Recycle_file, but deletes permanently
	/// through M_rem_files.
	/// </summary>
	public static void M_Remove_file(string X_File)
	{
		if ((C_System_functions.M_TEST()))
		{
			if ("test".Length > 0 && (C_String_functions.M_Lower(X_File).IndexOf("test") >= 0)) {} else AL4_system.STOP("In test mode, only TEST files can be deleted");
		}
		M_rem_files(C_String_functions.M_Replace_all(X_File, ";", '\0' + "") + '\0' + '\0');
	}
	/// <summary>
	/// For ordinary paths the answer comes from M_do_Exists, whose File.Exists checks are false for
	/// folders. Paths beginning with a backslash are judged by their details instead.
	/// </summary>
	public static bool M_Exists(string X_Path)
	{
		bool Result = false;
		Ref_obj info = C_File_path.St_file_detail.New();
		try
		{
			{ 
				// An empty or blank path, or a pair of bare double quotes, counts as missing.
				if (AL4_system.ArrayContains(new string[] { "", '"' + "" + '"'  }, C_String_functions.M_Trim(X_Path))) return Result;
				string path = "";
				// Collapses doubled separators, so C:\dir\\f.txt is checked as C:\dir\f.txt.
				path = C_String_functions.M_Replace_all(X_Path, C_String_functions.M_Path_sep() + C_String_functions.M_Path_sep(), C_String_functions.M_Path_sep());
				// The folder part keeps its trailing separator from M_Extract_path, so M_do_Exists
				// can simply concatenate it with the name.
				if (!"\\".Equals(AL4_system.Single_symbol(path, 0)))
					Result = M_do_Exists(M_Extract_path(path), M_Extract_file_name(path));
				else
				{
					Object_assign_hard(ref info, M_File_detail(X_Path).Obj);
					// Balances the hard link that M_File_detail handed back, after
					// Object_assign_hard has taken its own reference.
					info.Ref_dec_hard();
					// A backslash-leading path counts as existing when it has a size, or a
					// last-write time above 1 ms; an all-zero detail struct gives false.
					Result = ((St_file_detail)info.Obj).f_Size > 0 || ((St_file_detail)info.Obj).f_Modified > 1.0;
				}
				return Result;
			}
		}
		finally
		{
			// Releases the working struct on every exit, including the early returns.
			info.Discard_struct();
		}
	}
	/// <summary>
	/// Tries three lookups in turn: the name as given, its short form from
	/// System_functions.Short_path, and, for paths over 260 characters not starting with a
	/// backslash, GetFileAttributesW with the \\?\ prefix. There, -1 is the Win32
	/// INVALID_FILE_ATTRIBUTES result. Any exception yields false.
	/// </summary>
	public static bool M_do_Exists(string X_Path, string X_Filename)
	{
		bool Result = false;
		string file = "";
		file = X_Path + X_Filename;
		try
		{
			if (System.IO.File.Exists(file)) return true;
			if (System.IO.File.Exists(System_functions.Short_path(file))) return true;
			if (X_Path != "" && X_Path[0] != '\\' && file.Length > 260)
				{
					int attr = Methods_C_File_path.GetFileAttributesW("\\\\?\\" + X_Path + X_Filename);
					if (attr != -1) return true;
				}
		}
		catch (Exception) {}
		return Result;
	}
	public static void M_recycle(string X_Path)
	{
		// The flags are OR'd together and narrowed to short for fFlags. With FOF_ALLOWUNDO set,
		// the shell moves the items to the Recycle Bin. The call's return code is not examined,
		// and exceptions are discarded.
		int FO_DELETE = 3;
		int FILEOP_FLAGS = 1556;
		short FOF_ALLOWUNDO = 64; short FOF_NO_CONFIRMATION = 16;
		try
		{
			{ 
				Methods_C_File_path.SHFILEOPSTRUCT struct_Renamed = new Methods_C_File_path.SHFILEOPSTRUCT();
				struct_Renamed.wFunc = FO_DELETE;
				struct_Renamed.fFlags = (short) (FOF_ALLOWUNDO | FOF_NO_CONFIRMATION | FILEOP_FLAGS);
				struct_Renamed.pFrom = X_Path;
				Methods_C_File_path.SHFileOperation(ref struct_Renamed);
			}
		}
		catch (Exception) {}
	}
	public static void M_rem_files(string X_Path)
	{
		// Makes the same shell call without FOF_ALLOWUNDO, so the items are removed rather than
		// recycled.
		int FO_DELETE = 3;
		int FILEOP_FLAGS = 1556;
		short FOF_NO_CONFIRMATION = 16;
		try
		{
			{ 
				Methods_C_File_path.SHFILEOPSTRUCT struct_Renamed = new Methods_C_File_path.SHFILEOPSTRUCT();
				struct_Renamed.wFunc = FO_DELETE;
				struct_Renamed.fFlags = (short) (FOF_NO_CONFIRMATION | FILEOP_FLAGS);
				struct_Renamed.pFrom = X_Path;
				Methods_C_File_path.SHFileOperation(ref struct_Renamed);
			}
		}
		catch (Exception) {}
	}
	/// <summary>
	/// Returns quietly when X_Path is neither a file nor a folder. In test mode both the old and
	/// the new path must contain "test"; if both existence checks succeed, the file branch is
	/// taken.
	/// </summary>
	public static void M_Rename(string X_Path, string X_New)
	{
		bool is_file = false; bool is_dir = false;
		is_file = M_Exists(X_Path); is_dir = M_Directory_exists(X_Path);
		if (!is_file && !is_dir) return;
		if ((C_System_functions.M_TEST()))
		{
			if ("test".Length > 0 && (C_String_functions.M_Lower(X_Path).IndexOf("test") >= 0) && "test".Length > 0 && (C_String_functions.M_Lower(X_New).IndexOf("test") >= 0)) {} else AL4_system.STOP("In TEST mode only TEST files can be renamed and only to TEST places");
		}
		if (is_file) M_rename_file(X_Path, X_New);
		else M_rename_dir(X_Path, X_New);
	}
	public static void M_rename_file(string X_Path, string X_New)
	{
		bool caseChange = false;
		// True when the names differ only in letter case, as with a.txt and A.TXT.
		caseChange = C_String_functions.M_Lower(X_New).Equals(C_String_functions.M_Lower(X_Path));
		try
		{
			if (!(System.IO.File.Exists(X_Path))) return;
			// File.Move refuses an existing destination, so a different existing target is deleted
			// first. For a case-only rename the target is the source file itself, so it is kept.
			if (!caseChange && (System.IO.File.Exists(X_New))) System.IO.File.Delete(X_New);
			if (System.IO.File.Exists(X_Path)) System.IO.File.Move(X_Path, X_New);
		}
		catch (Exception) {}
	}
	public static void M_rename_dir(string X_Path, string X_New)
	{
		try
		{
			if (!(System.IO.Directory.Exists(X_Path))) return;
			// Unlike files, an existing destination folder is never replaced; the move is skipped.
			if ((System.IO.Directory.Exists(X_New))) return;
			if (System.IO.Directory.Exists(X_Path)) System.IO.Directory.Move(X_Path, X_New);
		}
		catch (Exception) {}
	}
	public static void M_Move_file(string X_Path, string X_New)
	{
		// Goes through M_Rename, so the same existence and test-mode checks apply.
		M_Rename(X_Path, X_New);
	}
	public static void M_Move_file_direct(string X_Path, string X_New)
	{
		// Moves with no existence or test-mode checks; any failure, such as an existing
		// destination, is discarded.
		try { System.IO.File.Move(X_Path, X_New); } catch (Exception) {}
	}
	public static void M_Copy_file(string X_S, string X_D)
	{
		// Copies only when the source file and the destination's folder both exist. M_Stop_if_test
		// guards both paths, and the copy then overwrites any existing destination.
		if (!M_Exists(X_S)) return;
		if (!M_Directory_exists(M_Extract_path(X_D))) return;
		C_System_functions.M_Stop_if_test(X_S); C_System_functions.M_Stop_if_test(X_D);
		M_do_copy_file(X_S, X_D);
	}
	public static void M_do_copy_file(string X_S, string X_D)
	{
		// Comparing full paths skips copying a file onto itself, as with a.txt and .\a.txt, which
		// File.Copy would reject.
		try { if (System.IO.Path.GetFullPath(X_S) != System.IO.Path.GetFullPath(X_D)) System.IO.File.Copy(X_S, X_D, true); } catch (Exception) {}
	}
	public static bool M_Directory_exists(string X_Path)
	{
		bool Return_value = false;
		// A drive prefix whose trailing-slash form is three characters, such as X: or X:\, counts
		// as existing without touching the disk when C_Hardware.M_Get_drive_type returns 4;
		// everything else goes to Directory.Exists.
		if (":".Equals(AL4_system.Single_symbol(X_Path, 1)) && C_String_functions.M_Trailing_slash(X_Path).Length == 3 && (C_Hardware.M_Get_drive_type(AL4_system.Single_symbol(X_Path, 0)) == 4)) { Return_value = true; return Return_value; }
		Return_value = System.IO.Directory.Exists(X_Path);
		return Return_value;
	}
	public static void M_Create_dir(string X_Path)
	{
		if (X_Path == "") return;
		// CreateDirectory also creates missing parent folders; empty paths are skipped and
		// failures are ignored.
		try { System.IO.Directory.CreateDirectory(X_Path); } catch (Exception) {}
	}
	/// <summary>
	/// Lists one folder's direct children into X_Cat: first every subfolder with the path separator
	/// appended, then every file by bare name. A folder holding sub and a.txt gives sub plus
	/// separator, then a.txt. X_Cat is cleared first, so a missing folder leaves it empty.
	/// </summary>
	public static void M_Catalog(string X_Dir, ArrayStr X_Cat)
	{
		string dir = "";
		X_Cat.Clear();
		dir = C_String_functions.M_Trailing_slash(X_Dir);
		if (!M_Directory_exists(dir)) return;
		try
		{
		{
			string[] dirs = null;
			string[] files = null;
			// Both listings are read before anything is added, so an exception while listing
			// leaves X_Cat empty.
			dirs = System.IO.Directory.GetDirectories(dir);
			files = System.IO.Directory.GetFiles(dir, "*.*", System.IO.SearchOption.TopDirectoryOnly);
			{
			string d;
			
			int iend1 = dirs.Length;
			for (int id1 = 0; id1 < iend1; id1++) {
				d = dirs[id1];
				X_Cat.Add(System.IO.Path.GetFileName(d) + C_String_functions.M_Path_sep());
			}
			}
			{
		string f;
		
		int iend2 = files.Length;
		for (int id2 = 0; id2 < iend2; id2++) {
			f = files[id2];
			X_Cat.Add(System.IO.Path.GetFileName(f));
		}
	}
		}
		}
		catch (System.UnauthorizedAccessException) { }
		catch (Exception exception) { AL4_system.Any_exception(exception); }
	}
	public static void M_Get_cat(ArrayStr X_Cat, string X_Path)
	{
		// Takes its arguments in the reverse order of M_Catalog.
		M_Catalog(X_Path, X_Cat);
	}
	/// <summary>
	/// Fills X_Cat as M_Catalog does, and fills X_Det with one St_file_detail per entry at the same
	/// index.
	/// </summary>
	public static void M_Catalog_detailed(string X_Dir, ArrayStr X_Cat, ArrayObjHard X_Det)
	{
		string dir = ""; string s = ""; Ref_obj info = C_File_path.St_file_detail.New();
		try
		{
			try
			{
				X_Cat.Clear();
				X_Det.Clear();
				M_Catalog(X_Dir, X_Cat);
				dir = C_String_functions.M_Trailing_slash(X_Dir);
				int iend = X_Cat.Count;
				for (int i = 0; i < iend; i++)
				{
					s = X_Cat.get_str(i);
					// Folder entries lose their trailing separator before the lookup.
					Object_assign_hard(ref info, M_File_detail(dir + C_String_functions.M_Remove_trailing(s, C_String_functions.M_Path_sep())).Obj);
					info.Ref_dec_hard();
					// A clone with its own hard link is stored, so X_Det's entry stays independent
					// of info, which is released in finally.
					X_Det.Add(((Structure_any)info.Obj).Clone());
				}
			}
			catch (System.OutOfMemoryException exc)
			{
				AL4_system.Any_exception(exc);
				// Out-of-memory is reported. At a recursion depth above 1 it is rethrown;
				// otherwise the method returns with X_Cat and X_Det only partly filled.
				if (AL4_system.Recursion_counter > 1) throw;
				
				return;
			}
		}
		finally
		{
			info.Discard_struct();
		}
	}
	public static Ref_obj M_File_detail(string X_Path)
	{
		// The result is a new detail struct returned as a hard link; an empty path leaves it all
		// zeros.
		Ref_obj Result = C_File_path.St_file_detail.New();
		DynAInt a_int = new DynAInt(); DynAReal a_real = new DynAReal();
		try
		{
			{ 
				if ("".Equals(X_Path)) return Result;
				// Deleting the widest range empties the working arrays before
				// M_native_File_details appends to them.
				a_int.Delete_range(0, 2147483647L);
				// The reads below follow M_native_File_details: times 0, 1 and 2 are creation,
				// last write and last access, and attribute slot 0 holds the bit sum.
				a_real.Delete_range(0, 2147483647L);
				((St_file_detail)Result.Obj.write).f_Size = M_native_File_details(X_Path, a_int, a_real);
				((St_file_detail)Result.Obj.write).f_Creation = a_real.get_real(0);
				((St_file_detail)Result.Obj.write).f_Modified = a_real.get_real(1);
				((St_file_detail)Result.Obj.write).f_Accessed = a_real.get_real(2);
				((St_file_detail)Result.Obj.write).f_Attrib = a_int.get_int(0);
				return Result;
			}
		}
		finally
		{
			// The scratch arrays are cleared on every exit.
			a_int.Clear(); a_real.Clear();
		}
	}
	/// <summary>
	/// Appends one attribute sum to X_attr and three times to X_times, and returns the length in
	/// bytes for files or 0 for folders. Paths with * or ? return 0 and append nothing.
	/// </summary>
	public static double M_native_File_details(string X_Path, ArrayInt X_attr, ArrayReal X_times)
	{
		double Result = 0;
		if ( ("*".Length > 0 && (X_Path.IndexOf("*") >= 0)) || ("?".Length > 0 && (X_Path.IndexOf("?") >= 0))) return Result;
		System.IO.FileInfo info = null;
		try { info = new System.IO.FileInfo(X_Path); } catch (Exception) {}
		if (info != null)
		{
			try
			{
				{ 
					System.IO.FileAttributes attr = 0;
					attr = info.Attributes;
					// An attribute value of -1 adds no attribute entry and leaves the size at 0.
					if ((int) attr != -1)
					{
						int val = 0;
						// Rebuilds the sum from the listed flags only, using their FileAttributes
						// values and dropping any others. A read-only, hidden, archived file gives
						// 1 + 2 + 32 = 35.
						if ((attr & System.IO.FileAttributes.ReadOnly) != 0) val++;
						if ((attr & System.IO.FileAttributes.Hidden) != 0) val += 2;
						if ((attr & System.IO.FileAttributes.System) != 0) val += 4;
						if ((attr & System.IO.FileAttributes.Directory) != 0) val += 16;
						if ((attr & System.IO.FileAttributes.Archive) != 0) val += 32;
						if ((attr & System.IO.FileAttributes.Normal) != 0) val += 128;
						if ((attr & System.IO.FileAttributes.Temporary) != 0) val += 256;
						if ((attr & System.IO.FileAttributes.Compressed) != 0) val += 2048;
						if ((attr & System.IO.FileAttributes.Offline) != 0) val += 4096;
						X_attr.Add((int) val);
						if ((attr & System.IO.FileAttributes.Directory) == 0)
							Result = info.Length;
					}
				}
			}
			catch (Exception) {}
			try
			{
				{ 
					// ToOADate gives days, and multiplying by 24 * 3600000 turns them into
					// milliseconds: 1.5 days becomes 129,600,000. A failure stops the remaining
					// entries, so X_times may hold fewer than three.
					X_times.Add(info.CreationTime.ToOADate() * 24.0 * 3600000.0);
					X_times.Add(info.LastWriteTime.ToOADate() * 24.0 * 3600000.0);
					X_times.Add(info.LastAccessTime.ToOADate() * 24.0 * 3600000.0);
				}
			}
			catch (Exception) {}
		}
		return Result;
	}
	/// <summary>
	/// Scans from the end of the path. The first dot found is replaced, with everything after it,
	/// by X_New_ex; reaching a slash or backslash first means no extension, so X_New_ex is
	/// appended. dir\b.txt with .bak gives dir\b.bak, and dir.v\b gives dir.v\b.bak.
	/// </summary>
	public static string M_Change_ext(string X_Path, string X_New_ex)
	{
		string Result = "";
		for (long j = (long) X_Path.Length - 1; j > 0 - 1; j--)
		{
			int case_sel = -1;
			string cas_st_1421 = AL4_system.Single_symbol(X_Path, (int)j);
			// Appending a NUL keeps index 0 valid when Single_symbol returns an empty string.
			switch((cas_st_1421 + '\0')[0]) {
			case '.':
				if (cas_st_1421 == ".") case_sel = 0;
				break;
			case '\\':
				if (cas_st_1421 == "\\") case_sel = 1;
				break;
			case '/':
				if (cas_st_1421 == "/") case_sel = 1;
				break;
			
			}
			if (case_sel == 0)
			{
				// The end index is inclusive, so j - 1 keeps everything before the dot, and the
				// dot itself is dropped.
				Result = AL4_system.Substring(X_Path, 0, (int) (j - 1)) + X_New_ex;
				return Result;
			}
			if (case_sel == 1) break;
		} 
		Result = X_Path + X_New_ex;
		return Result;
	}
	public static string M_Ext(string X_Path)
	{
		string Result = "";
		string ex = "";
		// Returns what M_Change_ext would strip, dot included: for b.txt the stem b has length 1,
		// so characters 1 to 4 give .txt.
		ex = M_Change_ext(X_Path, "");
		Result = AL4_system.Substring(X_Path, ex.Length, X_Path.Length - 1);
		return Result;
	}
	/// <summary>
	/// Cuts at the last \, /, | or colon and adds one separator: C:\dir\f.txt gives C:\dir plus the
	/// separator. A name with none of these characters yields an empty string.
	/// </summary>
	public static string M_Extract_path(string X_Path)
	{
		string Result = "";
		string a = ""; long i = 0L;
		for (i = X_Path.Length - 1; i > 0 - 1; i--)
		{
			a = AL4_system.Single_symbol(X_Path, (int)i);
			if ("\\".Equals(a) || "/".Equals(a) || "|".Equals(a) || ":".Equals(a)) { Result = AL4_system.Substring(X_Path, 0, (int) (i - 1)) + C_String_functions.M_Path_sep(); return Result; }
		}
		return Result;
	}
	/// <summary>
	/// Returns the text after the last colon, backslash or slash, or the whole string when none
	/// occurs; unlike M_Extract_path, | is not a cut point.
	/// </summary>
	public static string M_Extract_file_name(string X_Path)
	{
		string Result = "";
		long p1 = 0L;
		for (p1 = X_Path.Length - 1; p1 > 0 - 1; p1--)
		{
			if (AL4_system.Single_symbol(X_Path, (int)p1).Length > 0 && (":\\/".IndexOf(AL4_system.Single_symbol(X_Path, (int)p1)) >= 0)) { Result = AL4_system.Substring(X_Path, (int) (p1 + 1), X_Path.Length - 1); return Result; }
		}
		Result = X_Path;
		return Result;
	}
	public static double M_Get_file_size(string X_Path)
	{
		double Result = 0;
		// There is no existence check or exception handling here; FileInfo.Length throws for a
		// missing file, and the exception reaches the caller.
		System.IO.FileInfo fi = new System.IO.FileInfo(X_Path);
		Result = fi.Length;
		return Result;
	}
	public static double M_Get_file_time_age_seconds(string X_Path)
	{
		double Result = 0;
		System.IO.FileInfo fi = new System.IO.FileInfo(X_Path);
		// Counts seconds since the last write, measured in local time.
		Result = System.DateTime.Now.Subtract(fi.LastWriteTime).TotalSeconds;
		return Result;
	}
	public static string M_Get_file_modified_time_formatted(string X_Path)
	{
		string Result = "";
		// Returns an empty string when the path is neither a file nor a folder; otherwise the
		// local last-write time as yyyyMMdd HHmmss.
		if ("".Equals(X_Path) || (!M_Exists(X_Path) && !M_Directory_exists(X_Path))) return Result;
		System.IO.FileInfo fi = new System.IO.FileInfo(X_Path);
		Result = fi.LastWriteTime.ToString("yyyyMMdd HHmmss");
		return Result;
	}
	public static void M_Set_file_time_age(string X_Path, Ref_obj X_Age)
	{
		// M_DT supplies milliseconds, which the helpers turn back into OLE days. Nothing happens
		// when the path is missing.
		if (M_Exists(X_Path)) M_do_Set_file_time_age(X_Path, C_Date_time.M_DT(X_Age));
		else if (M_Directory_exists(X_Path)) M_do_Set_dir_time_age(X_Path, C_Date_time.M_DT(X_Age));
	}
	public static void M_do_Set_file_time_age(string X_Path, double X_Age)
	{
		// Reverses the conversion in M_native_File_details: 129,600,000 ms becomes 1.5 days.
		try { System.IO.File.SetLastWriteTime(X_Path, System.DateTime.FromOADate(X_Age / 24.0 / 3600000.0)); } catch (Exception) {}
	}
	public static void M_do_Set_dir_time_age(string X_Path, double X_Age)
	{
		try { System.IO.Directory.SetLastWriteTime(X_Path, System.DateTime.FromOADate(X_Age / 24.0 / 3600000.0)); } catch (Exception) {}
	}
	public static void M_Set_file_creation_time(string X_Path, Ref_obj X_T)
	{
		// Uses the same file-or-folder dispatch as M_Set_file_time_age, here for the creation
		// time.
		if (M_Exists(X_Path)) M_do_Set_file_creation_time(X_Path, C_Date_time.M_DT(X_T));
		else if (M_Directory_exists(X_Path)) M_do_Set_dir_creation_time(X_Path, C_Date_time.M_DT(X_T));
	}
	public static void M_do_Set_file_creation_time(string X_Path, double X_T)
	{
		try { System.IO.File.SetCreationTime(X_Path, System.DateTime.FromOADate(X_T / 24.0 / 3600000.0)); } catch (Exception) {}
	}
	public static void M_do_Set_dir_creation_time(string X_Path, double X_T)
	{
		try { System.IO.Directory.SetCreationTime(X_Path, System.DateTime.FromOADate(X_T / 24.0 / 3600000.0)); } catch (Exception) {}
	}
	public static void M_Set_file_last_access_time(string X_Path, Ref_obj X_T)
	{
		// Uses the same dispatch again, for the last-access time.
		if (M_Exists(X_Path)) M_do_Set_file_access_time(X_Path, C_Date_time.M_DT(X_T));
		else if (M_Directory_exists(X_Path)) M_do_Set_dir_access_time(X_Path, C_Date_time.M_DT(X_T));
	}
	public static void M_do_Set_file_access_time(string X_Path, double X_T)
	{
		try { System.IO.File.SetLastAccessTime(X_Path, System.DateTime.FromOADate(X_T / 24.0 / 3600000.0)); } catch (Exception) {}
	}
	public static void M_do_Set_dir_access_time(string X_Path, double X_T)
	{
		try { System.IO.Directory.SetLastAccessTime(X_Path, System.DateTime.FromOADate(X_T / 24.0 / 3600000.0)); } catch (Exception) {}
	}
	public static void M_Set_file_attr(string X_Path, string X_Attr)
	{
		bool attr_hidden = false;
		bool attr_readonly = false;
		bool attr_system = false;
		// A path ending with the separator must name an existing folder, and any other path an
		// existing file. The letters H, R and S in X_Attr, matched case-sensitively, select
		// hidden, read-only and system: RH sets hidden and read-only.
		if (C_String_functions.M_Path_sep().Equals(AL4_system.Single_symbol(X_Path, X_Path.Length - 1)))
		{
			if (!M_Directory_exists(X_Path)) return;
		}
		else if (!M_Exists(X_Path)) return;
		attr_hidden = "H".Length > 0 && !(X_Attr.IndexOf("H") < 0);
		attr_readonly = "R".Length > 0 && !(X_Attr.IndexOf("R") < 0);
		attr_system = "S".Length > 0 && !(X_Attr.IndexOf("S") < 0);
		M_do_Set_file_attr(X_Path, attr_hidden, attr_readonly, attr_system);
	}
	public static void M_do_Set_file_attr(string X_Path, bool X_Hidden, bool X_Readonly, bool X_System)
	{
		// Replaces the whole attribute set rather than adding to it, so flags such as Archive are
		// cleared; with no flag requested, Normal alone is written. Exceptions from SetAttributes
		// are not caught here.
		System.IO.FileAttributes attr = System.IO.FileAttributes.Normal;
		if (X_Hidden) attr = attr | (System.IO.FileAttributes.Hidden);
		if (X_Readonly) attr = attr | (System.IO.FileAttributes.ReadOnly);
		if (X_System) attr = attr | (System.IO.FileAttributes.System);
		System.IO.File.SetAttributes(X_Path, attr);
	}
	public static string M_Format_size(double X_Size)
	{
		string Result = "";
		// Sizes below 1024 print as a whole number of Bytes: 1023.7 gives 1023 Bytes.
		if (X_Size < 1024.0) { Result = AL4_system.Str((double) (long) System.Math.Truncate(X_Size)) + " " + "Bytes"; return Result; }
		// Each branch divides by 1024 once per unit step. 1,000,000 bytes is not below 943718.4,
		// so it goes to MBytes: 1000000 / 1048576 is about 0.9537, shown as 0.95.
		if (X_Size < 943718.4)
		{
			Result = AL4_system.Str(AL4_system.Safe_div(X_Size, 1024.0));
			// Any comma in Str's output becomes a dot, so the cut below finds the decimal point.
			Result = C_String_functions.M_Replace(Result, ",", ".");
			// The inclusive end at the dot's index plus 1 keeps one decimal, so 1536 bytes gives
			// 1.5 KBytes; the larger units below keep two.
			if ("." .Length > 0 && (Result.IndexOf(".") >= 0)) Result = AL4_system.Substring(Result, 0, Result.IndexOf(".") + 1);
			Result = Result + " " + "KBytes"; 
		}
		else if (X_Size < 9.663676416E+08)
		{
			Result = AL4_system.Str(AL4_system.Safe_div(AL4_system.Safe_div(X_Size, 1024.0), 1024.0));
			Result = C_String_functions.M_Replace(Result, ",", ".");
			if ("." .Length > 0 && (Result.IndexOf(".") >= 0)) Result = AL4_system.Substring(Result, 0, Result.IndexOf(".") + 2);
			Result = Result + " " + "MBytes"; 
		}
		else if (X_Size < 8.24633720832E+11)
		{
			Result = AL4_system.Str(AL4_system.Safe_div(AL4_system.Safe_div(AL4_system.Safe_div(X_Size, 1024.0), 1024.0), 1024.0));
			Result = C_String_functions.M_Replace(Result, ",", ".");
			if ("." .Length > 0 && (Result.IndexOf(".") >= 0)) Result = AL4_system.Substring(Result, 0, Result.IndexOf(".") + 2);
			Result = Result + " " + "GBytes"; 
		}
		else if (X_Size < 8.44424930131968E+14)
		{
			Result = AL4_system.Str(AL4_system.Safe_div(AL4_system.Safe_div(AL4_system.Safe_div(AL4_system.Safe_div(X_Size, 1024.0), 1024.0), 1024.0), 1024.0));
			Result = C_String_functions.M_Replace(Result, ",", ".");
			if ("." .Length > 0 && (Result.IndexOf(".") >= 0)) Result = AL4_system.Substring(Result, 0, Result.IndexOf(".") + 2);
			Result = Result + " " + "TBytes"; 
		}
		else if (X_Size < 8.646911284551352E+17)
		{
			Result = AL4_system.Str(AL4_system.Safe_div(AL4_system.Safe_div(AL4_system.Safe_div(AL4_system.Safe_div(AL4_system.Safe_div(X_Size, 1024.0), 1024.0), 1024.0), 1024.0), 1024.0));
			Result = C_String_functions.M_Replace(Result, ",", ".");
			if ("." .Length > 0 && (Result.IndexOf(".") >= 0)) Result = AL4_system.Substring(Result, 0, Result.IndexOf(".") + 2);
			Result = Result + " " + "PBytes"; 
		}
		else
		{
			// Anything at or above the last threshold is shown in HBytes after six divisions by
			// 1024.
			Result = AL4_system.Str(AL4_system.Safe_div(AL4_system.Safe_div(AL4_system.Safe_div(AL4_system.Safe_div(AL4_system.Safe_div(AL4_system.Safe_div(X_Size, 1024.0), 1024.0), 1024.0), 1024.0), 1024.0), 1024.0));
			Result = C_String_functions.M_Replace(Result, ",", ".");
			if ("." .Length > 0 && (Result.IndexOf(".") >= 0)) Result = AL4_system.Substring(Result, 0, Result.IndexOf(".") + 2);
			Result = Result + " " + "HBytes"; 
		}
		return Result;
	}
	/// <summary>
	/// Returns an empty string when the file is missing or unreadable.
	/// </summary>
	public static string M_File_to_string(string X_Path)
	{
		string Result = "";
		if (!M_Exists(X_Path)) return Result;
		try
		{
			{ 
				// Sharing Read, Write and Delete lets the read proceed while others hold the file
				// open for writing. StreamReader picks the encoding from a byte-order mark and
				// otherwise reads UTF-8.
				System.IO.FileStream fs = new System.IO.FileStream(X_Path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.Read | System.IO.FileShare.Write | System.IO.FileShare.Delete);
				System.IO.StreamReader inp = new System.IO.StreamReader(fs);
				try
				{
					Result = inp.ReadToEnd();
				}
				finally
				{
					// Closing the reader also closes the FileStream.
					inp.Close();
				}
			}
		}
		catch (Exception) {}
		return Result;
	}
	public static string M_Oem_file_to_string(string X_Path)
	{
		string Result = "";
		if (!M_Exists(X_Path)) return Result;
		try
		{
			{ 
				// Decodes with the current culture's OEM code page instead of UTF-8, and opens
				// with StreamReader's default sharing.
				System.IO.StreamReader inp = new System.IO.StreamReader(X_Path, System.Text.Encoding.GetEncoding(System.Globalization.CultureInfo.CurrentCulture.TextInfo.OEMCodePage));
				try
				{
					Result = inp.ReadToEnd();
				}
				finally
				{
					inp.Close();
				}
			}
		}
		catch (Exception) {}
		return Result;
	}
	public static void M_String_to_file(string X_S, string X_Path)
	{
		// Empty paths are skipped, and M_Stop_if_test guards the target in test mode.
		if ("".Equals(X_Path)) return;
		C_System_functions.M_Stop_if_test(X_Path);
		try
		{
			// Creates or overwrites the file, writing UTF-8 without a byte-order mark; failures
			// are discarded.
			System.IO.StreamWriter outp = new System.IO.StreamWriter(X_Path);
			try
			{
				outp.Write(X_S);
			}
			finally
			{
				outp.Close();
			}
		}
		catch (Exception) {}
	}
	static C_File_path()
	{
		// Gives DATA a single empty string before any static member of the class is used.
		string[] staticdatainit_C_File_path = {""};
		DATA = new FixAStr(staticdatainit_C_File_path);
	}
} // End of class C_File_path

// ***** Class methods
public class Noneclass_C_File_path : Methods_C_File_path
	{
	public Noneclass_C_File_path(C_File_path obj_this) : base(obj_this) {}
		/// <summary>
		/// Erase is a no-op, so the None and Dummy instances survive erase requests.
		/// </summary>
		public override void Erase() {
		}
	} // End of Noneclass_C_File_path
} // End of namespace
