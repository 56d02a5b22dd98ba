/*
 * Supplies native string helpers to the runtime. It gives fixed encoding answers, copies a string
 * into a byte array as ASCII, trims whitespace by treating every character up to code 32 as blank,
 * and splits on a separator string. Otherwise it follows the same object pattern as its sibling
 * classes: reflection reports type 95 and one static field, DATA. Instances are built by New,
 * New_nofields or New_owned, and init_class_C_NATIVE_String_functions must run before the shared
 * none instance is read.
 */
using System;

namespace AL4_project {
public class Methods_C_NATIVE_String_functions: AL4.Methods_AL4_object {

 public AL4_project.C_NATIVE_String_functions THIS {
      get {
           if (This_obj == null) { return AL4_project.C_NATIVE_String_functions.NoneObj_C_NATIVE_String_functions; }
           return This_obj as AL4_project.C_NATIVE_String_functions;
      }
 }

 public Methods_C_NATIVE_String_functions(C_NATIVE_String_functions obj_this) { This_obj = obj_this; }
 public Methods_C_NATIVE_String_functions() { }
 /// <summary>
 /// Only calls the base CONSTRUCT; this class adds no construction steps of its own.
 /// </summary>
 public override void CONSTRUCT() {
   base.CONSTRUCT();
   return;
    } // end of CONSTRUCT
}

public class C_NATIVE_String_functions : AL4.AL4_object {
     public static int First_localize_item_C_NATIVE_String_functions;
     public static C_NATIVE_String_functions NoneObj_C_NATIVE_String_functions;
     public static C_NATIVE_String_functions DummyObj_C_NATIVE_String_functions;

     public static AL4.FixAStr DATA;
   

     public override int RTTI_object_type() { return 95; }
     public override int RTTI_object_field_count() { return 1; }

     public override string RTTI_object_field_name(int index) {
          switch (index) {
               case 0: return "DATA";
          } return "";
     }

     public override int RTTI_object_info_field(int index, int What) {
          switch (index) {
               case 0: {
                    switch (What) {
                         case AL4.AL4_object.MEMO_IS_AN_ARRAY: return 5; 
                        case AL4.AL4_object.MEMO_ARRAY_UBOUND: return 1; 
                        case AL4.AL4_object.MEMO_ARRAY_LBOUND: return 1; 
                        case AL4.AL4_object.MEMO_ARRAY_CAPACITY: return 1; 
                        case AL4.AL4_object.MEMO_ARRAY_COUNT: return DATA.Count; 
                    }
               } break; 
          } return 0;
     }



     public override string RTTI_object_get_string(int index, int Index_in_array) {
          switch (index) {
                case 0: {
                    return "";
               } 
          } return "";

    }

     public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
          switch (index) {
              default: return false;
          }
     }

     public override bool RTTI_object_set_int(int index, System.Int64 Value, int Index_in_array) {
          switch (index) {
              default: return false;
          }
     }

     public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
          switch (index) {
              default: return false;
          }
     }

     public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
          switch (index) {
              default: return false;
          }
     } 

     public AL4_project.C_NATIVE_String_functions Write
     {
     get {
          return (AL4_project.C_NATIVE_String_functions)write;
     }
     set {
          write = value;
     }
     }


    public static AL4.Ref_obj New() {
     C_NATIVE_String_functions Result = new C_NATIVE_String_functions();
     Result.hard_link = new AL4.Ref_obj(Result, 0);
    Result.weak_link = new AL4.Ref_obj(Result, 1);
     Result.Write = Result;

     Result.Do.This_obj = Result.weak_link.Obj;

     Do_init_fields_simple(Result); Do_init_fields_not_simple(Result);
    return Result.hard_link;
    }

     public static void Do_init_fields_simple(C_NATIVE_String_functions Result) {
     }

     public static void Do_init_fields_not_simple(C_NATIVE_String_functions Result) {
     }

    public static AL4.Ref_obj New_nofields() {
     C_NATIVE_String_functions Result = new C_NATIVE_String_functions();
     Result.hard_link = new AL4.Ref_obj(Result, 2);
    Result.weak_link = new AL4.Ref_obj(Result, 1);
     Result.Write = Result;
     Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link;
    }


    public static AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
         AL4.Ref_obj Result = New();
         Result.Obj.Owned_by(owner);
         return Result;
     }

    public static void init_class_C_NATIVE_String_functions() 
    { 
     NoneObj_C_NATIVE_String_functions = New_nofields().Obj as C_NATIVE_String_functions;
     NoneObj_C_NATIVE_String_functions.hard_link.Count = -1; 
     NoneObj_C_NATIVE_String_functions.Is_NONE_object = true;
     DummyObj_C_NATIVE_String_functions = New_nofields().Obj as C_NATIVE_String_functions;
     NoneObj_C_NATIVE_String_functions.write = DummyObj_C_NATIVE_String_functions;
     NoneObj_C_NATIVE_String_functions.DO = new Noneclass_C_NATIVE_String_functions(NoneObj_C_NATIVE_String_functions); 
     DummyObj_C_NATIVE_String_functions.DO = new Noneclass_C_NATIVE_String_functions(DummyObj_C_NATIVE_String_functions); 
     } 

    public override AL4.AL4_object NONE_base_obj() { return null; }
    public override AL4.Ref_obj NONE_obj_instance() { return AL4_project.C_NATIVE_String_functions.NoneObj_C_NATIVE_String_functions.hard_link; }
		 
 public AL4_project.Methods_C_NATIVE_String_functions Do {
	 get {
		 return DO as AL4_project.Methods_C_NATIVE_String_functions;
	 }
 }
	 
 public C_NATIVE_String_functions()  { DO = new Methods_C_NATIVE_String_functions(this); }
 


 public static byte M_Get_inner_encoding() { byte Result = 0;
 Result = 3;
  return Result; }

 /// <summary>
 /// Answers true for every value of X_E, including 0 and 255.
 /// </summary>
 public static bool M_Is_encoding_supported(byte X_E) { bool Result = false;
 Result = true;
  return Result; }

 /// <summary>
 /// Clears X_D, sets its Capacity to the byte count, then appends the ASCII bytes of X_S one at a
 /// time. The .NET ASCII encoder turns each character above 127 into '?' (63), so "é1" becomes 63,
 /// 49. An empty string leaves X_D empty.
 /// </summary>
 public static void M_Get_bytes_from_default(AL4.ArrayByte X_D, string X_S) {
 byte[] Q_B;
 int Q_L;
 X_D.Clear();
 Q_B = System.Text.Encoding.ASCII.GetBytes(X_S);
 X_D.Capacity = Q_B.Length;
 for (Q_L = 0; Q_L < Q_B.Length; Q_L++) {
	 X_D.Add(Q_B[Q_L]);
 }
 return; }

 public static string M_Trim_string(string X_S) { string Result = "";
 // Applies C_String_functions.M_TrimR first and passes its result to M_TrimL.
 Result = C_String_functions.M_TrimL(C_String_functions.M_TrimR(X_S));
  return Result; }

 /// <summary>
 /// Scans from the left for the first character whose code exceeds 32 and returns the string from
 /// there on. Spaces, tabs, line breaks and other control characters are dropped, but a
 /// non-breaking space (160) is kept. "  ab " gives "ab ", and an empty or entirely blank string
 /// returns the empty Result.
 /// </summary>
 public static string M_Trim_left_string(string X_S) { string Result = "";
 int Q_I;
 for (Q_I = 0; Q_I < X_S.Length; Q_I++) {
	 if (X_S[Q_I] > 32) {
		 return X_S.Substring(Q_I);
	 }
 }
  return Result; }

 /// <summary>
 /// Mirror of the left trim: it scans from the end for the last character above code 32 and keeps
 /// everything up to it. "  ab " gives "  ab", and empty or all-blank input returns an empty
 /// string.
 /// </summary>
 public static string M_Trim_right_string(string X_S) { string Result = "";
 int Q_I;
 for (Q_I = X_S.Length - 1; Q_I >= 0; Q_I--) {
	 if (X_S[Q_I] > 32) {
		 return X_S.Substring(0, Q_I + 1);
	 }
 }
  return Result; }

 /// <summary>
 /// Splits on the whole separator string, not on its single characters, and keeps empty pieces, so
 /// "a,,b" split by "," appends "a", "", "b". Pieces are appended after whatever X_Dest already
 /// holds, and input without the separator adds the whole string as one item.
 /// </summary>
 public static void M_Split_string_native(AL4.ArrayStr X_Dest, string X_S, string X_By) {
 string[] Q_Result;
 Q_Result = X_S.Split(new string[] { X_By } , System.StringSplitOptions.None);
 foreach (string Q_Item in Q_Result) {
 X_Dest.Add(Q_Item);
 }
 return; }

  /// <summary>
  /// Builds the shared DATA array with one empty string before first use, which makes the reflected
  /// array count 1.
  /// </summary>
  static C_NATIVE_String_functions() {
          First_localize_item_C_NATIVE_String_functions = 0;
         {
              string[] Q_0 = new string[1];
              Q_0[0] = "";
              DATA = new AL4.FixAStr(Q_0);
         }

    }
} // end of class C_NATIVE_String_functions

/// <summary>
/// Installed on the none and dummy instances by init_class; Erase does nothing there.
/// </summary>
public class Noneclass_C_NATIVE_String_functions: Methods_C_NATIVE_String_functions {

     public Noneclass_C_NATIVE_String_functions(C_NATIVE_String_functions obj_this) : base(obj_this) { }

     public override void Erase()  {return; }

} // end of class Noneclass_C_NATIVE_String_functions

} // end of namespace AL4_project
