/*
 * Supplies the method object for NONE GIF instances, in which each operation does nothing. Counts,
 * durations and sizes return 0, seeking and loading frames return false, and the readers, skippers
 * and drawing do nothing. Object results are the shared NONE instances of the extension, bitmap
 * and frame types rather than null.
 */
#region Using directives

using AL4;

#endregion

namespace AL4_project
{
public class Noneclass_C_Gif : Methods_C_Gif
{
public Noneclass_C_Gif(C_Gif obj_this) : base(obj_this)
{
}

public override void Erase()
{
}

public override long M_Count()
{
	return ((long)(0));
}

public override void M_Set_frame(long X_N)
{
}

public override long M_Duration()
{
	return ((long)(0));
}

public override long M_Width()
{
	return ((long)(0));
}

public override long M_Height()
{
	return ((long)(0));
}

public override void M_read_frames(Ref_obj X_In)
{
}

public override void M_skip_0_sep(Ref_obj X_In)
{
}

public override void M_skip_until(Ref_obj X_In,
                                  string X_Wait)
{
}

public override void M_may_be_comment(Ref_obj X_E)
{
}

public override bool M_seek_next_frame(Ref_obj X_In,
                                       Ref_obj X_From)
{
	return (false);
}

public override bool M_load_frame(Ref_obj X_In,
                                  long X_Index)
{
	return (false);
}

public override void M_read_screen_descr(Ref_obj X_In)
{
}

public override void M_read_global_color_map(Ref_obj X_In)
{
}

/// <summary>
/// Dereferences the NONE extensions structure, so that structure's init_class must already have run
/// or this call fails on a null field.
/// </summary>
public override Ref_obj M_read_extensions(Ref_obj X_In)
{
	return (C_Gif.St_extensions.NoneObj_St_extensions.hard_link);
}

/// <summary>
/// Likewise needs the NONE bitmap instance to exist before this is called.
/// </summary>
public override Ref_obj M_Bitmap()
{
	return (C_Bitmap.NoneObj_C_Bitmap.hard_link);
}

public override void M_draw_frame(long X_Index)
{
}

public override Ref_obj M_provide_bitmap(Ref_obj X_Frame)
{
	return (C_Gif.St_gif_frame.NoneObj_St_gif_frame.hard_link);
}

public override void M_decode_row(Ref_obj X_b,
                                  long X_Y,
                                  Ref_obj X_ms,
                                  Ref_obj X_e,
                                  long X_bpp,
                                  ArrayObjHard X_palette,
                                  long X_offset_r)
{
}

} //endclass
}
