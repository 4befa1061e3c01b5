/*
 * Adds two integer ids to RequestBase; both read 0 when unset, and both are DataMember properties
 * serialized alongside the base members.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace WcfService_seldarex_i
{
    [Serializable]
    [DataContract]
    public class RequestPaipuBase: RequestBase
    {
        [DataMember]
        public int Zhupuid { get { return zhupuid; } set { zhupuid = value; } }
        private int zhupuid;

        [DataMember]
        public int Lianpuid { get { return lianpuid; } set { lianpuid = value; } }
        private int lianpuid;

    }
}
