/*
 * Defines the methods class bound to a C_NATIVE_Thread. THIS returns that object, or the shared
 * none instance when nothing is bound, and CONSTRUCT adds nothing beyond the base step.
 */
namespace AL4_project {
public class Methods_C_NATIVE_Thread: AL4.Methods_AL4_object {

 public AL4_project.C_NATIVE_Thread THIS {
      get {
           if (This_obj == null) { return AL4_project.C_NATIVE_Thread.NoneObj_C_NATIVE_Thread; }
           return This_obj as AL4_project.C_NATIVE_Thread;
      }
 }

 public Methods_C_NATIVE_Thread(C_NATIVE_Thread obj_this) { This_obj = obj_this; }
 public Methods_C_NATIVE_Thread() { }
 public override void CONSTRUCT() {
   base.CONSTRUCT();
   return;
    } // end of CONSTRUCT
}
} // end of namespace AL4_project
