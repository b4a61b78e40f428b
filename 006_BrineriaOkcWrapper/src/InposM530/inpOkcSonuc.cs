/*
 * Holds the outcome of an operation: a success flag, the raw error and EKR state enums, a detail
 * string and a payment list. Read-only properties turn the enums into Turkish text through
 * HataMesajDurumTR each time they are read.
 */
using Inpos;
using System.Collections.Generic;

namespace Brineria.OkcWrapper.InposM530
{
    public class inpOkcSonuc
    {
        private bool _durum;
        private InposExtError _hataMesaj;
        private InposEcrState _durumMesaj;
        private string _hataDetay;
        /// <summary>
        /// Has no initializer, so OdemeList is null until it is assigned; check it before
        /// iterating.
        /// </summary>
        private List<inpOdemeler> _odemeList;

        public inpOkcSonuc()
        {

        }

        public bool Durum
        {
            get { return _durum; }
            set { _durum = value; }
        }
        /// <summary>
        /// Computed, not stored: it follows the current HataMesaj, so setting HataMesaj later
        /// changes this text as well.
        /// </summary>
        public string _HataMesaj
        {
            get
            {
                return HataMesajDurumTR.CevirError(HataMesaj);
            }

        }
        public string _DurumMesaj
        {
            get
            {
                return HataMesajDurumTR.CevirState(DurumMesaj);
            }
        }
        public string OrjHataMesaj
        {
            get
            {
                // Enum ToString gives the member name, or the number when the value names no
                // member. This keeps the exact code visible in cases where CevirError would return
                // its generic default.
                return this.HataMesaj.ToString();
            }

        }
        public string OrjDurumMesaj
        {
            get
            {
                return this.DurumMesaj.ToString();
            }
        }
        public InposExtError HataMesaj
        {
            get { return _hataMesaj; }
            set { _hataMesaj = value; }
        }
        public InposEcrState DurumMesaj
        {
            get { return _durumMesaj; }
            set { _durumMesaj = value; }
        }
        public string HataDetay
        {
            get { return _hataDetay; }
            set { _hataDetay = value; }
        }
        public List<inpOdemeler> OdemeList
        {
            get { return _odemeList; }
            set { _odemeList = value; }
        }
    }
}
