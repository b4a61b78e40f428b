/*
 * Wraps a DevExpress GridControl so each grid built from it gets a fixed default view, a
 * right-click menu of summary, layout and export commands, numeric and date formatting, row
 * colouring and an optional callback for opening the focused row. The constructor builds the
 * context menu and, outside the designer, hooks Load and DataSourceChanged. Load then attaches the
 * view's mouse, key and style handlers and applies fonts and even/odd colours. Each data source
 * change reformats numeric and date columns, captures the first layout as XML once for later
 * restore, and rewrites the Amount and Bakiye footers. MyGridView is the view type registered for
 * the control and carries three status-bar strings.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.Data;
using DevExpress.XtraGrid.Registrator;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using Brineria.Data;

namespace Brineria.Component
{
    public class MyDataGridView : GridControl
    {
        /// <summary>
        /// Shown in place of the DevExpress popup menu by View_PopupMenuShowing and closed by
        /// View_MouseDown; it is built before the design-time check, so it exists in the designer
        /// too.
        /// </summary>
        public ContextMenuStrip contextMenu;
        ToolStripMenuItem toolStripSummaryMenu;

        /// <summary>
        /// Holds the first layout captured by SaveDefaultLayout; it stays null until a data source
        /// change runs with a GridView as MainView, and while null or empty the "Varsayılan
        /// Görünüm" item does nothing.
        /// </summary>
        string gridLayoutXML;
        /// <summary>
        /// Filled by the public GorunumGetir; while null, ViewRegistered skips loading and the
        /// "Görünümü Kaydet" item does nothing.
        /// </summary>
        public GridGorunumler gridGorunumler;
        /// <summary>
        /// Must be set to true before a double-click, Enter or Space reaches BelgeAciciMetot.
        /// </summary>
        private bool _belgeAcmaOtomatik = false;
        private Action<object> _belgeAciciMetot = null;

        /// <summary>
        /// In the designer only the menu is built; data and view events are hooked only at run
        /// time.
        /// </summary>
        public MyDataGridView()
        {
            InitializeContextMenu();
            if (LicenseManager.UsageMode == LicenseUsageMode.Designtime)
                return;

            InitializeGridEvents();
            this.ViewRegistered += new ViewOperationEventHandler(MyDataGridView_ViewRegistered);
        }


        public bool BelgeAcmaOtomatik
        {
            get { return _belgeAcmaOtomatik; }
            set { _belgeAcmaOtomatik = value; }
        }
        public Action<object> BelgeAciciMetot
        {
            get { return _belgeAciciMetot; }
            set { _belgeAciciMetot = value; }
        }


        /// <summary>
        /// CreateView looks the view up by the name that MyGridViewRegistrator returns, so the cast
        /// holds only because RegisterAvailableViewsCore adds that registrator. The result is a
        /// read-only view with an auto-filter row and a visible footer, and with the built-in
        /// column and group panel menus turned off.
        /// </summary>
        protected override BaseView CreateDefaultView()
        {
            MyGridView gridView = (MyGridView)this.CreateView(nameof(MyGridView));
            gridView.OptionsBehavior.Editable = false;
            gridView.OptionsMenu.EnableColumnMenu = false;
            gridView.OptionsMenu.EnableGroupPanelMenu = false;
            gridView.OptionsNavigation.EnterMoveNextColumn = true;
            gridView.OptionsPrint.AutoWidth = false;
            gridView.OptionsPrint.PrintFooter = false;
            gridView.OptionsPrint.PrintGroupFooter = false;
            gridView.OptionsView.ShowViewCaption = false;
            gridView.OptionsView.ShowAutoFilterRow = true;
            gridView.OptionsView.ShowGroupPanel = false;
            gridView.OptionsView.ShowFooter = true;
            gridView.OptionsView.ColumnAutoWidth = true;
            gridView.OptionsView.RowAutoHeight = true;
            gridView.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.SmartTag;
            gridView.OptionsFind.AllowFindPanel = false;
            gridView.OptionsCustomization.AllowFilter = false;

            return gridView;
        }
        protected override void RegisterAvailableViewsCore(InfoCollection collection)
        {
            base.RegisterAvailableViewsCore(collection);
            // The base views are kept, and MyGridView is added under its own name.
            collection.Add(new MyGridViewRegistrator());

        }
        /// <summary>
        /// Maps the name "MyGridView" to a new MyGridView bound to the given grid.
        /// </summary>
        private sealed class MyGridViewRegistrator : GridInfoRegistrator
        {
            public override string ViewName { get { return nameof(MyGridView); } }
            public override BaseView CreateView(GridControl grid)
            {
                return new MyGridView(grid);
            }
        }
        /// <summary>
        /// Builds three top-level items in this order: Toplamlar, Dışa Aktar, Yazı Biçimi. The
        /// first six summary items map to Sum, Average, Count, Min, Max and clear. The last two sum
        /// every numeric column and toggle the footer.
        /// </summary>
        void InitializeContextMenu()
        {
            contextMenu = new System.Windows.Forms.ContextMenuStrip();
            toolStripSummaryMenu = new ToolStripMenuItem("Toplamlar");
            toolStripSummaryMenu.DropDownItems.Add(new ToolStripMenuItem("Toplam", null, OnToplamSecildi));
            toolStripSummaryMenu.DropDownItems.Add(new ToolStripMenuItem("Ortalama", null, OnOrtalamaSecildi));
            toolStripSummaryMenu.DropDownItems.Add(new ToolStripMenuItem("Adet", null, OnAdetSecildi));
            toolStripSummaryMenu.DropDownItems.Add(new ToolStripMenuItem("Minimum", null, OnMinimumSecildi));
            toolStripSummaryMenu.DropDownItems.Add(new ToolStripMenuItem("Maksimum", null, OnMaksimumSecildi));
            toolStripSummaryMenu.DropDownItems.Add(new ToolStripMenuItem("Yok", null, OnYokSecildi));
            toolStripSummaryMenu.DropDownItems.Add(new ToolStripMenuItem("Özelleştir", null, OnOzellestirSecildi));
            toolStripSummaryMenu.DropDownItems.Add(new ToolStripMenuItem("Alt Toplamları Aç/Kapat", null, OnAltToplamSecildi));
            contextMenu.Items.Add(toolStripSummaryMenu);

            // Built here but added after the export item, so it appears last in the menu.
            var toolStripFormatMenu = new ToolStripMenuItem("Yazı Biçimi");

            toolStripFormatMenu.DropDownItems.Add(new ToolStripMenuItem("Sütun Seçici", null, OnSutunSecici_Click));
            toolStripFormatMenu.DropDownItems.Add(new ToolStripMenuItem("Görünümü Kaydet", null, OnMenuGorunumKaydet_Click));
            toolStripFormatMenu.DropDownItems.Add(new ToolStripMenuItem("Sütun Otomatik Genişlik", null, onColumnAutoWidth_Click));
            toolStripFormatMenu.DropDownItems.Add(new ToolStripMenuItem("Grup Paneli", null, onGroupPanelSecildi));
            toolStripFormatMenu.DropDownItems.Add(new ToolStripMenuItem("Sütunları Genişlet", null, OnSutunlariGenislet_Click));
            toolStripFormatMenu.DropDownItems.Add(new ToolStripMenuItem("Varsayılan Görünüm", null, OnVarsayilanGorunum_Click));

            contextMenu.Items.Add(new ToolStripMenuItem("Dışa Aktar", null, OnDisaAktar_Click));
            contextMenu.Items.Add(toolStripFormatMenu);
        }

        void InitializeGridEvents()
        {
            this.Load += new EventHandler(MyDataGridView_Load);
            this.DataSourceChanged += new EventHandler(MyDataGridView_DataSourceChanged);

        }

        /// <summary>
        /// Colours only the Bakiye column, parsing the cell's text with the current culture. A
        /// null, DBNull or unparsable value stays 0, and 0 keeps the default look. For example, 150
        /// turns light green with black text, and -20 turns light coral with white text.
        /// </summary>
        private void view_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            if (e.Column.FieldName == "Bakiye")
            {
                decimal bakiye = 0;

                if (e.CellValue != null && e.CellValue != DBNull.Value)
                {
                    decimal.TryParse(e.CellValue.ToString(), out bakiye);
                }

                if (bakiye > 0)
                {
                    e.Appearance.BackColor = System.Drawing.Color.LightGreen;
                    e.Appearance.ForeColor = System.Drawing.Color.Black;
                }
                else if (bakiye < 0)
                {
                    e.Appearance.BackColor = System.Drawing.Color.LightCoral;
                    e.Appearance.ForeColor = System.Drawing.Color.White;
                }

            }
        }

        void View_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            // Stops the DevExpress menu and opens the custom menu at the cursor's screen position.
            e.Allow = false;
            contextMenu.Show(Cursor.Position);
        }

        void View_MouseDown(object sender, MouseEventArgs e)
        {
            // A left or middle click anywhere on the control closes the open custom menu; a right
            // click leaves it.
            if (e.Button != MouseButtons.Right && contextMenu.Visible)
            {
                contextMenu.Close();
            }
        }

        /// <summary>
        /// A double-click and the Enter and Space keys all go through the same gate in
        /// BelgeAcmaIslemi.
        /// </summary>
        void View_DoubleClick(object sender, EventArgs e)
        {
            BelgeAcmaIslemi();
        }
        void View_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Space)
            {
                BelgeAcmaIslemi();
            }
        }





        /// <summary>
        /// Formatting comes first, then the layout capture, which stores only on the first call,
        /// then the footer text for Amount and Bakiye is set again for the new rows.
        /// </summary>
        void MyDataGridView_DataSourceChanged(object sender, EventArgs e)
        {
            FormatDecimalColumns();
            SaveDefaultLayout();
            View_ShowFooter();
        }
        /// <summary>
        /// Called after every summary command as well as after data changes, so the footer text for
        /// Amount and Bakiye is set again each time. Either column is skipped when the view has no
        /// column by that name.
        /// </summary>
        void View_ShowFooter()
        {
            if (this.MainView is GridView gridView)
            {
                int rowCount = gridView.RowCount;
                var columnAmount = gridView.Columns["Amount"];

                if (columnAmount != null)
                {
                    // The footer shows the last row's own value, not an aggregate. The format
                    // string has no {0} placeholder, so the text appears literally: a last value
                    // of 1234.5 shows "1,234.50" under a comma-grouping culture. A DBNull value
                    // shows as 0, as a null one does.
                    object sonDeger = gridView.GetRowCellValue(rowCount - 1, columnAmount);
                    string sonDegerMetni = Convert.ToDecimal(sonDeger == DBNull.Value ? null : sonDeger).ToString("#,0.00");
                    columnAmount.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                    columnAmount.SummaryItem.DisplayFormat = sonDegerMetni ?? string.Empty;
                    gridView.UpdateSummary();
                }
                // Same rule as Amount: the last row's Bakiye value, formatted with two decimals,
                // becomes the footer text.
                var columnBakiye = gridView.Columns["Bakiye"];

                if (columnBakiye != null)
                {
                    object sonDeger = gridView.GetRowCellValue(rowCount - 1, columnBakiye);
                    string sonDegerMetni = Convert.ToDecimal(sonDeger == DBNull.Value ? null : sonDeger).ToString("#,0.00");
                    columnBakiye.SummaryItem.SummaryType = DevExpress.Data.SummaryItemType.Custom;
                    columnBakiye.SummaryItem.DisplayFormat = sonDegerMetni ?? string.Empty;
                    gridView.UpdateSummary();
                }

            }
        }
        /// <summary>
        /// Only hides or shows the footer row; the summary items defined on the columns are kept.
        /// </summary>
        void View_ToggleFooter()
        {
            GridView gridView = this.MainView as GridView;
            if (gridView != null)
            {
                gridView.OptionsView.ShowFooter = !gridView.OptionsView.ShowFooter; // Alt toplamları aç/kapat
            }
        }

        /// <summary>
        /// Replaces the summaries of every column whose type passes IsNumericColumn with a single
        /// Sum. Columns of other types, such as long or short, keep what they had.
        /// </summary>
        void View_SumNumericColumns()
        {
            GridView gridView = this.MainView as GridView;
            if (gridView != null)
            {
                foreach (GridColumn column in gridView.Columns)
                {
                    if (IsNumericColumn(column.ColumnType))
                    {
                        column.Summary.Clear();
                        column.Summary.Add(DevExpress.Data.SummaryItemType.Sum, column.FieldName, "Toplam: {0:#,0.####}");
                    }
                }
            }
            View_ShowFooter();
        }

        /// <summary>
        /// Acts only on the focused column and drops its earlier summaries. With no focused column
        /// nothing changes, but the footer refresh still runs.
        /// </summary>
        void View_SetFocusedSummary(DevExpress.Data.SummaryItemType summaryType)
        {
            GridView gridView = this.MainView as GridView;
            if (gridView != null && gridView.FocusedColumn != null)
            {
                var column = gridView.FocusedColumn;

                column.Summary.Clear();
                column.Summary.Add(summaryType, column.FieldName, GetSummaryText(summaryType));
            }
            View_ShowFooter();
        }

        void View_ClearFocusedSummary()
        {
            GridView gridView = this.MainView as GridView;
            if (gridView != null && gridView.FocusedColumn != null)
            {
                var column = gridView.FocusedColumn;
                column.Summary.Clear(); // Özel için tanımsız bırakıyoruz
            }
            View_ShowFooter();
        }

        /// <summary>
        /// The {0:#,0.####} format groups thousands and keeps up to four decimals, dropping
        /// trailing zeros; a sum of 1234.5 shows "Toplam: 1,234.5" under a comma-grouping culture.
        /// Types not listed, such as Custom or None, get the Sum label.
        /// </summary>
        string GetSummaryText(DevExpress.Data.SummaryItemType type)
        {
            switch (type)
            {
                case DevExpress.Data.SummaryItemType.Sum:
                    return "Toplam: {0:#,0.####}";
                case DevExpress.Data.SummaryItemType.Average:
                    return "Ortalama: {0:#,0.####}";
                case DevExpress.Data.SummaryItemType.Count:
                    return "Adet: {0:#,0.####}";
                case DevExpress.Data.SummaryItemType.Min:
                    return "Minimum: {0:#,0.####}";
                case DevExpress.Data.SummaryItemType.Max:
                    return "Maksimum: {0:#,0.####}";
                default:
                    return "Toplam: {0:#,0.####}";
            }
        }
        bool IsNumericColumn(Type type)
        {
            // Matches exact types only, so decimal, int, double and float pass and every other
            // type fails.
            return type == typeof(decimal) || type == typeof(int) || type == typeof(double) || type == typeof(float);
        }

        void BelgeAcmaIslemi()
        {
            // Nothing opens unless BelgeAcmaOtomatik is true. Then it also needs a GridView with
            // at least one row and a callback that is not null.
            if (!this.BelgeAcmaOtomatik)
            {
                return;
            }
            if (this.MainView is GridView gridView && gridView.RowCount > 0)
            {
                // GetFocusedRow gives the data object behind the focused row, and that object is
                // what the callback receives.
                var selectedRow = gridView.GetFocusedRow();
                BelgeAciciMetot?.Invoke(selectedRow);   
            }
        }
        void SaveDefaultLayout()
        {
            // The capture happens once; later data source changes keep the first layout as the
            // default.
            if (this.gridLayoutXML == null)
            {
                if (this.MainView is GridView gridView)
                {
                    using (var ms = new System.IO.MemoryStream())
                    {
                        gridView.SaveLayoutToStream(ms);
                        // SaveLayoutToStream leaves the position at the end, so without rewinding
                        // ReadToEnd would return an empty string.
                        ms.Position = 0;
                        using (var sr = new System.IO.StreamReader(ms))
                        {
                            gridLayoutXML = sr.ReadToEnd(); // Birincil düzeni gridLayoutXML içinde sakla
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Each call creates new Font objects: Calibri 9 bold for headers, 8 regular for rows and 8
        /// bold for the footer.
        /// </summary>
        void View_SetFonts()
        {
            GridView gridView = this.MainView as GridView;
            if (gridView != null)
            {
                gridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Calibri", 9, System.Drawing.FontStyle.Bold);
                gridView.Appearance.HeaderPanel.Options.UseFont = true;

                gridView.Appearance.Row.Font = new System.Drawing.Font("Calibri", 8, System.Drawing.FontStyle.Regular);
                gridView.Appearance.Row.Options.UseFont = true;

                gridView.Appearance.FooterPanel.Font = new System.Drawing.Font("Calibri", 8, System.Drawing.FontStyle.Bold);
                gridView.Appearance.FooterPanel.Options.UseFont = true;
            }
        }

        /// <summary>
        /// Each registered GridView gets "_Main" added to its name and the custom popup handler.
        /// When gridGorunumler is already set, its user and form values are passed to
        /// GridGorunumIslemler.GorunumGetir; the value it returns is not kept here.
        /// </summary>
        void MyDataGridView_ViewRegistered(object sender, ViewOperationEventArgs e)
        {
            if (e.View is GridView)
            {
                var view = (GridView)e.View;
                view.Name = view.Name + "_Main";
                if (gridGorunumler != null)
                    GridGorunumIslemler.GorunumGetir(view, gridGorunumler.KullaniciID, gridGorunumler.FormAdi, null);
                view.PopupMenuShowing += View_PopupMenuShowing;
            }
        }
        /// <summary>
        /// Stores what GridGorunumIslemler.GorunumGetir returns. This is what enables "Görünümü
        /// Kaydet" and the loading in ViewRegistered for views registered later.
        /// </summary>
        public void GorunumGetir(int KullaniciID, string FormAdi)
        {
            GridView gridView = this.MainView as GridView;
            if (gridView != null)
            {
                gridGorunumler = GridGorunumIslemler.GorunumGetir(gridView, KullaniciID, FormAdi, null);
            }
        }
        /// <summary>
        /// Picks light or dark stripe colours by matching parts of the lower-cased default skin
        /// name. A null skin name becomes empty and gets the light colours. LayoutChanged repaints
        /// the view with the new appearance.
        /// </summary>
        void View_EvenOdd()
        {
            GridView gridView = this.MainView as GridView;
            if (gridView is null) return;

            gridView.OptionsView.EnableAppearanceEvenRow = true;
            gridView.OptionsView.EnableAppearanceOddRow = true;

            // Aktif skin’e göre göreli renkler
            var skinName = DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName?.ToLowerInvariant() ?? "";
            bool isDark = skinName.Contains("dark") || skinName.Contains("visual studio")
                          || skinName.Contains("devexpress dark style") || skinName.Contains("coffee");

            Color evenColor = isDark ? Color.FromArgb(168, 173, 180) : Color.WhiteSmoke;
            Color oddColor = isDark ? Color.FromArgb(96, 106, 116) : Color.Gainsboro;

            gridView.Appearance.EvenRow.BackColor = evenColor;
            gridView.Appearance.OddRow.BackColor = oddColor;
            gridView.Appearance.EvenRow.Options.UseBackColor = true;
            gridView.Appearance.OddRow.Options.UseBackColor = true;

            // Okunabilirlik (dark skin’lerde yazı rengini beyaz yap)
            gridView.Appearance.EvenRow.ForeColor = isDark ? Color.White : Color.Black;
            gridView.Appearance.OddRow.ForeColor = isDark ? Color.White : Color.Black;

            gridView.LayoutChanged();
        }
        /// <summary>
        /// Numeric columns show up to four decimals in cells, while the attached editor formats
        /// with two. Each call creates a new editor for every numeric column. DateTime columns show
        /// a zero-padded day and month, then a four-digit year, separated by dots.
        /// </summary>
        public void FormatDecimalColumns()
        {
            var gridView = this.MainView as GridView;
            if (gridView != null)
            {
                foreach (GridColumn col in gridView.Columns)
                {
                    if (IsNumericColumn(col.ColumnType))
                    {
                        col.DisplayFormat.FormatType = FormatType.Numeric;
                        col.DisplayFormat.FormatString = "#,0.####";

                        var editor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
                        editor.Mask.EditMask = "#,0.####";
                        editor.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
                        editor.DisplayFormat.FormatString = "#,0.00";
                        editor.DisplayFormat.FormatType = FormatType.Numeric;
                        editor.EditFormat.FormatString = "#,0.00";
                        editor.EditFormat.FormatType = FormatType.Numeric;

                        col.ColumnEdit = editor;
                        col.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
                    }
                    else if (col.ColumnType == typeof(DateTime))
                    {
                        col.DisplayFormat.FormatType = FormatType.DateTime;
                        col.DisplayFormat.FormatString = "dd.MM.yyyy";
                    }
                }
            }
        }
        void OnVarsayilanGorunum_Click(object sender, EventArgs e)
        {
            GridView gridView = this.MainView as GridView;
            if (gridView != null && !string.IsNullOrEmpty(gridLayoutXML))
            {
                // Encodes the stored text as UTF-8, which StreamReader in SaveDefaultLayout reads
                // by default, and restores the view from those bytes.
                using (var ms = new System.IO.MemoryStream(System.Text.Encoding.UTF8.GetBytes(gridLayoutXML)))
                {
                    gridView.RestoreLayoutFromStream(ms);
                }
            }
        }
        /// <summary>
        /// This handler and the next three use Views[0] rather than MainView, and do nothing when
        /// there is no view or it is not a GridView.
        /// </summary>
        void OnSutunSecici_Click(object sender, EventArgs e)
        {
            if ((this.Views.Count) > 0)
            {
                GridView gridView = this.Views[0] as GridView;
                if (gridView != null)
                {
                    gridView.ShowCustomization();
                }
            }
        }
        void onGroupPanelSecildi(object sender, EventArgs e)
        {
            if ((this.Views.Count) > 0)
            {
                GridView gridView = this.Views[0] as GridView;
                if (gridView != null)
                {
                    gridView.OptionsView.ShowGroupPanel = !gridView.OptionsView.ShowGroupPanel;

                    // Grouping is allowed only while the panel is shown. Closing the panel also
                    // clears grouping, so rows are not left grouped with no panel to change it.
                    gridView.OptionsCustomization.AllowGroup = gridView.OptionsView.ShowGroupPanel;

                    // Eğer grup panelini kapatıyorsak, gruplamaları temizleyelim
                    if (gridView.OptionsView.ShowGroupPanel == false)
                    {
                        gridView.ClearGrouping();
                    }

                    // Grid'i yeniden çizmek için
                    gridView.RefreshData();
                }
            }
        }
        void OnSutunlariGenislet_Click(object sender, EventArgs e)
        {
            if ((this.Views.Count) > 0)
            {
                GridView gridView = this.Views[0] as GridView;
                if (gridView != null)
                {
                    // Sizes each column to fit its content.
                    gridView.BestFitColumns();
                }
            }
        }
        void onColumnAutoWidth_Click(object sender, EventArgs e)
        {
            if ((this.Views.Count) > 0)
            {
                GridView gridView = this.Views[0] as GridView;
                if (gridView != null)
                {
                    // Switches between columns that fill the grid width and columns that keep
                    // their own widths.
                    gridView.OptionsView.ColumnAutoWidth = !gridView.OptionsView.ColumnAutoWidth;
                }
            }
        }

        public void OnDisaAktar_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog saveFileDialog = new SaveFileDialog())
            {
                // The extension of the chosen file name decides the format. The switch compares
                // case-sensitively, so an extension outside the six listed cases, uppercase ones
                // included, matches no case and no file is written.
                saveFileDialog.Filter = "Excel Files|*.xls;*.xlsx;|Pdf File|*.pdf;|Word Rtf File|*.rtf;|Web Html File|*.html;|Mht|*.mht";
                saveFileDialog.OverwritePrompt = true;
                if (saveFileDialog.ShowDialog() != DialogResult.Cancel)
                {
                    string FilePath = saveFileDialog.FileName;
                    string extension = System.IO.Path.GetExtension(FilePath);

                    // Unlike the other menu handlers, this one casts the first view directly, with
                    // no type check.
                    var gridView = (DevExpress.XtraGrid.Views.Grid.GridView)this.Views.First();
                    switch (extension)
                    {
                        case ".xls":
                            gridView.ExportToXls(FilePath);
                            break;
                        case ".xlsx":
                            gridView.ExportToXlsx(FilePath);
                            break;
                        case ".pdf":
                            gridView.ExportToPdf(FilePath);
                            break;
                        case ".rtf":
                            gridView.ExportToRtf(FilePath);
                            break;
                        case ".html":
                            gridView.ExportToHtml(FilePath);
                            break;
                        case ".mht":
                            gridView.ExportToMht(FilePath);
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Each summary menu item below passes its type to View_SetFocusedSummary or calls the
        /// matching helper.
        /// </summary>
        void OnToplamSecildi(object sender, EventArgs e)
        {
            View_SetFocusedSummary(DevExpress.Data.SummaryItemType.Sum); // Toplam
        }
        void OnOrtalamaSecildi(object sender, EventArgs e)
        {
            View_SetFocusedSummary(DevExpress.Data.SummaryItemType.Average); // Ortalama
        }
        void OnAdetSecildi(object sender, EventArgs e)
        {
            View_SetFocusedSummary(DevExpress.Data.SummaryItemType.Count); // Adet
        }
        void OnMinimumSecildi(object sender, EventArgs e)
        {
            View_SetFocusedSummary(DevExpress.Data.SummaryItemType.Min); // Minimum
        }
        void OnMaksimumSecildi(object sender, EventArgs e)
        {
            View_SetFocusedSummary(DevExpress.Data.SummaryItemType.Max); // Maksimum
        }
        void OnYokSecildi(object sender, EventArgs e)
        {
            View_ClearFocusedSummary(); // Yok
        }
        /// <summary>
        /// "Özelleştir" sums every numeric column rather than only the focused one.
        /// </summary>
        void OnOzellestirSecildi(object sender, EventArgs e)
        {
            View_SumNumericColumns(); // Özelleştir
        }
        void OnAltToplamSecildi(object sender, EventArgs e)
        {
            View_ToggleFooter();
        }

        private void OnMenuGorunumKaydet_Click(object sender, EventArgs e)
        {
            GridView gridView = this.MainView as GridView;
            // Saving needs gridGorunumler, so GorunumGetir must have run first.
            if (gridView is not null && gridGorunumler != null)
            {
                GridGorunumIslemler.GorunumKaydet(gridView, gridGorunumler);
            }
        }


        /// <summary>
        /// The view handlers are attached on Load rather than in the constructor, and KeyDown is
        /// hooked on the GridControl. The stripe colours and fonts are applied after the handlers
        /// are attached.
        /// </summary>
        void MyDataGridView_Load(object sender, EventArgs e)
        {
            GridView gridView = this.MainView as GridView;
            if (gridView != null)
            {
                gridView.PopupMenuShowing += View_PopupMenuShowing;
                this.MouseDown += View_MouseDown;
                gridView.DoubleClick += View_DoubleClick;
                gridView.GridControl.KeyDown += View_KeyDown;
                gridView.RowCellStyle += view_RowCellStyle;
            }
            View_EvenOdd();
            View_SetFonts();
        }
    }

    /// <summary>
    /// Adds three status-bar strings to GridView; nothing in this file reads or writes them. The
    /// parameterless constructor creates a view with no owner grid, while the registrator uses the
    /// one that takes the grid.
    /// </summary>
    public class MyGridView : GridView
    {
        public MyGridView()
        {
        }

        public MyGridView(GridControl ownerGrid)
            : base(ownerGrid)
        {
        }

        string status;
        public string StatusBarAciklama
        {
            get { return status; }
            set { status = value; }
        }

        string statusKisayol;
        public string StatusBarKisayol
        {
            get { return statusKisayol; }
            set { statusKisayol = value; }
        }
        string statusKisayolAciklama;
        public string StatusBarKisayolAciklama
        {
            get { return statusKisayolAciklama; }
            set { statusKisayolAciklama = value; }
        }
    }
}
