/*
 * Drives EditForm through its tabs, reached from the main window's menu, and checks each file's
 * tag stream (file:tags), the server's output lines and the messages shown. A test rebuilds its
 * folder on the share, opens the main window with the files selected, then runs Edit, which waits
 * for the modal form, applies a change and clicks a button. The tests share the one Backend
 * fixture, so the constructor resets what an earlier test may have left.
 */
using Client.Tags;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static Client.Tests.Backend;

namespace Client.Tests
{
    /// <summary>
    /// The start on drive T: (\\tmp\share), then each tab of EditForm opened from the
    /// main window's menu, changed and saved.
    /// </summary>
    [Collection("backend")]
    public class TaggingTests
    {
        private readonly Backend backend;

        public TaggingTests(Backend backend)
        {
            this.backend = backend;
            backend.Messages.Clear();
            // One test sets Answer to No and back inside its callback; a failing assert there
            // would skip the reset, so every test starts from Yes again.
            backend.Answer = DialogResult.Yes;
        }

        /// <summary>Opens the tab from the main window's menu, changes it and saves.</summary>
        private static void Edit(MainForm main, EditForm.Tabs tab, System.Action<EditForm> change, string button = "buttonSave")
        {
            // The menu entry's position is the tab's enum value, so EditForm.Tabs has to follow
            // the order of the menu's entries. The button is clicked only after change returns; a
            // throwing change closes the form instead, and Modal rethrows its exception.
            Modal<EditForm>(() => Menu(main, (int)tab), form =>
            {
                change(form);
                Field<SimpleButton>(form, button).PerformClick();
            });
        }

        [Fact]
        public void StartListsTheFilesWithTheirStoredTagsAndReleasesTheScan()
        {
            Folder("start", "a.txt", "ksu=Verträge\nclassification=intern\nproject=Apollo\nlegalhold=LH-2024-001\ntext=Zeile 1\ntext=Zeile 2",
                "b.txt", "ksu=Altbestand\nlegalhold=LH-1999-009");
            var main = Open("start");
            var files = (List<TaggableFile>)Field<TreeList>(main, "treeListFiles").DataSource;
            main.Close();

            Assert.Equal(new[] { "a.txt", "b.txt" }, files.Select(f => f.Name).OrderBy(n => n));
            var a = files.Single(f => f.Name == "a.txt");
            Assert.Equal(11, a.Storage.Id);
            Assert.Equal("intern", a.Classification.Value);
            Assert.Equal(1, a.Projects.ValueList.Single().Id);
            Assert.Equal("Zeile 1\r\nZeile 2", a.Freetext);
            Assert.Equal("Rechtsstreit Lieferant Nord", a.LegalHolds.ValueList.Single().Description);
            // Tags unknown to the master data are kept
            var b = files.Single(f => f.Name == "b.txt");
            // Altbestand has no storage entry, so the file keeps the value with Id -1 rather than
            // losing it, and the unknown legal hold gets the description [unbekannte ID].
            Assert.Equal(-1, b.Storage.Id);
            Assert.Equal("[unbekannte ID]", b.LegalHolds.ValueList.Single().Description);
            // Opening the folder must log a scan start for it and, after the window is closed, a
            // scan finish; WaitFor polls the server output for up to 10 s.
            Assert.True(backend.WaitFor(@"SCAN START \\tmp\share\start"));
            Assert.True(backend.WaitFor(@"SCAN FINISH \\tmp\share\start"));
        }

        [Fact]
        public void KsuTagIsCheckedInFavouritesAndTreeAndSaved()
        {
            Folder("ksu", "a.txt", null);
            var main = Open("ksu", "a.txt");
            Edit(main, EditForm.Tabs.Storage, form =>
            {
                var favourites = Field<CheckedListBoxControl>(form, "checkedListBoxKsuFavorites");
                // Checking the favourite is enough: the form mirrors it into the tree, where it
                // must be the only checked node.
                favourites.SetItemChecked(favourites.Items.IndexOf(TagProvider.Instance.FindKsuEntry("Rechnungen")), true);
                Assert.Equal("Rechnungen", Field<TreeList>(form, "ksuTagsTreeList").GetAllCheckedNodes().Single().GetValue(0).ToString());
            });

            Assert.Equal("ksu=Rechnungen\n", StoredTags("ksu", "a.txt"));
            // Saving logs a usage line for the entry and an ADDED event for the file; the trailing
            // space keeps the id from matching a longer number such as 120.
            Assert.True(backend.WaitFor("USAGE KSU 12 "));
            Assert.True(backend.WaitFor("file=a.txt status=ADDED content=Rechnungen"));
            Assert.Equal("Rechnungen", Field<TreeList>(main, "treeListFiles").GetNodeList().Single().GetValue(1).ToString());
            main.Close();
        }

        [Fact]
        public void ClassificationIsSavedOnlyWhenEnabled()
        {
            Folder("conf", "a.txt", "classification=intern");
            var main = Open("conf", "a.txt");
            Edit(main, EditForm.Tabs.Classification, form =>
                Field<RadioGroup>(form, "radioGroupClassification").EditValue = TagProvider.Instance.FindClassificationEntry("geheim"));
            // With geheim chosen the save leaves the stream as it was; the second edit below, with
            // vertraulich, must write it and log a CHANGED event of type 1.
            Assert.Equal("classification=intern\n", StoredTags("conf", "a.txt"));

            Edit(main, EditForm.Tabs.Classification, form =>
                Field<RadioGroup>(form, "radioGroupClassification").EditValue = TagProvider.Instance.FindClassificationEntry("vertraulich"));
            main.Close();
            Assert.Equal("classification=vertraulich\n", StoredTags("conf", "a.txt"));
            Assert.True(backend.WaitFor("type=1 file=a.txt status=CHANGED content=vertraulich"));
        }

        [Fact]
        public void ProjectsOfTheDriveAndUnknownOnesFromTheFileAreListed()
        {
            Folder("proj", "a.txt", "project=Altprojekt");
            var main = Open("proj", "a.txt");
            Edit(main, EditForm.Tabs.Projects, form =>
            {
                var list = Field<CheckedListBoxControl>(form, "checkedListBoxProject");
                var values = Enumerable.Range(0, list.ItemCount).Select(i => list.GetItemValue(i).ToString()).ToList();
                Assert.Equal(new[] { "Altprojekt", "Apollo", "Zeppelin" }, values.OrderBy(v => v));
                int unknown = values.IndexOf("Altprojekt");
                Assert.Equal(CheckState.Checked, list.GetItem(unknown).CheckState);
                list.SetItemChecked(unknown, false);
                // an unknown project, once unchecked, can't be checked again
                Assert.False(list.GetItem(unknown).Enabled);
                list.SetItemChecked(values.IndexOf("Zeppelin"), true);
            });
            main.Close();

            // Only Zeppelin remains: the unchecked unknown project is dropped and logged as
            // REMOVED, while the newly checked one gets a usage line.
            Assert.Equal("project=Zeppelin\n", StoredTags("proj", "a.txt"));
            Assert.True(backend.WaitFor("USAGE PROJECT 2 "));
            Assert.True(backend.WaitFor("type=4 file=a.txt status=REMOVED content=Altprojekt"));
        }

        [Fact]
        public void FreeTextKeepsItsLinesAndCountsWhatIsLeft()
        {
            Folder("text", "a.txt", null);
            var main = Open("text", "a.txt");
            Edit(main, EditForm.Tabs.Text, form =>
            {
                Field<MemoEdit>(form, "memoEditFreetext").Text = "Zeile 1\r\nZeile 2";
                // The 16 characters typed, line break included, are counted against what the field
                // allows.
                Assert.Equal("1008 Zeichen übrig", Field<LabelControl>(form, "labelControlFreetext").Text);
            });
            main.Close();

            // Each memo line becomes its own text= entry, while the server's event shows the
            // joined content with a literal backslash n.
            Assert.Equal("text=Zeile 1\ntext=Zeile 2\n", StoredTags("text", "a.txt"));
            Assert.True(backend.WaitFor(@"type=3 file=a.txt status=ADDED content=Zeile 1\nZeile 2"));
        }

        [Fact]
        public void LegalHoldNeedsACheckedTicketBeforeSaving()
        {
            Folder("hold", "a.txt", null);
            var main = Open("hold", "a.txt");
            Edit(main, EditForm.Tabs.LegalHold, form =>
            {
                var tickets = Field<CheckedComboBoxEdit>(form, "checkedComboBoxLegalHold");
                Assert.False(tickets.Enabled);
                Field<CheckEdit>(form, "checkBoxLegalHold").Checked = true;
                Assert.True(tickets.Enabled);
                Assert.False(Field<SimpleButton>(form, "buttonSave").Enabled);
                // FindItem runs the predicate on each item and returns the index of the one it
                // marks found, here ticket LH-2024-002; checking that item enables Save.
                tickets.Properties.Items[tickets.FindItem(0, true, i => i.IsFound = ((LegalHoldValue)i.ItemValue).Id == "LH-2024-002")].CheckState = CheckState.Checked;
                Assert.True(Field<SimpleButton>(form, "buttonSave").Enabled);
            });
            main.Close();

            Assert.Equal("legalhold=LH-2024-002\n", StoredTags("hold", "a.txt"));
            Assert.True(backend.WaitFor("type=5 file=a.txt status=ADDED content=LH-2024-002"));
        }

        [Fact]
        public void SavingSeveralFilesAsksFirstAndCancelWritesNothing()
        {
            Folder("multi", "a.txt", "ksu=Altbestand", "b.txt", null);
            var main = Open("multi", "a.txt", "b.txt");
            Edit(main, EditForm.Tabs.Text, form =>
            {
                Field<MemoEdit>(form, "memoEditFreetext").Text = "Gemeinsam";
                backend.Answer = DialogResult.No;
                // The test clicks Save itself with Answer No: the question is shown, nothing is
                // written and the form stays open. Answer goes back to Yes, so the click that Edit
                // makes after this callback writes both files.
                Field<SimpleButton>(form, "buttonSave").PerformClick();
                Assert.Null(StoredTags("multi", "b.txt"));
                Assert.True(form.Visible);
                Assert.StartsWith("Bestehende Tags werden möglicherweise überschrieben.", backend.Messages.Single());
                backend.Answer = DialogResult.Yes;
            });
            // a.txt keeps its ksu tag beside the new text, and b.txt, which had no tags, gets just
            // the text.
            Assert.Equal("ksu=Altbestand\ntext=Gemeinsam\n", StoredTags("multi", "a.txt"));
            Assert.Equal("text=Gemeinsam\n", StoredTags("multi", "b.txt"));

            Edit(main, EditForm.Tabs.Text, form => Field<MemoEdit>(form, "memoEditFreetext").Text = "Verworfen", "buttonAbort");
            main.Close();
            Assert.Equal("text=Gemeinsam\n", StoredTags("multi", "b.txt"));
        }

        [Fact]
        public void AFileDeletedAfterTheScanIsSkipped()
        {
            Folder("gone", "a.txt", null);
            var main = Open("gone", "a.txt");
            // Deleted after the window listed it, so the save meets a file that is gone, and no
            // tag stream may appear for it.
            File.Delete(Share + @"\gone\a.txt");
            Edit(main, EditForm.Tabs.Text, form => Field<MemoEdit>(form, "memoEditFreetext").Text = "Neu");
            main.Close();
            Assert.Null(StoredTags("gone", "a.txt"));
        }

        [Fact]
        public void AFailedSaveIsReportedAndCanBeRepeated()
        {
            Folder("busy", "a.txt", "text=Alt");
            var main = Open("busy", "a.txt");
            Edit(main, EditForm.Tabs.Text, form =>
            {
                Field<MemoEdit>(form, "memoEditFreetext").Text = "Neu";
                // another program reads the tag stream and lets nobody write it meanwhile
                using (new FileStream(Share + @"\busy\a.txt:tags", FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    Field<SimpleButton>(form, "buttonSave").PerformClick();
                    // Pumps the UI queue for up to 10 s while the stream stays locked, so the
                    // failure message can reach Dialog before the lock is released.
                    for (int i = 0; i < 100 && backend.Messages.Count == 0; ++i)
                    {
                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                    }
                }
                Assert.StartsWith("Die Tags konnten nicht gespeichert werden:", backend.Messages.Single());
                // Save is enabled again after the failure; Edit's own click, made once the lock is
                // gone, then writes the new text.
                Assert.True(Field<SimpleButton>(form, "buttonSave").Enabled);
            });
            main.Close();
            Assert.Equal("text=Neu\n", StoredTags("busy", "a.txt"));
        }

        [Fact]
        public void StartIsRefusedWithAMessage()
        {
            // Q: has no entry in WNET_CONNECTIONS; U: maps to \\tmp\other, which has no entry in
            // NETDFS_TARGETS.
            Assert.Null(Program.Start(@"Q:\"));
            Assert.Null(Program.Start(@"U:\"));
            // A scan held by another client makes the start on T: fail until NotifyScanFinished
            // releases it.
            Assert.True(Rest.Client.Instance.AttemptScanStart(Share, "filer01", "FREMD", @"CORP\owner1"));
            Assert.Null(Program.Start(@"T:\"));
            Rest.Client.Instance.NotifyScanFinished(Share, "filer01", "FREMD", @"CORP\owner1");
            // T: now belongs to a user other than the one signed in; the finally restores the
            // value Backend set, which later tests rely on.
            System.Environment.SetEnvironmentVariable("WNET_CONNECTIONS", @"T:=\\tmp\share=CORP\mueller");
            try
            {
                Assert.Null(Program.Start(@"T:\"));
            }
            finally
            {
                System.Environment.SetEnvironmentVariable("WNET_CONNECTIONS", @"T:=\\tmp\share=CORP\owner1;U:=\\tmp\other=CORP\owner1");
            }
            Assert.Equal(new[] {
                "\"Q:\\\" ist kein Netzlaufwerk.",
                @"\\tmp\other\ ist kein bekanntes Laufwerk.",
                "Das Laufwerk wird gerade von einem anderen Client bearbeitet.",
                "Angemeldeter Nutzer entspricht nicht dem Laufwerksnutzer." }, backend.Messages);
        }
    }
}
