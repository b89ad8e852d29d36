// Stand-in for CSWrapper, the device-level recovery engine: reports the entries of a drive's own
// freedesktop trash (<drive>/.Trash-<uid>) as deleted files and recovers them by copying.
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

public static class CSWrapper
{
    public delegate void UpdateProgressCallback(int percent);

    public delegate void RestorableItemFoundCallback(string path, UInt64 id, bool recoverable, int size);

    private class Entry
    {
        public string InfoFile;
        public string OriginalPath;
    }

    private static readonly Dictionary<UInt64, Entry> entries = new Dictionary<UInt64, Entry>();
    private static readonly Dictionary<string, UInt64> ids = new Dictionary<string, UInt64>();

    [DllImport("libc")]
    private static extern uint getuid();

    private static string ToUnix(string path)
    {
        return path.Replace('\\', '/');
    }

    public static bool ScanDrive(string drive, UpdateProgressCallback updateProgress, RestorableItemFoundCallback itemFound)
    {
        string root = ToUnix(drive);
        if (!Directory.Exists(root))
        {
            return false;
        }
        string info = Path.Combine(Path.Combine(root, ".Trash-" + getuid()), "info");
        string[] files = Directory.Exists(info) ? Directory.GetFiles(info, "*.trashinfo") : new string[0];
        Array.Sort(files, StringComparer.Ordinal);
        updateProgress(0);
        for (int i = 0; i < files.Length; i++)
        {
            string original = Shell32.TrashInfo.ReadPath(files[i]);
            if (original != null)
            {
                original = Path.GetFullPath(Path.Combine(root, original));
                UInt64 id;
                lock (entries)
                {
                    if (!ids.TryGetValue(files[i], out id))
                    {
                        id = (UInt64)entries.Count + 1;
                        ids[files[i]] = id;
                    }
                    entries[id] = new Entry { InfoFile = files[i], OriginalPath = original };
                }
                string data = Shell32.TrashInfo.DataPath(files[i]);
                bool exists = File.Exists(data) || Directory.Exists(data);
                itemFound(original.Replace('/', '\\'), id, exists, Shell32.TrashInfo.Size(data));
            }
            updateProgress((i + 1) * 100 / files.Length);
        }
        updateProgress(100);
        return true;
    }

    public static bool RecoverFile(UInt64 id, string target)
    {
        Entry entry;
        lock (entries)
        {
            if (!entries.TryGetValue(id, out entry))
            {
                return false;
            }
        }
        string data = Shell32.TrashInfo.DataPath(entry.InfoFile);
        target = string.IsNullOrEmpty(target) ? entry.OriginalPath : ToUnix(target);
        if (File.Exists(target) || Directory.Exists(target))
        {
            return false;
        }
        try
        {
            if (File.Exists(data))
            {
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(data, target);
                return true;
            }
            if (Directory.Exists(data))
            {
                CopyDirectory(data, target);
                return true;
            }
        }
        catch (Exception e)
        {
            Console.Error.WriteLine("CSWrapper.RecoverFile: " + e.Message);
        }
        return false;
    }

    private static void CopyDirectory(string source, string target)
    {
        Directory.CreateDirectory(target);
        foreach (string f in Directory.GetFiles(source))
        {
            File.Copy(f, Path.Combine(target, Path.GetFileName(f)));
        }
        foreach (string d in Directory.GetDirectories(source))
        {
            CopyDirectory(d, Path.Combine(target, Path.GetFileName(d)));
        }
    }
}
