/*
 * Request with a long Usernameid and an int Leve, both 0 until set; it is Serializable but has no
 * DataMember attributes.
 */
using System;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class RequestShixituData:RequestBase
    {
        public long Usernameid { get { return usernameid; } set { usernameid = value; } }
        private long usernameid;

        public int Leve { get { return leve; } set { leve = value; } }
        private int leve;
    }
}
