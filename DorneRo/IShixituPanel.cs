/*
 * Base Panel for a tree view area, holding its TreeAtt and a map from selected rectangles to
 * items. By default UpSet only rebuilds the tree's nodes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DorneRo
{
    /// <summary>
    /// 区域抽象
    /// </summary>
    public abstract class IShixituPanel : Panel
    {
        /// <summary>
        /// 被选中条目，和其区域
        /// </summary>
        public virtual Dictionary<Rectangle, ItemAtt> SelectRects { get; protected set; }

        public virtual TreeAtt TreeAtt { get; set; }

        /// <summary>
        /// 重新构造和刷新视图
        /// </summary>
        public virtual void UpSet()
        {
            TreeAtt.UpdataNodeAtt();
        }
    }
}
