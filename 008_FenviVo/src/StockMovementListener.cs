using Brineria.Data;

/// <summary>
/// What the stock movement screen tells the screen that opened it (an invoice or an order): the
/// line the user added; and what it asks of it: the price the document takes for a card.
/// </summary>
public interface StockMovementListener
{
    void StokHareketiEklendi(StokHareketleri hareket);

    decimal StokFiyati(StokKartlari stok);
}
