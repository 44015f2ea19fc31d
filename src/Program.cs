/*
 * Starts the Windows Forms application on a single-threaded apartment thread and runs the ReBot
 * form until it closes.
 */
using System;
using System.Windows.Forms;

namespace ReBot_helper
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ReBot());
        }
    }
}
