using AL4;

namespace AL4_project {
   /// <summary>
   /// None object for directory dialogs. Nothing is created or shown, and every query returns
   /// false.
   /// </summary>
   public class Noneclass_C_Dialog_dir : Methods_C_Dialog_dir{
      public Noneclass_C_Dialog_dir(C_Dialog_dir obj_this) : base(obj_this){  // build None object
      }
      public override void Erase(){  // empty or not allowed
      }
      public override bool M_visual(){ // false
         return false;
      }
      public override void M_create_control(){  // empty or not allowed
      }
      public override bool M_Select_dir(){ // false
         return false;
      }
      public override bool M_Execute(){ // false
         return false;
      }
      /// <summary>
      /// Returns the shared None rect rather than allocating a new one.
      /// </summary>
      public override Ref_obj M_Bounds(){
         return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
      }
   }
}
