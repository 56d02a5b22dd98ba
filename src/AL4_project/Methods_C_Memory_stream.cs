using System;
using System.Collections.Generic;

namespace AL4_project {
	#region Class Methods_C_Memory_stream
	public class Methods_C_Memory_stream : Methods_C_Stream {
		public new C_Memory_stream THIS {
			get {
				if (this.This_obj == null) {
					return C_Memory_stream.NoneObj_C_Memory_stream;
				}
				return (C_Memory_stream)this.This_obj;
			}
		}
		public Methods_C_Memory_stream(C_Memory_stream obj_this) : base() { this.This_obj = obj_this; }
		public Methods_C_Memory_stream() : base() { }
		public override AL4.Ref_obj M_Size() {
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException();
			}
			AL4.AL4_system.Recursion_counter++;
			AL4.Ref_obj LV_L_take = C_Long_int.St_long.New();
			AL4.Ref_obj LV_fragment = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;

			long LV_res = 0L;
			AL4.Ref_obj LV_l_take = C_Long_int.St_long.New();

			try {
				int lim = ((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count;
				for (int idx = 0; idx < lim; idx++) {
					// CNL111208:#LOOP ON REFERENCE@fragment#IN#@F_frag
					AL4.AL4_object.Object_assign_hard(ref LV_fragment, ((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj(idx).Obj);
					// CNL111210:PRAGMA take size of fragment into l_take
					AL4.AL4_object.Object_assign_hard(ref LV_l_take, ((C_Memory_stream_contig)LV_fragment.Obj).Do.M_Size().Obj);
					LV_l_take.Ref_dec_hard();
					// CNL111211:calculate res using l_take
					LV_res += C_Long_int.M_To_int(LV_l_take);
				}
				// CNL111213:RETURN L:res
				AL4.AL4_object.Object_assign_hard(ref LV_L_take, C_Long_int.M_To_long_from_int(LV_res).Obj);

				LV_L_take.Ref_dec_hard();
				return LV_L_take;
			} catch (AL4.TooDeepRecursionException ex) {
				AL4.AL4_system.Any_exception(ex);

				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				// default value
				return C_Long_int.St_long.NoneObj_St_long.hard_link;
			} finally {
				AL4.AL4_system.Recursion_counter--;
				LV_fragment.Ref_dec_hard();
				LV_l_take.Discard_struct();
			}
		}
		public override AL4.Ref_obj M_Position() {
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException();
			}
			AL4.AL4_system.Recursion_counter++;
			AL4.Ref_obj LV_L_take = C_Long_int.St_long.New();
			AL4.Ref_obj LV_fragment = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;

			long LV_res = 0L;
			AL4.Ref_obj LV_l_take = C_Long_int.St_long.New();
			AL4.Ref_obj LV_sp_cur = C_Long_int.St_long.New();

			try {
				int first = 0;
				int lim = (int)(((C_Memory_stream)THIS.hard_link.Obj).F_curr - 1L);
				// CNL111239:#LOOP ON REFERENCE@fragment#IN#@F_frag#UNTIL#@F_curr
				lim++;
				for (int idx = first; idx < lim; idx++) {
					AL4.AL4_object.Object_assign_hard(ref LV_fragment, ((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj(idx).Obj);
					// CNL111242:PRAGMA take size of fragment into l_take
					AL4.AL4_object.Object_assign_hard(ref LV_l_take, ((C_Memory_stream_contig)LV_fragment.Obj).Do.M_Size().Obj);
					LV_l_take.Ref_dec_hard();
					// CNL111244:calculate res using l_take
					LV_res += C_Long_int.M_To_int(LV_l_take);
				}
				// CNL111246:PRAGMA take position of F_frag#current into sp_cur
				AL4.AL4_object.Object_assign_hard(ref LV_sp_cur, ((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Position().Obj);
				LV_sp_cur.Ref_dec_hard();
				// CNL111247:calculate res using sp_cur
				LV_res += C_Long_int.M_To_int(LV_sp_cur);
				// CNL111249:RETURN L:res
				AL4.AL4_object.Object_assign_hard(ref LV_L_take, C_Long_int.M_To_long_from_int(LV_res).Obj);

				LV_L_take.Ref_dec_hard();
				return LV_L_take;
			} catch (AL4.TooDeepRecursionException ex) {
				AL4.AL4_system.Any_exception(ex);

				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				// default value
				return C_Long_int.St_long.NoneObj_St_long.hard_link;
			} finally {
				AL4.AL4_system.Recursion_counter--;
				LV_fragment.Ref_dec_hard();
				LV_l_take.Discard_struct();
				LV_sp_cur.Discard_struct();
			}
		}
		public override void M_Set_pos(AL4.Ref_obj X_New, byte X_Disp) {
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException();
			}
			AL4.AL4_system.Recursion_counter++;

			long LV_new_pos = 0L;
			AL4.Ref_obj LV_tmp = C_Long_int.St_long.New();
			AL4.Ref_obj LV_tmp2 = C_Long_int.St_long.New();
			AL4.Ref_obj LV_tmp3 = C_Long_int.St_long.New();
			AL4.Ref_obj LV_l_take = C_Long_int.St_long.New();
			AL4.Ref_obj LV_fragment = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;
			AL4.Ref_obj LV_tmp4 = C_Long_int.St_long.New();
			AL4.Ref_obj LV_l_take_2 = C_Long_int.St_long.New();
			AL4.Ref_obj LV_l_min = C_Long_int.St_long.New();
			AL4.Ref_obj LV_pos = C_Long_int.St_long.New();

			try {
				switch (X_Disp) {
					case 0:
						/* cpl_sys_oper_Begin */
						// CNL111277:assign new_pos using new
						LV_new_pos = C_Long_int.M_To_int(X_New);
						break;
					case 1:
						/* cpl_sys_oper_Current */
						// CNL111279:PRAGMA take position of self into tmp
						AL4.AL4_object.Object_assign_hard(ref LV_tmp, THIS.Do.M_Position().Obj);
						LV_tmp.Ref_dec_hard();
						// CNL111280:calculate new_pos using tmp
						// CNL111281:calculate new_pos using new
						LV_new_pos = C_Long_int.M_To_int(LV_tmp) + C_Long_int.M_To_int(X_New);
						break;
					case 2:
						/* cpl_sys_oper_End */
						// CNL111283:PRAGMA take size of self into tmp2
						AL4.AL4_object.Object_assign_hard(ref LV_tmp2, THIS.Do.M_Size().Obj);
						LV_tmp2.Ref_dec_hard();
						// CNL111284:calculate new_pos using tmp2
						// CNL111285:calculate new_pos using new
						LV_new_pos = C_Long_int.M_To_int(LV_tmp2) + C_Long_int.M_To_int(X_New);
						break;
				}
				// CNL111287:IF new_pos<=0 THEN
				if ((LV_new_pos <= 0L)) {
					// CNL111288:assign write->F_curr using 0
					((C_Memory_stream)THIS.hard_link.Obj.write).F_curr = 0L;
					// CNL111289:EXEC Rewind within F_frag\first
					((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj(0).Obj).Do.M_Rewind();
					// CNL111291:RETURN L:
					return;
				}
				;
				// CNL111294:PRAGMA take size of self into tmp3
				AL4.AL4_object.Object_assign_hard(ref LV_tmp3, THIS.Do.M_Size().Obj);
				LV_tmp3.Ref_dec_hard();
				// CNL111295:IF new_pos>=tmp3 THEN
				if ((LV_new_pos >= C_Long_int.M_To_int(LV_tmp3))) {
					// CNL111296:assign write->F_curr using F_frag#last
					((C_Memory_stream)THIS.hard_link.Obj.write).F_curr = (((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count - 1);
					// CNL111297:PRAGMA take size of F_frag#current into tmp4
					AL4.AL4_object.Object_assign_hard(ref LV_tmp4, ((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Size().Obj);
					LV_tmp4.Ref_dec_hard();
					// CNL111298:EXEC Set_pos within F_frag#current (new_pos:tmp4, 0)
					((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Set_pos(LV_tmp4, 0);
					// CNL111300:RETURN L:
					return;
				}
				// CNL111303:LOOP IN F_frag PROCESS WITH fragment
				{
					int idx = 0;
					int lim = ((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count - 1 - 1;
					lim++;
					for (; idx < lim; idx++) {
						AL4.AL4_object.Object_assign_hard(ref LV_fragment, ((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj(idx).Obj);
						// CNL111306:PRAGMA take size of fragment into l_take
						AL4.AL4_object.Object_assign_hard(ref LV_l_take, ((C_Memory_stream_contig)LV_fragment.Obj).Do.M_Size().Obj);
						LV_l_take.Ref_dec_hard();
						// CNL111307:IF l_take>new_pos THEN
						if ((C_Long_int.M_To_int(LV_l_take) > LV_new_pos)) {
							// CNL111308:assign write->F_curr using the fragment index
							((C_Memory_stream)THIS.hard_link.Obj.write).F_curr = idx;
							// CNL111309:PRAGMA long_int_ something#from, something#inital to l_min
							AL4.AL4_object.Object_assign_hard(ref LV_l_min, C_Long_int.M_To_long_from_int(LV_new_pos).Obj);
							LV_l_min.Ref_dec_hard();
							// CNL111310:EXEC Set_pos within fragment (l_min, 0)
							((C_Memory_stream_contig)LV_fragment.Obj).Do.M_Set_pos(LV_l_min, 0);
							// CNL111311:RETURN L:
							return;
						}

						// CNL111316:PRAGMA take size of fragment into l_take
						AL4.AL4_object.Object_assign_hard(ref LV_l_take_2, ((C_Memory_stream_contig)LV_fragment.Obj).Do.M_Size().Obj);
						LV_l_take_2.Ref_dec_hard();
						// CNL111317:calculate new_pos using l_take
						LV_new_pos -= C_Long_int.M_To_int(LV_l_take_2);
					}
				}
				// CNL111321:assign write->F_curr using F_frag#last
				((C_Memory_stream)THIS.hard_link.Obj.write).F_curr = (((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count - 1);
				// CNL111322:PRAGMA long_int_ something#from, something#inital to pos
				AL4.AL4_object.Object_assign_hard(ref LV_pos, C_Long_int.M_To_long_from_int(LV_new_pos).Obj);
				LV_pos.Ref_dec_hard();
				// CNL111323:EXEC Set_pos within F_frag#last (pos, 0)
				((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj(((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count - 1).Obj).Do.M_Set_pos(LV_pos, 0);
			} catch (AL4.TooDeepRecursionException ex) {
				AL4.AL4_system.Any_exception(ex);

				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				return;
			} finally {
				AL4.AL4_system.Recursion_counter--;
				LV_tmp.Discard_struct();
				LV_tmp2.Discard_struct();
				LV_tmp3.Discard_struct();
				LV_l_take.Discard_struct();
				LV_fragment.Ref_dec_hard();
				LV_tmp4.Discard_struct();
				LV_l_take_2.Discard_struct();
				LV_l_min.Discard_struct();
				LV_pos.Discard_struct();
			}
		}
		public virtual long M_Capacity() {
			long LV_L_capacity = 0L;

			// CNL111332:PRAGMA long capacity of self into l_capacity
			LV_L_capacity = ((C_Memory_stream)THIS.hard_link.Obj).F_capacity;
			// CNL111333:RETURN L:l_capacity
			return LV_L_capacity;
		}
		public virtual void M_Set_capacity(long X_Value) {
			AL4.Ref_obj LV_fs = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;
			AL4.Ref_obj LV_tmp = C_Long_int.St_long.New();

			try {
				// CNL111337:IF value<=C_Memory_stream\F_MIN_CAPACITY THEN
				if ((X_Value <= 128L/*F_MIN_CAPACITY*/)) {
					// CNL111339:assign write->F_capacity using C_Memory_stream\F_MIN_CAPACITY
					((C_Memory_stream)THIS.hard_link.Obj.write).F_capacity = 128L/*F_MIN_CAPACITY*/;
				} else if (X_Value > /*10**6*/1000000L/*F_MAX_CAPACITY*/) {
					// CNL111342:assign write->F_capacity using C_Memory_stream\F_MAX_CAPACITY
					((C_Memory_stream)THIS.hard_link.Obj.write).F_capacity = /*10**6*/1000000L/*F_MAX_CAPACITY*/;
				} else {
					// CNL111344:assign write->F_capacity using value
					((C_Memory_stream)THIS.hard_link.Obj.write).F_capacity = X_Value;
				}
				;
				// CNL111347:IF F_frag#count=0 THEN
				if ((((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count == 0)) {
					// CNL111354:CREATE C_memory_stream_contig IN fs
					AL4.AL4_object.Object_assign_hard(ref LV_fs, C_Memory_stream_contig.New().Obj);
					((C_Memory_stream)THIS.hard_link.Obj.write).F_frag.Add(LV_fs);
				}
				;
				// CNL111374:PRAGMA take size of F_frag#last into tmp
				AL4.AL4_object.Object_assign_hard(ref LV_tmp, ((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj(((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count - 1).Obj).Do.M_Size().Obj);
				LV_tmp.Ref_dec_hard();
				// CNL111375:IF tmp>=F_capacity THEN
				if ((C_Long_int.M_To_int(LV_tmp) >= ((C_Memory_stream)THIS.hard_link.Obj).F_capacity)) {
					// CNL111376:RETURN L:
					return;
				}
				;
				// CNL111381:EXEC Set_capacity within F_frag#last (F_capacity)
				((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj(((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count - 1).Obj).Do.M_Set_capacity(((C_Memory_stream)THIS.hard_link.Obj).F_capacity);
			} catch (System.OutOfMemoryException ex) {
				AL4.AL4_system.Any_exception(ex);

				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				return;
			} finally {
				LV_fs.Ref_dec_hard();
				LV_tmp.Discard_struct();
			}
		}
		public override void M_Close() {
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException();
			}
			AL4.AL4_system.Recursion_counter++;
			try {
				THIS.Do.M_Make_empty();
			} catch (AL4.TooDeepRecursionException ex) {
				AL4.AL4_system.Any_exception(ex);

				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				return;
			} finally {
				AL4.AL4_system.Recursion_counter--;
			}
		}
		public virtual void M_Make_empty() {
			// CNL111400:make empty F_frag
			((C_Memory_stream)THIS.hard_link.Obj).F_frag.Clear();
			// CNL111401:assign write->F_curr using 0
			((C_Memory_stream)THIS.hard_link.Obj.write).F_curr = 0L;
		}
		public override bool M_Closed() {
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException();
			}
			AL4.AL4_system.Recursion_counter++;

			bool LV_B_closed = false;

			try {
				LV_B_closed = false;
				// CNL111393:RETURN L:B_closed
				return LV_B_closed;
			} catch (AL4.TooDeepRecursionException ex) {
				AL4.AL4_system.Any_exception(ex);

				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				// default value
				return false;
			} finally {
				AL4.AL4_system.Recursion_counter--;
			}
		}
		public override bool M_Load_bytes(AL4.ArrayByte X_Dest, long X_Count) {
			System.Collections.Generic.List<AL4.ArrayAny> temps = AL4.ArrayAny.allocate_list_temps();
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException();
			}
			AL4.AL4_system.Recursion_counter++;

			bool LV_B_Done = false;
			long LV_L_remaining = 0L;
			AL4.Ref_obj LV_l_curr = C_Long_int.St_long.New();
			AL4.Ref_obj LV_size = C_Long_int.St_long.New();
			AL4.Ref_obj LV_tmp = C_Long_int.St_long.New();
			AL4.Ref_obj LV_l_max = C_Long_int.St_long.New();

			try {
				// CNL111405:assign remaining using count
				LV_L_remaining = X_Count;
				// CNL111406:PRAGMA take position of self into l_curr
				AL4.AL4_object.Object_assign_hard(ref LV_l_curr, THIS.Do.M_Position().Obj);
				LV_l_curr.Ref_dec_hard();
				// CNL111407:PRAGMA take size of self into size
				AL4.AL4_object.Object_assign_hard(ref LV_size, THIS.Do.M_Size().Obj);
				LV_size.Ref_dec_hard();
				// CNL111408:IF l_curr+count>=size THEN
				if ((C_Long_int.M_To_int(LV_l_curr) + X_Count >= C_Long_int.M_To_int(LV_size))) {
					// CNL111409:PRAGMA take size of self into tmp
					AL4.AL4_object.Object_assign_hard(ref LV_tmp, THIS.Do.M_Size().Obj);
					LV_tmp.Ref_dec_hard();
					// CNL111410:PRAGMA take position of self into l_max
					AL4.AL4_object.Object_assign_hard(ref LV_l_max, THIS.Do.M_Position().Obj);
					LV_l_max.Ref_dec_hard();
					// CNL111411:calculate remaining using tmp
					// CNL111412:calculate remaining using l_max
					LV_L_remaining = C_Long_int.M_To_int(LV_tmp) - C_Long_int.M_To_int(LV_l_max);
				}
				;
				// CNL111414:IF remaining<=0#or dest###count>remaining THEN dest##Clear
				if ((LV_L_remaining <= 0L || X_Dest.Count > LV_L_remaining)) {
					X_Dest.Clear();
				}
				;
				// CNL111415:INSTRUCT Allocate dest without init
				X_Dest.Allocate((int)LV_L_remaining);
				// CNL111452:RETURN L:done
				LV_B_Done = THIS.Do.M_Read_bytes(AL4.FixAByte.new_FixAByte(temps, (AL4.ArrayByte)(AL4.DynAByte)X_Dest, 0, X_Dest.Count - 1)) == X_Count;
				return LV_B_Done;
			} catch (AL4.TooDeepRecursionException ex) {
				AL4.AL4_system.Any_exception(ex);

				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				// default value
				return false;
			} finally {
				AL4.AL4_system.Recursion_counter--;
				LV_l_curr.Discard_struct();
				LV_size.Discard_struct();
				LV_tmp.Discard_struct();
				LV_l_max.Discard_struct();
				AL4.ArrayAny.release_temp_lists(temps);
			}
		}
		public override long M_Read_bytes(AL4.ArrayByte X_Dest) {
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException();
			}
			AL4.AL4_system.Recursion_counter++;

			long LV_counter = 0L;
			long LV_count = 0L;
			AL4.Ref_obj LV_tmp1 = C_Long_int.St_long.New();
			AL4.Ref_obj LV_tmp2 = C_Long_int.St_long.New();
			AL4.Ref_obj LV_tmp3 = C_Long_int.St_long.New();
			AL4.Ref_obj LV_tmp4 = C_Long_int.St_long.New();
			AL4.Ref_obj LV_fragment = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;
			long LV_L_can_read = 0L;
			AL4.Ref_obj LV_l_take = C_Long_int.St_long.New();
			AL4.Ref_obj LV_l_begin = C_Long_int.St_long.New();
			AL4.FixAByte LV_dest = new AL4.FixAByte(0);
			long LV_tmp_read = 0L;
			AL4.Ref_obj LV_l_curr = C_Long_int.St_long.New();

			try {
				// CNL111457:PRAGMA take size of X_Dest into count
				LV_count = X_Dest.Count;
				// CNL111458:PRAGMA take size of self into tmp1
				AL4.AL4_object.Object_assign_hard(ref LV_tmp1, THIS.Do.M_Size().Obj);
				LV_tmp1.Ref_dec_hard();
				// CNL111459:PRAGMA take position of self into tmp2
				AL4.AL4_object.Object_assign_hard(ref LV_tmp2, THIS.Do.M_Position().Obj);
				LV_tmp2.Ref_dec_hard();
				// CNL111460:IF count>tmp1-tmp2 THEN
				if ((LV_count > C_Long_int.M_To_int(LV_tmp1) - C_Long_int.M_To_int(LV_tmp2))) {
					// CNL111461:PRAGMA take size of self into tmp3
					AL4.AL4_object.Object_assign_hard(ref LV_tmp3, THIS.Do.M_Size().Obj);
					LV_tmp3.Ref_dec_hard();
					// CNL111462:PRAGMA take position of self into tmp4
					AL4.AL4_object.Object_assign_hard(ref LV_tmp4, THIS.Do.M_Position().Obj);
					LV_tmp4.Ref_dec_hard();
					// CNL111463:calculate count using tmp3
					// CNL111464:calculate count using tmp4
					LV_count = C_Long_int.M_To_int(LV_tmp3) - C_Long_int.M_To_int(LV_tmp4);
				}
				;
				// read from the current fragment onwards
				int first = (int)AL4.AL4_system.imax(((C_Memory_stream)THIS.hard_link.Obj).F_curr, 0L);
				int lim = ((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count - 1;
				lim++;
				for (int idx = first; idx < lim; idx++) {
					AL4.AL4_object.Object_assign_hard(ref LV_fragment, ((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj(idx).Obj);
					// take size of fragment into l_take
					AL4.AL4_object.Object_assign_hard(ref LV_l_take, ((C_Memory_stream_contig)LV_fragment.Obj).Do.M_Size().Obj);
					LV_l_take.Ref_dec_hard();
					// take position of fragment into l_begin
					AL4.AL4_object.Object_assign_hard(ref LV_l_begin, ((C_Memory_stream_contig)LV_fragment.Obj).Do.M_Position().Obj);
					LV_l_begin.Ref_dec_hard();
					LV_L_can_read = C_Long_int.M_To_int(LV_l_take) - C_Long_int.M_To_int(LV_l_begin);
					if ((LV_L_can_read > LV_count)) {
						LV_L_can_read = LV_count;
					}
					;
					LV_dest.Dispose();
					LV_dest = new AL4.FixAByte(X_Dest, (int)LV_counter, (int)(LV_counter + LV_L_can_read - 1L));
					// EXEC Read_bytes within fragment (dest) IN tmp_read
					LV_tmp_read = ((C_Memory_stream_contig)LV_fragment.Obj).Do.M_Read_bytes(LV_dest);
					LV_counter += LV_tmp_read;
					LV_count -= LV_tmp_read;
					// take position of fragment into l_curr
					AL4.AL4_object.Object_assign_hard(ref LV_l_curr, ((C_Memory_stream_contig)LV_fragment.Obj).Do.M_Position().Obj);
					LV_l_curr.Ref_dec_hard();
					if ((((C_Memory_stream_contig)LV_fragment.Obj).Do.M_Ended() && C_Long_int.M_To_int(LV_l_curr) >= ((C_Memory_stream_contig)LV_fragment.Obj).Do.M_Capacity())) {
						((C_Memory_stream)THIS.hard_link.Obj.write).F_curr = ((C_Memory_stream)THIS.hard_link.Obj).F_curr + 1L;
						((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj(idx + 1).Obj).Do.M_Rewind();
						if ((LV_count != 0L)) {
							continue;
						}
						return LV_counter;
					}
					return LV_counter;
				}
				// CNL111537:RETURN L:counter
				return LV_counter;
			} catch (AL4.TooDeepRecursionException ex) {
				AL4.AL4_system.Any_exception(ex);

				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				// default value
				return 0L;
			} finally {
				AL4.AL4_system.Recursion_counter--;
				LV_tmp1.Discard_struct();
				LV_tmp2.Discard_struct();
				LV_tmp3.Discard_struct();
				LV_tmp4.Discard_struct();
				LV_fragment.Ref_dec_hard();
				LV_l_take.Discard_struct();
				LV_l_begin.Discard_struct();
				LV_dest.Clear();
				LV_l_curr.Discard_struct();
			}
		}
		public override byte M_Read_byte() {
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException();
			}
			AL4.AL4_system.Recursion_counter++;

			byte LV_uc_res = 0;

			try {
				// CNL111545:check EOS#of#self
				if (THIS.Do.M_Ended()) {
					// CNL111546:RETURN
					return LV_uc_res;
				}
				;
				// CNL111549:EXEC Read within F_frag##current IN TO res
				LV_uc_res = ((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Read_byte();
				// CNL111552:check EOS#of#F_frag#current
				if (((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Ended()) {
					// CNL111553:calculate write#F_curr using 1
					((C_Memory_stream)THIS.hard_link.Obj.write).F_curr = ((C_Memory_stream)THIS.hard_link.Obj).F_curr + 1L;
					((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Rewind();
				}
				;
				// CNL111556:RETURN
				return LV_uc_res;
			} catch (AL4.TooDeepRecursionException ex) {
				AL4.AL4_system.Any_exception(ex);

				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				// default value
				return 0;
			} finally {
				AL4.AL4_system.Recursion_counter--;
			}
		}
		public override long M_Save_bytes(AL4.ArrayByte X_Source) {
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException();
			}
			AL4.AL4_system.Recursion_counter++;

			long LV_written = 0L;
			long LV_i = 0L;
			AL4.Ref_obj LV_fpos = C_Long_int.St_long.New();
			AL4.Ref_obj LV_fs = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;
			long LV_frag_size = 0L;
			long LV_remaining = 0L;
			AL4.Ref_obj LV_fpos_2 = C_Long_int.St_long.New();
			AL4.FixAByte LV_data = new AL4.FixAByte(0);
			AL4.Ref_obj LV_fpos_1 = C_Long_int.St_long.New();
			AL4.Ref_obj LV_l_zero = C_Long_int.St_long.New();

			try {
				long i_lim = X_Source.Count;
				i_lim++;
				for (LV_i = 0L; LV_i < i_lim; LV_i++) {
					// CNL111561:PRAGMA take F_frag#current#position into fpos
					AL4.AL4_object.Object_assign_hard(ref LV_fpos, ((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Position().Obj);
					LV_fpos.Ref_dec_hard();
					// CNL111563:IF F_frag#count=0#or#(F_curr=F_frag#last#&#fpos>=F_frag#current...
					if ((((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count == 0 || (((C_Memory_stream)THIS.hard_link.Obj).F_curr == ((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count - 1 && C_Long_int.M_To_int(LV_fpos) >= ((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Capacity()) || ((C_Memory_stream)THIS.hard_link.Obj).F_curr >= ((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count)) {
						// CNL111564:CREATE C_memory_stream_contig IN fs
						AL4.AL4_object.Object_assign_hard(ref LV_fs, C_Memory_stream_contig.New().Obj);
						// CNL111576:PRAGMA query#F_frag IN write->F_frag USING fs
						((C_Memory_stream)THIS.hard_link.Obj.write).F_frag.Add(LV_fs);
						// CNL111577:IF F_frag#count>1#and F_auto_capacity THEN
						if ((((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count > 1 && ((C_Memory_stream)THIS.hard_link.Obj).F_Auto_capacity)) {
							// CNL111578:PRAGMA take mul_long#of#c_long_int#and#c_long_int using[((3;2)),*,F_capacity] into IMP_55_11_10
							LV_frag_size = AL4.AL4_system.Safe_div_int(((C_Memory_stream)THIS.hard_link.Obj).F_capacity * 3L, (2L));
							// CNL111579:IF frag_size=0 THEN
							if ((LV_frag_size == 0L)) {
								// CNL111580:assign frag_size using 1024*4
								LV_frag_size = 1024L * 4L;
							}
							;
							// CNL111582:IF frag_size>C_Memory_stream\F_MAX_FRAGMENT_SIZE THEN
							if ((LV_frag_size > /*2^20*/1048576L/*F_MAX_FRAGMENT_SIZE*/)) {
								// CNL111583:assign frag_size using C_Memory_stream\F_MAX_FRAGMENT_SIZE
								LV_frag_size = /*2^20*/1048576L/*F_MAX_FRAGMENT_SIZE*/;
							}
							;
							// CNL111585:IF frag_size>F_capacity THEN
							if ((LV_frag_size > ((C_Memory_stream)THIS.hard_link.Obj).F_capacity)) {
								// CNL111586:assign write->F_capacity using frag_size
								((C_Memory_stream)THIS.hard_link.Obj.write).F_capacity = LV_frag_size;
							}
							;
						}
						;
						// CNL111589:EXEC Set_capacity within F_frag#last (F_capacity)
						((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj(((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count - 1).Obj).Do.M_Set_capacity(((C_Memory_stream)THIS.hard_link.Obj).F_capacity);
						// CNL111590:assign write->F_curr using F_frag#last
						((C_Memory_stream)THIS.hard_link.Obj.write).F_curr = ((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count - 1;
					}
					;
					// CNL111598:calculate remaining using count
					LV_remaining = X_Source.Count - LV_written;
					// CNL111612:PRAGMA take F_frag#current#position into fpos
					AL4.AL4_object.Object_assign_hard(ref LV_fpos_2, ((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Position().Obj);
					LV_fpos_2.Ref_dec_hard();
					// CNL111613:IF remaining>F_capacity#of#F_frag#current-fpos THEN
					if ((LV_remaining > ((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Capacity() - C_Long_int.M_To_int(LV_fpos_2))) {
						// CNL111614:PRAGMA take F_frag#current#position into fpos
						AL4.AL4_object.Object_assign_hard(ref LV_fpos_1, ((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Position().Obj);
						LV_fpos_1.Ref_dec_hard();
						// CNL111615:calculate remaining using F_frag#capacity#of#F_frag#current
						// CNL111616:calculate remaining using fpos
						LV_remaining = ((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Capacity() - C_Long_int.M_To_int(LV_fpos_1);
					}
					;
					// CNL111619:PRAGMA take X_Source##C_Array#Do#M_Clone#C_Array#C_Byte#With#args#from#2#args#to#remaining into data
					LV_data.Dispose();
					{
						long from_idx = 0L;
						long to_idx = 0L;
						from_idx = LV_written + 0L;
						to_idx = from_idx + LV_remaining - 1L;
						LV_data = new AL4.FixAByte(X_Source,(int)from_idx,(int)to_idx);
					}
					// CNL111620:EXEC Save_bytes within F_frag#current (data) IN remaining
					LV_remaining = ((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Save_bytes(LV_data);
					// CNL111622:calculate written using remaining
					LV_written += LV_remaining;
					// CNL111623:PRAGMA take F_frag#current#position into fpos
					AL4.AL4_object.Object_assign_hard(ref LV_fpos, ((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Position().Obj);
					LV_fpos.Ref_dec_hard();
					// CNL111624:IF F_frag#current#capacity<=fpos THEN
					if ((((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Capacity() <= C_Long_int.M_To_int(LV_fpos))) {
						// CNL111625:calculate write#F_curr using 1
						((C_Memory_stream)THIS.hard_link.Obj.write).F_curr = ((C_Memory_stream)THIS.hard_link.Obj).F_curr + 1L;
						// CNL111626:IF F_curr<F_frag#count THEN
						if ((((C_Memory_stream)THIS.hard_link.Obj).F_curr < ((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count)) {
							// CNL111627:PRAGMA long_int_ something#from, something#inital to l_zero
							AL4.AL4_object.Object_assign_hard(ref LV_l_zero, C_Long_int.M_To_long_from_int(0L).Obj);
							LV_l_zero.Ref_dec_hard();
							// CNL111628:EXEC Set_pos within F_frag#current (l_zero, 0)
							((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Set_pos(LV_l_zero, 0);
						}
						;
					}
					;
					// CNL111633:IF written>=count THEN
					if ((LV_written >= X_Source.Count)) {
						// CNL111634:RETURN L:written
						return LV_written;
					}
					;
				}
				// CNL111637:RETURN L:written
				return LV_written;
			} catch (System.OutOfMemoryException ex) {
				AL4.AL4_system.Any_exception(ex);

				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				// default value
				return 0L;
			} catch (AL4.TooDeepRecursionException ex) {
				AL4.AL4_system.Any_exception(ex);

				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				// default value
				return 0L;
			} finally {
				AL4.AL4_system.Recursion_counter--;
				LV_fpos.Discard_struct();
				LV_fs.Ref_dec_hard();
				LV_fpos_2.Discard_struct();
				LV_data.Clear();
				LV_fpos_1.Discard_struct();
				LV_l_zero.Discard_struct();
			}
		}
		public override void M_Write_byte(byte X_B) {
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException();
			}
			AL4.AL4_system.Recursion_counter++;

			AL4.Ref_obj LV_size = C_Long_int.St_long.New();
			AL4.Ref_obj LV_tmp = C_Long_int.St_long.New();
			AL4.DynAByte LV_ba = new AL4.DynAByte();
			AL4.FixAByte LV_dest = new AL4.FixAByte(0);

			try {
				try {
					// CNL111646:PRAGMA take size of F_frag#current into size
					AL4.AL4_object.Object_assign_hard(ref LV_size, ((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Size().Obj);
					LV_size.Ref_dec_hard();
					// CNL111647:PRAGMA take position of F_frag#current into tmp
					AL4.AL4_object.Object_assign_hard(ref LV_tmp, ((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Position().Obj);
					LV_tmp.Ref_dec_hard();
					if ((C_Long_int.M_To_int(LV_size) > C_Long_int.M_To_int(LV_tmp))) {
						// CNL111651:EXEC Write within F_frag#current (X_B)
						((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Write_byte(X_B);
					} else {
						LV_ba.Add(X_B);
						// take the single byte of ba into dest
						LV_dest.Dispose();
						LV_dest = new AL4.FixAByte((AL4.ArrayByte)LV_ba, 0, 0);
						// CNL111656:EXEC Save_bytes within self (dest) IN #IMPLICIT
						THIS.Do.M_Save_bytes(LV_dest);
					}
				;
				} catch (System.OutOfMemoryException ex) {
					AL4.AL4_system.Any_exception(ex);

					if (AL4.AL4_system.Recursion_counter > 1) {
						throw;
					}
					return;
				} catch (AL4.TooDeepRecursionException ex) {
					AL4.AL4_system.Any_exception(ex);

					if (AL4.AL4_system.Recursion_counter > 1) {
						throw;
					}
					return;
				}
			} finally {
				AL4.AL4_system.Recursion_counter--;
				LV_size.Discard_struct();
				LV_tmp.Discard_struct();
				LV_ba.Clear();
				LV_dest.Clear();
			}
		}
		public override void M_Copy_part_of_stream(AL4.Ref_obj X_Source, AL4.Ref_obj X_Len) {
			if (AL4.AL4_system.Recursion_counter > AL4.AL4_system.Max_recursion_deep) {
				throw new AL4.TooDeepRecursionException();
			}
			AL4.AL4_system.Recursion_counter++;

			long LV_remaining = 0L;
			long LV_i = 0L;
			long LV_avail = 0L;
			AL4.Ref_obj LV_fpos = C_Long_int.St_long.New();
			AL4.Ref_obj LV_fs = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;
			long LV_frag_size = 0L;
			long LV_posi = 0L;
			AL4.Ref_obj LV_fpos_2 = C_Long_int.St_long.New();
			AL4.Ref_obj LV_len_copy = C_Long_int.St_long.New();
			long LV_last = 0L;
			AL4.Ref_obj LV_pos_curr_new = C_Long_int.St_long.New();

			try {
				// CNL111661:RETURN L:
				if ((C_Long_int.M_To_int(X_Len) <= 0L)) {
					return;
				}
				;
				// CNL111663:assign remaining using len
				LV_remaining = C_Long_int.M_To_int(X_Len);
				// CNL111677:LOOP #i PROCESS WITH i
				long i_lim = LV_remaining;
				i_lim++;
				for (LV_i = 0L; LV_i < i_lim; LV_i++) {
					// CNL111678:IF remaining=0 THEN
					if ((LV_remaining == 0L)) {
						// CNL111679:RETURN L:
						return;
					}
					;
					// CNL111681:PRAGMA take F_frag#current#position into fpos
					AL4.AL4_object.Object_assign_hard(ref LV_fpos, ((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Position().Obj);
					LV_fpos.Ref_dec_hard();
					// CNL111682:assign avail using F_frag#capacity#of#F_frag#current
					// CNL111683:calculate avail using fpos
					LV_avail = ((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Capacity() - C_Long_int.M_To_int(LV_fpos);
					// CNL111684:IF avail=0 THEN
					if ((LV_avail == 0L)) {
						// CNL111685:IF F_curr<F_frag#count THEN
						if ((((C_Memory_stream)THIS.hard_link.Obj).F_curr < ((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count)) {
							// CNL111686:calculate write#F_curr using 1
							((C_Memory_stream)THIS.hard_link.Obj.write).F_curr = ((C_Memory_stream)THIS.hard_link.Obj).F_curr + 1L;
						}
						;
						if ((((C_Memory_stream)THIS.hard_link.Obj).F_curr < ((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count)) {
							((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Rewind();
							continue;
						}
						// CNL111688:IF F_curr>#=#F_frag#count#THEN
						if ((((C_Memory_stream)THIS.hard_link.Obj).F_curr >= ((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count)) {
							// CNL111689:CREATE C_memory_stream_contig IN fs
							AL4.AL4_object.Object_assign_hard(ref LV_fs, C_Memory_stream_contig.New().Obj);
							// CNL111701:PRAGMA query#F_frag IN write->F_frag USING fs
							((C_Memory_stream)THIS.hard_link.Obj.write).F_frag.Add(LV_fs);
							// CNL111702:IF F_frag#count>1#and F_auto_capacity THEN
							if ((((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count > 1 && ((C_Memory_stream)THIS.hard_link.Obj).F_Auto_capacity)) {
								// CNL111703:PRAGMA take mul_long#of#c_long_int#and#c_long_int using[((3;2)),*,F_capacity] into IMP_121_9_11
								LV_frag_size = AL4.AL4_system.Safe_div_int(((C_Memory_stream)THIS.hard_link.Obj).F_capacity * 3L, (2L));
								// CNL111704:IF frag_size=0 THEN
								if ((LV_frag_size == 0L)) {
									// CNL111705:assign frag_size using 1024*4
									LV_frag_size = 1024L * 4L;
								}
								;
								// CNL111707:IF frag_size>C_Memory_stream\F_MAX_FRAGMENT_SIZE THEN
								if ((LV_frag_size > /*2^20*/1048576L/*F_MAX_FRAGMENT_SIZE*/)) {
									// CNL111708:assign frag_size using C_Memory_stream\F_MAX_FRAGMENT_SIZE
									LV_frag_size = /*2^20*/1048576L/*F_MAX_FRAGMENT_SIZE*/;
								}
								;
								// CNL111710:IF frag_size>F_capacity THEN
								if ((LV_frag_size > ((C_Memory_stream)THIS.hard_link.Obj).F_capacity)) {
									// CNL111711:assign write->F_capacity using frag_size
									((C_Memory_stream)THIS.hard_link.Obj.write).F_capacity = LV_frag_size;
								}
								;
							}
							;
							// CNL111713:EXEC Set_capacity within F_frag#last (F_capacity)
							((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj(((C_Memory_stream)THIS.hard_link.Obj).F_frag.Count - 1).Obj).Do.M_Set_capacity(((C_Memory_stream)THIS.hard_link.Obj).F_capacity);
							// CNL111715:EXEC Rewind within F_frag#current
							((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Rewind();
							// CNL111717:RESTART #i
							continue;
						}
						;
					}
					;
					// CNL111719:IF avail>remaining THEN
					if ((LV_avail > LV_remaining)) {
						LV_avail = LV_remaining;
					}
					;
					// CNL111726:PRAGMA take position of F_frag#current into posi
					AL4.AL4_object.Object_assign_hard(ref LV_fpos_2, ((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Position().Obj);
					LV_fpos_2.Ref_dec_hard();
					LV_posi = C_Long_int.M_To_int(LV_fpos_2);
					// CNL111727:PRAGMA long_int_ avail INTO len_copy
					AL4.AL4_object.Object_assign_hard(ref LV_len_copy, C_Long_int.M_To_long_from_int(LV_avail).Obj);
					LV_len_copy.Ref_dec_hard();
					// CNL111728:EXEC Copy_part_of_stream within F_frag#current (X_Source, len_copy)
					((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Copy_part_of_stream(X_Source, LV_len_copy);
					// CNL111867:PRAGMA take position of F_frag#current into pos_curr_new
					AL4.AL4_object.Object_assign_hard(ref LV_pos_curr_new, ((C_Memory_stream_contig)((C_Memory_stream)THIS.hard_link.Obj).F_frag.get_obj((int)((C_Memory_stream)THIS.hard_link.Obj).F_curr).Obj).Do.M_Position().Obj);
					LV_pos_curr_new.Ref_dec_hard();
					// bytes copied into the current fragment
					LV_last = C_Long_int.M_To_int(LV_pos_curr_new) - LV_posi;
					LV_remaining -= LV_last;
				}
			} catch (System.OutOfMemoryException ex) {
				AL4.AL4_system.Any_exception(ex);

				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				return;
			} catch (AL4.TooDeepRecursionException ex) {
				AL4.AL4_system.Any_exception(ex);

				if (AL4.AL4_system.Recursion_counter > 1) {
					throw;
				}
				return;
			} finally {
				AL4.AL4_system.Recursion_counter--;
				LV_fpos.Discard_struct();
				LV_fs.Ref_dec_hard();
				LV_fpos_2.Discard_struct();
				LV_len_copy.Discard_struct();
				LV_pos_curr_new.Discard_struct();
			}
		}
		public override void CONSTRUCT() {
			base.CONSTRUCT();
		}
		public override void DESTRUCT() {
			try {
			} finally {
				// CNL110725:Make empty F_frag
				THIS.F_frag.Clear();
				// Cpl_cnl_call_base_destruct
				base.DESTRUCT();
			}
		}
	}
	#endregion
}
