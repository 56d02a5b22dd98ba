/*
 * Connects the runtime's integer printer handles to print documents kept in the shared list
 * AL4Print.All_print_docs, where a handle is a list index. M_Create_printer_object allocates a
 * slot and returns its index. M_Select_printer_index and M_Set_paper_landscape configure the
 * document behind a handle, and M_Begin_print_document prints it through an AL4Print page handler.
 * M_Release_printer_canvas frees the slot together with a canvas so the index can be handed out
 * again. Slot 0 is kept null, so handle 0 never names a document. The rest is the runtime's RTTI
 * and factory wiring around a static DATA field.
 */
using System;
using System.Windows.Forms;
using AL4;
namespace AL4_project
{
	public class Methods_C_NATIVE_Printers : AL4.Methods_AL4_object
	{
		public C_NATIVE_Printers THIS
		{
			get
			{
				// A missing binding resolves to the NONE object rather than null.
				if (This_obj == null)
				{
					return AL4_project.C_NATIVE_Printers.NoneObj_C_NATIVE_Printers;
				}
				return (C_NATIVE_Printers)(This_obj);
			}
		}
		public Methods_C_NATIVE_Printers(C_NATIVE_Printers obj_this) : base()
		{
			this.This_obj = obj_this;
		}
		public Methods_C_NATIVE_Printers() : base()
		{
		}
	}
	public class C_NATIVE_Printers : AL4.AL4_object
	{
		public new static int First_localize_item_C_NATIVE_Printers;
		public new static C_NATIVE_Printers NoneObj_C_NATIVE_Printers;
		public new static C_NATIVE_Printers DummyObj_C_NATIVE_Printers;
		public static AL4.FixAStr DATA;
		public override int RTTI_object_type()
		{
			return 116;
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
		/// Fixed codes for What 0 to 3 and DATA.Count for What 4, both only for index 0; anything
		/// else gives 0.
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
		public override string RTTI_object_get_string(int index, int Index_in_array)
		{
			int TMP1;
			TMP1 = index ;
			if ( (TMP1 == 0) ) { return ""; }
			return "";
		}
		/// <summary>
		/// With &amp;&amp; false in the guard, this setter and the following ones always return
		/// false.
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
		public new C_NATIVE_Printers Write
		{
			get
			{
				return (C_NATIVE_Printers)(write) ;
			}
			set
			{
				write = value ;
			}
		}
		/// <summary>
		/// The caller keeps the hard link (flag 0); the weak link (flag 1) is what the method table
		/// binds to.
		/// </summary>
		public static AL4.Ref_obj New()
		{
			C_NATIVE_Printers Result = new C_NATIVE_Printers();
			Result.hard_link = new AL4.Ref_obj(Result, 0);
			Result.weak_link = new AL4.Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			C_NATIVE_Printers.Do_init_fields_simple(Result);
			C_NATIVE_Printers.Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		public static void Do_init_fields_simple(C_NATIVE_Printers Result)
		{
		}
		public static void Do_init_fields_not_simple(C_NATIVE_Printers Result)
		{
		}
		/// <summary>
		/// Like New but with flag 2 on the hard link and no field initialisers.
		/// </summary>
		public static AL4.Ref_obj New_nofields()
		{
			C_NATIVE_Printers Result = new C_NATIVE_Printers();
			Result.hard_link = new AL4.Ref_obj(Result, 2);
			Result.weak_link = new AL4.Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
		{
			AL4.Ref_obj Result;
			Result = C_NATIVE_Printers.New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		/// <summary>
		/// The dummy must exist before it becomes the NONE object's write target; both objects get
		/// a Noneclass method table.
		/// </summary>
		public static void init_class_C_NATIVE_Printers()
		{
			C_NATIVE_Printers.NoneObj_C_NATIVE_Printers = (C_NATIVE_Printers)(New_nofields().Obj);
			C_NATIVE_Printers.NoneObj_C_NATIVE_Printers.hard_link.Count = -1;
			C_NATIVE_Printers.NoneObj_C_NATIVE_Printers.Is_NONE_object = true;
			C_NATIVE_Printers.DummyObj_C_NATIVE_Printers = (C_NATIVE_Printers)(New_nofields().Obj);
			C_NATIVE_Printers.NoneObj_C_NATIVE_Printers.write = C_NATIVE_Printers.DummyObj_C_NATIVE_Printers;
			C_NATIVE_Printers.NoneObj_C_NATIVE_Printers.DO = new Noneclass_C_NATIVE_Printers(C_NATIVE_Printers.NoneObj_C_NATIVE_Printers);
			C_NATIVE_Printers.DummyObj_C_NATIVE_Printers.DO = new Noneclass_C_NATIVE_Printers(C_NATIVE_Printers.DummyObj_C_NATIVE_Printers);
		}
		public override AL4.AL4_object NONE_base_obj()
		{
			return null;
		}
		public override AL4.Ref_obj NONE_obj_instance()
		{
			return C_NATIVE_Printers.NoneObj_C_NATIVE_Printers.hard_link;
		}
		public new Methods_C_NATIVE_Printers Do
		{
			get
			{
				return (Methods_C_NATIVE_Printers)(DO);
			}
		}
		public C_NATIVE_Printers() : base() 
		{
			DO = new Methods_C_NATIVE_Printers(this);
		}
		/// <summary>
		/// Reuses the lowest null slot from 1 upward, else appends. An empty list first receives a
		/// null at index 0, so the first handle is 1, and with [null, A, null] the document goes
		/// into slot 2 and 2 is returned.
		/// </summary>
		public static long M_Create_printer_object()
		{
			AL4.AL4PrintDocument Doc = new AL4.AL4PrintDocument();
			if(AL4.AL4Print.All_print_docs.Count == 0) { AL4.AL4Print.All_print_docs.Add(null);}
			for(int i = 1; i < AL4.AL4Print.All_print_docs.Count; i++)
			{
				if ( null == AL4.AL4Print.All_print_docs[i] )
				{
					AL4.AL4Print.All_print_docs[i] = Doc;
					return i;
				}
			}
			int TMP1 = AL4.AL4Print.All_print_docs.Count;
			AL4.AL4Print.All_print_docs.Add(Doc);
			return TMP1;
		}
		public static void M_Release_printer_canvas(long X_Printer_handle, long X_Canvas_handle)
		{
			// The canvas is destroyed first, then the slot is nulled so that
			// M_Create_printer_object can reuse it.
			AL4_project.C_AL4_drawing.M_Destroy_canvas(X_Canvas_handle);
			AL4.AL4Print.All_print_docs[(int)X_Printer_handle] = null;
		}
		/// <summary>
		/// Builds the list by putting "\n\r" before each installed printer name; Trim then removes
		/// the leading separator and outer whitespace. When Png_printer.Chosen() is true, its name
		/// replaces the whole list.
		/// </summary>
		public static string M_Get_list_of_printers(long X_Printer_handle)
		{
			string Result = "";
			foreach (string str in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
			{
				  Result = Result + "\n\r" + str;
			}
			Result = Result.Trim();
			if (AL4.Png_printer.Chosen()) Result = AL4.Png_printer.Name;   // no printer installed: the stand-in (stubs/)
			return Result;
		}
		/// <summary>
		/// Counts through the installed printers and gives the document the name at position
		/// X_Printer_index. If no position matches, including for a negative index,
		/// X_Name_of_printer is used instead.
		/// </summary>
		public static void M_Select_printer_index(long X_Printer_handle, long X_Printer_index, string X_Name_of_printer)
		{
			AL4.AL4PrintDocument Doc = AL4.AL4Print.All_print_docs[(int)X_Printer_handle];
			int Index = 0;
			foreach (string str in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
			{
				if ( Index == X_Printer_index )
				{
					Doc.PrinterSettings.PrinterName = str;
					return;
				}
				Index = Index + 1;
			}
			Doc.PrinterSettings.PrinterName = X_Name_of_printer;
		}
		public static bool M_Begin_print_document(AL4.Ref_obj X_Printer, string X_Title, long X_Copies)
		{
			bool Result = false;
			AL4_project.C_Printer X = (C_Printer)(X_Printer.Obj);
			// The printer object's F_printer_handle picks the document; a null slot, such as one
			// already released, ends the call with false before any printing.
			AL4.AL4PrintDocument Doc = AL4.AL4Print.All_print_docs[(int)X.F_printer_handle];
			if ( null == Doc ) { return false; }
			Doc.Page_index = 0;
			Doc.DocumentName = X_Title;
			// Only the low 16 bits of X_Copies survive the cast to short.
			Doc.PrinterSettings.Copies = (short)(X_Copies);
			// A new AL4Print holds the printer's hard link, and its Print_page serves the
			// PrintPage events of this one print run.
			AL4.AL4Print Printer = new AL4.AL4Print();
			Printer.printer_obj = X.hard_link;
			System.Drawing.Printing.PrintPageEventHandler Handler = new System.Drawing.Printing.PrintPageEventHandler(Printer.Print_page);
			Doc.PrintPage += Handler;
			// Print runs synchronously and raises PrintPage once per page. Exceptions are
			// swallowed so the handler is still detached afterwards and handlers do not pile up on
			// a reused document.
			try
			{
				Doc.Print();
			}
			catch (System.Exception)
			{
			}	
			Doc.PrintPage -= Handler;
			// False is returned whether or not printing succeeded.
			Result = false;
			return Result;
		}
		/// <summary>
		/// Has no body; the print run started by M_Begin_print_document has already ended when
		/// Doc.Print returns.
		/// </summary>
		public static void M_End_print_document(long X_Printer_handle)
		{
		}
		public static void M_New_page(long X_Printer_handle)
		{
		}
		public static bool M_Supports_copies()
		{
			// Always reports true.
			bool Result = false;
			Result = true;
			return Result;
		}
		public static void M_Set_paper_landscape(AL4.Ref_obj X_C, bool X_Is_landscape)
		{
			AL4_project.C_Canvas C = (C_Canvas)(X_C.Obj);
			// Handle 0 is the reserved null slot, so a canvas carrying it changes nothing.
			if ( C.F_Printer_handle == 0 ) { return; }
			AL4.AL4PrintDocument Doc = AL4.AL4Print.All_print_docs[(int)C.F_Printer_handle];
			// The setting goes to the document's default page settings.
			Doc.PrinterSettings.DefaultPageSettings.Landscape = X_Is_landscape;
		}
		static C_NATIVE_Printers()
		{
			C_NATIVE_Printers.First_localize_item_C_NATIVE_Printers = 0;
			string[] DATA_temp_array = new string[1];
			DATA_temp_array[0] = "";
			DATA = new AL4.FixAStr(DATA_temp_array);
		}
	}
	/// <summary>
	/// Method table for the NONE and dummy objects, with an Erase that does nothing.
	/// </summary>
	public class Noneclass_C_NATIVE_Printers : Methods_C_NATIVE_Printers
	{
		public Noneclass_C_NATIVE_Printers(C_NATIVE_Printers obj_this) : base(obj_this)
		{
		}
		public override void Erase()
		{
		}
	}
}
