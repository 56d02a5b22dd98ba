/*
 * Holds the behaviour of C_Font objects, reached through THIS, which falls back to the NONE font
 * when no object is bound. CONSTRUCT obtains a native font handle from C_AL4_font using the face
 * and size, and DESTRUCT releases it before dropping the canvas link. Four flags (bold, italic,
 * underline, strikeout) can be read and written as a string of the letters B, I, U and S. Setters
 * change fields only; M_Update_handle compares them with the last_ snapshot and rebuilds the
 * handle when something changed.
 */
namespace AL4_project
{
	using System;
	using System.Dynamic;

	public class Methods_C_Font : AL4.Methods_AL4_object
	{
		public C_Font THIS
		{
			get
			{
				if (This_obj == null)
				{
					return C_Font.NoneObj_C_Font;
				}
				else
				{
					return (C_Font)This_obj;
				}
			}
		}

		public Methods_C_Font(C_Font obj_this)
			: base()
		{
			This_obj = obj_this;
		}

		public Methods_C_Font()
			: base()
		{
		}

		public override void CONSTRUCT()
		{
			base.CONSTRUCT();

			((C_Font)THIS.hard_link.Obj.write).F_Handle = C_AL4_font.M_Create_font(THIS.hard_link, ((C_Font)THIS.hard_link.Obj).F_Face, ((C_Font)THIS.hard_link.Obj).F_Size);
		}

		/// <summary>
		/// The finally block resets the canvas link to the NONE canvas and runs base.DESTRUCT even
		/// if destroying the handle throws.
		/// </summary>
		public override void DESTRUCT()
		{
			try
			{
				C_AL4_font.M_Destroy_font(((C_Font)THIS.hard_link.Obj).F_Handle);
			}
			finally
			{
				AL4.AL4_object.Object_assign_weak(ref THIS.F_Canvas_, C_Canvas.NoneObj_C_Canvas);
				base.DESTRUCT();
			}

		}

		/// <summary>
		/// Result is hard-assigned from this font and then given the current style letters plus B.
		/// An existing B does no harm, since M_Set_styles only tests for presence. Like the other
		/// style helpers, this does not rebuild the handle.
		/// </summary>
		public virtual AL4.Ref_obj M_Bolded()
		{
			AL4.Ref_obj Result = C_Font.NoneObj_C_Font.hard_link;

			AL4.AL4_object.Object_assign_hard(ref Result, THIS.hard_link.Obj);
			((C_Font)Result.Obj).Do.M_Set_styles(THIS.Do.M_Get_styles() + "B");

			return Result;
		}

		public virtual AL4.Ref_obj M_Unbolded()
		{
			AL4.Ref_obj Result = C_Font.NoneObj_C_Font.hard_link;

			AL4.AL4_object.Object_assign_hard(ref Result, THIS.hard_link.Obj);
			((C_Font)Result.Obj).Do.M_Set_styles(C_String_functions.M_Replace_all(THIS.Do.M_Get_styles(), "B", ""));

			return Result;
		}

		public virtual AL4.Ref_obj M_Ital()
		{
			AL4.Ref_obj Result = C_Font.NoneObj_C_Font.hard_link;

			AL4.AL4_object.Object_assign_hard(ref Result, THIS.hard_link.Obj);
			((C_Font)Result.Obj).Do.M_Set_styles(THIS.Do.M_Get_styles() + "I");

			return Result;
		}

		public virtual AL4.Ref_obj M_Unitalized()
		{
			AL4.Ref_obj Result = C_Font.NoneObj_C_Font.hard_link;

			AL4.AL4_object.Object_assign_hard(ref Result, THIS.hard_link.Obj);
			((C_Font)Result.Obj).Do.M_Set_styles(C_String_functions.M_Replace_all(THIS.Do.M_Get_styles(), "I", ""));

			return Result;
		}

		public virtual AL4.Ref_obj M_Underlined()
		{
			AL4.Ref_obj Result = C_Font.NoneObj_C_Font.hard_link;

			AL4.AL4_object.Object_assign_hard(ref Result, THIS.hard_link.Obj);
			((C_Font)Result.Obj).Do.M_Set_styles(THIS.Do.M_Get_styles() + "U");

			return Result;
		}

		public virtual AL4.Ref_obj M_Ununderlined()
		{
			AL4.Ref_obj Result = C_Font.NoneObj_C_Font.hard_link;

			AL4.AL4_object.Object_assign_hard(ref Result, THIS.hard_link.Obj);
			((C_Font)Result.Obj).Do.M_Set_styles(C_String_functions.M_Replace_all(THIS.Do.M_Get_styles(), "U", ""));

			return Result;
		}

		/// <summary>
		/// Compares face, size (through M_Near rather than exact equality) and the four style flags
		/// with their last_ copies, and does nothing if all match. Otherwise it refreshes the
		/// snapshot before recreating the handle, so the next call sees no change.
		/// </summary>
		public virtual void M_Update_handle()
		{
			#region Check any change
			if (((C_Font)THIS.hard_link.Obj).F_last_Face.Equals(((C_Font)THIS.hard_link.Obj).F_Face) &&
				(C_Mathematics.M_Near(((C_Font)THIS.hard_link.Obj).F_Size, ((C_Font)THIS.hard_link.Obj).F_last_Size)) &&
				((C_Font)THIS.hard_link.Obj).F_Bold == ((C_Font)THIS.hard_link.Obj).F_last_Bold &&
				((C_Font)THIS.hard_link.Obj).F_Italic == ((C_Font)THIS.hard_link.Obj).F_last_Italic &&
				((C_Font)THIS.hard_link.Obj).F_Underline == ((C_Font)THIS.hard_link.Obj).F_last_Underline &&
				((C_Font)THIS.hard_link.Obj).F_Strikeout == ((C_Font)THIS.hard_link.Obj).F_last_Strikeout)
			{
				return;
			}
			#endregion

			#region Recreate handle
			((C_Font)THIS.hard_link.Obj.write).F_last_Bold = ((C_Font)THIS.hard_link.Obj).F_Bold;
			((C_Font)THIS.hard_link.Obj.write).F_last_Italic = ((C_Font)THIS.hard_link.Obj).F_Italic;
			((C_Font)THIS.hard_link.Obj.write).F_last_Underline = ((C_Font)THIS.hard_link.Obj).F_Underline;
			((C_Font)THIS.hard_link.Obj.write).F_last_Strikeout = ((C_Font)THIS.hard_link.Obj).F_Strikeout;
			((C_Font)THIS.hard_link.Obj.write).F_last_Face = ((C_Font)THIS.hard_link.Obj).F_Face;
			((C_Font)THIS.hard_link.Obj.write).F_last_Size = ((C_Font)THIS.hard_link.Obj).F_Size;

			THIS.Do.M_recreate_handle();
			#endregion
		}

		/// <summary>
		/// Destroys the old handle before creating a new one from the current face and size,
		/// passing the font's hard link along.
		/// </summary>
		public virtual void M_recreate_handle()
		{
			C_AL4_font.M_Destroy_font(((C_Font)THIS.hard_link.Obj).F_Handle);
			((C_Font)THIS.hard_link.Obj.write).F_Handle = C_AL4_font.M_Create_font(THIS.hard_link, ((C_Font)THIS.hard_link.Obj).F_Face, ((C_Font)THIS.hard_link.Obj).F_Size);
		}

		public virtual void M_Set_face(string X_F)
		{
			((C_Font)THIS.hard_link.Obj.write).F_Face = X_F;
		}

		public virtual void M_Set_size(double X_S)
		{
			((C_Font)THIS.hard_link.Obj.write).F_Size = X_S;
		}

		/// <summary>
		/// Each flag becomes true when its letter appears anywhere in X_S and false otherwise, so
		/// missing letters clear their flags. For example, IS sets italic and strikeout and clears
		/// bold and underline. Matching is case-sensitive.
		/// </summary>
		public virtual void M_Set_styles(string X_S)
		{
			((C_Font)THIS.hard_link.Obj.write).F_Bold = ("B".Length > 0 && X_S.IndexOf("B") >= 0);
			((C_Font)THIS.hard_link.Obj.write).F_Italic = ("I".Length > 0 && X_S.IndexOf("I") >= 0);
			((C_Font)THIS.hard_link.Obj.write).F_Underline = ("U".Length > 0 && X_S.IndexOf("U") >= 0);
			((C_Font)THIS.hard_link.Obj.write).F_Strikeout = ("S".Length > 0 && X_S.IndexOf("S") >= 0);
		}

		/// <summary>
		/// Letters always come in the order B, I, U, S, so bold plus underline yields BU.
		/// </summary>
		public virtual string M_Get_styles()
		{
			string Result = "";

			Result = C_String_functions.M_if(((C_Font)THIS.hard_link.Obj).F_Bold, "B") + C_String_functions.M_if(((C_Font)THIS.hard_link.Obj).F_Italic, "I") + C_String_functions.M_if(((C_Font)THIS.hard_link.Obj).F_Underline, "U") + C_String_functions.M_if(((C_Font)THIS.hard_link.Obj).F_Strikeout, "S");

			return Result;
		}

		/// <summary>
		/// 0 sets bold, 1 italic, 2 underline and 3 strikeout; any other value changes nothing.
		/// </summary>
		public virtual void M_Set_style(byte X_A, bool X_Set)
		{
			switch (X_A)
			{
				case 0: ((C_Font)THIS.hard_link.Obj.write).F_Bold = X_Set; break;
				case 1: ((C_Font)THIS.hard_link.Obj.write).F_Italic = X_Set; break;
				case 2: ((C_Font)THIS.hard_link.Obj.write).F_Underline = X_Set; break;
				case 3: ((C_Font)THIS.hard_link.Obj.write).F_Strikeout = X_Set; break;
			}
		}

		public virtual void M_Set_charset(long X_C)
		{
			((C_Font)THIS.hard_link.Obj.write).F_Charset = AL4.AL4_system.Safe_rest(X_C, 256);
		}
	}
}
