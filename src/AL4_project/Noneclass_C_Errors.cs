/*
 * Methods object for the NONE and dummy C_Errors instances; Erase does nothing.
 */
using System.Windows.Forms;
using AL4;

namespace AL4_project
{
public class Noneclass_C_Errors: Methods_C_Errors
	{
	public Noneclass_C_Errors(C_Errors obj_this):base(obj_this)	{	}
	 public override void Erase() { }
	 
		}

}
