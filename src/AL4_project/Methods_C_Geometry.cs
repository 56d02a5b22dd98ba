/*
 * Method table for geometry objects whose THIS falls back to the None geometry when no object is
 * attached.
 */
namespace AL4_project {
    public class Methods_C_Geometry : AL4.Methods_AL4_object {
        public C_Geometry THIS {
            get {
                if ((This_obj == null)) {
                    return C_Geometry.NoneObj_C_Geometry;
                }
                else {
                    return ((C_Geometry)(This_obj));
                }
            }
        }
        
        public Methods_C_Geometry(C_Geometry obj_this) {
            This_obj = obj_this;
        }
        
        /// <summary>
        /// Leaves This_obj null, so THIS then returns NoneObj_C_Geometry.
        /// </summary>
        public Methods_C_Geometry() {
        }
    }
}
