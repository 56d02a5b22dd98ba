/*
 * Console helpers for colors, ANSI escape strings, cursor position, buffer size, key input and
 * typed number entry, plus the reflection and construction code for the C_Console object. Also
 * holds Noneclass_C_Console and Noneclass_C_Control, whose overrides do nothing, and
 * Methods_C_Date, which drives a date picker through C_AL4_form by way of the control's F_Handle.
 * Color setters record the chosen indices in Console_functions, so later reads and background-only
 * changes reuse them. M_Extended_write parses the escape strings that M_Fg, M_Bg and M_Con build,
 * and turns each parameter into an M_apply_color_ansi call. init_class_C_Console must run before
 * NONE_obj_instance, and the date control methods bracket their work with the shared AL4_system
 * recursion counter.
 */
namespace AL4_project
{
/*
    MODULE  Console
*/
    public class     C_Console : AL4.AL4_object
       {
        public static int First_localize_item_C_Console = 0;
        
        /// <summary>
        /// Placeholder instance created by init_class_C_Console, with its hard link count set to -1
        /// and Is_NONE_object set to true; it stays null until that method runs.
        /// </summary>
        public static C_Console NoneObj_C_Console;
        
        /// <summary>
        /// Second placeholder created by init_class_C_Console. The NONE object's write field points
        /// here, so its Write property returns this instance rather than the NONE object itself.
        /// </summary>
        public static C_Console DummyObj_C_Console;
        
        /// <summary>
        /// Sixteen quoted names whose positions match the System.ConsoleColor values that
        /// M_Console_color casts to. For example, index 4 is 'MAROON' and ConsoleColor 4 is
        /// DarkRed.
        /// </summary>
        public  static string [] Names_E_colors=
       {
        "'BLACK'", "'BLUE'", "'GREEN'", "'TEAL'", "'MAROON'", 
            "'MAGENTA'", "'OLIVE'", "'SILVER'", "'GRAY'", 
            "'LIGHT_BLUE'", "'LIME'", "'CYAN'", "'RED'", 
            "'FUCHSIA'", "'YELLOW'", "'WHITE'"
    };
    /// <summary>
    /// One name per case of M_Con, in the same order: index 0 'RESET' gives the SGR reset sequence
    /// and index 4 'INVERSE' gives SGR 7.
    /// </summary>
    public  static string [] Names_E_special_con=
       {
        "'RESET'", "'HI'", "'SAVE'", "'PREV'", "'INVERSE'"
    };
    /// <summary>
    /// The only reflected field, holding a single empty string; RTTI_object_info_field reports its
    /// Count for query 4.
    /// </summary>
    public static AL4.FixAStr DATA=new  AL4.FixAStr(new string []{""});
    public
         override int RTTI_object_type()
       {
        return 65;
    }
    public
         override int RTTI_object_field_count()
       {
        return 1;
    }
    public
         override string RTTI_object_field_name(int index)
       {
        // Only index 0 is a field; any other index yields the empty string.
        switch (index)
           {
            case 0:
                return "DATA";
            default:
                break;
        }
        return "";
    }
    public
         override int RTTI_object_info_field(int index,int What)
       {
        switch (index)
           {
            case 0:
                // For field 0, queries 0 to 3 return fixed values and query 4 returns the element
                // count of DATA. Any other field or query falls through to 0.
                switch (What)
                   {
                    case 0:
                        return 5;
                    case 1:
                        return 1;
                    case 2:
                        return 1;
                    case 3:
                        return 1;
                    case 4:
                        return DATA.Count;
                    default:
                        break;
                }
                break;
            default:
                break;
        }
        return 0;
    }
    public
         override string RTTI_object_get_string(int index,int Index_in_array)
       {
        // Both switches have only default arms, so every read, including element reads of DATA,
        // returns the empty string.
        switch (index)
           {
            case 0:
                switch (Index_in_array)
                   {
                    default:
                        break;
                }
                break;
            default:
                break;
        }
        return "";
    }
    /// <summary>
    /// None of the four setters accepts a write: each returns false for every index, so DATA cannot
    /// be changed through reflection.
    /// </summary>
    public
         override bool RTTI_object_set_bool(int index,bool Value,int Index_in_array)
       {
        switch (index)
           {
            default:
                break;
        }
        return false;
    }
    public
         override bool RTTI_object_set_int(int index,long Value,int Index_in_array)
       {
        switch (index)
           {
            default:
                break;
        }
        return false;
    }
    public
         override bool RTTI_object_set_real(int index,double Value,int Index_in_array)
       {
        switch (index)
           {
            default:
                break;
        }
        return false;
    }
    public
         override bool RTTI_object_set_string(int index,string Value,int Index_in_array)
       {
        switch (index)
           {
            default:
                break;
        }
        return false;
    }

    public
         C_Console Write
       {
        get
           {
            // Reinterprets the inherited write field as a C_Console. New and New_nofields point it
            // at the object itself, and init_class_C_Console redirects it for the NONE object.
            return (C_Console)(AL4.AL4_object)write;
        }   set
           {
            write=value;
        }
    }

    public static AL4.Ref_obj New()
       {
        // The hard and weak Ref_obj wrappers are created before anything else because the Do
        // binding below reads weak_link.Obj. Both field-init passes then run, and the caller
        // receives the hard link.
        var Result=new C_Console();
        Result.hard_link=new AL4.Ref_obj(Result,0);
        Result.weak_link=new AL4.Ref_obj(Result,1);
        {
            C_Console    Obj_1=Result;
            Obj_1.Write=Result;
        }
        // Must come after weak_link is created, since it reads the object from that wrapper.
        Result.Do.This_obj=Result.weak_link.Obj;
        Do_init_fields_simple(Result);
        Do_init_fields_not_simple(Result);
        return Result.hard_link;
    }
    /// <summary>
    /// C_Console declares no instance fields beyond the reflected static DATA, so both init passes
    /// are empty.
    /// </summary>
    public static void Do_init_fields_simple
       (
        C_Console Result
     )
       {
    }
    public static void Do_init_fields_not_simple
       (
        C_Console Result
     )
       {
    }
    public static AL4.Ref_obj New_nofields()
       {
        // Same wiring as New, but with a different hard-link argument and without the field-init
        // passes. init_class_C_Console uses it for both placeholder objects.
        var Result=new C_Console();
        Result.hard_link=new AL4.Ref_obj(Result,2);
        Result.weak_link=new AL4.Ref_obj(Result,1);
        {
            C_Console    Obj_1=Result;
            Obj_1.Write=Result;
        }
        Result.Do.This_obj=Result.weak_link.Obj;
        return Result.hard_link;
    }
    public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
    
       {
        // Creates the object through New and then registers it with owner through Owned_by. The
        // returned reference is the same hard link that New produced.
        AL4.Ref_obj New_obj_ref=New();
        New_obj_ref.Obj.Owned_by(owner);
        return New_obj_ref;
    }
    public static void init_class_C_Console()
       {
        // Builds the NONE object and the dummy object. NONE_obj_instance depends on this having
        // run, because it dereferences NoneObj_C_Console.
        NoneObj_C_Console=(C_Console)New_nofields().Obj;
        NoneObj_C_Console.hard_link.Count=-1;
        NoneObj_C_Console.Is_NONE_object=true;
        DummyObj_C_Console=(C_Console)New_nofields().Obj;
        NoneObj_C_Console.write=DummyObj_C_Console;
        // Both placeholders get Noneclass_C_Console in place of the Methods_C_Console the
        // constructor installed, so Erase on either does nothing.
        NoneObj_C_Console.DO=new  Noneclass_C_Console(NoneObj_C_Console);
        DummyObj_C_Console.DO=new  Noneclass_C_Console(DummyObj_C_Console);
    }
    public
         override AL4.AL4_object NONE_base_obj()
       {
        // Returns null because this type has no base-class NONE object.
        return null;
    }
    public
         override AL4.Ref_obj NONE_obj_instance()
       {
        // Throws NullReferenceException if init_class_C_Console has not run, because
        // NoneObj_C_Console is still null then.
        return NoneObj_C_Console.hard_link;
    }
    public
         Methods_C_Console Do
       {
        get
           {
            // The cast also succeeds for Noneclass_C_Console, since it derives from
            // Methods_C_Console.
            return (Methods_C_Console)DO;
        }
    }
    public C_Console(
        ) :
        base()
       {
        // Every instance starts with a regular method object bound to itself; only the
        // placeholders have it replaced later.
        DO=new  Methods_C_Console(this);
    }
    public static void  M_Console_color
       (
        byte X_C
     )
       {
        // The byte is cast to System.ConsoleColor, so 0 to 15 map to Black through White. A larger
        // value is not a member, and the setter rejects it with ArgumentException before the
        // record below is updated.
        System.Console.ForegroundColor=(System.ConsoleColor)X_C;
        // The index is stored because M_Get_console_color reads this record rather than asking the
        // console.
        AL4_project.Console_functions.Last_foreground_color=X_C;
    }
    public static void  M_Console_back
       (
        byte X_B
     )
       {
        // Re-applies the recorded foreground together with the new background. A foreground set
        // directly on System.Console, bypassing these helpers, is therefore replaced by the
        // recorded one.
        M_Console_colors(M_Get_console_color(0),X_B);
    }
    public static void  M_Console_colors
       (
        byte X_F
        ,
        byte X_B
     )
       {
        System.Console.ForegroundColor=(System.ConsoleColor)X_F;
        System.Console.BackgroundColor=(System.ConsoleColor)X_B;
        // Both records are updated only after both console setters succeed, so a rejected color
        // leaves the records unchanged.
        AL4_project.Console_functions.Last_foreground_color=X_F;
        AL4_project.Console_functions.Last_background_color=X_B;
    }
    public static byte  M_Get_console_color
       (
        long X_Which
     )
       {
        byte Result=0;
        // 0 selects the recorded foreground; any other value, including negatives, selects the
        // background.
        if (X_Which == 0)
           {
            Result=AL4_project.Console_functions.Last_foreground_color;
        } else
           {
            Result=AL4_project.Console_functions.Last_background_color;
        }
        return Result;
    }
    public static string  M_Cc
       (
        byte X_F
     )
       {
        // Sets the color as a side effect and returns an empty string, so the call can sit inside
        // a string concatenation without adding text.
        string Result="";
        {
            M_Console_color(X_F);
        }
        return Result;
    }
    public static void  M_CConsole_color
       (
        byte X_F
     )
       {
        M_Console_color(X_F);
    }
    public static string  M_Cb
       (
        byte X_B
     )
       {
        // Like M_Cc but for the background. The change goes through M_Console_back, so the
        // recorded foreground is re-applied as well.
        string Result="";
        {
            M_Console_back(X_B);
        }
        return Result;
    }
    public static void  M_CBackground_color
       (
        byte X_B
     )
       {
        M_Console_back(X_B);
    }
    public static void  M_Console_ANSI
       (
        bool X_Add
     )
       {
        // Passes the flag to Console_functions.Console_ANSI_colors unchanged.
        AL4_project.Console_functions.Console_ANSI_colors(X_Add);
        return ;
                
    }
    public static bool  M_Support_console_ANSI_colors()
       {
        bool Result=false;
        {
            // Always true, so the early returns in M_Fg and M_Bg are never taken.
            Result=true;
        }
        return Result;
    }
    public static string  M_Fg
       (
        byte X_C
     )
       {
        string Result="";
        if (!(M_Support_console_ANSI_colors()))
           {
            return Result;
        }
        // Maps console color indices to SGR 30 to 37. For example, index 4 (MAROON) becomes
        // ESC[31m and index 1 (BLUE) becomes ESC[34m. An index above 15 leaves the result empty.
        switch (X_C)
           {
            case 0:
                Result=((char)27)+"[30m";
                break;
            case 4:
                Result=((char)27)+"[31m";
                break;
            case 2:
                Result=((char)27)+"[32m";
                break;
            case 6:
                Result=((char)27)+"[33m";
                break;
            case 1:
                Result=((char)27)+"[34m";
                break;
            case 5:
                Result=((char)27)+"[35m";
                break;
            case 3:
                Result=((char)27)+"[36m";
                break;
            case 7:
                Result=((char)27)+"[37m";
                break;
            // Indices 8 to 15 produce a 38;5 sequence followed by three component values, which
            // M_Extended_write reads back as red, green and blue.
            case 8:
                Result=((char)27)+"[38;5;192;192;192m";
                break;
            case 12:
                Result=((char)27)+"[38;5;192;0;0m";
                break;
            case 10:
                Result=((char)27)+"[38;5;0;192;0m";
                break;
            case 14:
                Result=((char)27)+"[38;5;192;192;0m";
                break;
            case 9:
                Result=((char)27)+"[38;5;0;0;192m";
                break;
            case 13:
                Result=((char)27)+"[38;5;192;0;192m";
                break;
            case 11:
                Result=((char)27)+"[38;5;0;192;192m";
                break;
            case 15:
                Result=((char)27)+"[38;5;192;192;192m";
                break;
            default:
                break;
        }
        return Result;
    }
    public static string  M_Bg
       (
        byte X_C
     )
       {
        string Result="";
        if (!(M_Support_console_ANSI_colors()))
           {
            return Result;
        }
        // Mirrors M_Fg with the background codes 40 to 47 and the 48;5 form for indices 8 to 15.
        switch (X_C)
           {
            case 0:
                Result=((char)27)+"[40m";
                break;
            case 4:
                Result=((char)27)+"[41m";
                break;
            case 2:
                Result=((char)27)+"[42m";
                break;
            case 6:
                Result=((char)27)+"[43m";
                break;
            case 1:
                Result=((char)27)+"[44m";
                break;
            case 5:
                Result=((char)27)+"[45m";
                break;
            case 3:
                Result=((char)27)+"[46m";
                break;
            case 7:
                Result=((char)27)+"[47m";
                break;
            case 8:
                Result=((char)27)+"[48;5;192;192;192m";
                break;
            case 12:
                Result=((char)27)+"[48;5;192;0;0m";
                break;
            case 10:
                Result=((char)27)+"[48;5;0;192;0m";
                break;
            case 14:
                Result=((char)27)+"[48;5;192;192;0m";
                break;
            case 9:
                Result=((char)27)+"[48;5;0;0;192m";
                break;
            case 13:
                Result=((char)27)+"[48;5;192;0;192m";
                break;
            case 11:
                Result=((char)27)+"[48;5;0;192;192m";
                break;
            case 15:
                Result=((char)27)+"[48;5;192;192;192m";
                break;
            default:
                break;
        }
        return Result;
    }
    public static string  M_Con
       (
        byte X_Sp
     )
       {
        string Result="";
        // Cases follow the order of Names_E_special_con. Any value above 4 returns an empty
        // string.
        switch (X_Sp)
           {
            case 0:
                Result=((char)27)+"[0m";
                break;
            case 1:
                Result=((char)27)+"[1m";
                break;
            case 2:
                Result=((char)27)+"[108m";
                break;
            case 3:
                Result=((char)27)+"[109m";
                break;
            case 4:
                Result=((char)27)+"[7m";
                break;
            default:
                break;
        }
        return Result;
    }
    public static long  M_scan_to_m
       (
        string X_S
        ,
        long X_Index
     )
       {
        // Returns the index of the first 'm' or ';' at or after X_Index, or the string length if
        // neither appears. For example, in "31;1m" starting at 0 it returns 2, and starting at 3
        // it returns 4.
        long Result=0;
        long Ii=0;
        {
            long  Start_=X_Index;
            long  End_=X_S.Length - 1;
            End_++;
            Ii=Start_;
            for(;Ii < End_;Ii++)
           {
                if (AL4.AL4_system.Single_symbol(X_S,(int)(Ii)).Length > 0 && "m;".IndexOf(AL4.AL4_system.Single_symbol(X_S,(int)(Ii))) >= 0)
                   {
                    Result=Ii;
                    return Result;
                }
            }
        }
        Result=X_S.Length;
        return Result;
    }
    public static void  M_Extended_write
       (
        string X_S
     )
       {
        long Ii=0;
        bool Escape_=false;
        bool Found_color_=false;
        long Ii1=0;
        long Jj=0;
        string Par_=	"";
        long  Red=0;
        long  Green=0;
        long  Blue=0;
        // A string with no ESC character is written in one call. Only strings that contain escapes
        // take the character-by-character path below.
        if ((((char)27)+"").Length <= 0 || X_S.IndexOf(((char)27)+"") < 0)
           {
            M_Write_direct(X_S);
            return ;
            
        }
        // Ii is the real read position and starts one before the first character. It can jump
        // ahead of the loop counter, so the loop ends through the Ii >= length return, and Ii1
        // only caps the number of passes.
        Ii=-1;
        Escape_=false;
        Found_color_=false;
        {
            long  Start_=0;
            long  End_=X_S.Length - 1;
            End_++;
            Ii1=Start_;
            for(;Ii1 < End_;Ii1++)
           {
                
                Ii++;
                if (Ii >= X_S.Length)
                   {
                    return ;
                    
                }
            // An ESC followed by '[' starts a control sequence. Nothing inside it is printed until
            // the closing 'm' resets Found_color_.
            if ((((char)27)+"").Equals(AL4.AL4_system.Single_symbol(X_S,(int)(Ii))) && "[".Equals(AL4.AL4_system.Single_symbol(X_S,(int)(Ii + 1))))
                   {
                    Found_color_=true;
                    // Escape_ is true when the text from the ESC up to the next 'm' contains ':'.
                    // In that case the plain parameters of that sequence are consumed but not
                    // applied.
                    Escape_=":".Length > 0 && !(AL4.AL4_system.Substring(X_S,(int)(Ii),(int)(C_String_functions.M_Find_from(X_S,Ii,"m"))).IndexOf(":") < 0);
                    // Skips ESC and '['. The same pass then examines the first parameter
                    // character.
                    Ii=Ii + 2;
                }
                if (!(Found_color_))
                   {
                    M_Write_direct(AL4.AL4_system.Single_symbol(X_S,(int)(Ii)));
                } else
                   {
                    // An 'm' closes the sequence. For example, ESC[m just ends it without applying
                    // anything.
                    if ("m".Equals(AL4.AL4_system.Single_symbol(X_S,(int)(Ii))))
                       {
                        Found_color_=false;
                    } else
                       {
                        // Reads one parameter up to the next ';' or 'm'. Par_ holds the text
                        // between Jj and that terminator.
                        Jj=Ii;
                        Ii=M_scan_to_m(X_S,Jj);
                        Par_=AL4.AL4_system.Substring(X_S,(int)(Jj),(int)(Ii - 1));
                        // 38 or 48 followed by ';' starts the extended form, and only a second
                        // field equal to "5" is then decoded. Any other second field applies
                        // nothing.
                        if (AL4.AL4_system.ArrayContains(new string []{"38","48"},Par_) && ";".Equals(AL4.AL4_system.Single_symbol(X_S,(int)(Ii))))
                           {
                            Jj=Ii + 1;
                            Ii=M_scan_to_m(X_S,Ii + 1);
                            if (AL4.AL4_system.CompareSubstrWithStr(X_S,(int)(Jj),(int)(Ii - 1),"5") == 0)
                               {
                                Jj=Ii + 1;
                                Ii=M_scan_to_m(X_S,Jj);
                                Red=AL4.AL4_system.Int(AL4.AL4_system.Substring(X_S,(int)(Jj),(int)(Ii - 1)));
                                Jj=Ii + 1;
                                Ii=M_scan_to_m(X_S,Jj);
                                Green=AL4.AL4_system.Int(AL4.AL4_system.Substring(X_S,(int)(Jj),(int)(Ii - 1)));
                                Jj=Ii + 1;
                                Ii=M_scan_to_m(X_S,Jj);
                                Blue=AL4.AL4_system.Int(AL4.AL4_system.Substring(X_S,(int)(Jj),(int)(Ii - 1)));
                                // Packs the components as red in the low byte, then green, then
                                // blue. For ESC[38;5;0;192;0m this gives Par_ 38 and color 0 +
                                // (192 << 8) + 0 = 49152.
                                M_apply_color_ansi(AL4.AL4_system.Int(Par_),Red + (Green << 8) + (Blue << 16));
                                // Steps back one position so the next pass lands on the
                                // terminator, and an 'm' there closes the sequence.
                                Ii=Ii - 1;
                            }
                        } else
                           {
                            // A plain non-empty parameter is applied with color 0. For ESC[1;31m,
                            // "1" is applied, the ';' pass yields an empty parameter, then "31" is
                            // applied and the 'm' closes the sequence.
                            if (Ii > Jj && !Escape_)
                               {
                                M_apply_color_ansi(AL4.AL4_system.Int(Par_),0);
                                Ii=Ii - 1;
                            }
                        }
                    }
                }
            }
        }
        return ;
    }
    public static void  M_Write_direct
       (
        string X_S
     )
       {
        // Every printed character goes through AL4_system.Write_direct, whether written as a whole
        // string or one character at a time.
        AL4.AL4_system.Write_direct(X_S);
        return ;
    }
    public static void  M_apply_color_ansi
       (
        long X_Param
        ,
        long X_Color
     )
       {
        // Both values are narrowed to int before being handed to
        // Console_functions.apply_color_ansi.
        AL4_project.Console_functions.apply_color_ansi((int)(X_Param),(int)(X_Color));
        return ;
    }
    public static bool  M_Input_ready()
       {
        bool Result=false;
        {
            // KeyAvailable only checks for a pending key and does not consume it; M_Get_char does
            // the reading.
            Result=System.Console.KeyAvailable;
        }
        return Result;
    }
    public static string  M_Get_char()
       {
        string Result="";
        {
            // ReadKey(true) intercepts the key, so nothing is echoed here. Callers such as
            // M_Input_int echo it themselves.
            Result=""+System.Console.ReadKey(true).KeyChar;
            // Character 26 (Ctrl+Z) sets End_input_detected. Nothing in this class clears it, so
            // M_End_input keeps returning true afterwards.
            if (Result.Length == 1 && Result[0] == 26)
           {
                AL4_project.Console_functions.End_input_detected=true;
            }
        }
        return Result;
    }
    public static bool  M_End_input()
       {
        bool Result=false;
        {
            Result=AL4_project.Console_functions.End_input_detected;
        }
        return Result;
    }
    public static bool  M_Key_pressed
       (
        long X_Key
     )
       {
        bool Result=false;
        {
            Result=AL4_project.Console_functions.Key_pressed((int)(X_Key));
        }
        return Result;
    }
    public static long  M_Key_pressed_async
       (
        long X_Key
     )
       {
        long Result=0;
        {
            Result=AL4_project.Console_functions.Key_pressed_async((int)(X_Key));
        }
        return Result;
    }
    public static long  M_Cursor_X()
       {
        long Result=0;
        {
            Result=System.Console.CursorLeft;
        }
        return Result;
    }
    public static long  M_Cursor_Y()
       {
        long Result=0;
        {
            Result=System.Console.CursorTop;
        }
        return Result;
    }
    public static void  M_Set_cursor_pos
       (
        long X_X
        ,
        long X_Y
     )
       {
        // Out-of-range coordinates are ignored silently. The limits are the buffer sizes from
        // M_Console_width and M_Console_height, not the visible window.
        if (X_X < 0 || X_X >= M_Console_width())
           {
            return ;
            
        }
        if (X_Y < 0 || X_Y >= M_Console_height())
           {
            return ;
            
        }
        M_do_Set_cursor_pos(X_X,X_Y);
        return ;
    }
    public static void  M_do_Set_cursor_pos
       (
        long X_X
        ,
        long X_Y
     )
       {
        // Performs no range check; exceptions from SetCursorPosition reach the caller.
        System.Console.SetCursorPosition((int)(X_X),(int)(X_Y));
        return ;
    }
    public static long  M_Console_height()
       {
        long Result=0;
        {
            // Reports the buffer height, which can be larger than the visible window.
            Result=System.Console.BufferHeight;
        }
        return Result;
    }
    public static long  M_Console_width()
       {
        long Result=0;
        {
            Result=System.Console.BufferWidth;
        }
        return Result;
    }
    public static void  M_Set_console_size
       (
        long X_W
        ,
        long X_H
     )
       {
        // A zero or negative size is ignored. Other values go straight to the System.Console
        // buffer setters, whose exceptions are not caught.
        if (X_W < 1 || X_H < 1)
           {
            return ;
            
        }
        M_do_Set_console_size(X_W,X_H);
        return ;
    }
    public static void  M_do_Set_console_size
       (
        long X_W
        ,
        long X_H
     )
       {
        // Width is set before height; if the height setter throws, the new width stays in effect.
        System.Console.BufferWidth=(int)(X_W);
        System.Console.BufferHeight=(int)(X_H);
        return ;
    }
    public static long  M_Input_int()
       {
        long Result=0;
        string Chars_="";
        string Ch_="";
        // Reads keys one by one and echoes each. Sign and digit characters are collected, and any
        // other key, including Enter, ends the loop.
        while (true)
           {
            Ch_=M_Get_char();
            AL4.AL4_system.Write(Ch_);
            // Enter or Ctrl+Z moves the output to a new line. The key itself still ends the loop
            // below, because it is not a digit.
            if (Ch_.Length > 0 && ("\r"+ '\x1a').IndexOf(Ch_) >= 0)
               {
                AL4.AL4_system.Write("\r"+ '\n');
            }
            if ((((char)8)+"").Equals(Ch_))
               {
                // Backspace keeps characters 0 to Length-2 of the collected text, dropping the
                // last one. Writing a space and another backspace then blanks it on screen.
                Chars_=AL4.AL4_system.Substring(Chars_,0,Chars_.Length - 1 - 1);
                AL4.AL4_system.Write(" "+ '\x08');
            } else
               {
                // Once end of input has been flagged, even a digit ends the loop, so later calls
                // stop at their first key.
                if (Ch_.Length > 0 && "-+0123456789".IndexOf(Ch_) >= 0 && !(M_End_input()))
                   {
                    Chars_=Chars_ + Ch_;
                } else
                   {
                    break;
                    
                }
            }
        }
        // For example, the keys 1, 2, Backspace, 5, Enter collect "15" and return 15. Parsing is
        // left to AL4_system.Int.
        Result=AL4.AL4_system.Int(Chars_);
        return Result;
    }
    public static double  M_Input_real()
       {
        double Result=0.0d;
        string Chars_="";
        string Ch_="";
        while (true)
           {
            Ch_=M_Get_char();
            AL4.AL4_system.Write(Ch_);
            if (Ch_.Length > 0 && ("\r"+ '\x1a').IndexOf(Ch_) >= 0)
               {
                AL4.AL4_system.Write("\r"+ '\n');
            }
            if ((((char)8)+"").Equals(Ch_))
               {
                Chars_=AL4.AL4_system.Substring(Chars_,0,Chars_.Length - 1 - 1);
                AL4.AL4_system.Write(" "+ '\x08');
            } else
               {
                // Same loop as M_Input_int, but it also accepts '.', 'e' and 'E' so that exponent
                // forms can be typed.
                if (Ch_.Length > 0 && "+-0123456789.eE".IndexOf(Ch_) >= 0 && !(M_End_input()))
                   {
                    Chars_=Chars_ + Ch_;
                } else
                   {
                    break;
                    
                }
            }
        }
        // The collected text is converted by C_Mathematics.M_Real.
        Result=C_Mathematics.M_Real(Chars_);
        return Result;
    }
}
/// <summary>
/// Method object that init_class_C_Console gives to the NONE and dummy consoles; its only override,
/// Erase, does nothing.
/// </summary>
public class  Noneclass_C_Console : Methods_C_Console
   {
    public Noneclass_C_Console(
        C_Console obj_this)
        : base(obj_this)
       {
    }
    public override void  Erase()
       {
    }
}
/// <summary>
/// Placeholder method object for controls. Each override ignores its arguments and returns false,
/// 0, an empty string or a NONE geometry object.
/// </summary>
public class  Noneclass_C_Control : Methods_C_Control
   {
    public Noneclass_C_Control(
        C_Control obj_this)
        : base(obj_this)
       {
    }
    public override void  Erase()
       {
    }
    public override void  M_create_control()
       {
    }
    public override bool  M_visual()
       {
        return false;
    }
    public override double  M_Left()
       {
        return 0.0d;
    }
    public override void  M_Set_left
       (
        double X_L
     )
       {
    }
    public override double  M_Top()
       {
        return 0.0d;
    }
    public override void  M_Set_top
       (
        double X_T
     )
       {
    }
    public override void  M_Set_offset
       (
        double X_X
        ,
        double X_Y
     )
       {
    }
    /// <summary>
    /// Returns the hard link of the NONE point rather than null, so callers always get a usable
    /// reference.
    /// </summary>
    public override AL4.Ref_obj  M_Location()
       {
        return AL4_project.C_Geometry.St_point.NoneObj_St_point.hard_link;
    }
    public override double  M_Width()
       {
        return 0.0d;
    }
    public override void  M_Set_width
       (
        double X_W
     )
       {
    }
    public override double  M_Actual_width()
       {
        return 0.0d;
    }
    public override double  M_Height()
       {
        return 0.0d;
    }
    public override void  M_Set_height
       (
        double X_Height_p
     )
       {
    }
    public override double  M_Actual_height()
       {
        return 0.0d;
    }
    public override void  M_Set_size
       (
        double X_New_w
        ,
        double X_New_h
     )
       {
    }
    public override double  M_Client_width()
       {
        return 0.0d;
    }
    public override double  M_Client_height()
       {
        return 0.0d;
    }
    /// <summary>
    /// Both bounds queries return the NONE rectangle's hard link.
    /// </summary>
    public override AL4.Ref_obj  M_Bounds()
       {
        return AL4_project.C_Geometry.St_rect.NoneObj_St_rect.hard_link;
    }
    public override AL4.Ref_obj  M_Actual_bounds()
       {
        return AL4_project.C_Geometry.St_rect.NoneObj_St_rect.hard_link;
    }
    public override void  M_Set_anchor_bottom
       (
        bool X_Bott
     )
       {
    }
    public override void  M_call_paint_item()
       {
    }
    public override bool  M_Get_hidden()
       {
        return false;
    }
    public override void  M_set_hidden
       (
        bool X_Hidden_state
     )
       {
    }
    public override bool  M_Visible()
       {
        return false;
    }
    public override bool  M_Get_disabled()
       {
        return false;
    }
    public override void  M_set_disabled
       (
        bool X_D
     )
       {
    }
    public override bool  M_Enabled()
       {
        return false;
    }
    public override void  M_Set_wrap
       (
        bool X_W
     )
       {
    }
    public override string  M_Get_selection()
       {
        return "";
    }
    public override void  M_Replace_selection
       (
        string X_T
     )
       {
    }
    public override void  M_Set_selection
       (
        string X_T
     )
       {
    }
    public override string  M_Text()
       {
        return "";
    }
    public override string  M_Caption()
       {
        return "";
    }
    public override void  M_Set_caption
       (
        string X_Value
     )
       {
    }
    public override string  M_Get_text()
       {
        return "";
    }
    public override void  M_Set_text
       (
        string X_T
     )
       {
    }
    public override void  M_Set_align
       (
        byte X_TA
     )
       {
    }
    public override string  M_Get_item
       (
        long X_Row
        ,
        long X_Col
     )
       {
        return "";
    }
    public override void  M_Set_item
       (
        long X_Row
        ,
        long X_Col
        ,
        string X_Value
     )
       {
    }
    public override long  M_Count()
       {
        return 0;
    }
    public override long  M_Columns_count()
       {
        return 0;
    }
    public override void  M_Clear()
       {
    }
    public override void  M_Set_foreground
       (
        long X_C
     )
       {
    }
    public override void  M_Set_background
       (
        long X_C
     )
       {
    }
    public override string  M_Get_font_face()
       {
        return "";
    }
    public override void  M_Set_font_face
       (
        string X_F
     )
       {
    }
    public override double  M_Get_font_size()
       {
        return 0.0d;
    }
    public override void  M_Set_font_size
       (
        double X_Value
     )
       {
    }
    public override string  M_Get_font_style()
       {
        return "";
    }
    public override void  M_Set_font_style
       (
        string X_S
     )
       {
    }
    public override void  M_Setup_font
       (
        string X_Face
        ,
        double X_Size
        ,
        string X_Style
     )
       {
    }
    public override bool  M_Is_autosize()
       {
        return false;
    }
    public override void  M_mouse_move()
       {
    }
    public override void  M_mouse_down()
       {
    }
    public override void  M_mouse_up()
       {
    }
    public override void  M_mouse_double_click()
       {
    }
    public override void  M_mouse_wheel()
       {
    }
    public override byte  M_mouse_button()
       {
        return 0;
    }
    public override AL4.Ref_obj  M_mouse()
       {
        return AL4_project.C_Geometry.St_point.NoneObj_St_point.hard_link;
    }
    public override double  M_vertical_wheel()
       {
        return 0.0d;
    }
    public override double  M_horizontal_wheel()
       {
        return 0.0d;
    }
    public override void  M_Click()
       {
    }
    public override void  M_animate
       (
        long X_Count
        ,
        long X_Interval
     )
       {
    }
    public override void  M_animation()
       {
    }
    public override void  M_scrolled()
       {
    }
    public override void  M_set_form_sender
       (
        AL4.Ref_obj X_Who
     )
       {
    }
    public override void  M_activated()
       {
    }
    public override void  M_Suspend()
       {
    }
    public override void  M_resume()
       {
    }
    public override void  M_do_suspend()
       {
    }
    public override void  M_do_resume()
       {
    }
	public override void M_resized( ) 
      {
    }
}
/// <summary>
/// Date control methods, built on the shared control methods. Each call goes to C_AL4_form using
/// the F_Handle stored on the control.
/// </summary>
public class  Methods_C_Date : Methods_C_Control
   {
    public C_Date THIS
       {
        get
           {
            // A method object made by the parameterless constructor has no This_obj, so THIS
            // yields the NONE date object instead of null.
            if (This_obj == null)
           {
                return C_Date.NoneObj_C_Date;
            }
            return (C_Date)(AL4.AL4_object)This_obj;
        }    
    }
    
    public Methods_C_Date(
        C_Date obj_this)
       {
        This_obj=obj_this;
    }
    public Methods_C_Date(
        )
       {
    }
    public override void  M_create_control()
       {
        // Recursion guard: the check runs before the increment, and the finally block undoes the
        // increment whether the call returns or throws.
        if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
           {
            throw new AL4.TooDeepRecursionException();
        }
        AL4.AL4_system.Recursion_counter++;
        
        try {
            ((C_Control)THIS.hard_link.Obj.write).F_Handle=C_AL4_form.M_Create_date_picker(THIS.hard_link);
        } 
        catch (AL4.TooDeepRecursionException Exception_)
           {
            AL4.AL4_system.Any_exception(Exception_);
            // The counter still includes this frame, so a value above 1 means an outer guarded
            // call exists and the exception is passed up. Only the outermost frame reports it and
            // carries on.
            if (AL4.AL4_system.Recursion_counter > 1)
           {
                throw;
            }
            
        } 
        finally
           {
            AL4.AL4_system.Recursion_counter--;
        }
        
        
    }
    public override string  M_Get_text()
       {
        if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
           {
            throw new AL4.TooDeepRecursionException();
        }
        AL4.AL4_system.Recursion_counter++;
        string Result="";
        try {
            // Reads the picker's current text by handle. If the recursion limit was hit, the catch
            // path returns an empty string instead.
            Result=C_AL4_form.M_Get_date_picker_text(((C_Date)THIS.hard_link.Obj).F_Handle);
            return Result;
        } 
        catch (AL4.TooDeepRecursionException Exception_)
           {
            AL4.AL4_system.Any_exception(Exception_);
            if (AL4.AL4_system.Recursion_counter > 1)
           {
                throw;
            }
            return "";
        } 
        finally
           {
            AL4.AL4_system.Recursion_counter--;
        }
        
        
    }
    public virtual AL4.Ref_obj  M_Date()
       {
        // Starts from a fresh St_date_time reference and uses Object_assign_hard to point it at
        // the object from the picker. It then calls Ref_dec_hard before returning.
        var Result=AL4_project.C_Date_time.St_date_time.New();
        AL4.AL4_object.Object_assign_hard(ref Result,C_AL4_form.M_Get_date_picker_date(((C_Date)THIS.hard_link.Obj).F_Handle).Obj);
        Result.Ref_dec_hard();
        return Result;
    }
    public virtual void  M_Set_date
       (
        AL4.Ref_obj X_Value
     )
       {
        // Passes the handle and the date reference to C_AL4_form unchanged. Unlike M_Get_text,
        // this call has no recursion guard.
        C_AL4_form.M_Set_date_picker_date(((C_Date)THIS.hard_link.Obj).F_Handle,X_Value);
        return ;
    }
    public virtual bool  M_Ok()
       {
        bool Result=false;
        {
            // Returns the picker's OK state as reported by C_AL4_form for this handle.
            Result=C_AL4_form.M_Get_date_picker_OK(((C_Date)THIS.hard_link.Obj).F_Handle);
        }
        return Result;
    }
    public override void  M_Set_text
       (
        string X_T
     )
       {
        // X_T is ignored, so setting text on a date control changes nothing. It can still throw
        // TooDeepRecursionException when the counter is already past the limit.
        if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep)
           {
            throw new AL4.TooDeepRecursionException();
        }
        AL4.AL4_system.Recursion_counter++;
        
        try {
        } 
        finally
           {
            AL4.AL4_system.Recursion_counter--;
        }
        
        
    }
}
}
