/*
 * Object made visible to page script: ShowMessage shows a message box with a fixed prefix followed
 * by the given string.
 */
using Xilium.CefGlue.WindowsForms;

namespace RibbonDemo
{
    /// <summary>
    /// 添加为内嵌的Cef
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true)]
    public class CefJsEvent
    {
        public void ShowMessage(string str)
        {
            System.Windows.Forms.MessageBox.Show("js调用C#方法,带参数：" + str);
        }
    }
}
