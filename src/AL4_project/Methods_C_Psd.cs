/*
 * Binds method calls to a C_Psd object, returning the NONE instance when no object is attached.
 */
using AL4;

namespace AL4_project
{
	public  class Methods_C_Psd : Methods_AL4_object
	{
		public C_Psd THIS
		{
			get
			{
				if (This_obj == null)
					return C_Psd.NoneObj_C_Psd;
				return (C_Psd)This_obj;
			}
		}
		public Methods_C_Psd(C_Psd obj_this)
		{
			This_obj = obj_this;
		}
		public Methods_C_Psd()
		{
			
		}
	}
	//Methods_C_Psd
}
