/*
 * Builds one static, read-at-first-use tree of coded entries, each pairing a code string with a
 * display label and a module value, with nested entries held in child lists. The tree has four
 * roots: an ERP root and a HIZLISATIS root with nested children, plus one flat MOBIL entry and one
 * flat ERP entry. Entries carry no link upward; AnaYetki and ParentKod exist for a caller to fill.
 * The Kod strings are of the kind YetkiKontrol.Onay compares, exactly and case-sensitively,
 * against the active session's keys, so renaming a Kod here changes which key that check must
 * find.
 */
using System.Collections.Generic;
using SqlSugar;

namespace Brineria.Data.Ekstre
{
    /// <summary>
    /// Static holder, so Tanimlar, YetkiNode and YetkiModul are reached through this class name and
    /// no instance is ever created.
    /// </summary>
    public static class YetkiHazirTanimlar
    {
        /// <summary>
        /// A public static field, initialized once when the class is first touched; every reader
        /// shares the same list and node objects, so setting Onay or adding to AltYetki on a node
        /// is seen everywhere. All Kod values in the tree are distinct, so a lookup by Kod finds at
        /// most one node.
        /// </summary>
        public static List<YetkiNode> Tanimlar = new List<YetkiNode>
        {
            new YetkiNode
            {
                // Modul is set on every node, children included; a child does not take its
                // parent's module, so a new child must name its own.
                Modul = YetkiModul.ERP,
                Kod = "DisplayErp",
                Ad = "Display · Erp",
                AltYetki = new List<YetkiNode>
            {
                new YetkiNode
                {
                    // TabTools is the second level under DisplayErp. Its first child,
                    // TabSettingsParameters, holds its own children, making that branch four
                    // levels deep: DisplayErp, TabTools, TabSettingsParameters, then the group
                    // entries.
                    Modul = YetkiModul.ERP,
                    Kod = "TabTools",
                    Ad = "Tab · Tools",
                    AltYetki = new List<YetkiNode>
                    {
                        new YetkiNode
                        {
                            // The Ad labels are free text and don't follow the nesting; for
                            // example TabSettingsParameterLanguages sits beside this node, not
                            // under it, yet its label reads as a settings path. Only the AltYetki
                            // lists define the tree shape.
                            Modul = YetkiModul.ERP,
                            Kod = "TabSettingsParameters",
                            Ad = "Tab · Settings · Parameters",
                            AltYetki = new List<YetkiNode>
                            {
                                new YetkiNode
                                {
                                    // These leaves set no AltYetki, so each keeps the empty list
                                    // from the property initializer rather than null, and a
                                    // recursive walk can iterate children without a null check.
                                    Modul = YetkiModul.ERP,
                                    Kod = "TabSettingsParameterGroupSettings",
                                    Ad = "Tab · Settings · Parameters · Group · Group Settings",
                                },
                                new YetkiNode
                                {
                                    Modul = YetkiModul.ERP,
                                    Kod = "TabSettingsParameterGroupStockSettings",
                                    Ad = "Tab · Settings · Parameters · Group · Stock Settings",
                                },
                                new YetkiNode
                                {
                                    Modul = YetkiModul.ERP,
                                    Kod = "TabSettingsParameterGroupExchangeRate",
                                    Ad = "Tab · Settings · Parameters · Group · Exchange Rate",
                                },
                            }
                        },
                        new YetkiNode
                        {
                            Modul = YetkiModul.ERP,
                            Kod = "TabSettingsParameterLanguages",
                            Ad = "Tab · Settings · Languages",
                        },
                        new YetkiNode
                        {
                            Modul = YetkiModul.ERP,
                            Kod = "TabSettingsNumberingDocuments",
                            Ad = "Tab · Settings · Numbering · Documents",
                        },
                        new YetkiNode
                        {
                            Modul = YetkiModul.ERP,
                            Kod = "TabSettingsNumberingDividingLines",
                            Ad = "Tab · Settings · Numbering · Dividing Lines",
                        },
                        new YetkiNode
                        {
                            Modul = YetkiModul.ERP,
                            Kod = "TabSettingsSpecialRecords",
                            Ad = "Tab · Settings · Special Records",
                        },
                        new YetkiNode
                        {
                            Modul = YetkiModul.ERP,
                            Kod = "TabSettingsAccountingSettings",
                            Ad = "Tab · Settings · Accounting Settings",
                        },
                    }
                },
                new YetkiNode
                {
                    Modul = YetkiModul.ERP,
                    Kod = "TabSettingsEInvoiceEArchive",
                    Ad = "Tab · Settings · E-İnvoice / E-Archive",
                    AltYetki = new List<YetkiNode>
                    {
                        new YetkiNode
                        {
                            // The seven children of TabSettingsEInvoiceEArchive are all leaves, so
                            // this branch stops at three levels.
                            Modul = YetkiModul.ERP,
                            Kod = "TabSettingsSc",
                            Ad = "Tab · Settings · SC",
                        },
                        new YetkiNode
                        {
                            Modul = YetkiModul.ERP,
                            Kod = "TabSettingsIkSettings",
                            Ad = "Tab · Settings · Settings",
                        },
                        new YetkiNode
                        {
                            Modul = YetkiModul.ERP,
                            Kod = "TabSettingsIkExpenseCenterDistributionSettings",
                            Ad = "Tab · Settings · Expense Center Distribution Settings",
                        },
                        new YetkiNode
                        {
                            Modul = YetkiModul.ERP,
                            Kod = "TabSettingsWaybills",
                            Ad = "Tab · Settings · Waybills",
                        },
                        new YetkiNode
                        {
                            Modul = YetkiModul.ERP,
                            Kod = "TabSettingsEFatura",
                            Ad = "Tab · Settings · E-Fatura",
                        },
                        new YetkiNode
                        {
                            Modul = YetkiModul.ERP,
                            Kod = "TabSettingsEMustahsilMakbuzu",
                            Ad = "Tab · Settings · E-Müstahsil Makbuzu",
                        },
                        new YetkiNode
                        {
                            Modul = YetkiModul.ERP,
                            Kod = "TabSettingsMusteriHesapEntegrasyonu",
                            Ad = "Tab · Settings · Müşteri Hesap Entegrasyonu",
                        },
                    }
                },
                new YetkiNode
                {
                    Modul = YetkiModul.ERP,
                    Kod = "TabSettingsStockUnitTracking",
                    Ad = "Tab · Settings · Stock/Unit Tracking",
                },
                new YetkiNode
                {
                    Modul = YetkiModul.ERP,
                    Kod = "TabSettingsEInsurance",
                    Ad = "Tab · Settings · E-Insurance",
                }
            }
            },
            new YetkiNode
            {
                Modul = YetkiModul.HIZLISATIS,
                Kod = "DisplayHizliSatis",
                Ad = "Display · HIZLISATIS",
                AltYetki = new List<YetkiNode>
            {
                new YetkiNode
                {
                    // HIZLISATIS labels use dots as the separator, unlike the ERP labels, which
                    // use a middle dot between spaces; the separator lives only in Ad and nothing
                    // here parses it.
                    Modul = YetkiModul.HIZLISATIS,
                    Kod = "TabSiparisList",
                    Ad = "Tab.SiparisList",
                },
                new YetkiNode
                {
                    Modul = YetkiModul.HIZLISATIS,
                    Kod = "TabCategories",
                    Ad = "Tab.Categories",
                },
                new YetkiNode
                {
                    Modul = YetkiModul.HIZLISATIS,
                    Kod = "TabProductsListTree",
                    Ad = "Tab.ProductsListTree",
                },
                new YetkiNode
                {
                    Modul = YetkiModul.HIZLISATIS,
                    Kod = "TabSekme4",
                    Ad = "Tab.Sekme4",
                },
                new YetkiNode
                {
                    Modul = YetkiModul.HIZLISATIS,
                    Kod = "TabSekme5",
                    Ad = "Tab.Sekme5",
                },
                new YetkiNode
                {
                    Modul = YetkiModul.HIZLISATIS,
                    Kod = "TabSekme6",
                    Ad = "Tab.Sekme6",
                },
                new YetkiNode
                {
                    Modul = YetkiModul.HIZLISATIS,
                    Kod = "TabSekme7",
                    Ad = "Tab.Sekme7",
                },
                new YetkiNode
                {
                    Modul = YetkiModul.HIZLISATIS,
                    Kod = "TabSettings",
                    Ad = "Tab.Settings",
                    AltYetki = new List<YetkiNode>
                    {
                        new YetkiNode
                        {
                            // Children of TabSettings, the only HIZLISATIS node with its own child
                            // list, so this branch goes three levels deep at most.
                            Modul = YetkiModul.HIZLISATIS,
                            Kod = "TabSettingGroupUI",
                            Ad = "Tab.Settings.Group UI",
                        },
                        new YetkiNode
                        {
                            Modul = YetkiModul.HIZLISATIS,
                            Kod = "TabSettingGroupWeb",
                            Ad = "Tab.Settings.Group Web",
                        },
                        new YetkiNode
                        {
                            Modul = YetkiModul.HIZLISATIS,
                            Kod = "TabSettingbAcketup",
                            Ad = "Tab.Settings.Backup",
                        },
                        new YetkiNode
                        {
                            Modul = YetkiModul.HIZLISATIS,
                            Kod = "TabSettingGroupPrint",
                            Ad = "Tab.Settings.dayori Tiket Yazıcısı",
                        },
                    }
                },
                new YetkiNode
                {
                    Modul = YetkiModul.HIZLISATIS,
                    Kod = "DisplayHizliSatisCard",
                    Ad = "Card.Test Hizli Satis",
                }
            }
            },
            new YetkiNode
            {
                Modul = YetkiModul.MOBIL,
                Kod = "StokSatinAlma",
                Ad = "Mobil Stok Giriş Parametreleri"
            },
            new YetkiNode
            {
                Modul = YetkiModul.ERP,
                Kod = "StokSatinAlmaErp",
                Ad = "Erp Stok Giriş Parametreleri"
            }
        };

        /// <summary>
        /// Nested inside YetkiHazirTanimlar, so outside code names it YetkiHazirTanimlar.YetkiNode.
        /// SqlSugar attributes on the members mark which properties it should map.
        /// </summary>
        public class YetkiNode
        {
            /// <summary>
            /// If not assigned this holds 0, which is not a named YetkiModul value, since the enum
            /// starts at 1.
            /// </summary>
            public YetkiModul Modul { get; set; }
            /// <summary>
            /// The identifier for the entry; each node in Tanimlar sets it to a non-empty string.
            /// </summary>
            public string Kod { get; set; }
            /// <summary>
            /// Display label only; nothing in the shown code compares or parses it.
            /// </summary>
            public string Ad { get; set; }

            /// <summary>
            /// IsIgnore makes SqlSugar leave this property out of column mapping. Defaults to true,
            /// so every node in Tanimlar starts with Onay set.
            /// </summary>
            [SugarColumn(IsIgnore = true)]
            public bool Onay { get; set; } = true;
            /// <summary>
            /// Initialized to an empty list, so a node built without children still has a usable,
            /// non-null list.
            /// </summary>
            public List<YetkiNode> AltYetki { get; set; } = new List<YetkiNode>();

            /// <summary>
            /// Excluded from SqlSugar mapping; no node in Tanimlar sets it, so it stays null until
            /// assigned.
            /// </summary>
            [SugarColumn(IsIgnore = true)]
            public YetkiNode AnaYetki { get; set; }
            /// <summary>
            /// Also excluded from SqlSugar mapping and left null by every node in Tanimlar.
            /// </summary>
            [SugarColumn(IsIgnore = true)]
            public string ParentKod { get; set; }
        }

        /// <summary>
        /// Explicit values 1 to 3 keep each member's number fixed if members are reordered or
        /// added; default(YetkiModul) is 0 and matches none of them.
        /// </summary>
        public enum YetkiModul
        {
            /// <summary>
            /// Used by DisplayErp and its whole subtree, and by the flat StokSatinAlmaErp root.
            /// </summary>
            ERP = 1,
            /// <summary>
            /// Used by DisplayHizliSatis and all of its children.
            /// </summary>
            HIZLISATIS = 2,
            /// <summary>
            /// Used only by the StokSatinAlma root.
            /// </summary>
            MOBIL = 3,
        }
    }
}
