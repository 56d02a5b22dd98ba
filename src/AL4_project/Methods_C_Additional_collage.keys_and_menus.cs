/*
 * Builds the two context-menu texts for a collage viewer, handles its F2, F6, Delete, F11 and F7
 * keys, and on construction sets the viewer's program name from a version read out of the class
 * DATA lines. Every method reaches its state through THIS.hard_link.Obj, which is the
 * C_Additional_collage holding the flags and mode values, and through that object's F_Viewer_,
 * which holds the current file, directory and image list. Menu text is one item per CRLF-ended
 * line in the form "ID[,checked|,disabled]:label" plus an optional tab and shortcut. A line
 * holding only "-" is a separator, and "(" ... ")" groups the lines under the line before. Labels
 * come from AL4_system.Localize_str at offsets from First_localize_item_C_Additional_collage:
 * offsets 0–11 for the first menu, 12–29 for the second, and 30–31 for key-handler messages.
 */
using System;
using AL4;

namespace AL4_project 
{
    public partial class Methods_C_Additional_collage : Methods_C_Sorting
    {
        /// <summary>
        /// Typed view of This_obj. When This_obj is null it returns the shared none object, so the
        /// chained THIS.hard_link.Obj accesses below never start from a null reference.
        /// </summary>
        public C_Additional_collage THIS
        { get { if (((Object)this.This_obj) == null)
                { return C_Additional_collage.NoneObj_C_Additional_collage; }
                return (C_Additional_collage)(Object)this.This_obj; } }
        /// <summary>
        /// Binds these methods to the collage object they act on; every later THIS lookup reads the
        /// object stored here.
        /// </summary>
        public Methods_C_Additional_collage(C_Additional_collage obj_this):
            base()
        { 
            This_obj = obj_this;
        }

        /// <summary>
        /// Leaves This_obj unset, so THIS yields NoneObj_C_Additional_collage until This_obj is
        /// assigned.
        /// </summary>
        public Methods_C_Additional_collage():
            base()
        { 
        }

        /// <summary>
        /// The base CONSTRUCT runs first. This method then scans every DATA line and takes the text
        /// between the first two double quotes of each line that, once trimmed, starts with
        /// UPDATED. For example, a line such as UPDATED "2.5" gives the version 2.5. If several
        /// lines match, the last one wins. If none match, the version stays empty and the name gets
        /// nothing between "v" and the suffix. The viewer's F_Program_name is set only after the
        /// whole list has been scanned.
        /// </summary>
        public override void CONSTRUCT()
        { 
            base.CONSTRUCT();
            string X_Data = "";
            string X_Version = "";
            int A_Ii;
            int Loop_to;
            for (A_Ii=0, Loop_to=C_Additional_collage.DATA.Count-1; A_Ii<=Loop_to; A_Ii++)
            { 
                X_Data = C_Additional_collage.DATA.get_str(A_Ii);
                if (C_String_functions.M_Starting(C_String_functions.M_Trim(X_Data), "UPDATED"))
                { 
                    X_Version = C_String_functions.M_Before(C_String_functions.M_After(X_Data, '\"'+""), '\"'+"");
                }
            }
            ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Program_name = "Zoomer v" + X_Version + " Vernissage";
        }

        /// <summary>
        /// Returns true exactly when F_sort_by is 0, which is the value that checks the SORT_BY_DIM
        /// item in M_Menu_2.
        /// </summary>
        public virtual bool M_Reorder_images()
        { 
            /// <c_label>M_Cl_Reorder_images</c_label>
            bool RESULT = false;
            /// <c_label>_M_Cl_Reorder_images</c_label>
            RESULT = ((C_Additional_collage)this.THIS.hard_link.Obj).F_sort_by==0;
            return RESULT;
        }

        /// <summary>
        /// Builds the first context menu. COPY is shown only when the viewer has a current file.
        /// SAVAS is shown only then as well, and SAVAUTO is added under it only while that file is
        /// the literal "&lt;clipboard&gt;". The move, delete, edit and cut block appears only when
        /// the viewer reports a current image. EXPLOREDIR needs a non-empty current directory. The
        /// SINGLE_ALWAYS and FULLSCREEN items are always added, and each carries ",checked" from
        /// its flag.
        /// </summary>
        public virtual string M_Menu_1()
        { 
            string RESULT = "";
            
            // Starts as the none image so the finally block always has a valid link to call
            // Ref_dec_hard on, even when the try block exits early.
            AL4.Ref_obj O_Shot = C_Image.NoneObj_C_Image.hard_link;
            try
            { 
                // The menu opens with a separator, so its items follow whatever entries come
                // before this text.
                RESULT = ""+'-'+""+'\r'+'\n';
                if (!"".Equals(((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).F_Current_file))
                { 
                    RESULT = RESULT + ""+"COPY :"+""+AL4_system.Localize_str[C_Additional_collage.First_localize_item_C_Additional_collage] + '\t'+""+"Ctrl+C"+""+'\r'+'\n';
                }
                RESULT = RESULT + ""+"PASTE:"+""+AL4_system.Localize_str[1+C_Additional_collage.First_localize_item_C_Additional_collage] + '\t'+""+"Ctrl+V"+""+'\r'+'\n';
                if (!"".Equals(((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).F_Current_file))
                { 
                    RESULT = RESULT + ""+"SAVAS:"+""+AL4_system.Localize_str[2+C_Additional_collage.First_localize_item_C_Additional_collage] + '\t'+""+"Ctrl+S | F2"+""+'\r'+'\n';
                    if ("<clipboard>".Equals(((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).F_Current_file))
                    { 
                        RESULT = RESULT + ""+"SAVAUTO"+""+C_String_functions.M_if(((C_Additional_collage)this.THIS.hard_link.Obj).F_Auto_save, ",checked")+""+":"+""+AL4_system.Localize_str[3+C_Additional_collage.First_localize_item_C_Additional_collage] + '\r'+'\n';
                    }
                }
                /// <c_label>M_Shot</c_label>
                AL4_object.Object_assign_hard(ref O_Shot, ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Current_image().Obj);
                O_Shot.Ref_dec_hard();
                /// <c_label>_M_Shot</c_label>
                if (!AL4_system.Is_none(O_Shot))
                { 
                    RESULT = RESULT + ""+'-'+""+'\r'+'\n';
                    RESULT = RESULT + ""+"MOVETO:"+""+AL4_system.Localize_str[4+C_Additional_collage.First_localize_item_C_Additional_collage] + '\t'+""+"F6"+""+'\r'+'\n';
                    RESULT = RESULT + ""+"DELETE:"+""+AL4_system.Localize_str[5+C_Additional_collage.First_localize_item_C_Additional_collage] + '\t'+""+"DELETE"+""+'\r'+'\n';
                    RESULT = RESULT + ""+'-'+""+'\r'+'\n';
                    RESULT = RESULT + ""+"EDIT:"+""+AL4_system.Localize_str[6+C_Additional_collage.First_localize_item_C_Additional_collage] + '\t'+""+"F7"+""+'\r'+'\n';
                    // The CUT shortcut is built as "Ctrl+" followed by localized text at offset 8,
                    // so the key shown comes from the localization table and is not written in the
                    // code.
                    RESULT = RESULT + ""+"CUT:"+""+AL4_system.Localize_str[7+C_Additional_collage.First_localize_item_C_Additional_collage] + '\t'+""+"Ctrl+"+""+AL4_system.Localize_str[8+C_Additional_collage.First_localize_item_C_Additional_collage] + '\r'+'\n';
                }
                if (!"".Equals(((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).F_Current_dir))
                { 
                    RESULT = RESULT + ""+"EXPLOREDIR:"+""+AL4_system.Localize_str[9+C_Additional_collage.First_localize_item_C_Additional_collage] + '\r'+'\n';
                }
                RESULT = RESULT + ""+"SINGLE_ALWAYS"+""+C_String_functions.M_if(((C_Additional_collage)this.THIS.hard_link.Obj).F_Single_always, ",checked")+""+":"+""+AL4_system.Localize_str[10+C_Additional_collage.First_localize_item_C_Additional_collage] + '\r'+'\n';
                RESULT = RESULT + ""+"FULLSCREEN"+""+C_String_functions.M_if(((C_Additional_collage)this.THIS.hard_link.Obj).F_Full_screen, ",checked")+""+":"+""+AL4_system.Localize_str[11+C_Additional_collage.First_localize_item_C_Additional_collage] + '\t'+""+"F11"+""+'\r'+'\n';
            }
            finally 
            { 
                O_Shot.Ref_dec_hard();
            }
            return RESULT;
        }

        /// <summary>
        /// Builds the second context menu. PASTE always comes first. MOVETO and DELETE appear only
        /// while the viewer has a current image. EXPLOREDIR appears when there is a current
        /// directory. After these come two grouped blocks: the view mode, chosen by F_mode 0, 1 or
        /// 2, and the sort key, chosen by F_sort_by 0–4, plus a descending toggle. Last come
        /// RESIZETH and FULLSCREEN.
        /// </summary>
        public virtual string M_Menu_2()
        { 
            string RESULT = "";
            // Records whether a separator was already written after PASTE, so the EXPLOREDIR
            // branch adds one only when the image block did not. For example, with no current
            // image and a non-empty directory, exactly one "-" precedes EXPLOREDIR.
            bool X_Added = false;
            
            /// <c_label>M_Basic_menu_2</c_label>
            RESULT = ""+"PASTE:"+""+AL4_system.Localize_str[12+C_Additional_collage.First_localize_item_C_Additional_collage] + '\t'+""+"Ctrl+V"+""+'\r'+'\n';
            if (!AL4_system.Is_none(((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Current_image()))
            { 
                RESULT = RESULT + ""+'-'+""+'\r'+'\n';
                X_Added = true;
                RESULT = RESULT + ""+"MOVETO:"+""+AL4_system.Localize_str[13+C_Additional_collage.First_localize_item_C_Additional_collage] + '\t'+""+"F6"+""+'\r'+'\n';
                RESULT = RESULT + ""+"DELETE:"+""+AL4_system.Localize_str[14+C_Additional_collage.First_localize_item_C_Additional_collage] + '\t'+""+"DELETE"+""+'\r'+'\n';
            }
            if (!"".Equals(((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).F_Current_dir))
            { 
                if (!X_Added)
                { 
                    RESULT = RESULT + ""+'-'+""+'\r'+'\n';
                }
                RESULT = RESULT + ""+"EXPLOREDIR:"+""+AL4_system.Localize_str[15+C_Additional_collage.First_localize_item_C_Additional_collage] + '\r'+'\n';
            }
            RESULT = RESULT + ""+'-'+""+'\r'+'\n';
            // The label line just before "(" heads the group that follows. The view items inside
            // it are mutually exclusive by F_mode, so only one of them can carry ",checked".
            RESULT = RESULT + ""+AL4_system.Localize_str[16+C_Additional_collage.First_localize_item_C_Additional_collage] + '\r'+'\n';
            RESULT = RESULT + ""+"("+""+'\r'+'\n';
            RESULT = RESULT + ""+"VIEW_COLL"+""+C_String_functions.M_if(((C_Additional_collage)this.THIS.hard_link.Obj).F_mode==0, ",checked")+""+":"+""+AL4_system.Localize_str[17+C_Additional_collage.First_localize_item_C_Additional_collage] + '\r'+'\n';
            RESULT = RESULT + ""+"VIEW_THUM"+""+C_String_functions.M_if(((C_Additional_collage)this.THIS.hard_link.Obj).F_mode==1, ",checked")+""+":"+""+AL4_system.Localize_str[18+C_Additional_collage.First_localize_item_C_Additional_collage] + '\r'+'\n';
            RESULT = RESULT + ""+"VIEW_TEXT"+""+C_String_functions.M_if(((C_Additional_collage)this.THIS.hard_link.Obj).F_mode==2, ",checked")+""+":"+""+AL4_system.Localize_str[19+C_Additional_collage.First_localize_item_C_Additional_collage] + '\r'+'\n';
            RESULT = RESULT + ""+")"+""+'\r'+'\n';
            RESULT = RESULT + ""+AL4_system.Localize_str[20+C_Additional_collage.First_localize_item_C_Additional_collage] + '\r'+'\n';
            RESULT = RESULT + ""+"("+""+'\r'+'\n';
            // The sort items check by F_sort_by values 0 to 4, in the order dimension, name, size,
            // creation, modification. M_Reorder_images tests the same value 0.
            RESULT = RESULT + ""+"SORT_BY_DIM"+""+C_String_functions.M_if(((C_Additional_collage)this.THIS.hard_link.Obj).F_sort_by==0, ",checked")+""+":"+""+AL4_system.Localize_str[21+C_Additional_collage.First_localize_item_C_Additional_collage] + '\r'+'\n';
            RESULT = RESULT + ""+"SORT_BY_NAME"+""+C_String_functions.M_if(((C_Additional_collage)this.THIS.hard_link.Obj).F_sort_by==1, ",checked")+""+":"+""+AL4_system.Localize_str[22+C_Additional_collage.First_localize_item_C_Additional_collage] + '\r'+'\n';
            RESULT = RESULT + ""+"SORT_BY_SIZE"+""+C_String_functions.M_if(((C_Additional_collage)this.THIS.hard_link.Obj).F_sort_by==2, ",checked")+""+":"+""+AL4_system.Localize_str[23+C_Additional_collage.First_localize_item_C_Additional_collage] + '\r'+'\n';
            RESULT = RESULT + ""+"SORT_BY_CREATE"+""+C_String_functions.M_if(((C_Additional_collage)this.THIS.hard_link.Obj).F_sort_by==3, ",checked")+""+":"+""+AL4_system.Localize_str[24+C_Additional_collage.First_localize_item_C_Additional_collage] + '\r'+'\n';
            RESULT = RESULT + ""+"SORT_BY_MODIFY"+""+C_String_functions.M_if(((C_Additional_collage)this.THIS.hard_link.Obj).F_sort_by==4, ",checked")+""+":"+""+AL4_system.Localize_str[25+C_Additional_collage.First_localize_item_C_Additional_collage] + '\r'+'\n';
            RESULT = RESULT + ""+"-"+""+'\r'+'\n';
            RESULT = RESULT + ""+"SORT_DESCENDANT"+""+C_String_functions.M_if(((C_Additional_collage)this.THIS.hard_link.Obj).F_sort_descendant, ",checked")+""+":"+""+AL4_system.Localize_str[26+C_Additional_collage.First_localize_item_C_Additional_collage] + '\r'+'\n';
            RESULT = RESULT + ""+")"+""+'\r'+'\n';
            RESULT = RESULT + ""+"-"+""+'\r'+'\n';
            // RESIZETH gets ",disabled" whenever F_mode is not 1, so it is only available in the
            // mode that checks VIEW_THUM. Its shortcut text is localized, at offset 28.
            RESULT = RESULT + ""+"RESIZETH"+""+C_String_functions.M_if(!(((C_Additional_collage)this.THIS.hard_link.Obj).F_mode==1), ",disabled")+""+":"+""+AL4_system.Localize_str[27+C_Additional_collage.First_localize_item_C_Additional_collage] + '\t'+""+AL4_system.Localize_str[28+C_Additional_collage.First_localize_item_C_Additional_collage] + '\r'+'\n';
            // This last item has no trailing CRLF, unlike every earlier line, so the text ends
            // without an empty final line.
            RESULT = RESULT + ""+"FULLSCREEN"+""+C_String_functions.M_if(((C_Additional_collage)this.THIS.hard_link.Obj).F_Full_screen, ",checked")+""+":"+""+AL4_system.Localize_str[29+C_Additional_collage.First_localize_item_C_Additional_collage] + '\t'+""+"F11";
            return RESULT;
        }

        /// <summary>
        /// Sets F_IFC back to the none image and switches auto-save off. F2 checks F_IFC to tell
        /// whether the saved image came from it, and M_Current_image_ex returns F_IFC while it is
        /// set.
        /// </summary>
        public virtual void M_Clear_list_files()
        { 
            /// <c_label>M_Name_clear_files</c_label>
            AL4_object.Object_assign_hard(ref ((C_Additional_collage)this.THIS.hard_link.Obj.write).F_IFC, C_Image.NoneObj_C_Image.hard_link.Obj);
            ((C_Additional_collage)this.THIS.hard_link.Obj.write).F_Auto_save = false;
            /// <c_label>_M_Name_clear_files</c_label>
        }

        /// <summary>
        /// Returns a hard link to F_IFC when it is set, and otherwise the none image link.
        /// </summary>
        public virtual AL4.Ref_obj M_Current_image_ex()
        { 
            AL4.Ref_obj RESULT = C_Image.NoneObj_C_Image.hard_link;
            if (!AL4_system.Is_none(((C_Additional_collage)this.THIS.hard_link.Obj).F_IFC))
            { 
                AL4_object.Object_assign_hard(ref RESULT, ((C_Additional_collage)this.THIS.hard_link.Obj).F_IFC.Obj);
            }
            return RESULT;
        }

        /// <summary>
        /// Dispatches a key code against System.Windows.Forms.Keys values. It returns true only
        /// from the F2 branch once the current image has passed its validity check, even when the
        /// dialog is cancelled or the save fails afterwards. Every other key, and any unlisted key,
        /// returns false.
        /// </summary>
        public virtual bool M_Do_key(long X_Special)
        { 
            bool RESULT = false;
            
            // Starts as the none image so the finally block can always call Ref_dec_hard on it.
            AL4.Ref_obj O_Shot = C_Image.NoneObj_C_Image.hard_link;
            try
            { 
                bool X_Valid = false;
                long A_Ii = 0;
                switch (X_Special)
                {
                    // F2 saves the current image under a name chosen in a file dialog.
                    case (long)(System.Windows.Forms.Keys.F2):
                        /// <c_label>M_SAVE_SHOW</c_label>
                        AL4_object.Object_assign_hard(ref O_Shot, C_Image.NoneObj_C_Image.hard_link.Obj);
                        // X_Valid tracks whether the save chain is still going. Each of the
                        // following steps (dialog selection, then M_Save) can clear it, and every
                        // later step checks it.
                        X_Valid = true;
                        AL4_object.Object_assign_hard(ref O_Shot, ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Current_image().Obj);
                        // The bitmap is loaded before the check, because the check reads F_Bad,
                        // F_Bitmap and F_Gif. An image with neither a bitmap nor a GIF counts as
                        // unsaveable, as does one flagged bad.
                        O_Shot.Ref_dec_hard();
                        ((C_Image)O_Shot.Obj).Do.M_Load_bitmap();
                        if (AL4_system.Is_none(O_Shot) || ((C_Image)O_Shot.Obj).F_Bad || AL4_system.Is_none(((C_Image)O_Shot.Obj).F_Bitmap) && AL4_system.Is_none(((C_Image)O_Shot.Obj).F_Gif))
                        { 
                            ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_message(AL4_system.Localize_str[30+C_Additional_collage.First_localize_item_C_Additional_collage]);
                            break;
                        }
                        // The save dialog is built lazily on first use and then kept in F_Dialog
                        // for later presses.
                        if (AL4_system.Is_none(((C_Additional_collage)this.THIS.hard_link.Obj).F_Dialog))
                        { 
                            THIS.Do.M_construct_dialog_save();
                        }
                        /// <c_label>M_Name_procedure</c_label>

                        if ("<".Length>0 && ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).F_Current_file.IndexOf("<")>=0)
                        { 
                            ((C_Dialog_file)((C_Additional_collage)this.THIS.hard_link.Obj).F_Dialog.Obj.write).F_Filename = C_File_path.M_Change_ext(C_File_path.M_Extract_file_name(((C_Additional_collage)this.THIS.hard_link.Obj).F_File_cutted), "");
                        }
                        else if (C_File_path.M_Exists(((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).F_Current_file))
                        { 
                            ((C_Dialog_file)((C_Additional_collage)this.THIS.hard_link.Obj).F_Dialog.Obj.write).F_Filename = C_File_path.M_Change_ext(C_File_path.M_Extract_file_name(((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).F_Current_file), "");
                        }
                        /// <c_label>_M_Name_procedure</c_label>
                        if (!((C_Dialog_file)((C_Additional_collage)this.THIS.hard_link.Obj).F_Dialog.Obj).Do.M_Select_file())
                        { 
                            // Cancelling or failing selection in the dialog stops the save. RESULT
                            // is still set to true below.
                            X_Valid = false;
                        }
                        if (X_Valid && !((C_Image)O_Shot.Obj).Do.M_Save(((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_, ((C_Dialog_file)((C_Additional_collage)this.THIS.hard_link.Obj).F_Dialog.Obj).F_Filename))
                        { 
                            ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_message("Save operation failed");
                            X_Valid = false;
                        }
                        // This block runs only after a successful save of an image held in F_IFC.
                        // It clears F_IFC and points the image at the saved file. It then
                        // re-centres the viewer on the new file's directory: it clears the image
                        // list, resets the scroll bounds, the next index and the last position,
                        // and rescans. The rescan sits between deactivating and reactivating timer
                        // 1, so the timer does not run while F_All_images is being rebuilt.
                        if (X_Valid && !AL4_system.Is_none(((C_Additional_collage)this.THIS.hard_link.Obj).F_IFC))
                        { 
                            AL4_object.Object_assign_hard(ref ((C_Additional_collage)this.THIS.hard_link.Obj.write).F_IFC, C_Image.NoneObj_C_Image.hard_link.Obj);
                            ((C_Image)O_Shot.Obj.write).F_File_path = ((C_Dialog_file)((C_Additional_collage)this.THIS.hard_link.Obj).F_Dialog.Obj).F_Filename;
                            ((C_Image)O_Shot.Obj).Do.M_Provide_size(1.0D, 1.0D);
                            ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Current_file = ((C_Image)O_Shot.Obj).F_File_path;
                            ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Current_dir = C_File_path.M_Extract_path(((C_Image)O_Shot.Obj).F_File_path);
                            ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Clear();
                            ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj.write).F_top_y = 0.0D;
                            ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj.write).F_bottom_y = 0.0D;
                            ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_next(0);
                            // A fresh rectangle replaces the last position, so no earlier
                            // placement carries over into the rescanned directory.
                            AL4_object.Object_assign_hard(ref ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Last_position, C_Geometry.St_rect.New().Obj);
                            ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Deactivate_timer_1();
                            ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_rescan_dir(true);
                            ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Activate_timer_1();
                            ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_show_image_caption(O_Shot);
                        }
                        RESULT = true;
                        break;
                    // F6 opens the move-to-directories window. It is created on first use, and
                    // later presses reuse the same instance.
                    case (long)(System.Windows.Forms.Keys.F6):
                        /// <c_label>M_MOVE_TO</c_label>
                        if (AL4_system.Is_none(((C_Additional_collage)this.THIS.hard_link.Obj).F_Move_dirs))
                        { 
                            AL4_object.Object_assign_hard(ref ((C_Additional_collage)this.THIS.hard_link.Obj.write).F_Move_dirs, C_Move_to_dirs.New().Obj);
                            // The viewer and screen links are weak, and both are set before
                            // CONSTRUCT runs, so that construction can use them.
                            AL4_object.Object_assign_weak(ref ((C_Move_to_dirs)((C_Additional_collage)this.THIS.hard_link.Obj).F_Move_dirs.Obj.write).F_Viewer_, ((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj);
                            AL4_object.Object_assign_weak(ref ((C_Move_to_dirs)((C_Additional_collage)this.THIS.hard_link.Obj).F_Move_dirs.Obj.write).F_Screen_, ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).F_Screen_.Obj);
                            ((C_Move_to_dirs)((C_Additional_collage)this.THIS.hard_link.Obj).F_Move_dirs.Obj).Do.CONSTRUCT();
                        }
                        ((C_Move_to_dirs)((C_Additional_collage)this.THIS.hard_link.Obj).F_Move_dirs.Obj).Do.M_Show();
                        break;
                    // Delete sends the current image's file to the recycle bin, then removes that
                    // image from the viewer.
                    case (long)(System.Windows.Forms.Keys.Delete):
                        /// <c_label>M_DELETE_FILE</c_label>
                        AL4_object.Object_assign_hard(ref O_Shot, ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Current_image().Obj);
                        O_Shot.Ref_dec_hard();
                        if (AL4_system.Is_none(O_Shot))
                        { 
                            break;
                        }
                        C_File_path.M_Recycle_file(((C_Image)O_Shot.Obj).F_File_path);
                        // If the file still exists after recycling, the attempt is reported with
                        // localized message 31. The image list stays untouched in that case.
                        if (C_File_path.M_Exists(((C_Image)O_Shot.Obj).F_File_path))
                        { 
                            ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_message(AL4_system.Localize_str[31+C_Additional_collage.First_localize_item_C_Additional_collage]);
                            break;
                        }
                        // Removes the image from F_All_images by its index. After the removal,
                        // index A_Ii refers to the image that followed it, and that image becomes
                        // the next one and supplies the cloned last position.
                        A_Ii = ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.IndexOf(O_Shot);
                        ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Delete((int)A_Ii);
                        ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_Set_next(A_Ii);
                        AL4_object.Object_assign_hard(ref ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Last_position, ((AL4.Structure_any)(Object)((C_Image)((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj((int)A_Ii).Obj).F_Pos.Obj).Clone().Obj);
                        ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).F_Last_position.Ref_dec_hard();
                        ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).Do.M_build_collage();
                        // Keeps the index inside the shortened list when it has reached the count.
                        // For example, deleting index 2 of 5 images leaves a count of 4, so index
                        // 2 stays and the current file becomes the image that was at index 3.
                        if (A_Ii >= ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.Count)
                        { 
                            A_Ii = A_Ii-1;
                        }
                        ((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj.write).F_Current_file = ((C_Image)((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).F_All_images.get_obj((int)A_Ii).Obj).F_File_path;
                        ((C_Paintbox)((C_Collage_viewer)((C_Additional_collage)this.THIS.hard_link.Obj).F_Viewer_.Obj).F_PB.Obj).Do.M_Invalidate_all();
                        break;
                    // F11 calls M_go_full_screen with the opposite of the current F_Full_screen
                    // flag, which toggles full screen.
                    case (long)(System.Windows.Forms.Keys.F11):
                        /// <c_label>M_NAME_FULL_SCREEN_TOGGLE</c_label>
                        THIS.Do.M_go_full_screen(((C_Additional_collage)this.THIS.hard_link.Obj).F_Full_screen==false);
                        /// <c_label>_M_NAME_FULL_SCREEN_TOGGLE</c_label>
                        break;
                    // F7 goes through the same handler as the EDIT item in the first menu, using
                    // the identical ID string.
                    case (long)(System.Windows.Forms.Keys.F7):
                        THIS.Do.M_Menu_item("EDIT");
                        break;
                }
            }
            finally 
            { 
                // Runs on every exit path, including the early breaks, and calls Ref_dec_hard on
                // whatever O_Shot last held.
                O_Shot.Ref_dec_hard();
            }
            /// <c_label>M_EXIT_0</c_label>
            return RESULT;
        }
    }
}
