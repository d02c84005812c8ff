/*
 * Main window of a ribbon-style tool launcher. InitializeComponent builds eight tabs of buttons,
 * MainForm_Load attaches every click handler and starts the CefGlue Chromium runtime, and the
 * FormClosed handler shuts that runtime down. Almost every tool button takes the same path: it
 * asks Config.get_user_islogin for a user id and stops with a message when the id is zero or less.
 * Otherwise it builds an auto-login URL from UserObject.username, an MD5 token and a tool key,
 * then opens that URL in a modal fhudong dialog. Login goes through flogin, which gets a reference
 * to this form and so can reach login_success, the method that puts the user's name and avatar on
 * ribbonButton1.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Windows.Forms;

using Xilium.CefGlue;
using Xilium.CefGlue.WindowsForms;


namespace RibbonDemo
{
	// 
	// MainForm 继承自 RibbonForm
	// 
	public class MainForm : RibbonForm
	{
		/// <summary>
		/// Root ribbon control. It is the only control added to the form's Controls collection, and
		/// the only field here visible to subclasses.
		/// </summary>
		protected Ribbon ribbon1;
		/// <summary>
		/// Tab 1 and its panel hold the account buttons, in this order: login, the user split
		/// button (ribbonButton1), then the personal, finance and exit buttons.
		/// </summary>
		private RibbonTab ribbonTab1;
		private RibbonPanel ribbonPanel1;
		/// <summary>
		/// Split drop-down button that starts with the placeholder text and a resource image.
		/// login_success later replaces both with the user's real name and a 32x32 avatar. Its
		/// drop-down holds ribbonButton2, 3 and 4.
		/// </summary>
		private RibbonButton ribbonButton1;
		/// <summary>
		/// ribbonButton2, 3 and 4 live in ribbonButton1's drop-down, and ribbonButton6, 7 and 8 sit
		/// directly in panel 1. The pairs 2/6, 3/7 and 4/8 run the same actions: personal centre,
		/// finance centre and exit.
		/// </summary>
		private RibbonButton ribbonButton2;
		private RibbonButton ribbonButton3;
		private RibbonButton ribbonButton4;
		private RibbonButton ribbonButton6;
		private RibbonButton ribbonButton7;
		private RibbonButton ribbonButton8;
		/// <summary>
		/// Opens the flogin dialog. Unlike the tool buttons it has no login check, because this is
		/// the way a user logs in.
		/// </summary>
		private RibbonButton ribbonButton_login;
		/// <summary>
		/// Orb drop-down entries: item 1 opens About, item 2 the update dialog and item 3 exits.
		/// These are the same actions as the about, upgrade and exit buttons on tab 8.
		/// </summary>
		private RibbonOrbMenuItem ribbonOrbMenuItem1;
		private RibbonOrbMenuItem ribbonOrbMenuItem2;
		private RibbonOrbMenuItem ribbonOrbMenuItem3;
		/// <summary>
		/// Tabs 2 to 7 each hold one panel of tool buttons. Every one of these buttons except
		/// voicetext opens a server page through the shared auto-login URL pattern.
		/// </summary>
		private RibbonTab ribbonTab2;
		private RibbonPanel ribbonPanel2;
		private RibbonButton ribbonButton_encrypt;
		private RibbonButton ribbonButton_urlenc;
		private RibbonButton ribbonButton_base64;
		private RibbonTab ribbonTab3;
		private RibbonPanel ribbonPanel3;
		private RibbonButton ribbonButton_strleng;
		private RibbonButton ribbonButton_uppercase;
		private RibbonButton ribbonButton_hanziabc;
		private RibbonTab ribbonTab4;
		private RibbonPanel ribbonPanel4;
		private RibbonButton ribbonButton_timestamp;
		private RibbonButton ribbonButton_timeplus;
		private RibbonTab ribbonTab5;
		private RibbonPanel ribbonPanel5;
		private RibbonButton ribbonButton_baiduocr;
		private RibbonButton ribbonButton_fanyi;
		private RibbonTab ribbonTab6;
		private RibbonPanel ribbonPanel6;
		/// <summary>
		/// Opens the local fvoice dialog instead of a server page, after the same login check the
		/// other tools use.
		/// </summary>
		private RibbonButton ribbonButton_voicetext;
		private RibbonButton ribbonButton_baidutts;
		private RibbonTab ribbonTab7;
		private RibbonPanel ribbonPanel7;
		private RibbonButton ribbonButton_randpass;
		private RibbonButton ribbonButton_renminbi;
		private RibbonButton ribbonButton_mapposit;
		private RibbonButton ribbonButton_jsontoarr;
		/// <summary>
		/// Tab 8 holds about, update and exit. None of its handlers check login.
		/// </summary>
		private RibbonTab ribbonTab8;
		private RibbonPanel ribbonPanel8;
		private RibbonButton ribbonButton_about;
		private RibbonButton ribbonButton_upgrade;
		private RibbonButton ribbonButton_exit;
        /// <summary>
        /// Empty until MainForm_Load fills it from Config.get_install_folder. login_success uses it
        /// as the folder where the downloaded avatar is saved, so it is only meaningful after Load
        /// has run.
        /// </summary>
        public String installfolder = "";
        /// <summary>
        /// Designer container released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Builds the controls and hooks the close handler. Event wiring for the buttons and CEF
		/// start-up wait for the Load event.
		/// </summary>
		public MainForm()
		{
			// Creates every ribbon object and registers MainForm_Load. All ribbon fields stay null
			// until this call returns.
			InitializeComponent();
            // Registered in the constructor, so the CEF shutdown handler is in place before Load
            // initializes the runtime.
            this.FormClosed += MainForm_FormClosed;
        }

        /// <summary>
        /// Stops the CEF runtime that MainForm_Load started. show_exitall_box reaches this through
        /// Close, before it calls Application.Exit.
        /// </summary>
        void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Xilium.CefGlue.CefRuntime.Shutdown();
        }

        /// <summary>
        /// Runs once when the form first loads. It sets the title and install folder, attaches all
        /// click handlers, and finally loads and initializes CEF, so browser use is only possible
        /// after this returns.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // Replaces the designer's fixed title with the configured system name.
            this.Text = Config.sysname;
            // Cached here for login_success, which writes the avatar file into this folder.
            installfolder = Config.get_install_folder();
            
			// Handlers are attached here rather than in InitializeComponent. Orb items 1, 2 and 3
			// map to About, update and exit.
			ribbonOrbMenuItem1.Click += new EventHandler (RibbonOrbMenuItem1_Click);
            ribbonOrbMenuItem2.Click += new EventHandler(RibbonOrbMenuItem2_Click);
			ribbonOrbMenuItem3.Click += new EventHandler (RibbonOrbMenuItem3_Click);
            
			// Tab 8 buttons share the show_* helpers with the orb items, so both places behave
			// alike.
			ribbonButton_about.Click += new EventHandler (RibbonButton_about_Click);
			ribbonButton_upgrade.Click += new EventHandler (RibbonButton_upgrade_Click);
			ribbonButton_exit.Click += new EventHandler (RibbonButton_exit_Click);
			
			// Account tab: ribbonButton2 and 6 open the personal centre, 3 and 7 the finance
			// centre, and 4 and 8 exit.
			ribbonButton_login.Click += new EventHandler(RibbonButton_login_Click);
			ribbonButton2.Click += new EventHandler(RibbonButton2_Click);
			ribbonButton3.Click += new EventHandler(RibbonButton3_Click);
			ribbonButton4.Click += new EventHandler(RibbonButton4_Click);
			ribbonButton6.Click += new EventHandler(RibbonButton6_Click);
			ribbonButton7.Click += new EventHandler(RibbonButton7_Click);
			ribbonButton8.Click += new EventHandler(RibbonButton8_Click);

			// Tool buttons on tabs 2 to 7, each bound to its own handler below. Only the tool key
			// and the dialog title differ between them.
			ribbonButton_encrypt.Click += new EventHandler(RibbonButton_encrypt_Click);
			ribbonButton_urlenc.Click += new EventHandler(RibbonButton_urlenc_Click);
			ribbonButton_base64.Click += new EventHandler(RibbonButton_base64_Click);
			ribbonButton_strleng.Click += new EventHandler(RibbonButton_strleng_Click);
			ribbonButton_uppercase.Click += new EventHandler(RibbonButton_uppercase_Click);
			ribbonButton_hanziabc.Click += new EventHandler(RibbonButton_hanziabc_Click);
			ribbonButton_timestamp.Click += new EventHandler(RibbonButton_timestamp_Click);
			ribbonButton_timeplus.Click += new EventHandler(RibbonButton_timeplus_Click);
			ribbonButton_baiduocr.Click += new EventHandler(RibbonButton_baiduocr_Click);
			ribbonButton_fanyi.Click += new EventHandler(RibbonButton_fanyi_Click);
			ribbonButton_voicetext.Click += new EventHandler(RibbonButton_voicetext_Click);
			ribbonButton_baidutts.Click += new EventHandler(RibbonButton_baidutts_Click);
			ribbonButton_randpass.Click += new EventHandler(RibbonButton_randpass_Click);
			ribbonButton_renminbi.Click += new EventHandler(RibbonButton_renminbi_Click);
			ribbonButton_mapposit.Click += new EventHandler(RibbonButton_mapposit_Click);
			ribbonButton_jsontoarr.Click += new EventHandler(RibbonButton_jsontoarr_Click);
			
			// Loads the native CEF library. It must come before ExecuteProcess and Initialize,
			// since both call into it.
			CefRuntime.Load();
			// With an empty argument list there is no subprocess type, so this process acts as the
			// browser process and ExecuteProcess below returns at once instead of running a child
			// process.
			var mainArgs = new CefMainArgs(new string[]{});
			// One app instance is passed to both ExecuteProcess and Initialize, so both calls see
			// the same process handlers.
			var app = new CefWebApp   ();
			CefRuntime.ExecuteProcess(mainArgs, app, IntPtr.Zero);
		    // SingleProcess keeps browser and renderer work inside this process.
		    // MultiThreadedMessageLoop gives CEF its own message-loop thread, so the WinForms loop
		    // does not have to pump CEF work. Logging is disabled and the UI locale is zh-CN.
		    var settings = new CefSettings {   
                SingleProcess = true, 
                MultiThreadedMessageLoop = true, 
                LogSeverity = CefLogSeverity.Disable,
                Locale = "zh-CN",
            };
			// Starts CEF with these settings. From here until the FormClosed handler calls
			// Shutdown, the runtime is live for any browser control.
			CefRuntime.Initialize(mainArgs, settings, app, IntPtr.Zero);
		}
		//JSON转数组
		private void RibbonButton_jsontoarr_Click(object sender, EventArgs e)
		{
			// Login gate shared by the tool handlers. Config.get_user_islogin returns a user id,
			// and any value of zero or below counts as logged out: the user sees a message and
			// nothing opens.
			int uid = Config.get_user_islogin();
			if(uid <=0 )
            {
                MessageBox.Show("你还没有登录");
                return;
            }
			// The token is Md5Helper.EncryptWithMD5 applied to the username with Config.apisecret
			// appended. It depends only on those two values, so the same user always sends the
			// same token.
			var token = Md5Helper.EncryptWithMD5(UserObject.username + Config.apisecret);
            // The hudong parameter picks the tool. For username u1 the tail reads
            // ?username=u1&token=<hash>&hudong=jsontoarr, appended to Config.homeurl followed by
            // /winapi/autologin/index.
            var url = Config.homeurl + "/winapi/autologin/index?username=" + UserObject.username + "&token=" + token + "&hudong=jsontoarr";
            
            // fhudong receives the finished URL. The title is set before ShowDialog, and
            // ShowDialog blocks this handler until the dialog closes.
            fhudong f_hudong = new fhudong(url);
            f_hudong.Text = "JSON转成数组";
            f_hudong.ShowDialog();
		}

		//地图经纬度
		private void RibbonButton_mapposit_Click(object sender, EventArgs e)
		{
			// Same login gate as the JSON handler: a logged-out user gets the message and the
			// handler returns.
			int uid = Config.get_user_islogin();
			if(uid <=0 )
            {
                MessageBox.Show("你还没有登录");
                return;
            }
			var token = Md5Helper.EncryptWithMD5(UserObject.username + Config.apisecret);
            // Only the tool key differs from the other URL handlers: mapposit.
            var url = Config.homeurl + "/winapi/autologin/index?username=" + UserObject.username + "&token=" + token + "&hudong=mapposit";
            
            fhudong f_hudong = new fhudong(url);
            f_hudong.Text = "地图经纬度坐标";
            f_hudong.ShowDialog();
		}
		
		//人民币大小写
		private void RibbonButton_renminbi_Click(object sender, EventArgs e)
		{
			// Login gate; nothing below runs for a user id of zero or less.
			int uid = Config.get_user_islogin();
			if(uid <=0 )
            {
                MessageBox.Show("你还没有登录");
                return;
            }
			var token = Md5Helper.EncryptWithMD5(UserObject.username + Config.apisecret);
            // The tool key sent here is renminb, exactly as written, paired with the RMB
            // amount-in-words dialog title.
            var url = Config.homeurl + "/winapi/autologin/index?username=" + UserObject.username + "&token=" + token + "&hudong=renminb";
            
            fhudong f_hudong = new fhudong(url);
            f_hudong.Text = "人民币金额大写";
            f_hudong.ShowDialog();
		}
		
		//随机密码生成
		private void RibbonButton_randpass_Click(object sender, EventArgs e)
		{
			// Login gate before building the random-password URL.
			int uid = Config.get_user_islogin();
			if(uid <=0 )
            {
                MessageBox.Show("你还没有登录");
                return;
            }
			var token = Md5Helper.EncryptWithMD5(UserObject.username + Config.apisecret);
            // Tool key randpass. The username and token parts match every other tool URL.
            var url = Config.homeurl + "/winapi/autologin/index?username=" + UserObject.username + "&token=" + token + "&hudong=randpass";
            
            fhudong f_hudong = new fhudong(url);
            f_hudong.Text = "随机密码生成";
            f_hudong.ShowDialog();
		}
		
		//语音合成
		private void RibbonButton_baidutts_Click(object sender, EventArgs e)
		{
			// Login gate before building the speech-synthesis URL.
			int uid = Config.get_user_islogin();
			if(uid <=0 )
            {
                MessageBox.Show("你还没有登录");
                return;
            }
			var token = Md5Helper.EncryptWithMD5(UserObject.username + Config.apisecret);
            // Tool key baidutts opens the speech-synthesis page inside fhudong.
            var url = Config.homeurl + "/winapi/autologin/index?username=" + UserObject.username + "&token=" + token + "&hudong=baidutts";
            
            fhudong f_hudong = new fhudong(url);
            f_hudong.Text = "语音合成";
            f_hudong.ShowDialog();
		}
		
		//语音识别
		private void RibbonButton_voicetext_Click(object sender, EventArgs e)
		{
			// Login gate. It is the only part this handler shares with the URL-based tools.
			int uid = Config.get_user_islogin();
			if(uid <=0 )
            {
                MessageBox.Show("你还没有登录");
                return;
            }
			
            // Opens the local fvoice dialog modally. No URL or token is built for speech
            // recognition.
            fvoice  f_voice = new fvoice();
            f_voice.ShowDialog();
		}
		
        //文字翻译
		private void RibbonButton_fanyi_Click(object sender, EventArgs e)
		{
			// Login gate before building the translation URL.
			int uid = Config.get_user_islogin();
			if(uid <=0 )
            {
                MessageBox.Show("你还没有登录");
                return;
            }
			var token = Md5Helper.EncryptWithMD5(UserObject.username + Config.apisecret);
            // Tool key baidufanyi for the text-translation dialog.
            var url = Config.homeurl + "/winapi/autologin/index?username=" + UserObject.username + "&token=" + token + "&hudong=baidufanyi";
            
            fhudong f_hudong = new fhudong(url);
            f_hudong.Text = "文字翻译";
            f_hudong.ShowDialog();
		}
		
        //文字识别
		private void RibbonButton_baiduocr_Click(object sender, EventArgs e)
		{
			// Login gate before building the text-recognition URL.
			int uid = Config.get_user_islogin();
			if(uid <=0 )
            {
                MessageBox.Show("你还没有登录");
                return;
            }
			var token = Md5Helper.EncryptWithMD5(UserObject.username + Config.apisecret);
            // Tool key baiduocr for the text-recognition dialog.
            var url = Config.homeurl + "/winapi/autologin/index?username=" + UserObject.username + "&token=" + token + "&hudong=baiduocr";
            
            fhudong f_hudong = new fhudong(url);
            f_hudong.Text = "文字识别";
            f_hudong.ShowDialog();
		}
		
		//日期加减
		private void RibbonButton_timeplus_Click(object sender, EventArgs e)
		{
			// Login gate before building the date-arithmetic URL.
			int uid = Config.get_user_islogin();
			if(uid <=0 )
            {
                MessageBox.Show("你还没有登录");
                return;
            }
			var token = Md5Helper.EncryptWithMD5(UserObject.username + Config.apisecret);
            // Tool key timeplus for the date add/subtract dialog.
            var url = Config.homeurl + "/winapi/autologin/index?username=" + UserObject.username + "&token=" + token + "&hudong=timeplus";
            
            fhudong f_hudong = new fhudong(url);
            f_hudong.Text = "日期加减法";
            f_hudong.ShowDialog();
		}
		
		//unix时间戳
		private void RibbonButton_timestamp_Click(object sender, EventArgs e)
		{
			// Login gate before building the Unix-timestamp URL.
			int uid = Config.get_user_islogin();
			if(uid <=0 )
            {
                MessageBox.Show("你还没有登录");
                return;
            }
			var token = Md5Helper.EncryptWithMD5(UserObject.username + Config.apisecret);
            // Tool key timestamp for the Unix timestamp dialog.
            var url = Config.homeurl + "/winapi/autologin/index?username=" + UserObject.username + "&token=" + token + "&hudong=timestamp";
            
            fhudong f_hudong = new fhudong(url);
            f_hudong.Text = "Unix时间戳";
            f_hudong.ShowDialog();
		}
		
		//汉字转拼音
		private void RibbonButton_hanziabc_Click(object sender, EventArgs e)
		{
			// Login gate before building the pinyin URL.
			int uid = Config.get_user_islogin();
			if(uid <=0 )
            {
                MessageBox.Show("你还没有登录");
                return;
            }
			var token = Md5Helper.EncryptWithMD5(UserObject.username + Config.apisecret);
            // Tool key hanziabc for the Chinese-to-pinyin dialog.
            var url = Config.homeurl + "/winapi/autologin/index?username=" + UserObject.username + "&token=" + token + "&hudong=hanziabc";
            
            fhudong f_hudong = new fhudong(url);
            f_hudong.Text = "汉字转拼音";
            f_hudong.ShowDialog();
		}

		//大小写转换
		private void RibbonButton_uppercase_Click(object sender, EventArgs e)
		{
			// Login gate before building the case-conversion URL.
			int uid = Config.get_user_islogin();
			if(uid <=0 )
            {
                MessageBox.Show("你还没有登录");
                return;
            }
			var token = Md5Helper.EncryptWithMD5(UserObject.username + Config.apisecret);
            // Tool key strupper, which differs from the button name uppercase; the server receives
            // strupper.
            var url = Config.homeurl + "/winapi/autologin/index?username=" + UserObject.username + "&token=" + token + "&hudong=strupper";
            
            fhudong f_hudong = new fhudong(url);
            f_hudong.Text = "大小写转换";
            f_hudong.ShowDialog();
		}

		//字符串长度
		private void RibbonButton_strleng_Click(object sender, EventArgs e)
		{
			// Login gate before building the string-length URL.
			int uid = Config.get_user_islogin();
			if(uid <=0 )
            {
                MessageBox.Show("你还没有登录");
                return;
            }
			var token = Md5Helper.EncryptWithMD5(UserObject.username + Config.apisecret);
            // Tool key strleng for the string-length dialog.
            var url = Config.homeurl + "/winapi/autologin/index?username=" + UserObject.username + "&token=" + token + "&hudong=strleng";
            
            fhudong f_hudong = new fhudong(url);
            f_hudong.Text = "字符串长度";
            f_hudong.ShowDialog();
		}

		//base64加密
		private void RibbonButton_base64_Click(object sender, EventArgs e)
		{
			// Login gate before building the Base64 URL.
			int uid = Config.get_user_islogin();
			if(uid <=0 )
            {
                MessageBox.Show("你还没有登录");
                return;
            }
			var token = Md5Helper.EncryptWithMD5(UserObject.username + Config.apisecret);
            // Tool key base64enc for the Base64 encoding dialog.
            var url = Config.homeurl + "/winapi/autologin/index?username=" + UserObject.username + "&token=" + token + "&hudong=base64enc";
            
            fhudong f_hudong = new fhudong(url);
            f_hudong.Text = "Base64编码";
            f_hudong.ShowDialog();
		}
		
		//url编码
		private void RibbonButton_urlenc_Click(object sender, EventArgs e)
		{
			// Login gate before building the URL-encoding URL.
			int uid = Config.get_user_islogin();
			if(uid <=0 )
            {
                MessageBox.Show("你还没有登录");
                return;
            }
			var token = Md5Helper.EncryptWithMD5(UserObject.username + Config.apisecret);
            // Tool key urlenc for the URL-encoding dialog.
            var url = Config.homeurl + "/winapi/autologin/index?username=" + UserObject.username + "&token=" + token + "&hudong=urlenc";
            
            fhudong f_hudong = new fhudong(url);
            f_hudong.Text = "URL编码";
            f_hudong.ShowDialog();
		}

		//加密
		private void RibbonButton_encrypt_Click(object sender, EventArgs e)
		{
			// Login gate before building the MD5 URL.
			int uid = Config.get_user_islogin();
			if(uid <=0 )
            {
                MessageBox.Show("你还没有登录");
                return;
            }
			var token = Md5Helper.EncryptWithMD5(UserObject.username + Config.apisecret);
            // Tool key md5enc. This tool and the token both go through MD5, but the token is
            // computed locally while the tool itself is a server page.
            var url = Config.homeurl + "/winapi/autologin/index?username=" + UserObject.username + "&token=" + token + "&hudong=md5enc";
            
            fhudong f_hudong = new fhudong(url);
            f_hudong.Text = "Md5加密";
            f_hudong.ShowDialog();
		}

		//个人资料
		private void RibbonButton6_Click(object sender, EventArgs e)
		{
			// The gate returns before the else branch. show_person_home then runs its own
			// identical check, so the condition is evaluated twice on the success path.
			int uid = Config.get_user_islogin();
			if(uid <=0 )
            {
                MessageBox.Show("你还没有登录");
                return;
            }else
            show_person_home();
		}
		/// <summary>
		/// Drop-down item of ribbonButton1 with the same behaviour as ribbonButton6.
		/// </summary>
		private void RibbonButton2_Click(object sender, EventArgs e)
		{
			int uid = Config.get_user_islogin();
			if(uid <=0 )
            {
                MessageBox.Show("你还没有登录");
                return;
            }else
            show_person_home();
		}
		
		//财务中心
		private void RibbonButton7_Click(object sender, EventArgs e)
		{
			// Same pattern as the personal-centre handler, leading to show_money_home.
			int uid = Config.get_user_islogin();
			if(uid <=0 )
            {
                MessageBox.Show("你还没有登录");
                return;
            }else
            show_money_home();
		}
		/// <summary>
		/// Drop-down item of ribbonButton1 with the same behaviour as ribbonButton7.
		/// </summary>
		private void RibbonButton3_Click(object sender, EventArgs e)
		{
			int uid = Config.get_user_islogin();
			if(uid <=0 )
            {
                MessageBox.Show("你还没有登录");
                return;
            }else
            show_money_home();
		}
		
		//退出工具
		private void RibbonButton8_Click(object sender, EventArgs e)
		{
			// Exit needs no login, so there is no gate here.
			show_exitall_box();
		}
		/// <summary>
		/// Drop-down counterpart of ribbonButton8.
		/// </summary>
		private void RibbonButton4_Click(object sender, EventArgs e)
		{
			show_exitall_box();
		}
		
		//登录
		private void RibbonButton_login_Click(object sender, EventArgs e)
		{
			// A new login dialog is created on each click.
			flogin f_login = new flogin();
			// Gives the login dialog a reference to this form so it can call back into it, for
			// example through the public login_success.
			f_login.ctrlribbon = this;
			// Modal, so this handler waits until the login dialog closes.
			f_login.ShowDialog();
		}
		
		//关于我们
		private void RibbonButton_about_Click (object sender, EventArgs e)
		{
			// Same dialog as orb item 1.
			show_aboutus_box();
		}
		
		//退出软件
		private void RibbonButton_exit_Click (object sender, EventArgs e)
		{
			// Same exit path as orb item 3 and ribbonButton4/8.
			show_exitall_box();
		}
		
		//升级
		private void RibbonButton_upgrade_Click (object sender, EventArgs e)
		{
			// Same update dialog as orb item 2.
			show_upgrade_box();
		}
		
		private void RibbonOrbMenuItem3_Click (object sender, EventArgs e)
		{
			// Orb exit item.
			show_exitall_box();
		}
        private void RibbonOrbMenuItem2_Click(object sender, EventArgs e)
        {
            // Orb update item.
            show_upgrade_box();
        }
		private void RibbonOrbMenuItem1_Click (object sender, EventArgs e)
		{
			// Orb About item.
			show_aboutus_box();
		}

		/// <summary>
		/// Shows a fresh modal About dialog each time; no login is needed.
		/// </summary>
		private void show_aboutus_box ()
		{
			fabout f_about = new fabout();
			f_about.ShowDialog();
		}
        /// <summary>
        /// Shows a fresh modal update dialog each time; no login is needed.
        /// </summary>
        private void show_upgrade_box()
        {
            fupdate f_update = new fupdate();
            f_update.ShowDialog();
        }
		/// <summary>
		/// Shared exit path for four buttons and one orb item.
		/// </summary>
		private void show_exitall_box()
		{
            // Closing first raises FormClosed, so CefRuntime.Shutdown runs before the
            // application's message loops end.
            this.Close();
			// Ends the application's message loops once the main form's close has run.
			System.Windows.Forms.Application.Exit();
		}
		/// <summary>
		/// Opens the personal-centre page. It checks login itself, so it gives the same result
		/// whichever button calls it.
		/// </summary>
		private void show_person_home()
		{
            int uid = Config.get_user_islogin();
			if(uid <=0 )
            {
                MessageBox.Show("你还没有登录");
                return;
            }
            var token = Md5Helper.EncryptWithMD5(UserObject.username + Config.apisecret);
            // Tool key personhome; the username and token are built the same way as in the tool
            // handlers.
            var url = Config.homeurl + "/winapi/autologin/index?username=" + UserObject.username + "&token=" + token + "&hudong=personhome";
            fhudong f_hudong = new fhudong(url);
            f_hudong.Text = "个人中心";
            f_hudong.ShowDialog();
		}
		/// <summary>
		/// Opens the finance-centre page with its own login check, mirroring show_person_home.
		/// </summary>
		private void show_money_home()
		{
            int uid = Config.get_user_islogin();
			if(uid <=0 )
            {
                MessageBox.Show("你还没有登录");
                return;
            }
			
            var token = Md5Helper.EncryptWithMD5(UserObject.username + Config.apisecret);
            // Tool key moneyhome for the finance-centre dialog.
            var url = Config.homeurl + "/winapi/autologin/index?username=" + UserObject.username + "&token=" + token + "&hudong=moneyhome";
            
            fhudong f_hudong = new fhudong (url);
            f_hudong.Text = "财务中心";
            f_hudong.ShowDialog();
		}

		/// <summary>
		/// Updates ribbonButton1 after a login. If a remote avatar URL is set, it downloads the
		/// avatar to a local file, records that path in UserObject.wxfacepic_temp, draws a 32x32
		/// copy on the button and sets the button text to the real name. It is public so another
		/// form holding this form can call it.
		/// </summary>
		public void  login_success ()
		{
			// Nothing changes when username is empty. username, wxfacepic and wxfacepic_temp must
			// be non-null, because Length is read on them directly.
			if(UserObject.username.Length >0)
            {
                // A download is attempted only when a remote avatar address is present.
                if (UserObject.wxfacepic.Length > 0)
                {
                    // A new client is made for each call and released right after the download
                    // attempt.
                    WebClient webclient = new WebClient();
                    try
                    {
                        // Saves to installfolder\<wxopenid>.png, e.g. C:\App\abc.png for folder
                        // C:\App and open id abc. DownloadFile replaces any existing file with
                        // that name.
                        webclient.DownloadFile(UserObject.wxfacepic, installfolder + "\\" + UserObject.wxopenid + ".png");
                    }catch(Exception ex)
                    {
                        // A failed download is only written to the console; the method carries on
                        // with whatever file is on disk.
                        System.Console.WriteLine(ex.Message);
                    }
                    // Disposed after the try/catch, so the client is released whether or not the
                    // download threw.
                    webclient.Dispose();
                    // Checks the file, not the download result. A file of the same name left from
                    // an earlier run is therefore used even when this download fails.
                    if (File.Exists(installfolder + "\\" + UserObject.wxopenid + ".png"))
                    {
                        UserObject.wxfacepic_temp = installfolder + "\\" + UserObject.wxopenid + ".png";
                    }
                }
                // Runs whenever a local avatar path is known, whether it was just downloaded or
                // set earlier.
                if (UserObject.wxfacepic_temp.Length > 0)
                {
                    // Image.FromFile keeps the file open until the image is disposed, which is why
                    // img is disposed once the resized copy exists.
                    Image img = System.Drawing.Image.FromFile(UserObject.wxfacepic_temp);
                    // The Bitmap constructor draws a new 32x32 copy that does not depend on the
                    // file, so it stays valid on the button after img is disposed.
                    Image resizeimg = new Bitmap(img, new Size(32, 32));
                    // The old image is captured first and disposed only after the new one is
                    // assigned, so the button never holds a disposed image. On the first call it
                    // is the designer's resource image.
                    Image oldimg = ribbonButton1.Image;
                    ribbonButton1.Image = resizeimg;
                    if (oldimg != null) oldimg.Dispose();
                    img.Dispose();
                }
                // Replaces the placeholder text with the user's real name, even when no avatar was
                // loaded.
                ribbonButton1.Text = UserObject.realname;
            }

		
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			// The designer container is disposed only on an explicit Dispose and only when one
			// exists.
			if (disposing && components != null) {
				components.Dispose ();
			}
			// The base form then disposes its child controls, including the ribbon and its images.
			base.Dispose (disposing);
		}
		
		#region Windows Form Designer generated code
		
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent ()
		{
			// Resource lookup for the button images and the form icon, keyed by strings such as
			// "ribbonButton1.Image".
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.ribbon1 = new System.Windows.Forms.Ribbon();
			this.ribbonOrbMenuItem1 = new System.Windows.Forms.RibbonOrbMenuItem();
			this.ribbonOrbMenuItem2 = new System.Windows.Forms.RibbonOrbMenuItem();
			this.ribbonOrbMenuItem3 = new System.Windows.Forms.RibbonOrbMenuItem();
			this.ribbonTab1 = new System.Windows.Forms.RibbonTab();
			this.ribbonPanel1 = new System.Windows.Forms.RibbonPanel();
			this.ribbonButton_login = new System.Windows.Forms.RibbonButton();
			this.ribbonButton1 = new System.Windows.Forms.RibbonButton();
			this.ribbonButton2 = new System.Windows.Forms.RibbonButton();
			this.ribbonButton3 = new System.Windows.Forms.RibbonButton();
			this.ribbonButton4 = new System.Windows.Forms.RibbonButton();
			this.ribbonButton6 = new System.Windows.Forms.RibbonButton();
			this.ribbonButton7 = new System.Windows.Forms.RibbonButton();
			this.ribbonButton8 = new System.Windows.Forms.RibbonButton();
			this.ribbonTab2 = new System.Windows.Forms.RibbonTab();
			this.ribbonPanel2 = new System.Windows.Forms.RibbonPanel();
			this.ribbonButton_encrypt = new System.Windows.Forms.RibbonButton();
			this.ribbonButton_urlenc = new System.Windows.Forms.RibbonButton();
			this.ribbonButton_base64 = new System.Windows.Forms.RibbonButton();
			this.ribbonTab3 = new System.Windows.Forms.RibbonTab();
			this.ribbonPanel3 = new System.Windows.Forms.RibbonPanel();
			this.ribbonButton_strleng = new System.Windows.Forms.RibbonButton();
			this.ribbonButton_uppercase = new System.Windows.Forms.RibbonButton();
			this.ribbonButton_hanziabc = new System.Windows.Forms.RibbonButton();
			this.ribbonTab4 = new System.Windows.Forms.RibbonTab();
			this.ribbonPanel4 = new System.Windows.Forms.RibbonPanel();
			this.ribbonButton_timestamp = new System.Windows.Forms.RibbonButton();
			this.ribbonButton_timeplus = new System.Windows.Forms.RibbonButton();
			this.ribbonTab5 = new System.Windows.Forms.RibbonTab();
			this.ribbonPanel5 = new System.Windows.Forms.RibbonPanel();
			this.ribbonButton_baiduocr = new System.Windows.Forms.RibbonButton();
			this.ribbonButton_fanyi = new System.Windows.Forms.RibbonButton();
			this.ribbonTab6 = new System.Windows.Forms.RibbonTab();
			this.ribbonPanel6 = new System.Windows.Forms.RibbonPanel();
			this.ribbonButton_voicetext = new System.Windows.Forms.RibbonButton();
			this.ribbonButton_baidutts = new System.Windows.Forms.RibbonButton();
			this.ribbonTab7 = new System.Windows.Forms.RibbonTab();
			this.ribbonPanel7 = new System.Windows.Forms.RibbonPanel();
			this.ribbonButton_randpass = new System.Windows.Forms.RibbonButton();
			this.ribbonButton_renminbi = new System.Windows.Forms.RibbonButton();
			this.ribbonButton_mapposit = new System.Windows.Forms.RibbonButton();
			this.ribbonButton_jsontoarr = new System.Windows.Forms.RibbonButton();
			this.ribbonTab8 = new System.Windows.Forms.RibbonTab();
			this.ribbonPanel8 = new System.Windows.Forms.RibbonPanel();
			this.ribbonButton_about = new System.Windows.Forms.RibbonButton();
			this.ribbonButton_upgrade = new System.Windows.Forms.RibbonButton();
			this.ribbonButton_exit = new System.Windows.Forms.RibbonButton();
			// Layout is suspended while the many properties are set, then resumed at the end.
			this.SuspendLayout();
			// 
			// ribbon1
			// 
			this.ribbon1.Font = new System.Drawing.Font("Segoe UI", 9F);
			this.ribbon1.Location = new System.Drawing.Point(0, 0);
			this.ribbon1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.ribbon1.Minimized = false;
			this.ribbon1.Name = "ribbon1";
			// The orb menu holds three items in this order, which is the order they appear in the
			// drop-down.
			this.ribbon1.OrbDropDown.BorderRoundness = 8;
			this.ribbon1.OrbDropDown.Location = new System.Drawing.Point(0, 0);
			this.ribbon1.OrbDropDown.MenuItems.Add(this.ribbonOrbMenuItem1);
			this.ribbon1.OrbDropDown.MenuItems.Add(this.ribbonOrbMenuItem2);
			this.ribbon1.OrbDropDown.MenuItems.Add(this.ribbonOrbMenuItem3);
			this.ribbon1.OrbDropDown.Name = "";
			// Fixed drop-down size of 158x204 pixels for the orb menu.
			this.ribbon1.OrbDropDown.Size = new System.Drawing.Size(158, 204);
			this.ribbon1.OrbDropDown.TabIndex = 0;
			this.ribbon1.OrbImage = null;
			this.ribbon1.QuickAcessToolbar.AltKey = null;
			this.ribbon1.QuickAcessToolbar.Image = null;
			this.ribbon1.QuickAcessToolbar.Tag = null;
			this.ribbon1.QuickAcessToolbar.Text = null;
			this.ribbon1.QuickAcessToolbar.ToolTip = null;
			this.ribbon1.QuickAcessToolbar.ToolTipImage = null;
			this.ribbon1.QuickAcessToolbar.ToolTipTitle = null;
			// The ribbon's 1182-pixel width matches the form's client width set below.
			this.ribbon1.Size = new System.Drawing.Size(1182, 138);
			this.ribbon1.TabIndex = 0;
			// Tabs are added in display order, from the account tab (1) to the about tab (8).
			this.ribbon1.Tabs.Add(this.ribbonTab1);
			this.ribbon1.Tabs.Add(this.ribbonTab2);
			this.ribbon1.Tabs.Add(this.ribbonTab3);
			this.ribbon1.Tabs.Add(this.ribbonTab4);
			this.ribbon1.Tabs.Add(this.ribbonTab5);
			this.ribbon1.Tabs.Add(this.ribbonTab6);
			this.ribbon1.Tabs.Add(this.ribbonTab7);
			this.ribbon1.Tabs.Add(this.ribbonTab8);
			this.ribbon1.TabSpacing = 6;
			this.ribbon1.Text = "ribbon1";
			// 
			// ribbonOrbMenuItem1
			// 
			this.ribbonOrbMenuItem1.AltKey = null;
			this.ribbonOrbMenuItem1.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
			this.ribbonOrbMenuItem1.DropDownArrowSize = new System.Drawing.Size(5, 3);
			// Image and SmallImage come from the form's resource file; each button below follows
			// the same pattern with its own keys.
			this.ribbonOrbMenuItem1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonOrbMenuItem1.Image")));
			this.ribbonOrbMenuItem1.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonOrbMenuItem1.SmallImage")));
			this.ribbonOrbMenuItem1.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonOrbMenuItem1.Tag = null;
			this.ribbonOrbMenuItem1.Text = "关于我们";
			this.ribbonOrbMenuItem1.ToolTip = null;
			this.ribbonOrbMenuItem1.ToolTipImage = null;
			this.ribbonOrbMenuItem1.ToolTipTitle = null;
			// 
			// ribbonOrbMenuItem2
			// 
			this.ribbonOrbMenuItem2.AltKey = null;
			this.ribbonOrbMenuItem2.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
			this.ribbonOrbMenuItem2.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonOrbMenuItem2.Image = ((System.Drawing.Image)(resources.GetObject("ribbonOrbMenuItem2.Image")));
			this.ribbonOrbMenuItem2.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonOrbMenuItem2.SmallImage")));
			this.ribbonOrbMenuItem2.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonOrbMenuItem2.Tag = null;
			this.ribbonOrbMenuItem2.Text = "检查更新";
			this.ribbonOrbMenuItem2.ToolTip = null;
			this.ribbonOrbMenuItem2.ToolTipImage = null;
			this.ribbonOrbMenuItem2.ToolTipTitle = null;
			// 
			// ribbonOrbMenuItem3
			// 
			this.ribbonOrbMenuItem3.AltKey = null;
			this.ribbonOrbMenuItem3.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
			this.ribbonOrbMenuItem3.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonOrbMenuItem3.Image = ((System.Drawing.Image)(resources.GetObject("ribbonOrbMenuItem3.Image")));
			this.ribbonOrbMenuItem3.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonOrbMenuItem3.SmallImage")));
			this.ribbonOrbMenuItem3.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonOrbMenuItem3.Tag = null;
			this.ribbonOrbMenuItem3.Text = "退出软件";
			this.ribbonOrbMenuItem3.ToolTip = null;
			this.ribbonOrbMenuItem3.ToolTipImage = null;
			this.ribbonOrbMenuItem3.ToolTipTitle = null;
			// 
			// ribbonTab1
			// 
			this.ribbonTab1.Panels.Add(this.ribbonPanel1);
			this.ribbonTab1.Tag = null;
			this.ribbonTab1.Text = "我的账号";
			// 
			// ribbonPanel1
			// 
			this.ribbonPanel1.Items.Add(this.ribbonButton_login);
			this.ribbonPanel1.Items.Add(this.ribbonButton1);
			this.ribbonPanel1.Items.Add(this.ribbonButton6);
			this.ribbonPanel1.Items.Add(this.ribbonButton7);
			this.ribbonPanel1.Items.Add(this.ribbonButton8);
			this.ribbonPanel1.Tag = null;
			this.ribbonPanel1.Text = "";
			// 
			// ribbonButton_login
			// 
			this.ribbonButton_login.AltKey = null;
			this.ribbonButton_login.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
			this.ribbonButton_login.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton_login.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton_login.Image")));
			this.ribbonButton_login.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton_login.SmallImage")));
			this.ribbonButton_login.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton_login.Tag = null;
			this.ribbonButton_login.Text = "微信登录";
			this.ribbonButton_login.ToolTip = null;
			this.ribbonButton_login.ToolTipImage = null;
			this.ribbonButton_login.ToolTipTitle = null;
			// 
			// ribbonButton1
			// 
			this.ribbonButton1.AltKey = null;
			// The drop-down arrow points down for the split button, while the items inside its
			// drop-down point left.
			this.ribbonButton1.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Down;
			this.ribbonButton1.DropDownArrowSize = new System.Drawing.Size(5, 3);
			// These three items appear in ribbonButton1's drop-down and mirror ribbonButton6, 7
			// and 8.
			this.ribbonButton1.DropDownItems.Add(this.ribbonButton2);
			this.ribbonButton1.DropDownItems.Add(this.ribbonButton3);
			this.ribbonButton1.DropDownItems.Add(this.ribbonButton4);
			this.ribbonButton1.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton1.Image")));
			this.ribbonButton1.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton1.SmallImage")));
			// SplitDropDown lets the button show a drop-down menu; the button itself has no Click
			// handler attached.
			this.ribbonButton1.Style = System.Windows.Forms.RibbonButtonStyle.SplitDropDown;
			this.ribbonButton1.Tag = null;
			// Placeholder text that login_success overwrites with UserObject.realname.
			this.ribbonButton1.Text = "请先登录";
			this.ribbonButton1.ToolTip = null;
			this.ribbonButton1.ToolTipImage = null;
			this.ribbonButton1.ToolTipTitle = null;
			// 
			// ribbonButton2
			// 
			this.ribbonButton2.AltKey = null;
			this.ribbonButton2.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
			this.ribbonButton2.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton2.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton2.Image")));
			this.ribbonButton2.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton2.SmallImage")));
			this.ribbonButton2.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton2.Tag = null;
			this.ribbonButton2.Text = "个人中心";
			this.ribbonButton2.ToolTip = null;
			this.ribbonButton2.ToolTipImage = null;
			this.ribbonButton2.ToolTipTitle = null;
			// 
			// ribbonButton3
			// 
			this.ribbonButton3.AltKey = null;
			this.ribbonButton3.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
			this.ribbonButton3.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton3.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton3.Image")));
			this.ribbonButton3.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton3.SmallImage")));
			this.ribbonButton3.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton3.Tag = null;
			this.ribbonButton3.Text = "财务中心";
			this.ribbonButton3.ToolTip = null;
			this.ribbonButton3.ToolTipImage = null;
			this.ribbonButton3.ToolTipTitle = null;
			// 
			// ribbonButton4
			// 
			this.ribbonButton4.AltKey = null;
			this.ribbonButton4.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
			this.ribbonButton4.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton4.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton4.Image")));
			this.ribbonButton4.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton4.SmallImage")));
			this.ribbonButton4.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton4.Tag = null;
			this.ribbonButton4.Text = "退出软件";
			this.ribbonButton4.ToolTip = null;
			this.ribbonButton4.ToolTipImage = null;
			this.ribbonButton4.ToolTipTitle = null;
			// 
			// ribbonButton6
			// 
			this.ribbonButton6.AltKey = null;
			this.ribbonButton6.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Down;
			this.ribbonButton6.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton6.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton6.Image")));
			this.ribbonButton6.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton6.SmallImage")));
			this.ribbonButton6.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton6.Tag = null;
			this.ribbonButton6.Text = "个人中心";
			this.ribbonButton6.ToolTip = null;
			this.ribbonButton6.ToolTipImage = null;
			this.ribbonButton6.ToolTipTitle = null;
			// 
			// ribbonButton7
			// 
			this.ribbonButton7.AltKey = null;
			this.ribbonButton7.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Down;
			this.ribbonButton7.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton7.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton7.Image")));
			this.ribbonButton7.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton7.SmallImage")));
			this.ribbonButton7.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton7.Tag = null;
			this.ribbonButton7.Text = "财务中心";
			this.ribbonButton7.ToolTip = null;
			this.ribbonButton7.ToolTipImage = null;
			this.ribbonButton7.ToolTipTitle = null;
			// 
			// ribbonButton8
			// 
			this.ribbonButton8.AltKey = null;
			this.ribbonButton8.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Down;
			this.ribbonButton8.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton8.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton8.Image")));
			this.ribbonButton8.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton8.SmallImage")));
			this.ribbonButton8.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton8.Tag = null;
			this.ribbonButton8.Text = "退出软件";
			this.ribbonButton8.ToolTip = null;
			this.ribbonButton8.ToolTipImage = null;
			this.ribbonButton8.ToolTipTitle = null;
			// 
			// ribbonTab2
			// 
			this.ribbonTab2.Panels.Add(this.ribbonPanel2);
			this.ribbonTab2.Tag = null;
			this.ribbonTab2.Text = "编码加密";
			// 
			// ribbonPanel2
			// 
			this.ribbonPanel2.Items.Add(this.ribbonButton_encrypt);
			this.ribbonPanel2.Items.Add(this.ribbonButton_urlenc);
			this.ribbonPanel2.Items.Add(this.ribbonButton_base64);
			this.ribbonPanel2.Tag = null;
			this.ribbonPanel2.Text = "";
			// 
			// ribbonButton_encrypt
			// 
			this.ribbonButton_encrypt.AltKey = null;
			this.ribbonButton_encrypt.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Down;
			this.ribbonButton_encrypt.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton_encrypt.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton_encrypt.Image")));
			this.ribbonButton_encrypt.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton_encrypt.SmallImage")));
			this.ribbonButton_encrypt.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton_encrypt.Tag = null;
			this.ribbonButton_encrypt.Text = "Md5加密";
			this.ribbonButton_encrypt.ToolTip = null;
			this.ribbonButton_encrypt.ToolTipImage = null;
			this.ribbonButton_encrypt.ToolTipTitle = null;
			// 
			// ribbonButton_urlenc
			// 
			this.ribbonButton_urlenc.AltKey = null;
			this.ribbonButton_urlenc.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Down;
			this.ribbonButton_urlenc.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton_urlenc.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton_urlenc.Image")));
			this.ribbonButton_urlenc.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton_urlenc.SmallImage")));
			this.ribbonButton_urlenc.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton_urlenc.Tag = null;
			this.ribbonButton_urlenc.Text = "URL编码";
			this.ribbonButton_urlenc.ToolTip = null;
			this.ribbonButton_urlenc.ToolTipImage = null;
			this.ribbonButton_urlenc.ToolTipTitle = null;
			// 
			// ribbonButton_base64
			// 
			this.ribbonButton_base64.AltKey = null;
			this.ribbonButton_base64.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Down;
			this.ribbonButton_base64.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton_base64.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton_base64.Image")));
			this.ribbonButton_base64.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton_base64.SmallImage")));
			this.ribbonButton_base64.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton_base64.Tag = null;
			this.ribbonButton_base64.Text = "Base64编码";
			this.ribbonButton_base64.ToolTip = null;
			this.ribbonButton_base64.ToolTipImage = null;
			this.ribbonButton_base64.ToolTipTitle = null;
			// 
			// ribbonTab3
			// 
			this.ribbonTab3.Panels.Add(this.ribbonPanel3);
			this.ribbonTab3.Tag = null;
			this.ribbonTab3.Text = "字符串处理";
			// 
			// ribbonPanel3
			// 
			this.ribbonPanel3.Items.Add(this.ribbonButton_strleng);
			this.ribbonPanel3.Items.Add(this.ribbonButton_uppercase);
			this.ribbonPanel3.Items.Add(this.ribbonButton_hanziabc);
			this.ribbonPanel3.Tag = null;
			this.ribbonPanel3.Text = "";
			// 
			// ribbonButton_strleng
			// 
			this.ribbonButton_strleng.AltKey = null;
			this.ribbonButton_strleng.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Down;
			this.ribbonButton_strleng.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton_strleng.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton_strleng.Image")));
			this.ribbonButton_strleng.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton_strleng.SmallImage")));
			this.ribbonButton_strleng.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton_strleng.Tag = null;
			this.ribbonButton_strleng.Text = "字符串长度";
			this.ribbonButton_strleng.ToolTip = null;
			this.ribbonButton_strleng.ToolTipImage = null;
			this.ribbonButton_strleng.ToolTipTitle = null;
			// 
			// ribbonButton_uppercase
			// 
			this.ribbonButton_uppercase.AltKey = null;
			this.ribbonButton_uppercase.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Down;
			this.ribbonButton_uppercase.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton_uppercase.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton_uppercase.Image")));
			this.ribbonButton_uppercase.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton_uppercase.SmallImage")));
			this.ribbonButton_uppercase.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton_uppercase.Tag = null;
			this.ribbonButton_uppercase.Text = "大小写转换";
			this.ribbonButton_uppercase.ToolTip = null;
			this.ribbonButton_uppercase.ToolTipImage = null;
			this.ribbonButton_uppercase.ToolTipTitle = null;
			// 
			// ribbonButton_hanziabc
			// 
			this.ribbonButton_hanziabc.AltKey = null;
			this.ribbonButton_hanziabc.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Down;
			this.ribbonButton_hanziabc.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton_hanziabc.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton_hanziabc.Image")));
			this.ribbonButton_hanziabc.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton_hanziabc.SmallImage")));
			this.ribbonButton_hanziabc.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton_hanziabc.Tag = null;
			this.ribbonButton_hanziabc.Text = "汉字转拼音";
			this.ribbonButton_hanziabc.ToolTip = null;
			this.ribbonButton_hanziabc.ToolTipImage = null;
			this.ribbonButton_hanziabc.ToolTipTitle = null;
			// 
			// ribbonTab4
			// 
			this.ribbonTab4.Panels.Add(this.ribbonPanel4);
			this.ribbonTab4.Tag = null;
			this.ribbonTab4.Text = "日期处理";
			// 
			// ribbonPanel4
			// 
			this.ribbonPanel4.Items.Add(this.ribbonButton_timestamp);
			this.ribbonPanel4.Items.Add(this.ribbonButton_timeplus);
			this.ribbonPanel4.Tag = null;
			this.ribbonPanel4.Text = "";
			// 
			// ribbonButton_timestamp
			// 
			this.ribbonButton_timestamp.AltKey = null;
			this.ribbonButton_timestamp.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Down;
			this.ribbonButton_timestamp.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton_timestamp.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton_timestamp.Image")));
			this.ribbonButton_timestamp.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton_timestamp.SmallImage")));
			this.ribbonButton_timestamp.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton_timestamp.Tag = null;
			this.ribbonButton_timestamp.Text = "Unix时间戳";
			this.ribbonButton_timestamp.ToolTip = null;
			this.ribbonButton_timestamp.ToolTipImage = null;
			this.ribbonButton_timestamp.ToolTipTitle = null;
			// 
			// ribbonButton_timeplus
			// 
			this.ribbonButton_timeplus.AltKey = null;
			this.ribbonButton_timeplus.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Down;
			this.ribbonButton_timeplus.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton_timeplus.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton_timeplus.Image")));
			this.ribbonButton_timeplus.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton_timeplus.SmallImage")));
			this.ribbonButton_timeplus.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton_timeplus.Tag = null;
			this.ribbonButton_timeplus.Text = "日期加减法";
			this.ribbonButton_timeplus.ToolTip = null;
			this.ribbonButton_timeplus.ToolTipImage = null;
			this.ribbonButton_timeplus.ToolTipTitle = null;
			// 
			// ribbonTab5
			// 
			this.ribbonTab5.Panels.Add(this.ribbonPanel5);
			this.ribbonTab5.Tag = null;
			this.ribbonTab5.Text = "文字识别";
			// 
			// ribbonPanel5
			// 
			this.ribbonPanel5.Items.Add(this.ribbonButton_baiduocr);
			this.ribbonPanel5.Items.Add(this.ribbonButton_fanyi);
			this.ribbonPanel5.Tag = null;
			this.ribbonPanel5.Text = "";
			// 
			// ribbonButton_baiduocr
			// 
			this.ribbonButton_baiduocr.AltKey = null;
			this.ribbonButton_baiduocr.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Down;
			this.ribbonButton_baiduocr.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton_baiduocr.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton_baiduocr.Image")));
			this.ribbonButton_baiduocr.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton_baiduocr.SmallImage")));
			this.ribbonButton_baiduocr.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton_baiduocr.Tag = null;
			this.ribbonButton_baiduocr.Text = "文字识别";
			this.ribbonButton_baiduocr.ToolTip = null;
			this.ribbonButton_baiduocr.ToolTipImage = null;
			this.ribbonButton_baiduocr.ToolTipTitle = null;
			// 
			// ribbonButton_fanyi
			// 
			this.ribbonButton_fanyi.AltKey = null;
			this.ribbonButton_fanyi.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Down;
			this.ribbonButton_fanyi.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton_fanyi.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton_fanyi.Image")));
			this.ribbonButton_fanyi.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton_fanyi.SmallImage")));
			this.ribbonButton_fanyi.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton_fanyi.Tag = null;
			this.ribbonButton_fanyi.Text = "文字翻译";
			this.ribbonButton_fanyi.ToolTip = null;
			this.ribbonButton_fanyi.ToolTipImage = null;
			this.ribbonButton_fanyi.ToolTipTitle = null;
			// 
			// ribbonTab6
			// 
			this.ribbonTab6.Panels.Add(this.ribbonPanel6);
			this.ribbonTab6.Tag = null;
			this.ribbonTab6.Text = "语音技术";
			// 
			// ribbonPanel6
			// 
			this.ribbonPanel6.Items.Add(this.ribbonButton_voicetext);
			this.ribbonPanel6.Items.Add(this.ribbonButton_baidutts);
			this.ribbonPanel6.Tag = null;
			this.ribbonPanel6.Text = "";
			// 
			// ribbonButton_voicetext
			// 
			this.ribbonButton_voicetext.AltKey = null;
			this.ribbonButton_voicetext.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Down;
			this.ribbonButton_voicetext.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton_voicetext.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton_voicetext.Image")));
			this.ribbonButton_voicetext.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton_voicetext.SmallImage")));
			this.ribbonButton_voicetext.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton_voicetext.Tag = null;
			this.ribbonButton_voicetext.Text = "语音识别";
			this.ribbonButton_voicetext.ToolTip = null;
			this.ribbonButton_voicetext.ToolTipImage = null;
			this.ribbonButton_voicetext.ToolTipTitle = null;
			// 
			// ribbonButton_baidutts
			// 
			this.ribbonButton_baidutts.AltKey = null;
			this.ribbonButton_baidutts.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Down;
			this.ribbonButton_baidutts.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton_baidutts.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton_baidutts.Image")));
			this.ribbonButton_baidutts.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton_baidutts.SmallImage")));
			this.ribbonButton_baidutts.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton_baidutts.Tag = null;
			this.ribbonButton_baidutts.Text = "语音合成";
			this.ribbonButton_baidutts.ToolTip = null;
			this.ribbonButton_baidutts.ToolTipImage = null;
			this.ribbonButton_baidutts.ToolTipTitle = null;
			// 
			// ribbonTab7
			// 
			this.ribbonTab7.Panels.Add(this.ribbonPanel7);
			this.ribbonTab7.Tag = null;
			this.ribbonTab7.Text = "更多功能";
			// 
			// ribbonPanel7
			// 
			this.ribbonPanel7.Items.Add(this.ribbonButton_randpass);
			this.ribbonPanel7.Items.Add(this.ribbonButton_renminbi);
			this.ribbonPanel7.Items.Add(this.ribbonButton_mapposit);
			this.ribbonPanel7.Items.Add(this.ribbonButton_jsontoarr);
			this.ribbonPanel7.Tag = null;
			this.ribbonPanel7.Text = "";
			// 
			// ribbonButton_randpass
			// 
			this.ribbonButton_randpass.AltKey = null;
			this.ribbonButton_randpass.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Down;
			this.ribbonButton_randpass.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton_randpass.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton_randpass.Image")));
			this.ribbonButton_randpass.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton_randpass.SmallImage")));
			this.ribbonButton_randpass.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton_randpass.Tag = null;
			this.ribbonButton_randpass.Text = "随机密码生成";
			this.ribbonButton_randpass.ToolTip = null;
			this.ribbonButton_randpass.ToolTipImage = null;
			this.ribbonButton_randpass.ToolTipTitle = null;
			// 
			// ribbonButton_renminbi
			// 
			this.ribbonButton_renminbi.AltKey = null;
			this.ribbonButton_renminbi.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Down;
			this.ribbonButton_renminbi.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton_renminbi.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton_renminbi.Image")));
			this.ribbonButton_renminbi.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton_renminbi.SmallImage")));
			this.ribbonButton_renminbi.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton_renminbi.Tag = null;
			this.ribbonButton_renminbi.Text = "人民币金额大写";
			this.ribbonButton_renminbi.ToolTip = null;
			this.ribbonButton_renminbi.ToolTipImage = null;
			this.ribbonButton_renminbi.ToolTipTitle = null;
			// 
			// ribbonButton_mapposit
			// 
			this.ribbonButton_mapposit.AltKey = null;
			this.ribbonButton_mapposit.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Down;
			this.ribbonButton_mapposit.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton_mapposit.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton_mapposit.Image")));
			this.ribbonButton_mapposit.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton_mapposit.SmallImage")));
			this.ribbonButton_mapposit.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton_mapposit.Tag = null;
			this.ribbonButton_mapposit.Text = "地图经纬度坐标";
			this.ribbonButton_mapposit.ToolTip = null;
			this.ribbonButton_mapposit.ToolTipImage = null;
			this.ribbonButton_mapposit.ToolTipTitle = null;
			// 
			// ribbonButton_jsontoarr
			// 
			this.ribbonButton_jsontoarr.AltKey = null;
			this.ribbonButton_jsontoarr.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Down;
			this.ribbonButton_jsontoarr.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton_jsontoarr.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton_jsontoarr.Image")));
			this.ribbonButton_jsontoarr.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton_jsontoarr.SmallImage")));
			this.ribbonButton_jsontoarr.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton_jsontoarr.Tag = null;
			this.ribbonButton_jsontoarr.Text = "JSON转成数组";
			this.ribbonButton_jsontoarr.ToolTip = null;
			this.ribbonButton_jsontoarr.ToolTipImage = null;
			this.ribbonButton_jsontoarr.ToolTipTitle = null;
			// 
			// ribbonTab8
			// 
			this.ribbonTab8.Panels.Add(this.ribbonPanel8);
			this.ribbonTab8.Tag = null;
			this.ribbonTab8.Text = "关于我们";
			// 
			// ribbonPanel8
			// 
			this.ribbonPanel8.Items.Add(this.ribbonButton_about);
			this.ribbonPanel8.Items.Add(this.ribbonButton_upgrade);
			this.ribbonPanel8.Items.Add(this.ribbonButton_exit);
			this.ribbonPanel8.Tag = null;
			this.ribbonPanel8.Text = "";
			// 
			// ribbonButton_about
			// 
			this.ribbonButton_about.AltKey = null;
			this.ribbonButton_about.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Down;
			this.ribbonButton_about.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton_about.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton_about.Image")));
			this.ribbonButton_about.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton_about.SmallImage")));
			this.ribbonButton_about.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton_about.Tag = null;
			this.ribbonButton_about.Text = "关于我们";
			this.ribbonButton_about.ToolTip = null;
			this.ribbonButton_about.ToolTipImage = null;
			this.ribbonButton_about.ToolTipTitle = null;
			// 
			// ribbonButton_upgrade
			// 
			this.ribbonButton_upgrade.AltKey = null;
			this.ribbonButton_upgrade.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Down;
			this.ribbonButton_upgrade.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton_upgrade.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton_upgrade.Image")));
			this.ribbonButton_upgrade.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton_upgrade.SmallImage")));
			this.ribbonButton_upgrade.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton_upgrade.Tag = null;
			this.ribbonButton_upgrade.Text = "检查更新";
			this.ribbonButton_upgrade.ToolTip = null;
			this.ribbonButton_upgrade.ToolTipImage = null;
			this.ribbonButton_upgrade.ToolTipTitle = null;
			// 
			// ribbonButton_exit
			// 
			this.ribbonButton_exit.AltKey = null;
			this.ribbonButton_exit.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Down;
			this.ribbonButton_exit.DropDownArrowSize = new System.Drawing.Size(5, 3);
			this.ribbonButton_exit.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButton_exit.Image")));
			this.ribbonButton_exit.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButton_exit.SmallImage")));
			this.ribbonButton_exit.Style = System.Windows.Forms.RibbonButtonStyle.Normal;
			this.ribbonButton_exit.Tag = null;
			this.ribbonButton_exit.Text = "退出软件";
			this.ribbonButton_exit.ToolTip = null;
			this.ribbonButton_exit.ToolTipImage = null;
			this.ribbonButton_exit.ToolTipTitle = null;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			// Client area of 1182x675 pixels; the ribbon uses the top 138 pixels.
			this.ClientSize = new System.Drawing.Size(1182, 675);
			// The ribbon is the only child control added to the form.
			this.Controls.Add(this.ribbon1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MainForm";
			// The window opens centred on the screen.
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			// Design-time title that MainForm_Load replaces with Config.sysname.
			this.Text = "百宝工具箱";
			// Load is hooked here, so handler wiring and CEF start-up run the first time the form
			// is shown.
			this.Load += new System.EventHandler(this.MainForm_Load);
			// Resumes layout without forcing an immediate layout pass.
			this.ResumeLayout(false);

		}
		#endregion
	}
}
