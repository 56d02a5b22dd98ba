/*
 * Holds a font description (face, size, four style flags, character set, a handle and a canvas
 * reference, plus last_ copies of face, size and styles) and exposes those fields by number to
 * generic reflective code. New links a fresh object, installs its method table, then initialises
 * fields; New_nofields skips initialisation and is what init_class_C_Font uses to build the shared
 * None and Dummy placeholders. The None object redirects writes to the Dummy object, and both get
 * the inert Noneclass_C_Font method table. M_New_font sets face and size and then runs CONSTRUCT,
 * and the listing helpers fill a string array through the form layer.
 */
using System;

namespace AL4_project {
    /// <summary>
    /// Ordinary instances carry a Methods_C_Font table in DO, while the None and Dummy instances
    /// carry a Noneclass_C_Font table, so the same Do calls either act or do nothing depending on
    /// which object they are made on.
    /// </summary>
    public class C_Font : AL4.AL4_object {
        public static int First_localize_item_C_Font = 0;
        /// <summary>
        /// Null until init_class_C_Font runs; M_New_font, NONE_obj_instance and every
        /// Ref_obj-returning override in Noneclass_C_Font hand out its hard link, so that class
        /// init has to come first.
        /// </summary>
        public static C_Font NoneObj_C_Font;
        /// <summary>
        /// Receives the writes that code makes through the None object's Write property, which
        /// keeps the None object's own fields untouched.
        /// </summary>
        public static C_Font DummyObj_C_Font;
        /// <summary>
        /// The single quotes are part of each string, so the first entry is the six characters
        /// 'BOLD' with the quotes included; the order is bold, italic, underline, strike.
        /// </summary>
        public static readonly string[] Names_E_font_attr = new string[] {
            "'BOLD'",
            "'ITALIC'",
            "'UNDERLINE'",
            "'STRIKE'"
        };
        /// <summary>
        /// Reflected as field 1 and assignable only through RTTI_object_set_int; New resets it to
        /// 0.
        /// </summary>
        public long F_Handle;
        public string F_Face = "";
        /// <summary>
        /// The last_ fields are reflected like the others, but RTTI_object_info_field gives them 0
        /// for What 3, where their counterparts give 1.
        /// </summary>
        public string F_last_Face = "";
        /// <summary>
        /// New points this at the C_Canvas None object's hard link, while New_nofields leaves it
        /// null; no RTTI setter accepts index 2, so reflective code cannot change it.
        /// </summary>
        public AL4.Ref_obj F_Canvas_;
        public double F_Size;
        public double F_last_Size;
        public bool F_last_Bold;
        public bool F_last_Italic;
        public bool F_last_Underline;
        public bool F_last_Strikeout;
        public bool F_Bold;
        public bool F_Italic;
        public bool F_Underline;
        public bool F_Strikeout;
        /// <summary>
        /// Reflected as field 15 and assignable through RTTI_object_set_int.
        /// </summary>
        public long F_Charset;
        /// <summary>
        /// Shared by all instances and reflected as field 16; it holds one empty string, so What 4
        /// for that field currently gives 1.
        /// </summary>
        public static AL4.FixAStr DATA = new AL4.FixAStr(new string[] {
            ""}
        );
        
        /// <summary>
        /// Only installs the regular method table and creates no links; New and New_nofields add
        /// the hard and weak links and the Write target, so constructing directly leaves an object
        /// without them.
        /// </summary>
        public C_Font() {
            DO = new Methods_C_Font(this);
        }
        
        /// <summary>
        /// Fixed type code returned for every C_Font, including the None and Dummy objects.
        /// </summary>
        public override int RTTI_object_type() {
            return 56;
        }
        
        /// <summary>
        /// Matches the sixteen field indices 1 through 16 used by the switches below; index 0 names
        /// no field.
        /// </summary>
        public override int RTTI_object_field_count() {
            return 16;
        }
        
        /// <summary>
        /// Case labels are written as n minus 1, so the indices actually matched run from 1 to 16;
        /// for example, index 3 gives "Face" and index 16 gives "DATA", and anything outside that
        /// range, including 0, gives "".
        /// </summary>
        public override String RTTI_object_field_name(int index) {
            switch (index) {
                case (2 - 1) :  {
                    return "Handle";
                }
                case (3 - 1) :  {
                    return "Canvas_";
                }
                case (4 - 1) :  {
                    return "Face";
                }
                case (5 - 1) :  {
                    return "last_Face";
                }
                case (6 - 1) :  {
                    return "Size";
                }
                case (7 - 1) :  {
                    return "last_Size";
                }
                case (8 - 1) :  {
                    return "last_Bold";
                }
                case (9 - 1) :  {
                    return "last_Italic";
                }
                case (10 - 1) :  {
                    return "last_Underline";
                }
                case (11 - 1) :  {
                    return "last_Strikeout";
                }
                case (12 - 1) :  {
                    return "Bold";
                }
                case (13 - 1) :  {
                    return "Italic";
                }
                case (14 - 1) :  {
                    return "Underline";
                }
                case (15 - 1) :  {
                    return "Strikeout";
                }
                case (16 - 1) :  {
                    return "Charset";
                }
                case (17 - 1) :  {
                    return "DATA";
                }
                default : {
                    return "";
                }
            }
        }
        
        /// <summary>
        /// Returns one of five descriptors (What 0 to 4) per field. What 0 is the same for fields
        /// of the same C# type (3 for the two longs, 4 for the doubles, 5 for the strings and DATA,
        /// 117 for the bools) and differs for Canvas_; What 3 is 1 except on the last_ fields; only
        /// DATA gives non-zero What 1, 2 and 4. An unknown What breaks out to the final return 0,
        /// as does an unknown index.
        /// </summary>
        public override int RTTI_object_info_field(int index, int What) {
            switch (index) {
                case (2 - 1) :  {
                    switch (What) {
                        case (1 - 1) :  {
                            return 3;
                        }
                        case (2 - 1) :  {
                            return 0;
                        }
                        case (3 - 1) :  {
                            return 0;
                        }
                        case (4 - 1) :  {
                            return 1;
                        }
                        case (5 - 1) :  {
                            return 0;
                        }
                    }
                    break;
                }
                case (3 - 1) :  {
                    switch (What) {
                        case (1 - 1) :  {
                            return 52;
                        }
                        case (2 - 1) :  {
                            return 0;
                        }
                        case (3 - 1) :  {
                            return 0;
                        }
                        case (4 - 1) :  {
                            return 1;
                        }
                        case (5 - 1) :  {
                            return 0;
                        }
                    }
                    break;
                }
                case (4 - 1) :  {
                    switch (What) {
                        case (1 - 1) :  {
                            return 5;
                        }
                        case (2 - 1) :  {
                            return 0;
                        }
                        case (3 - 1) :  {
                            return 0;
                        }
                        case (4 - 1) :  {
                            return 1;
                        }
                        case (5 - 1) :  {
                            return 0;
                        }
                    }
                    break;
                }
                // Same as Face except What 3, which is 0 here, as for the other last_ fields.
                case (5 - 1) :  {
                    switch (What) {
                        case (1 - 1) :  {
                            return 5;
                        }
                        case (2 - 1) :  {
                            return 0;
                        }
                        case (3 - 1) :  {
                            return 0;
                        }
                        case (4 - 1) :  {
                            return 0;
                        }
                        case (5 - 1) :  {
                            return 0;
                        }
                    }
                    break;
                }
                case (6 - 1) :  {
                    switch (What) {
                        case (1 - 1) :  {
                            return 4;
                        }
                        case (2 - 1) :  {
                            return 0;
                        }
                        case (3 - 1) :  {
                            return 0;
                        }
                        case (4 - 1) :  {
                            return 1;
                        }
                        case (5 - 1) :  {
                            return 0;
                        }
                    }
                    break;
                }
                case (7 - 1) :  {
                    switch (What) {
                        case (1 - 1) :  {
                            return 4;
                        }
                        case (2 - 1) :  {
                            return 0;
                        }
                        case (3 - 1) :  {
                            return 0;
                        }
                        case (4 - 1) :  {
                            return 0;
                        }
                        case (5 - 1) :  {
                            return 0;
                        }
                    }
                    break;
                }
                case (8 - 1) :  {
                    switch (What) {
                        case (1 - 1) :  {
                            return 117;
                        }
                        case (2 - 1) :  {
                            return 0;
                        }
                        case (3 - 1) :  {
                            return 0;
                        }
                        case (4 - 1) :  {
                            return 0;
                        }
                        case (5 - 1) :  {
                            return 0;
                        }
                    }
                    break;
                }
                case (9 - 1) :  {
                    switch (What) {
                        case (1 - 1) :  {
                            return 117;
                        }
                        case (2 - 1) :  {
                            return 0;
                        }
                        case (3 - 1) :  {
                            return 0;
                        }
                        case (4 - 1) :  {
                            return 0;
                        }
                        case (5 - 1) :  {
                            return 0;
                        }
                    }
                    break;
                }
                case (10 - 1) :  {
                    switch (What) {
                        case (1 - 1) :  {
                            return 117;
                        }
                        case (2 - 1) :  {
                            return 0;
                        }
                        case (3 - 1) :  {
                            return 0;
                        }
                        case (4 - 1) :  {
                            return 0;
                        }
                        case (5 - 1) :  {
                            return 0;
                        }
                    }
                    break;
                }
                case (11 - 1) :  {
                    switch (What) {
                        case (1 - 1) :  {
                            return 117;
                        }
                        case (2 - 1) :  {
                            return 0;
                        }
                        case (3 - 1) :  {
                            return 0;
                        }
                        case (4 - 1) :  {
                            return 0;
                        }
                        case (5 - 1) :  {
                            return 0;
                        }
                    }
                    break;
                }
                case (12 - 1) :  {
                    switch (What) {
                        case (1 - 1) :  {
                            return 117;
                        }
                        case (2 - 1) :  {
                            return 0;
                        }
                        case (3 - 1) :  {
                            return 0;
                        }
                        case (4 - 1) :  {
                            return 1;
                        }
                        case (5 - 1) :  {
                            return 0;
                        }
                    }
                    break;
                }
                case (13 - 1) :  {
                    switch (What) {
                        case (1 - 1) :  {
                            return 117;
                        }
                        case (2 - 1) :  {
                            return 0;
                        }
                        case (3 - 1) :  {
                            return 0;
                        }
                        case (4 - 1) :  {
                            return 1;
                        }
                        case (5 - 1) :  {
                            return 0;
                        }
                    }
                    break;
                }
                case (14 - 1) :  {
                    switch (What) {
                        case (1 - 1) :  {
                            return 117;
                        }
                        case (2 - 1) :  {
                            return 0;
                        }
                        case (3 - 1) :  {
                            return 0;
                        }
                        case (4 - 1) :  {
                            return 1;
                        }
                        case (5 - 1) :  {
                            return 0;
                        }
                    }
                    break;
                }
                case (15 - 1) :  {
                    switch (What) {
                        case (1 - 1) :  {
                            return 117;
                        }
                        case (2 - 1) :  {
                            return 0;
                        }
                        case (3 - 1) :  {
                            return 0;
                        }
                        case (4 - 1) :  {
                            return 1;
                        }
                        case (5 - 1) :  {
                            return 0;
                        }
                    }
                    break;
                }
                case (16 - 1) :  {
                    switch (What) {
                        case (1 - 1) :  {
                            return 3;
                        }
                        case (2 - 1) :  {
                            return 0;
                        }
                        case (3 - 1) :  {
                            return 0;
                        }
                        case (4 - 1) :  {
                            return 1;
                        }
                        case (5 - 1) :  {
                            return 0;
                        }
                    }
                    break;
                }
                // DATA is the only field reporting 1 for What 1 and 2, and its What 4 is taken
                // live from the shared array.
                case (17 - 1) :  {
                    switch (What) {
                        case (1 - 1) :  {
                            return 5;
                        }
                        case (2 - 1) :  {
                            return 1;
                        }
                        case (3 - 1) :  {
                            return 1;
                        }
                        case (4 - 1) :  {
                            return 1;
                        }
                        case (5 - 1) :  {
                            return DATA.Count;
                        }
                    }
                    break;
                }
            }
            // Reached by any index outside 1 to 16 and by any What outside 0 to 4 on a known
            // index.
            return 0;
        }
        
        /// <summary>
        /// Only Face (3) and last_Face (4) return their value; every other index, DATA included,
        /// yields "", and Index_in_array is not consulted.
        /// </summary>
        public override String RTTI_object_get_string(int index, int Index_in_array) {
            switch (index) {
                case (2 - 1) :  {
                    return "";
                }
                case (3 - 1) :  {
                    return "";
                }
                case (4 - 1) :  {
                    return this.F_Face;
                }
                case (5 - 1) :  {
                    return this.F_last_Face;
                }
                case (6 - 1) :  {
                    return "";
                }
                case (7 - 1) :  {
                    return "";
                }
                case (8 - 1) :  {
                    return "";
                }
                case (9 - 1) :  {
                    return "";
                }
                case (10 - 1) :  {
                    return "";
                }
                case (11 - 1) :  {
                    return "";
                }
                case (12 - 1) :  {
                    return "";
                }
                case (13 - 1) :  {
                    return "";
                }
                case (14 - 1) :  {
                    return "";
                }
                case (15 - 1) :  {
                    return "";
                }
                case (16 - 1) :  {
                    return "";
                }
                case (17 - 1) :  {
                    return "";
                }
                default : {
                    return "";
                }
            }
        }
        
        /// <summary>
        /// Indices 7 to 14 store into the four last_ flags and then the four current flags and
        /// return true; for example, index 11 with true sets F_Bold. Every other index returns
        /// false and changes nothing, and Index_in_array is ignored.
        /// </summary>
        public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
            switch (index) {
                case (2 - 1) :  {
                    return false;
                }
                case (3 - 1) :  {
                    return false;
                }
                case (4 - 1) :  {
                    return false;
                }
                case (5 - 1) :  {
                    return false;
                }
                case (6 - 1) :  {
                    return false;
                }
                case (7 - 1) :  {
                    return false;
                }
                case (8 - 1) :  {
                    this.F_last_Bold = Value;
                    return true;
                }
                case (9 - 1) :  {
                    this.F_last_Italic = Value;
                    return true;
                }
                case (10 - 1) :  {
                    this.F_last_Underline = Value;
                    return true;
                }
                case (11 - 1) :  {
                    this.F_last_Strikeout = Value;
                    return true;
                }
                case (12 - 1) :  {
                    this.F_Bold = Value;
                    return true;
                }
                case (13 - 1) :  {
                    this.F_Italic = Value;
                    return true;
                }
                case (14 - 1) :  {
                    this.F_Underline = Value;
                    return true;
                }
                case (15 - 1) :  {
                    this.F_Strikeout = Value;
                    return true;
                }
                case (16 - 1) :  {
                    return false;
                }
                case (17 - 1) :  {
                    return false;
                }
                default : {
                    return false;
                }
            }
        }
        
        /// <summary>
        /// Only Handle (1) and Charset (15) accept a value, which is stored as given; all other
        /// indices return false without a change.
        /// </summary>
        public override bool RTTI_object_set_int(int index, long Value, int Index_in_array) {
            switch (index) {
                case (2 - 1) :  {
                    this.F_Handle = Value;
                    return true;
                }
                case (3 - 1) :  {
                    return false;
                }
                case (4 - 1) :  {
                    return false;
                }
                case (5 - 1) :  {
                    return false;
                }
                case (6 - 1) :  {
                    return false;
                }
                case (7 - 1) :  {
                    return false;
                }
                case (8 - 1) :  {
                    return false;
                }
                case (9 - 1) :  {
                    return false;
                }
                case (10 - 1) :  {
                    return false;
                }
                case (11 - 1) :  {
                    return false;
                }
                case (12 - 1) :  {
                    return false;
                }
                case (13 - 1) :  {
                    return false;
                }
                case (14 - 1) :  {
                    return false;
                }
                case (15 - 1) :  {
                    return false;
                }
                case (16 - 1) :  {
                    this.F_Charset = Value;
                    return true;
                }
                case (17 - 1) :  {
                    return false;
                }
                default : {
                    return false;
                }
            }
        }
        
        /// <summary>
        /// Only Size (5) and last_Size (6) are writable here; the value is stored without any range
        /// check.
        /// </summary>
        public override bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
            switch (index) {
                case (2 - 1) :  {
                    return false;
                }
                case (3 - 1) :  {
                    return false;
                }
                case (4 - 1) :  {
                    return false;
                }
                case (5 - 1) :  {
                    return false;
                }
                case (6 - 1) :  {
                    this.F_Size = Value;
                    return true;
                }
                case (7 - 1) :  {
                    this.F_last_Size = Value;
                    return true;
                }
                case (8 - 1) :  {
                    return false;
                }
                case (9 - 1) :  {
                    return false;
                }
                case (10 - 1) :  {
                    return false;
                }
                case (11 - 1) :  {
                    return false;
                }
                case (12 - 1) :  {
                    return false;
                }
                case (13 - 1) :  {
                    return false;
                }
                case (14 - 1) :  {
                    return false;
                }
                case (15 - 1) :  {
                    return false;
                }
                case (16 - 1) :  {
                    return false;
                }
                case (17 - 1) :  {
                    return false;
                }
                default : {
                    return false;
                }
            }
        }
        
        /// <summary>
        /// Writes Face (3) or last_Face (4) exactly as passed, with no null check in this method;
        /// every other index, and anything outside the switch, returns false.
        /// </summary>
        public override bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
            switch (index) {
                case (2 - 1) :  {
                    return false;
                }
                case (3 - 1) :  {
                    return false;
                }
                case (4 - 1) :  {
                    this.F_Face = Value;
                    return true;
                }
                case (5 - 1) :  {
                    this.F_last_Face = Value;
                    return true;
                }
                case (6 - 1) :  {
                    return false;
                }
                case (7 - 1) :  {
                    return false;
                }
                case (8 - 1) :  {
                    return false;
                }
                case (9 - 1) :  {
                    return false;
                }
                case (10 - 1) :  {
                    return false;
                }
                case (11 - 1) :  {
                    return false;
                }
                case (12 - 1) :  {
                    return false;
                }
                case (13 - 1) :  {
                    return false;
                }
                case (14 - 1) :  {
                    return false;
                }
                case (15 - 1) :  {
                    return false;
                }
                case (16 - 1) :  {
                    return false;
                }
                case (17 - 1) :  {
                    return false;
                }
            }
            return false;
        }
        
        /// <summary>
        /// For ordinary objects New makes this point back at the object itself; for the None object
        /// it points at the Dummy object, so setting a field through Write on the None object
        /// changes the Dummy instead.
        /// </summary>
        public new C_Font Write {
            get {
                return ((C_Font)(this.write));
            }
            set {
                this.write = value;
            }
        }
        
        /// <summary>
        /// Order matters: links first, then Write, then the method table's This_obj, and only then
        /// field initialisation, so the object is fully wired before any field is set. The caller
        /// receives the hard link and reaches the object through its Obj.
        /// </summary>
        public static new AL4.Ref_obj New() {
            C_Font Result = new C_Font();
            // The second constructor argument is 0 for this hard link and 2 in New_nofields, while
            // the weak link uses 1 in both.
            Result.hard_link = new AL4.Ref_obj(Result, 0);
            Result.weak_link = new AL4.Ref_obj(Result, 1);
            Result.Write = Result;
            // The cast in Do succeeds because the constructor has just installed a Methods_C_Font.
            Result.Do.This_obj = Result.weak_link.Obj;
            Do_init_fields_simple(Result);
            // Runs after the simple fields and reads C_Canvas.NoneObj_C_Canvas, which therefore
            // has to exist already.
            Do_init_fields_not_simple(Result);
            return Result.hard_link;
        }
        
        /// <summary>
        /// Sets the same defaults as the declarations (empty faces, zero size and charset, every
        /// flag false), so a font from New starts with the same values as a freshly constructed
        /// one.
        /// </summary>
        public static void Do_init_fields_simple(C_Font Result) {
            Result.F_Handle = 0L;
            Result.F_Face = "";
            Result.F_last_Face = "";
            Result.F_Size = 0;
            Result.F_last_Size = 0;
            Result.F_last_Bold = false;
            Result.F_last_Italic = false;
            Result.F_last_Underline = false;
            Result.F_last_Strikeout = false;
            Result.F_Bold = false;
            Result.F_Italic = false;
            Result.F_Underline = false;
            Result.F_Strikeout = false;
            Result.F_Charset = 0L;
        }
        
        /// <summary>
        /// Dereferences C_Canvas.NoneObj_C_Canvas, so calling this before the canvas class has
        /// built its None object throws a NullReferenceException.
        /// </summary>
        public static void Do_init_fields_not_simple(C_Font Result) {
            Result.F_Canvas_ = C_Canvas.NoneObj_C_Canvas.hard_link;
        }
        
        /// <summary>
        /// Skips both initialisers, so F_Canvas_ stays null and the other fields keep only their
        /// declaration defaults; init_class_C_Font uses this to build its placeholders.
        /// </summary>
        public static new AL4.Ref_obj New_nofields() {
            C_Font Result = new C_Font();
            Result.hard_link = new AL4.Ref_obj(Result, 2);
            Result.weak_link = new AL4.Ref_obj(Result, 1);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            return Result.hard_link;
        }
        
        /// <summary>
        /// Builds a fully initialised font with New and then hands it to owner through Owned_by.
        /// </summary>
        public static new AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
            AL4.Ref_obj ptr = C_Font.New();
            ptr.Obj.Owned_by(owner);
            return ptr;
        }
        
        /// <summary>
        /// The Dummy object has to exist before the None object's write can be pointed at it, and
        /// both method tables are replaced last, after the New_nofields calls have installed the
        /// regular ones.
        /// </summary>
        public static void init_class_C_Font() {
            C_Font.NoneObj_C_Font = ((C_Font)(New_nofields().Obj));
            // Gives the None object's hard link a count of -1, unlike the links of fonts made
            // through New.
            C_Font.NoneObj_C_Font.hard_link.Count = -1;
            C_Font.NoneObj_C_Font.Is_NONE_object = true;
            C_Font.DummyObj_C_Font = ((C_Font)(New_nofields().Obj));
            // From here on, writes made through the None object's Write property reach the Dummy
            // object, whose own Write still points at itself.
            C_Font.NoneObj_C_Font.write = C_Font.DummyObj_C_Font;
            C_Font.NoneObj_C_Font.DO = new Noneclass_C_Font(C_Font.NoneObj_C_Font);
            C_Font.DummyObj_C_Font.DO = new Noneclass_C_Font(C_Font.DummyObj_C_Font);
        }
        
        /// <summary>
        /// C_Font reports no base None object.
        /// </summary>
        public override AL4.AL4_object NONE_base_obj() {
            return null;
        }
        
        /// <summary>
        /// Returns the shared None font, so generic code asking any C_Font for its None instance
        /// gets the same link.
        /// </summary>
        public override AL4.Ref_obj NONE_obj_instance() {
            return C_Font.NoneObj_C_Font.hard_link;
        }
        
        /// <summary>
        /// Casts DO, which always holds a Methods_C_Font or its subclass Noneclass_C_Font in the
        /// code shown, so the cast holds for ordinary, None and Dummy fonts alike.
        /// </summary>
        public new Methods_C_Font Do {
            get {
                return ((Methods_C_Font)(this.DO));
            }
        }
        
        /// <summary>
        /// Starts from the None font so Result always holds some font link before the assignment.
        /// </summary>
        public static AL4.Ref_obj M_New_font(string X_F, double X_S) {
            AL4.Ref_obj Result = C_Font.NoneObj_C_Font.hard_link;
            // Face and size are written through Write before CONSTRUCT runs, so whatever CONSTRUCT
            // does sees them; for example, a size of 12 leaves F_Size at 12, with all four style
            // flags still false.
            AL4.AL4_object.Object_assign_hard(ref Result, C_Font.New().Obj);
            ((C_Font)(Result.Obj.write)).F_Face = X_F;
            ((C_Font)(Result.Obj.write)).F_Size = X_S;
            ((C_Font)(Result.Obj)).Do.CONSTRUCT();
            return Result;
        }
        
        /// <summary>
        /// The list is cleared first, so afterwards it holds only what M_List_fonts_installed adds,
        /// and an empty result means that call added nothing.
        /// </summary>
        public static void M_List_fonts(long X_Op, AL4.ArrayStr X_Names) {
            X_Names.Clear();
            C_AL4_form.M_List_fonts_installed(X_Op, X_Names);
        }
        
        /// <summary>
        /// Same as M_List_fonts with the arguments in the opposite order.
        /// </summary>
        public static void M_Get_fonts(AL4.ArrayStr X_Names, long X_Options) {
            C_Font.M_List_fonts(X_Options, X_Names);
        }
    }
}
