/*
 * Label-and-number pair that also serves as the base for option lists: each subclass calls Add
 * from its constructor to fill setupList.
 */
using System;
using System.Collections.Generic;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class SetupBase
    {
        public string text { get; set; }
        public int value { get; set; }

        protected List<SetupBase> setupList = new List<SetupBase>();
        /// <summary>
        /// Appends a new SetupBase on each call; duplicate labels or values are not rejected.
        /// </summary>
        protected void Add(string text,int value)
        {
            SetupBase sb=new SetupBase();
            sb.text = text;
            sb.value = value;
            setupList.Add(sb);
            
        }
    }
}
