/*
 * Method table for C_NATIVE_Log_html. THIS yields the bound object, or the NONE instance when
 * This_obj is null.
 */
using System.Windows.Forms;

namespace AL4_project
{
public class Methods_C_NATIVE_Log_html : AL4.Methods_AL4_object
{
  public AL4_project.C_NATIVE_Log_html THIS
  {
    get
    {
      if (This_obj == null) return AL4_project.C_NATIVE_Log_html.NoneObj_C_NATIVE_Log_html;
      return (AL4_project.C_NATIVE_Log_html)This_obj;
    }
  }

  public Methods_C_NATIVE_Log_html(AL4_project.C_NATIVE_Log_html obj_this)
  {
    This_obj = obj_this;
  }

  public Methods_C_NATIVE_Log_html()
  {
  }
}
}
