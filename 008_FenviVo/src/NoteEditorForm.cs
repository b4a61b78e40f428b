public sealed partial class NoteEditorForm : Brineria.Component.Formlar.GenelFormBase {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.RichTextBox textBox;
    private DevExpress.XtraEditors.PanelControl bottomPanel;
    private DevExpress.XtraEditors.SimpleButton closeButton;
    /// <summary>
    /// LoadText runs right after InitializeComponent, so any control it touches already exists. The
    /// text is loaded once per instance, at construction.
    /// </summary>
    public NoteEditorForm() {
        InitializeComponent();
        LoadText();
    }
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
