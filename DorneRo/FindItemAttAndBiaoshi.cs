/*
 * Searches a tree shown in a TreePanel for items and marks the ones that match. Assigning
 * TreePanel and a non-empty Items list walks the tree and collects into ItemAtts the items at the
 * given positions from every node reached. Find then checks the whole tree against node-count,
 * level-span, width and height conditions. If these hold, Find narrows ItemAtts by Text and then
 * by TextLenCondition. Each condition set is a dictionary of (comparison, number) keys joined by
 * And/Or, which lenpipei evaluates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace DorneRo
{
    /// <summary>
    /// 查找条目，并标识
    /// </summary>
    public class FindItemAttAndBiaoshi
    {
        #region 属性字段

        private TreePanel treePanel;

        /// <summary>
        /// 被查找的树区域
        /// </summary>
        public TreePanel TreePanel
        {
            get { return treePanel; }
            set
            {
                treePanel = value;
                // The walk runs when the second of TreePanel and Items is set. Both must be set,
                // and Items must not be empty.
                if (this.TreePanel != null && Items.Count > 0)
                {
                    // finditem appends to ItemAtts without clearing it, so each assignment that
                    // triggers a walk adds the items again.
                    finditem(this.TreePanel.TreeAtt.BootNodeAtt);
                }
            }
        }

        /// <summary>
        /// Positions are indices into each node's Items list, applied to every node visited.
        /// </summary>
        private List<int> items = new List<int>();

        /// <summary>
        /// 被查找的条目位置
        /// </summary>
        public List<int> Items
        {
            get { return items; }
            set
            {
                items = value;
                if (this.TreePanel != null && Items.Count > 0)
                {
                    finditem(this.TreePanel.TreeAtt.BootNodeAtt);
                }
            }
        }

        private string text = string.Empty;

        /// <summary>
        /// 查找的文本
        /// </summary>
        public string Text
        {
            get { return text; }
            set { text = value; }
        }

        /// <summary>
        /// 文本长度查找，多个条件
        /// </summary>
        public Dictionary<KeyValuePair<LenCondition, int>, AndOr> TextLenCondition { get; set; } = new Dictionary<KeyValuePair<LenCondition, int>, AndOr>();

        /// <summary>叶子能长度查找，多个条件
        /// </summary>
        public Dictionary<KeyValuePair<LenCondition, int>, AndOr> NodeLenCondition { get; set; } = new Dictionary<KeyValuePair<LenCondition, int>, AndOr>();

        /// <summary>叶子能长度查找，多个条件
        /// </summary>
        public Dictionary<KeyValuePair<LenCondition, int>, AndOr> LeveLenCondition { get; set; } = new Dictionary<KeyValuePair<LenCondition, int>, AndOr>();

        /// <summary>
        /// 叶子能长度查找，多个条件
        /// </summary>
        public Dictionary<KeyValuePair<LenCondition, int>, AndOr> WidthLenCondition { get; set; } = new Dictionary<KeyValuePair<LenCondition, int>, AndOr>();

        /// <summary>
        /// 叶子能长度查找，多个条件
        /// </summary>
        public Dictionary<KeyValuePair<LenCondition, int>, AndOr> HeightLenCondition { get; set; } = new Dictionary<KeyValuePair<LenCondition, int>, AndOr>();

        private bool allText = true;

        /// <summary>
        /// 是否查找全部，false查找包含
        /// </summary>
        public bool AllText
        {
            get { return allText; }
            set { allText = value; }
        }

        /// <summary>
        /// Filled by finditem and narrowed by textfind and lenfind. The setter is private, but the
        /// getter returns this same list to callers.
        /// </summary>
        private List<ItemAtt> itemAtts = new List<ItemAtt>();

        /// <summary>
        /// 结果，被查到的条目
        /// </summary>
        public List<ItemAtt> ItemAtts
        {
            get { return itemAtts; }
            private set { itemAtts = value; }
        }

        private bool isBiaoshi;

        /// <summary>
        /// 标识查找是否有结果，并已经标识，如果查找和标识void的就会 false
        /// </summary>
        public bool IsBiaoshi
        {
            get { return isBiaoshi; }
            private set { isBiaoshi = value; }
        }

        #endregion 属性字段

        #region 方法

        /// <summary>
        /// 查找被标识的部件(递归查找条目)
        /// </summary>
        /// <param name="node"></param>
        private void finditem(NodeAtt node)
        {
            if (Items.Count == 0)
            {
                return;
            }
            foreach (var i in Items)
            {
                // Throws when a node has no item at position i.
                ItemAtts.Add(node.Items[i]);
            }
            // A hidden node still contributes its own items, but its subtree is skipped.
            if (node.Childs.Count > 0 && node.Display)
            {
                foreach (NodeAtt child in node.Childs)
                {
                    finditem(child);
                }
            }
        }

        /// <summary>
        /// 查找树的条目,如果查找并标识,则 IsBiaoshi=true; 否则IsBiaoshi=false; ,返回结果
        /// </summary>
        public bool Find()
        {
            bool isfind = true;
            TreeAtt tree = TreePanel.TreeAtt;
            // The tree-wide checks run before any item filtering.
            bool a1 = lenpipei(tree.NodeAtts.Count, NodeLenCondition);
            // Example: level keys 2 to 5 give maxLeve 4. Max and Min throw on an empty DicNoeAtt.
            int maxLeve = tree.DicNoeAtt.Keys.Max() - tree.DicNoeAtt.Keys.Min() + 1;//这里的+1是为了符合部件的层级的标识方式，1代表本层，实际第一层是0，总结构的层级 = 实际层级+1
            bool a2 = lenpipei(maxLeve, LeveLenCondition);
            bool a3 = lenpipei(tree.Width, WidthLenCondition);
            bool a4 = lenpipei(tree.Height, HeightLenCondition);
            isfind = a1 && a2 && a3 && a4;
            IsBiaoshi = false;
            if (isfind)
            {
                // Both filters run, each narrowing ItemAtts in turn. IsBiaoshi is true if either
                // one applied a condition. When the tree check fails, IsBiaoshi stays false.
                bool b1 = textfind();
                bool b2 = lenfind();
                IsBiaoshi = b1 || b2;
            }
            // Even when the tree passes, the result is false if items were requested but none
            // survived the filters. With no Items, only the tree check counts.
            if (ItemAtts.Count == 0 && Items.Count > 0)
            {
                isfind = false;
            }
            return isfind;
        }

        /// <summary>
        /// 文本查找
        /// </summary>
        /// <returns></returns>
        private bool textfind()
        {
            // An empty Text applies no filter and reports false, so it does not count toward
            // IsBiaoshi.
            if (string.IsNullOrEmpty(Text))
            {
                return false ;
            }
            // Iterates a ToArray snapshot, because removing from the list inside a foreach over
            // that list would throw.
            foreach (ItemAtt itematt in ItemAtts.ToArray())
            {
                if (AllText)
                {
                    // Example with Text " 王 ": AllText keeps only items whose trimmed text is 王.
                    // Otherwise any item containing 王, such as 王五, is kept. The search text is
                    // trimmed in both modes, but the item text only for the exact match.
                    if (itematt.Text.Trim() != Text.Trim())
                    {
                        ItemAtts.Remove(itematt);
                    }
                }
                else if (!itematt.Text.Contains(Text.Trim()))
                {
                    ItemAtts.Remove(itematt);
                }
            }
            return true;
        }

        /// <summary>
        /// 文本长度查找
        /// </summary>
        /// <returns></returns>
        private bool lenfind()
        {
            // With no length conditions, nothing is removed and false is returned.
            if (TextLenCondition.Count == 0)
            {
                return false;
            }
            foreach (ItemAtt itematt in ItemAtts.ToArray())
            {
                if (TextLenCondition.Count > 0 && !lenpipei(itematt.Text.Length, TextLenCondition))
                {
                    ItemAtts.Remove(itematt);
                }
            }
            return true;
        }

        /// <summary>
        /// 判断长度是否符合要求
        /// </summary>
        /// <param name="len"></param>
        /// <param name="LenCondition"></param>
        /// <returns></returns>
        private bool lenpipei(int len, Dictionary<KeyValuePair<LenCondition, int>, AndOr> LenCondition)
        {
            if (LenCondition.Count == 0)
            {
                return true; //没有设置长度条件，长度必然符合
            }
            // Conditions fold in the dictionary's enumeration order, starting from true: 与 ANDs
            // the next result in and 或 ORs it. Example: {大于 2: 与, 小于 5: 与} passes 3 and fails 6.
            // Because the start is true, an 或 condition changes the outcome only after an earlier
            // 与 has made it false. Each (comparison, number) pair can appear only once, since it
            // is the key.
            bool lenfit = true;//default   
            foreach (var l in LenCondition)
            {
                int input = l.Key.Value;//长度
                bool fit = false;//单次判断符合不符合条件
                // An unlisted LenCondition leaves fit false.
                switch (l.Key.Key)
                {
                    case DorneRo.LenCondition.等于:
                        fit = len == input;
                        break;

                    case DorneRo.LenCondition.小于:
                        fit = len < input;
                        break;

                    case DorneRo.LenCondition.大于:
                        fit = len > input;
                        break;

                    case DorneRo.LenCondition.小于等于:
                        fit = len <= input;
                        break;

                    case DorneRo.LenCondition.大于等于:
                        fit = len >= input;
                        break;

                    case DorneRo.LenCondition.不等于:
                        fit = len != input;
                        break;
                }
                // An unlisted AndOr leaves lenfit as it was, so that condition is ignored.
                switch (l.Value)
                {
                    case AndOr.与:
                        lenfit = lenfit && fit;
                        break;

                    case AndOr.或:
                        lenfit = lenfit || fit;
                        break;
                }
            }
            return lenfit;
        }

        #endregion 方法
    }
}
