using System;

namespace Client.Tags
{
    /// <summary>
    /// Tag-Wert aus den Stammdaten, dessen Nutzung an den Server gemeldet wird.
    /// </summary>
    public interface ITagValueEntry
    {
        /// <summary>
        /// Id in den Stammdaten; -1 für einen Wert, den die Stammdaten nicht kennen.
        /// </summary>
        int Id { get; }
    }

    /// <summary>
    /// Gemeinsame Basis der Stammdaten-Einträge mit Id und Wert.
    /// </summary>
    public abstract class TagValueEntry : ITagValueEntry
    {
        protected TagValueEntry()
        {
        }

        /// <summary>
        /// Eintrag für einen Wert, den die Stammdaten nicht kennen (z.B. aus einer Datei gelesen).
        /// </summary>
        protected TagValueEntry(String value)
        {
            Id = -1;
            Value = value;
        }

        public int Id { get; set; }

        public String Value { get; set; }

        /// <summary>
        /// Gleich bei gleicher Id und gleichem Wert (ohne Groß-/Kleinschreibung), so dass auch
        /// unbekannte Einträge (Id -1) mit demselben Wert gleich sind.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as TagValueEntry;
            return other != null && other.GetType() == GetType() && other.Id == Id
                && String.Equals(other.Value, Value, StringComparison.OrdinalIgnoreCase);
        }

        public override int GetHashCode()
        {
            return Value == null ? 0 : Value.ToLower().GetHashCode();
        }

        /// <summary>
        /// Listen zeigen den Wert.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
