/*
 * Draws a dashed segment between two points on the collage viewer's canvas, resets the stored
 * image when a file is opened, and releases the collage's fields on destruction. M_draw_dotted
 * walks from X_P1 in unit steps given by the signs of the coordinate differences. It draws a
 * one-step line every four steps, in two passes with different foreground colours. The second pass
 * is shifted by two steps so its dashes fall between those of the first. Each pass saves the
 * canvas foreground first and puts it back in a finally block, even if drawing throws.
 */
namespace AL4_project
{
	using System;
	using AL4;
	public partial class Methods_C_Additional_collage : Methods_C_Sorting //realization
	{
		/// <summary>
		/// lt_x and lt_y only ever hold -1, 0 or 1, so each step moves one unit per axis,
		/// diagonally whenever both coordinates differ; for X_P1=(0,0) and X_P2=(10,3) the step is
		/// (1,1).
		/// </summary>
		public virtual void M_draw_dotted(Ref_obj X_P1, Ref_obj X_P2)
		{
			Ref_obj lt1 = C_Geometry.St_point.New();
			Ref_obj lt2 = C_Geometry.St_point.New();
			double lt_x = 0;
			double lt_y = 0;
			long  lt_i;
			long lt_j;
			long lt_dlt;
			try
			{
				// lt1 starts as a clone of X_P1, so moving it along the path leaves the caller's
				// point unchanged.
				AL4.AL4_object.Object_assign_hard( ref lt1, ((AL4.Structure_any)(X_P1.Obj)).Clone().Obj );
				lt1.Ref_dec_hard();
				AL4.AL4_object.Object_assign_hard( ref lt2, C_Geometry.St_point.New().Obj );
				lt_x=C_Mathematics.M_sign(((C_Geometry.St_point)(X_P2.Obj)).f_X-((C_Geometry.St_point)(X_P1.Obj)).f_X);
				lt_y=C_Mathematics.M_sign(((C_Geometry.St_point)(X_P2.Obj)).f_Y-((C_Geometry.St_point)(X_P1.Obj)).f_Y);
				// The current foreground is read before the colour change so the finally block can
				// restore exactly this value.
				long lt_paint1 = ((C_Canvas)(((C_Paintbox)(((C_Collage_viewer)(((C_Additional_collage)(THIS.hard_link.Obj)).F_Viewer_.Obj)).F_PB.Obj)).F_Canvas.Obj)).F_Foreground;
				try
				{
					((C_Canvas)(((C_Paintbox)(((C_Collage_viewer)(((C_Additional_collage)(THIS.hard_link.Obj)).F_Viewer_.Obj)).F_PB.Obj)).F_Canvas.Obj.write)).F_Foreground = 0xffffffff;
					// The dash count is max(|dx|, |dy|+3) integer-divided by 4, plus one from
					// lt_j++. For (0,0) to (10,3) that gives max(10,6)/4+1 = 3 dashes:
					// (0,0)-(1,1), (4,4)-(5,5) and (8,8)-(9,9).
					lt_i=(0);lt_j=(AL4.AL4_system.Safe_div_int( (long)Math.Truncate(C_Sorting.M_Maximum_of_two_values(C_Mathematics.M_abs(((C_Geometry.St_point)(X_P2.Obj)).f_X-((C_Geometry.St_point)(X_P1.Obj)).f_X), C_Mathematics.M_abs(((C_Geometry.St_point)(X_P2.Obj)).f_Y-((C_Geometry.St_point)(X_P1.Obj)).f_Y)+3)), 4L ));for( lt_j++, lt_dlt=lt_i; lt_dlt<lt_j; lt_dlt++ )
					{
						AL4.AL4_object.Object_assign_hard( ref lt2, C_Geometry.M_Pt((((C_Geometry.St_point)(lt1.Obj)).f_X+lt_x), (((C_Geometry.St_point)(lt1.Obj)).f_Y+lt_y)).Obj );

						lt2.Ref_dec_hard();

						// Ends the pass once lt1 and lt2 lie on opposite sides of X_P1 along
						// either axis.
						if (((((C_Geometry.St_point)(lt2.Obj)).f_X-((C_Geometry.St_point)(X_P1.Obj)).f_X)*(((C_Geometry.St_point)(lt1.Obj)).f_X-((C_Geometry.St_point)(X_P1.Obj)).f_X)<0)||((((C_Geometry.St_point)(lt2.Obj)).f_Y-((C_Geometry.St_point)(X_P1.Obj)).f_Y)*(((C_Geometry.St_point)(lt1.Obj)).f_Y-((C_Geometry.St_point)(X_P1.Obj)).f_Y)<0))
							break;
						((C_Canvas)(((C_Paintbox)(((C_Collage_viewer)(((C_Additional_collage)(THIS.hard_link.Obj)).F_Viewer_.Obj)).F_PB.Obj)).F_Canvas.Obj)).Do.M_Line(lt1, lt2);
						// Moves four units on from the dash start, leaving a three-unit gap before
						// the next dash.
						AL4.AL4_object.Object_assign_hard( ref lt1, C_Geometry.M_Pt((((C_Geometry.St_point)(lt1.Obj)).f_X+(lt_x*4)), (((C_Geometry.St_point)(lt1.Obj)).f_Y+(lt_y*4))).Obj );

						lt1.Ref_dec_hard();
					};
				}
				finally
				{
					((C_Canvas)(((C_Paintbox)(((C_Collage_viewer)(((C_Additional_collage)(THIS.hard_link.Obj)).F_Viewer_.Obj)).F_PB.Obj)).F_Canvas.Obj.write)).F_Foreground = lt_paint1;
				};
				long lt_paint2 = ((C_Canvas)(((C_Paintbox)(((C_Collage_viewer)(((C_Additional_collage)(THIS.hard_link.Obj)).F_Viewer_.Obj)).F_PB.Obj)).F_Canvas.Obj)).F_Foreground;
				try
				{
					((C_Canvas)(((C_Paintbox)(((C_Collage_viewer)(((C_Additional_collage)(THIS.hard_link.Obj)).F_Viewer_.Obj)).F_PB.Obj)).F_Canvas.Obj.write)).F_Foreground = 4278190080;
					// Starting two units past X_P1 places these dashes midway between those of the
					// first pass; in the example they are (2,2)-(3,3), (6,6)-(7,7) and
					// (10,10)-(11,11).
					AL4.AL4_object.Object_assign_hard( ref lt1, C_Geometry.M_Pt((((C_Geometry.St_point)(X_P1.Obj)).f_X+(lt_x*2)), (((C_Geometry.St_point)(X_P1.Obj)).f_Y+(lt_y*2))).Obj );

					lt1.Ref_dec_hard();
					// Uses the same count formula as the first pass, so both passes draw the same
					// number of dashes unless the break ends one early.
					lt_i=(0);lt_j=(AL4.AL4_system.Safe_div_int( (long)Math.Truncate(C_Sorting.M_Maximum_of_two_values(C_Mathematics.M_abs(((C_Geometry.St_point)(X_P2.Obj)).f_X-((C_Geometry.St_point)(X_P1.Obj)).f_X), C_Mathematics.M_abs(((C_Geometry.St_point)(X_P2.Obj)).f_Y-((C_Geometry.St_point)(X_P1.Obj)).f_Y)+3)), 4L ));for( lt_j++, lt_dlt=lt_i; lt_dlt<lt_j; lt_dlt++ )
					{
						AL4.AL4_object.Object_assign_hard( ref lt2, C_Geometry.M_Pt((((C_Geometry.St_point)(lt1.Obj)).f_X+lt_x), (((C_Geometry.St_point)(lt1.Obj)).f_Y+lt_y)).Obj );

						lt2.Ref_dec_hard();

						if (((((C_Geometry.St_point)(lt2.Obj)).f_X-((C_Geometry.St_point)(X_P1.Obj)).f_X)*(((C_Geometry.St_point)(lt1.Obj)).f_X-((C_Geometry.St_point)(X_P1.Obj)).f_X)<0)||((((C_Geometry.St_point)(lt2.Obj)).f_Y-((C_Geometry.St_point)(X_P1.Obj)).f_Y)*(((C_Geometry.St_point)(lt1.Obj)).f_Y-((C_Geometry.St_point)(X_P1.Obj)).f_Y)<0))
							break;
						((C_Canvas)(((C_Paintbox)(((C_Collage_viewer)(((C_Additional_collage)(THIS.hard_link.Obj)).F_Viewer_.Obj)).F_PB.Obj)).F_Canvas.Obj)).Do.M_Line(lt1, lt2);
						AL4.AL4_object.Object_assign_hard( ref lt1, C_Geometry.M_Pt((((C_Geometry.St_point)(lt1.Obj)).f_X+(lt_x*4)), (((C_Geometry.St_point)(lt1.Obj)).f_Y+(lt_y*4))).Obj );

						lt1.Ref_dec_hard();
					};
				}
				finally
				{
					((C_Canvas)(((C_Paintbox)(((C_Collage_viewer)(((C_Additional_collage)(THIS.hard_link.Obj)).F_Viewer_.Obj)).F_PB.Obj)).F_Canvas.Obj.write)).F_Foreground = lt_paint2;
				};
			}
			finally
			{
				// Runs even when drawing throws, so both work points are discarded on every path.
				lt1.Discard_struct();
				lt2.Discard_struct();

			};
		}
		public virtual void M_File_opened()
		{
			// Replaces F_IFC with the none image object, dropping the image the collage held
			// before.
			AL4.AL4_object.Object_assign_hard( ref ((C_Additional_collage)(THIS.hard_link.Obj.write)).F_IFC, C_Image.NoneObj_C_Image.hard_link.Obj );
		}
		public override void DESTRUCT()
		{
			try
			{
			}
			finally
			{
				// F_Viewer_ is held as a weak link, so it is cleared with the weak assignment,
				// while the remaining object fields use the hard one.
				AL4.AL4_object.Object_assign_weak( ref THIS.F_Viewer_, C_Collage_viewer.NoneObj_C_Collage_viewer);
				AL4.AL4_object.Object_assign_hard( ref THIS.F_Move_dirs, C_Move_to_dirs.NoneObj_C_Move_to_dirs);
				AL4.AL4_object.Object_assign_hard( ref THIS.F_IFC, C_Image.NoneObj_C_Image);
				AL4.AL4_object.Object_assign_hard( ref THIS.F_Editor, C_Edit_collage_print.NoneObj_C_Edit_collage_print);
				AL4.AL4_object.Object_assign_hard( ref THIS.F_Dialog, C_Dialog_file.NoneObj_C_Dialog_file);
				 THIS.F_rect_rab.Discard_struct();
							THIS.F_last_text.Discard_struct();
							THIS.F_last_about.Discard_struct();
				// The base destructor runs only after this class's own fields have been released.
				base.DESTRUCT();
			};
		}
	}
}
