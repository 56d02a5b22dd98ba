namespace AL4_project {
    using System;
    using System.Windows.Forms;
    using System.Threading;
    using ThreadingTimer = System.Threading.Timer;
    using AL4;
    using Math = System.Math;
    using Array = System.Array;
    public class Methods_C_Separator:Methods_C_Paintbox {
        public Methods_C_Separator(AL4.AL4_object X) : base(X) {
        }
    }

}
