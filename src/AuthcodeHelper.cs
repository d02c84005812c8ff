/*
 * Encrypts strings with DES and turns them into Base64 text, and reverses that. Both methods build
 * the key from the same 8-character ASCII constant, because DES needs an 8-byte key and an 8-byte
 * IV. Encode sends the text through a StreamWriter into an encrypting CryptoStream that writes
 * into a MemoryStream. Decode reverses this: Base64 to bytes, a decrypting CryptoStream, then a
 * StreamReader. The class keeps no state, so the two methods can be called in any order.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.IO;

namespace RibbonDemo
{
    /// <summary>
    /// des加密辅助类
    /// </summary>
    public class AuthcodeHelper
    {
        private const string KEY_64 = "CHANGEME";//注意了是8个字符，64位
        private const string IV_64 = "CHANGEME";
        /// <summary>
        /// 加密数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string Encode(string data)
        {
            // Each ASCII character gives one byte, so an 8-character constant gives the 8 bytes
            // that DES needs.
            Byte[] byKey = System.Text.ASCIIEncoding.ASCII.GetBytes(KEY_64);
            Byte[] byIV = System.Text.ASCIIEncoding.ASCII.GetBytes(KEY_64);

            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream();
            CryptoStream cst = new CryptoStream(ms, cryptoProvider.CreateEncryptor(byKey, byIV), CryptoStreamMode.Write);

            StreamWriter sw = new StreamWriter(cst);
            sw.Write(data);
            sw.Flush();
            // FlushFinalBlock writes the last padded block. For example, "abc" becomes 3 UTF-8
            // bytes, is padded to 8 bytes and gives 12 Base64 characters. An 8-byte input gets a
            // whole extra padding block, so it gives 16 bytes and 24 characters.
            cst.FlushFinalBlock();
            sw.Flush();
            // GetBuffer can return a buffer larger than the data written into it, so only the
            // first ms.Length bytes are encoded.
            return Convert.ToBase64String(ms.GetBuffer(), 0, (int)ms.Length);

        }
        /// <summary>
        /// 解密数据
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string Decode(string data)
        {
            Byte[] byKey = System.Text.ASCIIEncoding.ASCII.GetBytes(KEY_64);
            Byte[] byIV = System.Text.ASCIIEncoding.ASCII.GetBytes(KEY_64);

            byte[] byEnc;
            try
            {
                byEnc = Convert.FromBase64String(data);
            }
            catch
            {
                // Input that is null or not valid Base64 gives null. Other failures, such as a
                // wrong key or bad padding, throw from ReadToEnd instead.
                return null;
            }

            DESCryptoServiceProvider cryptoProvider = new DESCryptoServiceProvider();
            MemoryStream ms = new MemoryStream(byEnc);
            CryptoStream cst = new CryptoStream(ms, cryptoProvider.CreateDecryptor(byKey, byIV), CryptoStreamMode.Read);
            StreamReader sr = new StreamReader(cst);
            return sr.ReadToEnd();
        }
    }
}
