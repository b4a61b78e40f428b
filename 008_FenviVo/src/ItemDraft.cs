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

    // Setters, as ReportCatalog calls them.
    public void SetKind(EntityKind value) => kind = value;
    public void SetCode(string value) => code = value;
    public void SetColor(System.Drawing.Color value) => color = value;
    public void SetReportKind(ReportKind value) => reportKind = value;
    public void SetActive(bool value) => isActive = value;
    public void SetFields(System.Collections.Generic.List<FieldDefinition> value) => fields = value;
    public void SetTitle(string value) => title = value;
    public void SetDescription(string value) => description = value;
    public void SetQuery(string value) => query = value;
    public void SetCategory(string value) => category = value;
    public void SetTableName(string value) => tableName = value;

    // Getters, as TileMenuForm reads them: the kind of report groups the tiles; the title, the
    // category (the tile's image), the description and the colour make each tile.
    public EntityKind GetKind() => kind;
    public ReportKind GetReportKind() => reportKind;
    public string GetTitle() => title;
    public string GetCategory() => category;
    public string GetDescription() => description;
    public System.Drawing.Color GetColor() => color;
    // As ReportListForm reads them: the table, the query and the filter fields.
    public string GetTableName() => tableName;
    public string GetQuery() => query;
    public System.Collections.Generic.List<FieldDefinition> GetFields() => fields;
}

public enum EntityKind { Cari, Stok }

public enum ReportKind { Liste, Ekstre, Bakiye, KarZarar, Envanter, Hareket }

/// <summary>
/// One filter field of a report: its caption, column, type and table; it can be picked from a
/// list and is shown unless said otherwise.
/// </summary>
public sealed class FieldDefinition
{
    public string AlanAdi { get; set; }
    public string KolonAdi { get; set; }
    public System.Type VeriTuru { get; set; }
    public string TabloAdi { get; set; }
    public string TabloOnEki { get; set; }
    public bool ListedenSecmeli { get; set; } = true;
    public bool ZorunluMu { get; set; }
    public bool Gorunurmu { get; set; } = true;
    public object VarsayilanDeger { get; set; }
    public string VarsayilanKosul { get; set; }
}

/// <summary>
/// Import settings of a report; no report sets any.
/// </summary>
public sealed class ImportSettings
{
}
