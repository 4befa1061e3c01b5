/*
 * Drives real WinForms windows by setting combo boxes, opening context menus and clicking buttons.
 * It then checks the result through TiliMuban, which saves and loads named layout templates. The
 * designer test builds a template, reloads it in a second form and saves again, expecting
 * identical text. The typesetting test saves a template directly and checks that PaipuWin reports
 * the table shape it read from it. Both tests delete the .tili file they created from
 * TiliMuban.Mulu in finally.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using WcfService_seldarex_i;
using Xunit;
using static paipu_seldarex.Tests.Caozuo;

namespace paipu_seldarex.Tests
{
    /// <summary>
    /// 排谱：体例模板设计（StyleCtr在Word替身上），本地数据排谱
    /// </summary>
    public class PaipuTests
    {
        /// <summary>
        /// Every item is cast to SetupBase and matched on its text field. If no item matches, First
        /// throws and the test fails.
        /// </summary>
        static void Xuan(Control f, string combo, string text)
        {
            ComboBox cb = Kongjian<ComboBox>(f, combo);
            cb.SelectedItem = cb.Items.Cast<SetupBase>().First(s => s.text == text);
        }

        static string Wendang(TiliAndStyle ts)
        {
            // WordStream must be a MemoryStream. ToArray returns the whole buffer no matter where
            // the stream is positioned.
            return Encoding.UTF8.GetString(((MemoryStream)ts.WordStream).ToArray());
        }

        [Fact]
        public void Tili_Designer_Inserts_Fields_Saves_And_Opens_Again()
        {
            Fuwuqijia.Denglu();
            string cwd = Environment.CurrentDirectory;
            // StyleCtr的临时Word文件放在当前目录的temp下
            string dir = Path.Combine(Path.GetTempPath(), "tili_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // The working directory is redirected to a folder made for this test. It is restored
            // in finally, before that folder is deleted.
            Environment.CurrentDirectory = dir;
            // The six-digit random suffix keeps this template from clashing with templates that
            // already exist.
            string name = "测试体例_" + Guid.NewGuid().ToString("N").Substring(0, 6);
            try
            {
                TiliSetupForm f = new TiliSetupForm();
                f.Show();
                Xuan(f, "tilicomboBox", "欧式");
                // Choosing 欧式 shows the format combo box and hides the catalogue combo box.
                Assert.True(Kongjian<ComboBox>(f, "geshicomboBox").Visible);
                Assert.False(Kongjian<ComboBox>(f, "muluscomboBox").Visible);
                Xuan(f, "banmiancomboBox", "四世一表");
                Xuan(f, "geshicomboBox", "纲式-世系衔接的名字在上");
                Label[] ziduan = Kongjian<FlowLayoutPanel>(f, "ziduanflowLayoutPanel").Controls.Cast<Label>().ToArray();
                string[] names = ziduan.Select(l => l.Text).ToArray();
                Assert.Equal("世数1", names[0]);
                Assert.Contains("名4", names);
                Assert.Contains("提", names);
                Assert.Contains("纲", names);
                // With four generations per table, the fields run 名1 to 名4 and stop there. 提 and 纲
                // appear once the 纲式 format is chosen.
                Assert.DoesNotContain("名5", names);
                Action<string, string> caidan = (zd, item) =>
                {
                    // 像右击一样（WM_CONTEXTMENU）打开字段的菜单，菜单的SourceControl才是这个字段
                    Label lb = ziduan.First(l => l.Name == zd);
                    Point p = lb.PointToScreen(new Point(2, 2));
                    // The lParam holds the screen point, with Y in the high 16 bits and X in the
                    // low 16 bits. For example, (300, 200) becomes (200 << 16) | 300. WndProc is
                    // protected, so reflection calls it.
                    Message msg = Message.Create(lb.Handle, 0x7B, lb.Handle, (IntPtr)((p.Y << 16) | (p.X & 0xFFFF)));
                    typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(lb, new object[] { msg });
                    // The menu is closed after the click so that the next field can open its own
                    // menu.
                    lb.ContextMenuStrip.Items.Cast<ToolStripItem>().First(i => i.Text == item).PerformClick();
                    lb.ContextMenuStrip.Close();
                    // 如同在Word里按Ctrl+End
                    Kongjian<ctr.StyleCtr>(f, "styleCtr1").Selection.EndKey(Microsoft.Office.Interop.Word.WdUnits.wdStory);
                };
                caidan("名1", "插入");
                caidan("照片1", "作为图片插入");
                // This dialog's prefix 公讳, suffix 之墓 and index checkbox later appear in the saved
                // text as the \b and \f switches and an XE entry for 名2.
                Dang<ziduangaoji>(m =>
                {
                    Kongjian<TextBox>(m, "qiantextBox").Text = "公讳";
                    Kongjian<TextBox>(m, "houtextBox").Text = "之墓";
                    Kongjian<CheckBox>(m, "biaoshicheckBox").Checked = true;
                    Kongjian<Button>(m, "quedingbutton").PerformClick();
                });
                caidan("名2", "高级插入");
                Dang<Form>(m => m.Close());
                caidan("usernameid3", "作为书签插入");
                Kongjian<ComboBox>(f, "mubancomboBox").Text = name;
                Kongjian<Button>(f, "baocunbutton").PerformClick();
                f.Close();

                Assert.Contains(name, TiliMuban.List());
                TiliAndStyle ts = TiliMuban.Load(name);
                Assert.Equal(TiliEnum.欧式, ts.Tilidata.Tili);
                // 四世一表 is stored as Banmian 4, and the chosen 纲式 format is stored as Geshi 1.
                Assert.Equal(4, ((tiliDs_oushi)ts.Tilidata.Tilids).Banmian.value);
                Assert.Equal(1, ((tiliDs_oushi)ts.Tilidata.Tilids).Geshi.value);
                string text = Wendang(ts);
                Assert.Contains("{MERGEFIELD 名1}", text);
                Assert.Contains("{INCLUDEPICTURE  \"http:/{MERGEFIELD 照片1}picture.example \"}", text);
                Assert.Contains("{MERGEFIELD 名2 \\b \"公讳\" \\f \"之墓\"}{XE {MERGEFIELD \"名2\"}}", text);
                Assert.Contains("{PAGEREF }{MERGEFIELD \"usernameid3\"}", text);

                TiliSetupForm g = new TiliSetupForm();
                g.Show();
                Kongjian<ComboBox>(g, "mubancomboBox").Text = name;
                Kongjian<Button>(g, "dakaibutton").PerformClick();
                // The reopened form must restore all three combo boxes from the saved template.
                Assert.Equal("欧式", Kongjian<ComboBox>(g, "tilicomboBox").Text);
                Assert.Equal("四世一表", Kongjian<ComboBox>(g, "banmiancomboBox").Text);
                Assert.Equal("纲式-世系衔接的名字在上", Kongjian<ComboBox>(g, "geshicomboBox").Text);
                Assert.Contains("名4", Kongjian<FlowLayoutPanel>(g, "ziduanflowLayoutPanel").Controls.Cast<Label>().Select(l => l.Text));
                // 再存一次：StyleCtr里打开的正是存过的Word样式
                Kongjian<Button>(g, "baocunbutton").PerformClick();
                // Saving again without edits must give byte-identical text.
                Assert.Equal(text, Wendang(TiliMuban.Load(name)));
                g.Close();
            }
            finally
            {
                File.Delete(Path.Combine(TiliMuban.Mulu, name + ".tili"));
                Environment.CurrentDirectory = cwd;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void PaipuWin_Reads_The_Template_Table_Then_Merges()
        {
            string name = "测试排谱_" + Guid.NewGuid().ToString("N").Substring(0, 6);
            string mdb = Path.Combine(Path.GetTempPath(), name + ".mdb");
            try
            {
                TiliAndStyle ts = new TiliAndStyle();
                ts.Tilidata.Tili = TiliEnum.欧式;
                ((tiliDs_oushi)ts.Tilidata.Tilids).Banmian.value = 2;
                // Word替身的表格：以制表符结尾的行
                string doc = "族谱\n{MERGEFIELD 名1}\t\t{MERGEFIELD 名2 \\b \"公\" \\f \"\"}\t{MERGEFIELD 提}\t\n{MERGEFIELD 世数1}\t{MERGEFIELD 纲}\t\t\t\n";
                ts.WordStream = new MemoryStream(Encoding.UTF8.GetBytes(doc));
                TiliMuban.Save(name, ts);
                // A zero-byte file stands in place of the database path.
                File.WriteAllBytes(mdb, new byte[0]);
                PaipuWin w = new PaipuWin { Accpath = mdb, Tiliname = name };
                w.Show();
                Assert.Equal(name, Kongjian<ComboBox>(w, "mubancomboBox").SelectedItem);
                Button kaishi = Kongjian<Button>(w, "kaishibutton");
                // 测试线程不跑消息循环：后台任务的进度与完成交给线程池
                System.Threading.SynchronizationContext.SetSynchronizationContext(new System.Threading.SynchronizationContext());
                kaishi.PerformClick();
                // The start button stays disabled while the run is in progress, so the test waits
                // until it is enabled again.
                Assert.True(Fuwuqijia.Until(() => kaishi.Enabled));
                Assert.Contains("模板表格：每条记录2行4列，名字(1,1) (3,1)，提(4,1)，纲(2,2)", Kongjian<ListBox>(w, "jindulistBox").Items.Cast<object>());
                w.Close();
            }
            finally
            {
                File.Delete(Path.Combine(TiliMuban.Mulu, name + ".tili"));
                File.Delete(mdb);
            }
        }
    }
}
