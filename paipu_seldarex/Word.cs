/*
 * Drives Word through COM to turn a template and an Access query into one merged, formatted
 * document. The constructor opens the template named by tilicli. StarMailMerge then runs a catalog
 * mail merge into a new document and works on that result, which Word makes its active document,
 * reached here through ActiveDocument.MailMerge.Application. For 欧式 and 苏式 it hands the result to
 * Word_Inbookmark for page cross-references and then merges cells and draws lines; for the other
 * kinds it adds heading rows and an index section. The result is saved beside the Access file, and
 * each stage is reported through Onpaipujieguo, while HebingWord joins saved files into one
 * indexed document.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using WcfService_seldarex_i;
using Microsoft.Office.Interop.Word;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace paipu_seldarex {
    class Word {
        /// <summary>
        /// Raised with the same PaipuJieguo object at each stage, so handlers see its Tishi text
        /// change between calls; the last call also carries Paiok and Wordpath.
        /// </summary>
        public event paipujieguo Onpaipujieguo;
        public delegate void paipujieguo(PaipuJieguo pj);
        private Microsoft.Office.Interop.Word.Application wordApp;
        private Microsoft.Office.Interop.Word.Document ActiveDocument;
        private Microsoft.Office.Interop.Word.Selection Selection;
        private Microsoft.Office.Interop.Word.Application Application;
        //建立访问对象
        WcfService_seldarex_i.TiliPaipuForCli tilicli = new WcfService_seldarex_i.TiliPaipuForCli();
        /// <summary>
        /// Opens the template visibly and for editing; StarMailMerge must then run on the same
        /// instance, since it merges from this document.
        /// </summary>
        public Word(WcfService_seldarex_i.TiliPaipuForCli tilicli) {
            this.tilicli = tilicli;
            //打开word
            wordApp = new Microsoft.Office.Interop.Word.Application();
            wordApp.Visible = true;
            ActiveDocument = wordApp.Documents.Open(tilicli.Wordpath, ConfirmConversions: true, ReadOnly: false);//设置活动文件
            Selection = wordApp.Selection;
            Application = wordApp.Application;
        }

        /// <summary>
        /// Runs the catalog merge, then either adds cross-references and lines (欧式, 苏式) or
        /// headings plus an index (all other kinds), then saves. hb is iterated in the 欧式/苏式
        /// branch, so it must not be null there.
        /// </summary>
        public void StarMailMerge(string sqlacc, PaipuJieguo paipujieguo, List<WordOushihebing> hb = null) {
            if (Onpaipujieguo!=null) {
                paipujieguo.Tishi = "开始邮件合并……";
                Onpaipujieguo(paipujieguo);
            }
            string wordpath;
            //邮件合并设置
            try {
                string accpath = tilicli.Accpath;//信息数据来源access路径
                object opensql = sqlacc;//信息数据来源access内容
                // A catalog merge writes every record one after another into a single result,
                // which later steps address through Tables[1] as consecutive blocks of XinxiRows
                // rows.
                ActiveDocument.MailMerge.MainDocumentType = WdMailMergeMainDocType.wdCatalog;
                // sqlacc selects the records from the Access file; InsertBookmark later runs the
                // same string again and relies on getting the rows in the same order to find each
                // record's block.
                ActiveDocument.MailMerge.OpenDataSource(accpath, Format: WdOpenFormat.wdOpenFormatAuto,
                 ConfirmConversions: true,
                 ReadOnly: false, LinkToSource: true, AddToRecentFiles: false, PasswordDocument: "",
                 PasswordTemplate: "", Revert: false, WritePasswordDocument: "",
                 WritePasswordTemplate: "", SQLStatement: opensql, SQLStatement1: "",
                 SubType: WdMergeSubType.wdMergeSubTypeOther);
                // Sending to a new document leaves the template unchanged; the merged output
                // becomes Word's active document, which is why later steps use
                // MailMerge.Application.ActiveDocument instead of the ActiveDocument field.
                ActiveDocument.MailMerge.Destination = WdMailMergeDestination.wdSendToNewDocument;
                ActiveDocument.MailMerge.SuppressBlankLines = true;
                ActiveDocument.MailMerge.DataSource.FirstRecord = 1;
                ActiveDocument.MailMerge.DataSource.LastRecord = -16;
                //执行邮件合并    
                object pause = false;
                ActiveDocument.MailMerge.Execute(ref pause);

            } catch (Exception e) {
                if (Onpaipujieguo != null) {
                    paipujieguo.Tishi = e.ToString();
                    Onpaipujieguo(paipujieguo);
                }
                throw;
            }
            if (Onpaipujieguo != null) {
                paipujieguo.Tishi = "邮件合并完毕！";
                Onpaipujieguo(paipujieguo);
            }
            // Only these two kinds read hb and go through Word_Inbookmark, which casts Tilids to
            // tiliDs_oushi; they get no index section.
            if (tilicli.Tiliandstyle.Tilidata.Tili==TiliEnum.欧式 || tilicli.Tiliandstyle.Tilidata.Tili==TiliEnum.苏式) {
                if (Onpaipujieguo != null) {
                    paipujieguo.Tishi = "开始划线……";
                    Onpaipujieguo(paipujieguo);
                }
                //添加书签
                Word_Inbookmark word_Inbookmark=new Word_Inbookmark { ActiveDocument = ActiveDocument.MailMerge.Application.ActiveDocument, Selection =ActiveDocument.MailMerge.Application.Selection,Tilicli= tilicli };
                word_Inbookmark.InsertBookmark(sqlacc);
                //划线处理
                OushiHebing(ActiveDocument.MailMerge.Application.ActiveDocument, ActiveDocument.MailMerge.Application.Selection,hb,paipujieguo.Biaotou);
                if (Onpaipujieguo != null) {
                    paipujieguo.Tishi = "划线完成。";
                    Onpaipujieguo(paipujieguo);
                }
            } else{//标记法、索引法添加指定的标题
                if (tilicli.Tiliandstyle.Tilidata.Tili == TiliEnum.递归式
                  || tilicli.Tiliandstyle.Tilidata.Tili ==TiliEnum.混合式
                    ) {
                    if (Onpaipujieguo != null) {
                        paipujieguo.Tishi = "正在建立标题……";
                        Onpaipujieguo(paipujieguo);
                    }
                    DiguiHunheBiaoti(ActiveDocument.MailMerge.Application.ActiveDocument, ActiveDocument.MailMerge.Application.Selection, paipujieguo);
                    if (Onpaipujieguo != null) {
                        paipujieguo.Tishi = "建立标题完毕！";
                        Onpaipujieguo(paipujieguo);
                    }
                }

                // The index is built for every kind except 欧式 and 苏式, not only for 递归式 and
                // 混合式.
                if (Onpaipujieguo != null) {
                    paipujieguo.Tishi = "正在建立索引表……";
                    Onpaipujieguo(paipujieguo);
                }
                // Appends the index after any heading rows, with the default stroke-order sort.
                setSuoyin(ActiveDocument.MailMerge.Application.ActiveDocument, ActiveDocument.MailMerge.Application.Selection);
                if (Onpaipujieguo != null) {
                    paipujieguo.Tishi = "索引表建立完毕！";
                    Onpaipujieguo(paipujieguo);
                }
            }
            //保存
            wordpath = wordSave(ActiveDocument.MailMerge.Application.ActiveDocument);
            if (Onpaipujieguo != null) {
                // Paiok and Wordpath are written only inside this check, so they are set only when
                // a handler is attached.
                paipujieguo.Paiok = true;
                paipujieguo.Tishi = "排谱完成！";
                paipujieguo.Wordpath = wordpath;
                Onpaipujieguo(paipujieguo);
            }
        }
        /// <summary>
        /// 递归形成标题树
        /// </summary>
        private void DiguiHunheBiaoti(Document _ActiveDocument, Selection _Selection, PaipuJieguo pj) {
            //首先建立标题表
            string biaotisql = $"select * from biaoti_diguiHunhe_{pj.Kb.Usernameid} order by id desc";
            AccessDb access = new AccessDb(tilicli.Accpath);
            DataTable biaotitbl = access.SelectToDataTable(biaotisql);
            access.Close();
            foreach (DataRow r in biaotitbl.Rows) {
                // Each record takes XinxiRows rows, so record zhengliid starts at
                // (zhengliid-1)*XinxiRows+1; with XinxiRows 3, zhengliid 4 gives row 10. The
                // formula ignores heading rows already inserted, so it holds only while rows are
                // visited bottom up, which the descending id order gives when ids rise with
                // zhengliid.
                int tableRowIndex =(int.Parse(r["zhengliid"].ToString()) - 1) * tilicli.XinxiRows + 1;
                _ActiveDocument.Tables[1].Rows[tableRowIndex].Select();//选中第几行
                // The new row goes above the record's first row, and its cells are merged into one
                // so the heading spans the table.
                _Selection.InsertRowsAbove(1);
                _Selection.Cells.Merge();
                _Selection.ClearFormatting();//清除格式,先清除，否则字体大小会带过来
                _Selection.Cells[1].WordWrap = false;//自动换行关闭
                _Selection.Cells[1].FitText = false;//自动调整值单元格宽度全是优先使用单元格最后加的样式,设置为false
                _Selection.Range.Text = r["biaoti"].ToString();
                // jibie picks the heading level: jibie 2 gives the style "标题 2".
                _Selection.set_Style("标题 " + r["jibie"].ToString());
                _Selection.ParagraphFormat.Alignment = WdParagraphAlignment.wdAlignParagraphCenter;
            }
        }
        /// <param name="_ActiveDocument">仍然使用原始传入的，因为有些会发生变化</param>
        private void OushiHebing(Document _ActiveDocument, Selection _Selection, List<WordOushihebing> hb, string biaotou) {
            //开始合并
            foreach (WordOushihebing woh in hb) {
                // Selects the cells of one column from Stratrow to Endrow as a single range in the
                // table that holds the current selection.
                _ActiveDocument.Range(_Selection.Tables[1].Columns[woh.Column].Cells[woh.Stratrow].Range.Start, _Selection.Tables[1].Columns[woh.Column].Cells[woh.Endrow].Range.End).Select();
                // A single-cell range, or an entry with IsMerge false, only has its borders
                // changed.
                if (woh.Stratrow < woh.Endrow && woh.IsMerge) {
                    _Selection.Cells.Merge();//我们采用的时合并式，所以各自都要选中了再合并 ，而且不能从中间选中，否则会带来，下面的合并有错乱
                }
                if (woh.RightHuaxian) {//添加右边的横线
                    _Selection.Borders[WdBorderType.wdBorderRight].LineStyle = WdLineStyle.wdLineStyleSingle;
                    _Selection.Borders[WdBorderType.wdBorderRight].Color = (WdColor)tilicli.WdColer;
                    // WdColer is stored as a number and cast to a Word colour; LineBole widens the
                    // right line to 1.5 points.
                    if (tilicli.LineBole) {
                        _Selection.Borders[WdBorderType.wdBorderRight].LineWidth = WdLineWidth.wdLineWidth150pt;
                    }
                }
                if (woh.ClearLeftHuaxian) {//清除左边的横线
                    _Selection.Borders[WdBorderType.wdBorderLeft].LineStyle = WdLineStyle.wdLineStyleNone;
                }
            }
            if (!string.IsNullOrEmpty(biaotou)) {
                // Needs at least two MingzhiPoint entries; the X gap between the first two name
                // columns decides below whether a narrow column is skipped.
                int ming2ming1juli = tilicli.MingzhiPoint[1].X - tilicli.MingzhiPoint[0].X;//双名之间的长度
                List<string> biaotouList = biaotou.Split(',').ToList();
                // Reversing lets the loop take items from the front while it walks the name
                // columns right to left, so the pieces line up with the rightmost columns: with
                // biaotou "A,B" and three name columns, the last column gets B, the middle one A,
                // and the first stays empty.
                biaotouList.Reverse();//翻转-from the furthest to the earliest
                //首先从表的第一行插入一行
                _ActiveDocument.Tables[1].Cell(1,1).Select();
                // The new top row holds the header text above the name columns.
                _Selection.InsertRowsAbove(1);
                foreach (var item in tilicli.MingzhiPoint.ToArray().Reverse()) {
                    if (biaotouList.Count==0) {
                        // Ends the method once the pieces run out; the remaining name columns keep
                        // an empty header cell.
                        return;
                    }
                    // When name columns are more than one column apart and the cell at X is under
                    // 10 points wide, the text goes one column to the right.
                    if (ming2ming1juli>1 && _ActiveDocument.Tables[1].Cell(1,item.X).Width<10) {//1是临界值
                        _ActiveDocument.Tables[1].Cell(1,item.X+1).Range.Text=biaotouList[0];
                    } else {
                        _ActiveDocument.Tables[1].Cell(1,item.X).Range.Text=biaotouList[0];
                    }
                    biaotouList.RemoveAt(0);
                }
            }
        }
        /// <summary>
        /// Static, so the sequence is shared by every Word instance in the process.
        /// </summary>
        private static long shijianchuo;//上次保存用的时间戳
        private string wordSave(Document _ActiveDocument) {
            //形成word名称
            DirectoryInfo accdir = new DirectoryInfo(tilicli.Accpath);
            // The output folder sits beside the Access file and is named word_ plus the file name
            // without .mdb: for D:\data\a.mdb it is D:\data\word_a.
            string wordpath = accdir.Parent.FullName + @"\word_" + accdir.Name.Replace(".mdb", "");
            if (!System.IO.Directory.Exists(wordpath)) {
                System.IO.Directory.CreateDirectory(wordpath);
            }           ///为了避免生成无序的文件名，采用时间戳的方式，在转C3时再进行时间排序
            // The file name is the timestamp, forced above the one used last: if two saves both
            // get timestamp 1000, the second is saved as 1001, so names stay unique and sort in
            // save order.
            shijianchuo = Math.Max(long.Parse(ShuijiShu.GetTimeStamp()), shijianchuo + 1);//同一秒里保存的顺延一秒，文件不重名
            wordpath +=@"\"+ shijianchuo;
            object missing = System.Reflection.Missing.Value;
            // Saved in Word document format without passwords; the name carries no extension, so
            // Word supplies it.
            _ActiveDocument.SaveAs(wordpath,
           WdSaveFormat.wdFormatDocument, false, "", true, "", false,
           false, false, false, false, missing,
           missing, missing, missing, missing        
           );
            // FullName gives the path as written, extension included, and that is what callers
            // receive.
            wordpath = _ActiveDocument.FullName;

            //关闭打开的文件
            if (tilicli.Tiliandstyle.Tilidata.Tili == TiliEnum.欧式 || tilicli.Tiliandstyle.Tilidata.Tili == TiliEnum.苏式) {
              // Only the 欧式 and 苏式 output window is closed. Other results stay open in Word.
              _ActiveDocument.ActiveWindow.Close(ref missing, ref missing);
            }
            return wordpath;
        }


        /// <summary>
        /// 设置索引
        /// </summary>
        private static void setSuoyin(Document _ActiveDocument, Selection _Selection, string paixu = "S") {
            // Appends a new section holding an index of XE entries. paixu "S" gives the stroke-order
            // heading, and any other value gives the pinyin heading. paixu is also written into the
            // field's \o switch.
            Microsoft.Office.Interop.Word.Application app = _ActiveDocument.Application;
            float ActivedocumentWidth = _ActiveDocument.PageSetup.PageWidth;//word中页面宽度
            float leftmargin = _ActiveDocument.PageSetup.LeftMargin;
            float rightmargin = _ActiveDocument.PageSetup.RightMargin;
            float zidaikuan = 1.46f;//1.46单字宽度
            // Column count is the text width divided by one 1.46 cm character converted to points:
            // a 595-point page with 90-point margins gives 415/41.39 = 10.03, truncated to 10.
            int cols = (int)((ActivedocumentWidth - leftmargin - rightmargin) / (zidaikuan * 28.347f));//28.347是里厘米
            object defaultTableBehavior = System.Reflection.Missing.Value;
            // Moves to the end of the document so the index is appended after all existing
            // content.
            _Selection.EndKey(Unit: WdUnits.wdStory, Extend: ref defaultTableBehavior);
            //竖版，分节符
            _Selection.InsertBreak(WdBreakType.wdSectionBreakNextPage);
            // Closes a split pane and switches to print layout before the columns are changed; the
            // same check is repeated after the next break.
            if (app.ActiveWindow.View.SplitSpecial != WdSpecialPane.wdPaneNone) {
                app.ActiveWindow.Panes[2].Close();
            }
            if (app.ActiveWindow.ActivePane.View.Type != Microsoft.Office.Interop.Word.WdViewType.wdPrintView) {
                app.ActiveWindow.ActivePane.View.Type = Microsoft.Office.Interop.Word.WdViewType.wdPrintView;
            }
            //设置成1栏
            _Selection.PageSetup.TextColumns.SetCount(1);
            string fuhao = "拼音索引表";
            string shuoming = "说明：本索引表按名字的拼音顺序进行排序；每个名字后面的数字表示该名字所在的页码。如果一个名字的后面，有多个页码，就表示该名字有多个重名！";
            if (paixu == "S") {
                fuhao = "笔划索引表";
                shuoming = "说明：本索引表按名字的笔划顺序进行排序；每个名字后面的数字表示该名字所在的页码。如果一个名字的后面，有多个页码，就表示该名字有多个重名！";
            }
            _Selection.TypeText(fuhao);
            _Selection.set_Style("标题 1");
            _Selection.TypeParagraph();
            _Selection.TypeText(shuoming);
            //竖版，分节符,连续分节符
            _Selection.InsertBreak(WdBreakType.wdSectionBreakContinuous);
            _Selection.ClearFormatting();//清除格式,仍然设置为原始格式
            if (app.ActiveWindow.View.SplitSpecial != WdSpecialPane.wdPaneNone) {
                app.ActiveWindow.Panes[2].Close();
            }
            if (app.ActiveWindow.ActivePane.View.Type != Microsoft.Office.Interop.Word.WdViewType.wdPrintView) {
                app.ActiveWindow.ActivePane.View.Type = Microsoft.Office.Interop.Word.WdViewType.wdPrintView;
            }
            _Selection.PageSetup.TextColumns.SetCount(cols);
            // Word reads -1 as true here, so the columns are evenly spaced and have a dividing
            // line between them.
            _Selection.PageSetup.TextColumns.EvenlySpaced = -1;
            _Selection.PageSetup.TextColumns.LineBetween = -1;
            // Each column is exactly one character wide with no gap, the same width used to
            // compute cols.
            _Selection.PageSetup.TextColumns.Width = app.CentimetersToPoints(zidaikuan);//每个字的间距
            _Selection.PageSetup.TextColumns.Spacing = app.CentimetersToPoints(0);//每个字的间距

            // The field is inserted at the selection, inside the multi-column section, with its
            // switches given as field code text.
            _Selection.Fields.Add(_Selection.Range, Type: WdFieldType.wdFieldEmpty,
                Text: "INDEX \\o \"" + paixu + "\" \\z \"2052\" \\h \"A\" \\e \"\"", PreserveFormatting: true);
        }
        /// <summary>
        /// 合并word文件,合并只有从  MailMerge.Application 创建的，才有很多属性如PageSetup，创建能合并包括，已经有内容的，没有内容的文档都可以。FullWordname=null 时输出到第一个被合并文档所在目录，名为“它的文档名_合并”，也可以指定文件名
        /// </summary>
        /// <param name="wordpathList">被合并的文档path</param>
        /// <param name="FullWordname">可为null</param>
       public static string HebingWord(List<string> wordpathList, string FullWordname = null) {
            Microsoft.Office.Interop.Word.Application app = new Microsoft.Office.Interop.Word.Application();
            app.Visible = true;
            Document _ActiveDocument = null;
            Selection _Selection = null;
            // Needs at least one path: the first file becomes the base document, and
            // wordpathList[0] also names the default output.
            for (int i = 0; i < wordpathList.Count; i++) {
                if (i == 0) {
                    // The first file is opened as the document that later files are inserted into;
                    // it is then saved under the new name, so it is not overwritten unless
                    // FullWordname names it.
                    _ActiveDocument = app.Documents.Open(wordpathList[i]);
                    _Selection = app.Selection;
                } else {
                    _Selection.EndKey(WdUnits.wdStory);//To the last cell of the word
                    _Selection.Delete(WdUnits.wdCharacter, 1);//删除上一个文档的空白页
                    // Each later file is inserted at the end of the growing document, in list
                    // order.
                    _Selection.InsertFile(wordpathList[i]);
                }
            }
            if (string.IsNullOrEmpty(FullWordname))
                FullWordname = Path.Combine(Path.GetDirectoryName(wordpathList[0]), Path.GetFileNameWithoutExtension(wordpathList[0]) + "_合并");
            //调用合并设置的公共方法
            setSuoyin(_ActiveDocument, _Selection);
            _ActiveDocument.SaveAs(FullWordname);
            FullWordname = _ActiveDocument.FullName;
            // The window closes without saving again and the Word instance started here quits;
            // Quit is called through _Application because Application also exposes a Quit event,
            // and the cast picks the method.
            app.ActiveWindow.Close(false);
            ((_Application)app.Application).Quit(false);
            return FullWordname;
        }

    }
}
