/*
 * Runs Form1 as the main window on an STA thread after turning off Windows Forms cross-thread
 * control checks and enabling visual styles.
 */
using System;
using System.Windows.Forms;

namespace Startup
{
    internal static class Program
    {
        /// <summary>
        /// 應用程式的主要進入點。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Control.CheckForIllegalCrossThreadCalls = false;

            Application.EnableVisualStyles();
            // Must run before any window is created, or Windows Forms throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new NSFtoPSTConverter.Form1());
        }
    }
}
