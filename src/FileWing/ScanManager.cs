using System;
using System.Security.Permissions;
using AbUpdateBugReporter;
using System.Data;
using System.Threading;

namespace FileWing {
    /// <summary>
    /// Runs one drive scan on a background thread and raises OnFinish when that thread ends.
    /// </summary>
    public class ScanManager {

        public event FinishHandler OnFinish;

        private Thread scanThread = null;

        private bool? scanResult = null;

        private Exception unmanagedException = null;

        public delegate void FinishHandler(ScanManager scanner);

        /// <summary>
        /// Starts scanning the specified drive
        /// </summary>
        /// <param name="drive">Drive that should be scanned</param>
        /// <param name="updateProgress"></param>
        /// <param name="itemFound">Callback for found items</param>
        public void StartScan(string drive, CSWrapper.UpdateProgressCallback updateProgress, CSWrapper.RestorableItemFoundCallback itemFound) {
            // Reset so that ScanResult and InnerException describe only the new scan.
            unmanagedException = null;
            scanResult = null;
            OnFinish -= Controller.finishedScanningDrive;
            OnFinish += Controller.finishedScanningDrive;

            ThreadStart start = delegate() {
                try {
                    // Blocks until the native scan ends. The callbacks are invoked on this thread.
                    scanResult = CSWrapper.ScanDrive(drive, updateProgress, itemFound);
                } catch (ThreadAbortException) {
                    //we can not clean up object, since main thread may need them now
                } catch (Exception e) {
                    unmanagedException = e;
                    scanResult = false;
                } finally {
                    // Runs after success, failure and abort alike, so OnFinish always fires once
                    // per started thread.
                    if (OnFinish != null) {
                        OnFinish(this);
                    }
                    // Cleared after the handlers return, so InProgress is still true inside
                    // OnFinish.
                    scanThread = null;
                }

            };
            scanThread = new Thread(start);
            scanThread.Start();
        }

        /// <summary>
        /// Aborts scanningprocess
        /// </summary>
        public void Abort() {
            Thread thread = scanThread;
            if (thread != null) {
                // Gives the scan up to 3000 ms to end on its own before it is aborted.
                if (!thread.Join(3000)) //if thread is not finished after 3 seconds, abort it
                {
                    thread.Abort();
                }
            }
        }

        /// <summary>
        /// Gets innerexception thrown in unmanaged code
        /// </summary>
        public Exception InnerException {
            get {
                return unmanagedException;
            }
        }

       
        /// <summary>
        /// Builds a table of the files that can be restored and stores it in the model.
        /// </summary>
        public void FilesToTableScanMgr()
        {
            // The lock is on the list itself, so writers must lock the same object. The whole
            // table is replaced. An empty list yields an empty table with the four columns.
            lock (Model.Instance.FilesToRestore)
            {
                DataTable FilesToRestoreTable = new DataTable();
                FilesToRestoreTable.Columns.Add("filePath");
                FilesToRestoreTable.Columns.Add("fileId", typeof(Int32));
                FilesToRestoreTable.Columns.Add("isRecoverable", typeof(Boolean));
                FilesToRestoreTable.Columns.Add("size", typeof(Int32));

                foreach (FileToRestore fileToRestore in Model.Instance.FilesToRestore)
                {
                    DataRow row = FilesToRestoreTable.NewRow();
                    row["filePath"] = fileToRestore.FilePath;
                    row["fileId"] = fileToRestore.FileId;
                    row["isRecoverable"] = fileToRestore.IsRecoverable;
                    row["size"] = fileToRestore.Size;
                    FilesToRestoreTable.Rows.Add(row);
                }
                Model.Instance.FoundFilesTable = FilesToRestoreTable;
            }
            
        }

        /// <summary>
        /// Gets value indicating whether there is currently a scanning process running
        /// </summary>
        public bool InProgress {
            get {
                // True from StartScan until the thread has run its OnFinish handlers.
                return scanThread != null;
            }
        }

        /// <summary>
        /// Gets value indicating whether scan process succeeded (or null if still running or undefined)
        /// </summary>
        public bool? ScanResult {
            get {
                // null while running, after an abort, or before any scan. false when an exception
                // was caught.
                return scanResult;
            }
        }
    }
}
