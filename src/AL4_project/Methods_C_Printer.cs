/*
 * Implements printer operations for C_Printer: listing and selecting installed printers, supplying
 * a cached print canvas, and printing a C_Report page by page. The native printer object behind
 * F_printer_handle is created lazily by the listing and selecting methods when the handle is 0.
 * Both print methods first fill F_pages_seq with page numbers. They then put the report into
 * F_report_printing, open a native document and draw each listed page through
 * M_internal_print_page, and close the document. The previous report is restored in finally. Reads
 * go through hard_link.Obj, while writes go through its write object.
 */
using System;

namespace AL4_project {
 public class Methods_C_Printer : AL4.Methods_AL4_object
 { public C_Printer THIS
   { get
     {
      if (This_obj == null)
       {
        return (AL4_project.C_Printer)C_Printer.NoneObj_C_Printer;
       }
      return (C_Printer)This_obj;
     }
   }
   
   
   public Methods_C_Printer(C_Printer obj_this) : base ()
   { This_obj=obj_this;
   }

   public Methods_C_Printer() : base ()
   {
   }
  /// <summary>
  /// Returns every printer as one string. M_Select splits it on newline, and M_Canvas treats an
  /// empty string as meaning no printer is available.
  /// </summary>
  public virtual string M_List_printers()
  {        string Result="";         
    // First use creates the native printer object and stores its handle through write.
    if (((C_Printer)THIS.hard_link.Obj).F_printer_handle == 0)
      ((C_Printer)THIS.hard_link.Obj.write).F_printer_handle = 
               C_NATIVE_Printers.M_Create_printer_object();
    Result = C_NATIVE_Printers.M_Get_list_of_printers( ((C_Printer)THIS.hard_link.Obj).F_printer_handle);
          return Result;
  }

  /// <summary>
  /// Compares X_Name with each trimmed entry using case-sensitive String.Equals. The first match
  /// stores its position in F_selected and the name in F_Printer_name, then tells the native layer.
  /// If no entry matches, nothing changes. Example: if the third line matches, index 2 is selected.
  /// </summary>
  public virtual void M_Select( string X_Name)
  {        AL4.DynAStr _td_Printers = new AL4.DynAStr();
          string _td_S="";
       try
       {  
    if (((C_Printer)THIS.hard_link.Obj).F_printer_handle == 0)
      ((C_Printer)THIS.hard_link.Obj.write).F_printer_handle = 
               C_NATIVE_Printers.M_Create_printer_object();
    _td_Printers.Delete_range(0, int.MaxValue);
    C_String_functions.M_Split(_td_Printers, THIS.Do.M_List_printers(), '\n'.ToString());
    for (int index = 0; index < _td_Printers.Count; index++)
      {
    _td_S = _td_Printers.get_str( index);
    if (X_Name.Equals(C_String_functions.M_Trim(_td_S)))
      {
    ((C_Printer)THIS.hard_link.Obj.write).F_selected = index;
    ((C_Printer)THIS.hard_link.Obj.write).F_Printer_name = X_Name;
    C_NATIVE_Printers.M_Select_printer_index( ((C_Printer)THIS.hard_link.Obj).F_printer_handle, index, X_Name);
    return;
      }
      }
  
       }
       finally
       { _td_Printers.Clear();
       }
  }

  /// <summary>
  /// X_Index goes straight to the native layer with an empty name. F_selected and F_Printer_name
  /// keep their old values.
  /// </summary>
  public virtual void M_Select_by_index(long X_Index)
  { 
    if (((C_Printer)THIS.hard_link.Obj).F_printer_handle == 0)
      ((C_Printer)THIS.hard_link.Obj.write).F_printer_handle = 
               C_NATIVE_Printers.M_Create_printer_object();
    C_NATIVE_Printers.M_Select_printer_index( ((C_Printer)THIS.hard_link.Obj).F_printer_handle, X_Index, "");
  }

  /// <summary>
  /// The print canvas is created once and kept in F_canvas, and later calls hand back that same
  /// canvas. With an empty printer list the NONE canvas is returned and nothing is cached, so a
  /// later call tries again.
  /// </summary>
  public virtual AL4.Ref_obj M_Canvas()
  {        AL4.Ref_obj Result = C_Canvas.NoneObj_C_Canvas.hard_link;         
    if (!AL4.AL4_system.Is_none(((C_Printer)THIS.hard_link.Obj).F_canvas))
    {
    AL4.AL4_object.Object_assign_hard(ref Result, ((C_Printer)THIS.hard_link.Obj).F_canvas.Obj);
    return Result;
    }
    
    if ("".Equals(THIS.Do.M_List_printers()))
    {
    return Result;
    }
    
    // The stored canvas gets the usual Ref_dec_hard after assignment, then Result takes its own
    // hard reference.
    AL4.AL4_object.Object_assign_hard(ref ((C_Printer)THIS.hard_link.Obj.write).F_canvas, C_Canvas.M_New_print_canvas( ((C_Printer)THIS.hard_link.Obj).F_printer_handle).Obj);
    ((C_Printer)THIS.hard_link.Obj).F_canvas.Ref_dec_hard();
    AL4.AL4_object.Object_assign_hard(ref Result, ((C_Printer)THIS.hard_link.Obj).F_canvas.Obj);
    return Result;
  }

  /// <summary>
  /// The native canvas is released before F_canvas is reset, because the release reads the canvas
  /// handle. The finally block clears canvas, report and page list and calls base.DESTRUCT even if
  /// the release throws.
  /// </summary>
  public override void  DESTRUCT()
  {       try
       {  
    C_NATIVE_Printers.M_Release_printer_canvas( ((C_Printer)THIS.hard_link.Obj).F_printer_handle, ((C_Canvas)((C_Printer)THIS.hard_link.Obj).F_canvas.Obj).F_Handle);
    }
       finally
       { AL4.AL4_object.Object_assign_hard(ref THIS.F_canvas, C_Canvas.NoneObj_C_Canvas);
                 AL4.AL4_object.Object_assign_hard(ref THIS.F_report_printing, C_Report.NoneObj_C_Report);
                 THIS.F_pages_seq.Clear();
                  base.DESTRUCT();
       }
  }

 /// <summary>
 /// Prints F_Count_to_print pages starting at F_From_page. When F_Count_to_print is 0, it prints
 /// from F_From_page to the report's last page.
 /// </summary>
 public virtual void M_Print_report(AL4.Ref_obj X_R, long X_Copies)
  {        long X_Page = 0;         
           long X_Temp_copies = 0;   
           long X_Copy = 0;   
         try
            {  
          ((C_Printer)THIS.hard_link.Obj).F_pages_seq.Clear();
   { AL4.Ref_obj X_Reportprinting_ = C_Report.NoneObj_C_Report.hard_link;
     // Holds the current F_report_printing so finally can put it back after X_R has been printed.
     AL4.AL4_object.Object_assign_hard(ref X_Reportprinting_, ((C_Printer)THIS.hard_link.Obj).F_report_printing.Obj);
     try
     { 
    AL4.AL4_object.Object_assign_hard(ref ((C_Printer)THIS.hard_link.Obj.write).F_report_printing, X_R.Obj);
    ((C_Report)X_R.Obj).Do.M_Destination(THIS.Do.M_Canvas());
    ((C_Canvas)THIS.Do.M_Canvas().Obj.write).F_Background = 4294967295; // White
    ((C_Canvas)THIS.Do.M_Canvas().Obj.write).F_Foreground = 4278190080; // Black
    if (((C_Printer)THIS.hard_link.Obj).F_Count_to_print == 0)
    {
      // Example: F_From_page 2 and M_Count 5 give the sequence 2, 3, 4.
      for (X_Page = ((C_Printer)THIS.hard_link.Obj).F_From_page; X_Page < ((C_Report)X_R.Obj).Do.M_Count() - 1 + 1							; X_Page++)
      {((C_Printer)THIS.hard_link.Obj.write).F_pages_seq.Add(X_Page);
      }
    
    }
    else
      
    {
      // Example: F_From_page 1 and F_Count_to_print 3 give 1, 2, 3.
      for (X_Page = ((C_Printer)THIS.hard_link.Obj).F_From_page; X_Page < 
               ((C_Printer)THIS.hard_link.Obj).F_From_page + 
               ((C_Printer)THIS.hard_link.Obj).F_Count_to_print - 1 + 1							; X_Page++)
      {((C_Printer)THIS.hard_link.Obj.write).F_pages_seq.Add(X_Page);
      }
    
    }
    
    // If the native document cannot be started, the method returns at once, and finally still
    // restores F_report_printing.
    if (!C_NATIVE_Printers.M_Begin_print_document(THIS.hard_link, ((C_Report)X_R.Obj).F_Title, X_Copies))
    {
    return;
    }
    
    // If the native layer supports copies, one pass is drawn and X_Copies is left to it. Otherwise
    // the pages are drawn X_Copies times, and a value of 0 or less draws nothing.
    if (C_NATIVE_Printers.M_Supports_copies())
    {
    X_Temp_copies = 1;
    }
    else
    {
    X_Temp_copies = X_Copies;
    }
    
    for (X_Copy = 1; X_Copy < X_Temp_copies + 1; X_Copy++)
    {
    // Each copy after the first begins on a new page, because the last page of the previous copy
    // asked for none.
    if (X_Copy > 1)
    C_NATIVE_Printers.M_New_page( ((C_Printer)THIS.hard_link.Obj).F_printer_handle);
      for (int index = 0; index < ((C_Printer)THIS.hard_link.Obj).F_pages_seq.Count; index++)
      {
    X_Page = ((C_Printer)THIS.hard_link.Obj).F_pages_seq.get_int( index);
    // M_internal_print_page returns false at every position but the last, so a page break follows
    // each page except the final one. With three pages, breaks come after positions 0 and 1.
    if (!THIS.Do.M_internal_print_page(index))
      
    {
    C_NATIVE_Printers.M_New_page( ((C_Printer)THIS.hard_link.Obj).F_printer_handle);
    }
      }
     }
    
    C_NATIVE_Printers.M_End_print_document( ((C_Printer)THIS.hard_link.Obj).F_printer_handle);
 
           }
     finally
     { AL4.AL4_object.Object_assign_hard(ref ((C_Printer)THIS.hard_link.Obj.write).F_report_printing, X_Reportprinting_.Obj);
     }
    }

    ((C_Report)X_R.Obj).Do.M_Destination(C_Canvas.NoneObj_C_Canvas.hard_link);
          }
            catch (System.OutOfMemoryException _td_Ex)
             { AL4.AL4_system.Any_exception(_td_Ex);
               // Only OutOfMemoryException is caught: it is reported and rethrown when
               // Recursion_counter exceeds 1. Other exceptions pass straight through.
               if (AL4.AL4_system.Recursion_counter > 1)
                throw;
             }
  }

  /// <summary>
  /// Maps X_Index through AL4_system.Safe_rest with the sequence length, then prints that position.
  /// </summary>
  public virtual bool M_call_internal_print_page(long X_Index)
  {        bool Result = false;         
           long X_Page_to_print = 0;   
    X_Page_to_print = AL4.AL4_system.Safe_rest(X_Index, ((C_Printer)THIS.hard_link.Obj).F_pages_seq.Count);
    Result = THIS.Do.M_internal_print_page( X_Page_to_print);
          return Result;
  }

  /// <summary>
  /// X_Index is a position in F_pages_seq, not a page number. The page stored there sets landscape
  /// and is drawn. F_report_printing must already hold the report, which both print methods set
  /// first.
  /// </summary>
  public virtual bool M_internal_print_page(long X_Index)
  {        bool Result = false;         
    ((C_Report)((C_Printer)THIS.hard_link.Obj).F_report_printing.Obj).Do.M_Destination(THIS.Do.M_Canvas());
    ((C_Report)((C_Printer)THIS.hard_link.Obj).F_report_printing.Obj).Do.M_Set_landscape(((C_Report)((C_Printer)THIS.hard_link.Obj).F_report_printing.Obj).Do.M_Page_landscape(((C_Printer)THIS.hard_link.Obj).F_pages_seq.get_int((int)X_Index)));
    ((C_Report)((C_Printer)THIS.hard_link.Obj).F_report_printing.Obj).Do.M_Draw_page(((C_Printer)THIS.hard_link.Obj).F_pages_seq.get_int((int)X_Index));
    // True only at the last position: with 3 entries, index 2 gives true, while 0 and 1 give
    // false.
    Result = X_Index >= ((C_Printer)THIS.hard_link.Obj).F_pages_seq.Count - 1					;
          return Result;
  }

 /// <summary>
 /// Prints only the caller's page list. F_From_page and F_Count_to_print are not read.
 /// </summary>
 public virtual void M_Print_report_pages(AL4.Ref_obj X_R, AL4.ArrayInt X_Pages, long X_Copies)
  {        long X_Page = 0;         
           long X_Temp_copies = 0;   
           long X_Copy = 0;   
         try
            {  
           ((C_Printer)THIS.hard_link.Obj).F_pages_seq.Clear();
    for (int index = 0, _td_end = X_Pages.Count; index < _td_end; index++)
      {
    X_Page = X_Pages.get_int( index);
    // Keeps pages from 0 to M_Count()-1, in the given order and with duplicates kept. For M_Count
    // 4, the list 5, 1, 1, -1, 3 becomes 1, 1, 3.
    if ((X_Page >= 0) && (X_Page < ((C_Report)X_R.Obj).Do.M_Count()))
      {((C_Printer)THIS.hard_link.Obj.write).F_pages_seq.Add(X_Page);

      }
      }
    
   { AL4.Ref_obj X_Reportprinting_ = C_Report.NoneObj_C_Report.hard_link;
     AL4.AL4_object.Object_assign_hard(ref X_Reportprinting_, ((C_Printer)THIS.hard_link.Obj).F_report_printing.Obj);
     try
     { 
    AL4.AL4_object.Object_assign_hard(ref ((C_Printer)THIS.hard_link.Obj.write).F_report_printing, X_R.Obj);
    // Unlike M_Print_report, the document is opened before the report is pointed at the canvas and
    // the colours are set.
    if (!C_NATIVE_Printers.M_Begin_print_document(THIS.hard_link, ((C_Report)X_R.Obj).F_Title, X_Copies))
    {
    return;
    }
    
    ((C_Report)X_R.Obj).Do.M_Destination(THIS.Do.M_Canvas());
    ((C_Canvas)THIS.Do.M_Canvas().Obj.write).F_Background = 4294967295; // White
    ((C_Canvas)THIS.Do.M_Canvas().Obj.write).F_Foreground = 4278190080; // Black
    if (C_NATIVE_Printers.M_Supports_copies())
    {
    X_Temp_copies = 1;
    }
    else
    {
    X_Temp_copies = X_Copies;
    }
    
    for (X_Copy = 1; X_Copy < X_Temp_copies + 1; X_Copy++)
    {
    if (X_Copy > 1)
    C_NATIVE_Printers.M_New_page( ((C_Printer)THIS.hard_link.Obj).F_printer_handle);
      for (long index = 0; index < ((C_Printer)THIS.hard_link.Obj).F_pages_seq.Count - 1 + 1							; index++)
      {
    if (!THIS.Do.M_internal_print_page( index))
      
    {
    C_NATIVE_Printers.M_New_page( ((C_Printer)THIS.hard_link.Obj).F_printer_handle);
    }
      }
    
    
     }
    ((C_Report)X_R.Obj).Do.M_Destination(C_Canvas.NoneObj_C_Canvas.hard_link);
    // Here the report's destination returns to the NONE canvas before the document is closed.
    C_NATIVE_Printers.M_End_print_document( ((C_Printer)THIS.hard_link.Obj).F_printer_handle);
 
           }
     finally
     { AL4.AL4_object.Object_assign_hard(ref ((C_Printer)THIS.hard_link.Obj.write).F_report_printing, X_Reportprinting_.Obj);
     }
    }

          }
            catch (System.OutOfMemoryException _td_Ex)
             { AL4.AL4_system.Any_exception(_td_Ex);
               if (AL4.AL4_system.Recursion_counter > 1)
                throw;
             }
  }
 }

}//--------------end of file---------------
