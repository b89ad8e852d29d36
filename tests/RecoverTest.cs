/*
 * Exercises recovery of trashed files. Each test fakes trash entries on the first drive and scans
 * that drive through Controller.scanDrives. It then restores the rows found, either through the
 * recovery wizard or directly through a RestoreManager. Model.SelectedRecoveryPath decides where
 * files go: null sends them back to their original place, and a folder path sends them there. The
 * checks cover file contents, row states, the progress bar and summary label, name clashes in the
 * target folder, and entries from the home recycle bin.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using NUnit.Framework;

namespace FileWing.Tests
{
    [TestFixture]
    public class RecoverTest : ProgramTest
    {
        private string target;

        [SetUp]
        public void MakeTarget()
        {
            // Each test starts with an empty target folder and a null recovery path.
            // SelectedRecoveryPath is read through the type, so ProgramTest's reset of the Model
            // instance field does not clear it.
            target = Path.Combine(TestEnvironment.Root, "target");
            if (Directory.Exists(target))
                Directory.Delete(target, true);
            Directory.CreateDirectory(target);
            Model.SelectedRecoveryPath = null;
        }

        private List<Row> Scan(int expected)
        {
            // The drive is given in its Windows form with a trailing backslash, so /r/d1 becomes
            // \r\d1\.
            Model.Instance.drivesCopy = new List<string> { Listed(Drive1) + "\\" };
            Controller.scanDrives(Model.Instance.drivesCopy);
            BindingSource rows = Get<BindingSource>(view, "rowBindingSource");
            // The scan runs in the background, so rows are read only once the binding source holds
            // the expected count; a wrong count ends in WaitFor's timeout.
            WaitFor(() => rows.Count == expected);
            List<Row> list = new List<Row>();
            foreach (Row row in rows)
                list.Add(row);
            return list;
        }

        private void Restore(Row row)
        {
            // Restores exactly one row: the selection is replaced, and a fresh RestoreManager is
            // put into the view's restoreManager field before the run starts.
            Model.Instance.selectedRows.Clear();
            Model.Instance.selectedRows.Add(row);
            RestoreManager manager = new RestoreManager();
            typeof(View).GetField("restoreManager", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(view, manager);
            manager.restoreSelectedRowsThreaded();
            // Waits for the manager to finish with one file handled.
            // FailedRecoveryStillEndsTheProgress relies on a failed file also bringing
            // FilesFinished to 1.
            WaitFor(() => manager.finished && manager.FilesFinished == 1);
        }

        [Test]
        public void RecoveryWizardRestoresChosenFilesIntoFolder()
        {
            TrashOnDrive(Drive1, "a.txt", "alpha");
            TrashOnDrive(Drive1, "b.txt", "beta");
            Scan(2);
            GridControl grid = Get<GridControl>(view, "gridFoundFiles");
            // Both grid rows are selected so the wizard gets both files.
            grid.Rows[0].Selected = true;
            grid.Rows[1].Selected = true;

            // The wizard steps are: wait for it, go next, and click commandLink2, which opens the
            // folder dialog where the target is set. The last two pages are then passed with next.
            Modal(() => Click(view, "buttonRecover"),
                top => top is RecoveryWizardForm && Post(top, () => Press(top, "next")),
                top => Post(top, () => Click(top, "commandLink2")),
                PickFolder("folderBrowserDialog2", target),
                top => Post(top, () => Press(top, "next")),
                top => Post(top, () => Press(top, "next")));

            Label info = Get<Label>(view, "labelRecoverInfo");
            // The summary label is polled because restoring finishes after the modal wizard has
            // closed.
            WaitFor(() => info.Text == "2 files recovered");
            Assert.AreEqual("alpha", File.ReadAllText(Path.Combine(target, "a.txt")));
            Assert.AreEqual("beta", File.ReadAllText(Path.Combine(target, "b.txt")));
            foreach (Row row in Get<BindingSource>(view, "rowBindingSource"))
                Assert.AreEqual("Recovered", row.State);
        }

        [Test]
        public void RecoveryWithoutFolderRestoresToOriginalPlace()
        {
            TrashOnDrive(Drive1, "a.txt", "alpha");
            Restore(Scan(1)[0]);

            Assert.AreEqual("alpha", File.ReadAllText(Path.Combine(Drive1, "a.txt")));
        }

        [Test]
        public void FailedRecoveryStillEndsTheProgress()
        {
            // A trash entry without content gives a row that cannot be restored. The progress bar
            // must still reach 100, and the count must stay at 0.
            TrashOnDrive(Drive1, "gone.txt", null);
            Row row = Scan(1)[0];
            Restore(row);

            Assert.AreEqual(100, Get<ProgressBar>(view, "progressBarRecover").Value);
            Assert.AreEqual("0 files recovered", Get<Label>(view, "labelRecoverInfo").Text);
            Assert.AreNotEqual("Recovered", row.State);
            // A second restore of the same failed row, this time into a folder, must also finish,
            // or WaitFor fails.
            Model.SelectedRecoveryPath = target;
            Restore(row);
        }

        [Test]
        public void RecoveryIntoFolderKeepsFileOfTheSameName()
        {
            TrashOnDrive(Drive1, "a.txt", "alpha");
            Row row = Scan(1)[0];
            Model.SelectedRecoveryPath = target;
            Restore(row);
            // A file of the same name is put into the target before the second restore. The
            // restored file then gets " copy" before its extension, so a.txt becomes a copy.txt.
            File.WriteAllText(Path.Combine(target, "a.txt"), "first");
            Restore(row);

            Assert.AreEqual("first", File.ReadAllText(Path.Combine(target, "a.txt")));
            Assert.AreEqual("alpha", File.ReadAllText(Path.Combine(target, "a copy.txt")));
        }

        [Test]
        public void RecycleBinEntriesGoBackThroughTheShell()
        {
            // Restoring a recycle bin entry to its original place moves the file back onto the
            // drive and leaves no .trashinfo entry behind.
            TrashInRecycleBin(Drive1, "binned.txt", "binned");
            Row row = Scan(1)[0];
            Restore(row);
            Assert.AreEqual("binned", File.ReadAllText(Path.Combine(Drive1, "binned.txt")));
            Assert.AreEqual(0, Directory.GetFiles(Path.Combine(TestEnvironment.Root, "home/.local/share/Trash/info")).Length);

            // The entry is put back twice for restores into the folder. The second clashes with
            // the first and comes out as "Copy of binned.txt", a different naming from the " copy"
            // used for drive-trash restores.
            File.Delete(Path.Combine(Drive1, "binned.txt"));
            TrashInRecycleBin(Drive1, "binned.txt", "binned");
            Model.SelectedRecoveryPath = target;
            Restore(row);
            TrashInRecycleBin(Drive1, "binned.txt", "binned");
            Restore(row);
            Assert.AreEqual("binned", File.ReadAllText(Path.Combine(target, "binned.txt")));
            Assert.AreEqual("binned", File.ReadAllText(Path.Combine(target, "Copy of binned.txt")));
        }
    }
}
