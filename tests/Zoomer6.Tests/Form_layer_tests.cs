using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AL4;
using AL4_project;
using Xunit;

namespace Zoomer6.Tests
{
    // The native form layer (C_AL4_form): a form of the program with layout columns and standard controls, its popup
    // menu, and the events that reach the form's handlers.
    public class Form_layer_tests : IDisposable
    {
        // The handlers of the test form: they note "sender or menu alias:event kind;" of what reached them.
        class Recorder : Methods_C_Form
        {
            public string Events = "";
            public Recorder(C_Form f) : base(f) { }
            void Note(string detail = "") { Events += THIS.Do.M_sender_alias() + ":" + THIS.F_Current_event + detail + ";"; }
            public override void M_click() { Note(); }
            public override void M_value_change() { Note(); }
            public override void M_timer() { Note(); }
            public override void M_menu_item() { Note(); }
            public override byte M_key_down()
            {
                var k = (C_Form.St_key_info)THIS.F_Key.Obj;
                Note(":" + k.f_Special + (k.f_Shift ? ",shift" : "") + (k.f_Ctrl ? ",ctrl" : ""));
                return 1;
            }
        }

        const string Long_caption = "Cancel the search";
        Ref_obj screen, form, ok, cancel, label, edit, timer;
        Recorder rec;

        public Form_layer_tests()
        {
            Program_start.Init();
            screen = C_Screen.NoneObj_C_Screen.hard_link;
            form = C_Form.NoneObj_C_Form.hard_link;
            ok = cancel = C_Button.NoneObj_C_Button.hard_link;
            label = C_Label.NoneObj_C_Label.hard_link;
            edit = C_Edit.NoneObj_C_Edit.hard_link;
            timer = C_Timer.NoneObj_C_Timer.hard_link;
            AL4_object.Object_assign_hard(ref screen, C_Screen.New().Obj);
            ((C_Screen)screen.Obj).Do.CONSTRUCT();
            AL4_object.Object_assign_hard(ref form, C_Form.New().Obj);
            AL4_object.Object_assign_weak(ref ((C_Form)form.Obj.write).F_Screen_, screen.Obj);
            rec = new Recorder((C_Form)form.Obj);
            ((C_Form)form.Obj).DO = rec;
            rec.CONSTRUCT();
            rec.M_new_column("BUTTONS", 4 /* BOTTOM */, C_Form.St_sizes_col.New());
            AL4_object.Object_assign_hard(ref ok, C_Button.M_New_button(form, "OK", "OK").Obj);
            AL4_object.Object_assign_hard(ref cancel, C_Button.M_New_button(form, "CANCEL", Long_caption).Obj);
            rec.M_new_column("MAIN", 0 /* CENTER */, C_Form.St_sizes_col.New());
            AL4_object.Object_assign_hard(ref label, C_Label.M_New_label(form, "Name:").Obj);
            AL4_object.Object_assign_hard(ref edit, C_Edit.M_New_text_edit(form, "NAME", "").Obj);
            AL4_object.Object_assign_hard(ref timer, C_Timer.M_New_inactive_timer(form, "TICK", 20).Obj);
            rec.M_Set_size(400, 300, 2 /* SIZE_AS_IS */);
            rec.M_Show();
            Application.DoEvents();
        }

        public void Dispose()
        {
            rec.M_Close();
            foreach (Ref_obj r in new[] { ok, cancel, label, edit, timer, form, screen }) r.Ref_dec_hard();
        }

        static Control Native(Ref_obj control) { return (Control)AL4Form.All_descriptors[(int)((C_Control)control.Obj).F_Handle]; }
        C_AL4_form.Native_form Native_form { get { return (C_AL4_form.Native_form)AL4Form.All_descriptors[(int)((C_Form)form.Obj).F_Handle]; } }
        static int Text_width(Control c) { return TextRenderer.MeasureText(c.Text, c.Font).Width; }

        [Fact]
        public void Columns_show_their_controls_in_order_with_their_texts_and_sizes()
        {
            var nf = Native_form;
            C_AL4_form.Native_column bottom = nf.Columns[0], main = nf.Columns[1];
            Assert.Equal(nf.ClientSize.Height, bottom.Bottom);
            Assert.Equal(nf.ClientSize.Width, bottom.Width);
            Assert.Equal(0, main.Top);
            Assert.Equal(bottom.Top, main.Bottom);

            Assert.Same(bottom, Native(ok).Parent);
            Assert.Same(main, Native(edit).Parent);
            Assert.Equal(2, C_AL4_form.M_Column_children_count(bottom.H));
            Assert.Same(ok.Obj, C_AL4_form.M_Column_child(bottom.H, 0).Obj);
            Assert.Same(cancel.Obj, C_AL4_form.M_Column_child(bottom.H, 1).Obj);
            Assert.Same(timer.Obj, C_AL4_form.M_Column_child(main.H, 2).Obj);

            // texts, on screen and as the program reads them
            Assert.Equal("OK", Native(ok).Text);
            Assert.Equal(Long_caption, Native(cancel).Text);
            Assert.Equal("Name:", Native(label).Text);
            Assert.Equal(Long_caption, ((C_Button)cancel.Obj).Do.M_Get_text());

            // a button is as wide as its caption needs (set again, the same), the label as its text at least
            Assert.True(Native(cancel).Width >= Text_width(Native(cancel)));
            Assert.True(Native(cancel).Width > Native(ok).Width);
            int ok_width = Native(ok).Width;
            ((C_Button)ok.Obj).Do.M_Set_text("OK");
            Assert.Equal(ok_width, Native(ok).Width);
            Assert.True(Native(label).Width >= Text_width(Native(label)));

            // the buttons side by side in the bottom row; the label and its edit on one line, the edit to the right edge
            Assert.True(Native(cancel).Left >= Native(ok).Right);
            Assert.Equal(Native(ok).Top, Native(cancel).Top);
            Assert.Equal(Native(label).Top, Native(edit).Top);
            Assert.True(Native(edit).Left >= Native(label).Right);
            Assert.True(Native(edit).Right <= main.ClientSize.Width && Native(edit).Right > main.ClientSize.Width - 10);

            // positions and sizes as the program sees them: points, in the client area of the form
            Assert.Equal(AL4Form.Pixels(bottom.Top + Native(ok).Top), ((C_Button)ok.Obj).Do.M_Top(), 3);
            Assert.Equal(AL4Form.Pixels(Native(cancel).Width), ((C_Button)cancel.Obj).Do.M_Width(), 3);
            Assert.Equal(AL4Form.Pixels(Native(edit).Height), ((C_Edit)edit.Obj).Do.M_Height(), 3);
        }

        [Fact]
        public void Click_text_change_and_timer_reach_the_form_with_their_sender_and_event_kind()
        {
            ((Button)Native(ok)).PerformClick();
            Native(edit).Text = "Zoomer";
            Assert.Equal("OK:0;NAME:5;", rec.Events);
            Assert.Equal("Zoomer", ((C_Edit)edit.Obj).Do.M_Get_text());

            rec.Events = "";
            ((C_Timer)timer.Obj).Do.M_Set_active(true);
            var watch = Stopwatch.StartNew();
            while (rec.Events == "" && watch.ElapsedMilliseconds < 3000) Application.DoEvents();
            ((C_Timer)timer.Obj).Do.M_Set_active(false);
            Assert.StartsWith("TICK:18;", rec.Events);
        }

        [Fact]
        public void Popup_menu_text_builds_its_tree_and_the_chosen_item_gives_its_alias()
        {
            rec.M_popup_menu(
                C_Menu.M_Item("VIEW", "View") + C_Menu.M_Begin() +
                    C_Menu.M_Checked(C_Menu.M_Item("VIEW_COLL", "Collage"), true) +
                    C_Menu.M_Item("VIEW_THUM", "Thumbnails") +
                C_Menu.M_End() +
                C_Menu.M_Separator() +
                C_Menu.M_Hotkey(C_Menu.M_Item("EXIT", "Exit"), "Alt+X"));
            Application.DoEvents();
            var menu = Program_start.Menus().OfType<ContextMenuStrip>().Last(m => m.Visible);   // the popup just opened
            Assert.True(menu.Visible);
            Assert.Equal(3, menu.Items.Count);
            var view = (ToolStripMenuItem)menu.Items[0];
            Assert.Equal("View", view.Text);
            Assert.Equal(2, view.DropDownItems.Count);
            var collage = (ToolStripMenuItem)view.DropDownItems[0];
            var thumbnails = (ToolStripMenuItem)view.DropDownItems[1];
            Assert.Equal("Collage", collage.Text);
            Assert.True(collage.Checked);
            Assert.Equal("Thumbnails", thumbnails.Text);
            Assert.False(thumbnails.Checked);
            Assert.IsType<ToolStripSeparator>(menu.Items[1]);
            var exit = (ToolStripMenuItem)menu.Items[2];
            Assert.Equal("Exit", exit.Text);
            Assert.Equal("Alt+X", exit.ShortcutKeyDisplayString);
            Assert.False(exit.HasDropDownItems);

            view.PerformClick();                    // an item holding a submenu chooses nothing
            view.ShowDropDown();
            Application.DoEvents();
            thumbnails.PerformClick();
            Application.DoEvents();
            Assert.Equal("VIEW_THUM:20;", rec.Events);
            Assert.Equal("", ((C_Form)form.Obj).F_menu_alias);
        }

        [Fact]
        public void Key_down_reaches_the_form_with_its_code_shift_state_and_focused_control()
        {
            rec.M_Set_active(edit);
            Application.DoEvents();
            // what Windows Forms does with a key for a form with KeyPreview: the form's KeyDown sees it first
            var key = new KeyEventArgs(Keys.Right | Keys.Shift);
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Native_form, new object[] { key });
            Assert.Equal("NAME:15:39,shift;", rec.Events);
            Assert.True(key.Handled && key.SuppressKeyPress);   // M_key_down took it: the edit does not get it
        }

        [Fact]
        public void Closing_the_form_hides_it_and_tells_the_program()
        {
            Assert.True(rec.M_Visible());
            rec.M_Close();
            Assert.False(rec.M_Visible());
            Assert.True(((C_Form)form.Obj).F_is_closed);
            Assert.Equal(1, ((C_Form)form.Obj).F_reason_closing);   // PROGRAM
        }
    }
}
