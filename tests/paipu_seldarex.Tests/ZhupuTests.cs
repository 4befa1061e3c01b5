/*
 * Tests the online pedigree window ZhupuCreate and its ZhupuDataSetup against the test service. It
 * covers opening a book, searching names, adding and removing kaiji founders, editing their
 * defined generation, building the paipu tables, converting JSON to a DataTable, and receiving a
 * pushed file in chunks. Founders for book 1 are stored on the service, so Kaiji resets them
 * through raw requests before each test and Fuwukaiji reads the service's kaijizu rows to check
 * what reached it. The private grid handlers are called through Diao with hand-built event args,
 * because setting a cell value does not raise them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using paipu_seldarex.ctr_zhupu;
using WcfService_seldarex_i;
using Xunit;
using static paipu_seldarex.Tests.Caozuo;

namespace paipu_seldarex.Tests
{
    /// <summary>
    /// 在线数据排谱：ZhupuCreate、开基祖列表、排谱数据包、推送文件的接收
    /// </summary>
    public class ZhupuTests
    {
        private static void Diao(object o, string fangfa, params object[] canshu)
        {
            // Only non-public instance methods are found. A misspelt name makes GetMethod return
            // null, so the Invoke then throws.
            o.GetType().GetMethod(fangfa, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, canshu);
        }

        private static string Fa(RequestBase rq, RequestEnum re)
        {
            // The request is stamped with its kind and with the logged-in session and user, then
            // sent; the reply comes back as a string.
            rq.Requestenum = re;
            rq.Sessionid = ConSer.conser.userdata.Sessionid;
            rq.Username = ConSer.conser.userdata.username;
            return ConSer.conser.ReturnGetSerJson(rq);
        }

        /// <summary>
        /// 清空张氏族谱的开基祖，再加入ids
        /// </summary>
        private static void Kaiji(params long[] ids)
        {
            Fuwuqijia.Denglu();
            // DelAllKaiju clears book 1's founder list, and each id is then added with its own
            // AddKaiji request, so Kaiji(2, 3) leaves two founders.
            Fa(new RequestTilizhupuUpdata { Zhupuid = 1, Lianpuid = 1, kaijizhubase = new KaijiZhuBase() }, RequestEnum.DelAllKaiju);
            foreach (long id in ids)
            {
                Fa(new RequestTilizhupuAdd { Zhupuid = 1, Lianpuid = 1, Usernameid = id }, RequestEnum.AddKaiji);
            }
        }

        private static DataRow[] Fuwukaiji()
        {
            return Fuwuqijia.Start().Fuwu.Shuju["kaijizu"].Select("zhupuid=1");
        }

        private static ZhupuCreate Chuangkou()
        {
            Fuwuqijia.Denglu();
            ZhupuCreate zc = new ZhupuCreate();
            zc.Show();
            return zc;
        }

        private static ZhupuDataSetup Setup(ZhupuCreate zc)
        {
            return Kongjian<ZhupuDataSetup>(zc, "zhupuDataSetup1");
        }

        [Fact]
        public void Opens_On_First_Book_Unknown_Book_Shows_Youwu()
        {
            ZhupuCreate zc = Chuangkou();
            Assert.Equal("张氏族谱", Kongjian<Label>(zc, "puminglabel").Text);
            Assert.Equal("1", Kongjian<TextBox>(zc, "zhupuidtextBox").Text);
            // Book 1 opens by itself with 13 names and 5 generation choices.
            Assert.Equal(13, Kongjian<DataGridView>(zc, "mingzhidataGridView").Rows.Count);
            Assert.Equal(5, Kongjian<ComboBox>(zc, "shishucomboBox").Items.Count);

            Kongjian<TextBox>(zc, "zhupuidtextBox").Text = "99";
            Kongjian<Button>(zc, "dakaibutton").PerformClick();
            // An unknown book id shows the error title and empties the name grid.
            Assert.Equal("《谱名》有误", Kongjian<Label>(zc, "puminglabel").Text);
            Assert.Equal(0, Kongjian<DataGridView>(zc, "mingzhidataGridView").Rows.Count);
            zc.Close();
        }

        [Fact]
        public void Search_Tick_Adds_Kaiji_Again_Refused_Header_Adds_All()
        {
            Kaiji();
            ZhupuCreate zc = Chuangkou();
            ZhupuDataSetup zs = Setup(zc);
            DataGridView mg = Kongjian<DataGridView>(zc, "mingzhidataGridView");
            Kongjian<TextBox>(zc, "mingzhitextBox").Text = "张德";
            Kongjian<ComboBox>(zc, "shishucomboBox").SelectedValue = 4;
            Kongjian<Button>(zc, "chazhaobutton").PerformClick();
            Assert.Equal(2, mg.Rows.Count);
            // The last column is the tick column that the handlers react to.
            int ci = mg.Columns.Count - 1;

            mg.Rows[0].Cells[ci].Value = true;
            // The value is set first and the handler is called after it, because setting the value
            // does not raise CellContentClick. The added founder records the name, the father and
            // a count of 2.
            Diao(zs, "mingzhidataGridView_CellContentClick", mg, new DataGridViewCellEventArgs(ci, 0));
            KaijiZhuBase kb = zs.Tilizhupu.KaijizuList.Single();
            Assert.Equal("张德", kb.Mingzhi);
            Assert.Equal("张明", kb.Fuqin);
            Assert.Equal(2, kb.Renshu);
            Assert.Equal(1, Kongjian<DataGridView>(zc, "kaijibasedataGridView").Rows.Count);

            // Ticking the same person again is refused with a message, the box is cleared, and the
            // list keeps one founder.
            List<string> msg = Tanchuang(DialogResult.OK, () => Diao(zs, "mingzhidataGridView_CellContentClick", mg, new DataGridViewCellEventArgs(ci, 0)));
            Assert.Equal(new[] { "该名字已经作为开基祖了！不可重复添加！" }, msg);
            Assert.False((bool)mg.Rows[0].Cells[ci].Value);
            Assert.Single(zs.Tilizhupu.KaijizuList);

            // Row -1 is the column header; clicking it adds every listed row. Of 2 rows, 1 is
            // already a founder, so 1 is added and 1 is refused, and the service ends up with 2
            // founders.
            msg = Tanchuang(DialogResult.OK, () => Diao(zs, "mingzhidataGridView_CellClick", mg, new DataGridViewCellEventArgs(ci, -1)));
            Assert.Equal(new[] { "共选中2个人名:\n成功添加：1\n重复无效：1" }, msg);
            Assert.Equal(2, zs.Tilizhupu.KaijizuList.Count);
            Assert.Equal(2, Fuwukaiji().Length);
            zc.Close();
        }

        [Fact]
        public void Edit_Copy_Down_Remove_One_And_Remove_All()
        {
            Kaiji(2, 3);
            ZhupuCreate zc = Chuangkou();
            ZhupuDataSetup zs = Setup(zc);
            DataGridView kg = Kongjian<DataGridView>(zc, "kaijibasedataGridView");
            Assert.Equal(2, kg.Rows.Count);
            int col = kg.Columns["congdiyicol"].Index;

            kg.Rows[0].Cells[col].Value = "3";
            // Ending an edit with "3" stores 3 as Dingyishishu and marks the row header with √.
            Diao(zs, "kaijibasedataGridView_CellEndEdit", kg, new DataGridViewCellEventArgs(col, 0));
            Assert.Equal("√", kg.Rows[0].HeaderCell.Value);
            Assert.Equal(3, zs.Tilizhupu.KaijizuList[0].Dingyishishu);

            // The right-button press attaches a menu to the cell. Its first item copies the value
            // down to the following row, so both founders on the service hold 3.
            Diao(zs, "kaijibasedataGridView_CellMouseDown", kg, new DataGridViewCellMouseEventArgs(col, 0, 0, 0, new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0)));
            kg.Rows[0].Cells[col].ContextMenuStrip.Items[0].PerformClick();
            Assert.Equal("√", kg.Rows[1].HeaderCell.Value);
            Assert.All(Fuwukaiji(), r => Assert.Equal(3, (int)r["dingyishishu"]));

            int del = kg.Columns["delColumn"].Index;
            MouseEventArgs zuo = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            // 行头和左上角（列-1）的点击不做什么
            Diao(zs, "kaijibasedataGridView_CellMouseDown", kg, new DataGridViewCellMouseEventArgs(-1, 0, 0, 0, zuo));
            Diao(zs, "kaijibasedataGridView_CellMouseDown", kg, new DataGridViewCellMouseEventArgs(-1, -1, 0, 0, zuo));
            Assert.Equal(2, kg.Rows.Count);
            // Answering Yes removes the founder in row 0 both from the list and from the service.
            List<string> msg = Tanchuang(DialogResult.Yes, () => Diao(zs, "kaijibasedataGridView_CellMouseDown", kg, new DataGridViewCellMouseEventArgs(del, 0, 0, 0, zuo)));
            Assert.Equal(new[] { "确实要移除【张文】吗？" }, msg);
            Assert.Equal("张武", zs.Tilizhupu.KaijizuList.Single().Mingzhi);
            Assert.Single(Fuwukaiji());
            Assert.Equal(1, kg.Rows.Count);

            // Row -1 in the delete column removes all founders after confirmation.
            Tanchuang(DialogResult.Yes, () => Diao(zs, "kaijibasedataGridView_CellMouseDown", kg, new DataGridViewCellMouseEventArgs(del, -1, 0, 0, zuo)));
            Assert.Empty(zs.Tilizhupu.KaijizuList);
            Assert.Equal(0, kg.Rows.Count);
            Assert.Empty(Fuwukaiji());
            zc.Close();
        }

        [Fact]
        public void Paipu_And_Excel_Bring_The_Tables()
        {
            Kaiji(2);
            // The tili template is saved under this name so that the combo box can select it, and
            // the finally block deletes the file.
            TiliMuban.Save("测试在线排谱", new TiliAndStyle());
            try
            {
                ZhupuCreate zc = Chuangkou();
                Kongjian<ComboBox>(zc, "tilicomboBox").SelectedItem = "测试在线排谱";
                Kongjian<Button>(zc, "paipubutton").PerformClick();
                // The tables come back as the founder list, then the downward table and the sorted
                // table, both suffixed with founder id 2.
                Assert.Equal(new[] { "paipu_kaijizhubase", "digui_down_2", "整理表_2" }, zc.Shujubiao.Select(t => t.TableName));

                zc.Shujubiao.Clear();
                Kongjian<Button>(zc, "excelbutton").PerformClick();
                // The Excel button rebuilds the same three tables after the list is cleared.
                Assert.Equal(3, zc.Shujubiao.Count);
                zc.Close();
            }
            finally
            {
                File.Delete(Path.Combine(TiliMuban.Mulu, "测试在线排谱.tili"));
            }
        }

        [Fact]
        public void ToDataTable_Types_From_First_Row_Null_As_String_Bad_Json_Keeps_Rows()
        {
            DataTable dt = DttoJson.ToDataTable("[{\"a\":1,\"b\":null,\"c\":\"x\"},{\"a\":2,\"b\":\"y\",\"c\":\"z\"}]");
            // Column types come from the first row, and a null becomes a string column, so "y" in
            // row 2 still fits.
            Assert.Equal(new[] { typeof(int), typeof(string), typeof(string) }, dt.Columns.Cast<DataColumn>().Select(c => c.DataType));
            Assert.Equal("y", dt.Rows[1]["b"]);
            // Rows stop at the first element that is not an object, or at a value that does not
            // fit the column type, but the rows read before it are kept. Truncated JSON gives an
            // empty table without throwing.
            Assert.Equal(1, DttoJson.ToDataTable("[{\"a\":1},5,{\"a\":3}]").Rows.Count);
            Assert.Equal(1, DttoJson.ToDataTable("[{\"a\":1},{\"a\":\"x\"}]").Rows.Count);
            Assert.Equal(0, DttoJson.ToDataTable("[{\"a\":").Rows.Count);
        }

        [Fact]
        public void Edit_With_Bad_Number_Shows_Error()
        {
            Kaiji(2);
            ZhupuCreate zc = Chuangkou();
            ZhupuDataSetup zs = Setup(zc);
            DataGridView kg = Kongjian<DataGridView>(zc, "kaijibasedataGridView");
            int col = kg.Columns["congdiyicol"].Index;
            // A value that is not a number produces one message and leaves the row header
            // unmarked.
            kg.Rows[0].Cells[col].Value = "三";
            List<string> msg = Tanchuang(DialogResult.OK, () => Diao(zs, "kaijibasedataGridView_CellEndEdit", kg, new DataGridViewCellEventArgs(col, 0)));
            Assert.Single(msg);
            Assert.Null(kg.Rows[0].HeaderCell.Value);
            zc.Close();
        }

        [Fact]
        public void RemoveAll_Cancel_Keeps_List()
        {
            Kaiji(2, 3);
            ZhupuCreate zc = Chuangkou();
            ZhupuDataSetup zs = Setup(zc);
            DataGridView kg = Kongjian<DataGridView>(zc, "kaijibasedataGridView");
            MouseEventArgs zuo = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
            // Answering No to the remove-all prompt keeps both founders in the list, in the grid
            // and on the service.
            List<string> msg = Tanchuang(DialogResult.No, () => Diao(zs, "kaijibasedataGridView_CellMouseDown", kg, new DataGridViewCellMouseEventArgs(kg.Columns["delColumn"].Index, -1, 0, 0, zuo)));
            Assert.Equal(new[] { "确实要将已经添加的开基祖列表全部移除吗？" }, msg);
            Assert.Equal(2, zs.Tilizhupu.KaijizuList.Count);
            Assert.Equal(2, kg.Rows.Count);
            Assert.Equal(2, Fuwukaiji().Length);
            zc.Close();
        }

        [Fact]
        public void Pushed_File_Is_Joined_Checked_And_Handed_On()
        {
            byte[] shuju = new byte[300];
            // The fixed seed makes the 300 bytes repeatable. The hash is MD5 as upper-case hex
            // with the dashes removed.
            new Random(6).NextBytes(shuju);
            string hash = BitConverter.ToString(MD5.Create().ComputeHash(shuju)).Replace("-", "");
            List<string> dao = new List<string>();
            ReceiveSerFileChuli.jieshouFile f = p => dao.Add(p);
            // Rsfile is shared, so the handler is removed in the finally block to keep later
            // pushes from reaching this list.
            ReceiveSerFileChuli.Rsfile.OnPaipushuju += f;
            try
            {
                // The file is first sent with a wrong hash, "00", and then with the right one.
                foreach (string h in new[] { "00", hash })
                {
                    ChuandiFile cf = new ChuandiFile { Filename = "push_test.mdb", HashCode = h, Filezhuoyong = FileZhuoyong.Paipushuju };
                    // The file arrives in two chunks, 200 bytes at offset 0 and 100 at offset 200,
                    // and Ok is set only for the last chunk.
                    new ConCli().ReceiveFile(shuju.Take(200).ToArray(), 0, 200, Obj2Byt.ObjectToBytes(cf));
                    cf.Zhuangtai.Ok = true;
                    new ConCli().ReceiveFile(shuju.Skip(200).ToArray(), 200, 100, Obj2Byt.ObjectToBytes(cf));
                    // When the hash does not match, nothing is handed on and no file is left in
                    // Mulu.
                    if (h == "00")
                    {
                        Assert.Empty(dao);
                        Assert.False(File.Exists(Path.Combine(ReceiveSerFileChuli.Mulu, "push_test.mdb")));
                    }
                }
                // When the hash matches, the joined file equals the 300 bytes sent, and its path
                // is handed to the handler exactly once.
                Assert.Equal(shuju, File.ReadAllBytes(dao.Single()));
                File.Delete(dao.Single());
            }
            finally
            {
                ReceiveSerFileChuli.Rsfile.OnPaipushuju -= f;
            }
        }
    }
}
