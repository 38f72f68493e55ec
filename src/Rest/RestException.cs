using System;

namespace Client.Rest
{
    /// <summary>
    /// Fehler bei der Kommunikation mit dem REST-Backend.
    /// </summary>
    public class RestException : Exception
    {
        public RestException(string msg)
            : base(msg)
        {
        }

        public RestException(string msg, Exception inner)
            : base(msg, inner)
        {
        }
    }
}
