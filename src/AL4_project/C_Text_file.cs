using AL4;
using System;
using System.Text;
using System.IO;
namespace AL4_project
{
public class C_Text_file : AL4_object
{
   // AL4_localize
   public static int First_localize_item_C_Text_file;
   // Класс AL4

   // Тип: C_Text_file

   public string F_Path = "";
   public string F_Line_end = "";

  // StartNative
  static public C_Text_file      NoneObj_C_Text_file;
  static public C_Text_file      DummyObj_C_Text_file;

  public byte F_Encoding;

   public static FixAStr DATA;

   // {{ RTTI_BEGIN

  public override int RTTI_object_type() 
   { 
     return (int)NOM_type.INT_text_file; 
   } // RTTI_object_type

  public override int RTTI_object_field_count()
   {
     return 4;
   } // RTTI_object_field_count

   public override String RTTI_object_field_name(int index)
   {
    switch(index)
    {
       case 0: return "Path";
       case 1: return "Encoding";
       case 2: return "Line_end";
       case 3: return "DATA";
    default:
     break;
    }
     return "";
   } // RTTI_object_field_name

  public override int RTTI_object_info_field(int index,
         int What)  
  {
    switch(index)
    {
       case 0: 
       {
         switch(What)
         {
           case NOM_rttiinfo.RTTIINFO_TYPE:
              return (int) NOM_rttitype.RTTITYPE_STRING;
           case NOM_rttiinfo.RTTIINFO_INDIRECTION:
              return 0;
           case NOM_rttiinfo.RTTIINFO_DIMENSIONS:
             return 0;
           case NOM_rttiinfo.RTTIINFO_DIMCOUNT:
               return 1;
           case NOM_rttiinfo.RTTIINFO_ARRAYSIZE:
            return 0;
         } // switch ..

         break;
       }

       case 1: 
       {
         switch(What)
         {
           case NOM_rttiinfo.RTTIINFO_TYPE:
              return (int) NOM_rttitype.RTTITYPE_BYTE;
           case NOM_rttiinfo.RTTIINFO_INDIRECTION:
              return 0;
           case NOM_rttiinfo.RTTIINFO_DIMENSIONS:
             return 0;
           case NOM_rttiinfo.RTTIINFO_DIMCOUNT:
               return 1;
           case NOM_rttiinfo.RTTIINFO_ARRAYSIZE:
            return 0;
         } // switch ..

         break;
       }

       case 2: 
       {
         switch(What)
         {
           case NOM_rttiinfo.RTTIINFO_TYPE:
              return (int) NOM_rttitype.RTTITYPE_STRING;
           case NOM_rttiinfo.RTTIINFO_INDIRECTION:
              return 0;
           case NOM_rttiinfo.RTTIINFO_DIMENSIONS:
             return 0;
           case NOM_rttiinfo.RTTIINFO_DIMCOUNT:
               return 1;
           case NOM_rttiinfo.RTTIINFO_ARRAYSIZE:
            return 0;
         } // switch ..

         break;
       }

       case 3: 
       {
         switch(What)
         {
           case NOM_rttiinfo.RTTIINFO_TYPE:
              return (int) NOM_rttitype.RTTITYPE_STRING;
           case NOM_rttiinfo.RTTIINFO_INDIRECTION:
              return 1;
           case NOM_rttiinfo.RTTIINFO_DIMENSIONS:
             return 1;
           case NOM_rttiinfo.RTTIINFO_DIMCOUNT:
               return 1;
           case NOM_rttiinfo.RTTIINFO_ARRAYSIZE:
              return DATA.Count;
         } // switch ..

         break;
       }
    } // switch fields ..
    return 0;
  } // RTTI_info_field

  public override string RTTI_object_get_string(
          int index,
          int Index_in_array)
  {
    switch(index)
    {
       case 0: return F_Path;
       case 1: return "";
       case 2: return  F_Line_end;
       case 3: return "";
    default:
      break;
    }
    return "";
  } // RTTI_object_get_string

   /// AL4
   public override bool RTTI_object_set_bool(
      int   index ,
      bool   Value,
      int   Index_in_array)
   {
    switch(index)
    {
       case 0: return false;
       case 1: return false;
       case 2: return false;
       case 3: return false;
    default:
      break;
    }
     return false;
   } // RTTI_object_set_bool

   /// AL4
   public override bool RTTI_object_set_int(
      int   index ,
      long  Value,
      int   Index_in_array)
   {
    switch(index)
    {
       case 0: return false;
       case 1: F_Encoding = (byte)Value; return true;
       case 2: return false;
       case 3: return false;
    default:
      break;
    }
     return false;
   } // RTTI_object_set_int

   /// AL4
   public override bool RTTI_object_set_real(
      int   index  ,
      double   Value,
      int   Index_in_array  )
   {
    switch(index)
    {
       case 0: return false;
       case 1: return false;
       case 2: return false;
       case 3: return false;
    default:
      break;
    }
     return false;
   } // RTTI_object_set_real

   /// AL4
   public override bool RTTI_object_set_string(   int   index  ,
      string   Value,
      int   Index_in_array  )
   {
      switch(index)
   {
       case 0:  F_Path = Value; return true;
    case 1: return false;
       case 2:  F_Line_end = Value; return true;
       case 3: return false;
    default:
      break;
    }
    return false;
   } // RTTI_object_set_string


   // RTTI_END  }}


   // NotRecursiveFields

   // PropertiesByOtherNames
    public C_Text_file Write { set{ write = value; } get { return ((C_Text_file)(write)); } }

   // NotRecursiveFields
   // NotPublicFields

   public static Ref_obj New() 
   { 
         C_Text_file Result = new C_Text_file();

         
   // NotPublicFields

   // NotPublicFields

   Result.hard_link = new Ref_obj(Result, 0);
   Result.weak_link = new Ref_obj(Result, 1);
   Result.Write = Result;
   Result.Do.This_obj = Result.weak_link.Obj;
   Do_init_fields_simple( Result);

   Do_init_fields_not_simple( Result);
   return Result.hard_link; } // New

   public static void Do_init_fields_simple(C_Text_file Result)
   {
         // Simple
       {
         Result.F_Path = ""; // Строка
       } // Строка
       // Перечисление * 1 *
       {
         Result.F_Encoding = (byte)(0); // Перечисление
       } // Перечисление
       // Строка * 2 *
       {
         Result.F_Line_end = ((char)(13)).ToString()+((char)(10)).ToString(); // Строка
       } // Строка
   } // Do_init_fields_simple

   public static void  Do_init_fields_not_simple(C_Text_file Result)
   {
       // Not simple
   } // Do_init_fields_not_simple

   public static Ref_obj New_nofields() 
   { 
         C_Text_file Result = new C_Text_file();

         
   Result.hard_link = new Ref_obj(Result, 2);
   Result.weak_link = new Ref_obj(Result, 1);
   Result.Write = Result;
   Result.Do.This_obj = Result.weak_link.Obj;
   return Result.hard_link; } // New_nofields

   public static Ref_obj New_owned(Ref_obj owner)
   {
         Ref_obj res = New();
         res.Obj.Owned_by(owner);
         return res;
   } // New_owned

   public C_Text_file() { DO = new Methods_C_Text_file(this); }

   public static void init_class_C_Text_file()
   {
      NoneObj_C_Text_file = (C_Text_file)New_nofields().Obj;
      NoneObj_C_Text_file.hard_link.Count = -1;
      NoneObj_C_Text_file.Is_NONE_object = true;
      DummyObj_C_Text_file = (C_Text_file)New_nofields().Obj;
      NoneObj_C_Text_file.write = DummyObj_C_Text_file;
      NoneObj_C_Text_file.DO = new Noneclass_C_Text_file(NoneObj_C_Text_file);
      DummyObj_C_Text_file.DO = new Noneclass_C_Text_file(DummyObj_C_Text_file);
   } // init_class_C_Text_file


   public override AL4_object NONE_base_obj() { return null; } // NONE_base_obj
   public override Ref_obj NONE_obj_instance() { return NoneObj_C_Text_file.hard_link; } // NONE_obj_

   // NotPublicFields


   public Methods_C_Text_file Do {get { return (Methods_C_Text_file)(DO); } }

   /// <param name="X_Lines Type="STRING" extensible="YES" Inout="NO">
   /// <param name="X_Path Abbr="Path">
   /// <param name="X_Encoding Type="INT_Encoding">
   public static void M_From_text_file(ArrayStr X_Lines,string X_Path,byte X_Encoding) // GenerateMethod
   {
    Ref_obj LV = NoneObj_C_Text_file.hard_link;
// Source
   try {
      Object_assign_hard( ref LV, New().Obj); // {source: handle = <0>New_Text_file()}
      ((C_Text_file)LV.Obj.write).F_Path = X_Path; // {source: handle.Path = 'Path'}
      ((C_Text_file)LV.Obj.write).F_Encoding = (byte)X_Encoding; // {source: handle.Encoding = 'Encoding'}
      X_Lines.Clear();  // {source: Lines.Clear()}
      ((C_Text_file)LV.Obj).Do.M_Load(X_Lines); // {source: handle.Load(out Lines)}
   } // Source
   finally {
      LV.Ref_dec_hard();
   } //Source
   } // M_From_text_file

   /// <param name="X_Lines Extensible="YES">
   /// <param name="X_Path">
   /// <param name="X_Encoding Type="INT_Encoding" Abbr="Encoding">
   public static void M_To_text_file(ArrayStr X_Lines,string X_Path,byte X_Encoding) // GenerateMethod
   {
    Ref_obj LV = NoneObj_C_Text_file.hard_link;
// Source
   try {
      Object_assign_hard( ref LV, New().Obj); // {source: handle = <0>New_Text_file()}
      ((C_Text_file)LV.Obj.write).F_Path = X_Path; // {source: handle.Path = 'Path'}
      ((C_Text_file)LV.Obj.write).F_Encoding = (byte)X_Encoding; // {source: handle.Encoding = 'Encoding'}
      ((C_Text_file)LV.Obj).Do.M_Save(X_Lines); // {source: handle.Save(Lines)}
   } // Source
   finally {
      LV.Ref_dec_hard();
   } //Source
   } // M_To_text_file

   /// <param name="X_Path Abbr="Path">
   /// <param name="X_Lines Type="STRING" extensible="YES" Inout="NO">
   public static void M_Text_load(string X_Path,ArrayStr X_Lines) // GenerateMethod
   {
    Ref_obj LV = NoneObj_C_Text_file.hard_link;
// Source
   try {
      X_Lines.Clear();  // {source: Lines.Clear()}
      Object_assign_hard( ref LV, New().Obj); // {source: handle = <0>New_Text_file()}
      ((C_Text_file)LV.Obj.write).F_Path = X_Path; // {source: handle.Path = 'Path'}
      ((C_Text_file)LV.Obj).Do.M_Load(X_Lines); // {source: handle.Load(out Lines)}
   } // Source
   finally {
      LV.Ref_dec_hard();
   } //Source
   } // M_Text_load

   /// <param name="X_Lines Type="STRING" extensible="YES" Inout="NO">
   /// <param name="X_Path Abbr="Path">
   public static void M_Load_text(ArrayStr X_Lines,string X_Path) // GenerateMethod
   {

    M_Text_load(X_Path, X_Lines); // {source: Text_load(Path, out Lines)}
   } // M_Load_text

   /// <param name="X_Path Abbr="Path">
   /// <param name="X_Lines Type="STRING" extensible="YES" Inout="NO">
   /// <param name="X_Encoding Type="INT_Encoding">
   public static Boolean M_do_Load(string X_Path,ArrayStr /* inout Not_simple */ X_Lines,byte X_Encoding) // GenerateMethod
   {
    Boolean LV = false;
// Source
   if (X_Path == "") return false; // {source: if Path == '' return false}
   try {
      if (!System.IO.File.Exists(X_Path)) return false; // {body: if not Exists(Path) return false}
      StreamReader sr;   // {body: var sr}
      System.Text.Encoding xe;   // {body: var xe}
      string line;   // {body: var line}
      xe = null; // {body: xe = NONE}
      switch(X_Encoding) // {body: switch Encoding}
      {
      case 0: // {body: list}
         xe = System.Text.Encoding.Default; // {body: xe = Default}
         break;
      case 1: // {body: list}
         xe = System.Text.Encoding.ASCII; // {body: xe = ASCII}
         break;
      case 2: // {body: list}
         xe = System.Text.Encoding.UTF8; // {body: xe = UTF8}
         break;
      case 3: // {body: list}
         xe = System.Text.Encoding.Unicode; // {body: xe = Unicode}
         break;
      case 4: // {body: list}
         xe = System.Text.Encoding.BigEndianUnicode; // {body: xe = BigEndianUnicode}
         break;
      case 5: // {body: list}
         xe = System.Text.Encoding.UTF7; // {body: xe = UTF7}
         break;
      case 6: // {body: list}
         xe = System.Text.Encoding.UTF32; // {body: xe = UTF32}
         break;
      } // {body: end_switch}
      if (xe == null) // {body: if xe == NONE}
         sr = new System.IO.StreamReader(X_Path); // {body: sr = {file_bu}new-expr}
      else // {body: else}
         sr = new System.IO.StreamReader(X_Path, xe); // {body: sr = {file_bu}new-expr}
      try {
         while (!sr.EndOfStream) { // {body: while not eof(sr)}
            line = sr.ReadLine(); // {body: line = readln(sr)}
            X_Lines.Add(line); // {body: append(Lines, line)}
         } // {body: end_while}
          LV = true; // {body: return_value = true}
      } // {body: try}
      finally {
         sr.Close();  // {body: close(sr)}
      } // {body: end_try}
   } // Source
   catch {
    // On_exception Type="any"
      LV = false; // {source: return_value = false}
   } // On_exception
   return LV;
   } // M_do_Load

   /// <param name="X_Path Abbr="Path">
   /// <param name="X_Lines Extensible="YES">
   public static void M_Text_save(string X_Path,ArrayStr X_Lines) // GenerateMethod
   {
    Ref_obj LV = NoneObj_C_Text_file.hard_link;
// Source
   try {
      Object_assign_hard( ref LV, New().Obj); // {source: handle = <0>New_Text_file()}
      ((C_Text_file)LV.Obj.write).F_Path = X_Path; // {source: handle.Path = 'Path'}
      ((C_Text_file)LV.Obj).Do.M_Save(X_Lines); // {source: handle.Save(Lines)}
   } // Source
   finally {
      LV.Ref_dec_hard();
   } //Source
   } // M_Text_save

   /// <param name="X_Lines Extensible="YES">
   /// <param name="X_Path">
   public static void M_Save_to(ArrayStr X_Lines,string X_Path) // GenerateMethod
   {

    M_Text_save(X_Path, X_Lines); // {source: Text_save(Path, Lines)}
   } // M_Save_to

   /// <param name="X_Path Abbr="Path">
   /// <param name="X_Lines Extensible="YES">
   public static void M_Unicode_save(string X_Path,ArrayStr X_Lines) // GenerateMethod
   {
    Ref_obj LV = NoneObj_C_Text_file.hard_link;
// Source
   try {
      Object_assign_hard( ref LV, New().Obj); // {source: handle = <0>New_Text_file()}
      ((C_Text_file)LV.Obj.write).F_Path = X_Path; // {source: handle.Path = 'Path'}
      ((C_Text_file)LV.Obj.write).F_Encoding = (byte)2; // {source: handle.Encoding = 2}
      ((C_Text_file)LV.Obj).Do.M_Save(X_Lines); // {source: handle.Save(Lines)}
   } // Source
   finally {
      LV.Ref_dec_hard();
   } //Source
   } // M_Unicode_save

   /// <param name="X_Path Abbr="Path">
   /// <param name="X_Lines Extensible="YES">
   public static void M_Unix_text_save(string X_Path,ArrayStr X_Lines) // GenerateMethod
   {
    Ref_obj LV = NoneObj_C_Text_file.hard_link;
// Source
   try {
      Object_assign_hard( ref LV, New().Obj); // {source: handle = <0>New_Text_file()}
      ((C_Text_file)LV.Obj.write).F_Path = X_Path; // {source: handle.Path = 'Path'}
      ((C_Text_file)LV.Obj.write).F_Line_end = ((char)(10)).ToString(); // {source: handle.Line_end = cr}
      ((C_Text_file)LV.Obj).Do.M_Save(X_Lines); // {source: handle.Save(Lines)}
   } // Source
   finally {
      LV.Ref_dec_hard();
   } //Source
   } // M_Unix_text_save

   /// <param name="X_Path Abbr="Path">
   /// <param name="X_Lines Extensible="YES">
   /// <param name="X_Encoding Type="INT_Encoding">
   /// <param name="X_Line_end Type="STRING">
   public static Boolean M_do_Save(string X_Path,ArrayStr X_Lines,byte X_Encoding,string X_Line_end) // GenerateMethod
   {
    Boolean LV = false;
    String path; // VariableLocalScope
// Source
   path = C_File_path.M_Extract_path(X_Path); // {body: path = File_path.Extract_path(Path)}
   if ((!("".Equals(path))) && (!(C_File_path.M_Directory_exists(path)))) // {body: if (path != '') and (not File_path.Directory_exists(path))}
      C_File_path.M_Create_dir(path); // {body: File_path.Create_dir(path)}
   if (C_File_path.M_Exists(X_Path)) // {body: if File_path.Exists(Path)}
      C_File_path.M_Delete_file(X_Path); // {body: File_path.Delete_file(Path)}
   try {
      StreamWriter sw;   // {body: var sw}
      System.Text.Encoding xe;   // {body: var xe}
      int i;   // {body: var i}
      string line;   // {body: var line}
      int j;   // {body: var j}
      path = System.IO.Path.GetDirectoryName(X_Path); // {body: path = {inline_code}}
      if (((!(path.Equals(""))) && (System.IO.Directory.Exists(path) == false)) ) { System.IO.Directory.CreateDirectory(path); }; // {body: if (path != '') and NET#Directory.Exists(path) == false NET#Directory.CreateDirectory(path) end_if}
      if ((!(path.Equals(""))) && (System.IO.Directory.Exists(path) == false)) return false; // {body: if (path != '') and NET#Directory.Exists(path) == false}
      xe = null; // {body: xe = NONE}
      switch(X_Encoding) // {body: switch Encoding}
      {
      case 0: // {body: list}
         xe = System.Text.Encoding.Default.GetPreamble().Length == 0 ? System.Text.Encoding.Default : new System.Text.UTF8Encoding(false); // {body: xe = Default} (Mono's default, UTF-8, would write a BOM)
         break;
      case 1: // {body: list}
         xe = System.Text.Encoding.ASCII; // {body: xe = ASCII}
         break;
      case 2: // {body: list}
         xe = new System.Text.UTF8Encoding(false); // {body: xe = UTF8_no_BOM}
         break;
      case 3: // {body: list}
         xe = System.Text.Encoding.Unicode; // {body: xe = Unicode}
         break;
      case 4: // {body: list}
         xe = System.Text.Encoding.BigEndianUnicode; // {body: xe = BigEndianUnicode}
         break;
      case 5: // {body: list}
         xe = System.Text.Encoding.UTF7; // {body: xe = UTF7}
         break;
      case 6: // {body: list}
         xe = System.Text.Encoding.UTF32; // {body: xe = UTF32}
         break;
      } // {body: end_switch}
      if (xe == null) // {body: if xe == NONE}
         sw = new System.IO.StreamWriter(X_Path, false); // {body: sw = {file_bu}new-expr}
      else // {body: else}
         sw = new System.IO.StreamWriter(X_Path, false, xe); // {body: sw = {file_bu}new-expr}
      try {
         i = 0; // {body: i = 0}
         while (i<X_Lines.Count) { // {body: while i < Lines.Count}
            line = X_Lines[i]; // {body: line = Lines[i]}
            if (X_Line_end != ((char)(10)).ToString()) { // {body: if Line_end != cr}
               j = line.Length-2; // {body: j = AL4#Length(line) - 2}
               while (j>=0) { // {body: while j >= 0}
                  if ((line[j]==(char)(13))&&(line[j+1]!=(char)(10))) // {body: if (line[j] == 13) and (line[j+1] != 10)}
                     line = line.Substring(0, (int)(j+1)) + ((char)(10)).ToString() + line.Substring((int)(j+1)); // {body: line = {inline_code})))}
                  j = j-1; // {body: j = j - 1}
               } // {body: end_while}
            } // {body: end_if}
            sw.Write(line + X_Line_end); // {body: {file_bu}write(sw, line + Line_end)}
            i = i+1; // {body: i = i + 1}
         } // {body: end_while}
          LV = true; // {body: return_value = true}
      } // {body: try}
      finally {
         sw.Close();  // {body: close(sw)}
      } // {body: end_try}
   } // Source
   catch {
    // On_exception Type="any"
      LV = false; // {source: return_value = false}
   } // On_exception
   return LV;
   } // M_do_Save

   static C_Text_file() 
   {
   //output array constant
   {
   // non-simple type
   string[] __text = new string[1] {""};

   DATA = new FixAStr(__text);
   }

   //output array constant
   } // C_Text_file
}

public class Noneclass_C_Text_file : Methods_C_Text_file
{
 public  Noneclass_C_Text_file(C_Text_file obj_this) : base(obj_this){}
   #region Noneclass_C_Text_file

 public override void Erase(){} // Erase

 public override Boolean M_Load(ArrayStr /* inout Not_simple */ X_Lines) { return false; } // M_Load

 public override Boolean M_Save(ArrayStr X_Lines) { return false; } // M_Save

   #endregion //Noneclass_C_Text_file


} // Noneclass_C_Text_file

} // AL4_project
