/*
 * Methods_C_Canvas is the method object of a canvas. Most methods read the canvas through THIS and
 * pass its hard link on to C_AL4_drawing for measuring, painting and transforms. CONSTRUCT sets
 * default colours, pen width and font, then creates a native handle from a printer, a bitmap or a
 * control, in that order of precedence; DESTRUCT destroys that handle and clears the references.
 * M_Erase and M_Rect_id change canvas or font state temporarily and restore it in nested finally
 * blocks, so early returns and exceptions still undo them. Temporary rect and point structures are
 * discarded in finally blocks.
 */
using System;
using AL4;

namespace AL4_project
{
  public class Methods_C_Canvas : Methods_AL4_object
    {
      /// <summary>
      /// Falls back to the canvas NONE object when no canvas is bound, so calls on an unbound
      /// method object act on that placeholder.
      /// </summary>
      public new C_Canvas THIS { get { return This_obj != null ? (C_Canvas)This_obj : C_Canvas.NoneObj_C_Canvas; } }

      /// <summary>
      /// Binds the method object to its canvas; the parameterless constructor leaves This_obj
      /// unset, so THIS falls back as described above.
      /// </summary>
      public Methods_C_Canvas (C_Canvas obj_this) : base () { This_obj = obj_this; }
      public Methods_C_Canvas () : base () { }
      /// <summary>
      /// A NONE font is ignored and the current font is kept.
      /// </summary>
      public virtual void M_Set_font (Ref_obj X_F)
          { if (! AL4_system.Is_none (X_F)) {
              AL4_object.Object_assign_hard (ref ((C_Canvas) THIS.hard_link.Obj.write).F_Font, X_F.Obj);} }

      /// <summary>
      /// An empty string returns a new empty rectangle without touching the font or the drawing
      /// layer.
      /// </summary>
      public virtual Ref_obj M_Measure (String X_S)
          { Ref_obj X_Result = C_Geometry.St_rect.New ();
            if ("".Equals (X_S)) { return X_Result; }

            ((C_Font) ((C_Canvas) THIS.hard_link.Obj).F_Font.Obj).Do.M_Update_handle ();
            // The font handle is updated first so the measurement uses the font's current face and
            // size.
            AL4_object.Object_assign_hard (ref X_Result, C_AL4_drawing.M_String_measure (THIS.hard_link, X_S).Obj);

            // Pairs with the hard assignment above, as after each Object_assign_hard of a newly
            // returned object in this file.
            X_Result.Ref_dec_hard ();
            return X_Result; }

      /// <summary>
      /// The base CONSTRUCT runs first. The font is replaced by a new 10-point Arial, and the
      /// colours are fixed literal values.
      /// </summary>
      public override void CONSTRUCT ()
          { base.CONSTRUCT ();
            ((C_Canvas) THIS.hard_link.Obj.write).F_Foreground = 4278190080L;
            ((C_Canvas) THIS.hard_link.Obj.write).F_Background = 4294967295L;
            ((C_Canvas) THIS.hard_link.Obj.write).F_Pen_width = 1;
            AL4_object.Object_assign_hard (ref ((C_Canvas) THIS.hard_link.Obj.write).F_Font,
              C_Font.M_New_font ("Arial", 10).Obj);
            ((C_Canvas) THIS.hard_link.Obj).F_Font.Ref_dec_hard ();

            // A nonzero printer handle wins over a bitmap, and a bitmap wins over the control,
            // which is the fallback even when it is NONE.
            if (((C_Canvas) THIS.hard_link.Obj).F_Printer_handle != 0)
                { ((C_Canvas) THIS.hard_link.Obj.write).F_Handle = C_AL4_drawing.M_Create_printer_canvas (THIS.hard_link, ((C_Canvas) THIS.hard_link.Obj).F_Printer_handle); }
              else if (! AL4_system.Is_none (((C_Canvas) THIS.hard_link.Obj).F_Bitmap_))
                { ((C_Canvas) THIS.hard_link.Obj.write).F_Handle = C_AL4_drawing.M_Create_bitmap_canvas (THIS.hard_link, ((C_Canvas) THIS.hard_link.Obj).F_Bitmap_); }
              else { ((C_Canvas) THIS.hard_link.Obj.write).F_Handle = C_AL4_drawing.M_Create_control_canvas (THIS.hard_link, ((C_Canvas) THIS.hard_link.Obj).F_Control_); } }

      /// <summary>
      /// The finally block ensures the bitmap, control and font references are reset to NONE, the
      /// clip is discarded, and base.DESTRUCT runs even if destroying the handle throws.
      /// </summary>
      public override void DESTRUCT ()
          { try { C_AL4_drawing.M_Destroy_canvas (((C_Canvas) THIS.hard_link.Obj).F_Handle);}
              finally {
            AL4_object.Object_assign_weak (ref THIS.F_Bitmap_, C_Bitmap.NoneObj_C_Bitmap); AL4_object.Object_assign_weak (ref THIS.F_Control_, C_Control.NoneObj_C_Control);
            THIS.F_Clip.Discard_struct (); AL4_object.Object_assign_hard (ref THIS.F_Font, C_Font.NoneObj_C_Font);  
            base.DESTRUCT ();} }

      /// <summary>
      /// Fills an area in the background colour by setting foreground to background for the
      /// duration. With a control present, it erases that paintbox's invalid rect with units set to
      /// 0. Otherwise it erases the whole bitmap with units set to 1. Each changed value is
      /// restored in its own finally block.
      /// </summary>
      public virtual void M_Erase ()
          { Ref_obj X_Stuff = C_Geometry.St_rect.New ();
            Ref_obj X_Rect = C_Geometry.St_rect.New ();
            try
               { long LOC_Save_back = ((C_Canvas) THIS.hard_link.Obj).F_Foreground;
                try
                   {((C_Canvas) THIS.hard_link.Obj.write).F_Foreground = ((C_Canvas) THIS.hard_link.Obj).F_Background;
                    if (! AL4_system.Is_none (((C_Canvas) THIS.hard_link.Obj).F_Control_))
                    // Use drawing coords instead of client coords for erase
                      { AL4_object.Object_assign_hard (ref X_Stuff,
                          ((C_Paintbox) AL4_system.As_obj (((C_Canvas) THIS.hard_link.Obj).F_Control_, C_Paintbox.NoneObj_C_Paintbox.hard_link).Obj).Do.M_Invalid_rect ().Obj);
                        X_Stuff.Ref_dec_hard ();
                        byte LOC_Save_units = ((C_Canvas) THIS.hard_link.Obj).F_Units;
                        try
                           {((C_Canvas) THIS.hard_link.Obj.write).F_Units = 0;
                            AL4_object.Object_assign_hard (ref X_Rect, C_Geometry.St_rect.New ().Obj);
                            AL4_object.Object_assign_hard (ref ((C_Geometry.St_rect) X_Rect.Obj.write).f_Loc, ((Structure_any) ((C_Geometry.St_rect) X_Stuff.Obj).f_Loc.Obj).Clone ().Obj);
                            ((C_Geometry.St_rect) X_Rect.Obj).f_Loc.Ref_dec_hard ();
                            ((C_Geometry.St_rect) X_Rect.Obj.write).f_Width = ((C_Geometry.St_rect) X_Stuff.Obj).f_Width;
                            ((C_Geometry.St_rect) X_Rect.Obj.write).f_Height = ((C_Geometry.St_rect) X_Stuff.Obj).f_Height;
                            // An empty invalid rect skips drawing. The return still passes through
                            // the finally blocks, which restore units and foreground and discard
                            // the structures.
                            if (((C_Geometry.St_rect) X_Rect.Obj).f_Width <= 0 || ((C_Geometry.St_rect) X_Rect.Obj).f_Height <= 0) { return; }
                            C_AL4_drawing.M_Erase_rect (THIS.hard_link, X_Rect); return;
                            } finally {((C_Canvas) THIS.hard_link.Obj.write).F_Units = LOC_Save_units;} }

                    // No control then erase canvas

                    byte LOC_Save_units2 = ((C_Canvas) THIS.hard_link.Obj).F_Units;
                    try
                       {((C_Canvas) THIS.hard_link.Obj.write).F_Units = 1;
                        AL4_object.Object_assign_hard (ref X_Rect, C_Geometry.St_rect.New ().Obj);
                        AL4_object.Object_assign_hard (ref ((C_Geometry.St_rect) X_Rect.Obj.write).f_Loc, C_Geometry.M_Pt (0, 0).Obj);
                        ((C_Geometry.St_rect) X_Rect.Obj).f_Loc.Ref_dec_hard ();
                        ((C_Geometry.St_rect) X_Rect.Obj.write).f_Width = ((C_Bitmap) ((C_Canvas) THIS.hard_link.Obj).F_Bitmap_.Obj).F_Width + 1;
                        ((C_Geometry.St_rect) X_Rect.Obj.write).f_Height = ((C_Bitmap) ((C_Canvas) THIS.hard_link.Obj).F_Bitmap_.Obj).F_Height + 1;
                        // The limit is 1 because of that padding, so a bitmap with zero or
                        // negative width or height draws nothing.
                        if (((C_Geometry.St_rect) X_Rect.Obj).f_Width <= 1 || ((C_Geometry.St_rect) X_Rect.Obj).f_Height <= 1) { return; }
                        C_AL4_drawing.M_Erase_rect (THIS.hard_link, X_Rect); } 
                       finally 
                        {((C_Canvas) THIS.hard_link.Obj.write).F_Units = LOC_Save_units2;}
                    } finally { ((C_Canvas) THIS.hard_link.Obj.write).F_Foreground = LOC_Save_back;}
                }
              finally {
                // Both structures are discarded on every path, including the early returns.
                X_Stuff.Discard_struct (); X_Rect.Discard_struct (); } }

      public virtual void M_Rect (Ref_obj X_R)
          { C_AL4_drawing.M_Paint_rect (THIS.hard_link, X_R); }

      /// <summary>
      /// Draws X_Id again and again in 7-point Arial. The first copy sits one text size up and left
      /// of M_Right/M_Bottom of X_R, and each next copy steps another text size further. Pen style,
      /// foreground, font face and font size are saved and restored in reverse order.
      /// </summary>
      public virtual void M_Rect_id (Ref_obj X_R, String X_Id)
          { Ref_obj X_R_s = C_Geometry.St_rect.New ();
            Ref_obj X_Pt = C_Geometry.St_point.New ();
            long I1 = 0;
            long E1 = 0;
            try
               { byte LOC_Save_pen_style = ((C_Canvas) THIS.hard_link.Obj).F_Pen_style;
              try
                 {((C_Canvas) THIS.hard_link.Obj.write).F_Pen_style = 0;
                  long LOC_Save_fore = ((C_Canvas) THIS.hard_link.Obj).F_Foreground;
                try
                   {String LOC_Save_Face = ((C_Font) ((C_Canvas) THIS.hard_link.Obj).F_Font.Obj).F_Face;
                  try
                     {((C_Font) ((C_Canvas) THIS.hard_link.Obj).F_Font.Obj.write).F_Face = "Arial";
                      double LOC_Save_size = ((C_Font) ((C_Canvas) THIS.hard_link.Obj).F_Font.Obj).F_Size;
                    try
                       {((C_Font) ((C_Canvas) THIS.hard_link.Obj).F_Font.Obj.write).F_Size = 7;
                        // Measured after the face and size change so the step size matches the
                        // text actually drawn.
                        AL4_object.Object_assign_hard (ref X_R_s, THIS.Do.M_Measure (X_Id).Obj);
                        X_R_s.Ref_dec_hard ();
                        if (C_Paintbox.M_Is_dark (((C_Canvas) THIS.hard_link.Obj).F_Background))
                            { ((C_Canvas) THIS.hard_link.Obj.write).F_Foreground = 4294967040L; }
                          else {((C_Canvas) THIS.hard_link.Obj.write).F_Foreground = 4286578688L;}
                        AL4_object.Object_assign_hard (ref X_Pt, C_Geometry.M_Pt (C_Geometry.M_Right (X_R), C_Geometry.M_Bottom (X_R)).Obj);

                        X_Pt.Ref_dec_hard ();
                        // The loop is capped at the truncated width plus one. For example, a width
                        // of 10.7 allows at most 11 labels.
                        for (I1 = 0, E1 = (long) Math.Truncate (((C_Geometry.St_rect) X_R.Obj).f_Width) + 1; I1 < E1; I1++)
                           {AL4_object.Object_assign_hard (ref X_Pt,
                              C_Geometry.M_Pt (((C_Geometry.St_point) X_Pt.Obj).f_X - ((C_Geometry.St_rect) X_R_s.Obj).f_Width, ((C_Geometry.St_point) X_Pt.Obj).f_Y - ((C_Geometry.St_rect) X_R_s.Obj).f_Height).Obj);
                                X_Pt.Ref_dec_hard ();
                            // The first label is always drawn. For example, starting from (100,
                            // 40) with 30 by 10 text, labels go at (70, 30), (40, 20) and (10,
                            // 10), and with a left edge of 0 the next point (-20, 0) stops the
                            // loop.
                            if (I1 > 0 && (((C_Geometry.St_point) X_Pt.Obj).f_X < C_Geometry.M_Left (X_R) ||
                              ((C_Geometry.St_point) X_Pt.Obj).f_Y < C_Geometry.M_Top (X_R))) { break; }
                            THIS.Do.M_Text (X_Pt, X_Id);}
                          } 
                       finally 
                        {((C_Font) ((C_Canvas) THIS.hard_link.Obj).F_Font.Obj.write).F_Size = LOC_Save_size;}
                    } 
                   finally 
                    {((C_Font) ((C_Canvas) THIS.hard_link.Obj).F_Font.Obj.write).F_Face = LOC_Save_Face;}
} 
                 finally 
                  {((C_Canvas) THIS.hard_link.Obj.write).F_Foreground = LOC_Save_fore;}
                } 
               finally 
                {((C_Canvas) THIS.hard_link.Obj.write).F_Pen_style = LOC_Save_pen_style;}
} 
              finally {
                X_R_s.Discard_struct (); X_Pt.Discard_struct (); } }

      public virtual void M_Line (Ref_obj X_P1, Ref_obj X_P2)
          { C_AL4_drawing.M_Paint_line (THIS.hard_link, X_P1, X_P2); }

      public virtual void M_Ellipse (Ref_obj X_R)
          { C_AL4_drawing.M_Paint_ellipse (THIS.hard_link, X_R); }

      /// <summary>
      /// Clones the rectangle and angle into a temporary arc structure, so the drawing call gets
      /// copies rather than the caller's structures. The temporary is discarded even if painting
      /// throws.
      /// </summary>
      public virtual void M_Arc (Ref_obj X_R, Ref_obj X_A, bool X_Sided)
          { Ref_obj Temp_arc = C_Canvas.St_arc.New ();
            try
               { AL4_object.Object_assign_hard (ref Temp_arc, C_Canvas.St_arc.New ().Obj);
                AL4_object.Object_assign_hard (ref ((C_Canvas.St_arc) Temp_arc.Obj.write).f_R, ((Structure_any) X_R.Obj).Clone ().Obj);
                ((C_Canvas.St_arc) Temp_arc.Obj).f_R.Ref_dec_hard ();
                AL4_object.Object_assign_hard (ref ((C_Canvas.St_arc) Temp_arc.Obj.write).f_A, ((Structure_any) X_A.Obj).Clone ().Obj);
                ((C_Canvas.St_arc) Temp_arc.Obj).f_A.Ref_dec_hard ();
                ((C_Canvas.St_arc) Temp_arc.Obj.write).f_Sided = X_Sided;
                C_AL4_drawing.M_Paint_arc (THIS.hard_link, Temp_arc);
              } 
              finally {
                Temp_arc.Discard_struct (); } }

      /// <summary>
      /// Fewer than two points draws nothing, so a single point or an empty list never reaches the
      /// drawing layer.
      /// </summary>
      public virtual void M_Poly (ArrayObjHard X_P, bool X_Closed)
          { if (X_P.Count <= 1)  {return;}
            C_AL4_drawing.M_Paint_poly (THIS.hard_link, X_P, X_Closed); }

      /// <summary>
      /// Empty text is skipped. Otherwise the font handle is refreshed before painting, as in
      /// M_Measure.
      /// </summary>
      public virtual void M_Text (Ref_obj X_Point, String X_Text)
          { if ("".Equals (X_Text)) { return; }
            ((C_Font) ((C_Canvas) THIS.hard_link.Obj).F_Font.Obj).Do.M_Update_handle ();
            C_AL4_drawing.M_Paint_text (THIS.hard_link, X_Point, X_Text); }

      public virtual void M_Reset_transform ()
          { C_AL4_drawing.M_Canvas_transform_reset (THIS.hard_link); }

      public virtual void M_Offset (double X_Dx, double X_Dy)
          { C_AL4_drawing.M_Canvas_transform_offset (THIS.hard_link, X_Dx, X_Dy); }

      /// <summary>
      /// Offsets by the point's coordinates; M_Offset_neg below passes their negations.
      /// </summary>
      public virtual void M_Offset_pt (Ref_obj X_P)
          { THIS.Do.M_Offset (((C_Geometry.St_point) X_P.Obj).f_X, ((C_Geometry.St_point) X_P.Obj).f_Y); }

      public virtual void M_Offset_neg (Ref_obj X_P)
          { THIS.Do.M_Offset (-((C_Geometry.St_point) X_P.Obj).f_X, -((C_Geometry.St_point) X_P.Obj).f_Y); }

      public virtual void M_Rotate (double X_Angle)
          { C_AL4_drawing.M_Canvas_transform_rotate (THIS.hard_link, X_Angle); }

      public virtual void M_Scale (double X_X_scale, double X_Y_scale)
          { C_AL4_drawing.M_Canvas_transform_scale (THIS.hard_link, X_X_scale, X_Y_scale); }

      /// <summary>
      /// Passes the canvas link to the drawing layer to end painting; this method keeps no state of
      /// its own.
      /// </summary>
      public virtual void M_End_paint ()
          { C_AL4_drawing.M_End_paint_of_canvas (THIS.hard_link); }

      /// <summary>
      /// All three structures are passed straight through without copying.
      /// </summary>
      public virtual void M_Copy_rect (Ref_obj X_Dest, Ref_obj X_From, Ref_obj X_Source)
          { C_AL4_drawing.M_Canvas_copy_rect (THIS.hard_link, X_Dest, X_From, X_Source); }
      }
}
