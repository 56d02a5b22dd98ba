using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using AL4;
using AL4_project;
using Xunit;

namespace Zoomer6.Tests
{
    // The built program started as its users start it (mono Zoomer6.exe, its settings in a fresh
    // HOME) on the X display the tests run on. Its window shows the About text, English_EN.lng is written beside it,
    // Esc (a key event of the X server, as the native layer receives keys) ends it with exit code 0, and the next
    // start restores the bounds the window was given.
    public class Start_tests : IDisposable
    {
        [DllImport("libX11")] static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11")] static extern int XCloseDisplay(IntPtr d);
        [DllImport("libX11")] static extern IntPtr XDefaultRootWindow(IntPtr d);
        [DllImport("libX11")] static extern int XQueryTree(IntPtr d, IntPtr w, out IntPtr root, out IntPtr parent, out IntPtr children, out int n);
        [DllImport("libX11")] static extern int XFetchName(IntPtr d, IntPtr w, out IntPtr name);
        [DllImport("libX11")] static extern int XGetGeometry(IntPtr d, IntPtr w, out IntPtr root, out int x, out int y, out int width, out int height, out int border, out int depth);
        [DllImport("libX11")] static extern int XMoveResizeWindow(IntPtr d, IntPtr w, int x, int y, int width, int height);
        [DllImport("libX11")] static extern byte XKeysymToKeycode(IntPtr d, IntPtr keysym);
        [DllImport("libX11")] static extern int XSendEvent(IntPtr d, IntPtr w, bool propagate, IntPtr mask, ref XKeyEvent e);
        [DllImport("libX11")] static extern int XFlush(IntPtr d);
        [StructLayout(LayoutKind.Sequential)]
        struct XKeyEvent
        {
            public int type; public IntPtr serial; public int send_event; public IntPtr display, window, root, subwindow, time;
            public int x, y, x_root, y_root; public uint state, keycode; public int same_screen;
        }

        readonly IntPtr display = XOpenDisplay(IntPtr.Zero);
        readonly string exe = typeof(C_Collage_viewer).Assembly.Location;
        readonly string home = Path.Combine(Path.GetTempPath(), "zoomer6_start_" + Guid.NewGuid().ToString("N"));
        Process program;
        string Lng { get { return Path.Combine(Path.GetDirectoryName(exe), "English_EN.lng"); } }

        public Start_tests() { Program_start.Init(); Directory.CreateDirectory(home); File.Delete(Lng); }
        public void Dispose()
        {
            if (!program.HasExited) program.Kill();
            XCloseDisplay(display);
            Directory.Delete(home, true);
        }

        void Start()
        {
            var p = new ProcessStartInfo("mono", "\"" + exe + "\"") { UseShellExecute = false };
            p.EnvironmentVariables["HOME"] = home;   // its own registry: ~/.mono/registry
            program = Process.Start(p);
        }

        // the top-level window whose caption starts with the program's name (no window manager: a child of the root)
        IntPtr Window(string caption_start)
        {
            for (var watch = Stopwatch.StartNew(); watch.ElapsedMilliseconds < 30000; Thread.Sleep(200))
            {
                IntPtr root, parent, list, name; int n;
                XQueryTree(display, XDefaultRootWindow(display), out root, out parent, out list, out n);
                for (int i = 0; i < n; i++)
                {
                    IntPtr w = Marshal.ReadIntPtr(list, i * IntPtr.Size);
                    if (XFetchName(display, w, out name) != 0 && Marshal.PtrToStringAnsi(name).StartsWith(caption_start)) return w;
                }
            }
            throw new TimeoutException("no window " + caption_start);
        }

        Rectangle Bounds(IntPtr w)
        {
            IntPtr root; int x, y, width, height, border, depth;
            XGetGeometry(display, w, out root, out x, out y, out width, out height, out border, out depth);
            return new Rectangle(x, y, width, height);
        }

        void Esc(IntPtr w)
        {
            var e = new XKeyEvent { display = display, window = w, root = XDefaultRootWindow(display), same_screen = 1,
                keycode = XKeysymToKeycode(display, (IntPtr)0xff1b /* XK_Escape */) };
            e.type = 2; XSendEvent(display, w, true, (IntPtr)1 /* KeyPressMask */, ref e);
            e.type = 3; XSendEvent(display, w, true, (IntPtr)2 /* KeyReleaseMask */, ref e);
            XFlush(display);
        }

        int Exit_code()
        {
            Assert.True(program.WaitForExit(20000), "the program did not end");
            return program.ExitCode;
        }

        [Fact]
        public void Start_shows_the_About_window_writes_English_EN_lng_Esc_ends_it_and_the_bounds_come_back()
        {
            var data = C_Additional_collage.DATA;
            string version = Enumerable.Range(0, data.Count).Select(i => data.get_str(i)).Last(s => s.Trim().StartsWith("UPDATED")).Split('"')[1];
            Start();
            IntPtr w = Window("Zoomer6 v" + version);
            Thread.Sleep(2000);   // painted
            var r = Bounds(w);
            int lit = 0;
            using (var shot = new Bitmap(r.Width, r.Height))
            {
                using (var g = Graphics.FromImage(shot)) g.CopyFromScreen(r.Location, Point.Empty, r.Size);
                for (int x = 0; x < r.Width; x++)
                    for (int y = 0; y < r.Height; y++)
                        if (shot.GetPixel(x, y).GetBrightness() > 0.5) lit++;
            }
            Assert.InRange(lit, 300, r.Width * r.Height / 4);   // white text on black

            var table = new DynAStr();
            C_NATIVE_Localize_str.M_Get_untranslated_strings(table);
            Assert.Equal(Enumerable.Range(0, table.Count).Select(i => table.get_str(i)), File.ReadAllLines(Lng));   // [Section], n=text

            var moved = new Rectangle(120, 90, 500, 400);
            XMoveResizeWindow(display, w, moved.X, moved.Y, moved.Width, moved.Height);
            XFlush(display);
            Thread.Sleep(1000);
            Esc(w);
            Assert.Equal(0, Exit_code());

            Start();
            w = Window("Zoomer6 v" + version);
            Thread.Sleep(1000);
            Assert.Equal(moved, Bounds(w));
            Esc(w);
            Assert.Equal(0, Exit_code());
        }
    }
}
