/*
 * Shows one control in a borderless window whose opacity a 50 ms timer raises, holds and then
 * lowers before the window closes. FadeIn stores the step and starts the timer. Each tick adds the
 * step until opacity reaches 1, waits StayAliveTime milliseconds, then subtracts the step until
 * one step or less is left, when it stops the timer and closes the form. Hiding the child control
 * while the form is shown closes it early.
 */
using System;
using System.Windows.Forms;

namespace DorleLix
{
    /// <summary>
    /// Borderless window that holds one control, fades in, stays a while, fades out and closes.
    /// </summary>
    internal class TooltipForm : Form
    {
        private Control childControl;
        private Timer fadeTimer;
        private FadeDirection direction;
        private double speed;
        private DateTime fadedInAt;

        public int StayAliveTime { get; set; }

        public TooltipForm()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
            fadeTimer = new Timer();
            fadeTimer.Interval = 50;
            fadeTimer.Tick += fadeTimer_Tick;
        }

        public Control ChildControl
        {
            get { return childControl; }
            set
            {
                childControl = value;
                childControl.Dock = DockStyle.Fill;
                // The control hides itself when clicked, which ends the tooltip.
                childControl.VisibleChanged += delegate
                {
                    // Closes only while the form itself is shown, so a hide that happens as the
                    // form goes away does not call Close again.
                    if (!childControl.Visible && Visible)
                        Close();
                };
                Controls.Add(childControl);
            }
        }

        public void FadeIn(double fadeSpeed)
        {
            speed = fadeSpeed;
            direction = FadeDirection.In;
            fadeTimer.Start();
        }

        private void fadeTimer_Tick(object sender, EventArgs e)
        {
            if (direction == FadeDirection.In)
            {
                if (Opacity < 1)
                {
                    Opacity = Math.Min(1, Opacity + speed);
                    // Stamped on every rising tick, so the stay time counts from the tick that
                    // reached full opacity.
                    fadedInAt = DateTime.Now;
                }
                else if ((DateTime.Now - fadedInAt).TotalMilliseconds >= StayAliveTime)
                {
                    direction = FadeDirection.Out;
                }
            }
            else if (Opacity > speed)
            {
                Opacity -= speed;
            }
            else
            {
                // Reached once opacity is at or below one step, e.g. speed 0.1 and opacity 0.1, so
                // the form closes instead of stepping to 0.
                fadeTimer.Stop();
                Close();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The timer was created without a container, so it is disposed here.
            if (disposing)
                fadeTimer.Dispose();
            base.Dispose(disposing);
        }
    }
}
