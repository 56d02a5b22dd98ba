/*
 * Methods object bound to a C_Alien_windows instance. THIS returns the bound instance, or the
 * shared NONE instance when none is bound, for example after the parameterless constructor.
 */
using AL4;

namespace AL4_project
{
    public class Methods_C_Alien_windows : Methods_AL4_object
    {
        public C_Alien_windows THIS
        {
            get
            {
                if (This_obj == null)
                {
                    return C_Alien_windows.NoneObj_C_Alien_windows;
                }
                else
                {
                    return (C_Alien_windows)this.This_obj;
                }
            }
        }
        public Methods_C_Alien_windows(C_Alien_windows obj_this)
        {
            this.This_obj = obj_this;
        }
        public Methods_C_Alien_windows()
        {
        }
    }
}
