using System;
using System.Windows.Forms;

namespace XConsoleExample
{
    /// <summary>
    /// Plays the COM host: one form with one XConsole, filled and answered through the public
    /// classes and events a COM host uses.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.Run(new MainForm());
        }
    }
}
