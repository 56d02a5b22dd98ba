/*
 * Defines a form class, derived from C_Form, that adds a paintbox, a directory dialog, a collage
 * viewer, a timer, a replace dialog, a list of St_dir slots, an image list, a current slot number
 * and two string lists. The nested St_dir record holds a path, a rectangle and a weak image list.
 * Indexed accessors expose all 78 fields by name, by descriptor and through typed get and set
 * calls. New builds a complete instance and New_nofields a bare one, which init_class uses for the
 * shared NONE and dummy objects. New reads other classes' NONE objects, so their init_class
 * methods must run first.
 */
namespace AL4_project
{
  using AL4;
  using static AL4_project.C_Move_to_dirs;
  
  
  
  #pragma warning disable CS0219, CS0414
  #pragma warning disable CS0659, CS0162
  
  
  /// <summary>
  /// Instances come from the static New functions below. The public constructor on its own only
  /// attaches the method object and leaves the links, write and every field unset.
  /// </summary>
  public class C_Move_to_dirs : C_Form
  {
    /// <summary>
    /// Returns a fixed type code for this class. It reads no instance state, so the NONE and dummy
    /// objects report the same value as a full instance.
    /// </summary>
    public override int RTTI_object_type ()
    {
      return 87;
    }
    
    
    
    public static int First_localize_item_C_Move_to_dirs = 110;
    /// <summary>
    /// Shared placeholder instance built by init_class_C_Move_to_dirs, with hard link count -1 and
    /// Is_NONE_object set. NONE_obj_instance returns its hard link. It stays null until that init
    /// runs.
    /// </summary>
    public static C_Move_to_dirs NoneObj_C_Move_to_dirs;
    /// <summary>
    /// Second bare instance created beside the NONE object. The NONE object's write field points
    /// here, so writes made through NoneObj_C_Move_to_dirs.Write reach this object instead of the
    /// NONE object.
    /// </summary>
    public static C_Move_to_dirs DummyObj_C_Move_to_dirs;
    
    /// <summary>
    /// These references start as the NONE hard links of C_Paintbox, C_Dialog_dir and
    /// C_Collage_viewer, set in Do_init_fields_not_simple. They are never null after New, but they
    /// stay null in a bare object from New_nofields.
    /// </summary>
    public Ref_obj F_LD;
    public Ref_obj F_Sel_d;
    public Ref_obj F_Viewer_;
    /// <summary>
    /// Array of St_dir hard links, built with St_dir's NONE hard link. F_Current_slot is a separate
    /// long: the int setter at index 71 stores any value without comparing it to F_Slot.Count.
    /// </summary>
    public DynAObjHard F_Slot;
    public long F_Current_slot;
    /// <summary>
    /// Image list built with C_Image's NONE hard link. RTTI_object_info_field returns its live
    /// Count for index 72 with What 4.
    /// </summary>
    public DynAObjHard F_All_im;
    /// <summary>
    /// Timer and replace-dialog references start as the NONE hard links of C_Timer and
    /// C_Dialog_replace.
    /// </summary>
    public Ref_obj F_Timer_3;
    public Ref_obj F_Dlg_repl;
    /// <summary>
    /// Two string arrays, empty after New. Info indexes 75 and 76 report their counts, but no
    /// indexed get or set call reaches their elements.
    /// </summary>
    public DynAStr F_jornal_from;
    public DynAStr F_jornal_to;
    
    /// <summary>
    /// Valid indexes for every accessor below are 0 to 77. Each switch falls back to a neutral
    /// value (empty string, 0 or false) for any other index, including negative ones.
    /// </summary>
    public override int RTTI_object_field_count ()
    {
      return 78;
    }
    
    
    /// <summary>
    /// Maps a field index to its name. Indexes 67–76 name the fields declared above, without their
    /// F_ prefix. Lower indexes name fields the form inherits, and 66 and 77 name the static DATA
    /// table. The section markers in the body are kept as they are.
    /// </summary>
    public override string RTTI_object_field_name (int index)
    {
      // #lsection item_6 In Zoomer6
      switch (index)
      {
        case 0: return "Alias";
        case 1: return "Child";
        case 2: return "Handle";
        case 3: return "Screen_";
        case 4: return "in_construct";
        case 5: return "local_window_handle";
        case 6: return "local_caption";
        case 7: return "No_frame";
        case 8: return "No_borders";
        case 9: return "Custom_colors";
        case 10: return "Custom_foreground";
        case 11: return "Custom_background";
        case 12: return "local_form_bounds";
        case 13: return "want_width";
        case 14: return "want_height";
        case 15: return "min_w";
        case 16: return "min_h";
        case 17: return "local_monitors";
        case 18: return "sender_";
        case 19: return "local_form_visible";
        case 20: return "reason_closing";
        case 21: return "Do_not_close";
        case 22: return "is_closed";
        case 23: return "Closed";
        case 24: return "current_modal_dialog_";
        case 25: return "menu_alias";
        case 26: return "tracking_menu_sel";
        case 27: return "columns";
        case 28: return "aliases";
        case 29: return "aligns";
        case 30: return "Current_column";
        case 31: return "Default_button";
        case 32: return "Cancel_button";
        case 33: return "r_vertical_wheel";
        case 34: return "Key";
        case 35: return "count_sel_change";
        case 36: return "any_change_handling";
        case 37: return "level_event";
        case 38: return "level_inc_on_event_kind";
        case 39: return "need_any_change";
        case 40: return "suspended_count";
        case 41: return "any_change_while_suspended";
        case 42: return "adjust_horizontal_controls";
        case 43: return "grayable";
        case 44: return "can_hide";
        case 45: return "Can_stop_long_operation";
        case 46: return "In_long_operation";
        case 47: return "how_to_handle";
        case 48: return "Current_event";
        case 49: return "Alias_current_event";
        case 50: return "stack_senders";
        case 51: return "stack_kinds";
        case 52: return "queue_events";
        case 53: return "handling_events";
        case 54: return "loaded_bounds";
        case 55: return "local_form_state";
        case 56: return "in_process_count";
        case 57: return "parent_form_";
        case 58: return "Ready";
        case 59: return "Answer";
        case 60: return "total_adj";
        case 61: return "last_c";
        case 62: return "anchoring";
        case 63: return "Ask_size";
        case 64: return "Ask_app_name";
        case 65: return "Ask_caption";
        case 66: return "DATA";
        case 67: return "LD";
        case 68: return "Sel_d";
        case 69: return "Viewer_";
        case 70: return "Slot";
        case 71: return "Current_slot";
        case 72: return "All_im";
        case 73: return "Timer_3";
        case 74: return "Dlg_repl";
        case 75: return "jornal_from";
        case 76: return "jornal_to";
        case 77: return "DATA";
      }
      
      // Reached for any index without a case, so an unknown index yields an empty name rather than
      // an exception.
      return "";
      // #lendsection 
    }
    
    
    /// <summary>
    /// Describes field index under aspect What. What 1 is 1 for the array fields, and only for
    /// those does What 4 return the array's live Count; scalar fields give 0 for What 4. What 2 is
    /// 1 only for the two DATA entries. An unknown index, or a What outside 0–4, breaks out of the
    /// switch and reaches the final return of 0.
    /// </summary>
    public override int RTTI_object_info_field (int index, int What)
    {
      // #lsection item_7 In Zoomer6
      switch (index)
      {
        // What 0 is shared by fields of the same sort. Each index the bool setter writes reports
        // 117, each index the real setter writes reports 4, and each index the string setter
        // writes reports 5.
        case 0:
          switch (What)
          {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 1:
          switch (What)
          {
            case 0: return 32;
            case 1: return 1;
            case 2: return 0;
            case 3: return 1;
            // Reads F_Child.Count at call time. The array must exist, which New ensures and
            // New_nofields does not; the same holds for every other What 4 branch that reads a
            // Count.
            case 4: return F_Child.Count;
          }
          break;
          
        case 2:
          switch (What)
          {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 3:
          switch (What)
          {
            case 0: return 25;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 4:
          switch (What)
          {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 5:
          switch (What)
          {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 6:
          switch (What)
          {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 7:
          switch (What)
          {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 8:
          switch (What)
          {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 9:
          switch (What)
          {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 10:
          switch (What)
          {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 11:
          switch (What)
          {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 12:
          switch (What)
          {
            case 0: return 165;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 13:
          switch (What)
          {
            case 0: return 4;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 14:
          switch (What)
          {
            case 0: return 4;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 15:
          switch (What)
          {
            case 0: return 4;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 16:
          switch (What)
          {
            case 0: return 4;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 17:
          switch (What)
          {
            case 0: return 165;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            // Monitor list: the count follows the live array, so two calls can differ if the list
            // changes in between.
            case 4: return F_local_monitors.Count;
          }
          break;
          
        case 18:
          switch (What)
          {
            case 0: return 32;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 19:
          switch (What)
          {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 20:
          switch (What)
          {
            // Index 20 is written through a byte cast, as are 38, 48 and 55. Its What 0 code
            // differs from that of the plain integer fields such as index 2.
            case 0: return 133;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 21:
          switch (What)
          {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 22:
          switch (What)
          {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 23:
          switch (What)
          {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 24:
          switch (What)
          {
            case 0: return 27;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 25:
          switch (What)
          {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 26:
          switch (What)
          {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 27:
          switch (What)
          {
            case 0: return 3;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            // columns, aliases and aligns are parallel-looking arrays, but each reports its own
            // Count. Nothing here makes their lengths equal.
            case 4: return F_columns.Count;
          }
          break;
          
        case 28:
          switch (What)
          {
            case 0: return 5;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            case 4: return F_aliases.Count;
          }
          break;
          
        case 29:
          switch (What)
          {
            case 0: return 117;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            case 4: return F_aligns.Count;
          }
          break;
          
        case 30:
          switch (What)
          {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 31:
          switch (What)
          {
            case 0: return 34;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 32:
          switch (What)
          {
            case 0: return 34;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 33:
          switch (What)
          {
            case 0: return 4;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 34:
          switch (What)
          {
            case 0: return 142;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 35:
          switch (What)
          {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 36:
          switch (What)
          {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 37:
          switch (What)
          {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 38:
          switch (What)
          {
            case 0: return 139;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 39:
          switch (What)
          {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 40:
          switch (What)
          {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 41:
          switch (What)
          {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 42:
          switch (What)
          {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 43:
          switch (What)
          {
            case 0: return 32;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            case 4: return F_grayable.Count;
          }
          break;
          
        case 44:
          switch (What)
          {
            case 0: return 32;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            case 4: return F_can_hide.Count;
          }
          break;
          
        case 45:
          switch (What)
          {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 46:
          switch (What)
          {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 47:
          switch (What)
          {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 48:
          switch (What)
          {
            case 0: return 139;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 49:
          switch (What)
          {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 50:
          switch (What)
          {
            case 0: return 32;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            case 4: return F_stack_senders.Count;
          }
          break;
          
        case 51:
          switch (What)
          {
            case 0: return 139;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            case 4: return F_stack_kinds.Count;
          }
          break;
          
        case 52:
          switch (What)
          {
            case 0: return 143;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            case 4: return F_queue_events.Count;
          }
          break;
          
        case 53:
          switch (What)
          {
            case 0: return 143;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            case 4: return F_handling_events.Count;
          }
          break;
          
        case 54:
          switch (What)
          {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 55:
          switch (What)
          {
            case 0: return 140;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 56:
          switch (What)
          {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 57:
          switch (What)
          {
            case 0: return 27;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 58:
          switch (What)
          {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 59:
          switch (What)
          {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 60:
          switch (What)
          {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 61:
          switch (What)
          {
            case 0: return 32;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 62:
          switch (What)
          {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 0;
            case 4: return 0;
          }
          break;
          
        case 63:
          switch (What)
          {
            case 0: return 164;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 64:
          switch (What)
          {
            case 0: return 117;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 65:
          switch (What)
          {
            case 0: return 5;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 66:
          switch (What)
          {
            case 0: return 5;
            case 1: return 1;
            case 2: return 1;
            case 3: return 1;
            // DATA is static, so both DATA entries report the same count for every instance,
            // including the NONE object.
            case 4: return DATA.Count;
          }
          break;
          
        case 67:
          switch (What)
          {
            case 0: return 42;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 68:
          switch (What)
          {
            case 0: return 49;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 69:
          switch (What)
          {
            case 0: return 6;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 70:
          switch (What)
          {
            case 0: return 188;
            case 1: return 1;
            case 2: return 0;
            case 3: return 1;
            // F_Slot's live count. With What 1 and What 3 both 1, this is one of the array fields
            // this class adds.
            case 4: return F_Slot.Count;
          }
          break;
          
        case 71:
          switch (What)
          {
            case 0: return 3;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 72:
          switch (What)
          {
            case 0: return 8;
            case 1: return 1;
            case 2: return 0;
            case 3: return 1;
            case 4: return F_All_im.Count;
          }
          break;
          
        case 73:
          switch (What)
          {
            case 0: return 50;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 74:
          switch (What)
          {
            case 0: return 108;
            case 1: return 0;
            case 2: return 0;
            case 3: return 1;
            case 4: return 0;
          }
          break;
          
        case 75:
          switch (What)
          {
            case 0: return 5;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            case 4: return F_jornal_from.Count;
          }
          break;
          
        case 76:
          switch (What)
          {
            case 0: return 5;
            case 1: return 1;
            case 2: return 0;
            case 3: return 0;
            case 4: return F_jornal_to.Count;
          }
          break;
          
        case 77:
          switch (What)
          {
            case 0: return 5;
            case 1: return 1;
            case 2: return 1;
            case 3: return 1;
            case 4: return DATA.Count;
          }
          break;
          
      }
      
      return 0;
      // #lendsection 
    }
    
    
    /// <summary>
    /// Returns a string field's value by index. It answers only the eight indexes the string setter
    /// also writes (0, 6, 25, 30, 47, 49, 59, 65), so a set followed by a get on them returns the
    /// stored value. Every other index, including DATA and the string arrays, returns an empty
    /// string. Index_in_array is ignored.
    /// </summary>
    public override string RTTI_object_get_string (int index, int Index_in_array)
    {
      // #lsection item_8 In Zoomer6
      switch (index)
      {
        case 0: return F_Alias;
        case 1: return "";
        case 2: return "";
        case 3: return "";
        case 4: return "";
        case 5: return "";
        case 6: return F_local_caption;
        case 7: return "";
        case 8: return "";
        case 9: return "";
        case 10: return "";
        case 11: return "";
        case 12: return "";
        case 13: return "";
        case 14: return "";
        case 15: return "";
        case 16: return "";
        case 17: return "";
        case 18: return "";
        case 19: return "";
        case 20: return "";
        case 21: return "";
        case 22: return "";
        case 23: return "";
        case 24: return "";
        case 25: return F_menu_alias;
        case 26: return "";
        case 27: return "";
        case 28: return "";
        case 29: return "";
        case 30: return F_Current_column;
        case 31: return "";
        case 32: return "";
        case 33: return "";
        case 34: return "";
        case 35: return "";
        case 36: return "";
        case 37: return "";
        case 38: return "";
        case 39: return "";
        case 40: return "";
        case 41: return "";
        case 42: return "";
        case 43: return "";
        case 44: return "";
        case 45: return "";
        case 46: return "";
        case 47: return F_how_to_handle;
        case 48: return "";
        case 49: return F_Alias_current_event;
        case 50: return "";
        case 51: return "";
        case 52: return "";
        case 53: return "";
        case 54: return "";
        case 55: return "";
        case 56: return "";
        case 57: return "";
        case 58: return "";
        case 59: return F_Answer;
        case 60: return "";
        case 61: return "";
        case 62: return "";
        case 63: return "";
        case 64: return "";
        case 65: return F_Ask_caption;
        case 66: return "";
        case 67: return "";
        case 68: return "";
        case 69: return "";
        case 70: return "";
        case 71: return "";
        case 72: return "";
        case 73: return "";
        case 74: return "";
        case 75: return "";
        case 76: return "";
        case 77: return "";
      }
      
      // Fallback for indexes outside 0–77.
      return "";
      // #lendsection 
    }
    
    
    /// <summary>
    /// Writes a bool field by index and returns true only when a field was assigned; false means
    /// the object is unchanged. Index_in_array is ignored, so the bool array at index 29 cannot be
    /// written element by element here.
    /// </summary>
    public override bool RTTI_object_set_bool (int index, bool Value, int Index_in_array)
    {
      // #lsection item_9 In Zoomer6
      switch (index)
      {
        case 0: return false;
        case 1: return false;
        case 2: return false;
        case 3: return false;
        // Only the field itself is assigned; nothing else on the form is touched. Related flags
        // such as is_closed (22) and Closed (23) can therefore be set independently of each other.
        case 4: F_in_construct = Value; return true;
        case 5: return false;
        case 6: return false;
        case 7: F_No_frame = Value; return true;
        case 8: F_No_borders = Value; return true;
        case 9: F_Custom_colors = Value; return true;
        case 10: return false;
        case 11: return false;
        case 12: return false;
        case 13: return false;
        case 14: return false;
        case 15: return false;
        case 16: return false;
        case 17: return false;
        case 18: return false;
        case 19: F_local_form_visible = Value; return true;
        case 20: return false;
        case 21: F_Do_not_close = Value; return true;
        case 22: F_is_closed = Value; return true;
        case 23: F_Closed = Value; return true;
        case 24: return false;
        case 25: return false;
        case 26: F_tracking_menu_sel = Value; return true;
        case 27: return false;
        case 28: return false;
        case 29: return false;
        case 30: return false;
        case 31: return false;
        case 32: return false;
        case 33: return false;
        case 34: return false;
        case 35: return false;
        case 36: F_any_change_handling = Value; return true;
        case 37: return false;
        case 38: return false;
        case 39: F_need_any_change = Value; return true;
        case 40: return false;
        case 41: F_any_change_while_suspended = Value; return true;
        case 42: F_adjust_horizontal_controls = Value; return true;
        case 43: return false;
        case 44: return false;
        case 45: F_Can_stop_long_operation = Value; return true;
        case 46: return false;
        case 47: return false;
        case 48: return false;
        case 49: return false;
        case 50: return false;
        case 51: return false;
        case 52: return false;
        case 53: return false;
        case 54: F_loaded_bounds = Value; return true;
        case 55: return false;
        case 56: return false;
        case 57: return false;
        case 58: F_Ready = Value; return true;
        case 59: return false;
        case 60: return false;
        case 61: return false;
        case 62: return false;
        case 63: return false;
        case 64: F_Ask_app_name = Value; return true;
        case 65: return false;
        case 66: return false;
        case 67: return false;
        case 68: return false;
        case 69: return false;
        case 70: return false;
        case 71: return false;
        case 72: return false;
        case 73: return false;
        case 74: return false;
        case 75: return false;
        case 76: return false;
        case 77: return false;
      }
      
      // Fallback for indexes outside 0–77.
      return false;
      // #lendsection 
    }
    
    
    /// <summary>
    /// Writes an integer field by index. Value is a long, so one path serves both long fields and
    /// the byte fields narrowed below. Returns true when stored and false for indexes without an
    /// integer field. Index_in_array is ignored.
    /// </summary>
    public override bool RTTI_object_set_int (int index, long Value, int Index_in_array)
    {
      // #lsection item_10 In Zoomer6
      switch (index)
      {
        case 0: return false;
        case 1: return false;
        // Handle and local_window_handle (index 5) are stored exactly as given. No check here ties
        // them to a window.
        case 2: F_Handle = Value; return true;
        case 3: return false;
        case 4: return false;
        case 5: F_local_window_handle = Value; return true;
        case 6: return false;
        case 7: return false;
        case 8: return false;
        case 9: return false;
        case 10: F_Custom_foreground = Value; return true;
        case 11: F_Custom_background = Value; return true;
        case 12: return false;
        case 13: return false;
        case 14: return false;
        case 15: return false;
        case 16: return false;
        case 17: return false;
        case 18: return false;
        case 19: return false;
        // Byte fields keep only the low eight bits. In the default unchecked context, a Value of
        // 300 is stored as 44 and -1 as 255, and the call still returns true.
        case 20: F_reason_closing = (byte)(Value); return true;
        case 21: return false;
        case 22: return false;
        case 23: return false;
        case 24: return false;
        case 25: return false;
        case 26: return false;
        case 27: return false;
        case 28: return false;
        case 29: return false;
        case 30: return false;
        case 31: return false;
        case 32: return false;
        case 33: return false;
        case 34: return false;
        case 35: F_count_sel_change = Value; return true;
        case 36: return false;
        case 37: F_level_event = Value; return true;
        case 38: F_level_inc_on_event_kind = (byte)(Value); return true;
        case 39: return false;
        // Counters such as suspended_count (40) and in_process_count (56) are assigned directly,
        // so any value, negative included, is accepted.
        case 40: F_suspended_count = Value; return true;
        case 41: return false;
        case 42: return false;
        case 43: return false;
        case 44: return false;
        case 45: return false;
        case 46: F_In_long_operation = Value; return true;
        case 47: return false;
        // Same byte narrowing as index 20, also applied to 38 and 55.
        case 48: F_Current_event = (byte)(Value); return true;
        case 49: return false;
        case 50: return false;
        case 51: return false;
        case 52: return false;
        case 53: return false;
        case 54: return false;
        case 55: F_local_form_state = (byte)(Value); return true;
        case 56: F_in_process_count = Value; return true;
        case 57: return false;
        case 58: return false;
        case 59: return false;
        case 60: F_total_adj = Value; return true;
        case 61: return false;
        case 62: F_anchoring = Value; return true;
        case 63: return false;
        case 64: return false;
        case 65: return false;
        case 66: return false;
        case 67: return false;
        case 68: return false;
        case 69: return false;
        case 70: return false;
        // Current_slot is the only field declared by this class that any typed setter can write.
        // It is stored as given, so -1 or a number past F_Slot.Count is accepted.
        case 71: F_Current_slot = Value; return true;
        case 72: return false;
        case 73: return false;
        case 74: return false;
        case 75: return false;
        case 76: return false;
        case 77: return false;
      }
      
      return false;
      // #lendsection 
    }
    
    
    /// <summary>
    /// Writes a double field. Only want_width, want_height, min_w, min_h (13–16) and
    /// r_vertical_wheel (33) accept a value; every other index returns false.
    /// </summary>
    public override bool RTTI_object_set_real (int index, double Value, int Index_in_array)
    {
      // #lsection item_11 In Zoomer6
      switch (index)
      {
        case 0: return false;
        case 1: return false;
        case 2: return false;
        case 3: return false;
        case 4: return false;
        case 5: return false;
        case 6: return false;
        case 7: return false;
        case 8: return false;
        case 9: return false;
        case 10: return false;
        case 11: return false;
        case 12: return false;
        case 13: F_want_width = Value; return true;
        case 14: F_want_height = Value; return true;
        case 15: F_min_w = Value; return true;
        case 16: F_min_h = Value; return true;
        case 17: return false;
        case 18: return false;
        case 19: return false;
        case 20: return false;
        case 21: return false;
        case 22: return false;
        case 23: return false;
        case 24: return false;
        case 25: return false;
        case 26: return false;
        case 27: return false;
        case 28: return false;
        case 29: return false;
        case 30: return false;
        case 31: return false;
        case 32: return false;
        case 33: F_r_vertical_wheel = Value; return true;
        case 34: return false;
        case 35: return false;
        case 36: return false;
        case 37: return false;
        case 38: return false;
        case 39: return false;
        case 40: return false;
        case 41: return false;
        case 42: return false;
        case 43: return false;
        case 44: return false;
        case 45: return false;
        case 46: return false;
        case 47: return false;
        case 48: return false;
        case 49: return false;
        case 50: return false;
        case 51: return false;
        case 52: return false;
        case 53: return false;
        case 54: return false;
        case 55: return false;
        case 56: return false;
        case 57: return false;
        case 58: return false;
        case 59: return false;
        case 60: return false;
        case 61: return false;
        case 62: return false;
        case 63: return false;
        case 64: return false;
        case 65: return false;
        case 66: return false;
        case 67: return false;
        case 68: return false;
        case 69: return false;
        case 70: return false;
        case 71: return false;
        case 72: return false;
        case 73: return false;
        case 74: return false;
        case 75: return false;
        case 76: return false;
        case 77: return false;
      }
      
      return false;
      // #lendsection 
    }
    
    
    /// <summary>
    /// Writes a string field. The accepted indexes match those RTTI_object_get_string reads. A null
    /// Value is stored as is, since no case checks it.
    /// </summary>
    public override bool RTTI_object_set_string (int index, string Value, int Index_in_array)
    {
      // #lsection item_12 In Zoomer6
      switch (index)
      {
        case 0: F_Alias = Value; return true;
        case 1: return false;
        case 2: return false;
        case 3: return false;
        case 4: return false;
        case 5: return false;
        case 6: F_local_caption = Value; return true;
        case 7: return false;
        case 8: return false;
        case 9: return false;
        case 10: return false;
        case 11: return false;
        case 12: return false;
        case 13: return false;
        case 14: return false;
        case 15: return false;
        case 16: return false;
        case 17: return false;
        case 18: return false;
        case 19: return false;
        case 20: return false;
        case 21: return false;
        case 22: return false;
        case 23: return false;
        case 24: return false;
        case 25: F_menu_alias = Value; return true;
        case 26: return false;
        case 27: return false;
        case 28: return false;
        case 29: return false;
        case 30: F_Current_column = Value; return true;
        case 31: return false;
        case 32: return false;
        case 33: return false;
        case 34: return false;
        case 35: return false;
        case 36: return false;
        case 37: return false;
        case 38: return false;
        case 39: return false;
        case 40: return false;
        case 41: return false;
        case 42: return false;
        case 43: return false;
        case 44: return false;
        case 45: return false;
        case 46: return false;
        case 47: F_how_to_handle = Value; return true;
        case 48: return false;
        case 49: F_Alias_current_event = Value; return true;
        case 50: return false;
        case 51: return false;
        case 52: return false;
        case 53: return false;
        case 54: return false;
        case 55: return false;
        case 56: return false;
        case 57: return false;
        case 58: return false;
        case 59: F_Answer = Value; return true;
        case 60: return false;
        case 61: return false;
        case 62: return false;
        case 63: return false;
        case 64: return false;
        case 65: F_Ask_caption = Value; return true;
        case 66: return false;
        case 67: return false;
        case 68: return false;
        case 69: return false;
        case 70: return false;
        case 71: return false;
        case 72: return false;
        case 73: return false;
        case 74: return false;
        case 75: return false;
        case 76: return false;
        case 77: return false;
      }
      
      // Fallback for indexes outside 0–77.
      return false;
      // #lendsection 
    }
    
    
    /// <summary>
    /// Single-element static table shared by all instances. Info indexes 66 and 77 report its
    /// Count, while the string getter returns empty for both instead of its element.
    /// </summary>
    public static FixAStr DATA = new FixAStr(new string[]{
      ""
    });
    
    
    // Write a reference to C_Move_to_dirs
    public new C_Move_to_dirs Write
    {
      // Casts the inherited write field on every read. The cast throws InvalidCastException if
      // write was set to an object of an unrelated class.
      get {return (C_Move_to_dirs)write;}
      set {write = value;}
    }
    
    
    // Constructor function for references
    public static Ref_obj New ()
    {
      // The constructor has already created DO here, so the Do property used below is not null.
      C_Move_to_dirs Result =new C_Move_to_dirs();
      // The hard link is made with 0 as its second argument; New_nofields uses 2. The weak link
      // uses 1 in both. New returns this hard link, not the object.
      Result.hard_link = new Ref_obj(Result,0);
      Result.weak_link = new Ref_obj(Result,1);
      // Points write at the object itself. Only the NONE object is later redirected to the dummy.
      Result.Write = Result;
      // Must follow creation of weak_link, since the method object receives weak_link.Obj.
      Result.Do.This_obj = Result.weak_link.Obj;
      
      // Scalars first, then reference fields. The second step dereferences other classes' NONE
      // objects and St_dir.NoneObj_St_dir, which are null until their init_class methods have run.
      Do_init_fields_simple (Result);
      Do_init_fields_not_simple (Result);
      
      return Result.hard_link;
    }
    
    
    // Do all fields not implied by referenced objects
    public static void Do_init_fields_simple (C_Move_to_dirs Result)
    {
      // Resets every scalar field, inherited and own, to its starting value. It allocates nothing
      // and leaves all reference and array fields as they are.
      Result.F_Alias = "";
      Result.F_Handle = 0;
      Result.F_in_construct = false;
      Result.F_local_window_handle = 0;
      Result.F_local_caption = "";
      Result.F_No_frame = false;
      Result.F_No_borders = false;
      Result.F_Custom_colors = false;
      Result.F_Custom_foreground = 0;
      Result.F_Custom_background = 0;
      Result.F_want_width = 0;
      Result.F_want_height = 0;
      Result.F_min_w = 0;
      Result.F_min_h = 0;
      Result.F_local_form_visible = false;
      Result.F_reason_closing = 0;
      Result.F_Do_not_close = false;
      Result.F_is_closed = false;
      Result.F_Closed = false;
      Result.F_menu_alias = "";
      Result.F_tracking_menu_sel = false;
      Result.F_Current_column = "";
      Result.F_r_vertical_wheel = 0;
      Result.F_count_sel_change = 0;
      Result.F_any_change_handling = false;
      Result.F_level_event = 0;
      Result.F_level_inc_on_event_kind = 0;
      Result.F_need_any_change = false;
      Result.F_suspended_count = 0;
      Result.F_any_change_while_suspended = false;
      Result.F_adjust_horizontal_controls = false;
      // One of only two booleans that start true; Ask_app_name at 1528 is the other.
      Result.F_Can_stop_long_operation = true;
      Result.F_In_long_operation = 0;
      // Starts as a fixed string constant. This file does not read its characters, and index 47 of
      // the string setter can replace it.
      Result.F_how_to_handle = "kiiqiqqqqqssssskkkqkkiiiqqk";
      Result.F_Current_event = 0;
      Result.F_Alias_current_event = "";
      Result.F_loaded_bounds = false;
      Result.F_local_form_state = 0;
      Result.F_in_process_count = 0;
      Result.F_Ready = false;
      Result.F_Answer = "";
      Result.F_total_adj = 0;
      Result.F_anchoring = 0;
      Result.F_Ask_app_name = true;
      Result.F_Ask_caption = "";
      // Slot numbering starts at 0 while F_Slot is still empty, so the slot it names exists only
      // after something adds to the array.
      Result.F_Current_slot = 0;
    }
    
    
    // Do fields implied by referenced objects
    public static void Do_init_fields_not_simple (C_Move_to_dirs Result)
    {
      // Every reference field receives either a fresh array or its class's NONE hard link, so none
      // of them is null once New returns.
      Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
      // Rectangle, point and key-info fields each get a new instance from their class's New, not a
      // shared NONE object. Changing one form's bounds therefore leaves other forms untouched.
      Result.F_local_form_bounds = C_Geometry.St_rect.New();
      Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
      Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
      Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
      Result.F_columns = new DynAInt ();
      Result.F_aliases = new DynAStr ();
      Result.F_aligns = new DynABool ();
      Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
      Result.F_Key = C_Form.St_key_info.New();
      Result.F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_stack_senders = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
      Result.F_stack_kinds = new DynAByte ();
      Result.F_queue_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
      Result.F_handling_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
      Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
      Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
      Result.F_Ask_size = C_Geometry.St_point.New();
      Result.F_LD = C_Paintbox.NoneObj_C_Paintbox.hard_link;
      Result.F_Sel_d = C_Dialog_dir.NoneObj_C_Dialog_dir.hard_link;
      Result.F_Viewer_ = C_Collage_viewer.NoneObj_C_Collage_viewer.hard_link;
      // The slot array takes St_dir's NONE hard link, which is why init_class_St_dir must run
      // before the first New of this class.
      Result.F_Slot = new DynAObjHard(C_Move_to_dirs.St_dir.NoneObj_St_dir.hard_link);
      Result.F_All_im = new DynAObjHard(C_Image.NoneObj_C_Image.hard_link);
      Result.F_Timer_3 = C_Timer.NoneObj_C_Timer.hard_link;
      Result.F_Dlg_repl = C_Dialog_replace.NoneObj_C_Dialog_replace.hard_link;
      Result.F_jornal_from = new DynAStr ();
      Result.F_jornal_to = new DynAStr ();
    }
    
    
    // Constructor function for references without fields, only enough to assign methods.
    public static Ref_obj New_nofields ()
    {
      // Links and write are set as in New, but no field initialiser runs. Reference and array
      // fields stay null, and scalars keep C# defaults: F_how_to_handle is null and
      // F_Can_stop_long_operation is false. init_class_C_Move_to_dirs builds the NONE and dummy
      // objects this way.
      C_Move_to_dirs Result =new C_Move_to_dirs();
      Result.hard_link = new Ref_obj(Result,2);
      Result.weak_link = new Ref_obj(Result,1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
    }
    
    
    public static Ref_obj New_owned (Ref_obj owner)
    {
      // Builds the full instance first and only then registers the owner, so every field is set
      // when Owned_by runs. The caller still receives the hard link.
      Ref_obj r = New();
      r.Obj.Owned_by(owner);
      return r;
    }
    
    
    // Initialize class C_Move_to_dirs
    public new static void init_class_C_Move_to_dirs ()
    {
      // The NONE object is created bare, then given count -1, a value neither constructor assigns,
      // and marked with Is_NONE_object. The dummy is then created and set as its write target.
      NoneObj_C_Move_to_dirs = (C_Move_to_dirs) New_nofields().Obj;
      NoneObj_C_Move_to_dirs.hard_link.Count = -1;
      NoneObj_C_Move_to_dirs.Is_NONE_object = true;
      DummyObj_C_Move_to_dirs = (C_Move_to_dirs)New_nofields().Obj;
      NoneObj_C_Move_to_dirs.write = DummyObj_C_Move_to_dirs;
      
      // Replaces the Methods_C_Move_to_dirs object the constructor attached with a
      // Noneclass_C_Move_to_dirs one. Each of the two objects gets its own, bound to itself.
      NoneObj_C_Move_to_dirs.DO = new Noneclass_C_Move_to_dirs(NoneObj_C_Move_to_dirs);
      DummyObj_C_Move_to_dirs.DO = new Noneclass_C_Move_to_dirs(DummyObj_C_Move_to_dirs);
    }
    
    
    public override AL4_object NONE_base_obj ()
    {
      // Returns the parent class's NONE object, not this class's. NONE_obj_instance below gives
      // this class's own.
      return C_Form.NoneObj_C_Form;
    }
    
    
    public override Ref_obj NONE_obj_instance ()
    {
      // NoneObj_C_Move_to_dirs is null before init_class_C_Move_to_dirs runs, so calling this
      // earlier throws a NullReferenceException.
      return NoneObj_C_Move_to_dirs.hard_link;
    }
    
    
    
    // Do/call methods. The c# language will select the proper method.
    public Methods_C_Move_to_dirs Do
    {
      // Casts the inherited DO field on each read. New depends on the constructor having set DO
      // before it uses Do.This_obj.
      get {return (Methods_C_Move_to_dirs) DO;}
    }
    
    
    public C_Move_to_dirs
    ()
    {
      // The constructor's only work; links, write and fields are left to New or New_nofields.
      DO = new Methods_C_Move_to_dirs(this);
    }
    
    
    // Class state structure St_dir
    public class St_dir : Structure_any
    {
      // state variables
      public string f_Path;
      /// <summary>
      /// The rectangle is set only by Do_init_fields_not_simple. The parameterless constructor and
      /// New_nofields leave it null.
      /// </summary>
      public Ref_obj f_Area;
      /// <summary>
      /// Clone duplicates this list through Clone_array, while f_Area goes through
      /// Structure_any.Clone.
      /// </summary>
      public DynAObjWeak f_Im_;
      
      /// <summary>
      /// Shared NONE record and its dummy write target, both null until init_class_St_dir runs.
      /// </summary>
      public static St_dir NoneObj_St_dir;
      public static St_dir DummyObj_St_dir;
      
      // state initializer
      public St_dir ()
      {
        // Sets the path and image list but not f_Area. A record made only with new St_dir()
        // therefore cannot go through Clone, which dereferences f_Area.
        f_Path = "";
        f_Im_ = new DynAObjWeak(C_Image.NoneObj_C_Image.hard_link);
      }
      
      // copy function - returns a dynamic clone as a hard link
      public override Ref_obj Clone ()
      {
        // The copy gets count 1 on both links and write pointing to itself. The path string is
        // shared, which is harmless because strings are immutable. Returns the new hard link.
        St_dir o = new St_dir();
        o.hard_link = new Ref_obj(o,1);
        o.weak_link = new Ref_obj(o,1);
        o.Write = o;
        
        o.f_Path = f_Path;
        // Requires f_Area to be non-null and to hold a Structure_any; otherwise the cast or the
        // call throws.
        o.f_Area = ((Structure_any)f_Area.Obj).Clone();
        o.f_Im_ = (DynAObjWeak)f_Im_.Clone_array();
        
        return o.hard_link;
      }
      
      // Write a reference to St_dir
      public new St_dir Write
      {
        // Same cast pattern as the form's Write property.
        get {return (St_dir)write;}
        set {write = value;}
      }
      
      public static Ref_obj New_nofields ()
      {
        // Unlike the form's bare constructor, the hard link here uses 1, the same value New uses.
        // The record differs from one built by New only in that f_Area stays null.
        St_dir Result =new St_dir();
        Result.hard_link = new Ref_obj(Result,1);
        Result.weak_link = new Ref_obj(Result,1);
        Result.Write = Result;
        return Result.hard_link;
      }
      
      
      // Constructor function for references
      public static Ref_obj New ()
      {
        // The constructor assigns f_Path and f_Im_, and the two init calls then assign them again.
        // After New, f_Path and f_Im_ have been set twice and f_Area once.
        St_dir Result =new St_dir();
        Result.hard_link = new Ref_obj(Result,1);
        Result.weak_link = new Ref_obj(Result,1);
        Result.Write = Result;
        
        Do_init_fields_simple (Result);
        Do_init_fields_not_simple (Result);
        
        return Result.hard_link;
      }
      
      
      // Do all fields not implied by referenced objects
      public static void Do_init_fields_simple (St_dir Result)
      {
        Result.f_Path = "";
      }
      
      
      // Do fields implied by referenced objects
      public static void Do_init_fields_not_simple (St_dir Result)
      {
        // Each record gets its own rectangle, which is what makes Clone safe to call on records
        // built by New.
        Result.f_Area = C_Geometry.St_rect.New();
        Result.f_Im_ = new DynAObjWeak(C_Image.NoneObj_C_Image.hard_link);
      }
      
      
      public static Ref_obj New_owned (Ref_obj owner)
      {
        // Same order as the form's New_owned: full construction first, then registration with the
        // owner.
        Ref_obj r = New();
        r.Obj.Owned_by(owner);
        return r;
      }
      
      
      // Initialize class St_dir
      public static void init_class_St_dir ()
      {
        // Same NONE and dummy set-up as the form class, but without assigning DO.
        NoneObj_St_dir = (St_dir) New_nofields().Obj;
        NoneObj_St_dir.hard_link.Count = -1;
        NoneObj_St_dir.Is_NONE_object = true;
        DummyObj_St_dir = (St_dir)New_nofields().Obj;
        NoneObj_St_dir.write = DummyObj_St_dir;
      }
      
      
      public override AL4_object NONE_base_obj ()
      {
        // Returns null, unlike the form class, which returns C_Form's NONE object.
        return null;
      }
      
      
      public override Ref_obj NONE_obj_instance ()
      {
        // Returns the shared NONE record's hard link. It throws a NullReferenceException if called
        // before init_class_St_dir.
        return NoneObj_St_dir.hard_link;
      }
    }
  }
}
