/*
 * Sets up an amount entry dialog whose constructor prefills the amount editor, can mask typed
 * input, and can disable a set of rounded labels depending on the starting amount. The starting
 * amount is kept in initialAmount. Dispose releases the designer container before the base form is
 * disposed.
 */
using DevExpress.Utils.Layout;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Brineria.Component;
using Brineria.Component.Formlar;
using Brineria.Data;
using SqlSugar;
using System.ComponentModel;

public sealed partial class AmountEntryForm : GenelFormBase
{
    public decimal Amount;
    bool valueEntered;
    decimal initialAmount;
    IContainer components = null;
    TablePanel tablePanel1;
    MyRoundedLabel roundedLabel1;
    MyRoundedLabel roundedLabel2;
    MyRoundedLabel roundedLabel3;
    MyRoundedLabel roundedLabel4;
    MyRoundedLabel roundedLabel5;
    MyRoundedLabel roundedLabel6;
    MyRoundedLabel roundedLabel7;
    MyRoundedLabel roundedLabel8;
    MyRoundedLabel roundedLabel9;
    MyRoundedLabel roundedLabel10;
    MyRoundedLabel roundedLabel11;
    MyRoundedLabel roundedLabel12;
    TablePanel tablePanel2;
    TablePanel tablePanel3;
    SimpleButton okButton;
    public SimpleButton cancelButton;
    ButtonEdit amountEdit;

    public AmountEntryForm(decimal amount = 0, bool hideInput = false, bool restrictKeys = false)
    {
        InitializeComponent();
        initialAmount = amount;
        // The loop below disables entries from the index equal to the amount onward, so this array
        // order decides which labels stay enabled. The label numbering does not.
        MyRoundedLabel[] labels = [roundedLabel12, roundedLabel7, roundedLabel5, roundedLabel9, roundedLabel6, roundedLabel3, roundedLabel4, roundedLabel10, roundedLabel11];

        // A zero or negative amount leaves the editor with its designer value.
        if (amount > 0)
        {
            amountEdit.EditValue = amount;
        }

        if (hideInput)
        {
            // Typed characters are masked, and the null text and prompt are blanked, so an empty
            // editor shows nothing.
            amountEdit.Properties.UseSystemPasswordChar = true;
            amountEdit.Properties.NullText = string.Empty;
            amountEdit.Properties.NullValuePrompt = string.Empty;
        }

        if (restrictKeys)
        {
            roundedLabel2.Enabled = false;

            if (amount >= 2 && amount <= 9)
            {
                // For amount 4 the loop disables indexes 4 through 8 (roundedLabel6, 3, 4, 10 and
                // 11) and keeps the first four enabled. Amounts outside 2 to 9 skip this step.
                for (int i = amount.ToInt32(); i < labels.Length; i++)
                {
                    labels[i].Enabled = false;
                }
            }

            // roundedLabel8 is disabled for any amount below 10, including zero and negatives.
            if (amount < 10)
            {
                roundedLabel8.Enabled = false;
            }
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Components is only disposed on an explicit dispose and when the designer created it.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
}
