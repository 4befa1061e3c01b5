/*
 * Prepares an Access family-tree database for typesetting by building per-layout working tables,
 * then stores the settings package itself back into the database. ZhengliAcc.Strat reads the
 * layout type from the shared TiliPaipuForCli package. It then hands the work to ZhengliAccOushi
 * or ZhengliAccShushi, or builds heading tables for the 递归式 and 混合式 layouts, and relays every
 * progress ZhuangTai through its own OnzhengliAcc event. ZhengliAccOushi works per record of
 * Tilizhupu.KaijizuList: ReadTable cuts the descendant table digui_down_<id> into windows of
 * Banmian generations, lays them out as rows of 欧式表_<id> and records merge data in 欧式合并_<id>.
 * InsertFenjie then splits those rows into ranges in 欧式拆分_<id>, so it must run after ReadTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WcfService_seldarex_i;
using System.Data;

namespace paipu_seldarex
{
    /// <summary>
    /// Strat reads everything from Tilipaipuforcli, including the Access file path Accpath, so the
    /// package must be assigned before Strat is called.
    /// </summary>
    class ZhengliAcc
    {
        /// <summary>
        /// Until assigned, this holds an empty new package.
        /// </summary>
        private TiliPaipuForCli tilipaipuforcli = new TiliPaipuForCli();
        /// <summary>
        /// 获取整理后的数据包：TiliPaipuForCli
        /// </summary>
        public TiliPaipuForCli Tilipaipuforcli
        {
            get { return tilipaipuforcli; }
            set { tilipaipuforcli = value; }
        }
        /// <summary>
        /// 整理委托
        /// </summary>
        /// <param name="zhuangtai"></param>
        public delegate void onzhengliAcc(ZhuangTai zhuangtai);
        /// <summary>
        /// 整理事件
        /// </summary>
        public event onzhengliAcc OnzhengliAcc;
        /// <summary>
        /// 开始整理
        /// </summary>
        public void Strat()
        {
            // Progress messages are sent only when a handler is attached; without one the work
            // still runs.
            if (OnzhengliAcc != null)
            {
                ZhuangTai zt = new ZhuangTai();
                zt.Tishi = "正在作排谱前的数据包整理……";
                OnzhengliAcc(zt);
            }
            //根据类型开始整理不同模式
            switch (this.Tilipaipuforcli.Tiliandstyle.Tilidata.Tili)
            {
                case TiliEnum.欧式:
                    //如果是欧式，开始整理
                    ZhengliAccOushi os = new ZhengliAccOushi(this.Tilipaipuforcli);
                    // The sub-organizer's messages are relayed through os_OnzhengliAcc, so callers
                    // only subscribe to this class.
                    os.OnzhengliAcc += new ZhengliAccOushi.onzhengliAcc(os_OnzhengliAcc);
                    os.Star();
                    break;
                case TiliEnum.苏式:
                    ZhengliAccShushi ss = new ZhengliAccShushi(this.Tilipaipuforcli);
                    // The 苏式 organizer is hooked to the same relay handler.
                    ss.OnzhengliAcc += new ZhengliAccOushi.onzhengliAcc(os_OnzhengliAcc);
                    ss.Star();
                    break;
                default:
                    // The heading builder returns at once unless the layout is 递归式 or 混合式, so any
                    // other layout gets no working tables here.
                    setmulusFordiguiAndhunhe();
                    break;
            }
            //排版整理数据包生成完毕后，将数据保存到acc
            SaveTiliToAcc();
            // Ok is set only on this last message, after the package has been saved to the
            // database.
            if (OnzhengliAcc != null)
            {
                ZhuangTai zt = new ZhuangTai();
                zt.Ok = true;
                zt.Tishi = "本地数据包数据已经完成了默认整理。如需要更高级的自定义整理，可以在排版面板进入高级操作！";
                OnzhengliAcc(zt);
            }
        }
        /// <summary>
        /// 整理事件传递
        /// </summary>
        /// <param name="zhuangtai"></param>
        private void os_OnzhengliAcc(ZhuangTai zhuangtai)
        {
            // Passes a sub-organizer's status object on unchanged.
            if (OnzhengliAcc != null)
            {
                OnzhengliAcc(zhuangtai);
            }
        }

        /// <summary>
        /// 为每个start建立整理标题表
        /// </summary>
        private void setmulusFordiguiAndhunhe()
        {
            //目录只适合递归和混合
            if ((this.Tilipaipuforcli.Tiliandstyle.Tilidata.Tili != TiliEnum.递归式)
                && (this.Tilipaipuforcli.Tiliandstyle.Tilidata.Tili != TiliEnum.混合式))
            {
                return;
            }
            // One heading table, biaoti_diguiHunhe_<usernameid>, is built for each row of
            // paipu_kaijizhubase in id order. A single connection serves all rows and is closed at
            // the end or on the early return below.
            AccessDb db = new AccessDb(this.Tilipaipuforcli.Accpath);
            DataTable dt = db.SelectToDataTable("select * from paipu_kaijizhubase order by id");
            foreach (DataRow dr in dt.Rows)
            {
                string zhengliname = "biaoti_diguiHunhe_" + dr["usernameid"].ToString();
                //先建表
                if (OnzhengliAcc != null)
                {
                    ZhuangTai zt = new ZhuangTai();
                    zt.Tishi = "【" + zhengliname + "】标题数据整理中……";
                    OnzhengliAcc(zt);
                }
                // SELECT INTO copies the template's columns and rows but not its key or indexes,
                // so the next three statements add them. The unique indexes reject a second
                // heading for the same zhengliid or usernameid.
                db.ExecuteSQLNonquery("SELECT * into " + zhengliname + " FROM biaoti_diguiHunhe");
                db.ExecuteSQLNonquery("alter table " + zhengliname + " add constraint id primary key(id)");
                db.ExecuteSQLNonquery("Create unique Index zhengliid ON " + zhengliname + " (zhengliid)");
                db.ExecuteSQLNonquery("Create unique Index usernameid ON " + zhengliname + " (usernameid)");

                //整理数据
                string strsql = string.Empty;
                // Each main-line record has its own 整理表_ and digui_down_ tables, named with the
                // same usernameid suffix.
                string zhenglibiao = "整理表_" + dr["usernameid"].ToString();
                string digui_down = "digui_down_" + dr["usernameid"].ToString();
                //如果策略是递归
                if (this.Tilipaipuforcli.Tiliandstyle.Tilidata.Tili == TiliEnum.递归式)
                {
                    tiliDs_digui tli = this.Tilipaipuforcli.Tiliandstyle.Tilidata.Tilids as tiliDs_digui;
                    // A zero Mulus closes the connection and leaves the whole method, so later
                    // rows get no heading table and this row's table stays as copied.
                    if (tli.Mulus.value == 0)
                    {
                        db.Close();
                        return;
                    }
                    int starshishu = (int)dr["dingyishishu"];
                    // With dingyishishu 3 and Mulus 4, generations 3 to 6 are taken, and jibie
                    // runs from 1 for generation 3 to 4 for generation 6.
                    int endshishu = starshishu + tli.Mulus.value - 1;
                    strsql = "insert into " + zhengliname + " (zhengliid,usernameid,biaoti,jibie)";
                    strsql += " SELECT b.id, b.usernameid, (世数+名+'公世谱传志_'+迁址), a.shishuint + 1 - " + starshishu.ToString();
                    strsql += " FROM " + digui_down + " as a  " + "inner join " + zhenglibiao + " as b ";
                    strsql += " on b.usernameid=a.usernameid ";
                    strsql += " where a.shishuint >= " + starshishu.ToString() + " and a.shishuint <= " + endshishu.ToString();
                    // People with an empty paixu or an empty 名 in 整理表 get no heading.
                    strsql += " and a.paixu <> '' and b.名<>''";
                    strsql += " order by b.id";
                }
                //如果策略是混合
                if (this.Tilipaipuforcli.Tiliandstyle.Tilidata.Tili == TiliEnum.混合式)
                {
                    // 混合式 headings are keyed on the parent. For children in generations 1, 6, 11
                    // and so on (shishuint mod 5 = 1), the parent b gives the title, and zhengliid
                    // is the smallest 整理表 id among that parent's children.
                    strsql = "insert into " + zhengliname + " (zhengliid,usernameid,biaoti)";
                    strsql += " SELECT min(m.id),b.usernameid,(b.世数+b.名+'公世谱传志_'+b.迁址)"
                            + " FROM (" + digui_down + " as a"
                            + " inner join " + zhenglibiao + " as m "
                            + " on m.usernameid=a.usernameid)"
                            + " left outer join " + zhenglibiao + " as b";
                    strsql += " on b.usernameid=a.upusernameid";
                    strsql += " where (a.shishuint mod 5)=1 and a.paixu<>''  and b.名<>'' and m.名<>''";
                    // Grouping by generation and parent gives one heading per parent per
                    // qualifying generation, ordered by the parent's 整理表 id.
                    strsql += " group by a.shishuint,a.upusernameid,b.usernameid,b.名,b.世数,b.迁址";
                    strsql += " order by min(b.id)";
                }
                // strsql is set by one of the two branches, because the check at the top lets only
                // these two layouts through.
                db.ExecuteSQLNonquery(strsql);
                if (OnzhengliAcc != null)
                {
                    ZhuangTai zt = new ZhuangTai();
                    zt.Tishi = "【" + zhengliname + "】标题数据整理完毕！";
                    OnzhengliAcc(zt);
                }
            }
            db.Close();
        }
        /// <summary>
        /// 将排谱整理包存到acc数据库中
        /// </summary>
        private void SaveTiliToAcc()
        {
            // The whole package, including changes made by the layout step, is serialized and
            // written into the tiliole OLE field of table TiliPaipuForCli.
            byte[] tilibag = Obj2Byt.ObjectToBytes(Tilipaipuforcli);
            AccessDb db = new AccessDb(this.Tilipaipuforcli.Accpath);
            db.InsertOle("TiliPaipuForCli", "tiliole", tilibag);
            db.Close();
        }
    }

    /// <summary>
    /// Star opens one connection in acc, and every protected helper uses acc and the shared zt, so
    /// the helpers work only between Star's open and close.
    /// </summary>
    class ZhengliAccOushi
    {
        #region 变量
        /// <summary>
        /// 增加整理欧式的带参【构造函数】
        /// </summary>
        /// <param name="tilicli"></param>
        public ZhengliAccOushi(TiliPaipuForCli tilicli)
        {
            this.tilicli = tilicli;
            // to is set only for the 欧式 layout (ZhengliAccShushi sets it for 苏式). Every method reading
            // to.Banmian depends on it.
            if (tilicli.Tiliandstyle.Tilidata.Tili == TiliEnum.欧式)
            {
                // to.Banmian, the number of generations per window and per layout row, drives
                // every step below.
                this.to = this.tilicli.Tiliandstyle.Tilidata.Tilids as tiliDs_oushi;
            }
        }
        /// <summary>
        /// 委托定义：整理欧式
        /// </summary>
        /// <param name="zhuangtai">整理进度</param>
        public delegate void onzhengliAcc(ZhuangTai zhuangtai);
        /// <summary>
        /// 事件定义：整理欧式
        /// </summary>
        public event onzhengliAcc OnzhengliAcc;
        /// <summary>
        /// 欧式排谱设置
        /// </summary>
        protected tiliDs_oushi to;
        /// <summary>
        /// 私有字段 整理数据库
        /// </summary>
        protected AccessDb acc;
        /// <summary>
        /// 事件传递
        /// </summary>
        /// <param name="zhuangtai"></param>
        protected void OnAcc(ZhuangTai zhuangtai)
        {
            if (OnzhengliAcc != null)
            {
                OnzhengliAcc(zhuangtai);
            }
        }

        /// <summary>
        /// The same ZhuangTai object is reused for every message, so a handler that keeps the
        /// reference sees its Tishi and Ok change later.
        /// </summary>
        protected ZhuangTai zt = new ZhuangTai();
        protected TiliPaipuForCli tilicli = new TiliPaipuForCli();
        #endregion

        #region 方法
        /// <summary>
        /// 开始整理
        /// </summary>
        public void Star()
        {
            if (OnzhengliAcc != null)
            {
                zt.Tishi = "开始整理欧式数据……";
                OnzhengliAcc(zt);
            }
            // acc is closed on both the success and the failure path. On failure the error text is
            // reported and the exception is rethrown to the caller.
            acc = new AccessDb(tilicli.Accpath);
            try
            {
                //读取原来的表
                ReadTable();
                //当前默认排版数据已经按照横排-竖列生成。
                //为欧式数据插入行分隔,并生成切分记录
                InsertFenjie();
            }
            catch (Exception ex)
            {
                zt.Tishi = ex.ToString();
                OnzhengliAcc(zt);
                acc.Close();
                throw;
            }
            if (OnzhengliAcc != null)
            {
                zt.Ok = true;
                zt.Tishi = "整理欧式数据完毕！";
                OnzhengliAcc(zt);
            }
            acc.Close();
        }
        /// <summary>
        /// 创建整理表
        /// </summary>
        /// <param name="tableName"></param>
        protected void CreateOushiAcc(string tableName)
        {
            try
            {
                AccZhiduanClass acczhiduan = new AccZhiduanClass();
                // The columns created here must include every name InsertOushi writes: a field
                // index followed by a column number from 1 to Banmian.
                int banmian = to.Banmian.value;// 面数
                acczhiduan.SetOushiZhiduan(banmian);
                string strsql = string.Empty;
                strsql = "create table " + tableName + " (id autoincrement(1,1) primary key, " + acczhiduan.GetChAndType() + ")";
                acc.ExecuteSQLNonquery(strsql);
            }
            catch (Exception ex)
            {
                // Creation errors are reported and swallowed, so ReadTable carries on with
                // whatever table exists.
                zt.Ok = false;
                zt.Tishi = ex.ToString();
                OnzhengliAcc(zt);
            }
        }
        /// <summary>
        /// 创建欧式合并表
        /// </summary>
        /// <param name="hebingtab"></param>
        protected void CreateOushiHebing(string hebingtab)
        {
            // The row_id and col indexes are not unique, since one layout row gets an entry per
            // column.
            acc.ExecuteSQLNonquery("SELECT * into " + hebingtab + " FROM 欧式合并");
            acc.ExecuteSQLNonquery("alter table " + hebingtab + " add constraint id primary key(id)");
            acc.ExecuteSQLNonquery("Create Index row_id ON " + hebingtab + " (row_id)");
            acc.ExecuteSQLNonquery("Create Index col ON " + hebingtab + " (col)");
        }
        /// <summary>
        /// 读取整理表，创建新表
        /// </summary>
        protected void ReadTable()
        {
            foreach (KaijiZhuBase kb in tilicli.Tilizhupu.KaijizuList)
            {
                string tabname = "digui_down_" + kb.Usernameid.ToString();
                List<string> ylist = new List<string>();
                AccZhiduanClass acczhiduan = new AccZhiduanClass();
                acczhiduan.ClearZhiduan();
                // ylist selects every 整理表 column as s.<index>, so each result row carries all
                // person fields plus hang, brothers and ernvs.
                foreach (Zhiduan zd in acczhiduan.Zhiduanlist)
                {
                    ylist.Add("s." + zd.Index);
                }
                string oushiname = "欧式表_" + kb.Usernameid.ToString();
                CreateOushiAcc(oushiname);
                string hebiname = "欧式合并_" + kb.Usernameid.ToString();
                CreateOushiHebing(hebiname);
                bool yuan_is_success = false;
                int startshishu = kb.Dingyishishu;
                // Windows repeat until one returns no rows. With Dingyishishu 1 and Banmian 5, the
                // windows are 1–5, then 6–10, and so on.
                while (!yuan_is_success)
                {
                    int endshishu = startshishu + to.Banmian.value - 1;
                    //原理:关联记录里取出对应的数据，在当前记录中判断关联的字段是否与记录的存在，如果记录的第一个无匹配字段，换新行
                    //再按照世数输出到access
                    string ysql = "SELECT y.shishuint,y.hang, " + string.Join(", ", ylist.ToArray());
                    // brothers counts siblings with the same parent and a larger id, and ernvs
                    // counts the person's children. Both use Access dcount with criteria built by
                    // & concatenation.
                    ysql = ysql + ", dcount(\"id\",\"digui_down_" + kb.Usernameid.ToString() + "\",\"upusernameid=\"&a.upusernameid&\" and id>\"&a.id) as brothers";
                    ysql = ysql + ", dcount(\"id\",\"digui_down_" + kb.Usernameid.ToString() + "\",\"upusernameid=\"&a.usernameid) as ernvs";
                    ysql = ysql + " FROM [SELECT id, shishuint, usernameid, upusernameid, ";
                    // hang is 0 when the row just before this one by id, inside the window, is
                    // this person's parent, so the person continues that layout row. Otherwise
                    // hang is 1 and a new row starts.
                    ysql = ysql + " iif((select top 1 b.usernameid from " + tabname + " as b ";
                    ysql = ysql + " where b.id < a.id  and shishuint>=" + startshishu.ToString() + " and shishuint<=" + endshishu.ToString();
                    ysql = ysql + " order by b.id desc) = a.upusernameid, 0, 1) AS hang";
                    ysql = ysql + " FROM " + tabname + " AS a ";
                    ysql = ysql + " WHERE shishuint>=" + startshishu.ToString() + " and shishuint<=" + endshishu.ToString();
                    ysql = ysql + " ORDER BY id]. AS y INNER JOIN 整理表_" + kb.Usernameid.ToString() + " AS s ON s.usernameid=y.usernameid";
                    ysql = ysql + " ORDER BY y.id, s.id";
                    //这种情况下读出是一个巨量数据（如果不止欧式表）
                    DataTable dt = acc.SelectToDataTable(ysql);
                    if (dt.Rows.Count == 0)
                    {
                        yuan_is_success = true;
                    }
                    else
                    {
                        InsertOushi(dt, oushiname, kb, startshishu, endshishu);
                        if (OnzhengliAcc != null)
                        {
                            zt.Tishi = "【" + oushiname + "】第" + startshishu.ToString()
                                + "—" + endshishu.ToString() + "世创建完毕！";
                            OnzhengliAcc(zt);
                        }
                    }
                    //下一记录开始
                    startshishu = startshishu + to.Banmian.value;
                    try
                    {
                        // Geshi 2 makes windows share a generation: with Dingyishishu 1 and
                        // Banmian 5 they become 1–5, 5–9, 9–13. Any error reading Geshi is ignored
                        // and the windows then do not overlap.
                        if ((this.tilicli.Tiliandstyle.Tilidata.Tilids as tiliDs_oushi).Geshi.value == 2)
                        {
                            startshishu--;
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }
        /// <summary>
        /// 长表、整理表、欧式排布、一个 usernameid 四个集合为参数输出到access
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="oushiname"></param>
        protected void InsertOushi(DataTable dt, string oushiname, KaijiZhuBase kb, int starshishu, int endshishu)
        {
            string hebiname = "欧式合并_" + kb.Usernameid.ToString();
            AccZhiduanClass acczhiduan = new AccZhiduanClass();
            acczhiduan.SetOushiZhiduan(to.Banmian.value);
            //使用dao创建快速添加记录
            Microsoft.Office.Interop.Access.Dao._DBEngine daoDBEngine = new Microsoft.Office.Interop.Access.Dao.DBEngine();
            Microsoft.Office.Interop.Access.Dao.Database db;
            db = daoDBEngine.OpenDatabase(tilicli.Accpath, Type.Missing, Type.Missing, Type.Missing);
            Microsoft.Office.Interop.Access.Dao.Recordset rst;
            rst = db.OpenRecordset(oushiname, Type.Missing, Type.Missing, Type.Missing);
            foreach (DataRow dr in dt.Rows)
            {
                // hang 1 saves the pending record and starts a new one. Errors from Update are
                // ignored, which covers the first row, when nothing is pending yet.
                if (int.Parse(dr["hang"].ToString()) == 1)
                {
                    try
                    {
                        rst.Update((int)Microsoft.Office.Interop.Access.Dao.UpdateTypeEnum.dbUpdateRegular, false);
                    }
                    catch (Exception)
                    {
                    }
                    rst.AddNew();
                }
                // With starshishu 6, a person in generation 8 lands in col 3.
                int col = int.Parse(dr["shishuint"].ToString()) - starshishu + 1;//带有第几世的意思
                // row_id is rst.RecordCount + 1, the number used for the record being filled, so
                // it keeps counting across windows of the same table.
                acc.ExecuteSQLNonquery("insert into " + hebiname + " (row_id,col,brothers,ernvs) "
                    + "values(" + (rst.RecordCount + 1).ToString() + "," + col.ToString()
                    + "," + ((int)dr["brothers"]).ToString() + "," + ((int)dr["ernvs"]).ToString() + ")");
                if ((int)dr["ernvs"] == 0)
                {
                    // A childless person also gets zero entries for every column to its right. In
                    // a window 6–10, a person at col 3 adds entries for cols 4 and 5.
                    for (int i = col + 1; i <= (endshishu - starshishu + 1); i++)
                    {
                        acc.ExecuteSQLNonquery("insert into " + hebiname + " (row_id,col,brothers,ernvs) "
                            + "values(" + (rst.RecordCount + 1).ToString() + "," + i.ToString()
                            + "," + 0.ToString() + "," + 0.ToString() + ")");
                    }
                }
                AccZhiduanClass zdc = new AccZhiduanClass();
                zdc.ClearZhiduan();
                foreach (Zhiduan zd in zdc.Zhiduanlist)
                {
                    if (zd.Xianshi == true)
                    {
                        // Only fields marked Xianshi are copied, each into the column named by its
                        // index plus col.
                        rst.Fields[zd.Index + col.ToString()].Value = dr[zd.Index];
                    }
                }
                // In the last generation of the window, 提 and 提id get the person's children. In
                // the first generation, 纲 gets the father's note. With Banmian 1, the same record
                // gets all three.
                if (int.Parse(dr["shishuint"].ToString()) == endshishu)
                {
                    rst.Fields["提"].Value = Getti(kb, long.Parse(dr["usernameid"].ToString()));
                    rst.Fields["提id"].Value = GettiID(kb, long.Parse(dr["usernameid"].ToString()));
                }
                if (int.Parse(dr["shishuint"].ToString()) == starshishu)
                {
                    rst.Fields["纲"].Value = Getgang(kb, long.Parse(dr["usernameid"].ToString()));
                }
            }
            // This final Update saves the record still pending after the loop.
            rst.Update((int)Microsoft.Office.Interop.Access.Dao.UpdateTypeEnum.dbUpdateRegular, false);
            rst.Close();
            db.Close();
        }
        /// <summary>
        /// 划分欧式表的切分
        /// </summary>
        protected void InsertFenjie()
        {
            foreach (KaijiZhuBase kb in tilicli.Tilizhupu.KaijizuList)
            {
                string oushiname = "欧式表_" + kb.Usernameid.ToString();
                string fenjiename = "欧式拆分_" + kb.Usernameid.ToString();
                acc.ExecuteSQLNonquery("SELECT * into " + fenjiename + " FROM 欧式拆分");
                acc.ExecuteSQLNonquery("alter table " + fenjiename + " add constraint id primary key(id)");
                // lid holds the first 欧式表 id of each distinct person in column 1 (by 世数1, 名1 and
                // 父亲注释1). joindt holds the first id of each 世数1 value, and those rows carry a
                // heading.
                string distinctsql = "select min(id) as cfid, 世数1 from [" + oushiname
                    + "] where 世数1 is not null group by 世数1,名1,父亲注释1 order by min(id)";
                AccessDb db = new AccessDb(tilicli.Accpath);
                DataTable distinctdt = db.SelectToDataTable(distinctsql);
                DataTable joindt = db.SelectToDataTable("select min(id) as touid, 世数1 as stratshishu from " 
                    + oushiname + " where 世数1 is not null group by 世数1 order by min(id)");
                db.Close();
                List<int> lid = (from r in distinctdt.AsEnumerable() select (int)r["cfid"]).ToList();
                List<int> hangnolist = (from r in lid.AsEnumerable() select r + 1).ToList();
                List<int> youtouleid = (from r in joindt.AsEnumerable() select (int)r["touid"]).ToList();
                Dictionary<int, string> youtoudic = joindt.Rows.Cast<DataRow>().ToDictionary(x => (int)x["touid"], x => x["stratshishu"].ToString());//有标题
                // haslist collects three kinds of ids: those right after a person's first row that
                // start no person themselves, the heading ids, and the last person start. Example:
                // lid [1,2,5] and touid [1,5] give [1,3,5,6].
                List<int> haslist = hangnolist.Except(lid).ToList().Union(youtouleid).ToList();
                haslist.Sort();
                if (!(haslist.Contains(lid.Max())))
                {
                    haslist.Add(lid.Max());
                    haslist.Sort();
                }
                int cfrow = 1;
                // With a single break, one range 1–1 is written, titled from youtoudic[1].
                if (haslist.Count == 1)
                {
                    string cfsql = "insert into " + fenjiename + " (startid,endid,isbiaotou,biaotou) ";
                    // Single quotes are doubled to fit the SQL string literal, and the Boolean is
                    // written bare as True or False.
                    cfsql += "values(1,1," + true.ToString() + ",'" + Getbiaotou(kb, youtoudic[cfrow]).Replace("'", "''") + "')";
                    acc.ExecuteSQLNonquery(cfsql);
                }
                else
                {
                    // Each break i closes the range from cfrow to i−1, or to i for the largest
                    // break. For [1,3,5,6] this gives 1–2 (titled), 3–4, and 5–6 (titled).
                    foreach (int i in haslist)
                    {
                        //1是起始行，从大于1的开始
                        if (i > 1)
                        {
                            bool isbiaotou = false;//是否标题行（有朱添字段）
                            string biaotout = string.Empty;
                            if (youtouleid.Contains(cfrow))
                            {
                                isbiaotou = true;
                                biaotout = Getbiaotou(kb, youtoudic[cfrow]);
                            }
                            string cfsql = "insert into " + fenjiename + " (startid,endid,isbiaotou,biaotou) ";
                            //如果i不是最后一个，拆分就要减一，因为它是下一次循环的结束id
                            cfsql += "values(" + cfrow.ToString() + ","
                                + (i == haslist.Max() ? i : i - 1).ToString()
                                + "," + isbiaotou.ToString() + ",'" + biaotout.Replace("'", "''") + "')";
                            acc.ExecuteSQLNonquery(cfsql);
                            //下一次循环的
                            cfrow = i;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 根据 usernameid 获取提 【直接子女字符】
        /// </summary>
        protected string Getti(KaijiZhuBase kb, long usernameid)
        {
            // Returns the names of the person's direct children one per line, or an empty string
            // when there are none.
            string digui_down = "digui_down_" + kb.Usernameid.ToString();
            DataTable t = acc.SelectToDataTable("select mingzhi from " + digui_down + " where upusernameid = " + usernameid.ToString());
            string re = string.Empty;
            if (t.Rows.Count > 0)
            {
                List<string> zhu = (from r in t.AsEnumerable() select r["mingzhi"].ToString()).ToList();
                re = string.Join(Environment.NewLine, zhu.ToArray());
            }
            return re;
        }
        /// <summary>
        /// 根据 usernameid 获取提id 【直接子女id】
        /// </summary>
        protected string GettiID(KaijiZhuBase kb, long usernameid)
        {
            // Returns the direct children's ids joined by "|", or an empty string when there are
            // none.
            string digui_down = "digui_down_" + kb.Usernameid.ToString();
            DataTable t = acc.SelectToDataTable("select usernameid from " + digui_down + " where upusernameid = " + usernameid.ToString());
            string re = string.Empty;
            if (t.Rows.Count > 0)
            {
                List<string> zhu = (from r in t.AsEnumerable() select r["usernameid"].ToString()).ToList();
                re = string.Join("|", zhu.ToArray());
            }
            return re;
        }
        /// <summary>
        /// 根据 usernameid 获取父亲注释 【父亲】
        /// </summary>
        protected string Getgang(KaijiZhuBase kb, long usernameid)
        {
            // Only the first matching row is used. With no match, the result is an empty string.
            string zhengli_name = "整理表_" + kb.Usernameid.ToString();
            DataTable t = acc.SelectToDataTable("select 父亲注释 as mingzhi from " + zhengli_name + " where usernameid = " + usernameid.ToString());
            string re = string.Empty;
            if (t.Rows.Count > 0)
            {
                re = t.Rows[0]["mingzhi"].ToString();
            }
            return re;
        }
        /// <summary>
        /// 根据每一版的欧式起始世序号拼凑出标题
        /// </summary>
        /// <param name="kb">主谱资料</param>
        /// <param name="stratshishu">每一版欧式记录的起始世序号（转为成文字）</param>
        /// <returns></returns>
        protected string Getbiaotou(KaijiZhuBase kb, string stratshishu)
        {
            // The distinct generation labels are listed in numeric order, and Banmian of them are
            // taken from stratshishu on. For example, labels [A,B,C,D], start B and Banmian 3 give
            // "B,C,D". If the label is missing, IndexOf gives −1, Skip treats it as zero, and the
            // list starts at the first label.
            string digui_down = "digui_down_" + kb.Usernameid.ToString();
            List<string> gtlist = (from r in acc.SelectToDataTable("select shishuint,shishu from " + digui_down
                + " group by shishu,shishuint order by shishuint").Rows.Cast<DataRow>() select r["shishu"].ToString()).ToList();
            return string.Join(",", gtlist.Skip(gtlist.IndexOf(stratshishu)).Take(to.Banmian.value).ToArray());
        }
        #endregion
    }
}
