// Stand-in for the Platform.VirtualFileSystem library, written from the calls in this project:
// directory and file nodes of a drive (local or UNC path), backed by System.IO.
using System.Collections.Generic;
using System.IO;

namespace Platform.VirtualFileSystem
{
    /// <summary>
    /// Ein Knoten im Dateisystem; Exists gibt den Stand des letzten Refresh wieder.
    /// </summary>
    public interface INode
    {
        string FullPath { get; }
        bool Exists { get; }
        void Refresh();
    }

    public interface IFile : INode
    {
    }

    public interface IDirectory : INode
    {
        /// <summary>
        /// Alle Dateien unterhalb des Verzeichnisses, auch in Unterordnern.
        /// </summary>
        IEnumerable<IFile> WalkFiles();
    }

    public static class FileSystemManager
    {
        public static IDirectory ResolveDirectory(string path)
        {
            return new LocalDirectory(path.TrimEnd('\\'));
        }
    }

    internal sealed class LocalFile : IFile
    {
        public LocalFile(string path)
        {
            FullPath = path;
            Refresh();
        }

        public string FullPath { get; }
        public bool Exists { get; private set; }

        public void Refresh()
        {
            Exists = File.Exists(FullPath);
        }
    }

    internal sealed class LocalDirectory : IDirectory
    {
        public LocalDirectory(string path)
        {
            FullPath = path;
            Refresh();
        }

        public string FullPath { get; }
        public bool Exists { get; private set; }

        public void Refresh()
        {
            Exists = Directory.Exists(FullPath);
        }

        public IEnumerable<IFile> WalkFiles()
        {
            var info = new DirectoryInfo(FullPath);
            foreach (var file in info.GetFiles())
            {
                // Der Tag-Stream "<Datei>:tags" gehört zu seiner Datei (unter Windows ein
                // alternativer Datenstrom) und ist keine eigene Datei.
                if (!file.Name.Contains(":"))
                {
                    yield return new LocalFile(FullPath + "\\" + file.Name);
                }
            }
            foreach (var dir in info.GetDirectories())
            {
                foreach (var file in new LocalDirectory(FullPath + "\\" + dir.Name).WalkFiles())
                {
                    yield return file;
                }
            }
        }
    }
}
