/*
 * Moves stock cards and current accounts from a source database, reached through KCon, into a
 * target database, reached through OCon, all from one form. The connection dialog fills both
 * strings, and then the company lookups are filled. Choosing a source company loads its years, and
 * choosing a year builds the CFCon and CVCon fragments that are substituted into the source
 * queries. Each tab works in two steps: a fetch button loads source rows into a grid or StokList,
 * and a transfer button writes them to the target, skipping codes that already exist there. Stock
 * transfer also adds barcodes, price definitions, prices and an inventory count; account transfer
 * adds an opening balance movement.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Aktarim.Model;
using Brineria.Data;
using SqlSugar;
using System.Linq;
using System.Collections.Generic;
using System.Globalization;

namespace Aktarim;

public partial class frmAktarim : XtraForm
{
    /// <summary>
    /// Source connection string from the connection dialog. When it is empty, Kontrol refuses and
    /// CFirmaDoldur does nothing.
    /// </summary>
    public string KCon = string.Empty;
    /// <summary>
    /// Target connection string from the same dialog. Every target lookup and write uses it, and
    /// when it is empty KontrolBrineria refuses.
    /// </summary>
    public string OCon = string.Empty;

    /// <summary>
    /// Set only by SqlServerConString: "Server=" followed by the selected source company code. It
    /// is substituted for {CFCon} in the account query.
    /// </summary>
    string CFCon;
    /// <summary>
    /// CFCon plus a backslash and the selected year padded to four digits. It is substituted for
    /// {CVCon} in the stock, unit and account queries, and stays null until a year is chosen.
    /// </summary>
    string CVCon;
    /// <summary>
    /// Filled by BtnStokGetir_Click and read by BtnStokAktar_Click. It starts empty, so a transfer
    /// before any fetch reports that stocks must be fetched first.
    /// </summary>
    List<TBLSTOKLAR> StokList = new List<TBLSTOKLAR>();
    /// <summary>
    /// Loaded once per stock transfer, after FiyatTanimEkle has run, so S_FiyatEkle can look up
    /// price definition IDs by name without a query for each price.
    /// </summary>
    List<FiyatTanimlari> FiyatTanimlari;
    public frmAktarim()
    {
        #region Ondalık Ayırıcı Düzenlemesi
        // Makes Turkish culture, with comma decimals and dot grouping, the default for threads
        // that have not set their own culture. This runs before any control is created, and the
        // title-casing in the stock transfer follows it.
        CultureInfo Culture = new CultureInfo("tr-TR");
        Culture.NumberFormat.NumberDecimalSeparator = ",";
        Culture.NumberFormat.NumberGroupSeparator = ".";
        CultureInfo.DefaultThreadCurrentCulture = Culture;
        CultureInfo.DefaultThreadCurrentUICulture = Culture;
        #endregion
        InitializeComponent();
    }

    #region Metotlar
    #region SqlServer Bağlantı Cümlesi
    private void SqlServerConString()
    {
        // Throws if no company is selected. GCVersiyonYear_EditValueChanged calls this only when
        // both lookups have values.
        CFCon = @"Server=" + gCFirma.EditValue.ToString();
        // Pads the year to four digits after the backslash: "2024" gives \2024, "24" gives \0024
        // and "5" gives \0005. A value longer than four characters is used as is.
        if (gCVersiyonYear.EditValue.ToString().Length > 3)
            CVCon = CFCon + @"\" + gCVersiyonYear.EditValue.ToString();
        else if (gCVersiyonYear.EditValue.ToString().Length > 2)
            CVCon = CFCon + @"\0" + gCVersiyonYear.EditValue.ToString();
        else if (gCVersiyonYear.EditValue.ToString().Length > 1)
            CVCon = CFCon + @"\00" + gCVersiyonYear.EditValue.ToString();
        else
            CVCon = CFCon + @"\000" + gCVersiyonYear.EditValue.ToString();
    }
    #endregion

    #region Formlar
    private void BtnBaglanti_Click(object sender, EventArgs e)
    {
        // The dialog is disposed at the end of the block, so its strings are copied out inside it.
        // They replace the stored ones whatever the dialog result is, since the result of
        // ShowDialog is not checked.
        using (frmBaglanti frm = new frmBaglanti())
        {
            frm.ShowDialog();
            KCon = frm.KCon;
            OCon = frm.OCon;
        }
        // The shared client writes into the same target as the entered connection. With none
        // tested, it falls back to the stored settings when first used.
        BrineriaRepo.Context = string.IsNullOrEmpty(OCon) ? null : new SqlBaglantilari().Varsayilan(OCon);
        // Both lookups are reloaded against the new strings. Each loader does nothing when its
        // string is empty, which leaves the old list in place.
        CFirmaDoldur();
        OFirmaDoldur();
    }
    #endregion

    #region Doldurmalar
    private void OFirmaDoldur()
    {
        if (!string.IsNullOrEmpty(OCon))
        {
            using SqlSugarClient db = new SqlBaglantilari().Varsayilan(OCon);
            gOFirma.Properties.DataSource = null;
            // The rows are dynamic, so the result columns of the query must be named ID and
            // FirmaAdi to match the lookup's ValueMember and DisplayMember.
            gOFirma.Properties.DataSource = db.Ado.SqlQuery<dynamic>(Sorgular.OFirmalar);
        }
    }

    private void CFirmaDoldur()
    {
        if (!string.IsNullOrEmpty(KCon))
        {
            using SqlSugarClient db = new SqlBaglantilari().BaglantiSqlServer(KCon);
            gCFirma.Properties.DataSource = null;
            // The query must return FIRMAKODU, FIRMANO and FIRMAADI. The FIRMAKODU of the selected
            // row becomes part of CFCon.
            gCFirma.Properties.DataSource = db.Ado.SqlQuery<dynamic>(Sorgular.CFirmalar);
        }
    }
    #endregion

    #region Kontroller
    /// <summary>
    /// This returns true when something is missing, so callers proceed only on false. It needs the
    /// source connection, a selected source company and year (the source queries are built from
    /// them), a selected target company and a selected period.
    /// </summary>
    private bool Kontrol()
    {
        // Every check runs even after one has failed, so the message appears at most once.
        // Convert.ToString turns a null EditValue into an empty string, so an unselected lookup
        // counts as missing.
        bool Kontrol = false;
        if (string.IsNullOrEmpty(KCon))
        {
            Kontrol = true;
        }

        if (Convert.ToString(gCFirma.EditValue).Length < 1 || Convert.ToString(gCVersiyonYear.EditValue).Length < 1)
        {
            Kontrol = true;
        }

        if (Convert.ToString(gOFirma.EditValue).Length < 1)
        {
            Kontrol = true;
        }

        if (Convert.ToString(gODonem.EditValue).Length < 1)
        {
            Kontrol = true;
        }

        if (Kontrol)
        {
            MessageBox.Show("Lütfen eksik alanları doldurunuz.", "Bilgilendirme!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        return Kontrol;
    }

    /// <summary>
    /// This is the same check as Kontrol, but it requires the target connection instead of the
    /// source connection, company and year.
    /// </summary>
    private bool KontrolBrineria()
    {
        // KCon and the source lookups are not checked here. A transfer can therefore run from a
        // list fetched earlier even if the source selection has since been cleared.
        bool Kontrol = false;
        if (string.IsNullOrEmpty(OCon))
        {
            Kontrol = true;
        }

        if (Convert.ToString(gOFirma.EditValue).Length < 1)
        {
            Kontrol = true;
        }

        if (Convert.ToString(gODonem.EditValue).Length < 1)
        {
            Kontrol = true;
        }

        if (Kontrol)
        {
            MessageBox.Show("Lütfen eksik alanları doldurunuz.", "Bilgilendirme!", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        return Kontrol;
    }
    #endregion
    #endregion

    #region Buttonlar
    #region Stok Aktar
    private void BtnStokAktar_Click(object sender, EventArgs e)
    {
        // Only the target fields are checked. StokList comes from the last fetch, so changing the
        // source company after fetching still transfers the old list.
        if (KontrolBrineria() == false)
        {
            if (StokList.Count > 0)
            {
                // The bar counts items, and it moves only when an item is handled without an
                // error.
                pbProgress.Properties.Maximum = StokList.Count;
                pbProgress.Position = 0;
                using (var db = new SqlBaglantilari().Varsayilan(OCon))
                {
                    // The price definitions must exist before FiyatTanimlari is read; otherwise
                    // the lookup by name in S_FiyatEkle would throw for a missing level.
                    FiyatTanimEkle();
                    FiyatTanimlari = BrineriaRepo.FiyatTanim.ToList();
                    // VAT departments are read once and matched to each stock by rate. A rate with
                    // no matching department gives KDVKisimID 0.
                    List<KdvDepartman> KdvDepartmanlari = db.Queryable<KdvDepartman>().ToList();
                    // Inventory lines are collected across the whole loop and written as one count
                    // after it, and only for cards created in this run.
                    List<SayimDetaylari> SayimHareketleri = new List<SayimDetaylari>();
                    int i = 0;
                    foreach (var item in StokList)
                    {
                        try
                        {
                            // Lets the form repaint and move the progress bar while the loop runs
                            // on the UI thread.
                            Application.DoEvents();
                            i++;
                            // AlisFiyati takes the cost when it is positive: MALIYET 12.5 with
                            // ALISFIYATI 10 gives 12.5, and MALIYET 0 gives 10. An empty KOD1 puts
                            // the stock in the group "DİĞER".
                            var StokKartlari = new StokKartlari
                            {
                                Aciklama = item.ISTIHBARAT,
                                AlisFiyati = item.MALIYET > 0 ? item.MALIYET : item.ALISFIYATI,
                                AlisKDV = item.ALISKDVORANI,
                                Envanter = item.ENVANTER,
                                FirmaID = Convert.ToInt32(gOFirma.EditValue),
                                FirmalarOrtakStok = 1,
                                KDVKisimID = KdvDepartmanlari.FirstOrDefault(s => s.Oran == item.ALISKDVORANI)?.ID ?? 0,
                                FiyatTarihi = DateTime.Now.Date,
                                OzelKod1 = item.KOD1,
                                OzelKod2 = item.KOD2,
                                OzelKod3 = item.KOD3,
                                OzelKod4 = item.KOD4,
                                OzelKod5 = item.KOD5,
                                OzelKod6 = item.KOD6,
                                StokAdi = item.MALINCINSI,
                                StokKodu = item.STOKKODU,
                                StokGrubu = !string.IsNullOrEmpty(item.KOD1) ? item.KOD1 : "DİĞER",
                                StokTuru = "Ticari Mal",
                            };
                            // Units are taken by position. The first gives the main unit, barcode,
                            // sale price and VAT, and the second and third fill Birim2 and Birim3
                            // with their multipliers. Any other count, including none, leaves
                            // every unit field empty, so no barcode or price is added for that
                            // card.
                            if (item.TBLBIRIMLER.Count == 3)
                            {
                                var Birim1 = item.TBLBIRIMLER[0];
                                StokKartlari.Birim = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(Birim1.BIRIMADI.ToLower());
                                StokKartlari.Barkod = Birim1.BARCODE;
                                StokKartlari.SatisFiyati = Birim1.SATISFIYATI1;
                                StokKartlari.KDV = Birim1.KDV;
                                StokKartlari.KDVDahil = Birim1.KDVDAHIL;
                                var Birim2 = item.TBLBIRIMLER[1];
                                StokKartlari.Birim2 = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(Birim2.BIRIMADI.ToLower());
                                StokKartlari.Birim2Carpan = Birim2.CARPAN;
                                StokKartlari.Birim2Fiyat = Birim2.SATISFIYATI1;
                                StokKartlari.Birim2Barkod = Birim2.BARCODE;
                                var Birim3 = item.TBLBIRIMLER[2];
                                StokKartlari.Birim3 = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(Birim3.BIRIMADI.ToLower());
                                StokKartlari.Birim3Carpan = Birim3.CARPAN;
                                StokKartlari.Birim3Fiyat = Birim3.SATISFIYATI1;
                                StokKartlari.Birim3Barkod = Birim3.BARCODE;
                            }
                            else if (item.TBLBIRIMLER.Count == 2)
                            {
                                var Birim1 = item.TBLBIRIMLER[0];
                                StokKartlari.Birim = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(Birim1.BIRIMADI.ToLower());
                                StokKartlari.Barkod = Birim1.BARCODE;
                                StokKartlari.SatisFiyati = Birim1.SATISFIYATI1;
                                StokKartlari.KDV = Birim1.KDV;
                                StokKartlari.KDVDahil = Birim1.KDVDAHIL;
                                var Birim2 = item.TBLBIRIMLER[1];
                                StokKartlari.Birim2 = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(Birim2.BIRIMADI.ToLower());
                                StokKartlari.Birim2Carpan = Birim2.CARPAN;
                                StokKartlari.Birim2Fiyat = Birim2.SATISFIYATI1;
                                StokKartlari.Birim2Barkod = Birim2.BARCODE;
                            }
                            else if (item.TBLBIRIMLER.Count == 1)
                            {
                                var Birim1 = item.TBLBIRIMLER[0];
                                StokKartlari.Birim = CultureInfo.CurrentCulture.TextInfo.ToTitleCase(Birim1.BIRIMADI.ToLower());
                                StokKartlari.Barkod = Birim1.BARCODE;
                                StokKartlari.SatisFiyati = Birim1.SATISFIYATI1;
                                StokKartlari.KDV = Birim1.KDV;
                                StokKartlari.KDVDahil = Birim1.KDVDAHIL;
                            }

                            // A stock code already present in the target skips everything below
                            // for that item: there is no update and no barcode, price or inventory
                            // line. The ID returned by the insert links the barcodes, prices and
                            // count lines that follow.
                            if (db.Queryable<StokKartlari>().Where(s => s.StokKodu == StokKartlari.StokKodu).ToList().FirstOrDefault() == null)
                            {
                                StokKartlari.ID = db.Insertable(StokKartlari).ExecuteReturnIdentity();

                                #region Barkod Ekle
                                // Each unit's barcode is added separately. S_BarkodEkle skips a
                                // barcode that is already on any card.
                                if (!string.IsNullOrEmpty(StokKartlari.Barkod))
                                    S_BarkodEkle(StokKartlari.ID, StokKartlari.Barkod, StokKartlari.Birim);

                                if (!string.IsNullOrEmpty(StokKartlari.Birim2Barkod))
                                    S_BarkodEkle(StokKartlari.ID, StokKartlari.Birim2Barkod, StokKartlari.Birim2);

                                if (!string.IsNullOrEmpty(StokKartlari.Birim3Barkod))
                                    S_BarkodEkle(StokKartlari.ID, StokKartlari.Birim3Barkod, StokKartlari.Birim3);
                                #endregion

                                #region Fiyat Ekle
                                #region Birim 1
                                // Prices are added only for levels above zero. A unit with
                                // SATISFIYATI1 of 9.90 and the other two at 0 gets a single price
                                // row.
                                if (!string.IsNullOrEmpty(StokKartlari.Birim))
                                {
                                    var Birim1Fiyatlar = item.TBLBIRIMLER[0];
                                    // Price levels 1, 2 and 3 are passed as FiyatTanimID.
                                    // S_FiyatEkle finds the definition of each level by its name,
                                    // which FiyatTanimEkle has made sure of, whatever its ID.
                                    if (Birim1Fiyatlar.SATISFIYATI1 > 0)
                                        S_FiyatEkle(StokKartlari, 1, Birim1Fiyatlar.SATISFIYATI1, StokKartlari.Birim);
                                    if (Birim1Fiyatlar.SATISFIYATI2 > 0)
                                        S_FiyatEkle(StokKartlari, 2, Birim1Fiyatlar.SATISFIYATI2, StokKartlari.Birim);
                                    if (Birim1Fiyatlar.SATISFIYATI3 > 0)
                                        S_FiyatEkle(StokKartlari, 3, Birim1Fiyatlar.SATISFIYATI3, StokKartlari.Birim);
                                }
                                #endregion
                                #region Birim 2
                                // If two units share a name, S_FiyatEkle finds the row the earlier
                                // unit wrote for the same level and overwrites its price. For
                                // example, if Birim and Birim2 are both "Adet", one level-1 row
                                // remains and it holds Birim2's price.
                                if (!string.IsNullOrEmpty(StokKartlari.Birim2))
                                {
                                    // Birim2 is set only when there are at least two units, so
                                    // index 1 exists whenever this block runs.
                                    var Birim2Fiyatlar = item.TBLBIRIMLER[1];
                                    if (Birim2Fiyatlar.SATISFIYATI1 > 0)
                                        S_FiyatEkle(StokKartlari, 1, Birim2Fiyatlar.SATISFIYATI1, StokKartlari.Birim2);
                                    if (Birim2Fiyatlar.SATISFIYATI2 > 0)
                                        S_FiyatEkle(StokKartlari, 2, Birim2Fiyatlar.SATISFIYATI2, StokKartlari.Birim2);
                                    if (Birim2Fiyatlar.SATISFIYATI3 > 0)
                                        S_FiyatEkle(StokKartlari, 3, Birim2Fiyatlar.SATISFIYATI3, StokKartlari.Birim2);
                                }
                                #endregion
                                #region Birim 3
                                if (!string.IsNullOrEmpty(StokKartlari.Birim3))
                                {
                                    // Birim3 is set only in the three-unit case, so index 2 exists
                                    // whenever this block runs.
                                    var Birim3Fiyatlar = item.TBLBIRIMLER[2];
                                    if (Birim3Fiyatlar.SATISFIYATI1 > 0)
                                        S_FiyatEkle(StokKartlari, 1, Birim3Fiyatlar.SATISFIYATI1, StokKartlari.Birim3);
                                    if (Birim3Fiyatlar.SATISFIYATI2 > 0)
                                        S_FiyatEkle(StokKartlari, 2, Birim3Fiyatlar.SATISFIYATI2, StokKartlari.Birim3);
                                    if (Birim3Fiyatlar.SATISFIYATI3 > 0)
                                        S_FiyatEkle(StokKartlari, 3, Birim3Fiyatlar.SATISFIYATI3, StokKartlari.Birim3);
                                }
                                #endregion
                                #endregion

                                // Any nonzero stock, negative ones included, becomes a count line
                                // in depot 1 with SayimOncesiStok 0. SayimDoldur fills in the
                                // SayimID later.
                                if (StokKartlari.Envanter != 0)
                                {
                                    SayimHareketleri.Add(new SayimDetaylari
                                    {
                                        StokKodu = StokKartlari.StokKodu,
                                        AlisFiyati = StokKartlari.AlisFiyati,
                                        Barkod = StokKartlari.Barkod,
                                        DepoID = 1,
                                        Durum = (int)EntityDurum.AKTIF,
                                        SatisFiyati = StokKartlari.SatisFiyati,
                                        SayimAdet = StokKartlari.Envanter,
                                        SayimOncesiStok = 0,
                                        Birim = StokKartlari.Birim,
                                        Tarih = DateTime.Now.Date,
                                        Saat = DateTime.Now.ToString("HH:mm:ss"),
                                        StokAdi = StokKartlari.StokAdi,
                                        StokID = StokKartlari.ID,
                                        FirmaID = StokKartlari.FirmaID
                                    });
                                }
                            }
                            // A failing item leaves the bar where it was, and the next successful
                            // item moves it on to its own position.
                            pbProgress.Position = i;
                        }
                        catch (Exception ex)
                        {
                            // The error ends only this item. A card inserted before the failure
                            // stays in the target.
                            MessageBox.Show(item.STOKKODU + "    " + item.MALINCINSI + "      hatalı olduğu için atlanmıştır." + ex.Message);
                        }
                    }
                    // The completion message appears only when there were count lines. Otherwise
                    // the information message is the only notice, even though cards were
                    // transferred.
                    if (SayimHareketleri.Count > 0)
                    {
                        SayimDoldur(SayimHareketleri);
                        MessageBox.Show("Bütün kayıtlar aktarıldı. Envanter için devam edebilirsiniz.");
                    }
                    else
                        MessageBox.Show("Envanter hareketi barındıran stok bulunamadı.", "Bilgilendirme!", MessageBoxButtons.OK, MessageBoxIcon.Information);

                }
            }
            else
                MessageBox.Show("Aktarım yapabilmeniz için öncelikle stok eklemeniz gereklidir.", "Bilgilendirme!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Runs after every click that passes validation, including the case of an empty list.
            pbProgress.Position = 0;
        }
    }

    #region Barkod Ekle
    private void S_BarkodEkle(int StokID, string Barkod, string Birim)
    {
        try
        {
            // The duplicate check covers all barcodes in the target, not just those of this stock.
            // A barcode found anywhere is therefore not added again.
            if (BrineriaRepo.Barkod.Count(s => s.Barkod == Barkod) > 0)
            {
                return;
            }
            // A new client is opened for each insert. Any exception, in the check or in the
            // insert, is caught and ignored so that the stock loop continues.
            using var db = new SqlBaglantilari().Varsayilan(OCon);
            db.Insertable(new Barkodlar
            {
                StokID = StokID,
                Barkod = Barkod,
                Birim = Birim,
                Durum = (int)EntityDurum.AKTIF
            }).ExecuteCommand();
        }
        catch { }
    }
    #endregion

    #region Fiyat Ekle
    /// <summary>
    /// This inserts or updates the sale price of one stock card for one price level and unit. The
    /// pair is identified by the level number as text ("1", "2", "3"), the unit name and the stock
    /// ID. Levels 1, 2 and 3 are the definitions "Satış Fiyatı", "Toptan Satış Fiyatı" and
    /// "Perakende Fiyatı", found by name since the target may have given them other IDs.
    /// </summary>
    private void S_FiyatEkle(StokKartlari StokKart, int FiyatTanimID, decimal Fiyat, string Birim)
    {
        using var db = new SqlBaglantilari().Varsayilan(OCon);
        // The level is stored as text, so level 2 is matched as "2", together with the unit name
        // and the stock ID.
        var VarolanFiyat = BrineriaRepo.StokFiyat.FirstOrDefault(s => s.FiyatTanim == string.Format("{0}", FiyatTanimID) && s.Birim == Birim && s.StokID == StokKart.ID);
        if (VarolanFiyat != null)
        {
            VarolanFiyat.SatisFiyati = Fiyat;
            // Only SatisFiyati changes on an existing row; its definition ID and date stay as they
            // were.
            BrineriaRepo.StokFiyat.Update(VarolanFiyat, s => s.ID == VarolanFiyat.ID);
        }
        else
        {
            // Level n picks index n - 1 of the names, so 2 gives "Toptan Satış Fiyatı". First
            // throws if that name is absent from FiyatTanimlari, and a level outside 1 to 3 would
            // fall outside the array.
            db.Insertable(new StokFiyatlari
            {
                StokID = StokKart.ID,
                FirmaID = StokKart.FirmaID,
                SatisFiyati = Fiyat,
                Birim = Birim,
                FiyatTanimID = FiyatTanimlari.First(s => s.FiyatTanim == new[] { "Satış Fiyatı", "Toptan Satış Fiyatı", "Perakende Fiyatı" }[FiyatTanimID - 1]).ID,
                FiyatTanim = string.Format("{0}", FiyatTanimID),
                EskiSatisFiyati = 0,
                DegistirmeTarihi = DateTime.Now.Date
            }).ExecuteCommand();
        }
    }
    #endregion

    #region Fiyat Tanimlari
    private void FiyatTanimEkle()
    {
        // Reads the definitions fresh each time. When there are none, all three names are
        // inserted; otherwise only the names that are missing exactly are inserted, so repeated
        // runs add no duplicates.
        List<FiyatTanimlari> Tanimlar = BrineriaRepo.FiyatTanim.ToList();
        if (Tanimlar.Count == 0)
        {
            BrineriaRepo.FiyatTanim.Insert(new FiyatTanimlari
            {
                FiyatTanim = "Satış Fiyatı",
                Aciklama = "Program tarafından otomatik olarak eklenmiştir.",
                Durum = (int)EntityDurum.AKTIF
            });
            BrineriaRepo.FiyatTanim.Insert(new FiyatTanimlari
            {
                FiyatTanim = "Toptan Satış Fiyatı",
                Aciklama = "Program tarafından otomatik olarak eklenmiştir.",
                Durum = (int)EntityDurum.AKTIF
            });
            BrineriaRepo.FiyatTanim.Insert(new FiyatTanimlari
            {
                FiyatTanim = "Perakende Fiyatı",
                Aciklama = "Program tarafından otomatik olarak eklenmiştir.",
                Durum = (int)EntityDurum.AKTIF
            });
        }
        else
        {
            if (!Tanimlar.Any(s => s.FiyatTanim == "Satış Fiyatı"))
            {
                BrineriaRepo.FiyatTanim.Insert(new FiyatTanimlari
                {
                    FiyatTanim = "Satış Fiyatı",
                    Aciklama = "Program tarafından otomatik olarak eklenmiştir.",
                    Durum = (int)EntityDurum.AKTIF
                });
            }
            if (!Tanimlar.Any(s => s.FiyatTanim == "Toptan Satış Fiyatı"))
            {
                BrineriaRepo.FiyatTanim.Insert(new FiyatTanimlari
                {
                    FiyatTanim = "Toptan Satış Fiyatı",
                    Aciklama = "Program tarafından otomatik olarak eklenmiştir.",
                    Durum = (int)EntityDurum.AKTIF
                });
            }
            if (!Tanimlar.Any(s => s.FiyatTanim == "Perakende Fiyatı"))
            {
                BrineriaRepo.FiyatTanim.Insert(new FiyatTanimlari
                {
                    FiyatTanim = "Perakende Fiyatı",
                    Aciklama = "Program tarafından otomatik olarak eklenmiştir.",
                    Durum = (int)EntityDurum.AKTIF
                });
            }
        }
    }
    #endregion

    #region Sayım Ekle
    private void SayimDoldur(List<SayimDetaylari> Hareketler)
    {
        try
        {
            // Creates one count header per transfer, dated now and numbered "Ext. " plus the time.
            // The value returned by Insert becomes the SayimID of each line.
            var SayimID = BrineriaRepo.Sayim.Insert(new Sayim
            {
                FirmaID = Convert.ToInt32(gOFirma.EditValue),
                Tarih = DateTime.Now.Date,
                Saat = DateTime.Now.ToString("HH:mm:ss"),
                Durum = (int)EntityDurum.AKTIF,
                KullaniciID = 1,
                BitisSaat = DateTime.Now.ToString("HH:mm:ss"),
                BitisTarih = DateTime.Now.Date,
                DepoAdi = "Ana Depo",
                DepoID = 1,
                Tanim = "Otomatik",
                SayimNumarasi = "Ext. " + DateTime.Now.ToString("ddMMyy HH:mm:ss")
            });
            // Lines are inserted one at a time. An exception stops at that line, leaves the header
            // and the earlier lines in place, and shows the error.
            foreach (var item in Hareketler)
            {
                item.SayimID = SayimID;
                BrineriaRepo.SayimDetay.Insert(item);
            }
        }
        catch (Exception ex)
        {
            MessageBox.Show("Envanter aktarımı hatalıdır. Envanteri &nbsp &nbsp Stok Devir->Envanter Ekle Sayım menüsünden ekleyebilirsiniz.Hata Detayı=" + ex.Message);
        }
    }
    #endregion
    #endregion

    #region Stok Getir
    /// <summary>
    /// This loads the source stock cards with their units, in the same way as the account fetch.
    /// </summary>
    private void BtnStokGetir_Click(object sender, EventArgs e)
    {
        if (Kontrol() == false)
        {
            using (var db = new SqlBaglantilari().BaglantiSqlServer(KCon))
            {
                // The query is a template, and {CVCon} is replaced with the string built from the
                // selected company and year.
                StokList = db.Ado.SqlQuery<TBLSTOKLAR>(Sorgular.Stoklar().Replace("{CVCon}", CVCon));
                var Birimler = db.Ado.SqlQuery<TBLBIRIMLER>(Sorgular.Birimler().Replace("{CVCon}", CVCon));
                // Units are attached by matching STOKKODU. A stock with three unit rows gets a
                // three-item list and takes the three-unit branch in the transfer, and a stock
                // with none gets an empty list.
                StokList.ForEach(s => s.TBLBIRIMLER = Birimler.Where(b => b.STOKKODU == s.STOKKODU).ToList());
                // The grid shows the same list instance that the transfer reads.
                gcStoklar.DataSource = StokList;
            }
        }
    }
    #endregion

    #region Cari Aktar
    private void BtnCariGetir_Click(object sender, EventArgs e)
    {
        if (Kontrol() == false)
        {
            // The account query needs both fragments, {CVCon} and {CFCon}.
            var Sorgu = Sorgular.CariHesaplar().Replace("{CVCon}", CVCon).Replace("{CFCon}", CFCon);
            using (var db = new SqlBaglantilari().BaglantiSqlServer(KCon))
            {
                // The grid is the only store of the fetched accounts, and BtnCariKaydet reads its
                // rows back.
                gcCariHesaplar.DataSource = db.Ado.SqlQuery<CariHesaplar>(Sorgu);
            }
        }
    }

    private void BtnCariKaydet_Click(object sender, EventArgs e)
    {
        if (KontrolBrineria() == false)
        {
            // RowCount counts the rows the view is showing, so a filter set on the grid limits
            // what is transferred.
            if (gvCariHesaplar.RowCount > 0)
            {
                int Varolanlar = 0;
                pbCari.Properties.Maximum = gvCariHesaplar.RowCount;
                pbCari.Position = 0;
                using (var db = new SqlBaglantilari().BaglantiPostgreSQL(OCon))
                {
                    for (int i = 0; i < gvCariHesaplar.RowCount; i++)
                    {
                        Application.DoEvents();
                        // Each row is the CariHesaplar object from the fetch, so setting FirmaID
                        // and ID below also changes the object the grid holds.
                        var Cari = gvCariHesaplar.GetRow(i) as CariHesaplar;
                        if (Cari != null)
                        {
                            // Existing accounts are matched by code alone, across all companies,
                            // and are counted instead of updated.
                            if (db.Queryable<CariHesaplar>().Where(s => s.CariKodu == Cari.CariKodu).Count() == 0)
                            {
                                Cari.FirmaID = Convert.ToInt32(gOFirma.EditValue);
                                Cari.FirmaOrtakCari = 1;
                                // The identity must be set before S_BorcAlacakEkle runs, because
                                // the balance records link to this ID.
                                Cari.ID = db.Insertable(Cari).ExecuteReturnIdentity();

                                #region Borc/Alacak Ekle
                                S_BorcAlacakEkle(Cari);
                                #endregion
                            }
                            else
                            {
                                Varolanlar++;
                            }
                        }
                        pbCari.Position = i;
                    }
                    if (Varolanlar > 0)
                    {
                        MessageBox.Show(Varolanlar.ToString() + " adet cari varolan olduğu için aktarma işlemi yapılmamıştır.");
                    }
                }
                // Shown after the message about skipped accounts, whether or not any account was
                // inserted.
                MessageBox.Show("Bütün kayıtlar aktarıldı.", "Bilgilendirme", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            else
            {
                MessageBox.Show("Lütfen aktarım yapabilmek için getir butonuna basarak listeyi getirin.", "Hata!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        // The reset also runs when validation fails.
        pbCari.Position = 0;

    }

    #region BORÇ/ALACAK
    private void S_BorcAlacakEkle(CariHesaplar Cari)
    {
        // A zero balance writes nothing.
        if (Cari.Bakiye != 0)
        {
            // The sign of the balance decides the side: 150 gives Borc 150 and Alacak 0, and -80
            // gives Borc 0 and Alacak 80. One side is always zero, so GenelToplam below equals the
            // absolute balance.
            decimal Borc = Cari.Bakiye > 0 ? Cari.Bakiye : 0;
            decimal Alacak = Cari.Bakiye < 0 ? Cari.Bakiye * -1 : 0;
            if (Borc > 0 || Alacak > 0)
            {
                if (Borc != Alacak)
                {
                    // A positive balance is recorded as ODEME, and a negative one as TAHSILAT.
                    var islem = Borc > 0 ? IslemTurleri.ODEME : IslemTurleri.TAHSILAT;

                    // Three records are chained: the payment header, its movement line carrying
                    // OdemeID, and the account movement carrying both IDs. They go through the
                    // shared repository, not through the client the caller opened.
                    var OdemeID = BrineriaRepo.Odeme.Insert(new Odeme
                    {
                        Sube = "Merkez",
                        Kasa = "Merkez",
                        BelgeTuru = TanimTurleri.FINANSDEVIR.Ad,
                        CariKodu = Cari.CariKodu,
                        CariAdi = Cari.CariAdi,
                        CariID = Cari.ID,
                        Tarih = DateTime.Now.Date,
                        Saat = DateTime.Now.ToString("HH:mm:ss"),
                        Islem = islem.Ad,
                        Durum = (int)EntityDurum.AKTIF,
                        FirmaID = Cari.FirmaID,
                        KullaniciID = 1,
                        SubeID = 1,
                        Aciklama = "Ext-Devir",
                        FaturaNumarasi = DateTime.Now.ToString("dd.MM.yy HH:mm:ss"),
                        GenelToplam = Borc + Alacak
                    });

                    // On the movement line, Giren and Cikan take the values of Borc and Alacak.
                    var OdemeHareketID = BrineriaRepo.OdemeHareket.Insert(new OdemeHareket
                    {
                        BankaID = 0,
                        Giren = Borc,
                        Cikan = Alacak,
                        BankaAdi = string.Empty,
                        Vade = DateTime.Now.Date,
                        Aciklama = "Ext-Devir",
                        Durum = (int)EntityDurum.AKTIF,
                        BelgeTuru = TanimTurleri.FINANSDEVIR.Ad,
                        FirmaID = Cari.FirmaID,
                        KullaniciID = 1,
                        SubeID = 1,
                        Islem = islem.Ad,
                        CariID = Cari.ID,
                        OdemeID = OdemeID,
                        FaturaNumarasi = DateTime.Now.ToString("dd.MM.yy HH:mm:ss"),
                        OdemeTuru = OdemeTurleri.NAKIT.Ad,
                        Tarih = DateTime.Now.Date,
                        Saat = DateTime.Now.ToString("HH:mm:ss")
                    });

                    BrineriaRepo.CariHareket.Insert(new CariHareketler
                    {
                        SubeID = 1,
                        FirmaID = Cari.FirmaID,
                        CariID = Cari.ID,
                        BelgeID = OdemeID,
                        HareketID = OdemeHareketID,
                        BelgeTuru = TanimTurleri.FINANSDEVIR.Ad,
                        IslemTuru = islem.Ad,
                        Tarih = DateTime.Now.Date,
                        Saat = DateTime.Now.ToString("HH:mm:ss"),
                        Borc = Borc,
                        Alacak = Alacak,
                        Aciklama = "Ext-Devir",
                        FaturaNumarasi = DateTime.Now.ToString("dd.MM.yy HH:mm:ss"),
                        Durum = (int)EntityDurum.AKTIF,
                        Kasa = "Ana Kasa",
                        KullaniciID = 1,
                        Sube = "Ana Birim"
                    });
                }

            }

        }
    }
    #endregion
    #endregion

    #region Cari Kontrol
    private int CariKontrol(string CariKod)
    {
        using var db = new SqlBaglantilari().BaglantiPostgreSQL(OCon);
        // Looks up the account by code in the target and returns its ID, or 1 when no account has
        // that code.
        var Cari = db.Queryable<CariHesaplar>().Where(s => s.CariKodu == CariKod).ToList().FirstOrDefault();
        return Cari == null ? 1 : Cari.ID;
    }

    #endregion
    #endregion

    #region Eventler
    private void GOFirma_EditValueChanged(object sender, EventArgs e)
    {
        // Reloads the periods for the chosen target company, passing its ID as the OFirma
        // parameter. The chosen period itself is not cleared.
        if (gOFirma.EditValue != null)
        {
            using SqlSugarClient db = new SqlBaglantilari().Varsayilan(OCon);
            gODonem.Properties.DataSource = null;
            gODonem.Properties.DataSource = db.Ado.SqlQuery<dynamic>(Sorgular.ODonemler, new { OFirma = gOFirma.EditValue });
        }
    }

    /// <summary>
    /// Changing the source company reloads its year list in the same way, and clears the chosen
    /// year so that the source strings are built again for the new company.
    /// </summary>
    private void GCFirma_EditValueChanged(object sender, EventArgs e)
    {
        if (gCFirma.EditValue != null)
        {
            using SqlSugarClient db = new SqlBaglantilari().BaglantiSqlServer(KCon);
            gCVersiyonYear.Properties.DataSource = null;
            // If a year was chosen, clearing it raises GCVersiyonYear_EditValueChanged with a null
            // year, and that handler builds nothing.
            gCVersiyonYear.EditValue = null;
            gCVersiyonYear.Properties.DataSource = db.Ado.SqlQuery<dynamic>(Sorgular.CVersiyonYear, new { CFirma = gCFirma.EditValue });
        }
    }

    /// <summary>
    /// The source strings are rebuilt every time the year changes, so the account query always uses
    /// the current selection. A cleared year or company builds nothing; Kontrol then refuses.
    /// </summary>
    private void GCVersiyonYear_EditValueChanged(object sender, EventArgs e)
    {
        if (gCFirma.EditValue != null && gCVersiyonYear.EditValue != null)
            SqlServerConString();
    }

    private void FrmAktarim_Shown(object sender, EventArgs e)
    {
        // Opens the connection dialog as soon as the form is first shown, so the connection
        // strings and company lists are set at startup.
        BtnBaglanti.PerformClick();
    }
    #endregion
}
