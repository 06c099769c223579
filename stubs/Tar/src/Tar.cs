// Stand-in for Tar.exe, the tar program that ships with the Mac runtime installer template, which can't be had here.
// FactorySrm (Managers/PrilerenRteInstallerFormManager.cs) runs it as `Tar.exe -rf "archive" "file"` to add the V2C and the
// vendor library to the installer archive. It hands its arguments on to this machine's tar (Debian's tar package),
// which packs as tar does, and ends with tar's exit code.
using System;
using System.Diagnostics;
using System.Linq;

namespace Tar
{
    internal static class Program
    {
        private static int Main(string[] args)
        {
            ProcessStartInfo start = new ProcessStartInfo("tar")
            {
                Arguments = string.Join(" ", args.Select(a => "\"" + a.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"")),
                UseShellExecute = false
            };
            using (Process tar = Process.Start(start))
            {
                tar.WaitForExit();
                return tar.ExitCode;
            }
        }
    }
}
