/*
 * Shows the running version and checks a remote JSON document for a newer release. The constructor
 * fills the version label from Config.version, and the button runs ckupgrade. ckupgrade downloads
 * Config.upgrade and compares its numeric "vercode" with Config.vercode. When the remote value is
 * greater, it offers to open "zipurl" in the default browser. A download or parse failure shows a
 * message box and ends the check.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;



namespace RibbonDemo
{
    public partial class fupdate : Form
    {
        public fupdate()
        {
            InitializeComponent();
            meversion();
        }

        /// <summary>
        /// Replaces the designer's placeholder version text with Config.version prefixed by V.
        /// </summary>
        private void meversion()
        {
            label_version_code.Text = "V" + Config.version;
        }

        private void button_upgrade_Click(object sender, EventArgs e)
        {
            ckupgrade();
        }

        public void ckupgrade()
        {
            var retstr = "";
            System.Net.WebClient retclient = new WebClient();
            try
            {
                Byte[] retdata = retclient.DownloadData(Config.upgrade);
                retstr = System.Text.Encoding.UTF8.GetString(retdata);
                retclient.Dispose();
            }
            catch (Exception Exp)
            {
                retclient.Dispose();
                MessageBox.Show("系统错误" + Exp.Message);
                return;
            }

            JObject jsondata;
            try
            {
                jsondata = (JObject)JsonConvert.DeserializeObject(retstr);
            }
            catch (Exception Exp)
            {
                MessageBox.Show("系统错误" + Exp.Message);
                return;
            }

            // Only the numeric vercode values are compared, not the version strings, and equal
            // values count as current; local 21.5 against remote 21.5 shows the already-latest
            // message.
            if (Config.vercode >= Convert.ToDouble(jsondata["vercode"]))
            {
                MessageBox.Show("已经是最新版本");
            }
            else
            {
                DialogResult dr = MessageBox.Show("发现新版本：V" + jsondata["version"].ToString() + "\r\n" + "是否前往下载？", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.OK)
                {
                    string zipurl = jsondata["zipurl"].ToString();
                    Uri zipuri;
                    // Only an absolute http or https URL reaches Process.Start, so a relative,
                    // malformed or other-scheme zipurl (a local path, for instance) ends in an
                    // error box instead of being launched.
                    if (Uri.TryCreate(zipurl, UriKind.Absolute, out zipuri)
                        && (zipuri.Scheme == Uri.UriSchemeHttp || zipuri.Scheme == Uri.UriSchemeHttps))
                    {
                        System.Diagnostics.Process.Start(zipuri.AbsoluteUri);
                    }
                    else
                    {
                        MessageBox.Show("系统错误");
                    }
                }
            }
        }
    }
}
