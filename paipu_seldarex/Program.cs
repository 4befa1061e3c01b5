/*
 * Starts the program with the Login form, whose closing ends the message loop.
 */
using System;
using System.Windows.Forms;

namespace paipu_seldarex
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Login());
        }
    }
}
