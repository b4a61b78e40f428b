using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

/// <summary>
/// Static catalogue of every report the program offers. Entries are built once in the static
/// constructor and exposed through Reports in the order they are added, so any screen that lists or
/// indexes them sees that order.
/// </summary>
public sealed class ReportCatalog
{
    /// <summary>
    /// Filled only by the static constructor; it is a mutable public list, so anything that adds,
    /// removes or reorders entries changes the catalogue for every later reader in the process.
    /// </summary>
    public static List<ItemDraft> Reports;

    /// <summary>
    /// Runs once, before first use of ReportCatalog. The full list is built in a local and assigned
    /// to Reports only at the end, so Reports never holds a partly built catalogue. An exception
    /// here leaves the type unusable for the rest of the process.
    /// </summary>
    static ReportCatalog()
    {
        var reports = new List<ItemDraft>();

        var accountList = new ItemDraft();
        // Each entry is configured by a sequence of setter calls. The erk overloads are chosen by
        // argument type (entity kind, text, colour, report kind, bool, field list), so the type of
        // the value decides which property is set.
        accountList.erk(EntityKind.Cari);
        accountList.erk(StringTable.eot(-684744110));
        accountList.erl(StringTable.eot(-684744125));
        accountList.erm(StringTable.eot(-684744077));
        accountList.ero(StringTable.eot(-684744054));
        accountList.erk(Color.Coral);
        accountList.erk(ReportKind.Liste);
        // The two filter fields that come first are placed ahead of the shared account columns, so
        // they appear before them in the filter list.
        accountList.erk(new List<FieldDefinition>
        {
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684775430), KolonAdi = StringTable.eot(-684762176), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684763932), KolonAdi = StringTable.eot(-684762143), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308),
            },
        }.Concat(ColumnSets.AccountColumns).ToList());
        reports.Add(accountList);

        var accountStatement = new ItemDraft();
        accountStatement.erk(EntityKind.Cari);
        accountStatement.erk(StringTable.eot(-684744004));
        accountStatement.erl(StringTable.eot(-684744020));
        accountStatement.erm(StringTable.eot(-684743969));
        accountStatement.ero(StringTable.eot(-684744054));
        accountStatement.erk(Color.Coral);
        // Statement reports take no shared column set. Only the date field and the two account
        // fields can be filtered.
        accountStatement.erk(ReportKind.Ekstre);
        accountStatement.erp(StringTable.eot(-684743926));
        accountStatement.erk(new List<FieldDefinition>
        {
            new FieldDefinition
            {
                // The date filter turns off list selection, so the user enters a value instead of
                // choosing one from a lookup.
                AlanAdi = StringTable.eot(-684755106), KolonAdi = StringTable.eot(-684755106), VeriTuru = typeof(DateTime), ListedenSecmeli = false,
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684775430), KolonAdi = StringTable.eot(-684762176), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684763932), KolonAdi = StringTable.eot(-684762143), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308), ZorunluMu = true,
            },
        });
        reports.Add(accountStatement);

        var accountDetailStatement = new ItemDraft();
        accountDetailStatement.erk(EntityKind.Cari);
        accountDetailStatement.erk(StringTable.eot(-684743885));
        accountDetailStatement.erl(StringTable.eot(-684743854));
        accountDetailStatement.erm(StringTable.eot(-684743872));
        accountDetailStatement.ern(StringTable.eot(-684743761));
        accountDetailStatement.ero(StringTable.eot(-684743737));
        accountDetailStatement.erk(Color.DarkKhaki);
        accountDetailStatement.erk(ReportKind.Ekstre);
        accountDetailStatement.erp(StringTable.eot(-684743926));
        accountDetailStatement.erk(new List<FieldDefinition>
        {
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684755106), KolonAdi = StringTable.eot(-684755106), VeriTuru = typeof(DateTime), ListedenSecmeli = false,
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684775430), KolonAdi = StringTable.eot(-684762176), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308), TabloOnEki = StringTable.eot(-684743690),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684763932), KolonAdi = StringTable.eot(-684762143), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308), TabloOnEki = StringTable.eot(-684743690), ZorunluMu = true,
            },
        });
        reports.Add(accountDetailStatement);

        var accountTermList = new ItemDraft();
        accountTermList.erk(EntityKind.Cari);
        accountTermList.erk(StringTable.eot(-684743681));
        accountTermList.erl(StringTable.eot(-684744684));
        accountTermList.erm(StringTable.eot(-684744689));
        accountTermList.ero(StringTable.eot(-684743737));
        accountTermList.erk(Color.DarkKhaki);
        accountTermList.erk(ReportKind.Liste);
        accountTermList.erp(StringTable.eot(-684743926));
        accountTermList.erk(new List<FieldDefinition>
        {
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684755106), KolonAdi = StringTable.eot(-684755106), VeriTuru = typeof(DateTime), ListedenSecmeli = false,
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684775430), KolonAdi = StringTable.eot(-684762176), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684763932), KolonAdi = StringTable.eot(-684762143), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308),
            },
        }.Concat(ColumnSets.AccountColumns).ToList());
        reports.Add(accountTermList);

        var accountBalance = new ItemDraft();
        accountBalance.erk(EntityKind.Cari);
        accountBalance.erk(StringTable.eot(-684744594));
        accountBalance.erl(StringTable.eot(-684744551));
        accountBalance.erm(StringTable.eot(-684744526));
        accountBalance.ero(StringTable.eot(-684743737));
        accountBalance.erk(Color.DarkMagenta);
        accountBalance.erk(ReportKind.Bakiye);
        accountBalance.erk(new List<FieldDefinition>
        {
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684775430), KolonAdi = StringTable.eot(-684762176), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684763932), KolonAdi = StringTable.eot(-684762143), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684744455), KolonAdi = StringTable.eot(-684755897), VeriTuru = typeof(int), Gorunurmu = false, VarsayilanDeger = 0, VarsayilanKosul = StringTable.eot(-684741360),
            },
        }.Concat(ColumnSets.AccountColumns).ToList());
        reports.Add(accountBalance);

        var accountBalanceGroup = new ItemDraft();
        accountBalanceGroup.erk(EntityKind.Cari);
        accountBalanceGroup.erk(StringTable.eot(-684744425));
        accountBalanceGroup.erl(StringTable.eot(-684744436));
        accountBalanceGroup.erm(StringTable.eot(-684744409));
        accountBalanceGroup.ero(StringTable.eot(-684743737));
        accountBalanceGroup.erk(Color.DarkMagenta);
        accountBalanceGroup.erk(ReportKind.Bakiye);
        accountBalanceGroup.erk(new List<FieldDefinition>
        {
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684775430), KolonAdi = StringTable.eot(-684762176), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684763932), KolonAdi = StringTable.eot(-684762143), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684744455), KolonAdi = StringTable.eot(-684755897), VeriTuru = typeof(int), Gorunurmu = false, VarsayilanDeger = 0, VarsayilanKosul = StringTable.eot(-684741372),
            },
        }.Concat(ColumnSets.AccountColumns).ToList());
        reports.Add(accountBalanceGroup);

        var accountBalanceSpecial = new ItemDraft();
        accountBalanceSpecial.erk(EntityKind.Cari);
        accountBalanceSpecial.erk(StringTable.eot(-684744298));
        accountBalanceSpecial.erl(StringTable.eot(-684744307));
        accountBalanceSpecial.erm(StringTable.eot(-684744283));
        accountBalanceSpecial.ero(StringTable.eot(-684743737));
        accountBalanceSpecial.erk(Color.DarkMagenta);
        accountBalanceSpecial.erk(ReportKind.Bakiye);
        accountBalanceSpecial.erk(new List<FieldDefinition>
        {
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684775430), KolonAdi = StringTable.eot(-684762176), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684763932), KolonAdi = StringTable.eot(-684762143), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684744455), KolonAdi = StringTable.eot(-684755897), VeriTuru = typeof(int), Gorunurmu = false, VarsayilanDeger = 0, VarsayilanKosul = StringTable.eot(-684741403),
            },
        }.Concat(ColumnSets.AccountColumns).ToList());
        reports.Add(accountBalanceSpecial);

        var accountProfitLoss = new ItemDraft();
        accountProfitLoss.erk(EntityKind.Cari);
        accountProfitLoss.erk(StringTable.eot(-684744222));
        accountProfitLoss.erl(StringTable.eot(-684743144));
        accountProfitLoss.erm(StringTable.eot(-684743115));
        accountProfitLoss.ero(StringTable.eot(-684743737));
        accountProfitLoss.erk(Color.DarkMagenta);
        accountProfitLoss.erk(ReportKind.Liste);
        accountProfitLoss.erp(StringTable.eot(-684743018));
        // The bool overload is set here and on every stock report, but not on the other account
        // reports.
        accountProfitLoss.erk(true);
        accountProfitLoss.erk(new List<FieldDefinition>
        {
            new FieldDefinition
            {
                // The date and card fields in this report share one prefix, while the account
                // fields have none. They are read through a different table alias.
                AlanAdi = StringTable.eot(-684755106), KolonAdi = StringTable.eot(-684755106), TabloOnEki = StringTable.eot(-684743010), VeriTuru = typeof(DateTime), ListedenSecmeli = false,
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684775430), KolonAdi = StringTable.eot(-684762176), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684763932), KolonAdi = StringTable.eot(-684762143), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684763993), KolonAdi = StringTable.eot(-684763946), TabloOnEki = StringTable.eot(-684743010), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684766074),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684763953), KolonAdi = StringTable.eot(-684763953), TabloOnEki = StringTable.eot(-684743010), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684766074),
            },
        });
        reports.Add(accountProfitLoss);

        var stockList = new ItemDraft();
        stockList.erk(EntityKind.Stok);
        stockList.erk(StringTable.eot(-684743033));
        stockList.erl(StringTable.eot(-684742988));
        stockList.erm(StringTable.eot(-684743004));
        stockList.ero(StringTable.eot(-684744054));
        stockList.erk(Color.Goldenrod);
        stockList.erk(ReportKind.Liste);
        // The list is built in a variable and extended with AddRange. This gives the same result
        // as the Concat form used elsewhere: local fields first, then the shared stock columns.
        var stockListFields = new List<FieldDefinition>
        {
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684742965), KolonAdi = StringTable.eot(-684767980), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684741136),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684777451), KolonAdi = StringTable.eot(-684767947), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684741136),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684767898), KolonAdi = StringTable.eot(-684767898), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684742917),
            },
        };
        // AddRange copies the references from StockColumns into this list. The shared list itself
        // is not changed.
        stockListFields.AddRange(ColumnSets.StockColumns);
        stockList.erk(stockListFields);
        reports.Add(stockList);

        var stockInventory = new ItemDraft();
        stockInventory.erk(EntityKind.Stok);
        stockInventory.erk(StringTable.eot(-684742933));
        stockInventory.erl(StringTable.eot(-684742905));
        stockInventory.erm(StringTable.eot(-684742862));
        stockInventory.ero(StringTable.eot(-684744054));
        stockInventory.erk(Color.Coral);
        // Here the bool setter is called before erp and before the report kind. The order of the
        // calls does not matter as long as each setter only stores its value.
        stockInventory.erk(true);
        stockInventory.erp(StringTable.eot(-684742825));
        stockInventory.erk(ReportKind.Envanter);
        var stockInventoryFields = new List<FieldDefinition>
        {
            new FieldDefinition
            {
                // Every stock field in the inventory report carries the same table prefix, so the
                // shared StockColumns, which have no prefix, are the only unqualified filters.
                AlanAdi = StringTable.eot(-684742965), KolonAdi = StringTable.eot(-684767980), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684741136), TabloOnEki = StringTable.eot(-684742820),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684777451), KolonAdi = StringTable.eot(-684767947), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684741136), TabloOnEki = StringTable.eot(-684742820),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684767898), KolonAdi = StringTable.eot(-684767898), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684742917), TabloOnEki = StringTable.eot(-684742820),
            },
        };
        stockInventoryFields.AddRange(ColumnSets.StockColumns);
        stockInventory.erk(stockInventoryFields);
        reports.Add(stockInventory);

        var stockMovementFilter = new ItemDraft();
        stockMovementFilter.erk(EntityKind.Stok);
        stockMovementFilter.erk(StringTable.eot(-684742843));
        stockMovementFilter.erl(StringTable.eot(-684742762));
        stockMovementFilter.erm(StringTable.eot(-684742770));
        stockMovementFilter.ero(StringTable.eot(-684744054));
        stockMovementFilter.erk(Color.Coral);
        stockMovementFilter.erk(true);
        // This entry differs from the inventory report only in its texts and in the value passed
        // to erp. Both use the same report kind and the same fields.
        stockMovementFilter.erp(StringTable.eot(-684721965));
        stockMovementFilter.erk(ReportKind.Envanter);
        stockMovementFilter.erk(new List<FieldDefinition>
        {
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684742965), KolonAdi = StringTable.eot(-684767980), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684741136), TabloOnEki = StringTable.eot(-684742820),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684777451), KolonAdi = StringTable.eot(-684767947), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684741136), TabloOnEki = StringTable.eot(-684742820),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684767898), KolonAdi = StringTable.eot(-684767898), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684742917), TabloOnEki = StringTable.eot(-684742820),
            },
        }.Concat(ColumnSets.StockColumns).ToList());
        reports.Add(stockMovementFilter);

        var stockMovement = new ItemDraft();
        stockMovement.erk(EntityKind.Stok);
        stockMovement.erk(StringTable.eot(-684742719));
        stockMovement.erl(StringTable.eot(-684742663));
        stockMovement.erm(StringTable.eot(-684743661));
        stockMovement.ero(StringTable.eot(-684744054));
        stockMovement.erk(Color.MediumSeaGreen);
        stockMovement.erk(true);
        stockMovement.erp(StringTable.eot(-684742825));
        stockMovement.erk(ReportKind.Hareket);
        stockMovement.erk(new List<FieldDefinition>
        {
            new FieldDefinition
            {
                // In movement reports the first card field uses a different prefix from the date
                // and the other two fields. This mix of prefixes is part of how each field is
                // matched to its table.
                AlanAdi = StringTable.eot(-684755106), KolonAdi = StringTable.eot(-684755106), VeriTuru = typeof(DateTime), TabloOnEki = StringTable.eot(-684743646), ListedenSecmeli = false,
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684742965), KolonAdi = StringTable.eot(-684767980), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684741136), TabloOnEki = StringTable.eot(-684742820),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684777451), KolonAdi = StringTable.eot(-684767947), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684741136), TabloOnEki = StringTable.eot(-684743646),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684767898), KolonAdi = StringTable.eot(-684767898), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684742917), TabloOnEki = StringTable.eot(-684743646),
            },
        }.Concat(ColumnSets.StockColumns).ToList());
        reports.Add(stockMovement);

        var stockMovementDetail = new ItemDraft();
        stockMovementDetail.erk(EntityKind.Stok);
        stockMovementDetail.erk(StringTable.eot(-684743637));
        stockMovementDetail.erl(StringTable.eot(-684743558));
        stockMovementDetail.erm(StringTable.eot(-684743533));
        stockMovementDetail.ero(StringTable.eot(-684744054));
        stockMovementDetail.erk(Color.MediumSeaGreen);
        stockMovementDetail.erk(true);
        stockMovementDetail.erp(StringTable.eot(-684742825));
        stockMovementDetail.erk(ReportKind.Hareket);
        stockMovementDetail.erk(new List<FieldDefinition>
        {
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684755106), KolonAdi = StringTable.eot(-684755106), VeriTuru = typeof(DateTime), TabloOnEki = StringTable.eot(-684743646), ListedenSecmeli = false,
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684742965), KolonAdi = StringTable.eot(-684767980), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684741136), TabloOnEki = StringTable.eot(-684742820),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684777451), KolonAdi = StringTable.eot(-684767947), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684741136), TabloOnEki = StringTable.eot(-684743646),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684767898), KolonAdi = StringTable.eot(-684767898), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684742917), TabloOnEki = StringTable.eot(-684743646),
            },
        }.Concat(ColumnSets.StockColumns).ToList());
        reports.Add(stockMovementDetail);

        var stockProfitLoss = new ItemDraft();
        stockProfitLoss.erk(EntityKind.Stok);
        stockProfitLoss.erk(StringTable.eot(-684743436));
        stockProfitLoss.erl(StringTable.eot(-684743413));
        stockProfitLoss.erm(StringTable.eot(-684743389));
        stockProfitLoss.ero(StringTable.eot(-684744054));
        stockProfitLoss.erk(Color.LightCoral);
        stockProfitLoss.erk(true);
        stockProfitLoss.erp(StringTable.eot(-684742825));
        stockProfitLoss.erk(ReportKind.KarZarar);
        stockProfitLoss.erk(new List<FieldDefinition>
        {
            new FieldDefinition
            {
                // Profit and loss uses the same prefix for the date as the value given to erp, and
                // a separate prefix for the card fields. It also ends with its own field instead
                // of the shared stock columns.
                AlanAdi = StringTable.eot(-684755106), KolonAdi = StringTable.eot(-684755106), VeriTuru = typeof(DateTime), TabloOnEki = StringTable.eot(-684742825), ListedenSecmeli = false,
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684742965), KolonAdi = StringTable.eot(-684767980), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684741136), TabloOnEki = StringTable.eot(-684721965),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684777451), KolonAdi = StringTable.eot(-684767947), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684741136), TabloOnEki = StringTable.eot(-684721965),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684743312), KolonAdi = StringTable.eot(-684741184), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684741136), TabloOnEki = StringTable.eot(-684721965),
            },
        });
        reports.Add(stockProfitLoss);

        var warehouseMovement = new ItemDraft();
        warehouseMovement.erk(EntityKind.Stok);
        warehouseMovement.erk(StringTable.eot(-684743327));
        warehouseMovement.erl(StringTable.eot(-684743286));
        warehouseMovement.erm(StringTable.eot(-684743258));
        warehouseMovement.ero(StringTable.eot(-684744054));
        warehouseMovement.erk(Color.Coral);
        warehouseMovement.erk(true);
        warehouseMovement.erp(StringTable.eot(-684742825));
        warehouseMovement.erk(ReportKind.Hareket);
        var warehouseMovementFields = new List<FieldDefinition>
        {
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684755106), KolonAdi = StringTable.eot(-684755106), VeriTuru = typeof(DateTime), TabloOnEki = StringTable.eot(-684743646), ListedenSecmeli = false,
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684742965), KolonAdi = StringTable.eot(-684767980), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684741136), TabloOnEki = StringTable.eot(-684742820),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684777451), KolonAdi = StringTable.eot(-684767947), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684741136), TabloOnEki = StringTable.eot(-684742820),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684767898), KolonAdi = StringTable.eot(-684767898), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684742917), TabloOnEki = StringTable.eot(-684742820),
            },
        };
        warehouseMovementFields.AddRange(ColumnSets.StockColumns);
        warehouseMovement.erk(warehouseMovementFields);
        reports.Add(warehouseMovement);

        // Assigned last, after every entry has been added.
        Reports = reports;
    }

    /// <summary>
    /// The reports of one kind, in catalogue order.
    /// </summary>
    public static List<ItemDraft> gjb(EntityKind kind) => Reports.Where(x => x.Tur() == kind).ToList();

    /// <summary>
    /// Shared filter column sets that are appended to several reports. The lists and their items
    /// are static and mutable, so changing them affects every report that includes them.
    /// </summary>
    public sealed class ColumnSets
    {
        /// <summary>
        /// Account columns that are added after each account report's own fields. All of them point
        /// to the same table name as the account fields above.
        /// </summary>
        public static List<FieldDefinition> AccountColumns = new List<FieldDefinition>
        {
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684741341), KolonAdi = StringTable.eot(-684770470), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684741293), KolonAdi = StringTable.eot(-684776278), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684741300), KolonAdi = StringTable.eot(-684776249), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684741275), KolonAdi = StringTable.eot(-684775968), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684741217), KolonAdi = StringTable.eot(-684770815), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684741239), KolonAdi = StringTable.eot(-684770770), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684741213), KolonAdi = StringTable.eot(-684774585), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684776334), KolonAdi = StringTable.eot(-684776338), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308),
            },
        };

        /// <summary>
        /// Stock columns that are added after each stock report's own fields. Some column names
        /// here match ones in AccountColumns but are read from the stock table.
        /// </summary>
        public static List<FieldDefinition> StockColumns = new List<FieldDefinition>
        {
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684741168), KolonAdi = StringTable.eot(-684741184), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684741136),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684741137), KolonAdi = StringTable.eot(-684741137), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684741136),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684744173), KolonAdi = StringTable.eot(-684744173), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684741136),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684744185), KolonAdi = StringTable.eot(-684775968), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684741136),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684744140), KolonAdi = StringTable.eot(-684770815), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684741136),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684744155), KolonAdi = StringTable.eot(-684770770), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684741136),
            },
        };
    }
}
