/*
 * Checks the login form, sends username, password and the remember flag to the service, and on
 * success stores the returned UserData in ConSer.conser.userdata, which the other windows read for
 * the session id and username.
 */
using System;
using System.Windows.Forms;
using WcfService_seldarex_i;

namespace paipu_seldarex
{
    public partial class Login : Form
    {
        public Login()
        {
            InitializeComponent();
        }

        private void denglubutton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(usernametextBox.Text.Trim()))
            {
                tishilabel.Text = "请输入用户名！";
                return;
            }
            UserData ud = new UserData
            {
                username = usernametextBox.Text.Trim(),
                password = passwordtextBox.Text,
                Isjizumima = jizhumimacheckBox.Checked,
            };
            try
            {
                // The reply replaces ud, and its tishi message is shown whether or not the login
                // passed.
                ud = ConSer.conser.Ser.UserLogin(ud);
            }
            catch (Exception ex)
            {
                tishilabel.Text = "无法连接服务：" + ex.Message;
                return;
            }
            tishilabel.Text = ud.tishi;
            if (!ud.Ispass)
            {
                return;
            }
            ConSer.conser.userdata = ud;
            indexParent ip = new indexParent
            {
                loginwin = this,
            };
            ip.Show();
            // The form is hidden rather than closed, because it is the form run by Application.Run
            // and closing it would end the program.
            Hide();
        }
    }
}
