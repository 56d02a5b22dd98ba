/*
 * Handles the collage viewer's timer, custom painting, collage rebuild and row hit test for
 * Methods_C_Additional_collage. On its first tick in full-screen mode, the timer moves the viewer
 * onto the monitor under the cursor. After that, when auto-save is on, it writes any bitmap found
 * on the clipboard to the next free numbered file beside the current one. The paint hooks draw a
 * caption column to the right of each image and, while scrolling, load bitmaps for at most one
 * image just past the last one painted. F_mode and F_last_im are shared: M_Paint_image records
 * F_last_im when F_mode is 0, and M_Paint_after reads it to choose where its preloading window
 * starts.
 */
using System;
using AL4;
namespace AL4_project {
public partial class Methods_C_Additional_collage : Methods_C_Sorting
{
/// <summary>
/// Returns true only when a clipboard bitmap was turned into a new image and saved; every early
/// exit and every save failure returns false.
/// </summary>
public virtual bool M_Handle_timer() {
    bool Result_ = false;
    AL4.Ref_obj loca = C_Geometry.St_point.New();
    long i = 0;
    AL4.Ref_obj re2 = C_Geometry.St_rect.New();
    AL4.Ref_obj da = C_Date_time.St_date_time.New();
    AL4.Ref_obj ima2 = C_Bitmap.NoneObj_C_Bitmap.hard_link;
    string cur2 = "";
    string ext = "";
    long newest = 0;
    long multi = 0;
    long j = 0;
    long k = 0;
    string loca9 = "";
    try {
        // F_first_tick is cleared after this block whether or not full screen applies, so monitor
        // placement happens at most once.
        if (((C_Additional_collage)THIS.hard_link.Obj).F_first_tick) {
            if (((C_Additional_collage)THIS.hard_link.Obj).F_Full_screen) {
                // F_Prevent_save is forced on while the frame and bounds change, and the finally
                // restores the previous value even if a call throws.
                bool prev_save77 = ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_Prevent_save;
try {
                    ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Prevent_save = true;
                    ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_no_frame(true);
                    AL4.AL4_object.Object_assign_hard(ref loca,C_Form.M_Mouse_cur().Obj);
                    loca.Ref_dec_hard();
                    // The loop runs i from 0 to the monitor count inclusive and stops at the first
                    // rectangle containing the cursor; if none does, re2 keeps the last rectangle
                    // fetched.
                    long count6 = C_Screen.M_Count_monitors() + 1;
                    for (i = 0; i < count6; i++) {
                        AL4.AL4_object.Object_assign_hard(ref re2,C_Screen.M_Monitor(i).Obj);
                        re2.Ref_dec_hard();
                        if (C_Geometry.M_Contains(re2,loca)) { break;}
                    }
                    bool prev_save = ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_Prevent_save;
try {
                        ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Prevent_save = true;
                        ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_bounds(re2);
                    } finally { ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Prevent_save = prev_save;}
                    // Entering full screen comes after M_Set_bounds, so it acts on the monitor
                    // just chosen.
                    THIS.Do.M_go_full_screen(true);
                } finally { ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Prevent_save = prev_save77;}
            }
            ((C_Additional_collage)THIS.hard_link.Obj.write).F_first_tick = false;
        }
        // With auto-save off, the method only repaints an empty viewer, and only once at least 3
        // seconds have passed since F_last_about, then returns false.
        if (! (((C_Additional_collage)THIS.hard_link.Obj).F_Auto_save)) {
            AL4.AL4_object.Object_assign_hard(ref da,C_Date_time.M_Now().Obj);
            da.Ref_dec_hard();
            if (((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count == 0 && C_Date_time.M_Seconds_diff(da,((C_Additional_collage)THIS.hard_link.Obj).F_last_about) >= 3.0) {
                ((C_Paintbox)((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_PB.Obj).Do.M_Invalidate_all();
            }
            return Result_;
        }
        // Is_none on the result means the clipboard holds no bitmap, which is the ordinary case on
        // most ticks.
        AL4.AL4_object.Object_assign_hard(ref ima2,C_Bmp.M_From_clipboard().Obj);
        ima2.Ref_dec_hard();
        if (AL4.AL4_system.Is_none(ima2)) {
            return Result_;
        }
        cur2 = ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_Current_file;
        // With no current file the name pattern falls back to "0.jpg", so the first saved file
        // becomes "1" plus the ".jpg" extension.
        if ("".Equals(cur2)) {
            cur2 = "0.jpg";
        }
        ext = C_File_path.M_Ext(cur2);
        cur2 = C_File_path.M_Change_ext(cur2,"");
        newest = 0;
        multi = 1;
        // Scans the extension-less name from its end, building the trailing number digit by digit;
        // for "shot12" it reads 2 then 1, giving newest = 2 + 1*10 = 12, and stops at the first
        // non-digit.
        long count2 = cur2.Length - 1;
        long stop3 = 0 - 1;
        for (j = count2; j > stop3; j--) {
            if (AL4.AL4_system.Single_symbol(cur2,(int)j).Length <= 0 || "0123456789".IndexOf(AL4.AL4_system.Single_symbol(cur2,(int)j)) < 0) {
                break;
            }
            newest = newest + ((C_String_functions.M_Ord(AL4.AL4_system.Single_symbol(cur2,(int)j)) - C_String_functions.M_Ord("0")) * multi);
            multi = multi * 10;
            // The prefix is cut before position j so the digits already read are not part of cur2
            // when the new number is appended.
            cur2 = AL4.AL4_system.Substring(cur2,0,(int)(j - 1));
        }
        // The search begins one past the parsed number (12 gives 13) and takes the first name that
        // does not exist, so "shot13", "shot14" and so on are tried in turn.
        newest = newest + 1;
        long stop = 2147483646 + 1;
        for (k = newest; k < stop; k++) {
            loca9 = cur2 + AL4.AL4_system.Str((double)k) + ext;
            if (! (C_File_path.M_Exists(loca9))) {
                break;
            }
        }
        // Replacing the clipboard contents with empty text keeps the same bitmap from being picked
        // up and saved again on the next tick.
        C_Clipboard.M_Text_to_clipboard("");
        // F_IFC receives a new C_Image for the bitmap; path and bitmap are set before CONSTRUCT,
        // and the viewer is pointed at the new file before the save is attempted.
        AL4.AL4_object.Object_assign_hard(ref ((C_Additional_collage)THIS.hard_link.Obj.write).F_IFC,C_Image.New().Obj);
        ((C_Image)((C_Additional_collage)THIS.hard_link.Obj).F_IFC.Obj.write).F_File_path = loca9;
        AL4.AL4_object.Object_assign_hard(ref ((C_Image)((C_Additional_collage)THIS.hard_link.Obj).F_IFC.Obj.write).F_Bitmap,ima2.Obj);
        ((C_Additional_collage)THIS.hard_link.Obj).F_IFC.Obj.Do.CONSTRUCT();
        ((C_Image)((C_Additional_collage)THIS.hard_link.Obj).F_IFC.Obj).Do.M_Set_size(((C_Bitmap)ima2.Obj).F_Width,((C_Bitmap)ima2.Obj).F_Height);
        ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Current_file = loca9;
        ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Show_1 = true;
        ((C_Paintbox)((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_PB.Obj).Do.M_Invalidate_all();
        ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_show_image_caption(((C_Additional_collage)THIS.hard_link.Obj).F_IFC);
        // On a failed save the viewer shows a localized message with the path and the method
        // returns false, although the image has already been displayed.
        if (! (((C_Image)((C_Additional_collage)THIS.hard_link.Obj).F_IFC.Obj).Do.M_Save(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_,loca9))) {
            ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_message(AL4.AL4_system.Localize_str[35 + C_Additional_collage.First_localize_item_C_Additional_collage] + ": " + loca9);
            return Result_;
        }
        Result_ = true;
        return Result_;
    } finally {
        loca.Discard_struct();
        re2.Discard_struct();
        da.Discard_struct();
        ima2.Ref_dec_hard();
    }
}
/// <summary>
/// Draws bitmap X_B into rectangle X_R on canvas X_C; when aspect ratios differ, it crops a centred
/// region of the bitmap whose shape matches X_R.
/// </summary>
public virtual void M_Stretch_draw(AL4.Ref_obj X_C, AL4.Ref_obj X_R, AL4.Ref_obj X_B) {
    double xRatio = 0.0;
    double yRatio = 0.0;
    double ratio = 0.0;
    AL4.Ref_obj rfrom = C_Geometry.St_rect.New();
    long mul = 0;
    try {
        // Each ratio is bitmap pixels per destination pixel along one axis.
        xRatio = AL4.AL4_system.Safe_div(((C_Bitmap)X_B.Obj).F_Width,((C_Geometry.St_rect)X_R.Obj).f_Width);
        yRatio = AL4.AL4_system.Safe_div(((C_Bitmap)X_B.Obj).F_Height,((C_Geometry.St_rect)X_R.Obj).f_Height);
        // An xRatio/yRatio quotient from 0.9 to 1.1 means the shapes differ by at most about 10%,
        // so the whole bitmap is stretched without cropping.
        if (0.9 <= AL4.AL4_system.Safe_div(xRatio,yRatio) && AL4.AL4_system.Safe_div(xRatio,yRatio) <= 1.1) {
            ((C_Bitmap)X_B.Obj).Do.M_Stretch_draw(X_C,X_R);
            return;
        }
        // Scaling X_R by the smaller ratio gives the largest rectangle of X_R's shape inside the
        // bitmap; a 800x400 bitmap and 200x200 target give ratios 4 and 2, so rfrom is 400x400.
        ratio = C_Sorting.M_Minimum_of_two_values(xRatio,yRatio);
        AL4.AL4_object.Object_assign_hard(ref rfrom,C_Geometry.St_rect.New().Obj);
        ((C_Geometry.St_rect)rfrom.Obj.write).f_Width = ratio * ((C_Geometry.St_rect)X_R.Obj).f_Width;
        ((C_Geometry.St_rect)rfrom.Obj.write).f_Height = ratio * ((C_Geometry.St_rect)X_R.Obj).f_Height;
        // rfrom is scaled by the largest multiplier from 2 to 16 that still fits in the bitmap on
        // both axes, or left as is when 2 does not fit; in the example 800x800 exceeds a height of
        // 400, so the multiplier stays 1.
        ratio = 1.0;
        long stop2 = 16 + 1;
        for (mul = 2; mul < stop2; mul++) {
            if (! (((C_Geometry.St_rect)rfrom.Obj).f_Width * mul <= ((C_Bitmap)X_B.Obj).F_Width) || ! (((C_Geometry.St_rect)rfrom.Obj).f_Height * mul <= ((C_Bitmap)X_B.Obj).F_Height)) {
                break;
            }
            ratio = (double)mul;
        }
        ((C_Geometry.St_rect)rfrom.Obj.write).f_Width = ((C_Geometry.St_rect)rfrom.Obj).f_Width * ratio;
        ((C_Geometry.St_rect)rfrom.Obj.write).f_Height = ((C_Geometry.St_rect)rfrom.Obj).f_Height * ratio;
        // Shifts the source rectangle to the bitmap centre: (800-400)/2 = 200 horizontally and 0
        // vertically, copying columns 200 to 600.
        AL4.AL4_object.Object_assign_hard(ref rfrom,C_Geometry.M_Offset_rect(rfrom,AL4.AL4_system.Safe_div(((C_Bitmap)X_B.Obj).F_Width - ((C_Geometry.St_rect)rfrom.Obj).f_Width,2.0),AL4.AL4_system.Safe_div(((C_Bitmap)X_B.Obj).F_Height - ((C_Geometry.St_rect)rfrom.Obj).f_Height,2.0)).Obj);
        rfrom.Ref_dec_hard();
        // An X_B that is a C_Icon is stretched whole instead of being copied from its canvas.
        if (! (AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(X_B,C_Icon.NoneObj_C_Icon.hard_link)))) {
            ((C_Bitmap)X_B.Obj).Do.M_Stretch_draw(X_C,X_R);
        } else {
            ((C_Canvas)X_C.Obj).Do.M_Copy_rect(X_R,((C_Bitmap)X_B.Obj).Do.M_Canvas(),rfrom);
        }
    } finally {
        rfrom.Discard_struct();
    }
}
/// <summary>
/// Writes up to three caption lines beside image X_Im placed at X_Dest: its path relative to the
/// opened folder, its size details and its modification date.
/// </summary>
public virtual void M_Paint_image(AL4.Ref_obj X_C, AL4.Ref_obj X_Im, AL4.Ref_obj X_Dest) {
    AL4.Ref_obj re = C_Geometry.St_rect.New();
    AL4.Ref_obj back = C_Geometry.St_rect.New();
    string str = "";
    AL4.Ref_obj pos = C_Geometry.St_point.New();
    AL4.Ref_obj osi = C_Geometry.St_point.New();
    AL4.Ref_obj size = C_Geometry.St_rect.New();
    string t2 = "";
    string ws = "";
    try {
        // Mode 0 paints no caption and only records the image's list index in F_last_im for
        // M_Paint_after.
        if (((C_Additional_collage)THIS.hard_link.Obj).F_mode == 0) {
            ((C_Additional_collage)THIS.hard_link.Obj.write).F_last_im = ((C_Image)X_Im.Obj).F_Index_in_list;
            return;
        }
        // While scrolling, a band from X_Dest's right edge across the paintbox width is filled
        // with one fixed colour, clearing caption text left from the previous scroll position.
        if (((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_Scrolling) {
            long prev_b = ((C_Canvas)X_C.Obj).F_Background;
try {
                ((C_Canvas)X_C.Obj.write).F_Background = 4278190080;
                long prev_f = ((C_Canvas)X_C.Obj).F_Foreground;
try {
                    ((C_Canvas)X_C.Obj.write).F_Foreground = ((C_Canvas)X_C.Obj).F_Background;
                    // The band uses the top and height of X_Dest grown by 1 on each side, so it
                    // also covers the pixel rows just outside the image.
                    AL4.AL4_object.Object_assign_hard(ref re,C_Geometry.M_Inflate(X_Dest,1.0,1.0).Obj);
                    re.Ref_dec_hard();
                    AL4.AL4_object.Object_assign_hard(ref back,C_Geometry.St_rect.New().Obj);
                    AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)back.Obj.write).f_Loc,C_Geometry.M_Pt(C_Geometry.M_Right(X_Dest),C_Geometry.M_Top(re)).Obj);
                    ((C_Geometry.St_rect)back.Obj).f_Loc.Ref_dec_hard();
                    ((C_Geometry.St_rect)back.Obj.write).f_Width = ((C_Paintbox)((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_PB.Obj).Do.M_Width();
                    ((C_Geometry.St_rect)back.Obj.write).f_Height = ((C_Geometry.St_rect)re.Obj).f_Height;
                    ((C_Canvas)X_C.Obj).Do.M_Rect(back);
                } finally { ((C_Canvas)X_C.Obj.write).F_Foreground = prev_f;}
            } finally { ((C_Canvas)X_C.Obj.write).F_Background = prev_b;}
        }
        // Foreground, bold and font size are each saved and restored in nested finally blocks, so
        // the canvas is returned unchanged even if drawing throws.
        long prev_f2 = ((C_Canvas)X_C.Obj).F_Foreground;
try {
            ((C_Canvas)X_C.Obj.write).F_Foreground = 4290822336;
            bool prev_bold = ((C_Font)((C_Canvas)X_C.Obj).F_Font.Obj).F_Bold;
try {
                double prev_size = ((C_Font)((C_Canvas)X_C.Obj).F_Font.Obj).F_Size;
try {
                    ((C_Font)((C_Canvas)X_C.Obj).F_Font.Obj.write).F_Size = 10.0;
                    // The caption of the viewer's current file is drawn in a different colour and
                    // in bold.
                    if (((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_Current_file.Equals(((C_Image)X_Im.Obj).F_File_path)) {
                        ((C_Canvas)X_C.Obj.write).F_Foreground = 4294967295;
                        ((C_Font)((C_Canvas)X_C.Obj).F_Font.Obj.write).F_Bold = true;
                    }
                    // The opened directory, with a trailing slash, is stripped from the start of
                    // the path, so images in subfolders show "sub/name".
                    str = C_String_functions.M_Remove_starting(((C_Image)X_Im.Obj).F_File_path,C_String_functions.M_Trailing_slash(((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_Opened_dir));
                    // Text starts 4 points to the right of the image, converted to pixels, level
                    // with its top.
                    AL4.AL4_object.Object_assign_hard(ref pos,C_Geometry.M_Pt(C_Geometry.M_Right(X_Dest) + C_Canvas.M_Points_to_pixels(4.0),C_Geometry.M_Top(X_Dest)).Obj);
                    pos.Ref_dec_hard();
                    // osi keeps the starting point so later lines can return to the first column.
                    AL4.AL4_object.Object_assign_hard(ref osi,pos.Obj.Clone().Obj);
                    osi.Ref_dec_hard();
                    ((C_Canvas)X_C.Obj).Do.M_Text(pos,str);
                    AL4.AL4_object.Object_assign_hard(ref size,((C_Canvas)X_C.Obj).Do.M_Measure(str).Obj);
                    size.Ref_dec_hard();
                    // If another line of this height would pass X_Dest's bottom, the next text
                    // goes on the same row after this text plus a 4-point gap; otherwise it goes
                    // one line lower.
                    if (((C_Geometry.St_point)pos.Obj).f_Y + ((C_Geometry.St_rect)size.Obj).f_Height * 2.0 > C_Geometry.M_Bottom(X_Dest)) {
                        AL4.AL4_object.Object_assign_hard(ref pos,C_Geometry.M_Offset_pt(pos,((C_Geometry.St_rect)size.Obj).f_Width + C_Canvas.M_Points_to_pixels(4.0),0.0).Obj);
                        pos.Ref_dec_hard();
                    } else {
                        AL4.AL4_object.Object_assign_hard(ref pos,C_Geometry.M_Offset_pt(pos,0.0,((C_Geometry.St_rect)size.Obj).f_Height).Obj);
                        pos.Ref_dec_hard();
                    }
                    ((C_Image)X_Im.Obj).Do.M_Provide_size(1.0,1.0);
                    // The second line reads "W x H [size]", adding " <N>" when the image's gif has
                    // more than one frame.
                    t2 = AL4.AL4_system.Str((double)((C_Image)X_Im.Obj).F_Width) + " x " + AL4.AL4_system.Str((double)((C_Image)X_Im.Obj).F_Height);
                    t2 = t2 + " [" + C_File_path.M_Format_size(((C_Image)X_Im.Obj).F_Size) + "]";
                    if (((C_Gif)((C_Image)X_Im.Obj).F_Gif.Obj).Do.M_Count() > 1) {
                        t2 = t2 + " <" + AL4.AL4_system.Str((double)((C_Gif)((C_Image)X_Im.Obj).F_Gif.Obj).Do.M_Count()) + ">";
                    }
                    ((C_Canvas)X_C.Obj).Do.M_Text(pos,t2);
                    AL4.AL4_object.Object_assign_hard(ref size,((C_Canvas)X_C.Obj).Do.M_Measure(t2).Obj);
                    size.Ref_dec_hard();
                    // Same overflow rule, but a downward step also moves x back to the column
                    // stored in osi, since pos may have moved right.
                    if (((C_Geometry.St_point)pos.Obj).f_Y + ((C_Geometry.St_rect)size.Obj).f_Height * 2.0 > C_Geometry.M_Bottom(X_Dest)) {
                        AL4.AL4_object.Object_assign_hard(ref pos,C_Geometry.M_Offset_pt(pos,((C_Geometry.St_rect)size.Obj).f_Width + C_Canvas.M_Points_to_pixels(4.0),0.0).Obj);
                        pos.Ref_dec_hard();
                    } else {
                        AL4.AL4_object.Object_assign_hard(ref pos,C_Geometry.M_Pt(((C_Geometry.St_point)osi.Obj).f_X,((C_Geometry.St_point)pos.Obj).f_Y + ((C_Geometry.St_rect)size.Obj).f_Height).Obj);
                        pos.Ref_dec_hard();
                    }
                    // The third line is a localized label followed by the modification date.
                    ws = AL4.AL4_system.Localize_str[36 + C_Additional_collage.First_localize_item_C_Additional_collage] + C_Date_time.M_S(((C_Image)X_Im.Obj).F_Modified);
                    ((C_Canvas)X_C.Obj).Do.M_Text(pos,ws);
                } finally { ((C_Font)((C_Canvas)X_C.Obj).F_Font.Obj.write).F_Size = prev_size;}
            } finally { ((C_Font)((C_Canvas)X_C.Obj).F_Font.Obj.write).F_Bold = prev_bold;}
        } finally { ((C_Canvas)X_C.Obj.write).F_Foreground = prev_f2;}
    } finally {
        re.Discard_struct();
        back.Discard_struct();
        pos.Discard_struct();
        osi.Discard_struct();
        size.Discard_struct();
    }
}
/// <summary>
/// Runs only while scrolling; it looks at images after F_last_im and loads pixels for the first
/// laid-out one that has neither thumbnail nor bitmap.
/// </summary>
public virtual void M_Paint_after() {
    AL4.Ref_obj ima = C_Image.NoneObj_C_Image.hard_link;
    AL4.Ref_obj re = C_Geometry.St_rect.New();
    try {
        if (! (((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_Scrolling)) {
            return;
        }
        // The window covers indices F_last_im+1 to F_last_im+10, starting no lower than 0.
        int stop3 = (int)AL4.AL4_system.imax(((C_Additional_collage)THIS.hard_link.Obj).F_last_im + 1,0);
        int stop = (int)(((C_Additional_collage)THIS.hard_link.Obj).F_last_im + 10) + 1;
        for (int i = stop3; i < stop; i++) {
            AL4.AL4_object.Object_assign_hard(ref ima,((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj(i).Obj);
            // The method returns once i reaches the last index of F_All_images, so the final image
            // is never loaded here.
            if (i >= ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count - 1) {
                return;
            }
            AL4.AL4_object.Object_assign_hard(ref re,C_Geometry.St_rect.New().Obj);
            ((C_Geometry.St_rect)re.Obj.write).f_Width = ((C_Geometry.St_rect)((C_Image)ima.Obj).F_Pos.Obj).f_Width - 2.0;
            ((C_Geometry.St_rect)re.Obj.write).f_Height = ((C_Geometry.St_rect)((C_Image)ima.Obj).F_Pos.Obj).f_Height - 2.0;
            // A width of 0.1 or less marks an image not yet placed, and the search stops there.
            if (((C_Geometry.St_rect)((C_Image)ima.Obj).F_Pos.Obj).f_Width <= 0.1) {
                break;
            }
            // Loads at most one image per call; with a 1000x800 image in a 402x302 slot, the
            // 400x300 inner size is within half of 1000, so a thumbnail-sized load is requested
            // instead of the full bitmap.
            if (AL4.AL4_system.Is_none(((C_Image)ima.Obj).F_Thumb) && AL4.AL4_system.Is_none(((C_Image)ima.Obj).F_Bitmap)) {
                if (((C_Geometry.St_rect)re.Obj).f_Width <= AL4.AL4_system.Safe_div_int(((C_Image)ima.Obj).F_Width,2) || ((C_Geometry.St_rect)re.Obj).f_Height <= AL4.AL4_system.Safe_div_int(((C_Image)ima.Obj).F_Height,2)) {
                    ((C_Image)ima.Obj).Do.M_Load_image_or_thumb(((C_Geometry.St_rect)re.Obj).f_Width,((C_Geometry.St_rect)re.Obj).f_Height);
                    break;
                } else {
                    ((C_Image)ima.Obj).Do.M_Load_bitmap();
                    break;
                }
            }
        }
    } finally {
        ima.Ref_dec_hard();
        re.Discard_struct();
    }
}
/// <summary>
/// Before handing off to the viewer's own rebuild, finds the last collaged image's position and the
/// lowest bottom edge among the images of the final row.
/// </summary>
public virtual void M_Build_collage() {
    AL4.Ref_obj earl = C_Image.NoneObj_C_Image.hard_link;
    AL4.Ref_obj laest = C_Image.NoneObj_C_Image.hard_link;
    try {
        ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_bottom_y = 0.0;
        AL4.AL4_object.Object_assign_hard(ref earl,C_Image.NoneObj_C_Image.hard_link.Obj);
        AL4.AL4_object.Object_assign_hard(ref ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Last_position,C_Geometry.St_rect.New().Obj);
        // Starts at the last collaged index, limited to the list's end; with an empty list this is
        // -1, so the loop is skipped and F_Last_position stays an empty rectangle with F_bottom_y
        // 0.
        int stop3 = (int)AL4.AL4_system.imin(((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_next_to_collage - 1,((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count - 1);
        int stop = 0 - 1;
        for (int i = stop3; i > stop; i--) {
            AL4.AL4_object.Object_assign_hard(ref laest,((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj(i).Obj);
            // The first image visited, the newest collaged one, becomes F_Last_position.
            if (AL4.AL4_system.Is_none(earl)) {
                AL4.AL4_object.Object_assign_hard(ref ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Last_position,((C_Image)laest.Obj).F_Pos.Obj.Clone().Obj);
                ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_Last_position.Ref_dec_hard();
            }
            // F_bottom_y is updated before the break test, so the image that ends the walk still
            // counts.
            if (C_Geometry.M_Bottom(((C_Image)laest.Obj).F_Pos) > ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_bottom_y) {
                ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_bottom_y = C_Geometry.M_Bottom(((C_Image)laest.Obj).F_Pos);
            }
            // The walk stops at an image whose top is above the next one's; with tops 300, 300, 0
            // at indices 5, 4, 3 it stops at 3 after including its bottom.
            if (! (AL4.AL4_system.Is_none(earl)) && C_Geometry.M_Top(((C_Image)laest.Obj).F_Pos) < C_Geometry.M_Top(((C_Image)earl.Obj).F_Pos)) {
                break;
            }
            AL4.AL4_object.Object_assign_hard(ref earl,laest.Obj);
        }
        ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Activate_timer_1();
        ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_build_collage();
    } finally {
        earl.Ref_dec_hard();
        laest.Ref_dec_hard();
    }
}
/// <summary>
/// Reports whether mouse point X_M lies vertically within image X_Im's on-screen row; mode 0 always
/// returns false.
/// </summary>
public virtual bool M_Mouse_over(AL4.Ref_obj X_M, AL4.Ref_obj X_Im) {
    bool Result_ = false;
    AL4.Ref_obj r = C_Geometry.St_rect.New();
    try {
        if (((C_Additional_collage)THIS.hard_link.Obj).F_mode == 0) {
            return Result_;
        }
        // Layout positions are moved up by the viewer's F_top_y scroll offset to match mouse
        // coordinates.
        AL4.AL4_object.Object_assign_hard(ref r,C_Geometry.M_Offset_rect(((C_Image)X_Im.Obj).F_Pos,0.0,0 - ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_top_y).Obj);
        r.Ref_dec_hard();
        // Only y is tested, top and bottom inclusive, so any x along the image's row counts as
        // over it.
        Result_ = ((C_Geometry.St_point)X_M.Obj).f_Y >= C_Geometry.M_Top(r) && ((C_Geometry.St_point)X_M.Obj).f_Y <= C_Geometry.M_Bottom(r);
        return Result_;
    } finally {
        r.Discard_struct();
    }
}
}
}
