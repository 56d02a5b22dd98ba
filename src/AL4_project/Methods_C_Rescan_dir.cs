/*
 * Runs a C_Rescan_dir: it passes F_Path and F_Cat to C_File_path.M_Catalog, then rewrites each
 * entry in F_Cat to M_Trailing_slash(F_Path) followed by the entry, and finally runs the base
 * thread execution. DESTRUCT empties F_Cat before the base teardown.
 */
using System;
using Microsoft.Win32.SafeHandles;
using AL4;
namespace AL4_project
{
	public class Methods_C_Rescan_dir : Methods_C_Thread
	{
		public C_Rescan_dir THIS
		{
			get
			{
				if (This_obj == null)
				{ return C_Rescan_dir.NoneObj_C_Rescan_dir; }
				return (C_Rescan_dir)This_obj;
			}
		} 
		public Methods_C_Rescan_dir(C_Rescan_dir obj_this)
		{
			This_obj = obj_this; 
		}
		public Methods_C_Rescan_dir()
		{ } 
		public override void M_execute()
		{
			// This check sits outside the try, so an overflow here is thrown to the caller without
			// incrementing the counter.
			if (AL4_system.Recursion_counter > AL4_system.Max_recursion_deep)
			{
				throw new TooDeepRecursionException();
			}
			AL4_system.Recursion_counter++;
			try
			{
				String S = "";
				C_File_path.M_Catalog(((C_Rescan_dir)THIS.hard_link.Obj).F_Path, ((C_Rescan_dir)THIS.hard_link.Obj).F_Cat);
				// The bound is read once, before the loop.
				for(int i = 0, _to = ((C_Rescan_dir)THIS.hard_link.Obj).F_Cat.Count; i < _to; i++)
				{
					// Reads go through hard_link.Obj and writes through its write target; for
					// objects built by New these are the same object.
					S = ((C_Rescan_dir)THIS.hard_link.Obj).F_Cat.get_str(i);
					((C_Rescan_dir)THIS.hard_link.Obj.write).F_Cat.set_str(i, C_String_functions.M_Trailing_slash(((C_Rescan_dir)THIS.hard_link.Obj).F_Path) + S);
				}
				base.M_execute();
			}
			catch(TooDeepRecursionException e)
			{
				// The exception is reported, and then rethrown unless this is the outermost call
				// (counter 1), so only the top level absorbs it.
				AL4_system.Any_exception(e);
				if (AL4_system.Recursion_counter > 1)
				{
					throw;
				}
			}
			finally
			{
				AL4_system.Recursion_counter--;
			}
		} 
		public override void DESTRUCT()
		{
			try
			{
			}
			finally
			{
				// The catalog list is cleared before the base DESTRUCT runs.
				THIS.F_Cat.Clear();
				base.DESTRUCT();
			}
		} 
	} 
}
