// Stand-in for the toolbox's own web service, which can't be had here: one program on
// 127.0.0.1 serving the HTTP endpoints the client calls (tool pages, QR code, images, update
// file, voice parameters and history) and two WebSockets: the WeChat login room at "/" (a plain
// stand-in: it answers as if the QR code had been scanned) and the speech service at "/asr"
// (a plain stand-in: it checks the signature and answers with words computed from the audio
// level, it recognises nothing).
// Usage: mono ToolboxServer.exe PORT [--secret S] [--balance N]
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using WebSocketSharp;
using WebSocketSharp.Server;

namespace ToolboxServer
{
    public class Server
    {
        public string Secret = "YOUR_API_SECRET";
        public double StartBalance = 10;
        public double Price = 1;
        public string AppId;
        public string ApiKey;

        private readonly HttpServer http;
        private readonly Dictionary<string, double> balances = new Dictionary<string, double>();
        private readonly Dictionary<string, List<JObject>> records = new Dictionary<string, List<JObject>>();

        public Server(int port)
        {
            AppId = Md5("appid" + port).Substring(0, 8);
            ApiKey = Md5("apikey" + port);
            http = new HttpServer(IPAddress.Loopback, port);
            http.KeepClean = false; // no protocol pings: the services this stands in for send none
            http.OnGet += (s, e) => Answer(e, Get(e.Request));
            http.OnPost += (s, e) => Answer(e, Post(e.Request));
            http.AddWebSocketService<LoginRoom>("/");
            http.AddWebSocketService<Asr>("/asr", a => a.Server = this);
        }

        public string Url { get { return "http://127.0.0.1:" + http.Port; } }

        public void Start() { http.Start(); }

        public void Stop() { http.Stop(); }

        public static void Main(string[] args)
        {
            Server server = new Server(int.Parse(args[0]));
            for (int i = 1; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "--secret") server.Secret = args[i + 1];
                if (args[i] == "--balance") server.StartBalance = double.Parse(args[i + 1]);
            }
            server.Start();
            Console.WriteLine("listening on " + server.Url);
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        public static string Md5(string text)
        {
            using (MD5 md5 = MD5.Create())
            {
                return BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(text))).Replace("-", "").ToLowerInvariant();
            }
        }

        /// <summary>The answer to a request: status, content type and body.</summary>
        private class Reply
        {
            public int Status = 200;
            public string Type = "text/html; charset=utf-8";
            public byte[] Body;
        }

        private static Reply Text(int status, string type, string body)
        {
            return new Reply { Status = status, Type = type, Body = Encoding.UTF8.GetBytes(body) };
        }

        private static Reply Json(object value)
        {
            //PHP风格：非ASCII字符转成\uXXXX
            string body = JsonConvert.SerializeObject(value, new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeNonAscii });
            return Text(200, "application/json", body);
        }

        private static void Answer(HttpRequestEventArgs e, Reply reply)
        {
            e.Response.StatusCode = reply.Status;
            e.Response.ContentType = reply.Type;
            e.Response.ContentLength64 = reply.Body.Length;
            e.Response.OutputStream.Write(reply.Body, 0, reply.Body.Length);
            e.Response.Close();
        }

        private bool TokenOk(string username, string token)
        {
            return username != null && token == Md5(username + Secret);
        }

        private double Balance(string username)
        {
            lock (balances)
            {
                double money;
                return balances.TryGetValue(username, out money) ? money : StartBalance;
            }
        }

        private Reply Get(WebSocketSharp.Net.HttpListenerRequest request)
        {
            string path = request.Url.AbsolutePath;
            var q = HttpUtility.ParseQueryString(request.Url.Query, Encoding.UTF8);
            if (path == "/winapi/autologin/index")
            {
                return Page(q["username"], q["token"], q["hudong"]);
            }
            if (path == "/winapi/voiceapi/getparams")
            {
                if (!TokenOk(q["username"], q["token"]))
                {
                    return Json(new { code = "error", msg = "登录已失效，请重新登录" });
                }
                return Json(new
                {
                    code = "success",
                    data = new { APPID = AppId, APIKey = ApiKey, websocket = "ws://" + request.UserHostName + "/asr", price = Price, money = Balance(q["username"]) }
                });
            }
            if (path == "/winapi/weixin/qrcode")
            {
                return Png(QrImage(q["state"] ?? ""));
            }
            if (path.StartsWith("/public/images/") && path.EndsWith(".png"))
            {
                return Png(new Bitmap(32, 32));
            }
            if (path == "/release/client_windows/config.json")
            {
                JObject config = JObject.Parse(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "config.json")));
                string zipurl = config["zipurl"].ToString();
                if (zipurl.StartsWith("/"))
                {
                    config["zipurl"] = "http://" + request.UserHostName + zipurl;
                }
                return Text(200, "application/json", config.ToString());
            }
            return Text(404, "text/plain", "not found");
        }

        private Reply Post(WebSocketSharp.Net.HttpListenerRequest request)
        {
            var q = HttpUtility.ParseQueryString(request.Url.Query, Encoding.UTF8);
            if (request.Url.AbsolutePath != "/winapi/voicehistory/saveok")
            {
                return Text(404, "text/plain", "not found");
            }
            string username = q["username"];
            if (!TokenOk(username, q["token"]))
            {
                return Json(new { code = "error", msg = "登录已失效，请重新登录" });
            }
            string body;
            using (StreamReader reader = new StreamReader(request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            var form = HttpUtility.ParseQueryString(body, Encoding.UTF8);
            JObject record = new JObject();
            foreach (string field in new[] { "filepath", "fileext", "filesize", "content" })
            {
                record[field] = form[field] ?? "";
            }
            lock (balances)
            {
                balances[username] = Balance(username) - Price;
                if (!records.ContainsKey(username))
                {
                    records[username] = new List<JObject>();
                }
                records[username].Add(record);
            }
            return Json(new { code = "success" });
        }

        private Reply Page(string username, string token, string hudong)
        {
            if (!TokenOk(username, token))
            {
                return Text(403, "text/html; charset=utf-8", "<html><body><h1>403</h1><p>token错误</p></body></html>");
            }
            StringBuilder html = new StringBuilder();
            html.Append("<html><head><meta charset=\"utf-8\"><title>" + HttpUtility.HtmlEncode(hudong) + "</title></head><body>\n");
            html.Append("<h1>工具：" + HttpUtility.HtmlEncode(hudong) + "</h1>\n");
            html.Append("<p>用户：" + HttpUtility.HtmlEncode(username) + "</p>\n");
            if (hudong == "moneyhome")
            {
                html.Append("<p>余额：" + Balance(username) + "元</p>\n");
            }
            if (hudong == "voicehistory")
            {
                lock (balances)
                {
                    List<JObject> list;
                    if (records.TryGetValue(username, out list))
                    {
                        foreach (JObject r in list)
                        {
                            html.Append("<p>" + HttpUtility.HtmlEncode(r["filepath"] + " " + r["filesize"] + "字节：" + r["content"]) + "</p>\n");
                        }
                    }
                }
            }
            html.Append("</body></html>\n");
            return Text(200, "text/html; charset=utf-8", html.ToString());
        }

        //二维码样式的图片，由state计算
        private static Bitmap QrImage(string state)
        {
            byte[] bits = Encoding.ASCII.GetBytes(Md5(state) + Md5(state + "1"));
            Bitmap bmp = new Bitmap(210, 210);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.White);
                for (int i = 0; i < 21 * 21; i++)
                {
                    // Square i (row i/21, column i%21) is black when bit i/64 of character i%64 of
                    // the two 64-character hex digests is set. The picture therefore depends only
                    // on state, but it has none of a QR code's finder patterns or format data, so
                    // no QR reader can decode it.
                    if ((bits[i % bits.Length] >> (i / bits.Length) & 1) == 1)
                    {
                        g.FillRectangle(Brushes.Black, i % 21 * 10, i / 21 * 10, 10, 10);
                    }
                }
            }
            return bmp;
        }

        private static Reply Png(Bitmap bmp)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                bmp.Save(ms, ImageFormat.Png);
                bmp.Dispose();
                return new Reply { Type = "image/png", Body = ms.ToArray() };
            }
        }
    }

    /// <summary>WeChat login room: answers each login request as if its QR code had been scanned;
    /// like a room, it sends the answer to every client in it.</summary>
    public class LoginRoom : WebSocketBehavior
    {
        protected override void OnMessage(MessageEventArgs e)
        {
            JObject msg = JObject.Parse(e.Data);
            if (msg["type"].ToString() != "login_weixin")
            {
                return;
            }
            string token = msg["room_token"].ToString();
            string hash = Server.Md5("weixin" + token);
            Send("{\"type\":\"ping\"}");
            JObject ok = new JObject();
            ok["type"] = "login_weixin_ok";
            ok["state"] = token;
            ok["userid"] = Convert.ToInt32(hash.Substring(0, 6), 16) + 1;
            ok["username"] = "wx_" + hash.Substring(0, 10);
            ok["wxnickname"] = "微信用户" + hash.Substring(0, 4);
            ok["wxopenid"] = "o" + hash.Substring(10, 20);
            ok["wxheadimgurl"] = "http://" + Context.Host + "/public/images/" + ok["wxopenid"] + ".png";
            System.Threading.Tasks.Task.Delay(2000).ContinueWith(_ => Sessions.Broadcast(ok.ToString(Formatting.None)));
        }
    }

    /// <summary>Speech service: checks the signature, then one result for each second of audio
    /// and, at the end marker, one for the rest.</summary>
    public class Asr : WebSocketBehavior
    {
        public Server Server;
        //the audio of the second being received
        private readonly byte[] second = new byte[32000];
        private int filled = 0;
        private int seconds = 0;

        protected override void OnOpen()
        {
            //signa原样传输，不做URL解码
            var query = new Dictionary<string, string>();
            foreach (string pair in Context.RequestUri.Query.TrimStart('?').Split('&'))
            {
                int i = pair.IndexOf('=');
                if (i > 0) query[pair.Substring(0, i)] = pair.Substring(i + 1);
            }
            string appid, ts, signa;
            query.TryGetValue("appid", out appid);
            query.TryGetValue("ts", out ts);
            query.TryGetValue("signa", out signa);
            string expected;
            using (HMACSHA1 hmac = new HMACSHA1(Encoding.UTF8.GetBytes(Server.ApiKey)))
            {
                expected = Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(Server.Md5(appid + ts))));
            }
            if (appid != Server.AppId || signa != expected)
            {
                Send("{\"action\":\"error\",\"desc\":\"签名校验失败\"}");
                return;
            }
            Send("{\"action\":\"started\"}");
        }

        protected override void OnMessage(MessageEventArgs e)
        {
            if (!e.IsBinary)
            {
                //the end marker: a result for the last, partial second, then the service closes
                if (filled > 0)
                {
                    SendResult();
                }
                Context.WebSocket.Close();
                return;
            }
            for (int offset = 0; offset < e.RawData.Length; )
            {
                int n = Math.Min(second.Length - filled, e.RawData.Length - offset);
                Buffer.BlockCopy(e.RawData, offset, second, filled, n);
                filled += n;
                offset += n;
                if (filled == second.Length)
                {
                    SendResult();
                }
            }
        }

        /// <summary>The result for the audio received since the last one.</summary>
        private void SendResult()
        {
            int peak = 0;
            for (int i = 0; i + 1 < filled; i += 2)
            {
                peak = Math.Max(peak, Math.Abs((int)BitConverter.ToInt16(second, i)));
            }
            filled = 0;
            seconds++;
            JArray ws = new JArray();
            foreach (string w in new[] { "第" + seconds + "秒，", "峰值" + peak + "。" })
            {
                ws.Add(new JObject { ["cw"] = new JArray { new JObject { ["w"] = w, ["wp"] = "n" } } });
            }
            JObject data = new JObject { ["cn"] = new JObject { ["st"] = new JObject { ["rt"] = new JArray { new JObject { ["ws"] = ws } }, ["type"] = "0" } } };
            Send(new JObject { ["action"] = "result", ["data"] = data.ToString(Formatting.None) }.ToString(Formatting.None));
        }
    }
}
