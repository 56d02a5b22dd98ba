/*
 * Method table for C_NATIVE_Hardware. THIS casts This_obj back to the object type and substitutes
 * the NONE instance when This_obj is null.
 */
using System.Windows.Forms;

namespace AL4_project
{
public class Methods_C_NATIVE_Hardware : AL4.Methods_AL4_object
{
  public AL4_project.C_NATIVE_Hardware THIS
  {
    get
    {
      if (This_obj == null) return AL4_project.C_NATIVE_Hardware.NoneObj_C_NATIVE_Hardware;
      return (AL4_project.C_NATIVE_Hardware)This_obj;
    }
  }

  public Methods_C_NATIVE_Hardware(AL4_project.C_NATIVE_Hardware obj_this)
  {
    This_obj = obj_this;
  }

  public Methods_C_NATIVE_Hardware()
  {
  }

  /// <summary>
  /// Only forwards to the base CONSTRUCT.
  /// </summary>
  public override void CONSTRUCT()
  {
    base.CONSTRUCT();
  }
}
}
