using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RibbonDemo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The stand-in server, started once for the tests; Config's settings point at it
    /// as the start command's environment sets them.
    /// </summary>
    public static class Env
    {
        public static readonly ToolboxServer.Server Server;

        static Env()
        {
            Server = new ToolboxServer.Server(18765);
            Server.Start();
            string url = Server.Url;
            Config.homeurl = url;
            Config.upgrade = url + "/release/client_windows/config.json";
            Config.websocketserver = "ws://127.0.0.1:18765";
            Config.author_weixin = url + "/public/images/contact_weixin.png";
            Config.author_qq = url + "/public/images/contact_qq.png";
        }

        /// <summary>Logs a user in as flogin.login_success leaves it ("" logs out).</summary>
        public static void LoginAs(string username)
        {
            UserObject.userid = username.Length > 0 ? 1 : 0;
            UserObject.username = username;
        }
    }

    /// <summary>
    /// The main window on the tests' UI thread, pumped as Application.Run would, driven as a user would:
    /// clicks on the shown buttons, reading and closing the windows they open.
    /// </summary>
    public sealed class App : IDisposable
    {
        //one UI thread for all the tests: Mono's WindowsFormsSynchronizationContext stays bound
        //to the first thread that used it, so a thread that ends would take it along
        private static readonly BlockingCollection<Action> jobs = new BlockingCollection<Action>();

        static App()
        {
            Thread thread = new Thread(() =>
            {
                foreach (Action job in jobs.GetConsumingEnumerable())
                {
                    job();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
        }

        public readonly MainForm Main;
        private readonly ManualResetEventSlim ended = new ManualResetEventSlim();

        public App()
        {
            ToolboxServer.Server s = Env.Server;
            MainForm main = null;
            var shown = new ManualResetEventSlim();
            jobs.Add(() =>
            {
                try
                {
                    main = new MainForm();
                    main.Shown += (o, e) => shown.Set();
                    //Application.Run(main) as a loop that ends when the window has gone: after modal
                    //dialogs, Mono's run loop at times misses the close of its main window and runs on
                    main.Show();
                    while (!main.IsDisposed)
                    {
                        Application.DoEvents();
                        Thread.Sleep(5);
                    }
                }
                finally
                {
                    ended.Set();
                }
            });
            Assert.True(shown.Wait(30000), "main window not shown");
            Main = main;
        }

        public bool Closed { get { return ended.Wait(5000); } }

        public T Do<T>(Func<T> f)
        {
            return (T)Main.Invoke(f);
        }

        public void Do(Action a)
        {
            Main.Invoke(a);
        }

        /// <summary>Clicks the shown control with this text in the window (or the main window).</summary>
        public void Click(string text, Form form = null)
        {
            Main.BeginInvoke((Action)(() =>
            {
                Control c = All(form ?? Main).First(x => x.Text == text && x.Visible && x is IButtonControl);
                ((IButtonControl)c).PerformClick();
            }));
        }

        /// <summary>Clicks an item of the menu that a shown button dropped down.</summary>
        public void ClickMenu(string button, string item)
        {
            Click(button);
            Main.BeginInvoke((Action)(() =>
            {
                Control b = All(Main).First(x => x.Text == button && x.ContextMenuStrip != null);
                b.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == item).PerformClick();
            }));
        }

        /// <summary>Waits for an open window other than the main one that matches.</summary>
        public Form WaitForm(Func<Form, bool> match, int ms = 15000)
        {
            for (int i = 0; i < ms / 100; i++)
            {
                Form f = Do(() => Application.OpenForms.Cast<Form>().FirstOrDefault(x => x != Main && x.Visible && match(x)));
                if (f != null)
                {
                    return f;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("no such window");
        }

        public Form WaitForm(string title)
        {
            return WaitForm(f => f.Text == title);
        }

        /// <summary>Waits for a message box, closes it and returns its text.</summary>
        public string WaitMessage(int ms = 15000)
        {
            Form box = WaitForm(IsMessageBox, ms);
            string text = Do(() => (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
            Do(() => box.Close());
            return text;
        }

        public static bool IsMessageBox(Form f)
        {
            return f.GetType().Name == "MessageBoxForm";
        }

        public string[] OpenWindows()
        {
            return Do(() => Application.OpenForms.Cast<Form>().Where(x => x != Main && x.Visible).Select(x => x.Text).ToArray());
        }

        public T Find<T>(Form form, string name) where T : Control
        {
            return Do(() => (T)form.Controls.Find(name, true)[0]);
        }

        public string TextOf(Form form, string name)
        {
            return Do(() => form.Controls.Find(name, true)[0].Text);
        }

        /// <summary>Waits until the condition holds, read on the UI thread.</summary>
        public void Until(Func<bool> condition, int ms = 15000)
        {
            for (int i = 0; i < ms / 100; i++)
            {
                if (Do(condition))
                {
                    return;
                }
                Thread.Sleep(100);
            }
            throw new TimeoutException("condition not met");
        }

        public static Control[] All(Control root)
        {
            return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c))).ToArray();
        }

        public void Dispose()
        {
            //closes the topmost window, one at a time, until the main window is closed
            for (int i = 0; i < 50 && !ended.IsSet; i++)
            {
                try
                {
                    Main.BeginInvoke((Action)(() =>
                    {
                        Form[] open = Application.OpenForms.Cast<Form>().Where(x => x != Main).ToArray();
                        (open.Length > 0 ? open.Last() : Main).Close();
                    }));
                }
                catch (InvalidOperationException)
                {
                    break;
                }
                ended.Wait(200);
            }
            UserObject.userid = 0;
            UserObject.username = "";
        }
    }
}
