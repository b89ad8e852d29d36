/*
 * Checks the drive-wide tasks of the main window: shredding a drive's free space, stopping such a
 * run, formatting a drive, and a start refused because the drive is gone. ChooseDrive switches the
 * layout through a menu label, picks a drive in comboDrive by index and keeps a reference to the
 * status label. buttonStartVolume both starts and stops a run. The tests poll the status text
 * until the background work ends.
 */
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NUnit.Framework;

namespace FileWing.Tests
{
    [TestFixture]
    public class VolumeTest : ProgramTest
    {
        private Label status;

        private void ChooseDrive(Label menu, int drive)
        {
            // The tests treat combo box index 0 as the first drive and index 1 as the second.
            view.menuItemClicked(menu, new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
            Get<ComboBox>(view, "comboDrive").SelectedIndex = drive;
            status = Get<Label>(view, "labelStatus");
        }

        [Test]
        public void FreeSpaceShreddingLeavesFilesAndNoTemporaryFile()
        {
            File.WriteAllText(Path.Combine(Drive1, "keep.txt"), "keep");
            ChooseDrive(Get<LabelControl>(view, "shredfreespacelabel"), 0);
            Assert.AreEqual("The drive is ready to be shredded.", status.Text);

            Click(view, "buttonStartVolume");

            WaitFor(() => status.Text == "The free space of the drive has been shredded.");
            // Only keep.txt may remain on the drive, so no file made while filling the free space
            // may be left once the run ends.
            CollectionAssert.AreEqual(new[] { Path.Combine(Drive1, "keep.txt") }, Directory.GetFileSystemEntries(Drive1));
            Assert.AreEqual("keep", File.ReadAllText(Path.Combine(Drive1, "keep.txt")));
            Assert.AreEqual("Start", Get<Button>(view, "buttonStartVolume").Text);
        }

        [Test]
        public void StoppedRunEndsEarlyWithoutTemporaryFile()
        {
            ChooseDrive(Get<LabelControl>(view, "shredfreespacelabel"), 0);
            // With Gutman chosen, the run is stopped by a second click on the same button once the
            // progress bar has moved.
            Get<ComboBox>(view, "comboAlgorithm").SelectedItem = ShredderVolumeAPI.ShredderAlgo.Gutman;
            Click(view, "buttonStartVolume");
            WaitFor(() => Get<ProgressBar>(view, "progressBarVolume").Value > 0);

            Click(view, "buttonStartVolume");

            WaitFor(() => status.Text == "Ready.");
            // The drive is polled until it is empty again, so the stopped run must leave no file
            // behind.
            WaitFor(() => Directory.GetFileSystemEntries(Drive1).Length == 0);
            Assert.AreEqual("Start", Get<Button>(view, "buttonStartVolume").Text);
        }

        [Test]
        public void FormatEmptiesTheDriveAndRecordsItsLabel()
        {
            Directory.CreateDirectory(Path.Combine(Drive2, "docs"));
            File.WriteAllText(Path.Combine(Drive2, "docs/a.txt"), "a");
            ChooseDrive(Get<LabelControl>(view, "formatlabel"), 1);
            Get<TextBox>(view, "textNewLabel").Text = "BACKUP";

            Click(view, "buttonStartVolume");

            WaitFor(() => status.Text == "The drive has been shredded and formatted.");
            // Formatting removes the folder and its file, leaving only a .label file that holds
            // the new label text.
            CollectionAssert.AreEqual(new[] { Path.Combine(Drive2, ".label") }, Directory.GetFileSystemEntries(Drive2));
            Assert.AreEqual("BACKUP", File.ReadAllText(Path.Combine(Drive2, ".label")));
        }

        [Test]
        public void RefusedStartShowsTheReasonAndResetsTheLayout()
        {
            ChooseDrive(Get<LabelControl>(view, "shredfreespacelabel"), 0);
            // The drive is deleted after being chosen, so the start is refused. The tooltip must
            // begin with the reason, the status must turn red and the button must still read
            // Start.
            Directory.Delete(Drive1);

            Click(view, "buttonStartVolume");

            WaitFor(() => TooltipText() != null && TooltipText().StartsWith("The drive is not ready."));
            Assert.AreEqual("The drive could not be shredded.", status.Text);
            Assert.AreEqual("Start", Get<Button>(view, "buttonStartVolume").Text);
            Assert.AreEqual(Color.Red, status.ForeColor);

            // Choosing another drive must reset the status text and set its color back to black.
            Get<ComboBox>(view, "comboDrive").SelectedIndex = 1;

            Assert.AreEqual("The drive is ready to be shredded.", status.Text);
            Assert.AreEqual(Color.Black, status.ForeColor);
        }
    }
}
