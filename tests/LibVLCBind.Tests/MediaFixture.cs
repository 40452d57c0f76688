using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace com.prilaria.LibVLCBind.Tests
{
    /// <summary>
    /// Makes the test media with ffmpeg in a temporary folder: a 4 s clip (320x240 25 fps mpeg4,
    /// mp2 audio, one srt track, chapters "One" and "Two", a title), a short Ogg tone, and an m3u
    /// listing both.
    /// </summary>
    public sealed class MediaFixture : IDisposable
    {
        public static readonly String[] Options = { "--vout=vdummy", "--aout=alsa", "--alsa-audio-device=null" };
        public const String Title = "Test Clip";

        public String Dir { get; } = Directory.CreateTempSubdirectory ("libvlcbind").FullName;
        public String Clip => Path.Combine (Dir, "clip.mkv");
        public String Tone => Path.Combine (Dir, "tone.ogg");
        public String Playlist => Path.Combine (Dir, "list.m3u");
        public String Subtitle => Path.Combine (Dir, "subs.srt");

        public MediaFixture ()
        {
            File.WriteAllText (Subtitle, "1\n00:00:00,000 --> 00:00:03,000\nHello\n");
            File.WriteAllText (Path.Combine (Dir, "meta.txt"), ";FFMETADATA1\ntitle=" + Title + "\n"
                + "[CHAPTER]\nTIMEBASE=1/1000\nSTART=0\nEND=2000\ntitle=One\n"
                + "[CHAPTER]\nTIMEBASE=1/1000\nSTART=2000\nEND=4000\ntitle=Two\n");
            Ffmpeg ("-f lavfi -i testsrc=size=320x240:rate=25:duration=4 -f lavfi -i sine=frequency=440:sample_rate=44100:duration=4 "
                + "-i subs.srt -i meta.txt -map 0 -map 1 -map 2 -map_metadata 3 -map_chapters 3 -c:v mpeg4 -c:a mp2 -c:s srt clip.mkv");
            Ffmpeg ("-f lavfi -i sine=frequency=660:duration=1 -c:a libvorbis tone.ogg");
            File.WriteAllText (Playlist, "#EXTM3U\nclip.mkv\ntone.ogg\n");
        }

        void Ffmpeg (String arguments)
        {
            var info = new ProcessStartInfo ("ffmpeg", "-y -loglevel error " + arguments) { WorkingDirectory = Dir, RedirectStandardError = true };
            using var process = Process.Start (info);
            String error = process.StandardError.ReadToEnd ();
            process.WaitForExit ();
            if (process.ExitCode != 0)
                throw new InvalidOperationException ("ffmpeg " + arguments + ": " + error);
        }

        /// <summary>
        /// Polls until the condition holds or the time is up, for what libVLC reports in its own time.
        /// </summary>
        public static bool WaitFor (Func<bool> condition, Int32 milliseconds = 10000)
        {
            var watch = Stopwatch.StartNew ();
            while (!condition ()) {
                if (watch.ElapsedMilliseconds > milliseconds)
                    return false;
                Thread.Sleep (20);
            }
            return true;
        }

        public void Dispose () => Directory.Delete (Dir, true);
    }

    [CollectionDefinition ("libVLC")]
    public class LibVLCCollection : ICollectionFixture<MediaFixture> { }
}
