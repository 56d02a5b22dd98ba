/*
 * Defines a printer object type for the AL4 runtime: it holds a handle, canvas, printer name,
 * selection, report, page sequence and page range, and exposes them through numbered reflection
 * accessors for indexes 0 to 8. Objects are built by New, which creates hard and weak Ref_obj
 * links, points Write at the object itself, wires the method object, then fills the fields.
 * New_nofields does the same wiring but skips field setup. init_class_C_Printer builds the shared
 * NONE and dummy instances, whose method object is Noneclass_C_Printer, and must run before
 * NONE_obj_instance is read.
 */
using System;
using AL4;
 
namespace AL4_project
{
  public class C_Printer : AL4_object
  {
    static public int First_localize_item_C_Printer;
    static public C_Printer NoneObj_C_Printer;
    static public C_Printer DummyObj_C_Printer;
    public long F_printer_handle;
    public Ref_obj F_canvas;
    public string F_Printer_name = "";
    public long F_selected;
    public Ref_obj F_report_printing;
    public DynAInt F_pages_seq;
    public long F_From_page;
    public long F_Count_to_print;
    static public FixAStr DATA;
    public override int RTTI_object_type(){ return 113 ;}
    public override int RTTI_object_field_count(){ return 9 ;}
    /// <summary>
    /// Reflection order differs from declaration order: index 2 is selected and index 3 is
    /// Printer_name. Any index outside 0 to 8 gives "".
    /// </summary>
    public override string RTTI_object_field_name(int index)
    {
      switch( index )
      {
      case 0: return "printer_handle";
      case 1: return "canvas";
      case 2: return "selected";
      case 3: return "Printer_name";
      case 4: return "report_printing";
      case 5: return "pages_seq";
      case 6: return "From_page";
      case 7: return "Count_to_print";
      case 8: return "DATA";
      }
      return "" ;
    }
    /// <summary>
    /// Gives per-field metadata chosen by What. What 4 gives the element count, and only the array
    /// fields pages_seq (5) and DATA (8) report a nonzero count there. For field 4, What 0 returns
    /// 113, the same value as RTTI_object_type. Any unknown index or What falls through to 0.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What)
    {
      switch( index )
      {
      case 0:
        switch( What )
        {
        case 0: return 3 ;
        case 1: return 0 ;
        case 2: return 0 ;
        case 3: return 0 ;
        case 4: return 0 ;
        }
        break ;
      case 1:
        switch( What )
        {
        case 0: return 52 ;
        case 1: return 0 ;
        case 2: return 0 ;
        case 3: return 0 ;
        case 4: return 0 ;
        }
        break ;
      case 2:
        switch( What )
        {
        case 0: return 3 ;
        case 1: return 0 ;
        case 2: return 0 ;
        case 3: return 0 ;
        case 4: return 0 ;
        }
        break ;
      case 3:
        switch( What )
        {
        case 0: return 5 ;
        case 1: return 0 ;
        case 2: return 0 ;
        case 3: return 1 ;
        case 4: return 0 ;
        }
        break ;
      case 4:
        switch( What )
        {
        case 0: return 113 ;
        case 1: return 0 ;
        case 2: return 0 ;
        case 3: return 0 ;
        case 4: return 0 ;
        }
        break ;
      case 5:
        switch( What )
        {
        case 0: return 3 ;
        case 1: return 1 ;
        case 2: return 0 ;
        case 3: return 0 ;
        // This case needs F_pages_seq to be assigned. New assigns it, but New_nofields leaves it
        // unassigned.
        case 4: return  ( F_pages_seq.Count ) ;  // SIZE
        }
        break ;
      case 6:
        switch( What )
        {
        case 0: return 3 ;
        case 1: return 0 ;
        case 2: return 0 ;
        case 3: return 1 ;
        case 4: return 0 ;
        }
        break ;
      case 7:
        switch( What )
        {
        case 0: return 3 ;
        case 1: return 0 ;
        case 2: return 0 ;
        case 3: return 1 ;
        case 4: return 0 ;
        }
        break ;
      case 8:
        switch( What )
        {
        case 0: return 5 ;
        case 1: return 1 ;
        case 2: return 1 ;
        case 3: return 1 ;
        // DATA is static and shared by every instance; the static constructor makes it one empty
        // string, so this reports 1.
        case 4: return  ( DATA.Count ) ;  // SIZE
        }
        break ;
      }
      return 0 ;
    }
    /// <summary>
    /// Only Printer_name (index 3) returns stored data, and Index_in_array is ignored.
    /// </summary>
    public override string RTTI_object_get_string(int index, int Index_in_array)
    {
      switch( index )
      {
      case 0: return "" ;
      case 1: return "" ;
      case 2: return "" ;
      case 3: return F_Printer_name ; 
      case 4: return "" ;
      case 5: return "" ;
      case 6: return "" ;
      case 7: return "" ;
      case 8: return "" ;
      }
      return "" ;
    }
    /// <summary>
    /// No field takes a bool, so every index reports false.
    /// </summary>
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {
      switch( index )
      {
      case 0: return false ;
      case 1: return false ;
      case 2: return false ;
      case 3: return false ;
      case 4: return false ;
      case 5: return false ;
      case 6: return false ;
      case 7: return false ;
      case 8: return false ;
      }
      return false ;
    }
    /// <summary>
    /// Only the long fields 0, 2, 6 and 7 are stored, and true signals the store. Index_in_array is
    /// ignored, so pages_seq elements cannot be set here.
    /// </summary>
    public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
    {
      switch( index )
      {
      case 0:
        { F_printer_handle = Value ;
          return true ; }
      case 1: return false ;
      case 2:
        { F_selected = Value ;
          return true ; }
      case 3: return false ;
      case 4: return false ;
      case 5: return false ;
      case 6:
        { F_From_page = Value ;
          return true ; }
      case 7:
        { F_Count_to_print = Value ;
          return true ; }
      case 8: return false ;
      }
      return false ;
    }
    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    {
      switch( index )
      {
      case 0: return false ;
      case 1: return false ;
      case 2: return false ;
      case 3: return false ;
      case 4: return false ;
      case 5: return false ;
      case 6: return false ;
      case 7: return false ;
      case 8: return false ;
      }
      return false ;
    }
    /// <summary>
    /// Printer_name at index 3 is the only string field that can be written.
    /// </summary>
    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    {
      switch( index )
      {
      case 0: return false ;
      case 1: return false ;
      case 2: return false ;
      case 3:
        F_Printer_name = Value ;
        return true ;
      case 4: return false ;
      case 5: return false ;
      case 6: return false ;
      case 7: return false ;
      case 8: return false ;
      }
      return false ;
    }
    /// <summary>
    /// Hides the base property and casts the base write field to C_Printer.
    /// </summary>
    new public C_Printer Write { get { return (C_Printer) write ; } set{ write = value ; }}
    /// <summary>
    /// The hard link (second argument 0) is returned to the caller. Do.This_obj is taken from the
    /// weak link (argument 1). Write and Do are wired before field initialisation, so the init
    /// helpers receive a fully linked object.
    /// </summary>
    static public Ref_obj New()
    {
      C_Printer Result;
      Result = new C_Printer();
      Result.hard_link = new Ref_obj(Result, 0);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      Do_init_fields_simple(Result);
      Do_init_fields_not_simple(Result);
      return Result.hard_link;
    }
    static public void Do_init_fields_simple(C_Printer Result)
    {
      Result.F_printer_handle = 0;
      Result.F_selected = 0;
      Result.F_Printer_name = "";
      Result.F_From_page = 0;
      Result.F_Count_to_print = 0;
    }
    /// <summary>
    /// Reference fields start at the NONE instances of C_Canvas and C_Report rather than null, so
    /// those classes' NONE objects must already exist.
    /// </summary>
    static public void Do_init_fields_not_simple(C_Printer Result)
    {
      Result.F_canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
      Result.F_report_printing = C_Report.NoneObj_C_Report.hard_link;
      Result.F_pages_seq = new DynAInt();
    }
    /// <summary>
    /// Builds the hard link with 2 instead of 0 and skips both init helpers. As a result, F_canvas,
    /// F_report_printing and F_pages_seq stay null, and only F_Printer_name gets "" from its
    /// initializer.
    /// </summary>
    static public Ref_obj New_nofields()
    {
      C_Printer Result;
      Result = new C_Printer();
      Result.hard_link = new Ref_obj(Result, 2);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
    }
    /// <summary>
    /// Creates a fully initialised object through New, then registers the owner on it.
    /// </summary>
    static public Ref_obj New_owned(Ref_obj owner)
    {
      Ref_obj Result;
      Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
    }
    /// <summary>
    /// The NONE instance gets a hard-link Count of -1 and is flagged as NONE. Its write is
    /// redirected to the dummy, so writes through NONE land on the dummy instead. Both instances
    /// replace the DO that their constructor created with Noneclass_C_Printer.
    /// </summary>
    static public void init_class_C_Printer()
    {
      NoneObj_C_Printer = (C_Printer) New_nofields().Obj;
      NoneObj_C_Printer.hard_link.Count = -1;
      NoneObj_C_Printer.Is_NONE_object = true;
      DummyObj_C_Printer = (C_Printer) New_nofields().Obj;
      NoneObj_C_Printer.write = DummyObj_C_Printer;
      NoneObj_C_Printer.DO = new Noneclass_C_Printer(NoneObj_C_Printer);
      DummyObj_C_Printer.DO = new Noneclass_C_Printer(DummyObj_C_Printer);
    }
    public override AL4_object NONE_base_obj() { return null ; }
    /// <summary>
    /// Returns the shared NONE instance, so it is null until init_class_C_Printer has run.
    /// </summary>
    public override Ref_obj NONE_obj_instance() { return NoneObj_C_Printer.hard_link ; }
    new public Methods_C_Printer Do { get { return (Methods_C_Printer) DO ; } }
    /// <summary>
    /// Every instance starts with the ordinary method object; only init_class_C_Printer swaps it on
    /// the two shared instances.
    /// </summary>
    public C_Printer()
    { DO = new Methods_C_Printer(this); }
    
    /// <summary>
    /// Runs once before first use of the class and sets the shared DATA array.
    /// </summary>
    static C_Printer()
    {
    First_localize_item_C_Printer = 0;
    string[] s1 = {"" };DATA = new FixAStr(s1);
    }
  }
  /// <summary>
  /// Method object for the NONE and dummy instances. Procedures do nothing, and functions return
  /// "", false or the NONE canvas, so calls on a NONE printer have no effect.
  /// </summary>
  public class Noneclass_C_Printer : Methods_C_Printer
  {
    public Noneclass_C_Printer(C_Printer obj_this) : base(obj_this) { }
    public override void Erase()
    {
      // None Procedure 
    }
    public override string M_List_printers()
    {
      // None Function 
      return "" ;
    }
    public override void M_Select(string X_Name)
    {
      // None Procedure 
    }
    public override void M_Select_by_index(long X_Index)
    {
      // None Procedure 
    }
    /// <summary>
    /// Returns the NONE canvas rather than null, so callers can chain on the result.
    /// </summary>
    public override Ref_obj M_Canvas()
    {
      // None Function 
      return C_Canvas.NoneObj_C_Canvas.hard_link ;
    }
    public override void M_Print_report(Ref_obj X_R, long X_Copies)
    {
      // None Procedure 
    }
    public override bool M_call_internal_print_page(long X_Index)
    {
      // None Function 
      return false ;
    }
    public override bool M_internal_print_page(long X_Index)
    {
      // None Function 
      return false ;
    }
    public override void M_Print_report_pages(Ref_obj X_R, ArrayInt X_Pages, long X_Copies)
    {
      // None Procedure 
    }
  }
}
