/*
 * Appends a message to the given file as it is, with no newline or timestamp added. The file is
 * created if it does not exist.
 */
using System.IO;

namespace RibbonDemo
{
    public class DebugHelper
    {
        /// <summary>
        /// 输出调试信息到日志
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="filepath"></param>
        public static void outputmsg(string msg,string filepath)
        {
            StreamWriter sw = new StreamWriter(filepath, true);
            sw.Write(msg);
            sw.Close();
        }
    }
}
