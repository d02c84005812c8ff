using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using RibbonDemo;
using Xilium.CefGlue;
using Xunit;

namespace Tests
{
    public class JobTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test starts logged out unless it
        /// logs in itself before opening the App.
        /// </summary>
        public JobTests()
        {
            //starts the stand-in server, logged out
            Env.LoginAs("");
        }

        /// <summary>
        /// Polls on the UI thread until any text box in the window holds text, then returns that
        /// text; the page is taken to be loaded once it is non-empty.
        /// </summary>
        private static string PageText(App app, Form f)
        {
            TextBox page = null;
            // The lambda assigns page as a side effect, so the found box is kept for the read
            // below.
            app.Until(() => (page = App.All(f).OfType<TextBox>().FirstOrDefault(t => t.Text.Length > 0)) != null);
            return app.Do(() => page.Text);
        }

        [Fact]
        public void JavaScriptBridgeReachesCefJsEvent()
        {
            using (var app = new App())
            {
                CefExtension cef = CefRuntime.Extensions["Cef"];
                Assert.Contains("native function ShowMessage", cef.Code);
                // The handler method is not public, so it is reached through reflection.
                MethodInfo execute = typeof(CefV8Handler).GetMethod("Execute", BindingFlags.NonPublic | BindingFlags.Instance);
                Func<string, CefV8Value[], string> call = (name, args) =>
                {
                    // Reflection writes out-arguments back into this array, so the fourth slot
                    // holds the returned value after Invoke.
                    object[] p = { name, null, args, null, null };
                    execute.Invoke(cef.Handler, p);
                    return ((CefV8Value)p[3]).GetStringValue();
                };
                // Started with BeginInvoke so the test thread stays free to read and close the
                // message box; EndInvoke then collects the returned string.
                IAsyncResult shown = app.Main.BeginInvoke(call, "ShowMessage", new[] { CefV8Value.CreateString("hi") });
                Assert.Equal("js调用C#方法,带参数：hi", app.WaitMessage());
                Assert.Equal("", app.Main.EndInvoke(shown));
                // An unknown function name also returns an empty string, and no window opens.
                Assert.Equal("", app.Do(() => call("NoSuchMethod", new CefV8Value[0])));
                Assert.Empty(app.OpenWindows());
            }
        }

        [Fact]
        public void WeixinLoginFillsUserAndAccountButton()
        {
            using (var app = new App())
            {
                app.Click("微信登录");
                Form login = app.WaitForm("微信登录");
                // The room token in the QR URL ties the scan to this window.
                string token = app.Do(() => ((flogin)login).room_token);
                Assert.Equal(Config.homeurl + "/winapi/weixin/qrcode?state=" + token, app.Find<PictureBox>(login, "pictureBox_login").ImageLocation);

                //another client in the room logs in first: its answer reaches flogin too
                var other = new WebSocketSharp.WebSocket(Config.websocketserver);
                other.Connect();
                // The other client's answer names a different room, and the checks below require
                // that it is not taken as this user's login.
                other.Send("{\"type\":\"login_weixin\",\"room_token\":\"someone-else\"}");

                // Up to 20 seconds for the login window to hide, which marks a finished login.
                app.Until(() => !login.Visible, 20000);
                other.Close();
                Assert.True(UserObject.userid > 0);
                Assert.StartsWith("wx_", UserObject.username);
                // The name the other room's login would give is built the same way and must not be
                // the one set.
                Assert.NotEqual("wx_" + ToolboxServer.Server.Md5("weixinsomeone-else").Substring(0, 10), UserObject.username);
                Assert.Contains("/public/images/" + UserObject.wxopenid + ".png", UserObject.wxfacepic);
                Assert.True(File.Exists(UserObject.wxfacepic_temp));
                Button account = app.Do(() => App.All(app.Main).OfType<Button>().First(b => b.Text == UserObject.realname));
                Assert.StartsWith("微信用户", UserObject.realname);
                Assert.Equal(32, app.Do(() => account.Image.Width));
            }
        }

        [Fact]
        public void ToolAndCentrePagesOpenWithTheUsersToken()
        {
            Env.LoginAs("tooluser");
            using (var app = new App())
            {
                app.Click("编码加密");
                app.Click("Base64编码");
                Form tool = app.WaitForm("Base64编码");
                string page = PageText(app, tool);
                Assert.Contains("base64enc", page);
                Assert.Contains("tooluser", page);
                app.Do(() => tool.Close());

                app.Click("我的账号");
                app.ClickMenu("请先登录", "财务中心");
                Assert.Contains("余额：10元", PageText(app, app.WaitForm("财务中心")));
            }
            //the server's rule the pages rest on: a wrong token is refused
            var e = Assert.Throws<WebException>(() => new WebClient().DownloadString(Config.homeurl + "/winapi/autologin/index?username=tooluser&token=" + Md5Helper.EncryptWithMD5("tooluser") + "&hudong=base64enc"));
            Assert.Equal(HttpStatusCode.Forbidden, ((HttpWebResponse)e.Response).StatusCode);
        }

        [Fact]
        public void AboutShowsNameVersionHomeAndAuthorImages()
        {
            using (var app = new App())
            {
                // The same text is clicked twice, and the about window is only awaited after the
                // second click.
                app.Click("关于我们");
                app.Click("关于我们");
                Form about = app.WaitForm(f => f is fabout);
                Assert.Equal(Config.sysname, app.TextOf(about, "label_sysname"));
                Assert.Equal("V" + Config.version, app.TextOf(about, "label_version"));
                Assert.Equal(Config.homeurl, app.TextOf(about, "linkLabel_homeurl"));
                foreach (string name in new[] { "pictureBox_weixin", "pictureBox_qq" })
                {
                    PictureBox box = app.Find<PictureBox>(about, name);
                    Assert.StartsWith(Config.homeurl + "/public/images/", box.ImageLocation);
                    // A box counts as loaded once its image is set and is no longer the
                    // placeholder.
                    app.Until(() => box.Image != null && box.Image != box.InitialImage);
                }
            }
        }

        [Fact]
        public void UpdateOffersNewerVersionOrSaysLatestOrError()
        {
            // Saved so the finally block can put back the server URL that Env set.
            string upgrade = Config.upgrade;
            string latest = Path.GetTempFileName();
            // A local config whose version equals the running one, so the check must report
            // nothing newer.
            File.WriteAllText(latest, "{\"vercode\":10,\"version\":\"" + Config.version + "\",\"zipurl\":\"http://127.0.0.1/x.zip\"}");
            try
            {
                using (var app = new App())
                {
                    app.Click("关于我们");
                    app.Click("检查更新");
                    Form update = app.WaitForm("检查更新");
                    app.Click("检查新版本", update);
                    Assert.Equal("发现新版本：V1.0.22.01051\r\n是否前往下载？", app.WaitMessage());

                    Config.upgrade = new Uri(latest).AbsoluteUri;
                    app.Click("检查新版本", update);
                    Assert.Equal("已经是最新版本", app.WaitMessage());

                    // A page that answers but is not a version config gives an error message.
                    Config.upgrade = Config.homeurl + "/winapi/autologin/index";
                    app.Click("检查新版本", update);
                    Assert.StartsWith("系统错误", app.WaitMessage());

                    // Nothing listens on this port, since the server uses 18765, so the request
                    // fails with an error message.
                    Config.upgrade = "http://127.0.0.1:18766/release/client_windows/config.json";
                    app.Click("检查新版本", update);
                    Assert.StartsWith("系统错误", app.WaitMessage());
                }
            }
            finally
            {
                Config.upgrade = upgrade;
                File.Delete(latest);
            }
        }
    }
}
