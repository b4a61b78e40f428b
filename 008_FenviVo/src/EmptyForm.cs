public sealed partial class EmptyForm : Brineria.Component.Formlar.GenelFormBase {
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Builds the designer controls and keeps no state of its own.
    /// </summary>
    public EmptyForm() {
        InitializeComponent();
    }
    /// <summary>
    /// Frees the container on an explicit dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing && components != null) {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
