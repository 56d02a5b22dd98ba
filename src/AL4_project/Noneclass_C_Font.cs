/*
 * Inert method table installed on the None and Dummy fonts by init_class_C_Font. Each override
 * here does nothing, returns "" or returns the None font's hard link, so calls made on a
 * placeholder font neither change state nor fail. Erase is empty as well, so erasing a placeholder
 * leaves it intact.
 */
namespace AL4_project {
    public class Noneclass_C_Font : Methods_C_Font {
        public Noneclass_C_Font(C_Font obj_this) : base(obj_this) {
        }
        
        public override void Erase() {
        }
        
        /// <summary>
        /// Returning the None font's link means a chain of style calls on a placeholder keeps
        /// landing on the None font and on this same inert table.
        /// </summary>
        public override AL4.Ref_obj M_Bolded() {
            return C_Font.NoneObj_C_Font.hard_link;
        }
        
        public override AL4.Ref_obj M_Unbolded() {
            return C_Font.NoneObj_C_Font.hard_link;
        }
        
        public override AL4.Ref_obj M_Ital() {
            return C_Font.NoneObj_C_Font.hard_link;
        }
        
        public override AL4.Ref_obj M_Unitalized() {
            return C_Font.NoneObj_C_Font.hard_link;
        }
        
        public override AL4.Ref_obj M_Underlined() {
            return C_Font.NoneObj_C_Font.hard_link;
        }
        
        public override AL4.Ref_obj M_Ununderlined() {
            return C_Font.NoneObj_C_Font.hard_link;
        }
        
        public override void M_Update_handle() {
        }
        
        public override void M_recreate_handle() {
        }
        
        public override void M_Set_face(string X_F) {
        }
        
        public override void M_Set_size(double X_S) {
        }
        
        public override void M_Set_styles(string X_S) {
        }
        
        /// <summary>
        /// Gives "" rather than a list of style names, so callers see no styles at all.
        /// </summary>
        public override string M_Get_styles() {
            return "";
        }
        
        public override void M_Set_style(byte X_A, bool X_Set) {
        }
        
        public override void M_Set_charset(long X_C) {
        }
    }
}
