/*
 * Shows a caller-supplied list of id/name items in a grid with the id column hidden. selectedItem
 * and the OK and Cancel buttons are public fields, so the caller can wire or read them from
 * outside.
 */
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Brineria.Component;
using Brineria.Component.Formlar;
using Brineria.Data.Araclar;
using Brineria.Data.Brineria;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

public sealed partial class ItemPickerForm : GenelFormBase
{
    public ListeItem selectedItem;
    private IContainer components;
    public SimpleButton okButton;
    public SimpleButton cancelButton;
    private MyGridView gridView1;
    private MyDataGridView table_unsur;
    private TablePanel tablePanel1;

    public ItemPickerForm(List<ListeItem> _list)
    {
        InitializeComponent();

        // ToList makes a new list, so adding or removing grid rows leaves the caller's list alone,
        // though the items are shared. A null list throws here.
        table_unsur.DataSource = _list.ToList();

        // Index 0 is taken as Id, the first property of ListeItem. This throws if the grid built
        // no columns.
        gridView1.Columns[0].Visible = false;
    }
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    public class ListeItem
    {
        public int Id { get; set; }
        public string Ad { get; set; }
    }
}
