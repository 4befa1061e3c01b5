/*
 * Option list that starts with a value-0 entry and adds one entry for each value from 1 to
 * maxrupushishu, labelled with its number. The constructor always replaces the field's 100 with
 * its argument; an argument of 3 yields four entries, while 0 or less yields only the value-0
 * entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class SetupRupushixi: SetupBase
    {
        private int maxrupushishu = 100;

        private SetupRupushixi(int maxrupushishu)
        {
            this.maxrupushishu = maxrupushishu;
            Add("所有世系", 0);
            for (int i = 1; i <= this.maxrupushishu; i++)
            {
                Add(i.ToString(), i);
            }
        }
        [Bindable(false)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static List<SetupBase> SetupList(int maxrupushishu)
        {
            return new SetupRupushixi(maxrupushishu).setupList;
        }
    }
}
