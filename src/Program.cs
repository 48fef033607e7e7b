/*
 * Runs the message loop with GAS_Main as main form; closing it ends the program.
 */
using System;
using System.Windows.Forms;

namespace GAS
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // Must run before any window is created, or it throws InvalidOperationException.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new GAS_Main());
        }
    }
}
