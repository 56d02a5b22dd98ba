using System.Windows.Forms;

namespace AL4_project
{
    /**This class is used to save ASCII generated log*/
    public partial class C_NATIVE_Log_html
    {
        //Set file path, into which logging will continue.

        public static void M_Set_log_path(string X_Path)
        {
            // Static, so the path is shared by every instance; it is stored unchecked and read
            // back by M_Get_log_path.
            NATIVE_Log_html.Path_html_stored = X_Path;
        }
        //Get current log file path plus file name.

        public static string M_Get_log_path()
        {
            string R = "";
            R = NATIVE_Log_html.Path_html_stored;
            return R;
        }

        public static void M_Do_redirect_console_to_log(bool X_R, bool X_Dup)
        {
        }

        public static void M_Before_log()
        {
        }

        public static void M_After_log()
        {
        }
    }
}
