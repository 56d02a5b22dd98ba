using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text;
using AL4;
using AL4_project;
using Xunit;

namespace Zoomer6.Tests
{
    // The project classes that were missing (sorting, streams, report pages, collage rows), through the objects the
    // program joins them to: a collage viewer made as M_Main makes it, images added as the folder scan adds them.
    public class Project_class_tests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "z6_classes_" + Guid.NewGuid().ToString("N"));
        Ref_obj screen;
        readonly List<Ref_obj> made = new List<Ref_obj>();   // the viewers and dialogs: they go at the end, with their windows and timers

        public Project_class_tests() { Program_start.Init(); Directory.CreateDirectory(dir); }
        public void Dispose()
        {
            foreach (Ref_obj f in made) { ((C_Form)f.Obj).Do.M_Close(); f.Ref_dec_hard(); }
            screen?.Ref_dec_hard();   // and with it the editor that EDIT showed
            Directory.Delete(dir, true);
        }

        static C_Collage_viewer V(Ref_obj cv) { return (C_Collage_viewer)cv.Obj; }

        // as C_Collage_viewer.M_Main, without running the message loop
        Ref_obj New_viewer()
        {
            if (screen == null)
            {
                screen = Program_start.New_screen();
            }
            Ref_obj cv = C_Collage_viewer.NoneObj_C_Collage_viewer.hard_link;
            AL4_object.Object_assign_hard(ref cv, C_Collage_viewer.New().Obj);
            AL4_object.Object_assign_weak(ref V(cv).Write.F_Screen_, screen.Obj);
            V(cv).Do.CONSTRUCT();
            made.Add(cv);
            return cv;
        }

        // as M_rescan_dir adds each image it finds
        static C_Image Add_image(Ref_obj cv, string path)
        {
            Ref_obj im = C_Image.NoneObj_C_Image.hard_link;
            AL4_object.Object_assign_hard(ref im, C_Image.New().Obj);
            ((C_Image)im.Obj.write).F_File_path = path;
            ((C_Thread)im.Obj).Do.CONSTRUCT();
            V(cv).F_All_images.Add(im);
            var image = (C_Image)im.Obj;
            im.Ref_dec_hard();
            return image;
        }

        string Png(string name, int w, int h, int pad = 0)
        {
            string path = Path.Combine(dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var b = new Bitmap(w, h)) b.Save(path, ImageFormat.Png);
            using (var f = new FileStream(path, FileMode.Append)) f.Write(new byte[pad], 0, pad);
            return path;
        }

        [Fact]
        public void Sort_menu_orders_each_folder_by_size_date_or_name_and_descending_reverses()
        {
            Ref_obj cv = New_viewer();
            var t = new DateTime(2020, 1, 1);
            foreach (var (name, size, day) in new[] { ("b/y.png", 1000, 2), ("a/z.png", 2000, 1), ("b/x.png", 2000, 1), ("a/x.png", 3000, 2), ("a/y.png", 1000, 3) })
            {
                string path = Png(name, 4, 4, size);
                File.SetLastWriteTime(path, t.AddDays(day));
                Add_image(cv, path).Do.M_Provide_size(1, 1);   // as the collage layout reads them (M_build_block)
            }
            var add = (C_Additional_collage)V(cv).F_Additional.Obj;
            add.Write.F_sort_descendant = false;   // as a fresh configuration restores it
            Func<string[]> order = () => Enumerable.Range(0, V(cv).F_All_images.Count)
                .Select(i => ((C_Image)V(cv).F_All_images.get_obj(i).Obj).F_File_path.Substring(dir.Length + 1)).ToArray();

            add.Do.M_Menu_item("SORT_BY_SIZE");
            Assert.Equal(new[] { "a/y.png", "a/z.png", "a/x.png", "b/y.png", "b/x.png" }, order());
            add.Do.M_Menu_item("SORT_BY_MODIFY");
            Assert.Equal(new[] { "a/z.png", "a/x.png", "a/y.png", "b/x.png", "b/y.png" }, order());
            add.Do.M_Menu_item("SORT_BY_NAME");
            Assert.Equal(new[] { "a/x.png", "a/y.png", "a/z.png", "b/x.png", "b/y.png" }, order());
            add.Do.M_Menu_item("SORT_DESCENDANT");
            Assert.Equal(new[] { "b/y.png", "b/x.png", "a/z.png", "a/y.png", "a/x.png" }, order());
            add.Do.M_Menu_item("SORT_BY_SIZE");
            Assert.Equal(new[] { "b/x.png", "b/y.png", "a/x.png", "a/z.png", "a/y.png" }, order());
            add.Do.M_Menu_item("SORT_DESCENDANT");
            add.Do.M_Menu_item("SORT_BY_DIM");   // by folder only: the collage layout orders each folder
            Assert.Equal(new[] { "a", "a", "a", "b", "b" }, order().Select(n => n.Substring(0, 1)));
            // a start in thumbnails or file names, ordered by name: their layout sorts the first folder too
            foreach (byte mode in new byte[] { 1, 2 })
            {
                add.Do.M_Menu_item("SORT_BY_MODIFY");
                add.Write.F_sort_by = 1;
                add.Write.F_mode = mode;
                add.Do.M_Set_positions();
                Assert.Equal(new[] { "a/x.png", "a/y.png", "a/z.png", "b/x.png", "b/y.png" }, order());
            }
            add.Write.F_mode = 0;
            add.Do.M_Menu_item("SORT_BY_DIM");   // the order that the other tests start with
        }

        [Fact]
        public void Collage_row_is_justified_filled_from_its_folder_and_never_crosses_a_folder()
        {
            Ref_obj cv = New_viewer();
            ((C_Additional_collage)V(cv).F_Additional.Obj).Do.M_Menu_item("SORT_BY_DIM");   // lets the layout reorder
            V(cv).Write.F_K_main = 1;   // thumbnail height 192, the default
            var images = new[] { ("a/0.png", 768, 384), ("a/1.png", 192, 192), ("a/2.png", 288, 192), ("a/3.png", 96, 192),
                                 ("b/0.png", 400, 200), ("b/1.png", 400, 200) }.Select(s => Add_image(cv, Png(s.Item1, s.Item2, s.Item3))).ToArray();
            Func<double, Ref_obj> row = top =>
            {
                Ref_obj r = C_Geometry.St_rect.New();   // as M_build_collage passes it: left, top, width, unbounded height
                AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r.Obj.write).f_Loc, C_Geometry.M_Pt(0, top).Obj);
                ((C_Geometry.St_rect)r.Obj.write).f_Width = 760;
                ((C_Geometry.St_rect)r.Obj.write).f_Height = 2147483647.0;
                return r;
            };
            Func<C_Image, double[]> pos = im => new[] { C_Geometry.M_Left(im.F_Pos), C_Geometry.M_Top(im.F_Pos),
                ((C_Geometry.St_rect)im.F_Pos.Obj).f_Width, ((C_Geometry.St_rect)im.F_Pos.Obj).f_Height }.Select(v => Math.Round(v, 2)).ToArray();

            // 384 (768x384 at row height 192) + 192 fit, 288 does not: the later 96 fills the gap, the row is stretched to 760
            Assert.Equal(3, V(cv).Do.M_build_block(0, row(50)));
            Assert.Same(images[3], V(cv).F_All_images.get_obj(2).Obj);
            Assert.Equal(new[] { 0, 50, 434.29, 217.14 }, pos(images[0]));
            Assert.Equal(new[] { 434.29, 50, 217.14, 217.14 }, pos(images[1]));
            Assert.Equal(new[] { 651.43, 50, 108.57, 217.14 }, pos(images[3]));
            // the last row of a folder keeps the nominal sizes and stops at the folder's end
            Assert.Equal(4, V(cv).Do.M_build_block(3, row(300)));
            Assert.Equal(new double[] { 0, 300, 288, 192 }, pos(images[2]));
            // 384 + 384 is shrunk to 760 rather than 384 stretched twice
            Assert.Equal(6, V(cv).Do.M_build_block(4, row(500)));
            Assert.Equal(new double[] { 0, 500, 380, 190 }, pos(images[4]));
            Assert.Equal(new double[] { 380, 500, 380, 190 }, pos(images[5]));
            Assert.Same(images[5], V(cv).F_last_handled.Obj);
        }

        [Fact]
        public void Lng_file_lines_are_read_in_UTF8_and_UTF16_with_or_without_BOM()
        {
            // the long line makes the read-ahead split a two-byte letter between two reads
            var lines = new[] { "[Collage_viewer]", "1=Súbory", "2=Ďalší € ž", "", "[Image]", "29=" + new string('ž', 2500), "30=end" };
            var table = new DynAStr();
            foreach (var l in lines) table.Add(l);
            string path = Path.Combine(dir, "Slovak_SK.lng");
            Assert.True(C_Localize_str.M_save(path, table));   // as M_Save_untranslated writes it: UTF-8, BOM, CR LF
            byte[] saved = File.ReadAllBytes(path);
            Assert.Equal(new byte[] { 0xEF, 0xBB, 0xBF }, saved.Take(3));
            Assert.Equal(string.Join("\r\n", lines) + "\r\n", new UTF8Encoding(false).GetString(saved, 3, saved.Length - 3));

            var read = new DynAStr();
            foreach (var (encoding, newline) in new (Encoding, string)[] { (new UTF8Encoding(true), "\r\n"), (new UTF8Encoding(false), "\n"),
                (new UTF8Encoding(false), "\r\n"), (new UnicodeEncoding(false, true), "\r\n"), (new UnicodeEncoding(true, true), "\n") })
            {
                File.WriteAllText(path, string.Join(newline, lines), encoding);   // edited by hand: the last line unended
                Assert.True(C_Localize_str.M_load(path, read));
                Assert.Equal(lines, read.Items().ToArray());
            }
            File.WriteAllText(path, "[Image]\r\n29=Picture\r\n", Encoding.ASCII);
            Assert.True(C_Localize_str.M_load(path, read));
            Assert.Equal(new[] { "[Image]", "29=Picture" }, read.Items().ToArray());
        }

        [Fact]
        public void Image_header_words_are_read_in_either_byte_order_through_the_file_stream()
        {
            Ref_obj cv = New_viewer();
            foreach (bool big in new[] { false, true })
            {
                var b = new MemoryStream();
                Action<long, int> put = (v, n) => { for (int k = 0; k < n; k++) b.WriteByte((byte)(v >> 8 * (big ? n - 1 - k : k))); };
                b.Write(Encoding.ASCII.GetBytes(big ? "MM" : "II"), 0, 2); put(42, 2); put(8, 4);   // TIFF, first tags at 8
                put(3, 2);                                                  // 3 tags of tag, type, count, value
                put(256, 2); put(3, 2); put(1, 4); put(300, 2); put(0, 2);   // width, 16 bits
                put(257, 2); put(4, 2); put(1, 4); put(70000, 4);            // height, 32 bits
                put(259, 2); put(3, 2); put(1, 4); put(1, 2); put(0, 2);     // not compressed
                string path = Path.Combine(dir, big ? "big.tif" : "little.tif");
                File.WriteAllBytes(path, b.ToArray());
                var im = Add_image(cv, path);
                im.Do.M_Provide_size(1, 1);
                Assert.Equal(300, im.F_Width);
                Assert.Equal(70000, im.F_Height);
            }
        }

        [Fact]
        public void Memory_stream_filled_from_a_file_is_read_byte_by_byte_across_its_fragments()
        {
            // as M_Provide_size copies the head of an image file, but more than the first fragment holds
            byte[] data = Enumerable.Range(0, 5000).Select(i => (byte)(i % 251)).ToArray();
            string path = Path.Combine(dir, "data.bin");
            File.WriteAllBytes(path, data);
            Ref_obj fs = C_File_stream.M_Read_file_stream(path), ms = C_Memory_stream.New();
            ms.Obj.Do.CONSTRUCT();
            ((C_Memory_stream)ms.Obj).Do.M_Copy_part_of_stream(fs, C_Long_int.M_To_long_from_int(data.Length));
            ((C_File_stream)fs.Obj).Do.M_Close();
            ((C_Memory_stream)ms.Obj).Do.M_Rewind();
            Assert.Equal(data, data.Select(_ => ((C_Memory_stream)ms.Obj).Do.M_Read_byte()).ToArray());
            Assert.Equal(data.Length, C_Long_int.M_To_int(((C_Memory_stream)ms.Obj).Do.M_Position()));
        }

        [Fact]
        public void Gif_is_decoded_through_the_file_and_memory_streams()
        {
            string path = Path.Combine(dir, "c.gif"), png = Path.Combine(dir, "c.png");
            using (var b = new Bitmap(37, 21))
            {
                for (int x = 0; x < 37; x++) for (int y = 0; y < 21; y++) b.SetPixel(x, y, x < 20 ? Color.Red : y < 10 ? Color.Blue : Color.White);
                b.Save(path, ImageFormat.Gif);
            }
            C_Gif.M_Set_gif_code(2);   // the program's own decoder, as M_before_CONSTRUCT sets it
            var gif = (C_Gif)C_Gif.M_Load(path).Obj;
            Assert.Equal(1, gif.Do.M_Count());
            Assert.True(((C_Bitmap)gif.Do.M_Bitmap().Obj).Do.M_Save(png));
            using (var expected = new Bitmap(path))
            using (var decoded = new Bitmap(png))
            {
                Assert.Equal(expected.Size, decoded.Size);
                for (int x = 0; x < 37; x++) for (int y = 0; y < 21; y++) Assert.Equal(expected.GetPixel(x, y).ToArgb(), decoded.GetPixel(x, y).ToArgb());
            }
        }

        [Fact]
        public void Collage_printed_over_2x2_pages_gives_each_page_its_quarter()
        {
            var colors = new[] { Color.Red, Color.Lime, Color.Blue, Color.Yellow };   // top left, top right, bottom left, bottom right
            string path = Path.Combine(dir, "quarters.png"), printed = Path.Combine(dir, "printed");
            using (var b = new Bitmap(420, 594))   // the shape of the 2x2 A4 sheets
            {
                using (var g = Graphics.FromImage(b))
                    for (int q = 0; q < 4; q++) g.FillRectangle(new SolidBrush(colors[q]), q % 2 * 210, q / 2 * 297, 210, 297);
                b.Save(path, ImageFormat.Png);
            }
            Ref_obj cv = New_viewer();
            V(cv).Do.M_open_file(path);
            var add = (C_Additional_collage)V(cv).F_Additional.Obj;
            add.Do.M_Menu_item("EDIT");   // the collage editor, with the image as its card
            Ref_obj dialog = C_Print_dialog.NoneObj_C_Print_dialog.hard_link;   // as the editor's Print button makes it
            AL4_object.Object_assign_hard(ref dialog, C_Print_dialog.New().Obj);
            made.Insert(0, dialog);
            var d = (C_Print_dialog)dialog.Obj;
            AL4_object.Object_assign_weak(ref d.Write.F_Screen_, screen.Obj);
            AL4_object.Object_assign_weak(ref d.Write.F_Edit_, add.F_Editor.Obj);
            d.Do.CONSTRUCT();
            d.Do.M_fill_printers();   // as M_shown does
            ((C_Edit)d.F_Columns_count.Obj).Do.M_Set_text("2");
            ((C_Edit)d.F_Rows.Obj).Do.M_Set_text("2");
            string old = Environment.GetEnvironmentVariable("ZOOMER6_PRINT_DIR");
            Environment.SetEnvironmentVariable("ZOOMER6_PRINT_DIR", printed);   // the PNG printer stand-in
            try { ((C_Button)d.F_B_Print.Obj).Do.M_Click(); }
            finally { Environment.SetEnvironmentVariable("ZOOMER6_PRINT_DIR", old); }

            var pages = Directory.GetFiles(printed).OrderBy(f => f).ToArray();
            Assert.Equal(4, pages.Length);
            for (int p = 0; p < 4; p++)
                using (var page = new Bitmap(pages[p]))
                {
                    int w = page.Width, h = page.Height, right = p % 2, bottom = p / 2;
                    Assert.Equal(colors[p].ToArgb(), page.GetPixel(w / 2, h / 2).ToArgb());
                    Assert.Equal(Color.White.ToArgb(), page.GetPixel(w / 2, bottom == 0 ? 5 : h - 5).ToArgb());   // outer margin
                    // the inner corner overlaps the page across the corner
                    Assert.Equal(colors[3 - p].ToArgb(), page.GetPixel(right == 0 ? w - 3 : 2, bottom == 0 ? h - 3 : 2).ToArgb());
                }
        }
    }
}
