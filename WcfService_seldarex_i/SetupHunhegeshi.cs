/*
 * Builds a two-entry option list whose first entry has value 1 and second value 0, so list
 * position does not equal value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class SetupHunhegeshi:SetupBase
    {
        private SetupHunhegeshi()
        {
            Add("递归式", 1);
            Add("并列式", 0);
        }

        [Bindable(false)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static List<SetupBase> SetupList()
        {
            // Each call builds a fresh private instance, so every caller gets its own list and may
            // change it freely.
            return new SetupHunhegeshi().setupList;
        }
    }
}
