// Stand-in for DevExpress XtraWizard: a wizard control with a header (page title and text), the
// selected page filling the middle, and a bottom bar with the buttons named "back", "next" and
// "cancel" (find them through Controls.Find). Next is the Finish button on a CompletionWizardPage.

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraWizard
{
    public enum WizardStyle
    {
        Wizard97,
        WizardAero
    }

    public enum Direction
    {
        Forward,
        Backward
    }

    public delegate void WizardPageChangingEventHandler(object sender, WizardPageChangingEventArgs e);

    public delegate void WizardPageChangedEventHandler(object sender, WizardPageChangedEventArgs e);

    /// <summary>
    /// This stub has no Cancel property, so a SelectedPageChanging handler can only redirect
    /// through Page. In DevExpress, a handler can also set e.Cancel to stay on the current page.
    /// </summary>
    public class WizardPageChangingEventArgs : EventArgs
    {
        public WizardPageChangingEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction)
        {
            PrevPage = prevPage;
            Page = page;
            Direction = direction;
        }

        public BaseWizardPage PrevPage { get; private set; }
        public BaseWizardPage Page { get; set; }
        public Direction Direction { get; private set; }
    }

    public class WizardPageChangedEventArgs : EventArgs
    {
        public WizardPageChangedEventArgs(BaseWizardPage prevPage, BaseWizardPage page, Direction direction)
        {
            PrevPage = prevPage;
            Page = page;
            Direction = direction;
        }

        public BaseWizardPage PrevPage { get; private set; }
        public BaseWizardPage Page { get; private set; }
        public Direction Direction { get; private set; }
    }

    /// <summary>
    /// A list of pages. Only the wizard's own Pages list adds its pages to the wizard's Controls.
    /// </summary>
    public class WizardPageCollection : Collection<BaseWizardPage>
    {
        private readonly WizardControl owner;
        internal bool OwnsPages;

        public WizardPageCollection(WizardControl owner)
        {
            this.owner = owner;
        }

        public void AddRange(BaseWizardPage[] pages)
        {
            foreach (BaseWizardPage page in pages) Add(page);
        }

        protected override void InsertItem(int index, BaseWizardPage item)
        {
            base.InsertItem(index, item);
            if (OwnsPages && item.Parent != owner) owner.Controls.Add(item);
        }
    }

    public class BaseWizardPage : Panel
    {
        private bool allowNext = true;
        private bool allowBack = true;
        private bool allowCancel = true;

        public BaseWizardPage()
        {
            Visible = false;
            BackColor = Color.White;
        }

        public bool AllowNext
        {
            get { return allowNext; }
            set
            {
                allowNext = value;
                Changed();
            }
        }

        public bool AllowBack
        {
            get { return allowBack; }
            set
            {
                allowBack = value;
                Changed();
            }
        }

        public bool AllowCancel
        {
            get { return allowCancel; }
            set
            {
                allowCancel = value;
                Changed();
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set
            {
                base.Text = value;
                Changed();
            }
        }

        internal virtual string HeaderText
        {
            get { return ""; }
        }

        protected void Changed()
        {
            WizardControl wizard = Parent as WizardControl;
            if (wizard != null) wizard.UpdateState();
        }

        protected static string Lines(string first, string second)
        {
            return String.IsNullOrEmpty(second) ? first : first + Environment.NewLine + Environment.NewLine + second;
        }
    }

    public class WizardPage : BaseWizardPage
    {
        private string descriptionText = "";

        public string DescriptionText
        {
            get { return descriptionText; }
            set
            {
                descriptionText = value;
                Changed();
            }
        }

        internal override string HeaderText
        {
            get { return descriptionText; }
        }
    }

    public class WelcomeWizardPage : BaseWizardPage
    {
        private string introductionText = "";
        private string proceedText = "";

        public string IntroductionText
        {
            get { return introductionText; }
            set
            {
                introductionText = value;
                Changed();
            }
        }

        public string ProceedText
        {
            get { return proceedText; }
            set
            {
                proceedText = value;
                Changed();
            }
        }

        internal override string HeaderText
        {
            get { return Lines(introductionText, proceedText); }
        }
    }

    public class CompletionWizardPage : BaseWizardPage
    {
        private string finishText = "";
        private string proceedText = "";

        public string FinishText
        {
            get { return finishText; }
            set
            {
                finishText = value;
                Changed();
            }
        }

        public string ProceedText
        {
            get { return proceedText; }
            set
            {
                proceedText = value;
                Changed();
            }
        }

        internal override string HeaderText
        {
            get { return Lines(finishText, proceedText); }
        }
    }

    /// <summary>
    /// Setting SelectedPage raises SelectedPageChanging (the handler may replace e.Page), shows
    /// e.Page and raises SelectedPageChanged. The first page is shown silently when the control
    /// is created. Finish and Cancel raise their events and then close the form with OK/Cancel
    /// unless e.Cancel was set. Enter is raised when the form is first shown (a ContainerControl, so
    /// that Mono does not raise Enter again when focus moves between its children).
    /// </summary>
    public class WizardControl : ContainerControl, ISupportInitialize
    {
        private readonly Panel header = new Panel();
        private readonly FlowLayoutPanel bar = new FlowLayoutPanel();
        private readonly Label title = new Label();
        private readonly Label description = new Label();
        private readonly Button back = new Button();
        private readonly Button next = new Button();
        private readonly Button cancel = new Button();
        private BaseWizardPage selected;
        private bool entered;
        private string nextText = "&Next >";
        private string previousText = "< &Back";
        private string finishText = "&Finish";
        private string cancelText = "Cancel";

        public WizardControl()
        {
            Dock = DockStyle.Fill;
            BackColor = Color.White;
            LookAndFeel = new UserLookAndFeel();
            UseCancelButton = true;
            Pages = new WizardPageCollection(this);
            Pages.OwnsPages = true;

            header.Dock = DockStyle.Top;
            header.Height = 110;
            title.SetBounds(16, 12, 410, 24);
            title.Font = new Font(Font.FontFamily, 12f, FontStyle.Bold);
            description.SetBounds(28, 40, 400, 66);
            header.Controls.Add(title);
            header.Controls.Add(description);

            bar.Dock = DockStyle.Bottom;
            bar.Height = 52;
            bar.FlowDirection = FlowDirection.RightToLeft;
            bar.Padding = new Padding(8, 12, 8, 8);
            bar.BackColor = SystemColors.Control;
            AddButton(cancel, "cancel", OnCancelButton);
            AddButton(next, "next", OnNextButton);
            AddButton(back, "back", OnBackButton);

            Controls.Add(header);
            Controls.Add(bar);
        }

        public event WizardPageChangingEventHandler SelectedPageChanging;
        public event WizardPageChangedEventHandler SelectedPageChanged;
        public event CancelEventHandler FinishClick;
        public event CancelEventHandler CancelClick;

        public WizardPageCollection Pages { get; private set; }
        /// <summary>
        /// This is a fresh UserLookAndFeel that the control never reads, so skin settings change
        /// nothing here, whereas DevExpress paints the wizard with them.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; private set; }
        /// <summary>
        /// This value is only stored and the layout never reads it, so WizardAero looks the same as
        /// Wizard97 in this stub, unlike DevExpress, where the style changes the wizard's look.
        /// </summary>
        public WizardStyle WizardStyle { get; set; }
        public bool UseCancelButton { get; set; }
        public string HelpText { get; set; }

        public string NextText
        {
            get { return nextText; }
            set
            {
                nextText = value;
                UpdateState();
            }
        }

        public string PreviousText
        {
            get { return previousText; }
            set
            {
                previousText = value;
                UpdateState();
            }
        }

        public string FinishText
        {
            get { return finishText; }
            set
            {
                finishText = value;
                UpdateState();
            }
        }

        public string CancelText
        {
            get { return cancelText; }
            set
            {
                cancelText = value;
                UpdateState();
            }
        }

        public BaseWizardPage SelectedPage
        {
            get { return selected ?? (Pages.Count > 0 ? Pages[0] : null); }
            set
            {
                if (selected == null && Pages.Count > 0) ShowPage(Pages[0]);
                if (value == null || value == selected) return;
                if (selected == null)
                {
                    ShowPage(value);
                    return;
                }
                ChangePage(value, Pages.IndexOf(value) > Pages.IndexOf(selected) ? Direction.Forward : Direction.Backward);
            }
        }

        private void AddButton(Button button, string name, EventHandler click)
        {
            button.Name = name;
            button.Size = new Size(88, 26);
            button.Click += click;
            bar.Controls.Add(button);
        }

        private void ChangePage(BaseWizardPage page, Direction direction)
        {
            BaseWizardPage prev = selected;
            WizardPageChangingEventArgs e = new WizardPageChangingEventArgs(prev, page, direction);
            if (SelectedPageChanging != null) SelectedPageChanging(this, e);
            ShowPage(e.Page);
            if (SelectedPageChanged != null)
                SelectedPageChanged(this, new WizardPageChangedEventArgs(prev, e.Page, direction));
        }

        private void ShowPage(BaseWizardPage page)
        {
            selected = page;
            foreach (Control control in Controls)
            {
                if (control is BaseWizardPage) control.Visible = control == page;
            }
            UpdateState();
        }

        internal void UpdateState()
        {
            back.Text = previousText;
            cancel.Text = cancelText;
            BaseWizardPage page = selected;
            if (page == null) return;
            title.Text = page.Text;
            description.Text = page.HeaderText;
            bool finish = page is CompletionWizardPage;
            next.Text = finish ? finishText : nextText;
            next.Enabled = finish || page.AllowNext;
            back.Enabled = page.AllowBack && Pages.IndexOf(page) > 0;
            cancel.Enabled = page.AllowCancel;
        }

        private void OnNextButton(object sender, EventArgs e)
        {
            if (selected is CompletionWizardPage)
            {
                CancelEventArgs args = new CancelEventArgs();
                if (FinishClick != null) FinishClick(this, args);
                if (!args.Cancel) CloseForm(DialogResult.OK);
                return;
            }
            int index = Pages.IndexOf(selected);
            if (index + 1 < Pages.Count) ChangePage(Pages[index + 1], Direction.Forward);
        }

        private void OnBackButton(object sender, EventArgs e)
        {
            int index = Pages.IndexOf(selected);
            if (index > 0) ChangePage(Pages[index - 1], Direction.Backward);
        }

        private void OnCancelButton(object sender, EventArgs e)
        {
            if (!cancel.Enabled) return;
            CancelEventArgs args = new CancelEventArgs();
            if (CancelClick != null) CancelClick(this, args);
            if (!args.Cancel) CloseForm(DialogResult.Cancel);
        }

        private void CloseForm(DialogResult result)
        {
            Form form = FindForm();
            if (form == null || form.IsDisposed) return;
            form.DialogResult = result;
            if (!form.Modal) form.Close();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control == header || e.Control == bar) return;
            // Pages and the designer's extra controls go in front of the header and the bar, so
            // the bars are docked first and a page fills the rest.
            e.Control.BringToFront();
            if (e.Control is BaseWizardPage)
            {
                e.Control.Dock = DockStyle.Fill;
                e.Control.Visible = e.Control == selected;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (selected == null && Pages.Count > 0) ShowPage(Pages[0]);
            Form form = FindForm();
            if (form == null) return;
            if (UseCancelButton)
            {
                form.CancelButton = cancel;
                cancel.DialogResult = DialogResult.None;
            }
            form.Shown += OnFormShown;
        }

        private void OnFormShown(object sender, EventArgs e)
        {
            ((Form) sender).Shown -= OnFormShown;
            // Mono focuses the form's first control only after Shown; focusing a child here
            // raises Enter now, and once.
            if (entered) return;
            SelectNextControl(null, true, true, true, true);
            if (!entered) OnEnter(EventArgs.Empty);
        }

        protected override void OnEnter(EventArgs e)
        {
            entered = true;
            base.OnEnter(e);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
