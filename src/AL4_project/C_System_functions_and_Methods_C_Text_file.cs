/*
 * Wraps host, process, file-system, tracing and audio services as static members of
 * C_System_functions, alongside the object plumbing the AL4 runtime uses to create, reference and
 * stand in for instances. New builds an object with a hard and a weak link, and the Do property
 * reaches its Methods companion. init_class_C_System_functions must run before THIS falls back to
 * NoneObj_C_System_functions, since until then that fallback is null. The audio methods pass a
 * command code and a position to a single System_functions entry point and parse its
 * semicolon-separated reply. Methods_C_Text_file loads and saves lines through the path, encoding
 * and line end stored on the file object, stopping saves in test mode unless the path mentions
 * "test".
 */
namespace AL4_project
{
    /// <summary>
    /// Methods companion given to the None and dummy string-function objects; its empty Erase means
    /// erasing them releases nothing.
    /// </summary>
    public class Noneclass_C_String_functions:Methods_C_String_functions
    {
       public Noneclass_C_String_functions(C_String_functions obj_this) : base(obj_this)
        {
        }
        
       
        /// <summary>
        /// Deliberately empty so the shared placeholder objects survive any erase request.
        /// </summary>
        public override void Erase()
        {
        }
    }

    //Create_names_and_default 
    public class Methods_C_System_functions:AL4.Methods_AL4_object//nabbed methods
    {
        /// <summary>
        /// Falls back to the shared None object when no instance is attached, so callers get an
        /// object rather than null once init_class_C_System_functions has run.
        /// </summary>
        public C_System_functions THIS
        {
            get
            {
                if ((This_obj==null))
                    return C_System_functions.NoneObj_C_System_functions;
                return (C_System_functions)This_obj;
            }
        }

        /// <summary>
        /// Binds the companion to its owning object; New later replaces This_obj with the object
        /// reached through the weak link.
        /// </summary>
        public Methods_C_System_functions(C_System_functions obj_this)
        { This_obj = obj_this; }
        public Methods_C_System_functions()
        { }
        
        public override void CONSTRUCT()
        {
            base.CONSTRUCT();
        
        }
        
    }


    /// <summary>
    /// Object type whose behaviour is almost all static; instances exist mainly so the AL4 runtime
    /// can reference, own and describe them through the RTTI overrides.
    /// </summary>
    public class C_System_functions:AL4.AL4_object//dir_get_nodir_special
    {
        /// <summary>
        /// Starting index for localized items of this class, set to 0 here.
        /// </summary>
        public static int First_localize_item_C_System_functions = 0;
        /// <summary>
        /// Shared placeholder returned by THIS and NONE_obj_instance; created in
        /// init_class_C_System_functions.
        /// </summary>
        public static C_System_functions NoneObj_C_System_functions; 
        /// <summary>
        /// Second placeholder that receives writes aimed at the None object, because init_class
        /// points None's write at it.
        /// </summary>
        public static C_System_functions DummyObj_C_System_functions; 
        /// <summary>
        /// Seven quoted command names in the same order as cases 0 to 6 of the switch in
        /// M_Play_audiofile: play, pause, resume, stop, position, length, volume.
        /// </summary>
        public static string[] Names_E_play_command = 
    new string[] { "'PLAY'","'PAUSE'","'RESUME'","'STOP'","'POSITION_INFO'","'LENGTH_INFO'","'VOLUME'" };//MyData, fields
        /// <summary>
        /// Single-element string array that is the one field RTTI reports; its Count is returned as
        /// info item 4.
        /// </summary>
        public static AL4.FixAStr DATA = new AL4.FixAStr(new string[]{"" });
        /// <summary>
        /// Type id 59 and a field count of 1 are what the runtime sees for this class.
        /// </summary>
        public override int RTTI_object_type() { return 59; }
        public override int RTTI_object_field_count() { return 1; }
        /// <summary>
        /// Index 0 names the DATA field; any other index yields an empty name.
        /// </summary>
        public override string RTTI_object_field_name(int index)//MyData
        {
            switch (index)
    {
                case 0: return "DATA";
    default: return "";
    }
    } /* RTTI_object_field_name */
        /// <summary>
        /// For field 0, What values 0 to 3 return fixed codes and 4 returns DATA.Count; any other
        /// field or What returns 0.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)//MyData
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
                        default: return 0;
                    }
                default: return 0;
            }
        } /* RTTI_object_info_field */
        /// <summary>
        /// Every index reads back as an empty string, so DATA's contents are not exposed through
        /// RTTI.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array)//MyData
        {
            switch (index)
            {
                case 0: return ""; 
                default: return ""; 
            }
        } /* RTTI_object_get_string */
        /// <summary>
        /// This setter and the three that follow return false for every index, so no field can be
        /// written through RTTI.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)//MyData
        {
            switch (index)
            {
                case 0: return false; 
                default: return false; 
            }
        } /* RTTI_object_set_bool */
        public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)//MyData
        {
            switch (index)
            {
                case 0: return false; 
                default: return false; 
            }
        } 
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)//MyData
        {
            switch (index)
            {
                case 0: return false; 
                default: return false; 
            }
        } /* RTTI_object_set_real */
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)//MyData
        {
            switch (index)
            {
                case 0: return false; 
                default: return false; 
            }
        } 
        /// <summary>
        /// Typed view of the base write target; for the None object init_class redirects it to the
        /// dummy object.
        /// </summary>
        public C_System_functions Write
        {
            get { return (C_System_functions)write; } 
            set { write = value;}
        }
        /// <summary>
        /// Creation order matters: both links exist before Do.This_obj is pointed at the weak
        /// link's object, and the hard link is returned as the caller's reference.
        /// </summary>
        public static AL4.Ref_obj New()
{
            C_System_functions T = new C_System_functions();
            // Hard link with flag 0 here; New_nofields uses 2 for the same link.
            T.hard_link = new AL4.Ref_obj(T, 0);
            T.weak_link = new AL4.Ref_obj(T, 1);
            T.Write = T;
            // The companion refers to the object through the weak link, not the hard one it
            // returns.
            T.Do.This_obj = T.weak_link.Obj;
            
            // Both field initialisers are empty for this class, so New and New_nofields differ
            // only in the flag given to the hard link.
            Do_init_fields_simple(T);
            Do_init_fields_not_simple(T);
            return T.hard_link;//new ref
        }/* New */
        public static void Do_init_fields_simple(C_System_functions Result)
{
}/* Do_init_fields_simple */
        public static void Do_init_fields_not_simple(C_System_functions Result)
{
}/* Do_init_fields_not_simple */
        /// <summary>
        /// Same as New without the field-initialisation calls; used to build the None and dummy
        /// placeholders.
        /// </summary>
        public static AL4.Ref_obj New_nofields()//dir_get_nodir_special
            {
            C_System_functions T = new C_System_functions();
            T.hard_link = new AL4.Ref_obj(T, 2);
            T.weak_link = new AL4.Ref_obj(T, 1);
            T.Write = T;
            T.Do.This_obj = T.weak_link.Obj;
            
            return T.hard_link;//new ref
        }/* New_nofields */
        /// <summary>
        /// Creates through New, so fields are initialised, then registers the owner before
        /// returning the hard link.
        /// </summary>
        public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)//dir_get_nodir_special
        {
            AL4.Ref_obj T = New(); T.Obj.Owned_by(owner); return T; 
        }/* New_owned */
        /// <summary>
        /// Builds the None and dummy objects; must run before THIS, NONE_obj_instance or any write
        /// through the None object is used.
        /// </summary>
        public static void init_class_C_System_functions()//dir_get_nodir_special
        {
            NoneObj_C_System_functions = (C_System_functions)New_nofields().Obj;
            NoneObj_C_System_functions.hard_link.Count = -1;  /* Dovoliti neomejeno stevilo Add_ref */
            NoneObj_C_System_functions.Is_NONE_object = true;
            // A separate dummy gives None a write target, so writes through None never change the
            // shared None instance itself.
            DummyObj_C_System_functions = (C_System_functions)New_nofields().Obj;
            NoneObj_C_System_functions.write = DummyObj_C_System_functions;
            // Both placeholders get the Noneclass companion, whose Erase does nothing.
            NoneObj_C_System_functions.DO = new Noneclass_C_System_functions(NoneObj_C_System_functions);
            DummyObj_C_System_functions.DO = new Noneclass_C_System_functions(DummyObj_C_System_functions);
        } 
        /// <summary>
        /// No base NONE object exists above this class.
        /// </summary>
        public override AL4.AL4_object NONE_base_obj()//dir_get_nodir_special
        {
            return null;
        }
        /// <summary>
        /// Every caller asking for the None instance gets the same shared hard link.
        /// </summary>
        public override AL4.Ref_obj NONE_obj_instance()//dir_get_nodir_special
        {
            return NoneObj_C_System_functions.hard_link;
        }
        /// <summary>
        /// Casts the base DO slot, filled by the constructor or by init_class for the placeholders.
        /// </summary>
        public Methods_C_System_functions Do
        {
            get { return (Methods_C_System_functions)DO; }
        }
        /// <summary>
        /// Every instance starts with its own Methods companion; init_class replaces it only for
        /// the two placeholders.
        /// </summary>
        public C_System_functions()//dir_get_nodir_special
        {
            DO = new Methods_C_System_functions(this);
        }
        /// <summary>
        /// Returns true unconditionally; no runtime check is made.
        /// </summary>
        public static  bool M_Is_int32() {			/// <summary>vrne true, ce je operacijski sistem 32 bitni</summary>
			bool Result = false;
        	Result = true;

			return Result;
		}
        /// <summary>
        /// Defined as the negation of M_Is_int32, so it currently returns false.
        /// </summary>
        public static  bool M_Is_int64() {			/// <summary>vrne true, ce je operacijski sistem 64 bitni</summary>
			bool Result = false;
        	Result = !M_Is_int32();

			return Result;
		}
        /// <summary>
        /// Result has the shape "C#;.Net(&lt;runtime version&gt;);Windows(&lt;version&gt;)", or
        /// "Linux(&lt;OS string&gt;)" when the platform id is Unix.
        /// </summary>
        public static  string M_Platform_info() {			/// <summary>vrne informacijo o platformi</summary>
			string Result = "";
        	// Any platform id other than Unix, including macOS, takes the Windows branch and calls
        	// M_Windows_ver.
        	Result = "C#;.Net("+ M_Dot_net_version() +");" + (System.Environment.OSVersion.Platform == System.PlatformID.Unix ? "Linux(" + M_windows_version() + ")" : "Windows("+ M_Windows_ver() +")");

			return Result;
		}
        /// <summary>
        /// Lowercases the whole platform string through M_Lower, for case-insensitive matching by
        /// callers.
        /// </summary>
        public static  string M_platform_info_lowered() {			/// <summary>vzame platforminfo in vse pretvori v male črke</summary>
			string Result = "";
        	Result = C_String_functions.M_Lower(M_Platform_info());

			return Result;
		}
        /// <summary>
        /// Version of the common language runtime that is running, in dotted form.
        /// </summary>
        public static  string M_Dot_net_version() {			/// <summary>vrne .net verzijo</summary>
			string Result = "";
        	Result = System.Environment.Version.ToString();

			return Result;
		}
        /// <summary>
        /// Returns the OS version string, prefixed by major and minor numbers from the registry
        /// when the string contains "Windows NT 6.2".
        /// </summary>
        public static  string M_Windows_ver() {			/// <summary>vrne verzijo windows</summary>
			string Result = "";
            // Starts at the None config's hard link, whose count init_class sets to -1, so the
            // finally block has a reference to release on every path.
            AL4.Ref_obj CONF = C_Config.NoneObj_C_Config.hard_link;
            try {
            	Result = M_windows_version();
	//WINDOWS 8
	if ("Windows NT 6.2".Length>0 && Result.IndexOf("Windows NT 6.2") >= 0) {
      // Version 6.2 is also what newer Windows reports to programs without a compatibility
      // manifest, so the real numbers are read from the CurrentVersion registry key.
      AL4.AL4_object.Object_assign_hard(ref CONF, C_Config.M_New_read_config("", 1, "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion").Obj);
      CONF.Ref_dec_hard();//deletes temp object, but connects reference
      Result = "Windows " + AL4.AL4_system.Str((double)((C_Config)CONF.Obj).Do.M_Int("CurrentMajorVersionNumber")) + "." + AL4.AL4_system.Str((double)((C_Config)CONF.Obj).Do.M_Int("CurrentMinorVersionNumber")) + ", " + Result;
      /* if windows_version() */
      }

			// Returns from inside try, so the finally release still runs after Result is computed.
			return Result;
            } finally{  CONF.Ref_dec_hard();/* na konec jih mora zbrisati */ 
            }
		}
        /// <summary>
        /// Raw Environment.OSVersion text, also used as the Linux detail in M_Platform_info.
        /// </summary>
        public static  string M_windows_version() {			/// <summary>vrne verzijo OS</summary>
			string Result = "";
        	Result = System.Environment.OSVersion.ToString();

			return Result;
		}
        /// <summary>
        /// Delegates to the runtime's test-stage flag; the process-starting and file-changing
        /// methods check it before acting.
        /// </summary>
        public static  bool M_TEST() {			/// <summary>vrne true, ce tecemo v test nacinu</summary>
			bool Result = false;
        	Result = AL4.AL4_system.Is_TEST_stage();

			return Result;
		}
        /// <summary>
        /// Current limit on function nesting tracked by the runtime.
        /// </summary>
        public static  long M_Maximum_recursion() {			/// <summary>vrne trenuten maximum recursion</summary>
			long Result = 0;
        	Result = AL4.AL4_system.Max_recursion_deep;

			return Result;
		}
        /// <summary>
        /// Clamps the limit, resizes the runtime function stack and copies over the frames already
        /// in use.
        /// </summary>
        public static  void M_Set_maximum_recursion(long X_Desired) {			/// <summary>nastavi na zeljeno vrednost maximum_recursion</summary>
			long X_query = 0;
            long[] X_stack_bak = null;
            // Caps the limit at 10240; for example 20000 becomes 10240, giving a new stack of
            // 20480 entries.
            if (X_Desired > 10240){
                X_query = 10240;
            }else{
                X_query = X_Desired;
            /* if X_Desired */

                }
            // A negative X_Desired makes the array size below negative, which throws.
            AL4.AL4_system.Max_recursion_deep = (int)X_query;
            // Keeps the old stack so live entries can be copied after the replacement.
            X_stack_bak = AL4.AL4_system.stack_functions;
            // Two stack slots are allocated per allowed recursion level.
            AL4.AL4_system.stack_functions = new long[X_query*2];
            // Copies only the SP_fun entries in use and stops early if either array is too short,
            // so shrinking drops the deepest frames.
            for(int X_Iteration=0; X_Iteration<AL4.AL4_system.SP_fun;X_Iteration++)
            {
                if (X_Iteration >= AL4.AL4_system.stack_functions.Length){
                    return;
                    }
                if (X_Iteration >= X_stack_bak.Length){
                    return;
                    }
                AL4.AL4_system.stack_functions[X_Iteration] = X_stack_bak[X_Iteration];
                /* for X_Iteration */
                }

			return;
		}
        /// <summary>
        /// Parameter count as reported by System_functions.
        /// </summary>
        public static  long M_Count_param() {			/// <summary>vrne stevilo vseh parametrov</summary>
			long Result = 0;
        	Result = System_functions.Get_count_param();

			return Result;
		}
        /// <summary>
        /// Out-of-range indexes return an empty string; with 3 parameters, index 3 or -1 gives "".
        /// </summary>
        public static  string M_Parameter(long X_Index) {			/// <summary>vrne X_Indexti parameter</summary>
			string Result = "";
            if (X_Index < 0 || X_Index >= M_Count_param()) {
            return Result;
            } /* if X_Index */
            Result = M_do_get_parameter(X_Index);

			return Result;
		}
        /// <summary>
        /// Unchecked read; M_Parameter does the range check before calling it.
        /// </summary>
        public static  string M_do_get_parameter(long X_Index) {			/// <summary>C# funk</summary>
			string Result = "";
        	Result = System_functions.Get_parameter((int)X_Index);

			return Result;
		}
        /// <summary>
        /// A non-empty test command line overrides the real process command line.
        /// </summary>
        public static  string M_Get_command_line() {			/// <summary>vrne command line</summary>
			string Result = "";
        	if (System_functions.test_command_line != "") {
            Result = System_functions.test_command_line;
            }else{
            Result = System.Environment.CommandLine;
            
            /* if. */
            }

			return Result;
		}
        /// <summary>
        /// A missing variable comes back as an empty string rather than null.
        /// </summary>
        public static  string M_Get_environment_var(string X_Name) {			/// <summary>preberi env var -nodir</summary>
			string Result = "";
            string X_r1 = "";
            X_r1 = System_functions.Do_Get_environment_var(X_Name);
            if (X_r1 == null) {X_r1 = "";}
            
            Result = X_r1;

			return Result;
		}
        /// <summary>
        /// Local machine name from the environment.
        /// </summary>
        public static  string M_Computer_name() {			/// <summary>vrne ime naprave</summary>
			string Result = "";
        	Result = System.Environment.MachineName;

			return Result;
		}
        /// <summary>
        /// Name of the user running the process.
        /// </summary>
        public static  string M_User_name() {			/// <summary>vrne ime userja</summary>
			string Result = "";
        	Result = System.Environment.UserName;

			return Result;
		}
        /// <summary>
        /// Does nothing when the directory does not exist, so callers get no error for a bad path.
        /// </summary>
        public static  void M_Set_working_dir(string X_Path) {			/// <summary>nastavi novo working dir</summary>
			if (System.IO.Directory.Exists(X_Path)){
            System.IO.Directory.SetCurrentDirectory(X_Path);
            }

			return;
		}
        /// <summary>
        /// Always appends a backslash, so the result can be concatenated directly with a file name.
        /// </summary>
        public static  string M_Get_working_dir() {			/// <summary>vrne trenutno working dir</summary>
			string Result = "";
        	Result = System.IO.Directory.GetCurrentDirectory() + '\\';

			return Result;
		}
        /// <summary>
        /// Same result as M_Get_working_dir.
        /// </summary>
        public static  string M_Work_dir() {			/// <summary>nova funk -vrne isto kot get_working_dir -nodir</summary>
			string Result = "";
        	Result = M_Get_working_dir();

			return Result;
		}
        /// <summary>
        /// Parent folder of the system directory, for example the folder above system32.
        /// </summary>
        public static  string M_Get_windows_dir() {			/// <summary>vrne windows dir</summary>
			string Result = "";
        	Result = System.IO.Path.GetDirectoryName(System.Environment.SystemDirectory);

			return Result;
		}
        /// <summary>
        /// Uses this assembly's file location rather than argument 0.
        /// </summary>
        public static  string M_Start_dir() {			/// <summary>vrne start dir</summary>
			string Result = "";
        	Result = C_String_functions.M_Trailing_slash(C_File_path.M_Extract_path(typeof(C_System_functions).Assembly.Location));   // the program's folder (argument 0 is the host's when a host runs it)

			return Result;
		}
        /// <summary>
        /// First command-line argument; M_Application_name takes its file name.
        /// </summary>
        public static  string M_argument_0() {			/// <summary>prebere argument 0</summary>
			string Result = "";
        	Result = System.Environment.GetCommandLineArgs()[0];

			return Result;
		}
        public static  string M_Application_name() {			/// <summary>vrne ime aplikacije (exe/dll)</summary>
			string Result = "";
        	Result = C_File_path.M_Extract_file_name(M_argument_0());

			return Result;
		}
        /// <summary>
        /// Appends the application name under the ApplicationData special folder, with a trailing
        /// slash after each part.
        /// </summary>
        public static  string M_Get_application_data_dir() {			/// <summary>vrne application data dir aplikacije</summary>
			string Result = "";
        	// The double cast and truncation only turn the enum member into its numeric value for
        	// M_Get_special_dir.
        	Result = C_String_functions.M_Trailing_slash(C_String_functions.M_Trailing_slash(M_Get_special_dir(System.Convert.ToInt64(System.Math.Truncate((double)System.Environment.SpecialFolder.ApplicationData)))) + M_Application_name());

			return Result;
		}
        /// <summary>
        /// Recent-files special folder with a trailing slash.
        /// </summary>
        public static  string M_Get_recent_files_dir() {			/// <summary>vrne direktorij zadnjih datotek</summary>
			string Result = "";
        	Result = C_String_functions.M_Trailing_slash(M_Get_special_dir(System.Convert.ToInt64(System.Math.Truncate((double)System.Environment.SpecialFolder.Recent))));

			return Result;
		}
        /// <summary>
        /// Temp path with a trailing slash added through M_Trailing_slash.
        /// </summary>
        public static  string M_Get_temp_dir() {			/// <summary>vrne temp dir</summary>
			string Result = "";
        	Result = C_String_functions.M_Trailing_slash(M_do_get_temp_dir());

			return Result;
		}
        public static  string M_do_get_temp_dir() {			/// <summary>vrne temp dir brez dodane poseve crte</summary>
			string Result = "";
        	Result = System.IO.Path.GetTempPath();

			return Result;
		}
        /// <summary>
        /// X_Sp is the numeric value of an Environment.SpecialFolder member.
        /// </summary>
        public static  string M_Get_special_dir(long X_Sp) {			/// <summary>vrne special direktorij windows</summary>
			string Result = "";
        	Result = System.Environment.GetFolderPath((System.Environment.SpecialFolder)X_Sp);

			return Result;
		}
        /// <summary>
        /// X_Redirect bits: 1 captures stdout, 2 captures stderr, 8 hides the window, 16 requests
        /// elevation.
        /// </summary>
        public static  string M_Execute_program(string X_App, string X_Param, long X_Redirect) {			/// <summary>X_Redirect ima kodiranje</summary>
			string Result = "";
            string X_P = "";
            long X_Iteration = 0;
            // In test mode STOP is called before anything is launched.
            if (M_TEST()) {                AL4.AL4_system.STOP("In TEST mode, can not execute external programs");
            } /* if (test) */
            // The loop walks X_Param from the end and rebuilds it around each caret through
            // AL4_system.Substring.
            X_P = X_Param;
            for(X_Iteration= X_P.Length-1; X_Iteration>= 0;X_Iteration+=-1) {
                if ("^".Equals(AL4.AL4_system.Single_symbol(X_P, (int)X_Iteration))){
                    X_P = AL4.AL4_system.Substring(X_P, 0, (int)X_Iteration) + AL4.AL4_system.Substring(X_P, (int)X_Iteration, X_P.Length - 1);
                    }
                /* for X_Iteration */
                }
            // The returned text is whatever the local runner captured or its error message.
            Result = M_execute_program_LOCAL(X_App, X_P, X_Redirect);
            return Result;
		}
        /// <summary>
        /// Returns captured output, an empty string for uncaptured runs, or the exception message
        /// after a line break on failure.
        /// </summary>
        public static  string M_execute_program_LOCAL(string X_App, string X_Param, long X_Redirect) {			/// <summary>izvede program, po potrebi preusmeri izhod</summary>
			string Result = "";
            string X_Out = "";
            try {
            System.Diagnostics.Process X_P = new System.Diagnostics.Process();
            // Bit 8 chooses a hidden window and shell execution; the redirect branch below turns
            // shell execution off again.
            X_P.StartInfo = new System.Diagnostics.ProcessStartInfo(X_App, X_Param) { WindowStyle = ((X_Redirect & 8) == 0 ? System.Diagnostics.ProcessWindowStyle.Normal:System.Diagnostics.ProcessWindowStyle.Hidden), UseShellExecute = (X_Redirect & 8) == 0 ? false : true };//https://stackoverflow.com/questions/3715402/c-sharp-start-a-process-and-capture-stdout/3756070#3756070
            if ((X_Redirect & 16) != 0){X_P.StartInfo.Verb = "runas"; }//https://stackoverflow.com/questions/13906911/how-to-use-process-start-to-run-as-administrator
            // Any of bits 1, 2 or 4 selects the capture path; with only bit 4 nothing is
            // redirected and the result is "".
            if ((X_Redirect & 7) != 0){//if basic redirect is redirect std or err, then redirect them
            X_P.StartInfo.UseShellExecute = false;
            // Redirection requires UseShellExecute false, which is why it is reset first.
            X_P.StartInfo.RedirectStandardOutput = ((X_Redirect & 1) == 0) ? false : true;
            X_P.StartInfo.RedirectStandardError = ((X_Redirect & 2) == 0) ? false : true;
            X_P.Start();
            // Stderr is read on a separate task so a full stderr pipe cannot block the child while
            // stdout is being read.
            System.Threading.Tasks.Task<string> X_Err = ((X_Redirect & 2) != 0) ? System.Threading.Tasks.Task.Factory.StartNew(() => X_P.StandardError.ReadToEnd()) : null;
            // Stdout is read to the end on this thread; an already-ended stream yields "".
            string X_Std = ((X_Redirect & 1) != 0 && !X_P.StandardOutput.EndOfStream) ? X_P.StandardOutput.ReadToEnd() : "";
            // Error text is placed before standard output in the result.
            if (X_Err != null) { X_Out += X_Err.Result; }
            X_Out += X_Std;
            // Waits only after both streams are drained.
            X_P.WaitForExit();
            return X_Out;
            } else {
            // Uncaptured runs go through cmd.exe /c with the program and parameters joined by a
            // space and trailing spaces trimmed.
            X_P.StartInfo = new System.Diagnostics.ProcessStartInfo("cmd.exe", "/c " + (X_App + " " + X_Param).TrimEnd());/*https://stackoverflow.com/questions/724120/how-to-waitforexit-a-piped-process-using-the-diagnostics-process-class */
            X_P.StartInfo.UseShellExecute = true;
            if ((X_Redirect & 8) != 0){ X_P.StartInfo.WindowStyle = System.Diagnostics.ProcessWindowStyle.Hidden;}
            if ((X_Redirect & 16) != 0) { X_P.StartInfo.Verb = "runas"; }//https://stackoverflow.com/questions/13906911/how-to-use-process-start-to-run-as-administrator
            X_P.Start();
            // Blocks until the cmd process exits, so the call returns only when the command has
            // finished.
            X_P.WaitForExit();//this line is required
            /* if test_bits */
                Result = "";
            }
            /* try */
            } catch (System.Exception e ) {
            // Anything captured before the failure is kept, followed by CRLF and the message.
            X_Out += "\r\n" + e.Message;
            return X_Out;
            /* exc */
            }

			return Result;
		}
        /// <summary>
        /// True when M_start_process returns a nonzero process number; a failed start returns 0 and
        /// so false.
        /// </summary>
        public static  bool M_Start_program_ok(string X_App, string X_Param) {			/// <summary>true,ce je X_App izpolnjen in uspesno zagnan brez RUN_AS</summary>
			bool Result = false;
            if (M_TEST()) {                AL4.AL4_system.STOP("In TEST mode, can not start external programs");
            } /* if (test) */
            // Visible window, environment set and no elevation.
            Result = !(M_start_process(X_App, X_Param, true, true, false) == 0);

			return Result;
		}
        /// <summary>
        /// Same launch as M_Start_program_ok with the result discarded.
        /// </summary>
        public static  void M_Start_program(string X_App, string X_Param) {			/// <summary>zazenemo program (app ali doc)</summary>
            if (M_TEST()) {                AL4.AL4_system.STOP("In TEST mode, can not start external programs");
            } /* if (test) */
            M_start_process(X_App, X_Param, true, true, false);

			return;
		}
        /// <summary>
        /// Same as M_Start_program with the run-as flag set.
        /// </summary>
        public static  void M_Program_run_as(string X_App, string X_Param) {			/// <summary>zazenemo program (app ali doc) kot administrator</summary>
            if (M_TEST()) {                AL4.AL4_system.STOP("In TEST mode, can not start external programs");
            } /* if (test) */
            M_start_process(X_App, X_Param, true, true, true);

			return;
		}
        /// <summary>
        /// Opens a file or program with no parameters and without setting the environment.
        /// </summary>
        public static  void M_Start_file(string X_Dok) {			/// <summary>zazenemo program (app ali doc)</summary>
            if (M_TEST()) {                AL4.AL4_system.STOP("In TEST mode, can not start external programs");
            } /* if (test) */
            // Visible, environment not set, not elevated.
            M_start_process(X_Dok, "", true, false, false);

			return;
		}
        /// <summary>
        /// Same as M_Start_program with the window hidden.
        /// </summary>
        public static  void M_Start_program_hidden(string X_App, string X_Param) {			/// <summary>zazenemo program (app ali doc) skrito</summary>
            if (M_TEST()) {                AL4.AL4_system.STOP("In TEST mode, can not start external programs");
            } /* if (test) */
            M_start_process(X_App, X_Param, false, true, false);

			return;
		}
        /// <summary>
        /// Any exception from the start is caught and reported as process number 0.
        /// </summary>
        public static  long M_start_process(string X_App, string X_Param, bool X_Visible, bool X_Set_env, bool X_Run_as) {			/// <summary>vrne stevilko procesa -obvezno C#</summary>
			long Result = 0;
        	try {
            Result = System_functions.Start_program(X_App, X_Param, X_Visible, X_Set_env, X_Run_as);
            
            /* try */
            } catch  {
            Result = 0;
            

            /* exc */
            }

			return Result;
		}
        /// <summary>
        /// Outside test mode it returns at once; in test mode it stops unless X_T contains "test"
        /// in any letter case.
        /// </summary>
        public static  void M_Stop_if_test(string X_T) {			/// <summary>v test nacinu ustavi, ce ni test v stringu</summary>
            if (!M_TEST()) {                return;
            } /* if (test) */
            // Lowercasing first makes "C:\Data\MyTest.txt" pass, because it contains "test".
            if ("test".Length>0 && C_String_functions.M_Lower(X_T).IndexOf("test") >= 0) {
                return;
            } /* if (test_and_2 */
            AL4.AL4_system.STOP("In test mode files can not be changed unless these have 'test' substring in a name or a path");

			return;
		}
        /// <summary>
        /// Saves profiler data and resets the counters in one runtime call.
        /// </summary>
        public static  void M_Profiler_save_reset() {			/// <summary>shrani in resetira profiler</summary>
			AL4.AL4_system.Profiler_save_reset();

			return;
		}

        /// <summary>
        /// Default console beep.
        /// </summary>
        public static  void M_System_beep() {			/// <summary>piskne</summary>
			System.Console.Beep();

			return;
		}
        /// <summary>
        /// Frequency in hertz and duration in milliseconds, both narrowed to int.
        /// </summary>
        public static  void M_System_tone_beep(long X_Freq, long X_Dur) {			/// <summary>piskne z X_Freq frekvenco X_Dur milisekund</summary>
			System.Console.Beep((int)X_Freq, (int)X_Dur);

			return;
		}
        /// <summary>
        /// Blocks the calling thread for X_M milliseconds.
        /// </summary>
        public static  void M_Sleep(long X_M) {			/// <summary>caka X_M milisekund</summary>
			System.Threading.Thread.Sleep((int)X_M);

			return;
		}
        /// <summary>
        /// Count on the passed reference; for the None object it is -1.
        /// </summary>
        public static  long M_Ref_count(AL4.Ref_obj X_Obj) {			/// <summary>Vrne vrednost Refcount za hard link</summary>
			long Result = 0;
        	Result = X_Obj.Count;

			return Result;
		}
        /// <summary>
        /// Position of the referenced object in the runtime's global object list.
        /// </summary>
        public static  long M_Total_obj_index(AL4.Ref_obj X_Obj) {			/// <summary>Vrne kateri object je v globalni total object seznamu</summary>
			long Result = 0;
        	Result = X_Obj.Obj.TOTAL_obj_index;

			return Result;
		}
        /// <summary>
        /// The buffer must be a DynAByte; the size is narrowed to int.
        /// </summary>
        public static  void M_Allocate_bytes(AL4.ArrayByte X_Buffer, long X_Size) {			/// <summary>realocira X_Buffer na X_Size bytov</summary>
            ((AL4.DynAByte)X_Buffer).Reallocate((int)X_Size);

			return;
		}
        /// <summary>
        /// Overwrites X_Path and writes each string followed by a line terminator.
        /// </summary>
        public static  void M_Save_strings_to_file(AL4.ArrayStr X_S, string X_Path) {			/// <summary>shrani nize v datoteko, vsak v svojo vrstico</summary>
            System.IO.StreamWriter X_Save = new System.IO.StreamWriter(X_Path);
            for(int X_Iteration = 0; X_Iteration < X_S.Count;X_Iteration++)
            {
                X_Save.WriteLine(X_S[X_Iteration]);
                /* for X_Iteration */
                }
            X_Save.Close();

			return;
		}
        /// <summary>
        /// An empty path resolves to the working directory with its trailing backslash.
        /// </summary>
        public static  string M_Absolute_path(string X_Path) {			/// <summary>vrne absolutno pot</summary>
			string Result = "";
            if ("".Equals(X_Path)) {                Result = M_Get_working_dir();
            return Result;
            } /* if (X_Path) */
           
           // If GetFullPath throws, the input path is returned unchanged.
           try {
                        Result=System.IO.Path.GetFullPath(X_Path);
                      } catch (System.Exception ) {
                        Result = X_Path;
                    }
            

			return Result;
		}


        /// <summary>
        /// Short form comes from System_functions; M_Play_audiofile uses it for paths with spaces
        /// or "!".
        /// </summary>
        public static  string M_Short_path(string X_Path) {			/// <summary>vrne kratko pot</summary>
			string Result = "";
        	Result = System_functions.Short_path(X_Path);

			return Result;
		}


        /// <summary>
        /// Number of trace levels currently recorded by the runtime.
        /// </summary>
        public static  long M_Trace_levels() {			/// <summary>stevilo levelov trace</summary>
			long Result = 0;
        	Result = AL4.AL4_system.Get_trace_levels();

			return Result;
		}
        /// <summary>
        /// Function name recorded at trace level X_Level.
        /// </summary>
        public static  string M_Trace_fun(long X_Level) {			/// <summary>za izpis trace</summary>
			string Result = "";
        	Result = AL4.AL4_system.Get_trace_fun((int)X_Level);

			return Result;
		}
        /// <summary>
        /// Counter at the given level, narrowed to int before being widened back to long.
        /// </summary>
        public static  long M_Trace_counter(long X_Level) {			/// <summary>vrne recursion trace za posamezen level</summary>
			long Result = 0;
        	Result = (int)AL4.AL4_system.Get_trace_counter((int)X_Level);

			return Result;
		}
        /// <summary>
        /// One line per level, "name&lt;TAB&gt;counter", joined by CRLF and capped at X_Max_levels.
        /// </summary>
        public static  string M_Trace_stack(long X_Max_levels) {			/// <summary>izpise msg stacka, do X_Max_levels</summary>
			string Result = "";
            for(long X_Iteration = 0; X_Iteration < M_Trace_levels();X_Iteration++)
            {
                // With 5 recorded levels and X_Max_levels 2, only levels 0 and 1 are written.
                if (X_Iteration >= X_Max_levels){
                    return Result;
                    }
                // The separator is added only between lines, so no trailing CRLF is produced.
                if ("" != Result){Result += "\r\n";};
                Result +=  M_Trace_fun(X_Iteration) + '\t' + AL4.AL4_system.Str(M_Trace_counter(X_Iteration));
                /* for X_Iteration */
                }

			return Result;
		}
        /// <summary>
        /// Keeps only the low 8 bits; 300 becomes 44.
        /// </summary>
        public static  byte M_Byte(long X_Value) {			/// <summary>pretvori vrednost v byte</summary>
			byte Result = 0;
        	Result = (byte)X_Value;

			return Result;
		}

        /// <summary>
        /// Returns without copying when either array is empty; otherwise copies through
        /// M_do_Copy_bytes, which walks every index of X_Source.
        /// </summary>
        public static  void M_Copy_bytes(AL4.ArrayByte X_Dest, AL4.ArrayByte X_Source) {			/// <summary>kopira byte iz X_Source v X_Dest</summary>
			long X_I = 0;
            X_I = X_Source.Count;
            if (X_I > X_Dest.Count){
                    X_I = X_Dest.Count;
                }
            if (X_I <= 0){
                    return;
                    }
            M_do_Copy_bytes(X_Dest, X_Source);

			return;
		}
        /// <summary>
        /// Copies by index from 0 up to X_Source.Count.
        /// </summary>
        public static  void M_do_Copy_bytes(AL4.ArrayByte X_Dest, AL4.ArrayByte X_Source) {			/// <summary>kopira vse byte iz X_Source v X_Dest</summary>
			for(int X_Iteration = 0; X_Iteration < X_Source.Count; X_Iteration++) {
                X_Dest.set_byte(X_Iteration, X_Source.get_byte(X_Iteration));
                }

			return;
		}
        /// <summary>
        /// Same empty check as M_Copy_bytes, then copies through M_do_Copy_int over X_Source.Count
        /// entries.
        /// </summary>
        public static  void M_Copy_int(AL4.ArrayInt X_Dest, AL4.ArrayInt X_Source) {			/// <summary>kopira int iz X_Source v X_Dest</summary>
			long X_I = 0;
            X_I = X_Source.Count;
            if (X_I > X_Dest.Count){
                    X_I = X_Dest.Count;
                }
            if (X_I <= 0){
                    return;
                    }
            M_do_Copy_int(X_Dest, X_Source);

			return;
		}
        public static  void M_do_Copy_int(AL4.ArrayInt X_Dest, AL4.ArrayInt X_Source) {			/// <summary>kopira vse int iz X_Source v X_Dest</summary>
			for(int X_Iteration = 0; X_Iteration < X_Source.Count; X_Iteration++) {
                X_Dest.set_int(X_Iteration, X_Source.get_int(X_Iteration));
                }

			return;
		}
        /// <summary>
        /// Sets each element of X_Dest to X_Value.
        /// </summary>
        public static  void M_Fill_bytes(AL4.ArrayByte X_Dest, byte X_Value) {
			for(int X_Iteration = 0; X_Iteration < X_Dest.Count; X_Iteration++) {
                X_Dest.set_byte(X_Iteration, X_Value);
                }

			return;
		}
        /// <summary>
        /// Sets each element of X_Dest to X_Value.
        /// </summary>
        public static  void M_Fill_int(AL4.ArrayInt X_Dest, long X_Value) {
			for(int X_Iteration = 0; X_Iteration < X_Dest.Count; X_Iteration++) {
                X_Dest.set_int(X_Iteration, X_Value);
                }

			return;
		}
        /// <summary>
        /// Writes the bytes of the double into the start of X_A.
        /// </summary>
        public static  void M_Real_as_array_of_bytes(double X_R, AL4.ArrayByte X_A) {
			byte[] Y_B = new byte[8];
            // BitConverter returns 8 bytes in the machine's byte order, replacing the array
            // allocated above.
            Y_B = System.BitConverter.GetBytes(X_R);
            // Copies the smaller of the array size and 8; a 4-byte array gets only the first 4
            // bytes.
            for(int X_Iteration = 0; X_Iteration < ((AL4.ArrayByte)X_A).Count && X_Iteration < Y_B.Length; X_Iteration++) {
                X_A.set_byte (X_Iteration, Y_B[X_Iteration]);
                }

			return;
		}
        /// <summary>
        /// Sets how deep block-level tracing goes relative to the current function stack.
        /// </summary>
        public static  void M_Trace_blocks(long X_Deep) {			/// <summary>pusti v procedure tudi bloke do nivoja stacka funkcij</summary>
			// A positive depth is added to the stack length, so length 200 and depth 3 give 203;
			// zero or negative turns it off with 0.
			AL4.AL4_system.Level_trace_blocks = (X_Deep > 0 ? AL4.AL4_system.Stack_functions.Length+(int)X_Deep : 0);

			return;
		}

        /// <summary>
        /// X_Command matches Names_E_play_command; positions are percentages of the stream length,
        /// length queries return milliseconds and volume takes a percentage.
        /// </summary>
        public static  double M_Play_audiofile(string X_Full_path, byte X_Command, double X_Pos) {			/// <summary>ce niso procenti, je trajanje</summary>
			double Result = 0;
            string X_path = "";
            string X_S = "";
            AL4.DynAStr X_SSS = new AL4.DynAStr();
            long X_L = 0;
            bool X_Set_pos = false;
            long X_Mseconds = 0;
              try {
          X_path = X_Full_path;
          
          // Paths containing "!" or a space are shortened through M_Short_path first.
          if ("!".Length>0 && X_path.IndexOf("!") >= 0){
              X_path = M_Short_path(X_path);
              }else if (" ".Length>0 && X_path.IndexOf(" ") >= 0){
              X_path = M_Short_path(X_path);
              }
          
          // If "!" survives shortening, the method returns 0 without sending any command.
          if ("!".Length>0 && X_path.IndexOf("!") >= 0) {
          X_path = "mpegvideo!" + X_path;
          return Result;
          }
          /* fi! */
          switch (X_Command) {case 0 : /* play */
              M_do_play_audiofile(X_path, 0, (long)-1);
              // Empties the split buffer before it is reused for the position reply.
              X_SSS.Delete_range(0, 2147483647) ;//clear_all
              X_Set_pos = true;
              
              /* if X_Pos >=0 */
              if (X_Pos >= 0) {
              // Reply format is "position;length"; the second field is the length.
              X_S = M_do_play_audiofile(X_path, 4, (long)-1) ;//ask position and length of stream
              C_String_functions.M_Split(X_SSS, X_S, ";");
              X_L = AL4.AL4_system.Int(X_SSS.get_str(1));
              if (X_L>0) {
              if (X_Set_pos) {
              // Seeks to a percentage of the length: 25 percent of 200000 gives 50000.
              M_do_play_audiofile(X_path, 2, (long)System.Math.Truncate(AL4.AL4_system.Safe_div(X_Pos, 100)*X_L));
              }
              }
              }
              break;
              // Pause sends command 1; the position query below still runs, but with X_Set_pos
              // false it never issues a seek.
              case 1 : /* pause */
              M_do_play_audiofile(X_path, 1, (long)-1);
              X_Set_pos = false;//can not set pos while not playing, and not changing state to play
              
              /* if X_Pos>= 0 */
              if (X_Pos >= 0) {
              // Reply is split the same way as in the play case.
              X_S = M_do_play_audiofile(X_path, 4, (long)-1) ;//ask position and length of stream
              C_String_functions.M_Split(X_SSS, X_S, ";");
              X_L = AL4.AL4_system.Int(X_SSS.get_str(1));
              if (X_L>0) {
              if (X_Set_pos) {
              M_do_play_audiofile(X_path, 2, (long)System.Math.Truncate(AL4.AL4_system.Safe_div(X_Pos, 100)*X_L));
              }
              }
              }
              break;
              // Resume with a positive position seeks there; otherwise command 2 is sent with -1.
              case 2 : /* resume */
              
              // A position of 0 therefore takes the plain resume path rather than seeking to the
              // start.
              if (X_Pos > 0) {
              X_Set_pos = true;
              
              /* if X_Pos >=0 */
              if (X_Pos >= 0) {
              X_S = M_do_play_audiofile(X_path, 4, (long)-1) ;//ask position and length of stream
              C_String_functions.M_Split(X_SSS, X_S, ";");
              X_L = AL4.AL4_system.Int(X_SSS.get_str(1));
              if (X_L>0) {
              if (X_Set_pos) {
              M_do_play_audiofile(X_path, 2, (long)System.Math.Truncate(AL4.AL4_system.Safe_div(X_Pos, 100)*X_L));
              }
              }
              }
              }else{
              // -1 means no position is given.
              M_do_play_audiofile(X_path, 2, (long) -1);
              }
              break;
              case 3 : /* stop */
              M_do_play_audiofile(X_path, 3, (long) -1);
              break;
              // Returns position as a percentage of length: "30000;120000" gives 30000*100/120000
              // = 25.
              case 4 : /* get_pos */
              X_S = M_do_play_audiofile(X_path, 4, (long) -1);
              C_String_functions.M_Split(X_SSS, X_S, ";");
              X_L = AL4.AL4_system.Int(X_SSS.get_str(1));
              // Safe_div is used so the division goes through the runtime helper when the length
              // field is 0 or unparsable.
              Result = AL4.AL4_system.Safe_div(AL4.AL4_system.Int(X_SSS.get_str(0))*100, X_L);
              break;
              // Returns the second field of the reply as the length in milliseconds.
              case 5 : /* get_len */
              X_S = M_do_play_audiofile(X_path, 5, -1);
              C_String_functions.M_Split(X_SSS, X_S, ";");
              X_L = AL4.AL4_system.Int(X_SSS.get_str(1));
              Result = X_L;//mseconds
              break;
              // Volume percentage is scaled by 10, so 55.5 becomes 555.
              case 6 : /* set_volume */
              X_Mseconds = (long)System.Math.Truncate(X_Pos*10);//to get % in tenth of percents, in MCI were 0 to 1000
              // clamping max value
              if (X_Mseconds > 1000) {
              // Values over 1000 are clamped, so 150 percent becomes 1000.
              X_Mseconds = 1000;
              }
              // The reply is parsed as an integer and returned.
              X_S = M_do_play_audiofile(X_path, 6, X_Mseconds);
              Result = AL4.AL4_system.Int(X_S);
              break;

              /* esac */}

            /* try */
            } finally {X_SSS.Clear();
            }
			return Result;
		}
        /// <summary>
        /// Single entry point to the platform audio layer; every command above goes through here.
        /// </summary>
        public static  string M_do_play_audiofile(string X_Path, byte X_Command, long X_Pos) {
			string Result = "";
        	Result = System_functions.Play_audiofile(X_Path, X_Command, X_Pos);

			return Result;
		}

    }

    /// <summary>
    /// Methods companion for the None and dummy C_System_functions objects, set by init_class.
    /// </summary>
    public class Noneclass_C_System_functions:Methods_C_System_functions
    {
       public Noneclass_C_System_functions(C_System_functions obj_this) : base(obj_this)
        {
        }
        
       
        public override void Erase()
        {
        }
    }

    //Create_names_and_default 
    public class Methods_C_Text_file:AL4.Methods_AL4_object//nabbed methods
    {
        /// <summary>
        /// Falls back to the shared None text-file object when no instance is attached.
        /// </summary>
        public C_Text_file THIS
        {
            get
            {
                if ((This_obj==null))
                    return C_Text_file.NoneObj_C_Text_file;
                return (C_Text_file)This_obj;
            }
        }

        public Methods_C_Text_file(C_Text_file obj_this)
        { This_obj = obj_this; }
        public Methods_C_Text_file()
        { }
        /// <summary>
        /// Reads path and encoding from the object behind the hard link and passes them with
        /// X_Lines to the static loader.
        /// </summary>
        public virtual bool M_Load(AL4.ArrayStr X_Lines) {
			bool Result = false;
        	Result = C_Text_file.M_do_Load(((C_Text_file)THIS.hard_link.Obj).F_Path, X_Lines, ((C_Text_file)THIS.hard_link.Obj).F_Encoding);

			return Result;
		}

        /// <summary>
        /// The test-mode check runs before any write, so in test mode a path without "test" stops
        /// the save.
        /// </summary>
        public virtual bool M_Save(AL4.ArrayStr X_Lines) {
			bool Result = false;
        	// M_Stop_if_test returns at once outside test mode.
        	C_System_functions.M_Stop_if_test(((C_Text_file)THIS.hard_link.Obj).F_Path);
            Result = C_Text_file.M_do_Save(((C_Text_file)THIS.hard_link.Obj).F_Path, X_Lines, ((C_Text_file)THIS.hard_link.Obj).F_Encoding, ((C_Text_file)THIS.hard_link.Obj).F_Line_end);

			return Result;
		}/* impl */
    }
}
