/*
 * Method holder for C_Mathematics objects; THIS returns the bound object, or NoneObj_C_Mathematics
 * when none is bound.
 */
using AL4;
using System.Windows.Forms;
using AL4_project;

namespace AL4_project {
public class Methods_C_Mathematics : Methods_AL4_object {
public C_Mathematics THIS
  {
  get {if (This_obj == null) { return C_Mathematics.NoneObj_C_Mathematics; } return (C_Mathematics)This_obj; }
  }
public Methods_C_Mathematics(C_Mathematics obj_this){ This_obj = obj_this;}
public Methods_C_Mathematics() {}
}
}//namespace
