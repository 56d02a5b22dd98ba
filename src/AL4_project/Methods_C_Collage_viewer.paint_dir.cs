/*
 * Repaints the collage view onto the paint box canvas. Each entry of F_All_images is shifted up by
 * F_top_y; the ones that meet the visible area are loaded at a fitting resolution and drawn.
 * Around them it fills the gaps between rows, labels directory changes and outlines every drawn
 * image, marking the current file. It then draws a vertical scroll indicator and rebuilds and
 * draws the up/down scroll buttons in F_buttons. Viewer fields F_Current_frame, F_Viewing_dir,
 * F_all_thumbs_are_loaded, F_drawn_active_scroll and F_buttons_drawn are updated along the way,
 * and each canvas setting it changes is restored in a finally block.
 */
using System.Collections.Generic;

namespace AL4_project {
public partial class Methods_C_Collage_viewer : Methods_C_Form {
 public virtual void M_paint_dir() {
// temps_list holds the temporary arrays that AL4.FixAObj.new_FixAObj builds when a scroll arrow is
// drawn. It is cleared before each arrow pass and released in the outer finally block.
List<AL4.ArrayAny> temps_list = AL4.ArrayAny.allocate_list_temps();
// Every local is created before the try so that the outer finally can release each one, whichever
// path leaves the method. Rect and point locals start as fresh structures, and object references
// start at the None objects.
AL4.Ref_obj temp_variable_105 = C_Canvas.NoneObj_C_Canvas.hard_link;
AL4.Ref_obj c = temp_variable_105;
AL4.Ref_obj temp_variable_106 = C_Geometry.St_rect.New();
AL4.Ref_obj d = temp_variable_106;
AL4.Ref_obj temp_variable_107 = C_Geometry.St_rect.New();
AL4.Ref_obj e = temp_variable_107;
string temp_variable_108 = "";
string hashdir = temp_variable_108;
string temp_variable_109 = "";
string latest_dir = temp_variable_109;
AL4.Ref_obj temp_variable_110 = C_Geometry.St_rect.New();
AL4.Ref_obj i = temp_variable_110;
double temp_variable_111 = 0;
double last_bottom = temp_variable_111;
AL4.Ref_obj temp_variable_112 = C_Image.NoneObj_C_Image.hard_link;
AL4.Ref_obj ii = temp_variable_112;
AL4.Ref_obj temp_variable_113 = C_Geometry.St_rect.New();
AL4.Ref_obj pp = temp_variable_113;
AL4.Ref_obj temp_variable_114 = C_Geometry.St_rect.New();
AL4.Ref_obj r = temp_variable_114;
string temp_variable_115 = "";
string tdir = temp_variable_115;
AL4.Ref_obj temp_variable_116 = C_Geometry.St_point.New();
AL4.Ref_obj dte = temp_variable_116;
double temp_variable_117 = 0;
double last_y = temp_variable_117;
AL4.Ref_obj temp_variable_118 = C_Geometry.St_rect.New();
AL4.Ref_obj b1 = temp_variable_118;
bool temp_variable_119 = false;
bool getit = temp_variable_119;
bool temp_variable_120 = false;
bool isrot = temp_variable_120;
AL4.Ref_obj temp_variable_121 = C_Geometry.St_rect.New();
AL4.Ref_obj idraw = temp_variable_121;
AL4.Ref_obj temp_variable_122 = C_Geometry.St_point.New();
AL4.Ref_obj pp1 = temp_variable_122;
AL4.Ref_obj temp_variable_123 = C_Geometry.St_point.New();
AL4.Ref_obj pp2 = temp_variable_123;
AL4.Ref_obj temp_variable_124 = C_Geometry.St_point.New();
AL4.Ref_obj pp3 = temp_variable_124;
AL4.Ref_obj temp_variable_125 = C_Geometry.St_point.New();
AL4.Ref_obj pp4 = temp_variable_125;
AL4.Ref_obj temp_variable_126 = C_Geometry.St_rect.New();
AL4.Ref_obj pp05 = temp_variable_126;
double temp_variable_127 = 0;
double vscroll = temp_variable_127;
AL4.Ref_obj temp_variable_128 = C_Geometry.St_rect.New();
AL4.Ref_obj p1 = temp_variable_128;
AL4.Ref_obj temp_variable_129 = C_Geometry.St_point.New();
AL4.Ref_obj pp06 = temp_variable_129;
AL4.Ref_obj temp_variable_130 = C_Geometry.St_point.New();
AL4.Ref_obj pp07 = temp_variable_130;
AL4.Ref_obj temp_variable_131 = C_Geometry.St_point.New();
AL4.Ref_obj pp08 = temp_variable_131;
AL4.Ref_obj temp_variable_132 = C_Geometry.St_point.New();
AL4.Ref_obj pp09 = temp_variable_132;
AL4.Ref_obj temp_variable_133 = C_Geometry.St_point.New();
AL4.Ref_obj pp010 = temp_variable_133;
AL4.Ref_obj temp_variable_134 = C_Geometry.St_point.New();
AL4.Ref_obj pp011 = temp_variable_134;
AL4.Ref_obj temp_variable_135 = C_Geometry.St_point.New();
AL4.Ref_obj pp012 = temp_variable_135;
AL4.Ref_obj temp_variable_136 = C_Geometry.St_point.New();
AL4.Ref_obj pp013 = temp_variable_136;
AL4.Ref_obj temp_variable_137 = C_Collage_viewer.St_scroll_button.New();
AL4.Ref_obj se = temp_variable_137;
AL4.Ref_obj temp_variable_138 = C_Collage_viewer.St_scroll_button.New();
AL4.Ref_obj sw = temp_variable_138;
AL4.Ref_obj temp_variable_139 = C_Collage_viewer.St_scroll_button.New();
AL4.Ref_obj sn = temp_variable_139;
AL4.Ref_obj temp_variable_140 = C_Collage_viewer.St_scroll_button.New();
AL4.Ref_obj tne = temp_variable_140;
AL4.Ref_obj temp_variable_141 = C_Collage_viewer.St_scroll_button.New();
AL4.Ref_obj tnw = temp_variable_141;
AL4.Ref_obj temp_variable_142 = C_Collage_viewer.St_scroll_button.New();
AL4.Ref_obj tnn = temp_variable_142;
long temp_variable_143 = 0;
long t = temp_variable_143;
AL4.Ref_obj temp_variable_144 = C_Collage_viewer.St_scroll_button.New();
AL4.Ref_obj th = temp_variable_144;
AL4.Ref_obj temp_variable_145 = C_Geometry.St_point.New();
AL4.Ref_obj pp5 = temp_variable_145;
AL4.Ref_obj temp_variable_146 = C_Geometry.St_rect.New();
AL4.Ref_obj b = temp_variable_146;
AL4.Ref_obj temp_variable_147 = C_Geometry.St_point.New();
AL4.Ref_obj pp6 = temp_variable_147;
AL4.Ref_obj temp_variable_148 = C_Geometry.St_rect.New();
AL4.Ref_obj b12 = temp_variable_148;
AL4.Ref_obj temp_variable_149 = C_Geometry.St_point.New();
AL4.Ref_obj pp71 = temp_variable_149;
AL4.Ref_obj temp_variable_150 = C_Geometry.St_point.New();
AL4.Ref_obj pp81 = temp_variable_150;
AL4.Ref_obj temp_variable_151 = C_Geometry.St_rect.New();
AL4.Ref_obj b13 = temp_variable_151;
AL4.Ref_obj pp91 = C_Geometry.St_point.New();
AL4.Ref_obj b14 = C_Geometry.St_rect.New();
AL4.Ref_obj temp_variable_152 = C_Geometry.St_rect.New();
AL4.Ref_obj b22 = temp_variable_152;
// poly2 holds the three corner points of one scroll-button arrow triangle. It is emptied for each
// button and moved in place for each repeated arrow.
AL4.DynAObjHard temp_variable_153 = new AL4.DynAObjHard(C_Geometry.St_point.NoneObj_St_point.hard_link);
AL4.DynAObjHard poly2 = temp_variable_153;
double temp_variable_154 = 0;
double temp_variable_155 = 0;
// These two offsets place the arrow triangle inside a scroll button. The first sets where the
// triangle starts, and 2 * hilight_offset1 + hilight_offset2 is the step it moves before each
// repeated draw.
double hilight_offset1 = temp_variable_154;
double hilight_offset2 = temp_variable_155;
AL4.Ref_obj temp_variable_156 = C_Geometry.St_point.New();
AL4.Ref_obj pp10 = temp_variable_156;
AL4.Ref_obj temp_variable_157 = C_Geometry.St_point.New();
AL4.Ref_obj pp12 = temp_variable_157;
AL4.Ref_obj temp_variable_158 = C_Geometry.St_point.New();
AL4.Ref_obj pp13 = temp_variable_158;
AL4.Ref_obj temp_variable_159 = C_Geometry.St_point.New();
AL4.Ref_obj pp14 = temp_variable_159;
AL4.Ref_obj temp_variable_160 = C_Geometry.St_point.New();
AL4.Ref_obj pp15 = temp_variable_160;
AL4.Ref_obj temp_variable_161 = C_Geometry.St_point.New();
AL4.Ref_obj pp16 = temp_variable_161;
long temp_variable_162 = 0;
long t2 = temp_variable_162;
long temp_variable_163 = 0;
long t3 = temp_variable_163;
AL4.Ref_obj temp_variable_164 = C_Geometry.St_point.New();
AL4.Ref_obj pp17 = temp_variable_164;
try {
try {
{
((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_Current_frame = ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Current_frame + (1); 
// F_Current_frame is bumped once per repaint and stamped on each image drawn below. If the
// increment lands on 0 (for example when the counter started at -1), it is bumped a second time,
// so 0 is never used as a frame number here.
if(((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Current_frame == 0)
{
((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_Current_frame = ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Current_frame + (1); 
}
// c is the paint box canvas that every drawing call below uses. Its hard reference is dropped in
// the outer finally block.
AL4.AL4_object.Object_assign_hard(ref c, ((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).F_Canvas.Obj);
// d is a new rect sized to the paint box in pixels. It is the visible area used for the per-image
// intersect test and for the scroll indicator condition.
AL4.AL4_object.Object_assign_hard(ref d, C_Geometry.St_rect.New().Obj);
((C_Geometry.St_rect)(object)d.Obj.write).f_Width = C_Canvas.M_Points_to_pixels(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width()); 
((C_Geometry.St_rect)(object)d.Obj.write).f_Height = C_Canvas.M_Points_to_pixels(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height()); 
((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_all_thumbs_are_loaded = true; 
// e is a copy of the canvas clip rect. When its width is positive, images outside it are skipped.
// The Ref_dec_hard on a freshly returned object after each assign is a pairing repeated throughout
// this method, and the two calls should stay together when editing.
AL4.AL4_object.Object_assign_hard(ref e, ((AL4.Structure_any)(object)((C_Canvas)(object)c.Obj).F_Clip.Obj).Clone().Obj);
e.Ref_dec_hard();
// The previous viewing directory is kept in hashdir and the field is emptied, so the loop can
// refill it from the first visible image. The two are compared after the loop to decide whether
// the caption needs rewriting.
hashdir = ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Viewing_dir; 
((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_Viewing_dir = ""; 
AL4.AL4_object.Object_assign_hard(ref i, C_Geometry.St_rect.New().Obj);
// last_bottom is the lowest bottom edge drawn so far, in view coordinates. The gap-filling step
// uses it to paint the band above the next visible image.
last_bottom = 0; 
// The image count is read once, so the loop covers exactly the entries present when painting
// starts.
int temp_variable_165 = ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_All_images.Count;
int kk2 = temp_variable_165;
for(int temp_variable_166 = 0; temp_variable_166 < kk2; temp_variable_166++) { int a = temp_variable_166;
{
{
AL4.AL4_object.Object_assign_hard(ref ii, ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_All_images.get_obj(a).Obj);
// None entries and images whose stored height is zero or negative are skipped entirely. They leave
// last_bottom and the directory tracking untouched.
if(!AL4.AL4_system.Is_none(ii) && !(((C_Geometry.St_rect)(object)((C_Image)(object)ii.Obj).F_Pos.Obj).f_Height <= 0))
{
// pp is the image rect in view coordinates. For example, with F_Pos top 1200 and F_top_y 1000,
// pp's top is 200.
AL4.AL4_object.Object_assign_hard(ref pp, C_Geometry.M_Offset_rect(((C_Image)(object)ii.Obj).F_Pos, 0,  - ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_top_y).Obj); 
pp.Ref_dec_hard();
// The width is raised to at least 1 for the intersect test, so a zero-width image is tested as a
// 1-wide strip. The saved width is written back in the finally block at the end of this iteration.
double width_old = ((C_Geometry.St_rect)(object)pp.Obj).f_Width; 
try 
{
((C_Geometry.St_rect)(object)pp.Obj.write).f_Width = C_Sorting.M_Maximum_of_two_values(((C_Geometry.St_rect)(object)pp.Obj).f_Width, 1); 
// Only images meeting the visible area d are drawn. Everything below, up to the last_bottom
// update, runs only for them.
if(C_Geometry.M_Intersect(pp, d))
{
// The first visible image in list order sets F_Viewing_dir. Later visible images leave it
// unchanged because it is no longer empty.
if("".Equals(((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Viewing_dir))
{
((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_Viewing_dir = C_File_path.M_Extract_path(((C_Image)(object)ii.Obj).F_File_path); 
}
// If a visible image other than the first entry starts below the lowest bottom drawn so far, the
// band between them is filled across the paint box width with a fixed colour. For example,
// last_bottom 300 and top 340 give a rect at (0, 300) of height 40. The maximum with 0 keeps the
// height from going negative.
if(a > 0 && last_bottom < C_Geometry.M_Top(pp))
{
// Background and foreground are both set to the same constant so the rect's fill and border match.
// Each is restored in its own finally block.
long background_old = ((C_Canvas)(object)c.Obj).F_Background;
try 
{
((C_Canvas)(object)c.Obj.write).F_Background = 0xff000000; 
long foreground_old = ((C_Canvas)(object)c.Obj).F_Foreground;
try 
{
((C_Canvas)(object)c.Obj.write).F_Foreground = 0xff000000; 
AL4.AL4_object.Object_assign_hard(ref r, C_Geometry.St_rect.New().Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(object)r.Obj.write).f_Loc, C_Geometry.M_Pt(0, last_bottom).Obj);
((C_Geometry.St_rect)(object)r.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)(object)r.Obj.write).f_Width = ((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width(); 
((C_Geometry.St_rect)(object)r.Obj.write).f_Height = C_Sorting.M_Maximum_of_two_values(C_Geometry.M_Top(pp) - last_bottom, 0); 
((C_Canvas)(object)c.Obj).Do.M_Rect(r);
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Foreground = foreground_old; 
}
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Background = background_old; 
}
}
// latest_dir is the directory of the last image that received a header. It is seeded only when
// entry 0 is visible, so entry 0 never gets a header. When entry 0 is off-screen, latest_dir stays
// empty and the first visible image with a non-empty directory gets one.
if(a == 0) latest_dir = C_File_path.M_Extract_path(((C_Image)(object)ii.Obj).F_File_path); 
// A header is drawn whenever a visible image's directory differs from latest_dir, which marks
// where a new directory starts in the list.
if(a > 0 && !latest_dir.Equals(C_File_path.M_Extract_path(((C_Image)(object)ii.Obj).F_File_path)))
{
latest_dir = C_File_path.M_Extract_path(((C_Image)(object)ii.Obj).F_File_path); 
long foreground_old = ((C_Canvas)(object)c.Obj).F_Foreground;
try 
{
((C_Canvas)(object)c.Obj.write).F_Foreground = 0xffc0c0c0; 
double font_size_old = ((C_Font)(object)((C_Canvas)(object)c.Obj).F_Font.Obj).F_Size;
try 
{
((C_Font)(object)((C_Canvas)(object)c.Obj).F_Font.Obj.write).F_Size = 12; 
// The header text is the image's directory with the opened directory (plus a trailing separator)
// removed from the front and any trailing path separator removed from the end.
tdir = C_File_path.M_Extract_path(((C_Image)(object)ii.Obj).F_File_path); 
tdir = C_String_functions.M_Remove_starting(tdir, C_String_functions.M_Trailing_slash(((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Opened_dir)); 
tdir = C_String_functions.M_Remove_ending(tdir, C_String_functions.M_Path_sep()); 
// The header is placed 10 points in from the left and 15 points above the image top, both
// converted to pixels. It therefore sits in the gap above the first image of the new directory.
AL4.AL4_object.Object_assign_hard(ref dte, C_Geometry.M_Pt(C_Canvas.M_Points_to_pixels(10), C_Geometry.M_Top(pp) - C_Canvas.M_Points_to_pixels(15)).Obj);
dte.Ref_dec_hard();
((C_Canvas)(object)c.Obj).Do.M_Text(dte, tdir + " [" + AL4.AL4_system.Str((double)THIS.Do.M_count_files_in_dir(C_File_path.M_Extract_path(((C_Image)(object)ii.Obj).F_File_path), a)) + "]"); 
}
finally
{
((C_Font)(object)((C_Canvas)(object)c.Obj).F_Font.Obj.write).F_Size = font_size_old; 
}
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Foreground = foreground_old; 
}
}
// While scrolling vertically, an image touching the left edge (left at most 1) starts a row. The
// band from M_find_max_bottom(a) down to this image's bottom is cleared across the full width. The
// foreground is set equal to the background so the border does not show.
if(((C_Collage_viewer)(object)THIS.hard_link.Obj).F_scrolling_vertical && C_Geometry.M_Left(pp) <= 1)
{
long background_old = ((C_Canvas)(object)c.Obj).F_Background;
try 
{
((C_Canvas)(object)c.Obj.write).F_Background = 0xff000000; 
long foreground_old = ((C_Canvas)(object)c.Obj).F_Foreground;
try 
{
((C_Canvas)(object)c.Obj.write).F_Foreground = ((C_Canvas)(object)c.Obj).F_Background; 
last_y = THIS.Do.M_find_max_bottom(a); 
AL4.AL4_object.Object_assign_hard(ref b1, C_Geometry.St_rect.New().Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(object)b1.Obj.write).f_Loc, C_Geometry.M_Pt(0, last_y).Obj);
((C_Geometry.St_rect)(object)b1.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)(object)b1.Obj.write).f_Width = C_Canvas.M_Points_to_pixels(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width()); 
((C_Geometry.St_rect)(object)b1.Obj.write).f_Height = C_Geometry.M_Bottom(pp) - last_y; 
((C_Canvas)(object)c.Obj).Do.M_Rect(b1);
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Foreground = foreground_old; 
}
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Background = background_old; 
}
}
// getit records whether the thumbnail was what got drawn. The Ctrl overlay uses it to append the
// thumbnail size.
getit = false; 
// pp_old keeps the un-shrunk rect. The image is drawn inside pp shrunk by 1 on each side, and the
// finally block puts pp_old back so the outline and overlays use the full rect.
AL4.Ref_obj pp_old = C_Geometry.St_rect.NoneObj_St_rect.hard_link;
AL4.AL4_object.Object_assign_hard(ref pp_old, pp.Obj);
try 
{
// The rect is shrunk by one pixel per side so the image does not cover the one-pixel outline drawn
// around it afterwards.
AL4.AL4_object.Object_assign_hard(ref pp, C_Geometry.M_Inflate(pp, -1,  - 1).Obj);
pp.Ref_dec_hard();
// When a clip rect is set and this image lies outside it, the iteration ends here. Because
// continue runs inside try blocks, both finally blocks still restore pp and its width, but the
// outline, overlays and last_bottom update are skipped.
if(((C_Geometry.St_rect)(object)e.Obj).f_Width > 0 && !C_Geometry.M_Intersect(e, pp))
{
continue;
}
((C_Image)(object)ii.Obj.write).F_Frame = ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Current_frame; 
// Loading is considered only for images laid out wider than 0.1.
if(!(((C_Geometry.St_rect)(object)((C_Image)(object)ii.Obj).F_Pos.Obj).f_Width <= 0.1))
{
// Loading is considered only when a thumbnail exists or no full bitmap is loaded. An image that
// has a bitmap but no thumbnail is left as is.
if(!AL4.AL4_system.Is_none(((C_Image)(object)ii.Obj).F_Thumb) || AL4.AL4_system.Is_none(((C_Image)(object)ii.Obj).F_Bitmap))
{
// If the drawn size is at most half the image's size in either direction, an image-or-thumbnail
// sized to pp is requested. Otherwise the full bitmap is loaded if absent. For example, a
// 4000x3000 image drawn at 300x225 gives 300 <= 2000, so the smaller load path is taken.
if(((C_Geometry.St_rect)(object)pp.Obj).f_Width <= AL4.AL4_system.Safe_div_int(((C_Image)(object)ii.Obj).F_Width, 2) || ((C_Geometry.St_rect)(object)pp.Obj).f_Height <= AL4.AL4_system.Safe_div_int(((C_Image)(object)ii.Obj).F_Height, 2))
{
((C_Image)(object)ii.Obj).Do.M_Load_image_or_thumb(((C_Geometry.St_rect)(object)pp.Obj).f_Width, ((C_Geometry.St_rect)(object)pp.Obj).f_Height);
}
else
{
// The full bitmap is loaded only when none is present, so an already loaded bitmap is reused
// across repaints.
if(AL4.AL4_system.Is_none(((C_Image)(object)ii.Obj).F_Bitmap))
{
((C_Image)(object)ii.Obj).Do.M_Load_bitmap();
}
}
}
}
AL4.AL4_object.Object_assign_hard(ref i, C_Geometry.M_Offset_rectangle_or_point(((C_Image)(object)ii.Obj).F_Pos, 0,  - ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_top_y).Obj);
i.Ref_dec_hard();
// The canvas quality is set to 1 for the image draw and restored in the finally block.
byte quality_old = ((C_Canvas)(object)c.Obj).F_Quality;
try 
{
((C_Canvas)(object)c.Obj.write).F_Quality = 1; 
// isrot is true only when the image is rotated or flipped and its full bitmap is loaded. In that
// case the thumbnail branch is bypassed and the bitmap path draws the image.
isrot = ((C_Image)(object)ii.Obj).F_Rotation > 0 || ((C_Image)(object)ii.Obj).F_Flip_w || ((C_Image)(object)ii.Obj).F_Flip_h; 
isrot = isrot && !AL4.AL4_system.Is_none(((C_Image)(object)ii.Obj).F_Bitmap);
// The thumbnail is used when it is at least the drawn size minus one pixel in both directions. For
// example, a 299x224 thumbnail suits a 300x225 rect, because 300 >= 300 and 225 >= 225.
if(!isrot && ((C_Bitmap)(object)((C_Image)(object)ii.Obj).F_Thumb.Obj).F_Width + 1 >= ((C_Geometry.St_rect)(object)pp.Obj).f_Width && ((C_Bitmap)(object)((C_Image)(object)ii.Obj).F_Thumb.Obj).F_Height + 1 >= ((C_Geometry.St_rect)(object)pp.Obj).f_Height)
{
((C_Additional_collage)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Stretch_draw(c, pp, ((C_Image)(object)ii.Obj).F_Thumb); 
getit = true; 
}
else
{
// When the thumbnail is unsuitable, the fallbacks are tried in order: the GIF's current bitmap,
// then the full bitmap.
if(!AL4.AL4_system.Is_none(((C_Image)(object)ii.Obj).F_Gif))
{
((C_Additional_collage)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Stretch_draw(c, pp, ((C_Gif)(object)((C_Image)(object)ii.Obj).F_Gif.Obj).Do.M_Bitmap()); 
}
else
{
if(!AL4.AL4_system.Is_none(((C_Image)(object)ii.Obj).F_Bitmap))
{
((C_Additional_collage)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Stretch_draw(c, pp, ((C_Image)(object)ii.Obj).F_Bitmap); 
}
else
{
// If nothing was available to draw for a laid-out image, F_all_thumbs_are_loaded is cleared. That
// field was set to true at the start of this repaint.
if(((C_Geometry.St_rect)(object)((C_Image)(object)ii.Obj).F_Pos.Obj).f_Width > 0.1)
{
((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_all_thumbs_are_loaded = false; 
}
}
}
}
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Quality = quality_old; 
}
}
finally
{
AL4.AL4_object.Object_assign_hard(ref pp, pp_old.Obj);
}
// Every drawn image gets a one-pixel outline in a fixed colour. The brush, colour and pen width
// are each restored by their own finally block.
byte brush = ((C_Canvas)(object)c.Obj).F_Brush;
try 
{
((C_Canvas)(object)c.Obj.write).F_Brush = 1; 
long foreground_old = ((C_Canvas)(object)c.Obj).F_Foreground;
try 
{
((C_Canvas)(object)c.Obj.write).F_Foreground = 0xffc0c0c0; 
double pen_width_old = ((C_Canvas)(object)c.Obj).F_Pen_width;
try 
{
// The current file is highlighted only while Timer_2 is inactive. Its rect is copied into idraw
// and given a wider pen here. After the loop it is drawn again so neighbouring images cannot cover
// it.
if(!((C_Timer)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Timer_2.Obj).Do.M_Active() && ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Current_file.Equals(((C_Image)(object)ii.Obj).F_File_path))
{
AL4.AL4_object.Object_assign_hard(ref idraw, ((AL4.Structure_any)(object)pp.Obj).Clone().Obj);
idraw.Ref_dec_hard();
((C_Canvas)(object)c.Obj.write).F_Foreground = 0xff0000ff; 
((C_Canvas)(object)c.Obj.write).F_Pen_width = 2; 
}
((C_Canvas)(object)c.Obj).Do.M_Rect(pp);
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Pen_width = pen_width_old; 
}
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Foreground = foreground_old; 
}
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Brush = brush; 
}
// With Ctrl held, the image size "W x H" is written twice: first in one colour, then one pixel up
// and to the left in another, which gives a shadowed label. The thumbnail size is appended in
// brackets when getit is true.
if(((C_Form.St_key_info)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Key.Obj).f_Ctrl && ((C_Image)(object)ii.Obj).F_Width > 0 && ((C_Image)(object)ii.Obj).F_Height > 0)
{
long foreground_old = ((C_Canvas)(object)c.Obj).F_Foreground;
try 
{
((C_Canvas)(object)c.Obj.write).F_Foreground = 0xff000000; 
((C_Canvas)(object)c.Obj).Do.M_Text(((C_Geometry.St_rect)(object)pp.Obj).f_Loc, AL4.AL4_system.Str((double)((C_Image)(object)ii.Obj).F_Width) + " x " + AL4.AL4_system.Str((double)((C_Image)(object)ii.Obj).F_Height) + C_String_functions.M_if(getit, " [" + AL4.AL4_system.Str((double)((C_Bitmap)(object)((C_Image)(object)ii.Obj).F_Thumb.Obj).F_Width) + " x " + AL4.AL4_system.Str((double)((C_Bitmap)(object)((C_Image)(object)ii.Obj).F_Thumb.Obj).F_Height) + "]")); 
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Foreground = foreground_old; 
}
// The shadow text goes through the same save-and-restore of the foreground as the first pass.
foreground_old = ((C_Canvas)(object)c.Obj).F_Foreground;
try 
{
((C_Canvas)(object)c.Obj.write).F_Foreground = 0xffffffff; 
// pp is replaced by a rect shifted by (-1, -1) for the second text. That shifted rect is the one
// passed on to M_Paint_image and to the last_bottom update.
AL4.AL4_object.Object_assign_hard(ref pp, C_Geometry.M_Offset_rect(pp,  - 1,  - 1).Obj);
pp.Ref_dec_hard();
((C_Canvas)(object)c.Obj).Do.M_Text(((C_Geometry.St_rect)(object)pp.Obj).f_Loc, AL4.AL4_system.Str((double)((C_Image)(object)ii.Obj).F_Width) + " x " + AL4.AL4_system.Str((double)((C_Image)(object)ii.Obj).F_Height) + C_String_functions.M_if(getit, " [" + AL4.AL4_system.Str((double)((C_Bitmap)(object)((C_Image)(object)ii.Obj).F_Thumb.Obj).F_Width) + " x " + AL4.AL4_system.Str((double)((C_Bitmap)(object)((C_Image)(object)ii.Obj).F_Thumb.Obj).F_Height) + "]")); 
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Foreground = foreground_old; 
}
}
else if(((C_Form.St_key_info)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Key.Obj).f_Shift)
{
// With Shift held (and Ctrl not held), the file name is written with the same two-colour shadow, 2
// units right of the rect corner.
long foreground_old = ((C_Canvas)(object)c.Obj).F_Foreground;
try 
{
((C_Canvas)(object)c.Obj.write).F_Foreground = 0xff000000; 
AL4.AL4_object.Object_assign_hard(ref pp1, C_Geometry.M_Offset(((C_Geometry.St_rect)(object)pp.Obj).f_Loc, 2, 0).Obj);
pp1.Ref_dec_hard();
((C_Canvas)(object)c.Obj).Do.M_Text(pp1, C_File_path.M_Extract_file_name(((C_Image)(object)ii.Obj).F_File_path)); 
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Foreground = foreground_old; 
}
// The second pass of the file-name shadow reuses the same foreground save-and-restore.
foreground_old = ((C_Canvas)(object)c.Obj).F_Foreground;
try 
{
((C_Canvas)(object)c.Obj.write).F_Foreground = 0xffffffff; 
// As in the Ctrl branch, pp stays shifted by (-1, -1) for the calls that follow.
AL4.AL4_object.Object_assign_hard(ref pp, C_Geometry.M_Offset_rect(pp,  - 1,  - 1).Obj);
pp.Ref_dec_hard();
// The light copy of the name is offset 2 units right from the shifted corner, matching the dark
// copy's offset.
AL4.AL4_object.Object_assign_hard(ref pp2, C_Geometry.M_Offset(((C_Geometry.St_rect)(object)pp.Obj).f_Loc, 2, 0).Obj);
pp2.Ref_dec_hard();
((C_Canvas)(object)c.Obj).Do.M_Text(pp2, C_File_path.M_Extract_file_name(((C_Image)(object)ii.Obj).F_File_path)); 
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Foreground = foreground_old; 
}
}
((C_Image)(object)ii.Obj.write).F_Index_in_list = a; 
((C_Additional_collage)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Paint_image(c, ii, pp);
// last_bottom only grows. That keeps the gap fill working when images in the list do not run
// strictly top to bottom.
if(C_Geometry.M_Bottom(pp) > last_bottom)
{
last_bottom = C_Geometry.M_Bottom(pp); 
}
}
}
finally
{
((C_Geometry.St_rect)(object)pp.Obj.write).f_Width = width_old; 
}
}
}
}
}
// The caption is rewritten only when the viewing directory changed during this repaint. If no
// image was visible, F_Current_dir is used instead, and the caption also shows the total image
// count.
if(!hashdir.Equals(((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Viewing_dir))
{
if("".Equals(((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Viewing_dir))
{
((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_Viewing_dir = ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Current_dir; 
}
((C_Additional_collage)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Set_caption(((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Program_name + " - " + ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Viewing_dir + " [files:" + AL4.AL4_system.Str(((C_Collage_viewer)(object)THIS.hard_link.Obj).F_All_images.Count) + "]" );
}
// idraw has a positive width only if the current file was visible and highlighted in the loop.
// Drawing it here puts the highlight above all images.
if(((C_Geometry.St_rect)(object)idraw.Obj).f_Width > 0)
{
// The highlight uses the same brush, a fixed colour and a pen width of 2, each restored
// afterwards.
byte brush = ((C_Canvas)(object)c.Obj).F_Brush;
try 
{
((C_Canvas)(object)c.Obj.write).F_Brush = 1; 
long foreground_old = ((C_Canvas)(object)c.Obj).F_Foreground;
try 
{
((C_Canvas)(object)c.Obj.write).F_Foreground = 0xff0000ff; 
double pen_width_old = ((C_Canvas)(object)c.Obj).F_Pen_width;
try 
{
((C_Canvas)(object)c.Obj.write).F_Pen_width = 2; 
((C_Canvas)(object)c.Obj).Do.M_Rect(idraw);
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Pen_width = pen_width_old; 
}
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Foreground = foreground_old; 
}
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Brush = brush; 
}
}
// The scroll indicator appears only while the mouse is in the outer quarter of the paint box on
// either side. For example, with width 800 that means x > 600 or x < 200.
AL4.AL4_object.Object_assign_hard(ref pp3, THIS.Do.M_mouse().Obj);
pp3.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref pp4, THIS.Do.M_mouse().Obj);
pp4.Ref_dec_hard();
if(((C_Geometry.St_point)(object)pp3.Obj).f_X > ((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width() - AL4.AL4_system.Safe_div(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width(), 4) || ((C_Geometry.St_point)(object)pp4.Obj).f_X < AL4.AL4_system.Safe_div(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width(), 4))
{
// Beyond the mouse test, the indicator needs the span from F_top_y to F_bottom_y to be at least
// the view height minus 1, and F_Scrolling must not be set.
if(((C_Collage_viewer)(object)THIS.hard_link.Obj).F_bottom_y - ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_top_y >= ((C_Geometry.St_rect)(object)d.Obj).f_Height - 1 && !((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Scrolling)
{
// The indicator's thumb is computed with units 0 and then converted to pixels under units 1. The
// outer units value is restored last.
byte units = ((C_Canvas)(object)c.Obj).F_Units;
try 
{
((C_Canvas)(object)c.Obj.write).F_Units = 0; 
AL4.AL4_object.Object_assign_hard(ref pp05, C_Geometry.St_rect.New().Obj);
// The thumb sits 14 units in from the right edge and is 10 wide. Its top is height * F_top_y /
// F_bottom_y. For example, height 600, F_top_y 1000 and F_bottom_y 4000 give a top of 150.
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(object)pp05.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width() - 14, AL4.AL4_system.Safe_div(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height() * ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_top_y, ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_bottom_y)).Obj);
((C_Geometry.St_rect)(object)pp05.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)(object)pp05.Obj.write).f_Width = 10; 
// vscroll is the thumb's lower edge, scaled the same way from F_top_y plus the view height. Using
// the example above with a pixel factor of 1, 600 * 1600 / 4000 = 240, so the thumb height is 90.
// A zero F_bottom_y gives 0.
if(((C_Collage_viewer)(object)THIS.hard_link.Obj).F_bottom_y > 0)
{
vscroll = AL4.AL4_system.Safe_div(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height() * (((C_Collage_viewer)(object)THIS.hard_link.Obj).F_top_y + C_Canvas.M_Points_to_pixels(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height())), ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_bottom_y); 
}
else
{
vscroll = 0; 
}
// If the lower edge is not below the top, the thumb height is set to 0 rather than negative.
if(vscroll > C_Geometry.M_Top(pp05))
{
((C_Geometry.St_rect)(object)pp05.Obj.write).f_Height = vscroll - C_Geometry.M_Top(pp05); 
}
else
{
((C_Geometry.St_rect)(object)pp05.Obj.write).f_Height = 0; 
}
long foreground_old = ((C_Canvas)(object)c.Obj).F_Foreground;
try 
{
((C_Canvas)(object)c.Obj.write).F_Foreground = 0xffffffff; 
long background_old = ((C_Canvas)(object)c.Obj).F_Background;
try 
{
((C_Canvas)(object)c.Obj.write).F_Background = 0xffc0c0c0; 
byte units2 = ((C_Canvas)(object)c.Obj).F_Units;
try 
{
((C_Canvas)(object)c.Obj.write).F_Units = 1; 
// p1 keeps the thumb rect, and pp05 is rebuilt from it with location and size converted from
// points to pixels.
AL4.AL4_object.Object_assign_hard(ref p1, ((AL4.Structure_any)(object)pp05.Obj).Clone().Obj);
p1.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref pp05, C_Geometry.St_rect.New().Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(object)pp05.Obj.write).f_Loc, C_Geometry.M_Pt(C_Canvas.M_Points_to_pixels(C_Geometry.M_Left(p1)), C_Canvas.M_Points_to_pixels(C_Geometry.M_Top(p1))).Obj);
((C_Geometry.St_rect)(object)pp05.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)(object)pp05.Obj.write).f_Width = C_Canvas.M_Points_to_pixels(((C_Geometry.St_rect)(object)p1.Obj).f_Width); 
((C_Geometry.St_rect)(object)pp05.Obj.write).f_Height = C_Canvas.M_Points_to_pixels(((C_Geometry.St_rect)(object)p1.Obj).f_Height); 
// Two lines in one colour form the track: one along the thumb's left edge from the top of the view
// down to the thumb, and one along its right edge from the thumb down to the view bottom.
AL4.AL4_object.Object_assign_hard(ref pp06, C_Geometry.M_Pt(C_Geometry.M_Left(pp05), 0).Obj);
pp06.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref pp07, C_Geometry.M_Pt(C_Geometry.M_Left(pp05), C_Geometry.M_Top(pp05)).Obj);
pp07.Ref_dec_hard();
((C_Canvas)(object)c.Obj).Do.M_Line(pp06, pp07);
AL4.AL4_object.Object_assign_hard(ref pp08, C_Geometry.M_Pt(C_Geometry.M_Right(pp05), C_Geometry.M_Bottom(pp05)).Obj);
pp08.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref pp09, C_Geometry.M_Pt(C_Geometry.M_Right(pp05), C_Canvas.M_Points_to_pixels(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height())).Obj);
pp09.Ref_dec_hard();
((C_Canvas)(object)c.Obj).Do.M_Line(pp08, pp09);
// The same two lines are repeated one pixel to the right in a second colour. Then the thumb rect
// itself is drawn with the fill colour set above.
long foreground_old2 = ((C_Canvas)(object)c.Obj).F_Foreground;
try 
{
((C_Canvas)(object)c.Obj.write).F_Foreground = 0xff000000; 
AL4.AL4_object.Object_assign_hard(ref pp010, C_Geometry.M_Pt(C_Geometry.M_Left(pp05) + 1, 0).Obj);
pp010.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref pp011, C_Geometry.M_Pt(C_Geometry.M_Left(pp05) + 1, C_Geometry.M_Top(pp05)).Obj);
pp011.Ref_dec_hard();
((C_Canvas)(object)c.Obj).Do.M_Line(pp010, pp011);
AL4.AL4_object.Object_assign_hard(ref pp012, C_Geometry.M_Pt(C_Geometry.M_Right(pp05) + 1, C_Geometry.M_Bottom(pp05)).Obj);
pp012.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref pp013, C_Geometry.M_Pt(C_Geometry.M_Right(pp05) + 1, C_Canvas.M_Points_to_pixels(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height())).Obj);
pp013.Ref_dec_hard();
((C_Canvas)(object)c.Obj).Do.M_Line(pp012, pp013);
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Foreground = foreground_old2; 
}
((C_Canvas)(object)c.Obj).Do.M_Rect(pp05);
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Units = units2; 
}
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Background = background_old; 
}
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Foreground = foreground_old; 
}
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Units = units; 
}
}
}
((C_Collage_viewer)(object)THIS.hard_link.Obj).F_buttons.Clear(); 
// The three lower scroll buttons are rebuilt on every repaint, but only when the paint box is
// taller than 40 and wider than 90. They sit 14 units above the bottom at a third of the width
// minus 10, at half the width, and at two thirds of the width, with Dir 1, 2 and 4.
if(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height() > 40 && ((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width() > 90)
{
byte units = ((C_Canvas)(object)c.Obj).F_Units;
try 
{
((C_Canvas)(object)c.Obj.write).F_Units = 0; 
AL4.AL4_object.Object_assign_hard(ref se, C_Collage_viewer.St_scroll_button.New().Obj);
((C_Collage_viewer.St_scroll_button)(object)se.Obj.write).f_Dir = 1; 
// Each button is added to F_buttons as a clone, so the list keeps its own copy while se, sw and sn
// are reused.
AL4.AL4_object.Object_assign_hard(ref ((C_Collage_viewer.St_scroll_button)(object)se.Obj.write).f_Coord, C_Geometry.M_Pt(AL4.AL4_system.Safe_div(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width(), 3) - 10, ((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height() - 14).Obj);
((C_Collage_viewer.St_scroll_button)(object)se.Obj).f_Coord.Ref_dec_hard();
((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_buttons.Add(((AL4.Structure_any)(object)se.Obj).Clone()); 
AL4.AL4_object.Object_assign_hard(ref sw, C_Collage_viewer.St_scroll_button.New().Obj);
((C_Collage_viewer.St_scroll_button)(object)sw.Obj.write).f_Dir = 2; 
AL4.AL4_object.Object_assign_hard(ref ((C_Collage_viewer.St_scroll_button)(object)sw.Obj.write).f_Coord, C_Geometry.M_Pt(AL4.AL4_system.Safe_div(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width(), 2), ((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height() - 14).Obj);
((C_Collage_viewer.St_scroll_button)(object)sw.Obj).f_Coord.Ref_dec_hard();
((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_buttons.Add(((AL4.Structure_any)(object)sw.Obj).Clone()); 
AL4.AL4_object.Object_assign_hard(ref sn, C_Collage_viewer.St_scroll_button.New().Obj);
((C_Collage_viewer.St_scroll_button)(object)sn.Obj.write).f_Dir = 4; 
AL4.AL4_object.Object_assign_hard(ref ((C_Collage_viewer.St_scroll_button)(object)sn.Obj.write).f_Coord, C_Geometry.M_Pt(AL4.AL4_system.Safe_div(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width() * 2, 3), ((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height() - 14).Obj);
((C_Collage_viewer.St_scroll_button)(object)sn.Obj).f_Coord.Ref_dec_hard();
((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_buttons.Add(((AL4.Structure_any)(object)sn.Obj).Clone()); 
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Units = units; 
}
}
// The three upper buttons, with Dir -1, -2 and -3, are added only when the view is scrolled down
// (F_top_y > 0). They sit 14 units from the top at the same three x positions.
if(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height() > 40 && ((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width() > 90 && ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_top_y > 0)
{
byte units = ((C_Canvas)(object)c.Obj).F_Units;
try 
{
((C_Canvas)(object)c.Obj.write).F_Units = 0; 
AL4.AL4_object.Object_assign_hard(ref tne, C_Collage_viewer.St_scroll_button.New().Obj);
((C_Collage_viewer.St_scroll_button)(object)tne.Obj.write).f_Dir =  - 1; 
AL4.AL4_object.Object_assign_hard(ref ((C_Collage_viewer.St_scroll_button)(object)tne.Obj.write).f_Coord, C_Geometry.M_Pt(AL4.AL4_system.Safe_div(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width(), 3) - 10, 14).Obj);
((C_Collage_viewer.St_scroll_button)(object)tne.Obj).f_Coord.Ref_dec_hard();
((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_buttons.Add(((AL4.Structure_any)(object)tne.Obj).Clone()); 
AL4.AL4_object.Object_assign_hard(ref tnw, C_Collage_viewer.St_scroll_button.New().Obj);
((C_Collage_viewer.St_scroll_button)(object)tnw.Obj.write).f_Dir =  - 2; 
AL4.AL4_object.Object_assign_hard(ref ((C_Collage_viewer.St_scroll_button)(object)tnw.Obj.write).f_Coord, C_Geometry.M_Pt(AL4.AL4_system.Safe_div(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width(), 2), 14).Obj);
((C_Collage_viewer.St_scroll_button)(object)tnw.Obj).f_Coord.Ref_dec_hard();
((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_buttons.Add(((AL4.Structure_any)(object)tnw.Obj).Clone()); 
AL4.AL4_object.Object_assign_hard(ref tnn, C_Collage_viewer.St_scroll_button.New().Obj);
((C_Collage_viewer.St_scroll_button)(object)tnn.Obj.write).f_Dir =  - 3; 
AL4.AL4_object.Object_assign_hard(ref ((C_Collage_viewer.St_scroll_button)(object)tnn.Obj.write).f_Coord, C_Geometry.M_Pt(AL4.AL4_system.Safe_div(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Width() * 2, 3), 14).Obj);
((C_Collage_viewer.St_scroll_button)(object)tnn.Obj).f_Coord.Ref_dec_hard();
((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_buttons.Add(((AL4.Structure_any)(object)tnn.Obj).Clone()); 
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Units = units; 
}
}
((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_drawn_active_scroll =  - 1; 
((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_buttons_drawn = 0; 
// kk ends up as F_buttons.Count, so the loop visits each rebuilt button in order.
// F_drawn_active_scroll and F_buttons_drawn were reset just above, so they describe only this
// repaint.
long temp_variable_167 = ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_buttons.Count - 1;
long kk = temp_variable_167;
kk++;
t = 0;
for(; t < kk; t++)
{
// No button is drawn while F_Scrolling is set, when there are no images, or when all content fits
// in the view. F_buttons still keeps the entries in those cases.
if(((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Scrolling || ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_All_images.Count == 0 || ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_bottom_y <= C_Canvas.M_Points_to_pixels(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height()))
{
break;
}
{
AL4.AL4_object.Object_assign_hard(ref th, ((AL4.Structure_any)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_buttons.get_obj((int)(t)).Obj).Clone().Obj);
th.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref pp5, THIS.Do.M_mouse().Obj);
pp5.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref b, ((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Bounds().Obj);
b.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref pp6, THIS.Do.M_mouse().Obj);
pp6.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref b12, ((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Bounds().Obj);
b12.Ref_dec_hard();
// A button in the top quarter of the paint box is drawn only when the mouse is within the top
// quarter of the box bounds. A button in the bottom quarter is drawn only when the mouse is within
// the bottom quarter. For example, with height 400, the top buttons at y 14 show only when the
// mouse y is at most bounds top + 100.
if(!(((C_Geometry.St_point)(object)((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Coord.Obj).f_Y < AL4.AL4_system.Safe_div(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height(), 4) && ((C_Geometry.St_point)(object)pp5.Obj).f_Y > C_Geometry.M_Top(b) + AL4.AL4_system.Safe_div(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height(), 4)) && !(((C_Geometry.St_point)(object)((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Coord.Obj).f_Y > ((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height() - AL4.AL4_system.Safe_div(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height(), 4) && ((C_Geometry.St_point)(object)pp6.Obj).f_Y < C_Geometry.M_Bottom(b12) - AL4.AL4_system.Safe_div(((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Height(), 4)))
{
((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_buttons_drawn = ((C_Collage_viewer)(object)THIS.hard_link.Obj).F_buttons_drawn + 1; 
byte units = ((C_Canvas)(object)c.Obj).F_Units;
try 
{
((C_Canvas)(object)c.Obj.write).F_Units = 0; 
long foreground_old = ((C_Canvas)(object)c.Obj).F_Foreground;
try 
{
((C_Canvas)(object)c.Obj.write).F_Foreground = 0xffffffff; 
long background_old = ((C_Canvas)(object)c.Obj).F_Background;
try 
{
((C_Canvas)(object)c.Obj.write).F_Background = 0xffc0c0c0; 
AL4.AL4_object.Object_assign_hard(ref pp81, THIS.Do.M_mouse().Obj);
pp81.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref b13, ((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Bounds().Obj);
b13.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref pp91, THIS.Do.M_mouse().Obj);
pp91.Ref_dec_hard();
AL4.AL4_object.Object_assign_hard(ref b14, ((C_Paintbox)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_PB.Obj).Do.M_Bounds().Obj);
b14.Ref_dec_hard();
// pp71 is the mouse position relative to the paint box, obtained by subtracting the bounds' left
// and top. It is compared with the button centre below.
AL4.AL4_object.Object_assign_hard(ref pp71, C_Geometry.M_Pt(((C_Geometry.St_point)(object)pp81.Obj).f_X - C_Geometry.M_Left(b13), ((C_Geometry.St_point)(object)pp91.Obj).f_Y - C_Geometry.M_Top(b14)).Obj);
pp71.Ref_dec_hard();
// A button whose centre is within 10 units of the mouse is filled in a different colour, and its
// index in F_buttons is stored in F_drawn_active_scroll.
if(C_Geometry.M_Distance(((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Coord, pp71) <= 10)
{
((C_Canvas)(object)c.Obj.write).F_Background = 0xff00ffff; 
((C_Collage_viewer)(object)THIS.hard_link.Obj.write).F_drawn_active_scroll = t; 
}
double pen_width_old = ((C_Canvas)(object)c.Obj).F_Pen_width;
try 
{
((C_Canvas)(object)c.Obj.write).F_Pen_width = 2; 
// Each button is a 20x20 ellipse centred on its coordinate, which is a circle of radius 10, drawn
// with a pen width of 2.
AL4.AL4_object.Object_assign_hard(ref b22, C_Geometry.St_rect.New().Obj);
AL4.AL4_object.Object_assign_hard(ref ((C_Geometry.St_rect)(object)b22.Obj.write).f_Loc, C_Geometry.M_Pt(((C_Geometry.St_point)(object)((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Coord.Obj).f_X - 10, ((C_Geometry.St_point)(object)((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Coord.Obj).f_Y - 10).Obj);
((C_Geometry.St_rect)(object)b22.Obj).f_Loc.Ref_dec_hard();
((C_Geometry.St_rect)(object)b22.Obj.write).f_Width = 20; 
((C_Geometry.St_rect)(object)b22.Obj.write).f_Height = 20; 
((C_Canvas)(object)c.Obj).Do.M_Ellipse(b22);
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Pen_width = pen_width_old; 
}
((C_Canvas)(object)c.Obj.write).F_Background = ((C_Canvas)(object)c.Obj).F_Foreground; 
((C_Canvas)(object)c.Obj.write).F_Foreground = 0xff000000; 
// poly2 is emptied before this button's triangle is built, because the points from the previous
// button were moved in place.
poly2.Delete_range_struc(0, 2147483647);
// Dir values up to 3, including all negative ones, use offsets -3 and 0.75. Larger values, which
// is Dir 4 among the buttons built above, use 1.25 and 2.75. Either way each repeat moves the
// triangle by 2 * offset1 + offset2, which is -5.25 or +5.25.
if(((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Dir <= 3)
{
hilight_offset1 =  - 3; 
hilight_offset2 = 0.75; 
}
else
{
if(((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Dir >= 3)
{
hilight_offset1 = 1.25; 
hilight_offset2 = 2.75; 
}
else
{
hilight_offset1 = ((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Dir; 
}
}
// For a positive Dir the apex lies below the base, so the arrow points down. For Dir 1 the base
// starts at y + 7 with the apex at y + 11. The first shift of -5.25 brings them to y + 1.75 and y
// + 5.75.
if(((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Dir > 0)
{
AL4.AL4_object.Object_assign_hard(ref pp10, C_Geometry.M_Pt(((C_Geometry.St_point)(object)((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Coord.Obj).f_X - 5, ((C_Geometry.St_point)(object)((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Coord.Obj).f_Y - 5 - 4 * hilight_offset1).Obj);
pp10.Ref_dec_hard();
poly2.Add(((AL4.Structure_any)(object)pp10.Obj).Clone()); 
AL4.AL4_object.Object_assign_hard(ref pp12, C_Geometry.M_Pt(((C_Geometry.St_point)(object)((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Coord.Obj).f_X + 5, ((C_Geometry.St_point)(object)((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Coord.Obj).f_Y - 5 - 4 * hilight_offset1).Obj);
pp12.Ref_dec_hard();
poly2.Add(((AL4.Structure_any)(object)pp12.Obj).Clone()); 
AL4.AL4_object.Object_assign_hard(ref pp13, C_Geometry.M_Pt(((C_Geometry.St_point)(object)((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Coord.Obj).f_X, ((C_Geometry.St_point)(object)((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Coord.Obj).f_Y + 4 - 5 - 4 * hilight_offset1).Obj);
pp13.Ref_dec_hard();
poly2.Add(((AL4.Structure_any)(object)pp13.Obj).Clone()); 
}
else
{
// For a negative Dir the apex lies above the base, so the arrow points up, and the start depends
// on Dir. For Dir -1 the base is at y + 4 and the apex at y. After the first shift of -5.25 they
// are at y - 1.25 and y - 5.25.
AL4.AL4_object.Object_assign_hard(ref pp14, C_Geometry.M_Pt(((C_Geometry.St_point)(object)((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Coord.Obj).f_X - 5, ((C_Geometry.St_point)(object)((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Coord.Obj).f_Y - 4 * ((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Dir).Obj);
pp14.Ref_dec_hard();
poly2.Add(((AL4.Structure_any)(object)pp14.Obj).Clone()); 
AL4.AL4_object.Object_assign_hard(ref pp15, C_Geometry.M_Pt(((C_Geometry.St_point)(object)((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Coord.Obj).f_X + 5, ((C_Geometry.St_point)(object)((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Coord.Obj).f_Y - 4 * ((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Dir).Obj);
pp15.Ref_dec_hard();
poly2.Add(((AL4.Structure_any)(object)pp15.Obj).Clone()); 
AL4.AL4_object.Object_assign_hard(ref pp16, C_Geometry.M_Pt(((C_Geometry.St_point)(object)((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Coord.Obj).f_X, ((C_Geometry.St_point)(object)((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Coord.Obj).f_Y - 4 - 4 * ((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Dir).Obj);
pp16.Ref_dec_hard();
poly2.Add(((AL4.Structure_any)(object)pp16.Obj).Clone()); 
}
t2 = 0;
// The number of arrows drawn is M_Min1 of |Dir| and 3. Taken as the smaller value, Dir 1, 2 and 4
// draw 1, 2 and 3 arrows, and Dir -1, -2 and -3 draw 1, 2 and 3.
long kk3 = C_Sorting.M_Min1(C_Mathematics.M_Absolute_number(((C_Collage_viewer.St_scroll_button)(object)th.Obj).f_Dir), 3) - 1;
kk3++;
for(; t2 < kk3; t2++)
{
// temps_list is cleared before each pass, so the temporary list built for this M_Poly call does
// not pile up across passes.
AL4.ArrayAny.clear_list_temps(temps_list); long temp_variable_168 = poly2.Count - 1; long temp_variable_169 = temp_variable_168; temp_variable_169++;
t3 = 0;
for(; t3 < temp_variable_169; t3++)
{
// Each point is moved by the step and written back into poly2. The moves therefore add up, and
// pass two draws one step further than pass one.
AL4.AL4_object.Object_assign_hard(ref pp17, C_Geometry.M_Offset_pt(poly2.get_obj((int)(t3)), 0, 2 * hilight_offset1 + hilight_offset2).Obj);
pp17.Ref_dec_hard();
poly2.set_obj((int)(t3), ((AL4.Structure_any)(object)pp17.Obj).Clone());
}
((C_Canvas)(object)c.Obj).Do.M_Poly(AL4.FixAObj.new_FixAObj(temps_list, poly2, 0, poly2.Count - 1), true);
}
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Background = background_old; 
}
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Foreground = foreground_old; 
}
}
finally
{
((C_Canvas)(object)c.Obj.write).F_Units = units; 
}
}
}
}
((C_Additional_collage)(object)((C_Collage_viewer)(object)THIS.hard_link.Obj).F_Additional.Obj).Do.M_Paint_after();
}
}
catch(System.OutOfMemoryException caught_error)
{
// Running out of memory while painting is reported through Any_exception. The exception is
// rethrown when Recursion_counter is above 1; otherwise this repaint just ends, and the finally
// block still releases every local.
AL4.AL4_system.Any_exception(caught_error);  
if(AL4.AL4_system.Recursion_counter > 1)
{
throw ;
}
return;
}
} finally {
// Every local is released here on every exit path. Object references drop their hard reference,
// structures are discarded, poly2 is cleared, and the temporary lists are returned.
c.Ref_dec_hard();
d.Discard_struct();
e.Discard_struct();
i.Discard_struct();
ii.Ref_dec_hard();
pp.Discard_struct();
r.Discard_struct();
dte.Discard_struct();
b1.Discard_struct();
idraw.Discard_struct();
pp1.Discard_struct();
pp2.Discard_struct();
pp3.Discard_struct();
pp4.Discard_struct();
pp05.Discard_struct();
p1.Discard_struct();
pp06.Discard_struct();
pp07.Discard_struct();
pp08.Discard_struct();
pp09.Discard_struct();
pp010.Discard_struct();
pp011.Discard_struct();
pp012.Discard_struct();
pp013.Discard_struct();
se.Discard_struct();
sw.Discard_struct();
sn.Discard_struct();
tne.Discard_struct();
tnw.Discard_struct();
tnn.Discard_struct();
th.Discard_struct();
pp5.Discard_struct();
b.Discard_struct();
pp6.Discard_struct();
b12.Discard_struct();
pp71.Discard_struct();
pp81.Discard_struct();
b13.Discard_struct();
pp91.Discard_struct();
b14.Discard_struct();
b22.Discard_struct();
poly2.Clear();
pp10.Discard_struct();
pp12.Discard_struct();
pp13.Discard_struct();
pp14.Discard_struct();
pp15.Discard_struct();
pp16.Discard_struct();
pp17.Discard_struct();
// The temporary lists used for the arrow polygons are released last, after poly2 has been cleared.
AL4.ArrayAny.release_temp_lists(temps_list);
}}
}
}
