/*
 * Supplies a do-nothing version of every table operation that a C_Paint_table reaches through
 * Methods_C_Paint_table. Setters, drawing steps, selection changes and mouse handlers ignore their
 * arguments, and every query answers zero or an empty string. Calls on the table then find no
 * rows, no columns and no selection, and they change nothing.
 */
using System.Windows.Forms;
using AL4;

namespace AL4_project {
	public class Noneclass_C_Paint_table : Methods_C_Paint_table {

		/// <summary>
		/// The table object is passed to the base constructor, and this class never reads it again.
		/// </summary>
		public Noneclass_C_Paint_table(C_Paint_table obj_this) : base(obj_this) {}

		public override void Erase(){
		}

		public override void M_Set_virtual(bool X_Yes){
		}

		/// <summary>
		/// Reports an empty table, so a loop bounded by this count runs no passes.
		/// </summary>
		public override long M_Count(){
			return 0;
		}

		public override void M_Set_lines_count(long X_New_count){
		}

		public override void M_Set_count(long X_New_count){
		}

		public override string M_Get_item(long X_Row, long X_Col){
			return "";
		}

		public override string M_(long X_Item, long X_Subitem){
			return "";
		}

		public override void M_Set_subitem(long X_Item, long X_Subitem, string X_Value){
		}

		/// <summary>
		/// The ref status argument keeps whatever value the caller put in it; only an empty string
		/// comes back.
		/// </summary>
		public override string M_Get_by_col(long X_Item, string X_Column, ref int XS_Get_by_col){
			return "";
		}

		/// <summary>
		/// The value is discarded, and the ref status argument is neither read nor written.
		/// </summary>
		public override void M_Set_by_col(long X_Item, string X_Column, string X_Value, ref int XS_Set_by_col){
		}

		public override void M_Insert(long X_Before, string X_Value){
		}

		public override void M_Insert_line(long X_Before, string X_Value){
		}

		public override void M_Write(string X_Value){
		}

		public override void M_Swap(long X_E1, long X_E2){
		}

		public override void M_Delete(long X_At){
		}

		public override void M_Clear(){
		}

		public override void M_Set_columns(ArrayStr X_A){
		}

		public override void M_Set_columns_from_text(string X_T){
		}

		public override void M_Adjust_columns(string X_W){
		}

		public override void M_Add_column(string X_C, byte X_A, double X_W){
		}

		public override void M_adjust_view_area(){
		}

		public override void M_Set_column_caption(long X_Index, string X_Caption){
		}

		public override void M_Set_show_header(bool X_Show){
		}

		public override void M_Set_column_width(long X_Index, double X_Width){
		}

		public override void M_Set_column_align(long X_Index, byte X_A){
		}

		/// <summary>
		/// Every column position is zero, and M_Column_at also answers zero for any X.
		/// </summary>
		public override double M_Column_pos(long X_I){
			return 0d;
		}

		public override void M_Set_hidden_col(long X_N){
		}

		public override void M_before_paint(){
		}

		public override void M_do_get_info(long X_subitem){
		}

		public override void M_draw_cells(double X_Y, bool X_Is_fill){
		}

		public override void M_draw_one_cell(double X_x, double X_Y, long X_i, bool X_Is_fill){
		}

		public override void M_gradient_ending(double X_x, long X_i, double X_Y){
		}

		public override long M_Count_sel(){
			return 0;
		}

		public override void M_Select(long X_Row, bool X_Do_select){
		}

		public override void M_Unselect(){
		}

		public override void M_Reset_sel(){
		}

		/// <summary>
		/// Answers zero for any starting row, the same value M_Current, M_Line_at and M_Row_at
		/// give. Zero is therefore the only row number these queries ever report.
		/// </summary>
		public override long M_Next_selected(long X_After){
			return 0;
		}

		public override void M_Set_multiselect(bool X_New_m){
		}

		public override void M_Select_all(){
		}

		public override void M_mouse_down(){
		}

		public override void M_mouse_up(){
		}

		public override void M_mouse_double_click(){
		}

		public override void M_mouse_move(){
		}

		public override void M_do_mouse_move(Ref_obj X_mouse_pos){
		}

		public override long M_Lines_visible(){
			return 0;
		}

		public override long M_Current(){
			return 0;
		}

		public override void M_Set_current_line(long X_New_line){
		}

		public override void M_Set_cur_line(long X_New_line, bool X_Clear_sel){
		}

		public override double M_Position_current_line(){
			return 0d;
		}

		public override long M_Line_at(double X_Y){
			return 0;
		}

		public override long M_Row_at(double X_Y){
			return 0;
		}

		public override long M_Column_at(double X_X){
			return 0;
		}

		/// <summary>
		/// The key reference is neither read nor changed, so keystrokes have no effect on the
		/// table.
		/// </summary>
		public override void M_Handle_key(Ref_obj X_Key){
		}
	}
}
