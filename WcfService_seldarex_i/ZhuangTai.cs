/*
 * Holds a Value with a MaxValue that starts at 100, an Ok flag and a Tishi text, serializable
 * together.
 */
using System;
using System.Web;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class ZhuangTai
    {
        private int value;
        /// <summary>
        /// this.value is needed because the setter's implicit value parameter hides the field.
        /// </summary>
        public int Value { get { return value; } set { this.value = value; } }


        private int maxValue = 100;
        public int MaxValue { get { return maxValue; } set { maxValue = value; } }


        private bool ok;
        public bool Ok { get { return ok; } set { ok = value; } }


        private string tishi = string.Empty;
        public string Tishi { get { return tishi; } set { tishi = value; } }


    }
}
