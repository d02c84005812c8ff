/*
 * Two HTTP helpers: one encodes form values as UTF-8, the other sends an already encoded form body
 * as a blocking POST and returns the response text decoded as UTF-8.
 */
using System.IO;
using System.Net;
using System.Text;

namespace RibbonDemo
{
    /// <summary>
    /// http请求辅助类
    /// </summary>
    public class HttpHelper
    {
        /// <summary>
        /// UTF-8 编码表单值
        /// </summary>
        public static string UrlEncode(string str)
        {
            // Encode each value on its own before joining with & and =, so an & or = inside a
            // value cannot split the fields.
            return System.Web.HttpUtility.UrlEncode(str, Encoding.UTF8);
        }

        /// <summary>
        /// POST 表单数据，返回响应内容
        /// </summary>
        public static string HttpPost(string url, string postdata)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            byte[] data = Encoding.UTF8.GetBytes(postdata);
            // This is the count of UTF-8 bytes, not of characters; a Chinese character counts as 3
            // bytes.
            request.ContentLength = data.Length;
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(data, 0, data.Length);
            }
            // GetResponse throws a WebException on a 4xx or 5xx status, so an error body never
            // reaches the caller as text.
            using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
