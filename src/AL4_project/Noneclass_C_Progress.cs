/*
 * Method set installed on the NONE and dummy progress objects. Every call does nothing or returns
 * 0.0, so no native bar is touched.
 */
using AL4;

namespace AL4_project
{
	public  class Noneclass_C_Progress : Methods_C_Progress
	{
		public Noneclass_C_Progress(C_Progress obj_this):base(obj_this){}
		public override void Erase()
		{
			
		}
		public override void M_create_control()
		{
			
		}
		public override double M_Progress()
		{
			
			return 0.0;//default    
		}
		public override void M_Set_progress(double X_Value)
		{
			
		}
		public override double M_Maximum()
		{
			
			return 0.0;//default    
		}
		public override void M_Set_maximum(double X_Value)
		{
			
		}
		public override void M_Set_range(double X_From, double X_To)
		{
			
		}
	}
	//Noneclass_C_Progress
	
}
