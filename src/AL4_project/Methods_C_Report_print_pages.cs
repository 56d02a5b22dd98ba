/*
 * Lays out the card collage of a print dialog across a grid of pages (the dialog's column count
 * times its row count), with each page carrying one tile of the whole picture. M_generate_custom
 * reads paper size, orientation, margins and overlap from the dialog into fields and opens one
 * page per grid cell. M_Draw_page turns a page index into a column and row, works out the scales
 * and the offset that bring that tile onto the page, and hands off to M_draw_collage_part, which
 * draws the cards that meet the page and, optionally, cut lines. M_get_page_dest gives one tile's
 * printable rectangle and is called for the current tile and for every tile above or to the left
 * of it. F_k_col, F_k_row, F_col, F_row and F_overlap_in_points are state shared by these methods,
 * and M_generate_custom and M_Draw_page share a global recursion counter that is raised on entry
 * and lowered in finally.
 */
using System;

using AL4;

namespace AL4_project
{

public class Methods_C_Report_print_pages : Methods_C_Report
{

/// <summary>
/// Falls back to the shared NoneObj_C_Report_print_pages when This_obj is null, so THIS never
/// yields null. A This_obj of another type makes the cast throw InvalidCastException.
/// </summary>
new public C_Report_print_pages THIS { get { return This_obj == null ? C_Report_print_pages.NoneObj_C_Report_print_pages : (C_Report_print_pages)This_obj; } }

/// <summary>
/// Binds these methods to an existing report object. Every method below reaches its fields through
/// THIS.hard_link.
/// </summary>
public Methods_C_Report_print_pages(C_Report_print_pages obj_this) { This_obj = obj_this; }

public Methods_C_Report_print_pages() : base() { }

/// <summary>
/// Sets F_pg_sz from the paper and layout combos, copies the four margins and the overlap from the
/// dialog, then opens columns × rows pages. F_page_margins, which is created here, is read later by
/// M_Draw_page and M_get_page_dest, and F_pg_sz is read by M_draw_collage_part, so those methods
/// depend on this one having filled them.
/// </summary>
public override void M_generate_custom()
{
    // The check comes before the increment and outside the try. A throw here therefore leaves the
    // counter unchanged, and the finally below lowers it only for calls that got past this point.
    if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
    AL4.AL4_system.Recursion_counter++;
    
    AL4.DynAStr str_temp = new AL4.DynAStr();
    
    bool rotated = false;
    long pages_count = 0;
    long page = 0;
    
    try {
        // Removes every element (the count passed is int.MaxValue), so the split below fills
        // str_temp starting at index 0.
        str_temp.Delete_range(0, 2147483647);
        
        // Splits the paper combo's text on single spaces. The two sizes are then taken from the
        // tokens by their position counted from the end.
        C_String_functions.M_Split(str_temp, ((C_Combo)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Paper.Obj).Do.M_Text(), (string)" ");
        
        // Takes the third-to-last token as X and the last as Y, skipping the token between them.
        // Tokens ending in "210", "x", "297" give the point (210, 297). As everywhere in this
        // file, a hard assignment of a freshly built value is followed by Ref_dec_hard on the same
        // target.
        AL4.AL4_object.Object_assign_hard(ref  ((C_Report_print_pages)THIS.hard_link.Obj.write).F_pg_sz, AL4_project.C_Geometry.M_Pt(AL4_project.C_Mathematics.M_Real(str_temp.get_str(str_temp.Count - 1 - 2)), AL4_project.C_Mathematics.M_Real(str_temp.get_str(str_temp.Count - 1))).Obj);
        ((C_Report_print_pages)THIS.hard_link.Obj).F_pg_sz.Ref_dec_hard();
        
        // Any layout index above 0 counts as rotated. The same flag is also handed to M_Set_page
        // for every page.
        rotated = ((C_Combo)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Layout.Obj).Do.M_Current() > 0;
        // Both sides are scaled by 10 and then by 2.834646; rotation only swaps them. With (210,
        // 297), rotated gives (8418.90, 5952.76), and unrotated gives (5952.76, 8418.90).
        if (rotated)
            {
            AL4.AL4_object.Object_assign_hard(ref  ((C_Report_print_pages)THIS.hard_link.Obj.write).F_pg_sz, AL4_project.C_Geometry.M_Pt(((C_Geometry.St_point)((C_Report_print_pages)THIS.hard_link.Obj).F_pg_sz.Obj).f_Y * 10 * 2.834646, ((C_Geometry.St_point)((C_Report_print_pages)THIS.hard_link.Obj).F_pg_sz.Obj).f_X * 10 * 2.834646).Obj);
            ((C_Report_print_pages)THIS.hard_link.Obj).F_pg_sz.Ref_dec_hard();
            }
        else
            {
            // Keeps the X, Y order. M_Draw_page later repeats the ×10 and ×2.834646 steps on its
            // own copy of the size rather than reading F_pg_sz.
            AL4.AL4_object.Object_assign_hard(ref  ((C_Report_print_pages)THIS.hard_link.Obj.write).F_pg_sz, AL4_project.C_Geometry.M_Pt(((C_Geometry.St_point)((C_Report_print_pages)THIS.hard_link.Obj).F_pg_sz.Obj).f_X * 10 * 2.834646, ((C_Geometry.St_point)((C_Report_print_pages)THIS.hard_link.Obj).F_pg_sz.Obj).f_Y * 10 * 2.834646).Obj);
            ((C_Report_print_pages)THIS.hard_link.Obj).F_pg_sz.Ref_dec_hard();
            }
        
        // Puts a new St_margins in place before its four sides are set, each parsed from its own
        // dialog edit. The values are stored as typed; the drawing code multiplies them by
        // 2.834646 or by a computed scale when it uses them.
        AL4.AL4_object.Object_assign_hard(ref  ((C_Report)THIS.hard_link.Obj.write).F_page_margins, AL4_project.C_Report.St_margins.New().Obj);
        ((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_page_margins.Obj.write).f_Left = AL4_project.C_Mathematics.M_Real(((C_Edit)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Margin_left.Obj).Do.M_Text());
        ((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_page_margins.Obj.write).f_Right = AL4_project.C_Mathematics.M_Real(((C_Edit)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Margin_right.Obj).Do.M_Text());
        ((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_page_margins.Obj.write).f_Top = AL4_project.C_Mathematics.M_Real(((C_Edit)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Margin_top.Obj).Do.M_Text());
        ((C_Report.St_margins)((C_Report)THIS.hard_link.Obj).F_page_margins.Obj.write).f_Bottom = AL4_project.C_Mathematics.M_Real(((C_Edit)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Margin_bottom.Obj).Do.M_Text());
        
        ((C_Report_print_pages)THIS.hard_link.Obj.write).F_Overlap = AL4_project.C_Mathematics.M_Real(((C_Edit)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Overlaps.Obj).Do.M_Text());
        
        // The page count is columns times rows, so 3 columns and 2 rows give 6. A product of zero
        // or less means the loop below opens no page.
        pages_count = (AL4.AL4_system.Int(((C_Edit)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Columns_count.Obj).Do.M_Text()) * AL4.AL4_system.Int(((C_Edit)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Rows.Obj).Do.M_Text()));
        
        // Every page gets M_Set_page with the same size and orientation. M_End_page runs only
        // between pages, never after the last, so 6 pages get 6 M_Set_page calls and 5 M_End_page
        // calls.
        for (page = 1; page <= pages_count; page++)
            {
            
            
            THIS.Do.M_Set_page(3, ((C_Report_print_pages)THIS.hard_link.Obj).F_pg_sz, rotated, false);
            
            if (page < pages_count) THIS.Do.M_End_page();
            
            }
    }
    catch(TooDeepRecursionException e_too_deep)
    {
        // Reports the recursion exception, then rethrows it only while an outer guarded call is
        // still active (counter above 1). The outermost call therefore swallows it after
        // reporting.
        AL4.AL4_system.Any_exception(e_too_deep);
        if (AL4.AL4_system.Recursion_counter > 1) throw;
    }
    finally {
    // Undoes the entry increment whether the body finished, threw, or rethrew from the catch.
    AL4.AL4_system.Recursion_counter--;
    
    str_temp.Clear();
    }
}

/// <summary>
/// Renders the page with index X_Index. It computes the size of the whole grid and the scales from
/// grid units to the printable area, finds the bounding box of all cards, and aligns the collage in
/// that area. It then shifts the collage by the tiles above and to the left of this one and calls
/// M_draw_collage_part against this tile's printable rectangle.
/// </summary>
public override void M_Draw_page(long X_Index)
{
    if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
    AL4.AL4_system.Recursion_counter++;
    
    AL4.DynAStr str_temp = new AL4.DynAStr();
    AL4.Ref_obj sizece_pg = C_Geometry.St_point.New();
    AL4.Ref_obj sizece_pgp = C_Geometry.St_point.New();
    AL4.Ref_obj sizece_pg2 = C_Geometry.St_point.New();
    double scale_pg = 0;
    AL4.Ref_obj sizece_pg3 = C_Geometry.St_point.New();
    double scale_pg3 = 0;
    AL4.Ref_obj res_r1 = C_Geometry.St_rect.New();
    AL4.Ref_obj cards_rect = C_Geometry.St_rect.New();
    long card_index = 0;
    double fit = 0;
    AL4.Ref_obj res_r = C_Geometry.St_rect.New();
    double scale_draw = 0;
    double scale_fit = 0;
    AL4.Ref_obj poff = C_Geometry.St_point.New();
    AL4.Ref_obj res_r12 = C_Geometry.St_rect.New();
    AL4.Ref_obj offset_resource = C_Geometry.St_point.New();
    AL4.Ref_obj res_r_offset = C_Geometry.St_rect.New();
    AL4.Ref_obj offset_plan = C_Geometry.St_point.New();
    AL4.Ref_obj ri_target = C_Geometry.St_rect.New();
    AL4.Ref_obj page_dest = C_Geometry.St_rect.New();
    AL4.Ref_obj paper_kor = C_Geometry.St_point.New();
    AL4.Ref_obj rectpage2 = C_Geometry.St_point.New();
    long row_index = 0;
    AL4.Ref_obj res_r2 = C_Geometry.St_rect.New();
    AL4.Ref_obj row_kol = C_Geometry.St_point.New();
    AL4.Ref_obj row_ind = C_Geometry.St_point.New();
    long col_index = 0;
    AL4.Ref_obj col_kol = C_Geometry.St_point.New();
    AL4.Ref_obj col_ind = C_Geometry.St_point.New();
    AL4.Ref_obj canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
    AL4.Ref_obj ri_dest3 = C_Geometry.St_rect.New();
    
    try {
        // The base M_Draw_page runs first, before this class sets its grid fields for the page.
        base.M_Draw_page(X_Index);
        // Points the report at its own canvas. Next, F_k_col and F_k_row are re-read from the
        // dialog and X_Index is split into F_row (the quotient) and F_col (the remainder): with 3
        // columns, index 4 gives row 1, column 1. These four fields are then read by
        // M_get_page_dest and M_draw_collage_part during this call.
        THIS.Do.M_Destination(((C_Report_print_pages)THIS.hard_link.Obj).F_Canvas);
        ((C_Report_print_pages)THIS.hard_link.Obj.write).F_k_col = AL4.AL4_system.Int(((C_Edit)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Columns_count.Obj).Do.M_Text());
        ((C_Report_print_pages)THIS.hard_link.Obj.write).F_k_row = AL4.AL4_system.Int(((C_Edit)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Rows.Obj).Do.M_Text());
        ((C_Report_print_pages)THIS.hard_link.Obj.write).F_row = AL4.AL4_system.Safe_div_int(X_Index, ((C_Report_print_pages)THIS.hard_link.Obj).F_k_col);
        ((C_Report_print_pages)THIS.hard_link.Obj.write).F_col = AL4.AL4_system.Safe_rest(X_Index, ((C_Report_print_pages)THIS.hard_link.Obj).F_k_col);
        
        // Empties the token list before the paper text is split again, as M_generate_custom does.
        str_temp.Delete_range(0, 2147483647);
        
        C_String_functions.M_Split(str_temp, ((C_Combo)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Paper.Obj).Do.M_Text(), (string)" ");
        
        // Uses the same token positions as M_generate_custom but scales by 10 only, so (210, 297)
        // becomes (2100, 2970). The ×2.834646 step is applied later, to the size of the whole
        // grid.
        AL4.AL4_object.Object_assign_hard(ref sizece_pg, AL4_project.C_Geometry.M_Pt(AL4_project.C_Mathematics.M_Real(str_temp.get_str(str_temp.Count - 1 - 2)) * 10, AL4_project.C_Mathematics.M_Real(str_temp.get_str(str_temp.Count - 1)) * 10).Obj);
        sizece_pg.Ref_dec_hard();
        
        // Here the sides are swapped only when the layout index is exactly 1.
        if (((C_Combo)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Layout.Obj).Do.M_Current() == 1)
            {
            AL4.AL4_object.Object_assign_hard(ref sizece_pg, AL4_project.C_Geometry.M_Pt(((C_Geometry.St_point)sizece_pg.Obj).f_Y, ((C_Geometry.St_point)sizece_pg.Obj).f_X).Obj);
            sizece_pg.Ref_dec_hard();
            }
        
        // The size of the whole grid is one sheet times the column and row counts. With 2 columns
        // and 3 rows, (2100, 2970) gives (4200, 8910).
        AL4.AL4_object.Object_assign_hard(ref sizece_pgp, AL4_project.C_Geometry.M_Pt((((C_Geometry.St_point)sizece_pg.Obj).f_X * ((C_Report_print_pages)THIS.hard_link.Obj).F_k_col), (((C_Geometry.St_point)sizece_pg.Obj).f_Y * ((C_Report_print_pages)THIS.hard_link.Obj).F_k_row)).Obj);
        sizece_pgp.Ref_dec_hard();
        
        AL4.AL4_object.Object_assign_hard(ref sizece_pg2, AL4_project.C_Geometry.St_point.New().Obj);
        // Scales the grid size by 2.834646, so (4200, 8910) becomes about (11905.51, 25256.70).
        AL4.AL4_object.Object_assign_hard(ref sizece_pg2, AL4_project.C_Geometry.M_Pt(((C_Geometry.St_point)sizece_pgp.Obj).f_X * 2.834646, ((C_Geometry.St_point)sizece_pgp.Obj).f_Y * 2.834646).Obj);
        sizece_pg2.Ref_dec_hard();
        
        // Trims one side of sizece_pg2 so that its width-to-height ratio matches sizece_pgp. When
        // sizece_pg2 is relatively wider, its width is recomputed from its height; otherwise its
        // height is recomputed from its width.
        if ((AL4.AL4_system.Safe_div(((C_Geometry.St_point)sizece_pg2.Obj).f_X, ((C_Geometry.St_point)sizece_pg2.Obj).f_Y) > AL4.AL4_system.Safe_div(((C_Geometry.St_point)sizece_pgp.Obj).f_X, ((C_Geometry.St_point)sizece_pgp.Obj).f_Y)))
            {
            ((C_Geometry.St_point)sizece_pg2.Obj.write).f_X = AL4.AL4_system.Safe_div(((C_Geometry.St_point)sizece_pg2.Obj).f_Y * ((C_Geometry.St_point)sizece_pgp.Obj).f_X, ((C_Geometry.St_point)sizece_pgp.Obj).f_Y);
            }
        else
            {
            ((C_Geometry.St_point)sizece_pg2.Obj.write).f_Y = AL4.AL4_system.Safe_div(((C_Geometry.St_point)sizece_pg2.Obj).f_X * ((C_Geometry.St_point)sizece_pgp.Obj).f_Y, ((C_Geometry.St_point)sizece_pgp.Obj).f_X);
            }
        
        scale_pg = 0;
        // scale_pg is the smaller of the two per-axis ratios between sizece_pg2 and sizece_pgp, so
        // the grid fits in both directions. In the example above, both ratios are 2.834646.
        scale_pg = AL4_project.C_Sorting.M_Minimum_of_two_values(AL4.AL4_system.Safe_div(((C_Geometry.St_point)sizece_pg2.Obj).f_X, ((C_Geometry.St_point)sizece_pgp.Obj).f_X), AL4.AL4_system.Safe_div(((C_Geometry.St_point)sizece_pg2.Obj).f_Y, ((C_Geometry.St_point)sizece_pgp.Obj).f_Y));
        
        
        // Offsets sizece_pg2 by minus the left+right margins once per column and minus the
        // top+bottom margins once per row, each times scale_pg, giving the area left after
        // margins. With 10 on every side and 2 columns, X changes by -(10+10)·2·2.834646 ≈
        // -113.39.
        AL4.AL4_object.Object_assign_hard(ref sizece_pg3, AL4_project.C_Geometry.M_Offset(sizece_pg2, (-(((C_Report.St_margins)((C_Report_print_pages)THIS.hard_link.Obj).F_page_margins.Obj).f_Left + ((C_Report.St_margins)((C_Report_print_pages)THIS.hard_link.Obj).F_page_margins.Obj).f_Right) * ((C_Report_print_pages)THIS.hard_link.Obj).F_k_col * scale_pg), (-(((C_Report.St_margins)((C_Report_print_pages)THIS.hard_link.Obj).F_page_margins.Obj).f_Top + ((C_Report.St_margins)((C_Report_print_pages)THIS.hard_link.Obj).F_page_margins.Obj).f_Bottom) * ((C_Report_print_pages)THIS.hard_link.Obj).F_k_row * scale_pg)).Obj);
        sizece_pg3.Ref_dec_hard();
        
        scale_pg3 = 0;
        // scale_pg3 maps grid units onto that reduced area, again taking the smaller per-axis
        // ratio. The next line uses it to turn the typed overlap into F_overlap_in_points, which
        // M_get_page_dest and M_draw_collage_part use in page coordinates.
        scale_pg3 = AL4_project.C_Sorting.M_Minimum_of_two_values(AL4.AL4_system.Safe_div(((C_Geometry.St_point)sizece_pg3.Obj).f_X, ((C_Geometry.St_point)sizece_pgp.Obj).f_X), AL4.AL4_system.Safe_div(((C_Geometry.St_point)sizece_pg3.Obj).f_Y, ((C_Geometry.St_point)sizece_pgp.Obj).f_Y));
        
        ((C_Report_print_pages)THIS.hard_link.Obj.write).F_overlap_in_points = (AL4_project.C_Mathematics.M_Real(((C_Edit)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Overlaps.Obj).Do.M_Text()) * scale_pg3);
        
        // Each inner seam takes the overlap from both neighbouring tiles, so (k_col-1)·overlap·2
        // is removed: 3 columns with an overlap of 5 remove 20. A single column loses nothing, and
        // the same rule applies to rows.
        if ((((C_Report_print_pages)THIS.hard_link.Obj).F_k_col != 1))
            {
            ((C_Geometry.St_point)sizece_pg3.Obj.write).f_X = ((C_Geometry.St_point)sizece_pg3.Obj).f_X - ((((C_Report_print_pages)THIS.hard_link.Obj).F_k_col - 1) * ((C_Report_print_pages)THIS.hard_link.Obj).F_overlap_in_points * 2);
            }
        if ((((C_Report_print_pages)THIS.hard_link.Obj).F_k_row != 1))
            {
            ((C_Geometry.St_point)sizece_pg3.Obj.write).f_Y = ((C_Geometry.St_point)sizece_pg3.Obj).f_Y - ((((C_Report_print_pages)THIS.hard_link.Obj).F_k_row - 1) * ((C_Report_print_pages)THIS.hard_link.Obj).F_overlap_in_points * 2);
            }
        
        // Clamps each side to at least 1, keeping the area positive before it feeds scale_fit and
        // the alignment offsets below.
        if ((((C_Geometry.St_point)sizece_pg3.Obj).f_X <= 1))
            {
            ((C_Geometry.St_point)sizece_pg3.Obj.write).f_X = 1;
            }
        if ((((C_Geometry.St_point)sizece_pg3.Obj).f_Y <= 1))
            {
            ((C_Geometry.St_point)sizece_pg3.Obj.write).f_Y = 1;
            }
        
        // res_r1 is the grid size at scale_pg. Its location is left as St_rect.New makes it.
        AL4.AL4_object.Object_assign_hard(ref res_r1, AL4_project.C_Geometry.St_rect.New().Obj);
        ((C_Geometry.St_rect)res_r1.Obj.write).f_Width = ((C_Geometry.St_point)sizece_pgp.Obj).f_X * scale_pg;
        ((C_Geometry.St_rect)res_r1.Obj.write).f_Height = ((C_Geometry.St_point)sizece_pgp.Obj).f_Y * scale_pg;
        
        // Starts the bounding box from a Clone of card 0's position. The loop below widens it with
        // cards 1 to Count-1.
        AL4.AL4_object.Object_assign_hard(ref cards_rect, ((AL4.Structure_any)((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Edit_.Obj).F_Cards.get_obj(0).Obj).f_Position.Obj).Clone().Obj);
        cards_rect.Ref_dec_hard();
        
        
        // For each further card, the box's left and top become the smaller of the two values. Its
        // width or height grows when the card's right or bottom edge lies further out, so the box
        // ends at the furthest right and bottom edges seen.
        for (card_index = 1; card_index <= (((C_Edit_collage_print)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Edit_.Obj).F_Cards.Count - 1); card_index++)
            {
            ((C_Geometry.St_point)((C_Geometry.St_rect)cards_rect.Obj).f_Loc.Obj.write).f_X = AL4_project.C_Sorting.M_Minimum_of_two_values(((C_Geometry.St_point)((C_Geometry.St_rect)cards_rect.Obj).f_Loc.Obj).f_X, AL4_project.C_Geometry.M_Left(((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Edit_.Obj).F_Cards.get_obj((int)card_index).Obj).f_Position));
            ((C_Geometry.St_point)((C_Geometry.St_rect)cards_rect.Obj).f_Loc.Obj.write).f_Y = AL4_project.C_Sorting.M_Minimum_of_two_values(((C_Geometry.St_point)((C_Geometry.St_rect)cards_rect.Obj).f_Loc.Obj).f_Y, AL4_project.C_Geometry.M_Top(((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Edit_.Obj).F_Cards.get_obj((int)card_index).Obj).f_Position));
            if (AL4_project.C_Geometry.M_Right(cards_rect) < AL4_project.C_Geometry.M_Right(((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Edit_.Obj).F_Cards.get_obj((int)card_index).Obj).f_Position))
                {
                ((C_Geometry.St_rect)cards_rect.Obj.write).f_Width = AL4_project.C_Geometry.M_Right(((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Edit_.Obj).F_Cards.get_obj((int)card_index).Obj).f_Position) - AL4_project.C_Geometry.M_Left(cards_rect);
                }
            if (AL4_project.C_Geometry.M_Bottom(cards_rect) < AL4_project.C_Geometry.M_Bottom(((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Edit_.Obj).F_Cards.get_obj((int)card_index).Obj).f_Position))
                {
                ((C_Geometry.St_rect)cards_rect.Obj.write).f_Height = AL4_project.C_Geometry.M_Bottom(((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Edit_.Obj).F_Cards.get_obj((int)card_index).Obj).f_Position) - AL4_project.C_Geometry.M_Top(cards_rect);
                }
            
            }
        
        // Fit is typed as a percentage: "90" gives 0.9, which shrinks both drawing scales below by
        // that factor.
        fit = AL4.AL4_system.Safe_div(AL4_project.C_Mathematics.M_Real(((C_Edit)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Fit.Obj).Do.M_Text()), 100);
        
        // res_r is the grid area minus the margins converted once by 2.834646 (not per sheet),
        // minus twice the overlap for every inner seam in each direction.
        AL4.AL4_object.Object_assign_hard(ref res_r, ((AL4.Structure_any)res_r1.Obj).Clone().Obj);
        res_r.Ref_dec_hard();
        
        ((C_Geometry.St_rect)res_r.Obj.write).f_Width = ((C_Geometry.St_rect)res_r.Obj).f_Width - ((((C_Report.St_margins)((C_Report_print_pages)THIS.hard_link.Obj).F_page_margins.Obj).f_Left + ((C_Report.St_margins)((C_Report_print_pages)THIS.hard_link.Obj).F_page_margins.Obj).f_Right) * 2.834646);
        ((C_Geometry.St_rect)res_r.Obj.write).f_Height = ((C_Geometry.St_rect)res_r.Obj).f_Height - ((((C_Report.St_margins)((C_Report_print_pages)THIS.hard_link.Obj).F_page_margins.Obj).f_Top + ((C_Report.St_margins)((C_Report_print_pages)THIS.hard_link.Obj).F_page_margins.Obj).f_Bottom) * 2.834646);
        
        if (((C_Report_print_pages)THIS.hard_link.Obj).F_k_col > 1)
            {
            ((C_Geometry.St_rect)res_r.Obj.write).f_Width = ((C_Geometry.St_rect)res_r.Obj).f_Width - (((C_Report_print_pages)THIS.hard_link.Obj).F_overlap_in_points * 2 * (((C_Report_print_pages)THIS.hard_link.Obj).F_k_col - 1));
            }
        if (((C_Report_print_pages)THIS.hard_link.Obj).F_k_row > 1)
            {
            ((C_Geometry.St_rect)res_r.Obj.write).f_Height = ((C_Geometry.St_rect)res_r.Obj).f_Height - (((C_Report_print_pages)THIS.hard_link.Obj).F_overlap_in_points * 2 * (((C_Report_print_pages)THIS.hard_link.Obj).F_k_row - 1));
            }
        
        // scale_draw is the factor, times fit, at which the card box fits res_r. A 1000×500 box in
        // 9000×9000 with fit 0.9 gives min(9, 18)·0.9 = 8.1. scale_fit is the same measure against
        // sizece_pg3. scale_draw becomes the card scale in M_draw_collage_part, while scale_fit
        // sizes the box for alignment.
        scale_draw = AL4_project.C_Sorting.M_Minimum_of_two_values(AL4.AL4_system.Safe_div(((C_Geometry.St_rect)res_r.Obj).f_Width, ((C_Geometry.St_rect)cards_rect.Obj).f_Width), AL4.AL4_system.Safe_div(((C_Geometry.St_rect)res_r.Obj).f_Height, ((C_Geometry.St_rect)cards_rect.Obj).f_Height)) * fit;
        scale_fit = AL4_project.C_Sorting.M_Minimum_of_two_values(AL4.AL4_system.Safe_div(((C_Geometry.St_point)sizece_pg3.Obj).f_X, ((C_Geometry.St_rect)cards_rect.Obj).f_Width), AL4.AL4_system.Safe_div(((C_Geometry.St_point)sizece_pg3.Obj).f_Y, ((C_Geometry.St_rect)cards_rect.Obj).f_Height)) * fit;
        
        // poff keeps the box's original top-left before its location is reset to (0, 0). Scaled by
        // scale_draw into ri_dest3, it is later subtracted in M_draw_collage_part, which moves the
        // leftmost and topmost card edges to the offset's origin.
        AL4.AL4_object.Object_assign_hard(ref poff, ((AL4.Structure_any)((C_Geometry.St_rect)cards_rect.Obj).f_Loc.Obj).Clone().Obj);
        poff.Ref_dec_hard();
        
        AL4.AL4_object.Object_assign_hard(ref  ((C_Geometry.St_rect)cards_rect.Obj.write).f_Loc, AL4_project.C_Geometry.M_Pt(0, 0).Obj);
        ((C_Geometry.St_rect)cards_rect.Obj).f_Loc.Ref_dec_hard();
        
        AL4.AL4_object.Object_assign_hard(ref res_r12, AL4_project.C_Geometry.St_rect.New().Obj);
        ((C_Geometry.St_rect)res_r12.Obj.write).f_Width = ((C_Geometry.St_rect)cards_rect.Obj).f_Width * scale_fit;
        ((C_Geometry.St_rect)res_r12.Obj.write).f_Height = ((C_Geometry.St_rect)cards_rect.Obj).f_Height * scale_fit;
        
        // The collage offset starts at the left and top margins scaled by scale_pg3.
        AL4.AL4_object.Object_assign_hard(ref offset_resource, AL4_project.C_Geometry.M_Pt(((C_Report.St_margins)((C_Report_print_pages)THIS.hard_link.Obj).F_page_margins.Obj).f_Left * scale_pg3, ((C_Report.St_margins)((C_Report_print_pages)THIS.hard_link.Obj).F_page_margins.Obj).f_Top * scale_pg3).Obj);
        offset_resource.Ref_dec_hard();
        
        // res_r_offset is the collage's size at scale_fit. It is compared with sizece_pg3 to align
        // the collage in the available area.
        AL4.AL4_object.Object_assign_hard(ref res_r_offset, AL4_project.C_Geometry.St_rect.New().Obj);
        ((C_Geometry.St_rect)res_r_offset.Obj.write).f_Width = ((C_Geometry.St_rect)cards_rect.Obj).f_Width * scale_fit;
        ((C_Geometry.St_rect)res_r_offset.Obj.write).f_Height = ((C_Geometry.St_rect)cards_rect.Obj).f_Height * scale_fit;
        
        
        // Align_horiz 1 centres the collage by subtracting half of (collage width − area width); 2
        // subtracts the whole difference; any other value leaves it at the left. A 500-wide
        // collage in a 600-wide area moves by +50 when centred and by +100 with 2.
        if (((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Align_horiz == 1)
            {
            ((C_Geometry.St_point)offset_resource.Obj.write).f_X = ((C_Geometry.St_point)offset_resource.Obj).f_X - (AL4.AL4_system.Safe_div((((C_Geometry.St_rect)res_r_offset.Obj).f_Width - ((C_Geometry.St_point)sizece_pg3.Obj).f_X), 2));
            }
        else if (((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Align_horiz == 2)
            {
            ((C_Geometry.St_point)offset_resource.Obj.write).f_X = ((C_Geometry.St_point)offset_resource.Obj).f_X - (((C_Geometry.St_rect)res_r_offset.Obj).f_Width - ((C_Geometry.St_point)sizece_pg3.Obj).f_X);
            }
        
        // Applies the same three cases vertically, using heights and Align_vert.
        if (((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Align_vert == 1)
            {
            ((C_Geometry.St_point)offset_resource.Obj.write).f_Y = ((C_Geometry.St_point)offset_resource.Obj).f_Y - (AL4.AL4_system.Safe_div((((C_Geometry.St_rect)res_r_offset.Obj).f_Height - ((C_Geometry.St_point)sizece_pg3.Obj).f_Y), 2));
            }
        else if (((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Align_vert == 2)
            {
            ((C_Geometry.St_point)offset_resource.Obj.write).f_Y = ((C_Geometry.St_point)offset_resource.Obj).f_Y - (((C_Geometry.St_rect)res_r_offset.Obj).f_Height - ((C_Geometry.St_point)sizece_pg3.Obj).f_Y);
            }
        
        // offset_plan keeps the aligned offset, and offset_resource is taken back from it before
        // the per-tile shifts below.
        AL4.AL4_object.Object_assign_hard(ref offset_plan, ((AL4.Structure_any)offset_resource.Obj).Clone().Obj);
        offset_plan.Ref_dec_hard();
        
        // ri_target is one sheet at scale_pg. It is the base rectangle that every M_get_page_dest
        // call below trims.
        AL4.AL4_object.Object_assign_hard(ref ri_target, AL4_project.C_Geometry.St_rect.New().Obj);
        ((C_Geometry.St_rect)ri_target.Obj.write).f_Width = ((C_Geometry.St_point)sizece_pg.Obj).f_X * scale_pg;
        ((C_Geometry.St_rect)ri_target.Obj.write).f_Height = ((C_Geometry.St_point)sizece_pg.Obj).f_Y * scale_pg;
        
        AL4.AL4_object.Object_assign_hard(ref offset_resource, ((AL4.Structure_any)offset_plan.Obj).Clone().Obj);
        
        offset_resource.Ref_dec_hard();
        
        // M_get_page_dest reads its first point as (column count, row count) and its second as
        // (column, row). paper_kor and rectpage2 follow that order for the current tile.
        AL4.AL4_object.Object_assign_hard(ref paper_kor, AL4_project.C_Geometry.M_Pt(((C_Report_print_pages)THIS.hard_link.Obj).F_k_col, ((C_Report_print_pages)THIS.hard_link.Obj).F_k_row).Obj);
        paper_kor.Ref_dec_hard();
        AL4.AL4_object.Object_assign_hard(ref rectpage2, AL4_project.C_Geometry.M_Pt(((C_Report_print_pages)THIS.hard_link.Obj).F_col, ((C_Report_print_pages)THIS.hard_link.Obj).F_row).Obj);
        rectpage2.Ref_dec_hard();
        
        // page_dest is this tile's printable rectangle: the area that M_draw_collage_part tests
        // cards against.
        AL4.AL4_object.Object_assign_hard(ref page_dest, THIS.Do.M_get_page_dest(paper_kor, rectpage2, ri_target, scale_pg3, ((C_Report_print_pages)THIS.hard_link.Obj).F_overlap_in_points).Obj);
        page_dest.Ref_dec_hard();
        
        // Shifts the offset up by the printable height of each tile above in the same column, rows
        // 0 to F_row-1, so row 0 moves nothing. Edge rows lose one overlap and inner rows two, so
        // the heights can differ.
        for (row_index = 0; row_index <= (((C_Report_print_pages)THIS.hard_link.Obj).F_row - 1); row_index++)
            {
            AL4.AL4_object.Object_assign_hard(ref row_kol, AL4_project.C_Geometry.M_Pt(((C_Report_print_pages)THIS.hard_link.Obj).F_k_col, ((C_Report_print_pages)THIS.hard_link.Obj).F_k_row).Obj);
            row_kol.Ref_dec_hard();
            AL4.AL4_object.Object_assign_hard(ref row_ind, AL4_project.C_Geometry.M_Pt(((C_Report_print_pages)THIS.hard_link.Obj).F_col, row_index).Obj);
            row_ind.Ref_dec_hard();
            AL4.AL4_object.Object_assign_hard(ref res_r2, THIS.Do.M_get_page_dest(row_kol, row_ind, ri_target, scale_pg3, ((C_Report_print_pages)THIS.hard_link.Obj).F_overlap_in_points).Obj);
            res_r2.Ref_dec_hard();
            AL4.AL4_object.Object_assign_hard(ref offset_resource, AL4_project.C_Geometry.M_Offset(offset_resource, 0, -((C_Geometry.St_rect)res_r2.Obj).f_Height).Obj);
            offset_resource.Ref_dec_hard();
            }
        
        // Shifts left in the same way for each tile to the left in the current row. After both
        // loops, the part of the collage belonging to tile (F_col, F_row) lands on page_dest.
        for (col_index = 0; col_index <= (((C_Report_print_pages)THIS.hard_link.Obj).F_col - 1); col_index++)
            {
            AL4.AL4_object.Object_assign_hard(ref col_kol, AL4_project.C_Geometry.M_Pt(((C_Report_print_pages)THIS.hard_link.Obj).F_k_col, ((C_Report_print_pages)THIS.hard_link.Obj).F_k_row).Obj);
            col_kol.Ref_dec_hard();
            AL4.AL4_object.Object_assign_hard(ref col_ind, AL4_project.C_Geometry.M_Pt(col_index, ((C_Report_print_pages)THIS.hard_link.Obj).F_row).Obj);
            col_ind.Ref_dec_hard();
            AL4.AL4_object.Object_assign_hard(ref res_r2, THIS.Do.M_get_page_dest(col_kol, col_ind, ri_target, scale_pg3, ((C_Report_print_pages)THIS.hard_link.Obj).F_overlap_in_points).Obj);
            res_r2.Ref_dec_hard();
            AL4.AL4_object.Object_assign_hard(ref offset_resource, AL4_project.C_Geometry.M_Offset(offset_resource, -((C_Geometry.St_rect)res_r2.Obj).f_Width, 0).Obj);
            offset_resource.Ref_dec_hard();
            }
        
        // F_Background is assigned before M_Erase is called, and the cards are drawn afterwards.
        // canvas is released in finally with Ref_dec_hard, unlike the St_ locals, which are
        // discarded.
        AL4.AL4_object.Object_assign_hard(ref canvas, ((C_Report_print_pages)THIS.hard_link.Obj).F_Canvas.Obj);
        ((C_Canvas)canvas.Obj.write).F_Background = 4294967295;
        ((C_Canvas)canvas.Obj).Do.M_Erase();
        
        // ri_dest3 has poff × scale_draw as its location and page_dest's size. M_draw_collage_part
        // reads only its left and top.
        AL4.AL4_object.Object_assign_hard(ref ri_dest3, AL4_project.C_Geometry.St_rect.New().Obj);
        AL4.AL4_object.Object_assign_hard(ref  ((C_Geometry.St_rect)ri_dest3.Obj.write).f_Loc, AL4_project.C_Geometry.M_Pt(((C_Geometry.St_point)poff.Obj).f_X * scale_draw, ((C_Geometry.St_point)poff.Obj).f_Y * scale_draw).Obj);
        ((C_Geometry.St_rect)ri_dest3.Obj).f_Loc.Ref_dec_hard();
        ((C_Geometry.St_rect)ri_dest3.Obj.write).f_Width = ((C_Geometry.St_rect)page_dest.Obj).f_Width;
        ((C_Geometry.St_rect)ri_dest3.Obj.write).f_Height = ((C_Geometry.St_rect)page_dest.Obj).f_Height;
        // Cards are scaled by scale_draw and moved by offset_resource minus ri_dest3's top-left,
        // and only those meeting page_dest are drawn.
        THIS.Do.M_draw_collage_part(page_dest, ri_dest3, scale_draw, offset_resource);
    }
    catch(TooDeepRecursionException e_too_deep)
    {
        // Handled as in M_generate_custom: report, then rethrow while nested.
        AL4.AL4_system.Any_exception(e_too_deep);
        if (AL4.AL4_system.Recursion_counter > 1) throw;
    }
    finally {
    AL4.AL4_system.Recursion_counter--;
    
    // Releases every structure created at entry, including those that were reassigned along the
    // way.
    str_temp.Clear();
    sizece_pg.Discard_struct();
    sizece_pgp.Discard_struct();
    sizece_pg2.Discard_struct();
    sizece_pg3.Discard_struct();
    res_r1.Discard_struct();
    cards_rect.Discard_struct();
    res_r.Discard_struct();
    poff.Discard_struct();
    res_r12.Discard_struct();
    offset_resource.Discard_struct();
    res_r_offset.Discard_struct();
    offset_plan.Discard_struct();
    ri_target.Discard_struct();
    page_dest.Discard_struct();
    paper_kor.Discard_struct();
    rectpage2.Discard_struct();
    res_r2.Discard_struct();
    row_kol.Discard_struct();
    row_ind.Discard_struct();
    col_kol.Discard_struct();
    col_ind.Discard_struct();
    canvas.Ref_dec_hard();
    ri_dest3.Discard_struct();
    }
}

/// <summary>
/// Returns the printable rectangle of tile X_ind in a grid of X_kol tiles, derived from sheet
/// rectangle X_base_r. Margins times X_kg1 are removed from the size and added to the location, and
/// the overlap is then taken off. Fractional inputs are truncated, so 2.9 becomes 2. With an
/// overlap of 5 and 3 columns, column 0 loses 5 of width, column 1 loses 10 and starts 5 further
/// right, and column 2 loses 5 and starts 5 further right.
/// </summary>
public virtual AL4.Ref_obj M_get_page_dest(AL4.Ref_obj X_kol, AL4.Ref_obj X_ind, AL4.Ref_obj X_base_r, double X_kg1, double X_overlap)
{
    // re_rect is left out of the finally cleanup so it can be returned. Callers hard-assign it and
    // then call Ref_dec_hard.
    AL4.Ref_obj re_rect = C_Geometry.St_rect.New();
    AL4.Ref_obj res_r1 = C_Geometry.St_rect.New();
    
    try {
        // All changes are made on res_r1, a Clone of X_base_r.
        AL4.AL4_object.Object_assign_hard(ref res_r1, ((AL4.Structure_any)X_base_r.Obj).Clone().Obj);
        res_r1.Ref_dec_hard();
        
        // Each of the four shared fields is saved, overwritten from the arguments and restored in
        // its own finally, innermost first. On return, F_k_col, F_k_row, F_col and F_row again
        // hold the tile that M_Draw_page set, even if an exception passes through.
        // M_draw_collage_part reads F_col and F_row after M_Draw_page has called this for other
        // tiles.
        long saved_k_col = ((C_Report_print_pages)THIS.hard_link.Obj).F_k_col;
        try {
			((C_Report_print_pages)THIS.hard_link.Obj.write).F_k_col = (long)System.Math.Truncate(((C_Geometry.St_point)X_kol.Obj).f_X);
			
			
			long saved_k_row = ((C_Report_print_pages)THIS.hard_link.Obj).F_k_row;
			try {
				((C_Report_print_pages)THIS.hard_link.Obj.write).F_k_row = (long)System.Math.Truncate(((C_Geometry.St_point)X_kol.Obj).f_Y);
				
				
				long saved_col = ((C_Report_print_pages)THIS.hard_link.Obj).F_col;
				try {
					((C_Report_print_pages)THIS.hard_link.Obj.write).F_col = (long)System.Math.Truncate(((C_Geometry.St_point)X_ind.Obj).f_X);
					
					
					long saved_row = ((C_Report_print_pages)THIS.hard_link.Obj).F_row;
					try {
						 ((C_Report_print_pages)THIS.hard_link.Obj.write).F_row = (long)System.Math.Truncate(((C_Geometry.St_point)X_ind.Obj).f_Y);
						
						
						((C_Geometry.St_rect)res_r1.Obj.write).f_Width = ((C_Geometry.St_rect)res_r1.Obj).f_Width - ((((C_Report.St_margins)((C_Report_print_pages)THIS.hard_link.Obj).F_page_margins.Obj).f_Left + ((C_Report.St_margins)((C_Report_print_pages)THIS.hard_link.Obj).F_page_margins.Obj).f_Right) * X_kg1);
				        ((C_Geometry.St_rect)res_r1.Obj.write).f_Height = ((C_Geometry.St_rect)res_r1.Obj).f_Height - ((((C_Report.St_margins)((C_Report_print_pages)THIS.hard_link.Obj).F_page_margins.Obj).f_Top + ((C_Report.St_margins)((C_Report_print_pages)THIS.hard_link.Obj).F_page_margins.Obj).f_Bottom) * X_kg1);
				        
				        ((C_Geometry.St_point)((C_Geometry.St_rect)res_r1.Obj.write).f_Loc.Obj.write).f_X = ((C_Geometry.St_point)((C_Geometry.St_rect)res_r1.Obj).f_Loc.Obj).f_X + (((C_Report.St_margins)((C_Report_print_pages)THIS.hard_link.Obj).F_page_margins.Obj).f_Left * X_kg1);
								((C_Geometry.St_point)((C_Geometry.St_rect)res_r1.Obj.write).f_Loc.Obj.write).f_Y = ((C_Geometry.St_point)((C_Geometry.St_rect)res_r1.Obj).f_Loc.Obj).f_Y + (((C_Report.St_margins)((C_Report_print_pages)THIS.hard_link.Obj).F_page_margins.Obj).f_Top * X_kg1);
								
								// An inner column loses the overlap on both sides, and a first or
								// last column only on one side. With 2 columns, both are edges;
								// with one column, nothing is removed.
								if (((C_Report_print_pages)THIS.hard_link.Obj).F_k_col > 1)
					            {
					                if ((0 < ((C_Report_print_pages)THIS.hard_link.Obj).F_col) && (((C_Report_print_pages)THIS.hard_link.Obj).F_col < (((C_Report_print_pages)THIS.hard_link.Obj).F_k_col - 1)))
					                {
					                ((C_Geometry.St_rect)res_r1.Obj.write).f_Width = ((C_Geometry.St_rect)res_r1.Obj).f_Width - (2 * X_overlap);
					                }
					                else
					                {
					                ((C_Geometry.St_rect)res_r1.Obj.write).f_Width = ((C_Geometry.St_rect)res_r1.Obj).f_Width - X_overlap;
					                }
					            }
					        
					        
					            // Applies the same rule to rows: inner rows lose twice the overlap
					            // from their height, and first and last rows lose it once.
					            if (((C_Report_print_pages)THIS.hard_link.Obj).F_k_row > 1)
					            {
					                if ((0 < ((C_Report_print_pages)THIS.hard_link.Obj).F_row) && (((C_Report_print_pages)THIS.hard_link.Obj).F_row < (((C_Report_print_pages)THIS.hard_link.Obj).F_k_row - 1)))
					                {
					                ((C_Geometry.St_rect)res_r1.Obj.write).f_Height = ((C_Geometry.St_rect)res_r1.Obj).f_Height - (2 * X_overlap);
					                }
					                else
					                {
					                ((C_Geometry.St_rect)res_r1.Obj.write).f_Height = ((C_Geometry.St_rect)res_r1.Obj).f_Height - X_overlap;
					                }
					            }
					        
					            // Every column but the first starts one overlap further right. The
					            // first column keeps only its margin.
					            if (((C_Report_print_pages)THIS.hard_link.Obj).F_k_col > 1)
					            {
					                if (((C_Report_print_pages)THIS.hard_link.Obj).F_col > 0)
					                {
					                   ((C_Geometry.St_point)((C_Geometry.St_rect)res_r1.Obj.write).f_Loc.Obj.write).f_X = ((C_Geometry.St_point)((C_Geometry.St_rect)res_r1.Obj).f_Loc.Obj).f_X + X_overlap;
					                }
					            }
					
					            // Every row but the first starts one overlap further down.
					            if (((C_Report_print_pages)THIS.hard_link.Obj).F_k_row > 1)
					            {
					                if (((C_Report_print_pages)THIS.hard_link.Obj).F_row > 0)
					                {
					                   ((C_Geometry.St_point)((C_Geometry.St_rect)res_r1.Obj.write).f_Loc.Obj.write).f_Y = ((C_Geometry.St_point)((C_Geometry.St_rect)res_r1.Obj).f_Loc.Obj).f_Y + X_overlap;
					                }
					            }
					    }
					    finally {
						 ((C_Report_print_pages)THIS.hard_link.Obj.write).F_row = saved_row;
						}
				}
				finally {
				((C_Report_print_pages)THIS.hard_link.Obj.write).F_col = saved_col;
				}
			}
			finally {
			((C_Report_print_pages)THIS.hard_link.Obj.write).F_k_row = saved_k_row;
			}
			
			
			
			
        }
        finally {
		((C_Report_print_pages)THIS.hard_link.Obj.write).F_k_col = saved_k_col;
		}
        
        // Returns a Clone of the result; res_r1 itself is discarded in the finally.
        AL4.AL4_object.Object_assign_hard(ref re_rect, ((AL4.Structure_any)res_r1.Obj).Clone().Obj);
        re_rect.Ref_dec_hard();
        
        return re_rect;
    }
    finally {
    res_r1.Discard_struct();
    }
}

/// <summary>
/// Draws each card whose scaled rectangle, shifted by X_Offset minus X_source's left and top, meets
/// X_dest, then optionally draws cut lines around X_dest. X_k converts collage coordinates to page
/// coordinates.
/// </summary>
public virtual void M_draw_collage_part(AL4.Ref_obj X_dest, AL4.Ref_obj X_source, double X_k, AL4.Ref_obj X_Offset)
{
    AL4.Ref_obj canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
    long i = 0;
    AL4.Ref_obj ri_dest = C_Geometry.St_rect.New();
    AL4.Ref_obj ri_target2 = C_Geometry.St_rect.New();
    AL4.Ref_obj rp1 = C_Geometry.St_point.New();
    AL4.Ref_obj rp2 = C_Geometry.St_point.New();
    AL4.Ref_obj rp3 = C_Geometry.St_point.New();
    AL4.Ref_obj rp4 = C_Geometry.St_point.New();
    AL4.Ref_obj rp5 = C_Geometry.St_point.New();
    AL4.Ref_obj rp6 = C_Geometry.St_point.New();
    AL4.Ref_obj rp7 = C_Geometry.St_point.New();
    AL4.Ref_obj rp8 = C_Geometry.St_point.New();
    
    try {
        // Holds a hard reference to the report's canvas for the whole method and releases it in
        // finally.
        AL4.AL4_object.Object_assign_hard(ref canvas, ((C_Report_print_pages)THIS.hard_link.Obj).F_Canvas.Obj);
        
        // Visits cards 0 to Count-1; an empty card list draws nothing.
        for (i = 0; i <= (((C_Edit_collage_print)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Edit_.Obj).F_Cards.Count - 1); i++)
            {
            AL4.AL4_object.Object_assign_hard(ref ri_dest, AL4_project.C_Geometry.St_rect.New().Obj);
            AL4.AL4_object.Object_assign_hard(ref ri_dest, AL4_project.C_Geometry.St_rect.New().Obj);
            // The card's rectangle in collage coordinates times X_k: a card at (100, 50) sized
            // 200×100 with X_k 2 becomes (200, 100) sized 400×200.
            AL4.AL4_object.Object_assign_hard(ref  ((C_Geometry.St_rect)ri_dest.Obj.write).f_Loc, AL4_project.C_Geometry.M_Pt(AL4_project.C_Geometry.M_Left(((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Edit_.Obj).F_Cards.get_obj((int)i).Obj).f_Position) * X_k, AL4_project.C_Geometry.M_Top(((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Edit_.Obj).F_Cards.get_obj((int)i).Obj).f_Position) * X_k).Obj);
            ((C_Geometry.St_rect)ri_dest.Obj).f_Loc.Ref_dec_hard();
            ((C_Geometry.St_rect)ri_dest.Obj.write).f_Width = ((C_Geometry.St_rect)((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Edit_.Obj).F_Cards.get_obj((int)i).Obj).f_Position.Obj).f_Width * X_k;
            ((C_Geometry.St_rect)ri_dest.Obj.write).f_Height = ((C_Geometry.St_rect)((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Edit_.Obj).F_Cards.get_obj((int)i).Obj).f_Position.Obj).f_Height * X_k;
            
            // Passes ri_dest to M_Inflate together with a tenth of its width and height (40 and 20
            // for a 400×200 card). Only the hit test below uses the result; drawing uses ri_dest
            // itself.
            AL4.AL4_object.Object_assign_hard(ref ri_target2, AL4_project.C_Geometry.M_Inflate(ri_dest, AL4.AL4_system.Safe_div(((C_Geometry.St_rect)ri_dest.Obj).f_Width, 10), AL4.AL4_system.Safe_div(((C_Geometry.St_rect)ri_dest.Obj).f_Height, 10)).Obj);
            ri_target2.Ref_dec_hard();
            // the card where it lands on this page (as it is drawn below) against the page's part of the collage
            if (AL4_project.C_Geometry.M_Intersect(AL4_project.C_Geometry.M_Offset_rectangle_or_point(ri_target2, ((C_Geometry.St_point)X_Offset.Obj).f_X - AL4_project.C_Geometry.M_Left(X_source), ((C_Geometry.St_point)X_Offset.Obj).f_Y - AL4_project.C_Geometry.M_Top(X_source)), X_dest))
                {
                ((C_Geometry.St_point)((C_Geometry.St_rect)ri_dest.Obj.write).f_Loc.Obj.write).f_X = ((C_Geometry.St_point)((C_Geometry.St_rect)ri_dest.Obj).f_Loc.Obj).f_X + (((C_Geometry.St_point)X_Offset.Obj).f_X - AL4_project.C_Geometry.M_Left(X_source));
                ((C_Geometry.St_point)((C_Geometry.St_rect)ri_dest.Obj.write).f_Loc.Obj.write).f_Y = ((C_Geometry.St_point)((C_Geometry.St_rect)ri_dest.Obj).f_Loc.Obj).f_Y + (((C_Geometry.St_point)X_Offset.Obj).f_Y - AL4_project.C_Geometry.M_Top(X_source));
                // Drawing mode 0 draws the card's image, using the GIF's bitmap when the image has
                // a GIF and its plain bitmap otherwise. Any other mode draws the f_Gray_ bitmap.
                // All of them stretch to ri_dest.
                if (((C_Combo)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Drawing_mode.Obj).Do.M_Current() == 0)
                    {
                    if (!(AL4.AL4_system.Is_none(((C_Image)((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Edit_.Obj).F_Cards.get_obj((int)i).Obj).f_Image_.Obj).F_Gif)))
                        {
                        ((C_Bitmap)((C_Gif)((C_Image)((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Edit_.Obj).F_Cards.get_obj((int)i).Obj).f_Image_.Obj).F_Gif.Obj).Do.M_Bitmap().Obj).Do.M_Stretch_draw(canvas, ri_dest);
                        }
                    else
                        {
                        ((C_Bitmap)((C_Image)((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Edit_.Obj).F_Cards.get_obj((int)i).Obj).f_Image_.Obj).F_Bitmap.Obj).Do.M_Stretch_draw(canvas, ri_dest);
                        }
                    }
                else
                    {
                    ((C_Bitmap)((C_Edit_collage_print.St_card)((C_Edit_collage_print)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Edit_.Obj).F_Cards.get_obj((int)i).Obj).f_Gray_.Obj).Do.M_Stretch_draw(canvas, ri_dest);
                    
                    }
                
                // Cut lines need both a positive overlap value and the Cut_lines box checked. They
                // are drawn inside the card loop, so each card that meets this page draws them
                // again in the same places.
                if ((AL4_project.C_Mathematics.M_Real(((C_Edit)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Overlaps.Obj).Do.M_Text()) > 0) && (((C_Checkbox)((C_Print_dialog)((C_Report_print_pages)THIS.hard_link.Obj).F_P_dialog_.Obj).F_Cut_lines.Obj).Do.M_Checked()))
                    {
                    // F_Foreground is set to 4278190335 for the lines and restored in finally, so
                    // the canvas keeps its previous foreground afterwards.
                    long saved_foreground = ((C_Canvas)canvas.Obj).F_Foreground;
                    try {
                         ((C_Canvas)canvas.Obj.write).F_Foreground = 4278190335;
                        
                        // cd1 keeps the card rectangle while ri_dest is reused for X_dest grown by
                        // 1; the finally puts the card rectangle back.
                        AL4.Ref_obj cd1 = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
                        AL4.AL4_object.Object_assign_hard(ref cd1, ri_dest.Obj);
                        try {
							AL4.AL4_object.Object_assign_hard(ref ri_dest, AL4_project.C_Geometry.M_Inflate(X_dest, 1, 1).Obj);
							ri_dest.Ref_dec_hard();
							
							// A vertical line to the left of the page area for every column but
							// the first, placed one overlap out: a left edge of 99 with an overlap
							// of 10 gives x = 89. It runs from y = 0 to the greater of the area's
							// bottom and F_pg_sz's Y.
							if (((C_Report_print_pages)THIS.hard_link.Obj).F_col > 0)
								{
								AL4.AL4_object.Object_assign_hard(ref rp1, AL4_project.C_Geometry.M_Pt(AL4_project.C_Geometry.M_Left(ri_dest) - ((C_Report_print_pages)THIS.hard_link.Obj).F_overlap_in_points, 0).Obj);
								rp1.Ref_dec_hard();
								AL4.AL4_object.Object_assign_hard(ref rp2, AL4_project.C_Geometry.M_Pt(AL4_project.C_Geometry.M_Left(ri_dest) - ((C_Report_print_pages)THIS.hard_link.Obj).F_overlap_in_points, AL4_project.C_Sorting.M_Maximum_of_two_values(AL4_project.C_Geometry.M_Bottom(ri_dest), ((C_Geometry.St_point)((C_Report_print_pages)THIS.hard_link.Obj).F_pg_sz.Obj).f_Y)).Obj);
								rp2.Ref_dec_hard();
								((C_Canvas)canvas.Obj).Do.M_Line(rp1, rp2);
								}
							
							// A horizontal line one overlap above the area for every row but the
							// first, running from x = 0 to the greater of the area's right edge
							// and F_pg_sz's X.
							if (((C_Report_print_pages)THIS.hard_link.Obj).F_row > 0)
								{
								AL4.AL4_object.Object_assign_hard(ref rp3, AL4_project.C_Geometry.M_Pt(0, AL4_project.C_Geometry.M_Top(ri_dest) - ((C_Report_print_pages)THIS.hard_link.Obj).F_overlap_in_points).Obj);
								rp3.Ref_dec_hard();
								AL4.AL4_object.Object_assign_hard(ref rp4, AL4_project.C_Geometry.M_Pt(AL4_project.C_Sorting.M_Maximum_of_two_values(AL4_project.C_Geometry.M_Right(ri_dest), ((C_Geometry.St_point)((C_Report_print_pages)THIS.hard_link.Obj).F_pg_sz.Obj).f_X), AL4_project.C_Geometry.M_Top(ri_dest) - ((C_Report_print_pages)THIS.hard_link.Obj).F_overlap_in_points).Obj);
								rp4.Ref_dec_hard();
								((C_Canvas)canvas.Obj).Do.M_Line(rp3, rp4);
								}
							
							// A vertical line for every column but the last, placed twice the
							// overlap beyond the area's right edge: a right edge of 501 with an
							// overlap of 10 gives x = 521.
							if (((C_Report_print_pages)THIS.hard_link.Obj).F_col < (((C_Report_print_pages)THIS.hard_link.Obj).F_k_col - 1))
								{
								AL4.AL4_object.Object_assign_hard(ref rp5, AL4_project.C_Geometry.M_Pt(AL4_project.C_Geometry.M_Right(ri_dest) + (((C_Report_print_pages)THIS.hard_link.Obj).F_overlap_in_points * 2), 0).Obj);
								rp5.Ref_dec_hard();
								AL4.AL4_object.Object_assign_hard(ref rp6, AL4_project.C_Geometry.M_Pt(AL4_project.C_Geometry.M_Right(ri_dest) + (((C_Report_print_pages)THIS.hard_link.Obj).F_overlap_in_points * 2), AL4_project.C_Sorting.M_Maximum_of_two_values(AL4_project.C_Geometry.M_Bottom(ri_dest), ((C_Geometry.St_point)((C_Report_print_pages)THIS.hard_link.Obj).F_pg_sz.Obj).f_Y)).Obj);
								rp6.Ref_dec_hard();
								((C_Canvas)canvas.Obj).Do.M_Line(rp5, rp6);
								}
							
							// A horizontal line for every row but the last, twice the overlap
							// below the area's bottom edge.
							if (((C_Report_print_pages)THIS.hard_link.Obj).F_row < (((C_Report_print_pages)THIS.hard_link.Obj).F_k_row - 1))
								{
								AL4.AL4_object.Object_assign_hard(ref rp7, AL4_project.C_Geometry.M_Pt(0, AL4_project.C_Geometry.M_Bottom(ri_dest) + (((C_Report_print_pages)THIS.hard_link.Obj).F_overlap_in_points * 2)).Obj);
								rp7.Ref_dec_hard();
								AL4.AL4_object.Object_assign_hard(ref rp8, AL4_project.C_Geometry.M_Pt(AL4_project.C_Sorting.M_Maximum_of_two_values(AL4_project.C_Geometry.M_Right(ri_dest), ((C_Geometry.St_point)((C_Report_print_pages)THIS.hard_link.Obj).F_pg_sz.Obj).f_X), AL4_project.C_Geometry.M_Bottom(ri_dest) + (((C_Report_print_pages)THIS.hard_link.Obj).F_overlap_in_points * 2)).Obj);
								rp8.Ref_dec_hard();
								((C_Canvas)canvas.Obj).Do.M_Line(rp7, rp8);
								}
							}
						finally {
						// Gives ri_dest the card rectangle again after the area rectangle was used
						// for the lines.
						AL4.AL4_object.Object_assign_hard(ref ri_dest, cd1.Obj);
						}
                    }
                    finally {
                    ((C_Canvas)canvas.Obj.write).F_Foreground = saved_foreground;
                    }
                    }
                }
            }
        }
    finally {
    // Drops the canvas reference and discards every structure local created at entry.
    canvas.Ref_dec_hard();
    ri_dest.Discard_struct();
    ri_target2.Discard_struct();
    rp1.Discard_struct();
    rp2.Discard_struct();
    rp3.Discard_struct();
    rp4.Discard_struct();
    rp5.Discard_struct();
    rp6.Discard_struct();
    rp7.Discard_struct();
    rp8.Discard_struct();
    }
}

public override void CONSTRUCT()
{
    // Adds nothing beyond the base construction.
    base.CONSTRUCT();
    
}

/// <summary>
/// Releases this class's own links first, returning F_P_dialog_ to the none dialog with a weak
/// assignment and discarding F_pg_sz, then calls the base DESTRUCT last.
/// </summary>
public override void DESTRUCT()
{
    try {
    }
    finally {
    AL4.AL4_object.Object_assign_weak(ref THIS.F_P_dialog_, C_Print_dialog.NoneObj_C_Print_dialog);
    THIS.F_pg_sz.Discard_struct();
    base.DESTRUCT();
    }
}

}//end of class Methods_C_Report_print_pages.

}//end of namespace AL4_project
