/*
 * Method set for the NONE and dummy C_Psd instances.
 */
using AL4;

namespace AL4_project
{
	public  class Noneclass_C_Psd : Methods_C_Psd
	{
		public Noneclass_C_Psd(C_Psd obj_this):base(obj_this){}
		public override void Erase()
		{
			
		}
	}
	//Noneclass_C_Psd
	
}
