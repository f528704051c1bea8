/*
 * Checks the rules the job tests lean on and the branches that refuse input or report errors.
 * MsgData's start positions and step-by-step motion are tested directly without a form, while the
 * other tests drive MainForm through Player and read the texts of the message boxes it closed from
 * Said. Pointing the web proxy at a port where nothing listens gives the server-down path.
 */
using System.IO;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace ChoiwaruPlayer.Tests
{
    /// <summary>ジョブが頼る決まりと、その分かれ道・エラーの道</summary>
    public class RuleTests
    {
        [Fact]
        public void MsgData_styles_start_and_move_their_own_way()
        {
            // The fourth argument picks the style: 0 starts at x 740 and moves left, 1 starts at
            // minus the text width, just off the left edge, and moves right, 2 stays centred; the
            // seventh is the display time.
            MsgData left = new MsgData("abc", 1, 0, 0, 0, 1, 4, 100);
            MsgData right = new MsgData("abc", 1, 0, 1, 0, 1, 4, 100);
            MsgData still = new MsgData("abc", 1, 0, 2, 0, 1, 4, 100);
            float width = -right.stx;

            Assert.Equal(740f, left.stx);
            Assert.InRange(width, 10f, 200f);
            // Centred means (740 − width) / 2, so a 30 pixel wide text sits at 355.
            Assert.Equal((740 - width) / 2, still.stx, 3);

            left.nextPos();
            right.nextPos();
            still.nextPos();
            // One step moves the left style leftward and the right style rightward, and leaves the
            // centred one where it was.
            Assert.True(left.stx < 740f);
            Assert.True(right.stx > -width);
            Assert.Equal((740 - width) / 2, still.stx, 3);
        }

        [Fact]
        public void MsgData_crosses_in_its_display_time_then_ends_and_reset_restarts_it()
        {
            MsgData md = new MsgData("abc", 1, 0, 0, 0, 1, 0.5, 100);
            float width = -new MsgData("abc", 1, 0, 1, 0, 1, 0.5, 100).stx;
            int steps = 0;
            // nextPos returns false once the text has finished; with a 0.5 second display about 50
            // steps are expected, 100 steps per second of display time, ending near minus the
            // width, fully past the left edge.
            while (md.nextPos())
            {
                steps++;
            }
            Assert.InRange(steps, 49, 51);
            Assert.InRange(md.stx, -width - 20, -width + 20);

            // reset puts the text back at 740, so it can run again.
            md.reset();
            Assert.Equal(740f, md.stx);
            Assert.True(md.nextPos());
        }

        [Fact]
        public void Empty_drive_leaves_play_doing_nothing()
        {
            Player.Run(() =>
            {
                using (Player p = new Player(null))
                {
                    // With no disc the song count stays blank, and play leaves the time box
                    // untouched.
                    Assert.Equal("", p.Get<TextBox>("textSongCount").Text);
                    p.Click("btPlay");
                    Player.Pump(0.3);
                    Assert.Equal("", p.Get<TextBox>("textTime").Text);
                }
            });
        }

        [Fact]
        public void Post_while_not_playing_makes_no_comment()
        {
            string file = Path.GetTempFileName();
            Player.Run(() =>
            {
                using (Player p = new Player(JobTests.Cd))
                {
                    p.Get<TextBox>("textMsg").Text = "too early";
                    p.Click("btMsgSend");
                    // A comment refused while stopped keeps its text in the box, and the saved
                    // file holds no msg element.
                    Assert.Equal("too early", p.Get<TextBox>("textMsg").Text);
                    Assert.True(p.Form.saveDataToLocal(file));
                }
            });
            Assert.DoesNotContain("<msg", File.ReadAllText(file));
        }

        [Fact]
        public void Unreadable_nmp_file_says_so()
        {
            string file = Path.GetTempFileName();
            // This msg element has no track attribute, so loading must return false and show a
            // message box.
            File.WriteAllText(file, "<cddvdmsg><msg cnts=\"no track\" start=\"1\"/></cddvdmsg>");
            Player.Run(() =>
            {
                using (Player p = new Player(JobTests.Cd))
                {
                    Assert.False((bool)p.Call("loadDataFromLocal", file));
                    Assert.True(Player.WaitFor(() => p.Said.Count > 0, 1));
                    Assert.Equal("読み込めません", p.Said[0]);
                }
            });
        }

        [Fact]
        public void Dvd_without_information_cannot_be_shared()
        {
            Player.Run(() =>
            {
                // In shared mode a disc of zero-length titles is shown as DVD; the test expects
                // the notice that such a DVD cannot be registered and no server-down notice.
                using (Player p = new Player("DVD 情報なし\n0\n", isLocal: 0))
                {
                    Assert.Equal("DVD", p.Get<TextBox>("textSongCount").Text);
                    Assert.Contains("情報が獲得できないため登録できないDVDです", p.Said);
                    Assert.DoesNotContain("サーバがダウンしています", p.Said);
                }
            });
        }

        [Fact]
        public void Shared_mode_without_a_server_says_it_is_down()
        {
            // FreePort returns a port that was free a moment ago, so nothing listens there and the
            // player's requests fail; DefaultWebProxy is process-wide, and SharedTests set their
            // own in their constructor.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + CommentServer.FreePort());
            Player.Run(() =>
            {
                using (Player p = new Player(JobTests.Cd, isLocal: 0))
                {
                    Assert.Equal("3", p.Get<TextBox>("textSongCount").Text);
                    Assert.Contains("サーバがダウンしています", p.Said);

                    // 書込みと削除も落ちずに知らせる
                    p.Click("btPlay");
                    Player.Pump(0.2);
                    // Clearing Said first lets the post and the delete each be shown to add
                    // exactly one server-down notice.
                    p.Said.Clear();
                    p.Get<ListBox>("listBoxMsg").SelectedItem = p.Post("not sent");
                    Assert.True(Player.WaitFor(() => p.Said.Count == 1, 1));
                    p.Click("btDel");
                    Assert.True(Player.WaitFor(() => p.Said.Count == 2, 1));
                    Assert.Equal(new[] { "サーバがダウンしています", "サーバがダウンしています" }, p.Said);
                }
            });
        }
    }
}
