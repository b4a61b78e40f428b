namespace Brineria.Servis.Araclar;

/// <summary>
/// Dokumanlar.Aciklama values that tell what a stored document is.
/// </summary>
public static class Aciklama
{
    /// <summary>
    /// A stock card's picture; its DocID is the card's ID.
    /// </summary>
    public const string STOK_RESIM = "Stok";
}
