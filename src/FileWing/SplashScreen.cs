/*
 * Shows a borderless splash form on its own background thread with its own message loop, fading it
 * in and out with a timer. ShowSplashScreen starts that thread and blocks until the form's window
 * handle exists. CloseForm and ForceCloseForm pass the close request to that thread through
 * Invoke, and each timer tick moves Opacity by 0.07 toward fully shown or toward closing. The
 * static frmSplash and ms_oThread are shared between the calling thread and the splash thread.
 * CloseForm waits for the splash thread to finish, while ForceCloseForm returns without waiting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using FileWing.Properties;
using DevExpress.XtraEditors;

namespace FileWing
{
	/// <summary>
	/// SplashScreen
	/// </summary>
	public class SplashScreen : XtraForm
	{
        private static SplashScreen frmSplash;		//Screen instance
		private static Thread ms_oThread = null;	//Thread to show splash screen in

        private bool isClosing = false;				//Is application closing
        private bool wantsToClose = false;			//wants to close

        private IContainer components;
        private System.Windows.Forms.Timer timerOpacity;
        private PictureEdit pictureEdit1;
        private Label label1;

        /// <summary>
        /// Gets splash screen initialized instance.
        /// </summary>
        public static SplashScreen SplashForm
        {
            get { return frmSplash; }
        }


		/// <summary>c-tor</summary>
        public SplashScreen()
        {
            InitializeComponent();
            Control.CheckForIllegalCrossThreadCalls = false;
            // InitializeComponent has already set Opacity to 0.1, so enabling the timer here
            // starts the fade-in.
            timerOpacity.Enabled = true;
            
            
            if(WindowsVersionInfo.Version==WindowsVersion.WinXP)
                pictureEdit1.BackColor = Color.White;
           
        }
      
		private void Localize()
		{
		}


		/// <summary>
		/// Shows the splash form.
		/// </summary>
		private static void ShowForm()
		{
			frmSplash = new SplashScreen();
			// Application.Run returns once the form closes, which ends this thread; CloseForm's
			// Join waits for that.
			Application.Run(frmSplash);
		}


		/// <summary>
		/// Closes startup screen.
		/// </summary>
		public static void CloseForm()
		{
			if(frmSplash != null)
			{
                // The flags and the timer belong to the splash thread, so they are set there.
                frmSplash.Invoke((MethodInvoker)delegate
                {
                    frmSplash.wantsToClose = true;
                    frmSplash.timerOpacity.Enabled = true;
                });
                // Mono's text drawing is not safe across threads, so the main window is built only
                // after the splash has faded out.
                ms_oThread.Join();
			}
		}

        /// <summary>
        /// Closes startup screen.
        /// </summary>
        public static void ForceCloseForm()
        {
            if (frmSplash != null)
            {
                frmSplash.Invoke((MethodInvoker)delegate
                {
                    frmSplash.wantsToClose = true;
                    // Setting isClosing directly skips the wait for the fade-in to finish, so
                    // fading out starts on the next tick from whatever opacity the form has.
                    frmSplash.isClosing = true;
                    frmSplash.timerOpacity.Enabled = true;
                });
            }
        }

        /// <summary>
        /// Shows startup screen in its own thread.
        /// </summary>
        public static void ShowSplashScreen()
        {
            if (frmSplash != null)
                return;
            ms_oThread = new Thread(new ThreadStart(SplashScreen.ShowForm));
            ms_oThread.IsBackground = true;
            ms_oThread.Start();
            // Polls every 10 ms because Invoke in the close methods needs the form's handle to
            // exist.
            while (frmSplash == null || !frmSplash.IsHandleCreated)
                Thread.Sleep(10);

        }


        /// <summary>
        /// Accepts a status string; the splash screen does not display it.
        /// </summary>
        /// <param name="newStatus">new status</param>
        public static void SetStatus(string newStatus)
        {
            if (frmSplash == null)
                return;
        }

        private void timerOpacity_Tick(object sender, System.EventArgs e)
        {
            // A close request only turns into fading out once opacity reaches 0.92, so a fade-in
            // still in progress runs to near full first.
            if (wantsToClose && Opacity >= 0.92)
                isClosing = true;

            // Stops the timer when fully faded in and no close is pending; the close methods turn
            // it on again.
            if (Opacity >= 0.95 && isClosing == false)
                timerOpacity.Enabled = false;

            // Closing at or below 0.07 ends the form and its message loop instead of stepping
            // opacity below zero.
            if (isClosing && Opacity <= 0.07)
            {
                Close();
            }
            else
            {
                if (isClosing == false)
                {
                    Opacity += 0.07;
                    // Activating on every fade-in step brings the splash to the front while it
                    // appears.
                    Activate();
                }
                else
                {
                    Opacity -= 0.07;
                }

            }
        }

        private void SplashScreen_Shown(object sender, System.EventArgs e)
        {

            string s;
            // Version 1 is shown as "Version 1.0". Other values use the setting's string form, and
            // commas become dots, so a value written as "2,5" shows as "Version 2.5".
            if (Settings.Default.Version == 1)
                s = "Version 1.0";
            else
                s = "Version " + Settings.Default.Version;
            label1.Text = s.Replace(",", ".");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.timerOpacity = new System.Windows.Forms.Timer(this.components);
            this.label1 = new Label();
            this.pictureEdit1 = new PictureEdit();
            ((ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // timerOpacity
            // 
            this.timerOpacity.Interval = 10;
            this.timerOpacity.Tick += new EventHandler(this.timerOpacity_Tick);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.White;
            this.label1.Location = new Point(4, 145);
            this.label1.Name = "label1";
            this.label1.Size = new Size(35, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "label1";
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Dock = DockStyle.Fill;
            this.pictureEdit1.EditValue = Resources.splash_flat;
            this.pictureEdit1.Location = new Point(0, 0);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = Color.DarkOliveGreen;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Size = new Size(423, 186);
            this.pictureEdit1.TabIndex = 0;
            // 
            // SplashScreen
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(423, 186);
            this.ControlBox = false;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.pictureEdit1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashScreen";
            this.Opacity = 0.1;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "SplashScreen";
            this.TransparencyKey = Color.DarkOliveGreen;
            this.Shown += new EventHandler(this.SplashScreen_Shown);
            ((ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
	}

}
