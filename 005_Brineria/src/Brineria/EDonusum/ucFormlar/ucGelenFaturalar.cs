/*
 * Lists the incoming e-invoices stored in the local database for the current firm, fetches new
 * ones through the e-transformation client, and shows a chosen one as a PDF. Two context-menu
 * actions download invoices through istemci and unpack each base64 zip into the invoice model and
 * its XML. They insert a record when the firm has none for that ETTN, then reload the grid from
 * the database. The grid shows only records with Durum 1 and EDurum 1, so records stored with
 * another EDurum stay out of view. Double-clicking a row renders its stored XML and design XML to
 * a PDF in a modal viewer.
 */
namespace Brineria.EDonusum.ucFormlar
{
    public class ucGelenFaturalar : ucBase
    {
        private Brineria.Data.BelgeBilgi belgeBilgi;
        /// <summary>
        /// The client passed to the constructor; every ETTN list, invoice list and XML fetch in
        /// this control goes through its Fatura member.
        /// </summary>
        private EDonusumIstemci istemci;
        private System.ComponentModel.IContainer components;
        private Brineria.Component.MyDataGridView gridGelenFaturalar;
        private Brineria.Component.MyGridView gridViewGelenFaturalar;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit4;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit5;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit6;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit7;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit8;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit9;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit10;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit11;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit12;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit13;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit14;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn15;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn16;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn17;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn18;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn19;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn20;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn21;

        public ucGelenFaturalar(EDonusumIstemci eDonusumIstemci)
        {
            InitializeComponent();
            // This runs after InitializeComponent because the grid must exist first; the separator
            // goes before the two download actions added next.
            gridGelenFaturalar.contextMenu.Items.Add(new System.Windows.Forms.ToolStripSeparator());
            gridGelenFaturalar.contextMenu.Items.Add(new System.Windows.Forms.ToolStripMenuItem(StringTable.bc(-1095332791), null, YeniFaturalariOku));
            gridGelenFaturalar.contextMenu.Items.Add(new System.Windows.Forms.ToolStripMenuItem(StringTable.bc(-1095332774), null, SonFaturalariIndir));
            istemci = eDonusumIstemci;
            belgeBilgi = new Brineria.Data.BelgeBilgi();
        }

        private void YeniFaturalariOku(object sender, System.EventArgs e)
        {
            // Each ETTN is fetched on its own, and a null reply skips that invoice. No try/catch
            // surrounds this loop, so an exception from the client or the unpacking ends it:
            // records inserted earlier stay, and the grid is not reloaded.
            foreach (string ettn in istemci.Fatura.YeniGelenFaturaEttnListesi())
            {
                string zipIcerik = istemci.Fatura.GelenFaturaXmlGetir(ettn);
                if (zipIcerik != null)
                {
                    // Item1 is the parsed invoice and Item2 its XML text. The zip is unpacked
                    // before the duplicate check, so an ETTN that is already stored is still
                    // downloaded and parsed.
                    System.ValueTuple<Brineria.EDonusum.Modeller.Invoice, string> sonuc = EfaturaZipHelper.Base64ZipOkuVeXml(zipIcerik);
                    Brineria.EDonusum.Modeller.Invoice fatura = sonuc.Item1;
                    string tasarimXml = EfaturaZipHelper.DecodeEmbeddedXml(fatura);
                    // Stored as SonFaturalariIndir stores them, once per FirmaID and Ettn. The new
                    // list gives only ETTNs, so the fields come from the invoice itself, and EDurum 1
                    // lets the list show it.
                    if (BrineriaRepo.EDonusumGelen.Count(x => x.FirmaID == ucBase.Genel.Firma.ID && x.Ettn == ettn) == 0)
                    {
                        // When Party is null, the null-conditional chains store null for the
                        // issuer name and tax number. Tutar falls back to 0 when any part of the
                        // total is missing, and KesenTcVknNo takes only the first party
                        // identification.
                        Brineria.EDonusum.Modeller.Party kesen = fatura.AccountingSupplierParty?.Party;
                        BrineriaRepo.EDonusumGelen.Insert(new Brineria.Data.EDonusumGelen()
                        {
                            FirmaID = ucBase.Genel.Firma.ID,
                            Ettn = ettn,
                            Durum = 1,
                            EDurum = 1,
                            BelgeTuru = fatura.ProfileID.ToString(),
                            FaturaNumarasi = fatura.ID?.Value,
                            Tarih = fatura.IssueDate,
                            KesenFirma = kesen?.PartyName?.Name,
                            BelgeXML = sonuc.Item2,
                            TasarimXML = tasarimXml,
                            DovizCinsi = fatura.DocumentCurrencyCode,
                            Tutar = fatura.LegalMonetaryTotal?.TaxInclusiveAmount?.Amount ?? 0,
                            KesenTcVknNo = kesen?.PartyIdentification?.FirstOrDefault()?.ID?.Value,
                            Senaryo = fatura.InvoiceTypeCode.ToString()
                        });
                    }
                }
            }
            // The grid is reloaded from the database, so it shows the records stored above.
            GelenFaturalariListele();
        }

        private void SonFaturalariIndir(object sender, System.EventArgs e)
        {
            BeklemeForm.Goster();
            // The wait form closes however the download ends, also when a call or a record fails.
            try
            {
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(StringTable.bc(-1095331924));
                // The window runs from midnight 30 days back to midnight today, whatever the time
                // of the call, with 500 as the third argument. The whole list is fetched before
                // any record is written.
                System.Collections.Generic.List<Brineria.EDonusum.Modeller.GelenFaturaIcerik> faturalar = istemci.Fatura.GelenFaturalariGetir(System.DateTime.Now.AddDays(-30d).Date, System.DateTime.Now.Date, 500);
                DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(StringTable.bc(-1095331967) + faturalar.Count);
                int sira = 1;
                foreach (Brineria.EDonusum.Modeller.GelenFaturaIcerik fatura in faturalar)
                {
                    // Shows the position and the total; for example, the third of 12 invoices
                    // shows 3 and 12. sira advances even when the XML fetch returns null, so the
                    // number stays aligned with the list position.
                    DevExpress.XtraSplashScreen.SplashScreenManager.Default.SetWaitFormDescription(StringTable.bc(-1095331860) + sira + StringTable.bc(-1095331851) + faturalar.Count);
                    string zipIcerik = istemci.Fatura.GelenFaturaXmlGetir(fatura.ettn);
                    if (zipIcerik != null)
                    {
                        System.ValueTuple<Brineria.EDonusum.Modeller.Invoice, string> sonuc = EfaturaZipHelper.Base64ZipOkuVeXml(zipIcerik);
                        string belgeXml = sonuc.Item2;
                        string tasarimXml = EfaturaZipHelper.DecodeEmbeddedXml(sonuc.Item1);
                        if (BrineriaRepo.EDonusumGelen.Count(x => x.FirmaID == ucBase.Genel.Firma.ID && x.Ettn == fatura.ettn) == 0)
                        {
                            Brineria.Data.EDonusumGelen kayit = new Brineria.Data.EDonusumGelen() { FirmaID = ucBase.Genel.Firma.ID, Ettn = fatura.ettn };
                            kayit.Durum = 1;
                            // Only a status text equal to this fixed string gives EDurum 1; every
                            // other status gives 2. Such records are stored, but
                            // GelenFaturalariListele does not show them. Because the ETTN check
                            // also matches them, a later download leaves their EDurum unchanged.
                            kayit.EDurum = fatura.invoiceStatusText == StringTable.bc(-1095331891) ? 1 : 2;
                            kayit.BelgeTuru = fatura.profile;
                            kayit.FaturaNumarasi = fatura.docNo;
                            // docDate is read as a DateTime when the reply is deserialized; a date
                            // that cannot be read fails GelenFaturalariGetir above, before the loop.
                            kayit.Tarih = fatura.docDate;
                            kayit.KesenFirma = fatura.accountName;
                            kayit.BelgeXML = belgeXml;
                            kayit.TasarimXML = tasarimXml;
                            kayit.DovizCinsi = fatura.currencyCode;
                            kayit.Tutar = fatura.taxInclusiveAmount;
                            kayit.KesenTcVknNo = fatura.vknTckn;
                            kayit.Senaryo = fatura.invoiceType;
                            // Only this path sets pkAlias and gbAlias; records written by
                            // YeniFaturalariOku leave them unset.
                            kayit.pkAlias = fatura.pkAlias;
                            kayit.gbAlias = fatura.gbAlias;
                            BrineriaRepo.EDonusumGelen.Insert(kayit);
                        }
                    }
                    sira++;
                }
                // The grid reloads only after every invoice is handled. If a call throws, finally
                // still closes the wait form, but the grid keeps its previous rows.
                GelenFaturalariListele();
            }
            finally
            {
                BeklemeForm.Kapat();
            }
        }

        public void GelenFaturalariListele()
        {
            // Restricts the list to the current firm with Durum 1 and EDurum 1. The second OrderBy
            // adds the invoice number after the date, so invoices of the same day are listed by
            // number.
            System.Collections.Generic.List<Brineria.Data.EDonusumGelen> liste = BrineriaRepo.EDonusumGelen
                .Where(x => x.FirmaID == ucBase.Genel.Firma.ID && x.Durum == 1 && x.EDurum == 1)
                .OrderBy(x => x.Tarih, SqlSugar.OrderByType.Asc)
                .OrderBy(x => x.FaturaNumarasi, SqlSugar.OrderByType.Asc)
                .ToList();
            // Each call binds a fresh list, so rows from an earlier load are not kept.
            gridGelenFaturalar.DataSource = liste;
            gridGelenFaturalar.GorunumGetir(0, StringTable.bc(-1095331879));
        }

        private void gridViewGelenFaturalar_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                // Negative handles are not data rows, for example the auto filter row enabled in
                // InitializeComponent. A double-click on one does nothing, and no cast is
                // attempted.
                if (gridViewGelenFaturalar.FocusedRowHandle > -1)
                {
                    // FaturaGoruntule closes this wait form just before its dialog opens; the
                    // catch below closes it if the conversion or the viewer fails.
                    BeklemeForm.Goster();
                    Brineria.Data.EDonusumGelen secili = (Brineria.Data.EDonusumGelen)gridViewGelenFaturalar.GetRow(gridViewGelenFaturalar.FocusedRowHandle);
                    FaturaGoruntule(secili);
                }
            }
            catch (System.Exception ex)
            {
                BeklemeForm.Kapat();
                Brineria.Component.GerekliSiniflar.HataUyariGoster.HataGoster(StringTable.bc(-1095332061) + ex.Message, string.Empty);
            }
        }

        private void FaturaGoruntule(Brineria.Data.EDonusumGelen fatura)
        {
            // The PDF is built only from the stored XML and design XML; nothing is fetched from
            // the client here.
            string pdf = FenviVo.EDonusum.YardimciAraclar.XmltoPdf.ConvertXmlToPdf(fatura.BelgeXML, fatura.TasarimXML, fatura.FaturaNumarasi);
            using (FenviVo.EDonusum.frmGoruntulePdf form = new FenviVo.EDonusum.frmGoruntulePdf())
            {
                form.PdfGoster(pdf, fatura.FaturaNumarasi);
                // The wait form must close before ShowDialog, which blocks until the viewer
                // closes; otherwise it would stay up while the invoice is read. The using block
                // disposes the viewer once the dialog returns.
                BeklemeForm.Kapat();
                form.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Managed components are disposed only on an explicit Dispose call; a finalizer call
            // goes straight to the base class.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-style setup: each editor and the grid enter BeginInit before configuration and
        /// EndInit after it, and layout stays suspended until the grid is added. Only eight of the
        /// 21 columns are visible: the date column first, then columns 2 and 4 to 7, the
        /// right-aligned numeric column 8, and the read-only captioned column 18. The numeric
        /// columns use the local sayisalEdit editors, which share one mask string. The view is not
        /// editable, and double-clicks are routed to gridViewGelenFaturalar_DoubleClick.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit sayisalEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit sayisalEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit sayisalEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit sayisalEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            DevExpress.XtraEditors.Repository.RepositoryItemTextEdit sayisalEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit4 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit5 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit6 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit7 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit8 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit9 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit10 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit11 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit12 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit13 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit14 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            repositoryItemTextEdit15 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            gridGelenFaturalar = new Brineria.Component.MyDataGridView();
            gridViewGelenFaturalar = new Brineria.Component.MyGridView();
            gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn15 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn16 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn17 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn18 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn19 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn20 = new DevExpress.XtraGrid.Columns.GridColumn();
            gridColumn21 = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit5).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit6).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit7).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit8).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit9).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit10).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit11).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit12).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit13).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit14).BeginInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit15).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridGelenFaturalar).BeginInit();
            ((System.ComponentModel.ISupportInitialize)gridViewGelenFaturalar).BeginInit();
            ((System.ComponentModel.ISupportInitialize)sayisalEdit1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)sayisalEdit2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)sayisalEdit3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)sayisalEdit4).BeginInit();
            ((System.ComponentModel.ISupportInitialize)sayisalEdit5).BeginInit();
            base.SuspendLayout();
            repositoryItemTextEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit1.Mask.EditMask = StringTable.bc(-1095332076);
            repositoryItemTextEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemTextEdit1.Name = StringTable.bc(-1095332025);
            repositoryItemTextEdit2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit2.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit2.Mask.EditMask = StringTable.bc(-1095332076);
            repositoryItemTextEdit2.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemTextEdit2.Name = StringTable.bc(-1095332186);
            repositoryItemTextEdit3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit3.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit3.Mask.EditMask = StringTable.bc(-1095332076);
            repositoryItemTextEdit3.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemTextEdit3.Name = StringTable.bc(-1095332224);
            repositoryItemTextEdit4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit4.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit4.Mask.EditMask = StringTable.bc(-1095332076);
            repositoryItemTextEdit4.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemTextEdit4.Name = StringTable.bc(-1095332126);
            repositoryItemTextEdit5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit5.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit5.Mask.EditMask = StringTable.bc(-1095332076);
            repositoryItemTextEdit5.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemTextEdit5.Name = StringTable.bc(-1095332148);
            repositoryItemTextEdit6.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit6.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit6.Mask.EditMask = StringTable.bc(-1095332076);
            repositoryItemTextEdit6.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemTextEdit6.Name = StringTable.bc(-1095332306);
            repositoryItemTextEdit7.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit7.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit7.Mask.EditMask = StringTable.bc(-1095332076);
            repositoryItemTextEdit7.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemTextEdit7.Name = StringTable.bc(-1095332344);
            repositoryItemTextEdit8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit8.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit8.Mask.EditMask = StringTable.bc(-1095332076);
            repositoryItemTextEdit8.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemTextEdit8.Name = StringTable.bc(-1095332246);
            repositoryItemTextEdit9.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit9.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit9.Mask.EditMask = StringTable.bc(-1095332076);
            repositoryItemTextEdit9.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemTextEdit9.Name = StringTable.bc(-1095332236);
            repositoryItemTextEdit10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit10.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit10.Mask.EditMask = StringTable.bc(-1095332076);
            repositoryItemTextEdit10.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemTextEdit10.Name = StringTable.bc(-1095332266);
            repositoryItemTextEdit11.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit11.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit11.Mask.EditMask = StringTable.bc(-1095332076);
            repositoryItemTextEdit11.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemTextEdit11.Name = StringTable.bc(-1095333456);
            repositoryItemTextEdit12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit12.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit12.Mask.EditMask = StringTable.bc(-1095332076);
            repositoryItemTextEdit12.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemTextEdit12.Name = StringTable.bc(-1095333485);
            repositoryItemTextEdit13.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit13.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit13.Mask.EditMask = StringTable.bc(-1095332076);
            repositoryItemTextEdit13.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemTextEdit13.Name = StringTable.bc(-1095333390);
            repositoryItemTextEdit14.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit14.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit14.Mask.EditMask = StringTable.bc(-1095332076);
            repositoryItemTextEdit14.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemTextEdit14.Name = StringTable.bc(-1095333411);
            repositoryItemTextEdit15.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit15.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            repositoryItemTextEdit15.Mask.EditMask = StringTable.bc(-1095332076);
            repositoryItemTextEdit15.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            repositoryItemTextEdit15.Name = StringTable.bc(-1095333572);
            gridGelenFaturalar.BelgeAciciMetot = null;
            gridGelenFaturalar.BelgeAcmaOtomatik = false;
            gridGelenFaturalar.Dock = System.Windows.Forms.DockStyle.Fill;
            gridGelenFaturalar.Location = new System.Drawing.Point(0, 0);
            gridGelenFaturalar.MainView = gridViewGelenFaturalar;
            gridGelenFaturalar.Name = StringTable.bc(-1095333601);
            gridGelenFaturalar.Size = new System.Drawing.Size(907, 552);
            gridGelenFaturalar.TabIndex = 3;
            gridGelenFaturalar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { gridViewGelenFaturalar });
            gridViewGelenFaturalar.Appearance.EvenRow.BackColor = System.Drawing.Color.WhiteSmoke;
            gridViewGelenFaturalar.Appearance.EvenRow.ForeColor = System.Drawing.Color.Black;
            gridViewGelenFaturalar.Appearance.EvenRow.Options.UseBackColor = true;
            gridViewGelenFaturalar.Appearance.EvenRow.Options.UseForeColor = true;
            gridViewGelenFaturalar.Appearance.FooterPanel.Font = new System.Drawing.Font(StringTable.bc(-1095328823), 8f, System.Drawing.FontStyle.Bold);
            gridViewGelenFaturalar.Appearance.FooterPanel.Options.UseFont = true;
            gridViewGelenFaturalar.Appearance.HeaderPanel.Font = new System.Drawing.Font(StringTable.bc(-1095328823), 9f, System.Drawing.FontStyle.Bold);
            gridViewGelenFaturalar.Appearance.HeaderPanel.Options.UseFont = true;
            gridViewGelenFaturalar.Appearance.OddRow.BackColor = System.Drawing.Color.Gainsboro;
            gridViewGelenFaturalar.Appearance.OddRow.ForeColor = System.Drawing.Color.Black;
            gridViewGelenFaturalar.Appearance.OddRow.Options.UseBackColor = true;
            gridViewGelenFaturalar.Appearance.OddRow.Options.UseForeColor = true;
            gridViewGelenFaturalar.Appearance.Row.Font = new System.Drawing.Font(StringTable.bc(-1095328823), 8f);
            gridViewGelenFaturalar.Appearance.Row.Options.UseFont = true;
            gridViewGelenFaturalar.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] { gridColumn1, gridColumn2, gridColumn3, gridColumn4, gridColumn5, gridColumn6, gridColumn7, gridColumn8, gridColumn9, gridColumn10, gridColumn11, gridColumn12, gridColumn13, gridColumn14, gridColumn15, gridColumn16, gridColumn17, gridColumn18, gridColumn19, gridColumn20, gridColumn21 });
            gridViewGelenFaturalar.GridControl = gridGelenFaturalar;
            gridViewGelenFaturalar.Name = StringTable.bc(-1095333529);
            gridViewGelenFaturalar.OptionsBehavior.Editable = false;
            gridViewGelenFaturalar.OptionsMenu.EnableColumnMenu = false;
            gridViewGelenFaturalar.OptionsMenu.EnableGroupPanelMenu = false;
            gridViewGelenFaturalar.OptionsNavigation.EnterMoveNextColumn = true;
            gridViewGelenFaturalar.OptionsPrint.AutoWidth = false;
            gridViewGelenFaturalar.OptionsPrint.PrintFooter = false;
            gridViewGelenFaturalar.OptionsPrint.PrintGroupFooter = false;
            gridViewGelenFaturalar.OptionsView.EnableAppearanceEvenRow = true;
            gridViewGelenFaturalar.OptionsView.EnableAppearanceOddRow = true;
            gridViewGelenFaturalar.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            gridViewGelenFaturalar.OptionsView.RowAutoHeight = true;
            gridViewGelenFaturalar.OptionsView.ShowAutoFilterRow = true;
            gridViewGelenFaturalar.OptionsView.ShowFooter = true;
            gridViewGelenFaturalar.OptionsView.ShowGroupPanel = false;
            gridViewGelenFaturalar.StatusBarAciklama = null;
            gridViewGelenFaturalar.StatusBarKisayol = null;
            gridViewGelenFaturalar.StatusBarKisayolAciklama = null;
            gridViewGelenFaturalar.DoubleClick += new System.EventHandler(gridViewGelenFaturalar_DoubleClick);
            gridColumn1.AppearanceCell.Options.UseTextOptions = true;
            gridColumn1.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            sayisalEdit1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            sayisalEdit1.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            sayisalEdit1.Mask.EditMask = StringTable.bc(-1095332076);
            sayisalEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            gridColumn1.ColumnEdit = sayisalEdit1;
            gridColumn1.DisplayFormat.FormatString = StringTable.bc(-1095332076);
            gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn1.FieldName = StringTable.bc(-1095333556);
            gridColumn1.Name = StringTable.bc(-1095333538);
            gridColumn2.FieldName = StringTable.bc(-1095334163);
            gridColumn2.Name = StringTable.bc(-1095333713);
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn3.DisplayFormat.FormatString = StringTable.bc(-1095333705);
            gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn3.FieldName = StringTable.bc(-1095333756);
            gridColumn3.Name = StringTable.bc(-1095333744);
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 0;
            gridColumn4.FieldName = StringTable.bc(-1095333661);
            gridColumn4.Name = StringTable.bc(-1095333645);
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 2;
            gridColumn5.FieldName = StringTable.bc(-1095333690);
            gridColumn5.Name = StringTable.bc(-1095333680);
            gridColumn5.Visible = true;
            gridColumn5.VisibleIndex = 3;
            gridColumn6.FieldName = StringTable.bc(-1095333855);
            gridColumn6.Name = StringTable.bc(-1095333834);
            gridColumn6.Visible = true;
            gridColumn6.VisibleIndex = 4;
            gridColumn7.FieldName = StringTable.bc(-1095333862);
            gridColumn7.Name = StringTable.bc(-1095333783);
            gridColumn7.Visible = true;
            gridColumn7.VisibleIndex = 5;
            gridColumn8.AppearanceCell.Options.UseTextOptions = true;
            gridColumn8.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            sayisalEdit2.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            sayisalEdit2.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            sayisalEdit2.Mask.EditMask = StringTable.bc(-1095332076);
            sayisalEdit2.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            gridColumn8.ColumnEdit = sayisalEdit2;
            gridColumn8.DisplayFormat.FormatString = StringTable.bc(-1095332076);
            gridColumn8.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn8.FieldName = StringTable.bc(-1095333773);
            gridColumn8.Name = StringTable.bc(-1095333809);
            gridColumn8.Visible = true;
            gridColumn8.VisibleIndex = 6;
            gridColumn9.FieldName = StringTable.bc(-1095333794);
            gridColumn9.Name = StringTable.bc(-1095332945);
            gridColumn10.DisplayFormat.FormatString = StringTable.bc(-1095333705);
            gridColumn10.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn10.FieldName = StringTable.bc(-1095332941);
            gridColumn10.Name = StringTable.bc(-1095332992);
            gridColumn11.FieldName = StringTable.bc(-1095332972);
            gridColumn11.Name = StringTable.bc(-1095332872);
            gridColumn12.AppearanceCell.Options.UseTextOptions = true;
            gridColumn12.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            sayisalEdit3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            sayisalEdit3.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            sayisalEdit3.Mask.EditMask = StringTable.bc(-1095332076);
            sayisalEdit3.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            gridColumn12.ColumnEdit = sayisalEdit3;
            gridColumn12.DisplayFormat.FormatString = StringTable.bc(-1095332076);
            gridColumn12.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn12.FieldName = StringTable.bc(-1095332925);
            gridColumn12.Name = StringTable.bc(-1095332900);
            gridColumn13.FieldName = StringTable.bc(-1095333076);
            gridColumn13.Name = StringTable.bc(-1095333061);
            gridColumn14.FieldName = StringTable.bc(-1095333067);
            gridColumn14.Name = StringTable.bc(-1095333113);
            gridColumn15.FieldName = StringTable.bc(-1095333100);
            gridColumn15.Name = StringTable.bc(-1095333018);
            gridColumn16.FieldName = StringTable.bc(-1095333001);
            gridColumn16.Name = StringTable.bc(-1095333050);
            gridColumn17.FieldName = StringTable.bc(-1095333036);
            gridColumn17.Name = StringTable.bc(-1095333211);
            gridColumn18.Caption = StringTable.bc(-1095333239);
            gridColumn18.FieldName = StringTable.bc(-1095333243);
            gridColumn18.Name = StringTable.bc(-1095333225);
            gridColumn18.OptionsColumn.ReadOnly = true;
            gridColumn18.Visible = true;
            gridColumn18.VisibleIndex = 7;
            gridColumn19.AppearanceCell.Options.UseTextOptions = true;
            gridColumn19.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            sayisalEdit4.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            sayisalEdit4.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            sayisalEdit4.Mask.EditMask = StringTable.bc(-1095332076);
            sayisalEdit4.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            gridColumn19.ColumnEdit = sayisalEdit4;
            gridColumn19.DisplayFormat.FormatString = StringTable.bc(-1095332076);
            gridColumn19.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn19.FieldName = StringTable.bc(-1095334954);
            gridColumn19.Name = StringTable.bc(-1095333148);
            gridColumn20.DisplayFormat.FormatString = StringTable.bc(-1095333705);
            gridColumn20.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn20.FieldName = StringTable.bc(-1095333136);
            gridColumn20.Name = StringTable.bc(-1095333158);
            gridColumn21.AppearanceCell.Options.UseTextOptions = true;
            gridColumn21.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            sayisalEdit5.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            sayisalEdit5.EditFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            sayisalEdit5.Mask.EditMask = StringTable.bc(-1095332076);
            sayisalEdit5.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            gridColumn21.ColumnEdit = sayisalEdit5;
            gridColumn21.DisplayFormat.FormatString = StringTable.bc(-1095332076);
            gridColumn21.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn21.FieldName = StringTable.bc(-1095333239);
            gridColumn21.Name = StringTable.bc(-1095333341);
            base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(gridGelenFaturalar);
            base.Name = StringTable.bc(-1095333326);
            base.Size = new System.Drawing.Size(907, 552);
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit2).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit3).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit4).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit5).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit6).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit7).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit8).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit9).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit10).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit11).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit12).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit13).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit14).EndInit();
            ((System.ComponentModel.ISupportInitialize)repositoryItemTextEdit15).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridGelenFaturalar).EndInit();
            ((System.ComponentModel.ISupportInitialize)gridViewGelenFaturalar).EndInit();
            ((System.ComponentModel.ISupportInitialize)sayisalEdit1).EndInit();
            ((System.ComponentModel.ISupportInitialize)sayisalEdit2).EndInit();
            ((System.ComponentModel.ISupportInitialize)sayisalEdit3).EndInit();
            ((System.ComponentModel.ISupportInitialize)sayisalEdit4).EndInit();
            ((System.ComponentModel.ISupportInitialize)sayisalEdit5).EndInit();
            base.ResumeLayout(false);
        }
    }
}
