/*
 * Silently registers dsoframer.ocx from the application folder with regsvr32 from the system
 * directory, and does nothing if either file is missing.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace WcfService_seldarex_i
{
    public class RegControl
    {
        /// <summary>
        /// 注册模板编辑器所用的dsoframer控件，没有regsvr32时不注册
        /// </summary>
        public static void Reg()
        {
            string ocx = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dsoframer.ocx");
            string regsvr = Path.Combine(Environment.SystemDirectory, "regsvr32.exe");
            if (!File.Exists(ocx) || !File.Exists(regsvr)) return;
            try
            {
                // The path is quoted for spaces; the process is not awaited, so registration may
                // still be running when Reg returns.
                Process.Start(regsvr, "/s \"" + ocx + "\"");
            }
            catch (Exception)
            {
            }
        }
    }
}
