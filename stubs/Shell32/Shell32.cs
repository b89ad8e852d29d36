// Stand-in for the Windows Shell32 COM interop, recycle bin part only: NameSpace(10) is the
// freedesktop home trash ($XDG_DATA_HOME/Trash, else ~/.local/share/Trash).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace Shell32
{
    public interface Shell
    {
        Folder NameSpace(object dir);
    }

    public class ShellClass : Shell
    {
        public Folder NameSpace(object dir)
        {
            // Only 10, the recycle bin, is handled. Other numbers give null, and a folder path
            // string makes Convert.ToInt32 throw, whereas the Windows shell also opens other
            // special folders and folder paths.
            if (Convert.ToInt32(dir) != 10)
            {
                return null;
            }
            string dataHome = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
            if (string.IsNullOrEmpty(dataHome))
            {
                dataHome = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local/share");
            }
            return new Folder(Path.Combine(dataHome, "Trash"));
        }
    }

    internal static class TrashInfo
    {
        // Original path from a .trashinfo file (Path= key, percent-decoded), or null.
        internal static string ReadPath(string infoFile)
        {
            foreach (string line in File.ReadAllLines(infoFile))
            {
                if (line.StartsWith("Path="))
                {
                    return Uri.UnescapeDataString(line.Substring(5).Trim());
                }
            }
            return null;
        }

        internal static string DataPath(string infoFile)
        {
            string trash = Path.GetDirectoryName(Path.GetDirectoryName(infoFile));
            return Path.Combine(Path.Combine(trash, "files"), Path.GetFileNameWithoutExtension(infoFile));
        }

        internal static int Size(string dataPath)
        {
            return File.Exists(dataPath) ? (int)new FileInfo(dataPath).Length : 0;
        }
    }

    public class Folder
    {
        private readonly string trashPath;

        internal Folder(string trashPath)
        {
            this.trashPath = trashPath;
        }

        public FolderItems Items()
        {
            List<FolderItem> items = new List<FolderItem>();
            string info = Path.Combine(trashPath, "info");
            if (Directory.Exists(info))
            {
                string[] files = Directory.GetFiles(info, "*.trashinfo");
                Array.Sort(files, StringComparer.Ordinal);
                foreach (string f in files)
                {
                    string original = TrashInfo.ReadPath(f);
                    if (original != null)
                    {
                        items.Add(new FolderItem(f, original));
                    }
                }
            }
            return new FolderItems(items);
        }

        public string GetDetailsOf(object item, int column)
        {
            FolderItem folderItem = (FolderItem)item;
            if (column == 0)
            {
                return folderItem.Name;
            }
            if (column == 1)
            {
                return (Path.GetDirectoryName(folderItem.OriginalPath) ?? "/").Replace('/', '\\');
            }
            // Columns past 1 give an empty string here, while the Windows recycle bin also reports
            // further details such as the deletion date.
            return "";
        }
    }

    public class FolderItems
    {
        private readonly List<FolderItem> items;

        internal FolderItems(List<FolderItem> items)
        {
            this.items = items;
        }

        public int Count
        {
            get { return items.Count; }
        }

        public FolderItem Item(int index)
        {
            return items[index];
        }
    }

    public class FolderItem
    {
        internal readonly string InfoFile;
        internal readonly string OriginalPath;

        internal FolderItem(string infoFile, string originalPath)
        {
            InfoFile = infoFile;
            OriginalPath = originalPath;
        }

        public string Name
        {
            get { return System.IO.Path.GetFileName(OriginalPath); }
        }

        public string Path
        {
            get { return TrashInfo.DataPath(InfoFile); }
        }

        public int Size
        {
            get { return TrashInfo.Size(Path); }
        }

        public FolderItemVerbs Verbs()
        {
            // Restore is the only verb offered here, whereas Windows lists further verbs for
            // recycle bin items.
            return new FolderItemVerbs(new FolderItemVerb("Restore", this));
        }

        internal void Restore()
        {
            string dir = System.IO.Path.GetDirectoryName(OriginalPath);
            if (dir != null)
            {
                Directory.CreateDirectory(dir);
            }
            if (Directory.Exists(Path))
            {
                Directory.Move(Path, OriginalPath);
            }
            else
            {
                File.Move(Path, OriginalPath);
            }
            File.Delete(InfoFile);
        }
    }

    public class FolderItemVerbs : IEnumerable
    {
        private readonly FolderItemVerb[] verbs;

        internal FolderItemVerbs(params FolderItemVerb[] verbs)
        {
            this.verbs = verbs;
        }

        public int Count
        {
            get { return verbs.Length; }
        }

        public FolderItemVerb Item(int index)
        {
            return verbs[index];
        }

        public IEnumerator GetEnumerator()
        {
            return verbs.GetEnumerator();
        }
    }

    public class FolderItemVerb
    {
        private readonly FolderItem item;

        internal FolderItemVerb(string name, FolderItem item)
        {
            Name = name;
            this.item = item;
        }

        public string Name { get; private set; }

        public void DoIt()
        {
            item.Restore();
        }
    }
}
