// Stands in for the setup that loads ClickOnceLauncher (InstallUtil.exe or a Windows Installer
// custom action): it passes /root=DIR as the "root" parameter and installs, or uninstalls with /u.
using System;
using System.Collections;
using System.Configuration.Install;
using ClickOnceBN;

static class Program
{
    static void Main(string[] args)
    {
        var launcher = new ClickOnceLauncher();
        launcher.Context = new InstallContext();
        foreach (var arg in args)
        {
            if (arg.StartsWith("/root="))
            {
                launcher.Context.Parameters["root"] = arg.Substring(6);
            }
        }

        var state = new Hashtable();
        if (Array.IndexOf(args, "/u") >= 0)
        {
            launcher.Uninstall(state);
        }
        else
        {
            launcher.Install(state);
            launcher.Commit(state);
        }
    }
}
