/*
 * Two-entry option list valued 0 and 1; the value-0 entry's label equals the default that
 * TiliData.Xingshi builds when unset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class SetupXingshi : SetupBase
    {
        private SetupXingshi()
        {
            Add("保持单名", 0);
            Add("单名加姓", 1);
        }
        [Bindable(false)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static List<SetupBase> SetupList()
        {
            return new SetupXingshi().setupList;
        }
    }
}
