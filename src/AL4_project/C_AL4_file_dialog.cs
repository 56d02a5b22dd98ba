/*
 * Wraps a file dialog as an AL4 object type. The static M_ methods take a control's handle, and
 * for creation also its owning form's handle, and pass them to AL4Form to create and show the
 * dialog. Instances are built by New, which creates the object, attaches hard and weak Ref_obj
 * links, points Write at the object itself and binds the Do helper before returning the hard link.
 * init_class_C_AL4_file_dialog must run before THIS is read on an unbound helper or
 * NONE_obj_instance is called, because both read the static NONE object it creates. The RTTI
 * overrides describe one field, the static DATA array.
 */
using AL4;
using System;

namespace AL4_project
{
    /// <summary>
    /// Helper installed by init_class_C_AL4_file_dialog on the NONE and dummy objects in place of
    /// the normal helper; its Erase override is empty, so erasing through those placeholders has no
    /// effect.
    /// </summary>
    public class Noneclass_C_AL4_file_dialog : Methods_C_AL4_file_dialog
    {
        public Noneclass_C_AL4_file_dialog(C_AL4_file_dialog obj_this)
            : base(obj_this)
        {
        }
        public override void Erase()
        {
        }
    }
           
    public class Methods_C_AL4_file_dialog : Methods_AL4_object
    {
        public C_AL4_file_dialog THIS
        {
            get
            {
                // An unbound helper yields the shared NONE object instead of a null object; that
                // object is null until init_class_C_AL4_file_dialog has run.
                if (This_obj == null)
                    return C_AL4_file_dialog.NoneObj_C_AL4_file_dialog;
                return (C_AL4_file_dialog)This_obj;
            }
        }

        public Methods_C_AL4_file_dialog(C_AL4_file_dialog obj_this)
        {
            this.This_obj = obj_this;
        }
        /// <summary>
        /// Leaves This_obj as the base constructor sets it, so THIS can fall back to the NONE
        /// object until This_obj is assigned.
        /// </summary>
        public Methods_C_AL4_file_dialog()
            : base()
        {  
        }
    }

    public class C_AL4_file_dialog : AL4_object
    {
        public static int First_localize_item_C_AL4_file_dialog = 0;
        public static C_AL4_file_dialog NoneObj_C_AL4_file_dialog;
        public static C_AL4_file_dialog DummyObj_C_AL4_file_dialog;

        /// <summary>
        /// Static, so one instance is shared by every file dialog object; it holds a single-element
        /// string array.
        /// </summary>
        public static FixAStr DATA =
            new FixAStr(new string[] { "" });  

              #region RTTI
        // Rtti Realizzate da Builder
        public override int RTTI_object_type() { return 92; }
        public override int RTTI_object_field_count() { return 1; }
    	/// <summary>
    	/// Only index 0 has a name ("DATA"); every other index, including 1, gives an empty string.
    	/// </summary>
    	public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
                case 0: return "DATA"; 
                case 1: return ""; 
            } 
            return "";
        }
        /// <summary>
        /// Only index 0 answers. For it, What 4 returns DATA.Count (1 for the single-element array
        /// above), What 0 to 3 return fixed values, and any other What returns 0, as does any other
        /// index.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {   
            switch (index)
            {
                case 0:
                    switch (What)
                    {
                        case 0: return 5; 
                        case 1: return 1; 
                        case 2: return 1; 
                        case 3: return 1; 
                        case 4: return DATA.Count;
                    }
                    return 0;
            } 
            return 0;
        }
        /// <summary>
        /// Returns an empty string for every index and never reads DATA.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
                case 0: return ""; 
                case 1: return ""; 
            } 
            return "";
        }
			
        /// <summary>
        /// Every setter override here falls through its switch and returns false, whatever the
        /// index.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: 
                    break; 
                case 1: 
                    break; 
            } 
            return false;
        }
        public override bool RTTI_object_set_int(int index, Int64 Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: 
                    break; 
                case 1: 
                    break; 
            } 
            return false;
        }
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: 
                    break; 
                case 1: 
                    break; 
            } 
            return false;
        }
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: 
                    break; 
                case 1: 
                    break; 
            } 
            return false;
        }
         #endregion
        /// <summary>
        /// Typed view of the inherited write field; New sets it to the object itself, while the
        /// NONE object's write is redirected to the dummy object.
        /// </summary>
        public C_AL4_file_dialog Write
        {
            set
            {
                write = value; 
            }
            get
            {
                 return (C_AL4_file_dialog)write;
            }
        }

        public static Ref_obj New()
        {
            C_AL4_file_dialog Result = new C_AL4_file_dialog();
            // New registers the hard link with 0 and the weak link with 1; New_nofields uses 2 for
            // the hard link instead.
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;

            // Binds the helper through the weak link's Obj and not through Result directly; this
            // step follows link creation because it reads weak_link.
            Result.Do.This_obj = Result.weak_link.Obj;
            // Both initialisers are empty for this type, but the order is kept: simple fields
            // before non-simple ones.
            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);

            return Result.hard_link;
        }
        public static void Do_init_fields_simple(C_AL4_file_dialog Result)
        {  
        }
		public static void Do_init_fields_not_simple(C_AL4_file_dialog Result)
        {
        }

        /// <summary>
        /// Same construction as New but with no field initialisation; init_class_C_AL4_file_dialog
        /// uses it for the NONE and dummy objects.
        /// </summary>
        public new static Ref_obj New_nofields()
        {
            C_AL4_file_dialog Result = new C_AL4_file_dialog();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;

            Result.Do.This_obj = Result.weak_link.Obj;
            return Result.hard_link;
        }

         public new static Ref_obj New_owned(Ref_obj owner)
        {
            // Builds through New, including field initialisation, then hands ownership to owner
            // and returns the same hard link.
            Ref_obj the_new_obj = New();
            the_new_obj.Obj.Owned_by(owner);
            return the_new_obj;
        }


        	
        public static void init_class_C_AL4_file_dialog()
         {
             // NONE is created first because the next lines set its count, flag and write target.
             NoneObj_C_AL4_file_dialog = (C_AL4_file_dialog)New_nofields().Obj; 
             NoneObj_C_AL4_file_dialog.hard_link.Count = -1;  // inaccessibile, gestito a parte tanto non viene distrutto mai!!
             NoneObj_C_AL4_file_dialog.Is_NONE_object = true;
             DummyObj_C_AL4_file_dialog = (C_AL4_file_dialog)New_nofields().Obj; 
             // Makes writes through the NONE object go to the dummy object instead.
             NoneObj_C_AL4_file_dialog.write = DummyObj_C_AL4_file_dialog; 
             // Replaces the Methods helper installed by the constructor with the placeholder
             // helper, for both NONE and dummy.
             NoneObj_C_AL4_file_dialog.DO = new Noneclass_C_AL4_file_dialog(NoneObj_C_AL4_file_dialog);
             DummyObj_C_AL4_file_dialog.DO = new Noneclass_C_AL4_file_dialog(DummyObj_C_AL4_file_dialog);
       }
        
        /// <summary>
        /// Returns null, meaning this type reports no NONE object for a base type.
        /// </summary>
        public override AL4_object NONE_base_obj()
        {
            return null;
        }

         public override Ref_obj NONE_obj_instance()
        {
            // Throws a NullReferenceException if init_class_C_AL4_file_dialog has not run, since
            // the NONE object is still null.
            return NoneObj_C_AL4_file_dialog.hard_link;
        }

        public Methods_C_AL4_file_dialog Do // SU TUTTI in fondo alle sezione dell'  OBJECT
        {
            get
            {
                // For the NONE and dummy objects this is a Noneclass_C_AL4_file_dialog, which the
                // cast accepts because it derives from Methods_C_AL4_file_dialog.
                return (Methods_C_AL4_file_dialog)DO;  // Attention last DO
            }
        }
        public C_AL4_file_dialog()
            : base() // New for inheritance
        {
            // Binds the helper to this object; New later rebinds it through the weak link.
            this.DO = new Methods_C_AL4_file_dialog(this);
        }

        // Other static methods
        public static Int64 M_Create_file_dialog(Ref_obj X_D, bool X_Save)
        {
            Int64 X_P;

            // X_D must hold a C_Control whose F_Form_ refers to a C_Form; the form's handle, not
            // the control's, is passed as the owner, and any other object type throws
            // InvalidCastException.
            X_P = M_do_create_file_dialog(((C_Form)((C_Control)X_D.Obj).F_Form_.Obj).F_Handle, X_D, X_Save);
            return X_P;
        }

        public static Int64 M_do_create_file_dialog(Int64 X_H, Ref_obj X_D, bool X_Save)
        {
            Int64 X_R;

            // The Int64 handle is narrowed to int, so only values within int range reach AL4Form
            // unchanged.
            X_R = AL4Form.Do_Create_dialog_file((int)X_H, X_D, X_Save);
            return X_R;
        }

        public static bool M_Show_file_dialog(Ref_obj X_D)
        {
            bool X_R;
            Int64 X_H;

            // Showing uses the dialog control's own handle, while creation uses its form's handle.
            X_H = ((C_Control)X_D.Obj).F_Handle;
            X_R = AL4Form.Do_Show_file_dialog((int)X_H);
            return X_R;
        }
      }
}
