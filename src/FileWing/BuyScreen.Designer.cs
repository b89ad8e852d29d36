namespace FileWing
{
    partial class BuyScreen
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuyScreen));
            this.simpleButtonBuyNow = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonBuyPerPhoneMail = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonClose = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.pictureEditPrice = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEditCommercial = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEditWerbung = new DevExpress.XtraEditors.PictureEdit();
            this.labelOffer = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditPrice.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditCommercial.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditWerbung.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // simpleButtonBuyNow
            // 
            this.simpleButtonBuyNow.Appearance.Font = new System.Drawing.Font("Tahoma", 18F);
            this.simpleButtonBuyNow.Appearance.Options.UseFont = true;
            this.simpleButtonBuyNow.Appearance.Options.UseTextOptions = true;
            this.simpleButtonBuyNow.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButtonBuyNow.Cursor = System.Windows.Forms.Cursors.Hand;
            this.simpleButtonBuyNow.Location = new System.Drawing.Point(536, 189);
            this.simpleButtonBuyNow.LookAndFeel.SkinName = "iMaginary";
            this.simpleButtonBuyNow.Name = "simpleButtonBuyNow";
            this.simpleButtonBuyNow.Size = new System.Drawing.Size(146, 79);
            this.simpleButtonBuyNow.TabIndex = 1;
            this.simpleButtonBuyNow.Text = "buy online now";
            this.simpleButtonBuyNow.Click += new System.EventHandler(this.simpleButtonBuyNow_Click);
            // 
            // simpleButtonBuyPerPhoneMail
            // 
            this.simpleButtonBuyPerPhoneMail.Appearance.Options.UseTextOptions = true;
            this.simpleButtonBuyPerPhoneMail.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButtonBuyPerPhoneMail.Cursor = System.Windows.Forms.Cursors.Hand;
            this.simpleButtonBuyPerPhoneMail.Location = new System.Drawing.Point(536, 310);
            this.simpleButtonBuyPerPhoneMail.LookAndFeel.SkinName = "iMaginary";
            this.simpleButtonBuyPerPhoneMail.Name = "simpleButtonBuyPerPhoneMail";
            this.simpleButtonBuyPerPhoneMail.Size = new System.Drawing.Size(146, 79);
            this.simpleButtonBuyPerPhoneMail.TabIndex = 3;
            this.simpleButtonBuyPerPhoneMail.Text = "per E-Mail, telefonisch oder per Post bestellen";
            this.simpleButtonBuyPerPhoneMail.Click += new System.EventHandler(this.simpleButton1_Click_1);
            // 
            // simpleButtonClose
            // 
            this.simpleButtonClose.Appearance.Options.UseTextOptions = true;
            this.simpleButtonClose.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.simpleButtonClose.Cursor = System.Windows.Forms.Cursors.Hand;
            this.simpleButtonClose.Location = new System.Drawing.Point(536, 435);
            this.simpleButtonClose.LookAndFeel.SkinName = "iMaginary";
            this.simpleButtonClose.Name = "simpleButtonClose";
            this.simpleButtonClose.Size = new System.Drawing.Size(146, 30);
            this.simpleButtonClose.TabIndex = 4;
            this.simpleButtonClose.Text = "Schließen";
            this.simpleButtonClose.Click += new System.EventHandler(this.simpleButtonClose_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl1.Appearance.BackColor2 = System.Drawing.Color.White;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.simpleButton1);
            this.panelControl1.Controls.Add(this.labelControl1);
            this.panelControl1.Location = new System.Drawing.Point(197, 181);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(319, 287);
            this.panelControl1.TabIndex = 6;
            this.panelControl1.Visible = false;
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(6, 259);
            this.simpleButton1.LookAndFeel.SkinName = "iMaginary";
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(308, 23);
            this.simpleButton1.TabIndex = 1;
            this.simpleButton1.Text = "simpleButtonCloseDialog";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click_2);
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControl1.Location = new System.Drawing.Point(4, 6);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(261, 19);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Adress, Bestellhotline and then email";
            this.labelControl1.Click += new System.EventHandler(this.labelControl1_Click);
            // 
            // pictureEditPrice
            // 
            this.pictureEditPrice.EditValue = global::FileWing.Properties.Resources.en_dollar;
            this.pictureEditPrice.Location = new System.Drawing.Point(563, 12);
            this.pictureEditPrice.Name = "pictureEditPrice";
            this.pictureEditPrice.Properties.AllowFocused = false;
            this.pictureEditPrice.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditPrice.Properties.ShowMenu = false;
            this.pictureEditPrice.Size = new System.Drawing.Size(119, 116);
            this.pictureEditPrice.TabIndex = 5;
            // 
            // pictureEditCommercial
            // 
            this.pictureEditCommercial.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEditCommercial.EditValue = global::FileWing.Properties.Resources.ProTeaserScanEn;
            this.pictureEditCommercial.Location = new System.Drawing.Point(0, 0);
            this.pictureEditCommercial.Name = "pictureEditCommercial";
            this.pictureEditCommercial.Properties.AllowFocused = false;
            this.pictureEditCommercial.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEditCommercial.Properties.ShowMenu = false;
            this.pictureEditCommercial.Size = new System.Drawing.Size(694, 472);
            this.pictureEditCommercial.TabIndex = 2;
            this.pictureEditCommercial.Visible = false;
            // 
            // pictureEditWerbung
            // 
            this.pictureEditWerbung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureEditWerbung.EditValue = global::FileWing.Properties.Resources.ProTeaserScanDe;
            this.pictureEditWerbung.Location = new System.Drawing.Point(0, 0);
            this.pictureEditWerbung.Name = "pictureEditWerbung";
            this.pictureEditWerbung.Properties.AllowFocused = false;
            this.pictureEditWerbung.Size = new System.Drawing.Size(694, 472);
            this.pictureEditWerbung.TabIndex = 0;
            // 
            // labelOffer
            // 
            this.labelOffer.AutoSize = true;
            this.labelOffer.BackColor = System.Drawing.Color.Gold;
            this.labelOffer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.labelOffer.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelOffer.Location = new System.Drawing.Point(322, 68);
            this.labelOffer.Name = "labelOffer";
            this.labelOffer.Size = new System.Drawing.Size(374, 21);
            this.labelOffer.TabIndex = 7;
            this.labelOffer.Text = "Upgrade Angebot aus der SE Version: Nur 9,90€ !!!";
            // 
            // BuyScreen
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(694, 472);
            this.Controls.Add(this.labelOffer);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.pictureEditPrice);
            this.Controls.Add(this.simpleButtonClose);
            this.Controls.Add(this.simpleButtonBuyPerPhoneMail);
            this.Controls.Add(this.simpleButtonBuyNow);
            this.Controls.Add(this.pictureEditCommercial);
            this.Controls.Add(this.pictureEditWerbung);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BuyScreen";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "FileWing Pro";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BuyScreen_FormClosing);
            this.Shown += new System.EventHandler(this.BuyScreen_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditPrice.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditCommercial.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEditWerbung.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PictureEdit pictureEditWerbung;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBuyNow;
        private DevExpress.XtraEditors.PictureEdit pictureEditCommercial;
        private DevExpress.XtraEditors.SimpleButton simpleButtonBuyPerPhoneMail;
        private DevExpress.XtraEditors.SimpleButton simpleButtonClose;
        private DevExpress.XtraEditors.PictureEdit pictureEditPrice;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.Label labelOffer;
    }
}
