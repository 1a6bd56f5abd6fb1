// Stand-in for the Windows Script Host network object: sets this machine's default printer through CUPS.
using System.Diagnostics;

namespace IWshRuntimeLibrary
{
    public class WshNetwork
    {
        public void SetDefaultPrinter(string printerName)
        {
            using (Process process = Process.Start(new ProcessStartInfo("lpoptions", "-d \"" + printerName + "\"") { UseShellExecute = false }))
            {
                process.WaitForExit();
            }
        }
    }
}
