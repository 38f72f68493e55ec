using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Client.Tags;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Client.Tests
{
    /// <summary>
    /// Starts the backend stand-in (stubs/server), points the network stand-in's table at the share
    /// \\tmp\share (drive T:), signs in as its owner and records the messages the program shows.
    /// </summary>
    public sealed class Backend : IDisposable
    {
        public const string Share = @"\\tmp\share";

        private readonly Process server;
        private readonly List<string> output = new List<string>();

        public Backend()
        {
            Environment.SetEnvironmentVariable("WNET_CONNECTIONS", @"T:=\\tmp\share=CORP\owner1;U:=\\tmp\other=CORP\owner1");
            Environment.SetEnvironmentVariable("NETDFS_TARGETS", @"\\tmp\share=filer01");
            server = Process.Start(new ProcessStartInfo("mono", "Server.exe 8765")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            });
            server.OutputDataReceived += (s, e) => { lock (output) { if (e.Data != null) output.Add(e.Data); } };
            server.BeginOutputReadLine();
            Assert.True(WaitFor("LISTENING"));
            Assert.True(LoginForm.Login("owner1", "owner1pw"));
            Dialog.Handler = (text, caption, buttons, icon) => { Messages.Add(text); return Answer; };
        }

        /// <summary>The texts that Client.Dialog showed.</summary>
        public List<string> Messages { get; } = new List<string>();

        /// <summary>What a question through Client.Dialog is answered with.</summary>
        public DialogResult Answer { get; set; } = DialogResult.Yes;

        /// <summary>Waits up to 10 s for a line of the server's output that contains text.</summary>
        public bool WaitFor(string text)
        {
            for (int i = 0; i < 100; ++i)
            {
                lock (output)
                {
                    if (output.Any(l => l.Contains(text))) return true;
                }
                Thread.Sleep(100);
            }
            return false;
        }

        /// <summary>Makes the folder \\tmp\share\name afresh with the files, each with its stored tags (null: none).</summary>
        public static string Folder(string name, params string[] filesAndTags)
        {
            string dir = Share + "\\" + name;
            if (Directory.Exists(dir)) Directory.Delete(dir, true);
            Directory.CreateDirectory(dir);
            for (int i = 0; i < filesAndTags.Length; i += 2)
            {
                File.WriteAllText(dir + "\\" + filesAndTags[i], "Inhalt");
                if (filesAndTags[i + 1] != null) File.WriteAllText(dir + "\\" + filesAndTags[i] + ":tags", filesAndTags[i + 1]);
            }
            return dir;
        }

        public static string StoredTags(string folder, string file)
        {
            string path = Share + "\\" + folder + "\\" + file + ":tags";
            return File.Exists(path) ? File.ReadAllText(path).Replace("\r\n", "\n") : null;
        }

        /// <summary>Starts on T:\folder, shows the main window and selects the files.</summary>
        public static MainForm Open(string folder, params string[] selected)
        {
            var main = Program.Start(@"T:\" + folder);
            Assert.NotNull(main);
            main.Show();
            var tree = Field<TreeList>(main, "treeListFiles");
            foreach (ListViewItem item in ((ListView)tree.Controls[0]).Items)
            {
                item.Selected = selected.Contains(((TaggableFile)tree.GetDataRecordByNode((TreeListNode)item.Tag)).Name);
            }
            return main;
        }

        /// <summary>Clicks the entry of the main window's menu "Bearbeiten".</summary>
        public static void Menu(MainForm main, int index)
        {
            ((ToolStripMenuItem)main.MainMenuStrip.Items[0]).DropDownItems[index].PerformClick();
        }

        /// <summary>Reads a private field, e.g. a control of a form.</summary>
        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        /// <summary>
        /// Runs open, which shows a modal form of type T, and acts on that form once it is shown;
        /// a failure closes the form and is thrown here.
        /// </summary>
        public static void Modal<T>(Action open, Action<T> act) where T : Form
        {
            Exception failure = null;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                timer.Dispose();
                try { act(form); }
                catch (Exception ex) { failure = ex; form.Close(); }
            };
            timer.Start();
            open();
            timer.Dispose();
            if (failure != null) throw failure;
        }

        public void Dispose()
        {
            server.Kill();
        }
    }

    [CollectionDefinition("backend")]
    public class BackendCollection : ICollectionFixture<Backend>
    {
    }
}
