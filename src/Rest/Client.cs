/*
 * Wraps calls to the REST backend in one lazily created, process-wide instance whose RestClient is
 * rooted at the configured serverUrl plus /rest. Each request method builds a request, attaches
 * the stored authentication cookie through AddCookieToRequest and adds its parameters. It then
 * either runs the request synchronously and turns the reply into a value or an exception, or sends
 * it asynchronously and ignores the outcome. The cookie set by SetAuthCookie is the only mutable
 * state the methods share, so it has to be set before other calls if they are to be authenticated.
 * CheckLogin tests that cookie against the server.
 */
using Client.Tags;
using RestSharp;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;

namespace Client.Rest
{
    /// <summary>
    /// Kommunikations-Client zum Aufbau, Authentifizieren und Abrufen von REST-Verbindungen 
    /// zum REST-Backend.
    /// Lazy
    /// </summary>
    public sealed class Client
    {
        /// <summary>
        /// Lazy in its default thread-safe mode runs the private constructor once, on the first
        /// Instance access, even if several threads ask at the same time. Later accesses return
        /// that same object, so the cookie and the RestClient are shared by all callers.
        /// </summary>
        private static readonly Lazy<Client> instance =
            new Lazy<Client>(() => new Client());

        /// <summary>
        /// Zentrale Instanz der Clienten-Klasse.
        /// </summary>
        public static Client Instance
        {
            get
            {
                return instance.Value;
            }
        }

        /// <summary>
        /// Cookie copied into each request. It is null until SetAuthCookie is called, and while it
        /// is null, requests go out without a cookie and CheckLogin answers false.
        /// </summary>
        private Cookie authCookie;

        /// <summary>
        /// Single RestClient reused by every method. Its base URL is fixed at construction, so a
        /// later change to the serverUrl setting is not picked up by the existing instance.
        /// </summary>
        private RestClient client;

        /// <summary>
        /// Instanziiert eine neue Instanz des Clienten.
        /// </summary>
        private Client()
        {
            // A serverUrl value X gives the base X/rest, and each request path is relative to it,
            // e.g. scan/start becomes X/rest/scan/start. A missing key adds nothing, leaving just
            // /rest.
            var base_url = ConfigurationManager.AppSettings["serverUrl"] + "/rest";

            client = new RestClient(base_url);
        }


        /// <summary>
        /// Versucht einen Scan zu starten.
        /// </summary>
        /// <param name="path">Der Laufwerkspfad</param>
        /// <param name="vfiler">Der VFiler</param>
        /// <returns><c>true</c>, wenn der Scan aktualisiert wurde und der Client Scan starten darf, sonst <c>false</c>.</returns>
        /// <exception cref="RestException">Bei Fehlermeldungen</exception>
        public Boolean AttemptScanStart(string path, string vfiler, string hostname, string username)
        {
            // The status decides the answer: 200 gives true, 412 gives false, 401 raises
            // UnauthorizedException and any other status raises RestException.
            // UnauthorizedException derives from RestException, so a caller has to catch it first
            // to tell the two apart.
            var request = new RestRequest("scan/start", Method.GET);
            AddCookieToRequest(request);

            request.AddQueryParameter("uncpath", path);
            request.AddQueryParameter("vfiler", vfiler);
            request.AddQueryParameter("hostname", hostname);
            request.AddQueryParameter("username", username);

            var response = client.Execute(request);
            switch (response.StatusCode) {
                case HttpStatusCode.OK:
                    return true;
                case HttpStatusCode.PreconditionFailed:
                    return false;
                case HttpStatusCode.Unauthorized:
                    throw new UnauthorizedException("Angemeldeter Nutzer entspricht nicht dem Laufwerksnutzer.");
                default:
                    throw new RestException(String.Format("{0}: {1}", response.StatusCode, response.ErrorMessage), response.ErrorException);
            }
        }

        /// <summary>
        /// Ping, dass der Scan gestartet wurde. (Reservierung)
        /// </summary>
        /// <param name="path">Laufwerkspfad</param>
        /// <param name="vfiler">VFiler</param>
        /// <param name="hostname">Hostname</param>
        /// <param name="username">Nutzername</param>
        public void NotifyScanFinished(string path, string vfiler, string hostname, string username)
        {
            // Sends the same four query parameters as AttemptScanStart and SendScanHeartbeat, and
            // ignores the response body.
            var request = new RestRequest("scan/finish", Method.GET);
            AddCookieToRequest(request);

            request.AddQueryParameter("uncpath", path);
            request.AddQueryParameter("vfiler", vfiler);
            request.AddQueryParameter("hostname", hostname);
            request.AddQueryParameter("username", username);

            var response = client.Execute(request);
            // Any 2xx status counts as success: 200 or 204 return normally, while 302 or 500 throw
            // RestException with the status and RestSharp's error message.
            if ((int)response.StatusCode < 200 || (int)response.StatusCode >= 300)
            {
                throw new RestException(String.Format("{0}: {1}", response.StatusCode, response.ErrorMessage), response.ErrorException);
            }
        }

        /// <summary>
        /// Ping, dass dieser Client genut den Scan ausstehen hat.
        /// </summary>
        /// <param name="path">Laufwerkspfad</param>
        /// <param name="vfiler">VFiler</param>
        /// <param name="hostname">Hostname</param>
        /// <param name="username">Nutzername</param>
        public void SendScanHeartbeat(string path, string vfiler, string hostname, string username)
        {
            // Same parameters and the same 2xx rule as NotifyScanFinished; only the path
            // scan/heartbeat differs.
            var request = new RestRequest("scan/heartbeat", Method.GET);
            AddCookieToRequest(request);

            request.AddQueryParameter("uncpath", path);
            request.AddQueryParameter("vfiler", vfiler);
            request.AddQueryParameter("hostname", hostname);
            request.AddQueryParameter("username", username);

            var response = client.Execute(request);
            if ((int)response.StatusCode < 200 || (int)response.StatusCode >= 300)
            {
                throw new RestException(String.Format("{0}: {1}", response.StatusCode, response.ErrorMessage), response.ErrorException);
            }
        }


        /// <summary>
        /// Fragt die Liste der verfügbaren KSU-Tags ab.
        /// </summary>
        /// <returns>List<KSUEntry> aller KSUTags.</returns>
        public List<KSUEntry> GetKSUEntries()
        {
            // Only an exact 200 is accepted; any other status throws. The JSON body is
            // deserialized into KSUEntry objects and returned without caching, and
            // TagProvider.UpdateKsuTags stores the result.
            var request = new RestRequest("masterdata/ksu/all", Method.GET);
            AddCookieToRequest(request);
            var response = client.Execute<List<KSUEntry>>(request);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                throw new RestException(String.Format("{0}: {1}", response.StatusCode, response.ErrorMessage), response.ErrorException);
            }
            return response.Data;
        }


        /// <summary>
        /// Fragt die Liste der verfügbaren Projekt-Tags ab.
        /// </summary>
        /// <returns>List<ProjectEntry> der persönlichen Projekt Tags. </returns>
        public List<ProjectEntry> GetProjectEntries(string uncpath)
        {
            // Works like GetKSUEntries but is scoped to one drive through the uncpath parameter.
            // TagProvider.UpdateProjectTags replaces its whole project list with this result.
            var request = new RestRequest("masterdata/project/tags", Method.GET);
            AddCookieToRequest(request);
            request.AddQueryParameter("uncpath", uncpath);
            var response = client.Execute<List<ProjectEntry>>(request);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                throw new RestException(String.Format("{0}: {1}", response.StatusCode, response.ErrorMessage), response.ErrorException);
            }
            return response.Data;
        }

        /// <summary>
        /// Schickt an den Server, dass ein Tag hinzugefügt oder entfernt wurde.
        /// </summary>
        /// <param name="tag">Das hinzugefügte oder entfernte Tag</param>
        /// <param name="add">True, wenn das Tag hinzugefuegt wurde oder False bei entfernen</param>
        public void UpdateTagRanking(ITagValueEntry tag, Boolean add)
        {
            var request = new RestRequest("masterdata/usage", Method.GET);
            AddCookieToRequest(request);
            // Boolean.ToString yields "True" or "False", so isAdd is sent capitalized.
            request.AddQueryParameter("id", tag.Id.ToString());
            request.AddQueryParameter("isAdd", add.ToString());
            String type;
            // The concrete tag class selects the type parameter. Any other ITagValueEntry throws
            // NotSupportedException here, before the request is sent.
            if (tag is KSUEntry) {
                type = "KSU";
            } else if (tag is ProjectEntry) {
                type = "PROJECT";
            } else {
                throw new NotSupportedException();
            }
            request.AddQueryParameter("type", type);

            // Fire and forget: the empty callback ignores the response and any failure, so ranking
            // never blocks or fails the caller.
            client.ExecuteAsync(request, response => { });
        }

        // LegalHold
        public List<LegalHold> GetLegalHolds() {
            // Accepts only status 200 and returns the raw server records.
            // TagProvider.UpdateLegalHoldValues converts them into LegalHoldValue objects.
            var request = new RestRequest("masterdata/legalhold/all", Method.GET);
            AddCookieToRequest(request);
            var response = client.Execute<List<LegalHold>>(request);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                throw new RestException(String.Format("{0}: {1}", response.StatusCode, response.ErrorMessage), response.ErrorException);
            }
            return response.Data;
        }

        /// <summary>
        /// Prüft, ob ein Pfad ein Laufwerkspfad ist.
        /// </summary>
        /// <param name="path">Pfad</param>
        /// <returns><c>true</c>, wenn ein Laufwerkspfad, sonst <c>false</c>.</returns>
        public Boolean IsValidDrive(string path)
        {
            // The HTTP status is not checked here; the answer comes only from the body text.
            var request = new RestRequest("drive/check", Method.GET);
            AddCookieToRequest(request);

            request.AddQueryParameter("uncpath", path);

            var response = client.Execute(request);

            Boolean result = false;

            // The comparison ignores letter case but does not trim, so "TRUE" gives true, while
            // "true " or an error page falls through to the exception, whose message carries the
            // status.
            if (response.Content.ToLower() == "true")
            {
                result = true;
            }
            else if (response.Content.ToLower() == "false")
            {
                result = false;
            }
            else
            {
                throw new RestException(String.Format("{0}: {1}", response.StatusCode, response.ErrorMessage), response.ErrorException);
            }
            return result;
        }
    


        /// <summary>
        /// Prüft, ob ein Nutzer aktuell der Besitzer eines Netzlaufwerks ist.
        /// </summary>
        /// <param name="nt_user">NT-Nutzer in der Form 'Domäne\\Nutzername'</param>
        /// <param name="path">System path</param>
        /// <returns><c>true</c>, wenn gleich, ansonsten <c>false</c>.</returns>
        public Boolean IsUserOwner(string nt_user, string path)
        {
            // Parses the body the same way as IsValidDrive: only a body reading true or false, in
            // any letter case, is an answer, and any other body throws whatever the status.
            var request = new RestRequest("folder/isOwner", Method.GET);
            AddCookieToRequest(request);

            request.AddQueryParameter("ntuser", nt_user);
            request.AddQueryParameter("uncpath", path);

            var response = client.Execute(request);

            Boolean result = false;

            if (response.Content.ToLower() == "true")
            {
                result = true;
            }
            else if (response.Content.ToLower() == "false")
            {
                result = false;
            }
            else
            {
                throw new RestException(String.Format("{0}: {1}", response.StatusCode, response.ErrorMessage), response.ErrorException);
            }

            return result;
        }


        /// <summary>
        /// Prüft, ob ein Nutzer Ändern-Rechte für ein Verzeichnis hat.
        /// </summary>
        /// <param name="nt_user">NT-Nutzer in der Form 'Domäne\\Nutzername'</param>
        /// <param name="path">System path</param>
        /// <returns><c>true</c>, wenn Ändern-Rechte vorhanden, ansonsten <c>false</c>.</returns>
        public Boolean HasUserChangeRight(string nt_user, string path)
        {
            // Sends ntuser and uncpath like IsUserOwner and parses the body the same way.
            var request = new RestRequest("folder/hasChangeRight", Method.GET);
            AddCookieToRequest(request);

            request.AddQueryParameter("ntuser", nt_user);
            request.AddQueryParameter("uncpath", path);

            var response = client.Execute(request);

            Boolean result = false;

            if (response.Content.ToLower() == "true")
            {
                result = true;
            }
            else if (response.Content.ToLower() == "false")
            {
                result = false;
            }
            else
            {
                throw new RestException(String.Format("{0}: {1}", response.StatusCode, response.ErrorMessage), response.ErrorException);
            }
            return result;
        }

        /// <summary>
        /// Loggt Veränderungen an den Server.
        /// </summary>
        /// <param name="date">Datum</param>
        /// <param name="unc_path">Passender Pfad</param>
        /// <param name="entries">Log-Einträge</param>
        public void Log(DateTime date, string unc_path, List<LogEntry> entries)
        {
            // POST with the timestamp and the path in the query string and the entry list as the
            // JSON body.
            var request = new RestRequest("log/entries", Method.POST);
            AddCookieToRequest(request);
            // The custom format copies T literally as a separator, and zzz adds the system's local
            // UTC offset as +hh:mm, giving an ISO 8601 timestamp with an offset. The path
            // parameter is spelled uncPath here, unlike the uncpath used by the other calls.
            request.AddQueryParameter("timestamp", date.ToString("yyyy-MM-ddTHH:mm:sszzz"));
            request.AddQueryParameter("uncPath", unc_path);
            request.AddJsonBody(entries);
           
            // Sent asynchronously with an empty callback, so a failed log upload is not reported
            // to the caller.
            client.ExecuteAsync(request, response => { });
        }

        /// <summary>
        /// Sucht nach Benutzern mit gegebenen AD-Kriterien.
        /// </summary>
        public List<User> QueryUsers(String first_name, String last_name, String department, String phone_number, String email, String domain_name, String nt_account) {
            // Every criterion is sent; department goes out as departmentCode and domain_name as
            // domainMapping.
            var request = new RestRequest("usersearch/query", Method.GET);
            AddCookieToRequest(request);
            request.AddQueryParameter("firstName", first_name);
            request.AddQueryParameter("lastName", last_name);
            request.AddQueryParameter("departmentCode", department);
            request.AddQueryParameter("phoneNumber", phone_number);
            request.AddQueryParameter("email", email);
            request.AddQueryParameter("ntAccount", nt_account);
            request.AddQueryParameter("domainMapping", domain_name);

            var response = client.Execute<List<User>>(request);
            if (response.StatusCode != HttpStatusCode.OK)
            {

                
                // These four server error codes count as an empty result rather than a failure.
                // For example, a non-200 reply whose body is error.ad.noHits followed by a newline
                // trims to a match and returns an empty list. Any other non-200 body throws.
                var errorList = new List<String>() { "error.ad.tooManyHits", "error.ad.timeLimitExceeded", "error.ad.noHits", "error.ad.noCriteria" }.AsReadOnly();
                if (errorList.Contains(response.Content.Trim()))
                {
                    return new List<User>();
                }
                throw new RestException(String.Format("{0}: {1}", response.StatusCode, response.ErrorMessage), response.ErrorException);
            }
            return response.Data;
        }

        public List<NtDomain> GetNtDomainList() {
            // The server sends a JSON object. Each key becomes DomainName and its value
            // DisplayName, e.g. key A with value Alpha yields an NtDomain that displays as Alpha.
            var request = new RestRequest("usersearch/domainlist", Method.GET);
            AddCookieToRequest(request);
            
            var response = client.Execute<Dictionary<String, String>>(request);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                throw new RestException(String.Format("{0}: {1}", response.StatusCode, response.ErrorMessage), response.ErrorException);
            }
            return response.Data.Select(v => new NtDomain() { DomainName = v.Key, DisplayName = v.Value }).ToList();
        }

        public String GetCurrentUserName()
        {
            // Requires status 200, then returns the response body as a raw, unparsed string.
            var request = new RestRequest("usersearch/current", Method.GET);
            AddCookieToRequest(request);
            var response = client.Execute(request);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                throw new RestException(String.Format("{0}: {1}", response.StatusCode, response.ErrorMessage), response.ErrorException);
            }
            return response.Content;
        }

        public void ChangeFileOwner(String nt_account, IEnumerable<String> files)
        {
            // Synchronous POST whose JSON keys, files and nt_account, come from the anonymous
            // members' names. Only status 200 counts as success.
            var request = new RestRequest("owner/change", Method.POST);
            AddCookieToRequest(request);

            request.AddJsonBody(new {
                files = files,
                nt_account = nt_account
            });
            var response = client.Execute(request);
            if (response.StatusCode != HttpStatusCode.OK)
            {
                throw new RestException(String.Format("{0}: {1}", response.StatusCode, response.ErrorMessage), response.ErrorException);
            }
        }

        /// <summary>
        /// Setzt einen neuen Anmelde-Cookie.
        /// </summary>
        /// <param name="auth_cookie">Anmelde-Cookie</param>
        public void SetAuthCookie(Cookie auth_cookie)
        {
            // Replaces the cookie for all later requests on the shared instance; passing null
            // makes later requests go out without one.
            this.authCookie = auth_cookie;
        }

        /// <summary>
        /// Prüft, ob der Anmelde-Cookie korrekt ist.
        /// </summary>
        /// <returns>true, wenn korrekt, ansonsten false</returns>
        public bool CheckLogin()
        {
            // Without a cookie there is nothing to test, so false is returned without a network
            // call.
            if (authCookie == null)
            {
                return false;
            }
            var request = new RestRequest("test/ping", Method.GET);
            AddCookieToRequest(request);
            var response = client.Execute(request);
            if (response.StatusCode == HttpStatusCode.OK)
            {
                return true;
            }
            else
            {
                // A non-200 reply that RestSharp completed without an ErrorException, such as a
                // 401, means the login is not valid and yields false. When ErrorException is set,
                // the failure is raised as a RestException instead.
                if (response.ErrorException != null)
                {
                    throw new RestException(String.Format("{0}: {1}", response.StatusCode, response.ErrorMessage), response.ErrorException);
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Only the cookie's name and value are copied; its domain, path and expiry are not sent.
        /// </summary>
        private void AddCookieToRequest(RestRequest request)
        {
            if (authCookie != null)
            {
                request.AddCookie(authCookie.Name, authCookie.Value);
            }
        }
    }
}
