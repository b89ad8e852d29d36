using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using AbLiteRegistration;
using AbUpdateBugReporter;
using DevExpress.XtraEditors;

namespace FileWing
{
    /// <summary>
    /// Connects the model with the view: drive checks, the scan of several drives one after
    /// another, and the end of a shredding run.
    /// </summary>
    public static class Controller
    {
        public delegate void RefreshGUICallbackWithProgress(int progress);

        public static LiteRegistrationManager registrationManager;

        private static Queue<string> drivesToScan = new Queue<string>();
        internal static ScanManager currentScan;

        /// <summary>
        /// Writes the reason why the drive cannot be cleaned into the label, or the okay text.
        /// </summary>
        public static void checkForProblems(string drive, LabelControl label)
        {
            if (String.IsNullOrEmpty(drive) || !Directory.Exists(drive))
                label.Text = Model.Language.GetEntry("driveNotReady");
            else
                label.Text = Model.Language.GetEntry("driveOkayForCleaning");
        }

        /// <summary>
        /// Scans the drives one after another, each with its own ScanManager.
        /// </summary>
        internal static void scanDrives(List<string> drives)
        {
            drivesToScan = new Queue<string>(drives);
            scanNextDrive();
        }

        private static void scanNextDrive()
        {
            currentScan = new ScanManager();
            currentScan.StartScan(drivesToScan.Dequeue(), View.Instance.scanProgress, View.Instance.itemFound);
        }

        internal static void abortScan()
        {
            drivesToScan.Clear();
            if (currentScan != null && currentScan.InProgress)
                currentScan.Abort();
        }

        /// <summary>
        /// Runs on the scan thread when a drive is done: reports a failure, starts the next drive
        /// or, after the last one, builds the table and has the view list it.
        /// </summary>
        public static void finishedScanningDrive(ScanManager scanner)
        {
            if (View.Instance.IsDisposed)
                return;
            if (scanner.ScanResult == false)
            {
                if (scanner.InnerException != null)
                    UpdateBugReporter.ReportBug(scanner.InnerException);
                View.Instance.BeginInvoke(new Constants.updateTextDelegate(View.Instance.tooltip), Model.Language.GetEntry("scanFailed"));
            }
            if (drivesToScan.Count > 0)
            {
                scanNextDrive();
                return;
            }
            scanner.FilesToTableScanMgr();
            View.Instance.BeginInvoke(new Constants.simpleDelegate(View.Instance.showFoundFiles));
        }

        /// <summary>
        /// Called on the UI thread after a free-space or format run was aborted.
        /// </summary>
        public static void AbortShredding()
        {
            View.Instance.pressStopButton(false);
        }

        public static void ResetDrivesDataSource(BindingSource source)
        {
            source.Clear();
            foreach (Drive drive in Model.Instance.Drives.List)
            {
                source.Add(drive);
            }
        }
    }
}
