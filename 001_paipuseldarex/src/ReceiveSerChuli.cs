using WcfService_seldarex_i;

namespace paipu_seldarex
{
    class ReceiveSerChuli
    {
        public static readonly ReceiveSerChuli Rec = new ReceiveSerChuli();
        public void ChuliData(Ireceive ireceive)
        {
        }
    }
}
