using System;
using System.Configuration;
using System.IO;
using System.ServiceModel.Configuration;
using System.Threading;
using seldarex_server;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace paipu_seldarex.Tests
{
    /// <summary>
    /// 在测试中启动服务替代品（端口取自测试的App.config），数据为data.xml的副本
    /// </summary>
    public static class Fuwuqijia
    {
        /// <summary>
        /// 取自App.config的conser终结点
        /// </summary>
        public static readonly int Port = new Uri(((ClientSection)ConfigurationManager.GetSection("system.serviceModel/client")).Endpoints[0].Address.ToString()).Port;
        private static Fuwuqi fwq;

        public static Fuwuqi Start()
        {
            if (fwq != null) return fwq;
            string path = Path.Combine(Path.GetTempPath(), "seldarex_test_" + Guid.NewGuid().ToString("N") + ".xml");
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.xml"), path);
            fwq = Fuwuqi.Start(Port, path);
            return fwq;
        }

        public static void Stop()
        {
            if (fwq == null) return;
            fwq.Stop();
            fwq = null;
        }

        public static bool Until(Func<bool> f, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                System.Windows.Forms.Application.DoEvents();
                if (f()) return true;
                Thread.Sleep(100);
            }
            return f();
        }

        /// <summary>
        /// 以ConSer登录测试用户；先等ConSer连上（连上时它会用保存的用户重新登录）
        /// </summary>
        public static void Denglu(string username = "zhang")
        {
            Start();
            Assert.True(Until(() => ConSer.conser.Inline));
            Assert.True(Until(() =>
            {
                try
                {
                    var ud = new WcfService_seldarex_i.UserData { username = username, password = "123456" };
                    ConSer.conser.userdata = ConSer.conser.Ser.UserLogin(ud);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }));
        }
    }
}
