/*
 * Starts the program: switches on visual styles, turns off the older compatible text rendering
 * before any window exists, then runs FTeleStat with the command-line arguments as the main window
 * until it closes.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

[assembly: AssemblyTitle("TeleStat")]
[assembly: AssemblyProduct("TeleStat")]
[assembly: AssemblyCompany("TeleStat")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: AssemblyFileVersion("1.0.0.0")]

namespace TeleStat
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FTeleStat(args));
        }
    }
}
