/*
 * Starts a Python comment server once for SharedTests as an xUnit class fixture and routes the
 * player's web requests to it: CommentServer walks up from the test binaries to the folder holding
 * the script, starts it on a free port, waits for its first output line and exposes a proxy, and
 * the test class constructor sets that proxy as the process-wide DefaultWebProxy. Tests run in
 * shared mode with isLocal 0, post or delete through MainForm, then let a fresh player fetch the
 * disc's comments and save them locally, so the file shows what the server kept. Server state
 * lasts for the whole class.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Xunit;

namespace ChoiwaruPlayer.Tests
{
    /// <summary>代役のコメントサーバ (stubs/comment_server.py) を空いているポートで立てる</summary>
    public sealed class CommentServer : IDisposable
    {
        public readonly IWebProxy Proxy;
        private readonly Process server;

        public CommentServer()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "stubs", "comment_server.py")))
            {
                // BaseDirectory ends in a slash, so the trim is needed for GetDirectoryName to
                // step up to the parent instead of dropping only the slash.
                dir = Path.GetDirectoryName(dir.TrimEnd('/'));
            }
            int port = FreePort();
            server = Process.Start(new ProcessStartInfo("python3", "stubs/comment_server.py " + port)
            {
                WorkingDirectory = dir,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            // 待ち受けを始めると1行書く
            server.StandardOutput.ReadLine();
            Proxy = new WebProxy("http://127.0.0.1:" + port);
        }

        public static int FreePort()
        {
            // Port 0 makes the OS pick a free port; stopping the listener releases it for the
            // caller to use.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        public void Dispose()
        {
            // Killing the process ends the server and with it every comment posted during the
            // class.
            server.Kill();
            server.Dispose();
        }
    }

    /// <summary>共有モード: プレーヤーの通信は http_proxy の代わりに DefaultWebProxy でサーバへ向ける</summary>
    public class SharedTests : IClassFixture<CommentServer>
    {
        public SharedTests(CommentServer server)
        {
            WebRequest.DefaultWebProxy = server.Proxy;
        }

        [Fact]
        public void J8_A_shared_comment_is_read_back_on_the_same_disc_only()
        {
            string same = Path.GetTempFileName(), other = Path.GetTempFileName();
            Player.Run(() =>
            {
                using (Player p = new Player(JobTests.Cd, isLocal: 0))
                {
                    p.Click("btPlay");
                    Player.Pump(0.3);
                    p.Post("みんなへ & hello");
                    // An empty Said shows the post reached the server without any error box.
                    Assert.Empty(p.Said);
                }
                using (Player p = new Player(JobTests.Cd, isLocal: 0))
                {
                    // A fresh player on the same disc fetches the shared comment, and saving puts
                    // it in the file; the other disc's file must hold none.
                    Assert.True(p.Form.saveDataToLocal(same));
                }
                using (Player p = new Player("OTHER CD\n4\n5\n", isLocal: 0))
                {
                    Assert.True(p.Form.saveDataToLocal(other));
                }
            });
            Assert.Contains("cnts=\"みんなへ &amp; hello\"", File.ReadAllText(same));
            Assert.DoesNotContain("<msg", File.ReadAllText(other));
        }

        [Fact]
        public void J9_Delete_removes_a_shared_comment_only_with_its_password()
        {
            // A disc of its own keeps the comments posted in J8 out of this list.
            const string disc = "DELETE CD\n7\n8\n";
            string kept = Path.GetTempFileName(), gone = Path.GetTempFileName();
            Player.Run(() =>
            {
                // The first pass posts with password secret and tries to delete with the wrong
                // one; the second pass only deletes, with secret.
                foreach (string password in new[] { "wrong", "secret" })
                {
                    using (Player p = new Player(disc, isLocal: 0))
                    {
                        ListBox list = p.Get<ListBox>("listBoxMsg");
                        TextBox pass = p.Get<TextBox>("textDPass");
                        p.Click("btPlay");
                        if (password == "wrong")
                        {
                            Player.Pump(0.3);
                            pass.Text = "secret";
                            p.Post("delete me");
                        }
                        // Each Player starts fresh, so in the second pass the list fills only from
                        // the server, because nothing is posted there.
                        Assert.True(Player.WaitFor(() => list.Items.Count == 1, 2));
                        list.SelectedIndex = 0;
                        pass.Text = password;
                        p.Click("btDel");
                    }
                    // A fresh player after each delete attempt saves what the server now holds,
                    // into kept after the wrong password and into gone after the right one.
                    using (Player p = new Player(disc, isLocal: 0))
                    {
                        Assert.True(p.Form.saveDataToLocal(password == "wrong" ? kept : gone));
                    }
                }
            });
            Assert.Contains("delete me", File.ReadAllText(kept));
            Assert.DoesNotContain("<msg", File.ReadAllText(gone));
        }
    }
}
