using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Brineria.Component;
using Brineria.Data;
using Font = System.Drawing.Font;

public sealed partial class AddressRegistrationForm
{
	/// <summary>
	/// Builds the form: the logo header, the tax-number lookup, the company fields, the address
	/// panel and the two buttons.
	/// </summary>
	private void InitializeComponent()
	{
		components = new System.ComponentModel.Container();
		downloadTimer = new System.Windows.Forms.Timer(components) { Interval = 3000 };
		headerPanel = new TablePanel { Dock = DockStyle.Top, Height = 70 };
		mainPanel = new TablePanel { Dock = DockStyle.Fill, Padding = new Padding(8) };
		addressPanel = new TablePanel { Dock = DockStyle.Fill };
		logoPictureBox = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom };
		versionPictureEdit = new PictureEdit { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.CenterImage };
		taxNumberEdit = new MyButtonEdit { Dock = DockStyle.Fill };
		taxNumberEdit.Properties.Buttons.Add(new EditorButton(ButtonPredefines.Search));
		companyTypeEdit = new TextEdit { Dock = DockStyle.Fill };
		companyKindEdit = new TextEdit { Dock = DockStyle.Fill };
		workplaceCodeEdit = new TextEdit { Dock = DockStyle.Fill };
		taxIdEdit = new TextEdit { Dock = DockStyle.Fill };
		taxOfficeEdit = new TextEdit { Dock = DockStyle.Fill };
		emailEdit = new TextEdit { Dock = DockStyle.Fill };
		cityLookUp = new MyLookUpEdit { Dock = DockStyle.Fill };
		cityLookUp.Properties.DisplayMember = "Aciklama";
		cityLookUp.Properties.ValueMember = "ID";
		districtLookUp = new MyLookUpEdit { Dock = DockStyle.Fill };
		districtLookUp.Properties.DisplayMember = "Aciklama";
		districtLookUp.Properties.ValueMember = "ID";
		addressMemo = new MemoEdit { Dock = DockStyle.Fill };
		ConfirmButton = new SimpleButton { Text = "Lisansı Yenile", Dock = DockStyle.Fill };
		SendButton = new SimpleButton { Text = "Gönder", Dock = DockStyle.Fill, Enabled = false };
		var etiketler = new[] { "Vergi/TC Kimlik No", "Firma Türü", "Firma Cinsi", "İşyeri Kodu", "Vergi No", "Vergi Dairesi", "Adres", "İl", "İlçe", "E-Posta", "LİSANS KAYIT", "Vergi/TC kimlik numaranızla firmanızı sorgulayınız." }
			.Select(t => new LabelControl { Text = t, Dock = DockStyle.Fill, AutoSizeMode = LabelAutoSizeMode.None }).ToArray();
		labelControl1 = etiketler[0]; labelControl2 = etiketler[1]; labelControl3 = etiketler[2]; labelControl4 = etiketler[3];
		labelControl5 = etiketler[4]; labelControl6 = etiketler[5]; labelControl7 = etiketler[6]; labelControl8 = etiketler[7];
		labelControl9 = etiketler[8]; labelControl10 = etiketler[9]; labelControl11 = etiketler[10]; labelControl12 = etiketler[11];
		labelControl11.Appearance.Font = new Font("Tahoma", 14F, FontStyle.Bold);
		headerPanel.BeginInit();
		mainPanel.BeginInit();
		addressPanel.BeginInit();
		SuspendLayout();
		// 
		// headerPanel
		// 
		headerPanel.Columns.AddRange(new[] { new TablePanelColumn(TablePanelEntityStyle.Absolute, 90F), new TablePanelColumn(TablePanelEntityStyle.Relative, 100F), new TablePanelColumn(TablePanelEntityStyle.Absolute, 60F) });
		headerPanel.Rows.AddRange(new[] { new TablePanelRow(TablePanelEntityStyle.Relative, 55F), new TablePanelRow(TablePanelEntityStyle.Relative, 45F) });
		headerPanel.Controls.Add(logoPictureBox, 0, 0);
		headerPanel.SetRowSpan(logoPictureBox, 2);
		headerPanel.Controls.Add(labelControl11, 1, 0);
		headerPanel.Controls.Add(labelControl12, 1, 1);
		headerPanel.Controls.Add(versionPictureEdit, 2, 0);
		headerPanel.SetRowSpan(versionPictureEdit, 2);
		// 
		// addressPanel: city, district and address, locked after a successful lookup
		// 
		addressPanel.Columns.AddRange(new[] { new TablePanelColumn(TablePanelEntityStyle.Absolute, 130F), new TablePanelColumn(TablePanelEntityStyle.Relative, 100F) });
		addressPanel.Rows.AddRange(new[] { new TablePanelRow(TablePanelEntityStyle.Absolute, 28F), new TablePanelRow(TablePanelEntityStyle.Absolute, 28F), new TablePanelRow(TablePanelEntityStyle.Relative, 100F) });
		addressPanel.Controls.Add(labelControl8, 0, 0);
		addressPanel.Controls.Add(cityLookUp, 1, 0);
		addressPanel.Controls.Add(labelControl9, 0, 1);
		addressPanel.Controls.Add(districtLookUp, 1, 1);
		addressPanel.Controls.Add(labelControl7, 0, 2);
		addressPanel.Controls.Add(addressMemo, 1, 2);
		// 
		// mainPanel
		// 
		mainPanel.Columns.AddRange(new[] { new TablePanelColumn(TablePanelEntityStyle.Absolute, 130F), new TablePanelColumn(TablePanelEntityStyle.Relative, 50F), new TablePanelColumn(TablePanelEntityStyle.Relative, 50F) });
		var alanlar = new Control[] { taxNumberEdit, companyTypeEdit, companyKindEdit, workplaceCodeEdit, taxIdEdit, taxOfficeEdit, emailEdit };
		var alanEtiketleri = new[] { labelControl1, labelControl2, labelControl3, labelControl4, labelControl5, labelControl6, labelControl10 };
		for (int i = 0; i < alanlar.Length; i++)
		{
			mainPanel.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Absolute, 28F));
			mainPanel.Controls.Add(alanEtiketleri[i], 0, i);
			mainPanel.Controls.Add(alanlar[i], 1, i);
			mainPanel.SetColumnSpan(alanlar[i], 2);
		}
		mainPanel.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Relative, 100F));
		mainPanel.Rows.Add(new TablePanelRow(TablePanelEntityStyle.Absolute, 36F));
		mainPanel.Controls.Add(addressPanel, 0, alanlar.Length);
		mainPanel.SetColumnSpan(addressPanel, 3);
		mainPanel.Controls.Add(ConfirmButton, 1, alanlar.Length + 1);
		mainPanel.Controls.Add(SendButton, 2, alanlar.Length + 1);
		// 
		// events
		// 
		Load += InitializeForm;
		Shown += async (s, e) => await CheckInternetAsync(s, e);
		taxNumberEdit.ButtonClick += LookupCompany;
		cityLookUp.EditValueChanged += cityLookUp_EditValueChanged;
		ConfirmButton.Click += async (s, e) => await SubmitLookupAsync(s, e);
		SendButton.Click += async (s, e) => await SubmitAsync(s, e);
		downloadTimer.Tick += downloadTimer_Tick;
		// 
		// AddressRegistrationForm
		// 
		ClientSize = new Size(560, 520);
		Controls.Add(mainPanel);
		Controls.Add(headerPanel);
		Name = "AddressRegistrationForm";
		Text = "Lisans Kayıt";
		headerPanel.EndInit();
		mainPanel.EndInit();
		addressPanel.EndInit();
		ResumeLayout(false);
	}

	/// <summary>
	/// Gives every control under the container the form's font.
	/// </summary>
	private void FontAyarla(Control kap)
	{
		foreach (Control c in kap.Controls)
		{
			if (c != labelControl11)
				c.Font = new Font("Tahoma", 9F);
			FontAyarla(c);
		}
	}

	/// <summary>
	/// Fills the city list; the district list follows the chosen city.
	/// </summary>
	private void IlleriYukle()
	{
		cityLookUp.Properties.DataSource = BrineriaRepo.ILler.ToList();
	}

	private void cityLookUp_EditValueChanged(object sender, EventArgs e)
	{
		int ilId = cityLookUp.EditValue is int id ? id : 0;
		districtLookUp.Properties.DataSource = BrineriaRepo.ILceler.ToList(x => x.il_ID == ilId);
	}

	/// <summary>
	/// After the registration is updated, asks the licence server again for this machine.
	/// </summary>
	private void LisansIstegiGonder()
	{
		_ = new LicenseClient().SendRequest();
	}

	/// <summary>
	/// Shows the downloaded logos in turn.
	/// </summary>
	private void downloadTimer_Tick(object sender, EventArgs e)
	{
		logoPictureBox.ImageLocation = pendingFiles[logoIndex++ % pendingFiles.Length];
	}
}
