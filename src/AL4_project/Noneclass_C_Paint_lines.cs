/*
 * Supplies a do-nothing version of the Methods_C_Paint_lines behaviour for a C_Paint_lines object.
 * Each override here ignores its arguments, and every query returns zero or false. Code calling
 * through the base type can therefore use it without extra checks, and sees an empty, unfocused
 * line view.
 */
using AL4;

namespace AL4_project
{
    public class Noneclass_C_Paint_lines : Methods_C_Paint_lines
    {
        /// <summary>
        /// Passes the owning C_Paint_lines to the base constructor; this class keeps no fields of
        /// its own.
        /// </summary>
        public Noneclass_C_Paint_lines(C_Paint_lines obj_this)
            : base(obj_this)
        {
        }

        public override void Erase()
        {
        }
        public override void M_Set_line_height(double X_New_h)
        {
        }
        public override void M_Set_line_width(double X_New_w)
        {
        }
        /// <summary>
        /// Reports zero lines, so a loop bounded by this count runs zero times.
        /// </summary>
        public override long M_Count()
        {
            return 0;
        }
        public override void M_Set_lines_count(long X_New_count)
        {
        }
        public override void M_adjust_content()
        {
        }
        public override void M_Set_content_size(double X_Area_w, double X_Area_h)
        {
        }
        public override long M_Top_line()
        {
            return 0;
        }
        public override void M_Set_top_line(long X_New_t)
        {
        }
        public override void M_Move_top_left_to(Ref_obj X_N)
        {
        }
        public override long M_Lines_visible()
        {
            return 0;
        }
        public override long M_Line_at(double X_Y)
        {
            return 0;
        }
        public override long M_Current()
        {
            return 0;
        }
        public override void M_Set_current_line(long X_New_line)
        {
        }
        public override double M_Position_current_line()
        {
            return 0;
        }
        public override void M_Set_caret_offset(double X_New_offset)
        {
        }
        public override void M_Set_caret_width(double X_New_w)
        {
        }
        public override void M_Set_caret_height(double X_New_h)
        {
        }
        public override void M_provide_caret()
        {
        }
        public override void M_scrolled()
        {
        }
        public override void M_Set_cursor(byte X_New_c)
        {
        }
        /// <summary>
        /// Always false, and M_Handle_key likewise discards the key it receives.
        /// </summary>
        public override bool M_Is_focused()
        {
            return false;
        }
        public override void M_Handle_key(Ref_obj X_Key)
        {
        }
        public override void M_Scroll_lines(double X_Dir)
        {
        }
        /// <summary>
        /// Activation is ignored as well, so no call order is required before using the other
        /// members.
        /// </summary>
        public override void M_activated()
        {
        }
    }
}
