/*
 * Manages one image file: it reads the pixel size from the file header without decoding the image,
 * chooses between a full decode and a reduced JPEG or PNG thumbnail according to the size to be
 * shown, decodes the file into a bitmap or GIF, and writes it back in a format chosen by the
 * target extension. Every method works on the object returned by THIS and on its shared fields.
 * F_File_path drives each format switch, F_Width and F_Height hold the source size, F_Fit_w and
 * F_Fit_h hold the display size, and F_Bitmap, F_Gif and F_Thumb hold decoded data. M_Provide_size
 * reads headers only while both sizes are zero, and several header readers add onto F_Width and
 * F_Height, so those readers depend on starting from zero. Loading methods fill the pixel fields,
 * while M_Recreate and DESTRUCT clear them.
 */
namespace AL4_project
{
  // Class with code, which creates class object.
  public class Methods_C_Image : Methods_C_Thread
  {
    /// <summary>
    /// Typed view of This_obj that every method in this class uses through THIS.hard_link.Obj. A
    /// cast is needed on each access because the inherited field is untyped.
    /// </summary>
    public C_Image THIS
    {
      get 
      {
        // With no bound object, the shared none image is returned instead of null, so member
        // access on THIS does not throw a null reference exception.
        if( This_obj == null )
        {
          return C_Image.NoneObj_C_Image;
        }

        return (C_Image)This_obj;
      }
    }

    /// <summary>
    /// Binds this method set to an existing image. Every later call reads and writes that object's
    /// fields through THIS.
    /// </summary>
    public Methods_C_Image( C_Image obj_this )
    {
      This_obj = obj_this;
    }

    /// <summary>
    /// Leaves This_obj unset, so THIS yields C_Image.NoneObj_C_Image until a caller assigns it.
    /// </summary>
    public Methods_C_Image()
    {
    }

    // Occupies given size for image
    public virtual void M_Set_size( long X_W, long X_H )
    {
      ((C_Image)THIS.hard_link.Obj.write).F_Width = X_W;
      ((C_Image)THIS.hard_link.Obj.write).F_Height = X_H;
    }

    // Provides new size on part of window, available for drawing of image.
    public virtual void M_Set_pos( AL4.Ref_obj X_Value )
    {
      // The incoming rectangle is cloned before being stored, so later edits to the caller's
      // rectangle do not change F_Pos, and the 16-pixel minimum below only touches this copy. The
      // Ref_dec_hard that follows matches the pattern used throughout the file: it is called after
      // a freshly created object is assigned to a field.
      AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Pos, ( (AL4.Structure_any)X_Value.Obj ).Clone().Obj );
      ((C_Image)THIS.hard_link.Obj).F_Pos.Ref_dec_hard();
      // A positive width below 16 is raised to 16, so a width of 10 becomes 16. A width of 0 is
      // left at 0 because of the greater-than-zero test.
      if( ((C_Geometry.St_rect)((C_Image)THIS.hard_link.Obj).F_Pos.Obj).f_Width > 0 && ((C_Geometry.St_rect)((C_Image)THIS.hard_link.Obj).F_Pos.Obj).f_Width < 16 )
      {
        ((C_Geometry.St_rect)((C_Image)THIS.hard_link.Obj).F_Pos.Obj.write).f_Width = 16;
      }
      if( ((C_Geometry.St_rect)((C_Image)THIS.hard_link.Obj).F_Pos.Obj).f_Width > 0 && ((C_Geometry.St_rect)((C_Image)THIS.hard_link.Obj).F_Pos.Obj).f_Height < 16 )
      {
        ((C_Geometry.St_rect)((C_Image)THIS.hard_link.Obj).F_Pos.Obj.write).f_Height = 16;
      }
    }


    // Loads Bitmap from container File_path
    public virtual void M_Load_bitmap()
    {
      // Locals start on the shared none objects so the finally block can release them whichever
      // branch, including an early return, ends the method.
      AL4.Ref_obj obj_icon = C_Icon.NoneObj_C_Icon.hard_link;
      AL4.Ref_obj obj_bitmap = C_Bitmap.NoneObj_C_Bitmap.hard_link;
      // Temporary point struct used as the drawing origin. It is released with Discard_struct in
      // finally, not with Ref_dec_hard.
      AL4.Ref_obj tmp_C_Geometry_st_point = C_Geometry.St_point.New();
      try
      {
        // Loading is idempotent: if either decoded form already exists, nothing is reloaded and
        // the size fields are left unchanged.
        if( ! AL4.AL4_system.Is_none( ((C_Image)THIS.hard_link.Obj).F_Bitmap ) || ! AL4.AL4_system.Is_none( ((C_Image)THIS.hard_link.Obj).F_Gif ) )
        {
          return;
        }
        // The extension is mapped to a case index first, so several extensions can share one
        // loader: .jpg and .jpeg both give 0, .ico and .cur both give 3, and .tif and .tiff both
        // give 9.
        int switch_4 = -1;
        string str_4;
        // Switch begin
        str_4 = C_Additional_collage.M_Extension_of_image( ((C_Image)THIS.hard_link.Obj).F_File_path );
        // Appending '\0' makes index 0 valid even for an empty extension. Only strings that start
        // with '.' are compared, so anything else keeps index -1 and falls to the default branch.
        if( ( str_4 + '\0' )[0] == '.' )
        {
          if( str_4 == ".jpg" ) { switch_4 = 0; }
          else if( str_4 == ".jpeg" ) { switch_4 = 0; }
          else if( str_4 == ".png" ) { switch_4 = 1; }
          else if( str_4 == ".gif" ) { switch_4 = 2; }
          else if( str_4 == ".ico" ) { switch_4 = 3; }
          else if( str_4 == ".cur" ) { switch_4 = 3; }
          else if( str_4 == ".bmp" ) { switch_4 = 4; }
          else if( str_4 == ".pcd" ) { switch_4 = 5; }
          else if( str_4 == ".pcx" ) { switch_4 = 6; }
          else if( str_4 == ".psd" ) { switch_4 = 7; }
          else if( str_4 == ".tga" ) { switch_4 = 8; }
          else if( str_4 == ".tif" ) { switch_4 = 9; }
          else if( str_4 == ".tiff" ) { switch_4 = 9; }
          else if( str_4 == ".webp" ) { switch_4 = 10; }
          else if( str_4 == ".xpm" ) { switch_4 = 11; }
        }
        // Each case decodes the whole file into F_Bitmap, except case 2, which fills F_Gif
        // instead. A zero passed to the JPEG and PNG loaders asks for the full-size decode,
        // matching the largest level in M_Load_image_or_thumb.
        switch( switch_4 )
        {
        case 0:
          AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Bitmap, C_Jpeg.M_From_file( ((C_Image)THIS.hard_link.Obj).F_File_path, 0 ) .Obj );
          ((C_Image)THIS.hard_link.Obj).F_Bitmap.Ref_dec_hard();
          // case 0 ends here
          break;
        case 1:
          AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Bitmap, C_Png.M_From_file( ((C_Image)THIS.hard_link.Obj).F_File_path, 0 ) .Obj );
          ((C_Image)THIS.hard_link.Obj).F_Bitmap.Ref_dec_hard();
          // case 1 ends here
          break;
        // GIF data goes to F_Gif, and F_Bitmap stays none. Later code checks F_Gif first, both
        // when taking the size here and when saving.
        case 2:
          AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Gif, C_Gif.M_Load( ((C_Image)THIS.hard_link.Obj).F_File_path ).Obj );
          ((C_Image)THIS.hard_link.Obj).F_Gif.Ref_dec_hard();
          // case 2 ends here
          break;
        // Icons and cursors are loaded into the local obj_icon and then shared with F_Bitmap.
        // There is no Ref_dec_hard after the second assignment, because the local's own hold is
        // released in the finally block.
        case 3:
          AL4.AL4_object.Object_assign_hard( ref obj_icon, C_Icon.M_From_file( ((C_Image)THIS.hard_link.Obj).F_File_path ).Obj );
          obj_icon.Ref_dec_hard();
          AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Bitmap, obj_icon.Obj );
          // case 3 ends here
          break;
        case 4:
          AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Bitmap, C_Bmp.M_From_file( ((C_Image)THIS.hard_link.Obj).F_File_path ).Obj );
          ((C_Image)THIS.hard_link.Obj).F_Bitmap.Ref_dec_hard();
          // case 4 ends here
          break;
        case 5:
          AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Bitmap, C_Pcd.M_From_file( ((C_Image)THIS.hard_link.Obj).F_File_path ).Obj );
          ((C_Image)THIS.hard_link.Obj).F_Bitmap.Ref_dec_hard();
          // case 5 ends here
          break;
        case 6:
          AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Bitmap, C_Pcx.M_From_file( ((C_Image)THIS.hard_link.Obj).F_File_path ).Obj );
          ((C_Image)THIS.hard_link.Obj).F_Bitmap.Ref_dec_hard();
          // case 6 ends here
          break;
        case 7:
          AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Bitmap, C_Psd.M_From_file( ((C_Image)THIS.hard_link.Obj).F_File_path ).Obj );
          ((C_Image)THIS.hard_link.Obj).F_Bitmap.Ref_dec_hard();
          // case 7 ends here
          break;
        case 8:
          AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Bitmap, C_Tga.M_From_file( ((C_Image)THIS.hard_link.Obj).F_File_path ).Obj );
          ((C_Image)THIS.hard_link.Obj).F_Bitmap.Ref_dec_hard();
          // case 8 ends here
          break;
        case 9:
          AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Bitmap, C_Tiff.M_From_file( ((C_Image)THIS.hard_link.Obj).F_File_path ).Obj );
          ((C_Image)THIS.hard_link.Obj).F_Bitmap.Ref_dec_hard();
          // case 9 ends here
          break;
        case 10:
          AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Bitmap, C_WebP.M_From_file( ((C_Image)THIS.hard_link.Obj).F_File_path ).Obj );
          ((C_Image)THIS.hard_link.Obj).F_Bitmap.Ref_dec_hard();
          // case 10 ends here
          break;
        case 11:
          AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Bitmap, C_Xpm.M_From_file( ((C_Image)THIS.hard_link.Obj).F_File_path ).Obj );
          ((C_Image)THIS.hard_link.Obj).F_Bitmap.Ref_dec_hard();
          // case 11 ends here
          break;

        // Unknown extensions leave F_Bitmap and F_Gif as they were, so no decoding happens for
        // them.
        default:
          break;
        }
        // Switch end

        if( ! AL4.AL4_system.Is_none( AL4.AL4_system.As_obj( ((C_Image)THIS.hard_link.Obj).F_Bitmap, C_Icon.NoneObj_C_Icon.hard_link ) ) )
        {
          // Runs only when F_Bitmap holds a C_Icon. The icon is kept in obj_bitmap, and F_Bitmap
          // is replaced by a plain bitmap of the same width and height onto which the icon is
          // drawn. Later code then sees an ordinary bitmap.
          AL4.AL4_object.Object_assign_hard( ref obj_bitmap, ((C_Image)THIS.hard_link.Obj).F_Bitmap.Obj );
          // The new bitmap's canvas background is set to the constant below and erased before
          // drawing. Pixels the icon leaves untouched therefore keep that background.
          AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Bitmap, C_Bitmap.M_New_bitmap( ((C_Bitmap)obj_bitmap.Obj).F_Width, ((C_Bitmap)obj_bitmap.Obj).F_Height, 0 ) .Obj ); 
          ((C_Image)THIS.hard_link.Obj).F_Bitmap.Ref_dec_hard();
          ((C_Canvas)((C_Bitmap)((C_Image)THIS.hard_link.Obj).F_Bitmap.Obj).Do.M_Canvas().Obj.write).F_Background = 4278190080;
          ((C_Canvas)((C_Bitmap)((C_Image)THIS.hard_link.Obj).F_Bitmap.Obj).Do.M_Canvas().Obj).Do.M_Erase();
          // The icon is drawn at point (0, 0), so a 32 by 32 icon covers the whole 32 by 32 bitmap
          // exactly.
          AL4.AL4_object.Object_assign_hard( ref tmp_C_Geometry_st_point, C_Geometry.M_Pt( 0, 0 ).Obj );
          tmp_C_Geometry_st_point.Ref_dec_hard();
          ((C_Bitmap)obj_bitmap.Obj).Do.M_Draw( ((C_Bitmap)((C_Image)THIS.hard_link.Obj).F_Bitmap.Obj).Do.M_Canvas(), tmp_C_Geometry_st_point );
        }
        // The source size is taken from the GIF when one was loaded, and otherwise from F_Bitmap.
        // This overwrites any size found earlier from the header.
        if( ! AL4.AL4_system.Is_none( ((C_Image)THIS.hard_link.Obj).F_Gif ) )
        {
          ((C_Image)THIS.hard_link.Obj.write).F_Width = ((C_Gif)((C_Image)THIS.hard_link.Obj).F_Gif.Obj).Do.M_Width();
          ((C_Image)THIS.hard_link.Obj.write).F_Height = ((C_Gif)((C_Image)THIS.hard_link.Obj).F_Gif.Obj).Do.M_Height();
        }
        else
        {
          ((C_Image)THIS.hard_link.Obj.write).F_Width = ((C_Bitmap)((C_Image)THIS.hard_link.Obj).F_Bitmap.Obj).F_Width;
          ((C_Image)THIS.hard_link.Obj.write).F_Height = ((C_Bitmap)((C_Image)THIS.hard_link.Obj).F_Bitmap.Obj).F_Height;
        }
      }
      finally
      {
        // Releases the hold of each local. obj_bitmap still points at the original icon when the
        // icon branch ran, so that icon is released here.
        obj_icon.Ref_dec_hard();
        obj_bitmap.Ref_dec_hard();
        tmp_C_Geometry_st_point.Discard_struct();
      }
    }

    // Detects c# platform
    public virtual bool M_is_c_sharp()
    {
      // F_save_is_c_shap caches the platform test: a negative value means not yet checked, 1 means
      // the platform string contains "c#", and 0 means it does not.
      bool Result = false;
      if( ((C_Image)THIS.hard_link.Obj).F_save_is_c_shap < 0 )
      {
        // The platform string is lowercased before searching, so "C#" in any letter case counts.
        // The check runs once per object, and later calls only read the cached value.
        if( "c#".Length > 0 && C_String_functions.M_Lower( C_System_functions.M_Platform_info() ).IndexOf( "c#" ) >= 0 )
        {
          ((C_Image)THIS.hard_link.Obj.write).F_save_is_c_shap = 1;
        }
        else
        {
          ((C_Image)THIS.hard_link.Obj.write).F_save_is_c_shap = 0;
        }
      }
      // Returns true only for a cached value of 1.
      Result = ((C_Image)THIS.hard_link.Obj).F_save_is_c_shap > 0;
      return Result;
    }

    // Loads exacty as large image, as it is requied for current size of window.
    public virtual void M_Load_image_or_thumb( double X_W, double X_H )
    {
      // Holds the JPEG scaling factor chosen from M_is_c_sharp: 0.5 on the C# platform, 1
      // elsewhere.
      double tmp_C_Image_Auto;
      AL4.Ref_obj obj_icon = C_Icon.NoneObj_C_Icon.hard_link;
      try
      {
        // An image that is already decoded and not marked bad needs no reload. Only the fit size
        // is filled if it is still zero, so a 1200 by 800 image gets F_Fit_w 1200 and F_Fit_h 800.
        if( ! AL4.AL4_system.Is_none( ((C_Image)THIS.hard_link.Obj).F_Bitmap ) && ! ((C_Image)THIS.hard_link.Obj).F_Bad )
        {
          // C_Mathematics.M_Near compares with tolerance, so a fit width close to zero counts as
          // unset.
          if( C_Mathematics.M_Near( ((C_Image)THIS.hard_link.Obj).F_Fit_w, 0 ) )
          {
            ((C_Image)THIS.hard_link.Obj.write).F_Fit_w = ((C_Image)THIS.hard_link.Obj).F_Width;
            ((C_Image)THIS.hard_link.Obj.write).F_Fit_h = ((C_Image)THIS.hard_link.Obj).F_Height;
          }
          return;
        }
        // A reduced decode is tried only for .jpg, .jpeg and .png files whose requested size is at
        // most half the source size on both axes. For a 4000 by 3000 PNG, a request of 1500 by
        // 1200 passes (2000 and 1500 are the limits), but 2500 by 1200 falls here to a full
        // M_Load_bitmap.
        if( ! ( AL4.AL4_system.ArrayContains( AL4.AL4_system.Create_array_str( ".jpg", ".jpeg", ".png" ), C_Additional_collage.M_Extension_of_image( ((C_Image)THIS.hard_link.Obj).F_File_path ) ) && X_W <= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Width, 2 ) && X_H <= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Height, 2 ) ) )
        {
          // Full decode path. The fit size is then defaulted to the source size when unset, just
          // as on the early-return path above.
          THIS.Do.M_Load_bitmap();
          if( C_Mathematics.M_Near( ((C_Image)THIS.hard_link.Obj).F_Fit_w, 0 ) )
          {
            ((C_Image)THIS.hard_link.Obj.write).F_Fit_w = ((C_Image)THIS.hard_link.Obj).F_Width;
            ((C_Image)THIS.hard_link.Obj.write).F_Fit_h = ((C_Image)THIS.hard_link.Obj).F_Height;
          }
          return;
        }
        // Reached only with a .jpg, .jpeg or .png path, because the test above returns for every
        // other extension. The index is therefore 0 for JPEG or 1 for PNG.
        int switch_6 = -1;
        string str_6;
        // Switch begin
        str_6 = C_Additional_collage.M_Extension_of_image( ((C_Image)THIS.hard_link.Obj).F_File_path );
        if( ( str_6 + '\0' )[0] == '.' )
        {
          if( str_6 == ".jpg" ) { switch_6 = 0; }
          else if( str_6 == ".jpeg" ) { switch_6 = 0; }
          else if( str_6 == ".png" ) { switch_6 = 1; }
          else if( str_6 == ".gif" ) { switch_6 = 2; }
          else if( str_6 == ".bmp" ) { switch_6 = 3; }
          else if( str_6 == ".ico" ) { switch_6 = 4; }
          else if( str_6 == ".cur" ) { switch_6 = 4; }
          else if( str_6 == ".ani" ) { switch_6 = 4; }
          else if( str_6 == ".webp" ) { switch_6 = 5; }
        }
        switch( switch_6 )
        {
        case 0:
          // On the C# platform every JPEG threshold is halved, so a reduced level is chosen only
          // for smaller requests and larger pictures are decoded more often.
          if( THIS.Do.M_is_c_sharp() )
          {
            tmp_C_Image_Auto = 0.5;
          }
          else
          {
            tmp_C_Image_Auto = 1;
          }
          // Levels are tried from smallest to largest: an eighth, a quarter, a half, then full
          // size. The second argument to the loader is 3, 2, 1 or 0 respectively. For a 4000 by
          // 3000 JPEG with factor 1, a 400 by 300 request meets the 500 by 375 eighth limit and
          // uses level 3.
          if( X_W <= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Width, 8 ) * tmp_C_Image_Auto && X_H <= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Height, 8 ) * tmp_C_Image_Auto )
          {
            // If the existing F_Thumb is already at least as large as this level needs, the method
            // returns without reloading. This return also skips the fit-size default at the end of
            // the method.
            if( ((C_Bitmap)((C_Image)THIS.hard_link.Obj).F_Thumb.Obj).F_Width >= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Width, 8 ) * tmp_C_Image_Auto && ((C_Bitmap)((C_Image)THIS.hard_link.Obj).F_Thumb.Obj).F_Height >= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Height, 8 ) * tmp_C_Image_Auto )
            {
              return;
            }
            // The reduced image goes to F_Thumb, not F_Bitmap, so F_Bitmap stays none. The early
            // check at the top of the method then does not treat the image as fully loaded.
            AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Thumb, C_Jpeg.M_From_file( ((C_Image)THIS.hard_link.Obj).F_File_path, 3 ).Obj );
            ((C_Image)THIS.hard_link.Obj).F_Thumb.Ref_dec_hard();
          }
          else if( X_W <= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Width, 4 ) * tmp_C_Image_Auto && X_H <= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Height, 4 ) * tmp_C_Image_Auto )
          {
            if( ((C_Bitmap)((C_Image)THIS.hard_link.Obj).F_Thumb.Obj).F_Width >= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Width, 4 ) * tmp_C_Image_Auto && ((C_Bitmap)((C_Image)THIS.hard_link.Obj).F_Thumb.Obj).F_Height >= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Height, 4 ) * tmp_C_Image_Auto )
            {
              return;
            }
            AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Thumb, C_Jpeg.M_From_file( ((C_Image)THIS.hard_link.Obj).F_File_path, 2 ).Obj );
            ((C_Image)THIS.hard_link.Obj).F_Thumb.Ref_dec_hard();
          }
          else if( X_W <= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Width, 2 ) * tmp_C_Image_Auto && X_H <= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Height, 2 ) * tmp_C_Image_Auto )
          {
            if( ((C_Bitmap)((C_Image)THIS.hard_link.Obj).F_Thumb.Obj).F_Width >= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Width, 2 ) * tmp_C_Image_Auto && ((C_Bitmap)((C_Image)THIS.hard_link.Obj).F_Thumb.Obj).F_Height >= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Height, 2 ) * tmp_C_Image_Auto )
            {
              return;
            }
            AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Thumb, C_Jpeg.M_From_file( ((C_Image)THIS.hard_link.Obj).F_File_path, 1 ).Obj );
            ((C_Image)THIS.hard_link.Obj).F_Thumb.Ref_dec_hard();
          }
          else
          {
            // Used when even the scaled half limit is exceeded, which can happen only with the C#
            // factor of 0.5, because the entry test already guaranteed the request fits within an
            // unscaled half.
            AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Bitmap, C_Jpeg.M_From_file( ((C_Image)THIS.hard_link.Obj).F_File_path, 0 ).Obj );
            ((C_Image)THIS.hard_link.Obj).F_Bitmap.Ref_dec_hard();
          }

          // case 0 ends here
          break;
        case 1:
          // PNG uses the same three thumbnail levels without the platform factor. There is no
          // full-size branch, because the entry test guarantees the request fits within half the
          // source size.
          if( X_W <= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Width, 8 ) && X_H <= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Height, 8 ) )
          {
            if( ((C_Bitmap)((C_Image)THIS.hard_link.Obj).F_Thumb.Obj).F_Width >= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Width, 8 ) && ((C_Bitmap)((C_Image)THIS.hard_link.Obj).F_Thumb.Obj).F_Height >= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Height, 8 ) )
            {
              return;
            }
            AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Thumb, C_Png.M_From_file( ((C_Image)THIS.hard_link.Obj).F_File_path, 3 ).Obj );
            ((C_Image)THIS.hard_link.Obj).F_Thumb.Ref_dec_hard();
          }
          else if( X_W <= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Width, 4 ) && X_H <= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Height, 4 ) )
          {
            if( ((C_Bitmap)((C_Image)THIS.hard_link.Obj).F_Thumb.Obj).F_Width >= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Width, 4 ) && ((C_Bitmap)((C_Image)THIS.hard_link.Obj).F_Thumb.Obj).F_Height >= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Height, 4 ) )
            {
              return;
            }
            AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Thumb, C_Png.M_From_file( ((C_Image)THIS.hard_link.Obj).F_File_path, 2 ).Obj );
            ((C_Image)THIS.hard_link.Obj).F_Thumb.Ref_dec_hard();
          }
          else if( X_W <= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Width, 2 ) && X_H <= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Height, 2 ) )
          {
            if( ((C_Bitmap)((C_Image)THIS.hard_link.Obj).F_Thumb.Obj).F_Width >= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Width, 2 ) && ((C_Bitmap)((C_Image)THIS.hard_link.Obj).F_Thumb.Obj).F_Height >= AL4.AL4_system.Safe_div_int( ((C_Image)THIS.hard_link.Obj).F_Height, 2 ) )
            {
              return;
            }
            AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Thumb, C_Png.M_From_file( ((C_Image)THIS.hard_link.Obj).F_File_path, 1 ).Obj );
            ((C_Image)THIS.hard_link.Obj).F_Thumb.Ref_dec_hard();
          }
          // case 1 ends here
          break;
        case 2:
          AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Gif, C_Gif.M_Load( ((C_Image)THIS.hard_link.Obj).F_File_path ).Obj );
          ((C_Image)THIS.hard_link.Obj).F_Gif.Ref_dec_hard();
          // case 2 ends here
          break;
        case 3:
          AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Bitmap, C_Bmp.M_From_file( ((C_Image)THIS.hard_link.Obj).F_File_path ).Obj );
          ((C_Image)THIS.hard_link.Obj).F_Bitmap.Ref_dec_hard();
          // case 3 ends here
          break;
        case 4:
          AL4.AL4_object.Object_assign_hard( ref obj_icon, C_Icon.M_From_file( ((C_Image)THIS.hard_link.Obj).F_File_path ).Obj );
          obj_icon.Ref_dec_hard();
          AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Bitmap, obj_icon.Obj );
          // case 4 ends here
          break;
        case 5:
          AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Bitmap, C_WebP.M_From_file( ((C_Image)THIS.hard_link.Obj).F_File_path ).Obj );
          ((C_Image)THIS.hard_link.Obj).F_Bitmap.Ref_dec_hard();
          // case 5 ends here
          break;

        default:
          THIS.Do.M_Load_bitmap();
          break;
        }
        // Switch end
        if( C_Mathematics.M_Near( ((C_Image)THIS.hard_link.Obj).F_Fit_w, 0 ) )
        {
          ((C_Image)THIS.hard_link.Obj.write).F_Fit_w = ((C_Image)THIS.hard_link.Obj).F_Width;
          ((C_Image)THIS.hard_link.Obj.write).F_Fit_h = ((C_Image)THIS.hard_link.Obj).F_Height;
        }
      }
      finally
      {
        obj_icon.Ref_dec_hard();
      }
    }



    // Saves with determination of extension
    // X_Form context for message.
    public virtual bool M_Save( AL4.Ref_obj X_Form, string X_Path )
    {
      // Result stays false unless an encoder runs and reports success, so a missing bitmap or an
      // unsupported extension both give false.
      bool Result = false;
      AL4.Ref_obj obj_bitmap = C_Bitmap.NoneObj_C_Bitmap.hard_link;
      try
      {
        // For a GIF the bitmap comes from C_Gif.M_Bitmap, and that fresh object's extra hold is
        // dropped right away.
        if( ! AL4.AL4_system.Is_none( ((C_Image)THIS.hard_link.Obj).F_Gif ) )
        {
          AL4.AL4_object.Object_assign_hard( ref obj_bitmap, ((C_Gif)((C_Image)THIS.hard_link.Obj).F_Gif.Obj).Do.M_Bitmap().Obj );
          obj_bitmap.Ref_dec_hard();
        }
        else
        {
          // Ensures F_Bitmap is decoded first. obj_bitmap then shares the image's own bitmap, so
          // no Ref_dec_hard follows that assignment.
          THIS.Do.M_Load_bitmap();
          AL4.AL4_object.Object_assign_hard( ref obj_bitmap, ((C_Image)THIS.hard_link.Obj).F_Bitmap.Obj );
        }
        // When there is nothing to encode, the first localized C_Image message is shown on X_Form
        // and false is returned. The finally block still releases obj_bitmap.
        if( AL4.AL4_system.Is_none( obj_bitmap ) )
        {
          ((C_Form)X_Form.Obj).Do.M_message( AL4.AL4_system.Localize_str[C_Image.First_localize_item_C_Image] );
          return Result;
        }

        // The encoder is chosen from the target path's extension, not from F_File_path, so saving
        // can convert, for example from .png to .jpg.
        int switch_8 = -1;
        string str_8;
        // Switch begin
        str_8 = C_Additional_collage.M_Extension_of_image( X_Path );
        if( ( str_8 + '\0' )[0] == '.' )
        {
          if( str_8 == ".bmp" ) { switch_8 = 0; }
          else if( str_8 == ".jpg" ) { switch_8 = 1; }
          else if( str_8 == ".jpeg" ) { switch_8 = 1; }
          else if( str_8 == ".png" ) { switch_8 = 2; }
          else if( str_8 == ".gif" ) { switch_8 = 3; }
          else if( str_8 == ".webp" ) { switch_8 = 4; }
        }
        switch( switch_8 )
        {
        case 0:
          Result = C_Bmp.M_To_file( obj_bitmap, X_Path );
          // case 0 ends here
          break;
        case 1:
          // JPEG, PNG and WebP encoders are all given 80 as their numeric setting. BMP and GIF
          // take only the bitmap and path.
          Result = C_Jpeg.M_To_file( obj_bitmap, X_Path, 80 );
          // case 1 ends here
          break;
        case 2:
          Result = C_Png.M_To_file( obj_bitmap, X_Path, 80 );
          // case 2 ends here
          break;
        case 3:
          Result = C_Gif.M_To_file( obj_bitmap, X_Path );
          // case 3 ends here
          break;
        case 4:
          Result = C_WebP.M_To_file( obj_bitmap, X_Path, 80, false );
          // case 4 ends here
          break;

        // Extensions not listed above write nothing and return false.
        default:
          break;
          // Switch end
        }
      }
      finally
      {
        // Releases the hold on whichever bitmap was used: the GIF-derived copy, or the shared
        // F_Bitmap.
        obj_bitmap.Ref_dec_hard();
      }
      return Result;
    }


    // in order to fit with written size, extracts size of image and caluculates new size of image for current size of screen.
    public virtual void M_Provide_size( double X_Max_width, double X_Max_height )
    {
      // Streams and struct temporaries start as none objects so the finally block can release all
      // of them on every exit, including the early return for formats without a reader.
      AL4.Ref_obj obj_C_File_stream = C_File_stream.NoneObj_C_File_stream.hard_link;
      AL4.Ref_obj obj_C_Memory_stream = C_Memory_stream.NoneObj_C_Memory_stream.hard_link;
      AL4.Ref_obj tmp_C_Long_int_st_long = C_Long_int.St_long.New();
      AL4.Ref_obj tmp_C_File_path_st_file_detail = C_File_path.St_file_detail.New();
      double tmp_C_Image_Auto;
      double tmp_C_Image_Auto_0;
      double fit;
      try
      {
        // Headers are read only while both sizes are zero and the maximum size is positive. The
        // readers add onto these fields, so calling them again with nonzero sizes would corrupt
        // the values.
        if( ((C_Image)THIS.hard_link.Obj).F_Width == 0 && ((C_Image)THIS.hard_link.Obj).F_Height == 0 && X_Max_width > 0 && X_Max_height > 0 )
        {
          // The file stream is opened once. A 512-long head of it is copied into a memory stream
          // so most header readers work on a small buffer.
          AL4.AL4_object.Object_assign_hard( ref obj_C_File_stream, C_File_stream.M_Read_file_stream( ((C_Image)THIS.hard_link.Obj).F_File_path ).Obj );
          obj_C_File_stream.Ref_dec_hard();
          // C_Memory_stream.New is followed by an explicit CONSTRUCT, matching M_Recreate, where
          // CONSTRUCT also runs after the object is created.
          AL4.AL4_object.Object_assign_hard( ref obj_C_Memory_stream, C_Memory_stream.New().Obj );
          obj_C_Memory_stream.Obj.Do.CONSTRUCT();
          AL4.AL4_object.Object_assign_hard( ref tmp_C_Long_int_st_long, C_Long_int.M_To_long_from_int( 512 ).Obj );
          tmp_C_Long_int_st_long.Ref_dec_hard();
          ((C_Memory_stream)obj_C_Memory_stream.Obj).Do.M_Copy_part_of_stream( obj_C_File_stream, tmp_C_Long_int_st_long );
          ((C_Memory_stream)obj_C_Memory_stream.Obj).Do.M_Rewind();
          ((C_File_stream)obj_C_File_stream.Obj).Do.M_Rewind();
          // Both streams are rewound before the switch, so every header reader starts at offset 0
          // and the file stream is ready for the JPEG fallback and the TIFF reader.
          int switch_13 = -1;
          string str_13;
          // Switch begin
          str_13 = C_Additional_collage.M_Extension_of_image( ((C_Image)THIS.hard_link.Obj).F_File_path );
          if( ( str_13 + '\0' )[0] == '.' )
          {
            if( str_13 == ".jpg" ) { switch_13 = 0; }
            else if( str_13 == ".jpeg" ) { switch_13 = 0; }
            else if( str_13 == ".gif" ) { switch_13 = 1; }
            else if( str_13 == ".bmp" ) { switch_13 = 2; }
            else if( str_13 == ".ico" ) { switch_13 = 3; }
            else if( str_13 == ".cur" ) { switch_13 = 3; }
            else if( str_13 == ".png" ) { switch_13 = 4; }
            else if( str_13 == ".pcx" ) { switch_13 = 5; }
            else if( str_13 == ".psd" ) { switch_13 = 6; }
            else if( str_13 == ".tga" ) { switch_13 = 7; }
            else if( str_13 == ".tiff" ) { switch_13 = 8; }
            else if( str_13 == ".tif" ) { switch_13 = 8; }
            else if( str_13 == ".wmf" ) { switch_13 = 9; }
            else if( str_13 == ".emf" ) { switch_13 = 9; }
            else if( str_13 == ".flic" ) { switch_13 = 9; }
            else if( str_13 == ".webp" ) { switch_13 = 9; }
          }
          switch( switch_13 )
          {
          case 0:
            // JPEG size markers can lie past the copied head. If either dimension is still zero,
            // the whole rewound file stream is scanned instead.
            THIS.Do.M_extract_size_jpg( obj_C_Memory_stream );
            if( ((C_Image)THIS.hard_link.Obj).F_Width == 0 || ((C_Image)THIS.hard_link.Obj).F_Height == 0 )
            {
              THIS.Do.M_extract_size_jpg( obj_C_File_stream );
            }
            // case 0 ends here
            break;
          case 1:
            THIS.Do.M_extract_size_gif( obj_C_Memory_stream );
            // case 1 ends here
            break;
          case 2:
            THIS.Do.M_extract_size_bmp( obj_C_Memory_stream );
            // case 2 ends here
            break;
          case 3:
            THIS.Do.M_extract_size_ico( obj_C_Memory_stream );
            // case 3 ends here
            break;
          case 4:
            THIS.Do.M_extract_size_png( obj_C_Memory_stream );
            // case 4 ends here
            break;
          case 5:
            THIS.Do.M_extract_size_pcx( obj_C_Memory_stream );
            // case 5 ends here
            break;
          case 6:
            THIS.Do.M_extract_size_psd( obj_C_Memory_stream );
            // case 6 ends here
            break;
          case 7:
            THIS.Do.M_extract_size_tga( obj_C_Memory_stream );
            // case 7 ends here
            break;
          case 8:
            // The TIFF reader gets the file stream because its directory offset read from the
            // header can point anywhere in the file, not only within the copied head.
            THIS.Do.M_extract_size_tiff( obj_C_File_stream );
            // case 8 ends here
            break;
          // These formats have no header reader here, so their sizes stay zero, and the return
          // further down also skips the fit calculation for them.
          case 9:
            // case 9 ends here
            break;

          default:
            break;
            // Switch end
          }
        }
        // File metadata is read only once: a near-zero F_Size means it has not been filled. Size,
        // modified time and creation time all come from one C_File_path.M_File_detail call.
        if( C_Mathematics.M_Near( ((C_Image)THIS.hard_link.Obj).F_Size, 0 ) )
        {
          AL4.AL4_object.Object_assign_hard( ref tmp_C_File_path_st_file_detail, C_File_path.M_File_detail( ((C_Image)THIS.hard_link.Obj).F_File_path ).Obj );
          tmp_C_File_path_st_file_detail.Ref_dec_hard();
          ((C_Image)THIS.hard_link.Obj.write).F_Size = ((C_File_path.St_file_detail)tmp_C_File_path_st_file_detail.Obj).f_Size;
          AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Modified, C_Date_time.M_Date_time( ((C_File_path.St_file_detail)tmp_C_File_path_st_file_detail.Obj).f_Modified ).Obj );
          ((C_Image)THIS.hard_link.Obj).F_Modified.Ref_dec_hard();
          AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Created, C_Date_time.M_Date_time( ((C_File_path.St_file_detail)tmp_C_File_path_st_file_detail.Obj).f_Creation ).Obj );
          ((C_Image)THIS.hard_link.Obj).F_Created.Ref_dec_hard();
        }

        // For formats with no header reader, the method stops after the metadata step and leaves
        // F_Fit_w and F_Fit_h as they are.
        if( AL4.AL4_system.ArrayContains( AL4.AL4_system.Create_array_str( ".wmf", ".emf", ".flic", ".webp", ".pcd", ".xpm" ), C_Additional_collage.M_Extension_of_image( ((C_Image)THIS.hard_link.Obj).F_File_path ) ) )
        {
          return;
        }
        // A size of zero, a negative size, or one of 1000000 or more on either axis counts as
        // unreadable. F_Bad is set only when a positive maximum was given, so a call with zero
        // limits clears it instead.
        if( ((C_Image)THIS.hard_link.Obj).F_Width <= 0 || ((C_Image)THIS.hard_link.Obj).F_Height <= 0 || ((C_Image)THIS.hard_link.Obj).F_Width >= 1000000 || ((C_Image)THIS.hard_link.Obj).F_Height >= 1000000 )
        {
          ((C_Image)THIS.hard_link.Obj.write).F_Bad = X_Max_width > 0 && X_Max_height > 0;
        }
        else
        {
          ((C_Image)THIS.hard_link.Obj.write).F_Fit_w = ((C_Image)THIS.hard_link.Obj).F_Width;
          ((C_Image)THIS.hard_link.Obj.write).F_Fit_h = ((C_Image)THIS.hard_link.Obj).F_Height;
          // Only images larger than the limit on either axis are scaled down. A 640 by 480 image
          // with an 800 by 600 limit keeps a fit size of 640 by 480.
          if( ((C_Image)THIS.hard_link.Obj).F_Width > X_Max_width || ((C_Image)THIS.hard_link.Obj).F_Height > X_Max_height )
          {
            // Limits of about 1 by 1 keep the full source size as the fit size.
            if( C_Mathematics.M_Near( X_Max_height, 1 ) && C_Mathematics.M_Near( X_Max_width, 1 ) )
            {
              ((C_Image)THIS.hard_link.Obj.write).F_Fit_w = ((C_Image)THIS.hard_link.Obj).F_Width;
              ((C_Image)THIS.hard_link.Obj.write).F_Fit_h = ((C_Image)THIS.hard_link.Obj).F_Height;
            }
            else
            {
              // F_Fit_w and F_Fit_h still equal the source size here. The two ratios are therefore
              // limit over source, and the smaller ratio keeps the aspect and fits both limits.
              tmp_C_Image_Auto = AL4.AL4_system.Safe_div( X_Max_width, ((C_Image)THIS.hard_link.Obj).F_Fit_w );
              tmp_C_Image_Auto_0 = AL4.AL4_system.Safe_div( X_Max_height, ((C_Image)THIS.hard_link.Obj).F_Fit_h );
              // Example: a 4000 by 3000 image with an 800 by 800 limit gives ratios 0.2 and about
              // 0.267. The fit is 0.2, and after truncation the fit size is 800 by 600.
              fit = C_Sorting.M_Minimum_of_two_values( tmp_C_Image_Auto, tmp_C_Image_Auto_0 );
              ((C_Image)THIS.hard_link.Obj.write).F_Fit_w = (long)( System.Math.Truncate( ((C_Image)THIS.hard_link.Obj).F_Width * fit ) );
              ((C_Image)THIS.hard_link.Obj.write).F_Fit_h = (long)( System.Math.Truncate( ((C_Image)THIS.hard_link.Obj).F_Height * fit ) );
            }
          }
        }
        // Any fit size that is still zero or negative, as on the bad-size path or after truncating
        // a tiny ratio, falls back to 100 by 100.
        if( ((C_Image)THIS.hard_link.Obj).F_Fit_w <= 0 || ((C_Image)THIS.hard_link.Obj).F_Fit_h <= 0 )
        {
          ((C_Image)THIS.hard_link.Obj.write).F_Fit_w = 100;
          ((C_Image)THIS.hard_link.Obj.write).F_Fit_h = 100;
        }
      }
      finally
      {
        // Both streams are released here on every path, including when the header block was
        // skipped and they are still none objects.
        obj_C_File_stream.Ref_dec_hard();
        obj_C_Memory_stream.Ref_dec_hard();
        tmp_C_Long_int_st_long.Discard_struct();
        tmp_C_File_path_st_file_detail.Discard_struct();
      }
    }

    // Jpeg file in recognized by special mark FFC0
    public virtual void M_extract_size_jpg( AL4.Ref_obj X_MS )
    {
      // The loop counter only caps the number of marker steps at the stream size, so a malformed
      // stream cannot loop without end.
      long stream_end_terminutation_point = 0;
      AL4.Ref_obj tmp_C_Long_int_st_long = C_Long_int.St_long.New();
      byte b_byte = 0;
      AL4.Ref_obj tmp_C_Long_int_st_long_0 = C_Long_int.St_long.New();
      long lstmp = 0;
      AL4.Ref_obj tmp_C_Long_int_st_long_1 = C_Long_int.St_long.New();
      AL4.Ref_obj tmp_C_Long_int_st_long_2 = C_Long_int.St_long.New();
      long cnt = 0;
      try
      {
        // The stream size is converted to an int counter, and the loop runs at most size plus one
        // times.
        AL4.AL4_object.Object_assign_hard( ref tmp_C_Long_int_st_long, ((C_Stream)X_MS.Obj).Do.M_Size().Obj );
        tmp_C_Long_int_st_long.Ref_dec_hard();
        cnt = C_Long_int.M_To_int( tmp_C_Long_int_st_long );
        for( stream_end_terminutation_point = 0; stream_end_terminutation_point <= cnt; stream_end_terminutation_point++ )
        {
          // Every step must start on a 255 byte. Any other byte ends the scan with the size left
          // unchanged, and M_Provide_size then retries on the full file.
          if( C_Image.M_get( X_MS ) != 255 )
          {
            break;
          }
          b_byte = C_Image.M_get( X_MS );
          // Marker bytes 192 and 194 are the ones that carry the size and end the loop. Every
          // other marker is skipped by the branches below.
          if( ! AL4.AL4_system.ArrayContains( AL4.AL4_system.Create_array_byte( 192, 194 ), b_byte ) )
          {
            // The listed marker values have no length field here, so nothing more is read and the
            // next step reads the following bytes.
            byte switch_10 = b_byte;
            // Switch begin
            if( switch_10 == 1 )
            {
            }
            else if( switch_10 == 208 )
            {
            }
            else if( switch_10 == 209 )
            {
            }
            else if( switch_10 == 210 )
            {
            }
            else if( switch_10 == 211 )
            {
            }
            else if( switch_10 == 212 )
            {
            }
            else if( switch_10 == 213 )
            {
            }
            else if( switch_10 == 214 )
            {
            }
            else if( switch_10 == 215 )
            {
            }
            else if( switch_10 == 216 )
            {
            }
            else if( switch_10 == 255 )
            {
              // A second 255 is treated as padding: the position steps back one byte so that this
              // 255 is read again as the start of the next marker.
              AL4.AL4_object.Object_assign_hard( ref tmp_C_Long_int_st_long_0, C_Long_int.M_To_long_from_int( -1 ).Obj );
              tmp_C_Long_int_st_long_0.Ref_dec_hard();
              ((C_Stream)X_MS.Obj).Do.M_Set_pos( tmp_C_Long_int_st_long_0, 1 );
            }
            else
            {
              // Segment lengths are two bytes, high byte first, and include the two length bytes
              // themselves. Length bytes 0 and 16 give 16, and 14 bytes are skipped.
              lstmp = C_Image.M_get( X_MS );
              lstmp = lstmp * 256 + C_Image.M_get( X_MS );
              AL4.AL4_object.Object_assign_hard( ref tmp_C_Long_int_st_long_1, C_Long_int.M_To_long_from_int( lstmp - 2 ).Obj );
              tmp_C_Long_int_st_long_1.Ref_dec_hard();
              ((C_Stream)X_MS.Obj).Do.M_Set_pos( tmp_C_Long_int_st_long_1, 1 );
            }
            // case 1 ends here
            // case 208 ends here
            // case 209 ends here
            // case 210 ends here
            // case 211 ends here
            // case 212 ends here
            // case 213 ends here
            // case 214 ends here
            // case 215 ends here
            // case 216 ends here
            // case 255 ends here
            // case another ends here
            // Switch end
          }
          else
          {
            // Three bytes are skipped after the marker. Height and then width follow as two-byte
            // high-first values, so bytes 1 and 224 give a height of 480.
            AL4.AL4_object.Object_assign_hard( ref tmp_C_Long_int_st_long_2, C_Long_int.M_To_long_from_int( 3 ).Obj );
            tmp_C_Long_int_st_long_2.Ref_dec_hard();
            ((C_Stream)X_MS.Obj).Do.M_Set_pos( tmp_C_Long_int_st_long_2, 1 );
            ((C_Image)THIS.hard_link.Obj.write).F_Height = C_Image.M_get( X_MS );
            ((C_Image)THIS.hard_link.Obj.write).F_Height = ((C_Image)THIS.hard_link.Obj).F_Height * 256 + C_Image.M_get( X_MS );
            ((C_Image)THIS.hard_link.Obj.write).F_Width = C_Image.M_get( X_MS );
            ((C_Image)THIS.hard_link.Obj.write).F_Width = ((C_Image)THIS.hard_link.Obj).F_Width * 256 + C_Image.M_get( X_MS );
            break;
          }
        }
      }
      finally
      {
        // Each long temporary is a struct and is released with Discard_struct, not with a
        // reference decrement.
        tmp_C_Long_int_st_long.Discard_struct();
        tmp_C_Long_int_st_long_0.Discard_struct();
        tmp_C_Long_int_st_long_1.Discard_struct();
        tmp_C_Long_int_st_long_2.Discard_struct();
      }
    }

    // Width and height of GIF are placed on offset 6 and 8.
    public virtual void M_extract_size_gif( AL4.Ref_obj X_MS )
    {
      AL4.Ref_obj tmp_C_Long_int_st_long = C_Long_int.St_long.New();
      try
      {
        // Width and height are read from absolute offsets 6 and 8, low byte first. Bytes 64 and 1
        // give 64 + 1 × 256 = 320.
        AL4.AL4_object.Object_assign_hard( ref tmp_C_Long_int_st_long, C_Long_int.M_To_long_from_int( 6 ).Obj );
        tmp_C_Long_int_st_long.Ref_dec_hard();
        ((C_Stream)X_MS.Obj).Do.M_Set_pos( tmp_C_Long_int_st_long, 0 );
        ((C_Image)THIS.hard_link.Obj.write).F_Width = C_Image.M_get( X_MS );
        ((C_Image)THIS.hard_link.Obj.write).F_Width = ((C_Image)THIS.hard_link.Obj).F_Width + C_Image.M_get( X_MS ) * 256;
        ((C_Image)THIS.hard_link.Obj.write).F_Height = C_Image.M_get( X_MS );
        ((C_Image)THIS.hard_link.Obj.write).F_Height = ((C_Image)THIS.hard_link.Obj).F_Height + C_Image.M_get( X_MS ) * 256;
      }
      finally
      {
        tmp_C_Long_int_st_long.Discard_struct();
      }
    }

    // PNG size is written in IHDR chunk, which follows 8 bytes of signature.
    public virtual void M_extract_size_png( AL4.Ref_obj X_MS )
    {
      AL4.Ref_obj tmp_C_Long_int_st_long = C_Long_int.St_long.New();
      long chunk_length = 0;
      long stream_end_terminutation_point = 0;
      string chunk_type = "";
      try
      {
        // Seeks past the 8-byte signature to the first chunk. Its length and four-letter type are
        // read before the size.
        AL4.AL4_object.Object_assign_hard( ref tmp_C_Long_int_st_long, C_Long_int.M_To_long_from_int( 8 ).Obj );
        tmp_C_Long_int_st_long.Ref_dec_hard();
        ((C_Stream)X_MS.Obj).Do.M_Set_pos( tmp_C_Long_int_st_long, 0 );
        chunk_length = C_Image.M_get( X_MS );
        for( stream_end_terminutation_point = 1; stream_end_terminutation_point <= 3; stream_end_terminutation_point++ )
        {
          chunk_length = chunk_length * 4 + C_Image.M_get( X_MS );
        }
        chunk_type = C_String_functions.M_Char( C_Image.M_get( X_MS ) );
        for( stream_end_terminutation_point = 1; stream_end_terminutation_point <= 3; stream_end_terminutation_point++ )
        {
          chunk_type += C_String_functions.M_Char( C_Image.M_get( X_MS ) );
        }
        // The size is read only when the first chunk is IHDR. Otherwise width and height stay zero
        // and M_Provide_size later marks the image bad.
        if( "IHDR".Equals( chunk_type ) )
        {
          // Width and height are four bytes each, high byte first, added onto the current field.
          // Bytes 0, 0, 3 and 32 give 3 × 256 + 32 = 800, which holds only if the field started at
          // zero.
          for( stream_end_terminutation_point = 1; stream_end_terminutation_point <= 4; stream_end_terminutation_point++ )
          {
            ((C_Image)THIS.hard_link.Obj.write).F_Width = ((C_Image)THIS.hard_link.Obj).F_Width * 256 + C_Image.M_get( X_MS );
          }
          for( stream_end_terminutation_point = 1; stream_end_terminutation_point <= 4; stream_end_terminutation_point++ )
          {
            ((C_Image)THIS.hard_link.Obj.write).F_Height = ((C_Image)THIS.hard_link.Obj).F_Height * 256 + C_Image.M_get( X_MS );
          }
        }
      }
      finally
      {
        tmp_C_Long_int_st_long.Discard_struct();
      }
    }

    // BMP file is recognized by BM in file begin, width and height are placed on offset 18 and 22.
    public virtual void M_extract_size_bmp( AL4.Ref_obj X_MS )
    {
      // The first two bytes are collected as characters and must spell "BM". Otherwise nothing is
      // set.
      string file_is_bmp = "";
      AL4.Ref_obj tmp_C_Long_int_st_long = C_Long_int.St_long.New();
      long stream_end_terminutation_point = 0;
      try
      {
        file_is_bmp += C_String_functions.M_Char( C_Image.M_get( X_MS ) );
        file_is_bmp += C_String_functions.M_Char( C_Image.M_get( X_MS ) );
        if( "BM".Equals( file_is_bmp ) )
        {
          // Width starts at offset 18 and height follows at 22, each four bytes with the low byte
          // first.
          AL4.AL4_object.Object_assign_hard( ref tmp_C_Long_int_st_long, C_Long_int.M_To_long_from_int( 18 ).Obj );
          tmp_C_Long_int_st_long.Ref_dec_hard();
          ((C_Stream)X_MS.Obj).Do.M_Set_pos( tmp_C_Long_int_st_long, 0 );
          // Byte i is shifted left by 8 × i and added onto the field. Bytes 32, 3, 0 and 0 give 32
          // + 768 = 800, assuming the field started at zero.
          for( stream_end_terminutation_point = 0
; stream_end_terminutation_point < 4; stream_end_terminutation_point++ )
          {
            ((C_Image)THIS.hard_link.Obj.write).F_Width = ((C_Image)THIS.hard_link.Obj).F_Width + ( C_Image.M_get( X_MS ) << (int)( 8 * stream_end_terminutation_point ) );
          }
          for( stream_end_terminutation_point = 0
; stream_end_terminutation_point < 4; stream_end_terminutation_point++ )
          {
            ((C_Image)THIS.hard_link.Obj.write).F_Height = ((C_Image)THIS.hard_link.Obj).F_Height + ( C_Image.M_get( X_MS ) << (int)( 8 * stream_end_terminutation_point ) );
          }
        }
      }
      finally
      {
        tmp_C_Long_int_st_long.Discard_struct();
      }
    }

    // ICO and CUR are same containers. ICO may contain more than one icon. This function extracts maxima of any sizes.
    public virtual void M_extract_size_ico( AL4.Ref_obj X_MS )
    {
      AL4.Ref_obj tmp_C_Long_int_st_long = C_Long_int.St_long.New();
      long count_of_icons = 0;
      long stream_end_terminutation_point = 0;
      long localWidth = 0;
      long localHeight = 0;
      AL4.Ref_obj tmp_C_Long_int_st_long_0 = C_Long_int.St_long.New();
      try
      {
        // The icon count is read from offset 4 as two bytes, low byte first. Each directory entry
        // then begins at offset 6.
        AL4.AL4_object.Object_assign_hard( ref tmp_C_Long_int_st_long, C_Long_int.M_To_long_from_int( 4 ).Obj );
        tmp_C_Long_int_st_long.Ref_dec_hard();
        ((C_Stream)X_MS.Obj).Do.M_Set_pos( tmp_C_Long_int_st_long, 0 );
        count_of_icons = C_Image.M_get( X_MS );
        count_of_icons += C_Image.M_get( X_MS ) * 256;
        // A count of zero leaves the size unchanged. Each entry found updates the stored width and
        // height only upward, so the largest icon wins on each axis independently.
        for( stream_end_terminutation_point = 0; stream_end_terminutation_point < count_of_icons; stream_end_terminutation_point++ )
        {
          // Each entry starts with a one-byte width and then a one-byte height.
          localWidth = C_Image.M_get( X_MS );
          localHeight = C_Image.M_get( X_MS );
          if( localWidth > ((C_Image)THIS.hard_link.Obj).F_Width )
          {
            ((C_Image)THIS.hard_link.Obj.write).F_Width = localWidth;
          }
          if( localHeight > ((C_Image)THIS.hard_link.Obj).F_Height )
          {
            ((C_Image)THIS.hard_link.Obj.write).F_Height = localHeight;
          }
          // After the two size bytes, 14 more bytes are skipped to reach the next 16-byte
          // directory entry.
          AL4.AL4_object.Object_assign_hard( ref tmp_C_Long_int_st_long_0, C_Long_int.M_To_long_from_int( 14 ).Obj );
          tmp_C_Long_int_st_long_0.Ref_dec_hard();
          ((C_Stream)X_MS.Obj).Do.M_Set_pos( tmp_C_Long_int_st_long_0, 1 );
        }
      }
      finally
      {
        tmp_C_Long_int_st_long.Discard_struct();
        tmp_C_Long_int_st_long_0.Discard_struct();
      }
    }


    // Creates new object with given attributes.
    public virtual AL4.Ref_obj M_Recreate()
    {
      // Builds a fresh image that copies the descriptive fields but no decoded data. Struct fields
      // are cloned so the two objects never share a rectangle or date.
      AL4.Ref_obj result = C_Image.NoneObj_C_Image.hard_link;
      AL4.AL4_object.Object_assign_hard( ref result, C_Image.New().Obj );
      ((C_Image)result.Obj.write).F_File_path = ((C_Image)THIS.hard_link.Obj).F_File_path;
      ((C_Image)result.Obj.write).F_Width = ((C_Image)THIS.hard_link.Obj).F_Width;
      ((C_Image)result.Obj.write).F_Height = ((C_Image)THIS.hard_link.Obj).F_Height;
      ((C_Image)result.Obj.write).F_Fit_w = ((C_Image)THIS.hard_link.Obj).F_Fit_w;
      ((C_Image)result.Obj.write).F_Fit_h = ((C_Image)THIS.hard_link.Obj).F_Fit_h;
      ((C_Image)result.Obj.write).F_Size = ((C_Image)THIS.hard_link.Obj).F_Size;
      AL4.AL4_object.Object_assign_hard( ref ((C_Image)result.Obj.write).F_Pos, ( (AL4.Structure_any)((C_Image)THIS.hard_link.Obj).F_Pos.Obj ).Clone().Obj );
      ((C_Image)result.Obj).F_Pos.Ref_dec_hard();
      ((C_Image)result.Obj.write).F_Rotation = ((C_Image)THIS.hard_link.Obj).F_Rotation;
      ((C_Image)result.Obj.write).F_Flip_w = ((C_Image)THIS.hard_link.Obj).F_Flip_w;
      ((C_Image)result.Obj.write).F_Flip_h = ((C_Image)THIS.hard_link.Obj).F_Flip_h;
      AL4.AL4_object.Object_assign_hard( ref ((C_Image)result.Obj.write).F_Modified, ( (AL4.Structure_any)((C_Image)THIS.hard_link.Obj).F_Modified.Obj ).Clone().Obj );
      ((C_Image)result.Obj).F_Modified.Ref_dec_hard();
      AL4.AL4_object.Object_assign_hard( ref ((C_Image)result.Obj.write).F_Created, ( (AL4.Structure_any)((C_Image)THIS.hard_link.Obj).F_Created.Obj ).Clone().Obj );
      ((C_Image)result.Obj).F_Created.Ref_dec_hard();
      // CONSTRUCT runs only after every field has been copied, so construction sees the copied
      // path, sizes and position.
      result.Obj.Do.CONSTRUCT();
      // After the copy, this image drops its bitmap, GIF and thumbnail by pointing them at the
      // shared none objects. The next load call on it will decode the file again.
      AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Bitmap, C_Bitmap.NoneObj_C_Bitmap.hard_link.Obj );
      AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Gif, C_Gif.NoneObj_C_Gif.hard_link.Obj );
      AL4.AL4_object.Object_assign_hard( ref ((C_Image)THIS.hard_link.Obj.write).F_Thumb, C_Bitmap.NoneObj_C_Bitmap.hard_link.Obj );
      return result;
    }

    // Look https://en.wikipedia.org/wiki/PCX
    public virtual void M_extract_size_pcx( AL4.Ref_obj X_MS )
    {
      AL4.Ref_obj tmp_C_Long_int_st_long = C_Long_int.St_long.New();
      long lxMin = 0;
      long lyMin = 0;
      long lxMax = 0;
      long lyMax = 0;
      try
      {
        // The first byte must equal 10 for the file to be read as PCX. Otherwise the method
        // returns with the size unchanged.
        if(
((C_Stream)X_MS.Obj).Do.M_Read_byte() != 10 )
        {
          return;
        }
        // Four words from offset 4 give the minimum and maximum x and y.
        AL4.AL4_object.Object_assign_hard( ref tmp_C_Long_int_st_long, C_Long_int.M_To_long_from_int( 4 ).Obj );
        tmp_C_Long_int_st_long.Ref_dec_hard();
        ((C_Stream)X_MS.Obj).Do.M_Set_pos( tmp_C_Long_int_st_long, 0 );
        // Bounds are inclusive, so a range from 0 to 639 gives a width of 639 − 0 + 1 = 640.
        lxMin = ((C_Stream)X_MS.Obj).Do.M_Read_word();
        lyMin = ((C_Stream)X_MS.Obj).Do.M_Read_word();
        lxMax = ((C_Stream)X_MS.Obj).Do.M_Read_word();
        lyMax = ((C_Stream)X_MS.Obj).Do.M_Read_word();
        ((C_Image)THIS.hard_link.Obj.write).F_Width = lxMax - lxMin + 1;
        ((C_Image)THIS.hard_link.Obj.write).F_Height = lyMax - lyMin + 1;
      }
      finally
      {
        tmp_C_Long_int_st_long.Discard_struct();
      }
    }

    // https://www.fileformat.info/format/psd/egff.htm
    public virtual void M_extract_size_psd( AL4.Ref_obj X_MS )
    {
      string b_8bps = "";
      long stream_end_terminutation_point = 0;
      AL4.Ref_obj tmp_C_Long_int_st_long = C_Long_int.St_long.New();
      try
      {
        b_8bps = "8BPS";
        for( stream_end_terminutation_point = 0
; stream_end_terminutation_point < 4; stream_end_terminutation_point++ )
        {
          // The first four bytes are compared one by one with the characters of "8BPS". The first
          // mismatch ends the method with no size set.
          if( ((C_Stream)X_MS.Obj).Do.M_Read_byte() != C_String_functions.M_Ord( AL4.AL4_system.Single_symbol( b_8bps, (int)( stream_end_terminutation_point ) ) ) )
          {
            return;
          }
        }
        // The word after the signature must equal 256. Otherwise the method returns without
        // setting a size.
        if( ((C_Stream)X_MS.Obj).Do.M_Read_word() != 256 )
        {
          return;
        }
        // Height is read first at offset 14, then width, each as four bytes with the high byte
        // first and added onto the field. Bytes 0, 0, 4 and 56 give 4 × 256 + 56 = 1080.
        AL4.AL4_object.Object_assign_hard( ref tmp_C_Long_int_st_long, C_Long_int.M_To_long_from_int( 14 ).Obj );
        tmp_C_Long_int_st_long.Ref_dec_hard();
        ((C_Stream)X_MS.Obj).Do.M_Set_pos( tmp_C_Long_int_st_long, 0 );
        for( stream_end_terminutation_point = 0
; stream_end_terminutation_point < 4; stream_end_terminutation_point++ )
        {
          ((C_Image)THIS.hard_link.Obj.write).F_Height = ((C_Image)THIS.hard_link.Obj).F_Height * 256 + ((C_Stream)X_MS.Obj).Do.M_Read_byte();
        }
        for( stream_end_terminutation_point = 0
; stream_end_terminutation_point < 4; stream_end_terminutation_point++ )
        {
          ((C_Image)THIS.hard_link.Obj.write).F_Width = ((C_Image)THIS.hard_link.Obj).F_Width * 256 + ((C_Stream)X_MS.Obj).Do.M_Read_byte();
        }
      }
      finally
      {
        tmp_C_Long_int_st_long.Discard_struct();
      }
    }

    // https://en.wikipedia.org/wiki/Truevision_TGA
    public virtual void M_extract_size_tga( AL4.Ref_obj X_MS )
    {
      AL4.Ref_obj tmp_C_Long_int_st_long = C_Long_int.St_long.New();
      try
      {
        // Width and height are two words at offsets 12 and 14. Unlike the byte readers, this
        // reader overwrites the fields instead of adding to them.
        AL4.AL4_object.Object_assign_hard( ref tmp_C_Long_int_st_long, C_Long_int.M_To_long_from_int( 12 ).Obj );
        tmp_C_Long_int_st_long.Ref_dec_hard();
        ((C_Stream)X_MS.Obj).Do.M_Set_pos( tmp_C_Long_int_st_long, 0 );
        ((C_Image)THIS.hard_link.Obj.write).F_Width = ((C_Stream)X_MS.Obj).Do.M_Read_word();
        ((C_Image)THIS.hard_link.Obj.write).F_Height = ((C_Stream)X_MS.Obj).Do.M_Read_word();
      }
      finally
      {
        tmp_C_Long_int_st_long.Discard_struct();
      }
    }

    // https://en.wikipedia.org/wiki/TIFF
    // Size is written in tags. Header begins with II for little-endian or MM for big-endian, followed by 42.
    public virtual void M_extract_size_tiff( AL4.Ref_obj X_MS )
    {
      long stream_end_terminutation_point = 0;
      string b_tiff = "";
      long us = 0;
      long k = 0;
      AL4.Ref_obj tmp_C_Long_int_st_long = C_Long_int.St_long.New();
      long s = 0;
      long tag_id = 0;
      long v = 0;
      AL4.Ref_obj tmp_C_Long_int_st_long_0 = C_Long_int.St_long.New();
      try
      {
        // The two marker characters are collected first and then decide the byte order for every
        // later read.
        for( stream_end_terminutation_point = 0
; stream_end_terminutation_point < 2; stream_end_terminutation_point++ )
        {
          b_tiff += C_Basic_types.M_As_char( ((C_Stream)X_MS.Obj).Do.M_Read_byte() );
        }
        // The version bytes are combined high byte first. A little-endian 42 (bytes 42 and 0)
        // therefore reads as 42 × 256 = 10752, and a big-endian 42 (bytes 0 and 42) reads as 42.
        // Any other pairing returns with no size.
        us = ((C_Stream)X_MS.Obj).Do.M_Read_byte();
        us = us * 256 + ((C_Stream)X_MS.Obj).Do.M_Read_byte();
        if( ! "II".Equals( b_tiff ) || us != 10752 )
        {
          if( ! "MM".Equals( b_tiff ) || us != 42 )
          {
            return;
          }
        }
        // The directory offset is read as a dword, swapped when the marker is "MM". The stream
        // then seeks to that absolute offset, where the entry count is stored.
        k = C_Image.M_swap_if( ((C_Stream)X_MS.Obj).Do.M_Read_dword(), "MM".Equals( b_tiff ) );
        AL4.AL4_object.Object_assign_hard( ref tmp_C_Long_int_st_long, C_Long_int.M_To_long_from_int( k ).Obj );
        tmp_C_Long_int_st_long.Ref_dec_hard();
        ((C_Stream)X_MS.Obj).Do.M_Set_pos( tmp_C_Long_int_st_long, 0 );
        k = C_Image.M_word_swap_if( ((C_Stream)X_MS.Obj).Do.M_Read_word(), "MM".Equals( b_tiff ) );
        // Walks the directory entries by tag number. Tag 256 sets the width, tag 257 sets the
        // height, and tag 259 can set F_Black_white.
        for( s = 0; s < k; s++ )
        {
          tag_id = C_Image.M_word_swap_if( ((C_Stream)X_MS.Obj).Do.M_Read_word(), "MM".Equals( b_tiff ) );
          long switch_16 = tag_id;
          // Switch begin
          if( switch_16 == 256 )
          {
            ((C_Image)THIS.hard_link.Obj.write).F_Width = C_Image.M_tiff_read_value( X_MS, b_tiff );
            // case 256 ends here
          }
          else if( switch_16 == 257 )
          {
            ((C_Image)THIS.hard_link.Obj.write).F_Height = C_Image.M_tiff_read_value( X_MS, b_tiff );
            // case 257 ends here
          }
          else if( switch_16 == 259 )
          {
            // v is set only by tag 259. A value of 3 or 4 marks the image black and white.
            v = C_Image.M_tiff_read_value( X_MS, b_tiff );
            if( AL4.AL4_system.ArrayContains( AL4.AL4_system.Create_array_long( 3, 4 ), v ) )
            {
              ((C_Image)THIS.hard_link.Obj.write).F_Black_white = true;
            }
            // case 259 ends here
          }
          // Switch end
          if( ((C_Image)THIS.hard_link.Obj).F_Width > 0 && ((C_Image)THIS.hard_link.Obj).F_Height > 0 && v > 0 )
          {
            // The scan stops early only once width, height and the tag 259 value are all positive.
            // Without that tag, every entry is read.
            break;
          }
          // 10 bytes are skipped to move from just after the 2-byte tag to the next entry.
          AL4.AL4_object.Object_assign_hard( ref tmp_C_Long_int_st_long_0, C_Long_int.M_To_long_from_int( 10 ).Obj );
          tmp_C_Long_int_st_long_0.Ref_dec_hard();
          ((C_Stream)X_MS.Obj).Do.M_Set_pos( tmp_C_Long_int_st_long_0, 1 );
        }
      }
      finally
      {
        tmp_C_Long_int_st_long.Discard_struct();
        tmp_C_Long_int_st_long_0.Discard_struct();
      }
    }

    /// <summary>
    /// Frees everything this image owns before the base class runs its own cleanup.
    /// </summary>
    public override void DESTRUCT()
    {
      try
      {
      }
      finally
      {
        // The date and position structs are discarded, and the three pixel fields are pointed at
        // the shared none objects, which releases any decoded data.
        THIS.F_Modified.Discard_struct();
        THIS.F_Created.Discard_struct();
        AL4.AL4_object.Object_assign_hard( ref THIS.F_Bitmap, C_Bitmap.NoneObj_C_Bitmap );
        AL4.AL4_object.Object_assign_hard( ref THIS.F_Gif, C_Gif.NoneObj_C_Gif );
        AL4.AL4_object.Object_assign_hard( ref THIS.F_Thumb, C_Bitmap.NoneObj_C_Bitmap );
        THIS.F_Pos.Discard_struct();
        // The base destructor runs last, after this class has released its own fields.
        base.DESTRUCT();
      }
    }
  }
}
