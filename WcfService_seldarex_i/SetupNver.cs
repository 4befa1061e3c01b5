/*
 * Two-entry option list with values 0 and 1 in that order; the value-0 entry's label is the one
 * TiliData.Nver uses as its default.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class SetupNver : SetupBase
    {
        private SetupNver()
        {
            Add("合并到父亲简介", 0);
            Add("独立开传写简介", 1);
        }
        [Bindable(false)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static List<SetupBase> SetupList()
        {
            return new SetupNver().setupList;
        }
    }
}
