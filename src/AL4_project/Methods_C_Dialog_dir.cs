/*
 * Holds the behaviour behind the directory-selection dialog object: a non-visual control whose
 * native dialog is created from the owning form's handle and shown on demand. M_create_control
 * must run before M_Select_dir so that F_Handle refers to a created dialog. Selection borrows the
 * form's F_sender_ and always puts it back. Methods that carry a recursion guard share
 * AL4_system.Recursion_counter with the rest of the program.
 */
using AL4;

namespace AL4_project {
   public class Methods_C_Dialog_dir : Methods_C_Control{
      /// <summary>
      /// When no object is bound, this falls back to the class's NONE object, so callers never get
      /// null.
      /// </summary>
      public new C_Dialog_dir THIS{ get{ return (This_obj == null) ? C_Dialog_dir.NoneObj_C_Dialog_dir : (C_Dialog_dir)This_obj; } }

      public Methods_C_Dialog_dir(C_Dialog_dir obj_this){
         This_obj = obj_this;
      }

      public Methods_C_Dialog_dir(){
      }

      public override bool M_visual(){  // T_bool
         // The depth is checked before the counter goes up, and the finally block lowers it again
         // on every exit path.
         if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep){
            throw new TooDeepRecursionException();
         }
         AL4_system.Recursion_counter++;
         bool Result = false;
         try{
            Result = false;
            return Result;
         } catch(TooDeepRecursionException TheException) {
            AL4_system.Any_exception(TheException);
            if(AL4_system.Recursion_counter > 1){
               throw;
            }
            return false;
         } finally{
            AL4_system.Recursion_counter--;
         }
      }

      public override void M_create_control(){
         if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep){
            throw new TooDeepRecursionException();
         }
         AL4_system.Recursion_counter++;
         // The handle the dialog helper returns is stored through the write reference, using the
         // owning form's handle and this object's hard link.
         try{
            ((C_Control)THIS.hard_link.Obj.write).F_Handle = C_AL4_dir_dialog.M_Create_dir_dialog(((C_Form)THIS.F_Form_.Obj).F_Handle,THIS.hard_link);
         } catch(TooDeepRecursionException TheException) {
            AL4_system.Any_exception(TheException);
            if(AL4_system.Recursion_counter > 1){
               throw;
            }
            return;
         } finally{
            AL4_system.Recursion_counter--;
         }
      }

      public virtual bool M_Select_dir(){  // T_bool
         bool Result = false;
         // The form's current sender is held by a hard reference while the dialog runs, and
         // restored as a weak reference in finally, even if showing the dialog throws.
         Ref_obj tmp_sender = C_Control.NoneObj_C_Control.hard_link;
         AL4_object.Object_assign_hard(ref tmp_sender,((C_Form)THIS.F_Form_.Obj).F_sender_.Obj);
         try{
            Result = C_AL4_dir_dialog.M_Show_dir_dialog(THIS.hard_link);
         } finally{
            AL4_object.Object_assign_weak(ref ((C_Form)THIS.F_Form_.Obj.write).F_sender_,tmp_sender.Obj);
         }
         return Result;
      }

      public virtual bool M_Execute(){  // T_bool
         bool Result = false;
         // Goes through Do, so a subclass's M_Select_dir override is the one that runs.
         Result = THIS.Do.M_Select_dir();
         return Result;
      }

      public override Ref_obj M_Bounds(){  // t_rect
         if(AL4_system.Recursion_counter > AL4_system.Max_recursion_deep){
            throw new TooDeepRecursionException();
         }
         AL4_system.Recursion_counter++;
         // Each call returns a new, empty rectangle; on a caught overflow it returns the shared
         // NONE rectangle instead.
         Ref_obj Result = C_Geometry.St_rect.New();
         try{
            return Result;
         } catch(TooDeepRecursionException TheException) {
            AL4_system.Any_exception(TheException);
            if(AL4_system.Recursion_counter > 1){
               throw;
            }
            return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
         } finally{
            AL4_system.Recursion_counter--;
         }
      }

   }
}
