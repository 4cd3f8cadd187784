/*
 * Starts the tray application by creating its main tray form and running a message loop with no
 * main window.
 */
using System;
using System.Windows.Forms;

namespace TaskTrayTrac
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new FormTracTaskTray();
            // Run with no form keeps the message loop going until Application.Exit is called;
            // closing a window does not end it.
            Application.Run();
        }
    }
}
