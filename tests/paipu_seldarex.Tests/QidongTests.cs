/*
 * Checks start-up through the Login form and the MDI window menu of indexParent. It also checks
 * the tray restore, the online status events of the shared ConSer.conser and the saved
 * close-prompt choice. Tests that touch settings point SetupClass.SetupPath at a temp file and
 * restore the old path in finally, so the real settings file is never touched.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace paipu_seldarex.Tests
{
    /// <summary>
    /// 启动与登录、在线状态、关闭提示
    /// </summary>
    public class QidongTests
    {
        /// <summary>
        /// The helper fills in both text boxes and clicks the login button. It returns the form so
        /// the caller can read tishilabel.
        /// </summary>
        private static Login Denglu(string username, string password)
        {
            Fuwuqijia.Start();
            Login login = new Login();
            login.Show();
            login.usernametextBox.Text = username;
            login.passwordtextBox.Text = password;
            login.denglubutton.PerformClick();
            return login;
        }

        [Fact]
        public void Login_Success_OpensIndexParent_WrongPassword_And_EmptyName_Stay()
        {
            Fuwuqijia.Start();
            // The test waits for the connection to be online before any attempt to log in.
            Assert.True(Fuwuqijia.Until(() => ConSer.conser.Inline));

            Login empty = Denglu("", "123456");
            Assert.Equal("请输入用户名！", empty.tishilabel.Text);

            Login wrong = Denglu("zhang", "bad");
            Assert.Equal("密码错误！", wrong.tishilabel.Text);
            // A wrong password must not open the main window.
            Assert.False(Application.OpenForms.OfType<indexParent>().Any());

            Login ok = Denglu("zhang", "123456");
            indexParent ip = Application.OpenForms.OfType<indexParent>().Single();
            // A successful login opens exactly one indexParent. That window keeps the Login form
            // in loginwin and hides it.
            Assert.Same(ok, ip.loginwin);
            Assert.True(ConSer.conser.userdata.Ispass);
            Assert.False(ok.Visible);
            ip.Hide();
            ip.Dispose();
        }

        private static ToolStripMenuItem Caidan(indexParent ip, string name)
        {
            // The menu items are private fields, so they are read by reflection using their field
            // names. If a field is renamed, GetField returns null and the cast or click throws.
            return (ToolStripMenuItem)typeof(indexParent).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(ip);
        }

        [Fact]
        public void WindowMenu_Arranges_Children_And_Tray_Brings_Main_Back()
        {
            string old = SetupClass.SetupPath;
            SetupClass.SetupPath = Path.GetTempFileName();
            SetupClass.SaveSetup(new SetupClass { CloseTishi = false, Isclose = false });
            indexParent ip = new indexParent { loginwin = new Form() };
            try
            {
                ip.Show();
                Caidan(ip, "newWindowToolStripMenuItem").PerformClick();
                Caidan(ip, "newWindowToolStripMenuItem").PerformClick();
                Form[] two = ip.MdiChildren.OfType<ZhupuCreate>().ToArray();
                Assert.Equal(2, two.Length);
                Caidan(ip, "cascadeToolStripMenuItem").PerformClick();
                Assert.NotEqual(two[0].Location, two[1].Location);
                Caidan(ip, "tileVerticalToolStripMenuItem").PerformClick();
                // Tiling vertically places the two children side by side, so Top is equal and Left
                // differs. Tiling horizontally stacks them, so the reverse holds.
                Assert.Equal(two[0].Top, two[1].Top);
                Assert.NotEqual(two[0].Left, two[1].Left);
                Caidan(ip, "tileHorizontalToolStripMenuItem").PerformClick();
                Assert.Equal(two[0].Left, two[1].Left);
                Assert.NotEqual(two[0].Top, two[1].Top);
                Caidan(ip, "closeAllToolStripMenuItem").PerformClick();
                Assert.True(Fuwuqijia.Until(() => ip.MdiChildren.Length == 0));

                ip.Close();
                Assert.False(ip.Visible);
                Assert.False(ip.IsDisposed);
                Caidan(ip, "显示主窗口ToolStripMenuItem").PerformClick();
                Assert.True(ip.Visible);
            }
            finally
            {
                File.Delete(SetupClass.SetupPath);
                SetupClass.SetupPath = old;
                ip.Hide();
                ip.Dispose();
            }
        }

        [Fact]
        public void ConSer_Status_Goes_Offline_And_Back()
        {
            Fuwuqijia.Denglu();
            bool? zhuangtai = null;
            // The handler keeps only the latest status, so each wait checks the most recent
            // change.
            ConSer.oncon f = v => zhuangtai = v;
            ConSer.conser.Online += f;
            try
            {
                Assert.True(Fuwuqijia.Until(() => ConSer.conser.Inline));
                Fuwuqijia.Stop();
                Assert.True(Fuwuqijia.Until(() => zhuangtai == false));
                Fuwuqijia.Start();
                // The wait allows up to 30 for the reconnect, and the login state must survive it.
                Assert.True(Fuwuqijia.Until(() => zhuangtai == true, 30));
                Assert.True(ConSer.conser.userdata.Ispass);
            }
            finally
            {
                // ConSer.conser is shared across tests, so the handler is removed even when an
                // assert fails.
                ConSer.conser.Online -= f;
            }
        }

        [Fact]
        public void CloseTishi_Choice_Is_Kept_By_SetupClass()
        {
            string old = SetupClass.SetupPath;
            SetupClass.SetupPath = Path.GetTempFileName();
            // GetTempFileName creates the file, so it is deleted right away. SetupClass then finds
            // no file and falls back to true for both flags.
            File.Delete(SetupClass.SetupPath);
            try
            {
                Assert.True(SetupClass.GetSetup.CloseTishi);
                Assert.True(SetupClass.GetSetup.Isclose);
                CloseTishi ct = new CloseTishi();
                ct.Show();
                ((RadioButton)ct.Controls.Find("nocloseradioButton", true)[0]).Checked = true;
                ((CheckBox)ct.Controls.Find("closetishicheckBox", true)[0]).Checked = true;
                ((Button)ct.Controls.Find("quedingbutton", true)[0]).PerformClick();
                Assert.Equal(DialogResult.OK, ct.DialogResult);
                // Both choices are read back through GetSetup. Choosing not to close sets Isclose
                // false, and ticking the checkbox sets CloseTishi false.
                SetupClass sc = SetupClass.GetSetup;
                Assert.False(sc.Isclose);
                Assert.False(sc.CloseTishi);
                ct.Dispose();
            }
            finally
            {
                File.Delete(SetupClass.SetupPath);
                SetupClass.SetupPath = old;
            }
        }
    }
}
