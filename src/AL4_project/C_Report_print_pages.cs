using System;
using AL4;

namespace AL4_project
{
// Report that prints the collage of the print dialog split over F_k_col x F_k_row pages
// (methods: Methods_C_Report_print_pages in Methods_C_Report_print_pages.cs).
public class C_Report_print_pages : C_Report
{
   public static int First_localize_item_C_Report_print_pages;
   public static C_Report_print_pages NoneObj_C_Report_print_pages;
   public static C_Report_print_pages DummyObj_C_Report_print_pages;

   public Ref_obj F_P_dialog_;          // weak, C_Print_dialog
   public Ref_obj F_pg_sz;              // page size in points
   public double F_Overlap;             // mm, from the dialog
   public double F_overlap_in_points;
   public long F_k_col;                 // pages across
   public long F_k_row;                 // pages down
   public long F_col;                   // position of the page drawn
   public long F_row;
   public static new FixAStr DATA;

   static C_Report_print_pages()
   {
      First_localize_item_C_Report_print_pages = 0;
      DATA = new FixAStr(new string[] { "" });
   }

   public override int RTTI_object_type() { return 115; }

   public new C_Report_print_pages Write
   {
      get { return (C_Report_print_pages)write; }
      set { write = value; }
   }

   public static new Ref_obj New()
   {
      C_Report_print_pages Result = new C_Report_print_pages();
      Result.hard_link = new Ref_obj(Result, 0);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      Do_init_fields_simple(Result);
      Do_init_fields_not_simple(Result);
      return Result.hard_link;
   }

   public static void Do_init_fields_simple(C_Report_print_pages Result)
   {
      C_Report.Do_init_fields_simple(Result);
      Result.F_Overlap = 0;
      Result.F_overlap_in_points = 0;
      Result.F_k_col = 1;
      Result.F_k_row = 1;
      Result.F_col = 0;
      Result.F_row = 0;
   }

   public static void Do_init_fields_not_simple(C_Report_print_pages Result)
   {
      C_Report.Do_init_fields_not_simple(Result);
      Result.F_P_dialog_ = C_Print_dialog.NoneObj_C_Print_dialog.hard_link;
      Result.F_pg_sz = C_Geometry.St_point.New();
   }

   public static new Ref_obj New_nofields()
   {
      C_Report_print_pages Result = new C_Report_print_pages();
      Result.hard_link = new Ref_obj(Result, 2);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
   }

   public static new Ref_obj New_owned(Ref_obj owner)
   {
      Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
   }

   public static void init_class_C_Report_print_pages()
   {
      NoneObj_C_Report_print_pages = (C_Report_print_pages)New_nofields().Obj;
      NoneObj_C_Report_print_pages.hard_link.Count = -1;
      NoneObj_C_Report_print_pages.Is_NONE_object = true;
      DummyObj_C_Report_print_pages = (C_Report_print_pages)New_nofields().Obj;
      NoneObj_C_Report_print_pages.write = DummyObj_C_Report_print_pages;
      NoneObj_C_Report_print_pages.DO = new Noneclass_C_Report_print_pages(NoneObj_C_Report_print_pages);
      DummyObj_C_Report_print_pages.DO = new Noneclass_C_Report_print_pages(DummyObj_C_Report_print_pages);
   }

   public override AL4_object NONE_base_obj() { return C_Report.NoneObj_C_Report; }

   public override Ref_obj NONE_obj_instance() { return NoneObj_C_Report_print_pages.hard_link; }

   public new Methods_C_Report_print_pages Do
   {
      get { return (Methods_C_Report_print_pages)DO; }
   }

   public C_Report_print_pages()
   {
      DO = new Methods_C_Report_print_pages(this);
   }
}

public class Noneclass_C_Report_print_pages : Methods_C_Report_print_pages
{
   public Noneclass_C_Report_print_pages(C_Report_print_pages obj_this) : base(obj_this) { }

   public override void Erase()
   {
   }

   public override void M_generate_custom()
   {
   }

   public override void M_Draw_page(long X_Index)
   {
   }

   public override Ref_obj M_get_page_dest(Ref_obj X_kol, Ref_obj X_ind, Ref_obj X_base_r, double X_kg1, double X_overlap)
   {
      return C_Geometry.St_rect.NoneObj_St_rect.hard_link;
   }

   public override void M_draw_collage_part(Ref_obj X_dest, Ref_obj X_source, double X_k, Ref_obj X_Offset)
   {
   }
}
}
