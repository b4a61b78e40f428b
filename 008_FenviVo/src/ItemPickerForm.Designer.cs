using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brineria.Component;

public sealed partial class ItemPickerForm
{
    /// <summary>
    /// Builds the form: the list of items and the choose and cancel buttons.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        table_unsur = new MyDataGridView { Dock = DockStyle.Fill };
        gridView1 = new MyGridView(table_unsur);
        okButton = new SimpleButton();
        cancelButton = new SimpleButton();
        SuspendLayout();
        table_unsur.MainView = gridView1;
        gridView1.OptionsBehavior.Editable = false;
        okButton.Click += okButton_Click;
        cancelButton.Click += (s, e) => DialogResult = DialogResult.Cancel;
        ClientSize = new Size(420, 420);
        Controls.Add(table_unsur);
        Controls.Add(AlanDuzeni.Dugmeler((cancelButton, "Vazgeç"), (okButton, "Seç")));
        Name = "ItemPickerForm";
        StartPosition = FormStartPosition.CenterParent;
        Text = "Seçiniz";
        ResumeLayout(false);
    }

    /// <summary>
    /// The focused row is the choice.
    /// </summary>
    private void okButton_Click(object sender, EventArgs e)
    {
        selectedItem = gridView1.GetFocusedRow() as ListeItem;
        DialogResult = DialogResult.OK;
    }
}
