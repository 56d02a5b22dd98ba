/*
 * Methods holder for C_Errors: THIS returns the bound object, or NoneObj_C_Errors when none is
 * bound.
 */
using System.Windows.Forms;

namespace AL4_project
{
public class Methods_C_Errors: AL4.Methods_AL4_object
	{
	public new C_Errors THIS { get{ if (This_obj==null) return C_Errors.NoneObj_C_Errors; else return (C_Errors)This_obj; } }
	public Methods_C_Errors(C_Errors obj_this)	{ This_obj=obj_this; }
	public Methods_C_Errors() {}

		}}
