using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using AL4;
using AL4_project;
using SixLabors.ImageSharp.Formats;
using SixLabors.ImageSharp.Formats.Jpeg;
using SixLabors.ImageSharp.Formats.Webp;
using Xunit;
using Sharp = SixLabors.ImageSharp;

namespace Zoomer6.Tests
{
    // Image formats, through C_Image as the collage opens (M_Provide_size, M_Load_bitmap, M_Load_image_or_thumb) and
    // saves (M_Save) them. Each file is made here from a known picture of 5 x 3 pixels (or one 8 times as large).
    public class Format_tests : IDisposable
    {
        const int W = 5, H = 3;
        static readonly int[] Picture = {   // 0xRRGGBB, a row with a run, colours from the web palette
            0xFF0000, 0x00FF00, 0x0000FF, 0xFFFFFF, 0x000000,
            0xFF9900, 0xFF9900, 0xFF9900, 0xFF9900, 0xFF9900,
            0x0066CC, 0x333333, 0x999999, 0x99CCFF, 0xFF00FF };
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "z6formats" + Guid.NewGuid().ToString("N"))).FullName;

        public Format_tests() { Program_start.Init(); }
        public void Dispose() { Directory.Delete(dir, true); }

        static int Px(int x, int y, int scale = 1) { return Picture[y / scale * W + x / scale]; }
        static byte R(int c) { return (byte)(c >> 16); }
        static byte G(int c) { return (byte)(c >> 8); }
        static byte B(int c) { return (byte)c; }

        string File_of(string name, byte[] bytes) { string p = Path.Combine(dir, name); File.WriteAllBytes(p, bytes); return p; }
        string Encode(string name, int scale, IImageEncoder encoder)
        {
            using (var img = new Sharp.Image<Sharp.PixelFormats.Rgba32>(W * scale, H * scale))
            {
                for (int y = 0; y < H * scale; y++)
                    for (int x = 0; x < W * scale; x++) { int c = Px(x, y, scale); img[x, y] = new Sharp.PixelFormats.Rgba32(R(c), G(c), B(c)); }
                string p = Path.Combine(dir, name);
                Sharp.ImageExtensions.Save(img, p, encoder);
                return p;
            }
        }

        static Ref_obj New_image(string path)
        {
            Ref_obj im = C_Image.NoneObj_C_Image.hard_link;
            AL4_object.Object_assign_hard(ref im, C_Image.New().Obj);
            ((C_Image)im.Obj.write).F_File_path = path;
            return im;
        }
        static Bitmap Bitmap_of(Ref_obj bitmap) { return AL4Form.All_bitmaps[(int)((C_Bitmap)bitmap.Obj).F_Handle].Bmp; }
        static Bitmap Loaded(C_Image c) { return Bitmap_of(AL4_system.Is_none(c.F_Gif) ? c.F_Bitmap : ((C_Gif)c.F_Gif.Obj).Do.M_Bitmap()); }
        static void Same_colour(int rgb, Color c, int tolerance, string what)
        {
            Assert.True(c.A == 255 && Math.Abs(c.R - R(rgb)) <= tolerance && Math.Abs(c.G - G(rgb)) <= tolerance && Math.Abs(c.B - B(rgb)) <= tolerance,
                what + ": " + c + " is not #" + rgb.ToString("X6"));
        }

        // Opens the file as the collage does: the size from the header (or none, for formats whose header is not read),
        // then the image; checks its size and the centre of each pixel of the picture.
        void Opens_as_picture(string path, int scale, int tolerance = 0, bool header_read = true)
        {
            C_Image c = (C_Image)New_image(path).Obj;
            c.Do.M_Provide_size(1000, 1000);
            Assert.False(c.F_Bad, path);
            Assert.Equal(header_read ? new long[] { W * scale, H * scale } : new long[] { 0, 0 }, new[] { c.F_Width, c.F_Height });
            c.Do.M_Load_bitmap();
            Assert.Equal(new long[] { W * scale, H * scale }, new[] { c.F_Width, c.F_Height });
            Bitmap b = Loaded(c);
            for (int y = 0; y < H; y++)
                for (int x = 0; x < W; x++) Same_colour(Px(x, y), b.GetPixel(x * scale + scale / 2, y * scale + scale / 2), tolerance, Path.GetFileName(path) + " " + x + "," + y);
        }

        [Fact]
        public void Jpeg_png_bmp_gif_and_tiff_open_through_gdiplus()
        {
            Opens_as_picture(Encode("a.jpg", 8, new JpegEncoder { Quality = 95, ColorType = JpegColorType.YCbCrRatio444 }), 8, 6);
            Opens_as_picture(Encode("a.png", 8, new Sharp.Formats.Png.PngEncoder()), 8);
            Opens_as_picture(Encode("a.bmp", 8, new Sharp.Formats.Bmp.BmpEncoder()), 8);
            Opens_as_picture(Encode("a.gif", 8, new Sharp.Formats.Gif.GifEncoder()), 8);
            Opens_as_picture(Encode("a.tif", 8, new Sharp.Formats.Tiff.TiffEncoder()), 8);
        }

        // A 32-bit icon: the directory, one entry, a bitmap of twice the height (bottom-up BGRA, then the AND mask).
        static byte[] Icon_bytes(bool cursor)
        {
            var a = new List<byte> { 0, 0, (byte)(cursor ? 2 : 1), 0, 1, 0, W, H, 0, 0, (byte)(cursor ? 2 : 1), 0, (byte)(cursor ? 1 : 32), 0 };
            int size = 40 + W * H * 4 + H * 4;
            a.AddRange(BitConverter.GetBytes(size).Concat(BitConverter.GetBytes(22)));
            a.AddRange(new[] { 40, W, 2 * H }.SelectMany(BitConverter.GetBytes).Concat(new byte[] { 1, 0, 32, 0 }).Concat(new byte[24]));
            for (int y = H - 1; y >= 0; y--)
                for (int x = 0; x < W; x++) a.AddRange(new[] { B(Px(x, y)), G(Px(x, y)), R(Px(x, y)), (byte)255 });
            a.AddRange(new byte[H * 4]);
            return a.ToArray();
        }

        [Fact]
        public void Icons_and_cursors_open()
        {
            Opens_as_picture(File_of("a.ico", Icon_bytes(false)), 1);
            Opens_as_picture(File_of("a.cur", Icon_bytes(true)), 1);
        }

        [Fact]
        public void Thumbnails_of_jpeg_and_png_are_read_reduced()
        {
            foreach (string p in new[] { Encode("t.jpg", 8, new JpegEncoder { Quality = 95, ColorType = JpegColorType.YCbCrRatio444 }), Encode("t.png", 8, new Sharp.Formats.Png.PngEncoder()) })
            {
                C_Image c = (C_Image)New_image(p).Obj;
                c.Do.M_Provide_size(1, 1);
                c.Do.M_Load_image_or_thumb(2, 1);   // a tile of 2 x 1: the image at 1/8 is enough
                Assert.True(AL4_system.Is_none(c.F_Bitmap));
                Bitmap t = Bitmap_of(c.F_Thumb);
                Assert.Equal(new[] { W, H }, new[] { t.Width, t.Height });
                for (int y = 0; y < H; y++)
                    for (int x = 0; x < W; x++) Same_colour(Px(x, y), t.GetPixel(x, y), 8, p + " " + x + "," + y);
            }
        }

        [Fact]
        public void Webp_and_tga_open_through_imagesharp()
        {
            Opens_as_picture(Encode("a.webp", 1, new WebpEncoder { FileFormat = WebpFileFormatType.Lossless }), 1, 0, false);
            var tga = new List<byte> { 0, 0, 2, 0, 0, 0, 0, 0, 0, 0, 0, 0, W, 0, H, 0, 24, 0 };   // truecolour, origin bottom left
            for (int y = H - 1; y >= 0; y--)
                for (int x = 0; x < W; x++) tga.AddRange(new[] { B(Px(x, y)), G(Px(x, y)), R(Px(x, y)) });
            Opens_as_picture(File_of("a.tga", tga.ToArray()), 1);
        }

        static byte[] Be(int v, int n) { return Enumerable.Range(0, n).Select(i => (byte)(v >> 8 * (n - 1 - i))).ToArray(); }
        // PackBits: a run as (1 - n, byte), a single byte as a literal (0, byte)
        static byte[] Pack_bits(IEnumerable<byte> row)
        {
            var a = row.ToArray(); var o = new List<byte>();
            for (int i = 0, n; i < a.Length; i += n)
            {
                for (n = 1; i + n < a.Length && a[i + n] == a[i]; n++) { }
                o.Add((byte)(n > 1 ? 1 - n : 0)); o.Add(a[i]);
            }
            return o.ToArray();
        }
        // RGB, or RGB + transparency (the layer count -1 says the 4th channel is the transparency of the merged image);
        // 8 or 16 bits a sample
        static byte[] Psd_bytes(bool rle, bool alpha, int depth)
        {
            int ch = alpha ? 4 : 3;
            var a = new List<byte>(Encoding.ASCII.GetBytes("8BPS").Concat(Be(1, 2)).Concat(new byte[6]).Concat(Be(ch, 2)).Concat(Be(H, 4)).Concat(Be(W, 4)).Concat(Be(depth, 2)).Concat(Be(3, 2)));
            a.AddRange(new byte[8]);   // colour mode data, image resources
            a.AddRange(alpha ? Be(6, 4).Concat(Be(2, 4)).Concat(Be(-1, 2)) : Be(0, 4));
            Func<int, int, byte> sample = (c, p) => c == 3 ? (byte)(p == 0 ? 0 : 255) : (byte)(Picture[p] >> 16 - 8 * c);
            var rows = Enumerable.Range(0, ch * H).Select(r => Enumerable.Range(0, W).SelectMany(x => new[] { sample(r / H, r % H * W + x), (byte)0x5A }.Take(depth / 8))).ToList();
            a.AddRange(Be(rle ? 1 : 0, 2));
            if (rle) a.AddRange(rows.SelectMany(r => Be(Pack_bits(r).Length, 2)).Concat(rows.SelectMany(Pack_bits)));
            else a.AddRange(rows.SelectMany(r => r));
            return a.ToArray();
        }

        [Fact]
        public void Psd_merged_image_opens_raw_and_rle_in_8_and_16_bits()
        {
            foreach (int depth in new[] { 8, 16 })
            {
                Opens_as_picture(File_of("raw" + depth + ".psd", Psd_bytes(false, false, depth)), 1);
                string p = File_of("rle" + depth + ".psd", Psd_bytes(true, true, depth));
                C_Image c = (C_Image)New_image(p).Obj;
                c.Do.M_Load_bitmap();
                Bitmap b = Loaded(c);
                Assert.Equal(0, b.GetPixel(0, 0).A);
                for (int i = 1; i < W * H; i++) Same_colour(Picture[i], b.GetPixel(i % W, i / W), 0, p + " " + i);
            }
        }

        // ZSoft RLE: a run, or a byte of 0xC0 and above, as (0xC0 + n, byte)
        static IEnumerable<byte> Pcx_rle(byte[] line)
        {
            for (int i = 0, n; i < line.Length; i += n)
            {
                for (n = 1; i + n < line.Length && line[i + n] == line[i] && n < 63; n++) { }
                if (n > 1 || line[i] >= 0xC0) yield return (byte)(0xC0 | n);
                yield return line[i];
            }
        }
        static byte[] Pcx_bytes(bool paletted)
        {
            int planes = paletted ? 1 : 3, bpl = W + 1;   // rows of an even length
            var colours = Picture.Distinct().ToList();
            var a = new byte[128];
            a[0] = 10; a[1] = 5; a[2] = 1; a[3] = 8; a[8] = W - 1; a[10] = H - 1; a[65] = (byte)planes; a[66] = (byte)bpl; a[68] = 1;
            var o = new List<byte>(a);
            for (int y = 0; y < H; y++)
            {
                var line = new byte[planes * bpl];
                for (int x = 0; x < W; x++)
                    if (paletted) line[x] = (byte)colours.IndexOf(Px(x, y));
                    else { line[x] = R(Px(x, y)); line[bpl + x] = G(Px(x, y)); line[2 * bpl + x] = B(Px(x, y)); }
                o.AddRange(Pcx_rle(line));
            }
            if (paletted) o.AddRange(new byte[] { 12 }.Concat(colours.SelectMany(c => new[] { R(c), G(c), B(c) })).Concat(new byte[768 - 3 * colours.Count]));
            return o.ToArray();
        }

        [Fact]
        public void Pcx_paletted_and_24_bit_open()
        {
            Opens_as_picture(File_of("8.pcx", Pcx_bytes(true)), 1);
            Opens_as_picture(File_of("24.pcx", Pcx_bytes(false)), 1);
        }

        [Fact]
        public void Pcd_base_image_opens_as_rgb_and_portrait_turned_upright()
        {
            // Base image at 0x30000, pairs of rows: Y of both, C1 and C2 at half width. Left: grey, luma 100 and 50 in
            // the two rows; right: luma 76, chroma 110 and 220 (a red).
            var a = new byte[0x30000 + 768 * 512 * 3 / 2];
            for (int pair = 0; pair < 256; pair++)
            {
                int at = 0x30000 + pair * 768 * 3;
                for (int x = 0; x < 768; x++) { a[at + x] = (byte)(x < 384 ? 100 : 76); a[at + 768 + x] = (byte)(x < 384 ? 50 : 76); }
                for (int x = 0; x < 384; x++) { a[at + 1536 + x] = (byte)(x < 192 ? 156 : 110); a[at + 1920 + x] = (byte)(x < 192 ? 137 : 220); }
            }
            C_Image c = (C_Image)New_image(File_of("a.pcd", a)).Obj;
            c.Do.M_Provide_size(1000, 1000);
            Assert.False(c.F_Bad);
            c.Do.M_Load_bitmap();
            Assert.Equal(new long[] { 768, 512 }, new[] { c.F_Width, c.F_Height });
            Bitmap b = Loaded(c);
            Same_colour(0x888888, b.GetPixel(10, 300), 0, "even row");   // 1.3584 * 100
            Same_colour(0x444444, b.GetPixel(10, 301), 0, "odd row");    // 1.3584 * 50
            Same_colour(0xFE2E01, b.GetPixel(500, 300), 1, "red");

            a[0x0E02] = 1;   // a portrait, stored turned right: a quarter turn to the left, the left half to the bottom
            c = (C_Image)New_image(File_of("portrait.pcd", a)).Obj;
            c.Do.M_Load_bitmap();
            Assert.Equal(new long[] { 512, 768 }, new[] { c.F_Width, c.F_Height });
            b = Loaded(c);
            Same_colour(0xFE2E01, b.GetPixel(300, 100), 1, "red at the top");
            Same_colour(0x888888, b.GetPixel(300, 700), 0, "even row, now a column");
        }

        [Fact]
        public void Xpm_opens_with_hex_named_and_no_colour()
        {
            string xpm = "/* XPM */\nstatic char *a[] = {\n/* columns rows colours chars-per-pixel */\n\"3 2 4 2 \",\n" +
                "\"   c None\",\n\".. c #FF0000\",\n\"/* c green\",\n\"Ab s sky c #00008080FFFF\",\n/* pixels */\n\"..  /*\",\n\"Ab..  \"\n};\n";
            C_Image c = (C_Image)New_image(File_of("a.xpm", Encoding.ASCII.GetBytes(xpm))).Obj;
            c.Do.M_Provide_size(1000, 1000);
            Assert.False(c.F_Bad);
            c.Do.M_Load_bitmap();
            Assert.Equal(new long[] { 3, 2 }, new[] { c.F_Width, c.F_Height });
            Bitmap b = Loaded(c);
            Same_colour(0xFF0000, b.GetPixel(0, 0), 0, "#hex");
            Same_colour(0x00FF00, b.GetPixel(2, 0), 0, "green of X11");
            Same_colour(0x0080FF, b.GetPixel(0, 1), 0, "16 bits a colour");
            Assert.Equal(0, b.GetPixel(1, 0).A);
            Assert.Equal(0, b.GetPixel(2, 1).A);
        }

        [Fact]
        public void Damaged_files_open_as_no_picture_alone_and_as_tiles()
        {
            byte[] text = Encoding.ASCII.GetBytes("not a picture, only text");
            var files = new Dictionary<string, byte[]> {
                { "string.xpm", Encoding.ASCII.GetBytes("/* XPM */\n\"3 2 1 1\",\n\"a c #FF0000\",\n\"aaa\",\n\"aa") },   // unclosed
                { "comment.xpm", Encoding.ASCII.GetBytes("/* XPM */\n\"3 2 1 1\",\n/* colours") },
                { "text.ico", text }, { "text.cur", text },
                { "cut.cur", Icon_bytes(true).Take(22).ToArray() },   // the entry, not its image
                { "cut.tga", new byte[] { 0, 0, 10, 0, 0, 0, 0, 0, 0, 0, 0, 0, W, 0, H, 0, 24, 0 } },   // RLE, cut after the header
                { "wide.tga", new byte[] { 0, 0, 2, 0, 0, 0, 0, 0, 0, 0, 0, 0, 0xFF, 0xFF, H, 0, 24, 0, 1, 2, 3 } } };
            foreach (var f in files)
            {
                string p = File_of(f.Key, f.Value);
                C_Image alone = (C_Image)New_image(p).Obj, tile = (C_Image)New_image(p).Obj;
                alone.Do.M_Provide_size(1000, 1000);
                alone.Do.M_Load_bitmap();
                tile.Do.M_Provide_size(1, 1);
                tile.Do.M_Load_image_or_thumb(2, 1);
                foreach (C_Image c in new[] { alone, tile })   // no bitmap, or the empty one of an icon
                    Assert.True(((C_Bitmap)c.F_Bitmap.Obj).F_Handle == 0 || Loaded(c).Width <= 1, f.Key);
            }
        }

        [Fact]
        public void Saves_in_every_format_of_the_save_dialog()
        {
            Ref_obj im = New_image(Encode("src.png", 8, new Sharp.Formats.Png.PngEncoder()));
            // the kind of file by its first bytes; libgdiplus writes a GIF in 5 bits a colour; JPEG and WebP are lossy
            foreach (var (ext, magic, tolerance) in new[] { (".bmp", "BM", 0), (".png", "\x89PNG", 0), (".gif", "GIF8", 8), (".jpg", "\xFF\xD8\xFF", 24), (".jpeg", "\xFF\xD8\xFF", 24), (".webp", "RIFF", 24) })
            {
                string p = Path.Combine(dir, "saved" + ext);
                Assert.True(((C_Image)im.Obj).Do.M_Save(C_Form.NoneObj_C_Form.hard_link, p), ext);
                Assert.StartsWith(magic, Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(p)));
                Opens_as_picture(p, 8, tolerance, ext != ".webp");
            }
        }

        [Fact]
        public void Collage_lists_the_formats_that_open_and_the_save_dialog_those_that_save()
        {
            foreach (string ext in "jpg jpeg png gif bmp tif tiff ico cur webp tga psd pcx pcd xpm".Split(' '))
                Assert.True(C_Additional_collage.M_Can_load_file("/p/a." + ext), ext);
            Assert.True(C_Additional_collage.M_Can_load_file("/p/a.psd.part"));
            Assert.False(C_Additional_collage.M_Can_load_file("/p/a.txt"));
            foreach (string ext in "JPG JPEG PNG GIF BMP WEBP".Split(' ')) Assert.True(C_Bitmap.M_Can_save_format(ext), ext);
        }
    }
}
