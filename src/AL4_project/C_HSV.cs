using AL4;
using System;


namespace AL4_project {
/// <summary>
/// C_HSV holds colour conversions. HSV keeps H in degrees [0,360) and S, V in percent 0..100. HSL
/// keeps H in degrees but S and L in 0..1. Packed RGB keeps R in bits 0-7, G in bits 8-15 and B in
/// bits 16-23.
/// </summary>
public class C_HSV: AL4_object {

// Fields in the format: 'name : type #n', where n is index in RTTI tables  
public static int First_localize_item_C_HSV;             

public static C_HSV NoneObj_C_HSV ; // #1 // used also by normal code
public static C_HSV DummyObj_C_HSV ; // #1 
// #### global object constants

public static FixAStr DATA; // #2 // 'C_HSV'

static C_HSV() {
   First_localize_item_C_HSV = 0;
   DATA = new FixAStr( new string[] { "" } );
}

public override int RTTI_object_type() { return 91; } // RTTI index
public override int RTTI_object_field_count() { return  1; }
public override string RTTI_object_field_name(int index) {
   if(index==0) return "DATA"; // C_HSV #2   ..........................................
 return "";
}
/// <summary>
/// Any index other than 0, or any What outside 0..4, returns 0.
/// </summary>
public override int RTTI_object_info_field( int index, int What ) {
 if(index==0) { switch(What) {   // 'DATA' C_HSV #2  .........................................
 case 0: return 5; // type of field
 case 1: return 1; // item type
 case 2: return 1; // item bytes
 case 3: return 1; // item bits
 case 4: return DATA.Count;// Natural count
 }   
 }   
 return 0; // end of switch-block, no property found => no object found, return NONE 
}            
public override string RTTI_object_get_string( int index, int Index_in_array ) { // RET_REFERENCE 3
// Returns value of Field:String, object of which is pointed by index
if(index==0) 	 // 'DATA' 'C_HSV' #2 ..........  full item returned
 return ""; // cannot read strings from DATA
return "";
}
public override bool RTTI_object_set_bool( int index, bool Value, int Index_in_array ) {
 if(index==0) 	 // 'DATA' 'C_HSV' #2  ..............   full item read
  return false; // cannot overwrite whole strings
 return false;
}
public override bool RTTI_object_set_int( int index, long Value, int Index_in_array ) {
 if(index==0) 	 // 'DATA' 'C_HSV' #2  ..............   full item read
  return false; // cannot overwrite whole strings
 return false;
}
public override bool RTTI_object_set_real( int index, double Value, int Index_in_array ) {
 if(index==0) 	 // 'DATA' 'C_HSV' #2  ..............   full item read
  return false; // cannot overwrite whole strings
 return false;
}
public override bool RTTI_object_set_string( int index, string Value, int Index_in_array ) {
 if(index==0) 	 // 'DATA' 'C_HSV' #2  ..............   full item read
  return false; // cannot overwrite whole strings
 return false;
}

public new C_HSV Write {
 get{ return (C_HSV)write; }
 set{ write=value; }
}
// method for writing data in constructor
// Store Ref_obj in variable!
public static Ref_obj New() {
   // The hard counter starts at 0 here. The St_* New methods start it at 1, and New_nofields
   // starts it at 2.
   C_HSV result = new C_HSV();           // default blank constructor 
    result.hard_link = new Ref_obj( result,0 ); // hard link counter = 0, try free = true
    result.weak_link = new Ref_obj( result,1 ); // weak link counter = 1
    result.Write = result; // every object has two pointers: write-pointer and read-pointer
    result.Do.This_obj = result.weak_link.Obj; // Weak pointer only i constructor. Weak,read-only pointer
       Do_init_fields_simple(result); // sets all numeric fields to zero
       Do_init_fields_not_simple(result); // sets references in object-array in Noneclass, fixed array field or with type Ref_obj to NONE
   return result.hard_link; // Full pointer returned to constructor
}
// Default constructor with padding === sets all numeric fields to zero:
public static void Do_init_fields_simple(C_HSV Result) {
}
// Default constructor === sets Ref_obj, array and object fields to NONE:
public static void Do_init_fields_not_simple(C_HSV Result) {
}

// method for constructing NONE object
public new static Ref_obj New_nofields() {
    C_HSV result = new C_HSV();
    result.hard_link = new Ref_obj( result,2 ); // hard link counter = 2
    result.weak_link = new Ref_obj( result,1 ); // weak link counter = 1
    result.Write = result;
    result.Do.This_obj = result.weak_link.Obj; // Weak pointer only i constructor
    return result.hard_link; // good pointer returned to constructor
}

public static Ref_obj New_owned( Ref_obj owner ) {
 Ref_obj result = New();
 result.Obj.Owned_by(owner); // Debugging assistance ...
 return result; // fine constructed Ref_obj;
}

//  This function is called only when --option c_init_classes is defined  
public static void init_class_C_HSV() { // call initializations of consts
      // NoneObj is made, pinned with count -1 and flagged as NONE before DummyObj exists, so the
      // write redirect below has both objects ready.
      NoneObj_C_HSV = (C_HSV) New_nofields().Obj;
      NoneObj_C_HSV.hard_link.Count = -1; // never freed !!!
      NoneObj_C_HSV.Is_NONE_object = true;
   DummyObj_C_HSV = (C_HSV) New_nofields().Obj;
   // make references in NONE-object for NONE-object points to itself 
   NoneObj_C_HSV.write = DummyObj_C_HSV;
   // This replaces the Methods_C_HSV made by the constructor, so Erase on NONE and dummy objects
   // does nothing.
   NoneObj_C_HSV.DO = new Noneclass_C_HSV( NoneObj_C_HSV );  
   DummyObj_C_HSV.DO = new Noneclass_C_HSV( DummyObj_C_HSV );  
} // Init_C_HSV

public override AL4_object NONE_base_obj() {return null; }
/// <summary>
/// NoneObj_C_HSV is null until init_class_C_HSV runs, so calling this earlier throws
/// NullReferenceException.
/// </summary>
public override Ref_obj NONE_obj_instance() { return NoneObj_C_HSV.hard_link; }

 public new Methods_C_HSV Do { // every object has two implicitly initialized fields: pointer to write-class + pointer to read-only class
   get{ return (Methods_C_HSV)DO; } // 'DO' declared in Nonclass_object
 }

public C_HSV() { // constructor already defined in generic baseclass AL4_Object, here is added addregs of virtaul functios
   // The constructor only creates DO. New and New_nofields set Do.This_obj afterwards.
   DO = new Methods_C_HSV(this);  // Pointer to write-generated class, which handles read-only class pointer // 'DO' declared in AL4_Object
}
///////////////////////////////////////////////////////////////////////////

   
 
////////////////////////////////////////////////////////////////////////////
public class St_hsv: Structure_any
{
   public double f_H;
   public double f_S;
   public double f_V;
   public static St_hsv NoneObj_St_hsv; // #1 // used also by normal code
   public static St_hsv DummyObj_St_hsv; // #1 
   /// <summary>
   /// This copies values only. The clone gets its own links, both starting at 1, and its own write
   /// pointer.
   /// </summary>
   public override Ref_obj Clone() {
      C_HSV.St_hsv AL4__result = new C_HSV.St_hsv();

      AL4__result.hard_link = new Ref_obj(AL4__result,1);
      AL4__result.weak_link = new Ref_obj(AL4__result,1);
      AL4__result.Write = AL4__result; // St in result

      AL4__result.f_H = f_H;
      AL4__result.f_S = f_S;
      AL4__result.f_V = f_V;
      return AL4__result.hard_link;
   }
   public new St_hsv Write {
      get{ return (St_hsv)write; }
      set{ write=value; }
   }
// method for writing data in constructor
// Every struct_any goes to heap in order to allocate Ref_obj
public static Ref_obj New() {
   C_HSV.St_hsv result = new C_HSV.St_hsv();           // default blank constructor 
   result.hard_link = new Ref_obj(result,1);
   result.weak_link = new Ref_obj(result,1);
   result.Write = result; // St in result
   /////////////// declaring fields from here
       Do_init_fields_simple(result); // sets all numeric fields to zero
       Do_init_fields_not_simple(result); // sets references in object-array in Noneclass, fixed array field or with type Ref_obj to NONE
   return result.hard_link;
}
// Default constructor === sets all numeric fields to zero:
public static void Do_init_fields_simple( St_hsv Result ) { // sets all simple fields to NONE
      Result.f_H = 0; // used to be Double..
      Result.f_S = 0; // used to be Double..
      Result.f_V = 0; // used to be Double..
}
// Default constructor === sets Ref_obj, array and object fields to NONE:
public static void Do_init_fields_not_simple( St_hsv Result ) { 
}
// method for constructing NONE object
public new static Ref_obj New_nofields() {
    C_HSV.St_hsv result = new C_HSV.St_hsv();
    result.hard_link = new Ref_obj( result,1 ); // hard link counter = 1
    result.weak_link = new Ref_obj( result,1 ); // weak link counter = 1
    result.Write = result; // St in result
    return result.hard_link; // good pointer returned to constructor
}
public static Ref_obj New_owned( Ref_obj owner ) {
 Ref_obj result = New();
 result.Obj.Owned_by(owner); // Debugging assistance ...
 return result; // fine constructed Ref_obj;
}
/// <summary>
/// As with C_HSV, NONE must be created and pinned before its write pointer is redirected to the
/// dummy. No method class is swapped for structs.
/// </summary>
public static void init_class_St_hsv() { // call initializations of consts
      NoneObj_St_hsv = (St_hsv) New_nofields().Obj;
      NoneObj_St_hsv.hard_link.Count = -1; // never freed !!!
      NoneObj_St_hsv.Is_NONE_object = true;
      DummyObj_St_hsv = (St_hsv) New_nofields().Obj;
    NoneObj_St_hsv.write = DummyObj_St_hsv; // must have
} // init_class_St_hsv
public override AL4_object NONE_base_obj() {return null; }
public override Ref_obj NONE_obj_instance() { return NoneObj_St_hsv.hard_link; }
} // St_hsv
/////////////////////////////////////////////////////////////////////////////


/////////////////////////////////////////////////////////////////////////
public class St_hsl: Structure_any
{
   public double f_H;
   public double f_S;
   public double f_L;
   public static St_hsl NoneObj_St_hsl; // #1 // used also by normal code
   public static St_hsl DummyObj_St_hsl; // #1 
   public override Ref_obj Clone() {
      C_HSV.St_hsl AL4__result = new C_HSV.St_hsl();

      AL4__result.hard_link = new Ref_obj(AL4__result,1);
      AL4__result.weak_link = new Ref_obj(AL4__result,1);
      AL4__result.Write = AL4__result; // St in result

      AL4__result.f_H = f_H;
      AL4__result.f_S = f_S;
      AL4__result.f_L = f_L;
      return AL4__result.hard_link;
   }
   public new St_hsl Write {
      get{ return (St_hsl)write; }
      set{ write=value; }
   }
// method for writing data in constructor
// Every struct_any goes to heap in order to allocate Ref_obj
public static Ref_obj New() {
   C_HSV.St_hsl result = new C_HSV.St_hsl();           // default blank constructor 
   result.hard_link = new Ref_obj(result,1);
   result.weak_link = new Ref_obj(result,1);
   result.Write = result; // St in result
   /////////////// declaring fields from here
       Do_init_fields_simple(result); // sets all numeric fields to zero
       Do_init_fields_not_simple(result); // sets references in object-array in Noneclass, fixed array field or with type Ref_obj to NONE
   return result.hard_link;
}
// Default constructor === sets all numeric fields to zero:
public static void Do_init_fields_simple( St_hsl Result ) { // sets all simple fields to NONE
      Result.f_H = 0; // used to be Double..
      Result.f_S = 0; // used to be Double..
      Result.f_L = 0; // used to be Double..
}
// Default constructor === sets Ref_obj, array and object fields to NONE:
public static void Do_init_fields_not_simple( St_hsl Result ) { 
}
// method for constructing NONE object
public new static Ref_obj New_nofields() {
    C_HSV.St_hsl result = new C_HSV.St_hsl();
    result.hard_link = new Ref_obj( result,1 ); // hard link counter = 1
    result.weak_link = new Ref_obj( result,1 ); // weak link counter = 1
    result.Write = result; // St in result
    return result.hard_link; // good pointer returned to constructor
}
public static Ref_obj New_owned( Ref_obj owner ) {
 Ref_obj result = New();
 result.Obj.Owned_by(owner); // Debugging assistance ...
 return result; // fine constructed Ref_obj;
}
public static void init_class_St_hsl() { // call initializations of consts
      NoneObj_St_hsl = (St_hsl) New_nofields().Obj;
      NoneObj_St_hsl.hard_link.Count = -1; // never freed !!!
      NoneObj_St_hsl.Is_NONE_object = true;
      DummyObj_St_hsl = (St_hsl) New_nofields().Obj;
    NoneObj_St_hsl.write = DummyObj_St_hsl; // must have
} // init_class_St_hsl
public override AL4_object NONE_base_obj() {return null; }
public override Ref_obj NONE_obj_instance() { return NoneObj_St_hsl.hard_link; }
} // St_hsl
/////////////////////////////////////////////////////////////////////////////
public static Ref_obj M_RGB_to_HSV( long X_RGB ) { // St_hsv
// The result has f_H in [0,360) and f_S, f_V in 0..100. Example: 0x0000FF (R=255) gives H=0,
// S=100, V=100.
Ref_obj RESULT = C_HSV.St_hsv.New(); // return
double R = 0; double G = 0; double B = 0;
double Max = 0; double Min = 0; double Delta = 0;
//
R = AL4_system.Safe_div(X_RGB & (long)0xffU, 255.0); // 
// Bits above 23 are masked off and ignored.
G = AL4_system.Safe_div(AL4_system.ShiftRight(X_RGB, 8) & (long)0xffU, 255.0); // 
B = AL4_system.Safe_div(AL4_system.ShiftRight(X_RGB, 16) & (long)0xffU, 255.0); // 
//
Max = C_Sorting.M_Maximum_of_two_values( C_Sorting.M_Maximum_of_two_values(R, G), B);
Min = C_Sorting.M_Minimum_of_two_values( C_Sorting.M_Minimum_of_two_values(R, G), B);
Delta = Max-Min;
// The Delta test must come first, because the hue formulas divide by Delta. A gray input gets hue
// 0. When channels tie for Max, R wins over G and G over B.
if(C_Mathematics.M_Near(Delta, 0.0)) { ((St_hsv)RESULT.Obj.write).f_H=0; }
else if(C_Mathematics.M_Near(Max, R)) { ((St_hsv)RESULT.Obj.write).f_H = M_mod(60.0*AL4_system.Safe_div(G-B, Delta), 360); }
else if(C_Mathematics.M_Near(Max, G)) { ((St_hsv)RESULT.Obj.write).f_H = 60.0*(AL4_system.Safe_div(B-R, Delta)+2.0); }
else { ((St_hsv)RESULT.Obj.write).f_H = 60.0*(AL4_system.Safe_div(R-G, Delta)+4.0); };
//
if(C_Mathematics.M_Near(Max, 0.0)) { ((St_hsv)RESULT.Obj.write).f_S=0; } else
{ ((St_hsv)RESULT.Obj.write).f_S = (AL4_system.Safe_div(Delta, Max))*100; };
((St_hsv)RESULT.Obj.write).f_V = Max*100;
return RESULT;
}
/// <summary>
/// This expects H in [0,360) and S, V in 0..100. Example: H=0, S=100, V=100 gives C=1, X=0, M=0, so
/// R=1, and the result is 0xFF.
/// </summary>
public static long M_HSV_to_RGB( Ref_obj /* C_HSV.St_hsv */ X_HSV ) { // St_hsv
long RESULT = 0;
double C = 0;
double X = 0;
double M = 0;

double R = 0; double G = 0; double B = 0;

// C is chroma in 0..1. The divisor 100*100 undoes both percent scales.
C = AL4_system.Safe_div(((St_hsv)X_HSV.Obj).f_V * ((St_hsv)X_HSV.Obj).f_S, 100.0 * 100);
X = C*(1 - C_Mathematics.M_abs(M_mod( AL4_system.Safe_div(((St_hsv)X_HSV.Obj).f_H, 60.0), 2)-1));
M = (AL4_system.Safe_div(((St_hsv)X_HSV.Obj).f_V, 100.0)) - C;

// A hue outside [0,360), including exactly 360, matches no branch. R, G and B then stay 0 and
// every channel comes out as M alone.
if(0<= ((St_hsv)X_HSV.Obj).f_H && ((St_hsv)X_HSV.Obj).f_H <60) {R=C;G=X;B=0;}
else if(60<= ((St_hsv)X_HSV.Obj).f_H && ((St_hsv)X_HSV.Obj).f_H <120) {R=X;G=C;B=0;}
else if(120<= ((St_hsv)X_HSV.Obj).f_H && ((St_hsv)X_HSV.Obj).f_H <180) {R=0;G=C;B=X;}
else if(180<= ((St_hsv)X_HSV.Obj).f_H && ((St_hsv)X_HSV.Obj).f_H <240) {R=0;G=X;B=C;}
else if(240<= ((St_hsv)X_HSV.Obj).f_H && ((St_hsv)X_HSV.Obj).f_H <300) {R=X;G=0;B=C;}
else if(300<= ((St_hsv)X_HSV.Obj).f_H && ((St_hsv)X_HSV.Obj).f_H <360) {R=C;G=0;B=X;};

// The value is truncated, not rounded, so 254.99 becomes 254. The byte order matches M_RGB_to_HSV.
RESULT = (long)Math.Truncate( (R+M)*255 ) | ((long)Math.Truncate((G+M)*255)<<8) | ((long)
                                        Math.Truncate((B+M)*255)<<16);
return RESULT;
}
/// <summary>
/// Unlike HSV, f_S and f_L are in 0..1 here, not percent. Example: pure red gives H=0, L=0.5, S=1.
/// </summary>
public static Ref_obj M_RGB_to_HSL( long X_RGB ) { // St_hsl
Ref_obj RESULT = C_HSV.St_hsl.New(); // return
double R = 0; double G = 0; double B = 0;
double Max = 0; double Min = 0; double Delta = 0;
//
R = (AL4_system.Safe_div(X_RGB & (long)0xffU, 255.0));
G = (AL4_system.Safe_div(AL4_system.ShiftRight(X_RGB, 8) & (long)0xffU, 255.0));
B = (AL4_system.Safe_div(AL4_system.ShiftRight(X_RGB, 16) & (long)0xffU, 255.0));
//
Max = C_Sorting.M_Maximum_of_two_values( C_Sorting.M_Maximum_of_two_values(R, G), B);
Min = C_Sorting.M_Minimum_of_two_values( C_Sorting.M_Minimum_of_two_values(R, G), B);
Delta = Max-Min;
// The branch order and tie rule are the same as in M_RGB_to_HSV.
if(C_Mathematics.M_Near(Delta, 0.0)) { ((St_hsl)RESULT.Obj.write).f_H=0; }
else if(C_Mathematics.M_Near(Max, R)) { ((St_hsl)RESULT.Obj.write).f_H = M_mod(60.0*AL4_system.Safe_div(G-B, Delta), 360); }
else if(C_Mathematics.M_Near(Max, G)) ((St_hsl)RESULT.Obj.write).f_H = 60.0*(AL4_system.Safe_div(B-R, Delta)+2.0);
else ((St_hsl)RESULT.Obj.write).f_H = 60.0*(AL4_system.Safe_div(R-G, Delta)+4.0);
((St_hsl)RESULT.Obj.write).f_L = AL4_system.Safe_div(Max+Min, 2.0);
//
if( C_Mathematics.M_Near(((St_hsl)RESULT.Obj).f_L, 0.0) || C_Mathematics.M_Near(Delta, 0.0)) 
((St_hsl)RESULT.Obj.write).f_S = 0.0;
else if(((St_hsl)RESULT.Obj).f_L <= 0.5) {((St_hsl)RESULT.Obj.write).f_S = AL4_system.Safe_div(Delta, 2*((St_hsl)RESULT.Obj).f_L);}
else {((St_hsl)RESULT.Obj.write).f_S = AL4_system.Safe_div(Delta, 2-(Max+Min));};
return RESULT;
}
/// <summary>
/// This expects S and L in 0..1 and H in degrees. Example: H=0, S=1, L=0.5 gives var_2=1, var_1=0,
/// Temp_R=1/3, so R=1 and the low byte is 0xFF.
/// </summary>
public static long M_HSL_to_RGB( Ref_obj /* C_HSV.St_hsl */ X_HSL ) {
long RESULT = 0;
double var_1 = 0; double var_2 = 0; double h_k = 0; double Temp_R = 0; double Temp_G = 0; double 
                                         Temp_B = 0;
double R = 0;double G = 0;double B = 0;
if(((St_hsl)X_HSL.Obj).f_L < 0.5) { var_2 = ((St_hsl)X_HSL.Obj).f_L * (1 + ((St_hsl)X_HSL.Obj).f_S); } 
else { var_2 = (((St_hsl)X_HSL.Obj).f_L + ((St_hsl)X_HSL.Obj).f_S) - (((St_hsl)X_HSL.Obj).f_L * ((St_hsl)X_HSL.Obj).f_S); };
var_1 = 2 * ((St_hsl)X_HSL.Obj).f_L - var_2;
h_k = AL4_system.Safe_div(((St_hsl)X_HSL.Obj).f_H, 360.0);
Temp_R = h_k + AL4_system.Safe_div(1.0,3.0);
Temp_G = h_k; 
Temp_B = h_k - AL4_system.Safe_div(1.0,3.0);
// Each channel is wrapped only once. That covers H in [0,360], because Temp_R lies in [1/3,4/3]
// and Temp_B in [-1/3,2/3]. A hue further out can leave a Temp outside [0,1].
if(Temp_R < 0) Temp_R = Temp_R +1;
if(Temp_R > 1) Temp_R = Temp_R -1;
if(Temp_G < 0) Temp_G = Temp_G +1;
if(Temp_G > 1) Temp_G = Temp_G -1;
if(Temp_B < 0) Temp_B = Temp_B +1;
if(Temp_B > 1) Temp_B = Temp_B -1;
if (Temp_R < AL4_system.Safe_div(1.0,6.0)) { R = var_1 + (var_2 - var_1) * 6 * Temp_R;} 
else if (Temp_R < 0.5) { R = var_2; } 
else if (Temp_R < AL4_system.Safe_div(2.0,3.0)) { R = var_1 + (var_2 - var_1) * ( AL4_system.Safe_div(2.0,3.0) - Temp_R ) * 6 
         ; } 
else { R = var_1; };
if (Temp_G < AL4_system.Safe_div(1.0,6.0)) { G = var_1 + (var_2 - var_1) * 6 * Temp_G; } 
else if (Temp_G < 0.5) { G = var_2; } 
else if (Temp_G < AL4_system.Safe_div(2.0,3.0)) { G = var_1 + (var_2 - var_1) * ( AL4_system.Safe_div(2.0,3.0) - Temp_G ) * 6 
         ; } 
else { G = var_1; };
if (Temp_B < AL4_system.Safe_div(1.0,6.0)) { B = var_1 + (var_2 - var_1) * 6 * Temp_B; } 
else if (Temp_B < 0.5) { B = var_2; } 
else if (Temp_B < AL4_system.Safe_div(2.0,3.0)) { B = var_1 + (var_2 - var_1) * ( (AL4_system.Safe_div(2.0,3.0)) - Temp_B ) 
          * 6; } else { B = var_1; };
// build whole result
RESULT = (long)Math.Truncate(R*255.0) | ((long)Math.Truncate(G*255.0)<<8) | ((long)Math.Truncate(B*255.0)
          <<16);
return RESULT;
}
/// <summary>
/// This is a floored modulo of a double by an integer, and the fraction is kept. Examples: -30 mod
/// 360 gives 330, and 725.5 mod 360 gives 5.5.
/// </summary>
public static double M_mod( double X_V, long X_Mod ) {
double Result;
long Y;
Result = X_V;
// A negative input is first lifted by whole multiples so the truncating division below works on a
// non-negative value. Example: -360 gives Y=2, Result 360, and then 0.
if(X_V < 0) { Y = AL4_system.Safe_div_int( (long)Math.Truncate(-X_V), X_Mod)+1; Result += X_Mod*Y; };
Y = AL4_system.Safe_div_int((long)Math.Truncate(Result), X_Mod );
Result -= Y*X_Mod;
// The extra subtraction keeps the result strictly below X_Mod.
if(Result < X_Mod) return Result;
Result -= X_Mod;
return Result;
} // M_mod

/// <summary>
/// This works in place. Pixel bytes 0, 1 and 2 become H*255/360, S*255/100 and V*255/100,
/// truncated, so the step is lossy. The fourth byte of a 32bpp pixel is never touched.
/// </summary>
public static void M_Bitmap_to_HSV( Ref_obj /* C_Bitmap_direct */ X_Bmp ) {
long FieldWidth = 0;
long I = 0;long J = 0;long Base_bitmap = 0;
long HSV = 0;
Ref_obj RGB_St_hsv = C_HSV.St_hsv.New();
try {   /* finally: */
  // Under 24bpp or with an empty buffer the bitmap stays unchanged. The finally block still
  // discards the struct.
  if( ((C_Bitmap_direct)X_Bmp.Obj).F_Bpp < 24L || ((C_Bitmap_direct)X_Bmp.Obj).F_Pixels.Count == 0) return;
  // 24bpp uses 3 bytes per pixel. Anything above uses 4.
  if( ((C_Bitmap_direct)X_Bmp.Obj).F_Bpp == 24L ) FieldWidth = 3L; else FieldWidth = 4L;
  for(I=0L; I<=((C_Bitmap_direct)X_Bmp.Obj).F_Height; I++){ // from 0 to F_Height
    // The return ends the whole pass once a row would start at or past the end of F_Pixels. The
    // finally block still runs.
    if( I*((C_Bitmap_direct)X_Bmp.Obj).F_Row_width >=  ((C_Bitmap_direct)X_Bmp.Obj).F_Pixels.Count ) return;
    // Rows are addressed by F_Row_width rather than F_Width*FieldWidth, so row padding is skipped.
    Base_bitmap = I*((C_Bitmap_direct)X_Bmp.Obj).F_Row_width;
    for(J=0L/*0*/; J<=(((C_Bitmap_direct)X_Bmp.Obj).F_Width)-1L/*F_Width-1*/; J++){ // '.. - 1' => from 0 to F_Width-1
      // Byte 0 becomes the low byte, which M_RGB_to_HSV reads as R.
      HSV = (long)((C_Bitmap_direct)X_Bmp.Obj).F_Pixels.get_byte((int)Base_bitmap) | ((long)((C_Bitmap_direct)X_Bmp.Obj).F_Pixels.get_byte(
                                             (int)(Base_bitmap+1))<<8) | ((long)((C_Bitmap_direct)X_Bmp.Obj).F_Pixels.get_byte((int)(Base_bitmap+2))<<16);
      /* P2 */ Object_assign_hard(ref RGB_St_hsv, M_RGB_to_HSV(HSV).Obj); // lvalue variable 'RGB' : '' type:struct in scope:1
      /* P3 */ RGB_St_hsv.Ref_dec_hard();
      /* P3 */ ((C_Bitmap_direct)X_Bmp.Obj.write).F_Pixels.set_byte((int)Base_bitmap, (byte)Math.Truncate(((((St_hsv)RGB_St_hsv.Obj).f_H
                                                     )/(360.0))*(255))); 
      /* P3 */ ((C_Bitmap_direct)X_Bmp.Obj.write).F_Pixels.set_byte((int)(Base_bitmap+1), (byte)Math.Truncate(((((St_hsv)RGB_St_hsv.Obj)
                                             .f_S )/(100.0))*(255)));
      /* P3 */ ((C_Bitmap_direct)X_Bmp.Obj.write).F_Pixels.set_byte((int)(Base_bitmap+2), (byte)Math.Truncate(((((St_hsv)RGB_St_hsv.Obj)
                                             .f_V )/(100.0))*(255)));
      Base_bitmap += FieldWidth;
    } /* for */
  } /* for */
} /* finally */
 finally {RGB_St_hsv.Discard_struct(); }
} // M_Bitmap_to_HSV





/// <summary>
/// This is the inverse of M_Bitmap_to_HSV. The bytes map back to H in 0..360 and S, V in 0..100. A
/// byte 0 of 255 gives H=360, which M_HSV_to_RGB turns into gray (M in every channel).
/// </summary>
public static void M_Bitmap_from_HSV( Ref_obj /* C_Bitmap_direct */ X_Bmp ) { 
long FieldWidth = 0;
long I = 0;long J = 0;long Base_bitmap = 0;
Ref_obj HSV_St_hsv = C_HSV.St_hsv.New();
long RGB = 0;

try {   /* finally: */
  if( ((C_Bitmap_direct)X_Bmp.Obj).F_Bpp < 24L || ((C_Bitmap_direct)X_Bmp.Obj).F_Pixels.Count == 0) return;
  if( ((C_Bitmap_direct)X_Bmp.Obj).F_Bpp == 24L ) FieldWidth = 3L; else FieldWidth = 4L;
  for(I=0L; I<=((C_Bitmap_direct)X_Bmp.Obj).F_Height; I++){ // from 0 to F_Height
    if( I*((C_Bitmap_direct)X_Bmp.Obj).F_Row_width >=  ((C_Bitmap_direct)X_Bmp.Obj).F_Pixels.Count ) return;
    Base_bitmap = I*((C_Bitmap_direct)X_Bmp.Obj).F_Row_width;
    for(J=0L/*0*/; J<=(((C_Bitmap_direct)X_Bmp.Obj).F_Width)-1L/*F_Width-1*/; J++){ // '.. - 1' => from 0 to F_Width-1
      /* P2 */ Object_assign_hard(ref HSV_St_hsv, C_HSV.St_hsv.New().Obj);
      /* P3 */ ((St_hsv)HSV_St_hsv.Obj.write).f_H =  AL4_system.Safe_div(((C_Bitmap_direct)X_Bmp.Obj).F_Pixels.get_byte((int)Base_bitmap), 255.0)*360; 
      /* P3 */ ((St_hsv)HSV_St_hsv.Obj.write).f_S =  AL4_system.Safe_div(((C_Bitmap_direct)X_Bmp.Obj).F_Pixels.get_byte((int)(Base_bitmap+1)), 255.0)*100;
      /* P3 */ ((St_hsv)HSV_St_hsv.Obj.write).f_V =  AL4_system.Safe_div(((C_Bitmap_direct)X_Bmp.Obj).F_Pixels.get_byte((int)(Base_bitmap+2)), 255.0)*100;
      // The low byte of RGB goes back to byte 0, matching the order read in M_Bitmap_to_HSV.
      RGB = M_HSV_to_RGB(HSV_St_hsv);
      /* P3 */ ((C_Bitmap_direct)X_Bmp.Obj.write).F_Pixels.set_byte((int)Base_bitmap, (byte)RGB);
      /* P3 */ ((C_Bitmap_direct)X_Bmp.Obj.write).F_Pixels.set_byte((int)(Base_bitmap+1), (byte)AL4_system.ShiftRight(RGB, 8));
      /* P3 */ ((C_Bitmap_direct)X_Bmp.Obj.write).F_Pixels.set_byte((int)(Base_bitmap+2), (byte)AL4_system.ShiftRight(RGB, 16));
      Base_bitmap += FieldWidth;
    } /* for */
  } /* for */
} /* finally */
 finally {HSV_St_hsv.Discard_struct(); }
} // M_Bitmap_from_HSV



} // C_HSV

/// <summary>
/// This method class is used only for NONE and dummy objects. Erase is a no-op there.
/// </summary>
public class Noneclass_C_HSV: Methods_C_HSV {


public Noneclass_C_HSV( C_HSV obj_this ): base(obj_this ){}

public override void Erase() { 
}

} // Noneclass_C_HSV

} // namespace AL4_project
