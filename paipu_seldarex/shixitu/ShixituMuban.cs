/*
 * Holds a tree-chart template made of a node layout, item-to-field mappings and tree settings,
 * stored as one object turned into bytes through Obj2Byt in a file under the application
 * directory. Get loads that file when it exists and otherwise builds a default with one node, one
 * item and one mapping. Save writes the whole object back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using DorneRo;
using WcfService_seldarex_i;

namespace paipu_seldarex.shixitu
{
    /// <summary>
    /// 世系图模板：节点、条目与字段的映射、树的布局，保存在程序目录的muban\shixitu.mb
    /// </summary>
    [Serializable]
    public class ShixituMuban
    {
        public NodeAtt NodeAtt;
        public List<ItemAtField> ItemAtFields = new List<ItemAtField>();
        /// <summary>
        /// 只用其Layout、Order、NodeAlign、IsNver、BackColor
        /// </summary>
        public TreeAtt TreeAtt = new TreeAtt();

        public static string Lujing
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "muban", "shixitu.mb"); }
        }

        /// <summary>
        /// 读取保存的模板，没有时为一个节点一个条目，条目对应名字
        /// </summary>
        public static ShixituMuban Get()
        {
            if (File.Exists(Lujing))
            {
                return (ShixituMuban)Obj2Byt.BytesToObject(File.ReadAllBytes(Lujing));
            }
            ShixituMuban mb = new ShixituMuban();
            mb.NodeAtt = new NodeAtt();
            // The item name and the ItemName of the mapping below use the same text, so the
            // default mapping points at this item.
            ItemAtt item = new ItemAtt { Name = "名字", NodeAtt = mb.NodeAtt };
            mb.NodeAtt.Items.Add(item);
            mb.ItemAtFields.Add(new ItemAtField { ItemName = "名字", FieldName = "mingzhi" });
            return mb;
        }

        public void Save()
        {
            // Creating the muban folder first lets the first save work when the folder is missing.
            Directory.CreateDirectory(Path.GetDirectoryName(Lujing));
            File.WriteAllBytes(Lujing, Obj2Byt.ObjectToBytes(this));
        }
    }
}
