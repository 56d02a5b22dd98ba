/*
 * Lays out a scrolling collage of loaded images and feeds it with files gathered folder by folder.
 * The image list, the folder queue and the layout fields all live on the viewer object that THIS
 * links to. M_Read_catalog handles one folder per call: it queues that folder's subfolders and
 * returns its file entries. M_move_to_same_subfolder moves a newly loaded image next to earlier
 * images from its folder and pulls the layout cursor back when needed. M_build_collage places
 * images from F_next_to_collage onward in blocks for about half a second per call, and both it and
 * the reader re-arm timer 1 so the work continues on later ticks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AL4;
namespace AL4_project
{
public partial class Methods_C_Collage_viewer: Methods_C_Form
{
/// <summary>
/// Treats the last entry of F_All_images as the newest image. Example with folders A,A,B,B,A: the
/// last two differ, so the scan starts at index 2 (B) and finds A at index 1. The swaps then carry
/// the last image down to index 2, giving A,A,A,B,B.
/// </summary>
public virtual void M_move_to_same_subfolder(){
Ref_obj xa_img = C_Image.NoneObj_C_Image.hard_link; // v2.0
try
{ // v2.0
  // Move the last loaded image right after the last image from the same folder.
  if(THIS.Do.M_same_path(((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count-1, 
    ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count-2)) return;
  // imin of Count-3 and Count-1 is Count-3, so index Count-2 is skipped; the check above already
  // compared it with the last image.
  for(var xa_i=(int)AL4.AL4_system.imin(((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count-1-2, 
    ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count-1);xa_i>=0;xa_i--){
    AL4_object.Object_assign_hard(ref xa_img, ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj(xa_i).Obj);
    if(((C_Collage_viewer)THIS.hard_link.Obj).F_closed_form || ((C_Collage_viewer)THIS.hard_link.Obj).F_closing) return;
    if(THIS.Do.M_same_path(xa_i, ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count-1)){
        // Adjacent swaps from the end down to xa_i+1 move the last image into the slot after its
        // folder mate and keep the order of the images it passes.
        for(var xa_j=((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count-1;xa_j>xa_i+1;xa_j--) ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Swap(xa_j-1, xa_j);
        // When that slot lies inside the part already laid out, the cursor is pulled back to it.
        // F_Last_position and F_bottom_y are then reset from the folder mate, so M_build_collage
        // lays out again from there.
        if(xa_i+1<((C_Collage_viewer)THIS.hard_link.Obj).F_next_to_collage/*3388416937292613597*/){
            THIS.Do.M_Set_next(xa_i+1);
            AL4_object.Object_assign_hard(ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Last_position, ((AL4.Structure_any)((C_Image)xa_img.Obj).F_Pos.Obj) // v2.0
                  .Clone() // v2.0
                  .Obj 

            );
            ((C_Collage_viewer)THIS.hard_link.Obj).F_Last_position.Ref_dec_hard();
            ((C_Collage_viewer)THIS.hard_link.Obj.write).F_bottom_y = C_Geometry.M_Bottom(((C_Image)xa_img.Obj).F_Pos);
        }
        return;
    }
  }
}
finally{ // v2.0
xa_img.Ref_dec_hard(); // v2.0
} // v2.0

}
/// <summary>
/// M_Catalog fills X_Cat, which ends up holding the full paths of the non-folder entries. Folder
/// entries, recognised by a trailing path separator, go to F_dir_q instead.
/// </summary>
public virtual void M_Read_catalog(ArrayStr X_Cat)
{
var xa_temps = ArrayAny.allocate_list_temps();
try { // v2.0
string xa_cur = "";
string xa_d = "";
try {

// Read one folder per pass and queue its subfolders.
if("".Equals(((C_Collage_viewer)THIS.hard_link.Obj).F_Current_dir)) ((C_Collage_viewer)THIS.hard_link.Obj).F_dir_q.Clear();
// F_q_cur remembers the last recorded folder, so a folder set from outside is added to F_all_dir
// only once across calls.
if(!((C_Collage_viewer)THIS.hard_link.Obj).F_Current_dir.Equals(((C_Collage_viewer)THIS.hard_link.Obj).F_q_cur))
{
  ((C_Collage_viewer)THIS.hard_link.Obj.write).F_q_cur = ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_dir;
  if(((C_Collage_viewer)THIS.hard_link.Obj).F_all_dir.IndexOf(((C_Collage_viewer)THIS.hard_link.Obj).F_q_cur/*3388416937293110428*/)<0)
  {
    ((C_Collage_viewer)THIS.hard_link.Obj.write).F_all_dir.Add(((C_Collage_viewer)THIS.hard_link.Obj).F_q_cur/*3388416937293110428*/);
  }
}
// Queued subfolders come first; F_Current_dir is read again only when the queue is empty.
if(((C_Collage_viewer)THIS.hard_link.Obj).F_dir_q.Count>0)
{
 xa_cur = ((C_Collage_viewer)THIS.hard_link.Obj).F_dir_q.get_str(0);
 if(((C_Collage_viewer)THIS.hard_link.Obj).F_all_dir.IndexOf(xa_cur)<0)
 {
   ((C_Collage_viewer)THIS.hard_link.Obj.write).F_all_dir.Add(xa_cur);
 }
 // xa_cur is now the current folder.
 ((C_Collage_viewer)THIS.hard_link.Obj).F_dir_q.Delete(0);
} else
{
 xa_cur = ((C_Collage_viewer)THIS.hard_link.Obj).F_Current_dir;
}
// An empty folder name ends the pass without cataloguing or re-arming the timer.
if("".Equals(xa_cur/*3388416937293110428*/)) return;
((C_Collage_viewer)THIS.hard_link.Obj.write).F_Current_dir = xa_cur;
C_File_path.M_Catalog(xa_cur, X_Cat);
// Walking backward keeps the indexes still to visit valid after Delete. Example with separator /:
// entries x.jpg and sub/ in folder pics leave pics/x.jpg in X_Cat and queue pics/sub/.
for(var xa_i=(int)AL4.AL4_system.imin(X_Cat.Count-1, X_Cat.Count-1);xa_i>=0;xa_i--){
 xa_d = X_Cat.get_str(xa_i);
 X_Cat.set_str(xa_i, C_String_functions.M_Trailing_slash(xa_cur) + xa_d);   // v2.0
 // Tests the last character of the raw entry, before the folder prefix was added.
 if(C_String_functions.M_Path_sep().Equals(AL4_system.Single_symbol(xa_d, xa_d.Length-1)))
 {
    // Queue catalogued subfolders.
    ((C_Collage_viewer)THIS.hard_link.Obj.write).F_dir_q.Add(C_String_functions.M_Trailing_slash(xa_cur) + xa_d); // v2.0
    X_Cat.Delete(xa_i);
 }
}
// The whole queue range, not only the new subfolders, is passed to the sort.
C_Sorting.M_Sort_str(FixAStr.new_FixAStr(xa_temps, ((C_Collage_viewer)THIS.hard_link.Obj).F_dir_q, 0, ((C_Collage_viewer)THIS.hard_link.Obj).F_dir_q.Count-1));
THIS.Do.M_Activate_timer_1();
} catch(OutOfMemoryException xf_ex){
AL4_system.Any_exception(xf_ex);
if(AL4_system.Recursion_counter>1) throw;
}
} // v2.0
finally{ // v2.0
ArrayAny.release_temp_lists(xa_temps); // v2.0
} // v2.0
}
/// <summary>
/// Counts the run of consecutive images from X_From (negative means 0) whose folder equals X_Path
/// and stops at the first image from another folder. Example: folders A,A,B,A with X_From 0 and
/// X_Path A give 2.
/// </summary>
public virtual long M_count_files_in_dir(string X_Path, long X_From){
long xa_result = 0;
Ref_obj xa_img = C_Image.NoneObj_C_Image.hard_link;
try
{ // v2.0
xa_result = 0;
for(var xa_i=(int)(AL4.AL4_system.imax(X_From, 0));xa_i<=((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count-1;xa_i++){
  AL4_object.Object_assign_hard(ref xa_img, ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj(xa_i).Obj); // v2.0
  if(X_Path.Equals(C_File_path.M_Extract_path(((C_Image)xa_img.Obj).F_File_path)))
  {
    xa_result++;
  } else
  { // v2.0
    break;
  }// v2.0
}
} // v2.0
finally{ // v2.0
xa_img.Ref_dec_hard(); // v2.0
} // v2.0
return xa_result;
}
public virtual void M_build_collage()
{
Ref_obj xa_block = C_Geometry.St_rect.New(); // v2.0
Ref_obj xa_desire = C_Geometry.St_rect.New(); // v2.0
Ref_obj xa_img = C_Image.NoneObj_C_Image.hard_link;
Ref_obj xa_start = C_Date_time.St_date_time.New(); // v2.0
long xa_i = 0;
long xa_last = 0;
long xa_step = 0;
double xa_xxx = 0;
bool xa_changes = false;
double xa_desire_y = 0;
Ref_obj xa_now = C_Date_time.St_date_time.New(); // v2.0
try
{ // v2.0
// Block is the paint box size in pixels; only its width is used, as the width of each block.
AL4_object.Object_assign_hard(ref xa_block, C_Geometry.St_rect.New().Obj); // v2.0
((C_Geometry.St_rect)xa_block.Obj.write).f_Width = 
        C_Canvas.M_Points_to_pixels(((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width());
((C_Geometry.St_rect)xa_block.Obj.write).f_Height = // v2.0
        C_Canvas.M_Points_to_pixels(((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height());
if(((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count==0 
  ||(((C_Collage_viewer)THIS.hard_link.Obj).F_next_to_collage/*3388416937292613597*/)>=((C_Collage_viewer)THIS.hard_link.Obj)
                  .F_All_images.Count) return;
// When the additional collage object reports that it set the positions, this pass does no layout.
if(((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Set_positions()) return;
 
 
// The quickest path is to use already placed anchors
xa_i = ((C_Collage_viewer)THIS.hard_link.Obj).F_next_to_collage/*3388416937292613597*/;
// Starting from the top clears F_last_handled, so its stretched rectangle is not carried into the
// new layout.
if(xa_i==0) AL4_object.Object_assign_hard(ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_last_handled, C_Image.NoneObj_C_Image.hard_link.Obj); // v2.3
// Walks back from the cursor to find where layout must resume. An image with x at or below 0 but a
// real size counts as new: it becomes the start, and the image before it supplies F_Last_position
// and F_bottom_y.
for(var xa_i0=(xa_i-1);xa_i0>=0;xa_i0--){
 xa_xxx = ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj((int)xa_i0).Obj).F_Pos.Obj).f_Loc.Obj) // v2.0
 .f_X ;
 // Skip images that have neither a position nor a size yet.
 if(!(xa_xxx<=0 && ((C_Geometry.St_rect)((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj((int)xa_i0).Obj).F_Pos.Obj).f_Width // v2.0
    *((C_Geometry.St_rect)((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj((int)xa_i0).Obj).F_Pos.Obj).f_Height<=0))
 {
  if(xa_i0<=0 || !(((C_Geometry.St_rect)((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj((int)(xa_i0-1)).Obj).F_Pos.Obj).f_Width // v2.0
        *((C_Geometry.St_rect)((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj((int)(xa_i0-1)).Obj).F_Pos.Obj).f_Height<=0)
      )
  {
    // Stop once an image lies above the first unhandled one.
    if(((C_Geometry.St_point)((C_Geometry.St_rect)((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj((int)xa_i0).Obj).F_Pos.Obj).f_Loc.Obj) // v2.0
          .f_Y<((C_Geometry.St_point)((C_Geometry.St_rect)((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj((int)xa_i).Obj).F_Pos.Obj).f_Loc.Obj) // v2.0
          .f_Y)
    {
     // An image higher than the cursor image belongs to an earlier row, so the anchors found so
     // far are kept.
     break;
    } else if(xa_xxx<=0)
    { // the first new image without known x-position
      xa_i = xa_i0;
      ((C_Collage_viewer)THIS.hard_link.Obj.write).F_bottom_y = ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_All_images
                          .get_obj((int)xa_i0).Obj).F_Pos.Obj).f_Loc.Obj).f_Y; // v2.0
      AL4_object.Object_assign_hard(ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Last_position, ((AL4.Structure_any)((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj((int)(xa_i0-1)).Obj).F_Pos.Obj) // v2.0
                  .Clone() // v2.0
                  .Obj 
 
      );
    ((C_Collage_viewer)THIS.hard_link.Obj).F_Last_position.Ref_dec_hard();
      ((C_Collage_viewer)THIS.hard_link.Obj.write).F_bottom_y = C_Geometry.M_Bottom(((C_Collage_viewer)THIS.hard_link.Obj).F_Last_position);
      break;
    } else
    { // update the last known anchor
      AL4_object.Object_assign_hard(ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Last_position, ((AL4.Structure_any)((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_All_images
                        .get_obj((int)(xa_i0-1)).Obj).F_Pos.Obj) // v2.0
                  .Clone().Obj);
    ((C_Collage_viewer)THIS.hard_link.Obj).F_Last_position.Ref_dec_hard(); // v2.0
    }
  } // v2.0
 };// v2.0
}
// Each fresh clone is assigned and then Ref_dec_hard is called on the target; keep these pairs
// together.
AL4_object.Object_assign_hard(ref xa_desire, ((AL4.Structure_any)((C_Collage_viewer)THIS.hard_link.Obj).F_Last_position.Obj) // v2.0
     .Clone().Obj); // v2.0
xa_desire.Ref_dec_hard(); // v2.0
AL4_object.Object_assign_hard(ref xa_start, C_Date_time.M_Now().Obj); // v2.0
xa_start.Ref_dec_hard(); // v2.0
         
// xa_step only bounds the number of passes. xa_i jumps ahead by whole blocks, and the check below
// ends the loop once it passes the end of the list.
for(xa_step = xa_i;xa_step<=((C_Collage_viewer)THIS.hard_link.Obj).F_All_images
                  .Count-1;xa_step++){
if(xa_i>=((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count) break;
AL4_object.Object_assign_hard(ref xa_desire, ((AL4.Structure_any)((C_Image)((C_Collage_viewer)THIS.hard_link.Obj)
                  .F_All_images.get_obj((int)(xa_i-1)).Obj).F_Pos.Obj) // v2.0
             .Clone().Obj);
xa_desire.Ref_dec_hard(); // v2.0
xa_changes = true;
xa_desire_y = C_Geometry.M_Bottom(xa_desire);
// Scans back through the current row, stopping at the image whose left edge is under 0.1, and
// keeps the lowest bottom. The next block therefore starts below the whole row, not just below the
// previous image.
for(var xa_j=(int)AL4_system.imin(xa_i-1, ((C_Collage_viewer)THIS.hard_link.Obj)
                  .F_All_images.Count-1);xa_j>=0;xa_j--){
 AL4_object.Object_assign_hard(ref xa_img, ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj(xa_j).Obj); // v2.0
 if(C_Geometry.M_Bottom(((C_Image)xa_img.Obj).F_Pos)>xa_desire_y) xa_desire_y = C_Geometry.M_Bottom(((C_Image)xa_img.Obj).F_Pos);
 if(C_Geometry.M_Left(((C_Image)xa_img.Obj).F_Pos)<0.1) break;
};
// The target spans the full block width from x 0 at that bottom; the int.MaxValue height leaves it
// open downward.
AL4_object.Object_assign_hard(ref xa_desire, C_Geometry.St_rect.New().Obj); // v2.0
AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)xa_desire.Obj.write).f_Loc, C_Geometry.M_Pt(0, xa_desire_y) // v2.0
       .Obj); // v2.0
((C_Geometry.St_rect)xa_desire.Obj).f_Loc.Ref_dec_hard(); // v2.0
((C_Geometry.St_rect)xa_desire.Obj.write).f_Width = 
                    ((C_Geometry.St_rect)xa_block.Obj).f_Width;
((C_Geometry.St_rect)xa_desire.Obj.write).f_Height = 2147483647.0; // v2.0
// A wrapped folder group needs additional vertical margin above it.
if(xa_i>0 && !THIS.Do.M_same_path(xa_i, xa_i-1))
{
 ((C_Collage_viewer)THIS.hard_link.Obj.write).F_bottom_y = ((C_Collage_viewer)THIS.hard_link.Obj).F_bottom_y + C_Canvas.M_Points_to_pixels(30); // v2.0
 // The same 30 points go into F_bottom_y and into the target, so the two stay in step.
 AL4_object.Object_assign_hard(ref xa_desire, C_Geometry.M_Offset_rect(xa_desire, 0, C_Canvas.M_Points_to_pixels(30)) // v2.0
       .Obj); // v2.0
       xa_desire.Ref_dec_hard(); // v2.0
}
// M_build_block returns the index after the last image it placed; the loop below raises F_bottom_y
// to the lowest bottom among those images.
xa_last = THIS.Do.M_build_block(xa_i, xa_desire); // v2.0
for(var xa_j=(int)AL4_system.imax(xa_i, 0);xa_j<=xa_last-1;xa_j++){
  AL4_object.Object_assign_hard(ref xa_img, ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj(xa_j).Obj); // v2.0
  if(C_Geometry.M_Bottom(((C_Image)xa_img.Obj).F_Pos)>((C_Collage_viewer)THIS.hard_link.Obj).F_bottom_y) ((C_Collage_viewer)THIS.hard_link.Obj.write).F_bottom_y = // v2.0
        C_Geometry.M_Bottom(((C_Image)xa_img.Obj).F_Pos);
}
// Stretches the last handled image's rectangle to reach max(F_bottom_y, its own bottom) and stores
// it as F_Last_position. Example: top 100, bottom 300 and F_bottom_y 450 give height 350.
if(!AL4_system.Is_none(((C_Collage_viewer)THIS.hard_link.Obj).F_last_handled))
{
AL4_object.Object_assign_hard(ref xa_desire, ((AL4.Structure_any)((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_last_handled.Obj).F_Pos.Obj) // v2.0
                 .Clone().Obj);
xa_desire.Ref_dec_hard(); // v2.0
((C_Geometry.St_rect)xa_desire.Obj.write).f_Height = 
                        C_Sorting.M_Maximum_of_two_values(((C_Collage_viewer)THIS.hard_link.Obj).F_bottom_y, C_Geometry.M_Bottom(xa_desire))
                    - C_Geometry.M_Top(xa_desire);
AL4_object.Object_assign_hard(ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Last_position, ((AL4.Structure_any)xa_desire.Obj) // v2.0
                  .Clone().Obj);
((C_Collage_viewer)THIS.hard_link.Obj).F_Last_position.Ref_dec_hard();
}
xa_i = xa_last;
AL4_object.Object_assign_hard(ref xa_now, C_Date_time.M_Now().Obj); // v2.0
xa_now.Ref_dec_hard(); // v2.0
         
// Stops after about 500 ms; the rest continues on a later timer tick.
if(C_Date_time.M_Milliseconds_diff(xa_now, xa_start)>500) break;
}
// Saves the cursor, and the position of the image before it, as the anchor for the next call.
THIS.Do.M_Set_next(xa_i);
AL4_object.Object_assign_hard(ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Last_position, ((AL4.Structure_any)((C_Image)((C_Collage_viewer)THIS.hard_link.Obj)
                  .F_All_images.get_obj((int)(xa_i-1)).Obj).F_Pos.Obj) // v2.0
             .Clone() // v2.0
             .Obj 

 
);
((C_Collage_viewer)THIS.hard_link.Obj).F_Last_position.Ref_dec_hard(); // v2.0
// xa_changes is set once any block is attempted, so any layout pass redraws the paint box.
if(xa_changes)
{
 ((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).Do.M_Invalidate_all();
}
THIS.Do.M_Activate_timer_1();
} // v2.0
finally{ // v2.0
// Structs are discarded and the image reference released on every exit.
xa_block.Discard_struct(); // v2.0
xa_desire.Discard_struct(); // v2.0
xa_img.Ref_dec_hard(); // v2.0
xa_start.Discard_struct(); // v2.0
xa_now.Discard_struct(); // v2.0
} // v2.0
}
/// <summary>
/// Two images share a folder when the folder parts of their file paths are equal strings. The
/// indexes are cast to int, so they must be valid list positions.
/// </summary>
public virtual bool M_same_path(long X_Index1, long X_Index2)
{
bool xa_result = false;
xa_result = C_File_path.M_Extract_path(((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj((int)X_Index2).Obj).F_File_path)
          .Equals(C_File_path.M_Extract_path(((C_Image)((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj((int)X_Index1).Obj).F_File_path)
  );
return xa_result;
}
public virtual double M_MIN_DESIRE()
    {
  double xa_result = 0;
xa_result = THIS.Do.M_Gap_as_pixels() * 2;
return xa_result;
    }
public virtual double M_Gap_as_pixels()
    {
  double xa_result = 0;
// A gap at or below zero is replaced on first use by 40 points in pixels, so later reads see a
// positive gap.
if(((C_Collage_viewer)THIS.hard_link.Obj).F_stored_gap <= 0) 
          ((C_Collage_viewer)THIS.hard_link.Obj.write).F_stored_gap = C_Canvas.M_Points_to_pixels(40); // v2.0
xa_result = ((C_Collage_viewer)THIS.hard_link.Obj).F_stored_gap;
return xa_result;
    }
/// <summary>
/// A fit width at or below zero is returned unchanged, and a positive one below F_stored_gap is
/// raised to it. Example: 20 with gap 50 gives 50. The field is read directly, so while it is still
/// 0 nothing is raised.
/// </summary>
public virtual double M_fit_w(Ref_obj X_im)
{
double xa_result = 0;
xa_result = ((C_Image)X_im.Obj).F_Fit_w ;
if(xa_result <= 0) // v2.0
{
  return xa_result;
}
if(xa_result<((C_Collage_viewer)THIS.hard_link.Obj).F_stored_gap)
{
 // v2.0
 xa_result = ((C_Collage_viewer)THIS.hard_link.Obj).F_stored_gap;
}
return xa_result;
}
/// <summary>
/// Applies the same rule to the height as M_fit_w does to the width.
/// </summary>
public virtual double M_fit_h(Ref_obj X_im)
{
double xa_result = 0;
xa_result = ((C_Image)X_im.Obj).F_Fit_h ;
if(xa_result <= 0) // v2.0
{
  return xa_result;
}
if(xa_result<((C_Collage_viewer)THIS.hard_link.Obj).F_stored_gap)
{
 // v2.0
 xa_result = ((C_Collage_viewer)THIS.hard_link.Obj).F_stored_gap;
}
return xa_result;
}
} // type: Methods_C_Collage_viewer
} // ns: AL4_project
