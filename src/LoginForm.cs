/*
 * Shows the login dialog and performs the login itself. EnsureLogin first asks the shared REST
 * client whether a session is valid and opens the modal dialog only if it is not. The OK button
 * checks the input, calls Login, and closes with DialogResult.OK only when the login succeeds.
 * Login posts the credentials to the configured server's "login" endpoint and hands the first
 * returned cookie to the shared REST client.
 */
using RestSharp;
using System;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace Client
{
    public partial class LoginForm : DevExpress.XtraEditors.XtraForm
    {
        public LoginForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stellt sicher, dass eine gültige Anmeldung besteht; sonst wird der Anmeldedialog gezeigt.
        /// </summary>
        /// <returns><c>true</c>, wenn angemeldet, <c>false</c> bei Abbruch.</returns>
        public static bool EnsureLogin(IWin32Window owner)
        {
            // With a valid session the dialog is never shown.
            if (Rest.Client.Instance.CheckLogin())
            {
                return true;
            }
            using (var form = new LoginForm())
            {
                // Cancel or Escape gives DialogResult.Cancel and so false; only buttonOk_Click
                // sets OK.
                return form.ShowDialog(owner) == DialogResult.OK;
            }
        }

        /// <summary>
        /// Meldet den Nutzer am Server an und übergibt das Sitzungs-Cookie dem REST-Clienten.
        /// </summary>
        /// <returns><c>true</c>, wenn die Anmeldung gilt.</returns>
        public static bool Login(string username, string password)
        {
            // The base URL comes from the app setting "serverUrl", and this RestClient is used
            // only for the login request.
            var client = new RestClient(ConfigurationManager.AppSettings["serverUrl"]);
            var request = new RestRequest("login", Method.POST);
            request.AddParameter("username", username);
            request.AddParameter("password", password);
            var response = client.Execute(request);
            // Only the first response cookie is taken as the session cookie, copied with just its
            // name and value.
            var cookie = response.Cookies.FirstOrDefault();
            // A status other than 200, or a response without a cookie, counts as a failed login
            // and throws nothing here.
            if (response.StatusCode != HttpStatusCode.OK || cookie == null)
            {
                return false;
            }
            Rest.Client.Instance.SetAuthCookie(new Cookie(cookie.Name, cookie.Value));
            // The result is a fresh session check with the new cookie, not just the login
            // response.
            return Rest.Client.Instance.CheckLogin();
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (textEditUser.Text.Length == 0 || textEditPassword.Text.Length == 0)
            {
                labelMessage.Text = "Bitte Benutzername und Passwort eingeben.";
                // Empty fields are rejected before any request is sent.
                return;
            }
            if (Login(textEditUser.Text, textEditPassword.Text))
            {
                DialogResult = DialogResult.OK;
                Close();
            }
            else
            {
                // The dialog stays open for another attempt.
                labelMessage.Text = "Anmeldung fehlgeschlagen.";
            }
        }
    }
}
