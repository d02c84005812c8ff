/*
 * Form that shows the URL given to its constructor in an embedded CEF browser filling the whole
 * window.
 */
using System;
using System.Windows.Forms;
using Xilium.CefGlue.WindowsForms;


namespace RibbonDemo
{
    /// <summary>
    /// 窗口内的互动窗口
    /// </summary>
    public partial class fhudong : Form
    {
        private CefWebBrowser web_browser;
        private string start_url = "";

        public fhudong(string url)
        {
            InitializeComponent();
            start_url = url;
        }

        private void fhudong_Load(object sender, EventArgs e)
        {
            // The browser is created in Load rather than in the constructor, and StartUrl is set
            // before the control is added. Adding the control is what starts the browser.
            web_browser = new CefWebBrowser();
            web_browser.Dock = DockStyle.Fill;
            web_browser.StartUrl = start_url;
            this.Controls.Add(web_browser);
        }
    }
}
