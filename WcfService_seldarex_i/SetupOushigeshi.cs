/*
 * Three-entry option list with values 0, 1 and 2 matching list positions, so index and value
 * coincide here. A new list is built on every SetupList call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace WcfService_seldarex_i
{
    [Serializable]
    public class SetupOushigeshi : SetupBase
    {
        private SetupOushigeshi()
        {
            Add("提式-世系衔接的名字在下", 0);
            Add("纲式-世系衔接的名字在上", 1);
            Add("抬头-世系衔接的内容重复", 2);
        }
        [Bindable(false)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public static List<SetupBase> SetupList()
        {
            return new SetupOushigeshi().setupList;
        }
    }
}
