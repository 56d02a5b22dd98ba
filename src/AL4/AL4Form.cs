// Native drawing, bitmap, font and dialog bridge of the AL4 runtime, on System.Drawing / Windows Forms (libgdiplus on
// Mono; WebP through SixLabors.ImageSharp). Callers: C_AL4_drawing (AL4_project/C_AL4_drawing*.cs), C_AL4_font,
// C_AL4_file_dialog, C_AL4_dir_dialog, AL4Print.
// Handles are indexes, 0 = none: All_descriptors holds forms and controls (the form layer puts them there too), paint
// boxes, canvases, fonts and dialogs; All_bitmaps holds the bitmaps.
// Units: an AL4 point on the screen is a device-independent pixel (Screen_ppp device pixels, 1 at 96 dpi); a printer
// canvas draws in typographic points (1/72 inch) on the page being printed. Colours are AL4 longs 0xAABBGGRR.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AL4_project;

namespace AL4
{
   // Entry of AL4Form.All_bitmaps.
   public class BitmapEx
      {
      public Bitmap Bmp;
      public int Bpp;                 // bits per pixel of Bmp (M_Get_bitmap_depth)
      public AL4_object Owner;        // the C_Bitmap whose F_Width/F_Height follow Bmp
      public MemoryStream Source;     // GDI+ reads a decoded image (GIF frames) from its stream for all its life
      public void Set( Bitmap b, MemoryStream source)
         {
         if (Bmp != null && Bmp != b) Bmp.Dispose();
         Bmp = b;
         Source = source;
         Bpp = Image.GetPixelFormatSize(b.PixelFormat);
         ((C_Bitmap)Owner.write).F_Width = b.Width;
         ((C_Bitmap)Owner.write).F_Height = b.Height;
         }
      }

   // A canvas: over a bitmap, or over the page a printer document is printing. M is its transform in device units.
   public class Canvas_info
      {
      public int Bitmap;
      public AL4PrintDocument Doc;
      public Matrix M = new Matrix();
      public Graphics G;
      Bitmap g_of;
      public Graphics Get_graphics()
         {
         if (Doc != null)
            {
            if (Doc.Page_graphics != null) Doc.Page_graphics.PageUnit = GraphicsUnit.Pixel;
            return Doc.Page_graphics;
            }
         Bitmap b = AL4Form.All_bitmaps[Bitmap].Bmp;
         if (G == null || g_of != b)
            {
            if (G != null) G.Dispose();
            G = System.Drawing.Graphics.FromImage(b);
            g_of = b;
            }
         return G;
         }
      }

   public class Dialog_info
      {
      public CommonDialog Dlg;
      public AL4_object Obj;      // the C_Dialog_file / C_Dialog_dir
      public int Form;
      }

   public static class AL4Form
      {
      public static List<object> All_descriptors = new List<object> { null };
      public static List<BitmapEx> All_bitmaps = new List<BitmapEx> { null };
      public static readonly double Screen_ppp = Screen_dpi() / 96.0;   // device pixels per AL4 point on the screen
      // Formats that C_Image.M_Load_bitmap loads (Do_get_bitmap_from_stream, Do_get_webp_from_stream, icons, the PSD, PCX,
      // PCD and XPM decoders of C_AL4_drawing) and that C_Image.M_Save writes.
      public static HashSet<string> Load_formats = new HashSet<string> { "BMP", "PNG", "JPG", "JPEG", "GIF", "TIF", "TIFF", "ICO", "CUR", "WEBP", "TGA", "PSD", "PCX", "PCD", "XPM" };
      public static HashSet<string> Save_formats = new HashSet<string> { "BMP", "PNG", "JPG", "JPEG", "GIF", "WEBP" };
      static readonly StringFormat Typo = new StringFormat(StringFormat.GenericTypographic) { FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoWrap };

      static double Screen_dpi()
         {
         try { using (Graphics g = Graphics.FromHwnd(IntPtr.Zero)) return g.DpiX; }
         catch (NotSupportedException) { return 96; }   // Mono without an X display: bitmaps only
         }

      // ---- handle tables ----
      public static int Add_descriptor( object o)
         {
         int h = All_descriptors.IndexOf(null, 1);
         if (h < 0) { h = All_descriptors.Count; All_descriptors.Add(o); } else All_descriptors[h] = o;
         return h;
         }
      public static void Free_descriptor( int h) { if (h > 0 && h < All_descriptors.Count) All_descriptors[h] = null; }
      static int Add_bitmap( BitmapEx b)
         {
         int h = All_bitmaps.IndexOf(null, 1);
         if (h < 0) { h = All_bitmaps.Count; All_bitmaps.Add(b); } else All_bitmaps[h] = b;
         return h;
         }

      // ---- units ----
      public static double Pixels( int px) { return px / Screen_ppp; }
      public static float Points_float( double pt) { return (float)(pt * Screen_ppp); }
      // device pixels per point: on a printer page 1/72 inch (measuring between pages: at 600 dpi)
      static double Ppp( Canvas_info ci)
         {
         if (ci == null || ci.Doc == null) return Screen_ppp;
         return (ci.Doc.Page_graphics != null ? ci.Doc.Page_graphics.DpiX : 600) / 72.0;
         }
      // device pixels per canvas unit (F_Units: 0 points, 1 screen pixels, 2 inches, 3 centimetres)
      static double Scale( byte units, Canvas_info ci)
         {
         switch (units)
            {
            case 1: return Ppp(ci) / Screen_ppp;
            case 2: return 72 * Ppp(ci);
            case 3: return 72 / 2.54 * Ppp(ci);
            default: return Ppp(ci);
            }
         }
      static Canvas_info Info( C_Canvas c) { return c.F_Handle > 0 && c.F_Handle < All_descriptors.Count ? All_descriptors[(int)c.F_Handle] as Canvas_info : null; }
      public static double UnitsToPixels( C_Canvas canvas, double units) { return units * Scale(canvas.F_Units, Info(canvas)); }
      public static double UnitsFromPixels( C_Canvas canvas, double px) { return px / Scale(canvas.F_Units, Info(canvas)); }
      static RectangleF R( C_Canvas c, Canvas_info ci, double x, double y, double w, double h) { return R(Scale(c.F_Units, ci), x, y, w, h); }
      static RectangleF R( double k, double x, double y, double w, double h) { return new RectangleF((float)(x * k), (float)(y * k), (float)(w * k), (float)(h * k)); }
      static Color Col( long c) { return Color.FromArgb((int)(c >> 24 & 255), (int)(c & 255), (int)(c >> 8 & 255), (int)(c >> 16 & 255)); }

      // Graphics of the canvas, set up with its transform, quality and clip; null when there is nothing to draw on.
      static Graphics Begin( Ref_obj canvas, out C_Canvas c, out Canvas_info ci)
         {
         c = (C_Canvas)canvas.Obj;
         ci = Info(c);
         Graphics g = ci == null ? null : ci.Get_graphics();
         if (g == null) return null;
         g.Transform = ci.M;
         g.CompositingMode = CompositingMode.SourceOver;
         // F_Quality of scaled images: 1 best (thumbnails), 0 fast (the viewer sets it to save time), 2 coarsest
         g.SmoothingMode = c.F_Quality == 2 ? SmoothingMode.None : SmoothingMode.AntiAlias;
         g.InterpolationMode = c.F_Quality == 1 ? InterpolationMode.HighQualityBicubic : c.F_Quality == 0 ? InterpolationMode.Bilinear : InterpolationMode.NearestNeighbor;
         g.PixelOffsetMode = c.F_Quality == 1 ? PixelOffsetMode.HighQuality : PixelOffsetMode.Default;
         g.TextRenderingHint = c.F_Quality == 2 ? TextRenderingHint.SingleBitPerPixelGridFit : TextRenderingHint.AntiAliasGridFit;
         g.ResetClip();
         C_Geometry.St_rect clip = (C_Geometry.St_rect)c.F_Clip.Obj;
         if (clip.f_Width > 0 && clip.f_Height > 0)
            {
            C_Geometry.St_point p = (C_Geometry.St_point)clip.f_Loc.Obj;
            g.SetClip(R(c, ci, p.f_X, p.f_Y, clip.f_Width, clip.f_Height));
            }
         return g;
         }
      static Pen Pen_of( C_Canvas c, Canvas_info ci)
         {
         Pen p = new Pen(Col(c.F_Foreground), (float)(c.F_Pen_width * Scale(c.F_Units, ci)));
         p.LineJoin = LineJoin.Round;
         return p;
         }
      static readonly HatchStyle[] Hatches = { HatchStyle.Horizontal, HatchStyle.Vertical, HatchStyle.ForwardDiagonal, HatchStyle.BackwardDiagonal, HatchStyle.Cross, HatchStyle.DiagonalCross };
      // F_Brush: 0 solid, 1 clear, 2.. hatched; null = no filling. The program fills with F_Background (the page of the
      // print preview, the report's bands, the handles of the collage editor) and outlines with F_Foreground.
      static Brush Brush_of( C_Canvas c)
         {
         if (c.F_Brush == 1) return null;
         if (c.F_Brush == 0) return new SolidBrush(Col(c.F_Background));
         return new HatchBrush(Hatches[Math.Min(c.F_Brush - 2, Hatches.Length - 1)], Col(c.F_Foreground), Color.Transparent);
         }
      // outline with the pen (F_Pen_style 1 = clear pen), unless a solid brush has filled the shape in the same colour
      static bool Outline( C_Canvas c) { return c.F_Pen_style != 1 && (c.F_Brush != 0 || c.F_Foreground != c.F_Background); }
      // the canvas font in device pixels: a font point is one canvas point, as the code sizes its text rows in points
      static Font Font_of( C_Canvas c, Canvas_info ci)
         {
         long h = ((C_Font)c.F_Font.Obj).F_Handle;
         Font f = (h > 0 && h < All_descriptors.Count ? All_descriptors[(int)h] as Font : null) ?? SystemFonts.DefaultFont;
         return new Font(f.FontFamily, (float)(f.SizeInPoints * Ppp(ci)), f.Style, GraphicsUnit.Pixel);
         }

      // ---- canvases ----
      public static long Do_Create_bitmap_canvas( Ref_obj canvas, Ref_obj bitmap)
         {
         return Add_descriptor(new Canvas_info { Bitmap = (int)((C_Bitmap)bitmap.Obj).F_Handle });
         }
      public static long Do_Create_printer_canvas( Ref_obj canvas, int printer)
         {
         return Add_descriptor(new Canvas_info { Doc = AL4Print.All_print_docs[printer] });
         }
      public static void Do_Destroy_canvas( int h)
         {
         Canvas_info ci = h > 0 && h < All_descriptors.Count ? All_descriptors[h] as Canvas_info : null;
         if (ci == null) return;
         if (ci.G != null) ci.G.Dispose();
         ci.M.Dispose();
         Free_descriptor(h);
         }
      public static void Do_transform_reset( Ref_obj canvas) { Canvas_info ci = Info((C_Canvas)canvas.Obj); if (ci != null) ci.M.Reset(); }
      public static void Do_transform_offset( Ref_obj canvas, double dx, double dy)
         {
         C_Canvas c = (C_Canvas)canvas.Obj;
         Canvas_info ci = Info(c);
         if (ci == null) return;
         double k = Scale(c.F_Units, ci);
         ci.M.Translate((float)(dx * k), (float)(dy * k));
         }
      public static void Do_transform_rotate( Ref_obj canvas, double degrees) { Canvas_info ci = Info((C_Canvas)canvas.Obj); if (ci != null) ci.M.Rotate((float)degrees); }
      public static void Do_transform_scale( Ref_obj canvas, double sx, double sy) { Canvas_info ci = Info((C_Canvas)canvas.Obj); if (ci != null) ci.M.Scale((float)sx, (float)sy); }

      public static void Do_Erase_rect( Ref_obj canvas, double x, double y, double w, double h)
         {
         Graphics g = Begin(canvas, out C_Canvas c, out Canvas_info ci);
         if (g == null) return;
         g.CompositingMode = CompositingMode.SourceCopy;
         using (Brush b = new SolidBrush(Col(c.F_Background))) g.FillRectangle(b, R(c, ci, x, y, w, h));
         g.CompositingMode = CompositingMode.SourceOver;
         }
      public static void Do_Paint_rect( Ref_obj canvas, double x, double y, double w, double h)
         {
         Graphics g = Begin(canvas, out C_Canvas c, out Canvas_info ci);
         if (g == null) return;
         RectangleF r = R(c, ci, x, y, w, h);
         using (Brush b = Brush_of(c)) if (b != null) g.FillRectangle(b, r);
         if (Outline(c)) using (Pen p = Pen_of(c, ci)) g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
         }
      public static void Do_Paint_ellipse( Ref_obj canvas, double x, double y, double w, double h)
         {
         Graphics g = Begin(canvas, out C_Canvas c, out Canvas_info ci);
         if (g == null) return;
         RectangleF r = R(c, ci, x, y, w, h);
         using (Brush b = Brush_of(c)) if (b != null) g.FillEllipse(b, r);
         if (Outline(c)) using (Pen p = Pen_of(c, ci)) g.DrawEllipse(p, r);
         }
      // arc from angle `start` to angle `end` (degrees, clockwise as on the screen); pie: closed to the centre and filled
      public static void Do_Paint_arc( Ref_obj canvas, double x, double y, double w, double h, double start, double end, bool pie)
         {
         Graphics g = Begin(canvas, out C_Canvas c, out Canvas_info ci);
         if (g == null) return;
         RectangleF r = R(c, ci, x, y, w, h);
         float sweep = (float)(end - start);
         while (sweep <= 0) sweep += 360;
         using (Pen p = Pen_of(c, ci))
            if (!pie) { if (c.F_Pen_style != 1) g.DrawArc(p, r, (float)start, sweep); }
            else
               {
               using (Brush b = Brush_of(c)) if (b != null) g.FillPie(b, r.X, r.Y, r.Width, r.Height, (float)start, sweep);
               if (Outline(c)) g.DrawPie(p, r, (float)start, sweep);
               }
         }
      public static void Do_Paint_poly( Ref_obj canvas, ArrayReal xs, ArrayReal ys, bool closed)
         {
         Graphics g = Begin(canvas, out C_Canvas c, out Canvas_info ci);
         if (g == null || xs.Count < 2) return;
         double k = Scale(c.F_Units, ci);
         PointF[] pts = new PointF[xs.Count];
         for (int i = 0; i < pts.Length; i++) pts[i] = new PointF((float)(xs.get_real(i) * k), (float)(ys.get_real(i) * k));
         using (Pen p = Pen_of(c, ci))
            if (!closed) { if (c.F_Pen_style != 1) g.DrawLines(p, pts); }
            else
               {
               using (Brush b = Brush_of(c)) if (b != null) g.FillPolygon(b, pts);
               if (Outline(c)) g.DrawPolygon(p, pts);
               }
         }
      public static void Do_Paint_line( Ref_obj canvas, double x1, double y1, double x2, double y2)
         {
         Graphics g = Begin(canvas, out C_Canvas c, out Canvas_info ci);
         if (g == null || c.F_Pen_style == 1) return;
         double k = Scale(c.F_Units, ci);
         using (Pen p = Pen_of(c, ci)) g.DrawLine(p, (float)(x1 * k), (float)(y1 * k), (float)(x2 * k), (float)(y2 * k));
         }
      // text with its top left corner at (x, y), in the canvas font and foreground colour
      public static void Do_Paint_text( Ref_obj canvas, double x, double y, string text)
         {
         Graphics g = Begin(canvas, out C_Canvas c, out Canvas_info ci);
         if (g == null) return;
         double k = Scale(c.F_Units, ci);
         using (Font f = Font_of(c, ci))
         using (Brush b = new SolidBrush(Col(c.F_Foreground))) g.DrawString(text, f, b, (float)(x * k), (float)(y * k), Typo);
         }
      // result[0] = width, result[1] = height of the text in the canvas units
      public static void Do_String_measure( Ref_obj canvas, string s, ArrayReal result)
         {
         C_Canvas c = (C_Canvas)canvas.Obj;
         Canvas_info ci = Info(c);
         using (Bitmap b = new Bitmap(1, 1))
         using (Graphics g = Graphics.FromImage(b))
         using (Font f = Font_of(c, ci))
            {
            SizeF sz = g.MeasureString(s, f, PointF.Empty, Typo);
            double k = Scale(c.F_Units, ci);
            result.set_real(0, sz.Width / k);
            result.set_real(1, Math.Max(sz.Height, f.GetHeight(g)) / k);
            }
         }
      // draws the whole bitmap into the rectangle, given in pixels (Methods_C_Bitmap.M_Draw/M_Stretch_draw convert)
      public static void Do_draw_bitmap( int bitmap, Ref_obj canvas, double x, double y, double w, double h)
         {
         Graphics g = Begin(canvas, out C_Canvas c, out Canvas_info ci);
         BitmapEx b = All_bitmaps[bitmap];
         if (g == null || b == null) return;
         Draw_image(g, b.Bmp, R(Scale(1, ci), x, y, w, h), new RectangleF(0, 0, b.Bmp.Width, b.Bmp.Height));
         }
      public static void do_canvas_copy_rect( Ref_obj dst, double dx, double dy, double dw, double dh, Ref_obj src, double sx, double sy, double sw, double sh)
         {
         Graphics g = Begin(dst, out C_Canvas c, out Canvas_info ci);
         C_Canvas sc = (C_Canvas)src.Obj;
         Canvas_info si = Info(sc);
         if (g == null || si == null || si.Doc != null) return;
         Image img = All_bitmaps[si.Bitmap].Bmp;
         bool same = ci.Doc == null && ci.Bitmap == si.Bitmap;   // libgdiplus copies onto the same bitmap row by row from the top
         if (same) img = (Image)img.Clone();
         Draw_image(g, img, R(c, ci, dx, dy, dw, dh), R(sc, si, sx, sy, sw, sh));
         if (same) img.Dispose();
         }
      // (ImageAttributes against the blurred border of scaled images would make libgdiplus 20 times slower)
      static void Draw_image( Graphics g, Image img, RectangleF d, RectangleF s)
         {
         Region clip = g.Clip;
         g.SetClip(d, CombineMode.Intersect);   // libgdiplus draws past d when it does not scale
         g.DrawImage(img, d, s, GraphicsUnit.Pixel);
         g.Clip = clip;
         clip.Dispose();
         }

      // ---- bitmaps ----
      static PixelFormat Format( int bpp)
         {
         switch (bpp)
            {
            case 1: return PixelFormat.Format1bppIndexed;
            case 4: return PixelFormat.Format4bppIndexed;
            case 8: return PixelFormat.Format8bppIndexed;
            case 15: return PixelFormat.Format16bppRgb555;
            case 16: return PixelFormat.Format16bppRgb565;
            case 24: return PixelFormat.Format24bppRgb;
            default: return PixelFormat.Format32bppArgb;
            }
         }
      // empty bitmap of the C_Bitmap's F_Width x F_Height
      public static long Do_Create_bitmap( Ref_obj bitmap, int bits_per_pixel)
         {
         C_Bitmap o = (C_Bitmap)bitmap.Obj;
         BitmapEx b = new BitmapEx { Owner = o };
         b.Set(new Bitmap((int)Math.Max(1, o.F_Width), (int)Math.Max(1, o.F_Height), Format(bits_per_pixel)), null);
         return Add_bitmap(b);
         }
      public static void Do_Destroy_bitmap( int h)
         {
         if (h <= 0 || h >= All_bitmaps.Count || All_bitmaps[h] == null) return;
         All_bitmaps[h].Bmp.Dispose();
         All_bitmaps[h] = null;
         }
      public static void Do_Set_bitmap_size( int h, int w, int hgt)
         {
         BitmapEx b = All_bitmaps[h];
         if (b.Bmp.Width == w && b.Bmp.Height == hgt) return;
         b.Set(new Bitmap(Math.Max(1, w), Math.Max(1, hgt), b.Bmp.PixelFormat), null);
         }
      public static void Do_Set_gif_current_frame( int h, int frame)
         {
         Bitmap b = All_bitmaps[h].Bmp;
         b.SelectActiveFrame(new FrameDimension(b.FrameDimensionsList[0]), frame);   // the frames of a GIF (Time)
         }
      public static void Do_Invalidate_picture( int h)
         {
         Control c = (Control)All_descriptors[h];
         if (c is Scrolled_paintbox) c = ((Scrolled_paintbox)c).PBox;
         c.Invalidate();
         }
      // After a paint handler failed, .NET paints a red cross over the control until this state is reset.
      public static void reset_exception_state( Control c)
         {
         System.Reflection.MethodInfo m = typeof(Control).GetMethod("SetState", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, new[] { typeof(int), typeof(bool) }, null);
         if (m != null) m.Invoke(c, new object[] { 0x400000, false });   // STATE_EXCEPTIONWHILEPAINTING of .NET Framework
         }

      static byte[] Bytes( ArrayByte data)
         {
         byte[] a = new byte[data.Count];
         data.ToBytes(a, 0, a.Length);
         return a;
         }
      public static byte[] Stream_bytes( Ref_obj stream)
         {
         DynAByte by = new DynAByte();
         Ref_obj len = C_Long_int.St_long.New();
         try
            {
            AL4_object.Object_assign_hard(ref len, ((C_Stream)stream.Obj).Do.M_Size().Obj);
            len.Ref_dec_hard();
            ((C_Stream)stream.Obj).Do.M_Load_bytes(by, C_Long_int.M_To_int(len));
            return Bytes(by);
            }
         finally { by.Clear(); len.Discard_struct(); }
         }
      static bool To_stream( Ref_obj stream, MemoryStream ms)
         {
         byte[] a = ms.ToArray();
         DynAByte by = new DynAByte();
         try
            {
            by.Capacity = a.Length;
            foreach (byte x in a) by.Add(x);
            return ((C_Stream)stream.Obj).Do.M_Save_bytes(by) == a.Length;
            }
         finally { by.Clear(); }
         }

      // Decodes BMP, PNG, JPEG, GIF, TIFF or ICO into the bitmap; divisor 2, 4, 8 reads it at 1/2, 1/4, 1/8 of its size.
      public static bool Do_get_bitmap_from_stream( DynAByte data, int bitmap, int divisor)
         {
         MemoryStream ms = new MemoryStream(Bytes(data));
         Bitmap img;
         try { img = new Bitmap(ms); if (img.Width <= 0) return false; }   // libgdiplus may throw only at the first use
         catch (ArgumentException) { return false; }
         if (divisor > 1)
            {
            Bitmap small = Shrink(img, divisor);
            img.Dispose();
            img = small;
            ms = null;
            }
         All_bitmaps[bitmap].Set(img, ms);
         return true;
         }
      // 1/div of the size. For div 2, 4, 8: halvings, where bilinear filtering gives the mean of each 2 x 2 block, i.e.
      // the mean of each div x div block, as a JPEG decoder scaling by 1/div gives (and much faster than a general filter).
      static Bitmap Shrink( Bitmap img, int div)
         {
         PixelFormat f = Image.IsAlphaPixelFormat(img.PixelFormat) ? PixelFormat.Format32bppArgb : PixelFormat.Format24bppRgb;
         int step = (div & (div - 1)) == 0 ? 2 : div;
         Bitmap from = img;
         for (; div > 1; div /= step)
            {
            Bitmap small = new Bitmap((from.Width + step - 1) / step, (from.Height + step - 1) / step, f);
            using (Graphics g = Graphics.FromImage(small))
               {
               g.CompositingMode = CompositingMode.SourceCopy;
               g.InterpolationMode = step == 2 ? InterpolationMode.Bilinear : InterpolationMode.HighQualityBilinear;
               g.PixelOffsetMode = PixelOffsetMode.Half;
               Draw_image(g, from, new RectangleF(0, 0, small.Width, small.Height), new RectangleF(0, 0, small.Width * step, small.Height * step));
               }
            if (from != img) from.Dispose();
            from = small;
            }
         return from;
         }
      // WebP (and whatever else ImageSharp decodes) into a 32 bpp bitmap
      public static bool Do_get_webp_from_stream( DynAByte data, int bitmap)
         {
         SixLabors.ImageSharp.Image<SixLabors.ImageSharp.PixelFormats.Bgra32> img;
         try { img = SixLabors.ImageSharp.Image.Load<SixLabors.ImageSharp.PixelFormats.Bgra32>(Bytes(data)); }
         catch (Exception e) when (e is SixLabors.ImageSharp.ImageFormatException || e is ArgumentException) { return false; }   // also a cut or damaged file
         using (img)
            {
            byte[] px = new byte[img.Width * img.Height * 4];
            img.CopyPixelDataTo(px);
            Bitmap b = new Bitmap(img.Width, img.Height, PixelFormat.Format32bppArgb);
            BitmapData d = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            for (int y = 0; y < b.Height; y++) Marshal.Copy(px, y * b.Width * 4, d.Scan0 + y * d.Stride, b.Width * 4);
            b.UnlockBits(d);
            All_bitmaps[bitmap].Set(b, null);
            }
         return true;
         }
      // icon (the largest image of an .ico); a file that is no icon leaves the bitmap empty
      static void Set_icon( int h, byte[] a)
         {
         try { using (Icon ic = new Icon(new MemoryStream(a), new Size(256, 256))) All_bitmaps[h].Set(ic.ToBitmap(), null); }
         catch (ArgumentException) { }
         }
      public static void Do_load_icon( int h, Ref_obj stream) { Set_icon(h, Stream_bytes(stream)); }
      // a .cur is an .ico whose entries hold the hot spot instead of planes and bit count
      public static void Do_load_cursor( int h, string path)
         {
         byte[] a = File.ReadAllBytes(path);
         try
            {
            a[2] = 1;
            for (int i = 0; i < BitConverter.ToUInt16(a, 4); i++)
               {
               int e = 6 + 16 * i, img = BitConverter.ToInt32(a, e + 12);
               a[e + 4] = 1; a[e + 5] = 0;
               bool png = a[img] == 0x89;
               a[e + 6] = png ? (byte)32 : a[img + 14]; a[e + 7] = 0;   // biBitCount of the BITMAPINFOHEADER
               }
            }
         catch (Exception e) when (e is IndexOutOfRangeException || e is ArgumentException) { return; }   // a cut or damaged file
         Set_icon(h, a);
         }

      public static bool Do_Can_load_bitmap_fmt( string ext) { return Load_formats.Contains(ext.TrimStart('.').ToUpperInvariant()); }
      public static bool Do_Can_save_bitmap_fmt( string ext) { return Save_formats.Contains(ext.TrimStart('.').ToUpperInvariant()); }

      static ImageCodecInfo Jpeg_codec() { foreach (ImageCodecInfo ci in ImageCodecInfo.GetImageEncoders()) if (ci.FormatID == ImageFormat.Jpeg.Guid) return ci; return null; }
      static void Save( int h, Stream s, ImageFormat f, int quality)
         {
         Bitmap b = All_bitmaps[h].Bmp;
         if (f != ImageFormat.Jpeg) { b.Save(s, f); return; }
         using (EncoderParameters p = new EncoderParameters(1))
            {
            p.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Math.Max(0, Math.Min(100, quality)));
            b.Save(s, Jpeg_codec(), p);
            }
         }
      static bool Save_file( int h, string path, ImageFormat f, int quality)
         {
         try { using (FileStream s = File.Create(path)) Save(h, s, f, quality); return true; }
         catch (ExternalException) { return false; }
         catch (IOException) { return false; }
         catch (UnauthorizedAccessException) { return false; }
         }
      static bool Save_stream( int h, Ref_obj stream, ImageFormat f, int quality)
         {
         using (MemoryStream ms = new MemoryStream())
            {
            try { Save(h, ms, f, quality); }
            catch (ExternalException) { return false; }
            return To_stream(stream, ms);
            }
         }
      public static bool Do_Save_bitmap_bmp( int h, string path) { return Save_file(h, path, ImageFormat.Bmp, 0); }
      public static bool Do_Save_bitmap_png( int h, string path) { return Save_file(h, path, ImageFormat.Png, 0); }
      public static bool Do_Save_bitmap_jpg( int h, string path, int quality) { return Save_file(h, path, ImageFormat.Jpeg, quality); }
      public static bool Do_Save_bitmap_gif( int h, string path) { return Save_file(h, path, ImageFormat.Gif, 0); }
      public static bool Do_Save_to_stream_bmp( int h, Ref_obj stream) { return Save_stream(h, stream, ImageFormat.Bmp, 0); }
      public static bool Do_Save_to_stream_png( int h, Ref_obj stream, int option) { return Save_stream(h, stream, ImageFormat.Png, 0); }
      public static bool Do_Save_to_stream_jpg( int h, Ref_obj stream, int quality) { return Save_stream(h, stream, ImageFormat.Jpeg, quality); }
      public static bool Do_Save_to_stream_gif( int h, Ref_obj stream) { return Save_stream(h, stream, ImageFormat.Gif, 0); }
      // WebP through ImageSharp: quality 0..100 for lossy, or lossless
      public static bool Do_Save_to_stream_webp( int h, Ref_obj stream, int quality, bool lossless)
         {
         using (Bitmap b = new Bitmap(All_bitmaps[h].Bmp))   // 32 bpp ARGB copy
         using (MemoryStream ms = new MemoryStream())
            {
            BitmapData d = b.LockBits(new Rectangle(0, 0, b.Width, b.Height), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            byte[] px = new byte[b.Width * b.Height * 4];
            for (int y = 0; y < b.Height; y++) Marshal.Copy(d.Scan0 + y * d.Stride, px, y * b.Width * 4, b.Width * 4);
            b.UnlockBits(d);
            using (var img = SixLabors.ImageSharp.Image.LoadPixelData<SixLabors.ImageSharp.PixelFormats.Bgra32>(px, b.Width, b.Height))
               SixLabors.ImageSharp.ImageExtensions.SaveAsWebp(img, ms, new SixLabors.ImageSharp.Formats.Webp.WebpEncoder { Quality = Math.Max(0, Math.Min(100, quality)),
                  FileFormat = lossless ? SixLabors.ImageSharp.Formats.Webp.WebpFileFormatType.Lossless : SixLabors.ImageSharp.Formats.Webp.WebpFileFormatType.Lossy });
            return To_stream(stream, ms);
            }
         }

      // copy of the source turned and/or mirrored into the target (the caller made it with the turned size)
      public static void do_draw_bitmap_rotated_flipped( int target, int source, RotateFlipType how)
         {
         Bitmap b = new Bitmap(All_bitmaps[source].Bmp);
         // libgdiplus 6.1 leaves the bitmap as it is for a flip without rotation: transpose, then rotate back.
         bool flip_only = how == RotateFlipType.RotateNoneFlipX || how == RotateFlipType.RotateNoneFlipY;
         if (flip_only) b.RotateFlip(RotateFlipType.Rotate90FlipX);
         b.RotateFlip(!flip_only ? how : how == RotateFlipType.RotateNoneFlipX ? RotateFlipType.Rotate90FlipNone : RotateFlipType.Rotate270FlipNone);
         All_bitmaps[target].Set(b, null);
         }
      // screen contents from (x, y) (points) on, the size of the bitmap
      public static void do_Capture_screen_rectangle_to_bitmap( int bitmap, double x, double y)
         {
         Bitmap b = All_bitmaps[bitmap].Bmp;
         using (Graphics g = Graphics.FromImage(b)) g.CopyFromScreen((int)Math.Round(x * Screen_ppp), (int)Math.Round(y * Screen_ppp), 0, 0, b.Size);
         }
      public static bool Do_get_bitmap_from_clipboard( BitmapEx b)
         {
         Image img;
         MemoryStream png;
         try
            {
            img = Clipboard.GetImage();
            png = img == null ? Clipboard.GetData("PNG") as MemoryStream : null;
            }
         catch (ExecutionEngineException) { return false; }   // Mono's X11 clipboard fails on pictures of other programs
         if (png != null) img = Image.FromStream(png);
         if (img == null) return false;
         b.Set(new Bitmap(img), null);
         img.Dispose();
         return true;
         }
      public static bool Do_put_bitmap_to_clipboard( BitmapEx b)
         {
         // also as "PNG": Mono's X11 clipboard keeps no Bitmap format (GetImage gives null)
         DataObject data = new DataObject();
         data.SetImage(new Bitmap(b.Bmp));   // a copy: Mono's clipboard keeps the object, which the program frees later
         MemoryStream png = new MemoryStream();
         b.Bmp.Save(png, ImageFormat.Png);
         data.SetData("PNG", false, png);
         Clipboard.SetDataObject(data, true);
         return true;
         }

      // Pixels of rows [y, y + h) of a C_Bitmap_direct into its F_Pixels (raw GDI+ layout, F_Row_width bytes a row).
      public static void Do_LockBitmapPixels( Ref_obj bitmap, int y, int h, bool read)
         {
         C_Bitmap_direct o = (C_Bitmap_direct)bitmap.Obj;
         Bitmap b = All_bitmaps[(int)o.F_Handle].Bmp;
         BitmapData d = b.LockBits(new Rectangle(0, y, b.Width, h), ImageLockMode.ReadOnly, b.PixelFormat);
         try
            {
            int n = d.Stride * h;
            FixAByte px = new FixAByte(n);
            if (read)
               {
               byte[] a = new byte[n];
               Marshal.Copy(d.Scan0, a, 0, n);
               for (int i = 0; i < n; i++) px.set_byte(i, a[i]);
               }
            C_Bitmap_direct w = (C_Bitmap_direct)bitmap.Obj.write;
            w.F_Pixels.Clear();
            w.F_Pixels = px;
            w.F_Row_width = d.Stride;
            w.F_Bpp = Image.GetPixelFormatSize(b.PixelFormat);
            }
         finally { b.UnlockBits(d); }
         }
      public static void Do_UnlockBitmapPixels( Ref_obj bitmap, bool write)
         {
         C_Bitmap_direct o = (C_Bitmap_direct)bitmap.Obj;
         if (write && o.F_Locked_h > 0)
            {
            Bitmap b = All_bitmaps[(int)o.F_Handle].Bmp;
            BitmapData d = b.LockBits(new Rectangle(0, (int)o.F_Locked_Y, b.Width, (int)o.F_Locked_h), ImageLockMode.WriteOnly, b.PixelFormat);
            byte[] a = new byte[Math.Min(o.F_Pixels.Count, d.Stride * (int)o.F_Locked_h)];
            o.F_Pixels.ToBytes(a, 0, a.Length);
            Marshal.Copy(a, 0, d.Scan0, a.Length);
            b.UnlockBits(d);
            }
         o.F_Pixels.Clear();
         ((C_Bitmap_direct)bitmap.Obj.write).F_Pixels = new FixAByte(0);
         }

      // ---- fonts ----
      public static long Do_Create_font( Ref_obj font, string face, double size)
         {
         C_Font f = (C_Font)font.Obj;
         FontStyle st = (f.F_Bold ? FontStyle.Bold : 0) | (f.F_Italic ? FontStyle.Italic : 0) | (f.F_Underline ? FontStyle.Underline : 0) | (f.F_Strikeout ? FontStyle.Strikeout : 0);
         return Add_descriptor(new Font(face == "" ? SystemFonts.DefaultFont.FontFamily.Name : face, (float)Math.Max(1, size), st, GraphicsUnit.Point));
         }
      public static void Do_Destroy_font( int h)
         {
         Font f = h > 0 && h < All_descriptors.Count ? All_descriptors[h] as Font : null;
         if (f == null) return;
         f.Dispose();
         Free_descriptor(h);
         }

      // ---- file and folder dialogs ----
      static IWin32Window Owner( int form) { return form > 0 && form < All_descriptors.Count ? All_descriptors[form] as IWin32Window : null; }
      public static long Do_Create_dialog_file( int form, Ref_obj dialog, bool save)
         {
         return Add_descriptor(new Dialog_info { Dlg = save ? (CommonDialog)new SaveFileDialog() : new OpenFileDialog(), Obj = dialog.Obj, Form = form });
         }
      // Shows the dialog set up from the C_Dialog_file; on OK its F_Filename is the chosen file.
      public static bool Do_Show_file_dialog( int dialog)
         {
         Dialog_info di = (Dialog_info)All_descriptors[dialog];
         FileDialog d = (FileDialog)di.Dlg;
         C_Dialog_file o = (C_Dialog_file)di.Obj;
         d.Title = o.F_Title;
         d.Filter = o.F_Filter;
         d.DefaultExt = o.F_Default_ext.TrimStart('.');
         d.InitialDirectory = o.F_Initial_path;
         d.FileName = o.F_Filename;
         if (d is OpenFileDialog) ((OpenFileDialog)d).Multiselect = o.F_Multiselect;
         if (d.ShowDialog(Owner(di.Form)) != DialogResult.OK) return false;
         ((C_Dialog_file)o.write).F_Filename = d.FileName;
         return true;
         }
      public static long Do_Create_dir_dialog( int form, Ref_obj dialog)
         {
         return Add_descriptor(new Dialog_info { Dlg = new FolderBrowserDialog(), Obj = dialog.Obj, Form = form });
         }
      // Shows the folder dialog set up from the C_Dialog_dir; on OK its F_Path is the chosen folder.
      public static bool Do_Show_dir_dialog( int dialog, int form)
         {
         Dialog_info di = (Dialog_info)All_descriptors[dialog];
         FolderBrowserDialog d = (FolderBrowserDialog)di.Dlg;
         C_Dialog_dir o = (C_Dialog_dir)di.Obj;
         d.Description = o.F_Title;
         d.SelectedPath = o.F_Initial_path;
         if (d.ShowDialog(Owner(form)) != DialogResult.OK) return false;
         ((C_Dialog_dir)o.write).F_Path = d.SelectedPath;
         return true;
         }

      // ---- paint boxes (see Scrolled_paintbox) ----
      public static long Do_Create_paintbox( int form, Ref_obj paintbox, bool vert_scroll, bool hor_scroll, bool focusable, bool calls_paint)
         {
         Scrolled_paintbox p = new Scrolled_paintbox(paintbox, vert_scroll, hor_scroll, focusable, calls_paint);
         ((Control)All_descriptors[form]).Controls.Add(p);
         return Add_descriptor(p);
         }
      public static void Do_set_content_area_size( int pb, double w, double h, double row_w, double line_h)
         {
         Scrolled_paintbox p = (Scrolled_paintbox)All_descriptors[pb];
         p.Content_w = w;
         p.Content_h = h;
         p.Line_h = line_h;
         p.Adjust_bars();
         }
      public static void Do_set_paint_lines_line_height( int pb, double line_h)
         {
         Scrolled_paintbox p = (Scrolled_paintbox)All_descriptors[pb];
         p.Line_h = line_h;
         p.Adjust_bars();
         }
      }
}
