// A stand-in for DevExpress WinForms (not served): XtraGrid control, grid view, columns and footer summaries over a DataGridView.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Linq;
using DevExpress.Data;
using DevExpress.Internal;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class ViewOperationEventArgs : EventArgs
    {
        public ViewOperationEventArgs(BaseView view) { View = view; }
        public BaseView View { get; }
    }
    public delegate void ViewOperationEventHandler(object sender, ViewOperationEventArgs e);

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        readonly GridControl grid;
        internal ViewRepositoryCollection(GridControl grid) { this.grid = grid; }
        public void AddRange(BaseView[] views) { foreach (var v in views) if (!Contains(v)) Add(v); }
        protected override void InsertItem(int index, BaseView item)
        {
            base.InsertItem(index, item);
            item.GridControl = grid;
            grid.RaiseViewRegistered(item);
        }
    }

    public class GridSummaryItem
    {
        SummaryItemType type = SummaryItemType.None; string fieldName = "", displayFormat = "";
        internal GridColumn Owner;
        public GridSummaryItem() { }
        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            type = summaryType; this.fieldName = fieldName ?? ""; this.displayFormat = displayFormat ?? "";
        }
        public SummaryItemType SummaryType { get => type; set { type = value; Owner?.OnChanged(); } }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; Owner?.OnChanged(); } }
        public string DisplayFormat { get => displayFormat; set { displayFormat = value ?? ""; Owner?.OnChanged(); } }
        public object Tag { get; set; }
        public object SummaryValue { get; internal set; }

        // The footer text: DisplayFormat with {0} standing for the value; a format without {0} shows as it is.
        public string GetDisplayText(object value)
        {
            if (type == SummaryItemType.None) return "";
            var fmt = displayFormat.Length > 0 ? displayFormat : type switch
            {
                SummaryItemType.Sum => "SUM={0:#,0.##}",
                SummaryItemType.Average => "AVG={0:#,0.##}",
                SummaryItemType.Count => "COUNT={0}",
                SummaryItemType.Min => "MIN={0}",
                SummaryItemType.Max => "MAX={0}",
                _ => "{0}",
            };
            try { return string.Format(CultureInfo.CurrentCulture, fmt, value); }
            catch (FormatException) { return fmt; }
        }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType) : base(summaryType, "", "") { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat) : base(summaryType, fieldName, displayFormat) { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat, object tag) : base(summaryType, fieldName, displayFormat) { Tag = tag; }
    }

    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int AutoFilterRowHandle = -999997;
        internal readonly DataGridView Grid;
        internal readonly Panel Footer, FilterStrip;
        internal readonly Label GroupPanel;
        internal bool UserNavigating;
        BaseView mainView; object dataSource; bool creatingDefault, renderPending; int initCount; InfoCollection available;

        public GridControl()
        {
            ViewCollection = new ViewRepositoryCollection(this);
            Grid = new DataGridView
            {
                Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false, AllowUserToOrderColumns = true,
                RowHeadersVisible = false, BackgroundColor = SystemColors.Window, BorderStyle = BorderStyle.None,
                EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2, ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize,
            };
            Footer = new Panel { Dock = DockStyle.Bottom, Height = 22, Visible = false, BackColor = SystemColors.ControlLight };
            GroupPanel = new Label { Dock = DockStyle.Top, Height = 24, Visible = false, BackColor = SystemColors.ControlDark, ForeColor = SystemColors.ControlLightLight, TextAlign = ContentAlignment.MiddleLeft };
            FilterStrip = new Panel { Dock = DockStyle.Top, Height = 22, Visible = false, BackColor = SystemColors.Info };
            Controls.Add(Grid);
            Controls.Add(Footer);
            Controls.Add(FilterStrip);
            Controls.Add(GroupPanel);
            Grid.KeyDown += (s, e) => { UserNavigating = true; OnKeyDown(e); };
            Grid.MouseDown += (s, e) => { UserNavigating = true; OnMouseDown(e); };
            Grid.DoubleClick += (s, e) => { CurrentView?.RaiseDoubleClick(); OnDoubleClick(e); };
            Grid.MouseUp += (s, e) => CurrentView?.OnGridMouseUp(e);
            Grid.CurrentCellChanged += (s, e) => CurrentView?.OnGridCurrentCellChanged();
            Grid.CellEndEdit += (s, e) => CurrentView?.OnGridCellEndEdit(e);
            Grid.ColumnHeaderMouseClick += (s, e) => CurrentView?.OnGridHeaderClick(e);
            Grid.ColumnWidthChanged += (s, e) => CurrentView?.OnGridColumnWidthChanged(e);
            Grid.ColumnDisplayIndexChanged += (s, e) => CurrentView?.OnGridColumnDisplayIndexChanged();
            Grid.Scroll += (s, e) => CurrentView?.LayoutStrips();
            Grid.SizeChanged += (s, e) => CurrentView?.LayoutStrips();
        }

        internal GridView CurrentView => mainView as GridView;
        public ViewRepositoryCollection ViewCollection { get; }
        public ViewRepositoryCollection Views => ViewCollection;
        public event EventHandler DataSourceChanged;
        public event ViewOperationEventHandler ViewRegistered;

        // A grid that was given no view makes its default view on first need.
        public BaseView MainView
        {
            get { EnsureDefaultView(); return mainView; }
            set
            {
                if (mainView == value) return;
                mainView?.Detach();
                mainView = value;
                if (value != null)
                {
                    if (!ViewCollection.Contains(value)) ViewCollection.Add(value);
                    value.GridControl = this;
                    (value as GridView)?.Attach();
                }
                ScheduleRender();
            }
        }
        void EnsureDefaultView()
        {
            if (mainView != null || creatingDefault) return;
            creatingDefault = true;
            try { MainView = CreateDefaultView(); } finally { creatingDefault = false; }
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                if (DxData.Resolve(dataSource) is IBindingList old) old.ListChanged -= OnListChanged;
                dataSource = value;
                if (DxData.Resolve(value) is IBindingList bl) bl.ListChanged += OnListChanged;
                EnsureDefaultView();
                CurrentView?.OnDataSourceChanged();
                DataSourceChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        void OnListChanged(object sender, ListChangedEventArgs e) => CurrentView?.RefreshData();
        public void RefreshDataSource() => CurrentView?.RefreshData();

        protected virtual BaseView CreateDefaultView() => CreateView("GridView");
        protected virtual void RegisterAvailableViewsCore(InfoCollection collection) => collection.Add(new GridInfoRegistrator());
        public InfoCollection AvailableViews
        {
            get
            {
                if (available == null) { available = new InfoCollection(); RegisterAvailableViewsCore(available); }
                return available;
            }
        }
        public BaseView CreateView(string viewName)
        {
            var reg = AvailableViews[viewName] ?? throw new ArgumentException("No view is registered under the name " + viewName, nameof(viewName));
            return reg.CreateView(this);
        }

        internal void RaiseViewRegistered(BaseView view) => ViewRegistered?.Invoke(this, new ViewOperationEventArgs(view));

        // Changes are drawn together once the message loop runs; before the handle exists they wait for it.
        internal void ScheduleRender()
        {
            if (initCount > 0 || renderPending) return;
            if (!IsHandleCreated) return;
            renderPending = true;
            BeginInvoke(new Action(RenderNow));
        }
        internal void RenderNow()
        {
            renderPending = false;
            if (IsDisposed) return;
            CurrentView?.Render();
        }
        protected override void OnCreateControl()
        {
            EnsureDefaultView();
            base.OnCreateControl();
            RenderNow();
        }
        public void BeginInit() => initCount++;
        public void EndInit() { if (initCount > 0 && --initCount == 0) ScheduleRender(); }
        public void ForceInitialize() { EnsureDefaultView(); CurrentView?.EnsureData(); }
    }
}

namespace DevExpress.XtraGrid.Registrator
{
    public class GridInfoRegistrator
    {
        public virtual string ViewName => "GridView";
        public virtual BaseView CreateView(GridControl grid) => new GridView(grid);
    }

    public class InfoCollection : Collection<GridInfoRegistrator>
    {
        public GridInfoRegistrator this[string viewName] => this.LastOrDefault(r => r.ViewName == viewName);
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl grid; int initCount;
        internal int Suppress;
        public GridControl GridControl { get => grid; set { grid = value; OnChanged(); } }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool IsInitializing => initCount > 0;
        internal void OnChanged()
        {
            if (initCount == 0 && Suppress == 0 && grid != null && ReferenceEquals(grid.CurrentView, this)) grid.ScheduleRender();
        }
        internal virtual void Detach() { }
        public void BeginInit() => initCount++;
        public void EndInit() { if (initCount > 0 && --initCount == 0) OnChanged(); }
        public void Focus() => grid?.Grid.Focus();
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        public int RowHandle { get; internal set; } = GridControl.InvalidRowHandle;
        public GridColumn Column { get; internal set; }
        public bool InRow => RowHandle >= 0;
        public bool InColumn { get; internal set; }
        public bool InFooter { get; internal set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public bool ReadOnly { get; set; }
        public bool AllowEdit { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
    }

    public class GridColumnSummaryItemCollection : Collection<GridSummaryItem>
    {
        readonly GridColumn column;
        internal GridColumnSummaryItemCollection(GridColumn column) { this.column = column; }
        public GridColumnSummaryItem Add(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            var item = new GridColumnSummaryItem(summaryType, fieldName, displayFormat);
            Add(item);
            return item;
        }
        public void AddRange(GridSummaryItem[] items) { foreach (var i in items) Add(i); }
        protected override void InsertItem(int index, GridSummaryItem item) { item.Owner = column; base.InsertItem(index, item); column.OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); column.OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); column.OnChanged(); }
    }

    public class GridColumn : Component
    {
        string caption = "", fieldName = ""; int visibleIndex = -1, width = 75; RepositoryItem columnEdit; ColumnSortOrder sortOrder;
        internal Type columnType;
        internal string FilterText = "";
        public GridColumn()
        {
            Summary = new GridColumnSummaryItemCollection(this);
            DisplayFormat.Changed = OnChanged;
            AppearanceCell.Changed += OnChanged;
            AppearanceHeader.Changed += OnChanged;
        }
        public GridView View { get; internal set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string Caption { get => caption; set { caption = value ?? ""; OnChanged(); } }
        public string FieldName { get => fieldName; set { fieldName = value ?? ""; OnChanged(); } }
        public string GetCaption() => caption.Length > 0 ? caption : fieldName;
        public bool Visible
        {
            get => visibleIndex >= 0;
            set
            {
                if (value == Visible) return;
                visibleIndex = value ? (View?.Columns.Count(c => c.Visible) ?? 0) : -1;
                OnChanged();
            }
        }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value < 0 ? -1 : value; OnChanged(); } }
        public int Width { get => width; set { width = Math.Max(1, value); OnChanged(); } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; OnChanged(); } }
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public GridColumnSummaryItemCollection Summary { get; }
        public GridColumnSummaryItem SummaryItem
        {
            get
            {
                var s = Summary.OfType<GridColumnSummaryItem>().FirstOrDefault();
                if (s == null) Summary.Add(s = new GridColumnSummaryItem());
                return s;
            }
        }
        public ColumnSortOrder SortOrder { get => sortOrder; set { sortOrder = value; View?.RefreshData(); } }
        // The type of the bound field (a nullable field gives its underlying type); object when unbound.
        public Type ColumnType => columnType ?? typeof(object);
        internal void OnChanged() => View?.OnChanged();

        internal string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (DisplayFormat.IsSet) return DisplayFormat.GetDisplayText(value);
            if (columnEdit is RepositoryItemTextEdit te && (te.DisplayFormat.IsSet || te.Mask.MaskType == XtraEditors.Mask.MaskType.Numeric)) return te.GetDisplayText(value);
            if (columnEdit is RepositoryItemLookUpEdit lu) return Convert.ToString(lu.GetDisplayValueByKeyValue(value), CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        readonly GridView view;
        internal GridColumnCollection(GridView view) { this.view = view; }
        public GridColumn this[string fieldName] => ColumnByFieldName(fieldName) ?? this.FirstOrDefault(c => c.Name == fieldName);
        public GridColumn ColumnByFieldName(string fieldName) => this.FirstOrDefault(c => c.FieldName == fieldName);
        public GridColumn ColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);
        public GridColumn AddField(string fieldName) { var c = new GridColumn { FieldName = fieldName, Name = "col" + fieldName }; Add(c); return c; }
        public GridColumn AddVisible(string fieldName, string caption = null)
        {
            var c = AddField(fieldName);
            if (caption != null) c.Caption = caption;
            c.Visible = true;
            return c;
        }
        public void AddRange(GridColumn[] columns) { foreach (var c in columns) Add(c); }
        protected override void InsertItem(int index, GridColumn item) { item.View = view; base.InsertItem(index, item); view.OnColumnsChanged(); }
        protected override void RemoveItem(int index) { this[index].View = null; base.RemoveItem(index); view.OnColumnsChanged(); }
        protected override void ClearItems() { foreach (var c in this) c.View = null; base.ClearItems(); view.OnColumnsChanged(); }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance)
        {
            RowHandle = rowHandle; Column = column; CellValue = cellValue; Appearance = appearance;
        }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public enum GridMenuType { User, Column, Group, Summary, Row, AutoFilter }

    // The handler sets Allow = false to open its own menu, or fills Menu, which is shown after it.
    public class PopupMenuShowingEventArgs : EventArgs
    {
        internal PopupMenuShowingEventArgs(GridMenuType menuType, GridHitInfo hitInfo, Point point) { MenuType = menuType; HitInfo = hitInfo; Point = point; }
        public bool Allow { get; set; } = true;
        public GridMenuType MenuType { get; }
        public GridHitInfo HitInfo { get; }
        public Point Point { get; }
        public DevExpress.Utils.Menu.DXPopupMenu Menu { get; } = new DevExpress.Utils.Menu.DXPopupMenu();
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        internal IEnumerable<AppearanceObject> All => new[] { Row, EvenRow, OddRow, HeaderPanel, FooterPanel, FocusedRow, GroupPanel };
    }

    public abstract class ViewOptionsBase
    {
        internal Action Changed;
        protected void Set<T>(ref T field, T value) { field = value; Changed?.Invoke(); }
    }

    public class GridOptionsView : ViewOptionsBase
    {
        bool showGroupPanel = true, showFooter, showAutoFilterRow, columnAutoWidth = true, even, odd, rowAutoHeight, showViewCaption, showIndicator = true;
        public bool ShowGroupPanel { get => showGroupPanel; set => Set(ref showGroupPanel, value); }
        public bool ShowFooter { get => showFooter; set => Set(ref showFooter, value); }
        public bool ShowAutoFilterRow { get => showAutoFilterRow; set => Set(ref showAutoFilterRow, value); }
        public bool ColumnAutoWidth { get => columnAutoWidth; set => Set(ref columnAutoWidth, value); }
        public bool EnableAppearanceEvenRow { get => even; set => Set(ref even, value); }
        public bool EnableAppearanceOddRow { get => odd; set => Set(ref odd, value); }
        public bool RowAutoHeight { get => rowAutoHeight; set => Set(ref rowAutoHeight, value); }
        public bool ShowViewCaption { get => showViewCaption; set => Set(ref showViewCaption, value); }
        public bool ShowIndicator { get => showIndicator; set => Set(ref showIndicator, value); }
        public DevExpress.XtraEditors.Controls.FilterButtonShowMode HeaderFilterButtonShowMode { get; set; }
    }
    public class GridOptionsBehavior : ViewOptionsBase
    {
        bool editable = true, readOnly;
        public bool Editable { get => editable; set => Set(ref editable, value); }
        public bool ReadOnly { get => readOnly; set => Set(ref readOnly, value); }
    }
    public class GridOptionsMenu : ViewOptionsBase
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }
    public class GridOptionsNavigation : ViewOptionsBase { public bool EnterMoveNextColumn { get; set; } }
    public class GridOptionsPrint : ViewOptionsBase
    {
        public bool AutoWidth { get; set; } = true;
        public bool PrintFooter { get; set; } = true;
        public bool PrintGroupFooter { get; set; } = true;
    }
    public class GridOptionsFind : ViewOptionsBase { public bool AllowFindPanel { get; set; } = true; }
    public class GridOptionsCustomization : ViewOptionsBase
    {
        bool allowSort = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get => allowSort; set => Set(ref allowSort, value); }
        public bool AllowColumnMoving { get; set; } = true;
    }
    public class GridOptionsSelection : ViewOptionsBase
    {
        bool multiSelect;
        public bool MultiSelect { get => multiSelect; set => Set(ref multiSelect, value); }
    }

    public partial class GridView : BaseView
    {
        List<object> rows = new List<object>();
        bool dataDirty = true, rendering;
        int focusedRowHandle = GridControl.InvalidRowHandle;
        GridColumn focusedColumn;
        Form customization;

        public GridView()
        {
            Columns = new GridColumnCollection(this);
            foreach (var a in Appearance.All) a.Changed += OnChanged;
            foreach (var o in new ViewOptionsBase[] { OptionsView, OptionsBehavior, OptionsSelection, OptionsCustomization }) o.Changed = OnChanged;
        }
        public GridView(GridControl ownerGrid) : this() { GridControl = ownerGrid; }

        public GridColumnCollection Columns { get; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public string GroupPanelText { get; set; } = "";

        public event RowCellStyleEventHandler RowCellStyle;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event EventHandler DoubleClick;
        internal void RaiseDoubleClick() => DoubleClick?.Invoke(this, EventArgs.Empty);

        public object DataSource => GridControl?.CurrentView == this ? GridControl.DataSource : null;
        internal IEnumerable<GridColumn> VisibleColumns =>
            Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ThenBy(c => Columns.IndexOf(c)).ToList();

        // ---- data ----
        internal void OnDataSourceChanged()
        {
            dataDirty = true;
            if (Columns.Count == 0) PopulateColumns();
            EnsureData();
            OnChanged();
        }
        internal void OnColumnsChanged() { dataDirty = true; OnChanged(); }
        internal void EnsureData()
        {
            if (!dataDirty) return;
            dataDirty = false;
            var src = DxData.Rows(DataSource);
            var fields = DxData.Fields(DataSource, src);
            foreach (var c in Columns)
            {
                var t = fields.FirstOrDefault(f => f.Name == c.FieldName).Type ?? (src.Count > 0 ? DxData.FieldType(src[0], c.FieldName) : null);
                c.columnType = t == null ? null : Nullable.GetUnderlyingType(t) ?? t;
            }
            IEnumerable<object> q = src;
            foreach (var c in Columns.Where(c => c.FilterText.Length > 0).ToList())
                q = q.Where(r => c.GetDisplayText(DxData.Get(r, c.FieldName)).IndexOf(c.FilterText, StringComparison.CurrentCultureIgnoreCase) >= 0);
            var sort = Columns.FirstOrDefault(c => c.SortOrder != ColumnSortOrder.None);
            if (sort != null)
            {
                Func<object, object> key = r => DxData.Get(r, sort.FieldName);
                var cmp = Comparer<object>.Create(CompareValues);
                q = sort.SortOrder == ColumnSortOrder.Ascending ? q.OrderBy(key, cmp) : q.OrderByDescending(key, cmp);
            }
            // The focused record keeps the focus when sorting or filtering moves it.
            var focusedRecord = focusedRowHandle >= 0 && focusedRowHandle < rows.Count ? rows[focusedRowHandle] : null;
            rows = q.ToList();
            if (focusedRecord != null) { int at = rows.IndexOf(focusedRecord); if (at >= 0) focusedRowHandle = at; }
            if (rows.Count == 0) { if (focusedRowHandle != GridControl.AutoFilterRowHandle) focusedRowHandle = GridControl.InvalidRowHandle; }
            else if (focusedRowHandle >= rows.Count) focusedRowHandle = rows.Count - 1;
            else if (focusedRowHandle < 0 && focusedRowHandle != GridControl.AutoFilterRowHandle) focusedRowHandle = 0;
        }
        static int CompareValues(object a, object b)
        {
            bool an = a == null || a is DBNull, bn = b == null || b is DBNull;
            if (an || bn) return an == bn ? 0 : an ? -1 : 1;
            if (DxData.IsNumeric(a.GetType()) && DxData.IsNumeric(b.GetType())) return Convert.ToDecimal(a).CompareTo(Convert.ToDecimal(b));
            if (a.GetType() == b.GetType() && a is IComparable ca) return ca.CompareTo(b);
            return string.Compare(Convert.ToString(a, CultureInfo.CurrentCulture), Convert.ToString(b, CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
        }

        public int RowCount { get { EnsureData(); return rows.Count; } }
        public int DataRowCount => RowCount;
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;
        public object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? rows[rowHandle] : null;
        public object GetFocusedRow() => GetRow(FocusedRowHandle);
        public int[] GetSelectedRows()
        {
            var g = GridControl?.Grid;
            if (g == null || g.Rows.Count == 0) return IsValidRowHandle(FocusedRowHandle) ? new[] { FocusedRowHandle } : new int[0];
            var set = new SortedSet<int>(g.SelectedRows.Cast<DataGridViewRow>().Concat(g.SelectedCells.Cast<DataGridViewCell>().Select(c => c.OwningRow)).Select(r => (int)r.Tag).Where(h => h >= 0));
            return set.ToArray();
        }
        public object GetRowCellValue(int rowHandle, GridColumn column) => column == null ? null : DxData.Get(GetRow(rowHandle), column.FieldName);
        public object GetRowCellValue(int rowHandle, string fieldName) => DxData.Get(GetRow(rowHandle), fieldName);
        public string GetRowCellDisplayText(int rowHandle, GridColumn column) => column?.GetDisplayText(GetRowCellValue(rowHandle, column)) ?? "";
        public object GetFocusedRowCellValue(string fieldName) => GetRowCellValue(FocusedRowHandle, fieldName);
        public object GetFocusedRowCellValue(GridColumn column) => GetRowCellValue(FocusedRowHandle, column);
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null || !IsValidRowHandle(rowHandle)) return;
            DxData.Set(rows[rowHandle], column.FieldName, value);
            OnChanged();
        }

        public int FocusedRowHandle
        {
            get { EnsureData(); return focusedRowHandle; }
            set { EnsureData(); focusedRowHandle = value; SyncFocusToGrid(); }
        }
        public GridColumn FocusedColumn
        {
            get => focusedColumn != null && focusedColumn.View == this ? focusedColumn : null;
            set { focusedColumn = value; SyncFocusToGrid(); }
        }

        public void RefreshData() { dataDirty = true; OnChanged(); }
        public void LayoutChanged() => OnChanged();
        public void UpdateSummary() { if (GridControl?.CurrentView == this) RenderFooter(); }
        public void ClearSorting() { foreach (var c in Columns) c.SortOrder = ColumnSortOrder.None; }
        // The stand-in does not group rows, so there is never a grouping to clear; the group panel only shows.
        public void ClearGrouping() => OnChanged();

        // One visible column per field of the data source.
        public void PopulateColumns()
        {
            var src = DxData.Rows(DataSource);
            Columns.Clear();
            int i = 0;
            foreach (var f in DxData.Fields(DataSource, src))
                Columns.Add(new GridColumn { FieldName = f.Name, Name = "col" + f.Name, VisibleIndex = i++ });
            dataDirty = true;
        }

        public void BestFitColumns()
        {
            EnsureData();
            var font = Appearance.Row.Font ?? GridControl?.Font ?? Control.DefaultFont;
            var headFont = Appearance.HeaderPanel.Font ?? font;
            foreach (var c in VisibleColumns)
            {
                int w = TextRenderer.MeasureText(c.GetCaption(), headFont).Width + 24;
                for (int h = 0; h < rows.Count && h < 2000; h++)
                    w = Math.Max(w, TextRenderer.MeasureText(GetRowCellDisplayText(h, c), font).Width + 12);
                c.Width = w;
            }
        }

        // The column chooser: a small window listing every column with a check for its visibility.
        public void ShowCustomization()
        {
            if (customization != null && !customization.IsDisposed) { customization.Activate(); return; }
            var list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            var cols = Columns.Where(c => c.OptionsColumn.ShowInCustomizationForm).ToList();
            foreach (var c in cols) list.Items.Add(c.GetCaption().Length > 0 ? c.GetCaption() : c.Name ?? "", c.Visible);
            list.ItemCheck += (s, e) => { var c = cols[e.Index]; bool on = e.NewValue == CheckState.Checked; list.BeginInvoke(new Action(() => c.Visible = on)); };
            customization = new Form
            {
                Text = "Customization", FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false,
                StartPosition = FormStartPosition.CenterParent, Size = new Size(220, 320),
            };
            customization.Controls.Add(list);
            customization.Show(GridControl?.FindForm());
        }
        public void HideCustomization() => customization?.Close();

        // ---- layout ----
        public void SaveLayoutToStream(Stream stream)
        {
            var root = new XElement("GridLayout",
                new XAttribute("ShowFooter", OptionsView.ShowFooter), new XAttribute("ShowGroupPanel", OptionsView.ShowGroupPanel),
                new XAttribute("ShowAutoFilterRow", OptionsView.ShowAutoFilterRow), new XAttribute("ColumnAutoWidth", OptionsView.ColumnAutoWidth),
                Columns.Select(c => new XElement("Column",
                    new XAttribute("Name", c.Name ?? ""), new XAttribute("FieldName", c.FieldName), new XAttribute("Caption", c.Caption),
                    new XAttribute("VisibleIndex", c.VisibleIndex), new XAttribute("Width", c.Width), new XAttribute("SortOrder", c.SortOrder),
                    c.Summary.Where(s => s.SummaryType != SummaryItemType.None).Select(s => new XElement("Summary",
                        new XAttribute("Type", s.SummaryType), new XAttribute("FieldName", s.FieldName), new XAttribute("DisplayFormat", s.DisplayFormat))))));
            using (var w = XmlWriter.Create(stream, new XmlWriterSettings { Encoding = new System.Text.UTF8Encoding(false), Indent = true, CloseOutput = false }))
                root.Save(w);
        }
        public void SaveLayoutToXml(string xmlFile) { using (var fs = File.Create(xmlFile)) SaveLayoutToStream(fs); }

        public void RestoreLayoutFromStream(Stream stream)
        {
            var root = XElement.Load(stream);
            bool B(string n, bool d) => bool.TryParse((string)root.Attribute(n), out var v) ? v : d;
            OptionsView.ShowFooter = B("ShowFooter", OptionsView.ShowFooter);
            OptionsView.ShowGroupPanel = B("ShowGroupPanel", OptionsView.ShowGroupPanel);
            OptionsView.ShowAutoFilterRow = B("ShowAutoFilterRow", OptionsView.ShowAutoFilterRow);
            OptionsView.ColumnAutoWidth = B("ColumnAutoWidth", OptionsView.ColumnAutoWidth);
            foreach (var e in root.Elements("Column"))
            {
                string name = (string)e.Attribute("Name"), field = (string)e.Attribute("FieldName");
                var c = (!string.IsNullOrEmpty(name) ? Columns.ColumnByName(name) : null) ?? Columns.ColumnByFieldName(field);
                if (c == null) continue;
                c.Caption = (string)e.Attribute("Caption") ?? c.Caption;
                c.VisibleIndex = (int?)e.Attribute("VisibleIndex") ?? c.VisibleIndex;
                c.Width = (int?)e.Attribute("Width") ?? c.Width;
                if (Enum.TryParse((string)e.Attribute("SortOrder"), out ColumnSortOrder so)) c.SortOrder = so;
                c.Summary.Clear();
                foreach (var s in e.Elements("Summary"))
                    if (Enum.TryParse((string)s.Attribute("Type"), out SummaryItemType t))
                        c.Summary.Add(t, (string)s.Attribute("FieldName"), (string)s.Attribute("DisplayFormat"));
            }
            RefreshData();
        }
        public void RestoreLayoutFromXml(string xmlFile) { using (var fs = File.OpenRead(xmlFile)) RestoreLayoutFromStream(fs); }

        // ---- summaries ----
        internal object ComputeSummary(GridSummaryItem s, GridColumn c)
        {
            EnsureData();
            var field = s.FieldName.Length > 0 ? s.FieldName : c.FieldName;
            var values = rows.Select(r => DxData.Get(r, field)).Where(v => v != null && !(v is DBNull)).ToList();
            decimal? Num(object v) { try { return v is IConvertible && !(v is DateTime) && !(v is bool) ? Convert.ToDecimal(v, CultureInfo.CurrentCulture) : (decimal?)null; } catch (Exception) { return null; } }
            var nums = values.Select(Num).Where(v => v.HasValue).Select(v => v.Value).ToList();
            bool numeric = nums.Count > 0 && nums.Count == values.Count;
            switch (s.SummaryType)
            {
                case SummaryItemType.Count: return rows.Count;
                case SummaryItemType.Sum: return nums.Sum();
                case SummaryItemType.Average: return nums.Count > 0 ? nums.Average() : (object)null;
                case SummaryItemType.Min: return numeric ? nums.Min() : values.OrderBy(v => v, Comparer<object>.Create(CompareValues)).FirstOrDefault();
                case SummaryItemType.Max: return numeric ? nums.Max() : values.OrderByDescending(v => v, Comparer<object>.Create(CompareValues)).FirstOrDefault();
                default: return null;
            }
        }
        internal string FooterText(GridColumn c) => string.Join("  ", c.Summary.Where(s => s.SummaryType != SummaryItemType.None).Select(s =>
        {
            s.SummaryValue = ComputeSummary(s, c);
            return s.GetDisplayText(s.SummaryValue);
        }));
    }
}
