/*
 * Builds a fixed, in-memory catalogue of report definitions once, on first use of the type, and
 * exposes it as the static Reports list and as a filter by entity kind. The static constructor
 * creates fifteen ItemDraft entries: eight of EntityKind.Cari followed by seven of
 * EntityKind.Stok. It configures each entry through setters and gives it a list of FieldDefinition
 * items. Most lists start with a few report-specific fields and then append one of the two shared
 * column sets from the nested ColumnSets class. Every text value, including codes, categories,
 * table names and field keys, is fetched from StringTable.eot by a numeric key while the
 * constructor runs.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

/// <summary>
/// Sealed and declares only static members, so all of its state lives in Reports and in the two
/// ColumnSets lists.
/// </summary>
public sealed class ReportCatalog
{
    /// <summary>
    /// Assigned once, at the end of the static constructor. GetByKind reads this field on every
    /// call, so adding, removing or reordering entries here changes both what it returns and the
    /// order it returns them in.
    /// </summary>
    public static List<ItemDraft> Reports;

    /// <summary>
    /// C# runs this once, before the first access to any static member of ReportCatalog. If
    /// anything in it throws, for example a StringTable.eot call, the first access fails with
    /// TypeInitializationException and the type stays unusable for the rest of the process.
    /// </summary>
    static ReportCatalog()
    {
        // Entries are collected in a local list and published to Reports in a single assignment at
        // the end, after all fifteen are built.
        var reports = new List<ItemDraft>();

        // First account entry, a list report with two leading fields followed by the eight
        // AccountColumns, so ten fields in all.
        var accountList = new ItemDraft();
        // Each entry is configured by a sequence of setter calls, one for each value: entity kind,
        // code, texts, colour, report kind, the bool flag and the field list.
        accountList.SetKind(EntityKind.Cari);
        // Each entry passes its own key to SetCode. Nothing in this class checks the resulting
        // codes for duplicates.
        accountList.SetCode(StringTable.eot(-684744110));
        accountList.SetTitle(StringTable.eot(-684744125));
        accountList.SetDescription(StringTable.eot(-684744077));
        // Category key -684744054 is shared by this entry, accountStatement and all seven stock
        // entries. The other six account entries use -684743737.
        accountList.SetCategory(StringTable.eot(-684744054));
        accountList.SetColor(Color.Coral);
        accountList.SetReportKind(ReportKind.Liste);
        // Concat followed by ToList produces a new list, so this entry's field list is separate
        // from ColumnSets.AccountColumns. Later additions or removals on either list do not affect
        // the other.
        accountList.SetFields(new List<FieldDefinition>
        {
            new FieldDefinition
            {
                // This AlanAdi/KolonAdi pair and the next one open every account entry in the
                // catalogue. Both carry TabloAdi key -684772308, which is also the table key of
                // every AccountColumns entry.
                AlanAdi = StringTable.eot(-684775430), KolonAdi = StringTable.eot(-684762176), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308),
            },
            new FieldDefinition
            {
                AlanAdi = StringTable.eot(-684763932), KolonAdi = StringTable.eot(-684762143), VeriTuru = typeof(string), TabloAdi = StringTable.eot(-684772308),
            },
        }.Concat(ColumnSets.AccountColumns).ToList());
        // Entries keep the order in which they are added here, and GetByKind preserves that order.
        reports.Add(accountList);

        // Statement report of kind Ekstre with a table name. It has exactly three fields and no
        // shared columns appended.
        var accountStatement = new ItemDraft();
        accountStatement.SetKind(EntityKind.Cari);
        accountStatement.SetCode(StringTable.eot(-684744004));
        accountStatement.SetTitle(StringTable.eot(-684744020));
        accountStatement.SetDescription(StringTable.eot(-684743969));
        accountStatement.SetCategory(StringTable.eot(-684744054));
        accountStatement.SetColor(Color.Coral);
        accountStatement.SetReportKind(ReportKind.Ekstre);
        // The same table key is passed by accountDetailStatement and accountTermList.
        accountStatement.SetTableName(StringTable.eot(-684743926));
        // A plain list literal with no Concat, so the field count stays at three: date, then the
        // two account string fields.
        accountStatement.SetFields(new List<FieldDefinition>
        {
            new FieldDefinition
            {
                // This date definition, with the same key for AlanAdi and KolonAdi and
                // ListedenSecmeli false, opens every entry that has a date. Only TabloOnEki varies
                // between them. ZorunluMu is set on the third field here and in
                // accountDetailStatement, and nowhere else in the catalogue.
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

        // Same report kind, table key and three fields as accountStatement, with four differences.
        // It calls SetQuery, uses the second category key and DarkKhaki, and adds TabloOnEki key
        // -684743690 to both string fields.
        var accountDetailStatement = new ItemDraft();
        accountDetailStatement.SetKind(EntityKind.Cari);
        accountDetailStatement.SetCode(StringTable.eot(-684743885));
        accountDetailStatement.SetTitle(StringTable.eot(-684743854));
        accountDetailStatement.SetDescription(StringTable.eot(-684743872));
        // The only SetQuery call in the catalogue.
        accountDetailStatement.SetQuery(StringTable.eot(-684743761));
        accountDetailStatement.SetCategory(StringTable.eot(-684743737));
        accountDetailStatement.SetColor(Color.DarkKhaki);
        accountDetailStatement.SetReportKind(ReportKind.Ekstre);
        accountDetailStatement.SetTableName(StringTable.eot(-684743926));
        accountDetailStatement.SetFields(new List<FieldDefinition>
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

        // A list-kind report that still sets a table name and opens with the date field. Three
        // fields plus the eight AccountColumns give eleven.
        var accountTermList = new ItemDraft();
        accountTermList.SetKind(EntityKind.Cari);
        accountTermList.SetCode(StringTable.eot(-684743681));
        accountTermList.SetTitle(StringTable.eot(-684744684));
        accountTermList.SetDescription(StringTable.eot(-684744689));
        accountTermList.SetCategory(StringTable.eot(-684743737));
        accountTermList.SetColor(Color.DarkKhaki);
        accountTermList.SetReportKind(ReportKind.Liste);
        accountTermList.SetTableName(StringTable.eot(-684743926));
        accountTermList.SetFields(new List<FieldDefinition>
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

        // The first of three Bakiye entries. They share colour, category and field layout, and
        // each has eleven fields: three of its own plus the eight AccountColumns.
        var accountBalance = new ItemDraft();
        accountBalance.SetKind(EntityKind.Cari);
        accountBalance.SetCode(StringTable.eot(-684744594));
        accountBalance.SetTitle(StringTable.eot(-684744551));
        accountBalance.SetDescription(StringTable.eot(-684744526));
        accountBalance.SetCategory(StringTable.eot(-684743737));
        accountBalance.SetColor(Color.DarkMagenta);
        accountBalance.SetReportKind(ReportKind.Bakiye);
        // The third field is an int with Gorunurmu false, VarsayilanDeger 0 and a VarsayilanKosul
        // key. Across the three Bakiye entries that key is the only field difference: -684741360
        // here, -684741372 in accountBalanceGroup and -684741403 in accountBalanceSpecial.
        accountBalance.SetFields(new List<FieldDefinition>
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

        // Identical to accountBalance apart from its text keys and the VarsayilanKosul key on the
        // hidden int field.
        var accountBalanceGroup = new ItemDraft();
        accountBalanceGroup.SetKind(EntityKind.Cari);
        accountBalanceGroup.SetCode(StringTable.eot(-684744425));
        accountBalanceGroup.SetTitle(StringTable.eot(-684744436));
        accountBalanceGroup.SetDescription(StringTable.eot(-684744409));
        accountBalanceGroup.SetCategory(StringTable.eot(-684743737));
        accountBalanceGroup.SetColor(Color.DarkMagenta);
        accountBalanceGroup.SetReportKind(ReportKind.Bakiye);
        accountBalanceGroup.SetFields(new List<FieldDefinition>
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

        // Identical to accountBalance apart from its text keys and the VarsayilanKosul key on the
        // hidden int field.
        var accountBalanceSpecial = new ItemDraft();
        accountBalanceSpecial.SetKind(EntityKind.Cari);
        accountBalanceSpecial.SetCode(StringTable.eot(-684744298));
        accountBalanceSpecial.SetTitle(StringTable.eot(-684744307));
        accountBalanceSpecial.SetDescription(StringTable.eot(-684744283));
        accountBalanceSpecial.SetCategory(StringTable.eot(-684743737));
        accountBalanceSpecial.SetColor(Color.DarkMagenta);
        accountBalanceSpecial.SetReportKind(ReportKind.Bakiye);
        accountBalanceSpecial.SetFields(new List<FieldDefinition>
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

        // List-kind report with five fields and no shared columns appended.
        var accountProfitLoss = new ItemDraft();
        accountProfitLoss.SetKind(EntityKind.Cari);
        accountProfitLoss.SetCode(StringTable.eot(-684744222));
        accountProfitLoss.SetTitle(StringTable.eot(-684743144));
        accountProfitLoss.SetDescription(StringTable.eot(-684743115));
        accountProfitLoss.SetCategory(StringTable.eot(-684743737));
        accountProfitLoss.SetColor(Color.DarkMagenta);
        accountProfitLoss.SetReportKind(ReportKind.Liste);
        // Table key -684743018 is used by this entry only.
        accountProfitLoss.SetTableName(StringTable.eot(-684743018));
        // SetActive is called here and on every stock report, but not on the other account
        // reports.
        accountProfitLoss.SetActive(true);
        // Five fields: date, the two account string fields without a prefix, then two string
        // fields with TabloAdi key -684766074.
        accountProfitLoss.SetFields(new List<FieldDefinition>
        {
            new FieldDefinition
            {
                // TabloOnEki key -684743010 on the date matches the prefix of the last two fields.
                // The two account fields in between carry none.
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

        // The only stock entry that calls neither SetTableName nor SetActive. It has three fields
        // of its own plus the six StockColumns, so nine.
        var stockList = new ItemDraft();
        stockList.SetKind(EntityKind.Stok);
        stockList.SetCode(StringTable.eot(-684743033));
        stockList.SetTitle(StringTable.eot(-684742988));
        stockList.SetDescription(StringTable.eot(-684743004));
        stockList.SetCategory(StringTable.eot(-684744054));
        stockList.SetColor(Color.Goldenrod);
        stockList.SetReportKind(ReportKind.Liste);
        // Built in a local list and extended with AddRange. The result is the same as Concat
        // followed by ToList: a new list in the same order.
        var stockListFields = new List<FieldDefinition>
        {
            new FieldDefinition
            {
                // The first two fields share TabloAdi key -684741136 with every StockColumns
                // entry. The third uses table key -684742917 and one key for both AlanAdi and
                // KolonAdi.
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
        // Appends the six shared columns after the three leading fields. The target is the new
        // local list, so ColumnSets.StockColumns itself is not changed.
        stockListFields.AddRange(ColumnSets.StockColumns);
        stockList.SetFields(stockListFields);
        reports.Add(stockList);

        // Envanter report with nine fields. Its three leading fields carry TabloOnEki key
        // -684742820.
        var stockInventory = new ItemDraft();
        stockInventory.SetKind(EntityKind.Stok);
        stockInventory.SetCode(StringTable.eot(-684742933));
        stockInventory.SetTitle(StringTable.eot(-684742905));
        stockInventory.SetDescription(StringTable.eot(-684742862));
        stockInventory.SetCategory(StringTable.eot(-684744054));
        stockInventory.SetColor(Color.Coral);
        // Here the bool setter is called before SetTableName and before the report kind. The order of the
        // calls does not matter as long as each setter only stores its value.
        stockInventory.SetActive(true);
        // Table key -684742825 is shared with stockMovement, stockMovementDetail, stockProfitLoss
        // and warehouseMovement.
        stockInventory.SetTableName(StringTable.eot(-684742825));
        stockInventory.SetReportKind(ReportKind.Envanter);
        var stockInventoryFields = new List<FieldDefinition>
        {
            new FieldDefinition
            {
                // All three leading fields carry the same prefix key. The appended StockColumns
                // set no TabloOnEki.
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
        stockInventory.SetFields(stockInventoryFields);
        reports.Add(stockInventory);

        // Second Envanter entry.
        var stockMovementFilter = new ItemDraft();
        stockMovementFilter.SetKind(EntityKind.Stok);
        stockMovementFilter.SetCode(StringTable.eot(-684742843));
        stockMovementFilter.SetTitle(StringTable.eot(-684742762));
        stockMovementFilter.SetDescription(StringTable.eot(-684742770));
        stockMovementFilter.SetCategory(StringTable.eot(-684744054));
        stockMovementFilter.SetColor(Color.Coral);
        stockMovementFilter.SetActive(true);
        // This entry differs from the inventory report only in its texts and in the value passed
        // to SetTableName. Both use the same report kind and the same fields.
        stockMovementFilter.SetTableName(StringTable.eot(-684721965));
        stockMovementFilter.SetReportKind(ReportKind.Envanter);
        // Uses Concat and ToList where stockInventory uses AddRange. Both yield the same nine
        // fields in the same order.
        stockMovementFilter.SetFields(new List<FieldDefinition>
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

        // Hareket report with four fields of its own plus the six StockColumns, ten in all.
        var stockMovement = new ItemDraft();
        stockMovement.SetKind(EntityKind.Stok);
        stockMovement.SetCode(StringTable.eot(-684742719));
        stockMovement.SetTitle(StringTable.eot(-684742663));
        stockMovement.SetDescription(StringTable.eot(-684743661));
        stockMovement.SetCategory(StringTable.eot(-684744054));
        stockMovement.SetColor(Color.MediumSeaGreen);
        stockMovement.SetActive(true);
        stockMovement.SetTableName(StringTable.eot(-684742825));
        stockMovement.SetReportKind(ReportKind.Hareket);
        // The date and the last two card fields use TabloOnEki key -684743646, while the first
        // card field keeps -684742820.
        stockMovement.SetFields(new List<FieldDefinition>
        {
            new FieldDefinition
            {
                // Unlike this entry, warehouseMovement uses -684742820 on all three card fields
                // and keeps -684743646 only on the date.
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

        // Same kind, table key, colour and fields as stockMovement. Only the code, title and
        // description keys differ.
        var stockMovementDetail = new ItemDraft();
        stockMovementDetail.SetKind(EntityKind.Stok);
        stockMovementDetail.SetCode(StringTable.eot(-684743637));
        stockMovementDetail.SetTitle(StringTable.eot(-684743558));
        stockMovementDetail.SetDescription(StringTable.eot(-684743533));
        stockMovementDetail.SetCategory(StringTable.eot(-684744054));
        stockMovementDetail.SetColor(Color.MediumSeaGreen);
        stockMovementDetail.SetActive(true);
        stockMovementDetail.SetTableName(StringTable.eot(-684742825));
        stockMovementDetail.SetReportKind(ReportKind.Hareket);
        stockMovementDetail.SetFields(new List<FieldDefinition>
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

        // The only entry of kind KarZarar.
        var stockProfitLoss = new ItemDraft();
        stockProfitLoss.SetKind(EntityKind.Stok);
        stockProfitLoss.SetCode(StringTable.eot(-684743436));
        stockProfitLoss.SetTitle(StringTable.eot(-684743413));
        stockProfitLoss.SetDescription(StringTable.eot(-684743389));
        stockProfitLoss.SetCategory(StringTable.eot(-684744054));
        stockProfitLoss.SetColor(Color.LightCoral);
        stockProfitLoss.SetActive(true);
        stockProfitLoss.SetTableName(StringTable.eot(-684742825));
        stockProfitLoss.SetReportKind(ReportKind.KarZarar);
        // Four fields and no shared columns. The last field's KolonAdi key -684741184 is the same
        // as that of the first StockColumns entry, but its AlanAdi key is different.
        stockProfitLoss.SetFields(new List<FieldDefinition>
        {
            new FieldDefinition
            {
                // Profit and loss uses the same prefix for the date as the value given to SetTableName, and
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

        // Third Hareket entry, coloured Coral rather than MediumSeaGreen, with ten fields.
        var warehouseMovement = new ItemDraft();
        warehouseMovement.SetKind(EntityKind.Stok);
        warehouseMovement.SetCode(StringTable.eot(-684743327));
        warehouseMovement.SetTitle(StringTable.eot(-684743286));
        warehouseMovement.SetDescription(StringTable.eot(-684743258));
        warehouseMovement.SetCategory(StringTable.eot(-684744054));
        warehouseMovement.SetColor(Color.Coral);
        warehouseMovement.SetActive(true);
        warehouseMovement.SetTableName(StringTable.eot(-684742825));
        warehouseMovement.SetReportKind(ReportKind.Hareket);
        // Like stockMovement's field list, except that all three card fields use TabloOnEki key
        // -684742820.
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
        // Same AddRange pattern as stockList: the six shared columns go after the four leading
        // fields of a new list.
        warehouseMovementFields.AddRange(ColumnSets.StockColumns);
        warehouseMovement.SetFields(warehouseMovementFields);
        reports.Add(warehouseMovement);

        // Publishes the fifteen entries. GetByKind(EntityKind.Cari) therefore returns eight and
        // GetByKind(EntityKind.Stok) seven, each in the order added above.
        Reports = reports;
    }

    /// <summary>
    /// The reports of one kind, in catalogue order.
    /// </summary>
    public static List<ItemDraft> GetByKind(EntityKind kind) => Reports.Where(x => x.GetKind() == kind).ToList();

    /// <summary>
    /// Holds two public, writable static lists. Each entry received its own list when the catalogue
    /// was built, so changing these lists afterwards does not alter existing entries.
    /// </summary>
    public sealed class ColumnSets
    {
        /// <summary>
        /// Eight string fields, all with TabloAdi key -684772308. They are appended to five account
        /// entries: the list, the term list and the three Bakiye entries.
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
        /// Six string fields, all with TabloAdi key -684741136. The KolonAdi keys of the last three
        /// match those of the fourth to sixth AccountColumns entries.
        /// </summary>
        public static List<FieldDefinition> StockColumns = new List<FieldDefinition>
        {
            new FieldDefinition
            {
                // The second and third entries use one key for both AlanAdi and KolonAdi. This
                // first entry's KolonAdi is reused by the last field of stockProfitLoss.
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
