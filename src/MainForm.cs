/*
 * Drives a Windows Media Player control over the first CD/DVD drive and draws timed user comments
 * onto an owned TextForm laid over the video. pmsgs holds every comment known for the disc, and
 * amsgs holds those on screen now; each 10 ms timer tick moves a pmsgs entry into amsgs once
 * playback reaches its start time, then redraws amsgs. Comments come from a local XML file or from
 * an HTTP service, keyed by an MD5 hash of the disc's summed track durations and track count, or
 * of its name when the durations sum to zero. setInfo recomputes that key and reloads comments
 * whenever a disc appears, the form loads or shared mode is chosen. Shared-versus-file mode and
 * the docking checkbox are saved as DWord values under a current-user registry key and restored in
 * the constructor.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;

namespace ChoiwaruPlayer
{
    /// <summary>
    /// プレイヤー本体
    /// </summary>
    public partial class MainForm : Form
    {
        // 字幕用サブフォーム
        private TextForm textForm = null;

        // ファイルのひな形
        private List<MsgData> pmsgs;
        // 再生中の字幕
        private List<MsgData> amsgs;

        // 再生中
        private bool isPlay;
        // 準備OK
        private bool isReady;
        // 全時間
        private double totalTime;
        // 総トラック数
        private int numOfTrack;
        // 乱数
        private Random rnd;

        // 書込可
        private bool isWritable = false;

        // 削除URL
        private string delurl = "http://comments.example/CDDVD/delmsg.php";
        // 書込URL
        private string writeurl = "http://comments.example/CDDVD/writemsg.php"; 
        // 読込URL
        private string readurl = "http://comments.example/CDDVD/readmsg.php";

        // CDDVDキー
        private string key = "";

        // アルバム情報Local
        private string contentsTitle = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MainForm()
        {
            // InitializeComponent wires the CheckedChanged handlers, so every later assignment to
            // a radio button or checkbox Checked property below runs those handlers at once.
            InitializeComponent();

            // 勝手に再生を開始させない
            this.choiwaruWMP.settings.autoStart = false;

            // リストの初期化
            pmsgs = new List<MsgData>();
            // Both lists must exist before the registry block below, because switching to shared
            // mode there runs radioHost_CheckedChanged, which clears them and calls setInfo.
            amsgs = new List<MsgData>();

            // 字幕用画面の作成
            textForm = new TextForm(this);
            // As an owned form, textForm stays above MainForm and minimizes with it.
            AddOwnedForm(textForm);
            textForm.Show();

            // サイズとか位置を合わせる
            textForm.Top = this.Top;
            // The overlay is placed at this form's top-left corner, matching the docked position
            // set by MainForm_Move.
            textForm.Left = this.Left;
            textForm.Width = 750;
            // 750 by 507 is slightly larger than the 720 by 480 player control placed at (1,1), so
            // the overlay covers the video area when docked.
            textForm.Height = 507;
            textForm.FormBorderStyle = FormBorderStyle.FixedSingle;

            // レジストリ操作
            RegistryKey rkndmp = Registry.CurrentUser.OpenSubKey(@"Software\elrolin_soft",false);

            // When the key is missing, as on a first run, the designer defaults stay in effect:
            // file mode and docking off.
            if (null != rkndmp)
            {
                // The default of 1 applies when the value is absent; the cast to int expects the
                // DWord that the radio handlers write.
                int ret = (int)rkndmp.GetValue("isLocal", 1);
                if (ret == 1)
                {
                    // ローカルで保存
                    btWrite.Enabled = true;
                    btRead.Enabled = true;

                    // Setting radioLocal.Checked here runs radioLocal_CheckedChanged, which clears
                    // both lists, enables the file buttons and writes isLocal back as 1.
                    radioLocal.Checked = true;
                    radioHost.Checked = false;

                }
                else
                {
                    // サーバに保存
                    btWrite.Enabled = false;
                    btRead.Enabled = false;

                    // Setting radioHost.Checked to true runs radioHost_CheckedChanged, which loads
                    // the disc info and server comments and writes isLocal back as 0.
                    radioLocal.Checked = false;
                    radioHost.Checked = true;
                }

                // The docking flag defaults to 0, meaning the subtitle window is not attached.
                int move_ret = (int)rkndmp.GetValue("pastedUp", 0);
                if (move_ret == 1)
                {
                    // チェックをつける
                    checkBoxMove.Checked = true;
                    // Assigning checkBoxMove.Checked also runs checkBoxMove_CheckedChanged, which
                    // writes pastedUp back and, when checked, moves textForm onto this form.
                    textForm.isCheckMove = true;
                }
                else
                {
                    // チェックを外す
                    checkBoxMove.Checked = false;
                    textForm.isCheckMove = false;
                }

                // The timer is enabled in the designer, so it is stopped after this point and only
                // started by btPlay_Click.
                rkndmp.Close();
            }

            // 乱数
            rnd = new Random();

            // タイマーを初めは停止
            texTimer.Stop();

        }

        /// <summary>
        /// 再生ボタンが押された時のイベント
        /// リモコンの決定押下時にもこのイベントを呼び出すこと
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btPlay_Click(object sender, EventArgs e)
        {
            // CDが投入されていない場合は実行しない
            if (!isReady)
            {
                // isReady is true only after a handler has found a non-empty playlist on drive 0.
                return;
            }


            // False means a fresh start, either the first play or play after btStop_Click; true
            // means resuming after btPause_Click, which restarts only the player and the timer.
            if (!isPlay)
            {
                // In shared mode the key may not yet be usable, so setInfo runs again; it sets
                // isWritable true unless the playlist name exactly equals the no-info marker.
                if (!isWritable)
                {
                    // 現在の再生中のCDDVDによって投稿可能性を設定
                    if (this.radioHost.Checked)
                    {
                        setInfo();

                        if (isWritable)
                        {
                            MessageBox.Show("情報が獲得できました。以降の書込みは有効です。");
                        }

                    }
                }

                //タイマー開始
                texTimer.Start();

                // コメント情報の読込み
                getMsgData();

                // 再生中字幕一覧の消去
                amsgs.Clear();

                // 再生
                choiwaruWMP.Ctlcontrols.play();
                // getMsgData refills pmsgs from the server before amsgs is cleared and playback
                // starts; isPlay is set last, so ticks before this point return at once.
                isPlay = true;

                
            }
            else
            {
                // 再開
                choiwaruWMP.Ctlcontrols.play();

                //タイマー開始
                texTimer.Start();
            }
            
        }

        /// <summary>
        /// 停止ボタンが押された時のイベント
        /// リモコンの停止押下時にもこのイベントを呼び出すこと
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btStop_Click(object sender, EventArgs e)
        {
            // 画面の文字を消去
            amsgs.Clear();
            // pmsgs is kept, so playing again shows the same comments from the beginning.
            listBoxMsg.Items.Clear();

            // 停止
            choiwaruWMP.Ctlcontrols.stop();
            // The timer keeps running, but each tick returns at once while isPlay is false, and
            // the next play takes the fresh-start path.
            isPlay = false;
        }

        /// <summary>
        /// 新しいCDDVDが投入された時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void choiwaruWMP_CdromMediaChange(object sender, AxWMPLib._WMPOCXEvents_CdromMediaChangeEvent e)
        {
            // CDが投入されたたら
            if (this.choiwaruWMP.cdromCollection.Item(0).Playlist.count > 0)
            {
                // 再生準備
                this.choiwaruWMP.currentPlaylist = this.choiwaruWMP.cdromCollection.Item(0).Playlist;

                // ファイルから読み込んだ情報も消去
                pmsgs.Clear();

                // In shared mode writability is reset so that setInfo decides it again for the new
                // disc; in file mode isWritable stays as radioLocal_CheckedChanged left it.
                if (radioHost.Checked)
                {
                    isWritable = false;
                }

                // 情報の設定
                setInfo();

                // 全トラック数
                if (totalTime == 0)
                {
                    // A summed duration of zero is treated as a DVD, and getMsgData later checks
                    // this exact text to choose the title prefix.
                    this.textSongCount.Text = "DVD";
                }
                else
                {
                    // For a CD the track count is shown instead.
                    this.textSongCount.Text = this.choiwaruWMP.currentPlaylist.count.ToString();
                }

                // 再生準備OKにしておく
                isReady = true;

            }
            else
            {
                // 再生不可
                isReady = false;
            }
        }

        /// <summary>
        /// 設定された時間ごとに呼び出されるイベント
        /// 再生中の文字の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void texTimer_Tick(object sender, EventArgs e)
        {
            // 再生中以外は実行しない
            if (!isPlay)
            {
                // Pausing does not change isPlay; it stops the timer in btPause_Click instead.
                return;
            }
            // 再生中の文字を流す処理

            // 現在のトラックの再生時間
            double curTime = choiwaruWMP.Ctlcontrols.currentPosition;
            // 表示処理
            this.textTime.Text = choiwaruWMP.Ctlcontrols.currentPositionString;

            // 現在のトラック
            int track = getCurrentTrack();
            // getCurrentTrack is 1-based, which matches the track numbers stored in each MsgData.
            this.textTrack.Text = track.ToString();


            // コメントの再生条件が合った場合現在のトラックの選択
            for (int i = 0; i < pmsgs.Count; i++)
            {
                // A comment fires when its start lies strictly between curTime−1 and curTime.
                // Example: at curTime 12.5, a start of 12.0 passes because 11.5 < 12.0 < 12.5,
                // while a start of 12.5 waits for a later tick. Ticks every 10 ms see each start
                // many times inside that second, so the Contains check keeps the same entry from
                // being added twice.
                MsgData md = pmsgs.ElementAt(i);
                // 再生条件
                // 開始時間がトラック再生時間に収まっている
                // 同じトラック
                // まだ再生をしていない
                if (((curTime - 1) < md.startTime && md.startTime < curTime) && md.track == track &&
                    !amsgs.Contains(md))
                {
                    // 書き込み準備
                    md.reset();

                    // 再生中リストに入れる
                    amsgs.Add(md);

                    // 再生中リストに入れる
                    listBoxMsg.Items.Add(md);
                }


            } // ここまで 現在のトラックの選択


            // 描画オブジェクトの作成
            Graphics g = this.textForm.CreateGraphics();

            // 文字消去用四角
            g.Clear(System.Drawing.SystemColors.Control);


            // 選択したコメントの書き出し
            for (int i = 0; i < amsgs.Count; i++)
            {
                // The value 20 is overwritten below whenever the message is drawn.
                int fsize = 20;
                MsgData md = amsgs.ElementAt(i);

                // 書き込む
                if (!md.nextPos())
                {
                    // もう、次がないなら消す
                    amsgs.Remove(md);

                    // 再生中リストに入れる
                    this.listBoxMsg.Items.Remove(md);
                    // Remove shifts the later elements down one place, so the index is stepped
                    // back to avoid skipping the next message; md itself is still drawn below this
                    // tick if it is visible.
                    i--;
                }

                // Hidden messages stay in amsgs and keep advancing through nextPos, but they are
                // not drawn; btHide_Click toggles this.
                if (md.visible)
                {
                    // Size codes map 0 to 12 points, 1 to 20 and any other value to 32, matching
                    // the small, medium and large codes that btMsgSend_Click produces.
                    if (md.fsize == 0)
                    {
                        fsize = 12;
                    }
                    else if (md.fsize == 1)
                    {
                        fsize = 20;
                    }
                    else
                    {
                        fsize = 32;
                    }

                    // 色選択
                    Brush br = Brushes.Red;
                    // Color codes follow the same order as btMsgSend_Click: 0 white, 1 black, 2
                    // red, 3 green, 4 blue; any unknown code falls back to red.
                    switch (md.color)
                    {
                        case 0:
                            br = Brushes.White;
                            break;
                        case 1:
                            br = Brushes.Black;
                            break;
                        case 2:
                            br = Brushes.Red;
                            break;
                        case 3:
                            br = Brushes.Green;
                            break;
                        case 4:
                            br = Brushes.Blue;
                            break;
                        default:
                            br = Brushes.Red;
                            break;
                    }


                    // フォント
                    Font drawFont = new Font("MS UI Gothic", fsize);

                    // 文字列とフォント、ブラシ、座標を指定して描画
                    g.DrawString(md.msg, drawFont, br, md.stx, md.sty);
                    // A new Font is created for each message on each tick, so it is disposed right
                    // after drawing.
                    drawFont.Dispose();
                }

            } // ここまで 選択したコメントの書き出し

            // 描画オブジェクトの解放
            g.Dispose();

        }

        /// <summary>
        /// 現在のトラックを返す関数
        /// </summary>
        /// <returns>現在のトラック</returns>
        private int getCurrentTrack()
        {
            // The current track is found by comparing each playlist item's duration with the
            // current media's duration. The first equal one wins, so two tracks of identical
            // length report the earlier one, and when nothing matches the loop ends at count and
            // the method returns count+1. Example: with 3 items and a match at index 1, it returns
            // 2.
            int index;
            for (index = 0; index < this.choiwaruWMP.currentPlaylist.count; index++)
            {
                // 小数点以下を考慮しているはず
                if (this.choiwaruWMP.currentPlaylist[index].duration == this.choiwaruWMP.currentMedia.duration)
                {
                    // Stopping here leaves index at the matching position.
                    break;
                }
            }

            // 1から始まる
            return index + 1;
        }

        /// <summary>
        /// 書込ボタンが押された時のイベント
        /// 再生中にしか、書き込みができない
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btMsgSend_Click(object sender, EventArgs e)
        {
            // 再生中以外は実行しない
            if (!isPlay)
            {
                // Comments are stamped with the live playback position, so they can only be posted
                // while playing.
                return;
            }

            // 表示方法
            int style;
            // Style codes: radioMR gives 0, radioML gives 1, and anything else, which is radioC,
            // gives 2.
            if (radioMR.Checked)
            {
                style = 0;
            }
            else if (radioML.Checked)
            {
                style = 1;
            }
            else
            {
                style = 2;
            }

            // 表示色
            int color;
            // These are the color codes that the drawing switch in texTimer_Tick reads; 0 is the
            // fallback.
            if (rdCoWhite.Checked)
            {
                color = 0;
            }
            else if (rdCoBlack.Checked)
            {
                color = 1;
            }
            else if (rdCoRed.Checked)
            {
                color = 2;
            }
            else if (rdCoGreen.Checked)
            {
                color = 3;
            }
            else if (rdCoBlue.Checked)
            {
                color = 4;
            }
            else
            {
                color = 0;
            }

            // 表示サイズ
            int fsize;
            // These are the size codes that texTimer_Tick maps to 12, 20 or 32 points; 1 is the
            // fallback.
            if (rdSizeS.Checked)
            {
                fsize = 0;
            }
            else if (rdSizeM.Checked)
            {
                fsize = 1;
            }
            else if (rdSizeL.Checked)
            {
                fsize = 2;
            }
            else
            {
                fsize = 1;
            }

            // 出力位置
            int ypos = rnd.Next(20, 460);

            // The automatic y lies between 20 and 459 because Random.Next excludes its upper
            // bound; manual mode uses the current value of textForm's vScrollPos instead.
            if (rdVposManual.Checked)
            {
                ypos = textForm.vScrollPos.Value;
            }

            // メッセージ作成
            MsgData nmsg = new MsgData(
                this.textMsg.Text,
                getCurrentTrack(),
                choiwaruWMP.Ctlcontrols.currentPosition,
                style,
                color,
                fsize,
                (double)this.numLife.Value,
                ypos);

            // ファイルのひな形に一時的に登録
            pmsgs.Add(nmsg);

            // サーバに送信
            sendMsg(nmsg);

            // フォームの文字消去
            textMsg.Text = "";
        }

        /// <summary>
        /// フォームが読み込まれた時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // CDが投入されたたら
            if (this.choiwaruWMP.cdromCollection.Item(0).Playlist.count > 0)
            {
                // 再生準備
                this.choiwaruWMP.currentPlaylist = this.choiwaruWMP.cdromCollection.Item(0).Playlist;

                // 情報の設定
                setInfo();

                // 全トラック数
                if (totalTime == 0)
                {
                    // This mirrors the media-change handler, so a disc already in drive 0 at
                    // startup is ready without waiting for a change event.
                    textSongCount.Text = "DVD";
                }
                else
                {
                    this.textSongCount.Text = this.choiwaruWMP.currentPlaylist.count.ToString();
                }

                // 再生準備OKにしておく
                isReady = true;

            }
            else
            {
                // 再生不可
                isReady = false;
            }

        }

        /// <summary>
        /// サーバからコメント情報の読み込みを行う関数
        /// </summary>
        /// <returns>読み込み成功:true読み込み失敗:false</returns>
        private bool getMsgData()
        {
            // Any failure lands in the catch below with the same message and false: a network
            // error, bad XML, a missing attribute (GetNamedItem returning null) or a parse error.
            // pmsgs may then hold the entries parsed before the failure.
            try
            {
                // In file mode pmsgs keeps whatever loadDataFromLocal or posting put there.
                if (radioLocal.Checked)
                {
                    // ローカルはネットワーク通信は行わない
                    return true;
                }

                // isWritable also marks that a usable server key has been computed by setInfo.
                if (!isWritable)
                {
                    // 投稿不可の場合は行わない
                    return false;
                }

                // Server results replace the current list rather than merging with it.
                pmsgs.Clear();

                string contentsName;
                // The prefix ("DVD : " or "CD  : " with two spaces) is URL-encoded together with
                // the title and sent as cddvdt.
                if (this.textSongCount.Text.Equals("DVD"))
                {
                    contentsName = "DVD : ";
                }
                else
                {
                    contentsName = "CD  : ";
                }

                // URL作成
                string url = this.readurl + @"?key=" + this.key +
                    "&cddvdt=" + HttpUtility.UrlEncode(contentsName + this.contentsTitle);

                // HTTP 要求オブジェクト
                WebRequest req = System.Net.WebRequest.Create(url);

                // 送信
                WebResponse res = req.GetResponse();

                // 結果の読み込み
                Stream st = res.GetResponseStream();

                // A null stream leaves the earlier cleared pmsgs empty.
                if (null == st)
                {
                    return false;
                }

                // HTMLの取得とDOMの作成
                XmlDocument xmldoc = new XmlDocument();
                // A null resolver stops Load from fetching external DTDs or entities referenced by
                // the response.
                xmldoc.XmlResolver = null;
                xmldoc.Load(st);

                // Each msg element must carry cnts, track, start, stay, style, color, fsize and
                // ypos, which is the same shape saveDataToLocal writes and loadDataFromLocal
                // parses.
                XmlNodeList msgls = xmldoc.GetElementsByTagName("msg");
                int last = msgls.Count;
                for (int i = 0; i < last; i++)
                {
                    XmlNode item = msgls.Item(i);
                    string msg = item.Attributes.GetNamedItem("cnts").Value;
                    // int.Parse and double.Parse use the current culture, the same culture the
                    // numbers are formatted with when sent or saved.
                    int ctr = int.Parse(item.Attributes.GetNamedItem("track").Value);
                    double start = double.Parse(item.Attributes.GetNamedItem("start").Value);
                    double stay = double.Parse(item.Attributes.GetNamedItem("stay").Value);
                    int style = int.Parse(item.Attributes.GetNamedItem("style").Value);
                    int color = int.Parse(item.Attributes.GetNamedItem("color").Value);
                    int fsize = int.Parse(item.Attributes.GetNamedItem("fsize").Value);
                    int ypos = int.Parse(item.Attributes.GetNamedItem("ypos").Value);

                    // コメントリストに追加
                    pmsgs.Add(new MsgData(msg, ctr, start, style, color, fsize, stay, ypos));
                }

                // 出力ストリームを閉じる
                st.Close();
                // The stream and response are closed only on the success path.
                res.Close();

                // 通信成功時
                return true;
            }
            catch (Exception)
            {
                // 通信失敗時
                MessageBox.Show("サーバがダウンしています");
                // The message is the same whatever the exception.
                return false;
            }
            // ここまで サーバからコメント情報の読み込み

        }

        /// <summary>
        /// 情報取得用関数
        /// </summary>
        private void setInfo()
        {
            // Callers assign currentPlaylist before calling, since every value here is read from
            // it.
            this.numOfTrack = this.choiwaruWMP.currentPlaylist.count;
            this.totalTime = 0;
            
            // 合計時間
            for (int i = 0; i < numOfTrack; i++)
            {
                // For a DVD the item durations sum to zero, which selects the name-based key
                // below.
                totalTime += choiwaruWMP.currentPlaylist[i].duration;
            }

            // アルバム名
            contentsTitle = this.choiwaruWMP.currentPlaylist.name;

            // アルバム情報なしは取得不能を意味
            if (contentsTitle.IndexOf("アルバム情報なし") >= 0)
            {
                // Titles containing the no-album-info marker are blanked, so the title sent with
                // reads is empty.
                contentsTitle = "";
            }


            // CDDVD Information
            string s;
            // The hashed source is the playlist name for a DVD, and "total : count" for a CD.
            // Example: 3 tracks totalling 2400.5 seconds give "2400.5 : 3", with the number
            // formatted by the current culture.
            if (totalTime == 0)
            {
                s = this.choiwaruWMP.currentPlaylist.name;
            }
            else
            {
                s = totalTime + " : " + numOfTrack;
            }

            // 32バイトのキー(アルバム情報なし) * 総時間 : トラック数
            byte[] bs = Encoding.ASCII.GetBytes(s);
            // Encoding.ASCII turns non-ASCII characters into '?' before hashing, so names that
            // differ only in such characters produce the same key.
            MD5CryptoServiceProvider md5 =
                new MD5CryptoServiceProvider();
            // ハッシュ値を求める
            byte[] bs_hash = md5.ComputeHash(bs);
            StringBuilder result = new StringBuilder();
            foreach (byte b in bs_hash)
            {
                // "x2" gives two lowercase hex digits per byte, so the 16-byte MD5 becomes a
                // 32-character key.
                result.Append(b.ToString("x2"));
            }


            // 情報なし時は取得不能を意味 
            if (s.Equals("DVD 情報なし"))
            {
                // Only an exact match with this marker blocks posting; otherwise shared mode
                // enables it, and file mode leaves isWritable unchanged.
                MessageBox.Show("情報が獲得できないため登録できないDVDです");
                this.isWritable = false;
            }
            else if (radioHost.Checked)
            {
                // ホストで保存
                this.isWritable = true;
            }

            // The key must be stored before getMsgData, because the read URL is built from it.
            this.key = result.ToString();

            // Every setInfo call therefore reloads server comments in shared mode; in file mode
            // getMsgData returns at once.
            getMsgData();
        }
        /// <summary>
        /// サーバへの送信
        /// 送信成功時:true
        /// 送信失敗時:false
        /// </summary>
        /// <param name="md"></param>
        /// <returns></returns>
        private bool sendMsg(MsgData md)
        {

            // Not being writable counts as success, so posting in file mode keeps the comment only
            // in pmsgs.
            if (!isWritable)
            {
                // 書き込み不可なら戻る
                return true;
            }
            // URL
            String url = this.writeurl +
                @"?key=" + key +
                @"&del=" + System.Web.HttpUtility.UrlEncode(this.textDPass.Text) +
                @"&ctr=" + getCurrentTrack() + @"&start=" + md.startTime +
                @"&stay=" + md.stayTime + @"&style=" + md.style + "&color=" + md.color +
                @"&fsize=" + md.fsize +
                @"&dispy=" + (int)md.sty +
                @"&msg=" + System.Web.HttpUtility.UrlEncode(md.msg);


            // Only WebException is caught here; other exceptions from the request propagate to the
            // caller.
            try
            {
                // HTTP 要求オブジェクト
                WebRequest req = System.Net.WebRequest.Create(url);

                // 送信
                WebResponse res = req.GetResponse();

                // 送信が終わるまで、すぐに終了しちゃだめ
                res.Close();
            }
            catch (WebException)
            {
                // 通信失敗時
                MessageBox.Show("サーバがダウンしています");
                // nmsg has already been added to pmsgs by the caller, so it is still shown locally
                // after a send failure.
                return false;
            }
            // Success here means only that a response arrived; the response body is not inspected.
            return true;
        }

        /// <summary>
        /// ←ボタンが押された時のイベント(要請タイトルコマンド)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btPrev_Click(object sender, EventArgs e)
        {
            // Clearing amsgs stops drawing the comments from the track being left; listBoxMsg is
            // not cleared here.
            this.choiwaruWMP.Ctlcontrols.previous();
            this.amsgs.Clear();
        }

        /// <summary>
        /// →ボタンが押された時のイベント(要請タイトルコマンド)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btNext_Click(object sender, EventArgs e)
        {
            // As with btPrev_Click, amsgs is emptied but listBoxMsg is kept.
            this.choiwaruWMP.Ctlcontrols.next();
            this.amsgs.Clear();
        }

        /// <summary>
        /// タイトルメニュー押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btRoot_Click(object sender, EventArgs e)
        {
            // 画面の文字を消去
            listBoxMsg.Items.Clear();

            // タイトルメニューへ遷移
            this.choiwaruWMP.dvd.titleMenu();
            // amsgs is cleared after the menu call, so the next tick draws nothing until new
            // starts match.
            this.amsgs.Clear();
        }

        /// <summary>
        /// トップメニュー押下時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btMain_Click(object sender, EventArgs e)
        {
            // 画面の文字を消去
            listBoxMsg.Items.Clear();

            // トップメニューへ遷移
            this.choiwaruWMP.dvd.topMenu();
            // Same sequence as btRoot_Click, using the top menu.
            this.amsgs.Clear();
        }

        /// <summary>
        /// 一時停止ボタン押下時のイベント(要請リモコン一時停止)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btPause_Click(object sender, EventArgs e)
        {
            // Stopping the timer freezes the drawn comments, since neither nextPos nor the redraw
            // runs; isPlay stays true, so btPlay_Click resumes both.
            choiwaruWMP.Ctlcontrols.pause();
            texTimer.Stop();
        }

        /// <summary>
        /// 表示中のコメントを非表示にするためのメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btHide_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when nothing is selected, which the check below handles.
            MsgData md = (MsgData)listBoxMsg.SelectedItem;

            if (md == null)
            {
                return;
            }

            // The toggle takes effect on the next tick, which skips drawing while md.visible is
            // false.
            md.swVisible();
        }

        /// <summary>
        /// 表示中のコメントを消すメソッド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btDel_Click(object sender, EventArgs e)
        {
            // Only messages in listBoxMsg, the ones currently on screen, can be deleted.
            MsgData md = (MsgData)listBoxMsg.SelectedItem;

            if (md == null)
            {
                return;
            }

            // URL
            String url = this.delurl +
                @"?key=" + key +
                @"&del=" + System.Web.HttpUtility.UrlEncode(this.textDPass.Text) +
                @"&ctr=" + md.track + @"&start=" + md.startTime;



            // The server entry is identified by key, track and start time, plus the password from
            // textDPass. The request is sent in file mode too, and the local lists change only
            // when no WebException occurs.
            try
            {
                // HTTP 要求オブジェクト
                WebRequest req = System.Net.WebRequest.Create(url);

                // 送信
                WebResponse res = req.GetResponse();

                // 送信が終わるまで、で終了しちゃだめ
                res.Close();
            }
            catch (WebException)
            {
                // 通信失敗時は消さない
                MessageBox.Show("サーバがダウンしています");
                // On failure all three lists keep the message.
                return;
            }

            // 画面から消去
            listBoxMsg.Items.Remove(md);

            // ファイルのひな形から消去
            pmsgs.Remove(md);

            // 再生中リストから消去
            amsgs.Remove(md);
        }

        /// <summary>
        /// ローカルにコメント情報を書き込む関数
        /// </summary>
        /// <param name="filename"> 書き込み先 </param>
        /// <returns>書き込み成功:true 書き込み失敗:false</returns>
        public bool saveDataToLocal(string filename)
        {
            // ストリームオブジェクト
            System.IO.FileStream fs = null;
            // Both are declared outside the try so that finally can close whichever was opened.
            System.IO.StreamWriter sw = null;

            // 書き込み成功:true 書き込み失敗:false
            bool ret = true;

            // Any exception while creating or writing the file produces one message and a false
            // result.
            try
            {
                // オブジェクトの作成
                fs = new System.IO.FileStream(filename, System.IO.FileMode.Create);
                sw = new StreamWriter(fs, Encoding.UTF8);

                // Only pmsgs is saved, which holds loaded comments plus those posted this session.
                int last = pmsgs.Count;
                sw.WriteLine(@"<?xml version=""1.0"" encoding=""utf-8""?>");
                sw.WriteLine(@"<cddvdmsg>");

                // 書き込み
                for (int i = 0; i < last; i++)
                {
                    MsgData md = pmsgs.ElementAt(i);

                    // SecurityElement.Escape escapes &, <, >, " and ' so that the message text is
                    // safe inside a quoted attribute; the numbers are written with the current
                    // culture.
                    sw.WriteLine(@"	<msg" +
                        @" cnts=""" + System.Security.SecurityElement.Escape(md.msg) + @"""" +
                        @" start=""" + md.startTime + @"""" +
                        @" stay=""" + md.stayTime + @"""" +
                        @" style=""" + md.style + @"""" +
                        @" color=""" + md.color + @"""" +
                        @" fsize=""" + md.fsize + @"""" +
                        @" ypos=""" + md.sty + @"""" +
                        @" track=""" + md.track + @"""" +
                        @"/>"
                        );
                }
                sw.WriteLine(@"</cddvdmsg>");

            }
            catch (Exception)
            {
                // The file may be left partly written, since FileMode.Create has already truncated
                // it.
                MessageBox.Show("書き込めません");
                ret = false;
            }
            finally
            {
                // ストリームを閉じる
                if (null != sw)
                {
                    try
                    {
                        // Close errors are swallowed here so that fs is still closed below.
                        sw.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
                if (null != fs)
                {
                    // Closing the writer already closes fs; calling Close again on a stream is
                    // harmless.
                    fs.Close();
                }
            }



            // Returns false only when the catch above ran.
            return ret;
        }

        /// <summary>
        /// ローカルからコメント情報を読み込む関数
        /// </summary>
        /// <param name="filename">読み込み先</param>
        /// <returns>読み込み成功:true 読み込み失敗:false</returns>
        private bool loadDataFromLocal(string filename)
        {
            try
            {
                // ファイルのひな形を初期化
                pmsgs.Clear();

                // 読み込み

                // HTMLの取得とDOMの作成
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                // Load takes a path here, unlike the stream used in getMsgData.
                xmldoc.Load(filename);

                XmlNodeList msgls = xmldoc.GetElementsByTagName("msg");
                int last = msgls.Count;
                for (int i = 0; i < last; i++)
                {
                    XmlNode item = msgls.Item(i);
                    string msg = item.Attributes.GetNamedItem("cnts").Value;
                    int ctr = int.Parse(item.Attributes.GetNamedItem("track").Value);
                    double start = double.Parse(item.Attributes.GetNamedItem("start").Value);
                    double stay = double.Parse(item.Attributes.GetNamedItem("stay").Value);
                    int style = int.Parse(item.Attributes.GetNamedItem("style").Value);
                    int color = int.Parse(item.Attributes.GetNamedItem("color").Value);
                    int fsize = int.Parse(item.Attributes.GetNamedItem("fsize").Value);
                    int ypos = int.Parse(item.Attributes.GetNamedItem("ypos").Value);

                    // コメントリストに追加
                    pmsgs.Add(new MsgData(msg, ctr, start, style, color, fsize, stay, ypos));
                }

                // pmsgs is cleared first, so a failure part-way leaves only the entries parsed
                // before it.
                return true;
            }
            catch (Exception)
            {
                MessageBox.Show("読み込めません");
                return false;
            }
        }

        /// <summary>
        /// 「共有」が押された時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioHost_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged also fires when the button is unchecked, so nothing is done then.
            if (radioHost.Checked)
            {
                // CDDVDが挿入されている場合
                if (this.choiwaruWMP.cdromCollection.Item(0).Playlist.count > 0)
                {

                    // This repeats the media-change setup so that switching to shared mode fetches
                    // server comments for the current disc straight away.
                    this.choiwaruWMP.currentPlaylist = this.choiwaruWMP.cdromCollection.Item(0).Playlist;
                    pmsgs.Clear();
                    amsgs.Clear();

                    setInfo();

                    if (totalTime == 0)
                    {
                        textSongCount.Text = "DVD";
                    }
                    else
                    {
                        this.textSongCount.Text = choiwaruWMP.currentPlaylist.count.ToString();
                    }
                    // Drawing lists were cleared above, so shared comments start fresh.
                    isReady = true;

                }
                else
                {
                    isReady = false;
                }

                // File load and save are available only in file mode.
                btRead.Enabled = false;
                btWrite.Enabled = false;

                // The registry write is skipped while textForm does not exist yet.
                if (null != textForm)
                {
                    textForm.isCheckMove = checkBoxMove.Checked;
                    RegistryKey rkndmp = Registry.CurrentUser.CreateSubKey(@"Software\elrolin_soft");
                    rkndmp.SetValue("isLocal", 0, RegistryValueKind.DWord);
                    rkndmp.Close();
                }

            }
        }

        /// <summary>
        /// 「file」が押された時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void radioLocal_CheckedChanged(object sender, EventArgs e)
        {
            // Acts only when the button becomes checked.
            if (radioLocal.Checked)
            {
                btWrite.Enabled = true;
                btRead.Enabled = true;
                pmsgs.Clear();
                amsgs.Clear();
                // Clearing isWritable makes sendMsg skip the server and makes the next switch to
                // shared mode decide writability again.
                isWritable = false;

                if (null != textForm)
                {
                    textForm.isCheckMove = checkBoxMove.Checked;
                    RegistryKey rkndmp = Registry.CurrentUser.CreateSubKey(@"Software\elrolin_soft");
                    rkndmp.SetValue("isLocal", 1, RegistryValueKind.DWord);
                    rkndmp.Close();
                }

            }
        }

        /// <summary>
        /// ファイルから読み込むボタンが押された時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btRead_Click(object sender, EventArgs e)
        {
            // Only an OK result loads the file; cancelling leaves pmsgs as it was.
            if (DialogResult.OK == openFileDlg.ShowDialog())
            {
                if (loadDataFromLocal(openFileDlg.FileName))
                {
                    MessageBox.Show("読み込み完了");
                }
            }
        }

        /// <summary>
        ///  ファイルに保存するボタンが押された時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btWrite_Click(object sender, EventArgs e)
        {
            if (DialogResult.OK == saveFileDlg.ShowDialog())
            {
                // The file is written from pmsgs as it stands at this moment.
                if (saveDataToLocal(saveFileDlg.FileName))
                {
                    MessageBox.Show("読み込み完了");
                }
            }
        }

        /// <summary>
        /// 親ウインドウが動き出した時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Move(object sender, EventArgs e)
        {
            // The overlay follows only when docking is on and textForm.isActive is false, which
            // MainForm_Activated sets whenever this form is activated.
            if (checkBoxMove.Checked && !textForm.isActive)
            {
                textForm.Top = this.Top;
                textForm.Left = this.Left;
            }
        }

        /// <summary>
        /// 字幕画面をくっつけるボタンの変更時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxMove_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxMove.Checked)
            {
                // Turning docking on snaps the overlay to this form at once instead of waiting for
                // the next move.
                textForm.Top = this.Top;
                textForm.Left = this.Left;

                if (null != textForm)
                {
                    textForm.isCheckMove = true;
                    RegistryKey rkndmp = Registry.CurrentUser.CreateSubKey(@"Software\elrolin_soft");
                    rkndmp.SetValue("pastedUp", 1, RegistryValueKind.DWord);
                    rkndmp.Close();
                }
            }
            else
            {
                if (null != textForm)
                {
                    textForm.isCheckMove = false;
                    RegistryKey rkndmp = Registry.CurrentUser.CreateSubKey(@"Software\elrolin_soft");
                    rkndmp.SetValue("pastedUp", 0, RegistryValueKind.DWord);
                    rkndmp.Close();
                }
            }
        }

        /// <summary>
        /// メイン画面がアクティブになった時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MainForm_Activated(object sender, EventArgs e)
        {
            if (null != textForm)
            {
                // Clearing the flag lets MainForm_Move drag the overlay again after the main
                // window regains focus.
                textForm.isActive = false;
            }
        }

        /// <summary>
        /// 字幕消すボタンの変更時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkBoxVisible_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBoxVisible.Checked)
            {
                // Hiding the window leaves the comment lists and timer running, so comments are
                // drawn onto a hidden form.
                textForm.Visible = false;
            }
            else
            {
                textForm.Visible = true;
            }
        }

    }
}
