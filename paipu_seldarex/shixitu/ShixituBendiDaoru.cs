/*
 * Reads one table of an Excel workbook and builds a tree from its rows with the current template,
 * using the id, parent-id and sort columns, start id and generation count the user picks. Browsing
 * opens the workbook and lists its tables. Picking a table loads it into the grid and the column
 * pickers. Generating hands the tree to the window returned by ShixituIndexGuanli as a new page.
 * The workbook connection stays open between these steps and is closed when another file is opened
 * or the form closes.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DorneRo;

namespace paipu_seldarex.shixitu
{
    /// <summary>
    /// 本地数据：读Excel文件的一张表，按编号、父编号用世系图模板做成树，在世系图窗口新开一页
    /// </summary>
    public partial class ShixituBendiDaoru : Form
    {
        private ExcelDb excel;
        private DataTable dt;

        public ShixituBendiDaoru()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 用模板把表做成树（模板的节点、条目字段、布局）
        /// </summary>
        public static TreeAtt ZuoShu(DataTable dt, string ziji, string fuqin, string paixu, object kaishi, int daishu, ShixituMuban mb)
        {
            // These are the row-to-node settings: the table, the id and parent columns, the sort
            // column, the start value and the generation count, plus the template's node
            // attributes and item fields.
            DataDiguiToNode dd = new DataDiguiToNode
            {
                Dt = dt,
                Ziji = ziji,
                Fuqin = fuqin,
                Orderziduan = paixu,
                Stratvalue = kaishi,
                Leve = daishu,
                NodeAtt = mb.NodeAtt,
                ItemAtFields = mb.ItemAtFields,
                IsNver = mb.TreeAtt.IsNver
            };
            // Tree-wide options come from the template's TreeAtt. Only the root built next depends
            // on the data, and any exception it throws goes to the caller.
            TreeAtt t = new TreeAtt
            {
                Layout = mb.TreeAtt.Layout,
                Order = mb.TreeAtt.Order,
                NodeAlign = mb.TreeAtt.NodeAlign,
                IsNver = mb.TreeAtt.IsNver,
                BackColor = mb.TreeAtt.BackColor
            };
            t.BootNodeAtt = dd.BootNodeAtt();
            return t;
        }

        private void liulanButton_Click(object sender, EventArgs e)
        {
            // Cancelling keeps the current file and table.
            if (openFileDialog1.ShowDialog(this) != DialogResult.OK) return;
            Duqu(openFileDialog1.FileName);
        }

        /// <summary>
        /// 打开Excel文件，列出其中的表
        /// </summary>
        private void Duqu(string path)
        {
            wenjianTextBox.Text = path;
            // The old list is cleared and the old connection closed before opening, so a failed
            // open leaves no table names and no connection.
            biaoComboBox.Items.Clear();
            Guanbi();
            try
            {
                excel = new ExcelDb(path);
                foreach (DataRow r in excel.GetTableNames.Rows)
                {
                    biaoComboBox.Items.Add(r["TABLE_NAME"].ToString());
                }
            }
            catch (Exception ex)
            {
                excel = null;
                MessageBox.Show(this, "读取Excel文件出错：" + ex.Message, "本地数据", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void biaoComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The table name is bracketed as one reference. On failure, the earlier table,
                // grid and pickers stay as they were.
                dt = excel.SelectToDataTable("select * from [" + biaoComboBox.Text + "]");
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "读取数据表出错：" + ex.Message, "本地数据", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            dataGridView1.DataSource = dt;
            // All three pickers get the same column list.
            foreach (ComboBox cb in new[] { zijiComboBox, fuqinComboBox, paixuComboBox })
            {
                cb.Items.Clear();
                foreach (DataColumn c in dt.Columns)
                {
                    cb.Items.Add(c.ColumnName);
                }
            }
            Xuan(zijiComboBox, "usernameid", 0);
            Xuan(fuqinComboBox, "upid", 1);
            Xuan(paixuComboBox, "paixu", 0);
        }

        private static void Xuan(ComboBox cb, string name, int moren)
        {
            // Falls back to index moren only when that index exists; otherwise -1 clears the
            // selection. For columns id and pid without upid, the parent picker gets pid, but with
            // a single column it gets nothing.
            int i = cb.Items.IndexOf(name);
            if (i < 0 && moren < cb.Items.Count) i = moren;
            cb.SelectedIndex = i;
        }

        private void shengchengButton_Click(object sender, EventArgs e)
        {
            // The sort column is optional; the id column, parent column and a non-blank start id
            // are required.
            if (dt == null || zijiComboBox.SelectedIndex < 0 || fuqinComboBox.SelectedIndex < 0 || kaishiTextBox.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "请选择数据表、编号字段、父编号字段，并填写起始编号", "本地数据");
                return;
            }
            TreeAttSave save = new TreeAttSave();
            try
            {
                // Without a sort column, the id column orders the rows.
                string paixu = paixuComboBox.SelectedIndex < 0 ? zijiComboBox.Text : paixuComboBox.Text;
                save.TreeAtt = ZuoShu(dt, zijiComboBox.Text, fuqinComboBox.Text, paixu, kaishiTextBox.Text.Trim(), (int)daishuNumericUpDown.Value, ShixituMuban.Get());
                save.TreeAtt.Name = biaoComboBox.Text;
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "生成世系图出错：" + ex.Message, "本地数据", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Zhupuid and Lianpuid stay at their defaults on this record.
            ShixituIndexGuanli.Get().AddTreeAtt(save);
            // Closing raises FormClosed, which closes the workbook.
            Close();
        }

        private void Guanbi()
        {
            if (excel != null) excel.Close();
            excel = null;
        }

        private void ShixituBendiDaoru_FormClosed(object sender, FormClosedEventArgs e)
        {
            Guanbi();
        }
    }
}
