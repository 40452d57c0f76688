/*
 * Runs libVLC once from the command line. It starts an instance with any options after the first
 * two arguments and parses the file, then prints the library version, the duration and the track
 * count. It then plays the file for about two seconds, prints the player's state and time, and
 * writes a snapshot to the second argument. Handles are released in the reverse order they were
 * made: player, media, then instance. The exit code is 0 only when the snapshot call returned 0.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using com.prilaria.LibVLCBind.Hooks;

namespace com.prilaria.LibVLCBind.Example
{
    /// <summary>
    /// Opens a file, prints what libVLC reads of it, plays about 2 s and writes a snapshot.
    /// </summary>
    static class Program
    {
        static Int32 Main (String[] args)
        {
            if (args.Length < 2) {
                Console.WriteLine ("usage: dotnet run --project example -- FILE SNAPSHOT.png [libVLC options]");
                return 1;
            }
            // Everything past FILE and SNAPSHOT goes to libvlc_new as its argument vector; with
            // exactly two arguments the array is empty and the count is 0.
            String[] options = args.Skip (2).ToArray ();
            IntPtr instance = NativeMethods.libvlc_new (options.Length, options);
            if (instance == IntPtr.Zero) {
                Console.Error.WriteLine ("libVLC did not start: " + Marshal.PtrToStringAnsi (NativeMethods.libvlc_errmsg ()));
                return 1;
            }
            IntPtr media = NativeMethods.libvlc_media_new_path (instance, args[0]);
            NativeMethods.libvlc_media_parse (media);
            var tracks = new IntPtr[1];
            // get_tracks_info writes the address of a native array into tracks[0] and returns the
            // count; only the count is printed, so the array is freed at once.
            Int32 trackCount = NativeMethods.libvlc_media_get_tracks_info (media, tracks);
            NativeMethods.libvlc_free (tracks[0]);
            Console.WriteLine ("libVLC " + Marshal.PtrToStringAnsi (NativeMethods.libvlc_get_version ()));
            Console.WriteLine ("duration: " + NativeMethods.libvlc_media_get_duration (media) + " ms");
            Console.WriteLine ("tracks: " + trackCount);

            IntPtr player = NativeMethods.libvlc_media_player_new_from_media (media);
            NativeMethods.libvlc_media_player_play (player);
            // libVLC plays on its own threads; the sleep gives it time to start before state and
            // time are read.
            Thread.Sleep (2000);
            Console.WriteLine ("state: " + NativeMethods.libvlc_media_player_get_state (player));
            Console.WriteLine ("time: " + NativeMethods.libvlc_media_player_get_time (player) + " ms");
            // Output 0 at width and height 0, the source size; 0 means the file was written.
            Int32 snapshot = NativeMethods.libvlc_video_take_snapshot (player, 0, args[1], 0, 0);
            Console.WriteLine (snapshot == 0 ? "snapshot: " + args[1] : "no snapshot");
            NativeMethods.libvlc_media_player_stop (player);
            NativeMethods.libvlc_media_player_release (player);
            NativeMethods.libvlc_media_release (media);
            NativeMethods.libvlc_release (instance);
            return snapshot == 0 ? 0 : 1;
        }
    }
}
