/*
 * Lets the user edit tags for one or more selected files: a retention (KSU) entry, a
 * classification, projects, free text and legal hold values. Prepare must run before each showing:
 * it loads the tag lists from TagProvider once, resets every control, and preloads the current
 * tags only when exactly one file is selected. Each tab's change handlers set that tab's flag, and
 * WriteFileTags, running on a BackgroundWorker, applies a tab's values only when its flag is set,
 * so untouched tabs keep each file's existing tags. The KSU tree and the favorites list mirror
 * each other, and their handlers uncheck everything before a new check so one KSU entry is chosen
 * at a time.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using Client.Tags;
using XtraTreeList = DevExpress.XtraTreeList;
namespace Client
{
    public partial class EditForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Tree of the calling view, refreshed after all files are written; set by Prepare and
        /// cleared by CloseForm.
        /// </summary>
        private XtraTreeList.TreeList mainViewTreeList;

        // Files which get tagged
        private List<TaggableFile> selectedFiles;

        /// <summary>
        /// Passed to the logger's Begin call when writing starts.
        /// </summary>
        private string uncPath;
        /// <summary>
        /// Passed to each file's Save call.
        /// </summary>
        private Platform.VirtualFileSystem.IDirectory rootDirNode;

        // Tags only need to be loaded once
        private bool tagsLoaded = false;

        // Check if any data got changed
        private bool storageChanged = false;
        private bool classificationChanged = false;
        private bool projectsChanged = false;
        private bool textChanged = false;
        private bool legalHoldChanged = false;

        /// <summary>
        /// A new worker is created on every save; WriteFileTags reports progress through this
        /// field.
        /// </summary>
        BackgroundWorker writeWorker;

        /// <summary>
        /// Cast to int and used as the tab page index, so the order must match the pages added to
        /// tabControl: Storage is 0 and LegalHold is 4.
        /// </summary>
        public enum Tabs
        {
            Storage, Classification, Projects, Text, LegalHold
        }

        public EditForm()
        {
            InitializeComponent();

            // Replaces the designer's link with the ksuTagsHelpLink app setting; a missing key
            // gives null, which string.Format writes as an empty href.
            labelKsuInfo.Text = string.Format("Weitere Informationen zur KSU-Klassifizierung finden Sie im <href={0}>Valvivia mynet</href>.", System.Configuration.ConfigurationManager.AppSettings["ksuTagsHelpLink"]);
        }

        // Fills all the controls in the Tag edit dialog
        private void InitTagControls()
        {
            // Top-level entries are ordered by Id; children keep the order of their parent's
            // Children list.
            foreach (var entry in TagProvider.Instance.KsuEntries.OrderBy((KSUEntry e) => { return e.Id; }))
            {
                AddKsuEntry(entry);
            }

            foreach (var entry in TagProvider.Instance.ClassificationEntries)
            {
                // Each item keeps the entry as its value and entry.Value as its caption; entries
                // with Enabled false are shown but cannot be chosen.
                radioGroupClassification.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(entry, entry.Value, entry.Enabled));
            }

            // Prepare later appends values taken from the file and removes the Temporary ones on
            // the next call.
            checkedComboBoxLegalHold.Properties.Items.AddRange(TagProvider.Instance.LegalHoldValues.ToArray());
        }

        // Adds a KSU entry to the table and the favorites if favorite == true
        private void AddKsuEntry(KSUEntry value, XtraTreeList.Nodes.TreeListNode root_node = null)
        {         
            // A favorite appears both in the favorites list and in the tree.
            if (value.Favorite)
            {
                checkedListBoxKsuFavorites.Items.Add(value);
            }

            // Appends under root_node, or at top level when it is null; the new node becomes the
            // parent for the recursive calls below.
            XtraTreeList.Nodes.TreeListNode new_node = ksuTagsTreeList.AppendNode(new[] { value }, root_node);

            // Leaf entries may have a null Children list, which ends the recursion.
            if (value.Children == null) return;

            foreach (KSUEntry child in value.Children)
            {
                AddKsuEntry(child, new_node);
            }
        }

        /// <summary>
        /// Fills the form for the given files and opens active_tab; must be called before the form
        /// is shown, each time it is reused.
        /// </summary>
        public void Prepare(Tabs active_tab, Platform.VirtualFileSystem.IDirectory root_dir_node, string uncpath, XtraTreeList.TreeList treelist, List<TaggableFile> files)
        {
            // The provider lists are added to the controls only once per form instance; later
            // calls reuse them and only reset checks.
            if (!tagsLoaded)
            {
                InitTagControls();
                tagsLoaded = true;
            }

            // Reset form
            ResetForm();

            // Activate selected tab
            tabControl.SelectedTabPageIndex = (int)active_tab;

            // Reset project entries and add those from the server
            checkedListBoxProject.Items.AddRange(
                TagProvider.Instance.ProjectEntries.OrderBy((ProjectEntry e) => { return e.Value.ToLower(); })
                .Select((ProjectEntry e) => { return new DevExpress.XtraEditors.Controls.CheckedListBoxItem(e); }).ToArray()
            );

            // Project items were cleared by ResetForm and were re-added just above, sorted
            // case-insensitively by their text.
            mainViewTreeList = treelist;
            selectedFiles = files;
            rootDirNode = root_dir_node;
            uncPath = uncpath;

            // Only a single selection is preloaded; with two or more files firstFile is null,
            // every check below fails, and the free text starts empty.
            var firstFile = selectedFiles.Count == 1 ? selectedFiles[0] : null;
            if (firstFile?.Storage != null)
            {
                bool? showFavorites = null;
                // An Id of -1 marks an entry outside the provider's tree; it is appended as a
                // checked top-level node, and ResetForm removes it next time.
                if (firstFile.Storage.Id == -1)
                {
                    ksuTagsTreeList.AppendNode(new[] { firstFile.Storage }, null, CheckState.Checked);
                    showFavorites = false;
                }
                else
                {
                    // Finds the equal entry in the tree, expands its ancestors so it is visible,
                    // and checks it; the search stops at the first match.
                    foreach (XtraTreeList.Nodes.TreeListNode node in ksuTagsTreeList.GetNodeList())
                    {
                        if (firstFile.Storage.Equals(node.GetValue(treeListColumn) as KSUEntry))
                        {
                            for (var parent = node.ParentNode; parent != null; parent = parent.ParentNode)
                            {
                                parent.Expanded = true;
                            }
                            node.Checked = true;
                            if (!showFavorites.HasValue)
                            {
                                showFavorites = false;
                            }
                            if (firstFile.Storage.Favorite)
                            {
                                showFavorites = true;
                                SetFavoriteKsuEntryChecked(firstFile.Storage, true);
                            }
                            break;
                        }
                    }
                }
                // showFavorites stays null when no node matched, leaving the sub-tab as it was;
                // false opens the full tree (page 1) and true opens the favorites (page 0).
                if (showFavorites.HasValue)
                {
                    tagsTabControl.SelectedTabPageIndex = showFavorites.Value ? 0 : 1;
                }
            }
            if (firstFile?.Classification != null)
            {
                radioGroupClassification.EditValue = firstFile.Classification;
            }
            if (firstFile?.Projects != null)
            {
                foreach (var project in firstFile.Projects.ValueList)
                {
                    // Projects with Id -1 are not in the provider's list, so they are added here
                    // already checked.
                    if (project.Id == -1)
                    {
                        checkedListBoxProject.Items.Add(project, CheckState.Checked);
                    }
                }

                // Checks every listed project that equals one of the file's projects; each item is
                // compared against the whole list.
                for (int i = 0; i != checkedListBoxProject.ItemCount; ++i)
                {
                    ProjectEntry check_me = checkedListBoxProject.GetItemValue(i) as ProjectEntry;

                    foreach (ProjectEntry entry in firstFile.Projects.ValueList)
                    {
                        if (check_me.Equals(entry))
                        {
                            checkedListBoxProject.SetItemChecked(i, true);
                            break;
                        }
                    }
                }
            }

            // Freetext
            memoEditFreetext.Text = firstFile?.Freetext ?? "";

            // Legal Hold / Beweissicherung
            int index = 0;
            // Removes every Temporary value left from an earlier Prepare; each search resumes at
            // the index just removed, and the loop ends when FindItem returns -1.
            do
            {
                index = checkedComboBoxLegalHold.FindItem(index, true, (DevExpress.XtraEditors.ListBoxFindItemArgs i) =>
                {
                    i.IsFound = (i.ItemValue as LegalHoldValue).Temporary;
                });
                if (index != -1)
                {
                    checkedComboBoxLegalHold.Properties.Items.RemoveAt(index);
                }
            } while (index != -1);

            foreach (DevExpress.XtraEditors.Controls.CheckedListBoxItem item in checkedComboBoxLegalHold.Properties.Items)
            {
                item.CheckState = CheckState.Unchecked;
            }

            // True only when the file has at least one legal hold value; setting Checked raises
            // CheckedChanged when the value changes, which enables the combo box.
            bool legalHold = (firstFile?.LegalHolds != null) && (firstFile.LegalHolds.ValueList.Count >= 1);
            checkBoxLegalHold.Checked = legalHold;

            if (legalHold)
            {
                foreach (LegalHoldValue value in firstFile.LegalHolds.ValueList)
                {
                    int item_index = checkedComboBoxLegalHold.FindItem(0, true, (DevExpress.XtraEditors.ListBoxFindItemArgs i) =>
                    {
                        i.IsFound = (i.ItemValue as LegalHoldValue).Id == value.Id;
                    });
                    // A value the file carries that the list lacks is appended checked, so it is
                    // shown and written again unless unchecked.
                    if (item_index == -1)
                    {
                        checkedComboBoxLegalHold.Properties.Items.Add(value, CheckState.Checked);
                    }
                    else
                    {
                        checkedComboBoxLegalHold.Properties.Items[item_index].CheckState = CheckState.Checked;
                    }
                }
            }

            // Reset hasChanged-flags
            storageChanged = false;
            // Setting controls above raises the same events as user edits and sets these flags;
            // clearing them here makes only the user's later changes count.
            classificationChanged = false;
            projectsChanged = false;
            textChanged = false;
            legalHoldChanged = false;
        }


        /// <summary>
        /// Only called with favorite entries, so the entry is expected in the favorites list; all
        /// other favorites are unchecked first.
        /// </summary>
        private void SetFavoriteKsuEntryChecked(KSUEntry e, bool check)
        {
            checkedListBoxKsuFavorites.UnCheckAll();
            int index = checkedListBoxKsuFavorites.Items.IndexOf(e);
            checkedListBoxKsuFavorites.SetItemChecked(index, check);
        }


        // Revert form to original state before closing window
        private void ResetForm()
        {
            // Puts every control back to its empty state before Prepare loads new values.
            checkedListBoxKsuFavorites.UnCheckAll();
            ksuTagsTreeList.UncheckAll();
            ksuTagsTreeList.CollapseAll();

            // The default classification is looked up by its text.
            radioGroupClassification.EditValue = TagProvider.Instance.FindClassificationEntry("nicht gesetzt");

            checkedListBoxProject.UnCheckAll();
            checkedListBoxProject.UnSelectAll();
            // Items are cleared because Prepare adds the project list again on every call.
            checkedListBoxProject.Items.Clear();

            this.memoEditFreetext.Text = "";

            // Re-enabled because the legal hold handlers may have disabled saving.
            this.buttonSave.Enabled = true;

            // remove custom KSU entries
            foreach (XtraTreeList.Nodes.TreeListNode node in ksuTagsTreeList.GetNodeList().Where((XtraTreeList.Nodes.TreeListNode n) => { return (n.GetValue(0) as KSUEntry).Id == -1; }).ToList())
            {
                ksuTagsTreeList.DeleteNode(node);
            }
        }

        private void CloseForm()
        {
            // Drops the references set by Prepare; the next Prepare sets them again.
            mainViewTreeList = null;
            selectedFiles = null;
            this.Close();
        }

        private void memoEditFreetext_EditValueChanged(object sender, EventArgs e)
        {
            textChanged = true;
            // Shows the remaining characters, MaxLength minus the current length: with 1024 and
            // 1000 typed characters it reads 24.
            this.labelControlFreetext.Text = string.Format("{0} Zeichen übrig", (this.memoEditFreetext.Properties.MaxLength - this.memoEditFreetext.Text.Length));
        }

        private void buttonAbort_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            // Login is ensured before any confirmation or writing.
            LoginForm.EnsureLogin(this);

            // A single file is saved without asking; several files need confirmation only when at
            // least one tab was changed.
            if (selectedFiles.Count > 1)
            {
                if (storageChanged || classificationChanged || projectsChanged || textChanged || legalHoldChanged)
                {
                    if (Client.Dialog.Show("Bestehende Tags werden möglicherweise überschrieben.\nEs sind nur Tags aus geänderten Tabs betroffen. Wollen Sie fortfahren?",
                                           "Achtung",
                                           MessageBoxButtons.YesNo,
                                           MessageBoxIcon.None) != DialogResult.Yes)
                    {
                        return;
                    }
                }
            }

            // Writing runs off the UI thread; Save and Abort stay disabled until WriteFileTags
            // closes the form or the completion handler reports an error.
            writeWorker = new BackgroundWorker();
            writeWorker.DoWork += new DoWorkEventHandler(WriteFileTags);
            writeWorker.WorkerReportsProgress = true;
            writeWorker.ProgressChanged += new ProgressChangedEventHandler(writeWorker_ProgressChanged);
            writeWorker.RunWorkerCompleted += new RunWorkerCompletedEventHandler(writeWorker_RunWorkerCompleted);
            writeWorker.RunWorkerAsync();

            // wir sperren die Buttons, bis der Worker fertig ist
            buttonSave.Enabled = false;
            buttonAbort.Enabled = false;
            progressBarWorker.Visible = true;
        }


        void writeWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Receives the percentage computed in WriteFileTags.
            progressBarWorker.EditValue = e.ProgressPercentage;
        }


        // Ein Fehler beim Speichern bricht den Worker ab: bisherige Änderungen protokollieren, Buttons freigeben und melden
        void writeWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On success there is nothing to do here, because WriteFileTags itself refreshes the
            // view and closes the form.
            if (e.Error == null)
            {
                return;
            }
            // Closes the log begun in WriteFileTags, which still holds the files written before
            // the error.
            Client.Log.Logger.Instance.End();
            this.buttonSave.Enabled = true;
            this.buttonAbort.Enabled = true;
            progressBarWorker.Visible = false;
            Client.Dialog.Show("Die Tags konnten nicht gespeichert werden:\n" + e.Error.Message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }


        private void WriteFileTags(object sender, DoWorkEventArgs e)
        {
            // A double keeps the division fractional: after the first of 3 files, 1 / 3 * 100
            // gives 33 rather than 0.
            double processed = 0;
            Int32 count = selectedFiles.Count;

            // Die Steuerelemente nur im UI-Thread lesen, einmal für alle Dateien
            KSUEntry checkedKsu = null;
            ClassificationEntry classification = null;
            List<ProjectEntry> checkedProjects = null;
            string freetext = null;
            List<LegalHoldValue> checked_lh = new List<LegalHoldValue>();
            // Reads every control once on the UI thread through Invoke; the captured values are
            // then applied to all files.
            this.Invoke((Action)delegate ()
            {
                // Only the first checked node is used; no checked node leaves checkedKsu null,
                // which removes the KSU tag from files when the storage tab changed.
                if (ksuTagsTreeList.GetAllCheckedNodes().Count > 0)
                {
                    checkedKsu = ksuTagsTreeList.GetAllCheckedNodes()[0].GetValue(treeListColumn) as KSUEntry;
                }
                classification = radioGroupClassification.EditValue as ClassificationEntry;
                checkedProjects = checkedListBoxProject.CheckedItems.Cast<DevExpress.XtraEditors.Controls.CheckedListBoxItem>()
                    .Select((DevExpress.XtraEditors.Controls.CheckedListBoxItem i) => { return i.Value as ProjectEntry; }).ToList();
                freetext = memoEditFreetext.Text;
                // With the checkbox cleared the list stays empty, so a changed legal hold tab
                // writes an empty tag.
                if (checkBoxLegalHold.Checked)
                {
                    checked_lh.AddRange(checkedComboBoxLegalHold.Properties.Items.Where((DevExpress.XtraEditors.Controls.CheckedListBoxItem i) => { return i.CheckState == CheckState.Checked; })
                        .Select((DevExpress.XtraEditors.Controls.CheckedListBoxItem i) => { return i.Value as LegalHoldValue; }));
                }
            });

            // Every Begin is paired with End after the loop, or in the completion handler when an
            // exception stops the loop.
            Client.Log.Logger.Instance.Begin(uncPath);

            // write tags
            foreach (var file in selectedFiles)
            {
                // A file no longer present is skipped but still counted, so the progress still
                // reaches 100.
                file.FileNode.Refresh();
                if (!file.FileNode.Exists)
                {
                    // Datei wurde zwischen Auswahl und Speichern umbenannt oder verschoben
                    ++processed;
                    writeWorker.ReportProgress((Int32)((processed / count) * 100));
                    continue;
                }

                // KSU Tags holen
                if (storageChanged)
                {
                    // Rankings go up for a newly set tag and down for a removed one: old A and new
                    // B raises B and lowers A; equal tags or two nulls change nothing.
                    Client.Tags.KSUEntry oldTag = file.Storage;

                    file.Storage = checkedKsu;

                    if (oldTag == null && file.Storage != null)
                    {
                        // neuer KSU-Tag gesetzt
                        Client.Rest.Client.Instance.UpdateTagRanking(file.Storage, true);
                    }
                    else if (oldTag != null && file.Storage == null)
                    {
                        // KSU-Tag entfernt
                        Client.Rest.Client.Instance.UpdateTagRanking(oldTag, false);
                    }
                    else if (oldTag != file.Storage && !oldTag.Equals(file.Storage))
                    {
                        // alter und neuer KSU-Tag unterschiedlich
                        Client.Rest.Client.Instance.UpdateTagRanking(file.Storage, true);
                        Client.Rest.Client.Instance.UpdateTagRanking(oldTag, false);
                    }
                }

                // Classification Tags holen
                if (classificationChanged && classification.Enabled)
                {
                    file.Classification = classification;
                }

                // Project Tags holen
                if (projectsChanged == true)
                {
                    // The set differences decide the ranking updates: old {P1, P2} and new {P2,
                    // P3} lowers P1 and raises P3.
                    List<ProjectEntry> oldTags = file.Projects.ValueList;
                    List<ProjectEntry> newTags = checkedProjects.ToList();

                    file.Projects = new ProjectTag(newTags);

                    foreach (var entry in oldTags.Except(file.Projects.ValueList))
                    {
                        if (entry != null)
                        {
                            Client.Rest.Client.Instance.UpdateTagRanking(entry, false);
                        }
                    }

                    foreach (var entry in file.Projects.ValueList.Except(oldTags))
                    {
                        if (entry != null)
                        {
                            Client.Rest.Client.Instance.UpdateTagRanking(entry, true);
                        }
                    }
                }

                // Freetext holen
                if (textChanged == true)
                {
                    file.Freetext = freetext;
                }

                // Legal Hold holen
                if (legalHoldChanged == true)
                {
                    // Each file gets its own copy of the checked list.
                    file.LegalHolds = new LegalHoldTag(checked_lh.ToList());
                }

                // Every existing file is saved, even when no flag is set.
                file.Save(rootDirNode);

                // Progress-Bar Status updaten
                ++processed;
                writeWorker.ReportProgress((Int32)((processed / count) * 100));
            }
            Client.Log.Logger.Instance.End();

            // ganz am Schluss noch den Dateibaum aktualisieren und die Buttons wieder freigeben
            if (this.InvokeRequired)
            {
                // After the last file the calling view is refreshed and the form closes on the UI
                // thread.
                this.Invoke((Action)delegate ()
                {
                    mainViewTreeList.RefreshDataSource();
                    this.buttonSave.Enabled = true;
                    this.buttonAbort.Enabled = true;
                    progressBarWorker.Visible = false;
                    CloseForm();
                });
            }
        }


        /// <summary>
        /// Parent nodes draw no checkbox, so only leaf entries can be chosen.
        /// </summary>
        private void treeList_CustomDrawNodeCheckBox(object sender, DevExpress.XtraTreeList.CustomDrawNodeCheckBoxEventArgs e)
        {
            if (e.Node.HasChildren)
            {
                e.Handled = true;
            }
        }


        /// <summary>
        /// Every check or uncheck first clears both KSU controls; a custom entry (Id -1) cannot be
        /// checked again once cleared.
        /// </summary>
        private void treeList_BeforeCheckNode(object sender, DevExpress.XtraTreeList.CheckNodeEventArgs e)
        {
            checkedListBoxKsuFavorites.UnCheckAll();
            ksuTagsTreeList.UncheckAll();

            if (e.State == CheckState.Checked && (e.Node.GetValue(0) as KSUEntry).Id == -1)
            {
                e.CanCheck = false;
            }
        }


        /// <summary>
        /// Opens the link in the default handler; any failure to start it is ignored.
        /// </summary>
        private void labelKsuInfo_HyperlinkClick(object sender, DevExpress.Utils.HyperlinkClickEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(e.Link);
            }
            catch (Exception)
            {
            }
        }


        /// <summary>
        /// Mirrors the tree's check state into the favorites list when the entry is a favorite.
        /// </summary>
        private void treeList_AfterCheckNode(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            var ksu_entry = e.Node.GetValue(0) as KSUEntry;

            if (ksu_entry.Favorite)
            {
                SetFavoriteKsuEntryChecked(ksu_entry, e.Node.Checked);
            }

            storageChanged = true;
        }


        /// <summary>
        /// Checking a favorite checks the equal tree node alone; unchecking it clears the tree.
        /// </summary>
        private void checkedListBoxKsuFavorites_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            storageChanged = true;

            if (e.State == CheckState.Checked)
            {
                KSUEntry ksu_entry = checkedListBoxKsuFavorites.Items.ElementAt(e.Index).Value as KSUEntry;
                foreach (XtraTreeList.Nodes.TreeListNode node in ksuTagsTreeList.GetNodeList())
                {
                    KSUEntry tmp = node.GetValue(0) as KSUEntry;
                    if (tmp.Equals(ksu_entry))
                    {
                        ksuTagsTreeList.UncheckAll();
                        node.Checked = true;
                        return;
                    }
                }
            }
            else
            {
                ksuTagsTreeList.UncheckAll();
            }
        }

        /// <summary>
        /// Clears the other favorites before a new check so only one stays checked.
        /// </summary>
        private void checkedListBoxKsuFavorites_ItemChecking(object sender, DevExpress.XtraEditors.Controls.ItemCheckingEventArgs e)
        {
            if (e.NewValue == CheckState.Checked)
            {
                checkedListBoxKsuFavorites.UnCheckAll();
            }
        }

        private void radioGroupClassification_SelectedIndexChanged(object sender, EventArgs e)
        {
            classificationChanged = true;
        }

        /// <summary>
        /// An unchecked custom project (Id -1) is disabled so it cannot be checked again; ResetForm
        /// drops it on the next Prepare.
        /// </summary>
        private void checkedListBoxProject_ItemCheck(object sender, DevExpress.XtraEditors.Controls.ItemCheckEventArgs e)
        {
            if (e.State == CheckState.Unchecked)
            {
                var item = (sender as DevExpress.XtraEditors.CheckedListBoxControl).GetItem(e.Index) as DevExpress.XtraEditors.Controls.CheckedListBoxItem;
                if ((item.Value as ProjectEntry).Id == -1)
                {
                    item.Enabled = false;
                }
            }

            projectsChanged = true;
        }


        /// <summary>
        /// While the legal hold checkbox is set, saving is allowed only when at least one value is
        /// checked.
        /// </summary>
        private void checkBoxLegalHold_CheckedChanged(object sender, EventArgs e)
        {
            // enable and disable legal hold selection
            this.checkedComboBoxLegalHold.Enabled = this.checkBoxLegalHold.Checked;

            // if legal hold is checked, allow saving only with a selected legal hold
            if (this.checkBoxLegalHold.Checked == true)
            {
                checkedComboBoxLegalHold_EditValueChanged(sender, e);
            }
            else
            {
                this.buttonSave.Enabled = true;
            }

            legalHoldChanged = true;
        }


        /// <summary>
        /// Also called directly from the checkbox handler to recompute the save button.
        /// </summary>
        private void checkedComboBoxLegalHold_EditValueChanged(object sender, EventArgs e)
        {
            // allow save if any legal hold is checked
            this.buttonSave.Enabled = this.checkedComboBoxLegalHold.Properties.GetItems().Any(
                (DevExpress.XtraEditors.Controls.CheckedListBoxItem i) => { return i.CheckState == CheckState.Checked; });

            legalHoldChanged = true;
        }


        private void progressBarWorker_CustomDisplayText(object sender, DevExpress.XtraEditors.Controls.CustomDisplayTextEventArgs e)
        {
            // A fixed text replaces the percentage shown in the bar.
            e.DisplayText = "Speichere...";
        }


        /// <summary>
        /// Clicking a leaf's cell toggles it through the same before and after handlers as its
        /// checkbox; parent nodes are ignored.
        /// </summary>
        private void treeList_MouseClick(object sender, MouseEventArgs e)
        {
            XtraTreeList.TreeListHitInfo hitInfo = this.ksuTagsTreeList.CalcHitInfo(ksuTagsTreeList.PointToClient(MousePosition));
            XtraTreeList.Nodes.TreeListNode node = hitInfo.Node;

            // Manually (un)check nodes on label-click or enter key
            if (hitInfo.HitInfoType == XtraTreeList.HitInfoType.Cell && node.HasChildren == false)
            {
                CheckState oldValue = node.CheckState;
                CheckState newValue = oldValue == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;

                XtraTreeList.CheckNodeEventArgs args = new XtraTreeList.CheckNodeEventArgs(node, oldValue, newValue);
                this.treeList_BeforeCheckNode(sender, args);
                if (args.CanCheck)
                {
                    node.CheckState = newValue;
                    treeList_AfterCheckNode(sender, new XtraTreeList.NodeEventArgs(node));
                }
            }
        }


        // Tooltip content fillers
        private void toolTipControllerTreeList_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            // A tooltip is shown only over a cell and carries the entry's StorageInformation.
            if (e.SelectedControl != ksuTagsTreeList) { return; }

            XtraTreeList.TreeListHitInfo info = ksuTagsTreeList.CalcHitInfo(e.ControlMousePosition);

            if (info.HitInfoType != XtraTreeList.HitInfoType.Cell) { return; }

            KSUEntry value = info.Node.GetValue(0) as KSUEntry;
            var tip = new DevExpress.Utils.ToolTipControlInfo(value, value.StorageInformation);
            e.Info = tip;
        }


        private void toolTipControllerFavList_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl != checkedListBoxKsuFavorites) { return; }

            // IndexFromPoint returns -1 when the pointer is not over an item, and no tooltip is
            // shown then.
            int index = checkedListBoxKsuFavorites.IndexFromPoint(e.ControlMousePosition);

            if (index == -1) { return; }

            KSUEntry entry = checkedListBoxKsuFavorites.Items.ElementAt(index).Value as KSUEntry;
            var tip = new DevExpress.Utils.ToolTipControlInfo(entry, entry.StorageInformation);
            e.Info = tip;
        }
    }
}
