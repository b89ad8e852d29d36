/*
 * Runs a startup wizard that either picks drives to scan for deleted files, collects files and
 * folders to shred and an erase algorithm, or just exits. Three page sequences share the welcome
 * and completion pages, and wizardControl1_SelectedPageChanging uses the hidden radioChooseTask
 * index to pick the sequence. The chosen task is handed over through shared state on
 * Model.Instance, Model and View.Instance: the drives to search, the deletion rows, the selected
 * algorithm and the language. On Finish, setTaskForView runs on View.Instance's thread. The public
 * cancelled flag tells the caller whether a task was actually set.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AbFlexTrans;
using AbLiteRegistration;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraWizard;
using FileWing.Properties;
using Vista_Api;

#endregion

namespace FileWing
{
    public class WizardForm : XtraForm
    {
        /// <summary>
        /// Page sequence for scanning: welcome, drive choice, completion.
        /// </summary>
        public WizardPageCollection list0;

        /// <summary>
        /// Page sequence for shredding: welcome, file list, algorithm choice, completion.
        /// </summary>
        public WizardPageCollection list1;
        /// <summary>
        /// Page sequence for leaving the wizard at once: welcome, then completion.
        /// </summary>
        public WizardPageCollection list2;
        /// <summary>
        /// Indexed by radioChooseTask.SelectedIndex, so the order of the Add calls in
        /// initCollections must match the radio item values 0, 1 and 2.
        /// </summary>
        public List<WizardPageCollection> allLists = new List<WizardPageCollection>();
        /// <summary>
        /// Guards initCollections, because enterTheWizard runs on every Enter of wizCon, and a
        /// second run would append duplicate collections to allLists.
        /// </summary>
        private bool initialized;
        private bool recoverFilePreset;
        /// <summary>
        /// Result for the caller: finishClicked clears it, while setTaskForView and
        /// wizCon_CancelClick set it when no task is to be run.
        /// </summary>
        public bool cancelled;
        private bool deleteFilesPreset;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraWizard.WizardControl wizCon;
        private DevExpress.XtraWizard.WelcomeWizardPage welcomeWizardPage1;
        private DevExpress.XtraWizard.WizardPage restoreWizardPage;
        private DevExpress.XtraWizard.CompletionWizardPage completionWizardPage1;
        private DevExpress.XtraWizard.WizardPage fileShredderPage;
        private DevExpress.XtraWizard.WizardPage shredderAlgorithmPage;
        private DevExpress.XtraEditors.CheckEdit checkNextTimeWizard;
        private System.Windows.Forms.BindingSource driveBindingSource;
        private DevExpress.XtraEditors.LabelControl labelResponseMail;
        private DevExpress.XtraEditors.LabelControl labelValidationResponse;
        private System.Windows.Forms.PictureBox pictureKeyValidationResponse;
        private System.Windows.Forms.BindingSource languageInfoBindingSource;
        private System.Windows.Forms.ComboBox languageComboWizard;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewFilesToDelete;
        private DevExpress.XtraGrid.Columns.GridColumn colfilename;
        private DevExpress.XtraGrid.Columns.GridColumn colstate;
        private DevExpress.XtraEditors.SimpleButton fileAddButton;
        private DevExpress.XtraEditors.SimpleButton clearDeletionGridButton;
        private System.Windows.Forms.BindingSource shredRowBindingSource;
        private DevExpress.XtraEditors.ImageListBoxControl imageListBoxControl1;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit3;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit5;
        private DevExpress.XtraEditors.LabelControl labelSelectedDrivesInfo;
        private DevExpress.XtraEditors.PictureEdit pictureNopeIconChooseFileFirst;
        private DevExpress.XtraEditors.LabelControl labelChooseFileFirst;
        private DevExpress.XtraEditors.PictureEdit pictureEdit6;
        private DevExpress.XtraEditors.LabelControl labelAlgo1;
        private DevExpress.XtraEditors.LabelControl algorithmInfoLabel;
        public DevExpress.XtraGrid.GridControl gridFilesToDelete;
        private DevExpress.XtraEditors.LabelControl labelNotRegistered;
        private DevExpress.XtraEditors.HyperLinkEdit hyperLinkObrotia;
        internal DevExpress.XtraEditors.RadioGroup radioChooseTask;
        private Vista_Api.CommandLink commandLink3;
        private Vista_Api.CommandLink commandLink2;
        private Vista_Api.CommandLink commandLink1;
        private Vista_Api.CommandLink algorithm0;
        private Vista_Api.CommandLink commandLink6;
        private Vista_Api.CommandLink commandLink5;
        private Vista_Api.CommandLink commandLink4;
        private DevExpress.XtraEditors.PictureEdit pictureEdit7;
        private DevExpress.XtraEditors.PictureEdit pictureEdit8;
        private Vista_Api.CommandLink SelectScanning0;
        private Vista_Api.CommandLink SelectDeletion1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit9;
        private Vista_Api.CommandLink SelectExitWizard2;
        private DevExpress.XtraEditors.LabelControl labelForMoreInformation;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;

        /// <summary>
        /// The two flags are only stored here; enterTheWizard reads them to jump straight to the
        /// drive page or the file page, and recoverFilePreset wins if both are true.
        /// </summary>
        public WizardForm(bool RecoverFilePreset, bool deleteFiles)
        {
            InitializeComponent();
            recoverFilePreset = RecoverFilePreset;
            deleteFilesPreset = deleteFiles;
        }

        /// <summary>
        /// Initializes all the Collections of WizardPages
        /// </summary>
        private void initCollections()
        {
            Controller.ResetDrivesDataSource(driveBindingSource);

            //scanning list0 on selection of Radio Button "Scan Disks"
            list0 = new WizardPageCollection(wizCon)
                        {
                            welcomeWizardPage1,
                            restoreWizardPage,
                            completionWizardPage1
                        };
            // The welcome and completion page objects are shared by all three collections, so each
            // sequence starts and ends on the same pages.
            list1 = new WizardPageCollection(wizCon)
                        {
                            welcomeWizardPage1,
                            fileShredderPage,
                            shredderAlgorithmPage,
                            completionWizardPage1
                        };
            list2 = new WizardPageCollection(wizCon)
                        {
                            welcomeWizardPage1,
                            completionWizardPage1
                        };

            //make the collection available by a Container List
            allLists.Add(list0);
            allLists.Add(list1);
            allLists.Add(list2);
            // Set only after all three lists are in allLists, so a later entry does not rebuild
            // them.
            initialized = true;
        }

        /// <summary>
        /// Fills all fields with the data or sets up the WizardForm
        /// </summary>
        private void enterTheWizard(object sender, EventArgs e)
        {
            // Any failure while filling the language list or syncing the language is swallowed, so
            // the rest of the setup still runs.
            try
            {
                Controller.ResetDrivesDataSource(driveBindingSource);

                //set language combo from windows main
                languageComboWizard.DataSource = languageInfoBindingSource;
                // The languages are added only while the binding source is empty, so repeated
                // entries do not duplicate them.
                if (languageInfoBindingSource.Count == 0)
                    foreach (LanguageInfo i in Model.Aft.AllLanguages)
                    {
                        languageInfoBindingSource.Add(i);
                    }
                

                // Setting the index raises SelectedIndexChanged, which makes
                // languageSelectionWizardChanged store the language and refresh the texts.
                languageComboWizard.SelectedIndex = View.Instance.comboBox2.SelectedIndex; //set same language
                updateLanguageStrings(); //call even when comboIndex==WizardIndex
            }
            catch (Exception)
            {
            }

            // Assigning Checked raises CheckedChanged, which writes the same value back to the
            // "WizardOnStartup" setting.
            checkNextTimeWizard.Checked = Model.settingsKeeper.GetValue("WizardOnStartup", true);


            if (!initialized)
            {
                initCollections();
            }

            // Unregistered users keep the designer value AllowCancel = false on every page, so
            // only registered users can cancel.
            if (Controller.registrationManager.IsRegistered())
            {
                foreach (BaseWizardPage wizardPage in wizCon.Pages)
                {
                    wizardPage.AllowCancel = true;
                }
            }

            // Stays false until an algorithm link is clicked; setAlgorithm with nextPage true is
            // the only place here that enables it.
            shredderAlgorithmPage.AllowNext = false;

            if (recoverFilePreset)
            {
                // The hidden radio index must match the page that is jumped to, since page changes
                // and setTaskForView read it.
                radioChooseTask.SelectedIndex = 0;
                wizCon.SelectedPage = restoreWizardPage;
                // Back is disabled because the preset skips the welcome page.
                restoreWizardPage.AllowBack = false;

                configureImageBox();
            }
            else if (deleteFilesPreset)
            {
                radioChooseTask.SelectedIndex = 1;
                wizCon.SelectedPage = fileShredderPage;
                fileShredderPage.AllowBack = false;

                //remove folders:
                List<ShredRow> removals = new List<ShredRow>();
                // Rows flagged deleted are collected first and then removed from the grid's
                // binding source in a separate loop.
                foreach (ShredRow row in Model.Instance.selectedDeletionRows)
                {
                    if (row.deleted) removals.Add(row);
                }
                foreach (ShredRow row in removals)
                {
                    shredRowBindingSource.Remove(row);
                }

                //update BindingSource at first "selectedDeletionRows"
                Model.Instance.selectedDeletionRows.Clear();
                foreach (ShredRow row in shredRowBindingSource)
                {
                    Model.Instance.selectedDeletionRows.Add(row);
                }
            }
            else
            {
                // With no drives chosen yet, the first list item is preselected; this raises
                // SelectedIndexChanged, and refreshSelectedDrivesLabel then fills DrivesToSearch
                // and enables Next.
                if (Model.Instance.DrivesToSearch.Count == 0)
                {
                    imageListBoxControl1.SetSelected(0, true);
                }
            }
        }

        /// <summary>
        /// Restores the earlier drive selection: each list item whose display text equals an entry
        /// of Model.Instance.drivesCopy is selected, and every other item is deselected. The loop
        /// bound is driveBindingSource.Count because the list box is bound to that source.
        /// </summary>
        private void configureImageBox()
        {
            for (int i = 0; i < driveBindingSource.Count; i++)
            {
                bool found = false;
                string driveletter = imageListBoxControl1.GetItemText(i);
                foreach (string drive in Model.Instance.drivesCopy)
                {
                    if (driveletter == drive)
                    {
                        found = true;
                        imageListBoxControl1.SetSelected(i, true);
                    }
                }

                if (!found)
                {
                    imageListBoxControl1.SetSelected(i, false);
                }
            }

            imageListBoxControl1.SelectedIndexChanged += refreshSelectedDrivesLabel;
        }

        /// <summary>
        /// Update the language of the GUI texts
        /// </summary>
        public void updateLanguageStrings()
        {
            // Assigns each visible text from Model.Language entries; it is called on entry and on
            // every language change.
            Text = "FileWing";

            wizCon.Text = Model.Language.GetEntry("Wizard");
            wizCon.NextText = Model.Language.GetEntry("Next");
            wizCon.PreviousText = Model.Language.GetEntry("Previous");
            wizCon.CancelText = Model.Language.GetEntry("Cancel");
            wizCon.FinishText = Model.Language.GetEntry("Finish");
            wizCon.HelpText = Model.Language.GetEntry("Help");

            restoreWizardPage.Text = Model.Language.GetEntry("chooseDrive");
            restoreWizardPage.DescriptionText = Model.Language.GetEntry("chooseDriveDescription");

            fileShredderPage.Text = Model.Language.GetEntry("chooseFilesToShred");
            fileShredderPage.DescriptionText = Model.Language.GetEntry("chooseFilesToShredDespription");

            shredderAlgorithmPage.Text = Model.Language.GetEntry("chooseAlgorithm");
            shredderAlgorithmPage.DescriptionText = Model.Language.GetEntry("chooseAlgorithmDescription");

            completionWizardPage1.FinishText = Model.Language.GetEntry("ValidEmailNeededText");
            completionWizardPage1.Text = Model.Language.GetEntry("completionHeader");

            welcomeWizardPage1.IntroductionText = Model.Language.GetEntry("whatyoudliketodo");
            welcomeWizardPage1.ProceedText = Model.Language.GetEntry("toContinueClickNext");

            labelForMoreInformation.Text = Model.Language.GetEntry("ForMoreInformation") + ":";




            SelectScanning0.Description = Model.Language.GetEntry("scanDisksDescription");
            SelectDeletion1.Description = Model.Language.GetEntry("eraseFilesDescription");

            SelectScanning0.Text = Model.Language.GetEntry("ScanDisks");
            SelectDeletion1.Text = Model.Language.GetEntry("eraseFiles");
            SelectExitWizard2.Text = Model.Language.GetEntry("ExitWizard");

            checkNextTimeWizard.Text = Model.Language.GetEntry("NextTimeWizard");
            labelChooseFileFirst.Text = Model.Language.GetEntry("chooseFileFirst");


            labelAlgo1.Text = Model.Language.GetEntry("algorithmlabel.0");

            algorithm0.Description = Model.Language.GetEntry("algodesc.0");
            commandLink1.Description = Model.Language.GetEntry("algodesc.1");
            commandLink2.Description = Model.Language.GetEntry("algodesc.2");
            commandLink3.Description = Model.Language.GetEntry("algodesc.3");
            commandLink4.Description = Model.Language.GetEntry("algodesc.4");
            commandLink5.Description = Model.Language.GetEntry("algodesc.5");
            commandLink6.Description = Model.Language.GetEntry("algodesc.6");

            algorithm0.Text = Model.Language.GetEntry("algoheading.0");

            // This second assignment to wizCon.Text overrides the "Wizard" entry set above, so
            // "wizcon.text" is the caption that shows.
            wizCon.Text = Model.Language.GetEntry("wizcon.text");
            clearDeletionGridButton.Text = Model.Language.GetEntry("clearDeletionGridButton");
            fileAddButton.Text = Model.Language.GetEntry("fileAddButton");
            simpleButton1.Text = Model.Language.GetEntry("ButtonFolderToDelete");

            // The captions are assigned by position, which relies on the designer adding
            // colfilename first and colstate second.
            int columnIndex = 0;
            gridViewFilesToDelete.Columns[columnIndex++].Caption = Model.Language.GetEntry("grid.filename");
            gridViewFilesToDelete.Columns[columnIndex++].Caption = Model.Language.GetEntry("grid.state");

            // Registered users get an empty notice; others get the "NotRegisteredInfo" text.
            labelNotRegistered.Text = Controller.registrationManager.IsRegistered()
                                          ? ""
                                          : Model.Language.GetEntry("NotRegisteredInfo");
        }

        private void wizardControl1_SelectedPageChanging(object sender, WizardPageChangingEventArgs e)
        {
            // Turns the navigation direction into a step of +1 or -1 along the active sequence.
            int dir = e.Direction == Direction.Forward ? 1 : -1;
            if (radioChooseTask.SelectedIndex > allLists.Count)
            {
                throw new ApplicationException("Not enough list to support the radiobutton");
            }
            // The hidden radio group's index picks the sequence: 0 for scanning, 1 for shredding,
            // 2 for exit.
            WizardPageCollection neededCollection = allLists[radioChooseTask.SelectedIndex];

            // The target is replaced by the neighbour of the page being left in the chosen
            // sequence. For example, with task 1 and Next pressed on fileShredderPage (index 1 in
            // list1), the wizard goes to index 2, shredderAlgorithmPage. A page that is not in the
            // sequence gives IndexOf -1, so Next then lands on index 0, the welcome page.
            e.Page = neededCollection[neededCollection.IndexOf(e.PrevPage) + dir];
            if (e.Page == completionWizardPage1)
            {
                // Runs each time the completion page is reached, before that page is set up.
                LiteRegistrationDefaultGUI.ShowRegistrationDialogIfNecessary(Model.Language, Model.settingsKeeper, "filewing");

                pictureEdit6.Visible = true;

                setupCompletionPage();
            }
            else
            {
                pictureEdit6.Visible = false;
            }

            // The grid is refilled from the model list on each arrival, so rows added while the
            // wizard was elsewhere show up; an empty model list leaves the grid as it is.
            if (e.Page == fileShredderPage)
            {
                if (Model.Instance.selectedDeletionRows.Count > 0)
                {
                    //re-add all the "selectedDeletionRows" to the BindingSource...
                    shredRowBindingSource.Clear();
                    foreach (ShredRow row in Model.Instance.selectedDeletionRows)
                    {
                        shredRowBindingSource.Add(row);
                    }
                }
            }
        }

        /// <summary>
        /// Setup the completion page - after e-mail textboxes are filled
        /// </summary>
        private void setupCompletionPage()
        {
            // Registered users get the ok icon and a thanks message; others get the icon and label
            // hidden and the text that asks for registration data.
            if (Controller.registrationManager.IsRegistered())
            {
                hideValidatedWizardElements();

                pictureKeyValidationResponse.Visible = true;
                pictureKeyValidationResponse.Image = Resources.okayicon;
                labelValidationResponse.Text = Model.Language.GetEntry("thanksforregistering");
                labelValidationResponse.Visible = true;
                completionWizardPage1.FinishText = Model.Language.GetEntry("");
            }
            else
            {
                pictureKeyValidationResponse.Visible = false;
                labelValidationResponse.Visible = false;
                completionWizardPage1.FinishText = Model.Language.GetEntry("ValidEmailNeededText");
            }
        }


        /// <summary>
        /// Correct the visibility of labels
        /// </summary>
        private void hideValidatedWizardElements()
        {
            labelResponseMail.Visible = false;

            labelValidationResponse.Visible = false;
        }

        /// <summary>
        /// Act when the User clicks "Finish"
        /// </summary>
        private void finishClicked(object sender, CancelEventArgs e)
        {
            // Cleared first; setTaskForView may set it again when the chosen task has nothing to
            // run.
            cancelled = false;

            // setTaskForView changes View.Instance controls and calls its methods, so it is
            // marshalled onto that form's thread when needed.
            if (View.Instance.InvokeRequired)
            {
                View.Instance.Invoke(new Constants.simpleDelegate(setTaskForView));
            }
            else
            {
                setTaskForView();
            }
        }

        /// <summary>
        /// Applies the language chosen in the wizard and stores it
        /// </summary>
        private void languageSelectionWizardChanged(object sender, EventArgs e)
        {
            // A failed cast or save is swallowed, so the old language and texts stay in place.
            try
            {
                Model.Language = (LanguageInfo) languageComboWizard.SelectedItem;
                Model.Aft.SaveLanguage(Model.settingsKeeper, Model.Language);
                updateLanguageStrings();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Writes the current FIle / drive to delete into the model dataset - only prepairs for the upcoming operation
        /// </summary>
        internal void setTaskForView()
        {
            // Copies the wizard's language choice back to the main view's combo box.
            View.Instance.comboBox2.SelectedIndex = languageComboWizard.SelectedIndex;

            switch (radioChooseTask.SelectedIndex)
            {
                // For scanning, DrivesToSearch was already filled by refreshSelectedDrivesLabel;
                // with no drive selected the task is dropped by marking the wizard cancelled.
                case 0:
                    if (imageListBoxControl1.SelectedIndices.Count > 0)
                    {
                        break;
                    }

                    cancelled = true;
                    break;

                case 1:
                    // Drives the main view as if its deletion menu item had been clicked, with an
                    // empty button, one click and -1,-1 as position, then reports the finished
                    // deletion wizard.
                    View.Instance.menuItemClicked(View.Instance.deletedatalabel,
                                                  new MouseEventArgs(MouseButtons.None, 1, -1, -1, 0));

                    View.Instance.deletionWizardFinished(this);

                    break;

                // The exit task sets nothing up, so it counts as cancelled.
                case 2:
                    cancelled = true;
                    break;
            }
        }


        /// <summary>
        /// refreshes the selected drive info-label for the recoverWizard
        /// </summary>
        private void refreshSelectedDrivesLabel(object sender, EventArgs e)
        {
            refreshSelectedDrivesLabel();
        }

        /// <summary>
        /// Rebuilds Model.Instance.DrivesToSearch from the current selection and enables Next only
        /// while at least one drive is selected. For example, with two items selected the label
        /// reads the "drivesSelectedForScanning" text, a colon, a line break, and then both drive
        /// texts, each followed by a space.
        /// </summary>
        private void refreshSelectedDrivesLabel()
        {
            ListBoxControl.SelectedIndexCollection selected = imageListBoxControl1.SelectedIndices;
            if (selected.Count > 0)
            {
                restoreWizardPage.AllowNext = true;

                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                builder.AppendLine(Model.Language.GetEntry("drivesSelectedForScanning") + ": ");
                // Cleared before refilling, so deselected drives drop out of the search list.
                Model.Instance.DrivesToSearch.Clear();

                foreach (int index in selected)
                {
                    string drive = imageListBoxControl1.GetItemText(index);
                    builder.Append(drive);
                    builder.Append(" ");
                    Model.Instance.DrivesToSearch.Add(drive);
                }
                labelSelectedDrivesInfo.Text = builder.ToString();
            }
            else
            {
                labelSelectedDrivesInfo.Text = Model.Language.GetEntry("noDrivesSelected");
                restoreWizardPage.AllowNext = false;
            }
        }

        /// <summary>
        /// Places the pending fileName in the fileDeletion view => FileWingView.listfiles
        /// </summary>
        /// <param name="fileName">FilePath of the FIle to Shred</param>
        private void markFileForDeletion(string fileName)
        {
            // The same row object goes into three places: this form's binding source, the main
            // view's binding source and the model list. Nothing checks for duplicates, so adding a
            // file twice gives two rows.
            ShredRow row = new ShredRow();
            row.filename = fileName;
            row.isDirectory = false;

            shredRowBindingSource.Add(row);
            View.Instance.shredRowBindingSource.Add(row);


            Model.Instance.selectedDeletionRows.Add(row);
        }

        /// <summary>
        /// Adds the selected files to the shreddable Files List
        /// </summary>
        private void addFolderClick(object sender, EventArgs e)
        {
            // Count before the dialog; if it has not grown afterwards, no file was marked from the
            // chosen folder.
            int i = Model.Instance.selectedDeletionRows.Count;

            // Holds only the folder chosen by this click; it is cleared again at the next click or
            // after the immediate delete below.
            Model.DeleteThisTopFolders.Clear();
            folderBrowserDialog1.Reset();
            folderBrowserDialog1.ShowDialog();
            // A local flag that shadows the field; it only records whether the dialog returned no
            // path.
            bool cancelled = false;
            try
            {
                if (!String.IsNullOrEmpty(folderBrowserDialog1.SelectedPath))
                {
                    // A path of three characters is a drive root such as C:\, which is refused. In
                    // that case no folder is recorded and no file is added, so the block below
                    // shows "NoFilesInFolder" right after "cannotChooseDrive".
                    if (folderBrowserDialog1.SelectedPath.Length != 3)
                    {
                        DirectoryInfo info = null;

                        try
                        {
                            info = new DirectoryInfo(folderBrowserDialog1.SelectedPath);
                            FileSystemInfo[] infos = info.GetFileSystemInfos();
                            recursiveDirectoryDeletionMarker(infos);
                        }
                        catch (PathTooLongException)
                        {
                            MessageBox.Show(Model.Language.GetEntry("PathTooLongCannotHandleThisDir"));
                            // Files marked before the exception stay in the lists.
                            return; //do not ask to delete
                        }

                        // Reached only if the whole tree was walked; after an
                        // UnauthorizedAccessException the folder is not recorded, so it cannot be
                        // offered for the immediate delete.
                        Model.DeleteThisTopFolders.Add(info);
                    }
                    else
                    {
                        folderBrowserDialog1.Reset();

                        MessageBox.Show(Model.Language.GetEntry("cannotChooseDrive"));
                    }
                }
                else
                {
                    cancelled = true;
                }
            }
            catch (UnauthorizedAccessException)
            {
                if (!cancelled)
                    MessageBox.Show(Model.Language.GetEntry("NotEverythingCouldBeAddedPermissions"));
            }

            // Runs only when the chosen folder yielded no files, for example a tree of empty
            // subfolders. It then offers to delete the folder tree directly, since there is
            // nothing to put in the shred list.
            if (!cancelled && Model.Instance.selectedDeletionRows.Count <= i)
            {
                if (Model.DeleteThisTopFolders.Count == 0)
                {
                    MessageBox.Show(Model.Language.GetEntry("NoFilesInFolder"));
                    return;
                }

                DialogResult dialogResult = MessageBox.Show(Model.Language.GetEntry("chosefolderswithoutdata"),
                                                            Model.Language.GetEntry("deletefolder"),
                                                            MessageBoxButtons.OKCancel);
                if (dialogResult == DialogResult.OK)
                {
                    //delete immediately:
                    bool allSuccess = true;
                    // Each recorded folder is deleted recursively with Delete(true). IO and
                    // security errors are reported per folder and do not stop the loop; they only
                    // suppress the final success message.
                    foreach (DirectoryInfo info in Model.DeleteThisTopFolders)
                    {
                        try
                        {
                            info.Delete(true);
                        }
                        catch (IOException ex)
                        {
                            allSuccess = false;
                            MessageBox.Show(Model.Language.GetEntry("couldntdeletefolders") + ": " + ex.Message);
                        }
                        catch (System.Security.SecurityException ex)
                        {
                            allSuccess = false;
                            MessageBox.Show(Model.Language.GetEntry("couldntdeletefolders") + ": " + ex.Message);
                        }
                    }
                    Model.DeleteThisTopFolders.Clear();
                    if (allSuccess) MessageBox.Show(Model.Language.GetEntry("chosenfoldersweredeleted"));
                }
                else
                {
                    MessageBox.Show(Model.Language.GetEntry("NoFilesInFolder"));
                }
            }
        }

        /// <summary>
        /// Walks the tree depth-first and marks every regular file through markFileForDeletion.
        /// Subfolders are only descended into and are not marked themselves. Access errors
        /// propagate to addFolderClick.
        /// </summary>
        private void recursiveDirectoryDeletionMarker(FileSystemInfo[] infos)
        {
            DirectoryInfo nextDi;
            FileSystemInfo[] nextInfos;
            FileInfo currentFi;

            foreach (var info in infos)
            {
                // Links and junctions lead out of the chosen folder, so they are not followed.
                if ((info.Attributes & FileAttributes.ReparsePoint) != 0)
                    continue;
                Type type = info.GetType();
                // The exact runtime type is compared, so the two branches are kept apart.
                if (type == typeof (DirectoryInfo))
                {
                    nextDi = (DirectoryInfo) info;
                    nextInfos = nextDi.GetFileSystemInfos();
                    recursiveDirectoryDeletionMarker(nextInfos);
                }
                else if (type == typeof (FileInfo))
                {
                    currentFi = (FileInfo) info;
                    markFileForDeletion(currentFi.FullName);
                }
            }
        }

        /// <summary>
        /// Adds the selected(multiselect) files to the shreddable Files List
        /// </summary>
        private void fileAddButton_Click(object sender, EventArgs e)
        {
            // Reset clears any earlier selection, so a cancelled dialog leaves FileNames empty and
            // nothing is added.
            View.Instance.openFileDialog1.Reset();
            View.Instance.openFileDialog1.Multiselect = true;
            View.Instance.openFileDialog1.ShowDialog();
            String[] files = View.Instance.openFileDialog1.FileNames;
            foreach (String name in files)
            {
                markFileForDeletion(name);
            }
        }

        /// <summary>
        /// Clears the entire deletion GridView
        /// </summary>
        private void clearDeletionGridButton_Click(object sender, EventArgs e)
        {
            // Empties every list that markFileForDeletion fills, plus the shredder's own list. The
            // grid's RowCountChanged then runs gridFilesToDeleteChanged, which disables Next.
            ShredderUtil.ClearList();
            Model.Instance.selectedDeletionRows.Clear();

            View.Instance.shredRowBindingSource.Clear();
            shredRowBindingSource.Clear();

            gridFilesToDelete.Refresh();
        }

        /// <summary>
        /// Checks whether files have been added to the gridview - called by shredderpage
        /// </summary>
        private void gridFilesToDeleteChanged(object sender, EventArgs e)
        {
            // Bound to RowCountChanged: Next on the file page is enabled only while the grid has
            // rows, and the "choose a file first" hint shows otherwise.
            if (gridViewFilesToDelete.RowCount > 0)
            {
                fileShredderPage.AllowNext = true;
                this.pictureNopeIconChooseFileFirst.Visible = false;
                this.labelChooseFileFirst.Visible = false;
            }
            else
            {
                fileShredderPage.AllowNext = false;
                this.pictureNopeIconChooseFileFirst.Visible = true;
                this.labelChooseFileFirst.Visible = true;
            }
        }

        private void wizCon_CancelClick(object sender, CancelEventArgs e)
        {
            cancelled = true;
            View.Instance.comboBox2.SelectedIndex = languageComboWizard.SelectedIndex;

            // In the delete preset the main view is notified even on cancel, just as finishing
            // does through setTaskForView.
            if (deleteFilesPreset)
            {
                View.Instance.deletionWizardFinished(this);
            }
        }

        public void setBindingSource(BindingSource source)
        {
            // Only the field is replaced; from then on, code here that adds, removes or clears
            // rows works on the given source.
            shredRowBindingSource = source;
        }

        /// <summary>
        /// A click stores the algorithm and moves on to the completion page; the hover handlers
        /// below only preview it.
        /// </summary>
        private void algorithm0_Click(object sender, EventArgs e)
        {
            setAlgorithm(0, true);
        }

        private void commandLink1_Click(object sender, EventArgs e)
        {
            setAlgorithm(1, true);
        }

        private void commandLink2_Click(object sender, EventArgs e)
        {
            setAlgorithm(2, true);
        }

        private void commandLink3_Click(object sender, EventArgs e)
        {
            setAlgorithm(3, true);
        }

        private void commandLink4_Click(object sender, EventArgs e)
        {
            setAlgorithm(4, true);
        }

        private void commandLink5_Click(object sender, EventArgs e)
        {
            setAlgorithm(5, true);
        }

        private void commandLink6_Click(object sender, EventArgs e)
        {
            setAlgorithm(6, true);
        }

        /// <summary>
        /// Hovering also writes Model.selectedDeletionAlgorithm, so the last hovered algorithm
        /// stays selected even without a click.
        /// </summary>
        private void algorithm0_MouseHover(object sender, EventArgs e)
        {
            setAlgorithm(0, false);
        }

        private void commandLink1_MouseHover(object sender, EventArgs e)
        {
            setAlgorithm(1, false);
        }

        private void commandLink2_MouseHover(object sender, EventArgs e)
        {
            setAlgorithm(2, false);
        }

        private void commandLink3_MouseHover(object sender, EventArgs e)
        {
            setAlgorithm(3, false);
        }

        private void commandLink4_MouseHover(object sender, EventArgs e)
        {
            setAlgorithm(4, false);
        }

        private void commandLink5_MouseHover(object sender, EventArgs e)
        {
            setAlgorithm(5, false);
        }

        private void commandLink6_MouseHover(object sender, EventArgs e)
        {
            setAlgorithm(6, false);
        }

        /// <summary>
        /// Stores the number and shows its label text. For example, 3 looks up "algorithmlabel.3".
        /// With nextPage true it also unlocks Next on the algorithm page and jumps to the
        /// completion page.
        /// </summary>
        private void setAlgorithm(int algoNumber, bool nextPage)
        {
            Model.selectedDeletionAlgorithm = algoNumber;
            labelAlgo1.Text = Model.Language.GetEntry("algorithmlabel." + Model.selectedDeletionAlgorithm.ToString());

            if (nextPage)
            {
                shredderAlgorithmPage.AllowNext = true;
                wizCon.SelectedPage = completionWizardPage1;
            }
        }

        /// <summary>
        /// The welcome page has AllowNext false in the designer, so these links are its way
        /// forward. Each one sets the hidden radio index first, so that page changes and
        /// setTaskForView use the matching sequence and action.
        /// </summary>
        private void SelectScanning0_Click(object sender, EventArgs e)
        {
            radioChooseTask.SelectedIndex = 0;
            wizCon.SelectedPage = restoreWizardPage;
        }

        private void SelectDeletion1_Click(object sender, EventArgs e)
        {
            radioChooseTask.SelectedIndex = 1;
            wizCon.SelectedPage = fileShredderPage;
        }

        private void SelectExit2_Click(object sender, EventArgs e)
        {
            radioChooseTask.SelectedIndex = 2;
            wizCon.SelectedPage = completionWizardPage1;
        }

        private void checkNextTimeWizard_CheckedChanged(object sender, EventArgs e)
        {

            // Saves the choice at once, so it is kept even if the wizard is cancelled.
            Model.settingsKeeper.SetEntry("WizardOnStartup", checkNextTimeWizard.Checked);
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the binding sources and the image collection; the controls are
            // disposed through the form's Controls in base.Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It also wires wizCon's SelectedPageChanging, FinishClick, Enter and
        /// CancelClick events, and the control events handled above. radioChooseTask starts hidden
        /// with EditValue 2, so the exit sequence applies until a link or preset sets another task.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WizardForm));
            this.wizCon = new DevExpress.XtraWizard.WizardControl();
            this.pictureEdit6 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit5 = new DevExpress.XtraEditors.PictureEdit();
            this.welcomeWizardPage1 = new DevExpress.XtraWizard.WelcomeWizardPage();
            this.SelectExitWizard2 = new Vista_Api.CommandLink();
            this.SelectDeletion1 = new Vista_Api.CommandLink();
            this.pictureEdit3 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit9 = new DevExpress.XtraEditors.PictureEdit();
            this.SelectScanning0 = new Vista_Api.CommandLink();
            this.languageComboWizard = new System.Windows.Forms.ComboBox();
            this.languageInfoBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pictureEdit8 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.radioChooseTask = new DevExpress.XtraEditors.RadioGroup();
            this.restoreWizardPage = new DevExpress.XtraWizard.WizardPage();
            this.labelSelectedDrivesInfo = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.imageListBoxControl1 = new DevExpress.XtraEditors.ImageListBoxControl();
            this.driveBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.completionWizardPage1 = new DevExpress.XtraWizard.CompletionWizardPage();
            this.hyperLinkObrotia = new DevExpress.XtraEditors.HyperLinkEdit();
            this.labelForMoreInformation = new DevExpress.XtraEditors.LabelControl();
            this.labelNotRegistered = new DevExpress.XtraEditors.LabelControl();
            this.labelValidationResponse = new DevExpress.XtraEditors.LabelControl();
            this.pictureKeyValidationResponse = new System.Windows.Forms.PictureBox();
            this.labelResponseMail = new DevExpress.XtraEditors.LabelControl();
            this.checkNextTimeWizard = new DevExpress.XtraEditors.CheckEdit();
            this.fileShredderPage = new DevExpress.XtraWizard.WizardPage();
            this.pictureNopeIconChooseFileFirst = new DevExpress.XtraEditors.PictureEdit();
            this.labelChooseFileFirst = new DevExpress.XtraEditors.LabelControl();
            this.clearDeletionGridButton = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.fileAddButton = new DevExpress.XtraEditors.SimpleButton();
            this.gridFilesToDelete = new DevExpress.XtraGrid.GridControl();
            this.shredRowBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.gridViewFilesToDelete = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colfilename = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colstate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.shredderAlgorithmPage = new DevExpress.XtraWizard.WizardPage();
            this.pictureEdit7 = new DevExpress.XtraEditors.PictureEdit();
            this.labelAlgo1 = new DevExpress.XtraEditors.LabelControl();
            this.commandLink3 = new Vista_Api.CommandLink();
            this.commandLink6 = new Vista_Api.CommandLink();
            this.commandLink2 = new Vista_Api.CommandLink();
            this.commandLink5 = new Vista_Api.CommandLink();
            this.commandLink1 = new Vista_Api.CommandLink();
            this.commandLink4 = new Vista_Api.CommandLink();
            this.algorithm0 = new Vista_Api.CommandLink();
            this.algorithmInfoLabel = new DevExpress.XtraEditors.LabelControl();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.wizCon)).BeginInit();
            this.wizCon.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit5.Properties)).BeginInit();
            this.welcomeWizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit9.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.languageInfoBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit8.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioChooseTask.Properties)).BeginInit();
            this.restoreWizardPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageListBoxControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.driveBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.completionWizardPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkObrotia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureKeyValidationResponse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkNextTimeWizard.Properties)).BeginInit();
            this.fileShredderPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureNopeIconChooseFileFirst.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFilesToDelete)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.shredRowBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFilesToDelete)).BeginInit();
            this.shredderAlgorithmPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit7.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // wizCon
            // 
            this.wizCon.Controls.Add(this.pictureEdit6);
            this.wizCon.Controls.Add(this.pictureEdit5);
            this.wizCon.Controls.Add(this.welcomeWizardPage1);
            this.wizCon.Controls.Add(this.restoreWizardPage);
            this.wizCon.Controls.Add(this.completionWizardPage1);
            this.wizCon.Controls.Add(this.fileShredderPage);
            this.wizCon.Controls.Add(this.shredderAlgorithmPage);
            this.wizCon.LookAndFeel.SkinName = "iMaginary";
            this.wizCon.LookAndFeel.UseDefaultLookAndFeel = false;
            this.wizCon.Name = "wizCon";
            this.wizCon.Pages.AddRange(new DevExpress.XtraWizard.BaseWizardPage[] {
            this.welcomeWizardPage1,
            this.restoreWizardPage,
            this.fileShredderPage,
            this.shredderAlgorithmPage,
            this.completionWizardPage1});
            this.wizCon.Text = "Configure Action";
            this.wizCon.UseCancelButton = false;
            this.wizCon.WizardStyle = DevExpress.XtraWizard.WizardStyle.WizardAero;
            this.wizCon.SelectedPageChanging += new DevExpress.XtraWizard.WizardPageChangingEventHandler(this.wizardControl1_SelectedPageChanging);
            this.wizCon.FinishClick += new System.ComponentModel.CancelEventHandler(this.finishClicked);
            this.wizCon.Enter += new System.EventHandler(this.enterTheWizard);
            this.wizCon.CancelClick += new System.ComponentModel.CancelEventHandler(this.wizCon_CancelClick);
            // 
            // pictureEdit6
            // 
            this.pictureEdit6.EditValue = global::FileWing.Properties.Resources.Tasks;
            this.pictureEdit6.Location = new System.Drawing.Point(436, 40);
            this.pictureEdit6.Name = "pictureEdit6";
            this.pictureEdit6.Properties.AllowFocused = false;
            this.pictureEdit6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit6.Properties.ShowMenu = false;
            this.pictureEdit6.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pictureEdit6.Size = new System.Drawing.Size(58, 56);
            this.pictureEdit6.TabIndex = 39;
            this.pictureEdit6.Visible = false;
            // 
            // pictureEdit5
            // 
            this.pictureEdit5.EditValue = global::FileWing.Properties.Resources.filewing64;
            this.pictureEdit5.Location = new System.Drawing.Point(500, 40);
            this.pictureEdit5.Name = "pictureEdit5";
            this.pictureEdit5.Properties.AllowFocused = false;
            this.pictureEdit5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit5.Properties.ShowMenu = false;
            this.pictureEdit5.Size = new System.Drawing.Size(65, 56);
            this.pictureEdit5.TabIndex = 33;
            // 
            // welcomeWizardPage1
            // 
            this.welcomeWizardPage1.AllowCancel = false;
            this.welcomeWizardPage1.AllowNext = false;
            this.welcomeWizardPage1.Controls.Add(this.SelectExitWizard2);
            this.welcomeWizardPage1.Controls.Add(this.SelectDeletion1);
            this.welcomeWizardPage1.Controls.Add(this.pictureEdit3);
            this.welcomeWizardPage1.Controls.Add(this.pictureEdit9);
            this.welcomeWizardPage1.Controls.Add(this.SelectScanning0);
            this.welcomeWizardPage1.Controls.Add(this.languageComboWizard);
            this.welcomeWizardPage1.Controls.Add(this.pictureEdit8);
            this.welcomeWizardPage1.Controls.Add(this.pictureEdit2);
            this.welcomeWizardPage1.Controls.Add(this.radioChooseTask);
            this.welcomeWizardPage1.IntroductionText = "What would you like to do with FileWing?";
            this.welcomeWizardPage1.Name = "welcomeWizardPage1";
            this.welcomeWizardPage1.Size = new System.Drawing.Size(543, 369);
            this.welcomeWizardPage1.Text = "FileWing";
            // 
            // SelectExitWizard2
            // 
            this.SelectExitWizard2.BackColor = System.Drawing.Color.White;
            this.SelectExitWizard2.Description = "";
            this.SelectExitWizard2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.SelectExitWizard2.Location = new System.Drawing.Point(301, 301);
            this.SelectExitWizard2.Name = "SelectExitWizard2";
            this.SelectExitWizard2.Size = new System.Drawing.Size(213, 44);
            this.SelectExitWizard2.TabIndex = 17;
            this.SelectExitWizard2.TabStop = false;
            this.SelectExitWizard2.Text = "Exit Wizard";
            this.SelectExitWizard2.UseVisualStyleBackColor = true;
            this.SelectExitWizard2.Click += new System.EventHandler(this.SelectExit2_Click);
            // 
            // SelectDeletion1
            // 
            this.SelectDeletion1.BackColor = System.Drawing.Color.White;
            this.SelectDeletion1.Description = "Safely delete files so they can't be recovered";
            this.SelectDeletion1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.SelectDeletion1.Location = new System.Drawing.Point(139, 129);
            this.SelectDeletion1.Name = "SelectDeletion1";
            this.SelectDeletion1.Size = new System.Drawing.Size(375, 93);
            this.SelectDeletion1.TabIndex = 17;
            this.SelectDeletion1.TabStop = false;
            this.SelectDeletion1.Text = "Erase files";
            this.SelectDeletion1.UseVisualStyleBackColor = true;
            this.SelectDeletion1.Click += new System.EventHandler(this.SelectDeletion1_Click);
            // 
            // pictureEdit3
            // 
            this.pictureEdit3.EditValue = global::FileWing.Properties.Resources.nukeeimer;
            this.pictureEdit3.Location = new System.Drawing.Point(28, 129);
            this.pictureEdit3.Name = "pictureEdit3";
            this.pictureEdit3.Properties.AllowFocused = false;
            this.pictureEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit3.Properties.ShowMenu = false;
            this.pictureEdit3.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pictureEdit3.Size = new System.Drawing.Size(114, 93);
            this.pictureEdit3.TabIndex = 3;
            // 
            // pictureEdit9
            // 
            this.pictureEdit9.EditValue = global::FileWing.Properties.Resources.user;
            this.pictureEdit9.Location = new System.Drawing.Point(164, 277);
            this.pictureEdit9.Name = "pictureEdit9";
            this.pictureEdit9.Properties.AllowFocused = false;
            this.pictureEdit9.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit9.Properties.ShowMenu = false;
            this.pictureEdit9.Size = new System.Drawing.Size(73, 77);
            this.pictureEdit9.TabIndex = 18;
            // 
            // SelectScanning0
            // 
            this.SelectScanning0.BackColor = System.Drawing.Color.White;
            this.SelectScanning0.Description = "Find deleted files to restore";
            this.SelectScanning0.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.SelectScanning0.Location = new System.Drawing.Point(139, 9);
            this.SelectScanning0.Name = "SelectScanning0";
            this.SelectScanning0.Size = new System.Drawing.Size(375, 93);
            this.SelectScanning0.TabIndex = 17;
            this.SelectScanning0.TabStop = false;
            this.SelectScanning0.Text = "Scan Disks";
            this.SelectScanning0.UseVisualStyleBackColor = true;
            this.SelectScanning0.Click += new System.EventHandler(this.SelectScanning0_Click);
            // 
            // languageComboWizard
            // 
            this.languageComboWizard.DataSource = this.languageInfoBindingSource;
            this.languageComboWizard.DisplayMember = "LanguageName";
            this.languageComboWizard.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languageComboWizard.FormattingEnabled = true;
            this.languageComboWizard.Location = new System.Drawing.Point(44, 247);
            this.languageComboWizard.Name = "languageComboWizard";
            this.languageComboWizard.Size = new System.Drawing.Size(121, 21);
            this.languageComboWizard.TabIndex = 15;
            this.languageComboWizard.ValueMember = "LanguageId";
            this.languageComboWizard.SelectedIndexChanged += new System.EventHandler(this.languageSelectionWizardChanged);
            // 
            // languageInfoBindingSource
            // 
            this.languageInfoBindingSource.DataSource = typeof(AbFlexTrans.LanguageInfo);
            // 
            // pictureEdit8
            // 
            this.pictureEdit8.EditValue = global::FileWing.Properties.Resources.Inner_Effect_Grey;
            this.pictureEdit8.Location = new System.Drawing.Point(3, 165);
            this.pictureEdit8.Name = "pictureEdit8";
            this.pictureEdit8.Properties.AllowFocused = false;
            this.pictureEdit8.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit8.Properties.ShowMenu = false;
            this.pictureEdit8.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pictureEdit8.Size = new System.Drawing.Size(206, 152);
            this.pictureEdit8.TabIndex = 16;
            // 
            // pictureEdit2
            // 
            this.pictureEdit2.EditValue = global::FileWing.Properties.Resources.AnalyzeHardDrive;
            this.pictureEdit2.Location = new System.Drawing.Point(28, 9);
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit2.Properties.AllowFocused = false;
            this.pictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit2.Properties.ShowMenu = false;
            this.pictureEdit2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pictureEdit2.Size = new System.Drawing.Size(114, 94);
            this.pictureEdit2.TabIndex = 5;
            // 
            // radioChooseTask
            // 
            this.radioChooseTask.EditValue = 2;
            this.radioChooseTask.Location = new System.Drawing.Point(301, 258);
            this.radioChooseTask.Name = "radioChooseTask";
            this.radioChooseTask.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.radioChooseTask.Properties.Appearance.ForeColor = System.Drawing.Color.SteelBlue;
            this.radioChooseTask.Properties.Appearance.Options.UseFont = true;
            this.radioChooseTask.Properties.Appearance.Options.UseForeColor = true;
            this.radioChooseTask.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.radioChooseTask.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Find deleted files to restore"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Erase files"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(2, "Just let me try out the program a bit")});
            this.radioChooseTask.Size = new System.Drawing.Size(34, 87);
            this.radioChooseTask.TabIndex = 0;
            this.radioChooseTask.Visible = false;
            // 
            // restoreWizardPage
            // 
            this.restoreWizardPage.AllowCancel = false;
            this.restoreWizardPage.Controls.Add(this.labelSelectedDrivesInfo);
            this.restoreWizardPage.Controls.Add(this.pictureEdit1);
            this.restoreWizardPage.Controls.Add(this.imageListBoxControl1);
            this.restoreWizardPage.DescriptionText = "Choose the drive that will be searched for restorable files.";
            this.restoreWizardPage.Name = "restoreWizardPage";
            this.restoreWizardPage.Size = new System.Drawing.Size(543, 369);
            this.restoreWizardPage.Text = "Choose Drive";
            // 
            // labelSelectedDrivesInfo
            // 
            this.labelSelectedDrivesInfo.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelSelectedDrivesInfo.Appearance.Options.UseFont = true;
            this.labelSelectedDrivesInfo.Appearance.Options.UseTextOptions = true;
            this.labelSelectedDrivesInfo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelSelectedDrivesInfo.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelSelectedDrivesInfo.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Horizontal;
            this.labelSelectedDrivesInfo.Location = new System.Drawing.Point(87, 253);
            this.labelSelectedDrivesInfo.MinimumSize = new System.Drawing.Size(300, 80);
            this.labelSelectedDrivesInfo.Name = "labelSelectedDrivesInfo";
            this.labelSelectedDrivesInfo.Size = new System.Drawing.Size(355, 80);
            this.labelSelectedDrivesInfo.TabIndex = 3;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = global::FileWing.Properties.Resources.AnalyzeHardDrive;
            this.pictureEdit1.Location = new System.Drawing.Point(184, 15);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.AllowFocused = false;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.ShowMenu = false;
            this.pictureEdit1.Size = new System.Drawing.Size(357, 215);
            this.pictureEdit1.TabIndex = 2;
            // 
            // imageListBoxControl1
            // 
            this.imageListBoxControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.imageListBoxControl1.Appearance.ForeColor = System.Drawing.Color.CornflowerBlue;
            this.imageListBoxControl1.Appearance.Options.UseFont = true;
            this.imageListBoxControl1.Appearance.Options.UseForeColor = true;
            this.imageListBoxControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.imageListBoxControl1.DataSource = this.driveBindingSource;
            this.imageListBoxControl1.DisplayMember = "DisplayDriveLetter";
            this.imageListBoxControl1.HotTrackSelectMode = DevExpress.XtraEditors.HotTrackSelectMode.SelectItemOnHotTrackEx;
            this.imageListBoxControl1.ImageIndexMember = "0";
            this.imageListBoxControl1.ImageList = this.imageCollection1;
            this.imageListBoxControl1.ItemHeight = 32;
            this.imageListBoxControl1.Location = new System.Drawing.Point(3, 15);
            this.imageListBoxControl1.Name = "imageListBoxControl1";
            this.imageListBoxControl1.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.imageListBoxControl1.Size = new System.Drawing.Size(149, 215);
            this.imageListBoxControl1.TabIndex = 1;
            this.imageListBoxControl1.ValueMember = "DriveLetter";
            this.imageListBoxControl1.SelectedIndexChanged += new System.EventHandler(this.refreshSelectedDrivesLabel);
            // 
            // driveBindingSource
            // 
            this.driveBindingSource.DataSource = typeof(Drive);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            // 
            // completionWizardPage1
            // 
            this.completionWizardPage1.AllowCancel = false;
            this.completionWizardPage1.AllowNext = false;
            this.completionWizardPage1.Controls.Add(this.hyperLinkObrotia);
            this.completionWizardPage1.Controls.Add(this.labelForMoreInformation);
            this.completionWizardPage1.Controls.Add(this.labelNotRegistered);
            this.completionWizardPage1.Controls.Add(this.labelValidationResponse);
            this.completionWizardPage1.Controls.Add(this.pictureKeyValidationResponse);
            this.completionWizardPage1.Controls.Add(this.labelResponseMail);
            this.completionWizardPage1.Controls.Add(this.checkNextTimeWizard);
            this.completionWizardPage1.FinishText = "You'll need to provide a valid e-mail-adress and your name to make this free program work. You'll get a newsletter containing an unregister-link if you don't want to recieve it.";
            this.completionWizardPage1.Margin = new System.Windows.Forms.Padding(3, 20, 3, 3);
            this.completionWizardPage1.Name = "completionWizardPage1";
            this.completionWizardPage1.ProceedText = "";
            this.completionWizardPage1.Size = new System.Drawing.Size(543, 369);
            this.completionWizardPage1.Text = "Task Set";
            // 
            // hyperLinkObrotia
            // 
            this.hyperLinkObrotia.Cursor = System.Windows.Forms.Cursors.Hand;
            this.hyperLinkObrotia.EditValue = "http://www.vendor.example";
            this.hyperLinkObrotia.Location = new System.Drawing.Point(4, 174);
            this.hyperLinkObrotia.Name = "hyperLinkObrotia";
            this.hyperLinkObrotia.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperLinkObrotia.Properties.LinkColor = System.Drawing.Color.Blue;
            this.hyperLinkObrotia.Size = new System.Drawing.Size(170, 18);
            this.hyperLinkObrotia.TabIndex = 8;
            // 
            // labelForMoreInformation
            // 
            this.labelForMoreInformation.AllowHtmlString = true;
            this.labelForMoreInformation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelForMoreInformation.Location = new System.Drawing.Point(6, 153);
            this.labelForMoreInformation.Name = "labelForMoreInformation";
            this.labelForMoreInformation.Size = new System.Drawing.Size(515, 14);
            this.labelForMoreInformation.TabIndex = 7;
            this.labelForMoreInformation.Text = "For more information, please visit:";
            // 
            // labelNotRegistered
            // 
            this.labelNotRegistered.AllowHtmlString = true;
            this.labelNotRegistered.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelNotRegistered.Location = new System.Drawing.Point(4, 30);
            this.labelNotRegistered.Name = "labelNotRegistered";
            this.labelNotRegistered.Size = new System.Drawing.Size(515, 28);
            this.labelNotRegistered.TabIndex = 7;
            this.labelNotRegistered.Text = "Not Registered commentNot Registered commentNot Registered commentNot Registered commentNot Registered commentNot Registered commentNot Registered commentNot Registered comment";
            // 
            // labelValidationResponse
            // 
            this.labelValidationResponse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelValidationResponse.Location = new System.Drawing.Point(22, 332);
            this.labelValidationResponse.Name = "labelValidationResponse";
            this.labelValidationResponse.Size = new System.Drawing.Size(0, 13);
            this.labelValidationResponse.TabIndex = 6;
            // 
            // pictureKeyValidationResponse
            // 
            this.pictureKeyValidationResponse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pictureKeyValidationResponse.Location = new System.Drawing.Point(3, 330);
            this.pictureKeyValidationResponse.Name = "pictureKeyValidationResponse";
            this.pictureKeyValidationResponse.Size = new System.Drawing.Size(16, 16);
            this.pictureKeyValidationResponse.TabIndex = 5;
            this.pictureKeyValidationResponse.TabStop = false;
            // 
            // labelResponseMail
            // 
            this.labelResponseMail.Location = new System.Drawing.Point(173, 107);
            this.labelResponseMail.Name = "labelResponseMail";
            this.labelResponseMail.Size = new System.Drawing.Size(0, 13);
            this.labelResponseMail.TabIndex = 4;
            // 
            // checkNextTimeWizard
            // 
            this.checkNextTimeWizard.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.checkNextTimeWizard.EditValue = true;
            this.checkNextTimeWizard.Location = new System.Drawing.Point(387, 346);
            this.checkNextTimeWizard.Name = "checkNextTimeWizard";
            this.checkNextTimeWizard.Properties.Caption = "Show this wizard on start";
            this.checkNextTimeWizard.Size = new System.Drawing.Size(153, 18);
            this.checkNextTimeWizard.TabIndex = 0;
            this.checkNextTimeWizard.TabStop = false;
            this.checkNextTimeWizard.CheckedChanged += new System.EventHandler(this.checkNextTimeWizard_CheckedChanged);
            // 
            // fileShredderPage
            // 
            this.fileShredderPage.AllowCancel = false;
            this.fileShredderPage.AllowNext = false;
            this.fileShredderPage.Controls.Add(this.pictureNopeIconChooseFileFirst);
            this.fileShredderPage.Controls.Add(this.labelChooseFileFirst);
            this.fileShredderPage.Controls.Add(this.clearDeletionGridButton);
            this.fileShredderPage.Controls.Add(this.simpleButton1);
            this.fileShredderPage.Controls.Add(this.fileAddButton);
            this.fileShredderPage.Controls.Add(this.gridFilesToDelete);
            this.fileShredderPage.DescriptionText = "Choose at least one file or folder that you want to delete. The file will not be restorable.";
            this.fileShredderPage.Name = "fileShredderPage";
            this.fileShredderPage.Size = new System.Drawing.Size(543, 369);
            this.fileShredderPage.Text = "Choose files to delete";
            // 
            // pictureNopeIconChooseFileFirst
            // 
            this.pictureNopeIconChooseFileFirst.EditValue = global::FileWing.Properties.Resources.nopeicon;
            this.pictureNopeIconChooseFileFirst.Location = new System.Drawing.Point(355, 318);
            this.pictureNopeIconChooseFileFirst.Name = "pictureNopeIconChooseFileFirst";
            this.pictureNopeIconChooseFileFirst.Properties.AllowFocused = false;
            this.pictureNopeIconChooseFileFirst.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureNopeIconChooseFileFirst.Size = new System.Drawing.Size(22, 23);
            this.pictureNopeIconChooseFileFirst.TabIndex = 7;
            // 
            // labelChooseFileFirst
            // 
            this.labelChooseFileFirst.Appearance.Options.UseTextOptions = true;
            this.labelChooseFileFirst.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.labelChooseFileFirst.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Top;
            this.labelChooseFileFirst.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.labelChooseFileFirst.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelChooseFileFirst.Location = new System.Drawing.Point(383, 318);
            this.labelChooseFileFirst.MaximumSize = new System.Drawing.Size(138, 30);
            this.labelChooseFileFirst.MinimumSize = new System.Drawing.Size(138, 30);
            this.labelChooseFileFirst.Name = "labelChooseFileFirst";
            this.labelChooseFileFirst.Size = new System.Drawing.Size(138, 30);
            this.labelChooseFileFirst.TabIndex = 6;
            this.labelChooseFileFirst.Text = "labelControl1";
            // 
            // clearDeletionGridButton
            // 
            this.clearDeletionGridButton.Location = new System.Drawing.Point(267, 318);
            this.clearDeletionGridButton.Name = "clearDeletionGridButton";
            this.clearDeletionGridButton.Size = new System.Drawing.Size(82, 23);
            this.clearDeletionGridButton.TabIndex = 5;
            this.clearDeletionGridButton.Text = "Clear List";
            this.clearDeletionGridButton.Click += new System.EventHandler(this.clearDeletionGridButton_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(124, 318);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(137, 23);
            this.simpleButton1.TabIndex = 3;
            this.simpleButton1.Text = "add folder";
            this.simpleButton1.Click += new System.EventHandler(this.addFolderClick);
            // 
            // fileAddButton
            // 
            this.fileAddButton.Location = new System.Drawing.Point(3, 318);
            this.fileAddButton.Name = "fileAddButton";
            this.fileAddButton.Size = new System.Drawing.Size(115, 23);
            this.fileAddButton.TabIndex = 3;
            this.fileAddButton.Text = "add files to delete";
            this.fileAddButton.Click += new System.EventHandler(this.fileAddButton_Click);
            // 
            // gridFilesToDelete
            // 
            this.gridFilesToDelete.DataSource = this.shredRowBindingSource;
            this.gridFilesToDelete.Location = new System.Drawing.Point(0, 17);
            this.gridFilesToDelete.LookAndFeel.SkinName = "Blue";
            this.gridFilesToDelete.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridFilesToDelete.MainView = this.gridViewFilesToDelete;
            this.gridFilesToDelete.Name = "gridFilesToDelete";
            this.gridFilesToDelete.Size = new System.Drawing.Size(524, 284);
            this.gridFilesToDelete.TabIndex = 2;
            this.gridFilesToDelete.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewFilesToDelete});
            // 
            // shredRowBindingSource
            // 
            this.shredRowBindingSource.DataSource = typeof(ShredRow);
            // 
            // gridViewFilesToDelete
            // 
            this.gridViewFilesToDelete.Appearance.Empty.Image = global::FileWing.Properties.Resources.smallDeleteBackground;
            this.gridViewFilesToDelete.Appearance.Empty.Options.UseImage = true;
            this.gridViewFilesToDelete.Appearance.EvenRow.BackColor = System.Drawing.Color.MistyRose;
            this.gridViewFilesToDelete.Appearance.EvenRow.BackColor2 = System.Drawing.Color.WhiteSmoke;
            this.gridViewFilesToDelete.Appearance.EvenRow.Options.UseBackColor = true;
            this.gridViewFilesToDelete.Appearance.OddRow.BackColor = System.Drawing.Color.White;
            this.gridViewFilesToDelete.Appearance.OddRow.BackColor2 = System.Drawing.Color.FromArgb(255, 192, 192);
            this.gridViewFilesToDelete.Appearance.OddRow.Options.UseBackColor = true;
            this.gridViewFilesToDelete.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colfilename,
            this.colstate});
            this.gridViewFilesToDelete.GridControl = this.gridFilesToDelete;
            this.gridViewFilesToDelete.Name = "gridViewFilesToDelete";
            this.gridViewFilesToDelete.OptionsBehavior.Editable = false;
            this.gridViewFilesToDelete.OptionsView.EnableAppearanceEvenRow = true;
            this.gridViewFilesToDelete.OptionsView.EnableAppearanceOddRow = true;
            this.gridViewFilesToDelete.OptionsView.ShowGroupPanel = false;
            this.gridViewFilesToDelete.OptionsView.ShowIndicator = false;
            this.gridViewFilesToDelete.RowCountChanged += new System.EventHandler(this.gridFilesToDeleteChanged);
            // 
            // colfilename
            // 
            this.colfilename.FieldName = "filename";
            this.colfilename.Name = "colfilename";
            this.colfilename.Visible = true;
            this.colfilename.VisibleIndex = 0;
            this.colfilename.Width = 625;
            // 
            // colstate
            // 
            this.colstate.FieldName = "state";
            this.colstate.Name = "colstate";
            this.colstate.Visible = true;
            this.colstate.VisibleIndex = 1;
            this.colstate.Width = 250;
            // 
            // shredderAlgorithmPage
            // 
            this.shredderAlgorithmPage.AllowCancel = false;
            this.shredderAlgorithmPage.Controls.Add(this.pictureEdit7);
            this.shredderAlgorithmPage.Controls.Add(this.labelAlgo1);
            this.shredderAlgorithmPage.Controls.Add(this.commandLink3);
            this.shredderAlgorithmPage.Controls.Add(this.commandLink6);
            this.shredderAlgorithmPage.Controls.Add(this.commandLink2);
            this.shredderAlgorithmPage.Controls.Add(this.commandLink5);
            this.shredderAlgorithmPage.Controls.Add(this.commandLink1);
            this.shredderAlgorithmPage.Controls.Add(this.commandLink4);
            this.shredderAlgorithmPage.Controls.Add(this.algorithm0);
            this.shredderAlgorithmPage.Controls.Add(this.algorithmInfoLabel);
            this.shredderAlgorithmPage.DescriptionText = "Choose the algorithm that gets used to delete the files";
            this.shredderAlgorithmPage.Name = "shredderAlgorithmPage";
            this.shredderAlgorithmPage.Size = new System.Drawing.Size(543, 369);
            this.shredderAlgorithmPage.Text = "Deletion Algorithm";
            // 
            // pictureEdit7
            // 
            this.pictureEdit7.EditValue = global::FileWing.Properties.Resources.nukeeimer;
            this.pictureEdit7.Location = new System.Drawing.Point(296, 231);
            this.pictureEdit7.Name = "pictureEdit7";
            this.pictureEdit7.Properties.AllowFocused = false;
            this.pictureEdit7.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit7.Properties.ShowMenu = false;
            this.pictureEdit7.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.pictureEdit7.Size = new System.Drawing.Size(231, 78);
            this.pictureEdit7.TabIndex = 12;
            // 
            // labelAlgo1
            // 
            this.labelAlgo1.Appearance.Font = new System.Drawing.Font("Tahoma", 10.25F);
            this.labelAlgo1.Appearance.ForeColor = System.Drawing.Color.MidnightBlue;
            this.labelAlgo1.Appearance.Options.UseFont = true;
            this.labelAlgo1.Appearance.Options.UseForeColor = true;
            this.labelAlgo1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelAlgo1.LineOrientation = DevExpress.XtraEditors.LabelLineOrientation.Vertical;
            this.labelAlgo1.Location = new System.Drawing.Point(15, 304);
            this.labelAlgo1.MinimumSize = new System.Drawing.Size(0, 50);
            this.labelAlgo1.Name = "labelAlgo1";
            this.labelAlgo1.Size = new System.Drawing.Size(509, 50);
            this.labelAlgo1.TabIndex = 1;
            this.labelAlgo1.Text = "labelControl1";
            // 
            // commandLink3
            // 
            this.commandLink3.BackColor = System.Drawing.Color.White;
            this.commandLink3.Description = "Medium speed, pretty safe";
            this.commandLink3.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLink3.Location = new System.Drawing.Point(0, 231);
            this.commandLink3.Name = "commandLink3";
            this.commandLink3.Size = new System.Drawing.Size(240, 70);
            this.commandLink3.TabIndex = 11;
            this.commandLink3.TabStop = false;
            this.commandLink3.Text = "DoD (ECE)";
            this.commandLink3.UseVisualStyleBackColor = true;
            this.commandLink3.Click += new System.EventHandler(this.commandLink3_Click);
            this.commandLink3.MouseHover += new System.EventHandler(this.commandLink3_MouseHover);
            // 
            // commandLink6
            // 
            this.commandLink6.BackColor = System.Drawing.Color.White;
            this.commandLink6.Description = "Extremely slow and extremely safe";
            this.commandLink6.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLink6.Location = new System.Drawing.Point(284, 154);
            this.commandLink6.Name = "commandLink6";
            this.commandLink6.Size = new System.Drawing.Size(240, 70);
            this.commandLink6.TabIndex = 11;
            this.commandLink6.TabStop = false;
            this.commandLink6.Text = "Peter Gutmann";
            this.commandLink6.UseVisualStyleBackColor = true;
            this.commandLink6.Click += new System.EventHandler(this.commandLink6_Click);
            this.commandLink6.MouseHover += new System.EventHandler(this.commandLink6_MouseHover);
            // 
            // commandLink2
            // 
            this.commandLink2.BackColor = System.Drawing.Color.White;
            this.commandLink2.Description = "Medium speed and safeness";
            this.commandLink2.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLink2.Location = new System.Drawing.Point(3, 155);
            this.commandLink2.Name = "commandLink2";
            this.commandLink2.Size = new System.Drawing.Size(240, 70);
            this.commandLink2.TabIndex = 11;
            this.commandLink2.TabStop = false;
            this.commandLink2.Text = "DoD (E)";
            this.commandLink2.UseVisualStyleBackColor = true;
            this.commandLink2.Click += new System.EventHandler(this.commandLink2_Click);
            this.commandLink2.MouseHover += new System.EventHandler(this.commandLink2_MouseHover);
            // 
            // commandLink5
            // 
            this.commandLink5.BackColor = System.Drawing.Color.White;
            this.commandLink5.Description = "Slow but safe";
            this.commandLink5.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLink5.Location = new System.Drawing.Point(284, 78);
            this.commandLink5.Name = "commandLink5";
            this.commandLink5.Size = new System.Drawing.Size(240, 70);
            this.commandLink5.TabIndex = 11;
            this.commandLink5.TabStop = false;
            this.commandLink5.Text = "VSITR";
            this.commandLink5.UseVisualStyleBackColor = true;
            this.commandLink5.Click += new System.EventHandler(this.commandLink5_Click);
            this.commandLink5.MouseHover += new System.EventHandler(this.commandLink5_MouseHover);
            // 
            // commandLink1
            // 
            this.commandLink1.BackColor = System.Drawing.Color.White;
            this.commandLink1.Description = "Quick but not too safe";
            this.commandLink1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLink1.Location = new System.Drawing.Point(3, 79);
            this.commandLink1.Name = "commandLink1";
            this.commandLink1.Size = new System.Drawing.Size(240, 70);
            this.commandLink1.TabIndex = 11;
            this.commandLink1.TabStop = false;
            this.commandLink1.Text = "GOST";
            this.commandLink1.UseVisualStyleBackColor = true;
            this.commandLink1.Click += new System.EventHandler(this.commandLink1_Click);
            this.commandLink1.MouseHover += new System.EventHandler(this.commandLink1_MouseHover);
            // 
            // commandLink4
            // 
            this.commandLink4.BackColor = System.Drawing.Color.White;
            this.commandLink4.Description = "Medium speed, pretty safe";
            this.commandLink4.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.commandLink4.Location = new System.Drawing.Point(284, 3);
            this.commandLink4.Name = "commandLink4";
            this.commandLink4.Size = new System.Drawing.Size(240, 70);
            this.commandLink4.TabIndex = 11;
            this.commandLink4.TabStop = false;
            this.commandLink4.Text = "Bruce Schneider";
            this.commandLink4.UseVisualStyleBackColor = true;
            this.commandLink4.Click += new System.EventHandler(this.commandLink4_Click);
            this.commandLink4.MouseHover += new System.EventHandler(this.commandLink4_MouseHover);
            // 
            // algorithm0
            // 
            this.algorithm0.BackColor = System.Drawing.Color.White;
            this.algorithm0.Description = "Very fast, but unsafe";
            this.algorithm0.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.algorithm0.Location = new System.Drawing.Point(3, 3);
            this.algorithm0.Name = "algorithm0";
            this.algorithm0.Size = new System.Drawing.Size(240, 70);
            this.algorithm0.TabIndex = 11;
            this.algorithm0.TabStop = false;
            this.algorithm0.Text = "Quick Deletion";
            this.algorithm0.UseVisualStyleBackColor = true;
            this.algorithm0.Click += new System.EventHandler(this.algorithm0_Click);
            this.algorithm0.MouseHover += new System.EventHandler(this.algorithm0_MouseHover);
            // 
            // algorithmInfoLabel
            // 
            this.algorithmInfoLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 10.25F);
            this.algorithmInfoLabel.Appearance.Options.UseFont = true;
            this.algorithmInfoLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.algorithmInfoLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.algorithmInfoLabel.Location = new System.Drawing.Point(213, -25);
            this.algorithmInfoLabel.MaximumSize = new System.Drawing.Size(330, 122);
            this.algorithmInfoLabel.Name = "algorithmInfoLabel";
            this.algorithmInfoLabel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this.algorithmInfoLabel.Size = new System.Drawing.Size(306, 17);
            this.algorithmInfoLabel.TabIndex = 9;
            this.algorithmInfoLabel.Text = "Description of the deletion method";
            // 
            // WizardForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(603, 531);
            this.ControlBox = false;
            this.Controls.Add(this.wizCon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.SkinName = "iMaginary";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WizardForm";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wizard";
            ((System.ComponentModel.ISupportInitialize)(this.wizCon)).EndInit();
            this.wizCon.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit5.Properties)).EndInit();
            this.welcomeWizardPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit9.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.languageInfoBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit8.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioChooseTask.Properties)).EndInit();
            this.restoreWizardPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageListBoxControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.driveBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.completionWizardPage1.ResumeLayout(false);
            this.completionWizardPage1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hyperLinkObrotia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureKeyValidationResponse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkNextTimeWizard.Properties)).EndInit();
            this.fileShredderPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureNopeIconChooseFileFirst.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFilesToDelete)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.shredRowBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewFilesToDelete)).EndInit();
            this.shredderAlgorithmPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit7.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
