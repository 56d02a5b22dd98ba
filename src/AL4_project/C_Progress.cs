/*
 * Describes a progress-bar control to a generic field-access layer and creates its instances. The
 * RTTI methods map field indexes 0 to 26 to names, info codes and typed setters and getters, and
 * every switch uses the same numbering. New builds a live object with default fields. New_nofields
 * builds a bare object, which init_class_C_Progress uses for the shared NONE and dummy instances.
 * M_New_progress is the usual entry: it creates the object, links it weakly to its parent form,
 * sets the alias and runs CONSTRUCT. The NONE object's write target is the dummy, so writes
 * through write never change NONE itself.
 */
using AL4;

namespace AL4_project
{
	public class C_Progress : C_Control
	{
		public static int First_localize_item_C_Progress = 0;
		/// <summary>
		/// Shared NONE progress object. THIS falls back to it when This_obj is null, and
		/// M_New_progress starts from it, so init_class_C_Progress must run before either is used.
		/// </summary>
		public static C_Progress NoneObj_C_Progress;
		/// <summary>
		/// Catches writes made through NoneObj_C_Progress.write, so the NONE object's own fields
		/// stay unchanged.
		/// </summary>
		public static C_Progress DummyObj_C_Progress;
		/// <summary>
		/// Together with F_Range_max, sets the span that M_Set_progress maps a 0 to 100 input onto.
		/// Mapping applies only when min is less than max.
		/// </summary>
		public double F_Range_min;
		public double F_Range_max;
		/// <summary>
		/// One-item string table. Its Count is what RTTI_object_info_field reports for the two DATA
		/// indexes, 23 and 26.
		/// </summary>
		public  static  FixAStr DATA = new FixAStr(new string[] {""});
		public override int RTTI_object_type()
		{
			return 42;
		}
		//RTTI_object_type
		public override int RTTI_object_field_count()
		{
			
			return 27;
		}
		//RTTI_object_field_count
		public override string RTTI_object_field_name(int index)
		{
			// Unknown indexes return an empty name instead of throwing.
			switch (index)
			{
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
				case 24: return "Range_min";
				case 25: return "Range_max";
				case 26: return "DATA";
				default: return "";
			}
		}
		//RTTI_object_field_name
		public override int RTTI_object_info_field(int index, int What)
		{
			// Each field index gives five values selected by What 0 to 4. Any unknown index or
			// What falls through to the final return 0. Indexes 23 and 26 give identical rows.
			switch (index)
			{
				case 0:
					switch (What)
					{
						case 0: return 27;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 1:
					switch (What)
					{
						case 0: return 5;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 2:
					switch (What)
					{
						case 0: return 3;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 3:
					switch (What)
					{
						case 0: return 5;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 4:
					switch (What)
					{
						case 0: return 5;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 5:
					switch (What)
					{
						case 0: return 117;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 6:
					switch (What)
					{
						case 0: return 117;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 7:
					switch (What)
					{
						case 0: return 165;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 8:
					switch (What)
					{
						case 0: return 3;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 9:
					switch (What)
					{
						case 0: return 3;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 10:
					switch (What)
					{
						case 0: return 5;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 11:
					switch (What)
					{
						case 0: return 4;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 12:
					switch (What)
					{
						case 0: return 5;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 13:
					switch (What)
					{
						case 0: return 4;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 14:
					switch (What)
					{
						case 0: return 4;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 15:
					switch (What)
					{
						case 0: return 117;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 16:
					switch (What)
					{
						case 0: return 117;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 17:
					switch (What)
					{
						case 0: return 117;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 18:
					switch (What)
					{
						case 0: return 3;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 19:
					switch (What)
					{
						case 0: return 3;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 20:
					switch (What)
					{
						case 0: return 117;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 21:
					switch (What)
					{
						case 0: return 117;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 22:
					switch (What)
					{
						case 0: return 3;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 23:
					switch (What)
					{
						case 0: return 5;
						case 1: return 1;
						case 2: return 1;
						case 3: return 1;
						// The array length comes from DATA at call time, not from a fixed number.
						case 4: return DATA.Count;
					}
					break;
				case 24:
					switch (What)
					{
						case 0: return 4;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 25:
					switch (What)
					{
						case 0: return 4;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 26:
					switch (What)
					{
						case 0: return 5;
						case 1: return 1;
						case 2: return 1;
						case 3: return 1;
						case 4: return DATA.Count;
					}
					break;
			}
			
			return 0;
		}
		//RTTI_object_info_field
		public override string RTTI_object_get_string(int index, int Index_in_array)
		{
			// Only the string fields return their value: Alias, Parent_column, local_caption,
			// local_font_face and local_font_styles. Every other index, and the array position,
			// give an empty string.
			switch (index)
			{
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
				case 26: return "";
				default: return "";
			}
		}
		//RTTI_object_get_string
		public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
		{
			// Returns true only when the index names a bool field and the value was stored. false
			// tells the caller nothing changed.
			switch (index)
			{
				case 0: return false;
				case 1: return false;
				case 2: return false;
				case 3: return false;
				case 4: return false;
				case 5: F_local_hidden = Value;return true;
				case 6: F_local_disabled = Value;return true;
				case 7: return false;
				case 8: return false;
				case 9: return false;
				case 10: return false;
				case 11: return false;
				case 12: return false;
				case 13: return false;
				case 14: return false;
				case 15: F_Can_anchor_bottom = Value;return true;
				case 16: F_Anchor_bottom = Value;return true;
				case 17: F_Wrap = Value;return true;
				case 18: return false;
				case 19: return false;
				case 20: F_Custom_background = Value;return true;
				case 21: F_stop_handling = Value;return true;
				case 22: return false;
				case 23: return false;
				case 24: return false;
				case 25: return false;
				case 26: return false;
			}
			
			return false;
		}
		//RTTI_object_set_bool
		public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
		{
			// Only the long-valued fields are writable here: Handle, the two local colours,
			// Foreground, Background and debug_suspend.
			switch (index)
			{
				case 0: return false;
				case 1: return false;
				case 2: F_Handle = Value;return true;
				case 3: return false;
				case 4: return false;
				case 5: return false;
				case 6: return false;
				case 7: return false;
				case 8: F_local_foreground = Value;return true;
				case 9: F_local_background = Value;return true;
				case 10: return false;
				case 11: return false;
				case 12: return false;
				case 13: return false;
				case 14: return false;
				case 15: return false;
				case 16: return false;
				case 17: return false;
				case 18: F_Foreground = Value;return true;
				case 19: F_Background = Value;return true;
				case 20: return false;
				case 21: return false;
				case 22: F_debug_suspend = Value;return true;
				case 23: return false;
				case 24: return false;
				case 25: return false;
				case 26: return false;
			}
			
			return false;
		}
		//RTTI_object_set_int
		public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
		{
			// Range_min and Range_max can be written here, so a range set this way skips
			// M_Set_range and leaves the bar value unchanged.
			switch (index)
			{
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
				case 11: F_local_font_size = Value;return true;
				case 12: return false;
				case 13: F_last_set_w = Value;return true;
				case 14: F_last_set_h = Value;return true;
				case 15: return false;
				case 16: return false;
				case 17: return false;
				case 18: return false;
				case 19: return false;
				case 20: return false;
				case 21: return false;
				case 22: return false;
				case 23: return false;
				case 24: F_Range_min = Value;return true;
				case 25: F_Range_max = Value;return true;
				case 26: return false;
			}
			
			return false;
		}
		//RTTI_object_set_real
		public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
		{
			// Accepts the same five string fields that RTTI_object_get_string reads back.
			switch (index)
			{
				case 0: return false;
				case 1: F_Alias = Value; return true;
				case 2: return false;
				case 3: F_Parent_column = Value; return true;
				case 4: F_local_caption = Value; return true;
				case 5: return false;
				case 6: return false;
				case 7: return false;
				case 8: return false;
				case 9: return false;
				case 10: F_local_font_face = Value; return true;
				case 11: return false;
				case 12: F_local_font_styles = Value; return true;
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
				case 26: return false;
			}
			
			return false;
		}
		//RTTI_object_set_string
		public C_Progress Write
		{
			// Typed view of write. It is the object itself for instances from New, and the dummy
			// for the NONE object.
			get { return (C_Progress)write; }
			set{write=value;}
		}
		/// <summary>
		/// Field defaults are applied only after the links and the Do back-reference are in place.
		/// The caller receives the hard link.
		/// </summary>
		public static Ref_obj New()
		{
			C_Progress Result = new C_Progress();
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			// Simple fields are set first. The reference fields follow in
			// Do_init_fields_not_simple.
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		//New
		public static void Do_init_fields_simple(C_Progress Result)
		{
			Result.F_Alias = "";
			Result.F_Handle = 0;
			Result.F_Parent_column = "";
			Result.F_local_caption = "";
			Result.F_local_hidden = false;
			Result.F_local_disabled = false;
			Result.F_local_foreground = 0;
			Result.F_local_background = 0;
			Result.F_local_font_face = "";
			Result.F_local_font_size = 0.0;
			Result.F_local_font_styles = "";
			Result.F_last_set_w = 0.0;
			Result.F_last_set_h = 0.0;
			Result.F_Can_anchor_bottom = false;
			Result.F_Anchor_bottom = false;
			Result.F_Wrap = false;
			Result.F_Foreground = -1;
			Result.F_Background = -2;
			Result.F_Custom_background = false;
			Result.F_stop_handling = false;
			Result.F_debug_suspend = 0;
			// With min and max both 0, the test min < max fails, so M_Set_progress passes values
			// through unmapped until a range is set.
			Result.F_Range_min = 0.0;
			Result.F_Range_max = 0.0;
		}
		//Do_init_fields_simple
		public static void Do_init_fields_not_simple(C_Progress Result)
		{
			// The form starts as the NONE form rather than null, so F_Form_.Obj can be
			// dereferenced before a parent is assigned.
			Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_local_bounds = C_Geometry.St_rect.New();
		}
		//Do_init_fields_not_simple
		public static Ref_obj New_nofields()
		{
			// Same linking as New, but with no field defaults and a different second argument for
			// the hard link. init_class_C_Progress uses it for the NONE and dummy instances.
			C_Progress Result = new C_Progress();
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		/// <summary>
		/// Creates a fully initialised object and registers owner as its owner before returning the
		/// hard link.
		/// </summary>
		public static Ref_obj New_owned(Ref_obj owner)
		{
			
			Ref_obj Result = New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		//New_owned
		public static void init_class_C_Progress()
		{
			
			NoneObj_C_Progress = (C_Progress)New_nofields().Obj;
			// The NONE object's hard link count is fixed at -1 and the object is flagged as NONE.
			NoneObj_C_Progress.hard_link.Count = -1;
			NoneObj_C_Progress.Is_NONE_object = true;
			
			DummyObj_C_Progress = (C_Progress)New_nofields().Obj;
			// Redirects writes aimed at the NONE object to the dummy instance.
			NoneObj_C_Progress.write = DummyObj_C_Progress;
			// Both special instances get Noneclass_C_Progress as DO, so calls through their Do do
			// nothing or return defaults.
			NoneObj_C_Progress.DO = new Noneclass_C_Progress(NoneObj_C_Progress);
			DummyObj_C_Progress.DO = new Noneclass_C_Progress(DummyObj_C_Progress);
			
		}
		public override AL4_object NONE_base_obj()
		{
			
			// The matching NONE object of the base class C_Control.
			return C_Control.NoneObj_C_Control;
		}
		public override Ref_obj NONE_obj_instance()
		{
			
			return NoneObj_C_Progress.hard_link;
		}
		public Methods_C_Progress Do
		{
			// DO is set to a Methods_C_Progress in the constructor, or to its Noneclass subclass
			// in init_class_C_Progress, so this cast holds for both.
			get { return (Methods_C_Progress)DO; }
		}
		//Write methods of the owned class instances
		//Constructor
		public C_Progress()
		{
			
			// Every instance gets its method object at construction. New later points its This_obj
			// at the weak link's object.
			DO = new Methods_C_Progress(this);
		}
		public  new static  Ref_obj M_New_progress(Ref_obj X_Parent, string X_Alias)
		{
			
			// Result starts as the NONE progress link. Object_assign_hard then replaces it with
			// the new object's reference.
			Ref_obj Result = NoneObj_C_Progress.hard_link;
			Object_assign_hard(ref Result, C_Progress.New().Obj);
			// The parent form is held through a weak reference, written into F_Form_ through
			// write.
			Object_assign_weak(ref ((C_Progress)Result.Obj.write).F_Form_, X_Parent.Obj);
			((C_Progress)Result.Obj.write).F_Alias = X_Alias;
			((C_Progress)Result.Obj).Do.CONSTRUCT();
			// The result is returned after CONSTRUCT has run on the new object.
			return Result;
		}
	}
	//C_Progress
}
