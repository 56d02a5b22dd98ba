/*
 * Method table for C_NATIVE_Long_int. THIS returns the bound object, or NoneObj_C_NATIVE_Long_int
 * when This_obj is null.
 */
using System.Windows.Forms;

namespace AL4_project
{
public class Methods_C_NATIVE_Long_int : AL4.Methods_AL4_object
{
  public AL4_project.C_NATIVE_Long_int THIS
  {
    get
    {
      if (This_obj == null) return AL4_project.C_NATIVE_Long_int.NoneObj_C_NATIVE_Long_int;
      return (AL4_project.C_NATIVE_Long_int)This_obj;
    }
  }

  public Methods_C_NATIVE_Long_int(AL4_project.C_NATIVE_Long_int obj_this)
  {
    This_obj = obj_this;
  }

  public Methods_C_NATIVE_Long_int()
  {
  }
}
}
