/*
 * Keeps the program's shared state in one lazily created Model object plus static fields that the
 * forms and worker threads read and write directly. refreshDrives rebuilds the drive list from the
 * shredder volume library. Scan results, the rows chosen for recovery and shredding, and the
 * language and settings are all reached through this class.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using AbFlexTrans;
using AbSettingsKeeper;

namespace FileWing
{
    /// <summary>
    /// Holds the program's data: drives, scan results, the rows chosen for recovery and shredding,
    /// and the settings and language set up at the start.
    /// </summary>
    public class Model
    {
        private static Model instance;

        public static bool init;
        public static Mutex SystemMutex;
        public static SettingsKeeper settingsKeeper;
        public static AbFlexTrans.AbFlexTrans Aft;
        public static LanguageInfo Language;

        public static string SelectedRecoveryPath;
        public static Constants.RecoverMode selectedRecoverMode;
        public static bool recoveringCancelled;
        public static List<string> RecyclerStrings = new List<string>();
        public static object RecoveryThreadSynchLockObject = new object();
        /// <summary>
        /// View.callBackFilesRecovered drains this under RecoveryThreadSynchLockObject and matches
        /// each entry to a listed row by its File path.
        /// </summary>
        public static Queue<Row> recoveredFiles = new Queue<Row>();

        public static List<DirectoryInfo> DeleteThisTopFolders = new List<DirectoryInfo>();
        /// <summary>
        /// Read by View.deletionWizardFinished to pick the method for the next shredding run.
        /// </summary>
        public static int selectedDeletionAlgorithm;

        public Drives Drives = new Drives { List = new List<Drive>() };
        public List<string> DrivesToSearch = new List<string>();
        /// <summary>
        /// Snapshot of DrivesToSearch taken when a scan starts; View.showFoundFiles keeps only
        /// recycle bin entries whose path starts with one of these.
        /// </summary>
        public List<string> drivesCopy = new List<string>();
        /// <summary>
        /// View locks this list on itself, both when the scan thread adds to it and when it is
        /// cleared.
        /// </summary>
        public List<FileToRestore> FilesToRestore = new List<FileToRestore>();
        public DataTable FoundFilesTable;
        public List<Row> selectedRows = new List<Row>();
        public List<ShredRow> selectedDeletionRows = new List<ShredRow>();

        public static Model Instance
        {
            get
            {
                // Created on first access; later calls return the same object.
                if (instance == null)
                    instance = new Model();
                return instance;
            }
        }

        /// <summary>
        /// Fills Drives with the drives the volume shredder library reports.
        /// </summary>
        public void refreshDrives()
        {
            // Cleared first, so a null answer from the library leaves no drives rather than the
            // old ones.
            Drives.List.Clear();
            string[] drives = ShredderVolumeAPI.GetDrivesList();
            if (drives == null)
                return;
            foreach (string drive in drives)
            {
                Drives.add(new Drive(drive));
            }
        }

        public static void log(string text)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss") + " " + text);
        }
    }
}
