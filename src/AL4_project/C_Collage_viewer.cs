#if _WINDOWS || _WIN64
using System;
using System.Collections; //by AL4
using System.Collections.Generic; //by AL4
using System.Drawing;
using System.Runtime;
using System.Security.Permissions;
using AL4;
using System.Runtime.InteropServices; //[ComVisible(false)]


namespace AL4_project {
public class C_Collage_viewer : C_Form
   {
     //Declaration of "STRUCT_St_scroll_button"
     public class St_scroll_button : AL4.Structure_any
        {
             public AL4.Ref_obj f_Coord;
             public Int64 /*INTEGER_64*/ f_Dir;

          public static C_Collage_viewer.St_scroll_button NoneObj_St_scroll_button;
          public static C_Collage_viewer.St_scroll_button DummyObj_St_scroll_button;

          public St_scroll_button ()
             {
             }
          public override AL4.Ref_obj Clone ()
             {
               C_Collage_viewer.St_scroll_button Result;
               Result = new C_Collage_viewer.St_scroll_button();
               //next line - it belongs to Methods_New_struct
               Result.hard_link = new AL4.Ref_obj(Result,1);
               Result.weak_link = new AL4.Ref_obj(Result,1);
               Result.Write = Result;


               Result.f_Coord = ((AL4.Structure_any)this.f_Coord.Obj).Clone();
               Result.f_Dir = this.f_Dir;

               return Result.hard_link;
             }
          public new C_Collage_viewer.St_scroll_button Write
            {
            get
               {
                 return ((C_Collage_viewer.St_scroll_button)(this.write));
               }
             set
               {
                 this.write = value;
               }
            }

          public static AL4.Ref_obj New ()
             {
               C_Collage_viewer.St_scroll_button Result;
               Result = new C_Collage_viewer.St_scroll_button();
               //next line - it belongs to Methods_New_struct
               Result.hard_link = new AL4.Ref_obj(Result,1);
               Result.weak_link = new AL4.Ref_obj(Result,1);
               Result.Write = Result;


               Do_init_fields_simple(Result);
               Do_init_fields_not_simple(Result);
               return Result.hard_link;
             }
          public static void Do_init_fields_simple(C_Collage_viewer.St_scroll_button Result)
             {
               Result.f_Dir = 0;

             }
          public static void Do_init_fields_not_simple(C_Collage_viewer.St_scroll_button Result)
             {
               Result.f_Coord = C_Geometry.St_point.New();

             }
          public static AL4.Ref_obj New_nofields ()
             {
               C_Collage_viewer.St_scroll_button Result;
               Result = new C_Collage_viewer.St_scroll_button();
               //next line - it belongs to Methods_New_struct
               Result.hard_link = new AL4.Ref_obj(Result,1);
               Result.weak_link = new AL4.Ref_obj(Result,1);
               Result.Write = Result;


               return Result.hard_link;
             }
          public static AL4.Ref_obj New_owned (AL4.Ref_obj owner)
             {
               AL4.Ref_obj Result;
               Result = New();
               Result.Obj.Owned_by(owner);
               return Result;
             }
          public static void /*STRUCT*/init_class_St_scroll_button()
             {
               NoneObj_St_scroll_button = (C_Collage_viewer.St_scroll_button)New_nofields().Obj;
               NoneObj_St_scroll_button.hard_link.Count = -1;
               NoneObj_St_scroll_button.Is_NONE_object = true;
               DummyObj_St_scroll_button = (C_Collage_viewer.St_scroll_button)New_nofields().Obj;
               NoneObj_St_scroll_button.write = DummyObj_St_scroll_button;
             }

          public override AL4.AL4_object NONE_base_obj() //by AL4
            {
             return null;
            } //end NONE_base_obj


          public override AL4.Ref_obj NONE_obj_instance() //by AL4
            {
             return NoneObj_St_scroll_button.hard_link;
            } //end NONE_obj_instance

        //End of definition for structure St_scroll_button
        };



//Start of definition for class C_Collage_viewer

      public static int First_localize_item_C_Collage_viewer;
      public static C_Collage_viewer NoneObj_C_Collage_viewer;
      public static C_Collage_viewer DummyObj_C_Collage_viewer;

      public new string F_Program_name =  "";
      public new AL4.Ref_obj F_Additional;
      public AL4.Ref_obj F_PB;
      public AL4.Ref_obj F_Timer_1;
      public AL4.Ref_obj F_Timer_2;
      public AL4.Ref_obj F_Timer_gif;
      public new string F_Current_lang =  "";
      public AL4.Ref_obj F_Dialog_open;
      public AL4.Ref_obj F_cur_image;
      public new string F_Opened_dir =  "";
      public new string F_Current_dir =  "";
      public new string F_Current_file =  "";
      public AL4.DynAObjHard F_All_images;
      public AL4.Ref_obj F_last_time_call_rescan_dir;
      public  bool F_handling_timer;
      public  Int64 /*INTEGER_64*/ F_last_frame_auto_space;
      public AL4.Ref_obj F_time_scrolled;
      public  bool F_Scrolling;
      public AL4.Ref_obj F_wait;
      public AL4.Ref_obj F_scanner;
      public  Int64 /*INTEGER_64*/ F_rest_to_erase;
      public  bool F_debug_rescan;
      public AL4.DynAStr F_all_dir;
      public new string F_last_rescanned =  "";
      public AL4.DynAStr F_dir_q;
      public new string F_q_cur =  "";
      public  double /*REAL*/ F_K_main;
      public AL4.Ref_obj F_last_handled;
      public  double /*REAL*/ F_stored_gap;
      public  bool F_Show_1;
      public AL4.Ref_obj F_Image;
      public  double /*REAL*/ F_scale;
      public  Int64 /*INTEGER_64*/ F_Current_frame;
      public  bool F_scrolling_vertical;
      public  bool F_need_cat;
      public  Int64 /*INTEGER_64*/ F_last_n;
      public  bool F_paint_fit;
      public AL4.Ref_obj F_image_dest;
      public  double /*REAL*/ F_top_y;
      public  double /*REAL*/ F_bottom_y;
      public  Int64 /*INTEGER_64*/ F_next_to_collage;
      public AL4.Ref_obj F_Last_position;
      public AL4.DynAObjHard F_Loading;
      public  bool F_all_thumbs_are_loaded;
      public new string F_Viewing_dir =  "";
      public  Int64 /*INTEGER_64*/ F_xxx;
      public AL4.DynAObjHard F_buttons;
      public  Int64 /*INTEGER_64*/ F_buttons_drawn;
      public  Int64 /*INTEGER_64*/ F_drawn_active_scroll;
      public AL4.Ref_obj F_prev_mouse_move_pos;
      public AL4.Ref_obj F_prev_pos_time;
      public AL4.Ref_obj F_move_pos;
      public  bool F_Prevent_save;
      public  bool F_closed_form;
      public AL4.Ref_obj F_down_pos;
      public  bool F_dragging;
      public  bool F_lmb_down;
      public  bool F_rmb_down;
      public  bool F_ignore_rmb_up;
      public  bool F_closing;
      public AL4.Ref_obj F_time_mouse_up;
      public  bool F_close_on_mouse_up;
      public  double /*REAL*/ F_delta_wheel;
      public  bool F_auto_space;
      public  double /*REAL*/ F_exposition;
      public AL4.Ref_obj F_last_time_space;
      public  double /*REAL*/ F_alpha;
      public static AL4.FixAStr DATA;

      public override int RTTI_object_type () //by AL4
         {
          return 7;
         } //end RTTI_object_type

      public override int RTTI_object_field_count () //by AL4
         {
          return 135;
         } //end RTTI_object_field_count

      public override string RTTI_object_field_name (int index) //by AL4
         {
          switch (index)
             {
                   case 0: return "Alias";//by AL4
                   case 1: return "Child";//by AL4
                   case 2: return "Handle";//by AL4
                   case 3: return "Screen_";//by AL4
                   case 4: return "in_construct";//by AL4
                   case 5: return "local_window_handle";//by AL4
                   case 6: return "local_caption";//by AL4
                   case 7: return "No_frame";//by AL4
                   case 8: return "No_borders";//by AL4
                   case 9: return "Custom_colors";//by AL4
                   case 10: return "Custom_foreground";//by AL4
                   case 11: return "Custom_background";//by AL4
                   case 12: return "local_form_bounds";//by AL4
                   case 13: return "want_width";//by AL4
                   case 14: return "want_height";//by AL4
                   case 15: return "min_w";//by AL4
                   case 16: return "min_h";//by AL4
                   case 17: return "local_monitors";//by AL4
                   case 18: return "sender_";//by AL4
                   case 19: return "local_form_visible";//by AL4
                   case 20: return "reason_closing";//by AL4
                   case 21: return "Do_not_close";//by AL4
                   case 22: return "is_closed";//by AL4
                   case 23: return "Closed";//by AL4
                   case 24: return "current_modal_dialog_";//by AL4
                   case 25: return "menu_alias";//by AL4
                   case 26: return "tracking_menu_sel";//by AL4
                   case 27: return "columns";//by AL4
                   case 28: return "aliases";//by AL4
                   case 29: return "aligns";//by AL4
                   case 30: return "Current_column";//by AL4
                   case 31: return "Default_button";//by AL4
                   case 32: return "Cancel_button";//by AL4
                   case 33: return "r_vertical_wheel";//by AL4
                   case 34: return "Key";//by AL4
                   case 35: return "count_sel_change";//by AL4
                   case 36: return "any_change_handling";//by AL4
                   case 37: return "level_event";//by AL4
                   case 38: return "level_inc_on_event_kind";//by AL4
                   case 39: return "need_any_change";//by AL4
                   case 40: return "suspended_count";//by AL4
                   case 41: return "any_change_while_suspended";//by AL4
                   case 42: return "adjust_horizontal_controls";//by AL4
                   case 43: return "grayable";//by AL4
                   case 44: return "can_hide";//by AL4
                   case 45: return "Can_stop_long_operation";//by AL4
                   case 46: return "In_long_operation";//by AL4
                   case 47: return "how_to_handle";//by AL4
                   case 48: return "Current_event";//by AL4
                   case 49: return "Alias_current_event";//by AL4
                   case 50: return "stack_senders";//by AL4
                   case 51: return "stack_kinds";//by AL4
                   case 52: return "queue_events";//by AL4
                   case 53: return "handling_events";//by AL4
                   case 54: return "loaded_bounds";//by AL4
                   case 55: return "local_form_state";//by AL4
                   case 56: return "in_process_count";//by AL4
                   case 57: return "parent_form_";//by AL4
                   case 58: return "Ready";//by AL4
                   case 59: return "Answer";//by AL4
                   case 60: return "total_adj";//by AL4
                   case 61: return "last_c";//by AL4
                   case 62: return "anchoring";//by AL4
                   case 63: return "Ask_size";//by AL4
                   case 64: return "Ask_app_name";//by AL4
                   case 65: return "Ask_caption";//by AL4
                   case 66: return "DATA";//by AL4
                   case 67: return "Program_name";//by AL4
                   case 68: return "Additional";//by AL4
                   case 69: return "PB";//by AL4
                   case 70: return "Timer_1";//by AL4
                   case 71: return "Timer_2";//by AL4
                   case 72: return "Timer_gif";//by AL4
                   case 73: return "Current_lang";//by AL4
                   case 74: return "Dialog_open";//by AL4
                   case 75: return "cur_image";//by AL4
                   case 76: return "Opened_dir";//by AL4
                   case 77: return "Current_dir";//by AL4
                   case 78: return "Current_file";//by AL4
                   case 79: return "All_images";//by AL4
                   case 80: return "last_time_call_rescan_dir";//by AL4
                   case 81: return "handling_timer";//by AL4
                   case 82: return "last_frame_auto_space";//by AL4
                   case 83: return "time_scrolled";//by AL4
                   case 84: return "Scrolling";//by AL4
                   case 85: return "wait";//by AL4
                   case 86: return "scanner";//by AL4
                   case 87: return "rest_to_erase";//by AL4
                   case 88: return "debug_rescan";//by AL4
                   case 89: return "all_dir";//by AL4
                   case 90: return "last_rescanned";//by AL4
                   case 91: return "dir_q";//by AL4
                   case 92: return "q_cur";//by AL4
                   case 93: return "K_main";//by AL4
                   case 94: return "last_handled";//by AL4
                   case 95: return "stored_gap";//by AL4
                   case 96: return "Show_1";//by AL4
                   case 97: return "Image";//by AL4
                   case 98: return "scale";//by AL4
                   case 99: return "Current_frame";//by AL4
                   case 100: return "scrolling_vertical";//by AL4
                   case 101: return "need_cat";//by AL4
                   case 102: return "last_n";//by AL4
                   case 103: return "paint_fit";//by AL4
                   case 104: return "image_dest";//by AL4
                   case 105: return "top_y";//by AL4
                   case 106: return "bottom_y";//by AL4
                   case 107: return "next_to_collage";//by AL4
                   case 108: return "Last_position";//by AL4
                   case 109: return "Loading";//by AL4
                   case 110: return "all_thumbs_are_loaded";//by AL4
                   case 111: return "Viewing_dir";//by AL4
                   case 112: return "xxx";//by AL4
                   case 113: return "buttons";//by AL4
                   case 114: return "buttons_drawn";//by AL4
                   case 115: return "drawn_active_scroll";//by AL4
                   case 116: return "prev_mouse_move_pos";//by AL4
                   case 117: return "prev_pos_time";//by AL4
                   case 118: return "move_pos";//by AL4
                   case 119: return "Prevent_save";//by AL4
                   case 120: return "closed";//by AL4
                   case 121: return "down_pos";//by AL4
                   case 122: return "dragging";//by AL4
                   case 123: return "lmb_down";//by AL4
                   case 124: return "rmb_down";//by AL4
                   case 125: return "ignore_rmb_up";//by AL4
                   case 126: return "closing";//by AL4
                   case 127: return "time_mouse_up";//by AL4
                   case 128: return "close_on_mouse_up";//by AL4
                   case 129: return "delta_wheel";//by AL4
                   case 130: return "auto_space";//by AL4
                   case 131: return "exposition";//by AL4
                   case 132: return "last_time_space";//by AL4
                   case 133: return "alpha";//by AL4
                   case 134: return "DATA";//by AL4
               default: return "";//by AL4
               } // switch
         } //end RTTI_object_field_name

      public override int RTTI_object_info_field (int index, int What) //by AL4
         {
          switch (index)
             {
               case 0 /*Alias*/: switch (What)
                  {
                    case 0: /*type*/ return 5;/*String*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 1 /*Child*/: switch (What)
                  {
                    case 0: /*type*/ return 32;/*C_Control*/
                    case 1: /*array*/ return 1;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return (this.F_Child.Count);
                  }
                  break;
               case 2 /*Handle*/: switch (What)
                  {
                    case 0: /*type*/ return 3;/*Int64*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 3 /*Screen_*/: switch (What)
                  {
                    case 0: /*type*/ return 25;/*C_Screen*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 4 /*in_construct*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 5 /*local_window_handle*/: switch (What)
                  {
                    case 0: /*type*/ return 3;/*Int64*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 6 /*local_caption*/: switch (What)
                  {
                    case 0: /*type*/ return 5;/*String*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 7 /*No_frame*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 8 /*No_borders*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 9 /*Custom_colors*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 10 /*Custom_foreground*/: switch (What)
                  {
                    case 0: /*type*/ return 3;/*Int64*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 11 /*Custom_background*/: switch (What)
                  {
                    case 0: /*type*/ return 3;/*Int64*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 12 /*local_form_bounds*/: switch (What)
                  {
                    case 0: /*type*/ return 165;/*St_rect*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 13 /*want_width*/: switch (What)
                  {
                    case 0: /*type*/ return 4;/*Real*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 14 /*want_height*/: switch (What)
                  {
                    case 0: /*type*/ return 4;/*Real*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 15 /*min_w*/: switch (What)
                  {
                    case 0: /*type*/ return 4;/*Real*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 16 /*min_h*/: switch (What)
                  {
                    case 0: /*type*/ return 4;/*Real*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 17 /*local_monitors*/: switch (What)
                  {
                    case 0: /*type*/ return 165;/*St_rect*/
                    case 1: /*array*/ return 1;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return (this.F_local_monitors.Count);
                  }
                  break;
               case 18 /*sender_*/: switch (What)
                  {
                    case 0: /*type*/ return 32;/*C_Control*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 19 /*local_form_visible*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 20 /*reason_closing*/: switch (What)
                  {
                    case 0: /*type*/ return 133;/*Byte*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 21 /*Do_not_close*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 22 /*is_closed*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 23 /*Closed*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 24 /*current_modal_dialog_*/: switch (What)
                  {
                    case 0: /*type*/ return 27;/*C_Form*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 25 /*menu_alias*/: switch (What)
                  {
                    case 0: /*type*/ return 5;/*String*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 26 /*tracking_menu_sel*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 27 /*columns*/: switch (What)
                  {
                    case 0: /*type*/ return 3;/*Int64*/
                    case 1: /*array*/ return 1;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return (this.F_columns.Count);
                  }
                  break;
               case 28 /*aliases*/: switch (What)
                  {
                    case 0: /*type*/ return 5;/*String*/
                    case 1: /*array*/ return 1;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return (this.F_aliases.Count);
                  }
                  break;
               case 29 /*aligns*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 1;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return (this.F_aligns.Count);
                  }
                  break;
               case 30 /*Current_column*/: switch (What)
                  {
                    case 0: /*type*/ return 5;/*String*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 31 /*Default_button*/: switch (What)
                  {
                    case 0: /*type*/ return 34;/*C_Button*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 32 /*Cancel_button*/: switch (What)
                  {
                    case 0: /*type*/ return 34;/*C_Button*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 33 /*r_vertical_wheel*/: switch (What)
                  {
                    case 0: /*type*/ return 4;/*Real*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 34 /*Key*/: switch (What)
                  {
                    case 0: /*type*/ return 142;/*St_key_info*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 35 /*count_sel_change*/: switch (What)
                  {
                    case 0: /*type*/ return 3;/*Int64*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 36 /*any_change_handling*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 37 /*level_event*/: switch (What)
                  {
                    case 0: /*type*/ return 3;/*Int64*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 38 /*level_inc_on_event_kind*/: switch (What)
                  {
                    case 0: /*type*/ return 139;/*Byte*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 39 /*need_any_change*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 40 /*suspended_count*/: switch (What)
                  {
                    case 0: /*type*/ return 3;/*Int64*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 41 /*any_change_while_suspended*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 42 /*adjust_horizontal_controls*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 43 /*grayable*/: switch (What)
                  {
                    case 0: /*type*/ return 32;/*C_Control*/
                    case 1: /*array*/ return 1;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return (this.F_grayable.Count);
                  }
                  break;
               case 44 /*can_hide*/: switch (What)
                  {
                    case 0: /*type*/ return 32;/*C_Control*/
                    case 1: /*array*/ return 1;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return (this.F_can_hide.Count);
                  }
                  break;
               case 45 /*Can_stop_long_operation*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 46 /*In_long_operation*/: switch (What)
                  {
                    case 0: /*type*/ return 3;/*Int64*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 47 /*how_to_handle*/: switch (What)
                  {
                    case 0: /*type*/ return 5;/*String*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 48 /*Current_event*/: switch (What)
                  {
                    case 0: /*type*/ return 139;/*Byte*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 49 /*Alias_current_event*/: switch (What)
                  {
                    case 0: /*type*/ return 5;/*String*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 50 /*stack_senders*/: switch (What)
                  {
                    case 0: /*type*/ return 32;/*C_Control*/
                    case 1: /*array*/ return 1;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return (this.F_stack_senders.Count);
                  }
                  break;
               case 51 /*stack_kinds*/: switch (What)
                  {
                    case 0: /*type*/ return 139;/*Byte*/
                    case 1: /*array*/ return 1;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return (this.F_stack_kinds.Count);
                  }
                  break;
               case 52 /*queue_events*/: switch (What)
                  {
                    case 0: /*type*/ return 143;/*St_event_q*/
                    case 1: /*array*/ return 1;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return (this.F_queue_events.Count);
                  }
                  break;
               case 53 /*handling_events*/: switch (What)
                  {
                    case 0: /*type*/ return 143;/*St_event_q*/
                    case 1: /*array*/ return 1;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return (this.F_handling_events.Count);
                  }
                  break;
               case 54 /*loaded_bounds*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 55 /*local_form_state*/: switch (What)
                  {
                    case 0: /*type*/ return 140;/*Byte*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 56 /*in_process_count*/: switch (What)
                  {
                    case 0: /*type*/ return 3;/*Int64*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 57 /*parent_form_*/: switch (What)
                  {
                    case 0: /*type*/ return 27;/*C_Form*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 58 /*Ready*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 59 /*Answer*/: switch (What)
                  {
                    case 0: /*type*/ return 5;/*String*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 60 /*total_adj*/: switch (What)
                  {
                    case 0: /*type*/ return 3;/*Int64*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 61 /*last_c*/: switch (What)
                  {
                    case 0: /*type*/ return 32;/*C_Control*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 62 /*anchoring*/: switch (What)
                  {
                    case 0: /*type*/ return 3;/*Int64*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 63 /*Ask_size*/: switch (What)
                  {
                    case 0: /*type*/ return 164;/*St_point*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 64 /*Ask_app_name*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 65 /*Ask_caption*/: switch (What)
                  {
                    case 0: /*type*/ return 5;/*String*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 66 /*DATA*/: switch (What)
                  {
                    case 0: /*type*/ return 5;/*String*/
                    case 1: /*array*/ return 1;
                    case 2: /*dimension*/ return 1;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return (DATA.Count);
                  }
                  break;
               case 67 /*Program_name*/: switch (What)
                  {
                    case 0: /*type*/ return 5;/*String*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 68 /*Additional*/: switch (What)
                  {
                    case 0: /*type*/ return 24;/*C_Additional_collage*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 69 /*PB*/: switch (What)
                  {
                    case 0: /*type*/ return 42;/*C_Paintbox*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 70 /*Timer_1*/: switch (What)
                  {
                    case 0: /*type*/ return 50;/*C_Timer*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 71 /*Timer_2*/: switch (What)
                  {
                    case 0: /*type*/ return 50;/*C_Timer*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 72 /*Timer_gif*/: switch (What)
                  {
                    case 0: /*type*/ return 50;/*C_Timer*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 73 /*Current_lang*/: switch (What)
                  {
                    case 0: /*type*/ return 5;/*String*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 74 /*Dialog_open*/: switch (What)
                  {
                    case 0: /*type*/ return 48;/*C_Dialog_file*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 75 /*cur_image*/: switch (What)
                  {
                    case 0: /*type*/ return 8;/*C_Image*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 76 /*Opened_dir*/: switch (What)
                  {
                    case 0: /*type*/ return 5;/*String*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 77 /*Current_dir*/: switch (What)
                  {
                    case 0: /*type*/ return 5;/*String*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 78 /*Current_file*/: switch (What)
                  {
                    case 0: /*type*/ return 5;/*String*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 79 /*All_images*/: switch (What)
                  {
                    case 0: /*type*/ return 8;/*C_Image*/
                    case 1: /*array*/ return 1;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return (this.F_All_images.Count);
                  }
                  break;
               case 80 /*last_time_call_rescan_dir*/: switch (What)
                  {
                    case 0: /*type*/ return 171;/*St_date_time*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 81 /*handling_timer*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 82 /*last_frame_auto_space*/: switch (What)
                  {
                    case 0: /*type*/ return 3;/*Int64*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 83 /*time_scrolled*/: switch (What)
                  {
                    case 0: /*type*/ return 171;/*St_date_time*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 84 /*Scrolling*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 85 /*wait*/: switch (What)
                  {
                    case 0: /*type*/ return 9;/*C_Rescan_dir*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 86 /*scanner*/: switch (What)
                  {
                    case 0: /*type*/ return 9;/*C_Rescan_dir*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 87 /*rest_to_erase*/: switch (What)
                  {
                    case 0: /*type*/ return 3;/*Int64*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 88 /*debug_rescan*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 89 /*all_dir*/: switch (What)
                  {
                    case 0: /*type*/ return 5;/*String*/
                    case 1: /*array*/ return 1;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return (this.F_all_dir.Count);
                  }
                  break;
               case 90 /*last_rescanned*/: switch (What)
                  {
                    case 0: /*type*/ return 5;/*String*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 91 /*dir_q*/: switch (What)
                  {
                    case 0: /*type*/ return 5;/*String*/
                    case 1: /*array*/ return 1;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return (this.F_dir_q.Count);
                  }
                  break;
               case 92 /*q_cur*/: switch (What)
                  {
                    case 0: /*type*/ return 5;/*String*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 93 /*K_main*/: switch (What)
                  {
                    case 0: /*type*/ return 4;/*Real*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 94 /*last_handled*/: switch (What)
                  {
                    case 0: /*type*/ return 8;/*C_Image*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 95 /*stored_gap*/: switch (What)
                  {
                    case 0: /*type*/ return 4;/*Real*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 96 /*Show_1*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 97 /*Image*/: switch (What)
                  {
                    case 0: /*type*/ return 8;/*C_Image*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 98 /*scale*/: switch (What)
                  {
                    case 0: /*type*/ return 4;/*Real*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 99 /*Current_frame*/: switch (What)
                  {
                    case 0: /*type*/ return 3;/*Int64*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 100 /*scrolling_vertical*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 101 /*need_cat*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 102 /*last_n*/: switch (What)
                  {
                    case 0: /*type*/ return 3;/*Int64*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 103 /*paint_fit*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 104 /*image_dest*/: switch (What)
                  {
                    case 0: /*type*/ return 165;/*St_rect*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 105 /*top_y*/: switch (What)
                  {
                    case 0: /*type*/ return 4;/*Real*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 106 /*bottom_y*/: switch (What)
                  {
                    case 0: /*type*/ return 4;/*Real*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 107 /*next_to_collage*/: switch (What)
                  {
                    case 0: /*type*/ return 3;/*Int64*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 108 /*Last_position*/: switch (What)
                  {
                    case 0: /*type*/ return 165;/*St_rect*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 109 /*Loading*/: switch (What)
                  {
                    case 0: /*type*/ return 22;/*C_Thread*/
                    case 1: /*array*/ return 1;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return (this.F_Loading.Count);
                  }
                  break;
               case 110 /*all_thumbs_are_loaded*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 111 /*Viewing_dir*/: switch (What)
                  {
                    case 0: /*type*/ return 5;/*String*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 112 /*xxx*/: switch (What)
                  {
                    case 0: /*type*/ return 3;/*Int64*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 113 /*buttons*/: switch (What)
                  {
                    case 0: /*type*/ return 116;/*St_scroll_button*/
                    case 1: /*array*/ return 1;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return (this.F_buttons.Count);
                  }
                  break;
               case 114 /*buttons_drawn*/: switch (What)
                  {
                    case 0: /*type*/ return 3;/*Int64*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 115 /*drawn_active_scroll*/: switch (What)
                  {
                    case 0: /*type*/ return 3;/*Int64*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 116 /*prev_mouse_move_pos*/: switch (What)
                  {
                    case 0: /*type*/ return 164;/*St_point*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 117 /*prev_pos_time*/: switch (What)
                  {
                    case 0: /*type*/ return 171;/*St_date_time*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 118 /*move_pos*/: switch (What)
                  {
                    case 0: /*type*/ return 164;/*St_point*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 119 /*Prevent_save*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 120 /*closed*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 121 /*down_pos*/: switch (What)
                  {
                    case 0: /*type*/ return 164;/*St_point*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 122 /*dragging*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 123 /*lmb_down*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 124 /*rmb_down*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 125 /*ignore_rmb_up*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 126 /*closing*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 127 /*time_mouse_up*/: switch (What)
                  {
                    case 0: /*type*/ return 171;/*St_date_time*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 128 /*close_on_mouse_up*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 129 /*delta_wheel*/: switch (What)
                  {
                    case 0: /*type*/ return 4;/*Real*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 130 /*auto_space*/: switch (What)
                  {
                    case 0: /*type*/ return 117;/*Boolean*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 131 /*exposition*/: switch (What)
                  {
                    case 0: /*type*/ return 4;/*Real*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 132 /*last_time_space*/: switch (What)
                  {
                    case 0: /*type*/ return 171;/*St_date_time*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 133 /*alpha*/: switch (What)
                  {
                    case 0: /*type*/ return 4;/*Real*/
                    case 1: /*array*/ return 0;
                    case 2: /*dimension*/ return 0;
                    case 3: /*protected*/ return 0;
                    case 4: /*array_count*/ return 0;
                  }
                  break;
               case 134 /*DATA*/: switch (What)
                  {
                    case 0: /*type*/ return 5;/*String*/
                    case 1: /*array*/ return 1;
                    case 2: /*dimension*/ return 1;
                    case 3: /*protected*/ return 1;
                    case 4: /*array_count*/ return (DATA.Count);
                  }
                  break;
             } //switch
          return 0;
         } //end RTTI_object_info_field

      public override string RTTI_object_get_string (int index, int Index_in_array) //by AL4
         {
          switch (index)
             {
                   case 0: return this.F_Alias; //by AL4;
                   case 1: return ""; //by AL4;
                   case 2: return ""; //by AL4;
                   case 3: return ""; //by AL4;
                   case 4: return ""; //by AL4;
                   case 5: return ""; //by AL4;
                   case 6: return this.F_local_caption; //by AL4;
                   case 7: return ""; //by AL4;
                   case 8: return ""; //by AL4;
                   case 9: return ""; //by AL4;
                   case 10: return ""; //by AL4;
                   case 11: return ""; //by AL4;
                   case 12: return ""; //by AL4;
                   case 13: return ""; //by AL4;
                   case 14: return ""; //by AL4;
                   case 15: return ""; //by AL4;
                   case 16: return ""; //by AL4;
                   case 17: return ""; //by AL4;
                   case 18: return ""; //by AL4;
                   case 19: return ""; //by AL4;
                   case 20: return ""; //by AL4;
                   case 21: return ""; //by AL4;
                   case 22: return ""; //by AL4;
                   case 23: return ""; //by AL4;
                   case 24: return ""; //by AL4;
                   case 25: return this.F_menu_alias; //by AL4;
                   case 26: return ""; //by AL4;
                   case 27: return ""; //by AL4;
                   case 28: return ""; //by AL4;
                   case 29: return ""; //by AL4;
                   case 30: return this.F_Current_column; //by AL4;
                   case 31: return ""; //by AL4;
                   case 32: return ""; //by AL4;
                   case 33: return ""; //by AL4;
                   case 34: return ""; //by AL4;
                   case 35: return ""; //by AL4;
                   case 36: return ""; //by AL4;
                   case 37: return ""; //by AL4;
                   case 38: return ""; //by AL4;
                   case 39: return ""; //by AL4;
                   case 40: return ""; //by AL4;
                   case 41: return ""; //by AL4;
                   case 42: return ""; //by AL4;
                   case 43: return ""; //by AL4;
                   case 44: return ""; //by AL4;
                   case 45: return ""; //by AL4;
                   case 46: return ""; //by AL4;
                   case 47: return this.F_how_to_handle; //by AL4;
                   case 48: return ""; //by AL4;
                   case 49: return this.F_Alias_current_event; //by AL4;
                   case 50: return ""; //by AL4;
                   case 51: return ""; //by AL4;
                   case 52: return ""; //by AL4;
                   case 53: return ""; //by AL4;
                   case 54: return ""; //by AL4;
                   case 55: return ""; //by AL4;
                   case 56: return ""; //by AL4;
                   case 57: return ""; //by AL4;
                   case 58: return ""; //by AL4;
                   case 59: return this.F_Answer; //by AL4;
                   case 60: return ""; //by AL4;
                   case 61: return ""; //by AL4;
                   case 62: return ""; //by AL4;
                   case 63: return ""; //by AL4;
                   case 64: return ""; //by AL4;
                   case 65: return this.F_Ask_caption; //by AL4;
                   case 66: return ""; //by AL4;
                   case 67: return this.F_Program_name; //by AL4;
                   case 68: return ""; //by AL4;
                   case 69: return ""; //by AL4;
                   case 70: return ""; //by AL4;
                   case 71: return ""; //by AL4;
                   case 72: return ""; //by AL4;
                   case 73: return this.F_Current_lang; //by AL4;
                   case 74: return ""; //by AL4;
                   case 75: return ""; //by AL4;
                   case 76: return this.F_Opened_dir; //by AL4;
                   case 77: return this.F_Current_dir; //by AL4;
                   case 78: return this.F_Current_file; //by AL4;
                   case 79: return ""; //by AL4;
                   case 80: return ""; //by AL4;
                   case 81: return ""; //by AL4;
                   case 82: return ""; //by AL4;
                   case 83: return ""; //by AL4;
                   case 84: return ""; //by AL4;
                   case 85: return ""; //by AL4;
                   case 86: return ""; //by AL4;
                   case 87: return ""; //by AL4;
                   case 88: return ""; //by AL4;
                   case 89: return ""; //by AL4;
                   case 90: return this.F_last_rescanned; //by AL4;
                   case 91: return ""; //by AL4;
                   case 92: return this.F_q_cur; //by AL4;
                   case 93: return ""; //by AL4;
                   case 94: return ""; //by AL4;
                   case 95: return ""; //by AL4;
                   case 96: return ""; //by AL4;
                   case 97: return ""; //by AL4;
                   case 98: return ""; //by AL4;
                   case 99: return ""; //by AL4;
                   case 100: return ""; //by AL4;
                   case 101: return ""; //by AL4;
                   case 102: return ""; //by AL4;
                   case 103: return ""; //by AL4;
                   case 104: return ""; //by AL4;
                   case 105: return ""; //by AL4;
                   case 106: return ""; //by AL4;
                   case 107: return ""; //by AL4;
                   case 108: return ""; //by AL4;
                   case 109: return ""; //by AL4;
                   case 110: return ""; //by AL4;
                   case 111: return this.F_Viewing_dir; //by AL4;
                   case 112: return ""; //by AL4;
                   case 113: return ""; //by AL4;
                   case 114: return ""; //by AL4;
                   case 115: return ""; //by AL4;
                   case 116: return ""; //by AL4;
                   case 117: return ""; //by AL4;
                   case 118: return ""; //by AL4;
                   case 119: return ""; //by AL4;
                   case 120: return ""; //by AL4;
                   case 121: return ""; //by AL4;
                   case 122: return ""; //by AL4;
                   case 123: return ""; //by AL4;
                   case 124: return ""; //by AL4;
                   case 125: return ""; //by AL4;
                   case 126: return ""; //by AL4;
                   case 127: return ""; //by AL4;
                   case 128: return ""; //by AL4;
                   case 129: return ""; //by AL4;
                   case 130: return ""; //by AL4;
                   case 131: return ""; //by AL4;
                   case 132: return ""; //by AL4;
                   case 133: return ""; //by AL4;
                   case 134: return ""; //by AL4;
               default: return ""; //by AL4;
               } // end switch
         } //end RTTI_object_get_string

      public override Boolean /*BOOLEAN*/ RTTI_object_set_bool (int index, Boolean /*BOOLEAN*/ Value, int Index_in_array) //by AL4
         {
          switch (index)
             {
                   case 0: return false; //by AL4;
                   case 1: return false; //by AL4;
                   case 2: return false; //by AL4;
                   case 3: return false; //by AL4;
                   case 4: this.F_in_construct  = Value; //by AL4;
                          return true;
                   case 5: return false; //by AL4;
                   case 6: return false; //by AL4;
                   case 7: this.F_No_frame  = Value; //by AL4;
                          return true;
                   case 8: this.F_No_borders  = Value; //by AL4;
                          return true;
                   case 9: this.F_Custom_colors  = Value; //by AL4;
                          return true;
                   case 10: return false; //by AL4;
                   case 11: return false; //by AL4;
                   case 12: return false; //by AL4;
                   case 13: return false; //by AL4;
                   case 14: return false; //by AL4;
                   case 15: return false; //by AL4;
                   case 16: return false; //by AL4;
                   case 17: return false; //by AL4;
                   case 18: return false; //by AL4;
                   case 19: this.F_local_form_visible  = Value; //by AL4;
                          return true;
                   case 20: return false; //by AL4;
                   case 21: this.F_Do_not_close  = Value; //by AL4;
                          return true;
                   case 22: this.F_is_closed  = Value; //by AL4;
                          return true;
                   case 23: this.F_Closed  = Value; //by AL4;
                          return true;
                   case 24: return false; //by AL4;
                   case 25: return false; //by AL4;
                   case 26: this.F_tracking_menu_sel  = Value; //by AL4;
                          return true;
                   case 27: return false; //by AL4;
                   case 28: return false; //by AL4;
                   case 29: return false; //by AL4;
                   case 30: return false; //by AL4;
                   case 31: return false; //by AL4;
                   case 32: return false; //by AL4;
                   case 33: return false; //by AL4;
                   case 34: return false; //by AL4;
                   case 35: return false; //by AL4;
                   case 36: this.F_any_change_handling  = Value; //by AL4;
                          return true;
                   case 37: return false; //by AL4;
                   case 38: return false; //by AL4;
                   case 39: this.F_need_any_change  = Value; //by AL4;
                          return true;
                   case 40: return false; //by AL4;
                   case 41: this.F_any_change_while_suspended  = Value; //by AL4;
                          return true;
                   case 42: this.F_adjust_horizontal_controls  = Value; //by AL4;
                          return true;
                   case 43: return false; //by AL4;
                   case 44: return false; //by AL4;
                   case 45: this.F_Can_stop_long_operation  = Value; //by AL4;
                          return true;
                   case 46: return false; //by AL4;
                   case 47: return false; //by AL4;
                   case 48: return false; //by AL4;
                   case 49: return false; //by AL4;
                   case 50: return false; //by AL4;
                   case 51: return false; //by AL4;
                   case 52: return false; //by AL4;
                   case 53: return false; //by AL4;
                   case 54: this.F_loaded_bounds  = Value; //by AL4;
                          return true;
                   case 55: return false; //by AL4;
                   case 56: return false; //by AL4;
                   case 57: return false; //by AL4;
                   case 58: this.F_Ready  = Value; //by AL4;
                          return true;
                   case 59: return false; //by AL4;
                   case 60: return false; //by AL4;
                   case 61: return false; //by AL4;
                   case 62: return false; //by AL4;
                   case 63: return false; //by AL4;
                   case 64: this.F_Ask_app_name  = Value; //by AL4;
                          return true;
                   case 65: return false; //by AL4;
                   case 66: return false; //by AL4;
                   case 67: return false; //by AL4;
                   case 68: return false; //by AL4;
                   case 69: return false; //by AL4;
                   case 70: return false; //by AL4;
                   case 71: return false; //by AL4;
                   case 72: return false; //by AL4;
                   case 73: return false; //by AL4;
                   case 74: return false; //by AL4;
                   case 75: return false; //by AL4;
                   case 76: return false; //by AL4;
                   case 77: return false; //by AL4;
                   case 78: return false; //by AL4;
                   case 79: return false; //by AL4;
                   case 80: return false; //by AL4;
                   case 81: this.F_handling_timer  = Value; //by AL4;
                          return true;
                   case 82: return false; //by AL4;
                   case 83: return false; //by AL4;
                   case 84: this.F_Scrolling  = Value; //by AL4;
                          return true;
                   case 85: return false; //by AL4;
                   case 86: return false; //by AL4;
                   case 87: return false; //by AL4;
                   case 88: this.F_debug_rescan  = Value; //by AL4;
                          return true;
                   case 89: return false; //by AL4;
                   case 90: return false; //by AL4;
                   case 91: return false; //by AL4;
                   case 92: return false; //by AL4;
                   case 93: return false; //by AL4;
                   case 94: return false; //by AL4;
                   case 95: return false; //by AL4;
                   case 96: this.F_Show_1  = Value; //by AL4;
                          return true;
                   case 97: return false; //by AL4;
                   case 98: return false; //by AL4;
                   case 99: return false; //by AL4;
                   case 100: this.F_scrolling_vertical  = Value; //by AL4;
                          return true;
                   case 101: this.F_need_cat  = Value; //by AL4;
                          return true;
                   case 102: return false; //by AL4;
                   case 103: this.F_paint_fit  = Value; //by AL4;
                          return true;
                   case 104: return false; //by AL4;
                   case 105: return false; //by AL4;
                   case 106: return false; //by AL4;
                   case 107: return false; //by AL4;
                   case 108: return false; //by AL4;
                   case 109: return false; //by AL4;
                   case 110: this.F_all_thumbs_are_loaded  = Value; //by AL4;
                          return true;
                   case 111: return false; //by AL4;
                   case 112: return false; //by AL4;
                   case 113: return false; //by AL4;
                   case 114: return false; //by AL4;
                   case 115: return false; //by AL4;
                   case 116: return false; //by AL4;
                   case 117: return false; //by AL4;
                   case 118: return false; //by AL4;
                   case 119: this.F_Prevent_save  = Value; //by AL4;
                          return true;
                   case 120: this.F_closed_form  = Value; //by AL4;
                          return true;
                   case 121: return false; //by AL4;
                   case 122: this.F_dragging  = Value; //by AL4;
                          return true;
                   case 123: this.F_lmb_down  = Value; //by AL4;
                          return true;
                   case 124: this.F_rmb_down  = Value; //by AL4;
                          return true;
                   case 125: this.F_ignore_rmb_up  = Value; //by AL4;
                          return true;
                   case 126: this.F_closing  = Value; //by AL4;
                          return true;
                   case 127: return false; //by AL4;
                   case 128: this.F_close_on_mouse_up  = Value; //by AL4;
                          return true;
                   case 129: return false; //by AL4;
                   case 130: this.F_auto_space  = Value; //by AL4;
                          return true;
                   case 131: return false; //by AL4;
                   case 132: return false; //by AL4;
                   case 133: return false; //by AL4;
                   case 134: return false; //by AL4;
               default: return false; //by AL4;
               } // end switch
         } //end RTTI_object_set_bool

      public override Boolean /*BOOLEAN*/ RTTI_object_set_int (int index, Int64 /*INTEGER_64*/ Value, int Index_in_array) //by AL4
         {
          switch (index)
             {
                   case 0: return false; //by AL4;
                   case 1: return false; //by AL4;
                   case 2: this.F_Handle  = Value; //by AL4;
                          return true;
                   case 3: return false; //by AL4;
                   case 4: return false; //by AL4;
                   case 5: this.F_local_window_handle  = Value; //by AL4;
                          return true;
                   case 6: return false; //by AL4;
                   case 7: return false; //by AL4;
                   case 8: return false; //by AL4;
                   case 9: return false; //by AL4;
                   case 10: this.F_Custom_foreground  = Value; //by AL4;
                          return true;
                   case 11: this.F_Custom_background  = Value; //by AL4;
                          return true;
                   case 12: return false; //by AL4;
                   case 13: return false; //by AL4;
                   case 14: return false; //by AL4;
                   case 15: return false; //by AL4;
                   case 16: return false; //by AL4;
                   case 17: return false; //by AL4;
                   case 18: return false; //by AL4;
                   case 19: return false; //by AL4;
                   case 20: this.F_reason_closing  = (byte /*BYTE*/)Value; //by AL4;
                          return true;
                   case 21: return false; //by AL4;
                   case 22: return false; //by AL4;
                   case 23: return false; //by AL4;
                   case 24: return false; //by AL4;
                   case 25: return false; //by AL4;
                   case 26: return false; //by AL4;
                   case 27: return false; //by AL4;
                   case 28: return false; //by AL4;
                   case 29: return false; //by AL4;
                   case 30: return false; //by AL4;
                   case 31: return false; //by AL4;
                   case 32: return false; //by AL4;
                   case 33: return false; //by AL4;
                   case 34: return false; //by AL4;
                   case 35: this.F_count_sel_change  = Value; //by AL4;
                          return true;
                   case 36: return false; //by AL4;
                   case 37: this.F_level_event  = Value; //by AL4;
                          return true;
                   case 38: this.F_level_inc_on_event_kind  = (byte /*BYTE*/)Value; //by AL4;
                          return true;
                   case 39: return false; //by AL4;
                   case 40: this.F_suspended_count  = Value; //by AL4;
                          return true;
                   case 41: return false; //by AL4;
                   case 42: return false; //by AL4;
                   case 43: return false; //by AL4;
                   case 44: return false; //by AL4;
                   case 45: return false; //by AL4;
                   case 46: this.F_In_long_operation  = Value; //by AL4;
                          return true;
                   case 47: return false; //by AL4;
                   case 48: this.F_Current_event  = (byte /*BYTE*/)Value; //by AL4;
                          return true;
                   case 49: return false; //by AL4;
                   case 50: return false; //by AL4;
                   case 51: return false; //by AL4;
                   case 52: return false; //by AL4;
                   case 53: return false; //by AL4;
                   case 54: return false; //by AL4;
                   case 55: this.F_local_form_state  = (byte /*BYTE*/)Value; //by AL4;
                          return true;
                   case 56: this.F_in_process_count  = Value; //by AL4;
                          return true;
                   case 57: return false; //by AL4;
                   case 58: return false; //by AL4;
                   case 59: return false; //by AL4;
                   case 60: this.F_total_adj  = Value; //by AL4;
                          return true;
                   case 61: return false; //by AL4;
                   case 62: this.F_anchoring  = Value; //by AL4;
                          return true;
                   case 63: return false; //by AL4;
                   case 64: return false; //by AL4;
                   case 65: return false; //by AL4;
                   case 66: return false; //by AL4;
                   case 67: return false; //by AL4;
                   case 68: return false; //by AL4;
                   case 69: return false; //by AL4;
                   case 70: return false; //by AL4;
                   case 71: return false; //by AL4;
                   case 72: return false; //by AL4;
                   case 73: return false; //by AL4;
                   case 74: return false; //by AL4;
                   case 75: return false; //by AL4;
                   case 76: return false; //by AL4;
                   case 77: return false; //by AL4;
                   case 78: return false; //by AL4;
                   case 79: return false; //by AL4;
                   case 80: return false; //by AL4;
                   case 81: return false; //by AL4;
                   case 82: this.F_last_frame_auto_space  = Value; //by AL4;
                          return true;
                   case 83: return false; //by AL4;
                   case 84: return false; //by AL4;
                   case 85: return false; //by AL4;
                   case 86: return false; //by AL4;
                   case 87: this.F_rest_to_erase  = Value; //by AL4;
                          return true;
                   case 88: return false; //by AL4;
                   case 89: return false; //by AL4;
                   case 90: return false; //by AL4;
                   case 91: return false; //by AL4;
                   case 92: return false; //by AL4;
                   case 93: return false; //by AL4;
                   case 94: return false; //by AL4;
                   case 95: return false; //by AL4;
                   case 96: return false; //by AL4;
                   case 97: return false; //by AL4;
                   case 98: return false; //by AL4;
                   case 99: this.F_Current_frame  = Value; //by AL4;
                          return true;
                   case 100: return false; //by AL4;
                   case 101: return false; //by AL4;
                   case 102: this.F_last_n  = Value; //by AL4;
                          return true;
                   case 103: return false; //by AL4;
                   case 104: return false; //by AL4;
                   case 105: return false; //by AL4;
                   case 106: return false; //by AL4;
                   case 107: this.F_next_to_collage  = Value; //by AL4;
                          return true;
                   case 108: return false; //by AL4;
                   case 109: return false; //by AL4;
                   case 110: return false; //by AL4;
                   case 111: return false; //by AL4;
                   case 112: this.F_xxx  = Value; //by AL4;
                          return true;
                   case 113: return false; //by AL4;
                   case 114: this.F_buttons_drawn  = Value; //by AL4;
                          return true;
                   case 115: this.F_drawn_active_scroll  = Value; //by AL4;
                          return true;
                   case 116: return false; //by AL4;
                   case 117: return false; //by AL4;
                   case 118: return false; //by AL4;
                   case 119: return false; //by AL4;
                   case 120: return false; //by AL4;
                   case 121: return false; //by AL4;
                   case 122: return false; //by AL4;
                   case 123: return false; //by AL4;
                   case 124: return false; //by AL4;
                   case 125: return false; //by AL4;
                   case 126: return false; //by AL4;
                   case 127: return false; //by AL4;
                   case 128: return false; //by AL4;
                   case 129: return false; //by AL4;
                   case 130: return false; //by AL4;
                   case 131: return false; //by AL4;
                   case 132: return false; //by AL4;
                   case 133: return false; //by AL4;
                   case 134: return false; //by AL4;
               default: return false; //by AL4;
               } // end switch
         } //end RTTI_object_set_int

      public override Boolean /*BOOLEAN*/ RTTI_object_set_real (int index, double /*REAL*/ Value, int Index_in_array) //by AL4
         {
          switch (index)
             {
                   case 0: return false; //by AL4;
                   case 1: return false; //by AL4;
                   case 2: return false; //by AL4;
                   case 3: return false; //by AL4;
                   case 4: return false; //by AL4;
                   case 5: return false; //by AL4;
                   case 6: return false; //by AL4;
                   case 7: return false; //by AL4;
                   case 8: return false; //by AL4;
                   case 9: return false; //by AL4;
                   case 10: return false; //by AL4;
                   case 11: return false; //by AL4;
                   case 12: return false; //by AL4;
                   case 13: this.F_want_width  = Value; //by AL4;
                          return true;
                   case 14: this.F_want_height  = Value; //by AL4;
                          return true;
                   case 15: this.F_min_w  = Value; //by AL4;
                          return true;
                   case 16: this.F_min_h  = Value; //by AL4;
                          return true;
                   case 17: return false; //by AL4;
                   case 18: return false; //by AL4;
                   case 19: return false; //by AL4;
                   case 20: return false; //by AL4;
                   case 21: return false; //by AL4;
                   case 22: return false; //by AL4;
                   case 23: return false; //by AL4;
                   case 24: return false; //by AL4;
                   case 25: return false; //by AL4;
                   case 26: return false; //by AL4;
                   case 27: return false; //by AL4;
                   case 28: return false; //by AL4;
                   case 29: return false; //by AL4;
                   case 30: return false; //by AL4;
                   case 31: return false; //by AL4;
                   case 32: return false; //by AL4;
                   case 33: this.F_r_vertical_wheel  = Value; //by AL4;
                          return true;
                   case 34: return false; //by AL4;
                   case 35: return false; //by AL4;
                   case 36: return false; //by AL4;
                   case 37: return false; //by AL4;
                   case 38: return false; //by AL4;
                   case 39: return false; //by AL4;
                   case 40: return false; //by AL4;
                   case 41: return false; //by AL4;
                   case 42: return false; //by AL4;
                   case 43: return false; //by AL4;
                   case 44: return false; //by AL4;
                   case 45: return false; //by AL4;
                   case 46: return false; //by AL4;
                   case 47: return false; //by AL4;
                   case 48: return false; //by AL4;
                   case 49: return false; //by AL4;
                   case 50: return false; //by AL4;
                   case 51: return false; //by AL4;
                   case 52: return false; //by AL4;
                   case 53: return false; //by AL4;
                   case 54: return false; //by AL4;
                   case 55: return false; //by AL4;
                   case 56: return false; //by AL4;
                   case 57: return false; //by AL4;
                   case 58: return false; //by AL4;
                   case 59: return false; //by AL4;
                   case 60: return false; //by AL4;
                   case 61: return false; //by AL4;
                   case 62: return false; //by AL4;
                   case 63: return false; //by AL4;
                   case 64: return false; //by AL4;
                   case 65: return false; //by AL4;
                   case 66: return false; //by AL4;
                   case 67: return false; //by AL4;
                   case 68: return false; //by AL4;
                   case 69: return false; //by AL4;
                   case 70: return false; //by AL4;
                   case 71: return false; //by AL4;
                   case 72: return false; //by AL4;
                   case 73: return false; //by AL4;
                   case 74: return false; //by AL4;
                   case 75: return false; //by AL4;
                   case 76: return false; //by AL4;
                   case 77: return false; //by AL4;
                   case 78: return false; //by AL4;
                   case 79: return false; //by AL4;
                   case 80: return false; //by AL4;
                   case 81: return false; //by AL4;
                   case 82: return false; //by AL4;
                   case 83: return false; //by AL4;
                   case 84: return false; //by AL4;
                   case 85: return false; //by AL4;
                   case 86: return false; //by AL4;
                   case 87: return false; //by AL4;
                   case 88: return false; //by AL4;
                   case 89: return false; //by AL4;
                   case 90: return false; //by AL4;
                   case 91: return false; //by AL4;
                   case 92: return false; //by AL4;
                   case 93: this.F_K_main  = Value; //by AL4;
                          return true;
                   case 94: return false; //by AL4;
                   case 95: this.F_stored_gap  = Value; //by AL4;
                          return true;
                   case 96: return false; //by AL4;
                   case 97: return false; //by AL4;
                   case 98: this.F_scale  = Value; //by AL4;
                          return true;
                   case 99: return false; //by AL4;
                   case 100: return false; //by AL4;
                   case 101: return false; //by AL4;
                   case 102: return false; //by AL4;
                   case 103: return false; //by AL4;
                   case 104: return false; //by AL4;
                   case 105: this.F_top_y  = Value; //by AL4;
                          return true;
                   case 106: this.F_bottom_y  = Value; //by AL4;
                          return true;
                   case 107: return false; //by AL4;
                   case 108: return false; //by AL4;
                   case 109: return false; //by AL4;
                   case 110: return false; //by AL4;
                   case 111: return false; //by AL4;
                   case 112: return false; //by AL4;
                   case 113: return false; //by AL4;
                   case 114: return false; //by AL4;
                   case 115: return false; //by AL4;
                   case 116: return false; //by AL4;
                   case 117: return false; //by AL4;
                   case 118: return false; //by AL4;
                   case 119: return false; //by AL4;
                   case 120: return false; //by AL4;
                   case 121: return false; //by AL4;
                   case 122: return false; //by AL4;
                   case 123: return false; //by AL4;
                   case 124: return false; //by AL4;
                   case 125: return false; //by AL4;
                   case 126: return false; //by AL4;
                   case 127: return false; //by AL4;
                   case 128: return false; //by AL4;
                   case 129: this.F_delta_wheel  = Value; //by AL4;
                          return true;
                   case 130: return false; //by AL4;
                   case 131: this.F_exposition  = Value; //by AL4;
                          return true;
                   case 132: return false; //by AL4;
                   case 133: this.F_alpha  = Value; //by AL4;
                          return true;
                   case 134: return false; //by AL4;
               default: return false; //by AL4;
               } // end switch
         } //end RTTI_object_set_real

      public override Boolean /*BOOLEAN*/ RTTI_object_set_string (int index, string Value, int Index_in_array) //by AL4
         {
          switch (index)
             {
                   case 0: this.F_Alias = Value;
                          break;
                   case 1: return false; //by AL4;
                   case 2: return false; //by AL4;
                   case 3: return false; //by AL4;
                   case 4: return false; //by AL4;
                   case 5: return false; //by AL4;
                   case 6: this.F_local_caption = Value;
                          break;
                   case 7: return false; //by AL4;
                   case 8: return false; //by AL4;
                   case 9: return false; //by AL4;
                   case 10: return false; //by AL4;
                   case 11: return false; //by AL4;
                   case 12: return false; //by AL4;
                   case 13: return false; //by AL4;
                   case 14: return false; //by AL4;
                   case 15: return false; //by AL4;
                   case 16: return false; //by AL4;
                   case 17: return false; //by AL4;
                   case 18: return false; //by AL4;
                   case 19: return false; //by AL4;
                   case 20: return false; //by AL4;
                   case 21: return false; //by AL4;
                   case 22: return false; //by AL4;
                   case 23: return false; //by AL4;
                   case 24: return false; //by AL4;
                   case 25: this.F_menu_alias = Value;
                          break;
                   case 26: return false; //by AL4;
                   case 27: return false; //by AL4;
                   case 28: return false; //by AL4;
                   case 29: return false; //by AL4;
                   case 30: this.F_Current_column = Value;
                          break;
                   case 31: return false; //by AL4;
                   case 32: return false; //by AL4;
                   case 33: return false; //by AL4;
                   case 34: return false; //by AL4;
                   case 35: return false; //by AL4;
                   case 36: return false; //by AL4;
                   case 37: return false; //by AL4;
                   case 38: return false; //by AL4;
                   case 39: return false; //by AL4;
                   case 40: return false; //by AL4;
                   case 41: return false; //by AL4;
                   case 42: return false; //by AL4;
                   case 43: return false; //by AL4;
                   case 44: return false; //by AL4;
                   case 45: return false; //by AL4;
                   case 46: return false; //by AL4;
                   case 47: this.F_how_to_handle = Value;
                          break;
                   case 48: return false; //by AL4;
                   case 49: this.F_Alias_current_event = Value;
                          break;
                   case 50: return false; //by AL4;
                   case 51: return false; //by AL4;
                   case 52: return false; //by AL4;
                   case 53: return false; //by AL4;
                   case 54: return false; //by AL4;
                   case 55: return false; //by AL4;
                   case 56: return false; //by AL4;
                   case 57: return false; //by AL4;
                   case 58: return false; //by AL4;
                   case 59: this.F_Answer = Value;
                          break;
                   case 60: return false; //by AL4;
                   case 61: return false; //by AL4;
                   case 62: return false; //by AL4;
                   case 63: return false; //by AL4;
                   case 64: return false; //by AL4;
                   case 65: this.F_Ask_caption = Value;
                          break;
                   case 66: return false; //by AL4;
                   case 67: this.F_Program_name = Value;
                          break;
                   case 68: return false; //by AL4;
                   case 69: return false; //by AL4;
                   case 70: return false; //by AL4;
                   case 71: return false; //by AL4;
                   case 72: return false; //by AL4;
                   case 73: this.F_Current_lang = Value;
                          break;
                   case 74: return false; //by AL4;
                   case 75: return false; //by AL4;
                   case 76: this.F_Opened_dir = Value;
                          break;
                   case 77: this.F_Current_dir = Value;
                          break;
                   case 78: this.F_Current_file = Value;
                          break;
                   case 79: return false; //by AL4;
                   case 80: return false; //by AL4;
                   case 81: return false; //by AL4;
                   case 82: return false; //by AL4;
                   case 83: return false; //by AL4;
                   case 84: return false; //by AL4;
                   case 85: return false; //by AL4;
                   case 86: return false; //by AL4;
                   case 87: return false; //by AL4;
                   case 88: return false; //by AL4;
                   case 89: return false; //by AL4;
                   case 90: this.F_last_rescanned = Value;
                          break;
                   case 91: return false; //by AL4;
                   case 92: this.F_q_cur = Value;
                          break;
                   case 93: return false; //by AL4;
                   case 94: return false; //by AL4;
                   case 95: return false; //by AL4;
                   case 96: return false; //by AL4;
                   case 97: return false; //by AL4;
                   case 98: return false; //by AL4;
                   case 99: return false; //by AL4;
                   case 100: return false; //by AL4;
                   case 101: return false; //by AL4;
                   case 102: return false; //by AL4;
                   case 103: return false; //by AL4;
                   case 104: return false; //by AL4;
                   case 105: return false; //by AL4;
                   case 106: return false; //by AL4;
                   case 107: return false; //by AL4;
                   case 108: return false; //by AL4;
                   case 109: return false; //by AL4;
                   case 110: return false; //by AL4;
                   case 111: this.F_Viewing_dir = Value;
                          break;
                   case 112: return false; //by AL4;
                   case 113: return false; //by AL4;
                   case 114: return false; //by AL4;
                   case 115: return false; //by AL4;
                   case 116: return false; //by AL4;
                   case 117: return false; //by AL4;
                   case 118: return false; //by AL4;
                   case 119: return false; //by AL4;
                   case 120: return false; //by AL4;
                   case 121: return false; //by AL4;
                   case 122: return false; //by AL4;
                   case 123: return false; //by AL4;
                   case 124: return false; //by AL4;
                   case 125: return false; //by AL4;
                   case 126: return false; //by AL4;
                   case 127: return false; //by AL4;
                   case 128: return false; //by AL4;
                   case 129: return false; //by AL4;
                   case 130: return false; //by AL4;
                   case 131: return false; //by AL4;
                   case 132: return false; //by AL4;
                   case 133: return false; //by AL4;
                   case 134: return false; //by AL4;
             } // end switch
          return false;
         } //end RTTI_object_set_string

      public new C_Collage_viewer Write
         {
         get
            {
              return ((C_Collage_viewer)(this.write));
            }
          set
            {
              this.write = value;
            }
         }

      public C_Collage_viewer ()
         {
          this.DO = new Methods_C_Collage_viewer(this);
         }
      public static AL4.Ref_obj New ()
         {
          C_Collage_viewer Result;
          Result = new C_Collage_viewer();
          //next line - it belongs to Methods_New_object
          Result.hard_link = new AL4.Ref_obj(Result,0);
          Result.weak_link = new AL4.Ref_obj(Result,1);
          Result.Write = Result;
          Result.Do.This_obj = Result.weak_link.Obj;

          Do_init_fields_simple(Result);
          Do_init_fields_not_simple(Result);
          return Result.hard_link;
         }
      public static void Do_init_fields_simple (C_Collage_viewer Result)
         {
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
          Result.F_Can_stop_long_operation = true;
          Result.F_In_long_operation = 0;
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
          Result.F_Program_name = "AL4View";
          Result.F_Current_lang = "";
          Result.F_Opened_dir = "";
          Result.F_Current_dir = "";
          Result.F_Current_file = "";
          Result.F_handling_timer = false;
          Result.F_last_frame_auto_space = 0;
          Result.F_Scrolling = false;
          Result.F_rest_to_erase = 0;
          Result.F_debug_rescan = false;
          Result.F_last_rescanned = "";
          Result.F_q_cur = "";
          Result.F_K_main = 1;
          Result.F_stored_gap = 0;
          Result.F_Show_1 = false;
          Result.F_scale = 1;
          Result.F_Current_frame = 0;
          Result.F_scrolling_vertical = false;
          Result.F_need_cat = false;
          Result.F_last_n = 0;
          Result.F_paint_fit = false;
          Result.F_top_y = 0;
          Result.F_bottom_y = 0;
          Result.F_next_to_collage = 0;
          Result.F_all_thumbs_are_loaded = false;
          Result.F_Viewing_dir = "";
          Result.F_xxx = 0;
          Result.F_buttons_drawn = 0;
          Result.F_drawn_active_scroll = 0;
          Result.F_Prevent_save = true;
          Result.F_closed_form = false;
          Result.F_dragging = false;
          Result.F_lmb_down = false;
          Result.F_rmb_down = false;
          Result.F_ignore_rmb_up = false;
          Result.F_closing = false;
          Result.F_close_on_mouse_up = false;
          Result.F_delta_wheel = 0;
          Result.F_auto_space = false;
          Result.F_exposition = 1000;
          Result.F_alpha = 0;
         }
      public static void Do_init_fields_not_simple (C_Collage_viewer Result)
         {
          Result.F_Child = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          Result.F_Screen_ = C_Screen.NoneObj_C_Screen.hard_link;
          Result.F_last_time_call_rescan_dir = C_Date_time.St_date_time.New();
          Result.F_time_scrolled = C_Date_time.St_date_time.New();
          Result.F_last_handled = C_Image.NoneObj_C_Image.hard_link;
          Result.F_Image = C_Image.NoneObj_C_Image.hard_link;
          Result.F_image_dest = C_Geometry.St_rect.New();
          Result.F_Last_position = C_Geometry.St_rect.New();
          Result.F_Loading = new AL4.DynAObjHard(C_Thread.NoneObj_C_Thread.hard_link);
          Result.F_buttons = new AL4.DynAObjHard(C_Collage_viewer.St_scroll_button.NoneObj_St_scroll_button.hard_link);
          Result.F_prev_mouse_move_pos = C_Geometry.St_point.New();
          Result.F_prev_pos_time = C_Date_time.St_date_time.New();
          Result.F_move_pos = C_Geometry.St_point.New();
          Result.F_down_pos = C_Geometry.St_point.New();
          Result.F_time_mouse_up = C_Date_time.St_date_time.New();
          Result.F_last_time_space = C_Date_time.St_date_time.New();
          Result.F_Additional = C_Additional_collage.NoneObj_C_Additional_collage.hard_link;
          Result.F_PB = C_Paintbox.NoneObj_C_Paintbox.hard_link;
          Result.F_Timer_1 = C_Timer.NoneObj_C_Timer.hard_link;
          Result.F_Timer_2 = C_Timer.NoneObj_C_Timer.hard_link;
          Result.F_Timer_gif = C_Timer.NoneObj_C_Timer.hard_link;
          Result.F_Dialog_open = C_Dialog_file.NoneObj_C_Dialog_file.hard_link;
          Result.F_cur_image = C_Image.NoneObj_C_Image.hard_link;
          Result.F_All_images = new AL4.DynAObjHard(C_Image.NoneObj_C_Image.hard_link);
          Result.F_wait = C_Rescan_dir.NoneObj_C_Rescan_dir.hard_link;
          Result.F_scanner = C_Rescan_dir.NoneObj_C_Rescan_dir.hard_link;
          Result.F_all_dir = new AL4.DynAStr();
          Result.F_dir_q = new AL4.DynAStr();
          Result.F_sender_ = C_Control.NoneObj_C_Control.hard_link;
          Result.F_local_form_bounds = C_Geometry.St_rect.New();
          Result.F_local_monitors = new AL4.DynAObjHard(C_Geometry.St_rect.NoneObj_St_rect.hard_link);
          Result.F_current_modal_dialog_ = C_Form.NoneObj_C_Form.hard_link;
          Result.F_columns = new AL4.DynAInt();
          Result.F_aliases = new AL4.DynAStr();
          Result.F_aligns = new AL4.DynABool();
          Result.F_Default_button = C_Button.NoneObj_C_Button.hard_link;
          Result.F_Cancel_button = C_Button.NoneObj_C_Button.hard_link;
          Result.F_Key = C_Form.St_key_info.New();
          Result.F_grayable = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          Result.F_can_hide = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          Result.F_stack_senders = new AL4.DynAObjHard(C_Control.NoneObj_C_Control.hard_link);
          Result.F_stack_kinds = new AL4.DynAByte();
          Result.F_queue_events = new AL4.DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
          Result.F_handling_events = new AL4.DynAObjHard(C_Form.St_event_q.NoneObj_St_event_q.hard_link);
          Result.F_parent_form_ = C_Form.NoneObj_C_Form.hard_link;
          Result.F_last_c = C_Control.NoneObj_C_Control.hard_link;
          Result.F_Ask_size = C_Geometry.St_point.New();
         }
      public static AL4.Ref_obj New_nofields ()
         {
          C_Collage_viewer Result;
          Result = new C_Collage_viewer();
          //next line - it belongs to Methods_New_object
          Result.hard_link = new AL4.Ref_obj(Result,2);//created from New_nofields - no fields constructed
          Result.weak_link = new AL4.Ref_obj(Result,1);
          Result.Write = Result;
          Result.Do.This_obj = Result.weak_link.Obj;

          return Result.hard_link;
         }
      public static AL4.Ref_obj New_owned (AL4.Ref_obj owner)
         {
          AL4.Ref_obj Result;
          Result = New();
          Result.Obj.Owned_by(owner);
          return Result;
         }
      public static void /*Class*/ init_class_C_Collage_viewer ()
         {
          NoneObj_C_Collage_viewer = (C_Collage_viewer)New_nofields().Obj;
          NoneObj_C_Collage_viewer.hard_link.Count = -1;
          NoneObj_C_Collage_viewer.Is_NONE_object = true;
          DummyObj_C_Collage_viewer = (C_Collage_viewer)New_nofields().Obj;
          NoneObj_C_Collage_viewer.write = DummyObj_C_Collage_viewer;
          NoneObj_C_Collage_viewer.DO = new Noneclass_C_Collage_viewer(NoneObj_C_Collage_viewer);
          DummyObj_C_Collage_viewer.DO = new Noneclass_C_Collage_viewer(DummyObj_C_Collage_viewer);
         } //end init_class_C_Collage_viewer

      public override AL4.AL4_object NONE_base_obj() //by AL4
         {
          return C_Form.NoneObj_C_Form;
         } //end NONE_base_obj

      public override AL4.Ref_obj NONE_obj_instance() //by AL4
         {
          return NoneObj_C_Collage_viewer.hard_link;
         } //end NONE_obj_instance

      [System.STAThread]
      static void Main(string[] args)
         {
          for (int i = 0; i < args.Length; i++)
             {
              AL4.AL4_system.System_parameters.Add(args[i]);
             }
          AL4.AL4_object.init_class_AL4_object();
          init_class_C_Collage_viewer();
          C_Basic_types.init_class_C_Basic_types();
          C_Image.init_class_C_Image();
          C_Rescan_dir.init_class_C_Rescan_dir();
          C_Localize_str.init_class_C_Localize_str();
          C_Bmp.init_class_C_Bmp();
          C_Gif.init_class_C_Gif();
          C_Jpeg.init_class_C_Jpeg();
          C_Png.init_class_C_Png();
          C_Pcd.init_class_C_Pcd();
          C_Pcx.init_class_C_Pcx();
          C_Psd.init_class_C_Psd();
          C_Tga.init_class_C_Tga();
          C_Tiff.init_class_C_Tiff();
          C_WebP.init_class_C_WebP();
          C_Xpm.init_class_C_Xpm();
          C_Thread.init_class_C_Thread();
          C_AL4_form.init_class_C_AL4_form();
          C_Additional_collage.init_class_C_Additional_collage();
          C_Screen.init_class_C_Screen();
          C_Long_operation.init_class_C_Long_operation();
          C_Form.init_class_C_Form();
          C_Dialog.init_class_C_Dialog();
          C_Form_common.init_class_C_Form_common();
          C_Dialog_common.init_class_C_Dialog_common();
          C_Menu.init_class_C_Menu();
          C_Control.init_class_C_Control();
          C_Label.init_class_C_Label();
          C_Button.init_class_C_Button();
          C_Checkbox.init_class_C_Checkbox();
          C_Edit.init_class_C_Edit();
          C_Date.init_class_C_Date();
          C_Memo.init_class_C_Memo();
          C_Combo.init_class_C_Combo();
          C_Listbox.init_class_C_Listbox();
          C_Progress.init_class_C_Progress();
          C_Paintbox.init_class_C_Paintbox();
          C_Paint_turtle.init_class_C_Paint_turtle();
          C_Paint_lines.init_class_C_Paint_lines();
          C_Paint_table.init_class_C_Paint_table();
          C_Paint_tabs.init_class_C_Paint_tabs();
          C_Paint_tree.init_class_C_Paint_tree();
          C_Dialog_file.init_class_C_Dialog_file();
          C_Dialog_dir.init_class_C_Dialog_dir();
          C_Timer.init_class_C_Timer();
          C_Separator.init_class_C_Separator();
          C_Canvas.init_class_C_Canvas();
          C_Colors.init_class_C_Colors();
          C_Geometry.init_class_C_Geometry();
          C_Font.init_class_C_Font();
          C_Bitmap.init_class_C_Bitmap();
          C_String_functions.init_class_C_String_functions();
          C_System_functions.init_class_C_System_functions();
          C_Date_time.init_class_C_Date_time();
          C_Sound.init_class_C_Sound();
          C_Mathematics.init_class_C_Mathematics();
          C_Sorting.init_class_C_Sorting();
          C_Keyboard.init_class_C_Keyboard();
          C_Console.init_class_C_Console();
          C_Random_soft.init_class_C_Random_soft();
          C_Config.init_class_C_Config();
          C_Clipboard.init_class_C_Clipboard();
          C_Errors.init_class_C_Errors();
          C_Long_int.init_class_C_Long_int();
          C_File_path.init_class_C_File_path();
          C_Text_file.init_class_C_Text_file();
          C_Stream.init_class_C_Stream();
          C_File_stream.init_class_C_File_stream();
          C_Memory_stream.init_class_C_Memory_stream();
          C_Memory_stream_contig.init_class_C_Memory_stream_contig();
          C_Icon.init_class_C_Icon();
          C_NATIVE_Localize_str.init_class_C_NATIVE_Localize_str();
          C_AL4_drawing.init_class_C_AL4_drawing();
          C_Bitmap_direct.init_class_C_Bitmap_direct();
          C_Global_var.init_class_C_Global_var();
          C_Lzw.init_class_C_Lzw();
          C_Log_html.init_class_C_Log_html();
          C_NATIVE_Thread.init_class_C_NATIVE_Thread();
          C_RTTI.init_class_C_RTTI();
          C_Fake_parameters.init_class_C_Fake_parameters();
          C_Move_to_dirs.init_class_C_Move_to_dirs();
          C_Edit_collage_print.init_class_C_Edit_collage_print();
          C_Alien_windows.init_class_C_Alien_windows();
          C_AL4_datepicker.init_class_C_AL4_datepicker();
          C_HSV.init_class_C_HSV();
          C_AL4_file_dialog.init_class_C_AL4_file_dialog();
          C_AL4_dir_dialog.init_class_C_AL4_dir_dialog();
          C_AL4_font.init_class_C_AL4_font();
          C_NATIVE_String_functions.init_class_C_NATIVE_String_functions();
          C_NATIVE_Date_time.init_class_C_NATIVE_Date_time();
          C_NATIVE_Mathematics.init_class_C_NATIVE_Mathematics();
          C_NATIVE_Console.init_class_C_NATIVE_Console();
          C_NATIVE_Random_soft.init_class_C_NATIVE_Random_soft();
          C_NATIVE_Configuration.init_class_C_NATIVE_Configuration();
          C_NATIVE_Clipboard.init_class_C_NATIVE_Clipboard();
          C_NATIVE_Errors.init_class_C_NATIVE_Errors();
          C_NATIVE_Long_int.init_class_C_NATIVE_Long_int();
          C_Hardware.init_class_C_Hardware();
          C_NATIVE_File_stream.init_class_C_NATIVE_File_stream();
          C_NATIVE_Stream_on_C_Stream.init_class_C_NATIVE_Stream_on_C_Stream();
          C_NATIVE_Log_html.init_class_C_NATIVE_Log_html();
          C_NATIVE_RTTI.init_class_C_NATIVE_RTTI();
          C_Dialog_replace.init_class_C_Dialog_replace();
          C_Print_dialog.init_class_C_Print_dialog();
          C_NATIVE_Alien_windows.init_class_C_NATIVE_Alien_windows();
          C_NATIVE_Hardware.init_class_C_NATIVE_Hardware();
          C_Printer.init_class_C_Printer();
          C_Report.init_class_C_Report();
          C_Report_print_pages.init_class_C_Report_print_pages();
          C_NATIVE_Printers.init_class_C_NATIVE_Printers();
          C_Geometry.St_point.init_class_St_point();
          C_Collage_viewer.St_scroll_button.init_class_St_scroll_button();
          C_Gif.St_extension.init_class_St_extension();
          C_Gif.St_extensions.init_class_St_extensions();
          C_Gif.St_color_item.init_class_St_color_item();
          C_Gif.St_gif_frame.init_class_St_gif_frame();
          C_Gif.St_screen_descriptor.init_class_St_screen_descriptor();
          C_Form.St_sizes_col.init_class_St_sizes_col();
          C_Form.St_key_info.init_class_St_key_info();
          C_Form.St_event_q.init_class_St_event_q();
          C_Form.St_i_rect.init_class_St_i_rect();
          C_Form.St_c_rep.init_class_St_c_rep();
          C_Control.St_from_to.init_class_St_from_to();
          C_Geometry.St_rect.init_class_St_rect();
          C_Paint_turtle.St_turtle_data.init_class_St_turtle_data();
          C_Paint_table.St_table_row.init_class_St_table_row();
          C_Paint_table.St_column.init_class_St_column();
          C_Paint_table.St_drawing_item.init_class_St_drawing_item();
          C_Paint_tree.St_tree_node.init_class_St_tree_node();
          C_Canvas.St_arc.init_class_St_arc();
          C_Date_time.St_date_time.init_class_St_date_time();
          C_Random_soft.St_seed.init_class_St_seed();
          C_Long_int.St_long.init_class_St_long();
          C_File_path.St_file_detail.init_class_St_file_detail();
          C_RTTI.St_type.init_class_St_type();
          C_RTTI.St_field_index.init_class_St_field_index();
          C_Move_to_dirs.St_dir.init_class_St_dir();
          C_Edit_collage_print.St_card.init_class_St_card();
          C_HSV.St_hsv.init_class_St_hsv();
          C_HSV.St_hsl.init_class_St_hsl();
          C_Hardware.St_memory.init_class_St_memory();
          C_Hardware.St_power_status.init_class_St_power_status();
          C_Report.St_margins.init_class_St_margins();
          C_Report.St_cell.init_class_St_cell();
          C_Report.St_page_attr.init_class_St_page_attr();
          C_Report.St_command.init_class_St_command();
          Do_init_fields_not_simple(NoneObj_C_Collage_viewer);
          Do_init_fields_not_simple(DummyObj_C_Collage_viewer);
          C_Collage_viewer.St_scroll_button.Do_init_fields_not_simple(C_Collage_viewer.St_scroll_button.NoneObj_St_scroll_button);
          C_Collage_viewer.St_scroll_button.Do_init_fields_not_simple(C_Collage_viewer.St_scroll_button.DummyObj_St_scroll_button);
          C_Basic_types.Do_init_fields_not_simple(C_Basic_types.NoneObj_C_Basic_types);
          C_Basic_types.Do_init_fields_not_simple(C_Basic_types.DummyObj_C_Basic_types);
          C_Image.Do_init_fields_not_simple(C_Image.NoneObj_C_Image);
          C_Image.Do_init_fields_not_simple(C_Image.DummyObj_C_Image);
          C_Rescan_dir.Do_init_fields_not_simple(C_Rescan_dir.NoneObj_C_Rescan_dir);
          C_Rescan_dir.Do_init_fields_not_simple(C_Rescan_dir.DummyObj_C_Rescan_dir);
          C_Localize_str.Do_init_fields_not_simple(C_Localize_str.NoneObj_C_Localize_str);
          C_Localize_str.Do_init_fields_not_simple(C_Localize_str.DummyObj_C_Localize_str);
          C_Bmp.Do_init_fields_not_simple(C_Bmp.NoneObj_C_Bmp);
          C_Bmp.Do_init_fields_not_simple(C_Bmp.DummyObj_C_Bmp);
          C_Gif.Do_init_fields_not_simple(C_Gif.NoneObj_C_Gif);
          C_Gif.Do_init_fields_not_simple(C_Gif.DummyObj_C_Gif);
          C_Gif.St_gif_frame.Do_init_fields_not_simple(C_Gif.St_gif_frame.NoneObj_St_gif_frame);
          C_Gif.St_gif_frame.Do_init_fields_not_simple(C_Gif.St_gif_frame.DummyObj_St_gif_frame);
          C_Gif.St_screen_descriptor.Do_init_fields_not_simple(C_Gif.St_screen_descriptor.NoneObj_St_screen_descriptor);
          C_Gif.St_screen_descriptor.Do_init_fields_not_simple(C_Gif.St_screen_descriptor.DummyObj_St_screen_descriptor);
          C_Gif.St_color_item.Do_init_fields_not_simple(C_Gif.St_color_item.NoneObj_St_color_item);
          C_Gif.St_color_item.Do_init_fields_not_simple(C_Gif.St_color_item.DummyObj_St_color_item);
          C_Gif.St_extensions.Do_init_fields_not_simple(C_Gif.St_extensions.NoneObj_St_extensions);
          C_Gif.St_extensions.Do_init_fields_not_simple(C_Gif.St_extensions.DummyObj_St_extensions);
          C_Gif.St_extension.Do_init_fields_not_simple(C_Gif.St_extension.NoneObj_St_extension);
          C_Gif.St_extension.Do_init_fields_not_simple(C_Gif.St_extension.DummyObj_St_extension);
          C_Jpeg.Do_init_fields_not_simple(C_Jpeg.NoneObj_C_Jpeg);
          C_Jpeg.Do_init_fields_not_simple(C_Jpeg.DummyObj_C_Jpeg);
          C_Png.Do_init_fields_not_simple(C_Png.NoneObj_C_Png);
          C_Png.Do_init_fields_not_simple(C_Png.DummyObj_C_Png);
          C_Pcd.Do_init_fields_not_simple(C_Pcd.NoneObj_C_Pcd);
          C_Pcd.Do_init_fields_not_simple(C_Pcd.DummyObj_C_Pcd);
          C_Pcx.Do_init_fields_not_simple(C_Pcx.NoneObj_C_Pcx);
          C_Pcx.Do_init_fields_not_simple(C_Pcx.DummyObj_C_Pcx);
          C_Psd.Do_init_fields_not_simple(C_Psd.NoneObj_C_Psd);
          C_Psd.Do_init_fields_not_simple(C_Psd.DummyObj_C_Psd);
          C_Tga.Do_init_fields_not_simple(C_Tga.NoneObj_C_Tga);
          C_Tga.Do_init_fields_not_simple(C_Tga.DummyObj_C_Tga);
          C_Tiff.Do_init_fields_not_simple(C_Tiff.NoneObj_C_Tiff);
          C_Tiff.Do_init_fields_not_simple(C_Tiff.DummyObj_C_Tiff);
          C_WebP.Do_init_fields_not_simple(C_WebP.NoneObj_C_WebP);
          C_WebP.Do_init_fields_not_simple(C_WebP.DummyObj_C_WebP);
          C_Xpm.Do_init_fields_not_simple(C_Xpm.NoneObj_C_Xpm);
          C_Xpm.Do_init_fields_not_simple(C_Xpm.DummyObj_C_Xpm);
          C_Thread.Do_init_fields_not_simple(C_Thread.NoneObj_C_Thread);
          C_Thread.Do_init_fields_not_simple(C_Thread.DummyObj_C_Thread);
          C_AL4_form.Do_init_fields_not_simple(C_AL4_form.NoneObj_C_AL4_form);
          C_AL4_form.Do_init_fields_not_simple(C_AL4_form.DummyObj_C_AL4_form);
          C_Additional_collage.Do_init_fields_not_simple(C_Additional_collage.NoneObj_C_Additional_collage);
          C_Additional_collage.Do_init_fields_not_simple(C_Additional_collage.DummyObj_C_Additional_collage);
          C_Screen.Do_init_fields_not_simple(C_Screen.NoneObj_C_Screen);
          C_Screen.Do_init_fields_not_simple(C_Screen.DummyObj_C_Screen);
          C_Long_operation.Do_init_fields_not_simple(C_Long_operation.NoneObj_C_Long_operation);
          C_Long_operation.Do_init_fields_not_simple(C_Long_operation.DummyObj_C_Long_operation);
          C_Form.Do_init_fields_not_simple(C_Form.NoneObj_C_Form);
          C_Form.Do_init_fields_not_simple(C_Form.DummyObj_C_Form);
          C_Form.St_sizes_col.Do_init_fields_not_simple(C_Form.St_sizes_col.NoneObj_St_sizes_col);
          C_Form.St_sizes_col.Do_init_fields_not_simple(C_Form.St_sizes_col.DummyObj_St_sizes_col);
          C_Form.St_key_info.Do_init_fields_not_simple(C_Form.St_key_info.NoneObj_St_key_info);
          C_Form.St_key_info.Do_init_fields_not_simple(C_Form.St_key_info.DummyObj_St_key_info);
          C_Form.St_event_q.Do_init_fields_not_simple(C_Form.St_event_q.NoneObj_St_event_q);
          C_Form.St_event_q.Do_init_fields_not_simple(C_Form.St_event_q.DummyObj_St_event_q);
          C_Form.St_i_rect.Do_init_fields_not_simple(C_Form.St_i_rect.NoneObj_St_i_rect);
          C_Form.St_i_rect.Do_init_fields_not_simple(C_Form.St_i_rect.DummyObj_St_i_rect);
          C_Form.St_c_rep.Do_init_fields_not_simple(C_Form.St_c_rep.NoneObj_St_c_rep);
          C_Form.St_c_rep.Do_init_fields_not_simple(C_Form.St_c_rep.DummyObj_St_c_rep);
          C_Dialog.Do_init_fields_not_simple(C_Dialog.NoneObj_C_Dialog);
          C_Dialog.Do_init_fields_not_simple(C_Dialog.DummyObj_C_Dialog);
          C_Form_common.Do_init_fields_not_simple(C_Form_common.NoneObj_C_Form_common);
          C_Form_common.Do_init_fields_not_simple(C_Form_common.DummyObj_C_Form_common);
          C_Dialog_common.Do_init_fields_not_simple(C_Dialog_common.NoneObj_C_Dialog_common);
          C_Dialog_common.Do_init_fields_not_simple(C_Dialog_common.DummyObj_C_Dialog_common);
          C_Menu.Do_init_fields_not_simple(C_Menu.NoneObj_C_Menu);
          C_Menu.Do_init_fields_not_simple(C_Menu.DummyObj_C_Menu);
          C_Control.Do_init_fields_not_simple(C_Control.NoneObj_C_Control);
          C_Control.Do_init_fields_not_simple(C_Control.DummyObj_C_Control);
          C_Control.St_from_to.Do_init_fields_not_simple(C_Control.St_from_to.NoneObj_St_from_to);
          C_Control.St_from_to.Do_init_fields_not_simple(C_Control.St_from_to.DummyObj_St_from_to);
          C_Label.Do_init_fields_not_simple(C_Label.NoneObj_C_Label);
          C_Label.Do_init_fields_not_simple(C_Label.DummyObj_C_Label);
          C_Button.Do_init_fields_not_simple(C_Button.NoneObj_C_Button);
          C_Button.Do_init_fields_not_simple(C_Button.DummyObj_C_Button);
          C_Checkbox.Do_init_fields_not_simple(C_Checkbox.NoneObj_C_Checkbox);
          C_Checkbox.Do_init_fields_not_simple(C_Checkbox.DummyObj_C_Checkbox);
          C_Edit.Do_init_fields_not_simple(C_Edit.NoneObj_C_Edit);
          C_Edit.Do_init_fields_not_simple(C_Edit.DummyObj_C_Edit);
          C_Date.Do_init_fields_not_simple(C_Date.NoneObj_C_Date);
          C_Date.Do_init_fields_not_simple(C_Date.DummyObj_C_Date);
          C_Memo.Do_init_fields_not_simple(C_Memo.NoneObj_C_Memo);
          C_Memo.Do_init_fields_not_simple(C_Memo.DummyObj_C_Memo);
          C_Combo.Do_init_fields_not_simple(C_Combo.NoneObj_C_Combo);
          C_Combo.Do_init_fields_not_simple(C_Combo.DummyObj_C_Combo);
          C_Listbox.Do_init_fields_not_simple(C_Listbox.NoneObj_C_Listbox);
          C_Listbox.Do_init_fields_not_simple(C_Listbox.DummyObj_C_Listbox);
          C_Progress.Do_init_fields_not_simple(C_Progress.NoneObj_C_Progress);
          C_Progress.Do_init_fields_not_simple(C_Progress.DummyObj_C_Progress);
          C_Paintbox.Do_init_fields_not_simple(C_Paintbox.NoneObj_C_Paintbox);
          C_Paintbox.Do_init_fields_not_simple(C_Paintbox.DummyObj_C_Paintbox);
          C_Paint_turtle.Do_init_fields_not_simple(C_Paint_turtle.NoneObj_C_Paint_turtle);
          C_Paint_turtle.Do_init_fields_not_simple(C_Paint_turtle.DummyObj_C_Paint_turtle);
          C_Paint_turtle.St_turtle_data.Do_init_fields_not_simple(C_Paint_turtle.St_turtle_data.NoneObj_St_turtle_data);
          C_Paint_turtle.St_turtle_data.Do_init_fields_not_simple(C_Paint_turtle.St_turtle_data.DummyObj_St_turtle_data);
          C_Paint_lines.Do_init_fields_not_simple(C_Paint_lines.NoneObj_C_Paint_lines);
          C_Paint_lines.Do_init_fields_not_simple(C_Paint_lines.DummyObj_C_Paint_lines);
          C_Paint_table.Do_init_fields_not_simple(C_Paint_table.NoneObj_C_Paint_table);
          C_Paint_table.Do_init_fields_not_simple(C_Paint_table.DummyObj_C_Paint_table);
          C_Paint_table.St_table_row.Do_init_fields_not_simple(C_Paint_table.St_table_row.NoneObj_St_table_row);
          C_Paint_table.St_table_row.Do_init_fields_not_simple(C_Paint_table.St_table_row.DummyObj_St_table_row);
          C_Paint_table.St_column.Do_init_fields_not_simple(C_Paint_table.St_column.NoneObj_St_column);
          C_Paint_table.St_column.Do_init_fields_not_simple(C_Paint_table.St_column.DummyObj_St_column);
          C_Paint_table.St_drawing_item.Do_init_fields_not_simple(C_Paint_table.St_drawing_item.NoneObj_St_drawing_item);
          C_Paint_table.St_drawing_item.Do_init_fields_not_simple(C_Paint_table.St_drawing_item.DummyObj_St_drawing_item);
          C_Paint_tabs.Do_init_fields_not_simple(C_Paint_tabs.NoneObj_C_Paint_tabs);
          C_Paint_tabs.Do_init_fields_not_simple(C_Paint_tabs.DummyObj_C_Paint_tabs);
          C_Paint_tree.Do_init_fields_not_simple(C_Paint_tree.NoneObj_C_Paint_tree);
          C_Paint_tree.Do_init_fields_not_simple(C_Paint_tree.DummyObj_C_Paint_tree);
          C_Paint_tree.St_tree_node.Do_init_fields_not_simple(C_Paint_tree.St_tree_node.NoneObj_St_tree_node);
          C_Paint_tree.St_tree_node.Do_init_fields_not_simple(C_Paint_tree.St_tree_node.DummyObj_St_tree_node);
          C_Dialog_file.Do_init_fields_not_simple(C_Dialog_file.NoneObj_C_Dialog_file);
          C_Dialog_file.Do_init_fields_not_simple(C_Dialog_file.DummyObj_C_Dialog_file);
          C_Dialog_dir.Do_init_fields_not_simple(C_Dialog_dir.NoneObj_C_Dialog_dir);
          C_Dialog_dir.Do_init_fields_not_simple(C_Dialog_dir.DummyObj_C_Dialog_dir);
          C_Timer.Do_init_fields_not_simple(C_Timer.NoneObj_C_Timer);
          C_Timer.Do_init_fields_not_simple(C_Timer.DummyObj_C_Timer);
          C_Separator.Do_init_fields_not_simple(C_Separator.NoneObj_C_Separator);
          C_Separator.Do_init_fields_not_simple(C_Separator.DummyObj_C_Separator);
          C_Canvas.Do_init_fields_not_simple(C_Canvas.NoneObj_C_Canvas);
          C_Canvas.Do_init_fields_not_simple(C_Canvas.DummyObj_C_Canvas);
          C_Canvas.St_arc.Do_init_fields_not_simple(C_Canvas.St_arc.NoneObj_St_arc);
          C_Canvas.St_arc.Do_init_fields_not_simple(C_Canvas.St_arc.DummyObj_St_arc);
          C_Colors.Do_init_fields_not_simple(C_Colors.NoneObj_C_Colors);
          C_Colors.Do_init_fields_not_simple(C_Colors.DummyObj_C_Colors);
          C_Geometry.Do_init_fields_not_simple(C_Geometry.NoneObj_C_Geometry);
          C_Geometry.Do_init_fields_not_simple(C_Geometry.DummyObj_C_Geometry);
          C_Geometry.St_point.Do_init_fields_not_simple(C_Geometry.St_point.NoneObj_St_point);
          C_Geometry.St_point.Do_init_fields_not_simple(C_Geometry.St_point.DummyObj_St_point);
          C_Geometry.St_rect.Do_init_fields_not_simple(C_Geometry.St_rect.NoneObj_St_rect);
          C_Geometry.St_rect.Do_init_fields_not_simple(C_Geometry.St_rect.DummyObj_St_rect);
          C_Font.Do_init_fields_not_simple(C_Font.NoneObj_C_Font);
          C_Font.Do_init_fields_not_simple(C_Font.DummyObj_C_Font);
          C_Bitmap.Do_init_fields_not_simple(C_Bitmap.NoneObj_C_Bitmap);
          C_Bitmap.Do_init_fields_not_simple(C_Bitmap.DummyObj_C_Bitmap);
          C_String_functions.Do_init_fields_not_simple(C_String_functions.NoneObj_C_String_functions);
          C_String_functions.Do_init_fields_not_simple(C_String_functions.DummyObj_C_String_functions);
          C_System_functions.Do_init_fields_not_simple(C_System_functions.NoneObj_C_System_functions);
          C_System_functions.Do_init_fields_not_simple(C_System_functions.DummyObj_C_System_functions);
          C_Date_time.Do_init_fields_not_simple(C_Date_time.NoneObj_C_Date_time);
          C_Date_time.Do_init_fields_not_simple(C_Date_time.DummyObj_C_Date_time);
          C_Date_time.St_date_time.Do_init_fields_not_simple(C_Date_time.St_date_time.NoneObj_St_date_time);
          C_Date_time.St_date_time.Do_init_fields_not_simple(C_Date_time.St_date_time.DummyObj_St_date_time);
          C_Sound.Do_init_fields_not_simple(C_Sound.NoneObj_C_Sound);
          C_Sound.Do_init_fields_not_simple(C_Sound.DummyObj_C_Sound);
          C_Mathematics.Do_init_fields_not_simple(C_Mathematics.NoneObj_C_Mathematics);
          C_Mathematics.Do_init_fields_not_simple(C_Mathematics.DummyObj_C_Mathematics);
          C_Sorting.Do_init_fields_not_simple(C_Sorting.NoneObj_C_Sorting);
          C_Sorting.Do_init_fields_not_simple(C_Sorting.DummyObj_C_Sorting);
          C_Keyboard.Do_init_fields_not_simple(C_Keyboard.NoneObj_C_Keyboard);
          C_Keyboard.Do_init_fields_not_simple(C_Keyboard.DummyObj_C_Keyboard);
          C_Console.Do_init_fields_not_simple(C_Console.NoneObj_C_Console);
          C_Console.Do_init_fields_not_simple(C_Console.DummyObj_C_Console);
          C_Random_soft.Do_init_fields_not_simple(C_Random_soft.NoneObj_C_Random_soft);
          C_Random_soft.Do_init_fields_not_simple(C_Random_soft.DummyObj_C_Random_soft);
          C_Random_soft.St_seed.Do_init_fields_not_simple(C_Random_soft.St_seed.NoneObj_St_seed);
          C_Random_soft.St_seed.Do_init_fields_not_simple(C_Random_soft.St_seed.DummyObj_St_seed);
          C_Config.Do_init_fields_not_simple(C_Config.NoneObj_C_Config);
          C_Config.Do_init_fields_not_simple(C_Config.DummyObj_C_Config);
          C_Clipboard.Do_init_fields_not_simple(C_Clipboard.NoneObj_C_Clipboard);
          C_Clipboard.Do_init_fields_not_simple(C_Clipboard.DummyObj_C_Clipboard);
          C_Errors.Do_init_fields_not_simple(C_Errors.NoneObj_C_Errors);
          C_Errors.Do_init_fields_not_simple(C_Errors.DummyObj_C_Errors);
          C_Long_int.Do_init_fields_not_simple(C_Long_int.NoneObj_C_Long_int);
          C_Long_int.Do_init_fields_not_simple(C_Long_int.DummyObj_C_Long_int);
          C_Long_int.St_long.Do_init_fields_not_simple(C_Long_int.St_long.NoneObj_St_long);
          C_Long_int.St_long.Do_init_fields_not_simple(C_Long_int.St_long.DummyObj_St_long);
          C_File_path.Do_init_fields_not_simple(C_File_path.NoneObj_C_File_path);
          C_File_path.Do_init_fields_not_simple(C_File_path.DummyObj_C_File_path);
          C_File_path.St_file_detail.Do_init_fields_not_simple(C_File_path.St_file_detail.NoneObj_St_file_detail);
          C_File_path.St_file_detail.Do_init_fields_not_simple(C_File_path.St_file_detail.DummyObj_St_file_detail);
          C_Text_file.Do_init_fields_not_simple(C_Text_file.NoneObj_C_Text_file);
          C_Text_file.Do_init_fields_not_simple(C_Text_file.DummyObj_C_Text_file);
          C_Stream.Do_init_fields_not_simple(C_Stream.NoneObj_C_Stream);
          C_Stream.Do_init_fields_not_simple(C_Stream.DummyObj_C_Stream);
          C_File_stream.Do_init_fields_not_simple(C_File_stream.NoneObj_C_File_stream);
          C_File_stream.Do_init_fields_not_simple(C_File_stream.DummyObj_C_File_stream);
          C_Memory_stream.Do_init_fields_not_simple(C_Memory_stream.NoneObj_C_Memory_stream);
          C_Memory_stream.Do_init_fields_not_simple(C_Memory_stream.DummyObj_C_Memory_stream);
          C_Memory_stream_contig.Do_init_fields_not_simple(C_Memory_stream_contig.NoneObj_C_Memory_stream_contig);
          C_Memory_stream_contig.Do_init_fields_not_simple(C_Memory_stream_contig.DummyObj_C_Memory_stream_contig);
          C_Icon.Do_init_fields_not_simple(C_Icon.NoneObj_C_Icon);
          C_Icon.Do_init_fields_not_simple(C_Icon.DummyObj_C_Icon);
          C_NATIVE_Localize_str.Do_init_fields_not_simple(C_NATIVE_Localize_str.NoneObj_C_NATIVE_Localize_str);
          C_NATIVE_Localize_str.Do_init_fields_not_simple(C_NATIVE_Localize_str.DummyObj_C_NATIVE_Localize_str);
          C_AL4_drawing.Do_init_fields_not_simple(C_AL4_drawing.NoneObj_C_AL4_drawing);
          C_AL4_drawing.Do_init_fields_not_simple(C_AL4_drawing.DummyObj_C_AL4_drawing);
          C_Bitmap_direct.Do_init_fields_not_simple(C_Bitmap_direct.NoneObj_C_Bitmap_direct);
          C_Bitmap_direct.Do_init_fields_not_simple(C_Bitmap_direct.DummyObj_C_Bitmap_direct);
          C_Global_var.Do_init_fields_not_simple(C_Global_var.NoneObj_C_Global_var);
          C_Global_var.Do_init_fields_not_simple(C_Global_var.DummyObj_C_Global_var);
          C_Lzw.Do_init_fields_not_simple(C_Lzw.NoneObj_C_Lzw);
          C_Lzw.Do_init_fields_not_simple(C_Lzw.DummyObj_C_Lzw);
          C_Log_html.Do_init_fields_not_simple(C_Log_html.NoneObj_C_Log_html);
          C_Log_html.Do_init_fields_not_simple(C_Log_html.DummyObj_C_Log_html);
          C_NATIVE_Thread.Do_init_fields_not_simple(C_NATIVE_Thread.NoneObj_C_NATIVE_Thread);
          C_NATIVE_Thread.Do_init_fields_not_simple(C_NATIVE_Thread.DummyObj_C_NATIVE_Thread);
          C_RTTI.Do_init_fields_not_simple(C_RTTI.NoneObj_C_RTTI);
          C_RTTI.Do_init_fields_not_simple(C_RTTI.DummyObj_C_RTTI);
          C_RTTI.St_type.Do_init_fields_not_simple(C_RTTI.St_type.NoneObj_St_type);
          C_RTTI.St_type.Do_init_fields_not_simple(C_RTTI.St_type.DummyObj_St_type);
          C_RTTI.St_field_index.Do_init_fields_not_simple(C_RTTI.St_field_index.NoneObj_St_field_index);
          C_RTTI.St_field_index.Do_init_fields_not_simple(C_RTTI.St_field_index.DummyObj_St_field_index);
          C_Fake_parameters.Do_init_fields_not_simple(C_Fake_parameters.NoneObj_C_Fake_parameters);
          C_Fake_parameters.Do_init_fields_not_simple(C_Fake_parameters.DummyObj_C_Fake_parameters);
          C_Move_to_dirs.Do_init_fields_not_simple(C_Move_to_dirs.NoneObj_C_Move_to_dirs);
          C_Move_to_dirs.Do_init_fields_not_simple(C_Move_to_dirs.DummyObj_C_Move_to_dirs);
          C_Move_to_dirs.St_dir.Do_init_fields_not_simple(C_Move_to_dirs.St_dir.NoneObj_St_dir);
          C_Move_to_dirs.St_dir.Do_init_fields_not_simple(C_Move_to_dirs.St_dir.DummyObj_St_dir);
          C_Edit_collage_print.Do_init_fields_not_simple(C_Edit_collage_print.NoneObj_C_Edit_collage_print);
          C_Edit_collage_print.Do_init_fields_not_simple(C_Edit_collage_print.DummyObj_C_Edit_collage_print);
          C_Edit_collage_print.St_card.Do_init_fields_not_simple(C_Edit_collage_print.St_card.NoneObj_St_card);
          C_Edit_collage_print.St_card.Do_init_fields_not_simple(C_Edit_collage_print.St_card.DummyObj_St_card);
          C_Alien_windows.Do_init_fields_not_simple(C_Alien_windows.NoneObj_C_Alien_windows);
          C_Alien_windows.Do_init_fields_not_simple(C_Alien_windows.DummyObj_C_Alien_windows);
          C_AL4_datepicker.Do_init_fields_not_simple(C_AL4_datepicker.NoneObj_C_AL4_datepicker);
          C_AL4_datepicker.Do_init_fields_not_simple(C_AL4_datepicker.DummyObj_C_AL4_datepicker);
          C_HSV.Do_init_fields_not_simple(C_HSV.NoneObj_C_HSV);
          C_HSV.Do_init_fields_not_simple(C_HSV.DummyObj_C_HSV);
          C_HSV.St_hsv.Do_init_fields_not_simple(C_HSV.St_hsv.NoneObj_St_hsv);
          C_HSV.St_hsv.Do_init_fields_not_simple(C_HSV.St_hsv.DummyObj_St_hsv);
          C_HSV.St_hsl.Do_init_fields_not_simple(C_HSV.St_hsl.NoneObj_St_hsl);
          C_HSV.St_hsl.Do_init_fields_not_simple(C_HSV.St_hsl.DummyObj_St_hsl);
          C_AL4_file_dialog.Do_init_fields_not_simple(C_AL4_file_dialog.NoneObj_C_AL4_file_dialog);
          C_AL4_file_dialog.Do_init_fields_not_simple(C_AL4_file_dialog.DummyObj_C_AL4_file_dialog);
          C_AL4_dir_dialog.Do_init_fields_not_simple(C_AL4_dir_dialog.NoneObj_C_AL4_dir_dialog);
          C_AL4_dir_dialog.Do_init_fields_not_simple(C_AL4_dir_dialog.DummyObj_C_AL4_dir_dialog);
          C_AL4_font.Do_init_fields_not_simple(C_AL4_font.NoneObj_C_AL4_font);
          C_AL4_font.Do_init_fields_not_simple(C_AL4_font.DummyObj_C_AL4_font);
          C_NATIVE_String_functions.Do_init_fields_not_simple(C_NATIVE_String_functions.NoneObj_C_NATIVE_String_functions);
          C_NATIVE_String_functions.Do_init_fields_not_simple(C_NATIVE_String_functions.DummyObj_C_NATIVE_String_functions);
          C_NATIVE_Date_time.Do_init_fields_not_simple(C_NATIVE_Date_time.NoneObj_C_NATIVE_Date_time);
          C_NATIVE_Date_time.Do_init_fields_not_simple(C_NATIVE_Date_time.DummyObj_C_NATIVE_Date_time);
          C_NATIVE_Mathematics.Do_init_fields_not_simple(C_NATIVE_Mathematics.NoneObj_C_NATIVE_Mathematics);
          C_NATIVE_Mathematics.Do_init_fields_not_simple(C_NATIVE_Mathematics.DummyObj_C_NATIVE_Mathematics);
          C_NATIVE_Console.Do_init_fields_not_simple(C_NATIVE_Console.NoneObj_C_NATIVE_Console);
          C_NATIVE_Console.Do_init_fields_not_simple(C_NATIVE_Console.DummyObj_C_NATIVE_Console);
          C_NATIVE_Random_soft.Do_init_fields_not_simple(C_NATIVE_Random_soft.NoneObj_C_NATIVE_Random_soft);
          C_NATIVE_Random_soft.Do_init_fields_not_simple(C_NATIVE_Random_soft.DummyObj_C_NATIVE_Random_soft);
          C_NATIVE_Configuration.Do_init_fields_not_simple(C_NATIVE_Configuration.NoneObj_C_NATIVE_Configuration);
          C_NATIVE_Configuration.Do_init_fields_not_simple(C_NATIVE_Configuration.DummyObj_C_NATIVE_Configuration);
          C_NATIVE_Clipboard.Do_init_fields_not_simple(C_NATIVE_Clipboard.NoneObj_C_NATIVE_Clipboard);
          C_NATIVE_Clipboard.Do_init_fields_not_simple(C_NATIVE_Clipboard.DummyObj_C_NATIVE_Clipboard);
          C_NATIVE_Errors.Do_init_fields_not_simple(C_NATIVE_Errors.NoneObj_C_NATIVE_Errors);
          C_NATIVE_Errors.Do_init_fields_not_simple(C_NATIVE_Errors.DummyObj_C_NATIVE_Errors);
          C_NATIVE_Long_int.Do_init_fields_not_simple(C_NATIVE_Long_int.NoneObj_C_NATIVE_Long_int);
          C_NATIVE_Long_int.Do_init_fields_not_simple(C_NATIVE_Long_int.DummyObj_C_NATIVE_Long_int);
          C_Hardware.Do_init_fields_not_simple(C_Hardware.NoneObj_C_Hardware);
          C_Hardware.Do_init_fields_not_simple(C_Hardware.DummyObj_C_Hardware);
          C_Hardware.St_memory.Do_init_fields_not_simple(C_Hardware.St_memory.NoneObj_St_memory);
          C_Hardware.St_memory.Do_init_fields_not_simple(C_Hardware.St_memory.DummyObj_St_memory);
          C_Hardware.St_power_status.Do_init_fields_not_simple(C_Hardware.St_power_status.NoneObj_St_power_status);
          C_Hardware.St_power_status.Do_init_fields_not_simple(C_Hardware.St_power_status.DummyObj_St_power_status);
          C_NATIVE_File_stream.Do_init_fields_not_simple(C_NATIVE_File_stream.NoneObj_C_NATIVE_File_stream);
          C_NATIVE_File_stream.Do_init_fields_not_simple(C_NATIVE_File_stream.DummyObj_C_NATIVE_File_stream);
          C_NATIVE_Stream_on_C_Stream.Do_init_fields_not_simple(C_NATIVE_Stream_on_C_Stream.NoneObj_C_NATIVE_Stream_on_C_Stream);
          C_NATIVE_Stream_on_C_Stream.Do_init_fields_not_simple(C_NATIVE_Stream_on_C_Stream.DummyObj_C_NATIVE_Stream_on_C_Stream);
          C_NATIVE_Log_html.Do_init_fields_not_simple(C_NATIVE_Log_html.NoneObj_C_NATIVE_Log_html);
          C_NATIVE_Log_html.Do_init_fields_not_simple(C_NATIVE_Log_html.DummyObj_C_NATIVE_Log_html);
          C_NATIVE_RTTI.Do_init_fields_not_simple(C_NATIVE_RTTI.NoneObj_C_NATIVE_RTTI);
          C_NATIVE_RTTI.Do_init_fields_not_simple(C_NATIVE_RTTI.DummyObj_C_NATIVE_RTTI);
          C_Dialog_replace.Do_init_fields_not_simple(C_Dialog_replace.NoneObj_C_Dialog_replace);
          C_Dialog_replace.Do_init_fields_not_simple(C_Dialog_replace.DummyObj_C_Dialog_replace);
          C_Print_dialog.Do_init_fields_not_simple(C_Print_dialog.NoneObj_C_Print_dialog);
          C_Print_dialog.Do_init_fields_not_simple(C_Print_dialog.DummyObj_C_Print_dialog);
          C_NATIVE_Alien_windows.Do_init_fields_not_simple(C_NATIVE_Alien_windows.NoneObj_C_NATIVE_Alien_windows);
          C_NATIVE_Alien_windows.Do_init_fields_not_simple(C_NATIVE_Alien_windows.DummyObj_C_NATIVE_Alien_windows);
          C_NATIVE_Hardware.Do_init_fields_not_simple(C_NATIVE_Hardware.NoneObj_C_NATIVE_Hardware);
          C_NATIVE_Hardware.Do_init_fields_not_simple(C_NATIVE_Hardware.DummyObj_C_NATIVE_Hardware);
          C_Printer.Do_init_fields_not_simple(C_Printer.NoneObj_C_Printer);
          C_Printer.Do_init_fields_not_simple(C_Printer.DummyObj_C_Printer);
          C_Report.Do_init_fields_not_simple(C_Report.NoneObj_C_Report);
          C_Report.Do_init_fields_not_simple(C_Report.DummyObj_C_Report);
          C_Report.St_margins.Do_init_fields_not_simple(C_Report.St_margins.NoneObj_St_margins);
          C_Report.St_margins.Do_init_fields_not_simple(C_Report.St_margins.DummyObj_St_margins);
          C_Report.St_cell.Do_init_fields_not_simple(C_Report.St_cell.NoneObj_St_cell);
          C_Report.St_cell.Do_init_fields_not_simple(C_Report.St_cell.DummyObj_St_cell);
          C_Report.St_page_attr.Do_init_fields_not_simple(C_Report.St_page_attr.NoneObj_St_page_attr);
          C_Report.St_page_attr.Do_init_fields_not_simple(C_Report.St_page_attr.DummyObj_St_page_attr);
          C_Report.St_command.Do_init_fields_not_simple(C_Report.St_command.NoneObj_St_command);
          C_Report.St_command.Do_init_fields_not_simple(C_Report.St_command.DummyObj_St_command);
          C_Report_print_pages.Do_init_fields_not_simple(C_Report_print_pages.NoneObj_C_Report_print_pages);
          C_Report_print_pages.Do_init_fields_not_simple(C_Report_print_pages.DummyObj_C_Report_print_pages);
          C_NATIVE_Printers.Do_init_fields_not_simple(C_NATIVE_Printers.NoneObj_C_NATIVE_Printers);
          C_NATIVE_Printers.Do_init_fields_not_simple(C_NATIVE_Printers.DummyObj_C_NATIVE_Printers);
         try
            {
             AL4.AL4_system.Need_console = true;
             M_Main();
         }
         catch (AL4.Stop TheStop)
         {
          AL4.AL4_system.Any_exception(TheStop); //by AL4
          if (TheStop.Stop_message != "")
             {
              AL4.AL4_system.WriteLine("STOP: "+TheStop.Stop_message);
              System.Console.ReadLine();
             }
         }
        } //end Main
      public Methods_C_Collage_viewer Do
         {
         get
            {
              return ((Methods_C_Collage_viewer)(this.DO));
            }
         }

      public static bool M_USE_THREADS2 ()
         {
          bool /*BOOLEAN*/ Result = false;
          string /*STRING*/ current_platform = "";
          current_platform = (C_String_functions.M_Lower(C_System_functions.M_Platform_info()));
          Result = ((!( "kol".Length > 0) || current_platform.IndexOf("kol") < 0) && (!( "vcl".Length > 0) || current_platform.IndexOf("vcl") < 0));
          return Result;
         } //end M_USE_THREADS2

      public static void M_Main ()
         {
          AL4.Ref_obj S = C_Screen.NoneObj_C_Screen.hard_link;
          AL4.Ref_obj CV = NoneObj_C_Collage_viewer.hard_link;
          try //finally
           {
            AL4.AL4_object.Object_assign_hard(ref S, C_Screen.New().Obj);
            ((C_Screen)S.Obj).Do.CONSTRUCT();
            C_Form.M_Set_default_font((AL4.Ref_obj)S, "Arial",10);

            AL4.AL4_object.Object_assign_hard(ref CV, New().Obj);
            AL4.AL4_object.Object_assign_weak(ref ((C_Collage_viewer)CV.Obj.write).F_Screen_, S.Obj);
            ((C_Collage_viewer)CV.Obj).Do.CONSTRUCT();

            ((C_Screen)S.Obj).Do.M_Run(/*_cr  to*/CV);
           }
           finally
           {
            S.Ref_dec_hard();
            CV.Ref_dec_hard();
           } //end of try
        } //end M_Main

      public static bool M_better_then (AL4.Ref_obj /*IO*/ X_A, AL4.Ref_obj /*IO*/ X_B, AL4.Ref_obj /*INPLACE*/ X_M)
         {
          bool /*BOOLEAN*/ Result = false;
          double /*REAL*/ da = 0;
          double /*REAL*/ db = 0;
          da = M_min_corner_distance(X_A, X_M);
          db = M_min_corner_distance(X_B, X_M);
          Result = da < db;
          return Result;
         } //end M_better_then

      public static double /*REAL*/ M_min_corner_distance (AL4.Ref_obj /*IO*/ X_R, AL4.Ref_obj /*INPLACE*/ X_P)
         {
          double /*REAL*/ Result = 0;
          AL4.Ref_obj a = C_Geometry.St_point.New();
          AL4.Ref_obj b = C_Geometry.St_point.New();
          AL4.Ref_obj c = C_Geometry.St_point.New();
          try //finally
           {
          Result = C_Geometry.M_Distance(((C_Geometry.St_rect)X_R.Obj).f_Loc, (AL4.Ref_obj)X_P);
          AL4.AL4_object.Object_assign_hard(ref a, C_Geometry.M_Pt(C_Geometry.M_Right(X_R),C_Geometry.M_Top(X_R)).Obj);
          a.Ref_dec_hard();
          Result = C_Sorting.M_Minimum_of_two_values(Result, C_Geometry.M_Distance((AL4.Ref_obj)a, X_P));
          AL4.AL4_object.Object_assign_hard(ref b, C_Geometry.M_Pt(C_Geometry.M_Right(X_R),C_Geometry.M_Bottom(X_R)).Obj);
          b.Ref_dec_hard();
          Result = C_Sorting.M_Minimum_of_two_values(Result, C_Geometry.M_Distance((AL4.Ref_obj)b, X_P));
          AL4.AL4_object.Object_assign_hard(ref c, C_Geometry.M_Pt(C_Geometry.M_Left(X_R),C_Geometry.M_Bottom(X_R)).Obj);
          c.Ref_dec_hard();
          Result = C_Sorting.M_Minimum_of_two_values(Result, C_Geometry.M_Distance((AL4.Ref_obj)c, X_P));
          return Result;
           }
           finally
           {
            a.Discard_struct();
            b.Discard_struct();
            c.Discard_struct();
           } //end of try
        } //end M_min_corner_distance

      public static string /*STRING*/ M_list_of_languages ()
         {
          string /*STRING*/ Result = "";
          string /*STRING*/ source = "";
          AL4.DynAStr languages = new AL4.DynAStr();
          string /*STRING*/ Current_language = "";
          int languages_count = 0;
          int index = 0;
          try //finally
           {
          source = C_Localize_str.M_List_languages();
          languages.Delete_range(0, 2147483647);
          C_String_functions.M_Split(languages, (string)source, ";");
          languages_count = languages.Count;
          for (index = 0; index < languages_count; index++)
             {
              Current_language = languages.get_str(index);
                if ((AL4.AL4_system.Safe_rest(index ,2)) != 0)
                 {
                  Result = (Result+"LANG_"+Current_language+":"+languages.get_str(index-1)+'\r' + '\n');
                 }
             } //end for
          return Result;
           }
           finally
           {
            languages.Clear();
           } //end of try
        } //end M_list_of_languages

        static C_Collage_viewer()
           {
            First_localize_item_C_Collage_viewer = 1;
            AL4.FixAStr data = new AL4.FixAStr(
            new string  [1]{
             
            ""});
            DATA = data;

           }
         } //end C_Collage_viewer

} //end of namespace AL4_project

#endif
