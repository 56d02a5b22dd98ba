using System.Windows.Forms;

namespace AL4_project
{
    public partial class C_NATIVE_Hardware
    {
    }
}
