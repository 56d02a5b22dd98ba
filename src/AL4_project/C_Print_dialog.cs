//------------------------------------------------------------------------------
namespace AL4_project {
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AL4;
using Dialog_write = AL4.AL4_object; // the type of `write`, used in the casts of Write/init_class_C_Print_dialog
//------------------------------------------------------------------------------
// Class C_Print_dialog
public class C_Print_dialog : C_Dialog_common {
   public static int First_localize_item_C_Print_dialog;
   public static C_Print_dialog NoneObj_C_Print_dialog;
   public static C_Print_dialog DummyObj_C_Print_dialog;
   public static string[] Names_E_align_horiz;
   public static string[] Names_E_align_vert;
   public Ref_obj F_Label_1; // Field Label_1; inline object
   public Ref_obj F_Paper; // Field Paper; inline object
   public Ref_obj F_Preview; // Field Preview; inline object
   public Ref_obj F_Label_2; // Field Label_2; inline object
   public Ref_obj F_Rows; // Field Rows; inline object
   public Ref_obj F_Label_3; // Field Label_3; inline object
   public Ref_obj F_Columns_count; // Field Columns; inline object
   public Ref_obj F_Label_4; // Field Label_4; inline object
   public Ref_obj F_Fit; // Field Fit; inline object
   public Ref_obj F_Fit_box; // Field Fit_box; inline object
   public Ref_obj F_Label_5; // Field Label_5; inline object
   public Ref_obj F_Align_box; // Field Align_box; inline object
   public Ref_obj F_Label_6; // Field Label_6; inline object
   public Ref_obj F_Margin_left; // Field Margin_left; inline object
   public Ref_obj F_Label_7; // Field Label_7; inline object
   public Ref_obj F_Margin_right; // Field Margin_right; inline object
   public Ref_obj F_Label_8; // Field Label_8; inline object
   public Ref_obj F_Margin_top; // Field Margin_top; inline object
   public Ref_obj F_Label_9; // Field Label_9; inline object
   public Ref_obj F_Margin_bottom; // Field Margin_bottom; inline object
   public Ref_obj F_Label_10; // Field Label_10; inline object
   public Ref_obj F_Overlaps; // Field Overlaps; inline object
   public Ref_obj F_Cut_lines; // Field Cut_lines; inline object
   public Ref_obj F_Label_11; // Field Label_11; inline object
   public Ref_obj F_Layout; // Field Layout; inline object
   public Ref_obj F_Label_12; // Field Label_12; inline object
   public Ref_obj F_Copies; // Field Copies; inline object
   public Ref_obj F_Label_13; // Field Label_13; inline object
   public Ref_obj F_Printer; // Field Printer; inline object
   public Ref_obj F_Paintbox_2; // Field Paintbox_2; inline object
   public Ref_obj F_Paintbox_1; // Field Paintbox_1; inline object
   public Ref_obj F_B_Print; // Field B_Print; inline object
   public Ref_obj F_B_IncDec_rows; // Field B_IncDec_rows; inline object
   public Ref_obj F_B_IncDec_cols; // Field B_IncDec_cols; inline object
   public Ref_obj F_Paintbox_3; // Field Paintbox_3; inline object
   public Ref_obj F_B_Reset; // Field B_Reset; inline object
   public Ref_obj F_B_Close; // Field B_Close; inline object
   public Ref_obj F_Label_14; // Field Label_14; inline object
   public Ref_obj F_Drawing_mode; // Field Drawing_mode; inline object
   public Ref_obj F_As_images; // Field As_images; inline object
   public Ref_obj F_Paintbox_4; // Field Paintbox_4; inline object
   public Ref_obj F_Edit_; // Field Edit; inline object
   public byte F_Align_horiz; // Enum <E_align_horiz> Internal: align horiz.
   public byte F_Align_vert; // Enum <E_align_vert> Internal: align vert.
   public double F_Stored_Pixels_to_points; // Field Stored_Pixels_to_points
   public long F_debug_draw_on_page; // Field debug_draw_on_page
   public bool F_debug_draw; // Field debug_draw
   public bool F_debug_cross; // Field debug_cross
   public bool F_down_fit; // Boolean field down_fit
   public bool F_changing_value; // Boolean field changing_value
   public Ref_obj F_printer_object; // Hidden printer object
   public static FixAStr DATA; // Const char string: ""
// Virtual functions: 
public override int RTTI_object_type() {
  return 110;// type = C_Print_dialog
}
public override int RTTI_object_field_count() {
  return 126;// field_count = 126
}
public override string RTTI_object_field_name(int index) {
// Virtual table functions name
   switch (index) {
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
     case 67: return "Center";
     case 68: return "DATA";
     case 69: return "Hint";
     case 70: return "on_wh";
     case 71: return "reactivate";
     case 72: return "timer_reactivate";
     case 73: return "DATA";
     case 74: return "Label_1";
     case 75: return "Paper";
     case 76: return "Preview";
     case 77: return "Label_2";
     case 78: return "Rows";
     case 79: return "Label_3";
     case 80: return "Columns";
     case 81: return "Label_4";
     case 82: return "Fit";
     case 83: return "Fit_box";
     case 84: return "Label_5";
     case 85: return "Align_box";
     case 86: return "Label_6";
     case 87: return "Margin_left";
     case 88: return "Label_7";
     case 89: return "Margin_right";
     case 90: return "Label_8";
     case 91: return "Margin_top";
     case 92: return "Label_9";
     case 93: return "Margin_bottom";
     case 94: return "Label_10";
     case 95: return "Overlaps";
     case 96: return "Cut_lines";
     case 97: return "Label_11";
     case 98: return "Layout";
     case 99: return "Label_12";
     case 100: return "Copies";
     case 101: return "Label_13";
     case 102: return "Printer";
     case 103: return "Paintbox_2";
     case 104: return "Paintbox_1";
     case 105: return "B_Print";
     case 106: return "B_IncDec_rows";
     case 107: return "B_IncDec_cols";
     case 108: return "Paintbox_3";
     case 109: return "B_Reset";
     case 110: return "B_Close";
     case 111: return "Label_14";
     case 112: return "Drawing_mode";
     case 113: return "As_images";
     case 114: return "Paintbox_4";
     case 115: return "Edit_";
     case 116: return "Align_horiz";
     case 117: return "Align_vert";
     case 118: return "Stored_Pixels_to_points";
     case 119: return "debug_draw_on_page";
     case 120: return "debug_draw";
     case 121: return "debug_cross";
     case 122: return "down_fit";
     case 123: return "changing_value";
     case 124: return "printer";
     case 125: return "DATA";
  }
  return "";
}
public override int RTTI_object_info_field(int index, int What) {
  switch (index) {
    case 0: { // "Alias"
      switch (What) {
        case 0: { // view kind: 5 = "String"
          return 5;// "String"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 1: { // "Child"
      switch (What) {
        case 0: { // view kind: 32 = "Object"
          return 32;// "Object"
        }
        case 1: { // flags: 1 = read only
          return 1; // =1
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: F_Child size
          return F_Child.Count; // =(unknown)
        }
      } // switch
      break;
    }
    case 2: { // "Handle"
      switch (What) {
        case 0: { // view kind: 3 = "Integer"
          return 3;// "Integer"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 3: { // "Screen_"
      switch (What) {
        case 0: { // view kind: 25 = "Ref_Screen"
          return 25;// "Ref_Screen"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 4: { // "in_construct"
      switch (What) {
        case 0: { // view kind: 117 = "Boolean"
          return 117;// "Boolean"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 5: { // "local_window_handle"
      switch (What) {
        case 0: { // view kind: 3 = "Integer"
          return 3;// "Integer"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 6: { // "local_caption"
      switch (What) {
        case 0: { // view kind: 5 = "String"
          return 5;// "String"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 7: { // "No_frame"
      switch (What) {
        case 0: { // view kind: 117 = "Boolean"
          return 117;// "Boolean"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 8: { // "No_borders"
      switch (What) {
        case 0: { // view kind: 117 = "Boolean"
          return 117;// "Boolean"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 9: { // "Custom_colors"
      switch (What) {
        case 0: { // view kind: 117 = "Boolean"
          return 117;// "Boolean"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 10: { // "Custom_foreground"
      switch (What) {
        case 0: { // view kind: 3 = "Integer"
          return 3;// "Integer"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 11: { // "Custom_background"
      switch (What) {
        case 0: { // view kind: 3 = "Integer"
          return 3;// "Integer"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 12: { // "local_form_bounds"
      switch (What) {
        case 0: { // view kind: 165 = "St_rect"
          return 165;// "St_rect"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 13: { // "want_width"
      switch (What) {
        case 0: { // view kind: 4 = "Real"
          return 4;// "Real"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 14: { // "want_height"
      switch (What) {
        case 0: { // view kind: 4 = "Real"
          return 4;// "Real"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 15: { // "min_w"
      switch (What) {
        case 0: { // view kind: 4 = "Real"
          return 4;// "Real"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 16: { // "min_h"
      switch (What) {
        case 0: { // view kind: 4 = "Real"
          return 4;// "Real"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 17: { // "local_monitors"
      switch (What) {
        case 0: { // view kind: 165 = "St_rect"
          return 165;// "St_rect"
        }
        case 1: { // flags: 1 = read only
          return 1; // =1
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: F_local_monitors size
          return F_local_monitors.Count; // =(unknown)
        }
      } // switch
      break;
    }
    case 18: { // "sender_"
      switch (What) {
        case 0: { // view kind: 32 = "Object"
          return 32;// "Object"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 19: { // "local_form_visible"
      switch (What) {
        case 0: { // view kind: 117 = "Boolean"
          return 117;// "Boolean"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 20: { // "reason_closing"
      switch (What) {
        case 0: { // view kind: 133 = "forms_close_reason"
          return 133;// "forms_close_reason"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 21: { // "Do_not_close"
      switch (What) {
        case 0: { // view kind: 117 = "Boolean"
          return 117;// "Boolean"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 22: { // "is_closed"
      switch (What) {
        case 0: { // view kind: 117 = "Boolean"
          return 117;// "Boolean"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 23: { // "Closed"
      switch (What) {
        case 0: { // view kind: 117 = "Boolean"
          return 117;// "Boolean"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 24: { // "current_modal_dialog_"
      switch (What) {
        case 0: { // view kind: 27 = "Ref_Form"
          return 27;// "Ref_Form"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 25: { // "menu_alias"
      switch (What) {
        case 0: { // view kind: 5 = "String"
          return 5;// "String"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 26: { // "tracking_menu_sel"
      switch (What) {
        case 0: { // view kind: 117 = "Boolean"
          return 117;// "Boolean"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 27: { // "columns"
      switch (What) {
        case 0: { // view kind: 3 = "Integer"
          return 3;// "Integer"
        }
        case 1: { // flags: 1 = read only
          return 1; // =1
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: F_columns size
          return F_columns.Count; // =(unknown)
        }
      } // switch
      break;
    }
    case 28: { // "aliases"
      switch (What) {
        case 0: { // view kind: 5 = "String"
          return 5;// "String"
        }
        case 1: { // flags: 1 = read only
          return 1; // =1
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: F_aliases size
          return F_aliases.Count; // =(unknown)
        }
      } // switch
      break;
    }
    case 29: { // "aligns"
      switch (What) {
        case 0: { // view kind: 117 = "Boolean"
          return 117;// "Boolean"
        }
        case 1: { // flags: 1 = read only
          return 1; // =1
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: F_aligns size
          return F_aligns.Count; // =(unknown)
        }
      } // switch
      break;
    }
    case 30: { // "Current_column"
      switch (What) {
        case 0: { // view kind: 5 = "String"
          return 5;// "String"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 31: { // "Default_button"
      switch (What) {
        case 0: { // view kind: 34 = "Ref_Button"
          return 34;// "Ref_Button"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 32: { // "Cancel_button"
      switch (What) {
        case 0: { // view kind: 34 = "Ref_Button"
          return 34;// "Ref_Button"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 33: { // "r_vertical_wheel"
      switch (What) {
        case 0: { // view kind: 4 = "Real"
          return 4;// "Real"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 34: { // "Key"
      switch (What) {
        case 0: { // view kind: 142 = "St_key_info"
          return 142;// "St_key_info"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 35: { // "count_sel_change"
      switch (What) {
        case 0: { // view kind: 3 = "Integer"
          return 3;// "Integer"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 36: { // "any_change_handling"
      switch (What) {
        case 0: { // view kind: 117 = "Boolean"
          return 117;// "Boolean"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 37: { // "level_event"
      switch (What) {
        case 0: { // view kind: 3 = "Integer"
          return 3;// "Integer"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 38: { // "level_inc_on_event_kind"
      switch (What) {
        case 0: { // view kind: 139 = "event_kind"
          return 139;// "event_kind"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 39: { // "need_any_change"
      switch (What) {
        case 0: { // view kind: 117 = "Boolean"
          return 117;// "Boolean"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 40: { // "suspended_count"
      switch (What) {
        case 0: { // view kind: 3 = "Integer"
          return 3;// "Integer"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 41: { // "any_change_while_suspended"
      switch (What) {
        case 0: { // view kind: 117 = "Boolean"
          return 117;// "Boolean"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 42: { // "adjust_horizontal_controls"
      switch (What) {
        case 0: { // view kind: 117 = "Boolean"
          return 117;// "Boolean"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 43: { // "grayable"
      switch (What) {
        case 0: { // view kind: 32 = "Object"
          return 32;// "Object"
        }
        case 1: { // flags: 1 = read only
          return 1; // =1
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: F_grayable size
          return F_grayable.Count; // =(unknown)
        }
      } // switch
      break;
    }
    case 44: { // "can_hide"
      switch (What) {
        case 0: { // view kind: 32 = "Object"
          return 32;// "Object"
        }
        case 1: { // flags: 1 = read only
          return 1; // =1
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: F_can_hide size
          return F_can_hide.Count; // =(unknown)
        }
      } // switch
      break;
    }
    case 45: { // "Can_stop_long_operation"
      switch (What) {
        case 0: { // view kind: 117 = "Boolean"
          return 117;// "Boolean"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 46: { // "In_long_operation"
      switch (What) {
        case 0: { // view kind: 3 = "Integer"
          return 3;// "Integer"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 47: { // "how_to_handle"
      switch (What) {
        case 0: { // view kind: 5 = "String"
          return 5;// "String"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 48: { // "Current_event"
      switch (What) {
        case 0: { // view kind: 139 = "event_kind"
          return 139;// "event_kind"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 49: { // "Alias_current_event"
      switch (What) {
        case 0: { // view kind: 5 = "String"
          return 5;// "String"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 50: { // "stack_senders"
      switch (What) {
        case 0: { // view kind: 32 = "Object"
          return 32;// "Object"
        }
        case 1: { // flags: 1 = read only
          return 1; // =1
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: F_stack_senders size
          return F_stack_senders.Count; // =(unknown)
        }
      } // switch
      break;
    }
    case 51: { // "stack_kinds"
      switch (What) {
        case 0: { // view kind: 139 = "event_kind"
          return 139;// "event_kind"
        }
        case 1: { // flags: 1 = read only
          return 1; // =1
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: F_stack_kinds size
          return F_stack_kinds.Count; // =(unknown)
        }
      } // switch
      break;
    }
    case 52: { // "queue_events"
      switch (What) {
        case 0: { // view kind: 143 = "St_event_q"
          return 143;// "St_event_q"
        }
        case 1: { // flags: 1 = read only
          return 1; // =1
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: F_queue_events size
          return F_queue_events.Count; // =(unknown)
        }
      } // switch
      break;
    }
    case 53: { // "handling_events"
      switch (What) {
        case 0: { // view kind: 143 = "St_event_q"
          return 143;// "St_event_q"
        }
        case 1: { // flags: 1 = read only
          return 1; // =1
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: F_handling_events size
          return F_handling_events.Count; // =(unknown)
        }
      } // switch
      break;
    }
    case 54: { // "loaded_bounds"
      switch (What) {
        case 0: { // view kind: 117 = "Boolean"
          return 117;// "Boolean"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 55: { // "local_form_state"
      switch (What) {
        case 0: { // view kind: 140 = "Form_State"
          return 140;// "Form_State"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 56: { // "in_process_count"
      switch (What) {
        case 0: { // view kind: 3 = "Integer"
          return 3;// "Integer"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 57: { // "parent_form_"
      switch (What) {
        case 0: { // view kind: 27 = "Ref_Form"
          return 27;// "Ref_Form"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 58: { // "Ready"
      switch (What) {
        case 0: { // view kind: 117 = "Boolean"
          return 117;// "Boolean"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 59: { // "Answer"
      switch (What) {
        case 0: { // view kind: 5 = "String"
          return 5;// "String"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 60: { // "total_adj"
      switch (What) {
        case 0: { // view kind: 3 = "Integer"
          return 3;// "Integer"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 61: { // "last_c"
      switch (What) {
        case 0: { // view kind: 32 = "Object"
          return 32;// "Object"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 62: { // "anchoring"
      switch (What) {
        case 0: { // view kind: 3 = "Integer"
          return 3;// "Integer"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 63: { // "Ask_size"
      switch (What) {
        case 0: { // view kind: 164 = "St_point"
          return 164;// "St_point"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 64: { // "Ask_app_name"
      switch (What) {
        case 0: { // view kind: 117 = "Boolean"
          return 117;// "Boolean"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 65: { // "Ask_caption"
      switch (What) {
        case 0: { // view kind: 5 = "String"
          return 5;// "String"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 66: { // "DATA"
      switch (What) {
        case 0: { // view kind: 5 = "String"
          return 5;// "String"
        }
        case 1: { // flags: 1
          return 1; // =1
        }
        case 2: { // replicates: 1
          return 1; // =1
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: DATA.Count
          return DATA.Count; // =(unknown)
        }
      } // switch
      break;
    }
    case 67: { // "Center"
      switch (What) {
        case 0: { // view kind: 117 = "Boolean"
          return 117;// "Boolean"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 68: { // "DATA"
      switch (What) {
        case 0: { // view kind: 5 = "String"
          return 5;// "String"
        }
        case 1: { // flags: 1
          return 1; // =1
        }
        case 2: { // replicates: 1
          return 1; // =1
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: DATA.Count
          return DATA.Count; // =(unknown)
        }
      } // switch
      break;
    }
    case 69: { // "Hint"
      switch (What) {
        case 0: { // view kind: 5 = "String"
          return 5;// "String"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 70: { // "on_wh"
      switch (What) {
        case 0: { // view kind: 32 = "Object"
          return 32;// "Object"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 71: { // "reactivate"
      switch (What) {
        case 0: { // view kind: 32 = "Object"
          return 32;// "Object"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 72: { // "timer_reactivate"
      switch (What) {
        case 0: { // view kind: 50 = "Timer_Internal"
          return 50;// "Timer_Internal"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 73: { // "DATA"
      switch (What) {
        case 0: { // view kind: 5 = "String"
          return 5;// "String"
        }
        case 1: { // flags: 1
          return 1; // =1
        }
        case 2: { // replicates: 1
          return 1; // =1
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: DATA.Count
          return DATA.Count; // =(unknown)
        }
      } // switch
      break;
    }
    case 74: { // "Label_1"
      switch (What) {
        case 0: { // view kind: 33 = "Ref_Label"
          return 33;// "Ref_Label"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 75: { // "Paper"
      switch (What) {
        case 0: { // view kind: 39 = "Ref_Combo"
          return 39;// "Ref_Combo"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 76: { // "Preview"
      switch (What) {
        case 0: { // view kind: 42 = "Ref_Paintbox"
          return 42;// "Ref_Paintbox"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 77: { // "Label_2"
      switch (What) {
        case 0: { // view kind: 33 = "Ref_Label"
          return 33;// "Ref_Label"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 78: { // "Rows"
      switch (What) {
        case 0: { // view kind: 36 = "Ref_Edit"
          return 36;// "Ref_Edit"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 79: { // "Label_3"
      switch (What) {
        case 0: { // view kind: 33 = "Ref_Label"
          return 33;// "Ref_Label"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 80: { // "Columns"
      switch (What) {
        case 0: { // view kind: 36 = "Ref_Edit"
          return 36;// "Ref_Edit"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 81: { // "Label_4"
      switch (What) {
        case 0: { // view kind: 33 = "Ref_Label"
          return 33;// "Ref_Label"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 82: { // "Fit"
      switch (What) {
        case 0: { // view kind: 36 = "Ref_Edit"
          return 36;// "Ref_Edit"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 83: { // "Fit_box"
      switch (What) {
        case 0: { // view kind: 42 = "Ref_Paintbox"
          return 42;// "Ref_Paintbox"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 84: { // "Label_5"
      switch (What) {
        case 0: { // view kind: 33 = "Ref_Label"
          return 33;// "Ref_Label"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 85: { // "Align_box"
      switch (What) {
        case 0: { // view kind: 42 = "Ref_Paintbox"
          return 42;// "Ref_Paintbox"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 86: { // "Label_6"
      switch (What) {
        case 0: { // view kind: 33 = "Ref_Label"
          return 33;// "Ref_Label"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 87: { // "Margin_left"
      switch (What) {
        case 0: { // view kind: 36 = "Ref_Edit"
          return 36;// "Ref_Edit"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 88: { // "Label_7"
      switch (What) {
        case 0: { // view kind: 33 = "Ref_Label"
          return 33;// "Ref_Label"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 89: { // "Margin_right"
      switch (What) {
        case 0: { // view kind: 36 = "Ref_Edit"
          return 36;// "Ref_Edit"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 90: { // "Label_8"
      switch (What) {
        case 0: { // view kind: 33 = "Ref_Label"
          return 33;// "Ref_Label"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 91: { // "Margin_top"
      switch (What) {
        case 0: { // view kind: 36 = "Ref_Edit"
          return 36;// "Ref_Edit"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 92: { // "Label_9"
      switch (What) {
        case 0: { // view kind: 33 = "Ref_Label"
          return 33;// "Ref_Label"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 93: { // "Margin_bottom"
      switch (What) {
        case 0: { // view kind: 36 = "Ref_Edit"
          return 36;// "Ref_Edit"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 94: { // "Label_10"
      switch (What) {
        case 0: { // view kind: 33 = "Ref_Label"
          return 33;// "Ref_Label"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 95: { // "Overlaps"
      switch (What) {
        case 0: { // view kind: 36 = "Ref_Edit"
          return 36;// "Ref_Edit"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 96: { // "Cut_lines"
      switch (What) {
        case 0: { // view kind: 35 = "Ref_Checkbox"
          return 35;// "Ref_Checkbox"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 97: { // "Label_11"
      switch (What) {
        case 0: { // view kind: 33 = "Ref_Label"
          return 33;// "Ref_Label"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 98: { // "Layout"
      switch (What) {
        case 0: { // view kind: 39 = "Ref_Combo"
          return 39;// "Ref_Combo"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 99: { // "Label_12"
      switch (What) {
        case 0: { // view kind: 33 = "Ref_Label"
          return 33;// "Ref_Label"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 100: { // "Copies"
      switch (What) {
        case 0: { // view kind: 36 = "Ref_Edit"
          return 36;// "Ref_Edit"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 101: { // "Label_13"
      switch (What) {
        case 0: { // view kind: 33 = "Ref_Label"
          return 33;// "Ref_Label"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 102: { // "Printer"
      switch (What) {
        case 0: { // view kind: 39 = "Ref_Combo"
          return 39;// "Ref_Combo"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 103: { // "Paintbox_2"
      switch (What) {
        case 0: { // view kind: 42 = "Ref_Paintbox"
          return 42;// "Ref_Paintbox"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 104: { // "Paintbox_1"
      switch (What) {
        case 0: { // view kind: 42 = "Ref_Paintbox"
          return 42;// "Ref_Paintbox"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 105: { // "B_Print"
      switch (What) {
        case 0: { // view kind: 34 = "Ref_Button"
          return 34;// "Ref_Button"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 106: { // "B_IncDec_rows"
      switch (What) {
        case 0: { // view kind: 43 = "Ref_Paint_turtle"
          return 43;// "Ref_Paint_turtle"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 107: { // "B_IncDec_cols"
      switch (What) {
        case 0: { // view kind: 43 = "Ref_Paint_turtle"
          return 43;// "Ref_Paint_turtle"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 108: { // "Paintbox_3"
      switch (What) {
        case 0: { // view kind: 42 = "Ref_Paintbox"
          return 42;// "Ref_Paintbox"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 109: { // "B_Reset"
      switch (What) {
        case 0: { // view kind: 34 = "Ref_Button"
          return 34;// "Ref_Button"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 110: { // "B_Close"
      switch (What) {
        case 0: { // view kind: 34 = "Ref_Button"
          return 34;// "Ref_Button"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 111: { // "Label_14"
      switch (What) {
        case 0: { // view kind: 33 = "Ref_Label"
          return 33;// "Ref_Label"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 112: { // "Drawing_mode"
      switch (What) {
        case 0: { // view kind: 39 = "Ref_Combo"
          return 39;// "Ref_Combo"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 113: { // "As_images"
      switch (What) {
        case 0: { // view kind: 35 = "Ref_Checkbox"
          return 35;// "Ref_Checkbox"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 114: { // "Paintbox_4"
      switch (What) {
        case 0: { // view kind: 42 = "Ref_Paintbox"
          return 42;// "Ref_Paintbox"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 115: { // "Edit_"
      switch (What) {
        case 0: { // view kind: 87 = "Ref_Edit_collage_print"
          return 87;// "Ref_Edit_collage_print"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 116: { // "Align_horiz"
      switch (What) {
        case 0: { // view kind: 197 = "E_align_horiz" = byte enum
          return 197;// "E_align_horiz" = byte enum
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 117: { // "Align_vert"
      switch (What) {
        case 0: { // view kind: 198 = "E_align_vert" = byte enum
          return 198;// "E_align_vert" = byte enum
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 118: { // "Stored_Pixels_to_points"
      switch (What) {
        case 0: { // view kind: 4 = "Real"
          return 4;// "Real"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 119: { // "debug_draw_on_page"
      switch (What) {
        case 0: { // view kind: 3 = "Integer"
          return 3;// "Integer"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 120: { // "debug_draw"
      switch (What) {
        case 0: { // view kind: 117 = "Boolean"
          return 117;// "Boolean"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 121: { // "debug_cross"
      switch (What) {
        case 0: { // view kind: 117 = "Boolean"
          return 117;// "Boolean"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 122: { // "down_fit"
      switch (What) {
        case 0: { // view kind: 117 = "Boolean"
          return 117;// "Boolean"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 123: { // "changing_value"
      switch (What) {
        case 0: { // view kind: 117 = "Boolean"
          return 117;// "Boolean"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 124: { // "printer"
      switch (What) {
        case 0: { // view kind: 112 = "Ref_Printer"
          return 112;// "Ref_Printer"
        }
        case 1: { // flags:
          return 0; // =0
        }
        case 2: { // replicates: 0
          return 0; // =0
        }
        case 3: { // editable: 0
          return 0;
        }
        case 4: { // array_size: 0
          return 0; // =0
        }
      } // switch
      break;
    }
    case 125: { // "DATA"
      switch (What) {
        case 0: { // view kind: 5 = "String"
          return 5;// "String"
        }
        case 1: { // flags: 1
          return 1; // =1
        }
        case 2: { // replicates: 1
          return 1; // =1
        }
        case 3: { // editable: 1
          return 1;
        }
        case 4: { // array_size: DATA.Count
          return DATA.Count; // =(unknown)
        }
      } // switch
      break;
    }
  } // switch
  return 0;
}
public override string RTTI_object_get_string(int index, int Index_in_array) {
  switch (index) {
    case 0: { // "Alias"
	     return F_Alias;
      break;
    }
    case 1: { // "Child"
	     return "";
      break;
    }
    case 2: { // "Handle"
	     return "";
      break;
    }
    case 3: { // "Screen_"
	     return "";
      break;
    }
    case 4: { // "in_construct"
	     return "";
      break;
    }
    case 5: { // "local_window_handle"
	     return "";
      break;
    }
    case 6: { // "local_caption"
	     return F_local_caption;
      break;
    }
    case 7: { // "No_frame"
	     return "";
      break;
    }
    case 8: { // "No_borders"
	     return "";
      break;
    }
    case 9: { // "Custom_colors"
	     return "";
      break;
    }
    case 10: { // "Custom_foreground"
	     return "";
      break;
    }
    case 11: { // "Custom_background"
	     return "";
      break;
    }
    case 12: { // "local_form_bounds"
	     return "";
      break;
    }
    case 13: { // "want_width"
	     return "";
      break;
    }
    case 14: { // "want_height"
	     return "";
      break;
    }
    case 15: { // "min_w"
	     return "";
      break;
    }
    case 16: { // "min_h"
	     return "";
      break;
    }
    case 17: { // "local_monitors"
	     return "";
      break;
    }
    case 18: { // "sender_"
	     return "";
      break;
    }
    case 19: { // "local_form_visible"
	     return "";
      break;
    }
    case 20: { // "reason_closing"
	     return "";
      break;
    }
    case 21: { // "Do_not_close"
	     return "";
      break;
    }
    case 22: { // "is_closed"
	     return "";
      break;
    }
    case 23: { // "Closed"
	     return "";
      break;
    }
    case 24: { // "current_modal_dialog_"
	     return "";
      break;
    }
    case 25: { // "menu_alias"
	     return F_menu_alias;
      break;
    }
    case 26: { // "tracking_menu_sel"
	     return "";
      break;
    }
    case 27: { // "columns"
	     return "";
      break;
    }
    case 28: { // "aliases"
	     return "";
      break;
    }
    case 29: { // "aligns"
	     return "";
      break;
    }
    case 30: { // "Current_column"
	     return F_Current_column;
      break;
    }
    case 31: { // "Default_button"
	     return "";
      break;
    }
    case 32: { // "Cancel_button"
	     return "";
      break;
    }
    case 33: { // "r_vertical_wheel"
	     return "";
      break;
    }
    case 34: { // "Key"
	     return "";
      break;
    }
    case 35: { // "count_sel_change"
	     return "";
      break;
    }
    case 36: { // "any_change_handling"
	     return "";
      break;
    }
    case 37: { // "level_event"
	     return "";
      break;
    }
    case 38: { // "level_inc_on_event_kind"
	     return "";
      break;
    }
    case 39: { // "need_any_change"
	     return "";
      break;
    }
    case 40: { // "suspended_count"
	     return "";
      break;
    }
    case 41: { // "any_change_while_suspended"
	     return "";
      break;
    }
    case 42: { // "adjust_horizontal_controls"
	     return "";
      break;
    }
    case 43: { // "grayable"
	     return "";
      break;
    }
    case 44: { // "can_hide"
	     return "";
      break;
    }
    case 45: { // "Can_stop_long_operation"
	     return "";
      break;
    }
    case 46: { // "In_long_operation"
	     return "";
      break;
    }
    case 47: { // "how_to_handle"
	     return F_how_to_handle;
      break;
    }
    case 48: { // "Current_event"
	     return "";
      break;
    }
    case 49: { // "Alias_current_event"
	     return F_Alias_current_event;
      break;
    }
    case 50: { // "stack_senders"
	     return "";
      break;
    }
    case 51: { // "stack_kinds"
	     return "";
      break;
    }
    case 52: { // "queue_events"
	     return "";
      break;
    }
    case 53: { // "handling_events"
	     return "";
      break;
    }
    case 54: { // "loaded_bounds"
	     return "";
      break;
    }
    case 55: { // "local_form_state"
	     return "";
      break;
    }
    case 56: { // "in_process_count"
	     return "";
      break;
    }
    case 57: { // "parent_form_"
	     return "";
      break;
    }
    case 58: { // "Ready"
	     return "";
      break;
    }
    case 59: { // "Answer"
	     return F_Answer;
      break;
    }
    case 60: { // "total_adj"
	     return "";
      break;
    }
    case 61: { // "last_c"
	     return "";
      break;
    }
    case 62: { // "anchoring"
	     return "";
      break;
    }
    case 63: { // "Ask_size"
	     return "";
      break;
    }
    case 64: { // "Ask_app_name"
	     return "";
      break;
    }
    case 65: { // "Ask_caption"
	     return F_Ask_caption;
      break;
    }
    case 66: { // "DATA"
	     return "";
      break;
    }
    case 67: { // "Center"
	     return "";
      break;
    }
    case 68: { // "DATA"
	     return "";
      break;
    }
    case 69: { // "Hint"
	     return F_Hint;
      break;
    }
    case 70: { // "on_wh"
	     return "";
      break;
    }
    case 71: { // "reactivate"
	     return "";
      break;
    }
    case 72: { // "timer_reactivate"
	     return "";
      break;
    }
    case 73: { // "DATA"
	     return "";
      break;
    }
    case 74: { // "Label_1"
	     return "";
      break;
    }
    case 75: { // "Paper"
	     return "";
      break;
    }
    case 76: { // "Preview"
	     return "";
      break;
    }
    case 77: { // "Label_2"
	     return "";
      break;
    }
    case 78: { // "Rows"
	     return "";
      break;
    }
    case 79: { // "Label_3"
	     return "";
      break;
    }
    case 80: { // "Columns"
	     return "";
      break;
    }
    case 81: { // "Label_4"
	     return "";
      break;
    }
    case 82: { // "Fit"
	     return "";
      break;
    }
    case 83: { // "Fit_box"
	     return "";
      break;
    }
    case 84: { // "Label_5"
	     return "";
      break;
    }
    case 85: { // "Align_box"
	     return "";
      break;
    }
    case 86: { // "Label_6"
	     return "";
      break;
    }
    case 87: { // "Margin_left"
	     return "";
      break;
    }
    case 88: { // "Label_7"
	     return "";
      break;
    }
    case 89: { // "Margin_right"
	     return "";
      break;
    }
    case 90: { // "Label_8"
	     return "";
      break;
    }
    case 91: { // "Margin_top"
	     return "";
      break;
    }
    case 92: { // "Label_9"
	     return "";
      break;
    }
    case 93: { // "Margin_bottom"
	     return "";
      break;
    }
    case 94: { // "Label_10"
	     return "";
      break;
    }
    case 95: { // "Overlaps"
	     return "";
      break;
    }
    case 96: { // "Cut_lines"
	     return "";
      break;
    }
    case 97: { // "Label_11"
	     return "";
      break;
    }
    case 98: { // "Layout"
	     return "";
      break;
    }
    case 99: { // "Label_12"
	     return "";
      break;
    }
    case 100: { // "Copies"
	     return "";
      break;
    }
    case 101: { // "Label_13"
	     return "";
      break;
    }
    case 102: { // "Printer"
	     return "";
      break;
    }
    case 103: { // "Paintbox_2"
	     return "";
      break;
    }
    case 104: { // "Paintbox_1"
	     return "";
      break;
    }
    case 105: { // "B_Print"
	     return "";
      break;
    }
    case 106: { // "B_IncDec_rows"
	     return "";
      break;
    }
    case 107: { // "B_IncDec_cols"
	     return "";
      break;
    }
    case 108: { // "Paintbox_3"
	     return "";
      break;
    }
    case 109: { // "B_Reset"
	     return "";
      break;
    }
    case 110: { // "B_Close"
	     return "";
      break;
    }
    case 111: { // "Label_14"
	     return "";
      break;
    }
    case 112: { // "Drawing_mode"
	     return "";
      break;
    }
    case 113: { // "As_images"
	     return "";
      break;
    }
    case 114: { // "Paintbox_4"
	     return "";
      break;
    }
    case 115: { // "Edit_"
	     return "";
      break;
    }
    case 116: { // "Align_horiz"
	     return "";
      break;
    }
    case 117: { // "Align_vert"
	     return "";
      break;
    }
    case 118: { // "Stored_Pixels_to_points"
	     return "";
      break;
    }
    case 119: { // "debug_draw_on_page"
	     return "";
      break;
    }
    case 120: { // "debug_draw"
	     return "";
      break;
    }
    case 121: { // "debug_cross"
	     return "";
      break;
    }
    case 122: { // "down_fit"
	     return "";
      break;
    }
    case 123: { // "changing_value"
	     return "";
      break;
    }
    case 124: { // "printer"
	     return "";
      break;
    }
    case 125: { // "DATA"
	     return "";
      break;
  } // switch
  }return "";
}
public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
  switch (index) {
    case 0: { // "Alias"
	     return false;
      break;
    }
    case 1: { // "Child"
	     return false;
      break;
    }
    case 2: { // "Handle"
	     return false;
      break;
    }
    case 3: { // "Screen_"
	     return false;
      break;
    }
    case 4: { // "in_construct"
	     F_in_construct = Value;
      return true;
      break;
    }
    case 5: { // "local_window_handle"
	     return false;
      break;
    }
    case 6: { // "local_caption"
	     return false;
      break;
    }
    case 7: { // "No_frame"
	     F_No_frame = Value;
      return true;
      break;
    }
    case 8: { // "No_borders"
	     F_No_borders = Value;
      return true;
      break;
    }
    case 9: { // "Custom_colors"
	     F_Custom_colors = Value;
      return true;
      break;
    }
    case 10: { // "Custom_foreground"
	     return false;
      break;
    }
    case 11: { // "Custom_background"
	     return false;
      break;
    }
    case 12: { // "local_form_bounds"
	     return false;
      break;
    }
    case 13: { // "want_width"
	     return false;
      break;
    }
    case 14: { // "want_height"
	     return false;
      break;
    }
    case 15: { // "min_w"
	     return false;
      break;
    }
    case 16: { // "min_h"
	     return false;
      break;
    }
    case 17: { // "local_monitors"
	     return false;
      break;
    }
    case 18: { // "sender_"
	     return false;
      break;
    }
    case 19: { // "local_form_visible"
	     F_local_form_visible = Value;
      return true;
      break;
    }
    case 20: { // "reason_closing"
	     return false;
      break;
    }
    case 21: { // "Do_not_close"
	     F_Do_not_close = Value;
      return true;
      break;
    }
    case 22: { // "is_closed"
	     F_is_closed = Value;
      return true;
      break;
    }
    case 23: { // "Closed"
	     F_Closed = Value;
      return true;
      break;
    }
    case 24: { // "current_modal_dialog_"
	     return false;
      break;
    }
    case 25: { // "menu_alias"
	     return false;
      break;
    }
    case 26: { // "tracking_menu_sel"
	     F_tracking_menu_sel = Value;
      return true;
      break;
    }
    case 27: { // "columns"
	     return false;
      break;
    }
    case 28: { // "aliases"
	     return false;
      break;
    }
    case 29: { // "aligns"
	     return false;
      break;
    }
    case 30: { // "Current_column"
	     return false;
      break;
    }
    case 31: { // "Default_button"
	     return false;
      break;
    }
    case 32: { // "Cancel_button"
	     return false;
      break;
    }
    case 33: { // "r_vertical_wheel"
	     return false;
      break;
    }
    case 34: { // "Key"
	     return false;
      break;
    }
    case 35: { // "count_sel_change"
	     return false;
      break;
    }
    case 36: { // "any_change_handling"
	     F_any_change_handling = Value;
      return true;
      break;
    }
    case 37: { // "level_event"
	     return false;
      break;
    }
    case 38: { // "level_inc_on_event_kind"
	     return false;
      break;
    }
    case 39: { // "need_any_change"
	     F_need_any_change = Value;
      return true;
      break;
    }
    case 40: { // "suspended_count"
	     return false;
      break;
    }
    case 41: { // "any_change_while_suspended"
	     F_any_change_while_suspended = Value;
      return true;
      break;
    }
    case 42: { // "adjust_horizontal_controls"
	     F_adjust_horizontal_controls = Value;
      return true;
      break;
    }
    case 43: { // "grayable"
	     return false;
      break;
    }
    case 44: { // "can_hide"
	     return false;
      break;
    }
    case 45: { // "Can_stop_long_operation"
	     F_Can_stop_long_operation = Value;
      return true;
      break;
    }
    case 46: { // "In_long_operation"
	     return false;
      break;
    }
    case 47: { // "how_to_handle"
	     return false;
      break;
    }
    case 48: { // "Current_event"
	     return false;
      break;
    }
    case 49: { // "Alias_current_event"
	     return false;
      break;
    }
    case 50: { // "stack_senders"
	     return false;
      break;
    }
    case 51: { // "stack_kinds"
	     return false;
      break;
    }
    case 52: { // "queue_events"
	     return false;
      break;
    }
    case 53: { // "handling_events"
	     return false;
      break;
    }
    case 54: { // "loaded_bounds"
	     F_loaded_bounds = Value;
      return true;
      break;
    }
    case 55: { // "local_form_state"
	     return false;
      break;
    }
    case 56: { // "in_process_count"
	     return false;
      break;
    }
    case 57: { // "parent_form_"
	     return false;
      break;
    }
    case 58: { // "Ready"
	     F_Ready = Value;
      return true;
      break;
    }
    case 59: { // "Answer"
	     return false;
      break;
    }
    case 60: { // "total_adj"
	     return false;
      break;
    }
    case 61: { // "last_c"
	     return false;
      break;
    }
    case 62: { // "anchoring"
	     return false;
      break;
    }
    case 63: { // "Ask_size"
	     return false;
      break;
    }
    case 64: { // "Ask_app_name"
	     F_Ask_app_name = Value;
      return true;
      break;
    }
    case 65: { // "Ask_caption"
	     return false;
      break;
    }
    case 66: { // "DATA"
	     return false;
      break;
    }
    case 67: { // "Center"
	     F_Center = Value;
      return true;
      break;
    }
    case 68: { // "DATA"
	     return false;
      break;
    }
    case 69: { // "Hint"
	     return false;
      break;
    }
    case 70: { // "on_wh"
	     return false;
      break;
    }
    case 71: { // "reactivate"
	     return false;
      break;
    }
    case 72: { // "timer_reactivate"
	     return false;
      break;
    }
    case 73: { // "DATA"
	     return false;
      break;
    }
    case 74: { // "Label_1"
	     return false;
      break;
    }
    case 75: { // "Paper"
	     return false;
      break;
    }
    case 76: { // "Preview"
	     return false;
      break;
    }
    case 77: { // "Label_2"
	     return false;
      break;
    }
    case 78: { // "Rows"
	     return false;
      break;
    }
    case 79: { // "Label_3"
	     return false;
      break;
    }
    case 80: { // "Columns"
	     return false;
      break;
    }
    case 81: { // "Label_4"
	     return false;
      break;
    }
    case 82: { // "Fit"
	     return false;
      break;
    }
    case 83: { // "Fit_box"
	     return false;
      break;
    }
    case 84: { // "Label_5"
	     return false;
      break;
    }
    case 85: { // "Align_box"
	     return false;
      break;
    }
    case 86: { // "Label_6"
	     return false;
      break;
    }
    case 87: { // "Margin_left"
	     return false;
      break;
    }
    case 88: { // "Label_7"
	     return false;
      break;
    }
    case 89: { // "Margin_right"
	     return false;
      break;
    }
    case 90: { // "Label_8"
	     return false;
      break;
    }
    case 91: { // "Margin_top"
	     return false;
      break;
    }
    case 92: { // "Label_9"
	     return false;
      break;
    }
    case 93: { // "Margin_bottom"
	     return false;
      break;
    }
    case 94: { // "Label_10"
	     return false;
      break;
    }
    case 95: { // "Overlaps"
	     return false;
      break;
    }
    case 96: { // "Cut_lines"
	     return false;
      break;
    }
    case 97: { // "Label_11"
	     return false;
      break;
    }
    case 98: { // "Layout"
	     return false;
      break;
    }
    case 99: { // "Label_12"
	     return false;
      break;
    }
    case 100: { // "Copies"
	     return false;
      break;
    }
    case 101: { // "Label_13"
	     return false;
      break;
    }
    case 102: { // "Printer"
	     return false;
      break;
    }
    case 103: { // "Paintbox_2"
	     return false;
      break;
    }
    case 104: { // "Paintbox_1"
	     return false;
      break;
    }
    case 105: { // "B_Print"
	     return false;
      break;
    }
    case 106: { // "B_IncDec_rows"
	     return false;
      break;
    }
    case 107: { // "B_IncDec_cols"
	     return false;
      break;
    }
    case 108: { // "Paintbox_3"
	     return false;
      break;
    }
    case 109: { // "B_Reset"
	     return false;
      break;
    }
    case 110: { // "B_Close"
	     return false;
      break;
    }
    case 111: { // "Label_14"
	     return false;
      break;
    }
    case 112: { // "Drawing_mode"
	     return false;
      break;
    }
    case 113: { // "As_images"
	     return false;
      break;
    }
    case 114: { // "Paintbox_4"
	     return false;
      break;
    }
    case 115: { // "Edit_"
	     return false;
      break;
    }
    case 116: { // "Align_horiz"
	     return false;
      break;
    }
    case 117: { // "Align_vert"
	     return false;
      break;
    }
    case 118: { // "Stored_Pixels_to_points"
	     return false;
      break;
    }
    case 119: { // "debug_draw_on_page"
	     return false;
      break;
    }
    case 120: { // "debug_draw"
	     F_debug_draw = Value;
      return true;
      break;
    }
    case 121: { // "debug_cross"
	     F_debug_cross = Value;
      return true;
      break;
    }
    case 122: { // "down_fit"
	     F_down_fit = Value;
      return true;
      break;
    }
    case 123: { // "changing_value"
	     F_changing_value = Value;
      return true;
      break;
    }
    case 124: { // "printer"
	     return false;
      break;
    }
    case 125: { // "DATA"
	     return false;
      break;
  } // switch
  }return false;
}
public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) {
  switch (index) {
    case 0: { // "Alias"
	     return false;
      break;
    }
    case 1: { // "Child"
	     return false;
      break;
    }
    case 2: { // "Handle"
	     F_Handle = Value;
      return true;
      break;
    }
    case 3: { // "Screen_"
	     return false;
      break;
    }
    case 4: { // "in_construct"
	     return false;
      break;
    }
    case 5: { // "local_window_handle"
	     F_local_window_handle = Value;
      return true;
      break;
    }
    case 6: { // "local_caption"
	     return false;
      break;
    }
    case 7: { // "No_frame"
	     return false;
      break;
    }
    case 8: { // "No_borders"
	     return false;
      break;
    }
    case 9: { // "Custom_colors"
	     return false;
      break;
    }
    case 10: { // "Custom_foreground"
	     F_Custom_foreground = Value;
      return true;
      break;
    }
    case 11: { // "Custom_background"
	     F_Custom_background = Value;
      return true;
      break;
    }
    case 12: { // "local_form_bounds"
	     return false;
      break;
    }
    case 13: { // "want_width"
	     return false;
      break;
    }
    case 14: { // "want_height"
	     return false;
      break;
    }
    case 15: { // "min_w"
	     return false;
      break;
    }
    case 16: { // "min_h"
	     return false;
      break;
    }
    case 17: { // "local_monitors"
	     return false;
      break;
    }
    case 18: { // "sender_"
	     return false;
      break;
    }
    case 19: { // "local_form_visible"
	     return false;
      break;
    }
    case 20: { // "reason_closing"
	     F_reason_closing = (byte)Value;
      return true;
      break;
    }
    case 21: { // "Do_not_close"
	     return false;
      break;
    }
    case 22: { // "is_closed"
	     return false;
      break;
    }
    case 23: { // "Closed"
	     return false;
      break;
    }
    case 24: { // "current_modal_dialog_"
	     return false;
      break;
    }
    case 25: { // "menu_alias"
	     return false;
      break;
    }
    case 26: { // "tracking_menu_sel"
	     return false;
      break;
    }
    case 27: { // "columns"
	     return false;
      break;
    }
    case 28: { // "aliases"
	     return false;
      break;
    }
    case 29: { // "aligns"
	     return false;
      break;
    }
    case 30: { // "Current_column"
	     return false;
      break;
    }
    case 31: { // "Default_button"
	     return false;
      break;
    }
    case 32: { // "Cancel_button"
	     return false;
      break;
    }
    case 33: { // "r_vertical_wheel"
	     return false;
      break;
    }
    case 34: { // "Key"
	     return false;
      break;
    }
    case 35: { // "count_sel_change"
	     F_count_sel_change = Value;
      return true;
      break;
    }
    case 36: { // "any_change_handling"
	     return false;
      break;
    }
    case 37: { // "level_event"
	     F_level_event = Value;
      return true;
      break;
    }
    case 38: { // "level_inc_on_event_kind"
	     F_level_inc_on_event_kind = (byte)Value;
      return true;
      break;
    }
    case 39: { // "need_any_change"
	     return false;
      break;
    }
    case 40: { // "suspended_count"
	     F_suspended_count = Value;
      return true;
      break;
    }
    case 41: { // "any_change_while_suspended"
	     return false;
      break;
    }
    case 42: { // "adjust_horizontal_controls"
	     return false;
      break;
    }
    case 43: { // "grayable"
	     return false;
      break;
    }
    case 44: { // "can_hide"
	     return false;
      break;
    }
    case 45: { // "Can_stop_long_operation"
	     return false;
      break;
    }
    case 46: { // "In_long_operation"
	     F_In_long_operation = Value;
      return true;
      break;
    }
    case 47: { // "how_to_handle"
	     return false;
      break;
    }
    case 48: { // "Current_event"
	     F_Current_event = (byte)Value;
      return true;
      break;
    }
    case 49: { // "Alias_current_event"
	     return false;
      break;
    }
    case 50: { // "stack_senders"
	     return false;
      break;
    }
    case 51: { // "stack_kinds"
	     return false;
      break;
    }
    case 52: { // "queue_events"
	     return false;
      break;
    }
    case 53: { // "handling_events"
	     return false;
      break;
    }
    case 54: { // "loaded_bounds"
	     return false;
      break;
    }
    case 55: { // "local_form_state"
	     F_local_form_state = (byte)Value;
      return true;
      break;
    }
    case 56: { // "in_process_count"
	     F_in_process_count = Value;
      return true;
      break;
    }
    case 57: { // "parent_form_"
	     return false;
      break;
    }
    case 58: { // "Ready"
	     return false;
      break;
    }
    case 59: { // "Answer"
	     return false;
      break;
    }
    case 60: { // "total_adj"
	     F_total_adj = Value;
      return true;
      break;
    }
    case 61: { // "last_c"
	     return false;
      break;
    }
    case 62: { // "anchoring"
	     F_anchoring = Value;
      return true;
      break;
    }
    case 63: { // "Ask_size"
	     return false;
      break;
    }
    case 64: { // "Ask_app_name"
	     return false;
      break;
    }
    case 65: { // "Ask_caption"
	     return false;
      break;
    }
    case 66: { // "DATA"
	     return false;
      break;
    }
    case 67: { // "Center"
	     return false;
      break;
    }
    case 68: { // "DATA"
	     return false;
      break;
    }
    case 69: { // "Hint"
	     return false;
      break;
    }
    case 70: { // "on_wh"
	     return false;
      break;
    }
    case 71: { // "reactivate"
	     return false;
      break;
    }
    case 72: { // "timer_reactivate"
	     return false;
      break;
    }
    case 73: { // "DATA"
	     return false;
      break;
    }
    case 74: { // "Label_1"
	     return false;
      break;
    }
    case 75: { // "Paper"
	     return false;
      break;
    }
    case 76: { // "Preview"
	     return false;
      break;
    }
    case 77: { // "Label_2"
	     return false;
      break;
    }
    case 78: { // "Rows"
	     return false;
      break;
    }
    case 79: { // "Label_3"
	     return false;
      break;
    }
    case 80: { // "Columns"
	     return false;
      break;
    }
    case 81: { // "Label_4"
	     return false;
      break;
    }
    case 82: { // "Fit"
	     return false;
      break;
    }
    case 83: { // "Fit_box"
	     return false;
      break;
    }
    case 84: { // "Label_5"
	     return false;
      break;
    }
    case 85: { // "Align_box"
	     return false;
      break;
    }
    case 86: { // "Label_6"
	     return false;
      break;
    }
    case 87: { // "Margin_left"
	     return false;
      break;
    }
    case 88: { // "Label_7"
	     return false;
      break;
    }
    case 89: { // "Margin_right"
	     return false;
      break;
    }
    case 90: { // "Label_8"
	     return false;
      break;
    }
    case 91: { // "Margin_top"
	     return false;
      break;
    }
    case 92: { // "Label_9"
	     return false;
      break;
    }
    case 93: { // "Margin_bottom"
	     return false;
      break;
    }
    case 94: { // "Label_10"
	     return false;
      break;
    }
    case 95: { // "Overlaps"
	     return false;
      break;
    }
    case 96: { // "Cut_lines"
	     return false;
      break;
    }
    case 97: { // "Label_11"
	     return false;
      break;
    }
    case 98: { // "Layout"
	     return false;
      break;
    }
    case 99: { // "Label_12"
	     return false;
      break;
    }
    case 100: { // "Copies"
	     return false;
      break;
    }
    case 101: { // "Label_13"
	     return false;
      break;
    }
    case 102: { // "Printer"
	     return false;
      break;
    }
    case 103: { // "Paintbox_2"
	     return false;
      break;
    }
    case 104: { // "Paintbox_1"
	     return false;
      break;
    }
    case 105: { // "B_Print"
	     return false;
      break;
    }
    case 106: { // "B_IncDec_rows"
	     return false;
      break;
    }
    case 107: { // "B_IncDec_cols"
	     return false;
      break;
    }
    case 108: { // "Paintbox_3"
	     return false;
      break;
    }
    case 109: { // "B_Reset"
	     return false;
      break;
    }
    case 110: { // "B_Close"
	     return false;
      break;
    }
    case 111: { // "Label_14"
	     return false;
      break;
    }
    case 112: { // "Drawing_mode"
	     return false;
      break;
    }
    case 113: { // "As_images"
	     return false;
      break;
    }
    case 114: { // "Paintbox_4"
	     return false;
      break;
    }
    case 115: { // "Edit_"
	     return false;
      break;
    }
    case 116: { // "Align_horiz"
	     F_Align_horiz = (byte)Value;
      return true;
      break;
    }
    case 117: { // "Align_vert"
	     F_Align_vert = (byte)Value;
      return true;
      break;
    }
    case 118: { // "Stored_Pixels_to_points"
	     return false;
      break;
    }
    case 119: { // "debug_draw_on_page"
	     F_debug_draw_on_page = Value;
      return true;
      break;
    }
    case 120: { // "debug_draw"
	     return false;
      break;
    }
    case 121: { // "debug_cross"
	     return false;
      break;
    }
    case 122: { // "down_fit"
	     return false;
      break;
    }
    case 123: { // "changing_value"
	     return false;
      break;
    }
    case 124: { // "printer"
	     return false;
      break;
    }
    case 125: { // "DATA"
	     return false;
      break;
  } // switch
  }return false;
}
public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
  switch (index) {
    case 0: { // "Alias"
	     return false;
      break;
    }
    case 1: { // "Child"
	     return false;
      break;
    }
    case 2: { // "Handle"
	     return false;
      break;
    }
    case 3: { // "Screen_"
	     return false;
      break;
    }
    case 4: { // "in_construct"
	     return false;
      break;
    }
    case 5: { // "local_window_handle"
	     return false;
      break;
    }
    case 6: { // "local_caption"
	     return false;
      break;
    }
    case 7: { // "No_frame"
	     return false;
      break;
    }
    case 8: { // "No_borders"
	     return false;
      break;
    }
    case 9: { // "Custom_colors"
	     return false;
      break;
    }
    case 10: { // "Custom_foreground"
	     return false;
      break;
    }
    case 11: { // "Custom_background"
	     return false;
      break;
    }
    case 12: { // "local_form_bounds"
	     return false;
      break;
    }
    case 13: { // "want_width"
	     F_want_width = Value;
      return true;
      break;
    }
    case 14: { // "want_height"
	     F_want_height = Value;
      return true;
      break;
    }
    case 15: { // "min_w"
	     F_min_w = Value;
      return true;
      break;
    }
    case 16: { // "min_h"
	     F_min_h = Value;
      return true;
      break;
    }
    case 17: { // "local_monitors"
	     return false;
      break;
    }
    case 18: { // "sender_"
	     return false;
      break;
    }
    case 19: { // "local_form_visible"
	     return false;
      break;
    }
    case 20: { // "reason_closing"
	     return false;
      break;
    }
    case 21: { // "Do_not_close"
	     return false;
      break;
    }
    case 22: { // "is_closed"
	     return false;
      break;
    }
    case 23: { // "Closed"
	     return false;
      break;
    }
    case 24: { // "current_modal_dialog_"
	     return false;
      break;
    }
    case 25: { // "menu_alias"
	     return false;
      break;
    }
    case 26: { // "tracking_menu_sel"
	     return false;
      break;
    }
    case 27: { // "columns"
	     return false;
      break;
    }
    case 28: { // "aliases"
	     return false;
      break;
    }
    case 29: { // "aligns"
	     return false;
      break;
    }
    case 30: { // "Current_column"
	     return false;
      break;
    }
    case 31: { // "Default_button"
	     return false;
      break;
    }
    case 32: { // "Cancel_button"
	     return false;
      break;
    }
    case 33: { // "r_vertical_wheel"
	     F_r_vertical_wheel = Value;
      return true;
      break;
    }
    case 34: { // "Key"
	     return false;
      break;
    }
    case 35: { // "count_sel_change"
	     return false;
      break;
    }
    case 36: { // "any_change_handling"
	     return false;
      break;
    }
    case 37: { // "level_event"
	     return false;
      break;
    }
    case 38: { // "level_inc_on_event_kind"
	     return false;
      break;
    }
    case 39: { // "need_any_change"
	     return false;
      break;
    }
    case 40: { // "suspended_count"
	     return false;
      break;
    }
    case 41: { // "any_change_while_suspended"
	     return false;
      break;
    }
    case 42: { // "adjust_horizontal_controls"
	     return false;
      break;
    }
    case 43: { // "grayable"
	     return false;
      break;
    }
    case 44: { // "can_hide"
	     return false;
      break;
    }
    case 45: { // "Can_stop_long_operation"
	     return false;
      break;
    }
    case 46: { // "In_long_operation"
	     return false;
      break;
    }
    case 47: { // "how_to_handle"
	     return false;
      break;
    }
    case 48: { // "Current_event"
	     return false;
      break;
    }
    case 49: { // "Alias_current_event"
	     return false;
      break;
    }
    case 50: { // "stack_senders"
	     return false;
      break;
    }
    case 51: { // "stack_kinds"
	     return false;
      break;
    }
    case 52: { // "queue_events"
	     return false;
      break;
    }
    case 53: { // "handling_events"
	     return false;
      break;
    }
    case 54: { // "loaded_bounds"
	     return false;
      break;
    }
    case 55: { // "local_form_state"
	     return false;
      break;
    }
    case 56: { // "in_process_count"
	     return false;
      break;
    }
    case 57: { // "parent_form_"
	     return false;
      break;
    }
    case 58: { // "Ready"
	     return false;
      break;
    }
    case 59: { // "Answer"
	     return false;
      break;
    }
    case 60: { // "total_adj"
	     return false;
      break;
    }
    case 61: { // "last_c"
	     return false;
      break;
    }
    case 62: { // "anchoring"
	     return false;
      break;
    }
    case 63: { // "Ask_size"
	     return false;
      break;
    }
    case 64: { // "Ask_app_name"
	     return false;
      break;
    }
    case 65: { // "Ask_caption"
	     return false;
      break;
    }
    case 66: { // "DATA"
	     return false;
      break;
    }
    case 67: { // "Center"
	     return false;
      break;
    }
    case 68: { // "DATA"
	     return false;
      break;
    }
    case 69: { // "Hint"
	     return false;
      break;
    }
    case 70: { // "on_wh"
	     return false;
      break;
    }
    case 71: { // "reactivate"
	     return false;
      break;
    }
    case 72: { // "timer_reactivate"
	     return false;
      break;
    }
    case 73: { // "DATA"
	     return false;
      break;
    }
    case 74: { // "Label_1"
	     return false;
      break;
    }
    case 75: { // "Paper"
	     return false;
      break;
    }
    case 76: { // "Preview"
	     return false;
      break;
    }
    case 77: { // "Label_2"
	     return false;
      break;
    }
    case 78: { // "Rows"
	     return false;
      break;
    }
    case 79: { // "Label_3"
	     return false;
      break;
    }
    case 80: { // "Columns"
	     return false;
      break;
    }
    case 81: { // "Label_4"
	     return false;
      break;
    }
    case 82: { // "Fit"
	     return false;
      break;
    }
    case 83: { // "Fit_box"
	     return false;
      break;
    }
    case 84: { // "Label_5"
	     return false;
      break;
    }
    case 85: { // "Align_box"
	     return false;
      break;
    }
    case 86: { // "Label_6"
	     return false;
      break;
    }
    case 87: { // "Margin_left"
	     return false;
      break;
    }
    case 88: { // "Label_7"
	     return false;
      break;
    }
    case 89: { // "Margin_right"
	     return false;
      break;
    }
    case 90: { // "Label_8"
	     return false;
      break;
    }
    case 91: { // "Margin_top"
	     return false;
      break;
    }
    case 92: { // "Label_9"
	     return false;
      break;
    }
    case 93: { // "Margin_bottom"
	     return false;
      break;
    }
    case 94: { // "Label_10"
	     return false;
      break;
    }
    case 95: { // "Overlaps"
	     return false;
      break;
    }
    case 96: { // "Cut_lines"
	     return false;
      break;
    }
    case 97: { // "Label_11"
	     return false;
      break;
    }
    case 98: { // "Layout"
	     return false;
      break;
    }
    case 99: { // "Label_12"
	     return false;
      break;
    }
    case 100: { // "Copies"
	     return false;
      break;
    }
    case 101: { // "Label_13"
	     return false;
      break;
    }
    case 102: { // "Printer"
	     return false;
      break;
    }
    case 103: { // "Paintbox_2"
	     return false;
      break;
    }
    case 104: { // "Paintbox_1"
	     return false;
      break;
    }
    case 105: { // "B_Print"
	     return false;
      break;
    }
    case 106: { // "B_IncDec_rows"
	     return false;
      break;
    }
    case 107: { // "B_IncDec_cols"
	     return false;
      break;
    }
    case 108: { // "Paintbox_3"
	     return false;
      break;
    }
    case 109: { // "B_Reset"
	     return false;
      break;
    }
    case 110: { // "B_Close"
	     return false;
      break;
    }
    case 111: { // "Label_14"
	     return false;
      break;
    }
    case 112: { // "Drawing_mode"
	     return false;
      break;
    }
    case 113: { // "As_images"
	     return false;
      break;
    }
    case 114: { // "Paintbox_4"
	     return false;
      break;
    }
    case 115: { // "Edit_"
	     return false;
      break;
    }
    case 116: { // "Align_horiz"
	     return false;
      break;
    }
    case 117: { // "Align_vert"
	     return false;
      break;
    }
    case 118: { // "Stored_Pixels_to_points"
	     F_Stored_Pixels_to_points = Value;
      return true;
      break;
    }
    case 119: { // "debug_draw_on_page"
	     return false;
      break;
    }
    case 120: { // "debug_draw"
	     return false;
      break;
    }
    case 121: { // "debug_cross"
	     return false;
      break;
    }
    case 122: { // "down_fit"
	     return false;
      break;
    }
    case 123: { // "changing_value"
	     return false;
      break;
    }
    case 124: { // "printer"
	     return false;
      break;
    }
    case 125: { // "DATA"
	     return false;
      break;
  } // switch
  }return false;
}
public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
  switch (index) {
    case 0: { // "Alias"
	     F_Alias = Value;
      return true;
    }
    case 1: { // "Child"
	     return false;
      break;
    }
    case 2: { // "Handle"
	     return false;
      break;
    }
    case 3: { // "Screen_"
	     return false;
      break;
    }
    case 4: { // "in_construct"
	     return false;
      break;
    }
    case 5: { // "local_window_handle"
	     return false;
      break;
    }
    case 6: { // "local_caption"
	     F_local_caption = Value;
      return true;
    }
    case 7: { // "No_frame"
	     return false;
      break;
    }
    case 8: { // "No_borders"
	     return false;
      break;
    }
    case 9: { // "Custom_colors"
	     return false;
      break;
    }
    case 10: { // "Custom_foreground"
	     return false;
      break;
    }
    case 11: { // "Custom_background"
	     return false;
      break;
    }
    case 12: { // "local_form_bounds"
	     return false;
      break;
    }
    case 13: { // "want_width"
	     return false;
      break;
    }
    case 14: { // "want_height"
	     return false;
      break;
    }
    case 15: { // "min_w"
	     return false;
      break;
    }
    case 16: { // "min_h"
	     return false;
      break;
    }
    case 17: { // "local_monitors"
	     return false;
      break;
    }
    case 18: { // "sender_"
	     return false;
      break;
    }
    case 19: { // "local_form_visible"
	     return false;
      break;
    }
    case 20: { // "reason_closing"
	     return false;
      break;
    }
    case 21: { // "Do_not_close"
	     return false;
      break;
    }
    case 22: { // "is_closed"
	     return false;
      break;
    }
    case 23: { // "Closed"
	     return false;
      break;
    }
    case 24: { // "current_modal_dialog_"
	     return false;
      break;
    }
    case 25: { // "menu_alias"
	     F_menu_alias = Value;
      return true;
    }
    case 26: { // "tracking_menu_sel"
	     return false;
      break;
    }
    case 27: { // "columns"
	     return false;
      break;
    }
    case 28: { // "aliases"
	     return false;
      break;
    }
    case 29: { // "aligns"
	     return false;
      break;
    }
    case 30: { // "Current_column"
	     F_Current_column = Value;
      return true;
    }
    case 31: { // "Default_button"
	     return false;
      break;
    }
    case 32: { // "Cancel_button"
	     return false;
      break;
    }
    case 33: { // "r_vertical_wheel"
	     return false;
      break;
    }
    case 34: { // "Key"
	     return false;
      break;
    }
    case 35: { // "count_sel_change"
	     return false;
      break;
    }
    case 36: { // "any_change_handling"
	     return false;
      break;
    }
    case 37: { // "level_event"
	     return false;
      break;
    }
    case 38: { // "level_inc_on_event_kind"
	     return false;
      break;
    }
    case 39: { // "need_any_change"
	     return false;
      break;
    }
    case 40: { // "suspended_count"
	     return false;
      break;
    }
    case 41: { // "any_change_while_suspended"
	     return false;
      break;
    }
    case 42: { // "adjust_horizontal_controls"
	     return false;
      break;
    }
    case 43: { // "grayable"
	     return false;
      break;
    }
    case 44: { // "can_hide"
	     return false;
      break;
    }
    case 45: { // "Can_stop_long_operation"
	     return false;
      break;
    }
    case 46: { // "In_long_operation"
	     return false;
      break;
    }
    case 47: { // "how_to_handle"
	     F_how_to_handle = Value;
      return true;
    }
    case 48: { // "Current_event"
	     return false;
      break;
    }
    case 49: { // "Alias_current_event"
	     F_Alias_current_event = Value;
      return true;
    }
    case 50: { // "stack_senders"
	     return false;
      break;
    }
    case 51: { // "stack_kinds"
	     return false;
      break;
    }
    case 52: { // "queue_events"
	     return false;
      break;
    }
    case 53: { // "handling_events"
	     return false;
      break;
    }
    case 54: { // "loaded_bounds"
	     return false;
      break;
    }
    case 55: { // "local_form_state"
	     return false;
      break;
    }
    case 56: { // "in_process_count"
	     return false;
      break;
    }
    case 57: { // "parent_form_"
	     return false;
      break;
    }
    case 58: { // "Ready"
	     return false;
      break;
    }
    case 59: { // "Answer"
	     F_Answer = Value;
      return true;
    }
    case 60: { // "total_adj"
	     return false;
      break;
    }
    case 61: { // "last_c"
	     return false;
      break;
    }
    case 62: { // "anchoring"
	     return false;
      break;
    }
    case 63: { // "Ask_size"
	     return false;
      break;
    }
    case 64: { // "Ask_app_name"
	     return false;
      break;
    }
    case 65: { // "Ask_caption"
	     F_Ask_caption = Value;
      return true;
    }
    case 66: { // "DATA"
	     return false;
      break;
    }
    case 67: { // "Center"
	     return false;
      break;
    }
    case 68: { // "DATA"
	     return false;
      break;
    }
    case 69: { // "Hint"
	     F_Hint = Value;
      return true;
    }
    case 70: { // "on_wh"
	     return false;
      break;
    }
    case 71: { // "reactivate"
	     return false;
      break;
    }
    case 72: { // "timer_reactivate"
	     return false;
      break;
    }
    case 73: { // "DATA"
	     return false;
      break;
    }
    case 74: { // "Label_1"
	     return false;
      break;
    }
    case 75: { // "Paper"
	     return false;
      break;
    }
    case 76: { // "Preview"
	     return false;
      break;
    }
    case 77: { // "Label_2"
	     return false;
      break;
    }
    case 78: { // "Rows"
	     return false;
      break;
    }
    case 79: { // "Label_3"
	     return false;
      break;
    }
    case 80: { // "Columns"
	     return false;
      break;
    }
    case 81: { // "Label_4"
	     return false;
      break;
    }
    case 82: { // "Fit"
	     return false;
      break;
    }
    case 83: { // "Fit_box"
	     return false;
      break;
    }
    case 84: { // "Label_5"
	     return false;
      break;
    }
    case 85: { // "Align_box"
	     return false;
      break;
    }
    case 86: { // "Label_6"
	     return false;
      break;
    }
    case 87: { // "Margin_left"
	     return false;
      break;
    }
    case 88: { // "Label_7"
	     return false;
      break;
    }
    case 89: { // "Margin_right"
	     return false;
      break;
    }
    case 90: { // "Label_8"
	     return false;
      break;
    }
    case 91: { // "Margin_top"
	     return false;
      break;
    }
    case 92: { // "Label_9"
	     return false;
      break;
    }
    case 93: { // "Margin_bottom"
	     return false;
      break;
    }
    case 94: { // "Label_10"
	     return false;
      break;
    }
    case 95: { // "Overlaps"
	     return false;
      break;
    }
    case 96: { // "Cut_lines"
	     return false;
      break;
    }
    case 97: { // "Label_11"
	     return false;
      break;
    }
    case 98: { // "Layout"
	     return false;
      break;
    }
    case 99: { // "Label_12"
	     return false;
      break;
    }
    case 100: { // "Copies"
	     return false;
      break;
    }
    case 101: { // "Label_13"
	     return false;
      break;
    }
    case 102: { // "Printer"
	     return false;
      break;
    }
    case 103: { // "Paintbox_2"
	     return false;
      break;
    }
    case 104: { // "Paintbox_1"
	     return false;
      break;
    }
    case 105: { // "B_Print"
	     return false;
      break;
    }
    case 106: { // "B_IncDec_rows"
	     return false;
      break;
    }
    case 107: { // "B_IncDec_cols"
	     return false;
      break;
    }
    case 108: { // "Paintbox_3"
	     return false;
      break;
    }
    case 109: { // "B_Reset"
	     return false;
      break;
    }
    case 110: { // "B_Close"
	     return false;
      break;
    }
    case 111: { // "Label_14"
	     return false;
      break;
    }
    case 112: { // "Drawing_mode"
	     return false;
      break;
    }
    case 113: { // "As_images"
	     return false;
      break;
    }
    case 114: { // "Paintbox_4"
	     return false;
      break;
    }
    case 115: { // "Edit_"
	     return false;
      break;
    }
    case 116: { // "Align_horiz"
	     return false;
      break;
    }
    case 117: { // "Align_vert"
	     return false;
      break;
    }
    case 118: { // "Stored_Pixels_to_points"
	     return false;
      break;
    }
    case 119: { // "debug_draw_on_page"
	     return false;
      break;
    }
    case 120: { // "debug_draw"
	     return false;
      break;
    }
    case 121: { // "debug_cross"
	     return false;
      break;
    }
    case 122: { // "down_fit"
	     return false;
      break;
    }
    case 123: { // "changing_value"
	     return false;
      break;
    }
    case 124: { // "printer"
	     return false;
      break;
    }
    case 125: { // "DATA"
	     return false;
      break;
  } // switch
  }return false;
}
// Class data writer access
public new C_Print_dialog Write {
  get { return (C_Print_dialog)write;}
  set {write = (Dialog_write)value; }
}
public static Ref_obj New () {
  C_Print_dialog Result = new C_Print_dialog(); Result.hard_link = new Ref_obj(Result,0); Result.weak_link = new Ref_obj(Result, 1 /* WEAK */); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj;
  Do_init_fields_simple(Result);
  Do_init_fields_not_simple(Result);
  return Result.hard_link;
}
public static void Do_init_fields_simple (C_Print_dialog Result) {
  Result.F_Alias = (""); // String
  Result.F_Handle = 0; // Integer
  Result.F_in_construct = false; // Boolean
  Result.F_local_window_handle = 0; // Integer
  Result.F_local_caption = (""); // String
  Result.F_No_frame = false; // Boolean
  Result.F_No_borders = false; // Boolean
  Result.F_Custom_colors = false; // Boolean
  Result.F_Custom_foreground = 0; // Integer
  Result.F_Custom_background = 0; // Integer
  Result.F_want_width = 0; // Real
  Result.F_want_height = 0; // Real
  Result.F_min_w = 0; // Real
  Result.F_min_h = 0; // Real
  Result.F_local_form_visible = false; // Boolean
  Result.F_reason_closing = 0; // forms_close_reason
  Result.F_Do_not_close = false; // Boolean
  Result.F_is_closed = false; // Boolean
  Result.F_Closed = false; // Boolean
  Result.F_menu_alias = (""); // String
  Result.F_tracking_menu_sel = false; // Boolean
  Result.F_Current_column = (""); // String
  Result.F_r_vertical_wheel = 0; // Real
  Result.F_count_sel_change = 0; // Integer
  Result.F_any_change_handling = false; // Boolean
  Result.F_level_event = 0; // Integer
  Result.F_level_inc_on_event_kind = 0; // event_kind
  Result.F_need_any_change = false; // Boolean
  Result.F_suspended_count = 0; // Integer
  Result.F_any_change_while_suspended = false; // Boolean
  Result.F_adjust_horizontal_controls = false; // Boolean
  Result.F_Can_stop_long_operation = true; // Boolean
  Result.F_In_long_operation = 0; // Integer
  Result.F_how_to_handle = ("kiiqiqqqqqssssskkkqkkiiiqqk"); // String
  Result.F_Current_event = 0; // event_kind
  Result.F_Alias_current_event = (""); // String
  Result.F_loaded_bounds = false; // Boolean
  Result.F_local_form_state = 0; // Form_State
  Result.F_in_process_count = 0; // Integer
  Result.F_Ready = false; // Boolean
  Result.F_Answer = (""); // String
  Result.F_total_adj = 0; // Integer
  Result.F_anchoring = 0; // Integer
  Result.F_Ask_app_name = true; // Boolean
  Result.F_Ask_caption = (""); // String
  Result.F_Center = true; // Boolean
  Result.F_Hint = (""); // String
  Result.F_Align_horiz = 0; // E_align_horiz
  Result.F_Align_vert = 0; // E_align_vert
  Result.F_Stored_Pixels_to_points = 0; // Real
  Result.F_debug_draw_on_page = 0; // Integer
  Result.F_debug_draw = true; // Boolean
  Result.F_debug_cross = true; // Boolean
  Result.F_down_fit = false; // Boolean
  Result.F_changing_value = false; // Boolean
}
public static void Do_init_fields_not_simple (C_Print_dialog Result) {
  Result.F_Child = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link); // Object Child; none object DynAObjHard(Hidden_parent.father.DEV_null_Control_decor):
  Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link; // Ref_Screen
  Result.F_local_form_bounds = C_Geometry.St_rect.New(); // St_rect Object
  Result.F_local_monitors = new DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link); // St_rect Object; none object DynAObjHard(St_rect):
  Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link; // Object
  Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link; // Ref_Form
  Result.F_columns = new DynAInt(); // Integer Object
  Result.F_aliases = new DynAStr(); // String Object
  Result.F_aligns = new DynABool(); // Boolean Object
  Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link; // Ref_Button
  Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link; // Ref_Button
  Result.F_Key = C_Form.St_key_info.New(); // St_key_info
  Result.F_grayable = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link); // Object; none object DynAObjHard(Hidden_parent.father.DEV_null_Control_decor):
  Result.F_can_hide = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link); // Object; none object DynAObjHard(Hidden_parent.father.DEV_null_Control_decor):
  Result.F_stack_senders = new DynAObjHard(C_Control.NoneObj_C_Control.hard_link); // Object; none object DynAObjHard(Hidden_parent.father.DEV_null_Control_decor):
  Result.F_stack_kinds = new DynAByte(); // event_kind Object
  Result.F_queue_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link); // St_event_q Object
  Result.F_handling_events = new DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link); // St_event_q Object
  Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link; // Ref_Form
  Result.F_last_c = C_Control.NoneObj_C_Control.hard_link; // Object
  Result.F_Ask_size = C_Geometry.St_point.New(); // St_point
  Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link; // Object
  Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link; // Object
  Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link; // Timer_Internal
  Result.F_Label_1 = C_Label.NoneObj_C_Label.hard_link; // Ref_Label
  Result.F_Paper = C_Combo.NoneObj_C_Combo.hard_link; // Ref_Combo
  Result.F_Preview = C_Paintbox.NoneObj_C_Paintbox.hard_link; // Ref_Paintbox
  Result.F_Label_2 = C_Label.NoneObj_C_Label.hard_link; // Ref_Label
  Result.F_Rows = C_Edit.NoneObj_C_Edit.hard_link; // Ref_Edit
  Result.F_Label_3 = C_Label.NoneObj_C_Label.hard_link; // Ref_Label
  Result.F_Columns_count = C_Edit.NoneObj_C_Edit.hard_link; // Ref_Edit
  Result.F_Label_4 = C_Label.NoneObj_C_Label.hard_link; // Ref_Label
  Result.F_Fit = C_Edit.NoneObj_C_Edit.hard_link; // Ref_Edit
  Result.F_Fit_box = C_Paintbox.NoneObj_C_Paintbox.hard_link; // Ref_Paintbox
  Result.F_Label_5 = C_Label.NoneObj_C_Label.hard_link; // Ref_Label
  Result.F_Align_box = C_Paintbox.NoneObj_C_Paintbox.hard_link; // Ref_Paintbox
  Result.F_Label_6 = C_Label.NoneObj_C_Label.hard_link; // Ref_Label
  Result.F_Margin_left = C_Edit.NoneObj_C_Edit.hard_link; // Ref_Edit
  Result.F_Label_7 = C_Label.NoneObj_C_Label.hard_link; // Ref_Label
  Result.F_Margin_right = C_Edit.NoneObj_C_Edit.hard_link; // Ref_Edit
  Result.F_Label_8 = C_Label.NoneObj_C_Label.hard_link; // Ref_Label
  Result.F_Margin_top = C_Edit.NoneObj_C_Edit.hard_link; // Ref_Edit
  Result.F_Label_9 = C_Label.NoneObj_C_Label.hard_link; // Ref_Label
  Result.F_Margin_bottom = C_Edit.NoneObj_C_Edit.hard_link; // Ref_Edit
  Result.F_Label_10 = C_Label.NoneObj_C_Label.hard_link; // Ref_Label
  Result.F_Overlaps = C_Edit.NoneObj_C_Edit.hard_link; // Ref_Edit
  Result.F_Cut_lines = C_Checkbox.NoneObj_C_Checkbox.hard_link; // Ref_Checkbox
  Result.F_Label_11 = C_Label.NoneObj_C_Label.hard_link; // Ref_Label
  Result.F_Layout = C_Combo.NoneObj_C_Combo.hard_link; // Ref_Combo
  Result.F_Label_12 = C_Label.NoneObj_C_Label.hard_link; // Ref_Label
  Result.F_Copies = C_Edit.NoneObj_C_Edit.hard_link; // Ref_Edit
  Result.F_Label_13 = C_Label.NoneObj_C_Label.hard_link; // Ref_Label
  Result.F_Printer = C_Combo.NoneObj_C_Combo.hard_link; // Ref_Combo
  Result.F_Paintbox_2 = C_Paintbox.NoneObj_C_Paintbox.hard_link; // Ref_Paintbox
  Result.F_Paintbox_1 = C_Paintbox.NoneObj_C_Paintbox.hard_link; // Ref_Paintbox
  Result.F_B_Print = C_Button.NoneObj_C_Button.hard_link; // Ref_Button
  Result.F_B_IncDec_rows = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link; // Ref_Paint_turtle
  Result.F_B_IncDec_cols = C_Paint_turtle.NoneObj_C_Paint_turtle.hard_link; // Ref_Paint_turtle
  Result.F_Paintbox_3 = C_Paintbox.NoneObj_C_Paintbox.hard_link; // Ref_Paintbox
  Result.F_B_Reset = C_Button.NoneObj_C_Button.hard_link; // Ref_Button
  Result.F_B_Close = C_Button.NoneObj_C_Button.hard_link; // Ref_Button
  Result.F_Label_14 = C_Label.NoneObj_C_Label.hard_link; // Ref_Label
  Result.F_Drawing_mode = C_Combo.NoneObj_C_Combo.hard_link; // Ref_Combo
  Result.F_As_images = C_Checkbox.NoneObj_C_Checkbox.hard_link; // Ref_Checkbox
  Result.F_Paintbox_4 = C_Paintbox.NoneObj_C_Paintbox.hard_link; // Ref_Paintbox
  Result.F_Edit_ = C_Edit_collage_print.NoneObj_C_Edit_collage_print.hard_link; // Ref_Edit_collage_print
  Result.F_printer_object = C_Printer.NoneObj_C_Printer.hard_link; // Ref_Printer
}
public static Ref_obj New_nofields() {
  C_Print_dialog Result = new C_Print_dialog(); Result.hard_link = new Ref_obj(Result,2 /* NO_FIELDS */); Result.weak_link = new Ref_obj(Result, 1 /* WEAK */); Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj;
  return Result.hard_link;
}
public static Ref_obj New_owned(Ref_obj owner){
  Ref_obj Result=New();
  Result.Obj.Owned_by(owner);
  return Result;
}
public static void init_class_C_Print_dialog() {
  NoneObj_C_Print_dialog = (C_Print_dialog)New_nofields().Obj; NoneObj_C_Print_dialog.hard_link.Count = -1; NoneObj_C_Print_dialog.Is_NONE_object = true; NoneObj_C_Print_dialog.write = (Dialog_write)(DummyObj_C_Print_dialog = (C_Print_dialog)New_nofields().Obj); NoneObj_C_Print_dialog.DO = new Noneclass_C_Print_dialog (NoneObj_C_Print_dialog); DummyObj_C_Print_dialog.DO = new Noneclass_C_Print_dialog (DummyObj_C_Print_dialog);
}
public override AL4_object NONE_base_obj() { return C_Dialog_common.NoneObj_C_Dialog_common; }
public override Ref_obj NONE_obj_instance() { return NoneObj_C_Print_dialog.hard_link; }
public new Methods_C_Print_dialog Do { get { return (Methods_C_Print_dialog)DO;}}
   public static  double M_gamma_corr (
     double X_v // Real
     ) // Real
   {
     double Result = 0; // Real local
     if ( (X_v <= 0.0031308) ) {
       Result = (X_v * 12.92);
     } else {
       Result = (1.055 * C_Mathematics.M_Pow(X_v, AL4_system.Safe_div(1,2.4))) - (0.055);
     }
     return Result; // Real
   }
   public C_Print_dialog(){
      DO = new Methods_C_Print_dialog (this);
   }
   static C_Print_dialog(){
      First_localize_item_C_Print_dialog=166;
      Names_E_align_horiz = new string [] {"'HALIGN_LEFT'", "'HALIGN_CENTER'", "'HALIGN_RIGHT'"};
      Names_E_align_vert = new string [] {"'VALIGN_TOP'", "'VALIGN_CENTER'", "'VALIGN_BOTTOM'"};
      DATA = new FixAStr(new string[] {""});
   }
}
//------------------------------------------------------------------------------
} // namespace AL4_project
