/*
 * Method table for C_NATIVE_Errors. Its only constructor binds an object, and THIS falls back to
 * the NONE instance when This_obj is null.
 */
using System.Windows.Forms;

public class Methods_C_NATIVE_Errors : AL4.Methods_AL4_object
{
  public AL4_project.C_NATIVE_Errors THIS
  {
    get
    {
      if (This_obj == null) return AL4_project.C_NATIVE_Errors.NoneObj_C_NATIVE_Errors;
      return (AL4_project.C_NATIVE_Errors)This_obj;
    }
  }

  public Methods_C_NATIVE_Errors(AL4_project.C_NATIVE_Errors obj_this)
  {
    This_obj = obj_this;
  }
}
