  /*
   * Tears down a collage viewer form by replacing each object field with its type's NoneObj value,
   * emptying its collections and resetting its struct fields, then hands off to the base form's
   * DESTRUCT.
   */
  using AL4;
  using System.Windows.Forms;
  
namespace AL4_project
{
  public partial class Methods_C_Collage_viewer:Methods_C_Form
  {
    /// <summary>
    /// The release steps sit in the finally block, so they run even if the try block throws.
    /// </summary>
    public override void DESTRUCT()
    {
      try
      {
        
      }
      finally
      {
        // Each field is passed by ref, so Object_assign_hard can overwrite the field itself rather
        // than a copy of it.
        AL4.AL4_object.Object_assign_hard(ref THIS.F_Additional, C_Additional_collage.NoneObj_C_Additional_collage);
        AL4.AL4_object.Object_assign_hard(ref THIS.F_PB, C_Paintbox.NoneObj_C_Paintbox);
        AL4.AL4_object.Object_assign_hard(ref THIS.F_Timer_1, C_Timer.NoneObj_C_Timer);
        AL4.AL4_object.Object_assign_hard(ref THIS.F_Timer_2, C_Timer.NoneObj_C_Timer);
        AL4.AL4_object.Object_assign_hard(ref THIS.F_Timer_gif, C_Timer.NoneObj_C_Timer);
        AL4.AL4_object.Object_assign_hard(ref THIS.F_Dialog_open, C_Dialog_file.NoneObj_C_Dialog_file);
        AL4.AL4_object.Object_assign_hard(ref THIS.F_cur_image, C_Image.NoneObj_C_Image);
        // Collections are emptied with Clear rather than reassigned, so the field keeps its own
        // collection instance.
        THIS.F_All_images.Clear();
        // Struct fields are reset through Discard_struct instead of a NoneObj assignment.
        THIS.F_last_time_call_rescan_dir.Discard_struct();
        THIS.F_time_scrolled.Discard_struct();
        AL4.AL4_object.Object_assign_hard(ref THIS.F_wait, C_Rescan_dir.NoneObj_C_Rescan_dir);
        AL4.AL4_object.Object_assign_hard(ref THIS.F_scanner, C_Rescan_dir.NoneObj_C_Rescan_dir);
        THIS.F_all_dir.Clear();
        THIS.F_dir_q.Clear();
        AL4.AL4_object.Object_assign_hard(ref THIS.F_last_handled, C_Image.NoneObj_C_Image);
        AL4.AL4_object.Object_assign_hard(ref THIS.F_Image, C_Image.NoneObj_C_Image);
        THIS.F_image_dest.Discard_struct();
        THIS.F_Last_position.Discard_struct();
        THIS.F_Loading.Clear();
        THIS.F_buttons.Clear();
        THIS.F_prev_mouse_move_pos.Discard_struct();
        THIS.F_prev_pos_time.Discard_struct();
        THIS.F_move_pos.Discard_struct();
        THIS.F_down_pos.Discard_struct();
        THIS.F_time_mouse_up.Discard_struct();
        THIS.F_last_time_space.Discard_struct();
        // Called last, so the base teardown runs only after every field of this class has been
        // released.
        base.DESTRUCT();
      }
    }
  }
}
