/*
 * Supplies a do-nothing set of tree methods. Every override has an empty body or returns a fixed
 * neutral value: 0, false, or the shared NoneObj_St_tree_node. Calls made through it change no
 * state and report an empty tree. Only the constructor passes anything on, handing the object to
 * the base class.
 */
namespace AL4_project {
 public class Noneclass_C_Paint_tree : Methods_C_Paint_tree {
  public Noneclass_C_Paint_tree(C_Paint_tree obj_this) : base(obj_this) {
  }
  public override void Erase() {
//ERASE virtual override
  }
  public override void M_Set_data(long X_Node, AL4.Ref_obj X_Obj) {
//M_SET_DATA 
  }
  public override void M_Clear() {
//M_CLEAR 
  }
  /// <summary>
  /// Returns 0 for any index; the other long-returning queries below follow the same rule.
  /// </summary>
  public override long M_Root(long X_Index) {
//M_ROOT 
   return 0;
  }
  /// <summary>
  /// Returns a hard link to the shared placeholder node rather than a null reference.
  /// </summary>
  public override AL4.Ref_obj M_Node(long X_Id) {
//M_NODE ref C_Paint_tree.St_tree_node
   return C_Paint_tree.St_tree_node.NoneObj_St_tree_node.hard_link;
  }
  public override void M_reset_cache(long X_Id) {
//M_RESET_CACHE 
  }
  public override void M_Update_node(long X_Id, AL4.Ref_obj X_Value) {
//M_UPDATE_NODE 
  }
  /// <summary>
  /// Inserts nothing and reports id 0 whatever the parent, position or text.
  /// </summary>
  public override long M_Insert(long X_Parent_node, long X_Index, string X_Value) {
//M_INSERT 
   return 0;
  }
  public override void M_Delete(long X_Id) {
//M_DELETE 
  }
  public override void M_Move(long X_Id, long X_New_parent, long X_Position) {
//M_MOVE 
  }
  public override long M_Next_sibling(long X_Id) {
//M_NEXT_SIBLING 
   return 0;
  }
  public override long M_Prev_sibling(long X_Id) {
//M_PREV_SIBLING 
   return 0;
  }
  public override void M_Set_image(long X_Index, string X_Value) {
//M_SET_IMAGE 
  }
  /// <summary>
  /// Every node reads as collapsed; the Expand and Collapse overrides below do nothing, so this
  /// result never changes.
  /// </summary>
  public override bool M_Is_expanded(long X_Id) {
//M_IS_EXPANDED 
   return false;
  }
  public override void M_Collapse(long X_Id) {
//M_COLLAPSE 
  }
  public override void M_Expand(long X_Id) {
//M_EXPAND 
  }
  public override void M_Expand_all() {
//M_EXPAND_ALL 
  }
  public override void M_Collapse_all() {
//M_COLLAPSE_ALL 
  }
  /// <summary>
  /// Requests no repaint; M_before_paint and M_draw_node below are empty as well, so nothing is
  /// drawn.
  /// </summary>
  public override void M_Invalidate_all() {
//M_INVALIDATE_ALL 
  }
  public override long M_Count_root() {
//M_COUNT_ROOT 
   return 0;
  }
  public override long M_Count() {
//M_COUNT 
   return 0;
  }
  public override long M_Count_children(long X_Id, bool X_Visible_only, bool X_Expanded_only) {
//M_COUNT_CHILDREN 
   return 0;
  }
  public override long M_Node_at_line(long X_Line) {
//M_NODE_AT_LINE 
   return 0;
  }
  public override long M_node_at_line1(long X_Line) {
//M_NODE_AT_LINE1 
   return 0;
  }
  public override long M_Line_of(long X_Id) {
//M_LINE_OF 
   return 0;
  }
  public override long M_subnode_at_line(long X_Parent, long X_Rest) {
//M_SUBNODE_AT_LINE 
   return 0;
  }
  public override long M_Level(long X_Id) {
//M_LEVEL 
   return 0;
  }
  public override void M_Select(long X_Id) {
//M_SELECT 
  }
  public override void M_before_paint() {
//M_BEFORE_PAINT virtual override
  }
  public override void M_draw_node(double X_Y) {
//M_DRAW_NODE 
  }
  public override void M_Set_icons(AL4.ArrayStr X_Array) {
//M_SET_ICONS 
  }
  public override void M_Set_node_icons(long X_Node, long X_Icon, long X_State) {
//M_SET_NODE_ICONS 
  }
  public override void M_mouse_down() {
//M_MOUSE_DOWN virtual override
  }
  public override void M_mouse_double_click() {
//M_MOUSE_DOUBLE_CLICK virtual override
  }
  public override void M_Handle_key(AL4.Ref_obj X_Key) {
//M_HANDLE_KEY ref C_Event_key
  }
  public override long M_Current() {
//M_CURRENT 
   return 0;
  }
 }
}
