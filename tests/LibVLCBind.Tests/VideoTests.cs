/*
 * Tests the video bindings while the fixture clip plays: size, cursor, scale, aspect and crop;
 * video and subtitle tracks; teletext; snapshots; and the marquee, logo and adjust filters. Output
 * number 0 is the clip's video output, and asking for output 5 exercises the error paths. Strings
 * that are set are read back through Vlc.Take.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using com.prilaria.LibVLCBind.Hooks;
using Xunit;

namespace com.prilaria.LibVLCBind.Tests
{
    [Collection ("libVLC")]
    public class VideoTests
    {
        readonly MediaFixture media;

        public VideoTests (MediaFixture media) => this.media = media;

        [Fact]
        public void SizeScaleAspectAndCropReadBack ()
        {
            using var vlc = new Vlc (media.Clip);
            vlc.Play ();
            // width and height need a starting value because they are assigned only inside the
            // lambda and read afterwards; x and y are never read, so they need none.
            UInt32 width = 0, height = 0;
            Int32 x, y;
            // get_size fails until the video output exists, so it is polled; 0 means the size was
            // read.
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_video_get_size (vlc.Player, 0, out width, out height) == 0));
            Assert.Equal ((320u, 240u), (width, height));
            // Output 5 does not exist, so get_size and get_cursor return -1.
            Assert.Equal (-1, NativeMethods.libvlc_video_get_size (vlc.Player, 5, out width, out height));
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_video_get_cursor (vlc.Player, 0, out x, out y) == 0));
            Assert.Equal (-1, NativeMethods.libvlc_video_get_cursor (vlc.Player, 5, out x, out y));
            NativeMethods.libvlc_video_set_scale (vlc.Player, 0.5f);
            Assert.Equal (0.5f, NativeMethods.libvlc_video_get_scale (vlc.Player));
            // Before any aspect ratio is set, the getter returns null.
            Assert.Null (Vlc.Take (NativeMethods.libvlc_video_get_aspect_ratio (vlc.Player)));
            NativeMethods.libvlc_video_set_aspect_ratio (vlc.Player, "16:9");
            Assert.Equal ("16:9", Vlc.Take (NativeMethods.libvlc_video_get_aspect_ratio (vlc.Player)));
            // Crop geometry in the form WxH+X+Y reads back as the same text.
            NativeMethods.libvlc_video_set_crop_geometry (vlc.Player, "100x100+10+10");
            Assert.Equal ("100x100+10+10", Vlc.Take (NativeMethods.libvlc_video_get_crop_geometry (vlc.Player)));
        }

        [Fact]
        public void VideoTracksAreListedAndSelected ()
        {
            using var vlc = new Vlc (media.Clip);
            vlc.Play ();
            // The first of the two tracks is "-1:Disable", as asserted below; the second is the
            // clip's video stream.
            Assert.Equal (2, NativeMethods.libvlc_video_get_track_count (vlc.Player));
            List<String> tracks = Vlc.Descriptions (NativeMethods.libvlc_video_get_track_description (vlc.Player));
            Assert.Equal ("-1:Disable", tracks[0]);
            Int32 id = Int32.Parse (tracks[1].Split (':')[0]);
            Assert.Equal (id, NativeMethods.libvlc_video_get_track (vlc.Player));
            // -1 disables video, and an unknown id such as 99 is rejected with -1.
            Assert.Equal (0, NativeMethods.libvlc_video_set_track (vlc.Player, -1));
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_video_get_track (vlc.Player) == -1));
            Assert.Equal (-1, NativeMethods.libvlc_video_set_track (vlc.Player, 99));
        }

        [Fact]
        public void SubtitlesAreSelectedAddedAndDelayed ()
        {
            using var vlc = new Vlc (media.Clip);
            vlc.Play ();
            // No subtitle shows at the start, so spu is -1 even though the clip carries an srt
            // track.
            Assert.Equal (-1, NativeMethods.libvlc_video_get_spu (vlc.Player));
            Int32 count = NativeMethods.libvlc_video_get_spu_count (vlc.Player);
            List<String> spus = Vlc.Descriptions (NativeMethods.libvlc_video_get_spu_description (vlc.Player));
            Assert.Equal (count, spus.Count);
            // The id comes from the second description, the text before its colon.
            UInt32 id = UInt32.Parse (spus[1].Split (':')[0]);
            Assert.Equal (0, NativeMethods.libvlc_video_set_spu (vlc.Player, id));
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_video_get_spu (vlc.Player) == id));
            // Here success is nonzero, unlike the setters that return 0; the loaded file then
            // shows up as one more spu track.
            Assert.NotEqual (0, NativeMethods.libvlc_video_set_subtitle_file (vlc.Player, media.Subtitle));
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_video_get_spu_count (vlc.Player) == count + 1));
            // The delay is in microseconds, so 250000 is a quarter second.
            Assert.Equal (0, NativeMethods.libvlc_video_set_spu_delay (vlc.Player, 250000));
            Assert.Equal (250000, NativeMethods.libvlc_video_get_spu_delay (vlc.Player));
        }

        [Fact]
        public void TeletextPageReadsBack ()
        {
            using var vlc = new Vlc (media.Clip);
            vlc.Play ();
            NativeMethods.libvlc_video_set_teletext (vlc.Player, 100);
            Assert.Equal (100, NativeMethods.libvlc_video_get_teletext (vlc.Player));
            // The page still reads 100 after the toggle.
            NativeMethods.libvlc_toggle_teletext (vlc.Player);
            Assert.Equal (100, NativeMethods.libvlc_video_get_teletext (vlc.Player));
        }

        [Fact]
        public void SnapshotKeepsTheAspectRatio ()
        {
            using var vlc = new Vlc (media.Clip);
            vlc.Play ();
            String png = Path.Combine (media.Dir, "snapshot.png");
            // Width 160 with height 0 keeps the source's 4:3 shape, so the 320x240 frame becomes
            // 160x120; 0 means the PNG was written.
            Assert.Equal (0, NativeMethods.libvlc_video_take_snapshot (vlc.Player, 0, png, 160, 0));
            // PNG stores width and height big-endian in four bytes each, right after the 8-byte
            // signature and the IHDR length and type; only the low two bytes are read.
            byte[] header = File.ReadAllBytes (png);
            Assert.Equal ((160, 120), (header[19] + 256 * header[18], header[23] + 256 * header[22])); // IHDR width, height
            Assert.Equal (-1, NativeMethods.libvlc_video_take_snapshot (vlc.Player, 5, png, 0, 0));
        }

        [Fact]
        public void OverlaysAndFiltersReadBack ()
        {
            using var vlc = new Vlc (media.Clip);
            vlc.Play ();
            NativeMethods.libvlc_video_set_marquee_int (vlc.Player, 0, 1); // libvlc_marquee_Enable
            NativeMethods.libvlc_video_set_marquee_string (vlc.Player, 1, "Hello"); // libvlc_marquee_Text
            Assert.Equal ("Hello", Vlc.Take (NativeMethods.libvlc_video_get_marquee_string (vlc.Player, 1)));
            NativeMethods.libvlc_video_set_marquee_int (vlc.Player, 3, 128); // libvlc_marquee_Opacity
            Assert.Equal (128, NativeMethods.libvlc_video_get_marquee_int (vlc.Player, 3));
            NativeMethods.libvlc_video_set_logo_string (vlc.Player, 1, Path.Combine (media.Dir, "logo.png")); // libvlc_logo_file
            NativeMethods.libvlc_video_set_logo_int (vlc.Player, 6, 100); // libvlc_logo_opacity
            Assert.Equal (100, NativeMethods.libvlc_video_get_logo_int (vlc.Player, 6));
            // No native export matches this binding, so the call throws
            // EntryPointNotFoundException rather than returning.
            Assert.Throws<EntryPointNotFoundException> (() => NativeMethods.libvlc_video_get_logo_string (vlc.Player, 1));
            NativeMethods.libvlc_video_set_adjust_int (vlc.Player, 0, 1); // libvlc_adjust_Enable
            Assert.Equal (1, NativeMethods.libvlc_video_get_adjust_int (vlc.Player, 2)); // libvlc_adjust_Brightness 1.0, rounded
            NativeMethods.libvlc_video_set_adjust_float (vlc.Player, 1, 1.5f); // libvlc_adjust_Contrast
            Assert.Equal (1.5f, NativeMethods.libvlc_video_get_adjust_float (vlc.Player, 1));
            NativeMethods.libvlc_video_set_deinterlace (vlc.Player, "blend");
            // null turns deinterlacing off again; the player must still be playing after every
            // filter change above.
            NativeMethods.libvlc_video_set_deinterlace (vlc.Player, null);
            Assert.Equal (Vlc.Playing, vlc.State);
        }
    }
}
