/*
 * Five-entry option list with values 0 to 4 in list order; its SetupList has no designer
 * attributes.
 */
using System;
using System.Collections.Generic;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class SetupTili : SetupBase
    {
        private SetupTili()
        {
            Add("递归式", 0);
            Add("欧式", 1);
            Add("并列式", 2);
            Add("混合式", 3);
            Add("苏式", 4);
        }

        public static List<SetupBase> SetupList()
        {
            return new SetupTili().setupList;
        }
    }
}
