/*
 * Methods object for the NONE and dummy C_Fake_parameters instances; Erase is overridden to do
 * nothing.
 */
using System.Windows.Forms;
using AL4;

namespace AL4_project
{
public class Noneclass_C_Fake_parameters: Methods_C_Fake_parameters
	{
	public Noneclass_C_Fake_parameters(C_Fake_parameters obj_this):base(obj_this)	{	}
	 
	public override void Erase() { }
	}
}
