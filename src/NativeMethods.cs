/*
 * Declares the raw P/Invoke entry points into the native libvlc library that the rest of the
 * binding calls. They cover instance setup and teardown, error strings, event subscription, media
 * objects, the media player with its audio, video, subtitle and overlay controls, and the VLM
 * broadcast and video-on-demand manager. Every import binds to the library named "libvlc" with the
 * C cdecl calling convention, and native handles travel as plain IntPtr values, so nothing is
 * released automatically: each handle a caller obtains must later be passed to its matching
 * release import. Strings going in are marshalled as ANSI LPStr, while strings coming out are
 * returned as IntPtr, so the caller decides how to read each one and whether to free it. The
 * instance returned by libvlc_new is the root handle: media, players, audio-output queries and VLM
 * calls are all created from it or take it as their first argument.
 */
using System;
using System.Runtime.InteropServices;

namespace com.prilaria.LibVLCBind.Hooks
{
    /// <summary>
    /// Being static with no access modifier, the class is internal, so only code in this assembly
    /// can reach these imports. No declaration here checks its IntPtr arguments, so IntPtr.Zero or
    /// an already released handle goes straight to native code.
    /// </summary>
    static class NativeMethods
    {
        /// <summary>
        /// argc must equal the number of strings in argv, because native code reads that many
        /// pointers; argv is marshalled as an array of ANSI char pointers. For example, argv
        /// {"--quiet", "--no-video-title-show"} needs argc 2. The result is IntPtr.Zero when no
        /// instance could be created, so test it before any other call.
        /// </summary>
        [DllImport ("libvlc", EntryPoint = "libvlc_new", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_new (Int32 argc, [MarshalAs (UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr)] String[] argv);
        /// <summary>
        /// Drops one reference to the instance; once the last reference is gone the handle must not
        /// be used again, including by media or players created from it.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_release", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_release (IntPtr p_instance);
        /// <summary>
        /// Frees memory that libvlc allocated for strings it hands back, such as the results of
        /// libvlc_media_get_mrl or libvlc_media_get_meta. Marshal.FreeHGlobal or FreeCoTaskMem must
        /// not be used instead, because the block came from the native allocator.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_free", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_free (IntPtr ptr);
        /// <summary>
        /// name is a human-readable application name and http is the value sent as the HTTP
        /// User-Agent; both strings are copied as ANSI for the duration of the call.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_set_user_agent", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_set_user_agent (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String name, [MarshalAs (UnmanagedType.LPStr)] String http);
        /// <summary>
        /// Returns a pointer to a static string owned by libvlc: read it with
        /// Marshal.PtrToStringAnsi and never pass it to libvlc_free. The return is declared IntPtr
        /// rather than String because a String return would make the marshaller free the native
        /// buffer with CoTaskMemFree.
        /// </summary>
        [DllImport ("libvlc", EntryPoint = "libvlc_get_version", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_get_version ();
        [DllImport ("libvlc", EntryPoint = "libvlc_get_compiler", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_get_compiler ();
        [DllImport ("libvlc", EntryPoint = "libvlc_get_changeset", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_get_changeset ();
        /// <summary>
        /// Returns the last error message recorded for the calling thread, or IntPtr.Zero when none
        /// is set. The message is per-thread, so read it on the same thread as the call that
        /// failed, and call libvlc_clearerr to reset it.
        /// </summary>
        [DllImport ("libvlc", EntryPoint = "libvlc_errmsg", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_errmsg ();
        [DllImport ("libvlc", EntryPoint = "libvlc_clearerr", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_clearerr ();
        /// <summary>
        /// Returns 0 on success and nonzero on failure. The delegate is turned into a native
        /// function pointer, and the runtime does not keep the delegate alive for native code, so
        /// the caller must hold a managed reference to it for as long as it stays attached;
        /// otherwise a later event calls into a collected delegate. user_data is handed back
        /// unchanged to the callback.
        /// </summary>
        [DllImport ("libvlc", EntryPoint = "libvlc_event_attach", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_event_attach (IntPtr p_event_manager, LIBVLC_EVENT i_event_type, [MarshalAs (UnmanagedType.FunctionPtr)] libvlc_callback_t f_callback, IntPtr user_data);
        /// <summary>
        /// Detaching needs the same manager, event type, delegate instance and user data that were
        /// used to attach, because libvlc matches the registration on these values; a new delegate
        /// wrapping the same method can marshal to a different function pointer and then nothing is
        /// removed.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_event_detach", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_event_detach (IntPtr p_event_manager, LIBVLC_EVENT i_event_type, [MarshalAs (UnmanagedType.FunctionPtr)] libvlc_callback_t f_callback, IntPtr p_user_data);
        /// <summary>
        /// Returns a static string owned by libvlc that must not be freed; read it with
        /// Marshal.PtrToStringAnsi.
        /// </summary>
        [DllImport ("libvlc", EntryPoint = "libvlc_event_type_name", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_event_type_name (LIBVLC_EVENT event_type);
        /// <summary>
        /// psz_mrl is a scheme-prefixed location, while libvlc_media_new_path takes a plain local
        /// file path. Each creator returns a new media handle holding one reference, or IntPtr.Zero
        /// on failure, and that reference is dropped with libvlc_media_release.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_new_location", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_new_location (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String psz_mrl);
        [DllImport("libvlc", EntryPoint = "libvlc_media_new_path", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_new_path (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String path);
        /// <summary>
        /// fd is an integer descriptor number that is already open for reading, not a Windows
        /// handle; it must stay open while the media is in use.
        /// </summary>
        [DllImport ("libvlc", EntryPoint = "libvlc_media_new_fd", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_new_fd (IntPtr p_instance, Int32 fd);
        /// <summary>
        /// Creates a media with no input of its own, named by psz_name, to serve as a container
        /// node for sub-items.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_new_as_node", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_new_as_node (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String psz_name);
        /// <summary>
        /// Drops one reference; every handle from a libvlc_media_new_* call or from
        /// libvlc_media_duplicate needs exactly one matching release.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_release", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_release (IntPtr p_md);
        /// <summary>
        /// The option applies only to this media and to players that use it. An option string is
        /// written in the same form as a command-line option, with a leading colon, for example
        /// ":no-audio".
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_add_option", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_add_option (IntPtr p_md, [MarshalAs (UnmanagedType.LPStr)] String ppsz_options);
        [DllImport("libvlc", EntryPoint = "libvlc_media_add_option_flag", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_add_option_flag (IntPtr p_md, [MarshalAs (UnmanagedType.LPStr)] String ppsz_options, UInt32 i_flags);
        /// <summary>
        /// Returns a newly allocated string: read it with Marshal.PtrToStringAnsi, then release it
        /// with libvlc_free.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_get_mrl", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_get_mrl (IntPtr p_md);
        /// <summary>
        /// Returns a separate media handle with its own reference, which needs its own
        /// libvlc_media_release.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_duplicate", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_duplicate (IntPtr p_md);
        /// <summary>
        /// e_meta carries a libvlc_meta_t value as Int32. The result is IntPtr.Zero when that field
        /// is absent; otherwise it is an allocated string that is freed with libvlc_free after
        /// reading.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_get_meta", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_get_meta (IntPtr p_md, Int32 e_meta); // libvlc_meta_t
        /// <summary>
        /// Changes only the in-memory value; libvlc_media_save_meta writes the changes back to the
        /// file and returns nonzero on success.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_set_meta", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_set_meta (IntPtr p_md, Int32 e_meta, [MarshalAs (UnmanagedType.LPStr)] String psz_value);
        [DllImport("libvlc", EntryPoint = "libvlc_media_save_meta", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_media_save_meta (IntPtr p_md);
        /// <summary>
        /// Returns a libvlc_state_t value widened to Int32.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_get_state", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_media_get_state (IntPtr p_md);
        /// <summary>
        /// p_stats must point to caller-owned memory laid out as the native statistics structure,
        /// for example from Marshal.AllocHGlobal of that structure's size. The return is nonzero
        /// when statistics were available and written.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_get_stats", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_media_get_stats (IntPtr p_md, IntPtr p_stats);
        [DllImport("libvlc", EntryPoint = "libvlc_media_subitems", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_subitems (IntPtr p_md);
        /// <summary>
        /// The event manager belongs to the media and is never released separately; it stays valid
        /// only while the media does.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_event_manager", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_event_manager (IntPtr p_md);
        /// <summary>
        /// Duration in milliseconds, or -1 when not yet known; for example, 125000 means 2 minutes
        /// 5 seconds.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_get_duration", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int64 libvlc_media_get_duration (IntPtr p_md);
        /// <summary>
        /// libvlc_media_parse blocks until metadata and tracks are read, while
        /// libvlc_media_parse_async returns at once and reports completion through the media's
        /// event manager. libvlc_media_is_parsed returns nonzero once parsing is finished.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_parse", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_parse (IntPtr p_md);
        [DllImport("libvlc", EntryPoint = "libvlc_media_parse_async", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_parse_async (IntPtr p_md);
        [DllImport("libvlc", EntryPoint = "libvlc_media_is_parsed", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_media_is_parsed (IntPtr p_md);
        /// <summary>
        /// An IntPtr array is blittable, so it is pinned and the pointer native code writes into
        /// element 0 is visible after the call. Pass new IntPtr[1]; the return value is the number
        /// of track-info structures stored at tracks[0], and that block is freed with libvlc_free.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_get_tracks_info", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_media_get_tracks_info (IntPtr p_md, [MarshalAs (UnmanagedType.LPArray)] IntPtr[] tracks);

        /// <summary>
        /// libvlc_media_player_new makes an empty player on the instance.
        /// libvlc_media_player_new_from_media keeps its own reference to the media, so the caller
        /// can release its media handle right afterwards.
        /// </summary>
        [DllImport ("libvlc", EntryPoint = "libvlc_media_player_new", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_player_new (IntPtr p_libvlc_instance);
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_new_from_media", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_player_new_from_media (IntPtr p_md);
        /// <summary>
        /// drawable is a Win32 window handle that the video is rendered into; it must be set before
        /// playback starts for the video output to use it.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_hwnd", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_player_get_hwnd (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_set_hwnd", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_set_hwnd (IntPtr p_mi, IntPtr drawable);
        /// <summary>
        /// Drops one reference to the player; the player's event manager becomes invalid with it.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_release", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_release (IntPtr p_mi);
        /// <summary>
        /// The player keeps its own reference to p_md and releases the media it held before.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_set_media", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_set_media (IntPtr p_mi, IntPtr p_md);
        /// <summary>
        /// Returns IntPtr.Zero when no media is set on the player.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_media", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_player_get_media (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_event_manager", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_media_player_event_manager (IntPtr p_mi);
        /// <summary>
        /// Returns 0 on success and -1 on error. Playback starts asynchronously, so the call
        /// returns before the state becomes playing; state changes arrive as events on the player's
        /// event manager.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_play", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_media_player_play (IntPtr p_mi);
        /// <summary>
        /// libvlc_media_player_pause toggles between paused and playing.
        /// libvlc_media_player_set_pause pauses when do_pause is nonzero and resumes when it is
        /// zero.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_pause", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_pause (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_set_pause", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_set_pause (IntPtr p_mp, Int32 do_pause);
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_stop", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_stop (IntPtr p_mi);
        /// <summary>
        /// These queries return C booleans as Int32: nonzero means true and 0 means false.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_will_play", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_media_player_will_play (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_is_seekable", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_media_player_is_seekable (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_can_pause", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_media_player_can_pause (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_is_playing", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_media_player_is_playing (IntPtr p_mi);
        /// <summary>
        /// Length and time are in milliseconds, and length is -1 when unknown. For example,
        /// set_time with 90000 seeks to 1:30.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_length", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int64 libvlc_media_player_get_length (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_time", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int64 libvlc_media_player_get_time (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_set_time", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_set_time (IntPtr p_mi, Int64 i_time);
        /// <summary>
        /// Position is a fraction from 0.0 to 1.0 of the length; 0.25 on a two-minute media is 30
        /// seconds in.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_position", CallingConvention = CallingConvention.Cdecl)]
        public static extern float libvlc_media_player_get_position (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_set_position", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_set_position (IntPtr p_mi, float f_pos);
        /// <summary>
        /// Chapter and title numbers are zero-based indexes; the getters return -1 when there is
        /// none.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_set_chapter", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_set_chapter (IntPtr p_mi, Int32 i_chapter);
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_chapter", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_media_player_get_chapter (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_chapter_count", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_media_player_get_chapter_count (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_chapter_count_for_title", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_media_player_get_chapter_count_for_title (IntPtr p_mi, Int32 i_title);
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_set_title", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_set_title (IntPtr p_mi, Int32 i_title);
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_title", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_media_player_get_title (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_title_count", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_media_player_get_title_count (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_previous_chapter", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_previous_chapter (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_next_chapter", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_next_chapter (IntPtr p_mi);
        /// <summary>
        /// Rate is a playback speed multiplier: 1.0 is normal, 2.0 is double speed and 0.5 is half
        /// speed.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_rate", CallingConvention = CallingConvention.Cdecl)]
        public static extern float libvlc_media_player_get_rate (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_set_rate", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_media_player_set_rate (IntPtr p_mi, float rate);
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_state", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_media_player_get_state (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_get_fps", CallingConvention = CallingConvention.Cdecl)]
        public static extern float libvlc_media_player_get_fps (IntPtr p_mi);
        /// <summary>
        /// Returns the number of video outputs, 0 before any exists. Valid output indexes for num
        /// in libvlc_video_get_size, libvlc_video_get_cursor and libvlc_video_take_snapshot run
        /// from 0 to that count minus 1.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_media_player_has_vout", CallingConvention = CallingConvention.Cdecl)]
        public static extern UInt32 libvlc_media_player_has_vout (IntPtr p_mi);

        /// <summary>
        /// Releases a whole linked list of track descriptions in one call; the head pointer
        /// returned by the audio, video, subtitle, title or chapter description getters is passed
        /// once, not each node.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_track_description_list_release", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_track_description_list_release (IntPtr p_track_description);

        /// <summary>
        /// Returns a linked list of audio output modules, released with
        /// libvlc_audio_output_list_release; a module name read from it can be passed to
        /// libvlc_audio_output_set, which returns 0 on success.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_audio_output_list_get", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_audio_output_list_get (IntPtr p_instance);
        [DllImport("libvlc", EntryPoint = "libvlc_audio_output_set", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_audio_output_set (IntPtr p_mi, [MarshalAs (UnmanagedType.LPStr)] String psz_name);
        [DllImport("libvlc", EntryPoint = "libvlc_audio_output_list_release", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_audio_output_list_release (IntPtr p_list);
        /// <summary>
        /// The device list has its own release import; it is not interchangeable with
        /// libvlc_audio_output_list_release.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_audio_output_device_list_get", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_audio_output_device_list_get (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String aout);
        [DllImport("libvlc", EntryPoint = "libvlc_audio_output_device_list_release", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_audio_output_device_list_release (IntPtr p_list);
        [DllImport("libvlc", EntryPoint = "libvlc_audio_output_device_set", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_audio_output_device_set (IntPtr p_mi, [MarshalAs (UnmanagedType.LPStr)] String psz_audio_output, [MarshalAs (UnmanagedType.LPStr)] String psz_device_id);
        /// <summary>
        /// libvlc_audio_get_mute returns 0 or 1, or -1 when undefined; libvlc_audio_set_mute mutes
        /// when status is nonzero.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_audio_toggle_mute", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_audio_toggle_mute (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_audio_get_mute", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_audio_get_mute (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_audio_set_mute", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_audio_set_mute (IntPtr p_mi, Int32 status);
        /// <summary>
        /// Volume is a percentage where 100 is unattenuated; libvlc_audio_set_volume returns 0 on
        /// success and -1 when the value is out of range. For example, 50 halves the software
        /// volume.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_audio_get_volume", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_audio_get_volume (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_audio_set_volume", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_audio_set_volume (IntPtr p_mi, Int32 i_volume);
        [DllImport("libvlc", EntryPoint = "libvlc_audio_get_track_count", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_audio_get_track_count (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_audio_get_track_description", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_audio_get_track_description (IntPtr p_mi);
        /// <summary>
        /// Track numbers are the ids from the track description list, not list positions; get
        /// returns -1 when no track is selected, and set returns 0 on success.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_audio_get_track", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_audio_get_track (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_audio_set_track", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_audio_set_track (IntPtr p_mi, Int32 i_track);
        /// <summary>
        /// The channel value is a libvlc audio output channel enum passed as Int32; set returns 0
        /// on success.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_audio_get_channel", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_audio_get_channel (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_audio_set_channel", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_audio_set_channel (IntPtr p_mi, Int32 channel);
        /// <summary>
        /// Audio delay is in microseconds: 500000 delays audio by half a second. set returns 0 on
        /// success.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_audio_get_delay", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int64 libvlc_audio_get_delay (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_audio_set_delay", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_audio_set_delay (IntPtr p_mi, Int64 i_delay);

        [DllImport("libvlc", EntryPoint = "libvlc_toggle_fullscreen", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_toggle_fullscreen (IntPtr p_mi);
        /// <summary>
        /// b_fullscreen is a C boolean: nonzero enters fullscreen and 0 leaves it.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_set_fullscreen", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_set_fullscreen (IntPtr p_mi, Int32 b_fullscreen);
        [DllImport("libvlc", EntryPoint = "libvlc_get_fullscreen", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_get_fullscreen (IntPtr p_mi);
        /// <summary>
        /// on is a C boolean: nonzero lets the video window handle keyboard or mouse events itself,
        /// while 0 leaves them to the host window.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_key_input", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_video_set_key_input (IntPtr p_mi, UInt32 on);
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_mouse_input", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_video_set_mouse_input (IntPtr p_mi, UInt32 on);
        /// <summary>
        /// num selects the video output, with 0 for the first; width and height come back through
        /// the out parameters, and the return is 0 on success and -1 when no such output exists.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_size", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_video_get_size (IntPtr p_mi, UInt32 num, out UInt32 px, out UInt32 py);
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_cursor", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_video_get_cursor (IntPtr p_mi, UInt32 num, out Int32 px, out Int32 py);
        /// <summary>
        /// A scale of 0 fits the video to the window, and 1.0 shows it at its original size.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_scale", CallingConvention = CallingConvention.Cdecl)]
        public static extern float libvlc_video_get_scale (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_scale", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_video_set_scale (IntPtr p_mi, float f_factor);
        /// <summary>
        /// The getter returns an allocated string that is freed with libvlc_free, or IntPtr.Zero
        /// when unset. Passing a null String to the setter marshals as a NULL pointer and restores
        /// the default ratio, while a value such as "16:9" forces that ratio.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_aspect_ratio", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_video_get_aspect_ratio (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_aspect_ratio", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_video_set_aspect_ratio (IntPtr p_mi, [MarshalAs (UnmanagedType.LPStr)] String psz_aspect);
        /// <summary>
        /// Subtitle ids work like audio track ids: get returns -1 when none is shown, and the
        /// setter takes an id from libvlc_video_get_spu_description.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_spu", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_video_get_spu (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_spu_count", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_video_get_spu_count (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_spu_description", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_video_get_spu_description (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_spu", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_video_set_spu (IntPtr p_mi, UInt32 i_spu);
        /// <summary>
        /// psz_subtitle is a path to an external subtitle file; the return is nonzero on success.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_subtitle_file", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_video_set_subtitle_file (IntPtr p_mi, [MarshalAs (UnmanagedType.LPStr)] String psz_subtitle);
        /// <summary>
        /// Subtitle delay is in microseconds, like the audio delay.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_spu_delay", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int64 libvlc_video_get_spu_delay (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_spu_delay", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_video_set_spu_delay (IntPtr p_mi, Int64 i_delay);
        /// <summary>
        /// Both return track-description lists that are released with
        /// libvlc_track_description_list_release; i_title selects which title's chapters are
        /// listed.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_title_description", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_video_get_title_description (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_chapter_description", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_video_get_chapter_description (IntPtr p_mi, Int32 i_title);
        /// <summary>
        /// The getter returns an allocated string or IntPtr.Zero and is freed with libvlc_free;
        /// passing null to the setter removes cropping.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_crop_geometry", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_video_get_crop_geometry (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_crop_geometry", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_video_set_crop_geometry (IntPtr p_mi, [MarshalAs (UnmanagedType.LPStr)] String psz_geometry);
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_teletext", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_video_get_teletext (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_teletext", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_video_set_teletext (IntPtr p_mi, Int32 i_page);
        [DllImport("libvlc", EntryPoint = "libvlc_toggle_teletext", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_toggle_teletext (IntPtr p_mi);
        /// <summary>
        /// Video tracks follow the same id scheme as audio tracks: get returns -1 for none and set
        /// returns 0 on success.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_track_count", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_video_get_track_count (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_track_description", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_video_get_track_description (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_track", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_video_get_track (IntPtr p_mi);
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_track", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_video_set_track (IntPtr p_mi, Int32 i_track);
        /// <summary>
        /// Writes an image of output num to psz_filepath and returns 0 on success and -1 otherwise.
        /// A width or height of 0 lets libvlc derive that dimension from the source.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_video_take_snapshot", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_video_take_snapshot (IntPtr p_mi, UInt32 num, [MarshalAs (UnmanagedType.LPStr)] String psz_filepath, UInt32 i_width, UInt32 i_height);
        /// <summary>
        /// psz_mode names a deinterlace filter mode; a null String disables deinterlacing.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_deinterlace", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_video_set_deinterlace (IntPtr p_mi, [MarshalAs (UnmanagedType.LPStr)] String psz_mode);
        /// <summary>
        /// option is a libvlc marquee, logo or adjust option value passed as UInt32; the int,
        /// string or float import used must match the type of that option.
        /// libvlc_video_get_marquee_string returns an allocated string that is freed with
        /// libvlc_free.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_marquee_int", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_video_get_marquee_int (IntPtr p_mi, UInt32 option);
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_marquee_string", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_video_get_marquee_string (IntPtr p_mi, UInt32 option);
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_marquee_int", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_video_set_marquee_int (IntPtr p_mi, UInt32 option, Int32 i_val);
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_marquee_string", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_video_set_marquee_string (IntPtr p_mi, UInt32 option, [MarshalAs (UnmanagedType.LPStr)] String psz_text);
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_logo_int", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_video_get_logo_int (IntPtr p_mi, UInt32 option);
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_logo_int", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_video_set_logo_int (IntPtr p_mi, UInt32 option, Int32 value);
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_logo_string", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_video_set_logo_string (IntPtr p_mi, UInt32 option, [MarshalAs (UnmanagedType.LPStr)] String psz_value);
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_logo_string", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_video_get_logo_string (IntPtr p_mi, UInt32 option);
        /// <summary>
        /// Adjust values such as contrast only take effect after the enable option has been set to
        /// a nonzero value through libvlc_video_set_adjust_int.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_adjust_int", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_video_get_adjust_int (IntPtr p_mi, UInt32 option);
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_adjust_int", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_video_set_adjust_int (IntPtr p_mi, UInt32 option, Int32 value);
        [DllImport("libvlc", EntryPoint = "libvlc_video_get_adjust_float", CallingConvention = CallingConvention.Cdecl)]
        public static extern float libvlc_video_get_adjust_float (IntPtr p_mi, UInt32 option);
        [DllImport("libvlc", EntryPoint = "libvlc_video_set_adjust_float", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_video_set_adjust_float (IntPtr p_mi, UInt32 option, float value);

        /// <summary>
        /// Releases the VLM state held by the instance, not the instance itself.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_vlm_release", CallingConvention = CallingConvention.Cdecl)]
        public static extern void libvlc_vlm_release (IntPtr p_instance);
        /// <summary>
        /// i_options must equal the length of ppsz_options, and b_enabled and b_loop are C
        /// booleans. psz_name is the key used by the later libvlc_vlm_* calls to find this media,
        /// and the return is 0 on success.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_vlm_add_broadcast", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_vlm_add_broadcast (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String psz_name, [MarshalAs (UnmanagedType.LPStr)] String psz_input, [MarshalAs (UnmanagedType.LPStr)] String psz_output, Int32 i_options, [MarshalAs (UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr)] String[] ppsz_options, Int32 b_enabled, Int32 b_loop);
        /// <summary>
        /// Same contract as libvlc_vlm_add_broadcast, but psz_mux names the muxer for on-demand
        /// streaming and there is no looping flag.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_vlm_add_vod", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_vlm_add_vod (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String psz_name, [MarshalAs (UnmanagedType.LPStr)] String psz_input, Int32 i_options, [MarshalAs (UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr)] String[] ppsz_options, Int32 b_enabled, [MarshalAs (UnmanagedType.LPStr)] String psz_mux);
        [DllImport("libvlc", EntryPoint = "libvlc_vlm_del_media", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_vlm_del_media (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String psz_name);
        [DllImport("libvlc", EntryPoint = "libvlc_vlm_set_enabled", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_vlm_set_enabled (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String psz_name, Int32 b_enabled);
        [DllImport("libvlc", EntryPoint = "libvlc_vlm_set_output", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_vlm_set_output (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String psz_name, [MarshalAs (UnmanagedType.LPStr)] String psz_output);
        [DllImport("libvlc", EntryPoint = "libvlc_vlm_set_input", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_vlm_set_input (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String psz_name, [MarshalAs (UnmanagedType.LPStr)] String psz_input);
        [DllImport("libvlc", EntryPoint = "libvlc_vlm_add_input", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_vlm_add_input (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String psz_name, [MarshalAs (UnmanagedType.LPStr)] String psz_input);
        [DllImport("libvlc", EntryPoint = "libvlc_vlm_set_loop", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_vlm_set_loop (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String psz_name, Int32 b_loop);
        [DllImport("libvlc", EntryPoint = "libvlc_vlm_set_mux", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_vlm_set_mux (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String psz_name, [MarshalAs (UnmanagedType.LPStr)] String psz_mux);
        /// <summary>
        /// Replaces the input, output and options of an existing named media; i_options must again
        /// match the array length.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_vlm_change_media", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_vlm_change_media (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String psz_name, [MarshalAs (UnmanagedType.LPStr)] String psz_input, [MarshalAs (UnmanagedType.LPStr)] String psz_output, Int32 i_options, [MarshalAs (UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPStr)] String[] ppsz_options, Int32 b_enabled, Int32 b_loop);
        /// <summary>
        /// Play, stop, pause and seek address a media by the name given when it was added and
        /// return 0 on success.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_vlm_play_media", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_vlm_play_media (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String psz_name);
        [DllImport("libvlc", EntryPoint = "libvlc_vlm_stop_media", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_vlm_stop_media (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String psz_name);
        [DllImport("libvlc", EntryPoint = "libvlc_vlm_pause_media", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_vlm_pause_media (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String psz_name);
        [DllImport("libvlc", EntryPoint = "libvlc_vlm_seek_media", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_vlm_seek_media (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String psz_name, float f_percentage);
        /// <summary>
        /// Returns an allocated description string for the named media, which is freed with
        /// libvlc_free after reading.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_vlm_show_media", CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr libvlc_vlm_show_media (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String psz_name);
        /// <summary>
        /// i_instance selects one running instance of the named media; these getters return -1 on
        /// error.
        /// </summary>
        [DllImport("libvlc", EntryPoint = "libvlc_vlm_get_media_instance_position", CallingConvention = CallingConvention.Cdecl)]
        public static extern float libvlc_vlm_get_media_instance_position (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String psz_name, Int32 i_instance);
        [DllImport("libvlc", EntryPoint = "libvlc_vlm_get_media_instance_time", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_vlm_get_media_instance_time (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String psz_name, Int32 i_instance);
        [DllImport("libvlc", EntryPoint = "libvlc_vlm_get_media_instance_length", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_vlm_get_media_instance_length (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String psz_name, Int32 i_instance);
        [DllImport("libvlc", EntryPoint = "libvlc_vlm_get_media_instance_rate", CallingConvention = CallingConvention.Cdecl)]
        public static extern Int32 libvlc_vlm_get_media_instance_rate (IntPtr p_instance, [MarshalAs (UnmanagedType.LPStr)] String psz_name, Int32 i_instance);
    }
}
