/*
 * Describes one product line through public get and set properties with no validation. Price and
 * quantity are double, so they are subject to binary floating-point rounding.
 */
namespace Brineria.OkcWrapper.InposM530
{
    public class inpUrunler
    {
        private string aciklama;
        private double fiyat;
        private double miktar;
        private int depNo;
        private bool agirlikMi;
        /// <summary>
        /// The discount percentage is an int and the discount amount a double, stored separately.
        /// Nothing here keeps them consistent or checks their ranges, so both can be set at once.
        /// </summary>
        private int indirimOrani;
        private double indirimTutari;
        /// <summary>
        /// Defaults to "AD", so an item with no explicit unit still has one; nothing stops it from
        /// being set to null.
        /// </summary>
        private string birim = "AD";

        public inpUrunler()
        {

        }

        public string Aciklama
        {
            get { return aciklama; }
            set { aciklama = value; }
        }
        public double Fiyat
        {
            get { return fiyat; }
            set { fiyat = value; }
        }
        public double Miktar
        {
            get { return miktar; }
            set { miktar = value; }
        }
        public int DepartmanNo
        {
            get { return depNo; }
            set { depNo = value; }
        }
        public bool AgirlikMi
        {
            get { return agirlikMi; }
            set { agirlikMi = value; }
        }
        public int IndirimOrani
        {
            get { return indirimOrani; }
            set { indirimOrani = value; }
        }
        public double IndirimTutari
        {
            get { return indirimTutari; }
            set { indirimTutari = value; }
        }
        public string Birim
        {
            get { return birim; }
            set { birim = value; }
        }
    }
}
