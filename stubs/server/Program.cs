// Replacement of the 13亿网 online service (Iser over netTcp) that the client talks to; it is not in the repo.
// Hosts Iser on 127.0.0.1 and keeps its data in data.xml beside it.
using System;
using System.Configuration;
using System.Threading;

namespace seldarex_server
{
    class Program
    {
        static void Main(string[] args)
        {
            int port = int.Parse(ConfigurationManager.AppSettings["port"] ?? "8731");
            Fuwuqi fwq = Fuwuqi.Start(port, AppDomain.CurrentDomain.BaseDirectory + "data.xml");
            Console.WriteLine("服务已启动：net.tcp://127.0.0.1:" + port + "/ser");
            new ManualResetEvent(false).WaitOne();
        }
    }
}
