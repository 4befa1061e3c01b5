/*
 * Describes a file being passed along: its name, hash, purpose and state. Data-contract
 * serialization writes only Filezhuoyong and Zhuangtai, because Filename and HashCode lack
 * [DataMember]. [Serializable] binary serialization still covers all four fields.
 */
using System;
using System.Runtime.Serialization;

namespace WcfService_seldarex_i
{
    [Serializable]
    [DataContract]
    public class ChuandiFile: IchuandiFile
    {
        private string filename = string.Empty;

        public string Filename
        {
            get { return filename; }
            set { filename = value; }
        }
        private string hashCode = string.Empty;

        public string HashCode
        {
            get { return hashCode; }
            set { hashCode = value; }
        }
        private FileZhuoyong filezhuoyong;
        [DataMember]
        public FileZhuoyong Filezhuoyong
        {
            get { return filezhuoyong; }
            set { filezhuoyong = value; }
        }
        /// <summary>
        /// Zhuangtai starts as a fresh instance, not null.
        /// </summary>
        private ZhuangTai zhuangtai = new ZhuangTai();
        [DataMember]
        public ZhuangTai Zhuangtai
        {
            get { return zhuangtai; }
            set { zhuangtai = value; }
        }
    }
}
