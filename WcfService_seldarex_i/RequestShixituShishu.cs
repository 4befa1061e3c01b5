/*
 * Request adding a long Usernameid and an int Zhupuid to RequestBase; both start at 0 and carry no
 * DataMember attributes.
 */
using System;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class RequestShixituShishu:RequestBase
    {
        public long Usernameid { get { return usernameid; } set { usernameid = value; } }
        private long usernameid;

        public int Zhupuid { get { return zhupuid; } set { zhupuid = value; } }
        private int zhupuid;

    }
}
