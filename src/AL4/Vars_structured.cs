using System;
using System.Collections.Generic;
using System.Windows.Forms;
namespace AL4
{
   public class Methods_AL4_object
      {
      public static int Debug_all_methods_counter ;
      public int Debug_Total_methods_index ;
      public AL4_object This_obj ;
      public static long CNT_CONSTRUCT ;
      public static long CNT_DESTRUCT ;
      public Methods_AL4_object( )
         {
         this.Debug_Total_methods_index = Debug_all_methods_counter++ ;
         }
      public virtual void Erase( )
         {
         if (This_obj == null )
            {
            return;
            }
         if (This_obj.children != null )
            {
            foreach (Ref_obj child_ref in This_obj.children )
               {
               if (child_ref.Migrated_ref != null )
                  {
                  System.Threading.Thread.BeginCriticalRegion();
                  try
                     {
                     child_ref.Count = 0;
                     if (child_ref.Migrated_ref != null )
                        {
                        continue;
                        }
                     }
                  finally
                     {
                     System.Threading.Thread.EndCriticalRegion();
                     }
                  }
               child_ref.Obj.DO.Erase();
               }
            this.This_obj.children.Clear();
            }
         DESTRUCT();
         this.This_obj.children = null;
            {
            Ref_obj none_ref = this.This_obj.NONE_obj_instance();
            this.This_obj.weak_link.Obj = none_ref.Obj ;
            this.This_obj.hard_link.Obj = none_ref.Obj ;
            this.This_obj.write =  none_ref.Obj.write;
            this.This_obj.hard_link = none_ref ;
            this.This_obj.weak_link = none_ref ;
            this.This_obj = null ;
            }
         }
      public Methods_AL4_object( AL4_object  obj_this )
         {
         this.This_obj = obj_this ;
         }
      // the object's hard link and store target, for method bodies that name them unqualified
      public Ref_obj hard_link
         {
         get 
            {
            return this.This_obj.hard_link ;
            }
         }
      public Write_target write
         {
         get 
            {
            return new Write_target(this.This_obj.write) ;
            }
         }
      public virtual void CONSTRUCT( )
         {
         CNT_CONSTRUCT++;
         }
      public virtual void DESTRUCT( )
         {
         CNT_DESTRUCT++;
         }
      }
   public class Noneclass_AL4_object:Methods_AL4_object
      {
      public override void Erase( )
         {
         }
      public Noneclass_AL4_object( AL4_object  obj_this ) : base(obj_this)
         {
         }
      }
   public class Ref_obj
      {
      public AL4_object Obj ;
      public int fCount ;
      public int Thread_handle ;
      public Ref_obj Migrated_ref ;
      public Ref_obj Parent_ref ;
      public int Count
         {
         get 
            {
            return this.fCount ;
            }
         set 
            {
            this.fCount = value ;
            }
         }
      public Ref_obj(AL4_object  obj, int  count)
         {
         this.Obj = obj ;
         this.Count = count ;
         }
      public Ref_obj(AL4_object  obj, uint  count) : this(obj, (int)count)
         {
         }
      // a variable that holds a hard reference to obj (the style of Methods_C_Collage_viewer.keys_and_double_click.cs:
      // new Ref_obj(x); v.Assign_hard(y); v.Ref_dec_hard())
      public Ref_obj(AL4_object  obj) : this(obj, 2)
         {
         obj.hard_link.Count +=  2;
         }
      public Ref_obj(Ref_obj  initial) : this(initial.Obj)
         {
         }
      // this := o (hard reference). When this Ref_obj is the old object's own hard link (a field holding a structure),
      // the old object gets a handle of its own first, so that only this variable is rebound.
      public void Assign_hard( AL4_object  o)
         {
         AL4_object old = this.Obj ;
         if (old == o )
            {
            return;
            }
         if (old.hard_link == this )
            {
            if (old.Is_NONE_object || this.Count < 0 )
               {
               // the shared handle of a NONE (protected) object can not be rebound
               return;
               }
            old.hard_link = new Ref_obj(old, this.Count) ;
            }
         o.hard_link.Count +=  2;
         this.Obj = o ;
         old.hard_link.Ref_dec_hard();
         }
      // the store target of the object (r.write._obj == r.Obj.write)
      public Write_target write
         {
         get 
            {
            return new Write_target(this.Obj.write) ;
            }
         }
      // typed accessors used by Methods_C_Edit_collage_print.cs: r.As_C_X == (C_X)r.Obj
      public AL4.Structure_any As_AL4_Structure_any => (AL4.Structure_any)Obj;
      public AL4_project.C_Additional_collage As_C_Additional_collage => (AL4_project.C_Additional_collage)Obj;
      public AL4_project.C_Bitmap As_C_Bitmap => (AL4_project.C_Bitmap)Obj;
      public AL4_project.C_Button As_C_Button => (AL4_project.C_Button)Obj;
      public AL4_project.C_Canvas As_C_Canvas => (AL4_project.C_Canvas)Obj;
      public AL4_project.C_Collage_viewer As_C_Collage_viewer => (AL4_project.C_Collage_viewer)Obj;
      public AL4_project.C_Edit_collage_print.St_card As_C_Edit_collage_print_St_card => (AL4_project.C_Edit_collage_print.St_card)Obj;
      public AL4_project.C_Form.St_key_info As_C_Form_St_key_info => (AL4_project.C_Form.St_key_info)Obj;
      public AL4_project.C_Geometry.St_point As_C_Geometry_St_point => (AL4_project.C_Geometry.St_point)Obj;
      public AL4_project.C_Geometry.St_rect As_C_Geometry_St_rect => (AL4_project.C_Geometry.St_rect)Obj;
      public AL4_project.C_Gif As_C_Gif => (AL4_project.C_Gif)Obj;
      public AL4_project.C_Image As_C_Image => (AL4_project.C_Image)Obj;
      public AL4_project.C_Paintbox As_C_Paintbox => (AL4_project.C_Paintbox)Obj;
      public AL4_project.C_Print_dialog As_C_Print_dialog => (AL4_project.C_Print_dialog)Obj;
      public AL4_project.C_Timer As_C_Timer => (AL4_project.C_Timer)Obj;
      public void Ref_dec_weak( )
         {
         this.Obj.weak_link.Count -= 2;
         }
      public virtual void Ref_dec_hard( )
         {
         //auto erase = works only for references to objets and objects having vars. see below.
         //whenever the refcount drops to Zero, the object is auto-destructed...
         this.Obj.hard_link.Count -= 2;
         if (this.Obj.hard_link.Count == 0 )
            {
            Ref_obj save_hr = this.Obj.hard_link;
            int save_count = save_hr.Count ;
            this.Obj.hard_link.Count |= 1 ;
            //if count could be set to Zero back, the protection against erasing
            //but sometimes, the object has been erased
            this.Obj.DO.Erase();
            save_hr.Count = save_count ;
            }
         }
      public void Discard_struct( )
         {
         if (this.Obj.Is_NONE_object )
            {
            return;
            }
         Ref_obj ref_hard = this.Obj.hard_link ;
         ref_hard.Count = 2 ;
         ref_hard.Ref_dec_hard();
         }
      public Ref_obj Owned_by( Ref_obj  owner )
         {
         if (owner.Obj.Is_NONE_object )
            {
            return this;
            }
         if (owner.Obj.children == null )
            {
            owner.Obj.children = new System.Collections.Generic.List<AL4.Ref_obj> () ;
            }
         owner.Obj.children.Add(this);
         this.Count |= 1 ;
         return this;
         }
      }
   // what `write` names in the Methods_C_Collage_viewer.keys_and_double_click.cs style (r.write._obj, write._obj)
   public struct Write_target
      {
      public AL4_object _obj ;
      public Write_target( AL4_object  obj)
         {
         this._obj = obj ;
         }
      }
   public static class Handle_list<T>
      {
      public static int Count( List<T>  list)
         {
         return list.Count;
         }
      }
   public class Record_any
      {
      public virtual void copy( Record_any  source)
         {
         //stub
         }
      public virtual Record_any Clone( )
         {
         Record_any newobj ;
         //stub
         newobj = null;
         return newobj;
         }
      }
   public class Structure_any:AL4_object
      {
      public static Ref_obj Dismiss_structure( ref Ref_obj  source)
         {
         Structure_any Obj_source = (Structure_any) source.Obj ;
         source = source.Obj.NONE_obj_instance() ;
         return Obj_source.hard_link ;
         }
      public static Ref_obj Dismiss_array_item( ArrayObjHard  array, int Index)
         {
         Structure_any Obj_source = (Structure_any) array.get_obj(Index).Obj ;
         if (!Obj_source.Is_NONE_object )
            {
            array.set_obj(Index,Obj_source.NONE_obj_instance()) ;
            }
         return Obj_source.hard_link ;
         }
      public override Ref_obj Clone( )
         {
         return null;
         }
      }
   public class ArrayAny
      {
      public static int MAX_CACHED_ARRAYS= 1024 ;
      public CacheOfArrays Temps ;
      [System.ThreadStatic]
      public static System.Collections.Generic.List<System.Collections.Generic.List<AL4.ArrayAny>> List_lists_temps = new System.Collections.Generic.List<System.Collections.Generic.List<AL4.ArrayAny>> () ;
      public virtual void Clear( )
         {
         }
      public static void release_temp_lists( List<ArrayAny>  List)
         {
         for (int i = List.Count- 1 ; i >= 0 ; i-- )
            {
            ArrayAny arr = List[i];
            arr.Clear();
            CacheOfArrays cache_arr = arr.Temps ;
            if (cache_arr != null )
               {
               if (cache_arr.list.Count < MAX_CACHED_ARRAYS )
                  {
                  cache_arr.list.Add(arr);
                  }
               }
            }
         List.Clear();
         List_lists_temps.Add(List);
         }
      public static void clear_list_temps( List<ArrayAny>  List)
         {
         for (int i = List.Count- 1 ; i >= 0 ; i-- )
            {
            ArrayAny arr = List[i];
            arr.Clear();
            CacheOfArrays cache_arr = arr.Temps ;
            if (cache_arr != null )
               {
               if (cache_arr.list.Count < MAX_CACHED_ARRAYS )
                  {
                  cache_arr.list.Add(arr);
                  }
               }
            }
         List.Clear();
         }
      public static List<ArrayAny> allocate_list_temps( )
         {
         List<ArrayAny> arr_array ;
         if (List_lists_temps == null )
            {
            List_lists_temps = new System.Collections.Generic.List<System.Collections.Generic.List<AL4.ArrayAny>> () ;
            }
         if (List_lists_temps.Count > 0 )
            {
            arr_array =  List_lists_temps[List_lists_temps.Count- 1] ;
            List_lists_temps.RemoveAt(List_lists_temps.Count- 1) ;
            return arr_array;
            }
         List<ArrayAny> NewList = new System.Collections.Generic.List<AL4.ArrayAny> ();
         return NewList;
         }
      //retain count of elements
      public virtual int Count
         {
         get 
            {
            return 0;
            }
         }
      public virtual void Delete( int index)
         {
         }
      public virtual void Delete_range( int index, long count)
         {
         long del_count ;
         if (index < 0 )
            {
            count +=  index;
            index = 0 ;
            }
         if (index == 0 )
            {
            if (count >= Count )
               {
               //clear the whole array
               Clear();
               return;
               }
            }
         for (del_count = 0 ; del_count < count ; )
            {
            if (index >= Count )
               {
               return;
               }
            Delete(index);
            del_count++ ;
            }
         }
      // AL4 ints are 64-bit: the generated code also passes long indexes
      public static int Index( long index)
         {
         return index < int.MinValue ? int.MinValue : index > int.MaxValue ? int.MaxValue : (int)index;
         }
      public void Delete_range( long index, long count)
         {
         Delete_range(Index(index), count);
         }
      public void Delete( long index)
         {
         Delete(Index(index));
         }
      //create empty array
      public virtual ArrayAny Create_empty_array( )
         {
         return this;
         }
      public virtual ArrayAny Clone_array( )
         {
         return null;
         }
      public virtual ArrayAny Clone_struct_array( )
         {
         // recursively clones the structures in the array...
         return null;
         }
      public virtual void Allocate( int New_capacity)
         {
         }
      }
   public class CacheOfArrays
      {
      public List<ArrayAny> list = new System.Collections.Generic.List<AL4.ArrayAny> () ;
      }
   public class ArrayObjHard:ArrayAny
      {
      public Ref_obj none_obj ;
      public bool is_array_of_struc ;
      public virtual Ref_obj get_obj( int index)
         {
         return null;
         }
      public virtual void set_obj( int index, Ref_obj  value)
         {
         }
      public Ref_obj get_obj( long index)
         {
         return get_obj(Index(index));
         }
      public void set_obj( long index, Ref_obj  value)
         {
         set_obj(Index(index),value);
         }
      public void Swap( long i, long j)
         {
         Swap(Index(i),Index(j));
         }
      public virtual void Add( Ref_obj  X)
         {
         }
      public virtual void Insert( int index, Ref_obj  X)
         {
         }
      public override void Clear( )
         {
         }
      public override int Count
         {
         get 
            {
            return 0;
            }
         }
      public ArrayObjHard( Ref_obj  none):base()
         {
         this.none_obj = none ;
         }
      public virtual int IndexOf( Ref_obj  Obj)
         {
         return -1;
         }
      public void Dispose( )
         {
         if (this.is_array_of_struc )
            {
            ((DynAObjHard)this).Clear_struc();
            }
         else
            {
            Clear();
            }
         }
      public bool Contains( Ref_obj  Obj)
         {
         return (this.IndexOf(Obj) >= 0);
         }
      public virtual void Remove( Ref_obj  Obj)
         {
            // stub
         }
      public virtual void Swap( int i, int j)
         {
            // stub
         }
      }
   public class DynAObjHard:ArrayObjHard
      {
      public List<Ref_obj> Base ;
      public override Ref_obj get_obj( int index)
         {
         if ((uint)index >= (uint)Count )
            {
            return none_obj;
            }
         return Base[index];
         }
      public override void set_obj( int index, Ref_obj  value)
         {
         Ref_obj save_item ;
         if ((uint)index >= (uint)Count )
            {
            return;
            }
         save_item = Base[index] ;
         Base[index] = value;
         // acquire refs after release
         value.Obj.hard_link.Count +=  2;
         // release refs
         save_item.Ref_dec_hard();
         }
      public void Remove_struc( Ref_obj  Obj)
         {
         int i ;
         for (i = Count- 1 ; i >= 0 ; i-- )
            {
            if (this.Base[i].Obj == Obj.Obj )
               {
               Obj.Discard_struct();
               Base.RemoveAt(i);
               }
            }
         }
      public virtual void Delete_range_struc( int index, long count)
         {
         long del_count ;
         if (index < 0 )
            {
            count +=  index;
            index = 0 ;
            }
         if (index == 0 )
            {
            if (count >= Count )
               {
               //clear the whole array
               Clear_struc();
               return;
               }
            }
         for (del_count = 0 ; del_count < count ; )
            {
            if (index >= Count )
               {
               return;
               }
            Del_struc(index);
            del_count++ ;
            }
         }
      public void Clear_struc( )
         {
         for (int i = Count- 1 ; i >= 0 ; i-- )
            {
            //because we know its a DynAStruct
            Ref_obj u = this.get_obj(i);
            u.Count = 2 ;
            }
         Clear();
         }
      public override void Add( Ref_obj  X)
         {
         Base.Add(X);
         X.Obj.hard_link.Count +=  2;
         }
      public override void Insert( int index, Ref_obj  X)
         {
         if (index < 0 )
            {
            return;
            }
         if (index > Base.Count )
            {
            index = Base.Count ;
            }
         Base.Insert(index,X);
         X.Obj.hard_link.Count +=  2;
         }
      public void Ref_dec_last( )
         {
         if (Count == 0 )
            {
            return;
            }
         this.get_obj(Count- 1).Ref_dec_hard();;
         }
      public override void Clear( )
         {
         for (int i = Count- 1 ; i >= 0 ; i-- )
            {
            Ref_obj u = this.get_obj(i);
            u.Ref_dec_hard();
            }
         this.Base.Clear();
         }
      public override int Count
         {
         get 
            {
            return Base.Count;
            }
         }
      public override int IndexOf( Ref_obj  Obj)
         {
         int i ;
         for (i = 0 ; i < Count ; i++ )
            {
            if (this.Base[i].Obj == Obj.Obj )
               {
               return i;
               }
            }
         return -1;
         }
      public override void Delete( int index)
         {
         Ref_obj Obj ;
         if ((uint)index >= (uint)Base.Count )
            {
            return;
            }
         Obj = Base[index] ;
         Obj.Ref_dec_hard();
         Base.RemoveAt(index);
         }
      public override void Remove( Ref_obj  Obj)
         {
         for (int i = Count- 1 ; i >= 0 ; i-- )
            {
            if (this.Base[i].Obj == Obj.Obj )
               {
               Base.RemoveAt(i);
               Obj.Ref_dec_hard();
               }
            }
         }
      public static DynAObjHard new_DynAObjHard( Ref_obj  none)
         {
         DynAObjHard newarr = new AL4.DynAObjHard (none) ;
         return newarr;
         }
      public static DynAObjHard new_DynAStruct( Ref_obj  none)
         {
         DynAObjHard newarr = new AL4.DynAObjHard (none) ;
         newarr.is_array_of_struc = true ;
         return newarr;
         }
      public DynAObjHard( Ref_obj  none):base(none)
         {
         this.Base = new System.Collections.Generic.List<AL4.Ref_obj> () ;
         }
      public override void Swap( int i, int j)
         {
         if ((uint)i >= (uint)Count )
            {
            return;
            }
         if ((uint)j >= (uint)Count )
            {
            return;
            }
         Ref_obj Save_item = Base[i] ;
         Ref_obj this_j = Base[j] ;
         Base[i] = this_j;
         Base[j] = Save_item;
         }
      //create empty array
      public override ArrayAny Create_empty_array( )
         {
         return new DynAObjHard(this.none_obj);
         }
      public override ArrayAny Clone_array( )
         {
         int i ;
         DynAObjHard newarr = new AL4.DynAObjHard (this.none_obj) ;
         for (i = 0 ; i < Count ; i++ )
            {
            newarr.Add(get_obj(i));
            }
         return newarr;
         }
      public override ArrayAny Clone_struct_array( )
         {
         DynAObjHard newarr = new AL4.DynAObjHard (none_obj) ;
         for (int i = 0 ; i < Count ; i++ )
            {
            newarr.Add(((Structure_any)this.get_obj(i).Obj).Clone());
            }
         return newarr;
         }
      public override void Allocate( int New_size)
         {
         int i ;
         if (New_size < 0 )
            {
            New_size = 0 ;
            }
         if (Count < New_size )
            {
            Base.Capacity = New_size;
            }
         for (i = Count ; i < New_size ; i++ )
            {
            this.Base.Add(this.none_obj);
            }
         for (i = Count- 1 ; i >= New_size ; i-- )
            {
            Delete(i);
            }
         }
      public void Del_struc( long index)
         {
         Del_struc(Index(index));
         }
      public void Del_struc( int index)
         {
         if ((ulong) (uint) index >= (ulong)this.Count )
            {
            return;
            }
         this.get_obj(index).Discard_struct();
         Base.RemoveAt(index);
         }
      }
   public class DynAObjWeak:DynAObjHard
      {
      public override Ref_obj get_obj( int index)
         {
         if ((uint)index >= (uint)Count )
            {
            return none_obj;
            }
         return Base[index];
         }
      public override void set_obj( int index, Ref_obj  value)
         {
         Ref_obj save_item ;
         if ((uint)index >= (uint)Count )
            {
            return;
            }
         save_item = Base[index] ;
         Base[index] = value;
         // acquire refs after release
         value.Obj.weak_link.Count +=  2;
         // release refs
         save_item.Ref_dec_weak();
         }
      public override void Add( Ref_obj  X)
         {
         Base.Add(X);
         X.Obj.weak_link.Count +=  2;
         }
      public override void Insert( int index, Ref_obj  X)
         {
         if (index < 0 )
            {
            return;
            }
         if (index > Base.Count )
            {
            index = Base.Count ;
            }
         Base.Insert(index,X);
         X.Obj.weak_link.Count +=  2;
         }
      public override void Clear( )
         {
         for (int i = Count- 1 ; i >= 0 ; i-- )
            {
            Ref_obj u = this.get_obj(i);
            u.Ref_dec_weak();
            }
         this.Base.Clear();
         }
      public override void Delete( int index)
         {
         Ref_obj Obj ;
         if ((uint)index >= (uint)Count )
            {
            return;
            }
         Obj = Base[index] ;
         Obj.Ref_dec_weak();
         Base.RemoveAt(index);
         }
      public override void Remove( Ref_obj  Obj)
         {
         int i ;
         for (i = Count- 1 ; i >= 0 ; i-- )
            {
            if (this.Base[i] == Obj )
               {
               Obj.Ref_dec_weak();
               Base.RemoveAt(i);
               }
            }
         }
      public static DynAObjWeak new_DynAObjWeak( Ref_obj  none)
         {
         DynAObjWeak newarr = new AL4.DynAObjWeak (none) ;
         return newarr;
         }
      public DynAObjWeak( Ref_obj  none):base(none)
         {
         this.none_obj = none ;
         }
      //create empty array
      public override ArrayAny Create_empty_array( )
         {
         return new DynAObjWeak(this.none_obj);
         }
      public override ArrayAny Clone_array( )
         {
         int i ;
         DynAObjWeak newarr = new AL4.DynAObjWeak (this.none_obj) ;
         for (i = 0 ; i < Count ; i++ )
            {
            newarr.Add(get_obj(i));
            }
         return newarr;
         }
      }
   // fixed array -- a range view over a dynamic array
   public class FixAObj:ArrayObjHard
      {
      [System.ThreadStatic]
      public static CacheOfArrays cache_FixAObj = new CacheOfArrays () ;
      public DynAObjHard BaseList ;
      public int Starting ;
      public int Count_items ;
      public bool Is_range ;
      public override Ref_obj get_obj( int index)
         {
         if ((uint)index >= (uint)Count_items )
            {
            return BaseList.none_obj;
            }
         return BaseList.Base[Starting + index];
         }
      public override void set_obj( int index, Ref_obj  value)
         {
         if ((uint)index >= (uint)Count_items )
            {
            return;
            }
         BaseList.set_obj(Starting + index,value);
         }
      public override int Count
         {
         get 
            {
            return Count_items;
            }
         }
      public override int IndexOf( Ref_obj  Obj)
         {
         for (int i = Starting ; i < Starting + Count_items ; i++ )
            {
            if (BaseList.Base[i].Obj == Obj.Obj )
               {
               return i - Starting ;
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
      public void Nullify( )
         {
         for (int i = 0 ; i < Count ; i++ )
            {
            set_obj(i,none_obj);
            }
         }
      // can be called only for base list...
      // the FixAObj is created to call this method, and be discarded immediatly
      public FixAObj( int N_ignored_use_0):base(AL4_object.NoneObj_AL4_object.hard_link)
         {
         BaseList = new DynAObjHard(AL4_object.NoneObj_AL4_object.hard_link) ;
         }
      public FixAObj( Ref_obj  none):base(none)
         {
         BaseList = new DynAObjHard(none) ;
         }
      public FixAObj( DynAObjHard  base_list, int From_idx, int To_idx):base(base_list.none_obj)
         {
         this.Is_range = true;
         BaseList = base_list;
         Starting = From_idx ;
         this.Count_items = To_idx - From_idx + 1 ;
         }
      public FixAObj( FixAObj  base_list, int From_idx, int To_idx):base(base_list.none_obj)
         {
         //temp FixAObj through FixAObj's recursive
         this.Is_range = true;
         BaseList = base_list.BaseList;
         this.Starting = From_idx + base_list.Starting ;
         this.Count_items = To_idx + 1 - From_idx ;
         if (this.Count_items < 0 )
            {
            this.Count_items = 0 ;
            }
         }
      public FixAObj( ArrayObjHard  base_list, int From_idx, int To_idx):base(base_list.none_obj)
         {
         if (base_list is FixAObj )
            {
            //temp FixAObj through FixAObj's recursive
            this.Is_range = true;
            BaseList = ((FixAObj)base_list).BaseList;
            this.Starting = From_idx + ((FixAObj)base_list).Starting ;
            this.Count_items = To_idx + 1 - From_idx ;
            }
         else
            {
            this.Is_range = true;
            BaseList = (DynAObjHard) base_list;
            this.Starting = From_idx ;
            this.Count_items = To_idx - From_idx + 1 ;
            }
         if (this.Count_items < 0 )
            {
            this.Count_items = 0 ;
            }
         }
      ~FixAObj( )
         {
         Dispose();
         BaseList = null ;
         }
      public override void Swap( int i, int j)
         {
         if ((uint)i >= (uint)Count )
            {
            return;
            }
         if ((uint)j >= (uint)Count )
            {
            return;
            }
         Ref_obj Save_item = BaseList.Base[Starting + i] ;
         Ref_obj Obj_j = BaseList.Base[Starting + j] ;
         
         BaseList.Base[Starting + i] = Obj_j;
         BaseList.Base[Starting + j] = Save_item;
         }
      // efficient caching
      public static FixAObj new_FixAObj( List<ArrayAny>  List_temps, DynAObjHard  base_list, int From_idx, int To_idx)
         {
         FixAObj FixA ;
         FixA = null;
         if (FixAObj.cache_FixAObj == null )
            {
            FixAObj.cache_FixAObj = new AL4.CacheOfArrays () ;
            }
         if (FixAObj.cache_FixAObj.list.Count > 0 )
            {
            FixA = (FixAObj)FixAObj.cache_FixAObj.list[FixAObj.cache_FixAObj.list.Count- 1];
            FixAObj.cache_FixAObj.list.RemoveAt(FixAObj.cache_FixAObj.list.Count- 1);
            }
         else
            {
            FixA = new AL4.FixAObj (base_list,From_idx,To_idx) ;
            //the cache of objects of type FixAObj
            FixA.Temps = cache_FixAObj;
            }
         FixA.BaseList = base_list;
         if (From_idx < 0 )
            {
            From_idx = 0 ;
            }
         if (From_idx > base_list.Count )
            {
            From_idx = base_list.Count ;
            }
         if (To_idx >= base_list.Count )
            {
            To_idx = base_list.Count - 1 ;
            }
         FixA.Starting = From_idx ;
         FixA.Count_items = To_idx - From_idx + 1 ;
         if (List_temps != null )
            {
            List_temps.Add(FixA);
            }
         return FixA;
         }
      // efficient caching
      public static FixAObj new_FixAObj( List<ArrayAny>  List_temps, FixAObj  base_list, int From_idx, int To_idx)
         {
         FixAObj FixA ;
         FixA = null;
         if (FixAObj.cache_FixAObj == null )
            {
            FixAObj.cache_FixAObj = new AL4.CacheOfArrays () ;
            }
         if (FixAObj.cache_FixAObj.list.Count > 0 )
            {
            FixA = (FixAObj)FixAObj.cache_FixAObj.list[FixAObj.cache_FixAObj.list.Count- 1];
            FixAObj.cache_FixAObj.list.RemoveAt(FixAObj.cache_FixAObj.list.Count- 1);
            }
         else
            {
            FixA = new AL4.FixAObj (base_list,From_idx,To_idx) ;
            //the cache of objects of type FixAObj
            FixA.Temps = cache_FixAObj;
            }
         FixA.BaseList = base_list.BaseList;
         if (From_idx < 0 )
            {
            From_idx = 0 ;
            }
         if (From_idx > base_list.Count )
            {
            From_idx = base_list.Count ;
            }
         if (To_idx >= base_list.Count )
            {
            To_idx = base_list.Count - 1 ;
            }
         FixA.Starting = From_idx + base_list.Starting ;
         FixA.Count_items = To_idx - From_idx + 1 ;
         if (List_temps != null )
            {
            List_temps.Add(FixA);
            }
         return FixA;
         }
      public static FixAObj new_FixAObj( List<ArrayAny>  List_temps, ArrayObjHard  base_array_obj, int From_idx, int To_idx)
         {
         if (base_array_obj is DynAObjHard )
            {
            return new_FixAObj(List_temps,(DynAObjHard)base_array_obj,From_idx,To_idx);
            }
         else if (base_array_obj is FixAObj )
            {
            return new_FixAObj(List_temps,(FixAObj)base_array_obj,From_idx,To_idx);
            }
         throw new System.Exception ("Incorrect array parameter type to create FixAObj");
         }
      public override ArrayAny Clone_array( )
         {
         int i ;
         FixAObj newarr = new AL4.FixAObj (none_obj) ;
         newarr.BaseList = new DynAObjHard(none_obj);
         for (i = 0 ; i < Count ; i++ )
            {
            newarr.BaseList.Add(get_obj(i));
            }
         newarr.Count_items = Count ;
         return newarr;
         }
      public override ArrayAny Clone_struct_array( )
         {
         FixAObj newarr = new AL4.FixAObj (none_obj) ;
         newarr.BaseList = new DynAObjHard(none_obj);
         for (int i = 0 ; i < Count ; i++ )
            {
            newarr.BaseList.Add(((Structure_any)this.get_obj(i).Obj).Clone());
            }
         newarr.Count_items = Count ;
         return newarr;
         }
      }
   public class ArrayInt:ArrayAny
      {
      public long this[int index]
         {
         get 
            {
            return get_int(index);
            }
         set 
            {
            set_int(index,value);
            }
         }
      public virtual long get_int( int index)
         {
         return 0;
         }
      public virtual void set_int( int index, long value)
         {
         }
      public long get_int( long index)
         {
         return get_int(Index(index));
         }
      public void set_int( long index, long value)
         {
         set_int(Index(index),value);
         }
      public void Swap( long i, long j)
         {
         Swap(Index(i),Index(j));
         }
      public virtual void Add( long X)
         {
         }
      public virtual void Insert( int index, long X)
         {
         }
      public override void Clear( )
         {
         }
      public override int Count
         {
         get 
            {
            return 0;
            }
         }
      public virtual int IndexOf( long value)
         {
         return -1;
         }
      public virtual void Remove( long value)
         {
            // stub
         }
      public virtual void Set_capacity( int new_cap)
         {
            // stub
         }
      public virtual void Swap( int i, int j)
         {
            // stub
         }
      public void Dispose( )
         {
         Clear();
         }
      public bool Contains( long  value)
         {
         return (this.IndexOf(value) >= 0);
         }
      public virtual void Copy( int to_index, FixAInt  Source)
         {
         int j ;
         j = 0 ;
         for (int i = to_index ; i < to_index + Source.Count ; i++ )
            {
            if (i >= Count )
               {
               return;
               }
            this.set_int(i,Source[j++]);
            }
         }
      public virtual void Copy( int to_index, ArrayInt  Source, int from_start, int from_end)
         {
         int i ;
         int last_inex ;
         int count_copy ;
         i = from_start ;
         count_copy = from_end - from_start ;
         last_inex = to_index + count_copy ;
         if (last_inex > Count )
            {
            last_inex = Count - 1 ;
            }
         for (int j = to_index ; j <= last_inex ; j++ )
            {
            this.set_int(j,Source[i++]);
            }
         }
      public void Fill( int to_index, long  Value, int count_fill)
         {
         int i ;
         for (i = to_index ; i < to_index + count_fill ; i++ )
            {
            if (i >= Count )
               {
               return;
               }
            set_int(i,Value);
            }
         }
      public void Repeat( int to_index, ArrayInt  Source, int count_repeat)
         {
         int i ;
         for (int j = 0 ; j < count_repeat ; j++ )
            {
            for (i = 0 ; i < Source.Count ; i++ )
               {
               if (to_index >= Count )
                  {
                  return;
                  }
               set_int(to_index++,Source[i]);
               }
            }
         }
      public void Repeat( int to_index, ArrayInt  Source, int from_start, int from_end, int count_repeat)
         {
         int i ;
         for (int j = 0 ; j < count_repeat ; j++ )
            {
            for (i = from_start ; i <= from_end ; i++ )
               {
               if (to_index >= Count )
                  {
                  return;
                  }
               set_int(to_index++,Source[i]);
               }
            }
         }
      }
   public class DynAInt:ArrayInt
      {
      public List<long> Base ;
      public override long get_int( int index)
         {
         if ((uint)index >= (uint)Count )
            {
            return 0L;
            }
         return Base[index];
         }
      public override void set_int( int index, long value)
         {
         if ((uint)index >= (uint)Count )
            {
            return;
            }
         Base[index] = value;
         }
      public override void Add( long X)
         {
         Base.Add(X);
         }
      public override void Insert( int index, long X)
         {
         if (index < 0 )
            {
            return;
            }
         if (index > Base.Count )
            {
            index = Base.Count ;
            }
         Base.Insert(index,X);
         }
      public override void Clear( )
         {
         Base.Clear();
         }
      public override int Count
         {
         get 
            {
            return Base.Count;
            }
         }
      public override int IndexOf( long  value)
         {
         return this.Base.IndexOf(value);
         }
      public override void Delete( int index)
         {
         if ((uint)index >= (uint)Count )
            {
            return;
            }
         Base.RemoveAt(index);
         }
      public override void Remove( long value)
         {
         this.Base.Remove(value);
         }
      public override void Set_capacity( int new_cap)
         {
         Base.Capacity = new_cap;
         }
      public static DynAInt new_DynAInt( )
         {
         DynAInt newarr = new AL4.DynAInt () ;
         return newarr;
         }
      public DynAInt( )
         {
         this.Base = new System.Collections.Generic.List<long> () ;
         }
      public override void Swap( int i, int j)
         {
         if ((uint)i >= (uint)Count )
            {
            return;
            }
         if ((uint)j >= (uint)Count )
            {
            return;
            }
         long Save_item = Base[i] ;
         long this_j = Base[j] ;
         Base[i] = this_j;
         Base[j] = Save_item;
         }
      public override ArrayAny Create_empty_array( )
         {
         return new DynAInt();
         }
      public override ArrayAny Clone_array( )
         {
         int i ;
         DynAInt newarr = new AL4.DynAInt () ;
         for (i = 0 ; i < Count ; i++ )
            {
            newarr.Add(this.get_int(i));
            }
         return newarr;
         }
      public override void Allocate( int New_size)
         {
         int i ;
         if (New_size < 0 )
            {
            New_size = 0 ;
            }
         if (Count < New_size )
            {
            Base.Capacity = New_size;
            }
         for (i = Count ; i < New_size ; i++ )
            {
            Base.Add(0);
            }
         for (i = Count- 1 ; i >= New_size ; i-- )
            {
            Base.RemoveAt(i);
            }
         }
      }
}
