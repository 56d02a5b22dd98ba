/*
 * Provides point and rectangle structures and static geometry functions over them. St_point holds
 * X and Y, and St_rect holds a handle to an St_point corner plus a width and a height. Each New
 * links the object and then runs its field initializers, and init_class_* builds the special none
 * and dummy objects that NONE_obj_instance returns. The functions take Ref_obj handles and cast
 * Obj to the expected structure, so passing the wrong kind throws InvalidCastException. The offset
 * and inflate functions build new results and leave their inputs unchanged, and the text functions
 * format numbers with AL4_system.Str.
 */
using System;
using System.Windows.Forms;

using AL4;

namespace AL4_project/// project level namespace: /// AL4 - project- level declarations and statements
{
// Class declarations
public partial class C_Geometry : AL4_object
{
 public static new int First_localize_item_C_Geometry;

// Special items
 public static new C_Geometry NoneObj_C_Geometry;
 /// <summary>
 /// init_class_C_Geometry makes this object the write target of the none object, so writes through
 /// NoneObj_C_Geometry.Write land here and not on the none object.
 /// </summary>
 public static new C_Geometry DummyObj_C_Geometry;

// Static fields
 public static new FixAStr DATA = new FixAStr(new string [] { "" });


 public override int RTTI_object_type() { return 55; }

 /// <summary>
 /// Must agree with RTTI_object_field_name and RTTI_object_info_field, which both handle only index
 /// 0, the DATA field.
 /// </summary>
 public override int RTTI_object_field_count() { return 1; }

 /// <summary>
 /// An unknown index yields an empty string rather than an exception.
 /// </summary>
 public override string RTTI_object_field_name(int index)
 {
   switch( index )
   {
        case 0: return "DATA";
   }
   return "";
 }

 public override int RTTI_object_info_field(int index, int What)
 {
   switch( index )
   {
        // Only What 4 depends on data: it reports the current element count of DATA. Any other
        // index or What falls through to return 0.
        case 0: switch( What ) // DATA:String[0:0]
          {
          case 0: return 5;
          case 1: return 1;
          case 2: return 1;
          case 3: return 1;
          case 4: return DATA.Count;
          }
          break;
   }
   return 0;
 }

 public override string RTTI_object_get_string(int index, int Index_in_array)
 {
   switch( index )
   {
        // Returns an empty string whatever Index_in_array is, so DATA's contents are not read
        // through this accessor.
        case 0: return "";

   }
   return "";
 }

 /// <summary>
 /// All four setters have no cases, so every call returns false and changes nothing.
 /// </summary>
 public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
 {
   switch( index )
   {
   }
   return false ;
 }

 public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
 {
   switch( index )
   {
   }
   return false ;
 }

 public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
 {
   switch( index )
   {
   }
   return false ;
 }

 public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
 {
   switch( index )
   {
   }
   return false ;
 }

 /// <summary>
 /// A typed view of the inherited write field. The cast throws if write holds an object of another
 /// type.
 /// </summary>
 new public C_Geometry Write {
      get { return (C_Geometry)write; }
      set { write = value; }
 }

 /// <summary>
 /// The order matters. The links and Write are set before Do.This_obj is taken from weak_link.Obj,
 /// and the field initializers run last on a fully linked object. Callers receive the hard link,
 /// not the object.
 /// </summary>
 new public static Ref_obj New()
 {
    C_Geometry Result = new C_Geometry();
    Result.hard_link = new Ref_obj(Result, 0);
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj ;
    Do_init_fields_simple(Result);
    Do_init_fields_not_simple(Result);
    return Result.hard_link;
 }

 /// <summary>
 /// Empty because C_Geometry declares no instance fields, only the static DATA.
 /// </summary>
 new public static void Do_init_fields_simple(C_Geometry Result)
 {
 }

 new public static void Do_init_fields_not_simple(C_Geometry Result)
 {
 }

 /// <summary>
 /// Links the object the same way as New but skips both field initializers, and passes 2 instead of
 /// 0 when it creates the hard link. init_class_C_Geometry uses it for the none and dummy objects.
 /// </summary>
 new public static Ref_obj New_nofields()
 {
    C_Geometry Result = new C_Geometry();
    Result.hard_link = new Ref_obj(Result, 2); // No fields
    Result.weak_link = new Ref_obj(Result, 1);
    Result.Write = Result;
    Result.Do.This_obj = Result.weak_link.Obj;
    return Result.hard_link;
 }

 /// <summary>
 /// Builds a fully initialized object through New and then registers it with owner through
 /// Owned_by. The handle returned is the one that New produced.
 /// </summary>
 new public static Ref_obj New_owned(Ref_obj owner)
 {
    Ref_obj rr;
    rr = New();
    rr.Obj.Owned_by(owner);
    return rr;
 }

 /// <summary>
 /// Must run before NONE_obj_instance or the special objects' Do is used. The none object is
 /// flagged and redirected to write into the dummy, and both objects get a Noneclass_C_Geometry
 /// method set whose Erase does nothing.
 /// </summary>
 new public static void init_class_C_Geometry()
 {
    NoneObj_C_Geometry = (C_Geometry)New_nofields().Obj;
    NoneObj_C_Geometry.hard_link.Count = -1; // Make a static object
    NoneObj_C_Geometry.Is_NONE_object = true;
    DummyObj_C_Geometry = (C_Geometry)New_nofields().Obj;
    NoneObj_C_Geometry.write = DummyObj_C_Geometry;
    NoneObj_C_Geometry.DO = new Noneclass_C_Geometry(NoneObj_C_Geometry);
    DummyObj_C_Geometry.DO = new Noneclass_C_Geometry(DummyObj_C_Geometry);
 }

 public override AL4_object NONE_base_obj() { return null; }

 public override Ref_obj NONE_obj_instance() { return NoneObj_C_Geometry.hard_link; }

 /// <summary>
 /// The constructor sets DO to a Methods_C_Geometry, and init_class_C_Geometry replaces it with its
 /// subclass Noneclass_C_Geometry, so this cast holds for ordinary and special objects alike.
 /// </summary>
 new public Methods_C_Geometry Do
 {
    get { return (Methods_C_Geometry)DO; }
 }

 public C_Geometry()
 {
     DO = new Methods_C_Geometry(this);
 }

// Class declarations
public class St_point : Structure_any
{
   /// <summary>
   /// New zeroes both coordinates explicitly; New_nofields leaves them at the C# default of 0.0.
   /// </summary>
   public double f_X;
   public double f_Y;

// Special items
   public static new St_point NoneObj_St_point;
   public static new St_point DummyObj_St_point;

   public St_point()
   {
   }

   /// <summary>
   /// Copies both coordinates into a new point with its own links, so later writes to the copy do
   /// not touch the source.
   /// </summary>
   public override Ref_obj Clone()
   {
      St_point Result = new St_point();
      Result.hard_link = new Ref_obj(Result, 1);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.f_X = this.f_X;
      Result.f_Y = this.f_Y;
      return Result.hard_link;
   }

   new public St_point Write {
        get { return (St_point)write; }
        set { write = value; }
   }

   /// <summary>
   /// Uses the same link setup as Clone, then zeroes both coordinates through
   /// Do_init_fields_simple.
   /// </summary>
   new public static Ref_obj New()
   {
      St_point Result = new St_point();
      Result.hard_link = new Ref_obj(Result, 1);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Do_init_fields_simple(Result);
      Do_init_fields_not_simple(Result);
      return Result.hard_link;
   }

   new public static void Do_init_fields_simple(St_point Result)
   {
      Result.f_X = 0;
      Result.f_Y = 0;
   }

   new public static void Do_init_fields_not_simple(St_point Result)
   {
   }

   new public static Ref_obj New_nofields()
   {
      St_point Result = new St_point();
      Result.hard_link = new Ref_obj(Result, 1);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      return Result.hard_link;
   }

   new public static Ref_obj New_owned(Ref_obj owner)
   {
      Ref_obj rr;
      rr = New();
      rr.Obj.Owned_by(owner);
      return rr;
   }

   /// <summary>
   /// Must run before NONE_obj_instance is called. The none point is flagged with Is_NONE_object
   /// and its writes go to the dummy point.
   /// </summary>
   new public static void init_class_St_point()
   {
     NoneObj_St_point = (St_point)New_nofields().Obj;
     NoneObj_St_point.hard_link.Count = -1; // Make a static object
     NoneObj_St_point.Is_NONE_object = true;
     DummyObj_St_point = (St_point)New_nofields().Obj;
     NoneObj_St_point.write = DummyObj_St_point;
   }

   public override AL4_object NONE_base_obj() { return null; }

   public override Ref_obj NONE_obj_instance() { return NoneObj_St_point.hard_link; }

}; // Class declaration "St_point"

// Class declarations
public class St_rect : Structure_any
{
   /// <summary>
   /// Left is the corner's X and Top is its Y. New fills this field through
   /// Do_init_fields_not_simple, but New_nofields leaves it null, so reading the corner of such a
   /// rect, including through Clone, throws NullReferenceException.
   /// </summary>
   public Ref_obj f_Loc;
   public double f_Width;
   public double f_Height;

// Special items
   public static new St_rect NoneObj_St_rect;
   public static new St_rect DummyObj_St_rect;

   public St_rect()
   {
   }

   /// <summary>
   /// Makes a deep copy. The corner is cloned through Structure_any.Clone, so changing the copy's
   /// corner coordinates leaves the original's unchanged.
   /// </summary>
   public override Ref_obj Clone()
   {
      St_rect Result = new St_rect();
      Result.hard_link = new Ref_obj(Result, 1);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.f_Loc = ((Structure_any)this.f_Loc.Obj).Clone();
      Result.f_Width = this.f_Width;
      Result.f_Height = this.f_Height;
      return Result.hard_link;
   }

   new public St_rect Write {
        get { return (St_rect)write; }
        set { write = value; }
   }

   new public static Ref_obj New()
   {
      St_rect Result = new St_rect();
      Result.hard_link = new Ref_obj(Result, 1);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Do_init_fields_simple(Result);
      Do_init_fields_not_simple(Result);
      return Result.hard_link;
   }

   new public static void Do_init_fields_simple(St_rect Result)
   {
      Result.f_Width = 0;
      Result.f_Height = 0;
   }

   /// <summary>
   /// Allocates the corner point. This is the only initializer here that creates an object, which
   /// is why it is kept apart from the numeric defaults.
   /// </summary>
   new public static void Do_init_fields_not_simple(St_rect Result)
   {
      Result.f_Loc = St_point.New();
   }

   new public static Ref_obj New_nofields()
   {
      St_rect Result = new St_rect();
      Result.hard_link = new Ref_obj(Result, 1);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      return Result.hard_link;
   }

   new public static Ref_obj New_owned(Ref_obj owner)
   {
      Ref_obj rr;
      rr = New();
      rr.Obj.Owned_by(owner);
      return rr;
   }

   new public static void init_class_St_rect()
   {
     NoneObj_St_rect = (St_rect)New_nofields().Obj;
     NoneObj_St_rect.hard_link.Count = -1; // Make a static object
     NoneObj_St_rect.Is_NONE_object = true;
     DummyObj_St_rect = (St_rect)New_nofields().Obj;
     NoneObj_St_rect.write = DummyObj_St_rect;
   }

   public override AL4_object NONE_base_obj() { return null; }

   public override Ref_obj NONE_obj_instance() { return NoneObj_St_rect.hard_link; }

}; // Class declaration "St_rect"

}; // Class declaration "C_Geometry"

// Class "C_Geometry"

public class Noneclass_C_Geometry : Methods_C_Geometry
{
      public Noneclass_C_Geometry(C_Geometry obj_this) : base(obj_this) {}

    /// <summary>
    /// Does nothing, so erasing the shared none or dummy objects through Do has no effect.
    /// </summary>
    public override void Erase() {}
}

// Class implementations
public partial class C_Geometry : AL4_object
{
 static C_Geometry()
 {// Static initializations
  First_localize_item_C_Geometry = 0;
 }

// Methods implementations
 public static double M_Left (
                       Ref_obj X_R  // structure Any
                                   )
{
 double _RESULT = 0;
 // For a corner at (2,3), Left is 2.
 _RESULT = ((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_X;
 return _RESULT;
}//func.end
 public static double M_Top (
                       Ref_obj X_R  // structure Any
                                   )
{
 double _RESULT = 0;
 _RESULT = ((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_Y;
 return _RESULT;
}//func.end
 public static double M_Right (
                       Ref_obj X_R  // structure Any
                                   )
{
 double _RESULT = 0;
 // Right is X plus width. A corner at (2,3) with width 5 gives 7, and a negative width puts Right
 // below Left.
 _RESULT = ((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_X + ((St_rect)X_R.Obj).f_Width;
 return _RESULT;
}//func.end
 public static double M_Bottom (
                       Ref_obj X_R  // structure Any
                                   )
{
 double _RESULT = 0;
 // Bottom is Y plus height, so Y grows toward Bottom: a corner at (2,3) with height 4 gives 7.
 _RESULT = ((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_Y + ((St_rect)X_R.Obj).f_Height;
 return _RESULT;
}//func.end
 public static Ref_obj M_Pt (double X_X  // real
                  , double X_Y  // real
                                   )
{
 Ref_obj _RESULT = St_point.New();
 // After Object_assign_hard binds the result to a new point, the coordinates are written through
 // Obj.write, the object's write target.
 Object_assign_hard( ref _RESULT, St_point.New().Obj);
 ((St_point)_RESULT.Obj.write).f_X = X_X;
 ((St_point)_RESULT.Obj.write).f_Y = X_Y;
 return _RESULT;
}//func.end
 public static double M_Distance (
                         Ref_obj X_P1  // structure Any
                  ,
                         Ref_obj X_P2  // structure Any
                                   )
{
 double _RESULT = 0;
 // Computes the Euclidean distance with C_Mathematics square and sqrt. From (0,0) to (3,4) this is
 // sqrt(9+16) = 5.
 _RESULT = C_Mathematics.M_sqrt(C_Mathematics.M_Square(((St_point)X_P1.Obj).f_X - ((St_point)X_P2.Obj).f_X) + C_Mathematics.M_Square(((St_point)X_P1.Obj).f_Y - ((St_point)X_P2.Obj).f_Y));
 return _RESULT;
}//func.end
 public static bool M_Contains (
                       Ref_obj X_R  // structure Any
                  ,
                         Ref_obj X_P  // structure Any
                                   )
{
 bool _RESULT = false;
 // All four bounds are inclusive. For a corner at (0,0) and size 10x5, the point (10,5) counts as
 // inside. If the width or height is negative, no point passes both tests on that axis.
 _RESULT =  ((St_point)X_P.Obj).f_X >= ((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_X &&((St_point)X_P.Obj).f_Y >= ((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_Y &&((St_point)X_P.Obj).f_X <= ((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_X + ((St_rect)X_R.Obj).f_Width &&((St_point)X_P.Obj).f_Y <= ((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_Y + ((St_rect)X_R.Obj).f_Height;
 return _RESULT;
}//func.end
 public static bool M_In (
                    Ref_obj X_P  // structure Any
                  ,
                       Ref_obj X_R  // not simple Any
                                   )
{
 bool _RESULT = false;
 // Runs the same test as M_Contains with the arguments swapped, so the call reads point first.
 _RESULT = M_Contains(X_R, X_P);
 return _RESULT;
}//func.end
 public static bool M_Same_pt (
                         Ref_obj X_P1  // structure Any
                  ,
                         Ref_obj X_P2  // structure Any
                                   )
{
 bool _RESULT = false;
 // Compares with the tolerance of C_Mathematics.M_Almost_eq rather than exact equality. Both axes
 // must match.
 _RESULT =  C_Mathematics.M_Almost_eq(((St_point)X_P1.Obj).f_X, ((St_point)X_P2.Obj).f_X) && C_Mathematics.M_Almost_eq(((St_point)X_P1.Obj).f_Y, ((St_point)X_P2.Obj).f_Y) ;
 return _RESULT;
}//func.end
 public static bool M_Same_rect (
                       Ref_obj X_R1  // not simple Any
                  ,
                       Ref_obj X_R2  // not simple Any
                                   )
{
 bool _RESULT = false;
 // Compares the corners through M_Same_pt and the width and height with the same tolerance. All
 // three must match.
 _RESULT =  M_Same_pt(((St_rect)X_R1.Obj).f_Loc, ((St_rect)X_R2.Obj).f_Loc) && C_Mathematics.M_Almost_eq(((St_rect)X_R1.Obj).f_Width, ((St_rect)X_R2.Obj).f_Width) && C_Mathematics.M_Almost_eq(((St_rect)X_R1.Obj).f_Height, ((St_rect)X_R2.Obj).f_Height) ;
 return _RESULT;
}//func.end
 public static bool M_Intersect (
                       Ref_obj X_A  // structure Any
                  ,
                       Ref_obj X_B  // structure Any
                                   )
{
 bool _RESULT = false;
 // The edge tests use <= and >=, so rects that only touch count as intersecting. A at (0,0) 2x2
 // and B at (2,0) 2x2 give Right(A)=2 >= Left(B)=2, so the result is true.
 _RESULT =  M_Left(X_A) <= M_Right(X_B) &&M_Right(X_A) >= M_Left(X_B) &&M_Top(X_A) <= M_Bottom(X_B) &&M_Bottom(X_A) >= M_Top(X_B);
 return _RESULT;
}//func.end
 public static Ref_obj M_Offset (
                    Ref_obj X_A  // structure Any
                  , double X_Dx  // real
                  , double X_Dy  // real
                                   )
{
 Ref_obj _RESULT = St_point.New();
 // Delegates to M_Offset_pt, which reads X_A as an St_point.
 Object_assign_hard( ref _RESULT, M_Offset_pt(X_A, X_Dx, X_Dy).Obj);
 _RESULT.Ref_dec_hard();
 return _RESULT;
}//func.end
 public static Ref_obj M_Offset_rectangle_or_point (
                    Ref_obj X_A  // structure Any
                  , double X_Dx  // real
                  , double X_Dy  // real
                                   )
{
 Ref_obj _RESULT = St_rect.New();
 // Forwards to M_Offset_rect, so X_A must be an St_rect.
 Object_assign_hard( ref _RESULT, M_Offset_rect(X_A, X_Dx, X_Dy).Obj);
 _RESULT.Ref_dec_hard();
 return _RESULT;
}//func.end
 public static bool M_Offset1 (
                       bool X_A  // simple Any
                  , double X_Dx  // real
                  , double X_Dy  // real
                                   )
{
 // Ignores all three arguments and returns false.
 bool _RESULT = false;
 _RESULT = false;
 return _RESULT;
}//func.end
 public static Ref_obj M_Offset_by (
                    Ref_obj X_A  // structure Any
                  ,
                         Ref_obj X_Off  // structure Any
                                   )
{
 Ref_obj _RESULT = St_point.New();
 // Takes the shift from X_Off's coordinates. Point (1,1) offset by (2,3) gives (3,4).
 Object_assign_hard( ref _RESULT, M_Offset_pt(X_A, ((St_point)X_Off.Obj).f_X, ((St_point)X_Off.Obj).f_Y).Obj);
 _RESULT.Ref_dec_hard();
 return _RESULT;
}//func.end
 public static Ref_obj M_Offset_by_point (
                    Ref_obj X_A  // structure Any
                  ,
                         Ref_obj X_Off  // structure Any
                                   )
{
 Ref_obj _RESULT = St_rect.New();
 // Shifts rect X_A by X_Off's coordinates through M_Offset_rect, so the width and height are
 // unchanged.
 Object_assign_hard( ref _RESULT, M_Offset_rect(X_A, ((St_point)X_Off.Obj).f_X, ((St_point)X_Off.Obj).f_Y).Obj);
 _RESULT.Ref_dec_hard();
 return _RESULT;
}//func.end
 public static bool M_Offset_by1 (
                       bool X_A  // simple Any
                  ,
                         Ref_obj X_Off  // structure Any
                                   )
{
 bool _RESULT = false;
 _RESULT = false;
 return _RESULT;
}//func.end
 public static Ref_obj M_Offset_rect (
                    Ref_obj X_R  // structure Any
                  , double X_Dx  // real
                  , double X_Dy  // real
                                   )
{
 Ref_obj _RESULT = St_rect.New();
 // Cloning X_R first carries its width and height over; the next step then replaces the clone's
 // corner with a shifted copy. A corner at (1,2) with size 4x3, offset by (5,-1), gives a corner
 // at (6,1) with size 4x3, and X_R itself is left as it was.
 Object_assign_hard( ref _RESULT, ((Structure_any)X_R.Obj).Clone().Obj);
 _RESULT.Ref_dec_hard();
 Object_assign_hard( ref ((St_rect)_RESULT.Obj.write).f_Loc, M_Offset_pt(((St_rect)X_R.Obj).f_Loc, X_Dx, X_Dy).Obj);
 ((St_rect)_RESULT.Obj).f_Loc.Ref_dec_hard();
 return _RESULT;
}//func.end
 public static Ref_obj M_Offset_pt (
                         Ref_obj X_P  // structure Any
                  , double X_Dx  // real
                  , double X_Dy  // real
                                   )
{
 Ref_obj _RESULT = St_point.New();
 // Builds a new point through M_Pt, so the source point is not modified.
 Object_assign_hard( ref _RESULT, M_Pt(((St_point)X_P.Obj).f_X + X_Dx, ((St_point)X_P.Obj).f_Y + X_Dy).Obj);
 _RESULT.Ref_dec_hard();
 return _RESULT;
}//func.end
 public static Ref_obj M_Inflate (
                         Ref_obj X_R  // structure Any
                  , double X_Dx  // real
                  , double X_Dy  // real
                                   )
{
 Ref_obj _RESULT = St_rect.New();
 Object_assign_hard( ref _RESULT, St_rect.New().Obj);
 // Moves each side outward by Dx or Dy. A corner at (10,10) with size 4x2, inflated by (1,3),
 // gives a corner at (9,7) with size 6x8. Negative values shrink the rect, and shrinking by more
 // than half the size gives a negative width or height.
 Object_assign_hard( ref ((St_rect)_RESULT.Obj.write).f_Loc, M_Pt(((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_X - X_Dx, ((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_Y - X_Dy).Obj);
 ((St_rect)_RESULT.Obj).f_Loc.Ref_dec_hard();
 ((St_rect)_RESULT.Obj.write).f_Width = ((St_rect)X_R.Obj).f_Width + X_Dx * 2;
 ((St_rect)_RESULT.Obj.write).f_Height = ((St_rect)X_R.Obj).f_Height + X_Dy * 2;
 return _RESULT;
}//func.end
 public static string M_S (
                    Ref_obj X_V  // structure Any
                                   )
{
 string _RESULT = "";
 // Formats a point through M_Sp.
 _RESULT = M_Sp(X_V);
 return _RESULT;
}//func.end
 public static string M_Str (
                       Ref_obj X_V  // structure Any
                                   )
{
 string _RESULT = "";
 // Formats a rectangle through M_S_rect.
 _RESULT = M_S_rect(X_V);
 return _RESULT;
}//func.end
 public static string M_String_from_rect_or_point (
                       string X_V  // simple String
                                   )
{
 string _RESULT = "";
 // Returns the string it is given, unchanged.
 _RESULT = X_V;
 return _RESULT;
}//func.end
 public static string M_S_rect (
                       Ref_obj X_R  // structure Any
                                   )
{
 string _RESULT = "";
 // Produces the form "(x:X y:Y w:W h:H)", with each number rendered by AL4_system.Str.
 _RESULT = "(x:" + (AL4_system.Str(((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_X )) +" y:" + (AL4_system.Str(((St_point)((St_rect)X_R.Obj).f_Loc.Obj).f_Y )) +" w:" + (AL4_system.Str(((St_rect)X_R.Obj).f_Width )) +" h:" + (AL4_system.Str(((St_rect)X_R.Obj).f_Height)) +")" ;
 return _RESULT;
}//func.end
 public static string M_Sp (
                    Ref_obj X_P  // structure Any
                                   )
{
 string _RESULT = "";
 // Produces the form "(X, Y)", with each coordinate rendered by AL4_system.Str.
 _RESULT = "(" + (AL4_system.Str(((St_point)X_P.Obj).f_X )) +", " + (AL4_system.Str(((St_point)X_P.Obj).f_Y)) +")" ;
 return _RESULT;
}//func.end
}; // Class "C_Geometry"


} // namespace AL4_project
