// Plain stand-in for the CEF browser engine (Xilium.CefGlue and Xilium.CefGlue.WindowsForms),
// which can't be had here. Only the members the program calls: the runtime starts the app's
// render-process handler as CEF does in single-process mode and keeps registered extensions;
// CefWebBrowser fetches its StartUrl over HTTP and shows the response as text (it runs no script).
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Xilium.CefGlue
{
    public enum CefLogSeverity { Default, Verbose, Info, Warning, Error, Disable = 99 }

    public sealed class CefMainArgs
    {
        public CefMainArgs(string[] args)
        {
            Args = args;
        }

        public string[] Args { get; private set; }
    }

    public sealed class CefSettings
    {
        public bool SingleProcess { get; set; }
        public bool MultiThreadedMessageLoop { get; set; }
        public CefLogSeverity LogSeverity { get; set; }
        public string Locale { get; set; }
    }

    public sealed class CefCommandLine
    {
    }

    public abstract class CefApp
    {
        protected internal virtual void OnBeforeCommandLineProcessing(string processType, CefCommandLine commandLine)
        {
        }

        protected internal virtual CefRenderProcessHandler GetRenderProcessHandler()
        {
            return null;
        }
    }

    public abstract class CefRenderProcessHandler
    {
        protected internal virtual void OnWebKitInitialized()
        {
        }
    }

    public abstract class CefV8Handler
    {
        protected internal abstract bool Execute(string name, CefV8Value obj, CefV8Value[] arguments, out CefV8Value returnValue, out string exception);
    }

    /// <summary>A registered JavaScript extension: its code and its native handler.</summary>
    public sealed class CefExtension
    {
        public string Code;
        public CefV8Handler Handler;
    }

    public static class CefRuntime
    {
        /// <summary>The extensions registered by name.</summary>
        public static readonly Dictionary<string, CefExtension> Extensions = new Dictionary<string, CefExtension>();

        /// <summary>
        /// Does nothing in this stub; CefGlue's Load loads the native CEF library and throws if it
        /// cannot.
        /// </summary>
        public static void Load()
        {
        }

        public static int ExecuteProcess(CefMainArgs args, CefApp application, IntPtr windowsSandboxInfo)
        {
            return -1;
        }

        public static void Initialize(CefMainArgs args, CefSettings settings, CefApp application, IntPtr windowsSandboxInfo)
        {
            application.OnBeforeCommandLineProcessing("", new CefCommandLine());
            CefRenderProcessHandler handler = application.GetRenderProcessHandler();
            if (handler != null)
            {
                handler.OnWebKitInitialized();
            }
        }

        public static void Shutdown()
        {
        }

        /// <summary>
        /// This stub only stores the code and handler under the name. CefGlue hands them to CEF,
        /// which runs the code in page script contexts and routes its native functions to the
        /// handler.
        /// </summary>
        public static bool RegisterExtension(string extensionName, string javascriptCode, CefV8Handler handler)
        {
            Extensions[extensionName] = new CefExtension { Code = javascriptCode, Handler = handler };
            return true;
        }
    }

    public sealed class CefV8Value
    {
        private readonly object value;

        private CefV8Value(object value)
        {
            this.value = value;
        }

        public static CefV8Value CreateString(string value)
        {
            return new CefV8Value(value);
        }

        public bool IsString { get { return value is string; } }
        public bool IsInt { get { return value is int; } }
        public bool IsDouble { get { return value is double; } }
        public bool IsArray { get { return value is CefV8Value[]; } }
        public bool IsBool { get { return value is bool; } }
        public bool IsNull { get { return value == null; } }
        /// <summary>
        /// Always false in this stub, so an undefined argument cannot be told apart; in CefGlue it
        /// is true for a JavaScript undefined value.
        /// </summary>
        public bool IsUndefined { get { return false; } }

        public string GetStringValue() { return (string)value; }
        public int GetIntValue() { return Convert.ToInt32(value); }
        public double GetDoubleValue() { return Convert.ToDouble(value); }
        public bool GetBoolValue() { return (bool)value; }
        public int GetArrayLength() { return ((CefV8Value[])value).Length; }
        public CefV8Value GetValue(int index) { return ((CefV8Value[])value)[index]; }
    }
}

namespace Xilium.CefGlue.WindowsForms
{
    public class CefWebBrowser : Control
    {
        private readonly TextBox page = new TextBox();

        public CefWebBrowser()
        {
            page.Multiline = true;
            page.ReadOnly = true;
            page.ScrollBars = ScrollBars.Vertical;
            page.Dock = DockStyle.Fill;
            Controls.Add(page);
        }

        public string StartUrl { get; set; }

        /// <summary>
        /// Shows the raw response from StartUrl as text and runs no script. CefGlue's CefWebBrowser
        /// renders the page with Chromium and runs its JavaScript, including registered extensions.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            string url = StartUrl;
            new Thread(() =>
            {
                string text;
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        client.Encoding = Encoding.UTF8;
                        text = client.DownloadString(url);
                    }
                }
                catch (WebException ex)
                {
                    text = ex.Message;
                    if (ex.Response != null)
                    {
                        using (var reader = new System.IO.StreamReader(ex.Response.GetResponseStream(), Encoding.UTF8))
                        {
                            text += "\r\n" + reader.ReadToEnd();
                        }
                    }
                }
                catch (Exception ex)
                {
                    text = ex.Message;
                }
                try
                {
                    BeginInvoke((Action)(() => page.Text = text.Replace("\r\n", "\n").Replace("\n", "\r\n")));
                }
                catch (InvalidOperationException)
                {
                }
            }) { IsBackground = true }.Start();
        }
    }
}
