/*
 * A small panel with a gradient background that holds one public label. Callers create it, set
 * labelControl1.Text and hand it to a tooltip display, as BuyScreen does. A click on the label or
 * on the panel hides the control. Any exception raised while hiding is logged and then ignored.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace FileWing
{
    public class ToolTipControl : System.Windows.Forms.UserControl
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        /// <summary>
        /// The label is public so callers can set its text directly. It grows vertically within a
        /// maximum width of 210.
        /// </summary>
        public DevExpress.XtraEditors.LabelControl labelControl1;

        public ToolTipControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides the whole control, not just the panel that was clicked.
        /// </summary>
        private void xtraScrollableControl1_Click(object sender, EventArgs e)
        {
            try
            {
                this.Visible = false;
            }
            catch (Exception exc)
            {
                Model.log("supressed null exception" + exc.Message);
            }
        }

        private void labelControl1_Click(object sender, EventArgs e)
        {
            try
            {
                this.Visible = false;
            }
            catch (Exception exc)
            {
                Model.log("supressed null exception" + exc.Message);
            }
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are freed only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generierter Code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.xtraScrollableControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.MaximumSize = new System.Drawing.Size(210, 0);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(210, 64);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "This is an empty tooltip. You\'re viewing this because an error happened, but don\'" +
                "t be afraid - its nothing bad.";
            this.labelControl1.Click += new System.EventHandler(this.labelControl1_Click);
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Appearance.BackColor = System.Drawing.Color.Snow;
            this.xtraScrollableControl1.Appearance.BackColor2 = System.Drawing.Color.Maroon;
            this.xtraScrollableControl1.Appearance.BorderColor = System.Drawing.Color.White;
            this.xtraScrollableControl1.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.xtraScrollableControl1.Appearance.Options.UseBackColor = true;
            this.xtraScrollableControl1.Controls.Add(this.labelControl1);
            this.xtraScrollableControl1.Location = new System.Drawing.Point(12, 15);
            this.xtraScrollableControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.xtraScrollableControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(219, 219);
            this.xtraScrollableControl1.TabIndex = 1;
            this.xtraScrollableControl1.Click += new System.EventHandler(this.xtraScrollableControl1_Click);
            // 
            // ToolTipControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.CadetBlue;
            this.BackgroundImage = global::FileWing.Properties.Resources.workingback;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Name = "ToolTipControl";
            this.Size = new System.Drawing.Size(244, 250);
            this.xtraScrollableControl1.ResumeLayout(false);
            this.xtraScrollableControl1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
