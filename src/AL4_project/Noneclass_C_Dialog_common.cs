using System.Windows.Forms;
using AL4;

namespace AL4_project {
   /// <summary>
   /// None object for common dialogs. Every handler is a no-op, key handlers return 0, the wheel
   /// handler returns false and the hint prefix is empty.
   /// </summary>
   public class Noneclass_C_Dialog_common : Methods_C_Dialog_common{
      public Noneclass_C_Dialog_common(C_Dialog_common obj_this) : base(obj_this){  // build None object
      }
      public override void Erase(){  // empty or not allowed
      }
      public override void M_Get_info(){  // empty or not allowed
      }
      public override void M_paint(){  // empty or not allowed
      }
      public override void M_paint_item(){  // empty or not allowed
      }
      public override void M_mouse_move(){  // empty or not allowed
      }
      public override bool M_mouse_wheel(){ // false
         return false;
      }
      /// <summary>
      /// Zero is returned for every key, whatever is pressed.
      /// </summary>
      public override byte M_key_down(){
         return 0;
      }
      public override byte M_key_press(){
         return 0;
      }
      public override byte M_key_up(){
         return 0;
      }
      public override void M_timer(){  // empty or not allowed
      }
      public override void M_click(){  // empty or not allowed
      }
      public override void M_enter(){  // empty or not allowed
      }
      public override void M_leave(){  // empty or not allowed
      }
      public override void M_mouse_double_click(){  // empty or not allowed
      }
      public override string M_prefix_text_hint(Ref_obj X_c){
         return "";
      }
      public override void M_activated(){  // empty or not allowed
      }
   }
}
