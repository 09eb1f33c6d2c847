// Stand-in for Windows Media Player's ActiveX control (AxWMPLib, WMPLib), which this machine
// lacks. It plays no sound: it keeps the playlist, the current item, the play clock and the
// volume that the music panel reads. Titles come from the file name; durations are what
// can be told from the file (an MP3's frame headers), 00:00 where nothing can.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace WMPLib
{
    public interface IWMPMedia
    {
        double duration { get; }
        string durationString { get; }
        string getItemInfo(string name);
    }

    public interface IWMPPlaylist
    {
        int count { get; }
        IWMPMedia this[int index] { get; }
        void insertItem(int index, IWMPMedia item);
        void removeItem(IWMPMedia item);
        void clear();
    }

    public interface IWMPControls
    {
        string currentPositionString { get; }
        void play();
        void pause();
        void next();
        void previous();
        void playItem(IWMPMedia item);
    }

    public interface IWMPSettings
    {
        int volume { get; set; }
    }

    public interface WindowsMediaPlayer
    {
        IWMPMedia newMedia(string url);
    }

    public class WindowsMediaPlayerClass : WindowsMediaPlayer
    {
        public IWMPMedia newMedia(string url) => new Media(url);
    }

    internal class Media : IWMPMedia
    {
        private readonly double seconds;

        public Media(string url)
        {
            sourceURL = url;
            seconds = Mp3Duration(url);
        }

        public string sourceURL { get; }
        public double duration => seconds;
        public string durationString => Clock.Format(seconds);

        public string getItemInfo(string name)
        {
            if (name == "Title")
                return Path.GetFileNameWithoutExtension(sourceURL.Replace('\\', '/'));
            return "";
        }

        // Counts MPEG-1/2 layer III frames and adds up their sample counts.
        private static double Mp3Duration(string file)
        {
            try
            {
                if (!File.Exists(file)) return 0;
                byte[] d = File.ReadAllBytes(file);
                int i = 0;
                if (d.Length > 10 && d[0] == 'I' && d[1] == 'D' && d[2] == '3')
                    i = 10 + ((d[6] & 0x7f) << 21 | (d[7] & 0x7f) << 14 | (d[8] & 0x7f) << 7 | (d[9] & 0x7f));
                int[] v1 = { 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320, 0 };
                int[] v2 = { 0, 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160, 0 };
                int[] rates = { 44100, 48000, 32000 };
                double total = 0;
                while (i + 4 <= d.Length)
                {
                    if (d[i] != 0xFF || (d[i + 1] & 0xE0) != 0xE0) { i++; continue; }
                    int version = (d[i + 1] >> 3) & 3, layer = (d[i + 1] >> 1) & 3;
                    int br = (d[i + 2] >> 4) & 15, sr = (d[i + 2] >> 2) & 3, pad = (d[i + 2] >> 1) & 1;
                    if (layer != 1 || version == 1 || br == 0 || br == 15 || sr == 3) { i++; continue; }
                    bool mpeg1 = version == 3;
                    int rate = rates[sr] >> (mpeg1 ? 0 : version == 2 ? 1 : 2);
                    int bitrate = (mpeg1 ? v1[br] : v2[br]) * 1000;
                    int samples = mpeg1 ? 1152 : 576;
                    int size = samples / 8 * bitrate / rate + pad;
                    total += (double)samples / rate;
                    i += Math.Max(size, 1);
                }
                // The total is rounded to whole seconds, so duration never has a fraction here,
                // unlike Windows Media Player, whose duration keeps the fractional seconds.
                return Math.Round(total);
            }
            catch (IOException)
            {
                return 0;
            }
        }
    }

    internal static class Clock
    {
        public static string Format(double seconds)
        {
            int s = (int)seconds;
            return (s / 60).ToString("00") + ":" + (s % 60).ToString("00");
        }
    }

    internal class Playlist : IWMPPlaylist
    {
        internal readonly List<IWMPMedia> items = new List<IWMPMedia>();
        public int count => items.Count;
        public IWMPMedia this[int index] => items[index];
        public void insertItem(int index, IWMPMedia item) => items.Insert(index, item);
        public void removeItem(IWMPMedia item) => items.Remove(item);
        public void clear() => items.Clear();
    }

    internal class Settings : IWMPSettings
    {
        public int volume { get; set; } = 50;
    }

    internal class Controls : IWMPControls
    {
        private readonly Playlist list;
        private readonly Stopwatch watch = new Stopwatch();
        internal IWMPMedia current;

        public Controls(Playlist list)
        {
            this.list = list;
        }

        /// <summary>
        /// The play clock is only a stopwatch. It runs past the item's duration and never moves to
        /// the next item, unlike Windows Media Player, which ends or advances playback when an item
        /// finishes.
        /// </summary>
        public double currentPosition => Math.Floor(watch.Elapsed.TotalSeconds);
        public string currentPositionString => Clock.Format(currentPosition);

        public void play()
        {
            if (current == null && list.count > 0) current = list[0];
            if (current != null) watch.Start();
        }

        public void pause() => watch.Stop();

        public void playItem(IWMPMedia item)
        {
            current = item;
            watch.Restart();
        }

        public void next() => Step(1);
        public void previous() => Step(-1);

        private void Step(int by)
        {
            if (list.count == 0) return;
            int i = list.items.IndexOf(current) + by;
            playItem(list[(i % list.count + list.count) % list.count]);
        }
    }
}

namespace AxWMPLib
{
    using WMPLib;

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        private readonly Playlist playlist = new Playlist();
        private readonly WMPLib.Controls controls;

        public AxWindowsMediaPlayer()
        {
            controls = new WMPLib.Controls(playlist);
        }

        /// <summary>
        /// OcxState is only stored here, whereas AxHost applies the saved ActiveX state it is
        /// given.
        /// </summary>
        public AxHost.State OcxState { get; set; }
        public IWMPPlaylist currentPlaylist => playlist;
        public IWMPControls Ctlcontrols => controls;
        public IWMPSettings settings { get; } = new Settings();
        public IWMPMedia currentMedia => controls.current ?? new Media("");

        public IWMPMedia newMedia(string url) => new Media(url);

        public void BeginInit() { }
        public void EndInit() { }
    }
}
