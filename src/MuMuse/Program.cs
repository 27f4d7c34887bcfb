/*
 * Starts the program on an STA thread with visual styles enabled and runs TheApp as the main form.
 */
using System;
using System.Windows.Forms;

namespace MuMuseApplication
{
    static class MuMuseMain
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new TheApp());
        }
    }
}
