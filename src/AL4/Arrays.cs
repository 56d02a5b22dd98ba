using System;
using System.Collections.Generic;
namespace AL4
{
   // Shared core of the value-array families ArrayStr/ArrayByte/ArrayReal/ArrayBool, the counterpart of
   // ArrayInt/DynAInt (dynamic arrays) and FixAObj (fixed arrays and range views):
   // - a DynA* owns its list `Base` (Count_items = -1);
   // - a FixA* shows Count_items elements of the list of `BaseList` from `Starting` on; it owns that list unless Is_range.
   // Out-of-range reads give the empty value, out-of-range stores and deletes are ignored.
   public class ArrayOf<T>:ArrayAny
      {
      public static readonly T Empty_item = typeof(T) == typeof(string) ? (T)(object)"" : default(T) ;
      public List<T> Base ;
      public ArrayOf<T> BaseList ;
      public int Starting ;
      public int Count_items = -1 ;
      public bool Is_range ;
      public bool Is_fixed
         {
         get 
            {
            return this.Count_items >= 0 ;
            }
         }
      public override int Count
         {
         get 
            {
            return Is_fixed ? Count_items : Base.Count;
            }
         }
      public T this[int index]
         {
         get 
            {
            return get_item(index);
            }
         set 
            {
            set_item(index,value);
            }
         }
      public virtual T get_item( int index)
         {
         if ((uint)index >= (uint)Count || Starting + index >= Base.Count )
            {
            return Empty_item;
            }
         return Base[Starting + index];
         }
      public virtual void set_item( int index, T value)
         {
         if ((uint)index >= (uint)Count || Starting + index >= Base.Count )
            {
            return;
            }
         Base[Starting + index] = value;
         }
      public virtual void Add( T X)
         {
         if (!Is_fixed )
            {
            Base.Add(X);
            }
         }
      public virtual void Insert( int index, T X)
         {
         if (Is_fixed || index < 0 )
            {
            return;
            }
         if (index > Base.Count )
            {
            index = Base.Count ;
            }
         Base.Insert(index,X);
         }
      public override void Delete( int index)
         {
         if (Is_fixed || (uint)index >= (uint)Base.Count )
            {
            return;
            }
         Base.RemoveAt(index);
         }
      public override void Delete_range( int index, long count)
         {
         if (index < 0 )
            {
            count +=  index;
            index = 0 ;
            }
         if (Is_fixed )
            {
            if (index == 0 && count >= Count )
               {
               Clear();
               }
            return;
            }
         if (index >= Base.Count || count <= 0 )
            {
            return;
            }
         Base.RemoveRange(index, (int)Math.Min(count, Base.Count - index));
         }
      public virtual int IndexOf( T value)
         {
         int n = Math.Min(Count, Base.Count - Starting) ;
         int i = n > 0 ? Base.IndexOf(value, Starting, n) : -1 ;
         return i < 0 ? -1 : i - Starting;
         }
      public virtual void Remove( T value)
         {
         int i = IndexOf(value) ;
         if (i >= 0 )
            {
            Delete(i);
            }
         }
      public virtual void Swap( int i, int j)
         {
         if ((uint)i >= (uint)Count || (uint)j >= (uint)Count )
            {
            return;
            }
         T Save_item = get_item(i) ;
         set_item(i,get_item(j));
         set_item(j,Save_item);
         }
      public void Swap( long i, long j)
         {
         Swap(Index(i),Index(j));
         }
      public virtual void Set_capacity( int new_cap)
         {
         if (!Is_fixed && new_cap >= Base.Count )
            {
            Base.Capacity = new_cap;
            }
         }
      public int Capacity
         {
         get 
            {
            return Is_fixed ? Count_items : Base.Capacity;
            }
         set 
            {
            Set_capacity(value);
            }
         }
      public override void Clear( )
         {
         if (!Is_fixed )
            {
            Base.Clear();
            return;
            }
         if (!Is_range )
            {
            Base.Clear();
            }
         this.Count_items = 0 ;
         }
      public void Dispose( )
         {
         Clear();
         }
      public bool Contains( T value)
         {
         return IndexOf(value) >= 0;
         }
      // resize, padding with the empty value / truncating
      public override void Allocate( int New_size)
         {
         if (New_size < 0 )
            {
            New_size = 0 ;
            }
         if (Is_range )
            {
            return;
            }
         if (Base.Count < New_size )
            {
            Base.Capacity = New_size;
            }
         while (Base.Count < New_size )
            {
            Base.Add(Empty_item);
            }
         if (Base.Count > New_size )
            {
            Base.RemoveRange(New_size, Base.Count - New_size);
            }
         if (Is_fixed )
            {
            this.Count_items = New_size ;
            }
         }
      public void Fill( int to_index, T Value, int count_fill)
         {
         for (int i = to_index ; i < to_index + count_fill && i < Count ; i++ )
            {
            set_item(i,Value);
            }
         }
      public List<T> Items( )
         {
         List<T> r = new List<T> (Count) ;
         for (int i = 0 ; i < Count ; i++ )
            {
            r.Add(get_item(i));
            }
         return r;
         }
      // FixA*: own list of n empty items, or the items given
      protected void Init_own( IEnumerable<T> items)
         {
         this.Base = new List<T> (items) ;
         this.BaseList = null ;
         this.Starting = 0 ;
         this.Count_items = Base.Count ;
         this.Is_range = false ;
         }
      // FixA*: view of base_list[From_idx..To_idx] (a view of a view shows the same base list)
      protected void Init_range( ArrayOf<T> base_list, long From_idx, long To_idx)
         {
         int n = base_list.Count ;
         if (From_idx < 0 )
            {
            From_idx = 0 ;
            }
         if (From_idx > n )
            {
            From_idx = n ;
            }
         if (To_idx >= n )
            {
            To_idx = n - 1 ;
            }
         this.Is_range = true ;
         this.BaseList = base_list.Is_fixed && base_list.BaseList != null ? base_list.BaseList : base_list ;
         this.Base = base_list.Base ;
         this.Starting = base_list.Starting + (int)From_idx ;
         this.Count_items = (int)Math.Max(0, To_idx - From_idx + 1) ;
         }
      // efficient caching of the temporary views (released by ArrayAny.release_temp_lists)
      protected static A New_range<A>( ref CacheOfArrays cache, List<ArrayAny> List_temps, ArrayOf<T> base_list, long From_idx, long To_idx) where A : ArrayOf<T>, new()
         {
         A FixA ;
         if (cache == null )
            {
            cache = new CacheOfArrays () ;
            }
         if (cache.list.Count > 0 )
            {
            FixA = (A)cache.list[cache.list.Count- 1];
            cache.list.RemoveAt(cache.list.Count- 1);
            }
         else
            {
            FixA = new A () ;
            FixA.Temps = cache;
            }
         FixA.Init_range(base_list,From_idx,To_idx);
         if (List_temps != null )
            {
            List_temps.Add(FixA);
            }
         return FixA;
         }
      }
   public class ArrayStr:ArrayOf<string>
      {
      public virtual string get_str( int index)
         {
         return get_item(index);
         }
      public string get_str( long index)
         {
         return get_str(Index(index));
         }
      public virtual void set_str( int index, string value)
         {
         set_item(index,value);
         }
      public void set_str( long index, string value)
         {
         set_str(Index(index),value);
         }
      }
   public class DynAStr:ArrayStr
      {
      public DynAStr( )
         {
         this.Base = new List<string> () ;
         }
      public static DynAStr new_DynAStr( )
         {
         return new DynAStr();
         }
      public override ArrayAny Create_empty_array( )
         {
         return new DynAStr();
         }
      public override ArrayAny Clone_array( )
         {
         DynAStr newarr = new DynAStr () ;
         newarr.Base.AddRange(Items());
         return newarr;
         }
      }
   public class FixAStr:ArrayStr
      {
      [ThreadStatic]
      public static CacheOfArrays cache_FixAStr ;
      public FixAStr( )
         {
         Init_own(new string[0]);
         }
      public FixAStr( string[] init)
         {
         Init_own(init);
         }
      public FixAStr( int n)
         {
         Init_own(new string[Math.Max(0, n)]);
         Fill(0,"",n);
         }
      public FixAStr( ArrayStr base_list, int From_idx, int To_idx)
         {
         Init_range(base_list,From_idx,To_idx);
         }
      public static FixAStr new_FixAStr( List<ArrayAny> List_temps, ArrayStr base_list, long From_idx, long To_idx)
         {
         return New_range<FixAStr>(ref cache_FixAStr,List_temps,base_list,From_idx,To_idx);
         }
      public override ArrayAny Clone_array( )
         {
         return new FixAStr(Items().ToArray());
         }
      }
   public class ArrayByte:ArrayOf<byte>
      {
      public virtual byte get_byte( int index)
         {
         return get_item(index);
         }
      public byte get_byte( long index)
         {
         return get_byte(Index(index));
         }
      public virtual void set_byte( int index, byte value)
         {
         set_item(index,value);
         }
      public void set_byte( long index, byte value)
         {
         set_byte(Index(index),value);
         }
      // copies count elements from index start on into dest
      public void ToBytes( byte[] dest, int start, int count)
         {
         if (!Is_fixed && Starting == 0 && start >= 0 && start + count <= Base.Count )
            {
            Base.CopyTo(start, dest, 0, count);
            return;
            }
         for (int i = 0 ; i < count ; i++ )
            {
            dest[i] = get_item(start + i) ;
            }
         }
      }
   public class DynAByte:ArrayByte
      {
      public DynAByte( )
         {
         this.Base = new List<byte> () ;
         }
      public static DynAByte new_DynAByte( )
         {
         return new DynAByte();
         }
      public void Reallocate( int new_size)
         {
         Allocate(new_size);
         }
      public override ArrayAny Create_empty_array( )
         {
         return new DynAByte();
         }
      public override ArrayAny Clone_array( )
         {
         DynAByte newarr = new DynAByte () ;
         newarr.Base.AddRange(Items());
         return newarr;
         }
      }
   public class FixAByte:ArrayByte
      {
      [ThreadStatic]
      public static CacheOfArrays cache_FixAByte ;
      public FixAByte( )
         {
         Init_own(new byte[0]);
         }
      public FixAByte( int n)
         {
         Init_own(new byte[Math.Max(0, n)]);
         }
      public FixAByte( ArrayByte base_list, int From_idx, int To_idx)
         {
         Init_range(base_list,From_idx,To_idx);
         }
      public static FixAByte new_FixAByte( List<ArrayAny> List_temps, ArrayByte base_list, long From_idx, long To_idx)
         {
         return New_range<FixAByte>(ref cache_FixAByte,List_temps,base_list,From_idx,To_idx);
         }
      public override ArrayAny Clone_array( )
         {
         FixAByte newarr = new FixAByte () ;
         newarr.Init_own(Items());
         return newarr;
         }
      }
   public class ArrayReal:ArrayOf<double>
      {
      public virtual double get_real( int index)
         {
         return get_item(index);
         }
      public double get_real( long index)
         {
         return get_real(Index(index));
         }
      public virtual void set_real( int index, double value)
         {
         set_item(index,value);
         }
      public void set_real( long index, double value)
         {
         set_real(Index(index),value);
         }
      }
   public class DynAReal:ArrayReal
      {
      public DynAReal( )
         {
         this.Base = new List<double> () ;
         }
      public static DynAReal new_DynAReal( )
         {
         return new DynAReal();
         }
      public override ArrayAny Create_empty_array( )
         {
         return new DynAReal();
         }
      public override ArrayAny Clone_array( )
         {
         DynAReal newarr = new DynAReal () ;
         newarr.Base.AddRange(Items());
         return newarr;
         }
      }
   public class FixAReal:ArrayReal
      {
      [ThreadStatic]
      public static CacheOfArrays cache_FixAReal ;
      public FixAReal( )
         {
         Init_own(new double[0]);
         }
      public FixAReal( int n)
         {
         Init_own(new double[Math.Max(0, n)]);
         }
      public FixAReal( ArrayReal base_list, int From_idx, int To_idx)
         {
         Init_range(base_list,From_idx,To_idx);
         }
      public static FixAReal new_FixAReal( List<ArrayAny> List_temps, ArrayReal base_list, long From_idx, long To_idx)
         {
         return New_range<FixAReal>(ref cache_FixAReal,List_temps,base_list,From_idx,To_idx);
         }
      public override ArrayAny Clone_array( )
         {
         FixAReal newarr = new FixAReal () ;
         newarr.Init_own(Items());
         return newarr;
         }
      }
   public class ArrayBool:ArrayOf<bool>
      {
      public virtual bool get_bool( int index)
         {
         return get_item(index);
         }
      public virtual void set_bool( int index, bool value)
         {
         set_item(index,value);
         }
      }
   public class DynABool:ArrayBool
      {
      public DynABool( )
         {
         this.Base = new List<bool> () ;
         }
      public static DynABool new_DynABool( )
         {
         return new DynABool();
         }
      public override ArrayAny Create_empty_array( )
         {
         return new DynABool();
         }
      public override ArrayAny Clone_array( )
         {
         DynABool newarr = new DynABool () ;
         newarr.Base.AddRange(Items());
         return newarr;
         }
      }
   public class FixABool:ArrayBool
      {
      public FixABool( )
         {
         Init_own(new bool[0]);
         }
      // n elements, all false
      public FixABool( int n)
         {
         Init_own(new bool[Math.Max(0, n)]);
         }
      public FixABool( ArrayBool base_list, int From_idx, int To_idx)
         {
         Init_range(base_list,From_idx,To_idx);
         }
      public override ArrayAny Clone_array( )
         {
         FixABool newarr = new FixABool () ;
         newarr.Init_own(Items());
         return newarr;
         }
      }
   // fixed int array or range view over a DynAInt (the FixAObj of the existing ArrayInt family)
   public class FixAInt:ArrayInt
      {
      [ThreadStatic]
      public static CacheOfArrays cache_FixAInt ;
      public DynAInt BaseList ;
      public int Starting ;
      public int Count_items ;
      public bool Is_range ;
      public override long get_int( int index)
         {
         if ((uint)index >= (uint)Count_items )
            {
            return 0L;
            }
         return BaseList.get_int(Starting + index);
         }
      public override void set_int( int index, long value)
         {
         if ((uint)index >= (uint)Count_items )
            {
            return;
            }
         BaseList.set_int(Starting + index,value);
         }
      public override int Count
         {
         get 
            {
            return Count_items;
            }
         }
      public override int IndexOf( long value)
         {
         for (int i = 0 ; i < Count_items ; i++ )
            {
            if (get_int(i) == value )
               {
               return i;
               }
            }
         return -1;
         }
      public override void Clear( )
         {
         if (this.Is_range == false )
            {
            this.BaseList.Dispose();
            }
         this.Count_items = 0 ;
         }
      public override void Swap( int i, int j)
         {
         if ((uint)i >= (uint)Count || (uint)j >= (uint)Count )
            {
            return;
            }
         long Save_item = get_int(i) ;
         set_int(i,get_int(j));
         set_int(j,Save_item);
         }
      public override void Allocate( int New_size)
         {
         if (Is_range )
            {
            return;
            }
         BaseList.Allocate(New_size);
         this.Count_items = BaseList.Count ;
         }
      // n zeros
      public FixAInt( int n)
         {
         BaseList = new DynAInt() ;
         BaseList.Allocate(n);
         this.Count_items = BaseList.Count ;
         }
      public FixAInt( ArrayInt base_list, int From_idx, int To_idx)
         {
         Set_range(base_list,From_idx,To_idx);
         }
      void Set_range( ArrayInt base_list, long From_idx, long To_idx)
         {
         int n = base_list.Count ;
         if (From_idx < 0 )
            {
            From_idx = 0 ;
            }
         if (From_idx > n )
            {
            From_idx = n ;
            }
         if (To_idx >= n )
            {
            To_idx = n - 1 ;
            }
         this.Is_range = true;
         if (base_list is FixAInt )
            {
            BaseList = ((FixAInt)base_list).BaseList;
            this.Starting = (int)From_idx + ((FixAInt)base_list).Starting ;
            }
         else
            {
            BaseList = (DynAInt) base_list;
            this.Starting = (int)From_idx ;
            }
         this.Count_items = (int)Math.Max(0, To_idx - From_idx + 1) ;
         }
      // efficient caching
      public static FixAInt new_FixAInt( List<ArrayAny> List_temps, ArrayInt base_list, long From_idx, long To_idx)
         {
         FixAInt FixA ;
         if (FixAInt.cache_FixAInt == null )
            {
            FixAInt.cache_FixAInt = new AL4.CacheOfArrays () ;
            }
         if (FixAInt.cache_FixAInt.list.Count > 0 )
            {
            FixA = (FixAInt)FixAInt.cache_FixAInt.list[FixAInt.cache_FixAInt.list.Count- 1];
            FixAInt.cache_FixAInt.list.RemoveAt(FixAInt.cache_FixAInt.list.Count- 1);
            }
         else
            {
            FixA = new AL4.FixAInt (0) ;
            FixA.Temps = cache_FixAInt;
            }
         FixA.Set_range(base_list,From_idx,To_idx);
         if (List_temps != null )
            {
            List_temps.Add(FixA);
            }
         return FixA;
         }
      public override ArrayAny Clone_array( )
         {
         FixAInt newarr = new AL4.FixAInt (0) ;
         for (int i = 0 ; i < Count ; i++ )
            {
            newarr.BaseList.Add(get_int(i));
            }
         newarr.Count_items = Count ;
         return newarr;
         }
      }
}
