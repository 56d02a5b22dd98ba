/*
 * Builds a page report from named bands of styled cells and records it as drawing commands that
 * are later replayed onto a canvas. Setter methods keep a current style (font, colors, border
 * sides and widths, alignment, wrapping, margins), and M_Cell copies that style into each new
 * cell, tagged with the index of the most recently declared band. Printing a band shifts its cells
 * by F_Position, starts a new row or page when the page edges are passed, and appends fill, line
 * and text commands to F_all_commands, with F_all_text kept at the same indices. The text layout
 * helpers find their cell through the shared F_index_cell, which callers set and restore around
 * each call, and they emit commands only while F_make_commands is true. M_Draw_page then draws
 * only the commands whose page equals the requested index.
 */
using System;
using AL4;

namespace AL4_project
{
/// <summary>
/// Every member here reads and writes the report through THIS.hard_link.Obj. Reads use the plain
/// object and assignments go through its write accessor, and the same pairing is used throughout
/// the file.
/// </summary>
public class Methods_C_Report : AL4.Methods_AL4_object
{
	/// <summary>
	/// Returns C_Report.NoneObj_C_Report while no report is bound, so callers get a placeholder
	/// object instead of a null reference.
	/// </summary>
	public C_Report THIS
	{
		get
		{
			if(This_obj == null)
				{
				return C_Report.NoneObj_C_Report;
				}
			return ((C_Report)This_obj);
		}
	}
	/// <summary>
	/// Binds these methods to an existing report object. The parameterless constructor below leaves
	/// This_obj unset, so THIS yields the placeholder until a report is assigned.
	/// </summary>
	public Methods_C_Report(C_Report obj_this)
	{
		This_obj = obj_this;
	}
	public Methods_C_Report()
	{
	}
/// <summary>
/// Base construction runs first and then M_Clear, so a new report starts with one page attribute
/// entry, the default page size, default page and cell margins, and its position at the top-left
/// page margin.
/// </summary>
public override void CONSTRUCT()
	{
		base.CONSTRUCT();
		THIS.Do.M_Clear();
	}
/// <summary>
/// Returns the index of a font face in F_all_font_faces and appends the face when it is missing.
/// Slot 0 holds an empty placeholder that is added on first use, so real faces get indices of 1 or
/// more. Example: with an empty list, "Mono" makes the list ["", "Mono"] and returns 1, and a
/// second call finds it at 1 and returns 1 without adding anything.
/// </summary>
public virtual Int64 M_use_font_face(String X_Font_face)
	{
		Int64 Result = 0;
		try
		{
		// An empty face name returns -1 and leaves the list untouched, so the placeholder is never
		// looked up as a face.
		if("".Equals(X_Font_face))
			{
			Result = -1L;
			return Result;
			}
		// The placeholder goes in before the lookup so that no real face can ever land at index 0.
		if(((C_Report)THIS.hard_link.Obj).F_all_font_faces.Count == 0)
			{
			((C_Report)THIS.hard_link.Obj.write).F_all_font_faces.Add("");
			}
		Result = ((C_Report)THIS.hard_link.Obj).F_all_font_faces.IndexOf(X_Font_face);
		// Empty names were already rejected, so a found face is always above 0. A missing face
		// gives -1 from IndexOf and falls through to the append below.
		if(Result > 0L)
			{
			return Result;
			}
		// The new index equals the count taken before the append, which is where the face will
		// sit.
		Result = ((C_Report)THIS.hard_link.Obj).F_all_font_faces.Count;
		((C_Report)THIS.hard_link.Obj.write).F_all_font_faces.Add(X_Font_face);
		return Result;
		}
		catch(OutOfMemoryException Any)
		{
		// On OutOfMemoryException the error is reported through AL4_system.Any_exception and
		// rethrown only when Recursion_counter is above 1. Otherwise the method returns 0, and the
		// methods below repeat the same pattern with their own fallback value.
		AL4_system.Any_exception( Any );
		if(AL4_system.Recursion_counter > 1)
			{
			throw;
			}
		return 0;
		}
	}
/// <summary>
/// Appends a band name. Every cell added later belongs to this band, because M_Cell uses the last
/// band index. Duplicate names are accepted, but M_Select and M_Band_height only ever find the
/// first one.
/// </summary>
public virtual void M_Band(String X_Band_name)
	{
		try
		{
		((C_Report)THIS.hard_link.Obj.write).F_Band_names.Add(X_Band_name);
		return;
		}
		catch(OutOfMemoryException Any)
		{
		AL4_system.Any_exception( Any );
		if(AL4_system.Recursion_counter > 1)
			{
			throw;
			}
		return;
		}
	}
/// <summary>
/// Sets two line widths that later cells copy. M_line_command uses X_Value for inner edges and
/// X_External_border for edges that M_Print_band finds on the band's outer boundary.
/// </summary>
public virtual void M_Band_borders(Double X_Value , Double X_External_border)
	{
		((C_Report)THIS.hard_link.Obj.write).F_cell_border = X_Value;
		((C_Report)THIS.hard_link.Obj.write).F_external_border = X_External_border;
	}
/// <summary>
/// Rebuilds F_sides from X_Sides and keeps only the letters L, R, T, B, D and Z, each once, in
/// order of first appearance and case-sensitively. Example: "LLxTr" becomes "LT". M_Print_band maps
/// L, T, R and B to the four cell edges, D to the top-left to bottom-right diagonal, and Z to the
/// bottom-left to top-right diagonal.
/// </summary>
public virtual void M_Border_sides(String X_Sides)
	{
		Int64 I = 0;
		((C_Report)THIS.hard_link.Obj.write).F_sides = "";
		// The bound simplifies to Length - 1, so every character is visited once.
		for(I = 0L; I <= X_Sides.Length - 1L + 1L - 1L; I++)
			{
			if("LRTBDZ".IndexOf(AL4_system.Single_symbol(X_Sides, (int)I)) >= 0 && AL4_system.Single_symbol(X_Sides, (int)I).Length > 0)
				{
				if(((C_Report)THIS.hard_link.Obj).F_sides.IndexOf(AL4_system.Single_symbol(X_Sides, (int)I)) < 0 || AL4_system.Single_symbol(X_Sides, (int)I).Length <= 0)
					{
					((C_Report)THIS.hard_link.Obj.write).F_sides = ((C_Report)THIS.hard_link.Obj).F_sides + AL4_system.Single_symbol(X_Sides, (int)I);
					}
				}
			}
	}
/// <summary>
/// Stores a clone of the given margins structure as the current cell margins. Cells created
/// afterwards take their own clone of it, so later changes here do not reach existing cells.
/// </summary>
public virtual void M_Margins(Ref_obj X_M)
	{
		AL4_object.Object_assign_hard(ref ((C_Report)THIS.hard_link.Obj.write).F_margins, ((Structure_any)X_M.Obj).Clone().Obj);
		((C_Report)THIS.hard_link.Obj).F_margins.Ref_dec_hard();
	}
/// <summary>
/// Wrap mode 0 places each text line as it is, even when it overflows. Any other value splits lines
/// into words. Value 2 also allows syllable splitting in M_adjust_output. The scale flags let
/// M_adjust_output shrink or grow the font to fit.
/// </summary>
public virtual void M_Wrapping(Byte X_Wrap , Boolean X_Scale_down , Boolean X_Scale_up)
	{
		((C_Report)THIS.hard_link.Obj.write).F_wrapping = X_Wrap;
		((C_Report)THIS.hard_link.Obj.write).F_scale_down = X_Scale_down;
		((C_Report)THIS.hard_link.Obj.write).F_scale_up = X_Scale_up;
	}
/// <summary>
/// Horizontal codes: 1 right-aligns, 2 centers, and 3 justifies line by line in
/// M_make_single_command. Vertical codes: 1 puts text at the bottom, 2 centers it, and anything
/// else keeps it at the top.
/// </summary>
public virtual void M_Align(Byte X_Align , Byte X_Vertical_align)
	{
		((C_Report)THIS.hard_link.Obj.write).F_aligning = X_Align;
		((C_Report)THIS.hard_link.Obj.write).F_vertical_align = X_Vertical_align;
	}
/// <summary>
/// Face names are stored as given and are registered only when a cell is created. The size is
/// accepted only when it lies strictly between 1 and 255, otherwise the previous size stays. The
/// style is rebuilt from letters as bits B=1, I=2, U=4 and S=8, so "BU" gives 5.
/// </summary>
public virtual void M_Font(String X_Font_face , Double X_Font_size , String X_Font_style)
	{
		((C_Report)THIS.hard_link.Obj.write).F_font_face = X_Font_face;
		// Sizes of 1 or less and 255 or more are ignored rather than clamped.
		if(X_Font_size > 1L && X_Font_size < 255L)
			{
			((C_Report)THIS.hard_link.Obj.write).F_font_size = X_Font_size;
			}
		((C_Report)THIS.hard_link.Obj.write).F_font_style = 0L;
		// Bits are ORed onto a style that was reset to 0 just above, so letters missing from
		// X_Font_style clear their bits.
		if("B".Length > 0 && X_Font_style.IndexOf("B") >= 0)
			{
			((C_Report)THIS.hard_link.Obj.write).F_font_style = ((C_Report)THIS.hard_link.Obj).F_font_style | 1L;
			}
		if("I".Length > 0 && X_Font_style.IndexOf("I") >= 0)
			{
			((C_Report)THIS.hard_link.Obj.write).F_font_style = ((C_Report)THIS.hard_link.Obj).F_font_style | 2L;
			}
		if("U".Length > 0 && X_Font_style.IndexOf("U") >= 0)
			{
			((C_Report)THIS.hard_link.Obj.write).F_font_style = ((C_Report)THIS.hard_link.Obj).F_font_style | 4L;
			}
		if("S".Length > 0 && X_Font_style.IndexOf("S") >= 0)
			{
			((C_Report)THIS.hard_link.Obj.write).F_font_style = ((C_Report)THIS.hard_link.Obj).F_font_style | 8L;
			}
	}
/// <summary>
/// Colors are stored as Int64 values and copied into cells. M_Draw_page skips fills whose color is
/// 0 or 4294967295.
/// </summary>
public virtual void M_Colors(Int64 X_Foreground , Int64 X_Background)
	{
		((C_Report)THIS.hard_link.Obj.write).F_foreground = X_Foreground;
		((C_Report)THIS.hard_link.Obj.write).F_background = X_Background;
	}
/// <summary>
/// Creates a cell from the current style state and the given rectangle. Its band is the last
/// declared band, which is -1 when no band exists yet. f_Bounds and f_Bounds0 both get clones of
/// X_Rect, and f_Bounds0 stays the base that M_Resize scales from. The cell and X_Value are
/// appended to F_Cells and F_Values together, so the same index refers to both lists, as M_Change
/// and the layout methods require.
/// </summary>
public virtual void M_Cell(String X_Name, Ref_obj X_Rect , String X_Value)
	{
		// The local Cell is released in the finally block, and only a clone of it is stored in
		// F_Cells.
		Ref_obj Cell = C_Report.St_cell.New();
		try
		{
		// Replaces the structure made at declaration with a fresh one before the fields are filled
		// in.
		AL4_object.Object_assign_hard(ref Cell, C_Report.St_cell.New().Obj);
		((C_Report.St_cell)Cell.Obj.write).f_Band = ((C_Report)THIS.hard_link.Obj).F_Band_names.Count - 1L;
		((C_Report.St_cell)Cell.Obj.write).f_Name = X_Name;
		// Bounds and Bounds0 are separate clones, so resizing f_Bounds never changes the original
		// geometry in f_Bounds0.
		AL4_object.Object_assign_hard(ref ((C_Report.St_cell)Cell.Obj.write).f_Bounds, ((Structure_any)X_Rect.Obj).Clone().Obj);
		((C_Report.St_cell)Cell.Obj).f_Bounds.Ref_dec_hard();
		AL4_object.Object_assign_hard(ref ((C_Report.St_cell)Cell.Obj.write).f_Bounds0, ((Structure_any)X_Rect.Obj).Clone().Obj);
		((C_Report.St_cell)Cell.Obj).f_Bounds0.Ref_dec_hard();
		((C_Report.St_cell)Cell.Obj.write).f_Border = ((C_Report)THIS.hard_link.Obj).F_cell_border;
		((C_Report.St_cell)Cell.Obj.write).f_Border_ex = ((C_Report)THIS.hard_link.Obj).F_external_border;
		((C_Report.St_cell)Cell.Obj.write).f_Borders = ((C_Report)THIS.hard_link.Obj).F_sides;
		((C_Report.St_cell)Cell.Obj.write).f_Wrap = ((C_Report)THIS.hard_link.Obj).F_wrapping;
		((C_Report.St_cell)Cell.Obj.write).f_Scale_down = ((C_Report)THIS.hard_link.Obj).F_scale_down;
		((C_Report.St_cell)Cell.Obj.write).f_Scale_up = ((C_Report)THIS.hard_link.Obj).F_scale_up;
		((C_Report.St_cell)Cell.Obj.write).f_Align = ((C_Report)THIS.hard_link.Obj).F_aligning;
		((C_Report.St_cell)Cell.Obj.write).f_Vertical_align = ((C_Report)THIS.hard_link.Obj).F_vertical_align;
		((C_Report.St_cell)Cell.Obj.write).f_Font_face_index = THIS.Do.M_use_font_face(((C_Report)THIS.hard_link.Obj).F_font_face);
		((C_Report.St_cell)Cell.Obj.write).f_Font_size = ((C_Report)THIS.hard_link.Obj).F_font_size;
		((C_Report.St_cell)Cell.Obj.write).f_Font_style = ((C_Report)THIS.hard_link.Obj).F_font_style;
		// Each cell gets its own clone of F_margins, so a later M_Margins call does not affect
		// cells that already exist.
		AL4_object.Object_assign_hard(ref ((C_Report.St_cell)Cell.Obj.write).f_Margins, ((Structure_any)((C_Report)THIS.hard_link.Obj).F_margins.Obj).Clone().Obj);
		((C_Report.St_cell)Cell.Obj).f_Margins.Ref_dec_hard();
		((C_Report.St_cell)Cell.Obj.write).f_Background = ((C_Report)THIS.hard_link.Obj).F_background;
		((C_Report.St_cell)Cell.Obj.write).f_Foreground = ((C_Report)THIS.hard_link.Obj).F_foreground;
		((C_Report)THIS.hard_link.Obj.write).F_Cells.Add(((Structure_any)Cell.Obj).Clone());
		((C_Report)THIS.hard_link.Obj.write).F_Values.Add(X_Value);
		return;
		}
		catch(OutOfMemoryException Any)
		{
		AL4_system.Any_exception( Any );
		if(AL4_system.Recursion_counter > 1)
			{
			throw;
			}
		return;
		}
		finally
		{
		// Runs on every path, including the out-of-memory return.
		Cell.Discard_struct();
		}
	}
/// <summary>
/// Adds a cell placed relative to the top-right corner of the last cell, so at least one cell must
/// exist. Example: the last cell at (10,20) with size 30x15 has right 40 and top 20, so X_Rect at
/// (0,0) with size 50x15 becomes (40,20). The band is still the last declared one.
/// </summary>
public virtual void M_Cell_r(String X_Name, Ref_obj X_Rect , String X_Value)
	{
		Ref_obj r = C_Geometry.St_rect.New();
		try
		{
		// Both coordinates come from F_Cells' last entry, which is the cell added most recently.
		AL4_object.Object_assign_hard(ref r, C_Geometry.M_Offset_rectangle_or_point(X_Rect, C_Geometry.M_Right(((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)(((C_Report)THIS.hard_link.Obj).F_Cells.Count - 1L)).Obj).f_Bounds), C_Geometry.M_Top(((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)(((C_Report)THIS.hard_link.Obj).F_Cells.Count - 1L)).Obj).f_Bounds)).Obj);
		r.Ref_dec_hard();
		THIS.Do.M_Cell(X_Name, r, X_Value);
		return;
		}
		finally
		{
		r.Discard_struct();
		}
	}
/// <summary>
/// Adds a cell placed relative to the bottom-left corner of the last cell. With the same last cell
/// at (10,20) and size 30x15, a rectangle at (0,0) moves to (10,35).
/// </summary>
public virtual void M_Cell_d(String X_Name, Ref_obj X_Rect , String X_Value)
	{
		Ref_obj r = C_Geometry.St_rect.New();
		try
		{
		AL4_object.Object_assign_hard(ref r, C_Geometry.M_Offset_rectangle_or_point(X_Rect, C_Geometry.M_Left(((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)(((C_Report)THIS.hard_link.Obj).F_Cells.Count - 1L)).Obj).f_Bounds), C_Geometry.M_Bottom(((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)(((C_Report)THIS.hard_link.Obj).F_Cells.Count - 1L)).Obj).f_Bounds)).Obj);
		r.Ref_dec_hard();
		THIS.Do.M_Cell(X_Name, r, X_Value);
		return;
		}
		finally
		{
		r.Discard_struct();
		}
	}
/// <summary>
/// Marks the last cell so that M_Draw_page writes the count from M_Count in place of the cell's
/// value. A cell must already exist.
/// </summary>
public virtual void M_Show_pages_count()
	{
		((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)(((C_Report)THIS.hard_link.Obj).F_Cells.Count - 1L)).Obj.write).f_Show_pages_count = true;
	}
/// <summary>
/// F_last_page is a zero-based index that M_End_page updates, so the total is that index plus 1.
/// With no page ended yet, the result is 1.
/// </summary>
public virtual Int64 M_Total_pages()
	{
		Int64 Result = 0;
		Result = ((C_Report)THIS.hard_link.Obj).F_last_page + 1L;
		return Result;
	}
/// <summary>
/// Clamps the current band index into the range 0 to band count - 1, and uses 0 when there are no
/// bands. Example: with 3 bands, 7 becomes 2 and -1 becomes 0.
/// </summary>
public virtual void M_Set_current(Int64 X_New_current)
	{
		if(X_New_current < 0L)
			{
			((C_Report)THIS.hard_link.Obj.write).F_Current = 0L;
			return;
			}
		// This check comes after the negative check, so an empty band list gives -1 here and is
		// then raised to 0.
		if(X_New_current >= ((C_Report)THIS.hard_link.Obj).F_Band_names.Count)
			{
			((C_Report)THIS.hard_link.Obj.write).F_Current = ((C_Report)THIS.hard_link.Obj).F_Band_names.Count - 1L;
			if(((C_Report)THIS.hard_link.Obj).F_Current < 0L)
				{
				((C_Report)THIS.hard_link.Obj.write).F_Current = 0L;
				}
			return;
			}
		((C_Report)THIS.hard_link.Obj.write).F_Current = X_New_current;
	}
/// <summary>
/// Returns the current band's name, so F_Current must refer to an existing band.
/// </summary>
public virtual String M_Band_name()
	{
		String Result = "";
		Result = ((C_Report)THIS.hard_link.Obj).F_Band_names.get_str((int)(((C_Report)THIS.hard_link.Obj).F_Current));
		return Result;
	}
/// <summary>
/// Selects the first band with the given name. F_OK_if_last_change_was_successful reports whether
/// it was found, and the current band changes only on success.
/// </summary>
public virtual void M_Select(String X_Name_band)
	{
		Int64 J = 0;
		J = ((C_Report)THIS.hard_link.Obj).F_Band_names.IndexOf(X_Name_band);
		((C_Report)THIS.hard_link.Obj.write).F_OK_if_last_change_was_successful = J >= 0;
		if(((C_Report)THIS.hard_link.Obj).F_OK_if_last_change_was_successful)
			{
			THIS.Do.M_Set_current(J);
			}
	}
/// <summary>
/// Replaces the value of the first cell in the current band whose name matches, and records success
/// or failure in F_OK_if_last_change_was_successful. The scan assumes cells are stored in
/// non-decreasing band order, which M_Cell produces by always using the last band.
/// </summary>
public virtual void M_Change(String X_Cell_name, String X_Value)
	{
		Int64 I = 0;
		Ref_obj Cell = C_Report.St_cell.New();
		Int64 J = 0;
		try
		{
		// The bound simplifies to Count - 1, so every cell is checked until a break or return.
		for(I = 0L; I <= ((C_Report)THIS.hard_link.Obj).F_Cells.Count - 1L + 1L - 1L; I++)
			{
			AL4_object.Object_assign_hard(ref Cell, ((Structure_any)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)I).Obj).Clone().Obj);
			Cell.Ref_dec_hard();
			// Cells of earlier bands are skipped. The first cell of a later band ends the search,
			// because no cell of the current band can follow it.
			if(((C_Report)THIS.hard_link.Obj).F_Current != ((C_Report.St_cell)Cell.Obj).f_Band)
				{
				if(((C_Report.St_cell)Cell.Obj).f_Band > ((C_Report)THIS.hard_link.Obj).F_Current)
					{
					break;
					}
				continue;
				}
			if(X_Cell_name.Equals(((C_Report.St_cell)Cell.Obj).f_Name))
				{
				((C_Report)THIS.hard_link.Obj.write).F_OK_if_last_change_was_successful = true;
				// The cell index is also the F_Values index, since M_Cell appends to both lists
				// together.
				J = I;
				((C_Report)THIS.hard_link.Obj.write).F_Values.set_str((int)(J), X_Value);
				return;
				}
			}
		((C_Report)THIS.hard_link.Obj.write).F_OK_if_last_change_was_successful = false;
		return;
		}
		finally
		{
		Cell.Discard_struct();
		}
	}
/// <summary>
/// Returns false as soon as one cell of the current band needs more width or height than its
/// f_Bounds, and true when all fit or the band has no cells. Each size comes from M_rect_desired
/// with F_index_cell temporarily pointing at that cell.
/// </summary>
public virtual Boolean M_Is_fit()
	{
		Boolean Result = false;
		Int64 I = 0;
		Ref_obj Cell = C_Report.St_cell.New();
		Int64 L = 0;
		Ref_obj Size_needed = C_Geometry.St_rect.New();
		try
		{
		for(I = 0L; I <= ((C_Report)THIS.hard_link.Obj).F_Cells.Count - 1L + 1L - 1L; I++)
			{
			AL4_object.Object_assign_hard(ref Cell, ((Structure_any)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)I).Obj).Clone().Obj);
			Cell.Ref_dec_hard();
			if(((C_Report.St_cell)Cell.Obj).f_Band != ((C_Report)THIS.hard_link.Obj).F_Current)
				{
				continue;
				}
			// The previous F_index_cell is saved so that the inner finally can restore it, even on
			// the early return below.
			L = ((C_Report)THIS.hard_link.Obj).F_index_cell;
			try
			{
			((C_Report)THIS.hard_link.Obj.write).F_index_cell = I;
			AL4_object.Object_assign_hard(ref Size_needed, THIS.Do.M_rect_desired().Obj);
			Size_needed.Ref_dec_hard();
			// Either dimension alone is enough to fail. Sizes exactly equal to the bounds count as
			// fitting.
			if(((C_Geometry.St_rect)Size_needed.Obj).f_Width > ((C_Geometry.St_rect)((C_Report.St_cell)Cell.Obj).f_Bounds.Obj).f_Width || ((C_Geometry.St_rect)Size_needed.Obj).f_Height > ((C_Geometry.St_rect)((C_Report.St_cell)Cell.Obj).f_Bounds.Obj).f_Height)
				{
				return Result;
				}
			}
			finally
			{
			((C_Report)THIS.hard_link.Obj.write).F_index_cell = L;
			}
			}
		// Reached only when no cell of the current band overflowed.
		Result = true;
		return Result;
		}
		finally
		{
		Cell.Discard_struct();
		Size_needed.Discard_struct();
		}
	}
/// <summary>
/// Rescales only the vertical geometry of the current band's cells: Y and Height come from
/// f_Bounds0 times X_Percents / 100, while X and Width stay the same. Example: Bounds0 Y=20 and
/// H=15 at 120 give Y=24 and H=18. Because the base is always Bounds0, repeated calls do not build
/// on each other.
/// </summary>
public virtual void M_Resize(Double X_Percents)
	{
		Int64 I = 0;
		for(I = 0L; I <= ((C_Report)THIS.hard_link.Obj).F_Cells.Count - 1L + 1L - 1L; I++)
			{
			// Writes go straight through the F_Cells entries rather than through a cloned cell, so
			// the change stays in the list.
			if(((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)I).Obj).f_Band == ((C_Report)THIS.hard_link.Obj).F_Current)
				{
				((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)I).Obj).f_Bounds.Obj).f_Loc.Obj.write).f_Y = AL4_system.Safe_div(((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)I).Obj).f_Bounds0.Obj).f_Loc.Obj).f_Y * X_Percents, 100L);
				((C_Geometry.St_rect)((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)I).Obj).f_Bounds.Obj.write).f_Height = AL4_system.Safe_div(((C_Geometry.St_rect)((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)I).Obj).f_Bounds0.Obj).f_Height * X_Percents, 100L);
				}
			}
	}
/// <summary>
/// Scales the current band from 100% upward in steps of X_Delta until M_Is_fit succeeds or the
/// percentage passes X_Maximal. Example: maximum 130 and delta 10 try 100, 110, 120 and 130. If
/// none fits, the band stays at the last scale tried.
/// </summary>
public virtual void M_Resize_to_fit(Double X_Maximal , Double X_Delta)
	{
		Double Initial_percent = 0;
		Int64 I = 0;
		Initial_percent = 100L;
		// The bound gives trunc((X_Maximal - 100) / X_Delta) + 2 passes at most. The check against
		// X_Maximal below usually ends the loop first.
		for(I = 0L; I <= (Int64)Math.Truncate(AL4_system.Safe_div(X_Maximal - 100L, X_Delta)) + 1L + 1L - 1L; I++)
			{
			THIS.Do.M_Resize(Initial_percent);
			if(THIS.Do.M_Is_fit())
				{
				return;
				}
			// The step is applied after the test, so 100% is always tried first.
			Initial_percent += X_Delta;
			if(Initial_percent > X_Maximal)
				{
				return;
				}
			}
	}
/// <summary>
/// Sets the canvas that text is measured on and that M_Draw_page draws to. Without one,
/// M_Print_band creates a 1x1 bitmap canvas for measuring.
/// </summary>
public virtual void M_Destination(Ref_obj X_Value)
	{
		AL4_object.Object_assign_hard(ref ((C_Report)THIS.hard_link.Obj.write).F_Canvas, X_Value.Obj);
	}
/// <summary>
/// Prints the current band without horizontal wrapping and with page breaks allowed. Move mode 1
/// then places the position below the band, at the same X.
/// </summary>
public virtual void M_Print_down()
	{
		THIS.Do.M_Print_band(false, true, 1);
	}
/// <summary>
/// Prints the current band and moves to the next row when it passes the right margin. Move mode 2
/// then places the position just right of the band.
/// </summary>
public virtual void M_Print_right()
	{
		THIS.Do.M_Print_band(true, true, 2);
	}
/// <summary>
/// Prints the current band at F_Position and returns true, or false when an overflow is refused.
/// The first pass measures the band's extent. Overflow handling then moves to a new row or page, or
/// refuses. The second pass emits, for each cell, a fill command, its text commands and its border
/// lines. Finally F_Position moves as X_Move says. Example: position (28,28) and a band 200 wide
/// and 40 high give (28,68) after M_Print_down.
/// </summary>
public virtual Boolean M_Print_band(Boolean X_Wrap , Boolean X_Next_page , Byte X_Move)
	{
		Boolean Result = false;
		Double X0 = 0;
		Double Y0 = 0;
		Double Max_right = 0;
		Double Max_bottom = 0;
		Int64 I = 0;
		Ref_obj Cell = C_Report.St_cell.New();
		Ref_obj B = C_Geometry.St_rect.New();
		Ref_obj P1 = C_Geometry.St_point.New();
		Ref_obj P2 = C_Geometry.St_point.New();
		Ref_obj P = C_Geometry.St_point.New();
		Ref_obj Com = C_Report.St_command.New();
		Boolean Com_present = false;
		Ref_obj P1l = C_Geometry.St_point.New();
		Ref_obj P1r = C_Geometry.St_point.New();
		Ref_obj P1t = C_Geometry.St_point.New();
		Ref_obj P1b = C_Geometry.St_point.New();
		Ref_obj P1d = C_Geometry.St_point.New();
		Ref_obj P1z = C_Geometry.St_point.New();
		Ref_obj P2d = C_Geometry.St_point.New();
		Ref_obj P2z = C_Geometry.St_point.New();
		try
		{
		// Text measuring needs a canvas, so a 1x1 bitmap is kept in F_Fake and its canvas is used
		// when no destination was set.
		if(AL4_system.Is_none(((C_Report)THIS.hard_link.Obj).F_Canvas))
			{
			AL4_object.Object_assign_hard(ref ((C_Report)THIS.hard_link.Obj.write).F_Fake, C_Bitmap.M_New_bitmap(1L, 1L, 0L).Obj);
			((C_Report)THIS.hard_link.Obj).F_Fake.Ref_dec_hard();
			AL4_object.Object_assign_hard(ref ((C_Report)THIS.hard_link.Obj.write).F_Canvas, ((C_Bitmap)((C_Report)THIS.hard_link.Obj).F_Fake.Obj).Do.M_Canvas().Obj);
			((C_Report)THIS.hard_link.Obj).F_Canvas.Ref_dec_hard();
			}
		// X0 and Y0 form the band origin, and every cell rectangle is offset by it.
		X0 = ((C_Geometry.St_point)((C_Report)THIS.hard_link.Obj).F_Position.Obj).f_X;
		Y0 = ((C_Geometry.St_point)((C_Report)THIS.hard_link.Obj).F_Position.Obj).f_Y;
		Max_right = X0;
		Max_bottom = Y0;
		// The first pass only finds the band's right and bottom edges in page coordinates.
		for(I = 0L; I <= ((C_Report)THIS.hard_link.Obj).F_Cells.Count - 1L + 1L - 1L; I++)
			{
			AL4_object.Object_assign_hard(ref Cell, ((Structure_any)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)I).Obj).Clone().Obj);
			Cell.Ref_dec_hard();
			if(((C_Report.St_cell)Cell.Obj).f_Band == ((C_Report)THIS.hard_link.Obj).F_Current)
				{
				AL4_object.Object_assign_hard(ref B, C_Geometry.M_Offset_rect(((C_Report.St_cell)Cell.Obj).f_Bounds, X0, Y0).Obj);
				B.Ref_dec_hard();
				if(Max_right < C_Geometry.M_Right(B))
					{
					Max_right = C_Geometry.M_Right(B);
					}
				if(Max_bottom < C_Geometry.M_Bottom(B))
					{
					Max_bottom = C_Geometry.M_Bottom(B);
					}
				}
			}
		// A band that passes the right margin is handled only when it does not already start at
		// the left margin, so a band wider than the page at the left margin is printed where it
		// is. With X_Wrap it moves to the next row, otherwise a non-zero X_Move returns false.
		if(Max_right > THIS.Do.M_Page_width() - THIS.Do.M_Page_margin_right() && X0 > THIS.Do.M_Page_margin_left())
			{
			if(X_Wrap)
				{
				Y0 = Max_bottom;
				X0 = THIS.Do.M_Page_margin_left();
				}
			else
			if(X_Move != 0)
				{
				return Result;
				}
			}
		// Vertical overflow is handled only when Y0 is at or below the top margin. With
		// X_Next_page the page ends, the origin moves to the new F_Position, and Max_bottom is
		// shifted by the same amount.
		if(Max_bottom > THIS.Do.M_Page_height() - THIS.Do.M_Page_margin_bottom() && Y0 >= THIS.Do.M_Page_margin_top())
			{
			if(X_Next_page)
				{
				THIS.Do.M_End_page();
				Max_bottom = Max_bottom - Y0 + ((C_Geometry.St_point)((C_Report)THIS.hard_link.Obj).F_Position.Obj).f_Y;
				Y0 = ((C_Geometry.St_point)((C_Report)THIS.hard_link.Obj).F_Position.Obj).f_Y;
				X0 = ((C_Geometry.St_point)((C_Report)THIS.hard_link.Obj).F_Position.Obj).f_X;
				}
			else
			if(X_Move != 0)
				{
				return Result;
				}
			}
		// The second pass emits commands in cell order. Each cell's fill comes before its text,
		// which lets M_Draw_page clip text to the most recent fill rectangle.
		for(I = 0L; I <= ((C_Report)THIS.hard_link.Obj).F_Cells.Count - 1L + 1L - 1L; I++)
			{
			AL4_object.Object_assign_hard(ref Cell, ((Structure_any)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)I).Obj).Clone().Obj);
			Cell.Ref_dec_hard();
			if(((C_Report.St_cell)Cell.Obj).f_Band == ((C_Report)THIS.hard_link.Obj).F_Current)
				{
				AL4_object.Object_assign_hard(ref P1, C_Geometry.M_Offset_pt(((C_Geometry.St_rect)((C_Report.St_cell)Cell.Obj).f_Bounds.Obj).f_Loc, X0, Y0).Obj);
				P1.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref P2, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Report.St_cell)Cell.Obj).f_Bounds), C_Geometry.M_Bottom(((C_Report.St_cell)Cell.Obj).f_Bounds)).Obj);
				P2.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref P, C_Geometry.M_Offset_pt(P2, X0, Y0).Obj);
				P.Ref_dec_hard();
				// Kind 0 is a fill from the offset top-left corner P1 to the offset bottom-right
				// corner P, using the cell background and its transparency flag.
				AL4_object.Object_assign_hard(ref Com, C_Report.St_command.New().Obj);
				((C_Report.St_command)Com.Obj.write).f_Kind = 0;
				((C_Report.St_command)Com.Obj.write).f_Page = ((C_Report)THIS.hard_link.Obj).F_page;
				AL4_object.Object_assign_hard(ref ((C_Report.St_command)Com.Obj.write).f_Point1, ((Structure_any)P1.Obj).Clone().Obj);
				((C_Report.St_command)Com.Obj).f_Point1.Ref_dec_hard();
				AL4_object.Object_assign_hard(ref ((C_Report.St_command)Com.Obj.write).f_Point2, ((Structure_any)P.Obj).Clone().Obj);
				((C_Report.St_command)Com.Obj).f_Point2.Ref_dec_hard();
				((C_Report.St_command)Com.Obj.write).f_Color = ((C_Report.St_cell)Cell.Obj).f_Background;
				((C_Report.St_command)Com.Obj.write).f_Transparent = ((C_Report.St_cell)Cell.Obj).f_Transparent;
				((C_Report)THIS.hard_link.Obj.write).F_all_commands.Add(((Structure_any)Com.Obj).Clone());
				((C_Report)THIS.hard_link.Obj.write).F_all_text.Add("");
				AL4_object.Object_assign_hard(ref B, C_Geometry.M_Offset_rect(((C_Report.St_cell)Cell.Obj).f_Bounds, X0, Y0).Obj);
				B.Ref_dec_hard();
				if(Max_right < C_Geometry.M_Right(B))
					{
					Max_right = C_Geometry.M_Right(B);
					}
				if(Max_bottom < C_Geometry.M_Bottom(B))
					{
					Max_bottom = C_Geometry.M_Bottom(B);
					}
				// Text commands are emitted after the fill and before the borders, so borders are
				// drawn over the text.
				THIS.Do.M_print_text_commands(B, I);
				Com_present = true;
				if(Com_present)
					{
					// Left edge: a vertical line from P1 down to P's Y. It uses the external width
					// when the cell's left edge lies at or before the band origin.
					if("L".Length > 0 && (((C_Report.St_cell)Cell.Obj).f_Borders.IndexOf("L") >= 0))
						{
						// F_line_ex is set only for this one line command and restored in finally,
						// so the other sides and later cells are not affected.
						Boolean f_Line_ex_prev = ((C_Report)THIS.hard_link.Obj).F_line_ex;
						try
						{
						((C_Report)THIS.hard_link.Obj.write).F_line_ex = C_Geometry.M_Left(B) <= X0 && THIS.Do.M_is_external_border("L");
						AL4_object.Object_assign_hard(ref P1l, C_Geometry.M_Pt(((C_Geometry.St_point)P1.Obj).f_X, ((C_Geometry.St_point)P.Obj).f_Y).Obj);
						P1l.Ref_dec_hard();
						THIS.Do.M_line_command(P1, P1l, Cell);
						}
						finally
						{
						((C_Report)THIS.hard_link.Obj.write).F_line_ex = f_Line_ex_prev;
						}
						}
					// Top edge: a horizontal line from P1 to P's X. It is external when the cell
					// top lies at or above Y0.
					if("T".Length > 0 && (((C_Report.St_cell)Cell.Obj).f_Borders.IndexOf("T") >= 0))
						{
						Boolean f_Line_ex_prev = ((C_Report)THIS.hard_link.Obj).F_line_ex;
						try
						{
						((C_Report)THIS.hard_link.Obj.write).F_line_ex = C_Geometry.M_Top(B) <= Y0 && THIS.Do.M_is_external_border("T");
						AL4_object.Object_assign_hard(ref P1t, C_Geometry.M_Pt(((C_Geometry.St_point)P.Obj).f_X, ((C_Geometry.St_point)P1.Obj).f_Y).Obj);
						P1t.Ref_dec_hard();
						THIS.Do.M_line_command(P1, P1t, Cell);
						}
						finally
						{
						((C_Report)THIS.hard_link.Obj.write).F_line_ex = f_Line_ex_prev;
						}
						}
					// Right edge, from top-right to bottom-right. It is external when the cell's
					// right edge reaches the band's furthest right seen so far.
					if("R".Length > 0 && (((C_Report.St_cell)Cell.Obj).f_Borders.IndexOf("R") >= 0))
						{
						Boolean f_Line_ex_prev = ((C_Report)THIS.hard_link.Obj).F_line_ex;
						try
						{
						((C_Report)THIS.hard_link.Obj.write).F_line_ex = C_Geometry.M_Right(B) >= Max_right && THIS.Do.M_is_external_border("R");
						AL4_object.Object_assign_hard(ref P1r, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Report.St_cell)Cell.Obj).f_Bounds) + X0, C_Geometry.M_Top(((C_Report.St_cell)Cell.Obj).f_Bounds) + Y0).Obj);
						P1r.Ref_dec_hard();
						AL4_object.Object_assign_hard(ref P2d, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Report.St_cell)Cell.Obj).f_Bounds) + X0, C_Geometry.M_Bottom(((C_Report.St_cell)Cell.Obj).f_Bounds) + Y0).Obj);
						P2d.Ref_dec_hard();
						THIS.Do.M_line_command(P1r, P2d, Cell);
						}
						finally
						{
						((C_Report)THIS.hard_link.Obj.write).F_line_ex = f_Line_ex_prev;
						}
						}
					// Bottom edge, from bottom-left to bottom-right. It is external when it
					// reaches the band's lowest bottom seen so far.
					if("B".Length > 0 && (((C_Report.St_cell)Cell.Obj).f_Borders.IndexOf("B") >= 0))
						{
						Boolean f_Line_ex_prev = ((C_Report)THIS.hard_link.Obj).F_line_ex;
						try
						{
						((C_Report)THIS.hard_link.Obj.write).F_line_ex = C_Geometry.M_Bottom(B) >= Max_bottom && THIS.Do.M_is_external_border("B");
						AL4_object.Object_assign_hard(ref P1b, C_Geometry.M_Pt(C_Geometry.M_Left(((C_Report.St_cell)Cell.Obj).f_Bounds) + X0, C_Geometry.M_Bottom(((C_Report.St_cell)Cell.Obj).f_Bounds) + Y0).Obj);
						P1b.Ref_dec_hard();
						AL4_object.Object_assign_hard(ref P2d, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Report.St_cell)Cell.Obj).f_Bounds) + X0, C_Geometry.M_Bottom(((C_Report.St_cell)Cell.Obj).f_Bounds) + Y0).Obj);
						P2d.Ref_dec_hard();
						THIS.Do.M_line_command(P1b, P2d, Cell);
						}
						finally
						{
						((C_Report)THIS.hard_link.Obj.write).F_line_ex = f_Line_ex_prev;
						}
						}
					// Diagonal from the top-left to the bottom-right corner. F_line_ex is not set
					// here, so the line width follows whatever F_line_ex already holds.
					if("D".Length > 0 && (((C_Report.St_cell)Cell.Obj).f_Borders.IndexOf("D") >= 0))
						{
						AL4_object.Object_assign_hard(ref P1d, C_Geometry.M_Pt(C_Geometry.M_Left(((C_Report.St_cell)Cell.Obj).f_Bounds) + X0, C_Geometry.M_Top(((C_Report.St_cell)Cell.Obj).f_Bounds) + Y0).Obj);
						P1d.Ref_dec_hard();
						AL4_object.Object_assign_hard(ref P2d, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Report.St_cell)Cell.Obj).f_Bounds) + X0, C_Geometry.M_Bottom(((C_Report.St_cell)Cell.Obj).f_Bounds) + Y0).Obj);
						P2d.Ref_dec_hard();
						THIS.Do.M_line_command(P1d, P2d, Cell);
						}
					// Diagonal from the bottom-left to the top-right corner, with the same
					// line-width rule as D.
					if("Z".Length > 0 && (((C_Report.St_cell)Cell.Obj).f_Borders.IndexOf("Z") >= 0))
						{
						AL4_object.Object_assign_hard(ref P1z, C_Geometry.M_Pt(C_Geometry.M_Left(((C_Report.St_cell)Cell.Obj).f_Bounds) + X0, C_Geometry.M_Bottom(((C_Report.St_cell)Cell.Obj).f_Bounds) + Y0).Obj);
						P1z.Ref_dec_hard();
						AL4_object.Object_assign_hard(ref P2z, C_Geometry.M_Pt(C_Geometry.M_Right(((C_Report.St_cell)Cell.Obj).f_Bounds) + X0, C_Geometry.M_Top(((C_Report.St_cell)Cell.Obj).f_Bounds) + Y0).Obj);
						P2z.Ref_dec_hard();
						THIS.Do.M_line_command(P1z, P2z, Cell);
						}
					}
				}
			}
		// Mode 1 moves the position to the band's bottom at the same X, mode 2 to the band's right
		// at the same Y, and any other value leaves it unchanged.
		switch(X_Move)
			{
		case 1: 
			AL4_object.Object_assign_hard(ref ((C_Report)THIS.hard_link.Obj.write).F_Position, C_Geometry.M_Pt(X0, Max_bottom).Obj);
			((C_Report)THIS.hard_link.Obj).F_Position.Ref_dec_hard();
			break;
		case 2: 
			AL4_object.Object_assign_hard(ref ((C_Report)THIS.hard_link.Obj.write).F_Position, C_Geometry.M_Pt(Max_right, Y0).Obj);
			((C_Report)THIS.hard_link.Obj).F_Position.Ref_dec_hard();
			break;
		default: 
			break;
			}
		Result = true;
		return Result;
		}
		catch(OutOfMemoryException Any)
		{
		AL4_system.Any_exception( Any );
		if(AL4_system.Recursion_counter > 1)
			{
			throw;
			}
		return false;
		}
		finally
		{
		Cell.Discard_struct();
		B.Discard_struct();
		P1.Discard_struct();
		P2.Discard_struct();
		P.Discard_struct();
		Com.Discard_struct();
		P1l.Discard_struct();
		P1r.Discard_struct();
		P1t.Discard_struct();
		P1b.Discard_struct();
		P1d.Discard_struct();
		P1z.Discard_struct();
		P2d.Discard_struct();
		P2z.Discard_struct();
		}
	}
/// <summary>
/// Returns true for every side, so in M_Print_band only the edge position decides which width a
/// border gets. Being virtual, it can be overridden.
/// </summary>
public virtual Boolean M_is_external_border(String X_Side)
	{
		Boolean Result = false;
		Result = true;
		return Result;
	}
/// <summary>
/// Returns the largest bottom of the named band's cells in cell coordinates, starting from 0. An
/// unknown name or a band without cells gives 0. Example: cells with bottoms 15 and 30 give 30. It
/// reads f_Bounds, so M_Resize changes the result.
/// </summary>
public virtual Double M_Band_height(String X_Name)
	{
		Double Result = 0;
		Int64 B = 0;
		Int64 I = 0;
		B = ((C_Report)THIS.hard_link.Obj).F_Band_names.IndexOf(X_Name);
		if(B < 0L)
			{
			return Result;
			}
		for(I = 0L; I <= ((C_Report)THIS.hard_link.Obj).F_Cells.Count - 1L + 1L - 1L; I++)
			{
			if(((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)I).Obj).f_Band == B)
				{
				Result = C_Sorting.M_Maximum_of_two_values(Result, C_Geometry.M_Bottom(((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)I).Obj).f_Bounds));
				}
			}
		return Result;
	}
/// <summary>
/// Same as M_Band_height, using the cells' right edges. An unknown name gives 0.
/// </summary>
public virtual Double M_Band_width(String X_Name)
	{
		Double Result = 0;
		Int64 B = 0;
		Int64 I = 0;
		B = ((C_Report)THIS.hard_link.Obj).F_Band_names.IndexOf(X_Name);
		if(B < 0L)
			{
			return Result;
			}
		for(I = 0L; I <= ((C_Report)THIS.hard_link.Obj).F_Cells.Count - 1L + 1L - 1L; I++)
			{
			if(((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)I).Obj).f_Band == B)
				{
				Result = C_Sorting.M_Maximum_of_two_values(Result, C_Geometry.M_Right(((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)I).Obj).f_Bounds));
				}
			}
		return Result;
	}
/// <summary>
/// Appends a kind 1 line command in the cell's foreground color. Its width is f_Border_ex while
/// F_line_ex is set and f_Border otherwise. An empty text entry is appended to keep the two lists
/// aligned.
/// </summary>
public virtual void M_line_command(Ref_obj X_P1, Ref_obj X_P2, Ref_obj X_C)
	{
		Double Border = 0;
		Ref_obj Com = C_Report.St_command.New();
		try
		{
		Border = ((C_Report.St_cell)X_C.Obj).f_Border;
		if(((C_Report)THIS.hard_link.Obj).F_line_ex)
			{
			Border = ((C_Report.St_cell)X_C.Obj).f_Border_ex;
			}
		AL4_object.Object_assign_hard(ref Com, C_Report.St_command.New().Obj);
		((C_Report.St_command)Com.Obj.write).f_Kind = 1;
		((C_Report.St_command)Com.Obj.write).f_Page = ((C_Report)THIS.hard_link.Obj).F_page;
		AL4_object.Object_assign_hard(ref ((C_Report.St_command)Com.Obj.write).f_Point1, ((Structure_any)X_P1.Obj).Clone().Obj);
		((C_Report.St_command)Com.Obj).f_Point1.Ref_dec_hard();
		AL4_object.Object_assign_hard(ref ((C_Report.St_command)Com.Obj.write).f_Point2, ((Structure_any)X_P2.Obj).Clone().Obj);
		((C_Report.St_command)Com.Obj).f_Point2.Ref_dec_hard();
		((C_Report.St_command)Com.Obj.write).f_Color = ((C_Report.St_cell)X_C.Obj).f_Foreground;
		((C_Report.St_command)Com.Obj.write).f_Line_width = Border;
		((C_Report)THIS.hard_link.Obj.write).F_all_commands.Add(((Structure_any)Com.Obj).Clone());
		((C_Report)THIS.hard_link.Obj.write).F_all_text.Add("");
		return;
		}
		catch(OutOfMemoryException Any)
		{
		AL4_system.Any_exception( Any );
		if(AL4_system.Recursion_counter > 1)
			{
			throw;
			}
		return;
		}
		finally
		{
		Com.Discard_struct();
		}
	}
/// <summary>
/// Lays out the text of cell F_index_cell inside X_Dest. It returns a rectangle at X_Dest's
/// location whose width is the widest placed line and whose height is the sum of all line heights.
/// Text is split at line feeds. Lines that fit, and every line when wrap is 0, are placed whole.
/// Longer lines are split into word and separator runs, optionally split into syllables, and placed
/// in the widest portions that fit. While F_make_commands is set, each placed line becomes text
/// commands at X_Dest's X and the current bottom of the result.
/// </summary>
public virtual Ref_obj M_calculate_out(Ref_obj X_Dest, Boolean X_Syllabels)
	{
		Ref_obj Result = C_Geometry.St_rect.New();
		Ref_obj Cell = C_Report.St_cell.New();
		String Text = "";
		DynAStr Lines = new DynAStr();
		DynAStr Words = new DynAStr();
		DynABool Word_br = new DynABool();
		String Text_line = "";
		Ref_obj Size = C_Geometry.St_rect.New();
		Ref_obj Com_r = C_Geometry.St_rect.New();
		Ref_obj Com_r1 = C_Geometry.St_rect.New();
		Int64 Split_point = 0;
		Boolean Is_split_point = false;
		Int64 I = 0;
		Boolean Split_node = false;
		Int64 J = 0;
		Int64 K = 0;
		Int64 Portion_count = 0;
		String Next = "";
		Ref_obj Com_r2 = C_Geometry.St_rect.New();
		try
		{
		AL4_object.Object_assign_hard(ref Cell, ((Structure_any)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)((C_Report)THIS.hard_link.Obj).F_index_cell).Obj).Clone().Obj);
		Cell.Ref_dec_hard();
		// The result keeps X_Dest's location but starts with zero size, so M_Bottom(Result) is the
		// Y where the next line goes.
		AL4_object.Object_assign_hard(ref Result, ((Structure_any)X_Dest.Obj).Clone().Obj);
		Result.Ref_dec_hard();
		((C_Geometry.St_rect)Result.Obj.write).f_Width = 0L;
		((C_Geometry.St_rect)Result.Obj.write).f_Height = 0L;
		Text = ((C_Report)THIS.hard_link.Obj).F_Values.get_str((int)((C_Report)THIS.hard_link.Obj).F_index_cell);
		Lines.Delete_range(0, 2147483647L);
		// Each line is trimmed on the right before measuring, so trailing spaces never cause a
		// wrap.
		C_String_functions.M_Split(Lines, Text, "" + '\n' + "");
		Words.Delete_range(0, 2147483647L);
		Word_br.Delete_range(0, 2147483647L);
		for(I = 0; I < Lines.Count; I++)
			{
			Text_line = Lines.get_str((int)I);
			Text_line = C_String_functions.M_TrimR(Text_line);
			Lines.set_str((int)(I), Text_line);
			// Measuring uses the canvas's current font, so callers set the font size first, as
			// M_adjust_output does.
			AL4_object.Object_assign_hard(ref Size, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(Text_line).Obj);
			Size.Ref_dec_hard();
			if(((C_Geometry.St_rect)Size.Obj).f_Width <= ((C_Geometry.St_rect)X_Dest.Obj).f_Width)
				{
				if(((C_Report)THIS.hard_link.Obj).F_make_commands)
					{
					AL4_object.Object_assign_hard(ref Com_r, C_Geometry.St_rect.New().Obj);
					AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)Com_r.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)X_Dest.Obj).f_Loc.Obj).f_X, C_Geometry.M_Bottom(Result)).Obj);
					((C_Geometry.St_rect)Com_r.Obj).f_Loc.Ref_dec_hard();
					((C_Geometry.St_rect)Com_r.Obj.write).f_Width = ((C_Geometry.St_rect)Size.Obj).f_Width;
					((C_Geometry.St_rect)Com_r.Obj.write).f_Height = ((C_Geometry.St_rect)Size.Obj).f_Height;
					THIS.Do.M_make_single_command(Com_r, Text_line);
					}
				((C_Geometry.St_rect)Result.Obj.write).f_Width = C_Sorting.M_Maximum_of_two_values(((C_Geometry.St_rect)Result.Obj).f_Width, ((C_Geometry.St_rect)Size.Obj).f_Width);
				((C_Geometry.St_rect)Result.Obj.write).f_Height = ((C_Geometry.St_rect)Result.Obj).f_Height + ((C_Geometry.St_rect)Size.Obj).f_Height;
				continue;
				}
			// With wrap 0 an overlong line is placed unchanged. Its full width still goes into the
			// result, which lets callers detect the overflow.
			if(((C_Report.St_cell)Cell.Obj).f_Wrap == 0)
				{
				if(((C_Report)THIS.hard_link.Obj).F_make_commands)
					{
					AL4_object.Object_assign_hard(ref Com_r1, C_Geometry.St_rect.New().Obj);
					AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)Com_r1.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)X_Dest.Obj).f_Loc.Obj).f_X, C_Geometry.M_Bottom(Result)).Obj);
					((C_Geometry.St_rect)Com_r1.Obj).f_Loc.Ref_dec_hard();
					((C_Geometry.St_rect)Com_r1.Obj.write).f_Width = ((C_Geometry.St_rect)Size.Obj).f_Width;
					((C_Geometry.St_rect)Com_r1.Obj.write).f_Height = ((C_Geometry.St_rect)Size.Obj).f_Height;
					THIS.Do.M_make_single_command(Com_r1, Text_line);
					}
				((C_Geometry.St_rect)Result.Obj.write).f_Width = C_Sorting.M_Maximum_of_two_values(((C_Geometry.St_rect)Result.Obj).f_Width, ((C_Geometry.St_rect)Size.Obj).f_Width);
				((C_Geometry.St_rect)Result.Obj.write).f_Height = ((C_Geometry.St_rect)Result.Obj).f_Height + ((C_Geometry.St_rect)Size.Obj).f_Height;
				continue;
				}
			Words.Clear();
			Word_br.Clear();
			Split_point = 0;
			Is_split_point = false;
			// J runs one past the end so that the last run is flushed when J reaches Length.
			for(J = 0; J <= Text_line.Length + 1L - 1; J++)
				{
				// A character belongs to a word when it is in the ASCII letter, digit and
				// underscore set, or when its lower and upper case forms differ. A run ends
				// wherever this class changes.
				Split_node = J < Text_line.Length && (AL4_system.Single_symbol(Text_line, (int)J).Length > 0 && "0123456789_ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz".IndexOf(AL4_system.Single_symbol(Text_line, (int)J)) >= 0 || !C_String_functions.M_Lower(AL4_system.Single_symbol(Text_line, (int)J)).Equals(C_String_functions.M_Upper(AL4_system.Single_symbol(Text_line, (int)J))));
				if(J >= Text_line.Length || Split_node != Is_split_point)
					{
					Is_split_point = Split_node;
					if(J != 0)
						{
						// Runs start at Split_point and end at J - 1. Example: "ab, cd" gives runs
						// starting at 0, 2 and 4, alternating word, separator, word.
						Words.Add(AL4_system.Substring(Text_line, (int)(Split_point), (int)(J - 1L)));
						Split_point = J;
						}
					}
				}
			if(X_Syllabels)
				{
				for(J = Words.Count - 1L; J >= 0L; J--)
					{
					// Words are visited from the last to the first, and M_separate_by_syllabels
					// also fills Word_br.
					C_Report.M_separate_by_syllabels(Words, Word_br, J);
					}
				}
			Split_point = 0;
			Portion_count = Words.Count;
			// Each M_get_maximal_portion call removes at least one word, so Count + 1 passes are
			// always enough, and the loop leaves early once the list is empty.
			for(K = 0; K <= Portion_count; K++)
				{
				if(Words.Count == 0)
					{
					break;
					}
				// The portion is trimmed at both ends, so separator runs at a line break add no
				// width.
				Next = C_String_functions.M_Trim(THIS.Do.M_get_maximal_portion(Words, Word_br, ((C_Geometry.St_rect)X_Dest.Obj).f_Width));
				AL4_object.Object_assign_hard(ref Size, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(Next).Obj);
				Size.Ref_dec_hard();
				if(((C_Report)THIS.hard_link.Obj).F_make_commands)
					{
					AL4_object.Object_assign_hard(ref Com_r2, C_Geometry.St_rect.New().Obj);
					AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)Com_r2.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Geometry.St_rect)X_Dest.Obj).f_Loc.Obj).f_X, C_Geometry.M_Bottom(Result)).Obj);
					((C_Geometry.St_rect)Com_r2.Obj).f_Loc.Ref_dec_hard();
					((C_Geometry.St_rect)Com_r2.Obj.write).f_Width = ((C_Geometry.St_rect)Size.Obj).f_Width;
					((C_Geometry.St_rect)Com_r2.Obj.write).f_Height = ((C_Geometry.St_rect)Size.Obj).f_Height;
					THIS.Do.M_make_single_command(Com_r2, Next);
					}
				((C_Geometry.St_rect)Result.Obj.write).f_Width = C_Sorting.M_Maximum_of_two_values(((C_Geometry.St_rect)Result.Obj).f_Width, ((C_Geometry.St_rect)Size.Obj).f_Width);
				((C_Geometry.St_rect)Result.Obj.write).f_Height = ((C_Geometry.St_rect)Result.Obj).f_Height + ((C_Geometry.St_rect)Size.Obj).f_Height;
				}
			}
		return Result;
		}
		catch(OutOfMemoryException Any)
		{
		AL4_system.Any_exception( Any );
		if(AL4_system.Recursion_counter > 1)
			{
			throw;
			}
		return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
		}
		finally
		{
		Cell.Discard_struct();
		Lines.Clear();
		Words.Clear();
		Word_br.Clear();
		Size.Discard_struct();
		Com_r.Discard_struct();
		Com_r1.Discard_struct();
		Com_r2.Discard_struct();
		}
	}
/// <summary>
/// Joins words from the front while the joined text measures less than X_Width_max, removes the
/// used words and flags, and returns the text. A word whose Word_br flag is set is measured with a
/// trailing hyphen. If the line ends right after such a word, the hyphen is kept. If even the first
/// word is too wide, it is returned alone so that the caller always makes progress.
/// </summary>
public virtual String M_get_maximal_portion(ArrayStr X_Words, ArrayBool X_Word_br, Double X_Width_max)
	{
		String Result = "";
		String W = "";
		String Ext_word = "";
		Ref_obj Size = C_Geometry.St_rect.New();
		Int64 Portion = 0;
		Int64 I = 0;
		try
		{
		for(I = 0; I < X_Words.Count; I++)
			{
			W = X_Words.get_str((int)I);
			Ext_word = Result + W;
			if(X_Word_br.get_bool((int)I))
				{
				Ext_word += "-";
				}
			AL4_object.Object_assign_hard(ref Size, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(Ext_word).Obj);
			Size.Ref_dec_hard();
			// Reaching exactly X_Width_max counts as too wide, so the word that hits the limit
			// starts the next portion.
			if(((C_Geometry.St_rect)Size.Obj).f_Width >= X_Width_max)
				{
				if(X_Word_br.get_bool((int)(I - 1L)))
					{
					Result += "-";
					}
				// Words 0 to I - 1 form the returned portion and are removed from the front of
				// both lists.
				Portion = I;
				// An empty result means word 0 alone was too wide. It is taken anyway, with its
				// hyphen if flagged, and the count grows to 1.
				if("".Equals(Result))
					{
					Result = Ext_word;
					Portion++;
					}
				for(I = 0L; I <= Portion - 1L + 1L - 1L; I++)
					{
					X_Words.Delete((int)0L);
					X_Word_br.Delete((int)0L);
					}
				return Result;
				}
			Result += W;
			}
		// Every word fitted, so both lists are emptied and the whole text is returned.
		X_Words.Clear();
		X_Word_br.Clear();
		}
		finally
		{
		Size.Discard_struct();
		}
		return Result;
	}
/// <summary>
/// Finds a font size at which cell F_index_cell's text fits X_Dest and stores the layout in
/// F_out_r. It returns true when the last layout used syllable splitting. Factor 0 tries the cell's
/// own size. Scaling down removes 0.1 per step and stops at 2. Scaling up adds 1 per step and, on
/// overflow, steps back one size and returns. Without either flag only factor 0 is tried. The size
/// is written to the canvas font, so it stays in effect for later commands.
/// </summary>
public virtual Boolean M_adjust_output(Ref_obj X_Dest)
	{
		Boolean Result = false;
		Ref_obj Cell = C_Report.St_cell.New();
		Double Font_size = 0;
		Boolean Scale_down = false;
		Boolean Scale_up = false;
		Int64 Factor = 0;
		Double Factor_size = 0;
		Boolean OK_font_size = false;
		try
		{
		AL4_object.Object_assign_hard(ref Cell, ((Structure_any)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)((C_Report)THIS.hard_link.Obj).F_index_cell).Obj).Clone().Obj);
		Cell.Ref_dec_hard();
		Font_size = ((C_Report.St_cell)Cell.Obj).f_Font_size;
		Scale_down = ((C_Report.St_cell)Cell.Obj).f_Scale_down;
		Scale_up = ((C_Report.St_cell)Cell.Obj).f_Scale_up;
		AL4_object.Object_assign_hard(ref ((C_Report)THIS.hard_link.Obj.write).F_out_r, ((Structure_any)X_Dest.Obj).Clone().Obj);
		((C_Report)THIS.hard_link.Obj).F_out_r.Ref_dec_hard();
		// The bound gives 101 passes at most.
		for(Factor = 0L; Factor <= 100L + 1L - 1L; Factor++)
			{
			if(Scale_down && Factor > 0L)
				{
				// Example: size 10 tries 9.9, 9.8 and so on. Once the size would fall below 2 it
				// is set to 2 and the loop ends.
				Factor_size = Font_size - Factor * 0.1;
				if(Factor_size < 2L)
					{
					Factor_size = 2L;
					OK_font_size = true;
					}
				((C_Font)((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Size = Factor_size;
				if(OK_font_size)
					{
					break;
					}
				}
			else
			if(Scale_up && Factor > 0L)
				{
				// Example: size 10 tries 11, 12 and so on, until a layout overflows.
				Factor_size = Font_size + Factor;
				((C_Font)((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Size = Factor_size;
				}
			else
			if(Factor > 0L)
				{
				// With no scaling flag, any pass after the first returns the factor-0 result.
				return Result;
				}
			else
				{
				Factor_size = Font_size;
				((C_Font)((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Size = Factor_size;
				}
			// Wrap mode 2 tries syllables directly, unless F_Syllabels_second asks for a plain
			// word layout first. In that case syllables are tried only when the plain layout
			// overflows.
			if(((C_Report.St_cell)Cell.Obj).f_Wrap != 2 || ((C_Report)THIS.hard_link.Obj).F_Syllabels_second)
				{
				AL4_object.Object_assign_hard(ref ((C_Report)THIS.hard_link.Obj.write).F_out_r, THIS.Do.M_calculate_out(X_Dest, false).Obj);
				((C_Report)THIS.hard_link.Obj).F_out_r.Ref_dec_hard();
				Result = false;
				if((((C_Geometry.St_rect)((C_Report)THIS.hard_link.Obj).F_out_r.Obj).f_Width > ((C_Geometry.St_rect)X_Dest.Obj).f_Width || ((C_Geometry.St_rect)((C_Report)THIS.hard_link.Obj).F_out_r.Obj).f_Height > ((C_Geometry.St_rect)X_Dest.Obj).f_Height) && ((C_Report.St_cell)Cell.Obj).f_Wrap == 2)
					{
					Result = true;
					AL4_object.Object_assign_hard(ref ((C_Report)THIS.hard_link.Obj.write).F_out_r, THIS.Do.M_calculate_out(X_Dest, true).Obj);
					((C_Report)THIS.hard_link.Obj).F_out_r.Ref_dec_hard();
					}
				}
			else
			{
			Result = true;
			AL4_object.Object_assign_hard(ref ((C_Report)THIS.hard_link.Obj.write).F_out_r, THIS.Do.M_calculate_out(X_Dest, true).Obj);
			((C_Report)THIS.hard_link.Obj).F_out_r.Ref_dec_hard();
			}
			// The first overflow while growing turns growing off. With the report's F_scale_down
			// set, or at factor 0, the loop continues. Otherwise the size goes back one step, to
			// the last one that fitted, and the method returns. Example: 11 fits and 12 overflows,
			// so 11 is kept.
			if(Scale_up)
				{
				if(((C_Geometry.St_rect)((C_Report)THIS.hard_link.Obj).F_out_r.Obj).f_Width > ((C_Geometry.St_rect)X_Dest.Obj).f_Width || ((C_Geometry.St_rect)((C_Report)THIS.hard_link.Obj).F_out_r.Obj).f_Height > ((C_Geometry.St_rect)X_Dest.Obj).f_Height)
					{
					Scale_up = false;
					if(((C_Report)THIS.hard_link.Obj).F_scale_down || Factor <= 0L)
						{
						continue;
						}
					Factor_size--;
					((C_Font)((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj.write).F_Size = Factor_size;
					return Result;
					}
				}
			// When shrinking, the first size whose layout fits in both dimensions is kept.
			if(Scale_down)
				{
				if(((C_Geometry.St_rect)((C_Report)THIS.hard_link.Obj).F_out_r.Obj).f_Width <= ((C_Geometry.St_rect)X_Dest.Obj).f_Width && ((C_Geometry.St_rect)((C_Report)THIS.hard_link.Obj).F_out_r.Obj).f_Height <= ((C_Geometry.St_rect)X_Dest.Obj).f_Height)
					{
					return Result;
					}
				}
			}
		return Result;
		}
		finally
		{
		Cell.Discard_struct();
		}
	}
/// <summary>
/// Emits the text commands for cell X_Index inside X_Dest, which are the cell bounds already offset
/// to the page. Blank text emits nothing. The cell's font is applied to the canvas and restored
/// afterwards, and the area is shrunk by the cell margins. Plain cells (no wrap, no scaling) get
/// one aligned command. Other cells are laid out by M_adjust_output, shifted for alignment, and
/// emitted through M_calculate_out.
/// </summary>
public virtual void M_print_text_commands(Ref_obj X_Dest, Int64 X_Index)
	{
		Ref_obj Cell = C_Report.St_cell.New();
		String S = "";
		Ref_obj Save_font = C_Font.NoneObj_C_Font.hard_link;
		Ref_obj Font = C_Font.NoneObj_C_Font.hard_link;
		Ref_obj Dest_margin = C_Geometry.St_rect.New();
		Ref_obj Size = C_Geometry.St_rect.New();
		Ref_obj Com = C_Report.St_command.New();
		Boolean Tried_to_adjust = false;
		Ref_obj Dest_margin1 = C_Geometry.St_rect.New();
		Ref_obj Dest_margin2 = C_Geometry.St_rect.New();
		Int64 Ind = 0;
		try
		{
		AL4_object.Object_assign_hard(ref Cell, ((Structure_any)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)X_Index).Obj).Clone().Obj);
		Cell.Ref_dec_hard();
		// F_index_cell is pointed at this cell for the layout helpers and restored in the inner
		// finally.
		Ind = ((C_Report)THIS.hard_link.Obj).F_index_cell;
		try
		{
		((C_Report)THIS.hard_link.Obj.write).F_index_cell = X_Index;
		S = ((C_Report)THIS.hard_link.Obj).F_Values.get_str((int)((C_Report)THIS.hard_link.Obj).F_index_cell);
		// Whitespace-only values emit no text command. The cell's fill and borders are still
		// emitted by M_Print_band.
		if("".Equals(C_String_functions.M_Trim(S)))
			{
			return;
			}
		AL4_object.Object_assign_hard(ref Save_font, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj);
		// The canvas font changes only when the cell sets a face, size or style. Otherwise text
		// uses whatever font the canvas already has.
		if(((C_Report.St_cell)Cell.Obj).f_Font_face_index > 0L || ((C_Report.St_cell)Cell.Obj).f_Font_size > 0L || ((C_Report.St_cell)Cell.Obj).f_Font_style != 0L)
			{
			AL4_object.Object_assign_hard(ref Font, C_Font.M_New_font(((C_Report)THIS.hard_link.Obj).F_all_font_faces.get_str((int)((C_Report.St_cell)Cell.Obj).f_Font_face_index), ((C_Report.St_cell)Cell.Obj).f_Font_size).Obj);
			Font.Ref_dec_hard();
			// Sizes of 1 or less fall back to 10. Those values cannot come from M_Font, which
			// ignores them.
			if(((C_Report.St_cell)Cell.Obj).f_Font_size <= 1L)
				{
				((C_Font)Font.Obj.write).F_Size = 10L;
				}
			((C_Font)Font.Obj).Do.M_Set_style(0, (1L & ((C_Report.St_cell)Cell.Obj).f_Font_style) != 0L);
			((C_Font)Font.Obj).Do.M_Set_style(1, (2L & ((C_Report.St_cell)Cell.Obj).f_Font_style) != 0L);
			((C_Font)Font.Obj).Do.M_Set_style(2, (4L & ((C_Report.St_cell)Cell.Obj).f_Font_style) != 0L);
			((C_Font)Font.Obj).Do.M_Set_style(3, (8L & ((C_Report.St_cell)Cell.Obj).f_Font_style) != 0L);
			((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Set_font(Font);
			}
		// Dest_margin is X_Dest moved right by the left margin and down by the top margin, and
		// shrunk by both margin pairs. Example: width 100 with margins 4 and 4 gives width 92
		// starting 4 further right.
		AL4_object.Object_assign_hard(ref Dest_margin, C_Geometry.M_Offset_rect(X_Dest, ((C_Report.St_margins)((C_Report.St_cell)Cell.Obj).f_Margins.Obj).f_Left, ((C_Report.St_margins)((C_Report.St_cell)Cell.Obj).f_Margins.Obj).f_Top).Obj);
		Dest_margin.Ref_dec_hard();
		((C_Geometry.St_rect)Dest_margin.Obj.write).f_Width = ((C_Geometry.St_rect)Dest_margin.Obj).f_Width - (((C_Report.St_margins)((C_Report.St_cell)Cell.Obj).f_Margins.Obj).f_Right + ((C_Report.St_margins)((C_Report.St_cell)Cell.Obj).f_Margins.Obj).f_Left);
		((C_Geometry.St_rect)Dest_margin.Obj.write).f_Height = ((C_Geometry.St_rect)Dest_margin.Obj).f_Height - (((C_Report.St_margins)((C_Report.St_cell)Cell.Obj).f_Margins.Obj).f_Bottom + ((C_Report.St_margins)((C_Report.St_cell)Cell.Obj).f_Margins.Obj).f_Top);
		// The single-command path is used when neither wrapping nor scaling can change the layout.
		if(((C_Report.St_cell)Cell.Obj).f_Wrap == 0 && !((C_Report.St_cell)Cell.Obj).f_Scale_down && !((C_Report.St_cell)Cell.Obj).f_Scale_up)
			{
			AL4_object.Object_assign_hard(ref Size, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(S).Obj);
			Size.Ref_dec_hard();
			AL4_object.Object_assign_hard(ref Com, C_Report.St_command.New().Obj);
			((C_Report.St_command)Com.Obj.write).f_Kind = 2;
			((C_Report.St_command)Com.Obj.write).f_Page = ((C_Report)THIS.hard_link.Obj).F_page;
			((C_Report.St_command)Com.Obj.write).f_Font_face_index = ((C_Report.St_cell)Cell.Obj).f_Font_face_index;
			((C_Report.St_command)Com.Obj.write).f_Font_size = ((C_Report.St_cell)Cell.Obj).f_Font_size;
			((C_Report.St_command)Com.Obj.write).f_Font_style = ((C_Report.St_cell)Cell.Obj).f_Font_style;
			((C_Report.St_command)Com.Obj.write).f_Color = ((C_Report.St_cell)Cell.Obj).f_Foreground;
			((C_Report.St_command)Com.Obj.write).f_Show_pages_count = ((C_Report.St_cell)Cell.Obj).f_Show_pages_count;
			AL4_object.Object_assign_hard(ref ((C_Report.St_command)Com.Obj.write).f_Point1, ((Structure_any)((C_Geometry.St_rect)Dest_margin.Obj).f_Loc.Obj).Clone().Obj);
			((C_Report.St_command)Com.Obj).f_Point1.Ref_dec_hard();
			AL4_object.Object_assign_hard(ref ((C_Report.St_command)Com.Obj.write).f_Point2, C_Geometry.M_Pt(C_Geometry.M_Right(Dest_margin), C_Geometry.M_Bottom(Dest_margin)).Obj);
			((C_Report.St_command)Com.Obj).f_Point2.Ref_dec_hard();
			// Example: an inner height of 20 and a text height of 12 move the text down 4 for code
			// 2, and put its top at bottom - 12 for code 1.
			switch(((C_Report.St_cell)Cell.Obj).f_Vertical_align)
				{
			case 2: 
				((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point1.Obj.write).f_Y = ((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point1.Obj).f_Y + AL4_system.Safe_div(((C_Geometry.St_rect)Dest_margin.Obj).f_Height - ((C_Geometry.St_rect)Size.Obj).f_Height, 2L);
				break;
			case 1: 
				((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point1.Obj.write).f_Y = C_Geometry.M_Bottom(Dest_margin) - ((C_Geometry.St_rect)Size.Obj).f_Height;
				break;
			default: 
				break;
				}
			// Example: an inner width of 100 and a text width of 40 move the text right 30 for
			// code 2. For code 1 it ends at the right edge, Point2's X.
			switch(((C_Report.St_cell)Cell.Obj).f_Align)
				{
			case 2: 
				((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point1.Obj.write).f_X = ((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point1.Obj).f_X + AL4_system.Safe_div(((C_Geometry.St_rect)Dest_margin.Obj).f_Width - ((C_Geometry.St_rect)Size.Obj).f_Width, 2L);
				break;
			case 1: 
				((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point1.Obj.write).f_X = ((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point2.Obj).f_X - ((C_Geometry.St_rect)Size.Obj).f_Width;
				break;
			default: 
				break;
				}
			if(((C_Report.St_cell)Cell.Obj).f_Show_pages_count)
				{
				((C_Report.St_command)Com.Obj.write).f_Kind = 3;
				}
			((C_Report)THIS.hard_link.Obj.write).F_all_commands.Add(((Structure_any)Structure_any.Dismiss_structure(ref Com).Obj).Clone());
			((C_Report)THIS.hard_link.Obj.write).F_all_text.Add(S);
			}
		else
		{
		// Decides the font size and syllable use and leaves the unshifted layout in F_out_r.
		Tried_to_adjust = THIS.Do.M_adjust_output(Dest_margin);
		switch(((C_Report.St_cell)Cell.Obj).f_Vertical_align)
			{
		case 2: 
			// Centering applies only when the layout is shorter than the area, so overflowing text
			// stays at the top.
			if(((C_Geometry.St_rect)((C_Report)THIS.hard_link.Obj).F_out_r.Obj).f_Height < ((C_Geometry.St_rect)Dest_margin.Obj).f_Height)
				{
				AL4_object.Object_assign_hard(ref ((C_Report)THIS.hard_link.Obj.write).F_out_r, C_Geometry.M_Offset_rect(((C_Report)THIS.hard_link.Obj).F_out_r, 0L, AL4_system.Safe_div(((C_Geometry.St_rect)Dest_margin.Obj).f_Height - ((C_Geometry.St_rect)((C_Report)THIS.hard_link.Obj).F_out_r.Obj).f_Height, 2L)).Obj);
				((C_Report)THIS.hard_link.Obj).F_out_r.Ref_dec_hard();
				}
			break;
		case 1: 
			AL4_object.Object_assign_hard(ref ((C_Report)THIS.hard_link.Obj.write).F_out_r, C_Geometry.M_Offset_rect(((C_Report)THIS.hard_link.Obj).F_out_r, 0L, ((C_Geometry.St_rect)Dest_margin.Obj).f_Height - ((C_Geometry.St_rect)((C_Report)THIS.hard_link.Obj).F_out_r.Obj).f_Height).Obj);
			((C_Report)THIS.hard_link.Obj).F_out_r.Ref_dec_hard();
			break;
		default: 
			break;
			}
		// Only centering is applied to the whole block here. Right alignment and justification are
		// applied line by line in M_make_single_command.
		switch(((C_Report.St_cell)Cell.Obj).f_Align)
			{
		case 2: 
			if(((C_Geometry.St_rect)((C_Report)THIS.hard_link.Obj).F_out_r.Obj).f_Width < ((C_Geometry.St_rect)Dest_margin.Obj).f_Width)
				{
				AL4_object.Object_assign_hard(ref ((C_Report)THIS.hard_link.Obj.write).F_out_r, C_Geometry.M_Offset_rect(((C_Report)THIS.hard_link.Obj).F_out_r, AL4_system.Safe_div(((C_Geometry.St_rect)Dest_margin.Obj).f_Width - ((C_Geometry.St_rect)((C_Report)THIS.hard_link.Obj).F_out_r.Obj).f_Width, 2L), 0L).Obj);
				((C_Report)THIS.hard_link.Obj).F_out_r.Ref_dec_hard();
				}
			break;
		default: 
			break;
			}
		if(((C_Report.St_cell)Cell.Obj).f_Show_pages_count)
			{
			((C_Report.St_command)Com.Obj.write).f_Kind = 3;
			}
		// M_calculate_out runs again with F_make_commands forced on, so that this pass emits the
		// commands. The finally restores the caller's setting.
		Boolean Prev_make_commands = ((C_Report)THIS.hard_link.Obj).F_make_commands;
		try
		{
		((C_Report)THIS.hard_link.Obj.write).F_make_commands = true;
		// Dest_margin2 keeps Dest_margin's size but moves its top-left corner to F_out_r's, which
		// applies the alignment shift to the emitted lines.
		AL4_object.Object_assign_hard(ref Dest_margin2, C_Geometry.M_Offset_rect(Dest_margin, -C_Geometry.M_Left(Dest_margin) + C_Geometry.M_Left(((C_Report)THIS.hard_link.Obj).F_out_r), -C_Geometry.M_Top(Dest_margin) + C_Geometry.M_Top(((C_Report)THIS.hard_link.Obj).F_out_r)).Obj);
		Dest_margin2.Ref_dec_hard();
		AL4_object.Object_assign_hard(ref Dest_margin1, THIS.Do.M_calculate_out(Dest_margin2, Tried_to_adjust).Obj);
		Dest_margin1.Ref_dec_hard();
		}
		finally
		{
		((C_Report)THIS.hard_link.Obj.write).F_make_commands = Prev_make_commands;
		}
		}
		((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Set_font(Save_font);
		return;
		}
		finally
		{
		((C_Report)THIS.hard_link.Obj.write).F_index_cell = Ind;
		}
		}
		catch(OutOfMemoryException Any)
		{
		AL4_system.Any_exception( Any );
		if(AL4_system.Recursion_counter > 1)
			{
			throw;
			}
		return;
		}
		finally
		{
		Cell.Discard_struct();
		Save_font.Ref_dec_hard();
		Font.Ref_dec_hard();
		Dest_margin.Discard_struct();
		Size.Discard_struct();
		Com.Discard_struct();
		Dest_margin1.Discard_struct();
		Dest_margin2.Discard_struct();
		}
	}
/// <summary>
/// Returns the space needed by the first cell with the given name in any band, from M_rect_desired.
/// An unknown name returns a new, unset rectangle.
/// </summary>
public virtual Ref_obj M_Desired_rect(String X_Name)
	{
		Ref_obj Result = C_Geometry.St_rect.New();
		Int64 I = 0;
		Ref_obj Cell = C_Report.St_cell.New();
		Int64 Index = 0;
		try
		{
		for(I = 0L; I <= ((C_Report)THIS.hard_link.Obj).F_Cells.Count - 1L + 1L - 1L; I++)
			{
			AL4_object.Object_assign_hard(ref Cell, ((Structure_any)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)I).Obj).Clone().Obj);
			Cell.Ref_dec_hard();
			if(X_Name.Equals(((C_Report.St_cell)Cell.Obj).f_Name))
				{
				// F_index_cell is redirected to the matching cell only for this call and restored
				// in finally, even though the method returns inside try.
				Index = ((C_Report)THIS.hard_link.Obj).F_index_cell;
				try
				{
				((C_Report)THIS.hard_link.Obj.write).F_index_cell = I;
				AL4_object.Object_assign_hard(ref Result, THIS.Do.M_rect_desired().Obj);
				Result.Ref_dec_hard();
				return Result;
				}
				finally
				{
				((C_Report)THIS.hard_link.Obj.write).F_index_cell = Index;
				}
				}
			}
		return Result;
		}
		finally
		{
		Cell.Discard_struct();
		}
	}
/// <summary>
/// Returns the space that cell F_index_cell's text needs at its own font size, including the cell
/// margins, in cell coordinates. Alignment and both scale flags are cleared on the stored cell,
/// since M_adjust_output reads that entry and not this method's clone. The nested finally blocks
/// restore them in reverse order.
/// </summary>
public virtual Ref_obj M_rect_desired()
	{
		Ref_obj Result = C_Geometry.St_rect.New();
		Ref_obj Cell = C_Report.St_cell.New();
		Ref_obj Save_font = C_Font.NoneObj_C_Font.hard_link;
		Ref_obj Font = C_Font.NoneObj_C_Font.hard_link;
		Ref_obj Dest_margin = C_Geometry.St_rect.New();
		try
		{
		AL4_object.Object_assign_hard(ref Cell, ((Structure_any)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)((C_Report)THIS.hard_link.Obj).F_index_cell).Obj).Clone().Obj);
		Cell.Ref_dec_hard();
		// Previous values come from the clone taken before any change, so the restores put back
		// the original settings.
		Byte Prev_align = ((C_Report.St_cell)Cell.Obj).f_Align;
		try
		{
		((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)((C_Report)THIS.hard_link.Obj).F_index_cell).Obj.write).f_Align = 0;
		Byte Prev_vert_align = ((C_Report.St_cell)Cell.Obj).f_Vertical_align;
		try
		{
		((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)((C_Report)THIS.hard_link.Obj).F_index_cell).Obj.write).f_Vertical_align = 0;
		Boolean Prev_scale_down = ((C_Report.St_cell)Cell.Obj).f_Scale_down;
		try
		{
		((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)((C_Report)THIS.hard_link.Obj).F_index_cell).Obj.write).f_Scale_down = false;
		Boolean Prev_scale_up = ((C_Report.St_cell)Cell.Obj).f_Scale_up;
		try
		{
		((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)((C_Report)THIS.hard_link.Obj).F_index_cell).Obj.write).f_Scale_up = false;
		AL4_object.Object_assign_hard(ref Save_font, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj);
		if(((C_Report.St_cell)Cell.Obj).f_Font_face_index > 0L || ((C_Report.St_cell)Cell.Obj).f_Font_size > 0L || ((C_Report.St_cell)Cell.Obj).f_Font_style != 0L)
			{
			AL4_object.Object_assign_hard(ref Font, C_Font.M_New_font(((C_Report)THIS.hard_link.Obj).F_all_font_faces.get_str((int)((C_Report.St_cell)Cell.Obj).f_Font_face_index), ((C_Report.St_cell)Cell.Obj).f_Font_size).Obj);
			Font.Ref_dec_hard();
			if(((C_Report.St_cell)Cell.Obj).f_Font_size <= 1L)
				{
				((C_Font)Font.Obj.write).F_Size = 10L;
				}
			((C_Font)Font.Obj).Do.M_Set_style(0, (1L & ((C_Report.St_cell)Cell.Obj).f_Font_style) != 0L);
			((C_Font)Font.Obj).Do.M_Set_style(1, (2L & ((C_Report.St_cell)Cell.Obj).f_Font_style) != 0L);
			((C_Font)Font.Obj).Do.M_Set_style(2, (4L & ((C_Report.St_cell)Cell.Obj).f_Font_style) != 0L);
			((C_Font)Font.Obj).Do.M_Set_style(3, (8L & ((C_Report.St_cell)Cell.Obj).f_Font_style) != 0L);
			((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Set_font(Font);
			}
		AL4_object.Object_assign_hard(ref Dest_margin, C_Geometry.M_Offset_rect(((C_Report.St_cell)Cell.Obj).f_Bounds, ((C_Report.St_margins)((C_Report.St_cell)Cell.Obj).f_Margins.Obj).f_Left, ((C_Report.St_margins)((C_Report.St_cell)Cell.Obj).f_Margins.Obj).f_Top).Obj);
		Dest_margin.Ref_dec_hard();
		((C_Geometry.St_rect)Dest_margin.Obj.write).f_Width = ((C_Geometry.St_rect)Dest_margin.Obj).f_Width - (((C_Report.St_margins)((C_Report.St_cell)Cell.Obj).f_Margins.Obj).f_Right + ((C_Report.St_margins)((C_Report.St_cell)Cell.Obj).f_Margins.Obj).f_Left);
		((C_Geometry.St_rect)Dest_margin.Obj.write).f_Height = ((C_Geometry.St_rect)Dest_margin.Obj).f_Height - (((C_Report.St_margins)((C_Report.St_cell)Cell.Obj).f_Margins.Obj).f_Bottom + ((C_Report.St_margins)((C_Report.St_cell)Cell.Obj).f_Margins.Obj).f_Top);
		// With scaling off and no alignment, this only lays out the text and records it in
		// F_out_r.
		THIS.Do.M_adjust_output(Dest_margin);
		// The margins are added back to the size and subtracted from the location. Example: bounds
		// at (0,0), left and right margins 4, and text 50x12 give a result at (0,0) with size
		// 58x12.
		AL4_object.Object_assign_hard(ref Result, ((Structure_any)((C_Report)THIS.hard_link.Obj).F_out_r.Obj).Clone().Obj);
		Result.Ref_dec_hard();
		((C_Geometry.St_rect)Result.Obj.write).f_Width = ((C_Geometry.St_rect)Result.Obj).f_Width + (((C_Report.St_margins)((C_Report.St_cell)Cell.Obj).f_Margins.Obj).f_Left + ((C_Report.St_margins)((C_Report.St_cell)Cell.Obj).f_Margins.Obj).f_Right);
		((C_Geometry.St_rect)Result.Obj.write).f_Height = ((C_Geometry.St_rect)Result.Obj).f_Height + (((C_Report.St_margins)((C_Report.St_cell)Cell.Obj).f_Margins.Obj).f_Top + ((C_Report.St_margins)((C_Report.St_cell)Cell.Obj).f_Margins.Obj).f_Bottom);
		AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)Result.Obj.write).f_Loc, C_Geometry.M_Offset_pt(((C_Geometry.St_rect)Result.Obj).f_Loc, -((C_Report.St_margins)((C_Report.St_cell)Cell.Obj).f_Margins.Obj).f_Left, -((C_Report.St_margins)((C_Report.St_cell)Cell.Obj).f_Margins.Obj).f_Top).Obj);
		((C_Geometry.St_rect)Result.Obj).f_Loc.Ref_dec_hard();
		((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Set_font(Save_font);
		}
		finally
		{
		((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)((C_Report)THIS.hard_link.Obj).F_index_cell).Obj.write).f_Scale_up = Prev_scale_up;
		}
		}
		finally
		{
		((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)((C_Report)THIS.hard_link.Obj).F_index_cell).Obj.write).f_Scale_down = Prev_scale_down;
		}
		}
		finally
		{
		((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)((C_Report)THIS.hard_link.Obj).F_index_cell).Obj.write).f_Vertical_align = Prev_vert_align;
		}
		}
		finally
		{
		((C_Report.St_cell)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)((C_Report)THIS.hard_link.Obj).F_index_cell).Obj.write).f_Align = Prev_align;
		}
		return Result;
		}
		finally
		{
		Cell.Discard_struct();
		Save_font.Ref_dec_hard();
		Font.Ref_dec_hard();
		Dest_margin.Discard_struct();
		}
	}
/// <summary>
/// Sets height X_H on those cells of band X_B whose top almost equals the top of the band's first
/// cell, so only the first row changes. Example: cells with tops 0, 0 and 15 change only the first
/// two. With X_Store, the first cell's old height and the band are pushed onto two parallel stacks
/// for M_restore_band_height.
/// </summary>
public virtual void M_do_set_band_height(Int64 X_B, Double X_H, Boolean X_Store)
	{
		Boolean Is_first = false;
		Int64 I = 0;
		Ref_obj Cell = C_Report.St_cell.New();
		Double First_top = 0;
		try
		{
		try
		{
		Is_first = true;
		for(I = 0L; I <= ((C_Report)THIS.hard_link.Obj).F_Cells.Count - 1L + 1L - 1L; I++)
			{
			AL4_object.Object_assign_hard(ref Cell, ((Structure_any)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)I).Obj).Clone().Obj);
			Cell.Ref_dec_hard();
			if(((C_Report.St_cell)Cell.Obj).f_Band == X_B)
				{
				if(Is_first)
					{
					Is_first = false;
					if(X_Store)
						{
						((C_Report)THIS.hard_link.Obj.write).F_height_to_restore_band.Add(((C_Geometry.St_rect)((C_Report.St_cell)Cell.Obj).f_Bounds.Obj).f_Height);
						((C_Report)THIS.hard_link.Obj.write).F_band_to_restore_height.Add(X_B);
						}
					// The first cell in list order defines the row, and its own top always matches
					// itself.
					First_top = ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)Cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_Y;
					}
				// M_Almost_eq is used so that tops differing only slightly are treated as the same
				// row.
				if(C_Mathematics.M_Almost_eq(C_Geometry.M_Top(((C_Report.St_cell)Cell.Obj).f_Bounds), First_top))
					{
					((C_Geometry.St_rect)((C_Report.St_cell)Cell.Obj).f_Bounds.Obj.write).f_Height = X_H;
					((C_Report)THIS.hard_link.Obj.write).F_Cells.set_obj((int)I, ((Structure_any)((Structure_any)Cell.Obj).Clone().Obj).Clone());
					}
				}
			}
		}
		catch(OutOfMemoryException Any)
		{
		AL4_system.Any_exception( Any );
		if(AL4_system.Recursion_counter > 1)
			{
			throw;
			}
		return;
		}
		}
		finally
		{
		Cell.Discard_struct();
		}
	}
/// <summary>
/// Changes the current band's first-row height and records the old height so it can be undone.
/// </summary>
public virtual void M_Set_band_height(Double X_H)
	{
		THIS.Do.M_do_set_band_height(((C_Report)THIS.hard_link.Obj).F_Current, X_H, true);
	}
/// <summary>
/// Pops the latest band and height pair and reapplies it without storing, so nested changes are
/// undone in reverse order. The stacks must not be empty. All first-row cells get the first cell's
/// old height, even if their heights differed before.
/// </summary>
public virtual void M_restore_band_height()
	{
		Int64 B = 0;
		Double H = 0;
		// Both stacks grow and shrink together, so their last entries always belong to the same
		// change.
		B = ((C_Report)THIS.hard_link.Obj).F_band_to_restore_height.get_int(((C_Report)THIS.hard_link.Obj).F_band_to_restore_height.Count - 1);
		H = ((C_Report)THIS.hard_link.Obj).F_height_to_restore_band.get_real(((C_Report)THIS.hard_link.Obj).F_height_to_restore_band.Count - 1);
		((C_Report)THIS.hard_link.Obj).F_band_to_restore_height.Delete(((C_Report)THIS.hard_link.Obj).F_band_to_restore_height.Count - 1);
		((C_Report)THIS.hard_link.Obj).F_height_to_restore_band.Delete(((C_Report)THIS.hard_link.Obj).F_height_to_restore_band.Count - 1);
		THIS.Do.M_do_set_band_height(B, H, false);
	}
/// <summary>
/// Returns the bounding box of the current band's cells in cell coordinates. The first cell gives
/// the starting corner and edges, and later cells widen it with minimum and maximum values.
/// </summary>
public virtual Ref_obj M_Band_rect()
	{
		Ref_obj Result = C_Geometry.St_rect.New();
		Boolean Is_first = false;
		Int64 I = 0;
		Ref_obj Cell = C_Report.St_cell.New();
		Double Cell_right = 0;
		Double Cell_bottom = 0;
		try
		{
		Is_first = true;
		for(I = 0L; I <= ((C_Report)THIS.hard_link.Obj).F_Cells.Count - 1L + 1L - 1L; I++)
			{
			AL4_object.Object_assign_hard(ref Cell, ((Structure_any)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)I).Obj).Clone().Obj);
			Cell.Ref_dec_hard();
			if(((C_Report.St_cell)Cell.Obj).f_Band == ((C_Report)THIS.hard_link.Obj).F_Current)
				{
				if(Is_first)
					{
					// The first matching cell gives the starting rectangle and edges, so the
					// minimum and maximum tests never compare against an unset value.
					AL4_object.Object_assign_hard(ref Result, ((Structure_any)((C_Report.St_cell)Cell.Obj).f_Bounds.Obj).Clone().Obj);
					Result.Ref_dec_hard();
					Cell_right = C_Geometry.M_Right(((C_Report.St_cell)Cell.Obj).f_Bounds);
					Cell_bottom = C_Geometry.M_Bottom(((C_Report.St_cell)Cell.Obj).f_Bounds);
					Is_first = false;
					}
				else
					{
					((C_Geometry.St_point)((C_Geometry.St_rect)Result.Obj).f_Loc.Obj.write).f_X = C_Sorting.M_Minimum_of_two_values(((C_Geometry.St_point)((C_Geometry.St_rect)Result.Obj).f_Loc.Obj).f_X, ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)Cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_X);
					((C_Geometry.St_point)((C_Geometry.St_rect)Result.Obj).f_Loc.Obj.write).f_Y = C_Sorting.M_Minimum_of_two_values(((C_Geometry.St_point)((C_Geometry.St_rect)Result.Obj).f_Loc.Obj).f_Y, ((C_Geometry.St_point)((C_Geometry.St_rect)((C_Report.St_cell)Cell.Obj).f_Bounds.Obj).f_Loc.Obj).f_Y);
					Cell_right = C_Sorting.M_Maximum_of_two_values(Cell_right, C_Geometry.M_Right(((C_Report.St_cell)Cell.Obj).f_Bounds));
					Cell_bottom = C_Sorting.M_Maximum_of_two_values(Cell_bottom, C_Geometry.M_Bottom(((C_Report.St_cell)Cell.Obj).f_Bounds));
					}
				}
			}
		((C_Geometry.St_rect)Result.Obj.write).f_Width = Cell_right - C_Geometry.M_Left(Result);
		((C_Geometry.St_rect)Result.Obj.write).f_Height = Cell_bottom - C_Geometry.M_Top(Result);
		return Result;
		}
		finally
		{
		Cell.Discard_struct();
		}
	}
/// <summary>
/// Emits one laid-out line. Codes other than 3 give one command, right-aligned for code 1. Code 3
/// justifies: the trimmed line is split into runs, or into single characters when it has one run at
/// least half the area wide, and the runs are spread across the cell's inner width. Example: inner
/// width 100 and runs 20, 5 and 25 wide give a gap of 25 and positions 0, 45 and 75.
/// </summary>
public virtual void M_make_single_command(Ref_obj X_Dest, String X_Text)
	{
		Ref_obj Cell = C_Report.St_cell.New();
		DynAStr Parts = new DynAStr();
		String Txt = "";
		Int64 Ind = 0;
		Boolean Is_in_word = false;
		Int64 J = 0;
		Boolean Bool_val = false;
		Ref_obj Size = C_Geometry.St_rect.New();
		Double Width = 0;
		Double Sum_parts = 0;
		Double Dist = 0;
		Ref_obj Com = C_Geometry.St_rect.New();
		try
		{
		try
		{
		AL4_object.Object_assign_hard(ref Cell, ((Structure_any)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)((C_Report)THIS.hard_link.Obj).F_index_cell).Obj).Clone().Obj);
		Cell.Ref_dec_hard();
		if(((C_Report.St_cell)Cell.Obj).f_Align != 3)
			{
			THIS.Do.M_make_single_command_1_word(X_Dest, X_Text, ((C_Report.St_cell)Cell.Obj).f_Align == 1);
			return;
			}
		Parts.Delete_range(0, 2147483647L);
		Txt = C_String_functions.M_Trim(X_Text);
		Parts.Clear();
		Ind = 0;
		Is_in_word = false;
		for(J = 0; J <= Txt.Length + 1L - 1; J++)
			{
			// Same word test as in M_calculate_out, so justification splits lines into the same
			// word and separator runs.
			Bool_val = J < Txt.Length && (AL4_system.Single_symbol(Txt, (int)J).Length > 0 && "0123456789_ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz".IndexOf(AL4_system.Single_symbol(Txt, (int)J)) >= 0 || !C_String_functions.M_Lower(AL4_system.Single_symbol(Txt, (int)J)).Equals(C_String_functions.M_Upper(AL4_system.Single_symbol(Txt, (int)J))));
			if(J >= Txt.Length || Bool_val != Is_in_word)
				{
				Is_in_word = Bool_val;
				if(J != 0)
					{
					Parts.Add(AL4_system.Substring(Txt, (int)(Ind), (int)(J - 1L)));
					Ind = J;
					}
				}
			}
		if(Parts.Count == 1L)
			{
			AL4_object.Object_assign_hard(ref Size, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(X_Text).Obj);
			Size.Ref_dec_hard();
			// A single short run, or a single character, is placed left instead of being
			// stretched.
			if(((C_Geometry.St_rect)Size.Obj).f_Width < AL4_system.Safe_div(((C_Geometry.St_rect)X_Dest.Obj).f_Width, 2L) || X_Text.Length == 1)
				{
				THIS.Do.M_make_single_command_1_word(X_Dest, X_Text, false);
				return;
				}
			else
			{
			Parts.Clear();
			for(J = 0; J <= Txt.Length - 1L + 1L - 1L; J++)
				{
				Parts.Add(AL4_system.Single_symbol(Txt, (int)J));
				}
			}
			}
		Width = 0L;
		for(J = 0; J <= Parts.Count - 1L + 1L - 1L; J++)
			{
			AL4_object.Object_assign_hard(ref Size, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(Parts.get_str((int)J)).Obj);
			Size.Ref_dec_hard();
			Width += ((C_Geometry.St_rect)Size.Obj).f_Width;
			}
		// The available width comes from the cell bounds minus the cell margins, not from X_Dest.
		Sum_parts = ((C_Geometry.St_rect)((C_Report.St_cell)Cell.Obj).f_Bounds.Obj).f_Width - ((C_Report.St_margins)((C_Report.St_cell)Cell.Obj).f_Margins.Obj).f_Left - ((C_Report.St_margins)((C_Report.St_cell)Cell.Obj).f_Margins.Obj).f_Right;
		Dist = AL4_system.Safe_div(Sum_parts - Width, Parts.Count - 1L);
		// A gap smaller than 0.25 is raised to 0.25, so overlong lines overflow to the right
		// instead of overlapping.
		if(Dist < 0.25)
			{
			Dist = 0.25;
			}
		AL4_object.Object_assign_hard(ref Com, ((Structure_any)X_Dest.Obj).Clone().Obj);
		Com.Ref_dec_hard();
		for(J = 0; J <= Parts.Count - 1L + 1L - 1L; J++)
			{
			AL4_object.Object_assign_hard(ref Size, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(Parts.get_str((int)J)).Obj);
			Size.Ref_dec_hard();
			((C_Geometry.St_rect)Com.Obj.write).f_Width = ((C_Geometry.St_rect)Size.Obj).f_Width;
			// Com starts at X_Dest's position, and after each run X advances by that run's width
			// plus the gap.
			THIS.Do.M_make_single_command_1_word(Com, Parts.get_str((int)J), false);
			((C_Geometry.St_point)((C_Geometry.St_rect)Com.Obj).f_Loc.Obj.write).f_X = ((C_Geometry.St_point)((C_Geometry.St_rect)Com.Obj).f_Loc.Obj).f_X + (Dist + ((C_Geometry.St_rect)Size.Obj).f_Width);
			}
		return;
		}
		catch(OutOfMemoryException Any)
		{
		AL4_system.Any_exception( Any );
		if(AL4_system.Recursion_counter > 1)
			{
			throw;
			}
		return;
		}
		}
		finally
		{
		Cell.Discard_struct();
		Parts.Clear();
		Size.Discard_struct();
		Com.Discard_struct();
		}
	}
/// <summary>
/// Appends a kind 2 text command for X_Text at X_Dest. The size is the canvas font's current size,
/// which M_adjust_output may have scaled, rather than the cell's stored size. With X_Right, the
/// text ends at X_Dest's X plus the cell's inner width.
/// </summary>
public virtual void M_make_single_command_1_word(Ref_obj X_Dest, String X_Text, Boolean X_Right)
	{
		Ref_obj Cell = C_Report.St_cell.New();
		Ref_obj Com = C_Report.St_command.New();
		Double Right = 0;
		Ref_obj Size = C_Geometry.St_rect.New();
		try
		{
		try
		{
		AL4_object.Object_assign_hard(ref Cell, ((Structure_any)((C_Report)THIS.hard_link.Obj).F_Cells.get_obj((int)((C_Report)THIS.hard_link.Obj).F_index_cell).Obj).Clone().Obj);
		Cell.Ref_dec_hard();
		AL4_object.Object_assign_hard(ref Com, C_Report.St_command.New().Obj);
		((C_Report.St_command)Com.Obj.write).f_Kind = 2;
		((C_Report.St_command)Com.Obj.write).f_Page = ((C_Report)THIS.hard_link.Obj).F_page;
		((C_Report.St_command)Com.Obj.write).f_Font_face_index = ((C_Report.St_cell)Cell.Obj).f_Font_face_index;
		((C_Report.St_command)Com.Obj.write).f_Font_size = ((C_Font)((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj).F_Size;
		((C_Report.St_command)Com.Obj.write).f_Font_style = ((C_Report.St_cell)Cell.Obj).f_Font_style;
		((C_Report.St_command)Com.Obj.write).f_Color = ((C_Report.St_cell)Cell.Obj).f_Foreground;
		((C_Report.St_command)Com.Obj.write).f_Show_pages_count = ((C_Report.St_cell)Cell.Obj).f_Show_pages_count;
		AL4_object.Object_assign_hard(ref ((C_Report.St_command)Com.Obj.write).f_Point1, ((Structure_any)((C_Geometry.St_rect)X_Dest.Obj).f_Loc.Obj).Clone().Obj);
		((C_Report.St_command)Com.Obj).f_Point1.Ref_dec_hard();
		AL4_object.Object_assign_hard(ref ((C_Report.St_command)Com.Obj.write).f_Point2, C_Geometry.M_Pt(C_Geometry.M_Right(X_Dest), C_Geometry.M_Bottom(X_Dest)).Obj);
		((C_Report.St_command)Com.Obj).f_Point2.Ref_dec_hard();
		if(X_Right)
			{
			Right = ((C_Geometry.St_rect)((C_Report.St_cell)Cell.Obj).f_Bounds.Obj).f_Width - ((C_Report.St_margins)((C_Report.St_cell)Cell.Obj).f_Margins.Obj).f_Left - ((C_Report.St_margins)((C_Report.St_cell)Cell.Obj).f_Margins.Obj).f_Right;
			AL4_object.Object_assign_hard(ref Size, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Measure(X_Text).Obj);
			Size.Ref_dec_hard();
			((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point1.Obj.write).f_X = ((C_Geometry.St_point)((C_Geometry.St_rect)X_Dest.Obj).f_Loc.Obj).f_X + Right - ((C_Geometry.St_rect)Size.Obj).f_Width;
			}
		((C_Report)THIS.hard_link.Obj.write).F_all_commands.Add(((Structure_any)Structure_any.Dismiss_structure(ref Com).Obj).Clone());
		((C_Report)THIS.hard_link.Obj.write).F_all_text.Add(X_Text);
		return;
		}
		catch(OutOfMemoryException Any)
		{
		AL4_system.Any_exception( Any );
		if(AL4_system.Recursion_counter > 1)
			{
			throw;
			}
		return;
		}
		}
		finally
		{
		Cell.Discard_struct();
		Com.Discard_struct();
		Size.Discard_struct();
		}
	}
/// <summary>
/// Calls M_Set_page with format 0, so besides setting the orientation it also resets the page size
/// to the format 0 size.
/// </summary>
public virtual void M_Set_landscape(Boolean X_V)
	{
		THIS.Do.M_Set_page(0, C_Geometry.St_point.New(), X_V, false);
	}
/// <summary>
/// Width and height swap when the current page's attribute says landscape, and so does the margin
/// mapping below. A landscape page uses the top margin as its left, the bottom as its right, the
/// left as its top and the right as its bottom.
/// </summary>
public virtual Double M_Page_width()
	{
		Double Result = 0;
		if(((C_Report.St_page_attr)((C_Report)THIS.hard_link.Obj).F_page_attr.get_obj((int)((C_Report)THIS.hard_link.Obj).F_page).Obj).f_Landscape)
			{
			Result = ((C_Report)THIS.hard_link.Obj).F_page_height;
			}
		else
		{
		Result = ((C_Report)THIS.hard_link.Obj).F_page_width;
		}
		return Result;
	}
public virtual Double M_Page_height()
	{
		Double Result = 0;
		if(((C_Report.St_page_attr)((C_Report)THIS.hard_link.Obj).F_page_attr.get_obj((int)((C_Report)THIS.hard_link.Obj).F_page).Obj).f_Landscape)
			{
			Result = ((C_Report)THIS.hard_link.Obj).F_page_width;
			}
		else
		{
		Result = ((C_Report)THIS.hard_link.Obj).F_page_height;
		}
		return Result;
	}
/// <summary>
/// Usable height is the page height minus the top and bottom margins, both following the landscape
/// mapping.
/// </summary>
public virtual Double M_Height_available()
	{
		Double Result = 0;
		Result = THIS.Do.M_Page_height() - THIS.Do.M_Page_margin_top() - THIS.Do.M_Page_margin_bottom();
		return Result;
	}
public virtual Double M_Width_available()
	{
		Double Result = 0;
		Result = THIS.Do.M_Page_width() - THIS.Do.M_Page_margin_left() - THIS.Do.M_Page_margin_right();
		return Result;
	}
public virtual Double M_Page_margin_left()
	{
		Double Result = 0;
		if(((C_Report.St_page_attr)((C_Report)THIS.hard_link.Obj).F_page_attr.get_obj((int)((C_Report)THIS.hard_link.Obj).F_page).Obj).f_Landscape)
			{
			Result = ((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_page_margins.Obj).f_Top;
			}
		else
		{
		Result = ((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_page_margins.Obj).f_Left;
		}
		return Result;
	}
public virtual Double M_Page_margin_right()
	{
		Double Result = 0;
		if(((C_Report.St_page_attr)((C_Report)THIS.hard_link.Obj).F_page_attr.get_obj((int)((C_Report)THIS.hard_link.Obj).F_page).Obj).f_Landscape)
			{
			Result = ((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_page_margins.Obj).f_Bottom;
			}
		else
		{
		Result = ((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_page_margins.Obj).f_Right;
		}
		return Result;
	}
public virtual Double M_Page_margin_top()
	{
		Double Result = 0;
		if(((C_Report.St_page_attr)((C_Report)THIS.hard_link.Obj).F_page_attr.get_obj((int)((C_Report)THIS.hard_link.Obj).F_page).Obj).f_Landscape)
			{
			Result = ((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_page_margins.Obj).f_Left;
			}
		else
		{
		Result = ((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_page_margins.Obj).f_Top;
		}
		return Result;
	}
public virtual Double M_Page_margin_bottom()
	{
		Double Result = 0;
		if(((C_Report.St_page_attr)((C_Report)THIS.hard_link.Obj).F_page_attr.get_obj((int)((C_Report)THIS.hard_link.Obj).F_page).Obj).f_Landscape)
			{
			Result = ((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_page_margins.Obj).f_Right;
			}
		else
		{
		Result = ((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_page_margins.Obj).f_Bottom;
		}
		return Result;
	}
/// <summary>
/// Sets the page size for the current page entry: formats 0 to 2 use fixed sizes, 3 takes width
/// from X_Size's X and height from its Y, and other values keep the size. It then copies the size,
/// a clone of F_page_margins and the orientation into F_page_attr at F_page, creating the first
/// entry when the list is empty. With X_Auto_end, the page ends when F_Position lies beyond the
/// page.
/// </summary>
public virtual void M_Set_page(Byte X_Page_format, Ref_obj X_Size, Boolean X_Is_landscape, Boolean X_Auto_end)
	{
		Ref_obj Attr = C_Report.St_page_attr.New();
		try
		{
		try
		{
		switch(X_Page_format)
			{
		case 0: 
			((C_Report)THIS.hard_link.Obj.write).F_page_width = 597.6*1L;
			((C_Report)THIS.hard_link.Obj.write).F_page_height = 842.4*1L;
			break;
		case 1: 
			((C_Report)THIS.hard_link.Obj.write).F_page_width = 842.4*1L;
			((C_Report)THIS.hard_link.Obj.write).F_page_height = 1188*1L;
			break;
		case 2: 
			((C_Report)THIS.hard_link.Obj.write).F_page_width = 417.59999999999997*1L;
			((C_Report)THIS.hard_link.Obj.write).F_page_height = 597.6*1L;
			break;
		case 3: 
			((C_Report)THIS.hard_link.Obj.write).F_page_width = ((C_Geometry.St_point)X_Size.Obj).f_X;
			((C_Report)THIS.hard_link.Obj.write).F_page_height = ((C_Geometry.St_point)X_Size.Obj).f_Y;
			break;
		default: 
			break;
			}
		((C_Report)THIS.hard_link.Obj.write).F_Landscape = X_Is_landscape;
		// Ensures an entry exists at index 0 before it is written through F_page below.
		if(((C_Report)THIS.hard_link.Obj).F_page_attr.Count == 0)
			{
			AL4_object.Object_assign_hard(ref Attr, C_Report.St_page_attr.New().Obj);
			((C_Report)THIS.hard_link.Obj.write).F_page_attr.Add(((Structure_any)Attr.Obj).Clone());
			}
		((C_Report.St_page_attr)((C_Report)THIS.hard_link.Obj).F_page_attr.get_obj((int)((C_Report)THIS.hard_link.Obj).F_page).Obj.write).f_Page_width = ((C_Report)THIS.hard_link.Obj).F_page_width;
		((C_Report.St_page_attr)((C_Report)THIS.hard_link.Obj).F_page_attr.get_obj((int)((C_Report)THIS.hard_link.Obj).F_page).Obj.write).f_Page_height = ((C_Report)THIS.hard_link.Obj).F_page_height;
		AL4_object.Object_assign_hard(ref ((C_Report.St_page_attr)((C_Report)THIS.hard_link.Obj).F_page_attr.get_obj((int)((C_Report)THIS.hard_link.Obj).F_page).Obj.write).f_Margins, ((Structure_any)((C_Report)THIS.hard_link.Obj).F_page_margins.Obj).Clone().Obj);
		((C_Report.St_page_attr)((C_Report)THIS.hard_link.Obj).F_page_attr.get_obj((int)((C_Report)THIS.hard_link.Obj).F_page).Obj).f_Margins.Ref_dec_hard();
		((C_Report.St_page_attr)((C_Report)THIS.hard_link.Obj).F_page_attr.get_obj((int)((C_Report)THIS.hard_link.Obj).F_page).Obj.write).f_Landscape = ((C_Report)THIS.hard_link.Obj).F_Landscape;
		if(X_Auto_end)
			{
			// The comparison uses the full page size, not the margins, so only a position past the
			// page edge ends it.
			if(((C_Geometry.St_point)((C_Report)THIS.hard_link.Obj).F_Position.Obj).f_X > THIS.Do.M_Page_width() || ((C_Geometry.St_point)((C_Report)THIS.hard_link.Obj).F_Position.Obj).f_Y > THIS.Do.M_Page_height())
				{
				THIS.Do.M_End_page();
				}
			}
		return;
		}
		catch(OutOfMemoryException Any)
		{
		AL4_system.Any_exception( Any );
		if(AL4_system.Recursion_counter > 1)
			{
			throw;
			}
		return;
			}
		}
		finally
		{
		Attr.Discard_struct();
		}
	}
/// <summary>
/// The number of page attribute entries, which is one per page started. M_Draw_page draws this
/// number for cells marked with M_Show_pages_count.
/// </summary>
public virtual Int64 M_Count()
	{
		Int64 Result = 0;
		Result = ((C_Report)THIS.hard_link.Obj).F_page_attr.Count;
		return Result;
	}
/// <summary>
/// F_page is zero-based, so the first page is number 1.
/// </summary>
public virtual Int64 M_Page_number()
	{
		Int64 Result = 0;
		Result = ((C_Report)THIS.hard_link.Obj).F_page + 1L;
		return Result;
	}
/// <summary>
/// Calls M_page_ended, advances F_page and F_last_page, and appends a clone of the last page
/// attribute so the new page keeps its size, margins and orientation. The position then moves to
/// the new page's top-left margin, and M_page_started is called.
/// </summary>
public virtual void M_End_page()
	{
		try
		{
		THIS.Do.M_page_ended();
		((C_Report)THIS.hard_link.Obj.write).F_page = ((C_Report)THIS.hard_link.Obj).F_page + 1L;
		((C_Report)THIS.hard_link.Obj.write).F_last_page = ((C_Report)THIS.hard_link.Obj).F_page;
		((C_Report)THIS.hard_link.Obj.write).F_page_attr.Add(((Structure_any)((Structure_any)((C_Report)THIS.hard_link.Obj).F_page_attr.get_obj(((C_Report)THIS.hard_link.Obj).F_page_attr.Count - 1).Obj).Clone().Obj).Clone());
		// The attribute is appended before this line, so the margins are read from the new page's
		// entry.
		AL4_object.Object_assign_hard(ref ((C_Report)THIS.hard_link.Obj.write).F_Position, C_Geometry.M_Pt(THIS.Do.M_Page_margin_left(), THIS.Do.M_Page_margin_top()).Obj);
		((C_Report)THIS.hard_link.Obj).F_Position.Ref_dec_hard();
		THIS.Do.M_page_started();
		return;
		}
		catch(OutOfMemoryException Any)
		{
		AL4_system.Any_exception( Any );
		if(AL4_system.Recursion_counter > 1)
			{
			throw;
			}
		return;
		}
	}
/// <summary>
/// Reports the orientation stored for the given zero-based page index.
/// </summary>
public virtual Boolean M_Page_landscape(Int64 X_Page)
	{
		Boolean Result = false;
		Result = ((C_Report.St_page_attr)((C_Report)THIS.hard_link.Obj).F_page_attr.get_obj((int)X_Page).Obj).f_Landscape;
		return Result;
	}
/// <summary>
/// Resets page state: attributes, commands and text are cleared, default page margins and size are
/// set, the position goes to the top-left margin, one portrait page entry is added, and the cell
/// margins become 4 on the left and right. Bands, cells, values and registered font faces are kept.
/// </summary>
public virtual void M_Clear()
	{
		Ref_obj Attr = C_Report.St_page_attr.New();
		try
		{
		try
		{
		((C_Report)THIS.hard_link.Obj).F_page_attr.Clear();
		((C_Report)THIS.hard_link.Obj.write).F_page = 0L;
		((C_Report)THIS.hard_link.Obj.write).F_last_page = 0L;
		((C_Report)THIS.hard_link.Obj).F_all_commands.Clear();
		((C_Report)THIS.hard_link.Obj).F_all_text.Clear();
		AL4_object.Object_assign_hard(ref ((C_Report)THIS.hard_link.Obj.write).F_page_margins, C_Report.St_margins.New().Obj);
		((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_page_margins.Obj.write).f_Left = 28.34*1L;
		((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_page_margins.Obj.write).f_Right = 28.34*1L;
		((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_page_margins.Obj.write).f_Bottom = 28.34*1L;
		((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_page_margins.Obj.write).f_Top = 28.34*1L;
		((C_Report)THIS.hard_link.Obj.write).F_page_width = 597.6*1L;
		((C_Report)THIS.hard_link.Obj.write).F_page_height = 842.4*1L;
		((C_Report)THIS.hard_link.Obj.write).F_Landscape = false;
		AL4_object.Object_assign_hard(ref ((C_Report)THIS.hard_link.Obj.write).F_Position, C_Geometry.M_Pt(THIS.Do.M_Page_margin_left(), THIS.Do.M_Page_margin_top()).Obj);
		((C_Report)THIS.hard_link.Obj).F_Position.Ref_dec_hard();
		AL4_object.Object_assign_hard(ref Attr, C_Report.St_page_attr.New().Obj);
		((C_Report.St_page_attr)Attr.Obj.write).f_Page_width = ((C_Report)THIS.hard_link.Obj).F_page_width;
		((C_Report.St_page_attr)Attr.Obj.write).f_Page_height = ((C_Report)THIS.hard_link.Obj).F_page_height;
		((C_Report.St_page_attr)Attr.Obj.write).f_Landscape = ((C_Report)THIS.hard_link.Obj).F_Landscape;
		((C_Report)THIS.hard_link.Obj.write).F_page_attr.Add(((Structure_any)Attr.Obj).Clone());
		// These defaults apply to cells created after this call, since M_Cell copies F_margins.
		AL4_object.Object_assign_hard(ref ((C_Report)THIS.hard_link.Obj.write).F_margins, C_Report.St_margins.New().Obj);
		((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_margins.Obj.write).f_Left = 4L;
		((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_margins.Obj.write).f_Right = 4L;
		((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_margins.Obj.write).f_Top = 0L;
		((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_margins.Obj.write).f_Bottom = 0L;
		return;
		}
		catch(OutOfMemoryException Any)
		{
		AL4_system.Any_exception( Any );
		if(AL4_system.Recursion_counter > 1)
			{
			throw;
			}
		return;
		}
		}
		finally
		{
		Attr.Discard_struct();
		}
	}
/// <summary>
/// Draws the commands recorded for page X_Index onto F_Canvas. It first restores that page's size,
/// orientation and margins. Then it resets, scales and rotates the canvas as the F_Do_not_* flags
/// and F_Scale_draw allow, erases the page, and draws fills, lines and text in recording order. The
/// canvas font, colors, pen, brush and clip are saved and restored around each change.
/// </summary>
public virtual void M_Draw_page(Int64 X_Index)
	{
		Ref_obj PP = C_Geometry.St_point.New();
		Ref_obj R = C_Geometry.St_rect.New();
		Ref_obj Save_font = C_Font.NoneObj_C_Font.hard_link;
		Ref_obj Inflated = C_Geometry.St_rect.New();
		Int64 I = 0;
		Ref_obj Com = C_Report.St_command.New();
		Double Offs = 0;
		Ref_obj R1 = C_Geometry.St_rect.New();
		Ref_obj R2 = C_Geometry.St_rect.New();
		Int64 J = 0;
		String S = "";
		Ref_obj Font = C_Font.NoneObj_C_Font.hard_link;
		try
		{
		((C_Report)THIS.hard_link.Obj.write).F_page = X_Index;
		AL4_object.Object_assign_hard(ref PP, C_Geometry.M_Pt(((C_Report.St_page_attr)((C_Report)THIS.hard_link.Obj).F_page_attr.get_obj((int)((C_Report)THIS.hard_link.Obj).F_page).Obj).f_Page_width, ((C_Report.St_page_attr)((C_Report)THIS.hard_link.Obj).F_page_attr.get_obj((int)((C_Report)THIS.hard_link.Obj).F_page).Obj).f_Page_height).Obj);
		PP.Ref_dec_hard();
		// Reapplies the page's stored size and orientation through format 3. The page margins are
		// then taken from the same entry.
		THIS.Do.M_Set_page(3, PP, ((C_Report.St_page_attr)((C_Report)THIS.hard_link.Obj).F_page_attr.get_obj((int)((C_Report)THIS.hard_link.Obj).F_page).Obj).f_Landscape, false);
		if(((C_Report.St_page_attr)((C_Report)THIS.hard_link.Obj).F_page_attr.get_obj((int)((C_Report)THIS.hard_link.Obj).F_page).Obj).f_Page_width > 0L)
			{
			((C_Report)THIS.hard_link.Obj.write).F_page_width = ((C_Report.St_page_attr)((C_Report)THIS.hard_link.Obj).F_page_attr.get_obj((int)((C_Report)THIS.hard_link.Obj).F_page).Obj).f_Page_width;
			}
		if(((C_Report.St_page_attr)((C_Report)THIS.hard_link.Obj).F_page_attr.get_obj((int)((C_Report)THIS.hard_link.Obj).F_page).Obj).f_Page_height > 0L)
			{
			((C_Report)THIS.hard_link.Obj.write).F_page_height = ((C_Report.St_page_attr)((C_Report)THIS.hard_link.Obj).F_page_attr.get_obj((int)((C_Report)THIS.hard_link.Obj).F_page).Obj).f_Page_height;
			}
		AL4_object.Object_assign_hard(ref ((C_Report)THIS.hard_link.Obj.write).F_page_margins, ((Structure_any)((C_Report.St_page_attr)((C_Report)THIS.hard_link.Obj).F_page_attr.get_obj((int)((C_Report)THIS.hard_link.Obj).F_page).Obj).f_Margins.Obj).Clone().Obj);
		((C_Report)THIS.hard_link.Obj).F_page_margins.Ref_dec_hard();
		if(false == ((C_Report)THIS.hard_link.Obj).F_Do_not_reset)
			{
			((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Reset_transform();
			}
		// Scaling is skipped when F_Scale_draw is near 1.
		if(!C_Mathematics.M_Near(((C_Report)THIS.hard_link.Obj).F_Scale_draw, 1L))
			{
			((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Scale(((C_Report)THIS.hard_link.Obj).F_Scale_draw, ((C_Report)THIS.hard_link.Obj).F_Scale_draw);
			}
		// A landscape page is turned -90 degrees around the page center: the canvas is moved to
		// the center, rotated, and moved back by half of the swapped width and height.
		if(((C_Report)THIS.hard_link.Obj).F_Landscape && false == ((C_Report)THIS.hard_link.Obj).F_Do_not_rotate)
			{
			((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Offset(AL4_system.Safe_div(((C_Report)THIS.hard_link.Obj).F_page_width, 2L), AL4_system.Safe_div(((C_Report)THIS.hard_link.Obj).F_page_height, 2L));
			((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Rotate(-90L);
			((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Offset(AL4_system.Safe_div(-((C_Report)THIS.hard_link.Obj).F_page_height, 2L), AL4_system.Safe_div(-((C_Report)THIS.hard_link.Obj).F_page_width, 2L));
			}
		if(false == ((C_Report)THIS.hard_link.Obj).F_Do_not_erase)
			{
			Int64 Save_back = ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Background;
			try
			{
			((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background = 4294967295L;
			Int64 Save_front = ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Foreground;
			try
			{
			((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground = 4294967295L;
			// The erase rectangle starts at the new rectangle's default location and spans the
			// page width and height for the current orientation.
			AL4_object.Object_assign_hard(ref R, C_Geometry.St_rect.New().Obj);
			((C_Geometry.St_rect)R.Obj.write).f_Width = THIS.Do.M_Page_width();
			((C_Geometry.St_rect)R.Obj.write).f_Height = THIS.Do.M_Page_height();
			((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Rect(R);
			}
			finally
			{
			((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground = Save_front;
			}
			}
			finally
			{
			((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background = Save_back;
			}
			}
		AL4_object.Object_assign_hard(ref Save_font, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Font.Obj);
		// Inflated holds the most recent kind 0 rectangle, which is later used as the clip
		// rectangle for text.
		AL4_object.Object_assign_hard(ref Inflated, C_Geometry.St_rect.New().Obj);
		for(I = 0L; I <= ((C_Report)THIS.hard_link.Obj).F_all_commands.Count - 1L + 1L - 1L; I++)
			{
			AL4_object.Object_assign_hard(ref Com, ((Structure_any)((C_Report)THIS.hard_link.Obj).F_all_commands.get_obj((int)I).Obj).Clone().Obj);
			Com.Ref_dec_hard();
			// Commands are stored for all pages together, so each one is filtered by its page.
			if(((C_Report.St_command)Com.Obj).f_Page == X_Index)
				{
				switch(((C_Report.St_command)Com.Obj).f_Kind)
					{
				case 0: 
					AL4_object.Object_assign_hard(ref Inflated, C_Geometry.St_rect.New().Obj);
					AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)Inflated.Obj.write).f_Loc, ((Structure_any)((C_Report.St_command)Com.Obj).f_Point1.Obj).Clone().Obj);
					((C_Geometry.St_rect)Inflated.Obj).f_Loc.Ref_dec_hard();
					((C_Geometry.St_rect)Inflated.Obj.write).f_Width = ((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point2.Obj).f_X - ((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point1.Obj).f_X;
					((C_Geometry.St_rect)Inflated.Obj.write).f_Height = ((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point2.Obj).f_Y - ((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point1.Obj).f_Y;
					Byte Prev_pen = ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Pen_style;
					try
					{
					((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Pen_style = 1;
					Int64 Prev_background = ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Background;
					try
					{
					((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background = ((C_Report.St_command)Com.Obj).f_Color;
					// No fill is drawn for transparent cells or for the color values 4294967295
					// and 0. Inflated is still updated, so text keeps its clip rectangle.
					if(!((C_Report.St_command)Com.Obj).f_Transparent && 4294967295L != ((C_Report.St_command)Com.Obj).f_Color && ((C_Report.St_command)Com.Obj).f_Color != 0L)
						{
						((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Rect(Inflated);
						}
					}
					finally
					{
					((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background = Prev_background;
					}
					}
					finally
					{
					((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Pen_style = Prev_pen;
					}
					break;
				case 1: 
					// Offs is half the line width, so a line width of 1 gives a rectangle 1 wide
					// centered on the line.
					Offs = AL4_system.Safe_div(((C_Report.St_command)Com.Obj).f_Line_width, 2L);
					Int64 Prev_front = ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Foreground;
					try
					{
					((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground = ((C_Report.St_command)Com.Obj).f_Color;
					Int64 Prev_back = ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Background;
					try
					{
					((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background = ((C_Report.St_command)Com.Obj).f_Color;
					// Vertical and horizontal lines are drawn as filled rectangles the full line
					// width thick. Only other lines use M_Line.
					if(C_Mathematics.M_Almost_eq(((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point1.Obj).f_X, ((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point2.Obj).f_X))
						{
						Byte Prev_br = ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Brush;
						try
						{
						((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Brush = 0;
						Byte Prev_pen_v = ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Pen_style;
						try
						{
						((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Pen_style = 1;
						AL4_object.Object_assign_hard(ref R1, C_Geometry.St_rect.New().Obj);
						AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)R1.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point1.Obj).f_X - Offs, C_Sorting.M_Minimum_of_two_values(((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point1.Obj).f_Y, ((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point2.Obj).f_Y)).Obj);
						((C_Geometry.St_rect)R1.Obj).f_Loc.Ref_dec_hard();
						((C_Geometry.St_rect)R1.Obj.write).f_Width = Offs * 2L;
						((C_Geometry.St_rect)R1.Obj.write).f_Height = C_Mathematics.M_abs(((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point2.Obj).f_Y - ((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point1.Obj).f_Y);
						((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Rect(R1);
						}
						finally
						{
						((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Pen_style = Prev_pen_v;
						}
						}
						finally
						{
						((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Brush = Prev_br;
						}
						}
					else
					if(C_Mathematics.M_Almost_eq(((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point1.Obj).f_Y, ((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point2.Obj).f_Y))
						{
						Byte Prev_br = ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Brush;
						try
						{
						((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Brush = 0;
						Byte Prev_pen_h = ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Pen_style;
						try
						{
						((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Pen_style = 1;
						AL4_object.Object_assign_hard(ref R2, C_Geometry.St_rect.New().Obj);
						AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)R2.Obj.write).f_Loc, C_Geometry.M_Pt(C_Sorting.M_Minimum_of_two_values(((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point1.Obj).f_X, ((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point2.Obj).f_X), ((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point1.Obj).f_Y - Offs).Obj);
						((C_Geometry.St_rect)R2.Obj).f_Loc.Ref_dec_hard();
						((C_Geometry.St_rect)R2.Obj.write).f_Width = C_Mathematics.M_abs(((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point2.Obj).f_X - ((C_Geometry.St_point)((C_Report.St_command)Com.Obj).f_Point1.Obj).f_X);
						((C_Geometry.St_rect)R2.Obj.write).f_Height = Offs * 2L;
						((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Rect(R2);
						}
						finally
						{
						((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Pen_style = Prev_pen_h;
						}
						}
						finally
						{
						((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Brush = Prev_br;
						}
						}
					else
					{
					Double Prev_width = ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Pen_width;
					try
					{
					((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Pen_width = Offs;
					((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Line(((C_Report.St_command)Com.Obj).f_Point1, ((C_Report.St_command)Com.Obj).f_Point2);
					}
					finally
					{
					((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Pen_width = Prev_width;
					}
					}
					}
					finally
					{
					((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Background = Prev_back;
					}
					}
					finally
					{
					((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground = Prev_front;
					}
					break;
				default: 
					// Kinds 2 and 3 are text. The index is kept in J, because F_all_text is read
					// at the same index as F_all_commands.
					if(AL4_system.ArrayContains(new Byte[]{2, 3}, ((C_Report.St_command)Com.Obj).f_Kind))
						{
						J = I;
						S = "";
						// Rebuilds the style letters from the bits set by M_Font, so 5 gives "BU".
						if((1L & ((C_Report.St_command)Com.Obj).f_Font_style) != 0L)
							{
							S += "B";
							}
						if((2L & ((C_Report.St_command)Com.Obj).f_Font_style) != 0L)
							{
							S += "I";
							}
						if((4L & ((C_Report.St_command)Com.Obj).f_Font_style) != 0L)
							{
							S += "U";
							}
						if((8L & ((C_Report.St_command)Com.Obj).f_Font_style) != 0L)
							{
							S += "S";
							}
						Int64 Save_front = ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Foreground;
						try
						{
						((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground = ((C_Report.St_command)Com.Obj).f_Color;
						AL4_object.Object_assign_hard(ref Font, C_Font.M_New_font(((C_Report)THIS.hard_link.Obj).F_all_font_faces.get_str((int)((C_Report.St_command)Com.Obj).f_Font_face_index), 10L).Obj);
						Font.Ref_dec_hard();
						AL4_object.Object_assign_weak(ref ((C_Font)Font.Obj.write).F_Canvas_, ((C_Report)THIS.hard_link.Obj).F_Canvas.Obj);
						// A size of 1 or less falls back to 10, as in the layout methods.
						if(((C_Report.St_command)Com.Obj).f_Font_size > 1L)
							{
							((C_Font)Font.Obj.write).F_Size = ((C_Report.St_command)Com.Obj).f_Font_size;
							}
						else
						{
						((C_Font)Font.Obj.write).F_Size = 10L;
						}
						if(!"".Equals(S))
							{
							((C_Font)Font.Obj).Do.M_Set_styles(S);
							}
						((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Set_font(Font);
						Ref_obj Save_clip = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
						AL4_object.Object_assign_hard(ref Save_clip, ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Clip.Obj);
						try
						{
						// Text is clipped to the last fill rectangle, which M_Print_band emits
						// just before the same cell's text. This is skipped when the rectangle is
						// empty or the platform info matches "%pascal%".
						if(((C_Geometry.St_rect)Inflated.Obj).f_Width > 0L && ((C_Geometry.St_rect)Inflated.Obj).f_Height > 0L && !AL4_system.like_str(C_System_functions.M_Platform_info(), "%pascal%"))
							{
							AL4_object.Object_assign_hard(ref ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Clip, ((Structure_any)Inflated.Obj).Clone().Obj);
							((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).F_Clip.Ref_dec_hard();
							}
						// Cells marked by M_Show_pages_count show the current M_Count value in
						// place of their own text.
						if(((C_Report.St_command)Com.Obj).f_Show_pages_count)
							{
							((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Text(((C_Report.St_command)Com.Obj).f_Point1, AL4_system.Str((Double)THIS.Do.M_Count()));
							}
						else
						{
						((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Text(((C_Report.St_command)Com.Obj).f_Point1, ((C_Report)THIS.hard_link.Obj).F_all_text.get_str((int)J));
						}
						}
						finally
						{
						AL4_object.Object_assign_hard(ref ((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Clip, Save_clip.Obj);
						}
						}
						finally
						{
						((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj.write).F_Foreground = Save_front;
						}
						}
					break;
					}
				}
			}
		((C_Canvas)((C_Report)THIS.hard_link.Obj).F_Canvas.Obj).Do.M_Set_font(Save_font);
		return;
		}
		finally
		{
		PP.Discard_struct();
		R.Discard_struct();
		Save_font.Ref_dec_hard();
		Inflated.Discard_struct();
		Com.Discard_struct();
		R1.Discard_struct();
		R2.Discard_struct();
		Font.Ref_dec_hard();
		}
	}
/// <summary>
/// Has no body here. Being virtual, it can be overridden.
/// </summary>
public virtual void M_generate_custom()
	{
	}
/// <summary>
/// True once any command has been recorded. M_Clear resets it to false.
/// </summary>
public virtual Boolean M_Generated()
	{
		Boolean Result = false;
		Result = ((C_Report)THIS.hard_link.Obj).F_all_commands.Count > 0;
		return Result;
	}
/// <summary>
/// Called by M_End_page after the new page is set up. Its body is empty here, and being virtual it
/// can be overridden.
/// </summary>
public virtual void M_page_started()
	{
	}
/// <summary>
/// Called by M_End_page before the page index advances, with an empty body here.
/// </summary>
public virtual void M_page_ended()
	{
	}
/// <summary>
/// Releases all lists and structures held by the report and sets the canvas and bitmap to their
/// placeholder objects before base destruction runs. Placing this in finally makes base.DESTRUCT
/// run even if a release throws.
/// </summary>
public override void DESTRUCT()
	{
		try
		{
		}
		finally
		{
		THIS.F_all_font_faces.Clear();
		THIS.F_Band_names.Clear();
		THIS.F_Cells.Clear();
		THIS.F_Values.Clear();
		THIS.F_margins.Discard_struct();
		AL4_object.Object_assign_hard(ref THIS.F_Canvas, C_Canvas.NoneObj_C_Canvas);
		AL4_object.Object_assign_hard(ref THIS.F_Fake, C_Bitmap.NoneObj_C_Bitmap);
		THIS.F_out_r.Discard_struct();
		THIS.F_height_to_restore_band.Clear();
		THIS.F_band_to_restore_height.Clear();
		THIS.F_page_margins.Discard_struct();
		THIS.F_page_attr.Clear();
		THIS.F_Position.Discard_struct();
		THIS.F_all_commands.Clear();
		THIS.F_all_text.Clear();
		base.DESTRUCT();
		}
	}
}
}
