// Part of the replacement of the online service: its data, one DataSet kept as XML (data.xml).
using System.Data;
using System.IO;

namespace seldarex_server
{
    public class Shuju
    {
        private readonly string path;
        public DataSet Ds { get; private set; }
        public readonly object Suo = new object();

        public Shuju(string path)
        {
            this.path = path;
            Ds = new DataSet();
            Ds.ReadXml(path, XmlReadMode.ReadSchema);
        }

        public DataTable this[string table]
        {
            get { return Ds.Tables[table]; }
        }

        public void Save()
        {
            lock (Suo)
            {
                Ds.WriteXml(path, XmlWriteMode.WriteSchema);
            }
        }
    }
}
