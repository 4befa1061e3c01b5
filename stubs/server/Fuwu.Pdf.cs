// Part of the replacement of the online service: 开通网谱, the upload of a printed book (RequestEnum.UpPdf).
// Each file comes in chunks of RequestPdfGuanli (Data/Count at offset Loader; Fileok on the last chunk, whose Hash is
// MyMd5 of the file's Base64). Dangqianye 0 is the PDF, 1..n the page images, each with its text in Dangqianneirong.
// Kept under shangchuan\{Pdfid}\ beside the service: xinxi.json (the volume's fields), yuanwen.pdf, {page}.jpg, {page}.txt.
// The first chunk with Pdfid 0 opens a new book; the answer carries its Pdfid.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using WcfService_seldarex_i;

namespace seldarex_server
{
    public partial class Fuwu
    {
        public readonly string Shangchuan = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "shangchuan");
        private readonly object pdfsuo = new object();

        partial void ZhucePdf()
        {
            chuli[RequestEnum.UpPdf] = ob => UpPdf((RequestPdfGuanli)ob);
        }

        private string UpPdf(RequestPdfGuanli rq)
        {
            if (!Youxiao(rq))
                return Daan(rq.Pdfid, 0, false, "请先登录！");
            lock (pdfsuo)
            {
                try
                {
                    if (rq.Pdfid == 0)
                        rq.Pdfid = Xinshu(rq);
                    string mulu = Path.Combine(Shangchuan, rq.Pdfid.ToString());
                    if (!Directory.Exists(mulu))
                        return Daan(rq.Pdfid, 0, false, "没有此网谱！");
                    if (rq.Dangqianye < 0)
                        return Daan(rq.Pdfid, 0, false, "页码有误！");
                    string wenjian = Path.Combine(mulu, rq.Dangqianye == 0 ? "yuanwen.pdf" : rq.Dangqianye + ".jpg");
                    string part = wenjian + ".part";
                    long you = rq.Loader == 0 || !File.Exists(part) ? 0 : new FileInfo(part).Length;
                    if (rq.Loader != you)
                        return Daan(rq.Pdfid, you, false, "续传位置不符！");
                    using (FileStream fs = new FileStream(part, rq.Loader == 0 ? FileMode.Create : FileMode.Append))
                    {
                        if (rq.Data != null)
                            fs.Write(rq.Data, 0, rq.Count);
                        you = fs.Length;
                    }
                    if (!rq.Fileok)
                        return Daan(rq.Pdfid, you, false, "");
                    if (MyMd5.GetMd5_32byte(Convert.ToBase64String(File.ReadAllBytes(part))) != rq.Hash)
                    {
                        File.Delete(part);
                        return Daan(rq.Pdfid, 0, false, "文件校验不符！");
                    }
                    File.Delete(wenjian);
                    File.Move(part, wenjian);
                    if (rq.Dangqianye > 0)
                        File.WriteAllText(Path.Combine(mulu, rq.Dangqianye + ".txt"), rq.Dangqianneirong ?? "");
                    return Daan(rq.Pdfid, you, true, "");
                }
                catch (Exception ex)
                {
                    return Daan(rq.Pdfid, 0, false, ex.Message);
                }
            }
        }

        private long Xinshu(RequestPdfGuanli rq)
        {
            Directory.CreateDirectory(Shangchuan);
            long id = Directory.GetDirectories(Shangchuan).Select(d => { long n; return long.TryParse(Path.GetFileName(d), out n) ? n : 0; })
                .DefaultIfEmpty(0).Max() + 1;
            string mulu = Path.Combine(Shangchuan, id.ToString());
            Directory.CreateDirectory(mulu);
            File.WriteAllText(Path.Combine(mulu, "xinxi.json"), new JavaScriptSerializer().Serialize(new
            {
                rq.Username, rq.Zhupuid, rq.Juanming, rq.Shupai, rq.Pdfs, rq.Zongyema, rq.Fengmian,
                rq.Chushihuayema, rq.Muluyema, rq.Zhengwenyema, rq.Suoyinyema
            }));
            return id;
        }

        private static string Daan(long pdfid, long loader, bool fileok, string tishi)
        {
            return new JavaScriptSerializer().Serialize(new Dictionary<string, object>
            {
                { "Pdfid", pdfid }, { "Loader", loader }, { "Fileok", fileok }, { "tishi", tishi }
            });
        }
    }
}
