/*
 * Binds a method object to a C_HSV instance. THIS returns the shared NONE instance when none is
 * bound, instead of null once that instance exists.
 */
#region Using directives

using AL4;

#endregion

namespace AL4_project
{
////////////////////////////////////////////////////////////////////////////////
// AL4_OBJECT_Methods_class_HSV
public class Methods_C_HSV : Methods_AL4_object
{
public C_HSV THIS
{
	get {
		if (This_obj == null)
			return (C_HSV.NoneObj_C_HSV);
		return ((C_HSV)This_obj);
	}
}

public Methods_C_HSV(C_HSV obj_this)
{
  This_obj = obj_this;
}

public Methods_C_HSV()
{
}
} //endclass
}
