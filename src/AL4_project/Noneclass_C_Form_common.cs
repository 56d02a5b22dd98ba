/*
 * Inert method table for C_Form_common placeholders, covering the handlers that class overrides.
 * Each handler here does nothing; the key and closing handlers return 0, and the wheel handler
 * returns false.
 */
namespace AL4_project {
    public class Noneclass_C_Form_common : Methods_C_Form_common {
        public Noneclass_C_Form_common(C_Form_common obj_this) : base(obj_this) {
        }
        
        public override void Erase() {
        }
        
        public override void M_mouse_move() {
        }
        
        /// <summary>
        /// Gives "" for any control, so no prefix is added to a hint.
        /// </summary>
        public override string M_prefix_text_hint(AL4.Ref_obj X_c) {
            return "";
        }
        
        public override void M_paint() {
        }
        
        public override void M_paint_item() {
        }
        
        public override bool M_mouse_wheel() {
            return false;
        }
        
        public override void M_Get_info() {
        }
        
        public override byte M_key_down() {
            return 0;
        }
        
        public override byte M_key_press() {
            return 0;
        }
        
        public override byte M_key_up() {
            return 0;
        }
        
        public override void M_timer() {
        }
        
        public override void M_mouse_double_click() {
        }
        
        public override void M_enter() {
        }
        
        public override void M_leave() {
        }
        
        public override void M_activated() {
        }
        
        /// <summary>
        /// Returns 0 from the closing handler, as Noneclass_C_Form does.
        /// </summary>
        public override byte M_closing() {
            return 0;
        }
    }
}
