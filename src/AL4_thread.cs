/*
 * Moves AL4 object graphs between threads by swapping each object's hard and weak link references
 * for new ones stamped with a target thread's handle, and later swaps them back. The sending side
 * calls take_objects, which detaches each object, queues it in queue_input_objects and signals
 * data_arrive. The receiving side calls receive_objects, which drains the queue and relinks field
 * references through receive_single_object and rejoin_object_ref. yield_objects and
 * yield_single_object return objects to the side they came from. Execute_routine is the thread
 * body: it takes its C_Thread object, signals thread_started, runs it and then releases or yields
 * it. Queue and link changes mostly run under protect_take_yield.
 */
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO.Compression;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using AL4;

public class AL4_thread
{
public static List<AL4_thread> All_threads = new List<AL4_thread>();
public static int mainThreadId = 0;

public static object lock_All_threads = new object();

/// <summary>
/// Execute_routine increments this on entry and decrements it in finally, so the count also drops
/// when the routine throws.
/// </summary>
public static int Total_count_running_threads = 0;

public int C11 = 0;
// references to this thread handle (creator + thread); the slot in All_threads is freed at 0
public int count = 0;
public Thread thread = null;
public bool started_in_thread = false;
public int Thread_handle = 0;
public AL4_project.C_Thread ref_C_Thread = null;
/// <summary>
/// Created lazily by Execute_routine when the creator did not supply it, and set once the thread
/// holds its C_Thread object.
/// </summary>
public AutoResetEvent thread_started = null;

private object protect_take_yield = new object();
/// <summary>
/// Foreign hard references waiting for this thread; take_objects adds them and receive_objects
/// drains them.
/// </summary>
public List<AL4.Ref_obj> queue_input_objects = new List<AL4.Ref_obj>();
public AutoResetEvent data_arrive = null;

public void Execute_routine( object data )
{
	// count number of threads
	Total_count_running_threads++;
	
	try
	{
		Ref_obj X;
		
		lock (protect_take_yield)
		{
			// The C_Thread's own graph is taken without queueing and received at once, so its
			// fields are relinked before it runs; adding 2 records the hard reference held by this
			// routine.
			X = take_single_object(ref_C_Thread.hard_link, true, false);
			receive_single_object(X);
			X.Count += 2;
		}
		// signal that the thread is up and running
		if (thread_started == null) thread_started = new AutoResetEvent(false);
		thread_started.Set();

		AL4_project.C_Thread Y = (AL4_project.C_Thread)X.Obj;
		Y.F_running = true;
		started_in_thread = true;
		Y.Do.M_execute();
		Y.F_running = false;
		
		lock (protect_take_yield)
		{
			// A count of 2 means only this routine still holds the object, so it is released;
			// otherwise other holders remain and the object is yielded back.
			if (X.Count == 2)
			{
				X.Ref_dec_hard();
			}
			else
			{
				yield_single_object(X);
			}
		}
	}
	finally
	{
		Total_count_running_threads--;
	}
}

public void take_objects(ArrayObjHard A, bool Together)
{
	lock (protect_take_yield)
	{
	for(int i = 0;i < A.Count;i++)
	{
		Ref_obj X = A.get_obj(i);
		if (!X.Obj.Is_NONE_object)
		{
			take_single_object(X, Together, true);
		}
	}
	// signal that there are new objects
	if (queue_input_objects.Count > 0)
	{
		if (data_arrive == null) data_arrive = new AutoResetEvent(false);
		data_arrive.Set();
	}
	}
}

public Ref_obj take_single_object(Ref_obj Ai, bool Together, bool add_to_queue)
{
	AL4_object Z = Ai.Obj;
	Ref_obj hard_ref = Z.hard_link;
	// The new foreign hard reference starts at count 0 and the new weak reference at 1; each
	// points back to the old reference through Parent_ref, and the old one points forward through
	// Migrated_ref.
	Ref_obj hard_ref_foreign = new Ref_obj_foreign(Z, 0);
	Z.hard_link = hard_ref_foreign;
	hard_ref_foreign.Parent_ref = hard_ref;
	hard_ref_foreign.Thread_handle = Thread_handle;
	if (add_to_queue)
	{
		queue_input_objects.Add(hard_ref_foreign);
	}
	
	Ref_obj T = hard_ref_foreign;
	hard_ref.Migrated_ref = hard_ref_foreign;
	// The old hard and weak references are redirected to the NONE instance, so code still holding
	// them sees a NONE object rather than the moved one.
	hard_ref.Obj = Z.NONE_obj_instance().Obj;
	Ref_obj weak_ref = Z.weak_link;
	Ref_obj weak_ref_foreign = new Ref_obj(Z, 1);
	Z.weak_link = weak_ref_foreign;
	weak_ref_foreign.Parent_ref = weak_ref;
	weak_ref_foreign.Thread_handle = Thread_handle;
	weak_ref.Migrated_ref = weak_ref_foreign;
	weak_ref.Obj = hard_ref.Obj;
	// fields which are object_references
	int S_number_of_elements = Ai.Obj.RTTI_object_field_count();
	for(int J = 0;J < S_number_of_elements;J++)
	{
		int S_field_kind = Ai.Obj.RTTI_object_info_field(J, 0);
		if (AL4.AL4_object.RTTI_type_kind(S_field_kind) == 3)
		{
			// field is reference to object
			bool S_hard_link = false;
			// A field name ending in '_' only matters when Together is set; without Together every
			// reference field goes through the first branch below.
			if (Together)
			{
				string x = Ai.Obj.RTTI_object_field_name(J);
				if (x[x.Length - 1] == '_')
				{
					// last character in name is '_'
					// this means it is weak reference
					S_hard_link = true;
				}
			}
			int nr_array_elements = 1;
			if (Ai.Obj.RTTI_object_info_field(J, AL4_object.MEMO_IS_AN_ARRAY) > 0)
			{
				// field is array
				nr_array_elements = Ai.Obj.RTTI_object_info_field(J, AL4_object.MEMO_ARRAY_COUNT);
			}
			
			if (S_hard_link || !Together)
			{
				for(int i = 0;i < nr_array_elements;i++)
				{
					Ref_obj r = Ai.Obj.RTTI_object_get_object(J, i);
					// Targets with count 2 in non-'_' fields are taken as well, recursively and
					// with Together off; every other target is replaced by a break reference that
					// remembers it.
					if (r.Count == 2 && !S_hard_link)
					{
						take_single_object(r, false, add_to_queue);
					}
					else
					{
						r = break_object_ref(r);
						Ai.Obj.RTTI_object_set_object(J, r, i);
					}
				}
			}
			else
			{
				// counter reference
				for(int i = 0;i < nr_array_elements;i++)
				{
					// With Together set and no '_' suffix, every non-NONE target is taken with the
					// same settings, so the whole reachable graph moves.
					Ref_obj r = Ai.Obj.RTTI_object_get_object(J, i);
					if (!r.Obj.Is_NONE_object)
					{
						take_single_object(r, Together, add_to_queue);
					}
				}
			}
		}
	}
	return T;
}

public Ref_obj break_object_ref(Ref_obj X)
{ // return noone with migrated X
	// The placeholder is a NONE instance with count -1 whose Migrated_ref remembers X, which lets
	// rejoin_object_ref restore X later.
	Ref_obj M = new Ref_obj(X.Obj.NONE_obj_instance().Obj, -1);
	M.Thread_handle = Thread_handle;
	M.Migrated_ref = X;
	return M;
}

/// <summary>
/// Without Wait, an empty queue returns at once. A non-empty queue is drained into A, skipping null
/// and NONE entries. With Wait and an empty queue, the method waits outside the lock so
/// take_objects can enter it, then drains everything.
/// </summary>
public void receive_objects(ArrayObjHard A, bool Wait)
{
	// take objects from input
	lock (protect_take_yield)
	{
		if (queue_input_objects.Count == 0 && Wait == false)
		{
			return;		// success - no input object
		}
		else if (queue_input_objects.Count == 0)
		{
			// wait for object to arive
		}
		else
		{
			// prepare list of objects
			for (int i = 0; i < queue_input_objects.Count; ++i)
			{
				Ref_obj D = queue_input_objects[i];
				if (D != null && !D.Obj.Is_NONE_object)
				{
					A.Add(D);
					receive_single_object(D);
				}
			}
			queue_input_objects.Clear();
			return;
		}
	}
	
	// wait for an object
	if (data_arrive != null) data_arrive.WaitOne();
	lock (protect_take_yield)
	{
		for (int i = 0; i < queue_input_objects.Count; ++i)
		{
			Ref_obj D = queue_input_objects[i];
			A.Add(D);
			receive_single_object(D);
		}
		queue_input_objects.Clear();
	}
}

/// <summary>
/// For each element of a reference field, break references are swapped back for their targets; it
/// recurses only into non-'_' fields whose target is not NONE.
/// </summary>
public void receive_single_object(Ref_obj Di)
{
	// fields which are object_references
	int S_number_of_elements = Di.Obj.RTTI_object_field_count();
	for(int J = 0;J < S_number_of_elements;J++)
	{
		int S_field_kind = Di.Obj.RTTI_object_info_field(J, 0);
		if (AL4.AL4_object.RTTI_type_kind(S_field_kind) == 3)
		{
			// field is reference of object
			bool S_hard_link = false;
			string x = Di.Obj.RTTI_object_field_name(J);
			if (x[x.Length - 1] == '_')
			{
				// last character in name is '_'
				// this means it is weak reference
				S_hard_link = true;
			}
			int nr_array_elements = 1;
			if (Di.Obj.RTTI_object_info_field(J, AL4_object.MEMO_IS_AN_ARRAY) > 0)
			{
				// field is array
				nr_array_elements = Di.Obj.RTTI_object_info_field(J, AL4_object.MEMO_ARRAY_COUNT);
			}
			
			for(int i = 0;i < nr_array_elements;i++)
			{
				Ref_obj R = Di.Obj.RTTI_object_get_object(J, i);
				R = rejoin_object_ref(Di, R);
				Di.Obj.RTTI_object_set_object(J, R, i);
				if (!S_hard_link && !R.Obj.Is_NONE_object)
				{
					receive_single_object(R);
				}
			}
		}
	}
}

/// <summary>
/// Only a NONE placeholder whose migrated target points back to it through Parent_ref and belongs
/// to this thread is replaced; any other reference is returned unchanged.
/// </summary>
public Ref_obj rejoin_object_ref(Ref_obj S_ref_from_dummy, Ref_obj R)
{
	// it has to be break ref
	if (R.Obj.Is_NONE_object
		&& R.Migrated_ref != null
		&& R.Migrated_ref.Parent_ref == R
		&& R.Migrated_ref.Thread_handle == Thread_handle
	)
	{
		return R.Migrated_ref;
	}
	return R;
}

public void yield_objects(ArrayObjHard A)
{
	for(int i = 0;i < A.Count;i++)
	{
		Ref_obj X = A.get_obj(i);
		// Objects whose hard link has no Parent_ref never migrated and stay in A; every migrated
		// entry ends up as NONE in A.
		if (X.Obj.hard_link.Parent_ref == null)
		{
			;		// NOP
		}
		else
		{
			if (X.Obj.hard_link.Count == 2)
			{
				// count==2 - only "migrated" thread is the owner
				A.set_obj(i, X.Obj.NONE_obj_instance());
			}
			else
			{
				yield_single_object(X);
				A.set_obj(i, X.Obj.NONE_obj_instance());
			}
		}
	}
}

/// <summary>
/// Reverses take_single_object. New hard (count 2) and weak (count 1) references become the
/// object's links and chain to the original references, which point forward to them. The
/// thread-side references become NONE, lose Parent_ref and drop by 2. The final Ref_dec_hard
/// releases the new hard link's starting reference.
/// </summary>
public void yield_single_object(Ref_obj Ai)
{
	Ref_obj hard_ref_parent = Ai.Obj.hard_link;
	Ref_obj weak_ref_parent = Ai.Obj.weak_link;
	AL4_object Z = Ai.Obj;
	Z.hard_link = new Ref_obj_foreign(Z, 2);
	Z.hard_link.Parent_ref = hard_ref_parent.Parent_ref;
	hard_ref_parent.Parent_ref.Migrated_ref = Z.hard_link;
	hard_ref_parent.Obj = Z.NONE_obj_instance().Obj;
	hard_ref_parent.Parent_ref = null;
	hard_ref_parent.Count -= 2;
	Z.hard_link.Migrated_ref = Z.hard_link;
	Z.weak_link = new Ref_obj(Z, 1);
	Z.weak_link.Parent_ref = weak_ref_parent.Parent_ref;
	weak_ref_parent.Parent_ref.Migrated_ref = Z.weak_link;
	weak_ref_parent.Obj = Z.NONE_obj_instance().Obj;
	weak_ref_parent.Parent_ref = null;
	weak_ref_parent.Count -= 2;
	Z.weak_link.Migrated_ref = Z.weak_link;
	Z.hard_link.Ref_dec_hard();
}
}
