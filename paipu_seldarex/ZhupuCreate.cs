/*
 * Fetches a packaged data set from the server for one genealogy and writes it to a timestamped
 * file. On load, the form fills the template list, subscribes to Rsfile's OnPaipushuju, fetches
 * the user's genealogy list and opens the first entry. Opening copies the ids into a TiliZhupu on
 * the data-setup control, where the user picks starting ancestors. Xieru then requests the
 * package, writes every table to one .mdb or .xls file, and for .mdb opens a PaipuWin on it. The
 * event subscription must be removed on close.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using WcfService_seldarex_i;

namespace paipu_seldarex
{
    /// <summary>
    /// 在线数据排谱：选族谱、开基祖与体例模板，取回排谱数据包
    /// </summary>
    public partial class ZhupuCreate : Form
    {
        public ZhupuCreate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 最近一次取回的数据包各表
        /// </summary>
        public List<DataTable> Shujubiao { get; private set; }

        private void ZhupuCreate_Load(object sender, EventArgs e)
        {
            tilicomboBox.DataSource = TiliMuban.List();
            // The handler is attached before the list request, so it stays attached even when that
            // request fails; FormClosed removes it.
            ReceiveSerFileChuli.Rsfile.OnPaipushuju += Rsfile_OnPaipushuju;
            try
            {
                DataTable dt = Zhupulist();
                if (dt.Rows.Count == 0)
                {
                    // With an empty list the combo box is never bound and nothing opens.
                    return;
                }
                zhupucomboBox.DisplayMember = "puming";
                zhupucomboBox.DataSource = dt;
                zhupucomboBox.SelectedIndex = 0;
                // SelectionChangeCommitted fires only on user changes, not when SelectedIndex is
                // set in code, so the handler is called directly to open the first genealogy.
                zhupucomboBox_SelectionChangeCommitted(zhupucomboBox, EventArgs.Empty);
            }
            catch (Exception error)
            {
                tishilabel.Text = error.Message;
            }
        }

        /// <summary>
        /// 登录用户的族谱列表（zhupuid、puming）
        /// </summary>
        internal static DataTable Zhupulist()
        {
            // Identifies the caller with the session id and user name held by ConSer.conser, and
            // converts the JSON reply into a DataTable.
            RequestBase request = new RequestBase();
            request.Requestenum = RequestEnum.GetZhupulist;
            request.Sessionid = ConSer.conser.userdata.Sessionid;
            request.Username = ConSer.conser.userdata.username;
            return DttoJson.ToDataTable(ConSer.conser.ReturnGetSerJson(request));
        }

        private void ZhupuCreate_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaches from the shared Rsfile object so it no longer calls into this closed form.
            ReceiveSerFileChuli.Rsfile.OnPaipushuju -= Rsfile_OnPaipushuju;
        }

        private void zhupucomboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Items are DataRowViews because the DataSource is a DataTable. The table must also
            // carry a lianpuid column, or the indexer throws; during Load, that error shows in the
            // label.
            DataRowView dr = zhupucomboBox.SelectedItem as DataRowView;
            if (dr == null)
            {
                return;
            }
            zhupuidtextBox.Text = dr["zhupuid"].ToString();
            lianpuidtextBox.Text = dr["lianpuid"].ToString();
            Dakai();
        }

        private void dakaibutton_Click(object sender, EventArgs e)
        {
            Dakai();
        }

        private void Dakai()
        {
            int zhupuid, lianpuid;
            // Both ids must parse as int after trimming. For example, " 12 " gives 12, but "12a"
            // fails and nothing is loaded.
            if (!int.TryParse(zhupuidtextBox.Text.Trim(), out zhupuid) || !int.TryParse(lianpuidtextBox.Text.Trim(), out lianpuid))
            {
                tishilabel.Text = "谱ID和联谱ID须为数字！";
                return;
            }
            TiliZhupu tilizhupu = new TiliZhupu();
            tilizhupu.Zhupuid = zhupuid;
            tilizhupu.Lianpuid = lianpuid;
            zhupuDataSetup1.Tilizhupu = tilizhupu;
            // This fixed Puming is what Lujing later uses as the file-name prefix.
            zhupuDataSetup1.Puming = "谱名";
            try
            {
                // setbase errors are shown in the label. On success, the label goes back to the
                // usage hint.
                zhupuDataSetup1.setbase();
                tishilabel.Text = "选中开基祖并选择体例模板后，点击开始排谱";
            }
            catch (Exception error)
            {
                tishilabel.Text = error.Message;
            }
        }

        /// <summary>
        /// 发送排谱请求，取回数据包的各表
        /// </summary>
        private List<DataTable> Qushuju(TiliData tilidata)
        {
            // The reply is a JSON object whose properties are tables. Each value is serialized
            // again and converted, so {"a":[…],"b":[…]} yields two DataTables named a and b.
            TiliPaipuForSer ser = new TiliPaipuForSer();
            ser.Requestbase.Requestenum = RequestEnum.Paipu;
            ser.Requestbase.Sessionid = ConSer.conser.userdata.Sessionid;
            ser.Requestbase.Username = ConSer.conser.userdata.username;
            ser.Tilizhupu = zhupuDataSetup1.Tilizhupu;
            ser.Tilidata = tilidata;

            JavaScriptSerializer jss = new JavaScriptSerializer();
            // Raised so that large packages are not rejected by the serializer's default length
            // limit.
            jss.MaxJsonLength = Int32.MaxValue;
            List<DataTable> list = new List<DataTable>();
            foreach (KeyValuePair<string, object> kv in jss.Deserialize<Dictionary<string, object>>(ConSer.conser.ReturnGetSerJson(ser)))
            {
                DataTable dt = DttoJson.ToDataTable(jss.Serialize(kv.Value));
                dt.TableName = kv.Key;
                list.Add(dt);
            }
            // Kept even when the caller's later file writing fails.
            Shujubiao = list;
            return list;
        }

        private string Lujing(string kuozhan)
        {
            // CreateDirectory does nothing when the folder already exists. A name looks like
            // 谱名_yyyyMMddHHmmss.mdb, so two exports in the same second share one path.
            string mulu = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "shujubao");
            Directory.CreateDirectory(mulu);
            return Path.Combine(mulu, zhupuDataSetup1.Puming + "_" + DateTime.Now.ToString("yyyyMMddHHmmss") + kuozhan);
        }

        /// <summary>
        /// 取回数据包并逐表写入文件，返回文件路径；出错时显示错误并返回null
        /// </summary>
        private string Xieru(TiliData tilidata, string kuozhan, Action<string, DataTable> xie)
        {
            // At least one starting ancestor must be chosen before any request is sent.
            if (zhupuDataSetup1.Tilizhupu.KaijizuList.Count == 0)
            {
                tishilabel.Text = "请先选中开基祖！";
                return null;
            }
            string path = null;
            try
            {
                tishilabel.Text = "正在取回排谱数据……";
                // Repaints now, because the request below blocks the UI thread and the message
                // loop.
                tishilabel.Refresh();
                List<DataTable> list = Qushuju(tilidata);
                if (list.Count == 0)
                {
                    tishilabel.Text = "服务器没有返回排谱数据，请重新登录后再试！";
                    return null;
                }
                path = Lujing(kuozhan);
                // Every table goes to the same path through the supplied writer, one call per
                // table.
                foreach (DataTable dt in list)
                {
                    xie(path, dt);
                }
            }
            catch (Exception error)
            {
                // path is still null if the failure came before Lujing, so a generic word stands
                // in for the file name.
                tishilabel.Text = "写入" + (path ?? "数据包") + "出错：" + error.Message;
                return null;
            }
            tishilabel.Text = "已生成：" + path;
            return path;
        }

        private void paipubutton_Click(object sender, EventArgs e)
        {
            // TiliMuban.List() supplies strings, so this is null only when no template is
            // selected.
            string tiliname = tilicomboBox.SelectedItem as string;
            if (tiliname == null)
            {
                tishilabel.Text = "请先选择体例模板（模板 > 族谱体例模板设计）！";
                return;
            }
            TiliData tilidata;
            try
            {
                tilidata = TiliMuban.Load(tiliname).Tilidata;
            }
            catch (Exception error)
            {
                tishilabel.Text = error.Message;
                return;
            }
            // Only the Access file is opened afterwards; the Excel export stops once the file is
            // written.
            string accpath = Xieru(tilidata, ".mdb", DatatableToAccOrExc.ToAcc);
            if (accpath != null)
            {
                Dakaipaipu(accpath);
            }
        }

        private void excelbutton_Click(object sender, EventArgs e)
        {
            // Uses an empty TiliData, so exporting needs no template selection.
            Xieru(new TiliData(), ".xls", DatatableToAccOrExc.ToXls);
        }

        private void Dakaipaipu(string accpath)
        {
            // The new window shares this form's MDI parent. Tiliname is read from the combo box at
            // opening time, including for files delivered through Rsfile.
            PaipuWin fm = new PaipuWin
            {
                MdiParent = MdiParent,
                Accpath = accpath,
                Tiliname = tilicomboBox.SelectedItem as string,
            };
            fm.Show();
        }

        private void Rsfile_OnPaipushuju(string path)
        {
            // BeginInvoke queues the window opening onto this form's UI thread and returns without
            // waiting, whichever thread raises the event.
            BeginInvoke(new Action(() => Dakaipaipu(path)));
        }
    }
}
