using System;

namespace Client.Tags
{
    /// <summary>
    /// Vertraulichkeitsstufe.
    /// </summary>
    public class ClassificationEntry
    {
        public ClassificationEntry(String value, bool enabled)
        {
            Value = value;
            Enabled = enabled;
        }

        public String Value { get; private set; }

        /// <summary>
        /// Nur freigegebene Stufen können gewählt und gespeichert werden.
        /// </summary>
        public bool Enabled { get; private set; }

        public override string ToString()
        {
            return Value;
        }
    }
}
