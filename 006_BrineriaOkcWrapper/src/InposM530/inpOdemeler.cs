/*
 * Holds one payment line as plain fields behind public get and set properties, with no validation
 * or other logic.
 */
using Inpos_Model;
using System;

namespace Brineria.OkcWrapper.InposM530
{
    public class inpOdemeler
    {
        private inpOdemeTip odemeTip;
        private inpOdemeTip gerceklesenOdemeTipi;
        private decimal tutar;
        /// <summary>
        /// Starts at 1, so a payment whose installment count is never set counts as a single
        /// payment. No lower bound is enforced, so zero or a negative number can still be assigned.
        /// </summary>
        private int taksit = 1;
        /// <summary>
        /// Holds Guid.Empty until it is assigned.
        /// </summary>
        private Guid eslesmeAlan;

        public inpOdemeler()
        {

        }

        public inpOdemeTip OdemeTipi
        {
            get { return odemeTip; }
            set { odemeTip = value; }
        }
        public inpOdemeTip GerceklesenOdemeTipi
        {
            get { return gerceklesenOdemeTipi; }
            set { gerceklesenOdemeTipi = value; }
        }
        public decimal Tutar
        {
            get { return tutar; }
            set { tutar = value; }
        }
        public int Taksit
        {
            get { return taksit; }
            set { taksit = value; }
        }
        public Guid EslesmeAlan
        {
            get { return eslesmeAlan; }
            set { eslesmeAlan = value; }
        }

    }
}
