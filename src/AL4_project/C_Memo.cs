/*
 * Defines the memo control's data object. It adds its own fields on top of the inherited control
 * fields, and a reflection table names, describes, reads and writes all 30 fields by index.
 * Factory methods build instances: New wires the object's hard and weak references and its
 * Methods_C_Memo helper, then fills in defaults. M_New_memo builds on New, decodes a flags word
 * into the memo's options and calls CONSTRUCT. init_class_C_Memo must run before M_New_memo,
 * because M_New_memo starts from the shared NONE object's reference. Static helpers locate a row
 * inside raw text and ask C_AL4_form which native memo features are available.
 */
using System;
using AL4;

namespace AL4_project
{
	public class C_Memo : C_Control
	{
		/// <summary>
		/// Set to 0 by the static constructor.
		/// </summary>
		public static int First_localize_item_C_Memo;
		/// <summary>
		/// Shared placeholder built by init_class_C_Memo. Its hard reference count is -1, and
		/// writes made through its write reference land on DummyObj_C_Memo.
		/// </summary>
		public static C_Memo NoneObj_C_Memo;
		/// <summary>
		/// Receives writes aimed at NoneObj_C_Memo, because init_class_C_Memo points the NONE
		/// object's write reference here.
		/// </summary>
		public static C_Memo DummyObj_C_Memo;
		/// <summary>
		/// Set from bit 1 of the flags in M_New_memo, reflected as a boolean at index 24, and
		/// turned into the letter R by M_create_control.
		/// </summary>
		public bool F_read_only;
		/// <summary>
		/// Set from bit 2 of the flags in M_New_memo. When false, M_create_control adds the letter
		/// H.
		/// </summary>
		public bool F_no_horizontal_scroll;
		/// <summary>
		/// Set from bit 4 of the flags in M_New_memo. When false, M_create_control adds the letter
		/// V.
		/// </summary>
		public bool F_no_vertical_scroll;
		/// <summary>
		/// Holds the whole flags word passed to M_New_memo, including bits 8, 16 and 32, which
		/// M_create_control turns into extra option letters. It is reflected at index 27 as an
		/// integer.
		/// </summary>
		public long F_options;
		/// <summary>
		/// Updated by Methods_C_Memo.M_Set_max_len before the limit is sent to the native control.
		/// It is reflected at index 28.
		/// </summary>
		public long F_Max_len;
		/// <summary>
		/// Shared one-entry string table built by the static constructor. Its Count is what
		/// RTTI_object_info_field returns for indices 23 and 29 when What is 4.
		/// </summary>
		public static AL4.FixAStr DATA;
		

		/// <summary>
		/// Fixed type code for this class in the reflection scheme, overriding the inherited one.
		/// </summary>
		public override int RTTI_object_type()
		{
			return 39;
		}
		
		/// <summary>
		/// Every reflection switch below uses indices 0 to 29. A new field must therefore be added
		/// to all of them, and this count raised, in one step.
		/// </summary>
		public override int RTTI_object_field_count()
		{
			return 30;
		}
		
		/// <summary>
		/// Maps a field index to its name. Indices 0 to 22 name the inherited control fields and 24
		/// to 28 this class's own; any index outside 0 to 29 returns an empty string.
		/// </summary>
		public override string RTTI_object_field_name(int index)
		{
			switch (index)
			{
				case 0:
					return "Form_";
				case 1:
					return "Alias";
				case 2:
					return "Handle";
				case 3:
					return "Parent_column";
				case 4:
					return "local_caption";
				case 5:
					return "local_hidden";
				case 6:
					return "local_disabled";
				case 7:
					return "local_bounds";
				case 8:
					return "local_foreground";
				case 9:
					return "local_background";
				case 10:
					return "local_font_face";
				case 11:
					return "local_font_size";
				case 12:
					return "local_font_styles";
				case 13:
					return "last_set_w";
				case 14:
					return "last_set_h";
				case 15:
					return "Can_anchor_bottom";
				case 16:
					return "Anchor_bottom";
				case 17:
					return "Wrap";
				case 18:
					return "Foreground";
				case 19:
					return "Background";
				case 20:
					return "Custom_background";
				case 21:
					return "stop_handling";
				case 22:
					return "debug_suspend";
				case 23:
					return "DATA";
				case 24:
					return "read_only";
				case 25:
					return "no_horizontal_scroll";
				case 26:
					return "no_vertical_scroll";
				case 27:
					return "options";
				case 28:
					return "Max_len";
				case 29:
					return "DATA";
			}
			return "";
		}
		
		/// <summary>
		/// Returns one attribute of the field at index, chosen by What from 0 to 4; an unknown
		/// index or What falls through to 0. Only the DATA entries at 23 and 29 return nonzero for
		/// What 1, 2 and 4, and for them What 4 gives the live DATA.Count rather than a constant.
		/// </summary>
		public override int RTTI_object_info_field(int index, int What)
		{
			switch (index)
			{
				case 0:
					switch (What)
					{
						case 0:
							return 27;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
					}break;
				case 1:
					switch (What)
					{
						case 0:
							return 5;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
					}break;
				case 2:
					switch (What)
					{
						case 0:
							return 3;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
					}break;
				case 3:
					switch (What)
					{
						case 0:
							return 5;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
					}break;
				case 4:
					switch (What)
					{
						case 0:
							return 5;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
					}break;
				case 5:
					switch (What)
					{
						case 0:
							return 117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
					}break;
				case 6:
					switch (What)
					{
						case 0:
							return 117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
					}break;
				case 7:
					switch (What)
					{
						case 0:
							return 165;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
					}break;
				case 8:
					switch (What)
					{
						case 0:
							return 3;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
					}break;
				case 9:
					switch (What)
					{
						case 0:
							return 3;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
					}break;
				case 10:
					switch (What)
					{
						case 0:
							return 5;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
					}break;
				case 11:
					switch (What)
					{
						case 0:
							return 4;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
					}break;
				case 12:
					switch (What)
					{
						case 0:
							return 5;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
					}break;
				case 13:
					switch (What)
					{
						case 0:
							return 4;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
					}break;
				case 14:
					switch (What)
					{
						case 0:
							return 4;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
					}break;
				case 15:
					switch (What)
					{
						case 0:
							return 117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
					}break;
				case 16:
					switch (What)
					{
						case 0:
							return 117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
					}break;
				case 17:
					switch (What)
					{
						case 0:
							return 117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
					}break;
				case 18:
					switch (What)
					{
						case 0:
							return 3;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
					}break;
				case 19:
					switch (What)
					{
						case 0:
							return 3;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
					}break;
				case 20:
					switch (What)
					{
						case 0:
							return 117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
					}break;
				case 21:
					switch (What)
					{
						case 0:
							return 117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
					}break;
				case 22:
					switch (What)
					{
						case 0:
							return 3;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
					}break;
				case 23:
					switch (What)
					{
						case 0:
							return 5;
						case 1:
							return 1;
						case 2:
							return 1;
						case 3:
							return 1;
						case 4:
							return DATA.Count;
					}break;
				case 24:
					switch (What)
					{
						case 0:
							return 117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
					}break;
				case 25:
					switch (What)
					{
						case 0:
							return 117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
					}break;
				case 26:
					switch (What)
					{
						case 0:
							return 117;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
					}break;
				case 27:
					switch (What)
					{
						case 0:
							return 3;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 0;
						case 4:
							return 0;
					}break;
				case 28:
					switch (What)
					{
						case 0:
							return 3;
						case 1:
							return 0;
						case 2:
							return 0;
						case 3:
							return 1;
						case 4:
							return 0;
					}break;
				case 29:
					switch (What)
					{
						case 0:
							return 5;
						case 1:
							return 1;
						case 2:
							return 1;
						case 3:
							return 1;
						case 4:
							return DATA.Count;
					}break;
			}
			return 0;
		}
		
		/// <summary>
		/// Reads string fields only: indices 1, 3, 4, 10 and 12 return the stored text. Every other
		/// index returns an empty string, and Index_in_array is not used.
		/// </summary>
		public override string RTTI_object_get_string(int index, int Index_in_array)
		{
			switch (index)
			{
				case 0:
					return "";

				case 1:
					return F_Alias;

				case 2:
					return "";

				case 3:
					return F_Parent_column;

				case 4:
					return F_local_caption;

				case 5:
					return "";

				case 6:
					return "";

				case 7:
					return "";

				case 8:
					return "";

				case 9:
					return "";

				case 10:
					return F_local_font_face;

				case 11:
					return "";

				case 12:
					return F_local_font_styles;

				case 13:
					return "";

				case 14:
					return "";

				case 15:
					return "";

				case 16:
					return "";

				case 17:
					return "";

				case 18:
					return "";

				case 19:
					return "";

				case 20:
					return "";

				case 21:
					return "";

				case 22:
					return "";

				case 23:
					return "";

				case 24:
					return "";

				case 25:
					return "";

				case 26:
					return "";

				case 27:
					return "";

				case 28:
					return "";

				case 29:
					return "";

			}
			return "";
		}
		
		/// <summary>
		/// Each setter stores Value only when the index names a field of the matching kind, and
		/// then returns true. Any other index returns false and changes nothing, and Index_in_array
		/// is ignored. The boolean fields are 5, 6, 15, 16, 17, 20, 21 and 24 to 26.
		/// </summary>
		public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
		{
			switch (index)
			{
				case 0:
					return false;

				case 1:
					return false;

				case 2:
					return false;

				case 3:
					return false;

				case 4:
					return false;

				case 5:
					F_local_hidden = Value;
					return true;

				case 6:
					F_local_disabled = Value;
					return true;

				case 7:
					return false;

				case 8:
					return false;

				case 9:
					return false;

				case 10:
					return false;

				case 11:
					return false;

				case 12:
					return false;

				case 13:
					return false;

				case 14:
					return false;

				case 15:
					F_Can_anchor_bottom = Value;
					return true;

				case 16:
					F_Anchor_bottom = Value;
					return true;

				case 17:
					F_Wrap = Value;
					return true;

				case 18:
					return false;

				case 19:
					return false;

				case 20:
					F_Custom_background = Value;
					return true;

				case 21:
					F_stop_handling = Value;
					return true;

				case 22:
					return false;

				case 23:
					return false;

				case 24:
					F_read_only = Value;
					return true;

				case 25:
					F_no_horizontal_scroll = Value;
					return true;

				case 26:
					F_no_vertical_scroll = Value;
					return true;

				case 27:
					return false;

				case 28:
					return false;

				case 29:
					return false;

			}
			return false;
		}
		
		/// <summary>
		/// Integer fields accepted here are 2, 8, 9, 18, 19, 22, 27 and 28. Setting index 27
		/// replaces F_options but leaves the read-only and scroll booleans that M_New_memo derived
		/// from it unchanged.
		/// </summary>
		public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
		{
			switch (index)
			{
				case 0:
					return false;

				case 1:
					return false;

				case 2:
					F_Handle = (long)Value;
					return true;

				case 3:
					return false;

				case 4:
					return false;

				case 5:
					return false;

				case 6:
					return false;

				case 7:
					return false;

				case 8:
					F_local_foreground = (long)Value;
					return true;

				case 9:
					F_local_background = (long)Value;
					return true;

				case 10:
					return false;

				case 11:
					return false;

				case 12:
					return false;

				case 13:
					return false;

				case 14:
					return false;

				case 15:
					return false;

				case 16:
					return false;

				case 17:
					return false;

				case 18:
					F_Foreground = (long)Value;
					return true;

				case 19:
					F_Background = (long)Value;
					return true;

				case 20:
					return false;

				case 21:
					return false;

				case 22:
					F_debug_suspend = (long)Value;
					return true;

				case 23:
					return false;

				case 24:
					return false;

				case 25:
					return false;

				case 26:
					return false;

				case 27:
					F_options = (long)Value;
					return true;

				case 28:
					F_Max_len = (long)Value;
					return true;

				case 29:
					return false;

			}
			return false;
		}
		
		/// <summary>
		/// Real-valued fields accepted here are 11, 13 and 14.
		/// </summary>
		public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
		{
			switch (index)
			{
				case 0:
					return false;

				case 1:
					return false;

				case 2:
					return false;

				case 3:
					return false;

				case 4:
					return false;

				case 5:
					return false;

				case 6:
					return false;

				case 7:
					return false;

				case 8:
					return false;

				case 9:
					return false;

				case 10:
					return false;

				case 11:
					F_local_font_size = (double)Value;
					return true;

				case 12:
					return false;

				case 13:
					F_last_set_w = (double)Value;
					return true;

				case 14:
					F_last_set_h = (double)Value;
					return true;

				case 15:
					return false;

				case 16:
					return false;

				case 17:
					return false;

				case 18:
					return false;

				case 19:
					return false;

				case 20:
					return false;

				case 21:
					return false;

				case 22:
					return false;

				case 23:
					return false;

				case 24:
					return false;

				case 25:
					return false;

				case 26:
					return false;

				case 27:
					return false;

				case 28:
					return false;

				case 29:
					return false;

			}
			return false;
		}
		
		/// <summary>
		/// String fields accepted here are 1, 3, 4, 10 and 12, the same set that
		/// RTTI_object_get_string reads.
		/// </summary>
		public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
		{
			switch (index)
			{
				case 0:
					return false;

				case 1:
					F_Alias = (string)Value;
					return true;

				case 2:
					return false;

				case 3:
					F_Parent_column = (string)Value;
					return true;

				case 4:
					F_local_caption = (string)Value;
					return true;

				case 5:
					return false;

				case 6:
					return false;

				case 7:
					return false;

				case 8:
					return false;

				case 9:
					return false;

				case 10:
					F_local_font_face = (string)Value;
					return true;

				case 11:
					return false;

				case 12:
					F_local_font_styles = (string)Value;
					return true;

				case 13:
					return false;

				case 14:
					return false;

				case 15:
					return false;

				case 16:
					return false;

				case 17:
					return false;

				case 18:
					return false;

				case 19:
					return false;

				case 20:
					return false;

				case 21:
					return false;

				case 22:
					return false;

				case 23:
					return false;

				case 24:
					return false;

				case 25:
					return false;

				case 26:
					return false;

				case 27:
					return false;

				case 28:
					return false;

				case 29:
					return false;

			}
			return false;
		}
		/// <summary>
		/// Typed view of the inherited write reference. On the NONE object it points to
		/// DummyObj_C_Memo, so writes made through it leave the shared placeholder untouched.
		/// </summary>
		public C_Memo Write {
			get { return (C_Memo)write; } set { write = value; }
		}

		/// <summary>
		/// Builds a fully initialised instance. It creates the hard and weak references, makes the
		/// object its own write target, and binds the method helper to the weak reference's object.
		/// Simple fields are then set before the ones that need other objects, and the caller
		/// receives the hard reference.
		/// </summary>
		public static AL4.Ref_obj New()
		{
			C_Memo result;result = new C_Memo();
			result.hard_link = new AL4.Ref_obj(result, 0);
			result.weak_link = new AL4.Ref_obj(result, 1);
			result.Write = result;
			result.Do.This_obj = result.weak_link.Obj;
			Do_init_fields_simple(result);
			Do_init_fields_not_simple(result);
			return result.hard_link;
		}
		/// <summary>
		/// Defaults for the value fields. Foreground and Background start at -1 and -2; every other
		/// number starts at 0 and every flag at false.
		/// </summary>
		public static void Do_init_fields_simple(C_Memo Result)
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
			Result.F_read_only = false;
			Result.F_no_horizontal_scroll = false;
			Result.F_no_vertical_scroll = false;
			Result.F_options = 0;
			Result.F_Max_len = 0;
		}
		/// <summary>
		/// Points the form reference at the C_Form NONE object's hard reference, so C_Form must be
		/// class-initialised first. Each memo also gets its own new bounds rectangle.
		/// </summary>
		public static void Do_init_fields_not_simple(C_Memo Result)
		{
			Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_local_bounds = C_Geometry.St_rect.New();
		}
		/// <summary>
		/// Like New, but skips both field initialisers and passes a different argument to the hard
		/// reference. init_class_C_Memo uses it for the NONE and dummy objects.
		/// </summary>
		public static AL4.Ref_obj New_nofields()
		{
			C_Memo result;result = new C_Memo();
			result.hard_link = new AL4.Ref_obj(result, 2);
			result.weak_link = new AL4.Ref_obj(result, 1);
			result.Write = result;
			result.Do.This_obj = result.weak_link.Obj;
			return result.hard_link;
		}
		/// <summary>
		/// Builds the object through New, then hands it to owner through Owned_by.
		/// </summary>
		public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
		{
			AL4.Ref_obj obj;obj = New();
			obj.Obj.Owned_by(owner);
			return obj;
		}

		/// <summary>
		/// Creates the placeholder pair. The NONE object gets a hard count of -1 and the NONE flag,
		/// and its write target becomes the dummy. Both objects then get a Noneclass_C_Memo helper
		/// in place of the Methods_C_Memo set by the constructor.
		/// </summary>
		public static void init_class_C_Memo()
		{
			NoneObj_C_Memo = (C_Memo)New_nofields().Obj;
			NoneObj_C_Memo.hard_link.Count = -1;
			NoneObj_C_Memo.Is_NONE_object = true;
			DummyObj_C_Memo = (C_Memo)New_nofields().Obj;
			NoneObj_C_Memo.write = DummyObj_C_Memo;
			NoneObj_C_Memo.DO = new Noneclass_C_Memo(NoneObj_C_Memo);
			DummyObj_C_Memo.DO= new Noneclass_C_Memo(DummyObj_C_Memo);
		}
		/// <summary>
		/// Reports the NONE placeholder of the base control class.
		/// </summary>
		public override AL4.AL4_object NONE_base_obj()
		{
			return C_Control.NoneObj_C_Control;
		}
		
		/// <summary>
		/// Reports this class's own NONE placeholder.
		/// </summary>
		public override AL4.Ref_obj NONE_obj_instance()
		{
			return NoneObj_C_Memo.hard_link;
		}
		public Methods_C_Memo Do {get{return (Methods_C_Memo)DO;}}
		public C_Memo(){DO = new Methods_C_Memo(this);}
		
		/// <summary>
		/// Creates a memo under X_Parent, holding the parent only weakly through F_Form_. Bits 1, 2
		/// and 4 of X_Flags set read-only, no horizontal scroll and no vertical scroll, and the
		/// full word is kept in F_options. For example, X_Flags 5 gives read-only and no vertical
		/// scroll, with horizontal scroll left on. All fields are written through write before
		/// CONSTRUCT runs.
		/// </summary>
		public static AL4.Ref_obj M_New_memo(AL4.Ref_obj X_Parent, string X_Alias, long X_Flags)
		{AL4.Ref_obj result = NoneObj_C_Memo.hard_link;AL4.AL4_object.Object_assign_hard(ref result, New().Obj);
		AL4.AL4_object.Object_assign_weak(ref ((C_Memo)result.Obj.write).F_Form_, X_Parent.Obj);
		((C_Memo)result.Obj.write).F_Alias = X_Alias;
		((C_Memo)result.Obj.write).F_read_only = (X_Flags & 1) != 0;
		((C_Memo)result.Obj.write).F_no_horizontal_scroll = (X_Flags & 2) != 0;
		((C_Memo)result.Obj.write).F_no_vertical_scroll = (X_Flags & 4) != 0;
		((C_Memo)result.Obj.write).F_options = X_Flags;
		((C_Memo)result.Obj).Do.CONSTRUCT();
		return result;
	}
		/// <summary>
		/// Asks C_AL4_form whether the native memo handles rows itself. Methods_C_Memo checks this
		/// before each row operation and otherwise edits the raw text.
		/// </summary>
		public static bool M_lines_supported()
		{
			bool result = false;
			result = C_AL4_form.M_Memo_supports_lines();
			return result;
		}
		
		/// <summary>
		/// Rows are counted by newline characters, starting from 0. For "ab\r\ncd" and row 1, the
		/// newline at 3 sets From to 4 and To stays at the last index, 5, giving "cd". For row 0,
		/// that same newline matches row plus one, so To becomes 2 and then 1, because position 2
		/// is a carriage return; the result is "ab".
		/// </summary>
		public static AL4.Ref_obj M_find_line_from_to(string X_Text, long X_R)
		/* find line,
			returns to char before end of line but not under X_R,
			sets from char after end of prev line or last before X_R+1,
			accounts for \r\n */
		{AL4.Ref_obj result = C_Control.St_from_to.New();long to = 0;long l = 0;long ch = 0;long lc = 0;to = X_Text.Length-1;
		l = 0;
		ch = 0;while (ch <= X_Text.Length-1){
		if (("\n").Equals(AL4_system.Single_symbol(X_Text, (int)((long)(ch))))){
			lc = lc + 1;
			if (lc == X_R) l = ch + 1;
			if (lc == X_R + 1){
				to = ch - 1;
				break;
			}
		}
		ch = (long)(ch) + 1;
		}
		// With no newline at all and a row above 0, From is set to the last index, so From and To
		// both point at the final character.
		if (lc == 0 && X_R != 0) l = to;
		// Skips a carriage return at the row start and drops one before the newline, so CRLF and
		// LF texts give the same row bounds.
		if (("\r").Equals(AL4_system.Single_symbol(X_Text, (int)((long)(l))))) l = l + 1;
		if (("\r").Equals(AL4_system.Single_symbol(X_Text, (int)((long)(to))))) to = to - 1;
		AL4_object.Object_assign_hard(ref result, C_Control.St_from_to.New().Obj);
		((C_Control.St_from_to)result.Obj.write).f_From = l;
		((C_Control.St_from_to)result.Obj.write).f_To = to;return result;
	}
		/// <summary>
		/// Asks C_AL4_form whether the native memo accepts a text length limit.
		/// </summary>
		public static bool M_text_limit_supported()
		{
			bool result = false;
			result = C_AL4_form.M_Memo_supports_text_limit();
			return result;
		}
		
		/// <summary>
		/// Runs once for the type: it sets the localisation index to 0 and fills DATA with a single
		/// entry.
		/// </summary>
		static C_Memo(){
		First_localize_item_C_Memo = (int)(0);string[] init_DATA = new string[1];
		for (int i = (int)(0); i<=0;i++){init_DATA[(int)(i)] = "";};
		DATA = new AL4.FixAStr(init_DATA);
	}
	}
}
