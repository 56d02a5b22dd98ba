/*
 * Holds the methods bound to a C_Long_int; THIS falls back to the shared NONE long object when no
 * instance is bound.
 */
using AL4;

namespace AL4_project {
	public class Methods_C_Long_int : AL4.Methods_AL4_object
	{
        new public C_Long_int THIS
        {
            get { return (This_obj==null)?C_Long_int.NoneObj_C_Long_int:(C_Long_int)This_obj; }
        }

        public Methods_C_Long_int(C_Long_int obj_this)
		{
			This_obj = obj_this;
		}

		public Methods_C_Long_int()
		{}
		override public void CONSTRUCT(){
base.CONSTRUCT();

		}
	}
}
