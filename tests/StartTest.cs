/*
 * Starts the program through its Main method, found by reflection, after saving German as the
 * language and turning the startup wizard off in the settings. Main runs its own message loop, so
 * the checks run as a single Modal step once the main window is visible. That step clicks each
 * menu label and records which panels are visible, then chooses English and closes the window. A
 * fresh SettingsKeeper must afterwards read English back.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using AbSettingsKeeper;
using DevExpress.XtraEditors;
using NUnit.Framework;

namespace FileWing.Tests
{
    [TestFixture]
    public class StartTest
    {
        [Test]
        public void StartOpensMainWindowInSavedLanguageAndKeepsTheChosenOne()
        {
            SettingsKeeper keeper = new SettingsKeeper(AbSettingsKeeper.Managers.ManagerType.File, "FileWing");
            keeper.SetEntry("WizardOnStartup", false);
            AbFlexTrans.AbFlexTrans aft = new AbFlexTrans.AbFlexTrans();
            aft.SaveLanguage(keeper, aft.AllLanguages.Find(l => l.LanguageCultureName == "de"));
            // View.Instance is cleared so the step can tell the window Main creates apart from any
            // earlier one.
            View.Instance = null;
            List<string> shown = new List<string>();

            ProgramTest.Modal(() => typeof(View).Assembly.GetType("FileWing.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null),
                top =>
                {
                    // The step keeps returning false until the window created by Main is shown.
                    if (top != View.Instance || !top.Visible)
                        return false;
                    View view = View.Instance;
                    Assert.AreEqual("Dateien löschen", view.deletedatalabel.Text);
                    foreach (string menu in new[] { "recoverlabel", "deletedatalabel", "shredfreespacelabel", "formatlabel" })
                    {
                        view.menuItemClicked(ProgramTest.Get<LabelControl>(view, menu), new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
                        foreach (string panel in new[] { "panelRecover", "panelDeleteFiles", "panelShredVolume", "panelFormatOptions" })
                        {
                            if (ProgramTest.Get<Control>(view, panel).Visible)
                                shown.Add(menu + ":" + panel);
                        }
                    }
                    // Choosing English in the language combo box must relabel the menu at once and
                    // store the choice in the settings.
                    view.comboBox2.SelectedIndex = view.comboBox2.FindStringExact("English");
                    Assert.AreEqual("Delete files", view.deletedatalabel.Text);
                    view.Close();
                    return true;
                });

            // Each menu shows its own panel, except that the format menu shows the shred-volume
            // panel together with the format options.
            CollectionAssert.AreEqual(new[] { "recoverlabel:panelRecover", "deletedatalabel:panelDeleteFiles", "shredfreespacelabel:panelShredVolume",
                "formatlabel:panelShredVolume", "formatlabel:panelFormatOptions" }, shown);
            SettingsKeeper next = new SettingsKeeper(AbSettingsKeeper.Managers.ManagerType.File, "FileWing");
            Assert.AreEqual("en", new AbFlexTrans.AbFlexTrans().GetLanguage(next).LanguageCultureName);
        }
    }
}
