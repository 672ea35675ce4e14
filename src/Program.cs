using System;
using System.Windows.Forms;

namespace MC
{
    static class Program
    {
        /// <summary>
        /// The player's start: runs Form1.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1());
        }
    }
}
