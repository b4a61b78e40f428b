// A stand-in for DevExpress WinForms (not served): TablePanel, tabs, tiles, bars, splash/wait forms and declared-only controls.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.Utils.Layout
{
    public enum TablePanelEntityStyle { Absolute, Relative, AutoSize }

    public abstract class TablePanelEntity
    {
        TablePanelEntityStyle style; float size; bool visible = true;
        internal Action Changed;
        protected TablePanelEntity(TablePanelEntityStyle style, float size) { this.style = style; this.size = size; }
        public TablePanelEntityStyle Style { get => style; set { style = value; Changed?.Invoke(); } }
        public bool Visible { get => visible; set { visible = value; Changed?.Invoke(); } }
        public string Name { get; set; }
        internal float Size { get => size; set { size = value; Changed?.Invoke(); } }
        // A hidden entity takes no room.
        internal SizeType SizeType => !visible ? SizeType.Absolute : style == TablePanelEntityStyle.Absolute ? SizeType.Absolute : style == TablePanelEntityStyle.Relative ? SizeType.Percent : SizeType.AutoSize;
        internal float Extent => visible ? size : 0;
    }

    public class TablePanelColumn : TablePanelEntity
    {
        public TablePanelColumn() : base(TablePanelEntityStyle.Relative, 1) { }
        public TablePanelColumn(TablePanelEntityStyle style, float width) : base(style, width) { }
        public TablePanelColumn(TablePanelEntityStyle style, float width, bool visible, string name) : base(style, width) { Visible = visible; Name = name; }
        public float Width { get => Size; set => Size = value; }
    }

    public class TablePanelRow : TablePanelEntity
    {
        public TablePanelRow() : base(TablePanelEntityStyle.Relative, 1) { }
        public TablePanelRow(TablePanelEntityStyle style, float height) : base(style, height) { }
        public TablePanelRow(TablePanelEntityStyle style, float height, bool visible, string name) : base(style, height) { Visible = visible; Name = name; }
        public float Height { get => Size; set => Size = value; }
    }

    public class TablePanelEntityCollection<T> : Collection<T> where T : TablePanelEntity
    {
        readonly Action changed;
        internal TablePanelEntityCollection(Action changed) { this.changed = changed; }
        public void AddRange(T[] items) { foreach (var i in items) { i.Changed = changed; Items.Add(i); } changed(); }
        protected override void InsertItem(int index, T item) { item.Changed = changed; base.InsertItem(index, item); changed(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); changed(); }
        protected override void ClearItems() { base.ClearItems(); changed(); }
    }

    public class TablePanel : TableLayoutPanel, ISupportInitialize
    {
        readonly HashSet<Control> hiddenByPanel = new HashSet<Control>();
        public TablePanel()
        {
            Columns = new TablePanelEntityCollection<TablePanelColumn>(Sync);
            Rows = new TablePanelEntityCollection<TablePanelRow>(Sync);
            Appearance.Changed += () => Appearance.ApplyTo(this);
        }
        public TablePanelEntityCollection<TablePanelColumn> Columns { get; }
        public TablePanelEntityCollection<TablePanelRow> Rows { get; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool UseSkinIndents { get; set; }

        // Mirrors Columns/Rows into the TableLayoutPanel styles; controls in a hidden row or column are hidden too.
        void Sync()
        {
            SuspendLayout();
            ColumnCount = Math.Max(1, Columns.Count);
            RowCount = Math.Max(1, Rows.Count);
            ColumnStyles.Clear();
            foreach (var c in Columns) ColumnStyles.Add(new ColumnStyle(c.SizeType, c.Extent));
            RowStyles.Clear();
            foreach (var r in Rows) RowStyles.Add(new RowStyle(r.SizeType, r.Extent));
            SyncVisibility();
            ResumeLayout();
        }
        void SyncVisibility()
        {
            foreach (Control c in Controls)
            {
                int col = GetColumn(c), row = GetRow(c);
                bool hidden = (col >= 0 && col < Columns.Count && !Columns[col].Visible) || (row >= 0 && row < Rows.Count && !Rows[row].Visible);
                if (hidden && c.Visible) { c.Visible = false; hiddenByPanel.Add(c); }
                else if (!hidden && hiddenByPanel.Remove(c)) c.Visible = true;
            }
        }
        public new void SetColumn(Control control, int column) { base.SetColumn(control, column); SyncVisibility(); }
        public new void SetRow(Control control, int row) { base.SetRow(control, row); SyncVisibility(); }
        public void BeginInit() { }
        public void EndInit() { Sync(); }
    }
}

namespace DevExpress.XtraTab
{
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }
    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        XtraTabPage previous;
        public XtraTabPage SelectedTabPage { get => SelectedTab as XtraTabPage; set => SelectedTab = value; }
        public int SelectedTabPageIndex { get => SelectedIndex; set => SelectedIndex = value; }
        public event TabPageChangedEventHandler SelectedPageChanged;
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var now = SelectedTabPage;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(previous, now));
            previous = now;
        }
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is XtraTabPage p) { if (!p.PageVisible) p.Detach(this); else p.ApplyImage(); }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true; TabControl owner; int ownerIndex;
        public XtraTabPage() { ImageOptions.Changed = ApplyImage; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();

        // A TabControl cannot hide a page, so a hidden page leaves it and comes back at its old place.
        public bool PageVisible
        {
            get => pageVisible;
            set
            {
                if (pageVisible == value) return;
                pageVisible = value;
                if (!value && Parent is TabControl tc) Detach(tc);
                else if (value && owner != null && Parent == null) owner.TabPages.Insert(Math.Min(ownerIndex, owner.TabPages.Count), this);
            }
        }
        internal void Detach(TabControl tc)
        {
            owner = tc; ownerIndex = tc.TabPages.IndexOf(this);
            tc.TabPages.Remove(this);
        }
        internal void ApplyImage()
        {
            if (ImageOptions.Image == null || !(Parent is TabControl tc)) return;
            tc.ImageList ??= new ImageList { ColorDepth = ColorDepth.Depth32Bit, ImageSize = new Size(16, 16) };
            tc.ImageList.Images.Add(ImageOptions.Image);
            ImageIndex = tc.ImageList.Images.Count - 1;
        }
    }
}

namespace DevExpress.XtraEditors
{
    public enum TileItemSize { Default, Small, Medium, Wide, Large }
    public enum TileItemContentAlignment { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight, Manual }

    public class TileItemAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
        public AppearanceObject Hovered { get; } = new AppearanceObject();
        public AppearanceObject Pressed { get; } = new AppearanceObject();
        public AppearanceObject Selected { get; } = new AppearanceObject();
    }

    public class DxImageUri { public string Uri { get; set; } }

    public class TileItemImageOptions
    {
        public Image Image { get; set; }
        public DxImageUri ImageUri { get; } = new DxImageUri();
        public TileItemContentAlignment ImageAlignment { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class TileItemElement
    {
        public string Text { get; set; }
        public TileItemContentAlignment TextAlignment { get; set; }
        public TileItemAppearances Appearance { get; } = new TileItemAppearances();
        public TileItemImageOptions ImageOptions { get; } = new TileItemImageOptions();
    }

    public class TileItemEventArgs : EventArgs
    {
        public TileItemEventArgs(TileItem item) { Item = item; }
        public TileItem Item { get; }
    }
    public delegate void TileItemClickEventHandler(object sender, TileItemEventArgs e);

    public class TileItemCollection<T> : Collection<T>
    {
        internal Action Changed;
        protected override void InsertItem(int index, T item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }

    public class TileItem : Component
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public TileItemSize ItemSize { get; set; }
        public TileItemAppearances AppearanceItem { get; } = new TileItemAppearances();
        public TileItemCollection<TileItemElement> Elements { get; } = new TileItemCollection<TileItemElement>();
        public event TileItemClickEventHandler ItemClick;
        internal TileControl Control;
        public void PerformItemClick()
        {
            var e = new TileItemEventArgs(this);
            ItemClick?.Invoke(this, e);
            Control?.RaiseItemClick(e);
        }
        internal Size PixelSize => ItemSize switch
        {
            TileItemSize.Small => new Size(70, 70),
            TileItemSize.Wide => new Size(310, 150),
            TileItemSize.Large => new Size(310, 310),
            _ => new Size(150, 150),
        };
    }

    public class TileGroup : Component
    {
        public TileGroup() { Items.Changed = () => Changed?.Invoke(); }
        internal Action Changed;
        public string Name { get; set; }
        public string Text { get; set; }
        public TileItemCollection<TileItem> Items { get; } = new TileItemCollection<TileItem>();
    }

    // Groups flow one after another: the group's caption on its own line, then its tiles.
    public class TileControl : FlowLayoutPanel
    {
        public TileControl()
        {
            AutoScroll = true;
            Groups.Changed = Rebuild;
        }
        public TileItemCollection<TileGroup> Groups { get; } = new TileItemCollection<TileGroup>();
        public event TileItemClickEventHandler ItemClick;
        public bool ShowGroupText { get; set; } = true;
        internal void RaiseItemClick(TileItemEventArgs e) => ItemClick?.Invoke(this, e);

        void Rebuild()
        {
            SuspendLayout();
            foreach (Control c in Controls.Cast<Control>().ToList()) c.Dispose();
            foreach (var g in Groups)
            {
                g.Changed = Rebuild;
                if (ShowGroupText && !string.IsNullOrEmpty(g.Text))
                {
                    var l = new Label { Text = g.Text, AutoSize = true, Font = new Font(Font.FontFamily, 11f), Margin = new Padding(4, 12, 4, 4) };
                    Controls.Add(l);
                    SetFlowBreak(l, true);
                }
                Control last = null;
                foreach (var item in g.Items.Where(i => i.Visible))
                {
                    item.Control = this;
                    Controls.Add(last = new TileView(item));
                }
                if (last != null) SetFlowBreak(last, true);
            }
            ResumeLayout();
        }

        sealed class TileView : Control
        {
            readonly TileItem item;
            public TileView(TileItem item)
            {
                this.item = item;
                Size = item.PixelSize;
                Margin = new Padding(4);
                Cursor = Cursors.Hand;
                Enabled = item.Enabled;
                SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            }
            protected override void OnClick(EventArgs e) { base.OnClick(e); item.PerformItemClick(); }
            protected override void OnPaint(PaintEventArgs e)
            {
                var n = item.AppearanceItem.Normal;
                var back = n.Options.UseBackColor ? n.BackColor : Color.SteelBlue;
                using (var b = new SolidBrush(back)) e.Graphics.FillRectangle(b, ClientRectangle);
                var area = Rectangle.Inflate(ClientRectangle, -8, -8);
                foreach (var el in item.Elements)
                {
                    if (el.ImageOptions.Image != null)
                    {
                        var img = el.ImageOptions.Image;
                        var sz = el.ImageOptions.SvgImageSize.IsEmpty ? img.Size : el.ImageOptions.SvgImageSize;
                        e.Graphics.DrawImage(img, new Rectangle(Place(area, sz, el.ImageOptions.ImageAlignment), sz));
                    }
                    if (string.IsNullOrEmpty(el.Text)) continue;
                    var a = el.Appearance.Normal;
                    var font = a.Font ?? n.Font ?? Font;
                    var fore = a.Options.UseForeColor ? a.ForeColor : n.Options.UseForeColor ? n.ForeColor : Color.White;
                    var size = TextRenderer.MeasureText(el.Text, font, area.Size, TextFormatFlags.WordBreak);
                    TextRenderer.DrawText(e.Graphics, el.Text, font, new Rectangle(Place(area, size, el.TextAlignment), size), fore, TextFormatFlags.WordBreak);
                }
            }
            static Point Place(Rectangle area, Size size, TileItemContentAlignment al)
            {
                int i = al == TileItemContentAlignment.Default || al == TileItemContentAlignment.Manual ? 0 : (int)al - 1;
                int col = i % 3, row = i / 3;
                return new Point(area.X + (area.Width - size.Width) * col / 2, area.Y + (area.Height - size.Height) * row / 2);
            }
        }
    }
}

namespace DevExpress.XtraBars
{
    public class BarManager : Component
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }
        public Control Form { get; set; }
    }

    public class BarDockControl : Control { }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        public string Name { get; set; }
        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        public event ItemClickEventHandler ItemClick;
        public void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this, null));
    }
    public class BarButtonItem : BarItem { }
    public class BarSubItem : BarItem { }
    public class SkinDropDownButtonItem : BarItem { }
    public class SkinPaletteDropDownButtonItem : BarItem { }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item) { Item = item; }
        public BarItem Item { get; }
    }

    public class PopupMenu : Component
    {
        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }
        public PopupMenu(BarManager manager) { Manager = manager; }
        public BarManager Manager { get; set; }
        public Collection<BarItemLink> ItemLinks { get; } = new Collection<BarItemLink>();
        public BarItemLink AddItem(BarItem item) { var l = new BarItemLink(item); ItemLinks.Add(l); return l; }
        public void AddItems(BarItem[] items) { foreach (var i in items) AddItem(i); }

        // Opens the links as a context menu at a screen point.
        public void ShowPopup(Point screenPoint)
        {
            var strip = new ContextMenuStrip();
            foreach (var link in ItemLinks)
            {
                var mi = new ToolStripMenuItem(link.Item.Caption, link.Item.ImageOptions.Image) { Enabled = link.Item.Enabled };
                var l = link;
                mi.Click += (s, e) => l.Item.PerformClick();
                strip.Items.Add(mi);
            }
            strip.Show(screenPoint);
        }
    }
}

namespace DevExpress.XtraScheduler
{
    public enum UsedAppointmentType { None, Recurring, NonRecurring, All, Custom }

    public class SchedulerOptionsCustomization
    {
        public UsedAppointmentType AllowAppointmentCreate { get; set; } = UsedAppointmentType.All;
        public UsedAppointmentType AllowAppointmentDelete { get; set; } = UsedAppointmentType.All;
        public UsedAppointmentType AllowAppointmentEdit { get; set; } = UsedAppointmentType.All;
    }

    public class SchedulerControl : Control, ISupportInitialize
    {
        public SchedulerOptionsCustomization OptionsCustomization { get; } = new SchedulerOptionsCustomization();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class SchedulerDataStorage : Component, ISupportInitialize
    {
        public SchedulerDataStorage() { }
        public SchedulerDataStorage(IContainer container) { container?.Add(this); }
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraTreeList
{
    public class TreeList : Control, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListColumn : Component { }
}

namespace DevExpress.XtraWaitForm
{
    // A marquee bar with a caption and a description line.
    public class ProgressPanel : Panel
    {
        readonly Label caption = new Label { Dock = DockStyle.Top, Height = 22, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        readonly Label description = new Label { Dock = DockStyle.Top, Height = 20 };
        public ProgressPanel()
        {
            Controls.Add(new ProgressBar { Style = ProgressBarStyle.Marquee, Dock = DockStyle.Top, Height = 14, MarqueeAnimationSpeed = 30 });
            Controls.Add(description);
            Controls.Add(caption);
            Size = new Size(250, 70);
        }
        public string Caption { get => caption.Text; set => caption.Text = value; }
        public string Description { get => description.Text; set => description.Text = value; }
    }

    public class WaitForm : DevExpress.XtraEditors.XtraForm
    {
        readonly ProgressPanel panel = new ProgressPanel { Dock = DockStyle.Fill, Padding = new Padding(12) };
        public WaitForm()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            ControlBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(280, 80);
            Controls.Add(panel);
        }
        public virtual void SetCaption(string caption) => panel.Caption = caption;
        public virtual void SetDescription(string description) => panel.Description = description;
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }
}

namespace DevExpress.XtraSplashScreen
{
    public class SplashScreen : DevExpress.XtraEditors.XtraForm
    {
        public SplashScreen()
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            TopMost = true;
        }
        public virtual void ProcessCommand(Enum cmd, object arg) { }
    }

    // Shows one splash or wait form at a time, modeless, on the calling thread.
    public class SplashScreenManager : Component
    {
        static Form current;
        public static SplashScreenManager Default { get; } = new SplashScreenManager();
        public static bool IsSplashFormVisible => current != null && !current.IsDisposed && current.Visible;

        public static void ShowForm(Type type) => ShowForm(null, type, true, true, false);
        public static void ShowForm(Form parentForm, Type type) => ShowForm(parentForm, type, true, true, false);
        public static void ShowForm(Form parentForm, Type type, bool useFadeIn, bool useFadeOut) => ShowForm(parentForm, type, useFadeIn, useFadeOut, false);
        public static void ShowForm(Form parentForm, Type type, bool useFadeIn, bool useFadeOut, bool throwExceptionIfAlreadyOpened)
        {
            if (IsSplashFormVisible)
            {
                if (throwExceptionIfAlreadyOpened) throw new InvalidOperationException("A splash form is already shown.");
                return;
            }
            current = (Form)Activator.CreateInstance(type);
            if (parentForm != null && parentForm.Visible)
            {
                current.StartPosition = FormStartPosition.Manual;
                current.Location = new Point(parentForm.Left + (parentForm.Width - current.Width) / 2, parentForm.Top + (parentForm.Height - current.Height) / 2);
            }
            current.Show();
            current.Refresh();
        }
        public static void ShowDefaultWaitForm(string caption = null, string description = null)
        {
            ShowForm(typeof(XtraWaitForm.WaitForm));
            if (caption != null) Default.SetWaitFormCaption(caption);
            if (description != null) Default.SetWaitFormDescription(description);
        }
        public static void CloseForm() => CloseForm(false);
        public static void CloseForm(bool throwExceptionIfAlreadyClosed)
        {
            var f = current;
            current = null;
            if (f == null || f.IsDisposed) { if (throwExceptionIfAlreadyClosed) throw new InvalidOperationException("No splash form is shown."); return; }
            Run(f, () => { f.Close(); f.Dispose(); });
        }

        public void SetWaitFormDescription(string description) => OnWait(w => w.SetDescription(description));
        public void SetWaitFormCaption(string caption) => OnWait(w => w.SetCaption(caption));
        public void SendCommand(Enum cmd, object arg)
        {
            var f = current;
            if (f is SplashScreen s) Run(f, () => s.ProcessCommand(cmd, arg));
            else if (f is XtraWaitForm.WaitForm w) Run(f, () => w.ProcessCommand(cmd, arg));
        }
        static void OnWait(Action<XtraWaitForm.WaitForm> act)
        {
            if (current is XtraWaitForm.WaitForm w) Run(w, () => { act(w); w.Refresh(); });
        }
        static void Run(Form f, Action act)
        {
            if (f.IsHandleCreated && f.InvokeRequired) f.BeginInvoke(act); else act();
        }
    }
}
