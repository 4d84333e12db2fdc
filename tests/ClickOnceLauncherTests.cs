/*
 * Each test gives a ClickOnceLauncher its own random temp folder as the "root" parameter, copies
 * the stub deployer into root\Apps\ClickOnceDeployer, calls Commit or Uninstall, then waits for
 * the stub's log file as proof the helper ran. The last test places no helper and passes if Commit
 * throws nothing.
 */
using System;
using System.Collections;
using System.Configuration.Install;
using System.IO;
using System.Threading;
using ClickOnceBN;
using Xunit;

public class ClickOnceLauncherTests
{
    private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
    private readonly ClickOnceLauncher launcher = new ClickOnceLauncher();

    public ClickOnceLauncherTests()
    {
        launcher.Context = new InstallContext();
        launcher.Context.Parameters["root"] = root;
    }

    private string PlaceHelper()
    {
        var dir = Directory.CreateDirectory(Path.Combine(root, "Apps", "ClickOnceDeployer")).FullName;
        // The stub must sit in the test output folder, or File.Copy throws.
        File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ClickOnceDeployer.exe"), Path.Combine(dir, "ClickOnceDeployer.exe"));
        return Path.Combine(dir, "ClickOnceDeployer.log");
    }

    private static void AssertAppears(string log)
    {
        // Polls 300 times at 100 ms, so the helper has about 30 seconds to write its log.
        for (var i = 0; i < 300 && !File.Exists(log); i++)
        {
            Thread.Sleep(100);
        }
        Assert.True(File.Exists(log));
    }

    [Fact]
    public void CommitStartsTheHelper()
    {
        var log = PlaceHelper();
        launcher.Commit(new Hashtable());
        AssertAppears(log);
    }

    [Fact]
    public void UninstallStartsTheHelper()
    {
        var log = PlaceHelper();
        launcher.Uninstall(new Hashtable());
        AssertAppears(log);
    }

    [Fact]
    public void CommitWithoutTheHelperThrowsNothing()
    {
        launcher.Commit(new Hashtable());
    }
}
