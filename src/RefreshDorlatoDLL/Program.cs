using System;
using System.Windows.Forms;

namespace RefreshDorlatoDLL
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // The form runs on this STA thread, which the clipboard copy in Form1 requires.
            Application.Run(new Form1());
        }
    }
}
