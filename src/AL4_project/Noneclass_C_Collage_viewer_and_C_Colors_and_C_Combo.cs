/*
 * Declares a color data type and a combo-box control type. Each type also has an inert methods
 * class that replaces the real methods on its NONE object, and the collage viewer gets one of
 * these too. Every object keeps its state in a data class (C_Colors, C_Combo) and reaches its
 * operations through a separate methods object via Do. That object's THIS falls back to the type's
 * NONE object when it has no target. C_Combo methods never touch the widget directly: each passes
 * the stored F_Handle to a static C_AL4_form call, and a selection change is reported to the
 * owning form afterward. The RTTI overrides expose fields by index, so generic code can read or
 * set them without knowing the type. init_class_C_Colors and init_class_C_Combo must run before
 * THIS falls back or M_New_combo runs, because the NONE statics stay null until then.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Media;
using System.Reflection.Emit;
using Microsoft.Win32;
using System.Drawing.Imaging;
#pragma warning disable 1591
namespace AL4_project {
/// <summary>
/// Behavior set for the collage viewer's NONE object: every override does nothing and returns
/// false, zero, or another type's NONE reference, so calls on a missing viewer have no effect.
/// </summary>
public class Noneclass_C_Collage_viewer : Methods_C_Collage_viewer
{     //////////////////////////////////////// 
///       Constructor Noneclass_C_Collage_viewer
// 
public Noneclass_C_Collage_viewer(C_Collage_viewer obj_this) : base(obj_this) { }
public override void Erase() { }
public override void M_before_CONSTRUCT() { }
public override void M_after_CONSTRUCT() { }
public override bool M_accept() { return false; }
public override void M_command() { }
public override void M_do_command_line() { }
public override void M_open_file(string X_File) { }
public override void M_show_image_caption(AL4.Ref_obj X_im) { }
/// <summary>
/// Returns the image type's NONE hard link rather than null, so callers can keep calling methods on
/// the result.
/// </summary>
public override AL4.Ref_obj M_Current_image() { return C_Image.NoneObj_C_Image.hard_link; }
public override void M_open_dir(string X_Path) { }
public override void M_Deactivate_timer_1() { }
public override void M_Activate_timer_1() { }
/// <summary>
/// Returns 0 whatever name is given.
/// </summary>
public override long M_find_image(string X_F) { return 0; }
public override void M_timer() { }
public override bool M_do_scroll_by_timer() { return false; }
public override void M_rescan_dir(bool X_Initial) { }
public override void M_move_to_same_subfolder() { }
public override void M_Read_catalog(AL4.ArrayStr X_Cat) { }
public override long M_count_files_in_dir(string X_Path, long X_From) { return 0; }
public override void M_build_collage() { }
public override bool M_same_path(long X_Index1, long X_Index2) { return false; }
public override double M_MIN_DESIRE() { return 0; }
public override double M_Gap_as_pixels() { return 0; }
public override double M_fit_w(AL4.Ref_obj X_im) { return 0; }
public override double M_fit_h(AL4.Ref_obj X_im) { return 0; }
/// <summary>
/// Returns 0 without reading X_Start or X_R.
/// </summary>
public override long M_build_block(long X_Start, AL4.Ref_obj X_R) { return 0; }
public override void M_paint() { }
public override void M_paint_single() { }
public override void M_Set_next(long X_Value) { }
public override void M_paint_dir() { }
public override double M_find_max_bottom(long X_Index) { return 0; }
public override long M_active_scroll_button() { return 0; }
public override void M_mouse_move() { }
public override bool M_select_by_mouse() { return false; }
public override void M_resize() { }
public override void M_moved() { }
public override void M_shown() { }
public override void M_menu_item() { }
public override void M_mouse_down() { }
public override void M_scroll_by_mouse() { }
public override void M_mouse_up() { }
public override bool M_mouse_wheel() { return false; }
public override void M_do_mouse_wheel(double X_value) { }
public override void M_do_wheel(double X_value, bool X_One_page) { }
public override void M_apply_wheel(double X_value) { }
/// <summary>
/// Both key handlers, down and up, report 0 as a byte.
/// </summary>
public override byte M_key_down() { return 0; }
public override void M_go_next_image(long X_special) { }
public override void M_go_previous_image() { }
public override bool M_do_key_special(long X_special) { return false; }
public override void M_do_key_char() { }
public override byte M_key_up() { return 0; }
/// <summary>
/// Like M_Current_image, returns a NONE point instead of null.
/// </summary>
public override AL4.Ref_obj M_Mice() { return C_Geometry.St_point.NoneObj_St_point.hard_link; }
public override void M_mouse_double_click() { }
}
/// <summary>
/// Methods object for C_Colors; it holds no state beyond This_obj and adds nothing to the base
/// construct step.
/// </summary>
public class Methods_C_Colors : AL4.Methods_AL4_object
{     //////////////////////////////////////// 
///      THIS
// 
		public C_Colors THIS { get { 
			// With no bound target, THIS yields the shared NONE color object, so method code does
			// not dereference null here; this relies on init_class_C_Colors having set that
			// static.
			if(This_obj == null) {
				return C_Colors.NoneObj_C_Colors;
			}
			return ((C_Colors)(This_obj)); } }
	 		/// <summary>
	 		/// Binds the methods object to its data object; the C_Colors constructor calls this
	 		/// with itself.
	 		/// </summary>
	 		public Methods_C_Colors(C_Colors obj_this) {
				 This_obj=obj_this; }
 		/// <summary>
 		/// The parameterless form leaves This_obj null, so THIS returns the NONE object until a
 		/// target is set.
 		/// </summary>
 		public Methods_C_Colors() {}
		/// <summary>
		/// Only the base CONSTRUCT runs; C_Colors has no per-instance setup of its own.
		/// </summary>
		public override void CONSTRUCT(){      base.CONSTRUCT();
  		 }
}
/// <summary>
/// Color data class whose only reflected field is the static DATA table, so an instance carries no
/// values of its own and every RTTI setter refuses writes.
/// </summary>
public class C_Colors :  AL4.AL4_object
{
  public static int First_localize_item_C_Colors;
 /// <summary>
 /// Fixed type code 54 that generic RTTI code reads to identify this class.
 /// </summary>
 public override int RTTI_object_type() {
	return 54;
}
 /// <summary>
 /// Only index 0 is visible through reflection; any other index gets an empty name and 0 from the
 /// info query.
 /// </summary>
 public override int RTTI_object_field_count() {
  return 1;
}
 public override string RTTI_object_field_name(int index) {
 switch(index) {
 case 0:
    return "DATA"; //DATA
 			}
  return "";
} // RTTI_object_field_name
 /// <summary>
 /// For field 0, selectors What 0 to 3 return fixed descriptors and What 4 returns the live
 /// DATA.Count; any other index or selector falls through to 0.
 /// </summary>
 public override int RTTI_object_info_field(int index,int What) {
 switch(index) {
 case 0: {
    switch(What) {
    case 0: return 5;
    case 1: return 1;
    case 2: return 1;
    case 3: return 1;
    case 4: return DATA.Count;
    }
    }break;
 			}
  return 0;
} // RTTI_object_info_field
 /// <summary>
 /// DATA is never exposed as text, so reads return "" for every index.
 /// </summary>
 public override string RTTI_object_get_string(int index,int Index_in_array) {
 switch(index) {
 case 0: // DATA
   return "";
 			}
  return "";
 } // RTTI_object_get_string
 /// <summary>
 /// This and the three following setters return false for DATA and for unknown indices, telling the
 /// caller the assignment was not applied.
 /// </summary>
 public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
 switch(index) {
 case 0: // DATA
   return false; 
 			}
  return false;
 } // RTTI_object_set_bool
 public override bool RTTI_object_set_int(int index,long Value,int Index_in_array) {
 switch(index) {
 case 0: // DATA
   return false; 
 			}
  return false;
 } // RTTI_object_set_int
 public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
 switch(index) {
 case 0: // DATA
  return false; 
 			}
  return false;
 } // RTTI_object_set_real
 public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
 switch(index) {
 case 0: // DATA
  return false;
}
  return false;
 } // RTTI_object_set_string
	 /// <summary>
	 /// Write is the object that receives stores: for ordinary instances it is the object itself,
	 /// for the NONE object it is the dummy set in init_class_C_Colors.
	 /// </summary>
	 public C_Colors Write { get { // get statement
	 return ((C_Colors)(this.write)); } set { this.write = value; } }
 
 ///////   NEW
 ///////   <summary> New C_Colors</summary>
public static AL4.Ref_obj /*class C_Colors*/ New() {
// Builds a live instance: hard link tagged 0, weak link tagged 1, Write pointing at itself, and
// the methods object bound to the object reached through the weak link; the hard link is returned.
C_Colors Result = new C_Colors();
{ Result.hard_link = new AL4.Ref_obj(Result, 0); Result.weak_link = new AL4.Ref_obj(Result, 1); }
Result.Write=Result; Result.Do.This_obj = Result.weak_link.Obj;
// Both initializers are empty for this type, yet New still calls them in the same order
// C_Combo.New uses, simple fields first.
C_Colors.Do_init_fields_simple(Result);
C_Colors.Do_init_fields_not_simple(Result);
 return Result.hard_link;
}//New
public static void Do_init_fields_simple(C_Colors Result) {
	}
public static void Do_init_fields_not_simple(C_Colors Result) {
}
/// <summary>
/// Called here only by init_class_C_Colors: the hard link gets tag 2 and neither field initializer
/// runs.
/// </summary>
public static AL4.Ref_obj New_nofields() {C_Colors Result=new C_Colors();  { Result.hard_link = new AL4.Ref_obj(Result,2); Result.weak_link = new AL4.Ref_obj(Result,1); }
Result.Write=Result; Result.Do.This_obj = Result.weak_link.Obj;;  return Result.hard_link; }//New
/// <summary>
/// Creates a fully initialized instance, records owner through Owned_by, then returns the hard
/// link.
/// </summary>
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
AL4.Ref_obj Result = /*C_Colors*/ New();
Result.Obj.Owned_by(owner);
return Result;
}//New_owned
 /// <summary>
 /// Sets up the NONE object: its hard_link.Count is forced to -1 and Is_NONE_object is raised.
 /// </summary>
 public static void init_class_C_Colors() { NoneObj_C_Colors=((C_Colors)(New_nofields().Obj)); NoneObj_C_Colors.hard_link.Count = -1; NoneObj_C_Colors.Is_NONE_object = true;
// A second instance becomes the dummy, and the NONE object's write is redirected to it, so stores
// made through .write on the NONE object land on the dummy and the NONE object stays unchanged.
DummyObj_C_Colors = ((C_Colors)(New_nofields().Obj)); NoneObj_C_Colors.write = DummyObj_C_Colors;
// Both special objects get the inert Noneclass_C_Colors methods, replacing the Methods_C_Colors
// their constructor created.
NoneObj_C_Colors.DO = new Noneclass_C_Colors(NoneObj_C_Colors);
DummyObj_C_Colors.DO = new Noneclass_C_Colors(DummyObj_C_Colors);
}
//////////////////////////////////////// 
///  NONE_base_obj
public static C_Colors NoneObj_C_Colors;
public static C_Colors DummyObj_C_Colors;
 /// <summary>
 /// Returns null, reporting no base-level NONE object, whereas C_Combo reports C_Control's.
 /// </summary>
 public override AL4.AL4_object NONE_base_obj() { return null; }//NONE_base_obj
 public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_C_Colors.hard_link; }
 /// <summary>
 /// Shared by all instances; filled once in the static constructor with a single empty entry, so
 /// DATA.Count is 1.
 /// </summary>
 public static AL4.FixAStr/*C_Colors.DATA*/ DATA;
 /// <summary>
 /// Casts the base DO to this type's methods class; after init_class_C_Colors it is a
 /// Noneclass_C_Colors on the NONE and dummy objects.
 /// </summary>
 public Methods_C_Colors Do {get {return (((Methods_C_Colors)(this.DO)));}}
   /// <summary>
   /// Every instance starts with its own Methods_C_Colors bound to it.
   /// </summary>
   public C_Colors() {DO = new Methods_C_Colors(this);}
 static C_Colors() {
  First_localize_item_C_Colors = 0;
  // The static constructor builds DATA before any member of C_Colors is first used.
  string[] Data_items = new string[1];
  Data_items[0] = "";
  DATA = new AL4.FixAStr(Data_items);
 }
}  // C_Colors
/// <summary>
/// Methods for the NONE and dummy color objects; Erase on them does nothing.
/// </summary>
public class Noneclass_C_Colors : Methods_C_Colors
{     //////////////////////////////////////// 
///       Constructor Noneclass_C_Colors
// 
public Noneclass_C_Colors(C_Colors obj_this) : base(obj_this) { }
public override void Erase() { }
}
/// <summary>
/// Combo-box methods layered on the control methods. Every operation reads F_Handle from the bound
/// C_Combo and forwards it to a static C_AL4_form call, and the row-based methods funnel through
/// M_Count, M_Get_item and M_Set_item.
/// </summary>
public class Methods_C_Combo : Methods_C_Control
{     //////////////////////////////////////// 
///      THIS
// 
		public C_Combo THIS { get { 
			// Falls back to the NONE combo when unbound, so F_Handle reads below resolve against
			// that object.
			if(This_obj == null) {
				return C_Combo.NoneObj_C_Combo;
			}
			return ((C_Combo)(This_obj)); } }
	 		public Methods_C_Combo(C_Combo obj_this) {
				 This_obj=obj_this; }
 		public Methods_C_Combo() {}
		/// <summary>
		/// Uses the shared recursion counter. It throws before entering once the depth limit is
		/// passed. In the catch, a too-deep error is reported via Any_exception, rethrown while
		/// nested (counter above 1) and swallowed at the outermost call. The finally always undoes
		/// the increment.
		/// </summary>
		public override void M_create_control(){      if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
      AL4.AL4_system.Recursion_counter++;
       // Writes go through .write so that on the NONE combo they reach the dummy; bottom anchoring
       // is enabled before the native combo is created and its handle stored in F_Handle.
       try {
        ((C_Control)(THIS.hard_link.Obj.write)).F_Can_anchor_bottom=true;
        ((C_Control)(THIS.hard_link.Obj.write)).F_Handle=C_AL4_form.M_Create_combo(THIS.hard_link);
       } catch(AL4.TooDeepRecursionException e) {AL4.AL4_system.Any_exception(e); if(AL4.AL4_system.Recursion_counter > 1) throw;return ; }
       finally { AL4.AL4_system.Recursion_counter--; }
 		return ;
 		 } //end of M_create_control
		/// <summary>
		/// Clearing is done by setting the item list from an empty string, under the same recursion
		/// guard as M_create_control.
		/// </summary>
		public override void M_Clear(){      if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
      AL4.AL4_system.Recursion_counter++;
       try {
        THIS.Do.M_Set_items("");
       } catch(AL4.TooDeepRecursionException e) {AL4.AL4_system.Any_exception(e); if(AL4.AL4_system.Recursion_counter > 1) throw;return ; }
       finally { AL4.AL4_system.Recursion_counter--; }
 		return ;
 		 } //end of M_Clear
/// <summary>
/// Hands the whole item text to the form layer in one call; M_Clear and M_New_combo both go through
/// here.
/// </summary>
public virtual void M_Set_items(string X_V){
  C_AL4_form.M_Set_combo_items(((C_Combo)(THIS.hard_link.Obj)).F_Handle,X_V);
 		return ;
 		 } //end of M_Set_items
/// <summary>
/// Joins the array into one string, appending CR LF after each item, then passes a prefix of it to
/// M_Set_items.
/// </summary>
public virtual void M_Set_array(AL4.ArrayStr X_V){string Result = "";
string Item = "";
 int tCount1 = X_V.Count;
// X_V.Count is read once before the loop, so the join covers the items present at entry.
for (int Cnt_Item = 0;Cnt_Item < tCount1;Cnt_Item++) {
 {Item=X_V.get_str(Cnt_Item);
{object[] __ss_args = new object[4]; __ss_args[0] = Result; __ss_args[1] = Item; __ss_args[2] = '\r'; __ss_args[3] = '\n'; Result = string.Concat(__ss_args); }}
}
THIS.Do.M_Set_items((AL4.AL4_system.Substring(Result,0,Result.Length - 1 - string.Concat('\r', '\n').Length)));
 		return ;
 		 } //end of M_Set_array
/// <summary>
/// Asks the form layer for the native combo's item count; if a too-deep error is swallowed at the
/// outermost level, the result is 0.
/// </summary>
public override long M_Count(){long Result = 0;
 if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
 AL4.AL4_system.Recursion_counter++;
 Result= 0;
 try {
  Result=(long)(C_AL4_form.M_Get_combo_count_items(((C_Combo)(THIS.hard_link.Obj)).F_Handle));
  return Result;
 } catch(AL4.TooDeepRecursionException e) {AL4.AL4_system.Any_exception(e); if(AL4.AL4_system.Recursion_counter > 1) throw; return 0;} finally { AL4.AL4_system.Recursion_counter--; }
 		 } //end of M_Count
/// <summary>
/// X_Col is not used. Rows outside 0 to M_Count()-1 return "" without calling the form layer, so
/// with three items, row 3 or row -1 gives "".
/// </summary>
public override string M_Get_item(long X_Row,long X_Col){string Result = "";
 if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
 AL4.AL4_system.Recursion_counter++;
 Result="";
 try {
  if(X_Row >= 0 &&  X_Row < THIS.Do.M_Count()) {
   Result=(string)(C_AL4_form.M_Combo_get_item(((C_Combo)(THIS.hard_link.Obj)).F_Handle,X_Row));
  };
  return Result;
 } catch(AL4.TooDeepRecursionException e) {AL4.AL4_system.Any_exception(e); if(AL4.AL4_system.Recursion_counter > 1) throw; return "";} finally { AL4.AL4_system.Recursion_counter--; }
 		 } //end of M_Get_item
/// <summary>
/// Replaces row X_Row when it exists, appends when X_Row equals the count, and ignores any other
/// row. With three items, row 2 is replaced, row 3 is added through M_Add_item, and row 5 changes
/// nothing; X_Col is not used.
/// </summary>
public override void M_Set_item(long X_Row,long X_Col,string X_Value){
 if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
 AL4.AL4_system.Recursion_counter++;
 try {
  // M_Count is queried again in the else branch, so the count is read from the widget up to twice
  // per call.
  if(X_Row >= 0 &&  X_Row < THIS.Do.M_Count()) {
   C_AL4_form.M_Combo_set_item(((C_Combo)(THIS.hard_link.Obj)).F_Handle,X_Row,X_Value);
  }else  if(X_Row ==  THIS.Do.M_Count()) {
   THIS.Do.M_Add_item(X_Value);
  };
 } catch(AL4.TooDeepRecursionException e) {AL4.AL4_system.Any_exception(e); if(AL4.AL4_system.Recursion_counter > 1) throw;return ; }
 finally { AL4.AL4_system.Recursion_counter--; }
 		return ;
 		 } //end of M_Set_item
/// <summary>
/// Single-column shortcut that reads column 0 through M_Get_item and so shares its range check.
/// </summary>
public virtual string M_Item(long X_Row){string Result = "";
 Result=(string)(THIS.Do.M_Get_item(X_Row,0));
 		return Result;
 		 } //end of M_Item
/// <summary>
/// Single-column shortcut for M_Set_item, so it too can append at row M_Count().
/// </summary>
public virtual void M_Item_set(long X_Row,string X_Value){
 THIS.Do.M_Set_item(X_Row,0,X_Value);
 		return ;
 		 } //end of M_Item_set
/// <summary>
/// Returns the form layer's result unchanged, cast to long; no range check happens here.
/// </summary>
public virtual long M_Find(string X_F){long Result = 0;
 Result=(long)(C_AL4_form.M_Find_combo_item(((C_Combo)(THIS.hard_link.Obj)).F_Handle,X_F));
 		return Result;
 		 } //end of M_Find
/// <summary>
/// Appends through the form layer and returns its result as long; M_Set_item uses this when the row
/// equals the count.
/// </summary>
public virtual long M_Add_item(string X_A){long Result = 0;
 Result=(long)(C_AL4_form.M_Add_combo_item(((C_Combo)(THIS.hard_link.Obj)).F_Handle,X_A));
 		return Result;
 		 } //end of M_Add_item
/// <summary>
/// X_I is passed through without the range check that M_Set_item applies.
/// </summary>
public virtual void M_Insert_item(long X_I,string X_V){
  C_AL4_form.M_Insert_combo_item(((C_Combo)(THIS.hard_link.Obj)).F_Handle,X_I,X_V);
 		return ;
 		 } //end of M_Insert_item
/// <summary>
/// Text is the item at the current index; when M_Current returns an index outside 0 to M_Count()-1,
/// M_Get_item's range check yields "".
/// </summary>
public override string M_Get_text(){string Result = "";
 if(AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) throw new AL4.TooDeepRecursionException();
 AL4.AL4_system.Recursion_counter++;
 Result="";
 try {
  Result=THIS.Do.M_Get_item(THIS.Do.M_Current(),0);
  return Result;
 } catch(AL4.TooDeepRecursionException e) {AL4.AL4_system.Any_exception(e); if(AL4.AL4_system.Recursion_counter > 1) throw; return "";} finally { AL4.AL4_system.Recursion_counter--; }
 		 } //end of M_Get_text
/// <summary>
/// Same value as M_Current.
/// </summary>
public virtual long M_Selected(){long Result = 0;
 Result=THIS.Do.M_Current();
 		return Result;
 		 } //end of M_Selected
/// <summary>
/// Reads the selected index from the native combo on every call; nothing is cached here.
/// </summary>
public virtual long M_Current(){long Result = 0;
 Result=(long)(C_AL4_form.M_Get_combo_current_index(((C_Combo)(THIS.hard_link.Obj)).F_Handle));
 		return Result;
 		 } //end of M_Current
/// <summary>
/// Sets the index first, then calls M_Any_change on the owning form through F_Form_, so the form
/// sees the new selection. F_Form_ starts as the NONE form's hard link, so a combo never given a
/// form still has a target.
/// </summary>
public virtual void M_Select(long X_Index){
  C_AL4_form.M_Set_combo_current_index(((C_Combo)(THIS.hard_link.Obj)).F_Handle,X_Index);
  ((C_Form)(((C_Control)(THIS.hard_link.Obj)).F_Form_.Obj)).Do.M_Any_change();
 		return ;
 		 } //end of M_Select
}  // Methods_C_Combo
/// <summary>
/// Data class for a combo-box control; it inherits C_Control's fields and lists all 25 of them for
/// RTTI, while its behavior lives in Methods_C_Combo.
/// </summary>
public class C_Combo :  C_Control
{
  public static int First_localize_item_C_Combo;
 public override int RTTI_object_type() {
	return 40;
}
 /// <summary>
 /// Field indices 0 to 24 follow the order of the names below; 23 and 24 are both named DATA and
 /// describe the same static table.
 /// </summary>
 public override int RTTI_object_field_count() {
  return 25;
}
 public override string RTTI_object_field_name(int index) {
 switch(index) {
 case 0:
    return "Form_"; //Form_
 case 1:
    return "Alias"; //Alias
 case 2:
    return "Handle"; //Handle
 case 3:
    return "Parent_column"; //Parent_column
 case 4:
    return "local_caption"; //local_caption
 case 5:
    return "local_hidden"; //local_hidden
 case 6:
    return "local_disabled"; //local_disabled
 case 7:
    return "local_bounds"; //local_bounds
 case 8:
    return "local_foreground"; //local_foreground
 case 9:
    return "local_background"; //local_background
 case 10:
    return "local_font_face"; //local_font_face
 case 11:
    return "local_font_size"; //local_font_size
 case 12:
    return "local_font_styles"; //local_font_styles
 case 13:
    return "last_set_w"; //last_set_w
 case 14:
    return "last_set_h"; //last_set_h
 case 15:
    return "Can_anchor_bottom"; //Can_anchor_bottom
 case 16:
    return "Anchor_bottom"; //Anchor_bottom
 case 17:
    return "Wrap"; //Wrap
 case 18:
    return "Foreground"; //Foreground
 case 19:
    return "Background"; //Background
 case 20:
    return "Custom_background"; //Custom_background
 case 21:
    return "stop_handling"; //stop_handling
 case 22:
    return "debug_suspend"; //debug_suspend
 case 23:
    return "DATA"; //DATA
 case 24:
    return "DATA"; //DATA
 			}
  return "";
} // RTTI_object_field_name
 /// <summary>
 /// Each field answers selectors What 0 to 4 with fixed descriptor numbers, except What 4 on the
 /// two DATA entries, which returns the live DATA.Count; anything unmatched returns 0.
 /// </summary>
 public override int RTTI_object_info_field(int index,int What) {
 switch(index) {
 case 0:
  switch (What) { 
   case 0: return 27;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   } break;
 case 1:
  switch (What) { 
   case 0: return 5;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   } break;
 case 2:
  switch (What) { 
   case 0: return 3;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   } break;
 case 3:
  switch (What) { 
   case 0: return 5;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   } break;
 case 4:
  switch (What) { 
   case 0: return 5;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   } break;
 case 5:
  switch (What) { 
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   } break;
 case 6:
  switch (What) { 
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   } break;
 case 7:
  switch (What) { 
   case 0: return 165;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   } break;
 case 8:
  switch (What) { 
   case 0: return 3;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   } break;
 case 9:
  switch (What) { 
   case 0: return 3;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   } break;
 case 10:
  switch (What) { 
   case 0: return 5;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   } break;
 case 11:
  switch (What) { 
   case 0: return 4;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   } break;
 case 12:
  switch (What) { 
   case 0: return 5;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   } break;
 case 13:
  switch (What) { 
   case 0: return 4;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   } break;
 case 14:
  switch (What) { 
   case 0: return 4;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   } break;
 case 15:
  switch (What) { 
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   } break;
 case 16:
  switch (What) { 
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   } break;
 case 17:
  switch (What) { 
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   } break;
 case 18:
  switch (What) { 
   case 0: return 3;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   } break;
 case 19:
  switch (What) { 
   case 0: return 3;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   } break;
 case 20:
  switch (What) { 
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 1;
   case 4: return 0;
   } break;
 case 21:
  switch (What) { 
   case 0: return 117;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   } break;
 case 22:
  switch (What) { 
   case 0: return 3;
   case 1: return 0;
   case 2: return 0;
   case 3: return 0;
   case 4: return 0;
   } break;
 case 23:
  switch (What) { 
   case 0: return 5;
   case 1: return 1;
   case 2: return 1;
   case 3: return 1;
   case 4: return DATA.Count;
   } break;
 case 24:
  switch (What) { 
   case 0: return 5;
   case 1: return 1;
   case 2: return 1;
   case 3: return 1;
   case 4: return DATA.Count;
   } break;
 			}
  return 0;
} // RTTI_object_info_field
 /// <summary>
 /// Only the five string fields (Alias, Parent_column, local_caption, local_font_face,
 /// local_font_styles) return their values; all other fields read as "".
 /// </summary>
 public override string RTTI_object_get_string(int index,int Index_in_array) {
 switch(index) {
 case 0: // Form_ 
   return ""; // AL4.Ref_obj
 case 1: // Alias 
   return F_Alias; // string
 case 2: // Handle 
   return ""; // Int64
 case 3: // Parent_column 
   return F_Parent_column; // string
 case 4: // local_caption 
   return F_local_caption; // string
 case 5: // local_hidden 
   return ""; // Boolean
 case 6: // local_disabled 
   return ""; // Boolean
 case 7: // local_bounds 
   return ""; // struct
 case 8: // local_foreground 
   return ""; // Int64
 case 9: // local_background 
   return ""; // Int64
 case 10: // local_font_face 
   return F_local_font_face; // string
 case 11: // local_font_size 
   return ""; // Double
 case 12: // local_font_styles 
   return F_local_font_styles; // string
 case 13: // last_set_w 
   return ""; // Double
 case 14: // last_set_h 
   return ""; // Double
 case 15: // Can_anchor_bottom 
   return ""; // Boolean
 case 16: // Anchor_bottom 
   return ""; // Boolean
 case 17: // Wrap 
   return ""; // Boolean
 case 18: // Foreground 
   return ""; // Int64
 case 19: // Background 
   return ""; // Int64
 case 20: // Custom_background 
   return ""; // Boolean
 case 21: // stop_handling 
   return ""; // Boolean
 case 22: // debug_suspend 
   return ""; // Int64
 case 23: // DATA 
   return "";
 case 24: // DATA 
   return "";
 			}
  return "";
 } // RTTI_object_get_string
 /// <summary>
 /// Each typed setter stores only into fields of its own type and returns true; this one accepts
 /// indices 5, 6, 15, 16, 17, 20 and 21, and every other index returns false without changes.
 /// </summary>
 public override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array) {
 switch(index) {
 case 0: // Form_ 
   return false; 
 case 1: // Alias 
   return false; 
 case 2: // Handle 
   return false; 
 case 3: // Parent_column 
   return false; 
 case 4: // local_caption 
   return false; 
 case 5: // local_hidden 
   F_local_hidden = Value; 
   return true;
 case 6: // local_disabled 
   F_local_disabled = Value; 
   return true;
 case 7: // local_bounds 
   return false; 
 case 8: // local_foreground 
   return false; 
 case 9: // local_background 
   return false; 
 case 10: // local_font_face 
   return false; 
 case 11: // local_font_size 
   return false; 
 case 12: // local_font_styles 
   return false; 
 case 13: // last_set_w 
   return false; 
 case 14: // last_set_h 
   return false; 
 case 15: // Can_anchor_bottom 
   F_Can_anchor_bottom = Value; 
   return true;
 case 16: // Anchor_bottom 
   F_Anchor_bottom = Value; 
   return true;
 case 17: // Wrap 
   F_Wrap = Value; 
   return true;
 case 18: // Foreground 
   return false; 
 case 19: // Background 
   return false; 
 case 20: // Custom_background 
   F_Custom_background = Value; 
   return true;
 case 21: // stop_handling 
   F_stop_handling = Value; 
   return true;
 case 22: // debug_suspend 
   return false; 
 case 23: // DATA 
   return false; 
 case 24: // DATA 
   return false; 
}
  return false;
 } // RTTI_object_set_bool
 /// <summary>
 /// Integer setter covers Handle, the four color fields and debug_suspend (indices 2, 8, 9, 18, 19,
 /// 22).
 /// </summary>
 public override bool RTTI_object_set_int(int index,long Value,int Index_in_array) {
 switch(index) {
 case 0: // Form_ 
   return false; 
 case 1: // Alias 
   return false; 
 case 2: // Handle 
   F_Handle = Value; 
   return true;
 case 3: // Parent_column 
   return false; 
 case 4: // local_caption 
   return false; 
 case 5: // local_hidden 
   return false; 
 case 6: // local_disabled 
   return false; 
 case 7: // local_bounds 
   return false; 
 case 8: // local_foreground 
   F_local_foreground = Value; 
   return true;
 case 9: // local_background 
   F_local_background = Value; 
   return true;
 case 10: // local_font_face 
   return false; 
 case 11: // local_font_size 
   return false; 
 case 12: // local_font_styles 
   return false; 
 case 13: // last_set_w 
   return false; 
 case 14: // last_set_h 
   return false; 
 case 15: // Can_anchor_bottom 
   return false; 
 case 16: // Anchor_bottom 
   return false; 
 case 17: // Wrap 
   return false; 
 case 18: // Foreground 
   F_Foreground = Value; 
   return true;
 case 19: // Background 
   F_Background = Value; 
   return true;
 case 20: // Custom_background 
   return false; 
 case 21: // stop_handling 
   return false; 
 case 22: // debug_suspend 
   F_debug_suspend = Value; 
   return true;
 case 23: // DATA 
   return false; 
 case 24: // DATA 
   return false; 
}
  return false;
 } // RTTI_object_set_int
 /// <summary>
 /// Real setter covers local_font_size, last_set_w and last_set_h; Form_ and local_bounds have no
 /// setter of any type.
 /// </summary>
 public override bool RTTI_object_set_real(int index,double Value,int Index_in_array) {
 switch(index) {
 case 0: // Form_ 
   return false; 
 case 1: // Alias 
   return false; 
 case 2: // Handle 
   return false; 
 case 3: // Parent_column 
   return false; 
 case 4: // local_caption 
   return false; 
 case 5: // local_hidden 
   return false; 
 case 6: // local_disabled 
   return false; 
 case 7: // local_bounds 
   return false; 
 case 8: // local_foreground 
   return false; 
 case 9: // local_background 
   return false; 
 case 10: // local_font_face 
   return false; 
 case 11: // local_font_size 
   F_local_font_size = Value; 
   return true;
 case 12: // local_font_styles 
   return false; 
 case 13: // last_set_w 
   F_last_set_w = Value; 
   return true;
 case 14: // last_set_h 
   F_last_set_h = Value; 
   return true;
 case 15: // Can_anchor_bottom 
   return false; 
 case 16: // Anchor_bottom 
   return false; 
 case 17: // Wrap 
   return false; 
 case 18: // Foreground 
   return false; 
 case 19: // Background 
   return false; 
 case 20: // Custom_background 
   return false; 
 case 21: // stop_handling 
   return false; 
 case 22: // debug_suspend 
   return false; 
 case 23: // DATA 
   return false; 
 case 24: // DATA 
   return false; 
}
  return false;
 } // RTTI_object_set_real
 /// <summary>
 /// String setter mirrors the fields RTTI_object_get_string returns, so indices 1, 3, 4, 10 and 12
 /// can round-trip as text.
 /// </summary>
 public override bool RTTI_object_set_string(int index,string Value,int Index_in_array) {
 switch(index) {
 case 0: // Form_ 
   return false; 
 case 1: // Alias 
   F_Alias = Value; 
return true;
 case 2: // Handle 
   return false; 
 case 3: // Parent_column 
   F_Parent_column = Value; 
return true;
 case 4: // local_caption 
   F_local_caption = Value; 
return true;
 case 5: // local_hidden 
   return false; 
 case 6: // local_disabled 
   return false; 
 case 7: // local_bounds 
   return false; 
 case 8: // local_foreground 
   return false; 
 case 9: // local_background 
   return false; 
 case 10: // local_font_face 
   F_local_font_face = Value; 
return true;
 case 11: // local_font_size 
   return false; 
 case 12: // local_font_styles 
   F_local_font_styles = Value; 
return true;
 case 13: // last_set_w 
   return false; 
 case 14: // last_set_h 
   return false; 
 case 15: // Can_anchor_bottom 
   return false; 
 case 16: // Anchor_bottom 
   return false; 
 case 17: // Wrap 
   return false; 
 case 18: // Foreground 
   return false; 
 case 19: // Background 
   return false; 
 case 20: // Custom_background 
   return false; 
 case 21: // stop_handling 
   return false; 
 case 22: // debug_suspend 
   return false; 
 case 23: // DATA 
   return false; 
 case 24: // DATA 
   return false; 
}
  return false;
 } // RTTI_object_set_string
	 /// <summary>
	 /// Same role as C_Colors.Write: the object itself normally, the dummy for the NONE combo.
	 /// </summary>
	 public C_Combo Write { get { // get statement
	 return ((C_Combo)(this.write)); } set { this.write = value; } }
 
 ///////   NEW
 ///////   <summary> New C_Combo</summary>
public static AL4.Ref_obj /*class C_Combo*/ New() {
// Same construction sequence as C_Colors.New, followed by both field initializers.
C_Combo Result = new C_Combo();
{ Result.hard_link = new AL4.Ref_obj(Result, 0); Result.weak_link = new AL4.Ref_obj(Result, 1); }
Result.Write=Result; Result.Do.This_obj = Result.weak_link.Obj;
C_Combo.Do_init_fields_simple(Result);
C_Combo.Do_init_fields_not_simple(Result);
 return Result.hard_link;
}//New
/// <summary>
/// Gives every inherited field a defined start: empty strings, false flags and zero numbers, except
/// Foreground at -1 and Background at -2.
/// </summary>
public static void Do_init_fields_simple(C_Combo Result) {
{
  Result.F_Alias =(string)("");
}{
  Result.F_Handle =(long)(0);
}{
  Result.F_Parent_column =(string)("");
}{
  Result.F_local_caption =(string)("");
}{
  Result.F_local_hidden =(bool)(false);
}{
  Result.F_local_disabled =(bool)(false);
}{
  Result.F_local_foreground =(long)(0);
}{
  Result.F_local_background =(long)(0);
}{
  Result.F_local_font_face =(string)("");
}{
  Result.F_local_font_size =(double)(0.0);
}{
  Result.F_local_font_styles =(string)("");
}{
  Result.F_last_set_w =(double)(0.0);
}{
  Result.F_last_set_h =(double)(0.0);
}{
  Result.F_Can_anchor_bottom = (bool)(false);
}{
  Result.F_Anchor_bottom = (bool)(false);
}{
  Result.F_Wrap = (bool)(false);
}{
  Result.F_Foreground = (long)(-1);
}{
  Result.F_Background = (long)(-2);
}{
  Result.F_Custom_background = (bool)(false);
}{
  Result.F_stop_handling =(bool)(false);
}{
  Result.F_debug_suspend =(long)(0);
}
	}
/// <summary>
/// Reference fields: Form_ starts at the NONE form's hard link rather than null, and each combo
/// gets its own new bounds rectangle.
/// </summary>
public static void Do_init_fields_not_simple(C_Combo Result) {
{Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;}{
  Result.F_local_bounds = C_Geometry.St_rect.New();
}
}
/// <summary>
/// Called here only by init_class_C_Combo; no field initializer runs, so inherited fields keep
/// their language defaults.
/// </summary>
public static AL4.Ref_obj New_nofields() {C_Combo Result=new C_Combo();  { Result.hard_link = new AL4.Ref_obj(Result,2); Result.weak_link = new AL4.Ref_obj(Result,1); }
Result.Write=Result; Result.Do.This_obj = Result.weak_link.Obj;;  return Result.hard_link; }//New
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
AL4.Ref_obj Result = /*C_Combo*/ New();
Result.Obj.Owned_by(owner);
return Result;
}//New_owned
 /// <summary>
 /// Same setup as init_class_C_Colors: a NONE object with hard_link.Count -1 and the flag set,
 /// writes redirected to a dummy, and both given Noneclass_C_Combo methods.
 /// </summary>
 public static void init_class_C_Combo() { NoneObj_C_Combo=((C_Combo)(New_nofields().Obj)); NoneObj_C_Combo.hard_link.Count = -1; NoneObj_C_Combo.Is_NONE_object = true;
DummyObj_C_Combo = ((C_Combo)(New_nofields().Obj)); NoneObj_C_Combo.write = DummyObj_C_Combo;
NoneObj_C_Combo.DO = new Noneclass_C_Combo(NoneObj_C_Combo);
DummyObj_C_Combo.DO = new Noneclass_C_Combo(DummyObj_C_Combo);
}
//////////////////////////////////////// 
///  NONE_base_obj
public static C_Combo NoneObj_C_Combo;
public static C_Combo DummyObj_C_Combo;
 /// <summary>
 /// Reports C_Control's NONE object as the base-level NONE, linking this type's NONE to its
 /// parent's.
 /// </summary>
 public override AL4.AL4_object NONE_base_obj() { return C_Control.NoneObj_C_Control; }//NONE_base_obj
 public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_C_Combo.hard_link; }
 /// <summary>
 /// Filled once by the static constructor with a single empty entry; fields 23 and 24 report its
 /// Count.
 /// </summary>
 public static AL4.FixAStr DATA;
/// <summary>
/// Factory for a ready combo: Result starts as the NONE hard link and is replaced by a new instance
/// through Object_assign_hard.
/// </summary>
public static AL4.Ref_obj M_New_combo(AL4.Ref_obj X_Form, string X_Alias, string X_Items){AL4.Ref_obj Result = NoneObj_C_Combo.hard_link;
AL4.AL4_object.Object_assign_hard(ref Result, New().Obj);
// The form is stored through Object_assign_weak, while the combo itself is held by hard
// assignment. Alias is set before CONSTRUCT runs, and items are loaded last because M_Set_items
// sends the F_Handle current at that moment.
AL4.AL4_object.Object_assign_weak(ref ((C_Combo)(Result.Obj.write)).F_Form_, (X_Form).Obj);
((C_Control)(Result.Obj.write)).F_Alias = X_Alias;
((C_Control)(Result.Obj)).Do.CONSTRUCT();
((C_Combo)(Result.Obj)).Do.M_Set_items(X_Items);
 return Result; }//M_New_combo
/// <summary>
/// Typed view of DO; on the NONE and dummy combos it is a Noneclass_C_Combo after
/// init_class_C_Combo.
/// </summary>
public Methods_C_Combo Do {get {return (((Methods_C_Combo)(this.DO)));}}
   /// <summary>
   /// Every new combo gets its own Methods_C_Combo bound to it.
   /// </summary>
   public C_Combo() {DO = new Methods_C_Combo(this);}
 static C_Combo() {
  First_localize_item_C_Combo = 0;
  string[] Data_items = new string[1];
  Data_items[0] = "";
  DATA = new AL4.FixAStr(Data_items);
 }
}  // C_Combo
/// <summary>
/// Methods for the NONE and dummy combos: every call does nothing and returns 0 or "", so no
/// form-layer call is made with their handle and M_Select notifies no form.
/// </summary>
public class Noneclass_C_Combo : Methods_C_Combo
{     //////////////////////////////////////// 
///       Constructor Noneclass_C_Combo
// 
public Noneclass_C_Combo(C_Combo obj_this) : base(obj_this) { }
public override void Erase() { }
/// <summary>
/// Control creation is skipped too, so these objects never get a native handle from
/// M_create_control.
/// </summary>
public override void M_create_control(){}
public override void M_Clear(){}
public override void M_Set_items(string X_V){}
public override void M_Set_array(AL4.ArrayStr X_V){}
/// <summary>
/// A count of 0 makes any caller that loops over rows do nothing.
/// </summary>
public override long M_Count(){long Result = 0; return Result;}
public override string M_Get_item(long X_Row,long X_Col){string Result = "";return Result;}
public override void M_Set_item(long X_Row,long X_Col,string X_Value){}
public override string M_Item(long X_Row){string Result = "";return Result;}
public override void M_Item_set(long X_Row,string X_Value){}
public override long M_Find(string X_F){long Result = 0; return Result;}
public override long M_Add_item(string X_A){long Result = 0; return Result;}
public override void M_Insert_item(long X_I,string X_V){}
public override string M_Get_text(){string Result = "";return Result;}
public override long M_Selected(){long Result = 0; return Result;}
public override long M_Current(){long Result = 0; return Result;}
public override void M_Select(long X_Index){}
}
}// AL4_project

#pragma warning restore 1591
