/*
 * Handles dragging a separator. Mouse-down records the pointer and the target column's current
 * size; each later move with button 1 held sets that size plus the pointer travel, then re-lays
 * out the form's columns. Width and X are used when F_Direction is 1, height and Y otherwise.
 */
namespace AL4_project {
    using System;
    using System.Windows.Forms;
    using System.Threading;
    using ThreadingTimer = System.Threading.Timer;
    using AL4;
    using Math = System.Math;
    using Array = System.Array;
    public class Methods_C_Separator:Methods_C_Paintbox {
        public C_Separator THIS {
            get {
                // Without a bound object, THIS falls back to the NONE separator instead of casting
                // null.
                if (This_obj == null) {
                    return C_Separator.NoneObj_C_Separator;
                }
                return (C_Separator)(This_obj);
            }
        }

        public Methods_C_Separator(C_Separator X) : base(X) {
        }

        // Grabbing the separator: remembers where the mouse touched it and the size of the target column.
        public override void M_mouse_down() {
            C_Separator sep = (C_Separator)(THIS.hard_link.Obj);
            AL4_object.Object_assign_hard(ref ((C_Separator)(THIS.hard_link.Obj.write)).F_mouse_touch, ((C_Form)(sep.F_Form_.Obj)).Do.M_mouse().Obj);
            ((C_Separator)(THIS.hard_link.Obj)).F_mouse_touch.Ref_dec_hard();
            if (sep.F_Direction == 1) {
                ((C_Separator)(THIS.hard_link.Obj.write)).F_initial_size = ((C_Form)(sep.F_Form_.Obj)).Do.M_Column_width(sep.F_Column_target);
            } else {
                ((C_Separator)(THIS.hard_link.Obj.write)).F_initial_size = ((C_Form)(sep.F_Form_.Obj)).Do.M_Column_height(sep.F_Column_target);
            }
            // The base handler runs only after the touch point and size are stored.
            base.M_mouse_down();
        }

        public override void M_mouse_move() {
            base.M_mouse_move();
            THIS.Do.M_do_mouse_move_1time();
        }

        // Dragging with the left button resizes the target column by the distance the mouse moved
        // (the column before the separator grows when F_resize_prev, the one after it otherwise).
        public virtual void M_do_mouse_move_1time() {
            AL4.Ref_obj now = C_Geometry.St_point.New();
            double delta = 0;
            try {
                C_Separator sep = (C_Separator)(THIS.hard_link.Obj);
                // Does nothing without a column target or unless mouse button 1 is reported.
                if ("".Equals(sep.F_Column_target) || THIS.Do.M_mouse_button() != 1) {
                    return;
                }
                AL4_object.Object_assign_hard(ref now, ((C_Form)(sep.F_Form_.Obj)).Do.M_mouse().Obj);
                now.Ref_dec_hard();
                if (sep.F_Direction == 1) {
                    delta = ((C_Geometry.St_point)(now.Obj)).f_X - ((C_Geometry.St_point)(sep.F_mouse_touch.Obj)).f_X;
                } else {
                    delta = ((C_Geometry.St_point)(now.Obj)).f_Y - ((C_Geometry.St_point)(sep.F_mouse_touch.Obj)).f_Y;
                }
                // Both branches resize the same column, and resize_prev false only flips the sign.
                // Example: touch X 100 and now 130 with initial 200 gives 230, or 170 when
                // flipped.
                if (!sep.F_resize_prev) {
                    delta = -delta;
                }
                // Math.Max keeps the size at least 1.0: initial 20 with delta -50 gives 1.0.
                if (sep.F_Direction == 1) {
                    ((C_Form)(sep.F_Form_.Obj)).Do.M_Set_column_width_by_alias(sep.F_Column_target, Math.Max(sep.F_initial_size + delta, 1.0));
                } else {
                    ((C_Form)(sep.F_Form_.Obj)).Do.M_Set_column_height_by_alias(sep.F_Column_target, Math.Max(sep.F_initial_size + delta, 1.0));
                }
                C_AL4_form.M_Adjust_columns(((C_Form)(sep.F_Form_.Obj)).F_Handle);
            } finally {
                // Runs on the early return as well.
                now.Discard_struct();
            }
        }
    }

}
