/*
 * Starts the client for one drive. Main passes the first argument to Start, which returns the main
 * window or null. Start resolves the drive to a UNC path, logs in, checks that the drive is known,
 * and loads the master data. It then claims the scan on the server and walks the files while a
 * heartbeat timer runs. Every refusal shows an error through Dialog and returns null, so Main
 * starts no message loop.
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
    static class Program
    {
        /// <summary>
        /// Abstand der Lebenszeichen an den Server, solange der Scan läuft (ms).
        /// </summary>
        private const int HeartbeatInterval = 30000;

        /// <summary>
        /// Der Haupteinstiegspunkt; das Argument ist das Laufwerk ("X:\") oder der UNC-Pfad.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // With no argument, Start gets an empty string, which it refuses.
            var mainForm = Start(args.Length > 0 ? args[0] : "");
            if (mainForm != null)
            {
                Application.Run(mainForm);
            }
        }

        /// <summary>
        /// Löst das Laufwerk auf, meldet an, prüft das Laufwerk, lädt die Stammdaten und scannt
        /// die Dateien.
        /// </summary>
        /// <returns>Das Hauptfenster, oder <c>null</c>, wenn der Start abgelehnt wurde.</returns>
        public static MainForm Start(string drive)
        {
            // Inputs shorter than two characters are not resolved; a null from the resolver is
            // refused too.
            string uncPath = drive.Length < 2 ? null : DfsManager.ResolveFileSystemNetworkMount(drive);
            if (uncPath == null)
            {
                return Refuse(String.Format("\"{0}\" ist kein Netzlaufwerk.", drive));
            }
            // \\server\share
            string share = String.Join("\\", uncPath.Split('\\').Take(4));
            // The share keeps the first four parts of the split path: "\\srv\data\dept\x" splits
            // into "", "", "srv", "data", …, giving "\\srv\data".
            string vfiler = DfsManager.ResolveVirtualFilerPath(share);
            string user = DfsManager.GetNetworkDeviceUserName(share);
            string host = Environment.MachineName;
            try
            {
                // Login must come first because every following step calls the REST client.
                if (!LoginForm.EnsureLogin(null))
                {
                    return Refuse("Die Anmeldung wurde abgebrochen.");
                }
                var client = Rest.Client.Instance;
                if (!client.IsValidDrive(uncPath))
                {
                    return Refuse(String.Format("{0} ist kein bekanntes Laufwerk.", uncPath));
                }
                // The master data must be loaded before the scan, since each TaggableFile looks up
                // its values through TagProvider while being built.
                TagProvider.Instance.UpdateKsuTags();
                TagProvider.Instance.UpdateProjectTags(uncPath);
                TagProvider.Instance.UpdateLegalHoldValues();

                // False means another client holds the drive; then no file is read.
                if (!client.AttemptScanStart(uncPath, vfiler, host, user))
                {
                    return Refuse("Das Laufwerk wird gerade von einem anderen Client bearbeitet.");
                }
                var root = FileSystemManager.ResolveDirectory(uncPath);
                List<TaggableFile> files;
                // The timer first fires after 30 s and then every 30 s until it is disposed at the
                // end of the using block. A failing heartbeat is swallowed, so an exception never
                // escapes the timer callback.
                using (new System.Threading.Timer(state =>
                {
                    try
                    {
                        client.SendScanHeartbeat(uncPath, vfiler, host, user);
                    }
                    catch (RestException)
                    {
                    }
                }, null, HeartbeatInterval, HeartbeatInterval))
                {
                    try
                    {
                        // ToList forces the whole walk, including reading each tag stream, inside
                        // the heartbeat scope.
                        files = root.WalkFiles().Select(f => new TaggableFile(f, root)).ToList();
                    }
                    finally
                    {
                        // The server is told the scan finished even when the walk throws; that
                        // exception still propagates.
                        client.NotifyScanFinished(uncPath, vfiler, host, user);
                    }
                }
                return new MainForm(root, uncPath, files);
            }
            catch (RestException ex)
            {
                // A RestException from any step above becomes a refusal.
                return Refuse(ex.Message);
            }
        }

        /// <summary>
        /// Shows the error and returns null, so callers can return its result directly.
        /// </summary>
        private static MainForm Refuse(string message)
        {
            Dialog.Show(message, "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
            return null;
        }
    }
}
