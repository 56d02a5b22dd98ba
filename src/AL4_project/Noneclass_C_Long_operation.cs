/*
 * Overrides each listed operation of Methods_C_Long_operation with a body that does nothing, so
 * progress, stage, description, click and indicator calls have no effect. M_can_show answers false
 * and M_closing answers zero.
 */
using AL4;

namespace AL4_project
{
  public class Noneclass_C_Long_operation : Methods_C_Long_operation
  {
    public Noneclass_C_Long_operation(C_Long_operation obj_this) : base(obj_this)
    {
    }

    public override void Erase()
    {
    }

    public override void M_before_CONSTRUCT()
    {
    }

    public override void M_after_CONSTRUCT()
    {
    }

    public override void M_Set_description(string X_D)
    {
    }

    public override void M_Set_stage(string X_D)
    {
    }

    public override void M_Set_progress(double X_P)
    {
    }

    public override void M_click()
    {
    }

    public override void M_Indicate(bool X_Proc)
    {
    }

    public override bool M_can_show()
    {
      return false;
    }

    public override void M_in_progress(string X_Stage, double X_Percent)
    {
    }

    public override byte M_closing()
    {
      return (byte)0;
    }

    public override void M_shown()
    {
    }
  }
}
