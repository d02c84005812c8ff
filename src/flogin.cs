/*
 * WeChat QR-code login form. When it loads, it makes a one-off token, shows a QR code for it, and
 * a second later opens a WebSocket to Config.websocketserver and joins a login room. When a
 * login_weixin_ok message with the matching state arrives, the code switches to the UI thread and
 * login_success runs. login_success stores the user in UserObject, notifies ctrlribbon, waits one
 * second and closes the form. The caller must set ctrlribbon before a login can finish.
 */
using System;
using System.Windows.Forms;
using WebSocketSharp;
using System.Timers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace RibbonDemo
{
    /// <summary>
    /// 微信扫码登录界面
    /// </summary>
    public partial class flogin : Form
    {
        public MainForm ctrlribbon;
        public WebSocket wsocket_login;

        //登录信息传输
        public string room_id = "0";
        public string room_token = "";

        public string realname = "游客";
        public string logo = Config.homeurl + "/public/images/user.png";

        //1 微信登录成功
        public int login_flag = 0;

        /// <summary>
        /// WebSocket events arrive on worker threads, so login_success is run through this delegate
        /// with Control.Invoke.
        /// </summary>
        delegate void HandleInterfaceUpdateDelegate(JObject msgobj);

        HandleInterfaceUpdateDelegate interfaceUpdateHandle;

        public flogin()
        {
            InitializeComponent();
        }

        private void flogin_Load(object sender, EventArgs e)
        {
            string YearStr = DateTime.Now.Year.ToString();
            string MonthStr = DateTime.Now.Month.ToString();
            string DayStr = DateTime.Now.Day.ToString();
            string HourStr = DateTime.Now.Hour.ToString();
            string MinStr = DateTime.Now.Minute.ToString();
            string SecondStr = DateTime.Now.Second.ToString();
            // Zero-padding keeps each part to two digits. For example, month 3 becomes "03", so
            // the timestamp is always 14 digits long.
            if (MonthStr.Length < 2)
            {
                MonthStr = "0" + MonthStr;
            }
            if (DayStr.Length < 2)
            {
                DayStr = "0" + DayStr;
            }
            if (HourStr.Length < 2)
            {
                HourStr = "0" + HourStr;
            }
            if (MinStr.Length < 2)
            {
                MinStr = "0" + MinStr;
            }
            if (SecondStr.Length < 2)
            {
                SecondStr = "0" + SecondStr;
            }

            // A random suffix is added so that the token does not depend only on the clock.
            String TStr = RandomHelper.GetRandomString(10, true, true, true, false, "");

            // The room name depends only on schoolid, so every client shares it. room_token tells
            // the clients apart.
            room_id = "school_" + Config.schoolid + "_login_weixin";
            //生成随机code
            room_token = Md5Helper.EncryptWithMD5(YearStr + MonthStr + DayStr + HourStr + MinStr + SecondStr + TStr);

            interfaceUpdateHandle = new HandleInterfaceUpdateDelegate(login_success);
            //添加显示二维码地址
            pictureBox_login.ImageLocation = Config.homeurl + "/winapi/weixin/qrcode?state="+ room_token;

            // System.Timers.Timer fires on a thread-pool thread, so start_logincheck and its
            // blocking Connect run off the UI thread.
            SetTimeout(start_logincheck,1000);

        }

        /// <summary>
        /// 开始连接服务器检测是否登录
        /// </summary>
        public void start_logincheck()
        {
            wsocket_login = new WebSocket(Config.websocketserver);
            string data = "";
            //心跳响应
            wsocket_login.EmitOnPing = true;

            wsocket_login.OnOpen += (sender, e) => {
            };
            // Set the WebSocket events.
            wsocket_login.OnMessage += (sender, e) =>
            {
                // Only two message types get a response: "ping" receives a pong, and
                // "login_weixin_ok" completes the login when its state equals room_token. All
                // other messages are ignored.
                JObject receivemsg = (JObject)JsonConvert.DeserializeObject(e.Data);
                //ping消息
                if (receivemsg["type"].ToString() == "ping")
                {
                    data = "{\"type\":\"pong\"}";
                    wsocket_login.Send(data);
                }
                //登录成功
                else if (receivemsg["type"].ToString() == "login_weixin_ok" && receivemsg["state"].ToString() == room_token)
                {
                    // The flag is set before login_success closes the socket, so the OnClose
                    // handler below does not reconnect.
                    login_flag = 1;
                    this.Invoke(interfaceUpdateHandle, receivemsg);
                }

            };
            wsocket_login.OnError += (sender, e) => {
            };
            // If the socket closes before login, the code reconnects and sends the join message
            // again, so the server still has this token in the room.
            wsocket_login.OnClose += (sender, e) => {
                //再次连接
                if (login_flag == 0)
                {
                    wsocket_login.Connect();
                    data = "{\"type\":\"login_weixin\",\"client_name\":\"" + realname + "\",\"room_id\":\"" + room_id + "\",\"client_logo\":\"" + logo + "\",\"room_token\":\"" + room_token + "\"}";
                    wsocket_login.Send(data);
                }
            };

            wsocket_login.Origin = Config.homeurl;
            wsocket_login.Connect();
            // The join message carries room_id and room_token. A pong follows straight away.
            data = "{\"type\":\"login_weixin\",\"client_name\":\"" + realname + "\",\"room_id\":\"" + room_id + "\",\"client_logo\":\"" + logo + "\",\"room_token\":\"" + room_token + "\"}";
            wsocket_login.Send(data);
            data = "{\"type\":\"pong\"}";
            wsocket_login.Send(data);

        }

        //处理登录成功
        public void login_success(JObject msgobj)
        {
            //关闭ws连接
            wsocket_login.Close();
            // login_success runs on the UI thread through Invoke, so the socket thread waits until
            // this method returns.
            wsocket_login = null;

            //保存userobject信息
            UserObject.userid = Convert.ToInt32(msgobj["userid"]);
            UserObject.username = msgobj["username"].ToString();
            UserObject.realname = msgobj["wxnickname"].ToString();
            UserObject.wxopenid = msgobj["wxopenid"].ToString();
            UserObject.wxfacepic = msgobj["wxheadimgurl"].ToString();

            //如果wx头像存在
            if (UserObject.wxfacepic.Length > 0)
            {
                UserObject.logo = UserObject.wxfacepic;
            }
            else
            {
                UserObject.logo = Config.homeurl + "/public/images/user.png";
            }

            pictureBox_login.ImageLocation = Config.homeurl + "/public/images/ok.png";
            //把对象发送到ribbon主界面
            ctrlribbon.login_success();

            // Keeps the success image visible for about one second before the form closes.
            Delay(1000);

            this.Close();
            this.Dispose();
        }

        #region 扩展方法
        /// <summary>  
        /// Winform延时函数
        /// </summary>  
        /// <param name="Millisecond">毫秒</param>  
        public void Delay(int Millisecond)
        {
            // Loops until the time is up and calls DoEvents on each pass. The UI keeps responding,
            // and other event handlers can run during the wait.
            DateTime start = DateTime.Now;
            while (start.AddMilliseconds(Millisecond) > DateTime.Now)
            {
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// setTimeout
        /// </summary>
        /// <param name="action"></param>
        /// <param name="interval"></param>
        /// <returns></returns>
        public System.Timers.Timer SetTimeout(Action action, double interval)
        {
            // The handler disables the timer before it runs the action, so the action runs once.
            // The returned timer can be stopped before it fires.
            System.Timers.Timer t = new System.Timers.Timer(interval);
            t.Elapsed += (sender, e) => { t.Enabled = false; action(); };
            t.Enabled = true;
            return t;
        }

        /// <summary>
        /// setInterval
        /// </summary>
        /// <param name="action"></param>
        /// <param name="interval"></param>
        public void SetInterval(Action action, double interval)
        {
            // The action repeats on thread-pool threads. No reference to the timer is returned, so
            // the caller cannot stop it.
            System.Timers.Timer t = new System.Timers.Timer(interval);
            t.Elapsed += (sender, e) => { action(); };
            t.Enabled = true;
        }

        #endregion
    }
}
