/*
 * Runs each user job end to end: every test creates a Player, which seeds the disc drive and
 * registry settings, shows MainForm and then presses its buttons and sets its controls as a user
 * would, all inside Player.Run on the one shared UI thread. Timing is checked by pumping messages
 * for fixed spans or with WaitFor, because the playback position comes from a real-time clock.
 * Private members are reached through Player's reflection helpers, and the Cd constant is shared
 * with the other test classes.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

namespace ChoiwaruPlayer.Tests
{
    /// <summary>ジョブごとに1つ、MainForm を利用者と同じボタンで動かす</summary>
    public class JobTests
    {
        // 長さの違う3トラックの CD (合計 13.75 秒)
        public const string Cd = "TEST CD\n3.5\n6\n4.25\n";

        [Fact]
        public void J1_Start_restores_and_saves_mode_and_docking()
        {
            Player.Run(() =>
            {
                using (Player p = new Player(null, isLocal: 0, pastedUp: 1))
                {
                    // The seeded isLocal 0 and pastedUp 1 must come back as the shared-mode radio
                    // button, a disabled btWrite and a checked docking box.
                    Assert.True(p.Form.Visible);
                    Assert.True(p.Overlay.Visible);
                    Assert.True(p.Get<RadioButton>("radioHost").Checked);
                    Assert.False(p.Get<Button>("btWrite").Enabled);
                    Assert.True(p.Get<CheckBox>("checkBoxMove").Checked);

                    // Choosing local mode enables btWrite at once, without any message pumping.
                    p.Get<RadioButton>("radioLocal").Checked = true;
                    p.Get<CheckBox>("checkBoxMove").Checked = false;
                    Assert.True(p.Get<Button>("btWrite").Enabled);
                }
                // The key is read after the form has been closed and disposed, and it must hold
                // the changed choices: isLocal 1 for radioLocal and pastedUp 0 for the unchecked
                // docking box.
                using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\elrolin_soft"))
                {
                    Assert.Equal(1, rk.GetValue("isLocal"));
                    Assert.Equal(0, rk.GetValue("pastedUp"));
                }
            });
        }

        [Fact]
        public void J2_Disc_is_loaded_at_start_and_when_it_changes()
        {
            Player.Run(() =>
            {
                using (Player p = new Player(Cd))
                {
                    TextBox count = p.Get<TextBox>("textSongCount");
                    Assert.Equal("3", count.Text);
                    // MD5 of "13.75 : 3"
                    Assert.Equal("877f4e5570f39f418fd8723d84e3e6eb", p.Field("key"));

                    // The drive notices the rewritten disc file on its one-second poll and raises
                    // CdromMediaChange, so the 3 second wait covers that delay; a disc whose
                    // entries all have length 0 is shown as DVD instead of a track count.
                    Player.SetDisc("MY DVD\n0\n0\n");
                    Assert.True(Player.WaitFor(() => count.Text == "DVD", 3));
                    // MD5 of "MY DVD"
                    Assert.Equal("7b91020a4c0184dfaee919167ad1040d", p.Field("key"));
                }
            });
        }

        [Fact]
        public void J3_Playback_buttons_drive_the_disc()
        {
            Player.Run(() =>
            {
                using (Player p = new Player(Cd))
                {
                    TextBox time = p.Get<TextBox>("textTime");
                    TextBox track = p.Get<TextBox>("textTrack");
                    p.Click("btPlay");
                    // The time is shown in whole seconds, so 00:01 means at least one second has
                    // played; the track box counts from 1.
                    Assert.True(Player.WaitFor(() => time.Text == "00:01", 3));
                    Assert.Equal("1", track.Text);

                    p.Click("btPause");
                    // If pause did not stop the clock, these 1.2 seconds would push the time to
                    // 00:02 or more after resuming; resuming and reading 0.1 seconds later must
                    // still give 00:01.
                    Player.Pump(1.2);
                    p.Click("btPlay");
                    Player.Pump(0.1);
                    Assert.Equal("00:01", time.Text);

                    // Next starts track 2 from its beginning, and Previous then goes back to track
                    // 1.
                    p.Click("btNext");
                    Player.Pump(0.1);
                    Assert.Equal("2", track.Text);
                    Assert.Equal("00:00", time.Text);
                    p.Click("btPrev");
                    Player.Pump(0.1);
                    Assert.Equal("1", track.Text);

                    // Stop resets the position, so playing again starts from 00:00.
                    p.Click("btStop");
                    p.Click("btPlay");
                    Player.Pump(0.1);
                    Assert.Equal("00:00", time.Text);
                }
                // The DVD's titles have length 0, so the time keeps counting and never moves on;
                // each menu button is pressed only after a full second has played, so the drop to
                // 00:00 shows that it rewound.
                using (Player p = new Player("MY DVD\n0\n0\n"))
                {
                    TextBox time = p.Get<TextBox>("textTime");
                    p.Click("btPlay");
                    foreach (string menu in new[] { "btRoot", "btMain" })
                    {
                        Assert.True(Player.WaitFor(() => time.Text == "00:01", 3));
                        p.Click(menu);
                        Player.Pump(0.1);
                        Assert.Equal("00:00", time.Text);
                    }
                }
            });
        }

        [Fact]
        public void J4_Comments_of_the_current_track_show_move_and_leave()
        {
            string nmp = Path.GetTempFileName();
            // Only the first comment belongs to track 1 and starts within the first seconds; the
            // second is on track 2 and the third starts at 30 seconds, so neither may appear
            // during this test.
            File.WriteAllText(nmp, "<cddvdmsg>" +
                "<msg cnts=\"flow\" track=\"1\" start=\"0.5\" stay=\"1.2\" style=\"0\" color=\"2\" fsize=\"2\" ypos=\"100\"/>" +
                "<msg cnts=\"other track\" track=\"2\" start=\"0.5\" stay=\"5\" style=\"0\" color=\"2\" fsize=\"1\" ypos=\"200\"/>" +
                "<msg cnts=\"later\" track=\"1\" start=\"30\" stay=\"5\" style=\"0\" color=\"2\" fsize=\"1\" ypos=\"300\"/>" +
                "</cddvdmsg>");
            Player.Run(() =>
            {
                using (Player p = new Player(Cd))
                {
                    // loadDataFromLocal is called through reflection and returns whether the file
                    // was read.
                    Assert.True((bool)p.Call("loadDataFromLocal", nmp));
                    // 字幕画面を本体と重ならない所へ置き、描かれた文字を画面から読む
                    p.Form.Left = 760;
                    p.Overlay.Location = new Point(0, 0);
                    ListBox list = p.Get<ListBox>("listBoxMsg");
                    p.Click("btPlay");
                    // The comment starts at 0.5 seconds, so exactly one listed item within 2
                    // seconds shows it appeared and the other two stayed out.
                    Assert.True(Player.WaitFor(() => list.Items.Count == 1, 2));
                    MsgData md = (MsgData)list.Items[0];
                    Assert.Equal("flow", md.msg);
                    float x = md.stx;
                    // Its x position must fall during 0.2 seconds of pumping, so the text moves
                    // leftward across the overlay.
                    Player.Pump(0.2);
                    Assert.True(md.stx < x);
                    // Red pixels near the comment's y position show the text is actually drawn on
                    // the overlay.
                    Assert.True(RedAround(p.Overlay, (int)md.sty));

                    // With a display time of 1.2 seconds the comment has to leave the list;
                    // pumping 0.3 seconds more checks that it is not added back.
                    Assert.True(Player.WaitFor(() => list.Items.Count == 0, 5));
                    Player.Pump(0.3);
                    Assert.Empty(list.Items);
                }
            });
        }

        // 字幕画面の y 行あたりに赤い点があるか
        private static bool RedAround(Form overlay, int y)
        {
            // The 720 by 40 strip starts at row y of the overlay's client area and is converted to
            // screen coordinates, because CopyFromScreen reads whatever is on screen there, so the
            // overlay must be visible and uncovered.
            Rectangle r = overlay.RectangleToScreen(new Rectangle(0, y, 720, 40));
            using (Bitmap shot = new Bitmap(r.Width, r.Height))
            {
                using (Graphics g = Graphics.FromImage(shot))
                {
                    g.CopyFromScreen(r.Location, Point.Empty, r.Size);
                }
                for (int i = 0; i < shot.Width; i++)
                {
                    for (int j = 0; j < shot.Height; j++)
                    {
                        Color c = shot.GetPixel(i, j);
                        // Strongly red means red above 200 with green and blue below 60; the first
                        // such pixel ends the scan.
                        if (c.R > 200 && c.G < 60 && c.B < 60)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        [Fact]
        public void J5_Post_makes_a_comment_from_the_choices()
        {
            Player.Run(() =>
            {
                using (Player p = new Player(Cd))
                {
                    p.Click("btPlay");
                    // Pumping 0.6 seconds after play puts the position past 0.5, and the
                    // start-time range checked below allows slack up to 1.2.
                    Player.Pump(0.6);
                    p.Get<RadioButton>("radioML").Checked = true;
                    p.Get<RadioButton>("rdCoBlue").Checked = true;
                    p.Get<RadioButton>("rdSizeL").Checked = true;
                    p.Get<NumericUpDown>("numLife").Value = 3;
                    p.Get<RadioButton>("rdVposManual").Checked = true;
                    p.Overlay.vScrollPos.Value = 123;
                    MsgData md = p.Post("hello");
                    // A successful post clears the input box.
                    Assert.Equal("", p.Get<TextBox>("textMsg").Text);
                    // Each choice maps to a field: radioML to style 1, rdCoBlue to color 4,
                    // rdSizeL to fsize 2, numLife 3 to a 3.0 second stay and the manual position
                    // to the scroll bar's 123 as sty, all on track 1.
                    Assert.Equal(("hello", 1, 1, 4, 2, 3.0, 123f), (md.msg, md.track, md.style, md.color, md.fsize, md.stayTime, md.sty));
                    Assert.InRange(md.startTime, 0.5, 1.2);
                }
            });
        }

        [Fact]
        public void J6_Hide_switches_the_selected_comment()
        {
            Player.Run(() =>
            {
                using (Player p = new Player(Cd))
                {
                    p.Click("btPlay");
                    Player.Pump(0.2);
                    MsgData md = p.Post("hide me");
                    p.Get<ListBox>("listBoxMsg").SelectedItem = md;
                    // btHide flips the visible flag of the comment selected in the list, so a
                    // second click makes it visible again.
                    p.Click("btHide");
                    Assert.False(md.visible);
                    p.Click("btHide");
                    Assert.True(md.visible);
                }
            });
        }

        [Fact]
        public void J7_Files_save_comments_and_read_them_back()
        {
            string first = Path.GetTempFileName(), again = Path.GetTempFileName();
            Player.Run(() =>
            {
                using (Player p = new Player(Cd))
                {
                    p.Click("btPlay");
                    Player.Pump(0.3);
                    // The text holds &, double quotes and <, which the saved XML has to escape, as
                    // checked after Run.
                    p.Post("Tom & \"Jerry\" <3");
                    Assert.True(p.Form.saveDataToLocal(first));
                }
                using (Player p = new Player(Cd))
                {
                    // A fresh form loads the first file and saves it again; equal files show the
                    // round trip keeps every saved field, and an empty Said shows no message box
                    // appeared.
                    Assert.True((bool)p.Call("loadDataFromLocal", first));
                    Assert.True(p.Form.saveDataToLocal(again));
                    Assert.Empty(p.Said);
                }
            });
            Assert.Contains("Tom &amp; &quot;Jerry&quot; &lt;3", File.ReadAllText(first));
            Assert.Equal(File.ReadAllText(first), File.ReadAllText(again));
        }

        [Fact]
        public void J10_Docking_ties_the_overlay_and_the_main_window()
        {
            Player.Run(() =>
            {
                using (Player p = new Player(Cd))
                {
                    p.Get<CheckBox>("checkBoxMove").Checked = true;
                    // Checking the docking box moves the overlay onto the main window at once, and
                    // after the main window moves, a short pump lets the overlay follow it.
                    Assert.Equal(p.Form.Location, p.Overlay.Location);
                    p.Form.Location = new Point(p.Form.Left + 40, p.Form.Top + 30);
                    Player.Pump(0.1);
                    Assert.Equal(p.Form.Location, p.Overlay.Location);

                    // ウィンドウマネージャのない Xvfb では、字幕画面のアクティブ化を直接起こす
                    typeof(Form).GetMethod("OnActivated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(p.Overlay, new object[] { EventArgs.Empty });
                    // Once the overlay counts as active, moving it drags the main window to the
                    // same point instead.
                    Assert.True(p.Overlay.isActive);
                    p.Overlay.Location = new Point(200, 150);
                    Player.Pump(0.1);
                    Assert.Equal(new Point(200, 150), p.Form.Location);
                }
            });
        }

        [Fact]
        public void J11_Subtitles_off_hides_the_overlay()
        {
            Player.Run(() =>
            {
                using (Player p = new Player(Cd))
                {
                    CheckBox off = p.Get<CheckBox>("checkBoxVisible");
                    // Checking checkBoxVisible hides the overlay, and unchecking it shows the
                    // overlay again.
                    off.Checked = true;
                    Assert.False(p.Overlay.Visible);
                    off.Checked = false;
                    Assert.True(p.Overlay.Visible);
                }
            });
        }
    }
}
