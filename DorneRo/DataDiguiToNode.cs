/*
 * Builds a NodeAtt tree from a flat DataTable in which each row has an id column (Ziji) and a
 * parent-id column (Fuqin). BootNodeAtt finds the row whose id equals Stratvalue, copies the
 * template NodeAtt for it and fills its items from the columns named in ItemAtFields. DiguiChild
 * then does the same for every row whose parent id matches, recursing as deep as Leve allows. Rows
 * at each level are ordered by Orderziduan, ascending or descending according to Asc.
 */
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Net;
namespace DorneRo
{
    public class DataDiguiToNode
    {

        public DataTable Dt { get; set; }

        public string Ziji { get; set; }

        public string Fuqin { get; set; }

        public string Orderziduan { get; set; }

        public bool Asc { get; set; } = true;

        public NodeAtt NodeAtt { get; set; }

        public object Stratvalue { get; set; }

        public List<ItemAtField> ItemAtFields { get; set; }

        /// <summary>
        /// Depth limit checked in DiguiChild; 0 means no limit.
        /// </summary>
        public int Leve { get; set; }

        /// <summary>
        /// When false, child rows whose 性别 column is 女 are left out together with their subtrees.
        /// The root row is never filtered.
        /// </summary>
        public bool IsNver { get; set; } = true;

        public DataDiguiToNode()
        {
            ItemAtFields = new List<ItemAtField>();
        }

        /// <summary>
        /// 构造树
        /// </summary>
        /// <returns></returns>
        public NodeAtt BootNodeAtt()
        {
            // String columns are compared as quoted literals for DataTable.Select, with embedded
            // quotes doubled. For int and long columns, the next line swaps in an unquoted
            // comparison.
            string search = Ziji + "=\'"+ Stratvalue.ToString().Replace("'", "''") + "\'";
            if (Dt.Columns[Ziji].DataType == typeof(int) || Dt.Columns[Ziji].DataType == typeof(long) || Dt.Columns[Ziji].DataType == typeof(long))
            {
                search = Ziji + "=" + Stratvalue.ToString() ;
            }

            // Only the first matching row in sort order is used. If no row matches, indexing [0]
            // throws IndexOutOfRangeException.
            DataRow dr = Dt.Select(search, Orderziduan + " " + (Asc ? "asc" : "desc"))[0];
            // Each node starts from NodeAtt.Copy() of the template, and every item's text is
            // cleared first, so items with no mapping in ItemAtFields end up with empty text.
            NodeAtt newnode = NodeAtt.Copy();
            newnode.Id = dr[Ziji].ToString();
            newnode.UpId = dr[Fuqin].ToString();
            foreach (ItemAtt item in newnode.Items)
            {

                item.Text = string.Empty;
                var iat = ItemAtFields.Find(i => i.ItemName == item.Name);
                if (iat != null)
                {
                    if (iat.IsImage)
                    {
                        item.Image = GetImage(dr[iat.FieldName].ToString());
                    }
                    else
                    {
                        item.Text = dr[iat.FieldName].ToString();
                        // A 性别 value of 男 is shown as empty text, so only other values appear in
                        // that item.
                        if (iat.FieldName == "性别" && dr[iat.FieldName].ToString() == "男")
                        {
                            item.Text = "";
                        }
                    }
                }
            }
            DiguiChild(newnode, newnode.Id);
            return newnode;
        }

        /// <summary>
        /// 递归
        /// </summary>
        /// <param name="fnode"></param>
        /// <param name="fuqin"></param>
        private void DiguiChild(NodeAtt fnode, object fuqin)
        {
            string search = Fuqin + "=\'" + fuqin.ToString().Replace("'", "''") + "\'";
            if (Dt.Columns[Fuqin].DataType == typeof(int) || Dt.Columns[Fuqin].DataType == typeof(long) || Dt.Columns[Fuqin].DataType == typeof(long))
            {
                search = Fuqin + "=" + fuqin.ToString() ;
            }

            DataRow[] drrs = Dt.Select(search, Orderziduan + " " + (Asc ? "asc" : "desc"));
            foreach (DataRow dr in drrs)
            {
                // IsNver is tested first, so the 性别 column is read only when IsNver is false.
                if (IsNver == true || dr["性别"].ToString() != "女")
                {

                    NodeAtt newnode = NodeAtt.Copy();
                    newnode.Id = dr[Ziji].ToString();
                    newnode.UpId = dr[Fuqin].ToString();
                    foreach (ItemAtt item in newnode.Items)
                    {
                        item.Text = string.Empty;
                        var iat = ItemAtFields.Find(i => i.ItemName == item.Name);
                        if (iat != null)
                        {
                            if (iat.IsImage)
                            {
                                item.Image = GetImage(dr[iat.FieldName].ToString());
                            }
                            else
                            {
                                item.Text = dr[iat.FieldName].ToString();
                                if (iat.FieldName == "性别" && dr[iat.FieldName].ToString() == "男")
                                {
                                    item.Text = "";
                                }
                            }
                        }
                    }
                    fnode.AddChild(newnode);
                    // newnode.Leve is read after AddChild. Example: with Leve = 3, nodes whose
                    // Leve is 0 or 1 are expanded, while a node whose Leve is 2 is added without
                    // children.
                    if (newnode.Leve < Leve - 1 || Leve == 0)
                        DiguiChild(newnode, newnode.Id);
                }
            }
        }

        private Image GetImage(string drurl)
        {
            Image tp = null;
            try
            {
                // The photo is read whole before the response is closed and its connection freed.
                using (WebResponse res = WebRequest.Create("http://photos.example" + drurl).GetResponse())
                {
                    // ms is left open because an Image made by Image.FromStream needs its stream
                    // for as long as the image is used.
                    MemoryStream ms = new MemoryStream();
                    res.GetResponseStream().CopyTo(ms);
                    tp = Image.FromStream(ms);
                }
            }
            catch (System.Exception)
            {
            }
            // Any failure, such as a network error or data that is not an image, returns null and
            // leaves item.Image null.
            return tp;
        }
    }
}
