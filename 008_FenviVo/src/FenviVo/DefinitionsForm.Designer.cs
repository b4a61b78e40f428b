using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Brineria.Component;
using Brineria.Data;
using Brineria.Data.Araclar;
using Brineria.Data.Brineria;

namespace FenviVo
{
    public sealed partial class DefinitionsForm
    {
        /// <summary>
        /// Each definition tab's listing, so a tab can be listed again after a change.
        /// </summary>
        private readonly Dictionary<MyDataGridView, Action> listeler = new Dictionary<MyDataGridView, Action>();

        /// <summary>
        /// Builds the form: one tab per definition, each with its fields, its save button and the
        /// grid of the stored definitions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.xtraTabControl27 = new XtraTabControl { Dock = DockStyle.Fill };
            this.SuspendLayout();
            Tanim(xtraTabPage230 = new XtraTabPage(), "Stok Grupları", myDataGridView43 = new MyDataGridView(), gridView43 = new MyGridView(), simpleButton77 = new SimpleButton(), () => BrineriaRepo.StokGrup, x => StokGruplariInstance = x,
                ("Grup Adı", textEdit124 = new TextEdit(), nameof(StokGruplari.GrupAdi)), ("Postada Görünür", toggleSwitch1 = new ToggleSwitch(), nameof(StokGruplari.PostaGorunur)));
            Tanim(xtraTabPage232 = new XtraTabPage(), "Kullanıcılar", myDataGridView46 = new MyDataGridView(), gridView46 = new MyGridView(), simpleButton79 = new SimpleButton(), () => BrineriaRepo.Kullanici, x => KullanicilarInstance = x,
                ("Kullanıcı Adı", textEdit125 = new TextEdit(), nameof(Kullanicilar.KullaniciAdi)), ("Adı Soyadı", textEdit126 = new TextEdit(), nameof(Kullanicilar.AdiSoyadi)));
            Tanim(xtraTabPage233 = new XtraTabPage(), "Şubeler", myDataGridView47 = new MyDataGridView(), gridView47 = new MyGridView(), simpleButton78 = new SimpleButton(), () => BrineriaRepo.Sube, x => SubeTanimlarInstance = x,
                ("Şube Adı", textEdit134 = new TextEdit(), nameof(SubeTanimlari.SubeAdi)), ("Şube Tanımı", textEdit137 = new TextEdit(), nameof(SubeTanimlari.SubeTanimi)));
            Tanim(xtraTabPage231 = new XtraTabPage(), "Kasalar", myDataGridView44 = new MyDataGridView(), gridView44 = new MyGridView(), simpleButton80 = new SimpleButton(), () => BrineriaRepo.Kasa, x => KasaTanimlarInstance = x,
                ("Kasa Tanımı", textEdit127 = new TextEdit(), nameof(KasaTanimlari.KasaTanimi)));
            Tanim(xtraTabPage248 = new XtraTabPage(), "Depolar", myDataGridView48 = new MyDataGridView(), gridView48 = new MyGridView(), simpleButton81 = new SimpleButton(), () => BrineriaRepo.Depo, x => DepoTanimlarInstance = x,
                ("Depo Tanımı", textEdit128 = new TextEdit(), nameof(DepoTanimlari.DepoTanimi)));
            Tanim(xtraTabPage249 = new XtraTabPage(), "Bankalar", myDataGridView56 = new MyDataGridView(), gridView56 = new MyGridView(), simpleButton82 = new SimpleButton(), () => BrineriaRepo.Banka, x => BankaTanimlarInstance = x,
                ("Banka Adı", textEdit129 = new TextEdit(), nameof(BankaTanimlari.BankaAdi)), ("Şube Adı", textEdit130 = new TextEdit(), nameof(BankaTanimlari.SubeAdi)));
            Tanim(xtraTabPage234 = new XtraTabPage(), "Banka POS", myDataGridView57 = new MyDataGridView(), gridView57 = new MyGridView(), simpleButton83 = new SimpleButton(), () => BrineriaRepo.BankaPos, x => BankaPosTanimlariInstance = x,
                ("POS Tanımı", textEdit131 = new TextEdit(), nameof(BankaPosTanimlari.PosTanim)), ("Banka Adı", textEdit132 = new TextEdit(), nameof(BankaPosTanimlari.BankaAdi)), ("Açıklama", textEdit133 = new TextEdit(), nameof(BankaPosTanimlari.Aciklama)));
            Tanim(xtraTabPage235 = new XtraTabPage(), "Banka Kartları", myDataGridView58 = new MyDataGridView(), gridView58 = new MyGridView(), simpleButton84 = new SimpleButton(), () => BrineriaRepo.BankaKart, x => BankaKartTanimlariInstance = x,
                ("Kart Tanımı", textEdit135 = new TextEdit(), nameof(BankaKartTanimlari.KartTanimi)), ("Banka Adı", textEdit136 = new TextEdit(), nameof(BankaKartTanimlari.BankaAdi)));
            Tanim(xtraTabPage236 = new XtraTabPage(), "Yemek Kartları", myDataGridView59 = new MyDataGridView(), gridView59 = new MyGridView(), simpleButton89 = new SimpleButton(), () => BrineriaRepo.YemekKart, x => YemekKartTanimlarInstance = x,
                ("Kart Tanımı", textEdit152 = new TextEdit(), nameof(YemekKartTanimlari.KartTanimi)), ("Açıklama", textEdit153 = new TextEdit(), nameof(YemekKartTanimlari.Aciklama)), ("Komisyon", textEdit154 = new TextEdit(), nameof(YemekKartTanimlari.Komisyon)));
            Tanim(xtraTabPage237 = new XtraTabPage(), "KDV Departmanları", myDataGridView61 = new MyDataGridView(), gridView61 = new MyGridView(), simpleButton90 = new SimpleButton(), () => BrineriaRepo.Kdv, x => KdvDepartmanInstance = x,
                ("Departman", textEdit155 = new TextEdit(), nameof(KdvDepartman.Departman)), ("Oran", textEdit156 = new TextEdit(), nameof(KdvDepartman.Oran)), ("Sıra", textEdit157 = new TextEdit(), nameof(KdvDepartman.Sira)));
            Tanim(xtraTabPage238 = new XtraTabPage(), "Fiyat Tanımları", myDataGridView63 = new MyDataGridView(), gridView63 = new MyGridView(), simpleButton94 = new SimpleButton(), () => BrineriaRepo.FiyatTanim, x => FiyatTanimlariInstance = x,
                ("Fiyat Tanımı", textEdit158 = new TextEdit(), nameof(FiyatTanimlari.FiyatTanim)), ("Açıklama", textEdit159 = new TextEdit(), nameof(FiyatTanimlari.Aciklama)));
            Tanim(xtraTabPage239 = new XtraTabPage(), "Terazi Kodları", myDataGridView64 = new MyDataGridView(), gridView64 = new MyGridView(), simpleButton95 = new SimpleButton(), () => BrineriaRepo.Gramaj, null,
                ("Kod", textEdit160 = new TextEdit(), nameof(TeraziKodTanim.Kod)), ("Barkod", textEdit166 = new TextEdit(), nameof(TeraziKodTanim.Barkod)), ("Kg", textEdit167 = new TextEdit(), nameof(TeraziKodTanim.Kg)), ("Gr", textEdit168 = new TextEdit(), nameof(TeraziKodTanim.Gr)));
            Tanim(xtraTabPage240 = new XtraTabPage(), "Yetki Grupları", myDataGridView60 = new MyDataGridView(), gridView60 = new MyGridView(), simpleButton91 = new SimpleButton(), () => BrineriaRepo.Yetki, null,
                ("Yetki Grubu", textEdit151 = new TextEdit(), nameof(YetkiGruplari.YetkiGrubu)));
            this.ClientSize = new Size(900, 600);
            this.Controls.Add(this.xtraTabControl27);
            this.Name = "DefinitionsForm";
            this.Text = "Tanımlar";
            this.Load += (s, e) => { foreach (var listele in listeler.Values) listele(); };
            this.ResumeLayout(false);
        }

        /// <summary>
        /// One definition tab: the fields over the grid of the stored rows (the firm's, where the
        /// definition has a firm). A double click on a row brings it into the fields; the save button
        /// stores the fields' values, as a new row (of the session's firm and branch) or over the
        /// chosen one, and lists the tab again.
        /// </summary>
        private void Tanim<T>(XtraTabPage sayfa, string baslik, MyDataGridView grid, MyGridView gorunum, SimpleButton kaydet, Func<EntityFacade<T>> depo, Action<T> secili,
            params (string etiket, Control alan, string ozellik)[] alanlar) where T : BaseModel, new()
        {
            var grup = new GroupControl { Text = baslik, Dock = DockStyle.Top, Height = 72 + alanlar.Length * 28 };
            for (int i = 0; i < alanlar.Length; i++)
            {
                grup.Controls.Add(new LabelControl { Text = alanlar[i].etiket, Location = new Point(12, 33 + i * 28) });
                alanlar[i].alan.Location = new Point(140, 30 + i * 28);
                alanlar[i].alan.Size = new Size(260, 22);
                grup.Controls.Add(alanlar[i].alan);
            }
            kaydet.Text = "Kaydet";
            kaydet.Location = new Point(140, 32 + alanlar.Length * 28);
            kaydet.Size = new Size(90, 28);
            grup.Controls.Add(kaydet);
            grid.Dock = DockStyle.Fill;
            grid.MainView = gorunum;
            sayfa.Text = baslik;
            sayfa.Controls.Add(grid);
            sayfa.Controls.Add(grup);
            xtraTabControl27.TabPages.Add(sayfa);

            T kayit = null;
            void Goster(T k)
            {
                kayit = k;
                secili?.Invoke(k);
                foreach (var a in alanlar)
                {
                    var deger = typeof(T).GetProperty(a.ozellik).GetValue(k);
                    if (a.alan is CheckBox kutu) kutu.Checked = deger is true;
                    else a.alan.Text = Convert.ToString(deger);
                }
            }
            void Listele()
            {
                grid.DataSource = depo().ToList().Where(k => !(typeof(T).GetProperty("FirmaID")?.GetValue(k) is int firma) || firma == Genel.Firma.ID).ToList();
                Goster(new T());
            }
            listeler[grid] = Listele;
            gorunum.DoubleClick += (s, e) =>
            {
                if (gorunum.GetFocusedRow() is T k) Goster(k);
            };
            kaydet.Click += (s, e) =>
            {
                try
                {
                    foreach (var a in alanlar)
                    {
                        var p = typeof(T).GetProperty(a.ozellik);
                        p.SetValue(kayit, a.alan is CheckBox kutu ? kutu.Checked : Convert.ChangeType(a.alan.Text, Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType));
                    }
                    int id = kayit.ID;
                    if (id == 0)
                    {
                        foreach (var (ad, deger) in new[] { ("FirmaID", Genel.Firma.ID), ("SubeID", Genel.Sube.ID) })
                            if (typeof(T).GetProperty(ad) is System.Reflection.PropertyInfo p && Equals(p.GetValue(kayit), 0)) p.SetValue(kayit, deger);
                        kayit.Durum ??= 1;
                        depo().Insert(kayit);
                    }
                    else
                        depo().Update(kayit, x => x.ID == id);
                    Listele();
                    XtraMessageBox.Show("Kaydedildi!");
                }
                catch (Exception ex)
                {
                    HataGoster("Kayıt Hatası: " + ex.Message);
                }
            };
        }

        /// <summary>
        /// Copies the chosen permission group, with its permissions, as a new group.
        /// </summary>
        private void YetkiTanimCopy(object sender, EventArgs e)
        {
            if (!(gridView60.GetFocusedRow() is YetkiGruplari grup))
                return;
            var kopya = new YetkiGruplari { YetkiGrubu = grup.YetkiGrubu + " - Kopya", ModulID = grup.ModulID, Durum = grup.Durum };
            kopya.ID = BrineriaRepo.Yetki.Insert(kopya);
            foreach (var yetki in BrineriaRepo.YetkiDetay.ToList(x => x.YetkiGrubuId == grup.ID))
                BrineriaRepo.YetkiDetay.Insert(new YetkiGrubuYetki { YetkiGrubuId = kopya.ID, YetkiKodu = yetki.YetkiKodu, Onay = yetki.Onay, Durum = yetki.Durum });
            listeler[myDataGridView60]();
        }
    }
}
