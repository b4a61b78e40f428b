// A stand-in for DevExpress WinForms (not served): shared utility types, enums, appearances and data access.
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum DefaultBoolean { True, False, Default }

    public class FormatInfo
    {
        FormatType formatType;
        string formatString = "";
        internal Action Changed;
        public FormatType FormatType { get => formatType; set { formatType = value; Changed?.Invoke(); } }
        public string FormatString { get => formatString; set { formatString = value ?? ""; Changed?.Invoke(); } }
        public IFormatProvider Format { get; set; }
        internal bool IsSet => formatType != FormatType.None && formatString.Length > 0;

        // The value as text under this format: "{0:n2}"-style strings go through string.Format,
        // plain ones ("#,0.##", "dd.MM.yyyy") through IFormattable.
        public string GetDisplayText(object value)
        {
            if (value == null || value is DBNull) return "";
            if (!IsSet) return Convert.ToString(value, CultureInfo.CurrentCulture);
            var provider = Format ?? CultureInfo.CurrentCulture;
            if (formatType == FormatType.Numeric && value is string s && decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out var d)) value = d;
            if (formatType == FormatType.DateTime && value is string t && DateTime.TryParse(t, CultureInfo.CurrentCulture, DateTimeStyles.None, out var dt)) value = dt;
            try
            {
                if (formatString.Contains("{0")) return string.Format(provider, formatString, value);
                return value is IFormattable f ? f.ToString(formatString, provider) : value.ToString();
            }
            catch (FormatException) { return Convert.ToString(value, CultureInfo.CurrentCulture); }
        }
    }

    public class AppearanceOptions
    {
        internal Action Changed;
        bool useFont, useForeColor, useBackColor, useTextOptions, useBorderColor;
        public bool UseFont { get => useFont; set { useFont = value; Changed?.Invoke(); } }
        public bool UseForeColor { get => useForeColor; set { useForeColor = value; Changed?.Invoke(); } }
        public bool UseBackColor { get => useBackColor; set { useBackColor = value; Changed?.Invoke(); } }
        public bool UseTextOptions { get => useTextOptions; set { useTextOptions = value; Changed?.Invoke(); } }
        public bool UseBorderColor { get => useBorderColor; set { useBorderColor = value; Changed?.Invoke(); } }
    }

    public class TextOptions
    {
        internal Action Changed;
        HorzAlignment h; VertAlignment v; WordWrap w;
        public HorzAlignment HAlignment { get => h; set { h = value; Changed?.Invoke(); } }
        public VertAlignment VAlignment { get => v; set { v = value; Changed?.Invoke(); } }
        public WordWrap WordWrap { get => w; set { w = value; Changed?.Invoke(); } }

        internal ContentAlignment ToContentAlignment(ContentAlignment fallback)
        {
            int col = h == HorzAlignment.Center ? 1 : h == HorzAlignment.Far ? 2 : h == HorzAlignment.Near ? 0 : -1;
            int row = v == VertAlignment.Center ? 1 : v == VertAlignment.Bottom ? 2 : v == VertAlignment.Top ? 0 : -1;
            var fb = (int)fallback;
            int fcol = (fb & 0x111) != 0 ? 0 : (fb & 0x222) != 0 ? 1 : 2;
            int frow = fb <= 4 ? 0 : fb <= 64 ? 1 : 2;
            if (col < 0) col = fcol;
            if (row < 0) row = frow;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
    }

    // Setting a colour or font switches its Use* option on, as the designer code expects.
    public class AppearanceObject
    {
        Font font; Color foreColor, backColor, backColor2, borderColor;
        internal event Action Changed;
        public AppearanceObject()
        {
            Options.Changed = Raise; TextOptions.Changed = Raise;
        }
        void Raise() => Changed?.Invoke();
        public AppearanceOptions Options { get; } = new AppearanceOptions();
        public TextOptions TextOptions { get; } = new TextOptions();
        public Font Font { get => font; set { font = value; Options.UseFont = value != null; } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Options.UseForeColor = !value.IsEmpty; } }
        public Color BackColor { get => backColor; set { backColor = value; Options.UseBackColor = !value.IsEmpty; } }
        public Color BackColor2 { get => backColor2; set { backColor2 = value; Raise(); } }
        public Color BorderColor { get => borderColor; set { borderColor = value; Options.UseBorderColor = !value.IsEmpty; } }

        internal void ApplyTo(Control c)
        {
            if (Options.UseFont && font != null) c.Font = font;
            if (Options.UseForeColor) c.ForeColor = foreColor;
            if (Options.UseBackColor) c.BackColor = backColor;
        }
        internal void ApplyTo(DataGridViewCellStyle s)
        {
            if (Options.UseFont && font != null) s.Font = font;
            if (Options.UseForeColor && !foreColor.IsEmpty) s.ForeColor = foreColor;
            if (Options.UseBackColor && !backColor.IsEmpty) s.BackColor = backColor;
            if (Options.UseTextOptions && TextOptions.HAlignment != HorzAlignment.Default)
                s.Alignment = (DataGridViewContentAlignment)TextOptions.ToContentAlignment(ContentAlignment.MiddleLeft);
        }
    }

    public class ImageOptions
    {
        internal Action Changed;
        Image image; Svg.SvgImage svg; Size svgSize;
        public Image Image { get => image; set { image = value; Changed?.Invoke(); } }
        public Svg.SvgImage SvgImage { get => svg; set { svg = value; Changed?.Invoke(); } }
        public Size SvgImageSize { get => svgSize; set { svgSize = value; Changed?.Invoke(); } }
        public ContentAlignment ImageAlignment { get; set; } = ContentAlignment.MiddleLeft;
    }
}

namespace DevExpress.Utils.Svg
{
    // Vector images are not drawn by the stand-in; a resource holding one still loads as this type.
    public class SvgImage { }
}

namespace DevExpress.Utils.Menu
{
    public class DXMenuItem
    {
        public DXMenuItem() { }
        public DXMenuItem(string caption, EventHandler click = null) { Caption = caption; if (click != null) Click += click; }
        public string Caption { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public object Tag { get; set; }
        public event EventHandler Click;
        internal void OnClick() => Click?.Invoke(this, EventArgs.Empty);
    }

    public class DXPopupMenu : DXMenuItem
    {
        public List<DXMenuItem> Items { get; } = new List<DXMenuItem>();

        internal void Show(Control owner, Point location)
        {
            var strip = new ContextMenuStrip();
            foreach (var item in Items)
            {
                if (!item.Visible) continue;
                var mi = new ToolStripMenuItem(item.Caption) { Enabled = item.Enabled };
                var captured = item;
                mi.Click += (s, e) => captured.OnClick();
                strip.Items.Add(mi);
            }
            strip.Closed += (s, e) => owner.BeginInvoke(new Action(strip.Dispose));
            strip.Show(owner, location);
        }
    }
}

namespace DevExpress.Data
{
    public enum SummaryItemType { Sum, Min, Max, Count, Average, Custom, None }
    public enum ColumnSortOrder { None, Ascending, Descending }
}

namespace DevExpress.LookAndFeel
{
    public class UserLookAndFeel
    {
        public static UserLookAndFeel Default { get; } = new UserLookAndFeel();
        public string SkinName { get; set; }
        public void SetSkinStyle(string skinName) => SkinName = skinName;
    }
}

namespace DevExpress.Internal
{
    // Reads rows and fields of a data source the way the grid and look-up editors bind them:
    // lists of objects, DataTable/DataView/BindingSource (ITypedList) and dynamic rows.
    internal static class DxData
    {
        static readonly Dictionary<(Type, string), PropertyDescriptor> cache = new Dictionary<(Type, string), PropertyDescriptor>();

        public static object Resolve(object ds)
        {
            if (ds is DataSet set) ds = set.Tables.Count > 0 ? set.Tables[0] : null;
            if (ds is IListSource ls && !(ds is BindingSource)) ds = ls.GetList();
            return ds;
        }

        public static List<object> Rows(object ds)
        {
            ds = Resolve(ds);
            var rows = new List<object>();
            if (ds == null) return rows;
            if (ds is IEnumerable e && !(ds is string)) foreach (var r in e) rows.Add(r);
            else rows.Add(ds);
            return rows;
        }

        public static List<(string Name, Type Type)> Fields(object ds, List<object> rows)
        {
            ds = Resolve(ds);
            var list = new List<(string, Type)>();
            PropertyDescriptorCollection props = null;
            if (ds is ITypedList tl) props = tl.GetItemProperties(null);
            else
            {
                var t = ItemType(ds);
                if (t != null && t != typeof(object) && !typeof(IDictionary<string, object>).IsAssignableFrom(t)) props = TypeDescriptor.GetProperties(t);
                else if (rows.Count > 0 && rows[0] is IDictionary<string, object> d)
                {
                    foreach (var kv in d) list.Add((kv.Key, rows.Select(r => Get(r, kv.Key)).FirstOrDefault(v => v != null && !(v is DBNull))?.GetType() ?? typeof(object)));
                    return list;
                }
                else if (rows.Count > 0 && rows[0] != null) props = TypeDescriptor.GetProperties(rows[0]);
            }
            if (props != null)
                foreach (PropertyDescriptor p in props)
                    if (p.IsBrowsable && !typeof(IList).IsAssignableFrom(p.PropertyType) || p.PropertyType == typeof(byte[])) list.Add((p.Name, p.PropertyType));
            return list;
        }

        static Type ItemType(object ds)
        {
            if (ds == null) return null;
            var t = ds.GetType();
            if (t.IsArray) return t.GetElementType();
            foreach (var i in t.GetInterfaces())
                if (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IEnumerable<>)) return i.GetGenericArguments()[0];
            return null;
        }

        static PropertyDescriptor Prop(object row, string field)
        {
            if (row is ICustomTypeDescriptor) return TypeDescriptor.GetProperties(row).Find(field, true);
            var key = (row.GetType(), field);
            lock (cache)
            {
                if (!cache.TryGetValue(key, out var p)) cache[key] = p = TypeDescriptor.GetProperties(row).Find(field, true);
                return p;
            }
        }

        public static object Get(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            if (row is IDictionary<string, object> d) return d.TryGetValue(field, out var v) ? v : null;
            if (row is DataRow dr) return dr.Table.Columns.Contains(field) ? dr[field] : null;
            return Prop(row, field)?.GetValue(row);
        }

        public static Type FieldType(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            if (row is IDictionary<string, object> d) return d.TryGetValue(field, out var v) ? v?.GetType() : null;
            return Prop(row, field)?.PropertyType;
        }

        // Writes text typed in a cell back to the row, converted to the field's type.
        public static void Set(object row, string field, object value)
        {
            if (row == null || string.IsNullOrEmpty(field)) return;
            if (row is IDictionary<string, object> d) { d[field] = value; return; }
            var p = Prop(row, field);
            if (p == null || p.IsReadOnly) return;
            var t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
            if (value is string s && t != typeof(string))
            {
                if (s.Length == 0) value = null;
                else value = t.IsEnum ? Enum.Parse(t, s) : Convert.ChangeType(s, t, CultureInfo.CurrentCulture);
            }
            p.SetValue(row, value ?? (p.PropertyType.IsValueType && Nullable.GetUnderlyingType(p.PropertyType) == null ? Activator.CreateInstance(p.PropertyType) : null));
        }

        public static bool IsNumeric(Type t)
        {
            t = t == null ? null : Nullable.GetUnderlyingType(t) ?? t;
            return t == typeof(decimal) || t == typeof(double) || t == typeof(float) || t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(byte);
        }

        public static bool SameValue(object a, object b)
        {
            if (a == null || a is DBNull) return b == null || b is DBNull;
            if (b == null || b is DBNull) return false;
            if (a.Equals(b)) return true;
            if (IsNumeric(a.GetType()) && IsNumeric(b.GetType())) return Convert.ToDecimal(a) == Convert.ToDecimal(b);
            return string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.Ordinal);
        }
    }
}

// Namespaces the code imports but takes no type from.
namespace DevExpress.XtraPivotGrid { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraPivotGrid.Customization { internal class NamespacePlaceholder { } }
namespace DevExpress.Charts.Model { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraPrintingLinks.Native { internal class NamespacePlaceholder { } }
namespace DevExpress.Utils.MVVM { internal class NamespacePlaceholder { } }
namespace DevExpress.Utils.Drawing { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraEditors.DXErrorProvider { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraEditors.ButtonPanel { internal class NamespacePlaceholder { } }
namespace DevExpress.Data.Filtering.Helpers { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraBars.Helpers { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraBars.Docking { internal class NamespacePlaceholder { } }
namespace DevExpress.XtraPrinting.Native { public static class ExportOptionsControllerHelper { } }
