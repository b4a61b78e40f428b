/*
 * Before an invoice is sent, this dialog collects its profile, its serial prefix and, when the
 * buyer has aliases, the receiving alias, then writes the profile and a generated number onto the
 * Invoice passed in. On Shown, the buyer's active aliases are loaded by the tax ID of the customer
 * party's first identification. Whether any were found picks the e-Fatura path, where the profile
 * depends on the invoice type, or the e-Arşiv path, which has a fixed profile, shows the target
 * row and hides the alias row. SeriGetir then fills the prefix box and sets seriTuru, which the
 * confirm button uses to generate the number.
 */
#nullable disable
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using Brineria.Data;
using Brineria.Data.Araclar;
using Brineria.EDonusum.Modeller;
using SqlSugar;
using System.Linq;

namespace Brineria.EDonusum
{
    public class frmFaturaGerekliBilgiler : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Set to true only in btnOnay_Click, just before Close, so any other way of closing leaves
        /// it false for the caller.
        /// </summary>
        public bool OnayliCikis;
        /// <summary>
        /// Changed in place on confirm: both ProfileID and ID are overwritten.
        /// </summary>
        public Invoice fatura;
        GenelBilgi genelBilgi;
        /// <summary>
        /// Stays null until ComboAyarla calls SeriGetir, and SeriUret reads it when the user
        /// confirms.
        /// </summary>
        TanimTuruInfo seriTuru;

        private System.ComponentModel.IContainer components = null;
        private TablePanel tablePanel1;
        private ComboBoxEdit cmbAlias;
        private SimpleButton btnOnay;
        private LabelControl lblProfile;
        private ComboBoxEdit cmbProfile;
        private ComboBoxEdit cmbHedef;
        private LabelControl lblHedef;
        private LabelControl lblAlias;
        private ComboBoxEdit cmbOnEk;
        private LabelControl lblOnEk;

        public frmFaturaGerekliBilgiler(Invoice _fatura, GenelBilgi bilgi)
        {
            InitializeComponent();
            fatura = _fatura;
            genelBilgi = bilgi;
        }

        private void FormShown(object sender, EventArgs e)
        {
            // The order matters because ComboAyarla branches on the alias count that
            // MusteriListTopla has just filled.
            MusteriListTopla();
            ComboAyarla();
        }

        private void ComboAyarla()
        {
            if (cmbAlias.Properties.Items.Count > 0)
            {
                // For any other invoice type the profile box stays empty, and btnOnay_Click's
                // default case then assigns TEMELFATURA.
                if (fatura.InvoiceTypeCode == InvoiceType.SATIS)
                {
                    cmbProfile.Properties.Items.AddRange(new string[] { ProfileType.TEMELFATURA.GetDescription(), ProfileType.TICARIFATURA.GetDescription() });
                    cmbProfile.Text = ProfileType.TICARIFATURA.GetDescription();
                }
                else if (fatura.InvoiceTypeCode == InvoiceType.IADE)
                {
                    cmbProfile.Properties.Items.AddRange(new string[] { ProfileType.TEMELFATURA.GetDescription() });
                    cmbProfile.Text = ProfileType.TEMELFATURA.GetDescription();
                }
                SeriGetir(TanimTurleri.E_FATURA.Ad);
            }
            else
            {
                cmbProfile.Properties.Items.AddRange(new string[] { ProfileType.EARSIVFATURA.GetDescription() });
                cmbProfile.Text = ProfileType.EARSIVFATURA.GetDescription();
                // Row 1 is "rowHedef" and row 2 is "rowAlias", which reverses the visibility set
                // in InitializeComponent.
                tablePanel1.Rows[1].Visible = true;
                tablePanel1.Rows[2].Visible = false;
                cmbHedef.Properties.Items.AddRange(new string[] { FaturaHedefKutu.ALICIYA_GONDER.GetDescription(), FaturaHedefKutu.FATURA_DOSYASI.GetDescription() });
                cmbHedef.Text= FaturaHedefKutu.ALICIYA_GONDER.GetDescription();

                SeriGetir(TanimTurleri.E_ARSIV.Ad);
            }
        }

        void MusteriListTopla()
        {
            cmbAlias.Properties.Items.Clear();
            // The Where on the joined mukellef row drops alias rows that have no matching
            // taxpayer, so the left join keeps only matches for this buyer's tax ID.
            var Veri = BrineriaRepo.EDonusumAlias.Queryable.LeftJoin<EDonusumMukellefler>((a, m) => a.GibID == m.GibID)
            .Where((a, m) => m.VergiTcNo == fatura.AccountingCustomerParty.Party.PartyIdentification.FirstOrDefault().ID.Value)
            .Where((a, m) => a.Durum == 1)
            .ToList();
            // Aliases containing "urn:mail" are excluded, so only the remaining aliases count
            // toward choosing e-Fatura.
            cmbAlias.Properties.Items.AddRange(Veri.Where(a => !a.Alias.Contains("urn:mail")).Select(a=>a.Alias).ToList());
            cmbAlias.SelectedIndex = 0;
        }

        /// <summary>
        /// Takes the prefix from the firm's active parameter for this kind if one exists, otherwise
        /// the kind's default. The chosen kind is kept in seriTuru for number generation.
        /// </summary>
        public void SeriGetir(string Tur)
        {
            // Tur is matched with Contains, so any active parameter whose kind text includes the
            // name qualifies, and the first one found wins.
            var Parametre = BrineriaRepo.Parametre.FirstOrDefault(
                p => p.FirmaID == genelBilgi.Firma.ID
                && p.Durum == 1
                && p.Tur.Contains(Tur)
                );
            var TurBilgi = TanimTurleri.TumTanimTurleri.FirstOrDefault(p => p.Ad == Tur);
            // If no parameter is found, Parametre?.ID yields null, the comparison is false, and
            // the kind's default prefix is used instead.
            if (Parametre?.ID > 0)
            {
                cmbOnEk.Properties.Items.Add(Parametre.OnEk);
                // A copy with this firm's prefix; the shared entry from TumTanimTurleri keeps the
                // kind's default for other firms.
                seriTuru = new TanimTuruInfo { Ad = TurBilgi.Ad, Uzunluk = TurBilgi.Uzunluk, BelgeMi = TurBilgi.BelgeMi, DefaultOnEk = Parametre.OnEk, Kategori = TurBilgi.Kategori, Iade = TurBilgi.Iade };
            }
            else
            {
                cmbOnEk.Properties.Items.Add(TurBilgi.DefaultOnEk);
                seriTuru = TurBilgi;
            }
            cmbOnEk.SelectedIndex = 0;
        }
        string SeriUret(TanimTuruInfo tur)
        {
            // The number comes from seriTuru and genelBilgi; the text in cmbOnEk is only
            // length-checked in btnOnay_Click and is not passed here.
            return BelgeNoUretici.Uret(genelBilgi, tur, "EFatura", "Fatura").Numara;
        }

        private void btnOnay_Click(object sender, EventArgs e)
        {
            // The prefix must be at least three characters.
            if (cmbOnEk.Text.Length < 3)
            {
                XtraMessageBox.Show("Seri Numarası En Az 3 Karakter Olmalıdır.");
                return;
            }

            // Without aliases the invoice is e-Arşiv and there is no alias to choose.
            if (cmbAlias.SelectedIndex > -1 || cmbAlias.Properties.Items.Count == 0)
            {
                // The profile text is compared with literal names, and any other text, including
                // an empty one, falls to TEMELFATURA.
                switch (cmbProfile.Text)
                {
                    case "TICARIFATURA":
                        fatura.ProfileID = ProfileType.TICARIFATURA;
                        break;
                    case "EARSIVFATURA":
                        fatura.ProfileID = ProfileType.EARSIVFATURA;
                        break;
                    default:
                        fatura.ProfileID = ProfileType.TEMELFATURA;
                        break;

                }
                fatura.ID = new PropertySchemeID { Value = SeriUret(seriTuru) };
                OnayliCikis = true;
                Close();
            }
            else
            {
                XtraMessageBox.Show("Lütfen Müşteri Seçiniz.");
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

        /// <summary>
        /// Rows 0 to 4 hold the profile, target, alias, prefix and button. The target row starts
        /// hidden and the alias row visible. The Shown handler that starts the data loading is
        /// attached at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmFaturaGerekliBilgiler));
            tablePanel1 = new TablePanel();
            cmbOnEk = new ComboBoxEdit();
            lblOnEk = new LabelControl();
            lblAlias = new LabelControl();
            cmbHedef = new ComboBoxEdit();
            lblHedef = new LabelControl();
            cmbProfile = new ComboBoxEdit();
            lblProfile = new LabelControl();
            btnOnay = new SimpleButton();
            cmbAlias = new ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)tablePanel1).BeginInit();
            tablePanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)cmbOnEk.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbHedef.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbProfile.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)cmbAlias.Properties).BeginInit();
            SuspendLayout();
            // 
            // tablePanel1
            // 
            tablePanel1.Columns.AddRange(new TablePanelColumn[] {
                new TablePanelColumn(TablePanelEntityStyle.Relative, 19.46F),
                new TablePanelColumn(TablePanelEntityStyle.Relative, 63.86F),
                new TablePanelColumn(TablePanelEntityStyle.Relative, 26.68F)});
            tablePanel1.Controls.Add(cmbOnEk);
            tablePanel1.Controls.Add(lblOnEk);
            tablePanel1.Controls.Add(lblAlias);
            tablePanel1.Controls.Add(cmbHedef);
            tablePanel1.Controls.Add(lblHedef);
            tablePanel1.Controls.Add(cmbProfile);
            tablePanel1.Controls.Add(lblProfile);
            tablePanel1.Controls.Add(btnOnay);
            tablePanel1.Controls.Add(cmbAlias);
            tablePanel1.Dock = DockStyle.Fill;
            tablePanel1.Location = new Point(0, 0);
            tablePanel1.Name = "tablePanel1";
            tablePanel1.Rows.AddRange(new TablePanelRow[] {
                new TablePanelRow(TablePanelEntityStyle.Absolute, 26F),
                new TablePanelRow(TablePanelEntityStyle.Absolute, 26F, false, "rowHedef"),
                new TablePanelRow(TablePanelEntityStyle.Absolute, 26F, true, "rowAlias"),
                new TablePanelRow(TablePanelEntityStyle.Absolute, 26F),
                new TablePanelRow(TablePanelEntityStyle.Absolute, 39F),
                new TablePanelRow(TablePanelEntityStyle.Absolute, 26F)});
            tablePanel1.Size = new Size(604, 311);
            tablePanel1.TabIndex = 0;
            tablePanel1.UseSkinIndents = true;
            // 
            // cmbOnEk
            // 
            tablePanel1.SetColumn(cmbOnEk, 1);
            tablePanel1.SetColumnSpan(cmbOnEk, 2);
            cmbOnEk.Location = new Point(116, 91);
            cmbOnEk.Name = "cmbOnEk";
            cmbOnEk.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            tablePanel1.SetRow(cmbOnEk, 3);
            cmbOnEk.Size = new Size(475, 20);
            cmbOnEk.TabIndex = 9;
            // 
            // lblOnEk
            // 
            tablePanel1.SetColumn(lblOnEk, 0);
            lblOnEk.Location = new Point(13, 94);
            lblOnEk.Name = "lblOnEk";
            tablePanel1.SetRow(lblOnEk, 3);
            lblOnEk.Size = new Size(67, 13);
            lblOnEk.TabIndex = 8;
            lblOnEk.Text = "Seri Ön Eki";
            // 
            // lblAlias
            // 
            tablePanel1.SetColumn(lblAlias, 0);
            lblAlias.Location = new Point(13, 68);
            lblAlias.Name = "lblAlias";
            tablePanel1.SetRow(lblAlias, 2);
            lblAlias.Size = new Size(50, 13);
            lblAlias.TabIndex = 7;
            lblAlias.Text = "Alias";
            // 
            // cmbHedef
            // 
            tablePanel1.SetColumn(cmbHedef, 1);
            tablePanel1.SetColumnSpan(cmbHedef, 2);
            cmbHedef.Location = new Point(116, 39);
            cmbHedef.Name = "cmbHedef";
            cmbHedef.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            cmbHedef.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            tablePanel1.SetRow(cmbHedef, 1);
            cmbHedef.Size = new Size(475, 20);
            cmbHedef.TabIndex = 6;
            // 
            // lblHedef
            // 
            tablePanel1.SetColumn(lblHedef, 0);
            lblHedef.Dock = DockStyle.Fill;
            lblHedef.Location = new Point(13, 38);
            lblHedef.Name = "lblHedef";
            tablePanel1.SetRow(lblHedef, 1);
            lblHedef.Size = new Size(99, 22);
            lblHedef.TabIndex = 5;
            lblHedef.Text = "Hedef";
            // 
            // cmbProfile
            // 
            tablePanel1.SetColumn(cmbProfile, 1);
            tablePanel1.SetColumnSpan(cmbProfile, 2);
            cmbProfile.Location = new Point(116, 13);
            cmbProfile.Name = "cmbProfile";
            cmbProfile.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            cmbProfile.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            tablePanel1.SetRow(cmbProfile, 0);
            cmbProfile.Size = new Size(475, 20);
            cmbProfile.TabIndex = 4;
            // 
            // lblProfile
            // 
            tablePanel1.SetColumn(lblProfile, 0);
            lblProfile.Dock = DockStyle.Fill;
            lblProfile.Location = new Point(13, 12);
            lblProfile.Name = "lblProfile";
            tablePanel1.SetRow(lblProfile, 0);
            lblProfile.Size = new Size(99, 22);
            lblProfile.TabIndex = 3;
            lblProfile.Text = "Fatura Profili";
            // 
            // btnOnay
            // 
            btnOnay.Appearance.Font = new Font("Tahoma", 9F, FontStyle.Bold);
            btnOnay.Appearance.Options.UseFont = true;
            tablePanel1.SetColumn(btnOnay, 2);
            btnOnay.ImageOptions.SvgImage = (DevExpress.Utils.Svg.SvgImage)resources.GetObject("btnOnay.ImageOptions.SvgImage");
            btnOnay.ImageOptions.SvgImageSize = new Size(24, 24);
            btnOnay.Location = new Point(454, 116);
            btnOnay.Name = "btnOnay";
            tablePanel1.SetRow(btnOnay, 4);
            btnOnay.Size = new Size(137, 35);
            btnOnay.TabIndex = 2;
            btnOnay.Text = "Onayla";
            btnOnay.Click += new EventHandler(btnOnay_Click);
            // 
            // cmbAlias
            // 
            tablePanel1.SetColumn(cmbAlias, 1);
            tablePanel1.SetColumnSpan(cmbAlias, 2);
            cmbAlias.Location = new Point(116, 65);
            cmbAlias.Name = "cmbAlias";
            cmbAlias.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton(ButtonPredefines.Combo)});
            cmbAlias.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            tablePanel1.SetRow(cmbAlias, 2);
            cmbAlias.Size = new Size(475, 20);
            cmbAlias.TabIndex = 1;
            // 
            // frmFaturaGerekliBilgiler
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(604, 311);
            Controls.Add(tablePanel1);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            IconOptions.Image = (Image)resources.GetObject("frmFaturaGerekliBilgiler.IconOptions.Image");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmFaturaGerekliBilgiler";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Fatura Bilgileri";
            Shown += new EventHandler(FormShown);
            ((System.ComponentModel.ISupportInitialize)tablePanel1).EndInit();
            tablePanel1.ResumeLayout(false);
            tablePanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)cmbOnEk.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbHedef.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbProfile.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)cmbAlias.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
