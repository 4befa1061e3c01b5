/*
 * Request that carries a list of LianxiBase items; the list starts empty rather than null, so
 * callers can add items straight away.
 */
using System;
using System.Collections.Generic;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class RequestSendLianxi:RequestBase
    {
        public List<LianxiBase> LianxiBase { get { return lianxiBase; } set { lianxiBase = value; } }
        private List<LianxiBase> lianxiBase = new List<LianxiBase>();
    }
}
