/*
 * Defines a control object whose instances hold alias, handle, caption, visibility, bounds,
 * colour, font, size and anchoring fields, plus a nested structure of four position numbers.
 * Instances come from the static New, New_nofields or New_owned factories, each of which wires a
 * hard link, a weak link and the Write alias back to the new object. A class-level init step
 * builds a shared NONE instance and a dummy that receives its writes. The RTTI overrides expose 24
 * indexed fields by name, type information and typed setters, so callers can read and write fields
 * by index.
 */
namespace AL4_project {
    using AL4;


    public class C_Control:AL4.AL4_object  {
        public static int First_localize_item_C_Control = 0;


        public static C_Control NoneObj_C_Control;


        public static C_Control DummyObj_C_Control;


        public string F_Alias = "";


        /// <summary>
        /// New sets this to the hard link of C_Form's NONE object, but New_nofields leaves it null,
        /// so NONE and dummy controls have no form reference.
        /// </summary>
        public AL4.Ref_obj F_Form_ ;
        
        public long F_Handle;
        
        public string F_Parent_column = "";
        
        public string F_local_caption = "";
        
        public bool F_local_hidden;
        
        public bool F_local_disabled;
        
        /// <summary>
        /// New gives each control its own fresh St_rect, while New_nofields leaves it null.
        /// </summary>
        public AL4.Ref_obj F_local_bounds ;
        
        public long F_local_foreground;
        
        public long F_local_background;
        
        public string F_local_font_face = "";
        
        public double F_local_font_size;
        
        public string F_local_font_styles = "";
        
        public double F_last_set_w;
        
        public double F_last_set_h;
        
        public bool F_Can_anchor_bottom;
        
        public bool F_Anchor_bottom;
        
        public bool F_Wrap;
        
        /// <summary>
        /// New starts this at -1 and Background at -2, whereas the local_ colour fields start at 0;
        /// New_nofields skips that step, so these stay 0 there.
        /// </summary>
        public long F_Foreground;
        
        public long F_Background;
        
        public bool F_Custom_background;
        
        public bool F_stop_handling;
        
        public long F_debug_suspend;
        

        /// <summary>
        /// Holds two pairs of numbers, each a line value and a position value, all zero after New.
        /// </summary>
        public class St_from_to:AL4.Structure_any {
            public long f_Line_from;
            public long f_From;
            public long f_Line_to;
            public long f_To;

            public static C_Control.St_from_to NoneObj_St_from_to;

            public static C_Control.St_from_to DummyObj_St_from_to;

            /// <summary>
            /// Copies all four numbers into a new instance that gets its own hard and weak links,
            /// so changes to the copy do not reach this structure; the caller receives the copy's
            /// hard link.
            /// </summary>
            public override  AL4.Ref_obj Clone() 
{
C_Control.St_from_to Result =new C_Control.St_from_to();
Result.hard_link = new AL4.Ref_obj(Result,1);
Result.weak_link = new AL4.Ref_obj(Result,1);
                Result.Write = Result;
                Result.f_Line_from = this.f_Line_from;
                Result.f_From = this.f_From;
                Result.f_Line_to = this.f_Line_to;
                Result.f_To = this.f_To;
                return Result.hard_link;
                }
/// <summary>
/// Re-types the base write reference, which normally points back at the object itself but points at
/// the dummy on the NONE instance.
/// </summary>
public new C_Control.St_from_to Write {
get{return (C_Control.St_from_to)write;}
set{write = value;}
}



            /// <summary>
            /// Links are created and Write is pointed at the object before field initialisation
            /// runs; the caller receives the hard link, not the object.
            /// </summary>
            public static AL4.Ref_obj New() {
                C_Control.St_from_to Result;
                Result = new C_Control.St_from_to();
                Result.hard_link = new AL4.Ref_obj(Result, 1);
                Result.weak_link = new AL4.Ref_obj(Result, 1);
                Result.Write = Result;
                Do_init_fields_simple(Result);
                Do_init_fields_not_simple(Result);
                return Result.hard_link;
            }


public static void Do_init_fields_simple(C_Control.St_from_to Result ) {
Result.f_Line_from = 0;Result.f_From = 0;Result.f_Line_to = 0;Result.f_To = 0;

}
public static void Do_init_fields_not_simple(C_Control.St_from_to Result ) {
}
/// <summary>
/// Skips field initialisation, which is harmless here because every field's default is already
/// zero.
/// </summary>
public static AL4.Ref_obj New_nofields(){C_Control.St_from_to Result;
Result = new C_Control.St_from_to();
Result.hard_link = new AL4.Ref_obj(Result,1);
Result.weak_link = new AL4.Ref_obj(Result,1);
Result.Write = Result;
                return Result.hard_link;
}
/// <summary>
/// Builds a fully initialised instance through New, then registers it under the given owner before
/// returning its hard link.
/// </summary>
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner){
  AL4.Ref_obj Result;Result = New();
Result.Obj.Owned_by(owner);
return Result;
}
/// <summary>
/// Must run before NONE_obj_instance is used, since NoneObj_St_from_to is null until then. The NONE
/// instance gets a hard link count of -1 and has its write reference redirected to a separate dummy
/// instance.
/// </summary>
public static void init_class_St_from_to() {
  NoneObj_St_from_to = (C_Control.St_from_to)New_nofields().Obj;
    NoneObj_St_from_to.hard_link.Count = -1;
  NoneObj_St_from_to.Is_NONE_object = true;
      DummyObj_St_from_to = (C_Control.St_from_to)New_nofields().Obj;
      NoneObj_St_from_to.write = DummyObj_St_from_to;

}
   public override AL4.AL4_object NONE_base_obj() {
   return null;
   }
   public override AL4.Ref_obj NONE_obj_instance() {
   return NoneObj_St_from_to.hard_link;
   }
}
/// <summary>
/// Three quoted names in fixed order, so index 0 gives 'LEFT_ALIGN' and index 2 gives
/// 'RIGHT_ALIGN'.
/// </summary>
public static string[] Names_E_text_align = new string[]{
"'LEFT_ALIGN'",
"'CENTER_ALIGN'",
"'RIGHT_ALIGN'"
};
public override  int RTTI_object_type() {
		return 33;
 }
/// <summary>
/// Matches the 24 indices 0 to 23 handled by the other RTTI methods; any index outside that range
/// gets an empty name, a zero info value or a false setter result.
/// </summary>
public override int RTTI_object_field_count(){return 24;}
/// <summary>
/// Index order differs from declaration order: Form_ comes first at 0 and Alias second, so F_Alias
/// is field 1, and the last index, 23, is the static DATA array rather than an instance field.
/// </summary>
public override string RTTI_object_field_name(int index){
switch (index) {
case 0: return "Form_";
break;
case 1: return "Alias";
break;
case 2: return "Handle";
break;
case 3: return "Parent_column";
break;
case 4: return "local_caption";
break;
case 5: return "local_hidden";
break;
case 6: return "local_disabled";
break;
case 7: return "local_bounds";
break;
case 8: return "local_foreground";
break;
case 9: return "local_background";
break;
case 10: return "local_font_face";
break;
case 11: return "local_font_size";
break;
case 12: return "local_font_styles";
break;
case 13: return "last_set_w";
break;
case 14: return "last_set_h";
break;
case 15: return "Can_anchor_bottom";
break;
case 16: return "Anchor_bottom";
break;
case 17: return "Wrap";
break;
case 18: return "Foreground";
break;
case 19: return "Background";
break;
case 20: return "Custom_background";
break;
case 21: return "stop_handling";
break;
case 22: return "debug_suspend";
break;
case 23: return "DATA";
break;
}
 return "";
}
/// <summary>
/// For each field index, returns one of five numbers chosen by What from 0 to 4. What 0 returns the
/// same value for every field that shares a setter kind, for example 5 for each string field. Only
/// index 23 has nonzero values for What 1 and 2, and for What 4 it returns the current DATA.Count.
/// </summary>
public override int RTTI_object_info_field(int index, int What){
switch (index) {
case 0:
switch (What) {
case 4:return 0;
case 3:return 1;
case 2:return 0;
case 1:return 0;
case 0:return 27;
}
break;
case 1:
switch (What) {
case 4:return 0;
case 3:return 1;
case 2:return 0;
case 1:return 0;
case 0:return 5;
}
break;
case 2:
switch (What) {
case 4:return 0;
case 3:return 1;
case 2:return 0;
case 1:return 0;
case 0:return 3;
}
break;
case 3:
switch (What) {
case 4:return 0;
case 3:return 1;
case 2:return 0;
case 1:return 0;
case 0:return 5;
}
break;
case 4:
switch (What) {
case 4:return 0;
case 3:return 0;
case 2:return 0;
case 1:return 0;
case 0:return 5;
}
break;
case 5:
switch (What) {
case 4:return 0;
case 3:return 0;
case 2:return 0;
case 1:return 0;
case 0:return 117;
}
break;
case 6:
switch (What) {
case 4:return 0;
case 3:return 0;
case 2:return 0;
case 1:return 0;
case 0:return 117;
}
break;
case 7:
switch (What) {
case 4:return 0;
case 3:return 0;
case 2:return 0;
case 1:return 0;
case 0:return 165;
}
break;
case 8:
switch (What) {
case 4:return 0;
case 3:return 0;
case 2:return 0;
case 1:return 0;
case 0:return 3;
}
break;
case 9:
switch (What) {
case 4:return 0;
case 3:return 0;
case 2:return 0;
case 1:return 0;
case 0:return 3;
}
break;
case 10:
switch (What) {
case 4:return 0;
case 3:return 0;
case 2:return 0;
case 1:return 0;
case 0:return 5;
}
break;
case 11:
switch (What) {
case 4:return 0;
case 3:return 0;
case 2:return 0;
case 1:return 0;
case 0:return 4;
}
break;
case 12:
switch (What) {
case 4:return 0;
case 3:return 0;
case 2:return 0;
case 1:return 0;
case 0:return 5;
}
break;
case 13:
switch (What) {
case 4:return 0;
case 3:return 0;
case 2:return 0;
case 1:return 0;
case 0:return 4;
}
break;
case 14:
switch (What) {
case 4:return 0;
case 3:return 0;
case 2:return 0;
case 1:return 0;
case 0:return 4;
}
break;
case 15:
switch (What) {
case 4:return 0;
case 3:return 1;
case 2:return 0;
case 1:return 0;
case 0:return 117;
}
break;
case 16:
switch (What) {
case 4:return 0;
case 3:return 1;
case 2:return 0;
case 1:return 0;
case 0:return 117;
}
break;
case 17:
switch (What) {
case 4:return 0;
case 3:return 1;
case 2:return 0;
case 1:return 0;
case 0:return 117;
}
break;
case 18:
switch (What) {
case 4:return 0;
case 3:return 1;
case 2:return 0;
case 1:return 0;
case 0:return 3;
}
break;
case 19:
switch (What) {
case 4:return 0;
case 3:return 1;
case 2:return 0;
case 1:return 0;
case 0:return 3;
}
break;
case 20:
switch (What) {
case 4:return 0;
case 3:return 1;
case 2:return 0;
case 1:return 0;
case 0:return 117;
}
break;
case 21:
switch (What) {
case 4:return 0;
case 3:return 0;
case 2:return 0;
case 1:return 0;
case 0:return 117;
}
break;
case 22:
switch (What) {
case 4:return 0;
case 3:return 0;
case 2:return 0;
case 1:return 0;
case 0:return 3;
}
break;
case 23:
switch (What) {
case 4:return  DATA.Count;
case 3:return 1;
case 2:return 1;
case 1:return 1;
case 0:return 5;
}
break;
}
 return 0;
}
/// <summary>
/// Only the five string fields, Alias, Parent_column, local_caption, local_font_face and
/// local_font_styles, return their value; every other index, including Form_, returns an empty
/// string.
/// </summary>
public override string RTTI_object_get_string(int index, int Index_in_array){
switch (index) {
case 0: return "";
case 1: return this.F_Alias;
case 2: return "";
case 3: return this.F_Parent_column;
case 4: return this.F_local_caption;
case 5: return "";
case 6: return "";
case 7: return "";
case 8: return "";
case 9: return "";
case 10: return this.F_local_font_face;
case 11: return "";
case 12: return this.F_local_font_styles;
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
 default: return "";
}
}
/// <summary>
/// Each typed setter writes a field and returns true only when the index names a field of that
/// setter's kind. Here that means the seven bool fields; any other index, in range or not, leaves
/// the object unchanged and returns false.
/// </summary>
public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array){
switch (index) {
case 0: return false;
case 1: return false;
case 2: return false;
case 3: return false;
case 4: return false;
case 5: 
F_local_hidden = Value; 
 return true;
case 6: 
F_local_disabled = Value; 
 return true;
case 7: return false;
case 8: return false;
case 9: return false;
case 10: return false;
case 11: return false;
case 12: return false;
case 13: return false;
case 14: return false;
case 15: 
F_Can_anchor_bottom = Value; 
 return true;
case 16: 
F_Anchor_bottom = Value; 
 return true;
case 17: 
F_Wrap = Value; 
 return true;
case 18: return false;
case 19: return false;
case 20: 
F_Custom_background = Value; 
 return true;
case 21: 
F_stop_handling = Value; 
 return true;
case 22: return false;
case 23: return false;
 default: return false;
}
}

/// <summary>
/// Accepts only Handle, the four colour fields and debug_suspend.
/// </summary>
public override bool RTTI_object_set_int(int index, long Value, int Index_in_array){
switch (index) {
case 0: return false;
case 1: return false;
case 2: 
F_Handle = Value; 
 return true;
case 3: return false;
case 4: return false;
case 5: return false;
case 6: return false;
case 7: return false;
case 8: 
F_local_foreground = Value; 
 return true;
case 9: 
F_local_background = Value; 
 return true;
case 10: return false;
case 11: return false;
case 12: return false;
case 13: return false;
case 14: return false;
case 15: return false;
case 16: return false;
case 17: return false;
case 18: 
F_Foreground = Value; 
 return true;
case 19: 
F_Background = Value; 
 return true;
case 20: return false;
case 21: return false;
case 22: 
F_debug_suspend = Value; 
 return true;
case 23: return false;
 default: return false;
}
}

/// <summary>
/// Accepts only local_font_size, last_set_w and last_set_h.
/// </summary>
public override bool RTTI_object_set_real(int index, double Value, int Index_in_array){
switch (index) {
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
case 11: 
F_local_font_size = Value; 
 return true;
case 12: return false;
case 13: 
F_last_set_w = Value; 
 return true;
case 14: 
F_last_set_h = Value; 
 return true;
case 15: return false;
case 16: return false;
case 17: return false;
case 18: return false;
case 19: return false;
case 20: return false;
case 21: return false;
case 22: return false;
case 23: return false;
 default: return false;
}
}

/// <summary>
/// Form_ and local_bounds hold references, so none of the typed setters can change them.
/// </summary>
public override bool RTTI_object_set_string(int index, string Value, int Index_in_array){
switch (index) {
case 0: return false;
case 1: 
F_Alias = Value;
 return true;
case 2: return false;
case 3: 
F_Parent_column = Value;
 return true;
case 4: 
F_local_caption = Value;
 return true;
case 5: return false;
case 6: return false;
case 7: return false;
case 8: return false;
case 9: return false;
case 10: 
F_local_font_face = Value;
 return true;
case 11: return false;
case 12: 
F_local_font_styles = Value;
 return true;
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
}
 return false;
}
 public new C_Control Write {
 get {
 return (C_Control)write;
 }
 set {
 write = value;
 }
 }
 /// <summary>
 /// The constructor always attaches a Methods_C_Control as DO; init_class_C_Control later swaps it
 /// out on the NONE and dummy instances.
 /// </summary>
 public C_Control() {
 DO = new Methods_C_Control(this);
 }
 /// <summary>
 /// The hard link is created with 0 here, but New_nofields creates it with 2. Do.This_obj is taken
 /// from the weak link, so both links must exist before it is set. Simple fields are initialised
 /// before object fields, and the caller receives the hard link.
 /// </summary>
 public static AL4.Ref_obj New() {
 C_Control Result;
Result = new C_Control();
 Result.hard_link = new AL4.Ref_obj(Result, 0);
 Result.weak_link = new AL4.Ref_obj(Result, 1);
 Result.Write = Result;
 Result.Do.This_obj = Result.weak_link.Obj;
 Do_init_fields_simple(Result);
 Do_init_fields_not_simple(Result);
 return Result.hard_link;
 }
 public static void Do_init_fields_simple(C_Control Result ) {
Result.F_Alias = "";
Result.F_Handle = 0;
Result.F_Parent_column = "";
Result.F_local_caption = "";
Result.F_local_hidden = false;
Result.F_local_disabled = false;
Result.F_local_foreground = 0;
Result.F_local_background = 0;
Result.F_local_font_face = "";
Result.F_local_font_size = 0;
Result.F_local_font_styles = "";
Result.F_last_set_w = 0;
Result.F_last_set_h = 0;
Result.F_Can_anchor_bottom = false;
Result.F_Anchor_bottom = false;
Result.F_Wrap = false;
Result.F_Foreground = -1;
Result.F_Background = -2;
Result.F_Custom_background = false;
Result.F_stop_handling = false;
Result.F_debug_suspend = 0;


 }
 /// <summary>
 /// Reads C_Form's NONE object, so C_Form's class init must have run first; otherwise
 /// NoneObj_C_Form is null and this line throws a NullReferenceException.
 /// </summary>
 public static void Do_init_fields_not_simple(C_Control Result ) {
Result.F_Form_ = AL4_project.C_Form.NoneObj_C_Form.hard_link;
Result.F_local_bounds = AL4_project.C_Geometry.St_rect.New();


 }
 /// <summary>
 /// Without field initialisation, the fields keep their declared values: strings empty, numbers
 /// zero, F_Foreground 0 rather than -1, and Form_ and local_bounds null.
 /// </summary>
 public static AL4.Ref_obj New_nofields(){C_Control Result;
Result = new C_Control();
 Result.hard_link = new AL4.Ref_obj(Result,2);
 Result.weak_link = new AL4.Ref_obj(Result,1);
 Result.Write = Result;
 Result.Do.This_obj = Result.weak_link.Obj;
 return Result.hard_link;
 }
 public static AL4.Ref_obj New_owned(AL4.Ref_obj owner){
   AL4.Ref_obj Result;Result = New();
 Result.Obj.Owned_by(owner);
 return Result;
 }
 /// <summary>
 /// Builds the shared NONE control with a hard link count of -1 and points its write reference at a
 /// separate dummy control. Both objects then get a Noneclass_C_Control in place of the
 /// Methods_C_Control from the constructor. This must run before any New call on a class that reads
 /// NoneObj_C_Control, and before NONE_obj_instance.
 /// </summary>
 public static void init_class_C_Control() {
   NoneObj_C_Control = (C_Control)New_nofields().Obj;
    NoneObj_C_Control.hard_link.Count = -1;
 NoneObj_C_Control.Is_NONE_object = true;
     DummyObj_C_Control = (C_Control)New_nofields().Obj;
     NoneObj_C_Control.write = DummyObj_C_Control;
     NoneObj_C_Control.DO = new AL4_project.Noneclass_C_Control(NoneObj_C_Control);
     DummyObj_C_Control.DO = new AL4_project.Noneclass_C_Control(DummyObj_C_Control);

 }
   public override AL4.AL4_object NONE_base_obj() {
   return null;
   }
   public override AL4.Ref_obj NONE_obj_instance() {
   return NoneObj_C_Control.hard_link;
   }
 /// <summary>
 /// Static, so every control shares one array; field index 23 reports its Count.
 /// </summary>
 public static AL4.FixAStr DATA = new AL4.FixAStr(new string[]{
""
});
 /// <summary>
 /// Re-types DO, so it throws an InvalidCastException if DO holds an object that is not a
 /// Methods_C_Control.
 /// </summary>
 public new Methods_C_Control Do {
 get {
 return (Methods_C_Control)DO;
 }
 }
}
}
