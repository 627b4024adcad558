/*
 * Entry point: sets up visual styles, runs eDAL.SchemaSetup, then shows frmMain as the main
 * window.
 */
using System;
using System.Windows.Forms;

namespace DravoLio
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Finishes before frmMain is created; an exception thrown here ends startup.
            eDAL.SchemaSetup.Run();
            Application.Run(new frmMain());
        }
    }
}
