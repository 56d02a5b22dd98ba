/*
 * Appends lines to an HTML log file and turns text and colour numbers into HTML, alongside the
 * runtime plumbing (RTTI answers, factory methods, NONE objects) shared with other AL4_object
 * types. The file-logging calls go through M_Log_colored2. It opens the path from
 * C_NATIVE_Log_html, or Log.html in the working directory, writes a page header when the file is
 * empty, and appends one formatted line. M_format_line, M_Encode_color and M_Encode_html build
 * that line, and M_Html_colored reuses them to collect lines in an array instead of a file.
 * init_class_C_Log_html must run before NONE_obj_instance is used.
 */
using System;


using AL4;

namespace AL4_project {
	public class C_Log_html : AL4_object
	{
/* localized */
    public static int First_localize_item_C_Log_html = 0;

public C_Log_html Write
{
    get { return (C_Log_html)write; }
    set { write = value; }
}

/// <summary>
/// Fixed type number reported to the runtime; the RTTI methods below describe a single field, DATA,
/// at index 0.
/// </summary>
override public int RTTI_object_type()
{
    return 83;
}

public static AL4.FixAStr DATA = new AL4.FixAStr(new String[]{"" });
override public int RTTI_object_field_count()
{
    return 1;
}

override public string RTTI_object_field_name(int index)
{
    switch (index)
    {
        case 0: return "DATA";
    }
    return "";
}

/// <summary>
/// Answers only for field 0; What 4 gives the element count of DATA, and any other index or What
/// falls through to 0.
/// </summary>
override public int RTTI_object_info_field(int index, int What)
{
    switch (index)
    {
        case 0:
            switch (What)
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

override public string RTTI_object_get_string(int index, int Index_in_array)
{
    switch (index)
    {
        case 0: 
            return "";
    }
    return "";
}

/// <summary>
/// Each RTTI setter matches index 0 but stores nothing and returns false, so DATA cannot be written
/// through RTTI.
/// </summary>
override public bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
{
    switch (index)
    {
        case 0: break;
    }
    return false;
}

override public bool RTTI_object_set_int(int index, long Value, int Index_in_array)
{
    switch (index)
    {
        case 0: break;
    }
    return false;
}

override public bool RTTI_object_set_real(int index, double Value, int Index_in_array)
{
    switch (index)
    {
        case 0: break;
    }
    return false;
}

override public bool RTTI_object_set_string(int index, string Value, int Index_in_array)
{
    switch (index)
    {
        case 0: break;
    }
    return false;
}

		/// <summary>
		/// Links both references back to the new object, makes it its own Write target, binds Do to
		/// the weak link's object, runs the (empty) field initialisers, and hands out the hard
		/// link.
		/// </summary>
		new public static AL4.Ref_obj New()
		{
			C_Log_html Result = new C_Log_html();
			Result.hard_link = new AL4.Ref_obj(Result, 0);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}

		new public static void Do_init_fields_simple(C_Log_html Result)
		{
		}

		new public static void Do_init_fields_not_simple(C_Log_html Result)
		{
		}

		/// <summary>
		/// Same wiring as New but skips the field initialisers and tags the hard link with 2
		/// instead of 0; init_class_C_Log_html uses it for the NONE and dummy instances.
		/// </summary>
		new public static AL4.Ref_obj New_nofields()
		{
			C_Log_html Result = new C_Log_html();
			Result.hard_link = new AL4.Ref_obj(Result, 2);
			Result.weak_link = new Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}

		/// <summary>
		/// Creates through New, then registers owner on the new object before returning its hard
		/// link.
		/// </summary>
		new public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
		{
			AL4.Ref_obj result;
			result = New();
			result.Obj.Owned_by(owner);
			return result;
		}

		/// <summary>
		/// NONE_obj_instance dereferences NoneObj_C_Log_html, so this must run first. The NONE
		/// object gets hard-link Count -1 and the NONE flag, its writes go to a separate dummy
		/// instance, and both get Noneclass_C_Log_html methods.
		/// </summary>
		new public static void init_class_C_Log_html()
		{
			NoneObj_C_Log_html = (C_Log_html)New_nofields().Obj;
			NoneObj_C_Log_html.hard_link.Count = -1;
			NoneObj_C_Log_html.Is_NONE_object = true;
			DummyObj_C_Log_html = (C_Log_html)New_nofields().Obj;
			NoneObj_C_Log_html.write = DummyObj_C_Log_html;
			NoneObj_C_Log_html.DO = new Noneclass_C_Log_html(NoneObj_C_Log_html);
			DummyObj_C_Log_html.DO = new Noneclass_C_Log_html(DummyObj_C_Log_html);
		}

		override public AL4_object NONE_base_obj()
		{
			return null;
		}

		override public AL4.Ref_obj NONE_obj_instance()
		{
			return (AL4.Ref_obj)NoneObj_C_Log_html.hard_link;
		}

public static C_Log_html NoneObj_C_Log_html = null;
public static C_Log_html DummyObj_C_Log_html = null;
public new Methods_C_Log_html Do
{
    get { return (Methods_C_Log_html)DO; }
}

	public C_Log_html()
	{
		DO = new Methods_C_Log_html(this);
	}

public static void M_Log_path(string X_Path) 
{
C_NATIVE_Log_html.M_Set_log_path(X_Path)
;

            return;
} /* static M_Log_path*/


/// <summary>
/// 16777215 (0xFFFFFF) as background gives a new file a body tag with that colour, but the line
/// itself gets no background span.
/// </summary>
public static void M_Log_colored(long X_Color, string X_Text) 
{
C_Log_html.M_Log_colored2(X_Color, 16777215L, X_Text)
;

            return;
} /* static M_Log_colored*/


public static void M_Log_colored2(long X_F, long X_B, string X_Text) 
{
string V_S = "";
AL4.Ref_obj V_F = C_File_stream.NoneObj_C_File_stream.hard_link;
AL4.Ref_obj V_Size = C_Long_int.St_long.New();
AL4.Ref_obj V_Size_2 = C_Long_int.St_long.New();
AL4.Ref_obj V_Int = C_Long_int.St_long.New();
string V_Line = "";
try
{
// Paired with M_After_log, which runs after the stream is closed.
C_NATIVE_Log_html.M_Before_log()
;

V_S = C_NATIVE_Log_html.M_Get_log_path()
;

// An empty native path falls back to Log.html in the working directory, the same rule M_Clear_log
// uses.
if ("".Equals(V_S)) 
{
V_S = C_String_functions.M_Trailing_slash(C_System_functions.M_Get_working_dir())
 + "Log.html";

} 

AL4.AL4_object.Object_assign_hard(ref V_F, C_File_stream.M_Write_file_stream(V_S, true).Obj);

V_F.Ref_dec_hard();


AL4.AL4_object.Object_assign_hard(ref V_Size, C_Long_int.M_To_long_from_int(0L).Obj);

V_Size.Ref_dec_hard();


((C_File_stream)V_F.Obj).Do.M_Set_pos(V_Size, 2);
((C_File_stream)V_F.Obj).Do.M_Set_encoding(2);
AL4.AL4_object.Object_assign_hard(ref V_Size_2, ((C_File_stream)V_F.Obj).Do.M_Size().Obj);

V_Size_2.Ref_dec_hard();


AL4.AL4_object.Object_assign_hard(ref V_Int, C_Long_int.M_To_long_from_int(0L).Obj);

V_Int.Ref_dec_hard();


// Header lines are written only when the file size is 0, so repeated calls append to one page
// without repeating the header.
if (C_Long_int.M_Equal_to(V_Size_2, V_Int)) 
{
((C_File_stream)V_F.Obj).Do.M_Write_line("<!DOCTYPE html>")
;


((C_File_stream)V_F.Obj).Do.M_Write_line("<html>")
;


((C_File_stream)V_F.Obj).Do.M_Write_line("<head>")
;

((C_File_stream)V_F.Obj).Do.M_Write_line("<meta charset=" + '"' + "utf-8" + '"' + ">")
;

((C_File_stream)V_F.Obj).Do.M_Write_line("</head>")
;

// X_B of -1, as passed by M_Log_tag, leaves out the body tag.
if (X_B != -1L) 
{
((C_File_stream)V_F.Obj).Do.M_Write_line("<body bgcolor=" + C_Log_html.M_Encode_color(X_B) + " style='font-family:courier new'>")
;

} 

} 

// With both colours -1 X_Text is written untouched, so raw HTML can be logged; otherwise
// M_format_line escapes and colours it.
if (X_F == -1L && X_B == -1L) 
{
V_Line = X_Text;

} 
else
{
V_Line = C_Log_html.M_format_line(X_F, X_Text);

// A background whose low 24 bits are all set (0xFFFFFF) counts as plain and gets no span.
if((X_B & 16777215L)!=16777215L) 
{
V_Line = "<span style='background-color:" + C_Log_html.M_Encode_color(X_B) + "'>" + V_Line + "</span>";

} 
} 

((C_File_stream)V_F.Obj).Do.M_Write_line(V_Line)
;


((C_File_stream)V_F.Obj).Do.M_Close()
;


C_NATIVE_Log_html.M_After_log()
;

} finally{V_F.Ref_dec_hard();

// Runs on success and failure alike: releases the stream reference and discards the temporary long
// values.
V_Size.Discard_struct();
V_Size_2.Discard_struct();
V_Int.Discard_struct();
}
return;
} /* static M_Log_colored2*/


public static void M_Log_tag(string X_Text) 
{
C_Log_html.M_Log_colored2(-1L, -1L, X_Text)
;

            return;
} /* static M_Log_tag*/


public static void M_Clear_log() 
{
string V_S = "";
// In test mode the log file is left alone.
if (C_System_functions.M_TEST()) 
{
return;

} 

V_S = C_NATIVE_Log_html.M_Get_log_path()
;

if ("".Equals(V_S)) 
{
V_S = C_String_functions.M_Trailing_slash(C_System_functions.M_Get_working_dir())
 + "Log.html";

} 

// A missing file is not an error; nothing is deleted.
if (!C_File_path.M_Exists(V_S))
{
return;
} 

C_File_path.M_Delete_file(V_S)
;

            return;
} /* static M_Clear_log*/


public static void M_Redirect_console_to_log(bool X_Dup) 
{
// The first flag is always true; X_Dup is forwarded unchanged.
C_NATIVE_Log_html.M_Do_redirect_console_to_log(true, X_Dup)
;

            return;
} /* static M_Redirect_console_to_log*/


public static string M_format_line(long X_Color, string X_Text) 
{
string Result = "";
bool V_Inside_tag = false;
Result = "";

V_Inside_tag = false;

// Only the low 24 bits decide the colour; if they are all zero no font tag is opened.
if((X_Color & 16777215L)!=0L) 
{
V_Inside_tag = true;

Result = Result + "<font color=" + C_Log_html.M_Encode_color(X_Color) + ">";

} 
Result = Result
 + C_Log_html.M_Encode_html(X_Text);

if (V_Inside_tag) 
{
Result = Result + "</font>";

} 

            return Result;
} /* static M_format_line*/


public static void M_Log(string X_Text) 
{
// 4278190080 is 0xFF000000, whose low 24 bits are zero, so no font tag is added, and the 0xFFFFFF
// background adds no span: the line is just escaped text.
C_Log_html.M_Log_colored(4278190080L, X_Text)
;

            return;
} /* static M_Log*/


public static void M_Html_colored(AL4.ArrayStr X_Dest, long X_Color, string X_Text) 
{
try
{
// Appends one escaped, optionally coloured line to X_Dest; an out-of-memory error is reported to
// AL4_system and rethrown only when Recursion_counter is above 1.
X_Dest.Add(C_Log_html.M_format_line(X_Color, X_Text));

} 
catch (System.OutOfMemoryException ex_00)
{
AL4.AL4_system.Any_exception(ex_00);
if (AL4.AL4_system.Recursion_counter > 1) throw;
}
return;
} /* static M_Html_colored*/


public static void M_Html_line(AL4.ArrayStr X_Dest, string X_Text) 
{
C_Log_html.M_Html_colored(X_Dest, 4278190080L, X_Text)
;

            return;
} /* static M_Html_line*/


public static string M_Encode_color(long X_Color) 
{
string Result = "";
long V_Color = 0L;
// Swaps the low and high bytes and keeps the middle one: 0x0000FF becomes 0xFF0000, and 0x123456
// becomes 0x563412, before M_Hex writes it with 6 digits after '#'.
V_Color = (X_Color & 255L) << 16 | X_Color & 65280L | AL4.AL4_system.ShiftRight(X_Color & 16711680L, 16);

Result = "#" + C_String_functions.M_Hex(V_Color & 16777215L, 6L);

            return Result;
} /* static M_Encode_color*/


public static string M_Encode_html(string X_Text) 
{
string Result = "";
long Z_I = 0L;
Result = "";

long start_2 = 0L;
long end_3 = X_Text.Length - 1;
end_3++;
// Walks X_Text one character at a time; an empty string gives an empty result.
for (Z_I = start_2;Z_I < end_3; Z_I++)
{
int V_Mode = -1;
string V_S = AL4.AL4_system.Single_symbol(X_Text, (int)Z_I);

// Appending '\0' gives the switch a character even when V_S is empty; V_Mode stays -1 unless V_S
// is exactly one of the listed characters.
char switch_res_89 = string.Concat(V_S,'\0')[0];
switch (switch_res_89)
{
case '\x0009': 
if (V_S == string.Concat('\x0009')) V_Mode = 0;
break;

case '\x000A': 
if (V_S == string.Concat('\x000A')) V_Mode = 2;
break;

case '\x000D': 
if (V_S == string.Concat('\x000D')) V_Mode = 1;
break;

case '"': 
if (V_S == string.Concat('"')) V_Mode = 4;
break;

case '&': 
if (V_S == "&") V_Mode = 5;
break;

case '\'': 
if (V_S == "'") V_Mode = 3;
break;

case '<': 
if (V_S == "<") V_Mode = 6;
break;

case '>': 
if (V_S == ">") V_Mode = 7;
break;

default: 
break;
}

switch (V_Mode)
{
case 0: 
Result = Result + "&#09;";

continue;

case 1: 
// A CR directly followed by LF emits nothing and lets the LF produce the <br>, so "a\r\nb" becomes
// "a<br>b"; a lone CR also becomes <br>.
if(string.Concat('\x000A').Equals(AL4.AL4_system.Single_symbol(X_Text, (int)(Z_I + 1L)))) 
{
continue;

} 
Result = Result + "<br>";

continue;

case 2: 
Result = Result + "<br>";

continue;

case 3: 
Result = Result + "&apos;";

continue;

case 4: 
Result = Result + "&quot;";

continue;

case 5: 
Result = Result + "&amp;";

continue;

case 6: 
Result = Result + "&lt;";

continue;

case 7: 
Result = Result + "&gt;";

continue;

} 
// Characters with ordinal above 127 are written as a numeric reference built from Str of the
// ordinal; all others are copied as they are.
if (C_String_functions.M_Ord(AL4.AL4_system.Single_symbol(X_Text, (int)Z_I)) > 127L) 
{
Result = Result + "&#" + AL4.AL4_system.Str((double)C_String_functions.M_Ord(AL4.AL4_system.Single_symbol(X_Text, (int)Z_I))
) + ";";

} 
else
{
Result = Result + AL4.AL4_system.Single_symbol(X_Text, (int)Z_I);

} 
}
            return Result;
} /* static M_Encode_html*/

	}
}
