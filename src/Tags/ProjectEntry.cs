/*
 * Project master-data entry; the string constructor creates an unknown value with Id -1.
 */
using System;

namespace Client.Tags
{
    /// <summary>
    /// Projekt-Tag, aus "masterdata/project/tags" gelesen.
    /// </summary>
    public class ProjectEntry : TagValueEntry
    {
        public ProjectEntry()
        {
        }

        public ProjectEntry(String value)
            : base(value)
        {
        }
    }
}
