// Stand-in for Shell32, the Windows shell's COM library ("Microsoft Shell Controls and Automation"),
// which these machines don't have. It holds only the members that MainWindow.Decompress calls and
// hands the unpacking to the framework's System.IO.Compression.
using System.IO.Compression;

namespace Shell32
{
    public class Shell
    {
        // The Folder of a path: a folder, or a .zip file whose entries are its items.
        public Folder NameSpace(object vDir)
        {
            return new Folder((string)vDir);
        }
    }

    public class Folder
    {
        private readonly string path;

        public Folder(string path)
        {
            this.path = path;
        }

        public FolderItems Items()
        {
            return new FolderItems(path);
        }

        // Puts the archive's entries, subfolders included, into this Folder's directory. The options
        // (4: no progress dialog) have nothing to show here.
        public void CopyHere(object vItem, object vOptions)
        {
            ZipFile.ExtractToDirectory(((FolderItems)vItem).ArchivePath, path);
        }
    }

    public class FolderItems
    {
        public FolderItems(string archivePath)
        {
            ArchivePath = archivePath;
        }

        public string ArchivePath { get; }
    }
}
