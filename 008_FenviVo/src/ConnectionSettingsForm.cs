/*
 * Partial GenelFormBase form that declares text, combo-box, check and button controls together
 * with a TblConnection field. It creates the controls in its constructor and disposes its
 * component container only when disposed explicitly.
 */
using DevExpress.Data.Filtering.Helpers;
using DevExpress.XtraEditors.Repository;
using Brineria.Component.Formlar;
using Brineria.Data;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;

public sealed partial class ConnectionSettingsForm : GenelFormBase
{
    /// <summary>
    /// Starts null; the constructor does not assign it.
    /// </summary>
    private TblConnection _connection;
    private System.ComponentModel.IContainer components;
    private DevExpress.XtraEditors.GroupControl grpbaglan;
    private DevExpress.XtraEditors.LabelControl labelControl1;
    private DevExpress.XtraEditors.LabelControl labelControl2;
    private DevExpress.XtraEditors.TextEdit txtSvrAdd;
    private DevExpress.XtraEditors.TextEdit txtPass;
    private DevExpress.XtraEditors.TextEdit txtUser;
    private DevExpress.XtraEditors.LabelControl labelControl4;
    private DevExpress.XtraEditors.LabelControl labelControl5;
    private DevExpress.XtraEditors.SimpleButton btnBaglan;
    private DevExpress.XtraEditors.ComboBoxEdit cmbVeritabani;
    private DevExpress.XtraEditors.SimpleButton simpleButton1;
    private DevExpress.XtraEditors.TextEdit cbxLast;
    private DevExpress.XtraEditors.LabelControl labelControl3;
    private DevExpress.XtraEditors.SimpleButton btnSilSql;
    private DevExpress.XtraEditors.CheckEdit ckTrusted;
    private DevExpress.XtraEditors.PanelControl pnl;

    public ConnectionSettingsForm()
    {
        // Must come before any use of the control fields, which have no initializers of their own.
        InitializeComponent();
    }

    #region Dispose

    protected override void Dispose(bool disposing)
    {
        // components is disposed only on an explicit Dispose and only if it exists; base.Dispose
        // runs in every case.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
    #endregion
}
