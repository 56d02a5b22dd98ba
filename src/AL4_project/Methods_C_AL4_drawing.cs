/*
 * Declares only the method wrapper for the drawing type, bound to a drawing object through
 * This_obj.
 */
using /*io*/ System.IO;
using /*math*/ System;
using /*diag*/ System.Diagnostics;
using System.Security.Permissions;
using /*oth*/ System.Windows.Forms;
using System.Security;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Drawing.Printing;
using System.Security.Cryptography;
using Microsoft.Win32;
using /*pro*/ AL4;
using GBrush = System.Drawing.Brush;
using File = System.IO.File;
namespace AL4_project
{
public class Methods_C_AL4_drawing : Methods_AL4_object
{
/// <summary>
/// THIS falls back to the drawing type's shared none object when nothing is bound.
/// </summary>
public C_AL4_drawing THIS { get{ return This_obj == null ? C_AL4_drawing.NoneObj_C_AL4_drawing : (C_AL4_drawing)This_obj; } }
public Methods_C_AL4_drawing(C_AL4_drawing obj_this) { This_obj = obj_this; }
public Methods_C_AL4_drawing(){}
}
}
