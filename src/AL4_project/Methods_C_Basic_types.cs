/*
 * Methods object for C_Basic_types. THIS returns the bound instance, or the shared NONE instance
 * when This_obj is null.
 */
using AL4;

namespace AL4_project
{
    public class Methods_C_Basic_types : Methods_AL4_object
    {
        public C_Basic_types THIS
        {
            get
            {
                if (This_obj == null)
                {
                    return C_Basic_types.NoneObj_C_Basic_types;
                }
                else
                {
                    return (C_Basic_types)this.This_obj;
                }
            }
        }
        public Methods_C_Basic_types(C_Basic_types obj_this)
        {
            this.This_obj = obj_this;
        }
        public Methods_C_Basic_types()
        {
        }
        /// <summary>
        /// Adds nothing beyond the base construction step.
        /// </summary>
        public override void CONSTRUCT()
        {
            base.CONSTRUCT();
        }
    }
}
