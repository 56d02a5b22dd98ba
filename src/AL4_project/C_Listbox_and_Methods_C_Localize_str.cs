using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using AL4;

namespace AL4_project
{
//PARTITION LISTBOX1
public class Methods_C_Listbox : Methods_C_Control {
   /// <summary>
   /// When This_obj is null, this returns the shared NoneObj_C_Listbox, whose method set does
   /// nothing, so callers never get a null. The fallback is null until init_class_C_Listbox has
   /// run.
   /// </summary>
   public C_Listbox THIS {
      get{ if( This_obj==null )
              return C_Listbox.NoneObj_C_Listbox;
           return (C_Listbox)This_obj; }}

   public Methods_C_Listbox(C_Listbox obj_this) { This_obj=obj_this; }
   public Methods_C_Listbox() {}

   /// <summary>
   /// The native control is created with the current F_Multiselect, so the flag must be set before
   /// this runs (M_New_listbox sets it). The returned handle is stored through the write object.
   /// Like the other guarded methods, it checks Recursion_counter against Max_recursion_deep before
   /// incrementing it. A TooDeepRecursionException is reported and rethrown while the counter is
   /// above 1; at the outermost level it is swallowed and the method returns.
   /// </summary>
   public override void M_create_control(){
      if( AL4_system.Recursion_counter>AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      try { try {
    ((C_Control)THIS.hard_link.Obj.write).F_Handle=C_AL4_form.M_Create_listbox(THIS.hard_link,((C_Listbox)THIS.hard_link.Obj).F_Multiselect);
         } catch(TooDeepRecursionException e)
           {AL4_system.Any_exception(e); if(AL4_system.Recursion_counter>1) throw; return;}}
      finally{ AL4_system.Recursion_counter--; } }

   /// <summary>
   /// Every listbox may anchor to the bottom edge. The base CONSTRUCT runs first, outside the
   /// recursion guard.
   /// </summary>
   public override void CONSTRUCT() {
      base.CONSTRUCT();
      if( AL4_system.Recursion_counter>AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      try { try {
    ((C_Control)THIS.hard_link.Obj.write).F_Can_anchor_bottom=true;
         } catch(TooDeepRecursionException e)
           {AL4_system.Any_exception(e); if(AL4_system.Recursion_counter>1) throw; return;}}
      finally{ AL4_system.Recursion_counter--; } }

   /// <summary>
   /// The native items are cleared before the base class clears its own state.
   /// </summary>
   public override void M_Clear() {
      if( AL4_system.Recursion_counter>AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      try { try {
    C_AL4_form.M_Listbox_clear(((C_Listbox)THIS.hard_link.Obj).F_Handle);
    base.M_Clear();
         } catch(TooDeepRecursionException e)
           {AL4_system.Any_exception(e); if(AL4_system.Recursion_counter>1) throw; return;}}
      finally{ AL4_system.Recursion_counter--; } }

   /// <summary>
   /// Only the row is passed to the native lookup; X_Col is ignored because a list box has one
   /// column. An outermost recursion failure yields "".
   /// </summary>
   public override string M_Get_item(long X_Row,long X_Col) {
      if( AL4_system.Recursion_counter>AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      string Result="";
      try {
    Result=C_AL4_form.M_Get_listbox_item(((C_Listbox)THIS.hard_link.Obj).F_Handle,X_Row);
         return Result; }
      catch(TooDeepRecursionException e)
        {AL4_system.Any_exception(e); if(AL4_system.Recursion_counter>1) throw; return "";}
      finally{ AL4_system.Recursion_counter--; } }

   /// <summary>
   /// Forwards through THIS.Do, so an overridden M_Get_item is used; on the none object it yields
   /// "".
   /// </summary>
   public virtual string M_(long X_R,long X_C) {
      string Result="";
      Result=THIS.Do.M_Get_item(X_R,X_C);
   return Result; }

   /// <summary>
   /// After the native write, the owning form is told that something changed.
   /// </summary>
   public override void M_Set_item(long X_Row,long X_Col,string X_Value) {
      if( AL4_system.Recursion_counter>AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      try { try {
    C_AL4_form.M_Set_listbox_item(((C_Listbox)THIS.hard_link.Obj).F_Handle,X_Row,X_Value);
    ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
         } catch(TooDeepRecursionException e)
           {AL4_system.Any_exception(e); if(AL4_system.Recursion_counter>1) throw; return;}}
      finally{ AL4_system.Recursion_counter--; } }

   /// <summary>
   /// An outermost recursion failure yields 0.
   /// </summary>
   public override long M_Count() {
      if( AL4_system.Recursion_counter>AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      long Result=0;
      try {
    Result=C_AL4_form.M_Get_listbox_count(((C_Listbox)THIS.hard_link.Obj).F_Handle);
         return Result; }
      catch(TooDeepRecursionException e)
        {AL4_system.Any_exception(e); if(AL4_system.Recursion_counter>1) throw; return 0;}
      finally{ AL4_system.Recursion_counter--; } }

   /// <summary>
   /// Returns whatever the native add call returns and then notifies the form of the change.
   /// </summary>
   public virtual long M_Add_item(string X_V) {
      long Result=0;
      Result=C_AL4_form.M_Listbox_add_item(((C_Listbox)THIS.hard_link.Obj).F_Handle,
                                           X_V);
      ((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
   return Result; }

   /// <summary>
   /// X_I is handed unchanged to the native insert; the result is that call's return value.
   /// </summary>
   public virtual long M_Insert_item(long X_I,string X_V) {
      long Result=0;
      Result=C_AL4_form.M_Listbox_insert_item(((C_Listbox)THIS.hard_link.Obj).F_Handle,X_I,X_V);
      ((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
   return Result; }

   /// <summary>
   /// Deleting a selected row changes the selection. So the form counter and the selection count
   /// are captured before the delete. Afterwards, M_call_sel_change runs only if the selection
   /// count differs and the counter is unchanged. Example: two rows selected, row 3 (selected)
   /// deleted, count drops to 1 with no counter change, so the notification is raised once here.
   /// </summary>
   public virtual void M_Delete_item(long X_I) {
      long Count1=0,Count2=0;
      Count1=((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change;
      Count2=THIS.Do.M_Count_sel();
      C_AL4_form.M_Listbox_delete_item(((C_Listbox)THIS.hard_link.Obj).F_Handle,X_I);
      if(Count2!=THIS.Do.M_Count_sel()
         && Count1==((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change )
         THIS.Do.M_call_sel_change();
      ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change(); }

   /// <summary>
   /// Store keeps a hard link to the form's current sender. This listbox is then installed weakly
   /// as F_sender_ for the notification. The finally block restores the previous sender even if the
   /// notification throws.
   /// </summary>
   public virtual void M_call_sel_change() {
      Ref_obj Store=C_Control.NoneObj_C_Control.hard_link;
      AL4_object.Object_assign_hard(ref Store,((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).F_sender_.Obj);
      try{
      AL4_object.Object_assign_weak(ref ((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj.write).F_sender_,(C_Listbox)THIS.hard_link.Obj);
      C_Form.M_Notify_sel_change(((C_Control)THIS.hard_link.Obj).F_Form_);
         }finally{AL4_object.Object_assign_weak(ref ((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj.write).F_sender_,Store.Obj);}}

   /// <summary>
   /// Replaces all items with the lines of X_T. T is an empty buffer first; M_Split fills it from
   /// X_T with CR LF as the separator. Layout is suspended for the rebuild and resumed in a finally
   /// block, so a failing add cannot leave the form suspended. Each M_Add_item also signals a
   /// change, and one more change is signalled at the end. T is cleared on every exit.
   /// </summary>
   public override void M_Set_text(string X_T) {
      if( AL4_system.Recursion_counter>AL4_system.Max_recursion_deep )
         throw new TooDeepRecursionException();
      AL4_system.Recursion_counter++;
      DynAStr T=new DynAStr();
      string Line="";
      try { try {
    // Empties the work buffer before the split.
    T.Delete_range(0,int.MaxValue);
    C_String_functions.M_Split(T,X_T,'\r'.ToString()+'\n'.ToString());
    ((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Suspend_layout();
    try{
    THIS.Do.M_Clear();
    for(int i_end=T.Count,
            i=0;i<i_end;i++) {
      Line=T.get_str(i);
      THIS.Do.M_Add_item(Line); }
   }finally{ ((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).Do.M_resume_layout();}
    ((C_Form)((C_Control)THIS.hard_link.Obj).F_Form_.Obj).Do.M_Any_change();
         } catch(TooDeepRecursionException e)
           {AL4_system.Any_exception(e); if(AL4_system.Recursion_counter>1) throw; return;}}
      finally{ AL4_system.Recursion_counter--;
               T.Clear(); } }

   /// <summary>
   /// Linear scan from row 0 using M_Count and M_Get_item(i,0). Equals here is an ordinal,
   /// case-sensitive comparison. Example: items "x","y","y" with X_F "y" return 1, the first match.
   /// No match returns -1.
   /// </summary>
   public virtual long M_Find(string X_F) {
      long Result=0;
      long i=0;
      for(long i_end=THIS.Do.M_Count();i<i_end;i++) {
        if(X_F.Equals(THIS.Do.M_Get_item(i,0))) {
          Result=i;
          return Result; }}
      Result=-1;
   return Result; }

   /// <summary>
   /// Asks for the next selected row after -1, that is, from the start of the list.
   /// </summary>
   public virtual long M_Get_sel() {
      long Result=0;
      Result=THIS.Do.M_Get_next_selected(-1);
   return Result; }

   /// <summary>
   /// The current row is simply the first selected row.
   /// </summary>
   public virtual long M_Current() {
      long Result=0;
      Result=THIS.Do.M_Get_sel();
   return Result; }

   /// <summary>
   /// The control's link, not its handle, is passed to the native search.
   /// </summary>
   public virtual long M_Get_next_selected(long X_After) {
      long Result=0;
      Result=C_AL4_form.M_Listbox_get_next_sel(THIS.hard_link,X_After);
   return Result; }

   /// <summary>
   /// The notification is raised whenever the form counter did not change during the native call,
   /// even if the row's state was already X_Select.
   /// </summary>
   public virtual void M_Select(long X_Index,bool X_Select) {
      long Count1=0;
      Count1=((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change;
      C_AL4_form.M_Listbox_select_item(THIS.hard_link,X_Index,X_Select);
      if(Count1==((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change)
        THIS.Do.M_call_sel_change(); }

   /// <summary>
   /// Same counter check as M_Select around the native select-all call.
   /// </summary>
   public virtual void M_Select_all() {
      long Count1=0;
      Count1=((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change;
      C_AL4_form.M_Listbox_select_all(THIS.hard_link);
      if(Count1==((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change)
        THIS.Do.M_call_sel_change(); }

   /// <summary>
   /// Same counter check as M_Select around the native clear-selection call.
   /// </summary>
   public virtual void M_Reset_sel() {
      long Count1=0;
      Count1=((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change;
      C_AL4_form.M_Listbox_select_none(THIS.hard_link);
      if(Count1==((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change)
        THIS.Do.M_call_sel_change(); }

   /// <summary>
   /// M_Count_sel, M_Sel_count and M_Get_selected_count chain through THIS.Do to the native count,
   /// so an override at any step takes effect.
   /// </summary>
   public virtual long M_Count_sel() {
      long Result=0;
      Result=THIS.Do.M_Sel_count();
   return Result; }

   public virtual long M_Sel_count() {
      long Result=0;
      Result=THIS.Do.M_Get_selected_count();
   return Result; }

   public virtual long M_Get_selected_count() {
      long Result=0;
      Result=C_AL4_form.M_Listbox_get_sel_count(THIS.hard_link);
   return Result; }

   /// <summary>
   /// The notification follows the counter rule of M_Select. The form's M_Any_change is not called
   /// here, unlike in M_Delete_item.
   /// </summary>
   public virtual void M_Delete_selected() {
      long Count1=0;
      Count1=((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change;
      C_AL4_form.M_Listbox_delete_selected(THIS.hard_link);
      if(Count1==((C_Form)((C_Listbox)THIS.hard_link.Obj).F_Form_.Obj).F_count_sel_change)
        THIS.Do.M_call_sel_change(); }

}

/// <summary>
/// Listbox data object: control fields plus F_Multiselect, RTTI tables indexed 0..25, factories,
/// and the none/dummy singletons.
/// </summary>
public class C_Listbox : C_Control {

/// <summary>
/// Used only as a static field.
/// </summary>
public static int First_localize_item_C_Listbox=0;
/// <summary>
/// Sentinel returned by THIS when no object is attached; its hard_link Count is -1 and its writes
/// go to DummyObj_C_Listbox.
/// </summary>
public static C_Listbox NoneObj_C_Listbox;
public static C_Listbox DummyObj_C_Listbox;
/// <summary>
/// Read by M_create_control to choose the kind of native control; changing it later does not
/// rebuild the control.
/// </summary>
public bool F_Multiselect;

public override int RTTI_object_type() { return 41; }

/// <summary>
/// Matches the 26 cases in each RTTI switch below.
/// </summary>
public override int RTTI_object_field_count() { return 26; }

/// <summary>
/// Maps a field index to its name; indexes outside 0..25 give "".
/// </summary>
public override string RTTI_object_field_name(int index)
{switch(index) {
 case 0: return "Form_"; 
 case 1: return "Alias"; 
 case 2: return "Handle"; 
 case 3: return "Parent_column"; 
 case 4: return "local_caption"; 
 case 5: return "local_hidden"; 
 case 6: return "local_disabled"; 
 case 7: return "local_bounds"; 
 case 8: return "local_foreground"; 
 case 9: return "local_background"; 
 case 10: return "local_font_face"; 
 case 11: return "local_font_size"; 
 case 12: return "local_font_styles"; 
 case 13: return "last_set_w"; 
 case 14: return "last_set_h"; 
 case 15: return "Can_anchor_bottom"; 
 case 16: return "Anchor_bottom"; 
 case 17: return "Wrap"; 
 case 18: return "Foreground"; 
 case 19: return "Background"; 
 case 20: return "Custom_background"; 
 case 21: return "stop_handling"; 
 case 22: return "debug_suspend"; 
 case 23: return "DATA"; 
 case 24: return "Multiselect"; 
 case 25: return "DATA"; 
  default: return "";
}}

/// <summary>
/// Returns per-field metadata chosen by What (0..4). For the two DATA entries, What 4 reports
/// DATA.Count. Any other index or What gives 0.
/// </summary>
public override int RTTI_object_info_field(int index,
                                                 int What)
{switch(index) {
 case 0: switch(What) {
         case 0: return 27;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  1;
         case 4: return  0; } break;
 case 1: switch(What) {
         case 0: return 5;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  1;
         case 4: return  0; } break;
 case 2: switch(What) {
         case 0: return 3;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  1;
         case 4: return  0; } break;
 case 3: switch(What) {
         case 0: return 5;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  1;
         case 4: return  0; } break;
 case 4: switch(What) {
         case 0: return 5;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  0;
         case 4: return  0; } break;
 case 5: switch(What) {
         case 0: return 117;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  0;
         case 4: return  0; } break;
 case 6: switch(What) {
         case 0: return 117;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  0;
         case 4: return  0; } break;
 case 7: switch(What) {
         case 0: return 165;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  0;
         case 4: return  0; } break;
 case 8: switch(What) {
         case 0: return 3;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  0;
         case 4: return  0; } break;
 case 9: switch(What) {
         case 0: return 3;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  0;
         case 4: return  0; } break;
 case 10: switch(What) {
         case 0: return 5;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  0;
         case 4: return  0; } break;
 case 11: switch(What) {
         case 0: return 4;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  0;
         case 4: return  0; } break;
 case 12: switch(What) {
         case 0: return 5;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  0;
         case 4: return  0; } break;
 case 13: switch(What) {
         case 0: return 4;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  0;
         case 4: return  0; } break;
 case 14: switch(What) {
         case 0: return 4;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  0;
         case 4: return  0; } break;
 case 15: switch(What) {
         case 0: return 117;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  1;
         case 4: return  0; } break;
 case 16: switch(What) {
         case 0: return 117;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  1;
         case 4: return  0; } break;
 case 17: switch(What) {
         case 0: return 117;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  1;
         case 4: return  0; } break;
 case 18: switch(What) {
         case 0: return 3;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  1;
         case 4: return  0; } break;
 case 19: switch(What) {
         case 0: return 3;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  1;
         case 4: return  0; } break;
 case 20: switch(What) {
         case 0: return 117;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  1;
         case 4: return  0; } break;
 case 21: switch(What) {
         case 0: return 117;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  0;
         case 4: return  0; } break;
 case 22: switch(What) {
         case 0: return 3;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  0;
         case 4: return  0; } break;
 case 23: switch(What) {
         case 0: return 5;
         case 1: return 1; 
         case 2: return 1; 
         case 3: return  1;
         case 4: return  DATA.Count; } break;
 case 24: switch(What) {
         case 0: return 117;
         case 1: return 0; 
         case 2: return 0; 
         case 3: return  1;
         case 4: return  0; } break;
 case 25: switch(What) {
         case 0: return 5;
         case 1: return 1; 
         case 2: return 1; 
         case 3: return  1;
         case 4: return  DATA.Count; } break;
}return 0;}

/// <summary>
/// Only string fields return their value; all other indexes, including Form_ and Handle, give "".
/// Index_in_array is ignored.
/// </summary>
public override string RTTI_object_get_string(int index,
                                               int Index_in_array)
{switch(index) {
 case 0: return ""; 
 case 1: return F_Alias; 
 case 2: return ""; 
 case 3: return F_Parent_column; 
 case 4: return F_local_caption; 
 case 5: return ""; 
 case 6: return ""; 
 case 7: return ""; 
 case 8: return ""; 
 case 9: return ""; 
 case 10: return F_local_font_face; 
 case 11: return ""; 
 case 12: return F_local_font_styles; 
 case 13: return ""; 
 case 14: return ""; 
 case 15: return ""; 
 case 16: return ""; 
 case 17: return ""; 
 case 18: return ""; 
 case 19: return ""; 
 case 20: return ""; 
 case 21: return ""; 
 case 22: return ""; 
 case 23: return ""; 
 case 24: return ""; 
 case 25: return ""; 
}return "";}

/// <summary>
/// Each setter returns true only when the index names a field of its own kind, and then stores
/// Value. Otherwise it returns false and changes nothing. Example: index 24 with true sets
/// F_Multiselect and returns true.
/// </summary>
public override bool RTTI_object_set_bool(int index,
                                          bool Value,
                                          int Index_in_array)
{switch(index) {
 case 0: return false; 
 case 1: return false; 
 case 2: return false; 
 case 3: return false; 
 case 4: return false; 
 case 5: F_local_hidden=Value; return true; 
 case 6: F_local_disabled=Value; return true; 
 case 7: return false; 
 case 8: return false; 
 case 9: return false; 
 case 10: return false; 
 case 11: return false; 
 case 12: return false; 
 case 13: return false; 
 case 14: return false; 
 case 15: F_Can_anchor_bottom=Value; return true; 
 case 16: F_Anchor_bottom=Value; return true; 
 case 17: F_Wrap=Value; return true; 
 case 18: return false; 
 case 19: return false; 
 case 20: F_Custom_background=Value; return true; 
 case 21: F_stop_handling=Value; return true; 
 case 22: return false; 
 case 23: return false; 
 case 24: F_Multiselect=Value; return true; 
 case 25: return false; 
}return false;}

/// <summary>
/// Handle, colours and debug_suspend take integer values here.
/// </summary>
public override bool RTTI_object_set_int(int index,
                                         long Value,
                                         int Index_in_array)
{switch(index) {
 case 0: return false; 
 case 1: return false; 
 case 2: F_Handle=Value; return true; 
 case 3: return false; 
 case 4: return false; 
 case 5: return false; 
 case 6: return false; 
 case 7: return false; 
 case 8: F_local_foreground=Value; return true; 
 case 9: F_local_background=Value; return true; 
 case 10: return false; 
 case 11: return false; 
 case 12: return false; 
 case 13: return false; 
 case 14: return false; 
 case 15: return false; 
 case 16: return false; 
 case 17: return false; 
 case 18: F_Foreground=Value; return true; 
 case 19: F_Background=Value; return true; 
 case 20: return false; 
 case 21: return false; 
 case 22: F_debug_suspend=Value; return true; 
 case 23: return false; 
 case 24: return false; 
 case 25: return false; 
}return false;}

/// <summary>
/// Font size and the last set width and height are the real-valued fields.
/// </summary>
public override bool RTTI_object_set_real(int index,
                                          double Value,
                                          int Index_in_array)
{switch(index) {
 case 0: return false; 
 case 1: return false; 
 case 2: return false; 
 case 3: return false; 
 case 4: return false; 
 case 5: return false; 
 case 6: return false; 
 case 7: return false; 
 case 8: return false; 
 case 9: return false; 
 case 10: return false; 
 case 11: F_local_font_size=Value; return true; 
 case 12: return false; 
 case 13: F_last_set_w=Value; return true; 
 case 14: F_last_set_h=Value; return true; 
 case 15: return false; 
 case 16: return false; 
 case 17: return false; 
 case 18: return false; 
 case 19: return false; 
 case 20: return false; 
 case 21: return false; 
 case 22: return false; 
 case 23: return false; 
 case 24: return false; 
 case 25: return false; 
}return false;}

/// <summary>
/// Alias, Parent_column, caption, font face and font styles are the writable string fields.
/// </summary>
public override bool RTTI_object_set_string(int index,
                                            string Value,
                                            int Index_in_array)
{switch(index) {
 case 0: return false; 
 case 1: F_Alias=Value; return true; 
 case 2: return false; 
 case 3: F_Parent_column=Value; return true; 
 case 4: F_local_caption=Value; return true; 
 case 5: return false; 
 case 6: return false; 
 case 7: return false; 
 case 8: return false; 
 case 9: return false; 
 case 10: F_local_font_face=Value; return true; 
 case 11: return false; 
 case 12: F_local_font_styles=Value; return true; 
 case 13: return false; 
 case 14: return false; 
 case 15: return false; 
 case 16: return false; 
 case 17: return false; 
 case 18: return false; 
 case 19: return false; 
 case 20: return false; 
 case 21: return false; 
 case 22: return false; 
 case 23: return false; 
 case 24: return false; 
 case 25: return false; 
}return false;}

/// <summary>
/// Typed view of write, the object that field writes go to; for a normal instance it is the
/// instance itself.
/// </summary>
public new C_Listbox Write { get { return (C_Listbox)write; } set { write=value; } }

/// <summary>
/// Builds a full instance. The object gets its own hard and weak links and writes to itself, and
/// its method set points back at it. All fields are then initialised. The caller receives the hard
/// link.
/// </summary>
public static Ref_obj New()
{Ref_obj Result;
 C_Listbox Obj;
 Obj=new C_Listbox();
 Obj.hard_link=new Ref_obj(Obj,0);
 Obj.weak_link=new Ref_obj(Obj,1);
 Obj.Write=Obj;Obj.Do.This_obj=Obj.weak_link.Obj;
 Do_init_fields_simple(Obj);
 Do_init_fields_not_simple(Obj);
 Result=Obj.hard_link;
 return Result;}

/// <summary>
/// Sets the defaults: empty strings, zero numbers, false flags, and the fixed Foreground -1 and
/// Background -2 values.
/// </summary>
public static void Do_init_fields_simple(C_Listbox Result)
{
Result.F_Alias=""; 
Result.F_Handle=0; 
Result.F_Parent_column=""; 
Result.F_local_caption=""; 
Result.F_local_hidden=false; 
Result.F_local_disabled=false; 
Result.F_local_foreground=0; 
Result.F_local_background=0; 
Result.F_local_font_face=""; 
Result.F_local_font_size=0.0; 
Result.F_local_font_styles=""; 
Result.F_last_set_w=0.0; 
Result.F_last_set_h=0.0; 
Result.F_Can_anchor_bottom=false; 
Result.F_Anchor_bottom=false; 
Result.F_Wrap=false; 
Result.F_Foreground=-1; 
Result.F_Background=-2; 
Result.F_Custom_background=false; 
Result.F_stop_handling=false; 
Result.F_debug_suspend=0; 
Result.F_Multiselect=false; 
}

/// <summary>
/// F_Form_ starts at the none form's link, never at null, so form access is possible before a
/// parent is assigned.
/// </summary>
public static void Do_init_fields_not_simple(C_Listbox Result)
{
Result.F_Form_=C_Form.NoneObj_C_Form.hard_link; 
Result.F_local_bounds=C_Geometry.St_rect.New(); 
}

/// <summary>
/// Like New but leaves every field uninitialised; init_class_C_Listbox uses it for the sentinels.
/// </summary>
public static Ref_obj New_nofields()
{Ref_obj Result;
 C_Listbox Obj;
 Obj=new C_Listbox();
 Obj.hard_link=new Ref_obj(Obj,2);
 Obj.weak_link=new Ref_obj(Obj,1);
 Obj.Write=Obj;Obj.Do.This_obj=Obj.weak_link.Obj;
 Result=Obj.hard_link;
 return Result;}

/// <summary>
/// Builds a full instance and registers it with owner through Owned_by.
/// </summary>
public static Ref_obj New_owned(Ref_obj owner)
{Ref_obj result;
 result=New();
 result.Obj.Owned_by(owner);
 return result;}

/// <summary>
/// Must run before any listbox with a null This_obj is used. NoneObj is marked as the none object
/// with hard_link Count -1, and its writes are redirected to a separate dummy. Both objects get
/// Noneclass method sets, so calls on them do nothing.
/// </summary>
public static void init_class_C_Listbox()
{NoneObj_C_Listbox=(C_Listbox)New_nofields().Obj;
 NoneObj_C_Listbox.hard_link.Count=-1;
 NoneObj_C_Listbox.Is_NONE_object=true;
 DummyObj_C_Listbox=(C_Listbox)New_nofields().Obj;
 NoneObj_C_Listbox.write=DummyObj_C_Listbox;
 NoneObj_C_Listbox.DO=new Noneclass_C_Listbox(NoneObj_C_Listbox);
 DummyObj_C_Listbox.DO=new Noneclass_C_Listbox(DummyObj_C_Listbox);
}

public override AL4_object NONE_base_obj()
{return C_Control.NoneObj_C_Control;}

public override Ref_obj NONE_obj_instance()
{return NoneObj_C_Listbox.hard_link;}

public new Methods_C_Listbox Do { get { return (Methods_C_Listbox)DO; } }

public C_Listbox(){DO=new Methods_C_Listbox(this);}

/// <summary>
/// Creates a listbox under X_Parent. The form link is stored weakly. Alias and multiselect are set
/// before CONSTRUCT. The native control is not created here; M_create_control does that.
/// </summary>
public static Ref_obj M_New_listbox(Ref_obj X_Parent,string X_Alias,bool X_Multi) {
   Ref_obj Result=C_Listbox.NoneObj_C_Listbox.hard_link;
   AL4_object.Object_assign_hard(ref Result,New().Obj);
   AL4_object.Object_assign_weak(ref ((C_Listbox)Result.Obj.write).F_Form_,X_Parent.Obj);
   ((C_Listbox)Result.Obj.write).F_Alias=X_Alias;
   ((C_Listbox)Result.Obj.write).F_Multiselect=X_Multi;
   ((C_Listbox)Result.Obj).Do.CONSTRUCT();
return Result; }
/// <summary>
/// Single-entry string table whose Count the RTTI metadata reports for the DATA fields.
/// </summary>
public static AL4.FixAStr DATA=new AL4.FixAStr(new String []{""});

static C_Listbox(){}
}//C_Listbox

/// <summary>
/// Method set for the none and dummy listboxes: every override returns "", 0 or nothing and never
/// touches a native control or a form.
/// </summary>
public class Noneclass_C_Listbox : Methods_C_Listbox {
public Noneclass_C_Listbox(C_Listbox obj_this) : base (obj_this)
{}
public override void Erase() {
}

public override void M_create_control() {
}

public override void M_Clear() {
}

public override string M_Get_item(long X_Row,long X_Col) {
 return "";}

public override string M_(long X_R,long X_C) {
 return "";}

public override void M_Set_item(long X_Row,long X_Col,string X_Value) {
}

public override long M_Count() {
 return 0;}

public override long M_Add_item(string X_V) {
 return 0;}
public override long M_Insert_item(long X_I,string X_V) {
 return 0;}

public override void M_Delete_item(long X_I) {
}

public override void M_call_sel_change() {
}

public override void M_Set_text(string X_T) {
}

/// <summary>
/// Returns 0 rather than the -1 used by the normal search when nothing matches.
/// </summary>
public override long M_Find(string X_F) {
 return 0;}

public override long M_Get_sel() {
 return 0;}

public override long M_Current() {
 return 0;}

public override long M_Get_next_selected(long X_After) {
 return 0;}

public override void M_Select(long X_Index,bool X_Select) {
}

public override void M_Select_all() {
}

public override void M_Reset_sel() {
}

public override long M_Count_sel() {
 return 0;}

public override long M_Sel_count() {
 return 0;}

public override long M_Get_selected_count() {
 return 0;}

public override void M_Delete_selected() {
}

}//Noneclass_C_Listbox

//PARTITION LOCALIZESTR1

public class Methods_C_Localize_str : Methods_AL4_object {
   /// <summary>
   /// Falls back to NoneObj_C_Localize_str when no object is attached.
   /// </summary>
   public C_Localize_str THIS {
      get{ if( This_obj==null )
              return C_Localize_str.NoneObj_C_Localize_str;
           return (C_Localize_str)This_obj; }}

   public Methods_C_Localize_str(C_Localize_str obj_this) { This_obj=obj_this; }
   public Methods_C_Localize_str() {}

   /// <summary>
   /// Adds nothing beyond the base construction.
   /// </summary>
   public override void CONSTRUCT() {
      base.CONSTRUCT();}
}//Methods_C_Localize_str

}//namespace AL4_project
