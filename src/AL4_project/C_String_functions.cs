/*
 * Supplies static string helpers: affix tests and removal, substring search and replacement,
 * case-insensitive wildcard matching, joining and splitting arrays, padding, hex conversion, and
 * conversion between strings and byte arrays in several Unicode encodings. Most helpers build
 * their result by splicing pieces with AL4_system.Substring, which every call here treats as
 * taking inclusive start and end indices. The recursive helpers (M_fast_like and the M_do_merge
 * family) share the global AL4_system.Recursion_counter: each call increments it and then
 * decrements it in finally. If a call finds the counter past Max_recursion_deep, only the
 * outermost call swallows the resulting exception and returns an empty result. The rest of the
 * class is object plumbing: creation through New, NONE and dummy instances set up by
 * init_class_C_String_functions, and RTTI answers for the single static field DATA.
 */
using AL4;

namespace AL4_project {
  public class C_String_functions: AL4_object {
    public override int RTTI_object_type() {
      return ((int)(58));
    }
    public static int First_localize_item_C_String_functions;
    #region Class methods
    /// <summary>
    /// Appends X_Trail only when X_S does not already end with it, so applying it twice is
    /// harmless: ("dir", "/") gives "dir/", and ("dir/", "/") stays "dir/".
    /// </summary>
    public static string M_Add_trail(string X_S, string X_Trail) {
      string Result = "";
      if (M_Ending(X_S, X_Trail)) {
        Result = X_S;
        return Result;
      }
      Result = X_S + X_Trail;
      return Result;
    }
    
    /// <summary>
    /// An empty path stays empty rather than becoming a lone separator; any other path gets exactly
    /// one trailing platform separator.
    /// </summary>
    public static string M_Trailing_slash(string X_P) {
      string Result = "";
      if ("".Equals(X_P)) {
        return Result;
      }
      Result = M_Add_trail(X_P, M_Path_sep());
      return Result;
    }
    
    public static string M_Path_sep() {
      string Result = "";
      Result = System.IO.Path.DirectorySeparatorChar.ToString();
      return Result;
    }
    
    /// <summary>
    /// When X_S ends with X_T, keeps indices 0..Length-1-T.Length inclusive, which is the string
    /// minus its suffix: ("abc/", "/") keeps 0..2, giving "abc". Otherwise it returns X_S
    /// unchanged.
    /// </summary>
    public static string M_Remove_trailing(string X_S, string X_T) {
      string Result = "";
      Result = X_S;
      if (M_Ending(X_S, X_T)) {
        Result = AL4_system.Substring(X_S, 0, X_S.Length - 1 - X_T.Length);
      }
      return Result;
    }
    
    /// <summary>
    /// Same computation as M_Remove_trailing.
    /// </summary>
    public static string M_Remove_ending(string X_S, string X_T) {
      string Result = "";
      Result = X_S;
      if (M_Ending(X_S, X_T)) {
        Result = AL4_system.Substring(X_S, 0, X_S.Length - 1 - X_T.Length);
      }
      return Result;
    }
    
    /// <summary>
    /// When X_S starts with X_T, keeps indices X_T.Length through the last index, dropping the
    /// prefix. Otherwise it returns X_S unchanged.
    /// </summary>
    public static string M_Remove_starting(string X_S, string X_T) {
      string Result = "";
      Result = X_S;
      if (M_Starting(X_S, X_T)) {
        Result = AL4_system.Substring(X_S, X_T.Length, X_S.Length - 1);
      }
      return Result;
    }
    
    /// <summary>
    /// Removes the first remaining occurrence of X_W on each pass and stops as soon as IndexOf
    /// finds none. The countdown loop only caps the number of passes at the original length of X_S.
    /// </summary>
    public static string M_Exclude(string X_S, string X_W) {
      string Result = "";
      long I = 0;
      long P = 0;
      Result = X_S;
      for (I = (Result.Length - 1); ((long)(I)) > ((long)((0 - 1))); I += (-1)) {
        P = Result.IndexOf(X_W);
        if (P < 0) {
          return Result;
        }
        // Joins the text before the match (indices 0..P-1) with the text after it, which starts at
        // P + X_W.Length.
        Result = (AL4_system.Substring(Result, 0, ((int)(P - 1))) + AL4_system.Substring(Result, ((int)(P + X_W.Length)), Result.Length - 1));
      }
      return Result;
    }
    
    /// <summary>
    /// Same as M_Exclude.
    /// </summary>
    public static string M_Remove_all(string X_S, string X_W) {
      string Result = "";
      Result = M_Exclude(X_S, X_W);
      return Result;
    }
    
    /// <summary>
    /// An empty X_B counts as a prefix of anything. Otherwise the first symbols are compared before
    /// the full range 0..X_B.Length-1 is compared with X_B.
    /// </summary>
    public static bool M_Starting(string X_S, string X_B) {
      bool Result = false;
      Result = (("".Equals(X_B)) || (((AL4_system.Single_symbol(X_B, 0)).Equals(AL4_system.Single_symbol(X_S, 0)))&&((AL4_system.CompareSubstrWithStr(X_S, 0, X_B.Length - 1, X_B) == 0))));
      return Result;
    }
    
    /// <summary>
    /// Compares the last X_E.Length symbols of X_S, from index Length - E.Length through Length-1,
    /// with X_E.
    /// </summary>
    public static bool M_Ending(string X_S, string X_E) {
      bool Result = false;
      Result = (AL4_system.CompareSubstrWithStr(X_S, X_S.Length - 1 - X_E.Length + 1, X_S.Length - 1, X_E) == 0);
      return Result;
    }
    
    /// <summary>
    /// Tries every start from Length - W.Length down to 0 and returns the first, which is the
    /// highest, index where X_W matches. Returns -1 when there is no match.
    /// </summary>
    public static long M_Find_last(string X_S, string X_W) {
      long Result = 0;
      long N = 0;
      long I = 0;
      N = X_W.Length - 1;
      for (I = (X_S.Length - X_W.Length); ((long)(I)) > ((long)((0 - 1))); I += (-1)) {
        if ((AL4_system.CompareSubstrWithStr(X_S, ((int)(I)), ((int)(I + N)), X_W) == 0)) {
          Result = I;
          return Result;
        }
      }
      Result = -1;
      return Result;
    }
    
    /// <summary>
    /// Forward version of M_Find_last: it scans starts from X_From up to Length - W.Length and
    /// returns -1 when there is no match.
    /// </summary>
    public static long M_Find_from(string X_S, long X_From, string X_W) {
      long Result = 0;
      long N = 0;
      long I = 0;
      N = X_W.Length - 1;
      for (I = X_From; ((long)(I)) <= ((long)(X_S.Length - X_W.Length)); I += 1) {
        if ((AL4_system.CompareSubstrWithStr(X_S, ((int)(I)), ((int)(I + N)), X_W) == 0)) {
          Result = I;
          return Result;
        }
      }
      Result = -1;
      return Result;
    }
    
    /// <summary>
    /// Unlike IndexOf, returns X_S.Length instead of -1 when X_Patt is absent, so the result can
    /// always be used as a cut point.
    /// </summary>
    public static long M_Find_pos(string X_S, string X_Patt) {
      long Result = 0;
      Result = X_S.IndexOf(X_Patt);
      if (Result < 0) {
        Result = X_S.Length;
      }
      return Result;
    }
    
    /// <summary>
    /// Returns X_S when X_Cond is true and the empty string otherwise.
    /// </summary>
    public static string M_if(bool X_Cond, string X_S) {
      string Result = "";
      if (X_Cond) {
        Result = X_S;
      }
      return Result;
    }
    
    public static string M_if_else(bool X_Cond, string X_S, string X_E) {
      string Result = "";
      if (X_Cond) {
        Result = X_S;
      }
      else {
        Result = X_E;
      }
      return Result;
    }
    
    public static string M_if_debug(string X_S) {
      string Result = "";
      return Result;
    }
    
    /// <summary>
    /// Makes the match case-insensitive by lowering both the text and the pattern, then starts the
    /// matcher at position 0 in both.
    /// </summary>
    public static bool M_Like(string X_S1, string X_S2) {
      bool Result = false;
      Result = M_fast_like(M_Lower(X_S1), M_Lower(X_S2), 0, 0);
      return Result;
    }
    
    /// <summary>
    /// Matches X_S1 from X_Pos1 against pattern X_S2 from X_Pos2. In the pattern, "?" matches any
    /// one symbol and "%" matches any run of symbols, including an empty one. Any other pattern
    /// symbol must equal the text symbol. A "%" facing a literal "%" in the text is first consumed
    /// as an ordinary equal symbol.
    /// </summary>
    public static bool M_fast_like(string X_S1, string X_S2, long X_Pos1, long X_Pos2) {
      // The depth check comes before the increment and outside the try, so the exception
      // propagates to the caller's catch while the counter is still balanced.
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
        throw new TooDeepRecursionException();
      }
      AL4_system.Recursion_counter += 1;
      bool Result = false;
      long J = 0;
      long I = 0;
      long F = 0;
      long E = 0;
      bool L = false;
      bool M = false;
      long A = 0;
      try {
        J = X_Pos2;
        for (I = X_Pos1; ((long)(I)) < ((long)(X_S1.Length - 1 + 1)); I += 1) {
          // The pattern ran out while text remains, so the match fails.
          if (((long)(J)) >= ((long)(X_S2.Length))) {
            return Result;
          }
          if (((AL4_system.Single_symbol(X_S2, ((int)(J)))).Equals(AL4_system.Single_symbol(X_S1, ((int)(I)))))||(((AL4_system.Single_symbol(X_S2, ((int)(J)))).Equals("?")))) {
            J += 1;
          }
          else {
            if (((AL4_system.Single_symbol(X_S2, ((int)(J)))).Equals("%"))) {
              // A "%" at the very end of the pattern accepts the whole rest of the text.
              if (((long)(J)) >= ((long)(X_S2.Length - 1))) {
                Result = true;
                return Result;
              }
              F = I;
              E = J + 1;
              L = (M_Find_last(X_S2, "%") >= ((long)(E)));
              M = (M_Find_last(X_S2, "?") >= ((long)(E)));
              // When no "%" or "?" follows, the rest of the pattern is literal and must match the
              // end of the text. F is moved right so both ranges end together. Example:
              // "hello.txt" against "h%.txt" gives F = 9 - 4 = 5, and text[5..8] ".txt" is
              // compared with pattern[2..5].
              if ((!L && (!M))){
                if ((((long)((X_S1.Length - F))) > ((long)((X_S2.Length - E))))) {
                  F = (X_S1.Length - (X_S2.Length - E));
                }
                Result = (AL4_system.CompareSubstrings(X_S1, X_S2, ((int)(F)), (X_S1.Length - 1), ((int)(E)), (X_S2.Length - 1)) == 0);
                return Result;
              }
              // Otherwise it backtracks: it tries letting "%" absorb no symbols, then one, two and
              // so on, by recursing from each text start A with the pattern resuming after the
              // "%".
              Result = M_fast_like(X_S1, X_S2, F, E);
              if (Result) {
                return Result;
              }
              for (A = (F + 1); ((long)(A)) <= ((long)(X_S1.Length - 1)); A += 1) {
                Result = M_fast_like(X_S1, X_S2, A, E);
                if (Result) {
                  return Result;
                }
              }
            }
            // A literal mismatch, or a "%" for which every backtracking attempt failed, ends here
            // with false.
            return Result;
          }
        }
        // The text is used up. The match succeeds if the pattern is also used up, or if what is
        // left is "%"s, which is checked by recursing on an empty text.
        if (((long)(J)) == ((long)(X_S2.Length))) {
          Result = true;
          return Result;
        }
        if (((AL4_system.Single_symbol(X_S2, ((int)(J)))).Equals("%"))) {
          Result = M_fast_like("", X_S2, 0, J + 1);
        }
        return Result;
      } catch (TooDeepRecursionException Ex) {
        AL4_system.Any_exception(Ex);
        // Only nested calls rethrow. The outermost call, where the counter is still 1 here,
        // reports the exception and falls through to return false.
        if (AL4_system.Recursion_counter > 1) {
          throw;
        }
      } finally {
        // Runs on every exit, including early returns, so the shared counter returns to its value
        // before the call.
        AL4_system.Recursion_counter -= 1;
      }
      return false;
    }
    
    /// <summary>
    /// Casts the number to a UTF-16 char, so values above 0xFFFF wrap.
    /// </summary>
    public static string M_Char(long X_I) {
      string Result = "";
      Result = ((char)(X_I)).ToString();
      return Result;
    }
    
    public static long M_Ord(string X_Ch) {
      long Result = 0;
      // Appending '\0' guarantees that the char array is never empty, so an empty X_Ch yields 0
      // instead of an index error. Only the first UTF-16 unit is used.
      Result = (int)(System.Convert.ToChar((string.Concat(X_Ch, '\0')).ToCharArray()[0]));
      return Result;
    }
    
    public static string M_Upper(string X_S) {
      string Result = "";
      Result = AL4_system.ToUpper1(X_S);
      return Result;
    }
    
    public static string M_Lower(string X_S) {
      string Result = "";
      Result = AL4_system.ToLower1(X_S);
      return Result;
    }
    
    public static bool M_Contains(ArrayStr X_A, string X_Value, bool X_Ignore_case) {
      bool Result = false;
      Result = (M_Index_of(X_A, X_Value, X_Ignore_case) >= 0);
      return Result;
    }
    
    /// <summary>
    /// With X_Ignore_case it lowers X_Value once, lowers each element in turn, and returns the
    /// first matching index or -1. Otherwise it relies on the array's own IndexOf.
    /// </summary>
    public static long M_Index_of(ArrayStr X_A, string X_Value, bool X_Ignore_case) {
      long Result = 0;
      string Z = "";
      string P = "";
      if (X_Ignore_case) {
        Z = M_Lower(X_Value);
        for (int R = X_A.Count, I = 0; I < R; I++) {
          P = X_A.get_str(I);
          if (Z.Equals(M_Lower(P))) {
            Result = I;
            return Result;
          }
        }
        Result = -1;
      }
      else {
        Result = X_A.IndexOf(X_Value);
      }
      return Result;
    }
    
    /// <summary>
    /// Returns the text after the first X_Sep, or the empty string when X_Sep is absent.
    /// </summary>
    public static string M_After(string X_S, string X_Sep) {
      string Result = "";
      long J = 0;
      J = X_S.IndexOf(X_Sep);
      if (J >= 0) {
        Result = AL4_system.Substring(X_S, ((int)(J + X_Sep.Length)), X_S.Length - 1);
      }
      return Result;
    }
    
    /// <summary>
    /// Returns the text before the first X_Sep (indices 0..J-1), or the empty string when X_Sep is
    /// absent.
    /// </summary>
    public static string M_Before(string X_S, string X_Sep) {
      string Result = "";
      long J = 0;
      J = X_S.IndexOf(X_Sep);
      if (J >= 0) {
        Result = AL4_system.Substring(X_S, 0, ((int)(J - 1)));
      }
      return Result;
    }
    
    public static string M_Trim(string X_S) {
      string Result = "";
      Result = C_NATIVE_String_functions.M_Trim_string(X_S);
      return Result;
    }
    
    public static string M_TrimR(string X_S) {
      string Result = "";
      Result = C_NATIVE_String_functions.M_Trim_right_string(X_S);
      return Result;
    }
    
    public static string M_TrimL(string X_S) {
      string Result = "";
      Result = C_NATIVE_String_functions.M_Trim_left_string(X_S);
      return Result;
    }
    
    /// <summary>
    /// Calls the same native right trim as M_TrimR. M_LTrim likewise matches M_TrimL.
    /// </summary>
    public static string M_RTrim(string X_S) {
      string Result = "";
      Result = C_NATIVE_String_functions.M_Trim_right_string(X_S);
      return Result;
    }
    
    public static string M_LTrim(string X_S) {
      string Result = "";
      Result = C_NATIVE_String_functions.M_Trim_left_string(X_S);
      return Result;
    }
    
    /// <summary>
    /// X_Dest is always cleared first. An empty X_S returns an empty list without calling the
    /// native splitter.
    /// </summary>
    public static void M_Split(ArrayStr X_Dest, string X_S, string X_By) {
      X_Dest.Clear();
      if ("".Equals(X_S)) {
        return;
      }
      C_NATIVE_String_functions.M_Split_string_native(X_Dest, X_S, X_By);
    }
    
    /// <summary>
    /// Same as M_Split with the first two parameters swapped.
    /// </summary>
    public static void M_Split_to(string X_S, ArrayStr X_Dest, string X_By) {
      M_Split(X_Dest, X_S, X_By);
    }
    
    public static string M_Merge(ArrayReal X_S, string X_Sep) {
      string Result = "";
      Result = M_do_merge(X_S, X_Sep, 0);
      return Result;
    }
    
    public static string M_Merge_strings(ArrayInt X_S, string X_Sep) {
      string Result = "";
      Result = M_do_merge_strings(X_S, X_Sep, 0);
      return Result;
    }
    
    public static string M_Merge1(ArrayStr X_S, string X_Sep) {
      string Result = "";
      Result = M_do_merge1(X_S, X_Sep, 0);
      return Result;
    }
    
    /// <summary>
    /// Joins the values with X_Sep and gives the same text as a plain left-to-right join. Arrays of
    /// more than four items are split at Count/2 into slices 0..I-1 and I..Count-1, each joined
    /// recursively, with one separator between them. For 10 items the split is 0..4 and 5..9, and
    /// each half splits again at 2. Below depth 32 this limits each linear join to four items. At
    /// depth 32 and beyond, a slice is joined linearly whatever its size.
    /// </summary>
    public static string M_do_merge(ArrayReal X_S, string X_Sep, long X_L) {
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
        throw new TooDeepRecursionException();
      }
      AL4_system.Recursion_counter += 1;
      string Result = "";
      long I = 0;
      FixAReal L = new FixAReal(0);
      FixAReal J = new FixAReal(0);
      double A = 0;
      try {
        if ((X_S.Count > 4 && (((long)(X_L)) < ((long)32)))) {
          I = AL4_system.Safe_div_int(X_S.Count, 2);
          // The empty placeholder arrays are disposed before being replaced by slices. The finally
          // block clears them whether the join succeeds or fails.
          L.Dispose();
          L = new FixAReal(X_S,0,((int)(I - 1)));
          Result = M_do_merge(L, X_Sep, X_L + 1);
          Result += X_Sep;
          J.Dispose();
          J = new FixAReal(X_S,((int)(I)),X_S.Count - 1);
          Result += M_do_merge(J, X_Sep, X_L + 1);
          return Result;
        }
        // The linear join writes element 0 first and then adds separator and value for indices
        // 1..Count-1.
        Result = AL4_system.Str(X_S.get_real(0));
        for (int K = ((int)(AL4_system.imax(1, 0))), M = X_S.Count - 1 + 1; K < M; K++) {
          A = X_S.get_real(K);
          Result = Result + X_Sep + AL4_system.Str(A);
        }
        return Result;
      } catch (TooDeepRecursionException Ex) {
        AL4_system.Any_exception(Ex);
        if (AL4_system.Recursion_counter > 1) {
          throw;
        }
      } finally {
        AL4_system.Recursion_counter -= 1;
        L.Clear();
        J.Clear();
      }
      return "";
    }
    
    /// <summary>
    /// Same divide-and-join scheme as M_do_merge, but over integers, each formatted through
    /// AL4_system.Str as a double.
    /// </summary>
    public static string M_do_merge_strings(ArrayInt X_S, string X_Sep, long X_L) {
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
        throw new TooDeepRecursionException();
      }
      AL4_system.Recursion_counter += 1;
      string Result = "";
      long I = 0;
      FixAInt L = new FixAInt(0);
      FixAInt J = new FixAInt(0);
      long A = 0;
      try {
        if ((X_S.Count > 4 && (((long)(X_L)) < ((long)32)))) {
          I = AL4_system.Safe_div_int(X_S.Count, 2);
          L.Dispose();
          L = new FixAInt(X_S,0,((int)(I - 1)));
          Result = M_do_merge_strings(L, X_Sep, X_L + 1);
          Result += X_Sep;
          J.Dispose();
          J = new FixAInt(X_S,((int)(I)),X_S.Count - 1);
          Result += M_do_merge_strings(J, X_Sep, X_L + 1);
          return Result;
        }
        Result = AL4_system.Str(((double)(X_S.get_int(0))));
        for (int K = ((int)(AL4_system.imax(1, 0))), M = X_S.Count - 1 + 1; K < M; K++) {
          A = X_S.get_int(K);
          Result = Result + X_Sep + AL4_system.Str(((double)(A)));
        }
        return Result;
      } catch (TooDeepRecursionException Ex) {
        AL4_system.Any_exception(Ex);
        if (AL4_system.Recursion_counter > 1) {
          throw;
        }
      } finally {
        AL4_system.Recursion_counter -= 1;
        L.Clear();
        J.Clear();
      }
      return "";
    }
    
    /// <summary>
    /// Same divide-and-join scheme as M_do_merge, but over strings, which are concatenated without
    /// any formatting.
    /// </summary>
    public static string M_do_merge1(ArrayStr X_S, string X_Sep, long X_L) {
      if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep) {
        throw new TooDeepRecursionException();
      }
      AL4_system.Recursion_counter += 1;
      string Result = "";
      long I = 0;
      FixAStr L = new FixAStr(0);
      FixAStr J = new FixAStr(0);
      string A = "";
      try {
        if ((X_S.Count > 4 && (((long)(X_L)) < ((long)32)))) {
          I = AL4_system.Safe_div_int(X_S.Count, 2);
          L.Dispose();
          L = new FixAStr(X_S,0,((int)(I - 1)));
          Result = M_do_merge1(L, X_Sep, X_L + 1);
          Result += X_Sep;
          J.Dispose();
          J = new FixAStr(X_S,((int)(I)),X_S.Count - 1);
          Result += M_do_merge1(J, X_Sep, X_L + 1);
          return Result;
        }
        Result = X_S.get_str(0);
        for (int K = ((int)(AL4_system.imax(1, 0))), M = X_S.Count - 1 + 1; K < M; K++) {
          A = X_S.get_str(K);
          Result = Result + X_Sep + A;
        }
        return Result;
      } catch (TooDeepRecursionException Ex) {
        AL4_system.Any_exception(Ex);
        if (AL4_system.Recursion_counter > 1) {
          throw;
        }
      } finally {
        AL4_system.Recursion_counter -= 1;
        L.Clear();
        J.Clear();
      }
      return "";
    }
    
    /// <summary>
    /// Counts the positions whose single symbol equals X_C.
    /// </summary>
    public static long M_Count_char(string X_S, string X_C) {
      long Result = 0;
      long I = 0;
      for (I = 0; ((long)(I)) <= ((long)(X_S.Length - 1)); I += 1) {
        if ((X_C.Equals(AL4_system.Single_symbol(X_S, ((int)(I)))))) {
          Result += 1;
        }
      }
      return Result;
    }
    
    /// <summary>
    /// Replaces only the first occurrence. The result is the text before it, then X_T, then the
    /// text after the matched span.
    /// </summary>
    public static string M_Replace(string X_S, string X_F, string X_T) {
      string Result = "";
      long I = 0;
      Result = X_S;
      I = Result.IndexOf(X_F);
      if (I < 0) {
        return Result;
      }
      Result = (AL4_system.Substring(Result, 0, ((int)(I - 1))) + X_T + AL4_system.Substring(Result, ((int)(I + X_F.Length)), Result.Length - 1));
      return Result;
    }
    
    /// <summary>
    /// Replaces only the last occurrence, located with M_Find_last.
    /// </summary>
    public static string M_Replace_last(string X_S, string X_F, string X_T) {
      string Result = "";
      long I = 0;
      Result = X_S;
      I = M_Find_last(Result, X_F);
      if (I < 0) {
        return Result;
      }
      Result = (AL4_system.Substring(Result, 0, ((int)(I - 1))) + X_T + AL4_system.Substring(Result, ((int)(I + X_F.Length)), Result.Length - 1));
      return Result;
    }
    
    /// <summary>
    /// The match is found in lowered copies, but the splice is applied to the original text using
    /// X_F.Length. This relies on lowering keeping the positions and length of X_S and X_F
    /// unchanged.
    /// </summary>
    public static string M_Replace_no_case(string X_S, string X_F, string X_T) {
      string Result = "";
      long I = 0;
      Result = X_S;
      I = M_Lower(Result).IndexOf(M_Lower(X_F));
      if (I < 0) {
        return Result;
      }
      Result = (AL4_system.Substring(Result, 0, ((int)(I - 1))) + X_T + AL4_system.Substring(Result, ((int)(I + X_F.Length)), Result.Length - 1));
      return Result;
    }
    
    public static string M_Replace_no_case_last(string X_S, string X_F, string X_T) {
      string Result = "";
      long I = 0;
      Result = X_S;
      I = M_Find_last(M_Lower(Result), M_Lower(X_F));
      if (I < 0) {
        return Result;
      }
      Result = (AL4_system.Substring(Result, 0, ((int)(I - 1))) + X_T + AL4_system.Substring(Result, ((int)(I + X_F.Length)), Result.Length - 1));
      return Result;
    }
    
    /// <summary>
    /// Works from the end: each pass takes the last match in J, prepends X_T and the text after the
    /// match to Result, and cuts J back to the text before the match. Inserted text is therefore
    /// never searched again. Example: ("a.b.c", ".", "/") gives "/c", then "/b/c", and finally J
    /// "a" is prepended, giving "a/b/c".
    /// </summary>
    public static string M_Replace_all(string X_S, string X_F, string X_T) {
      string Result = "";
      long I = 0;
      long P = 0;
      string J = "";
      J = X_S;
      for (I = X_S.Length - 1; ((long)(I)) > ((long)((0 - 1))); I += (-1)) {
        P = M_Find_last(J, X_F);
        if (P < 0) {
          Result = J + Result;
          return Result;
        }
        Result = X_T + AL4_system.Substring(J, ((int)(P + X_F.Length)), J.Length - 1) + Result;
        J = AL4_system.Substring(J, 0, ((int)(P - 1)));
      }
      Result = J + Result;
      return Result;
    }
    
    /// <summary>
    /// Same backward scheme as M_Replace_all, but the search runs on lowered copies. Like
    /// M_Replace_no_case, it relies on lowering keeping positions and lengths.
    /// </summary>
    public static string M_Replace_all_no_case(string X_S, string X_F, string X_T) {
      string Result = "";
      long I = 0;
      long P = 0;
      string J = "";
      J = X_S;
      for (I = X_S.Length - 1; ((long)(I)) > ((long)((0 - 1))); I += (-1)) {
        P = M_Find_last(M_Lower(J), M_Lower(X_F));
        if (P < 0) {
          Result = J + Result;
          return Result;
        }
        Result = X_T + AL4_system.Substring(J, ((int)(P + X_F.Length)), J.Length - 1) + Result;
        J = AL4_system.Substring(J, 0, ((int)(P - 1)));
      }
      Result = J + Result;
      return Result;
    }
    
    /// <summary>
    /// A count of zero or less, or an empty X_What, gives the empty string. This lets callers pass
    /// a negative shortfall when padding, as M_Hex and M_S0 do.
    /// </summary>
    public static string M_Repeat(string X_What, long X_Count) {
      string Result = "";
      if (X_Count * X_What.Length <= 0) {
        return Result;
      }
      Result = M_do_repeat_string(X_What, X_Count);
      return Result;
    }
    
    public static string M_do_repeat_string(string X_What, long X_Count) {
      string Result = "";
      // The capacity is preset to the exact final length so appending never regrows the buffer.
      System.Text.StringBuilder Z = new System.Text.StringBuilder(X_What.Length * ((int)(X_Count)));
      for (int J = 0; J < X_Count; J++) {
        Z.Append(X_What);
      }
      Result = Z.ToString();
      return Result;
    }
    
    public static string M_Hex(long X_N, long X_Min) {
      string Result = "";
      long I = 0;
      long J = 0;
      long K = 0;
      long M = 0;
      I = X_N;
      for (J = 1; ((long)(J)) <= ((long)(0 + 20)); J += 1) {
        if (((long)(I)) == ((long)0)) {
          break;
        }
        K = I & 15;
        if (K < 10) {
          M = 48;
        }
        else {
          K -= 10;
          M = 65;
        }
        Result = M_Char(M + K) + Result;
        I = AL4_system.ShiftRight(I, 4);
      }
      Result = M_Repeat("0", X_Min - Result.Length) + Result;
      return Result;
    }
    
    public static string M_Hex2(long X_N) {
      string Result = "";
      Result = M_Hex(X_N, 2);
      return Result;
    }
    
    public static string M_Hex4(long X_N) {
      string Result = "";
      Result = M_Hex(X_N, 4);
      return Result;
    }
    
    /// <summary>
    /// Accumulates hex digits, in either case, from the left and stops at the first other symbol,
    /// returning the value so far: "1aZ" gives 1, then 26, then stops. The Length &gt; 0 guard
    /// keeps an empty symbol from counting as a digit, since IndexOf("") returns 0.
    /// </summary>
    public static long M_From_hex(string X_S) {
      long Result = 0;
      long I = 0;
      for (I = 0; ((long)(I)) <= ((long)(X_S.Length - 1)); I += 1) {
        if ((((AL4_system.Single_symbol(X_S, ((int)(I)))).Length > 0))&&(("0123456789".IndexOf(AL4_system.Single_symbol(X_S, ((int)(I))))) >= 0)) {
          Result = Result * 16 + M_Ord(AL4_system.Single_symbol(X_S, ((int)(I)))) - M_Ord("0");
        }
        else {
          if ((((AL4_system.Single_symbol(X_S, ((int)(I)))).Length > 0))&&(("ABCDEF".IndexOf(AL4_system.Single_symbol(X_S, ((int)(I))))) >= 0)) {
            Result = Result * 16 + M_Ord(AL4_system.Single_symbol(X_S, ((int)(I)))) - M_Ord("A") + 10;
          }
          else {
            if ((((AL4_system.Single_symbol(X_S, ((int)(I)))).Length > 0))&&(("abcdef".IndexOf(AL4_system.Single_symbol(X_S, ((int)(I))))) >= 0)) {
              Result = Result * 16 + M_Ord(AL4_system.Single_symbol(X_S, ((int)(I)))) - M_Ord("a") + 10;
            }
            else {
              return Result;
            }
          }
        }
      }
      return Result;
    }
    
    /// <summary>
    /// Pads with zeros to a width of X_Min, with the minus sign counted inside that width. Example:
    /// -5 with width 4 becomes "-" + "00" + "5" when Str gives "-5" and the first symbol is
    /// dropped.
    /// </summary>
    public static string M_S0(long X_N, long X_Min) {
      string Result = "";
      Result = AL4_system.Str(((double)(X_N)));
      if (X_N >= 0) {
        Result = M_Repeat("0", X_Min - Result.Length) + Result;
      }
      else {
        Result = AL4_system.Substring(Result, 1, Result.Length - 1);
        Result = "-" + M_Repeat("0", X_Min - Result.Length - 1) + Result;
      }
      return Result;
    }
    
    public static byte M_Inner_encoding() {
      byte Result = 0;
      Result = C_NATIVE_String_functions.M_Get_inner_encoding();
      return Result;
    }
    
    public static bool M_Encoding_supported(byte X_E) {
      bool Result = false;
      Result = C_NATIVE_String_functions.M_Is_encoding_supported(X_E);
      return Result;
    }
    
    /// <summary>
    /// Decodes with System.Text.Encoding.Default, whose code page depends on the runtime.
    /// </summary>
    public static string M_Bytes_to_ascii(ArrayByte X_B) {
      string Result = "";
      byte[] Z = new byte[X_B.Count];
      X_B.ToBytes(Z, 0, X_B.Count);
      Result = System.Text.Encoding.Default.GetString(Z);
      return Result;
    }
    
    public static string M_Bytes_to_utf8(ArrayByte X_B) {
      string Result = "";
      byte[] Z = new byte[X_B.Count];
      X_B.ToBytes(Z, 0, X_B.Count);
      Result = System.Text.Encoding.UTF8.GetString(Z);
      return Result;
    }
    
    public static string M_Bytes_to_utf7(ArrayByte X_B) {
      string Result = "";
      byte[] Z = new byte[X_B.Count];
      X_B.ToBytes(Z, 0, X_B.Count);
      Result = System.Text.Encoding.UTF7.GetString(Z);
      return Result;
    }
    
    public static string M_Bytes_to_utf16(ArrayByte X_B) {
      string Result = "";
      byte[] Z = new byte[X_B.Count];
      X_B.ToBytes(Z, 0, X_B.Count);
      Result = System.Text.Encoding.Unicode.GetString(Z);
      return Result;
    }
    
    public static string M_Bytes_to_utf16_big(ArrayByte X_B) {
      string Result = "";
      byte[] Z = new byte[X_B.Count];
      X_B.ToBytes(Z, 0, X_B.Count);
      Result = System.Text.Encoding.BigEndianUnicode.GetString(Z);
      return Result;
    }
    
    public static string M_Bytes_to_utf32(ArrayByte X_B) {
      string Result = "";
      byte[] Z = new byte[X_B.Count];
      X_B.ToBytes(Z, 0, X_B.Count);
      Result = System.Text.Encoding.UTF32.GetString(Z);
      return Result;
    }
    
    /// <summary>
    /// UTF32 decodes little-endian, so each complete group of four bytes is reversed first.
    /// Trailing bytes after the last complete group are left as they are.
    /// </summary>
    public static string M_Bytes_to_utf32_big(ArrayByte X_B) {
      string Result = "";
      byte[] Z = new byte[X_B.Count];
      X_B.ToBytes(Z, 0, X_B.Count);
      for (int J = 0; J <= Z.Length - 4; J += 4) {
        byte A = Z[J];
        byte F = Z[J + 1];
        byte E = Z[J + 2];
        byte L = Z[J + 3];
        Z[J] = L;
        Z[J + 1] = E;
        Z[J + 2] = F;
        Z[J + 3] = A;
      }
      Result = System.Text.Encoding.UTF32.GetString(Z);
      return Result;
    }
    
    public static void M_Bytes_from_default(ArrayByte X_D, string X_S) {
      C_NATIVE_String_functions.M_Get_bytes_from_default(X_D, X_S);
    }
    
    /// <summary>
    /// Requires X_D to actually be a DynAByte, since it is cast to set Capacity. Its previous
    /// contents are cleared, then the encoded bytes are appended one by one. The other
    /// M_Bytes_from_* methods follow the same pattern.
    /// </summary>
    public static void M_Bytes_from_ascii(ArrayByte X_D, string X_S) {
      X_D.Clear();
      byte[] Z = System.Text.Encoding.ASCII.GetBytes(X_S);
      ((DynAByte)((ArrayByte)(X_D))).Capacity = Z.Length;
      for (int J = 0; J < Z.Length; J++) {
        X_D.Add(Z[J]);
      }
    }
    
    public static void M_Bytes_from_utf8(ArrayByte X_D, string X_S) {
      X_D.Clear();
      byte[] Z = System.Text.Encoding.UTF8.GetBytes(X_S);
      ((DynAByte)((ArrayByte)(X_D))).Capacity = Z.Length;
      for (int J = 0; J < Z.Length; J++) {
        X_D.Add(Z[J]);
      }
    }
    
    public static void M_Bytes_from_utf7(ArrayByte X_D, string X_S) {
      X_D.Clear();
      byte[] Z = System.Text.Encoding.UTF7.GetBytes(X_S);
      ((DynAByte)((ArrayByte)(X_D))).Capacity = Z.Length;
      for (int J = 0; J < Z.Length; J++) {
        X_D.Add(Z[J]);
      }
    }
    
    public static void M_Bytes_from_utf16(ArrayByte X_D, string X_S) {
      X_D.Clear();
      byte[] Z = System.Text.Encoding.Unicode.GetBytes(X_S);
      ((DynAByte)((ArrayByte)(X_D))).Capacity = Z.Length;
      for (int J = 0; J < Z.Length; J++) {
        X_D.Add(Z[J]);
      }
    }
    
    public static void M_Bytes_from_utf16_big_endian(ArrayByte X_D, string X_S) {
      X_D.Clear();
      byte[] Z = System.Text.Encoding.BigEndianUnicode.GetBytes(X_S);
      ((DynAByte)((ArrayByte)(X_D))).Capacity = Z.Length;
      for (int J = 0; J < Z.Length; J++) {
        X_D.Add(Z[J]);
      }
    }
    
    public static void M_Bytes_from_utf32(ArrayByte X_D, string X_S) {
      X_D.Clear();
      byte[] Z = System.Text.Encoding.UTF32.GetBytes(X_S);
      ((DynAByte)((ArrayByte)(X_D))).Capacity = Z.Length;
      for (int J = 0; J < Z.Length; J++) {
        X_D.Add(Z[J]);
      }
    }
    
    /// <summary>
    /// Encodes little-endian UTF-32 and reverses each four-byte group. The encoder's output length
    /// is always a multiple of four, so the group loop never reads past the end.
    /// </summary>
    public static void M_Bytes_from_utf32_big_endian(ArrayByte X_D, string X_S) {
      X_D.Clear();
      byte[] Z = System.Text.Encoding.UTF32.GetBytes(X_S);
      for (int J = 0; J < Z.Length; J += 4) {
        byte A = Z[J];
        byte F = Z[J + 1];
        byte E = Z[J + 2];
        byte L = Z[J + 3];
        Z[J] = L;
        Z[J + 1] = E;
        Z[J + 2] = F;
        Z[J + 3] = A;
      }
      ((DynAByte)((ArrayByte)(X_D))).Capacity = Z.Length;
      for (int J = 0; J < Z.Length; J++) {
        X_D.Add(Z[J]);
      }
    }
    
    public static void M_Unicode16_to_Ansi(string X_U, ArrayByte X_A) {
      NATIVE_String_functions.Do_unicode16_to_ansi(X_U, X_A);
    }
    
    /// <summary>
    /// Puts the input in both slot 0 and slot 1 of a temporary DynAStr, lets M_do_Oem_to_string
    /// overwrite slot 1 with the converted text, and returns slot 1. An empty input returns the
    /// empty string straight away. Like the recursive helpers, the OutOfMemoryException handler
    /// rethrows only while the shared counter is above 1. The list is cleared on every exit.
    /// </summary>
    public static string M_Oem_to_string(string X_Oem) {
      string Result = "";
      DynAStr P = new DynAStr();
      try {
        if ("".Equals(X_Oem)) {
          return Result;
        }
        P.Add(X_Oem);
        P.Add(X_Oem);
        M_do_Oem_to_string(P);
        Result = P.get_str(1);
        return Result;
      } catch (System.OutOfMemoryException R) {
        AL4_system.Any_exception(R);
        if (AL4_system.Recursion_counter > 1) {
          throw;
        }
      } finally {
        P.Clear();
      }
      return "";
    }
    
    /// <summary>
    /// Expects at least two slots and replaces slot 1 with the conversion of slot 0.
    /// </summary>
    public static void M_do_Oem_to_string(ArrayStr X_S) {
      X_S[1] = NATIVE_String_functions.Do_oem_to_string(X_S[0]);
    }
    
    public static string M_Ansi_bytes_to_utf8(ArrayByte X_B) {
      string Result = "";
      return Result;
    }
    #endregion Class methods
    #region Static object base functionality
    /// <summary>
    /// Runs once before any use of the class. It fills the eight quoted encoding names and gives
    /// DATA one empty element, which is what the RTTI count reports.
    /// </summary>
    static C_String_functions() {
      First_localize_item_C_String_functions = 0;
      Names_E_encoding = new string[8] {
      "'DEFAULT'", "'ASCII'", "'UTF8'", "'UTF16'", "'UTF16_BIG'", "'UTF7'", "'UTF32'", 
      "'UTF32_BIG'"
      };
      DATA = new FixAStr(new string[1] {""});
    }
    /// <summary>
    /// Creates an instance, links it to itself through a hard and a weak Ref_obj, points Write at
    /// itself and Do.This_obj at the weak link's object, then runs both field initializers, which
    /// are empty here. Callers get the hard link.
    /// </summary>
    public new static AL4.Ref_obj New() {
      C_String_functions Result = new C_String_functions();
      Result.hard_link = new Ref_obj(Result, 0);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      Do_init_fields_simple(Result);
      Do_init_fields_not_simple(Result);
      return Result.hard_link;
    }
    public new static void Do_init_fields_simple(C_String_functions Result) {
    }
    public new static void Do_init_fields_not_simple(C_String_functions Result) {
    }
    /// <summary>
    /// Like New, but uses a different hard-link kind and skips the field initializers. Used to
    /// build the NONE and dummy instances.
    /// </summary>
    public new static AL4.Ref_obj New_nofields() {
      C_String_functions Result = new C_String_functions();
      Result.hard_link = new Ref_obj(Result, 2);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
    }
    /// <summary>
    /// Creates an instance through New and registers it as owned by the given owner before
    /// returning it.
    /// </summary>
    public new static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
      Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
    }
    /// <summary>
    /// Must run before NONE_obj_instance is used, since that method dereferences
    /// NoneObj_C_String_functions. The NONE instance gets a hard-link count of -1 and the NONE
    /// flag, and its write target is the dummy instance. Both instances get a Noneclass method set
    /// in place of the normal one.
    /// </summary>
    public static void init_class_C_String_functions()
     {
      NoneObj_C_String_functions = ((C_String_functions)(New_nofields().Obj));
      NoneObj_C_String_functions.hard_link.Count = -1;
      NoneObj_C_String_functions.Is_NONE_object = true;
      DummyObj_C_String_functions = ((C_String_functions)(New_nofields().Obj));
      NoneObj_C_String_functions.write = DummyObj_C_String_functions;
      NoneObj_C_String_functions.DO = new Noneclass_C_String_functions(((C_String_functions)(NoneObj_C_String_functions)));
      DummyObj_C_String_functions.DO = new Noneclass_C_String_functions(((C_String_functions)(DummyObj_C_String_functions)));
    }
    #endregion Static object base functionality
    #region Interface implementation
    public override AL4.AL4_object NONE_base_obj() {
      return null;
    }
    public override AL4.Ref_obj NONE_obj_instance() {
      return NoneObj_C_String_functions.hard_link;
    }
    #endregion Interface implementation
    #region External C# names
    /// <summary>
    /// Casts the shared DO slot set by the constructor to this class's method set.
    /// </summary>
    public Methods_C_String_functions Do {
      get {
        return ((Methods_C_String_functions)(this.DO));
      }
    }
    #endregion External C# names
    #region Instance constructors
    public C_String_functions()
     {
      DO = new Methods_C_String_functions(this);
      #region Init fields inplace
      #endregion Init fields inplace
    }
    #endregion Instance constructors
    #region RTTI
    /// <summary>
    /// Reports a single field, DATA, at index 0. Every other index gets the empty name and zero
    /// info.
    /// </summary>
    public override int RTTI_object_field_count()
     {
      return ((int)(1));
    }
    public override string RTTI_object_field_name(int index)
     {
      switch (index) {
        case 0:
          return "DATA";
      }
      return "";
    }
    public override int RTTI_object_info_field(int index, int What)
     {
      switch (index) {
        case 0:
          switch (What) {
            case 0:
              return ((int)(5));
            case 1:
              return ((int)(1));
            case 2:
              return ((int)(1));
            case 3:
              return ((int)(1));
            case 4:
              return DATA.Count;
          }
          break;
      }
      return 0;
    }
    /// <summary>
    /// All typed get and set hooks do nothing for every index: getters return the empty string and
    /// setters return false, leaving DATA unchanged.
    /// </summary>
    public override string RTTI_object_get_string(int index, int Index_in_array)
     {
      switch (index) {
        case 0:
          break;
      }
      return "";
    }
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
     {
      switch (index) {
        case 0:
          break;
      }
      return false;
    }
    public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
     {
      switch (index) {
        case 0:
          break;
      }
      return false;
    }
    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
     {
      switch (index) {
        case 0:
          break;
      }
      return false;
    }
    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
     {
      switch (index) {
        case 0:
          break;
      }
      return false;
    }
    #endregion RTTI
    #region Constants
    /// <summary>
    /// Holds the eight quoted encoding names, filled by the static constructor.
    /// </summary>
    public static string[] Names_E_encoding;
    #endregion Constants
    #region Variables
    #endregion Variables
    #region Arrays
    #endregion Arrays
    #region Objects
    #endregion Objects
    #region Static fields
    /// <summary>
    /// Set only by init_class_C_String_functions. The NONE instance writes through to the dummy
    /// instance.
    /// </summary>
    public static C_String_functions NoneObj_C_String_functions;
    public static C_String_functions DummyObj_C_String_functions;
    #endregion Static fields
    #region Fields
    public static FixAStr DATA;
    #endregion Fields
    #region Write properties
    /// <summary>
    /// Exposes the base write target typed as this class. New sets it to the instance itself.
    /// </summary>
    public C_String_functions Write {
      get {
        return ((C_String_functions)(this.write));
      }
      set {
        this.write = value;
      }
    }
    #endregion Write properties
    #region Read-only properties
    #endregion Read-only properties
    #region Temporary variables
    #endregion Temporary variables
    #region Exceptions
    #endregion Exceptions
  }
}
