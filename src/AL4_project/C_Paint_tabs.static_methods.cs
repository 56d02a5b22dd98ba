namespace AL4_project {
using AL4; using System;
public partial class C_Paint_tabs {//methods
public static AL4.Ref_obj M_New_paint_tabs(AL4.Ref_obj X_Parent , string X_Alias) {//New_paint_tabs
AL4.Ref_obj LC_Neww = ((NoneObj_C_Paint_tabs.hard_link)) ; //((C_Paint_tabs.__NONE__.Hard_link)) holder
AL4.AL4_object.Object_assign_hard(ref LC_Neww ,C_Paint_tabs.New().Obj );//local 
// The tab refers to its parent through a weak link.
AL4.AL4_object.Object_assign_weak(ref ((C_Paint_tabs) LC_Neww.Obj.write).F_Form_ , X_Parent.Obj); //form
((C_Paint_tabs) LC_Neww.Obj.write).F_Alias = X_Alias; //local
((C_Paint_tabs) LC_Neww.Obj.write).F_Has_vertical_scroll = false; //local
((C_Paint_tabs) LC_Neww.Obj.write).F_Has_horizontal_scroll = false; //local
((C_Control) LC_Neww.Obj).Do.CONSTRUCT(); //local; metametodecall
((C_Paint_tabs) LC_Neww.Obj).Do.M_Set_content_size (1000, 22); //local; metamethodcall
((C_Paint_tabs) LC_Neww.Obj).Do.M_Set_size (-2, 24); //local; metamethodcall
((C_Paint_tabs) LC_Neww.Obj.write).F_Pan_content = false; //local
      return LC_Neww;} //M_New_paint_tabs
/// <summary>
/// On a tie, or when X_B is NaN, X_A is returned; a NaN in X_A is returned as is.
/// </summary>
public static double M_max(double X_A , double X_B) {//max
double LC_Max_two_values = 0;//Local
LC_Max_two_values = X_A;//Local
if (X_A < X_B) {//Local
   LC_Max_two_values = X_B;//Local
} //if
return LC_Max_two_values;}//M_max
/// <summary>
/// Same tie and NaN rule as M_max: X_A wins unless X_B is strictly smaller.
/// </summary>
public static double M_min(double X_A , double X_B) {//min
double LC_Min_two_values = 0;//Local
LC_Min_two_values = X_A;//Local
if (X_A > X_B) {//Local
   LC_Min_two_values = X_B;//Local
} //if
return LC_Min_two_values;}//M_min
/// <summary>
/// Needs at least four points: the lower corner comes from points 0 and 1, the upper corner from
/// points 2 and 3. For (1,2),(3,0),(5,6),(4,8) the rect sits at (1,0) with width 4 and height 8.
/// </summary>
public static AL4.Ref_obj M_clip_from_shape(AL4.ArrayObjHard X_v) {//clip_from_shape
AL4.Ref_obj LC_R = C_Geometry.St_rect.New();
AL4.Ref_obj LC_Minn = C_Geometry.St_point.New();
AL4.Ref_obj LC_Maxx = C_Geometry.St_point.New();
try{ AL4.AL4_object.Object_assign_hard(ref LC_Minn ,C_Geometry.M_Pt (C_Sorting.M_Minimum_of_two_values (((C_Geometry.St_point) X_v.get_obj(0).Obj).f_X , ((C_Geometry.St_point) X_v.get_obj(1).Obj).f_X) , C_Sorting.M_Minimum_of_two_values (((C_Geometry.St_point) X_v.get_obj(0).Obj).f_Y , ((C_Geometry.St_point) X_v.get_obj(1).Obj).f_Y)).Obj);//local
   LC_Minn.Ref_dec_hard();//DEC pass on return leave
AL4.AL4_object.Object_assign_hard(ref LC_Maxx ,C_Geometry.M_Pt (C_Sorting.M_Maximum_of_two_values (((C_Geometry.St_point) X_v.get_obj(2).Obj).f_X , ((C_Geometry.St_point) X_v.get_obj(3).Obj).f_X) , C_Sorting.M_Maximum_of_two_values (((C_Geometry.St_point) X_v.get_obj(2).Obj).f_Y , ((C_Geometry.St_point) X_v.get_obj(3).Obj).f_Y)).Obj);//local
   LC_Maxx.Ref_dec_hard();//DEC pass on return leave
AL4.AL4_object.Object_assign_hard(ref LC_R , C_Geometry.St_rect.New().Obj);//local
   // Loc gets a clone because LC_Minn is discarded in the finally block.
   AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect) LC_R.Obj.write).f_Loc ,((AL4.Structure_any) LC_Minn.Obj).Clone().Obj );//St_rect implicit clone assignment  //put Lower-Left into R.Loc
   ((C_Geometry.St_rect) LC_R.Obj).f_Loc.Ref_dec_hard();//DEC pass on assignment
   ((C_Geometry.St_rect) LC_R.Obj.write).f_Width = ((C_Geometry.St_point) LC_Maxx.Obj).f_X-(((C_Geometry.St_point) LC_Minn.Obj).f_X); //Width = difference in X of upper-right and lower-left points
   ((C_Geometry.St_rect) LC_R.Obj.write).f_Height = ((C_Geometry.St_point) LC_Maxx.Obj).f_Y-(((C_Geometry.St_point) LC_Minn.Obj).f_Y); //Height = difference in Y
// Min and max points are discarded on every exit, exceptions included; only LC_R is handed back.
return LC_R;}finally{LC_Minn.Discard_struct();LC_Maxx.Discard_struct();}}//M_clip_from_shape
} //partial class methods
} //ns
