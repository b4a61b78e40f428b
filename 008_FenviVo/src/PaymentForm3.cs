/*
 * Builds a payment slip for a current account. The constructor either loads a stored slip by id or
 * creates a new header from the session branch, cash desk, firm and user, then binds the slip's
 * line list to the lines grid. For a new slip it also records the operation in the static
 * currentOperation, computes the account's balance from its movements, and starts an empty line
 * list. The operation argument decides which payment type panel column is hidden. A new slip of
 * type TanimTurleri.FINANSDEVIR gets one prefilled cash line and no payment type panel, while
 * other slips get a grid menu entry that clears their lines.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils.Layout;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using Brineria.Component;
using Brineria.Component.Formlar;
using Brineria.Data;
using SqlSugar;

public sealed partial class PaymentForm3 : GenelFormBase
{
    /// <summary>
    /// This field is static, so every open PaymentForm3 shares one current operation, and the last
    /// constructor to set it wins. When paymentId &gt; 0 FisYukle(paymentId) sets it from the stored slip.
    /// </summary>
    static IslemTurleriInfo currentOperation;
    /// <summary>
    /// Holds the account (cariHesap), the slip header (odeme) and the slip lines (odemeHareket)
    /// that the grid and labels read.
    /// </summary>
    OdemeBilgi paymentInfo;
    bool formFlag;
    IContainer components = null;
    LabelControl previousBalanceLabel;
    SimpleButton simpleButton1;
    LabelControl labelControl1;
    XtraTabControl tabControl;
    XtraTabPage tabPage1;
    MyDataGridView dataGridView1;
    MyGridView gridView1;
    MyDataGridView paymentLinesGrid;
    MyGridView paymentLinesView;
    GroupControl groupControl;
    SimpleButton simpleButton2;
    MyButtonEdit buttonEdit1;
    MyButtonEdit buttonEdit2;
    TextEdit textEdit1;
    DateEdit dateEdit1;
    DateEdit dateEdit2;
    MyButtonEdit buttonEdit3;
    MyButtonEdit buttonEdit4;
    TextEdit textEdit2;
    MyButtonEdit buttonEdit5;
    MemoEdit memoEdit;
    SimpleButton simpleButton3;
    SimpleButton simpleButton4;
    SimpleButton simpleButton5;
    SimpleButton simpleButton6;
    SimpleButton simpleButton7;
    SimpleButton simpleButton8;
    LabelControl accountLabel;
    MyButtonEdit buttonEdit6;
    GridColumn gridColumn1;
    GridColumn gridColumn2;
    GridColumn gridColumn3;
    GridColumn gridColumn4;
    GridColumn gridColumn5;
    GridColumn gridColumn6;
    GridColumn gridColumn7;
    GridColumn gridColumn8;
    GridColumn gridColumn9;
    GridColumn gridColumn10;
    GridColumn gridColumn11;
    GridColumn gridColumn12;
    GridColumn gridColumn13;
    GridColumn gridColumn14;
    GridColumn gridColumn15;
    GridColumn gridColumn16;
    GridColumn gridColumn17;
    GridColumn gridColumn18;
    GridColumn gridColumn19;
    GridColumn gridColumn20;
    GridColumn gridColumn21;
    SimpleButton simpleButton9;
    XtraTabPage tabPage2;
    GridColumn gridColumn22;
    LabelControl balanceLabel;
    SimpleButton simpleButton10;
    PopupMenu popupMenu;
    BarButtonItem barButtonItem1;
    BarButtonItem barButtonItem2;
    BarManager barManager;
    BarDockControl barDockControl1;
    BarDockControl barDockControl2;
    BarDockControl barDockControl3;
    BarDockControl barDockControl4;
    MySimpleButtonDropDown dropDownButton;
    TablePanel paymentTypePanel;
    TablePanel tablePanel2;
    TablePanel tablePanel3;
    TablePanel tablePanel4;
    TablePanel tablePanel5;
    LabelControl labelControl2;
    LabelControl labelControl3;
    LabelControl labelControl4;
    LabelControl labelControl5;
    LabelControl labelControl6;
    LabelControl labelControl7;
    LabelControl labelControl8;
    LabelControl labelControl9;
    LabelControl labelControl10;
    LabelControl labelControl11;
    LabelControl labelControl12;
    TablePanel tablePanel6;
    SimpleButton simpleButton11;
    GridColumn gridColumn23;
    GridColumn gridColumn24;
    GridColumn gridColumn25;
    TablePanel tablePanel7;
    TextEdit textEdit3;
    LabelControl labelControl13;

    public PaymentForm3(CariHesaplar account, IslemTurleriInfo operation, int paymentId = 0, TanimTuruInfo documentType = null)
    {
        InitializeComponent();
        paymentInfo = new();

        // A positive id loads an existing slip and skips the else branch, so the balance query and
        // the empty line list are not created here.
        if (paymentId > 0)
        {
            FisYukle(paymentId);
        }
        else
        {
            // Header fields come from the session objects in Genel. The document type defaults to
            // TanimTurleri.FINANS when none is passed, and Tarih keeps only the date while Saat
            // holds hours and minutes.
            paymentInfo.cariHesap = account; paymentInfo.odeme = new()
            {
                Sube = Genel.Sube.SubeTanimi,
                Kasa = Genel.Kasa.KasaTanimi,
                BelgeTuru = documentType != null ? documentType.Ad : TanimTurleri.FINANS.Ad,
                CariAdi = account.CariAdi,
                CariID = account.ID,
                CariKodu = account.CariKodu,
                Tarih = DateTime.Now.Date,
                Saat = DateTime.Now.ToString("HH:mm"),
                Islem = operation.Ad,
                Durum = 1,
                FirmaID = Genel.Firma.ID,
                KullaniciID = Genel.Kullanici.ID,
                SubeID = Genel.Sube.ID
            };
            // This is set before BaslikGoster and before the FINANSDEVIR line below, which reads
            // currentOperation.Ad.
            currentOperation = operation;
            BaslikGoster();
            // The balance is the sum of Borc minus Alacak over this account's movements in the
            // current firm. For example, movements 500/0 and 0/200 give 300.
            paymentInfo.cariHesap.Bakiye = BrineriaRepo.CariHareket.Where(t => t.CariID == account.ID && t.FirmaID == Genel.Firma.ID).Sum(t => t.Borc - t.Alacak);
            // A BindingList lets lines added later, such as the FINANSDEVIR line, show up in the
            // bound grid.
            paymentInfo.odemeHareket = new BindingList<OdemeHareket>();
        }

        // This uses the operation argument even when a stored slip was loaded, so the caller must
        // pass the operation that matches the slip.
        if (operation == IslemTurleri.ODEME)
        {
            paymentTypePanel.Columns[2].Visible = false;
        }
        else
        {
            paymentTypePanel.Columns[1].Visible = false;
        }

        EkstreYukle();
        // The grid is bound after EkstreYukle and after the line list exists. Rows added
        // afterwards appear through the BindingList.
        paymentLinesGrid.DataSource = paymentInfo.odemeHareket;
        accountLabel.Text = "Muhatap Kodu: " + paymentInfo.cariHesap.CariKodu + "  -  " + paymentInfo.cariHesap.CariAdi;
        // The account's balance before this slip; balanceLabel follows the lines (EkstreYukle).
        previousBalanceLabel.Text = "Önceki Hesap Bakiyesi: " + paymentInfo.cariHesap.Bakiye.ToString("N2") + " ₺";

        // Both sides go through ToBuyuk, so the document type matches regardless of letter case.
        // The & evaluates both operands, and only a header with ID 0 takes this branch.
        if (paymentInfo.odeme.ID == 0 & paymentInfo.odeme.BelgeTuru.ToBuyuk() == TanimTurleri.FINANSDEVIR.Ad.ToBuyuk())
        {
            paymentTypePanel.Visible = false;
            // Adds one cash line with no bank, dated today and tagged with the header's document
            // type and the current operation. DevirSatiriDuzenle then works on it.
            paymentInfo.odemeHareket.Add(new()
            {
                BankaID = 0,
                BankaAdi = string.Empty,
                Vade = DateTime.Now.Date,
                Durum = 1,
                BelgeTuru = paymentInfo.odeme.BelgeTuru,
                FirmaID = Genel.Firma.ID,
                KullaniciID = Genel.Kullanici.ID,
                SubeID = Genel.Sube.ID,
                Islem = currentOperation.Ad,
                CariID = account.ID,
                OdemeTuru = OdemeTurleri.NAKIT.Ad,
                Tarih = DateTime.Now.Date,
                Saat = DateTime.Now.ToString("HH:mm")
            });
            DevirSatiriDuzenle();
        }
        else
        {
            paymentTypePanel.Visible = true;
            // The clear item is added only on this branch, so the prefilled line of a new
            // FINANSDEVIR slip cannot be cleared from the grid menu.
            paymentLinesGrid.contextMenu.Items.Add(new System.Windows.Forms.ToolStripMenuItem("Ödeme Hareketlerini Temizle", null, HareketleriTemizle));
        }
    }

    protected override void Dispose(bool disposing)
    {
        // Components is only disposed on an explicit dispose and when the designer created it.
        if (disposing && components != null)
        {
            components.Dispose();
        }

        base.Dispose(disposing);
    }
}
