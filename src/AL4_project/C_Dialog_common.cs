using System;

namespace AL4_project
{
// Class C_Dialog_common . base C_Dialog : the twin of C_Form_common for modal dialogs (hints, focus frame,
// reactivation timer); base of C_Print_dialog and C_Dialog_replace, and the ask/message box of C_Form.M_do_ask.
public class C_Dialog_common : C_Dialog
{
	public static int First_localize_item_C_Dialog_common;
	public static C_Dialog_common NoneObj_C_Dialog_common;
	public static C_Dialog_common DummyObj_C_Dialog_common;
	public string F_Hint = "";
	public AL4.Ref_obj F_on_wh;
	public AL4.Ref_obj F_reactivate;
	public AL4.Ref_obj F_timer_reactivate;
	public static new AL4.FixAStr DATA;


	static C_Dialog_common()
	{
		First_localize_item_C_Dialog_common = 0;
		DATA = new AL4.FixAStr(new string[] { "" });
	}


	// The fields of C_Dialog come first (indexes below 69), then Hint, on_wh, reactivate, timer_reactivate, DATA.
	public override int RTTI_object_type() { return 31; }
	public override int RTTI_object_field_count() { return 74; }


	public override string RTTI_object_field_name(int index)
	{
		switch (index)
		{
		case 69: return "Hint";
		case 70: return "on_wh";
		case 71: return "reactivate";
		case 72: return "timer_reactivate";
		case 73: return "DATA";
		}
		return base.RTTI_object_field_name(index);
	}


	public override int RTTI_object_info_field(int index, int What)
	{
		switch (index)
		{
		case 69: // Hint
			switch (What) { case 0: return 5; case 3: return 1; }
			return 0;
		case 70: // on_wh
		case 71: // reactivate
			switch (What) { case 0: return 32; }
			return 0;
		case 72: // timer_reactivate
			switch (What) { case 0: return 50; }
			return 0;
		case 73: // DATA
			switch (What) { case 0: return 5; case 1: return 1; case 2: return 1; case 3: return 1; case 4: return DATA.Count; }
			return 0;
		}
		return base.RTTI_object_info_field(index, What);
	}


	public override string RTTI_object_get_string(int index, int Index_in_array)
	{
		if (index == 69) return this.F_Hint;
		if (index > 69) return "";
		return base.RTTI_object_get_string(index, Index_in_array);
	}


	public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
	{
		if (index == 69) { this.F_Hint = Value; return true; }
		if (index > 69) return false;
		return base.RTTI_object_set_string(index, Value, Index_in_array);
	}


	public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
	{
		if (index >= 69) return false;
		return base.RTTI_object_set_bool(index, Value, Index_in_array);
	}


	public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
	{
		if (index >= 69) return false;
		return base.RTTI_object_set_int(index, Value, Index_in_array);
	}


	public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
	{
		if (index >= 69) return false;
		return base.RTTI_object_set_real(index, Value, Index_in_array);
	}


	public new C_Dialog_common Write
	{
		get {
			return (C_Dialog_common)write;
		}
		set {
			this.write = value;
		}
	}


	public static new AL4.Ref_obj New()
	{
		C_Dialog_common Result = new C_Dialog_common();
		Result.hard_link = new AL4.Ref_obj(Result, 0);
		Result.weak_link = new AL4.Ref_obj(Result, 1);
		Result.Write = Result;
		Result.Do.This_obj = Result.weak_link.Obj;
		Do_init_fields_simple(Result);
		Do_init_fields_not_simple(Result);
		return Result.hard_link;
	}


// ##Fields of very simple types
	public static void Do_init_fields_simple(C_Dialog_common Result)
	{
		C_Dialog.Do_init_fields_simple(Result);
		Result.F_Hint = "";
	}


// ##Fields of not very simple types
	public static void Do_init_fields_not_simple(C_Dialog_common Result)
	{
		C_Dialog.Do_init_fields_not_simple(Result);
		Result.F_on_wh = C_Control.NoneObj_C_Control.hard_link;
		Result.F_reactivate = C_Control.NoneObj_C_Control.hard_link;
		Result.F_timer_reactivate = C_Timer.NoneObj_C_Timer.hard_link;
	}


	public static new AL4.Ref_obj New_nofields()
	{
		C_Dialog_common Result = new C_Dialog_common();
		Result.hard_link = new AL4.Ref_obj(Result, 2);
		Result.weak_link = new AL4.Ref_obj(Result, 1);
		Result.Write = Result;
		Result.Do.This_obj = Result.weak_link.Obj;
		return Result.hard_link;
	}


	public static new AL4.Ref_obj New_owned(AL4.Ref_obj owner)
	{
		AL4.Ref_obj Result = C_Dialog_common.New();
		Result.Obj.Owned_by(owner);
		return Result;
	}


	public static void init_class_C_Dialog_common()
	{
		NoneObj_C_Dialog_common = (C_Dialog_common)(New_nofields().Obj);
		NoneObj_C_Dialog_common.hard_link.Count = -1;
		NoneObj_C_Dialog_common.Is_NONE_object = true;
		DummyObj_C_Dialog_common = (C_Dialog_common)(New_nofields().Obj);
		NoneObj_C_Dialog_common.write = DummyObj_C_Dialog_common;
		NoneObj_C_Dialog_common.DO = new Noneclass_C_Dialog_common(NoneObj_C_Dialog_common);
		DummyObj_C_Dialog_common.DO = new Noneclass_C_Dialog_common(DummyObj_C_Dialog_common);
	}


	public override AL4.AL4_object NONE_base_obj() { return C_Dialog.NoneObj_C_Dialog; }
	public override AL4.Ref_obj NONE_obj_instance() { return C_Dialog_common.NoneObj_C_Dialog_common.hard_link; }


	public C_Dialog_common()
	{
		DO = new Methods_C_Dialog_common(this);
	}


	public new Methods_C_Dialog_common Do
	{
		get {
			return (Methods_C_Dialog_common)DO;
		}
	}
}
}
