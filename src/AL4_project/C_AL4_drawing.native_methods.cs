/*
 * Maps drawing requests onto Windows Forms and System.Drawing: paint boxes, scroll bars, bitmaps,
 * canvases, cursors and the caret are all reached by integer handles that index the shared tables
 * AL4.AL4Form.All_descriptors and AL4.AL4Form.All_bitmaps. Most methods either unpack geometry
 * records into plain numbers before calling an AL4Form worker, or check a zero handle and then act
 * on the control the handle finds. Image loaders first read the whole stream into bytes; PCX, PSD,
 * XPM and Photo CD are decoded here into 0xAARRGGBB pixels that set_bitmap_argb writes into the
 * bitmap handle. Any other format goes to an AL4Form decoder.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Collections.Generic;

namespace AL4_project {
public partial class C_AL4_drawing : AL4.AL4_object {
  /// <summary>
  /// ToArgb gives 0xAARRGGBB; the last step swaps the red and blue bytes and forces alpha to 0xFF.
  /// For example, 0xFF112233 becomes 0xFF332211. Any X_C outside 0 to 24 leaves Result at 0, which
  /// comes out as 0xFF000000, opaque black.
  /// </summary>
  public static long M_Get_system_color(byte X_C) {
    long Result = 0;
  {
    switch (X_C) {
      case 0 : Result = SystemColors.ActiveCaption.ToArgb();
        break;
      case 1 : Result = SystemColors.GradientActiveCaption.ToArgb();
        break;
      case 2 : Result = SystemColors.ActiveBorder.ToArgb();
        break;
      case 3 : Result = SystemColors.ActiveCaptionText.ToArgb();
        break;
      case 4 : Result = SystemColors.Control.ToArgb();
        break;
      case 5 : Result = SystemColors.ControlText.ToArgb();
        break;
      case 6 : Result = SystemColors.ControlLightLight.ToArgb();
        break;
      case 7 : Result = SystemColors.ControlDark.ToArgb();
        break;
      case 8 : Result = SystemColors.Desktop.ToArgb();
        break;
      case 9 : Result = SystemColors.GrayText.ToArgb();
        break;
      case 10 : Result = SystemColors.Info.ToArgb();
        break;
      case 11 : Result = SystemColors.InfoText.ToArgb();
        break;
      case 12 : Result = SystemColors.InactiveCaption.ToArgb();
        break;
      case 13 : Result = SystemColors.GradientInactiveCaption.ToArgb();
        break;
      case 14 : Result = SystemColors.InactiveBorder.ToArgb();
        break;
      case 15 : Result = SystemColors.InactiveCaptionText.ToArgb();
        break;
      case 16 : Result = SystemColors.Menu.ToArgb();
        break;
      case 17 : Result = SystemColors.MenuText.ToArgb();
        break;
      case 18 : Result = SystemColors.MenuHighlight.ToArgb();
        break;
      case 19 : Result = SystemColors.ScrollBar.ToArgb();
        break;
      case 20 : Result = SystemColors.Window.ToArgb();
        break;
      case 21 : Result = SystemColors.WindowText.ToArgb();
        break;
      case 22 : Result = SystemColors.WindowFrame.ToArgb();
        break;
      case 23 : Result = SystemColors.Highlight.ToArgb();
        break;
      case 24 : Result = SystemColors.HighlightText.ToArgb();
        break;
    };
    // The cast to int makes the value negative, because the top byte is always 0xFF, and it is
    // sign-extended when stored back in the long.
    Result = (int) ((Result&0xff) << 16 | (Result&0xff0000) >> 16 | (Result&0xff00) | 0xff000000);
  }
    return Result;
  }
  public static byte M_Get_rgba_order() {
    byte Result = 0;
  {
    Result = 0;
  }
    return Result;
  }
  public static long M_Create_paint_box(AL4.Ref_obj X_P, string X_Scroll) {
    long Result = 0;
    long V_f = 0;
  {
    V_f = ((C_Form) ((C_Control) X_P.Obj).F_Form_.Obj).F_Handle;
    // Each scroll flag is on when its letter appears in X_Scroll; the test is case-sensitive, so
    // "V" turns on the vertical bar but "v" does not. The last argument, true, is the one place
    // where this call differs from M_Create_scene_2D.
    Result = M_do_Create_paint_box(V_f, X_P, (!"V".Equals("") && X_Scroll.IndexOf("V", StringComparison.CurrentCulture) >= 0), (!"H".Equals("") && X_Scroll.IndexOf("H", StringComparison.CurrentCulture) >= 0), (!"F".Equals("") && X_Scroll.IndexOf("F", StringComparison.CurrentCulture) >= 0), true);
  }
    return Result;
  }
  public static long M_do_Create_paint_box(long X_Form, AL4.Ref_obj X_P, bool X_Vert, bool X_Hor, bool X_Focus, bool X_Calls_paint) {
    long Result = 0;
  {
    Result = AL4.AL4Form.Do_Create_paintbox((int) X_Form, X_P, X_Vert, X_Hor, X_Focus, X_Calls_paint);
  }
    return Result;
  }
  public static long M_Create_scene_2D(AL4.Ref_obj X_P, string X_Options) {
    long Result = 0;
    long V_f = 0;
  {
    // The handle comes from the form that owns the control, so the control must already be
    // attached to a form with a handle.
    V_f = ((C_Form) ((C_Control) X_P.Obj).F_Form_.Obj).F_Handle;
    Result = M_do_Create_paint_box(V_f, X_P, (!"V".Equals("") && X_Options.IndexOf("V", StringComparison.CurrentCulture) >= 0), (!"H".Equals("") && X_Options.IndexOf("H", StringComparison.CurrentCulture) >= 0), (!"F".Equals("") && X_Options.IndexOf("F", StringComparison.CurrentCulture) >= 0), false);
  }
    return Result;
  }
  public static void M_Invalidate_paintbox(long X_H, AL4.Ref_obj X_R) {
  {
    M_do_Invalidate(X_H, ((C_Geometry.St_point) ((C_Geometry.St_rect) X_R.Obj).f_Loc.Obj).f_X, ((C_Geometry.St_point) ((C_Geometry.St_rect) X_R.Obj).f_Loc.Obj).f_Y, ((C_Geometry.St_rect) X_R.Obj).f_Width, ((C_Geometry.St_rect) X_R.Obj).f_Height);
  }
  }
  /// <summary>
  /// A zero handle, or a box that is painting at that moment, leaves the request ignored.
  /// </summary>
  public static void M_do_Invalidate(long X_PB, double X_X, double X_Y, double X_W, double X_H) {
    if (X_PB == 0) {
      return;
    };
    AL4.Scrolled_paintbox W_sc = (AL4.Scrolled_paintbox) AL4.AL4Form.All_descriptors[(int) X_PB];
    if (W_sc.is_painting_now) {
      return;
    };
    RectangleF W_rect = new RectangleF(AL4.AL4Form.Points_float(X_X), AL4.AL4Form.Points_float(X_Y), 
      AL4.AL4Form.Points_float(X_W), AL4.AL4Form.Points_float(X_H));
    // Inflate grows the rectangle by one unit on every side before it is truncated to int. For
    // example, (10.6, 4, 5, 3) becomes (9.6, 3, 7, 5) and then the integer rectangle (9, 3, 7, 5).
    W_rect.Inflate(1, 1);
    AL4.AL4Form.reset_exception_state(W_sc.PBox);
    W_sc.PBox.Invalidate(new System.Drawing.Rectangle((int) W_rect.X, (int) W_rect.Y, 
      (int) (W_rect.Width), (int) (W_rect.Height)));
  }
  /// <summary>
  /// The same zero-handle and painting-now checks as M_do_Invalidate apply here; Update then
  /// repaints any invalid region at once.
  /// </summary>
  public static void M_Update_paintbox(long X_H) {
    if (X_H == 0) {
      return;
    };
    AL4.Scrolled_paintbox W_sc = (AL4.Scrolled_paintbox) AL4.AL4Form.All_descriptors[(int) X_H];
    if (W_sc.is_painting_now) {
      return;
    };
    AL4.AL4Form.reset_exception_state(W_sc.PBox);
    W_sc.PBox.Update();
  }
  public static void M_Get_invalid_rect(long X_H, AL4.ArrayReal X_A) {
  {
  }
  }
  public static void M_Set_paintbox_content_area(long X_P, double X_W, double X_H, double X_Row_w, double X_Line_h) {
    if (X_P == 0) {
      return;
    };
    AL4.AL4Form.Do_set_content_area_size((int) X_P, X_W, X_H, X_Row_w, X_Line_h);
  }
  /// <summary>
  /// There is no zero-handle check here, so the handle must index an existing Scrolled_paintbox;
  /// the width is converted back from pixels by AL4Form.Pixels.
  /// </summary>
  public static double M_Paintbox_client_width(long X_P) {
    double Result = 0;
    AL4.Scrolled_paintbox W_s = (AL4.Scrolled_paintbox) AL4.AL4Form.All_descriptors[(int) X_P];
    Result = AL4.AL4Form.Pixels(W_s.PBox.Width);
    return Result;
  }
  public static double M_Paintbox_client_height(long X_P) {
    double Result = 0;
    AL4.Scrolled_paintbox W_s = (AL4.Scrolled_paintbox) AL4.AL4Form.All_descriptors[(int) X_P];
    Result = AL4.AL4Form.Pixels(W_s.PBox.Height);
    return Result;
  }
  public static void M_Set_paint_lines_line_height(long X_P, double X_H) {
    if (X_P == 0) {
      return;
    };
    AL4.AL4Form.Do_set_paint_lines_line_height((int) X_P, X_H);
  }
  /// <summary>
  /// Returns 0 for a zero handle, and also when the box has no horizontal bar.
  /// </summary>
  public static double M_Get_hscroll_height(long X_H) {
    double Result = 0;
    if (X_H == 0) {
      return Result;
    };
    AL4.Scrolled_paintbox W_sc = (AL4.Scrolled_paintbox) AL4.AL4Form.All_descriptors[(int) X_H];
    if (W_sc.HBar != null) {
      Result = AL4.AL4Form.Pixels(W_sc.HBar.Height);
    };
    return Result;
  }
  public static double M_Get_vscroll_width(long X_H) {
    double Result = 0;
    if (X_H == 0) {
      return Result;
    };
    AL4.Scrolled_paintbox W_sc = (AL4.Scrolled_paintbox) AL4.AL4Form.All_descriptors[(int) X_H];
    if (W_sc.VBar != null) {
      Result = AL4.AL4Form.Pixels(W_sc.VBar.Width);
    };
    return Result;
  }
  /// <summary>
  /// X_What is lowered and searched for "v" first, so a string holding both letters reads only the
  /// vertical bar. A coefficient above 1 scales the bar's integer value: a value of 2 with
  /// coeff_vert 4 reads as 8. A missing bar or an empty X_What gives 0.
  /// </summary>
  public static double M_Get_scroll_position(long X_H, string X_What) {
    double Result = 0;
    bool V_v = false;
    bool V_h = false;
    if (X_H == 0) {
      return Result;
    };
    V_v = (!"v".Equals("") && C_String_functions.M_Lower(X_What).IndexOf("v", StringComparison.CurrentCulture) >= 0);
    V_h = (!"h".Equals("") && C_String_functions.M_Lower(X_What).IndexOf("h", StringComparison.CurrentCulture) >= 0);
    AL4.Scrolled_paintbox W_sc = (AL4.Scrolled_paintbox) AL4.AL4Form.All_descriptors[(int) X_H];
    if (V_v && W_sc.VBar != null) {
      if (W_sc.coeff_vert <= 1) {
        Result = W_sc.VBar.Value;
      } else {
        Result = W_sc.VBar.Value*W_sc.coeff_vert;
      };
    } else if (V_h && W_sc.HBar != null) {
      if (W_sc.coeff_horz <= 1) {
        Result = W_sc.HBar.Value;
      } else {
        Result = W_sc.HBar.Value*W_sc.coeff_horz;
      };
    };
    return Result;
  }
  public static void M_Set_scroll_position(long X_H, string X_What, double X_Value) {
    bool V_v = false;
    bool V_h = false;
    if (X_H == 0) {
      return;
    };
    V_v = (!"v".Equals("") && C_String_functions.M_Lower(X_What).IndexOf("v", StringComparison.CurrentCulture) >= 0);
    V_h = (!"h".Equals("") && C_String_functions.M_Lower(X_What).IndexOf("h", StringComparison.CurrentCulture) >= 0);
    AL4.Scrolled_paintbox W_sc = (AL4.Scrolled_paintbox) AL4.AL4Form.All_descriptors[(int) X_H];
    if (V_v && W_sc.VBar != null) {
      // The position is divided by the coefficient, offset by Minimum and rounded half to even.
      // For example, 10 with coeff_vert 4 and Minimum 0 gives 2.5, which rounds to 2. A result
      // outside Minimum to Maximum is dropped without any change to the bar.
      int W_newI = (int) (Math.Round(W_sc.VBar.Minimum + X_Value/W_sc.coeff_vert));
      if (W_newI >= W_sc.VBar.Minimum && W_newI <= W_sc.VBar.Maximum) {
        W_sc.VBar.Value = W_newI;
      };
    } else if (V_h && W_sc.HBar != null) {
      int W_newI = (int) (Math.Round(W_sc.HBar.Minimum + X_Value/W_sc.coeff_horz));
      if (W_newI >= W_sc.HBar.Minimum && W_newI <= W_sc.HBar.Maximum) {
        W_sc.HBar.Value = W_newI;
      };
    };
  }
  public static void M_Invalidate_picture(long X_H) {
  {
    AL4.AL4Form.Do_Invalidate_picture((int) X_H);
  }
  }
  public static long M_Create_bitmap(AL4.Ref_obj X_B, long X_Bpp) {
    long Result = 0;
  {
    Result = AL4.AL4Form.Do_Create_bitmap(X_B, (int) X_Bpp);
  }
    return Result;
  }
  /// <summary>
  /// Zero and negative handles give a depth of 0 without touching All_bitmaps.
  /// </summary>
  public static long M_Get_bitmap_depth(long X_B) {
    long Result = 0;
    if (X_B <= 0) {
      return Result;
    };
    AL4.BitmapEx W_bb = AL4.AL4Form.All_bitmaps[(int) X_B];
    Result = W_bb.Bpp;
    return Result;
  }
  public static void M_Set_bitmap_size(long X_B, long X_W, long X_H) {
    if (X_B <= 0) {
      return;
    };
    AL4.AL4Form.Do_Set_bitmap_size((int) X_B, (int) X_W, (int) X_H);
  }
  /// <summary>
  /// W_s starts as the NONE stream's link, so the finally block has a link to decrement even when
  /// M_Read_file_stream throws. The boolean from M_Get_bitmap_from_stream is not passed back to the
  /// caller.
  /// </summary>
  public static void M_Load_bitmap_native(long X_B, string X_Path) {
    AL4.Ref_obj W_s = (AL4.Ref_obj) C_File_stream.NoneObj_C_File_stream.hard_link;
    try {
      AL4.AL4_object.Object_assign_hard(ref W_s, C_File_stream.M_Read_file_stream(X_Path).Obj);
      W_s.Ref_dec_hard();
      M_Get_bitmap_from_stream(W_s, X_B);
    } finally {
      W_s.Ref_dec_hard();};
  }
  /// <summary>
  /// Each stream loader below follows the same steps. It empties the byte buffer, takes the stream
  /// size, loads that many bytes, and returns false if the load fails. Otherwise it hands the bytes
  /// to an AL4Form decoder. The finally block clears the buffer and discards the size record on
  /// every path, including the early return.
  /// </summary>
  public static bool M_Get_bitmap_from_stream(AL4.Ref_obj X_Source, long X_B) {
    bool Result = false;
    AL4.DynAByte W_by = new AL4.DynAByte();
    AL4.Ref_obj W_len = (AL4.Ref_obj) C_Long_int.St_long.New();
    try {
      W_by.Delete_range(0, 2147483647);
      AL4.AL4_object.Object_assign_hard(ref W_len, ((C_Stream) X_Source.Obj).Do.M_Size().Obj);
      W_len.Ref_dec_hard();
      if (!((C_Stream) X_Source.Obj).Do.M_Load_bytes(W_by, C_Long_int.M_To_int(W_len))) {
        return Result;
      };
      // The divisor argument is 1 here; the _ex loaders pass X_Div instead.
      Result = AL4.AL4Form.Do_get_bitmap_from_stream(W_by, (int) X_B, 1);
      return Result;
    } finally {
      W_by.Clear();
      W_len.Discard_struct();};
  }
  public static bool M_Get_jpeg_from_stream(AL4.Ref_obj X_Source, long X_B) {
    bool Result = false;
    AL4.DynAByte W_by = new AL4.DynAByte();
    AL4.Ref_obj W_len = (AL4.Ref_obj) C_Long_int.St_long.New();
    try {
      W_by.Delete_range(0, 2147483647);
      AL4.AL4_object.Object_assign_hard(ref W_len, ((C_Stream) X_Source.Obj).Do.M_Size().Obj);
      W_len.Ref_dec_hard();
      if (!((C_Stream) X_Source.Obj).Do.M_Load_bytes(W_by, C_Long_int.M_To_int(W_len))) {
        return Result;
      };
      Result = AL4.AL4Form.Do_get_bitmap_from_stream(W_by, (int) X_B, 1);
      return Result;
    } finally {
      W_by.Clear();
      W_len.Discard_struct();};
  }
  /// <summary>
  /// This has the same steps as the loader above, except that X_Div is passed to the decoder,
  /// truncated to int.
  /// </summary>
  public static bool M_Get_jpeg_from_stream_ex(AL4.Ref_obj X_Source, long X_B, long X_Div) {
    bool Result = false;
    AL4.DynAByte W_by = new AL4.DynAByte();
    AL4.Ref_obj W_len = (AL4.Ref_obj) C_Long_int.St_long.New();
    try {
      W_by.Delete_range(0, 2147483647);
      AL4.AL4_object.Object_assign_hard(ref W_len, ((C_Stream) X_Source.Obj).Do.M_Size().Obj);
      W_len.Ref_dec_hard();
      if (!((C_Stream) X_Source.Obj).Do.M_Load_bytes(W_by, C_Long_int.M_To_int(W_len))) {
        return Result;
      };
      Result = AL4.AL4Form.Do_get_bitmap_from_stream(W_by, (int) X_B, (int) X_Div);
      return Result;
    } finally {
      W_by.Clear();
      W_len.Discard_struct();};
  }
  public static bool M_Get_png_from_stream(AL4.Ref_obj X_Source, long X_B) {
    bool Result = false;
    AL4.DynAByte W_by = new AL4.DynAByte();
    AL4.Ref_obj W_len = (AL4.Ref_obj) C_Long_int.St_long.New();
    try {
      W_by.Delete_range(0, 2147483647);
      AL4.AL4_object.Object_assign_hard(ref W_len, ((C_Stream) X_Source.Obj).Do.M_Size().Obj);
      W_len.Ref_dec_hard();
      if (!((C_Stream) X_Source.Obj).Do.M_Load_bytes(W_by, C_Long_int.M_To_int(W_len))) {
        return Result;
      };
      Result = AL4.AL4Form.Do_get_bitmap_from_stream(W_by, (int) X_B, 1);
      return Result;
    } finally {
      W_by.Clear();
      W_len.Discard_struct();};
  }
  public static bool M_Get_png_from_stream_ex(AL4.Ref_obj X_Source, long X_B, long X_Div) {
    bool Result = false;
    AL4.DynAByte W_by = new AL4.DynAByte();
    AL4.Ref_obj W_len = (AL4.Ref_obj) C_Long_int.St_long.New();
    try {
      W_by.Delete_range(0, 2147483647);
      AL4.AL4_object.Object_assign_hard(ref W_len, ((C_Stream) X_Source.Obj).Do.M_Size().Obj);
      W_len.Ref_dec_hard();
      if (!((C_Stream) X_Source.Obj).Do.M_Load_bytes(W_by, C_Long_int.M_To_int(W_len))) {
        return Result;
      };
      Result = AL4.AL4Form.Do_get_bitmap_from_stream(W_by, (int) X_B, (int) X_Div);
      return Result;
    } finally {
      W_by.Clear();
      W_len.Discard_struct();};
  }
  public static bool M_Get_gif_from_stream(AL4.Ref_obj X_Source, long X_B) {
    bool Result = false;
    AL4.DynAByte W_by = new AL4.DynAByte();
    AL4.Ref_obj W_len = (AL4.Ref_obj) C_Long_int.St_long.New();
    try {
      W_by.Delete_range(0, 2147483647);
      AL4.AL4_object.Object_assign_hard(ref W_len, ((C_Stream) X_Source.Obj).Do.M_Size().Obj);
      W_len.Ref_dec_hard();
      if (!((C_Stream) X_Source.Obj).Do.M_Load_bytes(W_by, C_Long_int.M_To_int(W_len))) {
        return Result;
      };
      Result = AL4.AL4Form.Do_get_bitmap_from_stream(W_by, (int) X_B, 1);
      return Result;
    } finally {
      W_by.Clear();
      W_len.Discard_struct();};
  }
  public static bool M_Get_animated_gif_from_stream(AL4.Ref_obj X_Source, long X_B) {
    bool Result = false;
    AL4.DynAByte W_by = new AL4.DynAByte();
    AL4.Ref_obj W_len = (AL4.Ref_obj) C_Long_int.St_long.New();
    try {
      W_by.Delete_range(0, 2147483647);
      AL4.AL4_object.Object_assign_hard(ref W_len, ((C_Stream) X_Source.Obj).Do.M_Size().Obj);
      W_len.Ref_dec_hard();
      if (!((C_Stream) X_Source.Obj).Do.M_Load_bytes(W_by, C_Long_int.M_To_int(W_len))) {
        return Result;
      };
      Result = AL4.AL4Form.Do_get_bitmap_from_stream(W_by, (int) X_B, 1);
      return Result;
    } finally {
      W_by.Clear();
      W_len.Discard_struct();};
  }
  public static long M_Get_gif_frames_count(long X_H) {
    long Result = 0;
    // Counts frames along the first frame dimension the image lists; the handle must index an
    // existing bitmap.
    AL4.BitmapEx W_info = (AL4.BitmapEx) AL4.AL4Form.All_bitmaps[(int) X_H];
    FrameDimension W_dim = new FrameDimension(W_info.Bmp.FrameDimensionsList[0]); 
    Result = W_info.Bmp.GetFrameCount(W_dim);
    return Result;
  }
  public static void M_Set_gif_current_frame(long X_H, long X_I) {
  {
    AL4.AL4Form.Do_Set_gif_current_frame((int) X_H, (int) X_I);
  }
  }
  public static long M_Get_gif_frame_duration(long X_H) {
    long Result = 0;
    AL4.BitmapEx W_info = (AL4.BitmapEx) AL4.AL4Form.All_bitmaps[(int) X_H];
    // Only the first two bytes of the property value are read, little-endian, and multiplied by
    // ten; the bytes 0x0A 0x00 give 100. GetPropertyItem throws ArgumentException when the image
    // has no such property.
    PropertyItem W_prop = W_info.Bmp.GetPropertyItem(0x5100);
    Result = ((W_prop.Value[0] + W_prop.Value[1]*256))*10;
    return Result;
  }
  // ZSoft PCX, 8 bits a plane: 1 plane with the palette of 256 colours after a byte 12 at the end, or 3 planes (R, G, B)
  // in each row; RLE (a byte 0xC0 + n repeats the next byte n times) or raw.
  public static bool M_Get_pcx_from_stream(AL4.Ref_obj X_Source, long X_B) {
    try {
      byte[] W_a = AL4.AL4Form.Stream_bytes(X_Source);
      // Besides the 128-byte header, byte 0 must be 10 and byte 3 must be 8, the bits a plane
      // named above.
      if (W_a.Length < 128 || W_a[0] != 10 || W_a[3] != 8) {
        return false;
      };
      // The sizes are inclusive bounds, so with xmin 0 and xmax 639 the width is 640.
      int W_w = BitConverter.ToUInt16(W_a, 8) - BitConverter.ToUInt16(W_a, 4) + 1;
      int W_h = BitConverter.ToUInt16(W_a, 10) - BitConverter.ToUInt16(W_a, 6) + 1;
      // W_bpl is the stored length of one plane's row and may be longer than the width; W_pal is
      // where a 256-colour palette starts if it fills the last 768 bytes.
      int W_planes = W_a[65], W_bpl = BitConverter.ToUInt16(W_a, 66), W_pal = W_a.Length - 768;
      // A single plane needs the palette to start past the header, with the byte before it equal
      // to 12; otherwise exactly 3 planes are required, and any other plane count is rejected.
      if (W_planes == 1 ? W_pal <= 128 || W_a[W_pal - 1] != 12 : W_planes != 3) {
        return false;
      };
      byte[] W_rows = new byte[W_h * W_planes * W_bpl];
      for (int W_i = 128, W_o = 0; W_o < W_rows.Length && W_i < W_a.Length; ) {
        // RLE is used only when byte 2 is 1. A byte of 0xC0 or above then gives its low six bits
        // as a count for the byte after it, so C3 7F writes three 7F bytes. In raw files every
        // byte is copied once.
        int W_n = W_a[2] == 1 && W_a[W_i] >= 0xC0 ? W_a[W_i++] & 0x3F : 1;
        // Output stops when the row buffer is full; input that ends early leaves the rest of the
        // buffer zero, and a count byte at the very end throws IndexOutOfRangeException, which the
        // filter below turns into false.
        for (byte W_v = W_a[W_i++]; W_n > 0 && W_o < W_rows.Length; W_n--) W_rows[W_o++] = W_v;
      };
      int[] W_px = new int[W_w * W_h];
      for (int W_y = 0; W_y < W_h; W_y++) {
        for (int W_x = 0; W_x < W_w; W_x++) {
          // Within a decoded row, the planes follow one another. With W_bpl 640, pixel 5 of row 0
          // takes red from byte 5, green from 645 and blue from 1285. With one plane, the byte is
          // instead a palette index times three from W_pal.
          int W_r = W_y * W_planes * W_bpl + W_x, W_c = W_pal + 3 * W_rows[W_r];
          W_px[W_y * W_w + W_x] = W_planes == 1 ? argb(255, W_a[W_c], W_a[W_c + 1], W_a[W_c + 2]) : argb(255, W_rows[W_r], W_rows[W_r + W_bpl], W_rows[W_r + 2 * W_bpl]);
        };
      };
      return set_bitmap_argb(X_B, W_w, W_h, W_px);
    } catch (Exception W_e) when (W_e is IndexOutOfRangeException || W_e is ArgumentException || W_e is FormatException) {
      return false;   // a cut or damaged file
    };
  }
  // Photoshop: the merged image after the colour mode data, the image resources and the layers, 8 bits a channel, each
  // channel whole, raw or RLE (PackBits, after a table of row lengths); grey (and others as grey), indexed (a palette of
  // 256 reds, 256 greens, 256 blues), RGB or CMYK; a further channel is the transparency when the layer count is negative.
  // 16 bits a channel (big-endian samples) are read as the high byte of each.
  public static bool M_Get_psd_from_stream(AL4.Ref_obj X_Source, long X_B) {
    try {
      byte[] W_a = AL4.AL4Form.Stream_bytes(X_Source);
      // The first four bytes are read little-endian and compared with a fixed value; every other
      // header number is big-endian through be. The version must be 1 and the depth 8 or 16.
      if (W_a.Length < 34 || BitConverter.ToInt32(W_a, 0) != 0x53504238 || be(W_a, 4, 2) != 1 || be(W_a, 22, 2) != 8 && be(W_a, 22, 2) != 16) {
        return false;
      };
      int W_ch = be(W_a, 12, 2), W_h = be(W_a, 14, 4), W_w = be(W_a, 18, 4), W_mode = be(W_a, 24, 2), W_n = W_w * W_h;
      // W_nc is the number of colour channels: 3 for mode 3, 4 for mode 4 and 1 otherwise. The
      // palette for mode 2 starts at byte 30, right after the 4-byte length of the colour mode
      // data.
      int W_nc = W_mode == 3 ? 3 : W_mode == 4 ? 4 : 1, W_pal = 30;
      // Three length-prefixed sections are skipped in turn: colour mode data, image resources and
      // layers, each jump adding 4 for the length word itself.
      int W_i = 30 + be(W_a, 26, 4);
      W_i += 4 + be(W_a, W_i, 4);
      // Alpha needs a channel beyond the colour channels, a layer section at least 6 bytes long,
      // and a negative 16-bit layer count read as signed through the short cast.
      bool W_alpha = W_ch > W_nc && be(W_a, W_i, 4) >= 6 && (short) be(W_a, W_i + 8, 2) < 0;
      W_i += 4 + be(W_a, W_i, 4);
      int W_bps = be(W_a, 22, 2) / 8;
      byte[] W_pl = new byte[W_ch * W_n * W_bps];
      if (be(W_a, W_i, 2) == 0) {
        Array.Copy(W_a, W_i + 2, W_pl, 0, W_pl.Length);
      } else {
        // RLE data starts after the table of row lengths, two bytes for each row of each channel.
        // A header byte of 0 to 127 copies that many plus one literal bytes, so 0x02 copies 3. -1
        // to -127 repeats the next byte 1 minus n times, so -3 gives 4 copies. -128 is skipped.
        // Running past the input throws and ends as false.
        for (int W_j = W_i + 2 + 2 * W_ch * W_h, W_o = 0; W_o < W_pl.Length; ) {
          int W_c = (sbyte) W_a[W_j++];
          if (W_c >= 0) {
            Array.Copy(W_a, W_j, W_pl, W_o, W_c + 1);
            W_j += W_c + 1;
            W_o += W_c + 1;
          } else if (W_c > -128) {
            for (byte W_v = W_a[W_j++]; W_c <= 0; W_c++) W_pl[W_o++] = W_v;
          };
        };
      };
      // Keeps the first, high byte of each big-endian sample, packing the planes down in place.
      // This is sound because index 2p is never behind p; samples 12 34 56 78 become 12 56.
      for (int W_p = 0; W_bps == 2 && W_p < W_ch * W_n; W_p++) W_pl[W_p] = W_pl[2 * W_p];
      int[] W_px = new int[W_n];
      for (int W_p = 0; W_p < W_n; W_p++) {
        // Channel k of pixel p sits at k times W_n plus p, since each channel is stored whole; the
        // alpha channel comes right after the colour channels.
        int W_c0 = W_pl[W_p], W_al = W_alpha ? W_pl[W_nc * W_n + W_p] : 255;
        if (W_mode == 3) {
          W_px[W_p] = argb(W_al, W_c0, W_pl[W_n + W_p], W_pl[2 * W_n + W_p]);
        } else if (W_mode == 4) {
          int W_k = W_pl[3 * W_n + W_p];
          // Each colour channel is scaled by the fourth channel over 255 with integer division:
          // 200 with a fourth channel of 128 gives 100.
          W_px[W_p] = argb(W_al, W_c0 * W_k / 255, W_pl[W_n + W_p] * W_k / 255, W_pl[2 * W_n + W_p] * W_k / 255);
        } else if (W_mode == 2) {
          // An indexed pixel looks up its red, green and blue in three 256-byte tables at W_pal,
          // W_pal + 256 and W_pal + 512.
          W_px[W_p] = argb(W_al, W_a[W_pal + W_c0], W_a[W_pal + 256 + W_c0], W_a[W_pal + 512 + W_c0]);
        } else {
          W_px[W_p] = argb(W_al, W_c0, W_c0, W_c0);
        };
      };
      return set_bitmap_argb(X_B, W_w, W_h, W_px);
    } catch (Exception W_e) when (W_e is IndexOutOfRangeException || W_e is ArgumentException || W_e is FormatException) {
      return false;   // a cut or damaged file
    };
  }
  public static bool M_Get_tga_from_stream(AL4.Ref_obj X_Source, long X_B) {
    bool Result = false;
    Result = M_Get_webp_from_stream(X_Source, X_B);   // ImageSharp decodes Targa as well
    return Result;
  }
  /// <summary>
  /// This has the same read-all-then-decode steps as M_Get_bitmap_from_stream, with a divisor of 1.
  /// </summary>
  public static bool M_Get_tiff_from_stream(AL4.Ref_obj X_Source, long X_B) {
    bool Result = false;
    AL4.DynAByte W_by = new AL4.DynAByte();
    AL4.Ref_obj W_len = (AL4.Ref_obj) C_Long_int.St_long.New();
    try {
      W_by.Delete_range(0, 2147483647);
      AL4.AL4_object.Object_assign_hard(ref W_len, ((C_Stream) X_Source.Obj).Do.M_Size().Obj);
      W_len.Ref_dec_hard();
      if (!((C_Stream) X_Source.Obj).Do.M_Load_bytes(W_by, C_Long_int.M_To_int(W_len))) {
        return Result;
      };
      Result = AL4.AL4Form.Do_get_bitmap_from_stream(W_by, (int) X_B, 1);
      return Result;
    } finally {
      W_by.Clear();
      W_len.Discard_struct();};
  }
  /// <summary>
  /// The bytes go to Do_get_webp_from_stream instead of the general decoder, and
  /// M_Get_tga_from_stream reaches this path too.
  /// </summary>
  public static bool M_Get_webp_from_stream(AL4.Ref_obj X_Source, long X_B) {
    bool Result = false;
    AL4.DynAByte W_by = new AL4.DynAByte();
    AL4.Ref_obj W_len = (AL4.Ref_obj) C_Long_int.St_long.New();
    try {
      W_by.Delete_range(0, 2147483647);
      AL4.AL4_object.Object_assign_hard(ref W_len, ((C_Stream) X_Source.Obj).Do.M_Size().Obj);
      W_len.Ref_dec_hard();
      if (!((C_Stream) X_Source.Obj).Do.M_Load_bytes(W_by, C_Long_int.M_To_int(W_len))) {
        return Result;
      };
      Result = AL4.AL4Form.Do_get_webp_from_stream(W_by, (int) X_B);
      return Result;
    } finally {
      W_by.Clear();
      W_len.Discard_struct();};
  }
  public static bool M_Save_to_stream_webp(long X_B, AL4.Ref_obj X_S, double X_Q, bool X_Lossless) {
    bool Result = false;
    if (X_B <= 0) {
      return Result;
    };
    // The quality is truncated to int, so 79.9 is passed as 79.
    Result = AL4.AL4Form.Do_Save_to_stream_webp((int) X_B, X_S, (int) X_Q, X_Lossless);
    return Result;
  }
  // XPM3: the C strings "width height colours chars_per_pixel", one per colour ("chars c colour", the colour #hex, a name
  // or None), then the rows of pixels.
  public static bool M_Get_xpm_from_stream(AL4.Ref_obj X_Source, long X_B) {
    try {
      // Each byte becomes one character, so the quote and comment markers can be found by
      // character index.
      string W_t = System.Text.Encoding.GetEncoding(28591).GetString(AL4.AL4Form.Stream_bytes(X_Source));
      List<string> W_s = new List<string>();
      // Gathers the text of each double-quoted string in order; text inside a comment is skipped,
      // so quotes there are not collected.
      for (int W_i = 0; W_i >= 0 && W_i < W_t.Length; W_i++) {
        if (W_t[W_i] == '"') {
          int W_e = W_t.IndexOf('"', W_i + 1);
          if (W_e < 0) break;   // an unclosed string
          W_s.Add(W_t.Substring(W_i + 1, W_e - W_i - 1));
          W_i = W_e;
        } else if (W_t[W_i] == '/' && W_i + 1 < W_t.Length && W_t[W_i + 1] == '*') {
          W_i = W_t.IndexOf("*/", W_i + 2, StringComparison.Ordinal);
          if (W_i < 0) break;   // an unclosed comment
          // W_i now points at the closing "*"; this step and the loop's own increment move past
          // the "/".
          W_i++;
        };
      };
      char[] W_ws = new char[] {' ', '\t'};
      string[] W_keys = new string[] {"c", "m", "g4", "g", "s"};
      string[] W_hd = W_s.Count > 0 ? W_s[0].Split(W_ws, StringSplitOptions.RemoveEmptyEntries) : new string[0];
      int W_w, W_h, W_nc, W_cpp;
      // The first string must give four integers, and there must be at least one string per colour
      // and one per row after it; extra strings are ignored.
      if (W_hd.Length < 4 || !int.TryParse(W_hd[0], out W_w) || !int.TryParse(W_hd[1], out W_h) || !int.TryParse(W_hd[2], out W_nc) || !int.TryParse(W_hd[3], out W_cpp) || W_s.Count < 1 + W_nc + W_h) {
        return false;
      };
      Dictionary<string, int> W_colours = new Dictionary<string, int>();
      for (int W_k = 1; W_k <= W_nc; W_k++) {
        // The first W_cpp characters are the pixel key and the rest is split into words; a later
        // line with the same key replaces an earlier one.
        string[] W_f = W_s[W_k].Substring(W_cpp).Split(W_ws, StringSplitOptions.RemoveEmptyEntries);
        string W_v = "";
        // The value is made of the words after "c", or from the second word when no "c" is
        // present, up to the next key; the words are joined without spaces. With "s border c light
        // goldenrod" the value is "lightgoldenrod".
        for (int W_j = Math.Max(0, Array.IndexOf(W_f, "c")) + 1; W_j < W_f.Length && Array.IndexOf(W_keys, W_f[W_j]) < 0; W_j++) W_v += W_f[W_j];
        W_colours[W_s[W_k].Substring(0, W_cpp)] = xpm_colour(W_v);
      };
      int[] W_px = new int[W_w * W_h];
      for (int W_y = 0; W_y < W_h; W_y++) {
        // A key missing from the table gives 0, transparent black, through TryGetValue; a row
        // shorter than W_w times W_cpp throws ArgumentOutOfRangeException and the file is
        // rejected.
        for (int W_x = 0; W_x < W_w; W_x++) W_colours.TryGetValue(W_s[1 + W_nc + W_y].Substring(W_x * W_cpp, W_cpp), out W_px[W_y * W_w + W_x]);
      };
      return set_bitmap_argb(X_B, W_w, W_h, W_px);
    } catch (Exception W_e) when (W_e is IndexOutOfRangeException || W_e is ArgumentException || W_e is FormatException) {
      return false;   // a cut or damaged file
    };
  }
  // #rgb (1 to 4 hex digits each), None, or a colour name (X11 names where they differ from those of System.Drawing)
  static int xpm_colour(string X_V) {
    string W_l = X_V.ToLowerInvariant();
    // W_n is the digits for each channel: "#F80" gives 1 and "#FFFF00000000" gives 4. A "#" string
    // of only 2 or 3 characters gives 0 and falls through to the name lookup.
    int W_n = (X_V.Length - 1) / 3, W_g;
    if (X_V.StartsWith("#") && W_n > 0) {
      // Each channel is scaled from 0 to W_max onto 0 to 255. For "#F80", W_max is 15, so the
      // colour is red 255, green 136 and blue 0. Digits that are not hex throw FormatException,
      // which the XPM loader catches.
      long W_c = Convert.ToInt64(X_V.Substring(1, 3 * W_n), 16), W_max = (1L << 4 * W_n) - 1;
      return argb(255, (int) ((W_c >> 8 * W_n & W_max) * 255 / W_max), (int) ((W_c >> 4 * W_n & W_max) * 255 / W_max), (int) ((W_c & W_max) * 255 / W_max));
    };
    if ((W_l.StartsWith("gray") || W_l.StartsWith("grey")) && int.TryParse(W_l.Substring(4), out W_g)) {
      // Maps a percentage to 0 to 255, rounding half up: gray50 gives (12750 + 50) / 100 = 128,
      // and gray100 gives 255.
      W_g = (W_g * 255 + 50) / 100;
      return argb(255, W_g, W_g, W_g);
    };
    switch (W_l) {
      // None maps to 0, fully transparent, and the four names below use fixed values in place of
      // the System.Drawing ones.
      case "none" : return 0;
      case "gray" : case "grey" : return argb(255, 190, 190, 190);
      case "green" : return argb(255, 0, 255, 0);
      case "maroon" : return argb(255, 176, 48, 96);
      case "purple" : return argb(255, 160, 32, 240);
    };
    return Color.FromName(X_V).ToArgb();
  }
  // Kodak Photo CD: the Base image, 768 x 512 at 0x30000, in pairs of rows: the luma Y of both rows, then the chroma C1
  // and C2 at half resolution; PhotoYCC to RGB; then turned by the quarter turns to the left in the low two bits of
  // byte 0x0E02 (portrait images).
  public static bool M_Get_pcd_from_stream(AL4.Ref_obj X_Source, long X_B) {
    const int W_w = 768, W_h = 512, W_at = 0x30000;
    byte[] W_a = AL4.AL4Form.Stream_bytes(X_Source);
    // The length check covers the whole Base image and also byte 0x0E02 read below, so this loader
    // needs no exception filter.
    if (W_a.Length < W_at + W_w * W_h * 3 / 2) {
      return false;
    };
    int[] W_px = new int[W_w * W_h];
    for (int W_y = 0; W_y < W_h; W_y++) {
      // Each pair of rows takes 3 times 768 bytes. For y 3 and x 10 the pair starts at 0x30000 +
      // 2304; luma is at pair + 768 + 10, C1 at pair + 1536 + 5 and C2 at pair + 1920 + 5.
      int W_pair = W_at + W_y / 2 * W_w * 3;
      for (int W_x = 0; W_x < W_w; W_x++) {
        double W_l = 1.3584 * W_a[W_pair + (W_y & 1) * W_w + W_x], W_c1 = W_a[W_pair + 2 * W_w + W_x / 2] - 156, W_c2 = W_a[W_pair + 5 * W_w / 2 + W_x / 2] - 137;
        W_px[W_y * W_w + W_x] = argb(255, clamp_byte(W_l + 1.8215 * W_c2), clamp_byte(W_l - 0.4302726 * W_c1 - 0.9271435 * W_c2), clamp_byte(W_l + 2.2179 * W_c1));
      };
    };
    bool W_ok = set_bitmap_argb(X_B, W_w, W_h, W_px);
    // The bitmap is rotated onto itself. A low-bits value of 1 passes 3 as the RotateFlipType,
    // which is Rotate270FlipNone, and a value of 0 leaves it as decoded.
    if ((W_a[0x0E02] & 3) != 0) AL4.AL4Form.do_draw_bitmap_rotated_flipped((int) X_B, (int) X_B, (RotateFlipType) (4 - (W_a[0x0E02] & 3)));
    return W_ok;
  }
  /// <summary>
  /// Each component must be between 0 and 255, or it spills into the next byte; an alpha of 255
  /// makes the int negative, which still reads as 0xFF.
  /// </summary>
  static int argb(int X_A, int X_R, int X_G, int X_B) {
    return X_A << 24 | X_R << 16 | X_G << 8 | X_B;
  }
  static int clamp_byte(double X_V) {
    // Clamps before rounding half to even: 300 gives 255, -4.2 gives 0 and 127.5 gives 128.
    return (int) Math.Round(Math.Max(0, Math.Min(255, X_V)));
  }
  // big-endian number of X_N bytes at X_I
  static int be(byte[] X_A, int X_I, int X_N) {
    int Result = 0;
    // The bytes 00 00 02 80 give 640; a four-byte value with the top bit set comes out negative.
    for (int W_k = 0; W_k < X_N; W_k++) Result = Result << 8 | X_A[X_I + W_k];
    return Result;
  }
  // pixels 0xAARRGGBB, row after row from the top, into the bitmap X_B
  static bool set_bitmap_argb(long X_B, int X_W, int X_H, int[] X_Px) {
    // A zero or negative size is rejected before any bitmap is made.
    if (X_W <= 0 || X_H <= 0) {
      return false;
    };
    Bitmap W_b = new Bitmap(X_W, X_H, PixelFormat.Format32bppArgb);
    BitmapData W_d = W_b.LockBits(new Rectangle(0, 0, X_W, X_H), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
    // Rows are copied one at a time because Stride may be larger than four bytes per pixel; X_Px
    // must hold at least X_W times X_H values.
    for (int W_y = 0; W_y < X_H; W_y++) System.Runtime.InteropServices.Marshal.Copy(X_Px, W_y * X_W, W_d.Scan0 + W_y * W_d.Stride, X_W);
    W_b.UnlockBits(W_d);
    // Replaces the image held under the handle, which must already exist in All_bitmaps.
    AL4.AL4Form.All_bitmaps[(int) X_B].Set(W_b, null);
    return true;
  }
  public static bool M_Save_to_stream_bmp(long X_B, AL4.Ref_obj X_S) {
    bool Result = false;
  {
    Result = AL4.AL4Form.Do_Save_to_stream_bmp((int) X_B, X_S);
  }
    return Result;
  }
  public static bool M_Save_bitmap_native(long X_B, string X_Path) {
    bool Result = false;
    int V_h = -1;
    // The extension is compared in lower case, so ".PNG" works too. Any extension not listed
    // leaves V_h at -1, so nothing is saved and the result is false. Both JPEG spellings save at
    // quality 80.
    string V_ext = C_String_functions.M_Lower(C_File_path.M_Ext(X_Path));
    switch (V_ext) {
      case ".bmp" : V_h = 0;
        break;
      case ".png" : V_h = 1;
        break;
      case ".gif" : V_h = 2;
        break;
      case ".jpg" : V_h = 3;
        break;
      case ".jpeg" : V_h = 3;
        break;
    };
    switch (V_h) {
      case 0 : Result = M_Save_bitmap_bmp(X_B, X_Path);
        break;
      case 1 : Result = M_Save_bitmap_png(X_B, X_Path);
        break;
      case 2 : Result = M_Save_bitmap_gif(X_B, X_Path);
        break;
      case 3 : Result = M_Save_bitmap_jpg(X_B, X_Path, 80);
        break;
    };
    return Result;
  }
  public static bool M_Save_bitmap_bmp(long X_B, string X_Path) {
    bool Result = false;
    if (X_B <= 0) {
      return Result;
    };
    Result = AL4.AL4Form.Do_Save_bitmap_bmp((int) X_B, X_Path);
    return Result;
  }
  public static bool M_Save_to_stream_png(long X_B, AL4.Ref_obj X_S, double X_Quality) {
    bool Result = false;
  {
    Result = AL4.AL4Form.Do_Save_to_stream_png((int) X_B, X_S, (int) X_Quality);
  }
    return Result;
  }
  public static bool M_Save_bitmap_png(long X_B, string X_Path) {
    bool Result = false;
    if (X_B <= 0) {
      return Result;
    };
    Result = AL4.AL4Form.Do_Save_bitmap_png((int) X_B, X_Path);
    return Result;
  }
  public static bool M_Save_to_stream_jpg(long X_B, AL4.Ref_obj X_S, double X_Quality) {
    bool Result = false;
  {
    Result = AL4.AL4Form.Do_Save_to_stream_jpg((int) X_B, X_S, (int) X_Quality);
  }
    return Result;
  }
  public static bool M_Save_bitmap_jpg(long X_B, string X_Path, double X_Quality) {
    bool Result = false;
    if (X_B <= 0) {
      return Result;
    };
    Result = AL4.AL4Form.Do_Save_bitmap_jpg((int) X_B, X_Path, (int) X_Quality);
    return Result;
  }
  public static bool M_Save_bitmap_gif(long X_B, string X_Path) {
    bool Result = false;
    if (X_B <= 0) {
      return Result;
    };
    Result = AL4.AL4Form.Do_Save_bitmap_gif((int) X_B, X_Path);
    return Result;
  }
  /// <summary>
  /// Unlike the PNG and JPEG stream savers, this one checks for a handle above zero first.
  /// </summary>
  public static bool M_Save_to_stream_gif(long X_B, AL4.Ref_obj X_S) {
    bool Result = false;
    if (X_B <= 0) {
      return Result;
    };
    Result = AL4.AL4Form.Do_Save_to_stream_gif((int) X_B, X_S);
    return Result;
  }
  /// <summary>
  /// The format name is upper-cased before the check; M_Can_save_bitmap_fmt passes its name through
  /// unchanged.
  /// </summary>
  public static bool M_Can_load_bitmap_fmt(string X_Format) {
    bool Result = false;
    string V_fmt = "";
    V_fmt = C_String_functions.M_Upper(X_Format);
    Result = AL4.AL4Form.Do_Can_load_bitmap_fmt(V_fmt);
    return Result;
  }
  public static bool M_Can_save_bitmap_fmt(string X_Format) {
    bool Result = false;
  {
    Result = AL4.AL4Form.Do_Can_save_bitmap_fmt(X_Format);
  }
    return Result;
  }
  public static void M_Destroy_bitmap(long X_B) {
    if (X_B <= 0) {
      return;
    };
    AL4.AL4Form.Do_Destroy_bitmap((int) X_B);
  }
  public static void M_Draw_bitmap_rotated_flipped(long X_Target, long X_Source, long X_Angle, 
    bool X_Flip_w, bool X_Flip_h) {
    RotateFlipType W_flip = (RotateFlipType) RotateFlipType.RotateNoneFlipNone;
    switch (X_Angle) {
      // Flipping both ways equals a half turn, so each angle adds 180 degrees when both flags are
      // set. The break inside the nested if leaves the switch. A vertical flip alone is written as
      // a half turn with a horizontal flip. Angles other than 0, 90, 180 and 270 keep
      // RotateNoneFlipNone.
      case 0 : if (X_Flip_w) {if (X_Flip_h) {
        W_flip = (RotateFlipType) RotateFlipType.Rotate180FlipNone; 
        break;
      };};
        if (X_Flip_w) {
          W_flip = (RotateFlipType) RotateFlipType.RotateNoneFlipX;
        } else if (X_Flip_h) {
          W_flip = (RotateFlipType) RotateFlipType.Rotate180FlipX;
        } else {
          W_flip = (RotateFlipType) RotateFlipType.RotateNoneFlipNone;
        };
        break;
      case 90 : if (X_Flip_w) {if (X_Flip_h) {
        W_flip = (RotateFlipType) RotateFlipType.Rotate270FlipNone; 
        break;
      };};
        if (X_Flip_w) {
          W_flip = (RotateFlipType) RotateFlipType.Rotate90FlipX;
        } else if (X_Flip_h) {
          W_flip = (RotateFlipType) RotateFlipType.Rotate270FlipX;
        } else {
          W_flip = (RotateFlipType) RotateFlipType.Rotate90FlipNone;
        };
        break;
      case 180 : if (X_Flip_w) {if (X_Flip_h) {
        W_flip = (RotateFlipType) RotateFlipType.RotateNoneFlipNone; 
        break;
      };};
        if (X_Flip_w) {
          W_flip = (RotateFlipType) RotateFlipType.Rotate180FlipX;
        } else if (X_Flip_h) {
          W_flip = (RotateFlipType) RotateFlipType.RotateNoneFlipX;
        } else {
          W_flip = (RotateFlipType) RotateFlipType.Rotate180FlipNone;
        };
        break;
      case 270 : if (X_Flip_w && (X_Flip_h != false)) {
        W_flip = (RotateFlipType) RotateFlipType.Rotate90FlipNone;
      } else if (X_Flip_w) {
        W_flip = (RotateFlipType) RotateFlipType.Rotate270FlipX;
      } else if (X_Flip_h) {
        W_flip = (RotateFlipType) RotateFlipType.Rotate90FlipX;
      } else {
        W_flip = (RotateFlipType) RotateFlipType.Rotate270FlipNone;
      };
        break;
    };
    AL4.AL4Form.do_draw_bitmap_rotated_flipped((int) X_Target, (int) X_Source, W_flip);
  }
  public static void M_Draw_bitmap_inverted(long X_Target, long X_Source) {
    AL4.BitmapEx W_bb = (AL4.BitmapEx) AL4.AL4Form.All_bitmaps[(int) X_Source];
    AL4.BitmapEx W_b = (AL4.BitmapEx) AL4.AL4Form.All_bitmaps[(int) X_Target];
    // A handle with no bitmap makes the call do nothing.
    if (W_bb == null || W_b == null) {
      return;
    };
    // Create a color matrix object
    ColorMatrix W_matrix = new ColorMatrix(new float[][] { 
        new float[] { -1, 0, 0, 0, 0 },
        new float[] { 0,  -1, 0, 0, 0 },
        new float[] { 0, 0, -1, 0, 0 }, 
        new float[] { 0, 0, 0, 1, 0 },
        new float[] { 1, 1, 1, 0, 1 }, });
    // Create ImageAttributes object and set its color matrix
    using (ImageAttributes attributes = new ImageAttributes()) {
      attributes.SetColorMatrix(W_matrix);
      // Draw the original image with the color matrix
      using (Graphics g = Graphics.FromImage(W_b.Bmp)) {
        // The matrix turns each colour channel c into 1 - c and keeps alpha. The source is drawn
        // at its own size from the target's top-left corner, so target pixels beyond it keep their
        // old values.
        g.DrawImage(W_bb.Bmp, new Rectangle(0, 0, W_bb.Bmp.Width, W_bb.Bmp.Height), 0, 0, 
          W_bb.Bmp.Width, W_bb.Bmp.Height, GraphicsUnit.Pixel, attributes);
      };
    };
  }
  public static void M_Canvas_copy_rect(AL4.Ref_obj X_Dest, AL4.Ref_obj X_R_dest, AL4.Ref_obj X_Source, 
    AL4.Ref_obj X_R_source) {
    // Either canvas being NONE ends the call before the rectangles are read.
    if (AL4.AL4_system.Is_none(X_Dest) || AL4.AL4_system.Is_none(X_Source)) {
      return;
    };
    M_call_canvas_copy_rect(X_Dest, ((C_Geometry.St_point) ((C_Geometry.St_rect) X_R_dest.Obj).f_Loc.Obj).f_X, ((C_Geometry.St_point) ((C_Geometry.St_rect) X_R_dest.Obj).f_Loc.Obj).f_Y, 
      ((C_Geometry.St_rect) X_R_dest.Obj).f_Width, ((C_Geometry.St_rect) X_R_dest.Obj).f_Height, X_Source, 
      ((C_Geometry.St_point) ((C_Geometry.St_rect) X_R_source.Obj).f_Loc.Obj).f_X, ((C_Geometry.St_point) ((C_Geometry.St_rect) X_R_source.Obj).f_Loc.Obj).f_Y, 
      ((C_Geometry.St_rect) X_R_source.Obj).f_Width, ((C_Geometry.St_rect) X_R_source.Obj).f_Height);
  }
  public static void M_call_canvas_copy_rect(AL4.Ref_obj X_Dest, double X_X_dest, double X_Y_dest, double X_W_dest, 
    double X_H_dest, AL4.Ref_obj X_Source, double X_X_source, double X_Y_source, double X_W_source, 
    double X_H_source) {
    AL4.AL4Form.do_canvas_copy_rect(X_Dest, X_X_dest, X_Y_dest, X_W_dest, X_H_dest, 
      X_Source, X_X_source, X_Y_source, X_W_source, X_H_source);
  }
  public static void M_Draw_bitmap_on_canvas(long X_B, AL4.Ref_obj X_D, double X_X, double X_Y, double X_W, 
    double X_H) {
  {
    AL4.AL4Form.Do_draw_bitmap((int) X_B, X_D, X_X, X_Y, X_W, X_H);
  }
  }
  public static void M_Capture_screen_rectangle_to_bitmap(long X_B, double X_X, double X_Y) {
    AL4.AL4Form.do_Capture_screen_rectangle_to_bitmap((int) X_B, X_X, X_Y);
  }
  public static bool M_Get_bitmap_from_clipboard(long X_B) {
    bool Result = false;
    AL4.BitmapEx W_p = (AL4.BitmapEx) AL4.AL4Form.All_bitmaps[(int) X_B];
    Result = AL4.AL4Form.Do_get_bitmap_from_clipboard(W_p);
    return Result;
  }
  public static bool M_Put_bitmap_to_clipboard(long X_B) {
    bool Result = false;
    AL4.BitmapEx W_p = (AL4.BitmapEx) AL4.AL4Form.All_bitmaps[(int) X_B];
    Result = AL4.AL4Form.Do_put_bitmap_to_clipboard(W_p);
    return Result;
  }
  public static long M_Create_icon(AL4.Ref_obj X_Icon) {
    long Result = 0;
    Result = AL4.AL4Form.Do_Create_bitmap(X_Icon, 32);
    return Result;
  }
  public static AL4.Ref_obj M_Screen_desktop() {
    List<AL4.ArrayAny> W_list_of_alloc = AL4.ArrayAny.allocate_list_temps();
    AL4.Ref_obj Result = (AL4.Ref_obj) C_Geometry.St_rect.New();
    AL4.DynAInt W_coord = new AL4.DynAInt();
    try {
      W_coord.Add(0);
      W_coord.Add(0);
      W_coord.Add(0);
      W_coord.Add(0);
      // The four ints are passed through a temporary view on W_coord; the finally block releases
      // such views along with the buffer.
      M_get_Screen_desktop(AL4.FixAInt.new_FixAInt(W_list_of_alloc, W_coord, 0, W_coord.Count-1));
      AL4.AL4_object.Object_assign_hard(ref Result, C_Geometry.St_rect.New().Obj);
      AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) Result.Obj.write).f_Loc, C_Geometry.M_Pt(W_coord.get_int(0), W_coord.get_int(1)).Obj);
      ((C_Geometry.St_rect) Result.Obj).f_Loc.Ref_dec_hard();
      ((C_Geometry.St_rect) Result.Obj.write).f_Width = W_coord.get_int(2);
      ((C_Geometry.St_rect) Result.Obj.write).f_Height = W_coord.get_int(3);
      return Result;
    } catch(OutOfMemoryException e) {
      AL4.AL4_system.Any_exception(e);
      if (AL4.AL4_system.Recursion_counter > 1) {throw;};
      return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
    } finally {
      W_coord.Clear();
      AL4.ArrayAny.release_temp_lists(W_list_of_alloc);};
  }
  public static void M_get_Screen_desktop(AL4.ArrayInt X_coord) {
    // The seed's left and top are int.MaxValue, and its right and bottom are -1, from MaxValue
    // plus MinValue. So the first Union takes the left and top from a screen. Screens (0, 0, 1920,
    // 1080) and (1920, 0, 1280, 1024) give (0, 0, 3200, 1080).
    Rectangle rect = new Rectangle(Int32.MaxValue, Int32.MaxValue, Int32.MinValue, Int32.MinValue);
    foreach (Screen screen in Screen.AllScreens) {
      rect = Rectangle.Union(rect, screen.Bounds);
    };
    X_coord.set_int(0, rect.X);
    X_coord.set_int(1, rect.Y);
    X_coord.set_int(2, rect.Width);
    X_coord.set_int(3, rect.Height);
  }
  public static void M_Load_icon_from_file(long X_B, string X_Path) {
    AL4.Ref_obj W_s = (AL4.Ref_obj) C_File_stream.NoneObj_C_File_stream.hard_link;
    try {
      // Cursor files are loaded by path and never opened as a stream; W_s then stays the NONE
      // link, which the finally block still decrements.
      if ((C_String_functions.M_Lower(C_File_path.M_Ext(X_Path)).Equals(".cur"))) {
        M_Load_cursor_from_file(X_B, X_Path);
      } else {
        AL4.AL4_object.Object_assign_hard(ref W_s, C_File_stream.M_Read_file_stream(X_Path).Obj);
        W_s.Ref_dec_hard();
        M_Load_icon_from_stream(X_B, W_s);
      };
    } finally {
      W_s.Ref_dec_hard();};
  }
  public static void M_Load_icon_from_stream(long X_B, AL4.Ref_obj X_In) {
    AL4.AL4Form.Do_load_icon((int) X_B, X_In);
  }
  public static void M_Load_cursor_from_file(long X_B, string X_Path) {
    AL4.AL4Form.Do_load_cursor((int) X_B, X_Path);
  }
  public static void M_LockBitmapPixels(AL4.Ref_obj X_B, long X_Y, long X_H, bool X_Read) {
  {
    AL4.AL4Form.Do_LockBitmapPixels(X_B, (int) X_Y, (int) X_H, X_Read);
  }
  }
  public static void M_UnlockBitmapPixels(AL4.Ref_obj X_B, bool X_Write) {
  {
    AL4.AL4Form.Do_UnlockBitmapPixels(X_B, X_Write);
  }
  }
  public static bool M_Need_erase_paintbox_1() {
    bool Result = false;
  {
    Result = true;   // a new buffer bitmap of libgdiplus is black: erase it with the paint box colour
  }
    return Result;
  }
  public static long M_Get_mask_RGB(byte X_C) {
    long Result = 0;
    // The shift is done in int, so for channel 3 it returns -16777216 rather than a positive
    // 0xFF000000; an unknown channel has shift 0 and mask 255.
    Result = 255 << (int) (M_Get_shift_RGB(X_C));
    return Result;
  }
  public static long M_Get_shift_RGB(byte X_C) {
    long Result = 0;
    switch (X_C) {
      // Channels 0 to 3 take the red, green, blue and alpha positions of 0xAARRGGBB.
      case 0 : Result = 16;
        break;
      case 1 : Result = 8;
        break;
      case 2 : Result = 0;
        break;
      case 3 : Result = 24;
        break;
    };
    return Result;
  }
  public static long M_Create_bitmap_canvas(AL4.Ref_obj X_C, AL4.Ref_obj X_B) {
    long Result = 0;
    Result = M_do_Create_bitmap_canvas(X_C, X_B);
    return Result;
  }
  public static long M_do_Create_bitmap_canvas(AL4.Ref_obj X_C, AL4.Ref_obj X_B) {
    long Result = 0;
  {
    // The canvas is stored in the bitmap's F_draw_canvas before the worker runs.
    AL4.AL4_object.Object_assign_hard(ref ((C_Bitmap) X_B.Obj).F_draw_canvas, X_C.Obj);
    Result = AL4.AL4Form.Do_Create_bitmap_canvas(X_C, X_B);
  }
    return Result;
  }
  public static bool M_Direct_draw_canvas(long X_H) {
    bool Result = false;
  {
    Result = false;
  }
    return Result;
  }
  public static long M_Create_control_canvas(AL4.Ref_obj X_Canv, AL4.Ref_obj X_Cont) {
    long Result = 0;
  {
    Result = 0;
  }
    return Result;
  }
  public static long M_Create_printer_canvas(AL4.Ref_obj X_C, long X_Printer_handle) {
    long Result = 0;
  {
    Result = AL4.AL4Form.Do_Create_printer_canvas(X_C, (int) X_Printer_handle);
  }
    return Result;
  }
  public static void M_Destroy_canvas(long X_C) {
  {
    AL4.AL4Form.Do_Destroy_canvas((int) X_C);
  }
  }
  public static double M_Units_to_pixels(AL4.Ref_obj X_C, double X_V) {
    double Result = 0;
    C_Canvas W_c = (C_Canvas) X_C.Obj;
    Result = AL4.AL4Form.UnitsToPixels(W_c, X_V);
    return Result;
  }
  public static double M_Pixels_to_units(AL4.Ref_obj X_C, double X_V) {
    double Result = 0;
    C_Canvas W_c = (C_Canvas) X_C.Obj;
    Result = AL4.AL4Form.UnitsFromPixels(W_c, X_V);
    return Result;
  }
  public static void M_Erase_rect(AL4.Ref_obj X_C, AL4.Ref_obj X_R) {
    M_do_erase(X_C, ((C_Geometry.St_point) ((C_Geometry.St_rect) X_R.Obj).f_Loc.Obj).f_X, ((C_Geometry.St_point) ((C_Geometry.St_rect) X_R.Obj).f_Loc.Obj).f_Y, 
      ((C_Geometry.St_rect) X_R.Obj).f_Width, ((C_Geometry.St_rect) X_R.Obj).f_Height);
  }
  public static void M_do_erase(AL4.Ref_obj X_C, double X_X, double X_Y, double X_W, double X_H) {
  {
    AL4.AL4Form.Do_Erase_rect(X_C, X_X, X_Y, X_W, X_H);
  }
  }
  public static void M_Paint_rect(AL4.Ref_obj X_C, AL4.Ref_obj X_R) {
    M_do_paint_rect(X_C, ((C_Geometry.St_point) ((C_Geometry.St_rect) X_R.Obj).f_Loc.Obj).f_X, ((C_Geometry.St_point) ((C_Geometry.St_rect) X_R.Obj).f_Loc.Obj).f_Y, 
      ((C_Geometry.St_rect) X_R.Obj).f_Width, ((C_Geometry.St_rect) X_R.Obj).f_Height);
  }
  public static void M_do_paint_rect(AL4.Ref_obj X_C, double X_X, double X_Y, double X_W, double X_H) {
  {
    AL4.AL4Form.Do_Paint_rect(X_C, X_X, X_Y, X_W, X_H);
  }
  }
  public static void M_Paint_line(AL4.Ref_obj X_C, AL4.Ref_obj X_P1, AL4.Ref_obj X_P2) {
    M_do_paint_line(X_C, ((C_Geometry.St_point) X_P1.Obj).f_X, ((C_Geometry.St_point) X_P1.Obj).f_Y, 
      ((C_Geometry.St_point) X_P2.Obj).f_X, ((C_Geometry.St_point) X_P2.Obj).f_Y);
  }
  public static void M_do_paint_line(AL4.Ref_obj X_C, double X_X1, double X_Y1, double X_X2, double X_Y2) {
  {
    AL4.AL4Form.Do_Paint_line(X_C, X_X1, X_Y1, X_X2, X_Y2);
  }
  }
  public static void M_Paint_ellipse(AL4.Ref_obj X_C, AL4.Ref_obj X_R) {
    M_do_paint_ellipse(X_C, ((C_Geometry.St_point) ((C_Geometry.St_rect) X_R.Obj).f_Loc.Obj).f_X, ((C_Geometry.St_point) ((C_Geometry.St_rect) X_R.Obj).f_Loc.Obj).f_Y, 
      ((C_Geometry.St_rect) X_R.Obj).f_Width, ((C_Geometry.St_rect) X_R.Obj).f_Height);
  }
  public static void M_do_paint_ellipse(AL4.Ref_obj X_C, double X_X, double X_Y, double X_W, double X_H) {
  {
    AL4.AL4Form.Do_Paint_ellipse(X_C, X_X, X_Y, X_W, X_H);
  }
  }
  public static void M_Paint_arc(AL4.Ref_obj X_C, AL4.Ref_obj X_A) {
    M_do_paint_arc(X_C, ((C_Geometry.St_point) ((C_Geometry.St_rect) ((C_Canvas.St_arc) X_A.Obj).f_R.Obj).f_Loc.Obj).f_X, ((C_Geometry.St_point) ((C_Geometry.St_rect) ((C_Canvas.St_arc) X_A.Obj).f_R.Obj).f_Loc.Obj).f_Y, ((C_Geometry.St_rect) ((C_Canvas.St_arc) X_A.Obj).f_R.Obj).f_Width, 
      ((C_Geometry.St_rect) ((C_Canvas.St_arc) X_A.Obj).f_R.Obj).f_Height, ((C_Geometry.St_point) ((C_Canvas.St_arc) X_A.Obj).f_A.Obj).f_X, ((C_Geometry.St_point) ((C_Canvas.St_arc) X_A.Obj).f_A.Obj).f_Y, ((C_Canvas.St_arc) X_A.Obj).f_Sided);
  }
  public static void M_do_paint_arc(AL4.Ref_obj X_C, double X_X, double X_Y, double X_W, double X_H, double X_Fr, 
    double X_To, bool X_S) {
    AL4.AL4Form.Do_Paint_arc(X_C, X_X, X_Y, X_W, X_H, X_Fr, X_To, X_S);
  }
  public static void M_Paint_poly(AL4.Ref_obj X_C, AL4.ArrayObjHard X_P, bool X_Closed) {
    List<AL4.ArrayAny> W_list_of_alloc = AL4.ArrayAny.allocate_list_temps();
    AL4.DynAReal W_x = new AL4.DynAReal();
    AL4.DynAReal W_y = new AL4.DynAReal();
    try {
      W_x.Delete_range(0, 2147483647);
      W_y.Delete_range(0, 2147483647);
      {long loop_var=0; 
      // loop_to is raised by one so the loop includes the last index; every point is split into
      // parallel X and Y arrays for the worker.
      long loop_to=X_P.Count-1;loop_to++;
      for (; loop_var<loop_to; loop_var++) {
        W_x.Add(((C_Geometry.St_point) X_P.get_obj((int) (loop_var)).Obj).f_X);
        W_y.Add(((C_Geometry.St_point) X_P.get_obj((int) (loop_var)).Obj).f_Y);
      }}
      M_do_paint_poly(X_C, AL4.FixAReal.new_FixAReal(W_list_of_alloc, W_x, 0, W_x.Count-1), AL4.FixAReal.new_FixAReal(W_list_of_alloc, W_y, 0, W_y.Count-1), X_Closed);
    } catch(OutOfMemoryException e) {
      AL4.AL4_system.Any_exception(e);
      if (AL4.AL4_system.Recursion_counter > 1) {throw;};
      return ;
    } finally {
      W_x.Clear();
      W_y.Clear();
      AL4.ArrayAny.release_temp_lists(W_list_of_alloc);};
  }
  public static void M_do_paint_poly(AL4.Ref_obj X_C, AL4.ArrayReal X_X, AL4.ArrayReal X_Y, bool X_Closed) {
  {
    AL4.AL4Form.Do_Paint_poly(X_C, X_X, X_Y, X_Closed);
  }
  }
  public static void M_Canvas_transform_reset(AL4.Ref_obj X_C) {
    AL4.AL4Form.Do_transform_reset(X_C);
  }
  public static void M_Canvas_transform_offset(AL4.Ref_obj X_C, double X_Dx, double X_Dy) {
    AL4.AL4Form.Do_transform_offset(X_C, X_Dx, X_Dy);
  }
  public static void M_Canvas_transform_rotate(AL4.Ref_obj X_C, double X_Angle) {
    AL4.AL4Form.Do_transform_rotate(X_C, X_Angle);
  }
  public static void M_Canvas_transform_scale(AL4.Ref_obj X_C, double X_Scale_x, double X_Scale_y) {
    AL4.AL4Form.Do_transform_scale(X_C, X_Scale_x, X_Scale_y);
  }
  public static void M_Paint_text(AL4.Ref_obj X_C, AL4.Ref_obj X_P, string X_Text) {
    M_do_paint_text(X_C, ((C_Geometry.St_point) X_P.Obj).f_X, ((C_Geometry.St_point) X_P.Obj).f_Y, X_Text);
  }
  public static void M_do_paint_text(AL4.Ref_obj X_C, double X_X, double X_Y, string X_Text) {
  {
    AL4.AL4Form.Do_Paint_text(X_C, X_X, X_Y, X_Text);
  }
  }
  public static AL4.Ref_obj M_String_measure(AL4.Ref_obj X_C, string X_S) {
    AL4.Ref_obj Result = (AL4.Ref_obj) C_Geometry.St_rect.New();
    AL4.DynAReal W_m = new AL4.DynAReal();
    try {
      // The two slots receive the width and the height; the returned rectangle keeps its default
      // location.
      W_m.Add(0);
      W_m.Add(0);
      M_do_string_measure(X_C, X_S, W_m);
      AL4.AL4_object.Object_assign_hard(ref Result, C_Geometry.St_rect.New().Obj);
      ((C_Geometry.St_rect) Result.Obj.write).f_Width = W_m.get_real(0);
      ((C_Geometry.St_rect) Result.Obj.write).f_Height = W_m.get_real(1);
      return Result;
    } catch(OutOfMemoryException e) {
      AL4.AL4_system.Any_exception(e);
      if (AL4.AL4_system.Recursion_counter > 1) {throw;};
      return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
    } finally {
      W_m.Clear();};
  }
  public static void M_do_string_measure(AL4.Ref_obj X_C, string X_S, AL4.ArrayReal X_M) {
    AL4.AL4Form.Do_String_measure(X_C, X_S, X_M);
  }
  public static void M_Suspend_paintbox(AL4.Ref_obj X_P) {
    long V_f = 0;
    V_f = ((C_Paintbox) X_P.Obj).F_Handle;
    if (V_f == 0) {
      return;
    };
    AL4.Scrolled_paintbox W_sc = (AL4.Scrolled_paintbox) AL4.AL4Form.All_descriptors[(int) V_f];
    // Suspends nest; the bars are adjusted only when M_Resume_paintbox brings the count back to
    // zero or below.
    W_sc.suspend_count++;
  }
  public static void M_Resume_paintbox(AL4.Ref_obj X_P) {
    long V_f = 0;
    V_f = ((C_Paintbox) X_P.Obj).F_Handle;
    if (V_f == 0) {
      return;
    };
    AL4.Scrolled_paintbox W_sc = (AL4.Scrolled_paintbox) AL4.AL4Form.All_descriptors[(int) V_f];
    W_sc.suspend_count--;
    // An unmatched resume takes the count below zero, and from then on every resume adjusts the
    // bars.
    if (W_sc.suspend_count <= 0) {
      W_sc.Adjust_bars();
    };
  }
  public static long M_Get_control_bitmap_bpp() {
    long Result = 0;
  {
    Result = 0;
  }
    return Result;
  }
  public static void M_Call_form_scrolled(long X_P) {
    AL4.Scrolled_paintbox W_pbox = (AL4.Scrolled_paintbox) AL4.AL4Form.All_descriptors[(int) X_P];
    W_pbox.call_form_scrolled();
  }
  public static void M_Adjust_paintbox_components(AL4.Ref_obj X_P) {
  {
  }
  }
  public static void M_Paint_lines_activated(long X_H) {
    // Only a Scrolled_paintbox handle gets focus, and then it goes to its inner box.
    Control W_c = (Control) AL4.AL4Form.All_descriptors[(int) X_H];
    if (!(W_c is AL4.Scrolled_paintbox)) {
      return;
    };
    AL4.Scrolled_paintbox W_pBox = (AL4.Scrolled_paintbox) W_c;
    W_pBox.PBox.Focus();
  }
  public static void M_Set_paint_lines_cursor_shape(long X_H, byte X_C) {
    M_Set_control_cursor_shape(X_H, X_C);
  }
  public static void M_Set_control_cursor_shape(long X_H, byte X_C) {
    Control W_c = (Control) AL4.AL4Form.All_descriptors[(int) X_H];
    // On a Scrolled_paintbox the cursor is set on the inner box, where the mouse actually moves.
    if (W_c is AL4.Scrolled_paintbox) {
      W_c = ((AL4.Scrolled_paintbox) W_c).PBox;
    };
    // Shape codes 0 to 13 are mapped; any other code leaves the current cursor unchanged.
    switch (X_C) {
      case 0 : W_c.Cursor = System.Windows.Forms.Cursors.Arrow;
        break;
      case 1 : W_c.Cursor = System.Windows.Forms.Cursors.IBeam;
        break;
      case 2 : W_c.Cursor = System.Windows.Forms.Cursors.No;
        break;
      case 3 : W_c.Cursor = System.Windows.Forms.Cursors.Cross;
        break;
      case 4 : W_c.Cursor = System.Windows.Forms.Cursors.Hand;
        break;
      case 5 : W_c.Cursor = System.Windows.Forms.Cursors.WaitCursor;
        break;
      case 6 : W_c.Cursor = System.Windows.Forms.Cursors.AppStarting;
        break;
      case 7 : W_c.Cursor = System.Windows.Forms.Cursors.UpArrow;
        break;
      case 8 : W_c.Cursor = System.Windows.Forms.Cursors.SizeAll;
        break;
      case 9 : W_c.Cursor = System.Windows.Forms.Cursors.SizeWE;
        break;
      case 10 : W_c.Cursor = System.Windows.Forms.Cursors.SizeNS;
        break;
      case 11 : W_c.Cursor = System.Windows.Forms.Cursors.SizeNESW;
        break;
      case 12 : W_c.Cursor = System.Windows.Forms.Cursors.SizeNWSE;
        break;
      case 13 : W_c.Cursor = System.Windows.Forms.Cursors.Help;
        break;
    };
  }
  public static void M_Set_caret_blink_time(long X_Msec) {
    AL4.Scrolled_paintbox.Do_Set_caret_blink_time((int) X_Msec);
  }
  public static void M_Provide_window_caret(long X_S, double X_X, double X_Y, double X_Caret_w, double X_Caret_h) {
    long V_x = 0;
    long V_y = 0;
    long V_w = 0;
    long V_h = 0;
    // All four values pass through M_Points and are then truncated to int for the caret call.
    V_x = C_AL4_form.M_Points(X_X);
    V_y = C_AL4_form.M_Points(X_Y);
    V_w = C_AL4_form.M_Points(X_Caret_w);
    V_h = C_AL4_form.M_Points(X_Caret_h);
    AL4.Scrolled_paintbox.Do_provide_window_caret((int) X_S, (int) V_x, (int) V_y, 
      (int) V_w, (int) V_h);
  }
  public static void M_Destroy_window_caret(long X_S) {
    AL4.Scrolled_paintbox.Do_destroy_window_caret((int) X_S);
  }
  public static void M_Set_canvas_quality(AL4.Ref_obj X_C, byte X_Q) {
  {
  }
  }
  public static void M_End_paint_of_canvas(AL4.Ref_obj X_C) {
  {
  }
  }
}
} // namespace AL4_project
