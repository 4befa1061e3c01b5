/*
 * Base data contract implementing Iobj that carries a session id, a user name and a RequestEnum;
 * several request types derive from it.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace WcfService_seldarex_i
{
    [Serializable]
    [DataContract]
    public class RequestBase:Iobj
    {
        [DataMember]
        public string Sessionid { get; set; }

        [DataMember]
        public string Username { get; set; }

        [DataMember]
        public RequestEnum Requestenum { get; set; }
    }
}
