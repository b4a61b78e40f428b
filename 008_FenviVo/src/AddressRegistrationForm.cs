/*
 * Looks up a company by tax or identity number, fills the form from the reply, and sends the
 * details with a machine identifier to update a licence record. LookupCompany fills the fields and
 * locks the address panel when the reply is usable. Otherwise it clears the fields and unlocks the
 * panel for manual entry. Either way it enables SendButton. SubmitAsync checks the fields, sends
 * them as an escaped query string, then on success calls LisansIstegiGonder and closes the form.
 * CheckInternetAsync starts downloadTimer whenever FileDownloader.jcz returns a non-empty array.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using DevExpress.Utils.Layout;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Newtonsoft.Json;
using Brineria.Component;
using Brineria.Component.Formlar;
using Brineria.Data;
using Brineria.Data.Araclar;
using Font = System.Drawing.Font;

public sealed partial class AddressRegistrationForm : GenelFormBase
{
	/// <summary>
	/// Array returned by FileDownloader.jcz; a non-null, non-empty value starts downloadTimer.
	/// </summary>
	private string[] pendingFiles;

	private int logoIndex;

	private string machineId;

	/// <summary>
	/// Set to true after a usable lookup reply and to false after a "Başarısız" reply.
	/// </summary>
	private bool companyVerified;

	private FirmaTanimlari companyDefinitions;

	private IContainer components;

	private PictureBox logoPictureBox;

	private System.Windows.Forms.Timer downloadTimer;

	public SimpleButton ConfirmButton;

	public SimpleButton SendButton;

	private MyLookUpEdit districtLookUp;

	private MyLookUpEdit cityLookUp;

	private MyButtonEdit taxNumberEdit;

	private DevExpress.XtraEditors.LabelControl labelControl1;

	private DevExpress.XtraEditors.LabelControl labelControl2;

	private DevExpress.XtraEditors.TextEdit companyTypeEdit;

	private DevExpress.XtraEditors.TextEdit companyKindEdit;

	private DevExpress.XtraEditors.LabelControl labelControl3;

	private DevExpress.XtraEditors.LabelControl labelControl4;

	private DevExpress.XtraEditors.TextEdit workplaceCodeEdit;

	private DevExpress.XtraEditors.LabelControl labelControl5;

	private DevExpress.XtraEditors.TextEdit taxIdEdit;

	private DevExpress.XtraEditors.LabelControl labelControl6;

	private DevExpress.XtraEditors.TextEdit taxOfficeEdit;

	private DevExpress.XtraEditors.LabelControl labelControl7;

	private DevExpress.XtraEditors.MemoEdit addressMemo;

	private DevExpress.XtraEditors.LabelControl labelControl8;

	private DevExpress.XtraEditors.LabelControl labelControl9;

	private DevExpress.XtraEditors.LabelControl labelControl10;

	private DevExpress.XtraEditors.LabelControl labelControl11;

	private DevExpress.XtraEditors.TextEdit emailEdit;

	private DevExpress.XtraEditors.LabelControl labelControl12;

	private TablePanel headerPanel;

	private DevExpress.XtraEditors.PictureEdit versionPictureEdit;

	private TablePanel mainPanel;

	private TablePanel addressPanel;

	public AddressRegistrationForm()
	{
		InitializeComponent();
		// Computed once here and sent as the "uid" parameter by both submit methods.
		machineId = MachineIdProvider.ewo();
		FontAyarla(mainPanel);
		FontAyarla(this);
		companyDefinitions = new FirmaTanimlari();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private async void InitializeForm(object sender, EventArgs e)
	{
		IlleriYukle();
	}

	private async Task CheckInternetAsync(object sender, EventArgs e)
	{
		// Both branches read FileDownloader.jcz and start the timer the same way; only the online
		// branch first awaits FileDownloader.isb.
		if (InternetKontrol.InternetVarmi())
		{
			await FileDownloader.isb();
			pendingFiles = FileDownloader.jcz();
			if (pendingFiles != null && pendingFiles.Length != 0)
			{
				downloadTimer.Start();
			}
		}
		else
		{
			pendingFiles = FileDownloader.jcz();
			if (pendingFiles != null && pendingFiles.Length != 0)
			{
				downloadTimer.Start();
			}
		}
	}

	private async void LookupCompany(object sender, EventArgs e)
	{
		// Lookup needs at least 10 characters, so a 9-character entry is rejected before any
		// request is made.
		if (taxNumberEdit.Text.Length < 10)
		{
			HataGoster("VERGİ/TCKN NUMARASI EKSİK.");
			return;
		}
		string requestUri = ArcYol.Site + "lisans/sorgu.php?vkn=" + taxNumberEdit.Text;
		using HttpClient httpClient = new HttpClient();
		try
		{
			HttpResponseMessage response = await httpClient.GetAsync(requestUri);
			response.EnsureSuccessStatusCode();
			string content = await response.Content.ReadAsStringAsync();
			// The server reports failure with this literal body; any other body is parsed as JSON.
			if (content != "Başarısız")
			{
				dynamic result = JsonConvert.DeserializeObject<dynamic>(content);
				companyTypeEdit.Text = result.firma_turu;
				companyKindEdit.Text = result.firma_cinsi;
				workplaceCodeEdit.Text = result.isyeri_kodu;
				taxOfficeEdit.Text = result.vergi_daire;
				taxIdEdit.Text = result.vergi_no;
				// The reply's "firma" value is matched against province names (Aciklama) to select
				// cityLookUp.
				string cityName = result.firma;
				if (!string.IsNullOrWhiteSpace(cityName))
				{
					Brineria.Data.iLler city = BrineriaRepo.ILler.Where((Brineria.Data.iLler u) => u.Aciklama == cityName).First();
					if (city != null)
					{
						cityLookUp.EditValue = city.ID;
					}
				}
				string districtName = result.il;
				// District matching runs only if cityLookUp now holds an int ID, and filters on
				// both that ID and the name, so a district is found only within the matched
				// province.
				if (!string.IsNullOrWhiteSpace(districtName))
				{
					object editValue = cityLookUp.EditValue;
					if (editValue is int)
					{
						int cityId = (int)editValue;
						Brineria.Data.iLceler district = BrineriaRepo.ILceler.Where((Brineria.Data.iLceler u) => u.il_ID == cityId && u.Aciklama == districtName).First();
						if (district != null)
						{
							districtLookUp.EditValue = district.ID;
						}
					}
				}
				addressMemo.Text = result.adres;
				// After a usable reply the address panel is disabled, so the server-supplied
				// address cannot be edited.
				addressPanel.Enabled = false;
				companyVerified = true;
			}
			else
			{
				// After a failed lookup the panel is re-enabled and every field is cleared, so the
				// user can enter the details by hand.
				addressPanel.Enabled = true;
				companyTypeEdit.Clear();
				companyKindEdit.Clear();
				workplaceCodeEdit.Clear();
				taxOfficeEdit.Clear();
				taxIdEdit.Clear();
				districtLookUp.EditValue = null;
				cityLookUp.EditValue = null;
				taxIdEdit.Clear();
				addressMemo.Clear();
				companyVerified = false;
				HataGoster("FİRMA SORGULANAMADI.");
				companyTypeEdit.Focus();
			}
			// Reached after either reply branch but not after an HttpRequestException, so sending
			// stays disabled when the request itself fails.
			SendButton.Enabled = true;
		}
		catch (HttpRequestException ex)
		{
			HataGoster("API sorgu hatası: " + ex.Message);
		}
	}

	private async Task SubmitAsync(object sender, EventArgs e)
	{
		string text = string.Empty;
		// Each failed check appends its own line, so all problems appear in one message. The tax
		// number only needs 3 characters here, compared with 10 for lookup.
		if (taxNumberEdit.Text.Length < 3)
		{
			text += "VERGİ/TCKN NUMARASI EKSİK.";
		}
		if (companyTypeEdit.Text.Length < 3)
		{
			text += "\nFİRMA TÜRÜ SORGU İŞLEMİ YAPILMADI.";
		}
		if (companyKindEdit.Text.Length < 3)
		{
			text += "\nFİRMA CİNSİ SORGU İŞLEMİ YAPILMADI.";
		}
		if (workplaceCodeEdit.Text.Length < 3)
		{
			text += "\nİŞYERİ KODU SORGU İŞLEMİ YAPILMADI.";
		}
		if (!string.IsNullOrEmpty(text))
		{
			HataGoster(text);
			return;
		}
		string baseUri = ArcYol.Site + "lisans/guncelle.php?";
		// "firma" and "il" carry the display texts of cityLookUp and districtLookUp, the same
		// mapping LookupCompany reads. "isyeri_kodu" loses its leading zeros, so "00123" is sent
		// as "123". "kullanan" is always "0".
		Dictionary<string, string> dictionary = new Dictionary<string, string>
		{
			{ "uid", machineId },
			{
				"hostname",
				Environment.MachineName
			},
			{
				"version",
				Application.ProductVersion
			},
			{
				"firma_turu",
				companyTypeEdit.Text
			},
			{
				"firma_cinsi",
				companyKindEdit.Text
			},
			{
				"isyeri_kodu",
				workplaceCodeEdit.Text.TrimStart(Convert.ToChar("0"))
			},
			{
				"vergi_daire",
				taxOfficeEdit.Text
			},
			{
				"vergi_no",
				taxIdEdit.Text
			},
			{
				"vergi_tckn",
				taxNumberEdit.Text
			},
			{
				"firma",
				cityLookUp.Text
			},
			{
				"il",
				districtLookUp.Text
			},
			{
				"adres",
				addressMemo.Text
			},
			{
				"email",
				emailEdit.Text
			},
			{
				"kullanan",
				"0"
			}
		};
		// Each value is URI-escaped and a null becomes an empty string; keys are inserted
		// unescaped.
		string query = string.Join("&", dictionary.Select((KeyValuePair<string, string> kv) => kv.Key + "=" + Uri.EscapeDataString(kv.Value ?? string.Empty)));
		string requestUri = baseUri + query;
		using HttpClient httpClient = new HttpClient();
		try
		{
			HttpResponseMessage response = await httpClient.GetAsync(requestUri);
			response.EnsureSuccessStatusCode();
			// The body is read but ignored, so any success status counts as a completed update.
			await response.Content.ReadAsStringAsync();
			HataGoster("Lisans Bilgileriniz Başarı ile Güncellenmiştir.\nTekrar Lisans oluşturmak gerekmektedir.");
			LisansIstegiGonder();
			Close();
		}
		catch (HttpRequestException ex)
		{
			HataGoster("API güncelleme hatası: " + ex.Message);
		}
	}

	private async Task SubmitLookupAsync(object sender, EventArgs e)
	{
		// Sends only uid and vergi_tckn. The base URI and the short-input message come from
		// StringTable.eot, and the values are appended without escaping.
		if (taxNumberEdit.Text.Length < 10)
		{
			HataGoster(StringTable.eot(-684846073));
			return;
		}
		string baseUri = StringTable.eot(-684846043);
		Dictionary<string, string> dictionary = new Dictionary<string, string>
		{
			{ "uid", machineId },
			{
				"vergi_tckn",
				taxNumberEdit.Text
			}
		};
		string query = string.Join("&", dictionary.Select((KeyValuePair<string, string> kv) => kv.Key + "=" + kv.Value));
		string requestUri = baseUri + query;
		using HttpClient httpClient = new HttpClient();
		try
		{
			HttpResponseMessage response = await httpClient.GetAsync(requestUri);
			response.EnsureSuccessStatusCode();
			// As in SubmitAsync, any success status leads to the confirmation, a new licence
			// request, and closing the form.
			await response.Content.ReadAsStringAsync();
			HataGoster("Lisans Bilgileriniz Başarı ile Güncellenmiştir.\nTekrar Lisans oluşturmak gerekmektedir.");
			LisansIstegiGonder();
			Close();
		}
		catch (HttpRequestException ex)
		{
			HataGoster("API güncelleme hatası: " + ex.Message);
		}
	}
}
