/*
 * Copies the current domain's config file, rewrites the chosen appSettings values in the copy, and
 * runs a delegate in a new application domain that reads the copy. Code that reads configuration
 * then sees the changed values while the test domain's settings stay untouched.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace MyNetView.Tests
{
    /// <summary>
    /// Runs a check in an application domain of its own, whose App.config is the tests' copy with
    /// some appSettings values changed.
    /// </summary>
    public sealed class Settings : MarshalByRefObject
    {
        public static T Run<T>(Func<T> check, params string[] keysAndValues)
        {
            XDocument config = XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            // Arguments are key, value pairs, for example "MinTotalMemoryMB", "4096". Single
            // throws if a key is missing or appears twice.
            for (int i = 0; i < keysAndValues.Length; i += 2)
                config.Descendants("add").Single(a => (string)a.Attribute("key") == keysAndValues[i]).SetAttributeValue("value", keysAndValues[i + 1]);
            string path = Path.GetTempFileName();
            config.Save(path);
            var setup = new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = path };
            AppDomain domain = AppDomain.CreateDomain("Settings", null, setup);
            try
            {
                // The call goes through a proxy, so check runs inside the new domain and its
                // result is marshalled back.
                var settings = (Settings)domain.CreateInstanceAndUnwrap(typeof(Settings).Assembly.FullName, typeof(Settings).FullName);
                return settings.Invoke(check);
            }
            finally
            {
                // The finally block unloads the domain and deletes the temporary config even when
                // check throws.
                AppDomain.Unload(domain);
                File.Delete(path);
            }
        }

        public T Invoke<T>(Func<T> check)
        {
            return check();
        }
    }
}
