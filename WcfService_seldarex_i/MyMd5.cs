/*
 * Hashes a string with MD5 and returns 32 uppercase hex characters. The bytes come from
 * Encoding.Default, so non-ASCII input can hash differently on machines with another default
 * encoding.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace WcfService_seldarex_i
{
    public class MyMd5
    {
        public static string GetMd5_32byte(string str)
        {
            byte[] b = Encoding.Default.GetBytes(str);
            byte[] md5 = MD5.Create().ComputeHash(b);
            string str2 = null;

            for (int i = 0; i < md5.Length; ++i)
            {
                str2 += md5[i].ToString("x2");
            }
            return str2.ToUpper();
        }
    }
}
