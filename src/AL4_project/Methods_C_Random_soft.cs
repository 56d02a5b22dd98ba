/*
 * A seeded pseudo-random generator. CONSTRUCT seeds it from the time of day. M_Next passes the
 * seed's two halves to static C_Random_soft code, then reads the updated halves back into F_Seed,
 * so the state advances on each call.
 */
using AL4;

namespace AL4_project
{
	public  class Methods_C_Random_soft : Methods_AL4_object
	{
		public C_Random_soft THIS
		{
			get
			{
				if (This_obj == null)
					return C_Random_soft.NoneObj_C_Random_soft;
				return (C_Random_soft)This_obj;
			}
		}
		public Methods_C_Random_soft(C_Random_soft obj_this)
		{
			This_obj = obj_this;
		}
		public Methods_C_Random_soft()
		{
			
		}
		public virtual void M_Set_seed(Ref_obj X_Value)
		{
			
			// Stores a clone, so the caller may discard its own seed struct afterwards. CONSTRUCT
			// relies on this when it discards LS_New.
			AL4_object.Object_assign_hard(ref ((C_Random_soft)THIS.hard_link.Obj.write).F_Seed, ((Structure_any)X_Value.Obj).Clone().Obj);
			((C_Random_soft)THIS.hard_link.Obj).F_Seed.Ref_dec_hard();
		}
		//M_Set_seed
		public override void CONSTRUCT()
		{
			base.CONSTRUCT();
			Ref_obj LS_Now = C_Date_time.St_date_time.New();
			Ref_obj LS_New = C_Random_soft.St_seed.New();
			try
			{
				
				AL4_object.Object_assign_hard(ref LS_Now, C_Date_time.M_Now().Obj);
				LS_Now.Ref_dec_hard();
				
				AL4_object.Object_assign_hard(ref LS_New, C_Random_soft.St_seed.New().Obj);
				((C_Random_soft.St_seed)LS_New.Obj.write).f_Low = C_Date_time.M_Millisec(LS_Now) + C_Date_time.M_Second(LS_Now) * 1000 + C_Date_time.M_Minute(LS_Now) * 60000 + C_Date_time.M_Hour(LS_Now) * 3600000;
				THIS.Do.M_Set_seed(LS_New);
				
			}
			finally
			{
				
				LS_Now.Discard_struct();
				LS_New.Discard_struct();
			}
			
		}
		//CONSTRUCT
		public virtual long M_Next(long X_Max)
		{
			
			long Result = 0;
			
			Result = C_Random_soft.M_get_Next(((C_Random_soft.St_seed)((C_Random_soft)THIS.hard_link.Obj).F_Seed.Obj).f_Low, ((C_Random_soft.St_seed)((C_Random_soft)THIS.hard_link.Obj).F_Seed.Obj).f_High, X_Max);
			
			((C_Random_soft.St_seed)((C_Random_soft)THIS.hard_link.Obj).F_Seed.Obj.write).f_Low = C_Random_soft.M_get_Seed_low();
			((C_Random_soft.St_seed)((C_Random_soft)THIS.hard_link.Obj).F_Seed.Obj.write).f_High = C_Random_soft.M_get_Seed_high();
			
			
			return Result;
		}
		public virtual double M_Probable()
		{
			
			double Result = 0;
			
			// Draws a range first, then a value within it, and divides the value by the range.
			long LG_range = THIS.Do.M_Next(999999) + 1;
			
			double pom = THIS.Do.M_Next(LG_range);
			
			Result = AL4_system.Safe_div(pom, LG_range);
			
			return Result;
		}
		//M_Probable
		public override void DESTRUCT()
		{
			
			try
			{
				
			}
			finally
			{
				
				// The seed struct is discarded before the base destructor runs.
				THIS.F_Seed.Discard_struct();
				
				base.DESTRUCT();
				
			}
			
		}
		//DESTRUCT
	}
	//Methods_C_Random_soft
}
