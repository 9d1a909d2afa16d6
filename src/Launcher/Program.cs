/*
 * Entry point for the launcher. It checks whether the current Windows identity is in the built-in
 * Administrators role. Only then does it run MainForm; otherwise it starts its own executable
 * again through the shell and exits.
 */
using System;
using System.Diagnostics;
using System.Security.Principal;
using System.Windows.Forms;
using App.Resources;
using RenraVia;

namespace Launcher
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Both Application settings above must be made before any window is created, and the
            // error box in RestartAsAdministrator counts as one.
            if (!IsAdministrator())
            {
                RestartAsAdministrator();
                // Main ends here, so this process exits whether or not the new one started.
                return;
            }
            Application.Run(new MainForm());
        }

        static bool IsAdministrator()
        {
            var identity = WindowsIdentity.GetCurrent();
            var principal = new WindowsPrincipal(identity);
            return principal.IsInRole(WindowsBuiltInRole.Administrator);
        }

        static void RestartAsAdministrator()
        {
            var startInfo = new ProcessStartInfo();
            // The Verb set below takes effect only when shell execution is on.
            startInfo.UseShellExecute = true;
            startInfo.WorkingDirectory = Environment.CurrentDirectory;
            startInfo.FileName = Application.ExecutablePath;
            startInfo.Verb = StringTable.CachedString163();

            try
            {
                Process.Start(startInfo);
            }
            catch (Exception ex)
            {
                // Any exception from Process.Start is shown with its message appended to a table
                // string. Nothing retries after that.
                MessageBox.Show(StringTable.CachedString164() + ex.Message, StringTable.CachedString165(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
