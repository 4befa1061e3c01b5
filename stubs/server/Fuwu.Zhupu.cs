// Part of the replacement of the online service: a book's data for typesetting from online data
// (what ZhupuDataSetup sends, the list of books, and the typesetting request TiliPaipuForSer).
using System.Collections.Generic;
using System.Data;
using System.Linq;
using WcfService_seldarex_i;

namespace seldarex_server
{
    public partial class Fuwu
    {
        partial void ZhuceZhupu()
        {
            chuli[RequestEnum.Parsebase] = ob => Parsebase((RequestPaipuBase)ob);
            chuli[RequestEnum.chamingzhi] = ob => Chamingzhi((RequestPaipuChamingzhi)ob);
            chuli[RequestEnum.AddKaiji] = ob => AddKaiji((RequestTilizhupuAdd)ob);
            chuli[RequestEnum.GetKaijilist] = ob => Kaijilist((RequestTilizhupuAdd)ob);
            chuli[RequestEnum.EditKaiji] = ob => EditKaiji((RequestTilizhupuUpdata)ob);
            chuli[RequestEnum.DelKaiji] = ob => DelKaiji((RequestTilizhupuUpdata)ob, false);
            chuli[RequestEnum.DelAllKaiju] = ob => DelKaiji((RequestTilizhupuUpdata)ob, true);
            chuli[RequestEnum.GetZhupulist] = ob => { lock (Shuju.Suo) return DttoJson.Dtb2Json(Shuju["zhupu"]); };
            chuli[RequestEnum.Paipu] = ob => Paipu((TiliPaipuForSer)ob);
        }

        private DataRow Zhupu(int zhupuid, int lianpuid)
        {
            return Shuju["zhupu"].Select().FirstOrDefault(r => (int)r["zhupuid"] == zhupuid && (int)r["lianpuid"] == lianpuid);
        }

        private DataRow Ren(int zhupuid, long usernameid)
        {
            return Shuju["renwu"].Select().FirstOrDefault(r => (int)r["zhupuid"] == zhupuid && (long)r["usernameid"] == usernameid);
        }

        private string Fuqin(DataRow ren)
        {
            DataRow fu = Ren((int)ren["zhupuid"], (long)ren["upid"]);
            return fu == null ? string.Empty : fu["mingzhi"].ToString();
        }

        /// <summary>
        /// 本人及其子孙，按先序（兄弟按paixu），daishu代（0为全部）
        /// </summary>
        private List<DataRow> Zisun(DataRow ren, int daishu)
        {
            List<DataRow> list = new List<DataRow> { ren };
            if (daishu == 1) return list;
            foreach (DataRow zi in Shuju["renwu"].Select().Where(r => (int)r["zhupuid"] == (int)ren["zhupuid"] && (long)r["upid"] == (long)ren["usernameid"])
                .OrderBy(r => (int)r["paixu"]).ThenBy(r => (long)r["usernameid"]))
            {
                list.AddRange(Zisun(zi, daishu == 0 ? 0 : daishu - 1));
            }
            return list;
        }

        private string Parsebase(RequestPaipuBase rq)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("puming");
            dt.Columns.Add("shishu", typeof(int));
            lock (Shuju.Suo)
            {
                DataRow z = Zhupu(rq.Zhupuid, rq.Lianpuid);
                if (z != null) dt.Rows.Add(z["puming"], z["shishu"]);
            }
            return DttoJson.Dtb2Json(dt);
        }

        private string Chamingzhi(RequestPaipuChamingzhi rq)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("usernameid", typeof(long));
            dt.Columns.Add("名字");
            dt.Columns.Add("世数", typeof(int));
            dt.Columns.Add("父亲");
            lock (Shuju.Suo)
            {
                if (Zhupu(rq.Zhupuid, rq.Lianpuid) == null) return "[]";
                foreach (DataRow r in Shuju["renwu"].Select().Where(r => (int)r["zhupuid"] == rq.Zhupuid
                    && r["mingzhi"].ToString().Contains(rq.Mingzhi ?? string.Empty)
                    && (rq.Shishu == 0 || (int)r["shishu"] == rq.Shishu))
                    .OrderBy(r => (int)r["shishu"]).ThenBy(r => (long)r["usernameid"]))
                {
                    dt.Rows.Add(r["usernameid"], r["mingzhi"], r["shishu"], Fuqin(r));
                }
            }
            return DttoJson.Dtb2Json(dt);
        }

        private IEnumerable<DataRow> Kaijizu(int zhupuid, int lianpuid)
        {
            return Shuju["kaijizu"].Select().Where(r => (int)r["zhupuid"] == zhupuid && (int)r["lianpuid"] == lianpuid).OrderBy(r => (int)r["id"]);
        }

        /// <summary>
        /// 开基祖行：kaijizu的字段加本人的世数、父亲和支系人数
        /// </summary>
        private string Kaijihang(IEnumerable<DataRow> rows)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("id", typeof(int));
            dt.Columns.Add("dingyishishu", typeof(int));
            dt.Columns.Add("fuqin");
            dt.Columns.Add("mingzhi");
            dt.Columns.Add("rupudaishu", typeof(int));
            dt.Columns.Add("shishudanwei");
            dt.Columns.Add("usernameid", typeof(long));
            dt.Columns.Add("shishu", typeof(int));
            dt.Columns.Add("renshu", typeof(int));
            foreach (DataRow k in rows)
            {
                DataRow ren = Ren((int)k["zhupuid"], (long)k["usernameid"]);
                if (ren == null) continue;
                dt.Rows.Add(k["id"], k["dingyishishu"], Fuqin(ren), ren["mingzhi"], k["rupudaishu"], k["shishudanwei"],
                    k["usernameid"], ren["shishu"], Zisun(ren, 0).Count);
            }
            return DttoJson.Dtb2Json(dt);
        }

        private string Kaijilist(RequestTilizhupuAdd rq)
        {
            lock (Shuju.Suo)
            {
                return Kaijihang(Kaijizu(rq.Zhupuid, rq.Lianpuid).ToList());
            }
        }

        private string AddKaiji(RequestTilizhupuAdd rq)
        {
            lock (Shuju.Suo)
            {
                DataRow ren = Ren(rq.Zhupuid, rq.Usernameid);
                if (ren == null || Zhupu(rq.Zhupuid, rq.Lianpuid) == null
                    || Kaijizu(rq.Zhupuid, rq.Lianpuid).Any(r => (long)r["usernameid"] == rq.Usernameid))
                {
                    return "[]";
                }
                DataTable kj = Shuju["kaijizu"];
                int id = kj.Rows.Count == 0 ? 1 : kj.Select().Max(r => (int)r["id"]) + 1;
                DataRow k = kj.Rows.Add(id, rq.Zhupuid, rq.Lianpuid, rq.Usernameid, ren["shishu"], "世", 0);
                Shuju.Save();
                return Kaijihang(new[] { k });
            }
        }

        private string EditKaiji(RequestTilizhupuUpdata rq)
        {
            KaijiZhuBase kb = rq.kaijizhubase;
            lock (Shuju.Suo)
            {
                DataRow k = Kaijizu(rq.Zhupuid, rq.Lianpuid).FirstOrDefault(r => (int)r["id"] == kb.Baseid);
                if (k == null || kb.Dingyishishu < 1 || kb.Rupudaishu < 0 || !new[] { "世", "传", "代" }.Contains(kb.Shishudanwei))
                {
                    return "false";
                }
                k["dingyishishu"] = kb.Dingyishishu;
                k["shishudanwei"] = kb.Shishudanwei;
                k["rupudaishu"] = kb.Rupudaishu;
                Shuju.Save();
            }
            return "true";
        }

        private string DelKaiji(RequestTilizhupuUpdata rq, bool quanbu)
        {
            lock (Shuju.Suo)
            {
                List<DataRow> rows = Kaijizu(rq.Zhupuid, rq.Lianpuid).Where(r => quanbu || (int)r["id"] == rq.kaijizhubase.Baseid).ToList();
                if (!quanbu && rows.Count == 0) return "false";
                foreach (DataRow r in rows) Shuju["kaijizu"].Rows.Remove(r);
                Shuju.Save();
            }
            return "true";
        }

        /// <summary>
        /// 排谱数据包：每个开基祖的digui_down_、整理表_，及paipu_kaijizhubase。世数从Dingyishishu起算，取Rupudaishu代（0为全部）
        /// </summary>
        private string Paipu(TiliPaipuForSer ser)
        {
            if (!Youxiao(ser.Requestbase)) return "{}";
            DataSet ds = new DataSet();
            DataTable jb = ds.Tables.Add("paipu_kaijizhubase");
            jb.Columns.Add("id", typeof(int));
            jb.Columns.Add("usernameid", typeof(long));
            jb.Columns.Add("dingyishishu", typeof(int));
            List<Zhiduan> zhiduan = new AccZhiduanClass().Zhiduanlist.Where(z => z.Index != "usernameid").ToList();
            lock (Shuju.Suo)
            {
                foreach (KaijiZhuBase kb in ser.Tilizhupu.KaijizuList)
                {
                    DataRow kaiji = Ren(ser.Tilizhupu.Zhupuid, kb.Usernameid);
                    if (kaiji == null || ds.Tables.Contains("digui_down_" + kb.Usernameid)) continue;
                    jb.Rows.Add((int)kb.Baseid, kb.Usernameid, kb.Dingyishishu);
                    DataTable dd = ds.Tables.Add("digui_down_" + kb.Usernameid);
                    dd.Columns.Add("id", typeof(int));
                    dd.Columns.Add("shishuint", typeof(int));
                    dd.Columns.Add("usernameid", typeof(long));
                    dd.Columns.Add("upusernameid", typeof(long));
                    dd.Columns.Add("paixu");
                    dd.Columns.Add("mingzhi");
                    dd.Columns.Add("shishu");
                    DataTable zl = ds.Tables.Add("整理表_" + kb.Usernameid);
                    zl.Columns.Add("id", typeof(int));
                    zl.Columns.Add("usernameid", typeof(long));
                    foreach (Zhiduan z in zhiduan)
                    {
                        zl.Columns.Add(z.Index, z.Type.StartsWith("decimal") ? typeof(long) : typeof(string)).DefaultValue = z.Type.StartsWith("decimal") ? (object)0L : string.Empty;
                    }
                    int id = 0;
                    foreach (DataRow r in Zisun(kaiji, kb.Rupudaishu))
                    {
                        id++;
                        int shishuint = kb.Dingyishishu + (int)r["shishu"] - (int)kaiji["shishu"];
                        string shishu = NumAndCh.NumToChinese(shishuint.ToString()) + kb.Shishudanwei;
                        dd.Rows.Add(id, shishuint, r["usernameid"], r["upid"], r["paixu"].ToString(), r["mingzhi"], shishu);
                        DataRow z = zl.NewRow();
                        z["id"] = id;
                        z["usernameid"] = r["usernameid"];
                        z["世数"] = shishu;
                        z["名"] = r["mingzhi"];
                        z["父亲注释"] = Fuqin(r);
                        z["upid"] = r["upid"];
                        zl.Rows.Add(z);
                    }
                }
            }
            return DttoJson.DataSetToJson(ds);
        }
    }
}
