using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Zoomer6.Tests
{
    // Runs the class initialisation that the program's own Main does (src/AL4_project/C_Collage_viewer.cs), in the
    // same order, read from that file; once per test run.
    public static class Program_start
    {
        static bool started;
        public static readonly Assembly Program = typeof(AL4_project.C_Collage_viewer).Assembly;

        public static string Root
        {
            get
            {
                var dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "Zoomer6.csproj"))) dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        public static void Init()
        {
            if (started) return;
            var src = File.ReadAllText(Path.Combine(Root, "src/AL4_project/C_Collage_viewer.cs"));
            int from = src.IndexOf("static void Main(string[] args)");
            var body = src.Substring(from, Regex.Match(src.Substring(from), @"\n\s*try\s").Index);
            foreach (Match m in Regex.Matches(body, @"^\s*(?:([\w\.]+)\.)?(init_class_\w+|Do_init_fields_not_simple)\(([\w\.]*)\);", RegexOptions.Multiline))
            {
                var owner = m.Groups[1].Value == "" ? "C_Collage_viewer" : m.Groups[1].Value;
                var type = Find_type(owner);
                var args = m.Groups[3].Value == "" ? new object[0] : new[] { Field(m.Groups[3].Value) };
                type.GetMethod(m.Groups[2].Value, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, args);
            }
            started = true;
        }

        // the popup menus and drop-downs, from Mono's list of tool strips
        // the screen as C_Collage_viewer.M_Main makes it: created, constructed, with the default font
        public static AL4.Ref_obj New_screen()
        {
            AL4.Ref_obj screen = AL4_project.C_Screen.NoneObj_C_Screen.hard_link;
            AL4.AL4_object.Object_assign_hard(ref screen, AL4_project.C_Screen.New().Obj);
            ((AL4_project.C_Screen)screen.Obj).Do.CONSTRUCT();
            AL4_project.C_Form.M_Set_default_font(screen, "Arial", 10);
            return screen;
        }

        public static IEnumerable<ToolStripDropDown> Menus()
        {
            var strips = (List<WeakReference>)typeof(ToolStripManager).GetField("toolstrips", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            return strips.Select(w => w.Target).OfType<ToolStripDropDown>().ToList();
        }

        static Type Find_type(string name)
        {
            var parts = name.Split('.');
            int skip = parts[0] == "AL4" ? 1 : 0;
            var ns = parts[0] == "AL4" ? "AL4." : "AL4_project.";
            return Program.GetType(ns + string.Join("+", parts.Skip(skip)), true);
        }

        static object Field(string path)
        {
            int dot = path.LastIndexOf('.');
            return Find_type(dot < 0 ? "C_Collage_viewer" : path.Substring(0, dot)).GetField(path.Substring(dot + 1)).GetValue(null);
        }
    }
}
