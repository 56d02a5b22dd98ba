/*
 * Inert method table for C_Form placeholders. Each override here ignores its arguments: setters
 * and event handlers do nothing; getters return 0, false or ""; and object-returning getters
 * return the None object of the matching class (rectangle, point, control, form, long operation).
 * Code can therefore call any of these on a placeholder form without checking for it first, and it
 * gets neutral values back.
 */
namespace AL4_project {
    public class Noneclass_C_Form : Methods_C_Form {
        public Noneclass_C_Form(C_Form obj_this) : base(obj_this) {
        }
        
        /// <summary>
        /// Empty, so erasing a placeholder form releases nothing and leaves it usable.
        /// </summary>
        public override void Erase() {
        }
        
        /// <summary>
        /// Reports no modal state, so callers branching on modality take the non-modal path.
        /// </summary>
        public override bool M_modal() {
            return false;
        }
        
        public override void M_Close() {
        }
        
        /// <summary>
        /// Gives 0 instead of a window handle, so code that needs a real window has to check for 0.
        /// </summary>
        public override long M_Window_handle() {
            return 0L;
        }
        
        public override void M_Show_application_button(bool X_Value) {
        }
        
        public override string M_Caption() {
            return "";
        }
        
        public override void M_Set_caption(string X_V) {
        }
        
        public override void M_Set_no_frame(bool X_Value_no_frame) {
        }
        
        public override void M_Set_no_borders(bool X_No_b) {
        }
        
        public override void M_Start_move() {
        }
        
        public override void M_Set_alpha(double X_Tran) {
        }
        
        public override void M_Set_colors(long X_Fore_color, long X_Back_color) {
        }
        
        public override void M_Set_icon(AL4.Ref_obj X_B) {
        }
        
        /// <summary>
        /// Returns the None rectangle instead of null, so callers can read the result without a
        /// null check.
        /// </summary>
        public override AL4.Ref_obj M_Bounds() {
            return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
        }
        
        public override void M_Set_bounds(AL4.Ref_obj X_V) {
        }
        
        /// <summary>
        /// Position and size getters all give 0, so derived values collapse; for example, M_Left()
        /// plus M_Width() gives a right edge of 0.
        /// </summary>
        public override double M_Left() {
            return 0;
        }
        
        public override void M_Set_left(double X_L) {
        }
        
        public override double M_Top() {
            return 0;
        }
        
        public override void M_Set_top(double X_T) {
        }
        
        /// <summary>
        /// The options byte is ignored together with the coordinates; nothing moves.
        /// </summary>
        public override void M_Set_position(double X_L, double X_T, byte X_Options) {
        }
        
        public override void M_Set_want_width_height(double X_New_ww, double X_New_wh) {
        }
        
        public override double M_Width() {
            return 0;
        }
        
        /// <summary>
        /// Because setters store nothing, calling M_Set_width(100) and then M_Width() still gives
        /// 0.
        /// </summary>
        public override void M_Set_width(double X_W) {
        }
        
        public override double M_Height() {
            return 0;
        }
        
        public override void M_Set_height(double X_H) {
        }
        
        public override void M_Set_size(double X_New_width, double X_New_height, byte X_Options) {
        }
        
        public override void M_Stay_on_top(bool X_Top) {
        }
        
        public override void M_Set_size_min(double X_Width, double X_Height) {
        }
        
        public override void M_store_local_monitors() {
        }
        
        /// <summary>
        /// The client area also reports 0 by 0, whatever the outer size calls were given.
        /// </summary>
        public override double M_Client_width() {
            return 0;
        }
        
        public override double M_Client_height() {
            return 0;
        }
        
        /// <summary>
        /// Returns the None point rather than null.
        /// </summary>
        public override AL4.Ref_obj M_Client_pos() {
            return C_Geometry.St_point.NoneObj_St_point.hard_link;
        }
        
        public override void M_Set_client_size(double X_W, double X_H, byte X_Options) {
        }
        
        public override void M_command() {
        }
        
        public override bool M_accept() {
            return false;
        }
        
        /// <summary>
        /// Reports the None control as the sender, and the alias lookups below give "", so
        /// sender-based dispatch finds no match.
        /// </summary>
        public override AL4.Ref_obj M_sender() {
            return C_Control.NoneObj_C_Control.hard_link;
        }
        
        public override string M_sender_alias() {
            return "";
        }
        
        public override string M_menu_or_sender_alias() {
            return "";
        }
        
        public override void M_activated() {
        }
        
        public override void M_deactivated() {
        }
        
        /// <summary>
        /// Both M_Visible and M_Hidden return false, so one cannot be taken as the negation of the
        /// other on a placeholder.
        /// </summary>
        public override bool M_Visible() {
            return false;
        }
        
        public override bool M_Hidden() {
            return false;
        }
        
        public override void M_Show() {
        }
        
        public override void M_Show_no_activate() {
        }
        
        public override void M_Hide() {
        }
        
        public override void M_shown() {
        }
        
        /// <summary>
        /// Returns 0 from the closing handler.
        /// </summary>
        public override byte M_closing() {
            return 0;
        }
        
        public override void M_closed() {
        }
        
        public override void M_message(string X_Text) {
        }
        
        /// <summary>
        /// Always answers false without showing anything.
        /// </summary>
        public override bool M_ask(string X_A) {
            return false;
        }
        
        /// <summary>
        /// Gives the None form, so there is never a current modal dialog to act on.
        /// </summary>
        public override AL4.Ref_obj M_Current_modal_dialog() {
            return C_Form.NoneObj_C_Form.hard_link;
        }
        
        public override void M_menu_item() {
        }
        
        public override void M_popup_menu(string X_Menu) {
        }
        
        public override void M_Track_submenu_items_select(bool X_Track) {
        }
        
        public override byte M_Column_layout(string X_Alias) {
            return 0;
        }
        
        /// <summary>
        /// A count of 0 means any loop over columns from 0 up to this count runs no times, and
        /// M_Column_alias returns "" for any index.
        /// </summary>
        public override long M_Columns_count() {
            return 0L;
        }
        
        public override string M_Column_alias(long X_Index) {
            return "";
        }
        
        public override void M_new_column(string X_Alias, byte X_Layout, AL4.Ref_obj X_Sizes) {
        }
        
        public override void M_initial_column() {
        }
        
        /// <summary>
        /// Column lookups by alias give 0 or "" for any alias, known or unknown.
        /// </summary>
        public override long M_Column_handle(string X_Alias) {
            return 0L;
        }
        
        public override void M_Set_current_column(string X_Alias) {
        }
        
        public override byte M_Current_column_layout() {
            return 0;
        }
        
        public override byte M_Column_controls_layout(string X_Alias) {
            return 0;
        }
        
        public override void M_Set_column_controls_layout(byte X_CL) {
        }
        
        public override bool M_Column_uses_margins(string X_Alias) {
            return false;
        }
        
        public override void M_Set_column_margins(string X_Alias, bool X_Use_margins) {
        }
        
        public override bool M_column_hidden(string X_Alias) {
            return false;
        }
        
        public override double M_Column_width(string X_Col) {
            return 0;
        }
        
        public override void M_Set_column_width(double X_New_width) {
        }
        
        public override void M_Set_column_width_by_alias(string X_Col, double X_New_width) {
        }
        
        public override void M_Set_column_label_width(double X_L) {
        }
        
        public override double M_Column_height(string X_Col) {
            return 0;
        }
        
        public override double M_Column_top(string X_Col) {
            return 0;
        }
        
        public override void M_Set_column_height(double X_New_height) {
        }
        
        public override void M_Set_column_height_by_alias(string X_Col, double X_New_height) {
        }
        
        public override void M_Set_column_auto_arrange(bool X_Enable) {
        }
        
        public override void M_Set_column_font(string X_Face, double X_Size, string X_Styles) {
        }
        
        public override byte M_Mobile_configuration() {
            return 0;
        }
        
        public override void M_Set_mobile_configuration(byte X_MC) {
        }
        
        /// <summary>
        /// Returns the None control, so focus tracking on a placeholder has no active control.
        /// </summary>
        public override AL4.Ref_obj M_Get_active() {
            return C_Control.NoneObj_C_Control.hard_link;
        }
        
        public override void M_Set_active(AL4.Ref_obj X_C) {
        }
        
        /// <summary>
        /// Mouse, paint, key, timer and change handlers are empty, so events delivered to a
        /// placeholder are dropped.
        /// </summary>
        public override void M_click() {
        }
        
        public override void M_mouse_move() {
        }
        
        public override void M_mouse_down() {
        }
        
        public override void M_mouse_up() {
        }
        
        public override void M_mouse_double_click() {
        }
        
        /// <summary>
        /// Returns false from the wheel handler, as M_paint_skip does below.
        /// </summary>
        public override bool M_mouse_wheel() {
            return false;
        }
        
        public override void M_enter() {
        }
        
        public override void M_leave() {
        }
        
        public override void M_paint() {
        }
        
        public override void M_paint_item() {
        }
        
        public override bool M_paint_skip() {
            return false;
        }
        
        public override void M_Set_default(AL4.Ref_obj X_Def) {
        }
        
        public override void M_Set_cancel(AL4.Ref_obj X_Canc) {
        }
        
        public override AL4.Ref_obj M_Get_popup_point() {
            return C_Geometry.St_point.NoneObj_St_point.hard_link;
        }
        
        public override void M_Set_popup_point(AL4.Ref_obj X_Pt) {
        }
        
        public override byte M_mouse_button() {
            return 0;
        }
        
        public override AL4.Ref_obj M_mouse() {
            return C_Geometry.St_point.NoneObj_St_point.hard_link;
        }
        
        public override double M_vertical_wheel() {
            return 0;
        }
        
        public override double M_horizontal_wheel() {
            return 0;
        }
        
        /// <summary>
        /// The key handlers all return 0.
        /// </summary>
        public override byte M_key_down() {
            return 0;
        }
        
        public override byte M_key_up() {
            return 0;
        }
        
        public override byte M_key_press() {
            return 0;
        }
        
        public override void M_timer() {
        }
        
        public override void M_moved() {
        }
        
        public override void M_resize() {
        }
        
        public override void M_value_change() {
        }
        
        public override void M_Notify_value_change(AL4.Ref_obj X_C) {
        }
        
        public override void M_selection_change() {
        }
        
        /// <summary>
        /// Never reports being inside a change, and M_Any_change does nothing.
        /// </summary>
        public override bool M_In_any_change() {
            return false;
        }
        
        public override void M_Any_change() {
        }
        
        /// <summary>
        /// The suspend and resume pairs are all empty, so their calls need not balance on a
        /// placeholder.
        /// </summary>
        public override void M_do_suspend_layout() {
        }
        
        public override void M_Suspend_layout() {
        }
        
        public override void M_resume_layout() {
        }
        
        public override void M_do_resume_layout() {
        }
        
        public override bool M_disabled() {
            return false;
        }
        
        public override bool M_hidden_control() {
            return false;
        }
        
        public override void M_scrolled() {
        }
        
        /// <summary>
        /// Gives the None long operation, so progress code gets a placeholder instead of null.
        /// </summary>
        public override AL4.Ref_obj M_Long_operation() {
            return C_Long_operation.NoneObj_C_Long_operation.hard_link;
        }
        
        public override void M_operation_started(byte X_Kind, AL4.Ref_obj X_Sender) {
        }
        
        public override void M_operation_ended(byte X_Kind) {
        }
        
        public override void M_timer_deactivated(AL4.Ref_obj X_T) {
        }
        
        public override void M_enable(bool X_E) {
        }
        
        /// <summary>
        /// Saving and restoring bounds are both empty, so nothing is stored or read for any app,
        /// section or key.
        /// </summary>
        public override void M_Save_bounds(string X_App, string X_Section, string X_What) {
        }
        
        public override void M_Restore_bounds(string X_App, string X_Section, string X_What) {
        }
        
        public override byte M_State() {
            return 0;
        }
        
        public override void M_Set_state(byte X_Value) {
        }
        
        public override void M_Process() {
        }
        
        public override void M_Process_level(long X_Level) {
        }
        
        public override void M_ready(string X_Result_to_set) {
        }
        
        /// <summary>
        /// Returns "" at once without showing the form or waiting for a result.
        /// </summary>
        public override string M_Show_modal(AL4.Ref_obj X_Parent) {
            return "";
        }
        
        public override void M_Get_info() {
        }
        
        public override string M_version_layout() {
            return "";
        }
        
        public override void M_Invalidate() {
        }
        
        public override void M_Auto_height() {
        }
        
        public override void M_decorate_ask_message_dialog(AL4.Ref_obj X_d) {
        }
        
        public override void M_Make_tool_window(bool X_Yes) {
        }
        
        /// <summary>
        /// A placeholder never counts as the main form.
        /// </summary>
        public override bool M_Is_main_form() {
            return false;
        }
        
        public override void M_Set_form_progress(long X_Value) {
        }
    }
}
