using AL4;

namespace AL4_project
  {
  // Methods.C_Button . base C_Control : the push button

  public class Methods_C_Button : Methods_C_Control
    { public C_Button THIS
        { get
            { if (This_obj == null) return C_Button.NoneObj_C_Button;
              return (C_Button) This_obj; } }

      public Methods_C_Button (C_Button obj_this) { This_obj = obj_this; }
      public Methods_C_Button () { }

      // The native push button; a click gives the form a CLICK event with the button as sender.
      public override void M_create_control ()
        { if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) throw new TooDeepRecursionException ();
          AL4_system.Recursion_counter++;
          try
            { ((C_Control) THIS.hard_link.Obj.write).F_Handle = C_AL4_form.M_Create_button (THIS.hard_link); }
          catch (TooDeepRecursionException ex)
            { AL4_system.Any_exception (ex);
              if (AL4_system.Recursion_counter > 1) throw; }
          finally { AL4_system.Recursion_counter--; } }

      // Enter presses the default button of the form, Escape its cancel button.
      public virtual void M_Make_default ()
        { ((C_Form) ((C_Button) THIS.hard_link.Obj).F_Form_.Obj).Do.M_Set_default (THIS.hard_link); }

      public virtual void M_Make_cancel ()
        { ((C_Form) ((C_Button) THIS.hard_link.Obj).F_Form_.Obj).Do.M_Set_cancel (THIS.hard_link); }
    }
  }
