using System;
using System.Windows.Forms;

namespace SDRMAXII
{
    static class Program
    {
        /// <summary>
        /// True while the client closes itself to start again. MainFormClosing then leaves the
        /// local server running, so the new instance finds it.
        /// </summary>
        public static bool InRestartCycle = false;

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FormMain());
        }

        /// <summary>
        /// Closes the main form, which saves the settings, and ends the program.
        /// </summary>
        public static void Quit()
        {
            Application.Exit();
        }

        /// <summary>
        /// Closes the program and starts it again, once the local server it started answers.
        /// </summary>
        public static void Restart()
        {
            InRestartCycle = true;
            Application.Restart();
        }
    }

    /// <summary>
    /// Added by MainFormConstructor. It lets every message through to its window.
    /// </summary>
    public class MyMessageFilter : IMessageFilter
    {
        public bool PreFilterMessage(ref Message m)
        {
            return false;
        }
    }
}
