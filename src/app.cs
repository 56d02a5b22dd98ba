/*
 * Holds the running assembly and its version string in static fields, filled once by the static
 * constructor.
 */
using AL4;
using AL4_project;
static class App {
  static System.Reflection.Assembly app_assembly;
  static public string zoomer4_asm_version;
  static App(){
    app_assembly = System.Reflection.Assembly.GetExecutingAssembly();
    zoomer4_asm_version = Env.cs_get_assembly_version(app_assembly); 
  }
}
