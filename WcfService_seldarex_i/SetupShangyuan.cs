/*
 * Two-entry option list whose first entry has value 1 and second value 0, so callers should select
 * by value, not by index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class SetupShangyuan : SetupBase
    {
        private SetupShangyuan()
        {
            Add("只排直系上源", 1);
            Add("不排所有上源", 0);
        }
        [Bindable(false)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static List<SetupBase> SetupList()
        {
            return new SetupShangyuan().setupList;
        }
    }
}
