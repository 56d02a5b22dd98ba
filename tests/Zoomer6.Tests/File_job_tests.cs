using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AL4;
using AL4_project;
using Xunit;

namespace Zoomer6.Tests
{
    // File operations and the clipboard: the viewer made as M_Main makes it, keys, menu items and mouse
    // messages sent as the native layer sends them, the dialogs answered as a user answers them; then the files and
    // the clipboard are checked.
    public class File_job_tests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "z6_files_" + Guid.NewGuid().ToString("N"));
        readonly string data_home = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
        Ref_obj screen, cv;
        string A, B, C, Dst, Trash;
        C_Collage_viewer V { get { return (C_Collage_viewer)cv.Obj; } }
        C_Additional_collage Add { get { return (C_Additional_collage)V.F_Additional.Obj; } }

        public File_job_tests()
        {
            Program_start.Init();
            Dst = Path.Combine(dir, "dst");
            Directory.CreateDirectory(Dst);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir);   // the Trash stand-in puts the files into <dir>/Trash
            Trash = Path.Combine(dir, "Trash");
            A = Image_file("imgs/a.png", 400, 300, Color.Red);
            B = Image_file("imgs/b.jpg", 300, 400, Color.Lime);
            C = Image_file("imgs/c.bmp", 200, 100, Color.Blue);
            // as C_Collage_viewer.M_Main, then shown as C_Screen.M_Run shows it
            screen = Program_start.New_screen();
            cv = C_Collage_viewer.NoneObj_C_Collage_viewer.hard_link;
            AL4_object.Object_assign_hard(ref cv, C_Collage_viewer.New().Obj);
            AL4_object.Object_assign_weak(ref V.Write.F_Screen_, screen.Obj);
            V.Do.CONSTRUCT();
            V.Do.M_Show();
            Pump();
        }

        public void Dispose()
        {
            foreach (ToolStripDropDown m in Program_start.Menus().Where(m => m.Visible)) m.Close();   // the popups of right clicks
            if (!AL4_system.Is_none(Add.F_Move_dirs)) ((C_Form)Add.F_Move_dirs.Obj).Do.M_Close();
            V.Do.M_Close();
            cv.Ref_dec_hard();   // the viewer, its timers and its windows go
            screen.Ref_dec_hard();
            Pump();
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", data_home);
            Directory.Delete(dir, true);
        }

        // the folders of the nine Move-to-dirs slots, where the program keeps them
        static C_Config Config(bool write)
        {
            return (C_Config)(write ? C_Config.M_New_write_config("Collage_viewer", 0, "Move_to_dirs") : C_Config.M_New_read_config("Collage_viewer", 0, "Move_to_dirs")).Obj;
        }

        string Image_file(string name, int w, int h, Color color)
        {
            string path = Path.Combine(dir, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            using (var b = new Bitmap(w, h))
            {
                using (var g = Graphics.FromImage(b)) g.Clear(color);
                b.Save(path, name.EndsWith(".png") ? ImageFormat.Png : name.EndsWith(".jpg") ? ImageFormat.Jpeg : ImageFormat.Bmp);
            }
            return path;
        }

        static bool Pump(Func<bool> until = null, int ms = 5000)
        {
            var watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                if (until != null && until()) return true;
                Thread.Sleep(10);
            } while (watch.ElapsedMilliseconds < (until == null ? 50 : ms));
            return until == null;
        }

        // the folder as the collage shows it, then one of its images alone (as a click on it opens it)
        void Open(string file)
        {
            V.Do.M_open_dir(Path.GetDirectoryName(file) + "/");
            Assert.True(Pump(() => V.F_All_images.Count == Directory.GetFiles(Path.GetDirectoryName(file)).Length));
            V.Do.M_open_file(file);
            Pump();
        }

        static C_AL4_form.Native_form Nf(Ref_obj form) { return (C_AL4_form.Native_form)AL4Form.All_descriptors[(int)((C_Form)form.Obj).F_Handle]; }
        static Control Native(Ref_obj control) { return (Control)AL4Form.All_descriptors[(int)((C_Control)control.Obj).F_Handle]; }
        static Control Surface(Ref_obj paintbox) { return ((Scrolled_paintbox)Native(paintbox)).PBox; }

        // a key pressed and released in the form, as C_AL4_form's KeyDown and KeyUp handlers pass it on
        void Key(Keys k, Ref_obj form = null)
        {
            C_AL4_form.Key_event(Nf(form ?? cv), null, 15, k, '\0');
            C_AL4_form.Key_event(Nf(form ?? cv), null, 16, k, '\0');
            Pump();
        }

        // a popup-menu item chosen in the form
        static readonly MethodInfo Menu_event = typeof(C_AL4_form).GetMethod("Menu_event", BindingFlags.NonPublic | BindingFlags.Static);
        void Menu(string alias, Ref_obj form = null)
        {
            Menu_event.Invoke(null, new object[] { Nf(form ?? cv), alias });
            Pump();
        }

        // a mouse message to a control as the message loop hands it on: to the native layer's input filter, then to
        // the control
        const int MOVE = 0x200, LDOWN = 0x201, LUP = 0x202, LDOUBLE = 0x203, RDOWN = 0x204, RUP = 0x205, LEFT = 1, RIGHT = 2;
        static readonly IMessageFilter Filter = (IMessageFilter)Activator.CreateInstance(typeof(C_AL4_form).GetNestedType("Input_filter", BindingFlags.NonPublic), true);
        static readonly MethodInfo Wnd_proc = typeof(Control).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic);
        static void Mouse(Control c, int msg, Point p, int buttons = 0, bool pump = true)
        {
            Message m = Message.Create(c.Handle, msg, (IntPtr)buttons, (IntPtr)((p.Y << 16) | (p.X & 0xFFFF)));
            Filter.PreFilterMessage(ref m);
            Wnd_proc.Invoke(c, new object[] { m });
            if (pump) Pump();
        }

        // answers the dialog with this title once it is shown (the program waits for it in a modal loop)
        static void Answer(string title, Action<Form> user, Form other_than = null)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Text == title && x.Visible && x != other_than);
                if (f == null) return;
                timer.Dispose();
                user(f);
            };
            timer.Start();
        }
        static T Find<T>(Control c, Func<T, bool> which) where T : Control
        {
            foreach (Control x in c.Controls)
            {
                T found = x as T != null && which((T)x) ? (T)x : Find(x, which);
                if (found != null) return found;
            }
            return null;
        }
        static void Press(Form f, string button) { Find<Button>(f, b => b.Text == button).PerformClick(); }
        // file dialog: the path typed into the file name box, then Save
        static void Save_as(Form f, string path)
        {
            Find<ComboBox>(f, c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
            Press(f, "Save");
        }
        // folder dialog: the folder opened node by node from the file system root, then OK
        static void Choose_folder(Form f, string path)
        {
            TreeView tree = Find<TreeView>(f, t => true);
            TreeNode node = tree.Nodes[0].Nodes.Cast<TreeNode>().First(n => n.Text == "My Computer");
            node.Expand();
            node = node.Nodes[0];
            foreach (string part in path.Trim('/').Split('/'))
            {
                node.Expand();
                node = node.Nodes.Cast<TreeNode>().First(n => n.Text == part);
            }
            tree.SelectedNode = node;
            Press(f, "OK");
        }

        // the middle of a slot of the Move-to-dirs window, in its paint box
        static Point Slot(Ref_obj move_to_dirs, int n)
        {
            Ref_obj area = ((C_Move_to_dirs.St_dir)((C_Move_to_dirs)move_to_dirs.Obj).F_Slot.get_obj(n).Obj).f_Area;
            return new Point((int)((C_Geometry.M_Left(area) + ((C_Geometry.St_rect)area.Obj).f_Width / 2) * AL4Form.Screen_ppp),
                (int)((C_Geometry.M_Top(area) + ((C_Geometry.St_rect)area.Obj).f_Height / 2) * AL4Form.Screen_ppp));
        }

        static Size Size_of(string file) { using (var b = new Bitmap(file)) return b.Size; }
        // the colour of a pixel, near enough (JPEG) to the colour drawn
        static void Assert_pixel(Color expected, Bitmap b, int x, int y)
        {
            Color c = b.GetPixel(x, y);
            Assert.True(Math.Abs(c.R - expected.R) + Math.Abs(c.G - expected.G) + Math.Abs(c.B - expected.B) < 24, expected + " expected, " + c + " shown");
        }
        static Bitmap Clipboard_image()
        {
            Image i = Clipboard.GetImage();
            var png = i == null ? Clipboard.GetData("PNG") as MemoryStream : null;
            return i != null ? new Bitmap(i) : png != null ? new Bitmap(png) : null;
        }
        // what the paint box shows (the buffer the program paints into)
        static Bitmap Shown(Ref_obj paintbox)
        {
            Application.DoEvents();
            return AL4Form.All_bitmaps[(int)((C_Bitmap)((C_Paintbox)paintbox.Obj).F_buffer.Obj).F_Handle].Bmp;
        }
        void Assert_in_trash(string file)
        {
            string name = Path.GetFileName(file);
            Assert.False(File.Exists(file));
            Assert.True(File.Exists(Path.Combine(Trash, "files", name)));
            Assert.Contains("Path=" + file, File.ReadAllText(Path.Combine(Trash, "info", name + ".trashinfo")));
        }

        [Fact]
        public void save_as_writes_the_chosen_format_and_a_saved_clipboard_image_opens_its_folder()
        {
            Open(A);
            string bmp = Path.Combine(Dst, "a copy.bmp"), png = Path.Combine(Dst, "pasted.png");
            Answer("Save As", f => Save_as(f, bmp));
            Key(Keys.F2);
            Assert.Equal(new Size(400, 300), Size_of(bmp));
            Assert.Equal("BM", File.ReadAllText(bmp).Substring(0, 2));
            Assert.Equal(A, V.F_Current_file);

            Open(C);
            Key(Keys.Control | Keys.C);
            Menu("PASTE");
            Answer("Save As", f => Save_as(f, png));
            Menu("SAVAS");
            using (var saved = new Bitmap(png))
            {
                Assert.Equal(new Size(200, 100), saved.Size);
                Assert_pixel(Color.Blue, saved, 10, 10);
            }
            Assert.Equal(png, V.F_Current_file);
            Assert.Equal(Dst + "/", V.F_Current_dir);
        }

        [Fact]
        public void delete_sends_the_file_to_the_trash_and_goes_on_to_the_next_image()
        {
            // the middle one of three images in a row below another: the next one moves up beside the first, in the same row
            string[] row = { Image_file("row/w.png", 400, 300, Color.Red), Image_file("row/x.png", 300, 400, Color.Red), Image_file("row/y.png", 60, 60, Color.Lime), Image_file("row/z.png", 60, 60, Color.Blue) };
            Open(row[2]);
            Menu("DELETE");
            Assert_in_trash(row[2]);
            Assert.Equal(row[3], V.F_Current_file);
            Ref_obj x = V.F_All_images.get_obj(1), z = V.F_All_images.get_obj(2);
            Assert.Equal(C_Geometry.M_Top(((C_Image)x.Obj).F_Pos), C_Geometry.M_Top(((C_Image)z.Obj).F_Pos));
            Assert.Equal(C_Geometry.M_Right(((C_Image)x.Obj).F_Pos), C_Geometry.M_Left(((C_Image)z.Obj).F_Pos));

            Open(A);
            Key(Keys.Delete);
            Assert_in_trash(A);
            Assert.Equal(B, V.F_Current_file);
            Menu("DELETE");
            Assert_in_trash(B);
            Assert.Equal(C, V.F_Current_file);
            Assert.Equal(1, V.F_All_images.Count);
        }

        [Fact]
        public void move_to_folders_moves_undoes_and_asks_when_the_name_exists()
        {
            Open(A);
            Key(Keys.F6);
            Ref_obj mv = Add.F_Move_dirs;
            Assert.True(((C_Move_to_dirs)mv.Obj).Do.M_Visible());
            Answer("Browse For Folder", f => Choose_folder(f, Dst));
            Key(Keys.Control | Keys.D1);
            Assert.Equal(Dst, Config(false).Do.M_Str("1"));
            // the digit of an empty slot, in the viewer or in the slots' window, asks for its folder and moves nothing
            foreach (var press in new Action[] { () => Key(Keys.D8), () => C_AL4_form.Key_event(Nf(mv), null, 17, Keys.None, '9') })
            {
                Answer("Browse For Folder", f => Choose_folder(f, Dst));
                press();
                Pump();
                Assert.True(File.Exists(A));
            }
            Assert.Equal(new[] { Dst, Dst }, new[] { Config(false).Do.M_Str("8"), Config(false).Do.M_Str("9") });

            Key(Keys.D1);
            Assert.True(File.Exists(Path.Combine(Dst, "a.png")) && !File.Exists(A));
            Assert.Equal(B, V.F_Current_file);
            Key(Keys.Back);
            Assert.True(File.Exists(A) && !File.Exists(Path.Combine(Dst, "a.png")));

            // a click on slot 1 moves, its menu's RESTORE undoes
            Control slots_box = Surface(((C_Move_to_dirs)mv.Obj).F_LD);
            Mouse(slots_box, MOVE, Slot(mv, 1));
            Mouse(slots_box, LDOWN, Slot(mv, 1), LEFT);
            Mouse(slots_box, LUP, Slot(mv, 1));
            Assert.True(File.Exists(Path.Combine(Dst, "b.jpg")) && !File.Exists(B));
            Menu("RESTORE", mv);
            Assert.True(File.Exists(B) && !File.Exists(Path.Combine(Dst, "b.jpg")));

            // the name exists in the slot's folder: the dialog shows both images; keep both, delete the source, cancel
            string yellow = Image_file("dst/b.jpg", 120, 80, Color.Yellow);
            V.Do.M_open_file(B);
            Answer("A file with this name already exists", f =>
            {
                Bitmap shown = Shown(((C_Dialog_replace)((C_Move_to_dirs)mv.Obj).F_Dlg_repl.Obj).F_PBox);
                Assert_pixel(Color.Lime, shown, shown.Width / 4, shown.Height / 2);
                Assert_pixel(Color.Yellow, shown, shown.Width * 3 / 4, shown.Height / 2);
                Press(f, "Keep both (rename)");
            });
            Key(Keys.D1);
            Assert.Equal(new Size(300, 400), Size_of(Path.Combine(Dst, "b1.jpg")));
            Assert.Equal(new Size(120, 80), Size_of(yellow));
            Assert.False(File.Exists(B));

            Image_file("dst/c.bmp", 10, 10, Color.Yellow);
            V.Do.M_open_file(C);
            Answer("A file with this name already exists", f => Press(f, "Delete source file"));
            Key(Keys.D1);
            Assert_in_trash(C);

            Image_file("dst/a.png", 10, 10, Color.Yellow);
            V.Do.M_open_file(A);
            Answer("A file with this name already exists", f => Press(f, "Cancel"));
            Key(Keys.D1);
            Assert.True(File.Exists(A));
        }

        [Fact]
        public void explore_opens_the_folder_in_the_file_manager()
        {
            // a file manager that notes what it is asked to open
            string bin = Path.Combine(dir, "bin"), opened = Path.Combine(dir, "opened.txt"), path = Environment.GetEnvironmentVariable("PATH");
            Directory.CreateDirectory(bin);
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" >> '" + opened + "'\n");
            Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            try
            {
                Open(A);
                Menu("EXPLOREDIR");
                Assert.True(Pump(() => File.Exists(opened)));
                Config(true).Do.M_Set_s("2", Dst);   // slot 2 as a former session left it
                Key(Keys.F6);
                Ref_obj mv = Add.F_Move_dirs;
                Control slots_box = Surface(((C_Move_to_dirs)mv.Obj).F_LD);
                Mouse(slots_box, MOVE, Slot(mv, 2));
                Mouse(slots_box, RDOWN, Slot(mv, 2), RIGHT);
                Mouse(slots_box, RUP, Slot(mv, 2));
                Menu("EXPLORE", mv);
                Assert.True(Pump(() => File.ReadAllLines(opened).Length == 2));
                Assert.Equal(new[] { Path.GetDirectoryName(A) + "/", Dst }, File.ReadAllLines(opened));
            }
            finally { Environment.SetEnvironmentVariable("PATH", path); }
        }

        [Fact]
        public void copy_puts_the_image_on_the_clipboard()
        {
            Open(A);
            Key(Keys.Control | Keys.C);
            using (Bitmap got = Clipboard_image())
            {
                Assert.Equal(new Size(400, 300), got.Size);
                Assert_pixel(Color.Red, got, 200, 150);
            }
            V.Do.M_open_file(B);
            Menu("COPY");
            using (Bitmap got = Clipboard_image())
            {
                Assert.Equal(new Size(300, 400), got.Size);
                Assert_pixel(Color.Lime, got, 150, 200);
            }
        }

        [Fact]
        public void paste_shows_the_clipboard_image()
        {
            Open(C);
            Key(Keys.Control | Keys.C);
            V.Do.M_open_file(A);
            Key(Keys.Control | Keys.V);
            Assert.Equal("<clipboard>", V.F_Current_file);
            Assert.True(V.F_Show_1);
            Assert.Contains("<clipboard> 200x100", V.Do.M_Caption());
            Bitmap shown = Shown(V.F_PB);
            Assert_pixel(Color.Blue, shown, shown.Width / 2, shown.Height / 2);
        }

        [Fact]
        public void double_click_puts_the_image_file_on_the_clipboard()
        {
            Open(B);
            Control pb = Surface(V.F_PB);
            var at = new Point(pb.Width / 2, pb.Height / 2);
            // one quick double click: its messages one after another, no tick of TIMER_1 between them (the first click shows
            // the collage, where a tick makes the image under the resting mouse the current one)
            foreach (int msg in new[] { LDOWN, LUP, LDOUBLE, LUP }) Mouse(pb, msg, at, msg == LUP ? 0 : LEFT, false);
            Pump();
            Assert.True(Clipboard.ContainsFileDropList());
            Assert.Equal(new[] { B }, Clipboard.GetFileDropList().Cast<string>());
        }

        [Fact]
        public void ctrl_drag_and_the_cut_menu_crop_to_the_clipboard()
        {
            Open(A);
            Control pb = Surface(V.F_PB);
            // the crop of a 100 x 60 pixel frame dragged over the image, as the image is shown then
            Action<double> assert_cut = scale =>
            {
                using (Bitmap got = Clipboard_image())
                {
                    Assert.InRange(got.Width, 100 / scale - 1, 100 / scale + 1);
                    Assert.InRange(got.Height, 60 / scale - 1, 60 / scale + 1);
                    Assert_pixel(Color.Red, got, got.Width / 2, got.Height / 2);
                }
                Assert.Equal("<cut>", V.F_Current_file);
                Assert.Equal(A, Add.F_File_cutted);
            };
            Func<double> shown_scale = () => ((C_Geometry.St_rect)V.F_image_dest.Obj).f_Width / 400;
            Func<Point> corner = () => new Point((int)C_Geometry.M_Left(V.F_image_dest) + 20, (int)C_Geometry.M_Top(V.F_image_dest) + 20);

            C_AL4_form.Key_event(Nf(cv), null, 15, Keys.ControlKey | Keys.Control, '\0');
            Pump();
            Point from = corner(), to = new Point(from.X + 100, from.Y + 60);
            double zoom = shown_scale();
            Mouse(pb, LDOWN, from, LEFT);
            Mouse(pb, MOVE, new Point(from.X + 50, from.Y + 30), LEFT);
            Mouse(pb, MOVE, to, LEFT);
            Bitmap shown = Shown(V.F_PB);
            Assert.Equal(Color.White.ToArgb(), shown.GetPixel(from.X, from.Y).ToArgb());   // the dotted frame
            Assert_pixel(Color.Red, shown, from.X + 50, from.Y + 30);
            Assert.Contains(from x in Enumerable.Range(0, 60) from y in Enumerable.Range(1, 12) select shown.GetPixel(x, shown.Height - y), c => c.G > 160);   // its "W x H" (light on black)
            Mouse(pb, LUP, to);
            C_AL4_form.Key_event(Nf(cv), null, 16, Keys.ControlKey, '\0');
            assert_cut(zoom);

            // CUT of the menu opened by a right click: the frame starts there and follows the mouse, a left click ends it
            Clipboard.Clear();
            V.Do.M_open_file(A);
            Pump();
            from = corner();
            to = new Point(from.X + 100, from.Y + 60);
            zoom = shown_scale();
            Mouse(pb, RDOWN, from, RIGHT);
            Mouse(pb, RUP, from);
            Menu("CUT");
            Mouse(pb, MOVE, to);
            Assert.True(Add.F_rabber);
            Mouse(pb, LDOWN, to, LEFT);
            Mouse(pb, LUP, to);
            assert_cut(zoom);
        }

        [Fact]
        public void auto_save_saves_each_new_clipboard_image_as_the_next_numbered_file()
        {
            Open(C);
            Key(Keys.Control | Keys.C);
            Key(Keys.Control | Keys.V);
            string shot = Path.Combine(Dst, "shot7.png");
            Answer("Save As", f => Save_as(f, shot));
            Menu("SAVAUTO");
            Assert.Equal(new Size(200, 100), Size_of(shot));
            Assert.True(Add.F_Auto_save);
            Key(Keys.Control | Keys.C);   // a new image on the clipboard
            Assert.True(Pump(() => File.Exists(Path.Combine(Dst, "shot8.png"))));
            Assert.Equal(Path.Combine(Dst, "shot8.png"), V.F_Current_file);
            Assert.Null(Clipboard_image());

            // a picture that another program put on the clipboard, which Mono's clipboard can't read: no picture, for
            // the auto-save timer and for Ctrl+V (which says so); the next image copied here is saved
            Process.Start("xclip", "-selection clipboard -t image/png -i " + A).WaitForExit();
            Assert.False(Pump(() => File.Exists(Path.Combine(Dst, "shot9.png")), 600));
            bool said = false;
            Answer(Nf(cv).Text, f => { said = true; Press(f, "OK"); }, Nf(cv));
            Key(Keys.Control | Keys.V);
            Assert.True(said);
            Assert.Equal(Path.Combine(Dst, "shot8.png"), V.F_Current_file);
            Key(Keys.Control | Keys.C);
            Assert.True(Pump(() => File.Exists(Path.Combine(Dst, "shot9.png"))));
        }
    }
}
