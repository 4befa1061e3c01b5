/*
 * Data contract implementing Ireceive that carries a session id, a user name, a ReceiveEnum and a
 * ZhuangTai; only these four DataMember properties are serialized.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;


namespace WcfService_seldarex_i
{
    [Serializable]
    [DataContract]
    public class ReceiveBase : Ireceive
    {
        [DataMember]
        public string Sessionid { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public ReceiveEnum Receiveenum { get; set; }

        [DataMember]
        public ZhuangTai Zhuangtai { get; set; }
    }
}
