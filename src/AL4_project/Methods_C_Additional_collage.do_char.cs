/*
 * Handles a character key typed in the collage viewer by turning it into one of five actions: save
 * the current image (Ctrl+S or Ctrl+s), pick or move to a destination folder (digits 1 to 9), undo
 * a move (backspace), copy the current bitmap to the clipboard (Ctrl+C) and paste a clipboard
 * bitmap as a new image (Ctrl+V). The first switch reads the key text from the viewer's key info
 * and turns it into a case number; the second switch runs the action for that number. The locals
 * timage and tmp_clip are released in the finally block on every exit, and every path returns
 * false.
 */
using System;

namespace AL4_project
{
public partial class Methods_C_Additional_collage: Methods_C_Sorting
{


public virtual  bool M_Do_char ()
 {
bool function_result = false;
 // Set at the start of the save branch and cleared if the dialog is cancelled or the save fails;
 // each later save step runs only while it is still true.
 bool do_save = false;
 // Both start as the none links, so the finally block can release them even when a branch never
 // assigns them.
 var timage = C_Image.NoneObj_C_Image.hard_link;
 var tmp_clip = C_Bitmap.NoneObj_C_Bitmap.hard_link;
try {
int key_case;
string key_char;
// A value of -1 means no action, because it matches no case of the second switch.
key_case = -1;
key_char = ((C_Form.St_key_info) ((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).F_Key.Obj).f_Char;
// Appending "\0" ensures index 0 exists, so an empty key text gives '\0' and matches no case. Each
// case then compares the whole string, so text such as "S1" is rejected. For example, "5" gives
// '5' and then key_case 1.
switch ((key_char + "\0")[0])
 {
case 'S':
 if (key_char == "S")
 key_case = 0;
break;
case 's':
 if (key_char == "s")
 key_case = 0;
break;
// All of 1 to 9 share case 1, and '0' is not listed, so it does nothing.
case '1':
 if (key_char == "1")
 key_case = 1;
break;
case '2':
 if (key_char == "2")
 key_case = 1;
break;
case '3':
 if (key_char == "3")
 key_case = 1;
break;
case '4':
 if (key_char == "4")
 key_case = 1;
break;
case '5':
 if (key_char == "5")
 key_case = 1;
break;
case '6':
 if (key_char == "6")
 key_case = 1;
break;
case '7':
 if (key_char == "7")
 key_case = 1;
break;
case '8':
 if (key_char == "8")
 key_case = 1;
break;
case '9':
 if (key_char == "9")
 key_case = 1;
break;
case '\b':
 if (key_char == "\b")
 key_case = 2;
break;
// Only uppercase C and V are listed, so a lowercase 'c' or 'v' leaves key_case at -1.
case 'C':
 if (key_char == "C")
 key_case = 3;
break;
case 'V':
 if (key_char == "V")
 key_case = 4;
break;
}
;switch (key_case)
 {
case 0:
 {
 // Saving requires Ctrl; a plain S or s does nothing.
 if (((C_Form.St_key_info) ((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).F_Key.Obj).f_Ctrl == true)
 {
do_save = true;
AL4.AL4_object.Object_assign_hard (ref timage, C_Image.NoneObj_C_Image.hard_link.Obj);
AL4.AL4_object.Object_assign_hard (ref timage, ((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Current_image().Obj);
// The same assign-then-Ref_dec_hard pair follows the copy and paste assignments below, so keep
// each pair together.
timage.Ref_dec_hard();
((C_Image) timage.Obj).Do.M_Load_bitmap();
// The && binds tighter than ||, so the image counts as empty when it is none, marked bad, or has
// neither a bitmap nor a gif. The early return still runs the finally block.
if (AL4.AL4_system.Is_none (timage) || ((C_Image) timage.Obj).F_Bad == true || AL4.AL4_system.Is_none (((C_Image) timage.Obj).F_Bitmap) == true && AL4.AL4_system.Is_none (((C_Image) timage.Obj).F_Gif) == true)
 {
((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_message ("Nothing to save");
return function_result;
}

// The save dialog is built the first time it is needed and then reused.
if (AL4.AL4_system.Is_none (((C_Additional_collage) THIS.hard_link.Obj).F_Dialog) == true)
 {
THIS.Do.M_construct_dialog_save();
}

// A current file containing "<", such as the "<clipboard>" marker set by the paste branch, takes
// its suggested name from F_File_cutted. Otherwise an existing file's name is used with its
// extension changed to "". If neither applies, the dialog keeps its previous filename.
if (((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).F_Current_file.IndexOf ("<") >= 0)
 ((C_Dialog_file) ((C_Additional_collage) THIS.hard_link.Obj).F_Dialog.Obj.write).F_Filename = C_File_path.M_Change_ext (C_File_path.M_Extract_file_name (((C_Additional_collage) THIS.hard_link.Obj).F_File_cutted), "");
 else
{
if (C_File_path.M_Exists (((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).F_Current_file) == true)
 ((C_Dialog_file) ((C_Additional_collage) THIS.hard_link.Obj).F_Dialog.Obj.write).F_Filename = C_File_path.M_Change_ext (C_File_path.M_Extract_file_name (((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).F_Current_file), "");
}

if (((C_Dialog_file) ((C_Additional_collage) THIS.hard_link.Obj).F_Dialog.Obj).Do.M_Select_file() == false)
do_save = false;
// Short-circuiting means M_Save is called only when the dialog was not cancelled.
if (do_save && ((C_Image) timage.Obj).Do.M_Save (((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_, ((C_Dialog_file) ((C_Additional_collage) THIS.hard_link.Obj).F_Dialog.Obj).F_Filename) == false)
 {
((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_message ("Save operation failed");
do_save = false;
}

// The viewer is refreshed only after a successful save while F_IFC holds an image. F_IFC is
// cleared, and the viewer is pointed at the saved file and its folder. Its image list and the top
// and bottom values are reset, then the folder is rescanned with timer 1 stopped before the rescan
// and started again after it.
if (do_save && AL4.AL4_system.Is_none (((C_Additional_collage) THIS.hard_link.Obj).F_IFC) == false)
 {
AL4.AL4_object.Object_assign_hard (ref ((C_Additional_collage) THIS.hard_link.Obj.write).F_IFC, C_Image.NoneObj_C_Image.hard_link.Obj);
((C_Image) timage.Obj.write).F_File_path = ((C_Dialog_file) ((C_Additional_collage) THIS.hard_link.Obj).F_Dialog.Obj).F_Filename;
((C_Image) timage.Obj).Do.M_Provide_size (1.0, 1.0);
((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Current_file = ((C_Image) timage.Obj).F_File_path;
((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Current_dir = C_File_path.M_Extract_path (((C_Image) timage.Obj).F_File_path);
((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Clear();
((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj.write).F_top_y = 0.0;
((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj.write).F_bottom_y = 0.0;
((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_next (0);
AL4.AL4_object.Object_assign_hard (ref ((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Last_position, C_Geometry.St_rect.New().Obj);
((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Deactivate_timer_1();
((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_rescan_dir (true);
((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Activate_timer_1();
((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_show_image_caption (timage);
}

 }
 }
;break;
case 1:
 if (!AL4.AL4_system.Is_none (((C_Additional_collage) THIS.hard_link.Obj).F_Move_dirs) && ((C_Move_to_dirs) ((C_Additional_collage) THIS.hard_link.Obj).F_Move_dirs.Obj).Do.M_Visible() == true)
{
// The folder index is the key's ordinal minus that of "0"; for example "3" gives 51 - 48 = 3. With
// Ctrl the slot is selected with an empty string, and without it the move runs.
if (((C_Form.St_key_info) ((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).F_Key.Obj).f_Ctrl == true)
 ((C_Move_to_dirs) ((C_Additional_collage) THIS.hard_link.Obj).F_Move_dirs.Obj).Do.M_Select_dir (C_String_functions.M_Ord (((C_Form.St_key_info) ((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).F_Key.Obj).f_Char) - C_String_functions.M_Ord ("0"), "");
 else
((C_Move_to_dirs) ((C_Additional_collage) THIS.hard_link.Obj).F_Move_dirs.Obj).Do.M_Do_move (C_String_functions.M_Ord (((C_Form.St_key_info) ((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).F_Key.Obj).f_Char) - C_String_functions.M_Ord ("0"));
}

break;
case 2:
 // Undo runs only while the move panel exists and is visible, the same condition as the digit
 // keys.
 if (!AL4.AL4_system.Is_none (((C_Additional_collage) THIS.hard_link.Obj).F_Move_dirs) && ((C_Move_to_dirs) ((C_Additional_collage) THIS.hard_link.Obj).F_Move_dirs.Obj).Do.M_Visible() == true)
((C_Move_to_dirs) ((C_Additional_collage) THIS.hard_link.Obj).F_Move_dirs.Obj).Do.M_Undo();
break;
case 3:
 if (((C_Form.St_key_info) ((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).F_Key.Obj).f_Ctrl == true)
 {
// Unlike the save branch, copying checks only for a bitmap, so an image with only a gif returns
// without a message.
AL4.AL4_object.Object_assign_hard (ref timage, ((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Current_image().Obj);
timage.Ref_dec_hard();
((C_Image) timage.Obj).Do.M_Load_bitmap();
if (AL4.AL4_system.Is_none (((C_Image) timage.Obj).F_Bitmap) == true)
 return function_result;
// On failure a localized message is shown.
if (C_Bmp.M_To_clipboard (((C_Image) timage.Obj).F_Bitmap) == false)
 ((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_message (AL4.AL4_system.Localize_str[32 + C_Additional_collage.First_localize_item_C_Additional_collage]);
}

break;
case 4:
 if (((C_Form.St_key_info) ((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).F_Key.Obj).f_Ctrl == true)
 {
AL4.AL4_object.Object_assign_hard (ref tmp_clip, C_Bmp.M_From_clipboard().Obj);
tmp_clip.Ref_dec_hard();
// An empty clipboard shows a localized message and returns; tmp_clip is still released in the
// finally block.
if (AL4.AL4_system.Is_none (tmp_clip) == true)
 {
((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_message (AL4.AL4_system.Localize_str[33 + C_Additional_collage.First_localize_item_C_Additional_collage]);
return function_result;
}

// The pasted bitmap becomes a new image in F_IFC with the path "<clipboard>", the marker the save
// branch looks for. Its size is taken from the bitmap's width and height.
AL4.AL4_object.Object_assign_hard (ref ((C_Additional_collage) THIS.hard_link.Obj.write).F_IFC, C_Image.New().Obj);
((C_Image) ((C_Additional_collage) THIS.hard_link.Obj).F_IFC.Obj.write).F_File_path = "<clipboard>";
AL4.AL4_object.Object_assign_hard (ref ((C_Image) ((C_Additional_collage) THIS.hard_link.Obj).F_IFC.Obj.write).F_Bitmap, tmp_clip.Obj);
((C_Thread) ((C_Additional_collage) THIS.hard_link.Obj).F_IFC.Obj).Do.CONSTRUCT();
((C_Image) ((C_Additional_collage) THIS.hard_link.Obj).F_IFC.Obj).Do.M_Set_size (((C_Bitmap) tmp_clip.Obj).F_Width, ((C_Bitmap) tmp_clip.Obj).F_Height);
((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Current_file = "<clipboard>";
((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Show_1 = true;
((C_Paintbox) ((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).F_PB.Obj).Do.M_Invalidate_all();
((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_show_image_caption (((C_Additional_collage) THIS.hard_link.Obj).F_IFC);
((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Current_dir = "";
((C_Collage_viewer) ((C_Additional_collage) THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Clear();
}

break;
}
;return function_result;
} finally { timage.Ref_dec_hard(); tmp_clip.Ref_dec_hard(); }
}
}
}
