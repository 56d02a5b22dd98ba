/*
 * Methods for NONE and dummy log objects, where Erase does nothing.
 */
using AL4;

namespace AL4_project {
	public class Noneclass_C_Log_html : Methods_C_Log_html{
		public Noneclass_C_Log_html(C_Log_html obj_this) : base(obj_this)
		{}

		override public void Erase()
		{
		}
	}
}
