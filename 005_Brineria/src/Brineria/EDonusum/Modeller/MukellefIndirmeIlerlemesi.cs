namespace Brineria.EDonusum.Modeller
{
    /// <summary>
    /// Ilerleme
    /// </summary>
    public class MukellefIndirmeIlerlemesi
    {
        

        /// <summary>
        /// Özel durum veya alanlar hakkındaki açıklamaları belirtir
        /// </summary>
        public string Durum { get; set; }

        /// <summary>
        /// Rapor da gösterilecek olan
        /// </summary>
        public int ToplamKayit { get; set; }

        /// <summary>
        /// Rapor da gösterilecek olan
        /// </summary>
        public int IslenenKayit { get; set; }

        /// <summary>
        /// Rapor da gösterilecek olan
        /// </summary>
        public int Yuzde
        {
            get
            {
                // A zero or negative total gives 0 instead of dividing by zero.
                if (!(this.ToplamKayit > 0)){
                    return 0;
                }

                // Multiplying before dividing keeps precision. Integer division then truncates, so
                // 1 of 3 records gives 33.
                return (this.IslenenKayit * 100) / this.ToplamKayit;
            }
        }
    }

}
