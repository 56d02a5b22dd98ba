/*
 * Gives the None and Dummy bitmap objects a method table whose Erase, lock and unlock calls do
 * nothing.
 */
using System;

using AL4;

namespace AL4_project
{
public class Noneclass_C_Bitmap_direct: Methods_C_Bitmap_direct
{
  public Noneclass_C_Bitmap_direct(C_Bitmap_direct obj_this): base(obj_this)
  {
  }
  public override  void Erase()
  {
  }
  public override  void M_Lock(bool X_Read)
  {
  }
  public override  void M_Lock_rows(Int64 X_Y, Int64 X_Height_rows, bool X_Read)
  {
  }
  public override  void M_Unlock(bool X_Write)
  {
  }
}
}
