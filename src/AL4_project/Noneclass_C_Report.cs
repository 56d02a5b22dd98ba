/*
 * Stands in for a report object that has no output: every override of Methods_C_Report here
 * ignores its arguments and changes nothing. Methods with results give fixed values, such as zero,
 * false, an empty string, or one shared rectangle reference. Callers can therefore use this object
 * through the base type like any other report, with no setup, no state kept between calls, and no
 * required call order.
 */
using System;

using System.Windows.Forms;
using System.Drawing.Drawing2D;

#region NONE
namespace AL4_project
{
    /// <summary>
    /// No fields are declared, so any state comes from Methods_C_Report; every call here gives the
    /// same result whatever was called before.
    /// </summary>
    public class Noneclass_C_Report : Methods_C_Report
    {
        /// <summary>
        /// Passes the owning C_Report on to the base constructor and adds nothing, so construction
        /// does no more work than the base class does.
        /// </summary>
        public Noneclass_C_Report(C_Report obj_this)
            : base(obj_this)
        {
        }

        public override void Erase()
        {
        }

        /// <summary>
        /// Gives 0 for every face name, including null or empty, because the argument is never
        /// read.
        /// </summary>
        public override long M_use_font_face(string X_Font_face)
        {
            return 0;
        }

        /// <summary>
        /// Band selection, borders, margins, wrapping, alignment, fonts and colours below do
        /// nothing, so settings sent here are discarded rather than stored.
        /// </summary>
        public override void M_Band(string X_Band_name)
        {
        }

        public override void M_Band_borders(double X_Value, double X_External_border)
        {
        }

        public override void M_Border_sides(string X_Sides)
        {
        }

        public override void M_Margins(AL4.Ref_obj X_M)
        {
        }

        public override void M_Wrapping(byte X_Wrap, bool X_Scale_down, bool X_Scale_up)
        {
        }

        public override void M_Align(byte X_Align, byte X_Vertical_align)
        {
        }

        public override void M_Font(string X_Font_face, double X_Font_size, string X_Font_style)
        {
        }

        public override void M_Colors(long X_Foreground, long X_Background)
        {
        }

        /// <summary>
        /// The three cell writers take no action, so no cell is created whatever name, rectangle or
        /// value is passed.
        /// </summary>
        public override void M_Cell(string X_Name, AL4.Ref_obj X_Rect, string X_Value)
        {
        }

        public override void M_Cell_r(string X_Name, AL4.Ref_obj X_Rect, string X_Value)
        {
        }

        public override void M_Cell_d(string X_Name, AL4.Ref_obj X_Rect, string X_Value)
        {
        }

        public override void M_Show_pages_count()
        {
        }

        /// <summary>
        /// Reports 0 pages, which fits with M_Count and M_Page_number also giving 0.
        /// </summary>
        public override long M_Total_pages()
        {
            return 0;
        }

        public override void M_Set_current(long X_New_current)
        {
        }

        /// <summary>
        /// Gives an empty string as the current band name, since there is no band to select.
        /// </summary>
        public override String M_Band_name()
        {
            return "";
        }

        public override void M_Select(String X_Name_band)
        {
        }

        public override void M_Change(String X_Cell_name, String X_Value)
        {
        }

        /// <summary>
        /// Answers false on every call, so a caller that asks whether content fits is never told
        /// that it fits.
        /// </summary>
        public override bool M_Is_fit()
        {
            return false;
        }

        public override void M_Resize(double X_Percents)
        {
        }

        public override void M_Resize_to_fit(double X_Maximal, double X_Delta)
        {
        }

        public override void M_Destination(AL4.Ref_obj X_Value)
        {
        }

        public override void M_Print_down()
        {
        }

        public override void M_Print_right()
        {
        }

        /// <summary>
        /// Gives false for any mix of wrap, next-page and move values, and prints nothing.
        /// </summary>
        public override bool M_Print_band(bool X_Wrap, bool X_Next_page, byte X_Move)
        {
            return false;
        }

        public override bool M_is_external_border(string X_Side)
        {
            return false;
        }

        public override double M_Band_height(String X_Name)
        {
            return 0;
        }

        public override double M_Band_width(String X_Name)
        {
            return 0;
        }

        public override void M_line_command(AL4.Ref_obj X_P1, AL4.Ref_obj X_P2, AL4.Ref_obj X_C)
        {
        }

        /// <summary>
        /// Ignores the destination and the flag and returns the reference held at
        /// C_Geometry.St_rect.NoneObj_St_rect.hard_link. The desired-rect and band-rect methods
        /// below return that same reference.
        /// </summary>
        public override AL4.Ref_obj M_calculate_out(AL4.Ref_obj X_Dest, bool X_Syllabels)
        {
            return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
        }

        /// <summary>
        /// Returns an empty string without reading the words, break flags or maximum width.
        /// </summary>
        public override String M_get_maximal_portion(AL4.ArrayStr X_Words, AL4.ArrayBool X_Word_br, double X_Width_max)
        {
            return "";
        }

        public override bool M_adjust_output(AL4.Ref_obj X_Dest)
        {
            return false;
        }

        public override void M_print_text_commands(AL4.Ref_obj X_Dest, long X_Index)
        {
        }

        public override AL4.Ref_obj M_Desired_rect(String X_Name)
        {
            return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
        }

        public override AL4.Ref_obj M_rect_desired()
        {
            return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
        }

        /// <summary>
        /// The band-height setters and restore do nothing, so a later M_Band_height call still
        /// gives 0.
        /// </summary>
        public override void M_do_set_band_height(long X_B, double X_H, bool X_Store)
        {
        }

        public override void M_Set_band_height(double X_H)
        {
        }

        public override void M_restore_band_height()
        {
        }

        public override AL4.Ref_obj M_Band_rect()
        {
            return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
        }
        public override void M_make_single_command(AL4.Ref_obj X_Dest, string X_Text)
        {
        }

        public override void M_make_single_command_1_word(AL4.Ref_obj X_Dest, string X_Text, bool X_Right)
        {
        }

        public override void M_Set_landscape(bool X_V)
        {
        }

        /// <summary>
        /// Page size, available space and all four margins come back as 0. For example, width
        /// available is 0 even when the page format was just set.
        /// </summary>
        public override double M_Page_width()
        {
            return 0;
        }

        public override double M_Page_height()
        {
            return 0;
        }

        public override double M_Height_available()
        {
            return 0;
        }

        public override double M_Width_available()
        {
            return 0;
        }

        public override double M_Page_margin_left()
        {
            return 0;
        }

        public override double M_Page_margin_right()
        {
            return 0;
        }

        public override double M_Page_margin_top()
        {
            return 0;
        }

        public override double M_Page_margin_bottom()
        {
            return 0;
        }

        /// <summary>
        /// Page format, size, orientation and the auto-end flag are all ignored, so no page is
        /// started or changed.
        /// </summary>
        public override void M_Set_page(byte X_Page_format, AL4.Ref_obj X_Size, bool X_Is_landscape, bool X_Auto_end)
        {
        }

        public override long M_Count()
        {
            return 0;
        }

        public override long M_Page_number()
        {
            return 0;
        }

        public override void M_End_page()
        {
        }

        /// <summary>
        /// Gives false for any page index, valid or not, since no page exists.
        /// </summary>
        public override bool M_Page_landscape(long X_Page)
        {
            return false;
        }

        public override void M_Clear()
        {
        }

        public override void M_Draw_page(long X_Index)
        {
        }

        public override void M_generate_custom()
        {
        }

        /// <summary>
        /// Reports false, so the report never counts as generated, even after M_generate_custom
        /// runs.
        /// </summary>
        public override bool M_Generated()
        {
            return false;
        }

        /// <summary>
        /// The page start and end hooks do nothing.
        /// </summary>
        public override void M_page_started()
        {
        }

        public override void M_page_ended()
        {
        }
    }
}
#endregion
