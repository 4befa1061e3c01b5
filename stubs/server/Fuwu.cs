// Part of the replacement of the online service: Iser itself. Sign-in checks the users table; GetSerJson
// turns the bytes back into the request and answers by its Requestenum through the handlers that the
// partial files register (an unknown one gets an empty JSON array).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using WcfService_seldarex_i;

namespace seldarex_server
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public partial class Fuwu : Iser
    {
        public Shuju Shuju { get; private set; }
        private readonly Dictionary<RequestEnum, Func<Iobj, string>> chuli = new Dictionary<RequestEnum, Func<Iobj, string>>();
        /// <summary>
        /// 在线用户的会话与回调
        /// </summary>
        public readonly Dictionary<string, string> Huihua = new Dictionary<string, string>();
        public readonly Dictionary<string, Icli> Huidiao = new Dictionary<string, Icli>();

        public Fuwu(Shuju shuju)
        {
            Shuju = shuju;
            ZhuceShixitu();
            ZhuceZhupu();
            ZhuceLianxi();
            ZhucePdf();
        }
        partial void ZhuceShixitu();
        partial void ZhuceZhupu();
        partial void ZhuceLianxi();
        partial void ZhucePdf();

        public void xintiao()
        {
        }

        public UserData UserLogin(UserData ud)
        {
            DataRow user;
            lock (Shuju.Suo)
            {
                user = Shuju["users"].Select().FirstOrDefault(r => (string)r["username"] == ud.username);
            }
            ud.Ispass = false;
            if (user == null)
            {
                ud.tishi = "用户名不存在！";
                return ud;
            }
            if ((string)user["password"] != ud.password)
            {
                ud.tishi = "密码错误！";
                return ud;
            }
            ud.Ispass = true;
            ud.Sessionid = Guid.NewGuid().ToString("N");
            ud.tishi = "登录成功";
            lock (Huihua)
            {
                Huihua[ud.username] = ud.Sessionid;
                if (OperationContext.Current != null)
                {
                    Huidiao[ud.username] = OperationContext.Current.GetCallbackChannel<Icli>();
                }
            }
            return ud;
        }

        /// <summary>
        /// 请求的会话是否为该用户登录时所得
        /// </summary>
        private bool Youxiao(RequestBase request)
        {
            string sessionid;
            lock (Huihua)
            {
                return request.Username != null && Huihua.TryGetValue(request.Username, out sessionid) && sessionid == request.Sessionid;
            }
        }

        public string GetSerJson(byte[] bts)
        {
            object ob = Obj2Byt.BytesToObject(bts);
            RequestBase request = ob is TiliPaipuForSer ? ((TiliPaipuForSer)ob).Requestbase : ob as RequestBase;
            Func<Iobj, string> f;
            if (request == null || !chuli.TryGetValue(request.Requestenum, out f))
            {
                return "[]";
            }
            return f((Iobj)ob);
        }
    }
}
