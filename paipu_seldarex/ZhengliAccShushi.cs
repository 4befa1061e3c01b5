/*
 * Subclass of ZhengliAccOushi whose constructor only repoints the inherited to field at the client
 * style's Tilids.
 */
using WcfService_seldarex_i;

namespace paipu_seldarex
{
    /// <summary>
    /// 苏式整理，与欧式相同，设置取自tiliDs_shushi
    /// </summary>
    class ZhengliAccShushi : ZhengliAccOushi
    {
        public ZhengliAccShushi(TiliPaipuForCli tilicli) : base(tilicli)
        {
            this.to = tilicli.Tiliandstyle.Tilidata.Tilids as tiliDs_oushi;
        }
    }
}
