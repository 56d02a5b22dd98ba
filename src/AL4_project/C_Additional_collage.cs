/*
 * Holds the state of an image collage viewer (linked viewer, editor and dialog objects, display
 * mode, sort order, thumbnail sizes, a rubber-band rectangle) and exposes its fields to an
 * index-based reflection layer, where name, type info, getters and setters all switch on the same
 * field index. New builds an instance with hard and weak links, points its method object back at
 * it, then fills plain fields and then object fields. The object fields link to other classes'
 * NONE placeholders, so those placeholders must exist before New runs. Static helpers check for an
 * external program on Linux through a generated shell script and work out a path's image
 * extension, looking through partial-download suffixes.
 */
namespace AL4_project{
public class C_Additional_collage: C_Sorting
{
public static int First_localize_item_C_Additional_collage =31;
/// <summary>
/// Created by init_class_C_Additional_collage; its write field is redirected to DummyObj, so writes
/// made through Write on the placeholder land in the dummy instead.
/// </summary>
public static C_Additional_collage NoneObj_C_Additional_collage;
public static C_Additional_collage DummyObj_C_Additional_collage;
public static string[] Names_E_mode_view=new string[]
{@"'COLLAGE'",@"'THUMB'",@"'CAPTIONS'"}//0..2//Names
;public static string[] Names_E_sort_by=new string[]
{@"'BY_DIM'",@"'BY_NAME'",@"'BY_SIZE'",@"'BY_CREATE'",@"'BY_MODIFY'"}//0..4//Names
;

public string F_stored_caption="";
public AL4.Ref_obj F_Viewer_;
public AL4.Ref_obj F_Move_dirs;
public bool F_Full_screen;
public bool F_Single_always;
public bool F_Auto_save;
public AL4.Ref_obj F_IFC;
public byte F_mode;
public byte F_sort_by;
public bool F_sort_descendant;
public AL4.Ref_obj F_Editor;
public long F_Thumb_w;
public long F_Thumb_h;
public AL4.Ref_obj F_Dialog;
public bool F_first_tick;
/// <summary>
/// Starts at -1 in Do_init_fields_simple, not 0.
/// </summary>
public long F_last_im;
public long F_start_thumb_w;
public long F_start_thumb_h;
public string F_File_cutted="";
public bool F_rabber;
public AL4.Ref_obj F_rect_rab;
public long F_index_text;
public AL4.Ref_obj F_last_text;
public AL4.Ref_obj F_last_about;
public bool F_show_tip;

    /// <summary>
    /// Fixed block of change notes, one string per line; the reflection layer reports it at indices
    /// 1 and 27 and gives DATA.Count as its length for What 4.
    /// </summary>
    public static AL4.FixAStr DATA= new AL4.FixAStr(new string[] {
        "",
        "UPDATED (2023-1-18), VER \"6.2\":",
        "\tADDED: \"Dialog in case when a target \"",
        "\t\"file exists, with visual represenation \"",
        "\t\"of a source and the target images.\", \"Диалог в случае существующего целевого \"",
        "\t\t\t\t\t\t\t\t\t\t\"файла, с отрисовкой обоих изображений \"",
        "\t\t\t\t\t\t\t\t\t\t\"для визуального их сравнения перед \"",
        "\t\t\t\t\t\t\t\t\t\t\"принятием решения о копировании с пере-\"",
        "\t\t\t\t\t\t\t\t\t\t\"именованием.\";",
        "\t\t\t\t\t\t\t\t\t\t",
        "\t\t\t\t\t\t\t\t\t\t",
        "UPDATED (2023-2-21), VER \"6.3\":",
        "\tADDED: \"Dialog Edit-Collage-Print\", \"Диалог для редактирования и печати \"",
        "\t\t\t\t\t\t\t\t\t\t\"коллажей\".",
        "",
        "UPDATED (2023-4-12), VER \"6.4\":",
        "\tADDED: \"Descending sorting\", \t\t\"Сортировка по убыванию\";",
        "\tADDED: \"Right mouse drag in collage \"",
        "\t\"also changes thumbnails size nearly \"",
        "\t\"proportionally\",\t\t\t\t\t\"Перетаскивание мыши с правой кнопкой \"",
        "\t\t\t\t\t\t\t\t\t\t\"в режиме коллажа так же меняет размер \"",
        "\t\t\t\t\t\t\t\t\t\t\"эскизов примерно пропорционально\".",
        "\t\t\t\t\t\t\t\t\t\t",
        "UPDATED (2023-4-27), VER \"6.5\":",
        "\tADDED: \"Cutting a rectangle with \"",
        "\t\"CTRL +left  mouse button dragging \"",
        "\t\"with placing the resulting image \"",
        "\t\"to the clipboard\", \t\t\t\t\"Обрезка прямоугольника с CTRL+резинка \"",
        "\t\t\t\t\t\t\t\t\t\t\"левой кнопкой мыши, с помещением \"",
        "\t\t\t\t\t\t\t\t\t\t\"результата в буфер обмена\";",
        "\tCHANGED: \"Pressing CONTROL in the \"",
        "\t\"single image mode expands / fits it \"",
        "\t\"almost to borders (leaving a thin \"",
        "\t\"edge untouched)\",\t\t\t\t\t\"Нажатие CONTROL-а в режиме одиночной \"",
        "\t\t\t\t\t\t\t\t\t\t\"картинки принудительно масштабирует \"",
        "\t\t\t\t\t\t\t\t\t\t\"ее к краям, оставляя небольшую полоску \"",
        "\t\t\t\t\t\t\t\t\t\t\"по краям\".",
        "     ",
        "UPDATED (2023-8-26), VER \"1.0 Vernissage\":",
        "\tFIXED: \"Loading and building collage \"",
        "\t\"when some images are not readable \", \"Загрузка и построение коллажа при \"",
        "\t\t\t\t\t\t\t\t\t\t\"наличии сбойных файлов в директории\".",
        "",
        "UPDATED (2023-12-2), VER \"1.1 Vernissage\":",
        "\tFIXED: \"Building collages for sets \"",
        "\t\"of images of different sizes / \"",
        "\t\"ratios width:height\", \t\t\t\t\"Построение коллажа для набора картинок \"",
        "\t\t\t\t\t\t\t\t\t\t\"со слишком различными отношениями \"",
        "\t\t\t\t\t\t\t\t\t\t\"ширины к высоте\".",
        "",
        "UPDATED (2025-2-23), VER \"1.2 Vernissage\":",
        "\tADDED: \"Option Single image only\",\t\"Режим только одно изображение\";",
        "\tADDED: \"Double click to copy of the \"",
        "\t\"current image file to clipboard\",\t\"Двойной клик для копирования файла \"",
        "\t\t\t\t\t\t\t\t\t\t\"текущего изображения в буфер обмена\";     ",
        ""
    });

public override int RTTI_object_type() { return 25; }
/// <summary>
/// Matches the index range 0..27 that every RTTI switch below uses.
/// </summary>
public override int RTTI_object_field_count() { return 28; }

/// <summary>
/// Index 0 is the levels_stack field held by the base class; indices 1 and 27 both report DATA; any
/// index outside 0..27 yields an empty string.
/// </summary>
public override string RTTI_object_field_name(int index)
{
    switch (index) {
    case 0: return "levels_stack";
    case 1: return "DATA";
    case 2: return "Viewer_";
    case 3: return "Move_dirs";
    case 4: return "Full_screen";
    case 5: return "Single_always";
    case 6: return "Auto_save";
    case 7: return "IFC";
    case 8: return "mode";
    case 9: return "sort_by";
    case 10: return "sort_descendant";
    case 11: return "Editor";
    case 12: return "stored_caption";
    case 13: return "Thumb_w";
    case 14: return "Thumb_h";
    case 15: return "Dialog";
    case 16: return "first_tick";
    case 17: return "last_im";
    case 18: return "start_thumb_w";
    case 19: return "start_thumb_h";
    case 20: return "File_cutted";
    case 21: return "rabber";
    case 22: return "rect_rab";
    case 23: return "index_text";
    case 24: return "last_text";
    case 25: return "last_about";
    case 26: return "show_tip";
    case 27: return "DATA";
    default: return "";
    }
}

/// <summary>
/// What selects the datum: 0 gives a type code, 3 gives a flag, 4 gives an element count for
/// collection fields, and anything else gives 0. For example, index 13 (Thumb_w) returns 3 for What
/// 0 and 1 for What 3.
/// </summary>
public override int RTTI_object_info_field(int index, int What)
{
    int type_code, flag;
    switch (index) {
    case 0:
        // levels_stack is the only field whose count changes at run time, so What 4 reads its live
        // Count.
        switch (What) { case 0: return 3; case 1: return 1; case 4: return F_levels_stack.Count; }
        return 0;
    case 1: case 27:
        switch (What) { case 0: return 5; case 1: case 2: case 3: return 1; case 4: return DATA.Count; }
        return 0;
    case 2: type_code = 6; flag = 1; break;
    case 3: type_code = 86; flag = 1; break;
    case 4: type_code = 117; flag = 1; break;
    case 5: type_code = 117; flag = 1; break;
    case 6: type_code = 117; flag = 1; break;
    case 7: type_code = 8; flag = 1; break;
    case 8: type_code = 129; flag = 0; break;
    case 9: type_code = 130; flag = 0; break;
    case 10: type_code = 117; flag = 0; break;
    case 11: type_code = 87; flag = 1; break;
    case 12: type_code = 5; flag = 0; break;
    case 13: type_code = 3; flag = 1; break;
    case 14: type_code = 3; flag = 1; break;
    case 15: type_code = 48; flag = 1; break;
    case 16: type_code = 117; flag = 0; break;
    case 17: type_code = 3; flag = 0; break;
    case 18: type_code = 3; flag = 0; break;
    case 19: type_code = 3; flag = 0; break;
    case 20: type_code = 5; flag = 1; break;
    case 21: type_code = 117; flag = 0; break;
    case 22: type_code = 165; flag = 0; break;
    case 23: type_code = 3; flag = 0; break;
    case 24: type_code = 171; flag = 0; break;
    case 25: type_code = 171; flag = 0; break;
    case 26: type_code = 117; flag = 0; break;
    default: return 0;
    }
    // Scalar fields have no element count, so What 1, 2 and 4 fall through to 0.
    if (What == 0) return type_code;
    if (What == 3) return flag;
    return 0;
}

/// <summary>
/// Only the two string fields can be read here; Index_in_array is ignored.
/// </summary>
public override string RTTI_object_get_string(int index, int Index_in_array)
{
    switch (index) {
    case 12: return F_stored_caption;
    case 20: return F_File_cutted;
    default: return "";
    }
}

/// <summary>
/// Returns true only when the index names a bool field, so the caller can tell whether anything was
/// assigned.
/// </summary>
public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
{
    switch (index) {
    case 4: F_Full_screen = Value; return true;
    case 5: F_Single_always = Value; return true;
    case 6: F_Auto_save = Value; return true;
    case 10: F_sort_descendant = Value; return true;
    case 16: F_first_tick = Value; return true;
    case 21: F_rabber = Value; return true;
    case 26: F_show_tip = Value; return true;
    default: return false;
    }
}

/// <summary>
/// mode and sort_by are narrowed to byte, which in C#'s default unchecked context keeps the low 8
/// bits: a Value of 258 stores 2.
/// </summary>
public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
{
    switch (index) {
    case 8: F_mode = (byte)Value; return true;
    case 9: F_sort_by = (byte)Value; return true;
    case 13: F_Thumb_w = Value; return true;
    case 14: F_Thumb_h = Value; return true;
    case 17: F_last_im = Value; return true;
    case 18: F_start_thumb_w = Value; return true;
    case 19: F_start_thumb_h = Value; return true;
    case 23: F_index_text = Value; return true;
    default: return false;
    }
}

/// <summary>
/// The class has no real-valued fields, so every call reports failure.
/// </summary>
public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
{
    return false;
}

public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
{
    switch (index) {
    case 12: F_stored_caption = Value; return true;
    case 20: F_File_cutted = Value; return true;
    }
    return false;
}

/// <summary>
/// Casts the base class's write field back to this type; New points it at the object itself.
/// </summary>
public C_Additional_collage Write
{
    get { return (C_Additional_collage)write; }
    set { write = value; }
}

/// <summary>
/// Do.This_obj is set only after weak_link exists because it reads weak_link.Obj. Plain fields are
/// filled before object fields, and the hard link is what the caller receives.
/// </summary>
public static AL4.Ref_obj New()
{
    C_Additional_collage obj = new C_Additional_collage();
    obj.hard_link = new AL4.Ref_obj(obj, 0);
    obj.weak_link = new AL4.Ref_obj(obj, 1);
    obj.Write = obj;
    obj.Do.This_obj = obj.weak_link.Obj;
    Do_init_fields_simple(obj);
    Do_init_fields_not_simple(obj);
    return obj.hard_link;
}

/// <summary>
/// Thumbnails default to 256 by 192, and first_tick starts true.
/// </summary>
public static void Do_init_fields_simple(C_Additional_collage Result)
{
    Result.F_Full_screen = false;
    Result.F_Single_always = false;
    Result.F_Auto_save = false;
    Result.F_mode = 0;
    Result.F_sort_by = 0;
    Result.F_sort_descendant = false;
    Result.F_stored_caption = "";
    Result.F_Thumb_w = 256;
    Result.F_Thumb_h = 192;
    Result.F_first_tick = true;
    Result.F_last_im = -1;
    Result.F_start_thumb_w = 0;
    Result.F_start_thumb_h = 0;
    Result.F_File_cutted = "";
    Result.F_rabber = false;
    Result.F_index_text = 0;
    Result.F_show_tip = false;
}

/// <summary>
/// Object fields start as other classes' NONE placeholders rather than null, while the rectangle
/// and the two date-time values get fresh instances.
/// </summary>
public static void Do_init_fields_not_simple(C_Additional_collage Result)
{
    Result.F_levels_stack = new AL4.DynAInt();
    Result.F_Viewer_ = C_Collage_viewer.NoneObj_C_Collage_viewer.hard_link;
    Result.F_Move_dirs = C_Move_to_dirs.NoneObj_C_Move_to_dirs.hard_link;
    Result.F_IFC = C_Image.NoneObj_C_Image.hard_link;
    Result.F_Editor = C_Edit_collage_print.NoneObj_C_Edit_collage_print.hard_link;
    Result.F_Dialog = C_Dialog_file.NoneObj_C_Dialog_file.hard_link;
    Result.F_rect_rab = C_Geometry.St_rect.New();
    Result.F_last_text = C_Date_time.St_date_time.New();
    Result.F_last_about = C_Date_time.St_date_time.New();
}

/// <summary>
/// Skips both field initialisers, so reference fields stay null and strings keep their ""
/// initialisers; init_class uses it for the placeholder objects.
/// </summary>
public static AL4.Ref_obj New_nofields()
{
    C_Additional_collage obj = new C_Additional_collage();
    obj.hard_link = new AL4.Ref_obj(obj, 2);
    obj.weak_link = new AL4.Ref_obj(obj, 1);
    obj.Write = obj;
    obj.Do.This_obj = obj.weak_link.Obj;
    return obj.hard_link;
}

/// <summary>
/// Ownership is attached only after New has fully built the object.
/// </summary>
public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
{
    AL4.Ref_obj link = New();
    link.Obj.Owned_by(owner);
    return link;
}

/// <summary>
/// Runs in a set order: NoneObj is created, its hard-link Count is set to -1 and it is flagged as
/// NONE; then the dummy is made and becomes NoneObj's write target; finally both objects get
/// Noneclass method objects in place of those set by the constructor.
/// </summary>
public static void init_class_C_Additional_collage()
{
    NoneObj_C_Additional_collage = (C_Additional_collage)New_nofields().Obj;
    NoneObj_C_Additional_collage.hard_link.Count = -1;
    NoneObj_C_Additional_collage.Is_NONE_object = true;
    DummyObj_C_Additional_collage = (C_Additional_collage)New_nofields().Obj;
    NoneObj_C_Additional_collage.write = DummyObj_C_Additional_collage;
    NoneObj_C_Additional_collage.DO = new Noneclass_C_Additional_collage(NoneObj_C_Additional_collage);
    DummyObj_C_Additional_collage.DO = new Noneclass_C_Additional_collage(DummyObj_C_Additional_collage);
}

public override AL4.AL4_object NONE_base_obj()
{
    // The NONE object of the base class, not of this class.
    return C_Sorting.NoneObj_C_Sorting;
}

public override AL4.Ref_obj NONE_obj_instance()
{
    return NoneObj_C_Additional_collage.hard_link;
}

public Methods_C_Additional_collage Do
{
    get { return (Methods_C_Additional_collage)DO; }
}

public C_Additional_collage()
{
    // This_obj on the methods object is set later by New or New_nofields, not here.
    DO = new Methods_C_Additional_collage(this);
}

/// <summary>
/// Returns false at once unless the lowercased platform string contains "linux". Otherwise it
/// deletes any old script in the temp directory, writes a one-line bash script, marks it readable,
/// writable and executable for all, runs it with /bin/bash, and treats any non-blank output as the
/// program being present.
/// </summary>
public static bool M_program_exists(string X_Prog)
{
    bool Result = false;
    string script = "";
    AL4.DynAStr lines = new AL4.DynAStr();
    AL4.Ref_obj file = C_Text_file.NoneObj_C_Text_file.hard_link;
    string output = "";
    try {
        if (C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("linux") < 0) {
            return Result;
        }
        script = C_System_functions.M_Get_temp_dir() + "test_program.sh";
        if (C_File_path.M_Exists(script)) {
            C_File_path.M_Delete_file(script);
        }
        // Each single quote in the name becomes '\'' so the name stays one quoted shell word; for
        // example, O'X is written as 'O'\''X'. Because of &&, echo prints only when grep finds
        // "bin" in the whereis output.
        lines.Add("x=`whereis '" + (X_Prog ?? "").Replace("'", "'\\''") + "'|grep bin` && echo $x");
        AL4.AL4_object.Object_assign_hard(ref file, C_Text_file.New().Obj);
        ((C_Text_file)file.Obj.write).F_Path = script;
        ((C_Text_file)file.Obj).Do.M_Save(lines);
        C_File_path.M_Set_file_attr(script, "RWX|RWX|RWX");
        output = C_System_functions.M_Execute_program("/bin/bash", script, 1L);
        Result = !"".Equals(C_String_functions.M_Trim(output));
        return Result;
    } catch (System.OutOfMemoryException ex) {
        AL4.AL4_system.Any_exception(ex);
        if (AL4.AL4_system.Recursion_counter > 1) {
            throw;
        }
        return false;
    } finally {
        // Runs on every exit, including the early non-Linux return, so the lines are cleared and
        // the hard reference to file is released each time.
        lines.Clear();
        file.Ref_dec_hard();
    }
}

public static bool M_Can_load_file(string X_Path)
{
    bool Result = false;
    string inner_ext = "";
    // The extension is uppercased and its leading dot removed before the format check, so a path
    // ending in .jpg is checked as JPG.
    Result = C_Bitmap.M_Can_load_format(C_String_functions.M_Upper(C_String_functions.M_Remove_starting(C_File_path.M_Ext(X_Path), ".")));
    if (Result) {
        return Result;
    }
    // With fewer than two dots in the file name there can be no inner extension under a partial
    // suffix.
    if (C_String_functions.M_Count_char(C_File_path.M_Extract_file_name(X_Path), ".") < 2) {
        return Result;
    }
    string[] partial_exts = new string[] {".part", ".!qb", ".!bt", ".bt!", ".!bc", ".bc!", ".!ut", ".xlx", ".crdownload"};
    // The extension is lowercased before matching because the list entries are all lowercase.
    if (!AL4.AL4_system.ArrayContains(partial_exts, C_String_functions.M_Lower(C_File_path.M_Ext(X_Path)))) {
        return Result;
    }
    // Takes the extension that remains after M_Change_ext(X_Path, "") drops the partial suffix,
    // and tests that one instead.
    inner_ext = C_File_path.M_Ext(C_File_path.M_Change_ext(X_Path, ""));
    Result = C_Bitmap.M_Can_load_format(C_String_functions.M_Upper(C_String_functions.M_Remove_starting(inner_ext, ".")));
    return Result;
}

/// <summary>
/// Returns the lowercased extension with its dot. For a listed partial-download suffix it returns
/// the inner extension instead, without checking whether that format can be loaded.
/// </summary>
public static string M_Extension_of_image(string X_Path)
{
    string Result = "";
    Result = C_String_functions.M_Lower(C_File_path.M_Ext(X_Path));
    string[] partial_exts = new string[] {".part", ".!qb", ".!bt", ".bt!", ".!bc", ".bc!", ".!ut", ".xlx", ".crdownload"};
    if (AL4.AL4_system.ArrayContains(partial_exts, Result)) {
        Result = C_String_functions.M_Lower(C_File_path.M_Ext(C_File_path.M_Change_ext(X_Path, "")));
    }
    return Result;
}

} }
