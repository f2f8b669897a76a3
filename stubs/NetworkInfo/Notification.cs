// Stand-in for the network diagnostics engine: a problem that a scan result shows.
namespace NetworkInfo
{
    public class Notification
    {
        public enum Level { CRITICAL_OR_HIGH, MEDIUM }

        public Notification(Level severityLevel, string name, string description)
        {
            SeverityLevel = severityLevel;
            Name = name;
            Description = description;
        }

        public Level SeverityLevel { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string NotificationGraphic { get; set; }

        internal Notification Copy()
        {
            return (Notification)MemberwiseClone();
        }
    }
}
