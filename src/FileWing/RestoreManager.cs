/*
 * Restores the rows selected in the model, one worker thread per row, and tracks the run's
 * progress. restoreSelectedRowsThreaded resets counters, starts the threads and arms a timer whose
 * delay grows with file sizes. If the run hasn't finished when the timer fires, CheckReadyness
 * asks whether to abort. Each thread runs restoreFileTask, which restores shell recycle bin
 * entries through Shell32 verbs and other rows through CSWrapper.RecoverFile, avoiding existing
 * names. Each completed task calls restoreFinishedCallback, which updates shared counters under a
 * lock and passes a percentage to the view.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.Threading;
using System.IO;
using Shell32;
using AbUpdateBugReporter;
using System.Windows.Forms;

namespace FileWing {
    public class RestoreManager {
        /// <summary>
        /// Reads Model.Instance.selectedRows; an empty selection starts no threads but still arms
        /// the timer, with a 20000 ms delay.
        /// </summary>
        public void restoreSelectedRowsThreaded() {
            // release the previous timer so the view can be closed afterwards
            timer = null;
            FilesRecovered = 0;
            FilesFinished = 0;
            highestDataSize = 0;
            combinedSize = 0;
            finished = false;
            recoverThreads.Clear();
            // targetNumber is the divisor for progress and the count that marks the run finished.
            targetNumber = Model.Instance.selectedRows.Count;
            int i = -1;
            foreach (Row r in Model.Instance.selectedRows) {
                i++;
                int filesize = r.Size;
                combinedSize += filesize;
                
                if (filesize > highestDataSize) {
                    highestDataSize = filesize;
                }
                // The Row itself is the thread start parameter, which restoreFileTask casts back.
                ParameterizedThreadStart myParamThreadStart = new ParameterizedThreadStart(restoreFileTask);
                Thread myThread = new Thread(myParamThreadStart);
                try {
                    recoverThreads.Add(myThread);
                    myThread.Start(r);

                } catch (Exception) {
                }
            }

            // i ends as the last loop index, one less than the row count, and is raised to 1 for
            // zero or one rows, so the division below never divides by zero.
            if (i <= 0)
            {
                i = 1;
            }

            // Worked example: sizes 1000, 4000 and 2000 give i 2, highest 4000 and combined 7000,
            // so (8000 + 7000) / 2 = 7500; dividing by 800 gives 9, and adding 8000 gives a first
            // check after 8009 ms.
            long expectedTime = (highestDataSize * i + combinedSize) / i;
            int due = (int)(expectedTime / 800);
            // An estimate under 800 rounds to zero and is replaced by 12000, so small restores
            // wait 20000 ms before the first check.
            if (due <= 0)
            {
                due = 12000;
            }
            due += 8000;

            int periodmilis;
            if (due * 5 > int.MaxValue)
            {
                periodmilis = int.MaxValue;
            }
            else
            {
                // The timer repeats at five times the first delay, e.g. 40045 ms for the example
                // above.
                periodmilis = due * 5;
            }
            try
            {
                // The manager passes itself as the timer state; CheckReadyness casts it back to
                // dispose this timer.
                timer = new System.Threading.Timer(new TimerCallback(CheckReadyness), this, due, periodmilis);
            }
            catch (NullReferenceException)
            {
                // this can happen, the problem is that since MONO creates its own thread messing with the ui thread,
                // the next line has null reference exceptions, we simply do nothing in this case
            }
            catch(Exception x)
            {
                UpdateBugReporter.ReportBug(x);
            }
            
        }
        public Row[] targetRows;
        /// <summary>
        /// Timer callback on a thread-pool thread. dialogOpen skips ticks that arrive while the
        /// question is shown, and each branch disposes the timer, so the user is asked at most once
        /// per run.
        /// </summary>
        private void CheckReadyness(object state) 
        {
            try {
                if (!dialogOpen) {
                    dialogOpen = true;
                    if (finished) {
                        RestoreManager rm = (RestoreManager)state;
                        rm.timer.Dispose();
                    } else {
                        DialogResult dr = MessageBox.Show(Model.Language.GetEntry("takesTooLongStopItQuestion"), Model.Language.GetEntry("possibleProblem"), MessageBoxButtons.YesNo);
                        // finished is read again after the dialog closes, because the threads may
                        // have completed while the user was deciding.
                        if (!finished && dr == DialogResult.Yes) {
                            abortThreads();
                            timer.Dispose();
                        } else {
                            RestoreManager rm = (RestoreManager)state;
                            rm.timer.Dispose();
                        }
                    }
                    dialogOpen = false;
                }
            }
            catch(Exception x)
            {
                UpdateBugReporter.ReportBug(x);
            }
        }
        /// <summary>
        /// FilesFinished counts every reported task and FilesRecovered only successful ones; both
        /// change under the model's lock in restoreFinishedCallback.
        /// </summary>
        public int FilesRecovered = 0;
        public int FilesFinished = 0;
        public int targetNumber = 0;
        public int highestDataSize = 0;
        public int combinedSize = 0;
        /// <summary>
        /// Set by restoreFinishedCallback once all targetNumber tasks have reported; read by
        /// CheckReadyness to skip the question.
        /// </summary>
        internal bool finished = false;
        internal List<Thread> recoverThreads = new List<Thread>();
        private System.Threading.Timer timer;
        private bool dialogOpen = false;
        /// <summary>
        /// Recover the recycle bin entry matching the given path and size
        /// </summary>
        /// <param name="fileName">original path of the file to be recovered</param>
        /// <param name="size">size of the file</param>
        /// <returns>true on success, false otherwise</returns>
        private bool recoverRecyclerBinEntry(String fileName, int size)
        {
            // Rebuilds each recycle bin item's original path from detail column 1 as folder and
            // column 0 as name, and undeletes the first item whose path and size both match. An
            // exception or no match returns false.
            try
            {
                Shell32.Shell shell = new Shell32.ShellClass();
                Shell32.Folder recycleBinFolder = shell.NameSpace(10);
                
                for (int i = 0; i < recycleBinFolder.Items().Count; i++)
                {
                    Shell32.FolderItem folderItem = recycleBinFolder.Items().Item(i);
                    String ExtendedProperty = recycleBinFolder.GetDetailsOf(folderItem, 0);
                    // A name without an extension gets the one from the item's own path, e.g.
                    // report plus .docx gives report.docx, so it can equal the full original name.
                    if (Path.GetExtension(ExtendedProperty) == "")
                    {
                        ExtendedProperty += Path.GetExtension(folderItem.Path);
                    }
                    String folderPath = recycleBinFolder.GetDetailsOf(folderItem, 1);
                    string FullPath = Path.Combine(folderPath, ExtendedProperty);
                    if (size == folderItem.Size && fileName == FullPath)
                    {
                        return Undelete(folderItem);
                    }

                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// Undelete a file from the recycle bin
        /// </summary>
        /// <param name="Item">Shell32.FolderItem</param>
        /// <returns>whether the function worked</returns>
        private bool Undelete(FolderItem Item)
        {
            // Runs the first verb whose upper-cased name contains one of the three listed
            // substrings, else the first verb in the list. It returns true once a verb ran,
            // without checking its outcome; false only on an exception.
            try
            {
                foreach (FolderItemVerb verb in Item.Verbs())
                {
                    if (verb.Name.ToUpper().Contains("WIEDERHERSTELLEN") || 
                        verb.Name.ToUpper().Contains("ESTORE") || 
                        verb.Name.ToUpper().Contains("NDELETE")
                        )
                    {
                        verb.DoIt();
                        return true;
                    }
                }
                Item.Verbs().Item(0).DoIt();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Takes one of three paths: shell recycle bin entries, zero-size rows whose State equals
        /// the localized recycleBin text, and ordinary rows, each ending in one
        /// restoreFinishedCallback. An exception before that call skips it, so that task never
        /// counts toward FilesFinished.
        /// </summary>
        public void restoreFileTask(object rowin) {
            try {
                bool success = false;
                bool newName = false;
                Row r = rowin as Row;
                if (r == null) {
                    throw new InvalidProgramException("Parameter for this thread must be a Row");
                }

                // if we have a recycle bin file
                if (r.shellRecycleBinEntry) {
                    String targetPath = "";
                    String path = "";
                    if (!string.IsNullOrEmpty(Model.SelectedRecoveryPath))
                    {
                        // The file name is the text after the last slash or backslash.
                        String fn = r.File.Substring(r.File.LastIndexOfAny(new[] { '\\', '/' }) + 1);

                        if (!Model.SelectedRecoveryPath.EndsWith("\\"))
                            path = Model.SelectedRecoveryPath + "\\";
                        else
                            path = Model.SelectedRecoveryPath;

                        targetPath = path + fn;
                        int i = 1;
                        // If a.txt exists in the target folder, the loop tries Copy of a.txt, then
                        // Copy 2 of a.txt, Copy 3 of a.txt and so on until a name is free.
                        while (File.Exists(targetPath))
                        {
                            if (i > 1)
                                targetPath = path + "Copy " + i + " of " + fn;
                            else
                                targetPath = path + "Copy of " + fn;
                            i++;
                        }
                    }

                    success = recoverRecyclerBinEntry(r.File, r.Size);

                    // The shell restore puts the file back at its original path; with a recovery
                    // folder selected, it is then moved to the name chosen above.
                    if (success && !string.IsNullOrEmpty(Model.SelectedRecoveryPath) && File.Exists(r.File))
                    {
                        FileInfo fi = new FileInfo(r.File);
                        fi.MoveTo(targetPath);
                    }

                    restoreFinishedCallback(success, 0, r.File);
                    return;
                }

                // if we have a recovered item from the recycle bin (only info), the data row holds the file id
                UInt64 id;
                // Recycle bin info rows carry the recoverable file id on their linked dataRow.
                if (r.recycleBin)
                    id = r.dataRow.Fileid;
                else
                    id = r.Fileid;

                // Question marks are removed and each \..\ becomes a single backslash before the
                // path is checked or moved.
                r.File = r.File.Replace("?", "");
                r.File = r.File.Replace("\\..\\", "\\");
                String tgtDir = "";
                String filename = r.File.Substring(r.File.LastIndexOf('\\') + 1);

                if (!string.IsNullOrEmpty(Model.SelectedRecoveryPath))
                {
                    newName = true;
                    if (Model.SelectedRecoveryPath.EndsWith("\\"))
                        tgtDir = Model.SelectedRecoveryPath;
                    else
                        tgtDir = Model.SelectedRecoveryPath + "\\";
                }
                else
                    newName = false;

                // These rows are recovered with an empty target; a directory found at the path
                // afterwards goes into Model.RecyclerStrings, and a file there is moved to the
                // recovery folder if one is selected.
                if (r.Size == 0 && r.State == Model.Language.GetEntry("recycleBin")) {
                    success = CSWrapper.RecoverFile(id, "");
                    if(Directory.Exists(r.File))
                        Model.RecyclerStrings.Add(r.File);

                    if (File.Exists(r.File))
                    {
                        if (newName)
                            File.Move(r.File, tgtDir + filename);
                    }
                    restoreFinishedCallback(success, id, r.File);
                    return;
                }

                // Splits at the last dot when 1 to 6 letters or digits follow: report.final.docx
                // gives name report.final and extension docx. Without a match the groups have no
                // captures, so both stay empty.
                string pattern = @"(.*)\.([A-Za-z0-9]{1,6})$";
                Match m = Regex.Match(filename, pattern);
                Group g2 = m.Groups.Count > 0 ? m.Groups[1] : null;
                String  name = "";
                if (g2 != null) {
                    foreach (Capture c in m.Groups[1].Captures) {
                        name = c.Value;
                        break;
                    }
                }
                Group g = m.Groups.Count > 1 ? m.Groups[2] : null;
                String extension = "";
                if (g != null) {
                    foreach (Capture c in m.Groups[2].Captures) {
                        extension = c.Value;
                        break;
                    }
                }
                bool fileExistent = File.Exists(r.File);
                bool newFileExists = false;
                if (newName)
                    newFileExists = File.Exists(tgtDir + filename);
                else
                    newFileExists = File.Exists(r.File);
                // With a recovery folder, a same-named file already there leads to name plus "
                // copy." plus extension, e.g. a.txt becomes a copy.txt; an empty extension becomes
                // xxx.
                if (newName) {
                    bool oldExists = false;
                    bool newExists = false;
                    string targetFilename;
                    if (newFileExists) {
                        if (string.IsNullOrEmpty(extension)) {
                            extension = "xxx";
                        }
                        targetFilename = tgtDir + name + " copy." + extension;
                    } else {
                        if (string.IsNullOrEmpty(filename)) {
                            filename = "unknowfilename";
                        }
                        targetFilename = tgtDir + filename;
                    }
                    success = CSWrapper.RecoverFile(id, targetFilename);
                    // If RecoverFile succeeded but nothing is at the target, a file that newly
                    // appeared at the original path is moved there; otherwise the restore counts
                    // as failed.
                    if (success) {
                        newExists = File.Exists(targetFilename);
                        oldExists = File.Exists(r.File);
                        if (!newExists) {
                            if (!fileExistent && oldExists) {
                                File.Move(r.File, targetFilename);
                            } else {
                                success = false;
                            }
                        }
                    }
                    restoreFinishedCallback(success, id, r.File);
                } else {
                    // Without a recovery folder the file goes to its original path, or, if that is
                    // taken, to the path with copy. and the extension appended: C:\a.txt becomes
                    // C:\a.txtcopy.txt.
                    if (!fileExistent) {
                        success = CSWrapper.RecoverFile(id, r.File);
                    } else {
                        if (string.IsNullOrEmpty(extension)) {
                            extension = "xxx";
                        }
                        success = CSWrapper.RecoverFile(id, r.File + "copy." + extension);
                    }
                    restoreFinishedCallback(success, id, r.File);
                }
            } catch (ThreadAbortException ta) {
                // An abort from abortThreads lands here and is only written to the debug output.
                System.Diagnostics.Debug.WriteLine(ta.Message);
                System.Diagnostics.Debug.WriteLine("ThreadAbortException caught");
            } catch (NullReferenceException nre) {
                System.Diagnostics.Debug.WriteLine(nre.Message);
                System.Diagnostics.Debug.WriteLine("NullReferenceException caught");
            }
            catch (ArgumentOutOfRangeException aore) {
                System.Diagnostics.Debug.WriteLine(aore.Message);
                System.Diagnostics.Debug.WriteLine("ArugmentOutOfRangeException caught");
            }
            catch (Exception e)
            {
                UpdateBugReporter.ReportBug(e);
            }
        }

        /// <summary>
        /// Called once per finished task on its worker thread. Counters and the recoveredFiles
        /// queue change under Model.RecoveryThreadSynchLockObject; a success is queued as a new Row
        /// with size -1.
        /// </summary>
        public void restoreFinishedCallback(bool success, UInt64 fileid, string filename) 
        {
            lock (Model.RecoveryThreadSynchLockObject) 
            {
                FilesFinished++;
                if (success) 
                {
                    Model.recoveredFiles.Enqueue(new Row(fileid, filename, false, -1));
                    FilesRecovered++;
                }
            }
            // Integer percentage, e.g. 3 finished of 8 gives 300 / 8 = 37.
            int progress = FilesFinished * 100 / targetNumber;
            filesRecoveredCallback(progress);
            if (FilesFinished >= targetNumber) 
            {
                finished = true;
            }
        }
        /// <summary>
        /// Calls View.Instance.callBackFilesRecovered with the percentage, through Invoke on the UI
        /// thread when called from a worker thread.
        /// </summary>
        public void filesRecoveredCallback(int progress) 
        {
            // I think this is not needed, however, to be save it might not be wrong however.
            // this becomes needed when the data is transfered directly into the view, in that case
            // the restoreFinishedCallback method might be calleb using the clients main thread, then there would not need
            // to be an invoke... but since i want to be thorough i leave this in although I consider
            // it unnecessary
            if (View.Instance.InvokeRequired) 
            {
                try 
                {
                    View.Instance.Invoke(new Controller.RefreshGUICallbackWithProgress(View.Instance.callBackFilesRecovered), new object[] { progress });
                }
                catch (NullReferenceException)
                {
                    // this can happen, the problem is that since MONO creates its own thread messing with the ui thread,
                    // the next line has null reference exceptions, we simply do nothing in this case
                }
                catch(Exception x)
                {
                    UpdateBugReporter.ReportBug(x);
                }
            }
            else
            {
                View.Instance.callBackFilesRecovered(progress);
            }
        }
        /// <summary>
        /// Aborts each still-running thread of the current run; an aborted task doesn't report back
        /// through restoreFinishedCallback.
        /// </summary>
        public void abortThreads()
        {
            foreach(Thread t in recoverThreads)
                if(t.IsAlive)
                    t.Abort();
        }
    }
}
