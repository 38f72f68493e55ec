/*
 * KSU master-data entry that RestSharp deserializes using the JSON names in DeserializeAs;
 * Children nests entries into a tree of retention categories.
 */
using RestSharp.Deserializers;
using System;
using System.Collections.Generic;

namespace Client.Tags
{
    /// <summary>
    /// KSU-Tag (Aufbewahrung), aus "masterdata/ksu/all" gelesen; bildet einen Baum.
    /// </summary>
    public class KSUEntry : TagValueEntry
    {
        public KSUEntry()
        {
        }

        /// <summary>
        /// Entry for a value unknown to the master data, with Id -1 set by the base class.
        /// </summary>
        public KSUEntry(String value)
            : base(value)
        {
        }

        [DeserializeAs(Name = "favorite")]
        public bool Favorite { get; set; }

        [DeserializeAs(Name = "storageInformation")]
        public String StorageInformation { get; set; }

        [DeserializeAs(Name = "children")]
        public List<KSUEntry> Children { get; set; }
    }
}
