/*
 * Method table for C_NATIVE_Localize_str that also holds the static language-directory path and
 * untranslated-saved flag. These are shared by every instance and read and written by
 * C_NATIVE_Localize_str's static M_ methods.
 */
using System.Windows.Forms;

namespace AL4_project
{
public class Methods_C_NATIVE_Localize_str : AL4.Methods_AL4_object
{
  static public bool untranslated_saved;
  static public string directory_lang = "";

  public AL4_project.C_NATIVE_Localize_str THIS
  {
    get
    {
      if (This_obj == null) return AL4_project.C_NATIVE_Localize_str.NoneObj_C_NATIVE_Localize_str;
      return (AL4_project.C_NATIVE_Localize_str)This_obj;
    }
  }

  public Methods_C_NATIVE_Localize_str(AL4_project.C_NATIVE_Localize_str obj_this)
  {
    This_obj = obj_this;
  }

  public Methods_C_NATIVE_Localize_str()
  {
  }
}
}
