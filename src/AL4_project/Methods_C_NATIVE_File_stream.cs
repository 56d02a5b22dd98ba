/*
 * Method table bound to one C_NATIVE_File_stream. THIS returns the bound object, or the class's
 * NONE instance when none is bound, such as after the parameterless constructor.
 */
using System.Windows.Forms;

namespace AL4_project
{
public class Methods_C_NATIVE_File_stream : AL4.Methods_AL4_object
{
  public AL4_project.C_NATIVE_File_stream THIS
  {
    get
    {
      if (This_obj == null) return AL4_project.C_NATIVE_File_stream.NoneObj_C_NATIVE_File_stream;
      return (AL4_project.C_NATIVE_File_stream)This_obj;
    }
  }

  public Methods_C_NATIVE_File_stream(AL4_project.C_NATIVE_File_stream obj_this)
  {
    This_obj = obj_this;
  }

  public Methods_C_NATIVE_File_stream()
  {
  }

  /// <summary>
  /// Adds nothing of its own; construction is left entirely to the base class.
  /// </summary>
  public override void CONSTRUCT()
  {
    base.CONSTRUCT();
  }
}
}
