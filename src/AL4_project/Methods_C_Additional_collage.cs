/*
 * Adds collage-viewer behaviour on top of the sorting base: switching the viewer window into and
 * out of full screen, keeping its caption, opening a file manager, laying out thumbnails, sorting
 * images by directory, storing settings and building a save-dialog filter. All state sits on the
 * C_Additional_collage object reached through THIS.hard_link and on its viewer in F_Viewer_, whose
 * F_All_images list is the shared data. M_Set_positions calls M_resort_of_path at each directory
 * change. That method fills F_levels_stack and repeatedly calls C_Sorting.M_data_sort_helper,
 * while M_data_compare and M_data_swap work on F_All_images by index. M_save_mode and M_Restore
 * write and read the same keys in section "Main" of "Collage_viewer".
 */
using System;
using AL4;
using System.Drawing.Imaging;
using System.Windows.Forms;
namespace AL4_project
{
    public partial class Methods_C_Additional_collage :
      Methods_C_Sorting //  base class
    {
        /// <summary>
        /// X_F true makes the viewer frameless and sets state 2 on the monitor holding its top-left
        /// area; false restores frame, normal state, saved bounds and stored caption. Either way
        /// F_Full_screen is updated and saved afterwards.
        /// </summary>
        public virtual void M_go_full_screen
(
bool X_F
)
        {
            long V_i = 0;
            // V_r receives a monitor rectangle, V_rb the viewer's current bounds and V_Pt the
            // probe point; all three are discarded in the outer finally.
            AL4.Ref_obj V_r = C_Geometry.St_rect.New();
            AL4.Ref_obj V_rb = C_Geometry.St_rect.New();
            AL4.Ref_obj V_Pt = C_Geometry.St_point.New();
            bool V_Found = false;
            try
            {
                // The monitor list is refreshed first so that the count and the indexes used below
                // match the current screens.
                C_Screen.M_List_monitors();
                // The previous F_Prevent_save value is kept so the outer finally can put it back
                // rather than forcing it to false.
                bool V_fps = ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_Prevent_save; //  prevents that F_Div_to_save is saved
                try
                {
                    ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Prevent_save = true; //  is necessary when bounds are switched back to the old
                                                                                  //  view, the F_Div_to_save values are ok but wrong
                    ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Suspend_layout();
                    try
                    {
                        if (X_F)
                        {
                            long
                            FORLMT1
                            = C_Screen.M_Count_monitors() - 1;
                            // Monitors are tried in index order from 0 to count minus 1; with zero
                            // monitors the loop does not run and V_Found stays false.
                            for (V_i = 0; V_i <= FORLMT1; V_i++)
                            {
                                //  Will be first switched, because the periphery has to be correct, in case this was
                                //  moved to another screen
                                //  When adjustWindowRect is called, then the bottom part is out of the viewable
                                AL4.AL4_object.Object_assign_hard (ref V_r, C_Screen.M_Monitor(V_i ).Obj);
                                V_r.Ref_dec_hard();
                                AL4.AL4_object.Object_assign_hard (ref V_rb, ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Bounds().Obj);
                                V_rb.Ref_dec_hard();
                                // The probe is 20 pixels right and down from the window's corner,
                                // so a window at (1910,5) gives (1930,25) and lands on a monitor
                                // starting at x 1920 rather than the one it barely overlaps.
                                AL4.AL4_object.Object_assign_hard (ref V_Pt, C_Geometry.M_Offset_pt(((C_Geometry.St_rect)(V_rb.Obj)).f_Loc , 20, 20).Obj);
                                V_Pt.Ref_dec_hard();
                                // The first monitor containing the probe wins; the break leaves
                                // V_r holding that monitor's rectangle for M_Set_bounds.
                                if (C_Geometry.M_Contains(V_r , V_Pt))
                                {
                                    V_Found = true;
                                    break;
                                }   //  if
                            } //  for V_i
                            // When no monitor contains the probe, the bounds stay as they are and
                            // only state and frame change below.
                            if (V_Found)
                            {
                                ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_bounds(V_r );
                            }   //  if V_Found
                            ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_state(2);
                            ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_no_frame(true);
                            ((C_Additional_collage)THIS.hard_link.Obj.write).F_first_tick = true;
                            ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Activate_timer_1();
                        }
                        else
                        {
                            ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_no_frame(false);
                            ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_state(((byte)FormWindowState.Normal) );
                            ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Restore_bounds("Collage_viewer","Main","");
                            ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_caption(((C_Additional_collage)THIS.hard_link.Obj).F_stored_caption );
                        }
                    }
                    finally
                    {
                        ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_resume_layout();
                    }
                }
                finally
                {
                    ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Prevent_save = V_fps;
                }
                ((C_Additional_collage)THIS.hard_link.Obj.write).F_Full_screen = X_F;
                // This must come after F_Full_screen is assigned, since M_save_mode writes that
                // field to the configuration.
                THIS.Do.M_save_mode();
            }
            finally
            {
                // The structs are discarded here so they are released even when a screen or layout
                // call throws.
                V_r.Discard_struct();
                V_rb.Discard_struct();
                V_Pt.Discard_struct();
            } //  try
        }

        /// <summary>
        /// The text is always stored with "Zoomer" replaced by the application name, whose
        /// extension is changed to empty and whose first symbol is upper-cased; for example
        /// "collage.exe" turns "Zoomer - a.jpg" into "Collage - a.jpg". The viewer caption is only
        /// set outside full screen.
        /// </summary>
        public virtual void M_Set_caption
(
string X_V
)   //  because of replacement

        {
            string V_sf = "";
            V_sf = C_File_path.M_Change_ext(C_System_functions.M_Application_name(), "");
            // Only the first symbol is upper-cased; the rest of the name keeps its case.
            V_sf = AL4.AL4_system.Change_single_symbol(V_sf, 0, C_String_functions.M_Upper(AL4.AL4_system.Single_symbol(V_sf, 0)));
            ((C_Additional_collage)THIS.hard_link.Obj.write).F_stored_caption = C_String_functions.M_Replace(X_V, "Zoomer", V_sf);
            // In full screen the caption is only stored, and M_go_full_screen(false) applies it
            // later.
            if (((C_Additional_collage)THIS.hard_link.Obj).F_Full_screen )
            {  //  caption is not visible

                return;
            }   //  if
            ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_caption(((C_Additional_collage)THIS.hard_link.Obj).F_stored_caption );
        }

        /// <summary>
        /// Opens a file manager on X_Dir; on Windows a non-empty X_Sel is opened with that item
        /// selected, while on Linux X_Sel is not used.
        /// </summary>
        public virtual void M_Explore_dir
(
string X_Dir, //  windows explorer will not open sub-directories, standard dialog selection did select the last dir at
//  least if enter was used
string X_Sel
)
        {
            // The Windows branch is taken whenever the lower-cased platform text does not contain
            // "linux".
            if ("linux".Length == 0 || C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf(("linux")) < 0)
            {   //  WINDOWS
                // An empty X_Sel opens X_Dir itself; otherwise /select makes explorer open the
                // folder of X_Sel with it highlighted. Paths are wrapped in double quotes so
                // spaces survive.
                if ("".Equals(X_Sel ))
                {
                    C_System_functions.M_Start_program("explorer.exe", "/e," + '"' + X_Dir + '"');
                }
                else
                {
                    C_System_functions.M_Start_program("explorer.exe", "/e,/n, /select, " + '"' + X_Sel + '"');
                }   //  if
            }
            else
            {   //  LINUX
                // The Linux programs are tried in the order nautilus, xdg-open, gnome-open, and
                // only the first one found is started; if none exists, nothing happens.
                if (C_Additional_collage.M_program_exists("nautilus"))
                {
                    C_System_functions.M_Start_program("nautilus", X_Dir );
                }
                else if (C_Additional_collage.M_program_exists("xdg-open"))
                {
                    C_System_functions.M_Start_program("xdg-open", X_Dir );
                }
                else if (C_Additional_collage.M_program_exists("gnome-open"))
                {
                    C_System_functions.M_Start_program("gnome-open", X_Dir );
                }   //  if
            }   //  if
        }

        /// <summary>
        /// Returns true only in modes 1 and 2, where every image gets a position and all are drawn.
        /// Mode 0 only re-sorts each directory block and returns false, and any other mode returns
        /// false with nothing done.
        /// </summary>
        public virtual bool M_Set_positions()

        {
            bool V_r = false;
            double V_y_pos = 0;
            bool V_new_sub_dir = false;
            // V_im holds the image at the current index and is released in the finally block.
            AL4.Ref_obj V_im = C_Image.NoneObj_C_Image.hard_link; //  current viewed image
            AL4.Ref_obj V_r1 = C_Geometry.St_rect.New();
            AL4.Ref_obj V_r2 = C_Geometry.St_rect.New();
            AL4.Ref_obj V_r3 = C_Geometry.St_rect.New();
            AL4.Ref_obj V_r4 = C_Geometry.St_rect.New();
            try
            {
                switch (((C_Additional_collage)THIS.hard_link.Obj).F_mode )
                {
                    case 0:
                        // With mode 0 and sort order 0 there is nothing to re-sort, so the method
                        // leaves at once.
                        if (((C_Additional_collage)THIS.hard_link.Obj).F_sort_by == 0)
                        {   //  no sorting and no additional code
                            return V_r;
                        }   //  if
                        V_y_pos = 0;
                        int
                        FORLMT2
                        = ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count;
                        for (int V_i = 0; V_i < FORLMT2; V_i++)
                        {
                            AL4.AL4_object.Object_assign_hard (ref V_im, ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj(V_i ).Obj);
                            // A block starts at index 0 or wherever the path differs from the
                            // previous image's; for paths a/1, a/2, b/1 the resort runs at 0 and
                            // 2.
                            V_new_sub_dir = V_i == 0 || V_i > 0 && !((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_same_path(V_i - 1, V_i );  //  calculate new sort when path changes
                            if (V_new_sub_dir)
                            {
                                // The resort reorders images from V_i onwards, so later iterations
                                // already see the sorted order of this directory.
                                THIS.Do.M_resort_of_path (C_File_path.M_Extract_path( ((C_Image)(V_im.Obj)).F_File_path ), V_i );
                            }   //  if
                        } //  for V_i
                        V_r = false;
                        break;
                    case 1:
                        V_new_sub_dir = true;
                        V_y_pos = 0; //  the thumb y position
                        int
                        FORLMT3
                        = ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count;
                        for (int V_i = 0; V_i < FORLMT3; V_i++)
                        {
                            AL4.AL4_object.Object_assign_hard (ref V_im, ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj(V_i ).Obj);
                            // In mode 1 index 0 does not count as a new directory, so the first
                            // image gets no extra 30-point gap, although it is still re-sorted
                            // below.
                            V_new_sub_dir = V_i > 0 && !((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_same_path(V_i - 1, V_i );  //  calculate new sort when path changes
                            if (V_new_sub_dir || V_i == 0)
                            {
                                THIS.Do.M_resort_of_path (C_File_path.M_Extract_path( ((C_Image)(V_im.Obj)).F_File_path ), V_i );
                            }   //  if
                            // The image is fetched again because the resort may have swapped
                            // another image into index V_i.
                            AL4.AL4_object.Object_assign_hard (ref V_im, ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj(V_i ).Obj);
                            // A fresh rectangle at (0, V_y_pos) with the thumbnail size is built
                            // for each image, so the images stack vertically in one column.
                            AL4.AL4_object.Object_assign_hard (ref V_r1, C_Geometry.St_rect.New().Obj);
                            AL4.AL4_object.Object_assign_hard (ref ((C_Geometry.St_rect)V_r1.Obj.write).f_Loc, C_Geometry.M_Pt(0, V_y_pos).Obj);
                            ((C_Geometry.St_rect)V_r1.Obj).f_Loc.Ref_dec_hard();
                            ((C_Geometry.St_rect)V_r1.Obj.write).f_Width = ((C_Additional_collage)THIS.hard_link.Obj).F_Thumb_w ;
                            ((C_Geometry.St_rect)V_r1.Obj.write).f_Height = ((C_Additional_collage)THIS.hard_link.Obj).F_Thumb_h ;
                            ((C_Image)(V_im.Obj)).Do.M_Set_pos(V_r1 ); //  used in M_Top
                            //  extra space before new dir:
                            if (V_new_sub_dir)
                            {
                                // The first image of each later directory is moved down by 30
                                // points in pixels, leaving a visible gap between directories.
                                AL4.AL4_object.Object_assign_hard (ref V_r2, C_Geometry.M_Offset_rect(((C_Image)(V_im.Obj)).F_Pos, 0, (C_Canvas.M_Points_to_pixels(30 ))).Obj);
                                V_r2.Ref_dec_hard();
                                ((C_Image)(V_im.Obj)).Do.M_Set_pos(V_r2 ); //  used in M_Top
                            }   //  if
                            // The next image starts at this one's bottom; with thumbnail height
                            // 192 the first image spans 0 to 192, and a next image in a new
                            // directory begins at 192 plus the 30-point gap.
                            V_y_pos = C_Geometry.M_Bottom(((C_Image)(V_im.Obj)).F_Pos );
                        } //  for V_i
                        ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_bottom_y = V_y_pos;
                        ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_next (((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count ); //  draws all images
                        V_r = true;
                        break;
                    case 2:
                        V_y_pos = 0; //  the thumb y position
                        int
                        FORLMT4
                        = ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count;
                        // Mode 2 follows the same resort and gap steps as mode 1, but with rows of
                        // zero width and 10 points height.
                        for (int V_i = 0; V_i < FORLMT4; V_i++)
                        {
                            AL4.AL4_object.Object_assign_hard (ref V_im, ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj(V_i ).Obj);
                            V_new_sub_dir = V_i > 0 && !((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_same_path(V_i - 1, V_i );  //  calculate new sort when path changes
                            if (V_new_sub_dir || V_i == 0)
                            {
                                THIS.Do.M_resort_of_path (C_File_path.M_Extract_path( ((C_Image)(V_im.Obj)).F_File_path ), V_i );
                            }   //  if
                            AL4.AL4_object.Object_assign_hard (ref V_im, ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj(V_i ).Obj);
                            AL4.AL4_object.Object_assign_hard (ref V_r3, C_Geometry.St_rect.New().Obj);
                            AL4.AL4_object.Object_assign_hard (ref ((C_Geometry.St_rect)V_r3.Obj.write).f_Loc, C_Geometry.M_Pt(0, V_y_pos).Obj);
                            ((C_Geometry.St_rect)V_r3.Obj).f_Loc.Ref_dec_hard();
                            ((C_Geometry.St_rect)V_r3.Obj.write).f_Width = 0;
                            ((C_Geometry.St_rect)V_r3.Obj.write).f_Height = C_Canvas.M_Points_to_pixels(10);
                            ((C_Image)(V_im.Obj)).Do.M_Set_pos(V_r3 ); //  used in M_Top
                            //  extra space before new dir:
                            if (V_new_sub_dir)
                            {
                                AL4.AL4_object.Object_assign_hard (ref V_r4, C_Geometry.M_Offset_rect(((C_Image)(V_im.Obj)).F_Pos, 0, (C_Canvas.M_Points_to_pixels(30 ))).Obj);
                                V_r4.Ref_dec_hard();
                                ((C_Image)(V_im.Obj)).Do.M_Set_pos(V_r4 ); //  used in M_Top
                            }   //  if
                            // Rows are separated by 3 extra points, so each row takes 13 points
                            // plus any directory gap.
                            V_y_pos = C_Geometry.M_Bottom(((C_Image)(V_im.Obj)).F_Pos ) + C_Canvas.M_Points_to_pixels(3);
                        } //  for V_i
                        ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_bottom_y = V_y_pos;
                        ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_next (((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count ); //  draws all images
                        V_r = true;
                        break;
                } //  end switch
                // Modes 0, 1 and 2 all reach this return, while an unlisted mode returns the
                // initial false.
                return V_r;
            }
            finally
            {
                // The finally releases the image reference and discards all four rectangles on
                // every exit, including the early return.
                V_im.Ref_dec_hard();
                V_r1.Discard_struct();
                V_r2.Discard_struct();
                V_r3.Discard_struct();
                V_r4.Discard_struct();
            } //  try
        }
        /// <summary>
        /// Sorts the block of images that starts at X_From and shares its path, found by scanning
        /// until the path differs. For example, with 10 images, X_From 3 and a change at 7, it
        /// pushes 3 and 4, so indexes 3 to 6 are sorted.
        /// </summary>
        public virtual void M_resort_of_path
(
string X_path, long X_From
)   //  if a path is changed then the sub-path names must be resorted

        {
            AL4.Ref_obj V_im = C_Image.NoneObj_C_Image.hard_link;
            long V_i = 0;
            try
            {
                ((C_Additional_collage)THIS.hard_link.Obj).F_levels_stack.Clear();
                int
                FORLMT5
                = ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count - 1+1;
                // The start is clamped to at least 0, and the scan stops at the first image whose
                // path differs from that at X_From.
                for (int V_i2 = (int)(AL4.AL4_system.imax(X_From, 0)); V_i2 < FORLMT5; V_i2++)
                {
                    AL4.AL4_object.Object_assign_hard (ref V_im, ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj(V_i2).Obj);
                    if (V_i2 > X_From && !((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_same_path(V_i2, X_From ) )
                    {
                        ((C_Additional_collage)THIS.hard_link.Obj.write).F_levels_stack.Add( X_From );
                        ((C_Additional_collage)THIS.hard_link.Obj.write).F_levels_stack.Add( V_i2 - X_From );
                        break;
                    }   //  if
                } //  for V_i2
                // When no change was found, the block runs to the list end, but only if at least
                // two images remain; a single image is not sorted.
                if (((C_Additional_collage)THIS.hard_link.Obj).F_levels_stack.Count == 0 && ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count - X_From > 1)
                {
                    ((C_Additional_collage)THIS.hard_link.Obj.write).F_levels_stack.Add( X_From );
                    ((C_Additional_collage)THIS.hard_link.Obj.write).F_levels_stack.Add( ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count - X_From );
                }   //  if
                long
                FORLMT6
                = ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count+1;
                // Sorting goes on while F_levels_stack has entries, capped at Count plus 1 helper
                // calls.
                for (V_i = 0; V_i < FORLMT6; V_i++)
                {
                    if (((C_Additional_collage)THIS.hard_link.Obj).F_levels_stack.Count == 0)
                    {
                        break;
                    }   //  if
                    C_Sorting.M_data_sort_helper (THIS.hard_link );
                } //  for V_i
            }
            catch (System.OutOfMemoryException V_e)
            {
                // Out-of-memory is reported; it is rethrown only when Recursion_counter is above 1
                // and otherwise ends the method quietly.
                AL4.AL4_system.Any_exception(V_e);
                if (AL4.AL4_system.Recursion_counter > 1) { throw; }
                
                return;
            }
            finally
            {
                V_im.Ref_dec_hard();
            } //  try
        }

        /// <summary>
        /// Compares the images at indexes X_E1 and X_E2 and returns -1, 0 or 1. Sort order 1 uses
        /// the full file path, while orders 0 and 2 to 4 compare the directory first and then size,
        /// creation or modification time within it. Descending order flips the sign.
        /// </summary>
        public override long M_data_compare
(
long X_E1, long X_E2
)
        {
            // The recursion counter is raised after the depth check and lowered in finally; both
            // steps must stay paired.
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system. Max_recursion_deep) {throw new TooDeepRecursionException(); }
            AL4.AL4_system.Recursion_counter++;
            long V_r = 0;
            AL4.Ref_obj V_im_1 = C_Image.NoneObj_C_Image.hard_link;
            AL4.Ref_obj V_im_2 = C_Image.NoneObj_C_Image.hard_link;
            string V_s1 = "";
            string V_s2 = "";
            try
            {
                AL4.AL4_object.Object_assign_hard (ref V_im_1, ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj((int)(X_E1 )).Obj);
                AL4.AL4_object.Object_assign_hard (ref V_im_2, ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj((int)(X_E2 )).Obj);
                switch (((C_Additional_collage)THIS.hard_link.Obj).F_sort_by )
                {
                    case 0:
                    case 2:
                    case 3:
                    case 4:
                        V_s1 = C_File_path.M_Extract_path (((C_Image)(V_im_1.Obj)).F_File_path );
                        V_s2 = C_File_path.M_Extract_path (((C_Image)(V_im_2.Obj)).F_File_path );
                        // string.CompareTo compares using the current culture, so directory order
                        // follows culture rules rather than raw character codes.
                        if ((V_s1.CompareTo(V_s2)) < 0)
                        {
                            V_r = -1;
                        }
                        else if ((V_s1.CompareTo(V_s2)) > 0)
                        {
                            V_r = 1;
                        }
                        else
                        {     //  within the same path:
                            // Order 0 keeps 0 within one directory, so images there count as equal
                            // and only directories are ordered.
                            if (((C_Additional_collage)THIS.hard_link.Obj).F_sort_by == 0)
                            {   //  no sort is needed
                                         }
                            else if (((C_Additional_collage)THIS.hard_link.Obj).F_sort_by == 2)
                            {   //  size:
                                // The size difference is reduced to its sign; sizes 5 and 9 give
                                // -1, which becomes 1 when descending.
                                V_r = C_Mathematics.M_sign(((C_Image)(V_im_1.Obj)).F_Size - ((C_Image)(V_im_2.Obj)).F_Size );
                            }
                            else if (((C_Additional_collage)THIS.hard_link.Obj).F_sort_by == 3)
                            {   //  created
                                V_r = C_Mathematics.M_sign(C_Date_time.M_Compare (((C_Image)(V_im_1.Obj)).F_Created, ((C_Image)(V_im_2.Obj)).F_Created ) );
                            }
                            else if (((C_Additional_collage)THIS.hard_link.Obj).F_sort_by == 4)
                            {   //  modified
                                V_r = C_Mathematics.M_sign(C_Date_time.M_Compare (((C_Image)(V_im_1.Obj)).F_Modified, ((C_Image)(V_im_2.Obj)).F_Modified ) );
                            } //  if
                        } //  if
                        break;
                    // Order 1 compares the whole path, so the file name orders images within a
                    // directory; any unlisted order leaves 0.
                    case 1:     //  by file path:
                        V_s1 = ((C_Image)(V_im_1.Obj)).F_File_path ;
                        V_s2 = ((C_Image)(V_im_2.Obj)).F_File_path ;
                        if ((V_s1.CompareTo(V_s2)) < 0)
                        {
                            V_r = -1;
                        }
                        else if ((V_s1.CompareTo(V_s2)) > 0)
                        {
                            V_r = 1;
                        } //  if
                        break;
                } //  end switch
                 //  now descendant or not
                if (((C_Additional_collage)THIS.hard_link.Obj).F_sort_descendant )
                {
                    // Negating also reverses the directory order, not only the order inside each
                    // directory.
                    V_r =  -V_r;
                } //  do descendant sorting
                return V_r;
            }
            catch (TooDeepRecursionException V_e)
            {
                // When recursion is too deep, the exception is rethrown if nested; otherwise the
                // images count as equal.
                AL4.AL4_system.Any_exception(V_e);
                if (AL4.AL4_system.Recursion_counter > 1) { throw; }
                
                return 0;
            }
            finally
            {
                AL4.AL4_system.Recursion_counter--;
                V_im_1.Ref_dec_hard();
                V_im_2.Ref_dec_hard();
            } //  try
        }

        /// <summary>
        /// Swaps the two entries of F_All_images by index, under the same recursion guard as
        /// M_data_compare.
        /// </summary>
        public override void M_data_swap
(
long X_E1, long X_E2
)
        {
            if (AL4.AL4_system.Recursion_counter > AL4.AL4_system. Max_recursion_deep) {throw new TooDeepRecursionException(); }
            AL4.AL4_system.Recursion_counter++;
            try
            {
                ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Swap ((int)(X_E1), (int)(X_E2));
            }
            catch (TooDeepRecursionException V_e)
            {
                AL4.AL4_system.Any_exception(V_e);
                if (AL4.AL4_system.Recursion_counter > 1) { throw; }
                
                return;
            }
            finally
            {
                AL4.AL4_system.Recursion_counter--;
            } //  try
        }

        /// <summary>
        /// Writes mode, order, direction, thumbnail size, full-screen flag and the Single_always
        /// flag into the "Main" section, under the same keys that M_Restore reads.
        /// </summary>
        public virtual void M_save_mode()
        {
            AL4.Ref_obj V_con = C_Config.NoneObj_C_Config.hard_link;
            try
            {
                // The config object is opened for writing; V_con is released in finally even when
                // a setter throws.
                AL4.AL4_object.Object_assign_hard (ref V_con, C_Config.M_New_write_config("Collage_viewer",0,"Main" ).Obj);
                V_con.Ref_dec_hard();
                ((C_Config)(V_con.Obj)).Do.M_Set_i("Mode",((C_Additional_collage)THIS.hard_link.Obj).F_mode );
                ((C_Config)(V_con.Obj)).Do.M_Set_i("Order",((C_Additional_collage)THIS.hard_link.Obj).F_sort_by );
                ((C_Config)(V_con.Obj)).Do.M_Set_b("Descendant",((C_Additional_collage)THIS.hard_link.Obj).F_sort_descendant );
                ((C_Config)(V_con.Obj)).Do.M_Set_i("Thumb_w",((C_Additional_collage)THIS.hard_link.Obj).F_Thumb_w );
                ((C_Config)(V_con.Obj)).Do.M_Set_i("Thumb_h",((C_Additional_collage)THIS.hard_link.Obj).F_Thumb_h );
                ((C_Config)(V_con.Obj)).Do.M_Set_b("Full_screen",((C_Additional_collage)THIS.hard_link.Obj).F_Full_screen );
                ((C_Config)(V_con.Obj)).Do.M_Set_b("Single_always",((C_Additional_collage)THIS.hard_link.Obj).F_Single_always );
            }
            finally
            {
                V_con.Ref_dec_hard();
            } //  try
        }

        /// <summary>
        /// Loads the saved settings, applies range checks and derives the viewer scale. When full
        /// screen was saved, it only starts timer 1 and does not set bounds itself.
        /// </summary>
        public virtual void M_Restore()
        {
            AL4.Ref_obj V_con = C_Config.NoneObj_C_Config.hard_link;
            try
            {
                AL4.AL4_object.Object_assign_hard (ref V_con, C_Config.M_New_read_config("Collage_viewer",0,"Main" ).Obj);
                V_con.Ref_dec_hard();
                long
                FORLMT7
                = ((C_Config)(V_con.Obj)).Do.M_Int("Mode");
                {
                    long
                    switchexpr
                    = FORLMT7;
                    // Only modes 0 to 2 are accepted; any other stored value leaves F_mode
                    // unchanged.
                    if (switchexpr == 0)
                    {
                        ((C_Additional_collage)THIS.hard_link.Obj.write).F_mode = 0;
                    }
                    else if (switchexpr == 1)
                    {
                        ((C_Additional_collage)THIS.hard_link.Obj.write).F_mode = 1;
                    }
                    else if (switchexpr == 2)
                    {
                        ((C_Additional_collage)THIS.hard_link.Obj.write).F_mode = 2;
                    }
                } //  switch
                long
                FORLMT8
                = ((C_Config)(V_con.Obj)).Do.M_Int("Order");
                {
                    long
                    switchexpr
                    = FORLMT8;
                    // Only orders 0 to 4 are accepted; any other stored value leaves F_sort_by
                    // unchanged.
                    if (switchexpr == 0)
                    {
                        ((C_Additional_collage)THIS.hard_link.Obj.write).F_sort_by = 0;
                    }
                    else if (switchexpr == 1)
                    {
                        ((C_Additional_collage)THIS.hard_link.Obj.write).F_sort_by = 1;
                    }
                    else if (switchexpr == 2)
                    {
                        ((C_Additional_collage)THIS.hard_link.Obj.write).F_sort_by = 2;
                    }
                    else if (switchexpr == 3)
                    {
                        ((C_Additional_collage)THIS.hard_link.Obj.write).F_sort_by = 3;
                    }
                    else if (switchexpr == 4)
                    {
                        ((C_Additional_collage)THIS.hard_link.Obj.write).F_sort_by = 4;
                    }
                } //  switch
                ((C_Additional_collage)THIS.hard_link.Obj.write).F_sort_descendant = ((C_Config)(V_con.Obj)).Do.M_Bool("Descendant");
                ((C_Additional_collage)THIS.hard_link.Obj.write).F_Thumb_w = ((C_Config)(V_con.Obj)).Do.M_Int("Thumb_w");
                // A width outside 8 to 2047 falls back to 256.
                if (((C_Additional_collage)THIS.hard_link.Obj).F_Thumb_w < 8 || ((C_Additional_collage)THIS.hard_link.Obj).F_Thumb_w >= 2048)
                {
                    ((C_Additional_collage)THIS.hard_link.Obj.write).F_Thumb_w = 256;
                }   //  if
                ((C_Additional_collage)THIS.hard_link.Obj.write).F_Thumb_h = ((C_Config)(V_con.Obj)).Do.M_Int("Thumb_h");
                // A height outside 8 to 1599 falls back to 192.
                if (((C_Additional_collage)THIS.hard_link.Obj).F_Thumb_h < 8 || ((C_Additional_collage)THIS.hard_link.Obj).F_Thumb_h >= 1600)
                {
                    ((C_Additional_collage)THIS.hard_link.Obj.write).F_Thumb_h = 192;
                }   //  if
                ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_K_main = C_Sorting.M_Maximum_of_two_values(C_Sorting.M_Minimum_of_two_values(((double)(AL4.AL4_system.Safe_div((((C_Additional_collage)THIS.hard_link.Obj).F_Thumb_h), ((double)(192))))), ((double)(2))), ((double)(0.2)));
                ((C_Paintbox)((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_PB.Obj).Do.M_Invalidate_all();
                ((C_Additional_collage)THIS.hard_link.Obj.write).F_Full_screen = ((C_Config)(V_con.Obj)).Do.M_Bool("Full_screen");
                ((C_Additional_collage)THIS.hard_link.Obj.write).F_Single_always = ((C_Config)(V_con.Obj)).Do.M_Bool("Single_always");
                // The monitor list is refreshed before the timer may start, so full-screen
                // handling sees current screens.
                C_Screen.M_List_monitors();
                if (((C_Additional_collage)THIS.hard_link.Obj).F_Full_screen )
                {
                    ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Activate_timer_1();
                }   //  if
            }
            finally
            {
                V_con.Ref_dec_hard();
            } //  try
        }

        /// <summary>
        /// Creates a save dialog owned by the viewer and builds its filter from the extensions
        /// C_Bitmap can save, in list order. The first saveable extension becomes the default
        /// unless one is already set.
        /// </summary>
        public virtual void M_construct_dialog_save()
        {
            string V_f = "";
            AL4.DynAStr V_L = new AL4.DynAStr();
            string V_sf = "";
            try
            {
                AL4.AL4_object.Object_assign_hard (ref ((C_Additional_collage)THIS.hard_link.Obj.write).F_Dialog, C_Dialog_file.M_New_dialog_save(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_,"DLGSAV" ).Obj);
                ((C_Additional_collage)THIS.hard_link.Obj).F_Dialog.Ref_dec_hard();
                //  filter
                V_L.Add(".jpg");
                // The order of these adds matters, since it sets the filter order and which
                // extension becomes the default.
                V_L.Add(".jpeg");
                V_L.Add(".png");
                V_L.Add(".gif");
                V_L.Add(".bmp");
                V_L.Add(".webp");
                int
                FORLMT9
                = V_L.Count;
                for (int V_i = 0; V_i < FORLMT9; V_i++)
                {
                    V_sf = V_L.get_str(V_i);
                    // The check uses the upper-cased extension after the dot, so ".png" is checked
                    // as "PNG".
                    if (C_Bitmap.M_Can_save_format(C_String_functions.M_Upper(AL4.AL4_system.Substring(V_sf, 1, V_sf.Length - 1))))
                    {
                        // Each entry is prefixed with "|", giving "|label *.png|*.png", and the
                        // leading bar is cut off once after the loop.
                        V_f = V_f + "|" + AL4.AL4_system.Localize_str[34 + C_Additional_collage.First_localize_item_C_Additional_collage] + " *" + V_sf + "|*" + V_sf;
                        if ("".Equals(((C_Dialog_file)((C_Additional_collage)THIS.hard_link.Obj).F_Dialog.Obj).F_Default_ext ))
                        {
                            ((C_Dialog_file)((C_Additional_collage)THIS.hard_link.Obj).F_Dialog.Obj.write).F_Default_ext = V_sf;
                        }   //  if
                    }   //  if
                } //  for V_i
                ((C_Dialog_file)((C_Additional_collage)THIS.hard_link.Obj).F_Dialog.Obj.write).F_Filter = AL4.AL4_system.Substring(V_f, 1, V_f.Length - 1);
            }
            catch (System.OutOfMemoryException V_e)
            {
                AL4.AL4_system.Any_exception(V_e);
                if (AL4.AL4_system.Recursion_counter > 1) { throw; }
                
                return;
            }
            finally
            {
                // The extension list is cleared in finally on every exit, including the
                // out-of-memory return.
                V_L.Clear();
            } //  try
        }
    }   //  end of class
}   //  namespace
