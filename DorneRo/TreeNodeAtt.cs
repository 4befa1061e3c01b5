using System;

namespace DorneRo
{
    /// <summary>
    /// Pairs a tree with one of its nodes. Suoming and Path start empty, not null.
    /// </summary>
    [Serializable]
    public class TreeNodeAtt
    {
        /// <summary>
        /// 树对象
        /// </summary>
        public TreeAtt TreeAtt;
        /// <summary>
        /// 节点对象
        /// </summary>
        public NodeAtt NodeAtt;
        /// <summary>
        /// 节点说明文本
        /// </summary>
        public string Suoming = string.Empty;
        /// <summary>
        /// 选中节点的路径
        /// </summary>
        public string Path = string.Empty;
    }
}
