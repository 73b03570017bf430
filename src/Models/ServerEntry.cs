/*
 * Holds a subset of ServerConfig's properties under the same names and types, leaving out the
 * database credentials and LoginKey, among others.
 */
namespace Launcher.Models
{
    public class ServerEntry
    {
        public int ServerId { get; set; }

        public string Name { get; set; }

        public string RequestLink { get; set; }

        public string LinkFlash { get; set; }

        public string Configxml { get; set; }

        public string Configxmllocal { get; set; }

        public bool Offline { get; set; }

        public string MaintenanceNotice { get; set; }
    }
}
