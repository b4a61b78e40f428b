using System.Diagnostics;
using System.Globalization;
using System.IO.Compression;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using Brineria.Component;
using Brineria.Data;
using Brineria.Data.Tests;
using Brineria.EDonusum.Modeller;
using Brineria.EDonusum.Servisler;
using Brineria.EDonusum.ucFormlar;
using Brineria.EDonusum.YardimciAraclar;
using Brineria.EDonusum.Yardimcilar;
using DevExpress.XtraEditors;
using DevExpress.XtraPdfViewer;
using FenviVo.EDonusum;
using FenviVo.EDonusum.YardimciAraclar;
using Xunit;

namespace Brineria.EDonusum.Tests
{
    public class EDonusumTestleri
    {
        static readonly XNamespace cac = UBLNs.CAC, cbc = UBLNs.CBC;
        static readonly string gecici = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "edonusum_test_" + Guid.NewGuid().ToString("N"))).FullName;

        public EDonusumTestleri()
        {
            VeriTabani.Kur();
            ucBase.Genel = new GenelBilgi { Firma = BrineriaRepo.Firma.ToList().Single() };
            ucBase.Genel.Firma.VergiNo = "1234567890";
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
        }

        static T Alan<T>(object o, string ad) => (T)o.GetType().GetField(ad, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        static string[] Ogeler(Form form, string combo) => Alan<ComboBoxEdit>(form, combo).Properties.Items.Cast<object>().Select(o => o.ToString()).ToArray();

        static BelgeBilgi Belge() => new BelgeBilgi
        {
            fatura = new Fatura { FaturaNumarasi = "ABC2024000000001", BelgeTuru = TanimTurleri.SATIS_FATURASI.Ad, Tarih = new DateTime(2024, 3, 5), Saat = "10:15:00", DovizBirimi = "-1", Tutar = 150, AraTutar = 150, KDVTutar = 20, GenelToplam = 170 },
            faturaHareket = new List<FaturaHareketleri>
            {
                new FaturaHareketleri { StokAdi = "Defter", Cikan = 5, BirimFiyat = 10, KDV = 20, KDVTutari = 10, ToplamHaric = 50 },
                new FaturaHareketleri { StokAdi = "Kitap", Cikan = 1, BirimFiyat = 100, KDV = 10, KDVTutari = 10, ToplamHaric = 100 }
            },
            cariHesap = new CariHesaplar { CariKodu = "ALC", CariAdi = "Alıcı Ltd.", VergiTcNo = "12345678901", Il = "Ankara" }
        };

        static string Xml(Invoice fatura)
        {
            var akis = new MemoryStream();
            using (var yazici = System.Xml.XmlWriter.Create(akis, new System.Xml.XmlWriterSettings { Encoding = new UTF8Encoding(false) }))
                new XmlSerializer(typeof(Invoice)).Serialize(yazici, fatura);
            return Encoding.UTF8.GetString(akis.ToArray());
        }

        /// <summary>
        /// Runs the action with a timer that answers the windows it opens: the PDF viewer gives its
        /// title and page count and is closed, a file dialog saves to kayit, any other dialog is
        /// closed and its text recorded.
        /// </summary>
        static List<string> Yanitla(Action eylem, string kayit = null)
        {
            var gorulen = new List<string>();
            var saat = new System.Windows.Forms.Timer { Interval = 300 };
            saat.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.Modal).ToList())
                {
                    if (f is frmGoruntulePdf pdf)
                        gorulen.Add(pdf.Text + "|" + Alan<PdfViewer>(pdf, "pdfViewer1").PageCount);
                    else if (kayit != null && Kontroller(f).OfType<ComboBox>().FirstOrDefault(c => c.Text.EndsWith(".pdf")) is ComboBox ad)
                    {
                        ad.Text = kayit;
                        Kontroller(f).OfType<Button>().First(b => b.Text.Replace("&", "").Replace("_", "") == "Save").PerformClick();
                        continue;
                    }
                    else // Mono's message box draws its text, kept in msgbox_text
                        gorulen.Add(f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(f) as string ?? string.Join(" ", Kontroller(f).Select(k => k.Text)));
                    f.Close();
                }
            };
            saat.Start();
            try { eylem(); } finally { saat.Dispose(); }
            return gorulen;
        }

        static IEnumerable<Control> Kontroller(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(Kontroller(k)));

        /// <summary>
        /// Opens the screen from the main window's menu, as the program does.
        /// </summary>
        static T Ac<T>(string baslik) where T : UserControl
        {
            var ana = new FormYonetici();
            ana.Show();
            Alan<MenuStrip>(ana, "menu").Items.Cast<ToolStripMenuItem>().Single(m => m.Text == "Ekranlar").DropDownItems.Cast<ToolStripItem>().Single(m => m.Text == baslik).PerformClick();
            return (T)ana.panelGoster.Controls.Cast<Control>().Single();
        }

        static void CiftTikla(MyGridView gorunum)
        {
            gorunum.FocusedRowHandle = 0;
            typeof(DevExpress.XtraGrid.Views.Grid.GridView).GetMethod("RaiseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(gorunum, null);
        }

        [Fact]
        public void MukellefVeAliasListeleriSunucudanIndirilir()
        {
            string Liste(string ad, IEnumerable<string> ogeler, string ara = "\n  ") =>
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Liste>" + string.Concat(ogeler.Select(o => $"{ara}<{ad}>{o}</{ad}>")) + "</Liste>";
            string mukellefler = Path.Combine(gecici, "GibAccount.xml"), aliaslar = Path.Combine(gecici, "GibAccountAlias.xml");
            File.WriteAllText(mukellefler, Liste("GibAccount", Enumerable.Range(1, 3).Select(i =>
                $"<Id>{900 + i}</Id><GibAccountName>Firma {i}</GibAccountName><EInvoiceStartDate>2020-01-0{i}T00:00:00</EInvoiceStartDate><IdentifierNo>900000000{i}</IdentifierNo>")));
            File.WriteAllText(aliaslar, Liste("GibAccountAlias", new[] { 901, 901, 902, 903 }.Select((g, i) =>
                $"<GibAccountId>{g}</GibAccountId><Alias>PK{i}</Alias><AliasCreateDate>2020-02-01T00:00:00</AliasCreateDate><AliasType>0</AliasType>"), ""));

            var bos = new TcpListener(IPAddress.Loopback, 0);
            bos.Start();
            int port = ((IPEndPoint)bos.LocalEndpoint).Port;
            bos.Stop();
            string kok = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(kok, "Brineria.sln"))) kok = Path.GetDirectoryName(kok.TrimEnd('/'));
            string sunucuDll = Directory.GetFiles(Path.Combine(kok, "stubs", "MukellefListesi", "bin"), "MukellefListesi.dll", SearchOption.AllDirectories).OrderBy(File.GetLastWriteTime).Last();
            using (var sunucu = Process.Start(new ProcessStartInfo("dotnet", $"\"{sunucuDll}\" {port} \"{mukellefler}\" \"{aliaslar}\"") { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                try
                {
                    Assert.Equal("hazir", sunucu.StandardOutput.ReadLine());
                    IstekUrlleri.MukellefListesi = $"http://127.0.0.1:{port}/{DosyaAdlari.MukellefList}.zip";
                    IstekUrlleri.AliasListesi = $"http://127.0.0.1:{port}/{DosyaAdlari.AliasList}.zip";
                    MukellefYardimci.Baslat();
                    // Each list twice (the alias list with no whitespace between records): the second
                    // download replaces the first instead of adding to it.
                    foreach (string ad in new[] { DosyaAdlari.MukellefList, DosyaAdlari.AliasList, DosyaAdlari.MukellefList, DosyaAdlari.AliasList })
                    {
                        MukellefYardimci.TumMukellefleriGetir(ad, 2);
                        Assert.Equal(ad + " işlemi tamamlandı.", MukellefKayit.SonIlerleme.Durum);
                    }
                }
                finally { sunucu.Kill(); }
            }
            var kayitlar = BrineriaRepo.EDonusumMukellef.ToList(m => m.GibID > 900);
            Assert.Equal(new[] { "901 9000000001 2020-01-01 1", "902 9000000002 2020-01-02 1", "903 9000000003 2020-01-03 1" },
                kayitlar.OrderBy(m => m.GibID).Select(m => $"{m.GibID} {m.VergiTcNo} {m.EFaturaTarihi:yyyy-MM-dd} {m.Durum}"));
            Assert.Equal(new[] { "901 PK0", "901 PK1", "902 PK2", "903 PK3" },
                BrineriaRepo.EDonusumAlias.ToList(a => a.GibID > 900 && a.Durum == 1).Select(a => $"{a.GibID} {a.Alias}").OrderBy(a => a));
        }

        [Fact]
        public void ProfilAliasVeSeriSecenekleriMusterininAliasinaGoreGelir()
        {
            new List<EDonusumMukellefler> { new EDonusumMukellefler { GibID = 801, VergiTcNo = "8000000001" } }.DataSqlKaydet();
            new List<EDonusumAlias> { new EDonusumAlias { GibID = 801, Alias = "urn:mail:defaultpk@alici" }, new EDonusumAlias { GibID = 801, Alias = "PK_ALICI" } }.DataSqlKaydet();

            Invoice Fatura(string vkn) => new Invoice
            {
                InvoiceTypeCode = InvoiceType.SATIS,
                AccountingCustomerParty = new AccountingCustomerParty { Party = new Party { PartyIdentification = new List<PartyIdentification> { new PartyIdentification { ID = new PropertySchemeID { Value = vkn } } } } }
            };
            frmFaturaGerekliBilgiler Ac(Invoice fatura)
            {
                var form = new frmFaturaGerekliBilgiler(fatura, ucBase.Genel);
                form.Show();
                Application.DoEvents();
                return form;
            }

            var efatura = Ac(Fatura("8000000001"));
            Assert.Equal(new[] { "TEMELFATURA", "TICARIFATURA" }, Ogeler(efatura, "cmbProfile"));
            Assert.Equal(new[] { "PK_ALICI" }, Ogeler(efatura, "cmbAlias"));
            Assert.Equal("EFA-", Alan<ComboBoxEdit>(efatura, "cmbOnEk").Text);
            Alan<SimpleButton>(efatura, "btnOnay").PerformClick();
            Assert.True(efatura.OnayliCikis);
            Assert.Equal(ProfileType.TICARIFATURA, efatura.fatura.ProfileID);
            Assert.StartsWith("EFA-", efatura.fatura.ID.Value);

            var earsiv = Ac(Fatura("8000000002"));
            Assert.Equal(new[] { "EARSIVFATURA" }, Ogeler(earsiv, "cmbProfile"));
            Assert.Equal(new[] { "Alıcıya Gönder", "Fatura Dosyası" }, Ogeler(earsiv, "cmbHedef"));
            Assert.Empty(Ogeler(earsiv, "cmbAlias"));
            Assert.Equal("EAS-", Alan<ComboBoxEdit>(earsiv, "cmbOnEk").Text);
            Alan<SimpleButton>(earsiv, "btnOnay").PerformClick();
            Assert.Equal(ProfileType.EARSIVFATURA, earsiv.fatura.ProfileID);
            Assert.StartsWith("EAS-", earsiv.fatura.ID.Value);
        }

        [Fact]
        public void GelenFaturalarListelenirVeSaklananXmlVeTasarimdanPdfGosterilir()
        {
            // An invoice as the service sends it: UBL in a base64 zip, its XSLT design embedded.
            var ubl = BelgeToInvoice.Cevir(Belge(), ucBase.Genel);
            string tasarim = File.ReadAllText(Path.Combine("EDonusum", "ciktitasarimi", "output", "standard2.xslt"));
            ubl.AdditionalDocumentReference = new AdditionalDocumentReference { Attachment = new Attachment { EmbeddedDocumentBinaryObject = new EmbeddedDocumentBinaryObject { EncodingCode = StringTable.bc(-1095330395), Text = Convert.ToBase64String(Encoding.UTF8.GetBytes(tasarim)) } } };
            var zip = new MemoryStream();
            using (var arsiv = new ZipArchive(zip, ZipArchiveMode.Create, true))
            using (var yazici = new StreamWriter(arsiv.CreateEntry("fatura.xml").Open()))
                yazici.Write(Xml(ubl));
            var (fatura, xml) = EfaturaZipHelper.Base64ZipOkuVeXml(Convert.ToBase64String(zip.ToArray()));
            Assert.Equal(tasarim, EfaturaZipHelper.DecodeEmbeddedXml(fatura));
            foreach (int eDurum in new[] { 2, 1 })
                BrineriaRepo.EDonusumGelen.Insert(new EDonusumGelen { FirmaID = ucBase.Genel.Firma.ID, Durum = 1, EDurum = eDurum, Ettn = Guid.NewGuid().ToString(), FaturaNumarasi = "GLN" + eDurum, KesenTcVknNo = "1234567890", Tarih = DateTime.Today, BelgeXML = xml, TasarimXML = EfaturaZipHelper.DecodeEmbeddedXml(fatura) });

            var uc = Ac<ucGelenFaturalar>("Gelen E-Faturalar");
            Assert.Equal(new[] { "GLN1" }, ((List<EDonusumGelen>)Alan<MyDataGridView>(uc, "gridGelenFaturalar").DataSource).Select(f => f.FaturaNumarasi));
            Assert.Equal(new[] { "EFatura Önizleme GLN1|1" }, Yanitla(() => CiftTikla(Alan<MyGridView>(uc, "gridViewGelenFaturalar"))));
        }

        [Fact]
        public void SonFaturalarIndirilemezseBeklemeFormuKapanir()
        {
            // The menu's client has no integrator service here, so the download fails at its first call.
            var uc = Ac<ucGelenFaturalar>("Gelen E-Faturalar");
            var indir = Alan<MyDataGridView>(uc, "gridGelenFaturalar").contextMenu.Items.Cast<ToolStripItem>().Single(m => m.Text == StringTable.bc(-1095332774));
            Assert.ThrowsAny<Exception>(() => indir.PerformClick());
            Assert.DoesNotContain(Application.OpenForms.Cast<Form>(), f => f is BeklemeForm && f.Visible);
        }

        [Fact]
        public void GidenFaturalarListelenirVeUblXslttenPdfOnizlenir()
        {
            var belge = Belge();
            belge.cariHesap.FirmaID = ucBase.Genel.Firma.ID;
            int cariId = BrineriaRepo.Cari.Insert(belge.cariHesap);
            foreach (int eDurum in new[] { 0, 1300 })
            {
                var f = belge.fatura;
                f.FirmaID = ucBase.Genel.Firma.ID; f.Durum = 1; f.EDurum = eDurum; f.CariID = cariId; f.FaturaNumarasi = "GDN" + eDurum;
                int id = BrineriaRepo.Fatura.Insert(f);
                belge.faturaHareket.ForEach(h => { h.BelgeID = id; h.FaturaNumarasi = f.FaturaNumarasi; h.SatisSekli = "SATIS"; h.BelgeTuru = f.BelgeTuru; BrineriaRepo.FaturaHareket.Insert(h); });
            }

            var uc = Ac<ucGidenFaturalar>("Giden E-Faturalar");
            Assert.Equal(new[] { "GDN1300" }, ((List<Fatura>)Alan<MyDataGridView>(uc, "gridGidenFaturalar").DataSource).Select(f => f.FaturaNumarasi));
            Assert.Equal(new[] { "EFatura Önizleme GDN1300|1" }, Yanitla(() => CiftTikla(Alan<MyGridView>(uc, "dgvgidenfaturalar"))));
            var onizlenen = XDocument.Load("1122.xml").Root;
            Assert.Equal(new[] { "Defter", "Kitap" }, onizlenen.Elements(cac + "InvoiceLine").Select(s => s.Element(cac + "Item").Element(cbc + "Name").Value));
        }

        [Fact]
        public void IkiSatirIkiKdvOranliFaturaninUblXmli()
        {
            var kultur = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("tr-TR");
            XElement fatura;
            try { fatura = XDocument.Parse(Xml(BelgeToInvoice.Cevir(Belge(), ucBase.Genel))).Root; }
            finally { Thread.CurrentThread.CurrentCulture = kultur; }

            Assert.Equal(XName.Get("Invoice", "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2"), fatura.Name);
            Assert.Equal("TEMELFATURA SATIS ABC2024000000001 2024-03-05 10:15:00 TRY 2",
                string.Join(" ", new[] { "ProfileID", "InvoiceTypeCode", "ID", "IssueDate", "IssueTime", "DocumentCurrencyCode", "LineCountNumeric" }.Select(a => fatura.Element(cbc + a).Value)));
            Assert.Equal("VKN:1234567890 TCKN:12345678901", string.Join(" ", new[] { "AccountingSupplierParty", "AccountingCustomerParty" }
                .Select(t => fatura.Element(cac + t).Element(cac + "Party").Element(cac + "PartyIdentification").Element(cbc + "ID")).Select(i => i.Attribute("schemeID").Value + ":" + i.Value)));
            Assert.Equal(new[] { "1 5 Defter 50.00 20 10.00 10.000", "2 1 Kitap 100.00 10 10.00 100.000" }, fatura.Elements(cac + "InvoiceLine").Select(s =>
                $"{s.Element(cbc + "ID").Value} {s.Element(cbc + "InvoicedQuantity").Value} {s.Element(cac + "Item").Element(cbc + "Name").Value} {s.Element(cbc + "LineExtensionAmount").Value} " +
                $"{s.Element(cac + "TaxTotal").Element(cac + "TaxSubtotal").Element(cbc + "Percent").Value} {s.Element(cac + "TaxTotal").Element(cbc + "TaxAmount").Value} {s.Element(cac + "Price").Element(cbc + "PriceAmount").Value}"));
            var vergi = fatura.Element(cac + "TaxTotal");
            Assert.Equal("20.00", vergi.Element(cbc + "TaxAmount").Value);
            Assert.Equal(new[] { "10 100.00 10.00 0015", "20 50.00 10.00 0015" }, vergi.Elements(cac + "TaxSubtotal").Select(a =>
                $"{a.Element(cbc + "Percent").Value} {a.Element(cbc + "TaxableAmount").Value} {a.Element(cbc + "TaxAmount").Value} {a.Element(cac + "TaxCategory").Element(cac + "TaxScheme").Element(cbc + "TaxTypeCode").Value}"));
            Assert.Equal("170.00 TRY", fatura.Element(cac + "LegalMonetaryTotal").Element(cbc + "PayableAmount").Value + " " + fatura.Element(cac + "LegalMonetaryTotal").Element(cbc + "PayableAmount").Attribute("currencyID").Value);
        }

        [Fact]
        public void PdfGoruntuleyiciKaydederVeYazdirir()
        {
            string tasarim = File.ReadAllText(Path.Combine("EDonusum", "ciktitasarimi", "output", "standard2.xslt"));
            string pdf = XmltoPdf.ConvertXsltXmlToPdf(Xml(BelgeToInvoice.Cevir(Belge(), ucBase.Genel)), tasarim, "V1");
            // The printer: an lp on PATH that keeps what it is given.
            string lp = Path.Combine(gecici, "lp"), yazilan = Path.Combine(gecici, "yazilan.pdf"), kayit = Path.Combine(gecici, "kayit.pdf");
            File.WriteAllText(lp, $"#!/bin/sh\ncp \"$1\" \"{yazilan}\"\n");
            Process.Start("chmod", $"+x \"{lp}\"").WaitForExit();
            Environment.SetEnvironmentVariable("PATH", gecici + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));

            using (var form = new frmGoruntulePdf())
            {
                form.PdfGoster(pdf, "V1");
                form.Show();
                Assert.True(Alan<PdfViewer>(form, "pdfViewer1").PageCount > 0);
                Assert.Equal(new[] { "EFatura PDF Dosyası Kaydedildi" }, Yanitla(() => Alan<SimpleButton>(form, "btnPdfKaydet").PerformClick(), kayit));
                Assert.Equal(File.ReadAllBytes(pdf), File.ReadAllBytes(kayit));
                Alan<SimpleButton>(form, "btnYazdir").PerformClick();
                Assert.Equal(File.ReadAllBytes(pdf), File.ReadAllBytes(yazilan));
            }
        }
    }
}
