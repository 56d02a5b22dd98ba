// Built-in (untranslated, English) text table of C_NATIVE_Localize_str, in the global namespace where its callers look
// for it; the texts are in NATIVE_Localize_str.English.cs.
public static partial class NATIVE_Localize_str
{
    // the lines of English_EN.lng, one per index of AL4_system.Localize_str: each "[Section]" line as it is, each text
    // as "n=text", n counting the texts of its section from 0
    public static void do_Get_untranslated_strings(AL4.ArrayStr result)
    {
        int header = -1;
        for (int i = 0; i < English.Length; i++)
        {
            if (English[i].StartsWith("[")) header = i;
            result.Add(header == i ? English[i] : (i - header - 1) + "=" + English[i]);
        }
    }
}
