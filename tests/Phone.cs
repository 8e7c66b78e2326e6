using System;
using System.IO;
using System.Reflection;
using LorraTec.Modules;
using LorraTec.Modules.WebService;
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

        public static string Start(Action device = null)
        {
            foreach (var type in new[] { typeof(AppController), typeof(WebServiceManager) })
            {
                type.GetField("_instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            }
            Device.Connected = true;
            Device.ClearPosition();
            Store.CompletesPurchases = false;
            device?.Invoke();
            Output = new StringWriter();
            Device.Out = Output;
            var dataDir = Path.Combine(Path.GetTempPath(), "phone-" + Guid.NewGuid().ToString("N"));
            Device.Start(typeof(LorraTec.MainActivity).Assembly, dataDir);
            return Output.ToString();
        }
    }
}
