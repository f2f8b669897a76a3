// Stand-in for the update service client. The service is replaced by an XML manifest read from
// the address in the appSettings key Updater_ServiceUrl (a file path or a URL on this machine):
//   <Update Version="2.0.0.0" File="address of the update's zip" Readme="address of its readme" />
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace UpdateManager
{
    public delegate void FileUnzipFailedEventHandler(object sender, Exception ex);

    public class Updater : IUpdater
    {
        private WebClient _client;
        private string _updateFileName;
        private string _localDownloadedFileName;
        private string _updateFileNamePath;
        private int _downloadPercent;

        public event EventHandler DownloadStarted;
        public event EventHandler ProgressChanged;
        public event EventHandler DownloadSucceeded;
        public event EventHandler UnzipSucceeded;
        public event FileUnzipFailedEventHandler FileUnzipFailed;

        public UpdateResponse UpdateResponse { get; set; }

        /// <summary>
        /// Reads the manifest: an update when its version is newer than clientId (the program's
        /// version), none otherwise, and Status 500 when the manifest can't be read or parsed.
        /// </summary>
        public UpdateResponse CheckForUpdate(string clientId, string applicationId, string language)
        {
            try
            {
                using (var client = new WebClient())
                {
                    XElement manifest = XElement.Parse(client.DownloadString(ConfigurationManager.AppSettings.Get("Updater_ServiceUrl")));
                    string version = (string)manifest.Attribute("Version");
                    if (Version.Parse(version) <= Version.Parse(clientId))
                        return new UpdateResponse { Status = UpdateResponseStatus.NoUpdateAvailable };
                    return new UpdateResponse
                    {
                        Status = UpdateResponseStatus.UpdateAvailable,
                        IsUpdateAvailable = true,
                        UpdateVersion = version,
                        UpdateReadmeUrl = (string)manifest.Attribute("Readme"),
                        UpdateFileUrl = (string)manifest.Attribute("File")
                    };
                }
            }
            catch (Exception)
            {
                return new UpdateResponse { Status = UpdateResponseStatus.Failure };
            }
        }

        /// <summary>
        /// The name of the setup file that the update's zip holds.
        /// </summary>
        public void SetUpdateFileName(string fileName)
        {
            _updateFileName = fileName;
        }

        /// <summary>
        /// Downloads the zip of UpdateResponse without blocking; the events come on the caller's
        /// synchronization context.
        /// </summary>
        public void StartDownload()
        {
            Directory.CreateDirectory(GetLocalDownloadFolder());
            Uri file = new Uri(UpdateResponse.UpdateFileUrl);
            _localDownloadedFileName = Path.Combine(GetLocalDownloadFolder(), Path.GetFileName(file.LocalPath));
            _client = new WebClient();
            _client.DownloadProgressChanged += (s, e) =>
            {
                _downloadPercent = e.ProgressPercentage;
                ProgressChanged?.Invoke(this, EventArgs.Empty);
            };
            _client.DownloadFileCompleted += Client_DownloadFileCompleted;
            DownloadStarted?.Invoke(this, EventArgs.Empty);
            _client.DownloadFileAsync(file, _localDownloadedFileName);
        }

        public void CancelDownload()
        {
            if (_client != null)
                _client.CancelAsync();
        }

        public int GetDownloadPercent()
        {
            return _downloadPercent;
        }

        public string GetLocalDownloadFolder()
        {
            return Path.Combine(Path.GetTempPath(), "UpdateManager");
        }

        public string GetLocalDownloadedFileName()
        {
            return _localDownloadedFileName;
        }

        /// <summary>
        /// The full path of the setup file in the folder that the zip was extracted to.
        /// </summary>
        public string GetUpdateFileNamePath()
        {
            return _updateFileNamePath;
        }

        /// <summary>
        /// Extracts the zip into a subfolder of the download folder named after it, and finds the
        /// setup file there.
        /// </summary>
        private void Client_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Cancelled)
                return;
            if (e.Error != null)
            {
                FileUnzipFailed?.Invoke(this, e.Error);
                return;
            }
            _downloadPercent = 100;
            DownloadSucceeded?.Invoke(this, EventArgs.Empty);
            try
            {
                string folder = Path.Combine(GetLocalDownloadFolder(), Path.GetFileNameWithoutExtension(_localDownloadedFileName));
                if (Directory.Exists(folder))
                    Directory.Delete(folder, true);
                ZipFile.ExtractToDirectory(_localDownloadedFileName, folder);
                _updateFileNamePath = Directory.GetFiles(folder, _updateFileName, SearchOption.AllDirectories).FirstOrDefault();
                if (_updateFileNamePath == null)
                    throw new FileNotFoundException("The update holds no " + _updateFileName, _updateFileName);
            }
            catch (Exception ex)
            {
                FileUnzipFailed?.Invoke(this, ex);
                return;
            }
            UnzipSucceeded?.Invoke(this, EventArgs.Empty);
        }
    }
}
