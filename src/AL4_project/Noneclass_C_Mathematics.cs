/*
 * Methods object installed on the NONE and dummy C_Mathematics instances; its Erase does nothing.
 */
using AL4_project;
using AL4;
using System.Windows.Forms;

namespace AL4_project
{
	public class Noneclass_C_Mathematics : Methods_C_Mathematics
	{
		public Noneclass_C_Mathematics(C_Mathematics obj_this) : base(obj_this){}
		
		public override void Erase()
		{ 
		}
	}
}
