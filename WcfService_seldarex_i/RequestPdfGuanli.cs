/*
 * Request data contract derived from RequestBase that carries one record of many values: ids, text
 * fields, flags, page numbers, paths and raw bytes. It holds no logic; each property wraps a
 * private field, and the field initializer is the value a caller reads when it leaves that
 * property unset. A DataContractSerializer sends every DataMember property, but it builds received
 * objects without running constructors, so these defaults apply only to instances made with new.
 */
using System;
using System.Runtime.Serialization;

namespace WcfService_seldarex_i
{
    [Serializable]
    [DataContract]
    public class RequestPdfGuanli : RequestBase
    {
        [DataMember]
        public long Pdfid { get { return pdfid; } set { pdfid = value; } }
        private long pdfid;

        [DataMember]
        public int Zhupuid { get { return zhupuid; } set { zhupuid = value; } }
        private int zhupuid;

        [DataMember]
        public string Juanming { get { return juanming; } set { juanming = value; } }
        private string juanming = string.Empty;

        [DataMember]
        public bool Shupai { get { return shupai; } set { shupai = value; } }
        private bool shupai;

        /// <summary>
        /// Pdfs starts at 1, not 0, as does each page-number property below, so an unset request
        /// reports 1 for them.
        /// </summary>
        [DataMember]
        public int Pdfs { get { return pdfs; } set { pdfs = value; } }
        private int pdfs = 1;

        [DataMember]
        public string Fengmianx { get { return fengmianx; } set { fengmianx = value; } }
        private string fengmianx = string.Empty;

        [DataMember]
        public string Fengmian { get { return fengmian; } set { fengmian = value; } }
        private string fengmian = string.Empty;

        [DataMember]
        public string Picurl { get { return picurl; } set { picurl = value; } }
        private string picurl = string.Empty;
        
        [DataMember]
        public string Txtpath { get { return txtpath; } set { txtpath = value; } }
        private string txtpath = string.Empty;
        
        /// <summary>
        /// Chushihuayema, Muluyema, Zhengwenyema, Suoyinyema and Zongyema each start at 1; nothing
        /// in this class checks that Zongyema covers the others or that any of them stays positive.
        /// </summary>
        [DataMember]
        public int Chushihuayema { get { return chushihuayema; } set { chushihuayema = value; } }
        private int chushihuayema = 1;

        [DataMember]
        public int Muluyema { get { return muluyema; } set { muluyema = value; } }
        private int muluyema = 1;

        [DataMember]
        public int Zhengwenyema { get { return zhengwenyema; } set { zhengwenyema = value; } }
        private int zhengwenyema = 1;

        [DataMember]
        public int Suoyinyema { get { return suoyinyema; } set { suoyinyema = value; } }
        private int suoyinyema = 1;

        [DataMember]
        public int Zongyema { get { return zongyema; } set { zongyema = value; } }
        private int zongyema = 1;

        [DataMember]
        public string Pdfurl { get { return pdfurl; } set { pdfurl = value; } }
        private string pdfurl = string.Empty;

        [DataMember]
        public string Pdfpath { get { return pdfpath; } set { pdfpath = value; } }
        private string pdfpath = string.Empty;

        [DataMember]
        public string Hash { get { return hash; } set { hash = value; } }
        private string hash = string.Empty;
        
        /// <summary>
        /// Loader is a long that starts at 0, like Pdfid.
        /// </summary>
        [DataMember]
        public long Loader { get { return loader; } set { loader = value; } }
        private long loader;

        /// <summary>
        /// Fileok and Fengmianok start false and change only when a caller sets them; the class
        /// never derives them from the other values.
        /// </summary>
        [DataMember]
        public bool Fileok { get { return fileok; } set { fileok = value; } }
        private bool fileok;

        [DataMember]
        public bool Fengmianok { get { return fengmianok; } set { fengmianok = value; } }
        private bool fengmianok;
        
        /// <summary>
        /// Data starts null, not as an empty array, and Count starts at 0; the class does not tie
        /// Count to Data's length, so callers must keep the two consistent.
        /// </summary>
        [DataMember]
        public byte[] Data { get { return data; } set { data = value; } }
        private byte[] data;

        [DataMember]
        public int Count { get { return count; } set { count = value; } }
        private int count = 0;
        
        [DataMember]
        public string SavePath { get { return savePath; } set { savePath = value; } }
        private string savePath = string.Empty;

        /// <summary>
        /// Dangqianye starts at 1 like the other page values, and the two strings after it start
        /// empty.
        /// </summary>
        [DataMember]
        public int Dangqianye { get { return dangqianye; } set { dangqianye = value; } }
        private int dangqianye = 1;

        [DataMember]
        public string Dangqianpicurl { get { return dangqianpicurl; } set { dangqianpicurl = value; } }
        private string dangqianpicurl = string.Empty;

        [DataMember]
        public string Dangqianneirong { get { return dangqianneirong; } set { dangqianneirong = value; } }
        private string dangqianneirong = string.Empty;
    }

}
