/*
 * Carries out one menu command for a collage image viewer, chosen by its text key. The commands
 * cover clipboard copy and paste, save-as, an auto-save toggle and starting a crop. Others open,
 * move, recycle or edit the current image's file, switch between collage, thumbnail and text-list
 * layouts, re-sort the list, and toggle full screen or the single-image option. Each command works
 * through the viewer in F_Viewer_: it reads the current image, changes F_All_images and the
 * per-image positions, then repaints the viewer's paint box. The save, move and edit helpers are
 * built on first use and kept on the collage object. The three layout commands, sorting and
 * SINGLE_ALWAYS end with M_save_mode, and the finally block releases the local links and
 * rectangles however the switch ends.
 */
using AL4;

namespace AL4_project
{

public partial class Methods_C_Additional_collage : Methods_C_Sorting
{  /*c--------*/

  /// <summary>
  /// Dispatches on the exact X_Item string; a string that matches no case changes nothing and only
  /// runs the finally cleanup. Every member is reached through THIS.hard_link.Obj cast to
  /// C_Additional_collage. Field assignments here go through .write on the object that owns the
  /// field, while reads and method calls go through .Obj.
  /// </summary>
  public virtual void M_Menu_item (string X_Item)
  { 
     // o_Image and o_Bitmap start as the none objects of their types and are released in the
     // finally block on every path, whether or not a command assigned them.
     Ref_obj o_Image = C_Image.NoneObj_C_Image.hard_link; // (2008.04.08)
     Ref_obj o_Bitmap = C_Bitmap.NoneObj_C_Bitmap.hard_link; // (2020.06.08)
     // Ok, S, s, k, k2 and Y are scratch values shared by several cases. In the save cases Ok
     // means the command is still going ahead; in the layout loops it means the current entry
     // starts a new folder.
     bool Ok = false;   // (2021.06.03)
     string S = "";   // (2021.06.03)
     string s = "";   // (2021.06.03)
     long k = 0;   // (2021.06.03)
     long k2 = 0;   // (2021.06.03)
     double Y = 0;   // (2021.06.03)
     bool Good = false;   // (2021.06.03)
     // o_I holds the entry being placed in the layout loops, and r and r2 are the rectangle
     // structs reused for its position; all of them are released or discarded in the finally
     // block.
     Ref_obj o_I = C_Image.NoneObj_C_Image.hard_link;   // (2021.06.03)
     Ref_obj r = C_Geometry.St_rect.New();   // (2021.06.03)
     Ref_obj r2 = C_Geometry.St_rect.New();   // (2021.06.03)
     Ref_obj r3 = C_Geometry.St_rect.New();   // (2021.06.03)
     Ref_obj r4 = C_Geometry.St_rect.New();   // (2021.06.03)
     Ref_obj r5 = C_Geometry.St_rect.New();   // (2021.06.03)
     Ref_obj r6 = C_Geometry.St_rect.New();   // (2021.06.03)


    // Because the cases leave through return as well as break, the try/finally is what makes the
    // early returns still release the locals.
    try
    {
    switch (X_Item)
    {
      // --------------- Image menu -------
    case "COPY":  // (2008.04.08)
      AL4_object.Object_assign_hard(ref o_Image, C_Image.NoneObj_C_Image.hard_link.Obj);              // (2009.03.02)
      // The current image's link is taken by a hard assignment and then released once with
      // Ref_dec_hard, the same pairing used wherever COPY, SAVAS, SAVAUTO, EXPLOREDIR and DELETE
      // read M_Current_image.
      AL4_object.Object_assign_hard(ref o_Image, ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Current_image().Obj);
      o_Image.Ref_dec_hard();         // (2009.03.02)

      ((C_Image)o_Image.Obj).Do.M_Load_bitmap();               // (2011.11.03)
      // The copy needs F_Bitmap, which M_Load_bitmap fills. If it stays none, the command ends
      // quietly, whereas a failed clipboard write below is reported to the user.
      if (AL4_system.Is_none(((C_Image)o_Image.Obj).F_Bitmap)) { return; }

      if (!C_Bmp.M_To_clipboard (((C_Image)o_Image.Obj).F_Bitmap))
        ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_message("Copy operation failed");
      break;

    case "PASTE": // (2011.11.01)
      // A clipboard without a bitmap yields the none object. That is reported as a failed paste
      // before anything on the collage or the viewer is changed.
      AL4_object.Object_assign_hard(ref o_Bitmap, C_Bmp.M_From_clipboard().Obj);         // (2020.06.08)
      o_Bitmap.Ref_dec_hard();          // (2020.06.08)
      if (AL4_system.Is_none(o_Bitmap))   // (2020.06.08)
        { ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_message("Paste operation failed"); return; }

      // The pasted bitmap becomes a new in-memory C_Image held in F_IFC, not an entry of the
      // viewer's list. Its path is the marker "<clipboard>", and its size is set from the bitmap's
      // F_Width and F_Height after CONSTRUCT.
      AL4_object.Object_assign_hard(ref ((C_Additional_collage)THIS.hard_link.Obj.write).F_IFC, C_Image.New().Obj);
      (((C_Additional_collage)THIS.hard_link.Obj).F_IFC.Obj.write as C_Image).F_File_path = "<clipboard>";
      // After the image is built, the viewer is pointed at it alone. Its current file gets the
      // same "<clipboard>" marker, F_Show_1 is set, it repaints and shows the caption, its current
      // dir is emptied and F_All_images is cleared.
      AL4_object.Object_assign_hard(ref (((C_Additional_collage)THIS.hard_link.Obj).F_IFC.Obj.write as C_Image).F_Bitmap, o_Bitmap.Obj);    // (2020.06.08)      
      (((C_Additional_collage)THIS.hard_link.Obj).F_IFC.Obj as C_Thread).Do.CONSTRUCT();
      (((C_Additional_collage)THIS.hard_link.Obj).F_IFC.Obj as C_Image).Do.M_Set_size(
         (o_Bitmap.Obj as C_Bitmap).F_Width, (o_Bitmap.Obj as C_Bitmap).F_Height);     // (2020.06.08)

      (((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write as C_Collage_viewer).F_Current_file = "<clipboard>";
      (((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write as C_Collage_viewer).F_Show_1 = true;
      ((C_Paintbox)((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_PB.Obj).Do.M_Invalidate_all();
      ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_show_image_caption(((C_Additional_collage)THIS.hard_link.Obj).F_IFC);
      (((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write as C_Collage_viewer).F_Current_dir = "";
      ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Clear();       // (2009.01.04)
      break;

    // Ok starts true and becomes false when M_Select_file returns false or M_Save fails. The path
    // and viewer reset at the end run only while it stays true.
    case "SAVAS":    // (2007.01.04)
      Ok = true;
      AL4_object.Object_assign_hard(ref o_Image, ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Current_image().Obj);
      o_Image.Ref_dec_hard();          // (2009.03.02)

      ((C_Image)o_Image.Obj).Do.M_Load_bitmap();         // (2011.11.03)
      // Nothing is saved when there is no current image, when it is flagged F_Bad, or when loading
      // left neither a bitmap nor a GIF. Either one of those two is enough to go on.
      if (AL4_system.Is_none(o_Image) || ((C_Image)o_Image.Obj).F_Bad || 
         (AL4_system.Is_none(((C_Image)o_Image.Obj).F_Bitmap) && AL4_system.Is_none(((C_Image)o_Image.Obj).F_Gif)))
        { ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_message("Nothing to save"); return; }

      // The save dialog is built the first time it is needed and reused by later SAVAS and SAVAUTO
      // commands.
      if (AL4_system.Is_none(((C_Additional_collage)THIS.hard_link.Obj).F_Dialog)) THIS.Do.M_construct_dialog_save();

      // The name offered in the dialog, with its extension changed to an empty one, comes from
      // F_File_cutted when the current file holds a '<' marker such as PASTE's "<clipboard>".
      // Otherwise it comes from the current file if that file exists. If neither holds, the dialog
      // keeps the name it already had.
      if ("<".Length > 0 && ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_Current_file.IndexOf("<") >= 0)    // c--fix--(2007.12.02) ;-)
         ((C_Dialog_file)((C_Additional_collage)THIS.hard_link.Obj).F_Dialog.Obj.write).F_Filename = C_File_path.M_Change_ext( C_File_path.M_Extract_file_name(((C_Additional_collage)THIS.hard_link.Obj).F_File_cutted), "");
      else if (C_File_path.M_Exists(((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_Current_file))        // (2007.11.17)
         ((C_Dialog_file)((C_Additional_collage)THIS.hard_link.Obj).F_Dialog.Obj.write).F_Filename = C_File_path.M_Change_ext( 
            C_File_path.M_Extract_file_name(((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_Current_file), ""); // (2007.11.17)

      if (!((C_Dialog_file)((C_Additional_collage)THIS.hard_link.Obj).F_Dialog.Obj).Do.M_Select_file())  Ok = false;

      // M_Save receives the viewer link and the filename the dialog returned; a false result shows
      // a message and stops the reset below.
      if (Ok && !((C_Image)o_Image.Obj).Do.M_Save(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_, ((C_Dialog_file)((C_Additional_collage)THIS.hard_link.Obj).F_Dialog.Obj).F_Filename))
          { ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_message("Save operation failed"); Ok = false; }

      // This reset runs only when F_IFC holds an image, as after PASTE. F_IFC is released, and the
      // saved image takes the chosen filename as its path. The viewer then moves to that file's
      // folder with its list, top and bottom extents and next index all cleared.
      if (Ok && !AL4_system.Is_none(((C_Additional_collage)THIS.hard_link.Obj).F_IFC))
      {
         AL4_object.Object_assign_hard(ref ((C_Additional_collage)THIS.hard_link.Obj.write).F_IFC, C_Image.NoneObj_C_Image.hard_link.Obj);  // (2008.06.15)

         ((C_Image)o_Image.Obj.write).F_File_path = ((C_Dialog_file)((C_Additional_collage)THIS.hard_link.Obj).F_Dialog.Obj).F_Filename;
         ((C_Image)o_Image.Obj).Do.M_Provide_size(1, 1);         // (2012.01.05)

         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Current_file = ((C_Image)o_Image.Obj).F_File_path;  // (2012.01.05 - -.-
         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Current_dir = C_File_path.M_Extract_path(((C_Image)o_Image.Obj).F_File_path); // (2008.03.29)

         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Clear();       // (2009.01.04)
         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_top_y = 0;       // (2008.09.184)          
         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_bottom_y = 0;                   // (2008.09.05)
         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_next(0);

         // Last position is replaced by a fresh rectangle. The folder is then rescanned with
         // M_rescan_dir(true) while timer 1 is stopped, the timer is started again, and the
         // caption is shown for the saved image.
         AL4_object.Object_assign_hard(ref ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Last_position,
            C_Geometry.St_rect.New().Obj);                  // c--fix--(2008.05.012) - reset it to all!

         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Deactivate_timer_1();       // (2009.02.16)
         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_rescan_dir(true);           // (2013.12.30)
         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Activate_timer_1();         // (2009.02.16)

         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_show_image_caption(o_Image);  // (2011.02.26)
      }
      break;

    case "SAVAUTO":    // (2011.02.06)
      // Works as a toggle: when F_Auto_save is already on, choosing the item only switches it off
      // and saves nothing.
      if (((C_Additional_collage)THIS.hard_link.Obj).F_Auto_save)
       { ((C_Additional_collage)THIS.hard_link.Obj.write).F_Auto_save = false; return; }

      // Otherwise the steps match SAVAS: the same checks, the same dialog and name suggestion, and
      // the same save with the same failure message.
      Ok = true;
      AL4_object.Object_assign_hard(ref o_Image, ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Current_image().Obj);
      o_Image.Ref_dec_hard();          // (2009.03.02)

      ((C_Image)o_Image.Obj).Do.M_Load_bitmap();         // (2011.11.03)
      if (AL4_system.Is_none(o_Image) || ((C_Image)o_Image.Obj).F_Bad || 
         (AL4_system.Is_none(((C_Image)o_Image.Obj).F_Bitmap) && AL4_system.Is_none(((C_Image)o_Image.Obj).F_Gif)))
        { ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_message("Nothing to save"); return; }

      if (AL4_system.Is_none(((C_Additional_collage)THIS.hard_link.Obj).F_Dialog)) THIS.Do.M_construct_dialog_save();

      if ("<".Length > 0 && ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_Current_file.IndexOf("<") >= 0)   
         ((C_Dialog_file)((C_Additional_collage)THIS.hard_link.Obj).F_Dialog.Obj.write).F_Filename = C_File_path.M_Change_ext( C_File_path.M_Extract_file_name(((C_Additional_collage)THIS.hard_link.Obj).F_File_cutted), "");
      else if (C_File_path.M_Exists(((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_Current_file))     
         ((C_Dialog_file)((C_Additional_collage)THIS.hard_link.Obj).F_Dialog.Obj.write).F_Filename = C_File_path.M_Change_ext( 
            C_File_path.M_Extract_file_name(((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_Current_file), "");

      if (!((C_Dialog_file)((C_Additional_collage)THIS.hard_link.Obj).F_Dialog.Obj).Do.M_Select_file())  Ok = false;

      if (Ok && !((C_Image)o_Image.Obj).Do.M_Save(((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_, ((C_Dialog_file)((C_Additional_collage)THIS.hard_link.Obj).F_Dialog.Obj).F_Filename))
          { ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_message("Save operation failed"); Ok = false; }

      // Unlike SAVAS, this reset runs after any successful save, not only for an F_IFC image. It
      // ends by turning F_Auto_save on, starting timer 1 again and replacing the clipboard text
      // with an empty string.
      if (Ok) // (2011.02.06)
      {
         AL4_object.Object_assign_hard(ref ((C_Additional_collage)THIS.hard_link.Obj.write).F_IFC, C_Image.NoneObj_C_Image.hard_link.Obj);  // (2008.06.15)

         ((C_Image)o_Image.Obj.write).F_File_path = ((C_Dialog_file)((C_Additional_collage)THIS.hard_link.Obj).F_Dialog.Obj).F_Filename;
         ((C_Image)o_Image.Obj).Do.M_Provide_size(1, 1);         // (2012.01.05)

         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Current_file = ((C_Image)o_Image.Obj).F_File_path;  // (2012.01.05 - -.-
         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Current_dir = C_File_path.M_Extract_path(((C_Image)o_Image.Obj).F_File_path); // (2008.03.29)

         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Clear();       // (2009.01.04)
         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_top_y = 0;       // (2008.09.184)          
         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_bottom_y = 0;                   // (2008.09.05)
         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_next(0);

         AL4_object.Object_assign_hard(ref ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Last_position,
            C_Geometry.St_rect.New().Obj);                  // c--fix--(2008.05.012) - reset it to all!

         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Deactivate_timer_1();       // (2009.02.16)
         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_rescan_dir(true);           // (2013.12.30)
         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Activate_timer_1();         // (2009.02.16)

         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_show_image_caption(o_Image);  // (2011.02.26)

         ((C_Additional_collage)THIS.hard_link.Obj.write).F_Auto_save = true;                          // (2011.02.06)
         ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Activate_timer_1();         // (2011.02.06)

         C_Clipboard.M_Text_to_clipboard("");  // (2011.02.06)
      }
      break;

    case "CUT":   // the crop of Ctrl + left drag (M_Mouse_move), started at the right click of the menu; the next left click ends it
      ((C_Form.St_key_info)((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_Key.Obj.write).f_Ctrl = ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_lmb_down = true;
      // Ctrl and the left-button flag are set only for this single M_Mouse_move call and cleared
      // right after it, so later real mouse moves do not see them still set.
      THIS.Do.M_Mouse_move();
      ((C_Form.St_key_info)((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_Key.Obj.write).f_Ctrl = ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_lmb_down = false;
      break;

    case "EXPLOREDIR":
      AL4_object.Object_assign_hard(ref o_Image, ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Current_image().Obj);
      o_Image.Ref_dec_hard();          // (2009.03.02)

      // With no current image, the folder is the viewer's current dir and S keeps its initial
      // value. Otherwise the full path and its folder both come from the image, and M_Explore_dir
      // receives both.
      if (AL4_system.Is_none(o_Image))
         { s = ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_Current_dir; }      // (2009.03.04)
      else
         { S = ((C_Image)o_Image.Obj).F_File_path; s = C_File_path.M_Extract_path(((C_Image)o_Image.Obj).F_File_path); }
      THIS.Do.M_Explore_dir(s, S);         // (2008.09.30)
      break;

    case "MOVETO":
      // The move-to-folders window is created once and owned by a hard link in F_Move_dirs. It
      // refers back to the viewer and the screen only through weak links, which are set before
      // CONSTRUCT runs. Later MOVETO commands just show the existing window.
      if (AL4_system.Is_none(((C_Additional_collage)THIS.hard_link.Obj).F_Move_dirs)) 
      {
         AL4_object.Object_assign_hard(ref ((C_Additional_collage)THIS.hard_link.Obj.write).F_Move_dirs, C_Move_to_dirs.New().Obj);
         AL4_object.Object_assign_weak(ref (((C_Additional_collage)THIS.hard_link.Obj).F_Move_dirs.Obj.write as C_Move_to_dirs).F_Viewer_, ((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj);
         AL4_object.Object_assign_weak(ref (((C_Additional_collage)THIS.hard_link.Obj).F_Move_dirs.Obj.write as C_Move_to_dirs).F_Screen_,
            ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_Screen_.Obj);                           // (2008.10.03)
         ((C_Additional_collage)THIS.hard_link.Obj).F_Move_dirs.Obj.Do.CONSTRUCT();
      }
      ((C_Move_to_dirs)((C_Additional_collage)THIS.hard_link.Obj).F_Move_dirs.Obj).Do.M_Show(); 
      break;

    case "DELETE":    // (2007.11.18)
      AL4_object.Object_assign_hard(ref o_Image, ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Current_image().Obj);
      o_Image.Ref_dec_hard();          // (2009.03.02)

      // With no current image there is nothing to delete, and the command ends without a message.
      if (AL4_system.Is_none(o_Image)) return;

      // Success is judged only by whether the file still exists after M_Recycle_file. A file still
      // on disk is reported and leaves the image list untouched.
      C_File_path.M_Recycle_file((o_Image.Obj as C_Image).F_File_path);
      if (C_File_path.M_Exists((o_Image.Obj as C_Image).F_File_path))
         { ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_message("Delete file operation failed"); return; }

      // k is the deleted image's index. After the removal the following image moves into slot k,
      // so M_Set_next(k) and the F_Pos cloned into F_Last_position refer to that next image.
      // Example: deleting index 2 of 5 leaves 4 images, and the one that was at 3 is read at 2.
      k = ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.IndexOf(o_Image); // (2009.03.02)
      ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Delete((int)k);  // (2009.03.02)

      ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_next(k);
      AL4_object.Object_assign_hard(ref ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Last_position,
         ((((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj(
            (int)k).Obj as C_Image).F_Pos.Obj as AL4.Structure_any).Clone().Obj);
      ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_Last_position.Ref_dec_hard();      // (2009.03.02)

      ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_build_collage(); 
     
      // After M_build_collage, k is stepped back by one if it no longer lies inside the list. The
      // image now at k supplies the viewer's current file before the repaint.
      if (k >= ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count) k--;
      ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Current_file =
         (((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj(
            (int)k).Obj as C_Image).F_File_path;

      ((C_Paintbox)((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_PB.Obj).Do.M_Invalidate_all();
      break;

    case "EDIT":    // (2013.07.26)
      // The collage editor is created on first use in the same way as the move window, with weak
      // links to the screen and to the viewer as F_Main_. Every EDIT adds the current image to it
      // and shows it.
      if (AL4_system.Is_none(((C_Additional_collage)THIS.hard_link.Obj).F_Editor)) 
      {
         AL4_object.Object_assign_hard(ref ((C_Additional_collage)THIS.hard_link.Obj.write).F_Editor, C_Edit_collage_print.New().Obj);
         AL4_object.Object_assign_weak(ref (((C_Additional_collage)THIS.hard_link.Obj).F_Editor.Obj.write as C_Edit_collage_print).F_Screen_,
            ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_Screen_.Obj);
         AL4_object.Object_assign_weak(ref (((C_Additional_collage)THIS.hard_link.Obj).F_Editor.Obj.write as C_Edit_collage_print).F_Main_, ((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj);
         ((C_Additional_collage)THIS.hard_link.Obj).F_Editor.Obj.Do.CONSTRUCT();
      }

      ((C_Edit_collage_print)((C_Additional_collage)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Add_image(((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Current_image());
      ((C_Edit_collage_print)((C_Additional_collage)THIS.hard_link.Obj).F_Editor.Obj).Do.M_Show(); 
      break;

       // --------------- View menu -------

    case "VIEW_COLL":  // (2007.09.10)
       // F_mode is 0 for this collage layout; VIEW_THUM sets 1 and VIEW_TEXT sets 2. The command
       // does nothing when the collage layout is already active.
       if (((C_Additional_collage)THIS.hard_link.Obj).F_mode == 0) return;

       // k2 is (Count-1)+1, which is Count, so every image gets a fresh rectangle as its position.
       // This clears the thumbnail or text placement before M_build_collage lays the images out
       // again from next index 0.
       for (k = 0, k2 = (((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count-1) + 1; k < k2; k++)  // (2020.12.07)                       
          (((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj((int)k).Obj as C_Image).Do.M_Set_pos(C_Geometry.St_rect.New());
       
       ((C_Additional_collage)THIS.hard_link.Obj.write).F_mode = 0;                       
       ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_next(0);
       // Last position, bottom_y and top_y are reset to start the collage from the top, then the
       // collage is rebuilt and repainted.
       AL4_object.Object_assign_hard(ref ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Last_position,
          C_Geometry.St_rect.New().Obj);
       ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_bottom_y = 0;                   // (2008.09.05)
       ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_top_y = 0;                      // c--(2008.11.14)
       ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_build_collage();                   // c--(2008.11.14)
       ((C_Paintbox)((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_PB.Obj).Do.M_Invalidate_all();

       THIS.Do.M_save_mode();               // (2008.09.02)
       break;

    case "VIEW_THUM":
       // Does nothing when thumbnails are already shown; otherwise every entry is placed again
       // from the top in one column.
       if (((C_Additional_collage)THIS.hard_link.Obj).F_mode == 1) return;              
       ((C_Additional_collage)THIS.hard_link.Obj.write).F_mode = 1;                        // (2008.09.02)

       Y = 0;
       Y = 0;
       for (k = 0, k2 = ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count; k < k2; k++)
       {
          AL4_object.Object_assign_hard(ref o_I, ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj((int)k).Obj);

          // Ok marks a folder change. It is true for each entry after the first whose path
          // differs, by M_same_path, from the entry before it. At such a change M_resort_of_path
          // receives that folder and the index k.
          Ok = k > 0 && !((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_same_path((int)k-1, (int)k); // (2008.03.01)
          if (Ok) THIS.Do.M_resort_of_path(C_File_path.M_Extract_path(((C_Image)o_I.Obj).F_File_path), (int)k);       // (2008.03.28)

          // Entry k is read again after M_resort_of_path, which received the same index, so the
          // placement below uses whatever image now sits at k.
          AL4_object.Object_assign_hard(ref o_I, ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj((int)k).Obj);
          AL4_object.Object_assign_hard(ref r, C_Geometry.St_rect.New().Obj);
          // Each entry is placed at x 0 and the running Y, with the thumbnail size F_Thumb_w by
          // F_Thumb_h. The point is linked into f_Loc and then released once.
          AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r.Obj.write).f_Loc, C_Geometry.M_Pt(0, Y).Obj);       // (2021.01.01)
          ((C_Geometry.St_rect)r.Obj).f_Loc.Ref_dec_hard();
          ((C_Geometry.St_rect)r.Obj.write).f_Width = ((C_Additional_collage)THIS.hard_link.Obj).F_Thumb_w;
          ((C_Geometry.St_rect)r.Obj.write).f_Height = ((C_Additional_collage)THIS.hard_link.Obj).F_Thumb_h;
          ((C_Image)o_I.Obj).Do.M_Set_pos(r);

          if (Ok)                                                             // (2008.03.01)
          {
             // At a folder change, the entry is moved down by 30 points converted to pixels, which
             // leaves a gap before each new folder's group.
             AL4_object.Object_assign_hard(ref r2, C_Geometry.M_Offset_rect(
                ((C_Image)o_I.Obj).F_Pos, 0, C_Canvas.M_Points_to_pixels(30)).Obj);
             r2.Ref_dec_hard();                                        // (2021.01.01)
             ((C_Image)o_I.Obj).Do.M_Set_pos(r2);
          }

          // Y becomes this entry's bottom, and thumbnails get no extra spacing. For example, with
          // a thumbnail height of 100 and no folder change, entries start at 0, 100 and 200. After
          // the loop, bottom_y takes the final Y and next is set to Count.
          Y = C_Geometry.M_Bottom(((C_Image)o_I.Obj).F_Pos);
       }
       ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_bottom_y = Y;
       ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_next(((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count);
       ((C_Paintbox)((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_PB.Obj).Do.M_Invalidate_all();

       THIS.Do.M_save_mode();               // (2008.09.02)
       break;

    // Unlike the other two layout commands there is no check for the current mode, so choosing
    // this item again redoes the layout. Each entry becomes a row of width 0 and height 10 points
    // in pixels.
    case "VIEW_TEXT":
       ((C_Additional_collage)THIS.hard_link.Obj.write).F_mode = 2;                        // (2008.09.02)

       Y = 0;       
       for (k = 0, k2 = ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count; k < k2; k++)
       {
          AL4_object.Object_assign_hard(ref o_I, ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj((int)k).Obj);

          // The folder-change test, the resort call and the re-read of entry k work as in the
          // thumbnail loop.
          Ok = k > 0 && !((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_same_path((int)k-1, (int)k); // (2008.03.01)
          if (Ok) THIS.Do.M_resort_of_path(C_File_path.M_Extract_path(((C_Image)o_I.Obj).F_File_path), (int)k);       // (2008.03.28)

          AL4_object.Object_assign_hard(ref o_I, ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj((int)k).Obj);
          AL4_object.Object_assign_hard(ref r, C_Geometry.St_rect.New().Obj);
          AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r.Obj.write).f_Loc, C_Geometry.M_Pt(0, Y).Obj);       // (2021.01.01)
          ((C_Geometry.St_rect)r.Obj).f_Loc.Ref_dec_hard();
          ((C_Geometry.St_rect)r.Obj.write).f_Width = 0;                                            // (2008.08.1007)
          ((C_Geometry.St_rect)r.Obj.write).f_Height = C_Canvas.M_Points_to_pixels(10);       // (2008.08.10)          
          ((C_Image)o_I.Obj).Do.M_Set_pos(r);

          if (Ok) 
          {
             // At a folder change, the row is pushed down by 30 points in pixels, as in the
             // thumbnail layout.
             AL4_object.Object_assign_hard(ref r2, C_Geometry.M_Offset_rect(
                ((C_Image)o_I.Obj).F_Pos, 0, C_Canvas.M_Points_to_pixels(30)).Obj);          // (2008.03.28)
             r2.Ref_dec_hard();                                        // (2021.01.01)
             ((C_Image)o_I.Obj).Do.M_Set_pos(r2);
          }

          // Rows are separated by 3 extra points. If 10 points were 13 pixels and 3 points were 4,
          // rows would start at 0, 17 and 34, with 30 points more added before each new folder.
          Y = C_Geometry.M_Bottom(((C_Image)o_I.Obj).F_Pos) + C_Canvas.M_Points_to_pixels(3);  
       }
       ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_bottom_y = Y;
       ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_next(((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count);
       ((C_Paintbox)((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_PB.Obj).Do.M_Invalidate_all();

       THIS.Do.M_save_mode();               // (2008.09.02)
       break;

      // --------------- Sort menu -------
    case "SORT_BY_NAME":                // (2008.06.29)
    // All six sort items share one body. The inner switch records the sort key in F_sort_by: name
    // 1, size 2, create 3, modify 4, dim 0. SORT_DESCENDANT instead flips F_sort_descendant and
    // keeps the previous key.
    case "SORT_BY_SIZE":
    case "SORT_BY_CREATE":
    case "SORT_BY_MODIFY": 
    case "SORT_BY_DIM": 
    case "SORT_DESCENDANT":
       switch (X_Item)
       {
       case "SORT_BY_NAME":
          ((C_Additional_collage)THIS.hard_link.Obj.write).F_sort_by = 1;                              // (2008.09.02)
          break;
       case "SORT_BY_SIZE":
          ((C_Additional_collage)THIS.hard_link.Obj.write).F_sort_by = 2;                              // (2008.09.02)
          break;
       case "SORT_BY_CREATE":
          ((C_Additional_collage)THIS.hard_link.Obj.write).F_sort_by = 3;                              // (2008.09.02)
          break;
       case "SORT_BY_MODIFY":
          ((C_Additional_collage)THIS.hard_link.Obj.write).F_sort_by = 4;                              // (2008.09.02)
          break;
       case "SORT_BY_DIM":
          ((C_Additional_collage)THIS.hard_link.Obj.write).F_sort_by = 0;                              // (2008.09.02)
          break;
       case "SORT_DESCENDANT":                                             // (2008.06.29)
          ((C_Additional_collage)THIS.hard_link.Obj.write).F_sort_descendant = !((C_Additional_collage)THIS.hard_link.Obj).F_sort_descendant; // (2008.09.02) - rewrite
          break;
       }

       // M_Data_sort receives the full list length. The placement that follows is the VIEW_TEXT
       // row layout, with the same folder gaps and 3-point spacing, and it runs whatever F_mode
       // holds.
       THIS.Do.M_Data_sort(
          ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count);          // (2008.08.06)

       Y = 0;                                                            // (2008.08.30)
       for (k = 0, k2 = ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count; k < k2; k++)   // (2008.08.06)
       {
          AL4_object.Object_assign_hard(ref o_I, ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj((int)k).Obj);

          // Folder changes are found again after sorting, so the gaps follow the new order of the
          // entries.
          Ok = k > 0 && !((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_same_path((int)k-1, (int)k); // (2008.03.01)
          if (Ok) THIS.Do.M_resort_of_path(C_File_path.M_Extract_path(((C_Image)o_I.Obj).F_File_path), (int)k);       // (2008.03.28)

          AL4_object.Object_assign_hard(ref o_I, ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj((int)k).Obj);
          AL4_object.Object_assign_hard(ref r, C_Geometry.St_rect.New().Obj);
          AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)r.Obj.write).f_Loc, C_Geometry.M_Pt(0, Y).Obj);        // (2021.01.01)
          ((C_Geometry.St_rect)r.Obj).f_Loc.Ref_dec_hard();
          ((C_Geometry.St_rect)r.Obj.write).f_Width = 0;                                            // (2008.08.10)
          ((C_Geometry.St_rect)r.Obj.write).f_Height = C_Canvas.M_Points_to_pixels(10);       // (2008.08.10)
          ((C_Image)o_I.Obj).Do.M_Set_pos(r);

          if (Ok)                                                             // (2008.03.01)
          {
             AL4_object.Object_assign_hard(ref r2, C_Geometry.M_Offset_rect(
                ((C_Image)o_I.Obj).F_Pos, 0, C_Canvas.M_Points_to_pixels(30)).Obj);
             r2.Ref_dec_hard();                                        // (2021.01.01)
             ((C_Image)o_I.Obj).Do.M_Set_pos(r2);
          }

          Y = C_Geometry.M_Bottom(((C_Image)o_I.Obj).F_Pos) + C_Canvas.M_Points_to_pixels(3);  
       }
       ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_bottom_y = Y;
       ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_next(
          ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count);

       ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj.write).F_bottom_y = 0;              // (2008.09.184)
       ((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_next(0);
       ((C_Paintbox)((C_Collage_viewer)((C_Additional_collage)THIS.hard_link.Obj).F_Viewer_.Obj).F_PB.Obj).Do.M_Invalidate_all();

       // The stored settings, now including the sort key and direction, are written with
       // M_save_mode after the repaint request.
       THIS.Do.M_save_mode();															// (2008.09.02)           
       break;

    case "FULLSCREEN":                                  // (2008.06.14)
       // Passes the opposite of F_Full_screen, so each choice toggles full screen; there is no
       // M_save_mode call in this case.
       THIS.Do.M_go_full_screen(!((C_Additional_collage)THIS.hard_link.Obj).F_Full_screen);       // (2008.09.02)
       break;

       // --------------- General menu -------    --- (2009.01.22)
    case "SINGLE_ALWAYS":
       ((C_Additional_collage)THIS.hard_link.Obj.write).F_Single_always = !((C_Additional_collage)THIS.hard_link.Obj).F_Single_always;        // (2008.09.02)
       // Toggles F_Single_always and stores it at once with M_save_mode.
       THIS.Do.M_save_mode();                                          // (2008.09.02)
       break;
    }
    }
    finally
    {
      // Runs on every exit from the try, including the early returns. The three image links get a
      // final Ref_dec_hard, and all six rectangle structs are discarded, whether or not a case
      // used them.
      o_Image.Ref_dec_hard();	// (2021.06.03)
      o_Bitmap.Ref_dec_hard();	// (2021.06.03)
      o_I.Ref_dec_hard();	// (2021.06.03)
      r.Discard_struct();	// (2021.06.03)
      r2.Discard_struct();	// (2021.06.03)
      r3.Discard_struct();	// (2021.06.03)
      r4.Discard_struct();	// (2021.06.03)
      r5.Discard_struct();	// (2021.06.03)
      r6.Discard_struct();	// (2021.06.03)
    }
  }  /*c--------*/

}  /*c--------*/

}
