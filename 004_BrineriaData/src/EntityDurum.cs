namespace Brineria.Data
{
    /// <summary>
    /// Values of a record's Durum column.
    /// </summary>
    public enum EntityDurum
    {
        AKTIF = 1
    }
}
