using System;
using System.Diagnostics;
using System.Windows.Forms;
using AL4;
using AL4_project;
using Xunit;

namespace Zoomer6.Tests
{
    // The native form layer (C_AL4_form): a form of the program with layout columns and standard controls, and the
    // events that reach the form's handlers.
    public class Form_layer_tests : IDisposable
    {
        // The handlers of the test form: they note what reached them.
        class Recorder : Methods_C_Form
        {
            public string Clicked = "", Changed = "", Timer = "";
            public Recorder(C_Form f) : base(f) { }
            public override void M_click() { Clicked += THIS.Do.M_sender_alias() + ";"; }
            public override void M_value_change() { Changed += THIS.Do.M_sender_alias() + ";"; }
            public override void M_timer() { Timer += THIS.Do.M_sender_alias() + ";"; }
        }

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
            AL4_object.Object_assign_hard(ref cancel, C_Button.M_New_button(form, "CANCEL", "Cancel").Obj);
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

        [Fact]
        public void Columns_share_the_client_area_and_hold_their_controls_in_order()
        {
            var nf = Native_form;
            C_AL4_form.Native_column bottom = nf.Columns[0], main = nf.Columns[1];
            Assert.Equal(nf.ClientSize.Height, bottom.Bottom);
            Assert.Equal(nf.ClientSize.Width, bottom.Width);
            Assert.Equal(0, main.Top);
            Assert.Equal(bottom.Top, main.Bottom);

            Assert.Same(bottom, Native(ok).Parent);
            Assert.Same(bottom, Native(cancel).Parent);
            Assert.Same(main, Native(edit).Parent);
            Assert.Equal(2, C_AL4_form.M_Column_children_count(bottom.H));
            Assert.Same(ok.Obj, C_AL4_form.M_Column_child(bottom.H, 0).Obj);
            Assert.Same(cancel.Obj, C_AL4_form.M_Column_child(bottom.H, 1).Obj);
            Assert.Same(timer.Obj, C_AL4_form.M_Column_child(main.H, 2).Obj);

            // the buttons side by side in the bottom row; the label and its edit on one line
            Assert.True(Native(cancel).Left >= Native(ok).Right);
            Assert.Equal(Native(ok).Top, Native(cancel).Top);
            Assert.Equal(Native(label).Top, Native(edit).Top);
            Assert.True(Native(edit).Left >= Native(label).Right);
            // positions as the program sees them: client area of the form
            Assert.Equal(AL4Form.Pixels(bottom.Top + Native(ok).Top), ((C_Button)ok.Obj).Do.M_Top(), 3);
        }

        [Fact]
        public void Click_text_change_and_timer_reach_the_form_with_their_sender()
        {
            ((Button)Native(ok)).PerformClick();
            Assert.Equal("OK;", rec.Clicked);

            Native(edit).Text = "Zoomer";
            Assert.Equal("NAME;", rec.Changed);
            Assert.Equal("Zoomer", ((C_Edit)edit.Obj).Do.M_Get_text());

            ((C_Timer)timer.Obj).Do.M_Set_active(true);
            var watch = Stopwatch.StartNew();
            while (rec.Timer == "" && watch.ElapsedMilliseconds < 3000) Application.DoEvents();
            ((C_Timer)timer.Obj).Do.M_Set_active(false);
            Assert.StartsWith("TICK;", rec.Timer);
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
