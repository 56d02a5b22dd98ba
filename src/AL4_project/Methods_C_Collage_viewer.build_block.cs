using System;
using AL4;
namespace AL4_project
{
public partial class Methods_C_Collage_viewer: Methods_C_Form
{
// Lays out one row of the collage inside X_R (X_R: left edge, top and width of the row; its height is unbounded),
// starting with image X_Start, and returns the index of the first image not placed.
// Each image gets its natural size (M_fit_w x M_fit_h), reduced to the row height 192*K_main; images join the
// row while they fit its width. When the next one does not fit, it joins the row if that brings the scale of the
// row nearer to 1, and the row is scaled to fill the width exactly. The last row of a folder or of the list is
// not stretched. A row never crosses a folder (M_build_collage adds the folder gap). With sorting by dimensions
// (M_Reorder_images), a gap of at least M_MIN_DESIRE at the end of a row is filled with a later image of the
// same folder that fits it. The first image of a row is at the left edge (that is how M_build_collage finds rows).
public virtual long M_build_block(long X_Start, Ref_obj X_R)
{
long xa_k = X_Start;
long xa_j = 0;
long xa_best = 0;
long xa_count = 0;
double xa_row_h = 0;
double xa_min_desire = 0;
double xa_s = 0;   // width of the row at nominal sizes
double xa_w = 0;
double xa_h = 0;
double xa_best_w = 0;
double xa_f = 1;
double xa_x = 0;
bool xa_full = false;
bool xa_reorder = false;
Ref_obj xa_img = C_Image.NoneObj_C_Image.hard_link;
Ref_obj xa_r = C_Geometry.St_rect.New(); // v2.0
try
{ // v2.0
xa_count = ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.Count;
xa_min_desire = THIS.Do.M_MIN_DESIRE(); // also provides F_stored_gap for M_fit_w/M_fit_h
xa_row_h = 192 * ((C_Collage_viewer)THIS.hard_link.Obj).F_K_main;
xa_reorder = ((C_Additional_collage)((C_Collage_viewer)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Reorder_images();
while(xa_k<xa_count)
{
  if(xa_k>X_Start && !THIS.Do.M_same_path(X_Start, xa_k)) break;
  AL4_object.Object_assign_hard(ref xa_img, ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj((int)xa_k).Obj);
  // the size must be known: read the header, or load the image for formats whose header is not read (webp, wmf ...)
  if(((C_Image)xa_img.Obj).F_Fit_w<=0 && !((C_Image)xa_img.Obj).F_Bad) ((C_Image)xa_img.Obj).Do.M_Provide_size(1, 1);
  if(((C_Image)xa_img.Obj).F_Fit_w<=0 && !((C_Image)xa_img.Obj).F_Bad) ((C_Image)xa_img.Obj).Do.M_Load_image_or_thumb(0, 0);
  xa_h = C_Sorting.M_Minimum_of_two_values(THIS.Do.M_fit_h(xa_img), xa_row_h);
  xa_w = AL4_system.Safe_div(THIS.Do.M_fit_w(xa_img) * xa_h, THIS.Do.M_fit_h(xa_img));
  if(xa_h<=0 || xa_w<=0) xa_w = 0;
  if(xa_s>0 && xa_s + xa_w > ((C_Geometry.St_rect)X_R.Obj).f_Width)
  {
    // Fill a large rest of the row with a later image of the folder that fits it.
    if(xa_reorder && ((C_Geometry.St_rect)X_R.Obj).f_Width - xa_s >= xa_min_desire)
    {
      xa_best = -1;
      xa_best_w = 0;
      for(xa_j=xa_k+1;xa_j<=AL4_system.imin(xa_k+10, xa_count-1);xa_j++){
        if(!THIS.Do.M_same_path(X_Start, xa_j)) break;
        AL4_object.Object_assign_hard(ref xa_img, ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj((int)xa_j).Obj);
        if(((C_Image)xa_img.Obj).F_Fit_w<=0 && !((C_Image)xa_img.Obj).F_Bad) ((C_Image)xa_img.Obj).Do.M_Provide_size(1, 1);
        if(((C_Image)xa_img.Obj).F_Fit_w<=0 && !((C_Image)xa_img.Obj).F_Bad) ((C_Image)xa_img.Obj).Do.M_Load_image_or_thumb(0, 0);
        xa_h = C_Sorting.M_Minimum_of_two_values(THIS.Do.M_fit_h(xa_img), xa_row_h);
        xa_w = AL4_system.Safe_div(THIS.Do.M_fit_w(xa_img) * xa_h, THIS.Do.M_fit_h(xa_img));
        if(xa_h>0 && xa_w>xa_best_w && xa_s + xa_w <= ((C_Geometry.St_rect)X_R.Obj).f_Width)
        {
          xa_best = xa_j;
          xa_best_w = xa_w;
        }
      }
      if(xa_best>=0)
      {
        ((C_Collage_viewer)THIS.hard_link.Obj.write).F_All_images.Swap((int)xa_k, (int)xa_best);
        continue;
      }
      AL4_object.Object_assign_hard(ref xa_img, ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj((int)xa_k).Obj);
      xa_h = C_Sorting.M_Minimum_of_two_values(THIS.Do.M_fit_h(xa_img), xa_row_h);
      xa_w = AL4_system.Safe_div(THIS.Do.M_fit_w(xa_img) * xa_h, THIS.Do.M_fit_h(xa_img));
    }
    // Take the image too when the row shrinks less than it would have to stretch without it.
    if(AL4_system.Safe_div(((C_Geometry.St_rect)X_R.Obj).f_Width, xa_s) > AL4_system.Safe_div(xa_s + xa_w, ((C_Geometry.St_rect)X_R.Obj).f_Width))
    {
      xa_s = xa_s + xa_w;
      xa_k++;
    }
    xa_full = true;
    break;
  }
  xa_s = xa_s + xa_w;
  xa_k++;
}
xa_f = 1;
if(xa_s>0)
{
  xa_f = AL4_system.Safe_div(((C_Geometry.St_rect)X_R.Obj).f_Width, xa_s);
  if(!xa_full && xa_f>1) xa_f = 1; // the last row of a folder keeps the nominal sizes
  if(xa_f>2) xa_f = 2;
}
xa_x = C_Geometry.M_Left(X_R);
for(xa_j=X_Start;xa_j<=xa_k-1;xa_j++){
  AL4_object.Object_assign_hard(ref xa_img, ((C_Collage_viewer)THIS.hard_link.Obj).F_All_images.get_obj((int)xa_j).Obj);
  xa_h = C_Sorting.M_Minimum_of_two_values(THIS.Do.M_fit_h(xa_img), xa_row_h);
  xa_w = AL4_system.Safe_div(THIS.Do.M_fit_w(xa_img) * xa_h, THIS.Do.M_fit_h(xa_img));
  if(xa_h<=0 || xa_w<=0)
  { // not readable: no size, nothing is drawn
    xa_h = 0;
    xa_w = 0;
  }
  AL4_object.Object_assign_hard(ref xa_r, C_Geometry.St_rect.New().Obj); // v2.0
  AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)xa_r.Obj.write).f_Loc, C_Geometry.M_Pt(xa_x, C_Geometry.M_Top(X_R)).Obj);
  ((C_Geometry.St_rect)xa_r.Obj).f_Loc.Ref_dec_hard();
  ((C_Geometry.St_rect)xa_r.Obj.write).f_Width = xa_w * xa_f;
  ((C_Geometry.St_rect)xa_r.Obj.write).f_Height = xa_h * xa_f;
  ((C_Image)xa_img.Obj).Do.M_Set_pos(xa_r);
  xa_x = xa_x + xa_w * xa_f;
  AL4_object.Object_assign_hard(ref ((C_Collage_viewer)THIS.hard_link.Obj.write).F_last_handled, xa_img.Obj);
}
return xa_k;
} // v2.0
finally{ // v2.0
xa_img.Ref_dec_hard(); // v2.0
xa_r.Discard_struct(); // v2.0
} // v2.0
}
} // type: Methods_C_Collage_viewer
} // ns: AL4_project
