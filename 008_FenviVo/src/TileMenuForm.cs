/*
 * Builds a tile menu of reports for one EntityKind. The constructor fetches that kind's reports
 * from ReportCatalog and groups them by report kind. It creates one tile group per kind and one
 * wide tile per report. Each tile carries its report in Tag and uses the shared Tile_ItemClick
 * handler, so that handler can tell tiles apart by their Tag. The header label and the tab caption
 * both include the kind's text.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Brineria.Component.Formlar;
using Brineria.Data;
using System;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class TileMenuForm : GenelFormBase
{
    private System.ComponentModel.IContainer components;
    private PanelControl panelControl1;
    private LabelControl lblExpandedGroupBoxText;
    private PanelControl panelControl2;
    private SimpleButton simpleButton1;
    private LabelControl labelControl1;
    private TileControl tileControl1;
    private XtraTabControl xtraTabControl1;
    private XtraTabPage reportsPage;
    private TileItem tileItem1;

    public TileMenuForm(EntityKind kind)
    {
        // Must come before the loops, which fill tileControl1 and set the text of controls created
        // here.
        InitializeComponent();

        lblExpandedGroupBoxText.Text = StringTable.eot(-684739840) + kind;
        reportsPage.Text = kind + StringTable.eot(-684739778);

        var reports = ReportCatalog.GetByKind(kind);

        // The grouping key is GetReportKind; its text plus a table suffix becomes the group
        // caption.
        var reportGroups = reports.GroupBy(x => x.GetReportKind());

        foreach (var reportGroup in reportGroups)
        {
            var group = new TileGroup { Text = reportGroup.Key + StringTable.eot(-684739794) };

            foreach (var report in reportGroup)
            {
                // Tag keeps the report object so the click handler can reach it from the tile
                // itself.
                var NewTile = new TileItem()
                {
                    ItemSize = TileItemSize.Wide,
                    Tag = report
                };

                // Title element: the report title in 12pt bold at the top-left, with the image
                // from GetCategory drawn at 32x32 on the middle-left.
                NewTile.Elements.Add(new TileItemElement()
                {
                    Text = report.GetTitle(),
                    Appearance =
                    {
                        Normal =
                        {
                            Font = new System.Drawing.Font(StringTable.eot(-684730132), 12, System.Drawing.FontStyle.Bold)
                        }
                    },
                    TextAlignment = TileItemContentAlignment.TopLeft,
                    ImageOptions =
                    {
                        ImageUri =
                        {
                            Uri = report.GetCategory()
                        },
                        ImageAlignment = TileItemContentAlignment.MiddleLeft,
                        SvgImageSize = new System.Drawing.Size(32, 32)
                    }
                });

                // Description element: 9pt regular text at the bottom-left, below the title.
                NewTile.Elements.Add(new TileItemElement()
                {
                    Text = report.GetDescription(),
                    Appearance =
                    {
                        Normal =
                        {
                            Font = new System.Drawing.Font(StringTable.eot(-684730132), 9, System.Drawing.FontStyle.Regular)
                        }
                    },
                    TextAlignment = TileItemContentAlignment.BottomLeft
                });
                NewTile.AppearanceItem.Normal.BackColor = report.GetColor();
                // Copying BackColor into BackColor2 makes any gradient fill show as the single
                // report color.
                NewTile.AppearanceItem.Normal.BackColor2 = NewTile.AppearanceItem.Normal.BackColor;

                // Every tile subscribes to the same handler.
                NewTile.ItemClick += Tile_ItemClick;

                group.Items.Add(NewTile);
            }

            // A group is added only after all its tiles are in it, once for each report kind.
            tileControl1.Groups.Add(group);
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }
}
