/*
 * Points the updater at a local manifest file through Updater_ServiceUrl and checks three outcomes
 * of CheckForUpdate: a newer version, the same version, and a manifest that no longer exists.
 */
using System;
using System.IO;
using UpdateManager;
using Xunit;

namespace MyNetView.Tests
{
    public class UpdateCheckTests
    {
        /// <summary>
        /// Packing the fields into a Tuple lets Assert.Equal compare them by value, and the Tuple
        /// can cross back from the separate domain.
        /// </summary>
        private static Tuple<int, bool, string> CheckForUpdate()
        {
            UpdateResponse response = SystemCheckExtension.CheckForUpdate();
            return Tuple.Create(response.Status, response.IsUpdateAvailable, response.UpdateVersion);
        }

        [Fact]
        public void ANewerVersionInTheManifestIsAnUpdate()
        {
            string manifest = Path.GetTempFileName();
            // The file URI of the temporary path stands in for the service address.
            string url = new Uri(manifest).AbsoluteUri;
            try
            {
                File.WriteAllText(manifest, "<Update Version=\"99.1.0.0\" File=\"http://localhost/update.zip\" Readme=\"http://localhost/readme.html\" />");
                Assert.Equal(Tuple.Create(UpdateResponseStatus.UpdateAvailable, true, "99.1.0.0"), Settings.Run(CheckForUpdate, "Updater_ServiceUrl", url));

                File.WriteAllText(manifest, "<Update Version=\"" + SystemCheckExtension.GetEXEVersion() + "\" File=\"http://localhost/update.zip\" />");
                // A manifest that carries the running executable's own version reports no update
                // and a null version.
                Assert.Equal(Tuple.Create(UpdateResponseStatus.NoUpdateAvailable, false, (string)null), Settings.Run(CheckForUpdate, "Updater_ServiceUrl", url));
            }
            finally
            {
                File.Delete(manifest);
            }
            // By this point the manifest file has been deleted, so the same URL must yield
            // Failure.
            Assert.Equal(UpdateResponseStatus.Failure, Settings.Run(CheckForUpdate, "Updater_ServiceUrl", url).Item1);
        }
    }
}
