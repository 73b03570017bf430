/*
 * Holds one server's settings as plain settable properties with no validation. It groups identity,
 * database connection details, status flags, links and config paths in a single object.
 */
namespace Launcher.Models
{
    public class ServerConfig
    {
        public int ID { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// ServerId is a separate integer from ID, and nothing in this class relates the two.
        /// </summary>
        public int ServerId { get; set; }

        public string SQLName { get; set; }

        public string SQLUserName { get; set; }

        public string SQLPassword { get; set; }

        public string DatabaseName { get; set; }

        public bool Offline { get; set; }

        public bool New { get; set; }

        public string ServiceLink { get; set; }

        public int ZoneID { get; set; }

        public string RequestLink { get; set; }

        public string LinkFlash { get; set; }

        public string LoginKey { get; set; }

        public string Configxml { get; set; }

        public string Configxmllocal { get; set; }

        public string EventLink { get; set; }

        public string MaintenanceNotice { get; set; }

        public bool Isver30 { get; set; }
    }
}
