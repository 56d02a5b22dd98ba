/*
 * Methods holder for C_Fake_parameters: THIS falls back to NoneObj_C_Fake_parameters when This_obj
 * is null, which happens after the parameterless constructor.
 */
using System.Windows.Forms;

namespace AL4_project
{
public class Methods_C_Fake_parameters: AL4.Methods_AL4_object
	{
	public new C_Fake_parameters THIS { get{ if (This_obj==null) return C_Fake_parameters.NoneObj_C_Fake_parameters; else return (C_Fake_parameters)This_obj; } }
	public Methods_C_Fake_parameters(C_Fake_parameters obj_this)	{ This_obj=obj_this; }
	public Methods_C_Fake_parameters() {}

		}}
