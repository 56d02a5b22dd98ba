// The native side of a C_Paintbox (AL4Form.Do_Create_paintbox): a drawing surface PBox with optional scroll bars.
// PBox paints through the AL4 objects: C_Paintbox.M_before_paint (makes F_buffer and its canvas F_Canvas), the form's
// M_paint with the paint box as sender, C_Paintbox.M_after_paint, then F_buffer is copied onto the screen. Mouse events
// and scrolling go to the paint box (M_mouse_*, M_scrolled) and then, as form events, to the form. Keys reach the form
// through the form layer. Scroll bar values are in AL4 points (divided by coeff_* when the content is too big for int).
using System;
using System.Drawing;
using System.Windows.Forms;
using AL4_project;

namespace AL4
{
   public class Scrolled_paintbox : Control
      {
      public PictureBox PBox;
      public HScrollBar HBar;
      public VScrollBar VBar;
      public double coeff_horz = 1, coeff_vert = 1;
      public int suspend_count;
      public bool is_painting_now;
      public double Content_w, Content_h, Line_h;
      public Ref_obj Paintbox;         // the C_Paintbox
      readonly bool calls_paint;
      Bitmap screen_copy;
      Rectangle caret;                 // in PBox pixels; empty = no caret
      bool caret_on, caret_blink;
      readonly Timer caret_timer = new Timer();
      static int blink_ms = 530;

      class Surface : PictureBox
         {
         public Surface( bool focusable) { SetStyle(ControlStyles.Selectable, focusable); TabStop = focusable; }
         protected override bool IsInputKey( Keys k) { return true; }   // arrows and tab are keys of the paint box
         }

      public Scrolled_paintbox( Ref_obj paintbox, bool vert, bool hor, bool focusable, bool calls_paint)
         {
         Paintbox = paintbox;
         this.calls_paint = calls_paint;
         PBox = new Surface(focusable) { Dock = DockStyle.Fill };
         Controls.Add(PBox);
         if (vert) { VBar = new VScrollBar { Dock = DockStyle.Right, Enabled = false }; VBar.Scroll += (s, e) => call_form_scrolled(); Controls.Add(VBar); }
         if (hor) { HBar = new HScrollBar { Dock = DockStyle.Bottom, Enabled = false }; HBar.Scroll += (s, e) => call_form_scrolled(); Controls.Add(HBar); }
         PBox.Paint += On_paint;
         PBox.Resize += (s, e) => { Adjust_bars(); if (Box.F_Handle != 0) Box.Do.M_resized(); };
         PBox.MouseMove += (s, e) => Fire(10, () => Box.Do.M_mouse_move(), () => Form.Do.M_mouse_move());
         PBox.MouseDown += (s, e) => { if (PBox.TabStop) PBox.Focus(); Fire(11, () => Box.Do.M_mouse_down(), () => Form.Do.M_mouse_down()); };
         PBox.MouseUp += (s, e) => Fire(12, () => Box.Do.M_mouse_up(), () => Form.Do.M_mouse_up());
         PBox.MouseDoubleClick += (s, e) => Fire(13, () => Box.Do.M_mouse_double_click(), () => Form.Do.M_mouse_double_click());
         // a click (before the mouse-up) reaches the form as from a button: a paint turtle button has its sub-button
         // pressed then (the +/- of the print dialog's rows and columns)
         PBox.Click += (s, e) => Fire(0, () => { }, () => Form.Do.M_click());
         PBox.MouseWheel += (s, e) =>
            {
            bool done = false;
            ((C_Form)Form.write).F_r_vertical_wheel = e.Delta;   // what Form.M_vertical_wheel answers meanwhile
            try { Fire(14, () => Box.Do.M_mouse_wheel(), () => done = Form.Do.M_mouse_wheel()); }
            finally { ((C_Form)Form.write).F_r_vertical_wheel = 0; }
            if (done && e is HandledMouseEventArgs) ((HandledMouseEventArgs)e).Handled = true;
            };
         caret_timer.Tick += (s, e) => { caret_on = !caret_on; caret_blink = true; PBox.Invalidate(caret); };
         }

      protected override void Dispose( bool disposing)
         {
         if (disposing) { caret_timer.Dispose(); if (screen_copy != null) screen_copy.Dispose(); }
         base.Dispose(disposing);
         }

      C_Paintbox Box { get { return (C_Paintbox)Paintbox.Obj; } }
      C_Form Form { get { return (C_Form)Box.F_Form_.Obj; } }

      // An event of the paint box: its own handler, then the form's with the paint box as sender. While the form is
      // busy with another event, M_operation_started queues this one and the form runs it when that event ends.
      void Fire( byte kind, Action box_handler, Action form_handler)
         {
         box_handler();
         C_Form f = Form;
         long level = f.F_level_event;
         f.Do.M_operation_started(kind, Paintbox);
         if (f.F_level_event == level) return;
         try { form_handler(); }
         finally { f.Do.M_operation_ended(kind); }
         }

      void On_paint( object sender, PaintEventArgs e)
         {
         if (!caret_blink || !caret.Contains(e.ClipRectangle))   // a blink repaints only the caret
            {
            is_painting_now = true;
            try
               {
               Box.Do.M_before_paint();
               if (calls_paint)
                  {
                  C_Form f = Form;
                  Ref_obj was = C_Control.NoneObj_C_Control.hard_link;
                  AL4_object.Object_assign_hard(ref was, f.F_sender_.Obj);
                  AL4_object.Object_assign_weak(ref ((C_Form)f.write).F_sender_, Paintbox.Obj);
                  try { f.Do.M_paint(); }
                  finally { AL4_object.Object_assign_weak(ref ((C_Form)f.write).F_sender_, was.Obj); was.Ref_dec_hard(); }
                  }
               Box.Do.M_after_paint();
               }
            finally { is_painting_now = false; }
            }
         caret_blink = false;
         long h = ((C_Bitmap)Box.F_buffer.Obj).F_Handle;
         BitmapEx b = h > 0 && h < AL4Form.All_bitmaps.Count ? AL4Form.All_bitmaps[(int)h] : null;
         if (b != null) e.Graphics.DrawImageUnscaled(Drawable(b.Bmp, e.ClipRectangle), 0, 0);
         if (caret_on && !caret.IsEmpty) e.Graphics.FillRectangle(Brushes.Black, caret);
         }

      // libgdiplus draws no 24 bpp image onto an X11 window: such a buffer goes through a 32 bpp copy
      Bitmap Drawable( Bitmap b, Rectangle part)
         {
         if (b.PixelFormat != System.Drawing.Imaging.PixelFormat.Format24bppRgb) return b;
         if (screen_copy == null || screen_copy.Size != b.Size)
            {
            if (screen_copy != null) screen_copy.Dispose();
            screen_copy = new Bitmap(b.Width, b.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            }
         using (Graphics g = Graphics.FromImage(screen_copy)) { g.SetClip(part); g.DrawImageUnscaled(b, 0, 0); }
         return screen_copy;
         }

      // scroll ranges from the content size (AL4 points) and the visible size
      public void Adjust_bars()
         {
         if (suspend_count > 0) return;
         Set_bar(VBar, Content_h, AL4Form.Pixels(PBox.Height), ref coeff_vert);
         Set_bar(HBar, Content_w, AL4Form.Pixels(PBox.Width), ref coeff_horz);
         }
      void Set_bar( ScrollBar bar, double content, double visible, ref double coeff)
         {
         if (bar == null) return;
         coeff = Math.Max(1, content / 1e9);
         int was = bar.Value;
         if (content <= visible) { bar.Value = 0; bar.Enabled = false; }
         else
            {
            bar.Minimum = 0;
            bar.Maximum = (int)(content / coeff);
            bar.LargeChange = Math.Max(1, (int)(visible / coeff));
            bar.SmallChange = Math.Max(1, (int)((Line_h > 0 ? Line_h : visible / 10) / coeff));
            bar.Value = Math.Min(bar.Value, bar.Maximum - bar.LargeChange + 1);
            bar.Enabled = true;
            }
         if (bar.Value != was) call_form_scrolled();
         }

      public void call_form_scrolled()
         {
         Fire(25, () => Box.Do.M_scrolled(), () => Form.Do.M_scrolled());
         }

      // the text caret (Windows' CreateCaret/SetCaretPos/ShowCaret), drawn by the paint box
      public static void Do_Set_caret_blink_time( int ms) { blink_ms = ms; }
      public static void Do_provide_window_caret( int h, int x, int y, int w, int hgt)
         {
         Scrolled_paintbox p = (Scrolled_paintbox)AL4Form.All_descriptors[h];
         p.PBox.Invalidate(p.caret);
         p.caret = new Rectangle(x, y, Math.Max(1, w), hgt);
         p.caret_on = true;
         p.caret_timer.Interval = Math.Max(1, blink_ms);
         p.caret_timer.Start();
         p.PBox.Invalidate(p.caret);
         }
      public static void Do_destroy_window_caret( int h)
         {
         Scrolled_paintbox p = (Scrolled_paintbox)AL4Form.All_descriptors[h];
         p.caret_timer.Stop();
         p.PBox.Invalidate(p.caret);
         p.caret = Rectangle.Empty;
         }
      }
}
