// Built-in English text table: AL4_system.Localize_str[First_localize_item_C_X + n] == English[First_localize_item_C_X + n].
// One entry per global index. "[Section]" entries are the section-header lines of the .lng file (one per class, in
// the order of the First_localize_item_* constants); they hold no text (Localize_str = "", Localize_name = "[Section]").
// Every other entry is the text of key n (n = index - index of its header - 1), written to the .lng as "n=text".
// No entry may contain CR/LF (the .lng is read line by line); menu texts contain no ':' (ALIAS:Caption lines).

public static partial class NATIVE_Localize_str
{
    internal static readonly string[] English =
    {
        "[Collage_viewer]",                 // 0: section header, First_localize_item_C_Collage_viewer = 1
        "files",                            // 1: caption "<name> - <dir> [files:N]" (gen_M_Methods_C_Collage_viewer M_rescan_dir)
        "Zoom",                             // 2: single-view popup, submenu caption (M_mouse_up)
        "Zoom in",                          // 3: SCALE_I, code appends "\t+,"
        " Wheel down",                      // 4: SCALE_I hotkey after "+,": the wheel turned down zooms in (M_do_wheel, X_value < 0)
        "Zoom out",                         // 5: SCALE_D, code appends "\t-,"
        " Wheel up",                        // 6: SCALE_D hotkey after "-,"
        "Actual size (100 %)",              // 7: SCALE_R, code appends "\t1"
        "Invert colors",                    // 8: INVERSE, code appends "\tI"
        "Rotate left",                      // 9: ROTATEL
        "Left",                             // 10: ROTATEL hotkey (Left arrow)
        "Rotate right",                     // 11: ROTATER
        "Right",                            // 12: ROTATER hotkey (Right arrow)
        "Flip horizontally",                // 13: FLIP_X
        "Left/Right",                       // 14: FLIP_X hotkey after "Shift+"
        "Flip vertically",                  // 15: FLIP_Y
        "Up/Down",                          // 16: FLIP_Y hotkey after "Shift+"
        "More transparent",                 // 17: ALPHA+ (F_alpha + 0.1)
        "Up",                               // 18: ALPHA+ hotkey after "Alt+"
        "Less transparent",                 // 19: ALPHA- (F_alpha - 0.1)
        "Down",                             // 20: ALPHA- hotkey after "Alt+"
        "Language",                         // 21: LANG submenu, code appends "..."
        "Exit",                             // 22: EXIT (single view)
        "Esc",                              // 23: EXIT hotkey (single view)
        "Refresh",                          // 24: REFRESH (collage popup), code appends "\tF5"
        "Language",                         // 25: LANG submenu (collage popup), code appends "..."
        "Exit",                             // 26: EXIT (collage popup)
        "Esc",                              // 27: EXIT hotkey (collage popup)

        "[Image]",                          // 28: section header, First_localize_item_C_Image = 29
        "The image could not be loaded, nothing to save", // 29: M_message in C_Image.M_Save (no bitmap)

        "[Additional_collage]",             // 30: section header, First_localize_item_C_Additional_collage = 31
        "Copy image",                       // 31: M_Menu_1 COPY, code appends "\tCtrl+C"
        "Paste image",                      // 32: M_Menu_1 PASTE, code appends "\tCtrl+V"
        "Save as...",                       // 33: M_Menu_1 SAVAS, code appends "\tCtrl+S | F2"
        "Auto-save clipboard images",       // 34: M_Menu_1 SAVAUTO (checked item, no hotkey)
        "Move to folder...",                // 35: M_Menu_1 MOVETO, code appends "\tF6"
        "Delete to Recycle Bin",            // 36: M_Menu_1 DELETE, code appends "\tDELETE"
        "Add to print collage",             // 37: M_Menu_1 EDIT, code appends "\tF7"
        "Crop to clipboard",                // 38: M_Menu_1 CUT, code appends "\tCtrl+"
        "Left drag",                        // 39: M_Menu_1 CUT hotkey after "Ctrl+"
        "Open folder in file manager",      // 40: M_Menu_1 EXPLOREDIR (no hotkey)
        "Single image only",                // 41: M_Menu_1 SINGLE_ALWAYS (checked item, no hotkey)
        "Full screen",                      // 42: M_Menu_1 FULLSCREEN, code appends "\tF11"
        "Paste image",                      // 43: M_Menu_2 PASTE, code appends "\tCtrl+V"
        "Move to folder...",                // 44: M_Menu_2 MOVETO, code appends "\tF6"
        "Delete to Recycle Bin",            // 45: M_Menu_2 DELETE, code appends "\tDELETE"
        "Open folder in file manager",      // 46: M_Menu_2 EXPLOREDIR (no hotkey)
        "View",                             // 47: M_Menu_2 submenu caption
        "Collage",                          // 48: M_Menu_2 VIEW_COLL
        "Thumbnails",                       // 49: M_Menu_2 VIEW_THUM
        "File names",                       // 50: M_Menu_2 VIEW_TEXT (text rows)
        "Sort",                             // 51: M_Menu_2 submenu caption
        "By dimensions",                    // 52: M_Menu_2 SORT_BY_DIM
        "By name",                          // 53: M_Menu_2 SORT_BY_NAME
        "By file size",                     // 54: M_Menu_2 SORT_BY_SIZE
        "By date created",                  // 55: M_Menu_2 SORT_BY_CREATE
        "By date modified",                 // 56: M_Menu_2 SORT_BY_MODIFY
        "Descending",                       // 57: M_Menu_2 SORT_DESCENDANT (checked toggle)
        "Resize thumbnails",                // 58: M_Menu_2 RESIZETH (hint only)
        "Right drag",                       // 59: M_Menu_2 RESIZETH hotkey
        "Full screen",                      // 60: M_Menu_2 FULLSCREEN, code appends "\tF11"
        "There is no image to save",        // 61: M_message, F2/Ctrl+S without a loadable image (M_Do_key)
        "The file could not be moved to the Recycle Bin", // 62: M_message, Delete failed (M_Do_key)
        "Could not copy the image to the clipboard", // 63: M_message, Ctrl+C failed (M_Do_char)
        "The clipboard holds no image",     // 64: M_message, Ctrl+V without a bitmap (M_Do_char)
        "Image",                            // 65: save-dialog filter "<text> *.jpg|*.jpg" (M_construct_dialog_save)
        "Could not save the image",         // 66: M_message "<text>: <path>", clipboard auto-save failed (M_Handle_timer)
        "Modified: ",                       // 67: thumbnail-mode label "<text><date>" (M_Paint_image)
        "Click anywhere to open an image",  // 68: tip 1 on the empty window (M_About)
        "Right click for the menu, Esc to exit", // 69: tip 2 on the empty window (M_About)

        "[Long_operation]",                 // 70: section header, First_localize_item_C_Long_operation = 71
        "Please wait...",                   // 71: description label (CONSTRUCT)
        "Pause",                            // 72: PAUSE button
        "Cancel",                           // 73: CANCEL button
        "Operation in progress",            // 74: window caption
        "Click",                            // 75: M_event_kind_name(0)  CLICK
        "Closing",                          // 76: M_event_kind_name(1)  CLOSING
        "Closed",                           // 77: M_event_kind_name(2)  CLOSED
        "Activated",                        // 78: M_event_kind_name(3)  ACTIVATED
        "Get info",                         // 79: M_event_kind_name(4)  GET_INFO
        "Value change",                     // 80: M_event_kind_name(5)  VALUE_CHANGE
        "Selection change",                 // 81: M_event_kind_name(6)  SELECTION_CHANGE
        "Resize",                           // 82: M_event_kind_name(7)  RESIZE
        "Moved",                            // 83: M_event_kind_name(8)  MOVED
        "Shown",                            // 84: M_event_kind_name(9)  SHOWN
        "Mouse move",                       // 85: M_event_kind_name(10) MOUSE_MOVE
        "Mouse down",                       // 86: M_event_kind_name(11) MOUSE_DOWN
        "Mouse up",                         // 87: M_event_kind_name(12) MOUSE_UP
        "Mouse double click",               // 88: M_event_kind_name(13) MOUSE_DOUBLE_CLICK
        "Mouse wheel",                      // 89: M_event_kind_name(14) MOUSE_WHEEL
        "Key down",                         // 90: M_event_kind_name(15) KEY_DOWN
        "Key up",                           // 91: M_event_kind_name(16) KEY_UP
        "Key press",                        // 92: M_event_kind_name(17) KEY_PRESS
        "Timer",                            // 93: M_event_kind_name(18) TIMER
        "Animation",                        // 94: M_event_kind_name(19) ANIMATION
        "Menu",                             // 95: M_event_kind_name(20) MENU
        "Keyboard focus",                   // 96: M_event_kind_name(24) KEYBOARD_FOCUS
        "Before paint",                     // 97: M_event_kind_name(21) BEFORE_PAINT
        "Paint",                            // 98: M_event_kind_name(22) PAINT
        "After paint",                      // 99: M_event_kind_name(23) AFTER_PAINT
        "Scrolled",                         // 100: M_event_kind_name(25) SCROLLED
        "Command",                          // 101: M_event_kind_name(26) COMMAND
        "Pause",                            // 102: M_pause_continue(true)
        "Continue",                         // 103: M_pause_continue(false)
        "Paused. Click OK to continue.",    // 104: M_message after PAUSE (M_click)

        "[Form]",                           // 105: section header, First_localize_item_C_Form = 106
        "Yes",                              // 106: "Y" button of the ask dialog (C_Form)
        "No",                               // 107: "N" button of the ask dialog
        "OK",                               // 108: "OK" button of the message dialog

        "[Move_to_dirs]",                   // 109: section header, First_localize_item_C_Move_to_dirs = 110
        "Move to folder",                   // 110: window caption (M_after_CONSTRUCT)
        "The image is already in this folder", // 111: M_message, target is the source folder (M_Do_move)
        "Could not move the file",          // 112: M_message, move failed (M_Do_move)
        "Choose folder...\tCtrl+1...9",     // 113: slot popup SELECT (code appends no hotkey)
        "Open in file manager",             // 114: slot popup EXPLORE
        "Undo last move",                   // 115: slot popup RESTORE, code appends "\t"
        "Backspace",                        // 116: RESTORE hotkey
        "File not found",                   // 117: M_message "<text>: <path>", undo source missing (M_Undo)

        "[Edit_collage_print]",             // 118: section header, First_localize_item_C_Edit_collage_print = 119
        "Zoom",                             // 119: B_ZOOM button
        "Select",                           // 120: B_SELECT button
        "Selection",                        // 121: B_SELECTION button
        "Add text",                         // 122: B_ADD_TEXT button
        "Print",                            // 123: B_PRINT button
        "Save",                             // 124: B_SAVE button
        "Collage print editor",             // 125: window caption (M_Update_caption appends " [N]"; no '[' here)
        "Zoom in",                          // 126: SCALE_UP
        "+",                                // 127: SCALE_UP hotkey (key 187)
        "-",                                // 128: SCALE_DN hotkey (key 189; its caption is hard-coded)
        "Actual size (100 %)",              // 129: SCALE_RESET, hotkey "1" by code
        "Select all",                       // 130: SEL_ALL, hotkey "CTRL+A" by code
        "Invert selection",                 // 131: SEL_INV, hotkey "CTRL+I" by code
        "Select none",                      // 132: SEL_RESET
        "Select next",                      // 133: GO_NEXT, hotkey "]" by code
        "Select previous",                  // 134: GO_PREV, hotkey "[" by code
        "Duplicate",                        // 135: DUP
        "Remove from collage",              // 136: DEL, hotkey "DELETE" by code
        "Rotate",                           // 137: submenu caption
        "Rotate left",                      // 138: ROT_LEFT
        "Ctrl+Left",                        // 139: ROT_LEFT hotkey
        "Rotate right",                     // 140: ROT_RIGHT
        "Ctrl+Right",                       // 141: ROT_RIGHT hotkey
        "Rotate by angle...",               // 142: ROT_ANGLE, hotkey "Ctrl+R" by code
        "Flip",                             // 143: submenu caption
        "Flip horizontally",                // 144: FLIP_HOR, hotkey "H" by code
        "Flip vertically",                  // 145: FLIP_VERT, hotkey "V" by code
        "Order",                            // 146: submenu caption (z-order)
        "Bring to front",                   // 147: Z_TOP
        "",                                 // 148: Z_TOP hotkey: no key does it (M_Hotkey shows none for "")
        "Bring forward",                    // 149: Z_UP
        "Ctrl+Up",                          // 150: Z_UP hotkey
        "Send backward",                    // 151: Z_DOWN
        "Ctrl+Down",                        // 152: Z_DOWN hotkey
        "Send to back",                     // 153: Z_BOTTOM
        "",                                 // 154: Z_BOTTOM hotkey: no key does it (M_Hotkey shows none for "")
        "Align",                            // 155: submenu caption
        "Align left",                       // 156: ALIGN_LEFT, hotkey "{" by code
        "Align right",                      // 157: ALIGN_RIGHT, hotkey "}" by code
        "Align top",                        // 158: ALIGN_TOP, hotkey "^" by code
        "Align bottom",                     // 159: ALIGN_BOTTOM
        "_",                                // 160: ALIGN_BOTTOM hotkey (Shift+-)

        "[Dialog_replace]",                 // 161: section header, First_localize_item_C_Dialog_replace = 162
        "Keep both (rename)",               // 162: RENAME button (moves under a new numbered name)
        "Cancel",                           // 163: CANCEL button
        "A file with this name already exists", // 164: dialog caption

        "[Print_dialog]",                   // 165: section header, First_localize_item_C_Print_dialog = 166
        "Show images in preview",           // 166: AS_IMAGES checkbox (unchecked: preview draws frames)
        "Print collage",                    // 167: dialog caption
        "Collage",                          // 168: print-job title "<text> <cols> x <rows> (<cards>)"
        "The selected printer is no longer available", // 169: M_message, printer vanished (B_PRINT)
        "Default printer",                  // 170: first item of the PRINTER combo (index 0 = default)
    };
}
