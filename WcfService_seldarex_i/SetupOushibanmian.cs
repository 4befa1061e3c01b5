/*
 * Option list of eleven entries whose values run 5 to 12 and then 4, 3, 2, so list order is not
 * sorted by value; index 8, for example, holds value 4. Unlike most Setup lists here, its
 * SetupList carries no designer attributes.
 */
using System;
using System.Collections.Generic;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class SetupOushibanmian : SetupBase
    {
        private SetupOushibanmian()
        {
            Add("五世一表", 5);
            Add("六世一表", 6);
            Add("七世一表", 7);
            Add("八世一表", 8);
            Add("九世一表", 9);
            Add("十世一表", 10);
            Add("十一世一表", 11);
            Add("十二世一表", 12);
            Add("四世一表", 4);
            Add("三世一表", 3);
            Add("二世一表", 2);
        }
        public static List<SetupBase> SetupList()
        {
            return new SetupOushibanmian().setupList;
        }
    }
}
