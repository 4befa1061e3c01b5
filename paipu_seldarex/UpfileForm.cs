/*
 * Drives a PDF upload. The start button checks the input on the UI thread, then a background
 * thread turns every page into a JPEG, collects each page's text, runs recognition on pages
 * without text, and sends the PDF followed by each page in chunks. Jiancha must run first because
 * it fills pdfpath and Pdfguanli, which the thread then reads. One request object is changed for
 * every chunk, so the Pdfid returned by the service carries into all later requests. The thread
 * touches the UI only through Xianshi or BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using paipu_seldarex.upzhupupdf;
using WcfService_seldarex_i;

namespace paipu_seldarex
{
    /// <summary>
    /// 开通网谱：PDF各页转为图片并取得文字（无文字的页用文字识别），再分块上传PDF与各页
    /// </summary>
    public partial class UpfileForm : Form
    {
        /// <summary>
        /// Chunk size for uploads, 65536 bytes; a 150000-byte file goes out as 65536, 65536 and
        /// 18928 bytes.
        /// </summary>
        private const int Kuai = 64 * 1024;
        /// <summary>
        /// Set by Jiancha on the UI thread and read afterwards by the upload thread.
        /// </summary>
        private string pdfpath;
        /// <summary>
        /// Total bytes to send: the PDF size plus every page image; it is the divisor for the
        /// upload percentage.
        /// </summary>
        private long zongzijie;
        /// <summary>
        /// Bytes sent so far across all files; reset to zero before the PDF goes out.
        /// </summary>
        private long yifa;

        /// <summary>
        /// Built by Jiancha; Fasong then overwrites its page, data, hash and Pdfid fields for each
        /// chunk.
        /// </summary>
        internal RequestPdfGuanli Pdfguanli { get; private set; }

        public UpfileForm()
        {
            InitializeComponent();
        }

        private void UpfileForm_Load(object sender, EventArgs e)
        {
            try
            {
                // An empty list leaves the combo unbound, and any failure is shown in the hint
                // label rather than stopping the form.
                DataTable dt = ZhupuCreate.Zhupulist();
                if (dt.Rows.Count == 0)
                {
                    return;
                }
                zhupucomboBox.DisplayMember = "puming";
                zhupucomboBox.ValueMember = "zhupuid";
                zhupucomboBox.DataSource = dt;
            }
            catch (Exception error)
            {
                tishilabel.Text = error.Message;
            }
        }

        private void xuanzebutton_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "PDF文件|*.pdf";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                pdftextBox.Text = openFileDialog1.FileName;
            }
        }

        private void kaishibutton_Click(object sender, EventArgs e)
        {
            // Jiancha returns null when the input is valid, which also clears the hint label.
            string tishi = Jiancha();
            tishilabel.Text = tishi ?? string.Empty;
            if (tishi != null)
            {
                return;
            }
            // Stays disabled until the thread reports its result, so only one upload runs at a
            // time; as a background thread it does not keep the process alive.
            kaishibutton.Enabled = false;
            new Thread(Zhuanhuan) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 所填无误时填好Pdfguanli并返回null，否则返回提示
        /// </summary>
        private string Jiancha()
        {
            // Stored for Zhuanhuan; an empty or missing path returns here before the PDF is
            // opened.
            pdfpath = pdftextBox.Text.Trim();
            if (pdfpath.Length == 0 || !File.Exists(pdfpath))
            {
                return "请选择PDF文件！";
            }
            if (juanmingtextBox.Text.Trim().Length == 0)
            {
                return "请填写卷名！";
            }
            int zong;
            try
            {
                // Opens the PDF only to count its pages; an error while opening becomes the hint
                // text.
                PdfToImg pti = new PdfToImg(pdfpath);
                zong = pti.Pages();
                pti.Dispose();
            }
            catch (Exception ex)
            {
                return ex.Message;
            }
            zongyemalabel.Text = "总页数：" + zong;
            // The controls already enforce a minimum of 1, so only the upper bound is checked
            // here; with 10 pages, a value of 11 is rejected.
            foreach (NumericUpDown n in new[] { fengmiannumericUpDown, chushihuanumericUpDown, mulunumericUpDown, zhengwennumericUpDown, suoyinnumericUpDown })
            {
                if (n.Value > zong)
                {
                    return "页码超出PDF的页数（共" + zong + "页）！";
                }
            }
            // Fengmian is sent as text, while the other page numbers are sent as integers.
            Pdfguanli = new RequestPdfGuanli
            {
                Requestenum = RequestEnum.UpPdf,
                Sessionid = ConSer.conser.userdata.Sessionid,
                Username = ConSer.conser.userdata.username,
                Zhupuid = Convert.ToInt32(zhupucomboBox.SelectedValue),
                Juanming = juanmingtextBox.Text.Trim(),
                Shupai = shupaicheckBox.Checked,
                Pdfs = (int)pdfsnumericUpDown.Value,
                Fengmian = fengmiannumericUpDown.Value.ToString(),
                Chushihuayema = (int)chushihuanumericUpDown.Value,
                Muluyema = (int)mulunumericUpDown.Value,
                Zhengwenyema = (int)zhengwennumericUpDown.Value,
                Suoyinyema = (int)suoyinnumericUpDown.Value,
                Zongyema = zong,
            };
            return null;
        }

        private void Zhuanhuan()
        {
            string jieguo = "上传完毕！";
            try
            {
                RequestPdfGuanli rq = Pdfguanli;
                PdfToImg pti = new PdfToImg(pdfpath) { Zhupuid = rq.Zhupuid, Pdfs = rq.Pdfs };
                pti.Ondangqian += (ye, map) => Xianshi("正在转换第" + ye + "/" + rq.Zongyema + "页为图片。", ye, rq.Zongyema, map);
                // Converts pages 1 to Zongyema; tu[i - 1] holds the image path for page i, and
                // each rendered page is previewed through Ondangqian.
                List<string> tu = pti.Pdf2Image(1, rq.Zongyema, ImageFormat.Jpeg);
                pti.Dispose();
                PdfToText ptt = new PdfToText();
                ptt.Onpdftotext += (tishi, ye, zong) => Xianshi(tishi, ye, zong, null);
                // Page text keyed by page number; pages that are missing or blank here are
                // recognized from their images below.
                Dictionary<int, string> wenzi = ptt.GetPdftext(pdfpath);
                PicToTxt ptx = new PicToTxt();
                zongzijie = new FileInfo(pdfpath).Length;
                for (int i = 1; i <= rq.Zongyema; i++)
                {
                    // Added before the skip, so every image counts toward the total whether or not
                    // it needs recognition.
                    zongzijie += new FileInfo(tu[i - 1]).Length;
                    string s;
                    if (wenzi.TryGetValue(i, out s) && s.Trim().Length > 0)
                    {
                        continue;
                    }
                    Xianshi("正在识别第" + i + "页的文字。", i, rq.Zongyema, null);
                    // Reads the file into memory first so the Bitmap does not keep the image file
                    // open.
                    using (Bitmap b = new Bitmap(new MemoryStream(File.ReadAllBytes(tu[i - 1]))))
                    {
                        wenzi[i] = ptx.GetTxt(b, rq.Shupai);
                    }
                }
                ptx.Dispose();
                yifa = 0;
                // The PDF goes first as page 0; its reply supplies the Pdfid that the page uploads
                // carry.
                Fasong(rq, 0, File.ReadAllBytes(pdfpath), string.Empty);
                for (int i = 1; i <= rq.Zongyema; i++)
                {
                    Fasong(rq, i, File.ReadAllBytes(tu[i - 1]), wenzi[i]);
                }
            }
            catch (Exception ex)
            {
                // Any failure, including an error reported by the service, stops the remaining
                // uploads and is shown to the user.
                jieguo = "出错：" + ex.Message;
            }
            try
            {
                // Runs on the UI thread; if the form is gone, BeginInvoke throws
                // InvalidOperationException, which is ignored.
                BeginInvoke(new Action(() =>
                {
                    tishilabel.Text = jieguo;
                    kaishibutton.Enabled = true;
                }));
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// 分块上传一个文件：第0页为PDF，其余为页的图片与文字；最后一块带Fileok，服务据Hash校验
        /// </summary>
        private void Fasong(RequestPdfGuanli rq, int ye, byte[] bts, string neirong)
        {
            rq.Dangqianye = ye;
            rq.Dangqianneirong = neirong;
            // The hash covers the whole file and is computed once, before any chunk is sent.
            rq.Hash = MyMd5.GetMd5_32byte(Convert.ToBase64String(bts));
            // A do-while loop, so an empty file still sends one zero-length chunk marked Fileok.
            long loader = 0;
            do
            {
                int n = (int)Math.Min(Kuai, bts.Length - loader);
                rq.Data = new byte[n];
                Array.Copy(bts, loader, rq.Data, 0, n);
                rq.Count = n;
                rq.Loader = loader;
                // True only for the last chunk; for 150000 bytes, that is the third chunk, at
                // offset 131072.
                rq.Fileok = loader + n == bts.Length;
                Dictionary<string, object> da = JsonHelper.JsonDeserialize<Dictionary<string, object>>(ConSer.conser.ReturnGetSerJson(rq));
                // A non-empty tishi from the service ends the upload by throwing back to
                // Zhuanhuan.
                if ((string)da["tishi"] != string.Empty)
                {
                    throw new Exception((string)da["tishi"]);
                }
                // Kept in rq, so later chunks and later pages refer to the same record.
                rq.Pdfid = Convert.ToInt64(da["Pdfid"]);
                loader += n;
                yifa += n;
                // Percentage of all bytes; with zongzijie 5000000 and yifa 1000000 the bar shows
                // 20 of 100.
                Xianshi("正在上传" + (ye == 0 ? "PDF" : "第" + ye + "页") + "。", (int)(yifa * 100 / zongzijie), 100, null);
            }
            while (loader < bts.Length);
            // Drops the last chunk buffer from the shared request.
            rq.Data = null;
        }

        /// <summary>
        /// Called from the worker thread; zuida 0 leaves the progress bar unchanged, and zhi is
        /// clamped to zuida.
        /// </summary>
        private void Xianshi(string tishi, int zhi, int zuida, Bitmap map)
        {
            try
            {
                BeginInvoke(new Action(() =>
                {
                    tishilabel.Text = tishi;
                    if (zuida > 0)
                    {
                        jinduprogressBar.Maximum = zuida;
                        jinduprogressBar.Value = Math.Min(zhi, zuida);
                    }
                    if (map != null)
                    {
                        // The picture box takes ownership of map, and the previous image is
                        // disposed before it is replaced.
                        if (yemapictureBox.Image != null)
                        {
                            yemapictureBox.Image.Dispose();
                        }
                        yemapictureBox.Image = map;
                    }
                }));
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
