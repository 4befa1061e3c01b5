/*
 * Two serializable records for contacts. LianxiUserBase describes a user card with an Online flag.
 * LianxiBase is one message between two usernames, with Content, a Suoluepic string, a MsgType,
 * two bool flags and a long Msgid. String fields default to empty rather than null.
 */
using System;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class LianxiUserBase
    {
        public bool Online;

        public string username = string.Empty;
        public string xingming = string.Empty;
        public string dizhi = string.Empty;
        public string tel = string.Empty;
        
        public string imgurl = string.Empty;
    }

    [Serializable]
    public class LianxiBase
    {
        public string ToUserName = string.Empty;
        public string FromUserName = string.Empty;

        public string ToUserNameImg = string.Empty;
        public string FromUserNameImg = string.Empty;
        public int CreateTime;
        public string Content = string.Empty;
        public string Suoluepic = string.Empty;
        public MsgType msgType;
        public bool IsSended;
        public bool IsYuedued;
        public long Msgid;
        
    }
}
