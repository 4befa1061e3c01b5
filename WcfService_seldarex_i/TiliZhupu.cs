/*
 * Holds two data contracts: TiliZhupu pairs two integer ids with a list of KaijiZhuBase groups,
 * and KaijiZhuBase holds one group's ids, counts, unit text and name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace WcfService_seldarex_i
{
    [Serializable]
    [DataContract]
    public class TiliZhupu
    {
        [DataMember]
        public int Zhupuid { get { return zhupuid; } set { zhupuid = value; } }
        private int zhupuid;

        [DataMember]
        public int Lianpuid { get { return lianpuid; } set { lianpuid = value; } }
        private int lianpuid;

        [DataMember]
        public List<KaijiZhuBase> KaijizuList { get { return kaijizuList; } set { kaijizuList = value; } }
        /// <summary>
        /// The list starts empty for instances made with new; DataContractSerializer skips
        /// constructors, so after deserialization it holds only what was sent.
        /// </summary>
        private List<KaijiZhuBase> kaijizuList = new List<KaijiZhuBase>();
    }

    /// <summary>
    /// 开传组基本类
    /// </summary>
    [Serializable]
    [DataContract]
    public class KaijiZhuBase
    {
        [DataMember]
        public long Baseid { get { return baseid; } set { baseid = value; } }
        private long baseid;

        [DataMember]
        public long Usernameid { get { return usernameid; } set { usernameid = value; } }
        private long usernameid;

        [DataMember]
        public int Dingyishishu { get { return dingyishishu; } set { dingyishishu = value; } }
        /// <summary>
        /// Dingyishishu starts at 1 and Shishudanwei at a one-character unit text, while Rupudaishu
        /// and the auto-property Shishu start at 0.
        /// </summary>
        private int dingyishishu = 1;

        [DataMember]
        public string Shishudanwei { get { return shishudanwei; } set { shishudanwei = value; } }
        private string shishudanwei = "世";

        [DataMember]
        public int Rupudaishu { get { return rupudaishu; } set { rupudaishu = value; } }
        private int rupudaishu;

        [DataMember]
        public int Shishu { get; set; }

        [DataMember]
        public string Mingzhi { get { return mingzhi; } set { mingzhi = value; } }
        private string mingzhi = string.Empty;

        /// <summary>
        /// Fuqin and Renshu have no DataMember, so a DataContractSerializer leaves them out and the
        /// receiver does not get their values; binary serialization still copies their fields.
        /// </summary>
        public string Fuqin { get { return funqin; } set { funqin = value; } }
        private string funqin = string.Empty;

        public int Renshu { get { return renshu; }set { renshu = value; } }
        private int renshu;
    }
}
