using Client.Rest;
using System;
using System.Collections.Generic;

namespace Client.Log
{
    /// <summary>
    /// Sammelt die Tag-Änderungen eines Speichervorgangs und schickt sie gesammelt an den Server.
    /// </summary>
    public sealed class Logger
    {
        private static readonly Lazy<Logger> instance =
            new Lazy<Logger>(() => new Logger());

        /// <summary>
        /// Instanz des Singleton.
        /// </summary>
        public static Logger Instance
        {
            get
            {
                return instance.Value;
            }
        }

        private string uncPath;

        private List<LogEntry> entries = new List<LogEntry>();

        private Logger()
        {
        }

        /// <summary>
        /// Beginnt einen Speichervorgang auf dem gegebenen Laufwerk.
        /// </summary>
        public void Begin(string uncpath)
        {
            uncPath = uncpath;
            entries = new List<LogEntry>();
        }

        /// <summary>
        /// Nimmt eine Änderung auf; gesendet wird der numerische Code des Typs.
        /// </summary>
        public void Add(Type type, string fileName, string changeStatus, string tagContent)
        {
            entries.Add(new LogEntry { type = ((int)type).ToString(), fileName = fileName, changeStatus = changeStatus, tagContent = tagContent });
        }

        /// <summary>
        /// Schickt die gesammelten Einträge an den Server, wenn es welche gibt.
        /// </summary>
        public void End()
        {
            if (entries.Count > 0)
            {
                Rest.Client.Instance.Log(DateTime.Now, uncPath, entries);
            }
            entries = new List<LogEntry>();
        }
    }
}
