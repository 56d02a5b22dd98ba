namespace AL4_project
{
    public partial class C_NATIVE_File_stream
    {
    }
}
