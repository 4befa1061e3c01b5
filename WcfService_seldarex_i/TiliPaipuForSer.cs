/*
 * Serializable Iobj that bundles a RequestBase, a TiliZhupu and a TiliData, each created eagerly,
 * so a new instance has all three non-null.
 */
using System;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class TiliPaipuForSer : Iobj
    {
        public RequestBase Requestbase { get { return requestbase; } set { requestbase = value; } }
        private RequestBase requestbase = new RequestBase();

        public TiliZhupu Tilizhupu { get { return tilizhupu; } set { tilizhupu = value; } }
        private TiliZhupu tilizhupu = new TiliZhupu();

        public TiliData Tilidata { get { return tilidata; } set { tilidata = value; } }
        private TiliData tilidata = new TiliData();
    }
}
