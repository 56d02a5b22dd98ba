/*
 * Partial methods of the collage viewer form, covering setup, command-line handling and opening of
 * files and folders. CONSTRUCT calls M_before_CONSTRUCT, which sets the language and creates the
 * F_Additional helper. It then builds the column, timers, paintbox and open dialog, and finishes
 * with M_after_CONSTRUCT, which restores settings and then reads the command line.
 * M_do_command_line sends arguments to M_open_file or M_open_dir. Both reset the shared state
 * (F_All_images, F_Loading, F_Current_dir, F_next_to_collage, F_Last_position) and drive TIMER_1,
 * TIMER_GIF and the PB repaint. M_find_image and M_Current_image look up entries in F_All_images
 * by exact file path.
 */
using System;
using AL4;

namespace AL4_project
{
// class Methods_C_Collage_viewer
public partial class Methods_C_Collage_viewer : Methods_C_Form
{public C_Collage_viewer THIS { get { if( This_obj == null ){ return C_Collage_viewer.NoneObj_C_Collage_viewer; } else{ return (C_Collage_viewer)This_obj; }}}
// constructor
public Methods_C_Collage_viewer( C_Collage_viewer obj_this )
{
// The Methods object works on this viewer; THIS falls back to
// C_Collage_viewer.NoneObj_C_Collage_viewer while This_obj is null.
This_obj = obj_this;
return;
}

/// <summary>
/// Without an argument This_obj stays unset, so THIS gives the None viewer until This_obj is
/// assigned.
/// </summary>
public Methods_C_Collage_viewer()
{
}
// method C_Collage_viewer.M_before_CONSTRUCT
public virtual void M_before_CONSTRUCT(){
// Picks the folder holding the .lng language files, reads the saved language from the "Zoomer6"
// config, and creates F_Additional with a weak link back to this viewer.
string V_St_dir = "";
Ref_obj X_1 = C_Config.NoneObj_C_Config.hard_link;
try{ // for X_1

 V_St_dir = "";
// The start folder is used if English_EN.lng is there, or if the parent folder has none either;
// the parent ("..") is used only when the file exists in the parent and not in the start folder.
if( C_File_path.M_Exists( C_System_functions.M_Start_dir() + $"English_EN.lng" ) ||  ! C_File_path.M_Exists( C_System_functions.M_Start_dir() + $"..\\English_EN.lng" ) ){ 
 V_St_dir = C_System_functions.M_Start_dir();
} 
else{
 V_St_dir = C_System_functions.M_Start_dir() + $"..";
}
// The language directory is set before any localization call below, because M_Save_untranslated
// and M_Localize work on files in that directory.
C_Localize_str.M_Set_directory_lang( V_St_dir );
C_Localize_str.M_Save_untranslated( $"EN", $"English" );
AL4_object.Object_assign_hard( ref X_1, C_Config.M_New_read_config( $"Zoomer6", 0, $"" ).Obj );
X_1.Ref_dec_hard();
((C_Collage_viewer)THIS.hard_link.Obj.write).F_Current_lang = ((C_Config)X_1.Obj).Do.M_Str( $"Language" );
// An empty "Language" setting leaves the strings untranslated.
if(  ! $"".Equals( ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_lang )){ 
 C_Localize_str.M_Localize( ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_lang, $"", true );
}

 C_Gif.M_Set_gif_code( 2 );
// F_Additional is assigned and constructed here, before CONSTRUCT builds the controls, so
// M_after_CONSTRUCT can call M_Restore and M_Set_caption on it.
AL4_object.Object_assign_hard( ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Additional, C_Additional_collage.New( ).Obj );
// The back-link from F_Additional to the viewer is weak, while the viewer holds F_Additional by a
// hard link.
AL4_object.Object_assign_weak( ref ((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj.write).F_Viewer_, THIS.hard_link.Obj );

 ((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.CONSTRUCT( ); 

}finally{ X_1.Ref_dec_hard(  );}
}
// method C_Collage_viewer.CONSTRUCT
public override void CONSTRUCT(){
base.CONSTRUCT( );
// Recursion guard used by the overrides: the counter is raised on entry and lowered in finally. A
// TooDeepRecursionException is reported and rethrown only when the counter is above 1, that is
// when another guarded call is still running.
if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
AL4_system.Recursion_counter++;
Ref_obj X_1 = C_Form.St_sizes_col.New(  );
try{ 
try{

 // Language and F_Additional must be ready before any control is created.
 THIS.Do.M_before_CONSTRUCT( ); 

bool W_in_construct;
// The previous F_in_construct is saved and put back in finally, so the flag is true only while the
// controls below are built and M_after_CONSTRUCT runs.
W_in_construct = ((C_Collage_viewer)THIS.hard_link.Obj).F_in_construct;
try{ // for W_in_construct

((C_Collage_viewer)THIS.hard_link.Obj.write).F_in_construct = true;
// X_1 starts as a fresh St_sizes_col and is replaced by M_DEFAULT_SIZES; the finally block
// discards it as a structure.
AL4_object.Object_assign_hard( ref X_1, C_Form.M_DEFAULT_SIZES( ).Obj );
X_1.Ref_dec_hard();
 THIS.Do.M_new_column( $"COL_1", 0, X_1 ); 
// TIMER_GIF is created with interval 100 and switched off; M_open_file turns it on only for images
// with more than one gif frame.
AL4_object.Object_assign_hard( ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Timer_gif, C_Timer.M_New_timer( THIS.hard_link, $"TIMER_GIF" , 100 ).Obj );
((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_gif.Ref_dec_hard();
 ((C_Timer)((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_gif.Obj).Do.M_Set_active( false ); 
// TIMER_1 (interval 200) is the only timer left active here; M_open_dir and M_open_file switch it
// on and off.
AL4_object.Object_assign_hard( ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Timer_1, C_Timer.M_New_timer( THIS.hard_link, $"TIMER_1" , 200 ).Obj );
((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_1.Ref_dec_hard();
// TIMER_2 is created with interval 16 and left inactive.
AL4_object.Object_assign_hard( ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Timer_2, C_Timer.M_New_timer( THIS.hard_link, $"TIMER_2" , 16 ).Obj );
((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_2.Ref_dec_hard();
 ((C_Timer)((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_2.Obj).Do.M_Set_active( false ); 
// The paintbox PB is anchored to the bottom; M_open_file and M_open_dir repaint it through
// M_Invalidate_all.
AL4_object.Object_assign_hard( ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_PB, C_Paintbox.M_New_paintbox( THIS.hard_link, $"PB", $"" ).Obj );
((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Ref_dec_hard();
 ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Set_anchor_bottom( true ); 
AL4_object.Object_assign_hard( ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Dialog_open, C_Dialog_file.M_New_dialog_open( THIS.hard_link, $"DIALOG_OPEN" ).Obj );
((C_Collage_viewer)THIS.hard_link.Obj).F_Dialog_open.Ref_dec_hard();

 // Runs while F_in_construct is still true.
 THIS.Do.M_after_CONSTRUCT( ); 

} finally { ((C_Collage_viewer)THIS.hard_link.Obj.write).F_in_construct = W_in_construct; } // for W_in_construct
}catch(TooDeepRecursionException D_R){AL4_system.Any_exception(D_R); if(AL4_system.Recursion_counter>1) throw;}
}finally{AL4_system.Recursion_counter--;X_1.Discard_struct();}
}
// method C_Collage_viewer.M_after_CONSTRUCT
public virtual void M_after_CONSTRUCT(){

 // Sets up the window once the controls exist: borders, file filter, restored settings, command
 // line, caption, colors and saved bounds.
 THIS.Do.M_Set_no_borders( true ); 

 ((C_Dialog_file)((C_Collage_viewer)THIS.hard_link.Obj).F_Dialog_open.Obj.write).F_Filter = $"All images|"
+ $"*.bmp;*.cur;"
+ $"*.gif;*.ico;"
+ $"*.jpeg;*.jpg;"
+ $"*.png;*.psd;"
+ $"*.tga;*.tif;"
+ $"*.webp";

// restored before the command line, which respects Single_always
 ((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Restore( ); 
// M_Count_param includes index 0, because M_do_command_line reads arguments from index 1; a count
// above 1 means at least one argument was given.
if( 1 <C_System_functions.M_Count_param() ){ 

 THIS.Do.M_do_command_line( ); 

}

// The default caption is used only if the command line did not already set one by opening an
// image.
if( "".Equals(THIS.Do.M_Caption() ) ){ 
 
 ((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Set_caption( ((C_Collage_viewer)THIS.hard_link.Obj).F_Program_name + $" (C) by Zenvenia Welrovel, 2020-2022" ); 

}

 // The first color argument has all bits set and the second is 0xff000000 with the lower 24 bits
 // clear.
 THIS.Do.M_Set_colors( 0xffffffff, 0xff000000 );
bool W_Prevent_save;
// F_Prevent_save is raised during M_Restore_bounds and put back in finally; after that it is set
// to false whatever it held before.
W_Prevent_save = ((C_Collage_viewer)THIS.hard_link.Obj).F_Prevent_save;
try{ // for W_Prevent_save

((C_Collage_viewer)THIS.hard_link.Obj.write).F_Prevent_save = true;

 THIS.Do.M_Restore_bounds( $"Collage_viewer", $"Main", $""); 

} finally {((C_Collage_viewer)THIS.hard_link.Obj.write).F_Prevent_save = W_Prevent_save; } // for W_Prevent_save
((C_Collage_viewer)THIS.hard_link.Obj.write).F_Prevent_save = false;

}
// method C_Collage_viewer.M_accept
public override bool M_accept(){
if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
AL4_system.Recursion_counter++;
bool M_accept= false;
try{ 
try{
// Accepts unconditionally; the guard only counts recursion depth.
return true;
}catch(TooDeepRecursionException D_R){AL4_system.Any_exception(D_R); if(AL4_system.Recursion_counter>1) throw; return false;}
}finally{AL4_system.Recursion_counter--;}
}
// method C_Collage_viewer.M_command
public override void M_command(){
if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
AL4_system.Recursion_counter++;
try{ 
try{

 // Reruns the same command-line handling as at startup.
 THIS.Do.M_do_command_line( ); 

}catch(TooDeepRecursionException D_R){AL4_system.Any_exception(D_R); if(AL4_system.Recursion_counter>1) throw;}
}finally{AL4_system.Recursion_counter--;}
}
// method C_Collage_viewer.M_do_command_line
public virtual void M_do_command_line(){
string V_S = "";
long T_i = 0;
long T_i_ =0;
long For_wrk_1;
V_S = "";
// With exactly one argument it is first tried as a whole: an existing file is opened and the
// caption taken from entry 0 of F_All_images. An existing folder is opened unless F_Single_always
// is set.
if(2==C_System_functions.M_Count_param()){ 
V_S = C_System_functions.M_Parameter( 1 );
if(C_File_path.M_Exists( V_S ) ){ 

 THIS.Do.M_open_file( V_S );
 
 THIS.Do.M_show_image_caption( ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj( 0 ) ); 
return;
}
else{
if(( ! ((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).F_Single_always)&&C_File_path.M_Directory_exists( V_S ) ){ 

 THIS.Do.M_open_dir( V_S );
 
return;
}
}
}
// Otherwise every argument from index 1 is joined with single spaces and trimmed, so a path split
// at its spaces is put back together; for example the arguments "C:\My" and "Pics\a.png" give
// "C:\My Pics\a.png".
V_S = "";
For_wrk_1 = C_System_functions.M_Count_param() - 1;{for(T_i_=1;T_i_<=For_wrk_1;T_i_++){T_i=T_i_;V_S += $" " + C_System_functions.M_Parameter( T_i );}} 
V_S = C_String_functions.M_Trim( V_S );
if(C_File_path.M_Exists( V_S ) ){ 
THIS.Do.M_open_file( V_S );
}
else{
// With F_Single_always set, only an existing file is opened; folders are ignored.
if(((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).F_Single_always){}
else{
if(C_File_path.M_Directory_exists( V_S ) ){ 
THIS.Do.M_open_dir( V_S );
}
else{
// As a last resort the folder part of the text is opened, so a path to a missing file still shows
// its folder.
if(C_File_path.M_Directory_exists( C_File_path.M_Extract_path( V_S ) ) ){ 
THIS.Do.M_open_dir( C_File_path.M_Extract_path( V_S ) );
}
}
}
}
}
// method C_Collage_viewer.M_open_file
public virtual void M_open_file( string X_File){
long V_i = 0;
Ref_obj V_p_im = C_Image.NoneObj_C_Image.hard_link;
long V_rgn = 0;
try{ // for V_p_im, V_rgn

// The list is reset when M_Starting fails for F_Current_dir and the file's folder, when
// F_Current_dir is empty, or when the list holds one entry and F_Current_file starts with "<clip".
// The && binds tighter than ||, so the last two tests form one condition.
if( ( ! C_String_functions.M_Starting( ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_dir, C_File_path.M_Extract_path( X_File ) ) ) ||  $"".Equals( ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_dir ) ||  1==((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count &&C_String_functions.M_Starting( ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_file, $"<clip" ) ){ 

 ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Current_dir = C_File_path.M_Extract_path( X_File );

 ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Opened_dir = ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_dir;

 ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Clear( );

 ((C_Collage_viewer)THIS.hard_link.Obj).F_Loading.Clear( );

 THIS.Do.M_Set_next( 0 );
AL4_object.Object_assign_hard( ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Last_position, C_Geometry.St_rect.New( ).Obj );
((C_Collage_viewer)THIS.hard_link.Obj.write).F_bottom_y = 0;

 ((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Clear_list_files( );
}
// A missing file opens F_Current_dir instead, unless F_Single_always is set, in which case loading
// goes on with the missing path.
if(( ! C_File_path.M_Exists( X_File ) )&& ! ((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).F_Single_always){ 
 
 THIS.Do.M_open_dir( ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_dir ); 
return;
}

((C_Collage_viewer)THIS.hard_link.Obj.write).F_Current_file = X_File;
// Paths are compared exactly; a new path is appended after M_Set_next is given the old count,
// which is the index the new entry gets.
V_i = THIS.Do.M_find_image( ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_file );
if(V_i<0){ 

 THIS.Do.M_Set_next( ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count );
AL4_object.Object_assign_hard( ref V_p_im, C_Image.New(  ).Obj );
((C_Image)V_p_im.Obj.write).F_File_path = X_File;
((C_Thread)V_p_im.Obj).Do.CONSTRUCT( );
 ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Add( V_p_im );
}
else{
AL4_object.Object_assign_hard( ref V_p_im, 
((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj( (int)(  V_i ) ).Obj );
 // An existing entry is reused, so reopening a file does not add a duplicate.
 THIS.Do.M_Set_next( V_i );
}
// The rectangle of the entry just before F_next_to_collage is cloned into F_Last_position, so the
// layout continues from that item.
AL4_object.Object_assign_hard( ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Last_position, 
((Structure_any)((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj( (int)(  (long)((C_Collage_viewer)THIS.hard_link.Obj).F_next_to_collage - 1 ) ).Obj).F_Pos.Obj).Clone().Obj );
((C_Collage_viewer)THIS.hard_link.Obj).F_Last_position.Ref_dec_hard();
((C_Collage_viewer)THIS.hard_link.Obj.write).F_bottom_y = 0;
 
 ((C_Image)V_p_im.Obj).Do.M_Load_bitmap( ); 

// A failed load stops here, with no caption, repaint or timer change.
if( ((C_Image)V_p_im.Obj).F_Bad ){ 
return;
}
// A .webp file whose F_Fit_w is still near zero is loaded again through M_Load_image_or_thumb(0,
// 0).
if(C_Mathematics.M_Near( ((C_Image)V_p_im.Obj).F_Fit_w, 0 ) && AL4_system.like_str(C_File_path.M_Ext( ((C_Image)V_p_im.Obj).F_File_path ), $".webp" ) ){ 
 
 ((C_Image)V_p_im.Obj).Do.M_Load_image_or_thumb( 0, 0 ); 

}
 
 ((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_File_opened( ); 

 // The caption is set before F_Show_1 and F_scale = 1 are set and PB is repainted.
 THIS.Do.M_show_image_caption( V_p_im ); 

((C_Collage_viewer)THIS.hard_link.Obj.write).F_Show_1 = true;

((C_Collage_viewer)THIS.hard_link.Obj.write).F_scale = 1;

 ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all( ); 

// Only images with more than one gif frame start TIMER_GIF; its interval comes from M_Max1 of the
// gif duration and 20.
if(1<((C_Gif)((C_Image)V_p_im.Obj).F_Gif.Obj).Do.M_Count( ) ){ 
V_rgn = C_Sorting.M_Max1( ((C_Gif)((C_Image)V_p_im.Obj).F_Gif.Obj).Do.M_Duration( ), 20 );
((C_Timer)((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_gif.Obj).Do.M_Set_interval( V_rgn );
((C_Timer)((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_gif.Obj).Do.M_Set_active( true );
}
// TIMER_1 is switched on here only when the list holds at most one image; otherwise its state is
// left as it was.
if(1<((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count){ 
return;
}

 // An OutOfMemoryException is reported and rethrown only when the recursion counter is above 1;
 // V_p_im is released in every case.
 THIS.Do.M_Activate_timer_1( );
}catch(System.OutOfMemoryException OME){AL4_system.Any_exception(OME); if(AL4_system.Recursion_counter>1) throw;}finally{V_p_im.Ref_dec_hard();}
}
// method C_Collage_viewer.M_show_image_caption
public virtual void M_show_image_caption( Ref_obj X_im){
// Builds the caption as program name, " - ", path, width "x" height and then the M_if size part,
// for example "Name - C:\a.png 800x600 " followed by the formatted size when F_Size is above 0.
string V_caption = "";

 ((C_Image)X_im.Obj).Do.M_Provide_size( 1, 1 ); 

// As in M_open_file, a .webp image whose width is still near zero is loaded with
// M_Load_image_or_thumb(0, 0) so the caption gets real dimensions.
if(C_Mathematics.M_Near( ((C_Image)X_im.Obj).F_Width, 0 ) && AL4_system.like_str(C_File_path.M_Ext( ((C_Image)X_im.Obj).F_File_path ), $".webp" ) ){ 
 
 ((C_Image)X_im.Obj).Do.M_Load_image_or_thumb( 0, 0 ); 

}
V_caption = ((C_Collage_viewer)THIS.hard_link.Obj).F_Program_name + $" - " + ((C_Image)X_im.Obj).F_File_path + $" " + AL4_system.Str( (double)((C_Image)X_im.Obj).F_Width ) + $"x" + AL4_system.Str( (double)((C_Image)X_im.Obj).F_Height ) + $" " + C_String_functions.M_if( ((C_Image)X_im.Obj).F_Size > 0, C_File_path.M_Format_size( ((C_Image)X_im.Obj).F_Size ) ) ;

 ((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Set_caption( V_caption ); 

}
// method C_Collage_viewer.M_Current_image
public virtual Ref_obj M_Current_image(){
// Looks in three places in order: F_Additional's M_Current_image_ex, then the cached F_cur_image,
// then a path search through M_find_image.
Ref_obj M_Current_image= C_Image.NoneObj_C_Image.hard_link;
long T_i = 0;
AL4_object.Object_assign_hard( ref M_Current_image, ((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Current_image_ex( ).Obj );
M_Current_image.Ref_dec_hard();
if(AL4_system.Is_none( M_Current_image )==false){ 
return M_Current_image;
}
// The cache counts as a hit only if F_cur_image's path equals F_Current_file exactly.
if( ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_file.Equals(((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_cur_image.Obj).F_File_path ) ){ 
AL4_object.Object_assign_hard( ref M_Current_image, ((C_Collage_viewer)THIS.hard_link.Obj).F_cur_image.Obj );
return M_Current_image;
}
T_i = THIS.Do.M_find_image( ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_file );
if(0<=T_i ){ 
AL4_object.Object_assign_hard( ref M_Current_image, 
((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj( (int)(  T_i ) ).Obj );
}
// The result is cached even when the search finds nothing, in which case F_cur_image takes the
// None image left from M_Current_image_ex.
AL4_object.Object_assign_hard( ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_cur_image, M_Current_image.Obj );
return M_Current_image;
}
// method C_Collage_viewer.M_open_dir
public virtual void M_open_dir( string X_Path){

 ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Current_dir = X_Path;

 ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Opened_dir = X_Path;

 ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Current_file = $"";

 ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Show_1 = false;

 ((C_Timer)((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_gif.Obj).Do.M_Set_active( false );

 ((C_Collage_viewer)THIS.hard_link.Obj).F_Loading.Clear( );

 ((C_Collage_viewer)THIS.hard_link.Obj.write).F_auto_space = false;
((C_Collage_viewer)THIS.hard_link.Obj.write).F_top_y = 0;
((C_Collage_viewer)THIS.hard_link.Obj.write).F_bottom_y = 0;
 // The collage position, F_Last_position and every list are reset before M_rescan_dir refills them
 // from X_Path.
 THIS.Do.M_Set_next( 0 );
AL4_object.Object_assign_hard( ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Last_position, C_Geometry.St_rect.New( ).Obj );

 ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Clear( );

 ((C_Collage_viewer)THIS.hard_link.Obj).F_dir_q.Clear( );

 ((C_Collage_viewer)THIS.hard_link.Obj).F_all_dir.Clear( );

 // TIMER_1 is stopped before F_need_cat is set and the rescan runs, and started again after
 // M_File_opened.
 THIS.Do.M_Deactivate_timer_1( );

 ((C_Collage_viewer)THIS.hard_link.Obj.write).F_need_cat = true;
 THIS.Do.M_rescan_dir( true );

 ((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_File_opened( );

 THIS.Do.M_Activate_timer_1( );

 ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all( );
}
// method C_Collage_viewer.M_Deactivate_timer_1
public virtual void M_Deactivate_timer_1(){

 ((C_Timer)((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_1.Obj).Do.M_Set_active( false );
}
// method C_Collage_viewer.M_Activate_timer_1
public virtual void M_Activate_timer_1(){

 ((C_Timer)((C_Collage_viewer)THIS.hard_link.Obj).F_Timer_1.Obj).Do.M_Set_active( true );
}
// method C_Collage_viewer.M_find_image
public virtual long M_find_image( string X_F){
// Linear search by exact, case-sensitive path; returns the index of the first match, or -1 if
// there is none.
long M_find_image= 0;
long V_i = 0;
long For_wrk_1;
Ref_obj V_im = C_Image.NoneObj_C_Image.hard_link;
Ref_obj V_op = C_Long_operation.NoneObj_C_Long_operation.hard_link;
try{ // for V_im, V_op

For_wrk_1 = ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count;
for(V_i=0; V_i<For_wrk_1; V_i++){ 
AL4_object.Object_assign_hard( ref V_im, ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj( (int)(  V_i ) ).Obj );
// At indexes 0, 1024, 2048 and so on the long-operation indicator is updated, so the first check
// happens before any comparison.
if(AL4_system.Safe_rest( V_i, 1024 )==0){ 
AL4_object.Object_assign_hard( ref V_op, THIS.Do.M_Long_operation().Obj );
V_op.Ref_dec_hard();
 ((C_Long_operation)V_op.Obj).Do.M_Indicate( false ); 

}
if(X_F.Equals(((C_Image)V_im.Obj).F_File_path) ){ 
M_find_image = V_i;
return M_find_image;
}
}
M_find_image = -1;
return M_find_image;
}finally{V_im.Ref_dec_hard();V_op.Ref_dec_hard();}
}
} // end of partial class Methods_C_Collage_viewer
} // end of namespace AL4_project
