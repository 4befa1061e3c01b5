/*
 * Carries login data across the WCF service boundary: a session id, user name, password, the
 * Isjizumima and Ispass flags and a tishi text. Each is a DataMember, so DataContractSerializer
 * sends exactly these six properties.
 */
using System;
using System.Runtime.Serialization;
using System.Web;

namespace WcfService_seldarex_i
{
    [DataContract]
    [Serializable]
    public class UserData
    {
        [DataMember]
        public string Sessionid { get; set; }
        [DataMember]
        public string username { get; set; }
        [DataMember]
        public string password { get; set; }
        [DataMember]
        public bool Isjizumima { get; set; }
        private bool ispass;//是否跳过登录，直接进入编辑程序。
        [DataMember]
        public bool Ispass
        {
            get
            {
                return ispass;//不能使用属性本身否则就会进入死循环
            }
            set
            {
                ispass = value;
            }
        }
        [DataMember]
        public string tishi { get; set; }

    }
}
