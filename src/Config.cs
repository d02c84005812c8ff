/*
 * Process-wide settings stored in static, writable fields. They hold the product name and version,
 * the server and image URLs, and empty credential slots for translation and speech services.
 * Several URLs take their value from TOOLBOX_* environment variables, with a default when a
 * variable is not set. Those variables are read only once, when the class is first used.
 */
namespace RibbonDemo
{
    internal class Config
    {
        public static  string sysname   = "示例工具箱";

        /// <summary>
        /// If TOOLBOX_HOMEURL is not set, this is the default value. Other code builds image, QR
        /// code and WebSocket origin URLs from it.
        /// </summary>
        public static  string homeurl   = System.Environment.GetEnvironmentVariable("TOOLBOX_HOMEURL") ?? "http://tool.example";

        public static int vercode       =  10;

        public static string version        =  "1.0.21.12151";

        //登录认证的cookie名
        public static  string cookiename   = "c6f25a06ac5909ac489f27db8511da51";

        public static string upgrade = System.Environment.GetEnvironmentVariable("TOOLBOX_UPGRADE") ?? "http://tool.example/release/client_windows/config.json";

        public static string author_weixin = System.Environment.GetEnvironmentVariable("TOOLBOX_AUTHOR_WEIXIN") ?? "http://www.example/public/common/images/contact_weixin.png";
        public static string author_qq = System.Environment.GetEnvironmentVariable("TOOLBOX_AUTHOR_QQ") ?? "http://www.example/public/common/images/contact_qq.jpg";
        public static string gongzhonghao = "http://www.example/public/common/images/official_account.jpg";

        public static string baidu_fanyi_appId = "";
        public static string baidu_fanyi_secretKey = "";

        //讯飞语音
        public static string xfyun_voice_APPID = "";
        public static string xfyun_voice_APIKey = "";
        public static string xfyun_voice_websocket = "";

        public static string installfolder = "";

        //websocket服务
        public static string websocketserver = System.Environment.GetEnvironmentVariable("TOOLBOX_WEBSOCKETSERVER") ?? "ws://wsocket.example:7272";

        //鉴权
        public static int schoolid = 2;
        public static string apisecret = "YOUR_API_SECRET";

        //百度语音合成
        public static string baidu_voice_APP_ID = "";
        public static string baidu_voice_API_KEY = "";
        public static string baidu_voice_SECRET_KEY = "";
        public static string baidu_voice_websocket = "";

        //腾讯语音合成
        public static string tengx_voice_AppID = "";
        public static string tengx_voice_SecretId = "";
        public static string tengx_voice_SecretKey = "";
        public static string tengx_voice_websocket  = "";

        /// <summary>
        /// installfolder stays empty until this method is called. The method then stores the
        /// executable's startup folder and returns it.
        /// </summary>
        public static string get_install_folder()
        {
            installfolder = System.Windows.Forms.Application.StartupPath;
            return installfolder;
        }

        /// <summary>
        /// Returns the stored user id rather than a flag. It is 0 until flogin.login_success sets
        /// it.
        /// </summary>
        public static int get_user_islogin()
        {
            return UserObject.userid;
        }

    }
}
