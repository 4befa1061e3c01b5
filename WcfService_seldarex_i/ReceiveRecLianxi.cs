/*
 * A ReceiveBase that also carries one LianxiBase message, which starts as an empty instance rather
 * than null.
 */
using System;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class  ReceiveRecLianxi:ReceiveBase
    {
        private LianxiBase lianxiBase = new LianxiBase();

        public LianxiBase LianxiBase
        {
            get { return lianxiBase; }
            set { lianxiBase = value; }
        }
    }
}
