/*
 * Serializable container pairing two integer ids with a TreeAtt and a list of BaseAtt items stored
 * alongside it.
 */
using System;
using System.Collections.Generic;

namespace DorneRo
{
    [Serializable]
    public class TreeAttSave
    {
        /// <summary>
        /// 数据库id
        /// </summary>
        public Int32 Lianpuid;
        /// <summary>
        /// 祖谱子谱id
        /// </summary>
        public Int32 Zhupuid;

        public TreeAtt TreeAtt;

        public List<BaseAtt> BaseAtts = new List<BaseAtt>();
    }
}
