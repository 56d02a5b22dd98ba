/*
 * Gives NONE RTTI objects a method table whose Erase does nothing.
 */
namespace AL4_project {
	public class Noneclass_C_RTTI :Methods_C_RTTI {
		
		public Noneclass_C_RTTI( C_RTTI obj_this ):base( obj_this ){}
		
		public override void Erase(){}
		
	}
}
