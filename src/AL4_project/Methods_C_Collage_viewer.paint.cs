using System;
using AL4;
namespace AL4_project
{
public partial class Methods_C_Collage_viewer: Methods_C_Form
{
// Paints the paint box PB on its erased canvas: the About text on an empty window, the current image alone (F_Image) or the collage,
// then the overlay of C_Additional_collage (caption in full screen, crop rectangle).
public override void M_paint()
{
if(AL4_system.Recursion_counter>AL4_system.Max_recursion_deep) throw new TooDeepRecursionException();
AL4_system.Recursion_counter++;
try{
try{
 ((C_Canvas)((C_Paintbox)((C_Collage_viewer)THIS.hard_link.Obj).F_PB.Obj).F_Canvas.Obj).Do.M_Erase( );
if(((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count==0 && AL4_system.Is_none(THIS.Do.M_Current_image())){   // a pasted image has no folder
 ((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_About( );
}
else if(((C_Collage_viewer)THIS.hard_link.Obj).F_Show_1){
AL4_object.Object_assign_hard( ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_Image, THIS.Do.M_Current_image( ).Obj );
 THIS.Do.M_paint_single( );
}
else{
 THIS.Do.M_paint_dir( );
}
 ((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Paint( );
}catch(TooDeepRecursionException D_R){AL4_system.Any_exception(D_R); if(AL4_system.Recursion_counter>1) throw;}
}finally{AL4_system.Recursion_counter--;}
}
} // end of partial class Methods_C_Collage_viewer
} // end of namespace AL4_project
