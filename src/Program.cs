using System;
using System.Windows.Forms;

namespace RememberMe
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.Run(new RememberMeForm());
        }
    }
}
