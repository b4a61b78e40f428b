using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Brineria.Component.Formlar;
using Brineria.Data;
using System;
using System.Linq;
using DevExpress.XtraGrid.Views.Grid;

public sealed partial class TileMenuForm : GenelFormBase
{
    /// <summary>
    /// Tile menu of report items for one entity kind, grouped by a key of each item.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private PanelControl panelControl1;
    private LabelControl lblExpandedGroupBoxText;
    private PanelControl panelControl2;
    private SimpleButton simpleButton1;
    private LabelControl labelControl1;
    private TileControl tileControl1;
    private XtraTabControl xtraTabControl1;
    private XtraTabPage FaturaNumarasiPage;
    private TileItem tileItem1;

    public TileMenuForm(EntityKind pkgGrup)
    {
        InitializeComponent();

        lblExpandedGroupBoxText.Text = StringTable.eot(-684739840) + pkgGrup;
        FaturaNumarasiPage.Text = pkgGrup + StringTable.eot(-684739778);

        // Items come from the catalogue for the given kind; an empty result leaves the tile
        // control with no groups.
        var ProductTiles = ReportCatalog.gjb(pkgGrup);

        // One tile group per distinct key, added in the order GroupBy first meets each key.
        var groupedProductTiles = ProductTiles.GroupBy(x => x.bor());

        foreach (var grouped in groupedProductTiles)
        {
            var group = new TileGroup { Text = grouped.Key + StringTable.eot(-684739794) };

            foreach (var tile in grouped)
            {
                // Tag keeps the source item so the click handler can tell which tile was chosen.
                var NewTile = new TileItem()
                {
                    ItemSize = TileItemSize.Wide,
                    Tag = tile
                };

                // First element: bold 12pt title at top left with a 32x32 image on the middle
                // left.
                NewTile.Elements.Add(new TileItemElement()
                {
                    Text = tile.jaw().ToString(),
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
                            Uri = tile.ero()
                        },
                        ImageAlignment = TileItemContentAlignment.MiddleLeft,
                        SvgImageSize = new System.Drawing.Size(32, 32)
                    }
                });

                // Second element: smaller 9pt regular text at the bottom left.
                NewTile.Elements.Add(new TileItemElement()
                {
                    Text = tile.erm(),
                    Appearance =
                    {
                        Normal =
                        {
                            Font = new System.Drawing.Font(StringTable.eot(-684730132), 9, System.Drawing.FontStyle.Regular)
                        }
                    },
                    TextAlignment = TileItemContentAlignment.BottomLeft
                });
                NewTile.AppearanceItem.Normal.BackColor = tile.jax();
                // Copying the colour into BackColor2 makes the tile a solid fill instead of a
                // gradient.
                NewTile.AppearanceItem.Normal.BackColor2 = NewTile.AppearanceItem.Normal.BackColor;

                // Every tile shares one handler, which tells tiles apart by their Tag.
                NewTile.ItemClick += dle;

                group.Items.Add(NewTile);
            }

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
