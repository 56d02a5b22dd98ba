using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AL4;
using AL4_project;
using Xunit;

namespace Zoomer6.Tests
{
    // Viewing one image: the viewer started as M_Main starts it, with its command line,
    // and the keys, menu choices, mouse messages and timer ticks sent as the form layer (C_AL4_form) sends them.
    public class Single_view_tests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "z6_single_" + Guid.NewGuid().ToString("N"));
        readonly List<Ref_obj> started = new List<Ref_obj>();
        static Ref_obj screen;
        Ref_obj cv;

        public Single_view_tests() { Program_start.Init(); Directory.CreateDirectory(dir); }

        public void Dispose()
        {
            foreach (ToolStripDropDown m in Menus().ToList()) { m.Close(); m.Dispose(); }   // also the empty drop-downs of chosen items
            foreach (Ref_obj v in started)
            {
                var x = (C_Collage_viewer)v.Obj;
                foreach (Ref_obj t in new[] { x.F_Timer_gif, x.F_Timer_1, x.F_Timer_2 }) ((C_Timer)t.Obj).Do.M_Set_active(false);
                x.Do.M_Close();
                v.Ref_dec_hard();
            }
            System_functions.parameters = null;
            Directory.Delete(dir, true);
        }

        C_Collage_viewer V { get { return (C_Collage_viewer)cv.Obj; } }
        C_Image Current { get { return (C_Image)V.Do.M_Current_image().Obj; } }
        string Current_name { get { return Path.GetFileName(V.F_Current_file); } }
        C_AL4_form.Native_form Form { get { return (C_AL4_form.Native_form)AL4Form.All_descriptors[(int)V.F_Handle]; } }
        Scrolled_paintbox Box { get { return (Scrolled_paintbox)AL4Form.All_descriptors[(int)((C_Control)V.F_PB.Obj).F_Handle]; } }

        // Zoomer6.exe ARGS as M_Main starts it, without the message loop; the window 800 x 600 pixels at the screen's corner
        C_Collage_viewer Start(params string[] args)
        {
            var p = new DynAStr();
            foreach (string a in new[] { "Zoomer6.exe" }.Concat(args)) p.Add(a);
            C_Fake_parameters.M_Set_parameters(p);   // the program's own stand-in for the command line
            if (screen == null)
            {
                screen = Program_start.New_screen();
            }
            cv = C_Collage_viewer.NoneObj_C_Collage_viewer.hard_link;
            AL4_object.Object_assign_hard(ref cv, C_Collage_viewer.New().Obj);
            AL4_object.Object_assign_weak(ref V.Write.F_Screen_, screen.Obj);
            V.Do.CONSTRUCT();
            started.Add(cv);
            V.Do.M_Show();
            Form.Bounds = new Rectangle(0, 0, 800, 600);
            Application.DoEvents();
            return V;
        }

        // ---- events as the form layer sends them ----
        void Key_down(Keys k) { C_AL4_form.Key_event(Form, null, 15, k, '\0'); }
        void Key_up(Keys k) { C_AL4_form.Key_event(Form, null, 16, k, '\0'); }
        void Key(Keys k) { Key_down(k); Key_up(k & Keys.KeyCode); }   // pressed and released, the modifiers too
        void Menu(string alias) { typeof(C_AL4_form).GetMethod("Menu_event", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { Form, alias }); }
        void Tick(Ref_obj timer) { C_AL4_form.Fire(Form, 18, timer, f => f.Do.M_timer()); }
        void Mouse_at(int x, int y) { Cursor.Position = Form.PointToScreen(new Point(x, y)); }

        static readonly IMessageFilter Input = (IMessageFilter)Activator.CreateInstance(
            typeof(C_AL4_form).GetNestedType("Input_filter", BindingFlags.NonPublic), true);
        static void Raise(Control c, string on, EventArgs e) { typeof(Control).GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e }); }

        // a button message as the message loop hands it to the form layer's filter, then the paint box's mouse event
        void Button(MouseButtons b, bool down)
        {
            int msg = (b == MouseButtons.Left ? 0x201 : 0x204) + (down ? 0 : 1);
            Message m = Message.Create(Box.PBox.Handle, msg, IntPtr.Zero, IntPtr.Zero);
            Input.PreFilterMessage(ref m);
            Raise(Box.PBox, down ? "OnMouseDown" : "OnMouseUp", new MouseEventArgs(b, 1, 0, 0, 0));
        }
        // the mouse moved to x, y (pixels) of the paint box
        void Move(int x, int y)
        {
            Message m = Message.Create(Box.PBox.Handle, 0x200, IntPtr.Zero, (IntPtr)(y << 16 | x));
            Input.PreFilterMessage(ref m);
            Raise(Box.PBox, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, x, y, 0));
        }
        // the wheel over the paint box: 120 a notch, positive turned up (away from the user)
        void Wheel(int delta)
        {
            Message m = Message.Create(Box.PBox.Handle, 0x20A, (IntPtr)(delta << 16), IntPtr.Zero);
            Input.PreFilterMessage(ref m);
            Raise(Box.PBox, "OnMouseWheel", new HandledMouseEventArgs(MouseButtons.None, 0, 0, 0, delta));
        }
        // the popup menu that a right click shows
        ContextMenuStrip Right_click()
        {
            Button(MouseButtons.Right, true);
            Button(MouseButtons.Right, false);
            Application.DoEvents();
            return Menus().OfType<ContextMenuStrip>().Last(m => m.Visible);
        }
        static IEnumerable<ToolStripDropDown> Menus() { return Program_start.Menus(); }
        static ToolStripMenuItem Item(ToolStripItemCollection items, string text) { return items.OfType<ToolStripMenuItem>().Single(i => i.Text == text); }

        // the paint box painted now: its drawing buffer
        Bitmap Paint()
        {
            Box.PBox.Refresh();
            return AL4Form.All_bitmaps[(int)((C_Bitmap)((C_Paintbox)V.F_PB.Obj).F_buffer.Obj).F_Handle].Bmp;
        }
        Rectangle Dest
        {
            get
            {
                var r = (C_Geometry.St_rect)V.F_image_dest.Obj;
                return new Rectangle((int)Math.Round(C_Geometry.M_Left(V.F_image_dest)), (int)Math.Round(C_Geometry.M_Top(V.F_image_dest)), (int)r.f_Width, (int)r.f_Height);
            }
        }

        static C_Config Config(string name, string path) { return (C_Config)C_Config.M_New_read_config(name, 0, path).Obj; }

        // ---- image files ----
        // w x h, the top left quarter red, the rest blue
        string Png(string name, int w, int h)
        {
            string path = Path.Combine(dir, name);
            using (var b = new Bitmap(w, h))
            {
                using (Graphics g = Graphics.FromImage(b)) { g.Clear(Color.Blue); g.FillRectangle(Brushes.Red, 0, 0, w / 2, h / 2); }
                b.Save(path, ImageFormat.Png);
            }
            return path;
        }

        // an animated GIF laid out as ImageMagick writes one: the first frame's graphic control block before the
        // NETSCAPE loop block; 8 x 8 frames of one colour each, LZW codes of 3 bits with a clear code every 2 pixels
        string Gif(string name, Color[] colors, int[] delays)
        {
            var b = new List<byte>(Encoding.ASCII.GetBytes("GIF89a")) { 8, 0, 8, 0, 0xF1, 0, 0 };
            for (int i = 0; i < 4; i++) b.AddRange(i < colors.Length ? new[] { colors[i].R, colors[i].G, colors[i].B } : new byte[3]);
            for (int f = 0; f < colors.Length; f++)
            {
                b.AddRange(new byte[] { 0x21, 0xF9, 4, 0, (byte)delays[f], 0, 0, 0 });
                if (f == 0) b.AddRange(new byte[] { 0x21, 0xFF, 11 }.Concat(Encoding.ASCII.GetBytes("NETSCAPE2.0")).Concat(new byte[] { 3, 1, 0, 0, 0 }));
                b.AddRange(new byte[] { 0x2C, 0, 0, 0, 0, 8, 0, 8, 0, 0, 2 });
                var codes = Enumerable.Range(0, 32).SelectMany(_ => new[] { 4, f, f }).Concat(new[] { 5 }).ToList();
                var data = new byte[(codes.Count * 3 + 7) / 8];
                for (int i = 0; i < codes.Count * 3; i++) if ((codes[i / 3] >> (i % 3) & 1) != 0) data[i / 8] |= (byte)(1 << (i % 8));
                b.Add((byte)data.Length);
                b.AddRange(data);
                b.Add(0);
            }
            b.Add(0x3B);
            string path = Path.Combine(dir, name);
            File.WriteAllBytes(path, b.ToArray());
            return path;
        }

        // a folder opened as Zoomer6.exe FOLDER, scanned on the ticks of TIMER_1, then Enter on its first image
        void Start_in_folder(params string[] names)
        {
            foreach (string n in names) Png(n, 40 + 40 * Array.IndexOf(names, n), 30);
            Start(dir);
            Move(5, 5);   // over the first thumbnail
            for (int i = 0; i < 200 && V.F_All_images.Count < names.Length; i++) { Thread.Sleep(15); Tick(V.F_Timer_1); }
            Key(Keys.Return);
            Assert.True(V.F_Show_1);
            Assert.Equal(names[0], Current_name);
        }

        [Fact]
        public void Image_on_the_command_line_is_fitted_at_the_edge_panned_at_1_to_1_inside_and_fitted_with_Ctrl()
        {
            string path = Png("big.png", 1200, 900);
            Start(path);
            Assert.True(V.F_Show_1);
            Assert.EndsWith(" - " + path + " 1200x900 " + C_File_path.M_Format_size(new FileInfo(path).Length), V.Do.M_Caption());
            int w = Box.PBox.Width, h = Box.PBox.Height;
            double f = Math.Min(w / 1200.0, h / 900.0);
            var fitted = new Size((int)(1200 * f), (int)(900 * f));

            Mouse_at(w - 2, h / 2);   // in the border: fitted, the whole image
            Paint();
            Assert.True(V.F_paint_fit);
            Assert.Equal(new Rectangle(new Point((w - fitted.Width) / 2, (h - fitted.Height) / 2), fitted), Dest);

            Mouse_at(40, 40);         // inside: 1:1, the top left corner shown
            Bitmap shown = Paint();
            Assert.False(V.F_paint_fit);
            Assert.Equal(new Rectangle(0, 0, 1200, 900), Dest);
            Assert.Equal(Color.Red.ToArgb(), shown.GetPixel(10, 10).ToArgb());
            Mouse_at(w - 40, h - 40); // the bottom right corner
            Paint();
            Assert.Equal(new Rectangle(w - 1200, h - 900, 1200, 900), Dest);

            Key_down(Keys.ControlKey | Keys.Control);   // Ctrl held: fitted almost to the edges, the mouse still inside
            Paint();
            int inset = (int)C_Canvas.M_Points_to_pixels(8);
            Assert.True(V.F_paint_fit);
            Assert.Equal(new Size(fitted.Width - 2 * inset, fitted.Height - 2 * inset), Dest.Size);
            Key_up(Keys.ControlKey);
            Paint();
            Assert.False(V.F_paint_fit);
        }

        [Fact]
        public void Next_and_previous_by_keys_and_by_the_wheel_at_the_edge_or_with_the_right_button_held()
        {
            Start_in_folder("a.png", "b.png", "c.png");
            var steps = new List<string>();
            Action<Action> step = a => { a(); steps.Add(Current_name); };
            step(() => Key(Keys.Down));
            step(() => Key(Keys.Down));
            step(() => Key(Keys.Down));   // the last one stays
            step(() => Key(Keys.Up));
            step(() => Key(Keys.X));
            step(() => Key(Keys.Z));
            Mouse_at(2, 300);             // the wheel in the window's border
            step(() => Wheel(-120));
            step(() => Wheel(120));
            Mouse_at(400, 300);           // in the middle with the right button held; its release shows no menu
            step(() => { Button(MouseButtons.Right, true); Wheel(-120); Button(MouseButtons.Right, false); });
            step(() => Key(Keys.Space));  // Space wraps round from the last image (and starts the slideshow)
            Assert.Equal(new[] { "b.png", "c.png", "c.png", "b.png", "c.png", "b.png", "c.png", "b.png", "c.png", "a.png" }, steps);
            Application.DoEvents();
            Assert.DoesNotContain(Menus(), m => m.Visible);
            Assert.StartsWith("a.png 40x30 ", Path.GetFileName(V.Do.M_Caption()));
        }

        [Fact]
        public void Animated_GIF_plays_its_frames_through_the_own_decoder_at_each_frame_s_delay()
        {
            Start(Gif("anim.gif", new[] { Color.Red, Color.Lime, Color.Blue }, new[] { 7, 3, 1 }));
            var gif = (C_Gif)Current.F_Gif.Obj;
            Assert.Equal(3, gif.F_frames.Count);   // decoded by C_Gif itself (Gif_code 2), not by the native layer
            var timer = (C_Timer)V.F_Timer_gif.Obj;
            var shown = new List<(long, long, int)>();
            for (int i = 0; i < 4; i++)
            {
                Bitmap b = Paint();
                shown.Add((gif.F_Frame, timer.F_Interval, b.GetPixel(Dest.X + 4, Dest.Y + 4).ToArgb()));
                Tick(V.F_Timer_gif);
            }
            Assert.True(timer.Do.M_Active());
            // 70 ms, 30 ms, and 20 ms at least
            Assert.Equal(new[] { (0L, 70L, Color.Red.ToArgb()), (1L, 30L, Color.Lime.ToArgb()), (2L, 20L, Color.Blue.ToArgb()), (0L, 70L, Color.Red.ToArgb()) }, shown);
        }

        [Fact]
        public void Zoom_by_the_wheel_keys_and_menu()
        {
            Start(Png("a.png", 400, 300));
            Mouse_at(400, 300);
            var scales = new List<double>();
            Action<Action> step = a => { a(); scales.Add(Math.Round(V.F_scale, 4)); };
            step(() => Wheel(-120));                       // turned down: in (the caption says "Zoom in: +, Wheel down")
            step(() => Wheel(120));
            step(() => Key(Keys.Oemplus | Keys.Shift));    // +
            step(() => Key(Keys.Oemplus));                 // =
            step(() => Key(Keys.D1));
            step(() => Key(Keys.OemMinus));                // -
            step(() => Key(Keys.OemMinus | Keys.Shift));   // _
            step(() => Key(Keys.D1));
            step(() => Key(Keys.Add));                     // + of the number pad
            step(() => Menu("SCALE_I"));
            step(() => Menu("SCALE_R"));
            step(() => Menu("SCALE_D"));
            Assert.Equal(new[] { 1.1, 1, 1.1, 1.21, 1, 0.9091, 0.8264, 1, 1.1, 1.21, 1, 0.9091 }, scales);
            Paint();
            Assert.Equal(new Size(363, 272), Dest.Size);
        }

        [Fact]
        public void Rotate_and_flip_by_arrows_shift_arrows_and_menu()
        {
            Start(Png("a.png", 400, 300));
            Mouse_at(400, 300);
            var states = new List<string>();
            Action<Action> step = a => { a(); states.Add(Current.F_Rotation + (Current.F_Flip_w ? "w" : "") + (Current.F_Flip_h ? "h" : "")); };
            step(() => Key(Keys.Right));
            step(() => Key(Keys.Left));
            step(() => Key(Keys.Left));
            step(() => Key(Keys.Left | Keys.Shift));
            step(() => Key(Keys.Right | Keys.Shift));
            step(() => Key(Keys.Up | Keys.Shift));
            step(() => Key(Keys.Down | Keys.Shift));
            step(() => Menu("ROTATER"));
            step(() => Menu("ROTATER"));
            step(() => Menu("FLIP_X"));
            step(() => Menu("FLIP_Y"));
            step(() => Menu("ROTATEL"));
            Assert.Equal(new[] { "1", "0", "3", "3w", "3", "3h", "3", "0", "1", "1w", "1wh", "0wh" }, states);
            Bitmap b = Paint();   // turned by 180 degrees: the red quarter at the bottom right
            Assert.Equal(new Size(400, 300), Dest.Size);
            Assert.Equal(Color.Red.ToArgb(), b.GetPixel(Dest.Right - 10, Dest.Bottom - 10).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), b.GetPixel(Dest.X + 10, Dest.Y + 10).ToArgb());
            Key(Keys.Right);
            Paint();
            Assert.Equal(new Size(300, 400), Dest.Size);
        }

        [Fact]
        public void Invert_colours_by_I_and_menu()
        {
            Start(Png("a.png", 400, 300));
            Mouse_at(400, 300);
            Key(Keys.I);
            Assert.True(Current.F_Inverse);
            Bitmap b = Paint();
            Assert.Equal(Color.Cyan.ToArgb(), b.GetPixel(Dest.X + 10, Dest.Y + 10).ToArgb());
            Assert.Equal(Color.Yellow.ToArgb(), b.GetPixel(Dest.Right - 10, Dest.Bottom - 10).ToArgb());
            Menu("INVERSE");
            Assert.False(Current.F_Inverse);
            Assert.Equal(Color.Red.ToArgb(), Paint().GetPixel(Dest.X + 10, Dest.Y + 10).ToArgb());
            Key(Keys.Right);   // turned right, then inverted: the turned picture in inverted colours
            Key(Keys.I);
            b = Paint();
            Assert.Equal(new Size(300, 400), Dest.Size);
            Assert.Equal(Color.Cyan.ToArgb(), b.GetPixel(Dest.Right - 10, Dest.Y + 10).ToArgb());
            Assert.Equal(Color.Yellow.ToArgb(), b.GetPixel(Dest.X + 10, Dest.Bottom - 10).ToArgb());
        }

        [Fact]
        public void Transparency_by_Alt_arrows_and_menu()
        {
            Start(Png("a.png", 400, 300));
            var alpha = new List<(double, double)>();
            Action<Action> step = a => { a(); alpha.Add((Math.Round(V.F_alpha, 2), Math.Round(Form.Opacity, 2))); };
            step(() => Key(Keys.Up | Keys.Alt));
            step(() => Key(Keys.Up | Keys.Alt));
            step(() => Key(Keys.Down | Keys.Alt));
            step(() => Menu("ALPHA+"));
            step(() => Menu("ALPHA-"));
            step(() => Menu("ALPHA-"));
            step(() => Menu("ALPHA-"));   // not below opaque
            Assert.Equal(new[] { (0.1, 0.9), (0.2, 0.8), (0.1, 0.9), (0.2, 0.8), (0.1, 0.9), (0.0, 1.0), (0.0, 1.0) }, alpha);
            Assert.Equal("a.png", Current_name);   // Alt+Up did not go to another image
        }

        [Fact]
        public void Full_screen_by_F11_and_menu_with_the_caption_at_the_edges_and_restored_at_start()
        {
            Start(Png("a.png", 40, 30));
            var add = (C_Additional_collage)V.F_Additional.Obj;
            Key(Keys.F11);
            Assert.True(add.F_Full_screen);
            Assert.Equal(Screen.PrimaryScreen.Bounds, Form.Bounds);
            Func<int, bool> caption_at = top =>   // white letters in the 25 pixel rows from there
            {
                Bitmap b = Paint();
                return Enumerable.Range(top, 25).Any(y => Enumerable.Range(0, 200).Any(x => b.GetPixel(x, y).ToArgb() == Color.White.ToArgb()));
            };
            int bottom = Box.PBox.Height - 26;
            Mouse_at(300, 3);                             // at the top edge: the caption at the bottom
            Assert.True(caption_at(bottom));
            Mouse_at(300, Form.Height - 3);               // at the bottom edge: at the top
            Assert.True(caption_at(0));
            Assert.False(caption_at(bottom));
            Mouse_at(300, Form.Height / 2);
            Assert.False(caption_at(0) || caption_at(bottom));

            Start(Png("b.png", 40, 30));                  // a new start: full screen on the first tick of TIMER_1
            Assert.NotEqual(Screen.PrimaryScreen.Bounds, Form.Bounds);
            Tick(V.F_Timer_1);
            Assert.Equal(Screen.PrimaryScreen.Bounds, Form.Bounds);
            Menu("FULLSCREEN");
            Assert.False(((C_Additional_collage)V.F_Additional.Obj).F_Full_screen);
            Assert.NotEqual(Screen.PrimaryScreen.Bounds, Form.Bounds);
            Assert.False(Config("Collage_viewer", "Main").Do.M_Bool("Full_screen"));
            Key(Keys.F11);
            ((C_Additional_collage)V.F_Additional.Obj).Do.M_Set_caption("Zoomer - changed");   // shown when full screen ends
            Key(Keys.F11);
            Assert.EndsWith("changed", Form.Text);
        }

        [Fact]
        public void Slideshow_started_and_stopped_by_Space_its_interval_set_by_arrows_and_wheel()
        {
            Start_in_folder("a.png", "b.png", "c.png");
            Mouse_at(400, 300);
            Key(Keys.Space);
            Assert.True(V.F_auto_space);
            Assert.True(((C_Timer)V.F_Timer_1.Obj).Do.M_Active());
            Assert.Equal("b.png", Current_name);
            var intervals = new List<double>();
            Action<Action> step = a => { a(); intervals.Add(Math.Round(V.F_exposition)); };
            step(() => Key(Keys.Up));
            step(() => Key(Keys.Down));
            step(() => Wheel(-120));
            step(() => Wheel(120));
            step(() => { for (int i = 0; i < 6; i++) Key(Keys.Down); });
            Assert.Equal(new double[] { 1500, 1000, 909, 1000, 88 }, intervals);
            Assert.Equal("b.png", Current_name);
            Assert.Equal(1, V.F_scale);
            Thread.Sleep(120);
            Tick(V.F_Timer_1);
            Assert.Equal("c.png", Current_name);
            Key(Keys.Space);   // stops, and goes on by one
            Assert.False(V.F_auto_space);
            Assert.Equal("a.png", Current_name);
            Thread.Sleep(120);
            Tick(V.F_Timer_1);
            Assert.Equal("a.png", Current_name);
        }

        [Fact]
        public void Popup_menus_of_the_single_view_and_the_collage_with_their_captions_and_hotkeys()
        {
            Start(Png("a.png", 400, 300));
            Mouse_at(300, 300);
            ContextMenuStrip menu = Right_click();
            Assert.True(((C_Screen)screen.Obj).F_In_menu);
            ToolStripMenuItem zoom = Item(menu.Items, "Zoom");
            Assert.Equal(new[] { "Zoom in\t+, Wheel down", "Zoom out\t-, Wheel up", "Actual size (100 %)\t1" },
                zoom.DropDownItems.OfType<ToolStripMenuItem>().Select(i => i.Text + "\t" + i.ShortcutKeyDisplayString));
            foreach (var (text, hotkey) in new[] { ("Invert colors", "I"), ("Rotate left", "Left"), ("Flip vertically", "Shift+Up/Down"),
                ("More transparent", "Alt+Up"), ("Single image only", ""), ("Full screen", "F11"), ("Exit", "Esc") })
                Assert.Equal(hotkey, Item(menu.Items, text).ShortcutKeyDisplayString ?? "");
            Assert.Contains("English", Item(menu.Items, "Language...").DropDownItems.OfType<ToolStripMenuItem>().Select(i => i.Text));
            Item(menu.Items, "Rotate right").PerformClick();
            Application.DoEvents();
            Assert.Equal(1, Current.F_Rotation);

            Key(Keys.Return);   // the collage
            Assert.False(V.F_Show_1);
            menu = Right_click();
            Assert.Equal(new[] { "Refresh", "Paste image", "Move to folder...", "Delete to Recycle Bin" }, menu.Items.OfType<ToolStripMenuItem>().Take(4).Select(i => i.Text));
            Assert.Equal("F5", Item(menu.Items, "Refresh").ShortcutKeyDisplayString);
            Assert.Equal(new[] { "Collage", "Thumbnails", "File names" }, Item(menu.Items, "View").DropDownItems.OfType<ToolStripMenuItem>().Select(i => i.Text));
            Item(menu.Items, "Exit").PerformClick();
            Application.DoEvents();
            Assert.True(V.F_is_closed);
        }

        [Fact]
        public void Language_chosen_in_the_menu_changes_the_texts_and_stays_chosen_at_the_next_start()
        {
            Start(Png("a.png", 400, 300));
            string lang_dir = C_Localize_str.M_Get_directory_lang();
            string was = Config("Zoomer6", "").Do.M_Str("Language");
            string mine = Path.Combine(lang_dir, "Testish_TS.lng");
            File.WriteAllLines(mine, File.ReadAllLines(Path.Combine(lang_dir, "English_EN.lng"))
                .Select(l => l == "1=Zoom" ? "1=Zoomish" : l == "21=Exit" ? "21=Quitish" : l), new UTF8Encoding(true));
            try
            {
                Mouse_at(300, 300);
                ToolStripMenuItem lang = Item(Right_click().Items, "Language...");
                lang.ShowDropDown();
                Item(lang.DropDownItems, "Testish").PerformClick();
                Application.DoEvents();
                Assert.Equal("TS", V.F_Current_lang);
                Assert.Equal("TS", Config("Zoomer6", "").Do.M_Str("Language"));
                var texts = Right_click().Items.OfType<ToolStripMenuItem>().Select(i => i.Text).ToList();
                Assert.Equal("Zoomish", texts.First());
                Assert.Equal("Quitish", texts.Last());

                AL4_system.Localize_str[2] = "";   // the next start reads the language again
                Start(Png("b.png", 400, 300));
                Assert.Equal("TS", V.F_Current_lang);
                Assert.Equal("Zoomish", AL4_system.Localize_str[C_Collage_viewer.First_localize_item_C_Collage_viewer + 1]);
                Menu("LANG_EN");
                Assert.Equal("Zoom", AL4_system.Localize_str[C_Collage_viewer.First_localize_item_C_Collage_viewer + 1]);
            }
            finally
            {
                ((C_Config)C_Config.M_New_write_config("Zoomer6", 0, "").Obj).Do.M_Set_s("Language", was);
                File.Delete(mine);
            }
        }

        [Fact]
        public void Single_image_only_keeps_the_single_view_and_ignores_a_folder_at_the_next_start()
        {
            Start(Png("a.png", 400, 300));
            Menu("SINGLE_ALWAYS");
            try
            {
                Assert.True(((C_Additional_collage)V.F_Additional.Obj).F_Single_always);
                Key(Keys.Return);
                Mouse_at(400, 300);
                Button(MouseButtons.Left, true);
                Button(MouseButtons.Left, false);
                Assert.True(V.F_Show_1);

                Start(dir);
                Assert.True(((C_Additional_collage)V.F_Additional.Obj).F_Single_always);
                Assert.Equal("", V.F_Current_dir);
                Assert.Equal(0, V.F_All_images.Count);
            }
            finally { Menu("SINGLE_ALWAYS"); }
            Assert.False(Config("Collage_viewer", "Main").Do.M_Bool("Single_always"));
        }

        [Fact]
        public void Exit_by_Esc_menu_both_buttons_or_closing_the_window()
        {
            string path = Png("a.png", 400, 300);
            foreach (Action close in new Action[] {
                () => Key(Keys.Escape),
                () => Menu("EXIT"),
                () => { Button(MouseButtons.Left, true); Button(MouseButtons.Right, true); Button(MouseButtons.Left, false); },
                () => Form.Close() })
            {
                Start(path);
                Mouse_at(400, 300);
                close();
                Assert.True(V.F_is_closed);
                Assert.False(Form.Visible);
            }
        }
    }
}
