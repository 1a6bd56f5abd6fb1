using System;
using System.Windows.Forms;

namespace JPG_to_Word_Converter
{
    internal static class Program
    {
        /// <summary>
        /// Windows Forms needs a single-threaded apartment for its dialogs and the clipboard.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before the first window is created, or it throws.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new frmMain());
        }
    }
}
