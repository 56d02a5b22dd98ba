using System;
using System.IO;
using System.Windows.Forms;
using AL4;

namespace AL4_project { 
   public class C_Dialog_dir : C_Control{
      //   Dialog for selecting a directory
      // OBJECT FIELDS::
      public new string F_Title = "";
      public string F_Initial_path = "";
      public string F_Path = "";
      // LOCALIZED STATIC FIELDS::
      public static int First_localize_item_C_Dialog_dir = 0;
      // STATIC VARIABLES::
      public static C_Dialog_dir NoneObj_C_Dialog_dir;
      public static C_Dialog_dir DummyObj_C_Dialog_dir;
      // CLASS ARRAYS::
      public static FixAStr DATA = new FixAStr(new string[]{""});
      // METHODS:: :: 
      // RTT-I-routines::
      public override int RTTI_object_type(){
         return 50;
      }
      public override int RTTI_object_field_count(){
         return 28;
      }
      public override string RTTI_object_field_name(int index){
         switch(index){
            case 0: return "Form_";
            case 1: return "Alias";
            case 2: return "Handle";
            case 3: return "Parent_column";
            case 4: return "local_caption";
            case 5: return "local_hidden";
            case 6: return "local_disabled";
            case 7: return "local_bounds";
            case 8: return "local_foreground";
            case 9: return "local_background";
            case 10: return "local_font_face";
            case 11: return "local_font_size";
            case 12: return "local_font_styles";
            case 13: return "last_set_w";
            case 14: return "last_set_h";
            case 15: return "Can_anchor_bottom";
            case 16: return "Anchor_bottom";
            case 17: return "Wrap";
            case 18: return "Foreground";
            case 19: return "Background";
            case 20: return "Custom_background";
            case 21: return "stop_handling";
            case 22: return "debug_suspend";
            case 23: return "DATA";
            case 24: return "Title";
            case 25: return "Initial_path";
            case 26: return "Path";
            case 27: return "DATA";
            default: return "";
         }
      }
      public override int RTTI_object_info_field(int index,int What){
         switch(index){
            case 0: switch(What){
                  case 0: return 27;        // Type ref_obj
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 1;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 1: switch(What){
                  case 0: return 5;        // Type string
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 1;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 2: switch(What){
                  case 0: return 3;        // Type long
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 1;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 3: switch(What){
                  case 0: return 5;        // Type string
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 1;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 4: switch(What){
                  case 0: return 5;        // Type string
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 0;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 5: switch(What){
                  case 0: return 117;        // Type bool
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 0;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 6: switch(What){
                  case 0: return 117;        // Type bool
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 0;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 7: switch(What){
                  case 0: return 165;        // Type St_rect
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 0;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 8: switch(What){
                  case 0: return 3;        // Type long
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 0;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 9: switch(What){
                  case 0: return 3;        // Type long
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 0;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 10: switch(What){
                  case 0: return 5;        // Type string
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 0;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 11: switch(What){
                  case 0: return 4;        // Type double
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 0;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 12: switch(What){
                  case 0: return 5;        // Type string
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 0;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 13: switch(What){
                  case 0: return 4;        // Type double
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 0;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 14: switch(What){
                  case 0: return 4;        // Type double
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 0;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 15: switch(What){
                  case 0: return 117;        // Type bool
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 1;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 16: switch(What){
                  case 0: return 117;        // Type bool
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 1;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 17: switch(What){
                  case 0: return 117;        // Type bool
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 1;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 18: switch(What){
                  case 0: return 3;        // Type long
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 1;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 19: switch(What){
                  case 0: return 3;        // Type long
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 1;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 20: switch(What){
                  case 0: return 117;        // Type bool
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 1;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 21: switch(What){
                  case 0: return 117;        // Type bool
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 0;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 22: switch(What){
                  case 0: return 3;        // Type long
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 0;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 23: switch(What){
                  case 0: return 5;        // Type string
                  case 1: return 1;        // Dimensions/Capacity (only AStr)
                  case 2: return 1;        // Start index (only AStr)
                  case 3: return 1;        // Number of fields
                  case 4: return DATA.Count;        // Length of name of field i in fields array
                  }
                  break;
            case 24: switch(What){
                  case 0: return 5;        // Type string
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 1;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 25: switch(What){
                  case 0: return 5;        // Type string
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 1;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 26: switch(What){
                  case 0: return 5;        // Type string
                  case 1: return 0;        // Dimensions/Capacity (only AStr)
                  case 2: return 0;        // Start index (only AStr)
                  case 3: return 1;        // Number of fields
                  case 4: return 0;        // Length of name of field i in fields array
                  }
                  break;
            case 27: switch(What){
                  case 0: return 5;        // Type string
                  case 1: return 1;        // Dimensions/Capacity (only AStr)
                  case 2: return 1;        // Start index (only AStr)
                  case 3: return 1;        // Number of fields
                  case 4: return DATA.Count;        // Length of name of field i in fields array
                  }
                  break;
            }
         return 0;
      }
      public override string RTTI_object_get_string(int index,int Index_in_array){
         switch(index){
            case 0: return "";
            case 1: return this.F_Alias;
            case 2: return "";
            case 3: return this.F_Parent_column;
            case 4: return this.F_local_caption;
            case 5: return "";
            case 6: return "";
            case 7: return "";
            case 8: return "";
            case 9: return "";
            case 10: return this.F_local_font_face;
            case 11: return "";
            case 12: return this.F_local_font_styles;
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
            case 24: return this.F_Title;
            case 25: return this.F_Initial_path;
            case 26: return this.F_Path;
            case 27: return "";
            default: return "";
         }
      }
      public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array){
         switch(index){
            case 0: return false;
            case 1: return false;
            case 2: return false;
            case 3: return false;
            case 4: return false;
            case 5: this.F_local_hidden = Value; return true;
            case 6: this.F_local_disabled = Value; return true;
            case 7: return false;
            case 8: return false;
            case 9: return false;
            case 10: return false;
            case 11: return false;
            case 12: return false;
            case 13: return false;
            case 14: return false;
            case 15: this.F_Can_anchor_bottom = Value; return true;
            case 16: this.F_Anchor_bottom = Value; return true;
            case 17: this.F_Wrap = Value; return true;
            case 18: return false;
            case 19: return false;
            case 20: this.F_Custom_background = Value; return true;
            case 21: this.F_stop_handling = Value; return true;
            case 22: return false;
            case 23: return false;
            case 24: return false;
            case 25: return false;
            case 26: return false;
            case 27: return false;
            default: return false;
         }
      }
      public override bool RTTI_object_set_int(int index,long Value,int Index_in_array){
         switch(index){
            case 0: return false;
            case 1: return false;
            case 2: this.F_Handle = Value; return true;
            case 3: return false;
            case 4: return false;
            case 5: return false;
            case 6: return false;
            case 7: return false;
            case 8: this.F_local_foreground = Value; return true;
            case 9: this.F_local_background = Value; return true;
            case 10: return false;
            case 11: return false;
            case 12: return false;
            case 13: return false;
            case 14: return false;
            case 15: return false;
            case 16: return false;
            case 17: return false;
            case 18: this.F_Foreground = Value; return true;
            case 19: this.F_Background = Value; return true;
            case 20: return false;
            case 21: return false;
            case 22: this.F_debug_suspend = Value; return true;
            case 23: return false;
            case 24: return false;
            case 25: return false;
            case 26: return false;
            case 27: return false;
            default: return false;
         }
      }
      public override bool RTTI_object_set_real(int index,double Value,int Index_in_array){
         switch(index){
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
            case 11: this.F_local_font_size = Value; return true;
            case 12: return false;
            case 13: this.F_last_set_w = Value; return true;
            case 14: this.F_last_set_h = Value; return true;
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
            case 25: return false;
            case 26: return false;
            case 27: return false;
            default: return false;
         }
      }
      public override bool RTTI_object_set_string(int index,string Value,int Index_in_array){
      switch(index){
         case 0: return false;
         case 1: this.F_Alias = Value; return true;
         case 2: return false;
         case 3: this.F_Parent_column = Value; return true;
         case 4: this.F_local_caption = Value; return true;
         case 5: return false;
         case 6: return false;
         case 7: return false;
         case 8: return false;
         case 9: return false;
         case 10: this.F_local_font_face = Value; return true;
         case 11: return false;
         case 12: this.F_local_font_styles = Value; return true;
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
         case 24: this.F_Title = Value; return true;
         case 25: this.F_Initial_path = Value; return true;
         case 26: this.F_Path = Value; return true;
         case 27: return false;
         }
      return false;
      }
      // :: Write, New ...
      public new C_Dialog_dir Write{ get{ return (C_Dialog_dir)write; } set{ write = value; } }        // Write Access
      public static Ref_obj New(){
         C_Dialog_dir Result = new C_Dialog_dir();
         Result.hard_link = new Ref_obj(Result,0);                   // link
         Result.weak_link = new Ref_obj(Result,1);                   // link
         Result.Write = Result;                                      // link
         Result.Do.This_obj = Result.weak_link.Obj;                // link
         Do_init_fields_simple(Result);
         Do_init_fields_not_simple(Result);
         return Result.hard_link;
      }
      public static void Do_init_fields_simple(C_Dialog_dir Result){
         Result.F_Alias = "";
         Result.F_Handle = 0;
         Result.F_Parent_column = "";
         Result.F_local_caption = "";
         Result.F_local_hidden = false;
         Result.F_local_disabled = false;
         Result.F_local_foreground = 0;
         Result.F_local_background = 0;
         Result.F_local_font_face = "";
         Result.F_local_font_size = 0;
         Result.F_local_font_styles = "";
         Result.F_last_set_w = 0;
         Result.F_last_set_h = 0;
         Result.F_Can_anchor_bottom = false;
         Result.F_Anchor_bottom = false;
         Result.F_Wrap = false;
         Result.F_Foreground = -1;
         Result.F_Background = -2;
         Result.F_Custom_background = false;
         Result.F_stop_handling = false;
         Result.F_debug_suspend = 0;
         Result.F_Title = "";
         Result.F_Initial_path = "";
         Result.F_Path = "";
      }
      public static void Do_init_fields_not_simple(C_Dialog_dir Result){  // Only Ref_obj fields and arrays
         Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;		                 // ->NONE Obj !
         Result.F_local_bounds = C_Geometry.St_rect.New();
      }
      public static Ref_obj New_nofields(){
         C_Dialog_dir Result = new C_Dialog_dir();
         Result.hard_link = new Ref_obj(Result,2);                   // link
         Result.weak_link = new Ref_obj(Result,1);                   // link
         Result.Write = Result;                                      // link
         Result.Do.This_obj = Result.weak_link.Obj;                // link
         return Result.hard_link;
      }
      // New_owned ...
      public static Ref_obj New_owned(Ref_obj owner){
         Ref_obj New_object = New();
         New_object.Obj.Owned_by(owner);
         return New_object;
      }
      public static void init_class_C_Dialog_dir(){
         NoneObj_C_Dialog_dir = (C_Dialog_dir)New_nofields().Obj;
         NoneObj_C_Dialog_dir.hard_link.Count = -1;
         NoneObj_C_Dialog_dir.Is_NONE_object = true;
         DummyObj_C_Dialog_dir = (C_Dialog_dir)New_nofields().Obj;
         NoneObj_C_Dialog_dir.write = DummyObj_C_Dialog_dir;
         NoneObj_C_Dialog_dir.DO = new Noneclass_C_Dialog_dir(NoneObj_C_Dialog_dir);
         DummyObj_C_Dialog_dir.DO = new Noneclass_C_Dialog_dir(DummyObj_C_Dialog_dir);
      }
      // NONE
      public override AL4_object NONE_base_obj(){
         return C_Control.NoneObj_C_Control;
      }
      public override Ref_obj NONE_obj_instance(){
         return NoneObj_C_Dialog_dir.hard_link;
      }
      public new Methods_C_Dialog_dir Do{ get{ return (Methods_C_Dialog_dir)DO; }}
      public C_Dialog_dir(){
         DO = new Methods_C_Dialog_dir(this);  // Method_obj THIS
      }
      // Exports of S_Object_dialog_dir:
      public static Ref_obj M_New_dialog_dir(Ref_obj X_F,string X_A){  // T_dialog_dir
         Ref_obj Result = NoneObj_C_Dialog_dir.hard_link;
         AL4_object.Object_assign_hard(ref Result,New().Obj);
         AL4_object.Object_assign_weak(ref ((C_Dialog_dir)Result.Obj.write).F_Form_,X_F.Obj);
         ((C_Dialog_dir)Result.Obj.write).F_Alias = X_A;
         ((C_Control)Result.Obj).Do.CONSTRUCT();
         return Result;
      }
   } // end class C_Dialog_dir
}
