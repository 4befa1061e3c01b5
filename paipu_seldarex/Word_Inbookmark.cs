/*
 * Adds page cross-references to a merged catalog document. InsertBookmark runs the merge query
 * again and walks its rows in order, treating row i as the i-th block of XinxiRows table rows. For
 * each record it bookmarks the start of the first and last name cells and writes 上接 and 下接 texts
 * whose PAGEREF fields show the page of another bookmark. Names come from the usernameid and upid
 * columns in one of two shapes, chosen by whether a 提 column is located. Without one, MingFirst's
 * fields use the shape of MingLast's bookmarks and the reverse.
 */
using Microsoft.Office.Interop.Word;
using System;
using System.Data;
using System.Linq;
using WcfService_seldarex_i;

namespace paipu_seldarex {
    class Word_Inbookmark {
        /// <summary>
        /// Font size of the inserted cross-reference text.
        /// </summary>
        private int size = 10;
        private Document _ActiveDocument;
        private Selection _Selection;
        private TiliPaipuForCli tilicli;
        private tiliDs_oushi os;
        private int mingshu;//几人手动确定为几人邮件合并中插入的域
        /// <summary>
        /// 和ActiveDocument的区别是，应为该方法仅由邮件合并后执行，mailneirong执行时用的不是ActiveDocument
        /// 文档是根据上次保存后产生的，每次修改ActiveDocument，都要修改这里的ActiveDocument，否则就会乱
        /// </summary>
        public Document ActiveDocument { get => _ActiveDocument; set => _ActiveDocument = value; }
        public Selection Selection { get => _Selection; set => _Selection = value; }
        /// <summary>
        /// Setting Tilicli also reads the number of names per record into mingshu. Tilids must be a
        /// tiliDs_oushi or the cast throws, so set this before calling InsertBookmark.
        /// </summary>
        public TiliPaipuForCli Tilicli {
            get => tilicli; set {
                tilicli = value;
                os = (tiliDs_oushi)Tilicli.Tiliandstyle.Tilidata.Tilids;
                mingshu = os.Banmian.value;
            }
        }
        /// 提是否存在
        private bool Isti {
            get {
                //有定位才是存在
                return Tilicli.TiPoint.X > 0 && Tilicli.TiPoint.Y > 0;
            }
        }
        private bool Isgang {
            get {
                //有定位才是存在
                return Tilicli.GangPoint.X > 0 && Tilicli.GangPoint.Y > 0;
            }
        }
        /// <summary>
        /// 在插入域前，先实验性的在合并后的第一页插入文档，观察页码与PaiPuWordDemo.docx生成的页码是否一致。
        /// 1)通过实验发现，如果含有双页（方案5），他的页码是跳跃式的，原文档PaiPuWordDemo.docx的页码一致；而不含双页的，文档的页码是一致的。（原因：可能当含有双页时，他的奇数页占了储存空间，导致偶数页也在偶数的储存空间，但却是在下一页上即奇数页上面显示出来的，因此是跳跃式的）。
        /// 这里我们采用页码采用的是域的方式，而文档PaiPuWordDemo.docx采用的是中文版本的（原文档应该也有域方式的）
        /// </summary>
        /// <param name="sql"></param>
        public void InsertBookmark(string sql) {
            AccessDb access = new AccessDb(Tilicli.Accpath);
            DataTable tbl = access.SelectToDataTable(sql);
            // i counts every row, including rows with no names, so record i keeps its place in the
            // merged table.
            int i = 0;
            foreach (DataRow dr in tbl.Rows) {
                if (!string.IsNullOrEmpty(dr["名1"].ToString().Trim())) {
                    // Row of the first name in record i: with XinxiRows 4 and a first-name Y of 2,
                    // record 3 is row 3*4+2 = 14.
                    int mri = i * Tilicli.XinxiRows + (Tilicli.MingzhiPoint.FirstOrDefault().Y);
                    MingFirst(mri, dr);
                }
                // The last name column is 名 followed by mingshu, which comes from Banmian.
                string lastMing = "名" + mingshu.ToString();
                if (!string.IsNullOrEmpty(dr[lastMing].ToString().Trim())) {
                    // Same block arithmetic, using the Y of the last name position.
                    int mri = i * Tilicli.XinxiRows + (Tilicli.MingzhiPoint.LastOrDefault().Y);
                    MingLast(mri, dr);
                }
                if (Isti) {
                    // 提 references are written only when a 提 column is located and this row lists
                    // ids.
                    if (!string.IsNullOrEmpty(dr["提id"].ToString().Trim())) {
                        int tri = i * Tilicli.XinxiRows + Tilicli.TiPoint.Y;
                        Ti(tri, dr);
                    }
                }
                if (Tilicli.GangPoint.X > 0) {
                    if (Tilicli.GangPoint.Y > 0) {
                        if (!string.IsNullOrEmpty(dr["纲id"].ToString())) {
                        }
                    }
                }
                i++;
            }
        }
        private void MingFirst(int mri, DataRow dr) {
            //选中 第一名
            Cell mingCell = ActiveDocument.Tables[1].Rows[mri].Cells[Tilicli.MingzhiPoint.FirstOrDefault().X];
            mingCell.Select();
            // HomeKey collapses the selection to the start of the cell's line, so the bookmark
            // added next marks a point instead of the whole cell.
            Selection.HomeKey(Unit: WdUnits.wdLine);/////HomeKey(unit:wd)//行的头部
            if (Isti) {
                // With a 提 column the bookmark is named by usernameid1 alone; otherwise by
                // usernameid1_upid1, the shape MingLast's 下接 field uses.
                ActiveDocument.Bookmarks.Add("书签" + dr["usernameid1"].ToString().Trim());////////////先创建书签
            } else {
                ActiveDocument.Bookmarks.Add("书签" + dr["usernameid1"].ToString().Trim() + "_" + dr["upid1"].ToString().Trim());////////////先创建书签
            }
            //选中 第一名末点
            ActiveDocument.Tables[1].Rows[mri].Cells[Tilicli.MingzhiPoint[0].X].Select();
            Selection.EndKey(Unit: WdUnits.wdLine);/////EndKey(unit:wd)//行的尾部
            //选中 上接，向后插入，从最后向前插入的   
            if (!string.IsNullOrEmpty(dr["upid1"].ToString().Trim())
                && dr["upid1"].ToString().Trim() != "0") {
                // If a column lies to the left, the text goes in that cell; in the first column a
                // new paragraph is started after the name instead, in the smaller font.
                if (mingCell.ColumnIndex > 1) {
                    mingCell = ActiveDocument.Tables[1].Rows[mri].Cells[mingCell.ColumnIndex - 1];
                    mingCell.Select();
                } else {
                    Selection.TypeParagraph();
                    Selection.Font.Size = size;
                }
                Selection.TypeText("上接");
                //上接
                if (Isti) {
                    // In 提 mode the field targets 书签 plus upid1; otherwise upid1_usernameid1, the
                    // order MingLast uses for its own bookmarks. The \h switch makes the page
                    // number a link.
                    Selection.Fields.Add(Selection.Range, Type: WdFieldType.wdFieldEmpty, Text: "PAGEREF  " + "书签" + dr["upid1"].ToString().Trim() + " \\h ", PreserveFormatting: true);
                } else {
                    Selection.Fields.Add(Selection.Range, Type: WdFieldType.wdFieldEmpty, Text: "PAGEREF  " + "书签" + dr["upid1"].ToString().Trim() + "_" + dr["usernameid1"].ToString().Trim() + " \\h ", PreserveFormatting: true);
                }
                Selection.TypeText("页");
            }
        }
        private void MingLast(int mri, DataRow dr) {
            ActiveDocument.Tables[1].Rows[mri].Cells[Tilicli.MingzhiPoint.LastOrDefault().X].Select();//选中
            Selection.HomeKey(Unit: WdUnits.wdLine);//行的头部
            // In 提 mode only the bookmark is added; the onward 下接 references come from Ti instead.
            if (Isti) {
                ActiveDocument.Bookmarks.Add("书签" + dr["usernameid" + mingshu.ToString()].ToString().Trim());////////////先创建书签
                return;
            } else {
                ActiveDocument.Bookmarks.Add("书签" + dr["upid"+ mingshu.ToString()].ToString().Trim() + "_" + dr["usernameid" + mingshu.ToString()].ToString().Trim());////////////先创建书签
            }
            // The 下接 text goes on a new paragraph at the end of the record's last column,
            // XinxiCols.
            ActiveDocument.Tables[1].Rows[mri].Cells[Tilicli.XinxiCols].Select();//选中
            Selection.EndKey(Unit: WdUnits.wdLine);///到每一行的末尾

            //从最后一个向第一个增加，否则位置会发生偏移，因为前面可能已经添加了字符
            //下接
            Selection.TypeParagraph();
            Selection.Font.Size = size;
            Selection.TypeText("下接");
            // The name is usernameidN_upidN, the shape of MingFirst's bookmarks when there is no 提
            // column.
            Selection.Fields.Add(Selection.Range, Type: WdFieldType.wdFieldEmpty, Text: "PAGEREF  " + "书签" + dr["usernameid" + mingshu.ToString()].ToString() + "_" + dr["upid" + mingshu.ToString()].ToString().Trim() + " \\h ", PreserveFormatting: true);
            Selection.TypeText("页");
        }
        private void Ti(int tri, DataRow dr) {
            //提不论多少，都插入该组合的最后一行，很难确定准确的
            ActiveDocument.Tables[1].Rows[tri].Cells[Tilicli.TiPoint.X].Select();//选中
            // HomeKey then EndKey leaves the caret at the end of the 提 cell's line without
            // selecting text.
            Selection.HomeKey(Unit: WdUnits.wdLine);//行的头部
            Selection.EndKey(Unit: WdUnits.wdLine);//行的尾部
            // One 下接 reference per id separated by '|': "12|15" writes references to 书签12 and
            // 书签15. After each one the caret moves to the end of the next paragraph before the
            // next id is written.
            foreach (var item in dr["提id"].ToString().Trim().Split('|')) {
                Selection.Font.Size = size;
                Selection.TypeText("下接");
                Selection.Fields.Add(Selection.Range, Type: WdFieldType.wdFieldEmpty, Text: "PAGEREF  " + "书签" + item + " \\h ", PreserveFormatting: true);
                Selection.TypeText("页");
                Selection.MoveDown(Unit: WdUnits.wdParagraph);///同时选中方法行的末尾，与EndKey(Unit: WdUnits.wdLine);一致
                Selection.EndKey(Unit: WdUnits.wdLine);//行的尾部
            }
        }
    }
}
