using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace paipu_seldarex.Tests
{
    /// <summary>
    /// 测试中操作窗体：找控件、应答模态窗口、鼠标
    /// </summary>
    public static class Caozuo
    {
        public static T Kongjian<T>(Control c, string name) where T : Control
        {
            return (T)c.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// 下一个显示出的模态T窗体（对话框、消息框）由f操作
        /// </summary>
        public static void Dang<T>(Action<T> f) where T : Form
        {
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Modal);
                if (form == null) return;
                t.Stop();
                t.Dispose();
                f(form);
            };
            t.Start();
        }

        /// <summary>
        /// 执行a，其间弹出的MessageBox以daan应答，返回各框的文字（Mono的MessageBoxForm）
        /// </summary>
        public static List<string> Tanchuang(DialogResult daan, Action a)
        {
            List<string> wenzi = new List<string>();
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None).ToList())
                {
                    FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    wenzi.Add(fi == null ? f.Text : (string)fi.GetValue(f));
                    f.DialogResult = daan;
                }
            };
            t.Start();
            try { a(); }
            finally { t.Stop(); t.Dispose(); }
            return wenzi;
        }

        public static void Shubiao(Control c, string method, MouseButtons b, Point p)
        {
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(c, new object[] { new MouseEventArgs(b, method == "OnMouseDoubleClick" ? 2 : 1, p.X, p.Y, 0) });
        }
    }
}
