/*
 * Checks scanning. The first test sets up entries in the first drive's own trash and in the home
 * recycle bin for both drives. It then drives the scan wizard opened from the main window, chooses
 * the first drive and inspects the rows found. The second test scans a missing drive and expects
 * the error tooltip and no rows.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using NUnit.Framework;

namespace FileWing.Tests
{
    [TestFixture]
    public class ScanTest : ProgramTest
    {
        [Test]
        public void ScanListsDeletedFilesAndRecycleBinEntriesOfTheDrive()
        {
            TrashOnDrive(Drive1, "kept.txt", "kept");
            TrashOnDrive(Drive1, "gone.txt", null);
            TrashInRecycleBin(Drive1, "binned.txt", "binned");
            TrashInRecycleBin(Drive2, "elsewhere.txt", "elsewhere");

            Modal(() => Click(view, "buttonScan"),
                top =>
                {
                    // The step waits until the wizard reaches the drive page. Going back from that
                    // page must be disallowed, and the first listed drive, which the later
                    // drivesCopy check expects to be the first drive, is selected.
                    if (Get<WizardControl>(top, "wizCon").SelectedPage != Get<WizardPage>(top, "restoreWizardPage"))
                        return false;
                    Assert.IsFalse(Get<WizardPage>(top, "restoreWizardPage").AllowBack);
                    Get<ImageListBoxControl>(top, "imageListBoxControl1").SetSelected(0, true);
                    return Post(top, () => Press(top, "next"));
                },
                CloseRegistration,
                top => Post(top, () => Press(top, "next")));

            BindingSource rows = Get<BindingSource>(view, "rowBindingSource");
            // Three rows are expected: both entries from the first drive's own trash, plus the one
            // recycle bin entry whose original path lies on that drive; elsewhere.txt is left out.
            WaitFor(() => rows.Count == 3);
            CollectionAssert.AreEqual(new[] { Listed(Drive1) + "\\" }, Model.Instance.drivesCopy);
            Dictionary<string, Row> byFile = new Dictionary<string, Row>();
            foreach (Row row in rows)
                byFile[row.File] = row;
            Row kept = byFile[Listed(Path.Combine(Drive1, "kept.txt"))];
            Row gone = byFile[Listed(Path.Combine(Drive1, "gone.txt"))];
            // Recycle bin rows are keyed with Path.Combine after Listed, so the separator before
            // the name is "/" on Unix: \r\d1/binned.txt, while drive-trash rows use "\"
            // throughout.
            Row binned = byFile[Path.Combine(Listed(Drive1), "binned.txt")];
            Assert.IsTrue(kept.Recoverable);
            Assert.AreEqual("Recoverable", kept.State);
            Assert.IsFalse(gone.Recoverable);
            Assert.AreEqual("Not recoverable", gone.State);
            Assert.IsTrue(binned.shellRecycleBinEntry);
            // A size of 6 is the length of the content "binned".
            Assert.AreEqual(6, binned.Size);
            Assert.AreEqual("In the recycle bin", binned.State);
        }

        [Test]
        public void FailedScanTellsTheUser()
        {
            // Removing the drive's folder makes the scan fail.
            Directory.Delete(Drive2);
            Controller.scanDrives(new List<string> { Listed(Drive2) + "\\" });

            WaitFor(() => TooltipText() == "The drive could not be scanned. The problem has been reported.");
            Assert.AreEqual(0, Get<BindingSource>(view, "rowBindingSource").Count);
        }
    }
}
