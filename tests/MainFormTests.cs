/*
 * Checks the main window alone: its title and tabs on start, that every member button and centre
 * menu item refuses with a message before login and opens no window, that the exit button ends the
 * UI loop, and that the Authcode helper round-trips text.
 */
using System.Linq;
using System.Windows.Forms;
using RibbonDemo;
using Xunit;

namespace Tests
{
    public class MainFormTests
    {
        [Fact]
        public void StartShowsTitleAndEightTabs()
        {
            using (var app = new App())
            {
                Assert.Equal(Config.sysname, app.Do(() => app.Main.Text));
                string[] tabs = { "我的账号", "编码加密", "字符串处理", "日期处理", "文字识别", "语音技术", "更多功能", "关于我们" };
                foreach (string tab in tabs)
                {
                    Assert.True(app.Do(() => App.All(app.Main).Any(c => c.Text == tab && c.Visible)), tab);
                }
                app.Click("编码加密");
                app.Until(() => App.All(app.Main).Any(c => c.Text == "Base64编码" && c.Visible));
                // The login button belongs to the first tab, so it is hidden once another tab is
                // selected.
                Assert.False(app.Do(() => App.All(app.Main).Any(c => c.Text == "微信登录" && c.Visible)));
            }
        }

        [Fact]
        public void MemberButtonsRefuseBeforeLogin()
        {
            using (var app = new App())
            {
                // Each row starts with a tab's text, followed by the buttons shown under that tab.
                var buttons = new[]
                {
                    new[] { "我的账号", "个人中心", "财务中心" },
                    new[] { "编码加密", "Md5加密", "URL编码", "Base64编码" },
                    new[] { "字符串处理", "字符串长度", "大小写转换", "汉字转拼音" },
                    new[] { "日期处理", "Unix时间戳", "日期加减法" },
                    new[] { "文字识别", "文字识别", "文字翻译" },
                    new[] { "语音技术", "语音识别", "语音合成" },
                    new[] { "更多功能", "随机密码生成", "人民币金额大写", "地图经纬度坐标", "JSON转成数组" },
                };
                foreach (string[] tab in buttons)
                {
                    app.Click(tab[0]);
                    // Clicks run asynchronously, so the tab's first button is awaited before any
                    // button is clicked.
                    app.Until(() => App.All(app.Main).Any(c => c.Text == tab[1] && c is Button && c.Visible));
                    foreach (string button in tab.Skip(1))
                    {
                        app.Click(button);
                        Assert.Equal("你还没有登录", app.WaitMessage());
                        // The refusal must not leave any other window open.
                        Assert.Empty(app.OpenWindows());
                    }
                }
                app.Click("我的账号");
                app.ClickMenu("请先登录", "个人中心");
                Assert.Equal("你还没有登录", app.WaitMessage());
                app.ClickMenu("请先登录", "财务中心");
                Assert.Equal("你还没有登录", app.WaitMessage());
                Assert.Empty(app.OpenWindows());
            }
        }

        [Fact]
        public void ExitClosesTheMainWindow()
        {
            using (var app = new App())
            {
                app.Click("退出软件");
                // Closed waits up to five seconds for the UI loop to finish, which happens only
                // once the main window is disposed.
                Assert.True(app.Closed);
            }
        }

        [Fact]
        public void AuthcodeRoundTripAndBadInput()
        {
            // The empty string must survive the round trip too.
            foreach (string text in new[] { "hello", "中文 测试 123", "" })
            {
                Assert.Equal(text, AuthcodeHelper.Decode(AuthcodeHelper.Encode(text)));
            }
            Assert.NotEqual("hello", AuthcodeHelper.Encode("hello"));
            // Input that is not valid Base64 decodes to null rather than throwing.
            Assert.Null(AuthcodeHelper.Decode("not base64!"));
        }
    }
}
