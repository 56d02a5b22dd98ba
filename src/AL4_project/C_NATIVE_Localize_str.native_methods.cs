/*
 * Static entry points that read and write process-wide localization state. The language directory
 * path and the untranslated-saved flag live in static fields of Methods_C_NATIVE_Localize_str.
 * Translated pairs are copied into AL4.AL4_system's Localize_name and Localize_str arrays.
 */
using System.Windows.Forms;

namespace AL4_project
{
    /** This class is used for internationalization of the program.*/
    public partial class C_NATIVE_Localize_str
    {
        /**Path to the directory with "untranslated strings" and translations.*/

        public static void M_Set_path_directory_lang(string X_Dir)
        {
            Methods_C_NATIVE_Localize_str.directory_lang = X_Dir;
        }

        public static string M_Get_path_directory_lang()
        {
            string R = "";
            R = Methods_C_NATIVE_Localize_str.directory_lang;
            return R;
        }

        public static void M_Get_untranslated_strings(AL4.ArrayStr X_S)
        {
            // Clears X_S first, so the result holds only what do_Get_untranslated_strings adds.
            X_S.Clear();
            NATIVE_Localize_str.do_Get_untranslated_strings(X_S);
        }

        public static void M_Set_translated_strings(AL4.ArrayStr X_N, AL4.ArrayStr X_S)
        {
            // Copies name and string pairs by position and stops at X_S.Count or
            // Localize_name.Length, whichever is smaller. For example, 5 strings and a name table
            // of length 3 copy entries 0 to 2. X_N must hold at least as many entries as are
            // copied.
            for (int P = 0; P < X_S.Count; P++)
            {
                if (P >= AL4.AL4_system.Localize_name.Length)
                {
                    
                    break;
                }
                AL4.AL4_system.Localize_name[P] = X_N[P];
                AL4.AL4_system.Localize_str[P] = X_S[P];
            }
        }

        public static bool M_Are_untranslated_saved()
        {
            bool R = false;
            R = Methods_C_NATIVE_Localize_str.untranslated_saved;
            return R;
        }

        public static void M_Set_untranslated_saved(bool X_Sav)
        {
            Methods_C_NATIVE_Localize_str.untranslated_saved = X_Sav;
        }

        public static string M_Path_translated_strings()
        {
            string R = "";
            // Returns the application data directory from C_System_functions, not the stored
            // directory_lang.
            R = C_System_functions.M_Get_application_data_dir();
            return R;
        }
    }
}
