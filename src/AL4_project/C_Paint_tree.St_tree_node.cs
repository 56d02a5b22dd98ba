/*
 * Defines the node record of a paint tree as a linked AL4 structure. New builds a node with hard
 * and weak links and default fields. Clone builds a separate node that shares only the data
 * object, and init_class_St_tree_node creates the shared NONE and dummy nodes.
 * init_class_St_tree_node must run before C_Paint_tree.New, whose field setup reads
 * NoneObj_St_tree_node.hard_link.
 */
using System;
using AL4;

namespace AL4_project
{
	partial class C_Paint_tree
	{
		public class St_tree_node : Structure_any
		{
			public Int64 f_Parent;
			public String f_Text;
			public Boolean f_Hidden;
			public Int64 f_Icon;
			public Int64 f_State_icon;
			public DynAInt f_Child;
			public Int64 f_Color;
			/// <summary>
			/// Left null by the constructor. New and Clone both give it a value; New_nofields does
			/// not.
			/// </summary>
			public Ref_obj f_Data_; // assignable_to(structure)
			public Boolean f_Bold;
			public Boolean f_Italic;
			public Boolean f_Expanded;
			public Boolean f_Is_free;
			public Boolean f_Cache_v;
			public Boolean f_Cache_e;
			public Int64 f_Cache_count;

			public static St_tree_node NoneObj_St_tree_node;
			public static St_tree_node DummyObj_St_tree_node;

			/// <summary>
			/// Sets only f_Text and f_Child. Every other reference field, f_Data_ included, stays
			/// null until an init routine or Clone fills it.
			/// </summary>
			public St_tree_node() // Constructor
			{
				f_Text = "";
				f_Child = new DynAInt();
			}

			public override Ref_obj Clone()
			{
				St_tree_node R = new St_tree_node();
				R.hard_link = new Ref_obj(R, 1);
				R.weak_link = new Ref_obj(R, 1);
				R.Write = R;
				R.f_Parent = f_Parent;
				R.f_Text = f_Text;
				R.f_Hidden = f_Hidden;
				R.f_Icon = f_Icon;
				R.f_State_icon = f_State_icon;
				// The clone takes its child list from Clone_array instead of being handed the
				// source's f_Child reference.
				R.f_Child = (DynAInt)f_Child.Clone_array();
				R.f_Color = f_Color;
				// R.f_Data_ is still null after the constructor, so it first takes the NONE
				// instance of the source data's type. Object_assign_weak then points it at the
				// same data object the source holds, not a clone of it.
				R.f_Data_ = f_Data_.Obj.NONE_obj_instance();
				AL4_object.Object_assign_weak(ref R.f_Data_, f_Data_.Obj);
				R.f_Bold = f_Bold;
				R.f_Italic = f_Italic;
				R.f_Expanded = f_Expanded;
				R.f_Is_free = f_Is_free;
				R.f_Cache_v = f_Cache_v;
				R.f_Cache_e = f_Cache_e;
				R.f_Cache_count = f_Cache_count;
				return R.hard_link;
			}

			/// <summary>
			/// For nodes from New, New_nofields or Clone, Write is the node itself. For the NONE
			/// node it is the dummy node, so writes through Write land on the dummy.
			/// </summary>
			public new St_tree_node Write
			{
				get
				{
					return (St_tree_node)base.write;
				}
				set
				{
					base.write = value;
				}
			}

			public static new Ref_obj New() // St_tree_node.
			{
				St_tree_node R = new St_tree_node();
				R.hard_link = new Ref_obj(R, 1);
				R.weak_link = new Ref_obj(R, 1);
				R.Write = R;
				// Do_init_fields_not_simple replaces the f_Child array the constructor already
				// created.
				Do_init_fields_simple(R); // Sets simple fields
				Do_init_fields_not_simple(R);
				return R.hard_link;
			}

			public static void Do_init_fields_simple(St_tree_node R)
			{
				R.f_Parent = 0;
				R.f_Text = "";
				R.f_Hidden = false;
				R.f_Icon = 0;
				R.f_State_icon = 0;
				R.f_Color = 0;
				R.f_Bold = false;
				R.f_Italic = false;
				R.f_Expanded = false;
				R.f_Is_free = false;
				R.f_Cache_v = false;
				R.f_Cache_e = false;
				R.f_Cache_count = 0;
			} // Do_init_fields_simple

			public static void Do_init_fields_not_simple(St_tree_node R)
			{
				R.f_Child = new DynAInt();
				R.f_Data_ = AL4_object.NoneObj_AL4_object.hard_link;
			} // Do_init_fields_not_simple

			/// <summary>
			/// Leaves fields at constructor defaults, so f_Data_ stays null;
			/// init_class_St_tree_node uses it for the NONE and dummy nodes.
			/// </summary>
			public static new Ref_obj New_nofields() // St_tree_node. No fields for new constructor!
			{
				St_tree_node R = new St_tree_node();
				R.hard_link = new Ref_obj(R, 1);
				R.weak_link = new Ref_obj(R, 1);
				R.Write = R;
				return R.hard_link;
			}

			new public static Ref_obj New_owned(Ref_obj owner) // St_tree_node is assignable to structure.
			{
				Ref_obj Result = New();
				Result.Obj.Owned_by(owner);
				return Result;
			}

			public static void init_class_St_tree_node()
			{
				NoneObj_St_tree_node = (St_tree_node)New_nofields().Obj;
				// The NONE node is marked by a hard-link count of -1 and Is_NONE_object, and its
				// write target is redirected to the dummy node.
				NoneObj_St_tree_node.hard_link.Count = -1;
				NoneObj_St_tree_node.Is_NONE_object = true;
				DummyObj_St_tree_node = (St_tree_node)New_nofields().Obj;
				NoneObj_St_tree_node.write = DummyObj_St_tree_node;
			}

			public override AL4_object NONE_base_obj()
			{
				return null;
			}

			public override Ref_obj NONE_obj_instance()
			{
				return NoneObj_St_tree_node.hard_link;
			}

		} // St_tree_node
	} // C_Paint_tree
} // ns  AL4_project
