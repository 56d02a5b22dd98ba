/*
 * Wraps operating-system files as stream objects. The static constructors M_Read_file_stream,
 * M_Anyway_read_file_stream, M_Anyway_read_write_file_stream and M_Write_file_stream create an
 * object, store the path and mode, and ask M_file_stream_open for a handle. That handle is an
 * index into the shared list AL4.NATIVE_File_stream.All_streams, where slot 0 is never filled, so
 * 0 means no open file. The other static M_ methods take a handle, check it against that list, and
 * read, write, size, seek or close the buffered stream in that slot. The RTTI overrides expose the
 * object's fields by index for generic access.
 */
namespace AL4_project
{
	using System;
	using System.Text;
	using System.Linq;
	using System.Dynamic;
	using System.IO;

	public class C_File_stream : C_Stream
	{
		/// <summary>
		/// Builds a ready object. The hard link is created with flag 0 and the weak link with flag
		/// 1, Write points back at the object itself, and the method object is bound to the weak
		/// link's target. The fields then get their defaults, and the caller receives the hard
		/// link.
		/// </summary>
		public static AL4.Ref_obj New()
		{
			C_File_stream Result = new C_File_stream();
			Result.hard_link = new AL4.Ref_obj(Result, 0);
			Result.weak_link = new AL4.Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;

			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);

			return Result.hard_link;
		}

		/// <summary>
		/// The defaults are: closed flag false, empty path, handle 0 (no open file), mode 0 and a
		/// line buffer size of 4096.
		/// </summary>
		public static void Do_init_fields_simple(C_File_stream Result)
		{
			Result.F_is_closed_stream = false;
			Result.F_Encoding = 0;
			Result.F_Disable_auto_detect = false;
			Result.F_line_buf = "";
			Result.F_size_line_buf = 4096;
			Result.F_Handle = (long)0;
			Result.F_Path = "";
			Result.F_Mode = 0;
			Result.F_Write_only = false;
		}

		public static void Do_init_fields_not_simple(C_File_stream Result)
		{
		}

		/// <summary>
		/// Does the same wiring as New, but with hard-link flag 2 and no field initialisation
		/// beyond the declarations. init_class_C_File_stream builds the NONE and dummy instances
		/// with it.
		/// </summary>
		public static AL4.Ref_obj New_nofields()
		{
			C_File_stream Result = new C_File_stream();
			Result.hard_link = new AL4.Ref_obj(Result, 2);
			Result.weak_link = new AL4.Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}

		/// <summary>
		/// Creates a normal object through New and then registers owner on it with Owned_by.
		/// </summary>
		public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
		{
			AL4.Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}

		public static int First_localize_item_C_File_stream = 0;
		public static C_File_stream NoneObj_C_File_stream;
		public static C_File_stream DummyObj_C_File_stream;

		/// <summary>
		/// Display names of the F_Mode values, indexed by mode. M_file_stream_open maps the same
		/// numbers, 0 to 4, to FileStream access, mode and sharing settings.
		/// </summary>
		public static string[] Names_E_mode_file = new string[] { "'READ'", "'WRITE'", "'READ_WRITE'", "'READ_ANYWAY'", "'READ_WRITE_ANYWAY'" };

		/// <summary>
		/// Builds the NONE instance, with a hard-link count of -1 and Is_NONE_object set. Its write
		/// target is redirected to a separate dummy object, so changes made through .write land
		/// there instead. Both get Noneclass_C_File_stream as their method object, and its
		/// overrides do nothing or return empty results.
		/// </summary>
		public static void init_class_C_File_stream()
		{
			NoneObj_C_File_stream = (C_File_stream)New_nofields().Obj;
			NoneObj_C_File_stream.hard_link.Count = -1;
			NoneObj_C_File_stream.Is_NONE_object = true;

			DummyObj_C_File_stream = (C_File_stream)New_nofields().Obj;
			NoneObj_C_File_stream.write = DummyObj_C_File_stream;

			NoneObj_C_File_stream.DO = new Noneclass_C_File_stream(NoneObj_C_File_stream);
			DummyObj_C_File_stream.DO = new Noneclass_C_File_stream(DummyObj_C_File_stream);
		}

		public override AL4.AL4_object NONE_base_obj()
		{
			return C_Stream.NoneObj_C_Stream;
		}

		public override AL4.Ref_obj NONE_obj_instance()
		{
			return NoneObj_C_File_stream.hard_link;
		}

		public override int RTTI_object_type()
		{
			return 74;
		}

		/// <summary>
		/// Eleven entries, indexed 0 to 10 in the RTTI_ methods below. Indices 5 and 10 both report
		/// the static DATA array.
		/// </summary>
		public override int RTTI_object_field_count()
		{
			return 11;
		}

		public override string RTTI_object_field_name(int index)
		{
			switch (index)
			{
				case 0: return "is_closed_stream";
				case 1: return "Encoding";
				case 2: return "Disable_auto_detect";
				case 3: return "line_buf";
				case 4: return "size_line_buf";
				case 5: return "DATA";
				case 6: return "Handle";
				case 7: return "Path";
				case 8: return "Mode";
				case 9: return "Write_only";
				case 10: return "DATA";
			}
			return "";
		}

		/// <summary>
		/// What selects the attribute: 0 RType, 1 Dim1, 2 Dim2, 3 Dim1_ar, 4 Dim2_ar. For both DATA
		/// entries, Dim2_ar is the current DATA.Count; every other attribute is a constant. An
		/// unknown index or What yields 0.
		/// </summary>
		public override int RTTI_object_info_field(int index, int What)
		{
			switch (index)
			{
				case 0: 
					switch (What)
					{
						case 0: return 117 /* RType */; 
						case 1: return 0 /* Dim1 */; 
						case 2: return 0 /* Dim2 */; 
						case 3: return 0 /* Dim1_ar */; 
						case 4: return 0 /* Dim2_ar */; 
					}
					break;
				case 1: 
					switch (What)
					{
						case 0: return 168 /* RType */; 
						case 1: return 0 /* Dim1 */; 
						case 2: return 0 /* Dim2 */; 
						case 3: return 1 /* Dim1_ar */; 
						case 4: return 0 /* Dim2_ar */; 
					}
					break;
				case 2: 
					switch (What)
					{
						case 0: return 117 /* RType */; 
						case 1: return 0 /* Dim1 */; 
						case 2: return 0 /* Dim2 */; 
						case 3: return 1 /* Dim1_ar */; 
						case 4: return 0 /* Dim2_ar */; 
					}
					break;
				case 3: 
					switch (What)
					{
						case 0: return 5 /* RType */; 
						case 1: return 0 /* Dim1 */; 
						case 2: return 0 /* Dim2 */; 
						case 3: return 0 /* Dim1_ar */; 
						case 4: return 0 /* Dim2_ar */; 
					}
					break;
				case 4: 
					switch (What)
					{
						case 0: return 3 /* RType */; 
						case 1: return 0 /* Dim1 */; 
						case 2: return 0 /* Dim2 */; 
						case 3: return 0 /* Dim1_ar */; 
						case 4: return 0 /* Dim2_ar */; 
					}
					break;
				case 5: 
					switch (What)
					{
						case 0: return 5 /* RType */; 
						case 1: return 1 /* Dim1 */; 
						case 2: return 1 /* Dim2 */; 
						case 3: return 1 /* Dim1_ar */; 
						case 4: return DATA.Count /* Dim2_ar */; 
					}
					break;
				case 6: 
					switch (What)
					{
						case 0: return 3 /* RType */; 
						case 1: return 0 /* Dim1 */; 
						case 2: return 0 /* Dim2 */; 
						case 3: return 1 /* Dim1_ar */; 
						case 4: return 0 /* Dim2_ar */; 
					}
					break;
				case 7: 
					switch (What)
					{
						case 0: return 5 /* RType */; 
						case 1: return 0 /* Dim1 */; 
						case 2: return 0 /* Dim2 */; 
						case 3: return 1 /* Dim1_ar */; 
						case 4: return 0 /* Dim2_ar */; 
					}
					break;
				case 8: 
					switch (What)
					{
						case 0: return 181 /* RType */; 
						case 1: return 0 /* Dim1 */; 
						case 2: return 0 /* Dim2 */; 
						case 3: return 1 /* Dim1_ar */; 
						case 4: return 0 /* Dim2_ar */; 
					}
					break;
				case 9: 
					switch (What)
					{
						case 0: return 117 /* RType */; 
						case 1: return 0 /* Dim1 */; 
						case 2: return 0 /* Dim2 */; 
						case 3: return 1 /* Dim1_ar */; 
						case 4: return 0 /* Dim2_ar */; 
					}
					break;
				case 10: 
					switch (What)
					{
						case 0: return 5 /* RType */; 
						case 1: return 1 /* Dim1 */; 
						case 2: return 1 /* Dim2 */; 
						case 3: return 1 /* Dim1_ar */; 
						case 4: return DATA.Count /* Dim2_ar */; 
					}
					break;
			}
			return 0;
		}

		/// <summary>
		/// Only line_buf (3) and Path (7) have string values. Every other index, valid or not,
		/// yields an empty string.
		/// </summary>
		public override string RTTI_object_get_string(int index, int Index_in_array)
		{
			switch (index)
			{
				case 0: return "";
				case 1: return "";
				case 2: return "";
				case 3: return F_line_buf;
				case 4: return "";
				case 5: return "";
				case 6: return "";
				case 7: return F_Path;
				case 8: return "";
				case 9: return "";
				case 10: return "";
			}
			return "";
		}

		/// <summary>
		/// Each setter returns true only when the index names a field of its value type. Here
		/// indices 0, 2 and 9 are the boolean fields.
		/// </summary>
		public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
		{
			switch (index)
			{
				case 0: F_is_closed_stream = Value; return true;
				case 1: return false;
				case 2: F_Disable_auto_detect = Value; return true;
				case 3: return false;
				case 4: return false;
				case 5: return false;
				case 6: return false;
				case 7: return false;
				case 8: return false;
				case 9: F_Write_only = Value; return true;
				case 10: return false;
			}
			return false;
		}

		public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
		{
			switch (index)
			{
				case 0: return false;
				// The cast keeps only the low 8 bits, so 260 is stored as 4. Mode at index 8 is
				// cut the same way.
				case 1: F_Encoding = (byte)Value; return true;
				case 2: return false;
				case 3: return false;
				case 4: F_size_line_buf = Value; return true;
				case 5: return false;
				case 6: F_Handle = Value; return true;
				case 7: return false;
				case 8: F_Mode = (byte)Value; return true;
				case 9: return false;
				case 10: return false;
			}
			return false;
		}

		/// <summary>
		/// No field takes a real value, so every index returns false.
		/// </summary>
		public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
		{
			switch (index)
			{
				case 0: return false;
				case 1: return false;
				case 2: return false;
				case 3: return false;
				case 4: return false;
				case 5: return false;
				case 6: return false;
				case 7: return false;
				case 8: return false;
				case 9: return false;
				case 10: return false;
			}
			return false;
		}

		public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
		{
			switch (index)
			{
				case 0: return false;
				case 1: return false;
				case 2: return false;
				case 3: F_line_buf = Value; return true;
				case 4: return false;
				case 5: return false;
				case 6: return false;
				case 7: F_Path = Value; return true;
				case 8: return false;
				case 9: return false;
				case 10: return false;
			}
			return false;
		}

		/// <summary>
		/// Shared by every instance and holds a single empty string. It is reported as field DATA
		/// at indices 5 and 10.
		/// </summary>
		public static AL4.FixAStr DATA = new AL4.FixAStr(new string[] { "" });

		/// <summary>
		/// Typed view of the inherited write field. An ordinary object points to itself (set in
		/// New), while the NONE object points to the dummy instance.
		/// </summary>
		public C_File_stream Write
		{
			get
			{
				return (C_File_stream)this.write;
			}
			set
			{
				this.write = (C_File_stream)value;
			}
		}

		/// <summary>
		/// Set before opening, so the path stays stored even when opening fails.
		/// </summary>
		public string F_Path = "";

		/// <summary>
		/// Serves as the index into Names_E_mode_file and the value tested by the mode switch in
		/// M_file_stream_open.
		/// </summary>
		public byte F_Mode = 0;

		/// <summary>
		/// Only M_Write_file_stream sets this, and only when reading was not requested.
		/// </summary>
		public bool F_Write_only = false;

		/// <summary>
		/// The slot in AL4.NATIVE_File_stream.All_streams, or 0 when no file could be opened.
		/// </summary>
		public long F_Handle = (long)0;

		/// <summary>
		/// Every instance starts with a Methods_C_File_stream. init_class_C_File_stream replaces it
		/// with Noneclass_C_File_stream on the NONE and dummy objects.
		/// </summary>
		public C_File_stream()
			: base()
		{
			DO = new Methods_C_File_stream(this);
		}

		public Methods_C_File_stream Do
		{
			get
			{
				return (Methods_C_File_stream)DO;
			}
		}

		/// <summary>
		/// Result starts as the NONE link and is replaced by a fresh object. Mode 0 opens an
		/// existing file for reading while others may only read it. The object is returned even if
		/// opening failed, with F_Handle left at 0.
		/// </summary>
		public static AL4.Ref_obj M_Read_file_stream(string X_Path)
		{
			AL4.Ref_obj Result = C_File_stream.NoneObj_C_File_stream.hard_link;

			AL4.AL4_object.Object_assign_hard(ref Result, C_File_stream.New().Obj);
			((C_File_stream)(Result.Obj.write)).F_Path = X_Path;
			((C_File_stream)(Result.Obj.write)).F_Mode = 0;

			((C_File_stream)(Result.Obj.write)).F_Handle = C_File_stream.M_file_stream_open(((C_File_stream)(Result.Obj)).F_Path, ((C_File_stream)(Result.Obj)).F_Mode);

			return Result;
		}

		/// <summary>
		/// Mode 3 reads the file while still letting others write, read or delete it.
		/// </summary>
		public static AL4.Ref_obj M_Anyway_read_file_stream(string X_Path)
		{
			AL4.Ref_obj Result = C_File_stream.NoneObj_C_File_stream.hard_link;

			AL4.AL4_object.Object_assign_hard(ref Result, C_File_stream.New().Obj);
			((C_File_stream)(Result.Obj.write)).F_Path = X_Path;
			((C_File_stream)(Result.Obj.write)).F_Mode = 3;

			((C_File_stream)(Result.Obj.write)).F_Handle = C_File_stream.M_file_stream_open(((C_File_stream)(Result.Obj)).F_Path, ((C_File_stream)(Result.Obj)).F_Mode);

			return Result;
		}

		/// <summary>
		/// Mode 4 gives read-write access, creates the file if it is absent, and lets others write,
		/// read or delete it.
		/// </summary>
		public static AL4.Ref_obj M_Anyway_read_write_file_stream(string X_Path)
		{
			AL4.Ref_obj Result = C_File_stream.NoneObj_C_File_stream.hard_link;

			AL4.AL4_object.Object_assign_hard(ref Result, C_File_stream.New().Obj);
			((C_File_stream)(Result.Obj.write)).F_Path = X_Path;
			((C_File_stream)(Result.Obj.write)).F_Mode = 4;

			((C_File_stream)(Result.Obj.write)).F_Handle = C_File_stream.M_file_stream_open(((C_File_stream)(Result.Obj)).F_Path, ((C_File_stream)(Result.Obj)).F_Mode);

			return Result;
		}

		/// <summary>
		/// With X_Can_read false this uses mode 1, which creates or truncates the file and marks
		/// the object write-only. With true it uses mode 2: read-write with no sharing, opening the
		/// file or creating it if absent.
		/// </summary>
		public static AL4.Ref_obj M_Write_file_stream(string X_Path, bool X_Can_read)
		{
			AL4.Ref_obj Result = C_File_stream.NoneObj_C_File_stream.hard_link;
			byte X_mode = 0;

			C_System_functions.M_Stop_if_test(X_Path);
			X_mode = 1;
			if (X_Can_read)
			{
				X_mode = 2;
			}

			AL4.AL4_object.Object_assign_hard(ref Result, C_File_stream.New().Obj);
			((C_File_stream)(Result.Obj.write)).F_Path = X_Path;
			((C_File_stream)(Result.Obj.write)).F_Mode = X_mode;

			if (!X_Can_read)
			{
				((C_File_stream)(Result.Obj.write)).F_Write_only = true;
			}

			((C_File_stream)(Result.Obj.write)).F_Handle = C_File_stream.M_file_stream_open(((C_File_stream)(Result.Obj)).F_Path, ((C_File_stream)(Result.Obj)).F_Mode);

			return Result;
		}

		/// <summary>
		/// Returns the All_streams slot of the opened file, or 0 on failure. It reserves a free
		/// slot, maps X_Mode to FileStream settings, and then tries up to five times to open the
		/// file.
		/// </summary>
		public static long M_file_stream_open(string X_Path, byte X_Mode)
		{
			long Result = (long)0;
			FileAccess fileaccess = FileAccess.Read;
			FileMode filemode = FileMode.Open;
			FileShare fileshare = FileShare.Read;
			bool success = false;
			FileStream myfile = null;
			int i;

			#region if No free entry then add a new one
			// Slot 0 is created empty once and never handed out, which is why a handle of 0 means
			// failure.
			if (System.Linq.Enumerable.Count(AL4.NATIVE_File_stream.All_streams) == 0)
			{
				AL4.NATIVE_File_stream.All_streams.Add(null);
			}
			// The last empty slot is reused; -1 (none empty) or 0 (only the reserved slot empty)
			// appends a new slot instead. For example, [null, s1, null] reuses slot 2, while
			// [null, s1] appends slot 2.
			int index = AL4.NATIVE_File_stream.All_streams.LastIndexOf(null);
			if (index <= 0)
			{
				index = AL4.NATIVE_File_stream.All_streams.Count;
				AL4.NATIVE_File_stream.All_streams.Add(null);
			}
			#endregion

			#region Check access modes
			// Mode 0 and any unlisted value keep the defaults: read access, open an existing file,
			// and others may read.
			switch (X_Mode)
			{
				case 1: // WRITE
					fileaccess = FileAccess.Write;
					filemode = FileMode.Create;
					break;
				case 2: // READ_WRITE
					fileaccess = FileAccess.ReadWrite;
					filemode = FileMode.OpenOrCreate;
					fileshare = FileShare.None;
					break;
				case 3: // READ_ANYWAY
					fileshare = FileShare.ReadWrite | FileShare.Delete;
					break;
				case 4: // READ_WRITE_ANYWAY
					fileaccess = FileAccess.ReadWrite;
					fileshare = FileShare.ReadWrite | FileShare.Delete;
					filemode = FileMode.OpenOrCreate;
					break;
			}
			#endregion

			#region Try to open file
			// Attempts run with i from 5 down to 1. A handle of -1 triggers one retry with
			// System_functions.Short_path(X_Path). If the handle is still invalid, the loop sleeps
			// 1 ms before the next attempt.
			for (i = 5; success == false && i >= 1; i--)
			{
				try
				{
					myfile = new FileStream(X_Path, filemode, fileaccess, fileshare);
					if (myfile.Handle == new IntPtr(-1))
					{
						myfile = new FileStream(System_functions.Short_path(X_Path), filemode, fileaccess, fileshare);
					}
					success = (myfile.Handle != new IntPtr(-1));
					if (!success)
					{
						System.Threading.Thread.Sleep(1);
					}
					else
					{
						// Every other method reads, writes and seeks through this 16384-byte
						// buffered wrapper, not the raw FileStream.
						AL4.NATIVE_File_stream.All_streams[index] = new BufferedStream(myfile, 16384);
					}
				}
				catch (Exception e)
				{
					// Exceptions from the first four attempts are dropped and the loop retries at
					// once. Only the fifth is passed to Any_exception.
					if (i <= 1)
					{
						AL4.AL4_system.Any_exception(e);
					}
				}
			}
			#endregion

			#region Initialize result
			// On failure the reserved slot stays empty, so a later open can reuse it.
			if (success)
			{
				Result = index;
			}
			else 
			{
				Result = (long)0;
			}
			#endregion

			return Result;
		}

		/// <summary>
		/// Empties the slot so it can be handed out again. It does not close the stream, so
		/// M_do_Close comes first. Handles outside 1..Count-1, or pointing at an empty slot, are
		/// ignored.
		/// </summary>
		public static void M_destroy_file_stream(long X_Handle)
		{
			#region Check handle
			if (X_Handle < (long)1 || X_Handle >= System.Linq.Enumerable.Count(AL4.NATIVE_File_stream.All_streams) || AL4.NATIVE_File_stream.All_streams[(int)X_Handle] == null)
			{
				return;
			}
			#endregion

			AL4.NATIVE_File_stream.All_streams[(int)X_Handle] = null;
		}

		// X_lo_hi : array[2] int out
		public static void M_get_Size(long X_Handle, bool X_Is_closed, AL4.ArrayInt X_lo_hi)
		{
			// Splits Length into two 32-bit halves: 5,000,000,000 gives element 0 = 705,032,704
			// (the low bits) and element 1 = 1. Nothing is written for a closed, invalid or
			// unreadable stream, and exceptions are swallowed, so X_lo_hi keeps its prior contents
			// in those cases.
			try
			{
				#region Check handle
				if (X_Handle >= (long)1 && X_Handle < System.Linq.Enumerable.Count(AL4.NATIVE_File_stream.All_streams) && AL4.NATIVE_File_stream.All_streams[(int)X_Handle] != null && !X_Is_closed)
				{
					BufferedStream myfile = AL4.NATIVE_File_stream.All_streams[(int)X_Handle];
					#endregion

					if (myfile.CanRead)
					{
						X_lo_hi.set_int(0, (int)(myfile.Length));
						X_lo_hi.set_int(1, (int)(myfile.Length >> 32));
					}
				}
			}
			catch (Exception)
			{
			}
		}

		// X_lo_hi : array[2] int const
		public static void M_set_Size1(long X_Handle, bool X_Is_closed, AL4.ArrayInt X_lo_hi)
		{
			// Rebuilds the size from the two halves, the reverse of M_get_Size, with the low half
			// masked to unsigned 32 bits. It applies only to an open, writable stream, and
			// failures are ignored.
			try
			{
				#region Check handle
				if (X_Handle >= (long)1 && X_Handle < System.Linq.Enumerable.Count(AL4.NATIVE_File_stream.All_streams) && AL4.NATIVE_File_stream.All_streams[(int)X_Handle] != null && !X_Is_closed)
				{
					BufferedStream myfile = AL4.NATIVE_File_stream.All_streams[(int)X_Handle];
					#endregion

					if (myfile.CanWrite)
					{
						long new_size = (X_lo_hi.get_int(0) & 0xFFFFFFFFL) | X_lo_hi.get_int(1) << 16 << 16;
						myfile.SetLength(new_size);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Uses the same low/high split as M_get_Size but for Position, with no readability check
		/// and no exception handling.
		/// </summary>
		public static void M_get_Position(long X_Handle, bool X_Is_closed, AL4.ArrayInt X_lo_hi)
		{
			#region Check handle
			if (X_Handle >= (long)1 && X_Handle < System.Linq.Enumerable.Count(AL4.NATIVE_File_stream.All_streams) && AL4.NATIVE_File_stream.All_streams[(int)X_Handle] != null)
			{
				if (X_Is_closed)
				{
					return;
				}
			#endregion

				long nPos = AL4.NATIVE_File_stream.All_streams[(int)X_Handle].Position;
				X_lo_hi.set_int(0,(int)(nPos));
				X_lo_hi.set_int(1, (int)(nPos >> 32));
			}
		}

		/// <summary>
		/// X_Disp 1 moves relative to the current position, 2 moves from the end, and any other
		/// value moves from the start. The target is clamped to 0..Length, so a seek never goes
		/// past the end. Example: with Length 100, Position 40, X_Disp 1 and offset -60, the target
		/// is -20, clamped to 0.
		/// </summary>
		public static void M_do_Set_pos(long X_Handle, long X_New_lo, long X_New_hi, byte X_Disp)
		{
			try
			{
				#region Check handle
				if (X_Handle < (long)1 || X_Handle >= System.Linq.Enumerable.Count(AL4.NATIVE_File_stream.All_streams) || AL4.NATIVE_File_stream.All_streams[(int)X_Handle] == null)
				{
					return;
				}
				#endregion

				BufferedStream myfile = AL4.NATIVE_File_stream.All_streams[(int)X_Handle];

				if (!myfile.CanSeek)
				{
					return;
				}

				// Grows the file to the current position first, so the Length-based clamp below
				// cannot pull the target back before it. The flush then commits buffered data
				// before the seek.
				if (myfile.Position > myfile.Length)
				{
					myfile.SetLength(myfile.Position);
				}
				myfile.Flush();

				// X_New_lo is masked to 32 unsigned bits, and X_New_hi supplies bits 32 and up.
				long Offset = (X_New_lo & 0xFFFFFFFFL) | (X_New_hi << 32);
				switch (X_Disp)
				{
					case 1: Offset = Offset + myfile.Position; break; // relative
					case 2: Offset = myfile.Length + Offset; break; // from end
				}
				if (Offset < (long)0)
				{
					Offset = (long)0;
				}
				if (Offset >= myfile.Length)
				{
					Offset = myfile.Length;
				}
				myfile.Seek(Offset, SeekOrigin.Begin);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Closes the buffered stream, and with it the file, but leaves it in its slot;
		/// M_destroy_file_stream frees the slot. Invalid handles and errors are ignored.
		/// </summary>
		public static void M_do_Close(long X_Handle)
		{
			#region Check handle
			try
			{
				if (X_Handle < (long)1 || X_Handle >= System.Linq.Enumerable.Count(AL4.NATIVE_File_stream.All_streams) || AL4.NATIVE_File_stream.All_streams[(int)X_Handle] == null)
				{
					return;
				}
				#endregion

				BufferedStream myfile = AL4.NATIVE_File_stream.All_streams[(int)X_Handle];

				{
					#region Close file
					if (myfile != null)
					{
						myfile.Close();
					}
					#endregion
				}
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Clamps from below at zero: -5 gives 0, and 7 stays 7.
		/// </summary>
		public static long M_minimum_index(long X_I)
		{
			long Result = (long)0;

			Result = X_I;
			if (X_I < (long)0)
			{
				Result = (long)0;
			}

			return Result;
		}

		/// <summary>
		/// Reads at most X_Dest.Count bytes and never past Length. For example, a 4096-byte X_Dest
		/// with Length 10000 and Position 9000 reads 1000. It returns the count read: 0 at the end,
		/// for invalid handles or unreadable streams, or after an error reported through
		/// Any_exception. Bytes of X_Dest past the count keep their old values.
		/// </summary>
		public static long M_do_Read_bytes(long X_Handle, AL4.ArrayByte X_Dest)
		{
			long Result = (long)0;

			#region Check handle
			if (X_Handle < (long)1 || X_Handle >= System.Linq.Enumerable.Count(AL4.NATIVE_File_stream.All_streams) || AL4.NATIVE_File_stream.All_streams[(int)X_Handle] == null)
			{
				return 0;
			}
			#endregion

			BufferedStream myfile = AL4.NATIVE_File_stream.All_streams[(int)X_Handle];

			if (!myfile.CanRead)
			{
				return 0;
			}

			#region Read bytes
			try
			{
				byte[] arr = new byte[X_Dest.Count];

				int Count = X_Dest.Count;
				if (Count > myfile.Length - myfile.Position)
				{
					Count = (int)(myfile.Length - myfile.Position);
				}

				Result = (long)myfile.Read(arr, 0, Count);
				for (int i = 0; i < Result; i++)
				{
					X_Dest[i] = arr[i];
				}
			}
			catch (Exception e)
			{
				AL4.AL4_system.Any_exception(e);
			}
			#endregion

			return Result;
		}

		// X_Handle : int param_val
		public static long M_do_Write_bytes(long X_Handle, AL4.ArrayByte X_Source)
		{
			// Writes all of X_Source at the current position and returns how far Position moved,
			// normally X_Source.Count. There is no CanWrite check: a stream that refuses writing
			// throws, the exception goes to Any_exception, and 0 is returned.
			long Result = (long)0;
			long X_Position = (long)0;
			byte[] X_arr;

			#region Check handle
			if (X_Handle < (long)1 || X_Handle >= System.Linq.Enumerable.Count(AL4.NATIVE_File_stream.All_streams) || AL4.NATIVE_File_stream.All_streams[(int)X_Handle] == null)
			{
				return (long)0;
			}
			#endregion
			BufferedStream myfile = AL4.NATIVE_File_stream.All_streams[(int)X_Handle];

			#region Write bytes
			try
			{
				X_Position = myfile.Position;

				X_arr = new byte[X_Source.Count];
				X_Source.ToBytes(X_arr, 0, X_Source.Count);
				myfile.Write(X_arr, 0, X_Source.Count);

				Result = (int)(myfile.Position - X_Position);
			}
			catch (Exception e)
			{
				AL4.AL4_system.Any_exception(e);
			}
			#endregion

			return Result;
		}
	}
}
