/*
 * Provides two conversion helpers, a long-to-byte cast and a byte-to-one-character string, plus
 * quoted name tables for booleans and byte values. The rest registers the class with the AL4
 * object runtime in the same pattern as C_Alien_windows. New, New_nofields and New_owned wire the
 * hard and weak links, the write target and the methods object. init_class_C_Basic_types builds
 * the NONE and dummy instances that NONE_obj_instance and the THIS fallback in
 * Methods_C_Basic_types rely on. The RTTI overrides expose one read-only field, DATA.
 */
using AL4;
using System.Windows.Forms;

namespace AL4_project
{
    public class C_Basic_types : AL4_object
    {
        public static int First_localize_item_C_Basic_types = 0;
        public static C_Basic_types NoneObj_C_Basic_types;
        public static C_Basic_types DummyObj_C_Basic_types;
        /// <summary>
        /// Indexed by the boolean as 0 or 1: index 0 holds the quoted FALSE name and index 1 the
        /// quoted TRUE name.
        /// </summary>
        public static string[] Names_E_bool = { "'FALSE'", "'TRUE'" };
        /// <summary>
        /// Quoted name for each byte value, looked up with the byte itself as the index.
        /// </summary>
        public static string[] Names_byte = { "'00'", "'01'", "'02'", "'03'", "'04'", "'05'", "'06'", "'07'", "'08'", "'09'", "'0A'", "'0B'", "'0C'", "'0D'", "'0E'", "'0F'", "'10'", "'11'", "'12'", "'13'", "'14'", "'15'", "'16'", "'17'", "'18'", "'19'", "'1A'", "'1B'", "'1C'", "'1D'", "'1E'", "'1F'", "'20'", "'21'", "'22'", "'23'", "'24'", "'25'", "'26'", "'27'", "'28'", "'29'", "'2A'", "'2B'", "'2C'", "'2D'", "'2E'", "'2F'", "'30'", "'31'", "'32'", "'33'", "'34'", "'35'", "'36'", "'37'", "'38'", "'39'", "'3A'", "'3B'", "'3C'", "'3D'", "'3E'", "'3F'", "'40'", "'41'", "'42'", "'43'", "'44'", "'45'", "'46'", "'47'", "'48'", "'49'", "'4A'", "'4B'", "'4C'", "'4D'", "'4E'", "'4F'", "'50'", "'51'", "'52'", "'53'", "'54'", "'55'", "'56'", "'57'", "'58'", "'59'", "'5A'", "'5B'", "'5C'", "'5D'", "'5E'", "'5F'", "'60'", "'61'", "'62'", "'63'", "'64'", "'65'", "'66'", "'67'", "'68'", "'69'", "'6A'", "'6B'", "'6C'", "'6D'", "'6E'", "'6F'", "'70'", "'71'", "'72'", "'73'", "'74'", "'75'", "'76'", "'77'", "'78'", "'79'", "'7A'", "'7B'", "'7C'", "'7D'", "'7E'", "'7F'", "'80'", "'81'", "'82'", "'83'", "'84'", "'85'", "'86'", "'87'", "'88'", "'89'", "'8A'", "'8B'", "'8C'", "'8D'", "'8E'", "'8F'", "'90'", "'91'", "'92'", "'93'", "'94'", "'95'", "'96'", "'97'", "'98'", "'99'", "'9A'", "'9B'", "'9C'", "'9D'", "'9E'", "'9F'", "'A0'", "'A1'", "'A2'", "'A3'", "'A4'", "'A5'", "'A6'", "'A7'", "'A8'", "'A9'", "'AA'", "'AB'", "'AC'", "'AD'", "'AE'", "'AF'", "'B0'", "'B1'", "'B2'", "'B3'", "'B4'", "'B5'", "'B6'", "'B7'", "'B8'", "'B9'", "'BA'", "'BB'", "'BC'", "'BD'", "'BE'", "'BF'", "'C0'", "'C1'", "'C2'", "'C3'", "'C4'", "'C5'", "'C6'", "'C7'", "'C8'", "'C9'", "'CA'", "'CB'", "'CC'", "'CD'", "'CE'", "'CF'", "'D0'", "'D1'", "'D2'", "'D3'", "'D4'", "'D5'", "'D6'", "'D7'", "'D8'", "'D9'", "'DA'", "'DB'", "'DC'", "'DD'", "'DE'", "'DF'", "'E0'", "'E1'", "'E2'", "'E3'", "'E4'", "'E5'", "'E6'", "'E7'", "'E8'", "'E9'", "'EA'", "'EB'", "'EC'", "'ED'", "'EE'", "'EF'", "'F0'", "'F1'", "'F2'", "'F3'", "'F4'", "'F5'", "'F6'", "'F7'", "'F8'", "'F9'", "'FA'", "'FB'", "'FC'", "'FD'", "'FE'", "'FF'" };
        /// <summary>
        /// Class-wide array, reported as field 0 through RTTI and set in the static constructor.
        /// </summary>
        public static FixAStr DATA;
        public override int RTTI_object_type()
        {
            return 8;
        }
        public override int RTTI_object_field_count()
        {
            return 1;
        }
        public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
                case 0: return "DATA";
            }
            return "";
        }
        /// <summary>
        /// What 4 reports DATA's current count, and What 0 to 3 give fixed codes; any other index
        /// or What gives 0.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What)
        {
            switch (index)
            {
                case 0:
                    switch (What)
                    {
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 1;
                        case 3: return 1;
                        case 4: return DATA.Count;
                    }
                    break;
            }
            return 0;
        }
        /// <summary>
        /// Every getter and setter here returns an empty string or false for every index, so DATA
        /// cannot be read or changed through RTTI.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
                case 0: return "";
            }
            return "";
        }
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: return false;
            }
            return false;
        }
        public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: return false;
            }
            return false;
        }
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: return false;
            }
            return false;
        }
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: return false;
            }
            return false;
        }
        /// <summary>
        /// Typed view of the inherited write target. New aims it at the object itself, and
        /// init_class_C_Basic_types aims the NONE instance's at the dummy.
        /// </summary>
        public C_Basic_types Write
        {
            get { return (C_Basic_types)write; }
            set { write = value; }
        }
        /// <summary>
        /// Returns the hard link after binding the methods object to the weak link's Obj and
        /// running the two init hooks. The hooks are empty because the class has no instance
        /// fields.
        /// </summary>
        public static Ref_obj New()
        {
            C_Basic_types Result = new C_Basic_types();
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);
            return Result.hard_link;
        }
        public static void Do_init_fields_simple(C_Basic_types Result)
        {
        }
        public static void Do_init_fields_not_simple(C_Basic_types Result)
        {
        }
        /// <summary>
        /// Skips the init hooks; init_class_C_Basic_types uses it for the NONE and dummy instances.
        /// </summary>
        public static Ref_obj New_nofields()
        {
            C_Basic_types Result = new C_Basic_types();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            return Result.hard_link;
        }
        /// <summary>
        /// Builds the object through New, then makes owner its owner.
        /// </summary>
        public static Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj Result = New();
            Result.Obj.Owned_by(owner);
            return Result;
        }
        /// <summary>
        /// Must run before NONE_obj_instance is called or Methods_C_Basic_types.THIS falls back,
        /// since NoneObj_C_Basic_types stays null until then. The NONE instance gets a hard count
        /// of -1 and redirects writes to the dummy; both instances get Noneclass methods with an
        /// Erase that does nothing.
        /// </summary>
        public static void init_class_C_Basic_types()
        {
            NoneObj_C_Basic_types = (C_Basic_types)New_nofields().Obj;
            NoneObj_C_Basic_types.hard_link.Count = -1;
            NoneObj_C_Basic_types.Is_NONE_object = true;
            DummyObj_C_Basic_types = (C_Basic_types)New_nofields().Obj;
            NoneObj_C_Basic_types.write = DummyObj_C_Basic_types;
            NoneObj_C_Basic_types.DO = new Noneclass_C_Basic_types(NoneObj_C_Basic_types);
            DummyObj_C_Basic_types.DO = new Noneclass_C_Basic_types(DummyObj_C_Basic_types);
        }
        public override AL4_object NONE_base_obj()
        {
            return null;
        }
        public override Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Basic_types.hard_link;
        }
        public Methods_C_Basic_types Do
        {
            get { return (Methods_C_Basic_types)DO; }
        }
        public C_Basic_types()
        {
            this.DO = new Methods_C_Basic_types(this);
        }
        /// <summary>
        /// In an unchecked context the cast keeps only the low 8 bits, so 300 gives 44 and -1 gives
        /// 255.
        /// </summary>
        public static byte M_As_byte(long X_Value)
        {
            return (byte)(X_Value);
        }
        /// <summary>
        /// Returns a one-character string whose character code equals the byte, so 65 gives "A" and
        /// 233 gives U+00E9.
        /// </summary>
        public static string M_As_char(byte X_B)
        {
            return "" + ((char)X_B);
        }
        /// <summary>
        /// Runs before the class is first used and sets DATA to a one-element array holding an
        /// empty string.
        /// </summary>
        static C_Basic_types()
        {
            string[] temp_init_1 = { "" };
            DATA = new FixAStr(temp_init_1);
        }
    }
}
