using WcfService_seldarex_i;

namespace paipu_seldarex
{
    class ReceiveSerFileChuli
    {
        public static readonly ReceiveSerFileChuli Rsfile = new ReceiveSerFileChuli();
        public void Chuli(byte[] bts, int offset, int count, IchuandiFile icf)
        {
        }
    }
}
