/*
 * Implements a software pseudo-random generator as an AL4 object, with the reflection tables,
 * constructors and NONE/dummy placeholder objects that AL4 objects share. The generator is a
 * linear congruential step over one static 64-bit seed. A caller passes the seed as two 32-bit
 * halves to M_get_Next, which rebuilds fSeed, advances it and returns a value below the limit.
 * M_get_Seed_low and M_get_Seed_high then read the advanced seed back. fSeed is static and shared
 * by all instances, so the read-back must come before any other M_get_Next call.
 */
using AL4;

namespace AL4_project
{
    public class C_Random_soft : AL4_object
    {
        public static int First_localize_item_C_Random_soft;	// ident localize description file offset
        /// <summary>
        /// Working seed shared by all instances; it is overwritten by every M_get_Next call and
        /// read by the two seed getters.
        /// </summary>
        public static long fSeed;

        public static C_Random_soft NoneObj_C_Random_soft;
        public static C_Random_soft DummyObj_C_Random_soft;   // for writing in InitializeConstants, etc.

        /// <summary>
        /// Holds the St_seed structure created by Do_init_fields_not_simple; objects built through
        /// New_nofields leave it null.
        /// </summary>
        public Ref_obj F_Seed;
        public static FixAStr DATA;

        // RTTI:
        public override int RTTI_object_type()
        {  
            return 66;
        }
        /// <summary>
        /// Must match the number of names RTTI_object_field_name returns for indexes 0 and 1.
        /// </summary>
        public override int RTTI_object_field_count()
        {  
            return 2;
        }
        public override string RTTI_object_field_name(int index)
        {  
            switch(index)
            {  
                case 0: return "Seed";
                case 1: return "DATA";
                default:return "";
            }
        }
        public override int RTTI_object_info_field(int index, int What)
        {  
            switch(index)
            {  
                case 0:
                   switch(What)
                   {  
                      case 0: return 174;
                      case 1: return 0;
                      case 2: return 0;
                      case 3: return 1;
                      case 4: return 0;
                   }
                   break;
                case 1:
                   switch(What)
                   {  
                      case 0: return 5;
                      case 1: return 1;
                      case 2: return 1;
                      case 3: return 1;
                      // The element count reported for DATA comes from the static table built in
                      // the static constructor.
                      case 4: return DATA.Count;
                   }
                   break;
            }
            return 0;
        }
        /// <summary>
        /// Every index returns an empty string, so no field value can be read as text through this
        /// interface.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {  
            switch(index)
            {  
                case 0: return "";
                case 1: return "";
                default: return "";
            }
        }
        /// <summary>
        /// All four RTTI setters return false for every index, so no field can be written through
        /// reflection.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {  
            switch(index)
            {  
                case 0: return false;
                case 1: return false;
                default: return false;
            }
        }
        public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
        {  
            switch(index)
            {  
                case 0: return false;
                case 1: return false;
                default: return false;
            }
        }
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {  
            switch(index)
            {  
                case 0: return false;
                case 1: return false;
                default: return false;
            }
        }
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {  
            switch(index)
            {  
                case 0: return false;
                case 1: return false;
                default: return false;
            }
        }

        public  C_Random_soft Write { get { return(C_Random_soft)write; } set { write = value; } }
        /// <summary>
        /// Builds a fully initialised instance by linking the hard and weak references, pointing
        /// Write and the method object at itself, and then running both field initialisers, which
        /// creates the St_seed; the caller receives the hard link.
        /// </summary>
        public static Ref_obj New()
        {
            C_Random_soft Result = new C_Random_soft();
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);
            
            return Result.hard_link;
        }
        public static void Do_init_fields_simple(C_Random_soft Result)
        {
            
        }
        public static void Do_init_fields_not_simple(C_Random_soft Result)
        {
            Result.F_Seed = St_seed.New();
        }
        /// <summary>
        /// Like New but runs no field initialisers, so F_Seed stays null; it is used only to build
        /// the NONE and dummy instances.
        /// </summary>
        public static Ref_obj New_nofields()
        {
            C_Random_soft Result = new C_Random_soft();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            return Result.hard_link;
        }
        public static Ref_obj New_owned(Ref_obj owner)
        {
           Ref_obj Result = New();
           Result.Obj.Owned_by(owner);
           return Result;
        }
        /// <summary>
        /// Must run before NONE_obj_instance is called, since NoneObj_C_Random_soft stays null
        /// until then. The NONE object gets a hard-link count of -1 and the NONE flag, and its
        /// writes go to the dummy object. Both placeholders get Noneclass method objects, so their
        /// calls do nothing.
        /// </summary>
        public static void init_class_C_Random_soft()
        {
            NoneObj_C_Random_soft = (C_Random_soft)New_nofields().Obj;
            NoneObj_C_Random_soft.hard_link.Count = -1;
            NoneObj_C_Random_soft.Is_NONE_object = true;
            DummyObj_C_Random_soft = (C_Random_soft)New_nofields().Obj;
            NoneObj_C_Random_soft.write = DummyObj_C_Random_soft;
            NoneObj_C_Random_soft.DO = new Noneclass_C_Random_soft(NoneObj_C_Random_soft);
            DummyObj_C_Random_soft.DO = new Noneclass_C_Random_soft(DummyObj_C_Random_soft);
        }
        public override AL4_object NONE_base_obj()
        {
            return null;
        }
        public override Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Random_soft.hard_link;
        }
        public Methods_C_Random_soft Do { get { return(Methods_C_Random_soft)DO; } }
        public C_Random_soft()
        {  
            DO = new Methods_C_Random_soft(this);
        }
        /// <summary>
        /// Sets the localisation offset to 0 and fills DATA with a single empty string.
        /// </summary>
        static C_Random_soft()
        {
            First_localize_item_C_Random_soft = 0;
            string[] Data_items = new string[1];
            Data_items[0] = "";
            DATA = new FixAStr(Data_items);
        }
        /// <summary>
        /// Stores a seed as two long halves; both start at 0 in New, and Clone copies them into a
        /// new structure with its own links.
        /// </summary>
        public class St_seed : Structure_any
        {  
            public long f_Low; // silent
            public long f_High; // silent

            // Constructors:
            public St_seed () : base ()
            {
            }
            public override Ref_obj Clone()
            {  
                St_seed Result = new St_seed();
                Result.hard_link = new Ref_obj(Result, 1);
                Result.weak_link = new Ref_obj(Result, 1);
                Result.Write = Result;
                Result.f_Low = f_Low;
                Result.f_High = f_High;
                return Result.hard_link;
            }

            // New:
            public St_seed Write { get { return(St_seed)write; } set { write = value; } }
            public static Ref_obj New()
            {
                St_seed Result = new St_seed();
                Result.hard_link = new Ref_obj(Result, 1);
                Result.weak_link = new Ref_obj(Result, 1);
                Result.Write = Result;
                Do_init_fields_simple(Result);
                Do_init_fields_not_simple(Result);
                
                return Result.hard_link;
            }
            
            public static void Do_init_fields_simple(St_seed Result)
            {
                Result.f_Low = 0;
                Result.f_High = 0;
            }
            
            public static void Do_init_fields_not_simple(St_seed Result)
            {
            }
            
            public static Ref_obj New_nofields()
            {
                St_seed Result = new St_seed();
                Result.hard_link = new Ref_obj(Result, 1);
                Result.weak_link = new Ref_obj(Result, 1);
                Result.Write = Result;
                return Result.hard_link;
            }
            
            public static Ref_obj New_owned(Ref_obj owner)
            {
               Ref_obj Result = New();
               Result.Obj.Owned_by(owner);
               return Result;
            }
            
            
            // inicializace tridy St_seed:
            public static St_seed NoneObj_St_seed;
            public static St_seed DummyObj_St_seed;
            /// <summary>
            /// Sets up the structure's NONE instance the same way as the outer class does: a
            /// hard-link count of -1, the NONE flag, and writes redirected to a separate dummy
            /// instance.
            /// </summary>
            public static void init_class_St_seed()
            {
                NoneObj_St_seed = (St_seed)New_nofields().Obj;
                NoneObj_St_seed.hard_link.Count = -1;
                NoneObj_St_seed.Is_NONE_object = true;
                DummyObj_St_seed = (St_seed)New_nofields().Obj;
                NoneObj_St_seed.write = DummyObj_St_seed;
            }
            
            public override AL4_object NONE_base_obj()
            {
                return null;
            }
            public override Ref_obj NONE_obj_instance()
            {
                return NoneObj_St_seed.hard_link;
            }
        }
        /// <summary>
        /// Joins the two halves into fSeed, applies seed*1103515245+12345 with 64-bit wraparound,
        /// then divides by 65536, keeps the low 32 bits as unsigned and reduces them modulo X_Max.
        /// For example, M_get_Next(1, 0, 10) sets fSeed to 1103527590, and 1103527590/65536 =
        /// 16838, so the result is 16838 % 10 = 8.
        /// </summary>
        public static long M_get_Next(long X_Seed_low, long X_Seed_high, long X_Max)
        { long Result = 0;
            // Masking the low half removes the sign extension that M_get_Seed_low adds, so the
            // value it returns can be passed back in unchanged.
            fSeed = (X_Seed_low & 0xFFFFFFFFL) | (X_Seed_high << 32);
            fSeed = (fSeed * 1103515245 + 12345);
            // If X_Max is zero or negative the result is 0 and no modulo is taken, but fSeed has
            // still been advanced.
            if(X_Max>0)
                Result = (int)((uint)(fSeed / 65536) % X_Max);
            else
                Result = 0;
            
            return Result;
        }
        public static long M_get_Seed_low()
        { long Result = 0;
            // Returns the low 32 bits of fSeed as a signed int, so the value can be negative;
            // M_get_Next masks it back to 32 bits.
            Result = (int)fSeed;
            
            return Result;
        }
        public static long M_get_Seed_high()
        { long Result = 0;
            // Returns the high 32 bits of fSeed; together with M_get_Seed_low this reproduces the
            // full seed when passed to M_get_Next.
            Result = (int)(fSeed >> 32);
            
            return Result;
        }
    }// end of class C_Random_soft

    //*****************************************************
    //                 NoneClass implementation
    //*****************************************************
    public class Noneclass_C_Random_soft : Methods_C_Random_soft
    {
        /// <summary>
        /// Method set for the NONE and dummy placeholders: Erase and M_Set_seed do nothing, and
        /// M_Next and M_Probable return 0.
        /// </summary>
        public Noneclass_C_Random_soft (C_Random_soft obj_this):base(obj_this)
        {
        }
        public override void Erase()
        {  
        }
        public override void M_Set_seed(Ref_obj X_Value)
        {
        }
        public override long M_Next(long X_Max)
        { return 0;}
        public override double M_Probable()
        { return 0;}
    }
}
