/*
 * Starts the Windows Forms app on an STA thread and runs xoForm as its main window.
 */
using System;
using System.Windows.Forms;

namespace Tiny_Games
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new xoForm());
        }
    }
}
