/*
 * Sorts integer, real and string arrays in place and picks minima, maxima and their indices, and
 * also sorts an object's own data through compare and swap methods reached via its Do companion.
 * Each public M_Sort_* method seeds a local stack with one (start, length) pair covering the whole
 * array, then calls a matching helper once per step. Each helper call pops one pair, partitions
 * that range around a median-of-three pivot and pushes the two remaining parts back. The helpers
 * share nothing but the array and stack they are given. The instance members describe fields for
 * the runtime type information scheme and build linked instances and the shared NONE sentinel.
 */
using System;
using AL4;


namespace AL4_project
{
	/// <summary>
	/// Object-model class whose only per-instance state is levels_stack, the pending-range stack of
	/// M_data_sort_helper. New and its variants wire up the hard and weak links and the write
	/// alias, which the bare constructor leaves unset.
	/// </summary>
	public class C_Sorting : AL4.AL4_object
	{
		/// <summary>
		/// Set to 0 by the static constructor and not changed anywhere else in this class.
		/// </summary>
		public static int First_localize_item_C_Sorting;
		/// <summary>
		/// Stack of (start, length) pairs, with length on top, that M_data_sort_helper pops and
		/// pushes; New allocates it, New_nofields leaves it null.
		/// </summary>
		public AL4.DynAInt F_levels_stack;
		/// <summary>
		/// Shared table built by the static constructor with a single empty string; reported as
		/// field index 1 by the RTTI methods.
		/// </summary>
		public static AL4.FixAStr DATA;
		/// <summary>
		/// Shared sentinel made by init_class_C_Sorting, marked as the NONE object, with a
		/// hard-link count of -1 and writes routed to DummyObj_C_Sorting.
		/// </summary>
		public static C_Sorting NoneObj_C_Sorting;
		/// <summary>
		/// Receives the sentinel's writes; like the sentinel it is built without fields and given a
		/// Noneclass_C_Sorting as DO.
		/// </summary>
		public static C_Sorting DummyObj_C_Sorting;
		

		/// <summary>
		/// Type code reported for this class to the runtime type information scheme.
		/// </summary>
		public override int RTTI_object_type()
		{
			return 63;
		}
		

		/// <summary>
		/// Two described fields, matching the names returned for indexes 0 and 1 by
		/// RTTI_object_field_name.
		/// </summary>
		public override int RTTI_object_field_count()
		{
			return 2;
		}
		

		public override string RTTI_object_field_name(int index)
		{
			int _V3 = index;
			switch (_V3) {
				case (int)(0L): {
					return "levels_stack";
				}
				case (int)(1L): {
					return "DATA";
				}
				default: {
					break;
				}
			}
			// Any index other than 0 or 1 yields an empty name.
			return "";
		}
		

		/// <summary>
		/// Answers descriptor code What for field index: codes 0 to 3 return fixed values per
		/// field, code 4 returns the field's current element count, and any other index or code
		/// falls through to 0.
		/// </summary>
		public override int RTTI_object_info_field(int index, int What)
		{
			int _V3 = index;
			switch (_V3) {
				case (int)(0L): {
					int _V5 = What;
					switch (_V5) {
						case (int)(0L): {
							return 3;
						}
						case (int)(1L): {
							return 1;
						}
						case (int)(2L): {
							return 0;
						}
						case (int)(3L): {
							return 0;
						}
						case (int)(4L): {
							// Needs levels_stack to be allocated, which New does and New_nofields
							// does not.
							return F_levels_stack.Count;
						}
						default: {
							break;
						}
					}
					break;
				}
				case (int)(1L): {
					int _V7 = What;
					switch (_V7) {
						case (int)(0L): {
							return 5;
						}
						case (int)(1L): {
							return 1;
						}
						case (int)(2L): {
							return 1;
						}
						case (int)(3L): {
							return 1;
						}
						case (int)(4L): {
							// DATA is static, so every instance reports the same count here, 1
							// after the static constructor has run.
							return DATA.Count;
						}
						default: {
							break;
						}
					}
					break;
				}
				default: {
					break;
				}
			}
			return 0;
		}
		

		/// <summary>
		/// No field is readable as text through this path; every index returns an empty string.
		/// </summary>
		public override string RTTI_object_get_string(int index, int Index_in_array)
		{
			int _V3 = index;
			switch (_V3) {
				case (int)(0L): {
					return "";
				}
				case (int)(1L): {
					return "";
				}
				default: {
					break;
				}
			}
			return "";
		}
		

		/// <summary>
		/// Refuses every write of this kind: both field indexes and any other index return false
		/// and leave the object unchanged.
		/// </summary>
		public override bool RTTI_object_set_bool(int index, bool Value, int Index_in_array)
		{
			int _V3 = index;
			switch (_V3) {
				case (int)(0L): {
					return false;
				}
				case (int)(1L): {
					return false;
				}
				default: {
					break;
				}
			}
			return false;
		}
		

		/// <summary>
		/// Integer writes are refused the same way for every index.
		/// </summary>
		public override bool RTTI_object_set_int(int index, long Value, int Index_in_array)
		{
			int _V3 = index;
			switch (_V3) {
				case (int)(0L): {
					return false;
				}
				case (int)(1L): {
					return false;
				}
				default: {
					break;
				}
			}
			return false;
		}
		

		/// <summary>
		/// Real writes are refused the same way for every index.
		/// </summary>
		public override bool RTTI_object_set_real(int index, double Value, int Index_in_array)
		{
			int _V3 = index;
			switch (_V3) {
				case (int)(0L): {
					return false;
				}
				case (int)(1L): {
					return false;
				}
				default: {
					break;
				}
			}
			return false;
		}
		

		/// <summary>
		/// String writes are refused the same way for every index.
		/// </summary>
		public override bool RTTI_object_set_string(int index, string Value, int Index_in_array)
		{
			int _V3 = index;
			switch (_V3) {
				case (int)(0L): {
					return false;
				}
				case (int)(1L): {
					return false;
				}
				default: {
					break;
				}
			}
			return false;
		}
		

		/// <summary>
		/// Typed view of the inherited write alias; New points it at the object itself, while the
		/// sentinel points it at DummyObj_C_Sorting.
		/// </summary>
		public new C_Sorting Write {
			get { return ((C_Sorting)((object)(this.write))); }
			set { this.write = value; }
		}
		

		/// <summary>
		/// Builds a fully initialised instance and returns its hard link, the reference callers
		/// keep; Do sees the object through the weak link as This_obj.
		/// </summary>
		public static AL4.Ref_obj New()
		{
			C_Sorting Result = new C_Sorting();
			Result.hard_link = new AL4.Ref_obj(Result, 0);
			Result.weak_link = new AL4.Ref_obj(Result, 1);
			// The write alias must be set before anything writes through it, as M_data_sort_helper
			// does when it pushes ranges.
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			// The simple-field step has nothing to set; the list field is allocated in the
			// not-simple step.
			Do_init_fields_simple(Result);
			Do_init_fields_not_simple(Result);
			return Result.hard_link;
		}
		

		public static void Do_init_fields_simple(C_Sorting Result)
		{
		}
		

		/// <summary>
		/// Allocates an empty levels_stack; both the data sort and the count reported by
		/// RTTI_object_info_field read this list.
		/// </summary>
		public static void Do_init_fields_not_simple(C_Sorting Result)
		{
			Result.F_levels_stack = new AL4.DynAInt();
		}
		

		/// <summary>
		/// Same link wiring as New but skips both field initialisers, so levels_stack stays null;
		/// init_class_C_Sorting uses it for the sentinel and its dummy.
		/// </summary>
		public static AL4.Ref_obj New_nofields()
		{
			C_Sorting Result = new C_Sorting();
			Result.hard_link = new AL4.Ref_obj(Result, 2);
			Result.weak_link = new AL4.Ref_obj(Result, 1);
			Result.Write = Result;
			Result.Do.This_obj = Result.weak_link.Obj;
			return Result.hard_link;
		}
		

		/// <summary>
		/// Creates a normal instance through New, then registers owner through Owned_by before
		/// returning the hard link.
		/// </summary>
		public static AL4.Ref_obj New_owned(AL4.Ref_obj owner)
		{
			AL4.Ref_obj Result = AL4_project.C_Sorting.New();
			Result.Obj.Owned_by(owner);
			return Result;
		}
		

		/// <summary>
		/// Must run before NONE_obj_instance is called, since that returns the sentinel's hard
		/// link. Builds the sentinel and the dummy without fields, gives the sentinel a count of -1
		/// and the NONE flag, routes its writes to the dummy, and replaces both DO companions with
		/// Noneclass_C_Sorting.
		/// </summary>
		public static void init_class_C_Sorting()
		{
			AL4_project.C_Sorting.NoneObj_C_Sorting = ((AL4_project.C_Sorting)((AL4_project.C_Sorting.New_nofields()).Obj));
			AL4_project.C_Sorting.NoneObj_C_Sorting.hard_link.Count = -(1);
			AL4_project.C_Sorting.NoneObj_C_Sorting.Is_NONE_object = true;
			AL4_project.C_Sorting.DummyObj_C_Sorting = ((AL4_project.C_Sorting)((AL4_project.C_Sorting.New_nofields()).Obj));
			AL4_project.C_Sorting.NoneObj_C_Sorting.write = AL4_project.C_Sorting.DummyObj_C_Sorting;
			AL4_project.C_Sorting.NoneObj_C_Sorting.DO = new AL4_project.Noneclass_C_Sorting(AL4_project.C_Sorting.NoneObj_C_Sorting);
			AL4_project.C_Sorting.DummyObj_C_Sorting.DO = new AL4_project.Noneclass_C_Sorting(AL4_project.C_Sorting.DummyObj_C_Sorting);
		}
		

		/// <summary>
		/// This class reports no NONE base object.
		/// </summary>
		public override AL4.AL4_object NONE_base_obj()
		{
			return null;
		}
		

		/// <summary>
		/// Returns the sentinel's hard link; the static field stays null until init_class_C_Sorting
		/// has run.
		/// </summary>
		public override AL4.Ref_obj NONE_obj_instance()
		{
			return AL4_project.C_Sorting.NoneObj_C_Sorting.hard_link;
		}
		
		/// <summary>
		/// Runs once before the class is first used; it sets the localisation index and builds the
		/// DATA table.
		/// </summary>
		static C_Sorting()
		{
			AL4_project.C_Sorting.First_localize_item_C_Sorting = 0;
			//same as string[] list__DATA = new string[]{""}
			string[] list__DATA = new string[1];
			list__DATA[0] = "";
			AL4_project.C_Sorting.DATA = new AL4.FixAStr(list__DATA);
		}
		

		/// <summary>
		/// Typed view of the inherited DO companion; the constructor makes it a Methods_C_Sorting,
		/// on which M_data_sort_helper calls M_data_compare and M_data_swap.
		/// </summary>
		public new Methods_C_Sorting Do {
			get { return ((Methods_C_Sorting)((object)(this.DO))); }
		}
		

		/// <summary>
		/// Only creates the DO companion; links, write alias and fields are set afterwards by New
		/// or New_nofields.
		/// </summary>
		public C_Sorting()
		{
			this.DO = new AL4_project.Methods_C_Sorting(this);
		}
		

		/// <summary>
		/// Performs one sort step over data reached only through Do.M_data_compare(i, j), where a
		/// positive result means element i belongs after element j, and Do.M_data_swap. Pops one
		/// (start, length) pair from levels_stack, splits that range into a smaller part, a
		/// pivot-equal block and a larger part, and pushes the larger part's pair, then the smaller
		/// part's. The stack must already hold a pair, and each call handles exactly one.
		/// </summary>
		public static void M_data_sort_helper(AL4.Ref_obj X_Obj)
		{
			long V_len = 0L;
			long V_s1 = 0L;
			long V_s2 = 0L;
			long V_mid = 0L;
			long V_s = 0L;
			long V_f = 0L;
			long V_res = 0L;
			long V_J = 0L;
			long V_k = 0L;
			long V_p = 0L;
			try {
				// Length is on top with start just below; both entries are removed before any
				// work, so the stack must hold at least two entries.
				V_len = ((AL4_project.C_Sorting)(X_Obj.Obj)).F_levels_stack.get_int((int)(((AL4_project.C_Sorting)(X_Obj.Obj)).F_levels_stack.Count - 1L));
				V_s1 = ((AL4_project.C_Sorting)(X_Obj.Obj)).F_levels_stack.get_int((int)(((AL4_project.C_Sorting)(X_Obj.Obj)).F_levels_stack.Count - 1L - 1L));
				((AL4_project.C_Sorting)(X_Obj.Obj)).F_levels_stack.Delete((int)(((AL4_project.C_Sorting)(X_Obj.Obj)).F_levels_stack.Count - 1L));
				((AL4_project.C_Sorting)(X_Obj.Obj)).F_levels_stack.Delete((int)(((AL4_project.C_Sorting)(X_Obj.Obj)).F_levels_stack.Count - 1L));
				// Two elements need only one compare and swap; lengths 0, 1 and 2 then return
				// without pushing anything.
				if ((V_len == 2L) && (((AL4_project.C_Sorting)(X_Obj.Obj)).Do.M_data_compare(V_s1, (V_s1 + 1L))) > 0L) {
					((AL4_project.C_Sorting)(X_Obj.Obj)).Do.M_data_swap(V_s1, (V_s1 + 1L));
				}
				if (V_len <= 2L) {
					return ;
				}
				// V_s is the last index of the range and V_mid its middle: start 10 and length 7
				// give V_s = 16 and V_mid = 13.
				V_s = ((V_len - 1L) + V_s1);
				V_mid = (V_s1 + AL4.AL4_system.Safe_div_int(V_len, 2L));
				// Median of three: order middle against last, then move the median of first,
				// middle and last into the start slot, where it serves as the pivot for the rest
				// of the step.
				if ((((AL4_project.C_Sorting)(X_Obj.Obj)).Do.M_data_compare(V_mid, V_s)) > 0L) {
					((AL4_project.C_Sorting)(X_Obj.Obj)).Do.M_data_swap(V_mid, V_s);
				}
				V_res = (((AL4_project.C_Sorting)(X_Obj.Obj)).Do.M_data_compare(V_mid, V_s1));
				if (V_res > 0L) {
					((AL4_project.C_Sorting)(X_Obj.Obj)).Do.M_data_swap(V_mid, V_s1);
				} else {
					V_res = (((AL4_project.C_Sorting)(X_Obj.Obj)).Do.M_data_compare(V_s1, V_s));
					if (V_res > 0L) {
						((AL4_project.C_Sorting)(X_Obj.Obj)).Do.M_data_swap(V_s1, V_s);
					}
				}
				// With three elements these swaps leave the smallest value in the middle slot and
				// the median at start, so one exchange finishes the range.
				if (V_len == 3L) {
					((AL4_project.C_Sorting)(X_Obj.Obj)).Do.M_data_swap(V_s1, V_mid);
					return ;
				}
				// V_f marks the end of the block of pivot-equal elements gathered just after the
				// pivot; V_mid is reused as the forward scan cursor.
				V_f = V_s1 + 1L;
				V_mid = V_f;
				{
					long V_11 = 0L;
					long V_12 = 2147483646L;
					V_12 = V_12 + 1;
					// Alternates a forward and a backward scan until the cursors meet; the break
					// at the bottom ends the loop, and the large bound only limits the pass count.
					for (V_J = V_11; V_J < V_12; V_J = V_J + 1) {
						// Forward scan: step over elements not after the pivot, swapping each
						// equal one into slot V_f so the equals collect after the pivot; it stops
						// at the first larger element or at V_s.
						V_res = (((AL4_project.C_Sorting)(X_Obj.Obj)).Do.M_data_compare(V_mid, V_s1));
					long V_13 = V_mid;
					long V_14 = V_s + 1L;
					V_14 = V_14 + 1;
						for (V_k = V_13; V_k < V_14; V_k = V_k + 1) {
							if (V_res > 0L) {
								break;
							}
							if (V_res == 0L) {
								((AL4_project.C_Sorting)(X_Obj.Obj)).Do.M_data_swap(V_mid, V_f);
								V_f = V_f + 1L;
							}
							if (V_mid >= V_s) {
								break;
							}
							V_mid = V_mid + 1L;
							V_res = (((AL4_project.C_Sorting)(X_Obj.Obj)).Do.M_data_compare(V_mid, V_s1));
						}
					long V_15 = V_mid;
					long V_16 = V_s + 1L;
					V_16 = V_16 + 1;
						// Backward scan: move V_s left past larger elements. An element not larger
						// than the pivot is swapped to V_mid; an equal one leaves V_mid in place
						// so the next forward scan moves it into the equal block, while a smaller
						// one advances both cursors.
						for (V_k = V_15; V_k < V_16; V_k = V_k + 1) {
							if (V_mid >= V_s) {
								break;
							}
							V_res = (((AL4_project.C_Sorting)(X_Obj.Obj)).Do.M_data_compare(V_s1, V_s));
							if (V_res < 0L) {
								V_s = V_s - 1L;
							} else {
								((AL4_project.C_Sorting)(X_Obj.Obj)).Do.M_data_swap(V_mid, V_s);
								if (V_res == 0L) {
									break;
								}
								V_mid = V_mid + 1L;
								V_s = V_s - 1L;
								break;
							}
						}
						if (V_mid >= V_s) {
							break;
						}
					}
				}
				// V_mid ends as the first index of the larger part, so it is advanced when the
				// element where the cursors met is not after the pivot.
				if ((((AL4_project.C_Sorting)(X_Obj.Obj)).Do.M_data_compare(V_mid, V_s1)) <= 0L) {
					V_mid = V_mid + 1L;
				}
				// Swaps the pivot and its equal block at the start with the tail of the part
				// before V_mid, stopping when either side runs out, so the range reads smaller,
				// equal, larger. With start 0, V_f 2 and V_mid 6, positions 0 and 1 trade with 5
				// and 4.
				V_p = V_mid - 1L;
				V_k = V_s1;
				long V_17 = V_k;
				long V_18 = V_p + 1L;
				V_18 = V_18 + 1;
				for (V_J = V_17; V_J < V_18; V_J = V_J + 1) {
					if ((V_k >= V_f) || (V_f > V_p)) {
						break;
					}
					((AL4_project.C_Sorting)(X_Obj.Obj)).Do.M_data_swap(V_k, V_p);
					V_k = V_k + 1L;
					V_p = V_p - 1L;
				}
				// V_s2 is the size of the part now at the start and V_len that of the part from
				// V_mid to the old end; continuing the example with length 9 gives V_s2 = 4 and
				// V_len = 3.
				V_s2 = V_mid - V_f;
				// Pushes go through write, which New points at the object itself; the pair for the
				// smaller-element part is pushed last, so the next call takes it.
				V_len = V_len + (V_s1 - V_mid);
				((AL4_project.C_Sorting)(X_Obj.Obj.write)).F_levels_stack.Add(V_mid);
				((AL4_project.C_Sorting)(X_Obj.Obj.write)).F_levels_stack.Add(V_len);
				((AL4_project.C_Sorting)(X_Obj.Obj.write)).F_levels_stack.Add(V_s1);
				((AL4_project.C_Sorting)(X_Obj.Obj.write)).F_levels_stack.Add(V_s2);
			} catch (System.OutOfMemoryException E_system) {
				// Out-of-memory is reported through Any_exception and rethrown only when
				// Recursion_counter is above 1; otherwise the method returns with the popped pair
				// gone.
				AL4.AL4_system.Any_exception(E_system);
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
			}
		}
		

		/// <summary>
		/// Sorts X_A ascending in place by seeding a local stack with (0, Count) and calling
		/// M_sort_helper_int once per step.
		/// </summary>
		public static void M_Sort_int(AL4.ArrayInt X_A)
		{
			AL4.DynAInt V_stack = new AL4.DynAInt();
			long V_J = 0L;
			try {
				// Start goes in before length because the helper reads length from the top.
				V_stack.Add(0L);
				V_stack.Add(X_A.Count);
				{
					long V_9 = 0L;
					long V_10 = X_A.Count;
					V_10 = V_10 + 1;
					// Each pass handles one pending range; passes are capped at Count + 1 and an
					// empty stack ends the loop earlier. An empty array takes one pass that pops
					// (0, 0) and returns; a one-element array pops (0, 1), then finds the stack
					// empty.
					for (V_J = V_9; V_J < V_10; V_J = V_J + 1) {
						if (V_stack.Count == 0L) {
							break;
						}
						AL4_project.C_Sorting.M_sort_helper_int(X_A, V_stack, 0L);
					}
				}
			} catch (System.OutOfMemoryException E_system) {
				// Out-of-memory is reported and rethrown only when Recursion_counter is above 1,
				// otherwise swallowed, leaving the array partly sorted.
				AL4.AL4_system.Any_exception(E_system);
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
			} finally {
				// The local stack is emptied on every exit path, including the swallowed
				// out-of-memory case.
				V_stack.Clear();
			}
		}
		

		/// <summary>
		/// Descending counterpart of M_Sort_int, seeding the same (0, Count) pair and driving
		/// M_sort_helper_integer with the same pass cap.
		/// </summary>
		public static void M_Sort_int_dec(AL4.ArrayInt X_A)
		{
			AL4.DynAInt V_stack = new AL4.DynAInt();
			long V_J = 0L;
			try {
				V_stack.Add(0L);
				V_stack.Add(X_A.Count);
				{
					long V_3 = 0L;
					long V_4 = X_A.Count;
					V_4 = V_4 + 1;
					for (V_J = V_3; V_J < V_4; V_J = V_J + 1) {
						if (V_stack.Count == 0L) {
							break;
						}
						// The boolean argument does not set the direction; M_sort_helper_integer
						// orders descending through its own comparisons.
						AL4_project.C_Sorting.M_sort_helper_integer(X_A, V_stack, true);
					}
				}
			} catch (System.OutOfMemoryException E_system) {
				AL4.AL4_system.Any_exception(E_system);
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
			} finally {
				V_stack.Clear();
			}
		}
		

		/// <summary>
		/// Performs one quicksort step on X_A, ordering the popped range ascending: median-of-three
		/// pivot at start, three-way partition into below, equal and not-below parts, then both
		/// outer parts pushed back with the shorter one on top, which keeps the pending stack
		/// short. The ascending direction comes from the comparisons in the body, whatever X_Desc
		/// holds.
		/// </summary>
		public static void M_sort_helper_int(AL4.ArrayInt X_A, AL4.ArrayInt X_Stack, long X_Desc)
		{
			long V_len = 0L;
			long V_s1 = 0L;
			long V_s = 0L;
			long V_f = 0L;
			bool V_fwd = false;
			long V_cnt = 0L;
			long V_J = 0L;
			bool V_eq = false;
			long V_k = 0L;
			long V_p = 0L;
			bool V_bwd_eq = false;
			long V_s2 = 0L;
			try {
				// Pops length from the top and start from beneath it; X_Stack must hold at least
				// these two entries.
				V_len = X_Stack.get_int((int)(X_Stack.Count - 1L));
				{
					V_s1 = X_Stack.get_int((int)(X_Stack.Count - 1L - 1L));
					X_Stack.Delete((int)(X_Stack.Count - 1L));
					X_Stack.Delete((int)(X_Stack.Count - 1L));
					// A two-element range is finished by at most one swap; lengths up to 2 return
					// without pushing.
					if ((V_len == 2L) && (X_A.get_int((int)V_s1)) > (X_A.get_int((int)(V_s1 + 1L)))) {
						X_A.Swap((int)V_s1, (int)(V_s1 + 1L));
					}
					if (V_len <= 2L) {
						return ;
					}
					// Start 0 and length 8 give V_s = 7 and V_cnt = 4; V_cnt holds the middle
					// index here and later becomes the forward cursor.
					V_s = (V_len - 1L) + V_s1;
					V_cnt = V_s1 + AL4.AL4_system.Safe_div_int(V_len, 2L);
					// Median of three into the start slot. With 9, 2, 5 at first, middle, last: 2
					// is not above 5, 2 is not above 9, 9 is above 5, so first and last swap and 5
					// becomes the pivot.
					if ((X_A.get_int((int)V_cnt)) > (X_A.get_int((int)V_s))) {
						X_A.Swap((int)V_cnt, (int)V_s);
					}
					V_fwd = ((X_A.get_int((int)V_cnt)) > (X_A.get_int((int)V_s1)));
					if (V_fwd) {
						X_A.Swap((int)V_cnt, (int)V_s1);
					} else {
						V_fwd = ((X_A.get_int((int)V_s1)) > (X_A.get_int((int)V_s)));
						if (V_fwd) {
							X_A.Swap((int)V_s1, (int)V_s);
						}
					}
					// For three elements the smallest now sits in the middle and the pivot at
					// start, so one swap leaves them in order.
					if (V_len == 3L) {
						X_A.Swap((int)V_s1, (int)V_cnt);
						return ;
					}
					// V_f is one past the pivot-equal block collected after the pivot; it starts
					// empty at start + 1.
					V_f = V_s1 + 1L;
					V_cnt = V_f;
					{
						long V_19 = 0L;
						long V_20 = 2147483646L;
						V_20 = V_20 + 1;
						// Alternates forward and backward scans; the test at the bottom stops it
						// once the cursors meet.
						for (V_J = V_19; V_J < V_20; V_J = V_J + 1) {
							// V_fwd is true for elements above the pivot; V_eq is true only for an
							// element neither above nor below it, which is equality.
							V_fwd = ((X_A.get_int((int)V_cnt)) > (X_A.get_int((int)V_s1)));
							V_eq = (!(V_fwd)) && ((X_A.get_int((int)V_cnt)) >= (X_A.get_int((int)V_s1)));
					long V_21 = V_cnt;
					long V_22 = V_s + 1L;
					V_22 = V_22 + 1;
							// Forward scan over elements not above the pivot, moving each equal
							// one into slot V_f; stops at an element above the pivot or at V_s.
							for (V_k = V_21; V_k < V_22; V_k = V_k + 1) {
								if (V_fwd) {
									break;
								}
								if (V_eq) {
									X_A.Swap((int)V_cnt, (int)V_f);
									V_f = V_f + 1L;
								}
								if (V_cnt >= V_s) {
									break;
								}
								V_cnt = V_cnt + 1L;
								V_fwd = ((X_A.get_int((int)V_cnt)) > (X_A.get_int((int)V_s1)));
								V_eq = (!(V_fwd)) && ((X_A.get_int((int)V_cnt)) >= (X_A.get_int((int)V_s1)));
							}
					long V_23 = V_cnt;
					long V_24 = V_s + 1L;
					V_24 = V_24 + 1;
							// Backward scan: elements not below the pivot, equal ones included,
							// stay on the right while V_s moves left; the first element below the
							// pivot trades places with the one at V_cnt, and both cursors step
							// inward.
							for (V_k = V_23; V_k < V_24; V_k = V_k + 1) {
								if (V_cnt >= V_s) {
									break;
								}
								V_bwd_eq = ((X_A.get_int((int)V_s1)) > (X_A.get_int((int)V_s)));
								V_eq = (!(V_bwd_eq)) && ((X_A.get_int((int)V_s1)) >= (X_A.get_int((int)V_s)));
								if (!(V_bwd_eq)) {
									V_s = V_s - 1L;
								} else {
									X_A.Swap((int)V_cnt, (int)V_s);
									if (V_eq) {
										break;
									}
									V_cnt = V_cnt + 1L;
									V_s = V_s - 1L;
									break;
								}
							}
							if (V_cnt >= V_s) {
								break;
							}
						}
					}
					// Includes the meeting element in the left part when it is not above the
					// pivot, so V_cnt starts the right part.
					if ((X_A.get_int((int)V_cnt)) <= (X_A.get_int((int)V_s1))) {
						V_cnt = V_cnt + 1L;
					}
					// Moves the pivot and equals from the front to sit just before V_cnt by
					// swapping ends inward until either side is used up.
					V_p = V_cnt - 1L;
					V_k = V_s1;
					long V_25 = V_k;
					long V_26 = V_p + 1L;
					V_26 = V_26 + 1;
					for (V_J = V_25; V_J < V_26; V_J = V_J + 1) {
						if ((V_k >= V_f) || (V_f > V_p)) {
							break;
						}
						X_A.Swap((int)V_k, (int)V_p);
						V_k = V_k + 1L;
						V_p = V_p - 1L;
					}
					// V_s2 is the length of the part now at start and V_len that of the right part
					// from V_cnt to the old end.
					V_s2 = V_cnt - V_f;
					V_len = V_len + (V_s1 - V_cnt);
					// Pushes the shorter part last so it is popped first: with V_s2 = 4 and V_len
					// = 3, the pair (start, 4) goes in before (V_cnt, 3).
					if (V_len < V_s2) {
						X_Stack.Add(V_s1);
						X_Stack.Add(V_s2);
						X_Stack.Add(V_cnt);
						X_Stack.Add(V_len);
					} else {
						X_Stack.Add(V_cnt);
						X_Stack.Add(V_len);
						X_Stack.Add(V_s1);
						X_Stack.Add(V_s2);
					}
				}
			} catch (System.OutOfMemoryException E_system) {
				// Out-of-memory is reported and rethrown only when Recursion_counter is above 1.
				AL4.AL4_system.Any_exception(E_system);
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
			}
		}
		

		/// <summary>
		/// Same step as M_sort_helper_int with every comparison reversed, so the range ends
		/// descending: elements above the pivot, the equal block, then elements not above it.
		/// </summary>
		public static void M_sort_helper_integer(AL4.ArrayInt X_A, AL4.ArrayInt X_Stack, bool X_Desc)
		{
			long V_len = 0L;
			long V_s1 = 0L;
			long V_s = 0L;
			long V_f = 0L;
			bool V_fwd = false;
			long V_cnt = 0L;
			long V_J = 0L;
			bool V_eq = false;
			long V_k = 0L;
			long V_p = 0L;
			bool V_bwd_eq = false;
			long V_s2 = 0L;
			try {
				V_len = X_Stack.get_int((int)(X_Stack.Count - 1L));
				{
					V_s1 = X_Stack.get_int((int)(X_Stack.Count - 1L - 1L));
					X_Stack.Delete((int)(X_Stack.Count - 1L));
					X_Stack.Delete((int)(X_Stack.Count - 1L));
					// Reversed test: the pair swaps when the first element is smaller.
					if ((V_len == 2L) && (X_A.get_int((int)V_s1)) < (X_A.get_int((int)(V_s1 + 1L)))) {
						X_A.Swap((int)V_s1, (int)(V_s1 + 1L));
					}
					if (V_len <= 2L) {
						return ;
					}
					V_s = (V_len - 1L) + V_s1;
					V_cnt = V_s1 + AL4.AL4_system.Safe_div_int(V_len, 2L);
					// Median of three under reversed order: 9, 2, 5 at first, middle, last become
					// 5, 9, 2, leaving 5 as the pivot at start.
					if ((X_A.get_int((int)V_cnt)) < (X_A.get_int((int)V_s))) {
						X_A.Swap((int)V_cnt, (int)V_s);
					}
					V_fwd = ((X_A.get_int((int)V_cnt)) < (X_A.get_int((int)V_s1)));
					if (V_fwd) {
						X_A.Swap((int)V_cnt, (int)V_s1);
					} else {
						V_fwd = ((X_A.get_int((int)V_s1)) < (X_A.get_int((int)V_s)));
						if (V_fwd) {
							X_A.Swap((int)V_s1, (int)V_s);
						}
					}
					if (V_len == 3L) {
						X_A.Swap((int)V_s1, (int)V_cnt);
						return ;
					}
					V_f = V_s1 + 1L;
					V_cnt = V_f;
					{
						long V_31 = 0L;
						long V_32 = 2147483646L;
						V_32 = V_32 + 1;
						for (V_J = V_31; V_J < V_32; V_J = V_J + 1) {
							// Here V_fwd marks elements below the pivot, the ones that belong on
							// the right.
							V_fwd = ((X_A.get_int((int)V_cnt)) < (X_A.get_int((int)V_s1)));
							V_eq = (!(V_fwd)) && ((X_A.get_int((int)V_cnt)) <= (X_A.get_int((int)V_s1)));
					long V_33 = V_cnt;
					long V_34 = V_s + 1L;
					V_34 = V_34 + 1;
							for (V_k = V_33; V_k < V_34; V_k = V_k + 1) {
								if (V_fwd) {
									break;
								}
								if (V_eq) {
									X_A.Swap((int)V_cnt, (int)V_f);
									V_f = V_f + 1L;
								}
								if (V_cnt >= V_s) {
									break;
								}
								V_cnt = V_cnt + 1L;
								V_fwd = ((X_A.get_int((int)V_cnt)) < (X_A.get_int((int)V_s1)));
								V_eq = (!(V_fwd)) && ((X_A.get_int((int)V_cnt)) <= (X_A.get_int((int)V_s1)));
							}
					long V_35 = V_cnt;
					long V_36 = V_s + 1L;
					V_36 = V_36 + 1;
							for (V_k = V_35; V_k < V_36; V_k = V_k + 1) {
								if (V_cnt >= V_s) {
									break;
								}
								// Backward scan keeps elements not above the pivot on the right
								// and trades the first one above it with the element at V_cnt.
								V_bwd_eq = ((X_A.get_int((int)V_s1)) < (X_A.get_int((int)V_s)));
								V_eq = (!(V_bwd_eq)) && ((X_A.get_int((int)V_s1)) <= (X_A.get_int((int)V_s)));
								if (!(V_bwd_eq)) {
									V_s = V_s - 1L;
								} else {
									X_A.Swap((int)V_cnt, (int)V_s);
									if (V_eq) {
										break;
									}
									V_cnt = V_cnt + 1L;
									V_s = V_s - 1L;
									break;
								}
							}
							if (V_cnt >= V_s) {
								break;
							}
						}
					}
					// The meeting element joins the left part when it is not below the pivot.
					if ((X_A.get_int((int)V_cnt)) >= (X_A.get_int((int)V_s1))) {
						V_cnt = V_cnt + 1L;
					}
					V_p = V_cnt - 1L;
					V_k = V_s1;
					long V_37 = V_k;
					long V_38 = V_p + 1L;
					V_38 = V_38 + 1;
					for (V_J = V_37; V_J < V_38; V_J = V_J + 1) {
						if ((V_k >= V_f) || (V_f > V_p)) {
							break;
						}
						X_A.Swap((int)V_k, (int)V_p);
						V_k = V_k + 1L;
						V_p = V_p - 1L;
					}
					V_s2 = V_cnt - V_f;
					V_len = V_len + (V_s1 - V_cnt);
					// Shorter part is pushed last so the next call takes it.
					if (V_len < V_s2) {
						X_Stack.Add(V_s1);
						X_Stack.Add(V_s2);
						X_Stack.Add(V_cnt);
						X_Stack.Add(V_len);
					} else {
						X_Stack.Add(V_cnt);
						X_Stack.Add(V_len);
						X_Stack.Add(V_s1);
						X_Stack.Add(V_s2);
					}
				}
			} catch (System.OutOfMemoryException E_system) {
				AL4.AL4_system.Any_exception(E_system);
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
			}
		}
		

		/// <summary>
		/// Sorts a real array ascending in place, driving M_sort_helper_real the same way
		/// M_Sort_int drives its helper.
		/// </summary>
		public static void M_Sort_real(AL4.ArrayReal X_A)
		{
			AL4.DynAInt V_stack = new AL4.DynAInt();
			long V_J = 0L;
			try {
				V_stack.Add(0L);
				V_stack.Add(X_A.Count);
				{
					long V_11 = 0L;
					long V_12 = X_A.Count;
					V_12 = V_12 + 1;
					for (V_J = V_11; V_J < V_12; V_J = V_J + 1) {
						if (V_stack.Count == 0L) {
							break;
						}
						// The numeric argument does not set the direction; the helper orders
						// ascending through its own comparisons.
						AL4_project.C_Sorting.M_sort_helper_real(X_A, V_stack, 2L);
					}
				}
			} catch (System.OutOfMemoryException E_system) {
				AL4.AL4_system.Any_exception(E_system);
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
			} finally {
				V_stack.Clear();
			}
		}
		

		/// <summary>
		/// Sorts a real array descending in place through M_sort_helper_real1, with the same (0,
		/// Count) seed and Count + 1 pass cap.
		/// </summary>
		public static void M_Sort_real_desc(AL4.ArrayReal X_A)
		{
			AL4.DynAInt V_stack = new AL4.DynAInt();
			long V_J = 0L;
			try {
				V_stack.Add(0L);
				V_stack.Add(X_A.Count);
				{
					long V_3 = 0L;
					long V_4 = X_A.Count;
					V_4 = V_4 + 1;
					for (V_J = V_3; V_J < V_4; V_J = V_J + 1) {
						if (V_stack.Count == 0L) {
							break;
						}
						AL4_project.C_Sorting.M_sort_helper_real1(X_A, V_stack, true);
					}
				}
			} catch (System.OutOfMemoryException E_system) {
				AL4.AL4_system.Any_exception(E_system);
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
			} finally {
				V_stack.Clear();
			}
		}
		

		/// <summary>
		/// Ascending step for doubles, the same algorithm as M_sort_helper_int with get_real in
		/// place of get_int.
		/// </summary>
		public static void M_sort_helper_real(AL4.ArrayReal X_A, AL4.ArrayInt X_Stack, long X_Desc)
		{
			long V_len = 0L;
			long V_s1 = 0L;
			long V_s = 0L;
			long V_f = 0L;
			bool V_fwd = false;
			long V_cnt = 0L;
			long V_J = 0L;
			bool V_eq = false;
			long V_k = 0L;
			long V_p = 0L;
			bool V_bwd_eq = false;
			long V_s2 = 0L;
			try {
				V_len = X_Stack.get_int((int)(X_Stack.Count - 1L));
				{
					V_s1 = X_Stack.get_int((int)(X_Stack.Count - 1L - 1L));
					X_Stack.Delete((int)(X_Stack.Count - 1L));
					X_Stack.Delete((int)(X_Stack.Count - 1L));
					if ((V_len == 2L) && (X_A.get_real((int)V_s1)) > (X_A.get_real((int)(V_s1 + 1L)))) {
						X_A.Swap((int)V_s1, (int)(V_s1 + 1L));
					}
					if (V_len <= 2L) {
						return ;
					}
					V_s = (V_len - 1L) + V_s1;
					// Middle index for the median of three; length 5 at start 0 gives V_cnt = 2
					// and V_s = 4.
					V_cnt = V_s1 + AL4.AL4_system.Safe_div_int(V_len, 2L);
					if ((X_A.get_real((int)V_cnt)) > (X_A.get_real((int)V_s))) {
						X_A.Swap((int)V_cnt, (int)V_s);
					}
					V_fwd = ((X_A.get_real((int)V_cnt)) > (X_A.get_real((int)V_s1)));
					if (V_fwd) {
						X_A.Swap((int)V_cnt, (int)V_s1);
					} else {
						V_fwd = ((X_A.get_real((int)V_s1)) > (X_A.get_real((int)V_s)));
						if (V_fwd) {
							X_A.Swap((int)V_s1, (int)V_s);
						}
					}
					if (V_len == 3L) {
						X_A.Swap((int)V_s1, (int)V_cnt);
						return ;
					}
					V_f = V_s1 + 1L;
					V_cnt = V_f;
					{
						long V_13 = 0L;
						long V_14 = 2147483646L;
						V_14 = V_14 + 1;
						for (V_J = V_13; V_J < V_14; V_J = V_J + 1) {
							V_fwd = ((X_A.get_real((int)V_cnt)) > (X_A.get_real((int)V_s1)));
							// Equality is derived as neither above nor below the pivot.
							V_eq = (!(V_fwd)) && ((X_A.get_real((int)V_cnt)) >= (X_A.get_real((int)V_s1)));
					long V_15 = V_cnt;
					long V_16 = V_s + 1L;
					V_16 = V_16 + 1;
							for (V_k = V_15; V_k < V_16; V_k = V_k + 1) {
								if (V_fwd) {
									break;
								}
								if (V_eq) {
									X_A.Swap((int)V_cnt, (int)V_f);
									V_f = V_f + 1L;
								}
								if (V_cnt >= V_s) {
									break;
								}
								V_cnt = V_cnt + 1L;
								V_fwd = ((X_A.get_real((int)V_cnt)) > (X_A.get_real((int)V_s1)));
								V_eq = (!(V_fwd)) && ((X_A.get_real((int)V_cnt)) >= (X_A.get_real((int)V_s1)));
							}
					long V_17 = V_cnt;
					long V_18 = V_s + 1L;
					V_18 = V_18 + 1;
							for (V_k = V_17; V_k < V_18; V_k = V_k + 1) {
								if (V_cnt >= V_s) {
									break;
								}
								V_bwd_eq = ((X_A.get_real((int)V_s1)) > (X_A.get_real((int)V_s)));
								V_eq = (!(V_bwd_eq)) && ((X_A.get_real((int)V_s1)) >= (X_A.get_real((int)V_s)));
								if (!(V_bwd_eq)) {
									V_s = V_s - 1L;
								} else {
									X_A.Swap((int)V_cnt, (int)V_s);
									if (V_eq) {
										break;
									}
									V_cnt = V_cnt + 1L;
									V_s = V_s - 1L;
									break;
								}
							}
							if (V_cnt >= V_s) {
								break;
							}
						}
					}
					// The meeting element joins the left part when it is not above the pivot.
					if ((X_A.get_real((int)V_cnt)) <= (X_A.get_real((int)V_s1))) {
						V_cnt = V_cnt + 1L;
					}
					V_p = V_cnt - 1L;
					V_k = V_s1;
					long V_19 = V_k;
					long V_20 = V_p + 1L;
					V_20 = V_20 + 1;
					for (V_J = V_19; V_J < V_20; V_J = V_J + 1) {
						if ((V_k >= V_f) || (V_f > V_p)) {
							break;
						}
						X_A.Swap((int)V_k, (int)V_p);
						V_k = V_k + 1L;
						V_p = V_p - 1L;
					}
					V_s2 = V_cnt - V_f;
					V_len = V_len + (V_s1 - V_cnt);
					// Shorter part goes on top of the stack.
					if (V_len < V_s2) {
						X_Stack.Add(V_s1);
						X_Stack.Add(V_s2);
						X_Stack.Add(V_cnt);
						X_Stack.Add(V_len);
					} else {
						X_Stack.Add(V_cnt);
						X_Stack.Add(V_len);
						X_Stack.Add(V_s1);
						X_Stack.Add(V_s2);
					}
				}
			} catch (System.OutOfMemoryException E_system) {
				AL4.AL4_system.Any_exception(E_system);
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
			}
		}
		

		/// <summary>
		/// Descending step for doubles, the same algorithm as M_sort_helper_integer with get_real
		/// in place of get_int.
		/// </summary>
		public static void M_sort_helper_real1(AL4.ArrayReal X_A, AL4.ArrayInt X_Stack, bool X_Desc)
		{
			long V_len = 0L;
			long V_s1 = 0L;
			long V_s = 0L;
			long V_f = 0L;
			bool V_fwd = false;
			long V_cnt = 0L;
			long V_J = 0L;
			bool V_eq = false;
			long V_k = 0L;
			long V_p = 0L;
			bool V_bwd_eq = false;
			long V_s2 = 0L;
			try {
				V_len = X_Stack.get_int((int)(X_Stack.Count - 1L));
				{
					V_s1 = X_Stack.get_int((int)(X_Stack.Count - 1L - 1L));
					X_Stack.Delete((int)(X_Stack.Count - 1L));
					X_Stack.Delete((int)(X_Stack.Count - 1L));
					if ((V_len == 2L) && (X_A.get_real((int)V_s1)) < (X_A.get_real((int)(V_s1 + 1L)))) {
						X_A.Swap((int)V_s1, (int)(V_s1 + 1L));
					}
					if (V_len <= 2L) {
						return ;
					}
					V_s = (V_len - 1L) + V_s1;
					V_cnt = V_s1 + AL4.AL4_system.Safe_div_int(V_len, 2L);
					if ((X_A.get_real((int)V_cnt)) < (X_A.get_real((int)V_s))) {
						X_A.Swap((int)V_cnt, (int)V_s);
					}
					V_fwd = ((X_A.get_real((int)V_cnt)) < (X_A.get_real((int)V_s1)));
					if (V_fwd) {
						X_A.Swap((int)V_cnt, (int)V_s1);
					} else {
						V_fwd = ((X_A.get_real((int)V_s1)) < (X_A.get_real((int)V_s)));
						if (V_fwd) {
							X_A.Swap((int)V_s1, (int)V_s);
						}
					}
					if (V_len == 3L) {
						X_A.Swap((int)V_s1, (int)V_cnt);
						return ;
					}
					V_f = V_s1 + 1L;
					V_cnt = V_f;
					{
						long V_21 = 0L;
						long V_22 = 2147483646L;
						V_22 = V_22 + 1;
						for (V_J = V_21; V_J < V_22; V_J = V_J + 1) {
							V_fwd = ((X_A.get_real((int)V_cnt)) < (X_A.get_real((int)V_s1)));
							V_eq = (!(V_fwd)) && ((X_A.get_real((int)V_cnt)) <= (X_A.get_real((int)V_s1)));
					long V_23 = V_cnt;
					long V_24 = V_s + 1L;
					V_24 = V_24 + 1;
							for (V_k = V_23; V_k < V_24; V_k = V_k + 1) {
								if (V_fwd) {
									break;
								}
								if (V_eq) {
									X_A.Swap((int)V_cnt, (int)V_f);
									V_f = V_f + 1L;
								}
								if (V_cnt >= V_s) {
									break;
								}
								V_cnt = V_cnt + 1L;
								V_fwd = ((X_A.get_real((int)V_cnt)) < (X_A.get_real((int)V_s1)));
								V_eq = (!(V_fwd)) && ((X_A.get_real((int)V_cnt)) <= (X_A.get_real((int)V_s1)));
							}
					long V_25 = V_cnt;
					long V_26 = V_s + 1L;
					V_26 = V_26 + 1;
							for (V_k = V_25; V_k < V_26; V_k = V_k + 1) {
								if (V_cnt >= V_s) {
									break;
								}
								V_bwd_eq = ((X_A.get_real((int)V_s1)) < (X_A.get_real((int)V_s)));
								V_eq = (!(V_bwd_eq)) && ((X_A.get_real((int)V_s1)) <= (X_A.get_real((int)V_s)));
								if (!(V_bwd_eq)) {
									V_s = V_s - 1L;
								} else {
									X_A.Swap((int)V_cnt, (int)V_s);
									if (V_eq) {
										break;
									}
									V_cnt = V_cnt + 1L;
									V_s = V_s - 1L;
									break;
								}
							}
							if (V_cnt >= V_s) {
								break;
							}
						}
					}
					// The meeting element joins the left part when it is not below the pivot.
					if ((X_A.get_real((int)V_cnt)) >= (X_A.get_real((int)V_s1))) {
						V_cnt = V_cnt + 1L;
					}
					V_p = V_cnt - 1L;
					V_k = V_s1;
					long V_27 = V_k;
					long V_28 = V_p + 1L;
					V_28 = V_28 + 1;
					for (V_J = V_27; V_J < V_28; V_J = V_J + 1) {
						if ((V_k >= V_f) || (V_f > V_p)) {
							break;
						}
						X_A.Swap((int)V_k, (int)V_p);
						V_k = V_k + 1L;
						V_p = V_p - 1L;
					}
					V_s2 = V_cnt - V_f;
					V_len = V_len + (V_s1 - V_cnt);
					if (V_len < V_s2) {
						X_Stack.Add(V_s1);
						X_Stack.Add(V_s2);
						X_Stack.Add(V_cnt);
						X_Stack.Add(V_len);
					} else {
						X_Stack.Add(V_cnt);
						X_Stack.Add(V_len);
						X_Stack.Add(V_s1);
						X_Stack.Add(V_s2);
					}
				}
			} catch (System.OutOfMemoryException E_system) {
				AL4.AL4_system.Any_exception(E_system);
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
			}
		}
		

		/// <summary>
		/// Sorts a string array ascending in place through M_sort_helper_str, with the same (0,
		/// Count) seed and pass cap as the other drivers.
		/// </summary>
		public static void M_Sort_str(AL4.ArrayStr X_A)
		{
			AL4.DynAInt V_stack = new AL4.DynAInt();
			long V_J = 0L;
			try {
				V_stack.Add(0L);
				V_stack.Add(X_A.Count);
				{
					long V_13 = 0L;
					long V_14 = X_A.Count;
					V_14 = V_14 + 1;
					for (V_J = V_13; V_J < V_14; V_J = V_J + 1) {
						if (V_stack.Count == 0L) {
							break;
						}
						AL4_project.C_Sorting.M_sort_helper_str(X_A, V_stack, 2L);
					}
				}
			} catch (System.OutOfMemoryException E_system) {
				AL4.AL4_system.Any_exception(E_system);
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
			} finally {
				V_stack.Clear();
			}
		}
		

		/// <summary>
		/// Sorts a string array descending in place through M_sort_helper_str1.
		/// </summary>
		public static void M_Sort_str_desc(AL4.ArrayStr X_A)
		{
			AL4.DynAInt V_stack = new AL4.DynAInt();
			long V_J = 0L;
			try {
				V_stack.Add(0L);
				V_stack.Add(X_A.Count);
				{
					long V_5 = 0L;
					long V_6 = X_A.Count;
					V_6 = V_6 + 1;
					for (V_J = V_5; V_J < V_6; V_J = V_J + 1) {
						if (V_stack.Count == 0L) {
							break;
						}
						AL4_project.C_Sorting.M_sort_helper_str1(X_A, V_stack, true);
					}
				}
			} catch (System.OutOfMemoryException E_system) {
				AL4.AL4_system.Any_exception(E_system);
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
			} finally {
				V_stack.Clear();
			}
		}
		

		/// <summary>
		/// Ascending step for strings using String.CompareTo, which compares by the current
		/// culture's rules rather than by raw character codes; otherwise the same algorithm as
		/// M_sort_helper_int.
		/// </summary>
		public static void M_sort_helper_str(AL4.ArrayStr X_A, AL4.ArrayInt X_Stack, long X_Desc)
		{
			long V_len = 0L;
			long V_s1 = 0L;
			long V_s = 0L;
			long V_f = 0L;
			bool V_fwd = false;
			long V_cnt = 0L;
			long V_J = 0L;
			bool V_eq = false;
			long V_k = 0L;
			long V_p = 0L;
			bool V_bwd_eq = false;
			long V_s2 = 0L;
			try {
				V_len = X_Stack.get_int((int)(X_Stack.Count - 1L));
				{
					V_s1 = X_Stack.get_int((int)(X_Stack.Count - 1L - 1L));
					X_Stack.Delete((int)(X_Stack.Count - 1L));
					X_Stack.Delete((int)(X_Stack.Count - 1L));
					if ((V_len == 2L) && (X_A.get_str((int)V_s1)).CompareTo((X_A.get_str((int)(V_s1 + 1L)))) > 0) {
						X_A.Swap((int)V_s1, (int)(V_s1 + 1L));
					}
					if (V_len <= 2L) {
						return ;
					}
					V_s = (V_len - 1L) + V_s1;
					V_cnt = V_s1 + AL4.AL4_system.Safe_div_int(V_len, 2L);
					if ((X_A.get_str((int)V_cnt)).CompareTo((X_A.get_str((int)V_s))) > 0) {
						X_A.Swap((int)V_cnt, (int)V_s);
					}
					V_fwd = (X_A.get_str((int)V_cnt)).CompareTo(X_A.get_str((int)V_s1)) > 0;
					if (V_fwd) {
						X_A.Swap((int)V_cnt, (int)V_s1);
					} else {
						V_fwd = (X_A.get_str((int)V_s1)).CompareTo(X_A.get_str((int)V_s)) > 0;
						if (V_fwd) {
							X_A.Swap((int)V_s1, (int)V_s);
						}
					}
					if (V_len == 3L) {
						X_A.Swap((int)V_s1, (int)V_cnt);
						return ;
					}
					V_f = V_s1 + 1L;
					V_cnt = V_f;
					{
						long V_29 = 0L;
						long V_30 = 2147483646L;
						V_30 = V_30 + 1;
						for (V_J = V_29; V_J < V_30; V_J = V_J + 1) {
							V_fwd = (X_A.get_str((int)V_cnt)).CompareTo(X_A.get_str((int)V_s1)) > 0;
							// Equality is expressed as CompareTo being neither positive nor
							// negative.
							V_eq = (!(V_fwd)) && (!((X_A.get_str((int)V_cnt)).CompareTo(X_A.get_str((int)V_s1)) < 0));
					long V_31 = V_cnt;
					long V_32 = V_s + 1L;
					V_32 = V_32 + 1;
							for (V_k = V_31; V_k < V_32; V_k = V_k + 1) {
								if (V_fwd) {
									break;
								}
								if (V_eq) {
									X_A.Swap((int)V_cnt, (int)V_f);
									V_f = V_f + 1L;
								}
								if (V_cnt >= V_s) {
									break;
								}
								V_cnt = V_cnt + 1L;
								V_fwd = (X_A.get_str((int)V_cnt)).CompareTo(X_A.get_str((int)V_s1)) > 0;
								V_eq = (!(V_fwd)) && (!((X_A.get_str((int)V_cnt)).CompareTo(X_A.get_str((int)V_s1)) < 0));
							}
					long V_33 = V_cnt;
					long V_34 = V_s + 1L;
					V_34 = V_34 + 1;
							for (V_k = V_33; V_k < V_34; V_k = V_k + 1) {
								if (V_cnt >= V_s) {
									break;
								}
								// Backward scan keeps strings not before the pivot on the right
								// and trades the first one before it with the string at V_cnt.
								V_bwd_eq = (X_A.get_str((int)V_s1)).CompareTo(X_A.get_str((int)V_s)) > 0;
								V_eq = (!(V_bwd_eq)) && (!((X_A.get_str((int)V_s1)).CompareTo(X_A.get_str((int)V_s)) < 0));
								if (!(V_bwd_eq)) {
									V_s = V_s - 1L;
								} else {
									X_A.Swap((int)V_cnt, (int)V_s);
									if (V_eq) {
										break;
									}
									V_cnt = V_cnt + 1L;
									V_s = V_s - 1L;
									break;
								}
							}
							if (V_cnt >= V_s) {
								break;
							}
						}
					}
					// The meeting string joins the left part when it does not sort after the
					// pivot.
					if ((X_A.get_str((int)V_cnt)).CompareTo(X_A.get_str((int)V_s1)) <= 0) {
						V_cnt = V_cnt + 1L;
					}
					V_p = V_cnt - 1L;
					V_k = V_s1;
					long V_35 = V_k;
					long V_36 = V_p + 1L;
					V_36 = V_36 + 1;
					for (V_J = V_35; V_J < V_36; V_J = V_J + 1) {
						if ((V_k >= V_f) || (V_f > V_p)) {
							break;
						}
						X_A.Swap((int)V_k, (int)V_p);
						V_k = V_k + 1L;
						V_p = V_p - 1L;
					}
					V_s2 = V_cnt - V_f;
					V_len = V_len + (V_s1 - V_cnt);
					if (V_len < V_s2) {
						X_Stack.Add(V_s1);
						X_Stack.Add(V_s2);
						X_Stack.Add(V_cnt);
						X_Stack.Add(V_len);
					} else {
						X_Stack.Add(V_cnt);
						X_Stack.Add(V_len);
						X_Stack.Add(V_s1);
						X_Stack.Add(V_s2);
					}
				}
			} catch (System.OutOfMemoryException E_system) {
				AL4.AL4_system.Any_exception(E_system);
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
			}
		}
		

		/// <summary>
		/// Descending step for strings, using CompareTo with every test reversed relative to
		/// M_sort_helper_str.
		/// </summary>
		public static void M_sort_helper_str1(AL4.ArrayStr X_A, AL4.ArrayInt X_Stack, bool X_Desc)
		{
			long V_len = 0L;
			long V_s1 = 0L;
			long V_s = 0L;
			long V_f = 0L;
			bool V_fwd = false;
			long V_cnt = 0L;
			long V_J = 0L;
			bool V_eq = false;
			long V_k = 0L;
			long V_p = 0L;
			bool V_bwd_eq = false;
			long V_s2 = 0L;
			try {
				V_len = X_Stack.get_int((int)(X_Stack.Count - 1L));
				{
					V_s1 = X_Stack.get_int((int)(X_Stack.Count - 1L - 1L));
					X_Stack.Delete((int)(X_Stack.Count - 1L));
					X_Stack.Delete((int)(X_Stack.Count - 1L));
					if ((V_len == 2L) && (X_A.get_str((int)V_s1)).CompareTo((X_A.get_str((int)(V_s1 + 1L)))) < 0) {
						X_A.Swap((int)V_s1, (int)(V_s1 + 1L));
					}
					if (V_len <= 2L) {
						return ;
					}
					V_s = (V_len - 1L) + V_s1;
					V_cnt = V_s1 + AL4.AL4_system.Safe_div_int(V_len, 2L);
					if ((X_A.get_str((int)V_cnt)).CompareTo((X_A.get_str((int)V_s))) < 0) {
						X_A.Swap((int)V_cnt, (int)V_s);
					}
					V_fwd = (X_A.get_str((int)V_cnt)).CompareTo(X_A.get_str((int)V_s1)) < 0;
					if (V_fwd) {
						X_A.Swap((int)V_cnt, (int)V_s1);
					} else {
						V_fwd = (X_A.get_str((int)V_s1)).CompareTo(X_A.get_str((int)V_s)) < 0;
						if (V_fwd) {
							X_A.Swap((int)V_s1, (int)V_s);
						}
					}
					if (V_len == 3L) {
						X_A.Swap((int)V_s1, (int)V_cnt);
						return ;
					}
					V_f = V_s1 + 1L;
					V_cnt = V_f;
					{
						long V_37 = 0L;
						long V_38 = 2147483646L;
						V_38 = V_38 + 1;
						for (V_J = V_37; V_J < V_38; V_J = V_J + 1) {
							V_fwd = (X_A.get_str((int)V_cnt)).CompareTo(X_A.get_str((int)V_s1)) < 0;
							V_eq = (!(V_fwd)) && (!((X_A.get_str((int)V_cnt)).CompareTo(X_A.get_str((int)V_s1)) > 0));
					long V_39 = V_cnt;
					long V_40 = V_s + 1L;
					V_40 = V_40 + 1;
							for (V_k = V_39; V_k < V_40; V_k = V_k + 1) {
								if (V_fwd) {
									break;
								}
								if (V_eq) {
									X_A.Swap((int)V_cnt, (int)V_f);
									V_f = V_f + 1L;
								}
								if (V_cnt >= V_s) {
									break;
								}
								V_cnt = V_cnt + 1L;
								V_fwd = (X_A.get_str((int)V_cnt)).CompareTo(X_A.get_str((int)V_s1)) < 0;
								V_eq = (!(V_fwd)) && (!((X_A.get_str((int)V_cnt)).CompareTo(X_A.get_str((int)V_s1)) > 0));
							}
					long V_41 = V_cnt;
					long V_42 = V_s + 1L;
					V_42 = V_42 + 1;
							for (V_k = V_41; V_k < V_42; V_k = V_k + 1) {
								if (V_cnt >= V_s) {
									break;
								}
								V_bwd_eq = (X_A.get_str((int)V_s1)).CompareTo(X_A.get_str((int)V_s)) < 0;
								V_eq = (!(V_bwd_eq)) && (!((X_A.get_str((int)V_s1)).CompareTo(X_A.get_str((int)V_s)) > 0));
								if (!(V_bwd_eq)) {
									V_s = V_s - 1L;
								} else {
									X_A.Swap((int)V_cnt, (int)V_s);
									if (V_eq) {
										break;
									}
									V_cnt = V_cnt + 1L;
									V_s = V_s - 1L;
									break;
								}
							}
							if (V_cnt >= V_s) {
								break;
							}
						}
					}
					// The meeting string joins the left part when it does not sort before the
					// pivot.
					if ((X_A.get_str((int)V_cnt)).CompareTo(X_A.get_str((int)V_s1)) >= 0) {
						V_cnt = V_cnt + 1L;
					}
					V_p = V_cnt - 1L;
					V_k = V_s1;
					long V_43 = V_k;
					long V_44 = V_p + 1L;
					V_44 = V_44 + 1;
					for (V_J = V_43; V_J < V_44; V_J = V_J + 1) {
						if ((V_k >= V_f) || (V_f > V_p)) {
							break;
						}
						X_A.Swap((int)V_k, (int)V_p);
						V_k = V_k + 1L;
						V_p = V_p - 1L;
					}
					V_s2 = V_cnt - V_f;
					V_len = V_len + (V_s1 - V_cnt);
					if (V_len < V_s2) {
						X_Stack.Add(V_s1);
						X_Stack.Add(V_s2);
						X_Stack.Add(V_cnt);
						X_Stack.Add(V_len);
					} else {
						X_Stack.Add(V_cnt);
						X_Stack.Add(V_len);
						X_Stack.Add(V_s1);
						X_Stack.Add(V_s2);
					}
				}
			} catch (System.OutOfMemoryException E_system) {
				AL4.AL4_system.Any_exception(E_system);
				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
			}
		}
		

		/// <summary>
		/// Larger of two longs, returning X_A on a tie; same rule as M_Max1.
		/// </summary>
		public static long M_IMax(long X_A, long X_B)
		{
			long Result = 0L;
			if (X_A < X_B) {
				Result = X_B;
				return Result;
			}
			Result = X_A;
			return Result;
		}
		

		/// <summary>
		/// Smaller of two longs, returning X_B on a tie; same rule as M_Min1.
		/// </summary>
		public static long M_IMin(long X_A, long X_B)
		{
			long Result = 0L;
			if (X_A < X_B) {
				Result = X_A;
				return Result;
			}
			Result = X_B;
			return Result;
		}
		

		/// <summary>
		/// Larger of two strings by culture-sensitive CompareTo; X_B is returned only when X_A
		/// sorts strictly before it, so equal-comparing strings yield X_A.
		/// </summary>
		public static string M_Max(string X_A, string X_B)
		{
			string Result = "";
			if (X_A.CompareTo(X_B) < 0) {
				Result = X_B;
				return Result;
			}
			Result = X_A;
			return Result;
		}
		

		/// <summary>
		/// Returns X_B only when X_A &lt; X_B, otherwise X_A; every comparison with NaN is false,
		/// so (NaN, 1) gives NaN while (1, NaN) gives 1.
		/// </summary>
		public static double M_Maximum_of_two_values(double X_A, double X_B)
		{
			double Result = 0d;
			if (X_A < X_B) {
				Result = X_B;
				return Result;
			}
			Result = X_A;
			return Result;
		}
		

		/// <summary>
		/// Same rule as M_IMax; M_Restrict_by_range uses it as the lower clamp.
		/// </summary>
		public static long M_Max1(long X_A, long X_B)
		{
			long Result = 0L;
			if (X_A < X_B) {
				Result = X_B;
				return Result;
			}
			Result = X_A;
			return Result;
		}
		

		/// <summary>
		/// Returns X_A only when it sorts strictly before X_B, so equal-comparing strings yield
		/// X_B.
		/// </summary>
		public static string M_Min(string X_A, string X_B)
		{
			string Result = "";
			if (X_A.CompareTo(X_B) < 0) {
				Result = X_A;
				return Result;
			}
			Result = X_B;
			return Result;
		}
		

		/// <summary>
		/// Returns X_A only when X_A &lt; X_B, otherwise X_B; (NaN, 1) gives 1 and (1, NaN) gives
		/// NaN.
		/// </summary>
		public static double M_Minimum_of_two_values(double X_A, double X_B)
		{
			double Result = 0d;
			if (X_A < X_B) {
				Result = X_A;
				return Result;
			}
			Result = X_B;
			return Result;
		}
		

		/// <summary>
		/// Same rule as M_IMin; M_Restrict_by_range uses it as the upper clamp.
		/// </summary>
		public static long M_Min1(long X_A, long X_B)
		{
			long Result = 0L;
			if (X_A < X_B) {
				Result = X_A;
				return Result;
			}
			Result = X_B;
			return Result;
		}
		

		/// <summary>
		/// Linear scan keeping the smallest string seen and its index; the strict comparison keeps
		/// the first index on ties, so b, a, a gives 1. Element 0 is read before Count is used, so
		/// the array must hold at least one element.
		/// </summary>
		public static long M_Index_of_min(AL4.ArrayStr X_A)
		{
			long Result = 0L;
			string V_X = "";
			string V_Y = "";
			V_X = X_A.get_str(0);
			{
				// Element 0 is already the starting candidate, so the scan covers the rest of the
				// array.
				long V_38 = AL4.AL4_system.imax(1L, 0L);
				int V_39 = (int)V_38;
				int V_41 = (X_A.Count - 1);
				V_41 = V_41 + 1;
				for (int V_J = V_39; V_J < V_41; V_J = V_J + 1) {
					V_Y = X_A.get_str(V_J);
					if (V_Y.CompareTo(V_X) < 0) {
						V_X = V_Y;
						Result = V_J;
					}
				}
			}
			return Result;
		}
		

		/// <summary>
		/// Index of the smallest double, first index on ties; if element 0 is NaN nothing compares
		/// below it and 0 is returned.
		/// </summary>
		public static long M_Index_of_minimal_in_array(AL4.ArrayReal X_A)
		{
			long Result = 0L;
			double V_A = 0d;
			double V_B = 0d;
			V_A = X_A.get_real(0);
			{
				long V_48 = AL4.AL4_system.imax(1L, 0L);
				int V_49 = (int)V_48;
				int V_51 = (X_A.Count - 1);
				V_51 = V_51 + 1;
				for (int V_J = V_49; V_J < V_51; V_J = V_J + 1) {
					V_B = X_A.get_real(V_J);
					if (V_B < V_A) {
						V_A = V_B;
						Result = V_J;
					}
				}
			}
			return Result;
		}
		

		/// <summary>
		/// Index of the smallest long with the same scan and tie rule; 4, 1, 1 gives 1.
		/// </summary>
		public static long M_Index_of_min1(AL4.ArrayInt X_A)
		{
			long Result = 0L;
			long V_A = 0L;
			long V_B = 0L;
			V_A = X_A.get_int(0);
			{
				long V_58 = AL4.AL4_system.imax(1L, 0L);
				int V_59 = (int)V_58;
				int V_61 = (X_A.Count - 1);
				V_61 = V_61 + 1;
				for (int V_J = V_59; V_J < V_61; V_J = V_J + 1) {
					V_B = X_A.get_int(V_J);
					if (V_B < V_A) {
						V_A = V_B;
						Result = V_J;
					}
				}
			}
			return Result;
		}
		

		/// <summary>
		/// Index of the largest string by CompareTo, keeping the first index on ties; needs a
		/// non-empty array.
		/// </summary>
		public static long M_Index_of_max(AL4.ArrayStr X_A)
		{
			long Result = 0L;
			string V_X = "";
			string V_Y = "";
			V_X = X_A.get_str(0);
			{
				long V_68 = AL4.AL4_system.imax(1L, 0L);
				int V_69 = (int)V_68;
				int V_71 = (X_A.Count - 1);
				V_71 = V_71 + 1;
				for (int V_J = V_69; V_J < V_71; V_J = V_J + 1) {
					V_Y = X_A.get_str(V_J);
					if (V_Y.CompareTo(V_X) > 0) {
						V_X = V_Y;
						Result = V_J;
					}
				}
			}
			return Result;
		}
		

		/// <summary>
		/// Index of the largest double, first index on ties; a NaN at element 0 makes the result 0.
		/// </summary>
		public static long M_Index_of_maximal_in_array(AL4.ArrayReal X_A)
		{
			long Result = 0L;
			double V_A = 0d;
			double V_B = 0d;
			V_A = X_A.get_real(0);
			{
				long V_78 = AL4.AL4_system.imax(1L, 0L);
				int V_79 = (int)V_78;
				int V_81 = (X_A.Count - 1);
				V_81 = V_81 + 1;
				for (int V_J = V_79; V_J < V_81; V_J = V_J + 1) {
					V_B = X_A.get_real(V_J);
					if (V_B > V_A) {
						V_A = V_B;
						Result = V_J;
					}
				}
			}
			return Result;
		}
		

		/// <summary>
		/// Index of the largest long, first index on ties: 3, 7, 7 gives 1.
		/// </summary>
		public static long M_Index_of_max1(AL4.ArrayInt X_A)
		{
			long Result = 0L;
			long V_A = 0L;
			long V_B = 0L;
			V_A = X_A.get_int(0);
			{
				long V_88 = AL4.AL4_system.imax(1L, 0L);
				int V_89 = (int)V_88;
				int V_91 = (X_A.Count - 1);
				V_91 = V_91 + 1;
				for (int V_J = V_89; V_J < V_91; V_J = V_J + 1) {
					V_B = X_A.get_int(V_J);
					if (V_B > V_A) {
						V_A = V_B;
						Result = V_J;
					}
				}
			}
			return Result;
		}
		

		/// <summary>
		/// Value at the index found by M_Index_of_min, so the same non-empty requirement applies.
		/// </summary>
		public static string M_Find_min(AL4.ArrayStr X_A)
		{
			string Result = "";
			Result = X_A.get_str((int)AL4_project.C_Sorting.M_Index_of_min(X_A));
			return Result;
		}
		

		/// <summary>
		/// Value at the index found by M_Index_of_minimal_in_array.
		/// </summary>
		public static double M_Find_minimal_value_in_array(AL4.ArrayReal X_A)
		{
			double Result = 0d;
			Result = X_A.get_real((int)AL4_project.C_Sorting.M_Index_of_minimal_in_array(X_A));
			return Result;
		}
		

		/// <summary>
		/// Value at the index found by M_Index_of_min1.
		/// </summary>
		public static long M_Find_min1(AL4.ArrayInt X_A)
		{
			long Result = 0L;
			Result = X_A.get_int((int)AL4_project.C_Sorting.M_Index_of_min1(X_A));
			return Result;
		}
		

		/// <summary>
		/// Value at the index found by M_Index_of_max.
		/// </summary>
		public static string M_Find_max(AL4.ArrayStr X_A)
		{
			string Result = "";
			Result = X_A.get_str((int)AL4_project.C_Sorting.M_Index_of_max(X_A));
			return Result;
		}
		

		/// <summary>
		/// Value at the index found by M_Index_of_maximal_in_array.
		/// </summary>
		public static double M_Find_maximal_value_in_array(AL4.ArrayReal X_A)
		{
			double Result = 0d;
			Result = X_A.get_real((int)AL4_project.C_Sorting.M_Index_of_maximal_in_array(X_A));
			return Result;
		}
		

		/// <summary>
		/// Value at the index found by M_Index_of_max1.
		/// </summary>
		public static long M_Find_max1(AL4.ArrayInt X_A)
		{
			long Result = 0L;
			Result = X_A.get_int((int)AL4_project.C_Sorting.M_Index_of_max1(X_A));
			return Result;
		}
		

		/// <summary>
		/// Clamps X_Value into the closed interval between the two bounds, given in either order:
		/// (15, 2, 10) gives Max(2, Min(15, 10)) = 10, and (7, 10, 2) takes the else branch to give
		/// Max(2, Min(7, 10)) = 7. Equal bounds return that bound.
		/// </summary>
		public static double M_Restrict(double X_Value, double X_Range1, double X_Range2)
		{
			double Result = 0d;
			if (X_Range1 < X_Range2) {
				Result = AL4_project.C_Sorting.M_Maximum_of_two_values(X_Range1, AL4_project.C_Sorting.M_Minimum_of_two_values(X_Value, X_Range2));
			} else {
				Result = AL4_project.C_Sorting.M_Maximum_of_two_values(X_Range2, AL4_project.C_Sorting.M_Minimum_of_two_values(X_Value, X_Range1));
			}
			return Result;
		}
		

		/// <summary>
		/// Integer version of M_Restrict built on M_Max1 and M_Min1: (-5, 0, 100) gives Max(0,
		/// Min(-5, 100)) = 0.
		/// </summary>
		public static long M_Restrict_by_range(long X_Value, long X_Range1, long X_Range2)
		{
			long Result = 0L;
			if (X_Range1 < X_Range2) {
				Result = AL4_project.C_Sorting.M_Max1(X_Range1, AL4_project.C_Sorting.M_Min1(X_Value, X_Range2));
			} else {
				Result = AL4_project.C_Sorting.M_Max1(X_Range2, AL4_project.C_Sorting.M_Min1(X_Value, X_Range1));
			}
			return Result;
		}
	}
	
	

}
