/*
 * Wraps a font as an AL4 object type. M_Create_font passes the font object, face name and size to
 * AL4Form.Do_Create_font and returns its Int64 result, and M_Destroy_font passes such a value back
 * narrowed to int. Instances come from New, which creates the object, attaches hard and weak
 * Ref_obj links, points Write at itself and binds the Do helper through the weak link.
 * init_class_C_AL4_font must run first, since the THIS fallback and NONE_obj_instance read the
 * static NONE object it creates. The RTTI overrides describe one field, the static DATA array.
 */
using AL4;
using System;

namespace AL4_project
{
    /// <summary>
    /// Placeholder helper given to the NONE and dummy font objects; its empty Erase makes erasing
    /// them a no-op.
    /// </summary>
    public class Noneclass_C_AL4_font : Methods_C_AL4_font
    {
        public Noneclass_C_AL4_font(C_AL4_font obj_this)
            : base(obj_this)
        {
        }
        public override void Erase()
        {
        }
    }
           
    public class Methods_C_AL4_font : Methods_AL4_object
    {
        public C_AL4_font THIS
        {
            get
            {
                // Falls back to the shared NONE font, which stays null until init_class_C_AL4_font
                // has run.
                if (This_obj == null)
                    return C_AL4_font.NoneObj_C_AL4_font;
                return (C_AL4_font)This_obj;
            }
        }

        public Methods_C_AL4_font(C_AL4_font obj_this)
        {
            this.This_obj = obj_this;
        }
        public Methods_C_AL4_font()
            : base()
        {  
        }
    }

    public class C_AL4_font : AL4_object
    {
        public static int First_localize_item_C_AL4_font = 0;
        public static C_AL4_font NoneObj_C_AL4_font;
        public static C_AL4_font DummyObj_C_AL4_font;

        /// <summary>
        /// One static instance shared by all font objects, holding a single-element string array.
        /// </summary>
        public static FixAStr DATA =
            new FixAStr(new string[] { "" });  

              #region RTTI
        // Rtti Realizzate da Builder
        public override int RTTI_object_type() { return 94; }
        public override int RTTI_object_field_count() { return 1; }
    	/// <summary>
    	/// Index 0 names "DATA"; every other index gives an empty string.
    	/// </summary>
    	public override string RTTI_object_field_name(int index)
        {
            switch (index)
            {
                case 0: return "DATA"; 
                case 1: return ""; 
            } 
            return "";
        }
        /// <summary>
        /// Only index 0 is described; What 4 reports DATA.Count (1 here), and any unlisted What or
        /// index gives 0.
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
                    return 0;
            } 
            return 0;
        }
        /// <summary>
        /// Always returns an empty string; DATA is not read.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
                case 0: return ""; 
                case 1: return ""; 
            } 
            return "";
        }
			
        /// <summary>
        /// Each setter override ignores its arguments and returns false for every index.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: 
                    break; 
                case 1: 
                    break; 
            } 
            return false;
        }
        public override bool RTTI_object_set_int(int index, Int64 Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: 
                    break; 
                case 1: 
                    break; 
            } 
            return false;
        }
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: 
                    break; 
                case 1: 
                    break; 
            } 
            return false;
        }
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
        {
            switch (index)
            {
                case 0: 
                    break; 
                case 1: 
                    break; 
            } 
            return false;
        }
         #endregion
        /// <summary>
        /// New points this at the object itself, and init_class_C_AL4_font redirects the NONE
        /// font's write to the dummy font.
        /// </summary>
        public C_AL4_font Write
        {
            set
            {
                write = value; 
            }
            get
            {
                 return (C_AL4_font)write;
            }
        }

        public static Ref_obj New()
        {
            C_AL4_font Result = new C_AL4_font();
            // The hard link is registered with 0 here and with 2 in New_nofields; the weak link
            // uses 1 in both.
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;

            // Must follow creation of weak_link, whose Obj becomes the helper's bound object.
            Result.Do.This_obj = Result.weak_link.Obj;
            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);

            return Result.hard_link;
        }
        public static void Do_init_fields_simple(C_AL4_font Result)
        {  
        }
		public static void Do_init_fields_not_simple(C_AL4_font Result)
        {
        }

        /// <summary>
        /// Skips field initialisation; used only to build the NONE and dummy fonts.
        /// </summary>
        public new static Ref_obj New_nofields()
        {
            C_AL4_font Result = new C_AL4_font();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;

            Result.Do.This_obj = Result.weak_link.Obj;
            return Result.hard_link;
        }

         public new static Ref_obj New_owned(Ref_obj owner)
        {
            // Ownership is assigned after full construction, and the returned link is the one New
            // produced.
            Ref_obj the_new_obj = New();
            the_new_obj.Obj.Owned_by(owner);
            return the_new_obj;
        }


        	
        public static void init_class_C_AL4_font()
         {
             // NONE is built before the dummy so its count and flag can be set at once.
             NoneObj_C_AL4_font = (C_AL4_font)New_nofields().Obj; 
             NoneObj_C_AL4_font.hard_link.Count = -1;  // inaccessibile, gestito a parte tanto non viene distrutto mai!!
             NoneObj_C_AL4_font.Is_NONE_object = true;
             DummyObj_C_AL4_font = (C_AL4_font)New_nofields().Obj; 
             // Writes aimed at the NONE font land on the dummy font.
             NoneObj_C_AL4_font.write = DummyObj_C_AL4_font; 
             // Swaps the constructor's helper for the placeholder on both special objects.
             NoneObj_C_AL4_font.DO = new Noneclass_C_AL4_font(NoneObj_C_AL4_font);
             DummyObj_C_AL4_font.DO = new Noneclass_C_AL4_font(DummyObj_C_AL4_font);
       }
        
        public override AL4_object NONE_base_obj()
        {
            return null;
        }

         public override Ref_obj NONE_obj_instance()
        {
            // Null dereference if init_class_C_AL4_font has not run yet.
            return NoneObj_C_AL4_font.hard_link;
        }

        public Methods_C_AL4_font Do // SU TUTTI in fondo alle sezione dell'  OBJECT
        {
            get
            {
                // Returns the Noneclass helper for the NONE and dummy fonts, which the cast
                // accepts as a subclass.
                return (Methods_C_AL4_font)DO;  // Attention last DO
            }
        }
        public C_AL4_font()
            : base() // New for inheritance
        {
            // New later rebinds this helper through the weak link.
            this.DO = new Methods_C_AL4_font(this);
        }

        // Other static methods
        public static Int64 M_Create_font(Ref_obj X_F, string X_Face, double X_Size)
        {
            // Returns AL4Form's Int64 result unchanged.
            Int64 X_W;

            X_W = AL4Form.Do_Create_font(X_F, X_Face, X_Size);
            return X_W;
        }

        public static void M_Destroy_font(Int64 X_F)
        {
            // Narrowing to int means only values within int range are passed to AL4Form unchanged.
            AL4Form.Do_Destroy_font((int)X_F);
        }

    }
}
