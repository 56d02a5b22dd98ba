using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AL4;
using AL4_project;
using Xunit;

namespace Zoomer6.Tests
{
    // The "Edit-Collage-Print" editor as the viewer makes it on F7, and its print dialog printing to the PNG
    // printer stand-in. Events reach the forms as the native layer gives them: keys through C_AL4_form.Key_event, menu
    // items as event 20 with F_menu_alias, buttons, combos and edits through their Windows Forms controls, and the mouse
    // as messages of Mono's Windows Forms, posted to the paint box and passing the application's message filter.
    public class Editor_print_tests : IDisposable
    {
        static readonly Type Xplat = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
        static readonly Type Msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
        static readonly MethodInfo Post = Xplat.GetMethod("PostMessage", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic,
            null, new[] { typeof(IntPtr), Msg, typeof(IntPtr), typeof(IntPtr) }, null);

        readonly string dir = Path.Combine(Path.GetTempPath(), "zoomer6_editor_" + Guid.NewGuid().ToString("N"));
        Ref_obj screen, viewer;
        C_Collage_viewer V { get { return (C_Collage_viewer)viewer.Obj; } }
        Ref_obj Editor { get { return ((C_Additional_collage)V.F_Additional.Obj).F_Editor; } }
        C_Edit_collage_print E { get { return (C_Edit_collage_print)Editor.Obj; } }

        // The viewer as M_Main makes it; ONE (400x300, red over yellow) and TWO (300x400, blue over cyan) opened and
        // added to the editor with F7.
        public Editor_print_tests()
        {
            Program_start.Init();
            screen = C_Screen.NoneObj_C_Screen.hard_link;
            viewer = C_Collage_viewer.NoneObj_C_Collage_viewer.hard_link;
            Directory.CreateDirectory(dir);
            Picture("one.png", 400, 300, Color.Red, Color.Yellow);
            Picture("two.png", 300, 400, Color.Blue, Color.Cyan);
            AL4_object.Object_assign_hard(ref screen, C_Screen.New().Obj);
            ((C_Screen)screen.Obj).Do.CONSTRUCT();
            AL4_object.Object_assign_hard(ref viewer, C_Collage_viewer.New().Obj);
            AL4_object.Object_assign_weak(ref ((C_Collage_viewer)viewer.Obj.write).F_Screen_, screen.Obj);
            V.Do.CONSTRUCT();
            Add("one.png");
            Add("two.png");
        }

        public void Dispose()
        {
            if (!AL4_system.Is_none(V.F_Additional) && !AL4_system.Is_none(Editor)) E.Do.M_Close();
            V.Do.M_Close();
            viewer.Ref_dec_hard();
            screen.Ref_dec_hard();
            Environment.SetEnvironmentVariable("ZOOMER6_PRINT_DIR", null);
            Directory.Delete(dir, true);
        }

        void Picture(string name, int w, int h, Color top, Color bottom)
        {
            using (var b = new Bitmap(w, h))
            {
                using (var g = Graphics.FromImage(b))
                {
                    g.FillRectangle(new SolidBrush(top), 0, 0, w, h / 2);
                    g.FillRectangle(new SolidBrush(bottom), 0, h / 2, w, h - h / 2);
                }
                b.Save(Path.Combine(dir, name));
            }
        }

        void Add(string name)
        {
            V.Do.M_open_file(Path.Combine(dir, name));
            Key(viewer, Keys.F7);
        }

        static C_AL4_form.Native_form Native_form(Ref_obj form) { return (C_AL4_form.Native_form)AL4Form.All_descriptors[(int)((C_Form)form.Obj).F_Handle]; }
        static Control Native(Ref_obj control) { return (Control)AL4Form.All_descriptors[(int)((C_Control)control.Obj).F_Handle]; }
        static void Key(Ref_obj form, Keys k) { C_AL4_form.Key_event(Native_form(form), null, 15, k, '\0'); Application.DoEvents(); }
        static void Menu(Ref_obj form, string alias)
        {
            ((C_Form)form.Obj.write).F_menu_alias = alias;
            C_AL4_form.Fire(Native_form(form), 20, null, f => { f.Do.M_menu_item(); f.Do.M_Any_change(); });
            ((C_Form)form.Obj.write).F_menu_alias = "";
        }
        // a mouse message at a point of a paint box (by default the editor's), given in AL4 points (wparam: buttons held)
        void Mouse(int msg, int buttons, double x, double y, Ref_obj paintbox = null)
        {
            Control surface = ((Scrolled_paintbox)AL4Form.All_descriptors[(int)((C_Paintbox)(paintbox ?? E.F_PBox).Obj).F_Handle]).PBox;
            int px = (int)Math.Round(AL4Form.Points_float(x)), py = (int)Math.Round(AL4Form.Points_float(y));
            Post.Invoke(null, new object[] { surface.Handle, Enum.ToObject(Msg, msg), (IntPtr)buttons, (IntPtr)((py << 16) | px) });
            Application.DoEvents();
        }

        C_Edit_collage_print.St_card Card(int i) { return (C_Edit_collage_print.St_card)E.F_Cards.get_obj(i).Obj; }
        C_Geometry.St_rect Pos(int i) { return (C_Geometry.St_rect)Card(i).f_Position.Obj; }
        C_Geometry.St_point Loc(int i) { return (C_Geometry.St_point)Pos(i).f_Loc.Obj; }
        Color Pixel(int i, int x, int y) { return AL4Form.All_bitmaps[(int)((C_Bitmap)((C_Image)Card(i).f_Image_.Obj).F_Bitmap.Obj).F_Handle].Bmp.GetPixel(x, y); }
        static bool Same(Color a, Color b) { return a.ToArgb() == b.ToArgb(); }

        [Fact]
        public void F7_adds_cards_that_the_mouse_keys_and_menus_move_rotate_flip_align_and_reorder()
        {
            Assert.Equal(2, E.F_Cards.Count);
            Assert.EndsWith("one.png", ((C_Image)Card(0).f_Image_.Obj).F_File_path);
            Assert.EndsWith("two.png", ((C_Image)Card(1).f_Image_.Obj).F_File_path);
            Assert.Equal(new[] { 0.0, 0.0, 0.0, 300.0 }, new[] { Loc(0).f_X, Loc(0).f_Y, Loc(1).f_X, Loc(1).f_Y });
            Assert.EndsWith("[2]", E.Do.M_Caption());

            // drag TWO by (100, -100): a press on it selects it
            Mouse(0x201, 1, 150, 400);
            Mouse(0x200, 1, 200, 350);
            Mouse(0x200, 1, 250, 300);
            Mouse(0x202, 0, 250, 300);
            Assert.Equal(1, E.F_Selected.Count);
            Assert.Equal(1, E.F_Selected.get_int(0));
            Assert.Equal(100, Loc(1).f_X, 3);
            Assert.Equal(200, Loc(1).f_Y, 3);

            Key(Editor, Keys.Control | Keys.Right);                         // rotate right: cyan comes to the left
            Assert.Equal(new[] { 400.0, 300.0 }, new[] { Pos(1).f_Width, Pos(1).f_Height });
            Assert.True(Same(Color.Cyan, Pixel(1, 1, 1)));
            Menu(Editor, "FLIP_HOR");
            Assert.True(Same(Color.Blue, Pixel(1, 1, 1)));
            Menu(Editor, "ALIGN_TOP");                                      // to the nearest edge above: ONE's top
            Assert.Equal(0, Loc(1).f_Y, 3);

            Menu(Editor, "Z_BOTTOM");
            Assert.Equal(2, Card(0).f_Id);
            Assert.Equal(0, E.F_Selected.get_int(0));
            Mouse(0x201, 1, 450, 150);                                      // double click on TWO: back on top
            Mouse(0x202, 0, 450, 150);
            Mouse(0x203, 1, 450, 150);
            Mouse(0x202, 0, 450, 150);
            Assert.Equal(2, Card(1).f_Id);

            Menu(Editor, "SCALE_UP");
            Assert.Equal(1.1, E.F_scale, 6);
            Key(Editor, Keys.D1);
            Assert.Equal(1.0, E.F_scale, 6);
            Key(Editor, Keys.Delete);
            Assert.Equal(1, E.F_Cards.Count);
            Assert.EndsWith("[1]", E.Do.M_Caption());

            // two of three cards to the top, then to the bottom: they move together and keep their order
            Add("two.png");
            Add("one.png");
            Menu(Editor, "SEL_INV");
            Func<long[]> ids = () => Enumerable.Range(0, E.F_Cards.Count).Select(i => Card(i).f_Id).ToArray();
            Assert.Equal(new long[] { 1, 3, 4 }, ids());
            Menu(Editor, "Z_TOP");
            Assert.Equal(new long[] { 4, 1, 3 }, ids());
            Menu(Editor, "Z_BOTTOM");
            Assert.Equal(new long[] { 1, 3, 4 }, ids());
        }

        // P, then while the print dialog is shown modally: the PNG printer chosen, Print, rows and columns changed by
        // their "+" (x = 22) or "-" (x = 6) buttons, Print again, Close; answers the box of the cards in the preview
        // before and after the change
        Rectangle[] Print_twice(int plus_minus_x, string rows_columns)
        {
            bool done = false;
            var preview = new Rectangle[2];
            var driver = new Timer { Interval = 50 };
            driver.Tick += (s, e) =>
            {
                var dialog = E.F_Print_dialog;
                if (AL4_system.Is_none(dialog) || !Native_form(dialog).Visible) return;
                driver.Stop();
                var d = (C_Print_dialog)dialog.Obj;
                var printers = (ComboBox)Native(d.F_Printer);
                printers.SelectedIndex = printers.FindStringExact(Png_printer.Name);
                Func<Rectangle> cards = () =>
                {
                    ((Scrolled_paintbox)AL4Form.All_descriptors[(int)((C_Paintbox)d.F_Preview.Obj).F_Handle]).PBox.Refresh();
                    return Cards(AL4Form.All_bitmaps[(int)((C_Bitmap)((C_Paintbox)d.F_Preview.Obj).F_buffer.Obj).F_Handle].Bmp);
                };
                preview[0] = cards();
                ((Button)Native(d.F_B_Print)).PerformClick();
                foreach (var plus_minus in new[] { d.F_B_IncDec_rows, d.F_B_IncDec_cols })
                {
                    Mouse(0x201, 1, plus_minus_x, 9, plus_minus);
                    Mouse(0x202, 0, plus_minus_x, 9, plus_minus);
                }
                Assert.Equal(rows_columns, Native(d.F_Rows).Text);
                Assert.Equal(rows_columns, Native(d.F_Columns_count).Text);
                preview[1] = cards();
                ((Button)Native(d.F_B_Print)).PerformClick();
                ((Button)Native(d.F_B_Close)).PerformClick();
                done = true;
            };
            driver.Start();
            Key(Editor, Keys.P);
            for (var watch = Stopwatch.StartNew(); !done && watch.ElapsedMilliseconds < 30000;) Application.DoEvents();
            driver.Dispose();
            Assert.True(done);
            Assert.False(Native_form(E.F_Print_dialog).Visible);
            return preview;
        }

        [Fact]
        public void P_opens_the_print_dialog_that_prints_the_cards_as_png_pages_on_1x1_and_2x2_sheets()
        {
            Environment.SetEnvironmentVariable("ZOOMER6_PRINT_DIR", dir);
            Add("one.png");                                                  // a third card below TWO
            Assert.Equal(700, Loc(2).f_Y, 3);
            Rectangle[] preview = Print_twice(22, "2");

            var config = C_Config.M_New_read_config("Zoomer6", 0, "Print");
            Assert.Equal(Png_printer.Name, ((C_Config)config.Obj).Do.M_Str("Printer_name"));

            Func<string, string, string[]> pages = (folder, sheets) => Directory.GetFiles(folder, "* " + sheets + " (3)_*.png").OrderBy(f => f).ToArray();
            var one = pages(dir, "1 x 1");
            var four = pages(dir, "2 x 2");
            Assert.Single(one);
            Assert.Equal(4, four.Length);
            var colours = new[] { Color.Red, Color.Yellow, Color.Blue, Color.Cyan };
            Assert.All(colours, c => Assert.True(Has(one[0], c)));
            Assert.All(four, f => Assert.True(Has(f, Color.Red)));   // ONE over the first row, the third card over the second
            Assert.True(Has(four[2], Color.Cyan));                   // and the end of TWO on the second row

            // all cards dragged away from the top left: the preview and every page show the collage where they did
            Menu(Editor, "SEL_ALL");
            Mouse(0x201, 1, 150, 100);
            Mouse(0x200, 1, 200, 150);
            Mouse(0x200, 1, 270, 230);
            Mouse(0x202, 0, 270, 230);
            Assert.Equal(new[] { 120.0, 130.0 }, new[] { Loc(0).f_X, Loc(0).f_Y });
            string moved = Path.Combine(dir, "moved");
            Environment.SetEnvironmentVariable("ZOOMER6_PRINT_DIR", moved);
            Assert.Equal(new[] { preview[1], preview[0] }, Print_twice(6, "1"));
            Func<string, string> samples = f =>   // a pixel in every 16 x 16 square
            {
                using (var b = new Bitmap(f))
                    return string.Join(" ", Enumerable.Range(0, b.Height / 16).SelectMany(y => Enumerable.Range(0, b.Width / 16).Select(x => b.GetPixel(x * 16, y * 16).Name)));
            };
            Assert.Equal(one.Concat(four).Select(samples), pages(moved, "1 x 1").Concat(pages(moved, "2 x 2")).Select(samples));
        }

        // the box around the cards: coloured pixels, or the light grey of the preview's boxes (pages and shadows are grey)
        static Rectangle Cards(Bitmap b)
        {
            int left = b.Width, top = b.Height, right = -1, bottom = -1;
            for (int y = 0; y < b.Height; y += 2)
                for (int x = 0; x < b.Width; x += 2)
                {
                    Color c = b.GetPixel(x, y);
                    if (c.R == c.G && c.G == c.B && c.R != 223) continue;
                    left = Math.Min(left, x); top = Math.Min(top, y); right = Math.Max(right, x); bottom = Math.Max(bottom, y);
                }
            return Rectangle.FromLTRB(left, top, right, bottom);
        }

        static bool Has(string png, Color c)
        {
            using (var b = new Bitmap(png))
                for (int y = 0; y < b.Height; y += 7)
                    for (int x = 0; x < b.Width; x += 7)
                        if (Same(b.GetPixel(x, y), c)) return true;
            return false;
        }
    }
}
