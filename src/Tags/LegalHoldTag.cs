/*
 * Holds a file's legal-hold tickets; TaggableFile adds to ValueList directly and reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Client.Tags
{
    /// <summary>
    /// Die Legal-Hold-Tickets einer Datei.
    /// </summary>
    public class LegalHoldTag
    {
        public LegalHoldTag(List<LegalHoldValue> values)
        {
            ValueList = values;
        }

        public List<LegalHoldValue> ValueList { get; private set; }

        public override string ToString()
        {
            // Shows only the ids, comma-separated, for example "A1, B2".
            return String.Join(", ", ValueList.Select(v => v.Id));
        }
    }
}
