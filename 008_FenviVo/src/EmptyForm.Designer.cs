public sealed partial class EmptyForm
{
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        this.ClientSize = new System.Drawing.Size(600, 400);
        this.Name = "EmptyForm";
    }
}
