/*
 * Checks two parts of the user interface shown over the main window that ProgramTest opens before
 * each test. The first is a tooltip window that shows a message until its label is clicked. The
 * second is the buy screen, whose pictures, address text and order-option panel follow the current
 * language.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NUnit.Framework;

namespace FileWing.Tests
{
    [TestFixture]
    public class BuyScreenTest : ProgramTest
    {
        [Test]
        public void TooltipShowsTheTextUntilClicked()
        {
            view.tooltip("Something went wrong");

            Assert.AreEqual("Something went wrong", TooltipText());
            // The tooltip is taken to be the last form in Application.OpenForms, the most recently
            // opened one. The click waits until its Opacity reaches 1, or WaitFor fails after 20
            // seconds.
            Form window = Application.OpenForms[Application.OpenForms.Count - 1];
            WaitFor(() => window.Opacity >= 1);
            // Call reaches the click handler by name through reflection, non-public members
            // included, on the first ToolTipControl found inside the window.
            Call(Find<ToolTipControl>(window)[0], "labelControl1_Click", null, EventArgs.Empty);
            Assert.IsTrue(window.IsDisposed);
        }

        [TestCase("de", true, "Bestellhotline", "Bestelloptionen ausblenden")]
        [TestCase("en", false, "Germany", "Hide order options")]
        public void BuyScreenShowsTheLayoutOfTheLanguage(string language, bool german, string address, string hide)
        {
            // The language is set on Model before BuyScreen is constructed, so the screen comes up
            // in that language.
            Model.Language = Model.Aft.AllLanguages.Find(l => l.LanguageCultureName == language);
            BuyScreen screen = new BuyScreen();
            screen.Show();

            Assert.AreEqual(german, Get<Control>(screen, "pictureEditWerbung").Visible);
            Assert.AreEqual(!german, Get<Control>(screen, "pictureEditCommercial").Visible);
            StringAssert.Contains(address, Get<Control>(screen, "labelControl1").Text);
            // The same button toggles the panel: the first click shows it and relabels the button
            // with the hide text, and the second hides it again.
            Click(screen, "simpleButtonBuyPerPhoneMail");
            Assert.IsTrue(Get<Control>(screen, "panelControl1").Visible);
            Assert.AreEqual(hide, Get<Control>(screen, "simpleButtonBuyPerPhoneMail").Text);
            Click(screen, "simpleButtonBuyPerPhoneMail");
            Assert.IsFalse(Get<Control>(screen, "panelControl1").Visible);
            screen.Close();
        }
    }
}
