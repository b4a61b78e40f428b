// A stand-in for DevExpress WinForms (not served): how a GridView draws itself into the GridControl's DataGridView.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Internal;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        DataGridView G => GridControl?.Grid;
        internal void Attach() { dataDirty = true; }
        internal override void Detach() { }

        bool CanEdit(GridColumn c) => OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && !c.OptionsColumn.ReadOnly && c.OptionsColumn.AllowEdit;

        // Rebuilds the columns and rows shown: visible columns in VisibleIndex order, the auto-filter row,
        // each cell's text through the column's format, even/odd and RowCellStyle colours, then the footer.
        internal void Render()
        {
            var g = G;
            if (g == null) return;
            EnsureData();
            rendering = true;
            try
            {
                var cols = VisibleColumns.ToList();
                g.SuspendLayout();
                g.Rows.Clear();
                g.Columns.Clear();
                g.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                g.AutoSizeRowsMode = OptionsView.RowAutoHeight ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None;
                g.DefaultCellStyle.WrapMode = OptionsView.RowAutoHeight ? DataGridViewTriState.True : DataGridViewTriState.False;
                g.RowHeadersVisible = false;
                g.MultiSelect = OptionsSelection.MultiSelect;
                g.SelectionMode = OptionsBehavior.Editable ? DataGridViewSelectionMode.CellSelect : DataGridViewSelectionMode.FullRowSelect;
                g.EnableHeadersVisualStyles = !(Appearance.HeaderPanel.Options.UseBackColor || Appearance.HeaderPanel.Options.UseForeColor);
                Appearance.HeaderPanel.ApplyTo(g.ColumnHeadersDefaultCellStyle);
                Appearance.Row.ApplyTo(g.DefaultCellStyle);
                foreach (var c in cols)
                {
                    var dc = new DataGridViewTextBoxColumn
                    {
                        HeaderText = c.GetCaption(), Name = c.Name, Tag = c, Width = Math.Max(5, c.Width), FillWeight = Math.Max(1, c.Width),
                        SortMode = OptionsCustomization.AllowSort && c.OptionsColumn.AllowSort ? DataGridViewColumnSortMode.Programmatic : DataGridViewColumnSortMode.NotSortable,
                    };
                    if (DxData.IsNumeric(c.ColumnType)) dc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    c.AppearanceCell.ApplyTo(dc.DefaultCellStyle);
                    c.AppearanceHeader.ApplyTo(dc.HeaderCell.Style);
                    g.Columns.Add(dc);
                    if (c.SortOrder != ColumnSortOrder.None)
                        dc.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : SortOrder.Descending;
                }
                var list = new List<DataGridViewRow>();
                for (int h = 0; h < rows.Count; h++)
                {
                    var r = new DataGridViewRow { Tag = h };
                    var values = cols.Select(c => DxData.Get(rows[h], c.FieldName)).ToArray();
                    r.CreateCells(g, cols.Select((c, i) => (object)c.GetDisplayText(values[i])).ToArray());
                    if (OptionsView.EnableAppearanceEvenRow && h % 2 == 0) Appearance.EvenRow.ApplyTo(r.DefaultCellStyle);
                    if (OptionsView.EnableAppearanceOddRow && h % 2 == 1) Appearance.OddRow.ApplyTo(r.DefaultCellStyle);
                    for (int i = 0; i < cols.Count; i++)
                    {
                        r.Cells[i].ReadOnly = !CanEdit(cols[i]);
                        if (RowCellStyle == null) continue;
                        var a = new AppearanceObject();
                        RowCellStyle(this, new RowCellStyleEventArgs(h, cols[i], values[i], a));
                        a.ApplyTo(r.Cells[i].Style);
                    }
                    list.Add(r);
                }
                g.Rows.AddRange(list.ToArray());
                GridControl.GroupPanel.Visible = OptionsView.ShowGroupPanel;
                GridControl.GroupPanel.Text = GroupPanelText;
                Appearance.GroupPanel.ApplyTo(GridControl.GroupPanel);
                g.ResumeLayout();
            }
            finally { rendering = false; }
            GridControl.UserNavigating = false;
            SyncFocusToGrid();
            RenderFilterStrip();
            RenderFooter();
        }

        // The auto-filter row is a strip of boxes above the grid, one under each column's header position;
        // the rows shown are those whose cell text contains every box's text.
        string filterSignature;
        void RenderFilterStrip()
        {
            var strip = GridControl.FilterStrip;
            strip.Visible = OptionsView.ShowAutoFilterRow;
            var sig = string.Join("|", G.Columns.Cast<DataGridViewColumn>().Select(d => ((GridColumn)d.Tag).GetHashCode()));
            if (!strip.Visible || sig == filterSignature) { LayoutStrips(); return; }
            filterSignature = sig;
            foreach (Control c in strip.Controls.Cast<Control>().ToList()) c.Dispose();
            foreach (DataGridViewColumn dc in G.Columns)
            {
                var c = (GridColumn)dc.Tag;
                var box = new TextBox { Tag = c, Text = c.FilterText, BorderStyle = BorderStyle.FixedSingle };
                box.TextChanged += (s, e) => { c.FilterText = box.Text; RefreshData(); };
                strip.Controls.Add(box);
            }
            LayoutStrips();
        }
        internal void LayoutStrips()
        {
            LayoutFooter();
            var gc = GridControl;
            if (gc == null || !gc.FilterStrip.Visible) return;
            foreach (Control b in gc.FilterStrip.Controls) Place(b, 0, gc.FilterStrip.Height);
        }
        void Place(Control l, int top, int height)
        {
            var dc = G.Columns.Cast<DataGridViewColumn>().FirstOrDefault(x => x.Tag == l.Tag);
            l.Visible = dc != null;
            if (dc == null) return;
            int x = (G.RowHeadersVisible ? G.RowHeadersWidth : 0) - G.HorizontalScrollingOffset
                + G.Columns.Cast<DataGridViewColumn>().Where(o => o.Visible && o.DisplayIndex < dc.DisplayIndex).Sum(o => o.Width);
            l.SetBounds(x + 1, top, Math.Max(4, dc.Width - 2), height);
        }

        // The footer is a strip under the grid with one label per column that has summaries, placed under that column.
        internal void RenderFooter()
        {
            var gc = GridControl;
            var g = G;
            if (gc == null) return;
            gc.Footer.Visible = OptionsView.ShowFooter;
            foreach (Control c in gc.Footer.Controls.Cast<Control>().ToList()) c.Dispose();
            if (!OptionsView.ShowFooter) return;
            var font = Appearance.FooterPanel.Font ?? gc.Font;
            gc.Footer.Height = Math.Max(22, font.Height + 8);
            foreach (DataGridViewColumn dc in g.Columns)
            {
                var c = (GridColumn)dc.Tag;
                var text = FooterText(c);
                if (text.Length == 0) continue;
                var l = new Label
                {
                    Text = text, Tag = c, Font = font, AutoEllipsis = true, BorderStyle = BorderStyle.FixedSingle,
                    TextAlign = DxData.IsNumeric(c.ColumnType) ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft,
                };
                Appearance.FooterPanel.ApplyTo(l);
                l.MouseUp += (s, e) => { if (e.Button == MouseButtons.Right) ShowMenu(GridMenuType.Summary, new GridHitInfo { Column = c, InFooter = true }, l, e.Location); };
                gc.Footer.Controls.Add(l);
            }
            LayoutFooter();
        }
        internal void LayoutFooter()
        {
            var gc = GridControl;
            if (gc == null || !gc.Footer.Visible) return;
            foreach (Label l in gc.Footer.Controls.OfType<Label>()) Place(l, 2, gc.Footer.Height - 4);
        }

        void SyncFocusToGrid()
        {
            var g = G;
            if (g == null || rendering || g.Rows.Count == 0 || g.Columns.Count == 0) return;
            var row = g.Rows.Cast<DataGridViewRow>().FirstOrDefault(r => (int)r.Tag == focusedRowHandle);
            if (row == null) return;
            var col = g.Columns.Cast<DataGridViewColumn>().FirstOrDefault(c => c.Tag == focusedColumn)
                ?? g.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).First();
            rendering = true;
            try { g.CurrentCell = row.Cells[col.Index]; } catch (InvalidOperationException) { }
            finally { rendering = false; }
        }

        // ---- events of the DataGridView, routed here by the GridControl ----
        internal void OnGridCurrentCellChanged()
        {
            var g = G;
            if (rendering || g?.CurrentCell == null) return;
            if (!GridControl.UserNavigating) { g.BeginInvoke(new Action(SyncFocusToGrid)); return; }
            focusedRowHandle = (int)g.Rows[g.CurrentCell.RowIndex].Tag;
            focusedColumn = g.Columns[g.CurrentCell.ColumnIndex].Tag as GridColumn;
        }

        internal void OnGridCellEndEdit(DataGridViewCellEventArgs e)
        {
            var g = G;
            if (rendering || e.RowIndex < 0 || e.ColumnIndex < 0) return;
            var c = (GridColumn)g.Columns[e.ColumnIndex].Tag;
            var cell = g.Rows[e.RowIndex].Cells[e.ColumnIndex];
            int h = (int)g.Rows[e.RowIndex].Tag;
            try { DxData.Set(GetRow(h), c.FieldName, cell.Value); }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException || ex is ArgumentException) { }
            OnChanged();
        }

        internal void OnGridHeaderClick(DataGridViewCellMouseEventArgs e)
        {
            var c = G.Columns[e.ColumnIndex].Tag as GridColumn;
            if (c == null) return;
            if (e.Button == MouseButtons.Right) { ShowMenu(GridMenuType.Column, new GridHitInfo { Column = c, InColumn = true }, G, G.PointToClient(Control.MousePosition)); return; }
            if (e.Button != MouseButtons.Left || !OptionsCustomization.AllowSort || !c.OptionsColumn.AllowSort) return;
            var next = c.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            foreach (var o in Columns) if (o != c && o.SortOrder != ColumnSortOrder.None) o.SortOrder = ColumnSortOrder.None;
            c.SortOrder = next;
        }

        internal void OnGridMouseUp(MouseEventArgs e)
        {
            var g = G;
            if (e.Button != MouseButtons.Right) return;
            var hit = g.HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.ColumnHeader) return;
            var info = new GridHitInfo();
            if (hit.RowIndex >= 0) info.RowHandle = (int)g.Rows[hit.RowIndex].Tag;
            if (hit.ColumnIndex >= 0) info.Column = g.Columns[hit.ColumnIndex].Tag as GridColumn;
            if (hit.RowIndex >= 0 && hit.ColumnIndex >= 0)
                try { g.CurrentCell = g.Rows[hit.RowIndex].Cells[hit.ColumnIndex]; } catch (InvalidOperationException) { }
            ShowMenu(info.InRow ? GridMenuType.Row : GridMenuType.User, info, g, e.Location);
        }

        void ShowMenu(GridMenuType type, GridHitInfo info, Control at, Point p)
        {
            if (info.InFooter && info.Column != null) focusedColumn = info.Column;
            var args = new PopupMenuShowingEventArgs(type, info, p);
            PopupMenuShowing?.Invoke(this, args);
            if (args.Allow && args.Menu.Items.Count > 0) args.Menu.Show(at, p);
        }

        internal void OnGridColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            if (!rendering && e.Column.Tag is GridColumn c && !OptionsView.ColumnAutoWidth) { Suppress++; try { c.Width = e.Column.Width; } finally { Suppress--; } }
            LayoutStrips();
        }

        internal void OnGridColumnDisplayIndexChanged()
        {
            if (rendering) return;
            Suppress++;
            try
            {
                foreach (DataGridViewColumn dc in G.Columns)
                    if (dc.Tag is GridColumn c) c.VisibleIndex = dc.DisplayIndex;
            }
            finally { Suppress--; }
            LayoutStrips();
        }
    }
}
