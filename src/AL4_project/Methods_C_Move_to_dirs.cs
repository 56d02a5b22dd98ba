/*
 * Drives a small window that lists nine destination folders as rounded rows, each showing its
 * digit, its path and up to ten pictures found there. It moves the image currently shown in the
 * collage viewer into the chosen folder. Slots live in F_Slot at indices 1 to 9; M_paint fills
 * each slot's f_Area rectangle, and the mouse handlers hit-test against it, so clicks only work
 * once a paint has run. Digit keys, clicks and the right-click menu all lead to M_Do_move,
 * M_Select_dir or M_Undo. Each confirmed move is appended to the parallel lists F_jornal_from and
 * F_jornal_to, which M_Undo pops from the end, and folder paths persist in configuration under
 * keys "1" to "9".
 */
using AL4;
using static AL4.AL4_object;
using static AL4.AL4_system;
using static AL4_project.C_String_functions;

namespace AL4_project
{
    /// <summary>
    /// Methods for a C_Move_to_dirs object, reached through THIS. The overridden handlers share one
    /// recursion guard and read fields through THIS.hard_link.
    /// </summary>
    public class Methods_C_Move_to_dirs : Methods_C_Form
    {
    /// <summary>
    /// Falls back to the shared NoneObj_C_Move_to_dirs placeholder when no object is attached, so
    /// callers get that placeholder rather than a cast of null.
    /// </summary>
    public C_Move_to_dirs THIS { get {
            if( This_obj==null ) { return C_Move_to_dirs.NoneObj_C_Move_to_dirs; }else{ return (C_Move_to_dirs)This_obj; }
            } }
    public Methods_C_Move_to_dirs( C_Move_to_dirs obj_this ){ This_obj=obj_this; }
    public Methods_C_Move_to_dirs( ){;}

    // M_before_CONSTRUCT
    public virtual void M_before_CONSTRUCT()
    {long X_N;Ref_obj S_dir=C_Move_to_dirs.St_dir.New();
        // Runs from CONSTRUCT before any control exists, because M_after_CONSTRUCT, M_paint and
        // the mouse handlers index F_Slot directly by slot number.
        try
        {
        // Adds ten entries, indices 0 to 9. No loop in this file visits index 0, which keeps slot
        // numbers 1 to 9 equal to list indices and to the digit keys.
        for( X_N=0; X_N<=9; X_N++ )
        {
        // A fresh St_dir is made on each pass and a clone of it is stored, so each slot gets its
        // own structure; S_dir itself is discarded in finally.
        Object_assign_hard(ref S_dir,C_Move_to_dirs.St_dir.New().Obj);
        ((C_Move_to_dirs)THIS.hard_link.Obj.write).F_Slot.Add(((Structure_any)S_dir.Obj).Clone());}
        return;
        }catch( System.OutOfMemoryException ex ){AL4.AL4_system.Any_exception(ex);if( AL4.AL4_system.Recursion_counter>1 ) throw;}
        finally{ S_dir.Discard_struct();}
    }

    // CONSTRUCT
    public override void CONSTRUCT()
        { base.CONSTRUCT();
        // Recursion guard shared by the overridden handlers below. The check runs before the
        // increment and the finally block always decrements. A caught TooDeepRecursionException is
        // reported and rethrown unless this is the outermost level, where the counter is still 1
        // before finally runs.
        if( AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) throw new AL4.TooDeepRecursionException();
        AL4.AL4_system.Recursion_counter++;
        // Column size holder, discarded in finally whichever way CONSTRUCT leaves.
        Ref_obj X_col= C_Form.St_sizes_col.New(); // COL_SIZES
        try{
        // Slots must exist before M_after_CONSTRUCT reads configuration into them.
        THIS.Do.M_before_CONSTRUCT();
// Each freshly created object is assigned hard and then Ref_dec_hard is called on the target. This
// pairing repeats throughout the file for objects returned by constructors and factory calls.
Object_assign_hard(ref X_col,C_Form.M_DEFAULT_SIZES().Obj); X_col.Ref_dec_hard();
THIS.Do.M_new_column("COL_1",0,X_col);
// TIMER_3 is created inactive. Only M_paint switches it on, when a row still has room, and M_timer
// then just invalidates LD to request another paint.
Object_assign_hard(ref ((C_Move_to_dirs)THIS.hard_link.Obj.write).F_Timer_3, C_Timer.M_New_timer(THIS.hard_link,"TIMER_3",200).Obj);
((C_Move_to_dirs)THIS.hard_link.Obj).F_Timer_3.Ref_dec_hard();
((C_Timer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Timer_3.Obj).Do.M_Set_active(false);
// LD is the paintbox all rows are drawn on; its bounds give the origin the mouse handlers use to
// translate pointer positions.
Object_assign_hard(ref ((C_Move_to_dirs)THIS.hard_link.Obj.write).F_LD, C_Paintbox.M_New_paintbox(THIS.hard_link,"LD","").Obj);
((C_Move_to_dirs)THIS.hard_link.Obj).F_LD.Ref_dec_hard();
((C_Paintbox)((C_Move_to_dirs)THIS.hard_link.Obj).F_LD.Obj).Do.M_Set_anchor_bottom(true);
// Folder picker reused by every call of M_Select_dir.
Object_assign_hard(ref ((C_Move_to_dirs)THIS.hard_link.Obj.write).F_Sel_d, C_Dialog_dir.M_New_dialog_dir(THIS.hard_link,"SELD").Obj);
((C_Move_to_dirs)THIS.hard_link.Obj).F_Sel_d.Ref_dec_hard();
        // Runs last because it restores bounds, fills slot paths and invalidates LD, all of which
        // need the controls created above.
        THIS.Do.M_after_CONSTRUCT();
       return;
       }catch(AL4.TooDeepRecursionException ex ){AL4.AL4_system.Any_exception(ex);if( AL4.AL4_system.Recursion_counter > 1 ) throw;}
       finally{
        // Balances the increment even when a child construction step throws.
        AL4.AL4_system.Recursion_counter--;
        X_col.Discard_struct();
       }
    }

    // M_after_CONSTRUCT
    public virtual void M_after_CONSTRUCT()
    {long X_N;
// Starts as the placeholder link so the finally block has something to release even if reading the
// configuration fails.
Ref_obj Y_cfg=C_Config.NoneObj_C_Config.hard_link; //LOCAL
       try
       {
// Uses the same keys that M_resize and M_moved save under, so the window reopens where it was
// left.
THIS.Do.M_Restore_bounds("Collage viewer","Move to dir","");
// Localized strings for this form are indexed from First_localize_item_C_Move_to_dirs: +0 is the
// caption, +1 the same-folder message, +2 the move error, +3 to +6 the menu texts and +7 the
// undo-missing message.
THIS.Do.M_Set_caption(AL4_system.Localize_str[C_Move_to_dirs.First_localize_item_C_Move_to_dirs]);

// Read-only section; the keys inside are the slot numbers that M_Select_dir writes.
Object_assign_hard(ref Y_cfg,C_Config.M_New_read_config("Collage_viewer",0,"Move_to_dirs").Obj); Y_cfg.Ref_dec_hard();
// Slot N takes the string stored under key Str(N); for example, key "3" fills slot 3.
for( X_N=1; X_N<=9; X_N++ ){
((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)X_N).Obj.write).f_Path= ((C_Config)Y_cfg.Obj).Do.M_Str(Str(((double)X_N)));
}
((C_Paintbox)((C_Move_to_dirs)THIS.hard_link.Obj).F_LD.Obj).Do.M_Invalidate_all();

        }finally{
Y_cfg.Ref_dec_hard();
        }
    }

    // M_Select_dir
    public virtual void M_Select_dir( long X_N,string X_Default )
    {Ref_obj S_im=C_Image.NoneObj_C_Image.hard_link;Ref_obj Y_cfg=C_Config.NoneObj_C_Config.hard_link;long N;
       try
       {
// The picker opens at the given folder when it exists, otherwise at the viewer's current
// directory.
if( C_File_path.M_Directory_exists(X_Default) )
{((C_Dialog_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Sel_d.Obj.write).F_Initial_path= X_Default;
}else
{
((C_Dialog_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Sel_d.Obj.write).F_Initial_path= ((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).F_Current_dir;
}

// Nothing changes when the picker is cancelled, that is, when its M_Select_dir returns false.
if( ((C_Dialog_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Sel_d.Obj).Do.M_Select_dir() )
{((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)X_N).Obj.write).f_Path= ((C_Dialog_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Sel_d.Obj).F_Path;
{ int i_end=((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)X_N).Obj).f_Im_.Count;
for( int i=0;;++i ){
if( i>=i_end ) break;
Object_assign_hard(ref S_im,((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)X_N).Obj).f_Im_.get_obj(i).Obj);
((C_Move_to_dirs)THIS.hard_link.Obj).F_All_im.Remove(S_im);
}}
((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)X_N).Obj).f_Im_.Clear();

// All nine paths are rewritten, not just the changed one, so the saved section mirrors slots 1 to
// 9 after each selection.
Object_assign_hard(ref Y_cfg,C_Config.M_New_write_config("Collage_viewer",0,"Move_to_dirs").Obj);Y_cfg.Ref_dec_hard();
{ long i_end=0+9;
// N runs from 1 to 9 inclusive; the test after the increment stops once N passes i_end.
N=0+1;
for( ;; ){
((C_Config)Y_cfg.Obj).Do.M_Set_s(Str(((double)N)),((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)N).Obj).f_Path);
N+=1;if(N>i_end)break;
}
}
((C_Paintbox)((C_Move_to_dirs)THIS.hard_link.Obj).F_LD.Obj).Do.M_Invalidate_all();
}
}finally{
// Releases the last image handled in the removal loop and the write configuration.
S_im.Ref_dec_hard();
Y_cfg.Ref_dec_hard();
}   }

    // M_key_press
    public override byte M_key_press()
    {if( AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) throw new AL4.TooDeepRecursionException();
              AL4.AL4_system.Recursion_counter++;byte R= 0;

       try{

 THIS.Do.M_Do_key_press ();
 // The bool from M_Do_key_press is discarded, and R is still 0 here, so this handler returns 0
 // whether or not the key was used.
 return R;
       }catch(AL4.TooDeepRecursionException ex ){AL4.AL4_system.Any_exception(ex);if( AL4.AL4_system.Recursion_counter > 1 ) throw;}
       finally{
        AL4.AL4_system.Recursion_counter--;
       }
       // Reached only when a caught recursion exception is swallowed at the outermost level.
       return 0;}

    // M_Do_key_press
    public virtual bool M_Do_key_press()
    {bool R= false;long N;

// Accepts only a non-empty f_Char that occurs in "123456789". Other keys, including '0', fall
// through to the backspace test.
if((((C_Form.St_key_info)((C_Move_to_dirs)THIS.hard_link.Obj).F_Key.Obj).f_Char.Length>0)&&("123456789".IndexOf(((C_Form.St_key_info)((C_Move_to_dirs)THIS.hard_link.Obj).F_Key.Obj).f_Char))>=0)
{
// Converts the digit to a slot number by character-code difference; for example, '7' minus '0'
// gives 7.
N= M_Ord(((C_Form.St_key_info)((C_Move_to_dirs)THIS.hard_link.Obj).F_Key.Obj).f_Char)-M_Ord("0");
// Ctrl+digit reassigns the slot, opening the picker at its current path. A plain digit moves the
// current image there.
if( ((C_Form.St_key_info)((C_Move_to_dirs)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl )
{
THIS.Do.M_Select_dir(N,((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)N).Obj).f_Path);

}else
{


THIS.Do.M_Do_move(N);
}
// Digit keys report true. Backspace below undoes a move but leaves R false.
R=true;
return R;
}
// Character code 8 is backspace.
if( (((char)8).ToString()).Equals(((C_Form.St_key_info)((C_Move_to_dirs)THIS.hard_link.Obj).F_Key.Obj).f_Char) )
{
THIS.Do.M_Undo();
}
return R;
    }

    // M_paint
    public override void M_paint()
    {if( AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) throw new AL4.TooDeepRecursionException();
              // Draws all nine rows and, as side effects, stores each row's rectangle in f_Area
              // and fills image lists and thumbnails a little per pass. It rearms TIMER_3 when a
              // row still has room, so later paints continue that work.
              AL4.AL4_system.Recursion_counter++;Ref_obj Ccv=C_Canvas.NoneObj_C_Canvas.hard_link;double P_y,Dist;bool tmg;long N;bool S_once;Ref_obj S_r=C_Geometry.St_rect.New();Ref_obj CP=C_Geometry.St_point.New();Ref_obj S_srt=C_Geometry.St_rect.New();double sp=0;Ref_obj B=C_Geometry.St_point.New();Ref_obj S_im=C_Image.NoneObj_C_Image.hard_link; //LOCAL
Ref_obj L_im_r=C_Geometry.St_rect.New();
Ref_obj Arcr=C_Geometry.St_rect.New();Ref_obj Arcp=C_Geometry.St_point.New();Ref_obj Arcrt=C_Geometry.St_rect.New();Ref_obj Arcpt=C_Geometry.St_point.New();Ref_obj Z1=C_Geometry.St_point.New();Ref_obj Z2=C_Geometry.St_point.New();Ref_obj Z3=C_Geometry.St_point.New();Ref_obj Z4=C_Geometry.St_point.New();
       try
       {
((C_Timer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Timer_3.Obj).Do.M_Set_active(false);
// LD's canvas; its background is set to system colour 4 and erased before any row is drawn.
Object_assign_hard(ref Ccv,((C_Paintbox)((C_Move_to_dirs)THIS.hard_link.Obj).F_LD.Obj).F_Canvas.Obj); //LOCAL
((C_Canvas)Ccv.Obj.write).F_Background= C_Canvas.M_System_color(4);
((C_Canvas)Ccv.Obj).Do.M_Erase();

// Row height is one ninth of LD's height. For example, a 270-high box gives P_y = 30, and Dist
// steps 0, 30, 60, ..., so row N's top is (N-1)*30.
P_y= ((C_Paintbox)((C_Move_to_dirs)THIS.hard_link.Obj).F_LD.Obj).Do.M_Height();
P_y/= 9;
Dist= -P_y;
// tmg limits M_get_slot_images to one slot per paint: the first slot whose f_Im_ is empty.
tmg=false;
for( N=1; N<=9; N++ ){
Dist+=( P_y);
// S_once limits image loading to one image per row per paint.
S_once=false;

Object_assign_hard(ref S_r,C_Geometry.St_rect.New().Obj);
Object_assign_hard(ref ((C_Geometry.St_rect)S_r.Obj.write).f_Loc,C_Geometry.M_Pt(0,Dist).Obj); ((C_Geometry.St_rect)S_r.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)S_r.Obj.write).f_Width=((C_Paintbox)((C_Move_to_dirs)THIS.hard_link.Obj).F_LD.Obj).Do.M_Width();
((C_Geometry.St_rect)S_r.Obj.write).f_Height=P_y;

// Inflating by negative amounts shrinks the row rectangle before anything is drawn in it.
Object_assign_hard(ref S_r,C_Geometry.M_Inflate(S_r,-2,-2).Obj); S_r.Ref_dec_hard();
// Width is raised to at least twice the height so the two end arcs, each in a square of side
// height, fit.
if( ((C_Geometry.St_rect)S_r.Obj).f_Width < ((C_Geometry.St_rect)S_r.Obj).f_Height*2 )
{

((C_Geometry.St_rect)S_r.Obj.write).f_Width= ((C_Geometry.St_rect)S_r.Obj).f_Height * 2;
}
// Foreground, font size, units and pen width are each saved and restored in nested try/finally
// blocks, so every row and later paint starts from the same canvas state.
long Old_fore= ((C_Canvas)Ccv.Obj).F_Foreground;
try
{
((C_Canvas)Ccv.Obj.write).F_Foreground= C_Canvas.M_System_color(5);
// The hovered slot, set by M_mouse_move, gets a fixed highlight colour here and a 2-wide pen
// below.
if( N==((C_Move_to_dirs)THIS.hard_link.Obj).F_Current_slot )
{((C_Canvas)Ccv.Obj.write).F_Foreground= 0xFF0000FF;
}
double Old_size= ((C_Font)((C_Canvas)Ccv.Obj).F_Font.Obj).F_Size;
try
{
((C_Font)((C_Canvas)Ccv.Obj).F_Font.Obj.write).F_Size= ((C_Geometry.St_rect)S_r.Obj).f_Height;

// The digit is drawn at a font size equal to the row height, half a height in from the left edge
// to clear the left arc. Its measured size goes into S_srt.
Object_assign_hard(ref CP,C_Geometry.M_Offset_pt(((C_Geometry.St_rect)S_r.Obj).f_Loc,((C_Geometry.St_rect)S_r.Obj).f_Height/2,0).Obj);CP.Ref_dec_hard();
((C_Canvas)Ccv.Obj).Do.M_Text (CP,Str(((double)N)));
Object_assign_hard(ref S_srt,((C_Canvas)Ccv.Obj).Do.M_Measure(Str(((double)N))).Obj);
S_srt.Ref_dec_hard();
}finally{
((C_Font)((C_Canvas)Ccv.Obj).F_Font.Obj.write).F_Size= Old_size;
}

double Old_size_path= ((C_Font)((C_Canvas)Ccv.Obj).F_Font.Obj).F_Size;
try
{
((C_Font)((C_Canvas)Ccv.Obj).F_Font.Obj.write).F_Size= P_y*0.5;
// Path text, at half the row height, starts after the digit at sp = height/2 + digit width + 4.
// For height 26 and digit width 14, sp = 13 + 14 + 4 = 31.
if( !"".Equals(((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)N).Obj).f_Path) )
{sp= (((C_Geometry.St_rect)S_r.Obj).f_Height/2) + ((C_Geometry.St_rect)S_srt.Obj).f_Width + 4;
Object_assign_hard(ref B,C_Geometry.M_Pt(sp,C_Geometry.M_Top(S_r) + P_y/4).Obj);B.Ref_dec_hard();
((C_Canvas)Ccv.Obj).Do.M_Text (B,((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)N).Obj).f_Path);
Object_assign_hard(ref S_srt,((C_Canvas)Ccv.Obj).Do.M_Measure(((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)N).Obj).f_Path).Obj);S_srt.Ref_dec_hard();
// The row grows to fit a long path plus a margin of 4, overriding the width set above.
if( sp + ((C_Geometry.St_rect)S_srt.Obj).f_Width + 4 > ((C_Geometry.St_rect)S_r.Obj).f_Width )
{
((C_Geometry.St_rect)S_r.Obj.write).f_Width= sp+ ((C_Geometry.St_rect)S_srt.Obj).f_Width+4;
}
}
}finally{
((C_Font)((C_Canvas)Ccv.Obj).F_Font.Obj.write).F_Size= Old_size_path;
}

// A clone of the final row rectangle becomes the slot's hit area, read by the three mouse
// handlers.
Object_assign_hard(ref ((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)N).Obj.write).f_Area,((Structure_any)S_r.Obj).Clone().Obj);
((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)N).Obj).f_Area.Ref_dec_hard();

if(( ((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)N).Obj).f_Im_.Count==0 )&&( !tmg))
{tmg=true;
THIS.Do.M_get_slot_images(N);
}


// Thumbnails start 4 units after the last measured text.
sp+= ((C_Geometry.St_rect)S_srt.Obj).f_Width + 4;
int im_count, i;
// im_count is fixed before the loop; M_get_slot_images caps each list at ten images.
for( im_count=((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)N).Obj).f_Im_.Count, i=0; i<im_count; i++){
Object_assign_hard(ref S_im,((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)N).Obj).f_Im_.get_obj(i).Obj);
// Stops when the next square would reach the right arc, keeping one row height free at the right
// end.
if( sp >= C_Geometry.M_Right(S_r) - ((C_Geometry.St_rect)S_r.Obj).f_Height )
{
break;

}
// Only images with neither bitmap nor thumbnail are loaded, at most one per row per pass, sized to
// the row height.
if((!S_once)&&( Is_none(((C_Image)S_im.Obj).F_Bitmap) )&&( Is_none(((C_Image)S_im.Obj).F_Thumb) ) )
{

((C_Image)S_im.Obj).Do.M_Load_image_or_thumb (((C_Geometry.St_rect)S_r.Obj).f_Height,((C_Geometry.St_rect)S_r.Obj).f_Height);
S_once=true;
}
// Images still without a picture are skipped and do not advance sp.
if( (!Is_none(((C_Image)S_im.Obj).F_Bitmap) ) || (!Is_none(((C_Image)S_im.Obj).F_Thumb) ) )
{

// Drawing switches canvas units to 1, so the square is converted from points with
// M_Points_to_pixels; the previous units are restored afterwards.
byte Old_units= ((C_Canvas)Ccv.Obj).F_Units;
try
{
((C_Canvas)Ccv.Obj.write).F_Units= 1;
Object_assign_hard(ref L_im_r,C_Geometry.St_rect.New().Obj);
Object_assign_hard(ref ((C_Geometry.St_rect)L_im_r.Obj.write).f_Loc,C_Geometry.M_Pt(C_Canvas.M_Points_to_pixels(sp),C_Canvas.M_Points_to_pixels(C_Geometry.M_Top(S_r))).Obj);((C_Geometry.St_rect)L_im_r.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)L_im_r.Obj.write).f_Width=C_Canvas.M_Points_to_pixels(((C_Geometry.St_rect)S_r.Obj).f_Height);
((C_Geometry.St_rect)L_im_r.Obj.write).f_Height=C_Canvas.M_Points_to_pixels(((C_Geometry.St_rect)S_r.Obj).f_Height);

Object_assign_hard(ref L_im_r,C_Geometry.M_Inflate(L_im_r,-1,-1).Obj); L_im_r.Ref_dec_hard();
// A full bitmap is preferred over the thumbnail.
if( !Is_none(((C_Image)S_im.Obj).F_Bitmap) )
{
((C_Additional_collage)((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).F_Additional.Obj).Do.M_Stretch_draw (Ccv,L_im_r,((C_Image)S_im.Obj).F_Bitmap);
}else
if( !Is_none(((C_Image)S_im.Obj).F_Thumb))
{((C_Additional_collage)((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).F_Additional.Obj).Do.M_Stretch_draw (Ccv,L_im_r,((C_Image)S_im.Obj).F_Thumb);
}
}finally{
((C_Canvas)Ccv.Obj.write).F_Units= Old_units;
}

// Each drawn image advances by one row height, matching the square's side.
sp+= ((C_Geometry.St_rect)S_r.Obj).f_Height;
}
}

// When at least one and a half heights of free space remain, more images could still fit, so the
// timer is armed. M_timer then invalidates LD, and the next paint loads another image or scans
// another slot.
if( (sp) <= C_Geometry.M_Right(S_r) - ((C_Geometry.St_rect)S_r.Obj).f_Height*1.5 )
{
((C_Timer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Timer_3.Obj).Do.M_Set_active(true);
}


double Old_pen= ((C_Canvas)Ccv.Obj).F_Pen_width;
try
{
((C_Canvas)Ccv.Obj.write).F_Pen_width= 1;
if( N==((C_Move_to_dirs)THIS.hard_link.Obj).F_Current_slot )
{
((C_Canvas)Ccv.Obj.write).F_Pen_width= 2;
}
// Outline: a square of side height at each end holds an arc, and two straight lines join them
// along the top and bottom, giving a rounded frame.
Object_assign_hard(ref Arcr,C_Geometry.St_rect.New().Obj);
Object_assign_hard(ref ((C_Geometry.St_rect)Arcr.Obj.write).f_Loc,((Structure_any)((C_Geometry.St_rect)S_r.Obj).f_Loc.Obj).Clone().Obj); ((C_Geometry.St_rect)Arcr.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)Arcr.Obj.write).f_Width= ((C_Geometry.St_rect)S_r.Obj).f_Height;
((C_Geometry.St_rect)Arcr.Obj.write).f_Height= ((C_Geometry.St_rect)S_r.Obj).f_Height;
Object_assign_hard(ref Arcp,C_Geometry.M_Pt(90,270).Obj);Arcp.Ref_dec_hard();
((C_Canvas)Ccv.Obj).Do.M_Arc(Arcr,Arcp,false);
Object_assign_hard(ref Arcrt,C_Geometry.St_rect.New().Obj);
Object_assign_hard(ref ((C_Geometry.St_rect)Arcrt.Obj.write).f_Loc,C_Geometry.M_Pt((C_Geometry.M_Right(S_r) - ((C_Geometry.St_rect)S_r.Obj).f_Height),C_Geometry.M_Top(S_r)).Obj);((C_Geometry.St_rect)Arcrt.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)Arcrt.Obj.write).f_Width= ((C_Geometry.St_rect)S_r.Obj).f_Height;
((C_Geometry.St_rect)Arcrt.Obj.write).f_Height= ((C_Geometry.St_rect)S_r.Obj).f_Height;
Object_assign_hard(ref Arcpt,C_Geometry.M_Pt(270,90).Obj);Arcpt.Ref_dec_hard();
((C_Canvas)Ccv.Obj).Do.M_Arc(Arcrt,Arcpt,false);

// Lines run from half a height inside the left edge to half a height inside the right edge, where
// the arcs' centres lie.
Object_assign_hard(ref Z1,C_Geometry.M_Pt(C_Geometry.M_Left(S_r) + ((C_Geometry.St_rect)S_r.Obj).f_Height/2,C_Geometry.M_Top(S_r)).Obj);Z1.Ref_dec_hard();
Object_assign_hard(ref Z2,C_Geometry.M_Pt((C_Geometry.M_Right(S_r) - ((C_Geometry.St_rect)S_r.Obj).f_Height/2),C_Geometry.M_Top(S_r)).Obj);Z2.Ref_dec_hard();
((C_Canvas)Ccv.Obj).Do.M_Line (Z1,Z2);
Object_assign_hard(ref Z3,C_Geometry.M_Pt((C_Geometry.M_Left(S_r) + ((C_Geometry.St_rect)S_r.Obj).f_Height/2),C_Geometry.M_Bottom(S_r)).Obj);Z3.Ref_dec_hard();
Object_assign_hard(ref Z4,C_Geometry.M_Pt((C_Geometry.M_Right(S_r) - ((C_Geometry.St_rect)S_r.Obj).f_Height/2),C_Geometry.M_Bottom(S_r)).Obj);Z4.Ref_dec_hard();
((C_Canvas)Ccv.Obj).Do.M_Line (Z3,Z4);
}finally{
((C_Canvas)Ccv.Obj.write).F_Pen_width= Old_pen;
}
}finally{
((C_Canvas)Ccv.Obj.write).F_Foreground= Old_fore;
}

}
        }catch(AL4.TooDeepRecursionException ex ){AL4.AL4_system.Any_exception(ex);if( AL4.AL4_system.Recursion_counter > 1 ) throw;}
       finally{
        // Every Ref_obj created at the top is released here, whichever way the method leaves.
        AL4.AL4_system.Recursion_counter--;
Ccv.Ref_dec_hard();
S_r.Discard_struct();
CP.Discard_struct();
S_srt.Discard_struct();
B.Discard_struct();
S_im.Ref_dec_hard();
L_im_r.Discard_struct();
Arcr.Discard_struct();
Arcp.Discard_struct();
Arcrt.Discard_struct();
Arcpt.Discard_struct();
Z1.Discard_struct();
Z2.Discard_struct();
Z3.Discard_struct();
Z4.Discard_struct();
       }
    }

    // M_resize
    public override void M_resize()
    {if( AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) throw new AL4.TooDeepRecursionException();
              AL4.AL4_system.Recursion_counter++;
        try{
       // Bounds are saved, under the keys M_after_CONSTRUCT restores from, except when M_State
       // returns 2; the base handler runs in either case.
       if( THIS.Do.M_State() !=2 )
       {
               THIS.Do.M_Save_bounds("Collage viewer","Move to dir","");
                }
               base.M_resize();
        }catch(AL4.TooDeepRecursionException ex ){AL4.AL4_system.Any_exception(ex);if( AL4.AL4_system.Recursion_counter > 1 ) throw;}
       finally{
        AL4.AL4_system.Recursion_counter--;
       }
    }

    // M_moved
    public override void M_moved()
    {if( AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) throw new AL4.TooDeepRecursionException();
              AL4.AL4_system.Recursion_counter++;
        try{
       // Same rule as M_resize, applied to moves.
       if( THIS.Do.M_State() !=2 )
       {
              THIS.Do.M_Save_bounds("Collage viewer","Move to dir","");
                }
                base.M_moved();
        }catch(AL4.TooDeepRecursionException ex ){AL4.AL4_system.Any_exception(ex);if( AL4.AL4_system.Recursion_counter > 1 ) throw;}
       finally{
        AL4.AL4_system.Recursion_counter--;
       }
    }

    // M_closing
    public override byte M_closing()
    {if( AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) throw new AL4.TooDeepRecursionException();
              AL4.AL4_system.Recursion_counter++;byte R= 0;

        try{
// Closing hides the window through M_Hide and returns 1. Nothing is destructed here, so slots,
// cached images and the journal remain for the next showing.
R= 1;
THIS.Do.M_Hide();
        return R;
       }catch(AL4.TooDeepRecursionException ex ){AL4.AL4_system.Any_exception(ex);if( AL4.AL4_system.Recursion_counter > 1 ) throw;}
       finally{
        AL4.AL4_system.Recursion_counter--;
       }
        // Reached only when a caught recursion exception is swallowed at the outermost level.
        R= 0;
        return R;
    }

    // M_mouse_down
    public override void M_mouse_down()
    {if( AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) throw new AL4.TooDeepRecursionException();
              AL4.AL4_system.Recursion_counter++;Ref_obj msp=C_Geometry.St_point.New(); //LOCAL
Ref_obj p=C_Geometry.St_point.New(); //LOCAL
Ref_obj r=C_Geometry.St_rect.New();Ref_obj lr=C_Geometry.St_rect.New();long i;
       try
       {
Object_assign_hard(ref msp,C_Geometry.St_point.New().Obj); //LOCAL
Object_assign_hard(ref p,THIS.Do.M_mouse().Obj); p.Ref_dec_hard(); //LOCAL
Object_assign_hard(ref r,((C_Paintbox)((C_Move_to_dirs)THIS.hard_link.Obj).F_LD.Obj).Do.M_Bounds().Obj); r.Ref_dec_hard();
Object_assign_hard(ref lr,((C_Paintbox)((C_Move_to_dirs)THIS.hard_link.Obj).F_LD.Obj).Do.M_Bounds().Obj); lr.Ref_dec_hard();
// Translates the mouse point into LD coordinates by subtracting LD's left and top, the space in
// which M_paint stored f_Area; r and lr hold the same LD bounds.
Object_assign_hard(ref msp,C_Geometry.M_Offset_pt(p,-C_Geometry.M_Left(r),-C_Geometry.M_Top(lr)).Obj); msp.Ref_dec_hard();
// Button 2 is left to M_mouse_up, which opens the slot menu.
if( THIS.Do.M_mouse_button() == 2 )
{return;
}
// Tests slots 1 to 9 in order and acts on the first whose area contains the point; a click outside
// every row does nothing.
i=0+1;
{ long i_end=0+9;
for( ;; ){
if( C_Geometry.M_Contains(((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)i).Obj).f_Area,msp) )
{
// A click on an unassigned slot opens the picker instead of moving.
if ("".Equals(((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)i).Obj).f_Path) )
{ // select
THIS.Do.M_Select_dir(i,"");
break;
}
THIS.Do.M_Do_move(i);
break;
}
i+=1;if(i>i_end)break;
}
}
        }catch(AL4.TooDeepRecursionException ex ){AL4.AL4_system.Any_exception(ex);if( AL4.AL4_system.Recursion_counter > 1 ) throw;}
       finally{
        AL4.AL4_system.Recursion_counter--;
        msp.Discard_struct();
        p.Discard_struct();
        r.Discard_struct();
        lr.Discard_struct();
       }
    }

    // M_mouse_move
    public override void M_mouse_move()
    {if( AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) throw new AL4.TooDeepRecursionException();
              AL4.AL4_system.Recursion_counter++;Ref_obj msp=C_Geometry.St_point.New(); //LOCAL
Ref_obj p=C_Geometry.St_point.New(); //LOCAL
Ref_obj r=C_Geometry.St_rect.New();Ref_obj lr=C_Geometry.St_rect.New();long i;
       try
       {
Object_assign_hard(ref p,THIS.Do.M_mouse().Obj); p.Ref_dec_hard(); //LOCAL
Object_assign_hard(ref r,((C_Paintbox)((C_Move_to_dirs)THIS.hard_link.Obj).F_LD.Obj).Do.M_Bounds().Obj); r.Ref_dec_hard();
Object_assign_hard(ref lr,((C_Paintbox)((C_Move_to_dirs)THIS.hard_link.Obj).F_LD.Obj).Do.M_Bounds().Obj); lr.Ref_dec_hard();
// Same coordinate translation as in M_mouse_down.
Object_assign_hard(ref msp,C_Geometry.M_Offset_pt(p,-C_Geometry.M_Left(r),-C_Geometry.M_Top(lr)).Obj); msp.Ref_dec_hard();
i=0+1;
{ long i_end=0+9;
for( ;; ){
// Hover repaints only when the slot under the pointer changes. Leaving all rows keeps the last
// hovered slot as current.
if( C_Geometry.M_Contains(((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)i).Obj).f_Area,msp) )
{if( ((C_Move_to_dirs)THIS.hard_link.Obj).F_Current_slot == i ){return;}
((C_Move_to_dirs)THIS.hard_link.Obj.write).F_Current_slot= i;
((C_Paintbox)((C_Move_to_dirs)THIS.hard_link.Obj).F_LD.Obj).Do.M_Invalidate_all();
return;
}
i+=1;if(i>i_end)break;
}
}
        }catch(AL4.TooDeepRecursionException ex ){AL4.AL4_system.Any_exception(ex);if( AL4.AL4_system.Recursion_counter > 1 ) throw;}
       finally{
        AL4.AL4_system.Recursion_counter--;
        msp.Discard_struct();
        p.Discard_struct();
        r.Discard_struct();
        lr.Discard_struct();
       }
    }

    // M_Do_move
    public virtual void M_Do_move( long X_N )
    {Ref_obj S_im= C_Image.NoneObj_C_Image.hard_link;string S_path,S_move_p,ext;long i;long N,p;bool indexed;long P;

       try
       {
// An unassigned slot turns a move into folder selection; the image is not moved in that call.
if( "".Equals(((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)X_N).Obj).f_Path) )
{THIS.Do.M_Select_dir(X_N,"");return;}
Object_assign_hard(ref S_im,((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Current_image().Obj);S_im.Ref_dec_hard();
// No current image in the viewer means nothing to move.
if( Is_none(S_im) ){return;}
// The target is the slot folder plus the image's file name; for example, folder Dest and image
// Src/p.jpg give Dest/p.jpg.
S_path= M_Trailing_slash(((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)X_N).Obj).f_Path) +C_File_path. M_Extract_file_name(((C_Image)S_im.Obj).F_File_path);
if( C_File_path.M_Exists(S_path) )
{
// If the clashing file sits in the image's own folder, the slot folder is where the image already
// lives, so only a message is shown.
if( C_File_path.M_Extract_path(((C_Image)S_im.Obj).F_File_path).Equals(
  C_File_path.M_Extract_path(S_path)) )
{
THIS.Do.M_message (AL4.AL4_system.Localize_str[1+C_Move_to_dirs.First_localize_item_C_Move_to_dirs]);
return;
}
// The replace dialog is created and constructed on the first name clash and reused afterwards; its
// screen link is weak.
if( Is_none(((C_Move_to_dirs)THIS.hard_link.Obj).F_Dlg_repl) )
{
Object_assign_hard(ref ((C_Move_to_dirs)THIS.hard_link.Obj.write).F_Dlg_repl, C_Dialog_replace.New().Obj);
Object_assign_weak(ref ((C_Dialog_replace)((C_Move_to_dirs)THIS.hard_link.Obj).F_Dlg_repl.Obj.write).F_Screen_, ((C_Move_to_dirs)THIS.hard_link.Obj).F_Screen_.Obj);
((C_Dialog_replace)((C_Move_to_dirs)THIS.hard_link.Obj).F_Dlg_repl.Obj).Do.CONSTRUCT();
}
// The dialog gets the source image and both paths, with no target image object.
Object_assign_hard(ref ((C_Dialog_replace)((C_Move_to_dirs)THIS.hard_link.Obj).F_Dlg_repl.Obj.write).F_Source,S_im.Obj);
((C_Dialog_replace)((C_Move_to_dirs)THIS.hard_link.Obj).F_Dlg_repl.Obj.write).F_Path_source= ((C_Image)S_im.Obj).F_File_path;
Object_assign_hard(ref ((C_Dialog_replace)((C_Move_to_dirs)THIS.hard_link.Obj).F_Dlg_repl.Obj.write).F_Target,C_Image.NoneObj_C_Image.hard_link.Obj);
((C_Dialog_replace)((C_Move_to_dirs)THIS.hard_link.Obj).F_Dlg_repl.Obj.write).F_Path_dest= S_path;
// Only two answers continue. DELETE_SOURCE recycles the source and RENAME picks a free numbered
// name; any other answer leaves both files as they are.
string answer= ((C_Dialog_replace)((C_Move_to_dirs)THIS.hard_link.Obj).F_Dlg_repl.Obj).Do.M_Show_modal(THIS.hard_link);
switch( answer )
{
case "DELETE_SOURCE":{
C_File_path.M_Recycle_file(((C_Image)S_im.Obj).F_File_path);
// The viewer list is updated only if the recycle really removed the file. No journal entry is
// made, so M_Undo cannot reverse this.
if( !C_File_path.M_Exists(((C_Image)S_im.Obj).F_File_path) )
{
THIS.Do.M_do_remove(S_im);
}
return;
}
case "RENAME":{
break;
}
default: return;
}
// Strips the extension, then reads a trailing number from the end of the name, skipping a ')' and
// removing each digit as it is read.
ext=C_File_path.M_Ext(S_path);
S_path= C_File_path.M_Change_ext(S_path,"");
N=0;p=1;
indexed= false;
for( i=S_path.Length-1; i>=0; i-- )
{
int kind= -1;
// kind is 0 for ')', 1 for a digit and -1 otherwise; the first other character ends the scan.
switch( Single_symbol(S_path, (int)(i)) )
{
case ")": kind= 0; break;
case "0": case "1": case "2": case "3": case "4":
case "5": case "6": case "7": case "8": case "9": kind= 1; break;
}
if( kind==0 )
{
indexed= true;
continue;
}
if( kind!=1 ) break;
// p is the place value. For a trailing "12", the '2' adds 2 with p=1 and the '1' adds 10 with
// p=10, so N=12.
N+= ( M_Ord(Single_symbol(S_path, (int)(i)))-M_Ord("0"))*p;
p*=10;
S_path=  Substring(S_path, 0,(int)(i-1)) + Substring(S_path, (int)(i+1),S_path.Length-1);
}
// Numbering starts one past the existing number. A name without digits starts at 1, so "a.jpg" is
// first tried as "a1.jpg".
N+= 1;
// Counts upward until a name that does not exist is found; that name becomes the move target.
for( i=N; i<int.MaxValue; i++ ){
if( indexed )
{
// With a ')' present, the last character is cut and rewritten after the new number, so
// "photo(12).jpg" is first tried as "photo(13).jpg".
S_move_p= Substring(S_path, 0,S_path.Length - 1-1) + Str(((double)i)) + ")" + ext;
}else
{
S_move_p= S_path +Str(((double)i)) + ext;
}
if((!C_File_path.M_Exists(S_move_p)))
{ S_path= S_move_p;
break;
}
}
}
S_move_p= ((C_Image)S_im.Obj).F_File_path;
C_File_path.M_Move_file (S_move_p,S_path);
// The move counts only if the target now exists. Otherwise an error is shown and neither the
// journal nor the viewer list changes; on success both paths are journalled for M_Undo.
if( !C_File_path.M_Exists(S_path) )
{ // error
THIS.Do.M_message (AL4.AL4_system.Localize_str[2+C_Move_to_dirs.First_localize_item_C_Move_to_dirs]);
return;
}
((C_Move_to_dirs)THIS.hard_link.Obj.write).F_jornal_from.Add(((C_Image)S_im.Obj).F_File_path);
((C_Move_to_dirs)THIS.hard_link.Obj.write).F_jornal_to.Add(S_path);
// P is the moved image's index in the viewer list; M_Set_next gets it before the collage is
// rebuilt.
P= ((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.IndexOf(S_im);
((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Delete((int)P);
((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_next(P);
((C_Additional_collage)((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).F_Additional.Obj).Do.M_Build_collage ();
// If the removed image was the last one, the current file steps back one place. For example, with
// 5 images and P=4, Count is 4 after the deletion, so P becomes 3.
if( P >= ((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count )
{
P-= 1;
}
((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Current_file= ((C_Image)((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj((int)P).Obj).F_File_path;
((C_Paintbox)((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).F_PB.Obj).Do.M_Invalidate_all();
((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Show ();
        return;
        }catch( System.OutOfMemoryException ex ){AL4.AL4_system.Any_exception(ex);if( AL4.AL4_system.Recursion_counter>1 ) throw;}
        finally{ S_im.Ref_dec_hard();}
    }

    // M_do_remove
    public virtual void M_do_remove( Ref_obj X_im )
    {long P;
// Same list update as the end of M_Do_move, used after a recycled source: remove the image at P,
// rebuild the collage, and show the image now at P, or at P-1 when the last one was removed.
P=((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.IndexOf(X_im);
((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Delete((int)P);
((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_next(P);
((C_Additional_collage)((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).F_Additional.Obj).Do.M_Build_collage ();
if( P >= ((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count )
{
P-= 1;
}
((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Current_file= ((C_Image)((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj((int)P).Obj).F_File_path;
((C_Paintbox)((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).F_PB.Obj).Do.M_Invalidate_all();
((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Show ();
    }

    // M_mouse_up
    public override void M_mouse_up()
    {if( AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) throw new AL4.TooDeepRecursionException();
              AL4.AL4_system.Recursion_counter++;Ref_obj msp=C_Geometry.St_point.New(); //LOCAL
Ref_obj p=C_Geometry.St_point.New(); //LOCAL
Ref_obj r=C_Geometry.St_rect.New();Ref_obj lr=C_Geometry.St_rect.New();long i;
       try
       {
// Only button 2 opens the menu; other buttons are handled in M_mouse_down.
if(THIS.Do.M_mouse_button() != 2){return;}

Object_assign_hard(ref p,THIS.Do.M_mouse().Obj); p.Ref_dec_hard(); //LOCAL
Object_assign_hard(ref r,((C_Paintbox)((C_Move_to_dirs)THIS.hard_link.Obj).F_LD.Obj).Do.M_Bounds().Obj); r.Ref_dec_hard();
Object_assign_hard(ref lr,((C_Paintbox)((C_Move_to_dirs)THIS.hard_link.Obj).F_LD.Obj).Do.M_Bounds().Obj); lr.Ref_dec_hard();
Object_assign_hard(ref msp,C_Geometry.M_Offset_pt(p,-C_Geometry.M_Left(r),-C_Geometry.M_Top(lr)).Obj); msp.Ref_dec_hard();

i=0+1;
{ long i_end=0+9;
for( ;; ){
if( C_Geometry.M_Contains(((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)i).Obj).f_Area,msp) )
{
// Menu text has one item per line in the form ALIAS[,disabled]:caption. EXPLORE is disabled for an
// empty slot and RESTORE when the journal is empty, and a tab separates RESTORE's caption from a
// second localized string. The chosen alias comes back in F_menu_alias.
THIS.Do.M_popup_menu( "SELECT:" + AL4.AL4_system.Localize_str[C_Move_to_dirs.First_localize_item_C_Move_to_dirs+3] +'\r'  +'\n' +
 "EXPLORE"+ M_if("".Equals(((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)i).Obj).f_Path),",disabled") + ":" + AL4.AL4_system.Localize_str[C_Move_to_dirs.First_localize_item_C_Move_to_dirs+4] +'\r' +'\n'+
 "RESTORE"+ M_if(((C_Move_to_dirs)THIS.hard_link.Obj).F_jornal_to.Count==0 ,",disabled") + ":"+ AL4.AL4_system.Localize_str[C_Move_to_dirs.First_localize_item_C_Move_to_dirs+5] +'\t' + AL4.AL4_system.Localize_str[C_Move_to_dirs.First_localize_item_C_Move_to_dirs+6] );
// M_menu_item acts on F_Current_slot, which M_mouse_move sets on hover, not on i.
return;
}
i+=1;if(i>i_end)break;
}
}
        }catch(AL4.TooDeepRecursionException ex ){AL4.AL4_system.Any_exception(ex);if( AL4.AL4_system.Recursion_counter > 1 ) throw;}
       finally{
        AL4.AL4_system.Recursion_counter--;
        msp.Discard_struct();
        p.Discard_struct();
        r.Discard_struct();
        lr.Discard_struct();
       }
    }

    // M_Undo
    public virtual void M_Undo()
    {string from_path;string to_path;
// The two journal lists are grown together only in M_Do_move, so checking one for emptiness covers
// both.
if( ((C_Move_to_dirs)THIS.hard_link.Obj).F_jornal_from.Count == 0 )
{return;
}
// Undo is last-in first-out: from_path is where the file was moved to, and to_path is where it
// came from.
from_path= ((C_Move_to_dirs)THIS.hard_link.Obj).F_jornal_to.get_str( ((C_Move_to_dirs)THIS.hard_link.Obj).F_jornal_to.Count -1);
to_path= ((C_Move_to_dirs)THIS.hard_link.Obj).F_jornal_from.get_str( ((C_Move_to_dirs)THIS.hard_link.Obj).F_jornal_from.Count -1);
((C_Move_to_dirs)THIS.hard_link.Obj).F_jornal_from.Delete( ((C_Move_to_dirs)THIS.hard_link.Obj).F_jornal_from.Count -1);
((C_Move_to_dirs)THIS.hard_link.Obj).F_jornal_to.Delete( ((C_Move_to_dirs)THIS.hard_link.Obj).F_jornal_to.Count -1);

// Entries are removed before the move is tried, so a missing file or a failed move drops the entry
// rather than keeping it for a retry.
if( !C_File_path.M_Exists(from_path) )
{
THIS.Do.M_message (AL4.AL4_system.Localize_str[7 + C_Move_to_dirs.First_localize_item_C_Move_to_dirs] + ": " + from_path);
return;
}
C_File_path.M_Move_file (from_path,to_path);
// The undo counts as failed if the file is still at its moved-to path. The user may then open both
// folders, the first with that file's path passed along.
if( C_File_path.M_Exists(from_path) )
{ // error
if( THIS.Do.M_ask ("Undo move operation failed. Explore ?") )
{
((C_Additional_collage)((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).F_Additional.Obj).Do.M_Explore_dir (C_File_path.M_Extract_path(from_path),from_path);
((C_Additional_collage)((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).F_Additional.Obj).Do.M_Explore_dir (C_File_path.M_Extract_path(to_path),"");
}
return;
}
((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Activate_timer_1();
    }

    // M_menu_item
    public override void M_menu_item()
    {if( AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) throw new AL4.TooDeepRecursionException();
              AL4.AL4_system.Recursion_counter++;
        try{
// Dispatches the alias chosen from the popup of M_mouse_up; unknown aliases do nothing.
switch( ((C_Move_to_dirs)THIS.hard_link.Obj).F_menu_alias )
{
case "SELECT":
// Reassigns the hovered slot, opening the picker at its current path.
THIS.Do.M_Select_dir(((C_Move_to_dirs)THIS.hard_link.Obj).F_Current_slot,((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)((C_Move_to_dirs)THIS.hard_link.Obj).F_Current_slot).Obj).f_Path);
break;
case "EXPLORE":
((C_Additional_collage)((C_Collage_viewer)((C_Move_to_dirs)THIS.hard_link.Obj).F_Viewer_.Obj).F_Additional.Obj).Do.M_Explore_dir (((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)((C_Move_to_dirs)THIS.hard_link.Obj).F_Current_slot).Obj).f_Path,"");
break;
case "RESTORE":
THIS.Do.M_Undo();
break;
}
        return;
       }catch(AL4.TooDeepRecursionException ex ){AL4.AL4_system.Any_exception(ex);if( AL4.AL4_system.Recursion_counter > 1 ) throw;}
       finally{
        AL4.AL4_system.Recursion_counter--;
       }
    }

    // M_timer
    public override void M_timer()
    {if( AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep ) throw new AL4.TooDeepRecursionException();
              AL4.AL4_system.Recursion_counter++;
        // Only asks for a repaint. The follow-up work happens in M_paint, which also deactivates
        // this timer at its start.
        try{

((C_Paintbox)((C_Move_to_dirs)THIS.hard_link.Obj).F_LD.Obj).Do.M_Invalidate_all();
        return;
       }catch(AL4.TooDeepRecursionException ex ){AL4.AL4_system.Any_exception(ex);if( AL4.AL4_system.Recursion_counter > 1 ) throw;}
       finally{
        AL4.AL4_system.Recursion_counter--;
       }
    }

    // M_get_slot_images
    public virtual void M_get_slot_images( long X_N )
    {DynAStr L_list= new DynAStr();string S_e;Ref_obj S_im=C_Image.NoneObj_C_Image.hard_link;long N;
       try
       {
// Ensures the list starts empty before the catalog fills it.
L_list.Delete_range(0,2147483647L);

// Lists the slot folder's entries by name; the names are later joined to the folder with
// M_Trailing_slash.
C_File_path.M_Catalog( ((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)X_N).Obj).f_Path,L_list );
// N is the last index, since both arguments of Min are the same value. For an empty catalog N is
// -1, and the filter loop does not run.
N= (long)(System.Math.Min((double)(L_list.Count -1),L_list.Count -1));
{ int i_end=0-1;
// Filters from the end, so each Delete leaves the indices still to be visited unchanged.
for( int i=(int)(N);;--i ){
if( i <= i_end ) break;
S_e= L_list.get_str(i);
// Drops entries ending with the path separator, and files whose extension, upper-cased without its
// dot (".jpg" becomes "JPG"), C_Bitmap cannot load.
if( M_Ending(S_e,M_Path_sep()) || (!C_Bitmap.M_Can_load_format( M_Remove_starting(M_Upper(C_File_path.M_Ext(S_e)),"."))) )
{
L_list.Delete(i);
}
}}
// Creates one image object per remaining file, in catalog order, and registers each both in
// F_All_im and in the slot's own list.
for( int list_count=L_list.Count, k=0; k<list_count; k++){
S_e= L_list.get_str(k);
Object_assign_hard(ref S_im,C_Image.New().Obj);
((C_Image)S_im.Obj.write).F_File_path= M_Trailing_slash(((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)X_N).Obj).f_Path) + S_e;
((C_Thread)S_im.Obj).Do.CONSTRUCT();
((C_Move_to_dirs)THIS.hard_link.Obj).F_All_im.Add(S_im);
((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)X_N).Obj.write).f_Im_.Add(S_im);
// At most ten images per slot are created; the rest of the folder is ignored.
if( ((C_Move_to_dirs.St_dir)((C_Move_to_dirs)THIS.hard_link.Obj).F_Slot.get_obj((int)X_N).Obj).f_Im_.Count >= 10 ){break;}
}
return;
}catch( System.OutOfMemoryException ex ){AL4.AL4_system.Any_exception(ex);if( AL4.AL4_system.Recursion_counter>1 ) throw;}
       finally{
        L_list.Clear();
S_im.Ref_dec_hard();
       }
    }

    // DESTRUCT
    public override void DESTRUCT()
    {
       try{

// Releases the owned controls and dialogs by assigning the none placeholders, while the viewer
// link is weak and only reset. base.DESTRUCT runs last, after this object's own fields are
// released.
Object_assign_hard(ref THIS.F_LD,C_Paintbox.NoneObj_C_Paintbox);
Object_assign_hard(ref THIS.F_Sel_d,C_Dialog_dir.NoneObj_C_Dialog_dir);
Object_assign_weak(ref THIS.F_Viewer_,C_Collage_viewer.NoneObj_C_Collage_viewer);
THIS.F_Slot.Clear();
THIS.F_All_im.Clear();
Object_assign_hard(ref THIS.F_Timer_3,C_Timer.NoneObj_C_Timer);
Object_assign_hard(ref THIS.F_Dlg_repl,C_Dialog_replace.NoneObj_C_Dialog_replace);
THIS.F_jornal_from.Clear();
THIS.F_jornal_to.Clear();
base.DESTRUCT();
       }finally{}
    }
    } // Methods_C_Move_to_dirs
}
