/*
 * Two-entry option list with values 0 then 1; each SetupList call builds a new private instance
 * and returns only its list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class SetupPeiou : SetupBase
    {
        private SetupPeiou()
        {
            Add("合并到其配偶", 0);
            Add("独立排列信息", 1);
        }
        [Bindable(false)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static List<SetupBase> SetupList()
        {
            return new SetupPeiou().setupList;
        }
    }
}
