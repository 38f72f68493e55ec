/*
 * Main window for one drive: the scanned files are shown in a tree list where several can be
 * selected, and the menu edits the tags or changes the owner of the selection. Each tab menu item
 * carries an EditForm.Tabs value in its Tag, so one handler opens the shared EditForm at that tab.
 * Before an owner change, the REST client must confirm that the current user owns every selected
 * file and that the new owner has change rights on the drive. REST errors become error messages.
 */
using Client.Rest;
using Client.Tags;
using Platform.VirtualFileSystem;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Client
{
    public partial class MainForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The root and the UNC path are kept to pass to EditForm and to check the owner's rights.
        /// </summary>
        private readonly IDirectory rootDirNode;
        private readonly string uncPath;

        // Ein Bearbeitungsdialog für alle Aufrufe; er lädt die Tags nur einmal
        private readonly EditForm editForm = new EditForm();

        public MainForm(IDirectory root_dir_node, string uncpath, List<TaggableFile> files)
        {
            InitializeComponent();

            rootDirNode = root_dir_node;
            uncPath = uncpath;
            Text = "Tags - " + uncpath;
            // The list is bound directly, so each node's data record is a TaggableFile.
            treeListFiles.DataSource = files;
        }

        private List<TaggableFile> SelectedFiles()
        {
            // Maps each selected node back to its bound TaggableFile; with nothing selected the
            // list is empty.
            return treeListFiles.Selection.Select(n => treeListFiles.GetDataRecordByNode(n) as TaggableFile).ToList();
        }

        // Öffnet den Bearbeitungsdialog mit dem Tab des Menüeintrags für die gewählten Dateien
        private void menuItemTab_Click(object sender, EventArgs e)
        {
            var files = SelectedFiles();
            if (files.Count == 0)
            {
                return;
            }
            // The sender's Tag must hold an EditForm.Tabs value, as the designer sets for the tab
            // items, or the cast throws.
            editForm.Prepare((EditForm.Tabs)((ToolStripItem)sender).Tag, rootDirNode, uncPath, treeListFiles, files);
            editForm.ShowDialog(this);
        }

        // Übergibt die gewählten Dateien einem neuen Besitzer
        private void menuItemOwner_Click(object sender, EventArgs e)
        {
            var files = SelectedFiles();
            if (files.Count == 0)
            {
                return;
            }
            try
            {
                var client = Rest.Client.Instance;
                string currentUser = client.GetCurrentUserName();
                // One ownership request per selected file. Example: with three selected and one
                // owned by someone else, the warning lists that one name and nothing is changed.
                var foreign = files.Where(f => !client.IsUserOwner(currentUser, f.FileNode.FullPath)).Select(f => f.Name).ToList();
                if (foreign.Count > 0)
                {
                    Dialog.Show("Sie sind nicht Besitzer dieser Dateien:\n" + String.Join("\n", foreign), "Besitzer ändern", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                User user;
                using (var search = new UserSearchForm())
                {
                    // Cancelling the user search ends the action without a change.
                    if (search.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                    user = search.SelectedUser;
                }
                // Rights are checked once against the drive's UNC path, not per file.
                if (!client.HasUserChangeRight(user.NtUsername, uncPath))
                {
                    Dialog.Show(String.Format("{0} hat keine Änderungsrechte auf dem Laufwerk.", user.NtUsername), "Besitzer ändern", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // All selected paths go to the server in one call.
                client.ChangeFileOwner(user.NtUsername, files.Select(f => f.FileNode.FullPath));
                Dialog.Show(String.Format("{0} ist jetzt Besitzer von {1} Datei(en).", user.NtUsername, files.Count), "Besitzer ändern", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (RestException ex)
            {
                // A RestException from any step ends the action with an error message.
                Dialog.Show(ex.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
