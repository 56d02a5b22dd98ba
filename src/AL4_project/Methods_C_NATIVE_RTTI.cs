/*
 * Method table for C_NATIVE_RTTI objects: an instance is bound through This_obj, and THIS falls
 * back to the shared NONE object when none is bound.
 */
using System.Windows.Forms;
using AL4;
namespace AL4_project
{
	public class Methods_C_NATIVE_RTTI : AL4.Methods_AL4_object
	{
		public C_NATIVE_RTTI THIS
		{
			get
			{
				if (This_obj == null)
				{
					return AL4_project.C_NATIVE_RTTI.NoneObj_C_NATIVE_RTTI;
				}
				return (C_NATIVE_RTTI)(This_obj);
			}
		}
		public Methods_C_NATIVE_RTTI(C_NATIVE_RTTI obj_this) : base()
		{
			this.This_obj = obj_this;
		}
		public Methods_C_NATIVE_RTTI() : base()
		{
		}
	}
}
