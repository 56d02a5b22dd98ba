/*
 * Gives the collage type a none-object method table in which every override does nothing or
 * returns a neutral value. Predicates return false, text getters return an empty string,
 * comparisons return 0, and the image getter returns the shared none image. Calls made on a
 * collage placeholder therefore complete without side effects.
 */
using /*io*/ System.IO;
using /*math*/ System;
using /*diag*/ System.Diagnostics;
using System.Security.Permissions;
using /*oth*/ System.Windows.Forms;
using System.Security;
using System.Security.Cryptography;
using Microsoft.Win32;
using /*pro*/ AL4;
namespace AL4_project
{
public class Noneclass_C_Additional_collage : Methods_C_Additional_collage
{
public Noneclass_C_Additional_collage(C_Additional_collage obj_this) : base(obj_this) {}
/// <summary>
/// Erase does nothing, so the placeholder cannot be destroyed through it.
/// </summary>
public override void Erase(){}
public override Boolean M_Reorder_images(){ return false; }
public override String M_Menu_1(){ return ""; }
public override String M_Menu_2(){ return ""; }
public override void M_Clear_list_files(){}
/// <summary>
/// Returns the none image's hard link rather than null, so callers can keep chaining calls; this
/// needs C_Image to have been initialised first.
/// </summary>
public override Ref_obj M_Current_image_ex(){ return C_Image.NoneObj_C_Image.hard_link; }
/// <summary>
/// False for every key, so the key is reported as unhandled.
/// </summary>
public override Boolean M_Do_key(Int64 X_Special){ return false; }
public override Boolean M_Do_char(){ return false; }
public override void M_Menu_item(String X_Item){}
public override void M_go_full_screen(Boolean X_F){}
public override void M_Set_caption(String X_V){}
public override void M_Explore_dir(String X_Dir,String X_Sel){}
public override Boolean M_Set_positions(){ return false; }
public override void M_resort_of_path(String X_path,Int64 X_From){}
/// <summary>
/// Always 0, so any two entries compare as equal, and data_swap below does nothing.
/// </summary>
public override Int64 M_data_compare(Int64 X_E1,Int64 X_E2){ return 0; }
public override void M_data_swap(Int64 X_E1,Int64 X_E2){}
public override void M_save_mode(){}
public override void M_Restore(){}
public override void M_construct_dialog_save(){}
public override Boolean M_Handle_timer(){ return false; }
public override void M_Stretch_draw(Ref_obj X_C,Ref_obj X_R,Ref_obj X_B){}
public override void M_Paint_image(Ref_obj X_C,Ref_obj X_Im,Ref_obj X_Dest){}
public override void M_Paint_after(){}
public override void M_Build_collage(){}
public override Boolean M_Mouse_over(Ref_obj X_M,Ref_obj X_Im){ return false; }
public override void M_Drag_rmb(Ref_obj X_Mouse){}
public override Boolean M_Mouse_up(){ return false; }
public override Boolean M_Mouse_up_handled(){ return false; }
public override void M_Mouse_move(){}
public override Boolean M_Handle_double_click(){ return false; }
public override void M_About(){}
public override void M_Paint(){}
public override void M_draw_dotted(Ref_obj X_P1,Ref_obj X_P2){}
public override void M_File_opened(){}
}}
