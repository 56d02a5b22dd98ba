/*
 * Carries out screen behaviour for C_Screen: tracking and closing forms, choosing and activating
 * the main form, starting the form loop, and showing messages, questions and popup menus. The
 * screen's fake and custom settings can cut each of the last three short. Methods_C_Screen reads
 * fields through THIS.hard_link.Obj and writes through write. Noneclass_C_Screen turns every
 * behaviour into a no-op or a NONE result and is what init_class_C_Screen installs on the NONE and
 * dummy screens.
 */
namespace AL4_project {
	using System;
	using AL4;
	public class Noneclass_C_Screen :Methods_C_Screen {
		
		public Noneclass_C_Screen( C_Screen obj_this ):base( obj_this )
		{
		}
		
		public override void Erase()
		{
		}
		
		public override void M_Set_main_form( Ref_obj X_Value )
		{
		}
		
		public override Ref_obj M_Form( String X_Alias )
		{
			return C_Form.NoneObj_C_Form.hard_link;
		}
		
		public override void M_Run( Ref_obj X_Form_main )
		{
		}
		
		public override void M_Process_all()
		{
		}
		
		public override Ref_obj M_Active_form()
		{
			return C_Form.NoneObj_C_Form.hard_link;
		}
		
		public override void M_Activate_form( Ref_obj X_F )
		{
		}
		
		public override void M_Form_destroyed( Ref_obj X_F )
		{
		}
		
		public override void M_In_progress( String X_Stage, double X_Percent )
		{
		}
		
		public override void M_Message( Ref_obj X_Form_parent, String X_Text )
		{
		}
		
		public override bool M_Ask( Ref_obj X_Form_parent, String X_A )
		{
			return false;
		}
		
		public override void M_Menu_popup( Ref_obj X_Form_parent, String X_Menu_def )
		{
		}
		
	}
	
	public class Methods_C_Screen :AL4.Methods_AL4_object {
		/// <summary>
		/// Falls back to the NONE screen when no object is bound, so this property does not return
		/// null.
		/// </summary>
		public C_Screen THIS {
			get {
				if( This_obj==null ) return C_Screen.NoneObj_C_Screen;
				return (C_Screen)This_obj;
			}
		}
		
		public Methods_C_Screen( C_Screen obj_this ) { This_obj=obj_this; }
		public Methods_C_Screen() { }
		
		/// <summary>
		/// Base construction runs first, then the screen's hard link is registered with C_AL4_form.
		/// </summary>
		public override void CONSTRUCT()
		{
			base.CONSTRUCT();
			C_AL4_form.M_Screen_created( THIS.hard_link );
		}
		
		public override void DESTRUCT()
		{
			AL4.Ref_obj f =C_Form.NoneObj_C_Form.hard_link;
			try {
				// Walks from the last form to the first and deletes each one before closing it, so
				// deleting by index never shifts an entry still to be visited; with three forms, i
				// takes 2, 1, 0. If closing reports back through M_Form_destroyed, the form is
				// already gone and that call returns early.
				for( long i=((C_Screen)THIS.hard_link.Obj).F_All_forms.Count-1, stop=0-1; i>stop; i-- ) { AL4.AL4_object.Object_assign_hard( ref f, ((C_Screen)THIS.hard_link.Obj).F_All_forms.get_obj((int)(i)).Obj); ((C_Screen)THIS.hard_link.Obj).F_All_forms.Delete((int)i); ((C_Form)f.Obj).Do.M_Close();;}
				C_AL4_form.M_Screen_destroyed( THIS.hard_link );
				// The cleanup here runs even if closing a form throws: the list is emptied and
				// every reference field goes back to a NONE object before base.DESTRUCT.
				;} finally {
				f.Ref_dec_hard();
				THIS.F_All_forms.Clear();
				AL4.AL4_object.Object_assign_weak( ref THIS.F_Main_form_, C_Form.NoneObj_C_Form );
				AL4.AL4_object.Object_assign_weak( ref THIS.F_Form_operation_, C_Form.NoneObj_C_Form );
				AL4.AL4_object.Object_assign_hard( ref THIS.F_long_operation_internal, C_Long_operation.NoneObj_C_Long_operation );
				base.DESTRUCT();
			}
		}
		
		public virtual void M_Set_main_form( AL4.Ref_obj X_Value )
		{
			// Stored as a weak reference through write, then the handle is read back from the
			// stored form, so a NONE value passes the NONE form's handle.
			AL4.AL4_object.Object_assign_weak( ref ((C_Screen)THIS.hard_link.Obj.write).F_Main_form_, X_Value.Obj );
			C_AL4_form.M_Set_main_form_handle( ((C_Form)((C_Screen)THIS.hard_link.Obj).F_Main_form_.Obj).F_Handle );;}
		
		public virtual AL4.Ref_obj M_Form( String X_Alias )
		{
			Ref_obj R_result=C_Form.NoneObj_C_Form.hard_link;
			Ref_obj f =C_Form.NoneObj_C_Form.hard_link;
			try {
				// Returns the first form whose alias equals X_Alias under ordinal comparison, or
				// the NONE form if none matches.
				for( int i=0, stop=((C_Screen)THIS.hard_link.Obj).F_All_forms.Count; i<stop; i++ ) {
					AL4.AL4_object.Object_assign_hard( ref f, ((C_Screen)THIS.hard_link.Obj).F_All_forms.get_obj((int)(i)).Obj);
					if( X_Alias.Equals(((C_Form)f.Obj).F_Alias) )
					{ AL4.AL4_object.Object_assign_hard( ref R_result, f.Obj); return R_result;}
					;}
				return R_result;
				;} finally {
				f.Ref_dec_hard();
			}
		}
		
		public virtual void M_Run( AL4.Ref_obj X_Form_main )
		{
			Ref_obj f =C_Form.NoneObj_C_Form.hard_link;
			try {
				// An explicit main form wins; otherwise, if none is set yet, the form at index 0
				// becomes the main form.
				if( !AL4_system.Is_none(X_Form_main) ) THIS.Do.M_Set_main_form(X_Form_main);;
				if( AL4_system.Is_none(((C_Screen)THIS.hard_link.Obj).F_Main_form_) ) THIS.Do.M_Set_main_form(((C_Screen)THIS.hard_link.Obj).F_All_forms.get_obj(0));
				// On non-mobile screens, each form that is not hidden is shown before the loop
				// starts.
				if( !C_AL4_form.M_Is_mobile_screen() ) {
					for( int i=0, stop=((C_Screen)THIS.hard_link.Obj).F_All_forms.Count; i<stop; i++ ) {
						AL4.AL4_object.Object_assign_hard( ref f, ((C_Screen)THIS.hard_link.Obj).F_All_forms.get_obj((int)(i)).Obj);
						if( !((C_Form)f.Obj).Do.M_Hidden() ) ((C_Form)f.Obj).Do.M_Show();
						;}
				}
				// If the main form is already closed, the method returns without entering
				// C_AL4_form's loop.
				if( ((C_Form)((C_Screen)THIS.hard_link.Obj).F_Main_form_.Obj).F_Closed ) return;
				C_AL4_form.M_Run_screen_forms( THIS.hard_link );
				;} finally {
				f.Ref_dec_hard();
			}
		}
		
		public virtual void M_Process_all()
		{
			Ref_obj f =C_Form.NoneObj_C_Form.hard_link;
			try {
				for( int i=0, stop=((C_Screen)THIS.hard_link.Obj).F_All_forms.Count; i<stop; i++ ) { AL4.AL4_object.Object_assign_hard( ref f, ((C_Screen)THIS.hard_link.Obj).F_All_forms.get_obj((int)(i)).Obj); ((C_Form)f.Obj).Do.M_Process_level(-1);;}
				;} finally {
				f.Ref_dec_hard();
			}
		}
		
		public virtual AL4.Ref_obj M_Active_form()
		{
			Ref_obj R_result=C_Form.NoneObj_C_Form.hard_link;
			Ref_obj f =C_Form.NoneObj_C_Form.hard_link;
			try {
				for( int i=0, stop=((C_Screen)THIS.hard_link.Obj).F_All_forms.Count; i<stop; i++ ) {
					AL4.AL4_object.Object_assign_hard( ref f, ((C_Screen)THIS.hard_link.Obj).F_All_forms.get_obj((int)(i)).Obj);
					// Returns the first form, in list order, that C_AL4_form reports as active;
					// later forms are not checked.
					if( C_AL4_form.M_Is_form_active(((C_Form)f.Obj).F_Handle) )
					{ AL4.AL4_object.Object_assign_hard( ref R_result, f.Obj); return R_result;}
					;}
				return R_result;
				;} finally {
				f.Ref_dec_hard();
			}
		}
		
		public virtual void M_Activate_form( AL4.Ref_obj X_F )
		{
			if( AL4_system.Is_none(X_F) ) return;
			// Skips the native call for the NONE form and for a form that is already active.
			if( THIS.Do.M_Active_form().Obj==X_F.Obj ) return;
			C_AL4_form.M_Make_form_active( ((C_Form)X_F.Obj).F_Handle );;}
		
		public virtual void M_Form_destroyed( AL4.Ref_obj X_F )
		{
			// A form that is not in the list is ignored, so repeated reports for the same form do
			// no harm.
			if( ((C_Screen)THIS.hard_link.Obj).F_All_forms.IndexOf( X_F )<0) return;
			((C_Screen)THIS.hard_link.Obj).F_All_forms.Remove( X_F );;}
		
		public virtual void M_In_progress( String X_Stage, double X_Percent )
		{
			((C_Long_operation)((C_Form)((C_Screen)THIS.hard_link.Obj).F_Form_operation_.Obj).Do.M_Long_operation().Obj).Do.M_in_progress( X_Stage, X_Percent );;}
		
		public virtual void M_Message( AL4.Ref_obj X_Form_parent, String X_Text )
		{
			// Fake_answer suppresses the message entirely; Custom_messages routes it through the
			// same C_Form helper as M_Ask, passing false where M_Ask passes true.
			if( ((C_Screen)THIS.hard_link.Obj).F_Fake_answer ) return;
			if( ((C_Screen)THIS.hard_link.Obj).F_Custom_messages ) {
				C_Form.M_do_ask( X_Form_parent, X_Text, false);
				return;}
			C_AL4_form.M_Show_message( ((C_Form)X_Form_parent.Obj).F_Handle, X_Text );;}
		
		public virtual bool M_Ask( AL4.Ref_obj X_Form_parent, String X_A )
		{
			bool R_result =false;
			// With Fake_answer set, nothing is shown and Answer_default is the answer; for
			// example, Fake_answer true with Answer_default false returns false.
			if( ((C_Screen)THIS.hard_link.Obj).F_Fake_answer ) { R_result =((C_Screen)THIS.hard_link.Obj).F_Answer_default ; return R_result;}
			if( ((C_Screen)THIS.hard_link.Obj).F_Custom_messages ) {R_result=C_Form.M_do_ask( X_Form_parent, X_A, true);
				}
			else {R_result=C_AL4_form.M_Message_box_yes_no( ((C_Form)X_Form_parent.Obj).F_Handle, X_A );
				}
			return R_result;
		}
		
		public virtual void M_Menu_popup( AL4.Ref_obj X_Form_parent, String X_Menu_def )
		{
			// When Fake_menu is set, the parent's menu alias is swapped for it and M_menu_item
			// runs; finally restores the old alias even if that call throws. X_Menu_def is not
			// used on this path.
			if( !"".Equals(((C_Screen)THIS.hard_link.Obj).F_Fake_menu) ) {
				String old =((C_Form)X_Form_parent.Obj).F_menu_alias;
				try {
					((C_Form)X_Form_parent.Obj.write).F_menu_alias = ((C_Screen)THIS.hard_link.Obj).F_Fake_menu;
					((C_Form)X_Form_parent.Obj).Do.M_menu_item();
					;} finally {
					((C_Form)X_Form_parent.Obj.write).F_menu_alias = old;
				}
			}
			else {C_AL4_form.M_Popup_menu( X_Form_parent, X_Menu_def );
			}
		}
		
	}
	
}
