namespace AL4_project {
    using System;
    using System.Windows.Forms;
    using System.Threading;
    using ThreadingTimer = System.Threading.Timer;
    using AL4;
    using Math = System.Math;
    using Array = System.Array;
    using Config_interfaces = AL4.Config_interfaces;
    using Config_methods_C_application = AL4.Config_methods_C_application;
    using Config_methods_C_binary_stream = AL4.Config_methods_C_binary_stream;
    using Config_methods_C_bitmap = AL4.Config_methods_C_bitmap;
    using Config_methods_C_char_stream = AL4.Config_methods_C_char_stream;
    using Config_methods_C_color = AL4.Config_methods_C_color;
    using Config_methods_C_common_dialog = AL4.Config_methods_C_common_dialog;
    using Config_methods_C_control = AL4.Config_methods_C_control;
    using Config_methods_C_date_time = AL4.Config_methods_C_date_time;
    using Config_methods_C_device = AL4.Config_methods_C_device;
    using Config_methods_C_file_handler = AL4.Config_methods_C_file_handler;
    using Config_methods_C_font = AL4.Config_methods_C_font;
    using Config_methods_C_form = AL4.Config_methods_C_form;
    using Config_methods_C_geometry = AL4.Config_methods_C_geometry;
    using Config_methods_C_canvas = AL4.Config_methods_C_canvas;
    using Config_methods_C_list_box = AL4.Config_methods_C_list_box;
    using Config_methods_C_pen = AL4.Config_methods_C_pen;
    using Config_methods_C_picture = AL4.Config_methods_C_picture;
    using Config_methods_C_random = AL4.Config_methods_C_random;
    using Config_methods_C_scroll_bar = AL4.Config_methods_C_scroll_bar;
    using Config_methods_C_string_utils = AL4.Config_methods_C_string_utils;
    using Config_methods_C_system = AL4.Config_methods_C_system;
    using Config_methods_C_text_box = AL4.Config_methods_C_text_box;
    using Config_methods_C_timer = AL4.Config_methods_C_timer;
    public class Methods_C_Separator:Methods_C_Paintbox {
        public Methods_C_Separator(AL4.AL4_object X) : base(X) {
        }
    }

    public class Noneclass_C_Separator:Methods_C_Separator {
        public Noneclass_C_Separator(AL4.AL4_object X) : base(X) {
        }
    }
}
