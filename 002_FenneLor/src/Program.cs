/*
 * Starts the Windows Forms app with visual styles and GDI text rendering, running FenneLorMain as
 * the main window until it closes.
 */
using System;
using System.Windows.Forms;
using FenneLor.Forms;

namespace FenneLor
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FenneLorMain());
        }
    }
}
