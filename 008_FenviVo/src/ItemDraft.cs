/// <summary>
/// Plain holder; the parameterless constructor leaves every field at its default, so fields stays
/// null until set.
/// </summary>
public sealed class ItemDraft {
    private EntityKind kind;
    private string code;
    private string title;
    private string tableName;
    private string query;
    private string description;
    private System.Drawing.Color color;
    private bool isActive;
    private string category;
    private ReportKind reportKind;
    private System.Collections.Generic.List<FieldDefinition> fields;
    private ImportSettings importSettings;
    public ItemDraft() {
    }
}
