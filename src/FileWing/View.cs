/*
 * Runs the main window: clicking a menu label shows one of three panels, and each panel starts its
 * own work. A scan goes through Controller and returns through scanProgress, itemFound and
 * showFoundFiles; recovery runs in a RestoreManager and reports back through
 * callBackFilesRecovered; file shredding runs ShredderUtil on a new thread; free space and format
 * runs go through ProActionConfiguration on another thread. The scan, shred and volume callbacks
 * post their control updates with BeginInvoke, and the shredding and volumeRunning flags keep a
 * second run of each kind from starting while one is active.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using AbFlexTrans;
using DevExpress.XtraEditors;
using DorleLix;
using FileWing.Properties;

namespace FileWing
{
    /// <summary>
    /// The main window: a menu of the four layouts (recover, delete files, shred free space,
    /// format), the language choice and the layouts' controls.
    /// </summary>
    public class View : XtraForm
    {
        /// <summary>
        /// Set by the constructor; Controller and the worker callbacks reach the window through it.
        /// </summary>
        public static View Instance;

        /// <summary>
        /// Model.selectedDeletionAlgorithm is the index of the link clicked on the wizard's
        /// algorithm page (Quick, GOST, DoD E, DoD ECE, Schneider, VSITR, Gutmann); the shredder
        /// libraries number the methods as ShredderAlgo.
        /// </summary>
        private static readonly ShredderVolumeAPI.ShredderAlgo[] wizardAlgorithms = {
            ShredderVolumeAPI.ShredderAlgo.Fast, ShredderVolumeAPI.ShredderAlgo.GOST,
            ShredderVolumeAPI.ShredderAlgo.DOD_E, ShredderVolumeAPI.ShredderAlgo.DOD_ECE,
            ShredderVolumeAPI.ShredderAlgo.Sneider, ShredderVolumeAPI.ShredderAlgo.VSITR,
            ShredderVolumeAPI.ShredderAlgo.Gutman };

        /// <summary>
        /// The layout last chosen in the menu; buttonStartVolume_Click reads it to choose a format
        /// or free-space run, and volumeProgress to pick the finished text.
        /// </summary>
        private WizardLayout layout;
        private RestoreManager restoreManager;
        /// <summary>
        /// The active volume run, kept so a second click on the start button can abort it.
        /// </summary>
        private ProActionConfiguration volumeAction;
        private bool volumeRunning;
        private bool shredding;
        /// <summary>
        /// The rows handed to the shredder in the current run; fileShredded searches only these.
        /// </summary>
        private List<ShredRow> shredRows;
        // The native libraries call these from their own threads, so they are kept referenced.
        private ShredderVolumeAPI.UpdateProgressCallback volumeProgressCallback;
        private ShredderUtil.DeletedFileCallback deletedFileCallback;
        private ShredderUtil.UpdateProgressCallback shredProgressCallback;

        public View()
        {
            Instance = this;
            InitializeComponent();
            volumeProgressCallback = volumeProgress;
            deletedFileCallback = fileShredded;
            shredProgressCallback = shredProgress;

            comboBox2.DataSource = Model.Aft.AllLanguages;
            // Selects the saved language before the handler is attached on the next line, so this
            // setup neither saves the language again nor redraws the texts. If no language
            // matches, FindIndex gives -1 and the box shows no selection.
            comboBox2.SelectedIndex = Model.Aft.AllLanguages.FindIndex(l => l.LanguageCultureName == Model.Language.LanguageCultureName);
            comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // These three boxes list the enum values themselves, so their SelectedItem casts
            // straight back to the enum in buttonStartVolume_Click.
            comboAlgorithm.DataSource = Enum.GetValues(typeof(ShredderVolumeAPI.ShredderAlgo));
            comboFormatType.DataSource = Enum.GetValues(typeof(ShredderVolumeAPI.FormatType));
            comboClusterSize.DataSource = Enum.GetValues(typeof(ShredderVolumeAPI.ClusterSize));
            updateLanguageStrings();
            // Opens on the recover layout; the made-up mouse event only fills the handler's
            // signature, since the sender's Tag decides the layout.
            menuItemClicked(recoverlabel, new MouseEventArgs(MouseButtons.None, 1, -1, -1, 0));
        }

        /// <summary>
        /// Sets the texts of the window in the current language
        /// </summary>
        public void updateLanguageStrings()
        {
            LanguageInfo info = Model.Language;
            Text = "FileWing";
            recoverlabel.Text = info.GetEntry("recoverlabel");
            deletedatalabel.Text = info.GetEntry("deletedatalabel");
            shredfreespacelabel.Text = info.GetEntry("shredfreespacelabel");
            formatlabel.Text = info.GetEntry("formatlabel");
            buttonScan.Text = info.GetEntry("ScanDisks");
            buttonRecover.Text = info.GetEntry("recoverButton");
            colFile.Caption = info.GetEntry("grid.filename");
            colState.Caption = info.GetEntry("grid.state");
            colFilename.Caption = info.GetEntry("grid.filename");
            colShredState.Caption = info.GetEntry("grid.state");
            buttonAddFiles.Text = info.GetEntry("fileAddButton");
            buttonShred.Text = info.GetEntry("shredButton");
            buttonStopShred.Text = info.GetEntry("stopButton");
            labelDrive.Text = info.GetEntry("labelDrive");
            labelAlgorithm.Text = info.GetEntry("labelAlgorithm");
            labelNewLabel.Text = info.GetEntry("labelNewLabel");
            labelFormatType.Text = info.GetEntry("labelFormatType");
            labelClusterSize.Text = info.GetEntry("labelClusterSize");
            // Follows volumeRunning, so a language change during a run keeps the stop text on the
            // button.
            buttonStartVolume.Text = info.GetEntry(volumeRunning ? "stopButton" : "startButton");
        }

        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            Model.Language = (LanguageInfo)comboBox2.SelectedItem;
            Model.Aft.SaveLanguage(Model.settingsKeeper, Model.Language);
            updateLanguageStrings();
        }

        /// <summary>
        /// Shows the layout of the menu entry that was clicked
        /// </summary>
        public void menuItemClicked(object sender, MouseEventArgs e)
        {
            // Each menu label carries its WizardLayout in Tag, set in InitializeComponent, so the
            // sender must be one of those labels.
            layout = (WizardLayout)((Control)sender).Tag;
            panelRecover.Visible = layout == WizardLayout.Recover;
            panelDeleteFiles.Visible = layout == WizardLayout.DeleteFiles;
            // Free space and format share one panel; the format options are shown inside it only
            // for the format layout.
            panelShredVolume.Visible = layout == WizardLayout.ShredFreeSpace || layout == WizardLayout.Format;
            panelFormatOptions.Visible = layout == WizardLayout.Format;
            // The drive list is rebound only when no volume run is active, so the selection is
            // left alone during a run.
            if (panelShredVolume.Visible && !volumeRunning)
            {
                // Setting null first forces a rebind even though the list is the same object,
                // which refreshDrives clears and refills in place.
                comboDrive.DataSource = null;
                comboDrive.DataSource = Model.Instance.Drives.List;
                // Called directly so the status label is refreshed for whatever the rebind
                // selected.
                comboDrive_SelectedIndexChanged(comboDrive, EventArgs.Empty);
            }
        }

        private void View_Shown(object sender, EventArgs e)
        {
            if (Model.settingsKeeper.GetValue("WizardOnStartup", true))
                showWizard(new WizardForm(false, false));
        }

        private void View_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Empties the drive queue and aborts the running scan, so no further drive is started
            // after the window closes.
            Controller.abortScan();
        }

        /// <summary>
        /// Shows the wizard; a finished scanning task starts the scan of the chosen drives.
        /// </summary>
        private void showWizard(WizardForm wizard)
        {
            // Only index 0 of the task choice starts a scan; a cancel, a non-OK result or any
            // other task does nothing here.
            if (wizard.ShowDialog(this) == DialogResult.OK && !wizard.cancelled && wizard.radioChooseTask.SelectedIndex == 0)
            {
                // The copy keeps the recycle bin filter in showFoundFiles fixed to the drives of
                // this scan even if DrivesToSearch changes later.
                Model.Instance.drivesCopy = new List<string>(Model.Instance.DrivesToSearch);
                // Locked because itemFound adds to this list from the scan thread.
                lock (Model.Instance.FilesToRestore)
                {
                    Model.Instance.FilesToRestore.Clear();
                }
                rowBindingSource.Clear();
                progressBarRecover.Value = 0;
                // Switches to the recover layout so the new scan's progress is visible.
                menuItemClicked(recoverlabel, new MouseEventArgs(MouseButtons.None, 1, -1, -1, 0));
                Controller.scanDrives(Model.Instance.drivesCopy);
            }
        }

        private void buttonScan_Click(object sender, EventArgs e)
        {
            showWizard(new WizardForm(true, false));
        }

        internal void scanProgress(int percent)
        {
            // Called from the scan thread; the value is posted to the UI thread, and it must lie
            // within the bar's range or setting Value throws there.
            BeginInvoke((MethodInvoker)delegate { progressBarRecover.Value = percent; });
        }

        internal void itemFound(string path, UInt64 id, bool recoverable, int size)
        {
            // Runs on the scan thread, so each add takes the same lock as the clear in showWizard.
            lock (Model.Instance.FilesToRestore)
            {
                Model.Instance.FilesToRestore.Add(new FileToRestore(path, id, recoverable, size));
            }
        }

        /// <summary>
        /// Lists the found files and the recycle bin entries of the scanned drives
        /// </summary>
        internal void showFoundFiles()
        {
            rowBindingSource.Clear();
            // Read after Controller.finishedScanningDrive has run FilesToTableScanMgr and posted
            // this method.
            foreach (DataRow data in Model.Instance.FoundFilesTable.Rows)
            {
                bool recoverable = (bool)data["isRecoverable"];
                // fileId is converted rather than cast, so any numeric type in that column becomes
                // a UInt64; the other columns must hold exactly bool, string and int, or the cast
                // throws.
                Row row = new Row(Convert.ToUInt64(data["fileId"]), (string)data["filePath"], recoverable, (int)data["size"]);
                row.State = Model.Language.GetEntry(recoverable ? "recoverable" : "notRecoverable");
                row.Picture = recoverable ? Resources._40yes : Resources._40Error;
                rowBindingSource.Add(row);
            }

            Shell32.Folder recycleBin = new Shell32.ShellClass().NameSpace(10);
            for (int i = 0; i < recycleBin.Items().Count; i++)
            {
                Shell32.FolderItem item = recycleBin.Items().Item(i);
                // Built as RestoreManager compares it when the entry is restored.
                string file = Path.Combine(recycleBin.GetDetailsOf(item, 1), recycleBin.GetDetailsOf(item, 0));
                // Only entries on a scanned drive are kept: the path, with slashes turned into
                // backslashes, must start with one of the strings in drivesCopy.
                if (!Model.Instance.drivesCopy.Exists(drive => file.Replace('/', '\\').StartsWith(drive)))
                    continue;
                // Recycle bin rows carry id 0 and are always marked recoverable;
                // shellRecycleBinEntry is what tells them apart from scan rows.
                Row row = new Row(0, file, true, item.Size);
                row.shellRecycleBinEntry = true;
                row.State = Model.Language.GetEntry("recycleBin");
                row.Picture = Resources._40recycled;
                rowBindingSource.Add(row);
            }
            progressBarRecover.Value = 100;
            // The count covers scan rows and recycle bin rows together.
            labelRecoverInfo.Text = String.Format(Model.Language.GetEntry("filesFound"), rowBindingSource.Count);
        }

        private void buttonRecover_Click(object sender, EventArgs e)
        {
            Model.Instance.selectedRows.Clear();
            // GetSelectedRows gives grid row handles; GetRow maps each one back to the Row object
            // bound to it.
            foreach (int handle in gridViewFoundFiles.GetSelectedRows())
            {
                Model.Instance.selectedRows.Add((Row)gridViewFoundFiles.GetRow(handle));
            }
            // Only the wizard's finish clears this.
            Model.recoveringCancelled = true;
            // Modal, so the flag is read only after the dialog closes; while it is still true the
            // list and progress bar are left as they were.
            new RecoveryWizardForm().ShowDialog(this);
            if (!Model.recoveringCancelled)
            {
                progressBarRecover.Value = 0;
                // A new RestoreManager for each run; callBackFilesRecovered reads FilesRecovered
                // from the latest one.
                restoreManager = new RestoreManager();
                restoreManager.restoreSelectedRowsThreaded();
            }
        }

        /// <summary>
        /// Moves the progress bar; when all files are done the outcomes are shown in the list.
        /// </summary>
        public void callBackFilesRecovered(int progress)
        {
            // Capped at 100 so a larger value does not go past the bar's maximum.
            progressBarRecover.Value = Math.Min(progress, 100);
            // Below 100 only the bar moves; outcomes are applied to the rows once a value of 100
            // or more arrives.
            if (progress < 100)
                return;
            // Held while the queue is drained to empty, so each queued Row is applied once.
            lock (Model.RecoveryThreadSynchLockObject)
            {
                while (Model.recoveredFiles.Count > 0)
                {
                    Row done = Model.recoveredFiles.Dequeue();
                    // Matched by File path rather than by object, so every listed row with that
                    // path is marked, including a recycle bin row with the same path.
                    foreach (Row row in rowBindingSource)
                    {
                        if (row.File == done.File)
                        {
                            row.State = Model.Language.GetEntry("recovered");
                            row.Picture = Resources._40Correct;
                        }
                    }
                }
            }
            // The rows were changed in place, so the grid is told to reread all of them.
            rowBindingSource.ResetBindings(false);
            labelRecoverInfo.Text = String.Format(Model.Language.GetEntry("filesRecovered"), restoreManager.FilesRecovered);
        }

        private void buttonAddFiles_Click(object sender, EventArgs e)
        {
            // Reset clears earlier names, so a cancelled dialog yields no file names and nothing
            // is added.
            openFileDialog1.Reset();
            openFileDialog1.Multiselect = true;
            openFileDialog1.ShowDialog();
            foreach (string name in openFileDialog1.FileNames)
            {
                ShredRow row = new ShredRow();
                row.filename = name;
                // The same object goes into the grid's source and the model's list, so changes
                // fileShredded makes through shredRows show in the grid; picking one file twice
                // adds two rows.
                shredRowBindingSource.Add(row);
                Model.Instance.selectedDeletionRows.Add(row);
            }
        }

        private void buttonShred_Click(object sender, EventArgs e)
        {
            new WizardForm(false, true).ShowDialog(this);
        }

        /// <summary>
        /// Shreds the chosen files that are not shredded yet, unless the wizard was cancelled
        /// </summary>
        public void deletionWizardFinished(WizardForm wizard)
        {
            // Returns without starting when the wizard was cancelled or a run is still going, so
            // only one shredding run uses ShredderUtil at a time.
            if (wizard.cancelled || shredding)
                return;
            shredding = true;
            buttonStopShred.Enabled = true;
            progressBarShred.Value = 0;
            // Rows already marked deleted are left out, so a later run sends only the files not
            // yet shredded.
            shredRows = Model.Instance.selectedDeletionRows.FindAll(row => !row.deleted);
            // Example: selectedDeletionAlgorithm 1 picks GOST, whose enum value is passed on as an
            // int; an index outside 0 to 6 throws here, before any thread starts.
            int algorithm = (int)wizardAlgorithms[Model.selectedDeletionAlgorithm];
            // ClearList, AddFile and SetMethod run before StartShredder on the same thread, so the
            // list and method are in place when the run begins.
            new Thread(delegate()
                {
                    ShredderUtil.ClearList();
                    foreach (ShredRow row in shredRows)
                    {
                        ShredderUtil.AddFile(row.filename);
                    }
                    ShredderUtil.SetMethod(algorithm, 0, 0, 0);
                    ShredderUtil.StartShredder(deletedFileCallback, shredProgressCallback);
                    // Posted back so the flag and the stop button are reset on the UI thread after
                    // StartShredder has returned.
                    BeginInvoke((MethodInvoker)delegate
                        {
                            shredding = false;
                            buttonStopShred.Enabled = false;
                        });
                }).Start();
        }

        /// <summary>
        /// Called for each finished file from the shredder's thread; it returns at once and updates
        /// the row later on the UI thread.
        /// </summary>
        private bool fileShredded(string fileName)
        {
            BeginInvoke((MethodInvoker)delegate
                {
                    // Takes the first row with that name not yet marked deleted, so two rows for
                    // one file are marked one per callback.
                    ShredRow row = shredRows.Find(r => !r.deleted && r.filename == fileName);
                    if (row == null)
                        return;
                    row.deleted = true;
                    row.state = Model.Language.GetEntry("shredded");
                    shredRowBindingSource.ResetBindings(false);
                });
            return true;
        }

        private bool shredProgress(int progress)
        {
            // Capped at 100 so the bar's Value stays within its maximum.
            BeginInvoke((MethodInvoker)delegate { progressBarShred.Value = Math.Min(progress, 100); });
            return true;
        }

        private void buttonStopShred_Click(object sender, EventArgs e)
        {
            // Only signals the library; the flag and the button are reset by the worker thread's
            // posted block once StartShredder returns.
            ShredderUtil.StopShredder();
        }

        private void comboDrive_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reset to black because pressStopButton may have left it red after a failure.
            labelStatus.ForeColor = Color.Black;
            // The drive's ToString is the string checkForProblems tests with Directory.Exists.
            if (comboDrive.SelectedItem != null)
                Controller.checkForProblems(comboDrive.SelectedItem.ToString(), labelStatus);
            else
                labelStatus.Text = Model.Language.GetEntry("noDrivesSelected");
        }

        /// <summary>
        /// Starts shredding the free space or formatting the chosen drive, or stops the run
        /// </summary>
        private void buttonStartVolume_Click(object sender, EventArgs e)
        {
            // While a run is active the same button aborts it; the panel goes back to idle when
            // Controller.AbortShredding calls pressStopButton, not here.
            if (volumeRunning)
            {
                volumeAction.AbortAction();
                return;
            }
            // With no drive selected nothing starts.
            if (comboDrive.SelectedItem == null)
                return;
            string drive = comboDrive.SelectedItem.ToString();
            // SelectedItem is a boxed enum value from the data source set in the constructor, so
            // the cast is direct.
            ShredderVolumeAPI.ShredderAlgo algorithm = (ShredderVolumeAPI.ShredderAlgo)comboAlgorithm.SelectedItem;
            Operation operation;
            // Format uses the label text, cluster size and format type boxes as well; free space
            // needs only the drive and the method.
            if (layout == WizardLayout.Format)
                operation = new ShredFormatOperation(drive, textNewLabel.Text, algorithm, (ShredderVolumeAPI.ClusterSize)comboClusterSize.SelectedItem, (ShredderVolumeAPI.FormatType)comboFormatType.SelectedItem);
            else
                operation = new ShredFreeSpaceOperation(drive, algorithm);
            volumeAction = new ProActionConfiguration(operation, volumeProgressCallback);
            // Set before the thread starts, so a click during the run goes to the abort branch.
            volumeRunning = true;
            buttonStartVolume.Text = Model.Language.GetEntry("stopButton");
            labelStatus.ForeColor = Color.Black;
            labelStatus.Text = Model.Language.GetEntry("working");
            progressBarVolume.Value = 0;
            // The operation runs on a new thread and reports back through volumeProgressCallback.
            new Thread(volumeAction.executeOperation).Start();
        }

        private bool volumeProgress(long current, long total, bool completed)
        {
            BeginInvoke((MethodInvoker)delegate
                {
                    // Progress posted after a stop or abort is dropped, because pressStopButton
                    // cleared volumeRunning.
                    if (!volumeRunning)
                        return;
                    // Example: current 250 of total 1000 gives 25; multiplying before dividing
                    // keeps integer division from rounding every fraction to 0. A total of 0 shows
                    // 100.
                    progressBarVolume.Value = total > 0 ? (int)(current * 100 / total) : 100;
                    // The panel is reset first, then the finished text replaces the stopped text
                    // that pressStopButton wrote.
                    if (completed)
                    {
                        pressStopButton(false);
                        labelStatus.Text = Model.Language.GetEntry(layout == WizardLayout.Format ? "formatCompleted" : "shreddingCompleted");
                    }
                });
            return true;
        }

        /// <summary>
        /// Puts the free space and format layout back to its idle state
        /// </summary>
        public void pressStopButton(bool error)
        {
            // Clearing this also makes volumeProgress ignore callbacks still queued from the run.
            volumeRunning = false;
            buttonStartVolume.Text = Model.Language.GetEntry("startButton");
            progressBarVolume.Value = 0;
            labelStatus.ForeColor = error ? Color.Red : Color.Black;
            labelStatus.Text = Model.Language.GetEntry(error ? "shreddingFailed" : "shreddingStopped");
        }

        /// <summary>
        /// Takes no arguments, so it matches Constants.simpleDelegate.
        /// </summary>
        public void pressStopButtonError()
        {
            pressStopButton(true);
        }

        public void tooltip(string text)
        {
            ToolTipControl tip = new ToolTipControl();
            tip.labelControl1.Text = text;
            // Placed 50 pixels right of and below the window's corner; the other numbers are
            // passed to DorleLixManager as given.
            DorleLixManager.ShowTooltip(tip, new Point(Location.X + 50, Location.Y + 50), 245, 250, 0.1, 5000);
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelMenu;
        private DevExpress.XtraEditors.LabelControl recoverlabel;
        public DevExpress.XtraEditors.LabelControl deletedatalabel;
        private DevExpress.XtraEditors.LabelControl shredfreespacelabel;
        private DevExpress.XtraEditors.LabelControl formatlabel;
        public System.Windows.Forms.ComboBox comboBox2;
        private DevExpress.XtraEditors.PanelControl panelRecover;
        private DevExpress.XtraEditors.SimpleButton buttonScan;
        private DevExpress.XtraEditors.SimpleButton buttonRecover;
        private DevExpress.XtraEditors.LabelControl labelRecoverInfo;
        private System.Windows.Forms.ProgressBar progressBarRecover;
        private DevExpress.XtraGrid.GridControl gridFoundFiles;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewFoundFiles;
        private DevExpress.XtraGrid.Columns.GridColumn colPicture;
        private DevExpress.XtraGrid.Columns.GridColumn colFile;
        private DevExpress.XtraGrid.Columns.GridColumn colState;
        private System.Windows.Forms.BindingSource rowBindingSource;
        private DevExpress.XtraEditors.PanelControl panelDeleteFiles;
        private DevExpress.XtraEditors.SimpleButton buttonAddFiles;
        private DevExpress.XtraEditors.SimpleButton buttonShred;
        private DevExpress.XtraEditors.SimpleButton buttonStopShred;
        private System.Windows.Forms.ProgressBar progressBarShred;
        private DevExpress.XtraGrid.GridControl gridShredRows;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewShredRows;
        private DevExpress.XtraGrid.Columns.GridColumn colFilename;
        private DevExpress.XtraGrid.Columns.GridColumn colShredState;
        public System.Windows.Forms.BindingSource shredRowBindingSource;
        private DevExpress.XtraEditors.PanelControl panelShredVolume;
        private DevExpress.XtraEditors.LabelControl labelDrive;
        private System.Windows.Forms.ComboBox comboDrive;
        private DevExpress.XtraEditors.LabelControl labelAlgorithm;
        private System.Windows.Forms.ComboBox comboAlgorithm;
        private DevExpress.XtraEditors.PanelControl panelFormatOptions;
        private DevExpress.XtraEditors.LabelControl labelNewLabel;
        private System.Windows.Forms.TextBox textNewLabel;
        private DevExpress.XtraEditors.LabelControl labelFormatType;
        private System.Windows.Forms.ComboBox comboFormatType;
        private DevExpress.XtraEditors.LabelControl labelClusterSize;
        private System.Windows.Forms.ComboBox comboClusterSize;
        private DevExpress.XtraEditors.LabelControl labelStatus;
        private DevExpress.XtraEditors.SimpleButton buttonStartVolume;
        private System.Windows.Forms.ProgressBar progressBarVolume;
        public System.Windows.Forms.OpenFileDialog openFileDialog1;

        protected override void Dispose(bool disposing)
        {
            // components owns the two binding sources created with it in InitializeComponent.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each menu label's Tag holds its WizardLayout for menuItemClicked, and the three content
        /// panels all fill the same area, so their visibility alone decides which one shows.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(View));
            this.panelMenu = new DevExpress.XtraEditors.PanelControl();
            this.recoverlabel = new DevExpress.XtraEditors.LabelControl();
            this.deletedatalabel = new DevExpress.XtraEditors.LabelControl();
            this.shredfreespacelabel = new DevExpress.XtraEditors.LabelControl();
            this.formatlabel = new DevExpress.XtraEditors.LabelControl();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.panelRecover = new DevExpress.XtraEditors.PanelControl();
            this.buttonScan = new DevExpress.XtraEditors.SimpleButton();
            this.buttonRecover = new DevExpress.XtraEditors.SimpleButton();
            this.labelRecoverInfo = new DevExpress.XtraEditors.LabelControl();
            this.progressBarRecover = new System.Windows.Forms.ProgressBar();
            this.gridFoundFiles = new DevExpress.XtraGrid.GridControl();
            this.rowBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewFoundFiles = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPicture = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFile = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelDeleteFiles = new DevExpress.XtraEditors.PanelControl();
            this.buttonAddFiles = new DevExpress.XtraEditors.SimpleButton();
            this.buttonShred = new DevExpress.XtraEditors.SimpleButton();
            this.buttonStopShred = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarShred = new System.Windows.Forms.ProgressBar();
            this.gridShredRows = new DevExpress.XtraGrid.GridControl();
            this.shredRowBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewShredRows = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colFilename = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colShredState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelShredVolume = new DevExpress.XtraEditors.PanelControl();
            this.labelDrive = new DevExpress.XtraEditors.LabelControl();
            this.comboDrive = new System.Windows.Forms.ComboBox();
            this.labelAlgorithm = new DevExpress.XtraEditors.LabelControl();
            this.comboAlgorithm = new System.Windows.Forms.ComboBox();
            this.panelFormatOptions = new DevExpress.XtraEditors.PanelControl();
            this.labelNewLabel = new DevExpress.XtraEditors.LabelControl();
            this.textNewLabel = new System.Windows.Forms.TextBox();
            this.labelFormatType = new DevExpress.XtraEditors.LabelControl();
            this.comboFormatType = new System.Windows.Forms.ComboBox();
            this.labelClusterSize = new DevExpress.XtraEditors.LabelControl();
            this.comboClusterSize = new System.Windows.Forms.ComboBox();
            this.labelStatus = new DevExpress.XtraEditors.LabelControl();
            this.buttonStartVolume = new DevExpress.XtraEditors.SimpleButton();
            this.progressBarVolume = new System.Windows.Forms.ProgressBar();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.gridFoundFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFoundFiles)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridShredRows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shredRowBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewShredRows)).BeginInit();
            this.panelMenu.SuspendLayout();
            this.panelRecover.SuspendLayout();
            this.panelDeleteFiles.SuspendLayout();
            this.panelShredVolume.SuspendLayout();
            this.panelFormatOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelMenu
            // 
            this.panelMenu.Controls.Add(this.recoverlabel);
            this.panelMenu.Controls.Add(this.deletedatalabel);
            this.panelMenu.Controls.Add(this.shredfreespacelabel);
            this.panelMenu.Controls.Add(this.formatlabel);
            this.panelMenu.Controls.Add(this.comboBox2);
            this.panelMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelMenu.Name = "panelMenu";
            this.panelMenu.Size = new System.Drawing.Size(760, 40);
            this.panelMenu.TabIndex = 0;
            // 
            // recoverlabel
            // 
            this.recoverlabel.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.recoverlabel.Appearance.Options.UseFont = true;
            this.recoverlabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.recoverlabel.Location = new System.Drawing.Point(12, 10);
            this.recoverlabel.Name = "recoverlabel";
            this.recoverlabel.Size = new System.Drawing.Size(140, 20);
            this.recoverlabel.Tag = FileWing.WizardLayout.Recover;
            this.recoverlabel.Text = "Recover files";
            this.recoverlabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.menuItemClicked);
            // 
            // deletedatalabel
            // 
            this.deletedatalabel.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.deletedatalabel.Appearance.Options.UseFont = true;
            this.deletedatalabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.deletedatalabel.Location = new System.Drawing.Point(134, 10);
            this.deletedatalabel.Name = "deletedatalabel";
            this.deletedatalabel.Size = new System.Drawing.Size(140, 20);
            this.deletedatalabel.Tag = FileWing.WizardLayout.DeleteFiles;
            this.deletedatalabel.Text = "Delete files";
            this.deletedatalabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.menuItemClicked);
            // 
            // shredfreespacelabel
            // 
            this.shredfreespacelabel.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.shredfreespacelabel.Appearance.Options.UseFont = true;
            this.shredfreespacelabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.shredfreespacelabel.Location = new System.Drawing.Point(267, 10);
            this.shredfreespacelabel.Name = "shredfreespacelabel";
            this.shredfreespacelabel.Size = new System.Drawing.Size(140, 20);
            this.shredfreespacelabel.Tag = FileWing.WizardLayout.ShredFreeSpace;
            this.shredfreespacelabel.Text = "Shred free space";
            this.shredfreespacelabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.menuItemClicked);
            // 
            // formatlabel
            // 
            this.formatlabel.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.formatlabel.Appearance.Options.UseFont = true;
            this.formatlabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.formatlabel.Location = new System.Drawing.Point(454, 10);
            this.formatlabel.Name = "formatlabel";
            this.formatlabel.Size = new System.Drawing.Size(140, 20);
            this.formatlabel.Tag = FileWing.WizardLayout.Format;
            this.formatlabel.Text = "Shred drive";
            this.formatlabel.MouseClick += new System.Windows.Forms.MouseEventHandler(this.menuItemClicked);
            // 
            // comboBox2
            // 
            this.comboBox2.DisplayMember = "LanguageName";
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new System.Drawing.Point(620, 9);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(128, 21);
            this.comboBox2.TabIndex = 4;
            // 
            // panelRecover
            // 
            this.panelRecover.Controls.Add(this.gridFoundFiles);
            this.panelRecover.Controls.Add(this.buttonScan);
            this.panelRecover.Controls.Add(this.buttonRecover);
            this.panelRecover.Controls.Add(this.labelRecoverInfo);
            this.panelRecover.Controls.Add(this.progressBarRecover);
            this.panelRecover.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelRecover.Name = "panelRecover";
            this.panelRecover.TabIndex = 1;
            // 
            // gridFoundFiles
            // 
            this.gridFoundFiles.DataSource = this.rowBindingSource;
            this.gridFoundFiles.Location = new System.Drawing.Point(12, 12);
            this.gridFoundFiles.MainView = this.gridViewFoundFiles;
            this.gridFoundFiles.Name = "gridFoundFiles";
            this.gridFoundFiles.Size = new System.Drawing.Size(736, 380);
            this.gridFoundFiles.TabIndex = 0;
            this.gridFoundFiles.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewFoundFiles});
            // 
            // rowBindingSource
            // 
            this.rowBindingSource.DataSource = typeof(Row);
            // 
            // gridViewFoundFiles
            // 
            this.gridViewFoundFiles.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPicture,
            this.colFile,
            this.colState});
            this.gridViewFoundFiles.GridControl = this.gridFoundFiles;
            this.gridViewFoundFiles.Name = "gridViewFoundFiles";
            this.gridViewFoundFiles.OptionsBehavior.Editable = false;
            this.gridViewFoundFiles.OptionsSelection.MultiSelect = true;
            this.gridViewFoundFiles.OptionsView.ShowGroupPanel = false;
            // 
            // colPicture
            // 
            this.colPicture.FieldName = "Picture";
            this.colPicture.Name = "colPicture";
            this.colPicture.Visible = true;
            this.colPicture.VisibleIndex = 0;
            this.colPicture.Width = 40;
            // 
            // colFile
            // 
            this.colFile.FieldName = "File";
            this.colFile.Name = "colFile";
            this.colFile.Visible = true;
            this.colFile.VisibleIndex = 1;
            this.colFile.Width = 500;
            // 
            // colState
            // 
            this.colState.FieldName = "State";
            this.colState.Name = "colState";
            this.colState.Visible = true;
            this.colState.VisibleIndex = 2;
            this.colState.Width = 180;
            // 
            // buttonScan
            // 
            this.buttonScan.Location = new System.Drawing.Point(12, 400);
            this.buttonScan.Name = "buttonScan";
            this.buttonScan.Size = new System.Drawing.Size(140, 30);
            this.buttonScan.TabIndex = 1;
            this.buttonScan.Text = "Scan disks";
            this.buttonScan.Click += new System.EventHandler(this.buttonScan_Click);
            // 
            // buttonRecover
            // 
            this.buttonRecover.Location = new System.Drawing.Point(158, 400);
            this.buttonRecover.Name = "buttonRecover";
            this.buttonRecover.Size = new System.Drawing.Size(140, 30);
            this.buttonRecover.TabIndex = 2;
            this.buttonRecover.Text = "Recover selected files";
            this.buttonRecover.Click += new System.EventHandler(this.buttonRecover_Click);
            // 
            // labelRecoverInfo
            // 
            this.labelRecoverInfo.Location = new System.Drawing.Point(310, 408);
            this.labelRecoverInfo.Name = "labelRecoverInfo";
            this.labelRecoverInfo.Size = new System.Drawing.Size(438, 16);
            this.labelRecoverInfo.TabIndex = 3;
            // 
            // progressBarRecover
            // 
            this.progressBarRecover.Location = new System.Drawing.Point(12, 440);
            this.progressBarRecover.Name = "progressBarRecover";
            this.progressBarRecover.Size = new System.Drawing.Size(736, 20);
            this.progressBarRecover.TabIndex = 4;
            // 
            // panelDeleteFiles
            // 
            this.panelDeleteFiles.Controls.Add(this.gridShredRows);
            this.panelDeleteFiles.Controls.Add(this.buttonAddFiles);
            this.panelDeleteFiles.Controls.Add(this.buttonShred);
            this.panelDeleteFiles.Controls.Add(this.buttonStopShred);
            this.panelDeleteFiles.Controls.Add(this.progressBarShred);
            this.panelDeleteFiles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDeleteFiles.Name = "panelDeleteFiles";
            this.panelDeleteFiles.TabIndex = 2;
            // 
            // gridShredRows
            // 
            this.gridShredRows.DataSource = this.shredRowBindingSource;
            this.gridShredRows.Location = new System.Drawing.Point(12, 12);
            this.gridShredRows.MainView = this.gridViewShredRows;
            this.gridShredRows.Name = "gridShredRows";
            this.gridShredRows.Size = new System.Drawing.Size(736, 380);
            this.gridShredRows.TabIndex = 0;
            this.gridShredRows.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewShredRows});
            // 
            // shredRowBindingSource
            // 
            this.shredRowBindingSource.DataSource = typeof(ShredRow);
            // 
            // gridViewShredRows
            // 
            this.gridViewShredRows.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colFilename,
            this.colShredState});
            this.gridViewShredRows.GridControl = this.gridShredRows;
            this.gridViewShredRows.Name = "gridViewShredRows";
            this.gridViewShredRows.OptionsBehavior.Editable = false;
            this.gridViewShredRows.OptionsView.ShowGroupPanel = false;
            // 
            // colFilename
            // 
            this.colFilename.FieldName = "filename";
            this.colFilename.Name = "colFilename";
            this.colFilename.Visible = true;
            this.colFilename.VisibleIndex = 0;
            this.colFilename.Width = 520;
            // 
            // colShredState
            // 
            this.colShredState.FieldName = "state";
            this.colShredState.Name = "colShredState";
            this.colShredState.Visible = true;
            this.colShredState.VisibleIndex = 1;
            this.colShredState.Width = 200;
            // 
            // buttonAddFiles
            // 
            this.buttonAddFiles.Location = new System.Drawing.Point(12, 400);
            this.buttonAddFiles.Name = "buttonAddFiles";
            this.buttonAddFiles.Size = new System.Drawing.Size(140, 30);
            this.buttonAddFiles.TabIndex = 1;
            this.buttonAddFiles.Text = "Add files";
            this.buttonAddFiles.Click += new System.EventHandler(this.buttonAddFiles_Click);
            // 
            // buttonShred
            // 
            this.buttonShred.Location = new System.Drawing.Point(158, 400);
            this.buttonShred.Name = "buttonShred";
            this.buttonShred.Size = new System.Drawing.Size(140, 30);
            this.buttonShred.TabIndex = 2;
            this.buttonShred.Text = "Shred";
            this.buttonShred.Click += new System.EventHandler(this.buttonShred_Click);
            // 
            // buttonStopShred
            // 
            this.buttonStopShred.Enabled = false;
            this.buttonStopShred.Location = new System.Drawing.Point(304, 400);
            this.buttonStopShred.Name = "buttonStopShred";
            this.buttonStopShred.Size = new System.Drawing.Size(140, 30);
            this.buttonStopShred.TabIndex = 3;
            this.buttonStopShred.Text = "Stop";
            this.buttonStopShred.Click += new System.EventHandler(this.buttonStopShred_Click);
            // 
            // progressBarShred
            // 
            this.progressBarShred.Location = new System.Drawing.Point(12, 440);
            this.progressBarShred.Name = "progressBarShred";
            this.progressBarShred.Size = new System.Drawing.Size(736, 20);
            this.progressBarShred.TabIndex = 4;
            // 
            // panelShredVolume
            // 
            this.panelShredVolume.Controls.Add(this.labelDrive);
            this.panelShredVolume.Controls.Add(this.comboDrive);
            this.panelShredVolume.Controls.Add(this.labelAlgorithm);
            this.panelShredVolume.Controls.Add(this.comboAlgorithm);
            this.panelShredVolume.Controls.Add(this.panelFormatOptions);
            this.panelShredVolume.Controls.Add(this.labelStatus);
            this.panelShredVolume.Controls.Add(this.buttonStartVolume);
            this.panelShredVolume.Controls.Add(this.progressBarVolume);
            this.panelShredVolume.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelShredVolume.Name = "panelShredVolume";
            this.panelShredVolume.TabIndex = 3;
            // 
            // labelDrive
            // 
            this.labelDrive.Location = new System.Drawing.Point(12, 20);
            this.labelDrive.Name = "labelDrive";
            this.labelDrive.Size = new System.Drawing.Size(150, 16);
            this.labelDrive.Text = "Drive";
            // 
            // comboDrive
            // 
            this.comboDrive.DisplayMember = "DisplayDriveLetter";
            this.comboDrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboDrive.Location = new System.Drawing.Point(170, 17);
            this.comboDrive.Name = "comboDrive";
            this.comboDrive.Size = new System.Drawing.Size(300, 21);
            this.comboDrive.TabIndex = 0;
            this.comboDrive.SelectedIndexChanged += new System.EventHandler(this.comboDrive_SelectedIndexChanged);
            // 
            // labelAlgorithm
            // 
            this.labelAlgorithm.Location = new System.Drawing.Point(12, 52);
            this.labelAlgorithm.Name = "labelAlgorithm";
            this.labelAlgorithm.Size = new System.Drawing.Size(150, 16);
            this.labelAlgorithm.Text = "Method";
            // 
            // comboAlgorithm
            // 
            this.comboAlgorithm.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboAlgorithm.Location = new System.Drawing.Point(170, 49);
            this.comboAlgorithm.Name = "comboAlgorithm";
            this.comboAlgorithm.Size = new System.Drawing.Size(300, 21);
            this.comboAlgorithm.TabIndex = 1;
            // 
            // panelFormatOptions
            // 
            this.panelFormatOptions.Controls.Add(this.labelNewLabel);
            this.panelFormatOptions.Controls.Add(this.textNewLabel);
            this.panelFormatOptions.Controls.Add(this.labelFormatType);
            this.panelFormatOptions.Controls.Add(this.comboFormatType);
            this.panelFormatOptions.Controls.Add(this.labelClusterSize);
            this.panelFormatOptions.Controls.Add(this.comboClusterSize);
            this.panelFormatOptions.Location = new System.Drawing.Point(0, 76);
            this.panelFormatOptions.Name = "panelFormatOptions";
            this.panelFormatOptions.Size = new System.Drawing.Size(480, 100);
            this.panelFormatOptions.TabIndex = 2;
            // 
            // labelNewLabel
            // 
            this.labelNewLabel.Location = new System.Drawing.Point(12, 8);
            this.labelNewLabel.Name = "labelNewLabel";
            this.labelNewLabel.Size = new System.Drawing.Size(150, 16);
            this.labelNewLabel.Text = "New label";
            // 
            // textNewLabel
            // 
            this.textNewLabel.Location = new System.Drawing.Point(170, 5);
            this.textNewLabel.Name = "textNewLabel";
            this.textNewLabel.Size = new System.Drawing.Size(300, 20);
            this.textNewLabel.TabIndex = 0;
            // 
            // labelFormatType
            // 
            this.labelFormatType.Location = new System.Drawing.Point(12, 40);
            this.labelFormatType.Name = "labelFormatType";
            this.labelFormatType.Size = new System.Drawing.Size(150, 16);
            this.labelFormatType.Text = "File system";
            // 
            // comboFormatType
            // 
            this.comboFormatType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboFormatType.Location = new System.Drawing.Point(170, 37);
            this.comboFormatType.Name = "comboFormatType";
            this.comboFormatType.Size = new System.Drawing.Size(300, 21);
            this.comboFormatType.TabIndex = 1;
            // 
            // labelClusterSize
            // 
            this.labelClusterSize.Location = new System.Drawing.Point(12, 72);
            this.labelClusterSize.Name = "labelClusterSize";
            this.labelClusterSize.Size = new System.Drawing.Size(150, 16);
            this.labelClusterSize.Text = "Cluster size";
            // 
            // comboClusterSize
            // 
            this.comboClusterSize.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboClusterSize.Location = new System.Drawing.Point(170, 69);
            this.comboClusterSize.Name = "comboClusterSize";
            this.comboClusterSize.Size = new System.Drawing.Size(300, 21);
            this.comboClusterSize.TabIndex = 2;
            // 
            // labelStatus
            // 
            this.labelStatus.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelStatus.Location = new System.Drawing.Point(12, 190);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(736, 40);
            this.labelStatus.TabIndex = 3;
            // 
            // buttonStartVolume
            // 
            this.buttonStartVolume.Location = new System.Drawing.Point(12, 400);
            this.buttonStartVolume.Name = "buttonStartVolume";
            this.buttonStartVolume.Size = new System.Drawing.Size(140, 30);
            this.buttonStartVolume.TabIndex = 4;
            this.buttonStartVolume.Text = "Start";
            this.buttonStartVolume.Click += new System.EventHandler(this.buttonStartVolume_Click);
            // 
            // progressBarVolume
            // 
            this.progressBarVolume.Location = new System.Drawing.Point(12, 440);
            this.progressBarVolume.Name = "progressBarVolume";
            this.progressBarVolume.Size = new System.Drawing.Size(736, 20);
            this.progressBarVolume.TabIndex = 5;
            // 
            // View
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(760, 520);
            this.Controls.Add(this.panelRecover);
            this.Controls.Add(this.panelDeleteFiles);
            this.Controls.Add(this.panelShredVolume);
            this.Controls.Add(this.panelMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "View";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "FileWing";
            this.Shown += new System.EventHandler(this.View_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.View_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.gridFoundFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFoundFiles)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridShredRows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shredRowBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewShredRows)).EndInit();
            this.panelMenu.ResumeLayout(false);
            this.panelRecover.ResumeLayout(false);
            this.panelDeleteFiles.ResumeLayout(false);
            this.panelShredVolume.ResumeLayout(false);
            this.panelFormatOptions.ResumeLayout(false);
            this.panelFormatOptions.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
