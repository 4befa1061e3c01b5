/*
 * Static helpers: one builds a random string from a fresh GUID's hex characters, and the other
 * returns the current Unix time in whole seconds as text.
 */
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace WcfService_seldarex_i
{
    public class ShuijiShu
    {


        #region 生成随机数

        /// <summary>    
        /// 生成随机字母与数字    
        /// </summary>    
        /// <param name="length">生成长度</param>    
        public static string GetRandomString(int length)
        {
            string guidStr = Guid.NewGuid().ToString().Replace("-", "");

            // A length below 1 returns empty; the GUID text without hyphens has 32 hex characters,
            // so every 5-bit index from 0 to 31 lands inside it.
            if (length < 1) { return string.Empty; }
            RandomNumberGenerator random = RandomNumberGenerator.Create();
            byte[] buffer = new byte[8];
            UInt64 longRand, tmp = 31;
            Int32 result = 0;
            StringBuilder builder = new StringBuilder((length / 5 + 1) * 5);
            while (builder.Length < length)
            {
                random.GetBytes(buffer);
                // Clearing the top three bytes leaves a 40-bit number that is read five bits at a
                // time, giving up to eight characters per draw and fewer when its high bits are
                // zero; low bits 00111, for example, pick guidStr[7].
                buffer[5] = buffer[6] = buffer[7] = 0;
                longRand = BitConverter.ToUInt64(buffer, 0);
                while (longRand > 0 && builder.Length < length)
                {
                    result = (Int32)(tmp & longRand);
                    builder.Append(guidStr[result]);
                    longRand = longRand >> 5;
                }
            }
            return builder.ToString();
        }

        #endregion


        #region 生成时间戳


        public static string GetTimeStamp()
        {
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            // Convert.ToInt64 rounds TotalSeconds to the nearest second rather than truncating.
            return Convert.ToInt64(ts.TotalSeconds).ToString();
        }
        #endregion

    }
}
