using System;
using System.Collections.Generic;
using System.Globalization;
namespace AL4
{
   // Run-time services called by the generated code: recursion guard, exception sink, NONE tests, checked cast,
   // "safe" arithmetic, AL4 string primitives (0-based indexes, inclusive end index), text tables, error list,
   // execution limits (read by Limit_handler), trace stack.
   public class AL4_system
      {
      // ---- recursion guard of every generated method ----
      [ThreadStatic]
      public static int Recursion_counter ;
      public static int Max_recursion_deep = 1000 ;
      // ---- program ----
      public static List<string> System_parameters = new List<string> () ;
      public static bool Need_console ;
      // the AL4 "TEST" stage: file changes and external programs are refused (C_System_functions.M_Stop_if_test)
      public static bool TEST_stage = "TEST".Equals(Environment.GetEnvironmentVariable("AL4_STAGE"), StringComparison.OrdinalIgnoreCase) ;
      // ---- text tables: Localize_str[First_localize_item_C_X + n] = text, Localize_name = key of the same line.
      // They start as the built-in untranslated table; C_NATIVE_Localize_str.M_Set_translated_strings overwrites them ----
      public static string[] Localize_str ;
      public static string[] Localize_name ;
      // ---- errors ----
      public static List<string> Errors = new List<string> () ;
      // ---- execution limits (parallel lists read by Limit_handler.Handler) ----
      public static List<int> id_limits = new List<int> () ;
      public static List<int> kind_limits = new List<int> () ;
      public static List<long> value_limits = new List<long> () ;
      public static long total_func ;
      public static long total_loops ;
      static int Last_limit_id ;
      // ---- trace stack (function ids) ----
      public static long[] stack_functions = new long[2 * 1000] ;
      public static long[] Stack_functions
         {
         get 
            {
            return stack_functions ;
            }
         set 
            {
            stack_functions = value ;
            }
         }
      public static int SP_fun ;
      public static int Level_trace_blocks ;
      static AL4_system( )
         {
         // lines of the built-in table: "[Section]" (no text) or "key=text"
         DynAStr lines = new DynAStr () ;
         NATIVE_Localize_str.do_Get_untranslated_strings(lines);
         Localize_str = new string[lines.Count] ;
         Localize_name = new string[lines.Count] ;
         for (int i = 0 ; i < lines.Count ; i++ )
            {
            string line = lines.get_str(i) ;
            int eq = line.StartsWith("[") ? -1 : line.IndexOf('=') ;
            Localize_name[i] = eq < 0 ? line : line.Substring(0, eq) ;
            Localize_str[i] = eq < 0 ? "" : line.Substring(eq + 1) ;
            }
         }
      public static bool Is_TEST_stage( )
         {
         return TEST_stage;
         }
      // exception sink of the generated catch blocks: records the error, never throws (the caller decides to rethrow)
      public static void Any_exception( Exception e)
         {
         try
            {
            Add_error_descr(e.GetType().Name + ": " + e.Message);
            }
         catch (Exception )
            {
            }
         }
      public static void Add_error_descr( string text)
         {
         lock (Errors )
            {
            Errors.Add(text);
            }
         }
      public static int Errors_count( )
         {
         return Errors.Count;
         }
      public static void Reset_errors( )
         {
         lock (Errors )
            {
            Errors.Clear();
            }
         }
      public static void STOP( string message)
         {
         throw new Stop(message);
         }
      // ---- objects ----
      public static bool Is_none( Ref_obj  r)
         {
         return r == null || r.Obj == null || r.Obj.Is_NONE_object;
         }
      // checked down-cast: x when it is an instance of the class of the NONE object given, else that NONE object
      public static Ref_obj As_obj( Ref_obj  x, Ref_obj  none_of_target_class)
         {
         if (x != null && x.Obj != null && none_of_target_class.Obj.GetType().IsInstanceOfType(x.Obj) )
            {
            return x;
            }
         return none_of_target_class;
         }
      // ---- arithmetic ----
      public static double Safe_div( double a, double b)
         {
         return b == 0 ? 0.0 : a / b;
         }
      public static long Safe_div_int( long a, long b)
         {
         return b == 0 ? 0L : a / b;
         }
      public static long Safe_rest( long a, long b)
         {
         return b == 0 ? 0L : a % b;
         }
      public static long ShiftRight( long x, int n)
         {
         return (long)((ulong)x >> n);
         }
      public static long imin( long a, long b)
         {
         return a < b ? a : b;
         }
      public static long imax( long a, long b)
         {
         return a > b ? a : b;
         }
      // ---- strings ----
      public static string Str( long x)
         {
         return x.ToString(CultureInfo.InvariantCulture);
         }
      public static string Str( double x)
         {
         string s = x.ToString("G15", CultureInfo.InvariantCulture) ;
         if (s.IndexOf('E') >= 0 && !double.IsInfinity(x) )
            {
            s = x.ToString("0.###############", CultureInfo.InvariantCulture) ;
            }
         return s;
         }
      // leading integer of the text (after blanks and an optional sign); 0 if there is none
      public static long Int( string s)
         {
         long r = 0 ;
         int i = 0 ;
         bool neg = false ;
         if (s == null )
            {
            return 0;
            }
         while (i < s.Length && char.IsWhiteSpace(s[i]) )
            {
            i++ ;
            }
         if (i < s.Length && (s[i] == '-' || s[i] == '+') )
            {
            neg = s[i] == '-' ;
            i++ ;
            }
         for ( ; i < s.Length && s[i] >= '0' && s[i] <= '9' ; i++ )
            {
            r = unchecked(r * 10 + (s[i] - '0')) ;
            }
         return neg ? -r : r;
         }
      public static string Single_symbol( string s, long index)
         {
         if (s == null || index < 0 || index >= s.Length )
            {
            return "";
            }
         return s[(int)index].ToString();
         }
      public static string Change_single_symbol( string s, long index, string ch)
         {
         if (s == null || index < 0 || index >= s.Length )
            {
            return s;
            }
         return s.Substring(0, (int)index) + ch + s.Substring((int)index + 1);
         }
      // s[from..to], both inclusive, clamped to the string
      public static string Substring( string s, long from, long to)
         {
         if (s == null )
            {
            return "";
            }
         if (from < 0 )
            {
            from = 0 ;
            }
         if (to > s.Length - 1 )
            {
            to = s.Length - 1 ;
            }
         if (to < from )
            {
            return "";
            }
         return s.Substring((int)from, (int)(to - from + 1));
         }
      public static int CompareSubstrWithStr( string s, long from, long to, string t)
         {
         return Math.Sign(string.CompareOrdinal(Substring(s, from, to), t ?? ""));
         }
      public static int CompareSubstrings( string a, string b, long a_from, long a_to, long b_from, long b_to)
         {
         return Math.Sign(string.CompareOrdinal(Substring(a, a_from, a_to), Substring(b, b_from, b_to)));
         }
      public static string ToUpper1( string s)
         {
         return s.ToUpperInvariant();
         }
      public static string ToLower1( string s)
         {
         return s.ToLowerInvariant();
         }
      // SQL LIKE, case-insensitive: % = any text, _ = one character
      public static bool like_str( string s, string pattern)
         {
         string rx = "^" + System.Text.RegularExpressions.Regex.Escape(pattern ?? "").Replace("%", ".*").Replace("_", ".") + "$" ;
         return System.Text.RegularExpressions.Regex.IsMatch(s ?? "", rx, System.Text.RegularExpressions.RegexOptions.IgnoreCase | System.Text.RegularExpressions.RegexOptions.Singleline);
         }
      // ---- array literals ----
      public static bool ArrayContains<T>( T[] array, T value)
         {
         return Array.IndexOf(array, value) >= 0;
         }
      public static bool ArrayContains( byte[] array, long value)
         {
         return value >= 0 && value <= 255 && Array.IndexOf(array, (byte)value) >= 0;
         }
      public static string[] Create_array_str( params string[] items)
         {
         return items;
         }
      public static long[] Create_array_long( params long[] items)
         {
         return items;
         }
      public static byte[] Create_array_byte( params int[] items)
         {
         byte[] r = new byte[items.Length] ;
         for (int i = 0 ; i < items.Length ; i++ )
            {
            r[i] = (byte)items[i] ;
            }
         return r;
         }
      // ---- output ----
      public static void Write( string s)
         {
         Console.Write(s);
         }
      public static void WriteLine( string s)
         {
         Console.WriteLine(s);
         }
      public static void Write_direct( string s)
         {
         Console.Write(s);
         Console.Out.Flush();
         }
      // ---- execution limits: var id = limit_by_time(ms, 0); try {...} catch (E_Limit_exceeded e) {...} finally { dismiss_limit(id); } ----
      public static long Now_ms_since_1970( )
         {
         return (long)DateTime.Now.Subtract(new DateTime(1970, 1, 1)).TotalMilliseconds;
         }
      public static int limit_by_time( int milliseconds, int reserved)
         {
         lock (id_limits )
            {
            int id = ++Last_limit_id ;
            id_limits.Add(id);
            kind_limits.Add(0);
            value_limits.Add(Now_ms_since_1970() + milliseconds);
            return id;
            }
         }
      public static void dismiss_limit( int id)
         {
         lock (id_limits )
            {
            int i = id_limits.IndexOf(id) ;
            if (i >= 0 )
               {
               id_limits.RemoveAt(i);
               kind_limits.RemoveAt(i);
               value_limits.RemoveAt(i);
               }
            }
         }
      // ---- trace stack: stack_functions[0 .. SP_fun-1] = ids of the functions on the stack ----
      public static int Get_trace_levels( )
         {
         return SP_fun;
         }
      public static string Get_trace_fun( int level)
         {
         if ((uint)level >= (uint)SP_fun || level >= stack_functions.Length )
            {
            return "";
            }
         return "#" + stack_functions[level];
         }
      // how many times the function of this level is on the stack up to this level (its recursion depth)
      public static long Get_trace_counter( int level)
         {
         if ((uint)level >= (uint)SP_fun || level >= stack_functions.Length )
            {
            return 0;
            }
         long n = 0 ;
         for (int i = 0 ; i <= level ; i++ )
            {
            if (stack_functions[i] == stack_functions[level] )
               {
               n++ ;
               }
            }
         return n;
         }
      // writes the counters of calls and loops, then resets them
      public static void Profiler_save_reset( )
         {
         Write_direct("AL4 profiler: functions " + total_func + ", loops " + total_loops + Environment.NewLine);
         total_func = 0 ;
         total_loops = 0 ;
         }
      }
}
