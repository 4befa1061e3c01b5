/*
 * Applies bulk edits to selected items, each mapped to the TreePanel that shows it. The edits are
 * text replacement or insertion, copying one item's or node's properties, and removing or hiding
 * nodes. Every operation first changes the data objects and then rebuilds and refreshes the
 * affected trees, calling UpdataNodeAtt on the tree and UpSet on one panel per group. Edit reads
 * the FindText, NewText and EditBanfa properties, while the static methods take everything as
 * arguments.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorneRo
{
    /// <summary>
    /// 替换文本和属性（内容，宽，高，边框，边框颜色。。。）点击Edit确认替换文本
    /// </summary>
    public class EditItemAtt
    {
        #region 字段属性

        /// <summary>
        /// 查找的内容
        /// </summary>
        public string FindText { get; set; } = string.Empty;

        /// <summary>
        /// 替换的内容
        /// </summary>
        public string NewText { get; set; } = string.Empty;

        /// <summary>
        /// 编辑办法
        /// </summary>
        public EditBanfa EditBanfa { get; set; }

        /// <summary>
        /// 和树区域的对照字典
        /// </summary>
        public Dictionary<ItemAtt, TreePanel> DicItemAndTree { get; set; } = new Dictionary<ItemAtt, TreePanel>();

        #endregion 字段属性

        #region 方法

        /// <summary>
        /// 选中文字片段替换任意文本，对象属性值，点击Edit确认替换文本
        /// </summary>
        public void Edit()
        {
            // Keys are distinct ItemAtt objects, so each item's text is rewritten once.
            foreach (var d in DicItemAndTree)
            {
                d.Key.Text = YuLan(d.Key.Text, FindText, NewText, EditBanfa);
            }

            //重新构造树,更新视图
            foreach (var t in DicItemAndTree.Values.GroupBy(t => t.TreeAtt))
            {
                // Panels are grouped by TreeAtt, so a tree shared by several selected panels is
                // rebuilt once and only the first panel of each group is refreshed.
                t.Key.UpdataNodeAtt();
                t.FirstOrDefault().UpSet();
            }
        }

        /// <summary>
        /// 替换文本
        /// </summary>
        /// <param name="yuantext"></param>
        /// <param name="findtext"></param>
        /// <param name="newtext"></param>
        /// <param name="banfa"></param>
        /// <returns></returns>
        public static string YuLan(string yuantext, string findtext, string newtext, EditBanfa banfa)
        {
            string outtext;
            // Example with yuantext 张三, findtext 三 and newtext 四: 直接替换 gives 张四, 前面插入 gives 张四三
            // and 后面插入 gives 张三四. Every occurrence is affected. An empty findtext replaces the
            // whole text, or adds newtext at the start or end.
            switch (banfa)
            {
                case EditBanfa.直接替换:
                    outtext = string.IsNullOrEmpty(findtext) ? newtext : yuantext.Replace(findtext, newtext);
                    break;
                case EditBanfa.前面插入:
                    outtext = string.IsNullOrEmpty(findtext) ? newtext + yuantext : yuantext.Replace(findtext, newtext + findtext);
                    break;
                case EditBanfa.后面插入:
                    outtext = string.IsNullOrEmpty(findtext) ? yuantext + newtext : yuantext.Replace(findtext, findtext + newtext);
                    break;
                // Any other EditBanfa leaves the text unchanged.
                default:
                    outtext = yuantext;
                    break;
            }

            return outtext;
        }

        /// <summary>
        /// 将一个ItemAtt复制到选中的条目
        /// </summary>
        /// <param name="item"></param>
        /// <param name="itemTree"></param>
        public static void CopyItemAtt(ItemAtt item, Dictionary<ItemAtt, TreePanel> itemTree)
        {
            foreach (ItemAtt itematt in itemTree.Keys)
            {
                // CopyTo skips NodeAtt, Name and Text. The targets keep their own node, name and
                // content and take everything else, such as font, colours, size, location,
                // borders, units and image.
                item.CopyTo(itematt);
            }
            //重新构造树,更新视图
            foreach (var t in itemTree.Values.GroupBy(t => t))
            {
                // Here grouping is by the panel itself, so each distinct panel has its TreeAtt
                // rebuilt and is refreshed once.
                t.Key.TreeAtt.UpdataNodeAtt();
                t.FirstOrDefault().UpSet();
            }
        }

        /// <summary>
        /// 将节点复制到选中的条目
        /// </summary>
        /// <param name="node"></param>
        /// <param name="itemTree"></param>
        public static void CopyNodeAtt(NodeAtt node, Dictionary<ItemAtt, TreePanel> itemTree)
        {
            foreach (ItemAtt itematt in itemTree.Keys)
            {
                // Each selected item's owning NodeAtt receives node's properties. Two selected
                // items of the same node make that node the target twice.
                node.CopyTo(itematt.NodeAtt);
            }
            //重新构造树,更新视图
            foreach (var t in itemTree.Values.GroupBy(t=>t))
            {
                t.Key.TreeAtt.UpdataNodeAtt();
                t.FirstOrDefault().UpSet();
            }
        }

        /// <summary>
        /// 移除选中条目的节点
        /// </summary>
        /// <param name="itemTree"></param>
        public static void DelNodeAtt(Dictionary<ItemAtt, TreePanel> itemTree)
        {
            foreach (KeyValuePair<ItemAtt, TreePanel> itematt in itemTree)
            {
                // Acts on the node that owns each item, not on the item.
                itematt.Key.NodeAtt.Remove(); 
            }
            //重新构造树,更新视图
            foreach (var t in itemTree.Values.GroupBy(t => t))
            {
                t.Key.TreeAtt.UpdataNodeAtt();
                t.FirstOrDefault().UpSet();
            }
        }

        /// <summary>
        /// 隐藏选中条目的节点
        /// </summary>
        /// <param name="itemTree"></param>
        public static void HideNodeAtt(Dictionary<ItemAtt, TreePanel> itemTree)
        {
            foreach (KeyValuePair<ItemAtt, TreePanel> itematt in itemTree)
            {
                // Display false also makes FindItemAttAndBiaoshi.finditem skip this node's
                // children.
                itematt.Key.NodeAtt.Display=false ;
            }
            //重新构造树,更新视图
            foreach (var t in itemTree.Values.GroupBy(t => t))
            {
                t.Key.TreeAtt.UpdataNodeAtt();
                t.FirstOrDefault().UpSet();
            }
        }

        #endregion 方法
    }
}
