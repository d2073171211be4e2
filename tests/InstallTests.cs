/*
 * Runs Install.exe under Mono through sh, in a throwaway folder holding an empty OSDTool.msi, with
 * the repository's stubs folder first on PATH, and checks its combined output and exit code. One
 * test runs it as is and expects the msiexec stub to be called and waited for. The other wraps
 * mono in setarch so uname reports a 2.6 kernel, and expects msiexec not to run at all.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace OSDTool.Tests
{
    public class InstallTests
    {
        // Runs Install.exe under Mono in a new folder holding OSDTool.msi, with the repo's stubs/ first on PATH.
        static (int ExitCode, string Output) RunInstall(string prefix)
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "OSDTool.msi"), "");
            string repo = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test output folder to the first directory holding
            // stubs/msiexec.exe. TrimEnd is needed because BaseDirectory ends in a slash, and
            // GetDirectoryName of "a/b/" would return "a/b" and never climb.
            while (!File.Exists(Path.Combine(repo, "stubs", "msiexec.exe")))
                repo = Path.GetDirectoryName(repo.TrimEnd('/'));
            string install = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Install.exe");
            // The install path goes in as $0 so it stays out of the quoted script, 2>&1 merges
            // stderr into the captured output, and prefix lets a test put a command in front of
            // mono.
            var start = new ProcessStartInfo("sh", "-c '" + prefix + "mono \"$0\" 2>&1' \"" + install + "\"")
            {
                WorkingDirectory = folder,
                UseShellExecute = false,
                RedirectStandardOutput = true,
            };
            start.EnvironmentVariables["PATH"] = Path.Combine(repo, "stubs") + ":" + start.EnvironmentVariables["PATH"];
            using (Process proc = Process.Start(start))
            {
                // Reading to the end before waiting keeps a full output pipe from blocking the
                // child.
                string output = proc.StandardOutput.ReadToEnd();
                proc.WaitForExit();
                Directory.Delete(folder, true);
                return (proc.ExitCode, output);
            }
        }

        [Fact]
        public void InstallRunsWindowsInstallerOnThePackageAndWaits()
        {
            var result = RunInstall("");
            Assert.Contains("msiexec: /i OSDTool.msi /qn", result.Output);
            Assert.Contains("install of OSDTool.msi finished", result.Output);
            Assert.Equal(0, result.ExitCode);
        }

        [Fact]
        public void InstallSkipsWindowsInstallerBeforeVista()
        {
            var result = RunInstall("setarch \"$(uname -m)\" --uname-2.6 ");
            Assert.DoesNotContain("msiexec", result.Output);
            Assert.Equal(0, result.ExitCode);
        }
    }
}
