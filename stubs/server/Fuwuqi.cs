// Part of the replacement of the online service: hosts Iser over netTcp (security None) on 127.0.0.1, and the OCR
// replacement (Shibie) over HTTP on the port of appSettings "ocrport" (port + 1 when the key is missing).
using System;
using System.Configuration;
using System.ServiceModel;
using WcfService_seldarex_i;

namespace seldarex_server
{
    public class Fuwuqi
    {
        private ServiceHost host;
        private Shibie shibie;
        public Fuwu Fuwu { get; private set; }

        public static Fuwuqi Start(int port, string datapath)
        {
            Fuwuqi fwq = new Fuwuqi();
            fwq.Fuwu = new Fuwu(new Shuju(datapath));
            fwq.host = new ServiceHost(fwq.Fuwu);
            NetTcpBinding binding = new NetTcpBinding(SecurityMode.None);
            binding.MaxReceivedMessageSize = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            fwq.host.AddServiceEndpoint(typeof(Iser), binding, "net.tcp://127.0.0.1:" + port + "/ser");
            fwq.host.Open();
            fwq.shibie = Shibie.Start(int.Parse(ConfigurationManager.AppSettings["ocrport"] ?? (port + 1).ToString()));
            return fwq;
        }

        public void Stop()
        {
            shibie.Stop();
            try
            {
                host.Close(TimeSpan.FromSeconds(2));
            }
            catch (Exception)
            {
                host.Abort();
            }
        }
    }
}
