// Windows Media Player の ActiveX コントロール (AxWMPLib.AxWindowsMediaPlayer) の代役。
// 映像は映さず、画面の場所を黒く塗るだけ。CD/DVD ドライブには環境変数 WMP_CDROM が指す
// テキストファイルに書かれた円盤が入っている (WMPLib.WMPCdrom を参照)。
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using WMPLib;

namespace AxWMPLib
{
    public class _WMPOCXEvents_CdromMediaChangeEvent
    {
        public int cdromNum;

        public _WMPOCXEvents_CdromMediaChangeEvent(int cdromNum)
        {
            this.cdromNum = cdromNum;
        }
    }

    public delegate void _WMPOCXEvents_CdromMediaChangeEventHandler(object sender, _WMPOCXEvents_CdromMediaChangeEvent e);

    public class AxWindowsMediaPlayer : Control, ISupportInitialize
    {
        // ドライブを1秒ごとに見に行くタイマー (UI スレッドで動く)
        private readonly Timer poll = new Timer();

        public WMPSettings settings { get; } = new WMPSettings();
        public WMPControls Ctlcontrols { get; } = new WMPControls();
        public WMPCdromCollection cdromCollection { get; } = new WMPCdromCollection();
        public WMPDVD dvd { get; }
        public AxHost.State OcxState { get; set; }

        public event _WMPOCXEvents_CdromMediaChangeEventHandler CdromMediaChange;

        public AxWindowsMediaPlayer()
        {
            BackColor = Color.Black;
            dvd = new WMPDVD(Ctlcontrols);
            poll.Interval = 1000;
            poll.Tick += poll_Tick;
            poll.Start();
        }

        public WMPPlaylist currentPlaylist
        {
            get { return Ctlcontrols.playlist; }
            set
            {
                Ctlcontrols.load(value);
                if (settings.autoStart)
                {
                    Ctlcontrols.play();
                }
            }
        }

        public WMPMedia currentMedia
        {
            get { return Ctlcontrols.currentItem; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void poll_Tick(object sender, EventArgs e)
        {
            // 円盤が入った・変わった・出された時だけ知らせる
            if (cdromCollection.Item(0).refresh() && CdromMediaChange != null)
            {
                // Only drive 0 is polled, once a second, so the event can come up to a second late
                // and always carries cdromNum 0, unlike Windows Media Player, which reports
                // whichever drive changed.
                CdromMediaChange(this, new _WMPOCXEvents_CdromMediaChangeEvent(0));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                poll.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
