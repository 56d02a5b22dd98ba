using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using AL4;

// Native form layer of the AL4 GUI (forms, layout columns, standard controls, popup menus, the message loop),
// written on System.Windows.Forms. Handles are indexes into AL4.AL4Form.All_descriptors (shared with the
// paint boxes, fonts and dialogs of AL4Form); lengths are AL4 points (AL4Form.Screen_ppp device pixels each),
// colours AL4 longs 0xAABBGGRR (as AL4Form and C_AL4_drawing.M_Get_system_color).
namespace AL4_project {
public class C_AL4_form : AL4.AL4_object {
  public new static int First_localize_item_C_AL4_form = 0;
  public static C_AL4_form NoneObj_C_AL4_form;
  public static C_AL4_form DummyObj_C_AL4_form;

  public static AL4.FixAStr DATA = new AL4.FixAStr(new string[] {""});
  public override int RTTI_object_type() {
    return 24;
  }
  public override int RTTI_object_field_count() {
    return 1;
  }
  public override string RTTI_object_field_name(int index) {
    switch (index) {
      case 0: return "DATA";
      default: return "";
    };
  }
  public override int RTTI_object_info_field(int index, int What) {
    switch (index) {
      case 0:
        switch (What) {
          case 0: return 5;
          case 1: return 1;
          case 2: return 1;
          case 3: return 1;
          case 4: return DATA.Count;
        };
        break;
    };
    return 0;
  }
  public override string RTTI_object_get_string(int index, int Index_in_array) {
    return "";
  }
  public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
    return false;
  }
  public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) {
    return false;
  }
  public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
    return false;
  }
  public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
    return false;
  }
  public C_AL4_form Write {
    get {
      return (C_AL4_form) write;
    }
    set {
      write = value;
    }
  }
  public new static AL4.Ref_obj New() {
    C_AL4_form ret_val = new C_AL4_form();
    ret_val.hard_link = new AL4.Ref_obj(ret_val, 0);
    ret_val.weak_link = new AL4.Ref_obj(ret_val, 1);
    ret_val.Write = ret_val;
    ret_val.Do.This_obj = ret_val.weak_link.Obj;
    Do_init_fields_simple(ret_val);
    Do_init_fields_not_simple(ret_val);
    return ret_val.hard_link;
  }
  public new static void Do_init_fields_simple(C_AL4_form Result) {
  }
  public new static void Do_init_fields_not_simple(C_AL4_form Result) {
  }
  public new static AL4.Ref_obj New_nofields() {
    C_AL4_form ret_val = new C_AL4_form();
    ret_val.hard_link = new AL4.Ref_obj(ret_val, 2);
    ret_val.weak_link = new AL4.Ref_obj(ret_val, 1);
    ret_val.Write = ret_val;
    ret_val.Do.This_obj = ret_val.weak_link.Obj;
    return ret_val.hard_link;
  }
  public new static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
    AL4.Ref_obj ret_val = New();
    ret_val.Obj.Owned_by(owner);
    return ret_val;
  }
  public new static void init_class_C_AL4_form() {
    NoneObj_C_AL4_form = (C_AL4_form) New_nofields().Obj;
    NoneObj_C_AL4_form.hard_link.Count = -1;
    NoneObj_C_AL4_form.Is_NONE_object = true;
    DummyObj_C_AL4_form = (C_AL4_form) New_nofields().Obj;
    NoneObj_C_AL4_form.write = DummyObj_C_AL4_form;
    NoneObj_C_AL4_form.DO = new Noneclass_C_AL4_form(NoneObj_C_AL4_form);
    DummyObj_C_AL4_form.DO = new Noneclass_C_AL4_form(DummyObj_C_AL4_form);
  }
  public override AL4.AL4_object NONE_base_obj() {
    return null;
  }
  public override AL4.Ref_obj NONE_obj_instance() {
    return NoneObj_C_AL4_form.hard_link;
  }
  public Methods_C_AL4_form Do {
    get {
      return (Methods_C_AL4_form) DO;
    }
  }
  public C_AL4_form() {
    DO = new Methods_C_AL4_form(this);
  }

  //============================================================================================================
  // Native objects
  //============================================================================================================

  // A form of the program. Obj is the weak link of its C_Form.
  public class Native_form : Form {
    public long H;
    public Ref_obj Obj;
    public List<Native_column> Columns = new List<Native_column>();
    public List<Native_timer> Timers = new List<Native_timer>();
    public Native_column Current;
    public bool Destroying, Closed_state, Hidden_by_program, By_program, No_activate, Tool, No_frame, No_borders;
    public byte Mobile;
    public double Popup_x = -1, Popup_y = -1;
    public bool Popup_set;
    public Native_form() {
      StartPosition = FormStartPosition.Manual;
      AutoScaleMode = AutoScaleMode.None;
      KeyPreview = true;
    }
    protected override bool ShowWithoutActivation {
      get { return No_activate; }
    }
    // The arrows reach the key handlers when the form itself has the focus.
    protected override bool IsInputKey(Keys keyData) {
      switch (keyData & Keys.KeyCode) {
        case Keys.Left: case Keys.Right: case Keys.Up: case Keys.Down: return true;
      }
      return base.IsInputKey(keyData);
    }
    // A control put on the form by someone else (the paint boxes of AL4Form) goes to the current column.
    protected override void OnControlAdded(ControlEventArgs e) {
      base.OnControlAdded(e);
      if (!(e.Control is Native_column) && Current != null && !Current.IsDisposed) {
        Current.Controls.Add(e.Control);
      }
    }
    protected override void WndProc(ref Message m) {
      if (m.Msg == 0x020E) {
        Wheel_h = (short) ((m.WParam.ToInt64() >> 16) & 0xFFFF);
        Wheel_v = 0;
        Fire(this, 14, null, f => f.Do.M_mouse_wheel());
        Wheel_h = 0;
        m.Result = (IntPtr) 1;
        return;
      }
      base.WndProc(ref m);
    }
  }

  // A layout column: a panel on the form whose controls C_Form.M_Do_adjust_controls places.
  public class Native_column : Panel {
    public long H;
    public Native_form Owner_form;
    public byte Layout, Ctl_layout;
    public long Nested;
    public double Label_w;
    public bool Hidden, Margins = true, No_scroll, Arrange = true;
    public string Alias = "";
    public List<Control> Children = new List<Control>();
    protected override void OnControlAdded(ControlEventArgs e) {
      base.OnControlAdded(e);
      if (!Children.Contains(e.Control)) {
        Children.Add(e.Control);
      };
    }
    protected override void OnControlRemoved(ControlEventArgs e) {
      base.OnControlRemoved(e);
      Children.Remove(e.Control);
    }
  }

  // The native side of a C_Timer (a control without a window, kept in its column's list of children).
  public class Native_timer : Control {
    public Timer T = new Timer();
    protected override void Dispose(bool disposing) {
      if (disposing) {
        T.Dispose();
      };
      base.Dispose(disposing);
    }
  }

  // A progress bar that keeps the real (not integer) value and maximum.
  public class Native_progress : ProgressBar {
    public double Val, Max = 100;
    public void Apply() {
      double m = Max <= 0 ? 1 : Max;
      Maximum = 10000;
      Value = (int) Math.Round(Math.Max(0, Math.Min(1, Val / m)) * 10000);
    }
  }

  // What is known about each control created here (or met in a column): its AL4 object (weak link) and handle.
  public class Native_info {
    public Ref_obj Obj;
    public long H;
    public bool Autosize;
  }
  public static Dictionary<Control, Native_info> Info = new Dictionary<Control, Native_info>();

  //============================================================================================================
  // Handles, units, colours
  //============================================================================================================

  static long Register(Control X_C) {
    return AL4.AL4Form.Add_descriptor(X_C);
  }
  static void Unregister(long X_H) {
    AL4.AL4Form.Free_descriptor((int) X_H);
  }
  static object Desc(long X_H) {
    var d = AL4.AL4Form.All_descriptors;
    if (X_H <= 0 || X_H >= d.Count) {
      return null;
    };
    return d[(int) X_H];
  }
  static Native_form Frm(long X_H) {
    return Desc(X_H) as Native_form;
  }
  static Native_column Col(long X_H) {
    return Desc(X_H) as Native_column;
  }
  static Control Ctl(long X_H) {
    return Desc(X_H) as Control;
  }
  static Control Ctl(Ref_obj X_C) {
    if (AL4.AL4_system.Is_none(X_C)) {
      return null;
    };
    return Ctl(((C_Control) X_C.Obj).F_Handle);
  }
  static Native_form Form_of(Ref_obj X_C) {
    if (AL4.AL4_system.Is_none(X_C)) {
      return null;
    };
    Ref_obj f = ((C_Control) X_C.Obj).F_Form_;
    if (AL4.AL4_system.Is_none(f)) {
      return null;
    };
    return Frm(((C_Form) f.Obj).F_Handle);
  }
  static int Px(double X_Points) {
    return (int) Math.Round(AL4.AL4Form.Points_float(X_Points));
  }
  static double Pt(int X_Pixels) {
    return AL4.AL4Form.Pixels(X_Pixels);
  }
  // Controls and forms are opaque: the alpha byte is not used.
  static Color Colour(long X_C) {
    return Color.FromArgb(255, (int) (X_C & 255), (int) (X_C >> 8 & 255), (int) (X_C >> 16 & 255));
  }
  static Ref_obj Rect_ref(double X_X, double X_Y, double X_W, double X_H) {
    Ref_obj Result = C_Geometry.St_rect.New();
    AL4.AL4_object.Object_assign_hard(ref Result, C_Geometry.St_rect.New().Obj);
    AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) Result.Obj.write).f_Loc, C_Geometry.M_Pt(X_X, X_Y).Obj);
    ((C_Geometry.St_rect) Result.Obj).f_Loc.Ref_dec_hard();
    ((C_Geometry.St_rect) Result.Obj.write).f_Width = X_W;
    ((C_Geometry.St_rect) Result.Obj.write).f_Height = X_H;
    return Result;
  }
  static Ref_obj Rect_ref(RectangleF X_R) {
    return Rect_ref(X_R.X, X_R.Y, X_R.Width, X_R.Height);
  }
  // Result of a function returning an object: a hard reference the caller takes over.
  static Ref_obj Obj_ref(Ref_obj X_Source, Ref_obj X_None) {
    Ref_obj Result = X_None;
    AL4.AL4_object.Object_assign_hard(ref Result, (X_Source == null ? X_None : X_Source).Obj);
    return Result;
  }

  // The AL4 object of a native control (or of the nearest control holding it): known for the controls created
  // here; a paint box of AL4Form (Scrolled_paintbox) knows its C_Paintbox.
  public static Ref_obj Owner_of(Control X_C) {
    for (Control x = X_C; x != null && !(x is Native_form); x = x.Parent) {
      Native_info i;
      if (Info.TryGetValue(x, out i)) {
        return i.Obj;
      };
      AL4.Scrolled_paintbox sp = x as AL4.Scrolled_paintbox;
      if (sp != null && !AL4.AL4_system.Is_none(sp.Paintbox)) {
        return sp.Paintbox.Obj.weak_link;
      };
    };
    return null;
  }

  //============================================================================================================
  // Input state (kept from all the messages of the application, whoever handles them)
  //============================================================================================================

  static bool Filter_installed;
  static bool[] Keys_down = new bool[256];
  static long Last_key_lparam;
  static IntPtr Mouse_hwnd = IntPtr.Zero;
  static Point Mouse_pt;
  static byte Mouse_button;
  static double Wheel_v, Wheel_h;
  static IntPtr Wheel_hwnd = IntPtr.Zero;
  static long Wheel_seq, Wheel_done;
  static double Last_activity = DateTime.Now.ToOADate() * 24.0 * 3.6e6;

  class Input_filter : IMessageFilter {
    public bool PreFilterMessage(ref Message m) {
      int msg = m.Msg;
      long wp = m.WParam.ToInt64();
      long lp = m.LParam.ToInt64();
      if (msg >= 0x200 && msg <= 0x20E) {
        Last_activity = DateTime.Now.ToOADate() * 24.0 * 3.6e6;
        if (msg == 0x20A) {
          Wheel_v = (short) ((wp >> 16) & 0xFFFF);
          Wheel_h = 0;
          Wheel_hwnd = m.HWnd;
          Wheel_seq++;
          return false;
        };
        if (msg == 0x20E) {
          return false;
        };
        Mouse_hwnd = m.HWnd;
        Mouse_pt = new Point((short) (lp & 0xFFFF), (short) ((lp >> 16) & 0xFFFF));
        switch (msg) {
          case 0x200:
            Mouse_button = (wp & 1) != 0 ? (byte) 1 : (wp & 2) != 0 ? (byte) 2 : (wp & 0x10) != 0 ? (byte) 3 :
              (wp & 0x20) != 0 ? (byte) 4 : (wp & 0x40) != 0 ? (byte) 5 : (byte) 0;
            break;
          case 0x201: case 0x202: case 0x203: Mouse_button = 1; break;
          case 0x204: case 0x205: case 0x206: Mouse_button = 2; break;
          case 0x207: case 0x208: case 0x209: Mouse_button = 3; break;
          case 0x20B: case 0x20C: case 0x20D: Mouse_button = ((wp >> 16) & 0xFFFF) == 2 ? (byte) 5 : (byte) 4; break;
        };
      } else if (msg == 0x100 || msg == 0x104) {
        Keys_down[wp & 255] = true;
        Last_key_lparam = lp;
        Last_activity = DateTime.Now.ToOADate() * 24.0 * 3.6e6;
      } else if (msg == 0x101 || msg == 0x105) {
        Keys_down[wp & 255] = false;
        Last_key_lparam = lp;
      };
      return false;
    }
  }
  static void Install_filter() {
    if (Filter_installed) {
      return;
    };
    Filter_installed = true;
    Application.AddMessageFilter(new Input_filter());
  }

  //============================================================================================================
  // Events: every event goes through C_Form.M_operation_started / M_operation_ended, which queue it when the
  // form is busy with another event; the handler runs only when the event was not queued.
  //============================================================================================================

  static bool Usable_obj(Native_form X_F) {
    return X_F != null && X_F.Obj != null && X_F.Obj.Obj != null && !X_F.Obj.Obj.Is_NONE_object;
  }
  static bool Usable(Native_form X_F) {
    return Usable_obj(X_F) && !X_F.Destroying && ((C_Form) X_F.Obj.Obj).F_Handle != 0 && !((C_Form) X_F.Obj.Obj).F_in_construct;
  }
  public static bool Fire(Native_form X_F, byte X_Kind, Ref_obj X_Sender, Action<C_Form> X_Handler) {
    if (!Usable(X_F)) {
      return false;
    };
    C_Form f = (C_Form) X_F.Obj.Obj;
    Ref_obj s = AL4.AL4_system.Is_none(X_Sender) ? C_Control.NoneObj_C_Control.hard_link : X_Sender;
    long level = f.F_level_event;
    f.Do.M_operation_started(X_Kind, s);
    if (((C_Form) X_F.Obj.Obj).F_level_event <= level) {
      return false;
    };
    try {
      X_Handler((C_Form) X_F.Obj.Obj);
    } finally {
      if (Usable_obj(X_F)) {
        ((C_Form) X_F.Obj.Obj).Do.M_operation_ended(X_Kind);
      };
    };
    return true;
  }
  static void Fire_value_change(Native_form X_F, Ref_obj X_C) {
    Fire(X_F, 5, X_C, f => f.Do.M_Notify_value_change(X_C));
  }
  static void Fire_selection_change(Native_form X_F, Ref_obj X_C) {
    if (!Usable(X_F)) {
      return;
    };
    Ref_obj fr = X_F.Obj;
    if (!Fire(X_F, 6, X_C, f => C_Form.M_Notify_sel_change(fr))) {
      ((C_Form) fr.Obj.write).F_count_sel_change = ((C_Form) fr.Obj).F_count_sel_change + 1;
    };
  }
  static void Fire_mouse(Native_form X_F, byte X_Kind, Ref_obj X_Sender) {
    Fire(X_F, X_Kind, X_Sender, f => {
      switch (X_Kind) {
        case 10: f.Do.M_mouse_move(); break;
        case 11: f.Do.M_mouse_down(); break;
        case 12: f.Do.M_mouse_up(); break;
        case 13: f.Do.M_mouse_double_click(); break;
      };
    });
  }
  static string Key_char(Keys X_K) {
    int k = (int) X_K;
    if (k >= 65 && k <= 90 || k >= 48 && k <= 57) {
      return ((char) k).ToString();
    };
    if (k >= 96 && k <= 105) {
      return ((char) (k - 48)).ToString();
    };
    switch (k) {
      case 8: return "\b";
      case 9: return "\t";
      case 13: return "\r";
      case 27: return "\u001b";
      case 32: return " ";
      case 106: return "*";
      case 107: return "+";
      case 109: return "-";
      case 110: return ".";
      case 111: return "/";
      case 186: return ";";
      case 187: return "=";
      case 188: return ",";
      case 189: return "-";
      case 190: return ".";
      case 191: return "/";
      case 192: return "`";
      case 219: return "[";
      case 220: return "\\";
      case 221: return "]";
      case 222: return "'";
    };
    return "";
  }
  // Key down (15), up (16) and press (17): fills the form's F_Key and calls its handler; true = key consumed.
  public static bool Key_event(Native_form X_F, Ref_obj X_Sender, byte X_Kind, Keys X_Key, char X_Char) {
    if (!Usable(X_F)) {
      return false;
    };
    C_Form.St_key_info k = (C_Form.St_key_info) ((C_Form) X_F.Obj.Obj).F_Key.Obj.write;
    Keys mods = X_Kind == 17 ? Control.ModifierKeys : X_Key & Keys.Modifiers;
    k.f_Special = X_Kind == 17 ? 0 : (long) (X_Key & Keys.KeyCode);
    k.f_Char = X_Kind == 17 ? X_Char.ToString() : Key_char(X_Key & Keys.KeyCode);
    k.f_Shift = (mods & Keys.Shift) != 0;
    k.f_Ctrl = (mods & Keys.Control) != 0;
    k.f_Alt = (mods & Keys.Alt) != 0;
    k.f_Win = Keys_down[91] || Keys_down[92];
    k.f_Caps = Control.IsKeyLocked(Keys.CapsLock);
    k.f_Right = (Last_key_lparam & 0x1000000) != 0;
    k.f_Ignore = false;
    byte r = 0;
    Fire(X_F, X_Kind, X_Sender, f => {
      r = X_Kind == 15 ? f.Do.M_key_down() : X_Kind == 16 ? f.Do.M_key_up() : f.Do.M_key_press();
    });
    if (Usable_obj(X_F) && ((C_Form.St_key_info) ((C_Form) X_F.Obj.Obj).F_Key.Obj).f_Ignore) {
      r = 1;
    };
    return r != 0;
  }
  // The form sees every key first (KeyPreview); the sender is the control that has the focus (also a paint box).
  static void Hook_keys(Native_form X_F) {
    X_F.KeyDown += (s, e) => {
      if (Key_event(X_F, Focused_of(X_F), 15, e.KeyData, '\0') || Dialog_key(X_F, e.KeyData)) {
        e.Handled = true;
        e.SuppressKeyPress = true;
      };
    };
    X_F.KeyUp += (s, e) => {
      if (Key_event(X_F, Focused_of(X_F), 16, e.KeyData, '\0')) {
        e.Handled = true;
      };
    };
    X_F.KeyPress += (s, e) => {
      if (Key_event(X_F, Focused_of(X_F), 17, Keys.None, e.KeyChar)) {
        e.Handled = true;
      };
    };
  }
  // Enter, Escape and Tab of a dialog. The message loop handles them before the key reaches the form; the loop
  // of a modal dialog (M_Process_all_form_messages) does not on Mono, so they come here.
  static bool Dialog_key(Native_form X_F, Keys X_Key) {
    if (X_F.IsDisposed || !X_F.Visible) {
      return false;
    };
    Control a = X_F.ActiveControl;
    for (Control x = a; x != null; x = x.Parent) {
      if (x is AL4.Scrolled_paintbox) {
        return false;
      };
    };
    if (a is ComboBox && ((ComboBox) a).DroppedDown) {
      return false;
    };
    switch (X_Key) {
      case Keys.Return:
        TextBox tb = a as TextBox;
        if (tb != null && tb.Multiline && tb.AcceptsReturn) {
          return false;
        };
        IButtonControl b = a as Button ?? X_F.AcceptButton;
        if (b == null) {
          return false;
        };
        b.PerformClick();
        return true;
      case Keys.Escape:
        if (X_F.CancelButton == null) {
          return false;
        };
        X_F.CancelButton.PerformClick();
        return true;
      case Keys.Tab:
      case Keys.Tab | Keys.Shift:
        return X_F.SelectNextControl(a, X_Key == Keys.Tab, true, true, true);
    };
    return false;
  }
  static Ref_obj Focused_of(Native_form X_F) {
    return X_F.ActiveControl == null ? null : Owner_of(X_F.ActiveControl);
  }
  // The mouse wheel of the form and of its controls, once for each turn however far it comes up through the
  // parents; the drawing surface of a paint box fires its own wheel event (Scrolled_paintbox).
  static void Wheel_event(Native_form X_F, Ref_obj X_Sender, MouseEventArgs X_E) {
    if (Wheel_seq != 0 && Wheel_done == Wheel_seq) {
      return;
    };
    Wheel_done = Wheel_seq;
    Control target = Control.FromHandle(Wheel_hwnd);
    AL4.Scrolled_paintbox sp = target == null ? null : target.Parent as AL4.Scrolled_paintbox;
    if (sp != null && sp.PBox == target) {
      return;
    };
    if (Wheel_hwnd == IntPtr.Zero) {
      Wheel_v = X_E.Delta;
    };
    Ref_obj sender = (target == null ? null : Owner_of(target)) ?? X_Sender;
    bool done = false;
    Fire(X_F, 14, sender, f => done = f.Do.M_mouse_wheel());
    if (done && X_E is HandledMouseEventArgs) {
      ((HandledMouseEventArgs) X_E).Handled = true;
    };
  }

  static void Hook_form(Native_form nf) {
    nf.VisibleChanged += (s, e) => {
      if (nf.Visible) {
        Fire(nf, 9, null, f => f.Do.M_shown());
      };
    };
    nf.Activated += (s, e) => Fire(nf, 3, null, f => f.Do.M_activated());
    nf.Deactivate += (s, e) => {
      if (Usable(nf)) {
        ((C_Form) nf.Obj.Obj).Do.M_deactivated();
      };
    };
    nf.Resize += (s, e) => {
      if (!Usable(nf)) {
        return;
      };
      M_Adjust_columns(nf.H);
      if (nf.Visible) {
        Fire(nf, 7, null, f => f.Do.M_resize());
      };
    };
    nf.LocationChanged += (s, e) => {
      if (nf.Visible) {
        Fire(nf, 8, null, f => f.Do.M_moved());
      };
    };
    nf.FormClosing += (s, e) => Closing(nf, e);
    Hook_mouse(nf, nf, () => null);
    Hook_keys(nf);
  }
  static void Hook_mouse(Native_form X_F, Control X_C, Func<Ref_obj> X_Sender) {
    X_C.MouseMove += (s, e) => Fire_mouse(X_F, 10, X_Sender());
    X_C.MouseDown += (s, e) => Fire_mouse(X_F, 11, X_Sender());
    X_C.MouseUp += (s, e) => Fire_mouse(X_F, 12, X_Sender());
    X_C.MouseDoubleClick += (s, e) => Fire_mouse(X_F, 13, X_Sender());
    X_C.MouseWheel += (s, e) => Wheel_event(X_F, X_Sender(), e);
  }

  // Closing by the user or by M_Form_close: M_closing may refuse (non-zero); a closed form is hidden (it may be
  // shown again) and stays until M_Destroy_form; closing the main form ends the message loop.
  static void Closing(Native_form nf, FormClosingEventArgs e) {
    if (nf.Destroying) {
      return;
    };
    e.Cancel = true;
    if (nf.Closed_state) {
      return;
    };
    if (Usable(nf)) {
      C_Form f = (C_Form) nf.Obj.Obj.write;
      f.F_reason_closing = nf.By_program ? (byte) 1 : e.CloseReason == CloseReason.WindowsShutDown ? (byte) 2 :
        e.CloseReason == CloseReason.UserClosing ? (byte) 0 : (byte) 1;
      byte answer = 0;
      Fire(nf, 1, null, x => answer = x.Do.M_closing());
      if (answer != 0 || ((C_Form) nf.Obj.Obj).F_Do_not_close) {
        return;
      };
    };
    nf.Closed_state = true;
    nf.Hidden_by_program = true;
    Hide_form(nf);
    Fire(nf, 2, null, x => x.Do.M_closed());
    Check_exit(nf);
  }

  //============================================================================================================
  // Screen and application loop
  //============================================================================================================

  static ApplicationContext Loop;
  static long Main_form_h;
  static bool Exceptions_hooked;
  static Font Default_font;
  static bool Autoscroll = true;

  static void Check_exit(Native_form X_F) {
    if (Loop == null) {
      return;
    };
    if (Main_form_h != 0 ? X_F.H == Main_form_h : !Any_form_shown()) {
      Loop.ExitThread();
    };
  }
  static bool Any_form_shown() {
    foreach (object o in AL4.AL4Form.All_descriptors) {
      Native_form f = o as Native_form;
      if (f != null && !f.Destroying && f.Visible) {
        return true;
      };
    };
    return false;
  }
  public static void M_Screen_created(Ref_obj X_S) {
    Methods_C_AL4_form.Screen_object_ref_ = X_S.Obj.weak_link;
    Application.EnableVisualStyles();
    Install_filter();
  }
  public static void M_Screen_destroyed(Ref_obj X_S) {
    if (Methods_C_AL4_form.Screen_object_ref_ != null && Methods_C_AL4_form.Screen_object_ref_.Obj == X_S.Obj) {
      Methods_C_AL4_form.Screen_object_ref_ = C_Screen.NoneObj_C_Screen.hard_link;
    };
  }
  public static Ref_obj M_Get_screen() {
    return Obj_ref(Methods_C_AL4_form.Screen_object_ref_, C_Screen.NoneObj_C_Screen.hard_link);
  }
  public static bool M_Is_mobile_screen() {
    return false;
  }
  public static void M_Set_main_form_handle(long X_F) {
    Main_form_h = X_F;
  }
  // Runs the message loop until the main form is closed (or, without a main form, until no form is shown).
  public static void M_Run_screen_forms(Ref_obj X_S) {
    Install_filter();
    if (!Exceptions_hooked) {
      Exceptions_hooked = true;
      Application.ThreadException += (s, e) => {
        Console.Error.WriteLine(e.Exception);
        AL4.AL4_system.Any_exception(e.Exception);
      };
    };
    Native_form main = Frm(Main_form_h);
    if (Main_form_h != 0 && (main == null || main.Closed_state) || Main_form_h == 0 && !Any_form_shown()) {
      return;
    };
    Methods_C_AL4_form.App_running = true;
    Loop = new ApplicationContext();
    try {
      Application.Run(Loop);
    } finally {
      Loop = null;
      Methods_C_AL4_form.App_running = false;
    };
  }
  public static void M_Process_all_form_messages(long X_F) {
    Application.DoEvents();
  }
  public static void M_Call_any_change(Ref_obj X_F) {
    if (AL4.AL4_system.Is_none(X_F)) {
      return;
    };
    ((C_Form) X_F.Obj).Do.M_Any_change();
  }
  public static void M_Set_default_forms_font(Ref_obj X_S, string X_Face, double X_Size) {
    Default_font = new Font(X_Face, (float) X_Size);
    if (!AL4.AL4_system.Is_none(X_S)) {
      ((C_Screen) X_S.Obj.write).F_Default_font_face = X_Face;
      ((C_Screen) X_S.Obj.write).F_Default_font_size = X_Size;
    };
    foreach (object o in AL4.AL4Form.All_descriptors) {
      Native_form f = o as Native_form;
      if (f != null && !f.IsDisposed) {
        f.Font = Default_font;
      };
    };
  }
  public static void M_Set_forms_autoscroll(bool X_Autoscroll) {
    Autoscroll = X_Autoscroll;
    foreach (object o in AL4.AL4Form.All_descriptors) {
      Native_column c = o as Native_column;
      if (c != null && !c.IsDisposed) {
        c.AutoScroll = Autoscroll && !c.No_scroll;
      };
    };
  }
  // Message boxes over the form X_F, which gets the keyboard back afterwards.
  public static void M_Show_message(long X_F, string X_Text) {
    Native_form f = Frm(X_F);
    if (f != null && f.Visible) {
      MessageBox.Show(f, X_Text, f.Text);
      M_Make_form_active(X_F);
    } else {
      MessageBox.Show(X_Text, f == null ? "" : f.Text);
    };
  }
  public static bool M_Message_box_yes_no(long X_F, string X_Text) {
    Native_form f = Frm(X_F);
    DialogResult r;
    if (f != null && f.Visible) {
      r = MessageBox.Show(f, X_Text, f.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
      M_Make_form_active(X_F);
    } else {
      r = MessageBox.Show(X_Text, f == null ? "" : f.Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
    };
    return r == DialogResult.Yes;
  }
  // The form of a long operation (progress, pause, cancel) of the screen of X_F; made once, then reused.
  public static Ref_obj M_do_long_operation(Ref_obj X_F, Ref_obj X_Current) {
    if (!AL4.AL4_system.Is_none(X_Current)) {
      return Obj_ref(X_Current, C_Long_operation.NoneObj_C_Long_operation.hard_link);
    };
    Ref_obj Result = C_Long_operation.NoneObj_C_Long_operation.hard_link;
    AL4.AL4_object.Object_assign_hard(ref Result, C_Long_operation.New().Obj);
    AL4.AL4_object.Object_assign_weak(ref ((C_Long_operation) Result.Obj.write).F_Screen_, ((C_Form) X_F.Obj).F_Screen_.Obj);
    AL4.AL4_object.Object_assign_weak(ref ((C_Long_operation) Result.Obj.write).F_parent_form_, X_F.Obj);
    ((C_Long_operation) Result.Obj).Do.CONSTRUCT();
    return Result;
  }
  public static double M_get_Last_time_activity() {
    return Last_activity;
  }
  public static void M_do_Last_time_set() {
    Last_activity = DateTime.Now.ToOADate() * 24.0 * 3.6e6;
  }

  //------------------------------------------------------------------------------------------------------------
  // Monitors (points). Fake monitors, when given, replace the real ones.
  //------------------------------------------------------------------------------------------------------------
  static List<RectangleF> Monitors = new List<RectangleF>();
  static List<RectangleF> Fake_monitors = new List<RectangleF>();

  static RectangleF To_points(Rectangle X_R) {
    return new RectangleF((float) Pt(X_R.X), (float) Pt(X_R.Y), (float) Pt(X_R.Width), (float) Pt(X_R.Height));
  }
  public static void M_List_screen_monitors(long X_F) {
    Monitors.Clear();
    if (Fake_monitors.Count > 0) {
      Monitors.AddRange(Fake_monitors);
      return;
    };
    Monitors.Add(To_points(Screen.PrimaryScreen.Bounds));
    foreach (Screen s in Screen.AllScreens) {
      if (!s.Primary) {
        Monitors.Add(To_points(s.Bounds));
      };
    };
  }
  public static long M_Count_screen_monitors(long X_F) {
    if (Monitors.Count == 0) {
      M_List_screen_monitors(X_F);
    };
    return Monitors.Count;
  }
  public static Ref_obj M_Get_screen_monitor(long X_F, long X_Index) {
    if (Monitors.Count == 0) {
      M_List_screen_monitors(X_F);
    };
    if (X_Index < 0 || X_Index >= Monitors.Count) {
      return Rect_ref(0, 0, 0, 0);
    };
    return Rect_ref(Monitors[(int) X_Index]);
  }
  public static void M_Fake_screen_monitor(long X_F, Ref_obj X_Bounds, bool X_Clear) {
    if (X_Clear) {
      Fake_monitors.Clear();
    };
    if (!AL4.AL4_system.Is_none(X_Bounds) && ((C_Geometry.St_rect) X_Bounds.Obj).f_Width > 0 && ((C_Geometry.St_rect) X_Bounds.Obj).f_Height > 0) {
      Fake_monitors.Add(new RectangleF((float) C_Geometry.M_Left(X_Bounds), (float) C_Geometry.M_Top(X_Bounds),
        (float) ((C_Geometry.St_rect) X_Bounds.Obj).f_Width, (float) ((C_Geometry.St_rect) X_Bounds.Obj).f_Height));
    };
    M_List_screen_monitors(X_F);
  }
  public static Ref_obj M_Screen_bounds(long X_F) {
    if (Monitors.Count == 0) {
      M_List_screen_monitors(X_F);
    };
    RectangleF r = Monitors.Count > 0 ? Monitors[0] : RectangleF.Empty;
    foreach (RectangleF m in Monitors) {
      r = RectangleF.Union(r, m);
    };
    return Rect_ref(r);
  }

  //------------------------------------------------------------------------------------------------------------
  // Units, fonts, mouse, keyboard, timing
  //------------------------------------------------------------------------------------------------------------
  public static double M_Pixels(double X_Pixels) {
    return X_Pixels / AL4.AL4Form.Screen_ppp;
  }
  public static long M_Points(double X_Points) {
    return (long) Math.Round(AL4.AL4Form.Points_float(X_Points));
  }
  public static void M_List_fonts_installed(long X_Options, AL4.ArrayStr X_Names) {
    using (InstalledFontCollection fc = new InstalledFontCollection()) {
      foreach (FontFamily ff in fc.Families) {
        X_Names.Add(ff.Name);
      };
    };
  }
  public static Ref_obj M_Get_mouse_cursor_position() {
    Point p = Control.MousePosition;
    return C_Geometry.M_Pt(Pt(p.X), Pt(p.Y));
  }
  public static void M_Set_new_mouse_cursor_position(double X_X, double X_Y) {
    Cursor.Position = new Point(Px(X_X), Px(X_Y));
  }
  static MouseButtons Button_flag(long X_B) {
    switch (X_B) {
      case 1: return MouseButtons.Left;
      case 2: return MouseButtons.Right;
      case 3: return MouseButtons.Middle;
      case 4: return MouseButtons.XButton1;
      case 5: return MouseButtons.XButton2;
    };
    return MouseButtons.None;
  }
  public static bool M_Is_mouse_button_pressed(byte X_B) {
    MouseButtons f = Button_flag(X_B);
    return f != MouseButtons.None && (Control.MouseButtons & f) != 0;
  }
  [DllImport("user32.dll")]
  static extern short GetAsyncKeyState(int vKey);
  static bool Is_windows {
    get { return Environment.OSVersion.Platform == PlatformID.Win32NT; }
  }
  public static bool M_Is_keyboard_key_pressed(long X_Key) {
    if (Is_windows) {
      return (GetAsyncKeyState((int) X_Key) & 0x8000) != 0;
    };
    switch (X_Key) {
      case 1: return M_Is_mouse_button_pressed(1);
      case 2: return M_Is_mouse_button_pressed(2);
      case 4: return M_Is_mouse_button_pressed(3);
      case 5: return M_Is_mouse_button_pressed(4);
      case 6: return M_Is_mouse_button_pressed(5);
      case 16: return (Control.ModifierKeys & Keys.Shift) != 0;
      case 17: return (Control.ModifierKeys & Keys.Control) != 0;
      case 18: return (Control.ModifierKeys & Keys.Alt) != 0;
      case 20: return Control.IsKeyLocked(Keys.CapsLock);
    };
    return X_Key >= 0 && X_Key < 256 && Keys_down[X_Key];
  }
  [DllImport("winmm.dll")]
  static extern uint timeBeginPeriod(uint uMilliseconds);
  [DllImport("winmm.dll")]
  static extern uint timeEndPeriod(uint uMilliseconds);
  // Finer timer resolution for short timer intervals (Windows); the other systems already have it.
  public static void M_Time_BeginPrecision(long X_Ms) {
    if (Is_windows && X_Ms > 0) {
      timeBeginPeriod((uint) X_Ms);
    };
  }
  public static void M_Time_EndPrecision(long X_Ms) {
    if (Is_windows && X_Ms > 0) {
      timeEndPeriod((uint) X_Ms);
    };
  }

  //============================================================================================================
  // Forms
  //============================================================================================================

  public static long M_Form_create(Ref_obj X_F) {
    Install_filter();
    Native_form nf = new Native_form();
    nf.Obj = X_F.Obj.weak_link;
    if (Default_font != null) {
      nf.Font = Default_font;
    };
    nf.Text = ((C_Form) X_F.Obj).F_local_caption;
    nf.H = Register(nf);
    Hook_form(nf);
    return nf.H;
  }
  public static void M_Destroy_form(long X_F) {
    Native_form nf = Frm(X_F);
    if (nf == null) {
      return;
    };
    nf.Destroying = true;
    List<Control> all = new List<Control>(nf.Timers);
    foreach (Native_column c in nf.Columns) {
      all.AddRange(c.Children);
      Unregister(c.H);
    };
    foreach (Control x in all) {
      Native_info i;
      if (Info.TryGetValue(x, out i)) {
        if (Desc(i.H) == x) {
          Unregister(i.H);
        };
        Info.Remove(x);
      };
      Timer t;
      if (Animations.TryGetValue(x, out t)) {
        t.Dispose();
        Animations.Remove(x);
      };
    };
    foreach (Native_timer t in nf.Timers) {
      t.Dispose();
    };
    Unregister(nf.H);
    bool was_main = nf.H == Main_form_h;
    if (was_main) {
      Main_form_h = 0;
    };
    nf.Dispose();
    if (was_main && Loop != null) {
      Loop.ExitThread();
    };
  }
  public static void M_Form_close(long X_F) {
    Native_form nf = Frm(X_F);
    if (nf == null || nf.Closed_state) {
      return;
    };
    nf.By_program = true;
    try {
      if (nf.IsHandleCreated) {
        nf.Close();
      } else {
        Closing(nf, new FormClosingEventArgs(CloseReason.None, false));
      };
    } finally {
      nf.By_program = false;
    };
  }
  public static void M_Show_hide(long X_F, bool X_Show) {
    Native_form nf = Frm(X_F);
    if (nf == null) {
      return;
    };
    nf.Hidden_by_program = !X_Show;
    if (X_Show) {
      nf.Closed_state = false;
      nf.Show();
    } else {
      Hide_form(nf);
    };
  }
  public static void M_Show_form_noactivate(long X_F) {
    Native_form nf = Frm(X_F);
    if (nf == null) {
      return;
    };
    nf.Hidden_by_program = false;
    nf.Closed_state = false;
    nf.No_activate = true;
    try {
      nf.Show();
    } finally {
      nf.No_activate = false;
    };
  }
  public static bool M_Form_visible(long X_F) {
    Native_form nf = Frm(X_F);
    return nf != null && nf.Visible;
  }
  public static bool M_Form_hidden(long X_F) {
    Native_form nf = Frm(X_F);
    return nf != null && nf.Hidden_by_program;
  }
  public static long M_Get_window_handle(long X_F) {
    Native_form nf = Frm(X_F);
    return nf == null ? 0 : nf.Handle.ToInt64();
  }
  // Activates the form and gives it the keyboard (Mono without a window manager moves the focus only so).
  public static void M_Make_form_active(long X_F) {
    Native_form nf = Frm(X_F);
    if (nf == null || !nf.Visible) {
      return;
    };
    nf.Activate();
    if (!nf.ContainsFocus) {
      if (nf.ActiveControl != null) {
        nf.ActiveControl.Focus();
      } else {
        nf.Focus();
      };
    };
  }
  public static bool M_Is_form_active(long X_F) {
    Native_form nf = Frm(X_F);
    return nf != null && (Form.ActiveForm == nf || nf.ContainsFocus);
  }
  // A form hidden while it had the keyboard gives it back to the main form.
  static void Hide_form(Native_form nf) {
    bool had_focus = nf.ContainsFocus;
    nf.Hide();
    if (had_focus && nf.H != Main_form_h) {
      M_Make_form_active(Main_form_h);
    };
  }
  public static void M_Set_form_enabled(long X_F, bool X_Enabled) {
    Native_form nf = Frm(X_F);
    if (nf != null) {
      nf.Enabled = X_Enabled;
    };
  }
  public static string M_Get_form_caption(long X_F) {
    Native_form nf = Frm(X_F);
    return nf == null ? "" : nf.Text;
  }
  public static void M_Set_form_caption(Ref_obj X_F, string X_Caption) {
    Native_form nf = Frm(((C_Form) X_F.Obj).F_Handle);
    if (nf != null) {
      nf.Text = X_Caption;
    };
  }
  static void Apply_border(Native_form nf) {
    nf.FormBorderStyle = nf.No_frame ? FormBorderStyle.None : nf.Tool ? FormBorderStyle.SizableToolWindow : FormBorderStyle.Sizable;
  }
  public static void M_Set_form_no_frame(long X_F, bool X_No_frame) {
    Native_form nf = Frm(X_F);
    if (nf == null) {
      return;
    };
    nf.No_frame = X_No_frame;
    Apply_border(nf);
  }
  public static void M_Make_form_tool_window(long X_F, bool X_Tool) {
    Native_form nf = Frm(X_F);
    if (nf == null) {
      return;
    };
    nf.Tool = X_Tool;
    nf.ShowInTaskbar = !X_Tool;
    Apply_border(nf);
  }
  public static void M_Set_form_application_button(long X_F, bool X_Show) {
    Native_form nf = Frm(X_F);
    if (nf != null) {
      nf.ShowInTaskbar = X_Show;
    };
  }
  public static void M_Set_form_stay_on_top(long X_F, bool X_Top) {
    Native_form nf = Frm(X_F);
    if (nf != null) {
      nf.TopMost = X_Top;
    };
  }
  public static void M_Set_form_columns_no_borders(long X_F, bool X_No_borders) {
    Native_form nf = Frm(X_F);
    if (nf != null) {
      nf.No_borders = X_No_borders;
    };
  }
  // 0 = opaque, 1 = fully transparent.
  public static void M_Set_form_alpha_tran(long X_F, double X_Tran) {
    Native_form nf = Frm(X_F);
    if (nf != null) {
      nf.Opacity = Math.Max(0, Math.Min(1, 1 - X_Tran));
    };
  }
  public static void M_Set_form_colors(long X_F, long X_Fore, long X_Back) {
    Native_form nf = Frm(X_F);
    if (nf == null) {
      return;
    };
    nf.ForeColor = Colour(X_Fore);
    nf.BackColor = Colour(X_Back);
  }
  public static void M_Form_set_icon(Ref_obj X_F, long X_Bitmap) {
    Native_form nf = Frm(((C_Form) X_F.Obj).F_Handle);
    if (nf == null || X_Bitmap <= 0 || X_Bitmap >= AL4.AL4Form.All_bitmaps.Count || AL4.AL4Form.All_bitmaps[(int) X_Bitmap] == null) {
      return;
    };
    nf.Icon = Icon.FromHandle(AL4.AL4Form.All_bitmaps[(int) X_Bitmap].Bmp.GetHicon());
  }
  public static void M_Start_move_form(long X_F) {
    Native_form nf = Frm(X_F);
    if (nf == null) {
      return;
    };
    Point start = Control.MousePosition;
    Point loc = nf.Location;
    Timer t = new Timer();
    t.Interval = 15;
    t.Tick += (s, e) => {
      if ((Control.MouseButtons & MouseButtons.Left) == 0 || nf.IsDisposed) {
        t.Stop();
        t.Dispose();
        return;
      };
      Point m = Control.MousePosition;
      nf.Location = new Point(loc.X + m.X - start.X, loc.Y + m.Y - start.Y);
    };
    t.Start();
  }

  // Bounds in points, on the screen.
  public static double M_Get_form_left(long X_F) {
    Native_form nf = Frm(X_F);
    return nf == null ? 0 : Pt(nf.Left);
  }
  public static double M_Get_form_top(long X_F) {
    Native_form nf = Frm(X_F);
    return nf == null ? 0 : Pt(nf.Top);
  }
  public static double M_Get_form_width(long X_F) {
    Native_form nf = Frm(X_F);
    return nf == null ? 0 : Pt(nf.Width);
  }
  public static double M_Get_form_height(long X_F) {
    Native_form nf = Frm(X_F);
    return nf == null ? 0 : Pt(nf.Height);
  }
  public static void M_Set_form_bounds(long X_F, double X_L, double X_T, double X_W, double X_H) {
    Native_form nf = Frm(X_F);
    if (nf != null) {
      nf.Bounds = new Rectangle(Px(X_L), Px(X_T), Px(X_W), Px(X_H));
    };
  }
  public static void M_Set_form_position(long X_F, double X_L, double X_T) {
    Native_form nf = Frm(X_F);
    if (nf != null) {
      nf.Location = new Point(Px(X_L), Px(X_T));
    };
  }
  public static void M_Set_form_size(long X_F, double X_W, double X_H) {
    Native_form nf = Frm(X_F);
    if (nf != null) {
      nf.Size = new Size(Px(X_W), Px(X_H));
    };
  }
  public static void M_Set_form_minimal_size(long X_F, double X_W, double X_H) {
    Native_form nf = Frm(X_F);
    if (nf != null) {
      nf.MinimumSize = new Size(Px(X_W), Px(X_H));
    };
  }
  public static double M_Form_client_size(long X_F, string X_What) {
    Native_form nf = Frm(X_F);
    if (nf == null) {
      return 0;
    };
    return Pt(X_What.ToUpper().StartsWith("H") ? nf.ClientSize.Height : nf.ClientSize.Width);
  }
  public static bool M_Set_form_client_size(long X_F, double X_W, double X_H) {
    Native_form nf = Frm(X_F);
    if (nf == null) {
      return false;
    };
    nf.ClientSize = new Size(Px(X_W), Px(X_H));
    return true;
  }
  // Where the client area starts on the screen.
  public static double M_Form_client_pos(long X_F, string X_What) {
    Native_form nf = Frm(X_F);
    if (nf == null) {
      return 0;
    };
    Point p = nf.PointToScreen(Point.Empty);
    return Pt(X_What.ToUpper().StartsWith("Y") ? p.Y : p.X);
  }
  // 0 normal, 1 minimised, 2 maximised.
  public static byte M_Get_form_state(long X_F) {
    Native_form nf = Frm(X_F);
    if (nf == null) {
      return 0;
    };
    return nf.WindowState == FormWindowState.Minimized ? (byte) 1 : nf.WindowState == FormWindowState.Maximized ? (byte) 2 : (byte) 0;
  }
  public static void M_Set_form_state(long X_F, byte X_State) {
    Native_form nf = Frm(X_F);
    if (nf != null) {
      nf.WindowState = X_State == 1 ? FormWindowState.Minimized : X_State == 2 ? FormWindowState.Maximized : FormWindowState.Normal;
    };
  }
  public static byte M_Get_form_mobile_config(long X_F) {
    Native_form nf = Frm(X_F);
    return nf == null ? (byte) 0 : nf.Mobile;
  }
  public static void M_Set_form_mobile_config(long X_F, byte X_Config) {
    Native_form nf = Frm(X_F);
    if (nf != null) {
      nf.Mobile = X_Config;
    };
  }
  public static void M_Form_suspend_layout(long X_F) {
    Native_form nf = Frm(X_F);
    if (nf == null) {
      return;
    };
    nf.SuspendLayout();
    foreach (Native_column c in nf.Columns) {
      c.SuspendLayout();
    };
  }
  public static void M_Form_resume_layout(long X_F) {
    Native_form nf = Frm(X_F);
    if (nf == null) {
      return;
    };
    foreach (Native_column c in nf.Columns) {
      c.ResumeLayout(true);
    };
    nf.ResumeLayout(true);
  }
  public static void M_Invalidate_form(long X_F) {
    Native_form nf = Frm(X_F);
    if (nf != null) {
      nf.Invalidate(true);
    };
  }
  public static void M_Set_form_default_button(long X_F, long X_B) {
    Native_form nf = Frm(X_F);
    if (nf != null) {
      nf.AcceptButton = Ctl(X_B) as IButtonControl;
    };
  }
  public static void M_Set_form_cancel_button(long X_F, long X_B) {
    Native_form nf = Frm(X_F);
    if (nf != null) {
      nf.CancelButton = Ctl(X_B) as IButtonControl;
    };
  }

  // The mouse as seen by the form's handlers: the point of the last mouse message, in the client area (points).
  public static Ref_obj M_Form_get_mouse_point(long X_F) {
    Native_form nf = Frm(X_F);
    if (nf == null) {
      return C_Geometry.M_Pt(0, 0);
    };
    Control src = Control.FromHandle(Mouse_hwnd);
    Point p = src != null && !src.IsDisposed ? src.PointToScreen(Mouse_pt) : Control.MousePosition;
    p = nf.PointToClient(p);
    return C_Geometry.M_Pt(Pt(p.X), Pt(p.Y));
  }
  // 0 none, 1 left, 2 right, 3 middle, 4 and 5 the extra buttons: the button of the last press or release, the
  // held button while moving.
  public static byte M_Form_mouse_button(long X_F) {
    return Mouse_button;
  }
  // The last wheel turn: 120 a notch, positive away from the user (up), as Scrolled_paintbox gives it.
  public static double M_Form_vertical_wheel(long X_F) {
    return Wheel_v;
  }
  public static double M_Form_horizontal_wheel(long X_F) {
    return Wheel_h;
  }
  public static Ref_obj M_Get_form_popup_point(long X_F) {
    Native_form nf = Frm(X_F);
    if (nf == null || nf.Popup_x < 0) {
      return C_Geometry.M_Pt(0, 0);
    };
    return C_Geometry.M_Pt(nf.Popup_x, nf.Popup_y);
  }
  public static void M_Set_form_popup_point(long X_F, double X_X, double X_Y) {
    Native_form nf = Frm(X_F);
    if (nf == null) {
      return;
    };
    nf.Popup_x = X_X;
    nf.Popup_y = X_Y;
    nf.Popup_set = true;
  }

  //------------------------------------------------------------------------------------------------------------
  // Taskbar progress (Windows 7 and later); the other systems have no such button.
  //------------------------------------------------------------------------------------------------------------
  [ComImport, Guid("ea1afb91-9e28-4b86-90e9-9e9f8a5eefaf"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  interface ITaskbarList3 {
    void HrInit();
    void AddTab(IntPtr hwnd);
    void DeleteTab(IntPtr hwnd);
    void ActivateTab(IntPtr hwnd);
    void SetActiveAlt(IntPtr hwnd);
    void MarkFullscreenWindow(IntPtr hwnd, [MarshalAs(UnmanagedType.Bool)] bool fFullscreen);
    void SetProgressValue(IntPtr hwnd, ulong ullCompleted, ulong ullTotal);
    void SetProgressState(IntPtr hwnd, int tbpFlags);
  }
  [ComImport, Guid("56FDF344-FD6D-11d0-958A-006097C9A090"), ClassInterface(ClassInterfaceType.None)]
  class Taskbar_list {
  }
  static ITaskbarList3 Taskbar;
  // X_Value: percent; below 0 no progress shown.
  public static void M_Set_window_taskbar_button_progress(Ref_obj X_F, long X_Value) {
    Native_form nf = Frm(((C_Form) X_F.Obj).F_Handle);
    if (nf == null || !Is_windows || Environment.OSVersion.Version < new Version(6, 1)) {
      return;
    };
    if (Taskbar == null) {
      Taskbar = (ITaskbarList3) new Taskbar_list();
      Taskbar.HrInit();
    };
    if (X_Value < 0) {
      Taskbar.SetProgressState(nf.Handle, 0);
      return;
    };
    Taskbar.SetProgressState(nf.Handle, 2);
    Taskbar.SetProgressValue(nf.Handle, (ulong) Math.Min(X_Value, 100), 100);
  }

  //------------------------------------------------------------------------------------------------------------
  // Popup menus: lines "ALIAS[,checked|,disabled]:Caption\tHotkey"; a line followed by "(" ... ")" holds a
  // submenu; "-" is a separator. The chosen alias reaches the form's M_menu_item (event 20) as F_menu_alias.
  //------------------------------------------------------------------------------------------------------------
  public static void M_Popup_menu(Ref_obj X_F, string X_Menu) {
    Native_form nf = Frm(((C_Form) X_F.Obj).F_Handle);
    if (nf == null) {
      return;
    };
    ContextMenuStrip menu = new ContextMenuStrip();
    Stack<ToolStripItemCollection> levels = new Stack<ToolStripItemCollection>();
    ToolStripItemCollection items = menu.Items;
    ToolStripMenuItem last = null;
    foreach (string raw in X_Menu.Replace("\r\n", "\n").Split('\n')) {
      string line = raw.Trim();
      if (line == "") {
        continue;
      };
      if (line == "(") {
        if (last != null) {
          levels.Push(items);
          items = last.DropDownItems;
        };
        last = null;
        continue;
      };
      if (line == ")") {
        if (levels.Count > 0) {
          items = levels.Pop();
        };
        last = null;
        continue;
      };
      if (line == "-") {
        items.Add(new ToolStripSeparator());
        last = null;
        continue;
      };
      string alias = "";
      string caption = line;
      bool is_checked = false;
      bool disabled = false;
      int colon = line.IndexOf(':');
      if (colon >= 0) {
        string[] head = line.Substring(0, colon).Split(',');
        alias = head[0].Trim();
        for (int i = 1; i < head.Length; i++) {
          string flag = head[i].Trim().ToLower();
          is_checked = is_checked || flag == "checked";
          disabled = disabled || flag == "disabled";
        };
        caption = line.Substring(colon + 1);
      };
      string hotkey = "";
      int tab = caption.IndexOf('\t');
      if (tab >= 0) {
        hotkey = caption.Substring(tab + 1);
        caption = caption.Substring(0, tab);
      };
      ToolStripMenuItem item = new ToolStripMenuItem(caption);
      item.Checked = is_checked;
      item.Enabled = !disabled;
      item.ShortcutKeyDisplayString = hotkey;
      item.Click += (s, e) => {
        if (!item.HasDropDownItems && alias != "") {
          Menu_event(nf, alias);
        };
      };
      items.Add(item);
      last = item;
    };
    Point at;
    if (nf.Popup_set) {
      at = new Point(Px(nf.Popup_x), Px(nf.Popup_y));
    } else {
      at = nf.PointToClient(Control.MousePosition);
      nf.Popup_x = Pt(at.X);
      nf.Popup_y = Pt(at.Y);
    };
    nf.Popup_set = false;
    Ref_obj screen = ((C_Form) X_F.Obj).F_Screen_;
    if (!AL4.AL4_system.Is_none(screen)) {
      ((C_Screen) screen.Obj.write).F_In_menu = true;
    };
    menu.Closed += (s, e) => {
      if (!AL4.AL4_system.Is_none(screen)) {
        ((C_Screen) screen.Obj.write).F_In_menu = false;
      };
      if (nf.IsHandleCreated && !nf.IsDisposed) {
        nf.BeginInvoke((MethodInvoker) (() => menu.Dispose()));
      } else {
        menu.Dispose();
      };
    };
    menu.Show(nf, at);
  }
  static void Menu_event(Native_form nf, string X_Alias) {
    if (!Usable(nf)) {
      return;
    };
    string old = ((C_Form) nf.Obj.Obj).F_menu_alias;
    try {
      ((C_Form) nf.Obj.Obj.write).F_menu_alias = X_Alias;
      Fire(nf, 20, null, f => {
        f.Do.M_menu_item();
        f.Do.M_Any_change();
      });
    } finally {
      if (Usable_obj(nf)) {
        ((C_Form) nf.Obj.Obj.write).F_menu_alias = old;
      };
    };
  }

  //============================================================================================================
  // Layout columns
  //============================================================================================================

  // X_Layout: 0 centre, 1 left, 2 right, 3 top, 4 bottom. X_Width is the thickness of a side column (points),
  // X_Label the width of its labels. The new column becomes the current one: new controls go into it.
  public static long M_Create_column(long X_F, byte X_Layout, double X_Width, double X_Label, long X_Nested_in) {
    Native_form nf = Frm(X_F);
    if (nf == null) {
      return 0;
    };
    Native_column c = new Native_column();
    c.Owner_form = nf;
    c.Layout = X_Layout;
    c.Label_w = X_Label;
    c.Nested = X_Nested_in;
    c.AutoScroll = Autoscroll;
    if (X_Layout == 1 || X_Layout == 2) {
      c.Width = Px(X_Width > 0 ? X_Width : 150);
    } else if (X_Layout == 3 || X_Layout == 4) {
      c.Height = Px(X_Width > 0 ? X_Width : 30);
    };
    nf.Controls.Add(c);
    nf.Columns.Add(c);
    nf.Current = c;
    c.H = Register(c);
    Hook_mouse(nf, c, () => null);
    return c.H;
  }
  public static void M_Set_column_alias(long X_C, string X_Alias) {
    Native_column c = Col(X_C);
    if (c != null) {
      c.Alias = X_Alias;
      c.Name = X_Alias;
    };
  }
  public static void M_Disable_column_scroll(long X_C) {
    Native_column c = Col(X_C);
    if (c != null) {
      c.No_scroll = true;
      c.AutoScroll = false;
    };
  }
  public static void M_Set_form_current_column_handle(long X_F, long X_C) {
    Native_form nf = Frm(X_F);
    Native_column c = Col(X_C);
    if (nf != null && c != null) {
      nf.Current = c;
    };
  }
  public static byte M_Get_column_layout(long X_C) {
    Native_column c = Col(X_C);
    return c == null ? (byte) 0 : c.Layout;
  }
  public static long M_Get_nested_in(long X_C) {
    Native_column c = Col(X_C);
    return c == null ? 0 : c.Nested;
  }
  public static bool M_Get_column_hidden(long X_C) {
    Native_column c = Col(X_C);
    return c == null || c.Hidden;
  }
  public static bool M_Get_column_visible(long X_C) {
    Native_column c = Col(X_C);
    return c != null && !c.Hidden;
  }
  public static void M_Set_column_visible(long X_C, bool X_Visible) {
    Native_column c = Col(X_C);
    if (c == null) {
      return;
    };
    c.Hidden = !X_Visible;
    c.Visible = X_Visible;
  }
  public static double M_Get_column_width(long X_C) {
    Native_column c = Col(X_C);
    return c == null ? 0 : Pt(c.Width);
  }
  public static double M_Get_column_height(long X_C) {
    Native_column c = Col(X_C);
    return c == null ? 0 : Pt(c.Height);
  }
  static void Adjust_owner(Native_column c) {
    if (c.Owner_form != null) {
      M_Adjust_columns(c.Owner_form.H);
    };
  }
  public static void M_Set_form_column_width(long X_C, double X_W) {
    Native_column c = Col(X_C);
    if (c == null) {
      return;
    };
    c.Width = Px(X_W);
    Adjust_owner(c);
  }
  public static void M_Set_form_column_height(long X_C, double X_H) {
    Native_column c = Col(X_C);
    if (c == null) {
      return;
    };
    c.Height = Px(X_H);
    Adjust_owner(c);
  }
  public static double M_Get_column_label_width(long X_C) {
    Native_column c = Col(X_C);
    return c == null ? 0 : c.Label_w;
  }
  public static void M_Set_column_label_width_limit(long X_C, double X_W) {
    Native_column c = Col(X_C);
    if (c == null) {
      return;
    };
    c.Label_w = X_W;
    Adjust_owner(c);
  }
  // "L"eft, "T"op, "W"idth, "H"eight of the column in pixels of the client area.
  public static long M_Get_column_pos_pixels(long X_C, string X_What) {
    Native_column c = Col(X_C);
    if (c == null || X_What == "") {
      return 0;
    };
    switch (char.ToUpper(X_What[0])) {
      case 'L': return c.Left;
      case 'T': return c.Top;
      case 'W': return c.Width;
      case 'H': return c.Height;
    };
    return 0;
  }
  public static void M_Set_column_position_pixels(long X_C, long X_L, long X_T) {
    Native_column c = Col(X_C);
    if (c != null) {
      c.Location = new Point((int) X_L, (int) X_T);
    };
  }
  public static void M_Set_column_width_pixels(long X_C, long X_W) {
    Native_column c = Col(X_C);
    if (c != null) {
      c.Width = (int) Math.Max(0, X_W);
    };
  }
  public static void M_Set_column_height_pixels(long X_C, long X_H) {
    Native_column c = Col(X_C);
    if (c != null) {
      c.Height = (int) Math.Max(0, X_H);
    };
  }
  public static byte M_Get_form_column_controls_layout(long X_C) {
    Native_column c = Col(X_C);
    return c == null ? (byte) 0 : c.Ctl_layout;
  }
  public static void M_Set_form_column_controls_layout(long X_C, byte X_Layout) {
    Native_column c = Col(X_C);
    if (c != null) {
      c.Ctl_layout = X_Layout;
    };
  }
  public static bool M_Get_form_column_uses_margins(long X_C) {
    Native_column c = Col(X_C);
    return c != null && c.Margins;
  }
  public static void M_Set_form_column_margins(long X_C, bool X_Margins) {
    Native_column c = Col(X_C);
    if (c != null) {
      c.Margins = X_Margins;
    };
  }
  public static void M_Set_form_column_auto_arrange(long X_C, bool X_Enable) {
    Native_column c = Col(X_C);
    if (c != null) {
      c.Arrange = X_Enable;
    };
  }
  // Styles: B bold, I italic, U underline, S strike-out; an empty face or a size <= 0 keeps the current one.
  static void Set_font(Control X_C, string X_Face, double X_Size, string X_Styles) {
    FontStyle st = FontStyle.Regular;
    string s = X_Styles.ToUpper();
    if (s.IndexOf('B') >= 0) {
      st |= FontStyle.Bold;
    };
    if (s.IndexOf('I') >= 0) {
      st |= FontStyle.Italic;
    };
    if (s.IndexOf('U') >= 0) {
      st |= FontStyle.Underline;
    };
    if (s.IndexOf('S') >= 0) {
      st |= FontStyle.Strikeout;
    };
    X_C.Font = new Font(X_Face == "" ? X_C.Font.FontFamily.Name : X_Face, X_Size > 0 ? (float) X_Size : X_C.Font.Size, st);
  }
  public static void M_Set_form_column_font(long X_C, string X_Face, double X_Size, string X_Styles) {
    Native_column c = Col(X_C);
    if (c != null) {
      Set_font(c, X_Face, X_Size, X_Styles);
    };
  }
  public static long M_Column_children_count(long X_C) {
    Native_column c = Col(X_C);
    return c == null ? 0 : c.Children.Count;
  }
  public static Ref_obj M_Column_child(long X_C, long X_Index) {
    Native_column c = Col(X_C);
    Ref_obj o = null;
    if (c != null && X_Index >= 0 && X_Index < c.Children.Count) {
      o = Owner_of(c.Children[(int) X_Index]);
    };
    return Obj_ref(o, C_Control.NoneObj_C_Control.hard_link);
  }
  // Places the columns of the form over its client area (C_Form.M_Do_adjust_columns), and their controls.
  public static void M_Adjust_columns(long X_F) {
    Native_form nf = Frm(X_F);
    if (!Usable(nf)) {
      return;
    };
    C_Form.M_Do_adjust_columns(nf.Obj, nf.ClientSize.Width, nf.ClientSize.Height);
  }
  // After a column has been placed: its controls are placed again (C_Form.M_Do_adjust_controls).
  public static void M_Adjust_control_location(long X_C) {
    Native_column c = Col(X_C);
    if (c == null || !c.Arrange || !Usable(c.Owner_form)) {
      return;
    };
    C_Form.M_Do_adjust_controls(c.Owner_form.Obj, c.H);
  }

  //============================================================================================================
  // Controls
  //============================================================================================================

  // Puts a new control into the current column of its form, registers it and wires its events to the form.
  static long Add_control(Ref_obj X_C, Control X_N, bool X_Autosize) {
    Native_form nf = Form_of(X_C);
    Native_info info = new Native_info();
    info.Obj = X_C.Obj.weak_link;
    info.Autosize = X_Autosize;
    Info[X_N] = info;
    if (nf != null) {
      if (nf.Current != null) {
        nf.Current.Controls.Add(X_N);
      } else {
        nf.Controls.Add(X_N);
      };
      Ref_obj sender = info.Obj;
      X_N.MouseMove += (s, e) => Fire_mouse(nf, 10, sender);
      X_N.MouseWheel += (s, e) => Wheel_event(nf, sender, e);
      X_N.Enter += (s, e) => Fire(nf, 24, sender, f => f.Do.M_enter());
      X_N.Leave += (s, e) => Fire(nf, 24, sender, f => f.Do.M_leave());
    };
    info.H = Register(X_N);
    return info.H;
  }
  static string Caption_of(Ref_obj X_C) {
    return ((C_Control) X_C.Obj).F_local_caption;
  }
  // Buttons and check boxes are measured by their text (on Mono their preferred size is their current size).
  static void Fit_width(Control X_N) {
    int text = TextRenderer.MeasureText(X_N.Text, X_N.Font).Width;
    if (X_N is Button) {
      X_N.Width = Math.Max(text + 16, 75);
    } else if (X_N is CheckBox) {
      X_N.Width = text + 24;
    } else {
      X_N.Width = X_N.GetPreferredSize(Size.Empty).Width;
    };
  }

  public static long M_Create_label(Ref_obj X_C) {
    Label n = new Label();
    n.AutoSize = false;
    n.UseMnemonic = false;
    n.TextAlign = ContentAlignment.MiddleLeft;
    n.Text = Caption_of(X_C);
    long h = Add_control(X_C, n, true);
    if (n.Text != "") {
      Fit_width(n);
    };
    return h;
  }
  public static long M_Create_button(Ref_obj X_C) {
    Button n = new Button();
    n.UseMnemonic = false;
    n.Text = Caption_of(X_C);
    Fit_width(n);
    long h = Add_control(X_C, n, true);
    Native_form nf = Form_of(X_C);
    Ref_obj sender = X_C.Obj.weak_link;
    n.Click += (s, e) => Fire(nf, 0, sender, f => {
      f.Do.M_click();
      f.Do.M_Any_change();
    });
    return h;
  }
  public static long M_Create_checkbox(Ref_obj X_C) {
    CheckBox n = new CheckBox();
    n.UseMnemonic = false;
    n.Text = Caption_of(X_C);
    Fit_width(n);
    long h = Add_control(X_C, n, true);
    Native_form nf = Form_of(X_C);
    Ref_obj sender = X_C.Obj.weak_link;
    n.CheckedChanged += (s, e) => Fire_value_change(nf, sender);
    return h;
  }
  public static bool M_Get_checkbox_checked(Ref_obj X_C) {
    CheckBox n = Ctl(X_C) as CheckBox;
    return n != null && n.Checked;
  }
  public static void M_Set_checkbox_checked(Ref_obj X_C, bool X_Checked) {
    CheckBox n = Ctl(X_C) as CheckBox;
    if (n != null) {
      n.Checked = X_Checked;
    };
  }

  // Single-line edit; X_Password: the character shown instead of the text ("" = the text itself).
  public static long M_Create_edit(Ref_obj X_C, string X_Password, bool X_Read_only) {
    TextBox n = new TextBox();
    if (X_Password != null && X_Password.Length > 0) {
      n.PasswordChar = X_Password[0];
    };
    n.ReadOnly = X_Read_only;
    long h = Add_control(X_C, n, false);
    Native_form nf = Form_of(X_C);
    Ref_obj sender = X_C.Obj.weak_link;
    n.TextChanged += (s, e) => Fire_value_change(nf, sender);
    return h;
  }
  public static string M_Get_edit_selection(long X_E) {
    TextBox n = Ctl(X_E) as TextBox;
    return n == null ? "" : n.SelectedText;
  }
  public static void M_Set_edit_selection(long X_E, string X_Text) {
    TextBox n = Ctl(X_E) as TextBox;
    if (n != null) {
      n.SelectedText = X_Text;
    };
  }
  public static void M_Set_edit_selection_range(long X_E, long X_Start, long X_Length) {
    TextBox n = Ctl(X_E) as TextBox;
    if (n == null) {
      return;
    };
    int st = (int) Math.Max(0, Math.Min(X_Start, n.TextLength));
    n.Select(st, (int) Math.Max(0, Math.Min(X_Length, n.TextLength - st)));
  }
  public static long M_Get_edit_selection_start(long X_E) {
    TextBox n = Ctl(X_E) as TextBox;
    return n == null ? 0 : n.SelectionStart;
  }
  public static long M_Get_edit_selection_length(long X_E) {
    TextBox n = Ctl(X_E) as TextBox;
    return n == null ? 0 : n.SelectionLength;
  }
  public static void M_Set_edit_max_len(long X_E, long X_Len) {
    TextBox n = Ctl(X_E) as TextBox;
    if (n != null) {
      n.MaxLength = X_Len <= 0 ? int.MaxValue : (int) Math.Min(X_Len, int.MaxValue);
    };
  }

  // Multi-line edit. Flags: R read-only, H horizontal scroll bar (no wrapping), V vertical scroll bar,
  // E without border.
  public static long M_Create_memo(Ref_obj X_C, string X_Flags) {
    TextBox n = new TextBox();
    n.Multiline = true;
    n.ReadOnly = X_Flags.IndexOf('R') >= 0;
    n.AcceptsReturn = !n.ReadOnly;
    bool hs = X_Flags.IndexOf('H') >= 0;
    bool vs = X_Flags.IndexOf('V') >= 0;
    n.WordWrap = !hs;
    n.ScrollBars = hs && vs ? ScrollBars.Both : hs ? ScrollBars.Horizontal : vs ? ScrollBars.Vertical : ScrollBars.None;
    if (X_Flags.IndexOf('E') >= 0) {
      n.BorderStyle = BorderStyle.None;
    };
    n.Size = new Size(100, 60);
    long h = Add_control(X_C, n, false);
    Native_form nf = Form_of(X_C);
    Ref_obj sender = X_C.Obj.weak_link;
    n.TextChanged += (s, e) => Fire_value_change(nf, sender);
    return h;
  }
  public static bool M_Memo_supports_lines() {
    return true;
  }
  public static bool M_Memo_supports_text_limit() {
    return true;
  }
  public static long M_Get_memo_count_lines(long X_M) {
    TextBox n = Ctl(X_M) as TextBox;
    return n == null ? 0 : n.Lines.Length;
  }
  public static string M_Get_memo_item(long X_M, long X_Row) {
    TextBox n = Ctl(X_M) as TextBox;
    if (n == null) {
      return "";
    };
    string[] lines = n.Lines;
    return X_Row >= 0 && X_Row < lines.Length ? lines[X_Row] : "";
  }
  // Replaces line X_Row; X_Row = count adds a line.
  public static void M_Set_memo_item(long X_M, long X_Row, string X_Text) {
    TextBox n = Ctl(X_M) as TextBox;
    if (n == null) {
      return;
    };
    string[] lines = n.Lines;
    if (X_Row >= 0 && X_Row < lines.Length) {
      lines[X_Row] = X_Text;
      n.Lines = lines;
    } else if (X_Row == lines.Length) {
      n.AppendText((n.TextLength > 0 ? "\r\n" : "") + X_Text);
    };
  }
  public static string M_Get_memo_selection(long X_M) {
    TextBox n = Ctl(X_M) as TextBox;
    return n == null ? "" : n.SelectedText;
  }
  public static void M_Set_memo_selection(long X_M, string X_Text) {
    TextBox n = Ctl(X_M) as TextBox;
    if (n != null) {
      n.SelectedText = X_Text;
    };
  }
  // St_from_to of the selection: characters From..To (To inclusive) and their lines.
  public static Ref_obj M_Get_memo_range_sel(long X_M) {
    Ref_obj Result = C_Control.St_from_to.New();
    AL4.AL4_object.Object_assign_hard(ref Result, C_Control.St_from_to.New().Obj);
    TextBox n = Ctl(X_M) as TextBox;
    if (n == null) {
      return Result;
    };
    int from = n.SelectionStart;
    int to = from + n.SelectionLength - 1;
    ((C_Control.St_from_to) Result.Obj.write).f_From = from;
    ((C_Control.St_from_to) Result.Obj.write).f_To = to;
    ((C_Control.St_from_to) Result.Obj.write).f_Line_from = n.GetLineFromCharIndex(from);
    ((C_Control.St_from_to) Result.Obj.write).f_Line_to = n.GetLineFromCharIndex(Math.Max(from, to));
    return Result;
  }
  public static void M_Set_memo_range_sel(long X_M, Ref_obj X_R) {
    TextBox n = Ctl(X_M) as TextBox;
    if (n == null || AL4.AL4_system.Is_none(X_R)) {
      return;
    };
    long from = Math.Max(0, Math.Min(((C_Control.St_from_to) X_R.Obj).f_From, n.TextLength));
    long to = Math.Min(((C_Control.St_from_to) X_R.Obj).f_To, n.TextLength - 1);
    n.Select((int) from, (int) Math.Max(0, to - from + 1));
  }
  public static void M_Set_memo_max_len(long X_M, long X_Len) {
    TextBox n = Ctl(X_M) as TextBox;
    if (n != null) {
      n.MaxLength = X_Len <= 0 ? int.MaxValue : (int) Math.Min(X_Len, int.MaxValue);
    };
  }
  // True when the whole text fits in the memo without scrolling.
  public static bool M_Get_memo_entire_text_shown(Ref_obj X_M) {
    TextBox n = Ctl(X_M) as TextBox;
    if (n == null) {
      return true;
    };
    TextFormatFlags tf = TextFormatFlags.TextBoxControl | (n.WordWrap ? TextFormatFlags.WordBreak : TextFormatFlags.SingleLine);
    Size need = TextRenderer.MeasureText(n.Text + " ", n.Font, new Size(n.ClientSize.Width, int.MaxValue), tf);
    return need.Height <= n.ClientSize.Height && (n.WordWrap || need.Width <= n.ClientSize.Width);
  }

  // Combo box: a drop-down list of items ("\r\n" separated when given as one text).
  public static long M_Create_combo(Ref_obj X_C) {
    ComboBox n = new ComboBox();
    n.DropDownStyle = ComboBoxStyle.DropDownList;
    long h = Add_control(X_C, n, false);
    Native_form nf = Form_of(X_C);
    Ref_obj sender = X_C.Obj.weak_link;
    n.SelectedIndexChanged += (s, e) => Fire_selection_change(nf, sender);
    return h;
  }
  public static void M_Set_combo_items(long X_C, string X_Items) {
    ComboBox n = Ctl(X_C) as ComboBox;
    if (n == null) {
      return;
    };
    n.BeginUpdate();
    n.Items.Clear();
    if (X_Items != "") {
      foreach (string s in X_Items.Replace("\r\n", "\n").Split('\n')) {
        n.Items.Add(s);
      };
    };
    n.EndUpdate();
  }
  public static long M_Get_combo_count_items(long X_C) {
    ComboBox n = Ctl(X_C) as ComboBox;
    return n == null ? 0 : n.Items.Count;
  }
  public static string M_Combo_get_item(long X_C, long X_I) {
    ComboBox n = Ctl(X_C) as ComboBox;
    return n == null || X_I < 0 || X_I >= n.Items.Count ? "" : n.Items[(int) X_I].ToString();
  }
  public static void M_Combo_set_item(long X_C, long X_I, string X_Text) {
    ComboBox n = Ctl(X_C) as ComboBox;
    if (n != null && X_I >= 0 && X_I < n.Items.Count) {
      n.Items[(int) X_I] = X_Text;
    };
  }
  public static long M_Find_combo_item(long X_C, string X_Text) {
    ComboBox n = Ctl(X_C) as ComboBox;
    return n == null ? -1 : n.Items.IndexOf(X_Text);
  }
  public static long M_Add_combo_item(long X_C, string X_Text) {
    ComboBox n = Ctl(X_C) as ComboBox;
    return n == null ? -1 : n.Items.Add(X_Text);
  }
  public static void M_Insert_combo_item(long X_C, long X_I, string X_Text) {
    ComboBox n = Ctl(X_C) as ComboBox;
    if (n != null) {
      n.Items.Insert((int) Math.Max(0, Math.Min(X_I, n.Items.Count)), X_Text);
    };
  }
  public static long M_Get_combo_current_index(long X_C) {
    ComboBox n = Ctl(X_C) as ComboBox;
    return n == null ? -1 : n.SelectedIndex;
  }
  public static void M_Set_combo_current_index(long X_C, long X_I) {
    ComboBox n = Ctl(X_C) as ComboBox;
    if (n != null) {
      n.SelectedIndex = X_I >= 0 && X_I < n.Items.Count ? (int) X_I : -1;
    };
  }

  // List box, with one or many selected items.
  public static long M_Create_listbox(Ref_obj X_C, bool X_Multiselect) {
    ListBox n = new ListBox();
    n.IntegralHeight = false;
    n.SelectionMode = X_Multiselect ? SelectionMode.MultiExtended : SelectionMode.One;
    long h = Add_control(X_C, n, false);
    Native_form nf = Form_of(X_C);
    Ref_obj sender = X_C.Obj.weak_link;
    n.SelectedIndexChanged += (s, e) => Fire_selection_change(nf, sender);
    n.MouseDoubleClick += (s, e) => Fire_mouse(nf, 13, sender);
    return h;
  }
  static ListBox Lb(long X_L) {
    return Ctl(X_L) as ListBox;
  }
  public static void M_Listbox_clear(long X_L) {
    ListBox n = Lb(X_L);
    if (n != null) {
      n.Items.Clear();
    };
  }
  public static long M_Get_listbox_count(long X_L) {
    ListBox n = Lb(X_L);
    return n == null ? 0 : n.Items.Count;
  }
  public static string M_Get_listbox_item(long X_L, long X_I) {
    ListBox n = Lb(X_L);
    return n == null || X_I < 0 || X_I >= n.Items.Count ? "" : n.Items[(int) X_I].ToString();
  }
  public static void M_Set_listbox_item(long X_L, long X_I, string X_Text) {
    ListBox n = Lb(X_L);
    if (n == null || X_I < 0) {
      return;
    };
    if (X_I < n.Items.Count) {
      n.Items[(int) X_I] = X_Text;
    } else if (X_I == n.Items.Count) {
      n.Items.Add(X_Text);
    };
  }
  public static long M_Listbox_add_item(long X_L, string X_Text) {
    ListBox n = Lb(X_L);
    return n == null ? -1 : n.Items.Add(X_Text);
  }
  public static long M_Listbox_insert_item(long X_L, long X_I, string X_Text) {
    ListBox n = Lb(X_L);
    if (n == null) {
      return -1;
    };
    int i = (int) Math.Max(0, Math.Min(X_I, n.Items.Count));
    n.Items.Insert(i, X_Text);
    return i;
  }
  public static void M_Listbox_delete_item(long X_L, long X_I) {
    ListBox n = Lb(X_L);
    if (n != null && X_I >= 0 && X_I < n.Items.Count) {
      n.Items.RemoveAt((int) X_I);
    };
  }
  // The first selected item after X_After (-1: from the start), or -1.
  public static long M_Listbox_get_next_sel(Ref_obj X_L, long X_After) {
    ListBox n = Ctl(X_L) as ListBox;
    if (n == null) {
      return -1;
    };
    foreach (int i in n.SelectedIndices) {
      if (i > X_After) {
        return i;
      };
    };
    return -1;
  }
  public static long M_Listbox_get_sel_count(Ref_obj X_L) {
    ListBox n = Ctl(X_L) as ListBox;
    return n == null ? 0 : n.SelectedIndices.Count;
  }
  public static void M_Listbox_select_item(Ref_obj X_L, long X_I, bool X_Select) {
    ListBox n = Ctl(X_L) as ListBox;
    if (n != null && X_I >= 0 && X_I < n.Items.Count) {
      n.SetSelected((int) X_I, X_Select);
    };
  }
  public static void M_Listbox_select_all(Ref_obj X_L) {
    ListBox n = Ctl(X_L) as ListBox;
    if (n == null) {
      return;
    };
    if (n.SelectionMode == SelectionMode.One) {
      if (n.Items.Count > 0) {
        n.SelectedIndex = 0;
      };
      return;
    };
    n.BeginUpdate();
    for (int i = 0; i < n.Items.Count; i++) {
      n.SetSelected(i, true);
    };
    n.EndUpdate();
  }
  public static void M_Listbox_select_none(Ref_obj X_L) {
    ListBox n = Ctl(X_L) as ListBox;
    if (n != null) {
      n.ClearSelected();
    };
  }
  public static void M_Listbox_delete_selected(Ref_obj X_L) {
    ListBox n = Ctl(X_L) as ListBox;
    if (n == null) {
      return;
    };
    n.BeginUpdate();
    for (int i = n.Items.Count - 1; i >= 0; i--) {
      if (n.GetSelected(i)) {
        n.Items.RemoveAt(i);
      };
    };
    n.EndUpdate();
  }

  // Date picker; dates are C_Date_time.St_date_time (milliseconds of the OLE date).
  public static long M_Create_date_picker(Ref_obj X_C) {
    DateTimePicker n = new DateTimePicker();
    n.Format = DateTimePickerFormat.Short;
    long h = Add_control(X_C, n, false);
    Native_form nf = Form_of(X_C);
    Ref_obj sender = X_C.Obj.weak_link;
    n.ValueChanged += (s, e) => Fire_value_change(nf, sender);
    return h;
  }
  public static string M_Get_date_picker_text(long X_D) {
    DateTimePicker n = Ctl(X_D) as DateTimePicker;
    return n == null ? "" : n.Text;
  }
  public static Ref_obj M_Get_date_picker_date(long X_D) {
    DateTimePicker n = Ctl(X_D) as DateTimePicker;
    return C_Date_time.M_Date_time(n == null ? 0 : n.Value.ToOADate() * 24.0 * 3.6e6);
  }
  public static void M_Set_date_picker_date(long X_D, Ref_obj X_Date) {
    DateTimePicker n = Ctl(X_D) as DateTimePicker;
    if (n == null || AL4.AL4_system.Is_none(X_Date)) {
      return;
    };
    DateTime d = DateTime.FromOADate(((C_Date_time.St_date_time) X_Date.Obj).f_dt / (24.0 * 3.6e6));
    n.Value = d < n.MinDate ? n.MinDate : d > n.MaxDate ? n.MaxDate : d;
  }
  public static bool M_Get_date_picker_OK(long X_D) {
    DateTimePicker n = Ctl(X_D) as DateTimePicker;
    return n != null && n.Checked;
  }

  public static long M_Create_progress_bar(Ref_obj X_C) {
    Native_progress n = new Native_progress();
    n.Apply();
    return Add_control(X_C, n, false);
  }
  public static double M_Get_progress_bar_value(long X_P) {
    Native_progress n = Ctl(X_P) as Native_progress;
    return n == null ? 0 : n.Val;
  }
  public static void M_Set_progress_bar_value(long X_P, double X_V) {
    Native_progress n = Ctl(X_P) as Native_progress;
    if (n != null) {
      n.Val = X_V;
      n.Apply();
    };
  }
  public static double M_Get_progress_bar_maximum(long X_P) {
    Native_progress n = Ctl(X_P) as Native_progress;
    return n == null ? 0 : n.Max;
  }
  public static void M_Set_progress_bar_maximum(long X_P, double X_M) {
    Native_progress n = Ctl(X_P) as Native_progress;
    if (n != null) {
      n.Max = X_M;
      n.Apply();
    };
  }

  // Timer: each tick is the form's event 18 with the timer as sender.
  public static long M_Create_timer(Ref_obj X_T, long X_Interval, bool X_Active) {
    Native_timer n = new Native_timer();
    Native_form nf = Form_of(X_T);
    n.T.Interval = (int) Math.Max(1, Math.Min(X_Interval, int.MaxValue));
    Native_info info = new Native_info();
    info.Obj = X_T.Obj.weak_link;
    Info[n] = info;
    if (nf != null) {
      nf.Timers.Add(n);
      if (nf.Current != null) {
        nf.Current.Children.Add(n);
      };
    };
    Ref_obj sender = info.Obj;
    n.T.Tick += (s, e) => {
      if (AL4.AL4_system.Is_none(sender)) {
        n.T.Stop();
        return;
      };
      Fire(nf, 18, sender, f => f.Do.M_timer());
    };
    n.T.Enabled = X_Active;
    info.H = Register(n);
    return info.H;
  }
  public static void M_Set_timer_active(long X_T, bool X_Active) {
    Native_timer n = Ctl(X_T) as Native_timer;
    if (n != null) {
      n.T.Enabled = X_Active;
    };
  }
  public static void M_Set_timer_interval(long X_T, long X_Interval) {
    Native_timer n = Ctl(X_T) as Native_timer;
    if (n != null) {
      n.T.Interval = (int) Math.Max(1, Math.Min(X_Interval, int.MaxValue));
    };
  }

  //------------------------------------------------------------------------------------------------------------
  // Any control (also the paint boxes of AL4Form). Positions are relative to the column, in points.
  //------------------------------------------------------------------------------------------------------------
  public static void M_Set_control_pos(long X_C, double X_X, double X_Y) {
    Control n = Ctl(X_C);
    if (n != null) {
      n.Location = new Point(Px(X_X), Px(X_Y));
    };
  }
  public static void M_Set_control_size(long X_C, double X_W, double X_H) {
    Control n = Ctl(X_C);
    if (n != null) {
      n.Size = new Size(Math.Max(0, Px(X_W)), Math.Max(0, Px(X_H)));
    };
  }
  public static double M_Get_control_width(Ref_obj X_C) {
    Control n = Ctl(X_C);
    return n == null ? 0 : Pt(n.Width);
  }
  public static double M_Get_control_height(Ref_obj X_C) {
    Control n = Ctl(X_C);
    return n == null ? 0 : Pt(n.Height);
  }
  public static bool M_Get_control_disabled(Ref_obj X_C) {
    Control n = Ctl(X_C);
    return n != null && !n.Enabled;
  }
  public static bool M_Is_autosized_control(long X_C) {
    Control n = Ctl(X_C);
    Native_info i;
    return n != null && Info.TryGetValue(n, out i) && i.Autosize;
  }
  // The width a label needs for its whole text.
  public static double M_Get_label_desired_width(Ref_obj X_L) {
    Control n = Ctl(X_L);
    return n == null ? 0 : Pt(n.GetPreferredSize(Size.Empty).Width);
  }
  // The text of a label, button or check box; an auto-sized one takes the width of its text.
  public static void M_Set_control_caption(Ref_obj X_C, string X_Text) {
    Control n = Ctl(X_C);
    if (n == null) {
      return;
    };
    n.Text = X_Text;
    if (M_Is_autosized_control(((C_Control) X_C.Obj).F_Handle)) {
      Fit_width(n);
    };
  }
  public static void M_Set_control_foreground(Ref_obj X_C, long X_Color) {
    Control n = Ctl(X_C);
    if (n != null) {
      n.ForeColor = Colour(X_Color);
    };
  }
  public static void M_Set_control_background(Ref_obj X_C, long X_Color) {
    Control n = Ctl(X_C);
    if (n != null) {
      n.BackColor = Colour(X_Color);
    };
  }
  public static void M_Activate_control(long X_F, long X_C) {
    Control n = Ctl(X_C);
    if (n != null && n.CanFocus) {
      n.Focus();
    };
  }
  public static Ref_obj M_Obtain_active_control(Ref_obj X_F) {
    Native_form nf = Frm(((C_Form) X_F.Obj).F_Handle);
    Ref_obj o = null;
    if (nf != null && nf.ActiveControl != null) {
      o = Owner_of(nf.ActiveControl);
    };
    return Obj_ref(o, C_Control.NoneObj_C_Control.hard_link);
  }
  // Position inside the column, in points.
  public static double M_Get_control_left(Ref_obj X_C) {
    Control n = Ctl(X_C);
    return n == null ? 0 : Pt(n.Left);
  }
  public static double M_Get_control_top(Ref_obj X_C) {
    Control n = Ctl(X_C);
    return n == null ? 0 : Pt(n.Top);
  }
  public static void M_Set_control_hidden(Ref_obj X_C, bool X_Hidden) {
    Control n = Ctl(X_C);
    if (n != null && !(n is Native_timer)) {
      n.Visible = !X_Hidden;
    };
  }
  public static void M_Set_control_disabled(Ref_obj X_C, bool X_Disabled) {
    Control n = Ctl(X_C);
    if (n != null) {
      n.Enabled = !X_Disabled;
    };
  }
  public static string M_Get_control_caption(Ref_obj X_C) {
    Control n = Ctl(X_C);
    return n == null ? "" : n.Text;
  }
  // 0 left, 1 centre, 2 right.
  public static void M_Set_control_align(Ref_obj X_C, byte X_Align) {
    Control n = Ctl(X_C);
    ContentAlignment ca = X_Align == 1 ? ContentAlignment.MiddleCenter : X_Align == 2 ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
    if (n is Label) {
      ((Label) n).TextAlign = ca;
    } else if (n is ButtonBase) {
      ((ButtonBase) n).TextAlign = ca;
    } else if (n is TextBox) {
      ((TextBox) n).TextAlign = X_Align == 1 ? HorizontalAlignment.Center : X_Align == 2 ? HorizontalAlignment.Right : HorizontalAlignment.Left;
    };
  }
  public static void M_Set_control_font(Ref_obj X_C, string X_Face, double X_Size, string X_Styles) {
    Control n = Ctl(X_C);
    if (n == null) {
      return;
    };
    Set_font(n, X_Face, X_Size, X_Styles);
    if (M_Is_autosized_control(((C_Control) X_C.Obj).F_Handle) && n.Text != "") {
      Fit_width(n);
    };
  }
  // Calls the control's M_animation X_Count times, every X_Interval ms (event 19 of its form, the control as
  // sender); a new call replaces the running one.
  static Dictionary<Control, Timer> Animations = new Dictionary<Control, Timer>();
  public static void M_Animate_control(Ref_obj X_C, long X_Count, long X_Interval) {
    Control n = Ctl(X_C);
    if (n == null) {
      return;
    };
    Timer t;
    if (Animations.TryGetValue(n, out t)) {
      t.Dispose();
      Animations.Remove(n);
    };
    if (X_Count <= 0) {
      return;
    };
    Native_form nf = Form_of(X_C);
    Ref_obj sender = X_C.Obj.weak_link;
    long rest = X_Count;
    t = new Timer();
    t.Interval = (int) Math.Max(1, Math.Min(X_Interval, int.MaxValue));
    t.Tick += (s, e) => {
      rest--;
      if (rest <= 0 || n.IsDisposed || AL4.AL4_system.Is_none(sender)) {
        t.Dispose();
        Animations.Remove(n);
      };
      if (!AL4.AL4_system.Is_none(sender) && !n.IsDisposed) {
        Fire(nf, 19, sender, f => ((C_Control) sender.Obj).Do.M_animation());
      };
    };
    Animations[n] = t;
    t.Start();
  }
  // A control (a paint box) tells its form that its selection changed.
  public static void M_Control_selection_change(Ref_obj X_C) {
    Fire_selection_change(Form_of(X_C), X_C);
  }
}
} // namespace AL4_project
