using System;
using AL4;
namespace AL4_project {
public partial class Methods_C_Additional_collage : Methods_C_Sorting
{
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
        if (THIS.hard_link.Obj.F_first_tick) {
            if (THIS.hard_link.Obj.F_Full_screen) {
                bool prev_save77 = THIS.hard_link.Obj.F_Viewer_.Obj.F_Prevent_save;
try {
                    THIS.hard_link.Obj.F_Viewer_.Obj.write.F_Prevent_save = true;
                    THIS.hard_link.Obj.F_Viewer_.Obj.Do.M_Set_no_frame(true);
                    AL4.AL4_object.Object_assign_hard(ref loca,C_Form.M_Mouse_cur().Obj);
                    loca.Ref_dec_hard();
                    long count6 = C_Screen.M_Count_monitors() + 1;
                    for (i = 0; i < count6; i++) {
                        AL4.AL4_object.Object_assign_hard(ref re2,C_Screen.M_Monitor(i).Obj);
                        re2.Ref_dec_hard();
                        if (C_Geometry.M_Contains(re2,loca)) { break;}
                    }
                    bool prev_save = THIS.hard_link.Obj.F_Viewer_.Obj.F_Prevent_save;
try {
                        THIS.hard_link.Obj.F_Viewer_.Obj.write.F_Prevent_save = true;
                        THIS.hard_link.Obj.F_Viewer_.Obj.Do.M_Set_bounds(re2);
                    } finally { THIS.hard_link.Obj.F_Viewer_.Obj.write.F_Prevent_save = prev_save;}
                    THIS.Do.M_go_full_screen(true);
                } finally { THIS.hard_link.Obj.F_Viewer_.Obj.write.F_Prevent_save = prev_save77;}
            }
            THIS.hard_link.Obj.write.F_first_tick = false;
        }
        if (! (THIS.hard_link.Obj.F_Auto_save)) {
            AL4.AL4_object.Object_assign_hard(ref da,C_Date_time.M_Now().Obj);
            da.Ref_dec_hard();
            if (THIS.hard_link.Obj.F_Viewer_.Obj.F_All_images.Count == 0 && C_Date_time.M_Seconds_diff(da,THIS.hard_link.Obj.F_last_about) >= 3.0) {
                THIS.hard_link.Obj.F_Viewer_.Obj.F_PB.Obj.Do.M_Invalidate_all();
            }
            return Result_;
        }
        AL4.AL4_object.Object_assign_hard(ref ima2,C_Bmp.M_From_clipboard().Obj);
        ima2.Ref_dec_hard();
        if (AL4.AL4_system.Is_none(ima2)) {
            return Result_;
        }
        cur2 = THIS.hard_link.Obj.F_Viewer_.Obj.F_Current_file;
        if ("".Equals(cur2)) {
            cur2 = "0.jpg";
        }
        ext = C_File_path.M_Ext(cur2);
        cur2 = C_File_path.M_Change_ext(cur2,"");
        newest = 0;
        multi = 1;
        long count2 = cur2.Length - 1;
        long stop3 = 0 - 1;
        for (j = count2; j > stop3; j--) {
            if (AL4.AL4_system.Single_symbol(cur2,(int)j).Length <= 0 || "0123456789".IndexOf(AL4.AL4_system.Single_symbol(cur2,(int)j)) < 0) {
                break;
            }
            newest = newest + ((C_String_functions.M_Ord(AL4.AL4_system.Single_symbol(cur2,(int)j)) - C_String_functions.M_Ord("0")) * multi);
            multi = multi * 10;
            cur2 = AL4.AL4_system.Substring(cur2,0,(int)(j - 1));
        }
        newest = newest + 1;
        long stop = 2147483646 + 1;
        for (k = newest; k < stop; k++) {
            loca9 = cur2 + AL4.AL4_system.Str((double)k) + ext;
            if (! (C_File_path.M_Exists(loca9))) {
                break;
            }
        }
        C_Clipboard.M_Text_to_clipboard("");
        AL4.AL4_object.Object_assign_hard(ref THIS.hard_link.Obj.write.F_IFC,C_Image.New().Obj);
        THIS.hard_link.Obj.F_IFC.Obj.write.F_File_path = loca9;
        AL4.AL4_object.Object_assign_hard(ref THIS.hard_link.Obj.F_IFC.Obj.write.F_Bitmap,ima2.Obj);
        THIS.hard_link.Obj.F_IFC.Obj.Do.CONSTRUCT();
        THIS.hard_link.Obj.F_IFC.Obj.Do.M_Set_size(ima2.Obj.F_Width,ima2.Obj.F_Height);
        THIS.hard_link.Obj.F_Viewer_.Obj.write.F_Current_file = loca9;
        THIS.hard_link.Obj.F_Viewer_.Obj.write.F_Show_1 = true;
        THIS.hard_link.Obj.F_Viewer_.Obj.F_PB.Obj.Do.M_Invalidate_all();
        THIS.hard_link.Obj.F_Viewer_.Obj.Do.M_show_image_caption(THIS.hard_link.Obj.F_IFC);
        if (! (THIS.hard_link.Obj.F_IFC.Obj.Do.M_Save(THIS.hard_link.Obj.F_Viewer_,loca9))) {
            THIS.hard_link.Obj.F_Viewer_.Obj.Do.M_message(AL4.AL4_system.Localize_str[35 + C_Additional_collage.First_localize_item_C_Additional_collage] + ": " + loca9);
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
public virtual void M_Stretch_draw(AL4.Ref_obj X_C, AL4.Ref_obj X_R, AL4.Ref_obj X_B) {
    double xRatio = 0.0;
    double yRatio = 0.0;
    double ratio = 0.0;
    AL4.Ref_obj rfrom = C_Geometry.St_rect.New();
    long mul = 0;
    try {
        xRatio = AL4.AL4_system.Safe_div(X_B.Obj.F_Width,X_R.Obj.f_Width);
        yRatio = AL4.AL4_system.Safe_div(X_B.Obj.F_Height,X_R.Obj.f_Height);
        if (0.9 <= AL4.AL4_system.Safe_div(xRatio,yRatio) && AL4.AL4_system.Safe_div(xRatio,yRatio) <= 1.1) {
            X_B.Obj.Do.M_Stretch_draw(X_C,X_R);
            return;
        }
        ratio = C_Sorting.M_Minimum_of_two_values(xRatio,yRatio);
        AL4.AL4_object.Object_assign_hard(ref rfrom,C_Geometry.St_rect.New().Obj);
        rfrom.Obj.write.f_Width = ratio * X_R.Obj.f_Width;
        rfrom.Obj.write.f_Height = ratio * X_R.Obj.f_Height;
        ratio = 1.0;
        long stop2 = 16 + 1;
        for (mul = 2; mul < stop2; mul++) {
            if (! (rfrom.Obj.f_Width * mul <= X_B.Obj.F_Width) || ! (rfrom.Obj.f_Height * mul <= X_B.Obj.F_Height)) {
                break;
            }
            ratio = (double)mul;
        }
        rfrom.Obj.write.f_Width = rfrom.Obj.f_Width * ratio;
        rfrom.Obj.write.f_Height = rfrom.Obj.f_Height * ratio;
        AL4.AL4_object.Object_assign_hard(ref rfrom,C_Geometry.M_Offset_rect(rfrom,AL4.AL4_system.Safe_div(X_B.Obj.F_Width - rfrom.Obj.f_Width,2.0),AL4.AL4_system.Safe_div(X_B.Obj.F_Height - rfrom.Obj.f_Height,2.0)).Obj);
        rfrom.Ref_dec_hard();
        if (! (AL4.AL4_system.Is_none(AL4.AL4_system.As_obj(X_B,C_Icon.NoneObj_C_Icon.hard_link)))) {
            X_B.Obj.Do.M_Stretch_draw(X_C,X_R);
        } else {
            X_C.Obj.Do.M_Copy_rect(X_R,X_B.Obj.Do.M_Canvas(),rfrom);
        }
    } finally {
        rfrom.Discard_struct();
    }
}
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
        if (THIS.hard_link.Obj.F_mode == 0) {
            THIS.hard_link.Obj.write.F_last_im = X_Im.Obj.F_Index_in_list;
            return;
        }
        if (THIS.hard_link.Obj.F_Viewer_.Obj.F_Scrolling) {
            long prev_b = X_C.Obj.F_Background;
try {
                X_C.Obj.write.F_Background = 4278190080;
                long prev_f = X_C.Obj.F_Foreground;
try {
                    X_C.Obj.write.F_Foreground = X_C.Obj.F_Background;
                    AL4.AL4_object.Object_assign_hard(ref re,C_Geometry.M_Inflate(X_Dest,1.0,1.0).Obj);
                    re.Ref_dec_hard();
                    AL4.AL4_object.Object_assign_hard(ref back,C_Geometry.St_rect.New().Obj);
                    AL4.AL4_object.Object_assign_hard(ref back.Obj.write.f_Loc,C_Geometry.M_Pt(C_Geometry.M_Right(X_Dest),C_Geometry.M_Top(re)).Obj);
                    back.Obj.f_Loc.Ref_dec_hard();
                    back.Obj.write.f_Width = THIS.hard_link.Obj.F_Viewer_.Obj.F_PB.Obj.Do.M_Width();
                    back.Obj.write.f_Height = re.Obj.f_Height;
                    X_C.Obj.Do.M_Rect(back);
                } finally { X_C.Obj.write.F_Foreground = prev_f;}
            } finally { X_C.Obj.write.F_Background = prev_b;}
        }
        long prev_f2 = X_C.Obj.F_Foreground;
try {
            X_C.Obj.write.F_Foreground = 4290822336;
            bool prev_bold = X_C.Obj.F_Font.Obj.F_Bold;
try {
                double prev_size = X_C.Obj.F_Font.Obj.F_Size;
try {
                    X_C.Obj.F_Font.Obj.write.F_Size = 10.0;
                    if (THIS.hard_link.Obj.F_Viewer_.Obj.F_Current_file.Equals(X_Im.Obj.F_File_path)) {
                        X_C.Obj.write.F_Foreground = 4294967295;
                        X_C.Obj.F_Font.Obj.write.F_Bold = true;
                    }
                    str = C_String_functions.M_Remove_starting(X_Im.Obj.F_File_path,C_String_functions.M_Trailing_slash(THIS.hard_link.Obj.F_Viewer_.Obj.F_Current_dir));
                    AL4.AL4_object.Object_assign_hard(ref pos,C_Geometry.M_Pt(C_Geometry.M_Right(X_Dest) + C_Canvas.M_Points_to_pixels(4.0),C_Geometry.M_Top(X_Dest)).Obj);
                    pos.Ref_dec_hard();
                    AL4.AL4_object.Object_assign_hard(ref osi,pos.Obj.Clone().Obj);
                    osi.Ref_dec_hard();
                    X_C.Obj.Do.M_Text(pos,str);
                    AL4.AL4_object.Object_assign_hard(ref size,X_C.Obj.Do.M_Measure(str).Obj);
                    size.Ref_dec_hard();
                    if (pos.Obj.f_Y + size.Obj.f_Height * 2.0 > C_Geometry.M_Bottom(X_Dest)) {
                        AL4.AL4_object.Object_assign_hard(ref pos,C_Geometry.M_Offset_pt(pos,size.Obj.f_Width + C_Canvas.M_Points_to_pixels(4.0),0.0).Obj);
                        pos.Ref_dec_hard();
                    } else {
                        AL4.AL4_object.Object_assign_hard(ref pos,C_Geometry.M_Offset_pt(pos,0.0,size.Obj.f_Height).Obj);
                        pos.Ref_dec_hard();
                    }
                    X_Im.Obj.Do.M_Provide_size(1.0,1.0);
                    t2 = AL4.AL4_system.Str((double)X_Im.Obj.F_Width) + " x " + AL4.AL4_system.Str((double)X_Im.Obj.F_Height);
                    t2 = t2 + " [" + C_File_path.M_Format_size(X_Im.Obj.F_Size) + "]";
                    if (X_Im.Obj.F_Gif.Obj.Do.M_Count() > 1) {
                        t2 = t2 + " <" + AL4.AL4_system.Str((double)X_Im.Obj.F_Gif.Obj.Do.M_Count()) + ">";
                    }
                    X_C.Obj.Do.M_Text(pos,t2);
                    AL4.AL4_object.Object_assign_hard(ref size,X_C.Obj.Do.M_Measure(t2).Obj);
                    size.Ref_dec_hard();
                    if (pos.Obj.f_Y + size.Obj.f_Height * 2.0 > C_Geometry.M_Bottom(X_Dest)) {
                        AL4.AL4_object.Object_assign_hard(ref pos,C_Geometry.M_Offset_pt(pos,size.Obj.f_Width + C_Canvas.M_Points_to_pixels(4.0),0.0).Obj);
                        pos.Ref_dec_hard();
                    } else {
                        AL4.AL4_object.Object_assign_hard(ref pos,C_Geometry.M_Pt(osi.Obj.f_X,pos.Obj.f_Y + size.Obj.f_Height).Obj);
                        pos.Ref_dec_hard();
                    }
                    ws = AL4.AL4_system.Localize_str[36 + C_Additional_collage.First_localize_item_C_Additional_collage] + C_Date_time.M_S(X_Im.Obj.F_Modified);
                    X_C.Obj.Do.M_Text(pos,ws);
                } finally { X_C.Obj.F_Font.Obj.write.F_Size = prev_size;}
            } finally { X_C.Obj.F_Font.Obj.write.F_Bold = prev_bold;}
        } finally { X_C.Obj.write.F_Foreground = prev_f2;}
    } finally {
        re.Discard_struct();
        back.Discard_struct();
        pos.Discard_struct();
        osi.Discard_struct();
        size.Discard_struct();
    }
}
public virtual void M_Paint_after() {
    AL4.Ref_obj ima = C_Image.NoneObj_C_Image.hard_link;
    AL4.Ref_obj re = C_Geometry.St_rect.New();
    try {
        if (! (THIS.hard_link.Obj.F_Viewer_.Obj.F_Scrolling)) {
            return;
        }
        int stop3 = (int)AL4.AL4_system.imax(THIS.hard_link.Obj.F_last_im + 1,0);
        int stop = (int)(THIS.hard_link.Obj.F_last_im + 10) + 1;
        for (int i = stop3; i < stop; i++) {
            AL4.AL4_object.Object_assign_hard(ref ima,THIS.hard_link.Obj.F_Viewer_.Obj.F_All_images.get_obj(i).Obj);
            if (i >= THIS.hard_link.Obj.F_Viewer_.Obj.F_All_images.Count - 1) {
                return;
            }
            AL4.AL4_object.Object_assign_hard(ref re,C_Geometry.St_rect.New().Obj);
            re.Obj.write.f_Width = ima.Obj.F_Pos.Obj.f_Width - 2.0;
            re.Obj.write.f_Height = ima.Obj.F_Pos.Obj.f_Height - 2.0;
            if (ima.Obj.F_Pos.Obj.f_Width <= 0.1) {
                break;
            }
            if (AL4.AL4_system.Is_none(ima.Obj.F_Thumb) && AL4.AL4_system.Is_none(ima.Obj.F_Bitmap)) {
                if (re.Obj.f_Width <= AL4.AL4_system.Safe_div_int(ima.Obj.F_Width,2) || re.Obj.f_Height <= AL4.AL4_system.Safe_div_int(ima.Obj.F_Height,2)) {
                    ima.Obj.Do.M_Load_image_or_thumb(re.Obj.f_Width,re.Obj.f_Height);
                    break;
                } else {
                    ima.Obj.Do.M_Load_bitmap();
                    break;
                }
            }
        }
    } finally {
        ima.Ref_dec_hard();
        re.Discard_struct();
    }
}
public virtual void M_Build_collage() {
    AL4.Ref_obj earl = C_Image.NoneObj_C_Image.hard_link;
    AL4.Ref_obj laest = C_Image.NoneObj_C_Image.hard_link;
    try {
        THIS.hard_link.Obj.F_Viewer_.Obj.write.F_bottom_y = 0.0;
        AL4.AL4_object.Object_assign_hard(ref earl,C_Image.NoneObj_C_Image.hard_link.Obj);
        AL4.AL4_object.Object_assign_hard(ref THIS.hard_link.Obj.F_Viewer_.Obj.write.F_Last_position,C_Geometry.St_rect.New().Obj);
        int stop3 = (int)AL4.AL4_system.imin(THIS.hard_link.Obj.F_Viewer_.Obj.F_next_to_collage - 1,THIS.hard_link.Obj.F_Viewer_.Obj.F_All_images.Count - 1);
        int stop = 0 - 1;
        for (int i = stop3; i > stop; i--) {
            AL4.AL4_object.Object_assign_hard(ref laest,THIS.hard_link.Obj.F_Viewer_.Obj.F_All_images.get_obj(i).Obj);
            if (AL4.AL4_system.Is_none(earl)) {
                AL4.AL4_object.Object_assign_hard(ref THIS.hard_link.Obj.F_Viewer_.Obj.write.F_Last_position,laest.Obj.F_Pos.Obj.Clone().Obj);
                THIS.hard_link.Obj.F_Viewer_.Obj.F_Last_position.Ref_dec_hard();
            }
            if (C_Geometry.M_Bottom(laest.Obj.F_Pos) > THIS.hard_link.Obj.F_Viewer_.Obj.F_bottom_y) {
                THIS.hard_link.Obj.F_Viewer_.Obj.write.F_bottom_y = C_Geometry.M_Bottom(laest.Obj.F_Pos);
            }
            if (! (AL4.AL4_system.Is_none(earl)) && C_Geometry.M_Top(laest.Obj.F_Pos) < C_Geometry.M_Top(earl.Obj.F_Pos)) {
                break;
            }
            AL4.AL4_object.Object_assign_hard(ref earl,laest.Obj);
        }
        THIS.hard_link.Obj.F_Viewer_.Obj.Do.M_Activate_timer_1();
        THIS.hard_link.Obj.F_Viewer_.Obj.Do.M_build_collage();
    } finally {
        earl.Ref_dec_hard();
        laest.Ref_dec_hard();
    }
}
public virtual bool M_Mouse_over(AL4.Ref_obj X_M, AL4.Ref_obj X_Im) {
    bool Result_ = false;
    AL4.Ref_obj r = C_Geometry.St_rect.New();
    try {
        if (THIS.hard_link.Obj.F_mode == 0) {
            return Result_;
        }
        AL4.AL4_object.Object_assign_hard(ref r,C_Geometry.M_Offset_rect(X_Im.Obj.F_Pos,0.0,0 - THIS.hard_link.Obj.F_Viewer_.Obj.F_top_y).Obj);
        r.Ref_dec_hard();
        Result_ = X_M.Obj.f_Y >= C_Geometry.M_Top(r) && X_M.Obj.f_Y <= C_Geometry.M_Bottom(r);
        return Result_;
    } finally {
        r.Discard_struct();
    }
}
}
}
