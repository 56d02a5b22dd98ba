namespace AL4_project {
    public class Noneclass_C_Date_time : Methods_C_Date_time {
        public Noneclass_C_Date_time(C_Date_time obj_this) : base(obj_this) {
        }
        public override void Erase() {
        }
    }//end of class Noneclass_C_Date_time
}//end of namespace
