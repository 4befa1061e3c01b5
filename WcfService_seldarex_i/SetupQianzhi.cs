/*
 * Two-entry option list valued 0 and 1; the value-0 entry's label matches the default that
 * TiliData.Qianzhi creates when unset.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class SetupQianzhi : SetupBase
    {
        private SetupQianzhi()
        {
            Add("只填写迁址信息", 0);
            Add("填写每成员地址", 1);
        }
        [Bindable(false)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static List<SetupBase> SetupList()
        {
            return new SetupQianzhi().setupList;
        }
    }
}
