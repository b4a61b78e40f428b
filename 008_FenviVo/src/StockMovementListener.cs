using Brineria.Data;

/// <summary>
/// What the stock movement screen tells the screen that opened it (an invoice or an order): the
/// line the user added.
/// </summary>
public interface StockMovementListener
{
    void StokHareketiEklendi(StokHareketleri hareket);
}
