/*
 * Silently installs OSDTool.msi through msiexec on Windows versions with major number 6 or higher,
 * waiting until the installer exits.
 */
using System;
using System.Diagnostics;

namespace Install
{
    class Program
    {
        static void Main(string[] args)
        {
            OperatingSystem os = System.Environment.OSVersion;
            // Major version 6 is Vista onward; older systems exit without installing.
            if (os.Version.Major >= 6)
            {
                Process proc = new Process();
                proc.StartInfo.CreateNoWindow = true;
                proc.StartInfo.WindowStyle = ProcessWindowStyle.Normal;
                proc.StartInfo.FileName = "msiexec.exe";
                // /i installs the package; /qn shows no user interface.
                proc.StartInfo.Arguments = "/i \"OSDTool.msi\" /qn";
                proc.Start();
                proc.WaitForInputIdle();
                proc.WaitForExit();
                proc.Close();
                proc.Dispose();
            }
        }
    }
}
