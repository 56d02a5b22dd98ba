/*
 * Ref_obj variant used as the hard link of an object that has been handed to another thread.
 * Releasing it also handles the last reference on that thread: the object's original hard and weak
 * references are restored from Parent_ref and its reference fields are rejoined before the base
 * release runs.
 */
using AL4;

public class Ref_obj_foreign : Ref_obj
{
	public Ref_obj_foreign(AL4_object obj, int count)
		: base(obj, count)
	{
	}

	// for foreign threads overrite these
	public override void Ref_dec_hard()
	{
		// Hard counts move in steps of 2 per reference, so 0 means no hard holder is left.
		Obj.hard_link.Count -= 2;

		if (Obj.hard_link.Count == 0)
		{
			// A Parent_ref means original references still exist. The links are switched back to
			// them, their Migrated_ref is cleared, and the foreign references are pointed at NONE.
			if (Obj.hard_link.Parent_ref != null)
			{
				AL4_object Z = Obj;

				Ref_obj Z_internal = Obj.weak_link;
				Z.weak_link = Obj.weak_link.Parent_ref;
				Z.weak_link.Obj = Z;
				Z.weak_link.Migrated_ref = null;
				Ref_obj Z_external = Obj.hard_link;
				Z.hard_link = Obj.hard_link.Parent_ref;
				Z.hard_link.Obj = Z;
				Z.hard_link.Migrated_ref = null;
				Z_external.Obj = Obj.NONE_obj_instance().Obj;
				Z_internal.Obj = Z_external.Obj;
				rejoin_fields(Z.hard_link);


				// count became 0, so we have to dec_hard_ref only after rejon_fields
				if (Obj.hard_link.Count == 0)
				{
					Obj.hard_link.Count += 2;
					base.Ref_dec_hard();
				}
			}
			else
			{
				Obj.hard_link.Count += 2;
				base.Ref_dec_hard();
			}
		}
	}

	/// <summary>
	/// Walks reference fields the same way as the receive side: '_' fields are rejoined without
	/// recursion, while other fields are rejoined as hard links and recursed into when not NONE.
	/// </summary>
	private void rejoin_fields(Ref_obj X)
	{
		// fields which are object_references
		int S_number_of_elements = X.Obj.RTTI_object_field_count();
		for(int J = 0;J < S_number_of_elements;J++)
		{
			int S_field_kind = X.Obj.RTTI_object_info_field(J, 0);
			if (AL4.AL4_object.RTTI_type_kind(S_field_kind) == 3)
			{
				// field is reference of object
				bool S_hard_link = false;
				string x = X.Obj.RTTI_object_field_name(J);
				if (x[x.Length - 1] == '_')
				{
					// last character in name is '_'
					// this means it is weak reference
					S_hard_link = true;
				}
				int nr_array_elements = 1;
				if (X.Obj.RTTI_object_info_field(J, AL4_object.MEMO_IS_AN_ARRAY) > 0)
				{
					// field is array
					nr_array_elements = X.Obj.RTTI_object_info_field(J, AL4_object.MEMO_ARRAY_COUNT);
				}

				if (S_hard_link)
				{
					// hard pointer
					for(int i = 0;i < nr_array_elements;i++)
					{
						Ref_obj R = X.Obj.RTTI_object_get_object(J, i);
						R = rejoin_object_ref(X, R, false);
						X.Obj.RTTI_object_set_object(J, R, i);
					}
				}
				else
				{
					for(int i = 0;i < nr_array_elements;i++)
					{
						Ref_obj R = X.Obj.RTTI_object_get_object(J, i);
						R = rejoin_object_ref(X, R, true);
						X.Obj.RTTI_object_set_object(J, R, i);
						if (!R.Obj.Is_NONE_object) rejoin_fields(R);
					}
				}
			}
		}
	}

	/// <summary>
	/// A NONE placeholder whose target points back is detached and its target returned. For a live
	/// reference with a pointing-back migrated copy, both sides are unlinked and one is released.
	/// With is_hard_link and Count below 4 (one hard holder, e.g. 2), the copy is released and R
	/// kept; otherwise R is released and the copy returned.
	/// </summary>
	public Ref_obj rejoin_object_ref(Ref_obj S_ref_from_dummy, Ref_obj R, bool is_hard_link)
	{
		if (R.Obj.Is_NONE_object
			&& R.Migrated_ref != null
			&& R.Migrated_ref.Parent_ref == R
		)
		{
			R.Migrated_ref.Parent_ref = null;
			return R.Migrated_ref;
		}

		if (!R.Obj.Is_NONE_object
			&& R.Migrated_ref != null
			&& R.Migrated_ref.Parent_ref == R
		)
		{
			if (is_hard_link && R.Count < 4)
			{
				Ref_obj T = R.Migrated_ref;
				T.Parent_ref = null;
				R.Migrated_ref = null;
				T.Ref_dec_hard();
				return R;
			}
			else
			{
				Ref_obj T = R.Migrated_ref;
				T.Parent_ref = null;
				R.Migrated_ref = null;
				R.Ref_dec_hard();
				return T;
			}
		}
		return R;
	}
}
