using System;
using System.Windows.Forms;

namespace BRADANEX_Management_Center
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // These two calls must come before any window is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FenneLor.Forms.FenneLorMain());
        }
    }
}
