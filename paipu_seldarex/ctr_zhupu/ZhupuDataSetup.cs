/*
 * Lets the user pick people from a searchable name list and register them as kaiji entries of the
 * book identified by Tilizhupu, then edit or remove those entries. Every change is sent to the
 * service through ConSer.conser.ReturnGetSerJson. setbase starts the flow: it loads the book title
 * and generation count into the header and the shishu filter, runs the name search, then reloads
 * the kaiji list. Checking names in the left grid sends AddKaiji requests, and each returned row
 * is appended to Tilizhupu.KaijizuList. The right grid is always rebuilt from that list, which is
 * the state shared by the add, edit and delete paths; deletions change it only after the service
 * answers true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using WcfService_seldarex_i;

namespace paipu_seldarex.ctr_zhupu
{
    public partial class ZhupuDataSetup : UserControl
    {
        /// <summary>
        /// Builds the designer layout, then on Mono adds handlers that route header clicks and
        /// right-clicks into the same methods WinForms would call.
        /// </summary>
        public ZhupuDataSetup()
        {
            InitializeComponent();
            // Mono is detected by whether its runtime type can be found; on the .NET Framework
            // this returns null and none of the extra handlers are added.
            if (Type.GetType("Mono.Runtime") != null)
            {
                // Mono raises CellClick and CellMouseDown for cells only, not for column headers,
                // and does not show a cell's ContextMenuStrip.
                mingzhidataGridView.ColumnHeaderMouseClick += (s, e) => mingzhidataGridView_CellClick(s, new DataGridViewCellEventArgs(e.ColumnIndex, -1));
                // ColumnHeaderMouseClick already carries DataGridViewCellMouseEventArgs with
                // RowIndex -1, so the delete-all branch of kaijibasedataGridView_CellMouseDown
                // handles it unchanged.
                kaijibasedataGridView.ColumnHeaderMouseClick += (s, e) => kaijibasedataGridView_CellMouseDown(s, e);
                // Shows the menu that kaijibasedataGridView_CellMouseDown attached to the cell;
                // because mouse-down runs first, the menu is already assigned by the time the
                // button is released.
                kaijibasedataGridView.CellMouseUp += (s, e) =>
                {
                    // Only data rows count here; a right button on a header or on a cell with no
                    // attached menu does nothing.
                    if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && kaijibasedataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ContextMenuStrip != null)
                        kaijibasedataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].ContextMenuStrip.Show(Cursor.Position);
                };
            }
        }

        /// <summary>
        /// Holds the book ids and the kaiji list that both grids read and write; setbase and every
        /// request read Lianpuid and Zhupuid from it, so assign it before calling setbase.
        /// </summary>
        TiliZhupu tilizhupu = new TiliZhupu();

        public TiliZhupu Tilizhupu
        {
            get { return tilizhupu; }
            set { tilizhupu = value; }
        }
        /// <summary>
        /// Placeholder title, shown inside the error text if the base request returns no rows;
        /// showbase replaces it with the service's puming.
        /// </summary>
        string puming = "谱名";

        public string Puming
        {
            get { return puming; }
            set { puming = value; }
        }
        private void ZhupuDataSetup_Load(object sender, EventArgs e)
        {
            // Colors the delete column header blue, the same color showmingzhi gives the clickable
            // check column header, since clicking either header runs an action on all rows.
            delColumn.HeaderCell.Style.ForeColor = Color.Blue;
        }


        /// <summary>
        /// Entry point: fetches the book's base data, then the name list, then the current kaiji
        /// list. The second and third requests run even when the first one throws.
        /// </summary>
        public void setbase()
        {
            ConSer conser = ConSer.conser;
            RequestPaipuBase request = new RequestPaipuBase();
            request.Requestenum = RequestEnum.Parsebase;
            request.Lianpuid = Tilizhupu.Lianpuid;
            request.Zhupuid = Tilizhupu.Zhupuid;
            request.Sessionid = conser.userdata.Sessionid;
            request.Username = conser.userdata.username;

            try
            {
                DataTable dt = DttoJson.ToDataTable(conser.ReturnGetSerJson(request));
                showbase(dt);
            }
            catch (Exception error)
            {

                // The exception is only shown, and the method continues, so the shishu filter may
                // be left empty; getchazhaomingzhi then falls back to shishu 0.
                MessageBox.Show(error.ToString());
            }

            getchazhaomingzhi();
            GetKaijiAllList();

            
        }
        private void showbase(DataTable dt)
        {
            // With no base row, the title shows an error, the shishu combo keeps its old data
            // source and the method stops.
            if (dt.Rows.Count == 0)
            {
                puminglabel.Text = "《" + puming + "》有误";
                return;
            }
            puming = dt.Rows[0]["puming"].ToString();
            puminglabel.Text = Puming;
            List<SetupBase> shishulist = new List<SetupBase>();
            // Builds one filter entry per generation index below shishu, with entry 0 meaning all
            // generations. For shishu = 3 the list is 所有世系(0), "1"(1), "2"(2); a value of 0 or
            // less gives an empty list.
            for (int i = 0; i < int.Parse(dt.Rows[0]["shishu"].ToString()); i++)
            {
                SetupBase sb = new SetupBase();
                if (i == 0)
                {
                    sb.text = "所有世系";
                    sb.value = i;
                }
                else
                {
                    sb.text = i.ToString();
                    sb.value = i;
                }
                shishulist.Add(sb);
            }
            // DataSource is set before DisplayMember and ValueMember, and SelectedValue 0
            // afterwards picks the all-generations entry.
            shishucomboBox.DataSource = shishulist;
            shishucomboBox.DisplayMember = "text";
            shishucomboBox.ValueMember = "value";
            shishucomboBox.SelectedValue = 0;
        }


        /// <summary>
        /// Searches names by the trimmed text box and the selected generation, and replaces the
        /// left grid with the result.
        /// </summary>
        private void getchazhaomingzhi()
        {
            RequestPaipuChamingzhi request = new RequestPaipuChamingzhi();
            request.Requestenum = RequestEnum.chamingzhi;
            request.Zhupuid = Tilizhupu.Zhupuid;
            request.Lianpuid = Tilizhupu.Lianpuid;
            request.Mingzhi = mingzhitextBox.Text.Trim();
            // Shishu 0 is the 所有世系 entry, selected by default in showbase (none yet for an unknown book).
            request.Shishu = shishucomboBox.SelectedValue == null ? 0 : int.Parse(shishucomboBox.SelectedValue.ToString());

            DataTable dt = DttoJson.ToDataTable(ConSer.conser.ReturnGetSerJson(request));
            showmingzhi(dt);
        }
        /// <summary>
        /// Appends a bool 选中 column to the returned table, so it becomes the table's last column,
        /// and binds the table. The check column is found later only by its position as the grid's
        /// last column.
        /// </summary>
        private void showmingzhi(DataTable dt)
        {
            // Clears the previous columns so the columns of the new table are generated from
            // scratch.
            mingzhidataGridView.Columns.Clear();
            DataColumn col = new DataColumn();
            col.ColumnName = "选中";
            col.DataType = typeof(bool);
            col.DefaultValue = false;
            dt.Columns.Add(col);

            mingzhidataGridView.DataSource = dt;
            // Every generated column is read-only except the appended check column, which is the
            // only column the user can edit.
            foreach (DataGridViewColumn item in mingzhidataGridView.Columns)
            {
                item.ReadOnly = true;
                if (item.Equals(mingzhidataGridView.Columns[mingzhidataGridView.Columns.Count - 1]))
                {
                    item.ReadOnly = false;
                    item.HeaderCell.Style.ForeColor = Color.Blue;
                }
            }
            // Column 0 of the service's table is hidden but still read: CellContentClick and
            // duoxuanmingzi parse it as the person's usernameid.
            mingzhidataGridView.Columns[0].Visible = false;
        }

        private void chazhaobutton_Click(object sender, EventArgs e)
        {
            getchazhaomingzhi();
        }



        /// <summary>
        /// Registers a single person as soon as their check box is ticked; unticking sends nothing
        /// and does not remove an entry already added.
        /// </summary>
        private void mingzhidataGridView_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0)
            {
                return;
            }

            DataGridViewCell cell = mingzhidataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
            // Only the appended bool column has this value type, so clicks on other cells are
            // ignored.
            if (cell.ValueType == typeof(bool))
            {

                // EditedFormattedValue holds the state after the click, because Value is not
                // committed until the edit ends.
                if ((bool)cell.EditedFormattedValue == false)
                {
                    return;
                }

                long usernameid = long.Parse(mingzhidataGridView.Rows[e.RowIndex].Cells[0].Value.ToString());
                ConSer conSer = ConSer.conser;
                RequestTilizhupuAdd request = new RequestTilizhupuAdd();
                request.Zhupuid = Tilizhupu.Zhupuid;
                request.Lianpuid = Tilizhupu.Lianpuid;

                request.Username = conSer.userdata.username;
                request.Usernameid = usernameid;

                request.Requestenum = RequestEnum.AddKaiji;
                DataTable dt = DttoJson.ToDataTable(conSer.ReturnGetSerJson(request));
                // The service answers with no rows when the person is already an entry; the tick
                // is then undone so the grid matches the list.
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("该名字已经作为开基祖了！不可重复添加！");
                    cell.Value = false;
                    return;
                }
                AddKaijibase(dt);

            }

        }

        /// <summary>
        /// Reloads all entries of the book. The grid and list are cleared first so that
        /// AddKaijibase, which only appends, starts from an empty state.
        /// </summary>
        private void GetKaijiAllList()
        {
            ConSer conser = ConSer.conser;
            RequestTilizhupuAdd request = new RequestTilizhupuAdd();
            request.Zhupuid = Tilizhupu.Zhupuid;
            request.Lianpuid = Tilizhupu.Lianpuid;
            request.Requestenum = RequestEnum.GetKaijilist;

            DataTable dt = DttoJson.ToDataTable(conser.ReturnGetSerJson(request));
            kaijibasedataGridView.Rows.Clear();
            Tilizhupu.KaijizuList.Clear();
            AddKaijibase(dt);
        }

        /// <summary>
        /// Appends each returned row to Tilizhupu.KaijizuList and then redraws the whole right
        /// grid; an empty table leaves both untouched.
        /// </summary>
        private void AddKaijibase(DataTable dt)
        {
            if (dt.Rows.Count == 0)
            {
                return;
            }

            foreach (DataRow item in dt.Rows)
            {
                KaijiZhuBase kaijibase = new KaijiZhuBase();
                // Direct casts require these columns to arrive as int after DttoJson.ToDataTable,
                // while usernameid goes through text and long.Parse.
                kaijibase.Baseid = (int)item["id"];
                kaijibase.Dingyishishu = (int)item["dingyishishu"];
                kaijibase.Fuqin = item["fuqin"].ToString();
                kaijibase.Mingzhi = item["mingzhi"].ToString();
                kaijibase.Rupudaishu = (int)item["rupudaishu"];
                kaijibase.Shishudanwei = item["shishudanwei"].ToString();
                kaijibase.Usernameid = long.Parse(item["usernameid"].ToString());
                kaijibase.Shishu = (int)item["shishu"];
                kaijibase.Renshu = (int)item["renshu"];


                Tilizhupu.KaijizuList.Add(kaijibase);
            }
            ShowKaijiList();
        }

        /// <summary>
        /// Rebuilds the right grid row by row from Tilizhupu.KaijizuList, adding cells in the
        /// designer's column order: 世数, 名字, 父亲, 总人数, then the three editable columns, then the
        /// delete button.
        /// </summary>
        private void ShowKaijiList()
        {
            kaijibasedataGridView.SuspendLayout();
            kaijibasedataGridView.Rows.Clear();


            foreach (KaijiZhuBase item in Tilizhupu.KaijizuList)
            {
                DataGridViewRow dr = new DataGridViewRow();
                DataGridViewTextBoxCell shishucell = new DataGridViewTextBoxCell();
                shishucell.Value = item.Shishu;
                dr.Cells.Add(shishucell);

                DataGridViewTextBoxCell mingzhicell = new DataGridViewTextBoxCell();
                mingzhicell.Value = item.Mingzhi;
                dr.Cells.Add(mingzhicell);

                DataGridViewTextBoxCell fuqincell = new DataGridViewTextBoxCell();
                fuqincell.Value = item.Fuqin;
                dr.Cells.Add(fuqincell);

                DataGridViewTextBoxCell renshucell = new DataGridViewTextBoxCell();
                renshucell.Value = item.Renshu;
                dr.Cells.Add(renshucell);

                DataGridViewTextBoxCell dingyishishucell = new DataGridViewTextBoxCell();
                dingyishishucell.Value = item.Dingyishishu;
                dr.Cells.Add(dingyishishucell);

                DataGridViewComboBoxCell shishudanweicell = new DataGridViewComboBoxCell();
                // Each row gets its own three-item list. Display and value both use text, so the
                // cell value is the unit string itself and has to be one of 世, 传 or 代.
                shishudanweicell.DataSource = shishudanweiList();
                shishudanweicell.DisplayMember = "text";
                shishudanweicell.ValueMember = "text";
                shishudanweicell.Value = item.Shishudanwei;
                dr.Cells.Add(shishudanweicell);


                DataGridViewTextBoxCell rupudaishucell = new DataGridViewTextBoxCell();
                rupudaishucell.Value = item.Rupudaishu;
                dr.Cells.Add(rupudaishucell);

                DataGridViewButtonCell delcell = new DataGridViewButtonCell();
                delcell.Value = "移除";
                // The button's Tag carries the entry's Baseid; Getkaijizhubase reads it back to
                // find the list entry behind a row.
                delcell.Tag = item.Baseid;
                dr.Cells.Add(delcell);

                kaijibasedataGridView.Rows.Add(dr);
            }

            if (kaijibasedataGridView.Rows.Count > 0)
            {
                // Scrolls to the last row so that entries just appended by AddKaijibase are in
                // view.
                kaijibasedataGridView.FirstDisplayedScrollingRowIndex = kaijibasedataGridView.Rows.Count - 1;
            }

            kaijibasedataGridView.ResumeLayout();
        }

        /// <summary>
        /// Returns the three generation units offered in each row's unit combo cell; only text is
        /// set on each item.
        /// </summary>
        private List<SetupBase> shishudanweiList()
        {
            List<SetupBase> danweilist = new List<SetupBase>();

            SetupBase db = new SetupBase();
            db.text = "世";
            danweilist.Add(db);

            db = new SetupBase();
            db.text = "传";
            danweilist.Add(db);

            db = new SetupBase();
            db.text = "代";
            danweilist.Add(db);

            return danweilist;

        }




        /// <summary>
        /// A click on the check column header toggles all rows at once: if any row is checked, all
        /// are cleared; otherwise all are checked and registered. For example, 3 rows with 1
        /// checked become all unchecked, and no request is sent.
        /// </summary>
        private void mingzhidataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Data cells are handled by CellContentClick; this method only acts on the header row.
            if (e.RowIndex != -1)
            {

                return;
            }


            if (e.ColumnIndex != (mingzhidataGridView.Columns.Count - 1))
            {
                return;
            }
            // isxuanzhong commits any pending edit first, so a box the user just ticked is counted
            // here.
            bool expectedvalue = !isxuanzhong();

            int ci = mingzhidataGridView.Columns.Count - 1;
            foreach (DataGridViewRow item in mingzhidataGridView.Rows)
            {
                item.Cells[ci].Value = expectedvalue;
            }

            if (expectedvalue)
            {
                duoxuanmingzi();
            }

        }

        /// <summary>
        /// Reports whether at least one row is checked, stopping at the first match.
        /// </summary>
        private bool isxuanzhong()
        {
            mingzhidataGridView.EndEdit();
            bool havexuan = false;
            int ci = mingzhidataGridView.Columns.Count - 1;
            foreach (DataGridViewRow item in mingzhidataGridView.Rows)
            {
                if ((bool)item.Cells[ci].EditedFormattedValue)
                {
                    havexuan = true;
                    break;
                }
            }
            return havexuan;
        }



        /// <summary>
        /// Sends one AddKaiji request for each checked row and reports the totals. For example, 5
        /// checked rows with 2 already registered show 5 selected, 3 added and 2 duplicates. Each
        /// success redraws the right grid through AddKaijibase.
        /// </summary>
        private void duoxuanmingzi()
        {

            int errorcount = 0;
            int successcount = 0;
            foreach (DataGridViewRow item in mingzhidataGridView.Rows)
            {
                DataGridViewCell cell = item.Cells[item.Cells.Count - 1];
                // Reads Value rather than EditedFormattedValue because
                // mingzhidataGridView_CellClick has just set Value on every row.
                if ((bool)cell.Value)
                {
                    long usernameid = long.Parse(item.Cells[0].Value.ToString());
                    ConSer conSer = ConSer.conser;
                    RequestTilizhupuAdd request = new RequestTilizhupuAdd();
                    request.Zhupuid = Tilizhupu.Zhupuid;
                    request.Lianpuid = Tilizhupu.Lianpuid;

                    request.Username = conSer.userdata.username;
                    request.Usernameid = usernameid;

                    request.Requestenum = RequestEnum.AddKaiji;
                    DataTable dt = DttoJson.ToDataTable(conSer.ReturnGetSerJson(request));
                    if (dt.Rows.Count == 0)
                    {
                        errorcount++;
                        cell.Value = false;
                    }
                    else
                    {
                        successcount++;
                        AddKaijibase(dt);

                    }
                }
            }

            MessageBox.Show("共选中" + (successcount + errorcount).ToString() + "个人名:\n成功添加：" + successcount.ToString() + "\n重复无效：" + errorcount.ToString());
        }

        /// <summary>
        /// Numbers the row headers from 1. Rows inserted at index 3 with count 2 get "4" and "5",
        /// and every later row is renumbered as its index plus 1.
        /// </summary>
        private void mingzhidataGridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            for (int rowCount = 0; rowCount < e.RowCount; rowCount++)
            {
                mingzhidataGridView.Rows[e.RowIndex + rowCount].HeaderCell.Style.Alignment =
                    DataGridViewContentAlignment.MiddleRight;
                mingzhidataGridView.Rows[e.RowIndex + rowCount].HeaderCell.Value =
                    (e.RowIndex + rowCount + 1).ToString();
            }
            for (int i = e.RowIndex + e.RowCount; i < mingzhidataGridView.Rows.Count; i++)
            {
                mingzhidataGridView.Rows[i].HeaderCell.Style.Alignment =
                    DataGridViewContentAlignment.MiddleRight;
                mingzhidataGridView.Rows[i].HeaderCell.Value =
                    (i + 1).ToString();
            }

        }






        /// <summary>
        /// Copies the value of the right-clicked cell, stored in the menu's Tag, into the same
        /// column of every row. editbase then sends one EditKaiji request per row.
        /// </summary>
        private void 全部与此相同ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridViewCell cell = xiangtongcontextMenuStrip.Tag as DataGridViewCell;
            for (int i = 0; i < kaijibasedataGridView.Rows.Count; i++)
            {
                kaijibasedataGridView.Rows[i].Cells[cell.ColumnIndex].Value = cell.EditedFormattedValue;
                editbase(i);
            }
        }



        /// <summary>
        /// Left click on the delete header removes all entries, left click on a delete cell removes
        /// one entry, and right click on one of the three editable columns prepares the copy-to-all
        /// menu for that cell.
        /// </summary>
        private void kaijibasedataGridView_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Row headers and the top-left corner come in as column -1.
            if (e.ColumnIndex < 0)
            {
                return;
            }

            if (e.RowIndex == -1)
            {
                //删除所有
                if (e.Button == MouseButtons.Left)
                {
                    if (kaijibasedataGridView.Columns[e.ColumnIndex] == delColumn)
                    {
                        delbaseAll();
                    }
                }
                return;
            }
            if (e.Button == MouseButtons.Left)
            {
                //删除
                if ((kaijibasedataGridView.Columns[e.ColumnIndex] == delColumn))
                {

                    delbase(e.RowIndex);
                    return;
                }
            }




            // Only the three editable columns offer the copy-to-all menu; a right click anywhere
            // else returns here.
            if (kaijibasedataGridView.Columns[e.ColumnIndex] != congdiyicol &&
                kaijibasedataGridView.Columns[e.ColumnIndex] != shishudanweicol &&
                kaijibasedataGridView.Columns[e.ColumnIndex] != rupudaishucol
               )
            {
                return;
            }

            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            // Clears the selection in this column so that only the cell whose value will be copied
            // is highlighted.
            for (int i = 0; i < kaijibasedataGridView.Rows.Count; i++)
            {
                kaijibasedataGridView.Rows[i].Cells[e.ColumnIndex].Selected = false;
            }
            DataGridViewCell cell = kaijibasedataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex];
            cell.Selected = true;
            // The Tag tells 全部与此相同ToolStripMenuItem_Click which cell to copy; setting
            // ContextMenuStrip makes the grid show the menu for this cell.
            xiangtongcontextMenuStrip.Tag = cell;
            cell.ContextMenuStrip = xiangtongcontextMenuStrip;
        }

        private void kaijibasedataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // Every finished edit is sent straight to the service for that row.
            editbase(e.RowIndex);
        }

        /// <summary>
        /// Maps a grid row to its list entry through the Baseid held in the delete cell's Tag. An
        /// empty KaijiZhuBase is returned when no entry matches, so callers never get null.
        /// </summary>
        private KaijiZhuBase Getkaijizhubase(int rowindex)
        {
            DataGridViewButtonCell cell = kaijibasedataGridView.Rows[rowindex].Cells[delColumn.Name] as DataGridViewButtonCell;
            long baseid = (long)cell.Tag;

            foreach (KaijiZhuBase item in Tilizhupu.KaijizuList)
            {
                if (item.Baseid == baseid)
                {
                    return item;
                }
            }

            return new KaijiZhuBase();

        }



        /// <summary>
        /// Reads the three editable cells of the row into the entry and sends it as an EditKaiji
        /// request. The row header shows √ when the service answers true and a red 有误 when it
        /// answers false.
        /// </summary>
        private void editbase(int rowindex)
        {
            try
            {
                KaijiZhuBase kaijibase = Getkaijizhubase(rowindex);
                // int.Parse throws on empty or non-numeric text; the catch below only shows the
                // message and sends nothing.
                kaijibase.Dingyishishu = int.Parse(kaijibasedataGridView.Rows[rowindex].Cells[congdiyicol.Name].Value.ToString().Trim());
                kaijibase.Shishudanwei = kaijibasedataGridView.Rows[rowindex].Cells[shishudanweicol.Name].Value.ToString();
                kaijibase.Rupudaishu = int.Parse(kaijibasedataGridView.Rows[rowindex].Cells[rupudaishucol.Name].Value.ToString());

                RequestTilizhupuUpdata request = new RequestTilizhupuUpdata();
                request.Lianpuid = Tilizhupu.Lianpuid;
                request.Zhupuid = Tilizhupu.Zhupuid;
                request.Sessionid = ConSer.conser.userdata.Sessionid;
                request.Username = ConSer.conser.userdata.username;
                request.kaijizhubase = kaijibase;
                request.Requestenum = RequestEnum.EditKaiji;

                // The service returns the text of a bool, and bool.Parse accepts True or False in
                // any letter case.
                if (bool.Parse(ConSer.conser.ReturnGetSerJson(request)))
                {

                    //成功
                    kaijibasedataGridView.Rows[rowindex].HeaderCell.Value = "√";
                }
                else
                {
                    kaijibasedataGridView.Rows[rowindex].HeaderCell.Value = "有误";
                    kaijibasedataGridView.Rows[rowindex].HeaderCell.Style.ForeColor = Color.Red;
                }
            }
            catch (Exception error)
            {
                MessageBox.Show(error.Message);
            }


        }

        /// <summary>
        /// Asks for confirmation, then sends DelKaiji for the row's entry. On success the entry is
        /// removed from the list and the grid is redrawn; otherwise the row is marked in red.
        /// </summary>
        private void delbase(int rowindex)
        {
            KaijiZhuBase kaijibase = Getkaijizhubase(rowindex);
            RequestTilizhupuUpdata request = new RequestTilizhupuUpdata();
            request.Lianpuid = Tilizhupu.Lianpuid;
            request.Zhupuid = Tilizhupu.Zhupuid;
            request.Sessionid = ConSer.conser.userdata.Sessionid;
            request.Username = ConSer.conser.userdata.username;
            request.kaijizhubase = kaijibase;
            request.Requestenum = RequestEnum.DelKaiji;

            if (MessageBox.Show("确实要移除【" + request.kaijizhubase.Mingzhi + "】吗？",
                "删除警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                !=
                DialogResult.Yes)
            {
                return;
            }

            if (bool.Parse(ConSer.conser.ReturnGetSerJson(request)))
            {
                Tilizhupu.KaijizuList.Remove(kaijibase);
                ShowKaijiList();
            }
            else
            {
                kaijibasedataGridView.Rows[rowindex].HeaderCell.Value = "有误";
                kaijibasedataGridView.Rows[rowindex].HeaderCell.Style.ForeColor = Color.Red;
            }

        }
        /// <summary>
        /// After confirmation, sends DelAllKaiju with an empty entry, since only the book ids
        /// identify what to delete. The list and grid are cleared only if the service answers true.
        /// </summary>
        private void delbaseAll()
        {

            if (MessageBox.Show("确实要将已经添加的开基祖列表全部移除吗？",
                "删除警告", MessageBoxButtons.YesNo, MessageBoxIcon.Warning)
                !=
                DialogResult.Yes)
            {
                return;
            }


            RequestTilizhupuUpdata request = new RequestTilizhupuUpdata();
            request.Lianpuid = Tilizhupu.Lianpuid;
            request.Zhupuid = Tilizhupu.Zhupuid;
            request.Sessionid = ConSer.conser.userdata.Sessionid;
            request.Username = ConSer.conser.userdata.username;
            request.kaijizhubase = new KaijiZhuBase();
            request.Requestenum = RequestEnum.DelAllKaiju;
            if (bool.Parse(ConSer.conser.ReturnGetSerJson(request)))
            {
                Tilizhupu.KaijizuList.Clear();
                kaijibasedataGridView.Rows.Clear();
            }
            else
            {
                MessageBox.Show("删除失败！");
            }



        }
    }
}
