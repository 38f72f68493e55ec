/*
 * Holds a file's project tags in a list that TaggableFile fills and reads.
 */
using System;
using System.Collections.Generic;

namespace Client.Tags
{
    /// <summary>
    /// Die Projekt-Tags einer Datei.
    /// </summary>
    public class ProjectTag
    {
        public ProjectTag(List<ProjectEntry> values)
        {
            ValueList = values;
        }

        public List<ProjectEntry> ValueList { get; private set; }

        public override string ToString()
        {
            // Joins the entries' ToString results, which are their values.
            return String.Join(", ", ValueList);
        }
    }
}
