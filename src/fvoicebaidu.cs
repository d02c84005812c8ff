/*
 * Records microphone audio to a WAV file while streaming it in fixed-size chunks over a WebSocket
 * to a speech recognizer, and shows the replies in the form. Clicking start creates the save
 * folder and file name, starts the recorder, then connects the socket; the socket's open handler
 * sends the START message and starts a 160 ms timer. Each tick copies the next chunk from the
 * recorder's growing buffer into a shared send buffer and sends it. Socket callbacks and timer
 * ticks run off the UI thread, so they reach the controls through Invoke and two delegates.
 * Stopping, closing the form or hitting the size cap all go through stop_voice, after ishandclose
 * is set so the close handler will not reconnect.
 */
using System;
using System.IO;
using System.Timers;
using System.Windows.Forms;
using System.Threading;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using WebSocketSharp;

namespace RibbonDemo
{
    public partial class fvoicebaidu : Form
    {
        /// <summary>
        /// Created in Load but not started; only the socket open handler starts it, and stop_voice
        /// disposes it and sets it to null.
        /// </summary>
        private System.Timers.Timer _timer_voice;
        public NAudioRecorder recorder;
        public string savefolder = "";
        public string savefilename = "";
        public string installfolder;
        /// <summary>
        /// Byte offset in recorder.waveBuffer of the next chunk to send; it only moves forward.
        /// </summary>
        public int data_seek = 0;
        public int data_size = 5120;
        /// <summary>
        /// Running count of bytes sent, compared against the size cap in the timer.
        /// </summary>
        public int data_total = 0;
        /// <summary>
        /// Reused for every chunk and also the lock object shared by the timer and stop_voice.
        /// </summary>
        public byte[] data_content = new byte[5120];
        public WebSocket wsocket_voice;
        /// <summary>
        /// Set true before every deliberate shutdown so OnClose does not reconnect.
        /// </summary>
        public bool ishandclose = false;
        /// <summary>
        /// Sentinel passed through the waiting-label delegate; change_waiting compares against it
        /// to trigger shutdown instead of showing it.
        /// </summary>
        public string oversizestop = "tool_melranix_com_voicebaidu_oversize_autostop";
        public bool issavedone = false;
        /// <summary>
        /// Sent as dev_pid in the START message, chosen by the language combo index.
        /// </summary>
        public int dev_pid_zh_cn = 15372;
        public int dev_pid_en_us = 17372;
        public fvoicebaidu()
        {
            InitializeComponent();
        }

        private void fvoicebaidu_Load(object sender, EventArgs e)
        {
            button_stop.Enabled = false;
            installfolder = Config.get_install_folder();
            comboBox_lang.SelectedIndex = 0;
            label_price.Text += "：1元/次";
            this.FormClosed += new FormClosedEventHandler(Fvoicebaidu_FormClosed);
            label_waiting.Text = "";
            // 5120 bytes per 160 ms tick caps the upload at 32000 bytes per second.
            _timer_voice = new System.Timers.Timer(160);
            _timer_voice.Elapsed += new ElapsedEventHandler(_timer_voice_Elapsed);
            // These delegates must exist before any socket or timer callback calls Invoke with
            // them.
            interfaceUpdateHandle = new HandleInterfaceUpdateDelegate(change);
            interfaceUpdateHandle_waiting = new HandleInterfaceUpdateDelegate_waiting(change_waiting);
        }

        private void button_start_Click(object sender, EventArgs e)
        {
            // The start button is disabled before Delay, because Delay pumps messages and a second
            // click would otherwise be handled during the wait.
            button_start.Enabled = false;
            button_stop.Enabled = true;
            label_waiting.Text = "正在初始化，请稍候...";
            Delay(1000);
            // Month and day are not zero-padded, so the year and month are joined with no
            // separator.
            savefolder = "voice\\" + System.DateTime.Now.Year.ToString() + System.DateTime.Now.Month.ToString() + "\\" + System.DateTime.Now.Day.ToString() + "";
            if (!System.IO.Directory.Exists(installfolder + "\\" + savefolder))
            {
                System.IO.Directory.CreateDirectory(installfolder + "\\" + savefolder);
            }
            // The 10 random characters keep names distinct when two recordings start within the
            // same second.
            savefilename = Md5Helper.EncryptWithMD5("tool_melranix_com_voice_" + System.DateTime.Now.ToString() + "_" + RandomHelper.GetRandomString(10, true, true, true, false, "")) + ".wav";
            recorder = new NAudioRecorder();
            recorder.SetFileName(installfolder + "\\" + savefolder + "\\" + savefilename);
            // Recording starts before the socket connects; audio captured meanwhile is still sent
            // later because sending starts from data_seek, which begins at 0.
            recorder.StartRec();
            //websocket
            open_websocket_voice();
        }

        public void open_websocket_voice() {
            // Any combo index other than 0 or 1 keeps the Chinese id.
            int dev_pid = dev_pid_zh_cn;
            int lang = comboBox_lang.SelectedIndex;
            if (lang == 0)
            {
                dev_pid = dev_pid_zh_cn;
            }
            else if(lang == 1)
            {
                dev_pid = dev_pid_en_us;
            }
            wsocket_voice = new WebSocket(Config.baidu_voice_websocket, "websocket");
            wsocket_voice.EmitOnPing = true;
            //连接websocket后发送启动命令
            wsocket_voice.OnOpen += (sender, e) => {
                //1 发送开始标识
                wsocket_voice.Send("{\"type\": \"FINISH\"}"); //发送FINISH，服务端需要新开一个
                // The timer is paused until START has been sent, so no audio frame precedes it,
                // including after a reconnect from OnClose.
                _timer_voice.Stop();
                //提示客户端
                this.Invoke(interfaceUpdateHandle_waiting, new object[] { "websocket已连接" });
                var param_start_obj = "{\"type\": \"START\",\"data\": {\"appid\": " + Config.baidu_voice_APP_ID + ",\"appkey\": \"" + Config.baidu_voice_API_KEY + "\",\"dev_pid\": " + dev_pid + ",\"cuid\": \"tool-melranix-com\",\"format\": \"pcm\",\"sample\": 16000}}";
                wsocket_voice.Send(param_start_obj);    //第一次发送START
                //提示客户端
                this.Invoke(interfaceUpdateHandle_waiting, new object[] { "初始化完成，请对着麦克风讲话。" });
                // The app key is masked before the message is written to the debug log.
                var param_log = param_start_obj.Replace("\"appkey\": \"" + Config.baidu_voice_API_KEY + "\"", "\"appkey\": \"***\"");
                DebugHelper.outputmsg("websocket已连接，" + param_log + "\r\n", "D:\\test\\fvoicebaidu.txt");
                _timer_voice.Start();
            };

            //从websocket收到数据时候触发
            wsocket_voice.OnMessage += (sender, e) =>
            {
                String e_result = e.Data;

                // Every raw message is echoed to the result box before it is parsed.
                this.Invoke(interfaceUpdateHandle, new object[] { "收到消息，" + e_result + "\r\n" });
                DebugHelper.outputmsg("收到消息，" + e_result + "\r\n", "D:\\test\\fvoicebaidu.txt");
                var re_obj = (Newtonsoft.Json.Linq.JObject)JsonConvert.DeserializeObject(e_result);
                // Parsing assumes a "type" field; message types other than HEARTBEAT and FIN_TEXT
                // are ignored.
                if (re_obj["type"].ToString() == "HEARTBEAT")
                { 
                    //do nothing
                }
                else if (re_obj["type"].ToString() == "FIN_TEXT")
                {
                    if (Convert.ToInt32(re_obj["err_no"]) == 0)
                    {
                        //语音识别成功
                        this.Invoke(interfaceUpdateHandle, new object[] { re_obj["result"].ToString() });
                    }
                    else
                    {
                        if (Convert.ToInt32(re_obj["err_no"]) == 4002)
                        {
                            //语音识别过程中的空白音，什么也不做
                        }
                        else
                        {
                            // Any other error number appends the service's error message to the
                            // result text.
                            this.Invoke(interfaceUpdateHandle, new object[] { re_obj["err_msg"].ToString() });
                        }
                    }
                }
            };

            //从websocket收到错误时候触发
            wsocket_voice.OnError += (sender, e) =>
            {
                // Invoke can throw once the form is disposed, so the error is only written to the
                // console.
                try {
                    this.Invoke(interfaceUpdateHandle_waiting, new object[] { "发生错误，" + e.Message });
                    DebugHelper.outputmsg("发生错误，" + e.Message + "\r\n", "D:\\test\\fvoicebaidu.txt");
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.Message);
                }
            };

            //从websocket关闭时候触发
            wsocket_voice.OnClose += (sender, e) =>
            {
                if (!ishandclose) {
                    //重连websocket
                    try
                    {
                        this.Invoke(interfaceUpdateHandle_waiting, new object[] { "websocket已断开, " + e.Reason });
                        DebugHelper.outputmsg("websocket已断开, " + e.Reason + "\r\n", "D:\\test\\fvoicebaidu.txt");
                        // Reconnects the same socket object, so OnOpen runs again and resends
                        // FINISH and START.
                        wsocket_voice.Connect();
                    }
                    catch (Exception ex)
                    {
                        System.Console.WriteLine(ex.Message);
                    }
                }
            };

            //连接websocket
            wsocket_voice.Origin = Config.homeurl;
            wsocket_voice.Connect();
        }

        //定时轮询检查数据
        private void _timer_voice_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The cap equals 200000 chunks of 5120 bytes; the sentinel reaches the UI thread,
            // which shuts everything down.
            if (data_total >= 1024000000) {
                this.Invoke(interfaceUpdateHandle_waiting, new object[] { oversizestop });
                return;
            }
            // Holding the lock stops stop_voice from clearing recorder between the null check and
            // the copy.
            lock (data_content)
            {
                if (recorder != null) { 
                    // Only full chunks are sent; for example with 12000 bytes buffered and
                    // data_seek at 10240, nothing is sent until 15360 bytes exist.
                    if (recorder.waveBuffer.Length >= data_seek + data_size)
                    {
                        Buffer.BlockCopy(recorder.waveBuffer, data_seek, data_content, 0, data_size);
                        // The offset advances even when the socket is not open, so chunks read
                        // while disconnected are skipped, not resent.
                        data_seek += data_size;
                        data_total += data_size;
                        if (wsocket_voice != null && wsocket_voice.ReadyState == WebSocketState.Open)
                        {
                            wsocket_voice.Send(data_content);
                            DebugHelper.outputmsg("发送数据帧, " + data_content.Length + "\r\n", "D:\\test\\fvoicebaidu.txt");
                        }
                    }
                }
            }
        }

        private void button_stop_Click(object sender, EventArgs e)
        {
            ishandclose = true;
            button_start.Enabled = false;
            button_stop.Enabled = false;
            // Both buttons stay disabled afterwards; a new recording needs the form reopened.
            stop_voice();
            save_history();
            label_waiting.Text = "再次录音请关闭窗口重新打开";
        }
        private void Fvoicebaidu_FormClosed(object sender, FormClosedEventArgs e)
        {
            // stop_voice checks each field for null, so closing after a stop skips what was
            // already released.
            ishandclose = true;
            stop_voice();   //主动关闭软件导致退出
            save_history();
        }
        private delegate void HandleInterfaceUpdateDelegate(string text);
        private HandleInterfaceUpdateDelegate interfaceUpdateHandle;
        private delegate void HandleInterfaceUpdateDelegate_waiting(string text);
        private HandleInterfaceUpdateDelegate_waiting interfaceUpdateHandle_waiting;
        /// <summary>
        /// Used both for raw message echoes and for recognized text.
        /// </summary>
        public void change(string words)
        {
            textBox_result.AppendText(words);
        }
        public void change_waiting(string words) {
            if (words == oversizestop) {
                //超出最大限额
                ishandclose = true;
                button_start.Enabled = false;
                button_stop.Enabled = false;
                stop_voice();
                save_history();
                label_waiting.Text = "已超出大小，再次录音请关闭窗口重新打开";
            }
            else
            {
                label_waiting.Text = words;
            }
        }

        /// <summary>
        /// The timer is stopped first so no tick sends during teardown; the recorder is cleared
        /// under the lock the timer uses.
        /// </summary>
        public void stop_voice() {
            if (_timer_voice != null) { 
                _timer_voice.Stop();
                _timer_voice.Dispose();
                _timer_voice = null;
            }
            if (recorder != null)
            {
                recorder.StopRec();
                lock (data_content)
                {
                    recorder = null;
                }
            }
            // CANCEL and Close are sent only on an open socket; otherwise the reference is kept.
            if (wsocket_voice != null && wsocket_voice.ReadyState == WebSocketState.Open)
            {
                wsocket_voice.Send("{\"type\": \"CANCEL\"}");  //取消发送，一定要发这个
                wsocket_voice.Close();
                wsocket_voice = null;
            }
        }
        public void save_history() {
            // Only sets the flag.
            issavedone = true;
        }

        private void linkLabel_history_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            //弹窗显示链接
            var token = Md5Helper.EncryptWithMD5(UserObject.username + Config.apisecret);
            // The token is the MD5 of the username plus the API secret, passed in the URL to an
            // auto-login page shown in a modal window.
            var url = Config.homeurl + "/winapi/autologin/index?username=" + UserObject.username + "&token=" + token + "&hudong=voicehistory"; 
            fhudong f_hudong = new fhudong(url);
            f_hudong.Text = "语音识别-历史记录";
            f_hudong.ShowDialog();
        }
        public void Delay(int Millisecond)
        {
            DateTime ExitTime = DateTime.Now;
            // Busy-waits while calling DoEvents so the window keeps repainting and handling input
            // during the wait.
            while (ExitTime.AddMilliseconds(Millisecond) > System.DateTime.Now)
                Application.DoEvents();
        }
    }
}
