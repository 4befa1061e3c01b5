/*
 * Keeps one shared ShixituIndex window, created when the class is first used. Get replaces the
 * window with a new one once the old one has been disposed, then brings it to the front. The lock
 * covers only the check and re-creation; showing and activating happen after it is released.
 */
using paipu_seldarex.ctr_shixitu;
using System.Windows.Forms;
using paipu_seldarex.Properties;
using Microsoft.Win32;
using DorneRo;
using CefSharp;

namespace paipu_seldarex.shixitu
{
    class ShixituIndexGuanli
    {


        private ShixituIndexGuanli()
        {

            shixituIndex.FormClosed += ShixituIndex_FormClosed;
        }

        private void ShixituIndex_FormClosed(object sender, FormClosedEventArgs e)
        {
            shixituIndex = null;
        }

        private static ShixituIndex shixituIndex = new ShixituIndex();
        public static ShixituIndex Get()
        {
            lock (padlock)
            {
                if (shixituIndex.IsDisposed || shixituIndex == null)
                {
                    shixituIndex = new ShixituIndex();
                }
            }
            // Show makes a hidden or newly created window visible, and Activate gives focus to one
            // that is already open.
            shixituIndex.Show();
            shixituIndex.Activate();
            return shixituIndex;
        }
        private static readonly object padlock = new object();
    }
}
