using System.IO;

namespace RibbonDemo
{
    public class DebugHelper
    {
        /// <summary>
        /// 输出调试信息到日志
        /// </summary>
        /// <param name="apiurl"></param>
        /// <param name="filepath"></param>
        public static void outputmsg(string apiurl,string filepath)
        {
            StreamWriter sw = new StreamWriter(filepath, true);
            sw.Write(apiurl);
            sw.Close();
        }
    }
}
