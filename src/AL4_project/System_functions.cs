/*
 * Static Windows helpers for the AL4 runtime. They cover command-line access, which can be
 * overridden through `parameters`, and environment lookup with a native fallback. They also build
 * the start directory, run child processes (blocking with optional output capture, or detached,
 * optionally elevated), convert short paths and drive MCI audio through one numbered command. Each
 * method stands alone; apart from `parameters`, no state is shared between calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Media;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Security.Cryptography;

namespace AL4_project
{
	public class System_functions
	{
	    /// <summary>
	    /// ANSI import used only by Do_Get_environment_var, which calls it twice: first with size 0
	    /// to learn the needed length, then with a buffer of that size.
	    /// </summary>
	    [DllImport("kernel32.dll", CharSet=CharSet.Ansi)]
	    public static extern UInt32 GetEnvironmentVariable(String lpName, [Out] StringBuilder lpBuffer, UInt32 nSize);
		[DllImport("shell32.dll")]
		public static extern IntPtr ShellExecuteW(
			IntPtr                  hwnd, 
			[MarshalAs(UnmanagedType.LPTStr)] string                  lpOperation,
			[MarshalAs(UnmanagedType.LPTStr)] string                  lpFile,
			[MarshalAs(UnmanagedType.LPTStr)] string                  lpParameters,
			[MarshalAs(UnmanagedType.LPTStr)] string                  lpDirectory,
			Int32                   nShowCmd
		);
		[DllImport("kernel32.dll")]
		public static extern int GetLastError();
		[DllImport("kernel32.dll", CharSet = CharSet.Unicode, BestFitMapping = false)]
		public static extern int GetShortPathName(
			string path,
			StringBuilder fullpath,
			[In]int length
		);
		[DllImport("winmm.dll")]
		public static extern uint mciSendString(
			string lpstrCommand,
			StringBuilder lpstrReturnString,
			int uReturnLength,
			IntPtr hWndCallback
		);
		public static string test_command_line = "";
    	/// <summary>
    	/// When non-null, this list replaces the real command line for Get_count_param and
    	/// Get_parameter, and its element 0 plays the role of the program name.
    	/// </summary>
    	public static List<String> parameters = null;


		public static int Get_count_param()
		{
			if (parameters != null)
			{
				return parameters.Count;
			}
			// GetCommandLineArgs includes the program path at index 0, so without an override the
			// count is at least 1.
			return Environment.GetCommandLineArgs().Length;
		}

		public static string Get_parameter(int X_Index)
		{
			if (parameters != null)
			{
				// Out-of-range indices give "" instead of throwing; with three parameters, index 3
				// or -1 both return "".
				if (X_Index < 0 || X_Index >= parameters.Count) return "";
				return parameters[X_Index];
			}
			if (X_Index < 0 || X_Index >= Environment.GetCommandLineArgs().Length) return "";
			return Environment.GetCommandLineArgs()[X_Index];
		}

		public static string Get_command_line()
		{
			return Environment.CommandLine;
		}

		public static string Do_Get_environment_var(string Name)
		{
			string X_Path = Environment.GetEnvironmentVariable(Name);
			if (X_Path == null)
			{
				StringBuilder Buffer = new StringBuilder();
				// With a zero-sized buffer the call returns the required size including the
				// terminator; 0 means the variable is not set, and the method then returns "".
				uint S_size_of_buffer = GetEnvironmentVariable(Name, Buffer, 0);
				if (S_size_of_buffer > 0)
				{
					Buffer.Capacity = (int)S_size_of_buffer;
					GetEnvironmentVariable(Name, Buffer, S_size_of_buffer);
					X_Path = Buffer.ToString();
				}
				else
				{
					X_Path = "";
				}
			}
			return X_Path;
		}
		
		public static string Start_dir()
		{
			// Takes the directory of argv[0] and appends a backslash so callers can concatenate
			// file names, e.g. C:\app\run.exe gives C:\app\; a bare file name gives "" unchanged.
			string X_Path = Path.GetDirectoryName(Environment.GetCommandLineArgs()[0]);
			if (X_Path != "")
			{
				if (X_Path[X_Path.Length - 1] != '\\')
				{
					X_Path += "\\";
				}
			}
			return X_Path; 
		}
		
		/// <summary>
		/// Always blocks until the child exits; only the Redirect path returns output, and the
		/// other path returns "".
		/// </summary>
		public static string Execute_program(string App, string Param, bool Redirect)
		{
			if (Redirect)
			{
				Process Busy_box = new Process();
				Busy_box.StartInfo = new ProcessStartInfo(App, Param);
				Busy_box.StartInfo.RedirectStandardOutput = true;
				Busy_box.StartInfo.UseShellExecute = false;
				Busy_box.Start();
				// Standard output is read to the end before WaitForExit, so a child that fills the
				// pipe buffer cannot stall while waiting for a reader; redirection also requires
				// UseShellExecute false.
				string Str = Busy_box.StandardOutput.ReadToEnd();
				Busy_box.WaitForExit();
				return Str;
			}
			else
			{
				Process Busy_box = new Process();
				Busy_box.StartInfo = new ProcessStartInfo(App, Param);
				Busy_box.Start();
				Busy_box.WaitForExit();
			}
			return "";
		}

		/// <summary>
		/// Returns the new process id, the ShellExecute result for elevated starts, or 0 when
		/// nothing was started.
		/// </summary>
		public static int Start_program(string App, string Param, bool Visible, bool Set_env, bool Run_as)
		{
			if (Run_as)
			{
				const int SW_HIDE    = 0;
				const int SW_SHOW    = 5;
				Int32 R;
				// The elevated start goes through cmd.exe /c with App quoted and Param appended
				// raw, e.g. App C:\x.exe and Param -a give /c "C:\x.exe" -a.
				R = (int) ShellExecuteW((System.IntPtr)0, "runas", "cmd.exe", "/c \"" + App + "\" " + Param, "", Visible ? SW_SHOW : SW_HIDE);
				// ShellExecute reports success with a value above 32; errors map to 0, and a
				// success value is not a process id.
				if (R <= 32)
				{
					return 0;
				}
				return R;
			}
			else {
				ProcessStartInfo S_start_info = new ProcessStartInfo(App, Param);
				if (!Visible)
				{
					S_start_info.WindowStyle = ProcessWindowStyle.Hidden;
				}
				// Rebuilds the child environment from the process variables, then overlays
				// machine-level ones, so for a name present in both the machine value wins;
				// UseShellExecute false is needed for the custom environment to apply.
				if (Set_env)
				{
					S_start_info.EnvironmentVariables.Clear();
					IDictionary S_environmentVariables = Environment.GetEnvironmentVariables(EnvironmentVariableTarget.Process);
					foreach (DictionaryEntry entry in S_environmentVariables)
					{
						S_start_info.EnvironmentVariables.Add((string)entry.Key, (string)entry.Value);
					}
					S_environmentVariables = Environment.GetEnvironmentVariables(EnvironmentVariableTarget.Machine);
					foreach (DictionaryEntry entry in S_environmentVariables)
					{
						if (S_start_info.EnvironmentVariables[(string)entry.Key] != null)
						{
							S_start_info.EnvironmentVariables[(string)entry.Key] = (string)entry.Value;
						}
						else
						{
							S_start_info.EnvironmentVariables.Add((string)entry.Key, (string)entry.Value);
						}
					}
					S_start_info.UseShellExecute = false; 
					S_start_info.CreateNoWindow = !Visible;
				}
				// Process.Start can return null when no new process is created; that case also
				// yields 0.
				Process S_process = Process.Start(S_start_info);
				if (S_process != null)
				{
					return S_process.Id;
				}
				return 0;
			}
		}
		
		public static string Short_path(string X_Path)
		{
			// The buffer is sized to the input length plus a terminator; the native return value
			// is ignored, so the result is whatever text the call left in the buffer.
			StringBuilder shortPath = new StringBuilder(X_Path.Length + 1);
			GetShortPathName(X_Path, shortPath, X_Path.Length + 1);
			return shortPath.ToString();
		}
		
		/// <summary>
		/// `file` is inserted as the MCI device name in every command. `position` is a start point
		/// for commands 0 and 2 and a volume for command 6; a negative value means not given. Only
		/// commands 4, 5 and 6 return data; the others, an empty name or an unknown code return "".
		/// </summary>
		public static string Play_audiofile(string file, int command, long position)
		{
			string S;
			StringBuilder Returning_str = new StringBuilder();
			if (file == "") return "";
			switch(command)
			{
				case 0:		// play
					S = "play " + file;
					if (position >= 0)
					{
						// For example, file song and position 1500 give "play song from 1500",
						// read in the device's current time format.
						S +=  " from " + position;
					}
					mciSendString(S, Returning_str, 0, IntPtr.Zero);
					break;
				case 1:		// pause
					mciSendString("pause " + file + " wait", Returning_str, 0, IntPtr.Zero);
					break;
				case 2:		// resume
					if (position >= 0)
					{
						// Setting millisecond format and exact seeking first makes `position` mean
						// milliseconds for the seek and for the play that follows.
						S = ("set " + file + " time format milliseconds");
						mciSendString(S, Returning_str, 0, IntPtr.Zero);
						S = ("set " + file + " seek exactly on");
						mciSendString(S, Returning_str, 0, IntPtr.Zero);
						S = ("seek " + file + " to " + position + " wait");
						mciSendString(S, Returning_str, 0, IntPtr.Zero);
						mciSendString("play " + file + " from " + position, Returning_str, 0, IntPtr.Zero);
					}
					else
					{
						mciSendString("resume " + file, Returning_str, 0, IntPtr.Zero);
					}
					break;
				case 3:		// stop 
					mciSendString("stop " + file, Returning_str, 0, IntPtr.Zero);
					// The device is closed after stopping, so later commands on this name need it
					// opened again.
					mciSendString("close " + file, Returning_str, 0, IntPtr.Zero);
					break;
				case 4:		// get play pos
				case 5:
					S = ("set " + file + " time format milliseconds");
					mciSendString(S, Returning_str, 0, IntPtr.Zero);
					// Both status queries share one buffer after switching to milliseconds; the
					// result joins them as "position;length", e.g. "1500;180000".
					mciSendString("status " + file + " position", Returning_str, 100, IntPtr.Zero);
					string S2 = Returning_str.ToString();
					mciSendString("status " + file + " length", Returning_str, 100, IntPtr.Zero);
					S2 += (";" + Returning_str.ToString());
					return S2;
				case 6:		// set volume
					// The volume is read before any change, so the caller gets the previous level
					// even when a new one is set.
					mciSendString("status " + file + " volume", Returning_str, 100, IntPtr.Zero);
					string S3 = Returning_str.ToString();
					if (position >= 0)
					{
						S = ("setaudio " + file + " volume to " + position);
						mciSendString(S, Returning_str, 0, IntPtr.Zero);
					}
					return S3;
			}
			return "";
		}
	}
}
