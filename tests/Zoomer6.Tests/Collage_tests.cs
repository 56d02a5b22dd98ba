using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AL4;
using AL4_project;
using Microsoft.Win32;
using Xunit;

namespace Zoomer6.Tests
{
    // Browsing a folder as a collage: the viewer made and started as M_Main makes it, with the folder on
    // its command line, shown and run by its own timers; keys, mouse, wheel and menu items sent as the form layer
    // sends them (the mouse through its message filter and the paint box's events).
    public class Collage_tests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "z6_collage_" + Guid.NewGuid().ToString("N"));
        static Ref_obj screen;
        readonly List<Ref_obj> viewers = new List<Ref_obj>();
        const string Settings = @"Software\Collage_viewer\Main";   // where the viewer keeps its mode, sizes and bounds
        readonly Dictionary<string, (object, RegistryValueKind)> saved;
        static readonly IMessageFilter Input = (IMessageFilter)Activator.CreateInstance(
            typeof(C_AL4_form).GetNestedType("Input_filter", BindingFlags.NonPublic), true);
        const int W = 416, H = 300;   // the paint box in a 420 x 300 window

        public Collage_tests()
        {
            Program_start.Init();
            // 840 x 420 is drawn at less than half its size: from a thumbnail
            foreach (var (name, w, h, pad) in new[] { ("a.png", 840, 420, 3000), ("b.png", 200, 200, 1000), ("s1/c.png", 200, 200, 2000),
                ("s1/d.png", 300, 200, 0), ("s1/t/e.png", 200, 400, 0), ("s1/t/f.png", 400, 200, 1000), ("s2/g.png", 300, 300, 0) })
                Png(name, w, h, pad);
            File.WriteAllText(Path.Combine(dir, "readme.txt"), "not an image");
            using (var k = Registry.CurrentUser.CreateSubKey(Settings))
            {
                saved = k.GetValueNames().ToDictionary(n => n, n => (k.GetValue(n), k.GetValueKind(n)));
                // a fresh configuration: collage, no sorting, thumbnails 256 x 192, a window
                foreach (var (n, x) in new[] { ("Mode", 0), ("Order", 0), ("Descendant", 0), ("Thumb_w", 256), ("Thumb_h", 192), ("Full_screen", 0), ("Single_always", 0) })
                    k.SetValue(n, x, RegistryValueKind.DWord);
            }
        }

        public void Dispose()
        {
            foreach (Ref_obj cv in viewers)
            {
                var v = (C_Collage_viewer)cv.Obj;
                v.Do.M_Close();
                foreach (Ref_obj t in new[] { v.F_Timer_1, v.F_Timer_2, v.F_Timer_gif }) ((C_Timer)t.Obj).Do.M_Set_active(false);
                cv.Ref_dec_hard();   // its window goes
            }
            using (var k = Registry.CurrentUser.CreateSubKey(Settings))
            {
                foreach (string n in k.GetValueNames().Where(n => !saved.ContainsKey(n))) k.DeleteValue(n);
                foreach (var x in saved) k.SetValue(x.Key, x.Value.Item1, x.Value.Item2);
            }
            Directory.Delete(dir, true);
        }

        string Png(string name, int w, int h, int pad = 0)
        {
            string path = Path.Combine(dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var b = new Bitmap(w, h)) b.Save(path, ImageFormat.Png);
            using (var f = new FileStream(path, FileMode.Append)) f.Write(new byte[pad], 0, pad);
            return path;
        }

        // Zoomer6.exe FOLDER, as M_Main: the screen, the viewer, CONSTRUCT (which reads the command line), then shown
        C_Collage_viewer Start()
        {
            if (screen == null)
            {
                screen = Program_start.New_screen();
            }
            Ref_obj cv = C_Collage_viewer.NoneObj_C_Collage_viewer.hard_link;
            AL4_object.Object_assign_hard(ref cv, C_Collage_viewer.New().Obj);
            viewers.Add(cv);
            var v = (C_Collage_viewer)cv.Obj;
            AL4_object.Object_assign_weak(ref v.Write.F_Screen_, screen.Obj);
            System_functions.parameters = new List<string> { "Zoomer6.exe", dir };
            try { v.Do.CONSTRUCT(); }
            finally { System_functions.parameters = null; }
            v.Do.M_Show();
            Form(v).ClientSize = new Size(W + 4, H);
            return v;
        }

        C_Collage_viewer Start_and_wait()
        {
            var v = Start();
            Until(() => v.F_All_images.Count == 7 && v.F_next_to_collage == 7);
            return v;
        }

        static C_AL4_form.Native_form Form(C_Collage_viewer v) { return (C_AL4_form.Native_form)AL4Form.All_descriptors[(int)v.F_Handle]; }
        static Control Surface(C_Collage_viewer v) { return ((Scrolled_paintbox)AL4Form.All_descriptors[(int)((C_Paintbox)v.F_PB.Obj).F_Handle]).PBox; }
        static C_Additional_collage Add(C_Collage_viewer v) { return (C_Additional_collage)v.F_Additional.Obj; }

        static void Until(Func<bool> done, int ms = 6000)
        {
            var w = Stopwatch.StartNew();
            while (!done() && w.ElapsedMilliseconds < ms) { Application.DoEvents(); System.Threading.Thread.Sleep(5); }
            Assert.True(done());
        }
        static void Pump(int ms) { var w = Stopwatch.StartNew(); while (w.ElapsedMilliseconds < ms) { Application.DoEvents(); System.Threading.Thread.Sleep(5); } }

        static void On(Control c, string handler, EventArgs e)
        {
            typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null).Invoke(c, new object[] { e });
        }
        static void Key(C_Collage_viewer v, Keys k)
        {
            On(Form(v), "OnKeyDown", new KeyEventArgs(k));
            On(Form(v), "OnKeyUp", new KeyEventArgs(k));
        }
        // a mouse message on the paint box: the message filter notes its point and button, then the paint box's event
        static void Mouse(C_Collage_viewer v, int msg, string handler, MouseButtons b, int x, int y, int clicks = 1)
        {
            Control s = Surface(v);
            var m = Message.Create(s.Handle, msg, (IntPtr)(b == MouseButtons.Left ? 1 : b == MouseButtons.Right ? 2 : 0), (IntPtr)((y << 16) | x));
            Input.PreFilterMessage(ref m);
            if (handler != null) On(s, handler, new MouseEventArgs(b, clicks, x, y, 0));
        }
        static void Move(C_Collage_viewer v, int x, int y, MouseButtons b = MouseButtons.None) { Mouse(v, 0x200, "OnMouseMove", b, x, y); }
        static void Down(C_Collage_viewer v, int x, int y, MouseButtons b) { Mouse(v, b == MouseButtons.Left ? 0x201 : 0x204, "OnMouseDown", b, x, y); }
        static void Up(C_Collage_viewer v, int x, int y, MouseButtons b) { Mouse(v, b == MouseButtons.Left ? 0x202 : 0x205, "OnMouseUp", b, x, y); }
        static void Click(C_Collage_viewer v, int x, int y) { Down(v, x, y, MouseButtons.Left); Up(v, x, y, MouseButtons.Left); }
        static void Wheel(C_Collage_viewer v, int x, int y, int delta)
        {
            Move(v, x, y);
            On(Surface(v), "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, x, y, delta));
        }
        static void Menu(C_Collage_viewer v, string alias)
        {
            typeof(C_AL4_form).GetMethod("Menu_event", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { Form(v), alias });
        }

        static C_Image Image(C_Collage_viewer v, int i) { return (C_Image)v.F_All_images.get_obj(i).Obj; }
        string Name(C_Collage_viewer v, int i) { return Image(v, i).F_File_path.Substring(dir.Length + 1); }
        string[] Names(C_Collage_viewer v) { return Enumerable.Range(0, v.F_All_images.Count).Select(i => Name(v, i)).ToArray(); }
        static double[] Pos(C_Image im)
        {
            var r = (C_Geometry.St_rect)im.F_Pos.Obj;
            return new[] { C_Geometry.M_Left(im.F_Pos), C_Geometry.M_Top(im.F_Pos), r.f_Width, r.f_Height }.Select(x => Math.Round(x, 1)).ToArray();
        }
        // the middle of an image on the screen
        static Point Middle(C_Collage_viewer v, C_Image im)
        {
            double[] p = Pos(im);
            return new Point((int)(p[0] + p[2] / 2), (int)(p[1] + p[3] / 2 - v.F_top_y));
        }

        [Fact]
        public void folder_on_the_command_line_shows_its_images_and_subfolders_as_rows_grouped_by_folder()
        {
            var v = Start_and_wait();
            // scanned folder by folder, each image after the others of its folder
            Assert.Equal(new[] { "a.png", "b.png", "s1/c.png", "s1/d.png", "s1/t/e.png", "s1/t/f.png", "s2/g.png" }, Names(v));
            // justified rows 192 high (a row is scaled to the width, the last row of a folder is not), 30 between folders
            var expected = new double[][] {
                new double[] { 0, 0, 416, 208 }, new double[] { 0, 208, 192, 192 },
                new[] { 0, 430, 166.4, 166.4 }, new[] { 166.4, 430, 249.6, 166.4 },
                new[] { 0, 626.4, 83.2, 166.4 }, new[] { 83.2, 626.4, 332.8, 166.4 },
                new[] { 0, 822.8, 192, 192 } };
            for (int i = 0; i < 7; i++) Assert.Equal(expected[i], Pos(Image(v, i)));
            Assert.Equal(1014.8, v.F_bottom_y, 1);
            Assert.EndsWith(" - " + dir + "/ [files:7]", v.Do.M_Caption());
            // painted: the big image from its thumbnail, the small one from its bitmap
            Until(() => !AL4_system.Is_none(Image(v, 0).F_Thumb) && !AL4_system.Is_none(Image(v, 1).F_Bitmap));
            Assert.True(((C_Bitmap)Image(v, 0).F_Thumb.Obj).F_Width < 840);

            // a file that vanishes leaves the collage, the rest of its row moves up
            File.Delete(Path.Combine(dir, "s1/c.png"));
            Until(() => v.F_All_images.Count == 6 && v.Do.M_Caption().EndsWith("[files:6]"));
            Until(() => Pos(Image(v, 2))[3] > 0);
            Assert.Equal("s1/d.png", Name(v, 2));
            Assert.Equal(new double[] { 0, 430, 288, 192 }, Pos(Image(v, 2)));

            // a file added to the opened folder joins its group, the other groups keep their images and order
            Png("n.png", 100, 100);
            Until(() => v.F_All_images.Count == 7 && v.F_next_to_collage == 7);
            Assert.Equal(new[] { "a.png", "b.png", "n.png", "s1/d.png", "s1/t/e.png", "s1/t/f.png", "s2/g.png" }, Names(v));
        }

        [Fact]
        public void view_menu_lays_out_thumbnails_or_file_names_in_a_column_and_back_and_the_mode_persists()
        {
            var v = Start_and_wait();
            var collage = Enumerable.Range(0, 7).Select(i => Pos(Image(v, i))).ToArray();
            Func<int, int, double[]> column = (cell, gap) =>   // the tops of a column of cells, 30 more before each folder
            {
                double y = 0;
                return Enumerable.Range(0, 7).Select(i => { if (i > 0 && !v.Do.M_same_path(i - 1, i)) y += 30; y += cell + gap; return y - cell - gap; }).ToArray();
            };

            Menu(v, "VIEW_THUM");
            Assert.Equal(1, Add(v).F_mode);
            Assert.All(Enumerable.Range(0, 7), i => Assert.Equal(new[] { 0, column(192, 0)[i], 256, 192 }, Pos(Image(v, i))));
            Menu(v, "VIEW_TEXT");
            Assert.All(Enumerable.Range(0, 7), i => Assert.Equal(new[] { 0, column(10, 3)[i], 0, 10 }, Pos(Image(v, i))));
            // its names, in a font of 10, fit the lines 10 + 3 apart: canvas text and lengths in one unit
            var canvas = (C_Canvas)((C_Bitmap)((C_Paintbox)v.F_PB.Obj).F_buffer.Obj).Do.M_Canvas().Obj;
            ((C_Font)canvas.F_Font.Obj.write).F_Size = 10;
            Assert.InRange(((C_Geometry.St_rect)canvas.Do.M_Measure("Ag").Obj).f_Height, 10, 13);
            Assert.Equal(2, Add(Start()).F_mode);   // the next start restores it

            Menu(v, "VIEW_COLL");
            Until(() => v.F_next_to_collage == 7);
            Assert.Equal(collage, Enumerable.Range(0, 7).Select(i => Pos(Image(v, i))).ToArray());
            Assert.Equal(0, Add(Start()).F_mode);
        }

        [Fact]
        public void sort_menu_orders_each_folder_rebuilds_the_collage_and_the_order_persists()
        {
            var v = Start_and_wait();
            Menu(v, "SORT_BY_SIZE");
            Until(() => v.F_next_to_collage == 7);
            Assert.Equal(new[] { "b.png", "a.png", "s1/d.png", "s1/c.png", "s1/t/e.png", "s1/t/f.png", "s2/g.png" }, Names(v));
            Assert.Equal(new double[] { 0, 0, 138.7, 138.7 }, Pos(Image(v, 0)));   // b now starts the first row, a beside it
            Assert.Equal(new[] { 138.7, 0, 277.3, 138.7 }, Pos(Image(v, 1)));
            Menu(v, "SORT_DESCENDANT");   // folders too
            Until(() => v.F_next_to_collage == 7);
            Assert.Equal(new[] { "s2/g.png", "s1/t/f.png", "s1/t/e.png", "s1/c.png", "s1/d.png", "a.png", "b.png" }, Names(v));
            Assert.Equal(new double[] { 0, 0, 192, 192 }, Pos(Image(v, 0)));
            var next = Add(Start());   // the next start restores the order
            Assert.Equal(2, next.F_sort_by);
            Assert.True(next.F_sort_descendant);
        }

        [Fact]
        public void right_drag_resizes_the_collage_rows_and_the_thumbnails_and_the_sizes_persist()
        {
            var v = Start_and_wait();
            Move(v, 100, 100);
            Down(v, 100, 100, MouseButtons.Right);
            Move(v, 120, 130, MouseButtons.Right);
            Move(v, 140, 160, MouseButtons.Right);
            Up(v, 140, 160, MouseButtons.Right);
            Pump(300);
            Assert.False(((C_Screen)screen.Obj).F_In_menu);   // a drag, not a click: no popup menu
            Assert.Equal(new long[] { 296, 252 }, new[] { Add(v).F_Thumb_w, Add(v).F_Thumb_h });
            Assert.Equal(252 / 192.0, v.F_K_main, 6);
            Until(() => v.F_next_to_collage == 7);
            Assert.Equal(new double[] { 252, 252 }, Pos(Image(v, 6)).Skip(2));   // the 300 x 300 image alone in its row

            Menu(v, "VIEW_THUM");
            Assert.Equal(new double[] { 0, 0, 296, 252 }, Pos(Image(v, 0)));
            Down(v, 100, 100, MouseButtons.Right);
            Move(v, 60, 40, MouseButtons.Right);
            Up(v, 60, 40, MouseButtons.Right);
            Assert.Equal(new double[] { 0, 2 * 192 + 30, 256, 192 }, Pos(Image(v, 2)));
            var next = Add(Start());
            Assert.Equal(new long[] { 256, 192 }, new[] { next.F_Thumb_w, next.F_Thumb_h });
        }

        [Fact]
        public void wheel_keys_pages_folder_groups_edge_buttons_and_the_scroll_bar_scroll_the_collage()
        {
            var v = Start_and_wait();
            double notch = H * (1.0 / 9 * 4 + 0.001) / 2;   // with the mouse a third of the height below the middle
            var steps = new (Action, int)[] {
                (() => Wheel(v, W / 2, 250, -120), 1), (() => Key(v, Keys.Down), 2), (() => Key(v, Keys.Right), 3), (() => Key(v, Keys.A), 4),
                (() => Key(v, Keys.X), 5), (() => Key(v, Keys.Up), 4), (() => Key(v, Keys.Left), 3), (() => Key(v, Keys.Q), 2),
                (() => Key(v, Keys.Z), 1), (() => Wheel(v, W / 2, 250, 120), 0) };
            foreach (var (act, n) in steps)
            {
                act();
                Until(() => Math.Abs(v.F_top_y - n * notch) < 0.01);
            }
            Key(v, Keys.Space);
            Assert.Equal(H, v.F_top_y, 2);
            Key(v, Keys.Space | Keys.Shift);
            Assert.Equal(0, v.F_top_y, 2);

            // scrolling up copies the paint buffer 8 rows down onto itself: each row gets the one 8 above it
            Bitmap buffer = AL4Form.All_bitmaps[(int)((C_Bitmap)((C_Paintbox)v.F_PB.Obj).F_buffer.Obj).F_Handle].Bmp;
            for (int y = 0; y < 40; y++) buffer.SetPixel(10, y, Color.FromArgb(y * 6, 0, 0));
            ((C_Paintbox)v.F_PB.Obj).Do.M_Scroll(0, 8, 0, 0);
            Assert.Equal(Enumerable.Range(0, 32).Select(y => y * 6), Enumerable.Range(8, 32).Select(y => (int)buffer.GetPixel(10, y).R));
            // scrolling down copies it up and repaints the rows uncovered at the bottom
            for (int y = 0; y < buffer.Height; y++) buffer.SetPixel(10, y, Color.FromArgb(1, 2, 3));
            ((C_Paintbox)v.F_PB.Obj).Do.M_Scroll(0, -40, 0, 10);
            Assert.DoesNotContain(Enumerable.Range(buffer.Height - 40, 40), y => buffer.GetPixel(10, y).ToArgb() == Color.FromArgb(1, 2, 3).ToArgb());

            // the next folder group: its first image, 20 below the top
            Key(v, Keys.Next);
            Assert.Equal(430 - 20, v.F_top_y, 2);
            Assert.Equal(Image(v, 2).F_File_path, v.F_Current_file);
            Key(v, Keys.Next);
            Assert.Equal(Image(v, 4).F_File_path, v.F_Current_file);
            Key(v, Keys.Prior);
            Assert.Equal(430 - 20, v.F_top_y, 2);

            // hovering over the middle button at the bottom edge scrolls down until the mouse leaves it
            double top = v.F_top_y;
            Move(v, W / 2, H - 14);
            Until(() => v.F_top_y > top + 20);
            Move(v, W / 2, H / 2);
            Until(() => !v.F_Scrolling);
            top = v.F_top_y;
            Pump(300);
            Assert.Equal(top, v.F_top_y);

            // dragging in the right tenth moves the top line to the same share of the collage
            Down(v, W - 5, 10, MouseButtons.Left);
            Move(v, W - 5, 60, MouseButtons.Left);
            Move(v, W - 5, 75, MouseButtons.Left);
            Up(v, W - 5, 75, MouseButtons.Left);
            Assert.Equal(v.F_bottom_y / 4, v.F_top_y, 2);
            Assert.False(v.F_Show_1);
        }

        [Fact]
        public void F5_and_the_Refresh_menu_read_the_opened_folder_again()
        {
            var v = Start_and_wait();
            Until(() => v.F_Current_dir != dir);   // the scan has moved on to the subfolders
            Key(v, Keys.Space);
            Png("s2/h.png", 100, 100);
            Key(v, Keys.F5);
            Assert.Equal(0, v.F_top_y);
            Assert.Equal(new[] { "a.png", "b.png" }, Names(v));   // the folder itself at once, its subfolders by the timer
            Until(() => v.F_All_images.Count == 8 && v.F_next_to_collage == 8);
            Assert.Equal("s2/h.png", Name(v, 7));

            File.Delete(Path.Combine(dir, "s2/h.png"));
            Png("s1/t/i.png", 100, 100);
            Menu(v, "REFRESH");
            Assert.Equal(new[] { "a.png", "b.png" }, Names(v));
            Until(() => v.F_All_images.Count == 8 && v.F_next_to_collage == 8);
            Assert.Contains("s1/t/i.png", Names(v).Skip(4).Take(3));
        }

        [Fact]
        public void shift_double_click_clears_the_view()
        {
            var v = Start_and_wait();
            On(Form(v), "OnKeyDown", new KeyEventArgs(Keys.ShiftKey | Keys.Shift));
            Mouse(v, 0x203, "OnMouseDoubleClick", MouseButtons.Left, 100, 100, 2);
            On(Form(v), "OnKeyUp", new KeyEventArgs(Keys.ShiftKey));
            Assert.Equal(0, v.F_All_images.Count);
            Assert.Equal("", v.F_Current_dir);
            Assert.Equal("", v.F_Current_file);
            Pump(600);   // and the timer brings nothing back
            Assert.Equal(0, v.F_All_images.Count);
            Assert.Equal(0, v.F_bottom_y);
        }

        [Fact]
        public void the_image_under_the_resting_mouse_opens_by_click_or_Enter_and_Enter_or_click_goes_back()
        {
            var v = Start_and_wait();
            Key(v, Keys.Space);
            C_Image c = Image(v, 2);
            Point p = Middle(v, c);
            Move(v, p.X - 3, p.Y);
            Move(v, p.X, p.Y);
            Until(() => v.F_Current_file == c.F_File_path);   // after the mouse rests
            Click(v, p.X, p.Y);
            Assert.True(v.F_Show_1);
            Assert.Contains(" - " + c.F_File_path + " 200x200 ", v.Do.M_Caption());
            Key(v, Keys.Return);
            Assert.False(v.F_Show_1);
            Assert.EndsWith("[files:7]", v.Do.M_Caption());
            Key(v, Keys.Return);
            Assert.True(v.F_Show_1);
            Assert.Equal(c.F_File_path, v.F_Current_file);
            Click(v, p.X, p.Y);
            Assert.False(v.F_Show_1);
        }
    }
}
