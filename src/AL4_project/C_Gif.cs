/*
 * Reads GIF images into a C_Gif object and defines the record types the parser fills: frames, the
 * screen descriptor, color table entries and extensions. M_Load opens a file and passes its stream
 * to M_From_stream. Depending on the global Gif_code setting, M_From_stream first tries the
 * drawing layer's native animated-GIF loader. If allowed, it then rewinds and runs
 * M_load_and_decode_gif, which checks the header and has the instance methods read the sections in
 * order. The static readers each consume one section from the current stream position.
 * Constructors and New dereference other classes' None sentinels, so every init_class method must
 * run before objects are built.
 */
namespace AL4_project {
    public class C_Gif : AL4.AL4_object {
        public static int First_localize_item_C_Gif = 0;
        /// <summary>
        /// Shared sentinel that stands for no gif; M_Load and M_From_stream return its hard link
        /// until they hold a real object, and init_class_C_Gif builds it with a hard count of -1.
        /// </summary>
        public static C_Gif NoneObj_C_Gif;
        public static C_Gif DummyObj_C_Gif;

        /// <summary>
        /// Display names indexed by the gif-code value. Entry 0 is what M_Gif_code returns by
        /// default and for out-of-range settings. M_From_stream tries the native loader for codes 0
        /// and 1, and the built-in decoder for codes 0 and 2.
        /// </summary>
        public static string[] Names_E_gif_code = new string[]{
            "'GIF_BOTH'", "'GIF_NATIVE'", "'GIF_AL4'"};
        public static string[] Names_E_disposal = new string[]{
            "'UNDEFINED'", "'LEAVE'", "'RESTORE_BACK'", "'RESTORE_PREV'"};
        /// <summary>
        /// Names indexed by St_extension.f_Type. M_read_extension sets 1 for label 249, 2 for label
        /// 1, 3 for label 255 and 4 for label 254, and leaves 0 for any other label.
        /// </summary>
        public static string[] Names_E_extension_type = new string[]{
            "'UNKNOWN'", "'GRAPHIC'", "'PLAIN_TEXT'", "'APPLICATION'", "'COMMENT'"};
        /// <summary>
        /// One decoded image. M_read_image_stream fills position, size, packed byte, interlace flag
        /// and local colors. Every field it does not read, such as delay, disposal, transparency
        /// and extensions, keeps the value from the source frame it clones.
        /// </summary>
        public class St_gif_frame : AL4.Structure_any {
            public long f_Index;
            /// <summary>
            /// Set by M_read_image_stream when a data sub-block's declared length would run past
            /// the end of the input stream.
            /// </summary>
            public bool f_Corrupt;
            /// <summary>
            /// Shared rather than copied: Clone points the copy at the same bitmap object through a
            /// weak assignment.
            /// </summary>
            public AL4.Ref_obj f_Bitmap_;
            /// <summary>
            /// Point whose X and Y are the first two words read from the image descriptor.
            /// </summary>
            public AL4.Ref_obj f_Top_left;
            public AL4.Ref_obj f_Extensions;
            public long f_Delay;
            public byte f_Disposal_method;
            public long f_Transp_color;
            public long f_Transp_i;
            public bool f_Transparent;
            public bool f_Really_transp;
            /// <summary>
            /// True when bit 64 of f_Packed_f is set.
            /// </summary>
            public bool f_Interlaced;
            /// <summary>
            /// True only when bit 128 of f_Packed_f is set; f_Color_map then holds the local table
            /// read right after the descriptor.
            /// </summary>
            public bool f_Local_colors;
            /// <summary>
            /// Like f_Bitmap_, this is held weakly by copies made with Clone, so a cloned frame
            /// refers to the same memory stream.
            /// </summary>
            public AL4.Ref_obj f_Data_;
            public long f_Size_w;
            public long f_Size_h;
            /// <summary>
            /// Raw packed byte of the image descriptor. Bit 128 marks a local color table, bit 64
            /// marks interlacing, and the low three bits give the table size.
            /// </summary>
            public byte f_Packed_f;
            public AL4.DynAObjHard f_Color_map;
            public static St_gif_frame NoneObj_St_gif_frame;
            public static St_gif_frame DummyObj_St_gif_frame;

            /// <summary>
            /// The color map built here is replaced by Do_init_fields_not_simple when the frame
            /// comes from New, and by the cloned array when it comes from Clone.
            /// </summary>
            public St_gif_frame() : base() {
                  f_Color_map = AL4.DynAObjHard.new_DynAStruct(St_color_item.NoneObj_St_color_item.hard_link);
            }



            /// <summary>
            /// Builds a copy with fresh hard and weak links, each at count 1. Plain values are
            /// copied. The top-left point, the extensions and the color map are cloned. The bitmap
            /// and data stream are shared with the source.
            /// </summary>
            public override AL4.Ref_obj Clone() {
                St_gif_frame Result_obj = new St_gif_frame();
                Result_obj.hard_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.weak_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.Write = Result_obj;

                Result_obj.f_Index = f_Index;
                Result_obj.f_Corrupt = f_Corrupt;
                // Seeds the field with the None sentinel of the source bitmap's class; the weak
                // assignment on the next line then points it at the source's bitmap.
                Result_obj.f_Bitmap_ = ((C_Bitmap)f_Bitmap_.Obj).NONE_obj_instance();
                AL4.AL4_object.Object_assign_weak(ref Result_obj.f_Bitmap_, f_Bitmap_.Obj);
                Result_obj.f_Top_left = ((AL4.Structure_any)f_Top_left.Obj).Clone();
                Result_obj.f_Extensions = ((AL4.Structure_any)f_Extensions.Obj).Clone();
                Result_obj.f_Delay = f_Delay;
                Result_obj.f_Disposal_method = f_Disposal_method;
                Result_obj.f_Transp_color = f_Transp_color;
                Result_obj.f_Transp_i = f_Transp_i;
                Result_obj.f_Transparent = f_Transparent;
                Result_obj.f_Really_transp = f_Really_transp;
                Result_obj.f_Interlaced = f_Interlaced;
                Result_obj.f_Local_colors = f_Local_colors;
                // The data stream gets the same sentinel-then-weak-assign treatment as the bitmap.
                Result_obj.f_Data_ = ((C_Memory_stream_contig)f_Data_.Obj).NONE_obj_instance();
                AL4.AL4_object.Object_assign_weak(ref Result_obj.f_Data_, f_Data_.Obj);
                Result_obj.f_Size_w = f_Size_w;
                Result_obj.f_Size_h = f_Size_h;
                Result_obj.f_Packed_f = f_Packed_f;
                Result_obj.f_Color_map = (AL4.DynAObjHard)f_Color_map.Clone_struct_array();
                return Result_obj.hard_link;
            }



            /// <summary>
            /// Typed view of the base write field. init_class_St_gif_frame sets it to the dummy on
            /// the None sentinel, so writes made through it there leave the sentinel unchanged.
            /// </summary>
            public St_gif_frame Write {
                get {
                    return (St_gif_frame)write;
                }
                set { write = value; }
            }


            /// <summary>
            /// Creates a frame whose hard and weak links start at count 1 and whose write points to
            /// itself. It sets plain fields to zero or false, then gives reference fields their
            /// defaults, and returns the hard link.
            /// </summary>
            static public AL4.Ref_obj New() {
                St_gif_frame Result_obj = new St_gif_frame();
                Result_obj.hard_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.weak_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.Write = Result_obj;
                Do_init_fields_simple(Result_obj);
                Do_init_fields_not_simple(Result_obj);
                return Result_obj.hard_link; }
            public static void Do_init_fields_simple(St_gif_frame Result) {
                Result.f_Index = 0;
                Result.f_Corrupt = false;
                Result.f_Delay = 0;
                Result.f_Disposal_method = 0;
                Result.f_Transp_color = 0;
                Result.f_Transp_i = 0;
                Result.f_Transparent = false;
                Result.f_Really_transp = false;
                Result.f_Interlaced = false;
                Result.f_Local_colors = false;
                Result.f_Size_w = 0;
                Result.f_Size_h = 0;
                Result.f_Packed_f = 0;
            }
            /// <summary>
            /// Bitmap and data start as the None sentinels of their classes. The top-left point and
            /// the extension list are new objects, so each frame owns its own.
            /// </summary>
            public static void Do_init_fields_not_simple(St_gif_frame Result) {
                Result.f_Bitmap_ = C_Bitmap.NoneObj_C_Bitmap.hard_link;
                Result.f_Top_left = C_Geometry.St_point.New();
                Result.f_Extensions = St_extensions.New();
                Result.f_Data_ = C_Memory_stream_contig.NoneObj_C_Memory_stream_contig.hard_link;
                Result.f_Color_map = new AL4.DynAObjHard(St_color_item.NoneObj_St_color_item.hard_link);
            }
            /// <summary>
            /// Same links as New but with no field initialisation; in this file it is used only to
            /// build the None and dummy sentinels.
            /// </summary>
            public static AL4.Ref_obj New_nofields() { St_gif_frame Result_obj = new St_gif_frame();
                Result_obj.hard_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.weak_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.Write = Result_obj;
                return Result_obj.hard_link; }
            /// <summary>
            /// Runs New and then Owned_by, tying the new frame to owner.
            /// </summary>
            static public AL4.Ref_obj New_owned( AL4.Ref_obj owner ) {
                AL4.Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result;
            }

            /// <summary>
            /// Builds the None sentinel with hard count -1 and Is_NONE_object set, plus a separate
            /// dummy, and redirects the sentinel's write to the dummy. C_Gif's
            /// Do_init_fields_not_simple reads NoneObj_St_gif_frame, so this must run before any
            /// gif is created.
            /// </summary>
            public static void init_class_St_gif_frame() {
                NoneObj_St_gif_frame = (St_gif_frame)New_nofields().Obj;
                // Count -1 sets the sentinel's hard link apart from real objects, whose counts in
                // this file start at 0, 1 or 2.
                NoneObj_St_gif_frame.hard_link.Count = -1;
                NoneObj_St_gif_frame.Is_NONE_object = true;
                DummyObj_St_gif_frame = (St_gif_frame)New_nofields().Obj;
                NoneObj_St_gif_frame.write= DummyObj_St_gif_frame;
            }

            public override AL4.AL4_object NONE_base_obj() {
                return null;
            }

            /// <summary>
            /// Returns this type's shared sentinel; St_gif_frame.Clone calls the same hook on its
            /// field objects.
            /// </summary>
            public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_St_gif_frame.hard_link; }
        }
        /// <summary>
        /// Five plain long fields with no references; C_Gif keeps one in F_Scr, created fresh for
        /// each gif.
        /// </summary>
        public class St_screen_descriptor : AL4.Structure_any {
            public long f_W;
            public long f_H;
            public long f_IPacked_f;
            public long f_Back_index;
            public long f_Aspect_r;
            public static St_screen_descriptor NoneObj_St_screen_descriptor;
            public static St_screen_descriptor DummyObj_St_screen_descriptor;

            public St_screen_descriptor() : base() {
            }

            /// <summary>
            /// Copies all five longs into a new descriptor with its own links, so nothing is shared
            /// with the source.
            /// </summary>
            public override AL4.Ref_obj Clone() {
                St_screen_descriptor Result_obj = new St_screen_descriptor();
                Result_obj.hard_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.weak_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.Write = Result_obj;

                Result_obj.f_W = f_W;
                Result_obj.f_H = f_H;
                Result_obj.f_IPacked_f = f_IPacked_f;
                Result_obj.f_Back_index = f_Back_index;
                Result_obj.f_Aspect_r = f_Aspect_r;

                return Result_obj.hard_link;
            }



            public St_screen_descriptor Write {
                get {
                    return (St_screen_descriptor)write;
                }
                set { write = value; }
            }


            static public AL4.Ref_obj New() {
                St_screen_descriptor Result_obj = new St_screen_descriptor();
                Result_obj.hard_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.weak_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.Write = Result_obj;
                Do_init_fields_simple(Result_obj);
                Do_init_fields_not_simple(Result_obj);
                return Result_obj.hard_link; }
            public static void Do_init_fields_simple(St_screen_descriptor Result) {
                Result.f_W = 0;
                Result.f_H = 0;
                Result.f_IPacked_f = 0;
                Result.f_Back_index = 0;
                Result.f_Aspect_r = 0;
            }
            public static void Do_init_fields_not_simple(St_screen_descriptor Result) {
            }
            public static AL4.Ref_obj New_nofields() { St_screen_descriptor Result_obj = new St_screen_descriptor();
                Result_obj.hard_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.weak_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.Write = Result_obj;
                return Result_obj.hard_link; }
            static public AL4.Ref_obj New_owned( AL4.Ref_obj owner ) {
                AL4.Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result;
            }

            /// <summary>
            /// Same sentinel setup as the other nested structures: count -1, the NONE flag, and
            /// writes redirected to the dummy.
            /// </summary>
            public static void init_class_St_screen_descriptor() {
                NoneObj_St_screen_descriptor = (St_screen_descriptor)New_nofields().Obj;
                NoneObj_St_screen_descriptor.hard_link.Count = -1;
                NoneObj_St_screen_descriptor.Is_NONE_object = true;
                DummyObj_St_screen_descriptor = (St_screen_descriptor)New_nofields().Obj;
                NoneObj_St_screen_descriptor.write= DummyObj_St_screen_descriptor;
            }

            public override AL4.AL4_object NONE_base_obj() {
                return null;
            }

            public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_St_screen_descriptor.hard_link; }
        }
        /// <summary>
        /// One RGB entry of a color table; M_item_to_rgb packs it into a single long.
        /// </summary>
        public class St_color_item : AL4.Structure_any {
            public byte f_R;
            public byte f_G;
            public byte f_B;
            public static St_color_item NoneObj_St_color_item;
            public static St_color_item DummyObj_St_color_item;

            public St_color_item() : base() {
            }

            /// <summary>
            /// Copies the three channel bytes into a new entry with its own links.
            /// </summary>
            public override AL4.Ref_obj Clone() {
                St_color_item Result_obj = new St_color_item();
                Result_obj.hard_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.weak_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.Write = Result_obj;

                Result_obj.f_R = f_R;
                Result_obj.f_G = f_G;
                Result_obj.f_B = f_B;

                return Result_obj.hard_link;
            }



            public St_color_item Write {
                get {
                    return (St_color_item)write;
                }
                set { write = value; }
            }


            static public AL4.Ref_obj New() {
                St_color_item Result_obj = new St_color_item();
                Result_obj.hard_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.weak_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.Write = Result_obj;
                Do_init_fields_simple(Result_obj);
                Do_init_fields_not_simple(Result_obj);
                return Result_obj.hard_link; }
            public static void Do_init_fields_simple(St_color_item Result) {
                Result.f_R = 0;
                Result.f_G = 0;
                Result.f_B = 0;
            }
            public static void Do_init_fields_not_simple(St_color_item Result) {
            }
            public static AL4.Ref_obj New_nofields() { St_color_item Result_obj = new St_color_item();
                Result_obj.hard_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.weak_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.Write = Result_obj;
                return Result_obj.hard_link; }
            static public AL4.Ref_obj New_owned( AL4.Ref_obj owner ) {
                AL4.Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result;
            }

            /// <summary>
            /// St_gif_frame's constructor and C_Gif's Do_init_fields_not_simple dereference
            /// NoneObj_St_color_item, so this must run before either of them.
            /// </summary>
            public static void init_class_St_color_item() {
                NoneObj_St_color_item = (St_color_item)New_nofields().Obj;
                NoneObj_St_color_item.hard_link.Count = -1;
                NoneObj_St_color_item.Is_NONE_object = true;
                DummyObj_St_color_item = (St_color_item)New_nofields().Obj;
                NoneObj_St_color_item.write= DummyObj_St_color_item;
            }

            public override AL4.AL4_object NONE_base_obj() {
                return null;
            }

            public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_St_color_item.hard_link; }
        }
        /// <summary>
        /// Ordered list of St_extension records kept in f_E; each frame owns one through
        /// f_Extensions.
        /// </summary>
        public class St_extensions : AL4.Structure_any {
            public AL4.DynAObjHard f_E;
            public static St_extensions NoneObj_St_extensions;
            public static St_extensions DummyObj_St_extensions;

            public St_extensions() : base() {
                  f_E = AL4.DynAObjHard.new_DynAStruct(St_extension.NoneObj_St_extension.hard_link);
            }



            /// <summary>
            /// The list is rebuilt with Clone_struct_array rather than shared with the source.
            /// </summary>
            public override AL4.Ref_obj Clone() {
                St_extensions Result_obj = new St_extensions();
                Result_obj.hard_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.weak_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.Write = Result_obj;

                Result_obj.f_E = (AL4.DynAObjHard)f_E.Clone_struct_array();

                return Result_obj.hard_link;
            }



            public St_extensions Write {
                get {
                    return (St_extensions)write;
                }
                set { write = value; }
            }


            static public AL4.Ref_obj New() {
                St_extensions Result_obj = new St_extensions();
                Result_obj.hard_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.weak_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.Write = Result_obj;
                Do_init_fields_simple(Result_obj);
                Do_init_fields_not_simple(Result_obj);
                return Result_obj.hard_link; }
            public static void Do_init_fields_simple(St_extensions Result) {
            }
            public static void Do_init_fields_not_simple(St_extensions Result) {
                // Replaces the list made by the constructor with an empty one keyed to the
                // St_extension sentinel.
                Result.f_E = new AL4.DynAObjHard(St_extension.NoneObj_St_extension.hard_link);
            }
            public static AL4.Ref_obj New_nofields() { St_extensions Result_obj = new St_extensions();
                Result_obj.hard_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.weak_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.Write = Result_obj;
                return Result_obj.hard_link; }
            static public AL4.Ref_obj New_owned( AL4.Ref_obj owner ) {
                AL4.Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result;
            }

            /// <summary>
            /// New_nofields runs the constructor, which reads NoneObj_St_extension, so
            /// init_class_St_extension must be called before this.
            /// </summary>
            public static void init_class_St_extensions() {
                NoneObj_St_extensions = (St_extensions)New_nofields().Obj;
                NoneObj_St_extensions.hard_link.Count = -1;
                NoneObj_St_extensions.Is_NONE_object = true;
                DummyObj_St_extensions = (St_extensions)New_nofields().Obj;
                NoneObj_St_extensions.write= DummyObj_St_extensions;
            }

            public override AL4.AL4_object NONE_base_obj() {
                return null;
            }

            public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_St_extensions.hard_link; }
        }
        /// <summary>
        /// One extension of any kind; f_Type decides which fields carry data. Graphic control (1)
        /// uses block size, packed byte, delay, transparent index and terminator. Plain text (2)
        /// uses block size, position, size, cell size, colors and lines. Application (3) uses block
        /// size, App_id, Authent and lines. Comment (4) uses only lines.
        /// </summary>
        public class St_extension : AL4.Structure_any {
            public byte f_Type;
            /// <summary>
            /// Holds each data sub-block as a string with one char per byte. f_Loop_count holds,
            /// per sub-block, the 16-bit value in bytes 1 and 2, or 0 when the block is shorter
            /// than three bytes.
            /// </summary>
            public AL4.DynAStr f_Lines;
            public AL4.DynAInt f_Loop_count;
            public byte f_Block_size;
            public byte f_Packed_f;
            public long f_Delay_time;
            public long f_Transp_index;
            public byte f_Terminator;
            public long f_Left;
            public long f_Top;
            public long f_Width;
            public long f_Height;
            public long f_Cell_w;
            public long f_Cell_h;
            public long f_Fore_i;
            public long f_Back_i;
            /// <summary>
            /// Eight bytes read for application extensions; together with f_Authent's three bytes
            /// they form the identifier that M_is_loop_extension compares.
            /// </summary>
            public AL4.DynAByte f_App_id;
            public AL4.DynAByte f_Authent;
            public static St_extension NoneObj_St_extension;
            public static St_extension DummyObj_St_extension;

            public St_extension() : base() {
                  f_Lines = new AL4.DynAStr();
                  f_Loop_count = new AL4.DynAInt();
                  f_App_id = new AL4.DynAByte();
                  f_Authent = new AL4.DynAByte();
            }



            /// <summary>
            /// Copies the scalars and clones the four dynamic arrays, so the copy has its own
            /// lines, counts and identifier bytes.
            /// </summary>
            public override AL4.Ref_obj Clone() {
                St_extension Result_obj = new St_extension();
                Result_obj.hard_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.weak_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.Write = Result_obj;

                Result_obj.f_Type = f_Type;
                Result_obj.f_Lines = (AL4.DynAStr)f_Lines.Clone_array();
                Result_obj.f_Loop_count = (AL4.DynAInt)f_Loop_count.Clone_array();
                Result_obj.f_Block_size = f_Block_size;
                Result_obj.f_Packed_f = f_Packed_f;
                Result_obj.f_Delay_time = f_Delay_time;
                Result_obj.f_Transp_index = f_Transp_index;
                Result_obj.f_Terminator = f_Terminator;
                Result_obj.f_Left = f_Left;
                Result_obj.f_Top = f_Top;
                Result_obj.f_Width = f_Width;
                Result_obj.f_Height = f_Height;
                Result_obj.f_Cell_w = f_Cell_w;
                Result_obj.f_Cell_h = f_Cell_h;
                Result_obj.f_Fore_i = f_Fore_i;
                Result_obj.f_Back_i = f_Back_i;
                Result_obj.f_App_id = (AL4.DynAByte)f_App_id.Clone_array();
                Result_obj.f_Authent = (AL4.DynAByte)f_Authent.Clone_array();

                return Result_obj.hard_link;
            }



            public St_extension Write {
                get {
                    return (St_extension)write;
                }
                set { write = value; }
            }


            static public AL4.Ref_obj New() {
                St_extension Result_obj = new St_extension();
                Result_obj.hard_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.weak_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.Write = Result_obj;
                Do_init_fields_simple(Result_obj);
                Do_init_fields_not_simple(Result_obj);
                return Result_obj.hard_link; }
            public static void Do_init_fields_simple(St_extension Result) {
                Result.f_Type = 0;
                Result.f_Block_size = 0;
                Result.f_Packed_f = 0;
                Result.f_Delay_time = 0;
                Result.f_Transp_index = 0;
                Result.f_Terminator = 0;
                Result.f_Left = 0;
                Result.f_Top = 0;
                Result.f_Width = 0;
                Result.f_Height = 0;
                Result.f_Cell_w = 0;
                Result.f_Cell_h = 0;
                Result.f_Fore_i = 0;
                Result.f_Back_i = 0;
            }
            public static void Do_init_fields_not_simple(St_extension Result) {
                Result.f_Lines = new AL4.DynAStr();
                Result.f_Loop_count = new AL4.DynAInt();
                Result.f_App_id = new AL4.DynAByte();
                Result.f_Authent = new AL4.DynAByte();
            }
            public static AL4.Ref_obj New_nofields() { St_extension Result_obj = new St_extension();
                Result_obj.hard_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.weak_link = new AL4.Ref_obj(Result_obj, 1);
                Result_obj.Write = Result_obj;
                return Result_obj.hard_link; }
            static public AL4.Ref_obj New_owned( AL4.Ref_obj owner ) {
                AL4.Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result;
            }

            public static void init_class_St_extension() {
                NoneObj_St_extension = (St_extension)New_nofields().Obj;
                NoneObj_St_extension.hard_link.Count = -1;
                NoneObj_St_extension.Is_NONE_object = true;
                DummyObj_St_extension = (St_extension)New_nofields().Obj;
                NoneObj_St_extension.write= DummyObj_St_extension;
            }

            public override AL4.AL4_object NONE_base_obj() {
                return null;
            }

            public override AL4.Ref_obj NONE_obj_instance() { return NoneObj_St_extension.hard_link; }
        }


        /// <summary>
        /// Starts as the None direct bitmap. M_From_stream sets it to a 1x1, 32-bit direct bitmap
        /// for the native loader, and resets it to None before the built-in decoder runs.
        /// </summary>
        public AL4.Ref_obj F_bitmap;
        // // Коментарий: Объект для хранения кадра и отдачи его пользователю на экран.
        public long F_last_frame;
        public AL4.Ref_obj F_save_bitmap;
        // Коментарий: Объект для хранения последнего показанного кадра, возможно с искажениями внесёнными в сам кадр.
        public long F_Frame;
        public bool F_Corrupted;
        // // Коментарий: нарушена последовательность кадров в  гифе.
        public AL4.DynAObjHard F_frames;
        public AL4.DynAObjHard F_all_frame_streams;
        public AL4.DynAObjHard F_all_frame_bitmaps;
        public AL4.DynAStr F_comments;
        /// <summary>
        /// Screen descriptor created fresh by Do_init_fields_not_simple for every gif.
        /// </summary>
        public AL4.Ref_obj F_Scr;
        public long F_Bits_per_pixel;
        public long F_Color_res;
        /// <summary>
        /// Global color table entries, kept apart from each frame's local f_Color_map.
        /// </summary>
        public AL4.DynAObjHard F_Color_map;
        public long F_Back_color;
        public bool F_Looping;
        public long F_Repeat_count;
        /// <summary>
        /// A St_gif_frame created with each gif; RTTI exposes it under the name frame.
        /// </summary>
        public AL4.Ref_obj F_frame_result;
        public static AL4.FixAStr DATA = new AL4.FixAStr(new string[]{ "" });

        /// <summary>
        /// The type number and the field count describe this class to generic code. The count 21
        /// must match the names and switch cases below, which use indexes 0 to 20.
        /// </summary>
        override public int RTTI_object_type() { return 13; }
        override public int RTTI_object_field_count() { return 21; }
        /// <summary>
        /// Maps an index to a field name without the F_ prefix; any index outside 0 to 20 gives an
        /// empty name.
        /// </summary>
        override public string RTTI_object_field_name(int index) {
            switch (index) {
                case 0: return "Path";
                case 1: return "bitmap";
                case 2: return "last_frame";
                case 3: return "save_bitmap";
                case 4: return "Frame";
                case 5: return "Corrupted";
                case 6: return "frames";
                case 7: return "all_frame_streams";
                case 8: return "all_frame_bitmaps";
                case 9: return "comments";
                case 10: return "Version";
                case 11: return "Scr";
                case 12: return "Bits_per_pixel";
                case 13: return "Color_res";
                case 14: return "Color_map";
                case 15: return "Back_color";
                case 16: return "Sep";
                case 17: return "Looping";
                case 18: return "Repeat_count";
                case 19: return "frame";
                case 20: return "DATA";
                default: return"";
            }
        }

        /// <summary>
        /// Returns one of five numbers per field, selected by What 0 to 4. For array fields, What 4
        /// gives the current element count; for example, index 6 with What 4 returns
        /// F_frames.Count. An unknown index or What falls through to 0.
        /// </summary>
        override public int RTTI_object_info_field(int index,int What) {
            switch (index) {
                case 0:
                    switch (What) {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 1:
                    switch (What) {
                        case 0: return 79;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 2:
                    switch (What) {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 3:
                    switch (What) {
                        case 0: return 79;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 4:
                    switch (What) {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 5:
                    switch (What) {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 6:
                    switch (What) {
                        case 0: return 122;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return F_frames.Count;
                    }
                    break;
                case 7:
                    switch (What) {
                        case 0: return 72;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return F_all_frame_streams.Count;
                    }
                    break;
                case 8:
                    switch (What) {
                        case 0: return 56;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return F_all_frame_bitmaps.Count;
                    }
                    break;
                case 9:
                    switch (What) {
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return F_comments.Count;
                    }
                    break;
                case 10:
                    switch (What) {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 11:
                    switch (What) {
                        case 0: return 123;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 12:
                    switch (What) {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 13:
                    switch (What) {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 14:
                    switch (What) {
                        case 0: return 124;
                        case 1: return 1;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return F_Color_map.Count;
                    }
                    break;
                case 15:
                    switch (What) {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 16:
                    switch (What) {
                        case 0: return 5;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 17:
                    switch (What) {
                        case 0: return 117;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 18:
                    switch (What) {
                        case 0: return 3;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 1;
                        case 4: return 0;
                    }
                    break;
                case 19:
                    switch (What) {
                        case 0: return 122;
                        case 1: return 0;
                        case 2: return 0;
                        case 3: return 0;
                        case 4: return 0;
                    }
                    break;
                case 20:
                    switch (What) {
                        case 0: return 5;
                        case 1: return 1;
                        case 2: return 1;
                        case 3: return 1;
                        case 4: return DATA.Count;
                    }
                    break;
            }
            return 0;
            }
            /// <summary>
            /// Only Path, Version and Sep have string values. Every other index gives an empty
            /// string, and Index_in_array is ignored.
            /// </summary>
            override public string RTTI_object_get_string(int index, int Index_in_array) {
                switch (index) {
                    case 0: return F_Path;
                    case 1: return"" ;
                    case 2: return"" ;
                    case 3: return"" ;
                    case 4: return"" ;
                    case 5: return"" ;
                    case 6: return"" ;
                    case 7: return"" ;
                    case 8: return"" ;
                    case 9: return"" ;
                    case 10: return F_Version;
                    case 11: return"" ;
                    case 12: return"" ;
                    case 13: return"" ;
                    case 14: return"" ;
                    case 15: return"" ;
                    case 16: return F_Sep;
                    case 17: return"" ;
                    case 18: return"" ;
                    case 19: return"" ;
                    case 20: return"" ;
                    default: return "";
                }
            }

            /// <summary>
            /// Only Corrupted (index 5) and Looping (index 17) can be set. The result is true when
            /// a field was assigned and false otherwise.
            /// </summary>
            override public bool RTTI_object_set_bool(int index, bool Value, int Index_in_array) {
                switch (index) {
                    case 0: return false;
                    case 1: return false;
                    case 2: return false;
                    case 3: return false;
                    case 4: return false;
                    case 5: F_Corrupted= Value;return true;
                    case 6: return false;
                    case 7: return false;
                    case 8: return false;
                    case 9: return false;
                    case 10: return false;
                    case 11: return false;
                    case 12: return false;
                    case 13: return false;
                    case 14: return false;
                    case 15: return false;
                    case 16: return false;
                    case 17: F_Looping= Value;return true;
                    case 18: return false;
                    case 19: return false;
                    case 20: return false;
                    default: return false;
                }
            }

            /// <summary>
            /// The assignable integer fields are last_frame, Frame, Bits_per_pixel, Color_res,
            /// Back_color and Repeat_count. Index_in_array is ignored because none of them are
            /// arrays.
            /// </summary>
            override public bool RTTI_object_set_int(int index, long Value, int Index_in_array) {
                switch (index) {
                    case 0: return false;
                    case 1: return false;
                    case 2: F_last_frame= Value;return true;
                    case 3: return false;
                    case 4: F_Frame= Value;return true;
                    case 5: return false;
                    case 6: return false;
                    case 7: return false;
                    case 8: return false;
                    case 9: return false;
                    case 10: return false;
                    case 11: return false;
                    case 12: F_Bits_per_pixel= Value;return true;
                    case 13: F_Color_res= Value;return true;
                    case 14: return false;
                    case 15: F_Back_color= Value;return true;
                    case 16: return false;
                    case 17: return false;
                    case 18: F_Repeat_count= Value;return true;
                    case 19: return false;
                    case 20: return false;
                    default: return false;
                }
            }

            /// <summary>
            /// No field of this class takes a real value, so every index returns false.
            /// </summary>
            override public bool RTTI_object_set_real(int index, double Value, int Index_in_array) {
                switch (index) {
                    case 0: return false;
                    case 1: return false;
                    case 2: return false;
                    case 3: return false;
                    case 4: return false;
                    case 5: return false;
                    case 6: return false;
                    case 7: return false;
                    case 8: return false;
                    case 9: return false;
                    case 10: return false;
                    case 11: return false;
                    case 12: return false;
                    case 13: return false;
                    case 14: return false;
                    case 15: return false;
                    case 16: return false;
                    case 17: return false;
                    case 18: return false;
                    case 19: return false;
                    case 20: return false;
                    default: return false;
                }
            }

            /// <summary>
            /// Path, Version and Sep accept strings; unknown indexes fall out of the switch and
            /// return false.
            /// </summary>
            override public bool RTTI_object_set_string(int index, string Value, int Index_in_array) {
                switch (index) {
                    case 0: F_Path= Value;return true;
                    case 1: return false;
                    case 2: return false;
                    case 3: return false;
                    case 4: return false;
                    case 5: return false;
                    case 6: return false;
                    case 7: return false;
                    case 8: return false;
                    case 9: return false;
                    case 10: F_Version= Value;return true;
                    case 11: return false;
                    case 12: return false;
                    case 13: return false;
                    case 14: return false;
                    case 15: return false;
                    case 16: F_Sep= Value;return true;
                    case 17: return false;
                    case 18: return false;
                    case 19: return false;
                    case 20: return false;
                }
                return false;
            }

            /// <summary>
            /// Do_init_fields_simple resets all three of these strings to empty; RTTI reads and
            /// writes them by index 0, 10 and 16.
            /// </summary>
            public string F_Path = "";
            public string F_Version = "";
            public string F_Sep = "";

        override public AL4.AL4_object NONE_base_obj() {
            return null;
        }

        override public AL4.Ref_obj NONE_obj_instance() { return NoneObj_C_Gif.hard_link; }

        /// <summary>
        /// Typed view of write; on the None gif it leads to DummyObj_C_Gif, as set in
        /// init_class_C_Gif.
        /// </summary>
        public C_Gif Write {
            get {
                return (C_Gif)(object)write;
            }
            set
            { write = value; }
        }

        /// <summary>
        /// Unlike the nested structures, the gif's hard link starts at count 0, while New_nofields
        /// starts it at 2. The method object's This_obj is bound before fields are initialised.
        /// </summary>
        static public AL4.Ref_obj New() {
            C_Gif Result_obj = new C_Gif();

            Result_obj.hard_link = new AL4.Ref_obj(Result_obj, 0);
            Result_obj.weak_link = new AL4.Ref_obj(Result_obj, 1);
            Result_obj.Write = Result_obj;
            // Links the method object back to this gif, so calls through Do act on this instance.
            Result_obj.Do.This_obj = Result_obj.weak_link.Obj;
            Do_init_fields_simple(Result_obj);
            Do_init_fields_not_simple(Result_obj);
            return Result_obj.hard_link;
        }


        public static void Do_init_fields_simple(C_Gif Result) {
            Result.F_Path = "";
            Result.F_last_frame = 0;
            Result.F_Frame = 0;
            Result.F_Corrupted = false;
            Result.F_Version = "";
            Result.F_Bits_per_pixel = 0;
            Result.F_Color_res = 0;
            Result.F_Back_color = 0;
            Result.F_Sep = "";
            Result.F_Looping = false;
            Result.F_Repeat_count = 0;
        }
        /// <summary>
        /// Bitmaps start as None direct bitmaps, and arrays start empty with the sentinels of their
        /// element classes. The screen descriptor and frame_result are fresh objects. Each
        /// referenced class's init_class must already have run.
        /// </summary>
        public static void Do_init_fields_not_simple(C_Gif Result) {
            Result.F_bitmap = C_Bitmap_direct.NoneObj_C_Bitmap_direct.hard_link;
            Result.F_save_bitmap = C_Bitmap_direct.NoneObj_C_Bitmap_direct.hard_link;
            Result.F_frames = new AL4.DynAObjHard(St_gif_frame.NoneObj_St_gif_frame.hard_link);
            Result.F_all_frame_streams = new AL4.DynAObjHard(C_Stream.NoneObj_C_Stream.hard_link);
            Result.F_all_frame_bitmaps = new AL4.DynAObjHard(C_Bitmap.NoneObj_C_Bitmap.hard_link);
            Result.F_comments = new AL4.DynAStr();
            Result.F_Scr = St_screen_descriptor.New();
            Result.F_Color_map = new AL4.DynAObjHard(St_color_item.NoneObj_St_color_item.hard_link);
            Result.F_frame_result = St_gif_frame.New();
        }

        /// <summary>
        /// Used only by init_class_C_Gif to build the None and dummy gifs.
        /// </summary>
        static public AL4.Ref_obj New_nofields() {
            C_Gif Result_obj = new C_Gif();
            Result_obj.hard_link = new AL4.Ref_obj(Result_obj, 2);
            Result_obj.weak_link = new AL4.Ref_obj(Result_obj, 1);
            Result_obj.Write = Result_obj;
            Result_obj.Do.This_obj = Result_obj.weak_link.Obj;
            return Result_obj.hard_link;
        }

        static public AL4.Ref_obj New_owned(AL4.Ref_obj owner) {
            AL4.Ref_obj Result = New(); Result.Obj.Owned_by(owner); return Result;
        }


        /// <summary>
        /// Besides the usual sentinel setup, the None and dummy gifs each get a Noneclass_C_Gif as
        /// their method object, in place of the Methods_C_Gif their constructor created.
        /// </summary>
        public static void init_class_C_Gif() {
            NoneObj_C_Gif = (C_Gif)New_nofields().Obj;
            NoneObj_C_Gif.hard_link.Count = -1;
            NoneObj_C_Gif.Is_NONE_object = true;
            DummyObj_C_Gif = (C_Gif)New_nofields().Obj;
            NoneObj_C_Gif.write = DummyObj_C_Gif;
            NoneObj_C_Gif.DO = new Noneclass_C_Gif(NoneObj_C_Gif);
            DummyObj_C_Gif.DO = new Noneclass_C_Gif(DummyObj_C_Gif);
        }

        public Methods_C_Gif Do {
            get {
                return (Methods_C_Gif)DO;
            }
        }

        /// <summary>
        /// Every gif gets its own Methods_C_Gif bound to itself; readers such as M_read_frames are
        /// called through it.
        /// </summary>
        public C_Gif() : base() {
            DO = new Methods_C_Gif(this);
        }




        /// <summary>
        /// Reads the global Gif_code setting and returns it as a byte when it is 0, 1 or 2. Any
        /// other stored value, negative or above 2, gives 0. For example, a stored 5 yields 0,
        /// which M_From_stream treats as trying both loaders.
        /// </summary>
        public static byte M_Gif_code() { byte Value = 0;
              long Gif_code = C_Global_var.M_Get("Gif_code"); if (Gif_code <= 2 && Gif_code >= 0) { switch ((int)Gif_code) {case 0: Value = 0;break;
            case 1: Value = 1;break;
            case 2: Value = 2;break;
            }
            } return Value;
            
        }

        /// <summary>
        /// Stores the code globally, so it affects every later M_From_stream call. No range check
        /// is done here; M_Gif_code maps bad values to 0 when reading.
        /// </summary>
        public static void M_Set_gif_code(byte X_Value) { C_Global_var.M_Set("Gif_code", X_Value);
            
        }

        /// <summary>
        /// Returns the None gif without opening anything when the path does not exist. Otherwise it
        /// reads the file into a stream and decodes it with M_From_stream. The finally block drops
        /// this method's hold on the stream.
        /// </summary>
        public static AL4.Ref_obj M_Load(string X_Path) { AL4.Ref_obj Result = NoneObj_C_Gif.hard_link;
              AL4.Ref_obj SA_stream = C_File_stream.NoneObj_C_File_stream.hard_link; try { if(!C_File_path.M_Exists(X_Path)) {return Result;}
            // Each Object_assign_hard here is followed by Ref_dec_hard on the same variable, the
            // pattern this file uses for objects returned by calls.
            AL4.AL4_object.Object_assign_hard(ref SA_stream, C_File_stream.M_Read_file_stream(X_Path).Obj); SA_stream.Ref_dec_hard();
            AL4.AL4_object.Object_assign_hard(ref Result, M_From_stream(SA_stream).Obj); Result.Ref_dec_hard();
            return Result; } finally { SA_stream.Ref_dec_hard(); }
        }

        /// <summary>
        /// Creates and constructs a new gif with an empty Path, records the stream position, then
        /// picks loaders by M_Gif_code. Codes 0 and 1 try the native animated-GIF loader into a 1x1
        /// bitmap and return at once on success. Codes 0 and 2 rewind and run the built-in decoder.
        /// With code 1, a failed native load still returns the gif holding the placeholder bitmap.
        /// </summary>
        public static AL4.Ref_obj M_From_stream(AL4.Ref_obj X_S) { AL4.Ref_obj Result = NoneObj_C_Gif.hard_link;
              AL4.Ref_obj position = C_Long_int.St_long.New(); try { AL4.AL4_object.Object_assign_hard(ref Result, New().Obj);
            ((C_Gif)Result.Obj.write).F_Path = "";
            ((C_Gif)Result.Obj).Do.CONSTRUCT();
            // The position is saved before any reading, so the built-in decoder can restart from
            // the same byte the native loader began at.
            AL4.AL4_object.Object_assign_hard(ref position, ((C_Stream)X_S.Obj).Do.M_Position().Obj); position.Ref_dec_hard();byte[] AL_126 = {0,1,}; if (AL4.AL4_system.ArrayContains(AL_126, M_Gif_code())) { 
            	AL4.AL4_object.Object_assign_hard(ref ((C_Gif)Result.Obj.write).F_bitmap, C_Bitmap_direct.M_New_bitmap_direct(1, 1, 32).Obj); ((C_Gif)Result.Obj).F_bitmap.Ref_dec_hard();
            	if (C_AL4_drawing.M_Get_animated_gif_from_stream(X_S, ((C_Bitmap_direct)((C_Gif)Result.Obj).F_bitmap.Obj).F_Handle)) {
                	return Result; } }byte[] AL_128 = {0,2,}; if (AL4.AL4_system.ArrayContains(AL_128, M_Gif_code())) { 
            	((C_Stream)X_S.Obj).Do.M_Set_pos(position, 0);
            	// Drops the placeholder bitmap and resets last_frame, so the decoder starts clean
            	// after a failed native attempt.
            	AL4.AL4_object.Object_assign_hard(ref ((C_Gif)Result.Obj.write).F_bitmap, C_Bitmap_direct.NoneObj_C_Bitmap_direct.hard_link.Obj);
            	((C_Gif)Result.Obj.write).F_last_frame = 0;
            	M_load_and_decode_gif(X_S, Result);
            	
            	}
            return Result; } finally { position.Discard_struct(); }
        }

        /// <summary>
        /// Reads the six-byte header and accepts only GIF87a or GIF89a. After storing the version
        /// it reads the screen descriptor, global color map and frames in that order, since each
        /// continues from where the previous one left the stream. M_Bitmap runs only when at least
        /// one frame was read.
        /// </summary>
        public static void M_load_and_decode_gif(AL4.Ref_obj X_In, AL4.Ref_obj X_Target) { AL4.DynAByte bytes = new AL4.DynAByte();
              // The byte buffer is emptied before the header load and cleared in finally.
              byte c = 0;string Value = ""; try {  bytes.Delete_range(0, 2147483647);
            ((C_Stream)X_In.Obj).Do.M_Load_bytes(bytes, 6);
            for (int Count = bytes.Count, Index = 0; Index < Count; Index++) {
            c = bytes.get_byte(Index);
            Value += C_Basic_types.M_As_char(c); }
            // An exact match is required; any other header returns before the target is touched,
            // so its Version stays empty and it has no frames.
            string[] AL_130 = {"GIF87a","GIF89a",};if(! AL4.AL4_system.ArrayContains(AL_130, Value)) {
            return;
            }
            ((C_Gif)X_Target.Obj.write).F_Version = Value;
            ((C_Gif)X_Target.Obj).Do.M_read_screen_descr(X_In);
            ((C_Gif)X_Target.Obj).Do.M_read_global_color_map(X_In);
            ((C_Gif)X_Target.Obj).Do.M_read_frames(X_In);
            // A stream with no frames keeps F_bitmap at None because M_Bitmap is skipped.
            if(((C_Gif)X_Target.Obj).F_frames.Count == 0) {
            return;
            }
            ((C_Gif)X_Target.Obj).Do.M_Bitmap();
            
            } finally { bytes.Clear(); }
            }

        /// <summary>
        /// Returns the smallest k from 1 to 8 with X_C &lt;= 2^k. For example, 5 gives 3 because 5
        /// is above 4 but at most 8; 2 or less gives 1; 256 gives 8. Counts above 256 match no k
        /// and return 0.
        /// </summary>
        public static long M_colors_to_bits(long X_C) { long Value = 0;
              long k = 0;long K_first = 1;long K_end = 8;K_end++; k = K_first; for (;k < K_end; k++) {
            if(X_C <= 1 << (int)k) {
            	Value = k;
            	return Value;
            } }
            
            return Value;
            }

        /// <summary>
        /// Reads one image descriptor and its data sub-blocks from X_In. The result starts as a
        /// clone of X_Source_frame, and descriptor values then overwrite position, size and flags.
        /// Every length byte and block, including the closing zero, is copied into X_Out after the
        /// leading code byte. Returns the frame, marked corrupt when a block runs past the stream
        /// end, or the None frame after an out-of-memory error.
        /// </summary>
        public static AL4.Ref_obj M_read_image_stream(AL4.Ref_obj X_In, AL4.Ref_obj X_Out, AL4.Ref_obj X_Source_frame) { AL4.Ref_obj Result = St_gif_frame.New();
              // i is reused for each color entry, and the many St_long locals hold intermediate
              // stream positions and sums; all of them are discarded in finally.
              long j = 0;long j2 = 0;AL4.Ref_obj i = St_color_item.New();byte q = 0;
            AL4.Ref_obj position = C_Long_int.St_long.New();
            AL4.Ref_obj size = C_Long_int.St_long.New();
            long cs = 0;
            AL4.Ref_obj position_0 = C_Long_int.St_long.New();
            AL4.Ref_obj sum_42089 = C_Long_int.St_long.New();
            AL4.Ref_obj size_0 = C_Long_int.St_long.New();
            AL4.Ref_obj pos_0_0 = C_Long_int.St_long.New();
            AL4.Ref_obj size_42091 = C_Long_int.St_long.New();
            AL4.Ref_obj pos_1_0 = C_Long_int.St_long.New();
            AL4.Ref_obj pos_1_42093 = C_Long_int.St_long.New();
            AL4.Ref_obj pos_1_42095 = C_Long_int.St_long.New();
            AL4.Ref_obj pos_1_42097 = C_Long_int.St_long.New();
            AL4.Ref_obj pos_1_42099 = C_Long_int.St_long.New();
            AL4.Ref_obj pos_1_42101 = C_Long_int.St_long.New();
            AL4.Ref_obj pos_1_42103 = C_Long_int.St_long.New();
            AL4.Ref_obj rest = C_Long_int.St_long.New();
            AL4.Ref_obj size_0_0 = C_Long_int.St_long.New();
            AL4.Ref_obj size_0_42105 = C_Long_int.St_long.New();
            AL4.Ref_obj size_42107 = C_Long_int.St_long.New();
            // After cloning the source frame, it reads the words for left, top, width and height,
            // then the packed byte, and tests bit 64 for interlacing.
            AL4.Ref_obj sum_42109 = C_Long_int.St_long.New(); try { AL4.AL4_object.Object_assign_hard(ref Result, ((AL4.Structure_any)X_Source_frame.Obj).Clone().Obj); Result.Ref_dec_hard();
            ((C_Geometry.St_point)((St_gif_frame)Result.Obj).f_Top_left.Obj.write).f_X = ((C_Stream)X_In.Obj).Do.M_Read_word();
            ((C_Geometry.St_point)((St_gif_frame)Result.Obj).f_Top_left.Obj.write).f_Y = ((C_Stream)X_In.Obj).Do.M_Read_word();
            ((St_gif_frame)Result.Obj.write).f_Size_w = ((C_Stream)X_In.Obj).Do.M_Read_word();
            ((St_gif_frame)Result.Obj.write).f_Size_h = ((C_Stream)X_In.Obj).Do.M_Read_word();
            ((St_gif_frame)Result.Obj.write).f_Packed_f = ((C_Stream)X_In.Obj).Do.M_Read_byte();
            ((St_gif_frame)Result.Obj.write).f_Interlaced = (((St_gif_frame)Result.Obj).f_Packed_f & 64) != 0;
            // Bit 128 means a local color table follows. Its entry count is 2 to the power of one
            // plus the low three bits; for example, low bits 2 give j = 3 and 8 entries of three
            // bytes each.
            if ((((St_gif_frame)Result.Obj).f_Packed_f & 128) != 0) {
            	j = 1 + (((St_gif_frame)Result.Obj).f_Packed_f & 7);
            	((St_gif_frame)Result.Obj.write).f_Local_colors = true;
            	// The loop runs from 1 up to 1 << j inclusive, which is exactly 1 << j iterations.
            	long Colors_first = 1;long Colors_end = 1 << (int)j;Colors_end++;
            	j2 = Colors_first;for (;j2 < Colors_end; j2++) {
                	// A fresh entry is made on each iteration, so each added color is its own
                	// object.
                	AL4.AL4_object.Object_assign_hard(ref i, St_color_item.New().Obj);
                	((St_color_item)i.Obj.write).f_R = ((C_Stream)X_In.Obj).Do.M_Read_byte();
                	((St_color_item)i.Obj.write).f_G = ((C_Stream)X_In.Obj).Do.M_Read_byte();
                	((St_color_item)i.Obj.write).f_B = ((C_Stream)X_In.Obj).Do.M_Read_byte();
                	((St_gif_frame)Result.Obj.write).f_Color_map.Add(((AL4.Structure_any)((AL4.Structure_any)i.Obj).Clone().Obj).Clone());
                	
                	} }q = ((C_Stream)X_In.Obj).Do.M_Read_byte();
            ((C_Memory_stream_contig)X_Out.Obj).Do.M_Set_capacity(1024);
            ((C_Memory_stream_contig)X_Out.Obj).Do.M_Write_byte(q);
            // The byte after the color table, the LZW minimum code size in GIF data, has just been
            // written as X_Out's first byte with capacity 1024. The bound from position to size
            // only caps the number of sub-blocks; the real exits are a zero length, stream end or
            // corruption.
            AL4.AL4_object.Object_assign_hard(ref position, ((C_Stream)X_In.Obj).Do.M_Position().Obj); position.Ref_dec_hard();
            AL4.AL4_object.Object_assign_hard(ref size, ((C_Stream)X_In.Obj).Do.M_Size().Obj); size.Ref_dec_hard();
            long Position_first = C_Long_int.M_To_int(position);long Position_end = C_Long_int.M_To_int(size);Position_end++;
            j2 = Position_first;
            for (;j2 < Position_end; j2++) {
            	// Each sub-block begins with its length byte, from 0 to 255.
            	cs = ((C_Stream)X_In.Obj).Do.M_Read_byte();
            	AL4.AL4_object.Object_assign_hard(ref position_0, ((C_Stream)X_In.Obj).Do.M_Position().Obj); position_0.Ref_dec_hard();
            	AL4.AL4_object.Object_assign_hard(ref sum_42089, C_Long_int.M__Plus1(position_0, cs).Obj); sum_42089.Ref_dec_hard();
            	AL4.AL4_object.Object_assign_hard(ref size_0, ((C_Stream)X_In.Obj).Do.M_Size().Obj); size_0.Ref_dec_hard();
            	// If the declared length would reach past the end of the input, the frame is
            	// marked corrupt and returned at once. X_Out keeps what was copied so far, and its
            	// capacity is not trimmed.
            	if (C_Long_int.M_Compare_to(sum_42089, size_0) > 0) {
                	((St_gif_frame)Result.Obj.write).f_Corrupt = true;
                	return Result; }
            	// Capacity is rounded up to a multiple of 1024 that holds the current size, the
            	// length byte and the block. For example, size 300 with cs 255 gives 556, plus
            	// 1023 is 1579, divided by 1024 is 1, so 1024; size 900 with cs 255 gives 2179 /
            	// 1024 = 2, so 2048.
            	AL4.AL4_object.Object_assign_hard(ref pos_0_0, ((C_Memory_stream_contig)X_Out.Obj).Do.M_Size().Obj); pos_0_0.Ref_dec_hard();
            	AL4.AL4_object.Object_assign_hard(ref size_42091, C_Long_int.M__Plus1(pos_0_0, 1).Obj); size_42091.Ref_dec_hard();
            	AL4.AL4_object.Object_assign_hard(ref pos_1_0, C_Long_int.M__Plus1(size_42091, cs).Obj); pos_1_0.Ref_dec_hard();
            	AL4.AL4_object.Object_assign_hard(ref pos_1_42093, C_Long_int.M__Plus1(pos_1_0, 1024).Obj); pos_1_42093.Ref_dec_hard();
            	AL4.AL4_object.Object_assign_hard(ref pos_1_42095, C_Long_int.M__Minus2(pos_1_42093, 1).Obj); pos_1_42095.Ref_dec_hard();
            	AL4.AL4_object.Object_assign_hard(ref pos_1_42097, C_Long_int.M__Divide1(pos_1_42095, 1024).Obj); pos_1_42097.Ref_dec_hard();
            	((C_Memory_stream_contig)X_Out.Obj).Do.M_Set_capacity(C_Long_int.M_To_int(pos_1_42097) * 1024);
            	((C_Memory_stream_contig)X_Out.Obj).Do.M_Write_byte((byte)cs);
            	AL4.AL4_object.Object_assign_hard(ref pos_1_42099, ((C_Stream)X_In.Obj).Do.M_Position().Obj); pos_1_42099.Ref_dec_hard();
            	AL4.AL4_object.Object_assign_hard(ref pos_1_42101, C_Long_int.M__Plus1(pos_1_42099, cs).Obj); pos_1_42101.Ref_dec_hard();
            	AL4.AL4_object.Object_assign_hard(ref pos_1_42103, ((C_Stream)X_In.Obj).Do.M_Size().Obj); pos_1_42103.Ref_dec_hard();
            	if (C_Long_int.M_Compare_to(pos_1_42101, pos_1_42103) > 0) {
                	AL4.AL4_object.Object_assign_hard(ref rest, ((C_Stream)X_In.Obj).Do.M_Size().Obj); rest.Ref_dec_hard();
                	AL4.AL4_object.Object_assign_hard(ref size_0_0, ((C_Stream)X_In.Obj).Do.M_Position().Obj); size_0_0.Ref_dec_hard();
                	AL4.AL4_object.Object_assign_hard(ref size_0_42105, C_Long_int.M__Minus1(rest, size_0_0).Obj); size_0_42105.Ref_dec_hard();
                	cs = C_Long_int.M_To_int(size_0_42105);
                	((St_gif_frame)Result.Obj.write).f_Corrupt = true;
                	} if(cs > 0) {
                	// Copies cs bytes straight from X_In into X_Out, right after the length byte.
                	AL4.AL4_object.Object_assign_hard(ref size_42107, C_Long_int.M_To_long_from_int(cs).Obj); size_42107.Ref_dec_hard();
                	((C_Memory_stream_contig)X_Out.Obj).Do.M_Copy_part_of_stream(X_In, size_42107);
                	} if(cs == 0 || ((C_Stream)X_In.Obj).Do.M_Ended()) {
                	// A zero length ends the blocks and has already been written to X_Out. After
                	// the loop, capacity is trimmed to the exact size written.
                	break;
                	} }AL4.AL4_object.Object_assign_hard(ref sum_42109, ((C_Memory_stream_contig)X_Out.Obj).Do.M_Size().Obj); sum_42109.Ref_dec_hard();
            ((C_Memory_stream_contig)X_Out.Obj).Do.M_Set_capacity(C_Long_int.M_To_int(sum_42109)); return Result;
            } catch (System.OutOfMemoryException Ex) {AL4.AL4_system.Any_exception(Ex);if(AL4.AL4_system.Recursion_counter > 1) {throw;} return C_Gif.St_gif_frame.NoneObj_St_gif_frame.hard_link;
             } finally { i.Discard_struct(); position.Discard_struct(); size.Discard_struct(); position_0.Discard_struct(); sum_42089.Discard_struct(); size_0.Discard_struct(); pos_0_0.Discard_struct(); size_42091.Discard_struct(); pos_1_0.Discard_struct(); pos_1_42093.Discard_struct(); pos_1_42095.Discard_struct(); pos_1_42097.Discard_struct(); pos_1_42099.Discard_struct(); pos_1_42101.Discard_struct(); pos_1_42103.Discard_struct(); rest.Discard_struct(); size_0_0.Discard_struct(); size_0_42105.Discard_struct(); size_42107.Discard_struct(); sum_42109.Discard_struct(); }
            
        }

        /// <summary>
        /// Packs R into bits 0 to 7, G into bits 8 to 15 and B into bits 16 to 23. For example, R
        /// 1, G 2, B 3 gives 1 + 2*256 + 3*65536 = 197121.
        /// </summary>
        public static long M_item_to_rgb(AL4.Ref_obj X_Item) {
              long Value = 0; Value = ((St_color_item)X_Item.Obj).f_R | (long)((St_color_item)X_Item.Obj).f_G << 8 | (long)((St_color_item)X_Item.Obj).f_B << 16;return Value;
        }

        /// <summary>
        /// True only for an application extension (type 3) whose eight-byte id and three-byte
        /// authentication code together read NETSCAPE2.0, and whose first sub-block starts with
        /// char 1. The repeat count is not read here; M_read_data_block already stored it in
        /// f_Loop_count.
        /// </summary>
        public static bool M_is_loop_extension(AL4.Ref_obj X_e) { bool Value = false;
              // Rejects before reading the identifier when the type is not application or the
              // first sub-block has fewer than three chars.
              byte c = 0;string s = ""; if (((St_extension)X_e.Obj).f_Type != 3 || ((St_extension)X_e.Obj).f_Lines.get_str(0).Length < 3) {
            	return Value;
            }for (int Count = ((St_extension)X_e.Obj).f_App_id.Count, Index = 0; Index < Count; Index++) {
            c = ((St_extension)X_e.Obj).f_App_id.get_byte(Index);
            s += C_Basic_types.M_As_char(c); }
            for (int Count = ((St_extension)X_e.Obj).f_Authent.Count, Index = 0; Index < Count; Index++) {
            c = ((St_extension)X_e.Obj).f_Authent.get_byte(Index);
            s += C_Basic_types.M_As_char(c); }
            if(! "NETSCAPE2.0".Equals(s)) { return Value;}Value = "\u0001".Equals(AL4.AL4_system.Single_symbol(((St_extension)X_e.Obj).f_Lines.get_str(0), 0));
            return Value;
            }

        /// <summary>
        /// Reads the label byte at the current position and fills the fields for that kind. An
        /// unknown label returns a record with f_Type 0 after consuming only the label. On
        /// out-of-memory it returns the None extension unless the recursion counter is above 1, in
        /// which case it rethrows.
        /// </summary>
        public static AL4.Ref_obj M_read_extension(AL4.Ref_obj X_In) { AL4.Ref_obj Result = St_extension.New();
              byte c = 0;long j = 0; try {c = ((C_Stream)X_In.Obj).Do.M_Read_byte();
            switch (c) {
            	// Graphic control has a fixed layout: block size, packed byte, 16-bit delay,
            	// transparent index and terminator. No sub-blocks are read for it.
            	case 249:
                ((St_extension)Result.Obj.write).f_Type = 1;
                ((St_extension)Result.Obj.write).f_Block_size = ((C_Stream)X_In.Obj).Do.M_Read_byte();
                ((St_extension)Result.Obj.write).f_Packed_f = ((C_Stream)X_In.Obj).Do.M_Read_byte();
                ((St_extension)Result.Obj.write).f_Delay_time = ((C_Stream)X_In.Obj).Do.M_Read_word();
                ((St_extension)Result.Obj.write).f_Transp_index = ((C_Stream)X_In.Obj).Do.M_Read_byte();
                ((St_extension)Result.Obj.write).f_Terminator = ((C_Stream)X_In.Obj).Do.M_Read_byte();
                
                break;
            	// Plain text reads a block size, four words of position and size, four bytes of
            	// cell size and colors, then its text sub-blocks.
            	case 1:
                ((St_extension)Result.Obj.write).f_Type = 2;
                ((St_extension)Result.Obj.write).f_Block_size = ((C_Stream)X_In.Obj).Do.M_Read_byte();
                ((St_extension)Result.Obj.write).f_Left = ((C_Stream)X_In.Obj).Do.M_Read_word();
                ((St_extension)Result.Obj.write).f_Top = ((C_Stream)X_In.Obj).Do.M_Read_word();
                ((St_extension)Result.Obj.write).f_Width = ((C_Stream)X_In.Obj).Do.M_Read_word();
                ((St_extension)Result.Obj.write).f_Height = ((C_Stream)X_In.Obj).Do.M_Read_word();
                ((St_extension)Result.Obj.write).f_Cell_w = ((C_Stream)X_In.Obj).Do.M_Read_byte();
                ((St_extension)Result.Obj.write).f_Cell_h = ((C_Stream)X_In.Obj).Do.M_Read_byte();
                ((St_extension)Result.Obj.write).f_Fore_i = ((C_Stream)X_In.Obj).Do.M_Read_byte();
                ((St_extension)Result.Obj.write).f_Back_i = ((C_Stream)X_In.Obj).Do.M_Read_byte();
                // f_Loop_count gets one entry per text block too, which keeps it the same length
                // as f_Lines.
                M_read_data_block(((St_extension)Result.Obj).f_Lines, ((St_extension)Result.Obj).f_Loop_count, X_In);
                
                break;
            	// Application reads a block size, eight id bytes (j from 0 to 7) and three
            	// authentication bytes (j from 0 to 2), then its sub-blocks. For a NETSCAPE2.0
            	// block, the first sub-block's count lands in f_Loop_count at index 0.
            	case 255:
                ((St_extension)Result.Obj.write).f_Type = 3;
                ((St_extension)Result.Obj.write).f_Block_size = ((C_Stream)X_In.Obj).Do.M_Read_byte();long App_id_first = 0;long App_id_end = 7;App_id_end++;
                j = App_id_first;
                for (;j < App_id_end; j++) {
                	((St_extension)Result.Obj.write).f_App_id.Add(((C_Stream)X_In.Obj).Do.M_Read_byte()); }long Authent_first = 0;long Authent_end = 2;Authent_end++;
                j = Authent_first;
                for (;j < Authent_end; j++) {
                	((St_extension)Result.Obj.write).f_Authent.Add(((C_Stream)X_In.Obj).Do.M_Read_byte()); }M_read_data_block(((St_extension)Result.Obj).f_Lines, ((St_extension)Result.Obj).f_Loop_count, X_In);
                
                break;
            	// A comment extension has only sub-blocks, each stored as one string in f_Lines.
            	case 254:
                ((St_extension)Result.Obj.write).f_Type = 4;
                M_read_data_block(((St_extension)Result.Obj).f_Lines, ((St_extension)Result.Obj).f_Loop_count, X_In);
                
                break;
            }
            return Result;
            } catch (System.OutOfMemoryException Ex) {AL4.AL4_system.Any_exception(Ex);if(AL4.AL4_system.Recursion_counter > 1) {throw;} return C_Gif.St_extension.NoneObj_St_extension.hard_link;
             } }

        /// <summary>
        /// Reads length-prefixed sub-blocks until a zero length or stream end. Each block becomes
        /// one string in X_Lines, and X_Loop_count gets bytes 1 and 2 as a low-first 16-bit number,
        /// or 0 for blocks under three bytes. For example, bytes 1, 5, 0 give 5 and bytes 1, 0, 1
        /// give 256. On out-of-memory, both lists keep what was already added.
        /// </summary>
        public static void M_read_data_block(AL4.ArrayStr X_Lines, AL4.ArrayInt X_Loop_count, AL4.Ref_obj X_In) { long j = 0;
              AL4.Ref_obj position = C_Long_int.St_long.New();
              AL4.Ref_obj size = C_Long_int.St_long.New();
              long i = 0;
              AL4.DynAByte bytes = new AL4.DynAByte();
              string s = "";byte c = 0; try { AL4.AL4_object.Object_assign_hard(ref position, ((C_Stream)X_In.Obj).Do.M_Position().Obj); position.Ref_dec_hard();
            AL4.AL4_object.Object_assign_hard(ref size, ((C_Stream)X_In.Obj).Do.M_Size().Obj); size.Ref_dec_hard();
            // Iterations are bounded by the remaining byte count plus one; each block consumes at
            // least its length byte, so this bound is never the reason to stop before the data
            // ends.
            long Position_first = C_Long_int.M_To_int(position);long Position_end = C_Long_int.M_To_int(size);Position_end++;
            j = Position_first;
            for (;j < Position_end; j++) {
            	i = ((C_Stream)X_In.Obj).Do.M_Read_byte();
            	if (i == 0 || ((C_Stream)X_In.Obj).Do.M_Ended()) {
                	break;
            	}
            	// Empties the buffer so M_Load_bytes starts from nothing for each block.
            	bytes.Delete_range(0, 2147483647);
            	((C_Stream)X_In.Obj).Do.M_Load_bytes(bytes, i);
            	s = "";for (int Count = bytes.Count, Index = 0; Index < Count; Index++) {
            	c = bytes.get_byte(Index);
            	s += C_Basic_types.M_As_char(c); }
            	X_Lines.Add(s);
            	// The value is computed from the raw bytes rather than the string, so it does not
            	// depend on how M_As_char maps bytes.
            	X_Loop_count.Add(bytes.Count >= 3 ? bytes.get_byte(1) | bytes.get_byte(2) << 8 : 0);
            	} } catch (System.OutOfMemoryException Ex) {AL4.AL4_system.Any_exception(Ex);if(AL4.AL4_system.Recursion_counter > 1) {throw;} return;
             } finally { position.Discard_struct(); size.Discard_struct(); bytes.Clear(); }
            }

        /// <summary>
        /// Returns .png when the lowercased platform info contains linux, and .bmp otherwise.
        /// </summary>
        public static string M_save_ext() { string Result = "";
            if ("linux".Length>0 && (C_String_functions.M_Lower(C_System_functions.M_Platform_info()).IndexOf("linux") >= 0)) {
            	Result = ".png";
            	} else {
            	Result = ".bmp";
            	}
            
            return Result;
            }

        /// <summary>
        /// Both checks ask the drawing layer whether it supports the GIF format; they say nothing
        /// about the built-in decoder above.
        /// </summary>
        public static bool M_Can_load() { bool Result = false;
            Result = C_AL4_drawing.M_Can_load_bitmap_fmt("GIF");
            return Result;
            }

        public static bool M_Can_save() { bool Result = false;
            Result = C_AL4_drawing.M_Can_save_bitmap_fmt("GIF");
            return Result;
            }

        /// <summary>
        /// Passes the bitmap's handle and the path to the drawing layer and returns its success
        /// flag; X_B must hold a C_Bitmap.
        /// </summary>
        public static bool M_To_file(AL4.Ref_obj X_B, string X_Path) { bool Result = false;
            Result = C_AL4_drawing.M_Save_bitmap_gif(((C_Bitmap)X_B.Obj).F_Handle, X_Path);
            return Result;
            }

        /// <summary>
        /// Same as M_To_file, but writes into the stream X_S instead of a path.
        /// </summary>
        public static bool M_To_stream(AL4.Ref_obj X_B, AL4.Ref_obj X_S) { bool Result = false;
            Result = C_AL4_drawing.M_Save_to_stream_gif(((C_Bitmap)X_B.Obj).F_Handle, X_S);
            return Result;
            }


    }
}
