using Platform.VirtualFileSystem;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Client.Tags
{
    /// <summary>
    /// Eine Datei des Laufwerks mit ihren Tags. Die Tags stehen im Datenstrom "&lt;Datei&gt;:tags",
    /// eine Zeile "Schlüssel=Wert" je Tag (Projekte, Legal Holds und Zeilen des Freitexts je eine
    /// Zeile).
    /// </summary>
    public class TaggableFile
    {
        /// <summary>
        /// Schlüssel der Zeilen im Tag-Strom, nach dem Code von Log.Type.
        /// </summary>
        private static readonly String[] Keys = { "ksu", "classification", null, "text", "project", "legalhold" };

        private static readonly String[] LineBreaks = { "\r\n", "\n" };

        /// <summary>
        /// Stand der Tags beim Lesen bzw. letzten Speichern, für das Änderungsprotokoll.
        /// </summary>
        private List<KeyValuePair<Log.Type, String>> savedTags;

        public TaggableFile(IFile file_node, IDirectory root_dir_node)
        {
            FileNode = file_node;
            Name = RelativeName(root_dir_node);
            Projects = new ProjectTag(new List<ProjectEntry>());
            LegalHolds = new LegalHoldTag(new List<LegalHoldValue>());

            var text = new List<String>();
            foreach (var line in File.Exists(StreamPath) ? File.ReadAllLines(StreamPath) : new String[0])
            {
                int split = line.IndexOf('=');
                var type = (Log.Type)Array.IndexOf(Keys, split < 0 ? null : line.Substring(0, split));
                String value = line.Substring(split + 1);
                switch (type)
                {
                    case Log.Type.KSU_TAG:
                        Storage = TagProvider.Instance.FindKsuEntry(value);
                        break;
                    case Log.Type.CONF_TAG:
                        Classification = TagProvider.Instance.FindClassificationEntry(value);
                        break;
                    case Log.Type.FREE_TAG:
                        text.Add(value);
                        break;
                    case Log.Type.PROJ_TAG:
                        Projects.ValueList.Add(TagProvider.Instance.FindProjectEntry(value));
                        break;
                    case Log.Type.LEGAL_HOLD_TAG:
                        LegalHolds.ValueList.Add(TagProvider.Instance.FindLegalHoldValue(value));
                        break;
                }
            }
            Freetext = text.Count > 0 ? String.Join("\r\n", text) : null;
            savedTags = Tags();
        }

        /// <summary>
        /// Dateiname relativ zum Laufwerk.
        /// </summary>
        public String Name { get; private set; }

        public IFile FileNode { get; private set; }

        public KSUEntry Storage { get; set; }

        public ClassificationEntry Classification { get; set; }

        public ProjectTag Projects { get; set; }

        public String Freetext { get; set; }

        public LegalHoldTag LegalHolds { get; set; }

        private String StreamPath
        {
            get { return FileNode.FullPath + ":tags"; }
        }

        /// <summary>
        /// Schreibt die Tags in die Datei und übergibt jede Änderung seit dem Lesen bzw. letzten
        /// Speichern dem Logger.
        /// </summary>
        public void Save(IDirectory root_dir_node)
        {
            var tags = Tags();
            File.WriteAllLines(StreamPath, tags.SelectMany(t => t.Value.Split(LineBreaks, StringSplitOptions.None)
                .Select(v => Keys[(int)t.Key] + "=" + v)));

            String name = RelativeName(root_dir_node);
            foreach (var type in tags.Concat(savedTags).Select(t => t.Key).Distinct())
            {
                var before = savedTags.Where(t => t.Key == type).Select(t => t.Value).ToList();
                var after = tags.Where(t => t.Key == type).Select(t => t.Value).ToList();
                // KSU, Vertraulichkeit und Freitext gibt es nur einmal je Datei: ein anderer Wert
                // ist eine Änderung; Projekte und Legal Holds kommen und gehen einzeln.
                if (type < Log.Type.PROJ_TAG && before.Count == 1 && after.Count == 1)
                {
                    if (before[0] != after[0])
                    {
                        Log.Logger.Instance.Add(type, name, "CHANGED", after[0]);
                    }
                    continue;
                }
                foreach (var value in after.Except(before))
                {
                    Log.Logger.Instance.Add(type, name, "ADDED", value);
                }
                foreach (var value in before.Except(after))
                {
                    Log.Logger.Instance.Add(type, name, "REMOVED", value);
                }
            }
            savedTags = tags;
        }

        /// <summary>
        /// Die Tags als Paare aus Typ und Inhalt.
        /// </summary>
        private List<KeyValuePair<Log.Type, String>> Tags()
        {
            var tags = new List<KeyValuePair<Log.Type, String>>();
            if (Storage != null)
            {
                tags.Add(new KeyValuePair<Log.Type, String>(Log.Type.KSU_TAG, Storage.Value));
            }
            if (Classification != null)
            {
                tags.Add(new KeyValuePair<Log.Type, String>(Log.Type.CONF_TAG, Classification.Value));
            }
            if (!String.IsNullOrEmpty(Freetext))
            {
                tags.Add(new KeyValuePair<Log.Type, String>(Log.Type.FREE_TAG, Freetext));
            }
            tags.AddRange(Projects.ValueList.Select(p => new KeyValuePair<Log.Type, String>(Log.Type.PROJ_TAG, p.Value)));
            tags.AddRange(LegalHolds.ValueList.Select(l => new KeyValuePair<Log.Type, String>(Log.Type.LEGAL_HOLD_TAG, l.Id)));
            return tags;
        }

        private String RelativeName(IDirectory root_dir_node)
        {
            return FileNode.FullPath.Substring(root_dir_node.FullPath.Length).TrimStart('\\');
        }
    }
}
