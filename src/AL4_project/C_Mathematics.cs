/*
 * Numeric helpers for the AL4 runtime: static math functions over doubles, longs and real or int
 * arrays, Roman numeral output, string-to-number parsing and fixed-decimal formatting, all hosted
 * in an AL4_object subclass. The object side exposes one static field, DATA, to the runtime's RTTI
 * calls. New and New_nofields build instances by wiring hard and weak links, the Write
 * self-reference and the Do methods object. init_class_C_Mathematics must run before
 * NONE_obj_instance is used, because it creates the NONE and dummy instances. The math wrappers
 * that can fail catch any exception, pass it to AL4_system.Any_exception and return NaN; M_S_float
 * relies on M_increment, and M_Rome relies on M_rome_digits and M_remove_rome_digits.
 */
using AL4_project;
using System;
using AL4;
using System.Windows.Forms;

namespace AL4_project
{
	public class C_Mathematics : AL4_object
	{
		static public int First_localize_item_C_Mathematics;
		/// <summary>
		/// Shared NONE instance, created by init_class_C_Mathematics; its hard link count is set to
		/// -1 and its write points at DummyObj_C_Mathematics.
		/// </summary>
		static public C_Mathematics NoneObj_C_Mathematics;
		static public C_Mathematics DummyObj_C_Mathematics;
		/// <summary>
		/// The only field reported through the RTTI methods below, at index 0; it holds one empty
		/// string.
		/// </summary>
		static public FixAStr DATA = new FixAStr(new String[]{""});
		/// <summary>
		/// The type number and field count read by the runtime; the count of 1 matches the single
		/// index that each RTTI switch below handles.
		/// </summary>
		public override int RTTI_object_type() { return 62; }
		public override int RTTI_object_field_count() { return 1; }
		public override String RTTI_object_field_name(int index)
		{
			switch (index)
			{
				case 0: { return "DATA"; } 
			}
			return "";
		}
		/// <summary>
		/// Answers descriptor queries for field 0 by the What selector: selector 4 returns the
		/// current length of DATA, the others return fixed values, and any other index or selector
		/// yields 0.
		/// </summary>
		public override int RTTI_object_info_field(int index, int What)
		{
			switch (index)
			{
				case 0:
				{
					switch (What)
					{
						case 0: { return 5; }
						case 1: { return 1; }
						case 2: { return 1; }
						case 3: { return 1; }
						case 4: { return C_Mathematics.DATA.Count; }
					} break; 
				} 
			}
			return 0;
		}
		/// <summary>
		/// Every index reads as an empty string, whatever DATA holds.
		/// </summary>
		public override String RTTI_object_get_string(int index, int Index_in_array)
		{
			switch (index)
			{
				case 0: { return ""; } 
			}
			return "";
		}
		/// <summary>
		/// These setters change nothing and report false for every index and value.
		/// </summary>
		public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
		{
			switch (index)
			{
				case 0: { return false; } 
			}
			return false;
		}
		public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
		{
			switch (index)
			{
				case 0: { return false; } 
			}
			return false;
		}
		public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
		{
			switch (index)
			{
				case 0: { return false; } 
			}
			return false;
		}
		public override bool RTTI_object_set_string(int index, String Value, int Index_in_array)
		{
			switch (index)
			{
				case 0: { return false; } 
			}
			return false;
		}
		/// <summary>
		/// Typed view of the inherited write reference; New and New_nofields point it at the object
		/// itself, while the NONE object's points at the dummy.
		/// </summary>
		public C_Mathematics Write
		{ 
			get { return (C_Mathematics)write; } 
			set { this.write = value; }
		} 
		/// <summary>
		/// Builds a full instance: the links come first so Do.This_obj can take the weak link's
		/// object, then the two field-initialisation hooks run (both empty here), and the hard link
		/// is returned rather than the object.
		/// </summary>
		static public Ref_obj New()
		{
			C_Mathematics Result = new C_Mathematics();
			Result.hard_link = new Ref_obj(Result,(int)Ref_indexes.hard_link_index);
			Result.weak_link = new Ref_obj(Result,(int)Ref_indexes.weak_link_index);
			Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj;
			Do_init_fields_simple(Result); 
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		} 
		static public void Do_init_fields_simple(C_Mathematics Result)
		{
		}
		static public void Do_init_fields_not_simple(C_Mathematics Result)
		{
		}
		/// <summary>
		/// Like New, but it registers the hard link under NoneDummy_hard_link_index and skips the
		/// field hooks; init_class_C_Mathematics uses it for the NONE and dummy objects.
		/// </summary>
		static public Ref_obj New_nofields()
		{
			C_Mathematics Result = new C_Mathematics();
			Result.hard_link = new Ref_obj(Result,(int)Ref_indexes.NoneDummy_hard_link_index);
			Result.weak_link = new Ref_obj(Result,(int)Ref_indexes.weak_link_index);
			Result.Write = Result; Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		/// <summary>
		/// Builds through New, then hands ownership to owner via Owned_by.
		/// </summary>
		static public Ref_obj New_owned(Ref_obj owner) { Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result; }
		/// <summary>
		/// Must run before NONE_obj_instance is called. The dummy is created before the NONE
		/// object's write is set to it, and both objects get a Noneclass_C_Mathematics methods
		/// object in place of the one the constructor installed.
		/// </summary>
		static public void init_class_C_Mathematics()
		{
            NoneObj_C_Mathematics = (C_Mathematics)New_nofields().Obj;
			NoneObj_C_Mathematics.hard_link.Count = -1;
			NoneObj_C_Mathematics.Is_NONE_object = true; DummyObj_C_Mathematics = (C_Mathematics)New_nofields().Obj;
			NoneObj_C_Mathematics.write = DummyObj_C_Mathematics;
			NoneObj_C_Mathematics.DO = new Noneclass_C_Mathematics(NoneObj_C_Mathematics);
			DummyObj_C_Mathematics.DO = new Noneclass_C_Mathematics(DummyObj_C_Mathematics);
		} 
		public override AL4_object NONE_base_obj() { return null; }
		/// <summary>
		/// Reads NoneObj_C_Mathematics, which stays null until init_class_C_Mathematics has run, so
		/// calling this earlier throws.
		/// </summary>
		public override Ref_obj NONE_obj_instance() { return C_Mathematics.NoneObj_C_Mathematics.hard_link; }
		public Methods_C_Mathematics Do
		{ 
			get { return (Methods_C_Mathematics)this.DO; } 
		} 
		/// <summary>
		/// Installs the regular methods object; the Do property casts DO back to
		/// Methods_C_Mathematics, which Noneclass_C_Mathematics also satisfies as a subclass.
		/// </summary>
		public C_Mathematics(): base() { this.DO = new Methods_C_Mathematics(this); }
    	static public double M_Square(double X_V )
		{
		double Result = 0.0;
		{ Result = ( X_V * X_V );
		return Result; }
		
		
	}
	
	static public double M_Cube(double X_V )
		{
		double Result = 0.0;
		{ Result = ( X_V * X_V * X_V );
		return Result; }
		
		
	}
	
	/// <summary>
	/// Math.Pow follows IEEE rules, so M_Pow(-8, 1.0/3) is NaN and M_Pow(0, -1) is positive
	/// infinity.
	/// </summary>
	static public double M_Pow(double X_B , double X_Exp )
		{
		double Result = 0.0;
		{ Result = ( Math.Pow(X_B, X_Exp) );
		return Result; }
		
		
	}
	
	/// <summary>
	/// Math.Sqrt returns NaN for a negative argument rather than throwing, so M_sqrt(-4) is NaN;
	/// the catch reports any exception and also yields NaN.
	/// </summary>
	static public double M_sqrt(double X_X )
		{
		double Result = 0.0;
		try
		{ Result = ( Math.Sqrt(X_X) );
		 }
		catch (Exception exc__)
		{
			AL4_system.Any_exception(exc__);
			 Result = ( Double.NaN );
		}
		return Result;
		
		
	}
	
	static public bool M_Is_NAN(double X_V )
		{
		bool Result = false;
		{ Result = ( Double.IsNaN(X_V) );
		return Result; }
		
		
	}
	
	static public bool M_Is_INF(double X_V )
		{
		bool Result = false;
		{ Result = ( Double.IsInfinity(X_V) );
		return Result; }
		
		
	}
	
	/// <summary>
	/// NaN is returned unchanged before the sign test; otherwise negative values are negated, so
	/// -3.5 gives 3.5.
	/// </summary>
	static public double M_abs(double X_X )
		{
		double Result = 0.0;
		if (M_Is_NAN(X_X)) {
			 Result = X_X;
			return Result;
			 }
		if (X_X >= 0.0) {
			 Result = X_X;
			 }
		else {
			 Result = - X_X;
			 }
		return Result;
		
		
	}
	
	/// <summary>
	/// Negates negative inputs and passes 0 and positive values through, so -7 gives 7.
	/// </summary>
	static public long M_Absolute_number(long X_X )
		{
		long Result = 0L;
		if (X_X >= 0L) {
			 Result = X_X;
			 }
		else {
			 Result = - X_X;
			 }
		return Result;
		
		
	}
	
	/// <summary>
	/// Same result as M_Absolute_number, with the negative case returning early.
	/// </summary>
	static public long M_IAbs(long X_X )
		{
		long Result = 0L;
		if (X_X < 0L) {
			 Result = - X_X;
			return Result;
			 }
		 Result = X_X;
		return Result;
		
		
	}
	
	/// <summary>
	/// Returns -1, 0 or 1 as a long; NaN fails both comparisons and so gives 0.
	/// </summary>
	static public long M_sign(double X_X )
		{
		long Result = 0L;
		if (X_X < 0.0) {
			 Result = - 1L;
			return Result;
			 }
		else {
			if (X_X > 0.0) {
			 Result = 1L;
			 }
			 }
		return Result;
		
		
	}
	
	static public long M_Sign_of_number(long X_X )
		{
		long Result = 0L;
		if (X_X < 0L) {
			 Result = - 1L;
			return Result;
			 }
		else {
			if (X_X > 0L) {
			 Result = 1L;
			 }
			 }
		return Result;
		
		
	}
	
	/// <summary>
	/// Math.Round with one argument rounds halves to the even neighbour: 2.5 gives 2, and 3.5 gives
	/// 4.
	/// </summary>
	static public double M_Round(double X_X )
		{
		double Result = 0.0;
		{ Result = ( Math.Round(X_X) );
		return Result; }
		
		
	}
	
	/// <summary>
	/// Truncates toward zero before the cast, so -2.7 gives -2 and 2.7 gives 2.
	/// </summary>
	static public long M_Trunc(double X_X )
		{
		long Result = 0L;
		{ Result = ( (long)(Math.Truncate(X_X)) );
		return Result; }
		
		
	}
	
	/// <summary>
	/// Relative equality. The tolerance is 1e-9 times the smaller magnitude, replaced by an
	/// absolute 1e-11 once it is at most 1e-15, which happens when the smaller magnitude is up to
	/// 1e-6. NaN on either side gives false. Example: 1000 against 1000.0000005 gets tolerance 1e-6
	/// with difference 5e-7, so true. 0 against 5e-12 falls back to 1e-11, so true. Two infinities
	/// give a NaN difference, so false.
	/// </summary>
	static public bool M_Almost_eq(double X_X , double X_C )
		{
		bool Result = false;
		double Eps_X = 0.0D;
		double Eps_C = 0.0D;
		if (C_Mathematics.M_Is_NAN(X_X) || C_Mathematics.M_Is_NAN(X_C)) {
			return Result;
			 }
		 Eps_X = C_Mathematics.M_abs(X_X) * 1e-09;
		 Eps_C = C_Mathematics.M_abs(X_C) * 1e-09;
		if (Eps_X > Eps_C) {
			 Eps_X = Eps_C;
			 }
		if ((Eps_X * 1e+06) <= 1e-09) {
			 Eps_X = 1e-11;
			 }
		 Result = C_Mathematics.M_abs(X_X - X_C) < Eps_X;
		return Result;
		
		
	}
	
	/// <summary>
	/// Same test, tolerances and results as M_Almost_eq.
	/// </summary>
	static public bool M_Near(double X_X , double X_C )
		{
		bool Result = false;
		double Eps_X = 0.0D;
		double Eps_C = 0.0D;
		if (C_Mathematics.M_Is_NAN(X_X) || C_Mathematics.M_Is_NAN(X_C)) {
			return Result;
			 }
		 Eps_X = C_Mathematics.M_abs(X_X) * 1e-09;
		 Eps_C = C_Mathematics.M_abs(X_C) * 1e-09;
		if (Eps_X > Eps_C) {
			 Eps_X = Eps_C;
			 }
		if ((Eps_X * 1e+06) <= 1e-09) {
			 Eps_X = 1e-11;
			 }
		 Result = C_Mathematics.M_abs(X_X - X_C) < Eps_X;
		return Result;
		
		
	}
	
	/// <summary>
	/// An empty array gives NaN. Otherwise the scan starts from element 0 and checks indexes 1 to
	/// Count-1, since FE is Count-1 and then incremented. A NaN at index 0 remains the result
	/// because every comparison with NaN is false, while later NaNs are skipped. Example: [3, -1,
	/// 2] gives -1.
	/// </summary>
	static public double M_Item_min(ArrayReal X_A )
		{
		double Result = 0.0;
		long I = 0L;
		if (X_A.Count == 0) {
			 Result = Double.NaN;
			return Result;
			 }
		 Result = X_A.get_real(0);
		{
			{ long FI = 1L;
			long FE = X_A.Count - 1;
			FE++;
			for (I = FI; I<FE; I++) {
				//begin for do
				if (X_A.get_real((int)(I)) < Result) {
			 Result = X_A.get_real((int)(I));
			 }
				//end for do
			}
			}
		}
		return Result;
		
		
	}
	
	/// <summary>
	/// Mirror of M_Item_min using &gt; instead of &lt;, with the same NaN and empty rules; [3, -1,
	/// 2] gives 3.
	/// </summary>
	static public double M_Item_max(ArrayReal X_A )
		{
		double Result = 0.0;
		long I = 0L;
		if (X_A.Count == 0) {
			 Result = Double.NaN;
			return Result;
			 }
		 Result = X_A.get_real(0);
		{
			{ long FI = 1L;
			long FE = X_A.Count - 1;
			FE++;
			for (I = FI; I<FE; I++) {
				//begin for do
				if (X_A.get_real((int)(I)) > Result) {
			 Result = X_A.get_real((int)(I));
			 }
				//end for do
			}
			}
		}
		return Result;
		
		
	}
	
	/// <summary>
	/// An empty array returns NaN before any division, so Safe_div always gets a positive count
	/// here. Example: [1, 2, 6] sums to 9 and gives 3.
	/// </summary>
	static public double M_Average(ArrayReal X_A )
		{
		double Result = 0.0;
		double K = 0.0;
		if (X_A.Count == 0) {
			 Result = Double.NaN;
			return Result;
			 }
		 Result = 0.0D;
		{
			int FC = X_A.Count;
			for (int I = 0; I<FC; I++) {
				//begin for do
				 K = X_A.get_real(I);
		 Result = Result + K;
				//end for do
			}
		}
		 Result = AL4_system.Safe_div(Result,X_A.Count);
		return Result;
		
		
	}
	
	/// <summary>
	/// Integer items are added into a double sum, then divided as in M_Average; [1, 2] gives 1.5.
	/// </summary>
	static public double M_Average_number(ArrayInt X_A )
		{
		double Result = 0.0;
		long K = 0L;
		if (X_A.Count == 0) {
			 Result = Double.NaN;
			return Result;
			 }
		 Result = 0.0D;
		{
			int FC = X_A.Count;
			for (int I = 0; I<FC; I++) {
				//begin for do
				 K = X_A.get_int(I);
		 Result = Result + K;
				//end for do
			}
		}
		 Result = AL4_system.Safe_div(Result,X_A.Count);
		return Result;
		
		
	}
	
	/// <summary>
	/// Math.Log10 does not throw on bad input: 0 gives negative infinity and negative values give
	/// NaN.
	/// </summary>
	static public double M_log10(double X_X )
		{
		double Result = 0.0;
		try
		{ Result = ( Math.Log10(X_X) );
		 }
		catch (Exception exc__)
		{
			AL4_system.Any_exception(exc__);
			 Result = ( Double.NaN );
		}
		return Result;
		
		
	}
	
	/// <summary>
	/// Natural logarithm under the same rules as M_log10: 0 gives negative infinity and negative
	/// values give NaN.
	/// </summary>
	static public double M_ln(double X_X )
		{
		double Result = 0.0;
		try
		{ Result = ( Math.Log(X_X) );
		 }
		catch (Exception exc__)
		{
			AL4_system.Any_exception(exc__);
			 Result = ( Double.NaN );
		}
		return Result;
		
		
	}
	
	/// <summary>
	/// Change of base as ln(X)/ln(Base), so M_Base_log(2, 8) is 3 up to rounding. Base 1 makes the
	/// divisor 0, which gives infinity or NaN from floating division rather than an exception.
	/// </summary>
	static public double M_Base_log(double X_Base , double X_X )
		{
		double Result = 0.0;
		try
		{ Result = ( Math.Log(X_X) / Math.Log(X_Base) );
		 }
		catch (Exception exc__)
		{
			AL4_system.Any_exception(exc__);
			 Result = ( Double.NaN );
		}
		return Result;
		
		
	}
	
	static public double M_pi()
		{
		double Result = 0.0;
		{ Result = ( Math.PI );
		return Result; }
		
		
	}
	
	static public double M_sin(double X_X )
		{
		double Result = 0.0;
		try
		{ Result = ( Math.Sin(X_X) );
		 }
		catch (Exception exc__)
		{
			AL4_system.Any_exception(exc__);
			 Result = ( Double.NaN );
		}
		return Result;
		
		
	}
	
	static public double M_cos(double X_X )
		{
		double Result = 0.0;
		try
		{ Result = ( Math.Cos(X_X) );
		 }
		catch (Exception exc__)
		{
			AL4_system.Any_exception(exc__);
			 Result = ( Double.NaN );
		}
		return Result;
		
		
	}
	
	static public double M_tan(double X_X )
		{
		double Result = 0.0;
		try
		{ Result = ( Math.Tan(X_X) );
		 }
		catch (Exception exc__)
		{
			AL4_system.Any_exception(exc__);
			 Result = ( Double.NaN );
		}
		return Result;
		
		
	}
	
	/// <summary>
	/// Reciprocal of Math.Tan; at 0 the double division yields positive infinity, not an exception.
	/// </summary>
	static public double M_cotan(double X_X )
		{
		double Result = 0.0;
		try
		{ Result = ( 1.0 / Math.Tan(X_X) );
		 }
		catch (Exception exc__)
		{
			AL4_system.Any_exception(exc__);
			 Result = ( Double.NaN );
		}
		return Result;
		
		
	}
	
	/// <summary>
	/// Math.Asin gives NaN outside [-1, 1] rather than throwing.
	/// </summary>
	static public double M_asin(double X_X )
		{
		double Result = 0.0;
		try
		{ Result = ( Math.Asin(X_X) );
		 }
		catch (Exception exc__)
		{
			AL4_system.Any_exception(exc__);
			 Result = ( Double.NaN );
		}
		return Result;
		
		
	}
	
	static public double M_acos(double X_X )
		{
		double Result = 0.0;
		try
		{ Result = ( Math.Acos(X_X) );
		 }
		catch (Exception exc__)
		{
			AL4_system.Any_exception(exc__);
			 Result = ( Double.NaN );
		}
		return Result;
		
		
	}
	
	static public double M_atan(double X_X )
		{
		double Result = 0.0;
		try
		{ Result = ( Math.Atan(X_X) );
		 }
		catch (Exception exc__)
		{
			AL4_system.Any_exception(exc__);
			 Result = ( Double.NaN );
		}
		return Result;
		
		
	}
	
	/// <summary>
	/// Takes Y first, as Math.Atan2 does, so M_atan2(1, -1) is 3π/4.
	/// </summary>
	static public double M_atan2(double X_Y , double X_X )
		{
		double Result = 0.0;
		try
		{ Result = ( Math.Atan2(X_Y, X_X) );
		 }
		catch (Exception exc__)
		{
			AL4_system.Any_exception(exc__);
			 Result = ( Double.NaN );
		}
		return Result;
		
		
	}
	
	/// <summary>
	/// Large arguments overflow to positive infinity in Math.Exp rather than throwing, as with
	/// exp(1000).
	/// </summary>
	static public double M_exp(double X_X )
		{
		double Result = 0.0;
		try
		{ Result = ( Math.Exp(X_X) );
		 }
		catch (Exception exc__)
		{
			AL4_system.Any_exception(exc__);
			 Result = ( Double.NaN );
		}
		return Result;
		
		
	}
	
	static public double M_Sinh(double X_X )
		{
		double Result = 0.0;
		try
		{ Result = ( Math.Sinh(X_X) );
		 }
		catch (Exception exc__)
		{
			AL4_system.Any_exception(exc__);
			 Result = ( Double.NaN );
		}
		return Result;
		
		
	}
	
	static public double M_Cosh(double X_X )
		{
		double Result = 0.0;
		try
		{ Result = ( Math.Cosh(X_X) );
		 }
		catch (Exception exc__)
		{
			AL4_system.Any_exception(exc__);
			 Result = ( Double.NaN );
		}
		return Result;
		
		
	}
	
	static public double M_Tanh(double X_X )
		{
		double Result = 0.0;
		try
		{ Result = ( Math.Tanh(X_X) );
		 }
		catch (Exception exc__)
		{
			AL4_system.Any_exception(exc__);
			 Result = ( Double.NaN );
		}
		return Result;
		
		
	}
	
	/// <summary>
	/// Same reciprocal form as M_cotan, so 0 gives positive infinity.
	/// </summary>
	static public double M_Coth(double X_X )
		{
		double Result = 0.0;
		try
		{ Result = ( 1.0 / Math.Tanh(X_X) );
		 }
		catch (Exception exc__)
		{
			AL4_system.Any_exception(exc__);
			 Result = ( Double.NaN );
		}
		return Result;
		
		
	}
	
	/// <summary>
	/// Closed form ln(x + sqrt(x*x + 1)); M_Arcsinh(0) is 0.
	/// </summary>
	static public double M_Arcsinh(double X_X )
		{
		double Result = 0.0;
		try
		{ Result = ( Math.Log(X_X + Math.Sqrt(X_X * X_X + 1.0)) );
		 }
		catch (Exception exc__)
		{
			AL4_system.Any_exception(exc__);
			 Result = ( Double.NaN );
		}
		return Result;
		
		
	}
	
	/// <summary>
	/// Closed form ln(x + sqrt(x*x - 1)); 1 gives 0, and any x below 1 makes the square root NaN,
	/// so the result is NaN.
	/// </summary>
	static public double M_Arccosh(double X_X )
		{
		double Result = 0.0;
		try
		{ Result = ( Math.Log(X_X + Math.Sqrt(X_X * X_X - 1.0)) );
		 }
		catch (Exception exc__)
		{
			AL4_system.Any_exception(exc__);
			 Result = ( Double.NaN );
		}
		return Result;
		
		
	}
	
	/// <summary>
	/// Closed form 0.5*ln((1+x)/(1-x)); 1 divides to infinity and so gives infinity, while |x|
	/// above 1 makes the ratio negative and gives NaN.
	/// </summary>
	static public double M_Arctanh(double X_X )
		{
		double Result = 0.0;
		try
		{ Result = ( 0.5 * Math.Log((1.0 + X_X) / (1.0 - X_X)) );
		 }
		catch (Exception exc__)
		{
			AL4_system.Any_exception(exc__);
			 Result = ( Double.NaN );
		}
		return Result;
		
		
	}
	
	/// <summary>
	/// Integer power by repeated multiplication. Base 1 gives 1 before any exponent check, a
	/// negative exponent gives 0, and exponent 0 gives 1, so 0 to the 0 is 1. A negative base is
	/// made positive, and the sign is restored at the end when Safe_rest(exponent, 2) is 1.
	/// Example: (-2)^3 runs 2, 4, 8 and returns -8.
	/// </summary>
	static public long M_Int_pow(long X_B , long X_Exp )
		{
		long Result = 0L;
		long B = 0L;
		bool Is_neg = false;
		long I = 0L;
		if (X_B == 1L) {
			 Result = 1L;
			return Result;
			 }
		if (X_Exp < 0L) {
			 Result = 0L;
			return Result;
			 }
		if (X_Exp == 0L) {
			 Result = 1L;
			return Result;
			 }
		 B = X_B;
		if (B < 0L) {
			 B = - B;
			 Is_neg = AL4_system.Safe_rest(X_Exp,2L) == 1L;
			 }
		 Result = B;
		{
			{ long FI = 2L;
			long FE = X_Exp;
			FE++;
			// Starts at 2 because Result already holds one factor, so Exp-1 multiplications
			// follow; when the product turns negative it is replaced by 0x7FFFFFFF and the loop
			// stops.
			for (I = FI; I<FE; I++) {
				//begin for do
				 Result = Result * B;
				if (C_Mathematics.M_Is_negative(Result)) {
			 Result = 0x7FFFFFFFL;
			break;
			 }
				//end for do
			}
			}
		}
		// A clamped value under an odd exponent of a negative base becomes -0x80000000 instead of
		// being negated.
		if (Is_neg) {
			if (Result == 0x7FFFFFFFL) {
			 Result = - 0x80000000L;
			return Result;
			 }
		 Result = - Result;
			 }
		return Result;
		
		
	}
	
	static public bool M_Is_negative(long X_Value )
		{
		bool Result = false;
		{ Result = ( X_Value < 0L );
		return Result; }
		
		
	}
	
	/// <summary>
	/// Roman numeral text. 0 gives an empty string, a negative value gets a leading "-", and
	/// magnitudes above 100000 give an empty string with no sign. Each full 5000 adds a "T". The
	/// remainder goes through M_rome_digits place by place, and M_remove_rome_digits drops each
	/// written place. Example: 1994 yields M, CM, XC and IV, giving "MCMXCIV".
	/// </summary>
	static public String M_Rome(long X_X )
		{
		String Result = "";
		long N = 0L;
		long I = 0L;
		 N = X_X;
		if (N == 0L) {
			return Result;
			 }
		if (N < 0L) {
			 Result = "-";
			 N = - X_X;
			 }
		if (N > 100000L) {
			 Result = "";
			return Result;
			 }
		{
			{ long FI = 0L;
			long FE = 20L;
			FE++;
			for (I = FI; I<FE; I++) {
				//begin for do
				if (N < 5000L) {
			break;
			 }
		 Result = Result + "T";
		 N = N - 5000L;
				//end for do
			}
			}
		}
		 // Only thousands below 5000 remain at this point, so 4000 comes out as "MT" through the
		 // four case of M_rome_digits.
		 Result = Result + C_Mathematics.M_rome_digits(1000L,"MT?",N);
		 N = C_Mathematics.M_remove_rome_digits(1000L,N);
		 Result = Result + C_Mathematics.M_rome_digits(100L,"CDM",N);
		 N = C_Mathematics.M_remove_rome_digits(100L,N);
		 Result = Result + C_Mathematics.M_rome_digits(10L,"XLC",N);
		 N = C_Mathematics.M_remove_rome_digits(10L,N);
		 Result = Result + C_Mathematics.M_rome_digits(1L,"IVX",N);
		 N = C_Mathematics.M_remove_rome_digits(1L,N);
		return Result;
		
		
	}
	
	/// <summary>
	/// Writes the X_U place of X_N using X_R as its one, five and ten symbols. Nine units give the
	/// one symbol then the ten symbol, four gives the first two symbols of X_R, and one to three
	/// repeat the one symbol. For the ones place, 8 traces as "V", then one "I" each while N
	/// exceeds 5 (going 7, 6, 5), then N drops by 5 to 0, giving "VIII".
	/// </summary>
	static public String M_rome_digits(long X_U , String X_R , long X_N )
		{
		String Result = "";
		long N = 0L;
		long I = 0L;
		 N = X_N;
		if (N >= X_U * 9L) {
			 Result = Result + AL4_system.Single_symbol(X_R,0) + AL4_system.Single_symbol(X_R,2);
			 N = N - X_U * 9L;
			 }
		if (N >= X_U * 5L) {
			 Result = Result + AL4_system.Single_symbol(X_R,1);
			{
				{ long FI = 1L;
				long FE = 3L;
				FE++;
				for (I = FI; I<FE; I++) {
					//begin for do
					if (N <= X_U * 5L) {
				break;
				 }
			 Result = Result + AL4_system.Single_symbol(X_R,0);
			 N = N - X_U;
					//end for do
				}
				}
			}
			 N = N - X_U * 5L;
			 }
		if (N >= X_U * 4L) {
			 Result = Result + AL4_system.Substring(X_R,0,1);
			 N = N - X_U * 4L;
			 }
		{
			{ long FI = 1L;
			long FE = 3L;
			FE++;
			for (I = FI; I<FE; I++) {
				//begin for do
				if (N < X_U) {
			break;
			 }
		 Result = Result + AL4_system.Single_symbol(X_R,0);
		 N = N - X_U;
				//end for do
			}
			}
		}
		return Result;
		
		
	}
	
	/// <summary>
	/// Subtracts X_U up to nine times while the value is at least X_U, which leaves the part below
	/// that place for any X_N under 10*X_U: 994 with 100 gives 94.
	/// </summary>
	static public long M_remove_rome_digits(long X_U , long X_N )
		{
		long Result = 0L;
		long I = 0L;
		 Result = X_N;
		{
			{ long FI = 1L;
			long FE = 9L;
			FE++;
			for (I = FI; I<FE; I++) {
				//begin for do
				if (Result < X_U) {
			return Result;
			 }
		 Result = Result - X_U;
				//end for do
			}
			}
		}
		return Result;
		
		
	}
	
	/// <summary>
	/// Parses a decimal string by hand: an optional leading sign, digits with "_" ignored, an
	/// optional fraction after ".", and an optional exponent after "e" or "E". Example:
	/// "-1_234.5e2" reads 1234, adds 0.5 in the fraction loop, stops at "e", multiplies by 10^2 and
	/// negates, giving -123450.
	/// </summary>
	static public double M_Real(String X_S )
		{
		double Result = 0.0;
		long K = 0L;
		long I = 0L;
		long P1 = 0L;
		double V = 0.0D;
		double X_Exp = 0.0D;
		 K = 1L;
		{
			long FC = ((X_S).Length - 1);
			for (I = 0L; I<=FC; I++) {
				//begin for do
				int Kase_C_Mathematics_39 = -1;
				String S = AL4_system.Single_symbol(X_S,(int)(I));
				char Kase_C_Mathematics_39_v = ( S + '\0')[0];
				// Maps the current character to a class: 0 for minus, 1 for plus, 2 for
				// underscore, 3 for a digit, and 4 for a point or exponent mark. The empty cases
				// for ',' to 'D' leave the class at -1, so those characters end the parse like any
				// unlisted one.
				switch (Kase_C_Mathematics_39_v)
				{
    				case '-':
					{ if (S == "-") {Kase_C_Mathematics_39 = 0;} } break;
    				case '+':
					{ if (S == "+") {Kase_C_Mathematics_39 = 1;} } break;
    				case '_':
					{ if (S == "_") {Kase_C_Mathematics_39 = 2;} } break;
    				case '0':
					{ if (S == "0") {Kase_C_Mathematics_39 = 3;} } break;
    				case '1':
					{ if (S == "1") {Kase_C_Mathematics_39 = 3;} } break;
    				case '2':
					{ if (S == "2") {Kase_C_Mathematics_39 = 3;} } break;
    				case '3':
					{ if (S == "3") {Kase_C_Mathematics_39 = 3;} } break;
    				case '4':
					{ if (S == "4") {Kase_C_Mathematics_39 = 3;} } break;
    				case '5':
					{ if (S == "5") {Kase_C_Mathematics_39 = 3;} } break;
    				case '6':
					{ if (S == "6") {Kase_C_Mathematics_39 = 3;} } break;
    				case '7':
					{ if (S == "7") {Kase_C_Mathematics_39 = 3;} } break;
    				case '8':
					{ if (S == "8") {Kase_C_Mathematics_39 = 3;} } break;
    				case '9':
					{ if (S == "9") {Kase_C_Mathematics_39 = 3;} } break;
    				case '.':
					{ if (S == ".") {Kase_C_Mathematics_39 = 4;} } break;
    				case 'e':
					{ if (S == "e") {Kase_C_Mathematics_39 = 4;} } break;
    				case 'E':
					{ if (S == "E") {Kase_C_Mathematics_39 = 4;} } break;
    				case ',':
					{} break;
    				case '/':
					{} break;
    				case ':':
					{} break;
    				case ';':
					{} break;
    				case '<':
					{} break;
    				case '=':
					{} break;
    				case '>':
					{} break;
    				case '?':
					{} break;
    				case '@':
					{} break;
    				case 'A':
					{} break;
    				case 'B':
					{} break;
    				case 'C':
					{} break;
    				case 'D':
					{} break;
				} 
				// A sign past position 0 returns the value read so far; an unrecognised character
				// returns it with the sign K applied. Class 4 records its position in P1 and
				// leaves the loop.
				switch (Kase_C_Mathematics_39)
				{
					case 2: { break; } 
					case 0: 
					{
						if (I > 0L) {
			return Result;
			 }
		 K = - 1L;
						 break; 
					} 
					case 1: 
					{
						if (I > 0L) {
			return Result;
			 }
						 break; 
					} 
					case 3: { Result = Result * 10.00000000+C_String_functions.M_Ord(AL4_system.Single_symbol(X_S,(int)(I)))-C_String_functions.M_Ord("0"); break; } 
					case 4: { P1 = I; break; } 
					default :
					{
						Result = Result * K;
						return Result;
					} 
				}
				if (Kase_C_Mathematics_39 == 4) {
			break;
			 }
			}
		}
		 // P1 is still 0 when no point or exponent mark was seen, so the checks below then look at
		 // the first character instead.
		 V = 1.0D;
		if (".".Equals(AL4_system.Single_symbol(X_S,(int)(P1)))) {
			{
				{ long FI = P1 + 1L;
				long FE = (X_S).Length - 1;
				FE++;
				for (I = FI; I<FE; I++) {
					//begin for do
					int Kase_C_Mathematics_69 = -1;
					String S = AL4_system.Single_symbol(X_S,(int)(I));
					char Kase_C_Mathematics_69_v = ( S + '\0')[0];
					switch (Kase_C_Mathematics_69_v)
					{
        				case '_':
						{ if (S == "_") {Kase_C_Mathematics_69 = 0;} } break;
        				case '0':
						{ if (S == "0") {Kase_C_Mathematics_69 = 1;} } break;
        				case '1':
						{ if (S == "1") {Kase_C_Mathematics_69 = 1;} } break;
        				case '2':
						{ if (S == "2") {Kase_C_Mathematics_69 = 1;} } break;
        				case '3':
						{ if (S == "3") {Kase_C_Mathematics_69 = 1;} } break;
        				case '4':
						{ if (S == "4") {Kase_C_Mathematics_69 = 1;} } break;
        				case '5':
						{ if (S == "5") {Kase_C_Mathematics_69 = 1;} } break;
        				case '6':
						{ if (S == "6") {Kase_C_Mathematics_69 = 1;} } break;
        				case '7':
						{ if (S == "7") {Kase_C_Mathematics_69 = 1;} } break;
        				case '8':
						{ if (S == "8") {Kase_C_Mathematics_69 = 1;} } break;
        				case '9':
						{ if (S == "9") {Kase_C_Mathematics_69 = 1;} } break;
        				case 'e':
						{ if (S == "e") {Kase_C_Mathematics_69 = 2;} } break;
        				case 'E':
						{ if (S == "E") {Kase_C_Mathematics_69 = 2;} } break;
					} 
					switch (Kase_C_Mathematics_69)
					{
						case 0: { break; } 
						case 1: 
						{
							 // Each fraction digit is weighted by V, which shrinks tenfold per
							 // digit, so ".25" adds 0.2 and then 0.05.
							 V = V * 0.1000000000;
							 Result = Result + V * (C_String_functions.M_Ord(AL4_system.Single_symbol(X_S,(int)(I)))-C_String_functions.M_Ord("0"));
							 break; 
						} 
						case 2: { P1 = I; break; } 
						default :
						{
							Result = Result * K;
							return Result;
						} 
					}
					if (Kase_C_Mathematics_69 == 2) {
				break;
				 }
				}
				}
			}
			}
		// The exponent text after the mark, minus its sign character when one is present, goes
		// through AL4_system.Int, and the value is scaled by 10 to that power before the sign K is
		// applied.
		if ((AL4_system.Single_symbol(X_S,(int)(P1))).Length > 0 && "eE".IndexOf(AL4_system.Single_symbol(X_S,(int)(P1))) >= 0) {
			int Kase_C_Mathematics_99 = -1;
			String Ch1 = AL4_system.Single_symbol(X_S,(int)(P1 + 1L));
			char Kase_C_Mathematics_99_v = ( Ch1 + '\0')[0];
			switch (Kase_C_Mathematics_99_v)
			{
    			case '-':
				{ if (Ch1 == "-") {Kase_C_Mathematics_99 = 0;} } break;
    			case '+':
				{ if (Ch1 == "+") {Kase_C_Mathematics_99 = 1;} } break;
			} 
			switch (Kase_C_Mathematics_99)
			{
				case 0: { X_Exp = - AL4_system.Int(AL4_system.Substring(X_S,(int)(P1 + 2L),(X_S).Length - 1)); break; } 
				case 1: { X_Exp = AL4_system.Int(AL4_system.Substring(X_S,(int)(P1 + 2L),(X_S).Length - 1)); break; } 
				default :
				{ X_Exp = AL4_system.Int(AL4_system.Substring(X_S,(int)(P1 + 1L),(X_S).Length - 1)); break; } 
			}
			 Result = Result * C_Mathematics.M_Pow(10.00000000,X_Exp);
			 }
		 Result = Result * K;
		return Result;
		
		
	}
	
	/// <summary>
	/// Both branches compute X_V minus its truncation toward zero, so the fraction keeps the sign
	/// of X_V: 2.75 gives 0.75, and -2.75 gives -0.75.
	/// </summary>
	static public double M_Frac(double X_V )
		{
		double Result = 0.0;
		if (X_V >= 0.0) {
			 Result = X_V - (long)(Math.Truncate(X_V));
			 }
		else {
			 Result = - ( - X_V + (long)(Math.Truncate(X_V)));
			 }
		return Result;
		
		
	}
	
	/// <summary>
	/// Formats X_R with exactly |X_Decimal_digits| decimals, starting from the text of
	/// AL4_system.Str. The sign is held apart in S1, and scientific notation is first expanded into
	/// plain digits. Extra digits are rounded by hand on the text; the sign of X_Decimal_digits
	/// only changes how a following 5 is decided. Example: if Str gives "3.14159" and 2 decimals
	/// are requested, the kept text is "3.14", and the next digit 1 means truncation.
	/// </summary>
	static public String M_S_float(double X_R , long X_Decimal_digits )
		{
		String Result = "";
		long N_of_decimals = 0L;
		String S1 = "";
		long J1 = 0L;
		long E = 0L;
		long III = 0L;
		long I = 0L;
		 Result = C_String_functions.M_Upper(AL4_system.Str(X_R));
		 // Text with a decimal comma is normalised to a point, which the later steps search for.
		 Result = C_String_functions.M_Replace(Result,",",".");
		 N_of_decimals = X_Decimal_digits;
		if (N_of_decimals < 0L) {
			 N_of_decimals = - N_of_decimals;
			 }
		int Kase_C_Mathematics_136 = -1;
		String Ch = AL4_system.Single_symbol(Result,0);
		char Kase_C_Mathematics_136_v = ( Ch + '\0')[0];
		switch (Kase_C_Mathematics_136_v)
		{
    		case '+':
			{ if (Ch == "+") {Kase_C_Mathematics_136 = 0;} } break;
    		case '-':
			{ if (Ch == "-") {Kase_C_Mathematics_136 = 1;} } break;
		} 
		switch (Kase_C_Mathematics_136)
		{
			case 0: { Result = AL4_system.Substring(Result,1,(Result).Length - 1); break; } 
			case 1: { Result = AL4_system.Substring(Result,1,(Result).Length - 1); S1 = "-"; break; } 
			default :
			{} break;
		}
		// Expands scientific text. Example: mantissa "1.5" with exponent -7 loses its point ("15",
		// exponent -8). The digits are then left-padded to "000000015" so one digit stays before
		// the point, and the point goes 8 places from the end, giving "0.00000015".
		if ("E".Length > 0 && Result.IndexOf("E") >= 0) {
			 J1 = Result.IndexOf("E");
			 E = AL4_system.Int(AL4_system.Substring(Result,(int)(J1 + 1L),(Result).Length - 1));
			 Result = AL4_system.Substring(Result,0,(int)(J1 - 1L));
			if (E != 0L && ".".Length > 0 && Result.IndexOf(".") >= 0) {
			 J1 = Result.IndexOf(".");
			 III = (Result).Length - J1 - 1L;
			 Result = C_String_functions.M_Replace(Result,".","");
			 E = E - III;
			 }
			// A positive exponent appends E+N zeros, then E becomes -N so the point lands N places
			// from the end, leaving exactly N decimals; for example, "15" with 19 left over and N
			// of 2 gets 21 zeros, then "." before the last two.
			if (E > 0L) {
			{
				{ long FI = 1L;
				long FE = E + N_of_decimals;
				FE++;
				for (I = FI; I<FE; I++) {
					//begin for do
					 Result = Result + "0";
					//end for do
				}
				}
			}
			 E = - N_of_decimals;
			 }
			if (E < 0L && - E > (Result).Length) {
			{
				{ long FI = (Result).Length;
				long FE = - E;
				FE++;
				for (I = FI; I<FE; I++) {
					//begin for do
					 Result = "0" + Result;
					//end for do
				}
				}
			}
			}
			 III = - E;
			 J1 = (Result).Length - III;
			 Result = AL4_system.Substring(Result,0,(int)(J1 - 1L)) + "." + AL4_system.Substring(Result,(int)(J1),(Result).Length - 1);
			}
		if (".".Equals(AL4_system.Single_symbol(Result,0))) {
			 Result = "0" + Result;
			 }
		 J1 = Result.IndexOf(".");
		if (J1 < 0L) {
			 J1 = (Result).Length;
			 Result = Result + ".";
			 }
		 III = (Result).Length - J1 - 1L;
		// Too few decimals: the text is padded with zeros up to N, the sign is reattached, and
		// when N is 0 the bare trailing point is dropped.
		if (N_of_decimals >= III) {
			{
				{ long FI = III + 1L;
				long FE = N_of_decimals;
				FE++;
				for (I = FI; I<FE; I++) {
					//begin for do
					 Result = Result + "0";
					//end for do
				}
				}
			}
			 Result = S1 + Result;
			int Kase_C_Mathematics_158 = -1;
			String Ch2 = AL4_system.Single_symbol(Result,(Result).Length - 1);
			char Kase_C_Mathematics_158_v = ( Ch2 + '\0')[0];
			switch (Kase_C_Mathematics_158_v)
			{
    			case '.':
				{ if (Ch2 == ".") {Kase_C_Mathematics_158 = 0;} } break;
    			default :
				{ Kase_C_Mathematics_158 = 1; } break;
			} 
			switch (Kase_C_Mathematics_158)
			{
				case 0: { Result = AL4_system.Substring(Result,0,(Result).Length - 1 - 1); break; } 
				default :
				{} break;
			}
			return Result;
			 }
		 // Otherwise J1 indexes the last kept character, counting the N decimals after the point.
		 // A next digit of 0 to 4 truncates, and 6 to 9 rounds up through M_increment. A 5 is
		 // settled by the digit after it: for non-negative X_Decimal_digits the kept text rounds
		 // up only when that digit is odd, and for negative ones only when it is 5 to 9.
		 J1 = (Result).Length - III + N_of_decimals - 1L;
		if ((AL4_system.Single_symbol(Result,(int)(J1 + 1L))).Length > 0 && "01234".IndexOf(AL4_system.Single_symbol(Result,(int)(J1 + 1L))) >= 0) {
			 Result = S1 + AL4_system.Substring(Result,0,(int)(J1));
			 return Result;
			 }
		if ((AL4_system.Single_symbol(Result,(int)(J1 + 1L))).Length > 0 && "6789".IndexOf(AL4_system.Single_symbol(Result,(int)(J1 + 1L))) >= 0) {
			 Result = S1 + C_Mathematics.M_increment(AL4_system.Substring(Result,0,(int)(J1)));
			 return Result;
			 }
		if (X_Decimal_digits >= 0L) {
			if ((AL4_system.Single_symbol(Result,(int)(J1 + 2L))).Length > 0 && "13579".IndexOf(AL4_system.Single_symbol(Result,(int)(J1 + 2L))) >= 0) {
			 Result = S1 + C_Mathematics.M_increment(AL4_system.Substring(Result,0,(int)(J1)));
			 }
			else {
			 Result = S1 + AL4_system.Substring(Result,0,(int)(J1));
			 }
			 }
		else {
			if ((AL4_system.Single_symbol(Result,(int)(J1 + 2L))).Length > 0 && "56789".IndexOf(AL4_system.Single_symbol(Result,(int)(J1 + 2L))) >= 0) {
			 Result = S1 + C_Mathematics.M_increment(AL4_system.Substring(Result,0,(int)(J1)));
			 }
			else {
			 Result = S1 + AL4_system.Substring(Result,0,(int)(J1));
			 }
			 }
		return Result;
		
		
	}
	
	/// <summary>
	/// Adds one to the last digit of a decimal string, skipping the point. Digits 0 to 8 are bumped
	/// and returned, a 9 becomes 0 and carries left, and a carry past the front prefixes "1".
	/// Example: "9.9" gives "10.0", and "1.99" gives "2.00".
	/// </summary>
	static public String M_increment(String X_S )
		{
		String Result = "";
		long J1 = 0L;
		 Result = X_S;
		{
			{ long FI = (Result).Length - 1;
			long FE = 0L - 1L;
			for (J1 = FI; J1>FE; J1--) {
				//begin for do
				if (!".".Equals(AL4_system.Single_symbol(Result,(int)(J1)))) {
			if ((AL4_system.Single_symbol(Result,(int)(J1))).Length > 0 && "012345678".IndexOf(AL4_system.Single_symbol(Result,(int)(J1))) >= 0) {
			 Result = AL4_system.Substring(Result,0,(int)(J1 - 1L)) + C_String_functions.M_Char(C_String_functions.M_Ord(AL4_system.Single_symbol(Result,(int)(J1))) + 1L) + AL4_system.Substring(Result,(int)(J1 + 1L),(Result).Length - 1);
			return Result;
			 }
			 Result = AL4_system.Substring(Result,0,(int)(J1 - 1L)) + "0" + AL4_system.Substring(Result,(int)(J1 + 1L),(Result).Length - 1);
			}
				//end for do
			}
			}
		}
		 Result = "1" + Result;
		return Result;
		
		
	}
	/// <summary>
	/// Sets First_localize_item_C_Mathematics to 0 when the class is first used.
	/// </summary>
	static C_Mathematics()
	{
		C_Mathematics.First_localize_item_C_Mathematics = 0;
	}
	}
}
