// Printing glue of the AL4 runtime (callers: C_NATIVE_Printers, AL4Form.Do_Create_printer_canvas). A print job is an
// AL4PrintDocument; each page calls the C_Printer's page painting, whose printer canvas draws on Page_graphics.
// With no printer installed, the document prints through the stand-in stubs/Png_printer.cs (pages as PNG files).
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using AL4_project;

namespace AL4
{
   public class AL4PrintDocument : PrintDocument
      {
      public int Page_index;
      public Graphics Page_graphics;   // the page being printed, null between pages
      // hides PrintDocument.Print (C_NATIVE_Printers calls it on an AL4PrintDocument)
      public new void Print()
         {
         if (!Png_printer.Chosen()) { base.Print(); return; }
         for (int copy = 0; copy < PrinterSettings.Copies; copy++)
            {
            Page_index = 0;
            Png_printer.Print(DocumentName, (g, page) =>
               {
               PrintPageEventArgs e = new PrintPageEventArgs(g, page, page, null);
               OnPrintPage(e);
               return e.HasMorePages;
               });
            }
         }
      }

   public class AL4Print
      {
      public static List<AL4PrintDocument> All_print_docs = new List<AL4PrintDocument>();
      public Ref_obj printer_obj;      // the C_Printer
      public void Print_page( object sender, PrintPageEventArgs e)
         {
         AL4PrintDocument doc = (AL4PrintDocument)sender;
         C_Printer p = (C_Printer)printer_obj.Obj;
         doc.Page_graphics = e.Graphics;
         try { p.Do.M_call_internal_print_page(doc.Page_index); }
         finally { doc.Page_graphics = null; }
         doc.Page_index++;
         e.HasMorePages = doc.Page_index < p.F_pages_seq.Count;
         }
      }
}
