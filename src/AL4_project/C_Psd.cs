/*
 * Loads Photoshop documents as C_Bitmap objects through the drawing layer. C_Psd itself has no
 * fields apart from DATA. M_From_file opens a file stream and passes it to M_From_stream.
 * M_From_stream fills a 1x1 bitmap from the stream and returns it, or the NONE bitmap if the load
 * fails. M_Can_load asks the drawing layer about the PSD format, and M_Can_save always reports
 * false.
 */
using AL4;

namespace AL4_project
{
	public class C_Psd : AL4_object
	{
		public static int First_localize_item_C_Psd = 0;
		public static C_Psd NoneObj_C_Psd;
		public static C_Psd DummyObj_C_Psd;
		public  static  FixAStr DATA = new FixAStr(new string[] {""});
		public override int RTTI_object_type()
		{
			// A fixed type code for this class.
			return 18;
		}
		//RTTI_object_type
		public override int RTTI_object_field_count()
		{
			
			return 1;
		}
		//RTTI_object_field_count
		public override string RTTI_object_field_name(int index)
		{
			switch (index)
			{
				case 0: return "DATA";
				default: return "";
			}
		}
		//RTTI_object_field_name
		public override int RTTI_object_info_field(int index, int What)
		{
			// The only field, index 0 (DATA), reports DATA.Count for What 4. Every other index or
			// What returns 0.
			switch (index)
			{
				case 0:
					switch (What)
					{
						case 0: return 5;
						case 1: return 1;
						case 2: return 1;
						case 3: return 1;
						case 4: return DATA.Count;
					}
					break;
			}
			
			return 0;
		}
		//RTTI_object_info_field
		public override string RTTI_object_get_string(int index, int Index_in_array)
		{
			switch (index)
			{
				case 0: return "";
				default: return "";
			}
		}
		//RTTI_object_get_string
		public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
		{
			// None of the setters accept any index, so C_Psd has no fields that can be written
			// through RTTI.
			switch (index)
			{
				case 0: return false;
			}
			
			return false;
		}
		//RTTI_object_set_bool
		public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
		{
			switch (index)
			{
				case 0: return false;
			}
			
			return false;
		}
		//RTTI_object_set_int
		public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
		{
			switch (index)
			{
				case 0: return false;
			}
			
			return false;
		}
		//RTTI_object_set_real
		public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
		{
			switch (index)
			{
				case 0: return false;
			}
			
			return false;
		}
		//RTTI_object_set_string
		public C_Psd Write
		{
			get { return (C_Psd)write; }
			set{write=value;}
		}
		public static Ref_obj New()
		{
			C_Psd Result = new C_Psd();
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		//New
		public static void Do_init_fields_simple(C_Psd Result)
		{
		}
		//Do_init_fields_simple
		public static void Do_init_fields_not_simple(C_Psd Result)
		{
		}
		//Do_init_fields_not_simple
		public static Ref_obj New_nofields()
		{
			C_Psd Result = new C_Psd();
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		//New_nofields
		public static Ref_obj New_owned(Ref_obj owner)
		{
			
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		//New_owned
		public static void init_class_C_Psd()
		{
			
			NoneObj_C_Psd = (C_Psd)New_nofields().Obj;
			NoneObj_C_Psd.hard_link.Count = -1;
			NoneObj_C_Psd.Is_NONE_object = true;
			
			DummyObj_C_Psd = (C_Psd)New_nofields().Obj;
			NoneObj_C_Psd.write = DummyObj_C_Psd;
			NoneObj_C_Psd.DO = new Noneclass_C_Psd(NoneObj_C_Psd);
			DummyObj_C_Psd.DO = new Noneclass_C_Psd(DummyObj_C_Psd);
			
		}
		public override AL4_object NONE_base_obj()
		{
			
			// No base NONE object is given, unlike C_Progress.
			return null;
		}
		public override Ref_obj NONE_obj_instance()
		{
			
			return NoneObj_C_Psd.hard_link;
		}
		public Methods_C_Psd Do
		{
			get { return (Methods_C_Psd)DO; }
		}
		//Write methods of the owned class instances
		//Constructor
		public C_Psd()
		{
			
			DO = new Methods_C_Psd(this);
		}
		public static Ref_obj M_From_file(string X_Path)
		{
			
			// The result is typed as a bitmap and starts at the NONE bitmap.
			Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link;
			Ref_obj LS_stream = C_File_stream.NoneObj_C_File_stream.hard_link;
			try
			{
				
				// Each Object_assign_hard of a freshly returned object is followed at once by one
				// Ref_dec_hard on the same reference. Keep each pair together when editing.
				Object_assign_hard(ref LS_stream, C_File_stream.M_Read_file_stream(X_Path).Obj);
				LS_stream.Ref_dec_hard();
				
				Object_assign_hard(ref Result, M_From_stream(LS_stream).Obj);
				Result.Ref_dec_hard();
				return Result;
				
			}
			finally
			{
				// Runs on both the normal and the exception path, so the stream reference taken
				// above is released either way.
				LS_stream.Ref_dec_hard();
			}
			
		}
		public static Ref_obj M_From_stream(Ref_obj X_S)
		{
			
			Ref_obj Result = C_Bitmap.NoneObj_C_Bitmap.hard_link;
			Ref_obj the_bmp = C_Bitmap.NoneObj_C_Bitmap.hard_link;
			try
			{
				
				// Creates a 1x1 bitmap only to get a native handle for the loader to fill.
				Object_assign_hard(ref the_bmp, C_Bitmap.M_New_bitmap(1, 1, 0).Obj);
				the_bmp.Ref_dec_hard();
				
				// On failure Result stays the NONE bitmap, so callers get NONE rather than null or
				// an empty bitmap.
				if (C_AL4_drawing.M_Get_psd_from_stream(X_S, ((C_Bitmap)the_bmp.Obj).F_Handle))
				{
					Object_assign_hard(ref Result, the_bmp.Obj);
				}
				return Result;
				
			}
			finally
			{
				// Releases the local reference to the bitmap. When loading succeeded, Result still
				// holds its own reference from the assignment above.
				the_bmp.Ref_dec_hard();
			}
			
		}
		public static bool M_Can_load()
		{
			
			// Whether PSD files can be read depends on the drawing layer's support for the "PSD"
			// format string.
			return C_AL4_drawing.M_Can_load_bitmap_fmt("PSD");
		}
		//M_Can_load
		public static bool M_Can_save()
		{
			
			return false;
		}
		//M_Can_save
	}
	//C_Psd
}
