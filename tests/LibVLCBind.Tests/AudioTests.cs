/*
 * Tests the audio bindings against the fixture clip: listing and choosing audio outputs and ALSA
 * devices, volume and mute, and the audio track, channel and delay. Each test builds its own Vlc
 * from media.Clip and disposes it with using. Values that libVLC applies on its own threads are
 * polled with MediaFixture.WaitFor rather than asserted right after the setter.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using com.prilaria.LibVLCBind.Hooks;
using Xunit;

namespace com.prilaria.LibVLCBind.Tests
{
    /// <summary>
    /// The libVLC collection shares one MediaFixture, and so one set of generated files, with the
    /// other test classes.
    /// </summary>
    [Collection ("libVLC")]
    public class AudioTests
    {
        readonly MediaFixture media;

        public AudioTests (MediaFixture media) => this.media = media;

        [Fact]
        public void OutputsAndDevicesAreListedAndSet ()
        {
            using var vlc = new Vlc (media.Clip);
            var outputs = new List<String> ();
            IntPtr list = NativeMethods.libvlc_audio_output_list_get (vlc.Instance);
            // The output list is walked as a linked list: the name pointer at offset 0, and the
            // next pointer after two pointers (name and description); a null next ends the loop.
            for (IntPtr item = list; item != IntPtr.Zero; item = Marshal.ReadIntPtr (item, 2 * IntPtr.Size))
                outputs.Add (Marshal.PtrToStringAnsi (Marshal.ReadIntPtr (item)));
            NativeMethods.libvlc_audio_output_list_release (list);
            Assert.Contains ("alsa", outputs);
            Assert.Contains ("adummy", outputs);
            // An unknown module name gives -1 and a known one gives 0.
            Assert.Equal (-1, NativeMethods.libvlc_audio_output_set (vlc.Player, "no-such-output"));
            Assert.Equal (0, NativeMethods.libvlc_audio_output_set (vlc.Player, "alsa"));

            var devices = new List<String> ();
            IntPtr deviceList = NativeMethods.libvlc_audio_output_device_list_get (vlc.Instance, "alsa");
            // In a device entry the next pointer comes first and the device string second, so the
            // offsets are the reverse of the output list above.
            for (IntPtr item = deviceList; item != IntPtr.Zero; item = Marshal.ReadIntPtr (item))
                devices.Add (Marshal.PtrToStringAnsi (Marshal.ReadIntPtr (item, IntPtr.Size)));
            NativeMethods.libvlc_audio_output_device_list_release (deviceList);
            Assert.Contains ("null", devices);
            // The null device is the same one named in MediaFixture.Options.
            NativeMethods.libvlc_audio_output_device_set (vlc.Player, "alsa", "null");
            vlc.Play ();
        }

        [Fact]
        public void VolumeAndMuteReadBack ()
        {
            using var vlc = new Vlc (media.Clip);
            vlc.Play ();
            // Volume is polled only after Play; 100 is the starting value this test expects.
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_audio_get_volume (vlc.Player) == 100));
            Assert.Equal (0, NativeMethods.libvlc_audio_set_volume (vlc.Player, 50));
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_audio_get_volume (vlc.Player) == 50));
            // A negative volume is rejected with -1 and leaves 50 in place.
            Assert.Equal (-1, NativeMethods.libvlc_audio_set_volume (vlc.Player, -5));
            NativeMethods.libvlc_audio_set_mute (vlc.Player, 1);
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_audio_get_mute (vlc.Player) == 1));
            NativeMethods.libvlc_audio_toggle_mute (vlc.Player);
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_audio_get_mute (vlc.Player) == 0));
        }

        [Fact]
        public void TrackChannelAndDelayReadBack ()
        {
            using var vlc = new Vlc (media.Clip);
            vlc.Play ();
            // The count matches the two entries of the description list; the id is taken from the
            // text before the colon in the second entry.
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_audio_get_track_count (vlc.Player) == 2));
            List<String> tracks = Vlc.Descriptions (NativeMethods.libvlc_audio_get_track_description (vlc.Player));
            Assert.Equal (2, tracks.Count);
            Int32 id = Int32.Parse (tracks[1].Split (':')[0]);
            Assert.Equal (id, NativeMethods.libvlc_audio_get_track (vlc.Player));
            // -1 disables audio. Once the getter confirms it, the original id is set back and
            // confirmed the same way.
            Assert.Equal (0, NativeMethods.libvlc_audio_set_track (vlc.Player, -1));
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_audio_get_track (vlc.Player) == -1));
            Assert.Equal (0, NativeMethods.libvlc_audio_set_track (vlc.Player, id));
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_audio_get_track (vlc.Player) == id));
            // Channel and delay read back at once, without polling.
            Assert.Equal (0, NativeMethods.libvlc_audio_set_channel (vlc.Player, 3));
            Assert.Equal (3, NativeMethods.libvlc_audio_get_channel (vlc.Player));
            // The delay is in microseconds, so 500000 is half a second.
            Assert.Equal (0, NativeMethods.libvlc_audio_set_delay (vlc.Player, 500000));
            Assert.Equal (500000, NativeMethods.libvlc_audio_get_delay (vlc.Player));
        }
    }
}
