/*
 * Legal-hold record from the server; DeserializeAs maps the JSON keys id and description onto
 * these properties.
 */
using RestSharp.Deserializers;
using System;

namespace Client.Rest
{
    public class LegalHold
    {
        [DeserializeAs(Name = "id")]
        public String Id { get; set; }

        [DeserializeAs(Name = "description")]
        public String Description { get; set; }
    }
}
