/*
 * Tests media objects: creating them by path, location, node, file descriptor and duplicate;
 * options; reading and saving metadata; and parsing duration, tracks, stats and playlist subitems.
 * Media made with libvlc_media_new_* or libvlc_media_duplicate are released within the test, and
 * vlc.Media is left to the Vlc object's disposal. Strings returned by libVLC are read through
 * Vlc.Take.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Runtime.InteropServices;
using com.prilaria.LibVLCBind.Hooks;
using Xunit;

namespace com.prilaria.LibVLCBind.Tests
{
    [Collection ("libVLC")]
    public class MediaTests
    {
        readonly MediaFixture media;

        public MediaTests (MediaFixture media) => this.media = media;

        [Fact]
        public void MediaOpensByPathLocationDescriptorAndNode ()
        {
            using var vlc = new Vlc (media.Clip);
            String mrl = Vlc.Take (NativeMethods.libvlc_media_get_mrl (vlc.Media));
            Assert.Equal (new Uri (media.Clip).AbsoluteUri, mrl);
            IntPtr copy = NativeMethods.libvlc_media_duplicate (vlc.Media);
            Assert.Equal (mrl, Vlc.Take (NativeMethods.libvlc_media_get_mrl (copy)));
            NativeMethods.libvlc_media_release (copy);
            // Opening by that MRL gives back the identical MRL.
            IntPtr location = NativeMethods.libvlc_media_new_location (vlc.Instance, mrl);
            Assert.Equal (mrl, Vlc.Take (NativeMethods.libvlc_media_get_mrl (location)));
            NativeMethods.libvlc_media_release (location);

            IntPtr node = NativeMethods.libvlc_media_new_as_node (vlc.Instance, "Node");
            Assert.Equal ("vlc://nop", Vlc.Take (NativeMethods.libvlc_media_get_mrl (node)));
            Assert.Equal ("Node", Vlc.Take (NativeMethods.libvlc_media_get_meta (node, 0)));
            NativeMethods.libvlc_media_release (node);

            using var file = File.OpenHandle (media.Clip);
            Int32 fd = (Int32) file.DangerousGetHandle ();
            IntPtr byFd = NativeMethods.libvlc_media_new_fd (vlc.Instance, fd);
            Assert.Equal ("fd://" + fd, Vlc.Take (NativeMethods.libvlc_media_get_mrl (byFd)));
            // The player takes the descriptor media before the test drops its own reference.
            NativeMethods.libvlc_media_player_set_media (vlc.Player, byFd);
            NativeMethods.libvlc_media_release (byFd);
            vlc.Play ();
        }

        [Fact]
        public void StartTimeOptionStartsPlaybackLater ()
        {
            // One pass uses add_option and one uses add_option_flag; both must start playback near
            // 2 s.
            foreach (Boolean withFlag in new[] { false, true }) {
                using var vlc = new Vlc (media.Clip);
                if (withFlag)
                    NativeMethods.libvlc_media_add_option_flag (vlc.Media, ":start-time=2", 0x100);
                else
                    NativeMethods.libvlc_media_add_option (vlc.Media, ":start-time=2");
                vlc.Play ();
                // The range allows for the time that passes after Play returns, up to the 4 s end.
                Assert.InRange (NativeMethods.libvlc_media_player_get_time (vlc.Player), 1900, 4100);
            }
        }

        [Fact]
        public void MetadataReadsAndSavesToOgg ()
        {
            using var vlc = new Vlc (media.Clip);
            // Meta is read after a synchronous parse; index 0 is the title that the fixture's
            // metadata file set.
            NativeMethods.libvlc_media_parse (vlc.Media);
            Assert.Equal (MediaFixture.Title, Vlc.Take (NativeMethods.libvlc_media_get_meta (vlc.Media, 0)));

            String ogg = Path.Combine (media.Dir, "saved.ogg");
            // A copy is saved, so the fixture's tone.ogg that other tests open stays unchanged.
            File.Copy (media.Tone, ogg, true);
            IntPtr tone = NativeMethods.libvlc_media_new_path (vlc.Instance, ogg);
            NativeMethods.libvlc_media_parse (tone);
            NativeMethods.libvlc_media_set_meta (tone, 0, "Saved Title");
            // save_meta returns 1 on success. A fresh media on the same path is then parsed, so
            // the title is read back from the file.
            Assert.Equal (1, NativeMethods.libvlc_media_save_meta (tone));
            NativeMethods.libvlc_media_release (tone);
            IntPtr reread = NativeMethods.libvlc_media_new_path (vlc.Instance, ogg);
            NativeMethods.libvlc_media_parse (reread);
            Assert.Equal ("Saved Title", Vlc.Take (NativeMethods.libvlc_media_get_meta (reread, 0)));
            NativeMethods.libvlc_media_release (reread);
        }

        [Fact]
        public void ParseReadsDurationTracksStatsAndSubitems ()
        {
            using var vlc = new Vlc (media.Clip);
            // Before any parse, the duration is unknown and reported as -1.
            Assert.Equal (-1, NativeMethods.libvlc_media_get_duration (vlc.Media));
            NativeMethods.libvlc_media_parse (vlc.Media);
            Assert.NotEqual (0, NativeMethods.libvlc_media_is_parsed (vlc.Media));
            Assert.InRange (NativeMethods.libvlc_media_get_duration (vlc.Media), 3900, 4100);
            Assert.Equal (0, NativeMethods.libvlc_media_get_state (vlc.Media));
            var tracks = new IntPtr[1];
            Assert.Equal (3, NativeMethods.libvlc_media_get_tracks_info (vlc.Media, tracks));
            var seen = new String[3];
            for (Int32 i = 0; i < 3; i++) {
                // The type sits at offset 8 and the two union ints at 20 and 24. The type indexes
                // seen, so the three tracks must have distinct types from 0 to 2.
                IntPtr track = tracks[0] + i * 28; // libvlc_media_track_info_t: five ints and a union of two
                Int32 type = Marshal.ReadInt32 (track, 8);
                seen[type] = type + ":" + Marshal.ReadInt32 (track, 20) + "x" + Marshal.ReadInt32 (track, 24);
            }
            NativeMethods.libvlc_free (tracks[0]);
            Assert.Equal ("1:240x320", seen[1]); // video: height, width
            Assert.EndsWith ("x44100", seen[0]); // audio: channels, rate
            Assert.NotNull (seen[2]);

            vlc.Play ();
            IntPtr stats = Marshal.AllocHGlobal (64);
            // Polled until get_stats succeeds and the first field, the input bytes read, has grown
            // past 0.
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_media_get_stats (vlc.Media, stats) != 0 && Marshal.ReadInt32 (stats) > 0));
            Marshal.FreeHGlobal (stats);
            Assert.Equal (Vlc.Playing, NativeMethods.libvlc_media_get_state (vlc.Media));

            IntPtr tone = NativeMethods.libvlc_media_new_path (vlc.Instance, media.Tone);
            // parse_async returns at once, so is_parsed is polled.
            NativeMethods.libvlc_media_parse_async (tone);
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_media_is_parsed (tone) != 0));
            NativeMethods.libvlc_media_release (tone);

            IntPtr list = NativeMethods.libvlc_media_new_path (vlc.Instance, media.Playlist);
            var added = new ConcurrentQueue<IntPtr> ();
            // The callback only queues the event pointer; the two-entry playlist should add two
            // subitems while it is parsed.
            libvlc_callback_t callback = (p_event, p_data) => added.Enqueue (p_event);
            NativeMethods.libvlc_event_attach (NativeMethods.libvlc_media_event_manager (list), LIBVLC_EVENT.MediaSubItemAdded, callback, IntPtr.Zero);
            NativeMethods.libvlc_media_parse (list);
            Assert.True (MediaFixture.WaitFor (() => added.Count == 2));
            Assert.NotEqual (IntPtr.Zero, NativeMethods.libvlc_media_subitems (list));
            // Detached with the same delegate before the media is released.
            NativeMethods.libvlc_event_detach (NativeMethods.libvlc_media_event_manager (list), LIBVLC_EVENT.MediaSubItemAdded, callback, IntPtr.Zero);
            NativeMethods.libvlc_media_release (list);
        }
    }
}
