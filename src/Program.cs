/*
 * Opens the import form, passing it the application's startup folder, and blocks until it closes.
 */
using System;
using System.Windows.Forms;

namespace fendavia.MOVESDataImport
{
    static class Program
    {
        /// <summary>
        /// Windows Forms requires a single-threaded apartment for dialogs and clipboard access.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new frmMOVESImport(Application.StartupPath));
        }
    }
}
