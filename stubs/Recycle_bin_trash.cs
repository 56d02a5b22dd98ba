// STAND-IN for the Windows recycle bin (PROJECT.md decision 6). Linux has no shell32: on Linux,
// Methods_C_File_path.SHFileOperation (FO_DELETE with FOF_ALLOWUNDO, i.e. C_File_path.M_Recycle_file) calls
// Move_to_trash, which moves the file or folder into the desktop Trash as the freedesktop.org Trash specification lays
// it out: $XDG_DATA_HOME/Trash (~/.local/share/Trash), the item in files/, a <name>.trashinfo with its original path
// and deletion date in info/. File managers list it there and can restore it.
using System;
using System.IO;
using System.Text;

namespace AL4_project
{
	public static class Recycle_bin_trash
	{
		public static void Move_to_trash(string path)
		{
			path = Path.GetFullPath(path).TrimEnd('/');
			string data = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
			if (string.IsNullOrEmpty(data)) data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), ".local", "share");
			string trash = Path.Combine(data, "Trash"), files = Path.Combine(trash, "files"), info = Path.Combine(trash, "info");
			Directory.CreateDirectory(files);
			Directory.CreateDirectory(info);
			string name = Path.GetFileName(path), ext = Path.GetExtension(name), stem = Path.GetFileNameWithoutExtension(name);
			for (int n = 1; ; n++)
			{
				string trashed = n == 1 ? name : stem + "." + n + ext;
				string record_path = Path.Combine(info, trashed + ".trashinfo");
				if (File.Exists(Path.Combine(files, trashed)) || Directory.Exists(Path.Combine(files, trashed))) continue;
				FileStream record;
				try { record = new FileStream(record_path, FileMode.CreateNew); }  // reserves the name
				catch (IOException) when (File.Exists(record_path)) { continue; }
				using (var w = new StreamWriter(record, new UTF8Encoding(false)))
					w.Write("[Trash Info]\nPath=" + Escape(path) + "\nDeletionDate=" + DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss") + "\n");
				try
				{
					if (Directory.Exists(path)) Directory.Move(path, Path.Combine(files, trashed));
					else File.Move(path, Path.Combine(files, trashed));
				}
				catch (Exception) { File.Delete(record_path); throw; }
				return;
			}
		}

		// the path as a URL path (RFC 2396): bytes of UTF-8 other than unreserved characters and '/' as %XX
		static string Escape(string path)
		{
			var s = new StringBuilder();
			foreach (byte b in Encoding.UTF8.GetBytes(path))
				if (b < 128 && (char.IsLetterOrDigit((char)b) || "-_.!~*'()/".IndexOf((char)b) >= 0)) s.Append((char)b);
				else s.Append('%').Append(b.ToString("X2"));
			return s.ToString();
		}
	}
}
