using AL4;

namespace AL4_project {
public class Methods_C_Icon: Methods_C_Bitmap { 

 public new C_Icon THIS {
   // An object built with the parameterless constructor has no This_obj and resolves to the NONE
   // icon.
   get { if( This_obj == null ) return C_Icon.NoneObj_C_Icon; 
         return (C_Icon)This_obj; // this also marks object as alive
   }
 }
 
  public Methods_C_Icon( C_Icon obj_this ) // Only in C_Icon
  {
    This_obj = obj_this;
  }
// This is needed, because of constructors in C_Icon
  public Methods_C_Icon (  ) 
  {
  }

 public override void CONSTRUCT() {
 base.CONSTRUCT();
 if( AL4_system.Recursion_counter > AL4_system.Max_recursion_deep ) 
    throw new TooDeepRecursionException();
 // The counter is raised only after the depth check passes. The finally block lowers it again on
 // every exit.
 AL4_system.Recursion_counter++;
 try {
 try { 

        ((C_Bitmap)THIS.hard_link.Obj.write).F_Handle = C_AL4_drawing.M_Create_icon(THIS.hard_link);
} catch (TooDeepRecursionException E) {AL4_system.Any_exception(E);
                // A nested call rethrows. The outermost call (counter 1) reports the exception and
                // returns.
                if(AL4_system.Recursion_counter > 1) throw ; else return; // end at 'AL4_system.Recursion_counter = 0'
 }
 }
 finally { AL4_system.Recursion_counter--; }
 } // CONSTRUCT

// 
// ICONS --- 
 public virtual void M_Load_from_file(string  /* RET_VALUE 1 */ X_Path ) {
  // This uses the F_Handle that CONSTRUCT stored.
  C_AL4_drawing.M_Load_icon_from_file(((C_Icon)THIS.hard_link.Obj).F_Handle, X_Path);
 } // M_Load_from_file
 public virtual void M_Load_from_stream(Ref_obj X_In ) {
  C_AL4_drawing.M_Load_icon_from_stream(((C_Icon)THIS.hard_link.Obj).F_Handle, X_In);
 } // M_Load_from_stream
} // Methods_C_Icon
} // AL4_project
