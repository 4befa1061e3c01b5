using System;

namespace WcfService_seldarex_i
{
    public class DanweiHuanshuan
    {

        public static String humanReadableByteCount(long bytes)
        {
            int unit = 1024;
            if (bytes < unit) return bytes.ToString() + " B";
            // The exponent is a base-1024 logarithm, e.g. 1536 gives exp 1 and "1.5 KB".
            int exp = (int)(Math.Log(bytes) / Math.Log(unit));
            return string.Format("{0:F1} {1}B", bytes / Math.Pow(unit, exp), "KMGTPE"[exp - 1]);

        }

        public static DateTime GetTime(string timeStamp)
        {
            DateTime dtStart = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            // Seven appended zeros turn seconds into 100 ns ticks, e.g. "1" gives 10,000,000
            // ticks. The sum is turned to local time with the offset of its own date.
            long lTime = long.Parse(timeStamp + "0000000");
            TimeSpan toNow = new TimeSpan(lTime);
            return dtStart.Add(toNow).ToLocalTime();
        }
    }
}
