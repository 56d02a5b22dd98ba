// Bridges of the AL4 runtime onto .NET: configuration (registry), clipboard, hardware, native file stream handles,
// string encodings and other programs' windows. Callers: C_Config, C_Clipboard, C_Hardware, C_File_stream,
// C_String_functions, C_Alien_windows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;

namespace AL4
{
   // Store of C_Config: key HKCU|HKLM\Software\<name>\<path> (area 0 USER, 1 MACHINE); a path starting with a hive
   // name ("HKEY_LOCAL_MACHINE\...") is taken as it is. Mono keeps the registry in files (~/.mono/registry).
   public static class AL4_configuration
      {
      public static List<RegistryKey> All_configs = new List<RegistryKey> { null };  // handle 0 = no key
      public static long Create_new_configure( byte area, string path, string name, bool writable, bool can_create)
         {
         string sub = string.Join("\\", new[] { name, path }.Where(s => s != ""));
         sub = sub.StartsWith("HKEY_") ? sub.Substring(sub.IndexOf('\\') + 1) : "Software\\" + sub;
         RegistryKey root = area == 1 ? Registry.LocalMachine : Registry.CurrentUser, key;
         try { key = can_create ? root.CreateSubKey(sub) : root.OpenSubKey(sub, writable); }
         catch (Exception) { key = root.OpenSubKey(sub, false); }  // no right to write there (HKLM): read only
         if (key == null) return 0;
         int h = All_configs.IndexOf(null, 1);
         if (h < 0) { h = All_configs.Count; All_configs.Add(key); } else All_configs[h] = key;
         return h;
         }
      static RegistryKey Key( int h) { return h > 0 && h < All_configs.Count ? All_configs[h] : null; }
      static string Text( object v) { return Convert.ToString(v, CultureInfo.InvariantCulture); }
      public static string Value_string( int h, string name, string value, bool set)
         {
         RegistryKey k = Key(h);
         if (k == null) return value;
         if (set) { k.SetValue(name, value); return value; }
         object v = k.GetValue(name);
         return v == null ? value : Text(v);
         }
      public static long Value_integer( int h, string name, int value, bool set)
         {
         RegistryKey k = Key(h);
         if (k == null) return value;
         if (set) { k.SetValue(name, value, RegistryValueKind.DWord); return value; }
         long r;
         return long.TryParse(Text(k.GetValue(name)), out r) ? r : value;
         }
      public static bool Value_boolean( int h, string name, bool value, bool set)
         {
         RegistryKey k = Key(h);
         if (k == null) return value;
         if (set) { k.SetValue(name, value ? 1 : 0, RegistryValueKind.DWord); return value; }
         string s = Text(k.GetValue(name));
         bool b; long n;
         return bool.TryParse(s, out b) ? b : long.TryParse(s, out n) ? n != 0 : value;
         }
      public static bool Value_present( int h, string name) { RegistryKey k = Key(h); return k != null && k.GetValue(name) != null; }
      // binary value as a string of byte-sized characters
      public static string Binary_get( int h, string name)
         {
         RegistryKey k = Key(h);
         object v = k == null ? null : k.GetValue(name);
         byte[] b = v as byte[];
         return b != null ? new string(b.Select(x => (char)x).ToArray()) : v == null ? "" : Text(v);
         }
      public static void Values_list( int h, ArrayStr list) { RegistryKey k = Key(h); if (k != null) foreach (string s in k.GetValueNames()) list.Add(s); }
      public static void Subkeys_list( int h, ArrayStr list) { RegistryKey k = Key(h); if (k != null) foreach (string s in k.GetSubKeyNames()) list.Add(s); }
      public static void Value_delete( int h, string name) { RegistryKey k = Key(h); if (k != null) k.DeleteValue(name, false); }
      public static void Subkey_delete( int h, string name) { RegistryKey k = Key(h); if (k != null) k.DeleteSubKeyTree(name, false); }
      }

   // Clipboard of C_Clipboard (text and file lists; the caller's thread is STA). Bitmaps go through AL4Form.
   public static class AL4_clipboard
      {
      public static string Get_text_from_clipboard( ) { return Clipboard.ContainsText() ? Clipboard.GetText() : ""; }
      public static void Set_text_to_clipboard( string text) { if (text == "") Clipboard.Clear(); else Clipboard.SetText(text); }
      public static bool Is_text_in_clipboard( ) { return Clipboard.ContainsText(); }
      public static bool Clipboard_has_files( ) { return Clipboard.ContainsFileDropList(); }
      // appends the files; returns C_Clipboard.E_file_drop_op: 0 COPY, 1 MOVE (cut, DROPEFFECT_MOVE)
      public static byte Get_files_from_clipboard( ArrayStr paths)
         {
         foreach (string p in Clipboard.GetFileDropList()) paths.Add(p);
         MemoryStream effect = Clipboard.GetData("Preferred DropEffect") as MemoryStream;
         return (byte)(effect != null && effect.Length >= 4 && (new BinaryReader(effect).ReadInt32() & 2) != 0 ? 1 : 0);
         }
      public static void Files_to_clipboard( ArrayStr paths, byte operation)
         {
         var list = new System.Collections.Specialized.StringCollection();
         for (int i = 0; i < paths.Count; i++) list.Add(paths.get_str(i));
         DataObject data = new DataObject();
         data.SetFileDropList(list);
         data.SetData("Preferred DropEffect", new MemoryStream(BitConverter.GetBytes(operation == 1 ? 2 : 1)));
         Clipboard.SetDataObject(data, true);
         }
      }

   // Drives, memory, processor load and power of C_Hardware
   public static class NATIVE_Hardware
      {
      static bool Windows { get { return Environment.OSVersion.Platform == PlatformID.Win32NT; } }
      // bit 0 = A: ... bit 25 = Z: (no drive letters outside Windows)
      public static uint Do_Get_system_drives( )
         {
         uint mask = 0;
         foreach (string d in Environment.GetLogicalDrives())
            if (d.Length >= 2 && d[1] == ':' && char.IsLetter(d[0])) mask |= 1u << (char.ToUpperInvariant(d[0]) - 'A');
         return mask;
         }
      static T Drive<T>( string root, Func<DriveInfo, T> f, T none) { try { return f(new DriveInfo(root)); } catch (Exception) { return none; } }
      // GetDriveType code (0 unknown, 1 no root dir, 2 removable, 3 fixed, 4 remote, 5 CD, 6 RAM) = DriveInfo.DriveType
      public static byte Do_Get_drive_type( string root) { return Drive(root, d => (byte)d.DriveType, (byte)1); }
      public static string DiskVolumeLabel( string root) { return Drive(root, d => d.VolumeLabel, ""); }
      public static double DiskTotalSize( string root) { return Drive(root, d => (double)d.TotalSize, 0.0); }
      public static double DiskFreeSpace( string root) { return Drive(root, d => (double)d.TotalFreeSpace, 0.0); }
      public static string DiskFileSystem( string root) { return Drive(root, d => d.DriveFormat, ""); }
      [DllImport("winmm.dll", CharSet = CharSet.Unicode)] static extern int mciSendString( string command, StringBuilder ret, int size, IntPtr callback);
      // opens the tray of a CD/DVD drive (drive letters exist on Windows only)
      public static bool EjectDrive( char letter)
         {
         if (!Windows) return false;
         if (mciSendString("open " + letter + ": type cdaudio alias al4_drive", null, 0, IntPtr.Zero) != 0) return false;
         bool done = mciSendString("set al4_drive door open", null, 0, IntPtr.Zero) == 0;
         mciSendString("close al4_drive", null, 0, IntPtr.Zero);
         return done;
         }
      [StructLayout(LayoutKind.Sequential)]
      class MEMORYSTATUSEX { public uint dwLength = 64, dwMemoryLoad; public ulong ullTotalPhys, ullAvailPhys, ullTotalPageFile, ullAvailPageFile, ullTotalVirtual, ullAvailVirtual, ullAvailExtendedVirtual; }
      [DllImport("kernel32.dll")] static extern bool GlobalMemoryStatusEx( [In, Out] MEMORYSTATUSEX m);
      // appends load %, total phys, free phys, page file (commit limit), free page file, total virtual, free virtual
      public static void Do_Memory_status( ArrayReal result)
         {
         if (Windows)
            {
            var m = new MEMORYSTATUSEX();
            GlobalMemoryStatusEx(m);
            foreach (double v in new double[] { m.dwMemoryLoad, m.ullTotalPhys, m.ullAvailPhys, m.ullTotalPageFile, m.ullAvailPageFile, m.ullTotalVirtual, m.ullAvailVirtual }) result.Add(v);
            return;
            }
         var kb = File.ReadAllLines("/proc/meminfo").Select(l => l.Split(new[] { ':', ' ' }, StringSplitOptions.RemoveEmptyEntries))
            .Where(p => p.Length >= 2).ToDictionary(p => p[0], p => double.Parse(p[1], CultureInfo.InvariantCulture) * 1024);
         double total = kb["MemTotal"], free = kb.ContainsKey("MemAvailable") ? kb["MemAvailable"] : kb["MemFree"];
         double virt = IntPtr.Size == 8 ? 128.0 * (1L << 40) : 3.0 * (1L << 30);  // user address space
         foreach (double v in new double[] { Math.Round(100 * (total - free) / total), total, free, total + kb["SwapTotal"], free + kb["SwapFree"],
            virt, virt - System.Diagnostics.Process.GetCurrentProcess().VirtualMemorySize64 }) result.Add(v);
         }
      [DllImport("kernel32.dll")] static extern bool GetSystemTimes( out long idle, out long kernel, out long user);
      static long last_idle, last_total;
      // processor load in percent since the previous call (since start-up at the first call)
      public static double GetCPULoad( )
         {
         long idle, total;
         if (Windows) { long kernel, user; GetSystemTimes(out idle, out kernel, out user); total = kernel + user; }
         else
            {
            long[] t = File.ReadLines("/proc/stat").First().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(1).Take(8).Select(long.Parse).ToArray();
            idle = t[3] + t[4]; total = t.Sum();
            }
         double load = total == last_total ? 0 : 100.0 * (1 - (double)(idle - last_idle) / (total - last_total));
         last_idle = idle; last_total = total;
         return load;
         }
      static string Sys( string dir, string name) { string p = Path.Combine(dir, name); return File.Exists(p) ? File.ReadAllText(p).Trim() : ""; }
      // appends AC (C_Hardware.E_power_AC_line: 0 unknown, 1 offline, 2 online), the E_power_battery bits, 0, battery
      // life time and full life time in s (-1 unknown); returns the battery life in percent (255 unknown).
      // Outside Windows from /sys/class/power_supply (Mono's Windows Forms has no PowerStatus there)
      public static double Get_power_status( ArrayInt result)
         {
         int ac, flags, life = -1, full = -1;
         double percent = 255;
         if (Windows)
            {
            PowerStatus p = SystemInformation.PowerStatus;
            int c = (int)p.BatteryChargeStatus;
            ac = p.PowerLineStatus == PowerLineStatus.Offline ? 1 : p.PowerLineStatus == PowerLineStatus.Online ? 2 : 0;
            flags = c == 255 ? 1 : (c & 15) << 1 | ((c & 128) != 0 ? 32 : 0);
            if (p.BatteryLifePercent <= 1) percent = Math.Round(p.BatteryLifePercent * 100);
            life = p.BatteryLifeRemaining;
            full = p.BatteryFullLifetime;
            }
         else
            {
            string[] supplies = Directory.Exists("/sys/class/power_supply") ? Directory.GetDirectories("/sys/class/power_supply") : new string[0];
            string[] mains = supplies.Where(d => Sys(d, "type") == "Mains").ToArray();
            string bat = supplies.FirstOrDefault(d => Sys(d, "type") == "Battery");
            ac = mains.Length == 0 ? 0 : mains.Any(d => Sys(d, "online") == "1") ? 2 : 1;
            flags = 32;  // no battery
            double power, now, whole;
            if (bat != null && double.TryParse(Sys(bat, "capacity"), out percent))
               {
               flags = (percent > 66 ? 2 : percent < 33 ? 4 : 0) | (percent < 5 ? 8 : 0) | (Sys(bat, "status") == "Charging" ? 16 : 0);
               if (Sys(bat, "status") == "Discharging" && double.TryParse(Sys(bat, "power_now"), out power) && power > 0)
                  {
                  if (double.TryParse(Sys(bat, "energy_now"), out now)) life = (int)(now / power * 3600);
                  if (double.TryParse(Sys(bat, "energy_full"), out whole)) full = (int)(whole / power * 3600);
                  }
               }
            else percent = 255;
            }
         flags |= (percent > 100 ? 64 : 0) | (life < 0 ? 128 : 0) | (full < 0 ? 256 : 0);
         result.Add(ac);
         result.Add(flags);
         result.Add(0);
         result.Add(life);
         result.Add(full);
         return percent;
         }
      }

   // Handles of C_File_stream: index 0 stays null, a free slot is null
   public static class NATIVE_File_stream
      {
      public static List<BufferedStream> All_streams = new List<BufferedStream>();
      }

   // Encodings of C_String_functions
   public static class NATIVE_String_functions
      {
      public static void Do_unicode16_to_ansi( string s, ArrayByte result) { foreach (byte b in Encoding.Default.GetBytes(s)) result.Add(b); }
      // s holds OEM code page bytes, one per character
      public static string Do_oem_to_string( string s)
         {
         return Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.OEMCodePage).GetString(s.Select(c => (byte)c).ToArray());
         }
      }

   // Other programs' windows (user32) for C_Alien_windows; handles are HWNDs
   public static class AL4_windows
      {
      delegate bool Enum_proc( IntPtr h, IntPtr param);
      [StructLayout(LayoutKind.Sequential)] struct RECT { public int Left, Top, Right, Bottom; }
      [DllImport("user32.dll")] static extern IntPtr GetForegroundWindow( );
      [DllImport("user32.dll", CharSet = CharSet.Unicode)] static extern int GetWindowText( IntPtr h, StringBuilder s, int max);
      [DllImport("user32.dll", CharSet = CharSet.Unicode)] static extern int GetWindowTextLength( IntPtr h);
      [DllImport("user32.dll", CharSet = CharSet.Unicode)] static extern int GetClassName( IntPtr h, StringBuilder s, int max);
      [DllImport("user32.dll", CharSet = CharSet.Unicode)] static extern IntPtr FindWindow( string class_name, string caption);
      [DllImport("user32.dll")] static extern bool EnumWindows( Enum_proc f, IntPtr param);
      [DllImport("user32.dll")] static extern bool EnumChildWindows( IntPtr h, Enum_proc f, IntPtr param);
      [DllImport("user32.dll")] static extern bool IsWindow( IntPtr h);
      [DllImport("user32.dll")] static extern bool IsWindowVisible( IntPtr h);
      [DllImport("user32.dll")] static extern bool IsZoomed( IntPtr h);
      [DllImport("user32.dll")] static extern bool IsIconic( IntPtr h);
      [DllImport("user32.dll")] static extern bool GetWindowRect( IntPtr h, out RECT r);
      [DllImport("user32.dll")] static extern bool SetWindowPos( IntPtr h, IntPtr after, int x, int y, int w, int hgt, uint flags);
      [DllImport("user32.dll")] static extern bool ShowWindow( IntPtr h, int cmd);
      [DllImport("user32.dll")] static extern bool BringWindowToTop( IntPtr h);
      [DllImport("user32.dll")] static extern bool SetForegroundWindow( IntPtr h);
      [DllImport("user32.dll")] static extern bool PostMessage( IntPtr h, uint msg, IntPtr w, IntPtr l);
      [DllImport("user32.dll")] static extern uint GetWindowThreadProcessId( IntPtr h, out uint pid);
      [DllImport("user32.dll")] static extern IntPtr GetParent( IntPtr h);
      public static IntPtr Get_foreground( ) { return GetForegroundWindow(); }
      public static string Get_text( IntPtr h) { var s = new StringBuilder(GetWindowTextLength(h) + 1); GetWindowText(h, s, s.Capacity); return s.ToString(); }
      public static string Get_class( IntPtr h) { var s = new StringBuilder(256); GetClassName(h, s, s.Capacity); return s.ToString(); }
      public static IntPtr Find( string class_name, string caption) { return FindWindow(class_name == "" ? null : class_name, caption == "" ? null : caption); }
      public static void List_desktop( ArrayInt result, bool visible_only) { EnumWindows((h, p) => { if (!visible_only || IsWindowVisible(h)) result.Add((long)h); return true; }, IntPtr.Zero); }
      public static void List_child_windows( IntPtr h, ArrayInt result) { EnumChildWindows(h, (c, p) => { result.Add((long)c); return true; }, IntPtr.Zero); }
      public static bool Is_window( IntPtr h) { return IsWindow(h); }
      public static bool Is_visible( IntPtr h) { return IsWindowVisible(h); }
      public static bool Is_zoomed( IntPtr h) { return IsZoomed(h); }
      public static bool Is_iconic( IntPtr h) { return IsIconic(h); }
      // appends x, y, width, height
      public static void Get_loc( IntPtr h, ArrayInt coords)
         {
         RECT r;
         GetWindowRect(h, out r);
         coords.Add(r.Left); coords.Add(r.Top); coords.Add(r.Right - r.Left); coords.Add(r.Bottom - r.Top);
         }
      // move_only: keep the size (SWP_NOSIZE); SWP_NOZORDER | SWP_NOACTIVATE
      public static void Set_loc( IntPtr h, int x, int y, bool move_only, int w, int hgt) { SetWindowPos(h, IntPtr.Zero, x, y, w, hgt, (move_only ? 1u : 0u) | 0x14); }
      // cmd: 0 hide, 5 show, 6 minimise, 9 restore
      public static void Show( IntPtr h, int cmd, bool activate) { ShowWindow(h, cmd); if (activate) SetForegroundWindow(h); }
      public static void Bring_to_front( IntPtr h) { BringWindowToTop(h); }
      public static void Set_foreground( IntPtr h) { SetForegroundWindow(h); }
      public static void Send_escape( IntPtr h)
         {
         PostMessage(h, 0x100, (IntPtr)0x1B, (IntPtr)0x00010001);  // WM_KEYDOWN VK_ESCAPE
         PostMessage(h, 0x101, (IntPtr)0x1B, unchecked((IntPtr)(int)0xC0010001));  // WM_KEYUP
         }
      public static void Close_window( IntPtr h) { PostMessage(h, 0x10, IntPtr.Zero, IntPtr.Zero); }  // WM_CLOSE
      // closes the program that owns the window (ends it when it has no main window to close)
      public static void Close_app( IntPtr h, bool wait)
         {
         uint pid;
         GetWindowThreadProcessId(h, out pid);
         var p = System.Diagnostics.Process.GetProcessById((int)pid);
         if (!p.CloseMainWindow()) p.Kill();
         if (wait) p.WaitForExit();
         }
      public static IntPtr Get_parent_window( IntPtr h) { return GetParent(h); }
      }
}
