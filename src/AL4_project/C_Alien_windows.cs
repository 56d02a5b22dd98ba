/*
 * Wraps desktop window operations as static methods and registers the class with the AL4 object
 * runtime. Each window method takes a handle as a long and casts it to IntPtr. It then passes the
 * handle to AL4_windows, so results and side effects come from there; only M_Window_rect builds an
 * AL4 object itself. Instances come from New, New_nofields or New_owned, which wire the hard and
 * weak links, the write target and the methods object. init_class_C_Alien_windows must run before
 * NONE_obj_instance or the THIS fallback in Methods_C_Alien_windows is used, because both read
 * NoneObj_C_Alien_windows.
 */
using AL4;
using System;
using System.Windows.Forms;

namespace AL4_project
{
    public class C_Alien_windows : AL4_object
    {
        public static int First_localize_item_C_Alien_windows = 0;
        /// <summary>
        /// Shared NONE instance, which stays null until init_class_C_Alien_windows runs.
        /// </summary>
        public static C_Alien_windows NoneObj_C_Alien_windows;
        /// <summary>
        /// Receives writes aimed at the NONE instance, because init_class_C_Alien_windows points
        /// the NONE instance's write target here.
        /// </summary>
        public static C_Alien_windows DummyObj_C_Alien_windows;
        /// <summary>
        /// Class-wide string array, reported as field 0 by the RTTI overrides and filled by the
        /// static constructor.
        /// </summary>
        public static FixAStr DATA;
        public override int RTTI_object_type()
        {
            return 89;
        }
        /// <summary>
        /// Only one field is reported, so index 0 is the only index the other RTTI methods answer;
        /// any other index falls through to an empty or zero result.
        /// </summary>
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
        /// For field 0, What 0 to 3 give fixed codes and What 4 gives the current element count of
        /// DATA; any other index or What returns 0.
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
        /// No value is exposed for DATA: every index yields an empty string.
        /// </summary>
        public override string RTTI_object_get_string(int index, int Index_in_array)
        {
            switch (index)
            {
                case 0: return "";
            }
            return "";
        }
        /// <summary>
        /// This setter and the other three below return false for every index, so nothing can be
        /// written through RTTI.
        /// </summary>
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
        /// Typed view of the inherited write target. New points it at the object itself, while
        /// init_class_C_Alien_windows points the NONE instance's write target at the dummy.
        /// </summary>
        public C_Alien_windows Write
        {
            get { return (C_Alien_windows)write; }
            set { write = value; }
        }
        /// <summary>
        /// Builds a full instance and returns its hard link. The methods object is bound to the
        /// weak link's Obj before the field init hooks run.
        /// </summary>
        public static Ref_obj New()
        {
            C_Alien_windows Result = new C_Alien_windows();
            Result.hard_link = new Ref_obj(Result, 0);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            Do_init_fields_simple(Result);
            Do_init_fields_not_simple(Result);
            return Result.hard_link;
        }
        /// <summary>
        /// Field init hooks called by New; both are empty because this class declares no instance
        /// fields.
        /// </summary>
        public static void Do_init_fields_simple(C_Alien_windows Result)
        {
        }
        public static void Do_init_fields_not_simple(C_Alien_windows Result)
        {
        }
        /// <summary>
        /// Wires the object the same way as New but skips the init hooks and gives the hard link a
        /// different second argument; init_class_C_Alien_windows uses it for the NONE and dummy
        /// instances.
        /// </summary>
        public static Ref_obj New_nofields()
        {
            C_Alien_windows Result = new C_Alien_windows();
            Result.hard_link = new Ref_obj(Result, 2);
            Result.weak_link = new Ref_obj(Result, 1);
            Result.Write = Result;
            Result.Do.This_obj = Result.weak_link.Obj;
            return Result.hard_link;
        }
        /// <summary>
        /// Creates the object through New, then makes owner its owner before returning the hard
        /// link.
        /// </summary>
        public static Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj Result = New();
            Result.Obj.Owned_by(owner);
            return Result;
        }
        /// <summary>
        /// The NONE instance gets a hard count of -1, and its write target points at the dummy, so
        /// writes through Write land on the dummy and not on the shared NONE object. Both instances
        /// get a Noneclass methods object, whose Erase does nothing.
        /// </summary>
        public static void init_class_C_Alien_windows()
        {
            NoneObj_C_Alien_windows = (C_Alien_windows)New_nofields().Obj;
            NoneObj_C_Alien_windows.hard_link.Count = -1;
            NoneObj_C_Alien_windows.Is_NONE_object = true;
            DummyObj_C_Alien_windows = (C_Alien_windows)New_nofields().Obj;
            NoneObj_C_Alien_windows.write = DummyObj_C_Alien_windows;
            NoneObj_C_Alien_windows.DO = new Noneclass_C_Alien_windows(NoneObj_C_Alien_windows);
            DummyObj_C_Alien_windows.DO = new Noneclass_C_Alien_windows(DummyObj_C_Alien_windows);
        }
        public override AL4_object NONE_base_obj()
        {
            return null;
        }
        /// <summary>
        /// Throws NullReferenceException if init_class_C_Alien_windows has not run, since
        /// NoneObj_C_Alien_windows is still null at that point.
        /// </summary>
        public override Ref_obj NONE_obj_instance()
        {
            return NoneObj_C_Alien_windows.hard_link;
        }
        public Methods_C_Alien_windows Do
        {
            get { return (Methods_C_Alien_windows)DO; }
        }
        /// <summary>
        /// Each instance gets its own methods object here, and Do casts it back to
        /// Methods_C_Alien_windows.
        /// </summary>
        public C_Alien_windows()
        {
            this.DO = new Methods_C_Alien_windows(this);
        }
        /// <summary>
        /// Reads the foreground window's handle, then returns that window's title text.
        /// </summary>
        public static string M_Caption_foreground()
        {
            string Result = "";
            IntPtr Pointer;
            Pointer = AL4_windows.Get_foreground();
            Result = AL4_windows.Get_text(Pointer);
            return Result;
        }
        /// <summary>
        /// The handle is cast to int before it widens to long, so the result holds only a 32-bit
        /// value.
        /// </summary>
        public static long M_Window_foreground()
        {
            long Result = 0;
            IntPtr Pointer;
            Pointer = AL4_windows.Get_foreground();
            Result = (int)Pointer;
            return Result;
        }
        /// <summary>
        /// AL4_windows.Find takes the class before the caption, so the arguments go in the reverse
        /// order of this method's parameters.
        /// </summary>
        public static long M_Find_window(string X_Caption, string X_Class)
        {
            long Result = 0;
            Result = (int)AL4_windows.Find(X_Class, X_Caption);
            return Result;
        }
        /// <summary>
        /// Fills X_Array with desktop window handles; X_Visible is passed through unchanged.
        /// </summary>
        public static void M_List_windows(ArrayInt X_Array, bool X_Visible)
        {
            AL4_windows.List_desktop(X_Array, X_Visible);
        }
        /// <summary>
        /// This query and the ones below cast the long back to IntPtr and return the AL4_windows
        /// answer unchanged.
        /// </summary>
        public static bool M_Is_window(long X_Handle)
        {
            bool Result = false;
            Result = AL4_windows.Is_window((IntPtr)X_Handle);
            return Result;
        }
        public static bool M_Is_visible(long X_Handle)
        {
            bool Result = false;
            Result = AL4_windows.Is_visible((IntPtr)X_Handle);
            return Result;
        }
        public static bool M_Is_maximized(long X_Handle)
        {
            bool Result = false;
            Result = AL4_windows.Is_zoomed((IntPtr)X_Handle);
            return Result;
        }
        public static bool M_Is_minimized(long X_Handle)
        {
            bool Result = false;
            Result = AL4_windows.Is_iconic((IntPtr)X_Handle);
            return Result;
        }
        public static string M_Window_caption(long X_Handle)
        {
            string Result = "";
            Result = AL4_windows.Get_text((IntPtr)X_Handle);
            return Result;
        }
        public static string M_Window_class(long X_Handle)
        {
            string Result = "";
            Result = AL4_windows.Get_class((IntPtr)X_Handle);
            return Result;
        }
        /// <summary>
        /// Fills X_Coord. M_Window_rect reads the values as x, y, width and height, at indexes 0 to
        /// 3.
        /// </summary>
        public static void M_Window_loc(long X_Handle, ArrayInt X_Coord)
        {
            AL4_windows.Get_loc((IntPtr)X_Handle, X_Coord);
        }
        /// <summary>
        /// Builds a rect from the window's location. A scratch DynAInt is emptied, filled by
        /// M_Window_loc and converted value by value through C_AL4_form.M_Pixels. The finally block
        /// clears it whether the method returns or throws.
        /// </summary>
        public static Ref_obj M_Window_rect(long X_Handle)
        {
            Ref_obj Result = C_Geometry.St_rect.New();
            DynAInt Coord = new DynAInt();
            try
            {
                // Removes every element, so indexes 0 to 3 come only from M_Window_loc.
                Coord.Delete_range(0, int.MaxValue);
                M_Window_loc(X_Handle, Coord);
                // Result is replaced with a fresh rect before its fields are set. Because New
                // points write at the object itself, Obj and Obj.write below refer to the same
                // rect.
                AL4_object.Object_assign_hard(ref Result, C_Geometry.St_rect.New().Obj);
                // The point from M_Pt goes into f_Loc, then one hard count on it is released, and
                // width and height come from indexes 2 and 3. For example, coordinates 10, 20,
                // 300, 200 give a location of M_Pixels(10), M_Pixels(20), width M_Pixels(300) and
                // height M_Pixels(200).
                AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)Result.Obj.write).f_Loc, C_Geometry.M_Pt(C_AL4_form.M_Pixels(Coord.get_int(0)), C_AL4_form.M_Pixels(Coord.get_int(1))).Obj);
                ((C_Geometry.St_rect)Result.Obj).f_Loc.Ref_dec_hard();
                ((C_Geometry.St_rect)Result.Obj.write).f_Width = C_AL4_form.M_Pixels(Coord.get_int(2));
                ((C_Geometry.St_rect)Result.Obj.write).f_Height = C_AL4_form.M_Pixels(Coord.get_int(3));
                return Result;
            }
            finally
            {
                Coord.Clear();
            }
        }
        /// <summary>
        /// X_Show chooses between two show codes for AL4_windows.Show; X_Activate is passed through
        /// unchanged.
        /// </summary>
        public static void M_Show_window(long X_Handle, bool X_Show, bool X_Activate)
        {
            AL4_windows.Show((IntPtr)X_Handle, X_Show ? 5 : 0, X_Activate);
        }
        public static void M_Bring_to_front(long X_Handle)
        {
            AL4_windows.Bring_to_front((IntPtr)X_Handle);
        }
        /// <summary>
        /// Each long coordinate and size is narrowed to int before the call; X_XY is passed through
        /// unchanged.
        /// </summary>
        public static void M_Set_window_loc(long X_Handle, long X_X, long X_Y, bool X_XY, long X_W, long X_H)
        {
            AL4_windows.Set_loc((IntPtr)X_Handle, (int)X_X, (int)X_Y, X_XY, (int)X_W, (int)X_H);
        }
        /// <summary>
        /// Minimizing and restoring both go through AL4_windows.Show with a fixed code and no
        /// activation.
        /// </summary>
        public static void M_Minimize_window(long X_Handle)
        {
            AL4_windows.Show((IntPtr)X_Handle, 6, false);
        }
        public static void M_Restore_window(long X_Handle)
        {
            AL4_windows.Show((IntPtr)X_Handle, 9, false);
        }
        public static void M_Cancel_key(long X_Handle)
        {
            AL4_windows.Send_escape((IntPtr)X_Handle);
        }
        public static void M_Close_window(long X_Handle)
        {
            AL4_windows.Close_window((IntPtr)X_Handle);
        }
        /// <summary>
        /// X_Wait is passed through to AL4_windows.Close_app unchanged.
        /// </summary>
        public static void M_Close_application(long X_Handle, bool X_Wait)
        {
            AL4_windows.Close_app((IntPtr)X_Handle, X_Wait);
        }
        public static void M_Set_foreground(long X_Handle)
        {
            AL4_windows.Set_foreground((IntPtr)X_Handle);
        }
        public static void M_List_child(long X_Handle, ArrayInt X_Child)
        {
            AL4_windows.List_child_windows((IntPtr)X_Handle, X_Child);
        }
        /// <summary>
        /// As in M_Window_foreground, the parent handle passes through int before it becomes a
        /// long.
        /// </summary>
        public static long M_Parent(long X_Handle)
        {
            long Result = 0;
            Result = (int)AL4_windows.Get_parent_window((IntPtr)X_Handle);
            return Result;
        }
        /// <summary>
        /// Runs once before the class is first used and sets DATA to an array holding one empty
        /// string.
        /// </summary>
        static C_Alien_windows()
        {
            string[] temp_init_1 = { "" };
            DATA = new FixAStr(temp_init_1);
        }
    }
}
