using System;
using AL4;

namespace AL4_project
{
// Data of the band/cell report generator; its methods are Methods_C_Report (Methods_C_Report.cs).
public class C_Report : AL4_object
{
   public static int First_localize_item_C_Report;
   public static C_Report NoneObj_C_Report;
   public static C_Report DummyObj_C_Report;

   // bands and their cells
   public DynAStr F_Band_names;
   public DynAObjHard F_Cells;
   public DynAStr F_Values;
   public long F_Current;
   public bool F_OK_if_last_change_was_successful;
   // formatting applied to the next cell
   public string F_font_face = "";
   public double F_font_size;
   public long F_font_style;
   public long F_foreground;
   public long F_background;
   public byte F_aligning;
   public byte F_vertical_align;
   public byte F_wrapping;
   public bool F_scale_down;
   public bool F_scale_up;
   public string F_sides = "";
   public double F_cell_border;
   public double F_external_border;
   public Ref_obj F_margins;
   // generated output
   public DynAObjHard F_all_commands;
   public DynAStr F_all_text;
   public DynAStr F_all_font_faces;
   public long F_page;
   public long F_last_page;
   public DynAObjHard F_page_attr;
   public double F_page_width;
   public double F_page_height;
   public Ref_obj F_page_margins;
   public bool F_Landscape;
   public Ref_obj F_Canvas;
   public Ref_obj F_Fake;
   public Ref_obj F_Position;
   public Ref_obj F_out_r;
   public string F_Title = "";
   // working state
   public long F_index_cell;
   public bool F_line_ex;
   public bool F_make_commands;
   public DynAReal F_height_to_restore_band;
   public DynAInt F_band_to_restore_height;
   public bool F_Do_not_erase;
   public bool F_Do_not_reset;
   public bool F_Do_not_rotate;
   public double F_Scale_draw;
   public bool F_Syllabels_second;
   public static FixAStr DATA;

   static C_Report()
   {
      First_localize_item_C_Report = 0;
      DATA = new FixAStr(new string[] { "" });
   }

   public override int RTTI_object_type() { return 114; }

   public new C_Report Write
   {
      get { return (C_Report)write; }
      set { write = value; }
   }

   public static Ref_obj New()
   {
      C_Report Result = new C_Report();
      Result.hard_link = new Ref_obj(Result, 0);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      Do_init_fields_simple(Result);
      Do_init_fields_not_simple(Result);
      return Result.hard_link;
   }

   public static void Do_init_fields_simple(C_Report Result)
   {
      Result.F_Current = 0;
      Result.F_OK_if_last_change_was_successful = false;
      Result.F_font_face = "";
      Result.F_font_size = 0;
      Result.F_font_style = 0;
      Result.F_foreground = 4278190080L; // black
      Result.F_background = 4294967295L; // white = no fill
      Result.F_aligning = 0;
      Result.F_vertical_align = 0;
      Result.F_wrapping = 0;
      Result.F_scale_down = false;
      Result.F_scale_up = false;
      Result.F_sides = "";
      Result.F_cell_border = 1;
      Result.F_external_border = 1;
      Result.F_page = 0;
      Result.F_last_page = 0;
      Result.F_page_width = 0;
      Result.F_page_height = 0;
      Result.F_Landscape = false;
      Result.F_Title = "";
      Result.F_index_cell = 0;
      Result.F_line_ex = false;
      Result.F_make_commands = false;
      Result.F_Do_not_erase = false;
      Result.F_Do_not_reset = false;
      Result.F_Do_not_rotate = false;
      Result.F_Scale_draw = 1;
      Result.F_Syllabels_second = false;
   }

   public static void Do_init_fields_not_simple(C_Report Result)
   {
      Result.F_Band_names = new DynAStr();
      Result.F_Cells = new DynAObjHard(St_cell.NoneObj_St_cell.hard_link);
      Result.F_Values = new DynAStr();
      Result.F_margins = St_margins.New();
      Result.F_all_commands = new DynAObjHard(St_command.NoneObj_St_command.hard_link);
      Result.F_all_text = new DynAStr();
      Result.F_all_font_faces = new DynAStr();
      Result.F_page_attr = new DynAObjHard(St_page_attr.NoneObj_St_page_attr.hard_link);
      Result.F_page_margins = St_margins.New();
      Result.F_Canvas = C_Canvas.NoneObj_C_Canvas.hard_link;
      Result.F_Fake = C_Bitmap.NoneObj_C_Bitmap.hard_link;
      Result.F_Position = C_Geometry.St_point.New();
      Result.F_out_r = C_Geometry.St_rect.New();
      Result.F_height_to_restore_band = new DynAReal();
      Result.F_band_to_restore_height = new DynAInt();
   }

   public static Ref_obj New_nofields()
   {
      C_Report Result = new C_Report();
      Result.hard_link = new Ref_obj(Result, 2);
      Result.weak_link = new Ref_obj(Result, 1);
      Result.Write = Result;
      Result.Do.This_obj = Result.weak_link.Obj;
      return Result.hard_link;
   }

   public static Ref_obj New_owned(Ref_obj owner)
   {
      Ref_obj Result = New();
      Result.Obj.Owned_by(owner);
      return Result;
   }

   public static void init_class_C_Report()
   {
      NoneObj_C_Report = (C_Report)New_nofields().Obj;
      NoneObj_C_Report.hard_link.Count = -1;
      NoneObj_C_Report.Is_NONE_object = true;
      DummyObj_C_Report = (C_Report)New_nofields().Obj;
      NoneObj_C_Report.write = DummyObj_C_Report;
      NoneObj_C_Report.DO = new Noneclass_C_Report(NoneObj_C_Report);
      DummyObj_C_Report.DO = new Noneclass_C_Report(DummyObj_C_Report);
   }

   public override AL4_object NONE_base_obj() { return null; }

   public override Ref_obj NONE_obj_instance() { return NoneObj_C_Report.hard_link; }

   public new Methods_C_Report Do
   {
      get { return (Methods_C_Report)DO; }
   }

   public C_Report()
   {
      DO = new Methods_C_Report(this);
   }

   // Builds the pages of the report (unless it already holds its drawing commands).
   public static void M_Generate(Ref_obj X_Report)
   {
      if (((C_Report)X_Report.Obj).Do.M_Generated())
      {
         return;
      }
      ((C_Report)X_Report.Obj).Do.M_Clear();
      ((C_Report)X_Report.Obj).Do.M_generate_custom();
   }

   // Hyphenation: splits word X_Index of X_Words into its syllables, in place. Every piece but the last
   // gets X_Word_br = true (the word continues after it, a "-" is printed when the line breaks there).
   // X_Word_br is kept parallel to X_Words (callers fill only X_Words).
   public static void M_separate_by_syllabels(ArrayStr X_Words, ArrayBool X_Word_br, long X_Index)
   {
      const string Vowels = "aeiouyáàâäãåæéèêëěíìîïóòôöõøœúùûüůýÿаеёиоуыэюяіїєѣ";
      string W;
      int I;
      int Start;
      int Prev_vowel;
      int Cons;
      int Split;
      System.Collections.Generic.List<string> Parts = new System.Collections.Generic.List<string>();
      while (X_Word_br.Count < X_Words.Count)
      {
         X_Word_br.Add(false);
      }
      if (X_Index < 0 || X_Index >= X_Words.Count)
      {
         return;
      }
      W = X_Words.get_str((int)X_Index);
      if (W.Length < 4)
      {
         return;
      }
      for (I = 0; I < W.Length; I++)
      {
         if (!char.IsLetter(W[I]))
         {
            return;
         }
      }
      Start = 0;
      Prev_vowel = -1;
      for (I = 0; I < W.Length; I++)
      {
         if (Vowels.IndexOf(char.ToLowerInvariant(W[I])) < 0)
         {
            continue;
         }
         Cons = I - Prev_vowel - 1; // consonants between the previous vowel and this one
         if (Prev_vowel >= 0 && Cons > 0)
         {
            Split = Cons == 1 ? I - 1 : Prev_vowel + 2; // V-CV, VC-CV
            if (Split - Start >= 2 && W.Length - Split >= 2)
            {
               Parts.Add(W.Substring(Start, Split - Start));
               Start = Split;
            }
         }
         Prev_vowel = I;
      }
      if (Parts.Count == 0)
      {
         return;
      }
      Parts.Add(W.Substring(Start));
      X_Words.set_str((int)X_Index, Parts[0]);
      X_Word_br.set_bool((int)X_Index, true);
      for (I = 1; I < Parts.Count; I++)
      {
         X_Words.Insert((int)X_Index + I, Parts[I]);
         X_Word_br.Insert((int)X_Index + I, I < Parts.Count - 1);
      }
   }

   // Page/cell margins (points).
   public class St_margins : Structure_any
   {
      public double f_Left;
      public double f_Right;
      public double f_Top;
      public double f_Bottom;
      public static St_margins NoneObj_St_margins;
      public static St_margins DummyObj_St_margins;

      public override Ref_obj Clone()
      {
         St_margins Result = new St_margins();
         Result.hard_link = new Ref_obj(Result, 1);
         Result.weak_link = new Ref_obj(Result, 1);
         Result.Write = Result;
         Result.f_Left = this.f_Left;
         Result.f_Right = this.f_Right;
         Result.f_Top = this.f_Top;
         Result.f_Bottom = this.f_Bottom;
         return Result.hard_link;
      }

      public new St_margins Write
      {
         get { return (St_margins)write; }
         set { write = value; }
      }

      public static Ref_obj New()
      {
         St_margins Result = new St_margins();
         Result.hard_link = new Ref_obj(Result, 1);
         Result.weak_link = new Ref_obj(Result, 1);
         Result.Write = Result;
         Do_init_fields_simple(Result);
         Do_init_fields_not_simple(Result);
         return Result.hard_link;
      }

      public static void Do_init_fields_simple(St_margins Result)
      {
         Result.f_Left = 0;
         Result.f_Right = 0;
         Result.f_Top = 0;
         Result.f_Bottom = 0;
      }

      public static void Do_init_fields_not_simple(St_margins Result)
      {
      }

      public static Ref_obj New_nofields()
      {
         St_margins Result = new St_margins();
         Result.hard_link = new Ref_obj(Result, 1);
         Result.weak_link = new Ref_obj(Result, 1);
         Result.Write = Result;
         return Result.hard_link;
      }

      public static Ref_obj New_owned(Ref_obj owner)
      {
         Ref_obj Result = New();
         Result.Obj.Owned_by(owner);
         return Result;
      }

      public static void init_class_St_margins()
      {
         NoneObj_St_margins = (St_margins)New_nofields().Obj;
         NoneObj_St_margins.hard_link.Count = -1;
         NoneObj_St_margins.Is_NONE_object = true;
         DummyObj_St_margins = (St_margins)New_nofields().Obj;
         NoneObj_St_margins.write = DummyObj_St_margins;
      }

      public override AL4_object NONE_base_obj() { return null; }

      public override Ref_obj NONE_obj_instance() { return NoneObj_St_margins.hard_link; }
   }

   // One cell of a band.
   public class St_cell : Structure_any
   {
      public string f_Name = "";
      public long f_Band;
      public Ref_obj f_Bounds;
      public Ref_obj f_Bounds0;
      public double f_Border;
      public double f_Border_ex;
      public string f_Borders = "";
      public byte f_Wrap;
      public bool f_Scale_down;
      public bool f_Scale_up;
      public byte f_Align;
      public byte f_Vertical_align;
      public long f_Font_face_index;
      public double f_Font_size;
      public long f_Font_style;
      public Ref_obj f_Margins;
      public long f_Background;
      public long f_Foreground;
      public bool f_Show_pages_count;
      public bool f_Transparent;
      public static St_cell NoneObj_St_cell;
      public static St_cell DummyObj_St_cell;

      public override Ref_obj Clone()
      {
         St_cell Result = new St_cell();
         Result.hard_link = new Ref_obj(Result, 1);
         Result.weak_link = new Ref_obj(Result, 1);
         Result.Write = Result;
         Result.f_Name = this.f_Name;
         Result.f_Band = this.f_Band;
         Result.f_Bounds = ((Structure_any)this.f_Bounds.Obj).Clone();
         Result.f_Bounds0 = ((Structure_any)this.f_Bounds0.Obj).Clone();
         Result.f_Border = this.f_Border;
         Result.f_Border_ex = this.f_Border_ex;
         Result.f_Borders = this.f_Borders;
         Result.f_Wrap = this.f_Wrap;
         Result.f_Scale_down = this.f_Scale_down;
         Result.f_Scale_up = this.f_Scale_up;
         Result.f_Align = this.f_Align;
         Result.f_Vertical_align = this.f_Vertical_align;
         Result.f_Font_face_index = this.f_Font_face_index;
         Result.f_Font_size = this.f_Font_size;
         Result.f_Font_style = this.f_Font_style;
         Result.f_Margins = ((Structure_any)this.f_Margins.Obj).Clone();
         Result.f_Background = this.f_Background;
         Result.f_Foreground = this.f_Foreground;
         Result.f_Show_pages_count = this.f_Show_pages_count;
         Result.f_Transparent = this.f_Transparent;
         return Result.hard_link;
      }

      public new St_cell Write
      {
         get { return (St_cell)write; }
         set { write = value; }
      }

      public static Ref_obj New()
      {
         St_cell Result = new St_cell();
         Result.hard_link = new Ref_obj(Result, 1);
         Result.weak_link = new Ref_obj(Result, 1);
         Result.Write = Result;
         Do_init_fields_simple(Result);
         Do_init_fields_not_simple(Result);
         return Result.hard_link;
      }

      public static void Do_init_fields_simple(St_cell Result)
      {
         Result.f_Name = "";
         Result.f_Band = 0;
         Result.f_Border = 0;
         Result.f_Border_ex = 0;
         Result.f_Borders = "";
         Result.f_Wrap = 0;
         Result.f_Scale_down = false;
         Result.f_Scale_up = false;
         Result.f_Align = 0;
         Result.f_Vertical_align = 0;
         Result.f_Font_face_index = 0;
         Result.f_Font_size = 0;
         Result.f_Font_style = 0;
         Result.f_Background = 0;
         Result.f_Foreground = 0;
         Result.f_Show_pages_count = false;
         Result.f_Transparent = false;
      }

      public static void Do_init_fields_not_simple(St_cell Result)
      {
         Result.f_Bounds = C_Geometry.St_rect.New();
         Result.f_Bounds0 = C_Geometry.St_rect.New();
         Result.f_Margins = St_margins.New();
      }

      public static Ref_obj New_nofields()
      {
         St_cell Result = new St_cell();
         Result.hard_link = new Ref_obj(Result, 1);
         Result.weak_link = new Ref_obj(Result, 1);
         Result.Write = Result;
         return Result.hard_link;
      }

      public static Ref_obj New_owned(Ref_obj owner)
      {
         Ref_obj Result = New();
         Result.Obj.Owned_by(owner);
         return Result;
      }

      public static void init_class_St_cell()
      {
         NoneObj_St_cell = (St_cell)New_nofields().Obj;
         NoneObj_St_cell.hard_link.Count = -1;
         NoneObj_St_cell.Is_NONE_object = true;
         DummyObj_St_cell = (St_cell)New_nofields().Obj;
         NoneObj_St_cell.write = DummyObj_St_cell;
      }

      public override AL4_object NONE_base_obj() { return null; }

      public override Ref_obj NONE_obj_instance() { return NoneObj_St_cell.hard_link; }
   }

   // Size, orientation and margins of one page.
   public class St_page_attr : Structure_any
   {
      public bool f_Landscape;
      public double f_Page_width;
      public double f_Page_height;
      public Ref_obj f_Margins;
      public static St_page_attr NoneObj_St_page_attr;
      public static St_page_attr DummyObj_St_page_attr;

      public override Ref_obj Clone()
      {
         St_page_attr Result = new St_page_attr();
         Result.hard_link = new Ref_obj(Result, 1);
         Result.weak_link = new Ref_obj(Result, 1);
         Result.Write = Result;
         Result.f_Landscape = this.f_Landscape;
         Result.f_Page_width = this.f_Page_width;
         Result.f_Page_height = this.f_Page_height;
         Result.f_Margins = ((Structure_any)this.f_Margins.Obj).Clone();
         return Result.hard_link;
      }

      public new St_page_attr Write
      {
         get { return (St_page_attr)write; }
         set { write = value; }
      }

      public static Ref_obj New()
      {
         St_page_attr Result = new St_page_attr();
         Result.hard_link = new Ref_obj(Result, 1);
         Result.weak_link = new Ref_obj(Result, 1);
         Result.Write = Result;
         Do_init_fields_simple(Result);
         Do_init_fields_not_simple(Result);
         return Result.hard_link;
      }

      public static void Do_init_fields_simple(St_page_attr Result)
      {
         Result.f_Landscape = false;
         Result.f_Page_width = 0;
         Result.f_Page_height = 0;
      }

      public static void Do_init_fields_not_simple(St_page_attr Result)
      {
         Result.f_Margins = St_margins.New();
      }

      public static Ref_obj New_nofields()
      {
         St_page_attr Result = new St_page_attr();
         Result.hard_link = new Ref_obj(Result, 1);
         Result.weak_link = new Ref_obj(Result, 1);
         Result.Write = Result;
         return Result.hard_link;
      }

      public static Ref_obj New_owned(Ref_obj owner)
      {
         Ref_obj Result = New();
         Result.Obj.Owned_by(owner);
         return Result;
      }

      public static void init_class_St_page_attr()
      {
         NoneObj_St_page_attr = (St_page_attr)New_nofields().Obj;
         NoneObj_St_page_attr.hard_link.Count = -1;
         NoneObj_St_page_attr.Is_NONE_object = true;
         DummyObj_St_page_attr = (St_page_attr)New_nofields().Obj;
         NoneObj_St_page_attr.write = DummyObj_St_page_attr;
      }

      public override AL4_object NONE_base_obj() { return null; }

      public override Ref_obj NONE_obj_instance() { return NoneObj_St_page_attr.hard_link; }
   }

   // One drawing command of the output: f_Kind 0 = filled rectangle, 1 = line, 2 = text, 3 = page count text.
   public class St_command : Structure_any
   {
      public byte f_Kind;
      public long f_Page;
      public Ref_obj f_Point1;
      public Ref_obj f_Point2;
      public long f_Color;
      public bool f_Transparent;
      public double f_Line_width;
      public long f_Font_face_index;
      public double f_Font_size;
      public long f_Font_style;
      public bool f_Show_pages_count;
      public static St_command NoneObj_St_command;
      public static St_command DummyObj_St_command;

      public override Ref_obj Clone()
      {
         St_command Result = new St_command();
         Result.hard_link = new Ref_obj(Result, 1);
         Result.weak_link = new Ref_obj(Result, 1);
         Result.Write = Result;
         Result.f_Kind = this.f_Kind;
         Result.f_Page = this.f_Page;
         Result.f_Point1 = ((Structure_any)this.f_Point1.Obj).Clone();
         Result.f_Point2 = ((Structure_any)this.f_Point2.Obj).Clone();
         Result.f_Color = this.f_Color;
         Result.f_Transparent = this.f_Transparent;
         Result.f_Line_width = this.f_Line_width;
         Result.f_Font_face_index = this.f_Font_face_index;
         Result.f_Font_size = this.f_Font_size;
         Result.f_Font_style = this.f_Font_style;
         Result.f_Show_pages_count = this.f_Show_pages_count;
         return Result.hard_link;
      }

      public new St_command Write
      {
         get { return (St_command)write; }
         set { write = value; }
      }

      public static Ref_obj New()
      {
         St_command Result = new St_command();
         Result.hard_link = new Ref_obj(Result, 1);
         Result.weak_link = new Ref_obj(Result, 1);
         Result.Write = Result;
         Do_init_fields_simple(Result);
         Do_init_fields_not_simple(Result);
         return Result.hard_link;
      }

      public static void Do_init_fields_simple(St_command Result)
      {
         Result.f_Kind = 0;
         Result.f_Page = 0;
         Result.f_Color = 0;
         Result.f_Transparent = false;
         Result.f_Line_width = 0;
         Result.f_Font_face_index = 0;
         Result.f_Font_size = 0;
         Result.f_Font_style = 0;
         Result.f_Show_pages_count = false;
      }

      public static void Do_init_fields_not_simple(St_command Result)
      {
         Result.f_Point1 = C_Geometry.St_point.New();
         Result.f_Point2 = C_Geometry.St_point.New();
      }

      public static Ref_obj New_nofields()
      {
         St_command Result = new St_command();
         Result.hard_link = new Ref_obj(Result, 1);
         Result.weak_link = new Ref_obj(Result, 1);
         Result.Write = Result;
         return Result.hard_link;
      }

      public static Ref_obj New_owned(Ref_obj owner)
      {
         Ref_obj Result = New();
         Result.Obj.Owned_by(owner);
         return Result;
      }

      public static void init_class_St_command()
      {
         NoneObj_St_command = (St_command)New_nofields().Obj;
         NoneObj_St_command.hard_link.Count = -1;
         NoneObj_St_command.Is_NONE_object = true;
         DummyObj_St_command = (St_command)New_nofields().Obj;
         NoneObj_St_command.write = DummyObj_St_command;
      }

      public override AL4_object NONE_base_obj() { return null; }

      public override Ref_obj NONE_obj_instance() { return NoneObj_St_command.hard_link; }
   }
}
}
