/*
 * Implements a 64-bit integer held as two long fields of a St_long structure. f_Hi carries the
 * signed upper 32 bits and f_Lo the lower 32 bits, which is how M_To_long_from_int splits a value
 * and M_To_int rejoins it. Addition, negation, multiplication and division push the halves onto a
 * DynAInt stack and pass it to C_NATIVE_Long_int.M_Native_long_op with an operation code.
 * Subtraction, modulo and comparison are built from those primitives, and overloads taking a plain
 * long first widen it with M_To_long_from_int. The class also carries reflection overrides,
 * factory methods and NONE/dummy singletons, which init_class_C_Long_int and init_class_St_long
 * must create before any NONE instance or error result is used.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using AL4;
using dbg = System.Diagnostics.Debug;
using sys = System.Diagnostics;
using enm = System.Collections.Generic.IEnumerable<AL4.Ref_obj>;
namespace AL4_project
{
public class C_Long_int : AL4_object
{
    public static int First_localize_item_C_Long_int;
    public static C_Long_int NoneObj_C_Long_int;
    public static C_Long_int DummyObj_C_Long_int;
    /// <summary>
    /// Indexed by the operation code given to M_Native_long_op: entry 0 matches the code M__Plus
    /// uses, 1 M__Minus, 2 M__Multiply and 3 M__Divide.
    /// </summary>
    public static string[] Names_E_long_operation;
    /// <summary>
    /// Static single-entry string array filled by the static constructor; its Count is what
    /// RTTI_object_info_field reports for What 4.
    /// </summary>
    public static FixAStr DATA;
    public override int RTTI_object_type()
    {
        return 70;
    }
    /// <summary>
    /// One field matches the single index-0 branch, named DATA, in each of the other RTTI methods.
    /// </summary>
    public override int RTTI_object_field_count()
    {
        return 1;
    }
    public override string RTTI_object_field_name(int index)
    {
        int ACS_case = index;
        if (ACS_case == 0) // DATA
        {
            return "DATA";
        }
        return "";
    }
    /// <summary>
    /// Only index 0 is described. What 0 to 3 return fixed values and What 4 returns the current
    /// length of DATA; any other index or What falls through to 0.
    /// </summary>
    public override int RTTI_object_info_field(int index, int What)
    {
        int ACS_case = index;
        if (ACS_case == 0) // DATA
        {
            int ACS_case_1 = What;
            switch(ACS_case_1) // What
            {
            case 0:            
                    return 5;

            case 1:            
                    return 1;

            case 2:            
                    return 1;

            case 3:            
                    return 1;

            case 4:            
                    return DATA.Count;

            }
        }
        return 0;
    }
    /// <summary>
    /// Returns an empty string for every index, DATA included, so this path never yields DATA's
    /// content.
    /// </summary>
    public override string RTTI_object_get_string(int index, int Index_in_array)
    {
        int ACS_case = index;
        if (ACS_case == 0) // DATA
        {
            return "";
        }
        return "";
    }
    /// <summary>
    /// This setter and the int, real and string setters below all leave DATA untouched and return
    /// false for every index, so a write through reflection always reports failure.
    /// </summary>
    public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
    {
        bool Result = false;
        int ACS_case = index;
        if (ACS_case == 0) // DATA
        {
        }
        return Result;
    }
    public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
    {
        bool Result = false;
        int ACS_case = index;
        if (ACS_case == 0) // DATA
        {
        }
        return Result;
    }
    public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
    {
        bool Result = false;
        int ACS_case = index;
        if (ACS_case == 0) // DATA
        {
        }
        return Result;
    }
    public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
    {
        bool Result = false;
        int ACS_case = index;
        if (ACS_case == 0) // DATA
        {
        }
        return Result;
    }
    /// <summary>
    /// Typed view of the inherited write reference. New points it at the object itself, while
    /// init_class_C_Long_int redirects the NONE instance's write to the dummy.
    /// </summary>
    public C_Long_int Write
    {
        get
        {
            return (C_Long_int)write;
        }
        set
        {
            write = value;
        }
    }

    /// <summary>
    /// Allocate memory for a new C_Long_int object
    /// </summary>
    public static Ref_obj New()
    {
        // The hard link is the reference handed back to the caller, and the weak link's object
        // becomes This_obj for the methods object.
        C_Long_int obj = new C_Long_int();
        obj.hard_link = new Ref_obj(obj, 0);
        obj.weak_link = new Ref_obj(obj, 1);
        obj.Write = obj;
        // Do is already usable here because the constructor created the Methods_C_Long_int
        // instance before this line runs.
        obj.Do.This_obj = obj.weak_link.Obj;
        // Both initializers are empty, since the class declares no instance fields of its own.
        Do_init_fields_simple(obj);
        Do_init_fields_not_simple(obj);

        return obj.hard_link;
    }
    /// <summary>
    /// Initialize simple fields of C_Long_int object
    /// </summary>
    public static void Do_init_fields_simple(C_Long_int Result)
    {
    }
    /// <summary>
    /// Initialize structured fields of C_Long_int object
    /// </summary>
    public static void Do_init_fields_not_simple(C_Long_int Result)
    {
    }
    /// <summary>
    /// This method is used for initializing NoneObj and DummyObj
    /// and so the fields are not initialized and sometimes this can be necessary
    /// </summary>
    public static Ref_obj New_nofields()
    {
        // Unlike New, skips both field initializers and starts the hard link at count 2 instead of
        // 0.
        C_Long_int obj = new C_Long_int();
        obj.hard_link = new Ref_obj(obj, 2);
        obj.weak_link = new Ref_obj(obj, 1);
        obj.Write = obj;
        obj.Do.This_obj = obj.weak_link.Obj;

        return obj.hard_link;
    }
    /// <summary>
    /// Allocate memory for a new C_Long_int object.
    /// The object is owned by the given owner
    /// </summary>
    public static Ref_obj New_owned(Ref_obj owner)
    {
        // Ownership is attached only after New has fully built the object, so an owned object
        // starts in the same state New gives.
        Ref_obj result = New();

        result.Obj.Owned_by(owner);

        return result;
    }
    public static void init_class_C_Long_int()
    {
        // The NONE object is created first so its write can later point at the dummy. Each of the
        // two gets a Noneclass_C_Long_int methods object, whose Erase does nothing.
        NoneObj_C_Long_int = (C_Long_int)New_nofields().Obj;
        // New never sets a hard-link count of -1, so this value marks the NONE object apart from
        // ordinary instances.
        NoneObj_C_Long_int.hard_link.Count = -1;
        NoneObj_C_Long_int.Is_NONE_object = true;
        DummyObj_C_Long_int = (C_Long_int)New_nofields().Obj;
        // Writes made through the NONE object's write reference land in the dummy, leaving NONE's
        // own state as created.
        NoneObj_C_Long_int.write = DummyObj_C_Long_int;
        NoneObj_C_Long_int.DO = new Noneclass_C_Long_int(NoneObj_C_Long_int);
        DummyObj_C_Long_int.DO = new Noneclass_C_Long_int(DummyObj_C_Long_int);
    }
    /// <summary>
    /// Returns null, so this class reports no NONE base object.
    /// </summary>
    public override AL4_object NONE_base_obj()
    {

        return null;
    }
    /// <summary>
    /// Depends on init_class_C_Long_int having run. Until then the static is null and this line
    /// throws NullReferenceException.
    /// </summary>
    public override Ref_obj NONE_obj_instance()
    {

        return NoneObj_C_Long_int.hard_link;
    }
    /// <summary>
    /// The cast holds for ordinary objects and also for NONE and dummy, because
    /// Noneclass_C_Long_int derives from Methods_C_Long_int.
    /// </summary>
    public Methods_C_Long_int Do
    {
        get
        {
            return (Methods_C_Long_int)this.DO;
        }
    }

    public C_Long_int()
    {
        DO = new Methods_C_Long_int(this);
    }

    /// <summary>
    /// Adds two long values. The halves are pushed as A.Lo, A.Hi, B.Lo, B.Hi, code 0 runs natively,
    /// and the sum's Lo and Hi are read back from stack slots 4 and 5. On OutOfMemoryException the
    /// error is reported and either rethrown or answered with the shared NONE St_long.
    /// </summary>
    public static Ref_obj M__Plus(Ref_obj X_A, Ref_obj X_B)
    {
        Ref_obj Return_value = C_Long_int.St_long.New();
        DynAInt LC_Stack1 = new DynAInt();
        try
        {

            //^ Push values on stack
            LC_Stack1.Add(((C_Long_int.St_long)X_A.Obj).f_Lo);
            //^ Push values on stack
            LC_Stack1.Add(((C_Long_int.St_long)X_A.Obj).f_Hi);
            //^ Push values on stack
            LC_Stack1.Add(((C_Long_int.St_long)X_B.Obj).f_Lo);
            //^ Push values on stack
            LC_Stack1.Add(((C_Long_int.St_long)X_B.Obj).f_Hi);
            // Code 0 matches the 'LONG_ADD' entry of Names_E_long_operation. After the call, slots
            // 4 and 5 hold the result's Lo and Hi.
            C_NATIVE_Long_int.M_Native_long_op(LC_Stack1, 0);
            AL4_object.Object_assign_hard(ref Return_value, C_Long_int.St_long.New().Obj);
        ((C_Long_int.St_long)Return_value.Obj.write).f_Lo = LC_Stack1.get_int(4);
        ((C_Long_int.St_long)Return_value.Obj.write).f_Hi = LC_Stack1.get_int(5);

            return Return_value;
            

        }

        catch (System.OutOfMemoryException System_exception)
        {
            AL4_system.Any_exception(System_exception);
        
        // When nested deeper than one level the exception propagates to the caller. Otherwise the
        // NONE St_long is returned, whose Is_NONE_object is set.
        if (AL4_system.Recursion_counter > 1)
        {
            throw;
        }

        return C_Long_int.St_long.NoneObj_St_long.hard_link;

        }
        finally
        {
            // Runs on every exit path, including the normal return and the rethrow, so the stack
            // never keeps operands.
            LC_Stack1.Clear();
        }
    }

    /// <summary>
    /// Overload with a plain long on the right: X_B is widened into LC_Value with
    /// M_To_long_from_int, then added with M__Plus.
    /// </summary>
    public static Ref_obj M__Plus1(Ref_obj X_A, long X_B)
    {
        Ref_obj Return_value = C_Long_int.St_long.New();
        Ref_obj LC_Value = C_Long_int.St_long.New();
        try
        {
            // Every assignment from a call result is followed by Ref_dec_hard on the same target,
            // in every wrapper here, so keep each pair together when editing.
            AL4_object.Object_assign_hard(ref LC_Value, M_To_long_from_int(X_B).Obj);
            LC_Value.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref Return_value, M__Plus(X_A, LC_Value).Obj);
            Return_value.Ref_dec_hard();

            return Return_value;
        }
        finally
        {
            // Discard_struct releases the temporary even when the conversion or the addition
            // throws.
            LC_Value.Discard_struct();
        }
    }

    /// <summary>
    /// Mirror of M__Plus1 with the plain long on the left. The operands keep their written order
    /// when passed to M__Plus.
    /// </summary>
    public static Ref_obj M__Plus2(long X_A, Ref_obj X_B)
    {
        Ref_obj Return_value = C_Long_int.St_long.New();
        Ref_obj LC_Value = C_Long_int.St_long.New();
        try
        {
            AL4_object.Object_assign_hard(ref LC_Value, M_To_long_from_int(X_A).Obj);
            LC_Value.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref Return_value, M__Plus(LC_Value, X_B).Obj);
            Return_value.Ref_dec_hard();

            return Return_value;
        }
        finally
        {
            LC_Value.Discard_struct();
        }
    }

    /// <summary>
    /// Unary negation: pushes only X_A's two halves and runs code 1, then reads the result from
    /// slots 4 and 5, the same slots the binary operations use. Error handling and stack cleanup
    /// match M__Plus.
    /// </summary>
    public static Ref_obj M__Minus(Ref_obj X_A)
    {
        Ref_obj Return_value = C_Long_int.St_long.New();
        DynAInt LC_Stack1 = new DynAInt();
        try
        {

            //^ Push values on stack
            LC_Stack1.Add(((C_Long_int.St_long)X_A.Obj).f_Lo);
            //^ Push values on stack
            LC_Stack1.Add(((C_Long_int.St_long)X_A.Obj).f_Hi);
            C_NATIVE_Long_int.M_Native_long_op(LC_Stack1, 1);
            AL4_object.Object_assign_hard(ref Return_value, C_Long_int.St_long.New().Obj);
        ((C_Long_int.St_long)Return_value.Obj.write).f_Lo = LC_Stack1.get_int(4);
        ((C_Long_int.St_long)Return_value.Obj.write).f_Hi = LC_Stack1.get_int(5);

            return Return_value;
            

        }

        catch (System.OutOfMemoryException System_exception)
        {
            AL4_system.Any_exception(System_exception);
        
        if (AL4_system.Recursion_counter > 1)
        {
            throw;
        }

        return C_Long_int.St_long.NoneObj_St_long.hard_link;

        }
        finally
        {
            LC_Stack1.Clear();
        }
    }

    /// <summary>
    /// Subtraction computed as A + (-B): X_B is negated with M__Minus and the result is added to
    /// X_A. For example, 7 - 5 runs as M__Plus(7, M__Minus(5)).
    /// </summary>
    public static Ref_obj M__Minus1(Ref_obj X_A, Ref_obj X_B)
    {
        Ref_obj Return_value = C_Long_int.St_long.New();
        Ref_obj LC_Value = C_Long_int.St_long.New();
        try
        {
            AL4_object.Object_assign_hard(ref LC_Value, M__Minus(X_B).Obj);
            LC_Value.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref Return_value, M__Plus(X_A, LC_Value).Obj);
            Return_value.Ref_dec_hard();

            return Return_value;
        }
        finally
        {
            LC_Value.Discard_struct();
        }
    }

    /// <summary>
    /// Widens X_B first, then delegates to M__Minus1, so the negation applies to the converted
    /// value.
    /// </summary>
    public static Ref_obj M__Minus2(Ref_obj X_A, long X_B)
    {
        Ref_obj Return_value = C_Long_int.St_long.New();
        Ref_obj LC_Value = C_Long_int.St_long.New();
        try
        {
            AL4_object.Object_assign_hard(ref LC_Value, M_To_long_from_int(X_B).Obj);
            LC_Value.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref Return_value, M__Minus1(X_A, LC_Value).Obj);
            Return_value.Ref_dec_hard();

            return Return_value;
        }
        finally
        {
            LC_Value.Discard_struct();
        }
    }

    /// <summary>
    /// The converted X_A stays the left operand, so the result is X_A - X_B and not its negation.
    /// </summary>
    public static Ref_obj M__Minus3(long X_A, Ref_obj X_B)
    {
        Ref_obj Return_value = C_Long_int.St_long.New();
        Ref_obj LC_Value = C_Long_int.St_long.New();
        try
        {
            AL4_object.Object_assign_hard(ref LC_Value, M_To_long_from_int(X_A).Obj);
            LC_Value.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref Return_value, M__Minus1(LC_Value, X_B).Obj);
            Return_value.Ref_dec_hard();

            return Return_value;
        }
        finally
        {
            LC_Value.Discard_struct();
        }
    }

    /// <summary>
    /// Compares by subtracting X_Pattern from X_Value. A negative Hi in the difference gives -1,
    /// both halves zero give 0, and anything else gives 1. Example: a difference of Hi -1, Lo
    /// 4294967291 (that is -5) gives -1; Hi 0, Lo 5 gives 1.
    /// </summary>
    public static long M_Compare_to(Ref_obj X_Value, Ref_obj X_Pattern)
    {
        long Return_value = 0;
        Ref_obj LC_Value = C_Long_int.St_long.New();
        try
        {

            AL4_object.Object_assign_hard(ref LC_Value, M__Minus1(X_Value, X_Pattern).Obj);
            LC_Value.Ref_dec_hard();
            if (((C_Long_int.St_long)LC_Value.Obj).f_Hi < 0)
            {
                Return_value = -1;
            }
            else if (((C_Long_int.St_long)LC_Value.Obj).f_Hi == 0 && ((C_Long_int.St_long)LC_Value.Obj).f_Lo == 0)
            {
                Return_value = 0;
            }
            else
            {
                Return_value = 1;
            }

            return Return_value;
        }
        finally
        {
            LC_Value.Discard_struct();
        }
    }

    /// <summary>
    /// Compares without arithmetic and against the low half only. Any positive Hi means greater and
    /// any negative Hi means smaller, whatever X_Numb is. With Hi zero, a negative Lo counts as
    /// greater; otherwise Lo is compared directly. Example: Hi 0, Lo 10 against 7 gives 1, and Hi
    /// -1 against 7 gives -1.
    /// </summary>
    public static long M_Compare_to_int(Ref_obj X_Value, long X_Numb)
    {
        long Return_value = 0;

        if (((C_Long_int.St_long)X_Value.Obj).f_Hi > 0)
        {
            Return_value = 1;
        }
        else if (((C_Long_int.St_long)X_Value.Obj).f_Hi < 0)
        {
            Return_value = -1;
        }
        else if (((C_Long_int.St_long)X_Value.Obj).f_Lo < 0)
        {
            Return_value = 1;
        }
        else if (((C_Long_int.St_long)X_Value.Obj).f_Lo == X_Numb)
        {
            Return_value = 0;
        }
        else if (((C_Long_int.St_long)X_Value.Obj).f_Lo > X_Numb)
        {
            Return_value = 1;
        }
        else
        {
            Return_value = -1;
        }

        return Return_value;
    }

    /// <summary>
    /// True exactly when M_Compare_to returns 0, which requires both halves of the difference to be
    /// zero.
    /// </summary>
    public static bool M_Equal_to(Ref_obj X_Value, Ref_obj X_Pattern)
    {
        bool Return_value = false;
        try
        {
            Return_value = M_Compare_to(X_Value, X_Pattern) == 0;

            return Return_value;
        }
        finally
        {
        }
    }

    /// <summary>
    /// Same push, native call and read-back sequence as M__Plus, with operation code 2. The
    /// product's halves come back in slots 4 and 5.
    /// </summary>
    public static Ref_obj M__Multiply(Ref_obj X_A, Ref_obj X_B)
    {
        Ref_obj Return_value = C_Long_int.St_long.New();
        DynAInt LC_Stack1 = new DynAInt();
        try
        {

            //^ Push values on stack
            LC_Stack1.Add(((C_Long_int.St_long)X_A.Obj).f_Lo);
            //^ Push values on stack
            LC_Stack1.Add(((C_Long_int.St_long)X_A.Obj).f_Hi);
            //^ Push values on stack
            LC_Stack1.Add(((C_Long_int.St_long)X_B.Obj).f_Lo);
            //^ Push values on stack
            LC_Stack1.Add(((C_Long_int.St_long)X_B.Obj).f_Hi);
            C_NATIVE_Long_int.M_Native_long_op(LC_Stack1, 2);
            AL4_object.Object_assign_hard(ref Return_value, C_Long_int.St_long.New().Obj);
        ((C_Long_int.St_long)Return_value.Obj.write).f_Lo = LC_Stack1.get_int(4);
        ((C_Long_int.St_long)Return_value.Obj.write).f_Hi = LC_Stack1.get_int(5);

            return Return_value;
        }

        catch (System.OutOfMemoryException System_exception)
        {
            AL4_system.Any_exception(System_exception);
        
        if (AL4_system.Recursion_counter > 1)
        {
            throw;
        }

        return C_Long_int.St_long.NoneObj_St_long.hard_link;

        }
        finally
        {
            LC_Stack1.Clear();
        }
    }

    /// <summary>
    /// Widens the plain long right operand with M_To_long_from_int before calling M__Multiply.
    /// </summary>
    public static Ref_obj M__Multiply1(Ref_obj X_A, long X_B)
    {
        Ref_obj Return_value = C_Long_int.St_long.New();
        Ref_obj LC_Value = C_Long_int.St_long.New();
        try
        {
            AL4_object.Object_assign_hard(ref LC_Value, M_To_long_from_int(X_B).Obj);
            LC_Value.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref Return_value, M__Multiply(X_A, LC_Value).Obj);
            Return_value.Ref_dec_hard();

            return Return_value;
        }
        finally
        {
            LC_Value.Discard_struct();
        }
    }

    /// <summary>
    /// Widens the plain long left operand and keeps it first in the call to M__Multiply.
    /// </summary>
    public static Ref_obj M__Multiply2(long X_A, Ref_obj X_B)
    {
        Ref_obj Return_value = C_Long_int.St_long.New();
        Ref_obj LC_Value = C_Long_int.St_long.New();
        try
        {
            AL4_object.Object_assign_hard(ref LC_Value, M_To_long_from_int(X_A).Obj);
            LC_Value.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref Return_value, M__Multiply(LC_Value, X_B).Obj);
            Return_value.Ref_dec_hard();

            return Return_value;
        }
        finally
        {
            LC_Value.Discard_struct();
        }
    }

    /// <summary>
    /// Pushes the dividend's halves before the divisor's and runs code 3, so swapping the push
    /// order would divide B by A. Only OutOfMemoryException is caught here; other exceptions from
    /// the native call propagate after the stack is cleared.
    /// </summary>
    public static Ref_obj M__Divide(Ref_obj X_A, Ref_obj X_B)
    {
        Ref_obj Return_value = C_Long_int.St_long.New();
        DynAInt LC_Stack1 = new DynAInt();
        try
        {

            //^ Push values on stack
            LC_Stack1.Add(((C_Long_int.St_long)X_A.Obj).f_Lo);
            //^ Push values on stack
            LC_Stack1.Add(((C_Long_int.St_long)X_A.Obj).f_Hi);
            //^ Push values on stack
            LC_Stack1.Add(((C_Long_int.St_long)X_B.Obj).f_Lo);
            //^ Push values on stack
            LC_Stack1.Add(((C_Long_int.St_long)X_B.Obj).f_Hi);
            C_NATIVE_Long_int.M_Native_long_op(LC_Stack1, 3);
            AL4_object.Object_assign_hard(ref Return_value, C_Long_int.St_long.New().Obj);
        ((C_Long_int.St_long)Return_value.Obj.write).f_Lo = LC_Stack1.get_int(4);
        ((C_Long_int.St_long)Return_value.Obj.write).f_Hi = LC_Stack1.get_int(5);

            return Return_value;
        }

        catch (System.OutOfMemoryException System_exception)
        {
            AL4_system.Any_exception(System_exception);
        
        if (AL4_system.Recursion_counter > 1)
        {
            throw;
        }

        return C_Long_int.St_long.NoneObj_St_long.hard_link;

        }
        finally
        {
            LC_Stack1.Clear();
        }
    }

    /// <summary>
    /// Divides by a plain long after widening it with M_To_long_from_int.
    /// </summary>
    public static Ref_obj M__Divide1(Ref_obj X_A, long X_B)
    {
        Ref_obj Return_value = C_Long_int.St_long.New();
        Ref_obj LC_Value = C_Long_int.St_long.New();
        try
        {
            AL4_object.Object_assign_hard(ref LC_Value, M_To_long_from_int(X_B).Obj);
            LC_Value.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref Return_value, M__Divide(X_A, LC_Value).Obj);
            Return_value.Ref_dec_hard();

            return Return_value;
        }
        finally
        {
            LC_Value.Discard_struct();
        }
    }

    /// <summary>
    /// Remainder in three steps: quotient Q = A / B, product P = Q * B, result A - P. Example: if
    /// the division gives 3 for 17 and 5, P is 15 and the result is 2. The remainder's sign follows
    /// whatever rounding the native division applies to negatives.
    /// </summary>
    public static Ref_obj M_Mod(Ref_obj X_A, Ref_obj X_B)
    {
        Ref_obj Return_value = C_Long_int.St_long.New();
        Ref_obj LC_Value = C_Long_int.St_long.New();
        Ref_obj LC_Value1 = C_Long_int.St_long.New();
        try
        {
            AL4_object.Object_assign_hard(ref LC_Value, M__Divide(X_A, X_B).Obj);
            LC_Value.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref LC_Value1, M__Multiply(LC_Value, X_B).Obj);
            LC_Value1.Ref_dec_hard();
            AL4_object.Object_assign_hard(ref Return_value, M__Minus1(X_A, LC_Value1).Obj);
            Return_value.Ref_dec_hard();

            return Return_value;
        }
        finally
        {
            // Both temporaries are released even when one of the three steps throws.
            LC_Value.Discard_struct();
            LC_Value1.Discard_struct();
        }
    }

    /// <summary>
    /// Splits a double with base 2^32 (4.294967296E9): Hi = floor(X / 2^32) and Lo = X - Hi * 2^32,
    /// truncated. Example: 5e9 gives Hi 1, Lo 705032704, and -1.0 gives Hi -1, Lo 4294967295,
    /// matching M_To_long_from_int(-1). Fractions round down: 2.7 becomes 2, and -2.7 gives Hi -1,
    /// Lo 4294967293, which is -3.
    /// </summary>
    public static Ref_obj M_To_long(double X_Value)
    {
        Ref_obj Return_value = C_Long_int.St_long.New();
        try
        {

            AL4_object.Object_assign_hard(ref Return_value, C_Long_int.St_long.New().Obj);
            ((C_Long_int.St_long)Return_value.Obj.write).f_Lo = (long)System.Math.Truncate(X_Value - System.Math.Floor(AL4_system.Safe_div(X_Value, 4.294967296E9)) * 4.294967296E9);
            ((C_Long_int.St_long)Return_value.Obj.write).f_Hi =  (long)System.Math.Truncate(System.Math.Floor(AL4_system.Safe_div(X_Value, 4.294967296E9)));

            return Return_value;
        }
        finally
        {
        }
    }

    /// <summary>
    /// The values kept are those set just before the return. Hi = X &gt;&gt; 32, an arithmetic
    /// shift that fills with the sign, and Lo = X &amp; 0xFFFFFFFF. Example: -2 gives Hi -1, Lo
    /// 4294967294; 5 gives Hi 0, Lo 5; 2^33 gives Hi 2, Lo 0.
    /// </summary>
    public static Ref_obj M_To_long_from_int(long X_Value)
    {
        Ref_obj Return_value = C_Long_int.St_long.New();
        try
        {

            AL4_object.Object_assign_hard(ref Return_value, C_Long_int.St_long.New().Obj);
            ((C_Long_int.St_long)Return_value.Obj.write).f_Lo = X_Value;
            if (C_System_functions.M_Is_int64())
            {
                if (X_Value < 0)
                {
                    ((C_Long_int.St_long)Return_value.Obj.write).f_Hi =  -1;
                }
            }
            else
            {
                if (X_Value < 0)
                {
                    ((C_Long_int.St_long)Return_value.Obj.write).f_Hi =  -1;
                }
            }
            ((C_Long_int.St_long)Return_value.Obj.write).f_Hi = X_Value >> 32;
            ((C_Long_int.St_long)Return_value.Obj.write).f_Lo = X_Value & 0xFFFFFFFFL;

            return Return_value;
        }
        finally
        {
        }
    }

    /// <summary>
    /// Inverse of M_To_long_from_int: C# precedence makes the expression (Lo &amp; 0xFFFFFFFF) |
    /// (Hi &lt;&lt; 32). Example: Hi -1, Lo 4294967294 gives -2. Bits of Hi above its low 32 are
    /// shifted out, so the result wraps within a 64-bit long.
    /// </summary>
    public static long M_To_int(Ref_obj X_Value)
    {
        long Return_value = 0;
        try
        {

            Return_value = ((C_Long_int.St_long)X_Value.Obj).f_Lo;
            Return_value = Return_value & 0xFFFFFFFFL | ((C_Long_int.St_long)X_Value.Obj).f_Hi << 32;

            return Return_value;
        }
        finally
        {
        }
    }

    /// <summary>
    /// The native helper builds the double from Lo and Hi. A double holds integers exactly only up
    /// to 2^53 in magnitude, so larger values may round.
    /// </summary>
    public static double M_To_real(Ref_obj X_Value)
    {
        double Return_value = 0;
        try
        {

            Return_value = C_NATIVE_Long_int.M_Native_long_to_real(((C_Long_int.St_long)X_Value.Obj).f_Lo, ((C_Long_int.St_long)X_Value.Obj).f_Hi);

            return Return_value;
        }
        finally
        {
        }
    }

    /// <summary>
    /// Returns the same text as M_S.
    /// </summary>
    public static string M_To_str(Ref_obj X_Value)
    {
        string Return_value = "";
        try
        {
            Return_value = M_S(X_Value);

            return Return_value;
        }
        finally
        {
        }
    }

    /// <summary>
    /// Builds decimal digits from the double form. The text of M_To_real is uppercased, any
    /// exponent after E is split off, and the decimal point is removed while the exponent drops by
    /// the number of digits after it. That many zeros are then appended. Example: text 1.5E+10
    /// gives mantissa 1.5 and exponent 10, so 15 plus nine zeros, 15000000000.
    /// </summary>
    public static string M_S(Ref_obj X_Value)
    {
        string Return_value = "";
        long LC_Int1 = 0;
        long LC_Int2 = 0;
        long LC_Int3 = 0;
        try
        {

            Return_value = C_String_functions.M_Upper(AL4_system.Str(M_To_real(X_Value)));
            if (("E").Length > 0 && Return_value.IndexOf("E") >= 0)
            {
                LC_Int1 = Return_value.IndexOf("E");
                // LC_Int2 holds the exponent and stays 0 when the text contains no E.
                LC_Int2 = AL4_system.Int(AL4_system.Substring(Return_value, (int)(LC_Int1 + 1), Return_value.Length - 1));
                Return_value = AL4_system.Substring(Return_value, 0, (int)(LC_Int1 - 1));
            }
            if ((".").Length > 0 && Return_value.IndexOf(".") >= 0)
            {
                LC_Int3 = Return_value.IndexOf(".");
                // Each digit after the decimal point lowers the count of zeros to append by one.
                LC_Int2 = LC_Int2 - (Return_value.Length - LC_Int3 - 1);
                Return_value = C_String_functions.M_Replace(Return_value, ".", "");
            }
            Return_value = Return_value + C_String_functions.M_Repeat("0", LC_Int2);

            return Return_value;
        }
        finally
        {
        }
    }

    /// <summary>
    /// Starts from the hex of Lo, cut to eight characters by AL4_system.Substring when longer. When
    /// Hi is nonzero, the low part is left-padded with zeros to the length of the hex of -Lo, and
    /// the hex of Hi is placed in front.
    /// </summary>
    public static string M_To_hex(Ref_obj X_Value, long X_M)
    {
        string Return_value = "";
        string LC_Str = "";
        try
        {

            Return_value = C_String_functions.M_Hex(((C_Long_int.St_long)X_Value.Obj).f_Lo, 0);

            if (Return_value.Length > 8)
            {
                Return_value = AL4_system.Substring(Return_value, Return_value.Length - 1 - 7, Return_value.Length - 1);
            }
            if (((C_Long_int.St_long)X_Value.Obj).f_Hi != 0)
            {
                LC_Str = C_String_functions.M_Hex(-((C_Long_int.St_long)X_Value.Obj).f_Lo, 0);
                Return_value = C_String_functions.M_Repeat("0", C_Sorting.M_Max1(Return_value.Length, LC_Str.Length) - Return_value.Length) + Return_value;
                Return_value = C_String_functions.M_Hex(((C_Long_int.St_long)X_Value.Obj).f_Hi, 0) + Return_value;
            }
            // X_M sets the minimum width; shorter text is left-padded with zeros.
            Return_value = C_String_functions.M_Repeat("0", X_M - Return_value.Length) + Return_value;

            return Return_value;
        }
        finally
        {
        }
    }

    /// <summary>
    /// Runs before the class is first used. It fills the operation names and gives DATA one empty
    /// entry, whose Count RTTI_object_info_field reports.
    /// </summary>
    static C_Long_int()
    {
        First_localize_item_C_Long_int = 0;
        Names_E_long_operation = new string[] { "'LONG_ADD'", "'LONG_NEG'", "'LONG_MUL'", "'LONG_DIV'" };
        string[] DATA_values = new string[1];
        DATA_values[0] = "";
        DATA = new FixAStr(DATA_values);
    }

    /// <summary>
    /// The value object the arithmetic works on. New creates it zeroed and Clone copies it field by
    /// field, while New_nofields runs no initializers.
    /// </summary>
    public class St_long : Structure_any
    {
        public long f_Lo;
        public long f_Hi;
        public static C_Long_int.St_long NoneObj_St_long;
        public static C_Long_int.St_long DummyObj_St_long;
        #region constructor

        public St_long()
        {
        }
        #endregion
        #region clone

        /// <summary>
        /// Produces a separate object with both links at count 1 and the same Lo and Hi. It skips
        /// the initializers because both fields are copied directly.
        /// </summary>
        public override Ref_obj Clone()
        {
            St_long obj = new St_long();
            obj.hard_link = new Ref_obj(obj, 1);
            obj.weak_link = new Ref_obj(obj, 1);
            obj.Write = obj;
            obj.f_Lo = this.f_Lo;
            obj.f_Hi = this.f_Hi;

            return obj.hard_link;
        }
        #endregion
        public C_Long_int.St_long Write
        {
            get
            {
                return (C_Long_int.St_long)write;
            }
            set
            {
                write = value;
            }
        }

        #region NewSt_long

        /// <summary>
        /// Allocate memory for a new St_long object
        /// </summary>
        public static Ref_obj New()
        {
            St_long obj = new St_long();
            obj.hard_link = new Ref_obj(obj, 1);
            obj.weak_link = new Ref_obj(obj, 1);
            obj.Write = obj;
            Do_init_fields_simple(obj);
            Do_init_fields_not_simple(obj);

            return obj.hard_link;

        }
        #endregion

        #region Do_init_fields

        /// <summary>
        /// Initialize simple fields of St_long object
        /// </summary>
        public static void Do_init_fields_simple(St_long Result)
        {
            Result.f_Lo = 0;
            Result.f_Hi = 0;
        }

        /// <summary>
        /// Initialize structured fields of St_long object
        /// </summary>
        public static void Do_init_fields_not_simple(St_long Result)
        {
        }
        #endregion
        #region New_byfield_withoutfields

        /// <summary>
        /// This method is used for initializing NoneObj and DummyObj
        /// and so the fields are not initialized and sometimes this can be necessary
        /// </summary>
        public static Ref_obj New_nofields()
        {
            // Same links as New but without calling the initializers; as .NET long fields, Lo and
            // Hi still start at 0.
            St_long obj = new St_long();
            obj.hard_link = new Ref_obj(obj, 1);
            obj.weak_link = new Ref_obj(obj, 1);
            obj.Write = obj;

            return obj.hard_link;
        }
        #endregion
        #region New_owned

        /// <summary>
        /// Allocate memory for a new St_long object.
        /// The object is owned by the given owner
        /// </summary>
        public static Ref_obj New_owned(Ref_obj owner)
        {
            Ref_obj result = New();

            result.Obj.Owned_by(owner);

            return result;
        }
        #endregion
        #region init_class_St_long.

        /// <summary>
        /// Must run before any arithmetic error path or NONE_obj_instance hands out
        /// NoneObj_St_long.hard_link. NONE gets a hard-link count of -1 and Is_NONE_object, and its
        /// write points to the dummy. Unlike init_class_C_Long_int, no methods object is assigned
        /// here.
        /// </summary>
        public new static void init_class_St_long()
        {
            NoneObj_St_long = (C_Long_int.St_long)New_nofields().Obj;
            NoneObj_St_long.hard_link.Count = -1;
            NoneObj_St_long.Is_NONE_object = true;
            DummyObj_St_long = (C_Long_int.St_long)New_nofields().Obj;
            NoneObj_St_long.write = DummyObj_St_long;
        }
        #endregion

        /// <summary>
        /// Returns null, so St_long reports no NONE base object.
        /// </summary>
        public override AL4_object NONE_base_obj()
        {

            return null;
        }

        public override Ref_obj NONE_obj_instance()
        {

            return C_Long_int.St_long.NoneObj_St_long.hard_link;
        }
    }

}
}

namespace AL4_project
{
    /// <summary>
    /// Methods object assigned to the NONE and dummy C_Long_int instances. Its Erase is overridden
    /// to do nothing, so erasing those shared objects has no effect.
    /// </summary>
    public class Noneclass_C_Long_int : Methods_C_Long_int
    {
        public Noneclass_C_Long_int(AL4_project.C_Long_int obj_this) : base(obj_this)
        {
        }


        public override void Erase()
        {
        }

    }

}
