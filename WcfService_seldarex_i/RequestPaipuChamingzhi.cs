/*
 * Extends RequestPaipuBase with a string that starts empty rather than null and an integer that
 * starts at 0, both serialized as data members.
 */
using System;
using System.Runtime.Serialization;


namespace WcfService_seldarex_i
{
    [Serializable]
    [DataContract]
    public class RequestPaipuChamingzhi : RequestPaipuBase
    {
        [DataMember]
        public string Mingzhi { get { return mingzhi; } set { mingzhi = value; } }
        private string mingzhi = string.Empty;

        [DataMember]
        public int Shishu { get { return shishu; } set { shishu = value; } }
        private int shishu;
    }
}
