/*
 * Records microphone audio to a WAV file while streaming it over a WebSocket for speech
 * recognition, and shows the recognized text. On load it fetches the API parameters, price and
 * balance, and it sets up the timer, closing handler and UI delegates only if the balance covers
 * the price. Start creates the save path and recorder and opens the socket. After the server
 * replies "started", a 40 ms timer sends 1280-byte chunks of the recorder's buffer. Stopping
 * drains the buffer, sends an end frame, waits for the socket to close, and the stop button then
 * posts the transcript and file details to the history endpoint.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using NAudio.Wave;
using WebSocketSharp;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Xilium.CefGlue.WindowsForms;

namespace RibbonDemo
{
    public partial class fvoice : Form
    {
        /// <summary>
        /// Started only by the server's "started" message; System.Timers.Timer raises Elapsed on a
        /// thread-pool thread, so the handler touches only the buffer and socket, not controls.
        /// </summary>
        private System.Timers.Timer _timer_voice;

        public NAudioRecorder recorder;
        public string savefolder = "";
        public string savefilename = "";
        /// <summary>
        /// Offset into recorder.waveBuffer of the next byte to send; it is only ever increased by
        /// data_size.
        /// </summary>
        public int data_seek = 0;
        public int data_size = 1280;
        /// <summary>
        /// Reused send buffer that also serves as the lock object, so the timer thread and
        /// stop_voice's draining loop never copy into it at the same time.
        /// </summary>
        public byte[] data_content = new byte[1280];
        public string installfolder;
        public WebSocket wsocket_voice;
        /// <summary>
        /// Set before a deliberate stop or close; the socket's OnClose handler reconnects only
        /// while this is false.
        /// </summary>
        public bool ishandclose = false;

        /// <summary>
        /// Used with Invoke so socket callbacks update controls on the UI thread; both stay null
        /// when the balance is too low.
        /// </summary>
        private HandleInterfaceUpdateDelegate interfaceUpdateHandle;
        private HandleInterfaceUpdateDelegate_waiting interfaceUpdateHandle_waiting;

        public fvoice()
        {
            InitializeComponent();
        }

        private void fvoice_Load(object sender, EventArgs e)
        {
            //初始化界面
            this.button_stop.Enabled = false;
            installfolder = Config.get_install_folder();

            //载入语音API参数
            string token = Md5Helper.EncryptWithMD5(UserObject.username + Config.apisecret);
            // The token is the MD5 of username plus Config.apisecret, the same scheme used for the
            // history post and the auto-login link.
            string api_url = Config.homeurl + "/winapi/voiceapi/getparams?username=" + UserObject.username + "&token=" + token;
            System.Net.WebClient retclient = new WebClient();
            Byte[] retdata;
            try
            {
                retdata = retclient.DownloadData(api_url);
            }
            catch (Exception Exp)
            {
                retclient.Dispose();
                MessageBox.Show(Exp.Message);
                this.Close();
                return;
            }
            var retstr = System.Text.Encoding.ASCII.GetString(retdata);
            retclient.Dispose();

            //解析数据
            JObject jsondata;
            try
            {
                jsondata = (JObject)JsonConvert.DeserializeObject(retstr);
            }
            catch (Exception Exp)
            {
                MessageBox.Show(Exp.Message);
                this.Close();
                return;
            }

            // Any code other than success shows the server's msg and closes the form before any
            // parameter is stored.
            if (jsondata["code"].ToString() != "success")
            {
                MessageBox.Show(jsondata["msg"].ToString());
                this.Close();
                return;
            }

            //设置参数
            Config.xfyun_voice_APPID = jsondata["data"]["APPID"].ToString();
            // These Config statics are what open_websocket_voice reads later to build the socket
            // URL and signature.
            Config.xfyun_voice_APIKey = jsondata["data"]["APIKey"].ToString();
            Config.xfyun_voice_websocket = jsondata["data"]["websocket"].ToString();
            this.label_price.Text += "：" + jsondata["data"]["price"].ToString() + "元/次";

            //判断是否余额不足
            double price = Convert.ToDouble(jsondata["data"]["price"]);
            double money = Convert.ToDouble(jsondata["data"]["money"]);
            // Money below price disables start and skips creating the timer, delegates and
            // FormClosed handler; money 0.3 against price 0.5 takes this branch.
            if (money < price)
            {
                this.label_waiting.Text = "余额不足，请充值后再使用。";
                this.label_waiting.ForeColor = Color.Red;
                this.button_start.Enabled = false;
            }
            else
            {
                FormClosed += Fvoice_FormClosed;

                this.label_waiting.Text = "";
                //录音结束定时器
                _timer_voice = new System.Timers.Timer(40);
                _timer_voice.Elapsed += _timer_voice_Elapsed;

                interfaceUpdateHandle = new HandleInterfaceUpdateDelegate(change);
                interfaceUpdateHandle_waiting = new HandleInterfaceUpdateDelegate_waiting(change_waiting);
            }
        }


        private void button_start_Click(object sender, EventArgs e)
        {
            this.button_start.Enabled = false;
            this.button_stop.Enabled = true;

            this.label_waiting.Text = "正在初始化，请稍候...";

            //初始化保存文件的路径
            savefolder = "voice\\" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + "\\" + DateTime.Now.Day.ToString();
            // The relative folder is year plus unpadded month, then the day as a subfolder; it is
            // created if missing, and save_history posts this relative path.
            if (!System.IO.Directory.Exists(installfolder + "\\" + savefolder))
            {
                System.IO.Directory.CreateDirectory(installfolder + "\\" + savefolder);
            }
            // A RandomHelper string is mixed into the hashed name so the name does not come from
            // the current time alone.
            savefilename = Md5Helper.EncryptWithMD5("tool_melranix_com_voice_" + DateTime.Now.ToString() + "_"+RandomHelper.GetRandomString(10, true, true, true, false, "")) + ".wav";
            //初始化录音组件
            recorder = new NAudioRecorder();
            // Recording begins before the socket opens; audio captured before the "started" reply
            // waits in waveBuffer and is sent from offset 0 once the timer runs.
            recorder.SetFileName(installfolder + "\\" + savefolder + "\\" + savefilename);
            //开始录音
            recorder.StartRec();

            open_websocket_voice();
        }

        /// <summary>
        /// Sends at most one chunk per tick: with 3000 bytes buffered and data_seek 0, ticks send
        /// bytes 0–1279, then 1280–2559, then nothing until 3840 bytes exist.
        /// </summary>
        private void _timer_voice_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            //向websocket发送录音内容
            lock (data_content)
            {
                if (recorder.waveBuffer.Length >= data_seek + data_size)
                {
                    Buffer.BlockCopy(recorder.waveBuffer, data_seek, data_content, 0, data_size);
                    data_seek = data_seek + data_size;

                    // The offset has already advanced, so a chunk copied while the socket is not
                    // open is skipped rather than resent.
                    if ((wsocket_voice != null) && (wsocket_voice.ReadyState == WebSocketState.Open))
                    {
                        wsocket_voice.Send(data_content);
                    }
                }
            }
        }


        #region 多线程安全的输出内容
        private delegate void HandleInterfaceUpdateDelegate(string text);
        /// <summary>
        /// Runs on the UI thread through Invoke; it appends, so each final segment extends the
        /// transcript.
        /// </summary>
        public void change(string words)
        {
            textBox_result.AppendText(words);
        }


        private delegate void HandleInterfaceUpdateDelegate_waiting(string text);
        public void change_waiting(string words)
        {
            label_waiting.Text = words;
        }
        #endregion




        /// <summary>
        /// Marks the close as deliberate first, so stop_voice closing the socket does not trigger
        /// the OnClose reconnect.
        /// </summary>
        private void Fvoice_FormClosed(object sender, FormClosedEventArgs e)
        {
            ishandclose = true;
            stop_voice();
        }

        //打开websocket接口
        public void open_websocket_voice()
        {
            //建立校验
            DateTime dt = DateTime.Now;
            // ToLocalTime treats the unspecified-kind epoch as UTC, so subtracting it from local
            // DateTime.Now gives elapsed Unix seconds.
            DateTime dt1 = new DateTime(1970, 1, 1, 0, 0, 0 , 0);
            dt1 = dt1.ToLocalTime();
            TimeSpan toNow = dt.Subtract(dt1);
            int tm = Convert.ToInt32(toNow.TotalMilliseconds / 1000);
            // Signature: the Md5Helper string of APPID plus timestamp, HMAC-SHA1 keyed with
            // APIKey, then Base64; appid, ts and signa go into the query string.
            string appidstr = Config.xfyun_voice_APPID + tm;
            appidstr = Md5Helper.EncryptWithMD5(appidstr);
            var enc = new HMACSHA1();
            enc.Key = Encoding.UTF8.GetBytes(Config.xfyun_voice_APIKey);
            byte[] inputByteArray = Encoding.UTF8.GetBytes(appidstr);
            byte[] signature = enc.ComputeHash(inputByteArray);
            string base64Signature = Convert.ToBase64String(signature);

            wsocket_voice = new WebSocket(Config.xfyun_voice_websocket + "?appid=" + Config.xfyun_voice_APPID+"&ts="+tm+"&signa="+base64Signature);
            wsocket_voice.EmitOnPing = true;
            //websocket 打开触发
            wsocket_voice.OnOpen += (sender, e) =>
            {
            };
            //websocket 收到服务端信息处理
            wsocket_voice.OnMessage += (sender, e) =>
            {
                // Each message is parsed as a JSON object with an action field; started, error and
                // result are handled, and other actions are ignored.
                JObject jsondataRecv = (JObject)JsonConvert.DeserializeObject(e.Data);
                if (jsondataRecv["action"].ToString() == "started")
                {//握手成功
                    try
                    {
                        this.Invoke(interfaceUpdateHandle_waiting, "初始化完成，请对着麦克风讲话。");
                        // Stop then Start restarts the 40 ms timer after each handshake, including
                        // one after a reconnect.
                        _timer_voice.Stop();
                        _timer_voice.Start();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
                else if (jsondataRecv["action"].ToString() == "error")
                {//握手出现异常就会出现
                    try
                    {
                        this.Invoke(interfaceUpdateHandle_waiting, "出错了，"+ jsondataRecv["desc"].ToString());
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
                else if (jsondataRecv["action"].ToString() == "result")
                {
                    //开始接收语音转换内容

                    string nowcont = "";
                    //匹配词的正则表达式
                    string pattern_word = "\"w\": \"\\w*\\W*\",";

                    // data, cn and st are reached by turning each level back into text with
                    // ToString and parsing it again.
                    JObject ydatajson = (JObject)JsonConvert.DeserializeObject(jsondataRecv["data"].ToString());
                    JObject cndatajson = (JObject)JsonConvert.DeserializeObject(ydatajson["cn"].ToString());
                    JObject stdatajson = (JObject)JsonConvert.DeserializeObject(cndatajson["st"].ToString());
                    // Only type 0 results are appended, so text of other types never reaches the
                    // text box.
                    string restype = stdatajson["type"].ToString();

                    //返回0时为确定内容
                    if (restype == "0")
                    {
                        // The regex matches each "w": "…", in rt as Newtonsoft prints it, with a
                        // space after the colon; the Replace calls strip the key and the trailing
                        // quote and comma, so "w": "ni", becomes ni.
                        foreach (Match mch in Regex.Matches(stdatajson["rt"].ToString(), pattern_word))
                        {
                            string words = mch.Value;
                            words = words.Replace("\"w\": \"", "");
                            words = words.Replace("\",", "");
                            nowcont += words;
                        }
                        try
                        {
                            this.Invoke(interfaceUpdateHandle, nowcont);
                        }
                        catch (Exception ex)
                        {
                            Console.WriteLine(ex.Message);
                        }
                    }
                }
            };
            //websocket 出现错误
            wsocket_voice.OnError += (sender, e) =>
            {
                try
                {
                    this.Invoke(interfaceUpdateHandle_waiting, "发生错误，"+e.Message);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex.Message);
                }
            };
            //websocket 断开
            wsocket_voice.OnClose += (sender, e) =>
            {
                // Unless the close was deliberate, the same socket object reconnects with the URL
                // and signature it was created with.
                if (!ishandclose)
                {
                    try
                    {
                        wsocket_voice.Connect();
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.Message);
                    }
                }
            };
            wsocket_voice.Origin = Config.homeurl;
            wsocket_voice.Connect();
        }


        //关闭语音输出
        public void stop_voice()
        {
            // The timer is stopped first so no new tick starts while the buffer is drained below.
            if (_timer_voice != null)
            {
                _timer_voice.Stop();
                _timer_voice.Dispose();
                _timer_voice = null;
            }

            if (recorder != null)
            {
                // After StopRec, the loop calls the tick handler directly until fewer than 1280
                // unsent bytes remain.
                recorder.StopRec();
                //发送剩余的录音内容
                while (recorder.waveBuffer.Length >= data_seek + data_size)
                {
                    _timer_voice_Elapsed(null, null);
                }
                recorder = null;
            }

            // The end frame requests the final result; DoEvents keeps the UI thread pumping so
            // pending Invoke calls complete while waiting up to 10 seconds for the server to
            // close, then 500 ms more.
            if ((wsocket_voice != null) && (wsocket_voice.ReadyState == WebSocketState.Open))
            {
                wsocket_voice.Send("{\"end\": true}");
                //等待服务端返回最后的识别结果并断开
                DateTime ExitTime = DateTime.Now.AddSeconds(10);
                while (wsocket_voice.ReadyState == WebSocketState.Open && ExitTime > DateTime.Now)
                    Application.DoEvents();
                //断开时最后的结果可能还在另一线程上处理，稍等片刻
                ExitTime = DateTime.Now.AddMilliseconds(500);
                while (ExitTime > DateTime.Now)
                    Application.DoEvents();
                wsocket_voice.Close();
                wsocket_voice = null;
            }

        }



        //保存记录
        public void save_history()
        {
            // Posts only when a recording path was set and the WAV file exists, so stopping before
            // any recording posts nothing.
            if (savefolder != "" && savefilename != ""&&System.IO.File.Exists(installfolder + "\\" + savefolder + "\\" + savefilename))
            {
                string token = Md5Helper.EncryptWithMD5(UserObject.username + Config.apisecret);
                string posturl = Config.homeurl + "/winapi/voicehistory/saveok?username=" + UserObject.username + "&token=" + token;

                string fileext = "wav";
                System.IO.FileInfo fi = new System.IO.FileInfo(installfolder + "\\" + savefolder + "\\" + savefilename);
                double filesize = fi.Length;

                string postcontent = textBox_result.Text;
                // Line breaks become <br> before URL encoding, so the server receives the
                // transcript with HTML line breaks.
                postcontent = postcontent.Replace("\r\n", "<br>");
                
                postcontent = HttpHelper.UrlEncode(postcontent);


                // filepath is relative to installfolder and filesize is the byte length from
                // FileInfo; a failed post is only reported in a message box.
                string postdata = "filepath=" + savefolder + "\\" + savefilename
                    + "&fileext=" + fileext
                    + "&filesize=" + filesize
                    + "&content=" + postcontent;
                try
                {
                    HttpHelper.HttpPost(posturl, postdata);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message);
                }
            }
        }


        /// <summary>
        /// Start stays disabled afterwards because the recorder, offset and file name are not reset
        /// for a second recording.
        /// </summary>
        private void button_stop_Click(object sender, EventArgs e)
        {
            ishandclose = true;
            this.button_start.Enabled = false;
            this.button_stop.Enabled = false;
            this.label_waiting.Text = "正在保存，请稍后...";
            stop_voice();
            save_history();
            this.label_waiting.Text = "再次录音请关闭窗口重新打开";
        }

        //打开远程历史记录页面
        private void linkLabel_history_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the remote history page in an fhudong dialog through an auto-login URL
            // carrying the same MD5 token.
            string token = Md5Helper.EncryptWithMD5(UserObject.username + Config.apisecret);
            string url = Config.homeurl + "/winapi/autologin/index?username=" + UserObject.username + "&token=" + token + "&hudong=voicehistory";
            fhudong f = new fhudong(url);
            f.Text = "语音识别-历史记录";
            f.ShowDialog();
        }
    }
}
