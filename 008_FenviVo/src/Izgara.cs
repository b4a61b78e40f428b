using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

/// <summary>
/// Grid set-up the payment screens' designer bodies share: a visible column and a view with its
/// columns on a grid.
/// </summary>
public static class Izgara
{
    /// <summary>
    /// A visible column of the field; a format string ("N2", "d") formats numbers or dates.
    /// </summary>
    public static GridColumn Sutun(string alan, string baslik, string bicim = null)
    {
        var sutun = new GridColumn { FieldName = alan, Caption = baslik, Name = "col" + alan, Visible = true };
        if (bicim != null)
        {
            sutun.DisplayFormat.FormatType = bicim == "d" ? FormatType.DateTime : FormatType.Numeric;
            sutun.DisplayFormat.FormatString = bicim;
        }
        return sutun;
    }

    public static void Bagla(GridControl izgara, GridView gorunum, params GridColumn[] sutunlar)
    {
        izgara.MainView = gorunum;
        gorunum.GridControl = izgara;
        gorunum.Columns.AddRange(sutunlar);
        for (int i = 0; i < sutunlar.Length; i++)
            sutunlar[i].VisibleIndex = i;
    }
}
