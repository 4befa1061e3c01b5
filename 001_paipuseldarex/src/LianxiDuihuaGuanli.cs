using System.Collections.Generic;
using WcfService_seldarex_i;

namespace paipu_seldarex
{
    class LianxiDuihuaGuanli
    {
        public static readonly LianxiDuihuaGuanli DduihuaGuanli = new LianxiDuihuaGuanli();
        public LianxiDuihua OpenWin(string username)
        {
            return new LianxiDuihua();
        }
    }
    class LianxiDuihua
    {
        public List<LianxiBase> LianxiBaseList { get; set; }
    }
}
