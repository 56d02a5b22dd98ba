/*
 * Defines a timer control, C_Timer, built on C_Control, plus a method table that does nothing for
 * its NONE and dummy instances and the method wrapper for C_WebP. New creates an object and links
 * it to itself through a hard and a weak Ref_obj. It then points the method object at the instance
 * and fills in defaults. M_New_timer and M_New_inactive_timer build on New: they set form, alias,
 * interval and the active flag, then call CONSTRUCT. The RTTI overrides expose 29 indexed fields
 * by name, kind and typed setter, so generic code can read and write a timer without knowing its
 * class. init_class_C_Timer must run before anything reads the NONE or dummy statics, which start
 * out null.
 */
using System;
using System.Windows.Forms;

namespace AL4_project
{
    public class C_Timer : C_Control
    {
        public static int First_localize_item_C_Timer ;
        /// <summary>
        /// Shared sentinel that stands for "no timer". It is built by init_class_C_Timer and
        /// returned by NONE_obj_instance. Writes made through its write target land on
        /// DummyObj_C_Timer.
        /// </summary>
        public static C_Timer NoneObj_C_Timer ;
        /// <summary>
        /// Receives the writes made through the NONE instance, so assignments through
        /// NoneObj_C_Timer.write never change the sentinel itself.
        /// </summary>
        public static C_Timer DummyObj_C_Timer ;



        /// <summary>
        /// Set from the X_Interval argument by both factory methods. It defaults to 0 and is
        /// exposed as RTTI field 24 through the integer setter.
        /// </summary>
        public long F_Interval ;
        /// <summary>
        /// True after M_New_timer, false after M_New_inactive_timer or a plain New. It is RTTI
        /// field 25 through the bool setter.
        /// </summary>
        public bool F_active ;
        /// <summary>
        /// RTTI field 26, settable through the bool setter, and false by default.
        /// </summary>
        public bool F_Set_false ;
        /// <summary>
        /// RTTI field 27, settable through the integer setter, and 0 by default.
        /// </summary>
        public long F_Precision ;

        /// <summary>
        /// A one-entry string table. Its Count is reported as the default capacity of both DATA
        /// RTTI entries (23 and 28), so they report 1 while it holds this single entry.
        /// </summary>
        public static AL4.FixAStr DATA = new AL4.FixAStr(new string[] {""});

        #region RTTI

        public override int RTTI_object_type() { return 51 ; } // RTTI_timer

        /// <summary>
        /// Must agree with every RTTI switch below, which cover indices 0 to 28. Indices 0–22 map
        /// to inherited fields, 24–27 to the four fields declared here, and 23 and 28 both name
        /// DATA. Any index outside 0–28 falls to the defaults: an empty string, 0 or false.
        /// </summary>
        public override int RTTI_object_field_count() { return 29 ; }

        /// <summary>
        /// Returns the field name for an index, or an empty string for an unknown index. DATA
        /// appears at both 23 and 28.
        /// </summary>
        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
              case 0: return "Form_" ;
              case 1: return "Alias" ;
              case 2: return "Handle" ;
              case 3: return "Parent_column" ;
              case 4: return "local_caption" ;
              case 5: return "local_hidden" ;
              case 6: return "local_disabled" ;
              case 7: return "local_bounds" ;
              case 8: return "local_foreground" ;
              case 9: return "local_background" ;
              case 10: return "local_font_face" ;
              case 11: return "local_font_size" ;
              case 12: return "local_font_styles" ;
              case 13: return "last_set_w" ;
              case 14: return "last_set_h" ;
              case 15: return "Can_anchor_bottom" ;
              case 16: return "Anchor_bottom" ;
              case 17: return "Wrap" ;
              case 18: return "Foreground" ;
              case 19: return "Background" ;
              case 20: return "Custom_background" ;
              case 21: return "stop_handling" ;
              case 22: return "debug_suspend" ;
              case 23: return "DATA" ;
              case 24: return "Interval" ;
              case 25: return "active" ;
              case 26: return "Set_false" ;
              case 27: return "Precision" ;
              case 28: return "DATA" ;
            }

            return "" ;
        }

        /// <summary>
        /// Answers one question (What) about one field: its kind, array length, rank, dimension or
        /// default capacity. Any index or question not listed returns 0. For example, Interval (24)
        /// reports long, length 0, rank 0, dimension 1 and capacity 0. Only the two DATA entries
        /// report array length 1 and rank 1.
        /// </summary>
        public override int RTTI_object_info_field( int index ,  int What )
        {
            switch (index)
            {
              case 0:
                switch (What)
                {
                  // Form_ is a reference-object field. None of the typed setters accept index 0;
                  // it is only assigned by Do_init_fields_not_simple and by the factory methods.
                  case RTTI_field.RTTI_field_object: return RTTI_refobj ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 1 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 1:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_string ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 1 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 2:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_long ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 1 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 3:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_string ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 1 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 4:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_string ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  // From local_caption (4) through local_font_size (11) and on to debug_suspend
                  // (22), fields report dimension 0. Form_, Alias, Handle, Parent_column, the
                  // fields 15–20 and the timer fields 24, 26 and 27 report 1, while active (25)
                  // reports 0.
                  case RTTI_field.RTTI_field_array_dimension: return 0 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 5:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_bool ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 0 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 6:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_bool ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 0 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 7:
                switch (What)
                {
                  // local_bounds is reported as an object. No setter handles index 7; only
                  // Do_init_fields_not_simple assigns it, with a new rectangle.
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_object ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 0 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 8:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_long ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 0 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 9:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_long ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 0 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 10:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_string ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 0 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 11:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_real ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 0 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 12:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_string ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 0 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 13:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_real ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 0 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 14:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_real ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 0 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 15:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_bool ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 1 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 16:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_bool ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 1 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 17:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_bool ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 1 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 18:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_long ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 1 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 19:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_long ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 1 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 20:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_bool ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 1 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 21:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_bool ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 0 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 22:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_long ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 0 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 23:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_string ;
                  case RTTI_field.RTTI_field_array_length: return 1 ;
                  case RTTI_field.RTTI_field_array_rank: return 1 ;
                  case RTTI_field.RTTI_field_array_dimension: return 1 ;
                  // The capacity follows the static DATA table, so adding entries to DATA changes
                  // what this reports for every timer.
                  case RTTI_field.RTTI_field_default_capacity: return DATA.Count ;
                }
                break ;
              case 24:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_long ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 1 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 25:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_bool ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 0 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 26:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_bool ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 1 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 27:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_long ;
                  case RTTI_field.RTTI_field_array_length: return 0 ;
                  case RTTI_field.RTTI_field_array_rank: return 0 ;
                  case RTTI_field.RTTI_field_array_dimension: return 1 ;
                  case RTTI_field.RTTI_field_default_capacity: return 0 ;
                }
                break ;
              case 28:
                switch (What)
                {
                  case RTTI_field.RTTI_field_object: return RTTI_refobj_string ;
                  case RTTI_field.RTTI_field_array_length: return 1 ;
                  case RTTI_field.RTTI_field_array_rank: return 1 ;
                  case RTTI_field.RTTI_field_array_dimension: return 1 ;
                  case RTTI_field.RTTI_field_default_capacity: return DATA.Count ;
                }
                break ;
            }

            // Reached for an index above 28, or for a What value none of the inner switches list.
            return 0 ;
        }

        /// <summary>
        /// Only the five string fields return their values: Alias, Parent_column, local_caption,
        /// local_font_face and local_font_styles. Every other index, including both DATA entries
        /// and the numeric fields, returns an empty string. Index_in_array is ignored.
        /// </summary>
        public override string RTTI_object_get_string( int index ,  int Index_in_array )
        {
          switch (index)
          {
            case 0 :
                return "" ;
            case 1 :
                return F_Alias ;
            case 2 :
                return "" ;
            case 3 :
                return F_Parent_column ;
            case 4 :
                return F_local_caption ;
            case 5 :
                return "" ;
            case 6 :
                return "" ;
            case 7 :
                return "" ;
            case 8 :
                return "" ;
            case 9 :
                return "" ;
            case 10 :
                return F_local_font_face ;
            case 11 :
                return "" ;
            case 12 :
                return F_local_font_styles ;
            case 13 :
                return "" ;
            case 14 :
                return "" ;
            case 15 :
                return "" ;
            case 16 :
                return "" ;
            case 17 :
                return "" ;
            case 18 :
                return "" ;
            case 19 :
                return "" ;
            case 20 :
                return "" ;
            case 21 :
                return "" ;
            case 22 :
                return "" ;
            case 23 :
                return "" ;
            case 24 :
                return "" ;
            case 25 :
                return "" ;
            case 26 :
                return "" ;
            case 27 :
                return "" ;
            case 28 :
                return "" ;
            default :
                return "" ;
          }
        }

        /// <summary>
        /// Returns true only for the bool fields it stores (5, 6, 15, 16, 17, 20, 21, 25, 26) and
        /// false otherwise, so a caller can tell whether the write happened. Index_in_array is
        /// ignored. Example: index 25 with true sets F_active and returns true, while index 24
        /// returns false without writing.
        /// </summary>
        public override bool RTTI_object_set_bool( int index ,  bool Value ,  int Index_in_array )
        {
          switch (index)
          {
            case 0 :
                return false ;
            case 1 :
                return false ;
            case 2 :
                return false ;
            case 3 :
                return false ;
            case 4 :
                return false ;
            case 5 :
                F_local_hidden = Value ;
                return true ;
            case 6 :
                F_local_disabled = Value ;
                return true ;
            case 7 :
                return false ;
            case 8 :
                return false ;
            case 9 :
                return false ;
            case 10 :
                return false ;
            case 11 :
                return false ;
            case 12 :
                return false ;
            case 13 :
                return false ;
            case 14 :
                return false ;
            case 15 :
                F_Can_anchor_bottom = Value ;
                return true ;
            case 16 :
                F_Anchor_bottom = Value ;
                return true ;
            case 17 :
                F_Wrap = Value ;
                return true ;
            case 18 :
                return false ;
            case 19 :
                return false ;
            case 20 :
                F_Custom_background = Value ;
                return true ;
            case 21 :
                F_stop_handling = Value ;
                return true ;
            case 22 :
                return false ;
            case 23 :
                return false ;
            case 24 :
                return false ;
            case 25 :
                // This only stores the flag; nothing else runs when active changes through this
                // path.
                F_active = Value ;
                return true ;
            case 26 :
                F_Set_false = Value ;
                return true ;
            case 27 :
                return false ;
            case 28 :
                return false ;
            default :
                return false ;
          }
        }

        /// <summary>
        /// Stores a long for Handle, the four colour fields, debug_suspend, Interval and Precision
        /// (2, 8, 9, 18, 19, 22, 24, 27) and returns false for any other index. The value is not
        /// range-checked: index 24 with 500 sets F_Interval to 500, and a negative value is kept as
        /// given.
        /// </summary>
        public override bool RTTI_object_set_int( int index ,  long Value ,  int Index_in_array )
        {
          switch (index)
          {
            case 0 :
                return false ;
            case 1 :
                return false ;
            case 2 :
                F_Handle = Value ;
                return true ;
            case 3 :
                return false ;
            case 4 :
                return false ;
            case 5 :
                return false ;
            case 6 :
                return false ;
            case 7 :
                return false ;
            case 8 :
                F_local_foreground = Value ;
                return true ;
            case 9 :
                F_local_background = Value ;
                return true ;
            case 10 :
                return false ;
            case 11 :
                return false ;
            case 12 :
                return false ;
            case 13 :
                return false ;
            case 14 :
                return false ;
            case 15 :
                return false ;
            case 16 :
                return false ;
            case 17 :
                return false ;
            case 18 :
                F_Foreground = Value ;
                return true ;
            case 19 :
                F_Background = Value ;
                return true ;
            case 20 :
                return false ;
            case 21 :
                return false ;
            case 22 :
                F_debug_suspend = Value ;
                return true ;
            case 23 :
                return false ;
            case 24 :
                // Writing F_Interval here changes only the stored number.
                F_Interval = Value ;
                return true ;
            case 25 :
                return false ;
            case 26 :
                return false ;
            case 27 :
                F_Precision = Value ;
                return true ;
            case 28 :
                return false ;
            default :
                return false ;
          }
        }
        /// <summary>
        /// Only local_font_size (11), last_set_w (13) and last_set_h (14) take a double. Every
        /// other index, including the long fields, returns false.
        /// </summary>
        public override bool RTTI_object_set_real( int index ,  double Value ,  int Index_in_array )
        {
          switch (index)
          {
            case 0 :
                return false ;
            case 1 :
                return false ;
            case 2 :
                return false ;
            case 3 :
                return false ;
            case 4 :
                return false ;
            case 5 :
                return false ;
            case 6 :
                return false ;
            case 7 :
                return false ;
            case 8 :
                return false ;
            case 9 :
                return false ;
            case 10 :
                return false ;
            case 11 :
                F_local_font_size = Value ;
                return true ;
            case 12 :
                return false ;
            case 13 :
                F_last_set_w = Value ;
                return true ;
            case 14 :
                F_last_set_h = Value ;
                return true ;
            case 15 :
                return false ;
            case 16 :
                return false ;
            case 17 :
                return false ;
            case 18 :
                return false ;
            case 19 :
                return false ;
            case 20 :
                return false ;
            case 21 :
                return false ;
            case 22 :
                return false ;
            case 23 :
                return false ;
            case 24 :
                return false ;
            case 25 :
                return false ;
            case 26 :
                return false ;
            case 27 :
                return false ;
            case 28 :
                return false ;
            default :
                return false ;
          }
        }

        /// <summary>
        /// Covers the same five string fields the getter reads. A null Value is stored as given,
        /// and an unknown index falls through the switch to return false.
        /// </summary>
        public override bool RTTI_object_set_string( int index ,  String Value ,  int Index_in_array )
        {
          switch (index)
          {
            case 0 :
                return false ;
            case 1 :
                F_Alias = Value;
                return true ;
            case 2 :
                return false ;
            case 3 :
                F_Parent_column = Value;
                return true ;
            case 4 :
                F_local_caption = Value;
                return true ;
            case 5 :
                return false ;
            case 6 :
                return false ;
            case 7 :
                return false ;
            case 8 :
                return false ;
            case 9 :
                return false ;
            case 10 :
                F_local_font_face = Value;
                return true ;
            case 11 :
                return false ;
            case 12 :
                F_local_font_styles = Value;
                return true ;
            case 13 :
                return false ;
            case 14 :
                return false ;
            case 15 :
                return false ;
            case 16 :
                return false ;
            case 17 :
                return false ;
            case 18 :
                return false ;
            case 19 :
                return false ;
            case 20 :
                return false ;
            case 21 :
                return false ;
            case 22 :
                return false ;
            case 23 :
                return false ;
            case 24 :
                return false ;
            case 25 :
                return false ;
            case 26 :
                return false ;
            case 27 :
                return false ;
            case 28 :
                return false ;
          }
          return false ;
        }

        #endregion // RTTI

        #region Write

        /// <summary>
        /// Hides the base member and returns the write target cast to C_Timer. New and New_nofields
        /// set it to the object itself; for the NONE instance it is the dummy. The cast throws if
        /// write holds an object of another type.
        /// </summary>
        public new C_Timer Write
        {
          get { return (C_Timer) write ; }
          set { write = value ; }
        }
        #endregion // Write

        #region New

        /// <summary>
        /// Returns the hard link of a fully initialised timer. The steps run in order: the
        /// constructor installs Methods_C_Timer, the hard and weak links are made, Write points at
        /// the object itself, the method object's This_obj is bound, then scalar defaults are set
        /// before object-valued ones.
        /// </summary>
        public static AL4.Ref_obj New()
        {
          C_Timer Result = new C_Timer() ;
          // The hard link is what callers receive. The weak link's Obj is what the method object
          // is bound to two lines below.
          Result.hard_link = new AL4.Ref_obj( Result , 0 ) ;
          Result.weak_link = new AL4.Ref_obj( Result , 1 ) ;

          // Must run before any writes made through write, such as those in M_New_timer, or they
          // would go to a missing target.
          Result.Write = Result ;
          Result.Do.This_obj = Result.weak_link.Obj ;

          // Scalar defaults come first. Do_init_fields_not_simple needs C_Form's NONE object and
          // allocates a rectangle.
          Do_init_fields_simple(Result);
          Do_init_fields_not_simple(Result);

          return Result.hard_link ;
        }


        /// <summary>
        /// Gives the scalar fields listed in the RTTI table their defaults: empty strings, zeros
        /// and false. The only non-zero values are Foreground -1 and Background -2.
        /// </summary>
        static public void Do_init_fields_simple(C_Timer Result)
        {
          Result.F_Alias = "";
          Result.F_Handle = 0;
          Result.F_Parent_column = "";
          Result.F_local_caption = "";
          Result.F_local_hidden = false;
          Result.F_local_disabled = false;
          Result.F_local_foreground = 0;
          Result.F_local_background = 0;
          Result.F_local_font_face = "";
          Result.F_local_font_size = 0;
          Result.F_local_font_styles = "";
          Result.F_last_set_w = (double) 0;
          Result.F_last_set_h = (double) 0;
          Result.F_Can_anchor_bottom = false;
          Result.F_Anchor_bottom = false;
          Result.F_Wrap = false;
          Result.F_Foreground = -1;
          Result.F_Background = -2;
          Result.F_Custom_background = false;
          Result.F_stop_handling = false;
          Result.F_debug_suspend = 0;
          Result.F_Interval = 0;
          Result.F_active = false;
          Result.F_Set_false = false;
          Result.F_Precision = 0;
        }

        /// <summary>
        /// Sets the two object-valued fields. It reads C_Form.NoneObj_C_Form.hard_link, so C_Form's
        /// NONE object must already exist or this throws NullReferenceException.
        /// </summary>
        static public void Do_init_fields_not_simple(C_Timer Result)
        {
          Result.F_Form_ = C_Form.NoneObj_C_Form.hard_link;
          Result.F_local_bounds = C_Geometry.St_rect.New();
        }

        /// <summary>
        /// Builds a bare instance for the NONE and dummy objects. The wiring matches New, except
        /// the hard link is created with 2 instead of 0 and neither Do_init_fields method is
        /// called.
        /// </summary>
        public static AL4.Ref_obj New_nofields()
        {
          C_Timer Result = new C_Timer() ;
          Result.hard_link = new AL4.Ref_obj( Result , 2 ) ;
          Result.weak_link = new AL4.Ref_obj( Result , 1 ) ;

          Result.Write = Result ;
          Result.Do.This_obj = Result.weak_link.Obj ;

          return Result.hard_link;
        }
        /// <summary>
        /// Calls New, then Owned_by(owner) on the new object, and returns the same hard link New
        /// produced.
        /// </summary>
        public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
        {
          AL4.Ref_obj Result;
          Result = New();
          Result.Obj.Owned_by(owner) ;
          return Result ;
        }
        #endregion // New

        // Init NONE and DUMMY

        public static void init_class_C_Timer()
        {
          // Both sentinels come from New_nofields, so they skip the field defaults and do not
          // depend on C_Form or C_Geometry being ready.
          NoneObj_C_Timer = (C_Timer) New_nofields().Obj ;
          // The NONE hard link's Count is forced to -1, and the object is flagged Is_NONE_object,
          // which distinguishes the sentinel from ordinary timers.
          NoneObj_C_Timer.hard_link.Count = -1 ;
          NoneObj_C_Timer.Is_NONE_object = true ;
          DummyObj_C_Timer = (C_Timer) New_nofields().Obj ;
          // Redirects the NONE object's write target to the dummy, so Write on NONE returns the
          // dummy instead of the sentinel.
          NoneObj_C_Timer.write = DummyObj_C_Timer ;
          // Replaces the Methods_C_Timer installed by the constructor with Noneclass_C_Timer on
          // both sentinels, so method calls on them take no action.
          NoneObj_C_Timer.DO = new Noneclass_C_Timer(NoneObj_C_Timer) ;
          DummyObj_C_Timer.DO = new Noneclass_C_Timer(DummyObj_C_Timer) ;
          return ;
        }

        /// <summary>
        /// Returns C_Control's NONE object rather than this class's; NONE_obj_instance below gives
        /// this class's own.
        /// </summary>
        public override AL4.AL4_object NONE_base_obj() { return C_Control.NoneObj_C_Control; }

        public override AL4.Ref_obj NONE_obj_instance()
        {
          // Throws NullReferenceException if init_class_C_Timer has not run, since NoneObj_C_Timer
          // is still null then.
          return C_Timer.NoneObj_C_Timer.hard_link;
        }

        // Method function in unit

        new public Methods_C_Timer Do
        {
            // Noneclass_C_Timer derives from Methods_C_Timer, so this cast also holds for the
            // sentinels.
            get { return (Methods_C_Timer) DO ; }
        }

        public C_Timer()
        {
          // Every construction path installs a fresh Methods_C_Timer here, including New_nofields.
          // init_class_C_Timer later swaps it out for the sentinels.
          DO = new Methods_C_Timer(this) ;
        }

        #region Construct and Destruct

        /// <summary>
        /// Result starts at the NONE hard link, so it is never null, and is then replaced by a new
        /// timer. Form, alias, interval and active=true are written through write before CONSTRUCT
        /// runs, so CONSTRUCT sees them. Example: a form, alias tick and interval 1000 give a
        /// constructed timer with F_Interval 1000 and F_active true.
        /// </summary>
        public static AL4.Ref_obj M_New_timer( AL4.Ref_obj X_Form ,  string X_Alias ,  long X_Interval )
        {
          AL4.Ref_obj Result = NoneObj_C_Timer.hard_link ;
          AL4.AL4_object.Object_assign_hard(ref Result , C_Timer.New().Obj ) ;
          // Form_ is assigned weakly, so the timer does not take a hard reference to its form.
          // X_Form must not be null, because its Obj is read here.
          AL4.AL4_object.Object_assign_weak(ref ((C_Timer) Result.Obj.write).F_Form_ , X_Form.Obj ) ;
          ((C_Timer) Result.Obj.write).F_Alias = X_Alias ;
          ((C_Timer) Result.Obj.write).F_Interval = X_Interval ;
          ((C_Timer) Result.Obj.write).F_active = true ;
          ((C_Control) Result.Obj).Do.CONSTRUCT() ;
          return Result ;
        }

        /// <summary>
        /// Identical to M_New_timer except that F_active is false when CONSTRUCT runs. Keep the two
        /// in step when changing either.
        /// </summary>
        public static AL4.Ref_obj M_New_inactive_timer( AL4.Ref_obj X_Form ,  string X_Alias ,  long X_Interval )
        {
          AL4.Ref_obj Result = NoneObj_C_Timer.hard_link ;
          AL4.AL4_object.Object_assign_hard(ref Result , C_Timer.New().Obj ) ;
          AL4.AL4_object.Object_assign_weak(ref ((C_Timer) Result.Obj.write).F_Form_ , X_Form.Obj ) ;
          ((C_Timer) Result.Obj.write).F_Alias = X_Alias ;
          ((C_Timer) Result.Obj.write).F_Interval = X_Interval ;
          ((C_Timer) Result.Obj.write).F_active = false ;
          ((C_Control) Result.Obj).Do.CONSTRUCT() ;
          return Result ;
        }
        #endregion // Construct and Destruct
    } // C_Timer

    // Noneclass for C_Timer

    public class Noneclass_C_Timer : Methods_C_Timer
    {
        /// <summary>
        /// Method table for the NONE and dummy timers. Every override returns without acting,
        /// queries answer false, and M_Bounds gives the NONE rectangle, so calls on the sentinels
        /// change nothing.
        /// </summary>
        public Noneclass_C_Timer(C_Timer obj_this) : base(obj_this) {}
        public override void Erase() { return; }

        public override bool M_visual() { return false ; }

        public override void M_create_control() { return; }

        public override void M_Set_interval(long X_Value) { return; }

        public override bool M_Active() { return false ; }

        public override void M_Set_active(bool X_Value) { return; }

        public override void M_Begin_precision(long X_Millisec) { return; }

        public override void M_End_precision() { return; }

        /// <summary>
        /// Returns the shared NONE rectangle's hard link rather than allocating a new one.
        /// </summary>
        public override AL4.Ref_obj M_Bounds() { return C_Geometry.St_rect.NoneObj_St_rect.hard_link ; }

    } // Noneclass_C_Timer

    // Methods.C_WebP . base AL4_object

    public class Methods_C_WebP : AL4.Methods_AL4_object
    {

         /// <summary>
         /// Falls back to C_WebP's NONE instance when no object is bound, so it is not null once
         /// init_class_C_WebP has run. Otherwise it casts This_obj, which throws if This_obj is not
         /// a C_WebP.
         /// </summary>
         new public C_WebP THIS
         {
             get
             {
                if (This_obj == null) return C_WebP.NoneObj_C_WebP ;
                return (C_WebP) This_obj ;
           }
        }

        /// <summary>
        /// Binds the wrapper to its object; C_WebP's constructor passes itself here.
        /// </summary>
        public Methods_C_WebP(C_WebP obj_this)
        {
           This_obj = obj_this ;
        }
        /// <summary>
        /// Leaves This_obj unset, in which case THIS yields the NONE instance.
        /// </summary>
        public Methods_C_WebP() {}

    }  // Methods_C_WebP

}  // AL4_project
