using System;
using System.Drawing;
using System.IO;
using System.Linq;
using AL4;
using AL4_project;
using Xunit;

namespace Zoomer6.Tests
{
    // The native drawing, bitmap, clipboard and settings bridges and the Linux path mends, through the program's classes.
    public class Bridge_tests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "zoomer6_test_" + Guid.NewGuid().ToString("N"));

        public Bridge_tests() { Program_start.Init(); Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        static Ref_obj Rect(double x, double y, double w, double h)
        {
            Ref_obj r = C_Geometry.St_rect.New();
            AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r.Obj.write).f_Loc, C_Geometry.M_Pt(x, y).Obj);
            ((C_Geometry.St_rect)r.Obj.write).f_Width = w;
            ((C_Geometry.St_rect)r.Obj.write).f_Height = h;
            return r;
        }

        // a w x h bitmap, white, with the pixels [x, x + rw) x [y, y + rh) red, drawn through its canvas
        static Ref_obj Drawn_bitmap(long w, long h, double x, double y, double rw, double rh)
        {
            Ref_obj b = C_Bitmap.NoneObj_C_Bitmap.hard_link, canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
            AL4_object.Object_assign_hard(ref b, C_Bitmap.M_New_bitmap(w, h, 0).Obj);
            AL4_object.Object_assign_hard(ref canvas, ((C_Bitmap)b.Obj).Do.M_Canvas().Obj);
            ((C_Canvas)canvas.Obj.write).F_Background = 0xFFFFFFFF;
            ((C_Canvas)canvas.Obj).Do.M_Erase();
            ((C_Canvas)canvas.Obj.write).F_Foreground = 0xFF0000FF;   // AABBGGRR, the outline
            ((C_Canvas)canvas.Obj.write).F_Background = 0xFF0000FF;   // the filling
            ((C_Canvas)canvas.Obj.write).F_Units = 1;                 // screen pixels
            ((C_Canvas)canvas.Obj).Do.M_Rect(Rect(x, y, rw, rh));
            return b;
        }

        static Bitmap Native(Ref_obj bitmap) { return AL4Form.All_bitmaps[(int)((C_Bitmap)bitmap.Obj).F_Handle].Bmp; }

        static bool Near(Color c, int r, int g, int b) { return Math.Abs(c.R - r) < 40 && Math.Abs(c.G - g) < 40 && Math.Abs(c.B - b) < 40; }

        [Fact]
        public void Bitmap_drawn_through_its_canvas_and_saved_as_PNG_reads_back_with_the_drawn_pixels()
        {
            Ref_obj b = Drawn_bitmap(40, 30, 4, 5, 8, 6);
            Assert.Equal(24, ((C_Bitmap)b.Obj).Do.M_Bits_per_pixel());   // the Linux branch of M_New_bitmap
            string path = Path.Combine(dir, "drawn.png");
            Assert.True(C_Png.M_To_file(b, path, 80));

            Ref_obj back = C_Png.M_From_file(path, 0);
            Assert.Equal(40, ((C_Bitmap)back.Obj).F_Width);
            Assert.Equal(30, ((C_Bitmap)back.Obj).F_Height);
            Bitmap px = Native(back);
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), px.GetPixel(4, 5).ToArgb());
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), px.GetPixel(11, 10).ToArgb());
            Assert.Equal(Color.White.ToArgb(), px.GetPixel(12, 10).ToArgb());
            Assert.Equal(Color.White.ToArgb(), px.GetPixel(4, 11).ToArgb());
            Assert.Equal(Color.White.ToArgb(), px.GetPixel(39, 29).ToArgb());
        }

        [Fact]
        public void Image_shown_at_a_quarter_of_its_size_reads_its_JPEG_at_1_4()
        {
            string path = Path.Combine(dir, "photo.jpg");
            Assert.True(C_Jpeg.M_To_file(Drawn_bitmap(64, 48, 0, 0, 32, 48), path, 95));   // left half red

            Ref_obj image = C_Image.NoneObj_C_Image.hard_link;
            AL4_object.Object_assign_hard(ref image, C_Image.New().Obj);
            ((C_Image)image.Obj.write).F_File_path = path;
            ((C_Thread)image.Obj).Do.CONSTRUCT();
            ((C_Image)image.Obj).Do.M_Provide_size(1000, 1000);
            Assert.Equal(64, ((C_Image)image.Obj).F_Width);
            Assert.Equal(48, ((C_Image)image.Obj).F_Height);

            ((C_Image)image.Obj).Do.M_Load_image_or_thumb(6, 5);   // between 1/8 and 1/4 of a half (the C# factor)
            Ref_obj thumb = ((C_Image)image.Obj).F_Thumb;
            Assert.Equal(16, ((C_Bitmap)thumb.Obj).F_Width);
            Assert.Equal(12, ((C_Bitmap)thumb.Obj).F_Height);
            Assert.True(Near(Native(thumb).GetPixel(3, 6), 255, 0, 0));
            Assert.True(Near(Native(thumb).GetPixel(12, 6), 255, 255, 255));
            Assert.True(AL4_system.Is_none(((C_Image)image.Obj).F_Bitmap));
        }

        static Ref_obj Config(string path, bool write)
        {
            Ref_obj c = C_Config.NoneObj_C_Config.hard_link;
            AL4_object.Object_assign_hard(ref c, (write ? C_Config.M_New_write_config("Zoomer6_tests", 0, path) : C_Config.M_New_read_config("Zoomer6_tests", 0, path)).Obj);
            c.Ref_dec_hard();
            return c;
        }

        [Fact]
        public void Config_values_and_subkeys_are_written_read_again_and_deleted()
        {
            string sub = "Bridge_" + Guid.NewGuid().ToString("N");
            Methods_C_Config w = ((C_Config)Config(sub + "\\Print", true).Obj).Do;
            w.M_Set_s("Text", "C:\\Pictures; ščž");
            w.M_Set_i("Number", -42);
            w.M_Set_b("Flag", true);
            w.M_Set_b("Off", false);

            Methods_C_Config r = ((C_Config)Config(sub + "\\Print", false).Obj).Do;
            Assert.Equal("C:\\Pictures; ščž", r.M_Str("Text"));
            Assert.Equal(-42, r.M_Int("Number"));
            Assert.True(r.M_Bool("Flag"));
            Assert.False(r.M_Bool("Off"));
            Assert.Equal("", r.M_Str("Missing"));
            r.M_Default_bool(true);
            Assert.True(r.M_Bool("Missing"));   // an absent bool reads as the default

            w.M_Delete_value("Number");
            Assert.False(r.M_Present("Number"));
            Assert.Equal(0, r.M_Int("Number"));
            Assert.True(r.M_Present("Text"));

            Methods_C_Config parent = ((C_Config)Config(sub, true).Obj).Do;
            DynAStr keys = new DynAStr();
            parent.M_List_subkeys(keys);
            Assert.Equal(new[] { "print" }, keys.Base.Select(k => k.ToLowerInvariant()));   // Mono keeps key names lowercase
            parent.M_Delete_subkey("Print");
            keys.Clear();
            parent.M_List_subkeys(keys);
            Assert.Empty(keys.Base);
            Assert.Equal("", ((C_Config)Config(sub + "\\Print", false).Obj).Do.M_Str("Text"));
            ((C_Config)Config("", true).Obj).Do.M_Delete_subkey(sub);
        }

        [Fact]
        public void Text_bitmap_and_file_list_round_trip_through_the_clipboard()
        {
            C_Clipboard.M_Text_to_clipboard("Zoomer6 ščž\nline 2");
            Assert.True(C_Clipboard.M_Clipboard_has_text());
            Assert.Equal("Zoomer6 ščž\nline 2", C_Clipboard.M_Text_from_clipboard());

            Assert.True(C_Bmp.M_To_clipboard(Drawn_bitmap(20, 10, 0, 0, 10, 10)));
            Ref_obj pasted = C_Bmp.M_From_clipboard();
            Assert.Equal(20, ((C_Bitmap)pasted.Obj).F_Width);
            Assert.Equal(10, ((C_Bitmap)pasted.Obj).F_Height);
            Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), Native(pasted).GetPixel(2, 5).ToArgb());
            Assert.Equal(Color.White.ToArgb(), Native(pasted).GetPixel(15, 5).ToArgb());

            foreach (byte op in new byte[] { 1, 0 })   // cut, copy
            {
                DynAStr files = new DynAStr();
                files.Add(Path.Combine(dir, "a.jpg"));
                files.Add(Path.Combine(dir, "b c.png"));
                C_Clipboard.M_Files_to_clipboard(files, op);
                Assert.True(C_Clipboard.M_Clipboard_has_files());
                DynAStr got = new DynAStr();
                Assert.Equal(op, C_Clipboard.M_Files_from_clipboard(got));
                Assert.Equal(files.Base, got.Base);
            }
        }

        [Fact]
        public void File_path_parts_of_slash_paths()
        {
            Assert.Equal("/", C_String_functions.M_Path_sep());
            Assert.Contains("linux", C_String_functions.M_Lower(C_System_functions.M_Platform_info()));
            Assert.Equal("/home/u/Pictures/", C_File_path.M_Extract_path("/home/u/Pictures/cat.jpg"));
            Assert.Equal("cat.jpg", C_File_path.M_Extract_file_name("/home/u/Pictures/cat.jpg"));
            Assert.Equal("/home/u/Pictures/", C_File_path.M_Extract_path("/home/u/Pictures/"));
            Assert.Equal("", C_File_path.M_Extract_file_name("/home/u/Pictures/"));
            Assert.Equal("/", C_File_path.M_Extract_path("/cat.jpg"));
            Assert.Equal("cat.jpg", C_File_path.M_Extract_file_name("/cat.jpg"));
            Assert.Equal("", C_File_path.M_Extract_path("cat.jpg"));
            Assert.Equal("cat.jpg", C_File_path.M_Extract_file_name("cat.jpg"));
        }
    }
}
