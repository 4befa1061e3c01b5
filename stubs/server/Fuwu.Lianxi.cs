// Part of the replacement of the online service: messages between users (table lianxi, pushed to the
// recipient through its callback channel when it is connected), message history, user info and contacts.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Web.Script.Serialization;
using WcfService_seldarex_i;

namespace seldarex_server
{
    public partial class Fuwu
    {
        /// <summary>
        /// 每次取历史消息的条数
        /// </summary>
        public const int LishiTiaoshu = 10;

        partial void ZhuceLianxi()
        {
            chuli[RequestEnum.SendLianxi] = ob => SendLianxi((RequestSendLianxi)ob);
            chuli[RequestEnum.GetLianxiLishi] = ob => GetLianxiLishi((RequestGetLianxiLishi)ob);
            chuli[RequestEnum.Getuser] = ob => Getuser((RequestGetuser)ob);
            chuli[RequestEnum.GetLianxiren] = ob => GetLianxiren((RequestBase)ob);
        }

        private string SendLianxi(RequestSendLianxi request)
        {
            if (!Youxiao(request)) return "[]";
            DataTable lianxi = Shuju["lianxi"];
            DataTable xin = lianxi.Clone();
            List<LianxiBase> tuisong = new List<LianxiBase>();
            lock (Shuju.Suo)
            {
                long msgid = lianxi.Rows.Count == 0 ? 0 : lianxi.Select().Max(r => (long)r["msgid"]);
                int shijian = (int)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
                foreach (LianxiBase lb in request.LianxiBase)
                {
                    if (string.IsNullOrEmpty(lb.Content) || string.IsNullOrEmpty(lb.ToUserName)) continue;
                    lb.Msgid = ++msgid;
                    lb.FromUserName = request.Username;
                    lb.CreateTime = shijian;
                    lb.IsSended = true;
                    lb.IsYuedued = false;
                    lianxi.Rows.Add(lb.Msgid, lb.FromUserName, lb.ToUserName, lb.Content, lb.CreateTime, false);
                    xin.ImportRow(lianxi.Rows[lianxi.Rows.Count - 1]);
                    tuisong.Add(lb);
                }
            }
            Shuju.Save();
            foreach (LianxiBase lb in tuisong)
            {
                Icli cli;
                lock (Huihua)
                {
                    Huidiao.TryGetValue(lb.ToUserName, out cli);
                }
                if (cli == null || ((ICommunicationObject)cli).State != CommunicationState.Opened) continue;
                ReceiveRecLianxi rec = new ReceiveRecLianxi
                {
                    Receiveenum = ReceiveEnum.RecLianxi,
                    Username = lb.ToUserName,
                    LianxiBase = lb,
                };
                try
                {
                    cli.ReceiveSer(Obj2Byt.ObjectToBytes(rec));
                }
                catch (Exception)
                {
                }
            }
            return DttoJson.Dtb2Json(xin);
        }

        /// <summary>
        /// 两人之间msgid小于Starid（为0时不限）的最近若干条，按msgid升序
        /// </summary>
        private string GetLianxiLishi(RequestGetLianxiLishi request)
        {
            if (!Youxiao(request)) return "[]";
            DataTable dt = Shuju["lianxi"].Clone();
            lock (Shuju.Suo)
            {
                var rows = Shuju["lianxi"].Select()
                    .Where(r => ((string)r["fromuser"] == request.Username0 && (string)r["touser"] == request.Username1)
                             || ((string)r["fromuser"] == request.Username1 && (string)r["touser"] == request.Username0))
                    .Where(r => request.Starid <= 0 || (long)r["msgid"] < request.Starid)
                    .OrderByDescending(r => (long)r["msgid"]).Take(LishiTiaoshu).Reverse();
                foreach (DataRow r in rows) dt.ImportRow(r);
            }
            return DttoJson.Dtb2Json(dt);
        }

        private string Getuser(RequestGetuser request)
        {
            if (!Youxiao(request)) return "{}";
            DataRow user;
            lock (Shuju.Suo)
            {
                user = Shuju["users"].Select().FirstOrDefault(r => (string)r["username"] == request.Getusername);
            }
            if (user == null) return "{}";
            Icli cli;
            lock (Huihua)
            {
                Huidiao.TryGetValue(request.Getusername, out cli);
            }
            LianxiUserBase lub = new LianxiUserBase
            {
                username = (string)user["username"],
                xingming = user["xingming"] as string ?? "",
                dizhi = user["dizhi"] as string ?? "",
                tel = user["tel"] as string ?? "",
                Online = cli != null && ((ICommunicationObject)cli).State == CommunicationState.Opened,
            };
            return new JavaScriptSerializer().Serialize(lub);
        }

        private string GetLianxiren(RequestBase request)
        {
            if (!Youxiao(request)) return "[]";
            DataTable dt = Shuju["lianxiren"].Clone();
            lock (Shuju.Suo)
            {
                foreach (DataRow r in Shuju["lianxiren"].Select().Where(r => (string)r["username"] == request.Username)) dt.ImportRow(r);
            }
            return DttoJson.Dtb2Json(dt);
        }
    }
}
