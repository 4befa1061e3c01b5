/*
 * Converts an integer string to Chinese numerals by walking its digits from the left.
 */
using System;

namespace WcfService_seldarex_i
{
    public class NumAndCh
    {
        private static readonly string[] shuzi = { "零", "一", "二", "三", "四", "五", "六", "七", "八", "九" };
        private static readonly string[] danwei = { "", "十", "百", "千", "万", "十", "百", "千", "亿" };
        /// <summary>
        /// 阿拉伯数字转中文数字，如105为一百零五，12为十二
        /// </summary>
        public static string NumToChinese(string num)
        {
            // long.Parse throws on text that is not an integer.
            long n = long.Parse(num);
            if (n == 0) return shuzi[0];
            string s = n.ToString();
            string str = string.Empty;
            bool ling = false;
            for (int i = 0; i < s.Length; i++)
            {
                int d = s[i] - '0';
                // wei is the digit's power of ten and indexes danwei.
                int wei = s.Length - 1 - i;
                if (d == 0)
                {
                    ling = true;
                    // A zero adds no digit but leaves a pending 零; at the 万 and 亿 positions the
                    // unit is still written.
                    if (wei == 4 || wei == 8) str += danwei[wei];
                    continue;
                }
                // The pending zero is written only before a later nonzero digit, so 2005 gives
                // 二千零五 and 2000 gives 二千.
                if (ling && str.Length > 0) str += shuzi[0];
                ling = false;
                str += shuzi[d] + danwei[wei];
            }
            // Only two-digit numbers drop the leading 一, so 112 keeps 一百一十二.
            if (s.Length == 2 && str.StartsWith("一十")) str = str.Substring(1);
            return str;
        }
    }
}
