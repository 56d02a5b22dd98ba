/*
 * Methods for the NONE and dummy C_Alien_windows instances; Erase does nothing.
 */
namespace AL4_project
{
    public class Noneclass_C_Alien_windows : Methods_C_Alien_windows
    {
        public Noneclass_C_Alien_windows(C_Alien_windows obj_this) : base(obj_this)
        {
        }
        public override void Erase()
        {
        }
    }
}
