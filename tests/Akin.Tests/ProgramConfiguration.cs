using System;
using System.IO;
using System.Diagnostics;
using System.Reflection;
using System.Text.RegularExpressions;

namespace DorneRix.Akin.Tests
{
    /// <summary>
    ///   Under the test runner the process reads the runner's configuration file, not the program's.
    ///   The program's own (Akin.exe.config, with the service endpoint) is put in its place, on a port of
    ///   this run's own so that test runs at the same time on this machine do not clash.
    /// </summary>
    internal static class ProgramConfiguration
    {
        public static void Use()
        {
            // No socket may be opened before the swap (System.Net would load the configuration), so the
            // port comes from the process id: runs at the same time get different ports.
            int port = 20000 + Process.GetCurrentProcess().Id % 12000;
            string config = File.ReadAllText(typeof(GlobalsAkin).Assembly.Location + ".config");
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Akin.Tests.config");
            // The update feed is this run's own too (ProductManagementTests publish releases on it).
            File.WriteAllText(path, Regex.Replace(config, @"//127\.0\.0\.1:\d+/", "//127.0.0.1:" + port + "/").Replace("\"AkinUpdateFeed.xml\"", "\"" + Path.Combine(Path.GetDirectoryName(path), "AkinUpdateFeed.xml") + "\""));

            // Mono keeps the domain's set-up behind getSetup; the configuration system reads its file name
            // when it first loads.
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetMethod("getSetup", BindingFlags.NonPublic | BindingFlags.Instance)
                                                                   .Invoke(AppDomain.CurrentDomain, null);
            setup.ConfigurationFile = path;
        }
    }
}
