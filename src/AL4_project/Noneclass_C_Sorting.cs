/*
 * Method table for the NONE C_Sorting placeholder: sorting and swapping do nothing, and
 * M_data_compare returns 0, so any two elements compare as equal.
 */
using AL4;

namespace AL4_project
{
    public class Noneclass_C_Sorting : Methods_C_Sorting
    {
        public Noneclass_C_Sorting(C_Sorting obj_this) : base(obj_this) { }

        public override void Erase() { }

        public override void M_Data_sort(long X_Count) { }

        public override long M_data_compare(long X_E1, long X_E2)
        {
            return 0;
        }

        public override void M_data_swap(long X_E1, long X_E2) { }

    }
}
