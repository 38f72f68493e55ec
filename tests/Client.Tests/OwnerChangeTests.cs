/*
 * Hands the selected file a.txt to another user through the main window's menu entry 6 and the
 * user search form it opens. It then checks the message shown, the server's log line and the
 * ownership the REST client reports. All tests share the one Backend fixture of the "backend"
 * collection, so each starts by clearing the messages recorded before it.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Client.Tests.Backend;

namespace Client.Tests
{
    /// <summary>
    /// Handing files to a new owner from the main window, through the user search.
    /// </summary>
    [Collection("backend")]
    public class OwnerChangeTests
    {
        private readonly Backend backend;

        public OwnerChangeTests(Backend backend)
        {
            this.backend = backend;
            // Cleared here because the fixture and its Messages list outlive each test; the
            // Single() calls below count on seeing only this test's messages.
            backend.Messages.Clear();
        }

        /// <summary>Starts on T:\folder with its file a.txt selected, searches for the name in the domain and takes the first hit.</summary>
        private static void HandOver(string folder, string domain, string lastName)
        {
            Folder(folder, "a.txt", null);
            var main = Open(folder, "a.txt");
            Modal<UserSearchForm>(() => Menu(main, 6), form =>
            {
                var domains = Field<ComboBoxEdit>(form, "comboBoxDomain");
                // FindIndex gives -1 when no listed domain has that name, which leaves the combo
                // with no selection.
                domains.SelectedIndex = domains.Properties.Items.Cast<Rest.NtDomain>().ToList().FindIndex(d => d.DomainName == domain);
                Field<TextEdit>(form, "textEditLastName").Text = lastName;
                // The first row of the hit list is taken, through the ListView the tree holds as
                // its first control.
                Field<SimpleButton>(form, "buttonSearch").PerformClick();
                ((ListView)Field<TreeList>(form, "treeListUsers").Controls[0]).Items[0].Selected = true;
                Field<SimpleButton>(form, "buttonOk").PerformClick();
            });
            main.Close();
        }

        [Fact]
        public void AFileIsHandedToAUserFoundInTheDirectory()
        {
            HandOver("owner", "CORP", "Mül");
            Assert.Equal(@"CORP\mueller ist jetzt Besitzer von 1 Datei(en).", backend.Messages.Single());
            Assert.True(backend.WaitFor(@"OWNER \\tmp\share\owner\a.txt CORP\mueller"));
            Assert.False(Rest.Client.Instance.IsUserOwner(@"CORP\owner1", Share + @"\owner\a.txt"));

            // the former owner can't hand it on again
            var main = Open("owner", "a.txt");
            // Called without Modal: the refusal comes as a message through Dialog, so no form is
            // expected to block this call.
            Menu(main, 6);
            main.Close();
            Assert.Equal("Sie sind nicht Besitzer dieser Dateien:\na.txt", backend.Messages[1]);
        }

        [Fact]
        public void AUserWithoutChangeRightIsRefused()
        {
            HandOver("right", "LAB", "Schm");
            Assert.Equal(@"LAB\schmidt hat keine Änderungsrechte auf dem Laufwerk.", backend.Messages.Single());
            Assert.True(Rest.Client.Instance.IsUserOwner(@"CORP\owner1", Share + @"\right\a.txt"));
        }

        [Fact]
        public void ASearchWithoutCriterionGivesAnEmptyList()
        {
            Assert.Empty(Rest.Client.Instance.QueryUsers("", "", "", "", "", "CORP", ""));
        }
    }
}
