/*
 * Form methods variant whose Erase override does nothing.
 */
namespace AL4_project
{
    public class Noneclass_C_AL4_form : Methods_C_AL4_form
    {
        public Noneclass_C_AL4_form(C_AL4_form obj_this) : base(obj_this)
        {
        }
        public override void Erase()
        {
        }
    }
}
