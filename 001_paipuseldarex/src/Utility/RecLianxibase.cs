using System.Collections.Generic;
using WcfService_seldarex_i;

namespace paipu_seldarex.Utility
{
    class RecLianxibase
    {
        public static readonly RecLianxibase recLianxibase = new RecLianxibase();
        public delegate void recLianxi(Dictionary<string, List<LianxiBase>> DicWeiduLianxiBase);
        public delegate void yueDuWanbi();
        public event recLianxi OnrecLianxi;
        public event yueDuWanbi OnyueDuWanbi;
        private Dictionary<string, List<LianxiBase>> dicWeiduLianxiBase = new Dictionary<string, List<LianxiBase>>();
        public Dictionary<string, List<LianxiBase>> DicWeiduLianxiBase { get { return dicWeiduLianxiBase; } }
    }
}
