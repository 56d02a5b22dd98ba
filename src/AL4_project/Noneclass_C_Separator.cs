/*
 * Method table for the NONE C_Separator placeholder: erasing, both paint hooks and every mouse
 * handler are overridden as no-ops, so events reaching a NONE separator have no effect.
 */
using System.Windows.Forms;

namespace AL4_project
{
    public class Noneclass_C_Separator : Methods_C_Separator
    {
        public Noneclass_C_Separator(C_Separator obj_this) : base(obj_this) { }

        public override void Erase() { }

        public override void M_before_paint() { }

        public override void M_after_paint() { }

        public override void M_mouse_down() { }

        public override void M_mouse_up() { }

        public override void M_mouse_move() { }

        public override void M_do_mouse_move_1time() { }

    }
}
