/*
 * Brings the databases to the tables, columns and starting rows the program expects at start.
 * OlusturGuncelle opens the default PostgreSQL connection and calls
 * SqlCreateScriptGenerator.SyncAllModels to sync tables and columns. It then seeds default and
 * reference rows through VarsayilanDegerleriAta and runs a pending SQL script file once. After
 * that it opens the SQLite connection and creates or extends two local tables. Each seeding block
 * checks its table first and inserts only when it finds nothing, so a second run adds no rows for
 * tables that are already filled. ResmiYukle supplies the picture bytes stored in Dokumanlar
 * beside banks, POS and card rows.
 */
using Newtonsoft.Json;
using Brineria.Data;
using Brineria.Data.Ayarlar;
using Brineria.Data.Brineria;
using Brineria.Data.Araclar;
using SqlSugar;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Security.Cryptography;


namespace Brineria.Data.Araclar
{
    /// <summary>
    /// Holds no state: every method works only through the connection it opens or receives, so
    /// nothing carries over from one call to the next.
    /// </summary>
    public static class TabloOlusturGuncelle
    {
        /// <summary>
        /// The PostgreSQL work runs first, then the local SQLite settings store. The two use separate
        /// connections and share no transaction.
        /// </summary>
        public static void OlusturGuncelle()
        {
            // 1. Varsayılan PostgreSQL Bağlantısı için
            using (var db = new SqlBaglantilari().Varsayilan())
            {
                SqlCreateScriptGenerator.SyncAllModels(db); // Hem tabloyu yarat, hem de eksik sütun var mı kontrol et.
                // Seeding must follow the sync, because its first query reads FirmaTanimlari and
                // every later block reads or writes tables that the sync is meant to create on a
                // fresh database.
                VarsayilanDegerleriAta(db);
                // This runs after seeding, on BrineriaRepo rather than the db connection opened above.
                BekleyenSqlCalistir();
            }

            // 2. SQLite Bağlantısı ve Eksik Sütun Kontrolü (PosAyarlar için)
            using (var dbSqlite = new SqlBaglantilari().BaglantiSqlite())
            {
                // A) PosAyarlar Sütun Kontrolü (Eğer tablo varsa ama "TaksitSayisi" sütunu yoksa ekle)
                if (!dbSqlite.DbMaintenance.IsAnyTable("PosAyarlar", false))
                {
                    dbSqlite.CodeFirst.InitTables<PosAyarlar>(); // Yeni kurarken
                }
                else if (!dbSqlite.DbMaintenance.IsAnyColumn("PosAyarlar", "TaksitSayisi", true))
                {
                    // Reached only when PosAyarlar already existed and lacks the column. The
                    // column is added as INTEGER with no default, so rows already in the table
                    // hold NULL there until something writes it.
                    dbSqlite.DbMaintenance.AddColumn("PosAyarlar", new DbColumnInfo
                    {
                        DbColumnName = "TaksitSayisi",
                        DataType = "INTEGER",
                        IsIdentity = false,
                        IsPrimarykey = false
                    });
                }

                // B) TblConnection Bekçisi
                if (!dbSqlite.DbMaintenance.IsAnyTable("TblConnection", false))
                {
                    dbSqlite.CodeFirst.InitTables<TblConnection>(); // Yeni kurarken
                }
                else if (!dbSqlite.DbMaintenance.IsAnyColumn("TblConnection", "ConnID", true))
                {
                    // SQLite cannot add an identity or primary key column to an existing table, so
                    // ConnID is added as a plain INTEGER column.
                    dbSqlite.DbMaintenance.AddColumn("TblConnection", new DbColumnInfo
                    {
                        DbColumnName = "ConnID",
                        DataType = "INTEGER",
                        IsIdentity = false,
                        IsPrimarykey = false
                    });
                }
            }
        }

        /// <summary>
        /// Runs PendingMigration.sql, if it exists, then deletes it. A script that fails is kept, so
        /// it runs again at the next start.
        /// </summary>
        private static void BekleyenSqlCalistir()
        {
            // Resolved against the program's base folder rather than the current directory, so the
            // same file is found however the process was started.
            string filePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Ayarlar", "PendingMigration.sql");

            if (File.Exists(filePath))
            {
                string sql = File.ReadAllText(filePath);

                // An empty or blank-length file skips the database call but still falls through to
                // the delete, so it is removed without running anything.
                if (!string.IsNullOrEmpty(sql))
                {
                    // Any exception from the batch is caught and nothing is logged or rethrown, so
                    // startup goes on as if no script were pending.
                    try
                    {
                        // The whole file is sent as one command batch.
                        BrineriaRepo.Ado.ExecuteCommand(sql);
                    }
                    catch
                    {
                        // Başarısız betik silinmez: dosya kalır, sonraki açılışta yeniden çalışır.
                        return;
                    }
                }

                // İşlem bitince dosyayı sil
                File.Delete(filePath);
            }
        }

        /// <summary>
        /// Seeds defaults through the given connection. No transaction wraps the inserts, so a
        /// failure midway keeps the rows already written, and the next run's emptiness checks treat
        /// them as seeded. Example: if the firm insert succeeds and the branch insert throws, the
        /// next call counts one firm and skips the branch, cash box, depot and period for good.
        /// </summary>
        public static void VarsayilanDegerleriAta(SqlSugarClient db)
        {
            // Only on an empty firm table. The firm, branch, cash box, depot and period are
            // created as a set, linked by the identities the inserts return.
            if (db.Queryable<FirmaTanimlari>().Count() == 0)
            {
                // ExecuteReturnIdentity hands back the new row's ID, which becomes the FirmaID of
                // every row in this block.
                int firmaID = db.Insertable(new FirmaTanimlari
                {
                    FirmaAdi = "Genel",
                    Adres = "",
                    Durum = 1,
                    Il = "",
                    Ilce = "",
                    Telefon = "",
                    VergiDairesi = "",
                    VergiNo = "",
                    YetkiliAdi = ""
                }).ExecuteReturnIdentity();

                // subeID links the cash box and depot below to this branch; their SubeTanimi text
                // repeats the branch name instead of reading it back.
                int subeID = db.Insertable(new SubeTanimlari
                {
                    FirmaID = firmaID,
                    Durum = 1,
                    SubeAdi = "Merkez Şube",
                    SubeAdres = "",
                    SubeTanimi = "Merkez Şube"
                }).ExecuteReturnIdentity();

                db.Insertable(new KasaTanimlari
                {
                    FirmaID = firmaID,
                    Durum = 1,
                    KasaTanimi = "Merkez Şube",
                    SubeID = subeID,
                    SubeTanimi = "Merkez Şube"
                }).ExecuteCommand();

                db.Insertable(new DepoTanimlari
                {
                    FirmaID = firmaID,
                    Durum = 1,
                    DepoTanimi = "Merkez Şube",
                    SubeID = subeID,
                    SubeTanimi = "Merkez Şube"
                }).ExecuteCommand();

                // The period spans the whole current calendar year: for year Y the name is "Y",
                // the start is 1 January of Y and the end is 31 December of Y.
                db.Insertable(new DonemTanimlari
                {
                    DonemAdi = DateTime.Now.Year.ToString(),
                    Durum = 1,
                    FirmaID = firmaID,
                    DonemBaslangic = new DateTime(DateTime.Now.Year, 1, 1),
                    DonemBitis = new DateTime(DateTime.Now.Year, 12, 31)
                }).ExecuteCommand();
            }

            // The firm list is read once before the loop, so it includes a firm inserted just
            // above, and rows added inside the loop do not change what is iterated.
            foreach (var firma in db.Queryable<FirmaTanimlari>().ToList())
            {
                // This check has no FirmaID filter. With several firms, the first firm in the list
                // gets the PK account, and every later firm finds that row and gets none.
                if (db.Queryable<CariHesaplar>().Where(t => t.CariKodu == "PK").Count() == 0)
                {
                    db.Insertable(new CariHesaplar
                    {
                        FirmaID = firma.ID,
                        FirmaOrtakCari = 1,
                        VergiTcNo = "",
                        CariKodu = "PK",
                        CariAdi = "PERAKENDE SATIŞ",
                        Il = "",
                        Ilce = "",
                        Durum = 1,
                        CariFirmaTipi = "Teslim Alan",
                        Adres = "",
                        Adi = "",
                        Soyadi = "",
                        VergiDairesi = "",
                    }).ExecuteCommand();
                }

                // Also checked across all firms, so only one P-KAGIT card is ever created. Its
                // StokGrubu text "Petek" matches the group name seeded just below.
                if (db.Queryable<StokKartlari>().Where(t => t.StokKodu == "P-KAGIT").Count() == 0)
                {
                    db.Insertable(new StokKartlari
                    {
                        FirmaID = firma.ID,
                        Durum = 1,
                        StokKodu = "P-KAGIT",
                        StokAdi = "P-KAGIT",
                        Birim = "ADET",
                        FirmalarOrtakStok = 1,
                        KDV = 0,
                        KDVKisimID = 1,
                        AlisKDV = 0,
                        StokGrubu = "Petek",
                    }).ExecuteCommand();
                }

                // Counted once and reused by both checks below, so Petek and Hizmet are added
                // together. Re-counting after the Petek insert would return 1 and Hizmet would
                // never be added.
                var grupCount = db.Queryable<StokGruplari>().Where(t => t.FirmaID == firma.ID).Count();

                if (grupCount == 0)
                {
                    db.Insertable(new StokGruplari
                    {
                        Durum = 1,
                        FirmaID = firma.ID,
                        GrupAdi = "Petek",
                        FirmalarOrtakGrup = 1,
                        PostaGorunur = false,
                    }).ExecuteCommand();
                }

                if (grupCount == 0)
                {
                    db.Insertable(new StokGruplari
                    {
                        Durum = 1,
                        FirmaID = firma.ID,
                        GrupAdi = "Hizmet",
                        FirmalarOrtakGrup = 1,
                        PostaGorunur = true,
                    }).ExecuteCommand();
                }

                // A firm with no banks at all gets ten. Each bank is followed by a Dokumanlar row
                // whose DocID is that bank's new identity and whose body comes from ResmiYukle,
                // which is null if the picture file is absent.
                if (db.Queryable<BankaTanimlari>().Where(t => t.FirmaID == firma.ID).Count() == 0)
                {
                    int bankaNakit = db.Insertable(new BankaTanimlari { BankaAdi = "Nakit Kasa", SubeAdi = "Merkez Şube", Durum = 1, FirmaID = firma.ID }).ExecuteReturnIdentity();
                    db.Insertable(new Dokumanlar { DocID = bankaNakit, Adi = "Nakit Kasa", Aciklama = "Nakit Kasa", Dokuman = ResmiYukle(@"\NakitKasa.png") }).ExecuteCommand();

                    int bankaWorldCard = db.Insertable(new BankaTanimlari { BankaAdi = "WORLDCard", SubeAdi = "Merkez Şube", Durum = 1, FirmaID = firma.ID }).ExecuteReturnIdentity();
                    db.Insertable(new Dokumanlar { DocID = bankaWorldCard, Adi = "WORLDCard", Aciklama = "Nakit Kasa", Dokuman = ResmiYukle(@"\worldCard.png") }).ExecuteCommand();

                    int bankaHalkKart = db.Insertable(new BankaTanimlari { BankaAdi = "HALKKART", SubeAdi = "Merkez Şube", Durum = 1, FirmaID = firma.ID }).ExecuteReturnIdentity();
                    db.Insertable(new Dokumanlar { DocID = bankaHalkKart, Adi = "HALKKART", Aciklama = "Nakit Kasa", Dokuman = ResmiYukle(@"\HalkKart.png") }).ExecuteCommand();

                    int bankaSekerCard = db.Insertable(new BankaTanimlari { BankaAdi = "ŞEKERCard", SubeAdi = "Merkez Şube", Durum = 1, FirmaID = firma.ID }).ExecuteReturnIdentity();
                    db.Insertable(new Dokumanlar { DocID = bankaSekerCard, Adi = "ŞEKERCard", Aciklama = "Nakit Kasa", Dokuman = ResmiYukle(@"\sekerCard.png") }).ExecuteCommand();

                    int bankaEmek = db.Insertable(new BankaTanimlari { BankaAdi = "TÜRKİYE EMEK BANKASI", SubeAdi = "Merkez Şube", Durum = 1, FirmaID = firma.ID }).ExecuteReturnIdentity();
                    db.Insertable(new Dokumanlar { DocID = bankaEmek, Adi = "TÜRKİYE EMEK BANKASI", Aciklama = "Nakit Kasa", Dokuman = ResmiYukle(@"\TÜRKİYEEMEKBANKASI.png") }).ExecuteCommand();

                    int bankaZiraat = db.Insertable(new BankaTanimlari { BankaAdi = "ZİRAAT BANKASI", SubeAdi = "Merkez Şube", Durum = 1, FirmaID = firma.ID }).ExecuteReturnIdentity();
                    db.Insertable(new Dokumanlar { DocID = bankaZiraat, Adi = "ZİRAAT BANKASI", Aciklama = "Nakit Kasa", Dokuman = ResmiYukle(@"\ZIRAATBANKASI.png") }).ExecuteCommand();

                    int bankaIs = db.Insertable(new BankaTanimlari { BankaAdi = "İŞ BANKASI", SubeAdi = "Merkez Şube", Durum = 1, FirmaID = firma.ID }).ExecuteReturnIdentity();
                    db.Insertable(new Dokumanlar { DocID = bankaIs, Adi = "İŞ BANKASI", Aciklama = "Nakit Kasa", Dokuman = ResmiYukle(@"\ISBANKASI.png") }).ExecuteCommand();

                    int bankaHalkbank = db.Insertable(new BankaTanimlari { BankaAdi = "HALKBANK", SubeAdi = "Merkez Şube", Durum = 1, FirmaID = firma.ID }).ExecuteReturnIdentity();
                    db.Insertable(new Dokumanlar { DocID = bankaHalkbank, Adi = "HALKBANK", Aciklama = "Nakit Kasa", Dokuman = ResmiYukle(@"\HALKBANK.png") }).ExecuteCommand();

                    int bankaVakif = db.Insertable(new BankaTanimlari { BankaAdi = "VAKIFBANK", SubeAdi = "Merkez Şube", Durum = 1, FirmaID = firma.ID }).ExecuteReturnIdentity();
                    db.Insertable(new Dokumanlar { DocID = bankaVakif, Adi = "VAKIFBANK", Aciklama = "Nakit Kasa", Dokuman = ResmiYukle(@"\VAKIFBANK.png") }).ExecuteCommand();

                    int bankaBkm = db.Insertable(new BankaTanimlari { BankaAdi = "BKM", SubeAdi = "Merkez Şube", Durum = 1, FirmaID = firma.ID }).ExecuteReturnIdentity();
                    db.Insertable(new Dokumanlar { DocID = bankaBkm, Adi = "BKM", Aciklama = "Nakit Kasa", Dokuman = ResmiYukle(@"\BKM.png") }).ExecuteCommand();
                }
                else
                {
                    // A firm that already has banks gets only Nakit Kasa, and only when no row
                    // with that name, Durum 1 and this FirmaID exists; an inactive Nakit Kasa does
                    // not count.
                    var bankaVarmi = db.Queryable<BankaTanimlari>().Where(t => t.BankaAdi == "Nakit Kasa" && t.Durum == 1 && t.FirmaID == firma.ID).First();
                    if (bankaVarmi == null)
                    {
                        int bankaNakit = db.Insertable(new BankaTanimlari { BankaAdi = "Nakit Kasa", SubeAdi = "Merkez Şube", Durum = 1, FirmaID = firma.ID }).ExecuteReturnIdentity();
                        db.Insertable(new Dokumanlar { DocID = bankaNakit, Adi = "Nakit Kasa", Aciklama = "Nakit Kasa", Dokuman = ResmiYukle(@"\NakitKasa.png") }).ExecuteCommand();
                    }
                }

                // Depends on the bank block above, whose two branches both leave an active Nakit
                // Kasa for this firm. If this block ran first, the lookup below could find no row
                // and reading nakitKasa's members would fail.
                if (db.Queryable<BankaPosTanimlari>().Where(t => t.FirmaID == firma.ID).Count() == 0)
                {
                    // Queried again rather than taken from the block above, because that block may
                    // have found an existing row and inserted nothing.
                    var nakitKasa = db.Queryable<BankaTanimlari>().Where(t => t.BankaAdi == "Nakit Kasa" && t.Durum == 1 && t.FirmaID == firma.ID).First();
                    int nakitPos = db.Insertable(new BankaPosTanimlari
                    {
                        BankaAdi = nakitKasa.BankaAdi,
                        BankaID = nakitKasa.ID,
                        PosTanim = "Nakit Ödemeleri",
                        SubeAdi = "Merkez Şube",
                        Durum = 1,
                        FirmaID = firma.ID
                    }).ExecuteReturnIdentity();
                    // DocID takes the new POS row's identity, held in the same column that holds
                    // bank identities above.
                    db.Insertable(new Dokumanlar { DocID = nakitPos, Adi = "Nakit Ödemeleri", Aciklama = "Nakit Ödemeleri", Dokuman = ResmiYukle(@"\posicon.png") }).ExecuteCommand();
                }

                if (db.Queryable<BankaKartTanimlari>().Where(t => t.FirmaID == firma.ID).Count() == 0)
                {
                    var nakitKasa = db.Queryable<BankaTanimlari>().Where(t => t.BankaAdi == "Nakit Kasa" && t.Durum == 1 && t.FirmaID == firma.ID).First();
                    // The card is linked to the Nakit Kasa bank row, not to a HALKKART bank. Its
                    // billing and due days are stored as text.
                    int halkKart = db.Insertable(new BankaKartTanimlari
                    {
                        BankaAdi = nakitKasa.BankaAdi,
                        BankaID = nakitKasa.ID,
                        KartTanimi = "HALKKART",
                        KartSahibi = "Deneme Ticaret Ltd.",
                        HesapKesimGunu = "0",
                        SonOdemeGunu = "24",
                        Durum = 1,
                        FirmaID = firma.ID
                    }).ExecuteReturnIdentity();
                    db.Insertable(new Dokumanlar { DocID = halkKart, Adi = "HALKKART", Aciklama = "HALKKART", Dokuman = ResmiYukle(@"\kk.png") }).ExecuteCommand();
                }
                if (db.Queryable<YemekKartTanimlari>().Where(t => t.FirmaID == firma.ID).Count() == 0)
                {
                    // The five meal cards are inserted with Durum 0, unlike the other seeded rows,
                    // which use 1. Each gets its own picture row keyed by the card's identity.
                    int yemekSodexo = db.Insertable(new YemekKartTanimlari
                    {
                        KartTanimi = "SODEXO YEMEK KART",
                        Durum = 0,
                        FirmaID = firma.ID
                    }).ExecuteReturnIdentity();
                    db.Insertable(new Dokumanlar { DocID = yemekSodexo, Adi = "SODEXO YEMEK KART", Aciklama = "yemeks", Dokuman = ResmiYukle(@"\belgenetyemek.png") }).ExecuteCommand();

                    int yemekSetcard = db.Insertable(new YemekKartTanimlari
                    {
                        KartTanimi = "SETCARD YEMEK KART",
                        Durum = 0,
                        FirmaID = firma.ID
                    }).ExecuteReturnIdentity();
                    db.Insertable(new Dokumanlar { DocID = yemekSetcard, Adi = "SETCARD YEMEK KART", Aciklama = "yemeks", Dokuman = ResmiYukle(@"\mealcard.png") }).ExecuteCommand();

                    int yemekMultinet = db.Insertable(new YemekKartTanimlari
                    {
                        KartTanimi = "MULTINET YEMEK KART",
                        Durum = 0,
                        FirmaID = firma.ID
                    }).ExecuteReturnIdentity();
                    db.Insertable(new Dokumanlar { DocID = yemekMultinet, Adi = "MULTINET YEMEK KART", Aciklama = "yemeks", Dokuman = ResmiYukle(@"\multinet.png") }).ExecuteCommand();

                    int yemekEdenred = db.Insertable(new YemekKartTanimlari
                    {
                        KartTanimi = "EDENRED YEMEK KART",
                        Durum = 0,
                        FirmaID = firma.ID
                    }).ExecuteReturnIdentity();
                    db.Insertable(new Dokumanlar { DocID = yemekEdenred, Adi = "EDENRED YEMEK KART", Aciklama = "yemeks", Dokuman = ResmiYukle(@"\edenred.png") }).ExecuteCommand();

                    int yemekTicket = db.Insertable(new YemekKartTanimlari
                    {
                        KartTanimi = "TICKET YEMEK KART",
                        Durum = 0,
                        FirmaID = firma.ID
                    }).ExecuteReturnIdentity();
                    db.Insertable(new Dokumanlar { DocID = yemekTicket, Adi = "TICKET YEMEK KART", Aciklama = "yemeks", Dokuman = ResmiYukle(@"\ticket.png") }).ExecuteCommand();
                }
            }

            // Users are seeded only into an empty table. Every field, including the names and
            // CariID, passes through GuvenliSifreleme.Sifrele before it is stored.
            if (db.Queryable<Kullanicilar>().Count() == 0)
            {
                // DENEME, the first user, opens the program's session; the web service's login
                // takes its password "0".
                db.Insertable(new Kullanicilar
                {
                    AdiSoyadi = GuvenliSifreleme.Sifrele("DENEME"),
                    Durum = 1,
                    KullaniciAdi = GuvenliSifreleme.Sifrele("DENEME"),
                    Sifre = GuvenliSifreleme.Sifrele("0"),
                    CariID = GuvenliSifreleme.Sifrele("0")
                }).ExecuteCommand();

                // SYSTEM gets a random password of its own on each installation.
                var rastgele = new byte[12];
                // Bytes come from the cryptographic generator, not System.Random, and the
                // generator is disposed right after filling the buffer.
                using (var rng = RandomNumberGenerator.Create())
                    rng.GetBytes(rastgele);
                // 12 random bytes encode to a 16-character Base64 string with no padding, since 12
                // divides by 3. Only the encrypted form is stored, and the plain value is not kept
                // or returned here.
                db.Insertable(new Kullanicilar
                {
                    AdiSoyadi = GuvenliSifreleme.Sifrele("SYSTEM"),
                    Durum = 1,
                    KullaniciAdi = GuvenliSifreleme.Sifrele("SYSTEM"),
                    Sifre = GuvenliSifreleme.Sifrele(Convert.ToBase64String(rastgele)),
                    CariID = GuvenliSifreleme.Sifrele("0")
                }).ExecuteCommand();
            }

            if (db.Queryable<iLler>().Count() == 0)
            {
                // The embedded JSON becomes a list that goes in with a single bulk Insertable
                // call; districts follow the same pattern below.
                var iller = JsonConvert.DeserializeObject<List<iLler>>(GomuluVeriler.IllerJson());
                db.Insertable(iller).ExecuteCommand();
            }

            if (db.Queryable<iLceler>().Count() == 0)
            {
                var ilceler = JsonConvert.DeserializeObject<List<iLceler>>(GomuluVeriler.IlcelerJson());
                db.Insertable(ilceler).ExecuteCommand();
            }

            // Four firm types. "Teslim Alan" is also the CariFirmaTipi text given to the PK
            // account above.
            if (db.Queryable<FirmaTipleri>().Count() == 0)
            {
                db.Insertable(new FirmaTipleri { Aciklama = "Alıcı" }).ExecuteCommand();
                db.Insertable(new FirmaTipleri { Aciklama = "Tedarikçi" }).ExecuteCommand();
                db.Insertable(new FirmaTipleri { Aciklama = "Hem Alıcı Hem Tedarikçi" }).ExecuteCommand();
                db.Insertable(new FirmaTipleri { Aciklama = "Teslim Alan" }).ExecuteCommand();
            }

            // Thirteen units, each paired with a UBL unit code in the UBL field.
            if (db.Queryable<BirimTanimlari>().Count() == 0)
            {
                db.Insertable(new BirimTanimlari { BirimAdi = "ADET", Durum = 1, UBL = "EA" }).ExecuteCommand();
                db.Insertable(new BirimTanimlari { BirimAdi = "KİLOGRAM", Durum = 1, UBL = "KGM" }).ExecuteCommand();
                db.Insertable(new BirimTanimlari { BirimAdi = "METRE", Durum = 1, UBL = "MTR" }).ExecuteCommand();
                db.Insertable(new BirimTanimlari { BirimAdi = "LİTRE", Durum = 1, UBL = "LTR" }).ExecuteCommand();
                db.Insertable(new BirimTanimlari { BirimAdi = "GRAM", Durum = 1, UBL = "GRM" }).ExecuteCommand();
                db.Insertable(new BirimTanimlari { BirimAdi = "SAATLİK", Durum = 1, UBL = "H87" }).ExecuteCommand();
                db.Insertable(new BirimTanimlari { BirimAdi = "AYLIK", Durum = 1, UBL = "MON" }).ExecuteCommand();
                db.Insertable(new BirimTanimlari { BirimAdi = "YILLIK", Durum = 1, UBL = "ANN" }).ExecuteCommand();
                db.Insertable(new BirimTanimlari { BirimAdi = "KKUTU", Durum = 1, UBL = "BX" }).ExecuteCommand();
                db.Insertable(new BirimTanimlari { BirimAdi = "TAKIM", Durum = 1, UBL = "SET" }).ExecuteCommand();
                db.Insertable(new BirimTanimlari { BirimAdi = "TON", Durum = 1, UBL = "TNE" }).ExecuteCommand();
                db.Insertable(new BirimTanimlari { BirimAdi = "MİLİLİTRE", Durum = 1, UBL = "MLT" }).ExecuteCommand();
                db.Insertable(new BirimTanimlari { BirimAdi = "MİLİGRAM", Durum = 1, UBL = "MGM" }).ExecuteCommand();
            }
            // Four scale code rows, inserted only when the table is empty; their values are used
            // as written here.
            if (db.Queryable<TeraziKodTanim>().Count() == 0)
            {
                db.Insertable(new TeraziKodTanim { Kod = 21, Barkod = 5, Kg = 5, Gr = 0 }).ExecuteCommand();
                db.Insertable(new TeraziKodTanim { Kod = 27, Barkod = 5, Kg = 2, Gr = 3 }).ExecuteCommand();
                db.Insertable(new TeraziKodTanim { Kod = 28, Barkod = 5, Kg = 2, Gr = 3 }).ExecuteCommand();
                db.Insertable(new TeraziKodTanim { Kod = 29, Barkod = 5, Kg = 2, Gr = 3 }).ExecuteCommand();
            }
            // Four VAT rates. Each Departman label is "%" followed by Oran, and Sira 1 to 4 gives
            // their order.
            if (db.Queryable<KdvDepartman>().Count() == 0)
            {
                db.Insertable(new KdvDepartman { Departman = "%0", Oran = 0, Sira = 1, Durum = 1 }).ExecuteCommand();
                db.Insertable(new KdvDepartman { Departman = "%1", Oran = 1, Sira = 2, Durum = 1 }).ExecuteCommand();
                db.Insertable(new KdvDepartman { Departman = "%10", Oran = 10, Sira = 3, Durum = 1 }).ExecuteCommand();
                db.Insertable(new KdvDepartman { Departman = "%20", Oran = 20, Sira = 4, Durum = 1 }).ExecuteCommand();
            }
            // The cheque/bond statuses 1 to 4 under the names CSDurum gives them, and the two kinds.
            if (db.Queryable<OdemeStatuleri>().Count() == 0)
                db.Insertable(Enumerable.Range(1, 4).Select(i => new OdemeStatuleri { Id = i, Ad = new CekSenetHareketleri { Durum = i }.CSDurum }).ToList()).ExecuteCommand();
            // Two rows copied from the OdemeTurleri.CEK and OdemeTurleri.SENET values, taking each
            // one's Ad and Kodu.
            if (db.Queryable<CekSenetTipleri>().Count() == 0)
                db.Insertable(new[] { OdemeTurleri.CEK, OdemeTurleri.SENET }.Select(t => new CekSenetTipleri { Ad = t.Ad, Kodu = t.Kodu }).ToList()).ExecuteCommand();
        }

        /// <summary>
        /// Reads a picture from the program's folder (a leading backslash is not the root). Returns
        /// null rather than throwing when the file is absent. Callers store that null directly as
        /// the document body.
        /// </summary>
        public static byte[] ResmiYukle(string dosyaYolu)
        {
            // Leading separators are trimmed because Path.Combine returns a rooted second argument
            // alone and drops the base folder. Example: "\kk.png" becomes "kk.png" and resolves to
            // kk.png inside BaseDirectory.
            dosyaYolu = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, dosyaYolu.TrimStart('\\', '/'));
            if (!File.Exists(dosyaYolu))
            {
                return null;
            }
            // The whole file is read into memory in one call.
            return File.ReadAllBytes(dosyaYolu);
        }
    }
}
