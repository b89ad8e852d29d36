/*
 * Checks the shred list of the main window. Each test switches the view to the delete-files
 * layout, adds files through the open-file dialog and runs the shred wizard modally. The view's
 * shredRowBindingSource and Model.Instance.selectedDeletionRows hold the list the wizard works on.
 * The tests check that every listed file is shredded, that rows already marked deleted are left
 * out, and that cancelling shreds nothing.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraWizard;
using NUnit.Framework;

namespace FileWing.Tests
{
    [TestFixture]
    public class ShredTest : ProgramTest
    {
        [SetUp]
        public void ShowDeleteFilesLayout()
        {
            // A left click on the delete-files menu label switches the view to that layout before
            // each test.
            view.menuItemClicked(view.deletedatalabel, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }

        private string AddFile(string name)
        {
            string file = Path.Combine(Drive1, name);
            // The file is written first and then picked in the open-file dialog, where PickFiles
            // types its quoted path into the editable combo box.
            File.WriteAllText(file, "secret " + name);
            Modal(() => Click(view, "buttonAddFiles"), PickFiles(file));
            return file;
        }

        [Test]
        public void ShredWizardShredsTheFilesOfTheList()
        {
            string first = AddFile("first.txt");
            string second = AddFile("second.txt");
            Assert.AreEqual(2, view.shredRowBindingSource.Count);

            // The steps leave the first page, click commandLink2, close the registration dialog
            // and press next to start shredding.
            Modal(() => Click(view, "buttonShred"),
                top => top is WizardForm && Post(top, () => Press(top, "next")),
                top => Post(top, () => Click(top, "commandLink2")),
                CloseRegistration,
                top => Post(top, () => Press(top, "next")));

            // Waits for the last row to be marked deleted. The chosen command link leaves
            // Model.selectedDeletionAlgorithm at 2.
            WaitFor(() => ((ShredRow)view.shredRowBindingSource[1]).deleted);
            Assert.AreEqual(2, Model.selectedDeletionAlgorithm);
            Assert.IsFalse(File.Exists(first));
            Assert.IsFalse(File.Exists(second));
            foreach (ShredRow row in view.shredRowBindingSource)
                Assert.AreEqual("Shredded", row.state);
        }

        [Test]
        public void ShredWizardLeavesOutShreddedRows()
        {
            // A row already marked deleted is put into both the view's list and the model's
            // selection, so the wizard has to filter it out.
            ShredRow done = new ShredRow();
            done.filename = Path.Combine(Drive1, "done.txt");
            done.deleted = true;
            view.shredRowBindingSource.Add(done);
            Model.Instance.selectedDeletionRows.Add(done);
            AddFile("new.txt");
            int listed = -1;

            Modal(() => Click(view, "buttonShred"),
                top =>
                {
                    // Once the shredder page is shown, the step reads how many rows the wizard
                    // lists and closes it without shredding. Only new.txt should be listed, and
                    // the model's selection must also end at one row.
                    if (!(top is WizardForm) || Get<WizardControl>(top, "wizCon").SelectedPage != Get<WizardPage>(top, "fileShredderPage"))
                        return false;
                    Assert.IsFalse(Get<WizardPage>(top, "fileShredderPage").AllowBack);
                    listed = Get<BindingSource>(top, "shredRowBindingSource").Count;
                    top.Close();
                    return true;
                });

            Assert.AreEqual(1, listed);
            Assert.AreEqual(1, Model.Instance.selectedDeletionRows.Count);
        }

        [Test]
        public void CancelledShredWizardShredsNothing()
        {
            string file = AddFile("kept.txt");

            Modal(() => Click(view, "buttonShred"),
                top => top is WizardForm && Post(top, () =>
                    {
                        // The cancel handler is called by reflection with the form as sender
                        // before the form closes. The file must survive, and its row must stay
                        // undeleted.
                        Call(top, "wizCon_CancelClick", top, new CancelEventArgs());
                        top.Close();
                    }));

            // One more pass of the message loop runs anything posted during closing before the
            // checks.
            Application.DoEvents();
            Assert.IsTrue(File.Exists(file));
            Assert.IsFalse(((ShredRow)view.shredRowBindingSource[0]).deleted);
        }
    }
}
