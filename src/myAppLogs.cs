using System;
using System.IO;
using System.Windows.Forms;

namespace MC
{
    /// <summary>
    /// Appends errors to MC.log beside MC.exe.
    /// </summary>
    public static class myAppLogs
    {
        public static void WriteLog(Exception er)
        {
            File.AppendAllText(Path.Combine(Application.StartupPath, "MC.log"), DateTime.Now + " " + er + Environment.NewLine);
        }
    }
}
