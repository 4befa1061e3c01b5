/*
 * Takes an Ireceive pushed by the service and, when the call comes from another thread while the
 * main window is usable, queues it onto that window's thread; otherwise it is handled at once on
 * the calling thread. Chuli ignores anything that is not a ReceiveBase and passes a RecLianxi's
 * LianxiBase to Jieshou.
 */
using System;
using System.Windows.Forms;
using WcfService_seldarex_i;

namespace paipu_seldarex
{
    /// <summary>
    /// 处理服务推送来的数据，按Receiveenum分派（在主窗口的线程上）
    /// </summary>
    class ReceiveSerChuli
    {
        public static readonly ReceiveSerChuli Rec = new ReceiveSerChuli();
        public void ChuliData(Ireceive ireceive)
        {
            Form main = WinGuanli.MainWin;
            // BeginInvoke needs a live window handle, so a null, disposed or handle-less window
            // falls through to a direct call.
            if (main != null && !main.IsDisposed && main.IsHandleCreated && main.InvokeRequired)
            {
                main.BeginInvoke(new Action<Ireceive>(Chuli), ireceive);
                return;
            }
            Chuli(ireceive);
        }
        private void Chuli(Ireceive ireceive)
        {
            ReceiveBase rb = ireceive as ReceiveBase;
            if (rb == null) return;
            switch (rb.Receiveenum)
            {
                case ReceiveEnum.RecLianxi:
                    ReceiveRecLianxi rl = rb as ReceiveRecLianxi;
                    if (rl != null && rl.LianxiBase != null)
                    {
                        Utility.RecLianxibase.recLianxibase.Jieshou(rl.LianxiBase);
                    }
                    break;
            }
        }
    }
}
