/*
 * Exercises libVLC's VLM API through a Vlc built on the shared fixture's media. Every VLM call
 * addresses a media by name on the Vlc's instance. The broadcast test adds a media, reconfigures
 * it, checks the JSON-like text from show_media, plays it to a file, queries the running instance,
 * then stops and deletes it. The VoD test only adds a media and shows it. Each test releases VLM
 * before the using scope disposes the Vlc and its instance.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using com.prilaria.LibVLCBind.Hooks;
using Xunit;

namespace com.prilaria.LibVLCBind.Tests
{
    /// <summary>
    /// Joins the libVLC test collection, so xUnit runs these tests one after another with the other
    /// tests in it.
    /// </summary>
    [Collection ("libVLC")]
    public class VlmTests
    {
        readonly MediaFixture media;

        public VlmTests (MediaFixture media) => this.media = media;

        [Fact]
        public void BroadcastWritesItsOutputAndDescribesItself ()
        {
            using var vlc = new Vlc (media.Clip);
            String output = Path.Combine (media.Dir, "broadcast.ts");
            String sout = "#std{access=file,mux=ts,dst=" + output + "}";
            String unused = "#std{access=file,dst=" + Path.Combine (media.Dir, "unused.ts") + "}";
            Assert.Equal (0, NativeMethods.libvlc_vlm_add_broadcast (vlc.Instance, "cast", media.Clip, unused, 0, null, 1, 1));
            // change_media replaces input, output and flags together, so passing enabled 0 is what
            // turns the shown state to "no".
            Assert.Equal (0, NativeMethods.libvlc_vlm_change_media (vlc.Instance, "cast", media.Tone, unused, 0, null, 0, 0));
            Assert.Contains ("\"enabled\": \"no\"", Vlc.Take (NativeMethods.libvlc_vlm_show_media (vlc.Instance, "cast")));
            // set_input swaps the tone for the clip, and add_input appends the clip again, so the
            // clip appears twice.
            Assert.Equal (0, NativeMethods.libvlc_vlm_set_input (vlc.Instance, "cast", media.Clip));
            Assert.Equal (0, NativeMethods.libvlc_vlm_add_input (vlc.Instance, "cast", media.Clip));
            Assert.Equal (0, NativeMethods.libvlc_vlm_set_output (vlc.Instance, "cast", sout));
            Assert.Equal (0, NativeMethods.libvlc_vlm_set_mux (vlc.Instance, "cast", "ts"));
            Assert.Equal (0, NativeMethods.libvlc_vlm_set_loop (vlc.Instance, "cast", 1));
            Assert.Equal (0, NativeMethods.libvlc_vlm_set_enabled (vlc.Instance, "cast", 1));
            String shown = Vlc.Take (NativeMethods.libvlc_vlm_show_media (vlc.Instance, "cast"));
            foreach (String fact in new[] { "\"name\": \"cast\"", "\"output\": \"" + sout, "\"loop\": \"yes\"", "\"enabled\": \"yes\"" })
                Assert.Contains (fact, shown);
            Assert.Equal (3, shown.Split (media.Clip).Length); // both inputs, and the tone replaced
            Assert.DoesNotContain (media.Tone, shown);

            // A file output runs faster than real time: the loop keeps an instance there to read.
            Assert.Equal (0, NativeMethods.libvlc_vlm_play_media (vlc.Instance, "cast"));
            // Playback has started once the file output holds bytes.
            Assert.True (MediaFixture.WaitFor (() => File.Exists (output) && new FileInfo (output).Length > 0));
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_vlm_get_media_instance_rate (vlc.Instance, "cast", 0) == 1000));
            // Expects the length of instance 0 to be 4000000 microseconds, which is 4 seconds,
            // give or take 100000 (0.1 s).
            Assert.True (MediaFixture.WaitFor (() => Math.Abs (NativeMethods.libvlc_vlm_get_media_instance_length (vlc.Instance, "cast", 0) - 4000000) < 100000)); // microseconds
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_vlm_get_media_instance_time (vlc.Instance, "cast", 0) > 0));
            Assert.Equal (0, NativeMethods.libvlc_vlm_pause_media (vlc.Instance, "cast"));
            // The media is paused at this point, and this seeks to the middle, so its position
            // must fall strictly between 0 and 1.
            Assert.Equal (0, NativeMethods.libvlc_vlm_seek_media (vlc.Instance, "cast", 0.5f));
            Assert.True (MediaFixture.WaitFor (() => NativeMethods.libvlc_vlm_get_media_instance_position (vlc.Instance, "cast", 0) is > 0 and < 1));
            Assert.Equal (0, NativeMethods.libvlc_vlm_stop_media (vlc.Instance, "cast"));
            // Stopping removes instance 0, so querying its length now gives -1.
            Assert.Equal (-1, NativeMethods.libvlc_vlm_get_media_instance_length (vlc.Instance, "cast", 0));
            Assert.Equal (0, NativeMethods.libvlc_vlm_del_media (vlc.Instance, "cast"));
            // The name was already deleted, so a second delete fails with -1.
            Assert.Equal (-1, NativeMethods.libvlc_vlm_del_media (vlc.Instance, "cast"));
            NativeMethods.libvlc_vlm_release (vlc.Instance);
        }

        [Fact]
        public void VideoOnDemandIsAddedAndShown ()
        {
            // Binding port 0 lets the system choose a free port. The listener is stopped so that
            // VLC's RTSP server can use that port.
            var listener = new TcpListener (IPAddress.Loopback, 0);
            listener.Start ();
            Int32 port = ((IPEndPoint) listener.LocalEndpoint).Port;
            listener.Stop ();
            using var vlc = new Vlc (media.Clip, "--rtsp-host=127.0.0.1", "--rtsp-port=" + port);
            // Adds an enabled VoD with no options and a null mux.
            Assert.Equal (0, NativeMethods.libvlc_vlm_add_vod (vlc.Instance, "vod", media.Clip, 0, null, 1, null));
            String shown = Vlc.Take (NativeMethods.libvlc_vlm_show_media (vlc.Instance, "vod"));
            Assert.Contains ("\"type\": \"vod\"", shown);
            Assert.Equal (0, NativeMethods.libvlc_vlm_del_media (vlc.Instance, "vod"));
            NativeMethods.libvlc_vlm_release (vlc.Instance);
        }
    }
}
