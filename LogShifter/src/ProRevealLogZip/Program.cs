using System;
using System.Windows.Forms;

namespace ProRevealLogZip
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
            // The dialog is generic; this definition supplies its title, search locations,
            // instructions and extra summary text.
            Application.Run(new LogShifter.LogShifterDialog(new ProRevealLogDefinition()));
        }
    }
}
