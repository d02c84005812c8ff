/*
 * About dialog. When it loads, it replaces the designer's placeholder name, version, home link and
 * contact images with values from Config.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace RibbonDemo
{
    public partial class fabout : Form
    {
        public fabout()
        {
            InitializeComponent();
        }

        private void fabout_Load(object sender, EventArgs e)
        {
            label_sysname.Text = Config.sysname;
            label_version.Text = "V" + Config.version;
            linkLabel_homeurl.Text = Config.homeurl;
            
            // Setting ImageLocation makes each PictureBox load its image from the configured URL.
            pictureBox_weixin.ImageLocation = Config.author_weixin;
            pictureBox_qq.ImageLocation = Config.author_qq;

            // The click handler is attached in Load, so it is attached once for each time the form
            // loads.
            linkLabel_homeurl.LinkClicked += new LinkLabelLinkClickedEventHandler(LinkLabel_homeurl_LinkClicked);
        }

        private void LinkLabel_homeurl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(Config.homeurl);
        }

    }
}
