// Stand-in for the product's ClickOnceDeployer helper: it does none of its deployment and only
// appends a line with the time and its arguments to ClickOnceDeployer.log in its own folder.
using System;
using System.IO;

static class Program
{
    static void Main(string[] args)
    {
        var log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ClickOnceDeployer.log");
        File.AppendAllText(log, DateTime.Now.ToString("o") + " " + string.Join(" ", args) + "\n");
    }
}
