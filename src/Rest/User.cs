/*
 * User search result filled from usersearch/query. DeserializeAs maps the server's JSON keys,
 * including phone, mail and domainNt, onto properties named differently, so renaming a property
 * does not change which key fills it.
 */
using RestSharp.Deserializers;
using System;

namespace Client.Rest
{
    public class User
    {
        [DeserializeAs(Name = "firstName")]
        public String FirstName { get; set; }

        [DeserializeAs(Name = "lastName")]
        public String LastName { get; set; }

        [DeserializeAs(Name = "department")]
        public String Department { get; set; }

        [DeserializeAs(Name = "phone")]
        public String PhoneNumber { get; set; }

        [DeserializeAs(Name = "mail")]
        public String MailAddress { get; set; }

        [DeserializeAs(Name = "domainNt")]
        public String NtUsername { get; set; }
    }
}
