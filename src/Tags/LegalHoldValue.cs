using System;

namespace Client.Tags
{
    /// <summary>
    /// Legal-Hold-Ticket.
    /// </summary>
    public class LegalHoldValue
    {
        public String Id { get; set; }

        public String Description { get; set; }

        /// <summary>
        /// Platzhalter für eine Id, die der Server nicht kennt.
        /// </summary>
        public bool Temporary { get; set; }

        public override string ToString()
        {
            return String.Format("{0} - {1}", Id, Description);
        }
    }
}
