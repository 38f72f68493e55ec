using System.Collections.Generic;
using System.Linq;
using Client.Rest;
using System;


namespace Client.Tags
{
    /// <summary>
    /// Bennant die möglichen Tags für die GUI.
    /// </summary>
    public sealed class TagProvider
    {
        private static readonly Lazy<TagProvider> instance =
            new Lazy<TagProvider>(() => new TagProvider());

        /// <summary>
        /// Instanz des Singleton.
        /// </summary>
        public static TagProvider Instance
        {
            get
            {
                return instance.Value;
            }
        }

        /// <summary>
        /// KSU-Tags.
        /// </summary>
        public List<KSUEntry> KsuEntries { get; private set; }

        /// <summary>
        /// Vertraulichkeits-Tags.
        /// </summary>
        public List<ClassificationEntry> ClassificationEntries { get; private set; }

        /// <summary>
        /// Projekt-Tags.
        /// </summary>
        public List<ProjectEntry> ProjectEntries { get; private set; }

        /// <summary>
        /// Liste der aktuellen Legal-Hold Tickets.
        /// </summary>
        public List<LegalHoldValue> LegalHoldValues { get; private set; }

        
        private TagProvider()
        {
            // Fixed local list, not loaded from the server; the other tag lists stay null until
            // their Update method runs.
            ClassificationEntries = new List<ClassificationEntry>{
                new ClassificationEntry("nicht gesetzt", false),
                new ClassificationEntry("öffentlich", false),
                new ClassificationEntry("intern", true),
                new ClassificationEntry("vertraulich", true),
                new ClassificationEntry("geheim", false)
            };
        }


        /// <summary>
        /// Findet einen Tageintrag in den KSUTags anhand einer Zeichenkette.
        /// </summary>
        /// <param name="value">Zeichenkette</param>
        /// <returns>Gefundeenen KSUEntry. Falls nicht vorhanden, wird einer mit der gegebenen Zeichenkette zurückgegeben.</returns>
        public KSUEntry FindKsuEntry(String value)
        {
            // An unknown value still yields an entry, so a tag read from a file is kept even if it
            // is missing from the master data.
            return FindKsuEntry(KsuEntries, value) ?? new KSUEntry(value);
        }

        /// <summary>
        /// Depth-first search through the child lists; returns the first case-insensitive match, a
        /// parent before its children.
        /// </summary>
        private KSUEntry FindKsuEntry(List<KSUEntry> entries, String value)
        {
            if (entries == null || entries.Count == 0) {
                return null;
            }
            foreach (KSUEntry entry in entries) {
                if (entry.Value.ToLower() == value.ToLower()) {
                    return entry;
                }
                KSUEntry result = FindKsuEntry(entry.Children, value);
                if (result != null) {
                    return result;
                }
            }
            return null;
        }

        /// <summary>
        /// Findet einen Tageintrag in den Vertraulichkeitsstufen anhand einer Zeichenkette.
        /// </summary>
        /// <param name="value">Zeichenkette</param>
        /// <returns>Gefundenen ClassificationEntry oder <c>null</c>.</returns>
        public ClassificationEntry FindClassificationEntry(String value)
        {
            // Unlike the other finders this returns null when nothing matches.
            return ClassificationEntries.Find(c => c.Value.ToLower() == value.ToLower());
        }

        /// <summary>
        /// Findet einen Tageintrag in den Projektnamen anhand einer Zeichenkette.
        /// </summary>
        /// <param name="value">Zeichenkette</param>
        /// <returns>Gefundenen ProjectEntry. Falls nicht vorhanden, wird einer mit der gegebenen Zeichenkette zurückgegeben.</returns>
        public ProjectEntry FindProjectEntry(String value)
        {
            // Throws if UpdateProjectTags has not run yet, because ProjectEntries is still null.
            return ProjectEntries.Find(p => p.Value.ToLower() == value.ToLower()) ?? new ProjectEntry(value);
        }
        

        /// <summary>
        /// Findet einen Legal-Hold Tageintrag anhand einer Zeichenkette.
        /// </summary>
        /// <param name="id">Zeichenkette</param>
        /// <returns>Gefundeenen LegalHoldValue. Falls nicht vorhanden, wird einer mit der gegebenen Zeichenkette zurückgegeben.</returns>
        public LegalHoldValue FindLegalHoldValue(String id)
        {
            // Throws if UpdateLegalHoldValues has not run yet, because LegalHoldValues is still
            // null.
            var value = LegalHoldValues.Find(v => v.Id.ToLower() == id.ToLower());
            if (value == null)
            {
                value = new LegalHoldValue();
                value.Id = id;
                value.Description = "[unbekannte ID]";
                // Marks the placeholder so it can be told apart from an entry the server actually
                // knows.
                value.Temporary = true;
            }
            return value;
        }


        
        /// <summary>
        /// Lädt die Projekt-Tags für den gegebenen Laufwerkspfad vom Server.
        /// </summary>
        public void UpdateProjectTags(string uncpath)
        {
            // Replaces the whole list; project tags depend on the drive path, so they must be
            // reloaded whenever the drive changes.
            ProjectEntries = Rest.Client.Instance.GetProjectEntries(uncpath);
        }


        /// <summary>
        /// Aktualisiert die KSU list
        /// </summary>
        public void UpdateKsuTags()
        {
            KsuEntries = Rest.Client.Instance.GetKSUEntries();
        }

       
        /// <summary>
        /// Aktualisiert die Legal-Hold Liste vom Server.
        /// </summary>
        public void UpdateLegalHoldValues()
        {
            // Server entries are copied into LegalHoldValue objects, which are not marked
            // temporary.
            LegalHoldValues = Rest.Client.Instance.GetLegalHolds().Select(v => new LegalHoldValue { Id = v.Id, Description = v.Description }).ToList();
        }
    }
}
