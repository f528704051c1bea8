// Windows Media Player のオブジェクトモデル (WMPLib) の代役。プレーヤーが呼ぶメンバーだけを持つ。
// ドライブの円盤は環境変数 WMP_CDROM が指すテキストファイル: 1行目が円盤の名前、続いて1行に
// 1トラックの長さ (秒、InvariantCulture)。DVD はタイトルを長さ 0 で並べる。
// 変数もファイルもなければドライブは空。再生は実時間で進む時計で、音も映像も出さない。
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace WMPLib
{
    public class WMPSettings
    {
        public bool autoStart { get; set; } = true;
    }

    public class WMPMedia
    {
        public double duration { get; private set; }

        internal WMPMedia(double duration)
        {
            this.duration = duration;
        }
    }

    public class WMPPlaylist
    {
        private readonly List<WMPMedia> items = new List<WMPMedia>();

        public string name { get; private set; }

        public int count
        {
            get { return items.Count; }
        }

        public WMPMedia this[int index]
        {
            get { return items[index]; }
        }

        // 円盤のファイルの中身から作る (null は空のドライブ)
        internal WMPPlaylist(string text)
        {
            name = "";
            if (text == null)
            {
                return;
            }
            string[] lines = text.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            name = lines.Length > 0 ? lines[0].Trim() : "";
            for (int i = 1; i < lines.Length; i++)
            {
                if (lines[i].Trim().Length > 0)
                {
                    items.Add(new WMPMedia(double.Parse(lines[i], CultureInfo.InvariantCulture)));
                }
            }
        }
    }

    public class WMPCdrom
    {
        private string seen;

        public WMPPlaylist Playlist { get; private set; }

        internal WMPCdrom()
        {
            refresh();
        }

        // ファイルを読み直し、円盤が入った・変わった・出された時は true
        internal bool refresh()
        {
            string path = Environment.GetEnvironmentVariable("WMP_CDROM");
            string text = !string.IsNullOrEmpty(path) && File.Exists(path) ? File.ReadAllText(path) : null;
            if (Playlist != null && text == seen)
            {
                return false;
            }
            seen = text;
            Playlist = new WMPPlaylist(text);
            return true;
        }
    }

    public class WMPCdromCollection
    {
        private readonly WMPCdrom[] drives = { new WMPCdrom() };

        public WMPCdrom Item(int index)
        {
            return drives[index];
        }
    }

    public class WMPControls
    {
        // 再生中だけ進む時計と、今のトラックの頭からの秒数の持ち越し
        private readonly Stopwatch clock = new Stopwatch();
        private double offset;
        private int index;

        internal WMPPlaylist playlist { get; private set; } = new WMPPlaylist(null);

        internal void load(WMPPlaylist list)
        {
            playlist = list;
            index = 0;
            stop();
        }

        internal WMPMedia currentItem
        {
            get
            {
                update();
                return playlist.count > 0 ? playlist[index] : null;
            }
        }

        public double currentPosition
        {
            get
            {
                update();
                return played;
            }
        }

        private double played
        {
            get { return offset + clock.Elapsed.TotalSeconds; }
        }

        public string currentPositionString
        {
            get
            {
                int sec = (int)currentPosition;
                return string.Format("{0:00}:{1:00}", sec / 60, sec % 60);
            }
        }

        public void play()
        {
            if (playlist.count > 0)
            {
                clock.Start();
            }
        }

        public void pause()
        {
            update();
            clock.Stop();
        }

        public void stop()
        {
            clock.Reset();
            offset = 0;
        }

        public void next()
        {
            moveTo(Math.Min(index + 1, playlist.count - 1));
        }

        public void previous()
        {
            moveTo(Math.Max(index - 1, 0));
        }

        // トラックの頭へ移る (再生中ならそのまま再生を続ける)
        internal void moveTo(int track)
        {
            index = Math.Max(track, 0);
            offset = 0;
            if (clock.IsRunning)
            {
                clock.Restart();
            }
            else
            {
                clock.Reset();
            }
        }

        // 長さのあるトラックが終わったら次へ、最後のトラックが終わったら停止
        private void update()
        {
            // A title of length 0, as every DVD title is here, never ends, so its position counts
            // up without limit, unlike a real DVD title.
            while (clock.IsRunning && playlist[index].duration > 0 &&
                played >= playlist[index].duration)
            {
                double over = played - playlist[index].duration;
                if (index + 1 >= playlist.count)
                {
                    stop();
                    return;
                }
                moveTo(index + 1);
                offset = over;
            }
        }
    }

    public class WMPDVD
    {
        private readonly WMPControls controls;

        internal WMPDVD(WMPControls controls)
        {
            this.controls = controls;
        }

        // 代役にはメニューがないので、どちらも最初のタイトルの頭へ戻る
        public void titleMenu()
        {
            controls.moveTo(0);
        }

        public void topMenu()
        {
            controls.moveTo(0);
        }
    }
}
