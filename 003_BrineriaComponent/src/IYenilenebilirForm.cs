namespace Brineria.Component
{
    /// <summary>
    /// Yardımcı fonksiyonların, çağırıldığı formu parametre yazmadan yenileyebilmesi içindir.
    /// </summary>
    public interface IYenilenebilirForm
    {
        void FormYenile(int id = 0);
    }
}
