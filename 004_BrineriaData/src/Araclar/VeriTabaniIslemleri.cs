namespace Brineria.Data.Araclar
{
    /// <summary>
    /// SQL texts on the local settings file Brineria.db.
    /// </summary>
    public static class VeriTabaniIslemleri
    {
        public static class Tables
        {
            /// <summary>
            /// Every stored connection, the program's own (ConnectID '1') first.
            /// </summary>
            public const string QueryAllTblConnection = "SELECT * FROM TblConnection ORDER BY ConnectID";
        }
    }
}
