/*
 * Request adding two int ids and a long Usernameid to RequestBase; all three start at 0, and
 * RequestTilizhupuUpdata extends it with one more member.
 */
using System;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class RequestTilizhupuAdd:RequestBase
    {
        public int Zhupuid { get { return zhupuid; } set { zhupuid = value; } }
        private int zhupuid;

        public int Lianpuid { get { return lianpuid; } set { lianpuid = value; } }
        private int lianpuid;

        public long Usernameid { get { return usernameid; } set { usernameid = value; } }
        private long usernameid;

    }
}
