namespace Brineria.OkcWrapper.InposM530
{
    /// <summary>
    /// Programın tek InposExt istemcisi; her inpWrapper bunu kullanır.
    /// </summary>
    public static class OKCHelperManager
    {
        public static InposExtClient Client { get; } = new InposExtClient();
    }
}
