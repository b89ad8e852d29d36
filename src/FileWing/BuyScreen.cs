/*
 * Shows a purchase dialog whose texts, advertising picture and price picture follow the program
 * language and the thread culture. Both constructors run InitializeComponent and then
 * ResetLanguageStrings, which replaces the designer texts. The one-argument constructor also
 * stores a feature text; once the form is Shown, that text appears in a tooltip near the form, and
 * FormClosing clears it. The more-options button and the panel's own button share the `shown` flag
 * to open and close a hidden contact panel. The buy button opens a link from settings chosen by
 * language.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using AbCommons;
using System.Resources;
using DevExpress.XtraEditors;
using DevExpress.XtraWizard;
using DevExpress.XtraGrid.Columns;

namespace FileWing
{
    public partial class BuyScreen : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Feature text from the one-argument constructor; when it is empty, BuyScreen_Shown shows
        /// no tooltip.
        /// </summary>
        string featMissing = "";

        public BuyScreen(string featureMissing)
        {
            // InitializeComponent must run first, because ResetLanguageStrings writes into the
            // controls it creates.
            InitializeComponent();
            ResetLanguageStrings();

            featMissing = featureMissing;
        }

        /// <summary>
        /// Puts the text into a new ToolTipControl and passes it to ShowTooltip 50 pixels right of
        /// and below the form's corner, so a form at (100, 200) gives (150, 250). Any exception is
        /// reported and not rethrown, so the dialog stays usable.
        /// </summary>
        private void OnlyInProVersion(string txt)
        {
            try
            {
                ToolTipControl tip1 = new ToolTipControl();
                tip1.labelControl1.Text = txt;
                DorleLix.DorleLixManager.ShowTooltip(tip1, new Point(this.Location.X + 50, this.Location.Y + 50), 245, 250, 0.1, 3000);
            }
            catch (Exception exc)
            {
                AbUpdateBugReporter.UpdateBugReporter.ReportBug(exc);
            }
        }

        public BuyScreen()
        {
            InitializeComponent();
            ResetLanguageStrings();
        }

        private void ResetLanguageStrings()
        {
            simpleButton1.Text = Model.Language.GetEntry("close");
            
            simpleButtonBuyNow.Text = Model.Language.GetEntry("buyNowButton");
            simpleButtonBuyPerPhoneMail.Text = Model.Language.GetEntry("MoreBuyOptions");
            // The English euro picture is the default; each language branch below may replace it.
            pictureEditPrice.EditValue = Properties.Resources.en_euro;

            StringBuilder txt = new StringBuilder();
            txt.AppendLine("Example Software GmbH");
            txt.AppendLine("Beispielweg 1");
            txt.AppendLine("D-00000 Musterstadt");
            
            // The offer label is hidden and emptied for every language, so its designer text never
            // appears.
            labelOffer.Visible = false;
            labelOffer.Text = String.Empty;

            if (Model.Language.LanguageCultureName == "de")
            {
                txt.AppendLine("Deutschland");
                txt.AppendLine();
                txt.AppendLine("Bestellhotline: 0000-000000");
                txt.AppendLine();
                txt.AppendLine("E-Mail: software@vendor.example");

                pictureEditWerbung.Visible = true;
                pictureEditCommercial.Visible = false;

                pictureEditPrice.EditValue = Properties.Resources.de_euro;
                try
                {
                    // The franc picture is used only when the currency symbol is not "€" and
                    // either the culture is de-CH or the symbol is "CHF" or "SFr". For example,
                    // de-DE with "€" keeps de_euro, and de-CH with "CHF" gets de_chf. If the
                    // lookup fails, the de_euro picture set above stays.
                    if (System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol != "€")
                        if (System.Threading.Thread.CurrentThread.CurrentCulture.ToString() == "de-CH" || System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol == "CHF" || System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol == "SFr")
                            pictureEditPrice.EditValue = Properties.Resources.de_chf;
                }
                catch (Exception exc)
                {
                    Model.log("Error when looking for culture ignored: " + exc.Message);
                }
            }
            else
            {
                txt.AppendLine("Germany");
                txt.AppendLine();
                txt.AppendLine("E-Mail: software@vendor.example");

                pictureEditWerbung.Visible = false;
                pictureEditCommercial.Visible = true;

                try
                {
                    // Only the symbol "$" selects the dollar picture; every other symbol gives the
                    // euro picture.
                    if (System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.CurrencySymbol == "$")
                        pictureEditPrice.EditValue = Properties.Resources.en_dollar;
                    else
                        pictureEditPrice.EditValue = Properties.Resources.en_euro;
                }
                catch (Exception exc)
                {
                    Model.log("Error when looking for culture ignored: " + exc.Message);
                }
            }

            // The contact text goes into the label inside the hidden panel, which appears only
            // after the more-options toggle.
            labelControl1.Text = txt.ToString();
            simpleButtonClose.Text = Model.Language.GetEntry("close");
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void simpleButtonBuyNow_Click(object sender, EventArgs e)
        {
            string url = String.Empty;
            // Uses the same "de" test as ResetLanguageStrings, so the link matches the texts
            // shown.
            if (Model.Language.LanguageCultureName == "de")
                url = Properties.Settings.Default.buyLinkDe;
            else
                url = Properties.Settings.Default.buyLinkEn;
            AbCommons.Internet.InternetTools.OpenURL(url);
        }

        private void simpleButton1_Click_1(object sender, EventArgs e)
        {
            // On a second click while the panel is open, the call goes to simpleButton1_Click_2,
            // which closes it, so this button toggles.
            if (shown)
            {
                simpleButton1_Click_2(sender, e);
                return;
            }

            shown = true;

            panelControl1.Visible = true;
            simpleButtonBuyPerPhoneMail.Text = Model.Language.GetEntry("closeInfo");
        }

        private void simpleButtonClose_Click(object sender, EventArgs e)
        { this.Close(); }

        private void simpleButton1_Click_2(object sender, EventArgs e)
        {
            // Clearing the flag lets the next more-options click open the panel again. The label
            // is reset so the button again reads as an opener.
            shown = false;
            panelControl1.Visible = false;
            simpleButtonBuyPerPhoneMail.Text = Model.Language.GetEntry("MoreBuyOptions");
        }

        private void labelControl1_Click(object sender, EventArgs e)
        {
            // Clicking the contact text starts a mail link whose subject is a language entry,
            // opened through the shell.
            string mailtotext = "mailto://software@vendor.example?subject=" + Model.Language.GetEntry("BuyEmailSubject");
            System.Diagnostics.Process.Start(mailtotext);
        }
        /// <summary>
        /// True while the contact panel is open; it is set and cleared only by the two toggle
        /// handlers.
        /// </summary>
        bool shown;

        private void BuyScreen_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing the text means a later Shown on the same instance shows no tooltip.
            featMissing = String.Empty;
        }

        private void BuyScreen_Shown(object sender, EventArgs e)
        {
            // A tooltip appears only when a feature text was passed in.
            if (!String.IsNullOrEmpty(featMissing))
                OnlyInProVersion(featMissing);
        }


    }
}
