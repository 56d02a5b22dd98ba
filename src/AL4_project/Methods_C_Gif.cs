/*
 * Parses a GIF byte stream into a C_Gif's frame list and composites the frames into one 32-bit
 * bitmap; when no frames were parsed, count, duration and size fall back to a native handle held
 * by F_bitmap. M_read_screen_descr must run before M_read_global_color_map, which uses the packed
 * byte and F_Bits_per_pixel it sets; M_read_frames then follows the separator kept in F_Sep.
 * M_Set_frame picks F_Frame, and M_Bitmap composites it through M_draw_frame, decoding frames on
 * first use via M_provide_bitmap and M_decode_row. F_frame_result is scratch state shared by these
 * methods, and the streams and bitmaps that frames hold weakly are also stored in
 * F_all_frame_streams and F_all_frame_bitmaps.
 */
using AL4;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AL4_project
{
/// <summary>
/// Every member reaches the bound C_Gif through THIS.hard_link.Obj, so an unbound instance works on
/// the None object that THIS returns instead of failing on null.
/// </summary>
public class Methods_C_Gif : Methods_AL4_object
{
    /// <summary>
    /// Binds these methods to the given C_Gif; all later reads and writes of GIF state go to that
    /// object.
    /// </summary>
    public Methods_C_Gif(C_Gif obj_this) : base()
    {
        This_obj = obj_this;
    }

    /// <summary>
    /// Leaves This_obj unset, so THIS yields C_Gif.NoneObj_C_Gif until an object is bound.
    /// </summary>
    public Methods_C_Gif() : base()
    {
    }

    /// <summary>
    /// Parsed frames take priority: a non-empty F_frames answers directly, and only otherwise is
    /// the native handle of F_bitmap asked; with neither, the count is 0.
    /// </summary>
    public virtual long M_Count()
    {
        long rval = 0;
        if (((C_Gif)THIS.hard_link.Obj).F_frames.Count > 0)
        {
            rval = ((C_Gif)THIS.hard_link.Obj).F_frames.Count;
            return rval;
        }
        // This path serves a GIF opened through the native drawing layer, whose frames never enter
        // F_frames.
        if (!AL4_system.Is_none(((C_Gif)THIS.hard_link.Obj).F_bitmap))
            rval = C_AL4_drawing.M_Get_gif_frames_count(((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).F_Handle);
        return rval;
    }

    /// <summary>
    /// Out-of-range requests are ignored without changing F_Frame; with a count of 5 only 0 to 4
    /// are accepted, so -1 or 5 return at once.
    /// </summary>
    public virtual void M_Set_frame(long X_N)
    {
        if (X_N < 0 || X_N >= THIS.Do.M_Count())
            return;
        ((C_Gif)THIS.hard_link.Obj.write).F_Frame = X_N;
        // With parsed frames, selection only changes F_Frame; the composite is rebuilt later by
        // M_Bitmap, which compares F_Frame with F_last_frame.
        if (((C_Gif)THIS.hard_link.Obj).F_frames.Count > 0)
        {
            // When the newly selected frame has disposal method 3, the snapshot in F_save_bitmap
            // becomes the composite and the snapshot slot is emptied; if no snapshot exists,
            // F_bitmap becomes the None object and M_Bitmap creates a fresh one.
            if (((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)((C_Gif)THIS.hard_link.Obj).F_Frame).Obj).f_Disposal_method == 3)
            {
                AL4_object.Object_assign_hard(ref ((C_Gif)THIS.hard_link.Obj.write).F_bitmap, ((C_Gif)THIS.hard_link.Obj).F_save_bitmap.Obj);
                AL4_object.Object_assign_hard(ref ((C_Gif)THIS.hard_link.Obj.write).F_save_bitmap, C_Bitmap_direct.NoneObj_C_Bitmap_direct.hard_link.Obj);
            }
            return;
        }
        // Without parsed frames the request is passed to the native handle, which keeps its own
        // current frame.
        if (!AL4_system.Is_none(((C_Gif)THIS.hard_link.Obj).F_bitmap))
        {
            C_AL4_drawing.M_Set_gif_current_frame(((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).F_Handle, X_N);
        }
    }

    /// <summary>
    /// For parsed frames this is the f_Delay that M_load_frame set, the GIF delay time multiplied
    /// by 10, so a delay field of 5 yields 50.
    /// </summary>
    public virtual long M_Duration()
    {
        long rval = 0;
        if (((C_Gif)THIS.hard_link.Obj).F_frames.Count > 0)
        {
            rval = ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)((C_Gif)THIS.hard_link.Obj).F_Frame).Obj).f_Delay;
            return rval;
        }
        if (!AL4_system.Is_none(((C_Gif)THIS.hard_link.Obj).F_bitmap))
            rval = C_AL4_drawing.M_Get_gif_frame_duration(((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).F_Handle);
        return rval;
    }

    /// <summary>
    /// Parsed GIFs report the logical screen width from F_Scr rather than any single frame's width,
    /// because frames can be smaller and offset inside the screen.
    /// </summary>
    public virtual long M_Width()
    {
        long rval = 0;
        if (((C_Gif)THIS.hard_link.Obj).F_frames.Count > 0)
        {
            rval = ((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj).f_W;
            return rval;
        }
        if (!AL4_system.Is_none(((C_Gif)THIS.hard_link.Obj).F_bitmap))
            rval = ((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).F_Width;
        return rval;
    }

    /// <summary>
    /// Same rule as M_Width: logical screen height for parsed frames, the bitmap's own height
    /// otherwise, and 0 when there is neither.
    /// </summary>
    public virtual long M_Height()
    {
        long rval = 0;
        if (((C_Gif)THIS.hard_link.Obj).F_frames.Count > 0)
        {
            rval = ((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj).f_H;
            return rval;
        }
        if (!AL4_system.Is_none(((C_Gif)THIS.hard_link.Obj).F_bitmap))
            rval = ((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).F_Height;
        return rval;
    }

    /// <summary>
    /// Reads the first separator byte, then loops over the blocks that follow: extension runs are
    /// collected, each image separator ',' becomes a new entry in F_frames loaded by M_load_frame,
    /// and other bytes either feed comments or mark the file corrupted and trigger a skip. ';' (the
    /// GIF trailer), a NUL separator or the stream end stops the loop.
    /// </summary>
    public virtual void M_read_frames(Ref_obj X_In)
    {
        /* reference: https://www.w3.org/Graphics/GIF/spec-gif89a.txt */
        long pos1 = 0;
        // All temporaries are allocated up front so the finally block can discard each of them
        // whatever path leaves the method.
        Ref_obj Ao_m0 = C_Long_int.St_long.New();
        Ref_obj Ao_m1 = C_Long_int.St_long.New();
        Ref_obj Ao_m2 = C_Long_int.St_long.New();
        Ref_obj Ao_m3 = C_Long_int.St_long.New();
        Ref_obj Ao_m4 = C_Gif.St_extensions.New();
        Ref_obj Ao_m5 = C_Long_int.St_long.New();
        Ref_obj Ao_m6 = C_Gif.St_gif_frame.New();
        Ref_obj Ao_m7 = C_Long_int.St_long.New();
        Ref_obj Ao_l0 = C_Long_int.St_long.New();

        long Li_m9 = 0;
        try
        {
            ((C_Gif)THIS.hard_link.Obj.write).F_Sep = C_Basic_types.M_As_char(((C_Stream)X_In.Obj).Do.M_Read_byte());
            // Starting at -1 means the no-progress test below cannot match on the first pass,
            // since a stream position is never negative.
            pos1 = -1;
            // Each hard assignment of a freshly returned object is followed by Ref_dec_hard; the
            // same pairing recurs throughout this file.
            AL4_object.Object_assign_hard(ref Ao_m0, ((C_Stream)X_In.Obj).Do.M_Position().Obj);
            Ao_m0.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref Ao_m1, ((C_Stream)X_In.Obj).Do.M_Size().Obj);
            Ao_m1.Ref_dec_hard();
            long Li_m0 = C_Long_int.M_To_int(Ao_m0);
            long Li_m1 = C_Long_int.M_To_int(Ao_m1);
            // The loop bound is a safety cap of one pass per remaining byte plus one; from
            // position 13 in a 1000-byte stream at most 988 passes run, even if the separators
            // never end the parse.
            for (long Li_m2 = Li_m0, Li_m3 = Li_m1 + 1; Li_m2 < Li_m3; Li_m2++)
            {
                AL4_object.Object_assign_hard(ref Ao_m2, ((C_Stream)X_In.Obj).Do.M_Position().Obj);
                Ao_m2.Ref_dec_hard();
                // Besides the trailer, NUL and end-of-stream tests, a pass whose start position
                // equals the previous pass's start has consumed nothing, and stopping there
                // prevents an endless loop on bytes no branch advances past.
                if ((AL4_system.ArrayContains(new string[] {";", '\0'+"" }, ((C_Gif)THIS.hard_link.Obj).F_Sep)
                    || ((C_Stream)X_In.Obj).Do.M_Ended()
                    || (pos1 == C_Long_int.M_To_int(Ao_m2))))
                    break;
                AL4_object.Object_assign_hard(ref Ao_m3, ((C_Stream)X_In.Obj).Do.M_Position().Obj);
                Ao_m3.Ref_dec_hard();
                // Records where this pass began, for the no-progress test on the next pass.
                pos1 = C_Long_int.M_To_int(Ao_m3);
                // M_read_extensions consumes every '!' block and leaves the byte after them in
                // F_Sep, so the branches below test the separator that follows the extensions.
                AL4_object.Object_assign_hard(ref Ao_m4, THIS.Do.M_read_extensions(X_In).Obj);
                Ao_m4.Ref_dec_hard();

                // ',' introduces an image; the extensions just read belong to it.
                if (",".Equals(((C_Gif)THIS.hard_link.Obj).F_Sep))
                {
                    // Ao_m5 is the position just past the ',' byte, the restart point if this
                    // frame turns out corrupt.
                    AL4_object.Object_assign_hard(ref Ao_m5, ((C_Stream)X_In.Obj).Do.M_Position().Obj);
                    Ao_m5.Ref_dec_hard();
                    AL4_object.Object_assign_hard(ref Ao_m6, C_Gif.St_gif_frame.New().Obj);
                    ((C_Gif.St_gif_frame)Ao_m6.Obj.write).f_Index = ((C_Gif)THIS.hard_link.Obj).F_frames.Count;
                    // Dismiss_structure moves the extension record out of Ao_m4 into the frame, so
                    // the finally block's discard of Ao_m4 does not affect what the frame holds.
                    AL4_object.Object_assign_hard(ref ((C_Gif.St_gif_frame)Ao_m6.Obj.write).f_Extensions, C_Gif.St_extensions.Dismiss_structure(ref Ao_m4).Obj);
                    ((C_Gif.St_gif_frame)Ao_m6.Obj).f_Extensions.Ref_dec_hard();
                    ((C_Gif)THIS.hard_link.Obj.write).F_frames.Add(((C_Gif.St_gif_frame)((C_Gif.St_gif_frame)Ao_m6.Obj).Clone().Obj).Clone());
                    // The frame is appended first because M_load_frame addresses it by index; on
                    // failure it is removed again so F_frames holds only frames that loaded.
                    if (!THIS.Do.M_load_frame(X_In, (((C_Gif)THIS.hard_link.Obj).F_frames.Count) - 1))
                    {
                        ((C_Gif)THIS.hard_link.Obj).F_frames.Del_struc((((C_Gif)THIS.hard_link.Obj).F_frames.Count) - 1);
                    }
                    // When the frame record Ao_m6 is flagged corrupt, scanning restarts one byte
                    // past the ',' for a NUL followed by ','; if one is found, F_Sep is already
                    // ',' and the next pass starts a new frame there.
                    if (((C_Gif.St_gif_frame)Ao_m6.Obj).f_Corrupt)
                    {
                        AL4_object.Object_assign_hard(ref Ao_m7, C_Long_int.M__Plus1(Ao_m5, 1).Obj);
                        Ao_m7.Ref_dec_hard();
                        if (THIS.Do.M_seek_next_frame(X_In, Ao_m7))
                            continue;
                    }
                    // Reads the separator following the image data; at stream end ';' is
                    // substituted so the loop stops cleanly.
                    if (!((C_Stream)X_In.Obj).Do.M_Ended())
                        ((C_Gif)THIS.hard_link.Obj.write).F_Sep = C_Basic_types.M_As_char(((C_Stream)X_In.Obj).Do.M_Read_byte());
                    else ((C_Gif)THIS.hard_link.Obj.write).F_Sep = ";";
                    // NUL bytes between blocks are skipped so the test below sees the next real
                    // separator.
                    THIS.Do.M_skip_0_sep(X_In);
                    AL4_object.Object_assign_hard(ref Ao_l0, ((C_Stream)X_In.Obj).Do.M_Position().Obj);
                    Ao_l0.Ref_dec_hard();
                    // A valid separator '!', ',' or ';' falls through; any other byte triggers a
                    // scan for a NUL-then-',' pair, and if that scan fails F_Sep becomes NUL so
                    // the next pass ends the loop. For a stray 'x', a successful scan leaves F_Sep
                    // as ',' and parsing resumes at the next image.
                    if (AL4_system.ArrayContains(new string[] { "!", ",", ";" }, ((C_Gif)THIS.hard_link.Obj).F_Sep)
                        || !THIS.Do.M_seek_next_frame(X_In, Ao_l0))
                    {
                        if (!AL4_system.ArrayContains(new string[] { "!", ",", ";" }, ((C_Gif)THIS.hard_link.Obj).F_Sep))
                            ((C_Gif)THIS.hard_link.Obj.write).F_Sep = '\0'+"";
                    }
                    // Image handling is complete, so the comment and corruption branches below are
                    // skipped.
                    continue;
                }
                else if ((((C_Gif)THIS.hard_link.Obj).F_comments.Count == 0)
                    && ((C_Gif.St_extensions)Ao_m4.Obj).f_E.Count > 0)
                {
                    /* PROBABLY SOME ANY EXTENSION AT HEAD MEANS THIS IS COMMENT */
                    Li_m9 = 0;
                    // Reached when extensions were not followed by an image; each one is offered
                    // to M_may_be_comment, but only while F_comments is still empty, so once
                    // comment lines are stored, later runs are not scanned. Extensions seen here
                    // are attached to no frame.
                    for (long Loop_Li_m1 = ((C_Gif.St_extensions)Ao_m4.Obj).f_E.Count - 1, Loop_Li_m2 = Loop_Li_m1 + 1;
                        Li_m9 < Loop_Li_m2; Li_m9++)
                    {
                        THIS.Do.M_may_be_comment(((C_Gif.St_extensions)Ao_m4.Obj).f_E.get_obj((int)Li_m9));
                    }
                }
                else if (!AL4_system.ArrayContains(new string[] { ";", '\0' + "" }, ((C_Gif)THIS.hard_link.Obj).F_Sep))
                {
                    ((C_Gif)THIS.hard_link.Obj.write).F_Corrupted = true;
                    // Any other separator marks the GIF corrupted, and bytes are read until a ','
                    // appears, the stream bound ending the skip if none does.
                    THIS.Do.M_skip_until(X_In, ",");
                }
            }
        }
        catch (OutOfMemoryException ex1)
        {
            // Out-of-memory is reported through AL4_system; it is rethrown only inside nested
            // calls (Recursion_counter above 1), and otherwise the parse stops, keeping whatever
            // frames were already stored.
            AL4_system.Any_exception(ex1);
            if (AL4_system.Recursion_counter > 1) throw;
            /* out of memory */
            return;
        }
        finally
        {
            // Releases every temporary whether the loop ended normally, returned, or threw.
            Ao_m0.Discard_struct();
            Ao_m1.Discard_struct();
            Ao_m2.Discard_struct();
            Ao_m3.Discard_struct();
            Ao_m4.Discard_struct();
            Ao_m5.Discard_struct();
            Ao_m6.Discard_struct();
            Ao_m7.Discard_struct();
            Ao_l0.Discard_struct();
        }
    }

    /// <summary>
    /// Reads bytes while the current separator is NUL, leaving the first non-NUL byte in F_Sep; a
    /// separator that is already non-NUL is kept and nothing is consumed.
    /// </summary>
    public virtual void M_skip_0_sep(Ref_obj X_In)
    {
        long Li_l0 = 0;
        Ref_obj Ao_l0 = C_Long_int.St_long.New();
        Ref_obj Ao_l1 = C_Long_int.St_long.New();

        try
        {
            AL4_object.Object_assign_hard(ref Ao_l0, ((C_Stream)X_In.Obj).Do.M_Position().Obj);
            Ao_l0.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref Ao_l1, ((C_Stream)X_In.Obj).Do.M_Size().Obj);
            Ao_l1.Ref_dec_hard();
            long Li_pos1 = C_Long_int.M_To_int(Ao_l0);
            long Li_pos2 = C_Long_int.M_To_int(Ao_l1);
            // Li_pos1 is reused as the loop bound, size plus one, so at most one read per
            // remaining byte plus one is attempted.
            for (Li_l0 = Li_pos1, Li_pos1 = Li_pos2 + 1; Li_l0 < Li_pos1; Li_l0++)
            {
                // The test comes before the read, so the byte that ends the skip stays in F_Sep
                // for the caller.
                if (!((char)0 + "").Equals(((C_Gif)THIS.hard_link.Obj).F_Sep))
                    return;
                ((C_Gif)THIS.hard_link.Obj.write).F_Sep = C_Basic_types.M_As_char(((C_Stream)X_In.Obj).Do.M_Read_byte());
            }
        }
        finally
        {
            Ao_l0.Discard_struct();
            Ao_l1.Discard_struct();
        }
    }

    /// <summary>
    /// Reads bytes into F_Sep until it equals X_Wait, with the same remaining-bytes cap as
    /// M_skip_0_sep; if F_Sep already matches, nothing is read.
    /// </summary>
    public virtual void M_skip_until(Ref_obj X_In, String X_Wait)
    {
        long Li_l0 = 0;
        Ref_obj Ao_l0 = C_Long_int.St_long.New();
        Ref_obj Ao_l1 = C_Long_int.St_long.New();
        try
        {
            AL4_object.Object_assign_hard(ref Ao_l0, ((C_Stream)X_In.Obj).Do.M_Position().Obj);
            Ao_l0.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref Ao_l1, ((C_Stream)X_In.Obj).Do.M_Size().Obj);
            Ao_l1.Ref_dec_hard();
            long Li_pos1 = C_Long_int.M_To_int(Ao_l0);
            long Li_pos2 = C_Long_int.M_To_int(Ao_l1);
            for (Li_l0 = Li_pos1, Li_pos1 = Li_pos2 + 1; Li_l0 < Li_pos1; Li_l0++)
            {
                // Returning here leaves the matched byte as the current separator, so
                // M_read_frames sees ',' and starts a frame on its next pass.
                if (X_Wait.Equals(((C_Gif)THIS.hard_link.Obj).F_Sep))
                    return;
                ((C_Gif)THIS.hard_link.Obj.write).F_Sep = C_Basic_types.M_As_char(((C_Stream)X_In.Obj).Do.M_Read_byte());
            }
        }
        finally
        {
            Ao_l0.Discard_struct();
            Ao_l1.Discard_struct();
        }
    }

    /// <summary>
    /// Appends the text lines of a type-4 extension to F_comments, inserting two empty lines before
    /// it when earlier comment text exists so the comments stay visually separated.
    /// </summary>
    public virtual void M_may_be_comment(Ref_obj X_E)
    {
        String Ls_comment = "";
        try
        {
            // Only extensions whose f_Type is 4 carry comment text here; every other type is
            // ignored.
            if (((C_Gif.St_extension)X_E.Obj).f_Type != 4)
                return;
            // Two empty strings act as a separator between comment blocks; the first comment block
            // gets none.
            if (((C_Gif)THIS.hard_link.Obj).F_comments.Count > 0)
            {
                ((C_Gif)THIS.hard_link.Obj.write).F_comments.Add("");
                ((C_Gif)THIS.hard_link.Obj.write).F_comments.Add("");
            }
            // Counts Loop_Li_m1 down while computing a rising index: with 3 lines, Loop_Li_m1
            // becomes 2, 1, 0 and the index Loop_Li_m2 - (Loop_Li_m1 + 1) becomes 0, 1, 2, so
            // lines keep their original order.
            for (long Loop_Li_m1 = ((C_Gif.St_extension)X_E.Obj).f_Lines.Count, Loop_Li_m2 = Loop_Li_m1; Loop_Li_m1-- > 0; )
            {
                Ls_comment = ((C_Gif.St_extension)X_E.Obj).f_Lines.get_str((int)(Loop_Li_m2 - (Loop_Li_m1 + 1)));
                ((C_Gif)THIS.hard_link.Obj.write).F_comments.Add(Ls_comment);
            }
        }
        catch (OutOfMemoryException ex1)
        {
            // Same out-of-memory handling as the other readers; comment lines added before the
            // failure remain in F_comments.
            AL4_system.Any_exception(ex1);
            if (AL4_system.Recursion_counter > 1) throw;
            /* out of memory */
        }
    }

    /// <summary>
    /// Moves the stream to X_From and scans forward for a NUL byte followed by ','; on success
    /// F_Sep is set to ',', the stream stands just past that comma, and true is returned. Otherwise
    /// false is returned with the stream wherever the scan stopped.
    /// </summary>
    public virtual bool M_seek_next_frame(Ref_obj X_In, Ref_obj X_From)
    {
        bool rval = false;
        String Ls_5 = "";
        String Ls_6 = "";
        long Lp_j = 0;
        Ref_obj Ao_l0 = C_Long_int.St_long.New();
        Ref_obj Ao_l1 = C_Long_int.St_long.New();
        try
        {
            ((C_Stream)X_In.Obj).Do.M_Set_pos(X_From, 0);
            // Ls_5 holds the previous byte; starting it as NUL means a ',' as the very first byte
            // also counts as a match.
            Ls_5 = '\0'+"";
            Ls_6 = '\0'+"";
            AL4_object.Object_assign_hard(ref Ao_l0, ((C_Stream)X_In.Obj).Do.M_Position().Obj);
            Ao_l0.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref Ao_l1, ((C_Stream)X_In.Obj).Do.M_Size().Obj);
            Ao_l1.Ref_dec_hard();
            long Li_pos1 = C_Long_int.M_To_int(Ao_l0);
            long Li_pos2 = C_Long_int.M_To_int(Ao_l1);
            for (Lp_j = Li_pos1, Li_pos1 = Li_pos2 + 1; Lp_j < Li_pos1; Lp_j++)
            {
                if (((C_Stream)X_In.Obj).Do.M_Ended())
                    break;
                Ls_6 = C_Basic_types.M_As_char(((C_Stream)X_In.Obj).Do.M_Read_byte());
                // The pair NUL then ',' is taken as an image separator following the zero-length
                // terminator of the previous block's data.
                if ((('\0' + "").Equals(Ls_5))
                    && (",".Equals(Ls_6)))
                {
                    ((C_Gif)THIS.hard_link.Obj.write).F_Sep = ",";
                    // The stream is left just after the ',', the same state M_read_frames has
                    // after reading an image separator itself.
                    rval = true;
                    return rval;
                }
                Ls_5 = Ls_6;
            }
        }
        finally
        {
            Ao_l0.Discard_struct();
            Ao_l1.Discard_struct();
        }
        return rval;
    }

    /// <summary>
    /// Reads the image at F_frames[X_Index] from X_In and completes its record: the colour map
    /// (falling back to the global one), transparency, delay and disposal method from the
    /// extensions that preceded it. Work is done on a copy in F_frame_result, and the list slot is
    /// replaced only after all steps succeed; false is returned on out-of-memory.
    /// </summary>
    public virtual bool M_load_frame(Ref_obj X_In, long X_Index)
    {
        bool rval = false;
        /* reference:
         * https://www.w3.org/Graphics/GIF/spec-gif89a.txt */
        Ref_obj Ao_l0 = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;
        long Li_j = 0;
        Ref_obj Ao_r3 = C_Gif.St_gif_frame.NoneObj_St_gif_frame.hard_link;

        try
        {
            // Ao_r3 keeps the previous scratch frame so the inner finally can put it back, leaving
            // F_frame_result as it was for other users.
            AL4_object.Object_assign_hard(ref Ao_r3, ((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj);
            try
            {
                // A copy is loaded so that a failure leaves the stored record untouched;
                // f_Transp_i is reset to -1 next, which matches no pixel index in M_decode_row
                // until a transparency flag sets it.
                AL4_object.Object_assign_hard(ref ((C_Gif)THIS.hard_link.Obj.write).F_frame_result, ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)X_Index).Obj).Clone().Obj);
                ((C_Gif)THIS.hard_link.Obj).F_frame_result.Ref_dec_hard();
                ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Transp_i = -1;
                // A new in-memory stream receives the frame's image bytes; it is held weakly by
                // the frame as f_Data_ and stored in F_all_frame_streams until M_provide_bitmap
                // decodes it.
                AL4_object.Object_assign_hard(ref Ao_l0, C_Memory_stream_contig.New().Obj);
                AL4_object.Object_assign_weak(ref ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Data_, Ao_l0.Obj);
                ((C_Gif)THIS.hard_link.Obj.write).F_all_frame_streams.Add(Ao_l0);
                // M_read_image_stream reads the image from X_In into Ao_l0 and returns the updated
                // frame, which replaces the scratch copy; the stream is then rewound so its data
                // starts at offset 0.
                AL4_object.Object_assign_hard(ref ((C_Gif)THIS.hard_link.Obj.write).F_frame_result, C_Gif.M_read_image_stream(X_In, Ao_l0, ((C_Gif)THIS.hard_link.Obj).F_frame_result).Obj);
                ((C_Gif)THIS.hard_link.Obj).F_frame_result.Ref_dec_hard();
                ((C_Memory_stream_contig)Ao_l0.Obj).Do.M_Rewind();
                // A frame without its own colour map gets a copy of every entry of the global
                // F_Color_map, so later decoding always works from the frame's own map.
                if (((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Color_map.Count == 0)
                    for (Li_j = 0; Li_j < ((C_Gif)THIS.hard_link.Obj).F_Color_map.Count; Li_j++)
                    {
                        ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Color_map.Add(((C_Gif.St_color_item)((C_Gif.St_color_item)((C_Gif)THIS.hard_link.Obj).F_Color_map.get_obj((int)Li_j).Obj).Clone().Obj).Clone());
                    }
                // Every extension stored with the frame is examined; only those of type 0x01
                // affect it.
                for (Li_j = 0; Li_j < ((C_Gif.St_extensions)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Extensions.Obj).f_E.Count; Li_j++)
                {
                    // Type 0x01 extensions carry the packed flags, transparent index and delay
                    // time used below.
                    if (((C_Gif.St_extension)((C_Gif.St_extensions)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Extensions.Obj).f_E.get_obj((int)Li_j).Obj).f_Type == 0x01)
                    {
                        // Bit 0 of the packed byte is the transparency flag; with packed 0x09 it
                        // is set.
                        if ((((C_Gif.St_extension)((C_Gif.St_extensions)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Extensions.Obj).f_E.get_obj((int)Li_j).Obj).f_Packed_f & 0x01) != 0)
                        {
                            ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Transp_i = ((C_Gif.St_extension)((C_Gif.St_extensions)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Extensions.Obj).f_E.get_obj((int)Li_j).Obj).f_Transp_index;
                            // The transparent index is stored regardless, but f_Transp_color and
                            // f_Transparent are set only when the index is inside the colour map,
                            // e.g. index 7 with a 4-entry map stores 7 yet leaves the frame
                            // non-transparent.
                            if (((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Transp_i < ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Color_map.Count)
                            {
                                ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Transp_color = C_Gif.M_item_to_rgb(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Color_map.get_obj((int)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Transp_i));
                                ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Transparent = true;
                            }
                        }
                        ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Delay = C_Sorting.M_Max1(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Delay, ((C_Gif.St_extension)((C_Gif.St_extensions)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Extensions.Obj).f_E.get_obj((int)Li_j).Obj).f_Delay_time * 10);
                        // Bits 2 to 4 hold the disposal method: packed 0x09 masked with 0x1c gives
                        // 0x08, and shifting right by 2 gives 2.
                        long Li_m7 = ((C_Gif.St_extension)((C_Gif.St_extensions)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Extensions.Obj).f_E.get_obj((int)Li_j).Obj).f_Packed_f & 0x1c;
                        Li_m7 >>= 2;
                        // The three bits allow 0 to 7, but only 0 to 3 are accepted; values 4 to 7
                        // leave the frame's f_Disposal_method as it was.
                        if ((Li_m7 <= 3)
                            && (Li_m7 >= 0))
                        {
                            // Each case stores the same number it matched, so the switch only
                            // limits the values that can be stored.
                            switch ((int)Li_m7)
                            {
                                case 0:
                                    ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Disposal_method = 0;
                                    break;
                                case 1:
                                    ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Disposal_method = 1;
                                    break;
                                case 2:
                                    ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Disposal_method = 2;
                                    break;
                                case 3:
                                    ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Disposal_method = 3;
                                    break;
                                default: break;
                            }
                        }
                    }
                }
                ((C_Gif)THIS.hard_link.Obj.write).F_frames.set_obj((int)X_Index, ((C_Gif.St_gif_frame)C_Gif.St_gif_frame.Dismiss_structure(ref ((C_Gif)THIS.hard_link.Obj).F_frame_result).Obj).Clone());
                // Reached only after the completed frame, moved out of F_frame_result by
                // Dismiss_structure, has been cloned into its slot in F_frames.
                rval = true;
            }
            finally
            {
                // Restores the saved scratch frame on success and on failure alike.
                AL4_object.Object_assign_hard(ref ((C_Gif)THIS.hard_link.Obj.write).F_frame_result, Ao_r3.Obj);
            }
            return rval;
        }
        catch (OutOfMemoryException ex1)
        {
            // Out-of-memory yields false, and M_read_frames then removes the frame it had
            // appended.
            AL4_system.Any_exception(ex1);
            if (AL4_system.Recursion_counter > 1) throw;
            /* out of memory */
            return false;
        }
        finally
        {
            // Releases the local hold on the frame's data stream; the stream remains listed in
            // F_all_frame_streams.
            Ao_l0.Ref_dec_hard();
        }
    }

    /// <summary>
    /// Reads the logical screen descriptor fields in stream order, then derives two values from the
    /// packed byte: F_Bits_per_pixel is 1 plus its low three bits and F_Color_res is 1 plus bits 4
    /// to 6. For packed 0xF7 both come out as 8.
    /// </summary>
    public virtual void M_read_screen_descr(Ref_obj X_In)
    {
        ((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj.write).f_W = ((C_Stream)X_In.Obj).Do.M_Read_word();
        ((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj.write).f_H = ((C_Stream)X_In.Obj).Do.M_Read_word();
        ((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj.write).f_IPacked_f = ((C_Stream)X_In.Obj).Do.M_Read_byte();
        ((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj.write).f_Back_index = ((C_Stream)X_In.Obj).Do.M_Read_byte();
        ((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj.write).f_Aspect_r = ((C_Stream)X_In.Obj).Do.M_Read_byte();
        ((C_Gif)THIS.hard_link.Obj.write).F_Bits_per_pixel = 1 + (((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj).f_IPacked_f & 0x07);
        ((C_Gif)THIS.hard_link.Obj.write).F_Color_res = 1
            + AL4_system.ShiftRight((((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj).f_IPacked_f & 0x70), 4);
    }

    /// <summary>
    /// Reads the global colour table when bit 7 of the screen descriptor's packed byte is set: 2 to
    /// the power F_Bits_per_pixel entries of three bytes each (red, green, blue), then fixes
    /// F_Back_color from the background index.
    /// </summary>
    public virtual void M_read_global_color_map(Ref_obj X_In)
    {
        long Li_colormap_size = 0;
        long Li_m0 = 0;
        Ref_obj Ao_m0 = C_Gif.St_color_item.New();
        try
        {
            // With the global table flag clear, nothing is read and F_Color_map and F_Back_color
            // stay as they were.
            if ((((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj).f_IPacked_f & 0x80) == 0)
                return;
            // With F_Bits_per_pixel 4 this gives 16 entries, 48 bytes of the stream.
            Li_colormap_size = 1 << (int)((C_Gif)THIS.hard_link.Obj).F_Bits_per_pixel;
            for (Li_m0 = 0; Li_m0 < Li_colormap_size; Li_m0++)
            {
                AL4_object.Object_assign_hard(ref Ao_m0, C_Gif.St_color_item.New().Obj);
                ((C_Gif.St_color_item)Ao_m0.Obj.write).f_R = ((C_Stream)X_In.Obj).Do.M_Read_byte();
                ((C_Gif.St_color_item)Ao_m0.Obj.write).f_G = ((C_Stream)X_In.Obj).Do.M_Read_byte();
                ((C_Gif.St_color_item)Ao_m0.Obj.write).f_B = ((C_Stream)X_In.Obj).Do.M_Read_byte();
                ((C_Gif)THIS.hard_link.Obj.write).F_Color_map.Add(((C_Gif.St_color_item)((C_Gif.St_color_item)Ao_m0.Obj).Clone().Obj).Clone());
            }
            // A background index past the table end falls back to entry 0, e.g. index 20 in a
            // 16-entry table, so the lookup below stays in range.
            if (((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj).f_Back_index
                >= ((C_Gif)THIS.hard_link.Obj).F_Color_map.Count)
            {
                ((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj.write).f_Back_index = 0;
            }
            ((C_Gif)THIS.hard_link.Obj.write).F_Back_color = C_Gif.M_item_to_rgb(((C_Gif)THIS.hard_link.Obj).F_Color_map.get_obj((int)((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj).f_Back_index));
        }
        catch (OutOfMemoryException ex1)
        {
            AL4_system.Any_exception(ex1);
            if (AL4_system.Recursion_counter > 1) throw;
            /* out of memory */
            return;
        }
        finally
        {
            Ao_m0.Discard_struct();
        }
    }

    /// <summary>
    /// Consumes consecutive extension blocks while F_Sep is '!', returning those that belong to the
    /// next image and reading the byte after each block into F_Sep. Types 2 and 3 are never kept: a
    /// loop extension sets F_Looping and F_Repeat_count, and type 2 also discards the extensions
    /// gathered before it.
    /// </summary>
    public virtual Ref_obj M_read_extensions(Ref_obj X_In)
    {
        Ref_obj rval = C_Gif.St_extensions.New();
        long Li_m0 = 0;
        Ref_obj Ao_m1 = C_Long_int.St_long.New();
        Ref_obj Ao_m2 = C_Long_int.St_long.New();
        Ref_obj Ao_m3 = C_Gif.St_extension.New();

        try
        {
            AL4_object.Object_assign_hard(ref Ao_m1, ((C_Stream)X_In.Obj).Do.M_Position().Obj);
            Ao_m1.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref Ao_m2, ((C_Stream)X_In.Obj).Do.M_Size().Obj);
            Ao_m2.Ref_dec_hard();
            long Li_m1 = C_Long_int.M_To_int(Ao_m1);
            long Li_m2 = C_Long_int.M_To_int(Ao_m2);
            // The loop is capped at one pass per remaining byte plus one; normally it ends as soon
            // as the separator is no longer '!'.
            for (Li_m0 = Li_m1; Li_m0 < Li_m2 + 1; Li_m0++)
            {
                // Testing before reading means a non-'!' separator on entry returns an empty list
                // and consumes nothing.
                if (!"!".Equals(((C_Gif)THIS.hard_link.Obj).F_Sep))
                    break;
                AL4_object.Object_assign_hard(ref Ao_m3, C_Gif.M_read_extension(X_In).Obj);
                Ao_m3.Ref_dec_hard();
                // Types 2 and 3 are handled here and never added to the returned list.
                if (AL4_system.ArrayContains(new byte[] { 0x02, (byte)0x03 }, ((C_Gif.St_extension)Ao_m3.Obj).f_Type))
                {
                    // The repeat count is capped at 30000, so a stored loop count of 65535 becomes
                    // 30000.
                    if (C_Gif.M_is_loop_extension(Ao_m3))
                    {
                        ((C_Gif)THIS.hard_link.Obj.write).F_Looping = true;
                        ((C_Gif)THIS.hard_link.Obj.write).F_Repeat_count =
                            C_Sorting.M_Min1(((C_Gif.St_extension)Ao_m3.Obj).f_Loop_count.get_int(0), 30000);
                    }
                    if (((C_Gif.St_extension)Ao_m3.Obj).f_Type == 0x02) // a plain-text block takes the graphic control before it; the loop block does not
                        ((C_Gif.St_extensions)rval.Obj).f_E.Clear();
                }
                else
                {
                    ((C_Gif.St_extensions)rval.Obj.write).f_E.Add(((C_Gif.St_extension)C_Gif.St_extension.Dismiss_structure(ref Ao_m3).Obj).Clone());
                }
                // At stream end ';' is substituted so callers stop; otherwise the next byte
                // becomes the separator, '!' continuing the loop.
                if (((C_Stream)X_In.Obj).Do.M_Ended())
                    ((C_Gif)THIS.hard_link.Obj.write).F_Sep = ";";
                else ((C_Gif)THIS.hard_link.Obj.write).F_Sep = C_Basic_types.M_As_char(((C_Stream)X_In.Obj).Do.M_Read_byte());
            }
        }
        catch (OutOfMemoryException ex1)
        {
            // On out-of-memory the None extensions object is returned instead of the partly built
            // list.
            AL4_system.Any_exception(ex1);
            if (AL4_system.Recursion_counter > 1) throw;
            /* out of memory */
            return C_Gif.St_extensions.NoneObj_St_extensions.hard_link;
        }
        finally
        {
            Ao_m1.Discard_struct();
            Ao_m2.Discard_struct();
            Ao_m3.Discard_struct();
        }
        return rval;
    }

    /// <summary>
    /// Returns the composite for F_Frame, rebuilding only when the selected frame differs from
    /// F_last_frame or no composite exists. Moving to the next frame or to frame 0 draws just that
    /// frame on the current canvas; any other jump clears the canvas and replays all earlier frames
    /// first, because a frame may only cover part of the screen.
    /// </summary>
    public virtual Ref_obj M_Bitmap()
    {
        /* bitmap for current frame */
        Ref_obj rval = C_Bitmap.NoneObj_C_Bitmap.hard_link;
        long Li_i = 0;
        // When nothing changed the existing composite is returned without drawing.
        if ((((C_Gif)THIS.hard_link.Obj).F_last_frame != ((C_Gif)THIS.hard_link.Obj).F_Frame)
            || (AL4_system.Is_none(((C_Gif)THIS.hard_link.Obj).F_bitmap)))
        {
            // E.g. F_last_frame 2 and F_Frame 3 takes this path and draws frame 3 over the picture
            // left by frame 2.
            if ((((C_Gif)THIS.hard_link.Obj).F_last_frame + 1 == ((C_Gif)THIS.hard_link.Obj).F_Frame)
                || (((C_Gif)THIS.hard_link.Obj).F_Frame == 0))
            {
                THIS.Do.M_draw_frame(((C_Gif)THIS.hard_link.Obj).F_Frame);
            }
            else
            {
                // A random jump, e.g. from frame 5 back to 2, starts from a new or erased
                // screen-sized canvas.
                if (AL4_system.Is_none(((C_Gif)THIS.hard_link.Obj).F_bitmap))
                {
                    AL4_object.Object_assign_hard(ref ((C_Gif)THIS.hard_link.Obj.write).F_bitmap, C_Bitmap_direct.M_New_bitmap_direct(THIS.Do.M_Width(), THIS.Do.M_Height(), 32).Obj);
                    ((C_Gif)THIS.hard_link.Obj).F_bitmap.Ref_dec_hard();
                }
                ((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj.write).F_Background =
                    ((C_Gif)THIS.hard_link.Obj).F_Back_color | -16777216L;
                ((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj).Do.M_Erase();
                // Replays frames 0 up to F_Frame - 1 in order, decoding any not yet decoded.
                for (Li_i = 0; Li_i < ((C_Gif)THIS.hard_link.Obj).F_Frame; Li_i++)
                {
                    M_ensure_frame_bitmap(Li_i);
                    // Frames with disposal method 3 are left out of the replay, as are frames that
                    // produced no bitmap.
                    if ((((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)Li_i).Obj).f_Disposal_method != 3)
                        && (!AL4_system.Is_none(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)Li_i).Obj).f_Bitmap_)))
                    {
                        // The canvas's F_Units is switched to 1 only for the draw and restored in
                        // finally, so the canvas keeps its setting even if drawing throws.
                        byte Lp_old_units = ((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj).F_Units;
                        try
                        {
                            ((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj.write).F_Units = 1;
                            ((C_Bitmap)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)Li_i).Obj).f_Bitmap_.Obj).Do.M_Draw(((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas(), ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)Li_i).Obj).f_Top_left);
                        }
                        finally
                        {
                            ((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj.write).F_Units =
                                Lp_old_units;
                        }
                    }
                }
                // The selected frame is drawn last through M_draw_frame, which also applies the
                // previous frame's disposal and takes a snapshot if needed.
                THIS.Do.M_draw_frame(((C_Gif)THIS.hard_link.Obj).F_Frame);
            }
        }
        // F_last_frame is updated after the composite is ready so the next call can tell whether a
        // rebuild is needed.
        AL4_object.Object_assign_hard(ref rval, ((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj);
        ((C_Gif)THIS.hard_link.Obj.write).F_last_frame = ((C_Gif)THIS.hard_link.Obj).F_Frame;
        return rval;
    }

    /// <summary>
    /// Draws frame X_Index onto the composite: first undoes the previous frame according to its
    /// disposal method (3 restores the snapshot, 2 fills the frame's area with the background
    /// colour), then draws the frame's bitmap at its top-left, and snapshots the result when this
    /// frame's own disposal method is 3.
    /// </summary>
    public virtual void M_draw_frame(long X_Index)
    {
        bool Lb_create_new = false;
        Ref_obj Ao_l1 = C_Geometry.St_rect.New();
        Ref_obj Ao_l2 = C_Geometry.St_point.New();
        try
        {
            // The snapshot is used only when the previous frame's disposal method is 3; it becomes
            // the composite and the snapshot slot is emptied.
            if ((!AL4_system.Is_none(((C_Gif)THIS.hard_link.Obj).F_save_bitmap))
                && (((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)(X_Index - 1)).Obj).f_Disposal_method == 3))
            {
                AL4_object.Object_assign_hard(ref ((C_Gif)THIS.hard_link.Obj.write).F_bitmap, ((C_Gif)THIS.hard_link.Obj).F_save_bitmap.Obj);
                AL4_object.Object_assign_hard(ref ((C_Gif)THIS.hard_link.Obj.write).F_save_bitmap, C_Bitmap_direct.NoneObj_C_Bitmap_direct.hard_link.Obj);
            }
            // Decodes the frame on first use; a frame that still has no bitmap afterwards, e.g.
            // one with no image data, leaves the composite unchanged.
            M_ensure_frame_bitmap(X_Index);
            if (AL4_system.Is_none(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)X_Index).Obj).f_Bitmap_))
            {
                return;
            }
            // Lb_create_new records that the canvas was just created, so it is erased to the
            // background colour below.
            if (AL4_system.Is_none(((C_Gif)THIS.hard_link.Obj).F_bitmap))
            {
                AL4_object.Object_assign_hard(ref ((C_Gif)THIS.hard_link.Obj.write).F_bitmap, C_Bitmap_direct.M_New_bitmap_direct(THIS.Do.M_Width(), THIS.Do.M_Height(), 32).Obj);
                ((C_Gif)THIS.hard_link.Obj).F_bitmap.Ref_dec_hard();
                Lb_create_new = true;
            }
            // After a disposal-2 frame the area is filled with the background colour, top byte
            // forced to 0xFF by the OR with -16777216 (0xFF000000), using it as both fill and
            // outline colour.
            if (((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)(X_Index - 1)).Obj).f_Disposal_method == 2)
            {
                ((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj.write).F_Background =
                    ((C_Gif)THIS.hard_link.Obj).F_Back_color | -16777216L;
                ((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj.write).F_Foreground =
                    ((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj).F_Background;
                // F_Units is set to 1 for the fill and restored in finally, as in M_Bitmap.
                byte Lp_old_units = ((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj).F_Units;
                try
                {
                    ((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj.write).F_Units = 1;
                    // The rectangle starts at this frame's top-left and spans one less than its
                    // size, so a 10 by 4 frame gives width 9 and height 3.
                    AL4_object.Object_assign_hard(ref Ao_l1, C_Geometry.St_rect.New().Obj);
                    AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)Ao_l1.Obj.write).f_Loc, ((C_Geometry.St_point)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)X_Index).Obj).f_Top_left.Obj).Clone().Obj);
                    ((C_Geometry.St_rect)Ao_l1.Obj).f_Loc.Ref_dec_hard();
                    ((C_Geometry.St_rect)Ao_l1.Obj.write).f_Width = ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)X_Index).Obj).f_Size_w - 1;
                    ((C_Geometry.St_rect)Ao_l1.Obj.write).f_Height = ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)X_Index).Obj).f_Size_h - 1;
                    ((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj).Do.M_Rect(Ao_l1);
                }
                finally
                {
                    ((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj.write).F_Units =
                        Lp_old_units;
                }
            }
            // Frame 0 or a freshly created canvas starts from a full erase to the background
            // colour.
            if ((X_Index == 0) || (Lb_create_new))
            {
                ((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj.write).F_Background =
                    ((C_Gif)THIS.hard_link.Obj).F_Back_color | -16777216L;
                ((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj).Do.M_Erase();
            }
            // The frame is drawn with F_Units at 1, restoring the previous value in finally.
            byte Lp_old_units_m1 = ((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj).F_Units;
            try
            {
                ((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj.write).F_Units = 1;
                ((C_Bitmap)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)X_Index).Obj).f_Bitmap_.Obj).Do.M_Draw(((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas(), ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)X_Index).Obj).f_Top_left);
            }
            finally
            {
                ((C_Canvas)((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Canvas().Obj.write).F_Units = Lp_old_units_m1;
            }
            // For a disposal-3 frame, a new screen-sized 32-bit bitmap receives a copy of the
            // whole composite at (0,0), taken after this frame was drawn.
            if (((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)X_Index).Obj).f_Disposal_method == 3)
            {
                AL4_object.Object_assign_hard(ref ((C_Gif)THIS.hard_link.Obj.write).F_save_bitmap, C_Bitmap_direct.M_New_bitmap_direct(THIS.Do.M_Width(), THIS.Do.M_Height(), 32).Obj);
                ((C_Gif)THIS.hard_link.Obj).F_save_bitmap.Ref_dec_hard();
                AL4_object.Object_assign_hard(ref Ao_l2, C_Geometry.M_Pt(0, 0).Obj);
                Ao_l2.Ref_dec_hard();
                ((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj).Do.M_Draw(((C_Bitmap_direct)((C_Gif)THIS.hard_link.Obj).F_save_bitmap.Obj).Do.M_Canvas(), Ao_l2);
            }
        }
        finally
        {
            Ao_l1.Discard_struct();
            Ao_l2.Discard_struct();
        }
    }

    /// <summary>
    /// Decodes one frame's stored image data into its own 32-bit bitmap and returns the updated
    /// frame record, which M_ensure_frame_bitmap stores back into F_frames. Work happens in
    /// F_frame_result; pixels marked transparent take colours from the composite when the previous
    /// frame's disposal method is 1 and the frame fits, otherwise they get alpha 0.
    /// </summary>
    public virtual Ref_obj M_provide_bitmap(Ref_obj X_Frame)
    {
        Ref_obj rval = C_Gif.St_gif_frame.New();
        long Li_bpp = 0;
        long Li_b = 0;
        long Li_m0 = 0;
        Ref_obj Ao_l0 = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;
        Ref_obj Ao_l1 = C_Long_int.St_long.New();
        Ref_obj Ao_l2 = C_Long_int.St_long.New();
        Ref_obj Ao_m3 = C_Bitmap_direct.NoneObj_C_Bitmap_direct.hard_link;
        Ref_obj Ao_m4 = C_Bitmap_direct.NoneObj_C_Bitmap_direct.hard_link;
        DynAObjHard Ao_l3 = new DynAObjHard (C_Gif.St_color_item.NoneObj_St_color_item.hard_link);
        Ref_obj Ao_l4 = C_Gif.St_color_item.New();
        long Li_i = 0;
        Ref_obj Ao_l5 = C_Long_int.St_long.New();
        Ref_obj Ao_l6 = C_Long_int.St_long.New();

        try
        {
            // Works on a copy of X_Frame in F_frame_result, which M_frame_fits and M_decode_row
            // read below.
            AL4_object.Object_assign_hard(ref ((C_Gif)THIS.hard_link.Obj.write).F_frame_result, ((C_Gif.St_gif_frame)X_Frame.Obj).Clone().Obj);
            ((C_Gif)THIS.hard_link.Obj).F_frame_result.Ref_dec_hard();
            // A frame that already has a bitmap returns rval, still the new empty frame record
            // created at the start.
            if (!AL4_system.Is_none(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Bitmap_))
            {
                return rval;
            }
            // The bit depth follows from the size of the frame's colour map.
            long Li_bits = C_Gif.M_colors_to_bits(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Color_map.Count);

            // The depth is widened to a row packing M_decode_row handles: 1 stays 1, 2 to 4 become
            // 4, 5 to 8 become 8, and any other value leaves Li_bpp at 0.
            switch ((int)Li_bits)
            {
                case 1:
                    Li_bpp = 1;
                    break;
                case 2:
                case 3:
                case 4:
                    Li_bpp = 4;
                    break;
                case 5:
                case 6:
                case 7:
                case 8:
                    Li_bpp = 8;
                    break;
            }

            ((C_Memory_stream_contig)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Data_.Obj).Do.M_Rewind();
            // The first byte of the rewound data stream is passed to the LZW decoder as its last
            // argument, the position where GIF image data keeps the LZW minimum code size.
            Li_b = ((C_Memory_stream_contig)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Data_.Obj).Do.M_Read_byte();
            // A disposal method of 0 is replaced by the nearest earlier frame's non-zero method;
            // if all earlier frames have 0 and the next frame is transparent, it becomes 1. With
            // earlier methods 0 and 2, frame 2 takes 2.
            if (((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Disposal_method == 0)
            {
                // Walks back from f_Index - 1 to 0 and stops at the first non-zero method.
                for (Li_m0 = ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Index - 1,
                    Li_i = 0 - 1; Li_m0 > Li_i; Li_m0--)
                {
                    if (((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)Li_m0).Obj).f_Disposal_method != 0)
                    {
                        ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Disposal_method = ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)Li_m0).Obj).f_Disposal_method;
                        break;
                    }
                }
                // Only the copy in F_frame_result changes here, and it reaches F_frames when the
                // caller stores the returned record.
                if ((((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Disposal_method == 0)
                    && (((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Index < THIS.Do.M_Count() - 1)
                    && (((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Index + 1).Obj).f_Transparent))
                {
                    ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Disposal_method = 1;
                }
            }
            // Decodes to rows of palette indices packed at Li_bpp bits per pixel, using the
            // frame's size and interlace flag.
            AL4_object.Object_assign_hard(ref Ao_l0, C_Lzw.M_Decode_gif_data(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Data_, ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w, ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_h, Li_bpp, ((C_Gif.St_gif_frame)X_Frame.Obj).f_Interlaced, Li_b).Obj);
            Ao_l0.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref Ao_l1, ((C_Memory_stream_contig)Ao_l0.Obj).Do.M_Size().Obj);
            Ao_l1.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref Ao_l2, C_Long_int.M_To_long_from_int(0).Obj);
            Ao_l2.Ref_dec_hard();
            // An empty decode result returns rval, still the empty record created at the start,
            // with no bitmap built.
            if (C_Long_int.M_Equal_to(Ao_l1, Ao_l2))
            {
                /* no data */
                return rval;
            }
            AL4_object.Object_assign_hard(ref Ao_m3, C_Bitmap_direct.NoneObj_C_Bitmap_direct.hard_link.Obj);
            // The frame bitmap is 32-bit and sized to the frame, not to the screen; it is stored
            // in F_all_frame_bitmaps and held weakly by the frame.
            AL4_object.Object_assign_hard(ref Ao_m3, C_Bitmap_direct.M_New_bitmap_direct(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w, ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_h, 32).Obj);
            Ao_m3.Ref_dec_hard();
            ((C_Gif)THIS.hard_link.Obj.write).F_all_frame_bitmaps.Add(Ao_m3);
            AL4_object.Object_assign_weak(ref ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Bitmap_, Ao_m3.Obj);
            // The composite serves as backdrop only for a transparent frame after the first, when
            // the previous frame's disposal method is 1 and M_frame_fits confirms the frame lies
            // inside the composite.
            if ((((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Index > 0)
                && (((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Transparent)
                && (!AL4_system.Is_none(((C_Gif)THIS.hard_link.Obj).F_bitmap))
                && (((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Index - 1).Obj).f_Disposal_method == 1)
                && (M_frame_fits(((C_Gif)THIS.hard_link.Obj).F_bitmap)))
            {
                AL4_object.Object_assign_hard(ref Ao_m4, ((C_Gif)THIS.hard_link.Obj).F_bitmap.Obj);
            }
            // The palette is rebuilt with 256 grey (128, 128, 128) entries so every byte value is
            // a valid index; entries past the frame's colour map decode as grey.
            Ao_l3.Delete_range_struc(0, int.MaxValue);
            for (Li_i = 0; Li_i < 256; Li_i++)
            {
                AL4_object.Object_assign_hard(ref Ao_l4, C_Gif.St_color_item.New().Obj);
                ((C_Gif.St_color_item)Ao_l4.Obj.write).f_R = 128;
                ((C_Gif.St_color_item)Ao_l4.Obj.write).f_G = 128;
                ((C_Gif.St_color_item)Ao_l4.Obj.write).f_B = 128;
                Ao_l3.Add(((C_Gif.St_color_item)Ao_l4.Obj).Clone());
            }
            // The frame's own colours then overwrite the first entries, e.g. 16 colours replace
            // indices 0 to 15.
            for (Li_i = 0; Li_i < ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Color_map.Count; Li_i++)
            {
                Ao_l3.set_obj((int)Li_i, ((C_Gif.St_color_item)((C_Gif.St_color_item)((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Color_map.get_obj((int)Li_i).Obj).Clone().Obj).Clone());
            }
            /* lock pixels on bitmaps */
            ((C_Bitmap_direct)Ao_m3.Obj).Do.M_Lock(false);
            if (!AL4_system.Is_none(Ao_m4))
            {
                ((C_Bitmap_direct)Ao_m4.Obj).Do.M_Lock(true);
            }
            // An RGBA order of 0 passes offset 2, putting red at byte 2 and blue at byte 0 of each
            // pixel; otherwise red goes to byte 0 and blue to byte 2.
            if (C_Canvas.M_RGBA_order() == 0)
            {
                for (Li_i = 0; Li_i < ((C_Bitmap_direct)Ao_m3.Obj).F_Height; Li_i++)
                {
                    // Rows in the decoded stream start on 4-byte boundaries: a width of 10 at 8
                    // bits gives (80 + 31) / 32 = 3 words, 12 bytes per row, and at 1 bit gives 4
                    // bytes.
                    AL4_object.Object_assign_hard(ref Ao_l5, C_Long_int.M_To_long_from_int(Li_i * AL4_system.Safe_div_int(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w * Li_bpp + 31, 32) * 4).Obj);
                    Ao_l5.Ref_dec_hard();
                    ((C_Memory_stream_contig)Ao_l0.Obj).Do.M_Set_pos(Ao_l5, 0);
                    // The stream is positioned at each row's start before decoding, so
                    // M_decode_row never depends on where the previous row left it.
                    THIS.Do.M_decode_row(Ao_m3, Li_i, Ao_l0, Ao_m4, Li_bpp, Ao_l3, 2);
                }
            }
            else
            {
                for (Li_i = 0; Li_i < ((C_Bitmap_direct)Ao_m3.Obj).F_Height; Li_i++)
                {
                    AL4_object.Object_assign_hard(ref Ao_l6, C_Long_int.M_To_long_from_int(Li_i * AL4_system.Safe_div_int(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w * Li_bpp + 31, 32) * 4).Obj);
                    Ao_l6.Ref_dec_hard();
                    ((C_Memory_stream_contig)Ao_l0.Obj).Do.M_Set_pos(Ao_l6, 0);
                    THIS.Do.M_decode_row(Ao_m3, Li_i, Ao_l0, Ao_m4, Li_bpp, Ao_l3, 0);
                }
            }
            ((C_Bitmap_direct)Ao_m3.Obj).Do.M_Unlock(true);
            // Both bitmaps are unlocked once all rows are written, the backdrop only if one was
            // locked.
            if (!AL4_system.Is_none(Ao_m4))
            {
                ((C_Bitmap_direct)Ao_m4.Obj).Do.M_Unlock(false);
            }
            ((C_Gif)THIS.hard_link.Obj).F_all_frame_streams.Remove(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Data_);
            // After decoding, the encoded stream is dropped from F_all_frame_streams and detached
            // from the frame; the frame now relies on f_Bitmap_, so M_ensure_frame_bitmap will not
            // decode it again.
            AL4_object.Object_assign_weak(ref ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj.write).f_Data_, C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link.Obj);
            // The finished record is moved out of F_frame_result into rval.
            AL4_object.Object_assign_hard(ref rval, C_Gif.St_gif_frame.Dismiss_structure(ref ((C_Gif)THIS.hard_link.Obj).F_frame_result).Obj);
            rval.Ref_dec_hard();
            return rval;
        }
        catch (OutOfMemoryException ex1)
        {
            AL4_system.Any_exception(ex1);
            if (AL4_system.Recursion_counter > 1) throw;
            /* out of memory */
            return C_Gif.St_gif_frame.NoneObj_St_gif_frame.hard_link;
        }
        finally
        {
            // Local holds are released; the frame bitmap remains stored in F_all_frame_bitmaps.
            Ao_l0.Ref_dec_hard();
            Ao_l1.Discard_struct();
            Ao_l2.Discard_struct();
            Ao_m3.Ref_dec_hard();
            Ao_m4.Ref_dec_hard();
            Ao_l3.Clear();
            Ao_l4.Discard_struct();
            Ao_l5.Discard_struct();
            Ao_l6.Discard_struct();
        }
    }

    /// <summary>
    /// Decodes frame X_Index on first use and replaces its slot in F_frames with the record
    /// M_provide_bitmap returns; a frame that already has a bitmap is left as is.
    /// </summary>
    private void M_ensure_frame_bitmap(long X_Index)
    {
        if (!AL4_system.Is_none(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)X_Index).Obj).f_Bitmap_))
            return;
        Ref_obj Ao_l0 = C_Gif.St_gif_frame.New();
        try
        {
            AL4_object.Object_assign_hard(ref Ao_l0, THIS.Do.M_provide_bitmap(((C_Gif)THIS.hard_link.Obj).F_frames.get_obj((int)X_Index)).Obj);
            Ao_l0.Ref_dec_hard();
            ((C_Gif)THIS.hard_link.Obj.write).F_frames.set_obj((int)X_Index, ((C_Gif.St_gif_frame)Ao_l0.Obj).Clone());
        }
        finally
        {
            Ao_l0.Discard_struct();
        }
    }

    /// <summary>
    /// Tells whether the frame in F_frame_result lies entirely inside X_Bmp, so its pixel offsets
    /// can be used as a backdrop by M_decode_row. A frame at (10, 20) of size 30 by 40 fits a 100
    /// by 100 bitmap because 40 and 60 are within 100.
    /// </summary>
    private bool M_frame_fits(Ref_obj X_Bmp)
    {
        C_Gif.St_gif_frame Lr_f = (C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj;
        C_Geometry.St_point Lr_p = Lr_f.f_Top_left.Obj as C_Geometry.St_point;
        C_Bitmap_direct Lr_b = X_Bmp.Obj as C_Bitmap_direct;
        if (Lr_p == null || Lr_b == null)
            return false;
        // Adding 0.000001 before truncation turns a coordinate such as 4.9999999 into 5 rather
        // than 4.
        long Li_x = (long)Math.Truncate(Lr_p.f_X + 0.000001);
        long Li_y = (long)Math.Truncate(Lr_p.f_Y + 0.000001);
        // A negative row width means rows are stored bottom-up; such a bitmap must also be as tall
        // as the logical screen, because M_decode_row computes the backdrop row from F_Scr's
        // height.
        return Li_x >= 0 && Li_y >= 0
            && Li_x + Lr_f.f_Size_w <= Lr_b.F_Width
            && Li_y + Lr_f.f_Size_h <= Lr_b.F_Height
            && (Lr_b.F_Row_width >= 0
                || Lr_b.F_Height == ((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj).f_H);
    }

    /// <summary>
    /// Writes one row X_Y of the frame in F_frame_result into bitmap X_b as 4-byte pixels, reading
    /// packed palette indices at X_bpp bits each from X_ms's memory at its current position.
    /// Colours come from X_palette; a pixel matching the transparent index copies the backdrop
    /// X_e's pixel at the same screen position when one is given, and otherwise gets alpha 0.
    /// </summary>
    public virtual void M_decode_row(Ref_obj X_b,long X_Y, Ref_obj X_ms, Ref_obj X_e,long X_bpp, ArrayObjHard X_palette, long X_offset_r)
    {
        long Li_ctrl = 0;
        long Li_over = 0;
        long Li_d = 0;
        long Li_e = 0;
        long Li_transparent = 0;
        long Li_count = 0;
        long Li_j = 0;
        Ref_obj Ao_r0 = C_Long_int.St_long.New();
        long Li_l1 = 0;
        byte Lp_b = 0;
        long Li_index = 0;
        long Li_l2 = 0;
        Ref_obj Ao_l1 = C_Long_int.St_long.New();
        try
        {
            // Li_ctrl is the blue byte's offset, the opposite end from X_offset_r: with X_offset_r
            // 2 blue sits at 0, and with X_offset_r 0 it sits at 2; green is always byte 1 and
            // alpha byte 3.
            Li_ctrl = 2 - X_offset_r;
            if (!AL4_system.Is_none(X_e))
            {
                // Li_over is the backdrop row matching this frame row: frame top plus X_Y.
                Li_over = ((long)Math.Truncate((((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Top_left.Obj as C_Geometry.St_point).f_Y + 0.000001)) + X_Y;
                if (((C_Bitmap_direct)X_e.Obj).F_Row_width < 0)
                {
                    // For a bottom-up backdrop the row is counted from the bottom: with screen
                    // height 100, top 10 and X_Y 0, Li_over becomes 10 - 99 = -89, and times a row
                    // width of -400 that is offset 35600, row 89 from the start.
                    Li_over -= ((C_Gif.St_screen_descriptor)((C_Gif)THIS.hard_link.Obj).F_Scr.Obj).f_H - 1;
                }
                // The backdrop offset starts at the frame's left edge, 4 bytes per pixel.
                Li_d = ((long)Math.Truncate((((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Top_left.Obj as C_Geometry.St_point).f_X + 0.000001)) * 4;
                Li_d += Li_over * ((C_Bitmap_direct)X_e.Obj).F_Row_width;
            }
            // Li_e is the byte offset of this row in the frame bitmap.
            Li_e = X_Y * ((C_Bitmap_direct)X_b.Obj).F_Row_width;
            if (((C_Bitmap_direct)X_b.Obj).F_Row_width < 0)
            {
                // For a bottom-up frame bitmap row X_Y lies (height - 1 - X_Y) rows from the
                // start, so row 0 of a 40-row frame is stored 39 rows in.
                Li_e = -(((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_h - 1 - X_Y) * ((C_Bitmap_direct)X_b.Obj).F_Row_width;
            }
            // With no transparency flag this is -1 (set in M_load_frame), which no pixel index can
            // equal.
            Li_transparent = ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Transp_i;
            Li_count = 0;
            AL4_object.Object_assign_hard(ref Ao_r0, ((C_Memory_stream_contig)X_ms.Obj).Do.M_Position().Obj);
            Ao_r0.Ref_dec_hard();
            Li_l1 = C_Long_int.M_To_int(Ao_r0);
            for (Li_l2 = 0; Li_l2 < ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w; Li_l2++)
            {
                // Bytes are read straight from the stream's memory at Li_l1 rather than through
                // stream reads; Li_l1 advances one byte per iteration.
                Lp_b = ((C_Memory_stream_contig)X_ms.Obj).F_Memory.get_byte((int)Li_l1);
                Li_l1++;
                switch ((int)X_bpp)
                {
                    // At 1 bit per pixel each byte holds 8 pixels, lowest bit first: 0xA5 (binary
                    // 10100101) yields 1, 0, 1, 0, 0, 1, 0, 1.
                    case 1:
                        if (((Lp_b & 0x01) == Li_transparent)
                            && (!AL4_system.Is_none(X_e)))
                        {
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + Li_ctrl), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(Li_d + Li_ctrl)));
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 1), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(Li_d + 1)));
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + X_offset_r), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(Li_d + X_offset_r)));
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 3), (byte)0xff);
                        }
                        else
                        {
                            // Index 0 or 1 selects the palette entry; a match with the transparent
                            // index gives alpha 0, any other index alpha 255.
                            Li_index = Lp_b & 0x01;
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + Li_ctrl), ((C_Gif.St_color_item)X_palette.get_obj((int)Li_index).Obj).f_B);
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 1), ((C_Gif.St_color_item)X_palette.get_obj((int)Li_index).Obj).f_G);
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + X_offset_r), ((C_Gif.St_color_item)X_palette.get_obj((int)Li_index).Obj).f_R);
                            if (Li_index == Li_transparent)
                            {
                                ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 3), (byte)0);
                            }
                            else
                            {
                                ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 3), (byte)0xff);
                            }
                        }
                        // Every pixel is counted against the frame width and the method returns
                        // once the row is full, so padding bits in the last byte are never drawn:
                        // width 10 uses all 8 bits of the first byte and 2 of the second.
                        Li_count++;
                        if (Li_count >= ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w)
                            return;
                        Li_e += 4;
                        Li_d += 4;
                        // Six further pixels come from bits 1 to 6, shifting one bit right each
                        // time.
                        for (Li_j = 1; Li_j < 6 + 1; Li_j++)
                        {
                            Lp_b = (byte)AL4_system.ShiftRight(Lp_b, 1);
                            if (((Lp_b & 0x01) == Li_transparent)
                                && (!AL4_system.Is_none(X_e)))
                            {
                                ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + Li_ctrl), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(Li_d + Li_ctrl)));
                                ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 1), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(Li_d + 1)));
                                ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + X_offset_r), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(Li_d + X_offset_r)));
                                ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 3), (byte)0xff);
                            }
                            else
                            {
                                Li_index = Lp_b & 0x01;
                                ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + Li_ctrl), ((C_Gif.St_color_item)X_palette.get_obj((int)Li_index).Obj).f_B);
                                ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 1), ((C_Gif.St_color_item)X_palette.get_obj((int)Li_index).Obj).f_G);
                                ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + X_offset_r), ((C_Gif.St_color_item)X_palette.get_obj((int)Li_index).Obj).f_R);
                                if (Li_index == Li_transparent)
                                {
                                    ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 3), (byte)0);
                                }
                                else
                                {
                                    ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 3), (byte)0xff);
                                }
                            }
                            Li_count++;
                            if (Li_count >= ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w)
                                return;
                            Li_e += 4;
                            Li_d += 4;
                        }
                        // After the seventh shift only bit 7 remains, so it is compared without
                        // the mask.
                        Lp_b = (byte)AL4_system.ShiftRight(Lp_b, 1);
                        if (Lp_b == Li_transparent
                            && (!AL4_system.Is_none(X_e)))
                        {
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + Li_ctrl), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(Li_d + Li_ctrl)));
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 1), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(Li_d + 1)));
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + X_offset_r), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(Li_d + X_offset_r)));
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 3), (byte)0xff);
                        }
                        else
                        {
                            // Li_index here is the whole shifted byte, at most 1.
                            Li_index = Lp_b;
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + Li_ctrl), ((C_Gif.St_color_item)X_palette.get_obj((int)Li_index).Obj).f_B);
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 1), ((C_Gif.St_color_item)X_palette.get_obj((int)Li_index).Obj).f_G);
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + X_offset_r), ((C_Gif.St_color_item)X_palette.get_obj((int)Li_index).Obj).f_R);
                            if (Li_index == Li_transparent)
                            {
                                ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 3), (byte)0);
                            }
                            else
                            {
                                ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 3), (byte)0xff);
                            }
                        }
                        Li_count++;
                        if (Li_count >= ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w)
                            return;
                        Li_e += 4;
                        Li_d += 4;
                        break;
                    // Nibble depths read the low 4 bits first and the high 4 bits second: 0x3C
                    // yields index 12 and then 3.
                    case 2:
                    case 3:
                    case 4:
                        if ((Lp_b & 0x0f) == Li_transparent
                            && (!AL4_system.Is_none(X_e)))
                        {
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + Li_ctrl), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(Li_d + Li_ctrl)));
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 1), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(Li_d + 1)));
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + X_offset_r), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(Li_d + X_offset_r)));
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 3), (byte)0xff);
                        }
                        else
                        {
                            // The masked low nibble indexes the palette.
                            Li_index = Lp_b & 0x0f;
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + Li_ctrl), ((C_Gif.St_color_item)X_palette.get_obj((int)Li_index).Obj).f_B);
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 1), ((C_Gif.St_color_item)X_palette.get_obj((int)Li_index).Obj).f_G);
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + X_offset_r), ((C_Gif.St_color_item)X_palette.get_obj((int)Li_index).Obj).f_R);
                            if (Li_index == Li_transparent)
                            {
                                ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 3), (byte)0);
                            }
                            else
                            {
                                ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 3), (byte)0xff);
                            }
                        }
                        Li_count++;
                        if (Li_count >= ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w)
                            return;
                        Li_e += 4;
                        Li_d += 4;
                        // Shifting right by 4 leaves only the high nibble, so no mask is needed
                        // for the second pixel.
                        Lp_b = (byte)AL4_system.ShiftRight(Lp_b, 4);

                        if (Lp_b == Li_transparent
                            && (!AL4_system.Is_none(X_e)))
                        {
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + Li_ctrl), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(Li_d + Li_ctrl)));
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 1), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(Li_d + 1)));
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + X_offset_r), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(Li_d + X_offset_r)));
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 3), (byte)0xff);
                        }
                        else
                        {
                            Li_index = Lp_b;
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + Li_ctrl), ((C_Gif.St_color_item)X_palette.get_obj((int)Li_index).Obj).f_B);
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 1), ((C_Gif.St_color_item)X_palette.get_obj((int)Li_index).Obj).f_G);
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + X_offset_r), ((C_Gif.St_color_item)X_palette.get_obj((int)Li_index).Obj).f_R);
                            if (Li_index == Li_transparent)
                            {
                                ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 3), (byte)0);
                            }
                            else
                            {
                                ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 3), (byte)0xff);
                            }
                        }
                        Li_count++;
                        if (Li_count >= ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w)
                            return;
                        Li_e += 4;
                        Li_d += 4;
                        break;
                    // At 8 bits the whole byte is the palette index; the 256-entry palette covers
                    // every value.
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                        if (Lp_b == Li_transparent
                            && (!AL4_system.Is_none(X_e)))
                        {
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + Li_ctrl), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(Li_d + Li_ctrl)));
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 1), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(Li_d + 1)));
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + X_offset_r), ((C_Bitmap_direct)X_e.Obj).F_Pixels.get_byte((int)(Li_d + X_offset_r)));
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 3), (byte)0xff);
                        }
                        else
                        {
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + Li_ctrl), ((C_Gif.St_color_item)X_palette.get_obj(Lp_b).Obj).f_B);
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 1), ((C_Gif.St_color_item)X_palette.get_obj(Lp_b).Obj).f_G);
                            ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + X_offset_r), ((C_Gif.St_color_item)X_palette.get_obj(Lp_b).Obj).f_R);
                            // Alpha is 0 only when no backdrop was given and the index is the
                            // transparent one.
                            if (Lp_b == Li_transparent)
                            {
                                ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 3), (byte)0);
                            }
                            else
                            {
                                ((C_Bitmap_direct)X_b.Obj.write).F_Pixels.set_byte((int)(Li_e + 3), (byte)0xff);
                            }
                        }
                        Li_count++;
                        if (Li_count >= ((C_Gif.St_gif_frame)((C_Gif)THIS.hard_link.Obj).F_frame_result.Obj).f_Size_w)
                            return;
                        Li_e += 4;
                        Li_d += 4;
                        break;
                }
            }
            // Reached only when the loop ends without the width check returning, such as a width
            // of 0 or an X_bpp outside 1 to 8; the stream is then set past the bytes consumed.
            AL4_object.Object_assign_hard(ref Ao_l1, C_Long_int.M_To_long_from_int(Li_l1).Obj);
            Ao_l1.Ref_dec_hard();
            ((C_Memory_stream_contig)X_ms.Obj).Do.M_Set_pos(Ao_l1, 0);
        }
        finally
        {
            Ao_r0.Discard_struct();
            Ao_l1.Discard_struct();
        }
    }

    /// <summary>
    /// No setup beyond the base class.
    /// </summary>
    public override void CONSTRUCT()
    {
        base.CONSTRUCT();
    }

    /// <summary>
    /// The try block is empty, so all cleanup runs in finally, with the base destructor called last
    /// after the composite and snapshot are released and every list of frames, streams, bitmaps,
    /// comments and colours is cleared.
    /// </summary>
    public override void DESTRUCT()
    {
        try
        {
        }
        finally
        {
            // Both bitmaps are replaced by the None object rather than left pointing at decoded
            // pixels.
            AL4_object.Object_assign_hard(ref THIS.F_bitmap, C_Bitmap_direct.NoneObj_C_Bitmap_direct);
            AL4_object.Object_assign_hard(ref THIS.F_save_bitmap, C_Bitmap_direct.NoneObj_C_Bitmap_direct);
            THIS.F_frames.Clear();
            THIS.F_all_frame_streams.Clear();
            THIS.F_all_frame_bitmaps.Clear();
            THIS.F_comments.Clear();
            THIS.F_Scr.Discard_struct();
            THIS.F_Color_map.Clear();
            THIS.F_frame_result.Discard_struct();
            base.DESTRUCT();
        }
    }

    /// <summary>
    /// Falls back to the None C_Gif when nothing is bound, so callers always get an object.
    /// </summary>
    public C_Gif THIS
    {
        get
        {
            if (This_obj == null)
                return C_Gif.NoneObj_C_Gif;
            return (C_Gif) This_obj;
        }
    }
}
}
