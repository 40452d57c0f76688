using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using com.prilaria.LibVLCBind.Hooks;
using Xunit;

namespace com.prilaria.LibVLCBind.Tests
{
    /// <summary>
    /// A headless instance with one media and its player, as a caller of NativeMethods joins them.
    /// </summary>
    sealed class Vlc : IDisposable
    {
        public const Int32 Playing = 3, Paused = 4, Stopped = 5, Ended = 6;

        public readonly IntPtr Instance, Media, Player;

        public Vlc (String path, params String[] extraOptions)
        {
            var options = new List<String> (MediaFixture.Options);
            options.AddRange (extraOptions);
            Instance = NativeMethods.libvlc_new (options.Count, options.ToArray ());
            Media = NativeMethods.libvlc_media_new_path (Instance, path);
            Player = NativeMethods.libvlc_media_player_new_from_media (Media);
        }

        public Int32 State => NativeMethods.libvlc_media_player_get_state (Player);

        /// <summary>
        /// Starts playback and waits until the player plays with a video output and its clock runs:
        /// the first video output can be replaced before that.
        /// </summary>
        public void Play ()
        {
            Assert.Equal (0, NativeMethods.libvlc_media_player_play (Player));
            Assert.True (MediaFixture.WaitFor (() => State == Playing && NativeMethods.libvlc_media_player_has_vout (Player) > 0
                && NativeMethods.libvlc_media_player_get_time (Player) > 0), "not playing");
        }

        /// <summary>
        /// Reads and frees a string that libVLC allocated.
        /// </summary>
        public static String Take (IntPtr text)
        {
            String result = Marshal.PtrToStringAnsi (text);
            NativeMethods.libvlc_free (text);
            return result;
        }

        /// <summary>
        /// Reads a libvlc_track_description_t list as "id:name" entries and releases it.
        /// </summary>
        public static List<String> Descriptions (IntPtr list)
        {
            var entries = new List<String> ();
            for (IntPtr item = list; item != IntPtr.Zero; item = Marshal.ReadIntPtr (item, 2 * IntPtr.Size))
                entries.Add (Marshal.ReadInt32 (item) + ":" + Marshal.PtrToStringAnsi (Marshal.ReadIntPtr (item, IntPtr.Size)));
            NativeMethods.libvlc_track_description_list_release (list);
            return entries;
        }

        public void Dispose ()
        {
            NativeMethods.libvlc_media_player_stop (Player);
            NativeMethods.libvlc_media_player_release (Player);
            NativeMethods.libvlc_media_release (Media);
            NativeMethods.libvlc_release (Instance);
        }
    }
}
