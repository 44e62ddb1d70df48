// Stand-in for the Windows shell's Shell32.Folder (what Shell.Application's NameSpace(path) returns) over a
// directory or a zip archive. DownloadForm.locateShellFolder uses it where the Shell.Application COM class is absent.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Stubs
{
    internal sealed class ShellFolder : Shell32.Folder, Shell32.FolderItems
    {
        private readonly string path;

        internal ShellFolder(string path)
        {
            this.path = Path.GetFullPath(path);
        }

        public string Title => Path.GetFileName(path);

        private bool IsZip => File.Exists(path);

        public Shell32.FolderItems Items() => this;

        // The shell's other Folder members, which BatchPatch does not call.
        object Shell32.Folder.Application => throw new System.NotSupportedException();
        object Shell32.Folder.Parent => throw new System.NotSupportedException();
        Shell32.Folder Shell32.Folder.ParentFolder => throw new System.NotSupportedException();
        Shell32.FolderItem Shell32.Folder.ParseName(string bName) => throw new System.NotSupportedException();
        void Shell32.Folder.NewFolder(string bName, object vOptions) => throw new System.NotSupportedException();
        void Shell32.Folder.MoveHere(object vItem, object vOptions) => throw new System.NotSupportedException();

        public IEnumerator GetEnumerator()
        {
            List<string> names;
            if (IsZip)
                using (ZipArchive zip = ZipFile.OpenRead(path))
                    names = zip.Entries.Select(e => e.FullName.Split('/')[0]).Distinct().ToList();
            else
                names = Directory.EnumerateFileSystemEntries(path).Select(Path.GetFileName).ToList();
            return names.Select(n => new ShellItem(this, n)).GetEnumerator();
        }

        // vItem: a path, a FolderItem or FolderItems; vOptions are the shell's dialog flags (no dialogs here).
        public void CopyHere(object vItem, object vOptions)
        {
            Directory.CreateDirectory(path);
            if (vItem is string file)
                new ShellItem(new ShellFolder(Path.GetDirectoryName(Path.GetFullPath(file))), Path.GetFileName(file)).CopyTo(path);
            else if (vItem is ShellItem item)
                item.CopyTo(path);
            else
                foreach (object each in (IEnumerable)vItem)
                    CopyHere(each, vOptions);
        }

        private sealed class ShellItem : Shell32.FolderItem
        {
            private readonly ShellFolder folder;
            private string name;

            internal ShellItem(ShellFolder folder, string name)
            {
                this.folder = folder;
                this.name = name;
            }

            public string Name
            {
                get => name;
                set
                {
                    if (folder.IsZip) throw new System.NotSupportedException("renaming inside a zip archive");
                    string from = Path.Combine(folder.path, name), to = Path.Combine(folder.path, value);
                    if (File.Exists(from)) File.Move(from, to); else Directory.Move(from, to);
                    name = value;
                }
            }

            internal void CopyTo(string target)
            {
                string source = Path.Combine(folder.path, name);
                if (folder.IsZip)
                    using (ZipArchive zip = ZipFile.OpenRead(folder.path))
                        foreach (ZipArchiveEntry entry in zip.Entries.Where(e => e.FullName == name || e.FullName.StartsWith(name + "/")))
                        {
                            string dest = Path.Combine(target, entry.FullName);
                            Directory.CreateDirectory(entry.Name.Length == 0 ? dest : Path.GetDirectoryName(dest));
                            if (entry.Name.Length != 0) entry.ExtractToFile(dest, true);
                        }
                else if (File.Exists(source))
                    File.Copy(source, Path.Combine(target, name), true);
                else
                    foreach (string file in Directory.GetFiles(source, "*", SearchOption.AllDirectories))
                    {
                        string dest = Path.Combine(target, name, file.Substring(source.Length + 1));
                        Directory.CreateDirectory(Path.GetDirectoryName(dest));
                        File.Copy(file, dest, true);
                    }
            }
        }
    }
}
