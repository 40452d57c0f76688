/*
 * Tests instance-wide parts of the binding: version strings, the HTTP user agent, the error
 * message, event callbacks, and the example program run in-process. For the user-agent test,
 * libVLC fetches from a loopback TcpListener and the test reads the request headers itself. The
 * event test attaches one managed delegate to three events, then checks that detaching stops
 * delivery. The example test calls the LibVLCBind.Example entry point with the clip, a snapshot
 * path and the fixture options, then matches lines of its console output.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using com.prilaria.LibVLCBind.Hooks;
using Xunit;

namespace com.prilaria.LibVLCBind.Tests
{
    [Collection ("libVLC")]
    public class InstanceTests
    {
        readonly MediaFixture media;

        public InstanceTests (MediaFixture media) => this.media = media;

        [Fact]
        public void InstanceReportsItsVersionAndSendsTheUserAgent ()
        {
            // Port 0 lets the system choose a free port, read back from LocalEndpoint below.
            var listener = new TcpListener (IPAddress.Loopback, 0);
            listener.Start ();
            // This instance is made directly rather than through Vlc, so the test releases it
            // itself at the end.
            IntPtr instance = NativeMethods.libvlc_new (MediaFixture.Options.Length, MediaFixture.Options);
            Assert.NotEqual (IntPtr.Zero, instance);
            Assert.StartsWith ("3.", Marshal.PtrToStringAnsi (NativeMethods.libvlc_get_version ()));
            Assert.NotNull (Marshal.PtrToStringAnsi (NativeMethods.libvlc_get_compiler ()));
            Assert.NotNull (Marshal.PtrToStringAnsi (NativeMethods.libvlc_get_changeset ()));

            // Only the second string, the HTTP one, is checked against the User-Agent header.
            NativeMethods.libvlc_set_user_agent (instance, "LibVLCBind Tests", "LibVLCBindTests/1.0");
            Int32 port = ((IPEndPoint) listener.LocalEndpoint).Port;
            IntPtr md = NativeMethods.libvlc_media_new_location (instance, "http://127.0.0.1:" + port + "/clip.mkv");
            IntPtr player = NativeMethods.libvlc_media_player_new_from_media (md);
            NativeMethods.libvlc_media_player_play (player);
            // libVLC connects from its own thread, and Pending turns true once a connection is
            // queued. No response is ever sent, so only the request headers are read.
            Assert.True (MediaFixture.WaitFor (listener.Pending), "libVLC sent no request");
            String userAgent = null;
            using (TcpClient client = listener.AcceptTcpClient ())
            using (var reader = new StreamReader (client.GetStream ())) {
                // Headers end at the first empty line, and a null from a closed stream also stops
                // the loop; 11 is the length of "User-Agent:".
                for (String line = reader.ReadLine (); !String.IsNullOrEmpty (line); line = reader.ReadLine ())
                    if (line.StartsWith ("User-Agent:", StringComparison.OrdinalIgnoreCase))
                        userAgent = line.Substring (11).Trim ();
            }
            listener.Stop ();
            NativeMethods.libvlc_media_player_stop (player);
            NativeMethods.libvlc_media_player_release (player);
            NativeMethods.libvlc_media_release (md);
            NativeMethods.libvlc_release (instance);
            // Asserted only after every handle is released, so a mismatch here does not skip the
            // cleanup.
            Assert.StartsWith ("LibVLCBindTests/1.0", userAgent);
        }

        [Fact]
        public void ErrorMessageTellsTheFailureUntilCleared ()
        {
            IntPtr instance = NativeMethods.libvlc_new (MediaFixture.Options.Length, MediaFixture.Options);
            // VLM serves only to cause an error: a second broadcast under the same name fails with
            // -1 and sets the message read by libvlc_errmsg.
            Assert.Equal (0, NativeMethods.libvlc_vlm_add_broadcast (instance, "taken", media.Clip, null, 0, null, 0, 0));
            Assert.Equal (-1, NativeMethods.libvlc_vlm_add_broadcast (instance, "taken", media.Clip, null, 0, null, 0, 0));
            Assert.Equal ("Media taken creation failed", Marshal.PtrToStringAnsi (NativeMethods.libvlc_errmsg ()));
            NativeMethods.libvlc_clearerr ();
            // After clearing, errmsg returns a null pointer, not an empty string.
            Assert.Equal (IntPtr.Zero, NativeMethods.libvlc_errmsg ());
            // The VLM is released before the instance that owns it.
            NativeMethods.libvlc_vlm_release (instance);
            NativeMethods.libvlc_release (instance);
        }

        [Fact]
        public void EventsReachTheCallbackUntilDetached ()
        {
            using var vlc = new Vlc (media.Clip);
            IntPtr events = NativeMethods.libvlc_media_player_event_manager (vlc.Player);
            var seen = new ConcurrentQueue<LIBVLC_EVENT> ();
            // libvlc_event_t begins with the event type as a 32-bit integer, so the callback
            // records only which event fired. It runs on a libVLC thread, hence the
            // ConcurrentQueue.
            libvlc_callback_t callback = (p_event, p_data) => seen.Enqueue ((LIBVLC_EVENT) Marshal.ReadInt32 (p_event));
            Assert.Equal (0, NativeMethods.libvlc_event_attach (events, LIBVLC_EVENT.MediaPlayerPlaying, callback, IntPtr.Zero));
            Assert.Equal (0, NativeMethods.libvlc_event_attach (events, LIBVLC_EVENT.MediaPlayerEndReached, callback, IntPtr.Zero));
            IntPtr mediaEvents = NativeMethods.libvlc_media_event_manager (vlc.Media);
            Assert.Equal (0, NativeMethods.libvlc_event_attach (mediaEvents, LIBVLC_EVENT.MediaStateChanged, callback, IntPtr.Zero));

            // At rate 4 the 4 s clip ends after about a second, well inside WaitFor's 10 s.
            NativeMethods.libvlc_media_player_set_rate (vlc.Player, 4);
            NativeMethods.libvlc_media_player_play (vlc.Player);
            Assert.True (MediaFixture.WaitFor (() => seen.Contains (LIBVLC_EVENT.MediaPlayerEndReached)));
            Assert.Contains (LIBVLC_EVENT.MediaPlayerPlaying, seen);
            Assert.Contains (LIBVLC_EVENT.MediaStateChanged, seen);
            Assert.Equal ("MediaPlayerPlaying", Marshal.PtrToStringAnsi (NativeMethods.libvlc_event_type_name (LIBVLC_EVENT.MediaPlayerPlaying)));

            NativeMethods.libvlc_media_player_stop (vlc.Player);
            // Detach takes the same manager, event, delegate and user data that were given to
            // attach.
            NativeMethods.libvlc_event_detach (events, LIBVLC_EVENT.MediaPlayerPlaying, callback, IntPtr.Zero);
            NativeMethods.libvlc_event_detach (events, LIBVLC_EVENT.MediaPlayerEndReached, callback, IntPtr.Zero);
            NativeMethods.libvlc_event_detach (mediaEvents, LIBVLC_EVENT.MediaStateChanged, callback, IntPtr.Zero);
            seen.Clear ();
            // A second full play after detaching must add nothing to the emptied queue.
            NativeMethods.libvlc_media_player_play (vlc.Player);
            Assert.True (MediaFixture.WaitFor (() => vlc.State == Vlc.Ended));
            Assert.Empty (seen);
            // Keeps the delegate reachable up to here; libVLC holds only a native function pointer
            // to it, and a collected delegate would leave that pointer dangling while events can
            // still arrive.
            GC.KeepAlive (callback);
        }

        [Fact]
        public void ExamplePrintsWhatItReadsAndWritesASnapshot ()
        {
            String png = Path.Combine (media.Dir, "example.png");
            var output = new StringWriter ();
            TextWriter console = Console.Out;
            // The example writes with Console.WriteLine, so Console.Out is swapped for a
            // StringWriter around the call and then restored.
            Console.SetOut (output);
            // Main takes one String[] parameter, so the arguments are wrapped in an Object[]; the
            // fixture options follow FILE and SNAPSHOT as libVLC options.
            Object result = Assembly.Load ("LibVLCBind.Example").EntryPoint.Invoke (null, new Object[] { new[] { media.Clip, png }.Concat (MediaFixture.Options).ToArray () });
            Console.SetOut (console);
            Assert.Equal (0, result);
            // "tracks: 3" counts video, audio and subtitle, and "duration: 40" matches the roughly
            // 4000 ms clip.
            foreach (String fact in new[] { "libVLC 3.", "duration: 40", "tracks: 3", "state: 3", "time: ", "snapshot: " + png })
                Assert.Contains (fact, output.ToString ());
            Assert.True (new FileInfo (png).Length > 0);
        }
    }
}
