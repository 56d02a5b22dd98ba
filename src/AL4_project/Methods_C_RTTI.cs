/*
 * Method holder for C_RTTI objects; THIS falls back to C_RTTI.NoneObj_C_RTTI when no object is
 * bound.
 */
using Microsoft.Win32.SafeHandles;
using AL4;
namespace AL4_project
{
	public class Methods_C_RTTI : Methods_AL4_object
	{
		public C_RTTI THIS
		{
			get
			{
				if (This_obj == null)
				{ return C_RTTI.NoneObj_C_RTTI; }
				return (C_RTTI)This_obj;
			}
		} 
		public Methods_C_RTTI(C_RTTI obj_this)
		{
			This_obj = obj_this; 
		}
		public Methods_C_RTTI()
		{ } 
	} 
}
