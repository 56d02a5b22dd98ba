// STAND-IN for a printer (PROJECT.md decision 6): this machine has no printer. When none is installed, the print
// dialog offers this one (C_NATIVE_Printers.M_Get_list_of_printers) and AL4PrintDocument.Print prints through it:
// each page is an A4 sheet at 150 dpi written as a PNG file into the folder named by the environment variable
// ZOOMER6_PRINT_DIR, else ~/Zoomer6_printed.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace AL4
{
   public static class Png_printer
      {
      public const string Name = "PNG files (Zoomer6_printed)";
      const int Dpi = 150;
      public static bool Chosen() { return System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count == 0; }
      public static string Folder()
         {
         string d = Environment.GetEnvironmentVariable("ZOOMER6_PRINT_DIR");
         return string.IsNullOrEmpty(d) ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Zoomer6_printed") : d;
         }
      // Prints pages through print_page(page graphics, page bounds in 1/100 inch) until it answers "no more pages".
      public static void Print( string title, Func<Graphics, Rectangle, bool> print_page)
         {
         string dir = Folder();
         Directory.CreateDirectory(dir);
         foreach (char c in Path.GetInvalidFileNameChars()) title = title.Replace(c, '_');
         string stem = Path.Combine(dir, (title == "" ? "page" : title) + DateTime.Now.ToString("_yyyyMMdd_HHmmss"));
         Rectangle a4 = new Rectangle(0, 0, 827, 1169);
         bool more = true;
         for (int n = 1; more; n++)
            using (Bitmap b = new Bitmap(a4.Width * Dpi / 100, a4.Height * Dpi / 100, PixelFormat.Format24bppRgb))
               {
               b.SetResolution(Dpi, Dpi);
               using (Graphics g = Graphics.FromImage(b))
                  {
                  g.Clear(Color.White);
                  more = print_page(g, a4);
                  }
               string path = stem + "_p" + n + ".png";
               for (int k = 2; File.Exists(path); k++) path = stem + "_p" + n + "_" + k + ".png";
               b.Save(path, ImageFormat.Png);
               }
         }
      }
}
