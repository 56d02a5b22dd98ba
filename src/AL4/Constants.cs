using System;
namespace AL4
{
   // Initial counts of Ref_obj(obj, count) under the names of the various generators:
   // 0 = hard link of New(), 1 = weak link, 2 = hard link of New_nofields()
   public static class Ref_link_type
      {
      public const int Hard_link = 0 ;
      public const int Weak_link = 1 ;
      public const int Result_link = 2 ;
      }
   public static class enum_links
      {
      public const int hard_1 = 0 ;
      public const int weak = 1 ;
      public const int hard_2 = 2 ;
      }
   public enum Ref_indexes
      {
      hard_link_index = 0,
      weak_link_index = 1,
      NoneDummy_hard_link_index = 2,
      }
   public static class Ref_obj_select
      {
      public const int hard_ref = 0 ;
      public const int weak_ref = 1 ;
      public const int no_inc_ref = 2 ;
      }
   // RTTI_object_info_field answers (What 0 = type id, 1 = is array, 2 = fixed array, 3 = public, 4 = element count)
   // and class ids, as used by C_Lzw
   public static class AL4_type
      {
      public const int Is_int64 = 3 ;
      public const int RTTI_of_FixAStr = 5 ;
      public const int RTTI_of_Boolean = 117 ;
      public const int RTTI_of_FixAByte = 118 ;
      public const int RTTI_of_C_Memory_stream_contig = 76 ;
      public const int RTTI_of_C_Lzw = 82 ;
      public const int Is_value = 0 ;
      public const int Is_array = 1 ;
      public const int Is_not_const = 0 ;
      public const int Is_fixed_array = 1 ;
      public const int Is_private = 0 ;
      public const int Is_public = 1 ;
      public const int Array_dimension = 0 ;
      }
   public static class RTTI
      {
      // field type ids (see AL4_object.RTTI_refobj*)
      public enum Field_type
         {
         OBJECT = 1,
         STRUCT = 2,
         INT64 = 3,
         REAL = 4,
         STRING = 5,
         BOOL = 117,
         BYTE = 118,
         }
      }
   // `What` selectors of RTTI_object_info_field (C_Text_file, C_Tga, C_Tiff)
   public static class NOM_rttiinfo
      {
      public const int RTTIINFO_TYPE = 0 ;
      public const int RTTIINFO_INDIRECTION = 1 ;
      public const int RTTIINFO_DIMENSIONS = 2 ;
      public const int RTTIINFO_DIMCOUNT = 3 ;
      public const int RTTIINFO_ARRAYSIZE = 4 ;
      }
   public enum NOM_rttitype
      {
      RTTITYPE_STRING = 5,
      RTTITYPE_BYTE = 118,
      }
   // class ids (RTTI_object_type) of C_Tga, C_Tiff, C_Text_file
   public enum NOM_type
      {
      INT_tga = 19,
      INT_tiff = 20,
      INT_text_file = 72,
      }
   // codes of the special keys delivered to M_do_key_special (Windows virtual-key codes)
   public static class VK_Enum
      {
      public const long _return = 13 ;
      public const long _escape = 27 ;
      public const long _space = 32 ;
      public const long _pageup = 33 ;
      public const long _pagedown = 34 ;
      public const long _left = 37 ;
      public const long _up = 38 ;
      public const long _right = 39 ;
      public const long _down = 40 ;
      }
   // indexes into C_Canvas.E_system_color (argument of C_Canvas.M_System_color)
   public static class System_color
      {
      public const byte Btn_face = 4 ;
      public const byte Window = 20 ;
      public const byte Window_text = 21 ;
      public const byte Highlight = 23 ;
      public const byte Highlight_text = 24 ;
      }
   public static class Env
      {
      // version of the assembly (file version if it has one, else the assembly version)
      public static string cs_get_assembly_version( System.Reflection.Assembly a)
         {
         var fv = (System.Reflection.AssemblyFileVersionAttribute)Attribute.GetCustomAttribute(a, typeof(System.Reflection.AssemblyFileVersionAttribute)) ;
         return fv != null ? fv.Version : a.GetName().Version.ToString();
         }
      }
}
namespace AL4.Tools
{
   public static class Css
      {
      public const long Value_0_int64 = 0 ;
      public const long Value_4096_int64 = 4096 ;
      }
}
