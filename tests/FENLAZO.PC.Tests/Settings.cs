using System.Collections.Specialized;
using System.Configuration;
using System.Reflection;
using Xunit;

// The program keeps its state in singletons and settings (ProtocalManager, QueryManager, meterPort): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FENLAZO.PC.Tests
{
    /// <summary>
    /// The program reads siteUrl and meterPort through ConfigurationManager.AppSettings; the tests point
    /// them at their loopback endpoint and stand-in meter.
    /// </summary>
    internal static class Settings
    {
        public static void Set(string key, string value)
        {
            var settings = ConfigurationManager.AppSettings;
            typeof(NameObjectCollectionBase).GetProperty("IsReadOnly", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(settings, false);
            settings[key] = value;
        }
    }
}
