/*
 * Edits a genealogy layout template. The left-hand combo boxes show and change the TiliData held
 * by styleCtr1, and the top bar lists, opens, saves and starts templates through TiliMuban. Data
 * goes to the screen in Xianshi and comes back in Shouji. The zhuangzai flag stops the change
 * handlers from collecting while Xianshi fills the boxes. Which option boxes are visible depends
 * on the runtime type of Tilids, and Chongzhi reopens the styles whenever the fields may have
 * changed.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WcfService_seldarex_i;

namespace paipu_seldarex
{
    /// <summary>
    /// 族谱体例模板设计：体例、选项与Word样式，按名字保存在TiliMuban里
    /// </summary>
    public partial class TiliSetupForm : Form
    {
        public TiliSetupForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 正在把数据写到界面上，不回收选项
        /// </summary>
        bool zhuangzai;
        /// <summary>
        /// StyleCtr已经打开过Word样式
        /// </summary>
        bool youwendang;

        /// <summary>
        /// The form keeps no copy of its own, so replacing styleCtr1.Tiliandstyle when opening or
        /// creating a template changes what every method below works on.
        /// </summary>
        TiliAndStyle Tiliandstyle
        {
            get { return styleCtr1.Tiliandstyle; }
        }

        private void TiliSetupForm_Load(object sender, EventArgs e)
        {
            // The boxes must be filled before Xianshi runs, because Xuan can only select items
            // that already exist. The mulus and mulusup boxes share the same SetupMulusup list.
            Tian(tilicomboBox, SetupTili.SetupList());
            Tian(xingshicomboBox, SetupXingshi.SetupList());
            Tian(qianzhicomboBox, SetupQianzhi.SetupList());
            Tian(nvercomboBox, SetupNver.SetupList());
            Tian(rupucomboBox, SetupRupushixi.SetupList(100));
            Tian(geshicomboBox, SetupOushigeshi.SetupList());
            Tian(banmiancomboBox, SetupOushibanmian.SetupList());
            Tian(shangyuancomboBox, SetupShangyuan.SetupList());
            Tian(hunhecomboBox, SetupHunhegeshi.SetupList());
            Tian(mulusupcomboBox, SetupMulusup.SetupList(30));
            Tian(muluscomboBox, SetupMulusup.SetupList(30));
            Liebiao();
            Xianshi();
        }

        /// <summary>
        /// The items are the SetupBase objects themselves, shown through their text member, so Qu
        /// can cast SelectedItem straight back.
        /// </summary>
        private void Tian(ComboBox cb, List<SetupBase> list)
        {
            cb.DisplayMember = "text";
            cb.Items.AddRange(list.ToArray());
        }

        /// <summary>
        /// Matches by value, not by reference. If no item has the value, the previous selection
        /// stays. Setting SelectedItem can raise SelectedIndexChanged, which is why Xianshi sets
        /// zhuangzai first.
        /// </summary>
        private void Xuan(ComboBox cb, int value)
        {
            foreach (SetupBase sb in cb.Items)
            {
                if (sb.value == value)
                {
                    cb.SelectedItem = sb;
                    return;
                }
            }
        }

        /// <summary>
        /// Gives null when the box has no selection, and Shouji stores that null as it is.
        /// </summary>
        private SetupBase Qu(ComboBox cb)
        {
            return (SetupBase)cb.SelectedItem;
        }

        private void Liebiao()
        {
            mubancomboBox.Items.Clear();
            // The list is rebuilt from disk, so it includes templates saved since the form opened.
            mubancomboBox.Items.AddRange(TiliMuban.List().ToArray());
        }

        /// <summary>
        /// 把体例数据显示到选项上，只显示当前体例有的选项，并刷新字段和Word样式
        /// </summary>
        private void Xianshi()
        {
            zhuangzai = true;
            TiliData td = Tiliandstyle.Tilidata;
            Xuan(tilicomboBox, (int)td.Tili);
            Xuan(xingshicomboBox, td.Xingshi.value);
            Xuan(qianzhicomboBox, td.Qianzhi.value);
            Xuan(nvercomboBox, td.Nver.value);
            Xuan(rupucomboBox, td.Rupushishu.value);
            // At most one of these casts is non-null. A null Tilids, or one of another type,
            // leaves all four null and hides every type-specific box.
            tiliDs_oushi os = td.Tilids as tiliDs_oushi;
            tiliDs_digui dg = td.Tilids as tiliDs_digui;
            tiliDs_binglie bl = td.Tilids as tiliDs_binglie;
            tiliDs_hunhe hh = td.Tilids as tiliDs_hunhe;
            // For example, a tiliDs_hunhe shows the 版面, 上源, 混合格式 and 目录上溯 boxes and hides 欧式格式 and
            // 目录世数.
            geshilabel.Visible = geshicomboBox.Visible = os != null;
            banmianlabel.Visible = banmiancomboBox.Visible = os != null || hh != null;
            shangyuanlabel.Visible = shangyuancomboBox.Visible = dg != null || bl != null || hh != null;
            hunhelabel.Visible = hunhecomboBox.Visible = mulusuplabel.Visible = mulusupcomboBox.Visible = hh != null;
            muluslabel.Visible = muluscomboBox.Visible = dg != null;
            if (os != null)
            {
                Xuan(geshicomboBox, os.Geshi.value);
                Xuan(banmiancomboBox, os.Banmian.value);
            }
            if (dg != null)
            {
                Xuan(shangyuancomboBox, dg.Shangyuan.value);
                Xuan(muluscomboBox, dg.Mulus.value);
            }
            if (bl != null)
            {
                Xuan(shangyuancomboBox, bl.Shangyuan.value);
            }
            if (hh != null)
            {
                Xuan(banmiancomboBox, hh.Banmian.value);
                Xuan(shangyuancomboBox, hh.Shangyuan.value);
                Xuan(hunhecomboBox, hh.Hunhegeshi.value);
                Xuan(mulusupcomboBox, hh.Mulusup.value);
            }
            // Cleared before Chongzhi so that later edits by the user are collected again.
            zhuangzai = false;
            Chongzhi();
        }

        /// <summary>
        /// 重列可选字段并重新打开Word样式；已打开的样式先存回，编辑不丢失
        /// </summary>
        private void Chongzhi()
        {
            // Save runs only when styleCtr1 has already opened styles for the current data. After
            // opening or creating a template, youwendang is false, so the old styles are not
            // written into the new object.
            if (youwendang)
            {
                styleCtr1.Save();
            }
            styleCtr1.resetjiemian();
            // From here on, the next Chongzhi stores edits back before it reopens the styles.
            youwendang = true;
        }

        /// <summary>
        /// 把选项收回到体例数据
        /// </summary>
        private void Shouji()
        {
            // Tili itself is never read back here. Only the tilicomboBox handler changes it.
            TiliData td = Tiliandstyle.Tilidata;
            td.Xingshi = Qu(xingshicomboBox);
            td.Qianzhi = Qu(qianzhicomboBox);
            td.Nver = Qu(nvercomboBox);
            td.Rupushishu = Qu(rupucomboBox);
            tiliDs_oushi os = td.Tilids as tiliDs_oushi;
            tiliDs_digui dg = td.Tilids as tiliDs_digui;
            tiliDs_binglie bl = td.Tilids as tiliDs_binglie;
            tiliDs_hunhe hh = td.Tilids as tiliDs_hunhe;
            if (os != null)
            {
                os.Geshi = Qu(geshicomboBox);
                os.Banmian = Qu(banmiancomboBox);
            }
            if (dg != null)
            {
                dg.Shangyuan = Qu(shangyuancomboBox);
                dg.Mulus = Qu(muluscomboBox);
            }
            if (bl != null)
            {
                bl.Shangyuan = Qu(shangyuancomboBox);
            }
            if (hh != null)
            {
                hh.Banmian = Qu(banmiancomboBox);
                hh.Shangyuan = Qu(shangyuancomboBox);
                hh.Hunhegeshi = Qu(hunhecomboBox);
                hh.Mulusup = Qu(mulusupcomboBox);
            }
        }

        private void tilicomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while Xianshi is filling the boxes, or when nothing is selected.
            if (zhuangzai || tilicomboBox.SelectedItem == null) return;
            TiliEnum tili = (TiliEnum)Qu(tilicomboBox).value;
            // Picking the current type again does nothing, so its type-specific options are kept.
            if (tili == Tiliandstyle.Tilidata.Tili) return;
            // Collects the shared options before the type-specific data is dropped and rebuilt.
            Shouji();
            Tiliandstyle.Tilidata.Tili = tili;
            // Tilids只在为空时按体例新建
            Tiliandstyle.Tilidata.Tilids = null;
            Xianshi();
        }

        private void shezhi_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (zhuangzai) return;
            Shouji();
            if (sender == banmiancomboBox)
            {
                // 欧式、苏式的字段随版面的世数变化
                Chongzhi();
            }
        }

        private void dakaibutton_Click(object sender, EventArgs e)
        {
            string name = mubancomboBox.Text.Trim();
            // Only names of saved files are accepted, so Load never gets a name with no file
            // behind it.
            if (!TiliMuban.List().Contains(name))
            {
                zhuangtaiToolStripStatusLabel.Text = "请选择一个已保存的模板";
                return;
            }
            styleCtr1.Tiliandstyle = TiliMuban.Load(name);
            // Reset so that Chongzhi inside Xianshi does not save the previous template's open
            // styles into the loaded one.
            youwendang = false;
            Xianshi();
            zhuangtaiToolStripStatusLabel.Text = "已打开模板【" + name + "】";
        }

        private void baocunbutton_Click(object sender, EventArgs e)
        {
            string name = mubancomboBox.Text.Trim();
            // The name becomes the file name in TiliMuban.Save, so empty names and characters the
            // file system forbids are refused.
            if (name == string.Empty || name.IndexOfAny(System.IO.Path.GetInvalidFileNameChars()) >= 0)
            {
                zhuangtaiToolStripStatusLabel.Text = "请填写模板名称（不能含有\\/:*?\"<>|）";
                return;
            }
            // Options and styles are both written into Tiliandstyle before it is serialized, so
            // the file holds the current edits.
            Shouji();
            styleCtr1.Save();
            TiliMuban.Save(name, Tiliandstyle);
            // The list is reloaded so a new name appears, and the text is set again so the box
            // still shows the saved name.
            Liebiao();
            mubancomboBox.Text = name;
            zhuangtaiToolStripStatusLabel.Text = "模板【" + name + "】已保存";
        }

        private void xinjianbutton_Click(object sender, EventArgs e)
        {
            // A fresh TiliAndStyle replaces the data. youwendang is cleared for the same reason as
            // when opening a template.
            styleCtr1.Tiliandstyle = new TiliAndStyle();
            youwendang = false;
            mubancomboBox.Text = string.Empty;
            Xianshi();
            zhuangtaiToolStripStatusLabel.Text = "新模板";
        }
    }
}
