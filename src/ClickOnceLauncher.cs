/*
 * Starts ClickOnceDeployer.exe after the installer commits and again after it uninstalls. The
 * deployer's path comes from the "root" install parameter. The launcher does not wait for the
 * deployer, and any exception raised while starting it is swallowed, so the install or uninstall
 * still completes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Configuration.Install;

namespace ClickOnceBN
{
    [RunInstaller(true)]
    public partial class ClickOnceLauncher : Installer
    {
        public ClickOnceLauncher()
        {
            InitializeComponent();
        }

        public override void Commit(IDictionary savedState)
        {
            // The base step runs first, so the deployer starts only after the standard commit has
            // finished.
            base.Commit(savedState);
            RunClickOnceDeployer();
        }

        public override void Uninstall(IDictionary savedState)
        {
            base.Uninstall(savedState);
            RunClickOnceDeployer();
        }

        private void RunClickOnceDeployer()
        {
            var bnDir = Context.Parameters["root"];
            var appsDir = Path.Combine(bnDir, "Apps");
            var deployerDir = Path.Combine(appsDir, "ClickOnceDeployer");

            var startInfo = new ProcessStartInfo();
            // For example, a root of C:\BN gives
            // C:\BN\Apps\ClickOnceDeployer\ClickOnceDeployer.exe.
            startInfo.FileName = Path.Combine(deployerDir, "ClickOnceDeployer.exe");

            try
            {
                // Process.Start can return null, hence the null check. Dispose frees only the
                // process handle and leaves the deployer running.
                Process.Start(startInfo)?.Dispose();
            }
            catch (InvalidOperationException)
            {
                // Thrown by Process.Start if ProcessStartInfo does not refer to a real process.
            }
            catch (ArgumentNullException)
            {
                // Thrown by Process.Start if ProcessStartInfo is null.
            }
            catch (Exception)
            {
                // Process.Start can throw many other exception types, including Win32Exception.
            }
        }
    }
}
