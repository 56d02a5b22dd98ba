#if _WINDOWS || _WIN64
using System.Collections; //by AL4
using System.Collections.Generic; //by AL4
using System.Security.Permissions;
using AL4;


namespace AL4_project {
//Noneclass_C_Collage_viewer
public sealed class Noneclass_C_Collage_viewer : Methods_C_Collage_viewer
   {
      public Noneclass_C_Collage_viewer (AL4.AL4_object This_class_in): base(This_class_in)
         {
         } //end Noneclass_C_Collage_viewer constructor
   } //end of Noneclass_C_Collage_viewer

} //end of namespace AL4_project

#endif
