/*
 * Runs a recovery wizard over the rows the main model has selected: on entry it lists the
 * recoverable ones, all checked, and applies localized texts. The wizard's own page order is not
 * used; SelectedPageChanging replaces each move with the neighbouring page in one of two fixed
 * sequences, chosen by Model.selectedRecoverMode. The two command links on the folder question set
 * that mode and jump to a page. Reaching the folder-choosing page opens a folder dialog whose
 * result goes to Model.SelectedRecoveryPath. Finish writes only the still-checked rows back into
 * Model.Instance.selectedRows, while Cancel only raises Model.recoveringCancelled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Vista_Api;
using AbFlexTrans;
using FileWing.Properties;

namespace FileWing
{
    public class RecoveryWizardForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Page sequences indexed by the integer value of Model.selectedRecoverMode;
        /// initCollections adds list0 then list1, so their positions must line up with the mode
        /// values in use.
        /// </summary>
        public List<DevExpress.XtraWizard.WizardPageCollection> allLists = new List<DevExpress.XtraWizard.WizardPageCollection>();

        /// <summary>
        /// list0 skips the folder-choosing page; list1 has it just before completion.
        /// </summary>
        public DevExpress.XtraWizard.WizardPageCollection list0;
        public DevExpress.XtraWizard.WizardPageCollection list1;

        /// <summary>
        /// Set once initCollections has run, so entering the wizard again does not append more
        /// sequences to allLists.
        /// </summary>
        private bool initialized = false;

        /// <summary>
        /// Must run before any page change, since the changing handler indexes allLists.
        /// </summary>
        private void initCollections()
        {
            list0 = new DevExpress.XtraWizard.WizardPageCollection(this.wizardRecovery);
            list0.Add(welcomeWizardPageChosenFiles);
            list0.Add(wizardPageFolderForRecreation);
            list0.Add(completionWizardPage1);

            list1 = new DevExpress.XtraWizard.WizardPageCollection(this.wizardRecovery);
            list1.Add(welcomeWizardPageChosenFiles);
            list1.Add(wizardPageFolderForRecreation);
            list1.Add(wizardPageChoosingFolder);
            list1.Add(completionWizardPage1);

            allLists.Add(list0);
            allLists.Add(list1);
            initialized = true;
        }

        public RecoveryWizardForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs whenever the wizard control gets focus, so the list is rebuilt from the current
        /// selection; clearing first keeps rows from an earlier entry from piling up.
        /// </summary>
        private void enterTheRecoveryWizard(object sender, EventArgs e)
        {
            rowBindingSource.Clear();

            foreach (Row item in Model.Instance.selectedRows)
            {
                // Recycle-bin rows are judged by their dataRow's Recoverable flag, other rows by
                // their own; rows failing the check never appear, so they cannot end up in the
                // final selection.
                if (item.recycleBin)
                {
                    if (item.dataRow.Recoverable)
                    {
                        rowBindingSource.Add(item);
                    }
                }
                else if (item.Recoverable)
                {
                    rowBindingSource.Add(item);
                }
            }
            // Every listed file starts checked; the user unchecks the ones to skip.
            checkedListBoxControlSelectedFilesToRestore.CheckAll();

            if (!initialized)
            {
                initCollections();
            }
            updateLanguageStrings();
        }

        /// <summary>
        /// Sets the language strings of strings in the GUI
        /// </summary>
        public void updateLanguageStrings()
        {
            LanguageInfo info = Model.Language;
            this.Text = "FileWing";
            wizardRecovery.Text = info.GetEntry("RecoveryWizard");
            wizardRecovery.NextText = info.GetEntry("Next");
            wizardRecovery.PreviousText = info.GetEntry("Previous");
            wizardRecovery.CancelText = info.GetEntry("Cancel");
            wizardRecovery.FinishText = info.GetEntry("Finish");
            wizardRecovery.HelpText = info.GetEntry("Help");
            welcomeWizardPageChosenFiles.Text = info.GetEntry("UncheckFilesNotToRecover");
            wizardPageFolderForRecreation.Text = info.GetEntry("WantToChooseFolder");
            commandLink1.Description = info.GetEntry("RecreateWhereFilesWereDeleted");
            commandLink1.Text = info.GetEntry("No");
            commandLink2.Text = info.GetEntry("YesLetMeChooseFolder");
            commandLink2.Description = info.GetEntry("PutFilesToNewOrExistingFolder");
            wizardPageChoosingFolder.Text = info.GetEntry("ChooseFolder");
            buttonChooseAnotherFolder.Text = info.GetEntry("ChooseAnotherFolder");
            completionWizardPage1.Text = info.GetEntry("StartFileRecovery");
            labelControl2.Text = info.GetEntry("RecoveryTaskSet");

        }

        /// <summary>
        /// Handler of the "No" link: clears any earlier recovery path, sets mode None and jumps to
        /// the folder-choosing page, whose page-changed handling then opens the folder dialog.
        /// </summary>
        private void optionSetGotoNextWizardPage0(object sender, EventArgs e)                       //if recreation wanted (where the data was)
        {
            Model.SelectedRecoveryPath = null;
            Model.selectedRecoverMode = Constants.RecoverMode.None;
            wizardPageFolderForRecreation.AllowNext = true;

            wizardRecovery.SelectedPage = wizardPageChoosingFolder;
        }

        /// <summary>
        /// Handler of the "Yes" link: sets mode ChooseFolder and jumps straight to the completion
        /// page, without opening the folder dialog.
        /// </summary>
        private void optionSetGotoNextWizardPage1(object sender, EventArgs e)                       //if another folder is wanted (where the user chooses folders)
        {
            Model.selectedRecoverMode = Constants.RecoverMode.ChooseFolder;

            wizardPageFolderForRecreation.AllowNext = true;

            wizardRecovery.SelectedPage = completionWizardPage1;
        }

        private void enterFolderChoicePage(object sender, EventArgs e)                              // Don't allow choice before the option is selected
        {
            // Only the two link handlers re-enable Next, so the user must pick one to go on.
            wizardPageFolderForRecreation.AllowNext = false;
        }

        /// <summary>
        /// The dialog's result is not checked, so a cancelled dialog keeps whatever SelectedPath it
        /// held from an earlier pick.
        /// </summary>
        private void setRecoveryFolder()
        {
            folderBrowserDialog2.ShowDialog();
            // Reset first so an empty dialog path leaves the model with no path at all.
            Model.SelectedRecoveryPath = null;

            if (!String.IsNullOrEmpty(folderBrowserDialog2.SelectedPath))
            {
                labelSelectedRecoveryPath.Text = folderBrowserDialog2.SelectedPath;
                Model.SelectedRecoveryPath = folderBrowserDialog2.SelectedPath;
            }

            if (!String.IsNullOrEmpty(Model.SelectedRecoveryPath))
            {
                wizardPageChoosingFolder.AllowNext = true;
            }
            else
            {
                wizardPageChoosingFolder.AllowNext = false;
                labelSelectedRecoveryPath.Text = Model.Language.GetEntry("needToChooseAFolder");
            }
        }

        private void changedWizardPage(object sender, DevExpress.XtraWizard.WizardPageChangedEventArgs e)
        {
            if (e.Page == wizardPageChoosingFolder)                                                     // when the choosing folder page is selected
            {
                // Runs after the page is shown, so the dialog opens every time this page is
                // reached.
                setRecoveryFolder();
            }
        }

        private void wizardControl1_SelectedPageChanging(object sender, DevExpress.XtraWizard.WizardPageChangingEventArgs e)
        {
            // +1 for Next, -1 for Back.
            int x = e.Direction == DevExpress.XtraWizard.Direction.Forward ? 1 : -1;

            var list = allLists[(int)Model.selectedRecoverMode];

            // Example: with list1 and the folder question (index 1) as PrevPage, Next gives index
            // 2, the folder-choosing page; in list0 the same move gives completion.
            e.Page = list[list.IndexOf(e.PrevPage) + x];

            if (e.Page == wizardPageFolderForRecreation)                                                // if back on the P.F.R page
            {
                // Coming back to the folder question means choosing a link again before Next is
                // allowed.
                wizardPageFolderForRecreation.AllowNext = false;
            }
            else if (e.Page == wizardPageChoosingFolder)                                                // if back on the C.F.W page
            {
                wizardPageFolderForRecreation.AllowNext = true;
            }
        }

        /// <summary>
        /// Also clears Model.RecyclerStrings and resets the cancel flag before rebuilding the
        /// selection.
        /// </summary>
        private void finishedRecoveryWizardClicked(object sender, CancelEventArgs e)
        {
            Model.RecyclerStrings.Clear();
            Model.recoveringCancelled = false;

            DevExpress.XtraEditors.BaseCheckedListBoxControl.CheckedIndexCollection checkedIndex = checkedListBoxControlSelectedFilesToRestore.CheckedIndices;

            tempBindingSource.Clear();
            // Checked indices are positions in rowBindingSource because the list is bound to it;
            // with three rows and the second unchecked, indices 0 and 2 are copied.
            foreach (int item in checkedIndex)
            {
                tempBindingSource.Add(rowBindingSource[item]);
            }

            // Rows the user unchecked, and rows filtered out on entry, leave the model's selection
            // here.
            Model.Instance.selectedRows.Clear();

            foreach (Row item in tempBindingSource)
            {
                Model.Instance.selectedRows.Add(item);
            }
        }

        private void buttonChooseAnotherFolder_Click(object sender, EventArgs e)
        {
            setRecoveryFolder();                                                                        // start method, choose new folder
        }

        private void wizardRecovery_CancelClick(object sender, CancelEventArgs e)
        {
            // Only the flag is set; the model's selection is left as it was.
            Model.recoveringCancelled = true;
        }

        /// <summary>
        /// Owns both binding sources, so Dispose releases them through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraWizard.WizardControl wizardRecovery;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPageChosenFiles;
        private DevExpress.XtraWizard.WizardPage wizardPageFolderForRecreation;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraWizard.WizardPage wizardPageChoosingFolder;
        private DevExpress.XtraEditors.CheckedListBoxControl checkedListBoxControlSelectedFilesToRestore;
        private System.Windows.Forms.BindingSource rowBindingSource;
        private Vista_Api.CommandLink commandLink1;
        private Vista_Api.CommandLink commandLink2;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraEditors.LabelControl labelSelectedRecoveryPath;
        private DevExpress.XtraEditors.SimpleButton buttonChooseAnotherFolder;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog2;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
        private DevExpress.XtraEditors.PictureEdit pictureEdit3;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit4;
        private DevExpress.XtraEditors.PictureEdit pictureEdit5;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        /// <summary>
        /// Holds the checked rows, filled only when Finish is clicked.
        /// </summary>
        private System.Windows.Forms.BindingSource tempBindingSource;
        private DevExpress.XtraEditors.PictureEdit pictureEdit6;
        private DevExpress.XtraEditors.PictureEdit pictureEdit7;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Adds pages in the order welcome, folder question, folder choosing, completion; binds the
        /// checked list to rowBindingSource showing each row's File; starts the folder question
        /// with Next disabled; and wires the wizard and link events to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecoveryWizardForm));
            this.wizardRecovery = new DevExpress.XtraWizard.WizardControl();
            this.pictureEdit7 = new DevExpress.XtraEditors.PictureEdit();
            this.welcomeWizardPageChosenFiles = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.pictureEdit6 = new DevExpress.XtraEditors.PictureEdit();
            this.checkedListBoxControlSelectedFilesToRestore = new DevExpress.XtraEditors.CheckedListBoxControl();
            this.rowBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.wizardPageFolderForRecreation = new DevExpress.XtraWizard.WizardPage();
            this.pictureEdit4 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit3 = new DevExpress.XtraEditors.PictureEdit();
            this.commandLink2 = new Vista_Api.CommandLink();
            this.commandLink1 = new Vista_Api.CommandLink();
            this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit5 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.wizardPageChoosingFolder = new DevExpress.XtraWizard.WizardPage();
            this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.labelSelectedRecoveryPath = new DevExpress.XtraEditors.LabelControl();
            this.buttonChooseAnotherFolder = new DevExpress.XtraEditors.SimpleButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.folderBrowserDialog2 = new System.Windows.Forms.FolderBrowserDialog();
            this.tempBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.wizardRecovery)).BeginInit();
            this.wizardRecovery.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit7.Properties)).BeginInit();
            this.welcomeWizardPageChosenFiles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlSelectedFilesToRestore)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowBindingSource)).BeginInit();
            this.wizardPageFolderForRecreation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).BeginInit();
            this.completionWizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.wizardPageChoosingFolder.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // wizardRecovery
            // 
            this.wizardRecovery.Controls.Add(this.pictureEdit7);
            this.wizardRecovery.Controls.Add(this.welcomeWizardPageChosenFiles);
            this.wizardRecovery.Controls.Add(this.wizardPageFolderForRecreation);
            this.wizardRecovery.Controls.Add(this.completionWizardPage1);
            this.wizardRecovery.Controls.Add(this.wizardPageChoosingFolder);
            this.wizardRecovery.LookAndFeel.SkinName = "Blue";
            this.wizardRecovery.LookAndFeel.UseDefaultLookAndFeel = false;
            this.wizardRecovery.Name = "wizardRecovery";
            this.wizardRecovery.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPageChosenFiles,
            this.wizardPageFolderForRecreation,
            this.wizardPageChoosingFolder,
            this.completionWizardPage1});
            this.wizardRecovery.Text = "";
            this.wizardRecovery.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizardRecovery.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl1_SelectedPageChanging);
            this.wizardRecovery.SelectedPageChanged += new DevExpress.XtraWizard.WizardPageChangedEventHandler(this.changedWizardPage);
            this.wizardRecovery.FinishClick += new System.ComponentModel.CancelEventHandler(this.finishedRecoveryWizardClicked);
            this.wizardRecovery.Enter += new System.EventHandler(this.enterTheRecoveryWizard);
            this.wizardRecovery.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizardRecovery_CancelClick);
            // 
            // pictureEdit7
            // 
            this.pictureEdit7.EditValue = global::FileWing.Properties.Resources.filewing64;
            this.pictureEdit7.Location = new System.Drawing.Point(550, 41);
            this.pictureEdit7.Name = "pictureEdit7";
            this.pictureEdit7.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit7.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pictureEdit7.Size = new System.Drawing.Size(65, 54);
            this.pictureEdit7.TabIndex = 10;
            // 
            // welcomeWizardPageChosenFiles
            // 
            this.welcomeWizardPageChosenFiles.Controls.Add(this.pictureEdit6);
            this.welcomeWizardPageChosenFiles.Controls.Add(this.checkedListBoxControlSelectedFilesToRestore);
            this.welcomeWizardPageChosenFiles.IntroductionText = "You have chosen the following data to be recovered";
            this.welcomeWizardPageChosenFiles.Name = "welcomeWizardPageChosenFiles";
            this.welcomeWizardPageChosenFiles.Size = new System.Drawing.Size(580, 179);
            this.welcomeWizardPageChosenFiles.Text = "Uncheck files you don't want to recover";
            // 
            // pictureEdit6
            // 
            this.pictureEdit6.EditValue = global::FileWing.Properties.Resources.lists128;
            this.pictureEdit6.Location = new System.Drawing.Point(422, 4);
            this.pictureEdit6.Name = "pictureEdit6";
            this.pictureEdit6.Properties.AllowFocused = false;
            this.pictureEdit6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit6.Properties.ShowMenu = false;
            this.pictureEdit6.Size = new System.Drawing.Size(155, 172);
            this.pictureEdit6.TabIndex = 3;
            // 
            // checkedListBoxControlSelectedFilesToRestore
            // 
            this.checkedListBoxControlSelectedFilesToRestore.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkedListBoxControlSelectedFilesToRestore.Appearance.Options.UseFont = true;
            this.checkedListBoxControlSelectedFilesToRestore.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.checkedListBoxControlSelectedFilesToRestore.CheckOnClick = true;
            this.checkedListBoxControlSelectedFilesToRestore.DataSource = this.rowBindingSource;
            this.checkedListBoxControlSelectedFilesToRestore.DisplayMember = "File";
            this.checkedListBoxControlSelectedFilesToRestore.HotTrackItems = true;
            this.checkedListBoxControlSelectedFilesToRestore.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnClick;
            this.checkedListBoxControlSelectedFilesToRestore.Location = new System.Drawing.Point(4, 4);
            this.checkedListBoxControlSelectedFilesToRestore.Name = "checkedListBoxControlSelectedFilesToRestore";
            this.checkedListBoxControlSelectedFilesToRestore.SelectionMode = System.Windows.Forms.SelectionMode.None;
            this.checkedListBoxControlSelectedFilesToRestore.Size = new System.Drawing.Size(412, 172);
            this.checkedListBoxControlSelectedFilesToRestore.TabIndex = 0;
            this.checkedListBoxControlSelectedFilesToRestore.ValueMember = "File";
            // 
            // rowBindingSource
            // 
            this.rowBindingSource.DataSource = typeof(Row);
            // 
            // wizardPageFolderForRecreation
            // 
            this.wizardPageFolderForRecreation.AllowNext = false;
            this.wizardPageFolderForRecreation.Controls.Add(this.pictureEdit4);
            this.wizardPageFolderForRecreation.Controls.Add(this.pictureEdit3);
            this.wizardPageFolderForRecreation.Controls.Add(this.commandLink2);
            this.wizardPageFolderForRecreation.Controls.Add(this.commandLink1);
            this.wizardPageFolderForRecreation.DescriptionText = "Choose No if you want the files to be recreated where they were deleted";
            this.wizardPageFolderForRecreation.Name = "wizardPageFolderForRecreation";
            this.wizardPageFolderForRecreation.Size = new System.Drawing.Size(580, 179);
            this.wizardPageFolderForRecreation.Text = "Do you want to choose a folder where the data gets recreated?";
            this.wizardPageFolderForRecreation.Enter += new System.EventHandler(this.enterFolderChoicePage);
            // 
            // pictureEdit4
            // 
            this.pictureEdit4.EditValue = global::FileWing.Properties.Resources.AnalyzeHardDrive;
            this.pictureEdit4.Location = new System.Drawing.Point(13, 3);
            this.pictureEdit4.Name = "pictureEdit4";
            this.pictureEdit4.Properties.AllowFocused = false;
            this.pictureEdit4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit4.Properties.ShowMenu = false;
            this.pictureEdit4.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pictureEdit4.Size = new System.Drawing.Size(90, 85);
            this.pictureEdit4.TabIndex = 3;
            // 
            // pictureEdit3
            // 
            this.pictureEdit3.EditValue = global::FileWing.Properties.Resources.Folder;
            this.pictureEdit3.Location = new System.Drawing.Point(13, 94);
            this.pictureEdit3.Name = "pictureEdit3";
            this.pictureEdit3.Properties.AllowFocused = false;
            this.pictureEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit3.Properties.ShowMenu = false;
            this.pictureEdit3.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pictureEdit3.Size = new System.Drawing.Size(90, 82);
            this.pictureEdit3.TabIndex = 2;
            // 
            // commandLink2
            // 
            this.commandLink2.BackColor = System.Drawing.Color.White;
            this.commandLink2.Description = "Put the files into a new Folder or an existing folder";
            this.commandLink2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLink2.Location = new System.Drawing.Point(109, 97);
            this.commandLink2.Name = "commandLink2";
            this.commandLink2.Size = new System.Drawing.Size(468, 79);
            this.commandLink2.TabIndex = 1;
            this.commandLink2.TabStop = false;
            this.commandLink2.Tag = "1";
            this.commandLink2.Text = "Yes, let me choose a folder";
            this.commandLink2.UseVisualStyleBackColor = true;
            this.commandLink2.Click += new System.EventHandler(this.optionSetGotoNextWizardPage1);
            // 
            // commandLink1
            // 
            this.commandLink1.BackColor = System.Drawing.Color.White;
            this.commandLink1.Description = "Recreate files where they were deleted";
            this.commandLink1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLink1.Location = new System.Drawing.Point(109, 3);
            this.commandLink1.Name = "commandLink1";
            this.commandLink1.Size = new System.Drawing.Size(468, 85);
            this.commandLink1.TabIndex = 0;
            this.commandLink1.TabStop = false;
            this.commandLink1.Tag = "0";
            this.commandLink1.Text = "No";
            this.commandLink1.UseVisualStyleBackColor = true;
            this.commandLink1.Click += new System.EventHandler(this.optionSetGotoNextWizardPage0);
            // 
            // completionWizardPage1
            // 
            this.completionWizardPage1.Controls.Add(this.labelControl2);
            this.completionWizardPage1.Controls.Add(this.pictureEdit5);
            this.completionWizardPage1.Controls.Add(this.pictureEdit1);
            this.completionWizardPage1.Name = "completionWizardPage1";
            this.completionWizardPage1.Size = new System.Drawing.Size(580, 179);
            this.completionWizardPage1.Text = "Start File Recovery";
            // 
            // labelControl2
            // 
            this.labelControl2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl2.Location = new System.Drawing.Point(159, 18);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(258, 26);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "The recovery task is ready to be started. Click finish to start recovering your data.";
            // 
            // pictureEdit5
            // 
            this.pictureEdit5.EditValue = global::FileWing.Properties.Resources.Undeleter;
            this.pictureEdit5.Location = new System.Drawing.Point(4, 4);
            this.pictureEdit5.Name = "pictureEdit5";
            this.pictureEdit5.Properties.AllowFocused = false;
            this.pictureEdit5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit5.Properties.ShowMenu = false;
            this.pictureEdit5.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pictureEdit5.Size = new System.Drawing.Size(158, 154);
            this.pictureEdit5.TabIndex = 3;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = global::FileWing.Properties.Resources.Tasks;
            this.pictureEdit1.Location = new System.Drawing.Point(450, 18);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.Size = new System.Drawing.Size(113, 140);
            this.pictureEdit1.TabIndex = 2;
            // 
            // wizardPageChoosingFolder
            // 
            this.wizardPageChoosingFolder.Controls.Add(this.pictureEdit2);
            this.wizardPageChoosingFolder.Controls.Add(this.labelSelectedRecoveryPath);
            this.wizardPageChoosingFolder.Controls.Add(this.buttonChooseAnotherFolder);
            this.wizardPageChoosingFolder.Name = "wizardPageChoosingFolder";
            this.wizardPageChoosingFolder.Size = new System.Drawing.Size(580, 179);
            this.wizardPageChoosingFolder.Text = "Choose a Folder";
            // 
            // pictureEdit2
            // 
            this.pictureEdit2.EditValue = global::FileWing.Properties.Resources.Folder;
            this.pictureEdit2.Location = new System.Drawing.Point(0, 0);
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit2.Properties.AllowFocused = false;
            this.pictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit2.Properties.ShowMenu = false;
            this.pictureEdit2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pictureEdit2.Size = new System.Drawing.Size(234, 179);
            this.pictureEdit2.TabIndex = 2;
            // 
            // labelSelectedRecoveryPath
            // 
            this.labelSelectedRecoveryPath.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelSelectedRecoveryPath.Appearance.Options.UseFont = true;
            this.labelSelectedRecoveryPath.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelSelectedRecoveryPath.Location = new System.Drawing.Point(240, 3);
            this.labelSelectedRecoveryPath.Name = "labelSelectedRecoveryPath";
            this.labelSelectedRecoveryPath.Size = new System.Drawing.Size(328, 0);
            this.labelSelectedRecoveryPath.TabIndex = 1;
            // 
            // buttonChooseAnotherFolder
            // 
            this.buttonChooseAnotherFolder.Location = new System.Drawing.Point(240, 90);
            this.buttonChooseAnotherFolder.LookAndFeel.SkinName = "Blue";
            this.buttonChooseAnotherFolder.LookAndFeel.UseDefaultLookAndFeel = false;
            this.buttonChooseAnotherFolder.Name = "buttonChooseAnotherFolder";
            this.buttonChooseAnotherFolder.Size = new System.Drawing.Size(328, 86);
            this.buttonChooseAnotherFolder.TabIndex = 0;
            this.buttonChooseAnotherFolder.Text = "Choose another folder";
            this.buttonChooseAnotherFolder.Click += new System.EventHandler(this.buttonChooseAnotherFolder_Click);
            // 
            // tempBindingSource
            // 
            this.tempBindingSource.DataSource = typeof(Row);
            // 
            // RecoveryWizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(640, 341);
            this.Controls.Add(this.wizardRecovery);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "RecoveryWizardForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Recovery Wizard";
            ((System.ComponentModel.ISupportInitialize)(this.wizardRecovery)).EndInit();
            this.wizardRecovery.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit7.Properties)).EndInit();
            this.welcomeWizardPageChosenFiles.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkedListBoxControlSelectedFilesToRestore)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rowBindingSource)).EndInit();
            this.wizardPageFolderForRecreation.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).EndInit();
            this.completionWizardPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.wizardPageChoosingFolder.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tempBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
