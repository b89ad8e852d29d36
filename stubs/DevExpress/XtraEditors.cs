// Stand-in for DevExpress XtraEditors: the editors built on the plain WinForms controls. Skins,
// borders and hot-track settings are accepted and do nothing.

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AbCommons.Internet;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode
    {
        Default,
        None,
        Horizontal,
        Vertical
    }

    public enum LabelLineOrientation
    {
        Default,
        Horizontal,
        Vertical
    }

    public enum HotTrackSelectMode
    {
        SelectItemOnHotTrack,
        SelectItemOnHotTrackEx,
        SelectItemOnClick
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            LookAndFeel = new UserLookAndFeel();
        }

        public UserLookAndFeel LookAndFeel { get; private set; }
    }

    /// <summary>
    /// The Properties object of an editor. Its appearance goes to the owning control.
    /// </summary>
    public class RepositoryItem : ISupportInitialize
    {
        public RepositoryItem(Control owner)
        {
            Appearance = new AppearanceObject(owner);
            AllowFocused = true;
        }

        public AppearanceObject Appearance { get; private set; }
        public BorderStyles BorderStyle { get; set; }
        public bool AllowFocused { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private readonly PictureEdit owner;
        private PictureSizeMode sizeMode;

        public RepositoryItemPictureEdit(PictureEdit owner) : base(owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Only stored; unlike DevExpress, which shows a context menu on the picture when this is
        /// true, no menu appears here.
        /// </summary>
        public bool ShowMenu { get; set; }

        public PictureSizeMode SizeMode
        {
            get { return sizeMode; }
            set
            {
                sizeMode = value;
                owner.ApplySizeMode();
            }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private readonly CheckEdit owner;

        public RepositoryItemCheckEdit(CheckEdit owner) : base(owner)
        {
            this.owner = owner;
        }

        public string Caption
        {
            get { return owner.Text; }
            set { owner.Text = value; }
        }
    }

    public class RepositoryItemHyperLinkEdit : RepositoryItem
    {
        private readonly HyperLinkEdit owner;

        public RepositoryItemHyperLinkEdit(HyperLinkEdit owner) : base(owner)
        {
            this.owner = owner;
        }

        public Color LinkColor
        {
            get { return owner.LinkColor; }
            set { owner.LinkColor = value; }
        }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup(RadioGroup owner) : base(owner)
        {
            Items = new RadioGroupItemCollection(owner.ItemsChanged);
        }

        public RadioGroupItemCollection Items { get; private set; }
    }

    /// <summary>
    /// AutoSizeMode Default/Horizontal sizes the label to its text, Vertical keeps the width and
    /// fits the height to the wrapped text (within MinimumSize/MaximumSize).
    /// </summary>
    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            Appearance = new AppearanceObject(this);
            AutoSizeMode = LabelAutoSizeMode.Default;
        }

        public AppearanceObject Appearance { get; private set; }
        /// <summary>
        /// Only stored; HTML tags in Text are shown as typed, whereas DevExpress renders them as
        /// formatting when this is true.
        /// </summary>
        public bool AllowHtmlString { get; set; }
        public LabelLineOrientation LineOrientation { get; set; }

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set
            {
                autoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
                FitHeight();
            }
        }

        private void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical) return;
            int h = TextRenderer.MeasureText(Text, Font, new Size(Math.Max(1, Width - Padding.Horizontal), 0),
                                             TextFormatFlags.WordBreak).Height + Padding.Vertical;
            if (MinimumSize.Height > 0) h = Math.Max(h, MinimumSize.Height);
            if (MaximumSize.Height > 0) h = Math.Min(h, MaximumSize.Height);
            if (Height != h) Height = h;
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            FitHeight();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            FitHeight();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            FitHeight();
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject(this);
            LookAndFeel = new UserLookAndFeel();
        }

        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            Appearance = new AppearanceObject(this);
            LookAndFeel = new UserLookAndFeel();
        }

        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
        public new BorderStyles BorderStyle { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class XtraScrollableControl : ScrollableControl
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
            Appearance = new AppearanceObject(this);
            LookAndFeel = new UserLookAndFeel();
        }

        public AppearanceObject Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; private set; }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties { get; private set; }

        public object EditValue
        {
            get { return Checked; }
            // Any value other than boolean true, null included, unchecks the box; DevExpress
            // instead compares the value with Properties.ValueChecked, ValueUnchecked and
            // ValueGrayed and can show a grayed state.
            set { Checked = value is bool && (bool) value; }
        }
    }

    /// <summary>
    /// Shows an Image EditValue; SizeMode Squeeze shrinks a larger image to fit and centres a
    /// smaller one.
    /// </summary>
    public class PictureEdit : PictureBox
    {
        private object editValue;

        public PictureEdit()
        {
            Properties = new RepositoryItemPictureEdit(this);
            ApplySizeMode();
        }

        public RepositoryItemPictureEdit Properties { get; private set; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                // A byte array shows no picture here, since only an Image is taken; DevExpress
                // PictureEdit also decodes image data given as bytes.
                Image = value as Image;
                ApplySizeMode();
            }
        }

        internal void ApplySizeMode()
        {
            if (Properties == null) return;
            switch (Properties.SizeMode)
            {
                // StretchHorizontal and StretchVertical stretch in both directions here, while
                // DevExpress stretches only along the named axis.
                case PictureSizeMode.Stretch:
                case PictureSizeMode.StretchHorizontal:
                case PictureSizeMode.StretchVertical:
                    SizeMode = PictureBoxSizeMode.StretchImage;
                    break;
                case PictureSizeMode.Zoom:
                    SizeMode = PictureBoxSizeMode.Zoom;
                    break;
                case PictureSizeMode.Squeeze:
                    bool larger = Image != null &&
                                  (Image.Width > ClientSize.Width || Image.Height > ClientSize.Height);
                    SizeMode = larger ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.CenterImage;
                    break;
                default:
                    SizeMode = PictureBoxSizeMode.CenterImage;
                    break;
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ApplySizeMode();
        }
    }

    /// <summary>
    /// Shows EditValue as a link; a click opens it through InternetTools.OpenURL.
    /// </summary>
    public class HyperLinkEdit : LinkLabel
    {
        private object editValue;

        public HyperLinkEdit()
        {
            Properties = new RepositoryItemHyperLinkEdit(this);
        }

        public RepositoryItemHyperLinkEdit Properties { get; private set; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                Text = value == null ? "" : value.ToString();
            }
        }

        protected override void OnLinkClicked(LinkLabelLinkClickedEventArgs e)
        {
            base.OnLinkClicked(e);
            if (editValue != null) InternetTools.OpenURL(editValue.ToString());
        }
    }

    /// <summary>
    /// One radio button per item. SelectedIndex and EditValue follow each other through the item
    /// values and keep working while the control is hidden.
    /// </summary>
    public class RadioGroup : Control
    {
        private object editValue;
        private int selectedIndex = -1;

        public RadioGroup()
        {
            Properties = new RepositoryItemRadioGroup(this);
        }

        public RepositoryItemRadioGroup Properties { get; private set; }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                selectedIndex = IndexOfValue(value);
                UpdateChecks();
            }
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null;
            }
        }

        private int IndexOfValue(object value)
        {
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                if (Equals(Properties.Items[i].Value, value)) return i;
            }
            return -1;
        }

        internal void ItemsChanged()
        {
            Controls.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                RadioButton button = new RadioButton();
                button.AutoCheck = false;
                button.Text = Properties.Items[i].Description;
                button.Tag = i;
                button.Click += delegate(object sender, EventArgs e)
                                    {
                                        SelectedIndex = (int) ((Control) sender).Tag;
                                    };
                Controls.Add(button);
            }
            selectedIndex = IndexOfValue(editValue);
            UpdateChecks();
            Arrange();
        }

        private void UpdateChecks()
        {
            foreach (RadioButton button in Controls)
            {
                button.Checked = (int) button.Tag == selectedIndex;
            }
        }

        private void Arrange()
        {
            if (Controls.Count == 0) return;
            // Buttons are always stacked in one column, each getting the full width and an equal
            // share of the height; DevExpress sets the number of columns through
            // Properties.Columns.
            int h = Height / Controls.Count;
            for (int i = 0; i < Controls.Count; i++)
            {
                Controls[i].SetBounds(0, i * h, Width, h);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Arrange();
        }
    }

    /// <summary>
    /// Fills a list box with the items of a bound list and follows its ListChanged events.
    /// </summary>
    internal class ListBinding
    {
        private readonly ListBox box;
        private object source;

        public ListBinding(ListBox box)
        {
            this.box = box;
        }

        public object DataSource
        {
            get { return source; }
            set
            {
                IBindingList old = source as IBindingList;
                if (old != null) old.ListChanged -= OnListChanged;
                source = value;
                IBindingList list = source as IBindingList;
                if (list != null) list.ListChanged += OnListChanged;
                Reload();
            }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            IList list = (IList) source;
            switch (e.ListChangedType)
            {
                case ListChangedType.ItemAdded:
                    box.Items.Insert(e.NewIndex, list[e.NewIndex]);
                    break;
                case ListChangedType.ItemDeleted:
                    box.Items.RemoveAt(e.NewIndex);
                    break;
                case ListChangedType.ItemChanged:
                    box.Items[e.NewIndex] = list[e.NewIndex];
                    break;
                default:
                    Reload();
                    break;
            }
        }

        private void Reload()
        {
            box.BeginUpdate();
            box.Items.Clear();
            // A source that is not an IList, such as a DataTable (which is an IListSource), leaves
            // the box empty, whereas DevExpress binds such sources too.
            IList list = source as IList;
            if (list != null)
            {
                foreach (object item in list) box.Items.Add(item);
            }
            box.EndUpdate();
        }
    }

    /// <summary>
    /// SelectedIndices and its type ListBoxControl.SelectedIndexCollection come from ListBox.
    /// </summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        private readonly ListBinding binding;

        public ListBoxControl()
        {
            binding = new ListBinding(this);
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }
        public new BorderStyles BorderStyle { get; set; }
        public HotTrackSelectMode HotTrackSelectMode { get; set; }

        /// <summary>
        /// Hides ListBox.DataSource, so items are copied into Items instead of bound. SelectedValue
        /// therefore stays null and ValueMember has no effect, unlike DevExpress. DisplayMember
        /// still picks the shown text.
        /// </summary>
        public new object DataSource
        {
            get { return binding.DataSource; }
            set { binding.DataSource = value; }
        }

        public string GetItemText(int index)
        {
            return GetItemText(Items[index]);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class ImageListBoxControl : ListBoxControl
    {
        public string ImageIndexMember { get; set; }
        /// <summary>
        /// Both are only stored; no item images are drawn, unlike DevExpress.
        /// </summary>
        public object ImageList { get; set; }
    }

    /// <summary>
    /// CheckedIndices and its type BaseCheckedListBoxControl.CheckedIndexCollection come from
    /// CheckedListBox. SelectionMode is accepted and ignored, so items can always be checked.
    /// </summary>
    public class BaseCheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        private readonly ListBinding binding;

        public BaseCheckedListBoxControl()
        {
            binding = new ListBinding(this);
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }
        public new BorderStyles BorderStyle { get; set; }
        public new SelectionMode SelectionMode { get; set; }
        public bool HotTrackItems { get; set; }
        public HotTrackSelectMode HotTrackSelectMode { get; set; }

        public new object DataSource
        {
            get { return binding.DataSource; }
            set { binding.DataSource = value; }
        }

        public void CheckAll()
        {
            for (int i = 0; i < Items.Count; i++)
            {
                SetItemChecked(i, true);
            }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class CheckedListBoxControl : BaseCheckedListBoxControl
    {
    }
}
