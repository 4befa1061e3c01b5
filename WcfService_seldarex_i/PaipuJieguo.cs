/*
 * Serializable result record holding an integer id, a KaijiZhuBase, a flag and three strings; it
 * runs no logic and only keeps what callers assign.
 */
using System;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class PaipuJieguo
    {
        public int Id { get { return id; } set { id = value; } }
        private int id;

        /// <summary>
        /// Kb starts as its own new KaijiZhuBase, so it is not null unless a caller assigns null;
        /// the three strings likewise start empty rather than null.
        /// </summary>
        public KaijiZhuBase Kb { get { return kb; } set { kb = value; } }
        private KaijiZhuBase kb = new KaijiZhuBase();
        
        public string Biaotou { get { return biaotou ; } set { biaotou = value; } }
        private string biaotou = string.Empty;
                
        public bool Paiok { get { return paiok; } set { paiok = value; } }
        private bool paiok;
        
        public string Wordpath { get { return wordpath; } set { wordpath = value; } }
        private string wordpath = string.Empty;

        public string Tishi { get { return tishi; } set { tishi = value; } }
        private string tishi = string.Empty;
    }
}
