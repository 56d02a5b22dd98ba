/*
 * Method table for the None C_Thread. Every override does nothing and returns false, zero, or the
 * None thread handle, so calls made on a None thread have no effect.
 */
using AL4;
using System;
namespace AL4_project
{
public class Noneclass_C_Thread : Methods_C_Thread
{
 public  Noneclass_C_Thread(C_Thread obj_this) : base(obj_this){}
   #region Noneclass_C_Thread

 public override void Erase(){} // Erase

 public override Boolean M_Running() { return false; } // M_Running

 /// <summary>
 /// Running a None thread hands back the None thread's own handle instead of starting anything.
 /// </summary>
 public override Ref_obj M_Run() { return C_Thread.NoneObj_C_Thread.hard_link; } // M_Run

 public override Boolean M_Ended() { return false; } // M_Ended

 public override void M_Stop(Boolean X_Terminate) {  } // M_Stop

 public override void M_Take(ArrayObjHard X_A,Boolean X_Together) {  } // M_Take

 public override byte M_Priority() { return (byte)0; } // M_Priority

 public override void M_Set_priority(byte X_Value) {  } // M_Set_priority

 public override void M_execute() {  } // M_execute

 public override void M_receive(ArrayObjHard X_A,Boolean X_Wait) {  } // M_receive

 public override void M_yield(ArrayObjHard X_A) {  } // M_yield

   #endregion //Noneclass_C_Thread


} // Noneclass_C_Thread

} // AL4_project
