/*
 * Overrides Erase, the before- and after-construct hooks, click and paint of
 * Methods_C_Dialog_replace with empty bodies, so an object given this method table does nothing on
 * those calls.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using AL4;

namespace AL4_project
{
public class Noneclass_C_Dialog_replace : Methods_C_Dialog_replace
{
  public Noneclass_C_Dialog_replace (C_Dialog_replace obj_this) : base(obj_this) {}
  public override void Erase () {}
  public override void M_before_CONSTRUCT () {}
  public override void M_after_CONSTRUCT () {}
  public override void M_click () {}
  public override void M_paint () {}
} // end of Noneclass_C_Dialog_replace

} // end of namespace AL4_project
