/*
 * Placeholder helper for drawing objects whose Erase override does nothing.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace AL4_project
{
    public class Noneclass_C_AL4_drawing : Methods_C_AL4_drawing
    {
        public Noneclass_C_AL4_drawing(C_AL4_drawing obj_this)
            : base(obj_this)
        {
        }
        public override void Erase()
        {
        }
    }
}
