// Part of the replacement of the online service: hosts Iser over netTcp (security None) on 127.0.0.1.
using System;
using System.ServiceModel;
using WcfService_seldarex_i;

namespace seldarex_server
{
    public class Fuwuqi
    {
        private ServiceHost host;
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
            return fwq;
        }

        public void Stop()
        {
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
