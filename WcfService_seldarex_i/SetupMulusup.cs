/*
 * Builds the values 0 through maxshishu as options: 0 gets a fixed label and every other value
 * gets its decimal text. For example, maxshishu 3 gives four entries, 0 plus "1", "2" and "3"; a
 * negative maxshishu gives an empty list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class SetupMulusup : SetupBase
    {
        private SetupMulusup(int maxshishu)
        {
            for (int i = 0; i <= maxshishu; i++)
            {
                Add(i == 0 ? "无" : i.ToString(), i);
            }
        }
        [Bindable(false)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static List<SetupBase> SetupList(int maxshishu)
        {
            return new SetupMulusup(maxshishu).setupList;
        }

    }
}
