/*
 * Tests the media player: media handed in and out, play/pause/stop states, time, position and
 * rate, titles and chapters, and window and input settings. Because libVLC applies most changes on
 * its own threads, most setters are followed by a WaitFor poll. Values that read back at once are
 * asserted without polling. State checks compare vlc.State with the Vlc class's state constants.
 */
using System;
using System.Runtime.InteropServices;
using com.prilaria.LibVLCBind.Hooks;
using Xunit;

namespace com.prilaria.LibVLCBind.Tests
{
    [Collection ("libVLC")]
    public class PlayerTests
    {
        readonly MediaFixture media;

        public PlayerTests (MediaFixture media) => this.media = media;

        [Fact]
        public void PlayerHandsBackTheMediaSet ()
        {
            using var vlc = new Vlc (media.Clip);
            // A second player made without media; get_media gives null until media is set.
            IntPtr player = NativeMethods.libvlc_media_player_new (vlc.Instance);
            Assert.Equal (IntPtr.Zero, NativeMethods.libvlc_media_player_get_media (player));
            NativeMethods.libvlc_media_player_set_media (player, vlc.Media);
            // get_media returns the same handle that was set and adds a reference, which the
            // release below balances.
            IntPtr current = NativeMethods.libvlc_media_player_get_media (player);
            Assert.Equal (vlc.Media, current);
            NativeMethods.libvlc_media_release (current);
            NativeMethods.libvlc_media_player_release (player);
            // This get_media call also adds a reference, so it is balanced by one release, leaving
            // the Vlc object's own references as they were.
            Assert.Equal (vlc.Media, NativeMethods.libvlc_media_player_get_media (vlc.Player));
            NativeMethods.libvlc_media_release (vlc.Media);
        }

        [Fact]
        public void PlaybackMovesThroughItsStates ()
        {
            using var vlc = new Vlc (media.Clip);
            Assert.Equal (0, NativeMethods.libvlc_media_player_is_playing (vlc.Player));
            vlc.Play ();
            Assert.Equal (1, NativeMethods.libvlc_media_player_is_playing (vlc.Player));
            // will_play, can_pause and is_seekable turn 1 only once the input is open, so all
            // three are polled together.
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_media_player_will_play (vlc.Player) == 1
                && NativeMethods.libvlc_media_player_can_pause (vlc.Player) == 1 && NativeMethods.libvlc_media_player_is_seekable (vlc.Player) == 1));
            // has_vout returns an unsigned count, hence 1u; the vdummy output from the fixture
            // options counts as one.
            Assert.Equal (1u, NativeMethods.libvlc_media_player_has_vout (vlc.Player));
            // pause toggles, while set_pause takes an explicit 0 to resume and 1 to pause.
            NativeMethods.libvlc_media_player_pause (vlc.Player);
            Assert.True (MediaFixture.WaitFor (() => vlc.State == Vlc.Paused));
            NativeMethods.libvlc_media_player_set_pause (vlc.Player, 0);
            Assert.True (MediaFixture.WaitFor (() => vlc.State == Vlc.Playing));
            NativeMethods.libvlc_media_player_set_pause (vlc.Player, 1);
            Assert.True (MediaFixture.WaitFor (() => vlc.State == Vlc.Paused));
            // The stopped state is checked without waiting.
            NativeMethods.libvlc_media_player_stop (vlc.Player);
            Assert.Equal (Vlc.Stopped, vlc.State);
            vlc.Play ();
            // Position 0.9 of the 4 s clip leaves about 0.4 s, so Ended follows soon after.
            NativeMethods.libvlc_media_player_set_position (vlc.Player, 0.9f);
            Assert.True (MediaFixture.WaitFor (() => vlc.State == Vlc.Ended));
        }

        [Fact]
        public void TimePositionAndRateFollowTheirSetters ()
        {
            using var vlc = new Vlc (media.Clip);
            vlc.Play ();
            // Length stays 0 until the input is open, so it is polled before the range check.
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_media_player_get_length (vlc.Player) > 0));
            Assert.InRange (NativeMethods.libvlc_media_player_get_length (vlc.Player), 3900, 4100);
            // 25 is the frame rate the fixture encoded.
            Assert.Equal (25f, NativeMethods.libvlc_media_player_get_fps (vlc.Player));
            // Paused first so that playback does not move the time while it is set and read; 3000
            // ms is 0.75 of the clip.
            NativeMethods.libvlc_media_player_set_pause (vlc.Player, 1);
            NativeMethods.libvlc_media_player_set_time (vlc.Player, 3000);
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_media_player_get_time (vlc.Player) >= 2900));
            NativeMethods.libvlc_media_player_set_position (vlc.Player, 0.25f);
            Assert.True (MediaFixture.WaitFor (() => Math.Abs (NativeMethods.libvlc_media_player_get_position (vlc.Player) - 0.25f) < 0.05f));
            // Position 0.25 of about 4000 ms is about 1000 ms, hence the range from 900 to 1100.
            Assert.InRange (NativeMethods.libvlc_media_player_get_time (vlc.Player), 900, 1100);
            Assert.Equal (1f, NativeMethods.libvlc_media_player_get_rate (vlc.Player));
            // Unlike time and position, the rate reads back at once.
            NativeMethods.libvlc_media_player_set_rate (vlc.Player, 2);
            Assert.Equal (2f, NativeMethods.libvlc_media_player_get_rate (vlc.Player));
        }

        [Fact]
        public void ChaptersAreNamedAndStepped ()
        {
            using var vlc = new Vlc (media.Clip);
            vlc.Play ();
            // Paused so that playback does not move the chapter while it is being stepped.
            NativeMethods.libvlc_media_player_set_pause (vlc.Player, 1);
            // The count appears only after the input is open; the fixture's metadata defines two
            // chapters in one title.
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_media_player_get_chapter_count (vlc.Player) == 2));
            Assert.Equal (1, NativeMethods.libvlc_media_player_get_title_count (vlc.Player));
            NativeMethods.libvlc_media_player_set_title (vlc.Player, 0);
            Assert.Equal (0, NativeMethods.libvlc_media_player_get_title (vlc.Player));
            Assert.Equal (2, NativeMethods.libvlc_media_player_get_chapter_count_for_title (vlc.Player, 0));
            Assert.Single (Vlc.Descriptions (NativeMethods.libvlc_video_get_title_description (vlc.Player)));
            // Chapter descriptions come back in the order the fixture wrote them.
            Assert.Equal (new[] { "0: One", "1: Two" }, Vlc.Descriptions (NativeMethods.libvlc_video_get_chapter_description (vlc.Player, 0)));
            Assert.Equal (0, NativeMethods.libvlc_media_player_get_chapter (vlc.Player));
            // next, previous and set each change the chapter asynchronously, so each is confirmed
            // by polling.
            NativeMethods.libvlc_media_player_next_chapter (vlc.Player);
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_media_player_get_chapter (vlc.Player) == 1));
            NativeMethods.libvlc_media_player_previous_chapter (vlc.Player);
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_media_player_get_chapter (vlc.Player) == 0));
            NativeMethods.libvlc_media_player_set_chapter (vlc.Player, 1);
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_media_player_get_chapter (vlc.Player) == 1));
        }

        [Fact]
        public void WindowFullScreenAndInput ()
        {
            using var vlc = new Vlc (media.Clip);
            // Cleared first so that the message read next can only come from set_hwnd.
            NativeMethods.libvlc_clearerr ();
            // This build rejects set_hwnd: it records the error and get_hwnd stays null.
            NativeMethods.libvlc_media_player_set_hwnd (vlc.Player, (IntPtr) 0x1234);
            Assert.EndsWith ("WIN32 build required", Marshal.PtrToStringAnsi (NativeMethods.libvlc_errmsg ()));
            Assert.Equal (IntPtr.Zero, NativeMethods.libvlc_media_player_get_hwnd (vlc.Player));
            // Fullscreen reads back at once, both when set to 1 and when toggled back to 0.
            NativeMethods.libvlc_set_fullscreen (vlc.Player, 1);
            Assert.Equal (1, NativeMethods.libvlc_get_fullscreen (vlc.Player));
            NativeMethods.libvlc_toggle_fullscreen (vlc.Player);
            Assert.Equal (0, NativeMethods.libvlc_get_fullscreen (vlc.Player));
            // The test checks only that these two calls return.
            NativeMethods.libvlc_video_set_key_input (vlc.Player, 0);
            NativeMethods.libvlc_video_set_mouse_input (vlc.Player, 0);
        }
    }
}
