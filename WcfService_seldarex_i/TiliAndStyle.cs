/*
 * Data contract bundling a TiliData with a stream and a computed field list.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.IO;

namespace WcfService_seldarex_i
{
    [Serializable]
    [DataContract]
    public class TiliAndStyle
    {
        private System.IO.Stream wordStream;
        [DataMember]
        public TiliData Tilidata { get { return tilidata; } set { tilidata = value; } }
        private TiliData tilidata = new TiliData();

        /// <summary>
        /// 获取字段列表
        /// </summary>
        [DataMember]
        public List<Zhiduan> GetziduanList
        {
            // Each read builds a new AccZhiduanClass. For TiliEnum.欧式 or 苏式, it casts
            // Tilidata.Tilids to tiliDs_oushi and passes its Banmian value to SetOushiZhiduan
            // before returning Zhiduanlist; for other styles, it returns the list as the
            // constructor left it.
            get
            {
                AccZhiduanClass accZhiduanClass = new AccZhiduanClass();
                if (Tilidata.Tili == TiliEnum.欧式 || Tilidata.Tili == TiliEnum.苏式)
                {
                    tiliDs_oushi tiliOushi = Tilidata.Tilids as tiliDs_oushi;
                    accZhiduanClass.SetOushiZhiduan(tiliOushi.Banmian.value);
                }

                return accZhiduanClass.Zhiduanlist;
            }
        }

        
        [DataMember]
        public System.IO.Stream WordStream { get { return wordStream; } set { wordStream = value; } }

        
    }
}
