using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorleLix
{
    
    /// <summary>
    ///   Use this static class to display a tootlip which can hold any window forms control
    /// </summary>
    public static class DorleLixManager
    {

        #region Fields (1) 

        private static TooltipForm windowInstance;

        #endregion Fields 

        #region Properties (1) 

        /// <summary>
        /// Gets or sets the window instance.
        /// </summary>
        /// <value>The window instance.</value>
        internal static TooltipForm WindowInstance
        {
            // Null until ShowTooltip has been called once.
            get
            {
                return windowInstance;
            }
            set
            {
                windowInstance = value;
            }
        }

        #endregion Properties 

        #region Delegates and Events (1) 

        // Delegates (1) 

        private delegate void DShowTooltip(Control innerControl, Point location, int width, int height, double fadeSpeed, int stayAliveTime);

        #endregion Delegates and Events 

        #region Methods (2) 

        /// <summary>
        /// Shows the windowstyle tooltip.
        /// </summary>
        /// <param name="innerControl">The inner control.</param>
        /// <param name="location">The location.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <param name="fadeSpeed">The fade speed.</param>
        /// <param name="stayAliveTime">The stay alive time.</param>
        public static void ShowTooltip(Control innerControl, Point location, int width, int height, double fadeSpeed, int stayAliveTime)
        {
            // The tooltip form must be created on the thread that owns innerControl. Invoke blocks
            // until the call has run there, and the return stops a second window being built here.
            if (innerControl.InvokeRequired)
            {
                innerControl.Invoke(new DShowTooltip(ShowTooltip), new Object[] { innerControl, location, width, height, fadeSpeed, stayAliveTime });
                return;
            }
            // Opacity starts at 0 so the window is invisible at first and FadeIn raises it.
            // TopMost keeps it above other windows, and ShowInTaskbar false keeps it off the
            // taskbar.
            TooltipForm window = new TooltipForm
                                  {
                                      StayAliveTime = stayAliveTime,
                                      Location = location,
                                      Width = width,
                                      Height = height,
                                      ChildControl = innerControl,
                                      Opacity = 0,
                                      TopMost = true,
                                      ShowInTaskbar = false
                                  };
            // Only the newest tooltip is referenced; each call replaces the previous reference.
            windowInstance = window;
            window.Show();
            window.FadeIn(fadeSpeed);
        }

        /// <summary>
        /// Shows the windowstyle tooltip at area of the taskitembar.
        /// </summary>
        /// <param name="innerControl">The inner control.</param>
        /// <param name="width">The width.</param>
        /// <param name="height">The height.</param>
        /// <param name="fadeSpeed">The fade speed.</param>
        /// <param name="stayAliveTime">The stay alive time.</param>
        public static void ShowTooltipAtClock(Control innerControl, int width, int height, double fadeSpeed, int stayAliveTime)
        {
            // WorkingArea excludes the taskbar. Subtracting the tooltip size puts its bottom-right
            // corner at the working area's bottom-right. For example, a 1920x1040 area with a
            // 300x100 tooltip gives (1620, 940).
            Rectangle workingArea = Screen.PrimaryScreen.WorkingArea;
            var workingWidth = workingArea.Width - width;
            var workingHeight = Screen.PrimaryScreen.WorkingArea.Height - height;
            Point _startLocation = new Point(workingWidth, workingHeight);
            ShowTooltip(innerControl, _startLocation, width, height, fadeSpeed, stayAliveTime);
        }

        #endregion Methods 
    }
}
