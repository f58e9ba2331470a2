/*
 * Runs the Windows Forms application with Dutch (nl-NL) culture on the main thread, then shows the
 * main form until it is closed.
 */
using System;
using System.Windows.Forms;

namespace OBNENOR
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Set before any form is created, so numbers and dates shown or parsed on this thread
            // follow nl-NL rules, such as a comma as decimal separator.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("nl-NL");
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("nl-NL");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
