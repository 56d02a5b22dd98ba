/*
 * Creates a tree painter, links it weakly to its parent form, stores the alias, and sets scrolling
 * and focus from an option string. CONSTRUCT is called only after all fields are set. Requires
 * init_class_C_Paint_tree to have set NoneObj_C_Paint_tree.
 */
using System;
using AL4;

namespace AL4_project
{
	partial class C_Paint_tree
	{
		public static Ref_obj M_New_paint_tree(Ref_obj X_Parent, String X_Alias, String X_Scrollbars)
		{
			Ref_obj Result = NoneObj_C_Paint_tree.hard_link;
			String TV_Result_low = "";
			// Flags are read from the lowercased copy: a v, h or f anywhere enables vertical
			// scroll, horizontal scroll or focus, so "VF" gives vertical and focus but no
			// horizontal. F_options keeps the original case.
			TV_Result_low = C_String_functions.M_Lower(X_Scrollbars);
			AL4_object.Object_assign_hard(ref Result, New().Obj);
			AL4_object.Object_assign_weak(ref ((C_Paint_tree)Result.Obj.write).F_Form_, X_Parent.Obj);
			((C_Paint_tree)Result.Obj.write).F_Alias = X_Alias;
			((C_Paint_tree)Result.Obj.write).F_Has_vertical_scroll = ("v".Length > 0) && (TV_Result_low.IndexOf("v") >= 0);
			((C_Paint_tree)Result.Obj.write).F_Has_horizontal_scroll = ("h".Length > 0) && (TV_Result_low.IndexOf("h") >= 0);
			((C_Paint_tree)Result.Obj.write).F_Can_focus = ("f".Length > 0) && (TV_Result_low.IndexOf("f") >= 0);
			((C_Paint_tree)Result.Obj.write).F_options = X_Scrollbars;
			((C_Paint_tree)Result.Obj.write).F_Handle_tab = false;
			((C_Paint_tree)Result.Obj).Do.CONSTRUCT();
			return Result;
		}

	} // type: C_Paint_tree
} // ns: AL4_project
