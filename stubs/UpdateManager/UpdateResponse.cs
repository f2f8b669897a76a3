// Stand-in for the update service client: the answer to an update check.
namespace UpdateManager
{
    public static class UpdateResponseStatus
    {
        public const int UpdateAvailable = 200;
        public const int NoUpdateAvailable = 204;
        public const int Failure = 500;
    }

    public class UpdateResponse
    {
        public int Status { get; set; }
        public bool IsUpdateAvailable { get; set; }
        public string UpdateVersion { get; set; }
        public string UpdateReadmeUrl { get; set; }
        /// <summary>
        /// The address of the update's zip.
        /// </summary>
        public string UpdateFileUrl { get; set; }
    }

    public interface IUpdater
    {
        UpdateResponse CheckForUpdate(string clientId, string applicationId, string language);
    }
}
