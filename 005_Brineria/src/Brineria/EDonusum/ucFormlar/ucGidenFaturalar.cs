/*
 * Lists a firm's outgoing invoices in a grid, refreshes a chosen invoice's electronic status from
 * the remote service, and shows an invoice as a PDF. GidenFaturalariListele loads invoices of the
 * current firm whose Durum is 1 and whose EDurum is above 999. The context-menu status check
 * writes the service's answer back to the database and then reloads the list. A double-click
 * builds document data into the belgeBilgi field, converts it to a UBL Invoice, serializes that to
 * XML and renders it with an XSLT template.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Newtonsoft.Json;
using Brineria.Data;
using Brineria.EDonusum.YardimciAraclar;
using FenviVo.EDonusum;
using FenviVo.EDonusum.YardimciAraclar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using DevExpress.XtraGrid.Columns;
using DevExpress.Utils;

namespace Brineria.EDonusum.ucFormlar
{
    public class ucGidenFaturalar : ucBase
    {
        /// <summary>
        /// Set by Fatura_DoubleClick and read by FaturaGoruntule for the PDF's invoice number, so
        /// FaturaGoruntule depends on a double-click running first.
        /// </summary>
        Brineria.Data.BelgeBilgi belgeBilgi;
        EDonusumIstemci istemci;
        
        /// <summary>
        /// InitializeComponent must run before the menu items are added, because it creates
        /// gridGidenFaturalar.
        /// </summary>
        public ucGidenFaturalar(EDonusumIstemci eDonusumIstemci)
        {
            this.InitializeComponent();
            
            this.gridGidenFaturalar.contextMenu.Items.Add(new ToolStripSeparator());
            this.gridGidenFaturalar.contextMenu.Items.Add(new ToolStripMenuItem("Fatura Durum Kontrol", null, new EventHandler(this.FaturaDurumKontrol)));
            
            this.istemci = eDonusumIstemci;
        }
        private void FaturaDurumKontrol(object sender, EventArgs e)
        {
            // A negative handle means no data row is focused, so there is no invoice to query.
            if (this.dgvgidenfaturalar.FocusedRowHandle < 0)
            {
                return;
            }
            Brineria.Data.Fatura seciliFatura = (Brineria.Data.Fatura)this.dgvgidenfaturalar.GetRow(this.dgvgidenfaturalar.FocusedRowHandle);
            var sonuc = this.istemci.Fatura.FaturaKontrolETTN(seciliFatura.ETTN);
            // If the query fails, nothing is written and the list is not reloaded.
            if (sonuc.succeed)
            {
                // Any positive envelope code is stored together with the returned document number.
                // For example, 1300 keeps the row in the list after reload, but 500 is also stored
                // and drops the row, because the list filter needs EDurum above 999.
                if (sonuc.data.envelopeStatusCode > 0)
                {
                    BrineriaRepo.Fatura.UpdateColumns(f => f.ID == seciliFatura.ID, f => new Brineria.Data.Fatura
                    {
                        EDurum = sonuc.data.envelopeStatusCode,
                        EFaturaNumarasi = sonuc.data.docNo
                    });
                }
                else
                {
                    // A zero or negative code resets EDurum to 0, which drops the invoice from the
                    // list on the next reload.
                    BrineriaRepo.Fatura.UpdateColumns(f => f.ID == seciliFatura.ID, f => new Brineria.Data.Fatura
                    {
                        EDurum = 0
                    });
                }
                this.GidenFaturalariListele();
            }
        }
        public void GidenFaturalariListele()
        {
            // The list is a one-time snapshot, so status changes appear only after this method
            // runs again.
            List<Brineria.Data.Fatura> liste = BrineriaRepo.Fatura.Where(f => f.FirmaID == ucBase.Genel.Firma.ID && f.Durum == 1 && f.EDurum > 999).ToList();
            this.gridGidenFaturalar.DataSource = liste;
            this.gridGidenFaturalar.GorunumGetir(0, "Giden Fatura Durumları");
        }
        private void Fatura_DoubleClick(object sender, EventArgs e)
        {
            if (this.dgvgidenfaturalar.FocusedRowHandle > -1)
            {
                Brineria.Data.Fatura seciliFatura = (Brineria.Data.Fatura)this.dgvgidenfaturalar.GetRow(this.dgvgidenfaturalar.FocusedRowHandle);
                this.belgeBilgi = BelgeAraclari.SeciliBelgeDoldur(seciliFatura);
                // Each double-click replaces belgeBilgi for the focused row before the view is
                // built.
                Brineria.EDonusum.Modeller.Invoice eFatura = BelgeToInvoice.Cevir(this.belgeBilgi, ucBase.Genel);
                this.FaturaGoruntule(eFatura);
            }
        }
        private void FaturaGoruntule(Brineria.EDonusum.Modeller.Invoice eFatura)
        {
            string tasarimYolu = Path.Combine(new string[]
            {
                Environment.CurrentDirectory,
                "EDonusum",
                "ciktitasarimi",
                "output",
                "standard2.xslt"
            });
            // Without the template, no XML or PDF is produced and only the missing path is
            // reported.
            if (!File.Exists(tasarimYolu))
            {
                MessageBox.Show(tasarimYolu + " Dosyası Bulunamadı.");
                return;
            }
            string tasarim = File.ReadAllText(tasarimYolu, Encoding.UTF8);
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(Brineria.EDonusum.Modeller.Invoice));
            XmlSerializerNamespaces xmlSerializerNamespaces = new XmlSerializerNamespaces();
            // The empty prefix makes the Invoice-2 namespace the default, so root elements are
            // written without a prefix, while cac and cbc elements get their prefixes.
            xmlSerializerNamespaces.Add(string.Empty, "urn:oasis:names:specification:ubl:schema:xsd:Invoice-2");
            xmlSerializerNamespaces.Add("cac", Modeller.UBLNs.CAC);
            xmlSerializerNamespaces.Add("cbc", Modeller.UBLNs.CBC);
            xmlSerializerNamespaces.Add("ccts", "urn:un:unece:uncefact:documentation:2");
            xmlSerializerNamespaces.Add("ds", "http://www.w3.org/2000/09/xmldsig#");
            xmlSerializerNamespaces.Add("qdt", "urn:oasis:names:specification:ubl:schema:xsd:QualifiedDatatypes-2");
            XmlWriterSettings settings = new XmlWriterSettings
            {
                Indent = true,
                Encoding = new UTF8Encoding(false),
                OmitXmlDeclaration = false
            };
            string xml;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(memoryStream, settings))
                {
                    xmlSerializer.Serialize(xmlWriter, eFatura, xmlSerializerNamespaces);
                    xmlWriter.Flush();
                }
                // The bytes are read only after the inner using has disposed the writer, so all
                // output is already flushed into the stream.
                xml = Encoding.UTF8.GetString(memoryStream.ToArray());
            }
            File.WriteAllText("1122.xml", xml, Encoding.UTF8);
            string pdf = XmltoPdf.ConvertXsltXmlToPdf(xml, tasarim, this.belgeBilgi.fatura.FaturaNumarasi);
            using (frmGoruntulePdf frmGoruntulePdf = new frmGoruntulePdf())
            {
                // eFatura.ID must have a value, or .Value throws InvalidOperationException.
                frmGoruntulePdf.PdfGoster(pdf, eFatura.ID.Value);
                BeklemeForm.Kapat();
                frmGoruntulePdf.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it stays null and only the base
            // dispose runs.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the grid, its main view, the columns and the numeric text editors between
        /// BeginInit and EndInit calls, so property changes are applied as one batch. Only seven
        /// columns are made visible, at indexes 0 to 6. The rest stay bound to fields but hidden.
        /// Double-clicking a row is wired to Fatura_DoubleClick here.
        /// </summary>
        private void InitializeComponent()
        {
            this.cwurp_docno = new RepositoryItemTextEdit();
            this.cwurp_airnames = new RepositoryItemTextEdit();
            this.cwurp_profid = new RepositoryItemTextEdit();
            this.cwurp_status = new RepositoryItemTextEdit();
            this.cwurp_uuid = new RepositoryItemTextEdit();
            this.cwurp_ettn = new RepositoryItemTextEdit();
            this.cwurp_totalamount = new RepositoryItemTextEdit();
            this.cwurp_payableamount = new RepositoryItemTextEdit();
            this.cwurp_invtype = new RepositoryItemTextEdit();
            this.cwurp_cari = new RepositoryItemTextEdit();
            this.cwurp_docdate = new RepositoryItemTextEdit();
            this.cwurp_customeralias = new RepositoryItemTextEdit();
            this.cwurp_tax = new RepositoryItemTextEdit();
            this.cwurp_senderfirmname = new RepositoryItemTextEdit();
            this.cwurp_direction = new RepositoryItemTextEdit();
            this.gridGidenFaturalar = new Brineria.Component.MyDataGridView();
            this.dgvgidenfaturalar = new Brineria.Component.MyGridView();
            this.ursaliindex = new GridColumn();
            this.urf_docno = new GridColumn();
            this.ustfaturano = new GridColumn();
            this.urf_airnames = new GridColumn();
            this.urgelensahoindex = new GridColumn();
            this.urgelensahsiparisno = new GridColumn();
            this.urf_profid = new GridColumn();
            this.urf_status = new GridColumn();
            this.urf_uuid = new GridColumn();
            this.urf_ettn = new GridColumn();
            this.urf_totalamount = new GridColumn();
            this.urf_payableamount = new GridColumn();
            this.urf_invtype = new GridColumn();
            this.urf_cari = new GridColumn();
            this.urf_docdate = new GridColumn();
            this.urg_date = new GridColumn();
            this.urf_customeralias = new GridColumn();
            this.urf_tax = new GridColumn();
            this.urf_senderfirmname = new GridColumn();
            this.urf_direction = new GridColumn();
            this.urf_senderid = new GridColumn();
            this.urf_senderfirmadress = new GridColumn();
            this.urf_recieverfirmname = new GridColumn();
            this.uermaileposta = new GridColumn();
            this.urf_recieverfirmcity = new GridColumn();
            this.urf_recieverfirmcounty = new GridColumn();
            this.urf_recieverfirmmail = new GridColumn();
            this.urrm_date = new GridColumn();
            this.uermisafir = new GridColumn();
            this.urf_recieverfirmtaxoffice = new GridColumn();
            this.urf_recieverfirmpkstkullanici = new GridColumn();
            this.urf_recieverfirmpkstsifre = new GridColumn();
            this.dgv_e_tarih = new GridColumn();
            this.dgv_e_saat = new GridColumn();
            this.urf_recieverfirmtaxno = new GridColumn();
            this.urf_recieverfirmadress = new GridColumn();
            this.urf_issuedate = new GridColumn();
            this.urf_issuehour = new GridColumn();
            this.urf_recievertaxno = new GridColumn();
            ((ISupportInitialize)this.cwurp_docno).BeginInit();
            ((ISupportInitialize)this.cwurp_airnames).BeginInit();
            ((ISupportInitialize)this.cwurp_profid).BeginInit();
            ((ISupportInitialize)this.cwurp_status).BeginInit();
            ((ISupportInitialize)this.cwurp_uuid).BeginInit();
            ((ISupportInitialize)this.cwurp_ettn).BeginInit();
            ((ISupportInitialize)this.cwurp_totalamount).BeginInit();
            ((ISupportInitialize)this.cwurp_payableamount).BeginInit();
            ((ISupportInitialize)this.cwurp_invtype).BeginInit();
            ((ISupportInitialize)this.cwurp_cari).BeginInit();
            ((ISupportInitialize)this.cwurp_docdate).BeginInit();
            ((ISupportInitialize)this.cwurp_customeralias).BeginInit();
            ((ISupportInitialize)this.cwurp_tax).BeginInit();
            ((ISupportInitialize)this.cwurp_senderfirmname).BeginInit();
            ((ISupportInitialize)this.cwurp_direction).BeginInit();
            ((ISupportInitialize)this.gridGidenFaturalar).BeginInit();
            ((ISupportInitialize)this.dgvgidenfaturalar).BeginInit();
            this.SuspendLayout();
            // 
            // cwurp_docno
            // 
            this.cwurp_docno.DisplayFormat.FormatType = FormatType.Numeric;
            this.cwurp_docno.EditFormat.FormatType = FormatType.Numeric;
            this.cwurp_docno.Mask.EditMask = StringTable.bc(-1095332076);
            this.cwurp_docno.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.cwurp_docno.Name = StringTable.bc(-1095332025);
            // 
            // cwurp_airnames
            // 
            this.cwurp_airnames.DisplayFormat.FormatType = FormatType.Numeric;
            this.cwurp_airnames.EditFormat.FormatType = FormatType.Numeric;
            this.cwurp_airnames.Mask.EditMask = StringTable.bc(-1095332076);
            this.cwurp_airnames.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.cwurp_airnames.Name = StringTable.bc(-1095332186);
            // 
            // cwurp_profid
            // 
            this.cwurp_profid.DisplayFormat.FormatType = FormatType.Numeric;
            this.cwurp_profid.EditFormat.FormatType = FormatType.Numeric;
            this.cwurp_profid.Mask.EditMask = StringTable.bc(-1095332076);
            this.cwurp_profid.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.cwurp_profid.Name = StringTable.bc(-1095332224);
            // 
            // cwurp_status
            // 
            this.cwurp_status.DisplayFormat.FormatType = FormatType.Numeric;
            this.cwurp_status.EditFormat.FormatType = FormatType.Numeric;
            this.cwurp_status.Mask.EditMask = StringTable.bc(-1095332076);
            this.cwurp_status.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.cwurp_status.Name = StringTable.bc(-1095332126);
            // 
            // cwurp_uuid
            // 
            this.cwurp_uuid.DisplayFormat.FormatType = FormatType.Numeric;
            this.cwurp_uuid.EditFormat.FormatType = FormatType.Numeric;
            this.cwurp_uuid.Mask.EditMask = StringTable.bc(-1095332076);
            this.cwurp_uuid.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.cwurp_uuid.Name = StringTable.bc(-1095332148);
            // 
            // cwurp_ettn
            // 
            this.cwurp_ettn.DisplayFormat.FormatType = FormatType.Numeric;
            this.cwurp_ettn.EditFormat.FormatType = FormatType.Numeric;
            this.cwurp_ettn.Mask.EditMask = StringTable.bc(-1095332076);
            this.cwurp_ettn.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.cwurp_ettn.Name = StringTable.bc(-1095332306);
            // 
            // cwurp_totalamount
            // 
            this.cwurp_totalamount.DisplayFormat.FormatType = FormatType.Numeric;
            this.cwurp_totalamount.EditFormat.FormatType = FormatType.Numeric;
            this.cwurp_totalamount.Mask.EditMask = StringTable.bc(-1095332076);
            this.cwurp_totalamount.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.cwurp_totalamount.Name = StringTable.bc(-1095332344);
            // 
            // cwurp_payableamount
            // 
            this.cwurp_payableamount.DisplayFormat.FormatType = FormatType.Numeric;
            this.cwurp_payableamount.EditFormat.FormatType = FormatType.Numeric;
            this.cwurp_payableamount.Mask.EditMask = StringTable.bc(-1095332076);
            this.cwurp_payableamount.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.cwurp_payableamount.Name = StringTable.bc(-1095332246);
            // 
            // cwurp_invtype
            // 
            this.cwurp_invtype.DisplayFormat.FormatType = FormatType.Numeric;
            this.cwurp_invtype.EditFormat.FormatType = FormatType.Numeric;
            this.cwurp_invtype.Mask.EditMask = StringTable.bc(-1095332076);
            this.cwurp_invtype.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.cwurp_invtype.Name = StringTable.bc(-1095332236);
            // 
            // cwurp_cari
            // 
            this.cwurp_cari.DisplayFormat.FormatType = FormatType.Numeric;
            this.cwurp_cari.EditFormat.FormatType = FormatType.Numeric;
            this.cwurp_cari.Mask.EditMask = StringTable.bc(-1095332076);
            this.cwurp_cari.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.cwurp_cari.Name = StringTable.bc(-1095332266);
            // 
            // cwurp_docdate
            // 
            this.cwurp_docdate.DisplayFormat.FormatType = FormatType.Numeric;
            this.cwurp_docdate.EditFormat.FormatType = FormatType.Numeric;
            this.cwurp_docdate.Mask.EditMask = StringTable.bc(-1095332076);
            this.cwurp_docdate.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.cwurp_docdate.Name = StringTable.bc(-1095333456);
            // 
            // cwurp_customeralias
            // 
            this.cwurp_customeralias.DisplayFormat.FormatType = FormatType.Numeric;
            this.cwurp_customeralias.EditFormat.FormatType = FormatType.Numeric;
            this.cwurp_customeralias.Mask.EditMask = StringTable.bc(-1095332076);
            this.cwurp_customeralias.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.cwurp_customeralias.Name = StringTable.bc(-1095333485);
            // 
            // cwurp_tax
            // 
            this.cwurp_tax.DisplayFormat.FormatType = FormatType.Numeric;
            this.cwurp_tax.EditFormat.FormatType = FormatType.Numeric;
            this.cwurp_tax.Mask.EditMask = StringTable.bc(-1095332076);
            this.cwurp_tax.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.cwurp_tax.Name = StringTable.bc(-1095333390);
            // 
            // cwurp_senderfirmname
            // 
            this.cwurp_senderfirmname.DisplayFormat.FormatType = FormatType.Numeric;
            this.cwurp_senderfirmname.EditFormat.FormatType = FormatType.Numeric;
            this.cwurp_senderfirmname.Mask.EditMask = StringTable.bc(-1095332076);
            this.cwurp_senderfirmname.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.cwurp_senderfirmname.Name = StringTable.bc(-1095333411);
            // 
            // cwurp_direction
            // 
            this.cwurp_direction.DisplayFormat.FormatType = FormatType.Numeric;
            this.cwurp_direction.EditFormat.FormatType = FormatType.Numeric;
            this.cwurp_direction.Mask.EditMask = StringTable.bc(-1095332076);
            this.cwurp_direction.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            this.cwurp_direction.Name = StringTable.bc(-1095333572);
            // 
            // gridGidenFaturalar
            // 
            this.gridGidenFaturalar.BelgeAciciMetot = null;
            this.gridGidenFaturalar.BelgeAcmaOtomatik = false;
            this.gridGidenFaturalar.Dock = DockStyle.Fill;
            this.gridGidenFaturalar.Location = new System.Drawing.Point(0, 0);
            this.gridGidenFaturalar.MainView = this.dgvgidenfaturalar;
            this.gridGidenFaturalar.Name = StringTable.bc(-1095321653);
            this.gridGidenFaturalar.Size = new System.Drawing.Size(907, 552);
            this.gridGidenFaturalar.TabIndex = 3;
            this.gridGidenFaturalar.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.dgvgidenfaturalar });
            // 
            // dgvgidenfaturalar
            // 
            this.dgvgidenfaturalar.Appearance.EvenRow.BackColor = System.Drawing.Color.WhiteSmoke;
            this.dgvgidenfaturalar.Appearance.EvenRow.Options.UseBackColor = true;
            this.dgvgidenfaturalar.Appearance.FooterPanel.Font = new System.Drawing.Font(StringTable.bc(-1095328823), 8f, FontStyle.Bold);
            this.dgvgidenfaturalar.Appearance.FooterPanel.Options.UseFont = true;
            this.dgvgidenfaturalar.Appearance.HeaderPanel.Font = new System.Drawing.Font(StringTable.bc(-1095328823), 9f, FontStyle.Bold);
            this.dgvgidenfaturalar.Appearance.HeaderPanel.Options.UseFont = true;
            this.dgvgidenfaturalar.Appearance.OddRow.BackColor = System.Drawing.Color.Gainsboro;
            this.dgvgidenfaturalar.Appearance.OddRow.Options.UseBackColor = true;
            this.dgvgidenfaturalar.Appearance.Row.Font = new System.Drawing.Font(StringTable.bc(-1095328823), 8f);
            this.dgvgidenfaturalar.Appearance.Row.Options.UseFont = true;
            this.dgvgidenfaturalar.Columns.AddRange(new GridColumn[]
            {
                this.ursaliindex,
                this.urf_docno,
                this.ustfaturano,
                this.urf_airnames,
                this.urgelensahoindex,
                this.urgelensahsiparisno,
                this.urf_profid,
                this.urf_status,
                this.urf_uuid,
                this.urf_ettn,
                this.urf_totalamount,
                this.urf_payableamount,
                this.urf_invtype,
                this.urf_cari,
                this.urf_docdate,
                this.urg_date,
                this.urf_customeralias,
                this.urf_tax,
                this.urf_senderfirmname,
                this.urf_direction,
                this.urf_senderid,
                this.urf_senderfirmadress,
                this.urf_recieverfirmname,
                this.uermaileposta,
                this.urf_recieverfirmcity,
                this.urf_recieverfirmcounty,
                this.urf_recieverfirmmail,
                this.urrm_date,
                this.uermisafir,
                this.urf_recieverfirmtaxoffice,
                this.urf_recieverfirmpkstkullanici,
                this.urf_recieverfirmpkstsifre,
                this.dgv_e_tarih,
                this.dgv_e_saat,
                this.urf_recieverfirmtaxno,
                this.urf_recieverfirmadress,
                this.urf_issuedate,
                this.urf_issuehour,
                this.urf_recievertaxno
            });
            this.dgvgidenfaturalar.GridControl = this.gridGidenFaturalar;
            this.dgvgidenfaturalar.Name = StringTable.bc(-1095321645);
            this.dgvgidenfaturalar.OptionsBehavior.Editable = false;
            this.dgvgidenfaturalar.OptionsMenu.EnableColumnMenu = false;
            this.dgvgidenfaturalar.OptionsMenu.EnableGroupPanelMenu = false;
            this.dgvgidenfaturalar.OptionsNavigation.EnterMoveNextColumn = true;
            this.dgvgidenfaturalar.OptionsPrint.AutoWidth = false;
            this.dgvgidenfaturalar.OptionsPrint.PrintFooter = false;
            this.dgvgidenfaturalar.OptionsPrint.PrintGroupFooter = false;
            this.dgvgidenfaturalar.OptionsView.EnableAppearanceEvenRow = true;
            this.dgvgidenfaturalar.OptionsView.EnableAppearanceOddRow = true;
            this.dgvgidenfaturalar.OptionsView.HeaderFilterButtonShowMode = DevExpress.XtraEditors.Controls.FilterButtonShowMode.Button;
            this.dgvgidenfaturalar.OptionsView.RowAutoHeight = true;
            this.dgvgidenfaturalar.OptionsView.ShowAutoFilterRow = true;
            this.dgvgidenfaturalar.OptionsView.ShowFooter = true;
            this.dgvgidenfaturalar.OptionsView.ShowGroupPanel = false;
            this.dgvgidenfaturalar.StatusBarAciklama = null;
            this.dgvgidenfaturalar.StatusBarKisayol = null;
            this.dgvgidenfaturalar.StatusBarKisayolAciklama = null;
            this.dgvgidenfaturalar.DoubleClick += new EventHandler(this.Fatura_DoubleClick);
            // 
            // ursaliindex
            // 
            this.ursaliindex.AppearanceCell.Options.UseTextOptions = true;
            this.ursaliindex.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.ursaliindex.ColumnEdit = this.cwurp_docno;
            this.ursaliindex.DisplayFormat.FormatString = StringTable.bc(-1095332076);
            this.ursaliindex.DisplayFormat.FormatType = FormatType.Numeric;
            this.ursaliindex.FieldName = StringTable.bc(-1095333556);
            this.ursaliindex.Name = StringTable.bc(-1095333538);
            // 
            // urf_docno
            // 
            this.urf_docno.AppearanceCell.Options.UseTextOptions = true;
            this.urf_docno.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.urf_docno.ColumnEdit = this.cwurp_airnames;
            this.urf_docno.DisplayFormat.FormatString = StringTable.bc(-1095332076);
            this.urf_docno.DisplayFormat.FormatType = FormatType.Numeric;
            this.urf_docno.FieldName = StringTable.bc(-1095321800);
            this.urf_docno.Name = StringTable.bc(-1095321803);
            // 
            // ustfaturano
            // 
            this.ustfaturano.AppearanceCell.Options.UseTextOptions = true;
            this.ustfaturano.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.ustfaturano.ColumnEdit = this.cwurp_profid;
            this.ustfaturano.DisplayFormat.FormatString = StringTable.bc(-1095332076);
            this.ustfaturano.DisplayFormat.FormatType = FormatType.Numeric;
            this.ustfaturano.FieldName = StringTable.bc(-1095321851);
            this.ustfaturano.Name = StringTable.bc(-1095321834);
            // 
            // urf_airnames
            // 
            this.urf_airnames.AppearanceCell.Options.UseTextOptions = true;
            this.urf_airnames.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.urf_airnames.ColumnEdit = this.cwurp_status;
            this.urf_airnames.DisplayFormat.FormatString = StringTable.bc(-1095332076);
            this.urf_airnames.DisplayFormat.FormatType = FormatType.Numeric;
            this.urf_airnames.FieldName = StringTable.bc(-1095321754);
            this.urf_airnames.Name = StringTable.bc(-1095321740);
            // 
            // urgelensahoindex
            // 
            this.urgelensahoindex.AppearanceCell.Options.UseTextOptions = true;
            this.urgelensahoindex.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.urgelensahoindex.ColumnEdit = this.cwurp_uuid;
            this.urgelensahoindex.DisplayFormat.FormatString = StringTable.bc(-1095332076);
            this.urgelensahoindex.DisplayFormat.FormatType = FormatType.Numeric;
            this.urgelensahoindex.FieldName = StringTable.bc(-1095321767);
            this.urgelensahoindex.Name = StringTable.bc(-1095321942);
            // 
            // urgelensahsiparisno
            // 
            this.urgelensahsiparisno.FieldName = StringTable.bc(-1095321926);
            this.urgelensahsiparisno.Name = StringTable.bc(-1095321932);
            this.urgelensahsiparisno.Visible = true;
            this.urgelensahsiparisno.VisibleIndex = 0;
            this.urgelensahsiparisno.Width = 183;
            // 
            // urf_profid
            // 
            this.urf_profid.FieldName = StringTable.bc(-1095321979);
            this.urf_profid.Name = StringTable.bc(-1095321968);
            this.urf_profid.Visible = true;
            this.urf_profid.VisibleIndex = 2;
            this.urf_profid.Width = 84;
            // 
            // urf_status
            // 
            this.urf_status.FieldName = StringTable.bc(-1095321886);
            this.urf_status.Name = StringTable.bc(-1095321863);
            // 
            // urf_uuid
            // 
            this.urf_uuid.FieldName = StringTable.bc(-1095321909);
            this.urf_uuid.Name = StringTable.bc(-1095321894);
            // 
            // urf_ettn
            // 
            this.urf_ettn.FieldName = StringTable.bc(-1095322072);
            this.urf_ettn.Name = StringTable.bc(-1095322053);
            // 
            // urf_totalamount
            // 
            this.urf_totalamount.DisplayFormat.FormatString = StringTable.bc(-1095333705);
            this.urf_totalamount.DisplayFormat.FormatType = FormatType.DateTime;
            this.urf_totalamount.FieldName = StringTable.bc(-1095322103);
            this.urf_totalamount.Name = StringTable.bc(-1095322087);
            // 
            // urf_payableamount
            // 
            this.urf_payableamount.DisplayFormat.FormatString = StringTable.bc(-1095333705);
            this.urf_payableamount.DisplayFormat.FormatType = FormatType.DateTime;
            this.urf_payableamount.FieldName = StringTable.bc(-1095333756);
            this.urf_payableamount.Name = StringTable.bc(-1095333744);
            this.urf_payableamount.Visible = true;
            this.urf_payableamount.VisibleIndex = 3;
            this.urf_payableamount.Width = 76;
            // 
            // urf_invtype
            // 
            this.urf_invtype.FieldName = StringTable.bc(-1095322004);
            this.urf_invtype.Name = StringTable.bc(-1095321989);
            // 
            // urf_cari
            // 
            this.urf_cari.FieldName = StringTable.bc(-1095334163);
            this.urf_cari.Name = StringTable.bc(-1095333713);
            this.urf_cari.Visible = true;
            this.urf_cari.VisibleIndex = 4;
            this.urf_cari.Width = 120;
            // 
            // urf_docdate
            // 
            this.urf_docdate.FieldName = StringTable.bc(-1095321995);
            this.urf_docdate.Name = StringTable.bc(-1095322021);
            // 
            // urg_date
            // 
            this.urg_date.AppearanceCell.Options.UseTextOptions = true;
            this.urg_date.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.urg_date.ColumnEdit = this.cwurp_ettn;
            this.urg_date.DisplayFormat.FormatString = StringTable.bc(-1095332076);
            this.urg_date.DisplayFormat.FormatType = FormatType.Numeric;
            this.urg_date.FieldName = StringTable.bc(-1095323220);
            this.urg_date.Name = StringTable.bc(-1095323204);
            // 
            // urf_customeralias
            // 
            this.urf_customeralias.AppearanceCell.Options.UseTextOptions = true;
            this.urf_customeralias.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.urf_customeralias.ColumnEdit = this.cwurp_totalamount;
            this.urf_customeralias.DisplayFormat.FormatString = StringTable.bc(-1095332076);
            this.urf_customeralias.DisplayFormat.FormatType = FormatType.Numeric;
            this.urf_customeralias.FieldName = StringTable.bc(-1095333773);
            this.urf_customeralias.Name = StringTable.bc(-1095333809);
            // 
            // urf_tax
            // 
            this.urf_tax.AppearanceCell.Options.UseTextOptions = true;
            this.urf_tax.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.urf_tax.ColumnEdit = this.cwurp_payableamount;
            this.urf_tax.DisplayFormat.FormatString = StringTable.bc(-1095332076);
            this.urf_tax.DisplayFormat.FormatType = FormatType.Numeric;
            this.urf_tax.FieldName = StringTable.bc(-1095323261);
            this.urf_tax.Name = StringTable.bc(-1095323242);
            // 
            // urf_senderfirmname
            // 
            this.urf_senderfirmname.AppearanceCell.Options.UseTextOptions = true;
            this.urf_senderfirmname.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.urf_senderfirmname.ColumnEdit = this.cwurp_invtype;
            this.urf_senderfirmname.DisplayFormat.FormatString = StringTable.bc(-1095332076);
            this.urf_senderfirmname.DisplayFormat.FormatType = FormatType.Numeric;
            this.urf_senderfirmname.FieldName = StringTable.bc(-1095323144);
            this.urf_senderfirmname.Name = StringTable.bc(-1095323189);
            // 
            // urf_direction
            // 
            this.urf_direction.AppearanceCell.Options.UseTextOptions = true;
            this.urf_direction.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.urf_direction.ColumnEdit = this.cwurp_cari;
            this.urf_direction.DisplayFormat.FormatString = StringTable.bc(-1095332076);
            this.urf_direction.DisplayFormat.FormatType = FormatType.Numeric;
            this.urf_direction.FieldName = StringTable.bc(-1095323175);
            this.urf_direction.Name = StringTable.bc(-1095323352);
            // 
            // urf_senderid
            // 
            this.urf_senderid.AppearanceCell.Options.UseTextOptions = true;
            this.urf_senderid.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.urf_senderid.ColumnEdit = this.cwurp_docdate;
            this.urf_senderid.DisplayFormat.FormatString = StringTable.bc(-1095332076);
            this.urf_senderid.DisplayFormat.FormatType = FormatType.Numeric;
            this.urf_senderid.FieldName = StringTable.bc(-1095323330);
            this.urf_senderid.Name = StringTable.bc(-1095323380);
            this.urf_senderid.Visible = true;
            this.urf_senderid.VisibleIndex = 5;
            this.urf_senderid.Width = 215;
            // 
            // urf_senderfirmadress
            // 
            this.urf_senderfirmadress.FieldName = StringTable.bc(-1095333661);
            this.urf_senderfirmadress.Name = StringTable.bc(-1095333645);
            this.urf_senderfirmadress.Visible = true;
            this.urf_senderfirmadress.VisibleIndex = 1;
            this.urf_senderfirmadress.Width = 90;
            // 
            // urf_recieverfirmname
            // 
            this.urf_recieverfirmname.FieldName = StringTable.bc(-1095323375);
            this.urf_recieverfirmname.Name = StringTable.bc(-1095323289);
            // 
            // uermaileposta
            // 
            this.uermaileposta.FieldName = StringTable.bc(-1095323320);
            this.uermaileposta.Name = StringTable.bc(-1095323303);
            // 
            // urf_recieverfirmcity
            // 
            this.urf_recieverfirmcity.FieldName = StringTable.bc(-1095323475);
            this.urf_recieverfirmcity.Name = StringTable.bc(-1095323470);
            // 
            // urf_recieverfirmcounty
            // 
            this.urf_recieverfirmcounty.FieldName = StringTable.bc(-1095323514);
            this.urf_recieverfirmcounty.Name = StringTable.bc(-1095323497);
            // 
            // urf_recieverfirmmail
            // 
            this.urf_recieverfirmmail.FieldName = StringTable.bc(-1095323397);
            this.urf_recieverfirmmail.Name = StringTable.bc(-1095323445);
            // 
            // urrm_date
            // 
            this.urrm_date.FieldName = StringTable.bc(-1095323426);
            this.urrm_date.Name = StringTable.bc(-1095323601);
            // 
            // uermisafir
            // 
            this.uermisafir.FieldName = StringTable.bc(-1095323597);
            this.uermisafir.Name = StringTable.bc(-1095323636);
            // 
            // urf_recieverfirmtaxoffice
            // 
            this.urf_recieverfirmtaxoffice.FieldName = StringTable.bc(-1095323620);
            this.urf_recieverfirmtaxoffice.Name = StringTable.bc(-1095323552);
            // 
            // urf_recieverfirmpkstkullanici
            // 
            this.urf_recieverfirmpkstkullanici.FieldName = StringTable.bc(-1095323573);
            this.urf_recieverfirmpkstkullanici.Name = StringTable.bc(-1095323579);
            // 
            // urf_recieverfirmpkstsifre
            // 
            this.urf_recieverfirmpkstsifre.FieldName = StringTable.bc(-1095322710);
            this.urf_recieverfirmpkstsifre.Name = StringTable.bc(-1095322719);
            // 
            // dgv_e_tarih
            // 
            this.dgv_e_tarih.AppearanceCell.Options.UseTextOptions = true;
            this.dgv_e_tarih.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.dgv_e_tarih.ColumnEdit = this.cwurp_customeralias;
            this.dgv_e_tarih.DisplayFormat.FormatString = StringTable.bc(-1095332076);
            this.dgv_e_tarih.DisplayFormat.FormatType = FormatType.Numeric;
            this.dgv_e_tarih.FieldName = StringTable.bc(-1095332925);
            this.dgv_e_tarih.Name = StringTable.bc(-1095332900);
            // 
            // dgv_e_saat
            // 
            this.dgv_e_saat.FieldName = StringTable.bc(-1095322701);
            this.dgv_e_saat.Name = StringTable.bc(-1095322747);
            // 
            // urf_recieverfirmtaxno
            // 
            this.urf_recieverfirmtaxno.AppearanceCell.Options.UseTextOptions = true;
            this.urf_recieverfirmtaxno.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.urf_recieverfirmtaxno.ColumnEdit = this.cwurp_tax;
            this.urf_recieverfirmtaxno.DisplayFormat.FormatString = StringTable.bc(-1095332076);
            this.urf_recieverfirmtaxno.DisplayFormat.FormatType = FormatType.Numeric;
            this.urf_recieverfirmtaxno.FieldName = StringTable.bc(-1095322654);
            this.urf_recieverfirmtaxno.Name = StringTable.bc(-1095322639);
            // 
            // urf_recieverfirmadress
            // 
            this.urf_recieverfirmadress.AppearanceCell.Options.UseTextOptions = true;
            this.urf_recieverfirmadress.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.urf_recieverfirmadress.ColumnEdit = this.cwurp_senderfirmname;
            this.urf_recieverfirmadress.DisplayFormat.FormatString = StringTable.bc(-1095332076);
            this.urf_recieverfirmadress.DisplayFormat.FormatType = FormatType.Numeric;
            this.urf_recieverfirmadress.FieldName = StringTable.bc(-1095334954);
            this.urf_recieverfirmadress.Name = StringTable.bc(-1095333148);
            // 
            // urf_issuedate
            // 
            this.urf_issuedate.DisplayFormat.FormatString = StringTable.bc(-1095333705);
            this.urf_issuedate.DisplayFormat.FormatType = FormatType.DateTime;
            this.urf_issuedate.FieldName = StringTable.bc(-1095333136);
            this.urf_issuedate.Name = StringTable.bc(-1095333158);
            // 
            // urf_issuehour
            // 
            this.urf_issuehour.AppearanceCell.Options.UseTextOptions = true;
            this.urf_issuehour.AppearanceCell.TextOptions.HAlignment = HorzAlignment.Far;
            this.urf_issuehour.ColumnEdit = this.cwurp_direction;
            this.urf_issuehour.DisplayFormat.FormatString = StringTable.bc(-1095332076);
            this.urf_issuehour.DisplayFormat.FormatType = FormatType.Numeric;
            this.urf_issuehour.FieldName = StringTable.bc(-1095333239);
            this.urf_issuehour.Name = StringTable.bc(-1095333341);
            // 
            // urf_recievertaxno
            // 
            this.urf_recievertaxno.Caption = StringTable.bc(-1095333239);
            this.urf_recievertaxno.FieldName = StringTable.bc(-1095333243);
            this.urf_recievertaxno.Name = StringTable.bc(-1095333225);
            this.urf_recievertaxno.Visible = true;
            this.urf_recievertaxno.VisibleIndex = 6;
            this.urf_recievertaxno.Width = 114;
            // 
            // ucGidenFaturalar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7f, 15f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.gridGidenFaturalar);
            this.Name = StringTable.bc(-1095322661);
            this.Size = new System.Drawing.Size(907, 552);
            ((ISupportInitialize)this.cwurp_docno).EndInit();
            ((ISupportInitialize)this.cwurp_airnames).EndInit();
            ((ISupportInitialize)this.cwurp_profid).EndInit();
            ((ISupportInitialize)this.cwurp_status).EndInit();
            ((ISupportInitialize)this.cwurp_uuid).EndInit();
            ((ISupportInitialize)this.cwurp_ettn).EndInit();
            ((ISupportInitialize)this.cwurp_totalamount).EndInit();
            ((ISupportInitialize)this.cwurp_payableamount).EndInit();
            ((ISupportInitialize)this.cwurp_invtype).EndInit();
            ((ISupportInitialize)this.cwurp_cari).EndInit();
            ((ISupportInitialize)this.cwurp_docdate).EndInit();
            ((ISupportInitialize)this.cwurp_customeralias).EndInit();
            ((ISupportInitialize)this.cwurp_tax).EndInit();
            ((ISupportInitialize)this.cwurp_senderfirmname).EndInit();
            ((ISupportInitialize)this.cwurp_direction).EndInit();
            ((ISupportInitialize)this.gridGidenFaturalar).EndInit();
            ((ISupportInitialize)this.dgvgidenfaturalar).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Its contextMenu gets the status-check item in the constructor, and
        /// GidenFaturalariListele sets its DataSource.
        /// </summary>
        private Brineria.Component.MyDataGridView gridGidenFaturalar;
        /// <summary>
        /// Its FocusedRowHandle chooses the invoice for both the status check and the PDF view.
        /// </summary>
        private Brineria.Component.MyGridView dgvgidenfaturalar;
        private GridColumn ursaliindex;
        private GridColumn urf_docno;

        private GridColumn ustfaturano;
        private GridColumn urf_airnames;
        private GridColumn urgelensahoindex;
        private GridColumn urf_profid;
        private GridColumn urf_status;
        private GridColumn urf_uuid;
        private GridColumn urf_ettn;
        private GridColumn urgelensahsiparisno;
        private GridColumn urf_totalamount;
        private GridColumn urf_payableamount;
        private GridColumn urf_invtype;
        private GridColumn urf_cari;
        private GridColumn urf_docdate;
        private GridColumn urg_date;
        private GridColumn urf_customeralias;
        private GridColumn urf_tax;
        private GridColumn urf_senderfirmname;
        private GridColumn urf_direction;
        private GridColumn urf_senderid;
        private GridColumn urf_senderfirmadress;
        private GridColumn urf_recieverfirmname;
        private GridColumn uermaileposta;
        private GridColumn urf_recieverfirmcity;
        private GridColumn urf_recieverfirmcounty;
        private GridColumn urf_recieverfirmmail;
        private GridColumn urrm_date;
        private GridColumn uermisafir;
        private GridColumn urf_recieverfirmtaxoffice;
        private GridColumn urf_recieverfirmpkstkullanici;
        private GridColumn urf_recieverfirmpkstsifre;
        private GridColumn dgv_e_tarih;
        private GridColumn dgv_e_saat;
        private GridColumn urf_recieverfirmtaxno;
        private GridColumn urf_recieverfirmadress;
        private GridColumn urf_issuedate;
        private GridColumn urf_issuehour;
        private GridColumn urf_recievertaxno;
        /// <summary>
        /// These editors use a numeric mask, and each is assigned as the ColumnEdit of one of the
        /// columns.
        /// </summary>
        private RepositoryItemTextEdit cwurp_docno;
        private RepositoryItemTextEdit cwurp_airnames;
        private RepositoryItemTextEdit cwurp_profid;
        private RepositoryItemTextEdit cwurp_status;
        private RepositoryItemTextEdit cwurp_uuid;
        private RepositoryItemTextEdit cwurp_ettn;
        private RepositoryItemTextEdit cwurp_totalamount;
        private RepositoryItemTextEdit cwurp_payableamount;
        private RepositoryItemTextEdit cwurp_invtype;
        private RepositoryItemTextEdit cwurp_cari;
        private RepositoryItemTextEdit cwurp_docdate;
        private RepositoryItemTextEdit cwurp_customeralias;
        private RepositoryItemTextEdit cwurp_tax;
        private RepositoryItemTextEdit cwurp_senderfirmname;
        private RepositoryItemTextEdit cwurp_direction;
    }
}
