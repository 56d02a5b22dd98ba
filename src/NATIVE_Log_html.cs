// Store of C_NATIVE_Log_html (global namespace, where its callers look for it)
public static class NATIVE_Log_html
{
    // path and file name of the log that the program writes to
    public static string Path_html_stored = "";
}
