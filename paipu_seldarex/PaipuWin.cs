/*
 * Turns a local data package, an Access database at Accpath, into Word files using a saved layout
 * template. The start button runs Paipu on a BackgroundWorker, which copies the template's Word
 * file to a temp path, reads its first table's layout in Buju, loads the founders from the
 * package, lets ZhengliAcc arrange the data, then mail-merges one file per founder, or one per
 * split for the 欧式 and 苏式 layouts. Progress strings go through Baogao and ReportProgress to the
 * progress list, and the resulting paths fill wordlistBox, which the merge button joins into one
 * file beside the package.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using WcfService_seldarex_i;

namespace paipu_seldarex
{
    /// <summary>
    /// 本地数据排谱：数据包（Accpath）按体例模板整理，再邮件合并成Word
    /// </summary>
    public partial class PaipuWin : Form
    {
        public PaipuWin()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 数据包路径，Show之前设置
        /// </summary>
        public string Accpath { get; set; }
        /// <summary>
        /// 预先选中的体例模板名
        /// </summary>
        public string Tiliname { get; set; }

        /// <summary>
        /// 模板表格里的合并域：名、名1…、提、纲
        /// </summary>
        static readonly Regex ziduanRegex = new Regex("(?:MERGEFIELD\\s+\"?|«)(名\\d*|提|纲)(?=[\"\\s»}])");

        private void PaipuWin_Load(object sender, EventArgs e)
        {
            shujubaotextBox.Text = Accpath;
            // If Tiliname is not among the listed templates the selection stays empty, and the
            // next step falls back to the first template.
            mubancomboBox.Items.AddRange(TiliMuban.List().ToArray());
            if (!string.IsNullOrEmpty(Tiliname))
            {
                mubancomboBox.SelectedItem = Tiliname;
            }
            if (mubancomboBox.SelectedIndex < 0 && mubancomboBox.Items.Count > 0)
            {
                mubancomboBox.SelectedIndex = 0;
            }
        }

        private void kaishibutton_Click(object sender, EventArgs e)
        {
            // Nothing is selected only when no template has been saved.
            if (mubancomboBox.SelectedItem == null)
            {
                zhuangtaiToolStripStatusLabel.Text = "请先在 模板>族谱体例模板设计 中保存体例模板";
                return;
            }
            // Both buttons stay disabled until RunWorkerCompleted, which also stops a second
            // RunWorkerAsync while the worker is busy, a call BackgroundWorker rejects with an
            // exception.
            kaishibutton.Enabled = hebingbutton.Enabled = false;
            jindulistBox.Items.Clear();
            wordlistBox.Items.Clear();
            zhuangtaiToolStripStatusLabel.Text = "正在排谱……";
            // The template name is passed as the argument so the worker never has to read the
            // combo box from its own thread.
            paipubackgroundWorker.RunWorkerAsync(mubancomboBox.SelectedItem.ToString());
        }

        private void Baogao(string tishi)
        {
            // The percentage is always 0; only the message in UserState is used, and
            // ProgressChanged delivers it on the UI thread.
            paipubackgroundWorker.ReportProgress(0, tishi);
        }

        private void paipubackgroundWorker_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread; any exception from Paipu arrives in RunWorkerCompleted as
            // e.Error.
            e.Result = Paipu((string)e.Argument);
        }

        private void paipubackgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            jindulistBox.Items.Add(e.UserState);
            // Scrolls so the newest message is visible.
            jindulistBox.TopIndex = jindulistBox.Items.Count - 1;
        }

        private void paipubackgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            kaishibutton.Enabled = hebingbutton.Enabled = true;
            // On error e.Result is not read, because reading it would rethrow the error.
            if (e.Error != null)
            {
                jindulistBox.Items.Add(e.Error.ToString());
                zhuangtaiToolStripStatusLabel.Text = "排谱中止：" + e.Error.Message;
                return;
            }
            foreach (string f in (List<string>)e.Result)
            {
                wordlistBox.Items.Add(f);
            }
            zhuangtaiToolStripStatusLabel.Text = "排谱完成，生成Word文件" + wordlistBox.Items.Count + "个";
        }

        /// <summary>
        /// 整理数据包，每个开基祖合并出一个Word文件（欧式、苏式每个拆分一个），返回文件路径
        /// </summary>
        private List<string> Paipu(string tiliname)
        {
            TiliPaipuForCli cli = new TiliPaipuForCli();
            cli.Accpath = Accpath;
            cli.Tiliandstyle = TiliMuban.Load(tiliname);
            // Without a Word file there is no table to read a layout from and nothing to merge
            // into.
            if (cli.Tiliandstyle.WordStream == null)
            {
                throw new Exception("体例模板【" + tiliname + "】还没有Word样式");
            }
            // A random name keeps separate runs from writing over each other's temp copy.
            cli.Wordpath = Path.Combine(Path.GetTempPath(), "tili_" + ShuijiShu.GetRandomString(8) + ".doc");
            Obj2Byt.StreamToFile(cli.Tiliandstyle.WordStream, cli.Wordpath);
            // Buju must run before merging, because the row and column counts and the name cells
            // it sets are used by GetHebing and StarMailMerge.
            Buju(cli);
            Baogao("模板表格：每条记录" + cli.XinxiRows + "行" + cli.XinxiCols + "列，名字"
                + string.Join(" ", cli.MingzhiPoint.Select(p => "(" + p.X + "," + p.Y + ")").ToArray())
                + "，提(" + cli.TiPoint.X + "," + cli.TiPoint.Y + ")，纲(" + cli.GangPoint.X + "," + cli.GangPoint.Y + ")");

            Baogao("读取数据包的开基祖……");
            AccessDb db = new AccessDb(Accpath);
            // Ordering by id keeps the founders, and so the numbering of the results, in a stable
            // order.
            DataTable kbdt = db.SelectToDataTable("select * from paipu_kaijizhubase order by id");
            db.Close();
            foreach (DataRow dr in kbdt.Rows)
            {
                KaijiZhuBase kb = new KaijiZhuBase();
                kb.Baseid = Convert.ToInt64(dr["id"]);
                kb.Usernameid = Convert.ToInt64(dr["usernameid"]);
                kb.Dingyishishu = Convert.ToInt32(dr["dingyishishu"]);
                cli.Tilizhupu.KaijizuList.Add(kb);
            }

            ZhengliAcc zl = new ZhengliAcc();
            zl.Tilipaipuforcli = cli;
            zl.OnzhengliAcc += zt => Baogao(zt.Tishi);
            // Runs synchronously on the worker thread; its status events are forwarded as progress
            // lines.
            zl.Strat();

            TiliEnum tili = cli.Tiliandstyle.Tilidata.Tili;
            bool oushi = tili == TiliEnum.欧式 || tili == TiliEnum.苏式;
            Word word = new Word(cli);
            word.Onpaipujieguo += pj => Baogao(pj.Tishi);
            List<string> wordlist = new List<string>();
            // id counts across all founders and splits, so every merge result gets its own number
            // 1, 2, 3 and so on.
            int id = 0;
            foreach (KaijiZhuBase kb in cli.Tilizhupu.KaijizuList)
            {
                DataTable cfdt = null;
                List<WordOushihebing> chushi = null;
                if (oushi)
                {
                    AccessDb acc = new AccessDb(Accpath);
                    // Ordering by col, then row_id is what Chushihebing relies on to find the next
                    // cell of the same column.
                    DataTable hbdt = acc.SelectToDataTable("select row_id,col,brothers,ernvs from [欧式合并_" + kb.Usernameid + "] order by col,row_id");
                    cfdt = acc.SelectToDataTable("select * from [欧式拆分_" + kb.Usernameid + "] order by id");
                    acc.Close();
                    chushi = Chushihebing(hbdt);
                }
                // Without the 欧式 or 苏式 layout the loop runs once and cfdt, still null, is never
                // touched.
                for (int f = 0; f < (oushi ? cfdt.Rows.Count : 1); f++)
                {
                    PaipuJieguo pj = new PaipuJieguo();
                    pj.Id = ++id;
                    pj.Kb = kb;
                    List<WordOushihebing> hb = null;
                    string sql;
                    if (oushi)
                    {
                        //每个拆分单独合并：startid到endid的记录，在整本表格里占shang之后到xia的行
                        DataRow cf = cfdt.Rows[f];
                        int startid = Convert.ToInt32(cf["startid"]), endid = Convert.ToInt32(cf["endid"]);
                        // With 3 rows per record, startid 4 and endid 6 give shang 9 and xia 18,
                        // so these records fill rows 10 to 18 of the whole table.
                        int shang = (startid - 1) * cli.XinxiRows, xia = endid * cli.XinxiRows;
                        sql = "select * from [欧式表_" + kb.Usernameid + "] where id>=" + startid + " and id<=" + endid + " order by id";
                        // Keeps only merged ranges that overlap rows shang+1 to xia; the next line
                        // clips them and shifts them to this split, so with shang 9 and xia 18 a
                        // range 8–12 becomes 1–3 and 15–25 becomes 6–9.
                        hb = WordOushihebing.GetHebing(cli.XinxiRows, cli.XinxiCols, cli.MingzhiPoint, chushi).Where(w => w.Stratrow <= xia && w.Endrow > shang).ToList();
                        hb.ForEach(w => { w.Stratrow = Math.Max(w.Stratrow, shang + 1) - shang; w.Endrow = Math.Min(w.Endrow, xia) - shang; });
                        pj.Biaotou = Convert.ToBoolean(cf["isbiaotou"]) ? cf["biaotou"].ToString() : string.Empty;
                    }
                    else
                    {
                        sql = "select * from [整理表_" + kb.Usernameid + "] order by id";
                    }
                    word.StarMailMerge(sql, pj, hb);
                    // Only merges that succeeded are listed and later joined.
                    if (pj.Paiok)
                    {
                        wordlist.Add(pj.Wordpath);
                    }
                }
            }
            return wordlist;
        }

        /// <summary>
        /// 由模板的第一个表格得出每条记录的行数、列数，以及名字、提、纲所在的格（X列，Y行）
        /// </summary>
        private static void Buju(TiliPaipuForCli cli)
        {
            Microsoft.Office.Interop.Word.Application app = new Microsoft.Office.Interop.Word.Application();
            // Starts a Word instance; the finally block quits it without saving even when reading
            // the layout throws, and the cast to _Application picks the Quit method over the event
            // of the same name.
            try
            {
                Microsoft.Office.Interop.Word.Document doc = app.Documents.Open(cli.Wordpath);
                if (doc.Tables.Count == 0)
                {
                    throw new Exception("体例模板的Word样式里没有表格");
                }
                // Word collections count from 1, so this is the template's first table.
                Microsoft.Office.Interop.Word.Table tb = doc.Tables[1];
                SortedDictionary<int, Point> ming = new SortedDictionary<int, Point>();
                // Every row of the template table belongs to one record, so its row count is the
                // number of rows per record.
                cli.XinxiRows = tb.Rows.Count;
                cli.XinxiCols = 0;
                for (int r = 1; r <= tb.Rows.Count; r++)
                {
                    Microsoft.Office.Interop.Word.Cells cells = tb.Rows[r].Cells;
                    // Merged cells give rows different cell counts, so the widest row sets the
                    // column count.
                    cli.XinxiCols = Math.Max(cli.XinxiCols, cells.Count);
                    for (int c = 1; c <= cells.Count; c++)
                    {
                        // The regex finds 名, 名1, 名2…, 提 and 纲 either as MERGEFIELD codes or as «»
                        // display text; a later 提 or 纲 overwrites an earlier one, while each name
                        // keeps its first cell.
                        foreach (Match m in ziduanRegex.Matches(cells[c].Range.Text))
                        {
                            string zd = m.Groups[1].Value;
                            if (zd == "提")
                            {
                                cli.TiPoint = new Point(c, r);
                            }
                            else if (zd == "纲")
                            {
                                cli.GangPoint = new Point(c, r);
                            }
                            else
                            {
                                // A plain 名 counts as number 1, so 名 and 名1 share a key and the
                                // first one found wins; the sorted keys put the names in numeric
                                // order, e.g. 名2 at (3,1) and 名 at (1,1) give [(1,1),(3,1)].
                                int n = zd.Length > 1 ? int.Parse(zd.Substring(1)) : 1;
                                if (!ming.ContainsKey(n)) ming.Add(n, new Point(c, r));
                            }
                        }
                    }
                }
                cli.MingzhiPoint = ming.Values.ToList();
            }
            finally
            {
                ((Microsoft.Office.Interop.Word._Application)app.Application).Quit(false);
            }
        }

        /// <summary>
        /// 欧式合并表的每格（row_id行，col世）向下合并到同一世的下一格之前，最后一格到最后一行
        /// </summary>
        private static List<WordOushihebing> Chushihebing(DataTable dt)
        {
            List<WordOushihebing> list = new List<WordOushihebing>();
            // zuihou is the largest row_id, or 0 for an empty table, and ends the last cell of
            // every column.
            int zuihou = dt.AsEnumerable().Select(r => Convert.ToInt32(r["row_id"])).DefaultIfEmpty(0).Max();
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                WordOushihebing woh = new WordOushihebing();
                woh.Column = Convert.ToInt32(dr["col"]);
                woh.Stratrow = Convert.ToInt32(dr["row_id"]);
                // For rows (col 2, row 1), (col 2, row 5), (col 3, row 2) with zuihou 5, the
                // ranges come out as 1–4, 5–5 and 2–5.
                bool youxia = i + 1 < dt.Rows.Count && Convert.ToInt32(dt.Rows[i + 1]["col"]) == woh.Column;
                woh.Endrow = youxia ? Convert.ToInt32(dt.Rows[i + 1]["row_id"]) - 1 : zuihou;
                woh.Brothers = Convert.ToInt32(dr["brothers"]);
                woh.Ernvs = Convert.ToInt32(dr["ernvs"]);
                list.Add(woh);
            }
            return list;
        }

        private void hebingbutton_Click(object sender, EventArgs e)
        {
            // Items are the path strings added when a run finished.
            List<string> list = wordlistBox.Items.Cast<string>().ToList();
            if (list.Count == 0)
            {
                zhuangtaiToolStripStatusLabel.Text = "还没有生成的Word文件";
                return;
            }
            try
            {
                // The output is named after the package plus "_合并" in the same folder, so data.mdb
                // gives data_合并 there; HebingWord returns the path it wrote, which is shown.
                string hebing = Path.Combine(Path.GetDirectoryName(Accpath), Path.GetFileNameWithoutExtension(Accpath) + "_合并");
                zhuangtaiToolStripStatusLabel.Text = "已合并为：" + Word.HebingWord(list, hebing);
            }
            catch (Exception ex)
            {
                zhuangtaiToolStripStatusLabel.Text = "合并出错：" + ex.Message;
            }
        }
    }
}
