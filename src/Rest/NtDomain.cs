/*
 * Domain entry built by GetNtDomainList; ToString returns DisplayName, so default-rendered
 * controls show that name.
 */
using RestSharp.Deserializers;
using System;

namespace Client.Rest
{
    public class NtDomain
    {
        public String DisplayName { get; set; }
        public String DomainName { get; set; }

        public override string ToString() {
            return DisplayName;
        }
    }
}
