using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using RibbonDemo;
using Xunit;

namespace Tests
{
    public class VoiceTests
    {
        /// <summary>Makes the microphone's WAV: 16 kHz mono 16-bit, a tone at this amplitude.</summary>
        private static string MakeWav(double seconds, short amplitude)
        {
            // The amplitude is part of the name, so files with different amplitudes do not
            // overwrite each other.
            string path = Path.Combine(Path.GetTempPath(), "mic_" + amplitude + ".wav");
            int samples = (int)(16000 * seconds);
            using (var w = new BinaryWriter(File.Create(path)))
            {
                w.Write(Encoding.ASCII.GetBytes("RIFF"));
                // RIFF size is the 36 header bytes after this field plus the data, two bytes a
                // sample; for 3 seconds that is 48000 samples and 36 + 96000 = 96036.
                w.Write(36 + samples * 2);
                w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                // fmt chunk: size 16, PCM, one channel, 16000 samples a second, 32000 bytes a
                // second (16000 × 2), block align 2, 16 bits.
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(16000); w.Write(32000); w.Write((short)2); w.Write((short)16);
                w.Write(Encoding.ASCII.GetBytes("data"));
                w.Write(samples * 2);
                for (int i = 0; i < samples; i++)
                {
                    // A 440 Hz sine scaled to the given amplitude.
                    w.Write((short)(amplitude * Math.Sin(2 * Math.PI * 440 * i / 16000)));
                }
            }
            return path;
        }

        private static Form OpenVoice(App app)
        {
            app.Click("语音技术");
            app.Click("语音识别");
            return app.WaitForm("语音识别");
        }

        [Fact]
        public void RecordsStreamsShowsWordsAndSavesHistory()
        {
            Environment.SetEnvironmentVariable("MIC_WAV", MakeWav(3, 12000));
            Env.LoginAs("voiceuser");
            using (var app = new App())
            {
                fvoice voice = (fvoice)OpenVoice(app);
                Assert.Equal("收费标准：1元/次", app.TextOf(voice, "label_price"));
                app.Click("开始录音", voice);
                // Waits until the second second's result has arrived, allowing up to 20 seconds.
                app.Until(() => voice.Controls.Find("textBox_result", true)[0].Text.Contains("第2秒"), 20000);
                Assert.Equal("初始化完成，请对着麦克风讲话。", app.TextOf(voice, "label_waiting"));
                //more than two seconds recorded, so the third second has begun when recording stops
                app.Until(() => voice.recorder.waveBuffer.Length > 64000);
                app.Click("结束录音", voice);
                app.Until(() => voice.Controls.Find("label_waiting", true)[0].Text == "再次录音请关闭窗口重新打开");

                //the audio left at stop is sent, and the results after the end marker are kept
                string words = app.TextOf(voice, "textBox_result");
                // Three per-second results at the file's amplitude show that the tail left at stop
                // was sent as well.
                Assert.StartsWith("第1秒，峰值12000。第2秒，峰值12000。第3秒，峰值12000。", words);
                string wav = voice.installfolder + "\\" + voice.savefolder + "\\" + voice.savefilename;
                // The saved file must hold the 44-byte header plus more than two seconds of audio.
                Assert.True(new FileInfo(wav).Length > 44 + 64000);

                // A valid token is the MD5 of the name followed by the API secret.
                string token = Md5Helper.EncryptWithMD5("voiceuser" + Config.apisecret);
                string history = new WebClient { Encoding = Encoding.UTF8 }.DownloadString(Config.homeurl + "/winapi/autologin/index?username=voiceuser&token=" + token + "&hudong=voicehistory");
                Assert.Contains(voice.savefilename, history);
                Assert.Contains(words, history);
            }
        }

        [Fact]
        public void ShortBalanceDisablesRecording()
        {
            Env.LoginAs("pooruser");
            // A balance of 0.5 is below the price of one per use, so recording must be disabled;
            // the finally block restores the default of 10.
            Env.Server.StartBalance = 0.5;
            try
            {
                using (var app = new App())
                {
                    Form voice = OpenVoice(app);
                    Assert.Equal("余额不足，请充值后再使用。", app.TextOf(voice, "label_waiting"));
                    Assert.False(app.Find<Button>(voice, "button_start").Enabled);
                }
            }
            finally
            {
                Env.Server.StartBalance = 10;
            }
        }

        [Fact]
        public void LoadErrorsShowTheMessageAndClose()
        {
            //opens the voice window, which shows a message and closes
            Func<string> messageOnOpen = () =>
            {
                Env.LoginAs("voiceuser");
                using (var app = new App())
                {
                    app.Click("语音技术");
                    app.Click("语音识别");
                    string message = app.WaitMessage();
                    app.Until(() => !Application.OpenForms.Cast<Form>().Any(f => f is fvoice && f.Visible));
                    return message;
                }
            };

            string homeurl = Config.homeurl;
            // Nothing listens on port 1, so loading fails; only a non-empty message is required.
            Config.homeurl = "http://127.0.0.1:1";
            try
            {
                Assert.NotEqual("", messageOnOpen());
            }
            finally
            {
                Config.homeurl = homeurl;
            }

            // With a different server secret the client's tokens no longer match, which is
            // reported as an expired login.
            Env.Server.Secret = "another secret";
            try
            {
                Assert.Equal("登录已失效，请重新登录", messageOnOpen());
            }
            finally
            {
                Env.Server.Secret = Config.apisecret;
            }
        }

        [Fact]
        public void WrongSignatureShowsTheError()
        {
            Env.LoginAs("voiceuser");
            string key = Env.Server.ApiKey;
            try
            {
                using (var app = new App())
                {
                    Form voice = OpenVoice(app);
                    // The key is changed only after the window has loaded, so loading works and
                    // the failure comes with recording.
                    Env.Server.ApiKey = "another key";
                    app.Click("开始录音", voice);
                    app.Until(() => voice.Controls.Find("label_waiting", true)[0].Text.StartsWith("出错了，"));
                    // No words are shown after the error.
                    Assert.Equal("", app.TextOf(voice, "textBox_result"));
                }
            }
            finally
            {
                Env.Server.ApiKey = key;
            }
        }
    }
}
