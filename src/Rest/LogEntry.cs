/*
 * Transfer object for JSON; Client.Log sends a list of these as the POST body of log/entries.
 */
using System;

namespace Client.Rest
{
    /// <summary>
    /// Transfer-Objekt für JSON.
    /// </summary>
    public class LogEntry
    {
        public String type { get; set; }
        public String fileName { get; set; }
        public String changeStatus { get; set; }

        public String tagContent { get; set; }
    }
}
