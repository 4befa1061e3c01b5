/*
 * A fixed-size dialog that asks for text to put before and after a field and whether to add an
 * index mark; the caller reads the three properties after OK closes it.
 */
using System;
using System.Windows.Forms;

namespace paipu_seldarex
{
    public partial class ziduangaoji : Form
    {
        public ziduangaoji()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 字段前的文字
        /// </summary>
        public string ZhifuQian { get { return qiantextBox.Text; } }
        /// <summary>
        /// 字段后的文字
        /// </summary>
        public string ZhifuHou { get { return houtextBox.Text; } }
        /// <summary>
        /// 同时添加索引标识
        /// </summary>
        public bool Isbiaoshi { get { return biaoshicheckBox.Checked; } }
    }
}
