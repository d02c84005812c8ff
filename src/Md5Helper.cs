/*
 * Hashes the UTF-8 bytes of a string with MD5 and returns the 16-byte digest as 32 lowercase hex
 * characters, two for each byte (byte 0x0A becomes "0a").
 */
using System.Security.Cryptography;
using System.Text;

namespace RibbonDemo
{
    /// <summary>
    /// md5加密辅助类
    /// </summary>
    public class Md5Helper
    {
        /// <summary>
        /// 32位小写md5
        /// </summary>
        public static string EncryptWithMD5(string source)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] hash = md5.ComputeHash(Encoding.UTF8.GetBytes(source));
                StringBuilder sb = new StringBuilder();
                foreach (byte b in hash)
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
