using System;
using System.Collections.Generic;
using System.Reflection;
namespace AL4
{
   // Root of every AL4 object (classes C_X and structures St_X).
   // An object is reached through its two handles: hard_link (owning references, Count = 2 x holders, bit 0 = owned or
   // protected) and weak_link. Field stores go through `write` (== this, or the Dummy object for a NONE object).
   public class AL4_object
      {
      public Ref_obj hard_link ;
      public Ref_obj weak_link ;
      public AL4_object write ;
      public Methods_AL4_object DO ;
      public bool Is_NONE_object ;
      public List<Ref_obj> children ;
      public long TOTAL_obj_index ;
      public static long TOTAL_obj_count ;
      public static AL4_object NoneObj_AL4_object ;
      public static AL4_object DummyObj_AL4_object ;
      // `What` selectors of RTTI_object_info_field used by the C_NATIVE_* classes
      public const int MEMO_IS_AN_ARRAY = 1 ;
      public const int MEMO_ARRAY_UBOUND = 2 ;
      public const int MEMO_ARRAY_LBOUND = 3 ;
      public const int MEMO_ARRAY_COUNT = 4 ;
      public const int MEMO_ARRAY_CAPACITY = 5 ;
      // type ids of the RTTI table: 1 = any object, 2 = any structure, 3 = int, 4 = real, 5 = str, 117 = bool, 118 = byte;
      // classes have the ids their RTTI_object_type() returns
      public const int RTTI_refobj = 1 ;
      public const int RTTI_refobj_object = 1 ;
      public const int RTTI_refobj_structure = 2 ;
      public const int RTTI_refobj_long = 3 ;
      public const int RTTI_refobj_real = 4 ;
      public const int RTTI_refobj_string = 5 ;
      public const int RTTI_refobj_bool = 117 ;
      public const int RTTI_refobj_byte = 118 ;
      // `What` selectors (another generator's names)
      public static class RTTI_field
         {
         public const int RTTI_field_object = 0 ;
         public const int RTTI_field_array_length = 1 ;
         public const int RTTI_field_array_rank = 2 ;
         public const int RTTI_field_array_dimension = 3 ;
         public const int RTTI_field_default_capacity = 4 ;
         }
      static AL4_object( )
         {
         init_class_AL4_object();
         }
      public AL4_object( )
         {
         this.TOTAL_obj_index = System.Threading.Interlocked.Increment(ref TOTAL_obj_count) ;
         this.DO = new Methods_AL4_object(this) ;
         }
      public static void init_class_AL4_object( )
         {
         if (NoneObj_AL4_object != null )
            {
            return;
            }
         AL4_object none = new AL4_object ();
         AL4_object dummy = new AL4_object ();
         none.hard_link = new Ref_obj(none, -1) ;
         none.weak_link = new Ref_obj(none, 1) ;
         dummy.hard_link = new Ref_obj(dummy, -1) ;
         dummy.weak_link = new Ref_obj(dummy, 1) ;
         dummy.write = dummy ;
         none.write = dummy ;
         none.Is_NONE_object = true ;
         none.DO = new Noneclass_AL4_object(none) ;
         dummy.DO = new Noneclass_AL4_object(dummy) ;
         DummyObj_AL4_object = dummy ;
         NoneObj_AL4_object = none ;
         }
      // untyped method dispatcher; generated classes hide it with a typed `Do`
      public Methods_AL4_object Do
         {
         get 
            {
            return this.DO ;
            }
         }
      // target := source (hard reference): acquire first, then release
      public static void Object_assign_hard( ref Ref_obj  target, AL4_object  source)
         {
         Ref_obj old = target ;
         source.hard_link.Count +=  2;
         target = source.hard_link ;
         if (old != null )
            {
            old.Ref_dec_hard();
            }
         }
      public static void Object_assign_weak( ref Ref_obj  target, AL4_object  source)
         {
         Ref_obj old = target ;
         source.weak_link.Count +=  2;
         target = source.weak_link ;
         if (old != null )
            {
            old.Ref_dec_weak();
            }
         }
      public Ref_obj Owned_by( Ref_obj  owner)
         {
         return this.hard_link.Owned_by(owner);
         }
      // a structure returns a deep copy (Structure_any and the St_* classes override); an object is shared
      public virtual Ref_obj Clone( )
         {
         return this.hard_link ;
         }
      public virtual Ref_obj NONE_obj_instance( )
         {
         return NoneObj_AL4_object.hard_link ;
         }
      public virtual AL4_object NONE_base_obj( )
         {
         return NoneObj_AL4_object ;
         }
      // ---- RTTI of the object (overridden by the generated classes) ----
      public virtual int RTTI_object_type( )
         {
         return 0;
         }
      public virtual int RTTI_object_field_count( )
         {
         return 0;
         }
      public virtual string RTTI_object_field_name( int index)
         {
         return "";
         }
      public virtual int RTTI_object_info_field( int index, int What)
         {
         return 0;
         }
      // the generic getters/setters reach the field F_<name> (classes) or f_<name> (structures) by reflection;
      // for an array field they address element index_in_array
      public virtual string RTTI_object_get_string( int index, int index_in_array)
         {
         object v = RTTI_get_value(index, index_in_array) ;
         return v is string ? (string)v : "";
         }
      public virtual long RTTI_object_get_int( int index, int index_in_array)
         {
         object v = RTTI_get_value(index, index_in_array) ;
         return (v is long || v is int || v is byte) ? Convert.ToInt64(v) : 0;
         }
      public virtual bool RTTI_object_get_bool( int index, int index_in_array)
         {
         object v = RTTI_get_value(index, index_in_array) ;
         return v is bool && (bool)v;
         }
      public virtual double RTTI_object_get_real( int index, int index_in_array)
         {
         object v = RTTI_get_value(index, index_in_array) ;
         return v is double ? (double)v : 0.0;
         }
      public virtual byte RTTI_object_get_byte( int index, int index_in_array)
         {
         object v = RTTI_get_value(index, index_in_array) ;
         return v is byte ? (byte)v : (byte)0;
         }
      public virtual Ref_obj RTTI_object_get_object( int index, int index_in_array)
         {
         object v = RTTI_get_value(index, index_in_array) ;
         return v is Ref_obj ? (Ref_obj)v : NoneObj_AL4_object.hard_link;
         }
      public virtual bool RTTI_object_set_string( int index, string value, int index_in_array)
         {
         return RTTI_set_value(index, value, index_in_array);
         }
      public virtual bool RTTI_object_set_int( int index, long value, int index_in_array)
         {
         return RTTI_set_value(index, value, index_in_array);
         }
      public virtual bool RTTI_object_set_real( int index, double value, int index_in_array)
         {
         return RTTI_set_value(index, value, index_in_array);
         }
      public virtual bool RTTI_object_set_bool( int index, bool value, int index_in_array)
         {
         return RTTI_set_value(index, value, index_in_array);
         }
      public virtual bool RTTI_object_set_byte( int index, byte value, int index_in_array)
         {
         return RTTI_set_value(index, value, index_in_array);
         }
      // plain store without reference counting (AL4_thread keeps the counts itself)
      public virtual bool RTTI_object_set_object( int index, Ref_obj value, int index_in_array)
         {
         return RTTI_set_value(index, value, index_in_array);
         }
      public virtual void RTTI_object_field_array_insert( int index, int at)
         {
         switch (RTTI_field_value(index) )
            {
            case ArrayObjHard a: a.Insert(at, a.none_obj); break;
            case ArrayInt a: a.Insert(at, 0); break;
            case ArrayStr a: a.Insert(at, ""); break;
            case ArrayReal a: a.Insert(at, 0.0); break;
            case ArrayBool a: a.Insert(at, false); break;
            case ArrayByte a: a.Insert(at, 0); break;
            }
         }
      public virtual void RTTI_object_field_array_delete( int index, int from, int count)
         {
         ArrayAny a = RTTI_field_value(index) as ArrayAny ;
         if (a != null )
            {
            a.Delete_range(from, count);
            }
         }
      public virtual void RTTI_object_field_array_allocate( int index, int count)
         {
         ArrayAny a = RTTI_field_value(index) as ArrayAny ;
         if (a != null )
            {
            a.Allocate(count);
            }
         }
      FieldInfo RTTI_field_info( int index)
         {
         string name = RTTI_object_field_name(index) ;
         if (string.IsNullOrEmpty(name) )
            {
            return null;
            }
         const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy ;
         return GetType().GetField("F_" + name, flags) ?? GetType().GetField("f_" + name, flags);
         }
      object RTTI_field_value( int index)
         {
         FieldInfo f = RTTI_field_info(index) ;
         return f == null ? null : f.GetValue(f.IsStatic ? null : this);
         }
      object RTTI_get_value( int index, int i)
         {
         object v = RTTI_field_value(index) ;
         switch (v )
            {
            case ArrayObjHard a: return a.get_obj(i);
            case ArrayInt a: return a.get_int(i);
            case ArrayStr a: return a.get_str(i);
            case ArrayReal a: return a.get_real(i);
            case ArrayBool a: return a.get_bool(i);
            case ArrayByte a: return a.get_byte(i);
            }
         return v;
         }
      bool RTTI_set_value( int index, object value, int i)
         {
         FieldInfo f = RTTI_field_info(index) ;
         if (f == null )
            {
            return false;
            }
         object v = f.GetValue(f.IsStatic ? null : this) ;
         try
            {
            switch (v )
               {
               case DynAObjHard a: if ((uint)i >= (uint)a.Count) return false; a.Base[i] = (Ref_obj)value; return true;
               case FixAObj a: if ((uint)i >= (uint)a.Count) return false; a.BaseList.Base[a.Starting + i] = (Ref_obj)value; return true;
               case ArrayInt a: a.set_int(i, Convert.ToInt64(value)); return true;
               case ArrayStr a: a.set_str(i, (string)value); return true;
               case ArrayReal a: a.set_real(i, Convert.ToDouble(value)); return true;
               case ArrayBool a: a.set_bool(i, (bool)value); return true;
               case ArrayByte a: a.set_byte(i, Convert.ToByte(value)); return true;
               }
            f.SetValue(f.IsStatic ? null : (object)this.write, value is IConvertible && f.FieldType.IsPrimitive ? Convert.ChangeType(value, f.FieldType) : value);
            return true;
            }
         catch (Exception )
            {
            return false;
            }
         }
      // ---- RTTI type table (built by reflection over the program's classes on first use) ----
      // Type kinds, the numbering of C_RTTI's E_type_kind constants; object references are 3 (AL4_thread relies on it)
      const byte Kind_bool = 0, Kind_byte = 1, Kind_int = 2, Kind_object = 3, Kind_str = 4, Kind_enum = 5, Kind_real = 7, Kind_structure = 8 ;
      const int First_synthetic_id = 100000 ;
      static Dictionary<int, Type> RTTI_classes ;
      static Dictionary<Type, int> RTTI_ids ;
      static List<string[]> RTTI_enums ;
      static List<string> RTTI_enum_names ;
      static Dictionary<int, List<int>> RTTI_enums_of_class ;
      static readonly object RTTI_lock = new object ();
      static void RTTI_load( )
         {
         lock (RTTI_lock )
            {
            if (RTTI_classes != null )
               {
               return;
               }
            var classes = new Dictionary<int, Type> ();
            var ids = new Dictionary<Type, int> ();
            var enums = new List<string[]> ();
            var enum_names = new List<string> ();
            var enums_of_class = new Dictionary<int, List<int>> ();
            classes[1] = typeof(AL4_object); ids[typeof(AL4_object)] = 1 ;
            classes[2] = typeof(Structure_any); ids[typeof(Structure_any)] = 2 ;
            Type[] types ;
            try
               {
               types = typeof(AL4_object).Assembly.GetTypes() ;
               }
            catch (ReflectionTypeLoadException e )
               {
               types = e.Types ;
               }
            var unnumbered = new List<Type> ();
            foreach (Type t in types )
               {
               if (t == null || !t.IsSubclassOf(typeof(AL4_object)) || t.IsAbstract || t.ContainsGenericParameters )
                  {
                  continue;
                  }
               int id = 0 ;
               try
                  {
                  if (t.GetMethod("RTTI_object_type", Type.EmptyTypes).DeclaringType == t )
                     {
                     id = ((AL4_object)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(t)).RTTI_object_type() ;
                     }
                  }
               catch (Exception )
                  {
                  id = 0 ;
                  }
               if (id > 0 && !classes.ContainsKey(id) )
                  {
                  classes[id] = t; ids[t] = id ;
                  }
               else
                  {
                  unnumbered.Add(t);
                  }
               }
            int next = First_synthetic_id ;
            foreach (Type t in unnumbered )
               {
               classes[next] = t; ids[t] = next++ ;
               }
            foreach (var kv in classes )
               {
               foreach (FieldInfo f in kv.Value.GetFields(BindingFlags.Public | BindingFlags.Static | BindingFlags.DeclaredOnly) )
                  {
                  if (f.FieldType == typeof(string[]) && f.Name.StartsWith("Names_E_") )
                     {
                     if (!enums_of_class.ContainsKey(kv.Key) )
                        {
                        enums_of_class[kv.Key] = new List<int> ();
                        }
                     enums_of_class[kv.Key].Add(2 * First_synthetic_id + enums.Count);
                     enums.Add((string[])f.GetValue(null) ?? new string[0]);
                     enum_names.Add(kv.Value.Name + "." + f.Name.Substring(6));
                     }
                  }
               }
            RTTI_ids = ids; RTTI_enums = enums; RTTI_enum_names = enum_names; RTTI_enums_of_class = enums_of_class ;
            RTTI_classes = classes ;
            }
         }
      static Type RTTI_class( int type_id)
         {
         RTTI_load();
         Type t ;
         return RTTI_classes.TryGetValue(type_id, out t) ? t : null;
         }
      static int RTTI_enum_index( int enum_id)
         {
         RTTI_load();
         int i = enum_id - 2 * First_synthetic_id ;
         return (i >= 0 && i < RTTI_enums.Count) ? i : -1;
         }
      public static int RTTI_type_kind( int type_id)
         {
         switch (type_id )
            {
            case 3: return Kind_int;
            case 4: return Kind_real;
            case 5: return Kind_str;
            case 117: return Kind_bool;
            case 118: return Kind_byte;
            }
         Type t = RTTI_class(type_id) ;
         if (t != null )
            {
            return (t == typeof(Structure_any) || t.IsSubclassOf(typeof(Structure_any))) ? Kind_structure : Kind_object;
            }
         // generated ids below 117 are classes, the ones above are enums and structures of the class tables
         return (type_id > 5 && type_id < 117) ? Kind_object : Kind_enum;
         }
      // flags: 0 = short name, 1 = long name (with the declaring class), 2 = long name separated by '|'
      public static string RTTI_type_name( int type_id, byte flags)
         {
         switch (type_id )
            {
            case 3: return "int";
            case 4: return "real";
            case 5: return "str";
            case 117: return "bool";
            case 118: return "byte";
            }
         Type t = RTTI_class(type_id) ;
         if (t != null )
            {
            return (flags == 0 || t.DeclaringType == null) ? t.Name : t.DeclaringType.Name + (flags == 2 ? "|" : ".") + t.Name;
            }
         int e = RTTI_enum_index(type_id) ;
         if (e >= 0 )
            {
            string name = RTTI_enum_names[e] ;
            return flags == 0 ? name.Substring(name.IndexOf('.') + 1) : (flags == 2 ? name.Replace('.', '|') : name);
            }
         return "";
         }
      public static int RTTI_count_classes( )
         {
         RTTI_load();
         int n = 0 ;
         foreach (Type t in RTTI_classes.Values )
            {
            if (!t.IsSubclassOf(typeof(Structure_any)) && t != typeof(Structure_any) )
               {
               n++ ;
               }
            }
         return n;
         }
      public static int RTTI_base_class( int class_id)
         {
         Type t = RTTI_class(class_id) ;
         int id ;
         return (t != null && t.BaseType != null && RTTI_ids.TryGetValue(t.BaseType, out id)) ? id : 0;
         }
      public static void RTTI_class_records( int class_id, ArrayInt result)
         {
         Type t = RTTI_class(class_id) ;
         if (t == null )
            {
            return;
            }
         foreach (Type n in t.GetNestedTypes() )
            {
            int id ;
            if (n.IsSubclassOf(typeof(Structure_any)) && RTTI_ids.TryGetValue(n, out id) )
               {
               result.Add(id);
               }
            }
         }
      public static void RTTI_class_enums( int class_id, ArrayInt result)
         {
         RTTI_load();
         List<int> list ;
         if (RTTI_enums_of_class.TryGetValue(class_id, out list) )
            {
            foreach (int id in list )
               {
               result.Add(id);
               }
            }
         }
      public static int RTTI_enum_count( int enum_id)
         {
         int e = RTTI_enum_index(enum_id) ;
         return e < 0 ? 0 : RTTI_enums[e].Length;
         }
      public static string RTTI_enum_item( int enum_id, int index)
         {
         int e = RTTI_enum_index(enum_id) ;
         if (e < 0 || (uint)index >= (uint)RTTI_enums[e].Length )
            {
            return "";
            }
         return RTTI_enums[e][index].Trim('\'');
         }
      }
   // thrown by every generated method when Recursion_counter exceeds Max_recursion_deep
   public class TooDeepRecursionException:AL4_Exception
      {
      public override string Message
         {
         get 
            {
            return "Too deep recursion (more than " + AL4_system.Max_recursion_deep + " nested calls)";
            }
         }
      }
   // AL4 STOP: ends the program with a message (caught in Main)
   public class Stop:AL4_Exception
      {
      public string Stop_message ;
      public Stop( string message)
         {
         this.Stop_message = message ;
         }
      public override string Message
         {
         get 
            {
            return "STOP: " + Stop_message ;
            }
         }
      }
}
