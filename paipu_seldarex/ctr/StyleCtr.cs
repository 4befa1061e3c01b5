/*
 * Hosts a Word document inside an embedded framer control and lets the user drop mail-merge fields
 * into it from a clickable list. resetjiemian rebuilds that list from the fields in Tiliandstyle
 * marked Xianshi. It then loads Tiliandstyle.WordStream into the control, or a blank Word document
 * when there is no stream, and Save writes the edited document back into that same WordStream. The
 * Word document, application and selection are cached in fields that loadword fills and that the
 * lazy properties refill when empty. Each insertion, by double-click or context menu, adds field
 * codes at the current selection, sometimes nesting a merge field inside another field by moving
 * the cursor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using WcfService_seldarex_i;
using Microsoft.Office.Interop.Word;
using Field = Microsoft.Office.Interop.Word.Field;
using DorneRo;
using Document = Microsoft.Office.Interop.Word.Document;
using Application = Microsoft.Office.Interop.Word.Application;
using System.Threading;

namespace paipu_seldarex.ctr
{
    public partial class StyleCtr : UserControl
    {
        public StyleCtr()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Holds the field list and the document stream this control edits; it must be set before
        /// resetjiemian, since both setkexuanziduan and getdoc read it.
        /// </summary>
        TiliAndStyle tiliandstyle = new TiliAndStyle();
        public TiliAndStyle Tiliandstyle
        {
            get { return tiliandstyle; }
            set { tiliandstyle = value; }
        }
        /// <summary>
        /// Taken once per instance, so every read of filepathandname in this control yields the
        /// same temp file name.
        /// </summary>
        string tempsuiji = ShuijiShu.GetTimeStamp();

        Microsoft.Office.Interop.Word.Application wordApp;
        public Microsoft.Office.Interop.Word.Application WordApp
        {
            get { return wordApp; }
            set { wordApp = value; }
        }
        Microsoft.Office.Interop.Word.Document _ActiveDocument;
        public Microsoft.Office.Interop.Word.Document ActiveDocument
        {
            get
            {
                // When the cache is empty, loadword fills all three cached Word objects at once;
                // if it fails, the error is shown and null is returned.
                if (_ActiveDocument == null) { loadword(); }
                return _ActiveDocument;
            }
            set { _ActiveDocument = value; }
        }

        Microsoft.Office.Interop.Word.Selection _Selection;
        public Microsoft.Office.Interop.Word.Selection Selection
        {
            get
            {
                if (_Selection == null) { loadword(); }
                return _Selection;
            }
            set { _Selection = value; }
        }




        Microsoft.Office.Interop.Word.Application _Application;
        public Microsoft.Office.Interop.Word.Application Application
        {
            get
            {
                if (_Application == null) { loadword(); }
                return _Application;
            }
            set
            {
                _Application = value;


            }
        }

        private void StyleCtr_Load(object sender, EventArgs e)
        {

        }



        string filepathandname
        {
            get
            {
                string dir = Environment.CurrentDirectory + "\\temp\\";

                if (!Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
                return dir + ConSer.conser.userdata.username + tempsuiji + ".doc";
            }
        }


        private void axFramerControl1_OnDocumentOpened(object sender, AxDSOFramer._DFramerCtlEvents_OnDocumentOpenedEvent e)
        {
            loadword();
        }

        private void loadword()
        {
            // Reads the backing fields rather than the lazy getters, so it cannot call itself
            // again. If the control holds no Word document, the cast yields null and the next line
            // throws, which lands in the message box and leaves Application and Selection
            // unchanged.
            try
            {
                ActiveDocument = axFramerControl1.ActiveDocument as Microsoft.Office.Interop.Word.Document;

                Application = _ActiveDocument.Application;
                Selection = _Application.Selection;
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }
        }

        public void resetjiemian()
        {
            // Refreshes the whole view from Tiliandstyle; errors from either step are reported in
            // a message box rather than thrown to the caller.
            try
            {

                setkexuanziduan();
                getdoc();

            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }
        }

        private void setkexuanziduan()
        {
            ziduanflowLayoutPanel.Controls.Clear();

            // Only fields with Xianshi set get a label. Each label's Name carries the field's
            // Index, which the insert handlers use as the merge field name, while its Text shows
            // the display name.
            foreach (Zhiduan zd in Tiliandstyle.GetziduanList)
            {
                if (zd.Xianshi)
                {
                    Label lb = new Label();
                    lb.TextAlign = ContentAlignment.MiddleLeft;
                    lb.Cursor = Cursors.Hand;
                    lb.Margin = new Padding(2);
                    lb.BorderStyle = BorderStyle.FixedSingle;
                    lb.Name = zd.Index;
                    lb.DoubleClick += lb_DoubleClick;
                    lb.Text = zd.Name;
                    // All labels share one context menu, which is why the menu handlers read
                    // SourceControl to find the label that was right-clicked.
                    lb.ContextMenuStrip = ziduancontextMenuStrip;
                    ziduanflowLayoutPanel.Controls.Add(lb);
                }
            }

        }

        void lb_DoubleClick(object sender, EventArgs e)
        {
            Label lb = (Label)sender;
            // Inserts a plain merge field named by the label's Index at the current selection.
            ActiveDocument.MailMerge.Fields.Add(Selection.Range, lb.Name);

        }

        /// <summary>
        /// 发送 某个样式串 到 word控件
        /// </summary>
        private void getdoc()
        {
            try
            {
                // Closing first releases any document the control is showing before the same temp
                // path is overwritten below.
                axFramerControl1.Close();
                axFramerControl1.SuspendLayout();

                if (Tiliandstyle.WordStream != null)
                {
                    // The stream is written to the temp file and opened from there; loadword then
                    // refreshes the cached Word objects for the new document.
                    Obj2Byt.StreamToFile(Tiliandstyle.WordStream, filepathandname);
                    axFramerControl1.Open(filepathandname);
                    loadword();

                }
                else
                {
                    // With no stored stream, a new blank Word document is created and the cached
                    // Word objects are refreshed for it.
                    axFramerControl1.CreateNew("Word.Document");
                    loadword();

                }
                axFramerControl1.ResumeLayout();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }
        }

        /// <summary>
        /// 将word控件的纸 保存回数据类中
        /// </summary>
        public string Save()
        {
            try
            {
                // If saving in place throws, the document is saved to the temp path instead,
                // overwriting any file already there.
                axFramerControl1.Save();
            }
            catch (Exception)
            {
                axFramerControl1.Save(filepathandname, true, string.Empty, string.Empty);

            }

            //将word转化为 流,再把流 写回 字段中间表
            string fpath = Path.GetDirectoryName(filepathandname) + "\\" + Path.GetFileNameWithoutExtension(filepathandname) + "_" + ShuijiShu.GetTimeStamp() + Path.GetExtension(filepathandname);
            File.Copy(filepathandname, fpath, true);
            Stream stream = Obj2Byt.FileToStream(fpath);
            Tiliandstyle.WordStream = stream;
            File.Delete(fpath);
            return filepathandname;
        }


        private void 插入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // SourceControl is the label the menu was opened on.
            Label lb = (Label)ziduancontextMenuStrip.SourceControl;
            ActiveDocument.MailMerge.Fields.Add(Selection.Range, lb.Name);
        }

        private void 高级ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Label lb = (Label)ziduancontextMenuStrip.SourceControl;
            string text = lb.Text;
            ziduangaoji zdgj = new ziduangaoji();
            zdgj.Text = "[" + text + "]高级处理";
            if (zdgj.ShowDialog() == DialogResult.OK)
            {
                // With neither prefix nor suffix, this is the same plain insert as a double-click.
                if (string.IsNullOrEmpty(zdgj.ZhifuHou)&&string.IsNullOrEmpty(zdgj.ZhifuQian))
                {
                    ActiveDocument.MailMerge.Fields.Add(Selection.Range, lb.Name);

                }
                else
                {
                    //\f 后缀 \b     前缀

                    Fields fs = Selection.Fields;
                    Range rng = Selection.Range;
                    object type0 = WdFieldType.wdFieldEmpty;
                    // Example: Index A1 with prefix ( and suffix ) gives MERGEFIELD A1 \b "(" \f
                    // ")"; Word adds the prefix and suffix text only when the merged value is not
                    // blank.
                    object fieldCode = "MERGEFIELD " + lb.Name + " \\b \"" + zdgj.ZhifuQian + "\" \\f \"" + zdgj.ZhifuHou + "\"";
                    object keepFormat = true;
                    fs.Add(rng, ref type0, ref fieldCode, ref keepFormat); //添加到光标所在位置 



                }
                // Runs after either insert above, so a marked field gets both its merge field and
                // an XE index entry holding a second merge field of the same name.
                if (zdgj.Isbiaoshi)
                {
                    // Turns on ShowAll so formatting marks are visible while the cursor-relative
                    // edits below are made.
                    setOption(true);
                    Fields fs = Selection.Fields;

                    Range rng = Selection.Range;
                    // wdFieldEmpty lets Word take the field type from the code text.
                    object type0 = WdFieldType.wdFieldEmpty;
                    object fieldCode = "XE ";
                    object keepFormat = false;

                    fs.Add(rng, ref type0, ref fieldCode, ref keepFormat); //添加到光标所在位置 

                    // The merge field is placed one character back, inside
                    // the index entry, and MoveRight below returns the cursor.
                    Selection.MoveLeft(WdUnits.wdCharacter, 1);
                    Fields fs2 = Selection.Fields;


                    Range rng2 = Selection.Range;
                    object type2 = WdFieldType.wdFieldEmpty;
                    object fieldCode2 = "MERGEFIELD \"" + lb.Name + "\"";
                    object keepFormat2 = true;

                    fs2.Add(rng2, ref type2, ref fieldCode2, ref keepFormat2); //添加到光标所在位置 


                    Selection.MoveRight(WdUnits.wdCharacter, 1);
                }

            }
        }

        /// <summary>
        /// Sets the active Word window's display options to fixed values; only ShowAll depends on
        /// the argument, and it controls whether formatting marks are shown.
        /// </summary>
        private void setOption(bool showAll)
        {
            //word2013选项配置
            Application.DisplayStatusBar = true;
            Application.ShowWindowsInTaskbar = true;
            Application.ShowStartupDialog = true;
            Application.ActiveWindow.DisplayHorizontalScrollBar = true;
            Application.ActiveWindow.DisplayVerticalScrollBar = true;
            Application.ActiveWindow.DisplayLeftScrollBar = false;
            Application.ActiveWindow.StyleAreaWidth = Application.CentimetersToPoints(0);
            Application.ActiveWindow.DisplayVerticalRuler = true;
            Application.ActiveWindow.DisplayRightRuler = false;
            Application.ActiveWindow.DisplayScreenTips = true;
            Application.ActiveWindow.View.ShowAnimation = true;
            Application.ActiveWindow.View.Draft = false;
            Application.ActiveWindow.View.WrapToWindow = false;
            Application.ActiveWindow.View.ShowPicturePlaceHolders = false;
            Application.ActiveWindow.View.ShowFieldCodes = false;
            Application.ActiveWindow.View.ShowBookmarks = false;
            Application.ActiveWindow.View.FieldShading = WdFieldShading.wdFieldShadingWhenSelected;
            Application.ActiveWindow.View.ShowTabs = true;
            Application.ActiveWindow.View.ShowSpaces = true;
            Application.ActiveWindow.View.ShowParagraphs = true;
            Application.ActiveWindow.View.ShowHyphens = true;
            Application.ActiveWindow.View.ShowHiddenText = false;
            Application.ActiveWindow.View.ShowAll = showAll;
            Application.ActiveWindow.View.ShowDrawings = true;
            Application.ActiveWindow.View.ShowObjectAnchors = false;
            Application.ActiveWindow.View.ShowTextBoundaries = false;
            Application.ActiveWindow.View.ShowHighlight = false;
            Application.ActiveWindow.View.ShowOptionalBreaks = true;
            Application.ActiveWindow.View.DisplayPageBoundaries = true;
            Application.ActiveWindow.View.DisplaySmartTags = true;
        }

        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Waits 100 milliseconds and then reloads the document through getdoc on the worker's
            // thread.
            System.Threading.Thread.Sleep(100);
            getdoc();
        }

        private void 作为图片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Label lb = (Label)ziduancontextMenuStrip.SourceControl;

            Fields fs = Selection.Fields;
            Range rng = Selection.Range;
            object type0 = WdFieldType.wdFieldEmpty;
            // The cursor move below is counted in characters of this exact code text, so changing
            // the string changes where the merge field lands.
            object fieldCode = "INCLUDEPICTURE  \"http://picture.example \"";
            object keepFormat = true;
            fs.Add(rng, ref type0, ref fieldCode, ref keepFormat); //添加到光标所在位置 

            // Field codes are shown so the cursor moves through the code text instead of the field
            // result; they are hidden again at the end.
            Application.ActiveWindow.View.ShowFieldCodes = true;




            // Steps back 18 characters in the shown code, deletes the character before the cursor,
            // and inserts the merge field at that spot.
            Selection.MoveLeft(WdUnits.wdCharacter, 18);
            Selection.TypeBackspace();
            ActiveDocument.MailMerge.Fields.Add(Selection.Range, lb.Name);
            Application.ActiveWindow.View.ShowFieldCodes = false;
        }

        private void 作为书签插入ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Label lb = (Label)ziduancontextMenuStrip.SourceControl;
            setOption(true);
            // Shows the label's Index, which is the merge field name, before the insert begins.
            MessageBox.Show(lb.Name);

            Fields fs = Selection.Fields;

            Range rng = Selection.Range;
            object type0 = WdFieldType.wdFieldEmpty;
            object fieldCode = "PAGEREF ";
            object keepFormat = false;
            // PAGEREF is inserted with no target. The cursor then moves 6 characters right, a
            // merge field named by the Index is added there, and the cursor takes one more step
            // right; both moves count characters from where Word leaves the selection after the
            // first insert.
            fs.Add(rng, ref type0, ref fieldCode, ref keepFormat); //添加到光标所在位置 

            Selection.MoveRight(WdUnits.wdCharacter, 6);
            Fields fs1 = Selection.Fields;


            Range rng1 = Selection.Range;
            object type1 = WdFieldType.wdFieldEmpty;
            object fieldCode1 = "MERGEFIELD \"" + lb.Name + "\"";
            object keepFormat1 = true;

            fs1.Add(rng1, ref type1, ref fieldCode1, ref keepFormat1); //添加到光标所在位置 


            Selection.MoveRight(WdUnits.wdCharacter, 1);
        }

        private void 作为交叉引用页码ToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

    }
}
