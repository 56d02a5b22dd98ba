/*
 * Method holder for C_Log_html objects; its THIS property returns the typed owner, falling back to
 * the class's NONE object while no owner is set.
 */
using System.Windows.Forms;
using AL4;

namespace AL4_project
{
	// -------------------------------------
	public class Methods_C_Log_html : AL4.Methods_AL4_object
	{	public new C_Log_html THIS
		{	get {
				if( This_obj == null ) 
					return C_Log_html.NoneObj_C_Log_html;
				return (AL4_project.C_Log_html)This_obj; 
			}
		}
		public Methods_C_Log_html(C_Log_html obj_this)
		{	This_obj = obj_this;
		}
		public Methods_C_Log_html()
		{
		}
	} // end class C_Log_html.
	// End class C_Log_html methods 
	// -------------------------------------
}
