using System;
using Brineria.Component.Formlar;
using Brineria.Data;

/// <summary>
/// The document opener the grids take as MyDataGridView.BelgeAciciMetot: it opens the screen of
/// the row's document type, with the document's id, in the main window.
/// </summary>
public static class NullableValueHolders
{
    public static void OpenDocument(object satir)
    {
        // An invoice row is the document itself; a movement row names its document by BelgeID.
        (string belgeTuru, int id) = satir switch
        {
            Fatura f => (f.BelgeTuru, f.ID),
            CariHareketler h => (h.BelgeTuru, h.BelgeID),
            StokHareketleri h => (h.BelgeTuru, h.BelgeID),
            _ => (null, 0)
        };
        TanimTuruInfo tur = TanimTurleri.GetByAd(belgeTuru);
        GenelFormBase form = tur switch
        {
            // Invoices, dispatch notes, orders/quotes and finance slips open here.
            _ when new[] { TanimTurleri.ALIS_FATURASI, TanimTurleri.SATIS_FATURASI, TanimTurleri.ALISTAN_IADE_FATURASI, TanimTurleri.SATISTAN_IADE_FATURASI }.Contains(tur) => new InvoiceForm("", tur, id),
            _ when new[] { TanimTurleri.ALIS_IRSALIYESI, TanimTurleri.SATIS_IRSALIYESI, TanimTurleri.ALISTAN_IADE_IRSALIYESI, TanimTurleri.SATISTAN_IADE_IRSALIYESI }.Contains(tur) => new InvoiceForm2(id),
            _ when new[] { TanimTurleri.ALINAN_SIPARIS, TanimTurleri.VERILEN_SIPARIS, TanimTurleri.ALINAN_TEKLIF, TanimTurleri.VERILEN_TEKLIF }.Contains(tur) => new OrderQuoteForm(tur.Ad, tur, id),
            // A finance slip's account movement (BelgeID the slip) opens the stored slip.
            _ when tur == TanimTurleri.FINANS || tur == TanimTurleri.FINANSDEVIR => new PaymentForm3(null, satir is CariHareketler c ? IslemTurleri.GetByAd(c.IslemTuru) : null, id),
            _ => null
        };
        if (form != null)
            FormYonetici.Current?.FormAc(form);
    }
}
