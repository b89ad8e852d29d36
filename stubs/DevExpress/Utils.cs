// Stand-in for DevExpress Utils: appearance objects (font and colours go to the owning control),
// text options and an image collection that holds no images.

using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum WordWrap
    {
        Default,
        Wrap,
        NoWrap
    }

    public enum VertAlignment
    {
        Default,
        Top,
        Center,
        Bottom
    }

    public enum HorzAlignment
    {
        Default,
        Near,
        Center,
        Far
    }

    public class TextOptions
    {
        public WordWrap WordWrap { get; set; }
        public VertAlignment VAlignment { get; set; }
        public HorzAlignment HAlignment { get; set; }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    public class AppearanceObject
    {
        private readonly Control owner;
        private Font font;
        private Color foreColor;
        private Color backColor;

        public AppearanceObject() : this(null)
        {
        }

        public AppearanceObject(Control owner)
        {
            this.owner = owner;
            Options = new AppearanceOptions();
            TextOptions = new TextOptions();
        }

        public AppearanceOptions Options { get; private set; }
        public TextOptions TextOptions { get; private set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
        public LinearGradientMode GradientMode { get; set; }
        public Image Image { get; set; }

        public Font Font
        {
            get { return font ?? (owner != null ? owner.Font : Control.DefaultFont); }
            set
            {
                // Unlike DevExpress, where assigning Font also sets Options.UseFont, this stub
                // leaves the Options flags alone and copies the font straight to the owner;
                // ForeColor and BackColor do the same.
                font = value;
                if (owner != null && value != null) owner.Font = value;
            }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set
            {
                foreColor = value;
                if (owner != null && !value.IsEmpty) owner.ForeColor = value;
            }
        }

        public Color BackColor
        {
            get { return backColor; }
            set
            {
                backColor = value;
                if (owner != null && !value.IsEmpty) owner.BackColor = value;
            }
        }
    }

    [Serializable]
    public class ImageCollectionStreamer
    {
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        public ImageCollection()
        {
        }

        public ImageCollection(IContainer container)
        {
            container.Add(this);
        }

        public Size ImageSize { get; set; }
        /// <summary>
        /// Only stored; unlike DevExpress, no images are loaded from the stream.
        /// </summary>
        public ImageCollectionStreamer ImageStream { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
