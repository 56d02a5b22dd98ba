/*
 * Methods helper for form objects. THIS resolves to the bound form, or to C_AL4_form's NONE object
 * when unbound. The two static fields are shared by every form helper and are not used here.
 */
using System.Windows.Forms;
using AL4;

namespace AL4_project
{
    public class Methods_C_AL4_form : Methods_AL4_object
    {
        public static Ref_obj Screen_object_ref_;
        public static bool App_running;

        #region Base_functions
        public C_AL4_form THIS
        {
            get
            {
                if (This_obj == null)
                    return C_AL4_form.NoneObj_C_AL4_form;
                return (C_AL4_form)This_obj;
            }
        }

        public Methods_C_AL4_form(C_AL4_form obj_this)
        {
            this.This_obj = obj_this;
        }
        public Methods_C_AL4_form()
            : base()
        {  
        }
        #endregion
    }
}
