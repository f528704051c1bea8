/*
 * Gives every test one long-lived STA thread: the static constructor starts it consuming the work
 * queue, and Run queues a test body there, blocks until it ends and rethrows any exception with
 * its original stack trace. Each Player writes the disc file and the registry settings before
 * creating and showing MainForm, so the form finds them at start, while a 50 ms timer closes
 * message boxes and records their text in Said. Pump and WaitFor keep the message loop turning
 * with DoEvents. Tests run one at a time because they share this thread, the disc file, the
 * WMP_CDROM variable and the registry key.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ChoiwaruPlayer.Tests
{
    /// <summary>
    /// Program と同じく MainForm を作って表示し、ひとつの UI スレッドで操作するテスト用の助け。
    /// 代役のドライブにはテストが書いた円盤ファイルを入れ、出た MessageBox は閉じて文を記録する。
    /// </summary>
    public sealed class Player : IDisposable
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        private static readonly string discFile = Path.Combine(Path.GetTempPath(), "choiwaru-test-disc.txt");

        public readonly MainForm Form;
        public readonly List<string> Said = new List<string>();
        /// <summary>
        /// A Forms timer ticks on the UI thread only while messages are pumped, which includes a
        /// message box's own modal loop as well as WaitFor.
        /// </summary>
        private readonly System.Windows.Forms.Timer dismiss = new System.Windows.Forms.Timer();

        static Player()
        {
            Thread ui = new Thread(() =>
            {
                foreach (Action a in work.GetConsumingEnumerable())
                {
                    a();
                }
            });
            ui.SetApartmentState(ApartmentState.STA);
            // As a background thread it lets the test process exit even though this loop never
            // ends.
            ui.IsBackground = true;
            ui.Start();
        }

        /// <summary>テストの本体を UI スレッドで動かす</summary>
        public static void Run(Action body)
        {
            Exception error = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { body(); }
                    catch (Exception e) { error = e; }
                    finally { done.Set(); }
                });
                done.Wait();
            }
            if (error != null)
            {
                ExceptionDispatchInfo.Capture(error).Throw();
            }
        }

        /// <summary>disc: 円盤ファイルの中身 (null は空のドライブ)、isLocal と pastedUp: レジストリの設定</summary>
        public Player(string disc, int isLocal = 1, int pastedUp = 0)
        {
            // The disc goes in before MainForm is created, so the drive reads it when the player
            // control is built.
            SetDisc(disc);
            RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\elrolin_soft");
            rk.SetValue("isLocal", isLocal, RegistryValueKind.DWord);
            rk.SetValue("pastedUp", pastedUp, RegistryValueKind.DWord);
            rk.Close();

            dismiss.Interval = 50;
            dismiss.Tick += dismiss_Tick;
            dismiss.Start();

            Form = new MainForm();
            Form.Show();
            Pump(0.1);
        }

        public static void SetDisc(string text)
        {
            Environment.SetEnvironmentVariable("WMP_CDROM", discFile);
            if (text == null)
            {
                // File.Delete does nothing for a missing file, so null leaves the drive empty
                // whether or not a disc was written before.
                File.Delete(discFile);
            }
            else
            {
                File.WriteAllText(discFile, text);
            }
        }

        public TextForm Overlay
        {
            get { return (TextForm)Form.OwnedForms[0]; }
        }

        public T Get<T>(string name) where T : Control
        {
            // The search includes nested controls; a name that is not found throws on the [0]
            // index.
            return (T)Form.Controls.Find(name, true)[0];
        }

        public void Click(string name)
        {
            Get<Button>(name).PerformClick();
        }

        public object Call(string method, params object[] args)
        {
            // Private methods are reachable too; an unknown name gives null here, and Invoke then
            // throws.
            return typeof(MainForm).GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(Form, args);
        }

        public object Field(string name)
        {
            return typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        /// <summary>再生中に書込みし、コメント一覧に出たそのコメントを返す</summary>
        public MsgData Post(string text)
        {
            Get<TextBox>("textMsg").Text = text;
            Click("btMsgSend");
            ListBox list = Get<ListBox>("listBoxMsg");
            Assert.True(WaitFor(() => list.Items.Count > 0, 1.5));
            // The newest list item is taken as the posted comment; the assert fails if the list
            // stays empty, as when nothing is playing.
            return (MsgData)list.Items[list.Items.Count - 1];
        }

        public static void Pump(double seconds)
        {
            // The condition never holds, so this always pumps for the whole span.
            WaitFor(() => false, seconds);
        }

        /// <summary>
        /// done is checked before each pump, so a condition that already holds returns true at
        /// once; otherwise it pumps about every 10 ms until the deadline, about 3 seconds for
        /// WaitFor(f, 3), and then returns false.
        /// </summary>
        public static bool WaitFor(Func<bool> done, double seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        private void dismiss_Tick(object sender, EventArgs e)
        {
            foreach (System.Windows.Forms.Form f in Application.OpenForms)
            {
                // Any form whose type has a private instance field msgbox_text is taken as a
                // message box; only one is closed per tick, which also keeps OpenForms from
                // changing while it is being looped over.
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                if (text != null)
                {
                    Said.Add((string)text.GetValue(f));
                    f.Close();
                    return;
                }
            }
        }

        public void Dispose()
        {
            // Closing before disposing lets the form's closing handlers run.
            Form.Close();
            Form.Dispose();
            dismiss.Dispose();
        }
    }
}
