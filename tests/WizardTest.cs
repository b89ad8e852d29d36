/*
 * Checks the startup wizard shown over the main window: the erase task with a chosen folder and
 * shred method, the scan task without a drive, a folder with no files, and clearing the file list.
 * ShowWizard opens the wizard modeless and waits until its language combo box has a data source.
 * The folder tests build a folder on the first drive whose files hold their own names. The erase
 * test runs the wizard modally so that Modal steps can drive the dialogs it opens.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using NUnit.Framework;

namespace FileWing.Tests
{
    [TestFixture]
    public class WizardTest : ProgramTest
    {
        [DllImport("libc")]
        private static extern int symlink(string target, string link);

        private WizardForm ShowWizard()
        {
            WizardForm wizard = new WizardForm(false, false);
            wizard.Show(view);
            WaitFor(() => Entered(wizard));
            return wizard;
        }

        private static bool Entered(Form wizard)
        {
            // A form counts as an entered wizard once its language combo box is bound; any other
            // form on top gives false.
            return wizard is WizardForm && Get<ComboBox>(wizard, "languageComboWizard").DataSource != null;
        }

        private string Folder(params string[] files)
        {
            string folder = Path.Combine(Drive1, "folder");
            // The sub folder is always made, so even Folder() with no files gives a folder holding
            // one empty sub folder.
            Directory.CreateDirectory(Path.Combine(folder, "sub"));
            foreach (string file in files)
                File.WriteAllText(Path.Combine(folder, file), file);
            return folder;
        }

        [Test]
        public void EraseTaskShredsTheChosenFolderWithTheChosenMethod()
        {
            string folder = Folder("a.txt", "sub/b.txt");
            File.WriteAllText(Path.Combine(Drive2, "c.txt"), "c");
            // The link points to the second drive, whose c.txt must survive, and only the two real
            // files may be listed for shredding.
            symlink(Drive2, Path.Combine(folder, "link"));

            Modal(() => new WizardForm(false, false).ShowDialog(view),
                top => Entered(top) && Post(top, () => Click(top, "SelectDeletion1")),
                top =>
                {
                    // Clicking SelectDeletion1 must select task index 1 in radioChooseTask.
                    Assert.AreEqual(1, ((WizardForm)top).radioChooseTask.SelectedIndex);
                    return Post(top, () => Click(top, "simpleButton1"));
                },
                PickFolder("folderBrowserDialog1", folder),
                top =>
                {
                    Assert.IsTrue(Get<WizardPage>(top, "fileShredderPage").AllowNext);
                    // Unchecking this box must store WizardOnStartup as false, which is checked at
                    // the end.
                    Get<CheckEdit>(top, "checkNextTimeWizard").Checked = false;
                    return Post(top, () => Press(top, "next"));
                },
                top => Post(top, () => Click(top, "commandLink6")),
                CloseRegistration,
                top => Post(top, () => Press(top, "next")));

            // After the wizard, the view shows the delete-files panel with the folder's two files
            // listed.
            Assert.IsTrue(Get<Control>(view, "panelDeleteFiles").Visible);
            Assert.AreEqual(2, view.shredRowBindingSource.Count);
            WaitFor(() => !File.Exists(Path.Combine(folder, "a.txt")) && !File.Exists(Path.Combine(folder, "sub/b.txt")));
            Assert.AreEqual("c", File.ReadAllText(Path.Combine(Drive2, "c.txt")));
            Assert.AreEqual(6, Model.selectedDeletionAlgorithm);
            Assert.IsFalse(Model.settingsKeeper.GetValue("WizardOnStartup", true));
        }

        [Test]
        public void ScanTaskWithoutDriveCountsAsCancelled()
        {
            WizardForm wizard = ShowWizard();
            Click(wizard, "SelectScanning0");
            ImageListBoxControl drives = Get<ImageListBoxControl>(wizard, "imageListBoxControl1");
            // Entering the scan task selects exactly one drive. Deselecting it disables Next and
            // shows the no-drive text, and setTaskForView then marks the wizard as cancelled.
            Assert.AreEqual(1, drives.SelectedIndices.Count);
            drives.SetSelected(0, false);

            Assert.IsFalse(Get<WizardPage>(wizard, "restoreWizardPage").AllowNext);
            Assert.AreEqual("No drive selected", Get<LabelControl>(wizard, "labelSelectedDrivesInfo").Text);
            wizard.setTaskForView();
            Assert.IsTrue(wizard.cancelled);
            wizard.Close();
        }

        [Test]
        public void FolderWithoutFilesIsOfferedForDeletion()
        {
            string folder = Folder();
            WizardForm wizard = ShowWizard();
            Click(wizard, "SelectDeletion1");

            // The folder holds only an empty sub folder, and two message boxes follow, each
            // answered OK. Afterwards the folder is gone, nothing is listed and Next stays
            // disabled.
            Modal(() => Click(wizard, "simpleButton1"),
                PickFolder("folderBrowserDialog1", folder),
                Answer("OK"),
                Answer("OK"));

            Assert.IsFalse(Directory.Exists(folder));
            Assert.AreEqual(0, Get<BindingSource>(wizard, "shredRowBindingSource").Count);
            Assert.IsFalse(Get<WizardPage>(wizard, "fileShredderPage").AllowNext);
            wizard.Close();
        }

        [Test]
        public void ClearedListLeavesNothingToShred()
        {
            string folder = Folder("a.txt");
            WizardForm wizard = ShowWizard();
            Click(wizard, "SelectDeletion1");
            Modal(() => Click(wizard, "simpleButton1"), PickFolder("folderBrowserDialog1", folder));
            Assert.IsTrue(Get<WizardPage>(wizard, "fileShredderPage").AllowNext);

            // Clearing the wizard's grid must also empty the view's list and the model's
            // selection, and disable Next.
            Click(wizard, "clearDeletionGridButton");

            Assert.AreEqual(0, Get<BindingSource>(wizard, "shredRowBindingSource").Count);
            Assert.AreEqual(0, view.shredRowBindingSource.Count);
            Assert.AreEqual(0, Model.Instance.selectedDeletionRows.Count);
            Assert.IsFalse(Get<WizardPage>(wizard, "fileShredderPage").AllowNext);
            wizard.Close();
        }
    }
}
