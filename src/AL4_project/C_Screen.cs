/*
 * Holds the program's screen state: the registered forms, the main form, default font settings,
 * and switches that let messages, yes/no questions and popup menus return preset results. Indexes
 * 0 to 11 name the same fields in every RTTI_object_* override. Screens are built through New,
 * New_nofields or New_owned, and init_class_C_Screen creates the shared NONE and dummy screens.
 * The static M_* helpers fetch the current screen, monitor and activity data from C_AL4_form.
 */
namespace AL4_project {
	using System;
	using AL4;
	public class C_Screen :AL4_object {
		public static int First_localize_item_C_Screen=0;
		
		/// <summary>
		/// Shared placeholder used instead of null for a missing screen; init_class_C_Screen
		/// creates it with no field initialization and gives it a Noneclass_C_Screen method table.
		/// </summary>
		public static C_Screen NoneObj_C_Screen;
		/// <summary>
		/// Second fieldless screen; the NONE screen's write points here, so writes made through
		/// Write on the NONE screen land on this object.
		/// </summary>
		public static C_Screen DummyObj_C_Screen;
		/// <summary>
		/// Forms registered on this screen; M_Form, M_Active_form, M_Run and M_Process_all scan it
		/// in index order, and DESTRUCT closes the forms from the last index down.
		/// </summary>
		public DynAObjHard F_All_forms;
		public Ref_obj F_Main_form_;
		public double F_Default_font_size;
		public String F_Default_font_face="";
		public bool F_In_menu;
		public Ref_obj F_Form_operation_;
		public Ref_obj F_long_operation_internal;
		public bool F_Fake_answer;
		public bool F_Answer_default;
		public bool F_Custom_messages;
		public String F_Fake_menu="";
		/// <summary>
		/// Shared by the whole class and built once in the static constructor; RTTI field 11
		/// reports its Count.
		/// </summary>
		public static FixAStr DATA;
		
		public override int RTTI_object_type() { return 26; }

		public override int RTTI_object_field_count() { return 12; }

		// Exposed fields:
		
		public override String RTTI_object_field_name(int index) {
			// An index outside 0 to 11 gives an empty name.
			switch (index) {
				case 0: return "All_forms"; 
				case 1: return "Main_form_"; 
				case 2: return "Default_font_size"; 
				case 3: return "Default_font_face"; 
				case 4: return "In_menu"; 
				case 5: return "Form_operation_"; 
				case 6: return "long_operation_internal"; 
				case 7: return "Fake_answer"; 
				case 8: return "Answer_default"; 
				case 9: return "Custom_messages"; 
				case 10: return "Fake_menu"; 
				case 11: return "DATA"; 
				default: return "";
			};
		}

		/// <summary>
		/// For each field index, What picks one of five values: 0 gives a type code, 1 is 1 only
		/// for the array fields All_forms and DATA, 2 is 1 only for DATA, 3 is 1 for every field
		/// except long_operation_internal, and 4 gives the live element count of the two arrays.
		/// Any other index or What value leaves its switch and returns 0.
		/// </summary>
		public override int RTTI_object_info_field( int index, int What ) {
			switch (index) {
				case 0:
					switch (What) {
						case 0: return 27;
						case 1: return 1;
						case 2: return 0;
						case 3: return 1;
						case 4: return F_All_forms.Count;
					}
					break;
				case 1:
					switch (What) {
						case 0: return 27;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 2:
					switch (What) {
						case 0: return 4;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 3:
					switch (What) {
						case 0: return 5;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 4:
					switch (What) {
						case 0: return 117;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 5:
					switch (What) {
						case 0: return 27;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 6:
					switch (What) {
						case 0: return 26;
						case 1: return 0;
						case 2: return 0;
						case 3: return 0;
						case 4: return 0;
					}
					break;
				case 7:
					switch (What) {
						case 0: return 117;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 8:
					switch (What) {
						case 0: return 117;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 9:
					switch (What) {
						case 0: return 117;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 10:
					switch (What) {
						case 0: return 5;
						case 1: return 0;
						case 2: return 0;
						case 3: return 1;
						case 4: return 0;
					}
					break;
				case 11:
					switch (What) {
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

		/// <summary>
		/// Only Default_font_face and Fake_menu return their value; every other index returns an
		/// empty string.
		/// </summary>
		public override String RTTI_object_get_string(int index, int Index_in_array ) {
			switch (index) {
				case 0: return "";
				case 1: return "";
				case 2: return "";
				case 3: return F_Default_font_face;
				case 4: return "";
				case 5: return "";
				case 6: return "";
				case 7: return "";
				case 8: return "";
				case 9: return "";
				case 10: return F_Fake_menu;
				case 11: return "";
				default: return "";
			};
		}
		
		/// <summary>
		/// Each setter returns true only when the index names a field of that setter's type and the
		/// value was stored; here that means In_menu, Fake_answer, Answer_default and
		/// Custom_messages.
		/// </summary>
		public override bool RTTI_object_set_bool( int index, bool Value, int Index_in_array ) {
			switch (index) {
				case 0: return false;
				case 1: return false;
				case 2: return false;
				case 3: return false;
				case 4: F_In_menu = Value;; return true;
				case 5: return false;
				case 6: return false;
				case 7: F_Fake_answer = Value;; return true;
				case 8: F_Answer_default = Value;; return true;
				case 9: F_Custom_messages = Value;; return true;
				case 10: return false;
				case 11: return false;
				default: return false;
			};
		}
		
		public override bool RTTI_object_set_int( int index, long Value, int Index_in_array ) {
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
				case 11: return false;
				default: return false;
			};
		}
		
		public override bool RTTI_object_set_real( int index, double Value, int Index_in_array ) {
			switch (index) {
				case 0: return false;
				case 1: return false;
				case 2: F_Default_font_size = Value;; return true;
				case 3: return false;
				case 4: return false;
				case 5: return false;
				case 6: return false;
				case 7: return false;
				case 8: return false;
				case 9: return false;
				case 10: return false;
				case 11: return false;
				default: return false;
			};
		}
		
		/// <summary>
		/// Accepts Default_font_face and Fake_menu; any other index, including one outside 0 to 11,
		/// returns false.
		/// </summary>
		public override bool RTTI_object_set_string( int index, String Value, int Index_in_array ) {
			switch (index) {
				case 0: return false;
				case 1: return false;
				case 2: return false;
				case 3: F_Default_font_face = Value;; return true;
				case 4: return false;
				case 5: return false;
				case 6: return false;
				case 7: return false;
				case 8: return false;
				case 9: return false;
				case 10: F_Fake_menu = Value;; return true;
				case 11: return false;
			};
			return false;
		}
		
		/// <summary>
		/// Typed view of write; New points it back at the object itself.
		/// </summary>
		public new C_Screen Write {
			get { return (C_Screen)write; }
			set { write = value; }
		}
		new public Methods_C_Screen Do {
			get { return (Methods_C_Screen)DO; }
		}
		
		/// <summary>
		/// Wires a live screen in order: hard and weak links, write set to itself, the method table
		/// bound to the weak link's object, then simple and reference fields. The caller receives
		/// the hard link.
		/// </summary>
		public static Ref_obj New() {
			C_Screen Result = new C_Screen();
			Result.hard_link = new Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple( Result );
			Do_init_fields_not_simple( Result );
			return Result.hard_link;
		}
		
		public static void Do_init_fields_simple( C_Screen Result ) {
			Result.F_Default_font_size = 0;
			Result.F_Default_font_face = "";
			Result.F_In_menu = false;
			Result.F_Fake_answer = false;
			Result.F_Answer_default = false;
			Result.F_Custom_messages = false;
			Result.F_Fake_menu = "";
		}
		
		/// <summary>
		/// Points every reference field at the NONE form or NONE long operation rather than null,
		/// so C_Form.NoneObj_C_Form and C_Long_operation.NoneObj_C_Long_operation must already
		/// exist when this runs.
		/// </summary>
		public static void Do_init_fields_not_simple( C_Screen Result ) {
			Result.F_All_forms = new DynAObjHard( C_Form.NoneObj_C_Form.hard_link);
			Result.F_Main_form_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_Form_operation_ = C_Form.NoneObj_C_Form.hard_link;
			Result.F_long_operation_internal = C_Long_operation.NoneObj_C_Long_operation.hard_link;
		}
		
		/// <summary>
		/// Same wiring as New, but it passes 2 instead of 0 for the hard link and skips field
		/// initialization, leaving the reference fields null.
		/// </summary>
		public static Ref_obj New_nofields() {
			C_Screen Result = new C_Screen();
			Result.hard_link = new Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		
		public static Ref_obj New_owned( Ref_obj owner ) {
			Ref_obj Result = New();
			Result.Obj.Owned_by( owner );
			return Result;
		}
		
		public C_Screen() {
			DO = new Methods_C_Screen( this );
		}
		
		/// <summary>
		/// Must run before the NONE screen is used: it creates both fieldless screens, routes the
		/// NONE screen's writes to the dummy, and gives both a Noneclass_C_Screen method table so
		/// calls on them do nothing.
		/// </summary>
		public static void init_class_C_Screen()
		{
			NoneObj_C_Screen = (C_Screen)New_nofields().Obj;
			NoneObj_C_Screen.hard_link.Count = -1; // NONE object can't be destroyed
			NoneObj_C_Screen.Is_NONE_object = true;
			DummyObj_C_Screen = (C_Screen)New_nofields().Obj;
			NoneObj_C_Screen.write = DummyObj_C_Screen;
			NoneObj_C_Screen.DO = new Noneclass_C_Screen(NoneObj_C_Screen);
			DummyObj_C_Screen.DO = new Noneclass_C_Screen(DummyObj_C_Screen);
		}
		
		public override AL4_object NONE_base_obj() { return null; }
		
		public override Ref_obj NONE_obj_instance() { return NoneObj_C_Screen.hard_link; }
		
		
		/// <summary>
		/// Gets the current screen from C_AL4_form and returns its main form under a new hard
		/// reference; the finally block releases scrn even if a step throws.
		/// </summary>
		public static Ref_obj M_Get_main_form()
		{
			Ref_obj R_result=C_Form.NoneObj_C_Form.hard_link;
			Ref_obj scrn=NoneObj_C_Screen.hard_link;
			try {
				// The link returned by M_Get_screen is released as soon as scrn holds its object.
				// M_Monitor, M_Bounds and M_Last_time use the same assign-then-release pattern.
				Object_assign_hard( ref scrn, C_AL4_form.M_Get_screen().Obj);scrn.Ref_dec_hard();
				Object_assign_hard( ref R_result, ((C_Screen)scrn.Obj).F_Main_form_.Obj);
				return R_result;
				;} finally {
				scrn.Ref_dec_hard();
			}
		}
		
		public static void M_Fake_monitors()
		{
		}
		
		/// <summary>
		/// Passes the bounds and clear flag to C_AL4_form with a fixed first argument of 0, as the
		/// other monitor helpers do.
		/// </summary>
		public static void M_Fake_monitor( AL4.Ref_obj X_Bounds, bool X_Clear )
		{
			C_AL4_form.M_Fake_screen_monitor( 0, X_Bounds, X_Clear );;}
		
		public static void M_List_monitors()
		{
			C_AL4_form.M_List_screen_monitors(0);;}
		
		public static long M_Count_monitors()
		{
			long R_result =0;
			R_result=C_AL4_form.M_Count_screen_monitors(0);
			return R_result;
		}
		
		public static Ref_obj M_Monitor( long X_Index )
		{
			// Starts from a new rectangle, then replaces it with the one C_AL4_form returns for
			// X_Index.
			Ref_obj R_result =C_Geometry.St_rect.New();
			Object_assign_hard( ref R_result, C_AL4_form.M_Get_screen_monitor(0, X_Index).Obj);R_result.Ref_dec_hard();
			return R_result;
		}
		
		public static Ref_obj M_Bounds()
		{
			Ref_obj R_result =C_Geometry.St_rect.New();
			Object_assign_hard( ref R_result, C_AL4_form.M_Screen_bounds(0).Obj);R_result.Ref_dec_hard();
			return R_result;
		}
		
		public static Ref_obj M_Last_time()
		{
			// Converts C_AL4_form's last activity value into a date-time object, which replaces
			// the one created first.
			Ref_obj R_result =C_Date_time.St_date_time.New();
			Object_assign_hard( ref R_result, C_Date_time.M_Date_time(C_AL4_form.M_get_Last_time_activity()).Obj);R_result.Ref_dec_hard();
			return R_result;
		}
		
		public static void M_Last_time_set()
		{
			C_AL4_form.M_do_Last_time_set();;}
		
		/// <summary>
		/// Runs once before the type is first used and fills DATA with a single entry, so its Count
		/// is 1.
		/// </summary>
		static C_Screen() {
			String[] Fill_localized_messages_msg_source_DATA_array = {""
			};
			DATA = new FixAStr( Fill_localized_messages_msg_source_DATA_array );
		}
	}
	
}
