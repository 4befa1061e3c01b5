/*
 * Describes the table columns of a record store. Zhiduan is one column: a lookup key Index, a
 * display Name, an SQL type text, a Xianshi flag and a loose Value. AccZhiduanClass holds an
 * ordered column list and renders it as comma-joined SQL fragments for selects, column definitions
 * and update assignments. SetOushiZhiduan replaces that list with numbered copies, so call it
 * before rendering when that layout is wanted.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WcfService_seldarex_i
{
    public class Zhiduan
    {
        private string index;

        public string Index
        {
            get { return index; }
            set { index = value; }
        }
        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        private string type;

        public string Type
        {
            get { return type; }
            set { type = value; }
        }

        /// <summary>
        /// Defaults to true; the four-argument constructor or the setter can turn it off.
        /// </summary>
        private bool xianshi = true;

        public bool Xianshi
        {
            get { return xianshi; }
            set { xianshi = value; }
        }
        private object value;

        public object Value
        {
            get { return value; }
            set { this.value = value; }
        }

        public Zhiduan() { }

        public Zhiduan(string index, string name, string type)
        {
            this.index = index;
            this.name = name;
            this.type = type;
        }

        public Zhiduan(string index, string name, string type, bool xianshi)
        {
            this.index = index;
            this.name = name;
            this.type = type;
            this.xianshi = xianshi;
        }
    }

    public class AccZhiduanClass
    {
        private int count = 0;

        public List<Zhiduan> Zhiduanlist
        {
            get { return zhiduanlist; }
        }

        /// <summary>
        /// The default list has 28 columns, all with Xianshi true. Ten of them are the spouse
        /// columns that ClearZhiduan removes.
        /// </summary>
        private List<Zhiduan> zhiduanlist = new List<Zhiduan>() {
            new Zhiduan("世数","世数","varchar(255)"),
            new Zhiduan("名","名","varchar(255)"),
            new Zhiduan("字","字","varchar(255)"),
            new Zhiduan("号","号","varchar(255)"),
            new Zhiduan("讳","讳","varchar(255)"),
            new Zhiduan("父亲注释","父亲注释","varchar(255)"),
            new Zhiduan("官衔学历","官衔学历","varchar(255)"),
            new Zhiduan("照片","照片","varchar(255)"),
            new Zhiduan("出入继","出入继","varchar(255)"),
            new Zhiduan("生日","生日","varchar(255)"),
            new Zhiduan("简介","简介","memo"),
            new Zhiduan("迁址","迁址","varchar(255)"),
            new Zhiduan("忌日","忌日","varchar(255)"),
            new Zhiduan("其他","其他","memo"),

            new Zhiduan("配偶名分","配偶名分","varchar(255)"),
            new Zhiduan("配偶名","配偶名","varchar(255)"),
            new Zhiduan("配偶字","配偶字","varchar(255)"),
            new Zhiduan("配偶号","配偶号","varchar(255)"),
            new Zhiduan("配偶讳","配偶讳","varchar(255)"),
            new Zhiduan("配偶照片","配偶照片","varchar(255)"),
            new Zhiduan("配偶生日","配偶生日","varchar(255)"),
            new Zhiduan("配偶简介","配偶简介","memo"),
            new Zhiduan("配偶地址","配偶地址","varchar(255)"),
            new Zhiduan("配偶忌日","配偶忌日","varchar(255)"),
            new Zhiduan("配偶其他","配偶其他","memo"),

            new Zhiduan("儿女情况","儿女情况","memo"),

            new Zhiduan("usernameid","usernameid","decimal(19,0)",true),
            new Zhiduan("upid","upid","decimal(19,0)",true)
        };

        /// <summary>
        /// A linear search in which the last match wins. An unknown key returns a new empty Zhiduan
        /// that is not in the list, never null.
        /// </summary>
        public Zhiduan this[string index]
        {
            get
            {
                Zhiduan z = new Zhiduan();
                foreach (Zhiduan zd in zhiduanlist)
                {
                    if (zd.Index == index)
                    {
                        z = zd;
                    }
                }
                return z;
            }
        }

        public Zhiduan this[int index]
        {
            get
            {
                // Indexes at or past Count give a new empty Zhiduan instead of an exception.
                if (index < zhiduanlist.Count)
                {
                    return zhiduanlist[index];
                }
                return new Zhiduan();
            }
        }

        public string GetEnAlls()
        {
            List<string> li = new List<string>();
            foreach (Zhiduan z in zhiduanlist)
            {
                // Index values are joined bare, e.g. "世数,名,字,..." for the default list.
                li.Add( z.Index);
            }
            return string.Join(",", li.ToArray());
        }
        public string GetChAlls()
        {
            List<string> li = new List<string>();
            foreach (Zhiduan z in zhiduanlist)
            {
                // Names are bracketed, e.g. "[世数],[名]", the identifier quoting that SQL Server and
                // Access use.
                li.Add("[" + z.Name + "]");
            }
            return string.Join(",", li.ToArray());
        }

        public int Count
        {
            get { return zhiduanlist.Count; }
        }

       

        public string GetChAndType()
        {
            List<string> li = new List<string>();
            foreach (Zhiduan z in zhiduanlist)
            {
                // Each entry pairs a bracketed name with its type, e.g. "[简介] memo", as in a
                // CREATE TABLE column list.
                li.Add("[" + z.Name + "]" + " " + z.Type);
            }
            return string.Join(",", li.ToArray());
        }

        public void SetOushiZhiduan(int banmian)
        {
            // Spouse columns are removed first, so no numbered copy includes them; 18 of the 28
            // default columns remain.
            ClearZhiduan();
            List<Zhiduan> zd = this.zhiduanlist;
            List<Zhiduan> newzhiduanlist = new List<Zhiduan>();
            Zhiduan zz;
            // Each visible column is copied once per generation, with the number appended to Index
            // and Name. Banmian 2 gives 世数1 … upid1, then 世数2 … upid2, which is 36 columns plus
            // the four added below. The copies use the three-argument constructor, so all of them
            // are visible.
            for (int i = 1; i <= banmian; i++)
            {
                for (int j = 0; j < zd.Count; j++)
                {
                    zz = zd[j];
                    if (zz.Xianshi)
                        newzhiduanlist.Add(new Zhiduan(zz.Index + i.ToString(), zz.Name + i.ToString(), zz.Type));
                }
            }
            newzhiduanlist.Add(new Zhiduan("提","提", "varchar(255)",true));
            // The id companions are hidden, so a later SetOushiZhiduan call would skip them when
            // numbering.
            newzhiduanlist.Add(new Zhiduan("提id", "提id", "varchar(255)", false));
            newzhiduanlist.Add(new Zhiduan("纲","纲", "varchar(255)",true));
            newzhiduanlist.Add(new Zhiduan("纲id", "纲id", "varchar(255)", false));
            // The list is replaced, not edited, so every renderer and indexer sees the new columns
            // from here on.
            this.zhiduanlist = newzhiduanlist;
        }

        /// <summary>
        /// Each lookup returns the list's own object, so Remove matches it by reference. A key
        /// already gone yields a fresh object and Remove does nothing, so repeated calls are
        /// harmless.
        /// </summary>
        public void ClearZhiduan()
        {
            zhiduanlist.Remove(this["配偶名分"]);
            zhiduanlist.Remove(this["配偶名"]);
            zhiduanlist.Remove(this["配偶字"]);
            zhiduanlist.Remove(this["配偶号"]);
            zhiduanlist.Remove(this["配偶讳"]);
            zhiduanlist.Remove(this["配偶照片"]);
            zhiduanlist.Remove(this["配偶生日"]);
            zhiduanlist.Remove(this["配偶地址"]);
            zhiduanlist.Remove(this["配偶忌日"]);
            zhiduanlist.Remove(this["配偶其他"]);
        }

        public string GetChAlls(int level)
        {
            List<string> li = new List<string>();
            foreach (Zhiduan z in zhiduanlist)
            {
                // The level is made positive before it is appended, so level -3 turns 名 into
                // "[名3]".
                li.Add("[" + z.Name + Math.Abs(level).ToString()  + "]");
            }
            return string.Join(",", li.ToArray());
        }

        public string GetChAllsForUpdate(string sourceTable,string targetTable,int level)
        {
            List<string> li = new List<string>();
            foreach (Zhiduan z in zhiduanlist)
            {
                // Builds pairs that assign each unnumbered source column to its numbered target,
                // e.g. t.[名2]=s.[名] for level 2. Unlike GetChAlls(int), this keeps the sign of a
                // negative level.
                li.Add(targetTable+".[" + z.Name + level.ToString() + "]="+sourceTable+".[" + z.Name + "]");
            }
            return string.Join(",", li.ToArray());
        }
    }
}
