/*
 * Restarts the launcher with administrator rights when needed, then runs the WinForms UI. An
 * unelevated process relaunches its own executable through the shell with the original arguments
 * and exits, so only an elevated process reaches the message loop.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Security.Principal;
using System.Windows.Forms;

namespace Launcher
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            if (!IsAdministrator())
            {
                string executablePath = Process.GetCurrentProcess().MainModule.FileName;
                // Skip(1) drops the executable path, and each remaining argument is wrapped in a
                // delimiter, with inner delimiters replaced, so every argument keeps its
                // boundaries in the single string.
                string arguments = string.Join(StringDecoder.Decode("!"), Environment.GetCommandLineArgs().Skip(1).Select((string arg) => StringDecoder.Decode("#") + arg.Replace(StringDecoder.Decode("#"), StringDecoder.Decode(" ģ")) + StringDecoder.Decode("#")));
                // A failed start, such as a declined elevation prompt, is swallowed, and the
                // process still exits below.
                try
                {
                    Process.Start(new ProcessStartInfo(executablePath)
                    {
                        UseShellExecute = true,
                        Verb = StringDecoder.Decode("wűɭͣѲ"),
                        Arguments = arguments
                    });
                }
                catch
                {
                }
                Environment.Exit(0);
            }
            else
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // With no using for Launcher.Models, this ServerConfig resolves in the Launcher
                // namespace, not to the model class.
                Application.Run(new ServerConfig());
            }
        }

        /// <summary>
        /// Disposes the identity in finally even if the role check throws.
        /// </summary>
        private static bool IsAdministrator()
        {
            WindowsIdentity current = WindowsIdentity.GetCurrent();
            bool result;
            try
            {
                WindowsPrincipal windowsPrincipal = new WindowsPrincipal(current);
                result = windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator);
            }
            finally
            {
                if (current != null)
                {
                    current.Dispose();
                }
            }
            return result;
        }
    }
}
