using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace AL4_project
{
    // Console state and console/keyboard calls of C_Console; colours are System.ConsoleColor numbers (C_Console.E_colors)
    public static class Console_functions
    {
        public static byte Last_foreground_color = 7;  // the console's own colours: gray on black
        public static byte Last_background_color = 0;
        public static bool End_input_detected;

        static bool Windows { get { return Environment.OSVersion.Platform == PlatformID.Win32NT; } }
        [DllImport("kernel32.dll")] static extern IntPtr GetStdHandle(int which);
        [DllImport("kernel32.dll")] static extern bool GetConsoleMode(IntPtr h, out uint mode);
        [DllImport("kernel32.dll")] static extern bool SetConsoleMode(IntPtr h, uint mode);
        [DllImport("user32.dll")] static extern short GetKeyState(int vk);
        [DllImport("user32.dll")] static extern short GetAsyncKeyState(int vk);

        // ENABLE_VIRTUAL_TERMINAL_PROCESSING of the Windows console output; other terminals take ANSI sequences as they are
        public static void Console_ANSI_colors(bool add)
        {
            if (!Windows) return;
            IntPtr h = GetStdHandle(-11);
            uint mode;
            if (GetConsoleMode(h, out mode)) SetConsoleMode(h, add ? mode | 4 : mode & ~4u);
        }

        // SGR colour order (black, red, green, yellow, blue, magenta, cyan, white) as ConsoleColor
        static readonly byte[] Sgr_colors = { 0, 4, 2, 6, 1, 5, 3, 7 };

        // applies one ANSI SGR parameter to the console; for 38/48 (foreground/background) color = r + g<<8 + b<<16
        public static void apply_color_ansi(int param, int color)
        {
            byte f = Last_foreground_color, b = Last_background_color;
            int r = color & 255, g = (color >> 8) & 255, bl = (color >> 16) & 255;
            byte rgb = (byte)((bl >= 96 ? 1 : 0) | (g >= 96 ? 2 : 0) | (r >= 96 ? 4 : 0) | (Math.Max(r, Math.Max(g, bl)) >= 160 ? 8 : 0));
            if (param == 0) { f = 7; b = 0; }
            else if (param == 1) f |= 8;
            else if (param == 7) { f = Last_background_color; b = Last_foreground_color; }
            else if (param >= 30 && param <= 37) f = Sgr_colors[param - 30];
            else if (param >= 90 && param <= 97) f = (byte)(Sgr_colors[param - 90] | 8);
            else if (param >= 40 && param <= 47) b = Sgr_colors[param - 40];
            else if (param >= 100 && param <= 107) b = (byte)(Sgr_colors[param - 100] | 8);
            else if (param == 38) f = rgb;
            else if (param == 48) b = rgb;
            else if (param == 39) f = 7;
            else if (param == 49) b = 0;
            else return;
            System.Console.ForegroundColor = (ConsoleColor)f;
            System.Console.BackgroundColor = (ConsoleColor)b;
            Last_foreground_color = f;
            Last_background_color = b;
        }

        // is the virtual key down (GetKeyState); outside Windows, what Windows Forms knows: Shift, Ctrl, Alt, mouse buttons
        public static bool Key_pressed(int vk)
        {
            return Windows ? (GetKeyState(vk) & 0x8000) != 0 : Key_down_forms(vk);
        }

        public static long Key_pressed_async(int vk)
        {
            return Windows ? GetAsyncKeyState(vk) : Key_down_forms(vk) ? short.MinValue : 0;
        }

        static bool Key_down_forms(int vk)
        {
            switch (vk)
            {
                case 0x10: return (Control.ModifierKeys & Keys.Shift) != 0;
                case 0x11: return (Control.ModifierKeys & Keys.Control) != 0;
                case 0x12: return (Control.ModifierKeys & Keys.Alt) != 0;
                case 1: return (Control.MouseButtons & MouseButtons.Left) != 0;
                case 2: return (Control.MouseButtons & MouseButtons.Right) != 0;
                case 4: return (Control.MouseButtons & MouseButtons.Middle) != 0;
                default: return false;
            }
        }
    }
}
