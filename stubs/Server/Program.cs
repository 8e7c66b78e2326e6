// Stand-in of the app's REST backend: command-line entry of the replacement server.
using System;

using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Hosting;

namespace BackendReplacement
{
    /// <summary>
    /// Starts the replacement backend from the command line and waits until it is stopped.
    /// Options: --urls (default http://127.0.0.1:5080), --version, --drink-wait-minutes.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            var config = new ConfigurationBuilder().AddCommandLine(args).Build();
            var settings = new BackendSettings();
            var url = config["urls"] ?? "http://127.0.0.1:5080";

            if (!String.IsNullOrWhiteSpace(config["version"]))
                settings.Version = config["version"];

            var wait = config["drink-wait-minutes"];
            if (wait != null)
            {
                if (!Int32.TryParse(wait, out var minutes) || minutes < 0)
                {
                    Console.Error.WriteLine("--drink-wait-minutes expects a whole number of minutes, got: " + wait);
                    return 2;
                }
                settings.DrinkWaitMinutes = minutes;
            }

            var app = BackendServer.Start(url, settings);
            Console.WriteLine($"Backend stand-in on {url}, version {settings.Version}, drink wait {settings.DrinkWaitMinutes} min");
            app.WaitForShutdown();
            return 0;
        }
    }
}
