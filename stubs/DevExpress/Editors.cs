// A stand-in for DevExpress WinForms (not served): XtraEditors forms, buttons, labels, panels, editors and their repository items.
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Internal;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Ellipsis, Redo, Undo, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, Delete, DropDown, Search, Clear, Separator }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ResizeMode { Default, FrameResize, LiveResize, NoResize }
    public enum FilterButtonShowMode { Default, Button, SmartTag }
    public enum PictureSizeMode { Clip, Stretch, Zoom, StretchHorizontal, StretchVertical, Squeeze }
    public enum CameraMenuItemVisibility { Auto, Always, Never }
    public enum PaintStyles { Default, Light, Standard }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption) { Kind = kind; Caption = caption; }
        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public Image Image { get; set; }
        internal RepositoryItemButtonEdit Owner;
        public int Index => Owner?.Buttons.IndexOf(this) ?? -1;

        // Clicks the button as the user would: the owner editor raises ButtonPressed and ButtonClick.
        public void PerformClick() => Owner?.RaiseButtonClick(this);

        internal string DisplayText => !string.IsNullOrEmpty(Caption) ? Caption : Kind switch
        {
            ButtonPredefines.Combo or ButtonPredefines.DropDown or ButtonPredefines.Down => "▼",
            ButtonPredefines.Delete or ButtonPredefines.Close or ButtonPredefines.Clear => "×",
            ButtonPredefines.Plus => "+",
            ButtonPredefines.Minus => "−",
            ButtonPredefines.OK => "OK",
            ButtonPredefines.Search => "?",
            ButtonPredefines.Glyph => "",
            _ => "…",
        };
    }

    public class EditorButtonCollection : Collection<EditorButton>
    {
        readonly RepositoryItemButtonEdit owner;
        internal EditorButtonCollection(RepositoryItemButtonEdit owner) { this.owner = owner; }
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
        protected override void InsertItem(int index, EditorButton item) { item.Owner = owner; base.InsertItem(index, item); owner.OnChanged(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); owner.OnChanged(); }
        protected override void ClearItems() { base.ClearItems(); owner.OnChanged(); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible,
            HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder, DefaultBoolean allowSort) : this(fieldName, caption, width)
        {
            FormatType = formatType; FormatString = formatString; Visible = visible; Alignment = alignment; SortOrder = sortOrder;
        }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; } = 20;
        public bool Visible { get; set; } = true;
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public HorzAlignment Alignment { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
    }

    public class LookUpColumnInfoCollection : Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) { foreach (var c in columns) Add(c); }
        public LookUpColumnInfo this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);
    }

    public class ComboBoxItemCollection : Collection<object>
    {
        internal Action Changed;
        public void AddRange(IEnumerable items) { foreach (var i in items) Items.Add(i); Changed?.Invoke(); }
        protected override void InsertItem(int index, object item) { base.InsertItem(index, item); Changed?.Invoke(); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Changed?.Invoke(); }
        protected override void SetItem(int index, object item) { base.SetItem(index, item); Changed?.Invoke(); }
        protected override void ClearItems() { base.ClearItems(); Changed?.Invoke(); }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        public string EditMask { get; set; } = "";
        public MaskType MaskType { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        internal event Action Changed;
        int initCount;
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool ReadOnly { get => readOnly; set => Set(ref readOnly, value); }
        bool readOnly;
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public event KeyEventHandler KeyDown;
        public event EventHandler EditValueChanged;
        public RepositoryItem() { Appearance.Changed += OnChanged; }
        protected void Set<T>(ref T field, T value) { field = value; OnChanged(); }
        internal void OnChanged() { if (initCount == 0) Changed?.Invoke(); }
        internal void RaiseKeyDown(object sender, KeyEventArgs e) => KeyDown?.Invoke(sender, e);
        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);
        public void BeginInit() => initCount++;
        public void EndInit() { if (initCount > 0 && --initCount == 0) OnChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        bool usePassword; string nullText = ""; int maxLength;
        public RepositoryItemTextEdit()
        {
            DisplayFormat.Changed = OnChanged; EditFormat.Changed = OnChanged;
        }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public MaskProperties Mask { get; } = new MaskProperties();
        public bool UseSystemPasswordChar { get => usePassword; set => Set(ref usePassword, value); }
        public string NullText { get => nullText; set => Set(ref nullText, value ?? ""); }
        public string NullValuePrompt { get; set; }
        public int MaxLength { get => maxLength; set => Set(ref maxLength, value); }
        public CharacterCasing CharacterCasing { get; set; }

        internal string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return NullText;
            if (DisplayFormat.IsSet) return DisplayFormat.GetDisplayText(value);
            if (Mask.MaskType == MaskType.Numeric && Mask.EditMask.Length > 0 && value is IFormattable f)
                try { return f.ToString(Mask.EditMask, CultureInfo.CurrentCulture); } catch (FormatException) { }
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles style;
        public RepositoryItemButtonEdit() { Buttons = new EditorButtonCollection(this); }
        public EditorButtonCollection Buttons { get; }
        public TextEditStyles TextEditStyle { get => style; set => Set(ref style, value); }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal ButtonEdit OwnerEdit;
        internal void RaiseButtonClick(EditorButton b)
        {
            if (OwnerEdit != null) { OwnerEdit.PerformClick(b); return; }
            var e = new ButtonPressedEventArgs(b);
            ButtonPressed?.Invoke(this, e);
            ButtonClick?.Invoke(this, e);
        }
        internal void RaiseFrom(object sender, ButtonPressedEventArgs e)
        {
            ButtonPressed?.Invoke(sender, e);
            ButtonClick?.Invoke(sender, e);
        }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items.Changed = OnChanged; }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
        public int DropDownRows { get; set; } = 7;
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        object dataSource; string displayMember = "", valueMember = ""; int dropDownRows = 7;
        public object DataSource
        {
            get => dataSource;
            set { dataSource = value; OnChanged(); DataSourceChanged?.Invoke(this, EventArgs.Empty); }
        }
        public string DisplayMember { get => displayMember; set => Set(ref displayMember, value ?? ""); }
        public string ValueMember { get => valueMember; set => Set(ref valueMember, value ?? ""); }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public int DropDownRows { get => dropDownRows; set => Set(ref dropDownRows, value); }
        public bool ShowFooter { get; set; } = true;
        public bool ShowHeader { get; set; } = true;
        public ResizeMode PopupResizeMode { get; set; }
        public Size PopupFormMinSize { get; set; }
        public event EventHandler DataSourceChanged;

        // The row whose ValueMember equals the key (the row itself when no ValueMember is set).
        public object GetDataSourceRowByKeyValue(object keyValue) =>
            DxData.Rows(dataSource).FirstOrDefault(r => DxData.SameValue(KeyOf(r), keyValue));
        public object GetDisplayValueByKeyValue(object keyValue)
        {
            var row = GetDataSourceRowByKeyValue(keyValue);
            return row == null ? null : DisplayOf(row);
        }
        internal object KeyOf(object row) => valueMember.Length == 0 ? row : DxData.Get(row, valueMember);
        internal string DisplayOf(object row)
        {
            var v = displayMember.Length == 0 ? row : DxData.Get(row, displayMember);
            var col = Columns[displayMember];
            if (col != null && col.FormatType != FormatType.None && !string.IsNullOrEmpty(col.FormatString))
                return new FormatInfo { FormatType = col.FormatType, FormatString = col.FormatString }.GetDisplayText(v);
            return Convert.ToString(v, CultureInfo.CurrentCulture);
        }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption;
        public string Caption { get => caption; set => Set(ref caption, value); }
    }

    public class RepositoryItemToggleSwitch : RepositoryItem
    {
        string onText, offText;
        public string OnText { get => onText; set => Set(ref onText, value); }
        public string OffText { get => offText; set => Set(ref offText, value); }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        public PictureSizeMode SizeMode { get => sizeMode; set => Set(ref sizeMode, value); }
        public bool ShowMenu { get; set; } = true;
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }
        public string NullText { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int minimum, maximum = 100, step = 10; bool showTitle;
        public int Minimum { get => minimum; set => Set(ref minimum, value); }
        public int Maximum { get => maximum; set => Set(ref maximum, value); }
        public int Step { get => step; set => Set(ref step, value); }
        public bool ShowTitle { get => showTitle; set => Set(ref showTitle, value); }
    }
}

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    public class XtraForm : Form
    {
        public XtraForm() { IconOptions = new FormIconOptions(this); }
        public FormIconOptions IconOptions { get; }

        public class FormIconOptions
        {
            readonly Form form; Image image;
            internal FormIconOptions(Form form) { this.form = form; }
            // The image becomes the window icon.
            public Image Image
            {
                get => image;
                set
                {
                    image = value;
                    if (value is Bitmap b) try { form.Icon = Icon.FromHandle(b.GetHicon()); } catch (Exception) { }
                }
            }
        }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(text, caption, buttons);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(text, caption, buttons, icon);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => MessageBox.Show(text, caption, buttons, icon, defaultButton);
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => MessageBox.Show(owner, text, caption, buttons);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => MessageBox.Show(owner, text, caption, buttons, icon);
    }

    public class SimpleButton : Button
    {
        PaintStyles paintStyle;
        public SimpleButton()
        {
            Appearance.Changed += () => Appearance.ApplyTo(this);
            ImageOptions.Changed = () => { Image = ImageOptions.Image; ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = Image == null ? TextImageRelation.Overlay : TextImageRelation.ImageBeforeText; };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageOptions ImageOptions { get; } = new ImageOptions();
        // Light draws the button flat, without a frame until the mouse is over it.
        public PaintStyles PaintStyle
        {
            get => paintStyle;
            set { paintStyle = value; FlatStyle = value == PaintStyles.Light ? FlatStyle.Flat : FlatStyle.Standard; if (value == PaintStyles.Light) FlatAppearance.BorderSize = 0; }
        }
        public bool AllowFocus { get => GetStyle(ControlStyles.Selectable); set => SetStyle(ControlStyles.Selectable, value); }
    }

    public class LabelControl : Label
    {
        LabelAutoSizeMode autoSizeMode;
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += ApplyAppearance;
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public LabelAutoSizeMode AutoSizeMode
        {
            get => autoSizeMode;
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; FitHeight(); }
        }
        void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            if (Appearance.Options.UseTextOptions) TextAlign = Appearance.TextOptions.ToContentAlignment(TextAlign);
            FitHeight();
        }
        // Vertical auto size keeps the width and grows the height to the wrapped text.
        void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0) return;
            var h = TextRenderer.MeasureText(Text ?? "", Font, new Size(Width - Padding.Horizontal, 0), TextFormatFlags.WordBreak).Height + Padding.Vertical;
            if (h != Height) Height = h;
        }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); FitHeight(); }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public PanelControl()
        {
            BorderStyle = BorderStyle.FixedSingle;
            Appearance.Changed += () => Appearance.ApplyTo(this);
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public GroupControl() { Appearance.Changed += () => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class TextEdit : TextBox, ISupportInitialize
    {
        object editValue; bool syncing;
        public TextEdit()
        {
            Properties = CreateRepositoryItem();
            Properties.Changed += ApplyProperties;
        }
        protected virtual RepositoryItemTextEdit CreateRepositoryItem() => new RepositoryItemTextEdit();
        public RepositoryItemTextEdit Properties { get; }
        public event EventHandler EditValueChanged;

        // EditValue is the typed value; the box shows it through Properties.DisplayFormat.
        public virtual object EditValue
        {
            get => editValue;
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                syncing = true;
                try { Text = Properties.GetDisplayText(value); } finally { syncing = false; }
                OnEditValueChanged();
            }
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (syncing) return;
            object v = Text;
            if (Properties.Mask.MaskType == MaskType.Numeric)
                v = decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out var d) ? d : (object)null;
            editValue = v;
            OnEditValueChanged();
        }
        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
        }
        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); if (!e.Handled) Properties.RaiseKeyDown(this, e); }
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // A numeric mask lets only digits, separators and the sign through.
            if (Properties.Mask.MaskType == MaskType.Numeric && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                var nf = CultureInfo.CurrentCulture.NumberFormat;
                var c = e.KeyChar.ToString();
                if (c != nf.NumberDecimalSeparator && c != nf.NumberGroupSeparator && c != nf.NegativeSign) e.Handled = true;
            }
            base.OnKeyPress(e);
        }
        protected virtual void ApplyProperties()
        {
            UseSystemPasswordChar = Properties.UseSystemPasswordChar;
            ReadOnly = Properties.ReadOnly;
            if (Properties.MaxLength > 0) MaxLength = Properties.MaxLength;
            Properties.Appearance.ApplyTo(this);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ButtonEdit : TextEdit
    {
        readonly List<Button> shown = new List<Button>();
        public ButtonEdit() { Properties.OwnerEdit = this; }
        protected override RepositoryItemTextEdit CreateRepositoryItem() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        public void PerformClick(EditorButton button)
        {
            if (button == null || !button.Enabled) return;
            var e = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, e);
            ButtonClick?.Invoke(this, e);
            Properties.RaiseFrom(this, e);
        }

        // Each visible EditorButton is a small button docked at the right edge of the box.
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (Properties.TextEditStyle != TextEditStyles.Standard) ReadOnly = true;
            foreach (var b in shown) { Controls.Remove(b); b.Dispose(); }
            shown.Clear();
            foreach (var eb in Properties.Buttons.Where(x => x.Visible).Reverse())
            {
                var b = new Button { Text = eb.DisplayText, Image = eb.Image, Dock = DockStyle.Right, Width = 20, Enabled = eb.Enabled, TabStop = false, Cursor = Cursors.Default, FlatStyle = FlatStyle.Flat };
                b.FlatAppearance.BorderSize = 0;
                var captured = eb;
                b.Click += (s, e) => PerformClick(captured);
                Controls.Add(b);
                shown.Add(b);
            }
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Multiline = true; ScrollBars = ScrollBars.Vertical; AcceptsReturn = true; WordWrap = true; }
    }

    public class CalcEdit : ButtonEdit
    {
        public CalcEdit() { Properties.Mask.MaskType = MaskType.Numeric; }
    }

    // Selection editors ride on a ComboBox; EditValue is the chosen item (for LookUpEdit, its ValueMember value).
    public class ComboBoxEdit : ComboBox, ISupportInitialize
    {
        object lastValue; bool filling;
        public ComboBoxEdit()
        {
            Properties = CreateRepositoryItem();
            Properties.Changed += ApplyProperties;
            ApplyProperties();
        }
        protected virtual RepositoryItemComboBox CreateRepositoryItem() => new RepositoryItemComboBox();
        public RepositoryItemComboBox Properties { get; }
        public event EventHandler EditValueChanged;
        // Raised as the list opens, before it shows its items.
        public event CancelEventHandler QueryPopUp;
        protected override void OnDropDown(EventArgs e) { QueryPopUp?.Invoke(this, new CancelEventArgs()); base.OnDropDown(e); }

        public object EditValue
        {
            get => SelectedIndex >= 0 ? SelectedItem : (Text.Length > 0 ? Text : null);
            set
            {
                int i = -1;
                for (int k = 0; k < Items.Count && i < 0; k++) if (DxData.SameValue(Items[k], value)) i = k;
                SelectedIndex = i;
                if (i < 0 && DropDownStyle != ComboBoxStyle.DropDownList) Text = Convert.ToString(value, CultureInfo.CurrentCulture);
                RaiseIfChanged();
            }
        }
        void ApplyProperties()
        {
            DropDownStyle = Properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
            Properties.Appearance.ApplyTo(this);
            if (Items.Cast<object>().SequenceEqual(Properties.Items)) return;
            var keep = Text;
            filling = true;
            try { Items.Clear(); Items.AddRange(Properties.Items.ToArray()); }
            finally { filling = false; }
            int idx = Items.IndexOf(keep);
            if (idx >= 0) SelectedIndex = idx; else if (DropDownStyle != ComboBoxStyle.DropDownList) Text = keep;
        }
        void RaiseIfChanged()
        {
            if (filling) return;
            var v = EditValue;
            if (DxData.SameValue(v, lastValue)) return;
            lastValue = v;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
        }
        // As in DevExpress, an index past the items selects nothing instead of throwing.
        public override int SelectedIndex { get => base.SelectedIndex; set => base.SelectedIndex = value < Items.Count ? value : -1; }
        protected override void OnSelectedIndexChanged(EventArgs e) { base.OnSelectedIndexChanged(e); RaiseIfChanged(); }
        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); RaiseIfChanged(); }
        protected override void OnKeyDown(KeyEventArgs e) { base.OnKeyDown(e); if (!e.Handled) Properties.RaiseKeyDown(this, e); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LookUpEdit : ComboBox, ISupportInitialize
    {
        object editValue; bool filling;
        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = CreateRepositoryItem();
            Properties.Changed += Fill;
        }
        protected virtual RepositoryItemLookUpEdit CreateRepositoryItem() => new RepositoryItemLookUpEdit();
        public RepositoryItemLookUpEdit Properties { get; }
        public event EventHandler EditValueChanged;

        sealed class Entry
        {
            public object Row, Key; public string Text;
            public override string ToString() => Text;
        }

        public object EditValue
        {
            get => editValue;
            set
            {
                bool changed = !DxData.SameValue(editValue, value);
                editValue = value;
                Select(value);
                if (changed) OnEditValueChanged();
            }
        }
        public object GetSelectedDataRow() => (SelectedItem as Entry)?.Row;
        public override string Text
        {
            get => SelectedItem is Entry en ? en.Text : (editValue == null ? Properties.NullText : "");
            set { var en = Items.Cast<Entry>().FirstOrDefault(x => x.Text == value); if (en != null) EditValue = en.Key; }
        }

        void Select(object value)
        {
            filling = true;
            try
            {
                int idx = -1;
                for (int i = 0; i < Items.Count && idx < 0; i++) if (DxData.SameValue(((Entry)Items[i]).Key, value)) idx = i;
                SelectedIndex = idx;
            }
            finally { filling = false; }
        }

        // Rebuilt whenever DataSource, DisplayMember or ValueMember change; the value stays selected if it is still there.
        void Fill()
        {
            filling = true;
            try
            {
                BeginUpdate();
                Items.Clear();
                foreach (var row in DxData.Rows(Properties.DataSource))
                    Items.Add(new Entry { Row = row, Key = Properties.KeyOf(row), Text = Properties.DisplayOf(row) });
                EndUpdate();
                MaxDropDownItems = Math.Max(1, Properties.DropDownRows);
                Properties.Appearance.ApplyTo(this);
            }
            finally { filling = false; }
            Select(editValue);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (filling || !(SelectedItem is Entry en) || DxData.SameValue(en.Key, editValue)) return;
            editValue = en.Key;
            OnEditValueChanged();
        }
        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
            base.OnTextChanged(EventArgs.Empty);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && e.KeyCode == Keys.Delete && e.Control) EditValue = null;
            if (!e.Handled) Properties.RaiseKeyDown(this, e);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class DateEdit : DateTimePicker, ISupportInitialize
    {
        bool isNull;
        public DateEdit()
        {
            Format = DateTimePickerFormat.Short;
            Properties.Changed += ApplyFormat;
        }
        public RepositoryItemDateEdit Properties { get; } = new RepositoryItemDateEdit();
        public event EventHandler EditValueChanged;

        public DateTime DateTime { get => isNull ? DateTime.MinValue : Value; set => EditValue = value; }
        // A null EditValue leaves the box blank; picking a date fills it again.
        public object EditValue
        {
            get => isNull ? null : (object)Value;
            set
            {
                if (value == null || value is DBNull)
                {
                    if (isNull) return;
                    isNull = true; Format = DateTimePickerFormat.Custom; CustomFormat = " ";
                    RaiseChanged();
                    return;
                }
                var d = value is DateTime dt ? dt : Convert.ToDateTime(value, CultureInfo.CurrentCulture);
                d = d < MinDate ? MinDate : d > MaxDate ? MaxDate : d;
                bool was = isNull;
                Unblank();
                if (Value != d) Value = d; else if (was) RaiseChanged();
            }
        }
        public override string Text
        {
            get => isNull ? "" : base.Text;
            set { if (string.IsNullOrEmpty(value)) EditValue = null; else EditValue = DateTime.Parse(value, CultureInfo.CurrentCulture); }
        }
        void Unblank() { if (isNull) { isNull = false; ApplyFormat(); } }
        void ApplyFormat()
        {
            if (isNull) return;
            var fs = Properties.DisplayFormat.FormatString;
            if (fs.Length > 0) { Format = DateTimePickerFormat.Custom; CustomFormat = fs.Replace("{0:", "").Replace("}", ""); }
            else Format = DateTimePickerFormat.Short;
        }
        void RaiseChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
        }
        protected override void OnValueChanged(EventArgs e)
        {
            Unblank();
            base.OnValueChanged(e);
            RaiseChanged();
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class CheckEdit : CheckBox, ISupportInitialize
    {
        public CheckEdit() { Properties.Changed += () => { if (Properties.Caption != null) Text = Properties.Caption; }; }
        public RepositoryItemCheckEdit Properties { get; } = new RepositoryItemCheckEdit();
        public event EventHandler EditValueChanged;
        public object EditValue { get => Checked; set => Checked = value != null && !(value is DBNull) && Convert.ToBoolean(value); }
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ToggleSwitch : CheckBox, ISupportInitialize
    {
        public ToggleSwitch() { Properties.Changed += ShowState; }
        public RepositoryItemToggleSwitch Properties { get; } = new RepositoryItemToggleSwitch();
        public event EventHandler Toggled;
        public event EventHandler EditValueChanged;
        public bool IsOn { get => Checked; set => Checked = value; }
        public object EditValue { get => Checked; set => Checked = value != null && !(value is DBNull) && Convert.ToBoolean(value); }
        void ShowState()
        {
            var t = IsOn ? Properties.OnText : Properties.OffText;
            if (t != null) Text = t;
        }
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            ShowState();
            Toggled?.Invoke(this, EventArgs.Empty);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PictureEdit : PictureBox, ISupportInitialize
    {
        public PictureEdit()
        {
            Properties.Changed += () =>
            {
                var m = Properties.SizeMode;
                SizeMode = m == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage
                    : m == PictureSizeMode.Zoom || m == PictureSizeMode.Squeeze ? PictureBoxSizeMode.Zoom : PictureBoxSizeMode.Normal;
                Properties.Appearance.ApplyTo(this);
            };
        }
        public RepositoryItemPictureEdit Properties { get; } = new RepositoryItemPictureEdit();
        public event EventHandler EditValueChanged;
        // EditValue takes an Image or the bytes of one.
        public object EditValue
        {
            get => Image;
            set
            {
                Image = value is byte[] bytes && bytes.Length > 0 ? Image.FromStream(new MemoryStream(bytes)) : value as Image;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ProgressBarControl : ProgressBar, ISupportInitialize
    {
        public ProgressBarControl()
        {
            Properties.Changed += () =>
            {
                Minimum = Math.Min(Properties.Minimum, Properties.Maximum);
                Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
                Step = Properties.Step;
                Invalidate();
            };
        }
        public RepositoryItemProgressBar Properties { get; } = new RepositoryItemProgressBar();
        public int Position { get => Value; set { Value = Math.Max(Minimum, Math.Min(Maximum, value)); Refresh(); } }
        public object EditValue { get => Position; set => Position = Convert.ToInt32(value); }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class MarqueeProgressBarControl : ProgressBar
    {
        public MarqueeProgressBarControl() { Style = ProgressBarStyle.Marquee; MarqueeAnimationSpeed = 30; }
    }

    public class RadioGroup : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }
}
