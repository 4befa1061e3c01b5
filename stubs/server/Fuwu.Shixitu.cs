// Part of the replacement of the online service: the lineage chart's data. GetShixituData answers the start
// person and Leve generations of descendants from the renwu table (with the lianpuid of their genealogy);
// GetLastDicLv answers a person's shishu and biaoshi when both are set (an empty biaoshi is unset).
using System.Collections.Generic;
using System.Data;
using System.Linq;
using WcfService_seldarex_i;

namespace seldarex_server
{
    public partial class Fuwu
    {
        partial void ZhuceShixitu()
        {
            chuli[RequestEnum.GetShixituData] = ob => ShixituData((RequestShixituData)ob);
            chuli[RequestEnum.GetLastDicLv] = ob => LastDicLv((RequestShixituShishu)ob);
        }

        private string ShixituData(RequestShixituData r)
        {
            if (!Youxiao(r)) return "[]";
            lock (Shuju.Suo)
            {
                DataTable renwu = Shuju["renwu"];
                DataTable dt = renwu.Clone();
                dt.Columns.Add("lianpuid", typeof(int));
                List<DataRow> ceng = renwu.Select().Where(c => c["usernameid"].Equals(r.Usernameid)).ToList();
                for (int i = 0; ceng.Count > 0; i++)
                {
                    foreach (DataRow dr in ceng)
                    {
                        DataRow n = dt.Rows.Add(dr.ItemArray);
                        DataRow pu = Shuju["zhupu"].Select().FirstOrDefault(z => z["zhupuid"].Equals(dr["zhupuid"]));
                        if (pu != null) n["lianpuid"] = pu["lianpuid"];
                    }
                    if (i == r.Leve) break;
                    HashSet<long> ids = new HashSet<long>(ceng.Select(c => (long)c["usernameid"]));
                    ceng = renwu.Select().Where(c => c["upid"] != System.DBNull.Value && ids.Contains((long)c["upid"])).ToList();
                }
                return DttoJson.Dtb2Json(dt);
            }
        }

        private string LastDicLv(RequestShixituShishu r)
        {
            if (!Youxiao(r)) return "[]";
            lock (Shuju.Suo)
            {
                DataTable dt = new DataTable();
                dt.Columns.Add("shishu", typeof(int));
                dt.Columns.Add("biaoshi", typeof(string));
                DataRow dr = Shuju["renwu"].Select().FirstOrDefault(c => c["usernameid"].Equals(r.Usernameid));
                if (dr != null && dr["shishu"] != System.DBNull.Value && dr["biaoshi"].ToString() != string.Empty)
                {
                    dt.Rows.Add(dr["shishu"], dr["biaoshi"]);
                }
                return DttoJson.Dtb2Json(dt);
            }
        }
    }
}
