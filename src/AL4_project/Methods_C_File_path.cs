using System;
using System.IO;
using System.Runtime.InteropServices;

using AL4;
namespace AL4_project
{
// ***** Class methods: the Windows calls of C_File_path (long paths, recycle bin); outside Windows they are done with
// System.IO and, for the recycle bin, with the desktop Trash (stubs/Recycle_bin_trash.cs)
public class Methods_C_File_path : Methods_AL4_object
{
	public C_File_path THIS { get { if (This_obj == null) { return C_File_path.NoneObj_C_File_path; } else { return (C_File_path)This_obj; } } }
	public Methods_C_File_path(C_File_path obj_this) { This_obj = obj_this; }
	public Methods_C_File_path() { }

	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct SHFILEOPSTRUCT
	{
		public IntPtr hwnd;
		public int wFunc;
		public string pFrom;  // paths, each ended by '\0', the list by a second '\0'
		public string pTo;
		public short fFlags;
		public bool fAnyOperationsAborted;
		public IntPtr hNameMappings;
		public string lpszProgressTitle;
	}
	static bool Windows { get { return Environment.OSVersion.Platform == PlatformID.Win32NT; } }
	[DllImport("shell32.dll", CharSet = CharSet.Unicode, EntryPoint = "SHFileOperationW")] static extern int native_SHFileOperation(ref SHFILEOPSTRUCT op);
	[DllImport("kernel32.dll", CharSet = CharSet.Unicode, EntryPoint = "DeleteFileW")] static extern bool native_DeleteFileW(string path);
	[DllImport("kernel32.dll", CharSet = CharSet.Unicode, EntryPoint = "GetFileAttributesW")] static extern int native_GetFileAttributesW(string path);
	static string Without_long_prefix(string path) { return path.StartsWith("\\\\?\\") ? path.Substring(4) : path; }

	// FO_DELETE (3): with FOF_ALLOWUNDO (64) into the recycle bin, else deleted; 0 = done
	public static int SHFileOperation(ref SHFILEOPSTRUCT op)
	{
		if (Windows) return native_SHFileOperation(ref op);
		if (op.wFunc != 3) return 1;
		foreach (string path in op.pFrom.Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries))
		{
			if ((op.fFlags & 64) != 0) Recycle_bin_trash.Move_to_trash(path);
			else if (Directory.Exists(path)) Directory.Delete(path, true);
			else File.Delete(path);
		}
		return 0;
	}
	public static bool DeleteFileW(string path)
	{
		if (Windows) return native_DeleteFileW(path);
		path = Without_long_prefix(path);
		if (!File.Exists(path)) return false;
		try { File.Delete(path); return true; } catch (Exception) { return false; }
	}
	// file attributes, -1 (INVALID_FILE_ATTRIBUTES) when there is no such file or folder
	public static int GetFileAttributesW(string path)
	{
		if (Windows) return native_GetFileAttributesW(path);
		path = Without_long_prefix(path);
		return File.Exists(path) || Directory.Exists(path) ? (int)File.GetAttributes(path) : -1;
	}
} // End of class Methods_C_File_path
} // End of namespace
