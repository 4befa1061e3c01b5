/*
 * Keeps unread messages grouped by sender in one shared instance, guarded by a lock on the
 * dictionary. Jieshou adds a message unless the dialog manager displays it, and Yidu removes one
 * sender's messages. The events fire only when the state changes between having no unread messages
 * and having some.
 */
using System.Collections.Generic;
using WcfService_seldarex_i;

namespace paipu_seldarex.Utility
{
    /// <summary>
    /// 按发送人保存未读的联系消息
    /// </summary>
    class RecLianxibase
    {
        public static readonly RecLianxibase recLianxibase = new RecLianxibase();
        public delegate void recLianxi(Dictionary<string, List<LianxiBase>> DicWeiduLianxiBase);
        public delegate void yueDuWanbi();
        /// <summary>
        /// 有了未读消息（此前没有未读）
        /// </summary>
        public event recLianxi OnrecLianxi;
        /// <summary>
        /// 未读消息已全部阅读
        /// </summary>
        public event yueDuWanbi OnyueDuWanbi;
        private Dictionary<string, List<LianxiBase>> dicWeiduLianxiBase = new Dictionary<string, List<LianxiBase>>();
        public Dictionary<string, List<LianxiBase>> DicWeiduLianxiBase { get { return dicWeiduLianxiBase; } }

        /// <summary>
        /// 收到消息：与发送人的对话窗口开着时直接显示，否则记为未读
        /// </summary>
        public void Jieshou(LianxiBase lb)
        {
            if (LianxiDuihuaGuanli.DduihuaGuanli.Xianshi(lb)) return;
            bool xin;
            lock (dicWeiduLianxiBase)
            {
                // Checked before the add, so OnrecLianxi fires only for the first unread message,
                // not for each one.
                xin = dicWeiduLianxiBase.Count == 0;
                List<LianxiBase> list;
                if (!dicWeiduLianxiBase.TryGetValue(lb.FromUserName, out list))
                {
                    list = new List<LianxiBase>();
                    dicWeiduLianxiBase[lb.FromUserName] = list;
                }
                list.Add(lb);
            }
            // Raised outside the lock, and passes the live dictionary rather than a copy.
            if (xin && OnrecLianxi != null) OnrecLianxi(dicWeiduLianxiBase);
        }

        /// <summary>
        /// 某发送人的消息已读
        /// </summary>
        public void Yidu(string username)
        {
            bool wanbi;
            lock (dicWeiduLianxiBase)
            {
                // An unknown sender changes nothing and raises no event.
                if (!dicWeiduLianxiBase.Remove(username)) return;
                wanbi = dicWeiduLianxiBase.Count == 0;
            }
            if (wanbi && OnyueDuWanbi != null) OnyueDuWanbi();
        }
    }
}
