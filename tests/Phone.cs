using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Net.Sockets;
using System.Reflection;
using LorraTec.Modules;
using BackendReplacement;
using LorraTec.Modules.WebService;
using LorraTec.Modules.WebService.Data;
using LorraTec.Modules.WebService.PostObjects;
using Newtonsoft.Json;
using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Starts the app as a new process would: a fresh data folder, the app's singletons unset,
    /// the device online with no position and the store unpaid.
    /// </summary>
    internal static class Phone
    {
        public static StringWriter Output { get; private set; }

        /// <summary>
        /// The app's singletons unset, the device online with no position, the store unpaid.
        /// </summary>
        public static void Reset()
        {
            foreach (var type in new[] { typeof(AppController), typeof(WebServiceManager) })
            {
                type.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }
            Device.Connected = true;
            Device.ClearPosition();
            Store.CompletesPurchases = false;
            Looper.Main = new Looper();
        }

        public static string NewDataDir()
        {
            return Path.Combine(Path.GetTempPath(), "phone-" + Guid.NewGuid().ToString("N"));
        }

        public static string Start(Action device = null, string dataDir = null)
        {
            Reset();
            device?.Invoke();
            Output = new StringWriter();
            Device.Out = Output;
            Device.Start(typeof(LorraTec.MainActivity).Assembly, dataDir ?? NewDataDir());
            return Output.ToString();
        }

        /// <summary>
        /// A new user registered on the server, whose login the app saved at an earlier start.
        /// </summary>
        public static string SaveLogin(string dataDir, string email, string savedPassword = "secret1")
        {
            using (var client = new HttpClient())
            {
                var body = JsonConvert.SerializeObject(new RegisterPost(email, "secret1", "Иван", "LorraTec", 20));
                var server = Environment.GetEnvironmentVariable(WebServiceTypes.SERVER_VARIABLE) ?? Backend.Url;
                client.PostAsync(server + "/api/v1/users", new StringContent(body, Encoding.UTF8, "application/json")).Result.EnsureSuccessStatusCode();
            }
            Directory.CreateDirectory(Path.Combine(dataDir, "shared_prefs"));
            File.WriteAllText(Path.Combine(dataDir, "shared_prefs", "lorratec.json"), JsonConvert.SerializeObject(new { login = email, pass = savedPassword }));
            return dataDir;
        }

        /// <summary>
        /// Starts with a saved login, so the launcher signs in by itself and opens the menu.
        /// </summary>
        public static string StartSignedIn(Action device = null, string email = null)
        {
            return Start(device, SaveLogin(NewDataDir(), email ?? Backend.NewEmail()));
        }

        /// <summary>
        /// Types the lines on the device and returns the screen after them.
        /// </summary>
        public static string Run(params string[] lines)
        {
            foreach (var line in lines)
            {
                Device.Run(line);
            }
            return Device.Screen();
        }

        /// <summary>
        /// How many handlers the owner's event holds.
        /// </summary>
        public static int Handlers(object owner, string eventName)
        {
            var field = owner.GetType().GetField(eventName, BindingFlags.NonPublic | BindingFlags.Instance);
            return ((Delegate)field.GetValue(owner))?.GetInvocationList().Length ?? 0;
        }

        /// <summary>
        /// Runs app code on the main thread, then lets the work it set off finish.
        /// </summary>
        public static void OnMain(Action work)
        {
            Looper.Main.RunOnMain(work);
            Looper.Main.Settle();
        }
    }

    /// <summary>
    /// One server replacement for the test run, on a free loopback port, with the app's server
    /// setting pointing at it.
    /// </summary>
    internal static class Backend
    {
        private static string _url;

        public static string Url
        {
            get
            {
                if (_url == null)
                {
                    _url = Start(new BackendSettings());
                }
                Environment.SetEnvironmentVariable(WebServiceTypes.SERVER_VARIABLE, _url);
                return _url;
            }
        }

        public static string Start(BackendSettings settings)
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var url = "http://127.0.0.1:" + port;
            BackendServer.Start(url, settings);
            return url;
        }

        /// <summary>
        /// Runs the work with the app's server setting pointing where no server answers.
        /// </summary>
        public static T Unreachable<T>(Func<T> work)
        {
            Environment.SetEnvironmentVariable(WebServiceTypes.SERVER_VARIABLE, "http://127.0.0.1:1");
            try
            {
                return work();
            }
            finally
            {
                _ = Url;
            }
        }

        public static string NewEmail()
        {
            return "user" + Guid.NewGuid().ToString("N").Substring(0, 8) + "@mail.ru";
        }
    }
}
