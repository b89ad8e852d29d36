// Stand-in for DevExpress XtraGrid: GridControl is a read-only, full-row-select DataGridView that
// shows its DataSource in the main GridView's visible columns (FieldName, Caption); an Image value
// is drawn as a picture.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView
    {
        private BaseView mainView;
        private object dataSource;

        public GridControl()
        {
            AutoGenerateColumns = false;
            ReadOnly = true;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AllowUserToResizeRows = false;
            RowHeadersVisible = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MultiSelect = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            BackgroundColor = SystemColors.Window;
            // Only stored; the grid keeps the plain DataGridView look, while DevExpress paints it
            // with the chosen skin or style.
            LookAndFeel = new UserLookAndFeel();
            ViewCollection = new List<BaseView>();
        }

        public UserLookAndFeel LookAndFeel { get; private set; }
        public List<BaseView> ViewCollection { get; private set; }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (value != null) value.GridControl = this;
                SyncColumns();
            }
        }

        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                IBindingList old = dataSource as IBindingList;
                if (old != null) old.ListChanged -= OnListChanged;
                dataSource = value;
                base.DataSource = value;
                // A DataTable is not itself an IBindingList, so adding rows to a bound table
                // raises no RowCountChanged here, though DevExpress raises it for such changes.
                IBindingList list = value as IBindingList;
                if (list != null) list.ListChanged += OnListChanged;
            }
        }

        internal IList DataList
        {
            get { return dataSource as IList ?? ListBindingHelper.GetList(dataSource) as IList; }
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            GridView view = mainView as GridView;
            if (view != null && (e.ListChangedType == ListChangedType.ItemAdded ||
                                 e.ListChangedType == ListChangedType.ItemDeleted ||
                                 e.ListChangedType == ListChangedType.Reset))
            {
                view.OnRowCountChanged();
            }
        }

        internal void SyncColumns()
        {
            GridView view = mainView as GridView;
            if (view == null) return;
            MultiSelect = view.OptionsSelection.MultiSelect;
            Columns.Clear();
            List<GridColumn> visible = new List<GridColumn>();
            foreach (GridColumn column in view.Columns)
            {
                column.Column = null;
                if (column.Visible) visible.Add(column);
            }
            // Stable order by VisibleIndex; a visible column without an index goes last.
            for (int i = 0; i < visible.Count; i++)
            {
                for (int j = i; j > 0 && visible[j].SortKey < visible[j - 1].SortKey; j--)
                {
                    GridColumn swap = visible[j];
                    visible[j] = visible[j - 1];
                    visible[j - 1] = swap;
                }
            }
            foreach (GridColumn column in visible)
            {
                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.CellTemplate = new GridCell();
                col.DataPropertyName = column.FieldName;
                col.HeaderText = column.HeaderText;
                col.Name = column.Name;
                col.FillWeight = Math.Max(1, column.Width);
                column.Column = col;
                Columns.Add(col);
            }
        }
    }

    /// <summary>
    /// A text cell that draws an Image value as a picture scaled into the cell.
    /// </summary>
    internal class GridCell : DataGridViewTextBoxCell
    {
        protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle,
                                                    TypeConverter valueTypeConverter,
                                                    TypeConverter formattedValueTypeConverter,
                                                    DataGridViewDataErrorContexts context)
        {
            if (value is Image) return "";
            return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter,
                                          formattedValueTypeConverter, context);
        }

        protected override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex,
                                      DataGridViewElementStates cellState, object value, object formattedValue,
                                      string errorText, DataGridViewCellStyle cellStyle,
                                      DataGridViewAdvancedBorderStyle advancedBorderStyle,
                                      DataGridViewPaintParts paintParts)
        {
            Image image = value as Image;
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, cellState, value, image != null ? "" : formattedValue,
                       errorText, cellStyle, advancedBorderStyle, paintParts);
            if (image == null) return;
            Rectangle r = Rectangle.Inflate(cellBounds, -2, -2);
            float scale = Math.Min(1f, Math.Min((float) r.Width / image.Width, (float) r.Height / image.Height));
            int w = (int) (image.Width * scale);
            int h = (int) (image.Height * scale);
            graphics.DrawImage(image, r.X + (r.Width - w) / 2, r.Y + (r.Height - h) / 2, w, h);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : ISupportInitialize
    {
        public string Name { get; set; }
        public GridControl GridControl { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridViewAppearances
    {
        public GridViewAppearances()
        {
            // These have no owner control, so colours set on them are only stored and no row or
            // empty area is painted with them, unlike DevExpress.
            Empty = new AppearanceObject();
            EvenRow = new AppearanceObject();
            OddRow = new AppearanceObject();
        }

        public AppearanceObject Empty { get; private set; }
        public AppearanceObject EvenRow { get; private set; }
        public AppearanceObject OddRow { get; private set; }
    }

    public class GridOptionsBehavior
    {
        /// <summary>
        /// Only stored; the grid stays read-only whatever this holds, while DevExpress allows cell
        /// editing when it is true, which is its default.
        /// </summary>
        public bool Editable { get; set; }
    }

    public class GridOptionsView
    {
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        /// <summary>
        /// ShowGroupPanel and ShowIndicator are only stored, so no group panel ever appears and row
        /// headers stay hidden, whereas DevExpress shows both by default.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
        public bool ShowIndicator { get; set; }
    }

    public class GridOptionsSelection
    {
        private readonly GridView view;
        private bool multiSelect;

        public GridOptionsSelection(GridView view)
        {
            this.view = view;
        }

        public bool MultiSelect
        {
            get { return multiSelect; }
            set
            {
                multiSelect = value;
                if (view.GridControl != null) view.GridControl.MultiSelect = value;
            }
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        private readonly GridView view;

        public GridColumnCollection(GridView view)
        {
            this.view = view;
        }

        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn column in columns)
            {
                column.View = view;
                Items.Add(column);
            }
            view.Changed();
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.View = view;
            base.InsertItem(index, item);
            view.Changed();
        }

        protected override void RemoveItem(int index)
        {
            this[index].View = null;
            base.RemoveItem(index);
            view.Changed();
        }

        protected override void ClearItems()
        {
            foreach (GridColumn column in this) column.View = null;
            base.ClearItems();
            view.Changed();
        }
    }

    /// <summary>
    /// Row handles are indexes into the bound list. RowCountChanged fires on every add, remove
    /// or reset of the bound list.
    /// </summary>
    public class GridView : BaseView
    {
        public GridView()
        {
            Appearance = new GridViewAppearances();
            OptionsBehavior = new GridOptionsBehavior();
            OptionsView = new GridOptionsView();
            OptionsSelection = new GridOptionsSelection(this);
            Columns = new GridColumnCollection(this);
        }

        public event EventHandler RowCountChanged;

        public GridViewAppearances Appearance { get; private set; }
        public GridOptionsBehavior OptionsBehavior { get; private set; }
        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsSelection OptionsSelection { get; private set; }
        public GridColumnCollection Columns { get; private set; }

        public int RowCount
        {
            get
            {
                IList list = GridControl == null ? null : GridControl.DataList;
                return list == null ? 0 : list.Count;
            }
        }

        public object GetRow(int rowHandle)
        {
            IList list = GridControl == null ? null : GridControl.DataList;
            return list != null && rowHandle >= 0 && rowHandle < list.Count ? list[rowHandle] : null;
        }

        public int[] GetSelectedRows()
        {
            if (GridControl == null) return new int[0];
            List<int> rows = new List<int>();
            foreach (DataGridViewRow row in GridControl.SelectedRows) rows.Add(row.Index);
            rows.Sort();
            return rows.ToArray();
        }

        internal void Changed()
        {
            if (GridControl != null && GridControl.MainView == this) GridControl.SyncColumns();
        }

        internal void OnRowCountChanged()
        {
            if (RowCountChanged != null) RowCountChanged(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn
    {
        private string fieldName = "";
        private string caption = "";
        private bool visible;
        private int visibleIndex = -1;
        private int width = 75;
        internal GridView View;
        internal DataGridViewColumn Column;

        public string Name { get; set; }

        public string FieldName
        {
            get { return fieldName; }
            set
            {
                fieldName = value;
                Changed();
            }
        }

        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                if (Column != null) Column.HeaderText = HeaderText;
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                Changed();
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set
            {
                visibleIndex = value;
                visible = value >= 0;
                Changed();
            }
        }

        public int Width
        {
            get { return width; }
            set
            {
                width = value;
                Changed();
            }
        }

        internal string HeaderText
        {
            get { return String.IsNullOrEmpty(caption) ? fieldName : caption; }
        }

        internal int SortKey
        {
            get { return visibleIndex < 0 ? int.MaxValue : visibleIndex; }
        }

        private void Changed()
        {
            if (View != null) View.Changed();
        }
    }
}
