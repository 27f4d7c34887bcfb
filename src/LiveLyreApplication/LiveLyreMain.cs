/*
 * Starts the program: enables visual styles, then runs the message loop with TheApp as the main
 * window.
 */
using System;
using System.Windows.Forms;

namespace LiveLyreApplication
{
    static class LiveLyreMain
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new TheApp() );
        }
    }
}
