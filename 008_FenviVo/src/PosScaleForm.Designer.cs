using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Brineria.Component;
using Brineria.Data;

public sealed partial class PosScaleForm
{
    /// <summary>
    /// Builds the form: the definition's fields, the save and new buttons, and the firm's
    /// definitions below; a row opened in the grid comes into the fields for editing.
    /// </summary>
    private void InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        lookUpEdit1 = new MyLookUpEdit(); lookUpEdit2 = new MyLookUpEdit();
        textEdit1 = new TextEdit(); comboBoxEdit1 = new ComboBoxEdit(); textEdit2 = new TextEdit();
        textEdit3 = new TextEdit(); textEdit4 = new TextEdit(); toggleSwitch1 = new ToggleSwitch { Text = "Aktif" };
        addScaleButton = new SimpleButton(); simpleButton1 = new SimpleButton();
        scalesGrid = new MyDataGridView { Dock = DockStyle.Fill };
        scalesView = new MyGridView(scalesGrid);
        panelControl1 = new PanelControl { Dock = DockStyle.Top, Height = 210 };
        SuspendLayout();
        lookUpEdit1.Properties.DisplayMember = "SubeAdi";
        lookUpEdit1.Properties.ValueMember = "ID";
        lookUpEdit2.Properties.DisplayMember = "KasaTanimi";
        lookUpEdit2.Properties.ValueMember = "ID";
        // The brands the payment screen tells apart.
        comboBoxEdit1.Properties.Items.AddRange(new[] { StringTable.eot(-684727040), StringTable.eot(-684726988) });
        panelControl1.Controls.Add(AlanDuzeni.Yerlestir(new DevExpress.Utils.Layout.TablePanel(), 2,
            ("Şube", lookUpEdit1), ("Kasa", lookUpEdit2), ("Tanım", textEdit1), ("Marka", comboBoxEdit1),
            ("IP Adresi", textEdit2), ("Seri No", textEdit3), ("Port", textEdit4), ("Durum", toggleSwitch1)));
        panelControl1.Controls.Add(AlanDuzeni.Dugmeler((addScaleButton, "Kaydet"), (simpleButton1, "Yeni")));
        addScaleButton.Click += OnAddScale;
        simpleButton1.Click += (s, e) => Goster(new PosTeraziTanim { Durum = 1 });
        scalesGrid.MainView = scalesView;
        scalesView.Columns.AddRange(new[] { "Tanim", "Marka", "SubeAdi", "KasaAdi", "IpAdres", "PortNo", "SeriNo", "FisLimiti", "Durum", "ID", "KasaId" }
            .Select((alan, i) => AlanDuzeni.Kolon(alan, i < 9)).ToArray());
        scalesGrid.BelgeAcmaOtomatik = true;
        scalesGrid.BelgeAciciMetot = x => Goster((PosTeraziTanim)x);
        ClientSize = new Size(760, 520);
        Controls.Add(scalesGrid);
        Controls.Add(panelControl1);
        Name = "PosScaleForm";
        Text = "ÖKC / Terazi Tanımları";
        Load += PosScaleForm_Load;
        ResumeLayout(false);
    }

    private void PosScaleForm_Load(object sender, EventArgs e)
    {
        lookUpEdit1.Properties.DataSource = BrineriaRepo.Sube.ToList(x => x.FirmaID == Genel.Firma.ID);
        lookUpEdit2.Properties.DataSource = BrineriaRepo.Kasa.ToList(x => x.FirmaID == Genel.Firma.ID);
        Goster(new PosTeraziTanim { Durum = 1 });
        scalesGrid.DataSource = BrineriaRepo.PosTerazi.ToList(x => x.FirmaID == Genel.Firma.ID);
    }

    /// <summary>
    /// Shows a definition in the fields; saving then updates it (a new one has id 0).
    /// </summary>
    private void Goster(PosTeraziTanim terazi)
    {
        recordId = terazi.ID;
        lookUpEdit1.EditValue = terazi.SubeID;
        lookUpEdit2.EditValue = terazi.KasaId;
        textEdit1.Text = terazi.Tanim;
        comboBoxEdit1.EditValue = terazi.Marka;
        textEdit2.Text = terazi.IpAdres;
        textEdit3.Text = terazi.SeriNo;
        textEdit4.Text = terazi.PortNo;
        toggleSwitch1.IsOn = terazi.Durum == 1;
    }

    /// <summary>
    /// Saves the definition in the fields, new or edited, for the session's firm and lists the
    /// firm's definitions again.
    /// </summary>
    private void OnAddScale(object sender, EventArgs e)
    {
        var terazi = recordId > 0 ? BrineriaRepo.PosTerazi.FirstOrDefault(x => x.ID == recordId) : new PosTeraziTanim { FirmaID = Genel.Firma.ID };
        terazi.SubeID = Convert.ToInt32(lookUpEdit1.EditValue ?? 0);
        terazi.SubeAdi = lookUpEdit1.Text;
        terazi.KasaId = Convert.ToInt32(lookUpEdit2.EditValue ?? 0);
        terazi.KasaAdi = lookUpEdit2.Text;
        terazi.Tanim = textEdit1.Text;
        terazi.Marka = comboBoxEdit1.Text;
        terazi.IpAdres = textEdit2.Text;
        terazi.SeriNo = textEdit3.Text;
        terazi.PortNo = textEdit4.Text;
        terazi.Durum = toggleSwitch1.IsOn ? 1 : 0;
        if (recordId > 0)
            BrineriaRepo.PosTerazi.Update(terazi, x => x.ID == recordId);
        else
            recordId = BrineriaRepo.PosTerazi.Insert(terazi);
        scalesGrid.DataSource = BrineriaRepo.PosTerazi.ToList(x => x.FirmaID == Genel.Firma.ID);
    }
}
