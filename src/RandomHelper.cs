/*
 * Builds a random string of the given length from a pool made of the custom characters followed by
 * each enabled set.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace RibbonDemo
{
    /// <summary>
    /// 随机字符串辅助类
    /// </summary>
    public class RandomHelper
    {
        /// <summary>
        /// 生成随机字符串
        /// </summary>
        /// <param name="length">长度</param>
        /// <param name="useNum">数字</param>
        /// <param name="useLow">小写字母</param>
        /// <param name="useUpp">大写字母</param>
        /// <param name="useSpe">特殊字符</param>
        /// <param name="custom">自定义字符</param>
        public static string GetRandomString(int length, bool useNum, bool useLow, bool useUpp, bool useSpe, string custom)
        {
            // A character that is in custom or in more than one set sits in the pool more than
            // once, so it is drawn more often. If the pool is empty and length is above zero,
            // str[0] throws, because Next(0) returns 0.
            string str = custom;
            if (useNum) { str += "0123456789"; }
            if (useLow) { str += "abcdefghijklmnopqrstuvwxyz"; }
            if (useUpp) { str += "ABCDEFGHIJKLMNOPQRSTUVWXYZ"; }
            if (useSpe) { str += "!\"#$%&'()*+,-./:;<=>?@[\\]^_`{|}~"; }

            byte[] b = new byte[4];
            new RNGCryptoServiceProvider().GetBytes(b);
            // Only the 4-byte seed comes from the cryptographic generator; System.Random picks the
            // characters, so a given pool and length give at most 2^32 different strings.
            Random r = new Random(BitConverter.ToInt32(b, 0));
            StringBuilder s = new StringBuilder();
            for (int i = 0; i < length; i++)
            {
                s.Append(str[r.Next(str.Length)]);
            }
            return s.ToString();
        }
    }
}
