using System;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace Caratula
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
            // Must run before any window is created, otherwise it throws.
            Application.SetCompatibleTextRenderingDefault(false);

        }

    }
}
