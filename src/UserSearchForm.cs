/*
 * Searches users through the shared REST client and lets the user pick one. The constructor fills
 * the domain box, the search button sends all the fields and the chosen domain to QueryUsers and
 * binds the result to the tree list, and the OK button closes with DialogResult.OK only while a
 * row is focused, so the caller can then read SelectedUser.
 */
using Client.Rest;
using System;
using System.Windows.Forms;

namespace Client
{
    public partial class UserSearchForm : DevExpress.XtraEditors.XtraForm
    {
        public UserSearchForm()
        {
            InitializeComponent();

            comboBoxDomain.Properties.Items.AddRange(Rest.Client.Instance.GetNtDomainList().ToArray());
            // Selecting the first domain gives buttonSearch_Click an NtDomain to read before the
            // user picks one.
            comboBoxDomain.SelectedIndex = 0;
        }

        /// <summary>
        /// Der in der Ergebnisliste gewählte Nutzer oder <c>null</c>.
        /// </summary>
        public User SelectedUser
        {
            get
            {
                // This is null before any search and after a search with no hits, because no row
                // is focused then.
                return treeListUsers.FocusedNode == null ? null : treeListUsers.GetDataRecordByNode(treeListUsers.FocusedNode) as User;
            }
        }

        private void buttonSearch_Click(object sender, EventArgs e)
        {
            var users = Rest.Client.Instance.QueryUsers(textEditFirstName.Text, textEditLastName.Text, textEditDepartment.Text,
                textEditPhone.Text, textEditMail.Text, (comboBoxDomain.SelectedItem as NtDomain).DomainName, textEditNtAccount.Text);
            treeListUsers.DataSource = users;
            if (users.Count == 0)
            {
                Dialog.Show("Es wurden keine Benutzer gefunden.", "Benutzersuche", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            if (SelectedUser == null)
            {
                Dialog.Show("Bitte wählen Sie einen Benutzer aus.", "Benutzersuche", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
